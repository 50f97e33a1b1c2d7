using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using AlviRio;
using Xunit;

namespace AlviRio.Tests
{
    public class Form1AcoesTests : Ambiente
    {
        /// <summary>
        /// Marks setup done and adds the config rows that the switches and preparation times read.
        /// </summary>
        protected override void SeedLoja()
        {
            base.SeedLoja();
            On("UPDATE empresa SET concluido=1 WHERE glob=@p0", Apelido);
            foreach (var c in new[] { "tempodepreparox=30", "tempodepreparoy=60", "fechado=0", "aceitar_entrega=1", "aceitar_retirada=1", "deseabilitarrobotwhatsapp=0" })
            {
                On("INSERT INTO config (apelido, variavel, valor) VALUES (@p0, @p1, @p2)", Apelido, c.Split('=')[0], c.Split('=')[1]);
            }
        }

        private static void Pedido(int id, string status, int comanda = 0, int entrega = 1, string banco = null)
        {
            // A pad order, with comanda other than 0, gets table 3; entrega 0 is a pick-up order.
            Sql(banco ?? Configs.bancodedados, "INSERT INTO delivery (idpedido, apelido, comanda, mesa, status, nomeCliente, whats, entrega, valor, codigosha) VALUES (@p0, @p1, @p2, @p3, @p4, 'Ana Souza', '(11) 98888-7777', @p5, 42.50, 'abc123')",
                id, Apelido, comanda, comanda == 0 ? 0 : 3, status, entrega);
        }

        private static string Status(int id, string banco = null)
        {
            return (string)Valor(banco ?? Configs.bancodedados, "SELECT status FROM delivery WHERE idpedido=@p0", id);
        }

        private static long Logs(int id, string status, string banco = null)
        {
            return Convert.ToInt64(Valor(banco ?? Configs.bancodedados, "SELECT COUNT(*) FROM logdelivery WHERE idpedido=@p0 AND status=@p1 AND apelido=@p2", id, status, Apelido));
        }

        private static string Cfg(string variavel)
        {
            return (string)Valor(Configs.bancodedados, "SELECT valor FROM config WHERE apelido=@p0 AND variavel=@p1", Apelido, variavel);
        }

        /// <summary>Form1 with the shop's orders in the grid and the "all" filter on.</summary>
        private static Form1 AbreComPedidos()
        {
            var f = AbreForm1();
            // Loads the orders into the grid before the all filter is applied.
            Chama(f, "trazerDetalhadoDoPedido", "");
            Campo<Button>(f, "btnTodos").PerformClick();
            return f;
        }

        private static DataGridViewRow Seleciona(Form1 f, int id)
        {
            var grid = Campo<DataGridView>(f, "dtGrid");
            // The all filter is pressed again, because an action may have re-filtered the grid.
            Campo<Button>(f, "btnTodos").PerformClick();
            // Compared as text, whatever number type the cell holds. First throws if the order is
            // not listed.
            var linha = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Pedido"].Value.ToString() == id.ToString());
            grid.CurrentCell = linha.Cells["Pedido"];
            return linha;
        }

        private static void Clica(Form1 f, string botao)
        {
            Campo<Button>(f, botao).PerformClick();
        }

        private static void Liga(Form1 f, string chave)
        {
            // With AutoCheck on, OnClick flips the box and raises Click, as a mouse click does.
            Chama(Campo<CheckBox>(f, chave), "OnClick", EventArgs.Empty);
        }

        /// <summary>Answers each MessageBox by its text and fills the program's text prompt with the given reason.</summary>
        private static Respostas Responde(Func<string, DialogResult> caixa, string motivo = null)
        {
            return new Respostas(f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    f.DialogResult = caixa(Campo<string>(f, "msgbox_text"));
                    return true;
                }
                // Any other modal form with a text box is taken as the reason prompt; without a
                // reason it is left open.
                var texto = f.Controls.OfType<TextBox>().FirstOrDefault();
                if (texto == null || motivo == null) return false;
                texto.Text = motivo;
                f.DialogResult = DialogResult.OK;
                return true;
            });
        }

        [Fact]
        public void Aceitar_PendenteFicaAceitoComLogEAceitoNaoReaceita()
        {
            Pedido(101, "PEDIDO EFETUADO");
            var f = AbreComPedidos();
            var linha = Seleciona(f, 101);
            using (new Respostas()) Clica(f, "btAceita");
            Assert.Equal("PEDIDO ACEITO", Status(101));
            Assert.Equal(1, Logs(101, "PEDIDO ACEITO"));
            Assert.Equal("PEDIDO ACEITO", linha.Cells["status"].Value);

            // A second accept is refused with a message and writes no second log row.
            Seleciona(f, 101);
            using (var r = new Respostas())
            {
                Clica(f, "btAceita");
                Assert.Contains(r.Textos, t => t.Contains("Somente pedidos pendentes"));
            }
            Assert.Equal(1, Logs(101, "PEDIDO ACEITO"));
        }

        [Fact]
        public void Negar_PedeOMotivoEGravaNoLogDaLojaOuDaMesa()
        {
            // AceitaMesas lets Form1 list the order pad's orders, so 202 can be selected.
            ini.EscreverValor("VALRALINComanda", "AceitaMesas", "true");
            Pedido(102, "PEDIDO EFETUADO");
            Pedido(202, "PEDIDO EFETUADO", 5, 1, Configs.bancodedadoscomanda);
            var f = AbreComPedidos();
            foreach (var caso in new[] { Tuple.Create(102, "Sem entregador", Configs.bancodedados), Tuple.Create(202, "Mesa fechada", Configs.bancodedadoscomanda) })
            {
                Seleciona(f, caso.Item1);
                using (Responde(t => DialogResult.No, caso.Item2)) Clica(f, "btNega");
                Assert.Equal("PEDIDO NEGADO", Status(caso.Item1, caso.Item3));
                Assert.Equal(caso.Item2, Valor(caso.Item3, "SELECT comentario FROM logdelivery WHERE idpedido=@p0 AND status='PEDIDO NEGADO' AND apelido=@p1", caso.Item1, Apelido));
            }
            // 202 exists only in the order-pad database.
            Assert.Null(Status(202));
        }

        [Fact]
        public void Entrega_SaiParaEntregaOuFicaProntoParaRetirada()
        {
            Pedido(103, "PEDIDO ACEITO");
            Pedido(104, "PEDIDO ACEITO", 0, 0);
            var f = AbreComPedidos();
            foreach (var caso in new[] { Tuple.Create(103, "PEDIDO SAIU PARA ENTREGA"), Tuple.Create(104, "PRONTO PARA RETIRADA") })
            {
                var linha = Seleciona(f, caso.Item1);
                using (Responde(t => DialogResult.No)) Clica(f, "btEntrega");
                // Both orders store the same status; only the grid shows a pick-up order as ready
                // for pick-up.
                Assert.Equal("PEDIDO SAIU PARA ENTREGA", Status(caso.Item1));
                Assert.Equal(1, Logs(caso.Item1, "PEDIDO SAIU PARA ENTREGA"));
                Assert.Equal(caso.Item2, linha.Cells["status"].Value);
            }
        }

        [Fact]
        public void Concluir_EntregueViraConcluidoMesaEPendenteRecusados()
        {
            Pedido(105, "PEDIDO SAIU PARA ENTREGA");
            Pedido(106, "PEDIDO EFETUADO");
            Pedido(107, "PEDIDO ACEITO", 5);
            var f = AbreComPedidos();
            using (var r = new Respostas())
            {
                foreach (int id in new[] { 106, 107 })
                {
                    Seleciona(f, id);
                    Clica(f, "btConcluido");
                }
                // A pending order and a table order are refused with a message and keep their
                // status.
                Assert.Contains(r.Textos, t => t.Contains("ainda não foi aceito"));
                Assert.Contains(r.Textos, t => t.Contains("pedido de MESA"));
            }
            Assert.Equal("PEDIDO EFETUADO", Status(106));
            Assert.Equal("PEDIDO ACEITO", Status(107));

            var linha = Seleciona(f, 105);
            Chama(f, "DtGrid_CellDoubleClick_1", Campo<DataGridView>(f, "dtGrid"), new DataGridViewCellEventArgs(0, linha.Index));
            // Only the box that starts with "Confirma" gets Yes.
            using (Responde(t => t.StartsWith("Confirma") ? DialogResult.Yes : DialogResult.No)) Clica(f, "btConcluido");
            Assert.Equal("PEDIDO CONCLUÍDO", Status(105));
            // The log text differs from the stored status.
            Assert.Equal(1, Logs(105, "PEDIDO CONCLUÍDO / ENTREGUE"));
            Assert.Equal("PEDIDO CONCLUÍDO", linha.Cells["status"].Value);
        }

        [Fact]
        public void Imprimir_BotaoEMenuImprimemOPedidoNaImpressora()
        {
            // A mark taken from the clock ticks makes this run's PDF text unique.
            string marca = "Obs" + DateTime.Now.Ticks % 1000000000;
            // Starts a little before the clicks, so PDFs written straight away still count.
            DateTime inicio = DateTime.Now.AddSeconds(-2);
            ini.EscreverValor("VALRALINComanda", "ImpressoraP", "PDF");
            Pedido(108, "PEDIDO ACEITO");
            On("UPDATE delivery SET observacao=@p0 WHERE idpedido=108", marca);
            long produto = On("INSERT INTO produtos (apelido, Descricao) VALUES (@p0, 'Pizza Calabresa')", Apelido);
            On("INSERT INTO idelivery (apelido, idpedido, idproduto, qtde, valor) VALUES (@p0, 108, @p1, 2, 21.25)", Apelido, produto);
            var f = AbreComPedidos();
            Seleciona(f, 108);
            using (var r = new Respostas())
            {
                Clica(f, "btImprimir");
                Campo<ToolStripMenuItem>(f, "imprimirToolStripMenuItem").PerformClick();
                Assert.Empty(r.Textos);
            }
            // Button and menu each print once, so two PDFs are expected, with up to 60 s for the
            // queue.
            Assert.True(Espera(() => Impressos(marca, inicio).Count >= 2, 60000));
            Assert.All(Impressos(marca, inicio), t =>
            {
                Assert.Contains("PEDIDO #108", t);
                Assert.Contains("Pizza Calabresa", t);
                // The total is the order's 42.50, which equals 2 × 21.25, shown with a comma.
                Assert.Contains("TOTAL: R$ 42,50", t);
            });
        }

        [Fact]
        public void Blacklist_GravaOWhatsDoClienteSoSeConfirmado()
        {
            Pedido(109, "PEDIDO ACEITO");
            var f = AbreComPedidos();
            Seleciona(f, 109);
            var menu = Campo<ToolStripMenuItem>(f, "adcionarWhatsappNaBlacklistToolStripMenuItem");
            using (new Respostas(DialogResult.No)) menu.PerformClick();
            Assert.Null(Valor(Configs.bancodedados, "SELECT whats FROM blacklist"));
            using (new Respostas(DialogResult.Yes)) menu.PerformClick();
            // Stored as digits only: (11) 98888-7777 becomes 11988887777.
            Assert.Equal("11988887777", Valor(Configs.bancodedados, "SELECT whats FROM blacklist WHERE apelido=@p0", Apelido));
        }

        [Fact]
        public void CtrlP_VoltaOPedidoParaPendente()
        {
            Pedido(110, "PEDIDO ACEITO");
            var f = AbreComPedidos();
            var linha = Seleciona(f, 110);
            var grid = Campo<DataGridView>(f, "dtGrid");
            using (new Respostas(DialogResult.Yes))
            {
                Chama(grid, "OnKeyUp", new KeyEventArgs(Keys.P));
                // A plain P leaves the order as it was.
                Assert.Equal("PEDIDO ACEITO", Status(110));
                // The handler reads Control.ModifierKeys, which Mono's X11 driver keeps in this table.
                var teclado = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var teclas = Campo<byte[]>(teclado, "key_state_table");
                // The high bit marks Ctrl as held, which the handler reads through ModifierKeys.
                teclas[(int)Keys.ControlKey] = 0x80;
                try
                {
                    Chama(grid, "OnKeyUp", new KeyEventArgs(Keys.Control | Keys.P));
                }
                finally
                {
                    // Cleared in finally so Ctrl does not stay held for later tests.
                    teclas[(int)Keys.ControlKey] = 0;
                }
            }
            Assert.Equal("PEDIDO EFETUADO", Status(110));
            Assert.Equal("PEDIDO EFETUADO", linha.Cells["status"].Value);
        }

        [Fact]
        public void Chaves_GravamConfigOnlineEIni()
        {
            On("UPDATE empresa SET robotswhatsativo=1 WHERE glob=@p0", Apelido);
            var f = AbreForm1();
            using (new Respostas(DialogResult.Yes))
            {
                foreach (var chave in new[] { "swtLoja", "swtEntrega", "swtRetirada", "swtRobot", "swtImprimeAuto" })
                {
                    Liga(f, chave);
                }
            }
            // Each switch flips its stored value: fechado 0→1, entrega and retirada 1→0,
            // deseabilitarrobotwhatsapp 0→1.
            Assert.Equal("1", Cfg("fechado"));
            Assert.Equal("0", Cfg("aceitar_entrega"));
            Assert.Equal("0", Cfg("aceitar_retirada"));
            Assert.Equal("1", Cfg("deseabilitarrobotwhatsapp"));
            Assert.False(Configs.UsarWPSWhats);
            Assert.Equal("True", ini.LerValor("VALRALINComanda", "ImprimeAutoAceiteAutomatico"));
            Assert.True(Configs.ImprimeAutoAceiteAutomatico);
        }

        [Fact]
        public void Chaves_VoltamQuandoNaoConfirmaOuAGravacaoFalha()
        {
            On("UPDATE empresa SET robotswhatsativo=1 WHERE glob=@p0", Apelido);
            var f = AbreForm1();
            var chaves = new[] { "swtLoja", "swtEntrega", "swtRetirada", "swtRobot" };
            // No leaves the shop switch as it was and writes nothing.
            using (new Respostas(DialogResult.No)) Liga(f, "swtLoja");
            string banco = Configs.bancodedados;
            // A wrong password makes every online write fail.
            Configs.bancodedados = banco.Replace("password=", "password=errada");
            try
            {
                using (var r = new Respostas(DialogResult.Yes))
                {
                    foreach (var chave in chaves) Liga(f, chave);
                    Assert.Equal(4, r.Textos.Count(t => t.StartsWith("Erro gravando configurações online")));
                }
            }
            finally
            {
                Configs.bancodedados = banco;
            }
            // Each switch ends checked, and the config rows keep their seeded values.
            Assert.All(chaves, c => Assert.True(Campo<CheckBox>(f, c).Checked, c));
            Assert.Equal("0", Cfg("fechado"));
            Assert.Equal("1", Cfg("aceitar_entrega"));
            Assert.Equal("1", Cfg("aceitar_retirada"));
            Assert.Equal("0", Cfg("deseabilitarrobotwhatsapp"));
        }

        [Fact]
        public void TempoDePreparo_RecusaTextoEGravaNumero()
        {
            var f = AbreForm1();
            var x = Campo<TextBox>(f, "txTempodePreparoX");
            var y = Campo<TextBox>(f, "txTempodePreparoY");
            using (var r = new Respostas())
            {
                x.Text = "abc";
                // Text is rejected: the field resets to 0 with a numeric warning, and the stored
                // 30 stays.
                Chama(f, "TxTempodePreparoX_Leave_1", x, EventArgs.Empty);
                Assert.Equal("0", x.Text);
                Assert.Equal("30", Cfg("tempodepreparox"));
                y.Text = "1h";
                Chama(f, "TxTempodePreparoY_Leave", y, EventArgs.Empty);
                Assert.Equal("0", y.Text);
                Assert.Equal(2, r.Textos.Count(t => t.Contains("numérico")));
            }
            Assert.DoesNotContain(Cfg("tempodepreparoy"), new[] { "1h", "abc" });
            x.Text = "45";
            y.Text = "90";
            // Leaving Y saves both times, 45 and 90.
            Chama(f, "TxTempodePreparoY_Leave", y, EventArgs.Empty);
            Assert.Equal("45", Cfg("tempodepreparox"));
            Assert.Equal("90", Cfg("tempodepreparoy"));
        }

        /// <summary>Tags each resource image with its name, so the star that rating() sets can be told apart.</summary>
        private sealed class Marcador : ResourceManager
        {
            public Marcador() : base("AlviRio.Properties.Resources", typeof(Form1).Assembly) { }

            public override object GetObject(string name, CultureInfo culture)
            {
                object o = base.GetObject(name, culture);
                // The resource name becomes the image's tag, so each PictureBox's star can be
                // identified.
                if (o is Image imagem) imagem.Tag = name;
                return o;
            }
        }

        [Fact]
        public void Estrelas_SeguemAMediaDos60Dias()
        {
            // Ratings 5 and 3 fall within 60 days and the 1 at 90 days does not, so the average is
            // 4 and four stars light up.
            foreach (var n in new[] { Tuple.Create(5, 1), Tuple.Create(3, 10), Tuple.Create(1, 90) })
            {
                On("INSERT INTO delivery (apelido, nomeCliente, status, rating, pedido) VALUES (@p0, 'Ana', 'PEDIDO CONCLUÍDO', @p1, NOW() - INTERVAL @p2 DAY)", Apelido, n.Item1, n.Item2);
            }
            var f = AbreForm1();
            var recursos = typeof(Form1).Assembly.GetType("AlviRio.Properties.Resources").GetField("resourceMan", BindingFlags.NonPublic | BindingFlags.Static);
            // resourceMan is the manager cached by Properties.Resources. Setting it back to null
            // makes the next access build a fresh one.
            recursos.SetValue(null, new Marcador());
            try
            {
                Chama(f, "timer6_Tick", null, EventArgs.Empty);
            }
            finally
            {
                recursos.SetValue(null, null);
            }
            string estrelas = string.Concat(new[] { "pb1", "pb2", "pb3", "pb4", "pb5" }.Select(p => Campo<PictureBox>(f, p).Image.Tag as string == "christmas_star_Yellow_26px" ? "*" : "-"));
            Assert.Equal("****-", estrelas);
        }

        [Fact]
        public void Versao_BotaoAtualizarSoComVersaoOnlineMaisNova()
        {
            // 9999.0 is newer than the local version, so the button shows.
            On("INSERT INTO versao (versao) VALUES ('9999.0')");
            var f = AbreForm1();
            var atualiza = Campo<Button>(f, "btAtualiza");
            Chama(f, "timer3_Tick", null, EventArgs.Empty);
            Assert.True(atualiza.Visible);
            // The same version or an older one hides the button.
            foreach (string versao in new[] { Configs.VersaoLocal, "0.9" })
            {
                On("UPDATE versao SET versao=@p0", versao);
                // The online version is read again before the tick acts on it.
                Chama(f, "verificarVersaoOnlineSelvoDex");
                Chama(f, "timer3_Tick", null, EventArgs.Empty);
                Assert.False(atualiza.Visible, versao);
            }
        }
    }
}
