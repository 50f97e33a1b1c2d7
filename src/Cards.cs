/*
 * Builds an order summary card as a BunifuCards control, creating all of its labels, icons,
 * separators and the button in the constructor at fixed pixel positions. From top to bottom the
 * card has a header (order number, type tag, date and time), a store block, a customer block, an
 * order-type block and a footer with the value and a button, divided by one-pixel gray panels.
 * Each text and image starts as a placeholder, and the public properties expose the controls so
 * callers can replace them and handle btnVerPedido's click.
 */
using Bunifu.Framework.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlviRio
{
    public class Cards : BunifuCards
    {
        private IContainer components;

        /// <summary>
        /// Builds the whole layout, so the controls exist as soon as the constructor returns and
        /// the properties can be set right after new Cards().
        /// </summary>
        public Cards()
        {
            InitializeComponents();
        }
        /// <summary>
        /// Each property holds the control created for it in InitializeComponents; assigning a
        /// different control later neither adds it to Controls nor removes the old one.
        /// </summary>
        public Label numeropedido { get; set; }
        public Label tipopedido { get; set; }
        public Label datapedido { get; set; }
        public Label loja { get; set; }
        public Label cidadeEstado { get; set; }
        public Label Cliente { get; set; }
        public Label PedidosNaLoja { get; set; }
        public Label tipocompleto { get; set; }
        public Label tipocompletoDetalhes { get; set; }
        public Label valor { get; set; }
        public Button btnVerPedido { get; set; }
        /// <summary>
        /// Reused for all four separators, so after construction it refers only to the last one, at
        /// y = 200; the other three stay in Controls with no property pointing to them.
        /// </summary>
        public Panel linha { get; set; }
        public PictureBox imgLoja { get;set; }
        public PictureBox imgCliente { get;set; }
        public PictureBox imgTipo { get;set; }

        private void InitializeComponents()
        {
            // Dock Fill makes the card take its container's size, while the child positions stay
            // absolute and are laid out for a width of about 305 pixels, the separator width.
            BorderStyle = BorderStyle.FixedSingle;
            Dock = DockStyle.Fill;

            // toppedido
            numeropedido = new Label()
            {
                Location = new Point(2, 10),
                Size = new Size(70, 20),
                Text = "#12346789",
            };
            Controls.Add(numeropedido);

            // AutoSize is off, so the dark blue background fills the fixed 70 by 15 box and the
            // text sits centered in it, whatever the word's length.
            tipopedido = new Label()
            {
                Location = new Point(70, 10),
                Size = new Size(70, 15),
                Text = "RETIRADA",
                ForeColor = Color.White,
                BackColor = Color.DarkBlue,
                TextAlign = ContentAlignment.MiddleCenter,
                AutoSize = false,
            };
            Controls.Add(tipopedido);

            linha = new Panel()
            {
                Location = new Point(0, 35),
                Size = new Size(305, 1),
                BackColor = Color.LightGray,
            };
            Controls.Add(linha);

            // Shows the time the card was built, for example 5 March at 14:07 as "05/03 - 14:07";
            // nothing here updates it later.
            datapedido = new Label()
            {
                Location = new Point(205, 10),
                Size = new Size(90, 20),
                Text = $"{DateTime.Now:dd/MM - HH:mm}",
                Font = new Font(FontFamily.GenericSansSerif,8.25f, FontStyle.Bold),
            };
            Controls.Add(datapedido);
            
            // Each read of the resource makes a new Bitmap, so each PictureBox has its own and
            // disposing one card's image doesn't affect the others.
            imgCliente = new PictureBox()
            {
                Location = new Point(2, 100),
                Size = new Size(34, 34),
                Image = Properties.Resources.cancel_26px,
                SizeMode = PictureBoxSizeMode.CenterImage
            };
            Controls.Add(imgCliente);
            

            // Store block: the imgLoja icon at x = 2, with the name and city to its right at x =
            // 35, between the separators at y = 35 and y = 90; the customer and type blocks repeat
            // this pattern.
            loja = new Label()
            {
                Location = new Point(35, 50),
                Size = new Size(80, 14),
                Text = "Loja do Zé",
                Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold)
            };
            Controls.Add(loja);

            cidadeEstado = new Label()
            {
                Location = new Point(35, 65),
                Size = new Size(80, 20),
                Text = "Varginha/MG",
                ForeColor = Color.Gray
            };
            Controls.Add(cidadeEstado);

            linha = new Panel()
            {
                Location = new Point(0, 90),
                Size = new Size(305, 1),
                BackColor = Color.LightGray,
            };
            Controls.Add(linha);

            imgLoja = new PictureBox()
            {
                Location = new Point(2, 50),
                Size = new Size(34, 34),
                Image = Properties.Resources.cancel_26px,
                SizeMode = PictureBoxSizeMode.CenterImage
            };
            Controls.Add(imgLoja);

            Cliente = new Label()
            {
                Location = new Point(35, 100),
                Size = new Size(200, 14),
                Text = "Fulano de Tal",
                Font = new Font(FontFamily.GenericSansSerif, 8.25f, FontStyle.Bold)
            };
            Controls.Add(Cliente);

            PedidosNaLoja = new Label()
            {
                Location = new Point(35, 115),
                Size = new Size(120, 20),
                Text = "3 pedidos na loja",
                ForeColor = Color.Gray
            };
            Controls.Add(PedidosNaLoja);

            linha = new Panel()
            {
                Location = new Point(0, 140),
                Size = new Size(305, 1),
                BackColor = Color.LightGray,
            };
            Controls.Add(linha);

            // CenterImage centers the icon in its 34 by 34 box without scaling, so a larger image
            // would be clipped.
            imgTipo = new PictureBox()
            {
                Location = new Point(2, 150),
                Size = new Size(34, 34),
                Image = Properties.Resources.cancel_26px,
                SizeMode = PictureBoxSizeMode.CenterImage
            };
            Controls.Add(imgTipo);

            tipocompleto = new Label()
            {
                Location = new Point(35, 150),
                Size = new Size(200, 14),
                Text = "retirar na loja",
                ForeColor = Color.Gray
            };
            Controls.Add(tipocompleto);

            tipocompletoDetalhes = new Label()
            {
                Location = new Point(35, 165),
                Size = new Size(200, 20),
                Text = "horário marcado: 16:03 min",
                ForeColor = Color.Gray
            };
            Controls.Add(tipocompletoDetalhes);

            linha = new Panel()
            {
                Location = new Point(0, 200),
                Size = new Size(305, 1),
                BackColor = Color.LightGray,
            };
            Controls.Add(linha);

            // Footer below the last separator: the value on the left, and the button on the right
            // from x = 215 to 295, inside the 305-pixel width.
            valor = new Label()
            {
                Location = new Point(2, 215),
                Size = new Size(200, 14),
                Text = "R$ 30,02",
                ForeColor = Color.Purple,
                Font = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold)
            };
            Controls.Add(valor);

            btnVerPedido = new Button()
            {
                Location = new Point(215, 210),
                Size = new Size(80, 30),
                Text = "ver pedido",
                ForeColor = Color.White,
                BackColor = Color.DarkGreen,
            };
            Controls.Add(btnVerPedido);
        }
        /// <summary>
        /// Releases the components container when disposing, then lets the base class dispose the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the components container that Dispose checks, and sets a client size and title
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Text = "Cards";
        }
    }

}
