using System.IO;
using Lottery_C_Sharp;
using Lottery_C_Sharp_Aus;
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

        [Fact]
        public void NumbersAnalysisWritesTheSortedTables()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Oz Lotto", "Numbers analysis");
            string report = Ui.Report("OZ_numbersanalysis.txt");
            Assert.Contains("The last 7 draws", report);
            Assert.Contains("The Total 1000 draws", report);
        }
    }
}
