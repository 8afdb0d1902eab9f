/*
 * Holds the default download settings: a format index, a quality index and a save path, as plain
 * values that can be read and changed. The parameterless constructor leaves both indexes at zero
 * and the path null.
 */
namespace ClipExtractorAdvanced
{
    public class DefaultSettings
    {
        private int downloadVideoFormatIndex;
        private int downloadQualityIndex;
        private string downloadSaveInPath;
        public DefaultSettings() { }
        /// <summary>
        /// Copies the three values as given, with no range or null checks.
        /// </summary>
        public DefaultSettings(int downloadVideoFormatIndex,
           int downloadQualityIndex,
           string downloadSaveInPath)
        {
            this.downloadVideoFormatIndex = downloadVideoFormatIndex;
            this.downloadQualityIndex = downloadQualityIndex;
            this.downloadSaveInPath = downloadSaveInPath;
        }
        public int DownloadVideoFormatIndex
        {
            get { return downloadVideoFormatIndex; }
            set { downloadVideoFormatIndex = value; }
        }

        public int DownloadQualityIndex
        {
            get { return downloadQualityIndex; }
            set { downloadQualityIndex = value; }
        }

        public string DownloadSaveInPath
        {
            get { return downloadSaveInPath; }
            set { downloadSaveInPath = value; }
        }

    }
}
