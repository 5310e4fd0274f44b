using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// Message filter of the dialog; it passes every message on.
    /// </summary>
    public class NCMessageFilter : IMessageFilter
    {
        public bool PreFilterMessage(ref Message m)
        {
            return false;
        }
    }
}
