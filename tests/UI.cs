/*
 * Shared driver for every test fixture: it opens one program window lazily, then waits by pumping
 * the message queue so timers, background results and the dialog watcher all run on the test
 * thread. A 50 ms WinForms timer scans the open modal forms: message boxes are recorded in
 * Messages and answered, and any other dialog is handed to OnDialog. Reset must run at the start
 * of each test to create the window and clear the previous test's state. The STA apartment is set
 * for the whole assembly because WinForms needs it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClipExtractor.Business.Multimedia;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]

namespace ClipExtractorAdvanced.Tests
{
    /// <summary>
    /// Drives the program's window the way a user would: the window opened as Program opens it,
    /// message boxes read and answered, dialogs handed to the running test.
    /// </summary>
    public static class UI
    {
        public const string ClipPage = "http://www.videos.example/11315";
        /// <summary>
        /// Read from appSettings; it is both the window title and the caption of message boxes.
        /// </summary>
        public static readonly string AppName = ConfigurationManager.AppSettings["appName"];
        /// <summary>
        /// Each entry reads "caption: text", in the order the boxes appeared.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        /// <summary>
        /// The reply to boxes with more than one button; Reset puts it back to No.
        /// </summary>
        public static DialogResult Answer = DialogResult.No;
        public static Action<Form> OnDialog;
        private static System.Windows.Forms.Timer watcher;

        /// <summary>
        /// The window, opened once as Program.Main opens it.
        /// </summary>
        public static FormsContainer Window
        {
            get
            {
                if (FormsContainer.Instance == null)
                {
                    // The window goes into the same static FormsContainer.Instance that Program
                    // sets, so screens shown through Show appear in it; the watcher is created
                    // once, alongside it.
                    FormsContainer.Instance = Open(ClipPage);
                    watcher = new System.Windows.Forms.Timer { Interval = 50 };
                    // A modal dialog runs its own message loop, which still dispatches this
                    // timer's ticks, so HandleDialogs can close the dialog while the test's call
                    // is blocked inside it.
                    watcher.Tick += delegate { HandleDialogs(); };
                    watcher.Start();
                }
                return FormsContainer.Instance;
            }
        }

        public static FormsContainer Open(string url)
        {
            var window = new FormsContainer(url);
            window.Show();
            // The window is only returned once its first control is a Start screen with a created
            // handle, so Find and Click work on it at once.
            WaitFor(() => Screen(window) is Start && Screen(window).IsHandleCreated);
            return window;
        }

        public static Control Screen(Form window = null)
        {
            window = window ?? Window;
            // The current screen is the window's first control, or null if it has none.
            return window.Controls.Count > 0 ? window.Controls[0] : null;
        }

        /// <summary>
        /// Shows the screen in the window as the program's own screens do.
        /// </summary>
        public static T Show<T>(T screen) where T : Control
        {
            Window.Add("test", screen);
            WaitFor(() => screen.IsHandleCreated);
            return screen;
        }

        /// <summary>
        /// A new Start screen, shown, that restores FLV, the first quality and the folder from
        /// the saved settings.
        /// </summary>
        public static Start ShowStart(string folder)
        {
            // The defaults are saved before the Start screen is constructed, so it restores them.
            XmlUtilities.SaveDefaultSettings(new DefaultSettings(FormatId.FLV, 0, folder));
            return Show(new Start(ClipPage));
        }

        public static void Reset()
        {
            // Reading Window opens the window on first use; the value itself is not needed.
            var unused = Window;
            Messages.Clear();
            Answer = DialogResult.No;
            OnDialog = null;
        }

        public static T Find<T>(Control screen, string name) where T : Control
        {
            // The search covers all nested controls; Single throws if the name is missing or
            // appears more than once.
            return (T)screen.Controls.Find(name, true).Single();
        }

        public static void Click(Control control)
        {
            // OnClick is called through reflection because controls such as PictureBox have no
            // PerformClick; the 100 ms pump lets the handler's follow-up messages run.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Pump(100);
        }

        public static void ClickLink(LinkLabel link)
        {
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links.Count > 0 ? link.Links[0] : null) });
            Pump(100);
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                // DoEvents every 10 ms keeps the UI and the watcher running until the time is up.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // The condition is tested before any pumping, so a true condition returns at once;
                // past the deadline the assertion fails the test.
                Assert.That(DateTime.Now, Is.LessThan(end), "timed out");
                Pump(20);
            }
        }

        public static void WaitForMessage(string part)
        {
            WaitFor(() => Messages.Any(message => message.Contains(part)));
        }

        /// <summary>
        /// The addresses the browser's stand-in was asked to open.
        /// </summary>
        public static string[] Opened()
        {
            // The addresses are read one per line from the file named by XDG_OPEN_LOG, or
            // /tmp/xdg-open.log when it is unset; the 300 ms pump gives a just-started opener time
            // to write, and a missing file means nothing was opened.
            string log = Environment.GetEnvironmentVariable("XDG_OPEN_LOG") ?? "/tmp/xdg-open.log";
            Pump(300);
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        /// <summary>
        /// A file of the web's stand-in, under the folder that it serves.
        /// </summary>
        public static string Served(string path)
        {
            // The root comes from STUB_WWW; the path is returned even if no file exists there, so
            // tests can create pages under it.
            return Path.Combine(Environment.GetEnvironmentVariable("STUB_WWW"), path);
        }

        public static string TempFolder()
        {
            // A random name under the temp folder, created before it is returned.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static void HandleDialogs()
        {
            // The list is copied first, because closing a form while iterating would change
            // Application.OpenForms.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible)
                {
                    continue;
                }
                // Only message box forms have a field named msgbox_text, so its presence separates
                // them from other dialogs.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    // Caption and text, as "caption: text".
                    Messages.Add(form.Text + ": " + text.GetValue(form));
                    // More than one button means a question, answered with Answer; a single button
                    // gets OK. Setting DialogResult closes the modal form.
                    bool question = form.Controls.OfType<Button>().Count() > 1;
                    form.DialogResult = question ? Answer : DialogResult.OK;
                }
                else if (OnDialog != null)
                {
                    // Any other modal dialog is passed to the test's handler; with no handler it
                    // is left open.
                    OnDialog(form);
                }
            }
        }
    }
}
