/*
 * Lets a user view and change one store's online settings, product list and weekly opening hours,
 * and save the settings back to the online database. Loja_Load only lays out the panels and fills
 * the weekday combo. The data arrives later, when Timer1_Tick runs once and calls CarregaConfig,
 * then PreencheGrupos, CarregaProdutos and CarregaHorarios in that order. CarregaConfig must come
 * first, because it sets Configs.apelido, and every later query and save filters by that key.
 * Button1, Button2 and Button3 show one of the stacked panels at a time. Button4 writes each
 * setting row back through GravarConfigs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace AlviRio
{
  public partial class loja : Form
  {
    private Rectangle dragBoxFromMouseDown;
    private int rowIndexFromMouseDown;
    private int rowIndexOfItemUnderMouseToDrop;
    private IContainer components;
    private Panel pnLoja;
    private Label label1;
    private Panel pnHorarios;
    private Button btLoja;
    private Label label2;
    private DataGridView dgHorarios;
    private Panel pnProd;
    private Panel pnConfig;
    private CheckBox chkaceitar_whatsapp;
    private CheckBox chkaceitar_dinheiro;
    private CheckBox chkaceitar_cartao;
    private CheckBox chkaceitar_retirada;
    private CheckBox chkaceitar_entrega;
    private CheckBox chkaceitar_troco;
    private TextBox txlinkpicpay;
    private CheckBox chkaceitar_picpay;
    private CheckBox chkprecobairro;
    private Label label8;
    private TextBox txtaxadeentrega;
    private TextBox txvalorminentrega;
    private Label label9;
    private Label label10;
    private System.Windows.Forms.Timer timer1;
    private Panel panel7;
    private Button btSair;
    private Button button3;
    private Button button2;
    private Button button1;
    private Panel panel4;
    private TextBox textBox3;
    private DataGridView dgProdutos;
    private Label label4;
    private Button button4;
    private CheckBox chknao_obrigatorio_entrega_agendada;
    private CheckBox chkaceitar_entrega_agendada;
    private CheckBox chkaceitar_agendamento_fora_abertura_loja;
    private Button btDesativar;
    private Button btAtualiza;
    private Button button5;
    private Label label3;
    private DataGridView dgGrupo;
    private Button btGrupo;
    private Label label12;
    private Label label11;
    private Label label6;
    private TextBox txProd;
    private Label label5;
    private TextBox txEstoque;
    private TextBox txPreco;
    private Panel panel2;
    private Label lblEmpresa2;
    private Label lblEmpresa;
    private Panel pnAguarde;
    private Label label13;
    private ProgressBar progressBar1;
    private Label label16;
    private DateTimePicker Hora2;
    private Label label15;
    private DateTimePicker Hora1;
    private Label label14;
    private ComboBox cmbDiaSemana;
    private Button btSalvaHorario;
    private TextBox txtidHorario;
    private Button btCadastraHorario;
    private Button btExcluiHorario;
    private Label label17;
    private ComboBox cmbTipoHorarios;
    private Label label18;
    private ComboBox cmbTipoProdutos;
    private GroupBox groupBox1;
    private RadioButton rbTodosGrupos;
    private TableLayoutPanel tableLayoutPanel1;
    private RadioButton rbAtivosGrupos;
    private RadioButton rbInativosGrupos;
    private GroupBox groupBox2;
    private TableLayoutPanel tableLayoutPanel2;
    private RadioButton rbTodosProdutos;
    private RadioButton rbAtivosProdutos;
    private RadioButton rbInativosProdutos;
    private TextBox txtPrecoAnterior;
    private Label label20;
    private Label label19;
    private MaterialSkin.Controls.MaterialSwitch swtPromoWhats;
    private GroupBox groupBox3;
    private Button btnAlterarSenha;
    private Label label23;
    private TextBox txtnovasenha2;
    private Label label22;
    private Label label21;
    private TextBox txtsenhatual;
    private TextBox txtnovasenha;
    private GroupBox groupBox4;
    private GroupBox groupBox5;
    private Label label25;
    private RadioButton rb2horas;
    private RadioButton rb1Hora;
    private RadioButton rb30minutos;
    private RadioButton rb20minutos;
    private RadioButton rb10minutos;
    private RadioButton rb5minutos;
    private Button button6;
    private Panel panelCupons;
    private Label label7;
    private Button btnInativarCupom;
    private Button btnCriarCupom;
    private TextBox txtId;
    private Button btnSalvarCupom;
    private DataGridView dgCupons;
    private ComboBox cmbStatus;
    private Label label33;
    private ComboBox cmbPrimeiracompra;
    private Label label32;
    private Label label31;
    private TextBox txtqtdmaximacupom;
    private DateTimePicker dtpfinalcupom;
    private Label label30;
    private DateTimePicker dtpinicialcupom;
    private ComboBox cmbtipocupom;
    private Label label29;
    private TextBox txtvalorminimocupom;
    private Label label28;
    private TextBox qtdmaximacupom;
    private Label label27;
    private TextBox txtvalorcupom;
    private Label label26;
    private Label label24;
    private TextBox txtcupom;
    private Button button7;
    private ListBox listBox1;

    //variaveis Globais
    string ProdAtivo = "";
    /// <summary>
    /// Together with ProdAtivo, NomeProduto is filled by SelecionaProduto from the current product
    /// row. GrupoAtivo and NomeGrupo are filled the same way by SelecionaGrupo, so they hold
    /// whatever was last selected.
    /// </summary>
    string NomeProduto = "";
    string GrupoAtivo = "";
    string NomeGrupo = "";

    public loja()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Doubles every backslash and every single quote so the value can sit inside a quoted SQL
    /// literal. For example, O'Neil\x becomes O''Neil\\x. A null input comes back as null
    /// unchanged. Every query in this form that embeds a variable string passes it through here.
    /// </summary>
    private static string EscapaSql(string valor)
    {
      if (valor == null) return valor;
      return valor.Replace("\\", "\\\\").Replace("'", "''");
    }

    private void Label6_Click(object sender, EventArgs e)
    {

    }

    private void BtSair_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Puts every content panel at the same point so they overlap, and visibility alone decides
    /// which one shows. pnAguarde stays visible until CarregaConfig hides it after the data loads.
    /// </summary>
    private void Loja_Load(object sender, EventArgs e)
    {
      //posiciona paineis
      this.pnConfig.Location = new Point(188, 141);
      this.pnProd.Location = new Point(188, 141);
      this.pnHorarios.Location = new Point(188, 141);
      this.pnAguarde.Location = new Point(96, 196);
      this.panelCupons.Location = new Point(188, 141);
      //liga aguarde
      this.pnAguarde.Visible = true;
      //esconde paineis
      this.pnConfig.Visible = true;
      this.pnProd.Visible = false;
      this.pnHorarios.Visible = false;
      this.panelCupons.Visible = false;

      //combo dias semana
      this.cmbDiaSemana.DisplayMember = "Text";
      // Each item shows the day name and keeps its number as the value. The numbers 0 (Domingo) to
      // 6 (Sábado) follow the same numbering that CarregaHorarios decodes from the diasemana
      // column.
      this.cmbDiaSemana.ValueMember = "Value";
      cmbTipoHorarios.Text = "Delivery";



      var items = new[] {
      new { Text = "Domingo", Value = "0" },
      new { Text = "Segunda", Value = "1" },
      new { Text = "Terça", Value = "2" },
      new { Text = "Quarta", Value = "3" },
      new { Text = "Quinta", Value = "4" },
      new { Text = "Sexta", Value = "5" },
      new { Text = "Sábado", Value = "6" },
};
      this.cmbDiaSemana.DataSource = items;
    }

    /// <summary>
    /// Looks up the company by activation code, then reads that company's key/value rows from the
    /// config table into Configs and into the checkboxes and text boxes. If either query returns
    /// null, it shows a warning, closes the form and returns before changing anything further.
    /// </summary>
    private void CarregaConfig()
    {
      DataTable logemp = Banco.consultaOn("select glob, nome, email, whats, robotswhatstempo from empresa where codigoativacao = '" + EscapaSql(Configs.Ativacao) + "'");
      if (logemp == null)
      {
        MessageBox.Show("Erro buscando sua chave de ativação online, verifique se está conectado e se a chave esta correta", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.Close();
        return;
      }

      // Only the first company row is read. int.Parse throws if the column holds something that is
      // not an integer.
      int intervaloRobo = int.Parse(logemp.Rows[0]["robotswhatstempo"].ToString());
      // Values that match no radio button fall back to 20 minutes. For example, a stored 45 checks
      // rb20minutos, exactly as 20 would.
      switch (intervaloRobo)
      {
        case 5:
          rb5minutos.Checked = true;
          break;
        case 10:
          rb10minutos.Checked = true;
          break;
        case 20:
          rb20minutos.Checked = true;
          break;
        case 30:
          rb30minutos.Checked = true;
          break;
        case 60:
          rb1Hora.Checked = true;
          break;
        case 120:
          rb2horas.Checked = true;
          break;
        default:
          rb20minutos.Checked = true;
          break;
      }

      // apelido from the glob column is the key that every later query and save in this form
      // filters by.
      Configs.apelido = logemp.Rows[0]["glob"].ToString();
      Configs.NomeEmpresa = logemp.Rows[0]["nome"].ToString();
      Configs.whats = logemp.Rows[0]["whats"].ToString();
      Configs.email = logemp.Rows[0]["email"].ToString();
      DataTable configuracoes = Banco.consultaOn("select * from config where apelido = '" + EscapaSql(Configs.apelido) + "'");
      if (configuracoes == null)
      {
        MessageBox.Show("Não foi possivel carregar as configurações online do sistema", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        this.Close();
        return;
      }
      else
      {

        // Lets the form repaint before the loop runs.
        System.Windows.Forms.Application.DoEvents();
        // Each row holds one variavel/valor pair. Every if tests the same row against one known
        // key, and rows with unknown keys are skipped. A key with no row leaves its control in its
        // designer state.
        foreach (DataRow logconfig in configuracoes.Rows)
        {
          if (logconfig["variavel"].ToString() == "fechado")
          {
            // A value of "0" means the store is open. Any other value, including an empty one,
            // shows the store as closed in red.
            if (logconfig["valor"].ToString() == "0")
            {
              btLoja.Text = "Loja Aberta";
              pnLoja.BackColor = Color.Green;
            }
            else
            {
              btLoja.Text = "Loja Fechada";
              pnLoja.BackColor = Color.Red;
            }
          }
          if (logconfig["variavel"].ToString() == "endereco")
          {
            Configs.EnderecoEmpresa = logconfig["valor"].ToString();
          }
          if (logconfig["variavel"].ToString() == "cidade")
          {
            Configs.CidadeEmpresa = logconfig["valor"].ToString();
          }
          if (logconfig["variavel"].ToString() == "estado")
          {
            Configs.EstadoEmpresa = logconfig["valor"].ToString();
          }
          //taxa de entrega
          if (logconfig["variavel"].ToString() == "taxadeentrega")
          {
            txtaxadeentrega.Text = logconfig["valor"].ToString();
          }
          //link picpay
          if (logconfig["variavel"].ToString() == "linkpicpay")
          {
            txlinkpicpay.Text = logconfig["valor"].ToString();
          }
          //valor minimo entrega
          if (logconfig["variavel"].ToString() == "valorminentrega")
          {
            txvalorminentrega.Text = logconfig["valor"].ToString();
          }
          //aceitar whatsapps
          if (logconfig["variavel"].ToString() == "aceitar_whatsapp")
          {
            // For this flag and each one below, only "1" checks the box, and any other value
            // clears it. GravarConfigs writes the boxes back as "1" or "0".
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_whatsapp.Checked = true;
            }
            else
            {
              chkaceitar_whatsapp.Checked = false;
            }
          }
          //aceitar picpay
          if (logconfig["variavel"].ToString() == "aceitar_picpay")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_picpay.Checked = true;
            }
            else
            {
              chkaceitar_picpay.Checked = false;
            }
          }
          //aceitar dinheiro
          if (logconfig["variavel"].ToString() == "aceitar_dinheiro")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_dinheiro.Checked = true;
            }
            else
            {
              chkaceitar_dinheiro.Checked = false;
            }
          }
          //aceitar cartao
          if (logconfig["variavel"].ToString() == "aceitar_cartao")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_cartao.Checked = true;
            }
            else
            {
              chkaceitar_cartao.Checked = false;
            }
          }
          //aceitar entrega
          if (logconfig["variavel"].ToString() == "aceitar_entrega")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_entrega.Checked = true;
            }
            else
            {
              chkaceitar_entrega.Checked = false;
            }
          }
          //aceitar retirada
          if (logconfig["variavel"].ToString() == "aceitar_retirada")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_retirada.Checked = true;
            }
            else
            {
              chkaceitar_retirada.Checked = false;
            }
          }
          //aceitar troco
          if (logconfig["variavel"].ToString() == "aceitar_troco")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_troco.Checked = true;
            }
            else
            {
              chkaceitar_troco.Checked = false;
            }
          }

          //aceitar cobrar por bairro
          if (logconfig["variavel"].ToString() == "precobairro")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkprecobairro.Checked = true;
            }
            else
            {
              chkprecobairro.Checked = false;
            }
          }

          //aceitar_entrega_agendada
          if (logconfig["variavel"].ToString() == "aceitar_entrega_agendada")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_entrega_agendada.Checked = true;
            }
            else
            {
              chkaceitar_entrega_agendada.Checked = false;
            }
          }

          //aceitar_agendamento_fora_abertura_loja
          if (logconfig["variavel"].ToString() == "aceitar_agendamento_fora_abertura_loja")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chkaceitar_agendamento_fora_abertura_loja.Checked = true;
            }
            else
            {
              chkaceitar_agendamento_fora_abertura_loja.Checked = false;
            }
          }

          //nao_obrigatorio_entrega_agendada
          if (logconfig["variavel"].ToString() == "nao_obrigatorio_entrega_agendada")
          {
            if (logconfig["valor"].ToString() == "1")
            {
              chknao_obrigatorio_entrega_agendada.Checked = true;
            }
            else
            {
              chknao_obrigatorio_entrega_agendada.Checked = false;
            }
          }
        }
      }
      // Reached only when both queries succeeded, so the title and the hidden wait panel reflect
      // loaded data.
      this.Text = "Configurações: " + Configs.NomeEmpresa;
      pnAguarde.Visible = false;


    }

    private void CarregaGrupos()
    {
    }

    private void CarregaProdutos(string idGrupo, string pesquisa = "")
    {
      string xativo = "";
      if (this.rbAtivosProdutos.Checked)
      {
        xativo += "AND ativo='S' ";
      }

      if (this.rbInativosProdutos.Checked)
      {
        xativo += "AND ativo='N' ";
      }


      if (pesquisa != "")
      {
        // pesquisa is replaced by the whole SQL fragment. The fragment starts with AND and ends
        // with a space, so it can sit directly before ORDER BY.
        pesquisa = " AND (descricao LIKE '%" + EscapaSql(pesquisa) + "%' OR codigo LIKE '%" + EscapaSql(pesquisa) + "%') ";
      }


      // The column aliases here are the cell names that SelecionaProduto reads, and their order
      // makes estoque column index 3, which DgProdutos_CellFormatting relies on. Example: idGrupo
      // "7", Ativos checked and search "pizza" give ... AND idgrupo = '7' AND ativo='S'  AND
      // (descricao LIKE '%pizza%' OR codigo LIKE '%pizza%') ORDER BY descricao.
      string comando = "select codigo, descricao AS Descrição, preco_v AS Preço, estoque, ativo, Preco_A as 'Preço Anterior', promowhats  from produtos where apelido = '" + EscapaSql(Configs.apelido) + "' " +
                         (idGrupo == "" ? "" : "AND idgrupo = '" + EscapaSql(idGrupo) + "'") + " " + xativo + pesquisa + "ORDER BY descricao";



      // The combo chooses the data source. "Delivery" queries through consultaOn, and any other
      // text queries through consultaOnComanda with the same SQL.
      if (cmbTipoProdutos.Text == "Delivery")
      {
        dgProdutos.DataSource = Banco.consultaOn(comando);
      }
      else
      {
        dgProdutos.DataSource = Banco.consultaOnComanda(comando);
      }
    }

    /// <summary>
    /// Loads the opening hours into dgHorarios. The id column is carried along with the translated
    /// day name and the start and end times.
    /// </summary>
    private void CarregaHorarios()
    {

      // Ordered by day number (0 Sunday to 6 Saturday), so the week reads in order.
      string comando = "SELECT   case when diasemana = 0 then 'Domingo' " +
                                      @" when diasemana = 1 then 'Segunda' 
                                     when diasemana = 2 then 'Terça' 
                                     when diasemana = 3 then 'Quarta' 
                                     when diasemana = 4 then 'Quinta' 
                                     when diasemana = 5 then 'Sexta' 
                                     when diasemana = 6 then 'Sábado' ELSE NULL END AS Dia, " +
                                     "horarioinicial AS Inicio, horariofinal AS Final, id  " +
                                    " FROM funcionamento  where apelido = '" + EscapaSql(Configs.apelido) + "' " +
                                    " ORDER BY diasemana";

      // Same source choice as in CarregaProdutos, but driven by cmbTipoHorarios. Loja_Load presets
      // that combo to "Delivery".
      if (cmbTipoHorarios.Text == "Delivery")
      {
        dgHorarios.DataSource = Banco.consultaOn(comando);
      }
      else
      {
        dgHorarios.DataSource = Banco.consultaOnComanda(comando);
      }

    }

    /// <summary>
    /// Runs the initial data load once. Stopping the timer first keeps the tick from firing again
    /// while the slow queries are still running.
    /// </summary>
    private void Timer1_Tick(object sender, EventArgs e)
    {
      timer1.Stop();
      timer1.Enabled = false;

      CarregaConfig();
      // CarregaConfig may have closed the form on a failed query, so the remaining loads stop here
      // when the form is gone.
      if (IsDisposed)
      {
        return;
      }
      lblEmpresa.Text = Configs.NomeEmpresa;
      lblEmpresa2.Text = Configs.EnderecoEmpresa + "\n" + Configs.CidadeEmpresa + " - " + Configs.EstadoEmpresa +
                          "\nWhatsapp: " + Configs.whats + " - e-mail: " + Configs.email;
      pnAguarde.Visible = true;

      System.Windows.Forms.Application.DoEvents();
      // Set before CarregaProdutos so the first product list comes from the consultaOn source.
      cmbTipoProdutos.Text = "Delivery";

      // Each step is separated by DoEvents so the wait panel and the grids repaint between
      // queries.
      PreencheGrupos();

      System.Windows.Forms.Application.DoEvents();

      CarregaProdutos("");

      System.Windows.Forms.Application.DoEvents();
      CarregaHorarios();
      System.Windows.Forms.Application.DoEvents();
      pnAguarde.Visible = false;
    }

    /// <summary>
    /// Button1, Button2 and Button3 each show one panel (settings, products or hours) and hide the
    /// other three, since all of them share the same location.
    /// </summary>
    private void Button1_Click(object sender, EventArgs e)
    {
      pnConfig.Visible = true;
      pnProd.Visible = false;
      pnHorarios.Visible = false;
      panelCupons.Visible = false;
    }

    private void Button2_Click(object sender, EventArgs e)
    {
      pnConfig.Visible = false;
      pnProd.Visible = true;
      pnHorarios.Visible = false;
      panelCupons.Visible = false;

    }

    private void BtSair_Click_1(object sender, EventArgs e)
    {
      this.Close();
    }

    private void Button3_Click(object sender, EventArgs e)
    {
      pnConfig.Visible = false;
      pnProd.Visible = false;
      pnHorarios.Visible = true;
      panelCupons.Visible = false;
    }

    /// <summary>
    /// Saves the settings on a background thread. IsBackground lets the process exit even if the
    /// save is still running.
    /// </summary>
    private void Button4_Click(object sender, EventArgs e)
    {
      //GRAVA CONFIGS

      Thread t = new Thread(() =>
      {
        GravarConfigs();
      })
      { IsBackground = true };
      t.Start();

      System.Windows.Forms.Application.DoEvents();
    }

    /// <summary>
    /// Writes all fourteen settings. For each key it checks whether a config row exists for this
    /// apelido, updates the row if it does and inserts it if not. The whole body runs on the UI
    /// thread through Invoke, so the controls are read from their owning thread, and the calling
    /// thread waits until it is done.
    /// </summary>
    void GravarConfigs()
    {
      this.Invoke((MethodInvoker)delegate ()
      {
        pnAguarde.Visible = true;
        progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
        progressBar1.Minimum = 0;
        // There are fourteen commands at indexes 0 to 13, and the loop sets the bar to the index
        // before each command, so the bar reaches its maximum on the last one.
        progressBar1.Maximum = 13;
        System.Windows.Forms.Application.DoEvents();

        // The settings panel stays disabled until the loop ends or fails, so its values cannot
        // change partway through the save.
        pnConfig.Enabled = false;

        // Each row i holds three strings for one setting: column 0 is the UPDATE, column 1 is the
        // variavel key used for the existence check, and column 2 is the INSERT. All three columns
        // must list the settings in the same order.
        string[,] comandos = new string[14, 3];
        // Commas in the two money fields become dots before saving. For example, "5,50" is stored
        // as "5.50".
        comandos[0, 0] = "Update config set valor = '" + EscapaSql(txtaxadeentrega.Text.Replace(",", ".")) + "' where variavel = 'taxadeentrega' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[1, 0] = "Update config set valor = '" + EscapaSql(txlinkpicpay.Text) + "' where variavel = 'linkpicpay' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[2, 0] = "Update config set valor = '" + EscapaSql(txvalorminentrega.Text.Replace(",", ".")) + "' where variavel = 'valorminentrega' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[3, 0] = "Update config set valor = '" + (chkaceitar_whatsapp.Checked ? "1" : "0") + "' where variavel = 'aceitar_whatsapp' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[4, 0] = "Update config set valor = '" + (chkaceitar_picpay.Checked ? "1" : "0") + "' where variavel = 'aceitar_picpay' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[5, 0] = "Update config set valor = '" + (chkaceitar_dinheiro.Checked ? "1" : "0") + "' where variavel = 'aceitar_dinheiro' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[6, 0] = "Update config set valor = '" + (chkaceitar_cartao.Checked ? "1" : "0") + "' where variavel = 'aceitar_cartao' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[7, 0] = "Update config set valor = '" + (chkaceitar_entrega.Checked ? "1" : "0") + "' where variavel = 'aceitar_entrega' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[8, 0] = "Update config set valor = '" + (chkaceitar_retirada.Checked ? "1" : "0") + "' where variavel = 'aceitar_retirada' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[9, 0] = "Update config set valor = '" + (chkaceitar_troco.Checked ? "1" : "0") + "' where variavel = 'aceitar_troco' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[10, 0] = "Update config set valor = '" + (chkprecobairro.Checked ? "1" : "0") + "' where variavel = 'precobairro' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[11, 0] = "Update config set valor = '" + (chkaceitar_entrega_agendada.Checked ? "1" : "0") + "' where variavel = 'aceitar_entrega_agendada' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[12, 0] = "Update config set valor = '" + (chkaceitar_agendamento_fora_abertura_loja.Checked ? "1" : "0") + "' where variavel = 'aceitar_agendamento_fora_abertura_loja' and apelido = '" + EscapaSql(Configs.apelido) + "'";
        comandos[13, 0] = "Update config set valor = '" + (chknao_obrigatorio_entrega_agendada.Checked ? "1" : "0") + "' where variavel = 'nao_obrigatorio_entrega_agendada' and apelido = '" + EscapaSql(Configs.apelido) + "'";

        comandos[0, 1] = "taxadeentrega";
        comandos[1, 1] = "linkpicpay";
        comandos[2, 1] = "valorminentrega";
        comandos[3, 1] = "aceitar_whatsapp";
        comandos[4, 1] = "aceitar_picpay";
        comandos[5, 1] = "aceitar_dinheiro";
        comandos[6, 1] = "aceitar_cartao";
        comandos[7, 1] = "aceitar_entrega";
        comandos[8, 1] = "aceitar_retirada";
        comandos[9, 1] = "aceitar_troco";
        comandos[10, 1] = "precobairro";
        comandos[11, 1] = "aceitar_entrega_agendada";
        comandos[12, 1] = "aceitar_agendamento_fora_abertura_loja";
        comandos[13, 1] = "nao_obrigatorio_entrega_agendada";

        comandos[0, 2] = "insert into config (variavel, valor, apelido) values ('taxadeentrega','" + EscapaSql(txtaxadeentrega.Text.Replace(",", ".")) + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[1, 2] = "insert into config (variavel, valor, apelido) values ('linkpicpay','" + EscapaSql(txlinkpicpay.Text) + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[2, 2] = "insert into config (variavel, valor, apelido) values ('valorminentrega','" + EscapaSql(txvalorminentrega.Text.Replace(",", ".")) + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[3, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_whatsapp','" + (chkaceitar_whatsapp.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[4, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_picpay','" + (chkaceitar_picpay.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[5, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_dinheiro','" + (chkaceitar_dinheiro.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[6, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_cartao','" + (chkaceitar_cartao.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[7, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_entrega','" + (chkaceitar_entrega.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[8, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_retirada','" + (chkaceitar_retirada.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[9, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_troco','" + (chkaceitar_troco.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[10, 2] = "insert into config (variavel, valor, apelido) values ('precobairro','" + (chkprecobairro.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[11, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_entrega_agendada','" + (chkaceitar_entrega_agendada.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[12, 2] = "insert into config (variavel, valor, apelido) values ('aceitar_agendamento_fora_abertura_loja','" + (chkaceitar_agendamento_fora_abertura_loja.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";
        comandos[13, 2] = "insert into config (variavel, valor, apelido) values ('nao_obrigatorio_entrega_agendada','" + (chknao_obrigatorio_entrega_agendada.Checked ? "1" : "0") + "','" + EscapaSql(Configs.apelido) + "')";

        for (int i = 0; i < (comandos.GetLength(0)); i++)
        {
          progressBar1.Value = i;
          System.Windows.Forms.Application.DoEvents();
          DataTable logconfig = Banco.consultaOn("select variavel from config where variavel = '" + comandos[i, 1] + "' and apelido = '" + EscapaSql(Configs.apelido) + "'");
          // A null result from the lookup is taken to mean there is no row for this key yet, so
          // the INSERT from column 2 runs.
          if (logconfig == null)
          {
            // On the first failing command, the error is logged and shown with its index, the
            // panel is re-enabled and the method returns. Settings before that index stay written,
            // and the later ones are never attempted.
            if (!Banco.ComandoSqlOn(comandos[i, 2]))
            {
              log.GravaLog("erro gravando " + comandos[i, 2]);
              MessageBox.Show("Erro inserindo configurações online " + i, "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              pnConfig.Enabled = true;
              pnAguarde.Visible = false;
              return;
            }
            else
            {
              pnAguarde.Visible = true;
              System.Windows.Forms.Application.DoEvents();
            }
          }
          else
          {
            if (!Banco.ComandoSqlOn(comandos[i, 0]))
            {
              log.GravaLog("erro gravando " + comandos[i, 0]);
              MessageBox.Show("Erro gravando configurações online " + i, "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              pnConfig.Enabled = true;
              pnAguarde.Visible = false;
              return;
            }
            else
            {
              pnAguarde.Visible = true;
              System.Windows.Forms.Application.DoEvents();
            }

          }

        }

        // Reached only when all fourteen commands succeeded. The bar is put back to Marquee for
        // the next time the wait panel is used.
        MessageBox.Show("Configurações gravadas com sucesso!", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Information);
        pnConfig.Enabled = true;
        pnAguarde.Visible = false;
        progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      });

    }

    private void DgProdutos_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

    }

    /// <summary>
    /// Copies the current product row into the edit fields and into ProdAtivo and NomeProduto. Rows
    /// with an empty codigo are ignored. The cell names are the aliases from CarregaProdutos, so
    /// renaming an alias there breaks these lookups.
    /// </summary>
    private void SelecionaProduto()
    {
      if (dgProdutos.CurrentRow != null && dgProdutos.CurrentRow.Cells["codigo"].Value.ToString() != "")
      {
        ProdAtivo = dgProdutos.CurrentRow.Cells["codigo"].Value.ToString();
        NomeProduto = dgProdutos.CurrentRow.Cells["descrição"].Value.ToString();
        txEstoque.Text = dgProdutos.CurrentRow.Cells["estoque"].Value.ToString();
        txProd.Text = dgProdutos.CurrentRow.Cells["descrição"].Value.ToString();
        txPreco.Text = dgProdutos.CurrentRow.Cells["preço"].Value.ToString();
        txtPrecoAnterior.Text = dgProdutos.CurrentRow.Cells["Preço Anterior"].Value.ToString();
        // Only a stored "S" turns the switch on, and any other value turns it off.
        swtPromoWhats.Checked = dgProdutos.CurrentRow.Cells["promowhats"].Value.ToString()
             .Equals("S");
       }


    }

    /// <summary>
    /// Reloads the product grid for the selected group and remembers the group's id and name. It
    /// runs through Invoke, so it can also be called from a non-UI thread. The call to
    /// CarregaProdutos passes no search text, so any search filter is dropped.
    /// </summary>
    private void SelecionaGrupo()
    {
      this.Invoke((MethodInvoker)delegate ()
      {
        if (dgGrupo.CurrentRow != null && dgGrupo.CurrentRow.Cells["idgrupo"].Value.ToString() != "")
        {
          CarregaProdutos(dgGrupo.CurrentRow.Cells["idgrupo"].Value.ToString());
          GrupoAtivo = dgGrupo.CurrentRow.Cells["idgrupo"].Value.ToString();
          NomeGrupo = dgGrupo.CurrentRow.Cells["Nome"].Value.ToString();
          // The button offers the opposite of the current state: an active group ("S") shows
          // "Desativar Grupo" in salmon, and any other value shows "Ativar Grupo" in green.
          if (dgGrupo.CurrentRow.Cells["Ativo"].Value.ToString() == "S")
          {
            btGrupo.Text = "Desativar Grupo";
            btGrupo.BackColor = Color.LightSalmon;
          }
          else
          {
            btGrupo.Text = "Ativar Grupo";
            btGrupo.BackColor = Color.LightGreen;
          }
        }
      });

    }

    /// <summary>
    /// Colors each group row green when ativo is "S" and salmon otherwise. Any exception, such as a
    /// null cell value, is swallowed, and that row keeps its previous color.
    /// </summary>
    private void DgGrupo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      try
      {
        DataGridViewRow row = this.dgGrupo.Rows[e.RowIndex];
        if (row.Cells["ativo"].Value.ToString() == "S")
        {
          row.DefaultCellStyle.BackColor = Color.LightGreen;
        }
        else
        {
          row.DefaultCellStyle.BackColor = Color.LightSalmon;
        }
      }
      catch
      {

      }
    }

    private void DgProdutos_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      try
      {
        DataGridViewRow row = this.dgProdutos.Rows[e.RowIndex];
        // The row style is set only while column 3 (estoque) is being formatted, so it changes
        // once per row instead of once per cell. Any exception leaves the row's color as it was.
        if (e.ColumnIndex == 3)
        {
          if (row.Cells["ativo"].Value.ToString() == "S")
          {
            row.DefaultCellStyle.BackColor = Color.LightGreen;
          }
          else
          {
            row.DefaultCellStyle.BackColor = Color.LightSalmon;
          }
        }
      }
      catch
      {

      }
    }
  }
}
