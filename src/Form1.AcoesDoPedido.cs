using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySqlConnector;

namespace AlviRio
{
    public partial class Form1 : Form
    {
        private void GravaLog(string texto)
        {
            log.GravaLog(texto);
            if (!IsHandleCreated)
            {
                return;
            }
            string linha = DateTime.Now.ToString("HH:mm:ss") + " " + texto;
            MethodInvoker mostra = () => listBox1.Items.Insert(0, linha);
            try
            {
                if (InvokeRequired)
                {
                    BeginInvoke(mostra);
                }
                else
                {
                    mostra();
                }
            }
            catch (Exception erro)
            {
                log.GravaLog("erro GravaLog " + erro.Message);
            }
        }

        private static string TextoCelula(DataGridViewRow linha, string coluna)
        {
            return linha.Cells[coluna].Value.ToString();
        }

        private static MySqlParameter[] Parametros(string pedido, string status = "")
        {
            return new[] { new MySqlParameter("@p", pedido), new MySqlParameter("@s", status), new MySqlParameter("@a", Configs.apelido), new MySqlParameter("@tz", Configs.TimeZoneEmp) };
        }

        private string TextoPedido(string pedido, bool mesa)
        {
            string sql = "select * from delivery where idpedido=@p and apelido=@a";
            string sqlItens = "SELECT idelivery.*, produtos.Descricao from idelivery INNER JOIN produtos ON idelivery.idproduto=produtos.Codigo where idelivery.apelido=@a and sacola=1 and idpedido=@p";
            DataTable ped = mesa ? Banco.consultaOnComanda(sql, Parametros(pedido)) : Banco.consultaOn(sql, Parametros(pedido));
            if (ped == null)
            {
                return "Pedido " + pedido + " não encontrado";
            }
            DataTable itens = mesa ? Banco.consultaOnComanda(sqlItens, Parametros(pedido)) : Banco.consultaOn(sqlItens, Parametros(pedido));
            DataRow r = ped.Rows[0];
            CultureInfo br = new CultureInfo("pt-BR");
            string traco = new string('-', 45);
            StringBuilder t = new StringBuilder();
            t.AppendLine(Configs.NomeEmpresa);
            t.AppendLine("PEDIDO #" + pedido + " - " + (mesa ? "MESA " + r["mesa"] + " COMANDA " + r["comanda"] : r["entrega"].ToString() == "1" ? "ENTREGA" : "RETIRADA"));
            t.AppendLine(string.Format(br, "Data: {0:dd/MM/yyyy HH:mm}", r["pedido"]));
            t.AppendLine(QuebraTexto("Cliente: " + r["nomeCliente"] + " " + r["whats"]));
            if (!mesa && r["entrega"].ToString() == "1")
            {
                t.AppendLine(QuebraTexto(r["endereco"] + ", " + r["numero"] + " - " + r["bairro"] + " - " + r["cidade"] + "/" + r["estado"] + " " + r["referencia"]));
            }
            t.AppendLine(traco);
            if (itens != null)
            {
                foreach (DataRow it in itens.Rows)
                {
                    t.AppendLine(QuebraTexto(string.Format(br, "{0:0.###} x {1}  R$ {2:N2}", it["qtde"], it["Descricao"], it["valor"])));
                    foreach (string opcional in TrazerOpcionais(it["idlanc"].ToString(), mesa ? "COMANDA" : "DELIVERY").Replace("/*", "\n*").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        t.AppendLine(QuebraTexto(opcional));
                    }
                    if (it["OBS"].ToString() != "")
                    {
                        t.AppendLine(QuebraTexto("Obs.: " + RemoveLineEndings(it["OBS"].ToString())));
                    }
                }
            }
            t.AppendLine(traco);
            if (!mesa)
            {
                t.AppendLine(string.Format(br, "Taxa de entrega: R$ {0:N2}", r["taxentrega"]));
                t.AppendLine(string.Format(br, "Desconto: R$ {0:N2}", r["desconto"]));
            }
            t.AppendLine(string.Format(br, "TOTAL: R$ {0:N2}", r["valor"]));
            if (!mesa)
            {
                string[] formas = { "CARTÃO DE CRÉDITO", "DINHEIRO", "PICPAY", r["tipoPagamento"].ToString() == "DEBITO" ? "CARTÃO DE DÉBITO" : "CARTÃO DE CRÉDITO", "PIX" };
                int forma;
                t.AppendLine("Pagamento: " + (int.TryParse(r["pagamento"].ToString(), out forma) && forma >= 0 && forma < formas.Length ? formas[forma] : "DINHEIRO"));
                if (forma == 1)
                {
                    t.AppendLine(string.Format(br, "Troco: R$ {0:N2}", r["troco"]));
                }
                if (r["Observacao"].ToString() != "")
                {
                    t.AppendLine(QuebraTexto("Obs.: " + r["Observacao"]));
                }
            }
            return t.ToString();
        }

        private void CarregaPedido(string pedido)
        {
            try
            {
                txtPedido.Text = TextoPedido(pedido, TipoPedido != "0");
                mudaBotaoProntoEntregando();
            }
            catch (Exception ex)
            {
                GravaLog("erro CarregaPedido " + ex.Message);
            }
        }

        private bool ImprimeTexto(string texto)
        {
            try
            {
                float tamanho;
                short copias;
                int papel, espaco, linha = 0;
                string[] linhas = texto.Replace("\r", "").Split('\n');
                printFont = new Font(FontFamily.GenericMonospace, float.TryParse(Configs.impfonte.Replace(".", ","), NumberStyles.Float, new CultureInfo("pt-BR"), out tamanho) ? tamanho : 8f);
                int.TryParse(Configs.ImpEspacamentoFinal, out espaco);
                using (PrintDocument doc = new PrintDocument())
                {
                    if (Configs.impressora != "")
                    {
                        doc.PrinterSettings.PrinterName = Configs.impressora;
                    }
                    doc.PrinterSettings.Copies = short.TryParse(Configs.impCopias, out copias) && copias > 0 ? copias : (short)1;
                    if (int.TryParse(Configs.papersize, out papel) && papel >= 0 && papel < doc.PrinterSettings.PaperSizes.Count)
                    {
                        doc.DefaultPageSettings.PaperSize = doc.PrinterSettings.PaperSizes[papel];
                    }
                    doc.PrintPage += (s, e) =>
                    {
                        float y = e.MarginBounds.Top, altura = printFont.GetHeight(e.Graphics);
                        while (linha < linhas.Length && y + altura <= e.MarginBounds.Bottom)
                        {
                            e.Graphics.DrawString(linhas[linha++], printFont, Brushes.Black, e.MarginBounds.Left, y);
                            y += altura;
                        }
                        e.HasMorePages = linha < linhas.Length;
                        if (!e.HasMorePages)
                        {
                            e.Graphics.DrawString(" ", printFont, Brushes.Black, e.MarginBounds.Left, y + espaco);
                        }
                    };
                    doc.Print();
                }
                return true;
            }
            catch (Exception ex)
            {
                GravaLog("erro ImprimeTexto " + ex.Message);
                return false;
            }
        }

        private void ImprimePedido(string pedido, string whats)
        {
            if (!ConfirmaPedido(pedido, "DELIVERY"))
            {
                GravaLog("Pedido " + pedido + " não confirmado, não foi impresso");
                return;
            }
            if (ImprimeTexto(TextoPedido(pedido, false)))
            {
                GravaLog("Pedido impresso " + pedido);
            }
            WhatsAceito(pedido, whats);
        }

        private void WhatsAceito(string pedido, string whats)
        {
            if (Configs.UsarWPSWhats && !Configs.naoenviarwhatsconfirmacaodepedido)
            {
                EnviaWhats.EnviaMsgTexto(Configs.FormFoneWhats(whats), "Tudo certo 😊\\n\\n" + string.Format("O seu pedido #{0} já foi aceito e está sendo preparado pela nossa equipe!\\n\\n", pedido) + "Vou te manter informado quando estiver pronto!", Configs.apelido);
            }
        }

        private void AvisaWhats(string whats, string mensagem, string pergunta)
        {
            if (Configs.UsarWPSWhats)
            {
                EnviaWhats.EnviaMsgTexto(whats, mensagem, Configs.apelido);
            }
            else if (pergunta == null || MessageBox.Show(pergunta, "SelvoDex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Process.Start("https://api.whatsapp.com/send?phone=55" + whats + "&text=" + WebUtility.UrlEncode(mensagem).Replace("%5Cn", "%0D"));
            }
        }

        private string PedeTexto(string titulo)
        {
            using (Form f = new Form { Text = titulo, Width = 420, Height = 130, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
            {
                TextBox texto = new TextBox { Left = 10, Top = 10, Width = 385 };
                Button ok = new Button { Text = "OK", Left = 320, Top = 45, DialogResult = DialogResult.OK };
                f.Controls.AddRange(new Control[] { texto, ok });
                f.AcceptButton = ok;
                return f.ShowDialog(this) == DialogResult.OK ? texto.Text.Trim() : "";
            }
        }

        private bool MudaStatusOn(string pedido, string status)
        {
            if (Banco.ComandoSqlOn("update delivery set status=@s where idpedido=@p and apelido=@a", Parametros(pedido, status))
                && Banco.ComandoSqlOn("insert into logdelivery (idpedido, status, data, apelido) values (@p, @s, CONVERT_TZ(now(), '+00:00', @tz), @a)", Parametros(pedido, status)))
            {
                return true;
            }
            GravaLog("Não foi possivel atualizar o status do pedido " + pedido + " para " + status + " no SelvoDex");
            return false;
        }

        private void BtImprimir_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r = dtGrid.CurrentRow;
                if (r == null)
                {
                    return;
                }
                string pedido = TextoCelula(r, "Pedido");
                if (ImprimeTexto(TextoPedido(pedido, TextoCelula(r, "comanda") != "0")))
                {
                    GravaLog("Pedido impresso " + pedido);
                }
                else
                {
                    MessageBox.Show("Não foi possivel imprimir o pedido " + pedido + ", verifique a impressora nas configurações", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro btImprimir_click " + ex.Message);
            }
        }

        private void BtMensagem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r = dtGrid.CurrentRow;
                if (r == null)
                {
                    return;
                }
                string mensagem = PedeTexto("Mensagem para " + TextoCelula(r, "Cliente") + " - pedido " + TextoCelula(r, "Pedido"));
                if (mensagem != "")
                {
                    AvisaWhats(Configs.FormFoneWhats(TextoCelula(r, "whats")), mensagem, null);
                    GravaLog("Mensagem para o pedido " + TextoCelula(r, "Pedido") + ": " + mensagem);
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro btMensagem_click " + ex.Message);
            }
        }

        private void BtAceita_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r = dtGrid.CurrentRow;
                if (r == null)
                {
                    return;
                }
                string pedido = TextoCelula(r, "Pedido");
                if (TextoCelula(r, "status") != "PEDIDO EFETUADO")
                {
                    MessageBox.Show("Somente pedidos pendentes podem ser aceitos.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                bool mesa = TextoCelula(r, "comanda") != "0";
                bool aceito = mesa
                    ? (Configs.IntegraVALRALINComanda ? ImportaVALRALINComandaMesa(pedido) : ConfirmaPedido(pedido, "COMANDA"))
                    : (!Configs.IntegraVALRALINComanda || ImportaVALRALINComanda(pedido)) && ConfirmaPedido(pedido, "DELIVERY");
                if (!aceito)
                {
                    MessageBox.Show("Não foi possivel aceitar o pedido " + pedido + ", verifique o log.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                r.Cells["status"].Value = "PEDIDO ACEITO";
                GravaLog("Pedido aceito " + pedido);
                if (!mesa)
                {
                    WhatsAceito(pedido, TextoCelula(r, "whats"));
                }
                FiltraGrid();
            }
            catch (Exception ex)
            {
                GravaLog("erro btAceita_click " + ex.Message);
            }
        }

        private void BtNega_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r = dtGrid.CurrentRow;
                if (r == null)
                {
                    return;
                }
                string pedido = TextoCelula(r, "Pedido");
                string cliente = TextoCelula(r, "Cliente");
                string whats = Configs.FormFoneWhats(TextoCelula(r, "whats"));
                bool mesa = TextoCelula(r, "comanda") != "0";
                if (TextoCelula(r, "status") != "PEDIDO EFETUADO")
                {
                    MessageBox.Show("Somente pedidos pendentes podem ser negados.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                string motivo = PedeTexto("Motivo para negar o pedido " + pedido + " de " + cliente);
                if (motivo == "" || !(mesa ? NegaPedidoComanda(pedido, motivo) : NegaPedido(pedido, motivo)))
                {
                    return;
                }
                r.Cells["status"].Value = "PEDIDO NEGADO";
                GravaLog("Pedido negado " + pedido + ": " + motivo);
                FiltraGrid();
                if (!mesa)
                {
                    NotificaClienteAPP(pedido, "seu pedido foi negado. Motivo: " + motivo);
                }
                AvisaWhats(whats, "Infelizmente o seu pedido #" + pedido + " não pôde ser aceito 😔\\n\\nMotivo: " + motivo, "PEDIDO NEGADO!" + Environment.NewLine + " Enviar o motivo pelo whatsapp para o cliente " + cliente + " ?");
            }
            catch (Exception ex)
            {
                GravaLog("erro btNega_click " + ex.Message);
            }
        }

        private void BtEntrega_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewRow r = dtGrid.CurrentRow;
                if (r == null)
                {
                    return;
                }
                string pedido = TextoCelula(r, "Pedido");
                bool retirada = TextoCelula(r, "Entrega ou Retirada") == "RETIRADA";
                if (TextoCelula(r, "comanda") != "0" || TextoCelula(r, "status") != "PEDIDO ACEITO")
                {
                    MessageBox.Show("Somente pedidos de delivery aceitos podem sair para entrega ou ficar prontos para retirada.", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (!MudaStatusOn(pedido, "PEDIDO SAIU PARA ENTREGA"))
                {
                    MessageBox.Show("Não foi possivel atualizar o status do pedido no SelvoDex", "SelvoDex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                r.Cells["status"].Value = retirada ? "PRONTO PARA RETIRADA" : "PEDIDO SAIU PARA ENTREGA";
                GravaLog("Pedido " + pedido + (retirada ? " pronto para retirada" : " saiu para entrega"));
                FiltraGrid();
                NotificaClienteAPP(pedido, retirada ? "seu pedido está pronto para retirada." : "seu pedido saiu para entrega.");
                if (!Configs.naoenviarwhatspedidosaiuparaentregaouretirada)
                {
                    AvisaWhats(Configs.FormFoneWhats(TextoCelula(r, "whats")), "O seu pedido #" + pedido + (retirada ? " está *PRONTO PARA RETIRADA* 😊\\n\\nJá pode vir buscar!" : " *SAIU PARA ENTREGA* 🛵\\n\\nLogo chega até você!"), "Enviar mensagem pelo whatsapp para o cliente " + TextoCelula(r, "Cliente") + " ?");
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro btEntrega_click " + ex.Message);
            }
        }

        private void BtLoja_Click(object sender, EventArgs e)
        {
            log.GravaLog("Entrou na loja");
            new loja().Show();
        }

        private void BtAtualiza_Click(object sender, EventArgs e)
        {
            verificaAtualizacaoExe();
        }

        private async void NotificaClienteAPP(string pedido, string mensagem)
        {
            try
            {
                DataTable cliente = Banco.consultaOn("select nomeCliente, token from delivery where idpedido=@p and apelido=@a and token <> ''", Parametros(pedido));
                if (cliente == null)
                {
                    return;
                }
                if (await Configs.enviarNotificacoes(new List<string> { cliente.Rows[0]["token"].ToString() }, cliente.Rows[0]["nomeCliente"] + ", " + mensagem, Configs.NomeEmpresa) != 0)
                {
                    GravaLog("Não foi possivel notificar o aplicativo do cliente do pedido " + pedido);
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro NotificaClienteAPP " + ex.Message);
            }
        }

        private async Task<bool> enviarTotalizadores()
        {
            try
            {
                DataTable total = Banco.consultaOn("select count(*) as qtde, coalesce(sum(valor),0) as valor from delivery where apelido=@a and nomeCliente <> '' and status not in ('PAGAMENTO','PEDIDO NEGADO') and date(pedido)=@d",
                    new MySqlParameter("@a", Configs.apelido), new MySqlParameter("@d", DateTime.Today.ToString("yyyy-MM-dd")));
                if (total == null)
                {
                    return false;
                }
                string mensagem = "*" + Configs.NomeEmpresa.ToUpper() + "*\\n\\nTotais de " + DateTime.Today.ToString("dd/MM/yyyy") + "\\n\\nPedidos: " + total.Rows[0]["qtde"] + string.Format(new CultureInfo("pt-BR"), "\\nValor: R$ {0:N2}", total.Rows[0]["valor"]);
                return await EnviaWhats.EnviaMsgTexto(Configs.FormFoneWhats(Configs.whats), mensagem, Configs.apelido);
            }
            catch (Exception ex)
            {
                GravaLog("erro enviarTotalizadores " + ex.Message);
                return false;
            }
        }

        private void VerificaStatusDelivery()
        {
            try
            {
                DataTable locais = Banco.consulta("select idsite, status from delivery where idsite > 0 and status <> 'PEDIDO' and pedido >= @d", new MySqlParameter("@d", DateTime.Today.AddDays(-1)));
                if (locais == null)
                {
                    return;
                }
                foreach (DataRow local in locais.Rows)
                {
                    string pedido = local["idsite"].ToString();
                    string status = local["status"].ToString();
                    if (Banco.consultaOn("select status from delivery where idpedido=@p and apelido=@a and status not in (@s, 'PEDIDO CONCLUÍDO', 'PEDIDO NEGADO')", Parametros(pedido, status)) != null
                        && MudaStatusOn(pedido, status))
                    {
                        GravaLog("Status do pedido " + pedido + " atualizado para " + status);
                    }
                }
            }
            catch (Exception ex)
            {
                GravaLog("erro VerificaStatusDelivery " + ex.Message);
            }
        }

        private void GravaVersao()
        {
            Configs.VersaoLocal = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        private void verificarVersaoOnlineSelvoDex()
        {
            DataTable versao = Banco.consultaOn("select versao from versao");
            if (versao == null)
            {
                GravaLog("Não foi possivel verificar a versão online");
                return;
            }
            Configs.VersaoOnline = versao.Rows[0]["versao"].ToString();
        }

        private bool ComparaVersao(string local, string online)
        {
            Version vLocal, vOnline;
            return Version.TryParse(local, out vLocal) && Version.TryParse(online, out vOnline) && vOnline > vLocal;
        }
    }
}
