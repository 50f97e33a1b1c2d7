/*
 * Main window of an order-integration client. The constructor applies a dark MaterialSkin theme,
 * exits if another instance is running, and starts `ini`. `Form1_Load` then copies settings from
 * the ini section into static `Configs` fields, opens the settings dialog when the activation
 * value is empty, checks for a staged executable update (which can close the form), and runs
 * start-up. `timer1_Tick` starts background threads that capture orders, check delivery status
 * and, once per day, message inactive customers. `pooling` keeps a WebSocket open and turns each
 * received order into a tray balloon and a detail load. `CarregaHorarios` fills `Horarios`, and
 * `ValidaHorarioFuncionamento` reads that list to decide whether the store is open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.IO;
using System.Text;
using System.Drawing.Printing;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Diagnostics;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.WebSockets;
using System.Net.Http.Headers;
using System.Collections.Generic;


namespace AlviRio
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public string TipoPedido = "0";
        public string Mapa = "";
        public string StatusExibir = "";
        public Font printFont;
        /// <summary>
        /// Opening hours tagged "D" for delivery and "C" for digital menu. `CarregaHorarios`
        /// replaces the list on every call. While it is null or has no entry for today,
        /// `ValidaHorarioFuncionamento` returns false.
        /// </summary>
        private List<Horarios> Horarios;
        /// <summary>
        /// Default capture time, kept as text; in this class it is only written to the log in
        /// `Form1_Load`.
        /// </summary>
        private string tempo = "45";
        /// <summary>
        /// Holds the number of the last order received over the WebSocket, or empty when the
        /// message had none, and is handed to `trazerDetalhadoDoPedido`.
        /// </summary>
        private string pedidos_pendentes = "";
        /// <summary>
        /// Set in `Form1_Load` to the working-area centre minus 150 pixels; for example, a working
        /// area 1920 wide gives 810.
        /// </summary>
        private int posX;
        private int posY;
        private int segundosParaCaptura;
        private bool enviadototalizadores;

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DataGridView dtGrid;
        private System.Windows.Forms.Timer timerCapturarPedido;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar pgBar1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripStatusLabel toolTempo;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel lblHoraAtual;
        private System.Windows.Forms.Timer timer3_datahora;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TextBox txtPedido;
        private Label label1;
        private Button btAceita;
        private Button btNega;
        private Button btMensagem;
        private Button btSair;
        private Button btImprimir;
        private Label lblEmpresa;
        private Panel pnAguarde;
        private ProgressBar progressBar1;
        private Label lblProcessando;
        private Panel panel2;
        private Button btEntrega;
        private ImageList imageList1;
        private Button btLoja;
        private System.Windows.Forms.Timer timer4;
        private Button btAtualiza;
        private DateTimePicker dtDesde;
        private TextBox txTempodePreparoX;
        private Label label3;
        private TextBox txTempodePreparoY;
        private Label label5;
        private PictureBox pictureBox7;
        private PictureBox pictureBox6;
        private PictureBox pictureBox5;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private PictureBox pictureBox4;
        private Label label7;
        private PictureBox pictureBox3;
        private Label label6;
        private PictureBox pictureBox2;
        private System.Windows.Forms.Timer timer5;
        private Label lblLinkLoja;
        private Button btNotificar;
        private Button btConcluido;
        private Label lblStatus;
        private Label lblLicenca;
        private Label label4;
        private Label label2;
        private MaterialSkin.Controls.MaterialSwitch swtEntrega;
        private Label label12;
        private Label label13;
        private MaterialSkin.Controls.MaterialSwitch swtRetirada;
        private Label label14;
        private MaterialSkin.Controls.MaterialSwitch swtLoja;
        private Label label15;
        private MaterialSkin.Controls.MaterialSwitch swtImprimeAuto;
        private System.Windows.Forms.Timer timerSemConexao;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelRobotWhats;
        private MaterialSkin.Controls.MaterialSwitch swtRobot;
        private System.Windows.Forms.Timer timerVerificaRobot;
        private System.Windows.Forms.Timer timer6;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label17;
        private ContextMenuStrip contextMenuPedido;
        private ToolStripMenuItem enviarMensagemToolStripMenuItem;
        private ToolStripMenuItem imprimirToolStripMenuItem;
        private ToolTip toolTip1;
        private TextBox txtNPed;
        private Button button1;
        private Button btnCapturar;
        private NotifyIcon notifyIcon2;
        private PictureBox pb1;
        private PictureBox pb2;
        private PictureBox pb3;
        private PictureBox pb4;
        private PictureBox pb5;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem adcionarWhatsappNaBlacklistToolStripMenuItem;
        private Button btnTodos;
        private Button btnNegado;
        private Button btnConcluido;
        private Button btnRetirada;
        private Button btnEntregando;
        private Button btnAceito;
        private Button btnPendente;
        private Label lblLogs;
        private Button btnWhatsapp;

        private System.ComponentModel.IContainer components;

        public Form1()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            // The skin manager is a shared instance, so the theme and colour scheme set here apply
            // to every MaterialSkin control in the process.
            MaterialSkin.MaterialSkinManager materialSkinManager = MaterialSkin.MaterialSkinManager.Instance;

            materialSkinManager.Theme = MaterialSkin.MaterialSkinManager.Themes.DARK;

            // Configure color schema
            materialSkinManager.ColorScheme = new MaterialSkin.ColorScheme(
                MaterialSkin.Primary.Green100, MaterialSkin.Primary.Green700,
                MaterialSkin.Primary.Green100, MaterialSkin.Accent.LightGreen700,
                MaterialSkin.TextShade.WHITE
            );

            lblHoraAtual.Text = DateTime.Now.ToString();

            // `Environment.Exit` ends the process at once, so a second instance never reaches
            // `ini.iniciar` or `Form1_Load`.
            if (Configs.RobJaEstaRodando())
            {
                MessageBox.Show("Já existe um Selvodex aberto.", "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }

            // The constructor finishes before the Load event fires, so `ini` is started before
            // `Form1_Load` reads keys through `ini.LerValor`.
            ini.iniciar();

        }

        /// <summary>
        /// Connects, registers under a fixed nickname, then handles each complete message until the
        /// socket is no longer Open. Being async void, it cannot be awaited by a caller. Every
        /// exception, whether from the connection or from a read, is caught and logged here, and
        /// the method then ends without reconnecting.
        /// </summary>
        private async void pooling()
        {
            try
            {
                using (ClientWebSocket ws = new ClientWebSocket())
                {
                    Uri uri = new Uri("ws://203.0.113.10:8081");

                    await ws.ConnectAsync(uri, CancellationToken.None);
                    Console.WriteLine("Conectado ao servidor WebSocket");

                    // Registro com apelido
                    string meuApelido = "lojaexemplo";
                    // The registration JSON is built by string concatenation, so the nickname is
                    // inserted as it stands, without JSON escaping.
                    byte[] registerMessage = Encoding.UTF8.GetBytes("{\"type\": \"register\", \"apelido\": \"" + meuApelido + "\"}");
                    await ws.SendAsync(new ArraySegment<byte>(registerMessage), WebSocketMessageType.Text, true, CancellationToken.None);

                    // Receber mensagens
                    byte[] receiveBuffer = new byte[1024];
                    // The loop ends once the state leaves Open, for example after the server
                    // closes the connection, and then `using` disposes the socket.
                    while (ws.State == WebSocketState.Open)
                    {
                        // A message longer than the 1024-byte buffer, or split into several frames,
                        // is read piece by piece until its end before it is parsed.
                        MemoryStream recebido = new MemoryStream();
                        WebSocketReceiveResult result;
                        do
                        {
                            // Only the first `result.Count` bytes of the buffer are new; the rest
                            // of the buffer may still hold bytes from an earlier read.
                            result = await ws.ReceiveAsync(new ArraySegment<byte>(receiveBuffer), CancellationToken.None);
                            recebido.Write(receiveBuffer, 0, result.Count);
                        }
                        while (!result.EndOfMessage);
                        string receivedJson = Encoding.UTF8.GetString(recebido.ToArray());
                        Console.WriteLine("Mensagem recebida: " + receivedJson);

                        try
                        {
                            // A message that fails to parse or to process is logged by the inner
                            // catch, so one bad message does not end the receive loop.
                            PedidoJsonSocket pedidoJson = JsonConvert.DeserializeObject<PedidoJsonSocket>(receivedJson);
                            Console.WriteLine("Pedido: " + pedidoJson.pedido + ", Apelido: " + pedidoJson.apelido);

                            // A message without an order number leaves an empty string rather than
                            // null, yet the balloon and the detail load below still run.
                            pedidos_pendentes = pedidoJson.pedido ?? ""; 


                            MostraBalao("Novo pedido #" + pedidoJson.pedido, ToolTipIcon.Info);

                            trazerDetalhadoDoPedido(pedidos_pendentes);
                        }
                        catch (Exception erro)
                        {
                            Console.WriteLine("Erro ao processar mensagem: " + erro.Message);
                        }
                    }
                }
            }
            catch (Exception erro)
            {
                // The server can be unreachable or drop the connection while a message is read.
                GravaLog("erro pooling " + erro.Message);
            }
        }
        private void Form1_Load(object sender, System.EventArgs e)
        {
            try
            {
                // `Application.ProductVersion` comes from the assembly's version attributes.
                this.Text = "SelvoDex Integrador "+Application.ProductVersion+"v - Delivery e Cardápio Digital";
                

                // `verificaAtualizacaoExe` writes this marker just before it starts the update
                // copier, and every later start deletes it here.
                if (File.Exists("c:\\mgmcomanda\\pausamon.txt"))
                {
                    File.Delete("c:\\mgmcomanda\\pausamon.txt");
                }

                GravaVersao();

                verificarVersaoOnlineSelvoDex();

            }
            catch (Exception erro)
            {
                // A failure in this first block stops the load at this point, so settings, the
                // update check and start-up are all skipped.
                MessageBox.Show("Erro Pausamon " + erro.Message, "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The "since" picker starts one day before now.
            dtDesde.Value = DateTime.Now.AddDays(-1);

            posX = SystemInformation.WorkingArea.Width / 2 - 150;
            posY = SystemInformation.WorkingArea.Height / 2 - 150;

            // The previous log is deleted before the first line of this session is written.
            log.DeletaLog();
            GravaLog("Tempo captura: " + tempo);


            try
            {

                try
                {
                    // The newer key falls back to the older "ImprimeAuto" key when it is empty.
                    string valorIni = ini.LerValor("VALRALINComanda", "ImprimeAutoAceiteAutomatico");



                    if (valorIni == "")
                    {
                        valorIni = ini.LerValor("VALRALINComanda", "ImprimeAuto");
                    }
                    // `bool.Parse` accepts only "true" or "false", in any letter case. Any other
                    // text throws, and the catch below skips every key after the failing one,
                    // which keep their previous values.
                    Configs.ImprimeAutoAceiteAutomatico = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "IntegraVALRALINComanda");
                    Configs.IntegraVALRALINComanda = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "InicioAuto");
                    Configs.InicioAuto = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "ImpProducao");
                    Configs.ImpProducao = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "ImpCupomEntrega");
                    Configs.ImpCupomEntrega = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "ImpressoraP");
                    Configs.impressora = valorIni;

                    valorIni = ini.LerValor("VALRALINComanda", "PaperSize");
                    // "-1" is used when no paper size is stored.
                    Configs.papersize = valorIni != "" ? valorIni : "-1";

                    valorIni = ini.LerValor("VALRALINComanda", "PedidosMesaAuto");
                    Configs.PedidosMesaAuto = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "AceitaMesas");
                    Configs.AceitaMesas = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "AvisoSom");
                    Configs.AvisoSom = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "NaoMostrarComprasCliente");
                    Configs.NaoMostrarComprasCliente = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "ImpFonte");
                    // A dot in the stored value is turned into a comma; when nothing is stored the
                    // default is "8,0".
                    Configs.impfonte = valorIni != "" ? valorIni.Replace(".", ",") : "8,0";

                    valorIni = ini.LerValor("VALRALINComanda", "WhatsWps");
                    Configs.UsarWPSWhats = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "ImpCopias");
                    Configs.impCopias = valorIni != "" ? valorIni : "1";

                    valorIni = ini.LerValor("VALRALINComanda", "ImpEspacamentoFinal");
                    Configs.ImpEspacamentoFinal = valorIni != "" ? valorIni : "50";

                    // Read with no default; an empty value triggers the welcome dialog below.
                    Configs.Ativacao = ini.LerValor("VALRALINComanda", "ativacao");

                    valorIni = ini.LerValor("VALRALINComanda", "valorcupom");
                    Configs.valorcupom = valorIni;

                    valorIni = ini.LerValor("VALRALINComanda", "cupom");
                    Configs.cupom = valorIni;

                    valorIni = ini.LerValor("VALRALINComanda", "notificarinativos");
                    Configs.notificarinativos = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "cupominativos");
                    Configs.cupominativos = valorIni != "" ? bool.Parse(valorIni) : false;

                    valorIni = ini.LerValor("VALRALINComanda", "tipocupom");
                    Configs.tipocupom = valorIni;

                }
                catch (Exception erro)
                {
                    GravaLog("Erro ao carregar variaveis: " + erro.Message);

                }



                // If the dialog is cancelled, the load continues with an empty activation value.
                if (Configs.Ativacao == "")
                {
                    MessageBox.Show("Bem Vindo. É necessário configurar os dados da loja para sincronismo", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Configuracoes x = new Configuracoes();
                    if (x.ShowDialog() == DialogResult.OK)
                    {
                        // As in BtnConfig_Click, Form1_Load is rerun so that what the dialog saved
                        // is in force before the start-up goes on.
                        Form1_Load(sender, e);
                        return;
                    }
                }




                // The return value is ignored. When a staged update is found,
                // `verificaAtualizacaoExe` calls `Close`, and the `IsDisposed` check below stops
                // the load.
                verificaAtualizacaoExe();
                if (IsDisposed)
                {
                    return;
                }


            // `DoEvents` lets the wait panel paint before `InicioSistema` keeps the UI thread
            // busy.
            pnAguarde.Visible = true;
            Application.DoEvents();

            InicioSistema();

            pnAguarde.Visible = false;

            }
            catch (Exception erro)
            {
                GravaLog("erro Form1_Load " + erro.Message);
                pnAguarde.Visible = false;
                MessageBox.Show("Erro iniciando sistema " + erro.Message + ". Verifique os dados da loja para sincronismo", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Configuracoes x = new Configuracoes();
                x.ShowDialog();
            }

            // Reached after a caught start-up error too, but not after the early returns above.
            verificaRobot();


            // Either copy of the news file, in the working directory or in the fixed install
            // folder, opens the news window.
            if (File.Exists("NOVIDADE.txt") || File.Exists("C:\\VALRALINComanda\\selvodex\\NOVIDADE.txt"))
            {
                frmNovidades x = new frmNovidades();
                x.Show();
            }
        }



        /// <summary>
        /// The install layout is chosen by whether `Gerenciador.exe` exists. When a staged
        /// executable is present, the method stops the updater and activator processes, writes the
        /// pause marker, replaces the copier with its "2" version when that exists, starts the
        /// copier, and shuts this app down, returning false. With no staged file it returns true,
        /// first starting `atualizador.exe` outside the manager layout. Any caught error logs and
        /// returns false.
        /// </summary>
        public bool verificaAtualizacaoExe()
        {
            try
            {
                bool gerenciador = false;
                string nomearquivo = "";

                if (File.Exists("c:/mgmcomanda/Gerenciador.exe"))
                {
                    gerenciador = true;
                    nomearquivo = "c:/mgmcomanda/update/selvodex/AlviRio.exe";

                }
                else
                {
                    gerenciador = false;
                    nomearquivo = "c:/mgmcomanda/selvodex/update/selvodex/AlviRio.exe";


                }

                if (File.Exists(nomearquivo))
                {

                    try
                    {
                        // Process names are compared without extension. A `Kill` that throws, for
                        // example when access is denied, ends the method with false, and the
                        // update is not started.
                        foreach (Process processo in Process.GetProcesses())
                        {
                            if (processo.ProcessName == "atualizador")
                            {
                                processo.Kill();
                            }

                            if (processo.ProcessName == "ativador")
                            {
                                processo.Kill();
                            }
                        }
                    }
                    catch (Exception erro)
                    {
                        GravaLog("erro VerificaAtualizacaoExe 1 " + erro.Message);
                        return false;
                    }

                    try
                    {
                        // The file holds a single "." and is created or overwritten; `Form1_Load`
                        // deletes it on the next start.
                        using (var arquivo = new StreamWriter("c:\\mgmcomanda\\pausamon.txt", false, Encoding.ASCII))
                        {
                            arquivo.Write(".");
                        }
                    }
                    catch (Exception erro)
                    {
                        GravaLog("erro VerificaAtualizacaoExe2 " + erro.Message);
                        return false;
                    }


                    Application.DoEvents();

                    if (gerenciador)
                    {
                        // `File.Copy` overwrites the current copier with the "2" version, and the
                        // source is deleted, so the promotion happens only once.
                        if (File.Exists("c:/mgmcomanda/copiaatualizacao2.exe"))
                        {
                            File.Copy("c:/mgmcomanda/copiaatualizacao2.exe", "c:/mgmcomanda/copiaatualizacao.exe", true);
                            File.Delete("c:/mgmcomanda/copiaatualizacao2.exe");
                        }
                        // The argument differs by layout: "selvodex" here, "selvodex2" in the
                        // other branch.
                        Process.Start("c:/mgmcomanda/copiaatualizacao.exe", "selvodex");
                    }
                    else
                    {
                        if (File.Exists("c:/mgmcomanda/selvodex/copiaatualizacao2.exe"))
                        {
                            File.Copy("c:/mgmcomanda/selvodex/copiaatualizacao2.exe", "c:/mgmcomanda/selvodex/copiaatualizacao.exe", true);
                            File.Delete("c:/mgmcomanda/selvodex/copiaatualizacao2.exe");
                        }
                        Process.Start("c:/mgmcomanda/selvodex/copiaatualizacao.exe", "selvodex2");
                    }
                    // `Application.ExitThread` ends the message loop on this thread after the form
                    // is closed.
                    Close();
                    Application.ExitThread();
                    return false;
                }
                // Reached only when no staged executable exists. `atualizador.exe` is a relative
                // name, so it is found through the current process's working-directory rules.
                if (!gerenciador)
                {
                    // se não é gerenciador entao abre o atualizador individual na pasta selvodex
                    Process atualizador = new Process
                    {
                        StartInfo = new ProcessStartInfo("atualizador.exe")
                        {
                            WindowStyle = ProcessWindowStyle.Minimized,
                            Arguments = "selvodex"
                        }
                    };
                    atualizador.Start();
                }

                return true;
            }
            catch (Exception erro)
            {
                GravaLog("erro VerificaAtualizacaoExe3 " + erro.Message);
                return false;
            }


        }



        private void siteEAppToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }



        private void impressoraToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
        }



        /// <summary>
        /// Backslashes and single quotes are doubled so the value can sit inside a quoted SQL
        /// literal; for example, `O'Ne\il` becomes `O''Ne\\il`, and null becomes an empty string.
        /// </summary>
        private static string EscapaTextoSql(string valor)
        {
            return (valor ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }



        /// <summary>
        /// Sends a return invitation by text message to customers whose latest delivery order was
        /// exactly `dias` days ago. It does nothing outside delivery hours, when the feature is
        /// off, or when `dias` is not an integer.
        /// </summary>
        private async void ClientesSemPedidosAXdias(string dias = "7")
        {
            if (!ValidaHorarioFuncionamento("D",true))
            {
                return;
            }

            if (!Configs.notificarinativos)
            {
                return;
            }

            int diasInativos;
            // Only a parsed integer is concatenated into the SQL interval, never the raw `dias`
            // text.
            if (!int.TryParse(dias, out diasInativos))
            {
                return;
            }


            // `HAVING` keeps only customers whose latest order date equals today minus N days, not
            // N or more. With the default of 7, a customer last served eight days ago is not
            // selected.
            DataTable registros = Banco.consultaOn("SELECT nomeCliente, whats, MAX(Pedido) as p FROM delivery where apelido='" + EscapaSql(Configs.apelido) + "' and nomeCliente!='' GROUP BY whats HAVING MAX(DATE(Pedido)) = CURRENT_DATE - INTERVAL " + diasInativos + " DAY");
            // A null table, which other callers treat as a failed connection, sends nothing.
            if (registros != null)
            {

                foreach (DataRow registro in registros.Rows)
                {
                    String cupom = "";

                    if (Configs.cupominativos)
                    {

                        // The `\\n` pairs are literal backslash-n characters in the message text,
                        // not line breaks. Tipo "P" formats the value as a percentage, and any
                        // other type as an amount: "10" becomes "10%" or "R$ 10".
                        cupom = cupom + "\\nAh!!!!, preparamos um cupom espcial para voltar comprar nossos produtos!\\n\\nUtilize o cupom: *" + Configs.cupom + "* e ganhe " + (Configs.tipocupom.Equals("P") ? Configs.valorcupom + "%" : "R$ " + Configs.valorcupom) + " na sua compra.\\n";


                    }


                    string nome = registro["nomeCliente"].ToString();
                    string cel = Configs.FormFoneWhats(registro["whats"].ToString());


                    string texto = "*" + Configs.NomeEmpresa.ToUpper() + "*\\n\\nOlá *" + nome + "*, tudo bem?\\n\\nEspero que você tenha gostado do seu último pedido.\\n\\nEstamos sentindo sua falta, pois já faz um tempo que você não visita nossa loja!\\n" + cupom + "\\nAproveite nossas ofertas através do link abaixo e faça seu pedido.\\n\\n👇👇👇👇\\nhttps://pedidos.example/go/" + Configs.apelido;

                    // Sends are awaited one at a time, and only a successful send is logged; a
                    // failed send moves on to the next customer.
                    if (await EnviaWhats.EnviaMsgTexto(cel, texto, Configs.apelido))
                    {
                        GravaLog("Envio Whats X dias: " + nome + " " + cel);
                    }




                }





            }






        }

        /// <summary>
        /// Disables and stops the capture timer, which this handler does not restart. It then hands
        /// the work to background threads so the UI thread returns at once. `IsBackground` means
        /// none of these threads keeps the process alive at exit.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {

            try
            {


                // Hiding the tray icon removes any balloon still showing; `MostraBalao` shows it
                // again when needed.
                notifyIcon1.Visible = false;


                timerCapturarPedido.Enabled = false;
                timerCapturarPedido.Stop();


                new System.Threading.Thread(delegate ()
                {
                    CapturaPedidos();

                }) { IsBackground = true }.Start();



                // Delivery status is checked only when the comanda integration flag is on.
                if (Configs.IntegraVALRALINComanda)
                {
                    new System.Threading.Thread(delegate ()
                    {
                        VerificaStatusDelivery();
                    }) { IsBackground = true }.Start();
                }




                if (Configs.notificarinativos && Configs.podeusarwhats)
                {

                    // The marker name uses today's short date with slashes and backslashes
                    // replaced by hyphens, since those characters cannot appear in a file name.
                    // The run happens only when neither the relative copy nor the fixed-folder
                    // copy exists.
                    if (!File.Exists("pedidosxdias_" + DateTime.Now.ToShortDateString().Replace("/", "-").Replace("\\", "-") + ".txt"))
                    {
                        if (!File.Exists("C:\\VALRALINComanda\\selvodex\\pedidosxdias_" + DateTime.Now.ToShortDateString().Replace("/", "-").Replace("\\", "-") + ".txt"))
                        {
                            // Both marker copies are created before the worker starts, so a later
                            // tick on the same day skips the run even while the first one is still
                            // going. The streams File.Create opens are closed at once.
                            File.Create("pedidosxdias_" + DateTime.Now.ToShortDateString().Replace("/", "-").Replace("\\", "-") + ".txt").Dispose();
                            File.Create("C:\\VALRALINComanda\\selvodex\\pedidosxdias_" + DateTime.Now.ToShortDateString().Replace("/", "-").Replace("\\", "-") + ".txt").Dispose();

                            new System.Threading.Thread(delegate ()
                            {

                                ClientesSemPedidosAXdias("7");


                            }) { IsBackground = true }.Start();
                        }


                    }

                }





                GravaLog("Verificando novos pedidos...");

            }
            catch (Exception erro)
            {

                GravaLog("erro timer1 " + erro.Message);

            }




        }

        /// <summary>
        /// Rebuilds `Horarios` from the delivery database ("D") and the comanda database ("C"), and
        /// also warns when the local clock is off from the server. It returns true once the
        /// delivery hours load, even if comanda hours fail. It returns false when the server time
        /// query fails, when delivery hours fail, or on any exception.
        /// </summary>
        private bool CarregaHorarios(bool chamabotao = true)
        {




            try
            {


                // The list is replaced before any query runs, so a failure later leaves it empty
                // or partly filled.
                Horarios = new List<Horarios>();


                DataTable horaserv = Banco.consultaOn("select now() as Data");
                if (horaserv == null)
                {
                    GravaLog("Não foi possivel consultar hora online. sem conexão");
                    return false;
                }

                // The server time is parsed from its text form with the current culture.
                DateTime data = DateTime.Parse(horaserv.Rows[0]["Data"].ToString());

                TimeSpan diferenca1 = DateTime.Now - data;
                double segundos1 = diferenca1.TotalSeconds;

                // A gap of more than 300 seconds raises the warning; for example, a PC at 10:00:00
                // against a server at 10:06:00 gives -360 seconds, whose absolute value exceeds
                // 300.
                if (Math.Abs(segundos1) > 300)
                {

                    MostraBalao("ATENÇÃO: Seu computador esta com uma diferença de horários de mais de 5 minutos com o servidor SelvoDex", ToolTipIcon.Info);
                    GravaLog("Horário do PC errado: PC " + DateTime.Now.ToString() + " - servidor " + data.ToString());
                }
                else
                {
                    GravaLog("Horário do PC ok");
                }


                // The same query is sent to both databases, and the origin decides whether a row
                // becomes a "D" or a "C" entry.
                string sql1 = "SELECT diasemana AS Dia, horarioinicial AS Inicio, horariofinal AS Final, id  FROM funcionamento  where apelido = '" + EscapaSql(Configs.apelido) + "' ORDER BY Dia";

                DataTable registros = Banco.consultaOn(sql1);
                if (registros == null)
                {
                    GravaLog("Não foi possivel carregar horários, Sem horários definidos para delivery ou sem conexão");
                    MostraBalao("ATENÇÃO! Sem conexão com o Selvodex, não é possivel receber pedidos.", ToolTipIcon.Error);

                    // This blocks the calling thread for 10 seconds. The first failure then clicks
                    // the capture button. A retry made with `chamabotao` false calls itself again
                    // with false, so it keeps retrying every 10 seconds until the query succeeds
                    // or throws. The outer call returns false whatever the retry returns.
                    Thread.Sleep(10000);

                    if (chamabotao)
                    {
                        btnCapturar.PerformClick();
                    }
                    else
                    {
                        CarregaHorarios(false);
                    }

                    return false;
                }
                else
                {
                    foreach (DataRow registro in registros.Rows)
                    {
                        // The column is read as "dia" although the alias is "Dia"; `DataRow`
                        // column lookup falls back to a case-insensitive match, so this still
                        // finds it.
                        Horarios.Add(new Horarios(int.Parse(registro["dia"].ToString()), registro["Inicio"].ToString(), registro["Final"].ToString(), "D"));
                    }
                }

                // A comanda failure is only logged, and the delivery hours already loaded stay in
                // place.
                registros = Banco.consultaOnComanda(sql1);
                if (registros == null)
                {
                    GravaLog("Não foi possivel carregar horários para cardárpio digital, Sem horários definidos ou sem conexão");
                }
                else
                {
                    foreach (DataRow registro in registros.Rows)
                    {
                        Horarios.Add(new Horarios(int.Parse(registro["dia"].ToString()), registro["Inicio"].ToString(), registro["Final"].ToString(), "C"));
                    }
                }


                // Only the last table assigned to `registros` is disposed here.
                if (registros != null)
                {
                    registros.Dispose();
                }

                return true;

            }
            catch (Exception erro)
            {
                GravaLog("erro CarregaHorarios " + erro.Message);
            }


            return false;



        }

        /// <summary>
        /// Looks for an entry for today's weekday of type `Tipo` and checks it against a window
        /// from one hour before now to one hour after now. An entry counts when that window
        /// overlaps its opening hours. For example, with hours 18:00–23:00, a check at 17:10 gives
        /// an end of 18:10 ≥ 18:00 and a start of 16:10 ≤ 23:00, so it returns true. The store
        /// therefore counts as open up to an hour early and an hour after closing.
        /// </summary>
        private bool ValidaHorarioFuncionamento(string Tipo,bool gerarlog=true)
        {
            try
            {




                if (Horarios != null)
                {
                    foreach (Horarios horario in Horarios)
                    {


                        DayOfWeek diadasemana = DateTime.Now.DayOfWeek;
                        // Compared with `DayOfWeek` as an integer, so entries are matched with
                        // Sunday as 0 through Saturday as 6.
                        int diasemanatablet = horario.Dia;


                        DateTime horai = DateTime.Now.AddMinutes(-60);
                        DateTime horaf = DateTime.Now.AddMinutes(60);

                        // Near midnight the added hour wraps to the next day. At 23:30, for
                        // instance, the end becomes 00:30, which is earlier than 23:30, so the end
                        // is clamped to now. The start is clamped the same way just after
                        // midnight.
                        if (horaf.TimeOfDay < DateTime.Now.TimeOfDay)
                        {
                            horaf = DateTime.Now;
                        }

                        if (horai.TimeOfDay > DateTime.Now.TimeOfDay)
                        {
                            horai = DateTime.Now;
                        }

                        if (((int)diadasemana == diasemanatablet) && (horario.Tipo == Tipo))
                        {


                            // Overwritten by every matching entry that is checked, so it ends up
                            // holding the closing time of the last one examined.
                            Configs.horafinal = horario.Hora2;


                            if (gerarlog)
                            {
                                GravaLog("Aberto de " + horario.Hora1 + " até as " + horario.Hora2 + (Tipo == "C" ? " para comandas" : " para deliverys"));
                            }


                            // `TimeSpan.Parse` throws on text it cannot read; the catch then logs
                            // the error and returns false.
                            if ((horaf.TimeOfDay >= TimeSpan.Parse(horario.Hora1)) && (horai.TimeOfDay <= TimeSpan.Parse(horario.Hora2)))
                            {
                                return true;
                            }

                        }


                    }
                }

                return false;
            }
            catch (Exception erro)
            {
                GravaLog("erro validahorarios " + erro.Message);
                return false;
            }
        }



        /// <summary>
        /// Shows a tray balloon, or only hides the icon when `fecha` is set. The icon is hidden and
        /// shown again so the new balloon replaces the one already showing. An icon file at the
        /// fixed path replaces the current icon, and when the file is absent the existing icon
        /// stays. Errors are logged, not thrown.
        /// </summary>
        private void MostraBalao(string mensagem, ToolTipIcon icone, bool campainha = false, bool fecha = false)
        {
            try
            {
                if (fecha)
                {
                    notifyIcon1.Visible = false;
                    return;
                }

                notifyIcon1.Visible = false;


                string caminho = "c:\\VALRALINComanda\\SelvoDex\\iconerob.ico";


                if (File.Exists(caminho))
                {
                    notifyIcon1.Icon = new Icon(caminho);
                }

                notifyIcon1.BalloonTipTitle = "SelvoDex Integração";
                notifyIcon1.BalloonTipText = mensagem;
                notifyIcon1.BalloonTipIcon = icone;
                notifyIcon1.Visible = true;
                // The timeout is passed in milliseconds, 50 seconds here.
                notifyIcon1.ShowBalloonTip(50000);

                if (campainha)
                {
                    // `SoundPlayer.Play` starts playback without waiting for it to finish.
                    var tocar = new System.Media.SoundPlayer(Properties.Resources.som1);

                    tocar.Play();
                }
            }
            catch (Exception erro)
            {
                GravaLog("erro mostrabalao " + erro.Message);
            }
        }




    }
}
