using System;
using System.Windows.Forms;

namespace ConnectionImportTool
{
    /// <summary>
    /// Entry Point Class
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Application entry point.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until this form closes; closing it ends the tool.
            Application.Run(new ConnectionImportTool());
        }

    }
}
