/*
 * Shows an about box that labels the application's product version.
 */
using System.Windows.Forms;

namespace AlviRio
{
    public partial class sobre : Form
    {
        public sobre()
        {
            InitializeComponent();
            lblVersao.Text = "Versão " + Application.ProductVersion;
        }
    }
}
