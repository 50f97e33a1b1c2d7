namespace AlviRio
{
    partial class frmNovidades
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
            this.txtNovidades = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtNovidades
            // 
            this.txtNovidades.BackColor = System.Drawing.SystemColors.Window;
            this.txtNovidades.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNovidades.Location = new System.Drawing.Point(0, 0);
            this.txtNovidades.Multiline = true;
            this.txtNovidades.Name = "txtNovidades";
            this.txtNovidades.ReadOnly = true;
            this.txtNovidades.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNovidades.Size = new System.Drawing.Size(500, 400);
            this.txtNovidades.TabIndex = 0;
            // 
            // frmNovidades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.txtNovidades);
            this.Name = "frmNovidades";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Novidades do SelvoDex";
            this.Load += new System.EventHandler(this.frmNovidades_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtNovidades;
    }
}
