/*
 * Drives the best-combination, random-analysis and all-combinations jobs through the window's menu
 * with Ui.Run and a list of dialog responses, then checks the tables the jobs leave in OzLotto and
 * Powerball against values recomputed here with LINQ. The tables are 1-based: Rows skips index 0
 * and turns rows 1 to total into arrays, with the numbers first and, in the wider tables, a level
 * and a count after them. Level recomputes that level and count from the draw history, and
 * Distinct checks that a set repeats no number.
 */
using System;
using System.IO;
using System.Linq;
using Lottery_C_Sharp;
using Lottery_C_Sharp_Aus;
using Xunit;

namespace Lottery.Tests
{
    /// <summary>The jobs that run through the native routines.</summary>
    public class CombinationTests
    {
        /// <summary>The most numbers a set shares with a draw, and how many draws share that many.</summary>
        internal static int[] Level(int[] set, int[,] nums, int draws, int columns)
        {
            // For each draw from 1 to draws, counts the columns whose nonzero number is in the
            // set, so blank slots never match. Example: shared counts {2, 3, 3, 1} give {3, 2},
            // the best level and how many draws reach it. With zero draws, Max throws.
            int[] shared = Enumerable.Range(1, draws).Select(d => Enumerable.Range(1, columns).Count(c => nums[d, c] != 0 && set.Contains(nums[d, c]))).ToArray();
            return new[] { shared.Max(), shared.Count(s => s == shared.Max()) };
        }

        static int[][] Rows(int[,] table, int total, int columns)
        {
            // Example: with total 2 and columns 9, rows 1 and 2 become two arrays holding columns
            // 1 to 9.
            return Enumerable.Range(1, total).Select(r => Enumerable.Range(1, columns).Select(c => table[r, c]).ToArray()).ToArray();
        }

        static bool Distinct(int[] row)
        {
            // Example: {4, 9, 9} has two distinct values against a length of three, so it fails.
            return row.Distinct().Count() == row.Length;
        }

        [Fact]
        public void BestCombinationsTrimMatchReportAndCheck()
        {
            Form1 window = Ui.FreshWindow();
            OzLotto oz = window.oz;
            // The numbers checked are those of the first set found, which later sets match at lower levels.
            Ui.Run(window, "Oz Lotto", "Best combinations 2", Ui.Ok, Ui.Ok, Ui.Fill<Dialog1>(d => d.textBox1.Text = "3"), Ui.Ok, Ui.Ok, Ui.Ok,
                   Ui.Fill<Dialog1>(d => d.textBox1.Text = string.Join(" ", Enumerable.Range(1, 7).Select(i => oz.best_combos[1, i]))), Ui.Ok);
            // Nine columns: seven numbers, then the level and count stored for that set.
            int[][] rows = Rows(oz.best_combos, oz.combos_total, 9);
            Assert.InRange(oz.combos_total, 2, 78125);
            // Every pair of kept sets may share at most three numbers, the trim limit entered
            // above.
            for (int a = 0; a < rows.Length; a++)
                for (int b = a + 1; b < rows.Length; b++)
                    Assert.True(rows[a].Take(7).Intersect(rows[b].Take(7)).Count() <= 3);
            int[] first = rows[0];
            // The stored level and count of the first set must equal the values recomputed over
            // all draws.
            Assert.Equal(Level(first.Take(7).ToArray(), oz.nums, oz.draws, 7), first.Skip(7).ToArray());
            // Compares each row with the next: column 7 must be no greater, and column 8 no
            // greater when column 7 ties. Example: (3, 5), (3, 7), (4, 1) passes; (4, 1) followed
            // by (3, 9) fails.
            Assert.True(rows.Zip(rows.Skip(1), (x, y) => x[7] < y[7] || (x[7] == y[7] && x[8] <= y[8])).All(ok => ok));
            Assert.Contains("Matches " + first[7] + " numbers " + first[8] + " numbers of times", Ui.Report("OZ_combos2.txt"));

            // The check reports the set of the highest level found, the first, with all seven numbers.
            Assert.Equal("Numbers 7 found:  " + string.Join("  ", first.Take(7)) + "  line 1", Ui.Messages.Last());

            // A second method in the same session writes its own report.
            Ui.Run(window, "Oz Lotto", "Best combinations 3", Ui.Ok, Ui.Ok, Ui.Fill<Dialog1>(d => d.textBox1.Text = "3"), Ui.Ok, Ui.Ok, Ui.Ok, Ui.Cancel);
            Assert.Contains("predicting the next ranks", Ui.Report("OZ_combos3.txt"));
        }

        [Fact]
        public void BestCombinationsCancelledTrimMatchesTheWholeSet()
        {
            Form1 window = Ui.FreshWindow();
            Powerball pb = window.pb;
            Ui.Run(window, "Powerball", "Best combinations 4", Ui.Ok, Ui.Ok, Ui.Cancel, Ui.Yes, Ui.Ok, Ui.Ok, Ui.Cancel);
            // With the trim cancelled, every generated set is kept, 100000 here.
            Assert.Equal(100000, pb.combos_total);
            int[][] rows = Rows(pb.best_combos, pb.combos_total, 8);
            Assert.All(rows, r => Assert.True(Distinct(r.Take(6).ToArray())));
            // Checking the last row, index 99999, shows that the match step reached the end of the
            // set.
            Assert.Equal(Level(rows[99999].Take(6).ToArray(), pb.nums, pb.draws, 6), rows[99999].Skip(6).ToArray());

            // A second method in the same session writes its own report.
            Ui.Run(window, "Powerball", "Best combinations 5", Ui.Ok, Ui.Ok, Ui.Cancel, Ui.Yes, Ui.Ok, Ui.Ok, Ui.Cancel);
            Assert.Contains("average ranks minus an offset", Ui.Report("PB_combos5.txt"));
        }

        [Fact]
        public void BestCombinationSetsHoldNoNumberTwice()
        {
            Form1 window = Ui.FreshWindow();
            foreach (string method in new[] { "Best combinations 2", "Best combinations 3", "Best combinations 4", "Best combinations 5" })
            {
                // The same window is reused, so each run overwrites best_combos and combos_total
                // for its game before the check reads them; only the number columns, seven and
                // six, are compared.
                Ui.Run(window, "Oz Lotto", method, Ui.Ok, Ui.Ok, Ui.Cancel, Ui.No);
                Assert.All(Rows(window.oz.best_combos, window.oz.combos_total, 7), r => Assert.True(Distinct(r)));
                Ui.Run(window, "Powerball", method, Ui.Ok, Ui.Ok, Ui.Cancel, Ui.No);
                Assert.All(Rows(window.pb.best_combos, window.pb.combos_total, 6), r => Assert.True(Distinct(r)));
            }
        }

        [Fact]
        public void RandomAnalysisReportsEachDrawAgainstTheSets()
        {
            Form1 window = Ui.FreshWindow();
            OzLotto oz = window.oz;
            Ui.Run(window, "Oz Lotto", "Random analysis", Ui.Ok, Ui.Fill<Dialog3>(d => { d.RandomNumbers.Text = "5000"; d.Match.Text = "2"; }), Ui.Ok);
            int[][] rows = Rows(oz.best_combos, oz.combos_total, 7);
            Assert.All(rows, r => Assert.True(Distinct(r)));
            // Any two kept sets may share at most two numbers, the match limit entered.
            for (int a = 0; a < rows.Length; a++)
                for (int b = a + 1; b < rows.Length; b++)
                    Assert.True(rows[a].Intersect(rows[b]).Count() <= 2);
            // For each kept set, counts how many of draw 1's seven numbers it holds; the report
            // line for draw 1 must give the largest of these counts and their mean.
            int[] shared = rows.Select(r => Enumerable.Range(1, 7).Count(c => r.Contains(oz.nums[1, c]))).ToArray();
            string line = Ui.Report("OZ_randomanalyze.txt").Split('\n').First(l => l.StartsWith("1 "));
            Assert.Contains("Numbers  " + shared.Max() + " found ", line);
            // The mean uses the "F" format, which takes the current culture's default number of
            // decimal places.
            Assert.Contains("average match = " + ((float) shared.Sum() / shared.Length).ToString("F"), line);

            Ui.Run(window, "Powerball", "Random analysis", Ui.Ok, Ui.Fill<Dialog3>(d => d.RandomNumbers.Text = "2000"), Ui.No);
            // With the match left blank and No answered, all 2000 requested sets stay.
            Assert.Equal(2000, window.pb.combos_total);
            Assert.Contains("Match number average = ", Ui.Report("PB_randomanalyze.txt"));
        }

        [Fact]
        public void AllCombinationsTrimsAndMatchesTheBatchFiles()
        {
            Form1 window = Ui.FreshWindow();
            OzLotto oz = window.oz;
            string all = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Lottery Numbers All";
            Directory.CreateDirectory(all + "/numbers");
            // A fixed seed gives the same batches on every run.
            Random random = new Random(7);
            // Three batch files of 60 sets each, and the index that lists them.
            void Batches(string prefix, string index, int numbers, int limit)
            {
                // Ranks continue across files from 1 to 180, and the index's first line gives that
                // total of 3 times 60.
                int rank = 0;
                // Ordering 1 to limit by random keys and taking the first ones picks distinct
                // numbers, which are then sorted in ascending order.
                for (int file = 1; file <= 3; file++)
                    File.WriteAllLines(all + "/numbers/" + prefix + file + ".txt", Enumerable.Range(1, 60).Select(i =>
                        (++rank) + "      " + string.Join("  ", Enumerable.Range(1, limit).OrderBy(n => random.Next()).Take(numbers).OrderBy(n => n))));
                File.WriteAllLines(all + "/numbers/" + index, new[] { "180" }.Concat(Enumerable.Range(1, 3).Select(f => prefix + f + ".txt")));
            }
            Batches("OZ_combosall_nums_", "combosall_files_oz.txt", 7, 45);
            // Old reports are deleted so that Single below finds exactly one file for limit 2.
            foreach (string old in Directory.GetFiles(all, "OZ_combos_all_Matches_*"))
                File.Delete(old);

            // Powerball's libraries, loaded first, export the same routine names as Oz Lotto's.
            Ui.Run(window, "Powerball", "Random analysis", Ui.Ok, Ui.Fill<Dialog3>(d => d.RandomNumbers.Text = "1000"), Ui.No);
            Ui.Run(window, "Oz Lotto", "All combinations", Ui.Ok, Ui.No, Ui.Fill<Dialog2>(d => d.Matches.Text = "2"), Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok);
            int[][] rows = Rows(oz.all_combos_nums, oz.all_combos_total, 9);
            // At least two sets must stay, and fewer than the 180 written, so the trim removed
            // some.
            Assert.InRange(rows.Length, 2, 179);
            Assert.All(rows, r => Assert.DoesNotContain(0, r.Take(7)));
            for (int a = 0; a < rows.Length; a++)
                for (int b = a + 1; b < rows.Length; b++)
                    Assert.True(rows[a].Take(7).Intersect(rows[b].Take(7)).Count() <= 2);
            string report = File.ReadAllText(Directory.GetFiles(all, "OZ_combos_all_Matches_2_*").Single());
            // Each number takes four characters: 5 becomes three spaces then 5, and 12 becomes two
            // spaces then 12.
            Assert.Contains("1          " + string.Join("", rows[0].Take(7).Select(n => (n < 10 ? " " : "") + "  " + n)) + "    Matches " + rows[0][7] + " numbers " + rows[0][8], report);
            Assert.Equal(Level(rows[0].Take(7).ToArray(), oz.nums, oz.draws, 7), rows[0].Skip(7).ToArray());

            Batches("PB_AUS_combosall_nums_", "combosall_files_pb_aus.txt", 6, 40);
            Ui.Run(window, "Powerball", "All combinations", Ui.Ok, Ui.No, Ui.Fill<Dialog2>(d => d.Matches.Text = "2"), Ui.Ok, Ui.Ok, Ui.Ok, Ui.Ok);
            Assert.All(Rows(window.pb.all_combos_nums, window.pb.all_combos_total, 6), r => Assert.DoesNotContain(0, r));
        }
    }
}
