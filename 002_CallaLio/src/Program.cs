/*
 * Starts the Windows Forms application: keeps the first command-line argument, if any, for reading
 * through ServiceDiagArg, then runs EZPrinter_Form as the main window.
 */
using System;
using System.Windows.Forms;

namespace CallaLio
{
    static class Program
    {
        public static string ServiceDiagArg { get { return m_serviceDiagArg; } }
        /// <summary>
        /// Stays empty when no argument is passed.
        /// </summary>
        static string m_serviceDiagArg = "";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                m_serviceDiagArg = args[0];
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CallaLio.EZPrinter_Form());
        }
    }
}
