using System.Drawing;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// The colours (and font names) of the current theme, handed to every part.
    /// </summary>
    public class ColorScheme
    {
        public Color clrMainBkColor;
        public Color clrHeadingBkColor;
        public Color clrMainFontColor;
        public Color clrBtnBkColor;
        public Color clrBtnTextColor;
        public string strBtnTextFont;
        public Color clrLblTextColor;
        public string strLblTextFont;
    }
}
