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

        internal static Bitmap _11
        {
            get { return GetBitmap("_11"); }
        }

        internal static Bitmap _12
        {
            get { return GetBitmap("_12"); }
        }

        internal static Bitmap _13
        {
            get { return GetBitmap("_13"); }
        }

        internal static Bitmap _21
        {
            get { return GetBitmap("_21"); }
        }

        internal static Bitmap _22
        {
            get { return GetBitmap("_22"); }
        }

        internal static Bitmap _23
        {
            get { return GetBitmap("_23"); }
        }

        internal static Bitmap _31
        {
            get { return GetBitmap("_31"); }
        }

        internal static Bitmap _32
        {
            get { return GetBitmap("_32"); }
        }

        internal static Bitmap _33
        {
            get { return GetBitmap("_33"); }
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
