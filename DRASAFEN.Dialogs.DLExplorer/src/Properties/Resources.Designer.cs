using System.Drawing;
using System.Resources;

namespace DRASAFEN.Dialogs.DLExplorer.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (null == resourceMan)
                {
                    resourceMan = new ResourceManager("DRASAFEN.Dialogs.DLExplorer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap dl_device_drasafen { get { return (Bitmap)ResourceManager.GetObject("dl_device_drasafen"); } }

        internal static Bitmap spanse_device_drasafen { get { return (Bitmap)ResourceManager.GetObject("spanse_device_drasafen"); } }

        internal static Bitmap spank_device_drasafen { get { return (Bitmap)ResourceManager.GetObject("spank_device_drasafen"); } }

        internal static Bitmap flight_normal { get { return (Bitmap)ResourceManager.GetObject("flight_normal"); } }

        internal static Bitmap dl_device_scan { get { return (Bitmap)ResourceManager.GetObject("dl_device_scan"); } }

        internal static Bitmap group_started { get { return (Bitmap)ResourceManager.GetObject("group_started"); } }

        internal static Bitmap group_stopped { get { return (Bitmap)ResourceManager.GetObject("group_stopped"); } }

        internal static Bitmap log_locked { get { return (Bitmap)ResourceManager.GetObject("log_locked"); } }

        internal static Bitmap log_unlocked { get { return (Bitmap)ResourceManager.GetObject("log_unlocked"); } }
    }
}
