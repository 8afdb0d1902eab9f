/*
 * Runs one clip download screen. When the form loads, a background thread asks an ExtendedFinder
 * to resolve the page url into a Movie. The MovieFound callback then shows the movie's name and
 * description and starts an asynchronous WebClient download to path plus a safe file name plus
 * ".flv". Progress events drive a single bar: the download fills 0–85 and conversion fills 85–100.
 * When the download completes, the file is converted with Converter11 to the chosen format and
 * resolution, or, if that format already uses ".flv", reported as finished at once; both paths end
 * by handing a Complete form to FormsContainer. The progress and info setters re-post themselves
 * with BeginInvoke when called off the UI thread.
 */
using System;
using System.Net;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ClipExtractor.Business.Controls;
using ClipExtractor.Business.Multimedia;
using ClipExtractor.Business.Tools;
using ClipExtractorAdvanced;
using ClipExtractorAdvanced.Properties;
using ErrorHandler;
using MovieFinder;
using Utilities = ClipExtractor.Shared.Utilities;

namespace ClipExtractorAdvanced
{
    /// <summary>
    /// The constructor fixes url, format, resolution, path and hdIfPossible. FinderMovieFound fills
    /// in outputFile, startTime and downloadClient, and the completion, conversion and cancel
    /// handlers read them later, so those handlers rely on the finder having succeeded first.
    /// </summary>
    public class Download : CommonForm
    {
        #region Delegate

        /// <summary>
        /// These signatures are used with BeginInvoke so that SetProgress and
        /// DisplayMovieInformation can re-enter themselves on the UI thread.
        /// </summary>
        private delegate void SetProgressDelegate(DownloadProgressChangedEventArgs percents);
        private delegate void MovieInfoDelegate(Movie e);

        #endregion
        private class MovieInfoArgs
        {
            private Movie movieInfo;

            public Movie MovieInfo
            {
                get { return movieInfo; }
                set { movieInfo = value; }
            }
        }

        #region Fields

        private String url;
        private Format format;
        private String path;
        private Resolution resolution;
        /// <summary>
        /// Safe base name of the downloaded file, without extension; it is set in FinderMovieFound
        /// and reused to build both the .flv input path and the converted output path.
        /// </summary>
        private String outputFile;
        private bool hdIfPossible;
        /// <summary>
        /// Moment the download started; GetRemainingTime measures elapsed time from here.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Stays null until a movie is found, which is how CancelClickHandler tells that there is
        /// nothing to cancel yet.
        /// </summary>
        private WebClient downloadClient;
        /// <summary>
        /// Extension of the raw download; when the chosen format has the same extension, no
        /// conversion is run.
        /// </summary>
        private String extension = ".flv";
    #endregion

        private System.Windows.Forms.Label labelFileSizeValue;
        private System.Windows.Forms.Label labelPercentsValue;
        private System.Windows.Forms.Label labelRemainingValue;
        private System.Windows.Forms.Label labelNameValue;
        private System.Windows.Forms.Label labelDescriptionValue;
        private ClipExtractor.Business.Controls.AdvancedProgressBar advancedProgressBar;
        private System.Windows.Forms.PictureBox pictureBoxStop;
        private System.Windows.Forms.Label labelFileSize;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.Label labelPercentsStart;
        private System.Windows.Forms.Label labelPercentsEnd;
        private System.ComponentModel.IContainer components = null;
        
		public Download(String url, Format format, Resolution resolution, String path, bool hdIfPossible)
        {
            this.url = url;
            this.format = format;
            this.path = path;
            this.resolution = resolution;
            this.hdIfPossible = hdIfPossible;
            InitializeComponent();
            // This runs after InitializeComponent because the picture box exists only from then
            // on; it keeps the stop button 96 pixels above the form's bottom edge whatever height
            // the form ends up with.
            this.pictureBoxStop.Location = new Point(pictureBoxStop.Location.X, this.Height - 96);
        }

        /// <summary>
        /// Extrapolates linearly: elapsed ticks divided by the percentage gives the time per
        /// percent, which is multiplied by the percents still missing. For example, 20 seconds
        /// elapsed at 40% gives 0.5 s per percent, and 60 × 0.5 = 30 s, shown as "0:30 minutes". At
        /// 0% it returns an empty string, which also avoids dividing by zero.
        /// </summary>
        private String GetRemainingTime(DownloadProgressChangedEventArgs e)
        {
            
            if (e.ProgressPercentage == 0)
            {
                return "";
            }
            var currentTime = DateTime.Now;
            var elapsedTime = currentTime.Subtract(startTime);
            var singleProgressTime = elapsedTime.Ticks / e.ProgressPercentage;
            var remainingProgressTime = singleProgressTime * (100 - (e.ProgressPercentage));
            var t = new TimeSpan(remainingProgressTime);
            return ((int)t.TotalMinutes) + ":" + GetSeconds(t.Seconds) + " minutes";
            
        }
        /// <summary>
        /// Pads to two digits: 5 becomes "05", while 10 stays "10".
        /// </summary>
        private String GetSeconds(double seconds)
        {
            if (seconds > 9)
            {
                return seconds.ToString();
            }
            return "0"+seconds.ToString();
        }
        
        /// <summary>
        /// FinderMovieFound passes null to set the bar to 1 as soon as the movie is found, before
        /// any bytes arrive; the null is marshalled to the UI thread like any other argument.
        /// </summary>
        private void SetProgress(DownloadProgressChangedEventArgs e)
        {
            //Download percents (0-85) and converter percentages (85-100)
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SetProgressDelegate(SetProgress), new object[] { e });
            }
            else if(e==null)
            {
                advancedProgressBar.Progress=1;
            }
            else
            {
                // Scales the WebClient percentage into the download's 85% share of the bar; 60%
                // downloaded shows as 51.
                var downloadPercents = (int)(e.ProgressPercentage * 0.85);
                advancedProgressBar.Progress = downloadPercents;

                // Integer division on the byte count: 2,500,000 bytes shows as "2500 Kb".
                labelFileSizeValue.Text = e.TotalBytesToReceive / 1000 + " Kb";
                labelPercentsValue.Text = downloadPercents + "%";
                labelRemainingValue.Text = GetRemainingTime(e);
            }
        }

        /// <summary>
        /// The value shown is already scaled into 85–100 by ConversionProgressChanged; lineIndex is
        /// only passed along to BeginInvoke.
        /// </summary>
        private void SetConversionProgress(int progress, int lineIndex)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ClipExtractor.Business.Multimedia.SetProgressDelegate(SetConversionProgress), new object[] {progress, lineIndex});
            }
            else
            {
                advancedProgressBar.Progress = progress;
                labelPercentsValue.Text = progress + "%";
                labelRemainingValue.Text = "Converting...";
            }
        }


        /// <summary>
        /// Runs on the thread started by Download_Load. FindByUrl raises MovieFound, which
        /// continues in FinderMovieFound. Any exception first hands a new Start form to
        /// FormsContainer, then shows a message chosen by the exception type.
        /// </summary>
        private void StartFinderAsync()
        {
            try
            {
                // The limited-version flag is parsed from a settings string, so a value that is
                // neither "True" nor "False" throws and lands in the catch below.
                var finder = new ExtendedFinder(Boolean.Parse(settings.limited_version_enabled), hdIfPossible);
                finder.MovieFound += new FinderEventHandler(FinderMovieFound);
                finder.FindByUrl(url);
            }
            catch (Exception ex)
            {
                FormsContainer.Instance.Add("start", new Start());
                // The type comparison is exact, so subclasses of these exceptions fall through to
                // the generic "Movie not found" message.
                if (ex.GetType().Equals(typeof (LimitException)))
                {
                    if (GMessageBox.ShowQuestion("Upgrade to ClipGet PRO to save videos from " + ex.Data["solutionName"] + "?") == GMessageBox.Result.Yes)
                    {
                        LinksMaster.OpenLink(LinksMaster.LinkTypes.Upgrade);
                    }
                }else if(ex.GetType().Equals(typeof (SiteIsNotSupportedException)))
                {
                    if (GMessageBox.ShowQuestion("Sorry, this site is not supported. Would you like to suggest it into our list?") == GMessageBox.Result.Yes)
                    {
                        LinksMaster.OpenLink(LinksMaster.LinkTypes.Suggestions);
                    }
                }
                else
                {
                    GMessageBox.ShowExclamation("Movie not found. Please enter correct url.");
                }
            }

        }

        private void Download_Load(object sender, EventArgs e)
        {
			// The search runs off the UI thread so the form stays responsive; everything it
			// touches on screen goes through the BeginInvoke-aware setters.
			var findThread = new Thread(StartFinderAsync);
            findThread .Start();                               
        }

        private void DisplayMovieInformation(Movie movie)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MovieInfoDelegate(DisplayMovieInformation), new object[] { movie });
            }
            else
            {
                labelNameValue.Text = movie.Name;
                labelDescriptionValue.Text = movie.Description;
            }
        }

        /// <summary>
        /// Download detection callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FinderMovieFound(Object sender, EventArgs e)
        {
            // finder.Result supplies the name, description and MovieUrl used for the rest of this
            // method.
            var finder = sender as ExtendedFinder;
            DisplayMovieInformation(finder.Result);
            SetProgress(null);    
            using (var client = new WebClient())
            {
                downloadClient = client;
                // This is set just before the download starts, so remaining-time estimates exclude
                // the search phase.
                startTime = DateTime.Now;
                client.Headers.Add(HttpRequestHeader.UserAgent, "Mozilla/5.0 (Windows; U; MSIE 9.0; WIndows NT 9.0; en-US))");
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadFileCompleted);
                // Stored for DownloadFileCompleted and ConvertationEnded, which rebuild the same
                // paths from path, outputFile and an extension.
                outputFile = Utilities.FileManager.MakeFileNameSafe(finder.Result.Name);
                // DownloadFileAsync returns at once; progress and completion arrive through the
                // two handlers registered above.
                client.DownloadFileAsync(new Uri(finder.Result.MovieUrl), path + "\\" + outputFile + extension);    
            }

        }
        
        /// <summary>
        /// Download Completed callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // A cancelled download does nothing here, because CancelClickHandler has already
            // handed a Start form to FormsContainer.
            if (!e.Cancelled && e.Error == null)
            {
                if (format.Extension == extension)//No need for conversion
                {
                    //Workaround for high quality files
                    WorkAroundHDissue();

                }
                else //Convert & resize
                {
                    var converter = new Converter11();
                    converter.ConvertationEnded += new Converter11.ConverEventHandler(ConvertationEnded);
                    converter.Format = format;
                    converter.Resolution = resolution;
                    // Input and output differ only in extension: path\Name.flv becomes path\Name
                    // plus format.Extension.
                    converter.InputFile = path + "\\" + outputFile + extension;
                    converter.OutputFile = path + "\\" + outputFile + format.Extension;
                    converter.ProgressHandler = new Conversion11ProgressDelegate(ConversionProgressChanged);
                    converter.Convert();
                }
            }
            else if (e.Error != null && !e.Cancelled)
            {
                ErrorManager.Current.HandleError(e.Error.StackTrace, e.Error.Message + " This may happen if your computer is protected by a firewall. Please make sure to put the application in the trusted programs list.", false);
            }
        }

        #region my stuff

        /// <summary>
        /// Pushes the bar to 100 (85 + 100 × 0.15) and calls ConvertationEnded directly, so the
        /// no-conversion path ends the same way as a real conversion.
        /// </summary>
        private void WorkAroundHDissue()
        {
            ConversionProgressChanged(100, "", null);
            ConvertationEnded(this, EventArgs.Empty);
        }

        #endregion

            #region Methods
                
        /// <summary>
        /// Hands a Complete form, given the final file path and the original url, to FormsContainer
        /// under the key "complete".
        /// </summary>
        private void ConvertationEnded(object sender, EventArgs e)
        {
          FormsContainer.Instance.Add("complete", new Complete(path + "\\" + outputFile + format.Extension, url));
        }
                
        /// <summary>
        /// Maps the converter's 0–100 into the bar's 85–100 band; a progress of 40 gives 85 + 6 =
        /// 91.
        /// </summary>
        private void ConversionProgressChanged(int progress, string fileName, Converter11 converter)
        {
            SetConversionProgress((int)(85 + progress * 0.15), 0);
        }
                

        /// <summary>
        /// WebClient progress goes straight to SetProgress, which moves to the UI thread if needed.
        /// </summary>
        private void DownloadProgressChanged(Object sender, DownloadProgressChangedEventArgs e)
        {
            SetProgress(e);
        }

        /// <summary>
        /// Replaces each of / \ " : ? * &lt; &gt; | in the movie name with an underscore, then
        /// prefixes the folder and a backslash.
        /// </summary>
        private String prepareOutputFileName(Finder finder)
        {
            path.TrimEnd(new char[] { '\\', '/' });
            return path + "\\" + (finder.Result.Name.Replace("/", "_").Replace("\\", "_").Replace("\"", "_")
                                  .Replace(":", "_").Replace("?", "_").Replace("*", "_").Replace("<", "_")
                                  .Replace(">", "_").Replace("|", "_"));
        }

        #endregion

        /// <summary>
        /// Cancelling works only once FinderMovieFound has stored the WebClient. After confirmation
        /// it cancels the download and hands a new Start form to FormsContainer, and
        /// DownloadFileCompleted then sees Cancelled and does nothing.
        /// </summary>
        private void CancelClickHandler(object sender, EventArgs e)
        {
            if (downloadClient == null)
            {
                GMessageBox.ShowInfo("Can't cancel at this moment");

            }
            else if (GMessageBox.ShowQuestion("Are you sure you want to cancel the current download?") == GMessageBox.Result.Yes)
            {
                downloadClient.CancelAsync();
                FormsContainer.Instance.Add("start", new Start());
            }
        }

        /// <summary>
        /// Releases designer-held components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the labels, progress bar and stop button. It wires the stop button's Click to
        /// CancelClickHandler and the form's Load to Download_Load, which is what starts the
        /// search.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFileSizeValue = new System.Windows.Forms.Label();
            this.labelPercentsValue = new System.Windows.Forms.Label();
            this.labelRemainingValue = new System.Windows.Forms.Label();
            this.labelNameValue = new System.Windows.Forms.Label();
            this.labelDescriptionValue = new System.Windows.Forms.Label();
            this.advancedProgressBar = new ClipExtractor.Business.Controls.AdvancedProgressBar();
            this.pictureBoxStop = new System.Windows.Forms.PictureBox();
            this.labelFileSize = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.labelPercentsStart = new System.Windows.Forms.Label();
            this.labelPercentsEnd = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStop)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFileSizeValue
            // 
            this.labelFileSizeValue.AutoSize = true;
            this.labelFileSizeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFileSizeValue.Location = new System.Drawing.Point(162, 193);
            this.labelFileSizeValue.Name = "labelFileSizeValue";
            this.labelFileSizeValue.Size = new System.Drawing.Size(74, 16);
            this.labelFileSizeValue.TabIndex = 3;
            this.labelFileSizeValue.Text = "Detecting...";
            // 
            // labelPercentsValue
            // 
            this.labelPercentsValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPercentsValue.Location = new System.Drawing.Point(144, 118);
            this.labelPercentsValue.Name = "labelPercentsValue";
            this.labelPercentsValue.Size = new System.Drawing.Size(76, 16);
            this.labelPercentsValue.TabIndex = 3;
            this.labelPercentsValue.Text = "Preparing...";
            this.labelPercentsValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRemainingValue
            // 
            this.labelRemainingValue.AutoSize = true;
            this.labelRemainingValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelRemainingValue.Location = new System.Drawing.Point(162, 217);
            this.labelRemainingValue.Name = "labelRemainingValue";
            this.labelRemainingValue.Size = new System.Drawing.Size(83, 16);
            this.labelRemainingValue.TabIndex = 3;
            this.labelRemainingValue.Text = "Calculating...";
            // 
            // labelNameValue
            // 
            this.labelNameValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelNameValue.Location = new System.Drawing.Point(161, 154);
            this.labelNameValue.Name = "labelNameValue";
            this.labelNameValue.Size = new System.Drawing.Size(170, 39);
            this.labelNameValue.TabIndex = 3;
            // 
            // labelDescriptionValue
            // 
            this.labelDescriptionValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDescriptionValue.Location = new System.Drawing.Point(162, 241);
            this.labelDescriptionValue.Name = "labelDescriptionValue";
            this.labelDescriptionValue.Size = new System.Drawing.Size(147, 174);
            this.labelDescriptionValue.TabIndex = 3;
            // 
            // advancedProgressBar
            // 
            this.advancedProgressBar.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.advancedProgressBar.EmptyBar = images.blue;
            this.advancedProgressBar.FullBar = images.red;
            this.advancedProgressBar.Location = new System.Drawing.Point(26, 85);
            this.advancedProgressBar.Name = "advancedProgressBar";
            this.advancedProgressBar.Progress = 0;
            this.advancedProgressBar.Size = new System.Drawing.Size(305, 30);
            this.advancedProgressBar.TabIndex = 4;
            this.advancedProgressBar.Text = "advancedProgressBar1";
            // 
            // pictureBoxStop
            // 
            this.pictureBoxStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxStop.Image = images.buttonStop;
            this.pictureBoxStop.Location = new System.Drawing.Point(266, 418);
            this.pictureBoxStop.Name = "pictureBoxStop";
            this.pictureBoxStop.Size = new System.Drawing.Size(90, 93);
            this.pictureBoxStop.TabIndex = 5;
            this.pictureBoxStop.TabStop = false;
            this.pictureBoxStop.Click += new System.EventHandler(this.CancelClickHandler);
            // 
            // labelFileSize
            // 
            this.labelFileSize.AutoSize = true;
            this.labelFileSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFileSize.Location = new System.Drawing.Point(118, 192);
            this.labelFileSize.Name = "labelFileSize";
            this.labelFileSize.Size = new System.Drawing.Size(37, 16);
            this.labelFileSize.TabIndex = 6;
            this.labelFileSize.Text = "Size:";
            // 
            // labelTime
            // 
            this.labelTime.AutoSize = true;
            this.labelTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTime.Location = new System.Drawing.Point(51, 215);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(104, 16);
            this.labelTime.TabIndex = 7;
            this.labelTime.Text = "Time remaining:";
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelName.Location = new System.Drawing.Point(84, 154);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(71, 16);
            this.labelName.TabIndex = 7;
            this.labelName.Text = "Clip name:";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDescription.Location = new System.Drawing.Point(76, 240);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(79, 16);
            this.labelDescription.TabIndex = 7;
            this.labelDescription.Text = "Description:";
            // 
            // labelPercentsStart
            // 
            this.labelPercentsStart.AutoSize = true;
            this.labelPercentsStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPercentsStart.Location = new System.Drawing.Point(32, 118);
            this.labelPercentsStart.Name = "labelPercentsStart";
            this.labelPercentsStart.Size = new System.Drawing.Size(27, 16);
            this.labelPercentsStart.TabIndex = 8;
            this.labelPercentsStart.Text = "0%";
            // 
            // labelPercentsEnd
            // 
            this.labelPercentsEnd.AutoSize = true;
            this.labelPercentsEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPercentsEnd.Location = new System.Drawing.Point(290, 118);
            this.labelPercentsEnd.Name = "labelPercentsEnd";
            this.labelPercentsEnd.Size = new System.Drawing.Size(41, 16);
            this.labelPercentsEnd.TabIndex = 8;
            this.labelPercentsEnd.Text = "100%";
            // 
            // Download
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPercentsStart);
            this.Controls.Add(this.labelPercentsEnd);
            this.Controls.Add(this.advancedProgressBar);
            this.Controls.Add(this.labelRemainingValue);
            this.Controls.Add(this.labelFileSizeValue);
            this.Controls.Add(this.labelPercentsValue);
            this.Controls.Add(this.labelNameValue);
            this.Controls.Add(this.pictureBoxStop);
            this.Controls.Add(this.labelFileSize);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelDescriptionValue);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelDescription);
            this.Name = "Download";
            this.Load += new System.EventHandler(this.Download_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
