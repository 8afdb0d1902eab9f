/*
 * Shows message boxes owned by the first open form and captioned with the appName setting. A call
 * from a thread other than that form's is passed to the form's thread, and the caller waits there
 * until the user answers.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace ClipExtractor.Business.Controls
{
    /// <summary>
    /// Message boxes captioned with the appName setting. Calls from worker threads are run on the
    /// main window's thread.
    /// </summary>
    public class GMessageBox
    {
        public enum Result { Yes, No }

        public static void ShowExclamation(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void ShowInfo(string text)
        {
            Show(text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static Result ShowQuestion(string text)
        {
            // Any answer other than Yes is reported as No.
            return Show(text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ? Result.Yes : Result.No;
        }

        private static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The first form in OpenForms serves as owner; with no open form the box has no owner
            // and no thread switch takes place.
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                // Re-enters Show on the owner's thread through Invoke, which blocks this thread
                // and returns the dialog's answer.
                return (DialogResult)owner.Invoke(new Func<string, MessageBoxButtons, MessageBoxIcon, DialogResult>(Show), text, buttons, icon);
            }
            return MessageBox.Show(owner, text, ConfigurationManager.AppSettings["appName"], buttons, icon);
        }
    }
}
