/*
 * When the form loads, shows the rated orders of the configured apelido from the last 60 days in a
 * read-only grid, newest first, bound directly to the table returned by Banco.consultaOn.
 */
using System;
using System.Windows.Forms;
using MySqlConnector;

namespace AlviRio
{
    public partial class frmAvaliacoes : Form
    {
        public frmAvaliacoes()
        {
            InitializeComponent();
        }

        private void frmAvaliacoes_Load(object sender, EventArgs e)
        {
            try
            {
                // Rows with rating '0' or an empty nomeCliente are left out, and apelido is passed
                // as a parameter. If the query throws, the error is only logged and the grid stays
                // unbound.
                dgAvaliacoes.DataSource = Banco.consultaOn("SELECT idpedido AS Pedido, nomeCliente AS Cliente, Pedido AS Data, rating AS Avaliação FROM delivery WHERE rating!='0' and nomeCliente!='' and Pedido >= now() - INTERVAL 60 DAY and apelido=@apelido ORDER BY Pedido DESC",
                    new MySqlParameter("@apelido", Configs.apelido));
            }
            catch (Exception erro)
            {
                log.GravaLog("Erro ao carregar avaliações: " + erro.Message);
            }
        }
    }
}
