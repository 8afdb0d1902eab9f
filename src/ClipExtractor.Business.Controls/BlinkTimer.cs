using System.Windows.Forms;

namespace ClipExtractor.Business.Controls
{
    /// <summary>
    /// Flags a field that the user must fix by making it blink.
    /// </summary>
    public class BlinkTimer
    {
        private const int Toggles = 6;

        /// <summary>
        /// Hides and shows the control a few times, 200 ms apart, and leaves it shown.
        /// </summary>
        public static void Blink(Control control)
        {
            int remaining = Toggles;
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                control.Visible = !control.Visible;
                if (--remaining == 0)
                {
                    timer.Dispose();
                    control.Visible = true;
                }
            };
            timer.Start();
        }
    }
}
