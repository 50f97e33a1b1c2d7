/*
 * Checks the program's building blocks against the seeded databases: the Cards control's child
 * controls, the Banco query and command helpers on all three databases, error recording in
 * Configs.ErroBanco, ini reads and writes, and two Configs formatting helpers.
 */
using System.Linq;
using System.Windows.Forms;
using AlviRio;
using Xunit;

namespace AlviRio.Tests
{
    public class BaseTests : Ambiente
    {
        [Fact]
        public void Cards_MontaOCartao()
        {
            using (var card = new Cards())
            {
                // Controls holds only direct children, so these counts cover the card's top level.
                Assert.Equal(10, card.Controls.OfType<Label>().Count());
                Assert.Single(card.Controls.OfType<Button>());
                Assert.Equal(3, card.Controls.OfType<PictureBox>().Count(p => p.Image != null));
                Assert.Same(card.btnVerPedido, card.Controls.OfType<Button>().Single());
            }
        }

        [Fact]
        public void Banco_GravaEConsultaNosTresBancos()
        {
            Assert.True(Banco.ComandoSql("INSERT INTO whatsmens(fone,mensagem) VALUES(@f,'oi')", new MySqlConnector.MySqlParameter("@f", "119")));
            Assert.Equal("oi", Banco.consulta("SELECT mensagem FROM whatsmens WHERE fone='119'").Rows[0][0]);
            Assert.True(Banco.ComandoSqlOn("UPDATE empresa SET nome='X' WHERE glob='" + Apelido + "'"));
            Assert.Equal("X", Banco.consultaOn("SELECT nome FROM empresa").Rows[0][0]);
            Assert.True(Banco.ComandoSqlOnComanda("INSERT INTO config (valor,variavel,apelido) VALUES('1','v','" + Apelido + "')"));
            Assert.Equal("1", Banco.consultaOnComanda("SELECT valor FROM config").Rows[0][0]);
            // consultaOn returns null when a query finds no rows; the config row above went to the
            // order-pad database, not the online one.
            Assert.Null(Banco.consultaOn("SELECT * FROM config"));
        }

        [Fact]
        public void Banco_FalhaDevolveNullEGuardaOErro()
        {
            Assert.Null(Banco.consulta("SELECT * FROM tabela_que_nao_existe"));
            Assert.StartsWith("Erro banco local ", Configs.ErroBanco);
            Assert.False(Banco.ComandoSqlOn("UPDATE tabela_que_nao_existe SET a=1"));
            // A later online failure replaces ErroBanco rather than appending to it, so the local
            // prefix is gone.
            Assert.DoesNotContain("Erro banco local", Configs.ErroBanco);
            Assert.Contains("tabela_que_nao_existe", Configs.ErroBanco);
        }

        [Fact]
        public void Ini_GravaELe()
        {
            ini.EscreverValor("Teste", "chave", "um");
            // Writing the same key twice leaves only the second value.
            ini.EscreverValor("Teste", "chave", "dois");
            ini.EscreverValor("VALRALINComanda", "outra", "x=y");
            Assert.Equal("dois", ini.LerValor("Teste", "chave"));
            // A value that contains '=' reads back whole.
            Assert.Equal("x=y", ini.LerValor("VALRALINComanda", "outra"));
            Assert.Equal("127.0.0.1", ini.LerValor("VALRALINComanda", "IPServidor"));
            // A missing key reads as an empty string, not null.
            Assert.Equal("", ini.LerValor("Teste", "nenhuma"));
        }

        [Fact]
        public void Configs_DataEFoneWhats()
        {
            // data turns the DateTime's ToString text into yyyy-MM-dd, dropping the 14:00 time.
            Assert.Equal("2024-03-05", Configs.data(new System.DateTime(2024, 3, 5, 14, 0, 0).ToString()));
            // Spaces, brackets and the hyphen are removed, while the leading + is kept.
            Assert.Equal("+5511987654321", Configs.FormFoneWhats("+55 (11) 98765-4321"));
        }
    }
}
