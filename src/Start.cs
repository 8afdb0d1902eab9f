/*
 * Collects a video URL, an output format, a resolution and a destination folder, then hands them
 * to a new Download form. On load it builds one radio button per entry in FormatCollection, reads
 * saved defaults and applies them. Choosing a format rebuilds the resolution list. currentPath
 * holds the chosen folder and dSettings the last-read defaults, which are written back when the
 * hosting form closes. Clicking the start picture checks the inputs in order before the download
 * is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ClipExtractor.Business.Controls;
using ClipExtractor.Business.Multimedia;
using ClipExtractor.Shared.Utilities;
using Microsoft.Win32;
using System.Diagnostics;
using System.Configuration;
using ClipExtractor.Business.Tools;

namespace ClipExtractorAdvanced
{
    public partial class Start : CommonForm
    {
        /// <summary>
        /// Destination used for downloads and saved defaults. Only the Browse dialog and
        /// SetFilePathInTextBox set it, so text typed straight into textBoxFolder is not picked up.
        /// </summary>
        private String currentPath;
        /// <summary>
        /// Stays null until ReadDefaultSettings runs; SaveDefaultSettings creates a fresh one if it
        /// is still null.
        /// </summary>
        DefaultSettings dSettings;

        #region C-tor + Load

        public Start(string url)
        {
            InitializeComponent();

            DisableUpgradeLink();

            // Pins the picture and the bottom panel to fixed distances from the bottom edge, using
            // the height set by InitializeComponent. For example, a height of 600 puts the picture
            // at y 503 and the panel at y 385.
            startPicture.Location = new Point(startPicture.Location.X, this.Height - 97);
            panelBottomPart.Location = new Point(panelBottomPart.Location.X, this.Height - 215);

            // The parameterless constructor passes an empty string, which makes the field fall
            // back to IEutilities.GetActiveIEUrl.
            if (url == "") {
                this.url.Text = ClipExtractor.Shared.Utilities.IEutilities.GetActiveIEUrl();
            }
            else{
                this.url.Text = url;
            }

            buttonBrowse.Click    += new EventHandler(ButtonBrowseClickHandler);

            // ParentForm is not known inside the constructor, so the closing hook is attached once
            // the control is placed in a form.
            this.ParentChanged +=new EventHandler(Start_ParentChanged);
        }

        public Start(): this("")
        {
        }

        void Start_ParentChanged(object sender, EventArgs e)
        {
            if (this.ParentForm != null) { 
            this.ParentForm.FormClosing += new FormClosingEventHandler(ParentFormFormClosingHandler); 
            }
        }

        string CheckForHttps(string url) {
            if (url.StartsWith("https://", StringComparison.InvariantCultureIgnoreCase)) {
                url = "http://" + url.Remove(0, 8);
            }
            return url;
        }

        void ParentFormFormClosingHandler(object sender, FormClosingEventArgs e)
        {
            SaveDefaultSettings();
        }
        
        void ReadDefaultSettings()
        {
            dSettings = XmlUtilities.GetDefaultSettings();
        }

        void SaveDefaultSettings()
        {
            if (dSettings == null)
            {
                dSettings = new DefaultSettings();
            }

            dSettings.DownloadQualityIndex    = comboBoxResolution.SelectedIndex;
            dSettings.DownloadSaveInPath      = currentPath;
            // Stores the format's Id, not its button position; SetDownloadDefaults reads it back
            // through FormatCollection.GetById.
            dSettings.DownloadVideoFormatIndex = GetSelectedFormat().Id;

            XmlUtilities.SaveDefaultSettings(dSettings);
        }

        void SetDownloadDefaults()
        {
            if (dSettings != null)
            {
                // The format must be set before the quality index, because checking a radio button
                // rebuilds comboBoxResolution and resets its selection to 0.
                SetSelectedFormat(FormatCollection.Instance.GetById(dSettings.DownloadVideoFormatIndex));
                SetFilePathInTextBox(dSettings.DownloadSaveInPath);
                comboBoxResolution.SelectedIndex = dSettings.DownloadQualityIndex;
            }
            else {
                SetFilePathInTextBox();
                SetSelectedFormat(FormatCollection.Instance[0]);
            }
        }

        void DisableUpgradeLink()
        {
            linkLabelUpgrade.Visible = false;
            linkLabelBuyNow.Visible = false;
        }

        #endregion

        #region Event handlers

        void ButtonBrowseClickHandler(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDialog = new FolderBrowserDialog();
            // The dialog opens at whatever folder text is shown. Cancelling leaves currentPath and
            // the text box unchanged, and any failure resets the destination to the Personal
            // folder.
            fbDialog.SelectedPath = textBoxFolder.Text;

           

            try
            {
                if (fbDialog.ShowDialog() == DialogResult.OK)
                {
                    currentPath = fbDialog.SelectedPath;
                    textBoxFolder.Text = currentPath;
                }


            }
            catch (Exception ex)
            {
                GMessageBox.ShowExclamation(ex.Message);
                SetFilePathInTextBox();
            }

        }

        void Start_Load(object sender, EventArgs e)
        {
            // Order matters. The radio buttons must exist before the defaults can check one, and
            // SetupRBContainer's initial check fills the resolution list so the saved quality
            // index has items to point at.
            SetupRBContainer();
            ReadDefaultSettings();
            SetDownloadDefaults();
        }

        void SetupRBContainer() {
            int intIndex = 0;
            RadioButton rbButton;
            foreach (Format format in FormatCollection.Instance)
            {
                rbButton = new RadioButton();
                rbButton.Text = format.ToString().Trim();
                rbButton.Parent = this.panelRBContainer;
                rbButton.Width = 220;
                // Buttons sit 18 pixels apart, but the panel gets 22 pixels per format. For
                // example, 4 formats give rows at 0, 18, 36 and 54 in a panel 88 tall.
                rbButton.Location = new Point(0, intIndex * 18);
                rbButton.Tag = format;

                rbButton.CheckedChanged += new EventHandler(rButton_CheckedChanged);

                intIndex++;
            }

            // Checking the first button afterwards raises CheckedChanged, which fills the
            // resolution list. This needs at least one format in the collection.
            panelRBContainer.Height = intIndex * 22;

            ((RadioButton)panelRBContainer.Controls[0]).Checked = true;

            if (bool.Parse(settings.limited_version_enabled))
            {
                LimitRBContainer();
            }
        }

        void LimitRBContainer() { 

            Font font = new Font("Verdana", 8.25F);
            // Only slots 1 onward are filled, so the first format stays enabled and gets no link.
            LinkLabel[] links = new LinkLabel[panelRBContainer.Controls.Count];

            for(int i= 1;i!=panelRBContainer.Controls.Count;i++)
            { 
                // Each later format is disabled and gets a red "enable" link at x 220, 3 pixels
                // below the button's top, which opens the upgrade link through LinksMaster.
                panelRBContainer.Controls[i].Enabled = false;
                links[i] = new System.Windows.Forms.LinkLabel();
                links[i].Text = "enable";
                links[i].LinkColor  =  System.Drawing.Color.FromArgb(200, 0, 0);
                links[i].Left = 220;
                links[i].Height = 20;
                links[i].Top = panelRBContainer.Controls[i].Top + 3;
                links[i].Font = font;
                links[i].ActiveLinkColor = System.Drawing.Color.Maroon;

                links[i].Click += new EventHandler(enableLabel_Click);

            }

            panelRBContainer.Controls.AddRange(links);
        }

        void enableLabel_Click(object sender, EventArgs e) {
            LinksMaster.OpenLink(LinksMaster.LinkTypes.Upgrade);
            
        }

        void rButton_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every CheckedChanged, including when a button becomes unchecked, and
            // rebuilds the list from whichever button is checked at that moment.
            comboBoxResolution.Items.Clear();

            Format format = GetSelectedFormat();

            // MP4_3GP uses the separate 3gp list, MP3 and AAC get only the first entry of the main
            // list, and any other format gets the whole main list. Each branch selects the first
            // item.
            if (format.Id == FormatId.MP4_3GP)
            {
                comboBoxResolution.Items.AddRange(ResolutionCollection.Instance3gp.ToArray());
                comboBoxResolution.SelectedIndex = 0;
            }
            else if (format.Id == FormatId.MP3 || format.Id == FormatId.AAC) {
                comboBoxResolution.Items.Add(ResolutionCollection.Instance[0]);
                comboBoxResolution.SelectedIndex = 0;
            }
            else
            {
                comboBoxResolution.Items.AddRange(ResolutionCollection.Instance.ToArray());
                comboBoxResolution.SelectedIndex = 0;
            }
        }

        #endregion

        #region Private Methods

        void SetFilePathInTextBox()
        {
            SetFilePathInTextBox(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
        }

        void SetFilePathInTextBox(string path)
        {
            textBoxFolder.Text = path;
            currentPath = textBoxFolder.Text;
        }

        Format GetSelectedFormat()
        {
            // Only RadioButtons count, which skips the "enable" links. Returns the first checked
            // button's Format, or null when none is checked.
            foreach (Control cont in panelRBContainer.Controls)
            {
                if (cont is RadioButton && ((RadioButton)cont).Checked)
                {
                    return cont.Tag as Format;
                }
            }

            return null;
        }

        void SetSelectedFormat(Format format)
        {
            foreach (Control cont in panelRBContainer.Controls)
            {
                // If no Tag equals format, no button changes and the current check stays.
                if(cont is RadioButton && ((RadioButton)cont).Tag as Format==format)
                {
                    ((RadioButton)cont).Checked=true;
                }
            }
        }

        void StartPicture_Click(object sender, EventArgs e)
        {
            string destinationPath = currentPath;
            Format format = GetSelectedFormat();

            // Checks stop at the first failure: an empty URL blinks the URL label, an empty or
            // missing folder blinks the destination label, and no checked format shows an error
            // box.
            if (String.Empty == url.Text)
            {
                BlinkTimer.Blink(labelUrl);
            }
            else if (destinationPath == String.Empty || !Directory.Exists(destinationPath))
            {
                BlinkTimer.Blink(destinationLink);
            }
            else if (format == null)
            {
                MessageBox.Show("Please select correct video format", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Registered under the key "download", with an https URL rewritten to http.
                FormsContainer.Instance.Add("download", new Download(CheckForHttps(url.Text), format, GetResolution(), destinationPath,checkBoxHd.Checked));
            }
        }

        Resolution GetResolution() {
            
            // Returns null when the list has no selection, for example right after it is cleared.
            if (comboBoxResolution.SelectedIndex == -1) { 
                return null; 
            }
                return (Resolution)comboBoxResolution.Items[comboBoxResolution.SelectedIndex];
        }

        #endregion

        private void linkLabesSuppSites_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinksMaster.OpenLink(LinksMaster.LinkTypes.SITESLIST);
        }

        private void UpgradeClickHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(ConfigurationManager.AppSettings["upragePage"]);
        }

        private void BuyClickHandler(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(ConfigurationManager.AppSettings["buyNowPage"]);
        }
    }
}
