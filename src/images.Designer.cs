namespace ClipExtractorAdvanced
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly-typed access to images.resx, in the form of a designer-generated resource class.
    /// </summary>
    internal class images
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ClipExtractorAdvanced.images", typeof(images).Assembly);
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
        /// An in-memory copy: Mono's PictureBox draws nothing for a Bitmap read from the
        /// resource stream itself.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            using (var image = (Image)ResourceManager.GetObject(name, resourceCulture))
            {
                return new Bitmap(image);
            }
        }

        internal static Bitmap title
        {
            get { return GetBitmap("title"); }
        }

        internal static Bitmap topBackground
        {
            get { return GetBitmap("topBackground"); }
        }

        internal static Bitmap middleBackground
        {
            get { return GetBitmap("middleBackground"); }
        }

        internal static Bitmap bottomBackground
        {
            get { return GetBitmap("bottomBackground"); }
        }

        internal static Bitmap homeNormal
        {
            get { return GetBitmap("homeNormal"); }
        }

        internal static Bitmap homeMouseOn
        {
            get { return GetBitmap("homeMouseOn"); }
        }

        internal static Bitmap homeActive
        {
            get { return GetBitmap("homeActive"); }
        }

        internal static Bitmap aboutNormal
        {
            get { return GetBitmap("aboutNormal"); }
        }

        internal static Bitmap aboutMouseOn
        {
            get { return GetBitmap("aboutMouseOn"); }
        }

        internal static Bitmap aboutActive
        {
            get { return GetBitmap("aboutActive"); }
        }

        internal static Bitmap helpNormal
        {
            get { return GetBitmap("helpNormal"); }
        }

        internal static Bitmap helpMouseOn
        {
            get { return GetBitmap("helpMouseOn"); }
        }

        internal static Bitmap helpActive
        {
            get { return GetBitmap("helpActive"); }
        }

        internal static Bitmap blue
        {
            get { return GetBitmap("blue"); }
        }

        internal static Bitmap red
        {
            get { return GetBitmap("red"); }
        }

        internal static Bitmap buttonGo
        {
            get { return GetBitmap("buttonGo"); }
        }

        internal static Bitmap buttonStop
        {
            get { return GetBitmap("buttonStop"); }
        }
    }
}
