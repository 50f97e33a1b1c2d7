namespace AlviRio
{
  partial class loja
  {
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.panel2 = new System.Windows.Forms.Panel();
      this.lblEmpresa = new System.Windows.Forms.Label();
      this.lblEmpresa2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.pnLoja = new System.Windows.Forms.Panel();
      this.btLoja = new System.Windows.Forms.Button();
      this.panel7 = new System.Windows.Forms.Panel();
      this.button1 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.button3 = new System.Windows.Forms.Button();
      this.button6 = new System.Windows.Forms.Button();
      this.btSair = new System.Windows.Forms.Button();
      this.pnAguarde = new System.Windows.Forms.Panel();
      this.label13 = new System.Windows.Forms.Label();
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.pnConfig = new System.Windows.Forms.Panel();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.chkaceitar_whatsapp = new System.Windows.Forms.CheckBox();
      this.chkaceitar_dinheiro = new System.Windows.Forms.CheckBox();
      this.chkaceitar_cartao = new System.Windows.Forms.CheckBox();
      this.chkaceitar_picpay = new System.Windows.Forms.CheckBox();
      this.chkaceitar_troco = new System.Windows.Forms.CheckBox();
      this.chkaceitar_entrega = new System.Windows.Forms.CheckBox();
      this.chkaceitar_retirada = new System.Windows.Forms.CheckBox();
      this.chkprecobairro = new System.Windows.Forms.CheckBox();
      this.chkaceitar_entrega_agendada = new System.Windows.Forms.CheckBox();
      this.chkaceitar_agendamento_fora_abertura_loja = new System.Windows.Forms.CheckBox();
      this.chknao_obrigatorio_entrega_agendada = new System.Windows.Forms.CheckBox();
      this.label8 = new System.Windows.Forms.Label();
      this.txtaxadeentrega = new System.Windows.Forms.TextBox();
      this.label9 = new System.Windows.Forms.Label();
      this.txvalorminentrega = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.txlinkpicpay = new System.Windows.Forms.TextBox();
      this.button4 = new System.Windows.Forms.Button();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.label21 = new System.Windows.Forms.Label();
      this.txtsenhatual = new System.Windows.Forms.TextBox();
      this.label22 = new System.Windows.Forms.Label();
      this.txtnovasenha = new System.Windows.Forms.TextBox();
      this.label23 = new System.Windows.Forms.Label();
      this.txtnovasenha2 = new System.Windows.Forms.TextBox();
      this.btnAlterarSenha = new System.Windows.Forms.Button();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.label25 = new System.Windows.Forms.Label();
      this.rb5minutos = new System.Windows.Forms.RadioButton();
      this.rb10minutos = new System.Windows.Forms.RadioButton();
      this.rb20minutos = new System.Windows.Forms.RadioButton();
      this.rb30minutos = new System.Windows.Forms.RadioButton();
      this.rb1Hora = new System.Windows.Forms.RadioButton();
      this.rb2horas = new System.Windows.Forms.RadioButton();
      this.pnProd = new System.Windows.Forms.Panel();
      this.label18 = new System.Windows.Forms.Label();
      this.cmbTipoProdutos = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.textBox3 = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.rbTodosGrupos = new System.Windows.Forms.RadioButton();
      this.rbAtivosGrupos = new System.Windows.Forms.RadioButton();
      this.rbInativosGrupos = new System.Windows.Forms.RadioButton();
      this.dgGrupo = new System.Windows.Forms.DataGridView();
      this.btGrupo = new System.Windows.Forms.Button();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.rbTodosProdutos = new System.Windows.Forms.RadioButton();
      this.rbAtivosProdutos = new System.Windows.Forms.RadioButton();
      this.rbInativosProdutos = new System.Windows.Forms.RadioButton();
      this.dgProdutos = new System.Windows.Forms.DataGridView();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label5 = new System.Windows.Forms.Label();
      this.txProd = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.txPreco = new System.Windows.Forms.TextBox();
      this.label19 = new System.Windows.Forms.Label();
      this.txtPrecoAnterior = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.txEstoque = new System.Windows.Forms.TextBox();
      this.label20 = new System.Windows.Forms.Label();
      this.swtPromoWhats = new MaterialSkin.Controls.MaterialSwitch();
      this.label12 = new System.Windows.Forms.Label();
      this.btAtualiza = new System.Windows.Forms.Button();
      this.button5 = new System.Windows.Forms.Button();
      this.btDesativar = new System.Windows.Forms.Button();
      this.pnHorarios = new System.Windows.Forms.Panel();
      this.label17 = new System.Windows.Forms.Label();
      this.cmbTipoHorarios = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.dgHorarios = new System.Windows.Forms.DataGridView();
      this.label14 = new System.Windows.Forms.Label();
      this.cmbDiaSemana = new System.Windows.Forms.ComboBox();
      this.label15 = new System.Windows.Forms.Label();
      this.Hora1 = new System.Windows.Forms.DateTimePicker();
      this.label16 = new System.Windows.Forms.Label();
      this.Hora2 = new System.Windows.Forms.DateTimePicker();
      this.txtidHorario = new System.Windows.Forms.TextBox();
      this.btCadastraHorario = new System.Windows.Forms.Button();
      this.btSalvaHorario = new System.Windows.Forms.Button();
      this.btExcluiHorario = new System.Windows.Forms.Button();
      this.panelCupons = new System.Windows.Forms.Panel();
      this.label7 = new System.Windows.Forms.Label();
      this.label24 = new System.Windows.Forms.Label();
      this.txtcupom = new System.Windows.Forms.TextBox();
      this.label26 = new System.Windows.Forms.Label();
      this.txtvalorcupom = new System.Windows.Forms.TextBox();
      this.label29 = new System.Windows.Forms.Label();
      this.cmbtipocupom = new System.Windows.Forms.ComboBox();
      this.label28 = new System.Windows.Forms.Label();
      this.txtvalorminimocupom = new System.Windows.Forms.TextBox();
      this.label27 = new System.Windows.Forms.Label();
      this.txtqtdmaximacupom = new System.Windows.Forms.TextBox();
      this.qtdmaximacupom = new System.Windows.Forms.TextBox();
      this.txtId = new System.Windows.Forms.TextBox();
      this.label30 = new System.Windows.Forms.Label();
      this.dtpinicialcupom = new System.Windows.Forms.DateTimePicker();
      this.label31 = new System.Windows.Forms.Label();
      this.dtpfinalcupom = new System.Windows.Forms.DateTimePicker();
      this.label32 = new System.Windows.Forms.Label();
      this.cmbPrimeiracompra = new System.Windows.Forms.ComboBox();
      this.label33 = new System.Windows.Forms.Label();
      this.cmbStatus = new System.Windows.Forms.ComboBox();
      this.btnCriarCupom = new System.Windows.Forms.Button();
      this.btnSalvarCupom = new System.Windows.Forms.Button();
      this.btnInativarCupom = new System.Windows.Forms.Button();
      this.button7 = new System.Windows.Forms.Button();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.dgCupons = new System.Windows.Forms.DataGridView();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.panel2.SuspendLayout();
      this.pnLoja.SuspendLayout();
      this.panel7.SuspendLayout();
      this.pnAguarde.SuspendLayout();
      this.pnConfig.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.pnProd.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgGrupo)).BeginInit();
      this.groupBox2.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgProdutos)).BeginInit();
      this.panel4.SuspendLayout();
      this.pnHorarios.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgHorarios)).BeginInit();
      this.panelCupons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgCupons)).BeginInit();
      this.SuspendLayout();
      // 
      // panel2
      // 
      this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
      this.panel2.Controls.Add(this.lblEmpresa);
      this.panel2.Controls.Add(this.lblEmpresa2);
      this.panel2.Controls.Add(this.label1);
      this.panel2.Controls.Add(this.pnLoja);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1100, 133);
      // 
      // lblEmpresa
      // 
      this.lblEmpresa.AutoSize = true;
      this.lblEmpresa.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
      this.lblEmpresa.Location = new System.Drawing.Point(12, 14);
      this.lblEmpresa.Name = "lblEmpresa";
      this.lblEmpresa.Text = "Minha Loja";
      // 
      // lblEmpresa2
      // 
      this.lblEmpresa2.AutoSize = true;
      this.lblEmpresa2.Location = new System.Drawing.Point(15, 56);
      this.lblEmpresa2.Name = "lblEmpresa2";
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(880, 22);
      this.label1.Name = "label1";
      this.label1.Text = "Status da loja (clique para alterar)";
      // 
      // pnLoja
      // 
      this.pnLoja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.pnLoja.BackColor = System.Drawing.Color.Gray;
      this.pnLoja.Controls.Add(this.btLoja);
      this.pnLoja.Location = new System.Drawing.Point(880, 42);
      this.pnLoja.Name = "pnLoja";
      this.pnLoja.Padding = new System.Windows.Forms.Padding(5);
      this.pnLoja.Size = new System.Drawing.Size(200, 64);
      // 
      // btLoja
      // 
      this.btLoja.BackColor = System.Drawing.Color.White;
      this.btLoja.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btLoja.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
      this.btLoja.Name = "btLoja";
      this.btLoja.Text = "Loja";
      this.btLoja.UseVisualStyleBackColor = false;
      this.btLoja.Click += new System.EventHandler(this.BtLoja_Click);
      // 
      // panel7
      // 
      this.panel7.BackColor = System.Drawing.Color.Gainsboro;
      this.panel7.Controls.Add(this.button1);
      this.panel7.Controls.Add(this.button2);
      this.panel7.Controls.Add(this.button3);
      this.panel7.Controls.Add(this.button6);
      this.panel7.Controls.Add(this.btSair);
      this.panel7.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel7.Location = new System.Drawing.Point(0, 133);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(180, 547);
      // 
      // button1
      // 
      this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.button1.Location = new System.Drawing.Point(10, 12);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(160, 45);
      this.button1.Text = "Configurações";
      this.button1.Click += new System.EventHandler(this.Button1_Click);
      // 
      // button2
      // 
      this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.button2.Location = new System.Drawing.Point(10, 65);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(160, 45);
      this.button2.Text = "Produtos";
      this.button2.Click += new System.EventHandler(this.Button2_Click);
      // 
      // button3
      // 
      this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.button3.Location = new System.Drawing.Point(10, 118);
      this.button3.Name = "button3";
      this.button3.Size = new System.Drawing.Size(160, 45);
      this.button3.Text = "Horários";
      this.button3.Click += new System.EventHandler(this.Button3_Click);
      // 
      // button6
      // 
      this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.button6.Location = new System.Drawing.Point(10, 171);
      this.button6.Name = "button6";
      this.button6.Size = new System.Drawing.Size(160, 45);
      this.button6.Text = "Cupons";
      this.button6.Click += new System.EventHandler(this.button6_Click_2);
      // 
      // btSair
      // 
      this.btSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btSair.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.btSair.Location = new System.Drawing.Point(10, 490);
      this.btSair.Name = "btSair";
      this.btSair.Size = new System.Drawing.Size(160, 45);
      this.btSair.Text = "Sair";
      this.btSair.Click += new System.EventHandler(this.BtSair_Click);
      // 
      // pnAguarde
      // 
      this.pnAguarde.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.pnAguarde.BackColor = System.Drawing.Color.White;
      this.pnAguarde.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.pnAguarde.Controls.Add(this.label13);
      this.pnAguarde.Controls.Add(this.progressBar1);
      this.pnAguarde.Location = new System.Drawing.Point(96, 196);
      this.pnAguarde.Name = "pnAguarde";
      this.pnAguarde.Size = new System.Drawing.Size(908, 180);
      // 
      // label13
      // 
      this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
      this.label13.Location = new System.Drawing.Point(20, 35);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(866, 40);
      this.label13.Text = "Aguarde, carregando os dados da loja...";
      this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // progressBar1
      // 
      this.progressBar1.Location = new System.Drawing.Point(60, 100);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(786, 28);
      this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      // 
      // pnConfig
      // 
      this.pnConfig.Controls.Add(this.groupBox4);
      this.pnConfig.Controls.Add(this.label8);
      this.pnConfig.Controls.Add(this.txtaxadeentrega);
      this.pnConfig.Controls.Add(this.label9);
      this.pnConfig.Controls.Add(this.txvalorminentrega);
      this.pnConfig.Controls.Add(this.label10);
      this.pnConfig.Controls.Add(this.txlinkpicpay);
      this.pnConfig.Controls.Add(this.button4);
      this.pnConfig.Controls.Add(this.groupBox3);
      this.pnConfig.Controls.Add(this.groupBox5);
      this.pnConfig.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnConfig.Location = new System.Drawing.Point(180, 133);
      this.pnConfig.Name = "pnConfig";
      this.pnConfig.Size = new System.Drawing.Size(920, 547);
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.chkaceitar_whatsapp);
      this.groupBox4.Controls.Add(this.chkaceitar_dinheiro);
      this.groupBox4.Controls.Add(this.chkaceitar_cartao);
      this.groupBox4.Controls.Add(this.chkaceitar_picpay);
      this.groupBox4.Controls.Add(this.chkaceitar_troco);
      this.groupBox4.Controls.Add(this.chkaceitar_entrega);
      this.groupBox4.Controls.Add(this.chkaceitar_retirada);
      this.groupBox4.Controls.Add(this.chkprecobairro);
      this.groupBox4.Controls.Add(this.chkaceitar_entrega_agendada);
      this.groupBox4.Controls.Add(this.chkaceitar_agendamento_fora_abertura_loja);
      this.groupBox4.Controls.Add(this.chknao_obrigatorio_entrega_agendada);
      this.groupBox4.Location = new System.Drawing.Point(12, 8);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(420, 320);
      this.groupBox4.Text = "Pedidos, pagamento e entrega";
      // 
      // chkaceitar_whatsapp
      // 
      this.chkaceitar_whatsapp.AutoSize = true;
      this.chkaceitar_whatsapp.Location = new System.Drawing.Point(15, 24);
      this.chkaceitar_whatsapp.Name = "chkaceitar_whatsapp";
      this.chkaceitar_whatsapp.Text = "Aceitar pedidos pelo WhatsApp";
      // 
      // chkaceitar_dinheiro
      // 
      this.chkaceitar_dinheiro.AutoSize = true;
      this.chkaceitar_dinheiro.Location = new System.Drawing.Point(15, 50);
      this.chkaceitar_dinheiro.Name = "chkaceitar_dinheiro";
      this.chkaceitar_dinheiro.Text = "Aceitar pagamento em dinheiro";
      // 
      // chkaceitar_cartao
      // 
      this.chkaceitar_cartao.AutoSize = true;
      this.chkaceitar_cartao.Location = new System.Drawing.Point(15, 76);
      this.chkaceitar_cartao.Name = "chkaceitar_cartao";
      this.chkaceitar_cartao.Text = "Aceitar pagamento em cartão";
      // 
      // chkaceitar_picpay
      // 
      this.chkaceitar_picpay.AutoSize = true;
      this.chkaceitar_picpay.Location = new System.Drawing.Point(15, 102);
      this.chkaceitar_picpay.Name = "chkaceitar_picpay";
      this.chkaceitar_picpay.Text = "Aceitar pagamento por PicPay";
      // 
      // chkaceitar_troco
      // 
      this.chkaceitar_troco.AutoSize = true;
      this.chkaceitar_troco.Location = new System.Drawing.Point(15, 128);
      this.chkaceitar_troco.Name = "chkaceitar_troco";
      this.chkaceitar_troco.Text = "Perguntar troco";
      // 
      // chkaceitar_entrega
      // 
      this.chkaceitar_entrega.AutoSize = true;
      this.chkaceitar_entrega.Location = new System.Drawing.Point(15, 154);
      this.chkaceitar_entrega.Name = "chkaceitar_entrega";
      this.chkaceitar_entrega.Text = "Aceitar entrega";
      // 
      // chkaceitar_retirada
      // 
      this.chkaceitar_retirada.AutoSize = true;
      this.chkaceitar_retirada.Location = new System.Drawing.Point(15, 180);
      this.chkaceitar_retirada.Name = "chkaceitar_retirada";
      this.chkaceitar_retirada.Text = "Aceitar retirada no local";
      // 
      // chkprecobairro
      // 
      this.chkprecobairro.AutoSize = true;
      this.chkprecobairro.Location = new System.Drawing.Point(15, 206);
      this.chkprecobairro.Name = "chkprecobairro";
      this.chkprecobairro.Text = "Cobrar taxa de entrega por bairro";
      // 
      // chkaceitar_entrega_agendada
      // 
      this.chkaceitar_entrega_agendada.AutoSize = true;
      this.chkaceitar_entrega_agendada.Location = new System.Drawing.Point(15, 232);
      this.chkaceitar_entrega_agendada.Name = "chkaceitar_entrega_agendada";
      this.chkaceitar_entrega_agendada.Text = "Aceitar entrega agendada";
      // 
      // chkaceitar_agendamento_fora_abertura_loja
      // 
      this.chkaceitar_agendamento_fora_abertura_loja.AutoSize = true;
      this.chkaceitar_agendamento_fora_abertura_loja.Location = new System.Drawing.Point(15, 258);
      this.chkaceitar_agendamento_fora_abertura_loja.Name = "chkaceitar_agendamento_fora_abertura_loja";
      this.chkaceitar_agendamento_fora_abertura_loja.Text = "Aceitar agendamento com a loja fechada";
      // 
      // chknao_obrigatorio_entrega_agendada
      // 
      this.chknao_obrigatorio_entrega_agendada.AutoSize = true;
      this.chknao_obrigatorio_entrega_agendada.Location = new System.Drawing.Point(15, 284);
      this.chknao_obrigatorio_entrega_agendada.Name = "chknao_obrigatorio_entrega_agendada";
      this.chknao_obrigatorio_entrega_agendada.Text = "Agendamento da entrega não obrigatório";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(15, 345);
      this.label8.Name = "label8";
      this.label8.Text = "Taxa de entrega (R$)";
      // 
      // txtaxadeentrega
      // 
      this.txtaxadeentrega.Location = new System.Drawing.Point(200, 342);
      this.txtaxadeentrega.Name = "txtaxadeentrega";
      this.txtaxadeentrega.Size = new System.Drawing.Size(100, 20);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(15, 376);
      this.label9.Name = "label9";
      this.label9.Text = "Valor mínimo para entrega (R$)";
      // 
      // txvalorminentrega
      // 
      this.txvalorminentrega.Location = new System.Drawing.Point(200, 373);
      this.txvalorminentrega.Name = "txvalorminentrega";
      this.txvalorminentrega.Size = new System.Drawing.Size(100, 20);
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(15, 407);
      this.label10.Name = "label10";
      this.label10.Text = "Link do PicPay";
      // 
      // txlinkpicpay
      // 
      this.txlinkpicpay.Location = new System.Drawing.Point(200, 404);
      this.txlinkpicpay.Name = "txlinkpicpay";
      this.txlinkpicpay.Size = new System.Drawing.Size(232, 20);
      // 
      // button4
      // 
      this.button4.Location = new System.Drawing.Point(15, 445);
      this.button4.Name = "button4";
      this.button4.Size = new System.Drawing.Size(200, 40);
      this.button4.Text = "Salvar configurações";
      this.button4.Click += new System.EventHandler(this.Button4_Click);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.label21);
      this.groupBox3.Controls.Add(this.txtsenhatual);
      this.groupBox3.Controls.Add(this.label22);
      this.groupBox3.Controls.Add(this.txtnovasenha);
      this.groupBox3.Controls.Add(this.label23);
      this.groupBox3.Controls.Add(this.txtnovasenha2);
      this.groupBox3.Controls.Add(this.btnAlterarSenha);
      this.groupBox3.Location = new System.Drawing.Point(450, 8);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(440, 170);
      this.groupBox3.Text = "Alterar senha da loja";
      // 
      // label21
      // 
      this.label21.AutoSize = true;
      this.label21.Location = new System.Drawing.Point(15, 30);
      this.label21.Name = "label21";
      this.label21.Text = "Senha atual";
      // 
      // txtsenhatual
      // 
      this.txtsenhatual.Location = new System.Drawing.Point(170, 27);
      this.txtsenhatual.Name = "txtsenhatual";
      this.txtsenhatual.Size = new System.Drawing.Size(250, 20);
      this.txtsenhatual.UseSystemPasswordChar = true;
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(15, 61);
      this.label22.Name = "label22";
      this.label22.Text = "Nova senha";
      // 
      // txtnovasenha
      // 
      this.txtnovasenha.Location = new System.Drawing.Point(170, 58);
      this.txtnovasenha.Name = "txtnovasenha";
      this.txtnovasenha.Size = new System.Drawing.Size(250, 20);
      this.txtnovasenha.UseSystemPasswordChar = true;
      // 
      // label23
      // 
      this.label23.AutoSize = true;
      this.label23.Location = new System.Drawing.Point(15, 92);
      this.label23.Name = "label23";
      this.label23.Text = "Repita a nova senha";
      // 
      // txtnovasenha2
      // 
      this.txtnovasenha2.Location = new System.Drawing.Point(170, 89);
      this.txtnovasenha2.Name = "txtnovasenha2";
      this.txtnovasenha2.Size = new System.Drawing.Size(250, 20);
      this.txtnovasenha2.UseSystemPasswordChar = true;
      // 
      // btnAlterarSenha
      // 
      this.btnAlterarSenha.Location = new System.Drawing.Point(170, 122);
      this.btnAlterarSenha.Name = "btnAlterarSenha";
      this.btnAlterarSenha.Size = new System.Drawing.Size(150, 32);
      this.btnAlterarSenha.Text = "Alterar senha";
      this.btnAlterarSenha.Click += new System.EventHandler(this.btnAlterarSenha_Click);
      // 
      // groupBox5
      // 
      this.groupBox5.Controls.Add(this.label25);
      this.groupBox5.Controls.Add(this.rb5minutos);
      this.groupBox5.Controls.Add(this.rb10minutos);
      this.groupBox5.Controls.Add(this.rb20minutos);
      this.groupBox5.Controls.Add(this.rb30minutos);
      this.groupBox5.Controls.Add(this.rb1Hora);
      this.groupBox5.Controls.Add(this.rb2horas);
      this.groupBox5.Location = new System.Drawing.Point(450, 190);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(440, 120);
      this.groupBox5.Text = "Robô do WhatsApp";
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.Location = new System.Drawing.Point(15, 24);
      this.label25.Name = "label25";
      this.label25.Text = "Intervalo entre os envios automáticos:";
      // 
      // rb5minutos
      // 
      this.rb5minutos.AutoSize = true;
      this.rb5minutos.Location = new System.Drawing.Point(18, 50);
      this.rb5minutos.Name = "rb5minutos";
      this.rb5minutos.Text = "5 minutos";
      this.rb5minutos.CheckedChanged += new System.EventHandler(this.rb5minutos_CheckedChanged);
      // 
      // rb10minutos
      // 
      this.rb10minutos.AutoSize = true;
      this.rb10minutos.Location = new System.Drawing.Point(158, 50);
      this.rb10minutos.Name = "rb10minutos";
      this.rb10minutos.Text = "10 minutos";
      this.rb10minutos.CheckedChanged += new System.EventHandler(this.rb10minutos_CheckedChanged);
      // 
      // rb20minutos
      // 
      this.rb20minutos.AutoSize = true;
      this.rb20minutos.Location = new System.Drawing.Point(298, 50);
      this.rb20minutos.Name = "rb20minutos";
      this.rb20minutos.Text = "20 minutos";
      this.rb20minutos.CheckedChanged += new System.EventHandler(this.rb20minutos_CheckedChanged);
      // 
      // rb30minutos
      // 
      this.rb30minutos.AutoSize = true;
      this.rb30minutos.Location = new System.Drawing.Point(18, 82);
      this.rb30minutos.Name = "rb30minutos";
      this.rb30minutos.Text = "30 minutos";
      this.rb30minutos.CheckedChanged += new System.EventHandler(this.rb30minutos_CheckedChanged);
      // 
      // rb1Hora
      // 
      this.rb1Hora.AutoSize = true;
      this.rb1Hora.Location = new System.Drawing.Point(158, 82);
      this.rb1Hora.Name = "rb1Hora";
      this.rb1Hora.Text = "1 hora";
      this.rb1Hora.CheckedChanged += new System.EventHandler(this.rb1Hora_CheckedChanged);
      // 
      // rb2horas
      // 
      this.rb2horas.AutoSize = true;
      this.rb2horas.Location = new System.Drawing.Point(298, 82);
      this.rb2horas.Name = "rb2horas";
      this.rb2horas.Text = "2 horas";
      this.rb2horas.CheckedChanged += new System.EventHandler(this.rb2horas_CheckedChanged);
      // 
      // pnProd
      // 
      this.pnProd.Controls.Add(this.label18);
      this.pnProd.Controls.Add(this.cmbTipoProdutos);
      this.pnProd.Controls.Add(this.label4);
      this.pnProd.Controls.Add(this.textBox3);
      this.pnProd.Controls.Add(this.label3);
      this.pnProd.Controls.Add(this.groupBox1);
      this.pnProd.Controls.Add(this.dgGrupo);
      this.pnProd.Controls.Add(this.btGrupo);
      this.pnProd.Controls.Add(this.groupBox2);
      this.pnProd.Controls.Add(this.dgProdutos);
      this.pnProd.Controls.Add(this.panel4);
      this.pnProd.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnProd.Location = new System.Drawing.Point(180, 133);
      this.pnProd.Name = "pnProd";
      this.pnProd.Size = new System.Drawing.Size(920, 547);
      this.pnProd.Visible = false;
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.Location = new System.Drawing.Point(12, 14);
      this.label18.Name = "label18";
      this.label18.Text = "Cardápio de";
      // 
      // cmbTipoProdutos
      // 
      this.cmbTipoProdutos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTipoProdutos.Items.AddRange(new object[] {
      "Delivery",
      "Cardápio"});
      this.cmbTipoProdutos.Location = new System.Drawing.Point(90, 10);
      this.cmbTipoProdutos.Name = "cmbTipoProdutos";
      this.cmbTipoProdutos.Size = new System.Drawing.Size(150, 21);
      this.cmbTipoProdutos.SelectedIndex = 0;
      this.cmbTipoProdutos.SelectedIndexChanged += new System.EventHandler(this.CmbTipoProdutos_SelectedIndexChanged);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(324, 14);
      this.label4.Name = "label4";
      this.label4.Text = "Pesquisar produto (Enter)";
      // 
      // textBox3
      // 
      this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.textBox3.Location = new System.Drawing.Point(480, 10);
      this.textBox3.Name = "textBox3";
      this.textBox3.Size = new System.Drawing.Size(412, 20);
      this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox3_KeyDown);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.label3.Location = new System.Drawing.Point(12, 40);
      this.label3.Name = "label3";
      this.label3.Text = "Grupos (arraste para ordenar)";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.tableLayoutPanel1);
      this.groupBox1.Location = new System.Drawing.Point(12, 58);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(300, 48);
      this.groupBox1.Text = "Mostrar grupos";
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
      this.tableLayoutPanel1.Controls.Add(this.rbTodosGrupos, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.rbAtivosGrupos, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.rbInativosGrupos, 2, 0);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      // 
      // rbTodosGrupos
      // 
      this.rbTodosGrupos.AutoSize = true;
      this.rbTodosGrupos.Checked = true;
      this.rbTodosGrupos.Name = "rbTodosGrupos";
      this.rbTodosGrupos.TabStop = true;
      this.rbTodosGrupos.Text = "Todos";
      this.rbTodosGrupos.CheckedChanged += new System.EventHandler(this.rbTodosGrupos_CheckedChanged);
      // 
      // rbAtivosGrupos
      // 
      this.rbAtivosGrupos.AutoSize = true;
      this.rbAtivosGrupos.Name = "rbAtivosGrupos";
      this.rbAtivosGrupos.Text = "Ativos";
      this.rbAtivosGrupos.CheckedChanged += new System.EventHandler(this.rbAtivosGrupos_CheckedChanged);
      // 
      // rbInativosGrupos
      // 
      this.rbInativosGrupos.AutoSize = true;
      this.rbInativosGrupos.Name = "rbInativosGrupos";
      this.rbInativosGrupos.Text = "Inativos";
      this.rbInativosGrupos.CheckedChanged += new System.EventHandler(this.rbInativosGrupos_CheckedChanged);
      // 
      // dgGrupo
      // 
      this.dgGrupo.AllowDrop = true;
      this.dgGrupo.AllowUserToAddRows = false;
      this.dgGrupo.AllowUserToDeleteRows = false;
      this.dgGrupo.AllowUserToResizeRows = false;
      this.dgGrupo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.dgGrupo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgGrupo.BackgroundColor = System.Drawing.Color.White;
      this.dgGrupo.Location = new System.Drawing.Point(12, 112);
      this.dgGrupo.MultiSelect = false;
      this.dgGrupo.Name = "dgGrupo";
      this.dgGrupo.ReadOnly = true;
      this.dgGrupo.RowHeadersVisible = false;
      this.dgGrupo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgGrupo.Size = new System.Drawing.Size(300, 366);
      this.dgGrupo.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgGrupo_CellFormatting);
      this.dgGrupo.SelectionChanged += new System.EventHandler(this.DgGrupo_SelectionChanged);
      this.dgGrupo.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgGrupo_DragDrop);
      this.dgGrupo.DragOver += new System.Windows.Forms.DragEventHandler(this.DgGrupo_DragOver);
      this.dgGrupo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgGrupo_MouseDown);
      this.dgGrupo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DgGrupo_MouseMove);
      // 
      // btGrupo
      // 
      this.btGrupo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btGrupo.Location = new System.Drawing.Point(12, 486);
      this.btGrupo.Name = "btGrupo";
      this.btGrupo.Size = new System.Drawing.Size(300, 36);
      this.btGrupo.Text = "Desativar Grupo";
      this.btGrupo.UseVisualStyleBackColor = false;
      this.btGrupo.Click += new System.EventHandler(this.BtGrupo_Click);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.tableLayoutPanel2);
      this.groupBox2.Location = new System.Drawing.Point(324, 58);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(300, 48);
      this.groupBox2.Text = "Mostrar produtos";
      // 
      // tableLayoutPanel2
      // 
      this.tableLayoutPanel2.ColumnCount = 3;
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
      this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
      this.tableLayoutPanel2.Controls.Add(this.rbTodosProdutos, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.rbAtivosProdutos, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.rbInativosProdutos, 2, 0);
      this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      this.tableLayoutPanel2.RowCount = 1;
      this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      // 
      // rbTodosProdutos
      // 
      this.rbTodosProdutos.AutoSize = true;
      this.rbTodosProdutos.Checked = true;
      this.rbTodosProdutos.Name = "rbTodosProdutos";
      this.rbTodosProdutos.TabStop = true;
      this.rbTodosProdutos.Text = "Todos";
      this.rbTodosProdutos.CheckedChanged += new System.EventHandler(this.rbTodosProdutos_CheckedChanged);
      // 
      // rbAtivosProdutos
      // 
      this.rbAtivosProdutos.AutoSize = true;
      this.rbAtivosProdutos.Name = "rbAtivosProdutos";
      this.rbAtivosProdutos.Text = "Ativos";
      this.rbAtivosProdutos.CheckedChanged += new System.EventHandler(this.rbAtivosProdutos_CheckedChanged);
      // 
      // rbInativosProdutos
      // 
      this.rbInativosProdutos.AutoSize = true;
      this.rbInativosProdutos.Name = "rbInativosProdutos";
      this.rbInativosProdutos.Text = "Inativos";
      this.rbInativosProdutos.CheckedChanged += new System.EventHandler(this.rbInativosProdutos_CheckedChanged);
      // 
      // dgProdutos
      // 
      this.dgProdutos.AllowUserToAddRows = false;
      this.dgProdutos.AllowUserToDeleteRows = false;
      this.dgProdutos.AllowUserToResizeRows = false;
      this.dgProdutos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.dgProdutos.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgProdutos.BackgroundColor = System.Drawing.Color.White;
      this.dgProdutos.Location = new System.Drawing.Point(324, 112);
      this.dgProdutos.MultiSelect = false;
      this.dgProdutos.Name = "dgProdutos";
      this.dgProdutos.ReadOnly = true;
      this.dgProdutos.RowHeadersVisible = false;
      this.dgProdutos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgProdutos.Size = new System.Drawing.Size(568, 262);
      this.dgProdutos.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgProdutos_CellFormatting);
      this.dgProdutos.SelectionChanged += new System.EventHandler(this.DgProdutos_SelectionChanged);
      // 
      // panel4
      // 
      this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel4.Controls.Add(this.label5);
      this.panel4.Controls.Add(this.txProd);
      this.panel4.Controls.Add(this.label6);
      this.panel4.Controls.Add(this.txPreco);
      this.panel4.Controls.Add(this.label19);
      this.panel4.Controls.Add(this.txtPrecoAnterior);
      this.panel4.Controls.Add(this.label11);
      this.panel4.Controls.Add(this.txEstoque);
      this.panel4.Controls.Add(this.label20);
      this.panel4.Controls.Add(this.swtPromoWhats);
      this.panel4.Controls.Add(this.label12);
      this.panel4.Controls.Add(this.btAtualiza);
      this.panel4.Controls.Add(this.button5);
      this.panel4.Controls.Add(this.btDesativar);
      this.panel4.Location = new System.Drawing.Point(324, 380);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(568, 142);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(8, 13);
      this.label5.Name = "label5";
      this.label5.Text = "Produto";
      // 
      // txProd
      // 
      this.txProd.Location = new System.Drawing.Point(100, 10);
      this.txProd.Name = "txProd";
      this.txProd.Size = new System.Drawing.Size(455, 20);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(8, 45);
      this.label6.Name = "label6";
      this.label6.Text = "Preço (R$)";
      // 
      // txPreco
      // 
      this.txPreco.Location = new System.Drawing.Point(100, 42);
      this.txPreco.Name = "txPreco";
      this.txPreco.Size = new System.Drawing.Size(90, 20);
      this.txPreco.Leave += new System.EventHandler(this.TxPreco_Leave);
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.Location = new System.Drawing.Point(205, 45);
      this.label19.Name = "label19";
      this.label19.Text = "Preço anterior";
      // 
      // txtPrecoAnterior
      // 
      this.txtPrecoAnterior.Location = new System.Drawing.Point(300, 42);
      this.txtPrecoAnterior.Name = "txtPrecoAnterior";
      this.txtPrecoAnterior.Size = new System.Drawing.Size(90, 20);
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(405, 45);
      this.label11.Name = "label11";
      this.label11.Text = "Estoque";
      // 
      // txEstoque
      // 
      this.txEstoque.Location = new System.Drawing.Point(465, 42);
      this.txEstoque.Name = "txEstoque";
      this.txEstoque.Size = new System.Drawing.Size(90, 20);
      this.txEstoque.Leave += new System.EventHandler(this.TxEstoque_Leave);
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(8, 79);
      this.label20.Name = "label20";
      this.label20.Text = "Promoção WhatsApp";
      // 
      // swtPromoWhats
      // 
      this.swtPromoWhats.Location = new System.Drawing.Point(130, 72);
      this.swtPromoWhats.Name = "swtPromoWhats";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(300, 79);
      this.label12.Name = "label12";
      this.label12.Text = "Estoque vazio = não controlado";
      // 
      // btAtualiza
      // 
      this.btAtualiza.Location = new System.Drawing.Point(8, 104);
      this.btAtualiza.Name = "btAtualiza";
      this.btAtualiza.Size = new System.Drawing.Size(150, 30);
      this.btAtualiza.Text = "Salvar produto";
      this.btAtualiza.Click += new System.EventHandler(this.Button6_Click);
      // 
      // button5
      // 
      this.button5.BackColor = System.Drawing.Color.LightGreen;
      this.button5.Location = new System.Drawing.Point(170, 104);
      this.button5.Name = "button5";
      this.button5.Size = new System.Drawing.Size(130, 30);
      this.button5.Text = "Ativar produto";
      this.button5.UseVisualStyleBackColor = false;
      this.button5.Click += new System.EventHandler(this.Button5_Click);
      // 
      // btDesativar
      // 
      this.btDesativar.BackColor = System.Drawing.Color.LightSalmon;
      this.btDesativar.Location = new System.Drawing.Point(310, 104);
      this.btDesativar.Name = "btDesativar";
      this.btDesativar.Size = new System.Drawing.Size(130, 30);
      this.btDesativar.Text = "Desativar produto";
      this.btDesativar.UseVisualStyleBackColor = false;
      this.btDesativar.Click += new System.EventHandler(this.BtDesativar_Click);
      // 
      // pnHorarios
      // 
      this.pnHorarios.Controls.Add(this.label17);
      this.pnHorarios.Controls.Add(this.cmbTipoHorarios);
      this.pnHorarios.Controls.Add(this.label2);
      this.pnHorarios.Controls.Add(this.dgHorarios);
      this.pnHorarios.Controls.Add(this.label14);
      this.pnHorarios.Controls.Add(this.cmbDiaSemana);
      this.pnHorarios.Controls.Add(this.label15);
      this.pnHorarios.Controls.Add(this.Hora1);
      this.pnHorarios.Controls.Add(this.label16);
      this.pnHorarios.Controls.Add(this.Hora2);
      this.pnHorarios.Controls.Add(this.txtidHorario);
      this.pnHorarios.Controls.Add(this.btCadastraHorario);
      this.pnHorarios.Controls.Add(this.btSalvaHorario);
      this.pnHorarios.Controls.Add(this.btExcluiHorario);
      this.pnHorarios.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnHorarios.Location = new System.Drawing.Point(180, 133);
      this.pnHorarios.Name = "pnHorarios";
      this.pnHorarios.Size = new System.Drawing.Size(920, 547);
      this.pnHorarios.Visible = false;
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.Location = new System.Drawing.Point(12, 14);
      this.label17.Name = "label17";
      this.label17.Text = "Horários de";
      // 
      // cmbTipoHorarios
      // 
      this.cmbTipoHorarios.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbTipoHorarios.Items.AddRange(new object[] {
      "Delivery",
      "Cardápio"});
      this.cmbTipoHorarios.Location = new System.Drawing.Point(90, 10);
      this.cmbTipoHorarios.Name = "cmbTipoHorarios";
      this.cmbTipoHorarios.Size = new System.Drawing.Size(150, 21);
      this.cmbTipoHorarios.SelectedIndex = 0;
      this.cmbTipoHorarios.SelectedIndexChanged += new System.EventHandler(this.CmbTipoHorarios_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.label2.Location = new System.Drawing.Point(12, 44);
      this.label2.Name = "label2";
      this.label2.Text = "Horários de funcionamento";
      // 
      // dgHorarios
      // 
      this.dgHorarios.AllowUserToAddRows = false;
      this.dgHorarios.AllowUserToDeleteRows = false;
      this.dgHorarios.AllowUserToResizeRows = false;
      this.dgHorarios.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
      this.dgHorarios.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgHorarios.BackgroundColor = System.Drawing.Color.White;
      this.dgHorarios.Location = new System.Drawing.Point(12, 64);
      this.dgHorarios.MultiSelect = false;
      this.dgHorarios.Name = "dgHorarios";
      this.dgHorarios.ReadOnly = true;
      this.dgHorarios.RowHeadersVisible = false;
      this.dgHorarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgHorarios.Size = new System.Drawing.Size(500, 458);
      this.dgHorarios.SelectionChanged += new System.EventHandler(this.DgHorarios_SelectionChanged);
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(530, 64);
      this.label14.Name = "label14";
      this.label14.Text = "Dia da semana";
      // 
      // cmbDiaSemana
      // 
      this.cmbDiaSemana.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDiaSemana.Location = new System.Drawing.Point(530, 82);
      this.cmbDiaSemana.Name = "cmbDiaSemana";
      this.cmbDiaSemana.Size = new System.Drawing.Size(220, 21);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(530, 116);
      this.label15.Name = "label15";
      this.label15.Text = "Início";
      // 
      // Hora1
      // 
      this.Hora1.CustomFormat = "HH:mm";
      this.Hora1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.Hora1.Location = new System.Drawing.Point(530, 134);
      this.Hora1.Name = "Hora1";
      this.Hora1.ShowUpDown = true;
      this.Hora1.Size = new System.Drawing.Size(100, 20);
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(650, 116);
      this.label16.Name = "label16";
      this.label16.Text = "Final";
      // 
      // Hora2
      // 
      this.Hora2.CustomFormat = "HH:mm";
      this.Hora2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
      this.Hora2.Location = new System.Drawing.Point(650, 134);
      this.Hora2.Name = "Hora2";
      this.Hora2.ShowUpDown = true;
      this.Hora2.Size = new System.Drawing.Size(100, 20);
      // 
      // txtidHorario
      // 
      this.txtidHorario.Location = new System.Drawing.Point(770, 134);
      this.txtidHorario.Name = "txtidHorario";
      this.txtidHorario.Size = new System.Drawing.Size(60, 20);
      this.txtidHorario.Visible = false;
      // 
      // btCadastraHorario
      // 
      this.btCadastraHorario.Location = new System.Drawing.Point(530, 175);
      this.btCadastraHorario.Name = "btCadastraHorario";
      this.btCadastraHorario.Size = new System.Drawing.Size(220, 35);
      this.btCadastraHorario.Text = "Cadastrar novo horário";
      this.btCadastraHorario.Click += new System.EventHandler(this.BtCadastraHorario_Click);
      // 
      // btSalvaHorario
      // 
      this.btSalvaHorario.Location = new System.Drawing.Point(530, 218);
      this.btSalvaHorario.Name = "btSalvaHorario";
      this.btSalvaHorario.Size = new System.Drawing.Size(220, 35);
      this.btSalvaHorario.Text = "Salvar horário selecionado";
      this.btSalvaHorario.Click += new System.EventHandler(this.Button6_Click_1);
      // 
      // btExcluiHorario
      // 
      this.btExcluiHorario.Location = new System.Drawing.Point(530, 261);
      this.btExcluiHorario.Name = "btExcluiHorario";
      this.btExcluiHorario.Size = new System.Drawing.Size(220, 35);
      this.btExcluiHorario.Text = "Excluir horário selecionado";
      this.btExcluiHorario.Click += new System.EventHandler(this.BtExcluiHorario_Click);
      // 
      // panelCupons
      // 
      this.panelCupons.Controls.Add(this.label7);
      this.panelCupons.Controls.Add(this.label24);
      this.panelCupons.Controls.Add(this.txtcupom);
      this.panelCupons.Controls.Add(this.label26);
      this.panelCupons.Controls.Add(this.txtvalorcupom);
      this.panelCupons.Controls.Add(this.label29);
      this.panelCupons.Controls.Add(this.cmbtipocupom);
      this.panelCupons.Controls.Add(this.label28);
      this.panelCupons.Controls.Add(this.txtvalorminimocupom);
      this.panelCupons.Controls.Add(this.label27);
      this.panelCupons.Controls.Add(this.txtqtdmaximacupom);
      this.panelCupons.Controls.Add(this.qtdmaximacupom);
      this.panelCupons.Controls.Add(this.txtId);
      this.panelCupons.Controls.Add(this.label30);
      this.panelCupons.Controls.Add(this.dtpinicialcupom);
      this.panelCupons.Controls.Add(this.label31);
      this.panelCupons.Controls.Add(this.dtpfinalcupom);
      this.panelCupons.Controls.Add(this.label32);
      this.panelCupons.Controls.Add(this.cmbPrimeiracompra);
      this.panelCupons.Controls.Add(this.label33);
      this.panelCupons.Controls.Add(this.cmbStatus);
      this.panelCupons.Controls.Add(this.btnCriarCupom);
      this.panelCupons.Controls.Add(this.btnSalvarCupom);
      this.panelCupons.Controls.Add(this.btnInativarCupom);
      this.panelCupons.Controls.Add(this.button7);
      this.panelCupons.Controls.Add(this.listBox1);
      this.panelCupons.Controls.Add(this.dgCupons);
      this.panelCupons.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelCupons.Location = new System.Drawing.Point(180, 133);
      this.panelCupons.Name = "panelCupons";
      this.panelCupons.Size = new System.Drawing.Size(920, 547);
      this.panelCupons.Visible = false;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.label7.Location = new System.Drawing.Point(12, 10);
      this.label7.Name = "label7";
      this.label7.Text = "Cupons de desconto (duplo clique no cupom para editar)";
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.Location = new System.Drawing.Point(12, 36);
      this.label24.Name = "label24";
      this.label24.Text = "Cupom";
      // 
      // txtcupom
      // 
      this.txtcupom.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.txtcupom.Location = new System.Drawing.Point(12, 54);
      this.txtcupom.Name = "txtcupom";
      this.txtcupom.Size = new System.Drawing.Size(150, 20);
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.Location = new System.Drawing.Point(175, 36);
      this.label26.Name = "label26";
      this.label26.Text = "Desconto";
      // 
      // txtvalorcupom
      // 
      this.txtvalorcupom.Location = new System.Drawing.Point(175, 54);
      this.txtvalorcupom.Name = "txtvalorcupom";
      this.txtvalorcupom.Size = new System.Drawing.Size(90, 20);
      // 
      // label29
      // 
      this.label29.AutoSize = true;
      this.label29.Location = new System.Drawing.Point(278, 36);
      this.label29.Name = "label29";
      this.label29.Text = "Tipo de desconto";
      // 
      // cmbtipocupom
      // 
      this.cmbtipocupom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbtipocupom.Items.AddRange(new object[] {
      "Porcentagem",
      "Valor em Reais R$"});
      this.cmbtipocupom.Location = new System.Drawing.Point(278, 54);
      this.cmbtipocupom.Name = "cmbtipocupom";
      this.cmbtipocupom.Size = new System.Drawing.Size(150, 21);
      // 
      // label28
      // 
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(441, 36);
      this.label28.Name = "label28";
      this.label28.Text = "Valor mínimo do pedido";
      // 
      // txtvalorminimocupom
      // 
      this.txtvalorminimocupom.Location = new System.Drawing.Point(441, 54);
      this.txtvalorminimocupom.Name = "txtvalorminimocupom";
      this.txtvalorminimocupom.Size = new System.Drawing.Size(130, 20);
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.Location = new System.Drawing.Point(584, 36);
      this.label27.Name = "label27";
      this.label27.Text = "Quantidade de cupons";
      // 
      // txtqtdmaximacupom
      // 
      this.txtqtdmaximacupom.Location = new System.Drawing.Point(584, 54);
      this.txtqtdmaximacupom.Name = "txtqtdmaximacupom";
      this.txtqtdmaximacupom.Size = new System.Drawing.Size(120, 20);
      // 
      // qtdmaximacupom
      // 
      this.qtdmaximacupom.Location = new System.Drawing.Point(720, 54);
      this.qtdmaximacupom.Name = "qtdmaximacupom";
      this.qtdmaximacupom.Size = new System.Drawing.Size(60, 20);
      this.qtdmaximacupom.Visible = false;
      // 
      // txtId
      // 
      this.txtId.Location = new System.Drawing.Point(790, 54);
      this.txtId.Name = "txtId";
      this.txtId.Size = new System.Drawing.Size(60, 20);
      this.txtId.Visible = false;
      // 
      // label30
      // 
      this.label30.AutoSize = true;
      this.label30.Location = new System.Drawing.Point(12, 84);
      this.label30.Name = "label30";
      this.label30.Text = "Data inicial";
      // 
      // dtpinicialcupom
      // 
      this.dtpinicialcupom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpinicialcupom.Location = new System.Drawing.Point(12, 102);
      this.dtpinicialcupom.Name = "dtpinicialcupom";
      this.dtpinicialcupom.Size = new System.Drawing.Size(150, 20);
      // 
      // label31
      // 
      this.label31.AutoSize = true;
      this.label31.Location = new System.Drawing.Point(175, 84);
      this.label31.Name = "label31";
      this.label31.Text = "Data final";
      // 
      // dtpfinalcupom
      // 
      this.dtpfinalcupom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
      this.dtpfinalcupom.Location = new System.Drawing.Point(175, 102);
      this.dtpfinalcupom.Name = "dtpfinalcupom";
      this.dtpfinalcupom.Size = new System.Drawing.Size(150, 20);
      // 
      // label32
      // 
      this.label32.AutoSize = true;
      this.label32.Location = new System.Drawing.Point(338, 84);
      this.label32.Name = "label32";
      this.label32.Text = "Só na primeira compra";
      // 
      // cmbPrimeiracompra
      // 
      this.cmbPrimeiracompra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbPrimeiracompra.Items.AddRange(new object[] {
      "Sim",
      "Não"});
      this.cmbPrimeiracompra.Location = new System.Drawing.Point(338, 102);
      this.cmbPrimeiracompra.Name = "cmbPrimeiracompra";
      this.cmbPrimeiracompra.Size = new System.Drawing.Size(130, 21);
      // 
      // label33
      // 
      this.label33.AutoSize = true;
      this.label33.Location = new System.Drawing.Point(481, 84);
      this.label33.Name = "label33";
      this.label33.Text = "Status";
      // 
      // cmbStatus
      // 
      this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStatus.Items.AddRange(new object[] {
      "Ativado",
      "Desativado"});
      this.cmbStatus.Location = new System.Drawing.Point(481, 102);
      this.cmbStatus.Name = "cmbStatus";
      this.cmbStatus.Size = new System.Drawing.Size(130, 21);
      // 
      // btnCriarCupom
      // 
      this.btnCriarCupom.Location = new System.Drawing.Point(12, 138);
      this.btnCriarCupom.Name = "btnCriarCupom";
      this.btnCriarCupom.Size = new System.Drawing.Size(130, 32);
      this.btnCriarCupom.Text = "Criar cupom";
      this.btnCriarCupom.Click += new System.EventHandler(this.btnCriarCupom_Click);
      // 
      // btnSalvarCupom
      // 
      this.btnSalvarCupom.Location = new System.Drawing.Point(150, 138);
      this.btnSalvarCupom.Name = "btnSalvarCupom";
      this.btnSalvarCupom.Size = new System.Drawing.Size(130, 32);
      this.btnSalvarCupom.Text = "Salvar alteração";
      this.btnSalvarCupom.Click += new System.EventHandler(this.btnSalvarCupom_Click);
      // 
      // btnInativarCupom
      // 
      this.btnInativarCupom.Location = new System.Drawing.Point(288, 138);
      this.btnInativarCupom.Name = "btnInativarCupom";
      this.btnInativarCupom.Size = new System.Drawing.Size(130, 32);
      this.btnInativarCupom.Text = "Remover cupom";
      this.btnInativarCupom.Click += new System.EventHandler(this.btnInativarCupom_Click);
      // 
      // button7
      // 
      this.button7.Location = new System.Drawing.Point(426, 138);
      this.button7.Name = "button7";
      this.button7.Size = new System.Drawing.Size(200, 32);
      this.button7.Text = "Enviar cupom por WhatsApp";
      this.button7.Click += new System.EventHandler(this.button7_Click);
      // 
      // listBox1
      // 
      this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
      this.listBox1.Location = new System.Drawing.Point(542, 180);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(350, 342);
      this.listBox1.Visible = false;
      // 
      // dgCupons
      // 
      this.dgCupons.AllowUserToAddRows = false;
      this.dgCupons.AllowUserToDeleteRows = false;
      this.dgCupons.AllowUserToResizeRows = false;
      this.dgCupons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.dgCupons.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgCupons.BackgroundColor = System.Drawing.Color.White;
      this.dgCupons.Location = new System.Drawing.Point(12, 180);
      this.dgCupons.MultiSelect = false;
      this.dgCupons.Name = "dgCupons";
      this.dgCupons.ReadOnly = true;
      this.dgCupons.RowHeadersVisible = false;
      this.dgCupons.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgCupons.Size = new System.Drawing.Size(880, 342);
      this.dgCupons.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCupons_CellClick);
      this.dgCupons.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCupons_CellContentClick);
      this.dgCupons.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCupons_CellContentDoubleClick);
      this.dgCupons.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCupons_CellDoubleClick);
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Interval = 300;
      this.timer1.Tick += new System.EventHandler(this.Timer1_Tick);
      // 
      // loja
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1100, 680);
      this.Controls.Add(this.pnAguarde);
      this.Controls.Add(this.pnConfig);
      this.Controls.Add(this.pnProd);
      this.Controls.Add(this.pnHorarios);
      this.Controls.Add(this.panelCupons);
      this.Controls.Add(this.panel7);
      this.Controls.Add(this.panel2);
      this.MinimumSize = new System.Drawing.Size(1000, 600);
      this.Name = "loja";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SelvoDex - Minha Loja";
      this.Load += new System.EventHandler(this.Loja_Load);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.pnLoja.ResumeLayout(false);
      this.panel7.ResumeLayout(false);
      this.pnAguarde.ResumeLayout(false);
      this.pnConfig.ResumeLayout(false);
      this.pnConfig.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.pnProd.ResumeLayout(false);
      this.pnProd.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgGrupo)).EndInit();
      this.groupBox2.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgProdutos)).EndInit();
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.pnHorarios.ResumeLayout(false);
      this.pnHorarios.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgHorarios)).EndInit();
      this.panelCupons.ResumeLayout(false);
      this.panelCupons.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgCupons)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
