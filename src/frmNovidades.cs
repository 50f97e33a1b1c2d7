/*
 * Shows a news text file, read-only, when the form loads; a read error goes to the log instead of
 * leaving the Load handler.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace AlviRio
{
    public partial class frmNovidades : Form
    {
        public frmNovidades()
        {
            InitializeComponent();
        }

        private void frmNovidades_Load(object sender, EventArgs e)
        {
            try
            {
                // A file in the current working directory wins; otherwise a fixed absolute path is
                // used, which may also be missing.
                string arquivo = File.Exists("NOVIDADE.txt") ? "NOVIDADE.txt" : "C:\\VALRALINComanda\\selvodex\\NOVIDADE.txt";
                if (File.Exists(arquivo))
                {
                    txtNovidades.Text = File.ReadAllText(arquivo);
                }
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao ler novidades: " + erro.Message);
            }
        }
    }
}
