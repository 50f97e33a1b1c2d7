/*
 * Handlers on the main form for its switches, timers, filter buttons and order-grid menu. Each
 * switch handler writes one row in the online config table, matched by variable name and
 * Configs.apelido. If the write fails or the user declines, the handler flips the switch back, so
 * the control stays in line with the stored value. The timers retry startup after a lost
 * connection, check the WhatsApp robot connection, refresh opening hours and redraw the five-star
 * average rating. The filter buttons call opcoesDgv, then repaint all seven buttons so that only
 * the chosen one is highlighted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Media;
using System.IO;
using System.Net.Http;
using MySqlConnector;
using System.Drawing.Printing;
using Google.Apis.Auth.OAuth2;
using FirebaseAdmin.Messaging;
using FirebaseAdmin;
using System.Xml.Linq;
using Newtonsoft.Json;
using System.Windows.Forms.DataVisualization.Charting;
using static MySqlConnector.MySqlBulkLoader;
using MaterialSkin.Controls;

using AlviRio.Properties;
namespace AlviRio
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Checked is read as the state the user has just switched to. Unchecked is handled as a
        /// request to close the store, so the 'fechado' row is set to '1'; checked sets it to '0'.
        /// Both branches ask first and undo the toggle if the user answers No.
        /// </summary>
        private void SwtLoja_Click(object sender, EventArgs e)
        {

            if (!swtLoja.Checked)
            {
                if (MessageBox.Show("Sua loja está aberta. Confirma o fechamento temporário agora? ", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (Banco.ComandoSqlOn("Update config set Valor = '1' where variavel = 'fechado' and apelido = '" + EscapaTextoSql(Configs.apelido) + "'"))
                    {
                        log.GravaLog("Loja fechada manualmente");
                        MessageBox.Show("Loja fechada com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    }
                    else
                    {
                        log.GravaLog("Erro atualizando o status da loja em fechado");
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The write failed, so the switch is flipped back to match the stored
                        // value, which did not change.
                        swtLoja.Checked = !swtLoja.Checked;
                    }
                }
                else
                {
                    // The user declined, so the toggle is undone with no database write.
                    swtLoja.Checked = !swtLoja.Checked;

                }
            }
            else
            {
                if (MessageBox.Show("Sua loja está fechada. Confirma a abertura agora? ", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Reopening clears the 'fechado' flag to '0', the reverse of the closing
                    // branch above.
                    if (Banco.ComandoSqlOn("Update config set Valor = '0' where variavel = 'fechado' and apelido = '" + EscapaTextoSql(Configs.apelido) + "'"))
                    {
                        log.GravaLog("Loja aberta manualmente");
                        MessageBox.Show("Loja aberta com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    }
                    else
                    {
                        log.GravaLog("Erro atualizando o status da loja em aberto");
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        swtLoja.Checked = !swtLoja.Checked;
                    }

                }
                else
                {
                    swtLoja.Checked = !swtLoja.Checked;

                }

            }
        }

        private void SwtRetirada_Click(object sender, EventArgs e)
        {
            // No confirmation is asked here: the switch's new state goes straight to
            // 'aceitar_retirada', '1' when checked and '0' when not. On failure the switch is
            // inverted again, so its state matches the stored value.
            if (!Banco.ComandoSqlOn("Update config set valor = '" + (swtRetirada.Checked ? "1" : "0") + "' where variavel = 'aceitar_retirada' and apelido = '" + EscapaTextoSql(Configs.apelido) + "'"))
            {
                log.GravaLog("Erro atualizando o configuração online");
                MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                swtRetirada.Checked = !swtRetirada.Checked;
            }

        }

        private void timerSemConexao_Tick(object sender, EventArgs e)
        {
            // The user is told the connection is down. ErroBanco is then cleared before
            // InicioSistema runs, so the retry starts without the earlier database error.
            MostraBalao("Selvodex sem conexão, verifique sua internet!", ToolTipIcon.Error, false, false);
            Configs.ErroBanco = "";
            InicioSistema();
        }

        /// <summary>
        /// This handles the WhatsApp robot switch (swtRobot), although its name refers to another
        /// control. The stored flag is inverted: '1' in 'deseabilitarrobotwhatsapp' turns the robot
        /// off. Configs.UsarWPSWhats is changed only after the online write succeeds, so the
        /// in-memory setting never goes ahead of the database.
        /// </summary>
        private void materialSwitch1_Click(object sender, EventArgs e)
        {
            if (!swtRobot.Checked)
            {
                if (MessageBox.Show("O Robot do Whatsapp está ativado. Confirma o desligamento temporário agora? ", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (Banco.ComandoSqlOn("Update config set Valor = '1' where variavel = 'deseabilitarrobotwhatsapp' and apelido = '" + EscapaTextoSql(Configs.apelido) + "'"))
                    {
                        Configs.UsarWPSWhats = false;
                        log.GravaLog("Robot desativado manualmente");
                        MessageBox.Show("Robot desativado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    }
                    else
                    {
                        log.GravaLog("Erro atualizando ao desabilitar robot do whatsapp");
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The write failed, so the switch returns to its previous position and
                        // UsarWPSWhats is left as it was.
                        swtRobot.Checked = !swtRobot.Checked;
                    }
                }
                else
                {
                    swtRobot.Checked = !swtRobot.Checked;

                }
            }
            else
            {


                if (MessageBox.Show("O Robot do Whatsapp está desabilitado. Confirma ativar robot do whatsapp agora? ", "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    // Writing '0' clears the disable flag, which turns the robot back on.
                    if (Banco.ComandoSqlOn("Update config set Valor = '0' where variavel = 'deseabilitarrobotwhatsapp' and apelido = '" + EscapaTextoSql(Configs.apelido) + "'"))
                    {
                        Configs.UsarWPSWhats = true;
                        log.GravaLog("Robot ativado manualmente");
                        MessageBox.Show("Robot ativado com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


                    }
                    else
                    {
                        log.GravaLog("Erro atualizando ao ativar robot do whatsapp");
                        MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        swtRobot.Checked = !swtRobot.Checked;
                    }

                }
                else
                {
                    swtRobot.Checked = !swtRobot.Checked;

                }
            }


        }

        private void swtRobot_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On each tick the robot connection is checked, then CarregaHorarios(false) reloads the
        /// opening hours.
        /// </summary>
        private void timerVerificaRobot_Tick(object sender, EventArgs e)
        {
            verificaRobot();
            CarregaHorarios(false);
        }

        /// <summary>
        /// This is async void, so the timer handler starts it and does not wait for it; exceptions
        /// from the await are not seen by the caller. The check is skipped when the robot switch is
        /// off or no apelido is set.
        /// </summary>
        public async void verificaRobot()
        {
            if (swtRobot.Checked && Configs.apelido != "")
            {

                string resultado = await Configs.VerificaConexao(Configs.apelido);
                // An empty string from VerificaConexao is treated as a lost robot connection. Any
                // other value is logged as OK.
                if (resultado == "")
                {
                    // The tray icon is hidden and shown again around the property changes. A new
                    // balloon is shown each time, for a 50000 ms timeout. The icon file is used
                    // only if it exists; otherwise the current icon is kept.
                    notifyIcon1.Visible = false;
                    if (File.Exists("c:\\ElmeVex\\SelvoDex\\iconerob.ico"))
                    {
                        notifyIcon1.Icon = new Icon("c:\\ElmeVex\\SelvoDex\\iconerob.ico");
                    }
                    notifyIcon1.BalloonTipTitle = "Integração SelvoDex/Whatsapp";
                    notifyIcon1.BalloonTipText = "Robot do Whatsapp desconectado";
                    notifyIcon1.BalloonTipIcon = ToolTipIcon.Error;
                    notifyIcon1.Visible = true;
                    notifyIcon1.ShowBalloonTip(50000);
                    log.GravaLog("Integração SelvoDex/Whatsapp Erro");
                }
                else
                {
                    log.GravaLog("Integração SelvoDex/Whatsapp OK");
                }
            }

        }

        private void timer6_Tick(object sender, EventArgs e)
        {
            rating();
        }
        /// <summary>
        /// Averages the nonzero ratings of the last 60 days for this apelido, counting only orders
        /// with a customer name, and lights that many of the five star boxes.
        /// </summary>
        public void rating()
        {
            if (Configs.apelido != "")
            {
                try
                {
                    int soma = 0;
                    int qte = 0;
                    int media = 0;
                    DataTable dt = Banco.consultaOn("SELECT rating FROM delivery WHERE rating!='0' and nomeCliente!='' and Pedido >= now() - INTERVAL 60 DAY and apelido='" + EscapaTextoSql(Configs.apelido) + "'");
                    if (dt != null)
                    {

                        foreach (DataRow dr in dt.Rows)
                        {
                            // Each rating is parsed as an int. A value that does not parse throws,
                            // and the empty catch then leaves the stars unchanged.
                            soma = soma + int.Parse(dr["rating"].ToString());
                            qte++;
                        }

                        // Integer division truncates the average. For example, ratings 5, 4 and 4
                        // give 13 / 3 = 4, so four stars light up. With no rows qte is 0, the
                        // division throws and the catch is reached before any star is reset.
                        media = soma / qte;


                        // All five stars are first reset to grey, so a lower average after a
                        // higher one does not leave old yellow stars behind.
                        pb1.Image = Properties.Resources.christmas_star_26px;
                        pb2.Image = Properties.Resources.christmas_star_26px;
                        pb3.Image = Properties.Resources.christmas_star_26px;
                        pb4.Image = Properties.Resources.christmas_star_26px;
                        pb5.Image = Properties.Resources.christmas_star_26px;

                        // Only the values 1 to 5 match a case. An average of 0 or above 5 leaves
                        // all five stars grey.
                        switch (media)
                        {
                            case 1:
                                pb1.Image = Properties.Resources.christmas_star_Yellow_26px;
                                break;

                            case 2:
                                pb1.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb2.Image = Properties.Resources.christmas_star_Yellow_26px;
                                break;

                            case 3:
                                pb1.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb2.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb3.Image = Properties.Resources.christmas_star_Yellow_26px;
                                break;

                            case 4:
                                pb1.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb2.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb3.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb4.Image = Properties.Resources.christmas_star_Yellow_26px;
                                break;

                            case 5:
                                pb1.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb2.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb3.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb4.Image = Properties.Resources.christmas_star_Yellow_26px;
                                pb5.Image = Properties.Resources.christmas_star_Yellow_26px;
                                break;



                        }
                    }
                }
                catch { }
            }


        }

        private void tableLayoutPanel2_Click(object sender, EventArgs e)
        {
            // The reviews form opens without a modal wait, so the main form stays usable.
            frmAvaliacoes avaliacoes = new frmAvaliacoes();
            avaliacoes.Show();

        }

        private void dtGrid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // e.X and e.Y are relative to the grid, so they are turned into screen coordinates
                // before the context menu opens at the cursor.
                contextMenuPedido.Show(this.dtGrid.PointToScreen(new Point(e.X, e.Y)));
            }
        }

        private void enviarMensagemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the message button's handler, so both paths send messages the
            // same way.
            BtMensagem_Click(sender, e);
        }

        private void imprimirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BtImprimir_Click(sender, e);
        }


        private void labelRobotWhats_Click(object sender, EventArgs e)
        {
            // The news form opens only while the robot switch is disabled, that is, when the robot
            // option is not available.
            if (swtRobot.Enabled == false)
            {
                frmNovidades f = new frmNovidades();
                f.Show();
            }
        }

        private void dtGrid_Move(object sender, EventArgs e)
        {

        }

        private void dtGrid_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            frmIndicadores indicadores = new frmIndicadores();
            indicadores.Show();

        }

        /// <summary>
        /// Uses the same balloon steps as verificaRobot, but with caller-supplied text and a 5000
        /// ms timeout.
        /// </summary>
        private void NotificaPorBalao(string titulo, string mensagem, ToolTipIcon icone)
        {
            notifyIcon1.Visible = false;
            if (File.Exists("c:\\ElmeVex\\SelvoDex\\iconerob.ico"))
            {
                notifyIcon1.Icon = new Icon("c:\\ElmeVex\\SelvoDex\\iconerob.ico");
            }
            notifyIcon1.BalloonTipTitle = titulo;
            notifyIcon1.BalloonTipText = mensagem;
            notifyIcon1.BalloonTipIcon = icone;
            notifyIcon1.Visible = true;
            notifyIcon1.ShowBalloonTip(5000);
        }

        /// <summary>
        /// Sets the delivery button caption from the current row. A 'RETIRADA' row gets "Pronto"
        /// with the waiter icon; any other value gets "Entregando" with the scooter icon. If there
        /// is no current row or the cell is null, the exception is swallowed and the button keeps
        /// its previous look.
        /// </summary>
        private void mudaBotaoProntoEntregando()
        {
            try
            {
                if (dtGrid.CurrentRow.Cells["Entrega ou Retirada"].Value.ToString().Equals("RETIRADA"))
                {
                    btEntrega.Text = "Pronto";
                    btEntrega.Image = Properties.Resources.waiter_26px;
                }
                else
                {
                    btEntrega.Text = "Entregando";
                    btEntrega.Image = Properties.Resources.scooter_26px;

                }
            }
            catch { }
        }

        private void adcionarWhatsappNaBlacklistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Both guards return quietly when the grid is empty or no row is selected.
                if (dtGrid.Rows.Count <= 0) return;
                if (dtGrid.CurrentRow == null) return;

                // The order number is read from the txtNPed text box, not from the grid row, so
                // the log line shows whatever order that box currently holds.
                string pedido = txtNPed.Text;
                string cliente = dtGrid.CurrentRow.Cells["cliente"].Value.ToString();
                // The number is normalised by Configs.FormFoneWhats before it is shown, stored and
                // logged, so all three use the same format.
                string whats = Configs.FormFoneWhats(dtGrid.CurrentRow.Cells["whats"].Value.ToString());

                if (MessageBox.Show("Deseja realmente adicionar o numemro " + whats + " na blacklist?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (Banco.ComandoSqlOn("insert into blacklist(whats,apelido) values('" + EscapaTextoSql(whats) + "','" + EscapaTextoSql(Configs.apelido) + "')"))
                    {
                        log.GravaLog("Enviando whatsapp para a blacklist " + pedido + " de " + cliente + " > " + whats);
                        MessageBox.Show("Enviado whatsapp para a blacklist","SelvoDex",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("Erro ao enviar whatsapp para a blacklist!","SelvoDex",MessageBoxButtons.OK,MessageBoxIcon.Error);
                    }
                }

            }
            catch(Exception ex)
            {
                // Any failure, such as a missing 'cliente' or 'whats' cell, is only logged; the
                // user gets no message.
                GravaLog("erro ao adicionar na blacklist " + ex.Message);

            }



        }

        /// <summary>
        /// Resets all seven status filter buttons to silver with the empty-circle icon. Callers
        /// must run this before highlighting their own button, otherwise the highlight would be
        /// overwritten.
        /// </summary>
        private void mudaBtnOpcoesDgv()
        {
            btnTodos.BackColor = Color.Silver;
            btnTodos.Image = Properties.Resources.circle_26px;

            btnPendente.BackColor = Color.Silver;
            btnPendente.Image = Properties.Resources.circle_26px;

            btnAceito.BackColor = Color.Silver;
            btnAceito.Image = Properties.Resources.circle_26px;


            btnEntregando.BackColor = Color.Silver;
            btnEntregando.Image = Properties.Resources.circle_26px;

            btnRetirada.BackColor = Color.Silver;
            btnRetirada.Image = Properties.Resources.circle_26px;


            btnConcluido.BackColor = Color.Silver;
            btnConcluido.Image = Properties.Resources.circle_26px;

            btnNegado.BackColor = Color.Silver;
            btnNegado.Image = Properties.Resources.circle_26px;

            



        }

        private void button2_Click(object sender, EventArgs e)
        {
            // An empty string is passed as the filter value, unlike the status texts the other
            // buttons pass.
            opcoesDgv("");
            mudaBtnOpcoesDgv();
            btnTodos.BackColor = Color.White;
            btnTodos.Image = Properties.Resources.Checkmark_26px;
        }

        private void btnPendente_Click(object sender, EventArgs e)
        {
            // The pending button filters on "PEDIDO", while the accepted button filters on "PEDIDO
            // ACEITO".
            opcoesDgv("PEDIDO");
            mudaBtnOpcoesDgv();
            btnPendente.BackColor = Color.Yellow;
            btnPendente.Image = Properties.Resources.Checkmark_26px;
        }

        private void btnAceito_Click(object sender, EventArgs e)
        {
            opcoesDgv("PEDIDO ACEITO");
            mudaBtnOpcoesDgv();
            btnAceito.BackColor = Color.LightGreen;
            btnAceito.Image = Properties.Resources.Checkmark_26px;
        }

        private void btnEntregando_Click(object sender, EventArgs e)
        {
            opcoesDgv("ENTREGANDO");
            mudaBtnOpcoesDgv();
            btnEntregando.BackColor = Color.LightGreen;
            btnEntregando.Image = Properties.Resources.Checkmark_26px;
        }

        private void btnRetirada_Click(object sender, EventArgs e)
        {
            opcoesDgv("RETIRADA");
            mudaBtnOpcoesDgv();
            btnRetirada.BackColor = Color.LightGreen;
            btnRetirada.Image = Properties.Resources.Checkmark_26px;
        }

        private void btnConcluido_Click(object sender, EventArgs e)
        {
            opcoesDgv("CONCLUIDO");
            mudaBtnOpcoesDgv();
            btnConcluido.BackColor = Color.LightGreen;
            btnConcluido.Image = Properties.Resources.Checkmark_26px;
        }

        private void btnNegado_Click(object sender, EventArgs e)
        {
            opcoesDgv("NEGADO");
            mudaBtnOpcoesDgv();
            btnNegado.BackColor = Color.LightSalmon;
            btnNegado.Image = Properties.Resources.Checkmark_26px;
        }

        private void lblLogs_Click(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // The log file name carries today's date as day-month-year, so only the current day's
            // robot log is opened. If that file does not exist yet, Process.Start throws, and
            // nothing here catches it.
            string fileName = string.Format("log_rob_{0:dd-MM-yyyy}.txt", now);
            System.Diagnostics.Process.Start("C:\\ElmeVex\\selvodex\\" + fileName);
        }

        private void dtGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Keys.Control exactly, so Ctrl+Shift+P or Ctrl+Alt+P does not
            // trigger this.
            if (ModifierKeys == Keys.Control && e.KeyCode == Keys.P)
            {
                try
                {
                    
                    string ped = dtGrid.CurrentRow.Cells["pedido"].Value.ToString();

                    if (MessageBox.Show("Deseja voltar o pedido #" + ped + " para o status de PENDENTE?", "Atenção",MessageBoxButtons.YesNo,MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // The order is matched by idpedido using the grid's 'pedido' cell. Only on
                        // a successful update is the cell changed locally and the grid filtered
                        // again. FiltraGrid then runs the grid filter again on the new status,
                        // without reloading from the database.
                        if(Banco.ComandoSqlOn("update delivery set status='PEDIDO EFETUADO' where idpedido='" + EscapaTextoSql(ped) + "'"))
                        {
                            dtGrid.CurrentRow.Cells["status"].Value = "PEDIDO EFETUADO";
                            GravaLog("Pedido #" + ped + " alterado para pendente ");
                            FiltraGrid();
                        }
                       
                    }
                }catch(Exception ex)
                {
                    GravaLog("Erro ao mudar status do pedido para pendente de importação " + ex.Message);
                }
                
            }
        }

        private void btnWhatsapp_Click(object sender, EventArgs e)
        {
            // The WhatsApp form opens modally, so the main form waits until it is closed.
            whatsapp whats = new whatsapp();
            whats.ShowDialog();

        }

        /// <summary>
        /// This is the standard form disposal: designer components are released only when disposing
        /// is true, and the base Form always runs its own disposal.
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
