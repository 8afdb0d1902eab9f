using System.Collections.Generic;

namespace ClipExtractor.Business.Multimedia
{
    /// <summary>
    /// A frame size; 0x0 is "Original", the clip's own size.
    /// </summary>
    public class Resolution
    {
        public Resolution(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }

        public bool IsOriginal
        {
            get { return Width == 0; }
        }

        public override string ToString()
        {
            return IsOriginal ? "Original" : Width + "x" + Height;
        }
    }

    public class ResolutionCollection : List<Resolution>
    {
        /// <summary>
        /// The general list; its first entry, "Original", is also the one entry for audio.
        /// </summary>
        public static readonly ResolutionCollection Instance = new ResolutionCollection
        {
            new Resolution(0, 0), new Resolution(320, 240), new Resolution(480, 360),
            new Resolution(640, 480), new Resolution(1280, 720),
        };

        /// <summary>
        /// The sizes that 3GP video takes.
        /// </summary>
        public static readonly ResolutionCollection Instance3gp = new ResolutionCollection
        {
            new Resolution(176, 144), new Resolution(352, 288),
        };
    }
}
