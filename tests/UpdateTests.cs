/*
 * Runs UpdateManager's update check on a thread-pool thread and checks what it produces: a newer
 * version yields a message and opens its download address, while a listed version that isn't newer
 * yields no message.
 */
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using Update.Framework;

namespace ClipExtractorAdvanced.Tests
{
    /// <summary>
    /// The update check, run off the window's thread as FormsContainer's timer runs it.
    /// </summary>
    [TestFixture]
    public class UpdateTests
    {
        [SetUp]
        public void SetUp()
        {
            UI.Reset();
        }

        private static void CheckOnTimerThread(string projectName)
        {
            // The worker sets this event only after CheckForUpdates returns.
            var done = new ManualResetEvent(false);
            ThreadPool.QueueUserWorkItem(state =>
            {
                new UpdateManager(projectName).CheckForUpdates();
                done.Set();
            });
            // WaitOne(0) tests the event without blocking, so the condition can be checked
            // repeatedly.
            UI.WaitFor(() => done.WaitOne(0));
        }

        [Test]
        public void NewerVersionIsOfferedAndYesOpensItsAddress()
        {
            UI.Answer = System.Windows.Forms.DialogResult.Yes;
            CheckOnTimerThread("ClipExtractorAdvanced");
            Assert.That(UI.Messages, Has.Some.Contains("Version 1.1.0 is available"));
            Assert.That(UI.Opened().Last(), Is.EqualTo("http://www.clipextractor.example/download/ClipExtractorAdvanced-1.1.0.exe"));
        }

        [Test]
        public void VersionThatIsNotNewerSaysNothing()
        {
            // The version line comes first, then the download address.
            File.WriteAllText(UI.Served("updates.clipextractor.example/SameVersion.txt"), "1.0.0.0\nhttp://www.clipextractor.example/download/same.exe\n");
            CheckOnTimerThread("SameVersion");
            Assert.That(UI.Messages, Is.Empty);
        }
    }
}
