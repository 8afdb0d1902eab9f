using System;
using System.Windows.Forms;

namespace ClipExtractor.Business.FormBase
{
    /// <summary>
    /// Window that shows one screen at a time, filling its client area.
    /// </summary>
    public class FormsContainerBase : Form
    {
        /// <summary>
        /// Replaces the shown screen. Callable from any thread: it runs itself on the window's
        /// thread. The replaced screen is only taken out, not disposed, so the handlers it
        /// attached to this window still find its controls.
        /// </summary>
        public void Add(string key, Control screen)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, Control>(Add), key, screen);
                return;
            }
            SuspendLayout();
            Controls.Clear();
            screen.Dock = DockStyle.Fill;
            Controls.Add(screen);
            ResumeLayout();
        }
    }
}
