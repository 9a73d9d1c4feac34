using System;
using System.Windows.Forms;

namespace M3_TestSoftware
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The command-line arguments are passed unchanged to the main form.
            Application.Run(new Form1(args));
        }
    }
}
