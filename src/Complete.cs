/*
 * The screen shown after a download. It displays the saved file's path and the source address
 * passed to its constructor, and its button replaces it with a fresh Start screen.
 */
using System;
using System.Windows.Forms;

namespace ClipExtractorAdvanced
{
    /// <summary>
    /// Screen after a download: where the clip was saved and where it came from, and a button
    /// back to a new Start screen.
    /// </summary>
    public class Complete : CommonForm
    {
        private System.Windows.Forms.Label labelSaved;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Label labelFileValue;
        private System.Windows.Forms.Label labelUrl;
        private System.Windows.Forms.Label labelUrlValue;
        private System.Windows.Forms.Button buttonNew;
        private System.ComponentModel.IContainer components = null;

        public Complete(string file, string url)
        {
            InitializeComponent();
            // The value labels have a fixed 290 by 60 size without AutoSize, so a long path or
            // address wraps inside that box.
            labelFileValue.Text = file;
            labelUrlValue.Text = url;
        }

        private void NewClickHandler(object sender, EventArgs e)
        {
            // A new Start screen is built on every click, so it begins without any state from the
            // previous download.
            FormsContainer.Instance.Add("start", new Start());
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
            this.labelSaved = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.labelFileValue = new System.Windows.Forms.Label();
            this.labelUrl = new System.Windows.Forms.Label();
            this.labelUrlValue = new System.Windows.Forms.Label();
            this.buttonNew = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSaved
            // 
            this.labelSaved.AutoSize = true;
            this.labelSaved.BackColor = System.Drawing.Color.Transparent;
            this.labelSaved.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelSaved.Location = new System.Drawing.Point(33, 85);
            this.labelSaved.Name = "labelSaved";
            this.labelSaved.TabIndex = 0;
            this.labelSaved.Text = "The clip is saved.";
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.BackColor = System.Drawing.Color.Transparent;
            this.labelFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelFile.Location = new System.Drawing.Point(33, 120);
            this.labelFile.Name = "labelFile";
            this.labelFile.TabIndex = 1;
            this.labelFile.Text = "File:";
            // 
            // labelFileValue
            // 
            this.labelFileValue.BackColor = System.Drawing.Color.Transparent;
            this.labelFileValue.Location = new System.Drawing.Point(33, 140);
            this.labelFileValue.Name = "labelFileValue";
            this.labelFileValue.Size = new System.Drawing.Size(290, 60);
            this.labelFileValue.TabIndex = 2;
            // 
            // labelUrl
            // 
            this.labelUrl.AutoSize = true;
            this.labelUrl.BackColor = System.Drawing.Color.Transparent;
            this.labelUrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelUrl.Location = new System.Drawing.Point(33, 210);
            this.labelUrl.Name = "labelUrl";
            this.labelUrl.TabIndex = 3;
            this.labelUrl.Text = "From:";
            // 
            // labelUrlValue
            // 
            this.labelUrlValue.BackColor = System.Drawing.Color.Transparent;
            this.labelUrlValue.Location = new System.Drawing.Point(33, 230);
            this.labelUrlValue.Name = "labelUrlValue";
            this.labelUrlValue.Size = new System.Drawing.Size(290, 60);
            this.labelUrlValue.TabIndex = 4;
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(33, 310);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(150, 23);
            this.buttonNew.TabIndex = 5;
            this.buttonNew.Text = "Download another clip";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.NewClickHandler);
            // 
            // Complete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelSaved);
            this.Controls.Add(this.labelFile);
            this.Controls.Add(this.labelFileValue);
            this.Controls.Add(this.labelUrl);
            this.Controls.Add(this.labelUrlValue);
            this.Controls.Add(this.buttonNew);
            this.Name = "Complete";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
