/*
 * Tests the main window and its Start screen. SetUp resets UI and shows a new Start screen whose
 * saved defaults are FLV, the first quality and a fresh temp folder. Controls are looked up by
 * name through UI.Find, and format radio buttons are told apart by the Format held in their Tag.
 * Tests that need a window of their own open it with UI.Open, as Program.Main does, and close it
 * before returning; the last test relies on that close to save the choices.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClipExtractor.Business.Controls;
using ClipExtractor.Business.Multimedia;
using NUnit.Framework;

namespace ClipExtractorAdvanced.Tests
{
    /// <summary>
    /// The main window and the Start screen.
    /// </summary>
    [TestFixture]
    public class StartTests
    {
        /// <summary>
        /// Replaced partway through GoFlagsTheFieldToFix by a second Start screen whose folder does
        /// not exist.
        /// </summary>
        private Start start;

        [SetUp]
        public void SetUp()
        {
            UI.Reset();
            start = UI.ShowStart(UI.TempFolder());
        }

        private RadioButton FormatButton(int formatId)
        {
            // Single throws unless exactly one radio button carries the given format id.
            return UI.Find<Panel>(start, "panelRBContainer").Controls.OfType<RadioButton>().Single(button => ((Format)button.Tag).Id == formatId);
        }

        [Test]
        public void OpensTitledWindowWithTheAddressFromTheCommandLine()
        {
            var window = UI.Open("http://www.videos.example/11316");
            Assert.That(window.Text, Is.EqualTo(UI.AppName));
            Assert.That(window.Icon, Is.Not.Null);
            // The client area has a fixed size of 359 by 520.
            Assert.That(window.ClientSize, Is.EqualTo(new System.Drawing.Size(359, 520)));
            Assert.That(UI.Find<TextBox>(UI.Screen(window), "url").Text, Is.EqualTo("http://www.videos.example/11316"));
            // The order here, Home Page, About, Help, is the order
            // LinksOpenTheirPagesAndAboutShowsTheVersion indexes the buttons by.
            Assert.That(UI.Screen(window).Controls.OfType<AdvancedButton>().Select(button => button.ToolTipString), Is.EqualTo(new[] { "Home Page", "About", "Help" }));
            window.Close();
        }

        [Test]
        public void FreeEditionEnablesOnlyFlvAndLinksTheOthersToTheUpgrade()
        {
            var panel = UI.Find<Panel>(start, "panelRBContainer");
            var buttons = panel.Controls.OfType<RadioButton>().ToList();
            Assert.That(buttons.Select(button => ((Format)button.Tag).Id), Is.EqualTo(new[] { FormatId.FLV, FormatId.AVI, FormatId.MP4_3GP, FormatId.MP3, FormatId.AAC }));
            // In the free edition only FLV, the first of the five formats, can be chosen, and it
            // starts checked.
            Assert.That(buttons.Select(button => button.Enabled), Is.EqualTo(new[] { true, false, false, false, false }));
            Assert.That(buttons[0].Checked, Is.True);

            var links = panel.Controls.OfType<LinkLabel>().ToList();
            // Four links sit beside the four disabled formats; the third, clicked here, opens the
            // upgrade page.
            Assert.That(links.Count, Is.EqualTo(4));
            UI.Click(links[2]);
            Assert.That(UI.Opened().Last(), Is.EqualTo("http://www.clipextractor.example/upgrade"));
        }

        [Test]
        public void FormatRefillsTheQualityList()
        {
            var quality = UI.Find<ComboBox>(start, "comboBoxResolution");
            // For FLV the quality list holds exactly the entries of ResolutionCollection.Instance,
            // in the same order.
            Assert.That(quality.Items.Cast<Resolution>(), Is.EqualTo(ResolutionCollection.Instance));

            // Locked formats, checked behind the limit.
            FormatButton(FormatId.MP4_3GP).Checked = true;
            // A locked format can still be checked in code, and checking 3GP swaps in its two
            // sizes with the first one selected.
            Assert.That(quality.Items.Cast<object>().Select(item => item.ToString()), Is.EqualTo(new[] { "176x144", "352x288" }));
            Assert.That(quality.SelectedIndex, Is.EqualTo(0));

            FormatButton(FormatId.MP3).Checked = true;
            // Audio-only MP3 has a single "Original" entry.
            Assert.That(quality.Items.Cast<object>().Select(item => item.ToString()), Is.EqualTo(new[] { "Original" }));
        }

        [Test]
        public void BrowseSetsTheFolder()
        {
            string folder = UI.TempFolder();
            var box = UI.Find<TextBox>(start, "textBoxFolder");
            // The folder is typed first so the browse dialog starts from it, and pressing OK
            // leaves the box holding the same folder.
            box.Text = folder;
            bool shown = false;
            UI.OnDialog = dialog =>
            {
                shown = true;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
            };
            UI.Find<Button>(start, "buttonBrowse").PerformClick();
            Assert.That(shown, Is.True);
            Assert.That(box.Text, Is.EqualTo(folder));
        }

        [Test]
        public void GoFlagsTheFieldToFix()
        {
            var url = UI.Find<TextBox>(start, "url");
            var labelUrl = UI.Find<LabelWithNumber>(start, "labelUrl");
            var destination = UI.Find<LabelWithNumber>(start, "destinationLink");
            var go = UI.Find<PictureBox>(start, "startPicture");

            // With an empty address Go does not start; the address label blinks, so it is waited
            // hidden and then visible again, while the destination label never changes.
            url.Text = "";
            UI.Click(go);
            UI.WaitFor(() => !labelUrl.Visible);
            UI.WaitFor(() => labelUrl.Visible);
            Assert.That(destination.Visible, Is.True);

            // A folder that does not exist makes the destination label blink instead; 1.5 seconds
            // later it is visible again and Start is still the screen.
            start = UI.ShowStart("/no/such/folder");
            UI.Click(UI.Find<PictureBox>(start, "startPicture"));
            destination = UI.Find<LabelWithNumber>(start, "destinationLink");
            UI.WaitFor(() => !destination.Visible);
            UI.Pump(1500);
            Assert.That(destination.Visible, Is.True);
            Assert.That(UI.Screen(), Is.SameAs(start));
        }

        [Test]
        public void LinksOpenTheirPagesAndAboutShowsTheVersion()
        {
            var buttons = start.Controls.OfType<AdvancedButton>().ToList();
            UI.Click(buttons[0]);
            Assert.That(UI.Opened().Last(), Is.EqualTo("http://www.clipextractor.example/"));
            UI.Click(buttons[2]);
            Assert.That(UI.Opened().Last(), Is.EqualTo("http://www.clipextractor.example/help"));
            // A LinkLabel's page opens through its LinkClicked event, not through Click, hence
            // ClickLink.
            UI.ClickLink(UI.Find<LinkLabel>(start, "linkLabesSuppSites"));
            Assert.That(UI.Opened().Last(), Is.EqualTo("http://www.clipextractor.example/sites"));

            string about = null;
            UI.OnDialog = dialog =>
            {
                // The About dialog's labels are joined with spaces and its only button closes it;
                // the text ends with the assembly version.
                about = string.Join(" ", dialog.Controls.OfType<Label>().Select(label => label.Text));
                dialog.Controls.OfType<Button>().Single().PerformClick();
            };
            UI.Click(buttons[1]);
            Assert.That(about, Is.EqualTo(UI.AppName + " Version 1.0.0.0"));
        }

        [Test]
        public void ClosingSavesTheChoicesAndTheNextStartRestoresThem()
        {
            string folder = UI.TempFolder();
            var window = UI.Open("");
            var screen = UI.Screen(window);
            ((RadioButton)UI.Find<Panel>(screen, "panelRBContainer").Controls[2]).Checked = true;
            UI.Find<ComboBox>(screen, "comboBoxResolution").SelectedIndex = 1;
            UI.Find<TextBox>(screen, "textBoxFolder").Text = folder;
            // The browse dialog is answered OK so that the typed folder is kept.
            UI.OnDialog = dialog => dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
            UI.Find<Button>(screen, "buttonBrowse").PerformClick();
            // Closing the window saves the chosen format, quality and folder; the new window
            // opened next reads them back.
            window.Close();

            window = UI.Open("");
            screen = UI.Screen(window);
            Assert.That(((RadioButton)UI.Find<Panel>(screen, "panelRBContainer").Controls[2]).Checked, Is.True);
            // The quality saved as index 1 comes back as "352x288".
            Assert.That(UI.Find<ComboBox>(screen, "comboBoxResolution").SelectedItem.ToString(), Is.EqualTo("352x288"));
            Assert.That(UI.Find<TextBox>(screen, "textBoxFolder").Text, Is.EqualTo(folder));
            window.Close();
        }
    }
}
