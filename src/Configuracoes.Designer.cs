namespace AlviRio
{
    partial class Configuracoes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblAtivacao = new System.Windows.Forms.Label();
            this.txtAtivacao = new System.Windows.Forms.TextBox();
            this.lblIPServidor = new System.Windows.Forms.Label();
            this.txtIPServidor = new System.Windows.Forms.TextBox();
            this.lblImpressora = new System.Windows.Forms.Label();
            this.cmbImpressora = new System.Windows.Forms.ComboBox();
            this.lblPaperSize = new System.Windows.Forms.Label();
            this.cmbPaperSize = new System.Windows.Forms.ComboBox();
            this.lblImpFonte = new System.Windows.Forms.Label();
            this.numImpFonte = new System.Windows.Forms.NumericUpDown();
            this.lblImpCopias = new System.Windows.Forms.Label();
            this.numImpCopias = new System.Windows.Forms.NumericUpDown();
            this.lblImpEspacamentoFinal = new System.Windows.Forms.Label();
            this.numImpEspacamentoFinal = new System.Windows.Forms.NumericUpDown();
            this.grpInativos = new System.Windows.Forms.GroupBox();
            this.chkNotificarInativos = new System.Windows.Forms.CheckBox();
            this.chkCupomInativos = new System.Windows.Forms.CheckBox();
            this.lblCupom = new System.Windows.Forms.Label();
            this.txtCupom = new System.Windows.Forms.TextBox();
            this.lblValorCupom = new System.Windows.Forms.Label();
            this.txtValorCupom = new System.Windows.Forms.TextBox();
            this.lblTipoCupom = new System.Windows.Forms.Label();
            this.cmbTipoCupom = new System.Windows.Forms.ComboBox();
            this.chkImprimeAutoAceiteAutomatico = new System.Windows.Forms.CheckBox();
            this.chkIntegraVALRALINComanda = new System.Windows.Forms.CheckBox();
            this.chkInicioAuto = new System.Windows.Forms.CheckBox();
            this.chkImpProducao = new System.Windows.Forms.CheckBox();
            this.chkImpCupomEntrega = new System.Windows.Forms.CheckBox();
            this.chkPedidosMesaAuto = new System.Windows.Forms.CheckBox();
            this.chkAceitaMesas = new System.Windows.Forms.CheckBox();
            this.chkAvisoSom = new System.Windows.Forms.CheckBox();
            this.chkNaoMostrarComprasCliente = new System.Windows.Forms.CheckBox();
            this.chkWhatsWps = new System.Windows.Forms.CheckBox();
            this.btSalvar = new System.Windows.Forms.Button();
            this.btCancelar = new System.Windows.Forms.Button();
            this.grpInativos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImpFonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImpCopias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImpEspacamentoFinal)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAtivacao
            // 
            this.lblAtivacao.AutoSize = true;
            this.lblAtivacao.Location = new System.Drawing.Point(12, 15);
            this.lblAtivacao.Name = "lblAtivacao";
            this.lblAtivacao.Size = new System.Drawing.Size(140, 13);
            this.lblAtivacao.TabIndex = 0;
            this.lblAtivacao.Text = "Chave de ativação";
            // 
            // txtAtivacao
            // 
            this.txtAtivacao.Location = new System.Drawing.Point(160, 12);
            this.txtAtivacao.Name = "txtAtivacao";
            this.txtAtivacao.Size = new System.Drawing.Size(260, 20);
            this.txtAtivacao.TabIndex = 1;
            // 
            // lblIPServidor
            // 
            this.lblIPServidor.AutoSize = true;
            this.lblIPServidor.Location = new System.Drawing.Point(12, 44);
            this.lblIPServidor.Name = "lblIPServidor";
            this.lblIPServidor.Size = new System.Drawing.Size(140, 13);
            this.lblIPServidor.TabIndex = 2;
            this.lblIPServidor.Text = "IP do servidor da comanda";
            // 
            // txtIPServidor
            // 
            this.txtIPServidor.Location = new System.Drawing.Point(160, 41);
            this.txtIPServidor.Name = "txtIPServidor";
            this.txtIPServidor.Size = new System.Drawing.Size(260, 20);
            this.txtIPServidor.TabIndex = 3;
            // 
            // lblImpressora
            // 
            this.lblImpressora.AutoSize = true;
            this.lblImpressora.Location = new System.Drawing.Point(12, 73);
            this.lblImpressora.Name = "lblImpressora";
            this.lblImpressora.Size = new System.Drawing.Size(140, 13);
            this.lblImpressora.TabIndex = 4;
            this.lblImpressora.Text = "Impressora";
            // 
            // cmbImpressora
            // 
            this.cmbImpressora.FormattingEnabled = true;
            this.cmbImpressora.Location = new System.Drawing.Point(160, 70);
            this.cmbImpressora.Name = "cmbImpressora";
            this.cmbImpressora.Size = new System.Drawing.Size(260, 21);
            this.cmbImpressora.TabIndex = 5;
            this.cmbImpressora.TextChanged += new System.EventHandler(this.cmbImpressora_TextChanged);
            // 
            // lblPaperSize
            // 
            this.lblPaperSize.AutoSize = true;
            this.lblPaperSize.Location = new System.Drawing.Point(12, 102);
            this.lblPaperSize.Name = "lblPaperSize";
            this.lblPaperSize.Size = new System.Drawing.Size(140, 13);
            this.lblPaperSize.TabIndex = 6;
            this.lblPaperSize.Text = "Papel";
            // 
            // cmbPaperSize
            // 
            this.cmbPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPaperSize.FormattingEnabled = true;
            this.cmbPaperSize.Location = new System.Drawing.Point(160, 99);
            this.cmbPaperSize.Name = "cmbPaperSize";
            this.cmbPaperSize.Size = new System.Drawing.Size(260, 21);
            this.cmbPaperSize.TabIndex = 7;
            // 
            // lblImpFonte
            // 
            this.lblImpFonte.AutoSize = true;
            this.lblImpFonte.Location = new System.Drawing.Point(12, 131);
            this.lblImpFonte.Name = "lblImpFonte";
            this.lblImpFonte.Size = new System.Drawing.Size(140, 13);
            this.lblImpFonte.TabIndex = 8;
            this.lblImpFonte.Text = "Tamanho da fonte";
            // 
            // numImpFonte
            // 
            this.numImpFonte.DecimalPlaces = 1;
            this.numImpFonte.Increment = new decimal(new int[] {5, 0, 0, 65536});
            this.numImpFonte.Location = new System.Drawing.Point(160, 128);
            this.numImpFonte.Maximum = new decimal(new int[] {30, 0, 0, 0});
            this.numImpFonte.Minimum = new decimal(new int[] {5, 0, 0, 0});
            this.numImpFonte.Name = "numImpFonte";
            this.numImpFonte.Size = new System.Drawing.Size(80, 20);
            this.numImpFonte.TabIndex = 9;
            this.numImpFonte.Value = new decimal(new int[] {8, 0, 0, 0});
            // 
            // lblImpCopias
            // 
            this.lblImpCopias.AutoSize = true;
            this.lblImpCopias.Location = new System.Drawing.Point(12, 160);
            this.lblImpCopias.Name = "lblImpCopias";
            this.lblImpCopias.Size = new System.Drawing.Size(140, 13);
            this.lblImpCopias.TabIndex = 10;
            this.lblImpCopias.Text = "Cópias";
            // 
            // numImpCopias
            // 
            this.numImpCopias.Location = new System.Drawing.Point(160, 157);
            this.numImpCopias.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.numImpCopias.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.numImpCopias.Name = "numImpCopias";
            this.numImpCopias.Size = new System.Drawing.Size(80, 20);
            this.numImpCopias.TabIndex = 11;
            this.numImpCopias.Value = new decimal(new int[] {1, 0, 0, 0});
            // 
            // lblImpEspacamentoFinal
            // 
            this.lblImpEspacamentoFinal.AutoSize = true;
            this.lblImpEspacamentoFinal.Location = new System.Drawing.Point(12, 189);
            this.lblImpEspacamentoFinal.Name = "lblImpEspacamentoFinal";
            this.lblImpEspacamentoFinal.Size = new System.Drawing.Size(140, 13);
            this.lblImpEspacamentoFinal.TabIndex = 12;
            this.lblImpEspacamentoFinal.Text = "Espaçamento final";
            // 
            // numImpEspacamentoFinal
            // 
            this.numImpEspacamentoFinal.Location = new System.Drawing.Point(160, 186);
            this.numImpEspacamentoFinal.Maximum = new decimal(new int[] {500, 0, 0, 0});
            this.numImpEspacamentoFinal.Name = "numImpEspacamentoFinal";
            this.numImpEspacamentoFinal.Size = new System.Drawing.Size(80, 20);
            this.numImpEspacamentoFinal.TabIndex = 13;
            this.numImpEspacamentoFinal.Value = new decimal(new int[] {50, 0, 0, 0});
            // 
            // grpInativos
            // 
            this.grpInativos.Controls.Add(this.chkNotificarInativos);
            this.grpInativos.Controls.Add(this.chkCupomInativos);
            this.grpInativos.Controls.Add(this.lblCupom);
            this.grpInativos.Controls.Add(this.txtCupom);
            this.grpInativos.Controls.Add(this.lblValorCupom);
            this.grpInativos.Controls.Add(this.txtValorCupom);
            this.grpInativos.Controls.Add(this.lblTipoCupom);
            this.grpInativos.Controls.Add(this.cmbTipoCupom);
            this.grpInativos.Location = new System.Drawing.Point(12, 220);
            this.grpInativos.Name = "grpInativos";
            this.grpInativos.Size = new System.Drawing.Size(408, 160);
            this.grpInativos.TabIndex = 14;
            this.grpInativos.TabStop = false;
            this.grpInativos.Text = "Clientes inativos";
            // 
            // chkNotificarInativos
            // 
            this.chkNotificarInativos.AutoSize = true;
            this.chkNotificarInativos.Location = new System.Drawing.Point(10, 20);
            this.chkNotificarInativos.Name = "chkNotificarInativos";
            this.chkNotificarInativos.Size = new System.Drawing.Size(160, 17);
            this.chkNotificarInativos.TabIndex = 0;
            this.chkNotificarInativos.Text = "Notificar clientes inativos";
            this.chkNotificarInativos.UseVisualStyleBackColor = true;
            // 
            // chkCupomInativos
            // 
            this.chkCupomInativos.AutoSize = true;
            this.chkCupomInativos.Location = new System.Drawing.Point(10, 45);
            this.chkCupomInativos.Name = "chkCupomInativos";
            this.chkCupomInativos.Size = new System.Drawing.Size(200, 17);
            this.chkCupomInativos.TabIndex = 1;
            this.chkCupomInativos.Text = "Enviar cupom aos clientes inativos";
            this.chkCupomInativos.UseVisualStyleBackColor = true;
            // 
            // lblCupom
            // 
            this.lblCupom.AutoSize = true;
            this.lblCupom.Location = new System.Drawing.Point(10, 76);
            this.lblCupom.Name = "lblCupom";
            this.lblCupom.Size = new System.Drawing.Size(120, 13);
            this.lblCupom.TabIndex = 2;
            this.lblCupom.Text = "Cupom";
            // 
            // txtCupom
            // 
            this.txtCupom.Location = new System.Drawing.Point(148, 73);
            this.txtCupom.Name = "txtCupom";
            this.txtCupom.Size = new System.Drawing.Size(150, 20);
            this.txtCupom.TabIndex = 3;
            // 
            // lblValorCupom
            // 
            this.lblValorCupom.AutoSize = true;
            this.lblValorCupom.Location = new System.Drawing.Point(10, 105);
            this.lblValorCupom.Name = "lblValorCupom";
            this.lblValorCupom.Size = new System.Drawing.Size(120, 13);
            this.lblValorCupom.TabIndex = 4;
            this.lblValorCupom.Text = "Valor do cupom";
            // 
            // txtValorCupom
            // 
            this.txtValorCupom.Location = new System.Drawing.Point(148, 102);
            this.txtValorCupom.Name = "txtValorCupom";
            this.txtValorCupom.Size = new System.Drawing.Size(80, 20);
            this.txtValorCupom.TabIndex = 5;
            // 
            // lblTipoCupom
            // 
            this.lblTipoCupom.AutoSize = true;
            this.lblTipoCupom.Location = new System.Drawing.Point(10, 134);
            this.lblTipoCupom.Name = "lblTipoCupom";
            this.lblTipoCupom.Size = new System.Drawing.Size(120, 13);
            this.lblTipoCupom.TabIndex = 6;
            this.lblTipoCupom.Text = "Tipo do cupom";
            // 
            // cmbTipoCupom
            // 
            this.cmbTipoCupom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoCupom.FormattingEnabled = true;
            this.cmbTipoCupom.Items.AddRange(new object[] {
            "Porcentagem",
            "Valor"});
            this.cmbTipoCupom.Location = new System.Drawing.Point(148, 131);
            this.cmbTipoCupom.Name = "cmbTipoCupom";
            this.cmbTipoCupom.Size = new System.Drawing.Size(150, 21);
            this.cmbTipoCupom.TabIndex = 7;
            // 
            // chkImprimeAutoAceiteAutomatico
            // 
            this.chkImprimeAutoAceiteAutomatico.AutoSize = true;
            this.chkImprimeAutoAceiteAutomatico.Location = new System.Drawing.Point(440, 12);
            this.chkImprimeAutoAceiteAutomatico.Name = "chkImprimeAutoAceiteAutomatico";
            this.chkImprimeAutoAceiteAutomatico.Size = new System.Drawing.Size(300, 17);
            this.chkImprimeAutoAceiteAutomatico.TabIndex = 15;
            this.chkImprimeAutoAceiteAutomatico.Text = "Aceitar e imprimir pedidos automaticamente";
            this.chkImprimeAutoAceiteAutomatico.UseVisualStyleBackColor = true;
            // 
            // chkIntegraVALRALINComanda
            // 
            this.chkIntegraVALRALINComanda.AutoSize = true;
            this.chkIntegraVALRALINComanda.Location = new System.Drawing.Point(440, 38);
            this.chkIntegraVALRALINComanda.Name = "chkIntegraVALRALINComanda";
            this.chkIntegraVALRALINComanda.Size = new System.Drawing.Size(300, 17);
            this.chkIntegraVALRALINComanda.TabIndex = 16;
            this.chkIntegraVALRALINComanda.Text = "Integrar com o VALRALIN Comanda";
            this.chkIntegraVALRALINComanda.UseVisualStyleBackColor = true;
            // 
            // chkInicioAuto
            // 
            this.chkInicioAuto.AutoSize = true;
            this.chkInicioAuto.Location = new System.Drawing.Point(440, 64);
            this.chkInicioAuto.Name = "chkInicioAuto";
            this.chkInicioAuto.Size = new System.Drawing.Size(300, 17);
            this.chkInicioAuto.TabIndex = 17;
            this.chkInicioAuto.Text = "Iniciar a captura automaticamente";
            this.chkInicioAuto.UseVisualStyleBackColor = true;
            // 
            // chkImpProducao
            // 
            this.chkImpProducao.AutoSize = true;
            this.chkImpProducao.Location = new System.Drawing.Point(440, 90);
            this.chkImpProducao.Name = "chkImpProducao";
            this.chkImpProducao.Size = new System.Drawing.Size(300, 17);
            this.chkImpProducao.TabIndex = 18;
            this.chkImpProducao.Text = "Imprimir via de produção";
            this.chkImpProducao.UseVisualStyleBackColor = true;
            // 
            // chkImpCupomEntrega
            // 
            this.chkImpCupomEntrega.AutoSize = true;
            this.chkImpCupomEntrega.Location = new System.Drawing.Point(440, 116);
            this.chkImpCupomEntrega.Name = "chkImpCupomEntrega";
            this.chkImpCupomEntrega.Size = new System.Drawing.Size(300, 17);
            this.chkImpCupomEntrega.TabIndex = 19;
            this.chkImpCupomEntrega.Text = "Imprimir cupom de entrega";
            this.chkImpCupomEntrega.UseVisualStyleBackColor = true;
            // 
            // chkPedidosMesaAuto
            // 
            this.chkPedidosMesaAuto.AutoSize = true;
            this.chkPedidosMesaAuto.Location = new System.Drawing.Point(440, 142);
            this.chkPedidosMesaAuto.Name = "chkPedidosMesaAuto";
            this.chkPedidosMesaAuto.Size = new System.Drawing.Size(300, 17);
            this.chkPedidosMesaAuto.TabIndex = 20;
            this.chkPedidosMesaAuto.Text = "Importar pedidos de mesa automaticamente";
            this.chkPedidosMesaAuto.UseVisualStyleBackColor = true;
            // 
            // chkAceitaMesas
            // 
            this.chkAceitaMesas.AutoSize = true;
            this.chkAceitaMesas.Location = new System.Drawing.Point(440, 168);
            this.chkAceitaMesas.Name = "chkAceitaMesas";
            this.chkAceitaMesas.Size = new System.Drawing.Size(300, 17);
            this.chkAceitaMesas.TabIndex = 21;
            this.chkAceitaMesas.Text = "Aceitar pedidos de mesa";
            this.chkAceitaMesas.UseVisualStyleBackColor = true;
            // 
            // chkAvisoSom
            // 
            this.chkAvisoSom.AutoSize = true;
            this.chkAvisoSom.Location = new System.Drawing.Point(440, 194);
            this.chkAvisoSom.Name = "chkAvisoSom";
            this.chkAvisoSom.Size = new System.Drawing.Size(300, 17);
            this.chkAvisoSom.TabIndex = 22;
            this.chkAvisoSom.Text = "Aviso sonoro de novo pedido";
            this.chkAvisoSom.UseVisualStyleBackColor = true;
            // 
            // chkNaoMostrarComprasCliente
            // 
            this.chkNaoMostrarComprasCliente.AutoSize = true;
            this.chkNaoMostrarComprasCliente.Location = new System.Drawing.Point(440, 220);
            this.chkNaoMostrarComprasCliente.Name = "chkNaoMostrarComprasCliente";
            this.chkNaoMostrarComprasCliente.Size = new System.Drawing.Size(300, 17);
            this.chkNaoMostrarComprasCliente.TabIndex = 23;
            this.chkNaoMostrarComprasCliente.Text = "Não mostrar as compras anteriores do cliente";
            this.chkNaoMostrarComprasCliente.UseVisualStyleBackColor = true;
            // 
            // chkWhatsWps
            // 
            this.chkWhatsWps.AutoSize = true;
            this.chkWhatsWps.Location = new System.Drawing.Point(440, 246);
            this.chkWhatsWps.Name = "chkWhatsWps";
            this.chkWhatsWps.Size = new System.Drawing.Size(300, 17);
            this.chkWhatsWps.TabIndex = 24;
            this.chkWhatsWps.Text = "Enviar WhatsApp pelo robô";
            this.chkWhatsWps.UseVisualStyleBackColor = true;
            // 
            // btSalvar
            // 
            this.btSalvar.Location = new System.Drawing.Point(580, 392);
            this.btSalvar.Name = "btSalvar";
            this.btSalvar.Size = new System.Drawing.Size(85, 28);
            this.btSalvar.TabIndex = 25;
            this.btSalvar.Text = "Salvar";
            this.btSalvar.UseVisualStyleBackColor = true;
            this.btSalvar.Click += new System.EventHandler(this.btSalvar_Click);
            // 
            // btCancelar
            // 
            this.btCancelar.Location = new System.Drawing.Point(671, 392);
            this.btCancelar.Name = "btCancelar";
            this.btCancelar.Size = new System.Drawing.Size(85, 28);
            this.btCancelar.TabIndex = 26;
            this.btCancelar.Text = "Cancelar";
            this.btCancelar.UseVisualStyleBackColor = true;
            this.btCancelar.Click += new System.EventHandler(this.btCancelar_Click);
            // 
            // Configuracoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancelar;
            this.ClientSize = new System.Drawing.Size(770, 432);
            this.Controls.Add(this.btCancelar);
            this.Controls.Add(this.btSalvar);
            this.Controls.Add(this.chkWhatsWps);
            this.Controls.Add(this.chkNaoMostrarComprasCliente);
            this.Controls.Add(this.chkAvisoSom);
            this.Controls.Add(this.chkAceitaMesas);
            this.Controls.Add(this.chkPedidosMesaAuto);
            this.Controls.Add(this.chkImpCupomEntrega);
            this.Controls.Add(this.chkImpProducao);
            this.Controls.Add(this.chkInicioAuto);
            this.Controls.Add(this.chkIntegraVALRALINComanda);
            this.Controls.Add(this.chkImprimeAutoAceiteAutomatico);
            this.Controls.Add(this.grpInativos);
            this.Controls.Add(this.numImpEspacamentoFinal);
            this.Controls.Add(this.lblImpEspacamentoFinal);
            this.Controls.Add(this.numImpCopias);
            this.Controls.Add(this.lblImpCopias);
            this.Controls.Add(this.numImpFonte);
            this.Controls.Add(this.lblImpFonte);
            this.Controls.Add(this.cmbPaperSize);
            this.Controls.Add(this.lblPaperSize);
            this.Controls.Add(this.cmbImpressora);
            this.Controls.Add(this.lblImpressora);
            this.Controls.Add(this.txtIPServidor);
            this.Controls.Add(this.lblIPServidor);
            this.Controls.Add(this.txtAtivacao);
            this.Controls.Add(this.lblAtivacao);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Configuracoes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurações";
            this.Load += new System.EventHandler(this.Configuracoes_Load);
            this.grpInativos.ResumeLayout(false);
            this.grpInativos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numImpFonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImpCopias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numImpEspacamentoFinal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAtivacao;
        private System.Windows.Forms.TextBox txtAtivacao;
        private System.Windows.Forms.Label lblIPServidor;
        private System.Windows.Forms.TextBox txtIPServidor;
        private System.Windows.Forms.Label lblImpressora;
        private System.Windows.Forms.ComboBox cmbImpressora;
        private System.Windows.Forms.Label lblPaperSize;
        private System.Windows.Forms.ComboBox cmbPaperSize;
        private System.Windows.Forms.Label lblImpFonte;
        private System.Windows.Forms.NumericUpDown numImpFonte;
        private System.Windows.Forms.Label lblImpCopias;
        private System.Windows.Forms.NumericUpDown numImpCopias;
        private System.Windows.Forms.Label lblImpEspacamentoFinal;
        private System.Windows.Forms.NumericUpDown numImpEspacamentoFinal;
        private System.Windows.Forms.GroupBox grpInativos;
        private System.Windows.Forms.CheckBox chkNotificarInativos;
        private System.Windows.Forms.CheckBox chkCupomInativos;
        private System.Windows.Forms.Label lblCupom;
        private System.Windows.Forms.TextBox txtCupom;
        private System.Windows.Forms.Label lblValorCupom;
        private System.Windows.Forms.TextBox txtValorCupom;
        private System.Windows.Forms.Label lblTipoCupom;
        private System.Windows.Forms.ComboBox cmbTipoCupom;
        private System.Windows.Forms.CheckBox chkImprimeAutoAceiteAutomatico;
        private System.Windows.Forms.CheckBox chkIntegraVALRALINComanda;
        private System.Windows.Forms.CheckBox chkInicioAuto;
        private System.Windows.Forms.CheckBox chkImpProducao;
        private System.Windows.Forms.CheckBox chkImpCupomEntrega;
        private System.Windows.Forms.CheckBox chkPedidosMesaAuto;
        private System.Windows.Forms.CheckBox chkAceitaMesas;
        private System.Windows.Forms.CheckBox chkAvisoSom;
        private System.Windows.Forms.CheckBox chkNaoMostrarComprasCliente;
        private System.Windows.Forms.CheckBox chkWhatsWps;
        private System.Windows.Forms.Button btSalvar;
        private System.Windows.Forms.Button btCancelar;
    }
}
