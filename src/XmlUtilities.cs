using System.Data;
using System.Configuration;
using System.IO;
using ClipExtractor.Shared.Utilities;

namespace  ClipExtractorAdvanced
{
    public class XmlUtilities
    {
        /// <summary>
        /// Loads the user preferences from the xml file(in a simple format)
        /// </summary>
        /// <returns>The saved user settings, or null if none have been saved yet</returns>
        public static DefaultSettings GetDefaultSettings()
        {
            DataSet dSet = XmlUtilities.GetStructure();

            // The file name joins the appTypeCode setting, the DataSet name and ".xml"; renaming
            // the DataSet in GetStructure makes earlier saved settings unreachable.
            if (File.Exists(FileManager.GetFileInLocalDataFolder(ConfigurationManager.AppSettings["appTypeCode"] + dSet.DataSetName + ".xml")))
            {
                // Reading with DiffGram matches the mode SaveDefaultSettings writes with, so the
                // row loads into the typed Settings table built by GetStructure.
                dSet.ReadXml(FileManager.GetFileInLocalDataFolder(ConfigurationManager.AppSettings["appTypeCode"] + dSet.DataSetName + ".xml"), XmlReadMode.DiffGram);
                // Column positions 0, 1 and 2 must stay in the order GetStructure adds them, since
                // the values are read by index and cast directly; only the first row is used.
                return new DefaultSettings((int)dSet.Tables[0].Rows[0][0], (int)dSet.Tables[0].Rows[0][1], (string)dSet.Tables[0].Rows[0][2]);
            }
            return null;
        }        
        
        /// <summary>
        /// Saves the user preferences in xml file(in a simple format)
        /// </summary>
        /// <param name="dSettings">Holds the user settings related to various things in Clipget</param>
        public static void SaveDefaultSettings(DefaultSettings dSettings)
        {
            DataSet dSet = XmlUtilities.GetStructure();
            // Values go in column order: format index, quality index, save path.
            dSet.Tables[0].Rows.Add(new object[] {dSettings.DownloadVideoFormatIndex, dSettings.DownloadQualityIndex, dSettings.DownloadSaveInPath});
            // Each save starts from an empty structure, so the file always holds exactly one row.
            dSet.WriteXml(FileManager.GetFileInLocalDataFolder(ConfigurationManager.AppSettings["appTypeCode"] + dSet.DataSetName + ".xml"), XmlWriteMode.DiffGram);
        }
        
        /// <summary>
        /// Defines the structure for the database which holds the user's default settings. 
        /// Dataset created so that it could help with serialization and deserialization process
        /// Not meant to be accessed outside this class
        /// </summary>
        /// <returns>Structure of DataSet</returns>
        private static DataSet GetStructure()
        {
            DataSet dSet = new DataSet("FlvConverterDefaultSettings");
            DataTable dTable = new DataTable("Settings");

            dTable.Columns.Add("DownloadVideoFormatIndex", typeof(int));
            dTable.Columns.Add("DownloadQualityIndex", typeof(int));
            dTable.Columns.Add("DownloadSaveInPath", typeof(string));

            dSet.Tables.Add(dTable);

            return dSet;
        }
    }
}
