/*
 * Drives the main form's WhatsApp features end to end against a test gateway: the robot's
 * connection check, the customer notices sent as an order is accepted, sent out and concluded, the
 * message to inactive customers and the daily totals. Each test seeds the store's database, opens
 * Form1, then calls its private handlers and timers directly or clicks its buttons. Each test
 * reads what was sent from the gateway's recorded messages or from the robot's daily log file.
 * Several tests first wait with a condition that is never true, so a late duplicate message has
 * time to arrive before they assert.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AlviRio;
using Xunit;

namespace AlviRio.Tests
{
    public class MensagensTests : Ambiente
    {
        protected override void SeedLoja()
        {
            base.SeedLoja();
            // Marks the store as set up and turns on its WhatsApp robot and totals, so the form's
            // timers act on this store.
            On("UPDATE empresa SET concluido=1, robotswhatsativo=1, robotswhatsenviartotalizadores=1 WHERE glob=@p0", Apelido);
            On("INSERT INTO config (apelido, variavel, valor) VALUES (@p0, 'tempodepreparox', '30'), (@p0, 'tempodepreparoy', '60')", Apelido);
        }

        public override void Dispose()
        {
            base.Dispose();
            // These flags are static fields on Configs, so
            // Pedido_SemAvisosQuandoDesligadosNaConfig would leave them set for later tests unless
            // they are reset here.
            Configs.naoenviarwhatsconfirmacaodepedido = Configs.naoenviarwhatspedidosaiuparaentregaouretirada = Configs.naoenviarwhatspedidoentregue = false;
        }

        private static void Funcionamento(DayOfWeek dia, string fim = "23:59")
        {
            // Opens the store from midnight to the given time on one weekday; the default end of
            // 23:59 covers the whole day.
            On("INSERT INTO funcionamento (apelido, diasemana, horarioinicial, horariofinal) VALUES (@p0, @p1, '00:00', @p2)", Apelido, (int)dia, fim);
        }

        private static void Pedido(string nome, string whats, int diasAtras, string status = "PEDIDO CONCLUÍDO", decimal valor = 10)
        {
            // Backdates the order by whole days from the database's clock, so an order with
            // diasAtras 7 is dated exactly one week before now.
            On("INSERT INTO delivery (apelido, nomeCliente, whats, status, valor, pedido) VALUES (@p0, @p1, @p2, @p3, @p4, NOW() - INTERVAL @p5 DAY)", Apelido, nome, whats, status, valor, diasAtras);
        }

        private static int LinhasDoLog(string texto)
        {
            string arquivo = Path.Combine(log.Pasta, string.Format("log_rob_{0:dd-MM-yyyy}.txt", DateTime.Now));
            // Counts the lines of today's robot log that end with the text, and gives 0 when no
            // log has been written yet today.
            return File.Exists(arquivo) ? File.ReadAllLines(arquivo).Count(l => l.EndsWith(texto)) : 0;
        }

        private static void VerificaRobot(Form1 f, string resultado)
        {
            // Counting first makes only a line added by this tick satisfy the wait, not one left
            // by an earlier check.
            int antes = LinhasDoLog(resultado);
            Chama(f, "timerVerificaRobot_Tick", null, EventArgs.Empty);
            Assert.True(Espera(() => LinhasDoLog(resultado) > antes));
        }

        [Fact]
        public void Robot_TimerVerificaAConexaoEAvisaQuandoCai()
        {
            Funcionamento(DateTime.Now.DayOfWeek);
            var f = AbreForm1();
            // Switches the robot on as a user would, with every confirmation answered Yes.
            using (new Respostas(DialogResult.Yes)) Chama(Campo<CheckBox>(f, "swtRobot"), "OnClick", EventArgs.Empty);
            var icone = Campo<NotifyIcon>(f, "notifyIcon1");
            icone.BalloonTipText = "";
            using (new Gateway(Apelido))
            {
                // Two successful checks in a row, so the test can show below that the connection
                // config row is written once, not once per check.
                VerificaRobot(f, "Whatsapp OK");
                VerificaRobot(f, "Whatsapp OK");
            }
            Assert.Equal(1L, Convert.ToInt64(Valor(Configs.bancodedados, "SELECT COUNT(*) FROM config WHERE apelido=@p0 AND variavel='deseabilitarrobotwhatsapp' AND valor='0'", Apelido)));
            Assert.Equal("", icone.BalloonTipText);
            using (new Gateway("outra"))
            {
                VerificaRobot(f, "Whatsapp Erro");
            }
            // A failed check warns through the tray balloon.
            Assert.Equal("Robot do Whatsapp desconectado", icone.BalloonTipText);
            icone.BalloonTipText = "";
            // Even with the gateway gone, every failed check warns again, not only the first one
            // after a drop.
            VerificaRobot(f, "Whatsapp Erro");
            Assert.Equal("Robot do Whatsapp desconectado", icone.BalloonTipText);
        }

        /// <summary>Accepts, sends out and concludes one pending order through Form1's buttons.</summary>
        private static void AtendePedido()
        {
            Pedido("Ana", "(11) 98888-7777", 0, "PEDIDO EFETUADO");
            var f = AbreForm1();
            Chama(f, "trazerDetalhadoDoPedido", "");
            var grid = Campo<DataGridView>(f, "dtGrid");
            // Answers only the app's own message boxes: a question starting with "Confirma" gets
            // Yes and any other gets No, so the accept, send-out and conclude steps go ahead.
            using (new Respostas(caixa =>
            {
                if (caixa.GetType().Name != "MessageBoxForm") return false;
                caixa.DialogResult = Campo<string>(caixa, "msgbox_text").StartsWith("Confirma") ? DialogResult.Yes : DialogResult.No;
                return true;
            }))
            {
                foreach (string botao in new[] { "btAceita", "btEntrega", "btConcluido" })
                {
                    Campo<Button>(f, "btnTodos").PerformClick();
                    // Each pass reloads all orders and reopens the order's details, because each
                    // button press changes its status and list.
                    grid.CurrentCell = grid.Rows[0].Cells["Pedido"];
                    Chama(f, "DtGrid_CellDoubleClick_1", grid, new DataGridViewCellEventArgs(0, 0));
                    Campo<Button>(f, botao).PerformClick();
                }
            }
            Assert.Equal("PEDIDO CONCLUÍDO", Valor(Configs.bancodedados, "SELECT status FROM delivery"));
        }

        [Fact]
        public void Pedido_AceiteEntregaEConclusaoAvisamOCliente()
        {
            using (var gw = new Gateway())
            {
                AtendePedido();
                // Three notices are expected, one for each status change, all sent to the order's
                // number with only its digits kept and 55 put in front.
                Assert.True(Espera(() => gw.Mensagens().Count >= 3));
                var textos = gw.Mensagens().Select(m => (string)m["text"]).ToList();
                Assert.All(gw.Mensagens(), m => Assert.Equal("5511988887777", (string)m["number"]));
                Assert.Contains(textos, t => t.Contains("já foi aceito"));
                Assert.Contains(textos, t => t.Contains("*SAIU PARA ENTREGA*"));
                Assert.Contains(textos, t => t.Contains("foi *ENTREGUE*"));
            }
        }

        [Fact]
        public void Pedido_SemAvisosQuandoDesligadosNaConfig()
        {
            // Each of the three notice settings is stored as '1' in the store's config to turn
            // that notice off.
            foreach (var v in new[] { "naoenviarwhatsconfirmacaodepedido", "naoenviarwhatspedidosaiuparaentregaouretirada", "naoenviarwhatspedidoentregue" })
            {
                On("INSERT INTO config (apelido, variavel, valor) VALUES (@p0, @p1, '1')", Apelido, v);
            }
            using (var gw = new Gateway())
            {
                AtendePedido();
                // Waits a full 1.5 s, since no message could be awaited here.
                Espera(() => false, 1500);
                Assert.Empty(gw.Mensagens());
            }
        }

        [Fact]
        public void Inativos_SoQuemPediuHa7DiasComCupomEDentroDoHorario()
        {
            // Stores the inactive-customer campaign settings in the ini section: notices on, and a
            // 10 percent coupon named VOLTA10.
            foreach (var chave in new[] { "notificarinativos=true", "cupominativos=true", "cupom=VOLTA10", "tipocupom=P", "valorcupom=10" })
            {
                ini.EscreverValor("VALRALINComanda", chave.Split('=')[0], chave.Split('=')[1]);
            }
            // Only Ana qualifies: Bia ordered 6 days ago and Caio 8, and Davi's order from 7 days
            // ago is outweighed by his order from yesterday.
            Pedido("Ana", "(11) 97777-0007", 7);
            Pedido("Bia", "(11) 97777-0006", 6);
            Pedido("Caio", "(11) 97777-0008", 8);
            Pedido("Davi", "(11) 97777-0001", 7);
            Pedido("Davi", "(11) 97777-0001", 1);
            // The first run happens while the store is open only tomorrow, so it must send
            // nothing.
            Funcionamento(DateTime.Now.AddDays(1).DayOfWeek);
            using (var gw = new Gateway())
            {
                var f = AbreForm1();
                Chama(f, "CarregaHorarios", true);
                Chama(f, "ClientesSemPedidosAXdias", "7");
                // Moves the opening hours to today and reloads them, so the second run falls
                // within opening hours and sends.
                On("UPDATE funcionamento SET diasemana=@p0", (int)DateTime.Now.DayOfWeek);
                Chama(f, "CarregaHorarios", true);
                Chama(f, "ClientesSemPedidosAXdias", "7");
                Assert.True(Espera(() => gw.Mensagens().Count > 0));
                Espera(() => false, 1000);
                // A single message shows that the first run, outside opening hours, sent nothing.
                var m = Assert.Single(gw.Mensagens());
                Assert.Equal("5511977770007", (string)m["number"]);
                Assert.Contains("Olá *Ana*", (string)m["text"]);
                Assert.Contains("*VOLTA10* e ganhe 10%", (string)m["text"]);
            }
        }

        /// <summary>Points the process's local clock at the time zone file <paramref name="id"/> (null: the machine's own zone).</summary>
        private static void Fuso(string id)
        {
            // TZ names the zone the process's local clock follows; clearing the cache makes
            // TimeZoneInfo.Local read it again.
            Environment.SetEnvironmentVariable("TZ", id);
            TimeZoneInfo.ClearCachedData();
        }

        [Fact]
        public void Totalizadores_UmaVezNoMinutoDoFechamento()
        {
            while (DateTime.Now.Second > 45) Thread.Sleep(500);
            // In the hour after midnight ValidaHorarioFuncionamento clamps the opening side to the
            // current time, so the closing minute already counts as closed: there the local clock
            // runs one hour ahead, on the same date as the database, while the test runs.
            string fuso = Environment.GetEnvironmentVariable("TZ");
            if (DateTime.Now.Hour == 0)
            {
                // Looks for a zone one hour ahead of the current one, for example UTC-2 when the
                // machine runs at UTC-3.
                TimeSpan alvo = TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow) + TimeSpan.FromHours(1);
                Fuso(TimeZoneInfo.GetSystemTimeZones().First(z => z.GetUtcOffset(DateTime.UtcNow) == alvo).Id);
            }
            try
            {
                Totalizadores();
            }
            finally
            {
                // Puts back the earlier TZ value, which is null when the variable was unset.
                Fuso(fuso);
            }
        }

        private static void Totalizadores()
        {
            // Only today's concluded and accepted orders count: 30.50 + 20.00 gives "Pedidos: 2"
            // and R$ 50,50, leaving out the denied order and yesterday's one.
            Pedido("Ana", "11911110000", 0, "PEDIDO CONCLUÍDO", 30.5m);
            Pedido("Bia", "11922220000", 0, "PEDIDO ACEITO", 20m);
            Pedido("Caio", "11933330000", 0, "PEDIDO NEGADO", 99m);
            Pedido("Davi", "11944440000", 1, "PEDIDO CONCLUÍDO", 50m);
            // Closing time is the current minute, so the timer runs in the minute the store
            // closes.
            Funcionamento(DateTime.Now.DayOfWeek, DateTime.Now.ToString("HH:mm"));
            using (var gw = new Gateway())
            {
                var f = AbreForm1();
                Chama(f, "CarregaHorarios", true);
                Chama(f, "timer3_Tick", null, EventArgs.Empty);
                // A second tick in the same minute must not send the totals again.
                Chama(f, "timer3_Tick", null, EventArgs.Empty);
                Assert.True(Espera(() => gw.Mensagens().Count > 0));
                Espera(() => false, 1500);
                var m = Assert.Single(gw.Mensagens());
                Assert.Equal("5511999990000", (string)m["number"]);
                Assert.Contains("Pedidos: 2", (string)m["text"]);
                Assert.Contains("R$ 50,50", (string)m["text"]);
            }
        }
    }
}
