using System.Collections.Generic;

namespace ClipExtractor.Business.Multimedia
{
    public class FormatId
    {
        public const int FLV = 0;
        public const int AVI = 1;
        public const int MP4_3GP = 2;
        public const int MP3 = 3;
        public const int AAC = 4;
    }

    public class Format
    {
        private readonly string name;

        public Format(int id, string name, string extension)
        {
            Id = id;
            this.name = name;
            Extension = extension;
        }

        public int Id { get; private set; }

        /// <summary>
        /// File extension with its dot, such as ".flv".
        /// </summary>
        public string Extension { get; private set; }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// The formats in the order the Start screen lists them; the first is the clip as
    /// downloaded, with no conversion.
    /// </summary>
    public class FormatCollection : List<Format>
    {
        public static readonly FormatCollection Instance = new FormatCollection
        {
            new Format(FormatId.FLV, "FLV - Flash Video (no conversion)", ".flv"),
            new Format(FormatId.AVI, "AVI - Video for Windows", ".avi"),
            new Format(FormatId.MP4_3GP, "3GP - Mobile phone video", ".3gp"),
            new Format(FormatId.MP3, "MP3 - Audio only", ".mp3"),
            new Format(FormatId.AAC, "AAC - Audio only", ".aac"),
        };

        public Format GetById(int id)
        {
            return Find(format => format.Id == id);
        }
    }
}
