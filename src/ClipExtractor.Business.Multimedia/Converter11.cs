/*
 * Builds an ffmpeg command line from Format and Resolution and runs it without a window. It reads
 * ffmpeg's standard error one character at a time, parsing each line for the clip's duration and
 * the time reached. Progress goes to ProgressHandler as a percentage together with OutputFile, on
 * the thread that called Convert. A zero exit code ends with a final report of 100 and then the
 * ConvertationEnded event; any other exit returns silently.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace ClipExtractor.Business.Multimedia
{
    public delegate void Conversion11ProgressDelegate(int progress, string fileName, Converter11 converter);

    public delegate void SetProgressDelegate(int progress, int lineIndex);

    /// <summary>
    /// Converts InputFile into OutputFile in Format with ffmpeg, resized to Resolution unless it
    /// is "Original" or the format is audio alone.
    /// </summary>
    public class Converter11
    {
        public delegate void ConverEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised only after ffmpeg exits with code 0.
        /// </summary>
        public event ConverEventHandler ConvertationEnded;

        public Format Format { get; set; }
        public Resolution Resolution { get; set; }
        public string InputFile { get; set; }
        public string OutputFile { get; set; }
        public Conversion11ProgressDelegate ProgressHandler { get; set; }

        private static readonly Regex durationPattern = new Regex(@"Duration: (\d+:\d\d:\d\d\.\d+)");
        private static readonly Regex timePattern = new Regex(@"time=(\d+:\d\d:\d\d\.\d+)");
        /// <summary>
        /// Set from the "Duration:" line that ffmpeg prints before encoding. It stays zero until
        /// that line is seen.
        /// </summary>
        private TimeSpan duration;

        /// <summary>
        /// Runs ffmpeg to the end, reporting the time reached over the clip's duration as percent
        /// done, then raises ConvertationEnded once ffmpeg has written the file.
        /// </summary>
        public void Convert()
        {
            // -y lets ffmpeg overwrite an existing OutputFile without asking, since no input is
            // sent to it.
            var arguments = new StringBuilder("-y -i " + Quote(InputFile) + " ");
            // An Id with no case here, such as FLV, adds no codec options, and ffmpeg picks them
            // from the output extension.
            switch (Format.Id)
            {
                case FormatId.AVI:
                    arguments.Append("-c:v mpeg4 -q:v 4 -c:a libmp3lame ");
                    break;
                case FormatId.MP4_3GP:
                    arguments.Append("-c:v h263 -c:a aac -ac 1 -ar 22050 ");
                    break;
                case FormatId.MP3:
                    arguments.Append("-vn -c:a libmp3lame -b:a 128k ");
                    break;
                case FormatId.AAC:
                    arguments.Append("-vn -c:a aac -b:a 128k ");
                    break;
            }
            // Audio-only formats drop the video stream with -vn, so a frame size would have
            // nothing to apply to.
            bool audioOnly = Format.Id == FormatId.MP3 || Format.Id == FormatId.AAC;
            if (!audioOnly && Resolution != null && !Resolution.IsOriginal)
            {
                arguments.Append("-s " + Resolution.Width + "x" + Resolution.Height + " ");
            }
            arguments.Append(Quote(OutputFile));

            var startInfo = new ProcessStartInfo("ffmpeg", arguments.ToString())
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                CreateNoWindow = true,
            };
            using (Process ffmpeg = Process.Start(startInfo))
            {
                // ffmpeg ends its progress lines with \r, so lines are split on both \r and \n.
                var line = new StringBuilder();
                int c;
                // Standard error is read until it closes, which happens when ffmpeg exits, so this
                // loop also keeps ffmpeg from stalling on a full pipe.
                while ((c = ffmpeg.StandardError.Read()) != -1)
                {
                    if (c == '\r' || c == '\n')
                    {
                        // A "\r\n" pair also passes an empty line here, which matches neither
                        // pattern.
                        ReadOutputLine(line.ToString());
                        line.Clear();
                    }
                    else
                    {
                        line.Append((char)c);
                    }
                }
                ffmpeg.WaitForExit();
                // A failed run reports no 100 and raises no event, so the caller sees only the
                // last partial progress.
                if (ffmpeg.ExitCode != 0)
                {
                    return;
                }
            }
            ReportProgress(100);
            if (ConvertationEnded != null)
            {
                ConvertationEnded(this, EventArgs.Empty);
            }
        }

        private void ReadOutputLine(string line)
        {
            Match match = durationPattern.Match(line);
            if (match.Success)
            {
                duration = TimeSpan.Parse(match.Groups[1].Value);
            }
            match = timePattern.Match(line);
            // Time lines seen before any duration are ignored, which also avoids dividing by zero.
            if (match.Success && duration > TimeSpan.Zero)
            {
                // A time of 00:00:30.00 against a duration of 00:02:00.00 gives 30000 / 120000 =
                // 0.25, reported as 25.
                double done = TimeSpan.Parse(match.Groups[1].Value).TotalMilliseconds / duration.TotalMilliseconds;
                // Capped at 100, since the final time can slightly exceed the stated duration.
                ReportProgress((int)Math.Min(100, done * 100));
            }
        }

        private void ReportProgress(int progress)
        {
            if (ProgressHandler != null)
            {
                ProgressHandler(progress, OutputFile, this);
            }
        }

        /// <summary>
        /// ffmpeg takes native paths, so "\" separators are turned into this system's.
        /// </summary>
        private static string Quote(string file)
        {
            return "\"" + file.Replace('\\', Path.DirectorySeparatorChar) + "\"";
        }
    }
}
