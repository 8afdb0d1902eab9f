using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace MovieFinder
{
    public delegate void FinderEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Finds the clip on a supported site's page from the page's Open Graph tags.
    /// </summary>
    public class Finder
    {
        private static readonly Regex metaPattern = new Regex(@"<meta\b[^>]*>", RegexOptions.IgnoreCase);
        private static readonly Regex titlePattern = new Regex(@"<title>([^<]*)</title>", RegexOptions.IgnoreCase);

        protected bool limited;
        protected bool hdIfPossible;
        private Movie result;

        public event FinderEventHandler MovieFound;

        public Movie Result
        {
            get { return result; }
        }

        /// <summary>
        /// Throws SiteIsNotSupportedException for a host that is not listed, LimitException for a
        /// site that is not free when limited, and any other exception when the page cannot be
        /// fetched or offers no og:video. On success sets Result and raises MovieFound.
        /// </summary>
        public void FindByUrl(string url)
        {
            var address = new Uri(url);
            DataRow site = FindSite(address.Host);
            if (site == null)
            {
                throw new SiteIsNotSupportedException();
            }
            if (limited && !bool.Parse((string)site["free"]))
            {
                var limit = new LimitException();
                limit.Data["solutionName"] = site["name"];
                throw limit;
            }

            string page;
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                page = client.DownloadString(address);
            }
            var tags = metaPattern.Matches(page).Cast<Match>()
                .Select(tag => new { Property = Attribute(tag.Value, "property"), Content = Attribute(tag.Value, "content") })
                .Where(tag => tag.Property != null && tag.Content != null).ToList();

            // Each og:video is followed by its own og:video:height, when the page gives one.
            string videoUrl = null;
            int bestHeight = -1;
            for (int i = 0; i < tags.Count; i++)
            {
                if (tags[i].Property != "og:video")
                {
                    continue;
                }
                int height = 0;
                for (int j = i + 1; j < tags.Count && tags[j].Property != "og:video"; j++)
                {
                    if (tags[j].Property == "og:video:height")
                    {
                        int.TryParse(tags[j].Content, out height);
                    }
                }
                if (videoUrl == null || (hdIfPossible && height > bestHeight))
                {
                    videoUrl = tags[i].Content;
                    bestHeight = height;
                }
            }
            if (videoUrl == null)
            {
                throw new InvalidDataException("The page offers no clip.");
            }

            var title = tags.FirstOrDefault(tag => tag.Property == "og:title");
            var description = tags.FirstOrDefault(tag => tag.Property == "og:description");
            Match pageTitle = titlePattern.Match(page);
            result = new Movie
            {
                Name = title != null ? title.Content : WebUtility.HtmlDecode(pageTitle.Groups[1].Value.Trim()),
                Description = description != null ? description.Content : "",
                MovieUrl = new Uri(address, videoUrl).AbsoluteUri,
            };
            if (MovieFound != null)
            {
                MovieFound(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The row of sites.xml, beside the program, whose host is the address's host or a
        /// parent domain of it; null when none is.
        /// </summary>
        private static DataRow FindSite(string host)
        {
            var sites = new DataSet();
            sites.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites.xml"));
            return sites.Tables["site"].Rows.Cast<DataRow>().FirstOrDefault(row =>
                host.Equals((string)row["host"], StringComparison.OrdinalIgnoreCase) ||
                host.EndsWith("." + row["host"], StringComparison.OrdinalIgnoreCase));
        }

        private static string Attribute(string tag, string name)
        {
            Match match = Regex.Match(tag, @"\b" + name + @"\s*=\s*""([^""]*)""", RegexOptions.IgnoreCase);
            return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
        }
    }

    public class ExtendedFinder : Finder
    {
        /// <param name="limited">The free edition: only the sites marked free.</param>
        /// <param name="hdIfPossible">Take the og:video with the greatest height.</param>
        public ExtendedFinder(bool limited, bool hdIfPossible)
        {
            this.limited = limited;
            this.hdIfPossible = hdIfPossible;
        }
    }
}
