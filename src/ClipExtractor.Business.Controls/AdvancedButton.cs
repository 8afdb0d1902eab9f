/*
 * Paints one of three images stretched to the control's size. Two flags choose the image, and the
 * mouse handlers keep them current: each enter, leave, down and up sets or clears its flag, calls
 * Invalidate, and lets OnPaint choose again. ToolTipString passes straight through to a private
 * ToolTip bound to this control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClipExtractor.Business.Controls
{
    /// <summary>
    /// Transparent clickable image: ImageNormal, ImageMouseOn while the pointer is over it and
    /// ImageActive while it is pressed.
    /// </summary>
    public class AdvancedButton : Control
    {
        /// <summary>
        /// One ToolTip per button; ToolTipString reads and writes this control's text on it.
        /// </summary>
        private readonly ToolTip toolTip = new ToolTip();
        private bool mouseOn;
        private bool pressed;

        public AdvancedButton()
        {
            // Must be set before the transparent BackColor that CommonForm assigns.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Cursor = Cursors.Hand;
        }

        public Image ImageNormal { get; set; }
        public Image ImageMouseOn { get; set; }
        public Image ImageActive { get; set; }

        public string ToolTipString
        {
            get { return toolTip.GetToolTip(this); }
            set { toolTip.SetToolTip(this, value); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOn = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOn = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Pressed takes priority over hover, so with both flags set ImageActive is drawn; when
            // the chosen image is null nothing is drawn over the background.
            Image image = pressed ? ImageActive : mouseOn ? ImageMouseOn : ImageNormal;
            if (image != null)
            {
                // Drawn at the control's full Width and Height, so an image of another size is
                // scaled to fit.
                e.Graphics.DrawImage(image, 0, 0, Width, Height);
            }
            base.OnPaint(e);
        }
    }
}
