/*
 * Drives the program's secondary dialogs end to end through Form1: first-start settings, the about
 * box, ratings, daily indicators, WhatsApp status, release notes and notifications. Each test
 * seeds rows, opens Form1 with every MessageBox answered OK, then triggers a menu item, button or
 * private handler. Modal dialogs are filled in and closed from inside a Respostas callback, while
 * non-modal ones are found in Application.OpenForms and their grids or text boxes are read. Pedido
 * inserts delivery orders dated a given number of days back, so the date-window filters can be
 * checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlviRio;
using Xunit;

namespace AlviRio.Tests
{
    public class DialogosTests : Ambiente
    {
        private static T Ctl<T>(Control pai, string nome) where T : Control
        {
            // Find searches nested containers, and Single fails the test when the name is missing
            // or repeated.
            return (T)pai.Controls.Find(nome, true).Single();
        }

        private static bool Ok(Form f)
        {
            if (f.GetType().Name != "MessageBoxForm") return false;
            f.DialogResult = DialogResult.OK;
            return true;
        }

        private static Respostas Responde<T>(Func<T, bool> acao) where T : Form
        {
            // Forms of type T go to the test's action, and any other modal MessageBox is answered
            // OK.
            return new Respostas(f => f is T d ? acao(d) : Ok(f));
        }

        private static Form1 Abre()
        {
            // Boxes shown while Form1 starts are answered OK, and the answering stops once the
            // form is returned.
            using (new Respostas())
            {
                return AbreForm1();
            }
        }

        private static T Aberto<T>() where T : Form
        {
            // The most recently opened form of that type, or null when none is open.
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }

        private static void Pedido(string loja, string cliente, int dias, decimal valor = 0, int nota = 0, string status = "PEDIDO ENTREGUE")
        {
            // The order is placed dias days before now, so 0 is today and 70 falls outside a
            // 60-day window.
            On("INSERT INTO delivery (apelido, nomeCliente, pedido, status, valor, rating) VALUES (@p0, @p1, NOW() - INTERVAL @p2 DAY, @p3, @p4, @p5)", loja, cliente, dias, status, valor, nota);
        }

        private static List<object> Coluna(DataGridView grade, string coluna)
        {
            // Values are listed in display order, so the assertions also check the sort.
            return grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[coluna].Value).ToList();
        }

        [Fact]
        public void Configuracoes_PrimeiroInicioSalvoValeSemReiniciarEOBotaoTrocaOServidorLocal()
        {
            // With the ini deleted and Ativacao empty, the test expects Form1's constructor to
            // open Configuracoes for a first start.
            On("UPDATE empresa SET concluido=1 WHERE glob=@p0", Apelido);
            Config("tempodepreparox", "25");
            Config("tempodepreparoy", "50");
            File.Delete(ini.Arquivo);
            Configs.Ativacao = "";
            Configs.impfonte = "8,0";
            Configs.impressora = "";
            int salvos = 0;
            using (var r = Responde<Configuracoes>(c =>
            {
                // The first pass fills the settings as a new user would; the second, opened later
                // by btnConfig, only changes the server to localhost.
                if (salvos++ == 0)
                {
                    Ctl<TextBox>(c, "txtAtivacao").Text = Chave;
                    Ctl<TextBox>(c, "txtIPServidor").Text = "127.0.0.1";
                    Ctl<CheckBox>(c, "chkImprimeAutoAceiteAutomatico").Checked = true;
                    Ctl<ComboBox>(c, "cmbImpressora").Text = "Termica";
                    // 9.5 is expected back as the comma-decimal text '9,5' in Configs.impfonte.
                    Ctl<NumericUpDown>(c, "numImpFonte").Value = 9.5m;
                }
                else
                {
                    Ctl<TextBox>(c, "txtIPServidor").Text = "localhost";
                }
                Ctl<Button>(c, "btSalvar").PerformClick();
                return true;
            }))
            {
                var form = new Form1();
                form.Show();
                // The whole first start happens inside the constructor: a welcome box and exactly
                // one save.
                Assert.Contains(r.Textos, t => t.StartsWith("Bem Vindo"));
                Assert.Equal(1, salvos);
                try
                {
                    Assert.Equal(Chave, Configs.Ativacao);
                    Assert.Equal("9,5", Configs.impfonte);
                    Assert.Equal("Termica", Configs.impressora);
                    Assert.True(Campo<CheckBox>(form, "swtImprimeAuto").Checked);
                    Assert.Equal("Loja Teste", Campo<Label>(form, "lblEmpresa").Text);
                    Assert.Equal("25/50", Campo<TextBox>(form, "txTempodePreparoX").Text + "/" + Campo<TextBox>(form, "txTempodePreparoY").Text);
                    // The no-connection timer staying off shows the new settings took effect
                    // without a restart.
                    Assert.False(Campo<Timer>(form, "timerSemConexao").Enabled);
                    Assert.StartsWith("server=127.0.0.1;", Configs.bancodedadoslocal);
                    // btnConfig reopens the dialog, and its save rewrites the local connection
                    // string's server at once.
                    Campo<Button>(form, "btnConfig").PerformClick();
                    Assert.Equal(2, salvos);
                    Assert.StartsWith("server=localhost;", Configs.bancodedadoslocal);
                }
                finally
                {
                    // Restores the ini IP and the static print settings, which the base
                    // constructor does not reset.
                    ini.EscreverValor("VALRALINComanda", "IPServidor", "127.0.0.1");
                    Configs.ImprimeAutoAceiteAutomatico = false;
                    Configs.impfonte = "8,0";
                    Configs.impressora = "";
                }
            }
        }

        [Fact]
        public void Sobre_AbrePeloMenuDoPedidoComAVersao()
        {
            var form = Abre();
            string versao = null;
            using (Responde<sobre>(s =>
            {
                versao = Ctl<Label>(s, "lblVersao").Text;
                s.Close();
                return true;
            }))
            {
                // The about box is modal, so this click returns only after the callback closes it.
                Campo<ContextMenuStrip>(form, "contextMenuPedido").Items["sobreToolStripMenuItem"].PerformClick();
            }
            Assert.Equal("Versão " + Application.ProductVersion, versao);
        }

        [Fact]
        public void Avaliacoes_ListaAsNotasDaLojaDosUltimos60Dias()
        {
            // Only this shop's orders with a rating from the last 60 days are listed, newest
            // first, giving Bia then Ana; Caio at 70 days, Eva with rating 0 and Duda from another
            // shop are left out.
            Pedido(Apelido, "Ana", 2, nota: 5);
            Pedido(Apelido, "Bia", 0, nota: 4);
            Pedido(Apelido, "Caio", 70, nota: 3);
            Pedido(Apelido, "Eva", 1);
            Pedido("outraloja", "Duda", 1, nota: 2);
            var form = Abre();
            // The panel's click handler is invoked by reflection, with the form as sender.
            Chama(form, "tableLayoutPanel2_Click", form, EventArgs.Empty);
            var grade = Ctl<DataGridView>(Aberto<frmAvaliacoes>(), "dgAvaliacoes");
            Assert.Equal(new object[] { "Bia", "Ana" }, Coluna(grade, "Cliente"));
            Assert.Equal(new object[] { 4, 5 }, Coluna(grade, "Avaliação").Select(Convert.ToInt32).Cast<object>());
        }

        [Fact]
        public void Indicadores_SomaOsPedidosDaLojaPorDia()
        {
            // Only this shop's delivered orders in the window are summed per day: today Ana 10 +
            // Bia 20.5 = 30.5 over 2 orders, yesterday Eva 7. The refused, payment-pending,
            // 40-day-old and other-shop orders are excluded, and days are listed newest first.
            Pedido(Apelido, "Ana", 0, 10m);
            Pedido(Apelido, "Bia", 0, 20.5m);
            Pedido(Apelido, "Caio", 0, 99m, status: "PEDIDO NEGADO");
            Pedido(Apelido, "Duda", 0, 99m, status: "PAGAMENTO");
            Pedido(Apelido, "Eva", 1, 7m);
            Pedido(Apelido, "Fabi", 40, 99m);
            Pedido("outraloja", "Gil", 0, 99m);
            var form = Abre();
            Campo<Button>(form, "button1").PerformClick();
            var grade = Ctl<DataGridView>(Aberto<frmIndicadores>(), "dgIndicadores");
            Assert.Equal(new object[] { DateTime.Today, DateTime.Today.AddDays(-1) }, Coluna(grade, "Dia").Select(Convert.ToDateTime).Cast<object>());
            Assert.Equal(new object[] { 2L, 1L }, Coluna(grade, "Pedidos").Select(Convert.ToInt64).Cast<object>());
            Assert.Equal(new object[] { 30.5m, 7m }, Coluna(grade, "Valor").Select(Convert.ToDecimal).Cast<object>());
        }

        [Fact]
        public void Whatsapp_MostraOEstadoDoGateway()
        {
            var form = Abre();
            // Each call opens the dialog and waits past 'Verificando conexão...' until the label
            // shows a final text starting with WhatsApp.
            Func<string> estado = () =>
            {
                string texto = null;
                using (Responde<whatsapp>(w =>
                {
                    string t = Ctl<Label>(w, "lblEstado").Text;
                    if (!t.StartsWith("WhatsApp")) return false;
                    texto = t;
                    w.Close();
                    return true;
                }))
                {
                    Chama(form, "btnWhatsapp_Click", form, EventArgs.Empty);
                }
                return texto;
            };
            // While the gateway lists this shop the label reads connected; after Dispose the base
            // URL points at a closed port.
            using (new Gateway(Apelido))
            {
                Assert.Equal("WhatsApp conectado", estado());
            }
            Assert.Equal("WhatsApp não conectado", estado());
        }

        [Fact]
        public void Novidades_MostraOTextoDoArquivo()
        {
            // The CRLF line break must reach the text box unchanged, both at start and when
            // reopened from labelRobotWhats.
            string texto = "Versão 2.1\r\n- Relatório de vendas";
            string arquivo = Path.Combine(Pasta, "NOVIDADE.txt");
            File.WriteAllText(arquivo, texto);
            try
            {
                var form = Abre();
                var novidades = Aberto<frmNovidades>();
                Assert.Equal(texto, Ctl<TextBox>(novidades, "txtNovidades").Text);
                // Closed first, so Aberto finds the copy that the handler opens next.
                novidades.Close();
                Chama(form, "labelRobotWhats_Click", form, EventArgs.Empty);
                Assert.Equal(texto, Ctl<TextBox>(Aberto<frmNovidades>(), "txtNovidades").Text);
            }
            finally
            {
                File.Delete(arquivo);
            }
        }

        [Fact]
        public void Notificacoes_PedeOsCamposEAvisaQueNaoEnviou()
        {
            var form = Abre();
            var vistos = new List<string>();
            // The callback runs on every tick. It skips 'Enviando...', and the first press with
            // empty fields yields the validation text. After that it fills the fields and presses
            // again, and once it has seen two final texts it closes the dialog.
            using (Responde<frmNotificacoes>(n =>
            {
                string t = Ctl<Label>(n, "lblResultado").Text;
                if (t == "Enviando...") return false;
                if (t != "") vistos.Add(t);
                if (vistos.Count == 2)
                {
                    n.Close();
                    return true;
                }
                if (t != "")
                {
                    Ctl<TextBox>(n, "txtTitulo").Text = "Promoção";
                    Ctl<TextBox>(n, "txtMensagem").Text = "Pizza em dobro hoje";
                }
                Ctl<Button>(n, "btEnviar").PerformClick();
                // Returning false leaves the dialog unmarked, so later ticks see the next result.
                return false;
            }))
            {
                Campo<Button>(form, "btNotificar").PerformClick();
            }
            // No Gateway runs in this test, so the send is expected to fail.
            Assert.Equal(new[] { "Informe o título e a mensagem", "Notificação não enviada" }, vistos);
        }
    }
}
