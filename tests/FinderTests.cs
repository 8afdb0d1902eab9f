/*
 * Tests ExtendedFinder directly, with no window. Find builds a finder with the limited and HD
 * flags, runs FindByUrl, checks that MovieFound was raised with the finder as sender, and returns
 * Result. Exceptions from FindByUrl pass out of Find, so the tests catch them with Assert.Throws.
 * Pages come from the web stub.
 */
using System.IO;
using MovieFinder;
using NUnit.Framework;

namespace ClipExtractorAdvanced.Tests
{
    /// <summary>
    /// The finder's rules: which sites it takes, and which clip it reads from a page.
    /// </summary>
    [TestFixture]
    public class FinderTests
    {
        private static Movie Find(string url, bool limited, bool hdIfPossible)
        {
            var finder = new ExtendedFinder(limited, hdIfPossible);
            object sender = null;
            finder.MovieFound += (s, e) => sender = s;
            finder.FindByUrl(url);
            // The check comes right after FindByUrl returns, so it holds only if MovieFound is
            // raised before the call ends.
            Assert.That(sender, Is.SameAs(finder));
            return finder.Result;
        }

        [Test]
        public void UnknownHostIsNotSupported()
        {
            Assert.Throws<SiteIsNotSupportedException>(() => Find("http://www.unknown.example/watch/1", false, false));
            // The second address ends in "videos.example" yet is refused, so a host that merely
            // ends in a known site's name does not match it.
            Assert.Throws<SiteIsNotSupportedException>(() => Find("http://notvideos.example/11315", false, false));
        }

        [Test]
        public void LimitedFinderRefusesSitesThatAreNotFree()
        {
            var limit = Assert.Throws<LimitException>(() => Find("http://www.premiumclips.example/watch/1", true, false));
            // The refusal carries the site's display name in Data["solutionName"]; the same
            // address with no limit yields the clip.
            Assert.That(limit.Data["solutionName"], Is.EqualTo("Premium Clips"));
            Assert.That(Find("http://www.premiumclips.example/watch/1", false, false).MovieUrl, Is.EqualTo("http://www.premiumclips.example/media/1.flv"));
        }

        [Test]
        public void PageWithoutVideoOrUnreachableThrows()
        {
            Assert.Throws<InvalidDataException>(() => Find("http://www.videos.example/", true, false));
            // An unreachable page may fail with any exception type, so only some exception is
            // required.
            Assert.That(() => Find("http://www.videos.example/no/such/page", true, false), Throws.Exception);
        }

        [Test]
        public void HdIsTheTallestVideoOnlyWhenAsked()
        {
            Assert.That(Find("http://www.videos.example/11316", true, false).MovieUrl, Is.EqualTo("http://www.videos.example/media/11316.flv"));
            Assert.That(Find("http://www.videos.example/11316", true, true).MovieUrl, Is.EqualTo("http://www.videos.example/media/11316-hd.flv"));
        }

        [Test]
        public void NameFallsBackToThePageTitle()
        {
            // The page is written into the stub's served folder; the expected results show an
            // entity-decoded title, an empty description, and a relative og:video address resolved
            // against the page's host.
            string folder = UI.Served("videos.example/untitled");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "index.html"),
                "<html><head><title>Fish &amp; chips</title><meta content=\"/media/11315.flv\" property=\"og:video\"></head></html>");
            var movie = Find("http://videos.example/untitled", true, true);
            Assert.That(movie.Name, Is.EqualTo("Fish & chips"));
            Assert.That(movie.Description, Is.Empty);
            Assert.That(movie.MovieUrl, Is.EqualTo("http://videos.example/media/11315.flv"));
        }
    }
}
