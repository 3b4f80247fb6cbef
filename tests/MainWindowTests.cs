/*
 * Checks that a freshly seeded main window loads both game histories from their input files, with
 * the expected draw count and final draw date.
 */
using Lottery_C_Sharp;
using Xunit;

namespace Lottery.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartLoadsBothHistories()
        {
            Form1 window = Ui.FreshWindow();
            Assert.Equal(1000, window.oz.draws);
            Assert.Equal(1000, window.pb.draws);
            Assert.True(window.oz.inputfilefound && window.pb.inputfilefound);
            Assert.Equal("11/17/2026", window.oz.drawdate[1000]);
        }
    }
}
