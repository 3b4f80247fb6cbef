/*
 * Runs a random-number trial. It draws MAX rows of five distinct numbers from 1 to 75 into nums,
 * then a second set into test_nums, and scores each nums row against every test_nums row on its
 * own task. Each task counts, for every test row, how many of its five numbers appear there, and
 * fills one result with a summary line, the mean match count and the share of test rows per match
 * count. analyze fixes the order: both draws finish before any task starts, and all tasks finish
 * before analyze_output writes one line per row plus overall averages to a text file and opens it
 * in Notepad.
 */
using System;
using System.Threading.Tasks;
using System.IO;
using System.Diagnostics;

namespace Lottery_C_Sharp
{
    class TestObjPass
    {
        public const int MAX = 10000;
        /// <summary>
        /// Row 0 and column 0 are never filled by the draws, so picks live at [1..MAX, 1..5];
        /// test_nums uses the same layout.
        /// </summary>
        int[,] nums = new int[MAX+1,6];
        int[,] test_nums = new int[MAX+1,6];
        /// <summary>
        /// Report folder: a Test subfolder under the user's Personal folder, which analyze_output
        /// creates if it is missing.
        /// </summary>
        public string testPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Test";

        public void analyze()
        {            
            random1();
            System.Threading.Thread.Sleep(1000);
            random2();
            // Sized MAX+1 so it can be indexed by the same 1-based row numbers as nums; res[0] is
            // never assigned.
            Combos_check_analyze_results[] res = new Combos_check_analyze_results[MAX+1];

            Task[] taskArray = new Task[MAX];
            int row = 0;

            // row runs one ahead of j, so task j scores pick row j+1 and stores into
            // res[j+1], which keeps res 1-based like nums.
            for (int j = 0; j < taskArray.Length; j++)
            {
                row++;
                // check_nums and result are declared inside the loop, so each task captures this
                // iteration's copies rather than the last iteration's. The picks are copied before
                // the task starts; slot 0 is left at 0 and never read.
                int[] check_nums = new int[6];
                for (int k = 1; k <= 5; k++)
                {
                    check_nums[k] = nums[row, k];
                }
                res[row] = new Combos_check_analyze_results();
                Combos_check_analyze_results result = res[row];
                taskArray[j] = Task.Factory.StartNew((Object obj) =>
                {
                    analyze_task(check_nums, ref result);
                }, j);
            }
            // Every result must be filled before analyze_output reads res, so this waits on all
            // MAX tasks; the tasks only read test_nums, which random2 finished beforehand, and
            // each writes only its own result.
            Task.WaitAll(taskArray);
            analyze_output(ref res);
        }

        public void analyze_task(int[] check_nums, ref Combos_check_analyze_results result)
        {
            combos_check_analyze(check_nums, ref result);
        }

        public void random1()
        {
            Random randomInt = new Random();
            for (int i = 1; i <= MAX; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    nums[i, j] = randomInt.Next(1, 76);
                    // A number that equals an earlier one in its row is redrawn, and k goes back
                    // so the redraw is checked against the whole row again.
                    for (int k = j - 1; k >= 1; k--)
                    {
                        if (nums[i, j] == nums[i, k])
                        {
                            nums[i, j] = randomInt.Next(1, 76);
                            k = j;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills test_nums with the same duplicate-redraw rule as random1, using a separate Random
        /// instance.
        /// </summary>
        public void random2()
        {
            Random randomInt = new Random();
            for (int i = 1; i <= MAX; i++)
            {
                for (int j = 1; j <= 5; j++)
                {
                    test_nums[i, j] = randomInt.Next(1, 76);
                    for (int k = j - 1; k >= 1; k--)
                    {
                        if (test_nums[i, j] == test_nums[i, k])
                        {
                            test_nums[i, j] = randomInt.Next(1, 76);
                            k = j;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scores one pick against all MAX test rows: match[n] counts the test rows that share
        /// exactly n numbers with check_nums, and result receives the summary line, avg and
        /// percent.
        /// </summary>
        public void combos_check_analyze(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int i;
            int j, k, l;
            bool will_not_match;
            bool match_one;
            bool match_two;
            bool match_three;
            bool match_four;
            bool match_five;
            int n;
            int[] match = new int[6];

            will_not_match = false;
            match_one = false;
            match_two = false;
            match_three = false;
            match_four = false;
            match_five = false;
            for (i = 0; i <= 5; i++)
            {
                match[i] = 0;
            }

            // Because both rows hold five distinct numbers, n ends between 0 and 5; e.g. picks
            // {3,10,22,40,75} against a test row {10,40,5,6,7} give n = 2 and add one to match[2].
            for (i = 1; i <= MAX; i++)
            {
                n = 0;
                for (j = 1; j <= 5; j++)
                {
                    for (k = 1; k <= 5; k++)
                    {
                        if (check_nums[j] == test_nums[i, k])
                        {
                            n = n + 1;
                        }
                    }
                }
                if (n == 0)
                {
                    will_not_match = true;
                    match[0]++;
                }
                else if (n == 1)
                {
                    match_one = true;
                    match[1]++;
                }
                else if (n == 2)
                {
                    match_two = true;
                    match[2]++;
                }
                else if (n == 3)
                {
                    match_three = true;
                    match[3]++;
                }
                else if (n == 4)
                {
                    match_four = true;
                    match[4]++;
                }
                else if (n == 5)
                {
                    match_five = true;
                    match[5]++;
                }
            }

            // Keeps only the flag for the highest match count that occurred in any test row, so
            // the chain below reports that count; e.g. if no row matched 4 or 5 but some matched
            // 3, only match_three stays true.
            if (match[5] > 0)
            {
                match_two = false;
                match_three = false;
                match_four = false;
                match_one = false;
                will_not_match = false;
            }
            else if (match[4] > 0)
            {
                match_two = false;
                match_three = false;
                match_five = false;
                match_one = false;
                will_not_match = false;
            }
            else if (match[3] > 0)
            {
                match_two = false;
                match_four = false;
                match_five = false;
                match_one = false;
                will_not_match = false;
            }
            else if (match[2] > 0)
            {
                match_three = false;
                match_four = false;
                match_five = false;
                match_one = false;
                will_not_match = false;
            }
            else if (match[1] > 0)
            {
                match_three = false;
                match_four = false;
                match_five = false;
                match_two = false;
                will_not_match = false;
            }
            else if (match[0] > 0)
            {
                match_one = false;
                match_three = false;
                match_four = false;
                match_five = false;
                match_two = false;
            }

            
            if (will_not_match)
            {
                result.line1 = " Numbers " + 0 + " found ";
                // Counts under 10 get two spaces and counts under 100 get one, so counts line up
                // to three digits; e.g. 7 becomes "  7".
                if (match[0] < 10) result.line1 += " ";
                if (match[0] < 100) result.line1 += " ";
                result.line1 = result.line1 + match[0] + " number of times    average match = ";
            }
            else if (match_one)
            {
                result.line1 = " Numbers " + 1 + " found ";
                if (match[1] < 10) result.line1 += " ";
                if (match[1] < 100) result.line1 += " ";
                result.line1 = result.line1 + match[1] + " number of times    average match = ";
            }
            else if (match_two)
            {
                result.line1 = " Numbers " + 2 + " found ";
                if (match[2] < 10) result.line1 += " ";
                if (match[2] < 100) result.line1 += " ";
                result.line1 = result.line1 + match[2] + " number of times    average match = ";
            }
            else if (match_three)
            {
                result.line1 = " Numbers " + 3 + " found ";
                if (match[3] < 10) result.line1 += " ";
                if (match[3] < 100) result.line1 += " ";
                result.line1 = result.line1 + match[3] + " number of times    average match = ";
            }
            else if (match_four)
            {
                result.line1 = " Numbers " + 4 + " found ";
                if (match[4] < 10) result.line1 += " ";
                if (match[4] < 100) result.line1 += " ";
                result.line1 = result.line1 + match[4] + " number of times    average match = ";
            }
            else if (match_five)
            {
                result.line1 = " Numbers " + 5 + " found ";
                if (match[5] < 10) result.line1 += " ";
                if (match[5] < 100) result.line1 += " ";
                result.line1 = result.line1 + match[5] + " number of times    average match = ";
            }


            // l is the total of matched numbers over all test rows and n is the number of test
            // rows, which is MAX; e.g. 6000 rows with 0, 3000 with 1 and 1000 with 2 give l =
            // 5000, n = 10000 and avg 0.50.
            l = match[1] + match[2] * 2 +
                match[3] * 3 + match[4] * 4 + match[5] * 5;
            n = match[0] + match[1] + match[2] + match[3] + match[4] + match[5];

            result.avg = (float)l / n;
            result.line1 += result.avg.ToString("F");

            result.line1 += "  Matches:  ";
            for (k = 0; k <= 5; k++)
            {
                // Share of the MAX test rows that hit k numbers; e.g. 3000 of 10000 gives 30.00.
                result.percent[k] = 
                    match[k] / (MAX * 1.0f) * 100;
                result.line1 = result.line1 +
                    k + " = " + result.percent[k].ToString("F") + "%  ";
            }
        }

        public void analyze_output(ref Combos_check_analyze_results[] result)
        {
            if (!Directory.Exists(testPath))
                Directory.CreateDirectory(testPath);
            string outFile = testPath + "\\randomtest.txt";
            // The report file is rewritten on each run.
            StreamWriter w = new StreamWriter(outFile);
            float avg = 0;
            float[] average = new float[6];
            for (int k = 0; k <= 5; k++)
                average[k] = 0;
            string str1;
            // Rows are numbered from 1 to match res and nums.
            for (int i = 1; i <= MAX; i++) 
            {
                str1 = i.ToString();
                // Pads the row number to five characters for every value from 1 up to MAX; e.g. 7
                // gets four spaces and 10000 gets none.
                if (i < 10) str1 += " ";
                if (i < 100) str1 += " ";
                if (i < 1000) str1 += " ";
                if (i < MAX) str1 += " ";              
                str1 = str1 + "   " + result[i].line1;

                avg += result[i].avg;
                for (int k = 0; k <= 5; k++)
                    average[k] += result[i].percent[k];
                w.WriteLine(str1);
            }
            // The totals are divided by MAX to give the mean of the per-row averages and of each
            // match percentage.
            avg /= MAX;
            str1 = "\r\nMatch number average = " + avg.ToString("F") +
                "  Matches averages =  ";
            for (int k = 0; k <= 5; k++)
            {
                average[k] /= MAX;
                str1 = str1 + k + " = " + 
                    average[k].ToString("F") + "%  ";
            }

            w.WriteLine(str1);
            // Closing flushes the writer before Notepad opens the file.
            w.Close();

            Process.Start("Notepad.exe", outFile);
        }
    }
}
