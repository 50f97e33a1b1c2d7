// Stand-in for the MaterialSkin library (MaterialSkinManager, ColorScheme and the MaterialSwitch
// control), which no package registry serves. Only the members that AlviRio calls are here: the
// manager keeps the theme and colour scheme, and the switch is an on/off check box.
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum Primary
    {
        Green100 = 0xC8E6C9,
        Green700 = 0x388E3C
    }

    public enum Accent
    {
        LightGreen700 = 0x689F38
    }

    public enum TextShade
    {
        WHITE = 0xFFFFFF,
        BLACK = 0x212121
    }

    public class ColorScheme
    {
        public readonly Color PrimaryColor, DarkPrimaryColor, LightPrimaryColor, AccentColor, TextColor;

        public ColorScheme(Primary primary, Primary darkPrimary, Primary lightPrimary, Accent accent, TextShade textShade)
        {
            PrimaryColor = Cor((int)primary);
            DarkPrimaryColor = Cor((int)darkPrimary);
            LightPrimaryColor = Cor((int)lightPrimary);
            AccentColor = Cor((int)accent);
            TextColor = Cor((int)textShade);
        }

        private static Color Cor(int rgb)
        {
            return Color.FromArgb(255, (rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
        }
    }

    public class MaterialSkinManager
    {
        public enum Themes
        {
            LIGHT,
            DARK
        }

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        public Themes Theme { get; set; } = Themes.LIGHT;

        public ColorScheme ColorScheme { get; set; }

        private MaterialSkinManager()
        {
        }
    }
}

namespace MaterialSkin.Controls
{
    /// <summary>
    /// On/off switch: a check box with the switch's appearance.
    /// </summary>
    public class MaterialSwitch : CheckBox
    {
        public MaterialSwitch()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            AutoSize = false;
            Size = new Size(58, 28);
            AtualizaTexto();
        }

        protected override void OnCheckedChanged(System.EventArgs e)
        {
            AtualizaTexto();
            base.OnCheckedChanged(e);
        }

        private void AtualizaTexto()
        {
            Text = Checked ? "ON" : "OFF";
            BackColor = Checked ? Color.FromArgb(104, 159, 56) : Color.Gray;
        }
    }
}
