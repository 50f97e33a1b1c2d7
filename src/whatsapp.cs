/*
 * Checks through Configs.VerificaConexao, for Configs.apelido, whether WhatsApp is integrated,
 * both when the form loads and on each button press, and shows the outcome.
 */
using System;
using System.Windows.Forms;

namespace AlviRio
{
    public partial class whatsapp : Form
    {
        public whatsapp()
        {
            InitializeComponent();
        }

        private async void Verificar()
        {
            btVerificar.Enabled = false;
            lblEstado.Text = "Verificando conexão...";
            string estado = "";
            try
            {
                estado = await Configs.VerificaConexao(Configs.apelido);
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao verificar conexão do whatsapp: " + erro.Message);
            }
            // The await lets the user close the form meanwhile, and its controls must not be
            // touched after disposal.
            if (IsDisposed)
            {
                return;
            }
            // Only the exact reply WHATSAPP INTEGRADO counts as connected, and a caught exception
            // leaves estado empty, so it reads as not connected.
            lblEstado.Text = estado == "WHATSAPP INTEGRADO" ? "WhatsApp conectado" : "WhatsApp não conectado";
            btVerificar.Enabled = true;
        }

        private void whatsapp_Load(object sender, EventArgs e)
        {
            Verificar();
        }

        private void btVerificar_Click(object sender, EventArgs e)
        {
            Verificar();
        }
    }
}
