/*
 * Drives the store settings screens for opening hours, the login password, the robot timing value
 * and discount coupons, mostly through event handlers on one form. Each handler builds an SQL
 * string from control values and the shared Configs.apelido, runs it through Banco, and reports
 * the outcome in a message box. Schedule rows go to one of two stores chosen by cmbTipoHorarios,
 * while the password, robot and coupon code uses the consultaOn and ComandoSqlOn pair. Coupons
 * follow a cycle: consultaCupom fills dgCupons, a double-click copies the selected row into the
 * editor controls, and each save or delete reloads the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Web;

namespace AlviRio
{
    public partial class loja : Form
    {
        /// <summary>
        /// Validates the time range, maps the weekday name to a number, checks for an identical
        /// existing row, then inserts into the store chosen by cmbTipoHorarios and reloads the
        /// list.
        /// </summary>
        private void BtCadastraHorario_Click(object sender, EventArgs e)
        {
            // Stays "0" (Sunday) when the combo text matches none of the seven names below.
            string dia = "0";

            // Compares the pickers' full Value, not just the HH:mm text that gets stored, so an
            // equal range such as 18:00 to 18:00 is rejected.
            if (Hora1.Value >= Hora2.Value)
            {
                MessageBox.Show("A hora final deve ser maior que a hora inicial!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Sunday through Saturday become 0 through 6, so "Quarta" produces 3.
            if (cmbDiaSemana.Text == "Domingo") { dia = "0"; }
            if (cmbDiaSemana.Text == "Segunda") { dia = "1"; }
            if (cmbDiaSemana.Text == "Terça") { dia = "2"; }
            if (cmbDiaSemana.Text == "Quarta") { dia = "3"; }
            if (cmbDiaSemana.Text == "Quinta") { dia = "4"; }
            if (cmbDiaSemana.Text == "Sexta") { dia = "5"; }
            if (cmbDiaSemana.Text == "Sábado") { dia = "6"; }

            // Only a row with the same day and the same start and end times counts as a duplicate,
            // so overlapping but different ranges are still accepted.
            string RQ = "select * from funcionamento where apelido = '" + Configs.apelido + "' and diasemana = " + dia + " and  horarioinicial = '" + Hora1.Value.ToString("HH:mm") + "' and horariofinal = '" + Hora2.Value.ToString("HH:mm") + "'";

            DataTable data;
            // The duplicate check and the insert below must use the same store, so both branch on
            // the same combo text.
            if (cmbTipoHorarios.Text == "Delivery")
                data = Banco.consultaOn(RQ);
            else
                data = Banco.consultaOnComanda(RQ);
            // A non-null result is treated as an existing match.
            if (data != null)
            {
                MessageBox.Show("Já existe este horário cadastrado!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            RQ = "Insert into funcionamento (diasemana, horarioinicial, horariofinal, apelido) values (" + dia + ",'" + Hora1.Value.ToString("HH:mm") + "','" + Hora2.Value.ToString("HH:mm") + "','" + Configs.apelido + "')";
            if (cmbTipoHorarios.Text == "Delivery")
            {
                if (!Banco.ComandoSqlOn(RQ))
                { MessageBox.Show("Erro gravando a horário, tente novamente!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                else
                { MessageBox.Show("Gravado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
            else
            {
                if (!Banco.ComandoSqlOnComanda(RQ))
                { MessageBox.Show("Erro gravando a horário, tente novamente!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                else
                { MessageBox.Show("Gravado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information); }
            }
            // Reloads so the new row appears in the list for the selected store.
            CarregaHorarios();
        }

        private void PnConfig_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Switching between the two schedule stores reloads the list from the newly chosen one.
        /// </summary>
        private void CmbTipoHorarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            CarregaHorarios();
        }

        /// <summary>
        /// Rebuilds the group list, then reloads products with an empty group and an empty search
        /// text.
        /// </summary>
        private void CmbTipoProdutos_SelectedIndexChanged(object sender, EventArgs e)
        {
            PreencheGrupos();
            CarregaProdutos("", "");
        }

        private void TextBox3_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The three group radio buttons share the product-type reload, so changing the group
        /// filter rebuilds groups and products.
        /// </summary>
        private void rbTodosGrupos_CheckedChanged(object sender, EventArgs e)
        {
            CmbTipoProdutos_SelectedIndexChanged(sender, e);
        }

        private void rbAtivosGrupos_CheckedChanged(object sender, EventArgs e)
        {
            CmbTipoProdutos_SelectedIndexChanged(sender, e);
        }

        private void rbInativosGrupos_CheckedChanged(object sender, EventArgs e)
        {
            CmbTipoProdutos_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// The three product radio buttons rerun the group-selection handler, so the product list
        /// is rebuilt for the current group.
        /// </summary>
        private void rbTodosProdutos_CheckedChanged(object sender, EventArgs e)
        {
            DgGrupo_SelectionChanged(sender, e);
        }

        private void rbAtivosProdutos_CheckedChanged(object sender, EventArgs e)
        {
            DgGrupo_SelectionChanged(sender, e);
        }

        private void rbInativosProdutos_CheckedChanged(object sender, EventArgs e)
        {
            DgGrupo_SelectionChanged(sender, e);
        }

        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter searches products in the selected group, passing an empty group id when no
                // group row is current.
                CarregaProdutos(dgGrupo.CurrentRow == null ? "" : dgGrupo.CurrentRow.Cells["idgrupo"].Value.ToString(), textBox3.Text);
            }
        }

        /// <summary>
        /// Confirms the current password with a hashed lookup, checks the new password's length and
        /// confirmation, then stores its hash.
        /// </summary>
        private void btnAlterarSenha_Click(object sender, EventArgs e)
        {
            //verificar senha antiga!!!!!
            if (Banco.consultaOn("select * from empresa where glob='" + Configs.apelido + "' and senha=sha1('" + EscapaSql(txtsenhatual.Text.Trim()) + "')") != null)
            {
                // The length check comes after the current password has matched, so a
                // seven-character new password is rejected only once the old one is correct.
                if (txtnovasenha.Text.Length < 8)
                {
                    MessageBox.Show("Senhas muito curta! Insira pelo menos 8 letras e números.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The current password is trimmed before hashing above, but the new password and
                // its confirmation are compared and stored as typed.
                if (txtnovasenha.Text != txtnovasenha2.Text)
                {
                    MessageBox.Show("Senhas não conferem.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The database's sha1 function hashes the new password, and the update also
                // requires the activation code to match Configs.Ativacao.
                if (!Banco.ComandoSqlOn($"UPDATE empresa SET senha=sha1('{EscapaSql(txtnovasenha.Text)}') where glob='{Configs.apelido}' and codigoativacao='{Configs.Ativacao}'"))
                {
                    log.GravaLog("Erro ao alterar senha");
                    MessageBox.Show("Erro ao alterar senha! ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                MessageBox.Show("A sua nova senha foi alterada com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBox.Show("Senha atual inválida!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Writes the given number to robotswhatstempo for this store and activation code, logging
        /// the outcome either way.
        /// </summary>
        public void mudarTempoRobot(int tempo)
        {
            if (!Banco.ComandoSqlOn($"UPDATE empresa SET robotswhatstempo='{tempo}' where glob='{Configs.apelido}' and codigoativacao='{Configs.Ativacao}'"))
            {
                log.GravaLog("Erro ao alterar tempo do robot");
                MessageBox.Show("Erro ao alterar senha! ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else log.GravaLog($"Tempo do robot alterado para {tempo} segundos");
        }

        /// <summary>
        /// These radio buttons pass 5, 10, 20, 30, 60 and 120 as the stored value.
        /// </summary>
        private void rb5minutos_CheckedChanged(object sender, EventArgs e)
        {
            mudarTempoRobot(5);
        }

        private void rb10minutos_CheckedChanged(object sender, EventArgs e)
        {
            mudarTempoRobot(10);
        }

        private void rb20minutos_CheckedChanged(object sender, EventArgs e)
        {
            mudarTempoRobot(20);
        }

        private void rb30minutos_CheckedChanged(object sender, EventArgs e)
        {
            mudarTempoRobot(30);
        }

        private void rb1Hora_CheckedChanged(object sender, EventArgs e)
        {
            mudarTempoRobot(60);
        }

        private void rb2horas_CheckedChanged(object sender, EventArgs e)
        {
            mudarTempoRobot(120);
        }

        /// <summary>
        /// Shows the coupon panel and hides the others, loads the coupons, and shows the send
        /// button only when coupon sending is enabled in Configs.
        /// </summary>
        private void button6_Click_2(object sender, EventArgs e)
        {
            pnConfig.Visible = false;
            pnProd.Visible = false;
            pnHorarios.Visible = false;
            panelCupons.Visible = true;
            consultaCupom();
            button7.Visible = Configs.robotswhatsenviarcupom;
        }

        private void consultaCupom()
        {
            // The column aliases become the grid's column names, and later code looks cells up by
            // them, such as "Cupom", "Tipo de Cupom" and "Primeira Compra", so renaming an alias
            // breaks those lookups.
            string rq = "SELECT id,codigo as Cupom,desconto as Valor,inicial as 'Data Inicial',final as 'Data Final',ativo, qtdcupom as 'Qtd. Cupom', tipocupom as 'Tipo de Cupom', valorminimo as 'Valor Mínimo', primeiracompra as 'Primeira Compra', ";
            // Counts delivery rows that reference this coupon and have a non-empty customer name,
            // giving the used count for each coupon row.
            rq += "( SELECT COUNT(cupom) as usados FROM delivery WHERE apelido='" + Configs.apelido + "' and idcupom=id and nomeCliente!='') as 'Qtd. Usados' ";
            rq += $" FROM cupom WHERE apelido='{Configs.apelido}' ORDER BY id DESC";
            dgCupons.DataSource = Banco.consultaOn(rq);
            if (dgCupons.DataSource != null)
            {
                // id and ativo are hidden but stay in the grid, because editing, deleting and the
                // double-click loader read them from the current row.
                dgCupons.Columns["id"].Visible = false;
                dgCupons.Columns["ativo"].Visible = false;
            }
        }

        private void btnCriarCupom_Click(object sender, EventArgs e)
        {
            // verificarCupom only requires every field to be filled, so values such as the
            // discount are not checked as numbers here.
            if (verificarCupom())
            {
                // Maps "Sim" to S, "Ativado" to 1 and "Porcentagem" to P, with any other text
                // giving N, 0 and V, and turns a decimal comma into a dot, so "10,5" is stored as
                // 10.5.
                if (!Banco.ComandoSqlOn($"INSERT INTO cupom(" +
                "primeiracompra," +
                $"codigo,desconto," +
                $"inicial," +
                $"final," +
                $"ativo," +
                $"apelido," +
                $"qtdcupom," +
                $"tipocupom,valorminimo" +
                $") VALUES('" +
                $"{(cmbPrimeiracompra.Text.Equals("Sim") ? "S" : "N")}'," +
                $"'{EscapaSql(txtcupom.Text)}','{EscapaSql(txtvalorcupom.Text.Replace(",", "."))}','{dtpinicialcupom.Value.ToString("yyyy-MM-dd")}','{dtpfinalcupom.Value.ToString("yyyy-MM-dd")}','{(cmbStatus.Text.Equals("Ativado") ? 1 : 0)}'," +
                $"'{Configs.apelido}','{EscapaSql(txtqtdmaximacupom.Text)}','{(cmbtipocupom.Text.Equals("Porcentagem") ? "P" : "V")}','{EscapaSql(txtvalorminimocupom.Text.Replace(",", "."))}')"))
                {
                    log.GravaLog("Erro ao inserir um cupom");
                    MessageBox.Show("Erro ao inserir um cupom! ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                log.GravaLog($"Cupom inserido com sucesso!");
                MessageBox.Show("Cupom inserido com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reloads the grid so the new coupon appears at the top, since the list is ordered
                // by id descending.
                consultaCupom();
                return;
            }
            MessageBox.Show("Dados incorretos ou ausentes, preencha corretamente. ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Updates the coupon in the current grid row using the hidden id, with the same field
        /// mappings as the insert.
        /// </summary>
        private void btnSalvarCupom_Click(object sender, EventArgs e)
        {
            if (dgCupons.DataSource != null && verificarCupom())
            {
                if (!Banco.ComandoSqlOn($"UPDATE cupom SET primeiracompra = '{(cmbPrimeiracompra.Text.Equals("Sim") ? "S" : "N")}', qtdcupom = '{EscapaSql(txtqtdmaximacupom.Text)}', codigo = '{EscapaSql(txtcupom.Text)}', desconto = '{EscapaSql(txtvalorcupom.Text.Replace(",", "."))}', inicial = '{dtpinicialcupom.Value.ToString("yyyy-MM-dd")}', final = '{dtpfinalcupom.Value.ToString("yyyy-MM-dd")}', ativo='{(cmbStatus.Text.Equals("Ativado") ? 1 : 0)}', tipocupom='{(cmbtipocupom.Text.Equals("Porcentagem") ? "P" : "V")}', valorminimo='{EscapaSql(txtvalorminimocupom.Text.Replace(",", "."))}'" +
                $" WHERE apelido='{Configs.apelido}' and id='{dgCupons.CurrentRow.Cells["id"].Value}' "))
                {
                    log.GravaLog("Erro ao atualizar um cupom");
                    MessageBox.Show("Erro ao atualizar um cupom! ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                log.GravaLog($"Cupom atualizado com sucesso!");
                MessageBox.Show("Cupom atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                consultaCupom();
                return;
            }
            MessageBox.Show("Dados incorretos ou ausentes, preencha corretamente. ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// After a yes/no confirmation, deletes the selected coupon row rather than changing its
        /// ativo flag, then reloads the grid.
        /// </summary>
        private void btnInativarCupom_Click(object sender, EventArgs e)
        {
            if (dgCupons.DataSource != null)
            {
                if (MessageBox.Show($"Deseja realmente remover o cupom {dgCupons.CurrentRow.Cells["Cupom"].Value} ?", "SelvoDex", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (!Banco.ComandoSqlOn($" DELETE FROM cupom " +
                    $"where apelido='{Configs.apelido}' and id='{dgCupons.CurrentRow.Cells["id"].Value}' "))
                    {
                        log.GravaLog("Erro ao remover um cupom");
                        MessageBox.Show("Erro ao remover um cupom! ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    log.GravaLog($"Cupom removido com sucesso!");
                    MessageBox.Show("Cupom removido com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    consultaCupom();
                }
            }
        }

        /// <summary>
        /// Returns false when any of the seven editor fields is an empty string, and a field
        /// holding only spaces passes.
        /// </summary>
        private bool verificarCupom()
        {
            if (cmbPrimeiracompra.Text.Equals("") || txtcupom.Text.Equals("") || txtvalorcupom.Text.Equals("") || cmbStatus.Text.Equals("") || txtqtdmaximacupom.Text.Equals("") || cmbtipocupom.Text.Equals("") || txtvalorminimocupom.Text.Equals(""))
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Copies the selected coupon into the editor, reversing the stored codes: S becomes "Sim",
        /// 1 becomes "Ativado", P becomes "Porcentagem", and any other code becomes the opposite
        /// choice.
        /// </summary>
        private void dgCupons_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Hides the send log left over from a previous coupon broadcast.
            listBox1.Visible = false;
            if (dgCupons.DataSource != null)
            {
                cmbPrimeiracompra.Text = dgCupons.CurrentRow.Cells["Primeira Compra"].Value.ToString().Equals("S") ? "Sim" : "Não";
                txtqtdmaximacupom.Text = dgCupons.CurrentRow.Cells["Qtd. Cupom"].Value.ToString();
                txtcupom.Text = dgCupons.CurrentRow.Cells["Cupom"].Value.ToString();
                txtvalorcupom.Text = dgCupons.CurrentRow.Cells["Valor"].Value.ToString();
                // The date cells are turned into text and parsed back with Convert.ToDateTime,
                // which uses the current culture.
                dtpinicialcupom.Value = Convert.ToDateTime(dgCupons.CurrentRow.Cells["Data Inicial"].Value.ToString());
                dtpfinalcupom.Value = Convert.ToDateTime(dgCupons.CurrentRow.Cells["Data Final"].Value.ToString());
                cmbStatus.Text = dgCupons.CurrentRow.Cells["ativo"].Value.ToString().Equals("1") ? "Ativado" : "Desativado";
                cmbtipocupom.Text = dgCupons.CurrentRow.Cells["Tipo de Cupom"].Value.ToString().Equals("P") ? "Porcentagem" : "Valor em Reais R$";
                txtvalorminimocupom.Text = dgCupons.CurrentRow.Cells["Valor Mínimo"].Value.ToString();
            }
        }

        /// <summary>
        /// Makes a double-click anywhere in a cell load the coupon, not just a double-click on its
        /// content.
        /// </summary>
        private void dgCupons_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgCupons_CellContentDoubleClick(sender, e);
        }

        /// <summary>
        /// Sends the selected coupon through WhatsApp to each distinct customer number, one message
        /// at a time, and lists each successful send.
        /// </summary>
        private async void button7_Click(object sender, EventArgs e)
        {
            if (dgCupons.DataSource != null)
            {
                // Any exception, including one from an awaited send, ends the loop and shows the
                // "select a coupon" warning.
                try
                {
                    var cp = dgCupons.CurrentRow.Cells["Cupom"].Value.ToString();
                    var tp = dgCupons.CurrentRow.Cells["Tipo de Cupom"].Value.ToString();
                    var vp = dgCupons.CurrentRow.Cells["Valor"].Value.ToString();

                    if (MessageBox.Show($"Esta é recurso premium e pode demorar um longo tempo para realizar o envio a toda sua base de clientes.\n\nQuer continuar assim mesmo e enviar o cupom: {dgCupons.CurrentRow.Cells["Cupom"].Value}?", "SelvoDex", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // GROUP BY whats gives one row per number, so each number gets one message
                        // even when it has many orders.
                        DataTable data = Banco.consultaOn("SELECT nomeCliente, whats FROM delivery where apelido='" + Configs.apelido + "' and nomeCliente!='' GROUP BY whats");
                        if (data != null)
                        {
                            foreach (DataRow rw in data.Rows)
                            {
                                // The doubled backslashes put a literal backslash-n pair into the
                                // text, not a line break, and a P type shows the value as a
                                // percentage while any other type shows it in reais.
                                string msgp = $"\\nPreparamos um 🤑*CUPOM*🤑 especial para você comprar em nossa loja! 😁\\n\\nUtilize o cupom: *{cp}* e ganhe *" + (tp.Equals("P") ? vp + "%" : "R$ " + vp) + "* na sua compra.\\n";
                                string nome = rw["nomeCliente"].ToString();
                                string cel = Configs.FormFoneWhats(rw["whats"].ToString());
                                string msg = "*" + Configs.NomeEmpresa.ToUpper() + "*\\n" +
                                            "\\nOlá *" + nome + "*, tudo bem?\\n" + msgp +
                                            "\\nAproveite nossas ofertas através do link abaixo e faça seu pedido e utilize seu cupom.\\n\\n👇👇👇👇\\n" +
                                            "https://delivery.example/go/" + Configs.apelido;

                                log.GravaLog($"INICIO ENVIO");

                                // Each send is awaited before the next starts, so the whole
                                // broadcast takes at least the sum of the send times, while the UI
                                // thread stays free between sends.
                                bool sucesso = await EnviaWhats.EnviaMsgTexto(cel, msg, Configs.apelido);
                                // A failed send is logged only through the start and end markers
                                // and is left out of listBox1.
                                if (sucesso)
                                {
                                    log.GravaLog($"Envio Whats CUPOM: {nome} {cel}");
                                    listBox1.Items.Add($"Envio Whats CUPOM: {nome} {cel}");
                                    listBox1.SelectedIndex = listBox1.Items.Count - 1;
                                    listBox1.Visible = true;
                                }
                                log.GravaLog($"FIM ENVIO");

                            }
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("Selecione um cupom para enviar!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Clicking a cell hides the send log.
        /// </summary>
        private void dgCupons_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            listBox1.Visible = false;
        }

        private void dgCupons_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            listBox1.Visible = false;
        }

        /// <summary>
        /// Disposes the designer's component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
