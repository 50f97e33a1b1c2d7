using System.Windows.Forms;

namespace AlviRio
{
    public partial class sobre : Form
    {
    }
}
