using System;
using System.Configuration;
using System.IO;

namespace ClipExtractor.Shared.Utilities
{
    public class FileManager
    {
        /// <summary>
        /// Path of the file in the program's folder under the user's local application data; the
        /// folder is created when missing.
        /// </summary>
        public static string GetFileInLocalDataFolder(string name)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                ConfigurationManager.AppSettings["projectName"]);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Each character that a file name may not hold becomes "_", so "a:b?" turns into "a_b_".
        /// </summary>
        public static string MakeFileNameSafe(string name)
        {
            foreach (char forbidden in "/\\\":?*<>|")
            {
                name = name.Replace(forbidden, '_');
            }
            return name;
        }
    }
}
