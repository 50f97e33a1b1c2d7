namespace AlviRio
{
    partial class frmAvaliacoes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgAvaliacoes = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgAvaliacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // dgAvaliacoes
            // 
            this.dgAvaliacoes.AllowUserToAddRows = false;
            this.dgAvaliacoes.AllowUserToDeleteRows = false;
            this.dgAvaliacoes.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgAvaliacoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAvaliacoes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAvaliacoes.Location = new System.Drawing.Point(0, 0);
            this.dgAvaliacoes.Name = "dgAvaliacoes";
            this.dgAvaliacoes.ReadOnly = true;
            this.dgAvaliacoes.RowHeadersVisible = false;
            this.dgAvaliacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAvaliacoes.Size = new System.Drawing.Size(560, 400);
            this.dgAvaliacoes.TabIndex = 0;
            // 
            // frmAvaliacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.dgAvaliacoes);
            this.Name = "frmAvaliacoes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Avaliações dos últimos 60 dias";
            this.Load += new System.EventHandler(this.frmAvaliacoes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgAvaliacoes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgAvaliacoes;
    }
}
