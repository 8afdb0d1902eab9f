using System;
using System.IO;
using System.Windows.Forms;
using ClipExtractor.Business.Controls;
using ClipExtractor.Shared.Utilities;

namespace ErrorHandler
{
    public class ErrorManager
    {
        private static readonly ErrorManager current = new ErrorManager();

        public static ErrorManager Current
        {
            get { return current; }
        }

        /// <summary>
        /// Appends the message and the stack trace to errors.log in the local data folder and
        /// shows the message; a fatal error closes the program after it.
        /// </summary>
        public void HandleError(string stackTrace, string message, bool fatal)
        {
            File.AppendAllText(FileManager.GetFileInLocalDataFolder("errors.log"),
                DateTime.Now + " " + message + Environment.NewLine + stackTrace + Environment.NewLine);
            GMessageBox.ShowExclamation(message);
            if (fatal)
            {
                Application.Exit();
            }
        }
    }
}
