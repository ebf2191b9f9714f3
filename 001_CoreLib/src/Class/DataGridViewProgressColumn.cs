/*
 * Draws each cell value as a green bar with its percentage centred on top. The column only
 * supplies DataGridViewProgressCell as its cell template, and the cell does all the drawing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CoreLib.Class
{
    /// <summary>A grid column whose cells show their value (0-100) as a progress bar.</summary>
    public class DataGridViewProgressColumn : DataGridViewColumn
    {
        public DataGridViewProgressColumn()
            : base(new DataGridViewProgressCell())
        {
        }
    }

    public class DataGridViewProgressCell : DataGridViewTextBoxCell
    {
        public override object DefaultNewRowValue
        {
            // New rows start at 0, so they show an empty bar and "0%".
            get { return 0; }
        }

        protected override void Paint(Graphics g, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            int perc = 0;
            if (value != null)
                int.TryParse(value.ToString(), out perc);
            // Clamped so that 150 draws a full bar labelled 100% and -5 draws 0%.
            perc = System.Math.Max(0, System.Math.Min(100, perc));
            // Paints the background and border without the content foreground and with an empty
            // formatted value, so the raw text never shows under the bar.
            base.Paint(g, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle,
                paintParts & ~DataGridViewPaintParts.ContentForeground);
            // For a 105-pixel-wide cell at 40%: (105-5)*40/100 = 40 pixels, with integer division.
            Rectangle bar = new Rectangle(cellBounds.X + 2, cellBounds.Y + 3, (cellBounds.Width - 5) * perc / 100, cellBounds.Height - 7);
            using (Brush b = new SolidBrush(Color.FromArgb(80, 160, 80)))
                g.FillRectangle(b, bar);
            TextRenderer.DrawText(g, perc + "%", cellStyle.Font, cellBounds, cellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
