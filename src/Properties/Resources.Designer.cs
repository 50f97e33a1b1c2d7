//------------------------------------------------------------------------------
// Recursos do integrador: ícones 26x26, o som de aviso e a credencial de serviço do Firebase.
//------------------------------------------------------------------------------

namespace AlviRio.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("AlviRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static global::System.Drawing.Bitmap cancel_26px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cancel_26px", Culture); }
        }

        internal static global::System.Drawing.Bitmap christmas_star_26px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("christmas_star_26px", Culture); }
        }

        internal static global::System.Drawing.Bitmap christmas_star_Yellow_26px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("christmas_star_Yellow_26px", Culture); }
        }

        internal static global::System.Drawing.Bitmap waiter_26px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("waiter_26px", Culture); }
        }

        internal static global::System.Drawing.Bitmap scooter_26px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("scooter_26px", Culture); }
        }

        internal static global::System.Drawing.Bitmap circle_26px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("circle_26px", Culture); }
        }

        internal static global::System.Drawing.Bitmap Checkmark_26px
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Checkmark_26px", Culture); }
        }

        internal static global::System.IO.UnmanagedMemoryStream som1
        {
            get { return ResourceManager.GetStream("som1", Culture); }
        }

        internal static string autenticacaofcn
        {
            get { return ResourceManager.GetString("autenticacaofcn", Culture); }
        }
    }
}
