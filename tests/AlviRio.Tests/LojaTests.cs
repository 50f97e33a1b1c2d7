/*
 * Tests for the loja form. Each test writes rows into the config, empresa, grupos, produtos,
 * funcionamento, cupom and delivery tables, then opens loja through Form1's btLoja. It drives the
 * form's controls by name and checks both what the form shows and what it wrote, read back with
 * SQL. Rows must be seeded before Abre, because the checks show the form reading them when it
 * opens. Two databases take part: Configs.bancodedados, and Configs.bancodedadoscomanda, which the
 * tests pick by setting a cmbTipo combo to index 1. The helpers Clica, Seleciona and Assenta hold
 * the order in which clicks, selections and the settling waits happen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AlviRio;
using Xunit;

namespace AlviRio.Tests
{
    /// <summary>
    /// The helpers used without a definition here (On, Config, Valor, Sql, Campo, Espera, Chama,
    /// AbreForm1, Respostas, Gateway, Apelido) come from the Ambiente base class.
    /// </summary>
    public class LojaTests : Ambiente
    {
        protected override void SeedLoja()
        {
            base.SeedLoja();
            // The value 30 is what Carrega_PreencheConfigIntervaloGruposProdutosEHorarios expects
            // back, both in the database and as the checked rb30minutos.
            On("UPDATE empresa SET concluido=1, robotswhatstempo=30 WHERE glob=@p0", Apelido);
            // With fechado at 0 the form opens as "Loja Aberta", which BtLoja_FechaEReabreALoja
            // asserts before its first click.
            Config("fechado", "0");
        }

        private static string LeCfg(string variavel)
        {
            // GROUP_CONCAT joins every matching value with commas. A variable stored twice
            // therefore reads as "0,1" and fails an equality check, instead of passing on one of
            // its rows.
            return (string)Valor(Configs.bancodedados, "SELECT GROUP_CONCAT(valor) FROM config WHERE apelido=@p0 AND variavel=@p1", Apelido, variavel);
        }

        private static long Grupo(string banco, string nome, int ordem)
        {
            // Callers use the returned value as the new row's idgrupo in later queries and
            // selections.
            return Sql(banco, "INSERT INTO grupos (apelido, Nome, ordem) VALUES (@p0, @p1, @p2)", Apelido, nome, ordem);
        }

        /// <summary>
        /// The loja parameter defaults to this test's Apelido. Passing another apelido creates a
        /// row that the form is expected not to list.
        /// </summary>
        private static long Produto(string banco, long grupo, string nome, decimal preco, string ativo = "S", string loja = Apelido)
        {
            return Sql(banco, "INSERT INTO produtos (apelido, idgrupo, Descricao, preco_v, ativo) VALUES (@p0, @p1, @p2, @p3, @p4)", loja, grupo, nome, preco, ativo);
        }

        /// <summary>Opens Form1, clicks its btLoja and waits until the loja it opens has loaded.</summary>
        private static loja Abre()
        {
            // The Respostas scope covers any box the form raises while it loads, so loading cannot
            // stall on an unanswered dialog.
            using (new Respostas())
            {
                var f = AbreForm1();
                Campo<Button>(f, "btLoja").PerformClick();
                // Single fails the test if the click opened no loja or more than one.
                var l = Application.OpenForms.OfType<loja>().Single();
                // Loading counts as done only when timer1 has stopped and pnAguarde is hidden.
                // Asserting Espera's result fails the test if that state never arrives.
                Assert.True(Espera(() => !Campo<Timer>(l, "timer1").Enabled && !Campo<Panel>(l, "pnAguarde").Visible));
                Assenta();
                return l;
            }
        }

        private static void Assenta()
        {
            // The condition is never true, so Espera runs to its 300 limit and its result is
            // ignored. This is a fixed pause that lets queued UI work finish before the next step.
            Espera(() => false, 300);
        }

        private static T C<T>(loja l, string nome)
        {
            return Campo<T>(l, nome);
        }

        /// <summary>Clicks a button of loja, answering every box with the given result; returns the texts shown.</summary>
        private static List<string> Clica(loja l, string botao, DialogResult resposta = DialogResult.Yes)
        {
            using (var r = new Respostas(resposta))
            {
                C<Button>(l, botao).PerformClick();
                // The pause comes before Textos is read, so boxes raised by follow-up work after
                // the click are counted too.
                Assenta();
                return r.Textos;
            }
        }

        private static List<string> Coluna(DataGridView grade, string coluna)
        {
            // Rows come in display order. Convert.ToString turns each cell into text, so ids and
            // numbers compare as strings and empty cells read as "".
            return grade.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[coluna].Value)).ToList();
        }

        private static void Seleciona(loja l, string grade, string coluna, object valor)
        {
            var g = C<DataGridView>(l, grade);
            // Rows are matched on the string form of valor, so a long id matches the grid's text.
            // The first visible cell is used because DataGridView rejects a hidden cell as
            // CurrentCell. If no row matches, First throws.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[coluna].Value) == valor.ToString()).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Assenta();
        }

        private static object Prod(string banco, long codigo, string coluna)
        {
            // Reads one column of one product by Codigo, from whichever database is passed in.
            return Valor(banco, "SELECT " + coluna + " FROM produtos WHERE Codigo=@p0", codigo);
        }

        [Fact]
        public void Carrega_PreencheConfigIntervaloGruposProdutosEHorarios()
        {
            // Clearing config leaves only the values written below, so every checkbox left unset
            // must read as unchecked.
            On("DELETE FROM config");
            foreach (var c in new[] { "fechado=1", "taxadeentrega=4.50", "linkpicpay=https://picpay.example/loja", "valorminentrega=20", "aceitar_whatsapp=1", "aceitar_picpay=0", "aceitar_dinheiro=1", "aceitar_troco=1", "precobairro=1", "aceitar_entrega_agendada=1", "endereco=Rua A, 10", "cidade=Campinas", "estado=SP" })
            {
                // The key is the text before the first '=' and the value is everything after it,
                // so the URL and the address keep their ':' and ','.
                Config(c.Split('=')[0], c.Substring(c.IndexOf('=') + 1));
            }
            // aceitar_cartao is set only for another loja. Expecting chkaceitar_cartao to be
            // unchecked shows the form filters config by apelido.
            Config("aceitar_cartao", "1", "outraloja");
            // Bebidas is inserted first but with ordem 2, so the expected grid order Lanches,
            // Bebidas shows the grid sorts by ordem and not by insertion.
            long bebidas = Grupo(Configs.bancodedados, "Bebidas", 2);
            long lanches = Grupo(Configs.bancodedados, "Lanches", 1);
            Produto(Configs.bancodedados, lanches, "X-Burger", 20m);
            Produto(Configs.bancodedados, bebidas, "Suco", 8m);
            Produto(Configs.bancodedados, bebidas, "Alheio", 1m, "S", "outraloja");
            // Days 1 and 5 are expected as Segunda and Sexta. The day-2 row belongs to outraloja
            // and must not appear.
            On("INSERT INTO funcionamento (apelido, diasemana, horarioinicial, horariofinal) VALUES (@p0, 1, '18:00', '23:00'), (@p0, 5, '11:00', '15:00'), ('outraloja', 2, '10:00', '12:00')", Apelido);

            var l = Abre();

            // chkaceitar_retirada has no config row, so it is expected unchecked.
            Assert.Equal(new[] { true, false, true, false, true, true, true, false },
                new[] { "chkaceitar_whatsapp", "chkaceitar_picpay", "chkaceitar_dinheiro", "chkaceitar_cartao", "chkaceitar_troco", "chkprecobairro", "chkaceitar_entrega_agendada", "chkaceitar_retirada" }.Select(n => C<CheckBox>(l, n).Checked));
            Assert.Equal(new[] { "4.50", "https://picpay.example/loja", "20" }, new[] { "txtaxadeentrega", "txlinkpicpay", "txvalorminentrega" }.Select(n => C<TextBox>(l, n).Text));
            Assert.Equal("Loja Fechada", C<Button>(l, "btLoja").Text);
            // The label is expected to show endereco, a newline, then "cidade - estado".
            Assert.Contains("Rua A, 10\nCampinas - SP", C<Label>(l, "lblEmpresa2").Text);
            Assert.True(C<RadioButton>(l, "rb30minutos").Checked);
            Assert.Equal(30, Convert.ToInt32(Valor(Configs.bancodedados, "SELECT robotswhatstempo FROM empresa")));
            Assert.Equal(new[] { "Lanches", "Bebidas" }, Coluna(C<DataGridView>(l, "dgGrupo"), "Nome"));
            Assert.DoesNotContain("Alheio", Coluna(C<DataGridView>(l, "dgProdutos"), "Descrição"));
            Assert.Contains("X-Burger", Coluna(C<DataGridView>(l, "dgProdutos"), "Descrição"));
            // Both sides are sorted, so only the set of days is checked and not the grid's order.
            Assert.Equal(new[] { "Segunda", "Sexta" }.OrderBy(d => d), Coluna(C<DataGridView>(l, "dgHorarios"), "Dia").OrderBy(d => d));

            foreach (var p in new[] { "button2=pnProd", "button3=pnHorarios", "button6=panelCupons", "button1=pnConfig" })
            {
                C<Button>(l, p.Split('=')[0]).PerformClick();
                // Each button must leave exactly one of the four panels visible, the one paired
                // with it.
                Assert.Equal(new[] { p.Split('=')[1] }, new[] { "pnConfig", "pnProd", "pnHorarios", "panelCupons" }.Where(n => C<Panel>(l, n).Visible));
            }
        }

        [Fact]
        public void Carrega_SemEmpresaOnlineAvisaEFecha()
        {
            using (var r = new Respostas())
            {
                var f = AbreForm1();
                // Empresa is deleted after Form1 opens but before btLoja is clicked, so only the
                // loja's own load meets the missing row.
                On("DELETE FROM empresa");
                Campo<Button>(f, "btLoja").PerformClick();
                Assert.True(Espera(() => !Application.OpenForms.OfType<loja>().Any()));
                Assenta();
                Assert.Contains(r.Textos, t => t.StartsWith("Erro buscando sua chave de ativação online"));
                // After the error the loja must have closed itself and Form1 must be the only open
                // form.
                Assert.Equal(new Form[] { f }, Application.OpenForms.Cast<Form>());
            }
        }

        [Fact]
        public void GravarConfigs_InsereAsQueFaltamEAtualizaAsExistentes()
        {
            Config("taxadeentrega", "1.00");
            Config("aceitar_dinheiro", "1");
            var l = Abre();
            Assert.True(C<CheckBox>(l, "chkaceitar_dinheiro").Checked);
            // The fee is typed with a comma; the assertion below expects it stored as "5.50".
            C<TextBox>(l, "txtaxadeentrega").Text = "5,50";
            C<TextBox>(l, "txvalorminentrega").Text = "20";
            C<CheckBox>(l, "chkaceitar_dinheiro").Checked = false;
            C<CheckBox>(l, "chkaceitar_cartao").Checked = true;

            using (var r = new Respostas())
            {
                C<Button>(l, "button4").PerformClick();
                // Waits for the confirmation text instead of reading Textos once right after the
                // click.
                Assert.True(Espera(() => r.Textos.Contains("Configurações gravadas com sucesso!")));
            }

            Assert.Equal("5.50", LeCfg("taxadeentrega"));
            Assert.Equal("20", LeCfg("valorminentrega"));
            Assert.Equal("0", LeCfg("aceitar_dinheiro"));
            Assert.Equal("1", LeCfg("aceitar_cartao"));
            // No control is set for this variable and it had no row, yet saving must insert it
            // with "0".
            Assert.Equal("0", LeCfg("nao_obrigatorio_entrega_agendada"));
            // COUNT(*) minus COUNT(DISTINCT variavel) is zero only when no variable has two rows.
            // For example, three rows over two names give 1.
            Assert.Equal(0L, Convert.ToInt64(Valor(Configs.bancodedados, "SELECT COUNT(*) - COUNT(DISTINCT variavel) FROM config WHERE apelido=@p0", Apelido)));
        }

        [Fact]
        public void BtLoja_FechaEReabreALoja()
        {
            var l = Abre();
            Assert.Equal("Loja Aberta", C<Button>(l, "btLoja").Text);
            // When the question is answered No, at most one box may appear and fechado must stay
            // "0".
            Assert.Empty(Clica(l, "btLoja", DialogResult.No).Skip(1));
            Assert.Equal("0", LeCfg("fechado"));

            Assert.Contains("Loja fechada com sucesso!", Clica(l, "btLoja"));
            Assert.Equal("1", LeCfg("fechado"));
            Assert.Equal("Loja Fechada", C<Button>(l, "btLoja").Text);

            Assert.Contains("Loja aberta com sucesso!", Clica(l, "btLoja"));
            Assert.Equal("0", LeCfg("fechado"));
        }

        [Fact]
        public void IntervaloDoRobo_GravaOEscolhido()
        {
            var l = Abre();
            // Checking a radio button writes robotswhatstempo straight away, with no save click:
            // rb1Hora gives 60 and rb5minutos gives 5.
            C<RadioButton>(l, "rb1Hora").Checked = true;
            Assert.Equal(60, Convert.ToInt32(Valor(Configs.bancodedados, "SELECT robotswhatstempo FROM empresa")));
            C<RadioButton>(l, "rb5minutos").Checked = true;
            Assert.Equal(5, Convert.ToInt32(Valor(Configs.bancodedados, "SELECT robotswhatstempo FROM empresa")));
        }

        private static List<string> TrocaSenha(loja l, string atual, string nova, string nova2)
        {
            C<TextBox>(l, "txtsenhatual").Text = atual;
            C<TextBox>(l, "txtnovasenha").Text = nova;
            C<TextBox>(l, "txtnovasenha2").Text = nova2;
            return Clica(l, "btnAlterarSenha");
        }

        private static bool Senha(string senha)
        {
            // Compares the stored hash with MySQL's sha1 of the candidate. The comparison yields 1
            // only on a match.
            return Convert.ToInt32(Valor(Configs.bancodedados, "SELECT senha = sha1(@p0) FROM empresa", senha)) == 1;
        }

        [Fact]
        public void Senha_AlteraComAAtualCorreta()
        {
            var l = Abre();
            // The new password contains an apostrophe, so it must be stored and hashed intact for
            // the check below to match.
            Assert.Equal(new[] { "A sua nova senha foi alterada com sucesso!" }, TrocaSenha(l, "senha123", "nova'senha9", "nova'senha9"));
            Assert.True(Senha("nova'senha9"));
        }

        [Fact]
        public void Senha_RecusaAtualErradaCurtaOuDiferente()
        {
            var l = Abre();
            Assert.Equal(new[] { "Senha atual inválida!" }, TrocaSenha(l, "errada", "novasenha9", "novasenha9"));
            // The five-character "abc12" is rejected as too short.
            Assert.Equal(new[] { "Senhas muito curta! Insira pelo menos 8 letras e números." }, TrocaSenha(l, "senha123", "abc12", "abc12"));
            Assert.Equal(new[] { "Senhas não conferem." }, TrocaSenha(l, "senha123", "novasenha9", "novasenha8"));
            // After three refused attempts the original password must still match.
            Assert.True(Senha("senha123"));
        }

        [Fact]
        public void Produtos_FiltraPorGrupoAtivosEPesquisa()
        {
            long lanches = Grupo(Configs.bancodedados, "Lanches", 1);
            long bebidas = Grupo(Configs.bancodedados, "Bebidas", 2);
            Produto(Configs.bancodedados, lanches, "X-Burger", 20m);
            Produto(Configs.bancodedados, bebidas, "Suco", 8m);
            Produto(Configs.bancodedados, bebidas, "Coca", 6m, "N");
            Produto(Configs.bancodedados, bebidas, "Cerveja", 9m);
            var l = Abre();
            C<Button>(l, "button2").PerformClick();
            var prods = C<DataGridView>(l, "dgProdutos");

            Seleciona(l, "dgGrupo", "Nome", "Bebidas");
            // Selecting Bebidas lists all three of its products, including the inactive Coca, in
            // alphabetical order.
            Assert.True(Espera(() => Coluna(prods, "Descrição").SequenceEqual(new[] { "Cerveja", "Coca", "Suco" })));
            C<RadioButton>(l, "rbAtivosProdutos").Checked = true;
            Assert.True(Espera(() => Coluna(prods, "Descrição").SequenceEqual(new[] { "Cerveja", "Suco" })));
            C<TextBox>(l, "textBox3").Text = "suc";
            // Chama invokes the KeyDown handler directly with Enter. The lowercase "suc" is
            // expected to find "Suco".
            Chama(l, "textBox3_KeyDown", C<TextBox>(l, "textBox3"), new KeyEventArgs(Keys.Enter));
            Assert.Equal(new[] { "Suco" }, Coluna(prods, "Descrição"));

            C<RadioButton>(l, "rbInativosGrupos").Checked = true;
            Assenta();
            // With the inactive-groups filter on, the group grid is empty because every group is
            // active.
            Assert.Empty(Coluna(C<DataGridView>(l, "dgGrupo"), "Nome"));
            C<TextBox>(l, "textBox3").Text = "urg";
            Chama(l, "textBox3_KeyDown", C<TextBox>(l, "textBox3"), new KeyEventArgs(Keys.Enter));
            // Even with no groups listed, searching "urg" still finds X-Burger, so the text search
            // is not limited to the listed groups.
            Assert.Equal(new[] { "X-Burger" }, Coluna(prods, "Descrição"));
        }

        private static void Edita(loja l, string preco, string estoque = "", string anterior = "0")
        {
            // Prices use a comma decimal. An empty estoque is expected to be stored as NULL.
            C<TextBox>(l, "txPreco").Text = preco;
            C<TextBox>(l, "txEstoque").Text = estoque;
            C<TextBox>(l, "txtPrecoAnterior").Text = anterior;
        }

        /// <summary>Deactivates, activates and edits the product in the list type loja shows.</summary>
        private static void DesativaAtivaEdita(loja l, string banco, long codigo, string estoque)
        {
            C<Button>(l, "button2").PerformClick();
            // The product is selected again before each action, starting from its codigo.
            Seleciona(l, "dgProdutos", "codigo", codigo);
            Assert.Contains("Atualizado com sucesso!", Clica(l, "btDesativar"));
            Assert.Equal("N", Prod(banco, codigo, "ativo"));
            Seleciona(l, "dgProdutos", "codigo", codigo);
            Assert.Contains("Atualizado com sucesso!", Clica(l, "button5"));
            Assert.Equal("S", Prod(banco, codigo, "ativo"));

            Seleciona(l, "dgProdutos", "codigo", codigo);
            // "12,90" must land in preco_v as 12.90, anterior 15 in Preco_A, and estoque "5" as 5
            // or "" as NULL.
            Edita(l, "12,90", estoque, "15");
            C<CheckBox>(l, "swtPromoWhats").Checked = true;
            Assert.Contains("Atualizado com sucesso!", Clica(l, "btAtualiza"));
            Assert.Equal(12.90m, Prod(banco, codigo, "preco_v"));
            Assert.Equal(15m, Prod(banco, codigo, "Preco_A"));
            Assert.Equal(estoque == "" ? (object)DBNull.Value : 5m, Prod(banco, codigo, "estoque"));
            Assert.Equal("S", Prod(banco, codigo, "promowhats"));
        }

        [Fact]
        public void Produto_DesativaAtivaEEditaNoDelivery()
        {
            long p = Produto(Configs.bancodedados, Grupo(Configs.bancodedados, "Lanches", 1), "X-Burger", 20m);
            // The same Codigo is copied into bancodedadoscomanda. Its unchanged price below shows
            // the edit touched only the delivery database.
            Sql(Configs.bancodedadoscomanda, "INSERT INTO produtos (Codigo, apelido, Descricao, preco_v) VALUES (@p0, @p1, 'X-Burger', 20)", p, Apelido);
            DesativaAtivaEdita(Abre(), Configs.bancodedados, p, "");
            Assert.Equal(20m, Prod(Configs.bancodedadoscomanda, p, "preco_v"));
        }

        [Fact]
        public void Produto_DesativaAtivaEEditaNoCardapio()
        {
            long p = Produto(Configs.bancodedadoscomanda, Grupo(Configs.bancodedadoscomanda, "Mesa", 1), "Porção", 30m);
            Sql(Configs.bancodedados, "INSERT INTO produtos (Codigo, apelido, Descricao, preco_v) VALUES (@p0, @p1, 'Porção', 30)", p, Apelido);
            var l = Abre();
            // Index 1 switches the product list to bancodedadoscomanda. The delivery copy must
            // keep its price of 30 and stay active.
            C<ComboBox>(l, "cmbTipoProdutos").SelectedIndex = 1;
            DesativaAtivaEdita(l, Configs.bancodedadoscomanda, p, "5");
            Assert.Equal(30m, Prod(Configs.bancodedados, p, "preco_v"));
            Assert.Equal("S", Prod(Configs.bancodedados, p, "ativo"));
        }

        [Fact]
        public void Produto_PrecoZeroOuTextoRecusado()
        {
            long p = Produto(Configs.bancodedados, Grupo(Configs.bancodedados, "Lanches", 1), "X-Burger", 20m);
            var l = Abre();
            C<Button>(l, "button2").PerformClick();
            // Zero and non-numeric text are both refused with the same message, whose trailing
            // space is part of the text. The price stays at 20.
            foreach (var preco in new[] { "0", "abc" })
            {
                Seleciona(l, "dgProdutos", "codigo", p);
                Edita(l, preco);
                Assert.Contains("Valor informado incorretamente, informe valor maior que zero ", Clica(l, "btAtualiza"));
            }
            Assert.Equal(20m, Prod(Configs.bancodedados, p, "preco_v"));
        }

        [Fact]
        public void Grupo_DesativaAtivaEFiltra()
        {
            long g = Grupo(Configs.bancodedados, "Lanches", 1);
            Grupo(Configs.bancodedados, "Bebidas", 2);
            var l = Abre();
            C<Button>(l, "button2").PerformClick();
            var grupos = C<DataGridView>(l, "dgGrupo");
            Seleciona(l, "dgGrupo", "idgrupo", g);
            // The button's text follows the selected group's state: "Desativar Grupo" for an
            // active group, "Ativar Grupo" for an inactive one.
            Assert.True(Espera(() => C<Button>(l, "btGrupo").Text == "Desativar Grupo"));
            Assert.Contains("Atualizado com sucesso!", Clica(l, "btGrupo"));
            Assert.Equal("N", Valor(Configs.bancodedados, "SELECT ativo FROM grupos WHERE idgrupo=@p0", g));

            C<RadioButton>(l, "rbAtivosGrupos").Checked = true;
            Assert.True(Espera(() => Coluna(grupos, "Nome").SequenceEqual(new[] { "Bebidas" })));
            C<RadioButton>(l, "rbInativosGrupos").Checked = true;
            Assert.True(Espera(() => Coluna(grupos, "Nome").SequenceEqual(new[] { "Lanches" })));
            Seleciona(l, "dgGrupo", "idgrupo", g);
            Assert.True(Espera(() => C<Button>(l, "btGrupo").Text == "Ativar Grupo"));
            Assert.Contains("Atualizado com sucesso!", Clica(l, "btGrupo"));
            Assert.Equal("S", Valor(Configs.bancodedados, "SELECT ativo FROM grupos WHERE idgrupo=@p0", g));
            // Once reactivated, the group leaves the inactive-filtered grid and the grid becomes
            // empty, while the form stays open.
            Assert.Empty(Coluna(grupos, "Nome"));
            Assert.Contains(l, Application.OpenForms.Cast<Form>());
        }

        private static void Arrasta(loja l, int de, int para)
        {
            var g = C<DataGridView>(l, "dgGrupo");
            // Computes the centre of a row's rectangle in grid coordinates.
            Func<int, Point> centro = i => { var r = g.GetRowDisplayRectangle(i, false); return new Point(r.X + r.Width / 2, r.Y + r.Height / 2); };
            var p = centro(de);
            // The drag is simulated by calling the form's handlers directly: MouseDown at the
            // source row's centre, then DragDrop.
            Chama(l, "DgGrupo_MouseDown", g, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            // DragEventArgs carries screen coordinates, hence PointToScreen. An index past the
            // last row drops 5 pixels above the grid's bottom, below every row.
            var alvo = g.PointToScreen(para < g.Rows.Count ? centro(para) : new Point(centro(0).X, g.Height - 5));
            Chama(l, "DgGrupo_DragDrop", g, new DragEventArgs(new DataObject(g.Rows[de]), 1, alvo.X, alvo.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void Grupo_ArrastarGravaAOrdem(int tipo)
        {
            // tipo 0 tests the delivery database and tipo 1 the comanda one, matching the combo
            // index set below.
            string banco = tipo == 0 ? Configs.bancodedados : Configs.bancodedadoscomanda;
            // Groups A, B and C get ordem 1, 2 and 3.
            var ids = new[] { "A", "B", "C" }.Select((n, i) => Grupo(banco, n, i + 1)).ToArray();
            var l = Abre();
            C<Button>(l, "button2").PerformClick();
            C<ComboBox>(l, "cmbTipoProdutos").SelectedIndex = tipo;
            Assenta();
            // Dropping C (row 2) onto row 0 gives C, A, B, so A, B and C now hold ordem 2, 3 and
            // 1.
            Arrasta(l, 2, 0);
            Func<string> ordem = () => string.Join(",", ids.Select(id => Valor(banco, "SELECT ordem FROM grupos WHERE idgrupo=@p0", id)));
            // The second argument shows the actual order if the wait fails.
            Assert.True(Espera(() => ordem() == "2,3,1"), ordem());
            Assert.Equal(new[] { "C", "A", "B" }, Coluna(C<DataGridView>(l, "dgGrupo"), "Nome"));
        }

        [Fact]
        public void Loja_ArrasteAbaixoGruposEHorariosVaziosEFecharDeixamOForm1Aberto()
        {
            var ids = new[] { "A", "B", "C" }.Select((n, i) => Grupo(Configs.bancodedados, n, i + 1)).ToArray();
            var l = Abre();
            var f = Application.OpenForms.OfType<Form1>().Single();
            var erros = new List<string>();
            // Collects every unhandled exception during the test. aberto then requires none and
            // requires Form1 still open.
            UnhandledExceptionEventHandler fim = (s, e) => erros.Add(e.ExceptionObject.ToString());
            AppDomain.CurrentDomain.UnhandledException += fim;
            Action aberto = () =>
            {
                Assert.Empty(erros);
                Assert.Contains(f, Application.OpenForms.Cast<Form>());
            };
            try
            {
                C<Button>(l, "button2").PerformClick();
                // With three rows, target 3 drops A below the last row, giving B, C, A. So A, B
                // and C hold ordem 3, 1 and 2.
                Arrasta(l, 0, 3);
                Func<string> ordem = () => string.Join(",", ids.Select(id => Valor(Configs.bancodedados, "SELECT ordem FROM grupos WHERE idgrupo=@p0", id)));
                Assert.True(Espera(() => ordem() == "3,1,2"), ordem());
                Assert.Equal(new[] { "B", "C", "A" }, Coluna(C<DataGridView>(l, "dgGrupo"), "Nome"));
                aberto();

                C<RadioButton>(l, "rbInativosGrupos").Checked = true;
                Assenta();
                Assert.Empty(Coluna(C<DataGridView>(l, "dgGrupo"), "Nome"));
                aberto();

                C<Button>(l, "button3").PerformClick();
                // With no schedule selected, saving and deleting each show only their prompt.
                Assert.Equal(new[] { "Selecione um horário para salvar!" }, Clica(l, "btSalvaHorario"));
                Assert.Equal(new[] { "Selecione um horário para excluir!" }, Clica(l, "btExcluiHorario"));
                aberto();

                C<RadioButton>(l, "rbTodosGrupos").Checked = true;
                C<Button>(l, "button2").PerformClick();
                Assenta();
                // btSair must close loja alone and leave Form1 open.
                C<Button>(l, "btSair").PerformClick();
                Assenta();
                Assert.DoesNotContain(l, Application.OpenForms.Cast<Form>());
                aberto();
            }
            finally
            {
                // The handler is removed even when an assert fails, so it does not collect
                // exceptions in other tests.
                AppDomain.CurrentDomain.UnhandledException -= fim;
            }
        }

        private static List<string> Horario(loja l, string botao, string dia, int inicio, int fim)
        {
            C<ComboBox>(l, "cmbDiaSemana").Text = dia;
            // The hours are whole hours on today's date; only the time part is expected to be
            // stored.
            C<DateTimePicker>(l, "Hora1").Value = DateTime.Today.AddHours(inicio);
            C<DateTimePicker>(l, "Hora2").Value = DateTime.Today.AddHours(fim);
            return Clica(l, botao);
        }

        private static string Horarios(string banco)
        {
            // Produces one "day start-end" entry per row, ordered by id and joined by commas. The
            // result is null when the loja has none.
            return Valor(banco, "SELECT GROUP_CONCAT(diasemana, ' ', horarioinicial, '-', horariofinal ORDER BY id) FROM funcionamento WHERE apelido=@p0", Apelido) as string;
        }

        [Fact]
        public void Horario_CadastraAlteraEExclui()
        {
            var l = Abre();
            C<Button>(l, "button3").PerformClick();
            Assert.Contains("Gravado com sucesso!", Horario(l, "btCadastraHorario", "Sábado", 18, 23));
            // Sábado is stored as day 6, with times as HH:MM.
            Assert.Equal("6 18:00-23:00", Horarios(Configs.bancodedados));

            Seleciona(l, "dgHorarios", "Dia", "Sábado");
            // Saving replaces the selected row: a single Domingo row remains, not two.
            Assert.Contains("Gravado com sucesso!", Horario(l, "btSalvaHorario", "Domingo", 11, 15));
            Assert.Equal("0 11:00-15:00", Horarios(Configs.bancodedados));

            Seleciona(l, "dgHorarios", "Dia", "Domingo");
            Assert.Contains("Excluído com sucesso!", Clica(l, "btExcluiHorario"));
            Assert.Null(Horarios(Configs.bancodedados));

            // Index 1 writes schedules to bancodedadoscomanda, and the delivery database stays
            // empty.
            C<ComboBox>(l, "cmbTipoHorarios").SelectedIndex = 1;
            Assert.Contains("Gravado com sucesso!", Horario(l, "btCadastraHorario", "Segunda", 19, 22));
            Assert.Equal("1 19:00-22:00", Horarios(Configs.bancodedadoscomanda));
            Assert.Null(Horarios(Configs.bancodedados));
        }

        [Fact]
        public void Horario_RecusaDuplicadoEFimAntesDoInicio()
        {
            On("INSERT INTO funcionamento (apelido, diasemana, horarioinicial, horariofinal) VALUES (@p0, 6, '18:00', '23:00')", Apelido);
            var l = Abre();
            C<Button>(l, "button3").PerformClick();
            // An identical day and time range is refused as a duplicate.
            Assert.Equal(new[] { "Já existe este horário cadastrado!" }, Horario(l, "btCadastraHorario", "Sábado", 18, 23));
            Assert.Equal(new[] { "A hora final deve ser maior que a hora inicial!" }, Horario(l, "btCadastraHorario", "Sábado", 20, 19));
            // An end equal to the start is refused too, on save as well as on create.
            Assert.Equal(new[] { "A hora final deve ser maior que a hora inicial!" }, Horario(l, "btSalvaHorario", "Sábado", 20, 20));
            Assert.Equal("6 18:00-23:00", Horarios(Configs.bancodedados));
        }

        private static void PreencheCupom(loja l, string codigo, string valor)
        {
            C<TextBox>(l, "txtcupom").Text = codigo;
            C<TextBox>(l, "txtvalorcupom").Text = valor;
            // Every field but the code and the value is fixed, so each test varies only those two.
            C<TextBox>(l, "txtvalorminimocupom").Text = "30";
            C<TextBox>(l, "txtqtdmaximacupom").Text = "100";
            C<ComboBox>(l, "cmbtipocupom").Text = "Porcentagem";
            C<ComboBox>(l, "cmbPrimeiracompra").Text = "Sim";
            C<ComboBox>(l, "cmbStatus").Text = "Ativado";
            C<DateTimePicker>(l, "dtpinicialcupom").Value = new DateTime(2030, 1, 1);
            C<DateTimePicker>(l, "dtpfinalcupom").Value = new DateTime(2030, 1, 31);
        }

        private static string Cupons()
        {
            // CAST gives text. tipocupom, primeiracompra and ativo run together with no spaces:
            // Porcentagem, Sim and Ativado appear as "PS1".
            return Valor(Configs.bancodedados, "SELECT CAST(GROUP_CONCAT(codigo, ' ', desconto, ' ', tipocupom, primeiracompra, ativo, ' ', valorminimo, ' ', qtdcupom, ' ', inicial, ' ', final) AS CHAR) FROM cupom WHERE apelido=@p0", Apelido) as string;
        }

        [Fact]
        public void Cupom_CriaAlteraERemove()
        {
            var l = Abre();
            C<Button>(l, "button6").PerformClick();
            PreencheCupom(l, "PROMO10", "10,5");
            Assert.Contains("Cupom inserido com sucesso!", Clica(l, "btnCriarCupom"));
            // "10,5" is stored as 10.50, and the dates as yyyy-MM-dd.
            Assert.Equal("PROMO10 10.50 PS1 30.00 100 2030-01-01 2030-01-31", Cupons());

            Seleciona(l, "dgCupons", "Cupom", "PROMO10");
            // Double-clicking cell (1,0) loads the selected coupon back into the edit fields.
            Chama(l, "dgCupons_CellDoubleClick", C<DataGridView>(l, "dgCupons"), new DataGridViewCellEventArgs(1, 0));
            Assert.Equal("PROMO10", C<TextBox>(l, "txtcupom").Text);
            C<TextBox>(l, "txtvalorcupom").Text = "7";
            C<ComboBox>(l, "cmbtipocupom").Text = "Valor em Reais R$";
            C<ComboBox>(l, "cmbStatus").Text = "Desativado";
            Assert.Contains("Cupom atualizado com sucesso!", Clica(l, "btnSalvarCupom"));
            // "Valor em Reais R$" and "Desativado" show up as V and 0.
            Assert.Equal("PROMO10 7.00 VS0 30.00 100 2030-01-01 2030-01-31", Cupons());

            Assert.Contains("Cupom removido com sucesso!", Clica(l, "btnInativarCupom"));
            // After removal no cupom row remains for this apelido.
            Assert.Null(Cupons());
        }

        [Fact]
        public void Cupom_SemCampoRecusado()
        {
            var l = Abre();
            C<Button>(l, "button6").PerformClick();
            PreencheCupom(l, "", "10");
            // An empty code is refused, and so is a missing type on the next attempt. The box text
            // ends with a space, and nothing is inserted.
            Assert.Equal(new[] { "Dados incorretos ou ausentes, preencha corretamente. " }, Clica(l, "btnCriarCupom"));
            PreencheCupom(l, "PROMO", "10");
            C<ComboBox>(l, "cmbtipocupom").SelectedIndex = -1;
            Assert.Equal(new[] { "Dados incorretos ou ausentes, preencha corretamente. " }, Clica(l, "btnCriarCupom"));
            Assert.Null(Cupons());
        }

        [Fact]
        public void Cupom_EnviaATodosOsClientesDaLoja()
        {
            On("UPDATE empresa SET robotswhatsenviarcupom=1");
            On("INSERT INTO cupom (apelido, codigo, desconto, tipocupom) VALUES (@p0, 'VOLTA15', 15, 'P')", Apelido);
            // Ana appears twice in two phone formats, one row has no name, and Carla belongs to
            // outraloja.
            foreach (var c in new[] { "Ana|(11) 98888-7777|" + Apelido, "Ana|(11) 98888-7777|" + Apelido, "Bruno|11977776666|" + Apelido, "|11900000000|" + Apelido, "Carla|11955554444|outraloja" })
            {
                var v = c.Split('|');
                On("INSERT INTO delivery (nomeCliente, whats, apelido) VALUES (@p0, @p1, @p2)", v[0], v[1], v[2]);
            }
            using (var gw = new Gateway())
            {
                var l = Abre();
                C<Button>(l, "button6").PerformClick();
                var lista = C<ListBox>(l, "listBox1");
                using (new Respostas(DialogResult.Yes))
                {
                    C<Button>(l, "button7").PerformClick();
                    // Only Ana and Bruno are expected, Ana once, with their numbers reduced to
                    // digits.
                    Assert.True(Espera(() => lista.Items.Count == 2));
                    Assenta();
                }
                Assert.Equal(new[] { "Envio Whats CUPOM: Ana 11988887777", "Envio Whats CUPOM: Bruno 11977776666" }, lista.Items.Cast<string>().OrderBy(s => s));
                var msgs = gw.Mensagens();
                // The gateway receives each number with 55 in front, e.g. 11977776666 becomes
                // 5511977776666.
                Assert.Equal(new[] { "5511977776666", "5511988887777" }, msgs.Select(m => (string)m["number"]).OrderBy(n => n));
                Assert.All(msgs, m => Assert.Contains("*VOLTA15* e ganhe *15.00%*", (string)m["text"]));
            }
        }
    }
}
