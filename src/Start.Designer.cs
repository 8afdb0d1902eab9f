namespace ClipExtractorAdvanced
{
    partial class Start
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.url = new System.Windows.Forms.TextBox();
            this.urlExplainLink = new System.Windows.Forms.Label();
            this.startPicture = new System.Windows.Forms.PictureBox();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.labelUrl = new ClipExtractor.Business.Controls.LabelWithNumber();
            this.labelSize = new ClipExtractor.Business.Controls.LabelWithNumber();
            this.formatLink = new ClipExtractor.Business.Controls.LabelWithNumber();
            this.destinationLink = new ClipExtractor.Business.Controls.LabelWithNumber();
            this.label1 = new System.Windows.Forms.Label();
            this.panelRBContainer = new System.Windows.Forms.Panel();
            this.panelBottomPart = new System.Windows.Forms.Panel();
            this.linkLabesSuppSites = new System.Windows.Forms.LinkLabel();
            this.linkLabelUpgrade = new System.Windows.Forms.LinkLabel();
            this.linkLabelBuyNow = new System.Windows.Forms.LinkLabel();
            this.checkBoxHd = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.startPicture)).BeginInit();
            this.panelBottomPart.SuspendLayout();
            this.SuspendLayout();
            // 
            // url
            // 
            this.url.Location = new System.Drawing.Point(32, 99);
            this.url.Name = "url";
            this.url.Size = new System.Drawing.Size(293, 20);
            this.url.TabIndex = 2;
            // 
            // urlExplainLink
            // 
            this.urlExplainLink.AutoSize = true;
            this.urlExplainLink.BackColor = System.Drawing.Color.Transparent;
            this.urlExplainLink.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.urlExplainLink.ForeColor = System.Drawing.Color.FromArgb(101, 165, 191);
            this.urlExplainLink.Location = new System.Drawing.Point(36, 122);
            this.urlExplainLink.Name = "urlExplainLink";
            this.urlExplainLink.Size = new System.Drawing.Size(259, 12);
            this.urlExplainLink.TabIndex = 4;
            this.urlExplainLink.Text = "ex: http://youtube.com/watch?v=rcwfdFT1ohE";
            // 
            // startPicture
            // 
            this.startPicture.BackColor = System.Drawing.Color.Transparent;
            this.startPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.startPicture.Image = images.buttonGo;
            this.startPicture.Location = new System.Drawing.Point(264, 425);
            this.startPicture.Name = "startPicture";
            this.startPicture.Size = new System.Drawing.Size(90, 96);
            this.startPicture.TabIndex = 8;
            this.startPicture.TabStop = false;
            this.startPicture.Click += new System.EventHandler(this.StartPicture_Click);
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Location = new System.Drawing.Point(3, 92);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(195, 20);
            this.textBoxFolder.TabIndex = 3;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(206, 92);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(97, 23);
            this.buttonBrowse.TabIndex = 4;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolution.FormattingEnabled = true;
            this.comboBoxResolution.Location = new System.Drawing.Point(3, 33);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(292, 21);
            this.comboBoxResolution.TabIndex = 11;
            // 
            // labelUrl
            // 
            this.labelUrl.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.labelUrl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelUrl.Location = new System.Drawing.Point(33, 78);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.Number = 1;
            this.labelUrl.NumberFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelUrl.NumberForeColor = System.Drawing.Color.FromArgb(63, 142, 175);
            this.labelUrl.Size = new System.Drawing.Size(111, 18);
            this.labelUrl.TabIndex = 17;
            this.labelUrl.Text = "Video URL";
            this.labelUrl.TextYOffset = 0;
            // 
            // labelSize
            // 
            this.labelSize.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.labelSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelSize.Location = new System.Drawing.Point(3, 12);
            this.labelSize.Name = "labelSize";
            this.labelSize.Number = 3;
            this.labelSize.NumberFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSize.NumberForeColor = System.Drawing.Color.FromArgb(63, 142, 175);
            this.labelSize.Size = new System.Drawing.Size(212, 18);
            this.labelSize.TabIndex = 18;
            this.labelSize.Text = "Custom Settings";
            this.labelSize.TextYOffset = 0;
            // 
            // formatLink
            // 
            this.formatLink.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.formatLink.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.formatLink.Location = new System.Drawing.Point(33, 149);
            this.formatLink.Name = "formatLink";
            this.formatLink.Number = 2;
            this.formatLink.NumberFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.formatLink.NumberForeColor = System.Drawing.Color.FromArgb(63, 142, 175);
            this.formatLink.Size = new System.Drawing.Size(109, 17);
            this.formatLink.TabIndex = 19;
            this.formatLink.Text = "Save As";
            this.formatLink.TextYOffset = 0;
            // 
            // destinationLink
            // 
            this.destinationLink.BackColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.destinationLink.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.destinationLink.Location = new System.Drawing.Point(3, 70);
            this.destinationLink.Name = "destinationLink";
            this.destinationLink.Number = 4;
            this.destinationLink.NumberFont = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.destinationLink.NumberForeColor = System.Drawing.Color.FromArgb(63, 142, 175);
            this.destinationLink.Size = new System.Drawing.Size(140, 19);
            this.destinationLink.TabIndex = 20;
            this.destinationLink.Text = "Choose Destination";
            this.destinationLink.TextYOffset = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(101, 165, 191);
            this.label1.Location = new System.Drawing.Point(8, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "ex: D:\\Downloads\\Movies";
            // 
            // panelRBContainer
            // 
            this.panelRBContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelRBContainer.Location = new System.Drawing.Point(38, 168);
            this.panelRBContainer.Name = "panelRBContainer";
            this.panelRBContainer.Size = new System.Drawing.Size(285, 89);
            this.panelRBContainer.TabIndex = 21;
            // 
            // panelBottomPart
            // 
            this.panelBottomPart.BackColor = System.Drawing.Color.Transparent;
            this.panelBottomPart.Controls.Add(this.checkBoxHd);
            this.panelBottomPart.Controls.Add(this.labelSize);
            this.panelBottomPart.Controls.Add(this.textBoxFolder);
            this.panelBottomPart.Controls.Add(this.buttonBrowse);
            this.panelBottomPart.Controls.Add(this.label1);
            this.panelBottomPart.Controls.Add(this.destinationLink);
            this.panelBottomPart.Controls.Add(this.comboBoxResolution);
            this.panelBottomPart.Location = new System.Drawing.Point(30, 276);
            this.panelBottomPart.Name = "panelBottomPart";
            this.panelBottomPart.Size = new System.Drawing.Size(305, 159);
            this.panelBottomPart.TabIndex = 22;
            // 
            // linkLabesSuppSites
            // 
            this.linkLabesSuppSites.ActiveLinkColor = System.Drawing.Color.Maroon;
            this.linkLabesSuppSites.AutoSize = true;
            this.linkLabesSuppSites.BackColor = System.Drawing.Color.Transparent;
            this.linkLabesSuppSites.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabesSuppSites.LinkColor = System.Drawing.Color.FromArgb(200, 0, 0);
            this.linkLabesSuppSites.Location = new System.Drawing.Point(225, 78);
            this.linkLabesSuppSites.Name = "linkLabesSuppSites";
            this.linkLabesSuppSites.Size = new System.Drawing.Size(98, 13);
            this.linkLabesSuppSites.TabIndex = 23;
            this.linkLabesSuppSites.TabStop = true;
            this.linkLabesSuppSites.Text = "Supported Sites";
            this.linkLabesSuppSites.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabesSuppSites_LinkClicked);
            // 
            // linkLabelUpgrade
            // 
            this.linkLabelUpgrade.ActiveLinkColor = System.Drawing.Color.Maroon;
            this.linkLabelUpgrade.AutoSize = true;
            this.linkLabelUpgrade.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUpgrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabelUpgrade.ForeColor = System.Drawing.Color.Black;
            this.linkLabelUpgrade.LinkColor = System.Drawing.Color.White;
            this.linkLabelUpgrade.Location = new System.Drawing.Point(144, 42);
            this.linkLabelUpgrade.Name = "linkLabelUpgrade";
            this.linkLabelUpgrade.Size = new System.Drawing.Size(150, 18);
            this.linkLabelUpgrade.TabIndex = 24;
            this.linkLabelUpgrade.TabStop = true;
            this.linkLabelUpgrade.Text = "Upgrade for FREE!";
            this.linkLabelUpgrade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UpgradeClickHandler);
            // 
            // linkLabelBuyNow
            // 
            this.linkLabelBuyNow.ActiveLinkColor = System.Drawing.Color.Maroon;
            this.linkLabelBuyNow.AutoSize = true;
            this.linkLabelBuyNow.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelBuyNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabelBuyNow.ForeColor = System.Drawing.Color.Red;
            this.linkLabelBuyNow.LinkColor = System.Drawing.Color.Red;
            this.linkLabelBuyNow.Location = new System.Drawing.Point(178, 21);
            this.linkLabelBuyNow.Name = "linkLabelBuyNow";
            this.linkLabelBuyNow.Size = new System.Drawing.Size(87, 18);
            this.linkLabelBuyNow.TabIndex = 25;
            this.linkLabelBuyNow.TabStop = true;
            this.linkLabelBuyNow.Text = "BUY NOW";
            this.linkLabelBuyNow.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BuyClickHandler);
            // 
            // checkBoxHd
            // 
            this.checkBoxHd.AutoSize = true;
            this.checkBoxHd.Location = new System.Drawing.Point(3, 139);
            this.checkBoxHd.Name = "checkBoxHd";
            this.checkBoxHd.Size = new System.Drawing.Size(157, 17);
            this.checkBoxHd.TabIndex = 21;
            this.checkBoxHd.Text = "Download HQ / HD version";
            this.checkBoxHd.UseVisualStyleBackColor = true;
            // 
            // Start
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.linkLabelBuyNow);
            this.Controls.Add(this.startPicture);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.urlExplainLink);
            this.Controls.Add(this.linkLabelUpgrade);
            this.Controls.Add(this.formatLink);
            this.Controls.Add(this.url);
            this.Controls.Add(this.panelBottomPart);
            this.Controls.Add(this.panelRBContainer);
            this.Controls.Add(this.linkLabesSuppSites);
            this.Name = "Start";
            this.Load += new System.EventHandler(this.Start_Load);
            ((System.ComponentModel.ISupportInitialize)(this.startPicture)).EndInit();
            this.panelBottomPart.ResumeLayout(false);
            this.panelBottomPart.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox url;
        private System.Windows.Forms.Label urlExplainLink;
        private System.Windows.Forms.PictureBox startPicture;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.ComboBox comboBoxResolution;
        private ClipExtractor.Business.Controls.LabelWithNumber labelUrl;
        private ClipExtractor.Business.Controls.LabelWithNumber labelSize;
        private ClipExtractor.Business.Controls.LabelWithNumber formatLink;
        private ClipExtractor.Business.Controls.LabelWithNumber destinationLink;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelRBContainer;
        private System.Windows.Forms.Panel panelBottomPart;
        private System.Windows.Forms.LinkLabel linkLabesSuppSites;
        private System.Windows.Forms.LinkLabel linkLabelUpgrade;
        private System.Windows.Forms.LinkLabel linkLabelBuyNow;
        private System.Windows.Forms.CheckBox checkBoxHd;
    }
}
