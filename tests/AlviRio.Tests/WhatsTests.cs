/*
 * Tests EnviaWhats and Configs.VerificaConexao straight against the test gateway, without opening
 * a form. The gateway records each message it accepts, and the tests check its number, text and
 * instance.
 */
using AlviRio;
using Xunit;

namespace AlviRio.Tests
{
    public class WhatsTests : Ambiente
    {
        [Fact]
        public void EnviaMsgTexto_ChegaAoGatewayIntacta()
        {
            using (var gw = new Gateway())
            {
                // Mixes quotes, a backslash, tab and both line-break forms to check that none of
                // them is changed or escaped wrongly.
                string texto = "Olá \"Ana\" c:\\pasta" + System.Environment.NewLine + "fim\n\tok";
                Assert.True(EnviaWhats.EnviaMsgTexto("11988887777", texto, Apelido).Result);
                var m = Assert.Single(gw.Mensagens());
                Assert.Equal("5511988887777", (string)m["number"]);
                // The expected text has every line break as a single \n, so a \r\n line break
                // arrives without the \r.
                Assert.Equal("Olá \"Ana\" c:\\pasta\nfim\n\tok", (string)m["text"]);
                Assert.Equal(Apelido, (string)m["instance"]);
            }
        }

        [Fact]
        public void EnviaMsgTexto_FalsoComChaveErradaOuGatewayFora()
        {
            using (var gw = new Gateway())
            {
                string chave = Configs.apikey;
                Configs.apikey = "errada";
                try
                {
                    // A wrong API key must make the send return false, and the key is restored
                    // even if the assertion fails.
                    Assert.False(EnviaWhats.EnviaMsgTexto("11988887777", "oi", Apelido).Result);
                }
                finally
                {
                    Configs.apikey = chave;
                }
                Assert.Empty(gw.Mensagens());
            }
            // With the gateway gone the send also returns false instead of throwing.
            Assert.False(EnviaWhats.EnviaMsgTexto("11988887777", "oi", Apelido).Result);
        }

        [Fact]
        public void Enviar_GuardaNaFilaLocal()
        {
            Assert.True(EnviaWhats.Enviar("11977776666", "it's ok"));
            // The apostrophe must be stored unchanged in the local queue table.
            Assert.Equal("it's ok", Valor(Configs.bancodedadoslocal, "SELECT mensagem FROM whatsmens WHERE fone=@p0", "11977776666"));
        }

        [Fact]
        public void VerificaConexao_AbertaGravaAConfigUmaVez()
        {
            using (new Gateway(Apelido))
            {
                Assert.Equal("WHATSAPP INTEGRADO", Configs.VerificaConexao(Apelido).Result);
                Assert.Equal("WHATSAPP INTEGRADO", Configs.VerificaConexao(Apelido).Result);
            }
            // Two checks of an open connection leave a single config row marking the robot
            // enabled.
            Assert.Equal(1L, System.Convert.ToInt64(Valor(Configs.bancodedados, "SELECT COUNT(*) FROM config WHERE apelido=@p0 AND variavel='deseabilitarrobotwhatsapp' AND valor='0'", Apelido)));
        }

        [Fact]
        public void VerificaConexao_FechadaOuForaDevolveVazio()
        {
            using (new Gateway("outra"))
            {
                Assert.Equal("", Configs.VerificaConexao(Apelido).Result);
            }
            Assert.Equal("", Configs.VerificaConexao(Apelido).Result);
            // The test expects null for the config table, so neither failed check wrote a row.
            Assert.Null(Banco.consultaOn("SELECT * FROM config"));
        }
    }
}
