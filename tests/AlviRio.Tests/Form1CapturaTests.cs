using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AlviRio;
using Xunit;

namespace AlviRio.Tests
{
    /// <summary>
    /// Drives Form1 through its private members to check startup, the capture cycle, the status
    /// filters and the order detail view.
    /// </summary>
    public class Form1CapturaTests : Ambiente
    {
        /// <summary>
        /// Marks the store row as finished and the WhatsApp robot as on, and sets prep times 25/50,
        /// which the startup test reads back. Each key is written as "true" in the VALRALINComanda
        /// section before Form1 opens, because Form1 reads them on load.
        /// </summary>
        private static Form1 Abre(params string[] chaves)
        {
            On("UPDATE empresa SET concluido=1, robotswhatsativo=1 WHERE glob=@p0", Apelido);
            Config("tempodepreparox", "25");
            Config("tempodepreparoy", "50");
            foreach (string chave in chaves)
            {
                ini.EscreverValor("VALRALINComanda", chave, "true");
            }
            using (new Respostas())
            {
                return AbreForm1();
            }
        }

        /// <summary>
        /// Every order gets the same contact and address. Later checks depend on the phone '(11)
        /// 98888-7777' becoming 11988887777, on valor 89.90 (2 × 42.45 plus a fee of 5) and on
        /// entrega=1 meaning delivery.
        /// </summary>
        private static long Pedido(string cliente, string status, int entrega = 1, string apelido = Apelido)
        {
            return On("INSERT INTO delivery (apelido, nomeCliente, status, entrega, whats, email, endereco, numero, bairro, cidade, estado, cep, referencia, valor, taxentrega, troco, pagamento, observacao) " +
                "VALUES (@p0, @p1, @p2, @p3, '(11) 98888-7777', 'cli@teste.example', 'Rua das Flores', '42', 'Centro', 'Sao Paulo', 'SP', '01000-000', 'Portao azul', 89.90, 5, 100, 1, 'Tocar a campainha')",
                apelido, cliente, status, entrega);
        }

        /// <summary>
        /// Takes the insert delegate so the same item set can go into the online or the comanda
        /// database. codigopdv 501 is the code that the local product rows use.
        /// </summary>
        private static void Item(Func<string, object[], long> banco, long pedido)
        {
            long produto = banco("INSERT INTO produtos (apelido, Descricao, codigopdv, preco_v) VALUES (@p0, 'Pizza Grande', 501, 42.45)", new object[] { Apelido });
            long item = banco("INSERT INTO idelivery (apelido, idpedido, idproduto, qtde, valor, obs) VALUES (@p0, @p1, @p2, 2, 42.45, 'sem cebola')", new object[] { Apelido, pedido, produto });
            long extra = banco("INSERT INTO observacoes (apelido, Descricao, Valor) VALUES (@p0, 'Borda recheada', 5)", new object[] { Apelido });
            banco("INSERT INTO acrescimos (apelido, ididelivery, idAcrescimo, qtdAcrescimo) VALUES (@p0, @p1, @p2, 1)", new object[] { Apelido, item, extra });
        }

        /// <summary>
        /// Clears every store's hours and leaves one whole-day window on a single weekday, so the
        /// weekday alone decides whether the store counts as open.
        /// </summary>
        private static void Horario(Form1 f, DayOfWeek dia)
        {
            On("DELETE FROM funcionamento");
            On("INSERT INTO funcionamento (apelido, diasemana, horarioinicial, horariofinal) VALUES (@p0, @p1, '00:00', '23:59')", Apelido, (int)dia);
            Assert.True((bool)Chama(f, "CarregaHorarios", true));
        }

        private static void Ciclo(Form1 f)
        {
            Campo<Button>(f, "btnCapturar").Text = "Pausar"; // as the button leaves it
            // The tick is called directly instead of waiting for the timer. The cycle counts as
            // done once timerCapturarPedido is enabled again, and the wait gives up after 30 000
            // ms.
            Chama(f, "timer1_Tick", null, EventArgs.Empty);
            Assert.True(Espera(() => Campo<Timer>(f, "timerCapturarPedido").Enabled, 30000));
        }

        private static DataGridView Grade(Form1 f) => Campo<DataGridView>(f, "dtGrid");

        /// <summary>
        /// The rows are sorted so grid order does not matter, and an empty grid gives "". With
        /// soVisiveis only the statuses of visible rows are listed, which is what the filter
        /// buttons change.
        /// </summary>
        private static string Linhas(Form1 f, bool soVisiveis = false)
        {
            return string.Join(",", Grade(f).Rows.Cast<DataGridViewRow>().Where(r => r.Visible || !soVisiveis)
                .Select(r => (soVisiveis ? "" : r.Cells["Cliente"].Value + "=") + r.Cells["status"].Value).OrderBy(s => s));
        }

        private static string Texto(string banco, string sql, params object[] v) => Convert.ToString(Valor(banco, sql, v));

        [Fact]
        public void Inicio_SemChaveDaBoasVindasEAbreConfiguracoes()
        {
            bool configuracoes = false;
            Form1 f;
            using (var r = new Respostas(b =>
            {
                // The settings dialog is cancelled and every message box gets OK. Any other form
                // is left unanswered.
                if (b is Configuracoes)
                {
                    configuracoes = true;
                    b.DialogResult = DialogResult.Cancel;
                    return true;
                }
                if (b.GetType().Name != "MessageBoxForm") return false;
                b.DialogResult = DialogResult.OK;
                return true;
            }))
            {
                f = new Form1();
                f.Show();
                Assert.StartsWith("Bem Vindo. É necessário configurar", r.Textos.First());
            }
            Assert.True(configuracoes);
            // Cancelling the settings leaves no activation key, so Form1 falls back to its
            // no-connection timer.
            Assert.Equal("", Configs.Ativacao);
            Assert.True(Campo<Timer>(f, "timerSemConexao").Enabled);
        }

        [Fact]
        public void Inicio_ComAtualizacaoBaixadaChamaOCopiadorESaiSemCarregarALoja()
        {
            // Mono reads "c:/..." files beside the tests but starts "c:/x.exe" as "/x.exe".
            Directory.CreateDirectory("c:/mgmcomanda/selvodex/update/selvodex");
            File.WriteAllText("c:/mgmcomanda/selvodex/update/selvodex/AlviRio.exe", "");
            Directory.CreateDirectory("/mgmcomanda/selvodex");
            File.WriteAllText("/mgmcomanda/selvodex/copiaatualizacao.exe", "#!/bin/sh\necho $1 > /mgmcomanda/copiou\n");
            // Without the execute bit the script could not be started as a process.
            Process.Start("chmod", "+x /mgmcomanda/selvodex/copiaatualizacao.exe").WaitForExit();
            // Cleared so the final check can tell that the store data was never loaded.
            Configs.NomeEmpresa = "";
            try
            {
                Assert.True(Abre().IsDisposed);
                Assert.True(Espera(() => File.Exists("/mgmcomanda/copiou")));
                Assert.Equal("", Configs.NomeEmpresa);
            }
            finally
            {
                // Removed in finally so that a pending update file cannot make later tests exit at
                // startup.
                Directory.Delete("c:", true);
                Directory.Delete("/mgmcomanda", true);
            }
        }

        [Fact]
        public void InicioSistema_CarregaConfigDaLojaPedeTemposEFicaSemConexaoComChaveDesconhecida()
        {
            Config("fechado", "0");
            Config("aceitar_entrega", "1");
            Config("aceitar_retirada", "1");
            Config("deseabilitarrobotwhatsapp", "0");
            Form1 f = Abre("ImprimeAutoAceiteAutomatico");
            foreach (string s in new[] { "swtLoja", "swtEntrega", "swtRetirada", "swtRobot", "swtImprimeAuto" })
            {
                Assert.True(Campo<CheckBox>(f, s).Checked, s);
            }
            Assert.True(Campo<CheckBox>(f, "swtRobot").Enabled);
            Assert.Equal("25", Campo<TextBox>(f, "txTempodePreparoX").Text);
            Assert.Equal("50", Campo<TextBox>(f, "txTempodePreparoY").Text);
            Assert.EndsWith("/go/" + Apelido, Campo<Label>(f, "lblLinkLoja").Text);
            Assert.Equal("Loja Teste", Campo<Label>(f, "lblEmpresa").Text);
            Assert.False(Campo<Timer>(f, "timerSemConexao").Enabled);

            // Sets fechado to '1' and the two prep times and aceitar_retirada to '0', so that
            // InicioSistema finds the times undefined.
            On("UPDATE config SET valor=IF(variavel='fechado', '1', '0') WHERE variavel IN ('tempodepreparox', 'tempodepreparoy', 'fechado', 'aceitar_retirada')");
            using (var r = new Respostas())
            {
                Chama(f, "InicioSistema");
                Assert.StartsWith("O tempo de entrega e retirada não está definido", Assert.Single(r.Textos));
            }
            Assert.False(Campo<CheckBox>(f, "swtLoja").Checked);
            Assert.False(Campo<CheckBox>(f, "swtRetirada").Checked);
            // The values are ordered by variable name (x before y), so "30/60" means the missing
            // times were written back as 30 and 60.
            Assert.Equal("30/60", Texto(Configs.bancodedados, "SELECT GROUP_CONCAT(valor ORDER BY variavel SEPARATOR '/') FROM config WHERE variavel LIKE 'tempodepreparo%'"));

            Configs.Ativacao = "CHAVE-DESCONHECIDA";
            Chama(f, "InicioSistema");
            Assert.True(Campo<Timer>(f, "timerSemConexao").Enabled);
        }

        [Fact]
        public void Capturar_RecusaLicencaVencida()
        {
            Form1 f = Abre();
            using (var r = new Respostas())
            {
                Campo<Button>(f, "btnCapturar").PerformClick();
                Assert.StartsWith("Sua licença do selvodex venceu em 31/01/2020", Assert.Single(r.Textos));
            }
            Assert.False(Campo<Timer>(f, "timerCapturarPedido").Enabled);
            Assert.NotEqual("Pausar", Campo<Button>(f, "btnCapturar").Text);
            Assert.StartsWith("Vencido em 31/01/2020", Campo<Label>(f, "lblLicenca").Text);
        }

        [Fact]
        public void CicloDeCaptura_ListaSoOsPedidosDaLojaDentroDoHorario()
        {
            // Bia's order is a pickup (entrega 0), so her status is shown as PRONTO PARA RETIRADA.
            // Outra belongs to another store and must never be listed.
            Pedido("Ana", "PEDIDO ACEITO");
            Pedido("Bia", "PEDIDO SAIU PARA ENTREGA", 0);
            Pedido("Caio", "PEDIDO SAIU PARA ENTREGA");
            Pedido("Outra", "PEDIDO ACEITO", 1, "outraloja");
            Form1 f = Abre();

            // Opens the store only tomorrow; % 7 wraps Saturday (6) to Sunday (0).
            Horario(f, (DayOfWeek)(((int)DateTime.Now.DayOfWeek + 1) % 7));
            Ciclo(f);
            Assert.Equal("Fora do horário de funcionamento", Campo<Label>(f, "lblStatus").Text);
            Assert.Equal("", Linhas(f));

            Horario(f, DateTime.Now.DayOfWeek);
            Ciclo(f);
            Assert.Equal("Loja ativa", Campo<Label>(f, "lblStatus").Text);
            Assert.Equal("Ana=PEDIDO ACEITO,Bia=PRONTO PARA RETIRADA,Caio=PEDIDO SAIU PARA ENTREGA", Linhas(f));
        }

        [Fact]
        public void CicloDeCaptura_ImportaPedidoDeliveryNaComandaLocal()
        {
            long id = Pedido("Ana", "PEDIDO EFETUADO");
            Item(On, id);
            // Seeds the counters so that the imported local order must get number 11.
            Local("UPDATE sequencias SET seqdelivery=10, seqcomanda=20");
            Local("INSERT INTO produtos (codigo, Descricao, tempopreparo, monitorado) VALUES (501, 'Pizza', 15, 1)");
            // Lets the acceptance message go out through the gateway.
            Configs.naoenviarwhatsconfirmacaodepedido = false;
            Form1 f = Abre("IntegraVALRALINComanda", "ImprimeAutoAceiteAutomatico");
            Horario(f, DateTime.Now.DayOfWeek);
            using (var gw = new Gateway())
            {
                Ciclo(f);
                Assert.True(Espera(() => gw.Mensagens().Count > 0));
                Assert.Contains("O seu pedido #" + id + " já foi aceito", (string)Assert.Single(gw.Mensagens())["text"]);
            }
            Assert.Equal("Ana=PEDIDO ACEITO", Linhas(f));
            Assert.Equal("PEDIDO ACEITO", Texto(Configs.bancodedados, "SELECT status FROM delivery WHERE idpedido=@p0", id));
            string local = Configs.bancodedadoslocal;
            // The imported local order carries the phone as digits only and uses the next delivery
            // sequence, 10 + 1.
            Assert.Equal("11|PEDIDO|ENTREGAR NO ENDERECO|DINHEIRO|Ana|Rua das Flores|11988887777", Texto(local,
                "SELECT CONCAT_WS('|', d.idPedido, d.status, d.tipoentrega, d.pagamento, c.Nome, e.Endereco, e.Fone) FROM delivery d JOIN clientes c ON c.Codigo=d.idCliente JOIN enderecos e ON e.id=d.enderecoid WHERE d.idsite=@p0", id));
            // Quantity 2 keeps three decimals locally, and the prep time 15 comes from local
            // product 501.
            Assert.Equal("Pizza Grande|sem cebola|2.000|PREPARANDO|15|Borda recheada", Texto(local,
                "SELECT CONCAT_WS('|', i.Descricao2, i.Obs, i.qtde, i.status, i.tempoPreparo, o.descricao) FROM idelivery i JOIN ideliveryopc o ON o.iditemcomanda=i.idlanc WHERE i.idpedido=11"));
            Assert.Equal("11", Texto(local, "SELECT seqdelivery FROM sequencias"));
        }

        [Fact]
        public void CicloDeCaptura_ImportaPedidoDeMesaSoComComandaAtiva()
        {
            long produto = Comanda("INSERT INTO produtos (apelido, Descricao, codigopdv) VALUES (@p0, 'Chopp', 502)", Apelido);
            foreach (int comanda in new[] { 12, 13 })
            {
                // Comanda 12 is registered as active (Status 1) and 13 as inactive, so only 12 may
                // be imported and accepted.
                long id = Comanda("INSERT INTO delivery (apelido, comanda, mesa, status, nomeCliente, valor) VALUES (@p0, @p1, 3, 'PEDIDO EFETUADO', @p2, 9.9)", Apelido, comanda, "Mesa" + comanda);
                long item = Comanda("INSERT INTO idelivery (apelido, idpedido, idproduto, qtde, valor, obs) VALUES (@p0, @p1, @p2, 1, 9.9, 'gelado')", Apelido, id, produto);
                long extra = Comanda("INSERT INTO observacoes (apelido, Descricao) VALUES (@p0, 'Limao')", Apelido);
                Comanda("INSERT INTO acrescimos (apelido, ididelivery, idAcrescimo) VALUES (@p0, @p1, @p2)", Apelido, item, extra);
                Local("INSERT INTO cadcomanda (numero, Status) VALUES (@p0, @p1)", comanda, comanda == 12 ? 1 : 0);
            }
            Local("UPDATE sequencias SET seqdelivery=10, seqcomanda=20");
            Form1 f = Abre("AceitaMesas", "PedidosMesaAuto", "IntegraVALRALINComanda");
            Horario(f, DateTime.Now.DayOfWeek);
            Ciclo(f);
            Assert.Equal("Mesa12=PEDIDO ACEITO,Mesa13=PEDIDO EFETUADO", Linhas(f));
            Assert.Equal("PEDIDO ACEITO,PEDIDO EFETUADO", Texto(Configs.bancodedadoscomanda, "SELECT GROUP_CONCAT(status ORDER BY comanda) FROM delivery"));
            string local = Configs.bancodedadoslocal;
            // With seqcomanda at 20 the imported table order takes number 21.
            Assert.Equal("21|3|2|SELVODEX", Texto(local, "SELECT GROUP_CONCAT(CONCAT_WS('|', idpedido, Mesa, status, Garcon)) FROM comanda WHERE Comanda=12"));
            Assert.Equal(0L, Convert.ToInt64(Valor(local, "SELECT COUNT(*) FROM comanda WHERE Comanda=13")));
            string itens = Texto(local, "SELECT GROUP_CONCAT(CONCAT_WS('|', Comanda, idProduto, Descricao2, Obs)) FROM itemcomanda");
            Assert.StartsWith("12|502|Chopp|", itens);
            Assert.Contains("Limao", itens);
            Assert.Contains("gelado", itens);
        }

        [Fact]
        public void CicloDeCaptura_DeliverySemFoneEComMeiaSemProdutoEntraInteiroEmClienteNovo()
        {
            long id = Pedido("Ana", "PEDIDO EFETUADO");
            // With no phone the order cannot be matched to the existing local client Bruno, so it
            // must create a new client named Ana. idmeia 0 stays 0.
            On("UPDATE delivery SET whats=''");
            Item(On, id);
            On("UPDATE idelivery SET idmeia=0");
            Local("INSERT INTO clientes (Codigo, Nome) VALUES (7, 'Bruno')");
            Local("INSERT INTO enderecos (idCliente, Fone) VALUES (7, '11977776666')");
            Form1 f = Abre("IntegraVALRALINComanda", "ImprimeAutoAceiteAutomatico");
            Horario(f, DateTime.Now.DayOfWeek);
            Ciclo(f);
            Assert.Equal("Ana|Pizza Grande|0", Texto(Configs.bancodedadoslocal, "SELECT CONCAT_WS('|', c.Nome, i.Descricao2, i.idmeia) " +
                "FROM delivery d JOIN clientes c ON c.Codigo=d.idCliente JOIN idelivery i ON i.idpedido=d.idPedido WHERE d.idsite=@p0", id));
        }

        /// <summary>One capture cycle while a trigger on the given database makes the statement fail.</summary>
        private static void CicloComFalha(Form1 f, string banco, string quando)
        {
            // Every matching statement on that database fails with SQLSTATE 45000. The fixed
            // trigger name allows only one such trigger per database, and finally drops it so
            // later cycles run normally.
            Sql(banco, "CREATE TRIGGER falha " + quando + " FOR EACH ROW SIGNAL SQLSTATE '45000'");
            try
            {
                Ciclo(f);
            }
            finally
            {
                Sql(banco, "DROP TRIGGER falha");
            }
        }

        [Fact]
        public void CicloDeCaptura_ItemDeliveryQueNaoGravaNaoAceitaNemDeixaPedidoPelaMetade()
        {
            Item(On, Pedido("Ana", "PEDIDO EFETUADO"));
            Form1 f = Abre("IntegraVALRALINComanda", "ImprimeAutoAceiteAutomatico");
            Horario(f, DateTime.Now.DayOfWeek);
            // An item that fails locally must leave the online order unaccepted and no local order
            // header behind.
            CicloComFalha(f, Configs.bancodedadoslocal, "BEFORE INSERT ON idelivery");
            Assert.Equal("Ana=PEDIDO EFETUADO", Linhas(f));
            Assert.Equal("0", Texto(Configs.bancodedadoslocal, "SELECT COUNT(*) FROM delivery"));
        }

        [Fact]
        public void CicloDeCaptura_PedidoDeMesaGravaItemComMeiaSemProdutoENaoAceitaSemConfirmar()
        {
            long produto = Comanda("INSERT INTO produtos (apelido, Descricao, codigopdv) VALUES (@p0, 'Chopp', 502)", Apelido);
            long id = Comanda("INSERT INTO delivery (apelido, comanda, mesa, status, nomeCliente) VALUES (@p0, 12, 3, 'PEDIDO EFETUADO', 'Mesa12')", Apelido);
            Comanda("INSERT INTO idelivery (apelido, idpedido, idproduto, idmeia) VALUES (@p0, @p1, @p2, 0)", Apelido, id, produto);
            Local("INSERT INTO cadcomanda (numero) VALUES (12)");
            Form1 f = Abre("AceitaMesas", "PedidosMesaAuto", "IntegraVALRALINComanda");
            Horario(f, DateTime.Now.DayOfWeek);
            // Here the status update is the step that fails. The item is already in itemcomanda,
            // yet the order must stay PEDIDO EFETUADO.
            CicloComFalha(f, Configs.bancodedadoscomanda, "BEFORE UPDATE ON delivery");
            Assert.Equal("Mesa12=PEDIDO EFETUADO", Linhas(f));
            Assert.Equal("12|502|Chopp", Texto(Configs.bancodedadoslocal, "SELECT CONCAT_WS('|', Comanda, idProduto, Descricao2) FROM itemcomanda"));
        }

        [Fact]
        public void CicloDeCaptura_MesmoNumeroNoDeliveryENaMesaImportaOsDoisNaComandaComoODbADeixa()
        {
            long id = Pedido("Ana", "PEDIDO EFETUADO");
            Item(On, id);
            // Reuses the delivery order's idpedido in the comanda database so both sources hold
            // the same number.
            Comanda("INSERT INTO delivery (idpedido, apelido, comanda, mesa, status, nomeCliente, valor) VALUES (@p0, @p1, 12, 3, 'PEDIDO EFETUADO', 'Mesa12', 9.9)", id, Apelido);
            Item(Comanda, id);
            Local("INSERT INTO cadcomanda (numero, Status) VALUES (12, 1)");
            Local("INSERT INTO produtos (codigo, Descricao, tempopreparo, monitorado) VALUES (501, 'Pizza', 15, 1)");
            Form1 f = Abre("AceitaMesas", "PedidosMesaAuto", "IntegraVALRALINComanda", "ImprimeAutoAceiteAutomatico");
            Horario(f, DateTime.Now.DayOfWeek);
            Ciclo(f);
            Assert.Equal("Ana=PEDIDO ACEITO,Mesa12=PEDIDO ACEITO", Linhas(f));
            Assert.Equal("PEDIDO ACEITO", Texto(Configs.bancodedados, "SELECT status FROM delivery WHERE idpedido=@p0", id));
            Assert.Equal("PEDIDO ACEITO", Texto(Configs.bancodedadoscomanda, "SELECT status FROM delivery WHERE idpedido=@p0", id));
            string local = Configs.bancodedadoslocal;
            // No sequences are seeded here, and both counters end at 1.
            Assert.Equal("1|1", Texto(local, "SELECT CONCAT_WS('|', seqdelivery, seqcomanda) FROM sequencias"));
            Assert.Equal("1|Ana", Texto(local, "SELECT CONCAT_WS('|', d.idPedido, c.Nome) FROM delivery d JOIN clientes c ON c.Codigo=d.idCliente WHERE d.idsite=@p0", id));
            Assert.Equal("1|3", Texto(local, "SELECT CONCAT_WS('|', idpedido, Mesa) FROM comanda WHERE Comanda=12"));
        }

        [Fact]
        public void CicloDeCaptura_AceitaEImprimeUmaVez()
        {
            // Needs a CUPS queue named PDF, because printing is checked through its output.
            using (var lp = Process.Start(new ProcessStartInfo("lpstat", "-v PDF") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                lp.WaitForExit();
                Assert.True(lp.ExitCode == 0, "A fila CUPS \"PDF\" (cups-pdf) não existe nesta máquina");
            }
            ini.EscreverValor("VALRALINComanda", "ImpressoraP", "PDF");
            // A random name and a start time 2 s in the past keep older prints out of the match.
            string cliente = "Cliente" + new Random().Next(100000, 999999);
            DateTime inicio = DateTime.Now.AddSeconds(-2);
            long id = Pedido(cliente, "PEDIDO EFETUADO");
            Item(On, id);
            Form1 f = Abre("ImprimeAutoAceiteAutomatico");
            Assert.Equal("PDF", Configs.impressora);
            Horario(f, DateTime.Now.DayOfWeek);
            Ciclo(f);
            Assert.True(Espera(() => Impressos(cliente, inicio).Count > 0, 60000), "nada impresso");
            string texto = Impressos(cliente, inicio).Single();
            Assert.Contains("PEDIDO #" + id, texto);
            Assert.Contains("Pizza Grande", texto);
            Assert.Contains("Borda recheada", texto);
            Assert.Equal(cliente + "=PEDIDO ACEITO", Linhas(f));
            Assert.Equal("PEDIDO ACEITO", Texto(Configs.bancodedados, "SELECT status FROM delivery WHERE idpedido=@p0", id));

            // A second cycle on an already accepted order must not print again or log again. The 5
            // s pause gives a late print time to appear.
            Ciclo(f);
            Espera(() => false, 5000);
            Assert.Single(Impressos(cliente, inicio));
            Assert.Equal(1L, Convert.ToInt64(Valor(Configs.bancodedados, "SELECT COUNT(*) FROM logdelivery WHERE idpedido=@p0", id)));
        }

        [Fact]
        public void BotoesDeFiltro_MostramSoOStatusEscolhido()
        {
            foreach (string status in new[] { "PEDIDO EFETUADO", "PEDIDO ACEITO", "PEDIDO SAIU PARA ENTREGA", "PEDIDO CONCLUÍDO", "PEDIDO ENTREGUE", "PEDIDO NEGADO" })
            {
                // The client name equals the status, so each row can be recognised by its status
                // alone.
                Pedido(status, status);
            }
            Pedido("Retira", "PEDIDO SAIU PARA ENTREGA", 0);
            Form1 f = Abre();
            // Loads the grid directly, without a capture cycle or opening hours.
            Chama(f, "trazerDetalhadoDoPedido", "");
            var esperado = new Dictionary<string, string>
            {
                { "btnTodos", "PEDIDO ACEITO,PEDIDO CONCLUÍDO,PEDIDO EFETUADO,PEDIDO ENTREGUE,PEDIDO NEGADO,PEDIDO SAIU PARA ENTREGA,PRONTO PARA RETIRADA" },
                { "btnPendente", "PEDIDO EFETUADO" },
                { "btnAceito", "PEDIDO ACEITO" },
                { "btnEntregando", "PEDIDO SAIU PARA ENTREGA" },
                { "btnRetirada", "PRONTO PARA RETIRADA" },
                { "btnConcluido", "PEDIDO CONCLUÍDO,PEDIDO ENTREGUE" },
                { "btnNegado", "PEDIDO NEGADO" },
            };
            foreach (var botao in esperado)
            {
                Campo<Button>(f, botao.Key).PerformClick();
                Assert.Equal(botao.Value, Linhas(f, true));
            }
        }

        [Fact]
        public void DuploCliqueNoPedido_MostraClienteItensEExtrasETotal()
        {
            long id = Pedido("Ana Souza", "PEDIDO ACEITO");
            Item(On, id);
            Form1 f = Abre();
            Chama(f, "trazerDetalhadoDoPedido", "");
            DataGridView grade = Grade(f);
            grade.CurrentCell = grade.Rows[0].Cells["Cliente"];
            Chama(f, "DtGrid_CellDoubleClick_1", grade, new DataGridViewCellEventArgs(grade.CurrentCell.ColumnIndex, 0));
            TextBox txt = Campo<TextBox>(f, "txtPedido");
            Assert.True(txt.Visible);
            // Amounts use a comma decimal and two spaces before "R$". The total shown is the
            // order's valor, 89.90, not recomputed with the 5 for the extra.
            foreach (string parte in new[] { "PEDIDO #" + id + " - ENTREGA", "Cliente: Ana Souza", "Rua das Flores, 42", "2 x Pizza Grande  R$ 42,45", "Borda recheada", "Obs.: sem cebola", "TOTAL: R$ 89,90" })
            {
                Assert.Contains(parte, txt.Text);
            }
        }
    }
}
