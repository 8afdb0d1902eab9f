using System;
using System.Windows.Forms;

namespace ClipExtractorAdvanced
{
    static class Program
    {
        /// <summary>
        /// The first command-line argument is the address put in the Start screen's box.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            FormsContainer.Instance = new FormsContainer(args.Length > 0 ? args[0] : "");
            Application.Run(FormsContainer.Instance);
        }
    }
}
