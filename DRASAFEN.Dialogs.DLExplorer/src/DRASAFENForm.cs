using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;

namespace DRASAFEN.Dialogs
{
    /// <summary>
    /// Base of the dialogs: their translator, their parent window and the UI culture of the main
    /// application.
    /// </summary>
    public class DRASAFENForm : Form
    {
        /// <summary>
        /// Set by the derived dialog; Language hands out the same object.
        /// </summary>
        protected LanguageManager _language;

        /// <summary>
        /// The main application's window; IntPtr.Zero when there is none.
        /// </summary>
        protected IntPtr _parentPtr = IntPtr.Zero;

        public LanguageManager Language
        {
            get { return _language; }
        }

        public virtual void UpdateUI()
        {
        }

        /// <summary>
        /// Takes the UI culture from the main application's language setting: the culture name
        /// (such as "en-US") in the value "Language" of HKCU\Software\WelteRex Inc.\Connect. Without
        /// it the culture stays as it is.
        /// </summary>
        public void SetCulture()
        {
            string language = Registry.GetValue(@"HKEY_CURRENT_USER\Software\WelteRex Inc.\Connect", "Language", null) as string;
            if (!string.IsNullOrEmpty(language))
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public int showCmd;
            public Point minPosition;
            public Point maxPosition;
            public Rectangle normalPosition;
        }

        [DllImport("user32.dll")]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);
    }
}
