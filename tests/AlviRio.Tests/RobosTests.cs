/*
 * Covers the form's background jobs: status sync between the local comanda database and the online
 * orders, app push notices, and the upload of open comandas. The tests also cover a few Configs
 * helpers. The form's handlers are called directly and their results are read from the form's list
 * box or from either database. The comanda upload is steered to a local HttpListener by
 * registering a WebRequest prefix for the vendor's API address; the test answers the request
 * itself.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using AlviRio;
using Newtonsoft.Json.Linq;
using Xunit;

namespace AlviRio.Tests
{
    public class RobosTests : Ambiente
    {
        protected override void SeedLoja()
        {
            base.SeedLoja();
            On("UPDATE empresa SET concluido=1 WHERE glob=@p0", Apelido);
            On("INSERT INTO config (apelido, variavel, valor) VALUES (@p0, 'tempodepreparox', '30'), (@p0, 'tempodepreparoy', '60')", Apelido);
        }

        private static bool NaLista(Form1 f, string texto)
        {
            // Matches by suffix because each list line begins with text that is not the message
            // itself.
            return Campo<ListBox>(f, "listBox1").Items.Cast<string>().Any(l => l.EndsWith(texto));
        }

        private static long PedidoOnline(string status)
        {
            // Returns the id that On gives for the insert; the tests use it as the order's
            // idpedido.
            return On("INSERT INTO delivery (apelido, nomeCliente, whats, status, valor, pedido, token) VALUES (@p0, 'Ana', '11988887777', @p1, 30, NOW(), 'token-ana')", Apelido, status);
        }

        [Fact]
        public void VerificaStatusDelivery_LevaOStatusDaComandaLocalParaOPedidoOnline()
        {
            ini.EscreverValor("VALRALINComanda", "IntegraVALRALINComanda", "True");
            Form1 f = AbreForm1();
            long aceito = PedidoOnline("PEDIDO ACEITO");
            long concluido = PedidoOnline("PEDIDO CONCLUÍDO");
            // Links local orders 1 and 2 to the two online orders through idsite, both now out for
            // delivery.
            Local("INSERT INTO delivery (idPedido, idsite, status, pedido) VALUES (1, @p0, 'PEDIDO SAIU PARA ENTREGA', NOW()), (2, @p1, 'PEDIDO SAIU PARA ENTREGA', NOW())", aceito, concluido);

            Chama(f, "VerificaStatusDelivery");

            // The accepted order moves forward and the change is logged; the concluded one is not
            // moved back and gets no log row.
            Assert.Equal("PEDIDO SAIU PARA ENTREGA", Valor(Configs.bancodedados, "SELECT status FROM delivery WHERE idpedido=@p0", aceito));
            Assert.Equal("PEDIDO SAIU PARA ENTREGA", Valor(Configs.bancodedados, "SELECT status FROM logdelivery WHERE idpedido=@p0", aceito));
            Assert.Equal("PEDIDO CONCLUÍDO", Valor(Configs.bancodedados, "SELECT status FROM delivery WHERE idpedido=@p0", concluido));
            Assert.Null(Valor(Configs.bancodedados, "SELECT status FROM logdelivery WHERE idpedido=@p0", concluido));
        }

        [Fact]
        public void NotificaClienteAPP_SemServicoDePushRegistraAFalha()
        {
            Form1 f = AbreForm1();
            long pedido = PedidoOnline("PEDIDO ACEITO");

            Chama(f, "NotificaClienteAPP", pedido.ToString(), "seu pedido saiu para entrega.");

            Assert.True(Espera(() => NaLista(f, "Não foi possivel notificar o aplicativo do cliente do pedido " + pedido)));
        }

        [Fact]
        public void Timer5_ComandaAbertaFicaAbertaQuandoAApiNaoResponde()
        {
            Form1 f = AbreForm1();
            long cliente = Local("INSERT INTO clientes (Nome, telefone) VALUES ('Bia', '11977776666')");
            Local("INSERT INTO comanda (idpedido, idCliente, Comanda, status, Inicio) VALUES (1, @p0, 12, 0, NOW())", cliente);
            Local("INSERT INTO itemcomanda (Comanda, qtde, valor, Descricao2, DataHora) VALUES (12, 2, 9.5, 'Chopp', NOW())");

            Chama(f, "Timer5_Tick", null, EventArgs.Empty);

            // Waits up to 30 s, since the failure only shows once the API request has failed.
            Assert.True(Espera(() => NaLista(f, "Não foi possível atualizar comandas online"), 30000));
            Assert.Equal(0, Convert.ToInt32(Valor(Configs.bancodedadoslocal, "SELECT status FROM comanda WHERE Comanda=12")));
        }

        /// <summary>Sends the vendor's comanda API address to a local listener.</summary>
        private sealed class Api : IWebRequestCreate
        {
            public static string Url = "http://127.0.0.1:9/";
            /// <summary>
            /// The requested address is ignored; every request goes to the current Url.
            /// </summary>
            public WebRequest Create(Uri uri) => WebRequest.CreateDefault(new Uri(Url));
        }

        [Fact]
        public void Timer5_EnviaCadaComandaComSeusItensForaDaTelaEFechaAsQueAApiFecha()
        {
            // Port 0 lets the system pick a free port, and its number is reused for the
            // HttpListener once the TcpListener is stopped.
            var porta = new TcpListener(IPAddress.Loopback, 0);
            porta.Start();
            Api.Url = "http://127.0.0.1:" + ((IPEndPoint)porta.LocalEndpoint).Port + "/";
            porta.Stop();
            // Makes requests to the vendor's comanda address go through Api to the local listener.
            WebRequest.RegisterPrefix("https://delivery.example/api/v2/setcomanda/", new Api());
            var api = new HttpListener();
            api.Prefixes.Add(Api.Url);
            api.Start();
            try
            {
                Form1 f = AbreForm1();
                Local("INSERT INTO comanda (idpedido, Comanda, Inicio) VALUES (1, 12, NOW()), (2, 13, NOW())");
                Local("INSERT INTO itemcomanda (Comanda, qtde, valor, Descricao2, DataHora) VALUES (12, 2, 9.5, 'Chopp', NOW())");

                Chama(f, "Timer5_Tick", null, EventArgs.Empty);

                // Waits without pumping the window's messages.
                var pedido = api.BeginGetContext(null, null);
                Assert.True(pedido.AsyncWaitHandle.WaitOne(15000));
                var contexto = api.EndGetContext(pedido);
                var enviadas = JArray.Parse(new StreamReader(contexto.Request.InputStream).ReadToEnd());
                // Comanda 12 is sent with its Chopp item; comanda 13 has no items and is still
                // sent, with an empty items field.
                Assert.Contains("Chopp", (string)enviadas[0]["itens"]);
                Assert.Equal("13", (string)enviadas[1]["comanda"]);
                Assert.Equal("", (string)enviadas[1]["itens"]);
                using (var resposta = new StreamWriter(contexto.Response.OutputStream))
                {
                    // Replies that comanda 12 is closed ("F"); the test then expects its local
                    // status to become 3.
                    resposta.Write("[{\"Comanda\":\"12\",\"Status\":\"F\"}]");
                }
                Assert.True(Espera(() => Convert.ToInt32(Valor(Configs.bancodedadoslocal, "SELECT status FROM comanda WHERE Comanda=12")) == 3));
            }
            finally
            {
                api.Close();
                // Url is static, so the default is restored for other tests.
                Api.Url = "http://127.0.0.1:9/";
            }
        }

        [Fact]
        public void Configs_Base64UmaCopiaEPushSemCredencial()
        {
            // "hi" encodes to "aGk="; the round trip shows accented text survives both ways.
            Assert.Equal("aGk=", Configs.ToBase64Encode("hi"));
            Assert.Equal("Olá, loja", Configs.ToBase64Decode(Configs.ToBase64Encode("Olá, loja")));
            Assert.False(Configs.RobJaEstaRodando());
            // With no push credential, both senders are expected to give the same 9999 result.
            Assert.Equal(9999, Configs.enviarNotificacoesPorTopico(Apelido, "mensagem", "titulo").Result);
            Assert.Equal(9999, Configs.enviarNotificacoes(new System.Collections.Generic.List<string> { "t" }, "mensagem", "titulo").Result);
        }
    }
}
