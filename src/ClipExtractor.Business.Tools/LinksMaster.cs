using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;

namespace ClipExtractor.Business.Tools
{
    /// <summary>
    /// Opens the program's configured web pages in the desktop's browser.
    /// </summary>
    public class LinksMaster
    {
        public enum LinkTypes { Home, Help, Upgrade, Suggestions, SITESLIST }

        private static readonly Dictionary<LinkTypes, string> settingKeys = new Dictionary<LinkTypes, string>
        {
            { LinkTypes.Home, "homePage" },
            { LinkTypes.Help, "helpPage" },
            { LinkTypes.Upgrade, "upragePage" },
            { LinkTypes.Suggestions, "suggestionsPage" },
            { LinkTypes.SITESLIST, "sitesListPage" },
        };

        public static void OpenLink(LinkTypes linkType)
        {
            OpenUrl(ConfigurationManager.AppSettings[settingKeys[linkType]]);
        }

        /// <summary>
        /// Mono cannot open an address through the shell, so on Unix the desktop's xdg-open does.
        /// </summary>
        public static void OpenUrl(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start(new ProcessStartInfo("xdg-open", url) { UseShellExecute = false });
            }
            else
            {
                Process.Start(url);
            }
        }
    }
}
