/*
 * Downloads the address in textBox1 and shows the raw response body in a scrollable multiline text
 * box that fills a new 800 by 600 modal form.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ClipExtractorAdvanced
{
    public partial class TestForm : CommonForm
    {
        public TestForm()
        {
            InitializeComponent();
            textBox1.Text = @"http://www.videos.example/11315";
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            Form f = new Form();
            f.Size = new System.Drawing.Size(800, 600);
            TextBox tB = new TextBox();
            tB.Multiline = true;
            tB.Parent = f;
            tB.Dock = System.Windows.Forms.DockStyle.Fill;
            tB.ScrollBars = ScrollBars.Both;
            // The request blocks the UI thread. The response, stream and reader are disposed
            // before the dialog opens, and request errors are not caught here.
            HttpWebRequest httpWebRequest = (HttpWebRequest) WebRequest.Create(textBox1.Text);
            using (WebResponse response = httpWebRequest.GetResponse())
            using (Stream httpStream = response.GetResponseStream())
            using (StreamReader sReader = new StreamReader(httpStream))
                tB.Text = sReader.ReadToEnd();
            f.ShowDialog();
            f.Dispose();
        }
    }
}
