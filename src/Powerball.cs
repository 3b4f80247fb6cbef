/*
 * Loads a history of draws from a text file in the user's Documents folder, where each draw is a
 * date, six main numbers and a bonus ball. It checks that history and runs frequency, rank, match,
 * probability and random-set analyses on it, writing fixed-width text reports, many of which are
 * opened in Notepad. readnums, run by the constructor, fills the 1-based arrays drawdate, nums and
 * xball and the count draws, which many other methods read. sort and analysisnumsrank rebuild the
 * shared sortnums and numsrank tables, and the combination builders map ranks through sortnums
 * into best_combos or all_combos_nums. Native routines then trim, match-count and sort those
 * tables while the UI thread waits on tasks or a BackgroundWorker and keeps pumping messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Lottery_C_Sharp_Aus;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Keeps its tables in fields, so one method's results become the next method's input. For
    /// example, combos_find2 fills best_combos and combos_total, which combos_trim, combos_matches
    /// and combos_output then work on in that order.
    /// </summary>
    class Powerball
    {
        /// <summary>
        /// Compared against the number that check_for_updates downloads; a larger downloaded value
        /// offers to open the website.
        /// </summary>
        public const double VERSION = 4.3;
        /// <summary>
        /// Size of the main-number tables. readnums accepts main numbers from 0 to 45, with 0 kept
        /// as an empty slot. Draws after LAST_CHANGE_DRAW_NUMBER must also stay within NUMS_FILTER.
        /// </summary>
        public const int NUMLIMIT = 45;
        /// <summary>
        /// Size of the bonus-ball tables. readnums accepts balls from 1 to 45, and draws after
        /// LAST_CHANGE_DRAW_NUMBER must also stay within XBALL_FILTER.
        /// </summary>
        public const int XLIMIT = 45;
        /// <summary>
        /// Second dimension of nums and of the rank tables; only indexes 1 to 6 are used, and index
        /// 0 stays empty.
        /// </summary>
        public const int NUMSSORTRANGE = 7;
        /// <summary>
        /// Number of sortxball ranks that analysisxball tallies and prints.
        /// </summary>
        public const int XBALLSORTRANGE = 20;
        /// <summary>
        /// Capacity of the per-draw arrays; index 0 is not used, so draws 1 to 4000 fit.
        /// </summary>
        public const int DRAWS_LIMIT = 4000;
        /// <summary>
        /// readnums holds draws numbered above this to NUMS_FILTER and XBALL_FILTER, and earlier
        /// draws only to NUMLIMIT and XLIMIT.
        /// </summary>
        public const int LAST_CHANGE_DRAW_NUMBER = 877;
        /// <summary>
        /// Highest main number that the generators and checks use. sort moves numbers above it
        /// behind every number up to it, so sortnums rows 1 to 40 hold only the numbers 1 to 40.
        /// </summary>
        public const int NUMS_FILTER = 40;
        /// <summary>
        /// Highest bonus ball that check_matches accepts; sort moves balls above it behind the
        /// others in sortxball.
        /// </summary>
        public const int XBALL_FILTER = 20;
        /// <summary>
        /// Number of newest draws whose numsrank rows combos_find3 sums, and the row count of the
        /// two difference tables. It is also twelve groups of 7, the group whose averages
        /// analysisnumsrankavg copies into combosrankavg.
        /// </summary>
        public const int RANKROWSTOAVG = 84;
        /// <summary>
        /// Row capacities of matches_2 to matches_7, the tables of number subsets shared by pairs
        /// of draws that matches_find2 builds.
        /// </summary>
        public const int MATCHES_2_LIMIT = 2000;
        public const int MATCHES_3_LIMIT = 86000;
        public const int MATCHES_4_LIMIT = 2000;
        public const int MATCHES_5_LIMIT = 500;
        public const int MATCHES_6_LIMIT = 100;
        public const int MATCHES_7_LIMIT = 100;
        /// <summary>
        /// Row capacity of nums_rng. random_generator_output appends its closing summary only when
        /// a run used exactly this many sets.
        /// </summary>
        public const int RNG_LIMIT = 1000000;
        /// <summary>
        /// Row capacity of best_combos. It is also the chunk size at which combos_find_all_nums
        /// writes all_combos out to a file.
        /// </summary>
        public const int BEST_COMBOS_LIMIT = 200000;
        /// <summary>
        /// combos_find draws its five-number sets from the first 20 rows of bestpicksnums20.
        /// </summary>
        public const int COMBOS_LIMIT = 20;
        /// <summary>
        /// Row capacity of all_combos, which holds one chunk of generated six-number sets.
        /// </summary>
        public const int ALL_COMBOS_SIZE = 200000;
        /// <summary>
        /// Highest number in the full enumeration, which lists every increasing set of six taken
        /// from 1 to 40.
        /// </summary>
        public const int ALL_COMBOS_LIMIT = 40;
        /// <summary>
        /// Row capacity of all_combos_nums. While combos_trim3 runs, the survivors of earlier
        /// chunks plus one whole chunk of 200,000 rows must fit under it.
        /// </summary>
        public const int ALL_COMBOS_LIMIT_NUMS = 260000;
        /// <summary>
        /// Milliseconds the UI thread sleeps between polls of a running task, after refreshing the
        /// progress bar and pumping messages.
        /// </summary>
        public const int TASK_SLEEP = 50;

        /// <summary>
        /// Native routines called with the cdecl convention. A managed int[,] is passed as a
        /// pointer to its row-major data, so the native side sees each row at its declared width,
        /// including the empty column 0. trim takes best_combos and its row count and returns the
        /// row count that remains, which callers store back in combos_total.
        /// </summary>
        [DllImport("trim_combos_aus_pb.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int trim(int[,] array, int total, int match);
        /// <summary>
        /// Works like trim but on all_combos_nums. combos_trim3 passes sort 0 for every chunk
        /// except the last, which gets 1, and keeps the returned row count.
        /// </summary>
        [DllImport("trim3_combos_aus_pb.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int trim3(int[,] array, int total, int match, int sort);
        /// <summary>
        /// Called by combos_sort on best_combos; the value it returns is not used there.
        /// </summary>
        [DllImport("sort_combos_aus_pb.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int sort_cmb(int[,] array, int total);
        /// <summary>
        /// Called by random_analyze2 with the random sets and the draw history; afterwards the
        /// caller reads per-draw results from max_nums columns 1 and 2 and from percents columns 1
        /// to 8.
        /// </summary>
        [DllImport("random_check_aus_pb.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int rand_check(int[,] combos, int combos_totals, int[,] numbers, int numbers_total, int[,] max_numbers, float[,] percents);
        /// <summary>
        /// Returns a pointer to an ANSI string, which copyCombosAll converts and shows unless it is
        /// empty.
        /// </summary>
        [DllImport("copy_combos_all.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr copy_combos_all(string source, string dest);
        /// <summary>
        /// Counts how best_combos rows match the draws. combos_output and combos_output_mod then
        /// print columns 7 and 8 of each row as its match level and the count at that level.
        /// </summary>
        [DllImport("matches_combos_aus_pb.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void matches_cmb(int[,] array, int total, int draws, int[,] array2);
        /// <summary>
        /// Plays the role of matches_cmb for all_combos_nums, whose columns 7 and 8
        /// combos_output_all_nums2 then prints.
        /// </summary>
        [DllImport("matches2_combos_aus_pb.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void matches2_cmb(int[,] array, int total, int draws, int[,] array2);
        /// <summary>
        /// Only called through test2.
        /// </summary>
        [DllImport("Test.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void test();

        /// <summary>
        /// One chunk of generated sets, with rows from 1 and the six numbers of each set in
        /// ascending order in columns 1 to 6. combos_find_all_nums fills it and
        /// combos_output_all_nums writes it to a chunk file.
        /// </summary>
        public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 6 + 1];
        /// <summary>
        /// Working table for the full enumeration. Chunk files are read into it end to end, trimmed
        /// after each chunk, and then matched. Columns 1 to 6 hold a set, and columns 7 and 8 hold
        /// its match level and count.
        /// </summary>
        public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS, 8 + 1];

        /// <summary>
        /// Kept so that long steps can refresh the main form before they start.
        /// </summary>
        public Form form1;

        /// <summary>
        /// Chunk file names in generation order, from index 1; saved to and read back from the list
        /// file.
        /// </summary>
        public string[] combos_files = new string[230];
        /// <summary>
        /// Added to each row index to form the printed rank in combos_output_all and
        /// combos_random_output; combos_find_all_nums resets it to 0.
        /// </summary>
        public int combos_total_all;
        /// <summary>
        /// Number of sets in the full enumeration, summed over all chunks and stored as the list
        /// file's first line. combos_trim3 later replaces it with the count left after trimming.
        /// </summary>
        public int all_combos_total;
        /// <summary>
        /// Rank to print on the next chunk row, so ranks carry on from one chunk file to the next;
        /// combos_find_all_nums restarts it at 1.
        /// </summary>
        private static int all_nums_count;
        /// <summary>
        /// Folder for the full-enumeration files and their results, kept apart from appPath.
        /// </summary>
        public string appPathAll = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\Lottery Numbers All";
        /// <summary>
        /// Number of chunk names held in combos_files, counting from 1.
        /// </summary>
        private int combos_files_total;

        /// <summary>
        /// Runs readnums at once, so creating the object reads or creates the working files and may
        /// show message boxes.
        /// </summary>
        public Powerball(Form form_1)
        {
            this.form1 = form_1;
            readnums();
        }

        /// <summary>
        /// One entry of the probability table: a number and its percent chance as computed by
        /// probability.
        /// </summary>
        public struct prob_struct
        {
            public int num;
            public double prob;
        }
        /// <summary>
        /// Equals 6/45, the chance that a given number of a 45-number field is among the six drawn.
        /// probability() uses it as the per-draw success rate.
        /// </summary>
        public const double P = 6.0 / NUMLIMIT;
        /// <summary>
        /// probability fills it from index 1 and then orders it from highest chance to lowest;
        /// index 0 stays empty.
        /// </summary>
        prob_struct[] prob_array = new prob_struct[NUMLIMIT + 1];

        /// <summary>
        /// Tables of number subsets shared by pairs of draws. In the table for n shared numbers,
        /// columns 1 to n hold the subset, followed by a totals column and a flag column. matches_7
        /// also keeps the shared bonus ball in column 7, with its total in column 8 and its flag in
        /// column 9.
        /// </summary>
        public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 4 + 1];
        public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 5 + 1];
        public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 6 + 1];
        public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 7 + 1];
        public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 8 + 1];
        public int[,] matches_7 = new int[MATCHES_7_LIMIT + 1, 9 + 1];

        /// <summary>
        /// Working table for the best-combination paths. Columns 1 to 6 hold a set, and columns 7
        /// and 8 hold its match level and count. The five-number routines use columns 1 to 5 and
        /// put their match data in columns 6 and 7.
        /// </summary>
        public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 8 + 1];

        /// <summary>
        /// Random sets made by random_generator, one row per set, with six distinct numbers in
        /// columns 1 to 6.
        /// </summary>
        public int[,] nums_rng = new int[RNG_LIMIT+1, NUMSSORTRANGE - 1 + 1];
        /// <summary>
        /// Tallies from random_generator of numbers up to 20 against numbers above 20, each split
        /// by whether the number came in the first or second half of all numbers generated.
        /// </summary>
        public int rng_less_than_half, rng_greater_than_half;
        public int rng_bottom_half_LT, rng_top_half_LT;
        public int rng_bottom_half_GT, rng_top_half_GT;
        public int rng_avg, rng_count;

        public int[] rng_range = new int[8];
        /// <summary>
        /// Per-draw summary strings that check_matches_history writes from index 2 on, printed
        /// later beside each draw.
        /// </summary>
        public string[] check_matches_hist = new string[DRAWS_LIMIT+1];


        /// <summary>
        /// Number of rows in use in each of matches_2 to matches_7.
        /// </summary>
        public int matches_2_draws, matches_3_draws, matches_4_draws,
            matches_5_draws, matches_6_draws, matches_7_draws;

        /// <summary>
        /// Number of rows in use in best_combos, counting from 1.
        /// </summary>
        public int combos_total;
        /// <summary>
        /// Record which builder ran last. combos_output picks its file name and header from these,
        /// and each of combos_2 to combos_5 sets its own flag and clears the other three.
        /// </summary>
        public bool do_combos_2;
        public bool do_combos_3;
        public bool do_combos_4;
        /// <summary>
        /// combos_all_mod sets do_combos_6, which silences the messages in combos_find4 and
        /// combos_matches2.
        /// </summary>
        public bool do_combos_5;
        public bool do_combos_6;
        /// <summary>
        /// Trim limit chosen by the user; -1 means the trim dialog was cancelled.
        /// </summary>
        public int combos_condition_output;
        /// <summary>
        /// Inputs from combos_all_input; combos_all_OK is false when that dialog was cancelled.
        /// </summary>
        public int combos_all_matches_input;
        public int combos_all_limit_input;
        public int combos_all_sortsize_input;
        public bool combos_all_OK;
        /// <summary>
        /// Inputs from random_analyze_input: the match limit, which is -1 when left blank, and the
        /// number of random sets to generate.
        /// </summary>
        public int combos_matches_input;
        public int combos_sortsize_input;
        public bool combos_OK;
        /// <summary>
        /// Whether a combination path goes on to match counting after the trim step.
        /// </summary>
        public bool combos_find_matches;
        /// <summary>
        /// Non-numeric lines among the first 20 lines of a file that combos_readnums_mod read;
        /// combos_output_mod writes them back as the header.
        /// </summary>
        public string combos_headers;

        /// <summary>
        /// Number of draws that combos_find2 sorts over; analysisnumsrankavg sets it to draws when
        /// it reaches its twelfth group.
        /// </summary>
        public static int combos_drawstosort;

        /// <summary>
        /// Draw history from index 1: the date text, the six numbers in columns 1 to 6, and the
        /// bonus ball. draws is the number of rows filled.
        /// </summary>
        public string[] drawdate = new string[DRAWS_LIMIT+1];
        public int[,] nums = new int[DRAWS_LIMIT+1,NUMSSORTRANGE];
        public int[] xball = new int[DRAWS_LIMIT+1];
        public int draws;

        /// <summary>
        /// Counts per number and per ball, indexed by the number itself and rebuilt by every sort.
        /// </summary>
        public int[] numstotal = new int[NUMLIMIT+1];
        public int[] xballtotal = new int[XLIMIT+1];

        /// <summary>
        /// Rank tables in which row r holds a number in column 1 and its count in column 2. Rows
        /// are ordered by rising count, so row 1 is the least drawn.
        /// </summary>
        public int[,] sortnums = new int[NUMLIMIT+1, 3];
        public int[,] sortxball = new int[XLIMIT+1, 3];

        /// <summary>
        /// Per-number tallies of how often each number fell among the 5, 10 or 20 least drawn
        /// across the groups of analysisnums. Column 1 holds the number and column 2 the tally.
        /// </summary>
        public int[,] bestpicksnums5 = new int[NUMLIMIT+1, 3];
        public int[,] bestpicksnums10 = new int[NUMLIMIT+1, 3];
        public int[,] bestpicksnums20 = new int[NUMLIMIT+1, 3];
        /// <summary>
        /// The same tallies for balls, over the 5, 10 and 15 least drawn in the groups of
        /// analysisxball.
        /// </summary>
        public int[,] bestpicksxball5 = new int[XLIMIT+1, 3];
        public int[,] bestpicksxball10 = new int[XLIMIT+1, 3];
        public int[,] bestpicksxball15 = new int[XLIMIT+1, 3];
        public int[,] bestpicksnumslast75 = new int[NUMLIMIT+1, 3];
        
        /// <summary>
        /// For each draw from 2 on, the ranks its six numbers held among all earlier draws, sorted
        /// ascending.
        /// </summary>
        public int[,] numsrank = new int[DRAWS_LIMIT+1, NUMSSORTRANGE - 1 + 1];
        /// <summary>
        /// Column sums and integer averages of numsrank rows. combosrankavg keeps the averages of
        /// the newest 84 draws for the rank-window builders.
        /// </summary>
        public int[] numsranktot = new int[NUMSSORTRANGE - 1+1];
        public int[] numsrankavg = new int[NUMSSORTRANGE - 1+1];
        public int[] combosrankavg = new int[NUMSSORTRANGE - 1+1];

        /// <summary>
        /// Tables of five columns that lastrankrowdiff_output prints.
        /// </summary>
        private int[,] lastrankrowdiff = new int[RANKROWSTOAVG + 1, NUMSSORTRANGE - 2 + 1];
        private int[,] lastrankrowdifftot = new int[RANKROWSTOAVG + 1, NUMSSORTRANGE - 2 + 1];

        /// <summary>
        /// Cleared when the bundled input file is missing or when a draw is out of range; update
        /// then refuses manual entry.
        /// </summary>
        public bool inputfilefound;

        /// <summary>
        /// Working folder under Documents, set by readnums; every report path is built from it.
        /// </summary>
        public string appPath;

        private BackgroundWorker backgroundWorker1;




        /// <summary>
        /// Progress dialog shown while the enumeration worker runs.
        /// </summary>
        private Dialog4 d1;


        /// <summary>
        /// Runs combos_find_all_nums on a BackgroundWorker and blocks until it finishes, showing a
        /// progress bar of 20 steps. The enumeration writes 20 chunk files and reports progress
        /// once per file, so the bar fills as the files are written.
        /// </summary>
        private void InitializeBackgroundWorker()
        {
            backgroundWorker1 = new BackgroundWorker();
            // Holds the worker so that the blocking wait can poll its IsBusy state.
            IList<BackgroundWorker> m_Workers = new List<BackgroundWorker>();
            
            d1 = new Dialog4();
            d1.pBar1.Minimum = 0;
            d1.pBar1.Maximum = 20;
            d1.pBar1.Value = 0;
            d1.pBar1.Step = 1;
            d1.Show();

            // ProgressChanged is raised on the thread that created the worker, which is the UI
            // thread here, so it only runs while the wait loop pumps messages.
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.WorkerSupportsCancellation = true;
            m_Workers.Add(backgroundWorker1);
            // Starts the work on a pool thread; only the wait below keeps this method from
            // returning early.
            backgroundWorker1.RunWorkerAsync();


            CheckAllThreadsHaveFinishedWorking(m_Workers);

            // Closed only after the worker has finished and the list file has been written.
            d1.Close();
        }

        /// <summary>
        /// This blocks the main thread until all the workers are finished. 
        /// </summary>
        private void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
        {
            // Checks once a second whether any worker is still busy. Application.DoEvents between
            // checks lets progress events and painting run on this thread. Once every worker is
            // idle, the caller's list is emptied.
            bool m_AllFinishedWorking =false;
            while (!m_AllFinishedWorking)
            {
                m_AllFinishedWorking = (from BackgroundWorker worker in m_WorkersWithData
                                        where worker.IsBusy
                                        select worker).ToList().Count == 0;
                Application.DoEvents();
                Thread.Sleep(1000);
            }
            m_WorkersWithData.Clear();
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is already busy.
        /// </summary>
        private void startAsyncButton_Click(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending on the worker; it does not stop code that is
        /// already running.
        /// </summary>
        private void cancelAsyncButton_Click(object sender, EventArgs e)
        {
            backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Handler in the shape of RunWorkerCompleted; when the finished work threw, it shows the
        /// exception's message.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(
            object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
        }

        /// <summary>
        /// Runs on a different thread. Uses BackgroundWorker and runs async.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker is passed on so the enumeration can report progress after each chunk.
            BackgroundWorker worker = sender as BackgroundWorker;

            combos_find_all_nums(worker, e);
        }

        /// <summary>
        /// Runs on the calling thread.
        /// Updates the progress bar to show work being done.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Ignores the reported percentage and advances the bar by one step per report.
            d1.pBar1.PerformStep();
        }









        /// <summary>
        /// Downloads a one-line version file into the program's Documents folder, reads it back and
        /// compares it with VERSION. A failed download, an empty file, a line longer than four
        /// characters or the value 0 each end with a message. A higher number offers to open the
        /// website, and any other value reports that this is the latest version.
        /// </summary>
        public void check_for_updates()
        {
            double check;
            // The file is saved beside the program's other working files, and each download
            // overwrites the previous copy.
            string temppath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            temppath = temppath + "\\Lottery Analyzer Expert CS Australian\\LAECS_Aus_version.txt";
            string s = "Please give this a little while to complete.";
            MessageBox.Show(s);

            try
            {
                /* Setup the web request */
                string url = "http://lottery-updates.example/LAECS_Aus_version.txt";
                // Any exception from the download, not only a network error, ends in the catch
                // with the message.
                WebClient client = new WebClient();

                client.DownloadFile(url, temppath);
            }
            catch (Exception)
            {

                MessageBox.Show("The version check cannot be completed now. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@lottery-updates.example.");
                return;
            }
            // ReadLine returns null for an empty file, which is handled below.
            StreamReader reader2 = new StreamReader(temppath);
            s = reader2.ReadLine();
            reader2.Close();
            if (s == null)
            {
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@lottery-updates.example.");
                return;
            }
            else if (s.Length > 4 || s == "")
            {
                // Text longer than four characters, or empty text, is refused before parsing;
                // "4.3" and "10.5" both pass the length test.
                MessageBox.Show("Invalid information returned from the website. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@lottery-updates.example.");
                return;
            }
            check = Convert.ToDouble(s);
            if (check == 0)
            {
                MessageBox.Show("New version check not complete. There might be a problem with the website. Please check your internet connection, or try again later, or send an email to support@lottery-updates.example.");
                return;
            }
            else if (check > Powerball.VERSION)
            {
                // On No the method just returns; on Yes the site opens in the default browser.
                if (MessageBox.Show("A new version is available. Would you like to visit the website?", "Check for updates",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://lottery-updates.example");
                    return;
                }

            }
            else
            {
                s = "You have the latest version.";
                MessageBox.Show(s);

            }
        }

        /// <summary>
        /// Explains what the bundled result files contain, extracts them, and then loops over an
        /// open-file dialog. For each chosen file whose name starts with 'P', the user picks
        /// sorting by matches, sorting by numbers, or plain viewing in Notepad. The loop ends on
        /// Cancel or when the user declines to open another file.
        /// </summary>
        public void combos_all()
        {
            MessageBox.Show("These combinations were generated from the the total possible for the \r\n" +
                "5 pick numbers for the games, and the the total possible for the\r\n" +
                "5 pick numbers for the Powerball game.\r\n\r\n" 
                + "They were filtered by match number to get these results:\r\n\r\n"
                + "Match: No more than 1-4 numbers matching between sets of numbers.\r\n\r\n"
                + "The match number is to reduce the total set of numbers to a\r\n"
                + "manageable and desirable number of sets of numbers.\r\n\r\n"
                + "The sorted by matches on the right are each set of numbers showing\r\n"
                + "matches against the numbers history.\r\n\r\n"
                + "A lower number there means a possibly better chance of those\r\n"
                + "numbers being good to use.\r\n\r\n"
                + "Use your File Manager and navigate to the folder\r\n"
                + "\"Lottery Analyzer Expert CS Australian/CombosAll\"\r\nto find those numbers");
                                

            // Extraction runs every time this method runs and overwrites earlier copies in the
            // CombosAll folder.
            CombosAll_unzip();

            String directory = appPath + "\\CombosAll";

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.InitialDirectory = directory;
            openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // FilterIndex counts from 1, so 2 preselects the all-files filter.
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            bool repeat = true;
            while (repeat)
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    String fileName, path;
                    fileName = Path.GetFileName(openFileDialog1.FileName);
                    path = Path.GetDirectoryName(openFileDialog1.FileName);
                    // Rebuilds the full path from its folder and file-name parts.
                    path = path + "\\" + fileName;
                    
                    // Only the first character is tested, and the test is case-sensitive, so any
                    // name starting with a capital P is accepted.
                    if (fileName[0] != 'P')
                    {
                        MessageBox.Show("Please make sure you are choosing files that begin with 'PB...'");
                        // continue goes straight back to the file dialog without asking whether to
                        // open another file.
                        continue;
                    }
                    if (MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\n" +"Press NO to just view the file.", "Choose how to sort results",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                    {
                        if (MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\nThis will give you current matches against\r\nthe current history of drawn numbers.\r\n\r\n" +
                        "Press NO to sort an existing file by numbers.\r\n\r\n" + "This will just sort by numbers without\r\nupdating the matches.", "Choose how to sort results",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            combos_sort_by_matches(path);
                        }
                        else
                        {
                            MessageBox.Show("For large files this could take a minute or two.");
                            combos_sort_by_numbers(path);
                        }
                    }
                    else
                    {
                        // Viewing opens the chosen file in Notepad without loading it into
                        // best_combos.
                        System.Diagnostics.Process.Start("Notepad.exe", path );
                    }
                }
                else return;

                if (MessageBox.Show("Would you like to open another Powerball file?", "Open File?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    != DialogResult.Yes)
                {
                    repeat = false;
                }
            }





        }
        /// <summary>
        /// Extracts CombosAll.zip from the program folder into appPath\CombosAll by running the
        /// bundled 7za.exe hidden and waiting for it to exit. The x command keeps folder paths, -y
        /// answers yes to every prompt so existing files are replaced, and -o names the target
        /// folder.
        /// </summary>
        public void CombosAll_unzip()
        {
            String zipfile = Application.StartupPath + "\\" + "CombosAll.zip";
            String unzippath = appPath + "\\CombosAll";
            // The output folder is created first so the archiver has a place to write.
            if (!Directory.Exists(unzippath))
            {
                Directory.CreateDirectory(unzippath);
            }

            System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo();
            start.FileName = Application.StartupPath + "\\7za.exe";
            String quote = "\"";
            // The -o switch and its folder must form one argument with no space between them, so
            // the whole pair goes inside one set of quotes to keep a folder name with spaces
            // intact.
            unzippath = quote + "-o" + unzippath + quote;
            start.Arguments = "x -y " + quote + zipfile + quote + " " + unzippath;
            start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo = start;
            proc.Start();
            // Blocks the UI thread until the archiver exits, then waits one more second before
            // returning.
            proc.WaitForExit();
            Thread.Sleep(1000);
        }
        /// <summary>
        /// Copies the bundled CombosAll folder into appPath through the native copy_combos_all,
        /// after making sure the target folder exists, and shows any message text the copy returns.
        /// </summary>
        public void copyCombosAll()
        {
            string path_source = Application.StartupPath + "\\CombosAll";
            string path_target = appPath + "\\Combos All";
            
            if (!Directory.Exists(path_target))
            {
                Directory.CreateDirectory(path_target);
            }
            // PtrToStringAnsi reads the returned pointer as a null-terminated ANSI string.
            string result = Marshal.PtrToStringAnsi(copy_combos_all(path_source, path_target));
            if (result != "")
            {
                MessageBox.Show(result);
            }
        }

        /// <summary>
        /// Sets appPath and makes sure the working copy of the draw file exists and is not empty.
        /// It then parses the file into drawdate, nums and xball, checks every draw's ranges, and
        /// finally writes the PB_numberstest.txt listing. A range failure stops before that
        /// listing, leaving the parsed draws loaded and inputfilefound false.
        /// </summary>
        public void readnums()
        {
            int i, j;
            bool out_of_range;
            String line;

            string[] split = new string[20];

            char[] splitChar = { ' ' };
            inputfilefound = true;
            String outputPath;
            outputPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            outputPath = outputPath + "\\Lottery Analyzer Expert CS Australian";

            // Every other path in the class is built from appPath, so readnums has to run before
            // those methods; the constructor ensures it does.
            appPath = outputPath;
            string source_path = Application.StartupPath + "\\" + "aus_powerballnumbers.txt";

 
            if (!Directory.Exists(outputPath))
            {
                Directory.CreateDirectory(outputPath);
            }
            outputPath = outputPath + "\\aus_powerballnumbers.txt";

            // A missing working file is created from the copy in the program folder.
            if (!File.Exists(outputPath))
            {
                copyFile(source_path, outputPath);
            }
            else if (new System.IO.FileInfo(outputPath).Length == 0)
            {
                // An empty working file, for example one left by a failed web update, is replaced
                // by the bundled copy.
                MessageBox.Show("The Powerball input file in the working folder\r\n\r\n"
                    + "'Documents\\Lottery Analyzer Expert CS Australian'is reading empty.\r\n\r\n"
                    + "Now copying the initial input file from the application path.");
                copyFile(source_path, outputPath);

            }

            // Skipped when copyFile could not find the bundled file; printnums still runs with
            // whatever draws the arrays already hold.
            if (inputfilefound)
            {
                string date;
                StreamReader Reader = new StreamReader(outputPath);
                // draws starts at 1 as the next free row and is stepped back once after the loop,
                // so it ends as the number of rows filled.
                draws = 1;

                // A short or malformed line throws, and the reader is closed on the way out.
                try
                {
                    while ((line = Reader.ReadLine()) != null)
                    {
                        // Splitting on single spaces leaves empty strings between runs of spaces,
                        // and the loop below moves the non-empty tokens to the front. "3
                        // 01/05/2020  7" becomes "3", "01/05/2020" and "7" in slots 0 to 2,
                        // followed by stale entries that are never read.
                        split = line.Split(splitChar);

                        int k = -1;
                        for (i = 0; i < split.Length; i++)
                        {
                            if (split[i] != "")
                            {
                                k++;
                                split[k] = split[i];
                            }
                        }

                        // Skips blank lines and the "Draw" header that printnums writes. A data
                        // line is read as token 0 for the draw number (ignored), token 1 for the
                        // date, tokens 2 to 7 for the six numbers and token 8 for the ball.
                        if (line != "" && split[0] != "Draw")
                        {
                            drawdate[draws] = split[1];
                            j = 2;
                            for (i = 1; i <= 6; i++)
                            {
                                // Convert.ToInt32 throws on text that is not a number, which ends
                                // the read through the finally below.
                                nums[draws, i] = Convert.ToInt32(split[j]);

                                j++;
                            }
                            xball[draws] = Convert.ToInt32(split[8]);


                            draws++;
                        }

                    }
                }
                finally
                {
                    Reader.Close();
                }
                draws--;


                // The range-test file is rewritten on every load. It stays empty when every draw
                // passes and otherwise holds the first draw that fails.
                outputPath = appPath + "\\" + "PB_numbersrangetest.txt";
                StreamWriter outFile = new StreamWriter(outputPath);

                for (i = 1; i <= draws; i++)
                {
                    // A main number passes from 0 to 45, so 0 can mark an empty slot, and a ball
                    // passes from 1 to 45. Draws after LAST_CHANGE_DRAW_NUMBER must also keep
                    // their numbers within 40 and their ball within 20, so draw 900 with a 42
                    // fails while draw 500 with a 42 passes.
                    out_of_range = false;
                    line = drawdate[i];
                    date = drawdate[i];
                    for (j = 1; j <= 6; j++)
                    {
                        if (nums[i, j] < 0 || nums[i, j] > Powerball.NUMLIMIT)
                        {
                            out_of_range = true;
                        }
                        else if (i > Powerball.LAST_CHANGE_DRAW_NUMBER && nums[i, j] > Powerball.NUMS_FILTER)
                            {
                                out_of_range = true;
                            }


                            // Numbers under 10 get an extra space, so every number takes four
                            // characters after the date.
                            if (nums[i, j] < 10)
                        {
                            line = line + " ";
                        }
                        line = line + "  " + nums[i, j].ToString();
                    }
                    if (xball[i] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  " + xball[i].ToString();
                    if (xball[i] < 1 || xball[i] > Powerball.XLIMIT)
                    {
                        out_of_range = true;
                    }
                    else if (i > Powerball.LAST_CHANGE_DRAW_NUMBER && xball[i] > Powerball.XBALL_FILTER)
                    {
                        out_of_range = true;
                    }
                    // The first failing draw is written to the test file and reported by date, and
                    // the method ends without running printnums.
                    if (out_of_range)
                    {
                        outFile.WriteLine(line);           // Write to test file
                        inputfilefound = false;
                        line = "Input file for Powerball has out of range numbers\r\n" + "for date " + date;
                        MessageBox.Show(line);
                        outFile.Close();
                        return;
                    }

                }

                outFile.Close();

            }

            printnums();
        }
        /// <summary>
        /// Writes the loaded draws to PB_numberstest.txt in the layout readnums parses: a header
        /// starting with "Draw", then one line per draw with its number, date, six numbers and
        /// ball.
        /// </summary>
        public void printnums()
        {
            String line;
            int k, m;

            StreamWriter outFile = new StreamWriter(appPath + "\\PB_numberstest.txt");

            line = "Draw  Date         1   2   3   4   5   6  PB\r\n";
            outFile.WriteLine(line);
            for (k = 1; k <= draws; k++)
            {
                // The draw number and its padding take six characters for draws below 10000: "1"
                // gets five spaces, "100" three and "1000" two.
                line = k.ToString() + "  ";

                if (k < 10)
                {
                    line = line + " ";
                }
                if (k < 100)
                {
                    line = line + " ";

                }
                if (k < 1000)
                {
                    line = line + " ";
                }

                line = line + drawdate[k];
                // Each number takes four characters, such as "   7" or "  23", so the columns line
                // up.
                for (m = 1; m <= 6; m++)
                {
                    if (nums[k, m] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  " + nums[k, m].ToString();
                }
                if (xball[k] < 10)
                {
                    line = line + " ";
                }
                line = line + "  " + xball[k].ToString();

                outFile.WriteLine(line);
            }
            outFile.Close();
        }
        /// <summary>
        /// Puts each draw's six numbers in ascending order and rewrites each date from yyyymmdd to
        /// mm/dd/yyyy. The exchange sort never compares a zero, so zero slots keep their positions
        /// while the other numbers are ordered around them: 5, 0, 3 becomes 3, 0, 5.
        /// </summary>
        public void sort_input_file()
        {
            int temp;

            for (int k = 1; k <= draws; k++)
            {
                for (int i = 1; i <= 6; i++)
                {
                    for (int j = i + 1; j <= 6; j++)
                    {
                        if (nums[k, i] > nums[k, j] && nums[k, i] != 0 && nums[k, j] != 0)
                        {
                            temp = nums[k, i];
                            nums[k, i] = nums[k, j];
                            nums[k, j] = temp;
                        }
                    }
                }

                // The date must be at least eight characters long or Substring throws; "20200105"
                // becomes "01/05/2020".
                String month, day, year;
                String s;

                s = drawdate[k];
                year = s.Substring(0, 4);
                month = s.Substring(4, 2);
                day = s.Substring(6, 2);
                drawdate[k] = month + "/" + day + "/" + year;
            }
        }
        /// <summary>
        /// Copies a text file line by line. When the source is missing it clears inputfilefound,
        /// shows a message and writes nothing, which readnums checks next.
        /// </summary>
        public void copyFile(String src, String dest)
        {
            if (!File.Exists(src))
            {
                inputfilefound = false;
                MessageBox.Show("Input file for Powerball Not Found");
                return;
            }
            String line;

            StreamReader reader = new StreamReader(src);      // Reader for input file
            StreamWriter writer = new StreamWriter(dest);       // Writer for copy file
            // WriteLine ends every copied line with the platform newline, including the last line.
            while ((line = reader.ReadLine()) != null)
            {
                writer.WriteLine(line);                         // Write to copy file
            }
            reader.Close();
            writer.Close();
        }
        /// <summary>
        /// Adds draws in one of two ways. The user can download a whole new working file and reload
        /// it through readnums, or type one draw into a dialog, which is appended to the working
        /// file and to the in-memory arrays. Manual entry needs inputfilefound, so it is refused
        /// after a failed load.
        /// </summary>
        public void update()
        { // update file
            String ms, ds, yds, numbers;

            String date;


            Dialog6_pb_update f = new Dialog6_pb_update();

            String outputPath;
            outputPath = appPath + "\\" + "aus_powerballnumbers.txt";
            String msg = "Select Yes to update the Powerball input file from the web.\r\n\r\n" +
                "If so, give it a minute to complete.\r\n\r\n" +
                "Select No to update manually.";
            // Yes takes the web path and returns at its end; No falls through to manual entry.
            if (MessageBox.Show(msg, "Download from the web?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string url = "http://lottery-updates.example/aus_powerballnumbers.txt";
                WebClient client = new WebClient();

                // Replaces the working file in full once the whole download is taken, so a failed
                // one leaves it as it was. The in-memory draws are then reloaded from it, or from
                // the bundled file when the result is empty.
                try
                {
                    File.WriteAllBytes(outputPath, client.DownloadData(url));
                }
                catch (WebException)
                {
                    // Only WebException is caught here; any other exception from the download or
                    // the write propagates.
                    MessageBox.Show("Your file could not be downloaded now. There might be a problem with the website. Please check your internet connection, or try again later.");
                    return;
                }

                if (new System.IO.FileInfo(outputPath).Length == 0)
                {
                    // readnums then finds the empty file and copies the bundled input back in.
                    MessageBox.Show("Your file did not download correctly. It is showing empty.");
                    readnums();
                }
                else
                {
                    readnums();
                    MessageBox.Show("Your file should be updated now.");
                }
                return;
            }
            if (inputfilefound)
            {
                bool loop = true;

                // The dialog reopens after an incomplete entry, and the loop ends once one draw is
                // stored or on Cancel.
                while (loop)
                { 
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        

                        bool ok = true;

                        ms = f.listBox1.Text;
                        ds = f.listBox3.Text;
                        yds = f.listBox5.Text;

                        String n1, n2, n3, n4, n5, n6, xb;

                        n1 = f.listBox7.Text;
                        n2 = f.listBox8.Text;
                        n3 = f.listBox9.Text;
                        n4 = f.listBox10.Text;
                        n5 = f.listBox11.Text;
                        n6 = f.listBox19.Text;
                        xb = f.listBox12.Text;

                        // Every list box must have a selection; the selected values are then taken
                        // as they are shown.
                        if (ms == "" || ds == "" || yds == "" || n1 == "" || n2 == "" || n3 == "" || n4 == "" || n5 == "" || n6 == "" || xb == "")
                        {
                            ok = false;
                            MessageBox.Show("You must select a month, day, year and numbers");
                        }
                        else if (ok == true)
                        {

                            // Opened in append mode so that the new draw goes after the existing
                            // lines.
                            StreamWriter outFile = new StreamWriter(outputPath, true);
                            // draws is raised first so the new draw lands in the next free row,
                            // which the lines below then fill and describe.
                            draws++;
                            nums[draws, 1] = Convert.ToInt32(n1);
                            nums[draws, 2] = Convert.ToInt32(n2);
                            nums[draws, 3] = Convert.ToInt32(n3);
                            nums[draws, 4] = Convert.ToInt32(n4);
                            nums[draws, 5] = Convert.ToInt32(n5);
                            nums[draws, 6] = Convert.ToInt32(n6);
                            xball[draws] = Convert.ToInt32(xb);

                            // The date is kept as a single token such as "01/05/2020", so readnums
                            // reads it back as token 1.
                            date = ms + "/";
                            date = date + ds + "/";
                            date = date + yds;

                            drawdate[draws] = date;
                            // Built in the same layout as printnums, so readnums parses it on the
                            // next load: the draw number padded to six characters, the date, each
                            // number four characters wide, and then the ball.
                            numbers = draws.ToString();
                            if (draws < 10)
                            {
                                numbers = numbers + " ";
                            }
                            if (draws < 100)
                            {
                                numbers = numbers + " ";

                            }
                            if (draws < 1000)
                            {
                                numbers = numbers + " ";

                            }

                            numbers = numbers + "  " + drawdate[draws];
                            for (int k = 1; k <= 6; k++)
                            {
                                if (nums[draws, k] < 10)
                                {
                                    numbers = numbers + " ";
                                }
                                numbers = numbers + "  " + nums[draws, k].ToString();
                            }
                            if (xball[draws] < 10)
                            {
                                numbers = numbers + " ";
                            }
                            numbers = numbers + "  " + xball[draws].ToString();

                            outFile.WriteLine(numbers);
                            outFile.Close();
                            MessageBox.Show("Your Powerball input file should be updated now.");

                            loop = false;
                        }
                    }
                    else
                    {
                        f.Close();
                        loop = false;
                    }
                }
            }
            else
            {

                // Reached when the last load failed; PB_numbersrangetest.txt names the first draw
                // that was out of range.
                String output;
                
                output = "The Powerball input file was not found or there is\r\n" + 
                "some bad data in it.\r\n\r\nCheck PB_numbersrangetest.txt";
                MessageBox.Show(output);
            }
        }
        /// <summary>
        /// Finds the number subsets shared between pairs of draws and lets the user order them by
        /// totals or by numbers. The result goes to one of two files, which matches_output opens in
        /// Notepad.
        /// </summary>
        public void matches()
        {
            String path1, path2;
            path1 = appPath + "\\" + "PB_matchestotals.txt";
            path2 = appPath + "\\" + "PB_matchesnumbers.txt";
            MessageBox.Show("Give this a minute to complete.\r\n"
                + "It depends on the processing speed of your computer.\r\n\r\n"
                + "You'll be notified when it is done.");
            matches_find2();
            if (MessageBox.Show("Press YES to sort the results by totals.\r\n\r\n" +
                "Press NO to sort the results by numbers.", "Choose how to sort results",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                matches_sort_totals();
                matches_output(path1);
            }
            else
            {
                matches_sort_nums();
                matches_output(path2);
            }
            MessageBox.Show("Finished");
        }
        /// <summary>
        /// Compares every pair of draws, i before j, and collects each distinct subset of numbers
        /// they share into the table for its size, from 2 to 6, with a total per subset. Six shared
        /// numbers with the same non-zero ball go to matches_7 instead of matches_6. Zero slots
        /// never count as shared.
        /// </summary>
        public void matches_find2()
        {
            int i, j, k, l, m, match_count;

            // matches[m] holds the m-th shared number in the order of draw i's columns; only slots
            // 1 to 6 are ever filled.
            int[] matches = new int[7 + 1];


            // All six tables are cleared, so a second run starts from nothing.
            for (i = 1; i <= MATCHES_2_LIMIT; i++)
            {
                for (j = 1; j <= 4; j++)
                {
                    matches_2[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_3_LIMIT; i++)
            {
                for (j = 1; j <= 5; j++)
                {
                    matches_3[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_4_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    matches_4[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_5_LIMIT; i++)
            {
                for (j = 1; j <= 7; j++)
                {
                    matches_5[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_6_LIMIT; i++)
            {
                for (j = 1; j <= 8; j++)
                {
                    matches_6[i, j] = 0;
                }
            }
            for (i = 1; i <= MATCHES_7_LIMIT; i++)
            {
                for (j = 1; j <= 9; j++)
                {
                    matches_7[i, j] = 0;
                }
            }

            matches_2_draws = 0;
            matches_3_draws = 0;
            matches_4_draws = 0;
            matches_5_draws = 0;
            matches_6_draws = 0;
            matches_7_draws = 0;

            for (i = 1; i <= draws; i++)
            {
                // last_pair marks the final comparison for draw i, after which every row then in
                // the tables gets its flag set.
                bool last_pair = false;
                for (j = i + 1; j <= draws; j++)
                {
                    if (j == draws)
                    {
                        last_pair = true;
                    }
                    for (l = 1; l <= 6; l++)
                    {
                        matches[l] = 0;
                    }

                    match_count = 0;
                    m = 0;

                    for (k = 1; k <= 6; k++)
                    {
                        for (l = 1; l <= 6; l++)
                        {
                            // The numbers within one draw are distinct, so the count is the size
                            // of the intersection. Draws 3 9 14 22 31 40 and 9 12 22 31 35 38
                            // share 9, 22 and 31, giving 3.
                            if (nums[i, k] == nums[j, l] && nums[i, k] != 0 && nums[j, l] != 0)
                            {
                                m++;
                                match_count++;
                                matches[m] = nums[i, k];
                            }
                        }
                    }
                    if (match_count == 2)
                    {
                        // Each call passes the subset size, the ball flag, the totals column and
                        // the flag column, and gets back the row count, which may have grown.
                        matches_2_draws = matches_find2_matches_count(match_count, 0, xball[j], matches, 
                            matches_2_draws, matches_2, 2, 3, 4);
                    }
                    else if (match_count == 3)
                    {
                        matches_3_draws = matches_find2_matches_count(match_count, 0, xball[j], matches, 
                            matches_3_draws, matches_3, 3, 4, 5);
                    }
                    else if (match_count == 4)
                    {
                        matches_4_draws = matches_find2_matches_count(match_count, 0, xball[j], matches, 
                            matches_4_draws, matches_4, 4, 5, 6);

                    }
                    else if (match_count == 5)
                    {
                        matches_5_draws = matches_find2_matches_count(match_count, 0, xball[j], matches, 
                            matches_5_draws, matches_5, 5, 6, 7);

                    }
                    else if (match_count == 6 && xball[i] != xball[j])
                    {

                            // Six shared numbers with different balls are stored as a six-number
                            // subset. Equal balls only count as a seven when they are not zero, so
                            // a pair with six shared numbers and two zero balls falls into neither
                            // branch.
                            matches_6_draws = matches_find2_matches_count(match_count, 0, xball[j], matches, 
                                matches_6_draws, matches_6, 6, 7, 8);

                    }
                    else if (match_count == 6 && xball[i] == xball[j] && xball[j] != 0)
                    {
                            // Passing 7 makes the lookup require six shared numbers and an equal
                            // ball in column 7.
                            match_count = 7;
                            matches_7_draws = matches_find2_matches_count(match_count, 1, xball[j], matches, 
                                matches_7_draws, matches_7, 6, 8, 9);
                    }
                    // Once a row's flag is 1, finding the same subset again no longer raises its
                    // total. So a subset's total counts the later draws that share it with the
                    // first draw i where it appeared; pairs found while scanning a later i leave
                    // it unchanged.
                    if (last_pair == true)
                    {

                        for (m = 1; m <= matches_2_draws; m++)
                        {
                            matches_2[m, 4] = 1;
                        }
                        for (m = 1; m <= matches_3_draws; m++)
                        {
                            matches_3[m, 5] = 1;
                        }
                        for (m = 1; m <= matches_4_draws; m++)
                        {
                            matches_4[m, 6] = 1;
                        }
                        for (m = 1; m <= matches_5_draws; m++)
                        {
                            matches_5[m, 7] = 1;
                        }
                        for (m = 1; m <= matches_6_draws; m++)
                        {
                            matches_6[m, 8] = 1;
                        }
                        for (m = 1; m <= matches_7_draws; m++)
                        {
                            matches_7[m, 9] = 1;
                        }
                    }
                }
            }

            // Reports how many distinct subsets each table holds, not how many pairs of draws
            // produced them.
            MessageBox.Show("Matches 2 = " + matches_2_draws.ToString() + "\r\n"
                + "\r\n" + "Matches 3 = " + matches_3_draws.ToString()
                + "\r\n" + "\r\n" + "Matches 4 = " + matches_4_draws.ToString()
                + "\r\n" + "\r\n" + "Matches 5 = " + matches_5_draws.ToString()
                + "\r\n" + "\r\n" + "Matches 6 = " + matches_6_draws.ToString()
                + "\r\n" + "\r\n" + "Matches 7 = " + matches_7_draws.ToString());

        }
        /// <summary>
        /// Looks the subset up in a match table and either raises an existing row's total or
        /// appends a new row with a total of 1. Returns the row count, which is one higher when a
        /// row was added.
        /// </summary>
        public int matches_find2_matches_count(int matches_count, int set_xball, int xball_j, int[] matches, int matches_draws, 
            int[,] matches_array, int columns, int totals, int already_totaled)
        {
            int l, k, p, m;
            // Only read when a row was found, so its starting value does not matter.
            int match = 1;
            l = 0;
            for (m = 1; m <= matches_draws; m++)
            {
                l = 0;
                // The double loop counts equal pairs between the stored subset and the new one, so
                // order does not matter: stored 5 12 and new 12 5 give 2 and match.
                for (k = 1; k <= columns; k++)
                {
                    for (p = 1; p <= columns; p++)
                    {
                        if (matches_array[m, k] == matches[p])
                        {
                            l++;
                        }
                    }
                }
                // For the seven-match table, all six numbers must match and the stored ball must
                // equal this draw's ball for the count to reach 7.
                if (set_xball == 1 && xball_j == matches_array[m, columns +1] && l == 6)
                {
                    l++;
                }
                if (l == matches_count)
                {
                    match = m;
                    break;
                }
            }

            // l holds the count from the last row checked, so it equals matches_count only when
            // the loop broke on a match; with no rows yet it is 0.
            if (l == matches_count)
            {
                // A row whose flag is set keeps its total; see matches_find2 for when flags are
                // set.
                if (matches_array[match, already_totaled] == 0)
                {
                    matches_array[match, totals]++;
                }
            }
            else
            {
                // The new subset goes in the next row, together with the ball for the seven-match
                // table and a first total of 1.
                matches_draws++;
                for (k = 1; k <= columns; k++)
                {
                    matches_array[matches_draws, k] = matches[k];
                }
                if (set_xball == 1)
                {
                    matches_array[matches_draws, columns + 1] = xball_j;
                }
                matches_array[matches_draws, totals]++;

            }
            return matches_draws;
        }
        /// <summary>
        /// Orders each table by total, highest first, and then orders rows of equal total by their
        /// numbers, column by column. The column passes rely on rows with equal totals already
        /// sitting together after the first sort.
        /// </summary>
        public void matches_sort_totals()
        {

            matches_sort_totals_matches(matches_2_draws, matches_2, 3);
            matches_sort_totals_matches(matches_3_draws, matches_3, 4);
            matches_sort_totals_matches(matches_4_draws, matches_4, 5);
            matches_sort_totals_matches(matches_5_draws, matches_5, 6);
            matches_sort_totals_matches(matches_6_draws, matches_6, 7);
            matches_sort_totals_matches(matches_7_draws, matches_7, 8);

            matches_sort_totals_columns(matches_2_draws, matches_2, 2, 3);
            matches_sort_totals_columns(matches_3_draws, matches_3, 3, 4);
            matches_sort_totals_columns(matches_4_draws, matches_4, 4, 5);
            matches_sort_totals_columns(matches_5_draws, matches_5, 5, 6);
            matches_sort_totals_columns(matches_6_draws, matches_6, 6, 7);
            matches_sort_totals_columns(matches_7_draws, matches_7, 7, 8);
        }
        /// <summary>
        /// Exchange sort that puts higher totals first, so totals 3, 7, 5 become 7, 5, 3. Each swap
        /// carries columns 1 through the totals column; the flag column after it stays with the row
        /// position.
        /// </summary>
        public void matches_sort_totals_matches(int matches_draws, int[,] matches_array, int totals)
        {
            int[] temp = new int[8 + 1];

            for (int k = 1; k <= matches_draws; k++)
            {
                for (int m = k + 1; m <= matches_draws; m++)
                {
                    if (matches_array[k, totals] < matches_array[m, totals])
                    {
                        for (int p = 1; p <= totals; p++)
                        {
                            temp[p] = matches_array[k, p];
                            matches_array[k, p] = matches_array[m, p];
                            matches_array[m, p] = temp[p];
                        }

                    }
                }
            }
        }
        /// <summary>
        /// For each column r in turn, sorts ascending on column r among rows that agree on every
        /// earlier column and share a total, which yields ascending order by numbers within each
        /// total. Rows 9 14, 3 20 and 3 8 with equal totals end as 3 8, 3 20, 9 14.
        /// </summary>
        public void matches_sort_totals_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int[] temp = new int[8 + 1];

            for (int r = 1; r <= columns; r++)
            {
                for (int k = 1; k <= matches_draws; k++)
                {
                    for (int m = k + 1; m <= matches_draws; m++)
                    {
                        int p;
                        bool go_ahead = true;
                        // Two rows are only swapped when every column to the left of r already
                        // agrees.
                        for (p = 2; p <= r; p++)
                        {
                            if (matches_array[k, p - 1] != matches_array[m, p - 1])
                            {
                                go_ahead = false;
                            }

                        }
                        if (matches_array[k, totals] != matches_array[m, totals])
                        {
                            go_ahead = false;
                        }

                        if (go_ahead == true && matches_array[k, r] > matches_array[m, r])
                        {
                            for (p = 1; p <= totals; p++)
                            {

                                temp[p] = matches_array[k, p];
                                matches_array[k, p] = matches_array[m, p];
                                matches_array[m, p] = temp[p];


                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same column-by-column sort as matches_sort_totals_columns but without the
        /// equal-total test, so each table ends up ordered only by its numbers.
        /// </summary>
        public void matches_sort_nums()
        {
            matches_sort_nums_columns(matches_2_draws, matches_2, 2, 3);
            matches_sort_nums_columns(matches_3_draws, matches_3, 3, 4);
            matches_sort_nums_columns(matches_4_draws, matches_4, 4, 5);
            matches_sort_nums_columns(matches_5_draws, matches_5, 5, 6);
            matches_sort_nums_columns(matches_6_draws, matches_6, 6, 7);
            matches_sort_nums_columns(matches_7_draws, matches_7, 7, 8);
        }
        /// <summary>
        /// Sorts on column 1, then on column 2 among rows with the same column 1, and so on through
        /// the last number column. Each swap moves the whole row through the totals column.
        /// </summary>
        public void matches_sort_nums_columns(int matches_draws, int[,] matches_array, int columns, int totals)
        {
            int[] temp = new int[8 + 1];
            for (int r = 1; r <= columns; r++)
            {
                for (int k = 1; k <= matches_draws; k++)
                {

                    for (int m = k + 1; m <= matches_draws; m++)
                    {
                        int j;
                        bool go_ahead = true;
                        for (j = 2; j <= r; j++)
                        {
                            if (matches_array[k, j - 1] != matches_array[m, j - 1])
                            {
                                go_ahead = false;
                            }

                        }
                        if (go_ahead == true && matches_array[k, r] > matches_array[m, r])
                        {
                            for (j = 1; j <= totals; j++)
                            {

                                temp[j] = matches_array[k, j];
                                matches_array[k, j] = matches_array[m, j];
                                matches_array[m, j] = temp[j];


                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes the six tables side by side, one rank per line, filling each table's group while
        /// the rank is within that table's row count. It stops after the line where the rank has
        /// reached every table's count, so an empty run still writes one line, and then opens the
        /// file in Notepad.
        /// </summary>
        public void matches_output(String path)
        {
            String s;

            StreamWriter matches_file = new StreamWriter(path);


            s = "This is the result of finding the combinations of numbers that have won.\r\n";
            s = s + "The winning numbers were analyzed to find how many only 2 numbers, 3 numbers,\r\n"
             + "4 numbers, 5 numbers, 6 numbers, and 7 numbers have occurred on different drawings.\r\n"
             + "The more matches that are found decreases the odds of those numbers showing up again,\r\n"
             + "especially for 5, 6 and 7 number matches.\r\n\r\n";
            matches_file.WriteLine(s);

            s = "          2                    3                        4                            5                              6                                  7";
            matches_file.WriteLine(s);
            s = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals         Matches                 Totals\r\n\r\n";
            matches_file.WriteLine(s);

            // MATCHES_3_LIMIT bounds the loop because matches_3 has the most rows; the break below
            // normally ends it well before that.
            for (int i = 1; i <= MATCHES_3_LIMIT; i++)
            {
                s = i.ToString();
                if (i < 10)
                {
                    s = s + " ";
                }
                if (i < 100)
                {
                    s = s + " ";
                }
                if (i < 1000)
                {
                    s = s + " ";
                }

                // Each number takes two characters plus two spaces, and each total is padded to
                // three characters and followed by five spaces, so the groups keep a fixed width.
                s = s + "   ";

                if (i <= matches_2_draws)
                {
                    for (int k = 1; k <= 2; k++)
                    {
                        if (matches_2[i, k] < 10)
                        {
                            s = s + " ";
                        }
                        s = s + matches_2[i, k].ToString();
                        s = s + "  ";
                    }
                    s = s + "   ";
                    s = s + matches_2[i, 3].ToString();
                    if (matches_2[i, 3] < 10)
                    {
                        s = s + " ";
                    }
                    if (matches_2[i, 3] < 100)
                    {
                        s = s + " ";
                    }
                    s = s + "     ";
                }
                else
                {
                    s = s + "                   ";
                }

                if (i <= matches_3_draws)
                {
                    for (int k = 1; k <= 3; k++)
                    {
                        if (matches_3[i, k] < 10)
                        {
                            s = s + " ";
                        }
                        s = s + matches_3[i, k].ToString();
                        s = s + "  ";
                    }
                    s = s + "   ";
                    s = s + matches_3[i, 4].ToString();
                    if (matches_3[i, 4] < 10)
                    {
                        s = s + " ";
                    }
                    if (matches_3[i, 4] < 100)
                    {
                        s = s + " ";
                    }
                    s = s + "     ";
                }

                if (i <= matches_4_draws)
                {
                    for (int k = 1; k <= 4; k++)
                    {
                        if (matches_4[i, k] < 10)
                        {
                            s = s + " ";
                        }
                        s = s + matches_4[i, k].ToString();
                        s = s + "  ";
                    }
                    s = s + "   ";
                    s = s + matches_4[i, 5].ToString();
                    if (matches_4[i, 5] < 10)
                    {
                        s = s + " ";
                    }
                    if (matches_4[i, 5] < 100)
                    {
                        s = s + " ";
                    }
                    s = s + "     ";
                }

                if (i <= matches_5_draws)
                {
                    for (int k = 1; k <= 5; k++)
                    {
                        if (matches_5[i, k] < 10)
                        {
                            s = s + " ";
                        }
                        s = s + matches_5[i, k].ToString();
                        s = s + "  ";
                    }
                    s = s + "   ";
                    s = s + matches_5[i, 6].ToString();
                    if (matches_5[i, 6] < 10)
                    {
                        s = s + " ";
                    }
                    if (matches_5[i, 6] < 100)
                    {
                        s = s + " ";
                    }
                    s = s + "     ";
                }
                else
                {
                    s = s + "                               ";
                }

                if (i <= matches_6_draws)
                {
                    for (int k = 1; k <= 6; k++)
                    {
                        if (matches_6[i, k] < 10)
                        {
                            s = s + " ";
                        }
                        s = s + matches_6[i, k].ToString();
                        s = s + "  ";
                    }
                    s = s + "   ";
                    s = s + matches_6[i, 7].ToString();
                    if (matches_6[i, 7] < 10)
                    {
                        s = s + " ";
                    }
                    if (matches_6[i, 7] < 100)
                    {
                        s = s + " ";
                    }
                    s = s + "     ";
                }
                else
                {
                    s = s + "                                   ";
                }

                // The seven-match group prints the six numbers and the ball from columns 1 to 7,
                // then the total from column 8.
                if (i <= matches_7_draws)
                {
                    for (int k = 1; k <= 7; k++)
                    {
                        if (matches_7[i, k] < 10)
                        {
                            s = s + " ";
                        }
                        s = s + matches_7[i, k].ToString();
                        s = s + "  ";
                    }
                    s = s + "   ";
                    s = s + matches_7[i, 8].ToString();
                }

                matches_file.WriteLine(s);
                if (i >= matches_2_draws && i >= matches_3_draws && i >= matches_4_draws
                && i >= matches_5_draws && i >= matches_6_draws && i >= matches_7_draws)
                {
                    break;
                }

            }

            matches_file.Close();
            System.Diagnostics.Process.Start("Notepad.exe", path);
        }

        /// <summary>
        /// Runs analysisnums, then builds every increasing choice of five positions from 1 to 20
        /// and stores the numbers at those positions of bestpicksnums20. bestpicks_output has
        /// ordered that table by how often each number ranked among the 20 least drawn. The result
        /// is 15,504 five-number sets.
        /// </summary>
        public void combos_find()
        {
            int i, j, a, b, c, d, e;
            analysisnums();

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                // Clears columns 1 to 5 only.
                for (int k = 1; k <= NUMSSORTRANGE - 2; k++)
                {
                    best_combos[i, k] = 0;
                }
            }

            i = 0;
            j = 1;
            combos_total = 0;

            // Each loop variable is a gap. a is 1 plus v, and each later position is one past the
            // previous plus its own gap, so a to e are strictly increasing and each choice comes
            // from exactly one set of gaps.
            for (int v = 0; v <= COMBOS_LIMIT - 5; v++)
            {
                for (int w = 0; w <= COMBOS_LIMIT - 5; w++)
                {
                    for (int x = 0; x <= COMBOS_LIMIT - 5; x++)
                    {
                        for (int y = 0; y <= COMBOS_LIMIT - 5; y++)
                        {
                            for (int z = 0; z <= COMBOS_LIMIT - 5; z++)
                            {
                                a = j + v;
                                b = a + 1 + w;
                                c = b + 1 + x;
                                d = c + 1 + y;
                                e = d + 1 + z;


                                // Once the row count passes the limit, the method reports and
                                // stops; with 15,504 sets this branch is not reached.
                                if (i <= BEST_COMBOS_LIMIT)
                                {
                                    // The bound on e alone would be enough, since a to e increase;
                                    // for example, gaps 0 0 0 0 15 give positions 1 2 3 4 20.
                                    if (a <= COMBOS_LIMIT - 4 && b <= COMBOS_LIMIT - 3 && c <= COMBOS_LIMIT - 2
                                        && d <= COMBOS_LIMIT - 1 && e <= COMBOS_LIMIT)
                                    {
                                        i++;
                                        combos_total++;
                                        best_combos[i, 1] = bestpicksnums20[a, 1];
                                        best_combos[i, 2] = bestpicksnums20[b, 1];
                                        best_combos[i, 3] = bestpicksnums20[c, 1];
                                        best_combos[i, 4] = bestpicksnums20[d, 1];
                                        best_combos[i, 5] = bestpicksnums20[e, 1];
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(combos_total.ToString() + " total combinations were found." + "\r\n\r\nPlese wait while " +
                                        "the program trims those numbers to where no more than your entered number match for all combination.");
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found." + "\r\n\r\nPlese wait while " +
                "the program trims those numbers to where no more than your entered number match for all combination.");
        }

        public void test2()
        {
            test();
        }

        /// <summary>
        /// Entry point for the full six-number enumeration. Yes shows the precomputed bundled
        /// results through combos_all. No asks for a match limit from 1 to 4, generates the chunk
        /// files or reuses existing ones, trims them chunk by chunk, counts matches, writes a dated
        /// results file and opens it.
        /// </summary>
        public void combos_all_mod()
        {
            // Set before anything else so that the generator and matcher called below stay silent.
            do_combos_6 = true;
            MessageBox.Show("This method generates the total possible combinations for the 6 pick numbers 1-40.\r\n\r\n" +
                "Then those combinations are trimmed so that no more than 1-4 numbers match between each set of numbers. " +
                "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on your compter.");

            if (MessageBox.Show("The results of the different combinations of matches\r\nand limits have already been calculated and stored\r\nwith the application.\r\n\r\n"
                + "Select Yes to see these.\r\n\r\n" + "Select NO to run the operations again.", "Choose operation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                combos_all();
            }
            else
            {
                combos_all_input();

                if (combos_all_OK)
                {
                    MessageBox.Show("Your results file will open when the command prompt has finished operations.\r\n\r\n" +
                        "It will be located in the 'Documents\\Lottery Numbers All' folder.");
                    String path2;
                    // The time uses a dot instead of a colon because a file name cannot contain a
                    // colon.
                    string d = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");
                    string s = "\\PB_AUS_combos_all_Matches_" + combos_all_matches_input.ToString() +
                        "_" + d + "_.txt";
                    path2 = appPathAll + s;
                    // combos_find_all_nums writes the list file last, so its presence means a
                    // complete set of chunk files is ready to reuse.
                    if (!File.Exists(appPathAll + "\\numbers\\combosall_files_pb_aus.txt"))
                    {
                        MessageBox.Show("The numbers must be generated because either this is the first time " +
                            "this option was chosen, or some of the files were deleted.");
                        InitializeBackgroundWorker();
                    }
                    else
                    {
                        MessageBox.Show("The numbers don't have to be generated because this option was chosen before, and none of the files were deleted.");
                        combos_files_read("combosall_files_pb_aus.txt");
                    }



                    // combos_all_input only leaves combos_all_OK true with a value from 1 to 4, so
                    // the branch below is taken whenever this point is reached.
                    combos_condition_output = combos_all_matches_input;
                    MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found." +
                    "\r\n\r\nThe main application will be unresponsive while control goes to the command prompt window.\r\n\r\n" +
                    "The output can now be seen in the command prompt window." +
                    "\r\n\r\nThere will be 20 'Sort By Match' iterations in the command prompt window.\r\n\r\n" +
                    "Quit the operation by \"X\"ing out of the command prompt window");
                    if (combos_condition_output != -1)
                    {
                        Dialog10_trim_info dialog10 = new Dialog10_trim_info();
                        dialog10.Show();
                        Application.DoEvents();
                        // Wait blocks the UI thread while the trimming runs; the single DoEvents
                        // before it lets the info dialog paint first.
                        Task.Factory.StartNew(() => combos_trim3(combos_condition_output)).Wait();
                        // Runs on the UI thread after the trim, on the trimmed all_combos_nums.
                        combos_matches2();
                        dialog10.Close();
                        combos_output_all_nums2(path2);
                        MessageBox.Show("Finished.\r\n\r\n" +
                            "Your result file will now open.\r\n\r\n" +
                            "It is located in the 'Documents\\Lottery Numbers All' folder.");

                        System.Diagnostics.Process.Start("Notepad.exe", path2);
                    }
                }
            }
        }

        /// <summary>
        /// Spins without sleeping until the named file exists in the numbers folder, and returns at
        /// once if it already does.
        /// </summary>
        public void files_written(string filename)
        {
            do
            {

            } while (!File.Exists(appPathAll + "\\numbers\\" + filename));
        }

        /// <summary>
        /// Loads a saved results file into best_combos and recounts its matches on a task while the
        /// UI polls. combos_output_mod then saves the result under a name the user picks.
        /// </summary>
        public void combos_sort_by_matches(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while matches for the numbers are found and sorted ...");

                System.Windows.Forms.Application.EnableVisualStyles();
                Dialog9_trim_info dialog9 = new Dialog9_trim_info();
                dialog9.Show();
                Application.DoEvents();
                // The UI thread stays in the loop below, refreshing the progress bar and pumping
                // messages every TASK_SLEEP milliseconds until the task finishes.
                var matching = Task.Factory.StartNew(() => combos_matches());
                while (!matching.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                dialog9.Close();
                combos_output_mod();
            }
        }

        /// <summary>
        /// Works like combos_sort_by_matches, but sorts the loaded rows with the native sort_cmb
        /// instead of recounting matches.
        /// </summary>
        public void combos_sort_by_numbers(string path)
        {
            if (combos_readnums_mod(path))
            {
                MessageBox.Show("Please wait while the numbers are sorted ...");

                System.Windows.Forms.Application.EnableVisualStyles();
                Dialog9_trim_info dialog9 = new Dialog9_trim_info();
                dialog9.Show();
                Application.DoEvents();
                var sorting = Task.Factory.StartNew(() => combos_sort());
                while (!sorting.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                dialog9.Close();
                combos_output_mod();
            }
        }

        /// <summary>
        /// Reads a results file into best_combos and combos_headers. An empty path asks the user
        /// for a file, and Cancel returns false with the tables left as they were. Each data line
        /// must read rank, six numbers, then "Matches X numbers Y numbers of times", as
        /// combos_output_mod and combos_output write it.
        /// </summary>
        public bool combos_readnums_mod(string path2)
        {
            int i, j, k;
            bool continu;
            String path, fileName, line;

            string[] split = new string[80];
            char[] splitChar = { ' ' };

            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            fileName = "";
            path = "";

            if (path2 == "")
            {
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    fileName = Path.GetFileName(openFileDialog1.FileName);
                    path = Path.GetDirectoryName(openFileDialog1.FileName);
                    path = path + "\\" + fileName;
                    continu = true;
                }
                else
                {
                    continu = false;
                }

            }
            else
            {
                path = path2;
                continu = true;
            }

            if (continu)
            {
                StreamReader Reader = new StreamReader(path);
                // combos_total and the headers restart here; rows past the new count keep old data
                // that is never read.
                combos_total = 0;
                k = 0;
                combos_headers = "";
                // A malformed data row throws, and the reader is closed on the way out.
                try
                {
                    while ((line = Reader.ReadLine()) != null)
                    {
                        k++;
                        split = line.Split(splitChar);

                        int m = -1;
                        for (i = 0; i < split.Length; i++)
                        {
                            if (split[i] != "")
                            {
                                m++;
                                split[m] = split[i];
                            }
                        }
                        // A line whose first token is not an integer is not data. A blank line
                        // compacts to an empty first token and also lands here.
                        try
                        {
                            Convert.ToInt32(split[0]);
                        }
                        catch (Exception)
                        {
                            // Only header lines among the first 20 lines are kept, each followed
                            // by a line break.
                            if (k <= 20)
                            {
                                combos_headers = combos_headers + line + "\r\n";
                            }
                            continue;
                        }

                        combos_total++;
                        j = 1;
                        // Tokens 1 to 6 are the six numbers.
                        for (i = 1; i <= 6; i++)
                        {
                            best_combos[combos_total, i] = Convert.ToInt32(split[j]);
                            j++;
                        }
                        line = "";
                        // The seven tokens after the numbers read "Matches X numbers Y numbers of
                        // times". The second token is the match level, kept in column 7, and the
                        // fourth is its count, kept in column 8.
                        for (i = 1; i <= 7; i++)
                        {
                            if (i == 2)
                            {
                                best_combos[combos_total, 7] = Convert.ToInt32(split[j]);
                            }
                            if (i == 4)
                            {
                                best_combos[combos_total, 8] = Convert.ToInt32(split[j]);
                            }

                            line = line + split[j] + " ";
                            j++;
                        }
                    }
                }
                finally
                {
                    Reader.Close();
                }
            }
            return continu;
        }
        /// <summary>
        /// Asks for a file name and writes combos_headers followed by one line per best_combos row,
        /// in the layout combos_readnums_mod reads back. After writing, it offers to run
        /// combos_check against the rows, then opens the file in Notepad.
        /// </summary>
        public void combos_output_mod()
        {
            int i, j;
string line2 = "Make sure you save the results in a '.txt' file that begins\r\n" + "with 'PB' to view the file later with this option";
            MessageBox.Show(line2);
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.Filter = "Text Files | *.txt";
            savefile.DefaultExt = "txt";

            if (savefile.ShowDialog() == DialogResult.OK)
            {
                // The writer wraps the stream returned by the dialog and closes it when the writer
                // is closed.
                StreamWriter outFile = new StreamWriter(savefile.OpenFile());

                string path = savefile.FileName;

                line2 = combos_headers;

                outFile.WriteLine(line2);
                for (i = 1; i <= combos_total; i++)
                {
                    // The rank and its padding take five characters for ranks below 100000,
                    // followed by six spaces.
                    line2 = i.ToString();
                    if (i < 10)
                    {
                        line2 = line2 + " ";
                    }
                    if (i < 100)
                    {
                        line2 = line2 + " ";
                    }
                    if (i < 1000)
                    {
                        line2 = line2 + " ";
                    }
                    if (i < 10000)
                    {
                        line2 = line2 + " ";
                    }
                    line2 = line2 + "      ";
                    // Each number takes four characters, with its padding placed before the two
                    // spaces.
                    for (j = 1; j <= 6; j++)
                    {
                        if (best_combos[i, j] < 10)
                        {
                            line2 = line2 + " ";
                        }
                        line2 = line2 + "  ";
                        line2 = line2 + best_combos[i, j].ToString();
                    }
                    line2 = line2 + "    Matches " + best_combos[i, 7] + " numbers "
                    + best_combos[i, 8] + " numbers of times";
                    outFile.WriteLine(line2);
                }
                outFile.Close();
                line2 = "Press YES to check the current winning numbers\r\nagainst the results of this operation.\r\n\r\n" + "Press NO to just view the file.";
                if (MessageBox.Show(line2, "Check results against current winning numbers?",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.Yes)
                {
                    combos_check();
                }
                System.Diagnostics.Process.Start("Notepad.exe", path);
            }
        }

        /// <summary>
        /// Shows Dialog2 until the user enters a whole number from 1 to 4 or cancels. On Cancel the
        /// defaults of -1 stay in place, and combos_all_OK tells the caller which case occurred.
        /// </summary>
        public void combos_all_input()
        {
            String matches_num;


            bool repeat;
            Dialog2 dialog2 = new Dialog2();
            combos_all_matches_input = -1;
            combos_all_limit_input = -1;
            combos_all_sortsize_input = -1;
            repeat = true;

            while (repeat)
            {
            // Reset on every pass, so only the Cancel branch leaves it false.
            combos_all_OK = true;
            if (dialog2.ShowDialog() == DialogResult.OK)
            {
                matches_num = dialog2.Matches.Text;
                if (matches_num == "")
                {
                    MessageBox.Show("You must enter the number of matches.");
                }
                else
                {
                    try
                    {
                        // Parsed once only to test it; a bad value reopens the dialog.
                        int.Parse(matches_num);
                    }
                    // Handle condition
                    catch
                    {
                        MessageBox.Show("Please enter a valid number.");
                        continue;
                    }

                    combos_all_matches_input = Convert.ToInt32(matches_num);
                    if (combos_all_matches_input < 1 || combos_all_matches_input > 4)
                    {
                        MessageBox.Show("Please enter a number between 1 and 4 for the match input.");
                    }
                    else
                    {
                        repeat = false;
                        dialog2.Close();
                    }
                }
            }
            else
            {
                combos_all_OK = false;
                break;
            }
            }

            dialog2.Close();
        }
        /// <summary>
        /// Lists every increasing set of six numbers from 1 to 40, 3,838,380 in all, in
        /// lexicographic order. Every 200,000 sets are written to a numbered chunk file, and
        /// finally a list file records the total and the chunk names. That makes 19 full chunks and
        /// a last one of 38,380 sets, so progress is reported 20 times.
        /// </summary>
        public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
        {
            int i, j;
            string path;

            // Clears the chunk table and the working table before the run.
            for (i = 1; i <= ALL_COMBOS_SIZE; i++)
	        {
		        for (j = 1; j <= 6; j++)
		        {
                    all_combos[i, j] = 0;
		        }
	        }

            for (i = 1; i < ALL_COMBOS_LIMIT_NUMS; i++)
            {
                for (j = 1; j <= 8; j++)
                {
                    all_combos_nums[i, j] = 0;
                }
            }

            string filename = "PB_AUS_combosall_nums_";

            i = 0;
            j = 1;
            int i2 = 0;
            combos_total = 0;
            combos_total_all = 0;
            all_combos_total = 0;
            // Ranks and file numbering restart for each run.
            all_nums_count = 1;
            combos_files_total = 1;


            if (!Directory.Exists(appPathAll))
            {
                Directory.CreateDirectory(appPathAll);
            }
            if (!Directory.Exists(appPathAll + "\\numbers"))
            {
                Directory.CreateDirectory(appPathAll + "\\numbers");
            }

            // Counts the reports, so the progress dialog's 20 steps match the 20 chunk files.
            int progress = 0;

            // Uses six gap loops, each from 0 to 34, as combos_find does. a1 is 1 plus a, and each
            // later number is one past the previous plus its gap, so every increasing set comes
            // from exactly one set of gaps. That is 35 to the sixth power, about 1.84 billion
            // passes, most of which fail the bounds test.
            for (int a = 0; a <= 34; a++)
            {
                for (int b = 0; b <= 34; b++)
                {
                    for (int c = 0; c <= 34; c++)
                    {
                        for (int d = 0; d <= 34; d++)
                        {
                            for (int e0 = 0; e0 <= 34; e0++)
                            {
                                for (int f = 0; f <= 34; f++)
                                {
                                    int a1 = j + a;
                                    int b1 = a1 + 1 + b;
                                    int c1 = b1 + 1 + c;
                                    int d1 = c1 + 1 + d;
                                    int e1 = d1 + 1 + e0;
                                    int f1 = e1 + 1 + f;

                                    // When the chunk is full, the else branch writes it out; the
                                    // current candidate has not been stored yet at that point.
                                    if (i < BEST_COMBOS_LIMIT)
                                    {
                                        // The test that matters is f1 at most 40, since the
                                        // numbers increase; for example, all gaps 0 give 1 2 3 4 5
                                        // 6.
                                        if (a1 <= ALL_COMBOS_LIMIT - 5 && b1 <= ALL_COMBOS_LIMIT - 4 && c1 <= ALL_COMBOS_LIMIT - 3
                                            && d1 <= ALL_COMBOS_LIMIT - 2 && e1 <= ALL_COMBOS_LIMIT - 1 && f1 <= ALL_COMBOS_LIMIT)
                                        {
                                            i++;
                                            // combos_total counts rows in the current chunk and i
                                            // is its last row; both restart when the chunk is
                                            // written out.
                                            combos_total++;
                                            all_combos[i, 1] = a1;
                                            all_combos[i, 2] = b1;
                                            all_combos[i, 3] = c1;
                                            all_combos[i, 4] = d1;
                                            all_combos[i, 5] = e1;
                                            all_combos[i, 6] = f1;
                                        }
                                    }
                                    else
                                    {
                                        // Stepping f back makes the loop revisit this candidate
                                        // after the flush, so no set is lost. i restarts so the
                                        // next chunk fills all_combos from row 1.
                                        f--;
                                        i = 0;
                                        
                                        i2++;
                                        string chunk_filename = filename + i2.ToString() + ".txt";
                                        path = appPathAll + "\\numbers\\" + chunk_filename;
                                        // combos_total is the size of the chunk just filled, which
                                        // is 200,000 here.
                                        all_combos_total = all_combos_total + combos_total;
                                        // An existing chunk file is kept as it is and not
                                        // rewritten.
                                        if (!File.Exists(path))
                                        {
                                            // The writing runs on a pool task, and this worker
                                            // thread waits for it to finish before reusing
                                            // all_combos.
                                            Task.Factory.StartNew(() => combos_output_all_nums(path)).Wait();
                                        }

                                        Application.DoEvents();
                                        // The value passed rises by one each time, but the handler
                                        // only steps the bar.
                                        worker.ReportProgress(progress++);


                                        combos_files[combos_files_total] = chunk_filename;
                                        combos_files_total++;
                                        combos_total = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Writes the partly filled last chunk that the loop leaves behind.
            i2++;
            string last_chunk_filename = filename + i2.ToString() + ".txt";
            path = appPathAll + "\\numbers\\" + last_chunk_filename;
            all_combos_total = all_combos_total + combos_total;
            if (!File.Exists(path))
            {
                Task.Factory.StartNew(() => combos_output_all_nums(path)).Wait();
            }

            Application.DoEvents();
            worker.ReportProgress(progress++);
            // Stored without raising the count, so combos_files_total ends up equal to the number
            // of chunk files.
            combos_files[combos_files_total] = last_chunk_filename;

            // Written last, after every chunk exists; combos_all_mod takes the presence of this
            // file to mean the chunks are complete.
            Task.Factory.StartNew(() => combos_files_print("combosall_files_pb_aus.txt", all_combos_total)).Wait();


        }

        /// <summary>
        /// Writes the total on the first line, then combos_files entries 1 to combos_files_total,
        /// one per line.
        /// </summary>
        private void combos_files_print(string filename, int total)
        {
            StreamWriter outFile = new StreamWriter(appPathAll + "\\numbers\\" + filename);
            outFile.WriteLine(total.ToString());
            for (int k = 1; k <= combos_files_total; k++)
            {
                outFile.WriteLine(combos_files[k]);
            }
            outFile.Close();
        }

        /// <summary>
        /// Reads back what combos_files_print wrote. Names are read until the end of the file or a
        /// blank line, and the count is stepped back after the loop, so 20 names leave the counter
        /// at 21 and then 20.
        /// </summary>
        private void combos_files_read(string filename)
        {
            String line;

            StreamReader Reader = new StreamReader(appPathAll + "\\numbers\\" + filename);
            line = Reader.ReadLine();    // first line is total draws
            all_combos_total = Convert.ToInt32(line);
            combos_files_total = 1;
            while ((line = Reader.ReadLine()) != null && line != "")
            {
                combos_files[combos_files_total] = line;
                combos_files_total++;
            }
            combos_files_total--;
            Reader.Close();

        }

        /// <summary>
        /// Appends the sets from one chunk file into all_combos_nums, starting at row start, and
        /// returns how many rows it added. Lines whose first token is not an integer are skipped
        /// and reading stops at the first blank line. Only columns 1 to 6 are written, so columns 7
        /// and 8 keep their earlier values.
        /// </summary>
        private int combos_all_readnums(int start, String filename)
        {
            String line;
            string[] split = new string[80];
            char[] splitChar = { ' ' };

            int rows = 0;
            StreamReader Reader = new StreamReader(appPathAll + "\\numbers\\" + filename);

            while ((line = Reader.ReadLine()) != null && line != "")
            {
                split = line.Split(splitChar);

                int k = -1;
                for (int i = 0; i < split.Length; i++)
                {
                    if (split[i] != "")
                    {
                        k++;
                        split[k] = split[i];
                    }
                }
                try
                {
                    Convert.ToInt32(split[0]);
                }
                catch (Exception)
                {
                    continue;
                }

                rows++;

                int j = 1;
                for (int i = 1; i <= 6; i++)
                {
                    all_combos_nums[start, i] = Convert.ToInt32(split[j]);
                    j++;
                }
                start++;

            }
            Reader.Close();

            return rows;
        }
        /// <summary>
        /// Writes the first combos_total rows of all_combos as five-number lines under a header.
        /// Each rank is offset by combos_total_all, padded to eight characters and followed by
        /// three spaces.
        /// </summary>
        public void combos_output_all(String path)
        {
            int i, j, k;
            String line;

            StreamWriter outFile = new StreamWriter(path);

            line = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n";
            line = line + "Rank          Numbers 1-5\r\n\r\n";
            outFile.WriteLine(line);

            for (i = 1; i <= combos_total; i++)
            {
                k = i + combos_total_all;
                line = k.ToString();

                if (k < 10)
                {
                    line = line + " ";
                }
                if (k < 100)
                {
                    line = line + " ";
                }
                if (k < 1000)
                {
                    line = line + " ";
                }
                if (k < 10000)
                {
                    line = line + " ";
                }
                if (k < 100000)
                {
                    line = line + " ";
                }
                if (k < 1000000)
                {
                    line = line + " ";
                }
                if (k < 10000000)
                {
                    line = line + " ";
                }
                line = line + "   ";
                for (j = 1; j <= 5; j++)
                {
                    if (all_combos[i, j] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  ";
                    line = line + all_combos[i, j].ToString();
                }
                outFile.WriteLine(line);
            }
            outFile.Close();
        }
        /// <summary>
        /// Writes the current chunk of all_combos to one chunk file, without a header, so every
        /// line reads back as data. Ranks start at all_nums_count and continue from the previous
        /// chunk, so the second chunk prints ranks 200001 to 400000 for rows 1 to 200000.
        /// </summary>
        public void combos_output_all_nums(String path)
        {
            int i, j;

            string line;

            StreamWriter outFile = new StreamWriter(path);

            i = all_nums_count;
            j = 1;
            while (i <= (all_nums_count + combos_total - 1))
            {
                line = i.ToString();

                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }
                if (i < 100000)
                {
                    line = line + " ";
                }
                if (i < 1000000)
                {
                    line = line + " ";
                }
                if (i < 10000000)
                {
                    line = line + " ";
                }
                line = line + "   ";
                for (int k = 1; k <= 6; k++)
                {
                    if (all_combos[j, k] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  ";
                    line = line + all_combos[j, k].ToString();
                }
                outFile.WriteLine(line);
                i++;
                j++;
            }

            // Advanced after writing so that the next chunk's ranks follow on.
            all_nums_count = all_nums_count + combos_total;
            outFile.Close();
        }
        /// <summary>
        /// Writes the trimmed and matched all_combos_nums rows in the layout combos_readnums_mod
        /// reads: rank, six numbers and "Matches X numbers Y numbers of times". A timestamp line
        /// follows the rows.
        /// </summary>
        public void combos_output_all_nums2(String path)
        {
            int j;
            String line;


            StreamWriter outFile = new StreamWriter(path);

            line = "These combinations were generated from the the total possible for the 6 pick numbers for the game specified.\r\n\r\n";
            line = line + "Rank          Numbers 1-6\r\n\r\n";
            outFile.WriteLine(line);
            for (long i = 1; i <= all_combos_total; i++)
            {
                line = i.ToString();

                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }
                if (i < 100000)
                {
                    line = line + " ";
                }
                if (i < 1000000)
                {
                    line = line + " ";
                }
                if (i < 10000000)
                {
                    line = line + " ";
                }
                line = line + "   ";
                for (j = 1; j <= 6; j++)
                {
                    if (all_combos_nums[i, j] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  ";
                    line = line + all_combos_nums[i, j].ToString();
                }
                line = line + "    Matches " + all_combos_nums[i, 7].ToString() + " numbers "
                    + all_combos_nums[i, 8].ToString() + " numbers of times";
                outFile.WriteLine(line);
            }
            

            // The backslashes make the slash and colon literal; unescaped, a custom format string
            // replaces them with the culture's date and time separators.
            string s = DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
            outFile.WriteLine("\r\n" + s + "\r\n");
            outFile.Close();
        }

        /// <summary>
        /// Runs the average-rank path. combos_find2 builds the sets, the user picks a trim limit
        /// from 0 to 4, native trimming runs on one task and match counting on another, and
        /// combos_output and combos_check finish the job. Cancelling the trim dialog skips trimming
        /// and asks whether to go on with all sets.
        /// </summary>
        public void combos_2()
        {
            // Exactly one of the four flags ends up set, which combos_output uses to choose its
            // file and header.
            do_combos_2 = true;
            do_combos_3 = do_combos_4 = do_combos_5 = false;

            MessageBox.Show("The program will now find the best combinations to pick from the numbers\r\n"
            + "rank averages (for numbers 1-40) with each set of numbers matching no\r\n"
            + "more than 4 numbers between sets of numbers. Fianlly, the results are\r\n"
            + "matched and sorted against the history of drawn numbers.\r\n\r\n"
            + "The speed of this operation depends on the speed of your computer.");

            combos_find2();
            combos_condition_output = combos_trim_input(4);
            form1.Refresh();
            System.Windows.Forms.Application.EnableVisualStyles();

            Dialog9_trim_info dialog9 = new Dialog9_trim_info();
            dialog9.Show();
            Application.DoEvents();
            // The task runs combos_trim, which does nothing for -1, while the UI thread polls it
            // below.
            var trim = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trim.IsCompleted)
            {
                dialog9.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            // -1 means the trim dialog was cancelled, so the user chooses between matching the
            // untrimmed sets and stopping.
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {

                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n"
                    + "numbers history for the total draws.");

                // Brings the progress dialog back to the front after the message box.
                dialog9.Activate();
                var matching = Task.Factory.StartNew(() => combos_matches());

                while (!matching.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                dialog9.Close();
                MessageBox.Show("Finished");
                // combos_output writes PB_combos2.txt from the matched rows, and combos_check then
                // lets the user test numbers against them.
                combos_output();
                combos_check();
            }
            else
            {
                dialog9.Close();
            }


        }

        /// <summary>
        /// Takes the six average ranks of the last 84 draws and builds every set whose ranks lie
        /// within ±3 of them, up to 7^6 = 117,649 sets, each mapped to numbers through sortnums.
        /// Sets taking one rank twice are skipped.
        /// </summary>
        public void combos_find2()
        {
            int[] ranks = new int[NUMSSORTRANGE];
            
            // analysisnumsrankavg rebuilds numsrank. When there are at least 84 draws, it copies
            // the 84-draw averages into combosrankavg and sets combos_drawstosort to draws.
            analysisnumsrankavg();
            // Ranks numbers by count over combos_drawstosort draws. With fewer than 84 draws that
            // value keeps its earlier setting, 0 at first, and a value of 0 counts no draws.
            sort(combos_drawstosort);


            // Set the ranks array to the combosrankavg array
            for (int i = 1; i <= 6; i++)
            {
                ranks[i] = combosrankavg[i];
            }

            combos_total = 0;

            for (int i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }


            int range_limit = 3;

            // Each index walks a window of seven ranks centred on its average. An average of 5
            // gives ranks 2 to 8, which map through sortnums to the numbers with the 2nd to 8th
            // lowest counts.
            for (int i = ranks[1] - range_limit; i <= ranks[1] + range_limit; i++)
            {
                for (int j = ranks[2] - range_limit; j <= ranks[2] + range_limit; j++)
                {
                    for (int k = ranks[3] - range_limit; k <= ranks[3] + range_limit; k++)
                    {
                        for (int l = ranks[4] - range_limit; l <= ranks[4] + range_limit; l++)
                        {
                            for (int m = ranks[5] - range_limit; m <= ranks[5] + range_limit; m++)
                            {
                                for (int n = ranks[6] - range_limit; n <= ranks[6] + range_limit; n++)
                                {
                                    // Neighbouring windows can share a rank, and a row taking one
                                    // rank twice would hold one number twice.
                                    if (new[] { i, j, k, l, m, n }.Distinct().Count() < 6)
                                        continue;
                                    // Ranks below 1 or above 45 are shown in a message, and the
                                    // set is still stored after it.
                                    if (    i < 1 || j < 1 || k < 1 || l < 1 || m < 1
                                         || n < 1 || i > NUMLIMIT || j > NUMLIMIT || k > NUMLIMIT
                                         || l > NUMLIMIT || m > NUMLIMIT || n > NUMLIMIT)
                                    {
                                        MessageBox.Show(i.ToString() + " " + j.ToString() + " " + k.ToString() + " " + l.ToString()
                                            + " " + m.ToString() + " " + n.ToString());
                                    }

                                    combos_total++;
                                    // Ranks become numbers through column 1 of sortnums, so the
                                    // sets depend on the sort just done.
                                    best_combos[combos_total, 1] = sortnums[i, 1];
                                    best_combos[combos_total, 2] = sortnums[j, 1];
                                    best_combos[combos_total, 3] = sortnums[k, 1];
                                    best_combos[combos_total, 4] = sortnums[l, 1];
                                    best_combos[combos_total, 5] = sortnums[m, 1];
                                    best_combos[combos_total, 6] = sortnums[n, 1];


                                }
                            }
                        }
                    }
                }
            }
            // combos_total leaves out the sets that were skipped for a repeated rank.
            MessageBox.Show(combos_total.ToString() + " total combinations were found."
                + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\n"
                + "than your entered number match between sets of numbers.");
        }
        /// <summary>
        /// Follows the same flow as combos_2, but the sets come from combos_find3's predicted ranks
        /// and the results go to PB_combos3.txt.
        /// </summary>
        public void combos_3()
        {
            do_combos_3 = true;
            do_combos_2 = do_combos_4 = do_combos_5 = false;
            MessageBox.Show("This method attempts to predict the next ranks of the sorted numbers 1-40.\r\n\r\n" +
                "Then the best combinations are picked from the sorted numbers of the predicted ranks.\r\n\r\n" +
                "The results are trimmed according to your input, then matched and sorted\r\n" +
                "against the total history of drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on the speed of your computer.");

            combos_find3();
            combos_condition_output = combos_trim_input(4);
            form1.Refresh();
            System.Windows.Forms.Application.EnableVisualStyles();

            Dialog9_trim_info dialog9 = new Dialog9_trim_info();
            dialog9.Show();
            Application.DoEvents();
            var trim = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trim.IsCompleted)
            {
                dialog9.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {

                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n"
                    + "numbers history for the total draws.");

                dialog9.Activate();
                var matching = Task.Factory.StartNew(() => combos_matches());

                while (!matching.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                dialog9.Close();
                MessageBox.Show("Finished");
                combos_output();
                combos_check();
            }
            else
            {
                dialog9.Close();
            }


        }

        /// <summary>
        /// Takes the rank row of one draw, spreads it out, and builds sets of numbers from windows
        /// of seven ranks around those predicted ranks. The ranks come from numsrank, rebuilt by
        /// analysisnumsrank, and are mapped to numbers through sortnums after a fresh sort over all
        /// draws.
        /// </summary>
        public void combos_find3()
        {
            int[] ranks = new int[NUMSSORTRANGE];
            int[] avg_temp = new int[NUMSSORTRANGE];
            int[] topnumsranktot = new int[NUMSSORTRANGE];
            bool printresults = false;
            analysisnumsrank(printresults);

            for (int i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }



            for (int i = 1; i <= 6; i++)
            {
                numsranktot[i] = 0;
                topnumsranktot[i] = 0;
            }
            // Sums the newest 84 numsrank rows into numsranktot and the newest 83 into
            // topnumsranktot.
            for (int i = draws; i > draws - RANKROWSTOAVG; i--)
            {
                for (int j = 1; j <= 6; j++)
                {
                    numsranktot[j] = numsranktot[j] + numsrank[i, j];
                    if (i > draws - RANKROWSTOAVG + 1)
                    {
                        topnumsranktot[j] = topnumsranktot[j] + numsrank[i, j];
                    }
                }
            }

            /* Get the last rank from the total ranks - topnumsranktot */
            for (int i = 1; i <= 6; i++)
            {
                // The difference between the two sums is the rank row of the oldest of those 84
                // draws, draw number draws minus 83.
                avg_temp[i] = numsranktot[i] - topnumsranktot[i];
                // A floor of 4 keeps the lowest window, rank minus 3, at 1 or more.
                if (avg_temp[i] < 4)
                {
                    avg_temp[i] = 4;
                }


            }

            /* Sort the ranks from lowest to highest */
            int temp2 = 1;
            for (int i = 1; i <= 6; i++)
            {
                for (int j = i + 1; j <= 6; j++)
                {
                    if (avg_temp[i] > avg_temp[j])
                    {
                        temp2 = avg_temp[i];
                        avg_temp[i] = avg_temp[j];
                        avg_temp[j] = temp2;

                    }
                }
            }

            /* Set the minimum difference to 4 between the ranks*/
            for (int i = 1; i <= 6; i++)
            {
                // Walking upward, each rank is pushed to at least 4 above the one before it, and
                // any rank above 37 is cut to 37. For example, 4 5 6 20 22 40 becomes 4 8 12 20 24
                // 37.
                if (i <= 5 && avg_temp[i + 1] - avg_temp[i] < 4)
                {
                    avg_temp[i + 1] = avg_temp[i] + 4;
                }
                if (avg_temp[i] > 37)
                {
                    avg_temp[i] = 37;
                }

            }

            /* Set the upper limit ranks for 6-1*/
            String line;
            line = "Next rank row = ";
            int diff = 1;
            // From position 6 down, caps the ranks at 37, 33, 29, 25, 21 and 17, which are 40
            // minus 3, 7, 11 and so on, leaving four ranks of room per position. The example row 4
            // 8 12 20 24 37 is within every cap and stays unchanged.
            for (int i = 6; i >= 1; i--)
            {
                // Together with the floor of 4, these caps keep every window of rank plus and
                // minus 3 within ranks 1 to 40.
                if (avg_temp[i] > NUMS_FILTER - ((diff * 4) - 1))
                {
                    avg_temp[i] = NUMS_FILTER - ((diff * 4) - 1);
                }
                diff++;
                line = line + i.ToString() + " = " + avg_temp[i].ToString() + "  ";
            }

            // analysisnumsrank left sortnums holding the ranking from before draw 2, so it is
            // rebuilt over all draws before ranks are mapped to numbers.
            sort(draws);

            line = "The predicted ranks =   ";
            for (int i = 1; i <= NUMSSORTRANGE - 1; i++)
            {
                ranks[i] = avg_temp[i];
                line = line + i.ToString() + " = " + avg_temp[i].ToString() + "    ";
            }

            combos_total = 0;


            // use a range below and above
            int range_limit = 3;
            // Each window covers the predicted rank plus and minus 3, so a predicted rank of 4
            // gives ranks 1 to 7.
            for (int i = ranks[1] - range_limit; i <= ranks[1] + range_limit; i++)
            {
                for (int j = ranks[2] - range_limit; j <= ranks[2] + range_limit; j++)
                {
                    for (int k = ranks[3] - range_limit; k <= ranks[3] + range_limit; k++)
                    {
                        for (int l = ranks[4] - range_limit; l <= ranks[4] + range_limit; l++)
                        {
                            for (int m = ranks[5] - range_limit; m <= ranks[5] + range_limit; m++)
                            {
                                for (int n = ranks[6] - range_limit; n <= ranks[6] + range_limit; n++)
                                {

                                    // Only neighbouring positions are tested for sharing a rank.
                                    if  (i != j && j != k && k != l && l != m && m != n)
                                    {

                                        combos_total++;
                                        best_combos[combos_total, 1] = sortnums[i, 1];
                                        best_combos[combos_total, 2] = sortnums[j, 1];
                                        best_combos[combos_total, 3] = sortnums[k, 1];
                                        best_combos[combos_total, 4] = sortnums[l, 1];
                                        best_combos[combos_total, 5] = sortnums[m, 1];
                                        best_combos[combos_total, 6] = sortnums[n, 1];
                                    }
                                }

                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found."
                + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\n"
                + "than your entered number match between sets of numbers.");
        }
        /// <summary>
        /// Follows the same flow as combos_2, but the sets are 100,000 random picks from
        /// combos_find4 and the results go to PB_combos4.txt.
        /// </summary>
        public void combos_4()
        {
            do_combos_4 = true;
            do_combos_2 = do_combos_3 = do_combos_5 = false;
            MessageBox.Show("This method generates 100,000 random sets of numbers for the\r\n" +
                "6 pick numbers 1-40.\r\n\r\n" +
                "The results are trimmed according to your input, then matched\r\n" +
                "and sorted against the total history of drawn numbers.\r\n\r\n" +
                "This method may be better than just doing quick picks\r\n" +
                "because it sorts by matches to give you the lowest\r\n" +
                "matches.\r\n\r\n" +
                "This method takes a little longer than the other\r\n" +
                "Best Combinations methods, so please wait.\r\n\r\n" +
                "The speed of this operation depends on the speed of\r\n" +
                "your computer");

            combos_find4();
            combos_condition_output = combos_trim_input(4);
            form1.Refresh();

            System.Windows.Forms.Application.EnableVisualStyles();

            Dialog9_trim_info dialog9 = new Dialog9_trim_info();
            dialog9.Show();
            Application.DoEvents();
            var trim = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trim.IsCompleted)
            {
                dialog9.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {

                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n"
                    + "numbers history for the total draws.");


                dialog9.Activate();
                var matching = Task.Factory.StartNew(() => combos_matches());

                while (!matching.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                dialog9.Close();
                MessageBox.Show("Finished");
                combos_output();
                combos_check();
            }
            else
            {
                dialog9.Close();
            }


        }

        /// <summary>
        /// Fills best_combos with 100,000 random sets of six distinct numbers from 1 to 40, kept in
        /// the order drawn rather than sorted.
        /// </summary>
        public void combos_find4()
        {
            int i, j;
            combos_total = 0;

            for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }


            // One Random instance serves the whole run, so all sets come from one sequence.
            Random rnd1 = new Random();
            for (int ii = 1; ii <= 100000; ii++)
            {
                combos_total++;
                for (j = 1; j <= 6; j++)
                {
                    // Random.Next takes an exclusive upper bound, so NUMS_FILTER + 1 lets 40 be
                    // drawn.
                    best_combos[combos_total, j] = rnd1.Next(1, NUMS_FILTER + 1);
                    for (i = j - 1; i >= 1; i--)
                    {
                        while (best_combos[combos_total, j] == best_combos[combos_total, i])
                        {
                            best_combos[combos_total, j] = rnd1.Next(1, NUMS_FILTER + 1);
                            // After each redraw the scan restarts from the previous column, so the
                            // new value is checked against every earlier pick in the row before
                            // the loop moves on.
                            i = j - 1;
                        }
                    }
                }
            }

            // The count message is skipped when do_combos_6 is set.
            if (!do_combos_6)
            {
                MessageBox.Show(combos_total.ToString() + " total combinations were found."
                  + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\n"
                  + "than your entered number match between sets of numbers.");
            }
        }

        /// <summary>
        /// Follows the same flow as combos_2, but the rank windows sit one lower, coming from
        /// combos_find5, and the results go to PB_combos5.txt.
        /// </summary>
        public void combos_5()
        {
            do_combos_5 = true;
            do_combos_2 = do_combos_3 = do_combos_4 = false;
            MessageBox.Show("The program will now find the best combinations to pick from the numbers rank\r\n" +
                "averages minus an offset for each rank (for numbers 1-40).\r\n\r\n" +
                "This represents a use of the average ranks tending toward the lower sorted totals.\r\n\r\n" +
                "The results are trimmed according to your input, then matched and sorted\r\n" +
                "against the total history of drawn numbers.\r\n\r\n" +
                "The speed of this operation depends on the speed of your computer.");

            combos_find5();
            combos_condition_output = combos_trim_input(4);
            form1.Refresh();
            System.Windows.Forms.Application.EnableVisualStyles();

            Dialog9_trim_info dialog9 = new Dialog9_trim_info();
            dialog9.Show();
            Application.DoEvents();
            var trim = Task.Factory.StartNew(() => combos_trim(combos_condition_output));

            while (!trim.IsCompleted)
            {
                dialog9.progressBar1.Refresh();
                Application.DoEvents();
                Thread.Sleep(TASK_SLEEP);
            }
            combos_find_matches = true;
            if (combos_condition_output == -1)
            {
                if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" +
                    "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
                {
                    combos_find_matches = false;
                }
            }
            if (combos_find_matches)
            {

                MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n"
                    + "numbers history for the total draws.");

                dialog9.Activate();
                var matching = Task.Factory.StartNew(() => combos_matches());

                while (!matching.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }
                dialog9.Close();
                MessageBox.Show("Finished");
                combos_output();
                combos_check();
            }
            else
            {
                dialog9.Close();
            }


        }

        /// <summary>
        /// Works like combos_find2, but lowers each average rank by 1 before building its window of
        /// seven, and maps ranks through a sort over all draws. An average of 10 gives ranks 6 to
        /// 12.
        /// </summary>
        public void combos_find5()
        {
            int[] ranks = new int[NUMSSORTRANGE];
            analysisnumsrankavg();
            // Sorts over every draw rather than over combos_drawstosort.
            sort(draws);

            // Set the ranks array to the combosrankavg array
            for (int i = 1; i <= 6; i++)
            {
                ranks[i] = (combosrankavg[i] - 1);
            }

            combos_total = 0;

            for (int i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }


            int range_limit = 3;

            for (int i = ranks[1] - range_limit; i <= ranks[1] + range_limit; i++)
            {
                for (int j = ranks[2] - range_limit; j <= ranks[2] + range_limit; j++)
                {
                    for (int k = ranks[3] - range_limit; k <= ranks[3] + range_limit; k++)
                    {
                        for (int l = ranks[4] - range_limit; l <= ranks[4] + range_limit; l++)
                        {
                            for (int m = ranks[5] - range_limit; m <= ranks[5] + range_limit; m++)
                            {
                                for (int n = ranks[6] - range_limit; n <= ranks[6] + range_limit; n++)
                                {
                                    // Neighbouring windows can share a rank, and a row taking one
                                    // rank twice would hold one number twice.
                                    if (new[] { i, j, k, l, m, n }.Distinct().Count() < 6)
                                        continue;
                                    combos_total++;
                                    best_combos[combos_total, 1] = sortnums[i, 1];
                                    best_combos[combos_total, 2] = sortnums[j, 1];
                                    best_combos[combos_total, 3] = sortnums[k, 1];
                                    best_combos[combos_total, 4] = sortnums[l, 1];
                                    best_combos[combos_total, 5] = sortnums[m, 1];
                                    best_combos[combos_total, 6] = sortnums[n, 1];


                                }
                            }
                        }
                    }
                }
            }
            MessageBox.Show(combos_total.ToString() + " total combinations were found."
                + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more\r\n"
                + "than your entered number match between sets of numbers.");
        }
        /// <summary>
        /// Generates the requested number of random six-number sets and optionally trims them
        /// natively to the match limit. The native rand_check then compares them with every draw,
        /// and random_analyze_output2 writes the per-draw results. A blank match limit asks whether
        /// to stop or go on untrimmed.
        /// </summary>
        public void random_analyze2()
        {
            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 6 pick numbers 1-40.\r\n\r\n" +
                "It checks for matches against the drawn numbers history and produces results " +
                "that are displayed in a text file.\r\n\r\n It offers the options to trim the generated random numbers to " +
                "produce different results for comparison analysis.\r\n\r\n");
            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();

                System.Windows.Forms.Application.EnableVisualStyles();
                Dialog9_trim_info dialog9 = new Dialog9_trim_info();
                // -1 stands for a blank match input.
                if (combos_matches_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                        "Number 3 inputs with 100,000 numbers can take a little while.");
                    dialog9.Show();
                    var trim = Task.Factory.StartNew(() => combos_trim4(combos_matches_input));

                    while (!trim.IsCompleted)
                    {
                        dialog9.progressBar1.Refresh();
                        Application.DoEvents();
                        Thread.Sleep(TASK_SLEEP);
                    }
                }
                else if (MessageBox.Show("The Match input was left blank. Press YES if you want to re-run" +
                        " this option again and fill in the blank.\r\n\r\n" +
                        "Press NO to continue if you meant to not fill in the Match input." +
                        "This will give results of the total untrimmed (no match input) random sets of numbers.", "At least one input was left blank",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                {
                    // Yes ends the operation so the user can run it again with a limit.
                    return;
                }

                // One row per draw from 1, with two columns of maxima and eight columns of
                // percentages, as random_analyze_output2 reads them.
                int[,] max_nums = new int[draws + 1, 2 + 1];
                float[,] pcts = new float[draws + 1, 8 + 1];

                var output = Task.Factory.StartNew(() => rand_check(best_combos, combos_total, nums, draws, max_nums, pcts));
                while (!output.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                // The two arrays are passed by reference from the captured locals, so the writer
                // reads what rand_check filled.
                var output2 = Task.Factory.StartNew(() => random_analyze_output2(ref max_nums, ref pcts));
                while (!output2.IsCompleted)
                {
                    dialog9.progressBar1.Refresh();
                    Application.DoEvents();
                    Thread.Sleep(TASK_SLEEP);
                }

                dialog9.Close();
            }
        }

        /// <summary>
        /// Five-number variant that generates and optionally trims random sets, runs
        /// random_analyze_check for each draw on its own task, and writes the results with
        /// random_analyze_output. The UI thread blocks in Task.WaitAll until every task finishes.
        /// </summary>
        public void random_analyze()
        {

            MessageBox.Show("This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-69.\r\n\r\n" +
                "It checks for matches against the drawn numbers history and produces results " +
                "that are displayed in a text file.\r\n\r\n It offers the options to trim the generated random numbers to " +
                "produce different results for comparison analysis.\r\n\r\n");
            random_analyze_input();
            if (combos_OK)
            {
                random_analyze_generator(combos_sortsize_input);
                form1.Refresh();

                if (combos_matches_input != -1)
                {
                    MessageBox.Show("Please wait while the numbers are trimmed according to the input\r\n\r\n" +
                        "Number 3 inputs with 100,000 numbers can take a little while.");

                    Task.Factory.StartNew(() => combos_trim4(combos_matches_input)).Wait();

                    
                }
                else if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank. If you fill in one you must fill in the other.\r\n\r\n" +
                        "Press YES if you want to re-run this option again and fill in both blanks.\r\n\r\n" +
                        "Press NO to continue if you didn't fill in both the Match and Limit inputs.", "At least one input was left blank",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.Yes)
                {
                    return;
                }

                int i = 0;
                Combos_check_analyze_results[] result = new Combos_check_analyze_results[draws + 1];
                // One task per draw, with draws numbered from 1.
                Task[] taskArray = new Task[draws];

                for (int m = 0; m < taskArray.Length; m++)
                {
                    i++;
                    // test_nums and res are declared inside the loop, so each task's lambda
                    // captures its own copies. Only slots 1 to 5 are filled, taken from the first
                    // five numbers of the draw.
                    var test_nums = new int[6];
                    for (int j = 1; j <= 5; j++)
                    {
                        test_nums[j] = nums[i, j];
                    }
                    result[i] = new Combos_check_analyze_results();

                    var res = result[i];
                    // The state object m is passed to the task, but the lambda does not use it.
                    taskArray[m] = Task.Factory.StartNew(obj => random_analyze_task(test_nums, ref res), m);
                }
                Task.WaitAll(taskArray);
                random_analyze_output(ref result);

            }
        }
        /// <summary>
        /// Task body that checks one draw's numbers against all the random sets.
        /// </summary>
        public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
        {

            random_analyze_check(test_nums, ref test_results);
        }
        /// <summary>
        /// Shows Dialog3 until it holds a number of sets from 1000 to 100,000 and a match limit
        /// that is either blank, stored as -1, or from 1 to 3. Cancel leaves combos_OK false.
        /// </summary>
        public void random_analyze_input()
        {
            String sortsize;


            bool repeat;
            Dialog3 dialog3 = new Dialog3();

            repeat = true;

            combos_OK = true;

            while (repeat)
            {
                if (dialog3.ShowDialog() == DialogResult.OK)
                {
                    sortsize = dialog3.RandomNumbers.Text;

                    if (sortsize == "")
                    {
                        MessageBox.Show("You must enter a number for the random sets of numbers to generate. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(sortsize);
                        }
                        // Handle condition
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 1000 and 100,000");
                            continue;
                        }
                        combos_sortsize_input = Convert.ToInt32(sortsize);
                        // A count outside the range keeps the dialog open for another try.
                        if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
                        {
                            MessageBox.Show("Please enter a number between 1000 and 100,000");
                        }
                        else
                        {
                            // The match text is read from the same dialog once the count has
                            // passed.
                            sortsize = dialog3.Match.Text;

                            // A blank match limit is accepted and stored as -1.
                            if (sortsize == "")
                            {
                                combos_matches_input = -1;
                            }
                            else
                            {
                                try
                                {
                                    int.Parse(sortsize);
                                }
                                // Handle condition
                                catch
                                {
                                    MessageBox.Show("Please enter a valid number between 1 and 3");
                                    continue;
                                }
                                combos_matches_input = Convert.ToInt32(sortsize);
                                if (combos_matches_input < 1 || combos_matches_input > 3)
                                {
                                    MessageBox.Show("Please enter a number between 1 and 3");
                                    continue;
                                }
                            }
                            
                            repeat = false;
                            dialog3.Close();
                        }
                    }
                }
                else
                {
                    combos_OK = false;
                    break;
                }
            }
            dialog3.Close();
        }
        /// <summary>
        /// The same generator as combos_find4, but for rng_max sets, as chosen in
        /// random_analyze_input.
        /// </summary>
        public void random_analyze_generator(int rng_max)
        {
            combos_total = 0;

            for (int i = 1; i <= BEST_COMBOS_LIMIT; i++)
            {
                for (int j = 1; j <= 6; j++)
                {
                    best_combos[i, j] = 0;
                }
            }


            Random rnd1 = new Random();
            for (int ii = 1; ii <= rng_max; ii++)
            {
                combos_total++;
                for (int j = 1; j <= 6; j++)
                {
                    // As in combos_find4, each new pick is redrawn until it differs from every
                    // earlier pick in the row.
                    best_combos[combos_total, j] = rnd1.Next(1, NUMS_FILTER + 1);
                    for (int i = j - 1; i >= 1; i--)
                    {
                        while (best_combos[combos_total, j] == best_combos[combos_total, i])
                        {
                            best_combos[combos_total, j] = rnd1.Next(1, NUMS_FILTER + 1);
                            i = j - 1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// For one draw, counts how many of its first five numbers each best_combos row shares and
        /// tallies the rows by that count. It writes into result the highest count that occurred,
        /// how many rows reached it, the average shared count, and the share of rows at each count
        /// from 0 to 5.
        /// </summary>
        public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
        {
            int l, p, i, k;
            int[] match_count = new int[5 + 1];
            bool match_countiszero = false;
            bool match_countisone = false;
            bool match_countistwo = false;
            bool match_countisthree = false;
            bool match_countisfour = false;
            bool match_countisfive = false;
            for (i = 0; i <= 5; i++)
            {
                match_count[i] = 0;
            }
            for (i = 1; i <= combos_total; i++)
            {
                k = 0;
                // Both sides hold distinct numbers, so k is the number of shared values, from 0 to
                // 5.
                for (l = 1; l <= 5; l++)
                {
                    for (p = 1; p <= 5; p++)
                    {
                        if (best_combos[i, l] == check_nums[p])
                        {
                            k++;
                        }
                    }
                }
                // The tallies are indexed by shared count, from 0 to 5.
                if (k == 0)
                {
                    match_countiszero = true;
                    match_count[0]++;
                }
                else if (k == 1)
                {
                    match_countisone = true;
                    match_count[1]++;
                }
                else if (k == 2)
                {
                    match_countistwo = true;
                    match_count[2]++;
                }
                else if (k == 3)
                {
                    match_countisthree = true;
                    match_count[3]++;
                }
                else if (k == 4)
                {
                    match_countisfour = true;
                    match_count[4]++;
                }
                else if (k == 5) 
                {
                    match_countisfive = true;
                    match_count[5]++;
                }
            }

            // Only the flag for the highest count that occurred stays set, so the line built below
            // reports that level.
            if (match_count[5] > 0)
            {
                match_countistwo = false; match_countisthree = false; match_countisfour = false; match_countisone = false; match_countiszero = false;
            }
            else if (match_count[4] > 0)
            {
                match_countistwo = false; match_countisthree = false; match_countisfive = false; match_countisone = false; match_countiszero = false;
            }
            else if (match_count[3] > 0)
            {
                match_countistwo = false; match_countisfour = false; match_countisfive = false; match_countisone = false; match_countiszero = false;
            }
            else if (match_count[2] > 0)
            {
                match_countisthree = false; match_countisfour = false; match_countisfive = false; match_countisone = false; match_countiszero = false;
            }
            else if (match_count[1] > 0)
            {
                match_countisthree = false; match_countisfour = false; match_countisfive = false; match_countistwo = false; match_countiszero = false;
            }
            else if (match_count[0] > 0)
            {
                match_countisone = false; match_countisthree = false; match_countisfour = false; match_countisfive = false; match_countistwo = false;
            }

            if (match_countiszero)
            {
                result.line1 = " Numbers " + 0 + " found ";
                if (match_count[0] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_count[0] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_count[0].ToString() + " number of times    average match = ";
            }
            else if (match_countisone)
            {
                result.line1 = " Numbers " + 1 + " found ";
                if (match_count[1] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_count[1] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_count[1].ToString() + " number of times    average match = ";
            }
            else if (match_countistwo)
            {
                result.line1 = " Numbers " + 2 + " found ";
                if (match_count[2] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_count[2] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_count[2].ToString() + " number of times    average match = ";
            }
            else if (match_countisthree)
            {
                result.line1 = " Numbers " + 3 + " found ";
                if (match_count[3] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_count[3] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_count[3].ToString() + " number of times    average match = ";
            }
            else if (match_countisfour)
            {
                result.line1 = " Numbers " + 4 + " found ";
                if (match_count[4] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_count[4] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_count[4].ToString() + " number of times    average match = ";
            }
            else if (match_countisfive)
            {
                result.line1 = " Numbers " + 5 + " found ";
                if (match_count[5] < 10)
                {
                    result.line1 = result.line1 + " ";
                }
                if (match_count[5] < 100)
                {
                    result.line1 = result.line1 + " ";
                }
                result.line1 = result.line1 + match_count[5].ToString() + " number of times    average match = ";
            }

            // Weighted average of the shared counts. For example, 1000 rows with 700 at 0, 250 at
            // 1 and 50 at 2 give 350 / 1000 = 0.35.
            int avg_temp = match_count[0] * 0 + match_count[1] * 1 + match_count[2] * 2 + match_count[3] * 3 + match_count[4] * 4
                + match_count[5] * 5;
            // Every row lands in exactly one tally, so this equals combos_total; with no rows, the
            // float division gives NaN.
            int avg_temp2 = match_count[0] + match_count[1] + match_count[2] + match_count[3] + match_count[4] + match_count[5];

            result.avg = (float)avg_temp / avg_temp2;

            result.line1 = result.line1 + result.avg.ToString("F");

            result.line1 = result.line1 + "  Matches:  ";

            for (k = 0; k <= 5; k++)
            {
                // Shares in percent; the example above gives 70, 25 and 5.
                result.percent[k] = (float)match_count[k] / combos_total * 100;
                result.line1 = result.line1 + k.ToString() + " = " + result.percent[k].ToString("F") + "%   ";
            }
        }
        /// <summary>
        /// Writes PB_randomanalyze.txt from the native results and opens it in Notepad. Each draw's
        /// line shows the highest level found and its count from max_nums, the average from pcts
        /// column 1, and the percentages for 0 to 6 shared numbers from columns 2 to 8. A last line
        /// gives the averages of these over all draws.
        /// </summary>
        public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
        {
            String outputPath;
            float[] matches_avgs = new float[8 + 1];
            string line;
            outputPath = appPath;
            outputPath += "\\PB_randomanalyze.txt";

            StreamWriter rng_file = new StreamWriter(outputPath);
            line = "This is the result of the random analysis.\r\n\r\n";
            line = line + "When you run this operation with different options \r\n";
            line = line + "for the Match and and Sort size inputs, you can compare the results.\r\n\r\n";

            line = line + "As you can see, most of the matches are for 0 matches (around 45%).\r\n\r\n";
            line = line + "This means on average in the games, when numbers are drawn, they will match \r\n";
            line = line + "previously drawn numbers (1-6 matches) no more than 55% of the time.\r\n\r\n\r\n";
            line = line + "Draws    Maximum matches found                                        " +
                "Percentages of matches.\r\n\r\n";
            rng_file.WriteLine(line);
            float matches_avg = 0;

            for (int i = 0; i <= 8; i++)
            {
                matches_avgs[i] = 0;
            }
            for (int i = 1; i <= draws; i++)
            {
                line = i.ToString();

                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }

                line = line + "    Numbers  " + max_nums[i, 1].ToString() + " found ";
                if (max_nums[i, 2] < 10)
                {
                    line = line + " ";
                }
                if (max_nums[i, 2] < 100)
                {
                    line = line + " ";
                }
                line = line + max_nums[i, 2].ToString() + " numbers of times  ";
                line = line + "average match = " + pcts[i, 1].ToString("F");
                matches_avg = matches_avg + pcts[i, 1];


                line = line + "  Matches:  ";

                for (int j = 2; j <= 8; j++)
                {
                    // The format right-aligns each value in five characters with two decimals; the
                    // # signs drop a leading zero, so 0.5 prints as ".50".
                    line = line + (j - 2).ToString() + " = " + String.Format("{0,5:##.00}", pcts[i, j]) + "%   "; 
                }

                for (int j = 2; j <= 8; j++)
                {
                    matches_avgs[j] = matches_avgs[j] + pcts[i, j];
                }

                rng_file.WriteLine(line);
            }
            // The sums are divided by draws to give per-draw averages.
            matches_avg = matches_avg / draws;
            line = "\r\nMatch number average = " + matches_avg.ToString("F") + "  Matches averages =  ";

            for (int j = 2; j <= 8; j++)
            {
                matches_avgs[j] = matches_avgs[j] / draws;
                line = line + (j - 2).ToString() + " = " + matches_avgs[j].ToString("F") + "%  ";
            }
            rng_file.WriteLine(line);
            rng_file.Close();
            System.Diagnostics.Process.Start("Notepad.exe", outputPath);
        }
        /// <summary>
        /// Writes the same report from the per-draw result objects that random_analyze_check
        /// filled, with percentages for 0 to 5 shared numbers.
        /// </summary>
        public void random_analyze_output(ref Combos_check_analyze_results[] result)
        {
            String outputPath;
            float[] matches_avgs = new float[5 + 1];
            string line;
            outputPath = appPath;
            outputPath += "\\PB_randomanalyze.txt";

            StreamWriter rng_file = new StreamWriter(outputPath);
            line = "This is the result of the random analysis.\r\n\r\n";
            line = line + "When you run this operation with different options \r\n";
            line = line + "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";

            line = line + "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
            line = line + "This means on average in the games, when numbers are drawn, they will match \r\n";
            line = line + "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
            line = line + "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
            rng_file.WriteLine(line);
            float matches_avg = 0;

            for (int i = 0; i <= 5; i++)
            {
                matches_avgs[i] = 0;
            }
            for (int i = 1; i <= draws; i++)
            {
                line = i.ToString();

                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }

                line = line + "   " + result[i].line1;
                matches_avg = matches_avg + result[i].avg;

                for (int j = 0; j <= 5; j++)
                {
                    matches_avgs[j] = matches_avgs[j] + result[i].percent[j];
                }

                rng_file.WriteLine(line);
            }
            matches_avg = matches_avg / draws;
            line = "\r\nMatch number average = " + matches_avg.ToString("F") + "  Matches averages =  ";

            for (int j = 0; j <= 5; j++)
            {
                matches_avgs[j] = matches_avgs[j] / draws;
                line = line + j.ToString() + " = " + matches_avgs[j].ToString("F") + "%  ";
            }
            rng_file.WriteLine(line);
            rng_file.Close();
            System.Diagnostics.Process.Start("Notepad.exe", outputPath);
        }
        /// <summary>
        /// Fills nums_rng with rng_max random rows of six distinct numbers from 1 to 40. It counts
        /// how many numbers fall at or below 20 and how many above, split by whether each number
        /// came in the first or second half of all numbers generated.
        /// </summary>
        public void random_generator(int rng_max)
        {
            rng_less_than_half = 0;
            rng_greater_than_half = 0;
            rng_bottom_half_LT = 0;
            rng_top_half_LT = 0;
            rng_bottom_half_GT = 0;
            rng_top_half_GT = 0;
            long count = 0;
            // Six numbers per row; the even share per number is rng_count / 40 in integer
            // division, which is 300 for 2000 rows.
            rng_count = rng_max * 6;
            rng_avg = rng_count / NUMS_FILTER;
            Random rnd1 = new Random();
            for (long i = 1; i <= rng_max; i++)
            {
                for (int j = 1; j <= 6; j++)
                {
                    // Uses the same redraw-until-distinct scheme as combos_find4.
                    nums_rng[i, j] = rnd1.Next(1, NUMS_FILTER + 1);
                    for (int k = j - 1; k >= 1; k--)
                    {
                        while (nums_rng[i, j] == nums_rng[i, k])
                        {
                            nums_rng[i, j] = rnd1.Next(1, NUMS_FILTER + 1);
                            k = j - 1;
                        }
                    }
                    count++;
                    // count runs over every number generated, so with 2000 rows the first 6000
                    // numbers, which are the first 1000 rows, fall in the first half.
                    if (count <= rng_count / 2)
                    {
                        if (nums_rng[i, j] > 20)
                        {
                            rng_greater_than_half++;
                            rng_bottom_half_GT++;
                        }
                        else
                        {
                            rng_less_than_half++;
                            rng_bottom_half_LT++;
                        }
                    }
                    else
                    {
                        if (nums_rng[i, j] > 20)
                        {
                            rng_greater_than_half++;
                            rng_top_half_GT++;
                        }
                        else
                        {
                            rng_less_than_half++;
                            rng_top_half_LT++;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts each number from 1 to 40 across the rng_max random rows and builds sortnums rows
        /// 1 to 40 ordered by rising count. Rows 41 to 45 keep whatever they held before.
        /// </summary>
        public void random_generator_sort(int rng_max)
        {
            long i, j;


            i = 1;
            while (i <= NUMS_FILTER)
            {
                numstotal[i] = 0;
                i++;
            }

            for (i = 1; i <= rng_max; i++)
            {
                for (j = 1; j <= 6; j++)
                {
                    // Each number drawn adds one to its own counter.
                    numstotal[nums_rng[i, j]]++;
                }
            }

            for (i = 1; i <= NUMS_FILTER; i++)
            {
                sortnums[i, 1] = Convert.ToInt32(i);
                sortnums[i, 2] = numstotal[i];
            }

            for (i = 1; i <= NUMS_FILTER; i++)
            {
                for (j = i + 1; j <= NUMS_FILTER; j++)
                {
                    // Exchange sort with the lowest count first; the long temporaries are
                    // converted back to int when stored.
                    if (sortnums[i, 2] > sortnums[j, 2])
                    {
                        long temp = sortnums[i, 1];
                        long temp2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = Convert.ToInt32(temp);
                        sortnums[j, 2] = Convert.ToInt32(temp2);
                    }
                }
            }
        }
        /// <summary>
        /// Appends one block per run to PB_randomnumbers.txt. The block holds the ranks, numbers
        /// and totals of sortnums rows 1 to 40, the spread of numbers on either side of 20, and how
        /// far the lowest and highest totals sit from the even share. A run of 2000 sets first adds
        /// a note pointing to the summary, and a run of RNG_LIMIT sets adds that summary at the
        /// end.
        /// </summary>
        public void random_generator_output(int rng_max)
        {
            long j, len;
            String line;
            String line2;

            float f1, f2;

            StreamWriter rng_file = new StreamWriter(appPath + "\\PB_randomnumbers.txt", true);
            if (rng_max == 2000)
            {
                line = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
                rng_file.WriteLine(line);
            }

            line = "This is the result of generating " +
            rng_max.ToString() + " sets of random numbers in the range of 1 through 40, for the 6 pick numbers.\r\n\r\n";
            rng_file.WriteLine(line);
            line2 = "Rank     ";
            // Header row of ranks 1 to 40, each cell eight characters wide with the rank
            // right-aligned.
            for (j = 1; j <= NUMS_FILTER; j++)
            {
                if (j < 10)
                {
                    line2 = line2 + " ";
                }
                if (j < 100)
                {
                    line2 = line2 + " ";
                }
                if (j < 1000)
                {
                    line2 = line2 + " ";
                }
                if (j < 10000)
                {
                    line2 = line2 + " ";
                }
                if (j < 100000)
                {
                    line2 = line2 + " ";
                }
                line2 = line2 + "  " + j;


            }
            rng_file.WriteLine("\r\n" + line2);

            // The numbers row uses the same cell width, so it lines up under the ranks.
            line2 = "Numbers  ";
            for (j = 1; j <= NUMS_FILTER; j++)
            {
                if (sortnums[j, 1] < 10)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 1] < 100)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 1] < 1000)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 1] < 10000)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 1] < 100000)
                {
                    line2 = line2 + " ";
                }
                line2 = line2 + "  " + sortnums[j, 1];

            }
            rng_file.WriteLine("\r\n" + line2);
            line2 = "Totals   ";
            for (j = 1; j <= NUMS_FILTER; j++)
            {
                if (sortnums[j, 2] < 10)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 2] < 100)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 2] < 1000)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 2] < 10000)
                {
                    line2 = line2 + " ";
                }
                if (sortnums[j, 2] < 100000)
                {
                    line2 = line2 + " ";
                }
                line2 = line2 + "  " + sortnums[j, 2];

            }


            rng_file.WriteLine("\r\n" + line2 + "\r\n");
            rng_file.WriteLine("\r\n\r\n");


            len = 20;

            // Half of all numbers generated; 2000 sets give 6000.
            f1 = rng_max * 6f / 2f;

            // f2 is computed while f1 still holds the half, and f1 is reused afterwards. Each
            // value is the percent by which its side falls short of half, so 5940 numbers at or
            // below 20 give 1.
            f2 = (f1 - rng_less_than_half) / f1 * 100;
            f1 = (f1 - rng_greater_than_half) / f1 * 100;

            line2 = "Half of number range (40 / 2) = " + len.ToString() + "\r\n\r\n";
            line2 = line2 + "Less than or equal to " + len.ToString() + " = " + rng_less_than_half.ToString() + "\r\n\r\n";
            line2 = line2 + "- percent from half of total = " + f2.ToString() + "\r\n\r\n";
            line2 = line2 + "Greater than " + len.ToString() + " = " + rng_greater_than_half.ToString() + "\r\n\r\n";
            line2 = line2 + "- percent from half of total = " + f1.ToString() + "\r\n\r\n";
            line2 = line2 + "First half of numbers less than or equal to " + len.ToString() + " = " + rng_bottom_half_LT.ToString() + "\r\n\r\n";
            line2 = line2 + "First half of numbers greater than " + len.ToString() + " = " + rng_bottom_half_GT.ToString() + "\r\n\r\n";
            line2 = line2 + "Second half of numbers less than or equal to " + len.ToString() + " = " + rng_top_half_LT.ToString() + "\r\n\r\n";
            line2 = line2 + "Second half of numbers greater than " + len.ToString() + " = " + rng_top_half_GT.ToString() + "\r\n";


            rng_file.WriteLine(line2);
            rng_file.WriteLine("\r\n");

            // rng_count and rng_avg come from random_generator, which must first have run with the
            // same rng_max.
            rng_file.WriteLine("Total = " + rng_count.ToString() + " numbers generated\r\n");
            rng_file.WriteLine("The average of the totals should be = " + rng_avg.ToString() + "\r\n");

            // Percent by which the lowest total (row 1) falls below the even share, and by which
            // the highest (row 40) rises above it. With a share of 300, totals of 270 and 336 give
            // 10 and 12.
            f1 = ((float)rng_avg - sortnums[1, 2]) / rng_avg * 100;
            f2 = ((float)sortnums[NUMS_FILTER, 2] - rng_avg) / rng_avg * 100;

            rng_file.WriteLine("- The actual percent difference of the lowest total from the average = " + f1.ToString() + "\r\n");
            rng_file.WriteLine("- The actual percent difference of the highest total from the average = " + f2.ToString());
            rng_file.WriteLine("\r\n\r\n");
            if (rng_max == RNG_LIMIT)
            {
            rng_file.WriteLine("Summary\r\n");
            rng_file.WriteLine("As you can see from the above results, the percent difference of the lowest and highest");
            rng_file.WriteLine("totals decrease when generating more numbers, showing the totals tend to average out over time.\r\n");
            rng_file.WriteLine("This suggests that when picking numbers to use, you should use the numbers with the lowest totals.");
            rng_file.WriteLine("\r\n");
            }
            rng_file.Close();
        }

        /// <summary>
        /// Writes the two difference tables to a text file, one line per row with five values on
        /// each line.
        /// </summary>
        public void lastrankrowdiff_output()
        {
            String line;



            StreamWriter outFile = new StreamWriter(appPath + "\\PB_diiftest.txt");

            outFile.WriteLine("Row     1     2     3     4     5\r\n");
            for (int i = 1; i <= (RANKROWSTOAVG); i++)
            {
                line = i.ToString() + "  ";
                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }

                for (int j = 1; j <= (NUMSSORTRANGE - 2); j++)
                {
                    // Each value is right-aligned in four characters, with the spare space
                    // standing in for a minus sign, so 5 prints as "   5" and -5 as "  -5".
                    if (Math.Abs(lastrankrowdiff[i, j]) < 10)
                    {
                        line = line + " ";
                    }
                    if (Math.Abs(lastrankrowdiff[i, j]) < 100)
                    {
                        line = line + " ";
                    }
                    if (lastrankrowdiff[i, j] > -1)
                    {
                        line = line + " ";
                    }
                    line = line + lastrankrowdiff[i, j].ToString() + "  ";
                }
                outFile.WriteLine(line);
            }
            outFile.WriteLine("");
            outFile.WriteLine("");
            outFile.WriteLine("Row    1     2     3     4     5\r\n");
            for (int i = 1; i <= (RANKROWSTOAVG); i++)
            {
                line = i.ToString() + "  ";
                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }

                for (int j = 1; j <= (NUMSSORTRANGE - 2); j++)
                {
                    if (Math.Abs(lastrankrowdifftot[i, j]) < 10)
                    {
                        line = line + " ";
                    }
                    if (Math.Abs(lastrankrowdifftot[i, j]) < 100)
                    {
                        line = line + " ";
                    }
                    if (lastrankrowdifftot[i, j] > -1)
                    {
                        line = line + " ";
                    }
                    line = line + lastrankrowdifftot[i, j].ToString() + "  ";
                }
                outFile.WriteLine(line);
            }


            outFile.Close();

        }

        /// <summary>
        /// Shows Dialog1 until it gets a whole number from 0 to condition, and returns that number.
        /// Cancel breaks out of the loop and returns trim_limit, which starts at -1.
        /// </summary>
        public int combos_trim_input(int condition)
        {
            String matches_num;
            int trim_limit = -1;
            Dialog1 dialog1 = new Dialog1();

            bool repeat = true;

            while (repeat)
            {
                dialog1.label1.Text = "Enter your number to trim the combinations by.";
                dialog1.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
                dialog1.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
                dialog1.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\nfor the total un-trimmed results. If so, that could take a few minutes.";
                dialog1.label5.Text = "";
                dialog1.label6.Text = "Enter a number between 0 and " + condition.ToString();

                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                    matches_num = dialog1.textBox1.Text;
                    if (matches_num == "")
                    {
                        MessageBox.Show("You must enter a number. Please try again.");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(matches_num);
                        }
                        // Handle condition
                        catch
                        {
                            MessageBox.Show("Please enter a valid number between 0 and " + condition.ToString());
                            continue;
                        }

                        trim_limit = Convert.ToInt32(matches_num);
                        if (trim_limit < 0 || trim_limit > condition)
                        {
                            MessageBox.Show("Please enter a number between 0 and " + condition.ToString());
                        }
                        else
                        {
                            repeat = false;
                            dialog1.Close();
                            return trim_limit;
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            dialog1.Close();
            return trim_limit;
        }

        /// <summary>
        /// Skips trimming for -1. Otherwise the native trim reduces best_combos, and its returned
        /// count replaces combos_total, which the message then reports.
        /// </summary>
        public void combos_trim(int combo_condition)
        {

            if (combo_condition != -1)
            {
                combos_total = trim(best_combos, combos_total, combo_condition);
                MessageBox.Show("The combinations were trimmed to where each set of numbers\r\n"
                    + "match no more than your entered number between sets.\r\n\r\n"
                    + combos_total.ToString() + " sets of numbers were found.");
            }
        }

        /// <summary>
        /// Reads the chunk files one by one into all_combos_nums after the rows that have survived
        /// so far, and trims after each one, so the table never has to hold every set at once. If
        /// chunk 1 is trimmed to N rows, chunk 2 is read from row N + 1, and so on. Only the last
        /// trim passes sort 1.
        /// </summary>
        public void combos_trim3(int combo_condition)
        {
            int start = 1;
            int sort = 0;
            for (int i = 1; i < combos_files_total; i++)
            {
                int rows = combos_all_readnums(start, combos_files[i]);
                // Rows filled so far, from row 1 through the last row just read.
                all_combos_total = (start + rows) - 1;
                // The returned count becomes the last row in use, and the next chunk is read right
                // after it.
                all_combos_total = trim3(all_combos_nums, all_combos_total, combo_condition, sort);
                start = all_combos_total + 1;

            }
            sort = 1;
            // The last chunk's name sits at index combos_files_total, which the loop above stops
            // short of.
            int last_rows = combos_all_readnums(start, combos_files[combos_files_total]);
            all_combos_total = start + last_rows - 1;
            all_combos_total = trim3(all_combos_nums, all_combos_total, combo_condition, sort);
        }
        /// <summary>
        /// Trims best_combos with no check for -1; its callers only reach it with a limit from 1 to
        /// 3.
        /// </summary>
        public void combos_trim4(int combo_condition)
        {
            combos_total = trim(best_combos, combos_total, combo_condition);
        }
        public void combos_sort()
        {
            sort_cmb(best_combos, combos_total);
        }
        /// <summary>
        /// Managed trim on the first five columns. For each pair of rows that shares more than
        /// combo_condition numbers, the later row is removed by shifting every row after it up by
        /// one. j is then stepped back so the row moved into its place is checked next. With a
        /// limit of 2, rows 1 2 3 4 5 and 1 2 3 9 10 share three numbers, so the second is removed.
        /// </summary>
        public void combos_trim5(int combo_condition)
        {
            int match;

            for (int i = 1; i <= combos_total; i++)
            {
                for (int j = i + 1; j <= combos_total; j++)
                {
                    match = 0;
                    // Only the first five columns are compared, so this trim suits five-number
                    // sets.
                    for (int k = 1; k <= 5; k++)
                    {
                        for (int l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == best_combos[j, l])
                            {
                                match++;
                            }
                        }
                    }
                    if (match > combo_condition)
                    {
                        // Removing row j shifts rows j + 1 to the end up by one, so each removal
                        // costs time in proportion to the rows after it.
                        for (int k = j; k <= combos_total - 1; k++)
                        {
                            for (int l = 1; l <= 5; l++)
                            {
                                best_combos[k, l] = best_combos[k + 1, l];
                            }
                        }
                        j--;
                        combos_total--;
                    }
                }
            }
        }
        /// <summary>
        /// Native match count of best_combos against the draws; columns 7 and 8 are printed
        /// afterwards.
        /// </summary>
        public void combos_matches()
        {
            matches_cmb(best_combos, combos_total, draws, nums);
        }
        /// <summary>
        /// Native match count on the trimmed all_combos_nums; the message is skipped when
        /// do_combos_6 is set.
        /// </summary>
        public void combos_matches2()
        {
            if (!do_combos_6)
            {
                MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws.\r\n\r\n" + 
                    "Please wait while the application does this. The speed will depend on your trim options chosen previuosly.");
            }
            matches2_cmb(all_combos_nums, all_combos_total, draws, nums);
        }
        /// <summary>
        /// Managed match count for five-number sets. For each best_combos row, it checks every draw
        /// for how many of the draw's first five numbers the row's first five share. It keeps the
        /// highest level from 2 to 5 reached and the number of draws at that level, in columns 6
        /// and 7. Rows that never reach 2 keep their old values in those columns.
        /// </summary>
        public void combos_matches3()
        {
            MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws.\r\n\r\n" +
                "Please wait while the application does this. The speed will depend on your trim options chosen previuosly.");
            for (int i = 1; i <= combos_total; i++)
            {
               bool match2 = false, match3 = false, match4 = false, match5 = false;
               int match2_count = 0, match3_count = 0, match4_count = 0, match5_count = 0;
                // check one set of numbers
                for (int j = 1; j <= draws; j++)
                {
                    // h counts the numbers shared between the set and the draw's first five
                    // columns.
                    int h = 0;
                    for (int k = 1; k <= 5; k++)
                    {
                        for (int l = 1; l <= 5; l++)
                        {
                            if (best_combos[i, k] == nums[j, l])
                            {
                                h++;
                            }
                        }
                    }
                    if (h == 2)
                    {
                        match2 = true;
                        match2_count++;
                    }
                    else if (h == 3)
                    {
                        match3 = true;
                        match3_count++;
                    }
                    else if (h == 4)
                    {
                        match4 = true;
                        match4_count++;
                    }
                    else if (h == 5)
                    {
                        match5 = true;
                        match5_count++;
                    }

                }
                // The higher levels are tested first, so only the highest level reached stays set.
                if (match5_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                }
                else if (match4_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match5 = false;
                }
                else if (match3_count > 0)
                {
                    match2 = false;
                    match4 = false;
                    match5 = false;
                }
                else if (match2_count > 0)
                {
                    match3 = false;
                    match4 = false;
                    match5 = false;
                }
                if (match2)
                {
                    best_combos[i, 6] = 2;
                    best_combos[i, 7] = match2_count;
                }
                else if (match3)
                {
                    best_combos[i, 6] = 3;
                    best_combos[i, 7] = match3_count;
                }
                else if (match4)
                {
                    best_combos[i, 6] = 4;
                    best_combos[i, 7] = match4_count;
                }
                else if (match5)
                {
                    best_combos[i, 6] = 5;
                    best_combos[i, 7] = match5_count;
                }
            }
        }
        /// <summary>
        /// Sorts best_combos rows by match level in column 6, lowest first, and then by count in
        /// column 7 among rows of the same level, swapping columns 1 to 7.
        /// </summary>
        public void combos_matches_sort()
        {
            bool swap = false;
            int[] temp = new int[8];

            MessageBox.Show("The application will now sort the matches. Please wait ...");
            form1.Refresh();

            for (int l = 1; l <= 2; l++)
            {

                for (int i = 1; i <= combos_total; i++)
                {
                    for (int j = i + 1; j <= combos_total; j++)
                    {
                        // The first pass sorts on column 6 and the second on column 7.
                        int k = l + 5;
                        swap = false;
                        if (l == 1)
                        {
                            if (best_combos[i, k] > best_combos[j, k])
                            {
                                swap = true;
                            }
                        }
                        else
                        {
                            // The second pass only swaps rows with the same level in column 6, so
                            // the order between levels from the first pass is kept.
                            if (best_combos[i, k] > best_combos[j, k] && best_combos[i, k - 1] == best_combos[j, k - 1])
                            {
                                swap = true;
                            }
                        }
                        if (swap == true)
                        {
                            for (int h = 1; h <= 7; h++)
                            {
                                temp[h] = best_combos[i, h];
                                best_combos[i, h] = best_combos[j, h];
                                best_combos[j, h] = temp[h];
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Asks for six distinct numbers from 1 to 40 and checks them against every best_combos
        /// row. It reports the highest count of shared numbers found, from 2 to 6, with the numbers
        /// and row of the first row to reach it. Bad input reopens the dialog; Cancel ends without
        /// a report.
        /// </summary>
        public void combos_check()
        {
            String line, s1;
            string[] split = new string[20];
            char[] splitChar = { ' ' };
            int counter;
            int combo_row = 1;

            int[] check1 = new int[6 + 1];
            int[] check2 = new int[6 + 1];

            bool match2, match3, match4, match5, match6;
            int match2_count, match3_count, match4_count, match5_count, match6_count;
            int l2, l3, l5;
            bool repeat;

            Dialog1 dialog1 = new Dialog1();
            repeat = true;
            while (repeat)
            {
                dialog1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
                dialog1.label2.Text = "Make sure there are spaces between the numbers.";
                dialog1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
                dialog1.label5.Text = "It will find if the entered numbers have 2, 3, 4, 5, or 6 numbers matching the predicted numbers.\r\nFor example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\nand enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\nto see if the last drawn numbers match any of the predicted numbers";
                // Shows the newest stored date so the user can tell which draws are loaded.
                dialog1.label4.Text = "The last stored date is " + drawdate[draws];
                dialog1.label6.Text = "Enter 6 numbers in the range of 1 to 40.";



                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                    line = dialog1.textBox1.Text;
                    if (line == "")
                    {
                        s1 = "You must enter the numbers. Please try again.";
                        MessageBox.Show(s1);
                    }
                    else
                    {
                        split = line.Split(splitChar);
                        int k = -1;
                        for (int i = 0; i < split.Length; i++)
                        {
                            if (split[i] != "")
                            {
                                k++;
                                split[k] = split[i];
                            }
                        }
                        // k is the index of the last token, so 5 means six tokens were entered.
                        if (k != 6 - 1)
                        {
                            s1 = "You must enter exactly 7 numbers. Please try again.";
                            MessageBox.Show(s1);
                        }
                        else
                        {
                            repeat = false;

                            counter = 0;
                            // Each token must parse as an integer; any failure sets repeat and
                            // shows a message, so the dialog reopens.
                            for (int i = 0; i <= 6 - 1; i++)
                            {
                                counter++;
                                try
                                {
                                    int.Parse(split[counter - 1]);
                                }
                                // Handle condition
                                catch
                                {
                                    repeat = true;
                                    break;
                                }
                            }
                            if (repeat)
                            {
                                s1 = "Please enter a valid number. Please try again.";
                                MessageBox.Show(s1);
                            }
                            else
                            {
                                counter = 0;

                                check1[1] = Convert.ToInt32(split[counter]);
                                counter++;

                                check1[2] = Convert.ToInt32(split[counter]);
                                counter++;

                                check1[3] = Convert.ToInt32(split[counter]);
                                counter++;

                                check1[4] = Convert.ToInt32(split[counter]);
                                counter++;

                                check1[5] = Convert.ToInt32(split[counter]);
                                counter++;

                                check1[6] = Convert.ToInt32(split[counter]);

                                repeat = false;
                                for (int i = 1; i <= 6; i++)
                                {
                                    // The range check and the duplicate check below each reopen
                                    // the dialog with their own message.
                                    if (check1[i] < 1 || check1[i] > NUMS_FILTER)
                                    {
                                        repeat = true;
                                    }
                                }

                                if (repeat)
                                {
                                    s1 = "The entered numbers were out of range. Please try again.";
                                    MessageBox.Show(s1);
                                }
                                else
                                {
                                    repeat = false;
                                    for (int i = 1; i <= 6; i++)
                                    {
                                        for (int j = i + 1; j <= 6; j++)
                                        {
                                            if (check1[i] == check1[j])
                                            {
                                                repeat = true;
                                            }
                                        }
                                    }
                                    if (repeat)
                                    {
                                        s1 = "Some of the 6 pick numbers were equal. Please try again.";
                                        MessageBox.Show(s1);
                                    }
                                    else
                                    {
                                        repeat = false;

                                        match2 = false;
                                        match3 = false;
                                        match4 = false;
                                        match5 = false;
                                        match6 = false;
                                        match2_count = 0;
                                        match3_count = 0;
                                        match4_count = 0;
                                        match5_count = 0;
                                        match6_count = 0;

                                        // Scans every row; combo_row and check2 keep the first row
                                        // of the highest level seen so far.
                                        for (int i = 1; i <= combos_total; i++)
                                        {
                                            counter = 0;
                                            // Both sides hold distinct numbers, so counter is the
                                            // number of values shared.
                                            for (l2 = 1; l2 <= 6; l2++)
                                            {
                                                for (l3 = 1; l3 <= 6; l3++)
                                                {
                                                    if (best_combos[i, l2] == check1[l3])
                                                    {
                                                        counter++;
                                                    }
                                                }
                                            }
                                            // The first row at each level is recorded while
                                            // no higher level has been found.
                                            if (counter == 2 && match2_count == 0)
                                            {
                                                match2 = true;
                                                match2_count++;
                                                if (match3_count + match4_count + match5_count + match6_count == 0)
                                                {
                                                    combo_row = i;
                                                    for (l5 = 1; l5 <= 6; l5++)
                                                    {
                                                        check2[l5] = best_combos[i, l5];
                                                    }
                                                }
                                            }
                                            else if (counter == 3 && match3_count == 0)
                                            {
                                                match3 = true;
                                                match3_count++;
                                                if (match4_count + match5_count + match6_count == 0)
                                                {
                                                    combo_row = i;
                                                    for (l5 = 1; l5 <= 6; l5++)
                                                    {
                                                        check2[l5] = best_combos[i, l5];
                                                    }
                                                }
                                            }
                                            else if (counter == 4 && match4_count == 0)
                                            {
                                                match4 = true;
                                                match4_count++;
                                                if (match5_count + match6_count == 0)
                                                {
                                                    combo_row = i;
                                                    for (l5 = 1; l5 <= 6; l5++)
                                                    {
                                                        check2[l5] = best_combos[i, l5];
                                                    }
                                                }
                                            }
                                            else if (counter == 5 && match5_count == 0)
                                            {
                                                match5 = true;
                                                match5_count++;
                                                if (match6_count == 0)
                                                {
                                                    combo_row = i;
                                                    for (l5 = 1; l5 <= 6; l5++)
                                                    {
                                                        check2[l5] = best_combos[i, l5];
                                                    }
                                                }

                                            }
                                            else if (counter == 6 && match6_count == 0)
                                            {
                                                match6 = true;
                                                match6_count++;
                                                if (match6_count == 1)
                                                {
                                                    combo_row = i;
                                                    for (l5 = 1; l5 <= 6; l5++)
                                                    {
                                                        check2[l5] = best_combos[i, l5];
                                                    }
                                                }
                                            }


                                        }
                                        // Only the highest level found keeps its flag, and
                                        // combo_row already points to the first row at that level.
                                        // For example, if row 5 shares 3 and row 9 shares 4, the
                                        // report is "Numbers 4 found" for row 9.
                                        if (match6_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match4 = false;
                                            match5 = false;
                                        }
                                        else if (match5_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match4 = false;
                                            match6 = false;
                                        }
                                        else if (match4_count > 0)
                                        {
                                            match2 = false;
                                            match3 = false;
                                            match6 = false;
                                            match5 = false;
                                        }
                                        else if (match3_count > 0)
                                        {
                                            match2 = false;
                                            match6 = false;
                                            match4 = false;
                                            match5 = false;
                                        }
                                        else if (match2_count > 0)
                                        {
                                            match6 = false;
                                            match3 = false;
                                            match4 = false;
                                            match5 = false;
                                        }

                                        if (match2)
                                        {
                                            line = "Numbers 2 found:  " + check2[1].ToString() + "  " + check2[2].ToString() + "  " + check2[3].ToString() +
                                                "  " + check2[4].ToString() + "  " + check2[5].ToString() + "  " + check2[6].ToString() + "  line " + combo_row.ToString();
                                        }
                                        else if (match3)
                                        {
                                            line = "Numbers 3 found:  " + check2[1].ToString() + "  " + check2[2].ToString() + "  " + check2[3].ToString() +
                                                "  " + check2[4].ToString() + "  " + check2[5].ToString() + "  " + check2[6].ToString() + "  line " + combo_row.ToString();
                                        }
                                        else if (match4)
                                        {
                                            line = "Numbers 4 found:  " + check2[1].ToString() + "  " + check2[2].ToString() + "  " + check2[3].ToString() +
                                                "  " + check2[4].ToString() + "  " + check2[5].ToString() + "  " + check2[6].ToString() + "  line " + combo_row.ToString();
                                        }
                                        else if (match5)
                                        {
                                            line = "Numbers 5 found:  " + check2[1].ToString() + "  " + check2[2].ToString() + "  " + check2[3].ToString() +
                                                "  " + check2[4].ToString() + "  " + check2[5].ToString() + "  " + check2[6].ToString() + "  line " + combo_row.ToString();
                                        }
                                        else if (match6)
                                        {
                                            line = "Numbers 6 found:  " + check2[1].ToString() + "  " + check2[2].ToString() + "  " + check2[3].ToString() +
                                                "  " + check2[4].ToString() + "  " + check2[5].ToString() + "  " + check2[6].ToString() + "  line " + combo_row.ToString();
                                        }
                                        else
                                        {
                                            // Reached when no row shares two or more numbers.
                                            line = "Your numbers did not have any matches or there was only 1 number matching.";
                                        }
                                        MessageBox.Show(line);

                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Writes best_combos, with each row's match level and count, to the file of the builder
        /// that ran, chosen by the do_combos flags and headed with that builder's header. With no
        /// flag set, the file goes to appPathAll with a five-number header.
        /// </summary>
        public void combos_output()
        {

            int i, j;
            string line = "";
            string path = appPath;
            // All four flags false picks the all-numbers file in appPathAll.
            if (!do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = appPathAll + "\\combos_output_all_nums_non_modular_sorted_by_nums.txt";
                line = "These combinations were picked from the top 20 of the leat played numbers of 1-69.\r\n";

                line = line + "100,000 combinations were generated from those top 20 numbers.\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
                line = line + "Set       Numbers 1-5                    Matches\r\n\r\n";
            }
            else if (do_combos_2 && !do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = path + "\\PB_combos2.txt";
                line = "These combinations were picked from the numbers average ranks for numbers 1-40.\r\n\r\n";
                line = line + "About 118,000 combinations were generated from those numbers.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                line = line + "which more than your entered number matched between sets.\r\n\r\n";
                line = line + "Set        Numbers 1-6               Matches\r\n\r\n";
            }
            else if (!do_combos_2 && do_combos_3 && !do_combos_4 && !do_combos_5)
            {
                path = path + "\\PB_combos3.txt";
                line = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-40.\r\n\r\n";
                line = line + "Thousands of combinations were generated from those predicted ranks of sorted numbers.\r\n";
                line = line + "The total depends on the predicted ranks.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                line = line + "which more than your entered number matched between sets.\r\n\r\n";
                line = line + "Set        Numbers 1-6               Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && do_combos_4 && !do_combos_5)
            {
                path = path + "\\PB_combos4.txt";
                line = "These combinations were picked by generating random numbers for the 6 pick numbers of 1-40.\r\n\r\n";
                line = line + "100,000 combinations were generated.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for which more \r\n";
                line = line + "than your entered numbers matched for all sets of numbers.\r\n\r\n";
                line = line + "Those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n";
                line = line + "Set        Numbers 1-6               Matches\r\n\r\n";
            }
            else if (!do_combos_2 && !do_combos_3 && !do_combos_4 && do_combos_5)
            {
                path = path + "\\PB_combos5.txt";
                line = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-40.\r\n\r\n";
                line = line + "This represents a use of the average ranks tending more toward the lower sorted totals.\r\n\r\n";
                line = line + "About 118,000 combinations were generated from those numbers.\r\n\r\n";
                line = line + "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
                line = line + "which more than your entered number matched between sets.\r\n\r\n";
                line = line + "Set        Numbers 1-6               Matches\r\n\r\n";
            }

            StreamWriter outFile = new StreamWriter(path);
            outFile.WriteLine(line);
            {
                // Ranks are padded to six characters and followed by three spaces, and each number
                // takes four characters. The tail repeats "Matches X numbers Y numbers of times"
                // so combos_readnums_mod can load the file later.
                for (i = 1; i <= combos_total; i++)
                {
                    line = i.ToString();
                    if (i < 10)
                    {
                        line = line + " ";
                    }
                    if (i < 100)
                    {
                        line = line + " ";
                    }
                    if (i < 1000)
                    {
                        line = line + " ";
                    }
                    if (i < 10000)
                    {
                        line = line + " ";
                    }
                    if (i < 100000)
                    {
                        line = line + " ";
                    }
                    line = line + "   ";
                    for (j = 1; j <= 6; j++)
                    {
                        if (best_combos[i, j] < 10)
                        {
                            line = line + " ";
                        }
                        line = line + "  ";
                        line = line + best_combos[i, j].ToString();
                    }
                    line = line + "    Matches " + best_combos[i, 7] + " numbers "
                    + best_combos[i, 8] + " numbers of times";
                    outFile.WriteLine(line);
                }
            }
            outFile.Close();

        }

        /// <summary>
        /// Loads five-number sets from PB_combosrandom.txt into best_combos. Columns 1 to 7 are
        /// cleared first, and each non-blank line is read as a rank followed by five numbers, as
        /// combos_random_output writes them.
        /// </summary>
        public void combos_random_input()
        {
            int i, j;
            String line;

            string[] split = new string[20];
            char[] splitChar = { ' ' };

            StreamReader Reader = new StreamReader(appPath + "\\PB_combosrandom.txt");

            i = 1;
            while (i <= BEST_COMBOS_LIMIT)
            {
                j = 1;
                while (j <= 7)
                {
                    best_combos[i, j] = 0;
                    j++;
                }
                i++;
            }
            combos_total = 0;
            // Blank lines are skipped; any other line must hold a rank and five integers, or
            // Convert throws.
            while ((line = Reader.ReadLine()) != null)
            {
                if (line != "")
                {
                    split = line.Split(splitChar);

                    int k = -1;
                    for (i = 0; i < split.Length; i++)
                    {
                        if (split[i] != "")
                        {
                            k++;
                            split[k] = split[i];
                        }
                    }

                    combos_total++;
                    j = 1;
                    for (i = 1; i <= 5; i++)
                    {
                        best_combos[combos_total, i] = Convert.ToInt32(split[j]);
                        j++;
                    }

                }
            }
            Reader.Close();
        }
        /// <summary>
        /// Appends the first combos_total rows of best_combos as five-number lines, with each rank
        /// offset by combos_total_all and padded to five characters.
        /// </summary>
        public void combos_random_output(int total)
        {
            String line;

            int i, j, k;

            StreamWriter outFile = new StreamWriter(appPath + "\\PB_combosrandom.txt", true);


            for (i = 1; i <= combos_total; i++)
            {
                k = i + combos_total_all;
                line = k.ToString();

                if (k < 10)
                {
                    line = line + " ";
                }
                if (k < 100)
                {
                    line = line + " ";
                }
                if (k < 1000)
                {
                    line = line + " ";
                }
                if (k < 10000)
                {
                    line = line + " ";
                }
                line = line + "  ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  ";
                    line = line + best_combos[i, j].ToString();
                }
                outFile.WriteLine(line);
            }
            outFile.Close();
        }


        /// <summary>
        /// Writes best_combos as five-number lines followed by the match level and count from
        /// columns 6 and 7, the columns combos_matches3 fills.
        /// </summary>
        public void combos_random_output_all()
        {
            String line;

            int i, j;

            StreamWriter outFile = new StreamWriter(appPath + "\\PB_combosrandomall.txt");


            for (i = 1; i <= combos_total; i++)
            {
                line = i.ToString();

                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";
                }
                if (i < 1000)
                {
                    line = line + " ";
                }
                if (i < 10000)
                {
                    line = line + " ";
                }
                line = line + "  ";
                for (j = 1; j <= 5; j++)
                {
                    if (best_combos[i, j] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  ";
                    line = line + best_combos[i, j].ToString();
                }
                line = line + "    Matches " + best_combos[i, 6] + " numbers "
                    + best_combos[i, 7] + " numbers of times";
                outFile.WriteLine(line);
            }
            outFile.Close();

        }
        /// <summary>
        /// For each number, computes the chance of being drawn exactly as often as it was, in draws
        /// + 1 trials with success rate P. That chance is the binomial term C(n, k) times P to the
        /// k times (1 - P) to the n - k, given as a percent. prob_array is then ordered from
        /// highest chance to lowest, with counts taken from a sort over all draws.
        /// </summary>
        public void probability()
        {
            int i, j, k;
            double temp1, temp2, temp3, temp4, temp5, temp6, temp7;

            int[,] nums_sorted = new int[NUMLIMIT + 1, 2 + 1];

            sort(draws);

            // n is one more than the number of draws.
            double draws2 = draws + 1;

            for (i = 1; i <= NUMLIMIT; i++)
            {
                nums_sorted[i, 1] = sortnums[i, 1];
                nums_sorted[i, 2] = sortnums[i, 2];
            }

            for (i = 1; i <= NUMLIMIT; i++)
            {
                prob_array[i].num = nums_sorted[i, 1];
                // temp1, temp2 and temp3 start at n, k and n - k. Each pass steps all three down,
                // holding the last two at 1, and multiplies by temp1 / (temp2 × temp3), so the
                // product is n! / (k! (n - k)!). For n = 3 and k = 1: 3 / (1 × 2) = 1.5, then × 2
                // / 1 = 3, then × 1 = 3, which is C(3, 1). A count of 0 divides by zero in the
                // first ratio, giving infinity.
                temp1 = draws2;
                temp2 = nums_sorted[i, 2];
                temp3 = temp1 - temp2;
                temp4 = temp1 / (temp2 * temp3);
                // Runs while temp1 is at least 2, so the final pass multiplies by 1 / (temp2 ×
                // temp3) with both held at 1.
                while (temp1 >= 2)
                {
                    temp1--;
                    temp2--;
                    temp3--;

                    if (temp2 < 1)
                    {
                        temp2 = 1;
                    }
                    if (temp3 < 1)
                    {
                        temp3 = 1;
                    }
                    temp4 = temp4 * (temp1 / (temp2 * temp3));

                    if (i > NUMLIMIT + 2)
                    {
                        if (temp1 % 100 == 0)
                        {
                            while (temp4 < .00001 && temp1 >= 2)
                            {
                                temp1--;
                                temp4 = temp4 * temp1;
                            }
                        }
                    }

                    if (temp1 == 1)
                    {
                        if (temp2 > 1 || temp3 > 1)
                        {
                            temp1 = 2;
                        }
                    }

                }
                // A power that underflows to 0 is raised to the smallest positive double.
                temp5 = Math.Pow(P, nums_sorted[i, 2]);
                if (temp5 == 0)
                {
                    temp5 = Double.Epsilon;
                }
                // (1 - P) raised to the number of trials in which the number was not drawn.
                temp6 = Math.Pow((1 - P), (draws2 - nums_sorted[i, 2]));
                temp7 = temp4 * temp5 * temp6;
                prob_array[i].prob = temp7;
                // Scaled to a percent for printing.
                prob_array[i].prob = prob_array[i].prob * 100;
            }
            // Exchange sort with the highest chance first, moving each number together with its
            // chance.
            for (i = 1; i <= NUMLIMIT; i++)
            {
                for (j = i + 1; j <= NUMLIMIT; j++)
                {
                    if (prob_array[i].prob < prob_array[j].prob)
                    {
                        k = prob_array[i].num;

                        temp1 = prob_array[i].prob;
                        prob_array[i].num = prob_array[j].num;
                        prob_array[i].prob = prob_array[j].prob;
                        prob_array[j].num = k;
                        prob_array[j].prob = temp1;
                    }
                }
            }


        }
        /// <summary>
        /// Writes prob_array to PB_probability.txt as lines of rank, number and percent.
        /// </summary>
        public void probability_output()
        {
            int i;
            String lines;
            StreamWriter outFile = new StreamWriter(appPath + "\\PB_probability.txt");
            lines = "Probabilities\r\n\r\n";
            outFile.WriteLine(lines);
            for (i = 1; i <= NUMLIMIT; i++)
            {
                lines = i.ToString();
                if (i < 10)
                {
                    lines = lines + " ";
                }
                lines = lines + "   ";
                lines = lines + prob_array[i].num.ToString();
                if (prob_array[i].num < 10)
                {
                    lines = lines + " ";
                }
                lines = lines + "    " + prob_array[i].prob.ToString() + " %";
                outFile.WriteLine(lines);
            }
            outFile.Close();
        }
        /// <summary>
        /// Returns the product of 2 through x, so 1 for anything below 2 and 120 for 5; the double
        /// overflows to infinity from 171 upward.
        /// </summary>
        public double factorial(double x)
        {
            double n = 1;
            int i;
            for (i = 2; i <= x; i++)
            {
                n *= i;
            }
            return n;
        }
        /// <summary>
        /// Asks for six distinct numbers from 1 to 40 and a ball from 1 to 20, and counts the draws
        /// that share 2 to 6 numbers with them; six shared numbers plus an equal ball count as
        /// seven. It reports the highest level found and how many draws reached it. Bad input
        /// reopens the dialog; Cancel ends without a report.
        /// </summary>
        public void check_matches()
        {

            String line, s1;
            string[] split = new string[20];
            char[] splitChar = { ' ' };
            int counter;
            int k2;

            int[] check1 = new int[7 + 1];

            bool match2, match3, match4, match5, match6, match7;
            int match2_count, match3_count, match4_count, match5_count, match6_count, match7_count;
            int l3, l4;
            bool repeat;

            Dialog1 dialog1 = new Dialog1();
            repeat = true;
            while (repeat)
            {
                dialog1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
                dialog1.label2.Text = "Make sure there are spaces between the numbers.";
                dialog1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
                dialog1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5, 6 or 7 number matches from the\r\nprevious drawings.";
                dialog1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\nfor 5, 6 and 7 number matches .";
                dialog1.label6.Text = "Enter 6 numbers in the range of 1 to 40, followed by the Power ball in the range of 1 to 20.";



                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                bool invalid = false;
                line = dialog1.textBox1.Text;
                if (line == "")
                {
                    s1 = "You must enter the numbers. Please try again.";
                    MessageBox.Show(s1);
                }
                else
                {
                    split = line.Split(splitChar);
                    int k = -1;
                    for (int i = 0; i < split.Length; i++)
                    {
                        if (split[i] != "")
                        {
                            k++;
                            split[k] = split[i];
                        }
                    }
                    // k is the index of the last token, so 6 means seven tokens were entered.
                    if (k != 7 - 1)
                    {
                        s1 = "You must enter exactly 7 numbers. Please try again.";
                        MessageBox.Show(s1);
                    }
                    else
                    {
                        counter = 0;
                        invalid = false;
                        for (int i = 0; i <= 7 - 1; i++)
                        {
                            try
                            {
                                int.Parse(split[counter]);
                            }
                            // Handle condition
                            catch
                            {
                                invalid = true;
                                break;
                            }
                            counter++;
                        }
                        if (invalid)
                        {
                            s1 = "Please enter valid numbers. Please try again.";
                            MessageBox.Show(s1);
                        }
                        else
                        {
                            counter = 0;

                            // Seven values: the six numbers in slots 1 to 6 and the ball in slot
                            // 7.
                            for (int i = 1; i <= 7; i++)
                            {
                                check1[i] = Convert.ToInt32(split[counter]);
                                counter++;
                            }

                            invalid = false;
                            for (int i = 1; i <= 6; i++)
                            {
                                if (check1[i] < 1 || check1[i] > NUMS_FILTER)
                                {
                                    invalid = true;
                                }
                            }
                            // The ball is checked against XBALL_FILTER, which is 20.
                            if (check1[7] < 1 || check1[7] > XBALL_FILTER)
                            {
                                invalid = true;
                            }

                            if (invalid)
                            {
                                s1 = "The entered numbers were out of range. Please try again.";
                                MessageBox.Show(s1);
                            }
                            else
                            {
                                invalid = false;
                                for (int i = 1; i <= 6; i++)
                                {
                                    for (int j = i + 1; j <= 6; j++)
                                    {
                                        if (check1[i] == check1[j])
                                        {
                                            invalid = true;
                                        }
                                    }
                                }
                                if (invalid)
                                {
                                    s1 = "Some of the 6 pick numbers were equal. Please try again.";
                                    MessageBox.Show(s1);
                                }
                                else
                                {
                                    repeat = false;

                                    match2 = false;
                                    match3 = false;
                                    match4 = false;
                                    match5 = false;
                                    match6 = false;
                                    match7 = false;
                                    match2_count = 0;
                                    match3_count = 0;
                                    match4_count = 0;
                                    match5_count = 0;
                                    match6_count = 0;
                                    match7_count = 0;

                                    // Every stored draw is compared, oldest first.
                                    for (int i = 1; i <= draws; i++)
                                    {
                                        k2 = 0;
                                        for (l3 = 1; l3 <= 6; l3++)
                                        {
                                            for (l4 = 1; l4 <= 6; l4++)
                                            {
                                                if (nums[i, l3] == check1[l4])
                                                {
                                                    k2++;
                                                }
                                            }
                                        }
                                        if (k2 == 2)
                                        {
                                            match2 = true; match2_count++;
                                        }
                                        else if (k2 == 3)
                                        {
                                            match3 = true; match3_count++;
                                        }
                                        else if (k2 == 4)
                                        {
                                            match4 = true; match4_count++;
                                        }
                                        else if (k2 == 5)
                                        {
                                            match5 = true; match5_count++;
                                        }
                                        else if (k2 == 6)
                                        {
                                            match6 = true; match6_count++;
                                        }
                                        // A draw that shares all six numbers and the ball counts
                                        // as both a six and a seven; the report below prefers the
                                        // seven.
                                        if (xball[i] == check1[7])
                                        {
                                            if (k2 == 6)
                                            {
                                                match7 = true; match7_count++;
                                            }
                                        }
                                    }
                                    // Only the flag for the highest level found stays set.
                                    if (match7_count > 0)
                                    {
                                        match2 = false;
                                        match3 = false;
                                        match4 = false;
                                        match5 = false;
                                        match6 = false;
                                    }
                                    else if (match6_count > 0)
                                    {
                                        match2 = false;
                                        match3 = false;
                                        match4 = false;
                                        match5 = false;
                                        match7 = false;
                                    }
                                    else if (match5_count > 0)
                                    {
                                        match2 = false;
                                        match3 = false;
                                        match4 = false;
                                        match6 = false;
                                        match7 = false;
                                    }
                                    else if (match4_count > 0)
                                    {
                                        match2 = false;
                                        match3 = false;
                                        match6 = false;
                                        match5 = false;
                                        match7 = false;
                                    }
                                    else if (match3_count > 0)
                                    {
                                        match2 = false;
                                        match5 = false;
                                        match4 = false;
                                        match6 = false;
                                        match7 = false;
                                    }
                                    else if (match2_count > 0)
                                    {
                                        match5 = false;
                                        match3 = false;
                                        match4 = false;
                                        match6 = false;
                                        match7 = false;
                                    }
                                    if (match2)
                                    {
                                        line = "Your numbers found only the matches of 2 numbers " + match2_count.ToString() + " number of times.";
                                    }
                                    else if (match3)
                                    {
                                        line = "Your numbers found only the matches of 3 numbers " + match3_count.ToString() + " number of times.";
                                    }
                                    else if (match4)
                                    {
                                        line = "Your numbers found only the matches of 4 numbers " + match4_count.ToString() + " number of times.";
                                    }
                                    else if (match5)
                                    {
                                        line = "Your numbers found only the matches of 5 numbers " + match5_count.ToString() + " number of times.";
                                    }
                                    else if (match6)
                                    {
                                        line = "Your numbers found the matches of 6 numbers " + match6_count.ToString() + " number of times.";
                                    }
                                    else if (match7)
                                    {
                                        line = "Your numbers found the matches of 7 numbers " + match7_count.ToString() + " number of times.";
                                    }
                                    else
                                    {
                                        line = "Your numbers did not have any matches or there was only 1 number matching.";
                                    }
                                    MessageBox.Show(line);

                                }
                            }
                        }
                    }
                }
                }
                else
                {
                    break;
                }
            }
        }
        /// <summary>
        /// For each draw from the second on, compares it with every earlier draw. It stores in
        /// check_matches_hist the highest number of shared main numbers found, from 2 to 6 (or 7
        /// with an equal ball), and how many earlier draws reached it. Draw 1 has no earlier draws
        /// and gets no entry, and zero slots in the earlier draw never count.
        /// </summary>
        public void check_matches_history()
        {
            MessageBox.Show("This operation checks each draw date numbers for the number of matches for previous draws.\r\n\r\n" +
                "Please wait while the application does this. The speed will depend on the speed of your computer.");
            for (int i = 2; i <= draws; i++)
            {
                bool match2 = false, match3 = false, match4 = false, match5 = false, match6 = false, match7 = false;
                int match2_count = 0, match3_count = 0, match4_count = 0, match5_count = 0, match6_count = 0, match7_count = 0;
                // Only draws before i are compared, so each summary reflects the history up to
                // that draw.
                for (int j = 1; j < i; j++)
                {
                    int h = 0;
                    for (int k = 1; k <= 6; k++)
                    {
                        for (int l = 1; l <= 6; l++)
                        {
                            if (nums[j, l] != 0)
                            {
                                if (nums[i, k] == nums[j, l])
                                {
                                    h++;
                                }
                            }


                        }
                    }
                    if (h == 2)
                    {
                        match2 = true; match2_count++;
                    }
                    else if (h == 3)
                    {
                        match3 = true; match3_count++;
                    }
                    else if (h == 4)
                    {
                        match4 = true; match4_count++;
                    }
                    else if (h == 5)
                    {
                        match5 = true; match5_count++;
                    }
                    else if (h == 6)
                    {
                        match6 = true; match6_count++;
                    }
                    // Equal balls only matter when all six numbers are shared, which counts as
                    // seven.
                    if (xball[i] == xball[j])
                    {
                        if (h == 6)
                        {
                            match7 = true; match7_count++;
                        }
                    }
                }
                if (match7_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                    match5 = false;
                    match6 = false;
                }
                else if (match6_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                    match5 = false;
                    match7 = false;
                }
                else if (match5_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match4 = false;
                    match6 = false;
                    match7 = false;
                }
                else if (match4_count > 0)
                {
                    match2 = false;
                    match3 = false;
                    match6 = false;
                    match5 = false;
                    match7 = false;
                }
                else if (match3_count > 0)
                {
                    match2 = false;
                    match5 = false;
                    match4 = false;
                    match6 = false;
                    match7 = false;
                }
                else if (match2_count > 0)
                {
                    match5 = false;
                    match3 = false;
                    match4 = false;
                    match6 = false;
                    match7 = false;
                }
                String s1;
                if (match2)
                {
                    s1 = "Matches 2 numbers " + match2_count.ToString() + " number of times.";
                }
                else if (match3)
                {
                    s1 = "Matches 3 numbers " + match3_count.ToString() + " number of times.";
                }
                else if (match4)
                {
                    s1 = "Matches 4 numbers " + match4_count.ToString() + " number of times.";
                }
                else if (match5)
                {
                    s1 = "Matches 5 numbers " + match5_count.ToString() + " number of times.";
                }
                else if (match6)
                {
                    s1 = "Matches 6 numbers " + match6_count.ToString() + " number of times.";
                }
                else if (match7)
                {
                    s1 = "Matches 7 numbers " + match7_count.ToString() + " number of times.";
                }
                else
                {
                    s1 = "The numbers did not have any matches or there was only 1 number matching.";
                }
                // The index matches the draw, so the output loop can print each summary beside its
                // draw.
                check_matches_hist[i] = s1;
            }

        }

        /// <summary>
        /// Writes every draw, with its numbers, ball and stored summary, to
        /// PB_checkmatcheshistory.txt. Draw 1's summary prints empty because its entry was never
        /// set, and concatenating null gives an empty string.
        /// </summary>
        public void check_matches_history_output()
        {
            String line;
            StreamWriter outFile = new StreamWriter(appPath + "\\PB_checkmatcheshistory.txt");

            line = "Draw  Date        Numbers 1 thru 6        PB    Check matches for all the Powerball draws prior to the listed date\r\n\r\n";
            outFile.WriteLine(line);
            for (int i = 1; i <= draws; i++)
            {
                line = i.ToString() + "  ";

                if (i < 10)
                {
                    line = line + " ";
                }
                if (i < 100)
                {
                    line = line + " ";

                }
                if (i < 1000)
                {
                    line = line + " ";
                }

                line = line + drawdate[i];
                for (int j = 1; j <= 6; j++)
                {
                    if (nums[i, j] < 10)
                    {
                        line = line + " ";
                    }
                    line = line + "  " + nums[i, j].ToString();
                }
                if (xball[i] < 10)
                {
                    line = line + " ";
                }
                line = line + "  " + xball[i].ToString();
                line = line + "    " + check_matches_hist[i];

                outFile.WriteLine(line);
            }

            outFile.Close();
        }
        /// <summary>
        /// Shows Dialog5_sort_input with the current draw count until the user enters a whole
        /// number from 1 to draws, and returns it. Cancel returns -1, because sortdraws is reset at
        /// the start of each pass.
        /// </summary>
        public int sort_input_validate()
        {
            String sortdraws1;

            int sortdraws;

            bool repeat;
            Dialog5_sort_input dialog5 = new Dialog5_sort_input();
            sortdraws = -1;
            repeat = true;

            while (repeat)
            {
                // Shows the current draw count as the upper bound.
                dialog5.textBox2.Text = draws.ToString();
                sortdraws = -1;

                if (dialog5.ShowDialog() == DialogResult.OK)
                {
                    sortdraws1 = dialog5.textBox1.Text;
                    if (sortdraws1 == "")
                    {
                        MessageBox.Show("Please enter the number of draws to sort");
                    }
                    else
                    {
                        try
                        {
                            int.Parse(sortdraws1);
                        }
                        // Handle condition
                        catch
                        {
                            sortdraws1 = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(sortdraws1);
                            continue;
                        }

                        sortdraws = Convert.ToInt32(sortdraws1);
                        if (sortdraws < 1 || sortdraws > draws)
                        {
                            sortdraws1 = "Please enter a number between 1 and " + draws.ToString();
                            MessageBox.Show(sortdraws1);
                        }
                        else
                        {
                            repeat = false;
                        }
                    }
                }
                else
                {
                    repeat = false;
                }
            }
            dialog5.Close();
            return sortdraws;
        }
        /// <summary>
        /// Counts numbers and balls over the newest sortdraws draws and rebuilds sortnums and
        /// sortxball ordered by rising count. It then moves numbers above 40 behind all numbers up
        /// to 40, and balls above 20 behind balls up to 20. The smaller numbers keep their count
        /// order and the larger ones are re-sorted by count, so sortnums rows 1 to 40 hold 1 to 40
        /// and sortxball rows 1 to 20 hold 1 to 20.
        /// </summary>
        public void sort(int sortdraws)
        {
            int temp;

            for (int i = 1; i <= NUMLIMIT; i++)
            {
                numstotal[i] = 0;
            }

            for (int i = 1; i <= XLIMIT; i++)
            {
                xballtotal[i] = 0;
            }

            int k;

            // A sortdraws of 0 counts nothing. A zero slot in a draw is counted in numstotal[0],
            // which the rank tables never read.
            for (int i = draws; i >= draws - sortdraws + 1; i--)
            {
                for (int j = 1; j <= 6; j++)
                {
                    // Each of the six numbers adds one to its own counter.
                    numstotal[nums[i, j]]++;
                }
                // Balls are counted the same way, in xballtotal.
                xballtotal[xball[i]]++;
            }

            // Before sorting, row i holds ball i with its count.
            for (int i = 1; i <= XLIMIT; i++)
            {
                sortxball[i, 1] = i;
                sortxball[i, 2] = xballtotal[i];
            }


            for (int i = 1; i <= NUMLIMIT; i++)
            {
                sortnums[i, 1] = i;
                sortnums[i, 2] = numstotal[i];
            }


            // Exchange sort on the count column, lowest first; tied entries keep no fixed order.
            for (int i = 1; i <= XLIMIT; i++)
            {
                for (int j = i + 1; j <= XLIMIT; j++)
                {
                    if (sortxball[i, 2] > sortxball[j, 2])
                    {
                        temp = sortxball[i, 1];
                        int temp2 = sortxball[i, 2];
                        sortxball[i, 1] = sortxball[j, 1];
                        sortxball[i, 2] = sortxball[j, 2];
                        sortxball[j, 1] = temp;
                        sortxball[j, 2] = temp2;
                    }
                }
            }

            // if a power ball number is greater than 20, replace it with a PB number of 20 or less

            for (int i = 1; i <= XLIMIT; i++)
            {
                // Each swap pulls forward the earliest remaining small ball, so the small balls
                // keep their count order while the large ones may fall out of order, which the
                // next pass re-sorts. For example, 43, 7, 30, 12 becomes 7, 12, 30, 43 before
                // counts are looked at again.
                if (sortxball[i, 1] > XBALL_FILTER)
                {
                    k = i + 1;
                    for (; k <= XLIMIT; k++)
                    {
                        if (sortxball[k, 1] <= XBALL_FILTER)
                        {
                            temp = sortxball[i, 1];
                            int temp2 = sortxball[i, 2];
                            sortxball[i, 1] = sortxball[k, 1];
                            sortxball[i, 2] = sortxball[k, 2];
                            sortxball[k, 1] = temp;
                            sortxball[k, 2] = temp2;
                            break;
                        }
                    }
                }
            }


            // If more than one power balls are greater than 20, 
            // make sure the lower totals are swapped with higher totals
            // for the numbers greater than 20.


            for (int i = 1; i <= XLIMIT; i++)
            {
                // Among balls above 20, the exchange puts lower counts first, matching the order
                // of the smaller balls.
                if (sortxball[i, 1] > XBALL_FILTER)
                {
                    k = i + 1;
                    for (; k <= XLIMIT; k++)
                    {
                        if (sortxball[k, 1] > XBALL_FILTER)
                        {
                            if (sortxball[i, 2] > sortxball[k, 2])
                            {
                                temp = sortxball[i, 1];
                                int temp2 = sortxball[i, 2];
                                sortxball[i, 1] = sortxball[k, 1];
                                sortxball[i, 2] = sortxball[k, 2];
                                sortxball[k, 1] = temp;
                                sortxball[k, 2] = temp2;
                            }

                        }
                    }
                }
            }




            // The same ordering for the main numbers.
            for (int i = 1; i <= NUMLIMIT; i++)
            {
                int j = i + 1;
                for (; j <= NUMLIMIT; j++)
                {
                    if (sortnums[i, 2] > sortnums[j, 2])
                    {
                        temp = sortnums[i, 1];
                        int temp2 = sortnums[i, 2];
                        sortnums[i, 1] = sortnums[j, 1];
                        sortnums[i, 2] = sortnums[j, 2];
                        sortnums[j, 1] = temp;
                        sortnums[j, 2] = temp2;
                    }
                }
            }

            // if a number is greater than 40, replace it with a number of 40 or less

            for (int i = 1; i <= NUMLIMIT; i++)
            {
                // The same forward pull for numbers above 40.
                if (sortnums[i, 1] > NUMS_FILTER)
                {
                    k = i + 1;
                    for (; k <= NUMLIMIT; k++)
                    {
                        if (sortnums[k, 1] <= NUMS_FILTER)
                        {
                            temp = sortnums[i, 1];
                            int temp2 = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[k, 1];
                            sortnums[i, 2] = sortnums[k, 2];
                            sortnums[k, 1] = temp;
                            sortnums[k, 2] = temp2;
                            break;
                        }
                    }
                }
            }

            // If more than one numbers are greater than 40, 
            // make sure the lower totals are swapped with higher totals,
            // based on the 40 totals, for the numbers greater than 40

            for (int i = 1; i <= NUMLIMIT; i++)
            {
                if (sortnums[i, 1] > NUMS_FILTER)
                {
                    k = i + 1;
                    for (; k <= NUMLIMIT; k++)
                    {
                        if (sortnums[k, 1] > NUMS_FILTER)
                        {
                            if (sortnums[i, 2] > sortnums[k, 2])
                            {
                                temp = sortnums[i, 1];
                                int temp2 = sortnums[i, 2];
                                sortnums[i, 1] = sortnums[k, 1];
                                sortnums[i, 2] = sortnums[k, 2];
                                sortnums[k, 1] = temp;
                                sortnums[k, 2] = temp2;
                            }

                        }
                    }
                }
            }

        }
        public void analysisnums()
        {
            bool lastgroup, finalgroup;
            String line, groups;

            StreamWriter outFile = new StreamWriter(appPath + "\\PB_numbersanalysis.txt");


            outFile.WriteLine("These sorted draws are in sets of 7.");
            outFile.WriteLine("That is because there are 40 numbers to choose from.");
            outFile.WriteLine("And 6 (numbers per draw) times 7 = 42 (close to 40).");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");



            line = "             Least Drawn                                                               ";
            line = line + "                                                                                    ";
            line = line + "                        Most Drawn ";
            outFile.WriteLine(line + "\r\n");

            for (int i = 1; i <= NUMLIMIT; i++)
            {
                bestpicksnums5[i, 1] = i;
                bestpicksnums5[i, 2] = 0;
            }
            for (int i = 1; i <= NUMLIMIT; i++)
            {
                bestpicksnums10[i, 1] = i;
                bestpicksnums10[i, 2] = 0;
            }
            for (int i = 1; i <= NUMLIMIT; i++)
            {
                bestpicksnums20[i, 1] = i;
                bestpicksnums20[i, 2] = 0;
            }
            for (int i = 1; i <= NUMLIMIT; i++)
            {
                bestpicksnumslast75[i, 1] = i;
                bestpicksnumslast75[i, 2] = 0;
            }
            int numofruns = draws / 7;

            lastgroup = false;

            if (numofruns * 7 < draws)
            {
                finalgroup = true;
            }
            else
            {
                finalgroup = false;
            }

            for (int i = 1; i <= numofruns; i++)
            {
                int k = i * 7;
                if (lastgroup)
                {
                    k = draws;
                }
                sort(k);



                string number = k.ToString();
                if (lastgroup)
                {
                    groups = "The Total " + number + " draws";
                }
                else if (i == numofruns && !finalgroup)
                {
                    groups = "The Total " + number + " draws";
                }
                else
                {
                    groups = "The last " + number + " draws";
                }





                outFile.WriteLine("\r\n" + groups);
                for (int j = 1; j <= NUMLIMIT; j++)
                {
                    if (j <= 20)
                    {
                        bestpicksnums20[sortnums[j, 1], 2]++;
                    }
                    if (j <= 10)
                    {
                        bestpicksnums10[sortnums[j, 1], 2]++;
                    }
                    if (j <= 5)
                    {
                        bestpicksnums5[sortnums[j, 1], 2]++;
                    }
                }
                analysis_output(sortnums, NUMS_FILTER, outFile);

                if (i == numofruns && !lastgroup && finalgroup)
                {
                    i--;
                    lastgroup = true;
                }




            }
            bestpicks_output(bestpicksnums20, NUMS_FILTER, 20, outFile);
            bestpicks_output(bestpicksnums10, NUMS_FILTER, 10, outFile);
            bestpicks_output(bestpicksnums5, NUMS_FILTER, 5, outFile);

            outFile.Close();
        }


        public void analysis_output(int[,] array, int limit, StreamWriter outFile)
        {
            int i;
            string line1;



            line1 = "Rank     ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10)
                {
                    line1 = line1 + " ";
                }
                if (i < 100)
                {
                    line1 = line1 + " ";

                }

                line1 = line1 + "  " + i;
            }
            outFile.WriteLine("\r\n" + line1);

            line1 = "Numbers  ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10)
                {
                    line1 = line1 + " ";
                }
                if (array[i, 1] < 100)
                {
                    line1 = line1 + " ";
                }
                line1 = line1 + "  " + array[i, 1];
            }
            outFile.WriteLine("\r\n" + line1);
            line1 = "Totals   ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10)
                {
                    line1 = line1 + " ";
                }
                if (array[i, 2] < 100)
                {
                    line1 = line1 + " ";
                }
                line1 = line1 + "  " + array[i, 2];
            }
            outFile.WriteLine("\r\n" + line1 + "\r\n");

        }
        public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
        {
            int i, j, k, l;

            for (i = 1; i <= limit; i++)
            {
                for (j = i + 1; j <= limit; j++)
                {
                    if (array[i, 2] < array[j, 2])
                    {
                        k = array[i, 1];
                        l = array[i, 2];
                        array[i, 1] = array[j, 1];
                        array[i, 2] = array[j, 2];
                        array[j, 1] = k;
                        array[j, 2] = l;
                    }
                }
            }


            string lines = "The following is number of occurences in the top least " + picks.ToString() + " drawn from the above data";
            outFile.WriteLine("\r\n\r\n" + lines + "\r\n");

            String line1;

            line1 = "Rank        ";
            for (i = 1; i <= limit; i++)
            {
                if (i < 10)
                {
                    line1 = line1 + " ";
                }
                if (i < 100)
                {
                    line1 = line1 + " ";

                }
                line1 = line1 + "  " + i;

            }
            outFile.WriteLine("\r\n" + line1 + "\r\n");


            line1 = "Numbers     ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 1] < 10)
                {
                    line1 = line1 + " ";
                }
                if (array[i, 1] < 100)
                {
                    line1 = line1 + " ";

                }
                line1 = line1 + "  " + array[i, 1];

            }
            outFile.WriteLine(line1 + "\r\n");


            line1 = "Occurences  ";
            for (i = 1; i <= limit; i++)
            {
                if (array[i, 2] < 10)
                {
                    line1 = line1 + " ";
                }
                if (array[i, 2] < 100)
                {
                    line1 = line1 + " ";

                }
                line1 = line1 + "  " + array[i, 2];

            }
            outFile.WriteLine(line1 + "\r\n");
        }
        public void analysisnumsrank(bool printresults)
        {
            int i, j, h, k, l, m;

            for (int q = draws; q >= 2; q--)
            {
                for (i = 1; i <= NUMLIMIT; i++)
                {
                    numstotal[i] = 0;
                }
                for (i = q - 1; i >= 1; i--)
                {
                    for (j = 1; j <= 6; j++)
                    {
                        // An empty slot is counted here as 37, and stays empty in nums for the
                        // other jobs.
                        numstotal[nums[i, j] == 0 ? 37 : nums[i, j]]++;
                    }
                }

                for (i = 1; i <= NUMLIMIT; i++)
                {
                    sortnums[i, 1] = i;
                    sortnums[i, 2] = numstotal[i];
                }

                for (i = 1; i <= NUMLIMIT; i++)
                {
                    for (j = i + 1; j <= NUMLIMIT; j++)
                    {
                        if (sortnums[i, 2] > sortnums[j, 2])
                        {
                            l = sortnums[i, 1];
                            m = sortnums[i, 2];
                            sortnums[i, 1] = sortnums[j, 1];
                            sortnums[i, 2] = sortnums[j, 2];
                            sortnums[j, 1] = l;
                            sortnums[j, 2] = m;
                        }
                    }
                }

                // if a number is greater than 40, replace it with a number of 40 or less

                for (i = 1; i <= NUMLIMIT; i++)
                {
                    if (sortnums[i, 1] > NUMS_FILTER)
                    {
                        k = i + 1;
                        for (; k <= NUMLIMIT; k++)
                        {
                            if (sortnums[k, 1] <= NUMS_FILTER)
                            {
                                l = sortnums[i, 1];
                                m = sortnums[i, 2];
                                sortnums[i, 1] = sortnums[k, 1];
                                sortnums[i, 2] = sortnums[k, 2];
                                sortnums[k, 1] = l;
                                sortnums[k, 2] = m;
                                break;
                            }
                        }
                    }
                }

                // If more than one numbers are greater than 40, 
                // make sure the lower totals are swapped with higher totals
                // for the numbers greater than 40

                for (i = 1; i <= NUMLIMIT; i++)
                {
                    if (sortnums[i, 1] > NUMS_FILTER)
                    {
                        k = i + 1;
                        for (; k <= NUMLIMIT; k++)
                        {
                            if (sortnums[k, 1] > NUMS_FILTER)
                            {
                                if (sortnums[i, 2] > sortnums[k, 2])
                                {
                                    l = sortnums[i, 1];
                                    m = sortnums[i, 2];
                                    sortnums[i, 1] = sortnums[k, 1];
                                    sortnums[i, 2] = sortnums[k, 2];
                                    sortnums[k, 1] = l;
                                    sortnums[k, 2] = m;
                                }

                            }
                        }
                    }
                }


                // A number missing from sortnums leaves its rank cell unchanged from earlier runs.
                // An empty slot takes the rank of 37, as it was counted.
                for (i = 1; i <= 6; i++)
                {
                    for (j = 1; j <= NUMLIMIT; j++)
                    {
                        if ((nums[q, i] == 0 ? 37 : nums[q, i]) == sortnums[j, 1])
                        {
                            numsrank[q, i] = j;
                        }
                    }
                }

                for (i = 1; i <= 6; i++)
                {
                    for (j = i + 1; j <= 6; j++)
                    {
                        if (numsrank[q, i] > numsrank[q, j])
                        {
                            h = numsrank[q, i];
                            numsrank[q, i] = numsrank[q, j];
                            numsrank[q, j] = h;
                        }
                    }
                }

            }
            if (printresults)
            {
                String line;
                StreamWriter outFile = new StreamWriter(appPath + "\\PB_numbersranks.txt");
                outFile.WriteLine("These are the ranks of the draws from the sorted draws.");
                outFile.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
                outFile.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws.\r\n ");
                outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
                outFile.WriteLine("                     1st          2nd          3rd          4th          5th          6th");
                outFile.WriteLine("                  Position     Position     Position     Position     Position     Position\r\n");
                for (l = 2; l <= draws; l++)
                {
                    line = drawdate[l];
                    for (m = 1; m <= 6; m++)
                    {
                        if (numsrank[l, m] < 10)
                        {
                            line = line + " ";
                        }

                        line = line + "           " + numsrank[l, m];

                    }
                    outFile.WriteLine(line);
                }
                outFile.Close();
            }


        }

        public void analysisnumsrankavg()
        {
            int i, h, numofruns, k;
            String lines;
            int l, n;
            string store;
            bool lastgroup, finalgroup;
            bool printresults = false;
            analysisnumsrank(printresults);
            StreamWriter outFile = new StreamWriter(appPath + "\\PB_numbersranksaverages.txt");
            outFile.WriteLine("These are the average ranks from the numbers ranks.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            numofruns = draws / 7;
            lastgroup = false;
            if (numofruns * 7 < draws)
            {
                finalgroup = true;
            }
            else
            {
                finalgroup = false;
            }
            for (n = 1; n <= numofruns; n++)
            {
                for (i = 1; i <= 6; i++)
                {
                    numsranktot[i] = 0;
                }
                k = n * 7;
                if (lastgroup)
                {
                    k = draws - 1;
                }

                for (l = draws; l >= draws - k + 1; l--)
                {
                    for (h = 1; h <= 6; h++)
                    {
                        numsranktot[h] = numsranktot[h] + numsrank[l, h];
                    }
                }
                for (i = 1; i <= 6; i++)
                {
                    numsrankavg[i] = numsranktot[i] / k;
                }
                if (n == 12)
                {
                    for (i = 1; i <= 6; i++)
                    {
                        combosrankavg[i] = numsrankavg[i];
                    }
                    combos_drawstosort = draws;
                }

                store = k.ToString();

                if (lastgroup)
                {
                    lines = "The Total " + store + " draws";
                }
                else if (n == numofruns && !finalgroup)
                {
                    lines = "The Total " + store + " draws";
                }
                else
                {
                    lines = "The Last " + store + " draws";
                }
                outFile.WriteLine(lines + "\r\n");

                outFile.WriteLine("                     1st          2nd          3rd          4th          5th          6th");
                outFile.WriteLine("                  Position     Position     Position     Position     Position     Position\r\n");

                lines = "          ";
                for (i = 1; i <= 6; i++)
                {
                    if (numsrankavg[i] < 10)
                    {
                        lines = lines + " ";
                    }
                    lines = lines + "           " + numsrankavg[i];

                }
                outFile.WriteLine(lines + "\r\n");
                if (n == numofruns && !lastgroup && finalgroup)
                {
                    n--;
                    lastgroup = true;
                }
            }
            outFile.Close();
        }
        public void analysisxball()
        {
            bool lastgroup, finalgroup;
            String line, groups;

            StreamWriter outFile = new StreamWriter(appPath + "\\PB_powerballanalysis.txt");

            outFile.WriteLine("These sorted draws are in sets of 20.");
            outFile.WriteLine("That is because there are 20 numbers to choose from.");
            outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
            outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
            line = "             Least Drawn                                                                         Most Drawn ";
            outFile.WriteLine(line + "\r\n");

            for (int i = 1; i <= XLIMIT; i++)
            {
                bestpicksxball5[i, 1] = i;
                bestpicksxball5[i, 2] = 0;
            }
            for (int i = 1; i <= XLIMIT; i++)
            {
                bestpicksxball10[i, 1] = i;
                bestpicksxball10[i, 2] = 0;
            }
            for (int i = 1; i <= XLIMIT; i++)
            {
                bestpicksxball15[i, 1] = i;
                bestpicksxball15[i, 2] = 0;
            }
            int numofruns = draws / 20;

            lastgroup = false;

            if (numofruns * 20 < draws)
            {
                finalgroup = true;
            }
            else
            {
                finalgroup = false;
            }

            for (int i = 1; i <= numofruns; i++)
            {
                int k = i * 20;
                if (lastgroup)
                {
                    k = draws;
                }
                sort(k);

                string number = k.ToString();
                if (lastgroup)
                {
                    groups = "The Total " + number + " draws";
                }
                else if (i == numofruns && !finalgroup)
                {
                    groups = "The Total " + number + " draws";
                }
                else
                {
                    groups = "The last " + number + " draws";
                }


                outFile.WriteLine("\r\n" + groups);

                for (int j = 1; j <= XBALLSORTRANGE; j++)
                {
                    if (j <= 15)
                    {
                        bestpicksxball15[sortxball[j, 1], 2]++;
                    }
                    if (j <= 10)
                    {
                        bestpicksxball10[sortxball[j, 1], 2]++;
                    }
                    if (j <= 5)
                    {
                        bestpicksxball5[sortxball[j, 1], 2]++;
                    }
                }
                analysis_output(sortxball, XBALLSORTRANGE, outFile);

                if (i == numofruns && !lastgroup && finalgroup)
                {
                    i--;
                    lastgroup = true;
                }
            }
            bestpicks_output(bestpicksxball15, XBALLSORTRANGE, 15, outFile);
            bestpicks_output(bestpicksxball10, XBALLSORTRANGE, 10, outFile);
            bestpicks_output(bestpicksxball5, XBALLSORTRANGE, 5, outFile);

            outFile.Close();
        }

        public void outputsort()
        {

            int i;

            String lines = "", paths;

            paths = appPath;

            lines = "These are the Powerball sorted totals for the range chosen from the least drawn to the most drawn.\r\n\r\n";
            lines = lines + "Rank     Numbers 1-6   Totals      Power ball   Totals\r\n\r\n";
            paths = paths + "\\PB_sortnums.txt";
            StreamWriter outFile = new StreamWriter(paths);
            outFile.WriteLine(lines);
            for (i = 1; i <= NUMS_FILTER; i++)
            {
                lines = i.ToString();
                if (i < 10)
                {
                    lines = lines + " ";
                }
                lines = lines + "                ";
                if (sortnums[i, 1] < 10)
                {
                    lines = lines + " ";
                }
                lines = lines + sortnums[i, 1].ToString();
                lines = lines + "      ";

                if (sortnums[i, 2] < 10)
                {
                    lines = lines + " ";
                }
                if (sortnums[i, 2] < 100)
                {
                    lines = lines + " ";
                }
                lines = lines + sortnums[i, 2].ToString();

                if (i <= XBALL_FILTER)
                {
                    lines = lines + "             ";
                    if (sortxball[i, 1] < 10)
                    {
                        lines = lines + " ";
                    }
                    lines = lines + sortxball[i, 1].ToString();
                    lines = lines + "      ";

                    if (sortxball[i, 2] < 10)
                    {
                        lines = lines + " ";
                    }
                    if (sortxball[i, 2] < 100)
                    {
                        lines = lines + " ";
                    }
                    lines = lines + sortxball[i, 2].ToString();
                }
                outFile.WriteLine(lines);
            }
            outFile.Close();
            System.Diagnostics.Process.Start("Notepad.exe", paths);
        }
    }
}
