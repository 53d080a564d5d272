/*
 * Runs the StartBRASATEC form's message loop on the main thread until the application exits.
 */
using System;
using System.Windows.Forms;

namespace StartBRASATEC
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            Application.Run(new StartBRASATEC());
        }
    }
}
