namespace ClipExtractorAdvanced
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly-typed access to settings.resx, in the form of a designer-generated resource class.
    /// </summary>
    internal class settings
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ClipExtractorAdvanced.settings", typeof(settings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// "true" in the free edition: only the first format and only the free sites.
        /// </summary>
        internal static string limited_version_enabled
        {
            get { return ResourceManager.GetString("limited_version_enabled", resourceCulture); }
        }
    }
}
