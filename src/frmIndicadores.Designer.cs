namespace AlviRio
{
    partial class frmIndicadores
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
            this.dgIndicadores = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgIndicadores)).BeginInit();
            this.SuspendLayout();
            // 
            // dgIndicadores
            // 
            this.dgIndicadores.AllowUserToAddRows = false;
            this.dgIndicadores.AllowUserToDeleteRows = false;
            this.dgIndicadores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgIndicadores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgIndicadores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgIndicadores.Location = new System.Drawing.Point(0, 0);
            this.dgIndicadores.Name = "dgIndicadores";
            this.dgIndicadores.ReadOnly = true;
            this.dgIndicadores.RowHeadersVisible = false;
            this.dgIndicadores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgIndicadores.Size = new System.Drawing.Size(440, 400);
            this.dgIndicadores.TabIndex = 0;
            // 
            // frmIndicadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 400);
            this.Controls.Add(this.dgIndicadores);
            this.Name = "frmIndicadores";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Indicadores dos últimos 30 dias";
            this.Load += new System.EventHandler(this.frmIndicadores_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgIndicadores)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgIndicadores;
    }
}
