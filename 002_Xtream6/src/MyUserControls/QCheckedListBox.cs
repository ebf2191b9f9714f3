/*
 * Extends CheckedListBox so that callers can give single rows their own text brush and font style,
 * keyed by row index. OnDrawItem paints each row itself: a square check box as tall as the row,
 * then the item text to its right, using the stored brush and style when the row has them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Xtream6.MyUserControls
{
    public class QCheckedListBox : CheckedListBox
    {
        private Dictionary<int, System.Drawing.Brush> ht_colore_riga = new Dictionary<int, System.Drawing.Brush>();
        private Dictionary<int, System.Drawing.FontStyle> ht_font_style = new Dictionary<int, System.Drawing.FontStyle>();



        /// <summary>
        /// Drops every per-row brush and style, so all rows fall back to ForeColor and Regular once
        /// the control repaints.
        /// </summary>
        public void ResetCustomProperty()
        {
            ht_colore_riga.Clear();
            ht_font_style.Clear();
        }

        /// <summary>
        /// Adds or overwrites the brush for one row; the row number is the item index that
        /// OnDrawItem later looks up.
        /// </summary>
        public void SetColoreRiga(int numeroRiga, System.Drawing.Brush brush)
        {
            if (ht_colore_riga.ContainsKey(numeroRiga))
                ht_colore_riga[numeroRiga] = brush;
            else
                ht_colore_riga.Add(numeroRiga, brush);
        }

        /// <summary>
        /// Adds or overwrites the font style for one row, looked up by item index in OnDrawItem.
        /// </summary>
        public void SetFontRiga(int numeroRiga, System.Drawing.FontStyle fs)
        {
            if (ht_font_style.ContainsKey(numeroRiga))
                ht_font_style[numeroRiga] = fs;
            else
                ht_font_style.Add(numeroRiga, fs);
        }


        /// <summary>
        /// Counts dictionary entries, not rows: a row with both a brush and a style counts twice,
        /// so row 3 colored and bold plus row 5 colored gives 3.
        /// </summary>
        public int CustomCount()
        {
            return (ht_font_style.Count + ht_colore_riga.Count);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // A negative index has no item behind it, so nothing is painted.
            if (e.Index < 0)
                return;

            e.DrawBackground(); 

            // Rows without a stored style get Regular, which replaces the style of the control's
            // own font; family and size still come from e.Font.
            System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
            if (ht_font_style.ContainsKey(e.Index))
                fs = ht_font_style[e.Index];

            System.Drawing.Font newFont = new System.Drawing.Font(e.Font.FontFamily, e.Font.Size, fs);

            // Rows without a stored brush are drawn in the item's ForeColor.
            System.Drawing.Brush brush = new System.Drawing.SolidBrush(e.ForeColor);
            if (ht_colore_riga.ContainsKey(e.Index))
                brush = (System.Drawing.Brush)ht_colore_riga[e.Index];

            // The check box is a square whose side is the row height: with bounds at X=0 and
            // height 16 it covers x 0–16, its outline is drawn 14×14, and the text starts at
            // rct.Right, x=16.
            System.Drawing.Rectangle rct = new System.Drawing.Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height);
            e.Graphics.FillRectangle(System.Drawing.SystemBrushes.Window, rct);

            int TipoCheck = 1; // 1 = quadrato, 2 = tondo, 3 = tondo colorato
            if (TipoCheck == 1)
            {
                // The checkmark is drawn only for checked rows; the outline that follows is drawn
                // for every row.
                if (this.CheckedIndices.Contains(e.Index))
                    ControlPaint.DrawMenuGlyph(e.Graphics, rct, MenuGlyph.Checkmark);

                e.Graphics.DrawRectangle(System.Drawing.Pens.Black, rct.X, rct.Y, rct.Width - 2, rct.Height - 2);
            }
            else if (TipoCheck == 2)
            {
                if (this.CheckedIndices.Contains(e.Index))
                    ControlPaint.DrawMenuGlyph(e.Graphics, rct, MenuGlyph.Checkmark);

                e.Graphics.DrawEllipse(System.Drawing.Pens.Black, rct.X, rct.Y, rct.Width - 2, rct.Height - 2);
            }
            else if (TipoCheck == 3)
            {  
                e.Graphics.DrawEllipse(System.Drawing.Pens.Black, rct.X, rct.Y, rct.Width - 2, rct.Height - 2);
                if (!this.Enabled)
                    e.Graphics.FillEllipse(System.Drawing.Brushes.LightGray, rct.X, rct.Y, rct.Width - 2, rct.Height - 2);
                else if (this.CheckedIndices.Contains(e.Index))
                    e.Graphics.FillEllipse(System.Drawing.Brushes.LightGreen, rct.X, rct.Y, rct.Width - 2, rct.Height - 2);
                else
                    e.Graphics.FillEllipse(System.Drawing.Brushes.LightCoral, rct.X, rct.Y, rct.Width - 2, rct.Height - 2);
            }
            if (e.Index >= 0 && e.Index < this.Items.Count)
                e.Graphics.DrawString(this.Items[e.Index].ToString(),newFont, brush, rct.Right, e.Bounds.Y);
            
        }
    }
}
