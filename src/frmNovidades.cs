using System.Windows.Forms;

namespace AlviRio
{
    public partial class frmNovidades : Form
    {
    }
}
