using System;
using System.Windows.Forms;

using Microsoft.Win32;

using DRASAFEN.NamedPipes;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// Entry Point Class
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Application entry point. The dialog only hides when it is closed, and its hiding ends
        /// the program; the pipe is closed so that its reader thread does not hold the exit.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Start());
            Pipe.Close();
        }

        /// <summary>
        /// Shows the dialog as the main application does: in the main application's language,
        /// with its advanced-mode setting and with the spinner allowed (_bClosed cleared). The
        /// context it returns ends when the dialog hides.
        /// </summary>
        internal static ApplicationContext Start()
        {
            DLExplorerForm form = new DLExplorerForm();
            form.SetCulture();
            form.UpdateUI();
            form.SetAdvancedMode(0 != (int)Registry.GetValue(@"HKEY_CURRENT_USER\Software\WelteRex Inc.\Connect", "AdvancedMode", 0));
            DLExplorerForm._bClosed = false;
            ApplicationContext context = new ApplicationContext(form);
            form.VisibleChanged += delegate { if (!form.Visible) { context.ExitThread(); } };
            form.Show();
            return context;
        }
    }
}
