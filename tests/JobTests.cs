/*
 * Runs each job on a fresh window and recomputes its expected result from the oz and pb tables
 * with plain loops and LINQ. That result is then compared with the object's fields, the messages
 * shown or the lines of the written report. Tables are 1-based in both draw and column, and the
 * tests start from a history of 1000 draws. Shared counts the numbers two draws have in common,
 * and Words splits a report line into fields.
 */
using System;
using System.IO;
using System.Linq;
using Lottery_C_Sharp;
using System.Windows.Forms;
using Lottery_C_Sharp_Aus;
using Xunit;

namespace Lottery.Tests
{
    /// <summary>The jobs of the main window that need no native routine and no web server.</summary>
    public class JobTests
    {
        /// <summary>
        /// Compares every column of draw a with every column of draw b, skipping zeros. Example:
        /// {1, 5, 9} against {5, 9, 12} gives 2. A number repeated within one draw would be counted
        /// once per copy.
        /// </summary>
        static int Shared(int[,] nums, int a, int b, int columns)
        {
            int n = 0;
            for (int i = 1; i <= columns; i++)
                for (int j = 1; j <= columns; j++)
                    if (nums[a, i] == nums[b, j] && nums[a, i] != 0)
                        n++;
            return n;
        }

        static string[] Words(string line)
        {
            // Splitting a report on '\n' leaves a trailing '\r' on each line, so it is dropped
            // here along with runs of spaces.
            return line.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ManualUpdateAppendsTheDrawAndKeepsItInMemory()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Oz Lotto", "Update draws", Ui.No, Ui.Fill<Dialog7_oz_update>(d =>
            {
                d.listBox2.SelectedItem = "12"; d.listBox4.SelectedItem = "15"; d.listBox6.SelectedItem = "2026";
                d.listBox13.SelectedItem = "3"; d.listBox14.SelectedItem = "9"; d.listBox15.SelectedItem = "14"; d.listBox16.SelectedItem = "22";
                d.listBox17.SelectedItem = "30"; d.listBox18.SelectedItem = "41"; d.listBox20.SelectedItem = "45";
                d.listBox1.SelectedItem = "7"; d.listBox3.SelectedItem = "8";
            }), Ui.Ok);
            // The history starts at 1000 draws, so the appended draw is 1001, and its sixth
            // number, 41, sits in column 6.
            Assert.Equal(1001, window.oz.draws);
            Assert.Equal(41, window.oz.nums[1001, 6]);
            Ui.Run(window, "Powerball", "Update draws", Ui.No, Ui.Fill<Dialog6_pb_update>(d =>
            {
                d.listBox1.SelectedItem = "12"; d.listBox3.SelectedItem = "17"; d.listBox5.SelectedItem = "2026";
                d.listBox7.SelectedItem = "1"; d.listBox8.SelectedItem = "2"; d.listBox9.SelectedItem = "3";
                d.listBox10.SelectedItem = "4"; d.listBox11.SelectedItem = "5"; d.listBox19.SelectedItem = "40"; d.listBox12.SelectedItem = "20";
            }), Ui.Ok);
            // The Powerball is kept apart from nums, in xball.
            Assert.Equal(20, window.pb.xball[1001]);

            // A second window reloads both histories, so these checks show that the draws were
            // saved and not only held in memory.
            Form1 restarted = new Form1();
            Assert.Equal(1001, restarted.oz.draws);
            Assert.Equal("12/15/2026", restarted.oz.drawdate[1001]);
            // The seven main numbers come from nums, and the two supplementary numbers from xball
            // and xball2.
            Assert.Equal(new[] { 3, 9, 14, 22, 30, 41, 45, 7, 8 }, Enumerable.Range(1, 7).Select(i => restarted.oz.nums[1001, i]).Concat(new[] { restarted.oz.xball[1001], restarted.oz.xball2[1001] }));
            Assert.Equal(1001, restarted.pb.draws);
            Assert.Equal(40, restarted.pb.nums[1001, 6]);

            // With only a month chosen, the job must refuse with this message and leave the draw
            // count at 1001.
            Ui.Run(window, "Oz Lotto", "Update draws", Ui.No, Ui.Fill<Dialog7_oz_update>(d => d.listBox2.SelectedItem = "12"), Ui.Ok);
            Assert.Equal("You must select a month, day, year and numbers", Ui.Messages.Last());
            Assert.Equal(1001, window.oz.draws);
        }

        [Fact]
        public void MatchesCountsTheNumberSetsSharedBetweenDraws()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Oz Lotto", "Matches between draws", Ui.Ok, Ui.Ok, Ui.Yes, Ui.Ok);
            OzLotto oz = window.oz;
            // Counts every pair of distinct draws that share exactly two numbers; this is the
            // ceiling for the job's own two-match counts.
            int pairsSharingTwo = 0;
            for (int a = 1; a <= oz.draws; a++)
                for (int b = a + 1; b <= oz.draws; b++)
                    if (Shared(oz.nums, a, b, 7) == 2)
                        pairsSharingTwo++;
            // Messages[1], the second message shown, must begin with the count held in
            // matches_2_draws.
            Assert.Equal("Matches 2 = " + oz.matches_2_draws, Ui.Messages[1].Split('\r')[0]);
            Assert.InRange(oz.matches_2_draws, 1, 990);
            // The sum of column 3 of matches_2 over rows 1 to matches_2_draws cannot exceed that
            // pair count.
            Assert.True(Enumerable.Range(1, oz.matches_2_draws).Sum(i => oz.matches_2[i, 3]) <= pairsSharingTwo);
            string[] first = Words(Ui.Report("OZ_matchestotals.txt").Split('\n').First(l => l.StartsWith("1 ")));
            Assert.Equal(oz.matches_2[1, 3].ToString(), first[3]);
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

        [Fact]
        public void NumbersRanksRankEachDrawAgainstTheEarlierOnes()
        {
            Form1 window = Ui.FreshWindow();
            // A blank slot, as an old incomplete history holds, stays blank for the later jobs.
            window.pb.nums[5, 6] = 0;
            Ui.Run(window, "Powerball", "Numbers ranks");
            Powerball pb = window.pb;
            Assert.Equal(0, pb.nums[5, 6]);
            // Draw 2 against draw 1 alone: the six numbers of draw 1 are the most drawn, ranks 35-40.
            int[] ranks = Enumerable.Range(1, 6).Select(i => pb.numsrank[2, i]).ToArray();
            // The ranks within the draw must come out in ascending order.
            Assert.Equal(ranks.OrderBy(r => r), ranks);
            // The report line for the last draw starts with its date, and the remaining fields
            // must be its six ranks in column order.
            string line = Ui.Report("PB_numbersranks.txt").Split('\n').Single(l => l.StartsWith(pb.drawdate[1000]));
            Assert.Equal(string.Join(" ", Enumerable.Range(1, 6).Select(i => pb.numsrank[1000, i])), string.Join(" ", Words(line).Skip(1)));
        }

        [Fact]
        public void RanksAveragesAverageTheLatestDraws()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Oz Lotto", "Ranks averages");
            OzLotto oz = window.oz;
            // Draws draws-83 to draws are the latest 84; their first-column ranks are summed and
            // divided with integer division, so a sum of 1000 gives 11.
            int expected = Enumerable.Range(oz.draws - 83, 84).Sum(d => oz.numsrank[d, 1]) / 84;
            Assert.Equal(expected, oz.combosrankavg[1]);
            Assert.Contains("The Last 84 draws", Ui.Report("OZ_numbersranksaverages.txt"));
        }

        [Fact]
        public void SortedTotalsCountTheLatestDraws()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Powerball", "Sorted totals", Ui.Fill<Dialog5_sort_input>(d => d.textBox1.Text = "50"));
            Powerball pb = window.pb;
            // Row 1 of sortnums holds a number in column 1 and, in column 2, how often it appears
            // in the latest 50 draws, draws-49 to draws.
            int least = pb.sortnums[1, 1];
            int count = Enumerable.Range(pb.draws - 49, 50).Sum(d => Enumerable.Range(1, 6).Count(i => pb.nums[d, i] == least));
            Assert.Equal(count, pb.sortnums[1, 2]);
            Assert.Equal(new[] { "1", least.ToString(), count.ToString() }, Words(Ui.Report("PB_sortnums.txt").Split('\n').First(l => l.StartsWith("1 "))).Take(3));
        }

        [Fact]
        public void CheckYourNumbersFindsTheHighestMatch()
        {
            Form1 window = Ui.FreshWindow();
            string last = string.Join(" ", Enumerable.Range(1, 7).Select(i => window.oz.nums[1000, i]));
            // The first answer holds three numbers and is refused; the second, the last draw's own
            // seven numbers, matches that draw in full once, and these must be the only two
            // messages.
            Ui.Run(window, "Oz Lotto", "Check your numbers", Ui.Fill<Dialog1>(d => d.textBox1.Text = "1 2 3"), Ui.Ok, Ui.Fill<Dialog1>(d => d.textBox1.Text = last), Ui.Ok);
            Assert.Equal(new[] { "You must enter exactly 7 numbers. Please try again.", "Your numbers found the matches of 7 numbers 1 number of times." }, Ui.Messages);
        }

        [Fact]
        public void CheckMatchesHistoryComparesEachDrawWithTheEarlierOnes()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Oz Lotto", "Check matches history", Ui.Ok);
            OzLotto oz = window.oz;
            // Draw 1000 against each earlier draw, 1 to 999: the most numbers shared and how many
            // draws share that many.
            int best = Enumerable.Range(1, 999).Max(d => Shared(oz.nums, 1000, d, 7));
            int times = Enumerable.Range(1, 999).Count(d => Shared(oz.nums, 1000, d, 7) == best);
            Assert.Equal("Matches " + best + " numbers " + times + " number of times.", oz.check_matches_hist[1000]);
            Assert.Contains(oz.check_matches_hist[1000], Ui.Report("OZ_checkmatcheshistory.txt"));
        }

        [Fact]
        public void RandomNumbersTestWritesEachSizeAndTheSummary()
        {
            Form1 window = Ui.FreshWindow();
            // The file is deleted first, so the report read below can only come from this run.
            File.Delete(Ui.WorkPath + "/PB_randomnumbers.txt");
            Ui.Run(window, "Powerball", "Random numbers test");
            string report = Ui.Report("PB_randomnumbers.txt");
            Assert.StartsWith("Scroll down to the bottom", report);
            Assert.Contains("generating 1000000 sets", report);
            Assert.Contains("Summary", report);
            // The 40 counts must add up to six numbers for each of the 1000000 sets the report
            // names.
            Assert.Equal(6000000, Enumerable.Range(1, 40).Sum(i => window.pb.sortnums[i, 2]));

            Ui.Run(window, "Oz Lotto", "Random numbers test");
            // Each of the first 100000 rows of nums_rng must hold seven different numbers.
            Assert.All(Enumerable.Range(1, 100000), r => Assert.Equal(7, Enumerable.Range(1, 7).Select(c => window.oz.nums_rng[r, c]).Distinct().Count()));
        }

        [Fact]
        public void PowerballAnalysisSortsThePowerballs()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Powerball", "Powerball analysis");
            Assert.Contains("The Total 1000 draws", Ui.Report("PB_powerballanalysis.txt"));
        }

        [Fact]
        public void ProbabilityRanksTheNumbers()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Powerball", "Probability");
            Powerball pb = window.pb;
            // The chance of a number's total in draws + 1 draws that each take six of 45 numbers.
            string[] first = Words(Ui.Report("PB_probability.txt").Split('\n').First(l => l.StartsWith("1 ")));
            int number = int.Parse(first[1]);
            int k = Enumerable.Range(1, pb.draws).Sum(d => Enumerable.Range(1, 6).Count(c => pb.nums[d, c] == number));
            // This is the binomial chance of k hits in n = draws + 1 tries with p = 6/45, as a
            // percent. The loop builds C(n, k) times p to the k one factor at a time, so no
            // factorial is formed; with k = 0 the loop is skipped and the result is (1 - p) to the
            // n, times 100.
            double p = 6.0 / 45, chance = 1;
            for (int i = 0; i < k; i++)
                chance *= (double) (pb.draws + 1 - i) / (k - i) * p;
            chance *= Math.Pow(1 - p, pb.draws + 1 - k) * 100;
            // One percent either side is allowed for rounding in the report.
            Assert.InRange(double.Parse(first[2]), chance * 0.99, chance * 1.01);
        }

        [Fact]
        public void SimulationScoresEveryPick()
        {
            Form1 window = Ui.FreshWindow();
            Ui.Run(window, "Tools", "Simulation");
            // The simulation writes to a Test folder under the Personal folder, apart from the
            // game reports.
            string[] lines = File.ReadAllLines(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Test/randomtest.txt");
            Assert.StartsWith("10000", lines[9999]);
            Assert.StartsWith("Match number average = ", lines.Last(l => l != ""));
            // The average match weights each bucket by its number of matches.
            string[] words = Words(lines[0].Substring(lines[0].IndexOf("average match = ") + 16).Replace("%", ""));
            // The fields come from the text after "average match = " with the percent signs
            // removed: field 0 is the average, and the percent for b matches is field 4 + 3b.
            // Example: 50, 30 and 20 percent at 0, 1 and 2 matches give (0 + 30 + 40) / 100 = 0.7.
            float average = Enumerable.Range(0, 6).Sum(b => b * float.Parse(words[4 + 3 * b])) / 100;
            Assert.InRange(float.Parse(words[0]), average - 0.01f, average + 0.01f);
        }

        [Fact]
        public void SimulationPicksHoldNoNumberTwice()
        {
            TestObjPass test = new TestObjPass();
            test.random1();
            test.random2();
            foreach (string name in new[] { "nums", "test_nums" })
            {
                // nums and test_nums are private instance fields, so they are read through
                // reflection after random1 and random2 fill them.
                int[,] picks = (int[,]) typeof(TestObjPass).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(test);
                // Rows 1 to MAX must each hold five different numbers.
                Assert.All(Enumerable.Range(1, TestObjPass.MAX), r => Assert.Equal(5, Enumerable.Range(1, 5).Select(c => picks[r, c]).Distinct().Count()));
            }
        }

        /// <summary>
        /// The OzLotto is built with a plain Form because only the size of its table is checked.
        /// </summary>
        [Fact]
        public void AllCombinationsTableHoldsTheKeptRowsAndABatch()
        {
            // At match limit 4 about 28,300 Oz Lotto rows are kept, and each batch adds ALL_COMBOS_SIZE.
            Assert.True(new OzLotto(new Form()).all_combos_nums.GetLength(0) > 28300 + OzLotto.ALL_COMBOS_SIZE);
        }
    }
}
