using System.Drawing;
using System.Windows.Forms;

namespace DRASAFEN.Dialogs.DLExplorer
{
    /// <summary>
    /// An entry of the device list: the category icon with the device label below it.
    /// </summary>
    public class DeviceListItem
    {
        private string _label;
        private Image _icon;

        public DeviceListItem(string label, Image icon)
        {
            _label = label;
            _icon = icon;
        }

        /// <summary>
        /// Draws the entry in its row: the icon centred at the top, the label centred under it.
        /// </summary>
        public void drawItem(DrawItemEventArgs e, Padding margin, Font font)
        {
            e.DrawBackground();
            Rectangle bounds = new Rectangle(e.Bounds.X + margin.Left, e.Bounds.Y + margin.Top,
                e.Bounds.Width - margin.Horizontal, e.Bounds.Height - margin.Vertical);
            e.Graphics.DrawImage(_icon, bounds.X + (bounds.Width - _icon.Width) / 2, bounds.Y, _icon.Width, _icon.Height);
            Rectangle textBounds = new Rectangle(bounds.X, bounds.Y + _icon.Height, bounds.Width, bounds.Height - _icon.Height);
            TextRenderer.DrawText(e.Graphics, _label, font, textBounds, e.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            e.DrawFocusRectangle();
        }
    }
}
