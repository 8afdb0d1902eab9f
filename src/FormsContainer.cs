/*
 * Hosts the application's screens in a single fixed-size window. On load it adds a Start form
 * built from the url given to the constructor, takes the title from the appName app setting and
 * schedules an update check. Other forms reach it through the static Instance property to add
 * screens, as Download does with Start and Complete forms.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using ClipExtractor.Business.Controls;
using ClipExtractor.Business.Design.Tools;
using ClipExtractor.Business.FormBase;
using ClipExtractorAdvanced.Properties;
using Update.Framework;

namespace ClipExtractorAdvanced
{
    public class FormsContainer : FormsContainerBase
    {
        private static FormsContainer instance;
        private System.Threading.Timer updatesTimer;
        private String url;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Static access point used by other forms; it holds whatever was last assigned and stays
        /// null until set.
        /// </summary>
        public static FormsContainer Instance { get { return FormsContainer.instance; } set { instance = value; } }
        public FormsContainer(String url)
        {
            this.url = url;
            // Styles are set before InitializeComponent, and ClientSize is set after it, so the
            // computed size replaces the 359 × 456 from the designer code.
            this.InitStyles();
            InitializeComponent();
            ClientSize = SizeCalculator.CalculateAppWindowSize();
        }

        /// <summary>
        /// Without a url, the Start screen is created with an empty string.
        /// </summary>
        public FormsContainer() :this("")
        {
            
        }

        private void Container_Load(object sender, EventArgs e)
        {
            Add("start", new Start(url));
            this.Text = ConfigurationManager.AppSettings["appName"];
          
            // The first tick comes after 10 seconds; the 30-second period is cut short because
            // CheckForUpdates disposes the timer on its first run.
            updatesTimer = new System.Threading.Timer(new
                System.Threading.TimerCallback(
                      CheckForUpdates), null, 10000, 30000);
        }
        /// <summary>
        /// Runs on a thread-pool thread. Disposing the timer first stops further ticks, and the
        /// update lookup uses the projectName app setting.
        /// </summary>
        private void CheckForUpdates(object s)
        {
            updatesTimer.Dispose();
            var updateMng = new UpdateManager(ConfigurationManager.AppSettings["projectName"]);
            updateMng.CheckForUpdates();
        }
        /// <summary>
        /// Enables user painting with double buffering and a fully transparent back color.
        /// </summary>
        private void InitStyles()
        {
            this.SetStyle(ControlStyles.UserPaint,true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.BackColor = Color.FromArgb(0, 0, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormsContainer));
            this.SuspendLayout();
            // 
            // FormsContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 456);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormsContainer";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Container_Load);
            this.ResumeLayout(false);
        }
    }
}
