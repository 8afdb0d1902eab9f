/*
 * Paints Number on the left in its own font and colour, then Text directly after it. The text is
 * shifted down by TextYOffset so the two fonts can line up.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ClipExtractor.Business.Controls
{
    /// <summary>
    /// Label that draws Number in NumberFont and NumberForeColor, then its Text beside it, moved
    /// down by TextYOffset.
    /// </summary>
    public class LabelWithNumber : Label
    {
        public LabelWithNumber()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int Number { get; set; }
        public Font NumberFont { get; set; }
        public Color NumberForeColor { get; set; }
        public int TextYOffset { get; set; }

        /// <summary>
        /// base.OnPaint is not called, so Label's own text drawing does not run and Text appears
        /// only at the place computed here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            string number = Number.ToString();
            // With no NumberFont set, the number uses the label's Font.
            Font numberFont = NumberFont ?? Font;
            using (Brush numberBrush = new SolidBrush(NumberForeColor))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(number, numberFont, numberBrush, 0, 0);
                // MeasureString includes a little padding, so the text starts slightly right of
                // the number's last glyph.
                float textLeft = e.Graphics.MeasureString(number, numberFont).Width;
                e.Graphics.DrawString(Text, Font, textBrush, textLeft, TextYOffset);
            }
        }
    }
}
