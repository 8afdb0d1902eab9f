/*
 * Paints a progress bar from two images. EmptyBar fills the whole control, and the left share of
 * FullBar, set by Progress, covers it. Setting Progress repaints at once.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ClipExtractor.Business.Controls
{
    /// <summary>
    /// Draws EmptyBar, and FullBar over it across Progress (0 to 100) percent of the width.
    /// </summary>
    public class AdvancedProgressBar : Control
    {
        private int progress;

        public AdvancedProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Image EmptyBar { get; set; }
        public Image FullBar { get; set; }

        public int Progress
        {
            get { return progress; }
            set
            {
                // Stored as given, so the 0 to 100 range is up to the caller.
                progress = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (EmptyBar != null)
            {
                e.Graphics.DrawImage(EmptyBar, 0, 0, Width, Height);
            }
            // Integer arithmetic truncates: with Width 199 and Progress 50, fullWidth is 99. At 0
            // the full image is skipped entirely.
            int fullWidth = Width * progress / 100;
            if (FullBar != null && fullWidth > 0)
            {
                // The left part of FullBar, not the whole image squeezed.
                e.Graphics.DrawImage(FullBar, new Rectangle(0, 0, fullWidth, Height),
                    new Rectangle(0, 0, FullBar.Width * progress / 100, FullBar.Height), GraphicsUnit.Pixel);
            }
            base.OnPaint(e);
        }
    }
}
