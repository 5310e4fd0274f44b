using System.Reflection;
using System.Resources;

namespace DRASAFEN.Dialogs
{
    /// <summary>
    /// The texts of a dialog, from its resources, for the current UI culture.
    /// </summary>
    public class LanguageManager
    {
        private ResourceManager _resources;

        public LanguageManager(object owner, string baseName, Assembly assembly)
        {
            _resources = new ResourceManager(baseName, assembly);
        }

        /// <summary>
        /// A key with no text comes back as the key itself, as do the status labels a device sends
        /// that have no entry.
        /// </summary>
        public string GetString(string key)
        {
            return _resources.GetString(key) ?? key;
        }
    }
}
