/*
 * Loads the settings of one INI section into the form's controls and writes them back when Salvar
 * is clicked. Configuracoes_Load first fills the printer list, then reads every key. Assigning the
 * saved printer name raises cmbImpressora_TextChanged, which rebuilds the paper list before the
 * saved paper index is checked against it. Read and save errors are logged. A failed save also
 * shows a message and leaves the dialog open.
 */
using System;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace AlviRio
{
    public partial class Configuracoes : Form
    {
        /// <summary>
        /// Section name used for every key this form reads or writes.
        /// </summary>
        private const string Secao = "VALRALINComanda";
        /// <summary>
        /// Brazilian culture, so decimals parse and format with a comma as the decimal separator.
        /// </summary>
        private static readonly CultureInfo Cultura = new CultureInfo("pt-BR");

        public Configuracoes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True only when the text parses as a boolean true ("True" or "true"); empty or
        /// unrecognised text gives false. This matches the Checked.ToString() values written on
        /// save.
        /// </summary>
        private static bool LerBool(string valor)
        {
            bool resultado;
            return bool.TryParse(valor, out resultado) && resultado;
        }

        /// <summary>
        /// Reads a numeric key for a NumericUpDown and clamps it into the control's range. Dots
        /// become commas first: under pt-BR "8.5" would be read with "." as a thousands separator
        /// and give 85, while "8,5" gives 8.5. Unparsable or empty text falls back to the control's
        /// current value (for ImpFonte, 8). A stored "40" becomes 30, ImpFonte's maximum.
        /// </summary>
        private static decimal LerNumero(string chave, NumericUpDown campo)
        {
            decimal numero;
            if (!decimal.TryParse(ini.LerValor(Secao, chave).Replace(".", ","), NumberStyles.Number, Cultura, out numero))
            {
                numero = campo.Value;
            }
            return Math.Min(campo.Maximum, Math.Max(campo.Minimum, numero));
        }

        private void Configuracoes_Load(object sender, EventArgs e)
        {
            try
            {
                // Printers are listed before the saved values are applied, so the combo already
                // holds the installed names. A failure here is logged and loading continues.
                foreach (string impressora in PrinterSettings.InstalledPrinters)
                {
                    cmbImpressora.Items.Add(impressora);
                }
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao listar impressoras: " + erro.Message);
            }

            try
            {
                txtAtivacao.Text = ini.LerValor(Secao, "ativacao");
                txtIPServidor.Text = ini.LerValor(Secao, "IPServidor");
                string imprimeAuto = ini.LerValor(Secao, "ImprimeAutoAceiteAutomatico");
                // When ImprimeAutoAceiteAutomatico is empty, the key ImprimeAuto is read instead.
                chkImprimeAutoAceiteAutomatico.Checked = LerBool(imprimeAuto != "" ? imprimeAuto : ini.LerValor(Secao, "ImprimeAuto"));
                chkIntegraVALRALINComanda.Checked = LerBool(ini.LerValor(Secao, "IntegraVALRALINComanda"));
                chkInicioAuto.Checked = LerBool(ini.LerValor(Secao, "InicioAuto"));
                chkImpProducao.Checked = LerBool(ini.LerValor(Secao, "ImpProducao"));
                chkImpCupomEntrega.Checked = LerBool(ini.LerValor(Secao, "ImpCupomEntrega"));
                chkPedidosMesaAuto.Checked = LerBool(ini.LerValor(Secao, "PedidosMesaAuto"));
                chkAceitaMesas.Checked = LerBool(ini.LerValor(Secao, "AceitaMesas"));
                chkAvisoSom.Checked = LerBool(ini.LerValor(Secao, "AvisoSom"));
                chkNaoMostrarComprasCliente.Checked = LerBool(ini.LerValor(Secao, "NaoMostrarComprasCliente"));
                chkWhatsWps.Checked = LerBool(ini.LerValor(Secao, "WhatsWps"));
                // Changing Text fires cmbImpressora_TextChanged, which refills cmbPaperSize. This
                // must come before the PaperSize read below. If the saved name is empty, Text does
                // not change and the paper list stays empty.
                cmbImpressora.Text = ini.LerValor(Secao, "ImpressoraP");
                int papel;
                // The index is applied only when it lies within the list just built; otherwise no
                // paper is selected.
                if (int.TryParse(ini.LerValor(Secao, "PaperSize"), out papel) && papel < cmbPaperSize.Items.Count)
                {
                    cmbPaperSize.SelectedIndex = papel;
                }
                numImpFonte.Value = LerNumero("ImpFonte", numImpFonte);
                numImpCopias.Value = LerNumero("ImpCopias", numImpCopias);
                numImpEspacamentoFinal.Value = LerNumero("ImpEspacamentoFinal", numImpEspacamentoFinal);
                chkNotificarInativos.Checked = LerBool(ini.LerValor(Secao, "notificarinativos"));
                chkCupomInativos.Checked = LerBool(ini.LerValor(Secao, "cupominativos"));
                txtCupom.Text = ini.LerValor(Secao, "cupom");
                txtValorCupom.Text = ini.LerValor(Secao, "valorcupom");
                string tipo = ini.LerValor(Secao, "tipocupom");
                // Maps "P" to Porcentagem (0) and "V" to Valor (1). Any other value leaves the
                // combo unselected.
                cmbTipoCupom.SelectedIndex = tipo == "P" ? 0 : tipo == "V" ? 1 : -1;
                // The inactive-client group is hidden unless this flag is set. Its values are
                // still loaded here and saved on Salvar.
                grpInativos.Visible = Configs.podeConfigurarNotificarInativos;
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao carregar configurações: " + erro.Message);
            }
        }

        /// <summary>
        /// Rebuilds the paper list for the printer named in the combo. Clearing first ensures no
        /// sizes from a previous printer remain. Sizes are added only for a non-empty name that
        /// PrinterSettings reports as valid, in the order of its PaperSizes.
        /// </summary>
        private void cmbImpressora_TextChanged(object sender, EventArgs e)
        {
            cmbPaperSize.Items.Clear();
            try
            {
                var impressora = new PrinterSettings { PrinterName = cmbImpressora.Text };
                if (cmbImpressora.Text != "" && impressora.IsValid)
                {
                    foreach (PaperSize papel in impressora.PaperSizes)
                    {
                        cmbPaperSize.Items.Add(papel.PaperName);
                    }
                }
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao listar papéis da impressora: " + erro.Message);
            }
        }

        private void btSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                ini.EscreverValor(Secao, "ativacao", txtAtivacao.Text.Trim());
                ini.EscreverValor(Secao, "IPServidor", txtIPServidor.Text.Trim());
                ini.EscreverValor(Secao, "ImprimeAutoAceiteAutomatico", chkImprimeAutoAceiteAutomatico.Checked.ToString());
                ini.EscreverValor(Secao, "IntegraVALRALINComanda", chkIntegraVALRALINComanda.Checked.ToString());
                ini.EscreverValor(Secao, "InicioAuto", chkInicioAuto.Checked.ToString());
                ini.EscreverValor(Secao, "ImpProducao", chkImpProducao.Checked.ToString());
                ini.EscreverValor(Secao, "ImpCupomEntrega", chkImpCupomEntrega.Checked.ToString());
                ini.EscreverValor(Secao, "ImpressoraP", cmbImpressora.Text);
                // Stores the position in that PaperSizes order, not a name. It is -1 when nothing
                // is selected.
                ini.EscreverValor(Secao, "PaperSize", cmbPaperSize.SelectedIndex.ToString());
                ini.EscreverValor(Secao, "PedidosMesaAuto", chkPedidosMesaAuto.Checked.ToString());
                ini.EscreverValor(Secao, "AceitaMesas", chkAceitaMesas.Checked.ToString());
                ini.EscreverValor(Secao, "AvisoSom", chkAvisoSom.Checked.ToString());
                ini.EscreverValor(Secao, "NaoMostrarComprasCliente", chkNaoMostrarComprasCliente.Checked.ToString());
                // Written with one decimal and a comma, e.g. 8.5 becomes "8,5", which LerNumero
                // reads back.
                ini.EscreverValor(Secao, "ImpFonte", numImpFonte.Value.ToString("0.0", Cultura));
                ini.EscreverValor(Secao, "WhatsWps", chkWhatsWps.Checked.ToString());
                ini.EscreverValor(Secao, "ImpCopias", numImpCopias.Value.ToString("0"));
                ini.EscreverValor(Secao, "ImpEspacamentoFinal", numImpEspacamentoFinal.Value.ToString("0"));
                ini.EscreverValor(Secao, "notificarinativos", chkNotificarInativos.Checked.ToString());
                ini.EscreverValor(Secao, "cupominativos", chkCupomInativos.Checked.ToString());
                ini.EscreverValor(Secao, "cupom", txtCupom.Text.Trim());
                ini.EscreverValor(Secao, "valorcupom", txtValorCupom.Text.Trim());
                // Inverse of the load mapping. An empty value is written when no type is selected.
                ini.EscreverValor(Secao, "tipocupom", cmbTipoCupom.SelectedIndex == 0 ? "P" : cmbTipoCupom.SelectedIndex == 1 ? "V" : "");
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao salvar configurações: " + erro.Message);
                MessageBox.Show("Erro ao salvar configurações: " + erro.Message, "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips setting DialogResult, so the form stays open after the
                // error message.
                return;
            }
            // OK is reported only after every write has completed.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without writing any key.
        /// </summary>
        private void btCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
