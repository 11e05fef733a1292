using System;
using System.Windows.Forms;

namespace velmelix
{
    static partial class Program
    {
        /// <summary>
        /// Starts the main window; the arguments (a .gpx or .mobc file, "security=...") go to it.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
