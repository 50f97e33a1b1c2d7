/*
 * Event handlers of the loja form that edit products, product groups, the store's open or closed
 * flag and opening-hours rows, sending each change as a SQL statement to one of two databases
 * through Banco. The target is chosen by combo text: "Delivery" uses ComandoSqlOn or consultaOn,
 * and any other text uses the Comanda variants. The handlers read the current selection from
 * shared fields (ProdAtivo, NomeProduto, GrupoAtivo, NomeGrupo) and filter every statement by
 * Configs.apelido. After a successful write they reload the affected list, and dragging a group
 * row saves the new order from the grid on a background thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using AlviRio;

namespace AlviRio
{
    public partial class loja : Form
    {
        /// <summary>
        /// Sets ativo to 'N' on the selected product after a confirmation, then reloads the product
        /// list; nothing is written if the user answers No.
        /// </summary>
        private void BtDesativar_Click(object sender, EventArgs e)
        {
            // An empty ProdAtivo means no product is selected, so the handler stops before any SQL
            // is built.
            if (ProdAtivo == "")
            {
                MessageBox.Show("Selecione um produto!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Confirma a desativação do produto " + NomeProduto + " ?", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // "Delivery" sends the statement through ComandoSqlOn; any other combo text,
                // including empty, goes through ComandoSqlOnComanda. Apart from that call the two
                // branches do the same steps.
                if (cmbTipoProdutos.Text == "Delivery")
                {
                    // A false return from Banco counts as a failed write: it is logged, reported,
                    // and the method returns without reloading the list.
                    if (!Banco.ComandoSqlOn("Update produtos set ativo = 'N' where codigo = " + ProdAtivo + " and apelido = '" + Configs.apelido + "'"))
                    {
                        log.GravaLog("erro desativando online prod " + ProdAtivo);
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    log.GravaLog("Desativado prod " + ProdAtivo);

                    MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Reloads the products of the current group so the new ativo value shows in
                    // the grid.
                    CarregaProdutos(GrupoAtivo, "");
                }
                else
                {
                    // Same statement as the Delivery branch, sent to the other database.
                    if (!Banco.ComandoSqlOnComanda("Update produtos set ativo = 'N' where codigo = " + ProdAtivo + " and apelido = '" + Configs.apelido + "'"))
                    {
                        log.GravaLog("erro desativando online prod " + ProdAtivo);
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    log.GravaLog("Desativado prod " + ProdAtivo);

                    MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CarregaProdutos(GrupoAtivo, "");
                }
            }
        }

        private void DgProdutos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Counterpart of BtDesativar_Click that writes ativo = 'S'; the selection check, routing,
        /// logging and reload follow the same steps.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            if (ProdAtivo == "")
            {
                MessageBox.Show("Selecione um produto!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("Confirma a ativação do produto " + NomeProduto + " ?", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (cmbTipoProdutos.Text == "Delivery")
                {
                    if (!Banco.ComandoSqlOn("Update produtos set ativo = 'S' where codigo = " + ProdAtivo + " and apelido = '" + Configs.apelido + "'"))
                    {
                        log.GravaLog("erro ativando online prod " + ProdAtivo);
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    log.GravaLog("Ativado prod " + ProdAtivo);

                    MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CarregaProdutos(GrupoAtivo, "");
                }
                else
                {
                    if (!Banco.ComandoSqlOnComanda("Update produtos set ativo = 'S' where codigo = " + ProdAtivo + " and apelido = '" + Configs.apelido + "'"))
                    {
                        log.GravaLog("erro ativando online prod " + ProdAtivo);
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    log.GravaLog("Ativado prod " + ProdAtivo);

                    MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CarregaProdutos(GrupoAtivo, "");
                }
            }
        }

        /// <summary>
        /// Validates price and stock, then writes description, sale price, stock, the promowhats
        /// flag and the previous price of the selected product in one UPDATE to the database chosen
        /// by cmbTipoProdutos.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            if (ProdAtivo == "")
            {
                MessageBox.Show("Selecione um produto!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {

                if (MessageBox.Show("Confirma a atualização dos dados do produto " + NomeProduto + " ?", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //ao terminar as validações realiza os updates no online
                    try
                    {
                        // double.Parse uses the current culture, so the accepted decimal separator
                        // follows the machine settings; text that fails to parse lands in the
                        // catch below with the same message.
                        if (double.Parse(txPreco.Text) <= 0)
                        {
                            MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            // Focus returns the cursor to the price box and the method stops, so
                            // no UPDATE is sent with a bad price.
                            txPreco.Focus(); return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txPreco.Focus(); return;
                    }

                    try
                    {
                        // Empty stock is allowed and means stock is not controlled; it is written
                        // as NULL below. Non-empty stock must parse and be greater than zero.
                        if (txEstoque.Text != "" && double.Parse(txEstoque.Text) <= 0)
                        {
                            MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ou vazio para não controlado ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txEstoque.Focus(); return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ou vazio para não controlado", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txEstoque.Focus(); return;
                    }
                    // Backslashes are doubled first and single quotes second, so the text fits
                    // inside the quoted SQL literal; for example d'água becomes d''água.
                    string descricao = txProd.Text.Replace("\\", "\\\\").Replace("'", "''");
                    // NumeroSql turns each number into dot-decimal text or throws FormatException,
                    // which the outer catch reports as a validation error. With txPreco "12,5" and
                    // txEstoque "" this yields "preco_v = 12.5, estoque = NULL". txtPrecoAnterior
                    // is not checked above, so NumeroSql is the only check it gets.
                    string comando = "Update produtos set descricao = '" + descricao + "', preco_v = " + NumeroSql(txPreco.Text) + ", " +
                        (txEstoque.Text == "" ? "estoque = NULL " : "estoque = " + NumeroSql(txEstoque.Text)) + ", promowhats = '" + (swtPromoWhats.Checked ? "S" : "N") + "', Preco_A = " + NumeroSql(txtPrecoAnterior.Text) + " where codigo = " + ProdAtivo + " and apelido = '" + Configs.apelido + "'";
                    // Same routing rule as the other product handlers: "Delivery" uses
                    // ComandoSqlOn, anything else ComandoSqlOnComanda.
                    if (cmbTipoProdutos.Text == "Delivery")
                    {
                        if (!Banco.ComandoSqlOn(comando))
                        {
                            log.GravaLog("erro alterando dados online prod " + ProdAtivo);
                            MessageBox.Show("Erro alterando online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        log.GravaLog("alterado dados do prod " + ProdAtivo);

                        MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Reload after success so the grid shows the new values.
                        CarregaProdutos(GrupoAtivo, "");
                    }
                    else
                    {
                        if (!Banco.ComandoSqlOnComanda(comando))
                        {
                            log.GravaLog("erro alterando dados online prod " + ProdAtivo);
                            MessageBox.Show("Erro alterando online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        log.GravaLog("alterado dados do prod " + ProdAtivo);

                        MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CarregaProdutos(GrupoAtivo, "");
                    }
                }

            }
            catch (Exception X)
            {
                // Catches exceptions thrown inside the confirmed block, mainly the FormatException
                // from NumeroSql, and shows its message.
                MessageBox.Show("Erro na validação dos dados " + X.Message, "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Turns user text into a dot-decimal string for a SQL literal. Commas become dots, and the
        /// result must parse with the invariant culture as a finite number. "12,5" returns "12.5";
        /// "1.234,5" becomes "1.234.5", fails TryParse and throws. NaN and Infinity are rejected as
        /// well, because NumberStyles.Float accepts those words.
        /// </summary>
        private static string NumeroSql(string texto)
        {
            string valor = texto.Replace(",", ".");
            double numero;
            if (!double.TryParse(valor, NumberStyles.Float, CultureInfo.InvariantCulture, out numero) || double.IsNaN(numero) || double.IsInfinity(numero))
            {
                throw new FormatException("Valor numérico inválido: " + texto);
            }
            // Returns the text with the comma replaced, not a reformatted number, so "012.50"
            // stays "012.50".
            return valor;
        }

        /// <summary>
        /// Runs the same price check as the save button when the user leaves the field. Focus moves
        /// back to the box, but the value is not cleared or changed.
        /// </summary>
        private void TxPreco_Leave(object sender, EventArgs e)
        {
            try
            {
                if (double.Parse(txPreco.Text) <= 0)
                {
                    MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txPreco.Focus();
                }
            }
            catch
            {
                MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txPreco.Focus();
            }
        }

        /// <summary>
        /// Runs the same stock check as the save button when the field loses focus; empty text is
        /// accepted at once because it means stock is not controlled.
        /// </summary>
        private void TxEstoque_Leave(object sender, EventArgs e)
        {
            try
            {
                if (txEstoque.Text == "") { return; }
                if (double.Parse(txEstoque.Text) <= 0)
                {
                    MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ou vazio para não controlado ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txEstoque.Focus();
                }
            }
            catch
            {
                MessageBox.Show("Valor informado incorretamente, informe valor maior que zero ou vazio para não controlado", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txEstoque.Focus();
            }
        }

        private void TxPreco_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs SelecionaGrupo on a new background thread for each selection change, so the UI
        /// thread is not held while it runs. IsBackground lets the process exit without waiting for
        /// it. WinForms controls may only be touched from the UI thread, so any control access made
        /// from that thread must be marshalled back to it.
        /// </summary>
        private void DgGrupo_SelectionChanged(object sender, EventArgs e)
        {
            // While the form is being disposed, no new selection thread is started.
            if (Disposing)
            {
                return;
            }
            Thread TH = new Thread(() => SelecionaGrupo());
            TH.IsBackground = true;
            TH.Start();
        }

        /// <summary>
        /// Unlike the group grid, product selection runs SelecionaProduto synchronously on the UI
        /// thread.
        /// </summary>
        private void DgProdutos_SelectionChanged(object sender, EventArgs e)
        {
            SelecionaProduto();
        }

        /// <summary>
        /// Toggles ativo on the selected group; the button caption picks the direction: "Desativar
        /// Grupo" writes 'N', and any other caption writes 'S'.
        /// </summary>
        private void BtGrupo_Click(object sender, EventArgs e)
        {
            if (GrupoAtivo == "")
            {
                MessageBox.Show("Selecione um grupo!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The caption is the only record of the group's state used here, so it must match the
            // selected group when the button is clicked.
            if (btGrupo.Text == "Desativar Grupo")
            {
                if (MessageBox.Show("Confirma a desativação do grupo " + NomeGrupo + " ?", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (cmbTipoProdutos.Text == "Delivery")
                    {
                        if (!Banco.ComandoSqlOn("Update grupos set ativo = 'N' where idgrupo = " + GrupoAtivo + " and apelido = '" + Configs.apelido + "'"))
                        {
                            log.GravaLog("erro desativando grupo " + GrupoAtivo);
                            MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        log.GravaLog("Desativado o grupo " + GrupoAtivo);
                        MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Calling the combo's SelectedIndexChanged handler directly repeats the
                        // reload that a change of combo would trigger, so the groups and their
                        // products show the new state.
                        CmbTipoProdutos_SelectedIndexChanged(sender, e);
                    }
                    else
                    {
                        if (!Banco.ComandoSqlOnComanda("Update grupos set ativo = 'N' where idgrupo = " + GrupoAtivo + " and apelido = '" + Configs.apelido + "'"))
                        {
                            log.GravaLog("erro desativando grupo " + GrupoAtivo);
                            MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        log.GravaLog("Desativado o grupo " + GrupoAtivo);
                        MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CmbTipoProdutos_SelectedIndexChanged(sender, e);
                    }
                }
            }
            else
            {
                if (MessageBox.Show("Confirma a ativação do grupo " + NomeGrupo + " ?", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (cmbTipoProdutos.Text == "Delivery")
                    {
                        if (!Banco.ComandoSqlOn("Update grupos set ativo = 'S' where idgrupo = " + GrupoAtivo + " and apelido = '" + Configs.apelido + "'"))
                        {
                            log.GravaLog("erro ativando grupo " + GrupoAtivo);
                            MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        log.GravaLog("Ativando o grupo " + GrupoAtivo);
                        MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CmbTipoProdutos_SelectedIndexChanged(sender, e);
                    }
                    else
                    {
                        if (!Banco.ComandoSqlOnComanda("Update grupos set ativo = 'S' where idgrupo = " + GrupoAtivo + " and apelido = '" + Configs.apelido + "'"))
                        {
                            log.GravaLog("erro ativando grupo " + GrupoAtivo);
                            MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        log.GravaLog("Ativando o grupo " + GrupoAtivo);
                        MessageBox.Show("Atualizado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CmbTipoProdutos_SelectedIndexChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Opens or closes the store by writing the config row whose variavel is 'fechado': '1'
        /// closes the store and '0' opens it. The button caption decides which way to go, and this
        /// handler always uses ComandoSqlOn, whatever the combo shows.
        /// </summary>
        private void BtLoja_Click(object sender, EventArgs e)
        {
            if (btLoja.Text == "Loja Aberta")
            {
                if (MessageBox.Show("Sua loja está aberta. Confirma o fechamento temporário agora? ", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!Banco.ComandoSqlOn("Update config set Valor = '1' where variavel = 'fechado' and apelido = '" + Configs.apelido + "'"))
                    {
                        log.GravaLog("Erro atualizando o status da loja em fechado");
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    log.GravaLog("Loja fechada manualmente");
                    MessageBox.Show("Loja fechada com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Caption and panel colour change only after the write succeeds, so they keep
                    // showing the state last written.
                    btLoja.Text = "Loja Fechada";
                    pnLoja.BackColor = Color.Red;
                }
            }
            else
            {
                if (MessageBox.Show("Sua loja está fechada. Confirma a abertura agora? ", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (!Banco.ComandoSqlOn("Update config set Valor = '0' where variavel = 'fechado' and apelido = '" + Configs.apelido + "'"))
                    {
                        log.GravaLog("Erro atualizando o status da loja em aberto");
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    log.GravaLog("Loja aberta manualmente");
                    MessageBox.Show("Loja aberta com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btLoja.Text = "Loja Aberta";
                    pnLoja.BackColor = Color.Green;
                }

            }
        }
        /// <summary>
        /// Moves the selected group row up one place in the grid only; the database order is
        /// written by GravaOrdemGrupo, which this handler does not call.
        /// </summary>
        private void BtUpGrupo_Click(object sender, EventArgs e)
        {
            DataGridView grid = this.dgGrupo;
            try
            {
                if (grid.RowCount <= 0) { return; }
                if (grid.SelectedRows.Count <= 0) { return; }
                // Takes the row of the first selected cell as the row to move.
                int Ind = grid.SelectedCells[0].OwningRow.Index;
                // The top row has no row above it, so nothing moves.
                if (Ind == 0) { return; }
                DataGridViewRowCollection rows = grid.Rows;
                DataGridViewRow linhaAcima = rows[Ind - 1];
                // The move is done by lifting the row above and putting it back below. With Ind =
                // 3, row 2 is removed, so the selected row shifts to 2; the removed row goes back
                // in at 3; index 2 is then selected, which is the row that was clicked.
                rows.Remove(linhaAcima);
                // Clears Frozen because a DataGridView keeps frozen rows together at the top, and
                // putting a frozen row below unfrozen ones would be refused.
                linhaAcima.Frozen = false;
                rows.Insert(Ind, linhaAcima);
                grid.ClearSelection();
                grid.Rows[Ind - 1].Selected = true;
            }
            catch (Exception x)
            {
                MessageBox.Show(x.Message);
            }
        }

        /// <summary>
        /// Fills dgGrupo with the groups of Configs.apelido from the database picked by
        /// cmbTipoProdutos, ordered by ordem and then nome.
        /// </summary>
        private void PreencheGrupos()
        {
            dgGrupo.Rows.Clear();
            string WW = "";
            // The radio buttons add an ativo filter; with neither checked every group is listed.
            // GravaOrdemGrupo builds the same filter, so it updates the same set of groups that
            // this grid lists.
            if (rbAtivosGrupos.Checked) { WW = WW + "AND ativo='S' "; }
            if (rbInativosGrupos.Checked) { WW = WW + "AND ativo='N' "; }
            string S = "select Nome, ativo, ordem, idgrupo from grupos where apelido = '" + Configs.apelido + "' " + WW + "order by ordem, nome";
            DataTable dt;
            if (cmbTipoProdutos.Text == "Delivery")
            {
                dt = Banco.consultaOn(S);
            }
            else
            {
                dt = Banco.consultaOnComanda(S);
            }

            // A null table leaves the grid empty, because the rows were already cleared above.
            if (dt == null) { return; }

            // The columns are set up again on each call. Their names are fixed because other code
            // reads cells by name, for example row.Cells["idgrupo"] in GravaOrdemGrupo.
            dgGrupo.ColumnCount = 4;
            dgGrupo.ColumnHeadersVisible = true;
            dgGrupo.Columns[0].Name = "Nome";
            dgGrupo.Columns[1].Name = "Ativo";
            dgGrupo.Columns[2].Name = "Ordem";
            dgGrupo.Columns[3].Name = "idgrupo";
            // Only Nome stays visible; id, active flag and order ride along as hidden cells.
            dgGrupo.Columns["idgrupo"].Visible = false;
            dgGrupo.Columns["Ativo"].Visible = false;
            dgGrupo.Columns["Ordem"].Visible = false;
            foreach (DataRow row in dt.Rows)
            {
                // The values are added as strings in the same order as the four columns above.
                string[] RR = new string[] { row["Nome"].ToString(), row["ativo"].ToString(), row["ordem"].ToString(), row["idgrupo"].ToString() };
                dgGrupo.Rows.Add(RR);
            }
        }

        /// <summary>
        /// Starts dragging a group row only while the left button is down and the pointer has left
        /// the small box recorded on mouse down. If the press was not on a row the box is
        /// Rectangle.Empty, so no drag starts and rowIndexFromMouseDown is never used as -1.
        /// </summary>
        private void DgGrupo_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the mouse moves outside the rectangle, start the drag.
                if (dragBoxFromMouseDown != Rectangle.Empty &&
                    !dragBoxFromMouseDown.Contains(e.X, e.Y))
                {

                    // Proceed with the drag and drop, passing in the row.
                    dgGrupo.DoDragDrop(
                    dgGrupo.Rows[rowIndexFromMouseDown],
                    DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Records where a possible drag began: the row under the pointer and a DragSize box
        /// centred on it, which DgGrupo_MouseMove compares against.
        /// </summary>
        private void DgGrupo_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the index of the item the mouse is below.
            rowIndexFromMouseDown = dgGrupo.HitTest(e.X, e.Y).RowIndex;
            // For example, with a 4x4 DragSize and a press at (100, 50), the box spans from (98,
            // 48) with width and height 4.
            if (rowIndexFromMouseDown != -1)
            {                
                // Remember the point where the mouse down occurred. 
                // The DragSize indicates the size that the mouse can move 
                // before a drag event should be started.                
                Size dragSize = SystemInformation.DragSize;

                // Create a rectangle using the DragSize, with the mouse position being
                // at the center of the rectangle.
                dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
            else
                // Reset the rectangle if the mouse is not over a row of the grid.
                dragBoxFromMouseDown = Rectangle.Empty;
        }

        /// <summary>
        /// Any data dragged over the grid is accepted as a move; DgGrupo_DragDrop reads the dragged
        /// row back as a DataGridViewRow.
        /// </summary>
        private void DgGrupo_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Drops the dragged row at the row under the pointer, then saves the new order on a
        /// background thread.
        /// </summary>
        private void DgGrupo_DragDrop(object sender, DragEventArgs e)
        {

            // Drag events report screen coordinates, so they are converted to grid coordinates
            // before HitTest.
            Point clientPoint = dgGrupo.PointToClient(new Point(e.X, e.Y));
            rowIndexOfItemUnderMouseToDrop = dgGrupo.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            if (e.Effect == DragDropEffects.Move)
            {
                DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                // Dropping where there is no row (-1), such as below the last row, targets the
                // last index.
                if (rowIndexOfItemUnderMouseToDrop == -1)
                {
                    rowIndexOfItemUnderMouseToDrop = dgGrupo.Rows.Count - 1;
                }

                // The source row is removed first, so rows after it shift up by one. With A B C D,
                // dragging A onto C gives B C A D, and dragging D onto B gives A D B C. A row
                // moved down lands after its target and a row moved up lands before it.
                dgGrupo.Rows.RemoveAt(rowIndexFromMouseDown);

                dgGrupo.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);
                if (cmbTipoProdutos.Text == "Delivery")
                {
                    // The combo text is turned into a literal here on the UI thread, so the worker
                    // thread does not read cmbTipoProdutos itself.
                    Thread TH = new Thread(() => GravaOrdemGrupo("Delivery")); TH.IsBackground = true; TH.Start();
                }
                else
                {
                    Thread TH = new Thread(() => GravaOrdemGrupo("Cardápio")); TH.IsBackground = true; TH.Start();
                }
            }
        }
        /// <summary>
        /// Writes the grid's current row order into grupos.ordem in one UPDATE, numbering the rows
        /// 1, 2, 3 from the top. It is started from DgGrupo_DragDrop on a background thread; Tipo
        /// "Delivery" uses ComandoSqlOn, and any other value uses ComandoSqlOnComanda.
        /// </summary>
        private void GravaOrdemGrupo(string Tipo)
        {
            //ao terminar o drag realiza o update da tabela grupos
            int ordem = 1;
            string C = "";
            string WWW = "";
            string WW = "";
            // Invoke runs the delegate on the UI thread and waits for it to finish, so WW and WWW
            // are filled from the radios and the grid before the statement is built below.
            this.Invoke((MethodInvoker)delegate ()
            {
                if (rbAtivosGrupos.Checked) { WW = WW + "AND ativo='S' "; }
                if (rbInativosGrupos.Checked) { WW = WW + "AND ativo='N' "; }
                foreach (DataGridViewRow row in dgGrupo.Rows)
                {
                    C = row.Cells["idgrupo"].Value.ToString();
                    // For grid rows with idgrupo 7, 3 and 9 this builds "when idgrupo = 7 then 1
                    // when idgrupo = 3 then 2 when idgrupo = 9 then 3".
                    WWW = WWW + " when idgrupo = " + C + " then " + ordem;
                    ordem++;
                }
            });
            string S = "UPDATE grupos SET ordem = (case ";
            S = S + WWW;
            // The WHERE clause limits the UPDATE to this store and to the same ativo filter that
            // PreencheGrupos used, so only the groups listed in the grid are covered by the CASE.
            S = S + " end) WHERE apelido = '" + Configs.apelido + "'" + WW;
            if (Tipo == "Delivery")
            {
                if (Banco.ComandoSqlOn(S))
                {
                    log.GravaLog("Gravado ordem de grupos");
                }
                else
                {
                    // On failure only a message is shown; the grid keeps its new order, and the
                    // message asks the user to repeat the drag.
                    MessageBox.Show("Erro gravando configurações online, faça novamente o processo! ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                if (Banco.ComandoSqlOnComanda(S))
                {
                    log.GravaLog("Gravado ordem de grupos");
                }
                else
                {
                    MessageBox.Show("Erro gravando configurações online, faça novamente o processo! ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void BtDownGrupo_Click(object sender, EventArgs e)
        {

        }

        private void BtGravaOrdem_Click(object sender, EventArgs e)
        {

        }

        private void DgGrupo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void DgHorarios_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Copies the day, start time, end time and id of the selected hours row into the edit
        /// controls. Rows whose id cell is empty are ignored.
        /// </summary>
        private void DgHorarios_SelectionChanged(object sender, EventArgs e)
        {
            if (dgHorarios.CurrentRow != null && dgHorarios.CurrentRow.Cells["id"].Value.ToString() != "")
            {
                cmbDiaSemana.Text = dgHorarios.CurrentRow.Cells["Dia"].Value.ToString();
                // DateTime.Parse uses the current culture; a time-only value such as "08:00" gives
                // today's date at that time.
                Hora1.Value = DateTime.Parse(dgHorarios.CurrentRow.Cells["Inicio"].Value.ToString());
                Hora2.Value = DateTime.Parse(dgHorarios.CurrentRow.Cells["Final"].Value.ToString());
                // txtidHorario holds the id that the save and delete handlers use in their WHERE
                // clauses.
                txtidHorario.Text = dgHorarios.CurrentRow.Cells["id"].Value.ToString();
            }
        }

        /// <summary>
        /// Saves the edited day and times over the selected hours row, identified by txtidHorario,
        /// in the database picked by cmbTipoHorarios, then reloads the hours list.
        /// </summary>
        private void Button6_Click_1(object sender, EventArgs e)
        {
            string D = "0";
            if(dgHorarios.CurrentRow == null || dgHorarios.CurrentRow.Cells["id"].Value.ToString() == "")
            {
                MessageBox.Show("Selecione um horário para salvar!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Compares the full DateTime values, so an end time that is equal or earlier on the
            // same date is refused; a range that crosses midnight cannot be saved.
            if(Hora1.Value >= Hora2.Value)
            {
                MessageBox.Show("A hora final deve ser maior que a hora inicial!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Maps the day name to a number, Domingo = 0 through Sábado = 6. Text that matches
            // none of them keeps the default "0".
            if(cmbDiaSemana.Text == "Domingo") { D = "0"; }
            if (cmbDiaSemana.Text == "Segunda") { D = "1"; }
            if (cmbDiaSemana.Text == "Terça") { D = "2"; }
            if (cmbDiaSemana.Text == "Quarta") { D = "3"; }
            if (cmbDiaSemana.Text == "Quinta") { D = "4"; }
            if (cmbDiaSemana.Text == "Sexta") { D = "5"; }
            if (cmbDiaSemana.Text == "Sábado") { D = "6"; }

            // Times are written in 24-hour HH:mm form, so 2:30 PM is stored as '14:30'.
            string S = "Update funcionamento set diasemana = " + D + ", horarioinicial = '" + Hora1.Value.ToString("HH:mm") + "', horariofinal = '" + Hora2.Value.ToString("HH:mm") + "' where apelido = '" + Configs.apelido + "' and id = " + txtidHorario.Text;
            // Hours are routed by cmbTipoHorarios, not by the products combo.
            if (cmbTipoHorarios.Text == "Delivery")
            {
                if (!Banco.ComandoSqlOn(S))
                {
                    MessageBox.Show("Erro gravando a alteração, tente novamente!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Gravado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                if (!Banco.ComandoSqlOnComanda(S))
                {
                    MessageBox.Show("Erro gravando a alteração, tente novamente!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Gravado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // The list is reloaded whether the write succeeded or failed.
            CarregaHorarios();
        }

        /// <summary>
        /// Deletes the selected hours row by the id held in txtidHorario, after a row check and a
        /// confirmation, then reloads the list.
        /// </summary>
        private void BtExcluiHorario_Click(object sender, EventArgs e)
        {
            if (dgHorarios.CurrentRow == null || dgHorarios.CurrentRow.Cells["id"].Value.ToString() == "")
            {
                MessageBox.Show("Selecione um horário para excluir!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // With a Yes/No dialog, only Yes goes on to the delete.
            if (MessageBox.Show("Confirma a exclusão do horário?", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) { return; }
            string S = "delete from funcionamento where apelido = '" + Configs.apelido + "' and id = " + txtidHorario.Text;
            if (cmbTipoHorarios.Text == "Delivery")
            {
                if (!Banco.ComandoSqlOn(S))
                {
                    MessageBox.Show("Erro excluindo, tente novamente!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Excluído com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                if (!Banco.ComandoSqlOnComanda(S))
                {
                    MessageBox.Show("Erro excluindo, tente novamente!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    MessageBox.Show("Excluído com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Reloads the hours list whether the delete succeeded or failed, so the grid shows the
            // database state.
            CarregaHorarios();
        }
    }
}
