/*
 * Draws a progress bar by hand: each paint clears to BackColor, fills the done share of the inner
 * area with BarColor and outlines the control with BorderColor. Setting Value or any other
 * property only stores it and does not repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRASAFEN.Common
{
    /// <summary>
    /// A progress bar drawn in its own colours: a border, and the part done filled with BarColor.
    /// </summary>
    public class ColorProgressBar : Control
    {
        public enum FillStyles
        {
            Solid
        }

        public ColorProgressBar()
        {
            // OnPaint alone draws the whole control, double-buffered.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.White;
            Maximum = 100;
        }

        public int Minimum { get; set; }

        public int Maximum { get; set; }

        public int Value { get; set; }

        public int Step { get; set; }

        public Color BarColor { get; set; }

        public Color BorderColor { get; set; }

        public FillStyles FillStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            // Integer share of the inner width: Width 102, range 0 to 100, Value 50 gives 100 * 50
            // / 100 = 50 pixels; an empty range fills nothing.
            int width = (Maximum > Minimum) ? (Width - 2) * (Value - Minimum) / (Maximum - Minimum) : 0;
            using (Brush bar = new SolidBrush(BarColor))
            {
                e.Graphics.FillRectangle(bar, 1, 1, width, Height - 2);
            }
            using (Pen border = new Pen(BorderColor))
            {
                e.Graphics.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
