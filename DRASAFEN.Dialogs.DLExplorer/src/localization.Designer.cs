using System.Globalization;
using System.Resources;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// The texts of localization.resx that the designers read directly.
    /// </summary>
    internal class localization
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (null == resourceMan)
                {
                    resourceMan = new ResourceManager("DRASAFEN.Dialogs.DLExplorer.localization", typeof(localization).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string SDSTAT_RE_LBL5
        {
            get { return ResourceManager.GetString("SDSTAT_RE_LBL5", CultureInfo.CurrentUICulture); }
        }
    }
}
