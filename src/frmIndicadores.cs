/*
 * When the form loads, shows a per-day summary of the configured apelido's delivery orders for the
 * last 30 days in a read-only grid. Each row gives the order count and the summed valor, newest
 * day first.
 */
using System;
using System.Windows.Forms;
using MySqlConnector;

namespace AlviRio
{
    public partial class frmIndicadores : Form
    {
        public frmIndicadores()
        {
            InitializeComponent();
        }

        private void frmIndicadores_Load(object sender, EventArgs e)
        {
            try
            {
                // Orders with an empty nomeCliente or a PAGAMENTO or PEDIDO NEGADO status are not
                // counted, and days without orders get no row. CURDATE() starts the window at
                // midnight, unlike the now()-based avaliações query.
                dgIndicadores.DataSource = Banco.consultaOn("SELECT DATE(pedido) AS Dia, COUNT(*) AS Pedidos, SUM(valor) AS Valor FROM delivery WHERE nomeCliente<>'' AND status<>'PAGAMENTO' AND status<>'PEDIDO NEGADO' AND pedido >= CURDATE() - INTERVAL 30 DAY AND apelido=@apelido GROUP BY DATE(pedido) ORDER BY Dia DESC",
                    new MySqlParameter("@apelido", Configs.apelido));
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao carregar indicadores: " + erro.Message);
            }
        }
    }
}
