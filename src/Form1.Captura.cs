/*
 * Polls the online order tables, shows the orders in dtGrid and acts on each pending one, next to
 * the form's start/pause, clock and menu handlers. BtnCapturar_Click checks the activation record,
 * licence expiry, shop setup and online settings, fills Configs, then enables timerCapturarPedido,
 * timer2 and, when tables are accepted, timer5, and runs CapturaPedidos once on a background
 * thread. CapturaPedidos moves to the UI thread, checks opening hours, calls
 * trazerDetalhadoDoPedido and re-arms the capture timer. trazerDetalhadoDoPedido loads delivery
 * orders, adds table orders when Configs.AceitaMesas is set, binds them to the grid and imports,
 * confirms, prints or flags each row by its status and the Configs flags. timer2 counts down to
 * the next capture and logs Configs.ErroBanco, while timer3 updates the clock, blinks buttons and
 * sends the end-of-day totals once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;

using System.IO.Ports;
using System.Drawing.Printing;
using System.Threading;
using System.Net.NetworkInformation;

using System.Security.Cryptography;
using Newtonsoft.Json;
using MySqlConnector;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace AlviRio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the grid and handles pending orders. A non-empty pedido_pendente loads only that
        /// order for the current apelido. The default empty string loads every order with a client
        /// name, outside PAGAMENTO, placed since dtDesde. Rows come back newest first by pedido and
        /// are processed in that order.
        /// </summary>
        private void trazerDetalhadoDoPedido(string pedido_pendente = "")
        {
            DataTable pesquisa = null;
            if (pedido_pendente != "")
            {
                // The SELECT aliases Pedido, status, comanda, whats and "Entrega ou Retirada" are
                // the cell names the row loop reads. Renaming one in any of the three queries
                // breaks that loop. Values are passed through EscapaSql before they are joined
                // into the SQL text.
                pesquisa = Banco.consultaOn("select idpedido as Pedido, if(comanda='0','DELIVERY','MESA') AS Tipo, pedido as Hora, nomeCliente as Cliente, status, whats, format(valor,2) as Valor, format(taxentrega,2) as Entrega, endereco, numero, comanda, codigosha, if(entrega='1','ENTREGA','RETIRADA') as 'Entrega ou Retirada' FROM delivery where idpedido = '" + EscapaSql(pedido_pendente) + "' and apelido = '" + EscapaSql(Configs.apelido) + "' order by pedido DESC");
            } else
            {
                // Besides the period filter, any PEDIDO EFETUADO order with a datahoraentrega
                // other than 2000-01-01 is kept whatever its date. Scheduled orders therefore stay
                // listed until they leave that status.
                pesquisa = Banco.consultaOn("select idpedido as Pedido, if(comanda='0','DELIVERY','MESA') AS Tipo, pedido as Hora, nomeCliente as Cliente, status, whats, format(valor,2) as Valor, format(taxentrega,2) as Entrega, endereco, numero, comanda, codigosha, if(entrega='1','ENTREGA','RETIRADA') as 'Entrega ou Retirada' FROM delivery where nomeCliente <> '' AND STATUS <> 'PAGAMENTO' AND (pedido >= '" + dtDesde.Value.ToString("yyyy-MM-dd HH-mm") + "' OR (datahoraentrega <> '2000-01-01 00:00:00' AND STATUS = 'PEDIDO EFETUADO')) and apelido = '" + EscapaSql(Configs.apelido) + "' order by pedido DESC");
            }

            if (Configs.AceitaMesas)
            {
                // Table orders come from consultaOnComanda rather than consultaOn. This query has
                // no nomeCliente filter and keeps every PEDIDO EFETUADO order, whether or not it
                // has a delivery time.
                var comanda = Banco.consultaOnComanda("select idpedido as Pedido, if(comanda='0','DELIVERY','MESA') AS Tipo, pedido as Hora, nomeCliente as Cliente, status, whats, format(valor,2) as Valor, format(taxentrega,2) as Entrega, endereco, numero, comanda , codigosha, if(entrega='1','ENTREGA','RETIRADA') as 'Entrega ou Retirada' FROM delivery where STATUS <> 'PAGAMENTO' AND (pedido >= '" + dtDesde.Value.ToString("yyyy-MM-dd HH-mm") + "' OR (STATUS = 'PEDIDO EFETUADO')) and apelido = '" + EscapaSql(Configs.apelido) + "' order by pedido DESC");
                // consultaOn returns null when it fails, as the checks in BtnCapturar_Click also
                // assume. An empty DataTable gives Merge a target, and Merge then brings in
                // comanda's columns along with its rows.
                if (pesquisa == null)
                {
                    pesquisa = new DataTable();
                }
                if (comanda != null)
                {
                    // Merge matches columns by name, so both SELECTs must keep identical aliases
                    // for the rows to line up in one grid. The two databases number their orders
                    // independently, so the key that Load put on Pedido is dropped first: a table
                    // order then no longer overwrites the delivery order with the same number.
                    pesquisa.PrimaryKey = comanda.PrimaryKey = null;
                    pesquisa.Merge(comanda);
                    // Merge has already copied the rows into pesquisa, so comanda is no longer
                    // needed once merged.
                    comanda.Dispose();
                }
            }

            // Binding replaces the rows of the previous capture. DoEvents lets the grid paint and
            // lets pending clicks, such as a pause, run before the per-row work.
            dtGrid.DataSource = pesquisa;
            Application.DoEvents();

            // Each row takes one of three branches: pending with automatic import or printing on,
            // pending with both off, or any other status.
            for (int i = 0; i < dtGrid.Rows.Count; i++)
            {
                if (dtGrid.Rows[i].Cells["status"].Value.ToString() == "PEDIDO EFETUADO" && (Configs.IntegraVALRALINComanda || Configs.ImprimeAutoAceiteAutomatico))
                {
                    pnAguarde.Visible = true;
                    // Table orders (comanda other than "0") are imported only when PedidosMesaAuto
                    // is on. If AceitaMesas is off as well, they are only logged. With
                    // PedidosMesaAuto off, they are logged as waiting.
                    if (dtGrid.Rows[i].Cells["comanda"].Value.ToString() != "0" && Configs.PedidosMesaAuto)
                    {
                        if (Configs.AceitaMesas)
                        {
                            GravaLog("Iniciando processamento do pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());//Isso é pra debug
                            // On success only the grid cell changes to PEDIDO ACEITO. Unlike the
                            // delivery path below, no ConfirmaPedido or WhatsAceito call is made
                            // for table orders.
                            if (ImportaVALRALINComandaMesa(dtGrid.Rows[i].Cells["Pedido"].Value.ToString()))
                            {
                                dtGrid.Rows[i].Cells["status"].Value = "PEDIDO ACEITO";
                                GravaLog("Importando MGMComanda Sucesso pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                                if (Configs.AvisoSom)
                                {
                                    MostraBalao("Pedido cardápio de mesa recebido: " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString(), ToolTipIcon.Info, true, false);
                                }

                            }
                            else
                            {
                                GravaLog("Importando MGMComanda ERRO pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                                if (Configs.AvisoSom)
                                {
                                    MostraBalao("Erro recebendo pedido cardapio mesa : " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString(), ToolTipIcon.Info, true, false);
                                }

                            }
                        }
                        else
                        {
                            GravaLog("Sistema não habilitado para importar mesas, ignorando pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                        }
                    }
                    else if (dtGrid.Rows[i].Cells["comanda"].Value.ToString() != "0")
                    {
                        GravaLog("Pedido de comanda, configuracao automatica desligada, aguardando... " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                    }

                    // Delivery orders (comanda "0") need both flags for full import. The order is
                    // imported, then confirmed as "DELIVERY". Only after both succeed does the
                    // cell become PEDIDO ACEITO and the WhatsApp acceptance go out. If the import
                    // works but the confirmation fails, nothing is logged or shown and the cell
                    // stays PEDIDO EFETUADO.
                    if (Configs.IntegraVALRALINComanda && Configs.ImprimeAutoAceiteAutomatico && dtGrid.Rows[i].Cells["comanda"].Value.ToString() == "0")
                    {
                        GravaLog("Iniciando processamento do pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());//Isso é pra debug

                        MostraBalao("Recebendo pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString(), ToolTipIcon.Info, false, false);
                        Application.DoEvents();
                        GravaLog("Importando MGMComanda pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                        if (ImportaVALRALINComanda(dtGrid.Rows[i].Cells["Pedido"].Value.ToString()))
                        {
                            if (ConfirmaPedido(dtGrid.Rows[i].Cells["Pedido"].Value.ToString(), "DELIVERY"))
                            {
                                dtGrid.Rows[i].Cells["status"].Value = "PEDIDO ACEITO";
                                GravaLog("Importando MGMComanda Sucesso pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                                if (Configs.AvisoSom)
                                {
                                    MostraBalao("Pedido Delivery recebido: " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString(), ToolTipIcon.Info, true, false);
                                }
                                WhatsAceito(dtGrid.Rows[i].Cells["Pedido"].Value.ToString(), dtGrid.Rows[i].Cells["whats"].Value.ToString());
                            }
                        }
                        else
                        {
                            GravaLog("Importando MGMComanda ERRO pedido " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                            if (Configs.AvisoSom)
                            {
                                MostraBalao("Pedido Delivery ERRO Importando : " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString(), ToolTipIcon.Info, true, false);
                            }

                        }
                    }
                    else if (Configs.ImprimeAutoAceiteAutomatico && dtGrid.Rows[i].Cells["comanda"].Value.ToString() == "0")
                    {
                        string pedido = dtGrid.Rows[i].Cells["Pedido"].Value.ToString();
                        GravaLog("Importando impressão do pedido " + pedido);
                        
                        MostraBalao("Recebendo pedido " + pedido, ToolTipIcon.Info, Configs.AvisoSom, false);
                        dtGrid.Rows[i].Cells["status"].Value = "PEDIDO ACEITO";
                        ImprimePedido(pedido, dtGrid.Rows[i].Cells["whats"].Value.ToString());

                    }
                    else if (dtGrid.Rows[i].Cells["status"].Value.ToString() == "PEDIDO EFETUADO")
                    {
                        MostraBalao("ATENÇÃO - Existem pedidos pendentes de aceitação", ToolTipIcon.Warning, true, false);
                        btnPendente.PerformClick();
                        GravaLog("Pedido pendente " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString() + " - " + dtGrid.Rows[i].Cells["status"].Value.ToString());
                    }
                    // The panel is hidden after each pending row and shown again for the next one.
                    pnAguarde.Visible = false;
                }
                else if (dtGrid.Rows[i].Cells["status"].Value.ToString() == "PEDIDO EFETUADO")
                {
                    GravaLog("Pedido pendente " + dtGrid.Rows[i].Cells["Pedido"].Value.ToString());
                    MostraBalao("ATENÇÃO - Existem pedidos pendentes de aceitação", ToolTipIcon.Warning, true, false);
                    StatusExibir = "PEDIDO";
                    FiltraGrid();
                }
                else
                {
                    // Pickup orders that the database reports as out for delivery are relabelled
                    // PRONTO PARA RETIRADA in the grid cell only. The stored status is left
                    // unchanged.
                    if (dtGrid.Rows[i].Cells["status"].Value.ToString().Equals("PEDIDO SAIU PARA ENTREGA") && dtGrid.Rows[i].Cells["Entrega ou Retirada"].Value.ToString().Equals("RETIRADA"))
                    {
                        dtGrid.Rows[i].Cells["status"].Value = "PRONTO PARA RETIRADA";
                    }
                    FiltraGrid();
                }
            }
        }

        /// <summary>
        /// Runs on the thread started by BtnCapturar_Click, but all its work, including the queries
        /// and imports, runs inside Invoke on the UI thread. The background thread waits there
        /// until the capture ends, and the form responds only where DoEvents is called.
        /// </summary>
        private void CapturaPedidos()
        {
            // Enviar para thread principal antes de alterar propriedades de controles de tela
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                
                    // With tables enabled, the shop counts as open when either the "C" or the "D"
                    // schedule allows it. Without tables, only "D" is checked.
                    if (Configs.AceitaMesas)
                    {
                        if (!ValidaHorarioFuncionamento("C", true) && !ValidaHorarioFuncionamento("D", true))
                        {
                            GravaLog("Não monitorando, fora do horário de funcionamento");
                            lblStatus.Text = "Fora do horário de funcionamento";
                            // Every exit path restarts timerCapturarPedido (after the row loop only
                            // while capture is not paused), so polling resumes on its interval even
                            // after being out of hours or after an exception.
                            timerCapturarPedido.Enabled = true;
                            timerCapturarPedido.Start();
                            return;
                        }
                        else
                        {
                            lblStatus.Text = "Loja ativa";
                        }
                    }
                    else
                    {
                        if (!ValidaHorarioFuncionamento("D", true))
                        {
                            GravaLog("Não monitorando, fora do horário de funcionamento");
                            lblStatus.Text = "Fora do horário de funcionamento";
                            timerCapturarPedido.Enabled = true;
                            timerCapturarPedido.Start();
                            return;
                        }
                        else
                        {
                            lblStatus.Text = "Loja ativa";
                        }
                    }
                    // The empty argument selects the period query rather than a single order.
                    trazerDetalhadoDoPedido("");
                    
                    // A pause pressed while the row loop ran (DoEvents) keeps the timer stopped.
                    if (btnCapturar.Text == "Pausar")
                    {
                        timerCapturarPedido.Enabled = true;
                        timerCapturarPedido.Start();
                    }
                }
                catch(Exception ex) {
                    GravaLog("erro capturapedidos() " + ex.Message);
                    pnAguarde.Visible = false;
                    timerCapturarPedido.Enabled = true;
                    timerCapturarPedido.Start();
                }
            }));
        }

        private void sobreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sobre telaSobre = new sobre();
            telaSobre.ShowDialog();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // segundosParaCaptura counts down once per timer2 tick and is reset from tempo when it
            // reaches zero. For example, with tempo "30" the label shows 29 down to 0, then starts
            // again from 30.
            toolTempo.Text = "Próxima captura em: " + (--segundosParaCaptura).ToString();
            if (segundosParaCaptura <= 0)
            {
                // tempo must hold an integer, because int.Parse throws otherwise. The same value
                // sets the capture interval in BtnCapturar_Click.
                segundosParaCaptura = int.Parse(tempo);
            }

            // Configs.ErroBanco works as a one-slot mailbox. A message is logged on the next tick
            // and then cleared, so it is logged once. A second message written before that tick
            // replaces the first.
            if (Configs.ErroBanco != "")
            {
                GravaLog(Configs.ErroBanco);
                Configs.ErroBanco = "";
            }
        }

        private void sairToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();

        }

        /// <summary>
        /// Runs on the UI thread and awaits enviarTotalizadores, so ticks keep arriving during the
        /// send. Those ticks update the clock and blinking as usual.
        /// </summary>
        private async void timer3_Tick(object sender, EventArgs e)
        {
            lblHoraAtual.Text = DateTime.Now.ToString();

            // While capturing, the button alternates between LightSalmon and LightGreen on each
            // tick. Pausing sets it back to LightGreen.
            if (btnCapturar.Text == "Pausar") {
                if (btnCapturar.BackColor == Color.LightGreen)
                {
                    btnCapturar.BackColor = Color.LightSalmon;
                }
                else
                {
                    btnCapturar.BackColor = Color.LightGreen;
                }
            }

            // When ComparaVersao reports a newer online version, the update button is shown and
            // alternates yellow and green on each tick. Otherwise it stays hidden.
            if (ComparaVersao(Configs.VersaoLocal, Configs.VersaoOnline))
            {
                btAtualiza.Visible = true;
                if (btAtualiza.BackColor != Color.Yellow)
                {
                    btAtualiza.BackColor = Color.Yellow;
                }
                else
                {
                    btAtualiza.BackColor = Color.Green;
                }

            }
            else {
                btAtualiza.Visible = false;
            }

            if (ValidaHorarioFuncionamento("D", false)) 
            {
                // Totals are sent once, at the minute when the "HH:mm" time equals
                // Configs.horafinal, for example "22:00", the format the shop window stores. The
                // enviadototalizadores flag stops repeat sends during that same minute.
                if (Configs.horafinal == DateTime.Now.ToString("HH:mm") && enviadototalizadores == false && Configs.robotswhatsenviartotalizadores == true)
                {
                    // The flag is set before the await. Ticks that fire during the send, still in
                    // the same minute, see it and skip.
                    enviadototalizadores = true;
                    pnAguarde.Visible = true;
                    lblProcessando.Text = "Enviando totalizadores ...";
                    Application.DoEvents();
                    // A failed send is only logged. The flag stays set, so the send is not retried
                    // in that minute.
                    if (!await enviarTotalizadores())
                    {
                        GravaLog("erro enviar totalizadores");
                    }
                    lblProcessando.Text = "Processando...";
                    pnAguarde.Visible = false;
                }
            }

        }

        private void ArquivoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button text is the running state: "Pausar" means capture is active, so the click
        /// pauses it. Any other text starts capture after the checks below. Each failed check
        /// returns and leaves capture stopped.
        /// </summary>
        private void BtnCapturar_Click(object sender, EventArgs e)
        {
            try
            {
                if (btnCapturar.Text.Equals("Pausar") == false)
                {
                    string precobairro = "0";
                    // Defaults used when the online data lacks them. With an empty expiraem,
                    // expira is now plus 30 days, so the expiry check passes and no near-expiry
                    // warning is shown.
                    DateTime expira = DateTime.Now.AddDays(30);
                    //VALIDAR LICENCA ONLINE
                    DataTable pesquisa = Banco.consultaOn("select glob, nome, expiraem from empresa where codigoativacao = '" + EscapaSql(Configs.Ativacao) + "'");
                    // A null result means the lookup failed. A lookup with no matching row still
                    // reaches Rows[0], which throws. The outer catch only logs that, so the button
                    // stays on start.
                    if (pesquisa == null)
                    {
                        MostraBalao("Selvodex sem conexão, verifique sua internet!", System.Windows.Forms.ToolTipIcon.Error, false, false);
                        MessageBox.Show("Erro buscando sua chave de ativação online, verifique se está conectado e se a chave esta correta", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    Configs.apelido = pesquisa.Rows[0]["glob"].ToString();
					Configs.NomeEmpresa = pesquisa.Rows[0]["nome"].ToString();
                    if (!String.IsNullOrEmpty(pesquisa.Rows[0]["expiraem"].ToString()))
                    {
                        // DateTime.Parse reads the value with the current culture's date format.
                        expira = DateTime.Parse(pesquisa.Rows[0]["expiraem"].ToString());
                    }

                    // Remaining time is truncated to whole minutes. For example, 30 seconds left
                    // gives 0 and counts as expired.
                    if ((int)expira.Subtract(DateTime.Now).TotalMinutes <= 0)
                    {
                        MostraBalao("Sua licença do selvodex venceu em " + expira.ToString("dd/MM/yyyy HH:mm") + ". Por favor acesse o portal https://portalpedidos.example e valide sua conta", System.Windows.Forms.ToolTipIcon.Info, false, false);
                        GravaLog("Sistema expirado!");
                        MessageBox.Show("Sua licença do selvodex venceu em " + expira.ToString("dd/MM/yyyy HH:mm") + ". Por favor acesse o portal https://portalpedidos.example ou o suporte no whatsapp 11-90000-0000 e valide sua conta", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lblLicenca.Text = "Vencido em " + expira.ToString("dd/MM/yyyy HH:mm") + " acesse https://portalpedidos.example";
                        lblLicenca.ForeColor = System.Drawing.Color.Red;
                        return;
                    }
					
					
					
					
                    //Valida se completou o cadastro
                    pesquisa = Banco.consultaOn("SELECT concluido, cardapiocomanda FROM empresa WHERE glob= '" + EscapaSql(Configs.apelido) + "'");

                    if (pesquisa == null)
                    {
                        MessageBox.Show("Não foi possivel carregar as configurações online do sistema", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Only a concluido value of "1" lets capture start.
                    if (pesquisa.Rows[0]["concluido"].ToString() != "1")
                    {//INCOMPLETO.
                        MessageBox.Show("A Loja não esta pronta para receber pedidos, verifique as configurações de frete, horários, etc", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A cardapiocomanda of "0" turns table orders off. Any other value leaves
                    // AceitaMesas as it was and does not turn it on.
                    if (pesquisa.Rows[0]["cardapiocomanda"].ToString() == "0")
                    {
                        Configs.AceitaMesas = false;
                    }

                    //Buscar dados da loja online
                    pesquisa = Banco.consultaOn("select * from config where apelido = '" + EscapaSql(Configs.apelido) + "'");
                    if (pesquisa == null)
                    {
                        MessageBox.Show("Não foi possivel carregar as configurações online do sistema", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // config rows are variavel/valor pairs. Unknown keys are ignored, and if a key
                    // repeats, the last row wins.
                    foreach (DataRow dr in pesquisa.Rows)
                    {
                        if (dr["variavel"].ToString() == "endereco") { Configs.EnderecoEmpresa = dr["valor"].ToString(); }
                        if (dr["variavel"].ToString() == "cidade") { Configs.CidadeEmpresa = dr["valor"].ToString(); }
                        if (dr["variavel"].ToString() == "estado") { Configs.EstadoEmpresa = dr["valor"].ToString(); }

                        if (dr["variavel"].ToString() == "precobairro") { precobairro = dr["valor"].ToString(); }
                    }

                    lblEmpresa.Text = Configs.NomeEmpresa;
                    lblLinkLoja.Text = "https://portalpedidos.example/go/" + Configs.apelido;

                    // Only AM and AC get their own TimeZoneEmp string. Every other state,
                    // including an empty one, gets "+00:00".
                    if (Configs.EstadoEmpresa == "AM")
                    {
                        Configs.TimeZoneEmp = "-01:00";
                    }
                    else if (Configs.EstadoEmpresa == "AC")
                    {
                        Configs.TimeZoneEmp = "-02:00";
                    }
                    else
                    {
                        Configs.TimeZoneEmp = "+00:00";
                    }

                    if (precobairro == "1")
                    {
                        pesquisa = Banco.consultaOn("SELECT * FROM bairros WHERE apelido = '" + EscapaSql(Configs.apelido) + "'");
                        // Only a null result blocks the start. A query that returns no rows lets
                        // capture begin.
                        if (pesquisa == null)
                        {
                            MessageBox.Show("O sistema está definido para fretes por bairro mas não foram cadastrados os preços por bairro no site do SelvoDex. Não é possível importar pedidos", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    // CarregaHorarios shows no message here when it fails; capture simply does not
                    // start.
                    if (!CarregaHorarios(true))
                    {
                        return;
                    }
                    GravaLog(Configs.apelido);
                    // tempo is in seconds and Interval in milliseconds. For example, "30" gives
                    // 30000.
                    timerCapturarPedido.Interval = Int32.Parse(tempo) * 1000;
                    timerCapturarPedido.Enabled = true;
                    btnCapturar.Text = "Pausar";
                    btnCapturar.ImageKey = "pause";
                    pgBar1.Visible = true;
                    GravaLog("Captura iniciada.");

                    // Days are counted from midnight today and truncated. For example, an expiry 5
                    // days and 12 hours away gives 5, which shows the orange near-expiry warning.
                    if ((int)expira.Subtract(DateTime.Today).TotalDays <= 10)
                    {
                        MostraBalao("SelvoDex monitorando pedidos!" + "\n" + "AVISO: Sua licença vence em " + expira.ToString("dd/MM/yyyy HH:mm") + "(" + expira.Subtract(DateTime.Today).TotalDays.ToString("##") + " dias), por favor acesse o portal selvodex", ToolTipIcon.Info, false, false);
                        GravaLog("Sistema expirando em " + expira.ToString("dd/MM/yyyy HH:mm"));
                        lblLicenca.Text = "Licenciado até " + expira.ToString("dd/MM/yyyy HH:mm");
                        lblLicenca.ForeColor = System.Drawing.Color.Orange;

                    }
                    else
                    {
                        MostraBalao("SelvoDex Integrador monitorando pedidos", System.Windows.Forms.ToolTipIcon.Info, false, false);
                        lblLicenca.Text = "Licenciado até " + expira.ToString("dd/MM/yyyy HH:mm");
                    }

                    // The first capture runs at once instead of waiting a full interval.
                    // CapturaPedidos moves itself back to the UI thread.
                    Thread tr = new Thread(CapturaPedidos);
                    tr.IsBackground = true;
                    tr.Start();
                    GravaLog("iniciou captura de pedidos");
                    btnConfig.Enabled = false;
                    timer2.Enabled = true;
                    // The countdown shown by timer2 starts at the same number of seconds as the
                    // capture interval.
                    segundosParaCaptura = int.Parse(tempo);

                    // timer5 follows AceitaMesas, which the cardapiocomanda check above may just
                    // have turned off.
                    if (Configs.AceitaMesas)
                    {
                        timer5.Enabled = true;
                        timer5.Start();
                        GravaLog("Monitorando mesas");
                    }
                    else
                    {
                        timer5.Enabled = false;
                        timer5.Stop();
                        GravaLog("Mesas desativado");
                    }


                }
                else
                {
                    // The timers are stopped before the modal warning, so no countdown or capture
                    // tick runs while it is open.
                    timer2.Enabled = false;
                    timerCapturarPedido.Enabled = false;

                    timer5.Enabled = false;
                    timer5.Stop();

                    lblStatus.Text = "Monitoramento Pausado";
                    MessageBox.Show("Sua Loja continua aberta e recebendo pedidos com o integrador pausado, inicie novamente o mais rápido possível. Caso queira fechar a loja realmente use o botão ACEITAR PEDIDOS", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    btnConfig.Enabled = true;
                    btnCapturar.Text = "Iniciar";
                    btnCapturar.ImageKey = "play";
                    // Resets the colour that timer3 was blinking, so the idle button always shows
                    // LightGreen.
                    btnCapturar.BackColor = System.Drawing.Color.LightGreen;
                    txtPedido.Visible = false;
                    pgBar1.Visible = false;
                    GravaLog("Captura pausada.");
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro botaocapturar " + ex.Message);
            }
        }

        private void BtnConfig_Click(object sender, EventArgs e)
        {
            // Settings can only be edited while capture is paused, since start disables this
            // button and pause enables it. After the modal dialog closes, Form1_Load runs again so
            // the form picks up the new settings.
            log.GravaLog("Entrou em configurações");
            Configuracoes cfgs = new Configuracoes();
            cfgs.ShowDialog();
            Form1_Load(sender, e);
        }
    }
}
