/*
 * Starts the order desk and keeps the online store in step with it: InicioSistema reads the
 * company record and key/value settings from the online database into the static Configs and the
 * form's switches and text boxes, and stops early when the store isn't ready. The order grid is
 * filtered by StatusExibir through FiltraGrid and Oculta. Order actions (double-click to load,
 * mark as concluded, refuse) write status and log rows online and then notify the customer. On
 * each timer5 tick a background thread runs EnviaComandas, which builds the local comanda bills
 * and posts them as JSON through EnviaConsumoComanda, then closes locally the comandas the server
 * reports back.
 */
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace AlviRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs as a chain of online queries, each gated on the previous one: activation code →
        /// company nickname (apelido), which keys every later query; then readiness and robot
        /// flags; then the config rows. Any early return leaves the remaining settings and the
        /// auto-capture step unapplied. DoEvents between queries lets the waiting panel paint while
        /// this runs on the UI thread.
        /// </summary>
        private void InicioSistema()
        {
            try
            {

                pnAguarde.Visible = true;
                string precoPorBairro = "0";

                System.Windows.Forms.Application.DoEvents();

                // A null result is read as no connection. A non-null table with no rows makes
                // Rows[0] below throw, which the catch reports as a start-up error.
                DataTable ConfereBanco = Banco.consultaOn("select glob, nome,whats from empresa where codigoativacao = '" + Configs.Ativacao + "'");

                if (ConfereBanco == null)
                {
                    // Turns on timerSemConexao and leaves; the log lines say a retry follows, and
                    // nothing else here is loaded until a later call gets through.
                    timerSemConexao.Enabled = true;
                    MostraBalao("Selvodex sem conexão, verifique sua internet!", ToolTipIcon.Error, false, false);
                    pnAguarde.Visible = false;
                    GravaLog("Sem conexão, tentando novamente...");
                    GravaLog("Sem conexão, tentando novamente... CHAVE ***");
                    return;
                }

                // Stopped only once the database answers, so the retry timer is off for the rest
                // of a successful start.
                timerSemConexao.Stop();
                timerSemConexao.Enabled = false;

                System.Windows.Forms.Application.DoEvents();

                // apelido must be set before the next queries, which filter on it instead of on
                // the activation code.
                Configs.apelido = ConfereBanco.Rows[0]["glob"].ToString();
                Configs.NomeEmpresa = ConfereBanco.Rows[0]["nome"].ToString();
                Configs.whats = ConfereBanco.Rows[0]["whats"].ToString();

                // CONFERE CONCLUIDO

                ConfereBanco = Banco.consultaOn("SELECT concluido,robotswhatsativo,robotswhatsinativos,robotswhatsenviarcupom,robotswhatsenviartotalizadores FROM empresa WHERE glob= '" + Configs.apelido + "'");

                if (ConfereBanco == null)
                {
                    MessageBox.Show("Não foi possivel carregar as configurações online do sistema", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                System.Windows.Forms.Application.DoEvents();

                // Only the literal "1" counts as ready; anything else, including an empty value,
                // stops the start-up before the config rows and the preparation times are read.
                if (ConfereBanco.Rows[0]["concluido"].ToString() != "1")
                {
                    MessageBox.Show("A Loja não esta pronta para receber pedidos, verifique as configurações de frete, horários, etc", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                // btnWhatsapp is made visible only in the enabled branch and is not hidden in the
                // other, so it keeps whatever visibility it had before.
                if (ConfereBanco.Rows[0]["robotswhatsativo"].ToString() != "1")
                {
                    swtRobot.Enabled = false;
                    Configs.podeusarwhats = false;
                }
                else
                {
                    swtRobot.Enabled = true;
                    Configs.podeusarwhats = true;
                    btnWhatsapp.Visible = true;
                }

                Configs.podeConfigurarNotificarInativos = ConfereBanco.Rows[0]["robotswhatsinativos"].ToString() == "1";
                Configs.robotswhatsenviarcupom = ConfereBanco.Rows[0]["robotswhatsenviarcupom"].ToString() == "1";
                Configs.robotswhatsenviartotalizadores = ConfereBanco.Rows[0]["robotswhatsenviartotalizadores"].ToString() == "1";

                // UsarWPSWhats mirrors the robot permission; BtConcluido_Click reads it to choose
                // between an automatic WhatsApp send and asking the operator.
                Configs.UsarWPSWhats = Configs.podeusarwhats;

                System.Windows.Forms.Application.DoEvents();

                ConfereBanco = Banco.consultaOn("select * from config where apelido = '" + Configs.apelido + "'");

                if (ConfereBanco == null)
                {
                    MessageBox.Show("Não foi possivel carregar as configurações online do sistema", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                System.Windows.Forms.Application.DoEvents();

                // Each config row is a variavel/valor pair. Keys missing from the table leave the
                // matching control or Configs field as it already was, and unknown keys are
                // ignored.
                foreach (DataRow row in ConfereBanco.Rows)
                {
                    if (row["variavel"].ToString() == "endereco")
                    {
                        Configs.EnderecoEmpresa = row["valor"].ToString();
                    }

                    if (row["variavel"].ToString() == "cidade")
                    {
                        Configs.CidadeEmpresa = row["valor"].ToString();
                    }


                    if (row["variavel"].ToString() == "estado")
                    {
                        Configs.EstadoEmpresa = row["valor"].ToString();
                    }


                    // Kept in a local only, to decide further down whether the neighbourhood price
                    // table must exist.
                    if (row["variavel"].ToString() == "precobairro")
                    {
                        precoPorBairro = row["valor"].ToString();
                    }

                    if (row["variavel"].ToString() == "tempodepreparox")
                    {
                        txTempodePreparoX.Text = row["valor"].ToString();
                    }

                    if (row["variavel"].ToString() == "tempodepreparoy")
                    {
                        txTempodePreparoY.Text = row["valor"].ToString();
                    }

                    // Setting Checked from code doesn't raise the switches' Click events, so
                    // loading these values doesn't write them back online through handlers like
                    // SwtEntrega_Click.
                    if (row["variavel"].ToString() == "aceitar_retirada")
                    {
                        if (row["valor"].ToString() == "1")
                        {
                            swtRetirada.Checked = true;
                        }
                        else
                        {
                            swtRetirada.Checked = false;
                        }
                    }

                    if (row["variavel"].ToString() == "aceitar_entrega")
                    {
                        if (row["valor"].ToString() == "1")
                        {
                            swtEntrega.Checked = true;
                        }
                        else
                        {
                            swtEntrega.Checked = false;
                        }
                    }

                    // The stored key is "closed", so the switch is inverted: valor "0" means the
                    // store is open and the switch is on.
                    if (row["variavel"].ToString() == "fechado")
                    {
                        if (row["valor"].ToString() == "0")
                        {
                            swtLoja.Checked = true;
                        }
                        else
                        {
                            swtLoja.Checked = false;
                        }
                    }

                    // Also inverted: "0" means the robot is not disabled, so the switch is on.
                    if (row["variavel"].ToString() == "deseabilitarrobotwhatsapp")
                    {
                        if (row["valor"].ToString() == "0")
                        {
                            swtRobot.Checked = true;
                        }
                        else
                        {
                            swtRobot.Checked = false;
                        }
                    }

                    // These three flags turn true when the key merely exists; valor is not read,
                    // and nothing in this method sets them back to false.
                    if (row["variavel"].ToString() == "naoenviarwhatsconfirmacaodepedido")
                    {
                        Configs.naoenviarwhatsconfirmacaodepedido = true;
                    }

                    if (row["variavel"].ToString() == "naoenviarwhatspedidoentregue")
                    {
                        Configs.naoenviarwhatspedidoentregue = true;
                    }

                    if (row["variavel"].ToString() == "naoenviarwhatspedidosaiuparaentregaouretirada")
                    {
                        Configs.naoenviarwhatspedidosaiuparaentregaouretirada = true;
                    }
                }

                // The print-on-accept switch comes from the local Configs value written by
                // SwtImprimeAuto_Click, not from the online config table.
                if (Configs.ImprimeAutoAceiteAutomatico == true)
                {
                    swtImprimeAuto.Checked = true;
                }
                else
                {
                    swtImprimeAuto.Checked = false;
                }

                lblEmpresa.Text = Configs.NomeEmpresa;

                lblLinkLoja.Text = "https://delivery.example/go/" + Configs.apelido;

                // TimeZoneEmp becomes the target offset of CONVERT_TZ in the status-log inserts of
                // BtConcluido_Click and NegaPedidoComanda, so it must be set before any order is
                // concluded or refused.
                if (Configs.EstadoEmpresa == "AM")
                {
                    Configs.TimeZoneEmp = "-01:00"; // veririfca o timezone fuso horario do estado, nao pega direto do pc
                }
                else if (Configs.EstadoEmpresa == "AC")
                {
                    Configs.TimeZoneEmp = "-02:00";
                }
                else
                {
                    Configs.TimeZoneEmp = "+00:00";
                }

                // Only existence is checked here: a null result for the neighbourhood table stops
                // start-up, but the rows are not kept.
                if (precoPorBairro == "1")
                {
                    ConfereBanco = Banco.consultaOn("SELECT * FROM bairros WHERE apelido = '" + Configs.apelido + "'");
                    if (ConfereBanco == null)
                    {
                        MessageBox.Show("O sistema está definido para fretes por bairro mas não foram cadastrados os preços por bairro no site do SelvoDex. Não é possível importar pedidos", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                System.Windows.Forms.Application.DoEvents();

                // Catches both fields "0" or both empty. Mixed cases pass: X "0" with Y "" leaves
                // them unchanged. When caught, the defaults 30 and 60 are written online at once
                // through AtualizaTempoXY.
                if ((txTempodePreparoX.Text == "0" && txTempodePreparoY.Text == "0") || (txTempodePreparoX.Text == "" && txTempodePreparoY.Text == ""))
                {
                    MessageBox.Show("O tempo de entrega e retirada não está definido, por favor informe o tempo de entrega e retirada para o correto funcionamento de sua loja", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txTempodePreparoX.Text = "30";
                    txTempodePreparoY.Text = "60";
                    AtualizaTempoXY();
                    txTempodePreparoX.Focus();
                }

                // Simulates the capture button so order capture starts without operator action,
                // and only after all settings above have loaded.
                if (Configs.InicioAuto == true)
                {
                    btnCapturar.PerformClick();
                }

                rating();

                pnAguarde.Visible = false;

            }
            catch (Exception e)
            {
                MessageBox.Show("Erro iniciando sistema " + e.Message, "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Hides the waiting panel on every path, including the early returns and the
                // catch.
                pnAguarde.Visible = false;
            }
        }

        private void TxTempodePreparoX_TextChanged(object sender, EventArgs e)
        {

        }

        private void TxTempodePreparoX_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes both preparation times online and returns whether both writes succeeded. Whether
        /// the X row exists decides insert or update for both statements, so the Y statement
        /// follows the X row's presence. If X is written and Y then fails, X stays changed while
        /// false is returned.
        /// </summary>
        private bool AtualizaTempoXY()
        {
            try
            {
                String SqlTempoX;
                String SqlTempoY;

                if (Banco.consultaOn("SELECT * FROM config WHERE variavel = 'tempodepreparox' and apelido = '" + Configs.apelido + "'") == null)
                {
                    SqlTempoX = "insert into config (variavel, valor, apelido) values ('tempodepreparox','" + txTempodePreparoX.Text + "','" + Configs.apelido + "')";
                    SqlTempoY = "insert into config (variavel, valor, apelido) values ('tempodepreparoy','" + txTempodePreparoY.Text + "','" + Configs.apelido + "')";
                }
                else
                {
                    SqlTempoX = "update config set valor = '" + txTempodePreparoX.Text + "' where variavel = 'tempodepreparox' and apelido = '" + Configs.apelido + "'";
                    SqlTempoY = "update config set valor = '" + txTempodePreparoY.Text + "' where variavel = 'tempodepreparoy' and apelido = '" + Configs.apelido + "'";
                }

                if (!Banco.ComandoSqlOn(SqlTempoX))
                {
                    MessageBox.Show("Não foi possivel atualizar o tempo de preparo online, tente novamente", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    GravaLog("Não foi possivel atualizar o tempo de preparo ");
                    return false;
                }

                if (!Banco.ComandoSqlOn(SqlTempoY))
                {
                    MessageBox.Show("Não foi possivel atualizar o tempo de preparo online, tente novamente", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    GravaLog("Não foi possivel atualizar o tempo de preparo ");
                    return false;
                }

                GravaLog("Atualizado tempo de preparo " + txTempodePreparoX.Text + " " + txTempodePreparoY.Text);

                return true;

            }
            catch (Exception x)
            {
                GravaLog("Erro atualizando tempo " + x.Message);
                return false;
            }

        }

        private void CboFiltro_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows only the rows whose status matches StatusExibir. Example: "ENTREGANDO" keeps rows
        /// with "PEDIDO SAIU PARA ENTREGA"; "CONCLUIDO" keeps both "PEDIDO CONCLUÍDO" and "PEDIDO
        /// ENTREGUE". An empty or unrecognised filter shows every row.
        /// </summary>
        private void FiltraGrid()
        {
            try
            {
                // Clearing the current cell first frees the selected row so it can be hidden too;
                // Oculta covers the case where hiding is still refused.
                dtGrid.CurrentCell = null;

                foreach (DataGridViewRow r in dtGrid.Rows)
                {
                    if (StatusExibir != "")
                    {
                        if (StatusExibir == "PEDIDO")
                        {
                            // A null status cell throws here; the catch logs it and ends the pass,
                            // leaving later rows as they were.
                            if (r.Cells["status"].Value.ToString() != "PEDIDO EFETUADO")
                            {
                                Oculta(r);
                            }
                            else
                            {
                                r.Visible = true;
                            }
                        }
                        else if (StatusExibir == "PEDIDO ACEITO")
                        {
                            if (r.Cells["status"].Value.ToString() != "PEDIDO ACEITO")
                            {
                                Oculta(r);
                            }
                            else
                            {
                                r.Visible = true;
                            }
                        }
                        else if (StatusExibir == "ENTREGANDO")
                        {
                            if (r.Cells["status"].Value.ToString() != "PEDIDO SAIU PARA ENTREGA")
                            {
                                Oculta(r);
                            }
                            else
                            {
                                r.Visible = true;
                            }
                        }
                        else if (StatusExibir == "RETIRADA")
                        {
                            if (r.Cells["status"].Value.ToString() != "PRONTO PARA RETIRADA")
                            {
                                Oculta(r);
                            }
                            else
                            {
                                r.Visible = true;
                            }
                        }
                        else if (StatusExibir == "CONCLUIDO")
                        {
                            if (r.Cells["status"].Value.ToString() != "PEDIDO CONCLUÍDO" && r.Cells["status"].Value.ToString() != "PEDIDO ENTREGUE")
                            {
                                Oculta(r);
                            }
                            else
                            {
                                r.Visible = true;
                            }
                        }
                        else if (StatusExibir == "NEGADO")
                        {
                            if (r.Cells["status"].Value.ToString() != "PEDIDO NEGADO")
                            {
                                Oculta(r);
                            }
                            else
                            {
                                r.Visible = true;
                            }
                        }
                        else
                        {
                            r.Visible = true;
                        }
                    }
                    else
                    {
                        r.Visible = true;
                    }
                }
            }
            catch (Exception e)
            {
                GravaLog("erro FiltraGrid " + e.Message);
            }
        }

        /// <summary>
        /// Hides one row, moving the grid's position away from it first when a direct hide is
        /// refused.
        /// </summary>
        private void Oculta(DataGridViewRow r)
        {
            try
            {
                r.Visible = false;
            }
            catch (InvalidOperationException)
            {
                // No Mono a linha na posição do CurrencyManager não pode ser ocultada: a posição passa antes para a linha seguinte (que o laço ainda decide) ou para uma anterior visível
                DataGridViewRow outra = null;
                // Rows are walked by ascending index and the last match wins, so the next row
                // beats any visible row above. Example: hiding row 4 of 6 picks row 5; hiding the
                // last row, 5, with rows 1 and 3 visible picks row 3.
                foreach (DataGridViewRow l in dtGrid.Rows)
                {
                    if (l.Index == r.Index + 1 || (l.Visible && l.Index < r.Index))
                    {
                        outra = l;
                    }
                }
                // With no candidate, r stays visible.
                if (outra != null)
                {
                    // The candidate is shown first because the current cell can't be set on a
                    // hidden row. The current cell is then cleared again so the next hide in
                    // FiltraGrid isn't blocked; the filter loop still decides the candidate's own
                    // visibility when it reaches it.
                    outra.Visible = true;
                    dtGrid.CurrentCell = outra.Cells[0];
                    dtGrid.CurrentCell = null;
                    r.Visible = false;
                }
            }
        }

        /// <summary>
        /// Builds one "C" entry per comanda with status "0" or "1" and a single closing "R" entry
        /// listing the comandas that had items. It sends them in one call and sets status 3 locally
        /// on each comanda the server answers with "F".
        /// </summary>
        private void EnviaComandas()
        {
            // Runs on the thread Timer5_Tick starts, so the queries and the upload do not hold
            // up the window; GravaLog passes its lines to the window itself.
            new MethodInvoker(delegate ()
            {
                try
                {
                    String consumacomanda = "";
                    String cliente = "";
                    String fone = "";

                    DataTable consulta = Banco.consulta("SELECT comanda.*, clientes.Nome, clientes.telefone FROM comanda LEFT JOIN clientes ON comanda.idCliente=clientes.Codigo ORDER BY comanda");

                    // A null result is treated as nothing to send, so no request is made at all.
                    if (consulta == null)
                    {
                        GravaLog("Sem comandas para enviar... ");
                        return;
                    }

                    String pula = Environment.NewLine;
                    String ListaComandas = "";

                    Application.DoEvents();

                    List<object> ListaEnvio = new List<object>();
                    List<ResultadoJson> ListaRetorno;

                    foreach (DataRow row in consulta.Rows)
                    {
                        // A comanda with no items is left out of ListaComandas. It is still sent
                        // as a "C" entry with empty itens when its status is "0" or "1", because
                        // consumacomanda is reset for it.
                        DataTable itemcomandas = Banco.consulta("select * from itemcomanda where comanda = " + row["comanda"].ToString());

                        if (itemcomandas == null)
                        {
                            GravaLog("Comanda sem itens " + row["comanda"].ToString());
                            consumacomanda = "";
                        }
                        else
                        {
                            if (ListaComandas == "")
                            {
                                ListaComandas += row["comanda"].ToString();
                            }
                            else
                            {
                                ListaComandas += "," + row["comanda"].ToString();
                            }


                            consumacomanda = "";
                            double valoritemtotal = 0;

                            foreach (DataRow itemcomanda in itemcomandas.Rows)
                            {
                                string produto = itemcomanda["descricao2"].ToString();
                                // Quantity, price and time are parsed with the current culture; a
                                // value that fails to parse throws and ends the whole run in the
                                // catch, before anything is sent.
                                double qtde = double.Parse(itemcomanda["qtde"].ToString());
                                double valor = double.Parse(itemcomanda["valor"].ToString());
                                double valortotal = qtde * valor;
                                DateTime dataHora = DateTime.Parse(itemcomanda["DataHora"].ToString()); // Supondo que DataHora é o nome da coluna que contém a hora                               

                                valoritemtotal += valortotal;

                                // One bill line per item. Example: qtde 2, valor 7.5 at 20:15:03
                                // gives "2x <descricao2> - R$ 7,50 = R$ 15,00 (20:15:03)" under a
                                // culture using comma decimals.
                                consumacomanda += qtde.ToString() + "x " + produto + " - R$ " + string.Format("{0:F2}", valor) + " = R$ " + string.Format("{0:F2}", valortotal) + " (" + string.Format("{0:HH:mm:ss}", dataHora) + ")" + pula;
                            }

                            consumacomanda += "<hr>";
                            consumacomanda += "Total R$ " + string.Format("{0:F2}", valoritemtotal) + pula;
                            consumacomanda += "<hr>";
                            consumacomanda += "Obs.: Não incluso couvert artistico ou taxas de serviço (se cobrado)" + pula;
                            consumacomanda += "<hr>";
                        }

                        // From the LEFT JOIN, so a comanda without a matching client has database
                        // nulls here, which become empty strings.
                        cliente = row["Nome"].ToString();
                        fone = row["telefone"].ToString();

                        // Status "0" and "1" build the same entry; any other status is skipped
                        // from the "C" entries but can still appear in the "R" list if it had
                        // items.
                        if (row["status"].ToString() == "0")
                        {
                            ListaEnvio.Add(new
                            {
                                comanda = row["comanda"].ToString(),
                                itens = consumacomanda.Replace(Environment.NewLine, "\\r\\n"),
                                apelido = Configs.apelido,
                                tipo = "C",
                                nome = cliente,
                                fone = fone
                            });
                        }
                        else if (row["status"].ToString() == "1")
                        {
                            ListaEnvio.Add(new
                            {
                                comanda = row["comanda"].ToString(),
                                itens = consumacomanda.Replace(Environment.NewLine, "\\r\\n"),
                                apelido = Configs.apelido,
                                tipo = "C",
                                nome = cliente,
                                fone = fone
                            });
                        }
                    }

                    // Added on every run, even when no comanda had items; ListaComandas is then an
                    // empty string.
                    ListaEnvio.Add(new
                    {
                        comanda = ListaComandas,
                        itens = "",
                        apelido = Configs.apelido,
                        tipo = "R",
                        nome = "",
                        fone = ""
                    });


                    ListaRetorno = EnviaConsumoComanda(ListaEnvio);

                    foreach (ResultadoJson resultado in ListaRetorno)
                    {
                        if (resultado.Status == "F")
                        {
                            // "status=0" in the WHERE keeps the closing from touching comandas in
                            // any other state, including those sent with status "1".
                            if (!Banco.ComandoSql("Update comanda set status=3 where status=0 and comanda=" + resultado.Comanda))
                            {
                                GravaLog("Não foi possivel fechar comanda " + resultado.Comanda);
                            }
                        }

                        GravaLog("Atualizacao Comandas " + resultado.Comanda + " status " + resultado.Status);
                    }

                    // An empty reply also stands for any failure inside EnviaConsumoComanda, which
                    // returns an empty list instead of throwing.
                    if (ListaRetorno.Count == 0)
                    {
                        GravaLog("Não foi possível atualizar comandas online");
                    }

                }
                catch (Exception ex)
                {
                    GravaLog("Erro enviacomandas() " + ex.Message);
                }
            }).Invoke();
        }

        /// <summary>
        /// Posts the entries as one JSON array and returns the server's per-comanda results. Every
        /// failure, including a timeout or an error status that GetResponse raises as an exception,
        /// is logged and gives an empty list.
        /// </summary>
        private List<ResultadoJson> EnviaConsumoComanda(List<object> ListaEnvio)
        {
            try
            {
                // ServicePointManager is process-wide, so this forces TLS 1.2 for later
                // HttpWebRequest calls in the process too.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                var httpWebRequest = (HttpWebRequest)WebRequest.Create("https://delivery.example/api/v2/setcomanda/");

                if (httpWebRequest != null)
                {
                    httpWebRequest.ContentType = "application/json";
                    httpWebRequest.Method = "POST";
                    // Five seconds, in milliseconds, covering both getting the request stream and
                    // the response.
                    httpWebRequest.Timeout = 5 * 1000;

                    httpWebRequest.Headers.Add(HttpRequestHeader.CacheControl, "no-cache");

                    List<ResultadoJson> resultado;

                    // The writer must be disposed before GetResponse so the request body is
                    // complete when the reply is requested.
                    using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {
                        string json = JsonConvert.SerializeObject(ListaEnvio);
                        streamWriter.Write(json);
                    }

                    //Get reponse    
                    using (var streamReader = new StreamReader(((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream()))
                    {
                        var resposta = streamReader.ReadToEnd();
                        resultado = JsonConvert.DeserializeObject<List<ResultadoJson>>(resposta);
                    }

                    return resultado;

                }
                else
                {
                    GravaLog("enviaconsumocomanda - sem conexão para envio");
                    return new List<ResultadoJson>();
                }
            }
            catch (Exception e)
            {
                GravaLog("ERRO EnviaConsumoComanda " + e.Message);
                return new List<ResultadoJson>();
            }
        }

        private void TxTempodePreparoX_TextChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves both times online when leaving the X box, provided X is a whole number. On bad
        /// input X is reset to "0" and focus returns to the box without saving; Y is not checked
        /// here.
        /// </summary>
        private void TxTempodePreparoX_Leave_1(object sender, EventArgs e)
        {
            try
            {
                long n;

                if (long.TryParse(txTempodePreparoX.Text, out n))
                {
                    AtualizaTempoXY();
                }
                else
                {
                    MessageBox.Show("Informe corretamente o valor do tempo (numérico)", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txTempodePreparoX.Text = "0";
                    txTempodePreparoX.Focus();
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro txTempodePraparoX_leave " + ex.Message);
            }
        }

        /// <summary>
        /// Same rule as the X handler, checking only the Y text before saving both values.
        /// </summary>
        private void TxTempodePreparoY_Leave(object sender, EventArgs e)
        {
            try
            {
                long n;

                if (long.TryParse(txTempodePreparoY.Text, out n))
                {
                    AtualizaTempoXY();
                }
                else
                {
                    MessageBox.Show("Informe corretamente o valor do tempo (numérico)", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txTempodePreparoY.Text = "0";
                    txTempodePreparoY.Focus();
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro txTempodepreparoy_leave " + ex.Message);
            }
        }

        private void Button1_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the double-clicked order. Its number goes into txtNPed, which later actions such
        /// as BtConcluido_Click read as the order to act on.
        /// </summary>
        private void DtGrid_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                if (dtGrid.CurrentRow == null)
                {
                    return;
                }

                txtNPed.Text = dtGrid.CurrentRow.Cells["pedido"].Value.ToString();

                TipoPedido = dtGrid.CurrentRow.Cells["comanda"].Value.ToString();
                Configs.PedidoAtual = txtNPed.Text;
                Configs.NomeAtual = dtGrid.CurrentRow.Cells["cliente"].Value.ToString();

                Configs.WhatsAtual = dtGrid.CurrentRow.Cells["whats"].Value.ToString();

                // Strips the phone mask and adds the country prefix. Example: "(11) 98765-4321"
                // becomes "5511987654321".
                Configs.WhatsAtual = Configs.WhatsAtual.Replace("(", "");
                Configs.WhatsAtual = Configs.WhatsAtual.Replace(")", "");
                Configs.WhatsAtual = Configs.WhatsAtual.Replace("-", "");
                Configs.WhatsAtual = Configs.WhatsAtual.Replace(" ", "");
                Configs.WhatsAtual = "55" + Configs.WhatsAtual;

                if (txtNPed.Text != "")
                {
                    CarregaPedido(dtGrid.CurrentRow.Cells["pedido"].Value.ToString());
                    txtPedido.Visible = true;
                    // DoEvents can let other events change the selection, so the current row is
                    // checked again before it is used for the log line.
                    Application.DoEvents();
                    if (dtGrid.CurrentRow == null)
                    {
                        return;
                    }
                    log.GravaLog("Clicou 2x no pedido " + dtGrid.CurrentRow.Cells["pedido"].Value.ToString());
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro dtGrid_celldeoubleclick " + ex.Message);
            }
        }

        /// <summary>
        /// Starts EnviaComandas on a background thread, so the upload doesn't block the window or
        /// keep the process alive on exit.
        /// </summary>
        private void Timer5_Tick(object sender, EventArgs e)
        {
            try
            {
                timer5.Enabled = false;
                timer5.Stop();

                var envia = new Thread(() =>
                {
                    EnviaComandas();
                })
                {
                    IsBackground = true
                };
                envia.Start();

                // The timer is restarted right after the thread starts, without waiting for it, so
                // a later tick can begin a new upload while an earlier one is still running.
                timer5.Enabled = true;
                timer5.Start();
            }
            catch (Exception x)
            {
                GravaLog("erro timer5_tick " + x.Message);
            }
        }

        private void TxTempodePreparoY_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refuses an order online in two steps: set the status, then add a log row with the
        /// escaped justification stamped in the store's offset. It returns false at the first
        /// failed step, so a false after the first step leaves the status changed without a log
        /// row.
        /// </summary>
        private bool NegaPedidoComanda(string nPedido, string justificativa)
        {
            try
            {
                if (!Banco.ComandoSqlOnComanda("Update delivery set status = 'PEDIDO NEGADO' where idpedido = " + nPedido + " and apelido = '" + Configs.apelido + "'"))
                {
                    MessageBox.Show("Não foi possivel atualizar o status do pedido no SelvoDex", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (!Banco.ComandoSqlOnComanda("insert into logdelivery (idpedido, status, comentario, data,  apelido) values (" + nPedido + ",'PEDIDO NEGADO', '" + EscapaSql(justificativa) + "', CONVERT_TZ(now(), '+00:00', '" + Configs.TimeZoneEmp + "'), '" + Configs.apelido + "')"))
                {
                    MessageBox.Show("Não foi possivel atualizar o status de log do pedido no SelvoDex (2)", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                GravaLog("erro NegaPedidoComanda " + e.Message);
                return false;
            }
        }

        private void PictureBox8_Click(object sender, EventArgs e)
        {
        }
        private void ListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the current day's log file, named with dd-MM-yyyy of the local date. Any failure,
        /// such as a missing file, is ignored.
        /// </summary>
        private void ListBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DateTime dtHoje = DateTime.Now;
                Process.Start(@"C:\VALRALINComanda\selvodex\log_rob_" + string.Format("{0:dd-MM-yyyy}", dtHoje) + ".txt");
            }
            catch
            {
            }
        }

        private void LblLinkLoja_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the store link with the system's default handler for the label's text.
                Process.Start(lblLinkLoja.Text);
            }
            catch (Exception ex)
            {
                GravaLog("erro lblLinkLoja " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the notifications window modally, so the main form waits until it closes.
        /// </summary>
        private void BtNotificar_Click(object sender, EventArgs e)
        {
            log.GravaLog("Entrou em notificações");
            frmNotificacoes nt = new frmNotificacoes();
            nt.ShowDialog();
        }

        /// <summary>
        /// Removes every whitespace character except space separators and tabs, which takes out CR,
        /// LF and similar breaks. Example: "a\r\nb\tc d" becomes "ab\tc d".
        /// </summary>
        public string RemoveLineEndings(string value)
        {
            return Regex.Replace(value, @"[\s-[\p{Zs}\t]]+", "");
        }

        private void PictureBox9_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Inserts a line break after every 45 characters. Example: 100 characters give 45 + break
        /// + 45 + break + 10; exactly 90 end with a trailing break; 45 or fewer come back
        /// unchanged. A null input throws on Length and is returned unchanged from the catch.
        /// </summary>
        private string QuebraTexto(string strTexto)
        {
            try
            {
                int maximo = 45;
                string strResultado = "";
                int iContLinha = 0;

                if (strTexto.Length > maximo)
                {
                    for (int i = 0; i <= strTexto.Length - 1; i++)
                    {
                        iContLinha += 1;
                        strResultado += strTexto.Substring(i, 1);
                        if (iContLinha >= maximo)
                        {
                            strResultado += Environment.NewLine;
                            iContLinha = 0;
                        }
                    }
                    return strResultado;

                }
                else
                {
                    return strTexto;
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro quebratexto " + ex.Message);
                return strTexto;
            }
        }

        /// <summary>
        /// Marks the selected delivery order as concluded: online status, then a log row, then the
        /// local grid, then the customer notices. A failed online step logs and returns before any
        /// later step runs.
        /// </summary>
        private void BtConcluido_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtGrid.Rows.Count <= 0)
                {
                    return;
                }

                if (dtGrid.CurrentRow == null)
                {
                    return;
                }

                // The order number comes from txtNPed, filled by the double-click handler, while
                // client, phone and the tracking code come from the current row. All of them are
                // read before FiltraGrid clears the current cell further down.
                string nPedido = txtNPed.Text;
                string cliente = dtGrid.CurrentRow.Cells["cliente"].Value.ToString();
                string whats = Configs.FormFoneWhats(dtGrid.CurrentRow.Cells["whats"].Value.ToString());
                string UrlPed = "https://delivery.example/meupedido/?c385e47=" + dtGrid.CurrentRow.Cells["codigosha"].Value.ToString();

                // A comanda value other than "0" marks a table order, and those are blocked here.
                if (dtGrid.CurrentRow.Cells["comanda"].Value.ToString() != "0")
                {
                    //PEDIDO DE COMANDA ELETRONICA
                    MessageBox.Show("Este é um pedido de MESA. Não é possivel mudar para Concluído.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (dtGrid.CurrentRow.Cells["status"].Value.ToString() == "PEDIDO EFETUADO")
                {
                    MessageBox.Show("Este pedido ainda não foi aceito. Não é possivel mudar para concluído.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (dtGrid.CurrentRow.Cells["status"].Value.ToString() == "PEDIDO NEGADO")
                {
                    MessageBox.Show("Pedidos negados não podem mudar estatus para concluídos.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (nPedido != "")
                {
                    if (MessageBox.Show("Confirma para concluído o pedido " + nPedido + " de " + cliente + " ?", "SelvoDex", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }

                    log.GravaLog("Confirmando para concluído " + nPedido + " de " + cliente);

                    if (!Banco.ComandoSqlOn("Update delivery set status = 'PEDIDO CONCLUÍDO' where idpedido = " + nPedido
                        + " and apelido = '" + Configs.apelido
                        + "'"))
                    {
                        GravaLog("Não foi possivel atualizar o status concluído do pedido no SelvoDex " + nPedido);
                        return;
                    }


                    GravaLog("Pedido concluído " + nPedido);

                    if (!Banco.ComandoSqlOn("insert into logdelivery(idpedido, status, data, apelido) values(" + nPedido + ", 'PEDIDO CONCLUÍDO / ENTREGUE', CONVERT_TZ(now(), '+00:00', '" + Configs.TimeZoneEmp
                        + "'), '" + Configs.apelido
                        + "')"))
                    {
                        GravaLog("Não foi possivel atualizar o status de log do pedido entregue no SelvoDex () " + nPedido);
                        return;
                    }

                    GravaLog("Log de Pedido concluído confirmado " + nPedido);

                    Application.DoEvents();

                    // The local status changes only after both online writes succeed. The refilter
                    // that follows can hide the row when the active filter doesn't cover concluded
                    // orders.
                    dtGrid.CurrentRow.Cells["status"].Value = "PEDIDO CONCLUÍDO";

                    FiltraGrid();

                    NotificaClienteAPP(nPedido, "seu pedido foi entregue. Não esqueça de avaliar seu pedido pelo aplicativo. Obrigado!");
                    
                    string nMsg;

                    // "\\n" puts the two characters backslash and n into the text, not a line
                    // break; each sending path below handles them in its own way.
                    nMsg = "O seu pedido #" + nPedido + " foi *ENTREGUE* 😊\\n" +
                    "\\n" +
                    "Não esqueça de avaliar o seu pedido por aqui 👉🏻 " + UrlPed +  "\\n" +
                    "\\n" +
                    "Muito obrigado e até a próxima!";

                    // Sent automatically only when the robot is allowed and the "delivered"
                    // message isn't switched off; otherwise the operator is asked and the send
                    // goes through the browser.
                    if (Configs.UsarWPSWhats && !Configs.naoenviarwhatspedidoentregue)
                    {
                        EnviaWhats.EnviaMsgTexto(whats, nMsg, Configs.apelido);
                    }
                    else
                    {
                        if (MessageBox.Show("PEDIDO CONCLUÍDO!" + Environment.NewLine + " Enviar mensagem de conclusão pelo whatsapp para o cliente " + cliente + " ?", "SelvoDex",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // UrlEncode turns each backslash-n into "%5Cn", which is swapped for
                            // "%0D" so the browser link carries a real line break. The 55 prefix
                            // is added only on this path.
                            string textEncode = WebUtility.UrlEncode(nMsg).Replace("%5Cn", "%0D");
                            Process.Start("https://api.whatsapp.com/send?phone=55" + whats + "&text=" + textEncode);
                        }
                    }

                    NotificaPorBalao("SelvoDex", "PEDIDO " + nPedido + " CONCLUÍDO COM SUCESSO!", ToolTipIcon.Info);
                    pnAguarde.Visible = false;
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro btConcluido_click " + ex.Message);
            }
        }

        private void TabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the status filter and reapplies it to the grid at once.
        /// </summary>
        public void opcoesDgv(String tipo)
        {
            try
            {
                StatusExibir = tipo;
                FiltraGrid();
            }
            catch (Exception ex)
            {
                GravaLog("erro tabcontrol1_selected " + ex.Message);
            }
        }

        private void TxtPedido_TextChanged(object sender, EventArgs e)
        {

        }

        private void Label4_Click(object sender, EventArgs e)
        {

        }

        private void MaterialSwitch1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void SwtEntrega_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Click fires after the switch has already toggled, so Checked holds the new value to
        /// save. On failure the switch is flipped back so it matches the online setting.
        /// </summary>
        private void SwtEntrega_Click(object sender, EventArgs e)
        {
            if (!Banco.ComandoSqlOn("Update config set valor = '" + (swtEntrega.Checked ? "1" : "0") + "' where variavel = 'aceitar_entrega' and apelido = '" + Configs.apelido + "'"))
            {
                log.GravaLog("Erro atualizando a configuração");
                MessageBox.Show("Erro gravando configurações online ", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                swtEntrega.Checked = !swtEntrega.Checked;
                return;
            }
        }


        private void SwtImprimeAuto_CheckedChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Saves the choice both to the local ini file and to Configs; InicioSistema later sets the
        /// switch from the Configs value.
        /// </summary>
        private void SwtImprimeAuto_Click(object sender, EventArgs e)
        {
            ini.EscreverValor("VALRALINComanda", "ImprimeAutoAceiteAutomatico", swtImprimeAuto.Checked.ToString());
            Configs.ImprimeAutoAceiteAutomatico = swtImprimeAuto.Checked;
        }


    }
}
