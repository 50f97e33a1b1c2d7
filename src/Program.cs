/*
 * Starts the integrator's Windows Forms message loop on an STA thread, enabling visual styles
 * before Form1 is created and run.
 */
using System;
using System.Windows.Forms;

namespace AlviRio
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada do integrador.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
