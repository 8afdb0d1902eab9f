/*
 * A transparent user control that paints a shared background and title image and places three
 * image buttons along its bottom edge. The static constructor draws one bitmap when the type
 * initializes: SizeCalculator supplies the window size, DrawBackground stacks the top, stretched
 * middle and bottom images, and DrawTitle adds the title on top. Every instance then copies that
 * same bitmap in OnPaint. The instance constructor sizes each control to the same window size, and
 * AddLinkButtons places its buttons relative to that height.
 */
using ClipExtractor.Business.Controls;
using ClipExtractor.Business.Design.Tools;
using ClipExtractor.Business.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClipExtractorAdvanced
{
    public partial class CommonForm : UserControl
    {
        private static Point applicationTitleLocation = new Point(17, 27);
        /// <summary>
        /// The bitmap is drawn during type initialization, which finishes before any access to this
        /// property, so a value set here does not move the title that was already painted.
        /// </summary>
        public static Point ApplicationTitleLocation
        {
            get { return applicationTitleLocation; }
            set { applicationTitleLocation = value; }
        }
        private static Image runTimeBackground = null;
        static CommonForm()
        {
            var windowSize = SizeCalculator.CalculateAppWindowSize();

            // One bitmap shared by every instance, so the layered images are composed once rather
            // than on each paint.
            runTimeBackground = new Bitmap(windowSize.Width, windowSize.Height);
            Graphics g = Graphics.FromImage(runTimeBackground);

            DrawBackground(g);
            DrawTitle(g);
            g.Dispose();
        }
        public CommonForm()
        {
            // The transparent back colour set in InitStyles is only accepted once
            // SupportsTransparentBackColor is enabled, so the styles come first.
            InitStyles();
            var windowSize = SizeCalculator.CalculateAppWindowSize();
            // The size must be set before AddLinkButtons runs, because the button positions are
            // computed from this.Height.
            this.Size = windowSize;
            AddLinkButtons();
        }

        void InitStyles()
        {
            // With UserPaint and AllPaintingInWmPaint, background erasing is skipped and all
            // drawing goes through OnPaint, and OptimizedDoubleBuffer draws it off-screen first to
            // avoid flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            BackColor = Color.FromArgb(0, 0, 0, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(runTimeBackground, 0, 0, runTimeBackground.Width,
                 runTimeBackground.Height);

            // The base call runs after the bitmap is drawn, so Paint event handlers draw on top of
            // the background.
            base.OnPaint(e);
        }
        private static void DrawTitle(Graphics g)
        {
            Image logo = images.title;
            g.DrawImage(logo, CommonForm.ApplicationTitleLocation.X, CommonForm.ApplicationTitleLocation.Y, logo.Width, logo.Height);
        }
        private static void DrawBackground(Graphics g)
        {
            Size totalSize = SizeCalculator.CalculateAppWindowSize();
            // For example, a 500 px window with a 100 px top and a 60 px bottom leaves 340 px; the
            // middle is stretched to that height at y=100 and the bottom starts at y=440.
            int remainingHeight = totalSize.Height - (images.topBackground.Height + images.bottomBackground.Height);
            g.DrawImage(images.topBackground, 0, 0, images.topBackground.Width, images.topBackground.Height);
            if (remainingHeight > 0)
            {
                g.DrawImage(images.middleBackground, 0, images.topBackground.Height,
                    images.middleBackground.Width, remainingHeight);
                g.DrawImage(images.bottomBackground, 0, images.topBackground.Height + remainingHeight, images.bottomBackground.Width,
                    images.bottomBackground.Height);
            }
            else
            {
                // When the top and bottom together fill the window or exceed it, the middle is
                // left out and the bottom goes directly under the top.
                g.DrawImage(images.bottomBackground, 0, images.topBackground.Height, images.bottomBackground.Width, images.bottomBackground.Height);
            }
        }
        private void AddLinkButtons()
        {
            // The buttons sit this far above the bottom edge; for a 500 px height, Home lands at
            // y=464 and the other two at y=463.
            int toolTipHeight = 37;
            var btnHome = new AdvancedButton();
            var btnI = new AdvancedButton();
            var btnRepair = new AdvancedButton();

            // btnHome
            btnHome.BackColor = Color.FromArgb(0, 0, 0, 0);
            btnHome.ImageActive = images.homeActive;
            btnHome.ImageMouseOn = images.homeMouseOn;
            btnHome.ImageNormal = images.homeNormal;
            btnHome.Location = new Point(78, this.Height - toolTipHeight + 1);
            btnHome.Name = "advancedButtonHome";
            btnHome.Size = new Size(24, 25);
            btnHome.ToolTipString = "Home Page";
            btnHome.Click += new System.EventHandler(advancedButtonHome_Click);

            // btnI
            btnI.BackColor = Color.FromArgb(0, 0, 0, 0);
            btnI.ImageActive = images.aboutActive;
            btnI.ImageMouseOn = images.aboutMouseOn;
            btnI.ImageNormal = images.aboutNormal;
            btnI.Location = new Point(144, this.Height - toolTipHeight);
            btnI.Name = "advancedButtonI";
            btnI.Size = new Size(12, 27);
            btnI.ToolTipString = "About";
            btnI.Click += new System.EventHandler(advancedButtonI_Click);

            // btnRepair
            btnRepair.BackColor = Color.FromArgb(0, 0, 0, 0);
            btnRepair.ImageActive = images.helpActive;
            btnRepair.ImageMouseOn = images.helpMouseOn;
            btnRepair.ImageNormal = images.helpNormal;
            btnRepair.Location = new Point(203, this.Height - toolTipHeight);
            btnRepair.Name = "advancedButtonRepair";
            btnRepair.Size = new Size(25, 25);
            btnRepair.ToolTipString = "Help";
            btnRepair.Click += new System.EventHandler(advancedButtonRepair_Click);
            this.Controls.AddRange(new Control[] { btnHome, btnI, btnRepair });
        }

        private void advancedButtonRepair_Click(object sender, EventArgs e)
        {
            LinksMaster.OpenLink(LinksMaster.LinkTypes.Help);
        }
        private void advancedButtonI_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here after
            // the modal dialog returns.
            about.Dispose();
        }
        private void advancedButtonHome_Click(object sender, EventArgs e)
        {
            LinksMaster.OpenLink(LinksMaster.LinkTypes.Home);
        }
    }
}
