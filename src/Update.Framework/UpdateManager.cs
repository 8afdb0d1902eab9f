using System;
using System.Configuration;
using System.Net;
using ClipExtractor.Business.Controls;
using ClipExtractor.Business.Tools;

namespace Update.Framework
{
    public class UpdateManager
    {
        private readonly string projectName;

        public UpdateManager(string projectName)
        {
            this.projectName = projectName;
        }

        /// <summary>
        /// Reads PROJECT.txt from the updatesUrl setting's address: the latest version on its
        /// first line, its download address on the second. When that version is newer than this
        /// program's, offers to open the address in the browser.
        /// </summary>
        public void CheckForUpdates()
        {
            try
            {
                string[] lines;
                using (var client = new WebClient())
                {
                    lines = client.DownloadString(ConfigurationManager.AppSettings["updatesUrl"] + projectName + ".txt")
                        .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                }
                var latest = new Version(lines[0].Trim());
                if (latest > typeof(UpdateManager).Assembly.GetName().Version &&
                    GMessageBox.ShowQuestion("Version " + latest + " is available. Would you like to download it?") == GMessageBox.Result.Yes)
                {
                    LinksMaster.OpenUrl(lines[1].Trim());
                }
            }
            catch (Exception)
            {
                // An unreachable server or a bad file: the check runs on a timer thread and must
                // not end the program, so no update is offered.
            }
        }
    }
}
