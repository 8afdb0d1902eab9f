using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClipExtractor.Business.Design.Tools
{
    public class SizeCalculator
    {
        private static readonly Size designSize = new Size(359, 520);

        /// <summary>
        /// The design size, its height lowered so that the window with its caption fits the
        /// primary screen's working area.
        /// </summary>
        public static Size CalculateAppWindowSize()
        {
            int available = Screen.PrimaryScreen.WorkingArea.Height - SystemInformation.CaptionHeight;
            return new Size(designSize.Width, Math.Min(designSize.Height, available));
        }
    }
}
