/*
 * Drives the All combinations job for each game through its dialogs, once ordering a stored
 * results file by match level and once by numbers, then checks both saved outputs against the
 * stored file. Rows parses every results file the same way so the three can be compared row for
 * row. The window's own loaded draw history supplies the reference levels.
 */
using System;
using System.IO;
using System.Linq;
using Lottery_C_Sharp;
using Xunit;

namespace Lottery.Tests
{
    /// <summary>All combinations > Yes: the stored results shipped in CombosAll.zip, viewed and sorted.</summary>
    public class StoredResultsTests
    {
        /// <summary>The numbers, level and count of each set in a results file.</summary>
        static int[][] Rows(string file, int numbers)
        {
            // Keeps words 1 to numbers, then words numbers+2 and numbers+4, skipping word 0 and
            // the words between; for Powerball numbers is 6, so words 1 to 6, 8 and 10 are kept.
            int[] columns = Enumerable.Range(1, numbers).Concat(new[] { numbers + 2, numbers + 4 }).ToArray();
            // Only lines with more than numbers+4 words whose first word is all digits are kept,
            // which drops headers and short lines; int.Parse throws on any kept word that is not
            // an integer.
            return File.ReadAllLines(file).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(w => w.Length > numbers + 4 && w[0].All(char.IsDigit)).Select(w => columns.Select(i => int.Parse(w[i])).ToArray()).ToArray();
        }

        [Theory]
        [InlineData("Powerball", "PB_AUS_combos_all_Matches_2_*", 6)]
        [InlineData("Oz Lotto", "OZ_combos_all_Matches_2_*", 7)]
        public void StoredFilesAreUnpackedSortedAndSaved(string game, string stored, int numbers)
        {
            Form1 window = Ui.FreshWindow();
            string folder = Ui.WorkPath + "/CombosAll";
            // A function rather than a value: the wildcard name is resolved only when called, and
            // Single throws unless exactly one stored file matches.
            Func<string> file = () => Directory.GetFiles(folder, stored).Single();
            string prefix = game == "Powerball" ? "PB" : "OZ";
            string byMatches = folder + "/" + prefix + "_by_matches.txt", byNumbers = folder + "/" + prefix + "_by_numbers.txt";
            // Removes earlier outputs so the assertions read files written by this run;
            // File.Delete does nothing when the file is absent.
            File.Delete(byMatches);
            File.Delete(byNumbers);
            // Answers are consumed in dialog order; Run fails if any answer is left over or a
            // dialog goes unanswered.
            Ui.Run(window, game, "All combinations", Ui.Ok, Ui.Yes, Ui.Ok,
                   Ui.File(file), Ui.Yes, Ui.Yes, Ui.Ok, Ui.Ok, Ui.Ok, Ui.File(() => byMatches), Ui.No, Ui.Yes,
                   Ui.File(file), Ui.Yes, Ui.No, Ui.Ok, Ui.Ok, Ui.Ok, Ui.File(() => byNumbers), Ui.No, Ui.Yes,
                   Ui.File(() => Ui.WorkPath + "/" + (prefix == "PB" ? "OZ" : "PB") + "_numberstest.txt"), Ui.Ok, Ui.File(file), Ui.No, Ui.No);
            // The Ok after the other game's numbers file answers this warning, and the final No
            // answers account for the two later messages.
            Assert.StartsWith("Please make sure you are choosing files that begin with", Ui.Messages[Ui.Messages.Count - 3]);

            int[][] matched = Rows(byMatches, numbers);
            int[][] original = Rows(file(), numbers);
            Assert.Equal(original.Length, matched.Length);
            int[,] nums = game == "Powerball" ? window.pb.nums : window.oz.nums;
            int draws = game == "Powerball" ? window.pb.draws : window.oz.draws;
            // Each row's level and count must equal what CombinationTests.Level computes from the
            // row's numbers against the loaded history.
            foreach (int[] row in matched)
                Assert.Equal(CombinationTests.Level(row.Take(numbers).ToArray(), nums, draws, numbers), row.Skip(numbers).Take(2).ToArray());
            // Rows must ascend by level, ties by count; for example (2,5) comes before (2,7),
            // which comes before (3,1).
            Assert.True(matched.Zip(matched.Skip(1), (x, y) => x[numbers] < y[numbers] || (x[numbers] == y[numbers] && x[numbers + 1] <= y[numbers + 1])).All(ok => ok));

            int[][] sorted = Rows(byNumbers, numbers);
            // Comparing the joined rows after sorting checks that the by-numbers file holds
            // exactly the stored rows, duplicates included, whatever their order.
            Assert.Equal(original.Select(r => string.Join(" ", r)).OrderBy(r => r), sorted.Select(r => string.Join(" ", r)).OrderBy(r => r));
            // Each row's numbers must not be lexicographically greater than the next row's: the
            // first differing number decides, and identical numbers count as in order.
            Assert.True(sorted.Zip(sorted.Skip(1), (x, y) => x.Take(numbers).Zip(y.Take(numbers), (a, b) => a.CompareTo(b)).FirstOrDefault(c => c != 0) <= 0).All(ok => ok));
        }
    }
}
