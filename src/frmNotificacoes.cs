/*
 * Sends a titled push message to the configured apelido's topic through
 * Configs.enviarNotificacoesPorTopico. The outcome is shown in lblResultado, and failures are also
 * logged.
 */
using System;
using System.Windows.Forms;

namespace AlviRio
{
    public partial class frmNotificacoes : Form
    {
        public frmNotificacoes()
        {
            InitializeComponent();
        }

        private async void btEnviar_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only fields stop the send before any call is made.
            if (txtTitulo.Text.Trim() == "" || txtMensagem.Text.Trim() == "")
            {
                lblResultado.Text = "Informe o título e a mensagem";
                return;
            }
            // Disabling the button while awaiting keeps repeated clicks from starting overlapping
            // sends.
            btEnviar.Enabled = false;
            lblResultado.Text = "Enviando...";
            // The untrimmed text is sent, with the message before the title; the result counts
            // failures.
            int falhas = await Configs.enviarNotificacoesPorTopico(Configs.apelido, txtMensagem.Text, txtTitulo.Text);
            if (falhas == 0)
            {
                lblResultado.Text = "Notificação enviada";
            }
            else
            {
                log.GravaLog("Erro ao enviar notificação para os clientes: " + falhas + " falha(s)");
                lblResultado.Text = "Notificação não enviada";
            }
            btEnviar.Enabled = true;
        }
    }
}
