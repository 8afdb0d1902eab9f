/*
 * Drives the Download screen end to end through the shared window from UI. Each test resets UI's
 * state, gets a fresh destination folder, shows a Start or Download screen, then pumps messages
 * until the screen changes or a message box is recorded. Results are checked in four ways: screen
 * labels, the saved file against the file the web stub serves, the addresses the browser opener
 * logged, and ffprobe's report on converted files. The answer to a question box must be set in
 * UI.Answer before the action that raises it, because the box is answered while the test waits.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClipExtractor.Business.Controls;
using ClipExtractor.Business.Multimedia;
using ClipExtractor.Shared.Utilities;
using NUnit.Framework;

namespace ClipExtractorAdvanced.Tests
{
    /// <summary>
    /// Finding, downloading and converting a clip, from Go to the Complete screen.
    /// </summary>
    [TestFixture]
    public class DownloadTests
    {
        /// <summary>
        /// Destination folder, new and empty for every test, so a file comparison can never match a
        /// file left by an earlier test.
        /// </summary>
        private string folder;

        [SetUp]
        public void SetUp()
        {
            // Reset comes first: on first use it opens the shared window, and it clears the
            // messages, answer and dialog handler left by the previous test.
            UI.Reset();
            folder = UI.TempFolder();
        }

        private Download ShowDownload(string url, int formatId, Resolution resolution)
        {
            // Builds the Download screen directly, without going through Start, with the format
            // looked up by id; tests that fail before any download pass a null resolution.
            return UI.Show(new Download(url, FormatCollection.Instance.GetById(formatId), resolution, folder, false));
        }

        private static string Probe(string file)
        {
            // With csv=p=0 ffprobe prints one line per stream, and the expected results below have
            // the form "video,176,144" and "audio"; newlines become spaces, so two streams compare
            // as one string such as "video,176,144 audio".
            var ffprobe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_type,width,height -of csv=p=0 \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // The output is read to the end before WaitForExit, so a full output pipe cannot block
            // the child process while the test waits on it.
            string streams = ffprobe.StandardOutput.ReadToEnd().Trim().Replace("\n", " ");
            ffprobe.WaitForExit();
            return streams;
        }

        [Test]
        public void GoDownloadsTheClipWithProgressAndShowsCompletion()
        {
            // ShowStart saves FLV and the first quality as defaults and fills the address box with
            // ClipPage, so Go downloads that page's clip.
            var start = UI.ShowStart(folder);
            UI.Click(UI.Find<PictureBox>(start, "startPicture"));
            var download = (Download)UI.Screen();
            var bar = UI.Find<AdvancedProgressBar>(download, "advancedProgressBar");

            // The window 1 < progress < 85 catches the download while it is still running, after
            // the clip has been found and before completion replaces the screen.
            UI.WaitFor(() => bar.Progress > 1 && bar.Progress < 85);
            Assert.That(UI.Find<Label>(download, "labelNameValue").Text, Is.EqualTo("Test pattern at sunset"));
            Assert.That(UI.Find<Label>(download, "labelDescriptionValue").Text, Is.EqualTo("Eight seconds of colour bars and a 440 Hz tone."));
            Assert.That(UI.Find<Label>(download, "labelFileSizeValue").Text, Is.EqualTo("245 Kb"));
            Assert.That(UI.Find<Label>(download, "labelPercentsValue").Text, Does.Match("^[0-9]+%$"));
            // The remaining-time text only reaches its " minutes" form after some progress has
            // been measured, so it is waited for rather than asserted.
            UI.WaitFor(() => UI.Find<Label>(download, "labelRemainingValue").Text.EndsWith(" minutes"));

            UI.WaitFor(() => UI.Screen() is Complete);
            // The saved name is the clip's name plus the extension of the chosen format, FLV here.
            string file = Path.Combine(folder, "Test pattern at sunset.flv");
            FileAssert.AreEqual(UI.Served("www.videos.example/media/11315.flv"), file);
            var complete = UI.Screen();
            // Backslashes are turned into slashes so the shown path compares equal to
            // Path.Combine's result on either platform.
            Assert.That(UI.Find<Label>(complete, "labelFileValue").Text.Replace('\\', '/'), Is.EqualTo(file));
            Assert.That(UI.Find<Label>(complete, "labelUrlValue").Text, Is.EqualTo(UI.ClipPage));

            UI.Find<Button>(complete, "buttonNew").PerformClick();
            Assert.That(UI.Screen(), Is.InstanceOf<Start>());
        }

        [Test]
        public void HdTickedSavesTheHdVariant()
        {
            var start = UI.ShowStart(folder);
            // HD is ticked before Go so the finder is asked for the HD variant, and the saved file
            // is compared with the -hd file the stub serves.
            UI.Find<TextBox>(start, "url").Text = "https://www.videos.example/11316";
            UI.Find<CheckBox>(start, "checkBoxHd").Checked = true;
            UI.Click(UI.Find<PictureBox>(start, "startPicture"));
            UI.WaitFor(() => UI.Screen() is Complete);
            FileAssert.AreEqual(UI.Served("www.videos.example/media/11316-hd.flv"), Path.Combine(folder, "Test pattern_ also in HD.flv"));
        }

        [Test]
        public void StopCannotCancelBeforeTheClipIsFoundAndAsksDuringTheDownload()
        {
            // Stop is clicked at once, before the clip is found; the recorded message shows the
            // "caption: text" form that UI.HandleDialogs builds.
            var download = ShowDownload(UI.ClipPage, FormatId.FLV, ResolutionCollection.Instance[0]);
            var stop = UI.Find<PictureBox>(download, "pictureBoxStop");
            UI.Click(stop);
            Assert.That(UI.Messages, Is.EqualTo(new[] { UI.AppName + ": Can't cancel at this moment" }));

            UI.WaitFor(() => UI.Find<AdvancedProgressBar>(download, "advancedProgressBar").Progress > 1);
            UI.Click(stop);
            // Answer is still No from Reset, so this question is declined and the Download screen
            // stays.
            Assert.That(UI.Messages[1], Does.Contain("Are you sure you want to cancel"));
            Assert.That(UI.Screen(), Is.SameAs(download));

            UI.Answer = DialogResult.Yes;
            UI.Click(stop);
            Assert.That(UI.Screen(), Is.InstanceOf<Start>());
            // Pumping for four more seconds checks that the cancelled download does not bring up
            // another screen later.
            UI.Pump(4000);
            Assert.That(UI.Screen(), Is.InstanceOf<Start>());
        }

        [Test]
        public void UnknownSiteOffersToSuggestIt()
        {
            // Yes is set before the screen is shown because the "not supported" question arrives
            // while WaitForMessage pumps; Yes leads to the suggest page being opened.
            UI.Answer = DialogResult.Yes;
            ShowDownload("http://www.unknown.example/watch/1", FormatId.FLV, null);
            UI.WaitForMessage("this site is not supported");
            Assert.That(UI.Screen(), Is.InstanceOf<Start>());
            Assert.That(UI.Opened().Last(), Is.EqualTo("http://www.clipextractor.example/suggest"));
        }

        [Test]
        public void SiteOutsideTheFreeEditionOffersTheUpgrade()
        {
            UI.Answer = DialogResult.Yes;
            // The build under test is the free edition, so a site outside it is refused and, with
            // Yes, the upgrade page is opened.
            ShowDownload("http://www.premiumclips.example/watch/1", FormatId.FLV, null);
            UI.WaitForMessage("to save videos from Premium Clips?");
            Assert.That(UI.Opened().Last(), Is.EqualTo("http://www.clipextractor.example/upgrade"));
        }

        [Test]
        public void PageWithoutClipSaysMovieNotFound()
        {
            ShowDownload("http://www.videos.example/", FormatId.FLV, null);
            UI.WaitForMessage("Movie not found");
            Assert.That(UI.Screen(), Is.InstanceOf<Start>());
        }

        [Test]
        public void FailedClipDownloadIsShownAndLogged()
        {
            ShowDownload("http://www.videos.example/11317", FormatId.FLV, null);
            UI.WaitForMessage("(404)");
            // The failure goes into errors.log in the local data folder, with both the server's
            // status and the hint about a firewall.
            Assert.That(File.ReadAllText(FileManager.GetFileInLocalDataFolder("errors.log")), Does.Contain("(404)").And.Contain("firewall"));
        }

        [Test]
        public void TestFormShowsThePagesHtml()
        {
            var testForm = UI.Show(new TestForm());
            string html = null;
            // The browse button shows a dialog whose first control holds the page's HTML; the
            // handler copies it and closes the dialog so the click returns.
            UI.OnDialog = dialog =>
            {
                html = dialog.Controls[0].Text;
                dialog.Close();
            };
            UI.Find<Button>(testForm, "buttonBrowse").PerformClick();
            Assert.That(html, Does.Contain("<meta property=\"og:video\" content=\"/media/11315.flv\">"));
        }

        [Test]
        public void ConvertsTo3gpVideoAtTheChosenSize()
        {
            var download = ShowDownload(UI.ClipPage, FormatId.MP4_3GP, ResolutionCollection.Instance3gp[0]);
            // Conversion runs after the download, so the wait is doubled to 60 seconds; the screen
            // variable still reaches the Download screen after Complete replaces it.
            UI.WaitFor(() => UI.Screen() is Complete, 60);
            Assert.That(UI.Find<AdvancedProgressBar>(download, "advancedProgressBar").Progress, Is.EqualTo(100));
            Assert.That(UI.Find<Label>(download, "labelRemainingValue").Text, Is.EqualTo("Converting..."));
            Assert.That(Probe(Path.Combine(folder, "Test pattern at sunset.3gp")), Is.EqualTo("video,176,144 audio"));
        }

        [Test]
        public void ConvertsToAudioAlone()
        {
            ShowDownload(UI.ClipPage, FormatId.MP3, ResolutionCollection.Instance[0]);
            UI.WaitFor(() => UI.Screen() is Complete, 60);
            Assert.That(Probe(Path.Combine(folder, "Test pattern at sunset.mp3")), Is.EqualTo("audio"));
        }
    }
}
