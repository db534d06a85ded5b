/*
 * Starts the Windows Forms application: it enables visual styles, turns off compatible text
 * rendering by default, and runs Form1.
 */
using System;
using System.Windows.Forms;

namespace Field_Analysis
{
    static class Program
    {
        /// <summary>
        /// Punkt wejścia głównego dla aplikacji.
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
