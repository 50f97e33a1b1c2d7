using System.Windows.Forms;

namespace AlviRio
{
    public partial class whatsapp : Form
    {
    }
}
