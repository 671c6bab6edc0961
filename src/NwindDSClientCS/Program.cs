using System;
using System.Windows.Forms;

namespace NwindDSClientCS
{
    /// <summary>
    /// Entry point that starts the single main form on an STA thread, which Windows Forms requires.
    /// </summary>
    static class Program
    {
            
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
