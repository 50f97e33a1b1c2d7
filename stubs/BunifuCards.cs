// Stand-in for Bunifu UI's BunifuCards control, which no package registry serves: a panel with a
// coloured strip along its top edge, the card that AlviRio's Cards control derives from.
using System.Drawing;
using System.Windows.Forms;

namespace Bunifu.Framework.UI
{
    public class BunifuCards : Panel
    {
        public Color color { get; set; } = Color.Tomato;

        public BunifuCards()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pincel = new SolidBrush(color))
            {
                e.Graphics.FillRectangle(pincel, 0, 0, Width, 4);
            }
        }
    }
}
