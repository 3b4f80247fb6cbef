/*
 * Exercises the jobs that reach a web server: draw updates for both games and the version check,
 * each driven through its dialogs by Ui.Run. The update test also cuts the network through the
 * default proxy to show that failed downloads leave the saved histories intact.
 */
using System.Net;
using Lottery_C_Sharp;
using Xunit;

namespace Lottery.Tests
{
    /// <summary>The jobs that download, run against the update server stand-in that tests/run.sh starts.</summary>
    public class WebTests
    {
        [Fact]
        public void UpdateDrawsFromTheWebLoadsTheNewerDraws()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Oz Lotto", "Update draws", Ui.Yes, Ui.Ok);
            // The second recorded message, after the prompt answered Yes.
            Assert.Equal("Your file should be updated now.", Ui.Messages[1]);
            Assert.Equal(1003, window.oz.draws);
            Assert.Equal("12/08/2026", window.oz.drawdate[1003]);
            Ui.Run(window, "Powerball", "Update draws", Ui.Yes, Ui.Ok);
            Assert.Equal(1003, window.pb.draws);
            Assert.Equal("12/10/2026", window.pb.drawdate[1003]);

            // Offline: the update fails with a message and the working histories stay as they were.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Routes requests to a local port where nothing is expected to listen, so downloads
            // fail; restored in finally so later tests reach the server.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                Ui.Run(window, "Oz Lotto", "Update draws", Ui.Yes, Ui.Ok);
                Assert.StartsWith("Your file could not be downloaded now.", Ui.Messages[1]);
                Ui.Run(window, "Powerball", "Update draws", Ui.Yes, Ui.Ok);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
            // A window built without FreshWindow reloads the working copies from disk, showing the
            // earlier updates were saved and the failed ones changed nothing.
            Form1 restarted = new Form1();
            Assert.Equal(1003, restarted.oz.draws);
            Assert.Equal(1003, restarted.pb.draws);
        }

        [Fact]
        public void CheckForUpdatesAnswersFromTheServer()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Help", "Check for updates", Ui.Ok, Ui.Ok);
            Assert.Equal("You have the latest version.", Ui.Messages[1]);
        }
    }
}
