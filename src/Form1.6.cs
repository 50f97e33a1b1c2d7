using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AlviRio
{
    public partial class Form1 : Form
    {
        private void GravaLog(string texto) { }
        private void CarregaPedido(string pedido) { }
        private void BtImprimir_Click(object sender, EventArgs e) { }
        private void BtMensagem_Click(object sender, EventArgs e) { }
        private void BtAceita_Click(object sender, EventArgs e) { }
        private void BtNega_Click(object sender, EventArgs e) { }
        private void BtEntrega_Click(object sender, EventArgs e) { }
        private void BtLoja_Click(object sender, EventArgs e) { }
        private void BtAtualiza_Click(object sender, EventArgs e) { }
        private void ImprimePedido(string pedido, string whats) { }
        private void NotificaClienteAPP(string pedido, string mensagem) { }
        private async Task<bool> enviarTotalizadores() { return false; }
        private void VerificaStatusDelivery() { }
        private void GravaVersao() { }
        private void verificarVersaoOnlineSelvoDex() { }
        private bool ComparaVersao(string local, string online) { return false; }
    }
}
