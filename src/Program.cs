/*
 * Starts the viewer form, passing the first command-line argument as the file to open at load.
 */
using System;
using System.Windows.Forms;

namespace valleFen
{
    static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // Only the first argument is used; Form1_Load reads it.
                Form1.InputFn = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
