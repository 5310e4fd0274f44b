using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// Part for flight recorders. The dialog declares it but never creates it.
    /// </summary>
    public class FlightRecorderControl : UserControl
    {
        public void UpdateUI()
        {
        }

        public void SetColorScheme(ColorScheme clrScheme)
        {
            BackColor = clrScheme.clrMainBkColor;
        }
    }
}
