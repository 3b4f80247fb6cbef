/*
 * Loads a 7-number lottery draw history into 1-based arrays and runs a range of analyses on it
 * from one class. The analyses load and validate the history file, count the numbers shared
 * between draws, rank numbers by how often they were drawn, and build, trim and match-score
 * candidate 7-number combinations. The constructor calls readnums, so draws, nums, drawdate, xball
 * and xball2 are filled before any other method runs. Most methods then read or overwrite shared
 * arrays such as sortnums, numsrank, best_combos and all_combos_nums, so the order of calls
 * matters. Heavy trimming, sorting and match counting go to native DLL functions that take those
 * arrays directly. Long jobs run on tasks while the UI thread pumps messages, and results are
 * written as text files under the user's Documents folder, most of them then opened in Notepad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Lottery_C_Sharp_Aus;

namespace Lottery_C_Sharp
{
	/// <summary>
	/// Nearly all state lives in instance fields shared between methods. The exceptions are
	/// all_nums_count and combos_drawstosort, which are static and so are shared by every instance.
	/// </summary>
	class OzLotto
	{
		/// <summary>
		/// Highest main number accepted. readnums rejects a drawn main number above it but allows
		/// 0, while combos_check and check_matches reject entered numbers outside 1..NUMLIMIT.
		/// </summary>
		public const int NUMLIMIT = 45;
		/// <summary>
		/// Upper index of the per-number tables (numstotal, sortnums, bestpicks*), which run 1..45.
		/// readnums also uses it as the upper bound of both supplementary numbers.
		/// </summary>
		public const int XLIMIT = 45;
		/// <summary>
		/// Count of numbers per draw that the tallies and rank code read from each nums row.
		/// analysisnums also uses it as its block size in draws.
		/// </summary>
		public const int NUMSSORTRANGE = 7;
		public const int XBALLSORTRANGE = 45;
		/// <summary>
		/// Capacity of the per-draw arrays. Row 0 is never used, so rows 1..4000 can hold draws.
		/// </summary>
		public const int DRAWS_LIMIT = 4000;
		public const int NUMS_FILTER = 45;
		public const int XBALL_FILTER = 45;
		/// <summary>
		/// Number of newest draw rows that combos_find3 sums when it predicts ranks.
		/// </summary>
		public const int RANKROWSTOAVG = 90;
		/// <summary>
		/// Row capacities of matches_2 .. matches_7. matches_find2 appends rows at indexes up to
		/// these limits.
		/// </summary>
		public const int MATCHES_2_LIMIT = 2000;
		public const int MATCHES_3_LIMIT = 86000;
		public const int MATCHES_4_LIMIT = 15000;
		public const int MATCHES_5_LIMIT = 5000;
		public const int MATCHES_6_LIMIT = 500;
		public const int MATCHES_7_LIMIT = 500;
		
		/// <summary>
		/// Row capacity of best_combos. The generators stay below it: combos_find2/3/5 produce at
		/// most 5^7 = 78,125 rows and combos_find4 produces 100,000.
		/// </summary>
		public const int BEST_COMBOS_LIMIT = 200000;
		/// <summary>
		/// In combos_find it is the highest bestpicksnums20 index used; in analysisnums it is the
		/// cut-off rank for the "20 least drawn" count.
		/// </summary>
		public const int COMBOS_LIMIT = 20;
		/// <summary>
		/// Batch size for all_combos. combos_find_all_nums writes a batch file each time 200,000
		/// rows have been filled.
		/// </summary>
		public const int ALL_COMBOS_SIZE = 200000;
		/// <summary>
		/// Highest number in a generated combination. Random draws use rnd.Next(1, 46), whose upper
		/// bound is exclusive, so values run 1..45.
		/// </summary>
		public const int ALL_COMBOS_LIMIT = 45;
		/// <summary>
		/// Row count of all_combos_nums. combos_trim3 loads each batch file after the rows kept so
		/// far, so kept rows plus one batch must fit within it.
		/// </summary>
		public const int ALL_COMBOS_LIMIT_NUMS = 260000;
		/// <summary>
		/// Milliseconds the UI thread sleeps between message pumps while it waits for a task.
		/// </summary>
		public const int TASK_SLEEP = 50;
		
		/// <summary>
		/// Owner form. It is only refreshed before long jobs so it repaints before the wait loops
		/// start.
		/// </summary>
		public System.Windows.Forms.Form form1;
		/// <summary>
		/// During generation this is the sum of rows written to all batch files. During trimming it
		/// becomes the number of rows kept in all_combos_nums.
		/// </summary>
		public int all_combos_total;
		/// <summary>
		/// Next serial number that combos_output_all_nums writes. It is static and advances by each
		/// batch's row count, so serials continue from one batch file to the next.
		/// </summary>
		private static int all_nums_count;
		/// <summary>
		/// 1-based count of the batch file names held in combos_files.
		/// </summary>
		private int combos_files_total;
		
		/// <summary>
		/// Number of valid rows in best_combos. Generators, trims, file readers and the match code
		/// all set or read it.
		/// </summary>
		public int combos_total;
		/// <summary>
		/// Set by the combos_2 .. combos_5 entry points, each of which sets its own flag and clears
		/// the others. combos_output uses them to choose the header and file name. do_combos_6 only
		/// silences the message in combos_matches2.
		/// </summary>
		public bool do_combos_2 = false;
		public bool do_combos_3 = false;
		public bool do_combos_4 = false;
		public bool do_combos_5 = false;
		public bool do_combos_6 = false;
		/// <summary>
		/// Match level chosen for trimming. It is -1 when the trim dialog was cancelled.
		/// </summary>
		public int combos_condition_output;
		public int combos_all_matches_input;
		public int combos_all_limit_input;
		public int combos_all_sortsize_input;
		/// <summary>
		/// False when the matches dialog in combos_all_input was cancelled.
		/// </summary>
		public bool combos_all_OK;
		public int combos_matches_input;
		public int combos_sortsize_input;
		public bool combos_OK;
		public bool combos_find_matches;
		/// <summary>
		/// Lines whose first token is not an integer, taken from the first 20 lines of a file by
		/// combos_readnums_mod and written back unchanged by combos_output_mod.
		/// </summary>
		public string combos_headers;

		/// <summary>
		/// Row capacity of nums_rng. random_generator_output writes its summary only when called
		/// with exactly this row count.
		/// </summary>
		public const int RNG_LIMIT = 1000000;
		/// <summary>
		/// Counters filled by random_generator. They compare numbers against NUMLIMIT / 2 over the
		/// whole run and over its first and second halves.
		/// </summary>
		public int rng_less_than_half;
		public int rng_greater_than_half;
		public int rng_bottom_half_LT;
		public int rng_top_half_LT;
		public int rng_bottom_half_GT;
		public int rng_top_half_GT;
		public int rng_avg;
		public int rng_count;

		/// <summary>
		/// Used row counts of matches_2 .. matches_7, set by matches_find2.
		/// </summary>
		public int matches_2_draws;
		public int matches_3_draws;
		public int matches_4_draws;
		public int matches_5_draws;
		public int matches_6_draws;
		public int matches_7_draws;

		/// <summary>
		/// Number of loaded draws. Rows 1..draws of nums, drawdate, xball and xball2 are valid, and
		/// row 0 is unused.
		/// </summary>
		public int draws;
        /// <summary>
        /// Set to draws by analysisnumsrankavg when it reaches its twelfth block. combos_find2
        /// passes it to sort. Until then it keeps its earlier value, which is 0 at start.
        /// </summary>
        public static int combos_drawstosort = 0;
		/// <summary>
		/// Cleared when the source history file is missing or a loaded draw is out of range. update
		/// refuses manual entry while it is false.
		/// </summary>
		public bool inputfilefound;
		/// <summary>
		/// Working folder under Documents, set by readnums. Most output paths are built from it.
		/// </summary>
		public string appPath;
		BackgroundWorker backgroundWorker1;

		/// <summary>
		/// One batch of generated combinations. Columns 1..7 hold the numbers in ascending order
		/// and row 0 is unused.
		/// </summary>
		public int[,] all_combos = new int[ALL_COMBOS_SIZE + 1, 7 + 1];
		/// <summary>
		/// Rows loaded back from batch files for trimming. Columns 1..7 hold numbers;
		/// combos_output_all_nums2 prints columns 8 and 9 as the match level and count.
		/// </summary>
		public int[,] all_combos_nums = new int[ALL_COMBOS_LIMIT_NUMS, 9 + 1];
		/// <summary>
		/// Names of the batch files, filled from index 1 upwards.
		/// </summary>
		public string[] combos_files = new string[230];
		
		public string appPathAll = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\Lottery Numbers All"; // App Path for All Numbers output only
		/// <summary>
		/// Each matches_N row holds N shared numbers in columns 1..N. Column N+1 is how many draw
		/// pairs shared that set, and column N+2 is a 1/0 flag that stops further counting once
		/// set.
		/// </summary>
		public int[,] matches_2 = new int[MATCHES_2_LIMIT + 1, 4 + 1];
		public int[,] matches_3 = new int[MATCHES_3_LIMIT + 1, 5 + 1];
		public int[,] matches_4 = new int[MATCHES_4_LIMIT + 1, 6 + 1];
		public int[,] matches_5 = new int[MATCHES_5_LIMIT + 1, 7 + 1];
		public int[,] matches_6 = new int[MATCHES_6_LIMIT + 1, 8 + 1];
		public int[,] matches_7 = new int[MATCHES_7_LIMIT + 1, 9 + 1];
		/// <summary>
		/// Candidate rows. Columns 1..7 hold numbers; columns 8 and 9 hold the match level and its
		/// count, which are printed by combos_output and read back by combos_readnums_mod.
		/// </summary>
		public int[,] best_combos = new int[BEST_COMBOS_LIMIT + 1, 7 + 2 + 1];
		/// <summary>
		/// Random rows of 7 distinct numbers written by random_generator, rows 1..rng_max.
		/// </summary>
		public int[,] nums_rng = new int[RNG_LIMIT + 1, 7 + 1];
		public int[] rng_range = new int[7 + 1];
		/// <summary>
		/// One result sentence per draw, written by check_matches_history. Index 1 is never
		/// written.
		/// </summary>
		public string[] check_matches_hist = new string[DRAWS_LIMIT + 1];
		public string[] drawdate = new string[DRAWS_LIMIT + 1];
		/// <summary>
		/// One row per draw, with the seven main numbers in columns 1..7. A 0 is accepted on load
		/// and is skipped by several comparisons.
		/// </summary>
		public int[,] nums = new int[DRAWS_LIMIT + 1, 7 + 1];
		/// <summary>
		/// The two supplementary numbers of each draw, each validated to 1..XLIMIT on load.
		/// </summary>
		public int[] xball = new int[DRAWS_LIMIT + 1];
		public int[] xball2 = new int[DRAWS_LIMIT + 1];
		/// <summary>
		/// Tally per number 1..45. Index 0 is outside the table.
		/// </summary>
		public int[] numstotal = new int[XLIMIT + 1];
		public int[] xballtotal = new int[XLIMIT + 1];
		/// <summary>
		/// Column 1 holds a number and column 2 its tally. After sort(), row 1 is the least drawn
		/// number, so the row index is that number's rank.
		/// </summary>
		public int[,] sortnums = new int[XLIMIT + 1, 2 + 1];
		public int[,] sortxball = new int[XLIMIT + 1, 2 + 1];
		/// <summary>
		/// For each number, the count of analysis blocks in which it was among the 5, 10 or 20
		/// least drawn. bestpicks_output re-sorts these arrays in place.
		/// </summary>
		public int[,] bestpicksnums5 = new int[XLIMIT + 1, 2 + 1];
		public int[,] bestpicksnums10 = new int[XLIMIT + 1, 2 + 1];
		public int[,] bestpicksnums20 = new int[XLIMIT + 1, 2 + 1];
		/// <summary>
		/// The same style of counts, built by analysisxball.
		/// </summary>
		public int[,] bestpicksxball5 = new int[XLIMIT + 1, 2 + 1];
		public int[,] bestpicksxball10 = new int[XLIMIT + 1, 2 + 1];
		public int[,] bestpicksxball15 = new int[XLIMIT + 1, 2 + 1];
		/// <summary>
		/// For each draw from row 2 on, the ranks its seven numbers held in the tallies of all
		/// earlier draws, stored in ascending order.
		/// </summary>
		public int[,] numsrank = new int[DRAWS_LIMIT + 1, 7 + 1];
		public int[] numsranktot = new int[7 + 1];
		public int[] numsrankavg = new int[7 + 1];
		/// <summary>
		/// Per-position average ranks of the newest 84 draws, copied by analysisnumsrankavg at its
		/// twelfth block and used by combos_find2 as window centres.
		/// </summary>
		public int[] combosrankavg = new int[7 + 1];
		
		/// <summary>
		/// Native trim of best_combos. Callers assign its return value to combos_total, so only
		/// rows up to that count are used afterwards.
		/// </summary>
		[DllImport("trim_combos_aus_oz.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int trim(int[,] array, int total, int match);
		
		/// <summary>
		/// Native batch trim. combos_trim3 passes sort 0 for every batch except the last, which
		/// gets 1.
		/// </summary>
		[DllImport("trim3_combos_aus_oz.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int trim3(int[,] array, int total, int match, int sort);
		
		/// <summary>
		/// Native sort of best_combos rows 1..total. combos_sort_by_numbers calls it before saving.
		/// </summary>
		[DllImport("sort_combos_aus_oz.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int sort_cmb(int[,] array, int total);
		
		/// <summary>
		/// random_analyze2 allocates max_nums as [draws+1, 3] and percents as [draws+1, 10].
		/// random_analyze_output2 then reads max_nums columns 1 and 2 and percents columns 1..9 for
		/// each draw 1..draws.
		/// </summary>
		[DllImport("random_check_aus_oz.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern int rand_check(int[,] combos, int combos_totals, int[,] numbers, int numbers_total, int[,] max_numbers, float[,] percents);

		/// <summary>
		/// Given best_combos, its row count, the draw count and nums. Columns 8 and 9 of
		/// best_combos are what gets printed after this call.
		/// </summary>
		[DllImport("matches_combos_aus_oz.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern void matches_cmb(int[,] array, int total, int draws, int[,] array2);
		
		/// <summary>
		/// The same call shape, used for all_combos_nums and all_combos_total in combos_matches2.
		/// </summary>
		[DllImport("matches2_combos_aus_oz.dll", CallingConvention = CallingConvention.Cdecl)]
		public static extern void matches2_cmb(int[,] array, int total, int draws, int[,] array2);
		
		/// <summary>
		/// Loads the history at once, so every other method can rely on draws, nums and appPath.
		/// The form is only stored.
		/// </summary>
		public OzLotto(System.Windows.Forms.Form form_1)
		{
			form1 = form_1;
			readnums();
		}

		/// <summary>
		/// Progress dialog for the generation run. ProgressChanged steps its bar once per report.
		/// </summary>
		Dialog4 d1;
		/// <summary>
		/// Starts combos_find_all_nums on a BackgroundWorker and shows the progress dialog. It then
		/// blocks in the polling loop until the worker is done, so the caller sees every batch file
		/// and the index file in place when this returns.
		/// </summary>
		private void InitializeBackgroundWorker()
		{
			backgroundWorker1 = new BackgroundWorker();
			IList<BackgroundWorker> m_WorkersWithData = new List<BackgroundWorker>();
			
			d1 = new Dialog4();
			d1.pBar1.Minimum = 0;
			// Each batch file written by combos_find_all_nums reports progress once, so the bar
			// advances one step per file.
			d1.pBar1.Maximum = 227;
			d1.pBar1.Value = 0;
			d1.pBar1.Step = 1;
  			d1.Show();
  			
			backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
			backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			backgroundWorker1.WorkerReportsProgress = true;
			m_WorkersWithData.Add(backgroundWorker1);
			// RunWorkerAsync returns immediately. The polling call below is what makes this method
			// wait.
			backgroundWorker1.RunWorkerAsync();
			
			// The worker was started from the UI thread, so its progress events have to be handled
			// there. The polling loop pumps messages to let that happen.
			CheckAllThreadsHaveFinishedWorking(m_WorkersWithData);
            d1.Close();
		}
		
		/// <summary>
		/// Checks once a second whether any worker in the list is still busy and calls DoEvents on
		/// each pass so the dialog repaints. The one-second sleep means completion is noticed up to
		/// a second late. The list is cleared once all workers are idle.
		/// </summary>
		private void CheckAllThreadsHaveFinishedWorking(IList<BackgroundWorker> m_WorkersWithData)
        {
            bool AllThreadsHaveFinishedWorking = false;
            while (!AllThreadsHaveFinishedWorking)
            {
                AllThreadsHaveFinishedWorking = (m_WorkersWithData.Where(worker => worker.IsBusy).ToList().Count == 0);
                
                Application.DoEvents();
                System.Threading.Thread.Sleep(1000);
            }
            m_WorkersWithData.Clear();
        }
		
		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			// The worker is passed along so the generator can call ReportProgress after each batch
			// file.
			combos_find_all_nums(worker, e);
		}

		private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// The reported percentage is ignored; each report moves the bar exactly one Step.
			d1.pBar1.PerformStep();
		}
		
		/// <summary>
		/// Shows the combination files shipped with the application. It extracts the bundled
		/// archive into appPath\CombosAll, then loops on a file dialog: each chosen file is either
		/// viewed or re-sorted and saved under a new name. The loop ends on Cancel or when the user
		/// declines to open another file.
		/// </summary>
		public void combos_all()
		{
			MessageBox.Show("These combinations were generated from the the total possible for the \r\n"
			              + "5 pick numbers for the games, and the the total possible for the\r\n"
			              + "5 pick numbers for the OZ Lotto game.\r\n\r\n"

			              + "They were filtered by match number to get these results:\r\n\r\n"
			              + "Match: No more than 1-4 numbers matching between sets of numbers.\r\n\r\n"
			              
			              + "The match number is to reduce the total set of numbers to a\r\n"
			              + "manageable and desirable number of sets of numbers.\r\n\r\n"

			              + "The sorted by matches on the right are each set of numbers showing\r\n"
			              + "matches against the numbers history.\r\n\r\n"
			              
			              + "A lower number there means a possibly better chance of those\r\n"
			              + "numbers being good to use.\r\n\r\n"
			              
			              + "Use your File Manager and navigate to the folder\r\n"
			              + "\"Lottery Analyzer Expert CS Australian/CombosAll\"\r\n"
			              + "to find those numbers");
			
			// Extraction runs every time this option is chosen, before the dialog opens on the
			// extracted folder.
			CombosAll_unzip();
			
			string path2 = appPath + "\\CombosAll"; // App Path for All Combo Numbers only, custom folder for this option
			
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.InitialDirectory = path2;
			openFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
			// FilterIndex is 1-based, so 2 preselects the "All files" entry.
			openFileDialog1.FilterIndex = 2;
			openFileDialog1.RestoreDirectory = true;
			
			bool sortfiles = true;
			while (sortfiles)
			{
				if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string filename = Path.GetFileName(openFileDialog1.FileName);
					string path = Path.GetDirectoryName(openFileDialog1.FileName);
					path = path + "\\" + filename;
					
					// Only the first character is tested, so any name starting with a capital O is
					// accepted. A rejected file skips the "open another" question and reopens the
					// dialog.
					if (filename[0] != 'O')
					{
						MessageBox.Show("Please make sure you are choosing files that begin with 'OZ...'");
						continue;
					}
					
					// YES leads to the sort choice. NO opens the file unchanged in Notepad.
					if (MessageBox.Show("Press YES to sort the file by matches or numbers.\r\n\r\n"
					                    + "Press NO to just view the file.",
					                    "Choose how to sort results",
					                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						if (MessageBox.Show("Press YES to sort an existing file by matches.\r\n\r\n"
						                    + "This will give you current matches against\r\n"
						                    + "the current history of drawn numbers.\r\n\r\n"
						                    + "Press NO to sort an existing file by numbers.\r\n\r\n"
						                    + "This will just sort by numbers without\r\n"
						                    + "updating the matches.",
						                    "Choose how to sort results",
						                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
						{
							MessageBox.Show("For large files this could take a minute or two.");
							// The file is read into best_combos, match counts are refreshed
							// against the current draws, and the result is saved through a save
							// dialog.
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
						Process.Start("Notepad.exe", path);
					}
				}
				else
				{
					// Cancelling the file dialog ends the whole loop at once.
					return;
				}
				
				if (System.Windows.Forms.MessageBox.Show("Would you like to open another Oz Lotto file?", "Open File?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					sortfiles = false;
				}
			}
		}

		/// <summary>
		/// Creates appPath\CombosAll if needed and runs the extractor from the startup folder in a
		/// hidden window. It blocks until the extractor exits and then pauses for a second.
		/// </summary>
		public void CombosAll_unzip()
		{
			string zippath = Application.StartupPath + "\\CombosAll.zip";
			string path2 = appPath + "\\CombosAll"; // App Path for All Combo Numbers only, custom folder for this option
			
			if (!Directory.Exists(path2))
			{
				Directory.CreateDirectory(path2);
			}
			
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = Application.StartupPath + "\\7za.exe";
			string quote = @"""";
			path2 = quote + "-o" + path2 + quote;
			// Each path is wrapped in quotes so spaces survive. The -o switch sits inside the
			// quoted output argument, giving: x -y "<startup>\CombosAll.zip"
			// "-o<appPath>\CombosAll".
			startInfo.Arguments = "x -y " + quote + zippath + quote + " " + path2;
			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			Process proc = new Process { StartInfo = startInfo };
			proc.Start();
			// Blocks the UI thread until extraction ends, so the file dialog that follows sees the
			// extracted files.
			proc.WaitForExit();

			Thread.Sleep(1000);
		}
		
		/// <summary>
		/// Sets appPath to Documents\Lottery Analyzer Expert CS Australian. It seeds the history
		/// file there from the startup folder if the file is missing or empty, then parses every
		/// data line into the draw arrays. Next it validates each draw, writing the first bad one
		/// to OZ_numbersrangetest.txt, and finishes by writing OZ_numberstest.txt through
		/// printnums.
		/// </summary>
		public void readnums()
		{
			int i, j;
			bool out_of_range;
			string buffer;
			// This array is replaced by each Split result, so its initial size does not matter.
			string[] tokens = new string[20 + 1];
			char[] delimiterChars = { ' ' };

			// Reset here so that only copyFile or the range check below can clear it during this
			// load.
			inputfilefound = true;
			
			string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			path += "\\Lottery Analyzer Expert CS Australian";
			
			appPath = path;
			string temppath = Application.StartupPath;
			temppath += "\\" + "ozlottoallnumbers" + ".txt";
			
			if (!Directory.Exists(path))
			{
				Directory.CreateDirectory(path);
			}
			path += "\\" + "ozlottoallnumbers" + ".txt";
			// A missing working copy is copied silently. An empty one is reported and then
			// overwritten from the startup folder.
			if (!File.Exists(path))
			{
				copyFile(temppath, path);
			}
			else if (new FileInfo(path).Length == 0)
			{
				MessageBox.Show("The Oz Lotto input file in the working folder\r\n\r\n"
				                + "'Documents\\Lottery Analyzer Expert CS Austalian'"
				                + "is reading empty.\r\n\r\n"
				                + "Now copying the initial input file from the application path.");
				copyFile(temppath, path);
			}
			
			// If copyFile could not find the source, parsing and validation are skipped. printnums
			// still runs, with whatever draws already held (0 on the first load).
			if (inputfilefound)
			{
				StreamReader inFile = new StreamReader(path);
				// draws is the next row to fill while reading and is decremented once after the
				// loop, so three data lines leave it at 3.
				draws = 1;
				// A short or malformed line throws, and the reader is closed on the way out.
				try
				{
					while ((buffer = inFile.ReadLine()) != null)
					{
						// Runs of spaces produce empty tokens, which are shifted left so
						// tokens[0..j2] hold the fields in order. For example "12  A  5" splits to
						// "12","","A","","5" and compacts to "12","A","5".
						tokens = buffer.Split(delimiterChars);
						int j2 = -1;
						for (i = 0; i < tokens.Length; i++)
						{
							if (tokens[i] != "")
							{
								j2++;
								tokens[j2] = tokens[i];
							}
						}
					
						// Blank lines are skipped, as are header rows whose first field is "Draw",
						// such as the one printnums writes.
						if (buffer == "" || tokens[0] == "Draw")
						{
							continue;
						}
					
						// Field layout: 0 is the draw index (not stored), 1 the date, 2..8 the
						// seven main numbers, and 9 and 10 the two supplementary numbers. A line
						// with fewer fields throws.
						drawdate[draws] = tokens[1];
						j = 2;
						for (i = 1; i <= 7; i++)
						{
							nums[draws, i] = Convert.ToInt32(tokens[j]);
							j++;
						}
						xball[draws] = Convert.ToInt32(tokens[9]);
						xball2[draws] = Convert.ToInt32(tokens[10]);
					
						draws++;
					}
				}
				finally
				{
					inFile.Close();
				}
				// Undoes the extra increment after the last row, so draws becomes the count of
				// rows read.
				draws--;
				
				// The file is created on every successful load but stays empty unless a draw fails
				// the range check.
				path = appPath + "\\" + "OZ_numbersrangetest" + ".txt";
				StreamWriter outFile = new StreamWriter(path);
				for (i = 1; i <= draws; i++)
				{
					out_of_range = false;
					buffer = drawdate[i];
					string buffer2 = drawdate[i];
					
					for (j = 1; j <= 7; j++)
					{
						// Main numbers may be 0 because the check is below 0 or above NUMLIMIT.
						// The supplementary numbers below must be 1..XLIMIT.
						if (nums[i, j] < 0 || nums[i, j] > NUMLIMIT)
						{
							out_of_range = true;
						}
						// Values under 10 get one extra space, and every value is preceded by two
						// spaces, so 7 becomes "   7" and 23 becomes "  23", keeping the columns
						// aligned.
						if (nums[i, j] < 10)
						{
							buffer += " ";
						}
						buffer += "  " + nums[i, j];
					}
					
					if (xball[i] < 10)
					{
						 buffer += " ";
					}
					buffer += "  " + xball[i];
					if (xball[i] < 1 || xball[i] > XLIMIT)
					{
						out_of_range = true;
					}
					
					if (xball2[i] < 10)
					{
						 buffer += " ";
					}
					buffer += "  " + xball2[i];
					if (xball2[i] < 1 || xball2[i] > XLIMIT)
					{
						out_of_range = true;
					}
					
					// Stops at the first bad draw, writes that line and shows its date. It returns
					// before printnums, so OZ_numberstest.txt keeps its previous contents.
					if (out_of_range == true)
					{
						outFile.WriteLine(buffer);
						inputfilefound = false;
						buffer = "Input file for Oz Lotto has out of range numbers\r\n" + "for date " + buffer2;
						MessageBox.Show(buffer);
						outFile.Close();
						return;
					}
				}
				outFile.Close();
			}
			
			// Runs after a clean load, and also when loading was skipped because the source file
			// was missing.
			printnums();
		}
		
		/// <summary>
		/// Writes OZ_numberstest.txt with a header row and one line per draw: index, date, seven
		/// numbers, then the two supplementary numbers.
		/// </summary>
		public void printnums()
		{
			string buffer;
			int i, j;
			StreamWriter outFile = new StreamWriter(appPath + "\\OZ_numberstest.txt");
			// The header begins with "Draw", the word readnums uses to skip header lines, so this
			// layout can be read back.
			buffer = "Draw  Date         1   2   3   4   5   6   7  S1  S2" + "\r\n";
			outFile.WriteLine(buffer);
			
			for (i = 1; i <= draws; i++)
			{
				// The index is followed by two spaces plus one space for each of the limits 10,
				// 100 and 1000 it falls under. Draw 5 becomes "5" and five spaces, and draw 1234
				// becomes "1234" and two spaces, so the date always starts in the seventh column
				// up to 9999 draws.
				buffer = i.ToString() + "  ";
				if (i < 10)
				{
					 buffer += " ";
				}
				if (i < 100)
				{
					 buffer += " ";
				}
				if (i < 1000)
				{
					 buffer += " ";
				}
				buffer += drawdate[i];
				
				for (j = 1; j <= 7; j++)
				{
					if (nums[i, j] < 10)
					{
						buffer += " ";
					}
					buffer += "  " + nums[i, j];
				}

				if (xball[i] < 10)
				{
					buffer += " ";
				}
				buffer += "  " + xball[i];
				
				if (xball2[i] < 10)
				{
					buffer += " ";
				}
				buffer += "  " + xball2[i];
				
				outFile.WriteLine(buffer);
			}
			outFile.Close();
		} // end function printnums
		
		/// <summary>
		/// Sorts each draw's seven numbers ascending in place and rewrites each date from an
		/// eight-character year-first form to month/day/year.
		/// </summary>
		public void sort_input_file()
		{
			int i, j;
			for (i = 1; i <= draws; i++)
			{
				for (j = 1; j <= 7; j++)
				{
					for (int k = j + 1; k <= 7; k++)
					{
						// Pairs in which either value is 0 are never swapped, so blank entries
						// keep their positions while the other numbers are ordered around them.
						if (nums[i, j] > nums[i, k] && nums[i, j] != 0 && nums[i, k] != 0)
						{
							int temp = nums[i, j];
							nums[i, j] = nums[i, k];
							nums[i, k] = temp;
						}
					}
				}
				
				// Expects each date to be at least eight characters with the year first.
				// "20150312" becomes "03/12/2015". A shorter string makes Substring throw.
				string buffer = drawdate[i];
				string buffer2 = buffer.Substring(0, 4);
				string buffer3 = buffer.Substring(4, 2); // skip 4, take 2
				string buffer4 = buffer.Substring(6, 2); // skip 6, take 2
				drawdate[i] = buffer3 + "/" + buffer4 + "/" + buffer2;
			}
		} // end function sort_input_file
		
		/// <summary>
		/// Copies a text file line by line. WriteLine ends every line with the platform newline, so
		/// a final line without one gains it. A missing source clears inputfilefound, shows a
		/// message and leaves dest untouched.
		/// </summary>
		public void copyFile(string src, string dest)
		{
			if (!File.Exists(src))
			{
				inputfilefound = false;
				MessageBox.Show("Input file for Mega Millions Not Found");
				return;
			}
			string buffer;
			StreamReader inFile = new StreamReader(src);
			StreamWriter outFile = new StreamWriter(dest);

			while ((buffer = inFile.ReadLine()) != null)
			{
				outFile.WriteLine(buffer);
			}
			inFile.Close();
			outFile.Close();
		}
		
		/// <summary>
		/// Updates the working history file in one of two ways. YES downloads the whole file and
		/// reloads it through readnums. NO opens a dialog in which one draw is entered and appended
		/// both to the file and to the in-memory arrays.
		/// </summary>
		public void update()
		{
			string buffer;
			int i, num1, num2;

			string path = appPath + "\\" + "ozlottoallnumbers" + ".txt";
			buffer = "Select Yes to update the Oz Lotto input file from the web.\r\n\r\n"
				+ "If so, give it a minute to complete.\r\n\r\n"
				+ "Select No to update manually.";
			
			if (MessageBox.Show(buffer, "Download from the web?",
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)
			    == System.Windows.Forms.DialogResult.Yes)
			{
				
				string source_file = "http://downloads.example/ozlottoallnumbers.txt";
				System.Net.WebClient webClient = new System.Net.WebClient();
				// The download is taken whole before the file is written, so a failed one leaves
				// the history as it was.
				try
				{
					File.WriteAllBytes(path, webClient.DownloadData(source_file));
				}
				catch (System.Net.WebException)
				{
					MessageBox.Show("Your file could not be downloaded now. There might be a problem with the website. Please check your internet connection, or try again later.");
					return;
				}
				// An empty download is reloaded too. readnums then finds a zero-length file and
				// copies the bundled startup file over it, so the history falls back to that copy.
				if (new FileInfo(path).Length == 0)
				{
					MessageBox.Show("Your file did not download correctly. It is showing empty.");
					readnums();
					return;
				}
				// The downloaded history is loaded at once, so later jobs use the new draws.
				readnums();
				MessageBox.Show("Your file should be updated now.");
				return;
			}
			
			// Manual entry is offered only when the last load succeeded, since the new row is
			// written at draws + 1.
			Dialog7_oz_update d1 = new Dialog7_oz_update();
			
			if (inputfilefound)
			{
				bool loopagain = true;
				while (loopagain)
				{
					if (d1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						bool ok = true;
						
						string month = d1.listBox2.Text;
						string day = d1.listBox4.Text;
						string year = d1.listBox6.Text;
						string no1 = d1.listBox13.Text;
						string no2 = d1.listBox14.Text;
						string no3 = d1.listBox15.Text;
						string no4 = d1.listBox16.Text;
						string no5 = d1.listBox17.Text;
						string no6 = d1.listBox18.Text;
						string no7 = d1.listBox20.Text;
						string bx1 = d1.listBox1.Text;
						string bx2 = d1.listBox3.Text;
						
						// Any unselected field ends the whole update with a message; the dialog is
						// not shown again.
						if (month == "" || day == "" || year == ""
						    || no1 == "" || no2 == "" || no3 == "" || no4 == "" || no5 == "" || no6 == "" || no7 == ""
						    || bx1 == "" || bx2 == "")
						{
							ok = false;
							MessageBox.Show("You must select a month, day, year and numbers");
							return;
						}
						
						if (ok)
						{
							// Opened in append mode, so the new line is added after the existing
							// draws.
							StreamWriter outFile = new StreamWriter(path, true);
							// The new draw is also stored in memory, so later jobs see it without
							// a reload.
							draws++;
							nums[draws, 1] = Convert.ToInt32(no1);
							nums[draws, 2] = Convert.ToInt32(no2);
							nums[draws, 3] = Convert.ToInt32(no3);
							nums[draws, 4] = Convert.ToInt32(no4);
							nums[draws, 5] = Convert.ToInt32(no5);
							nums[draws, 6] = Convert.ToInt32(no6);
							nums[draws, 7] = Convert.ToInt32(no7);
							num1 = Convert.ToInt32(bx1);
							num2 = Convert.ToInt32(bx2);
							// The date is stored as month/day/year in the form the selections
							// give. readnums reads it back as a single token, so none of the parts
							// may contain a space.
							string date = month + "/";
							date += day + "/";
							date += year;
							drawdate[draws] = date;
							// The appended line follows the field order readnums expects: index,
							// date, seven numbers, then the two supplementary numbers.
							buffer = draws.ToString();
							if (draws < 10)
							{
								buffer += " ";
							}
							if (draws < 100)
							{
								buffer += " ";
							}
							if (draws < 1000)
							{
								buffer += " ";
							}
							buffer += "  " + drawdate[draws];
							for (i = 1; i <= 7; i++)
							{
								if (nums[draws, i] < 10)
								{
									buffer += " ";
								}
								buffer += "  " + nums[draws, i];
							}
							if (num1 < 10)
							{
								buffer += " ";
							}
							// The supplementary numbers are appended as the selected text; their
							// numeric values only decide the padding.
							buffer += "  " + bx1;
							
							if (num2 < 10)
							{
								buffer += " ";
							}
							buffer += "  " + bx2;
							
							outFile.WriteLine(buffer);
							outFile.Close();
							loopagain = false;
							MessageBox.Show("Your OZ Lotto input file should be updated now.");

						} // if ok
					}
					else
					{
						d1.Close();
						loopagain = false;
					}
				} // end of while
				return;
			}
			MessageBox.Show("The OZ Lotto input file was not found or there is\r\n"
			                + "some bad data in it.\r\n\r\n"
			                + "Check OZ_numbersrangetest.txt");
		}

		/// <summary>
		/// Rebuilds the shared-number tables, sorts them by tally or by number, and writes the
		/// result to one of two files, which then opens.
		/// </summary>
		public void matches()
		{
			string path1 = appPath + "\\OZ_matchestotals.txt";
			string path2 = appPath + "\\OZ_matchesnumbers.txt";
			MessageBox.Show("Give this a minute to complete.\r\n"
			                + "It depends on the processing speed of your computer.\r\n\r\n"
			                + "You'll be notified when it is done.");
			matches_find2();

			if (MessageBox.Show("Press YES to sort the results by totals.\r\n\r\n"
			                    + "Press NO to sort the results by numbers.",
			                    "Choose how to sort results",
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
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
		} // end function matches
		
		/// <summary>
		/// Compares every pair of draws i &lt; j and counts the nonzero numbers they share. For
		/// counts 2..7 it records the shared set in the table of that size, either as a new row or
		/// by adding to an existing row's tally. Finally it reports the row count of each table.
		/// </summary>
		public void matches_find2()
		{
			int i, j;
			int k, l, m;
			int[] matches = new int[7 + 1];

			// Each table is cleared over its number, tally and flag columns. Earlier results would
			// otherwise be counted again.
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
			// The work is quadratic in draws: 1,500 draws give about 1.1 million pairs, each with
			// 49 comparisons.
			for (i = 1; i <= draws; i++)
			{
				bool last_pair = false;
				for (j = (i + 1); j <= draws; j++)
				{
					// last_pair is set on the pair with the last draw, which is the final comparison
					// for draw i.
					if (j == draws)
					{
						last_pair = true;
					}
					
					for (k = 1; k <= 7; k++)
					{
						matches[k] = 0;
					}
					
					// m and k both end up as the number of shared values, and matches[1..k] holds
					// them in draw i's column order.
					m = 0;
					k = 0;
					for (int a = 1; a <= 7; a++)
					{
						for (l = 1; l <= 7; l++)
						{
							// Zeros are blanks and never count. For example, draws sharing only 5
							// and 9 give m = 2 and matches[1..2] = 5, 9.
							if (nums[i, a] == nums[j, l] && nums[i, a] != 0 && nums[j, l] != 0)
							{
								k++;
								m++;
								matches[k] = nums[i, a];
							}
						}
					}
					
					// Pairs sharing 0 or 1 number are not recorded anywhere.
					if (m == 2)
					{
						// The last three arguments are the set size, the tally column and the flag
						// column of that table.
						matches_2_draws = matches_find2_matches_count(m, matches, matches_2_draws, matches_2, 2, 3, 4);
					}
					else if (m == 3)
					{
						matches_3_draws = matches_find2_matches_count(m, matches, matches_3_draws, matches_3, 3, 4, 5);
					}
					else if (m == 4)
					{
						matches_4_draws = matches_find2_matches_count(m, matches, matches_4_draws, matches_4, 4, 5, 6);
					}
					else if (m == 5)
					{
						matches_5_draws = matches_find2_matches_count(m, matches, matches_5_draws, matches_5, 5, 6, 7);
					}
					else if (m == 6)
					{
						matches_6_draws = matches_find2_matches_count(m, matches, matches_6_draws, matches_6, 6, 7, 8);
					}
					else if (m == 7)
					{
						matches_7_draws = matches_find2_matches_count(m, matches, matches_7_draws, matches_7, 7, 8, 9);
					}
					
					// Once draw i has been compared with every later draw, every row found so far
					// is flagged. A set's tally therefore counts only the later draws that share
					// it with the first draw in which it appeared.
					if (last_pair == true)
					{
						for (l = 1; l <= matches_2_draws; l++)
						{
							matches_2[l, 4] = 1;
						}
						
						for (l = 1; l <= matches_3_draws; l++)
						{
							matches_3[l, 5] = 1;
						}
						
						for (l = 1; l <= matches_4_draws; l++)
						{
							matches_4[l, 6] = 1;
						}
						
						for (l = 1; l <= matches_5_draws; l++)
						{
							matches_5[l, 7] = 1;
						}
						
						for (l = 1; l <= matches_6_draws; l++)
						{
							matches_6[l, 8] = 1;
						}
						
						for (l = 1; l <= matches_7_draws; l++)
						{
							matches_7[l, 9] = 1;
						}
					}
				}
			}

			MessageBox.Show("Matches 2 = " + matches_2_draws + "\r\n\r\n"
			                + "Matches 3 = " + matches_3_draws + "\r\n\r\n"
			                + "Matches 4 = " + matches_4_draws + "\r\n\r\n"
			                + "Matches 5 = " + matches_5_draws + "\r\n\r\n"
			                + "Matches 6 = " + matches_6_draws + "\r\n\r\n"
			                + "Matches 7 = " + matches_7_draws);
		} // end function matches_find2

		/// <summary>
		/// Searches rows 1..matches_draws for a row whose numbers equal the given set in any order.
		/// If one is found and not yet flagged, its tally is raised by one. Otherwise a new row is
		/// appended with tally 1. The new row count is returned.
		/// </summary>
		public int matches_find2_matches_count(int matches_count, int[] matches, int matches_draws, int[,] matches_array, int columns, int totals, int already_totaled)
		{
			int i, j, k;
			int match = 1;
			
			// i ends as the count for the last row examined; with no rows at all it stays 0, which
			// can never equal a count of 2 or more.
			i = 0;
			for (k = 1; k <= matches_draws; k++)
			{
				i = 0;
				for (j = 1; j <= columns; j++)
				{
					// Order does not matter. Row (5, 9) against set (9, 5) gives two equal pairs,
					// which equals matches_count, so the row counts as found.
					for (int l = 1; l <= columns; l++)
					{
						if (matches_array[k, j] == matches[l])
						{
							i++;
						}
					}
				}
				
				if (i == matches_count)
				{
					match = k;
					break;
				}
			}
			
			// When no row matched, i is the last row's count, which is not equal to matches_count,
			// so the else branch appends. match is only used in the found case.
			if (i == matches_count)
			{
				// A flagged row belongs to an earlier draw, so a match found now does not add to
				// its tally.
				if (matches_array[match, already_totaled] == 0)
					matches_array[match, totals]++;
			}
			else
			{
				matches_draws++;
				for (j = 1; j <= columns; j++)
				{
					matches_array[matches_draws, j] = matches[j];
				}
				// The tally column was cleared by matches_find2, so incrementing it gives 1 for
				// the new row.
				matches_array[matches_draws, totals]++;
			}
			
			return matches_draws;
		} // end function matches_find2_matches_count
		
		/// <summary>
		/// First orders each table by tally, highest first. Then, within groups of equal tally, it
		/// orders rows by their numbers column by column.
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
		} // end function matches_sort_totals
		
		/// <summary>
		/// Exchange sort, descending by tally. Only columns 1..totals are swapped, so the flag
		/// column stays in place; matches_find2 has already set that column to 1 on every row, so
		/// nothing is mixed up.
		/// </summary>
		public void matches_sort_totals_matches(int matches_draws, int[,] matches_array, int totals)
		{
			int[] temp = new int[20 + 1];
			for (int i = 1; i <= matches_draws; i++)
			{
				for (int j = (i + 1); j <= matches_draws; j++)
				{
					if (matches_array[i, totals] < matches_array[j, totals])
					{
						for (int k = 1; k <= totals; k++)
						{
							temp[k] = matches_array[i, k];
							matches_array[i, k] = matches_array[j, k];
							matches_array[j, k] = temp[k];
						}
					}
				}
			}
		} // end function matches_sort_totals_matches

		/// <summary>
		/// For each column k in turn, swaps two rows only when they have the same tally, agree on
		/// every column before k, and the earlier row's column k is larger. Rows are thus ordered
		/// by their numbers inside each tally group without moving between groups.
		/// </summary>
		public void matches_sort_totals_columns(int matches_draws, int[,] matches_array, int columns, int totals)
		{
			int[] temp = new int[20 + 1];
			for (int k = 1; k <= columns; k++)
			{
				for (int i = 1; i <= matches_draws; i++)
				{
					for (int j = (i + 1); j <= matches_draws; j++)
					{
						bool flag = true;
						for (int l = 2; l <= k; l++)
						{
							if (matches_array[i, l - 1] != matches_array[j, l - 1])
							{
								flag = false;
							}
						}
						if (matches_array[i, totals] != matches_array[j, totals])
						{
							flag = false;
						}
						
						if (flag == true && matches_array[i, k] > matches_array[j, k])
						{
							for (int m = 1; m <= totals; m++)
							{
								temp[m] = matches_array[i, m];
								matches_array[i, m] = matches_array[j, m];
								matches_array[j, m] = temp[m];
							}
						}
					}
				}
			}
		} // end function matches_sort_totals_columns

		/// <summary>
		/// Orders each table by its numbers alone: first by column 1, then by column 2 among rows
		/// equal on column 1, and so on. Tallies do not take part.
		/// </summary>
		public void matches_sort_nums()
		{
			matches_sort_nums_columns(matches_2_draws, matches_2, 2, 3);
			matches_sort_nums_columns(matches_3_draws, matches_3, 3, 4);
			matches_sort_nums_columns(matches_4_draws, matches_4, 4, 5);
			matches_sort_nums_columns(matches_5_draws, matches_5, 5, 6);
			matches_sort_nums_columns(matches_6_draws, matches_6, 6, 7);
			matches_sort_nums_columns(matches_7_draws, matches_7, 7, 8);
		} // end function matches_sort_nums

		/// <summary>
		/// Same pass structure as matches_sort_totals_columns, without the equal-tally condition.
		/// </summary>
		public void matches_sort_nums_columns(int matches_draws, int[,] matches_array, int columns, int totals)
		{
			int[] temp = new int[20 + 1];
			for (int k = 1; k <= columns; k++)
			{
				for (int i = 1; i <= matches_draws; i++)
				{
					for (int j = (i + 1); j <= matches_draws; j++)
					{
						bool flag = true;
						for (int l = 2; l <= k; l++)
						{
							if (matches_array[i, l - 1] != matches_array[j, l - 1])
							{
								flag = false;
							}
						}
						
						if (flag == true && matches_array[i, k] > matches_array[j, k])
						{
							for (int m = 1; m <= totals; m++)
							{
								temp[m] = matches_array[i, m];
								matches_array[i, m] = matches_array[j, m];
								matches_array[j, m] = temp[m];
							}
						}
					}
				}
			}
		} // end function matches_sort_nums_columns

		/// <summary>
		/// Writes all six tables side by side. Line i holds rank i of each table, with each cell
		/// showing the numbers followed by the tally.
		/// </summary>
		public void matches_output(string path)
		{
			string buffer;
			int i, j;
			StreamWriter outFile = new StreamWriter(path);
			buffer = "This is the result of finding the combinations of numbers that have won.\r\n";
			buffer += "The winning numbers were analyzed to find how many only 2 numbers, 3 numbers,\r\n4 numbers, 5 numbers, 6 numbers, and 7 numbers have occurred on different drawings.\r\n";
			buffer += "The more matches that are found decreases the odds of those numbers showing up again,\r\nespecially for 5, 6 and 7 number matches.\r\n\r\n";
			outFile.WriteLine(buffer);
			buffer = "          2                    3                        4                            5                              6                                  7";
			outFile.WriteLine(buffer);
			buffer = "Rank   Matches    Totals    Matches      Totals      Matches        Totals        Matches          Totals        Matches              Totals        Matches                  Totals" + "\r\n\r\n";
			outFile.WriteLine(buffer);
			
			// MATCHES_3_LIMIT is the largest table capacity; the loop normally ends sooner at the
			// break below.
			for (i = 1; i <= MATCHES_3_LIMIT; i++)
			{
				buffer = i.ToString();
				if (i < 10)
				{
					buffer += " ";
				}
				if (i < 100)
				{
					buffer += " ";
				}
				if (i < 1000)
				{
					buffer += " ";
				}
				buffer += "   ";
				
				if (i <= matches_2_draws)
				{
					for (j = 1; j <= 2; j++)
					{
						if (matches_2[i, j] < 10)
						{
							buffer += " ";
						}
						buffer += matches_2[i, j];
						buffer += "  ";
					}
					buffer += "   ";
					
					buffer += matches_2[i, 3];
					if (matches_2[i, 3] < 10)
					{
						buffer += " ";
					}
					if (matches_2[i, 3] < 100)
					{
						buffer += " ";
					}
					buffer += "     ";
				}
				else
				{
					// Table 2's cell is replaced by spaces once its rows run out, so the following
					// tables keep their places on the line.
					buffer += "                   ";
				}
				
				if (i <= matches_3_draws)
				{
					for (j = 1; j <= 3; j++)
					{
						if (matches_3[i, j] < 10)
						{
							buffer += " ";
						}
						buffer += matches_3[i, j];
						buffer += "  ";
					}
					buffer += "   ";
					buffer += matches_3[i, 4];
					if (matches_3[i, 4] < 10)
					{
						buffer += " ";
					}
					if (matches_3[i, 4] < 100)
					{
						buffer += " ";
					}
					buffer += "     ";
				}
				
				if (i <= matches_4_draws)
				{
					for (j = 1; j <= 4; j++)
					{
						if (matches_4[i, j] < 10)
						{
							buffer += " ";
						}
						buffer += matches_4[i, j];
						buffer += "  ";
					}
					buffer += "   ";
					buffer += matches_4[i, 5];
					if (matches_4[i, 5] < 10)
					{
						buffer += " ";
					}
					if (matches_4[i, 5] < 100)
					{
						buffer += " ";
					}
					buffer += "     ";
				}
				
				if (i <= matches_5_draws)
				{
					for (j = 1; j <= 5; j++)
					{
						if (matches_5[i, j] < 10)
						{
							buffer += " ";
						}
						buffer += matches_5[i, j];
						buffer += "  ";
					}
					buffer += "   ";
					buffer += matches_5[i, 6];
					if (matches_5[i, 6] < 10)
					{
						buffer += " ";
					}
					if (matches_5[i, 6] < 100)
					{
						buffer += " ";
					}
					buffer += "     ";
				}
				else
				{
					buffer += "                               ";
				}
				
				if (i <= matches_6_draws)
				{
					for (j = 1; j <= 6; j++)
					{
						if (matches_6[i, j] < 10)
						{
							buffer += " ";
						}
						buffer += matches_6[i, j];
						buffer += "  ";
					}
					buffer += "   ";
					buffer += matches_6[i, 7];
					if (matches_6[i, 7] < 10)
					{
						buffer += " ";
					}
					if (matches_6[i, 7] < 100)
					{
						buffer += " ";
					}
					buffer += "     ";
				}
				else
				{
					buffer += "                                   ";
				}
				
				if (i <= matches_7_draws)
				{
					for (j = 1; j <= 7; j++)
					{
						if (matches_7[i, j] < 10)
						{
							buffer += " ";
						}
						buffer += matches_7[i, j];
						buffer += "  ";
					}
					buffer += "   ";
					buffer += matches_7[i, 8];
					if (matches_7[i, 8] < 10)
					{
						buffer += " ";
					}
					if (matches_7[i, 8] < 100)
					{
						buffer += " ";
					}
					buffer += "     ";
				}
				
				outFile.WriteLine(buffer);
				// The loop ends after the first line index that is at or past the row counts of
				// matches_2 through matches_6.
				if (i >= matches_2_draws && i >= matches_3_draws && i >= matches_4_draws && i >= matches_5_draws && i >= matches_6_draws)
				{
					break;
				}
			}
			outFile.Close();
			
			// Opens the finished file in Notepad without waiting for it to close.
			Process.Start("Notepad.exe", path);
		} // end function matches_output

		/// <summary>
		/// Builds best_combos from the 20 numbers with the highest bestpicksnums20 counts, using
		/// every set of five distinct ranks among those 20. Only columns 1..5 are written.
		/// </summary>
		public void combos_find()
		{
			// analysisnums fills bestpicksnums20 and, through bestpicks_output, leaves it sorted
			// by count from highest to lowest. The index used below is therefore a position in
			// that order.
			analysisnums();

			int i, j;
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 5; j++)
				{
					best_combos[i, j] = 0;
				}
			}

			i = 0;
			j = 1;
			int num1;
			int num2;
			int num3;
			int num4;
			int num5;
			combos_total = 0;
			// Five gap loops of 16 values each give 16^5 = 1,048,576 passes. Each index is the
			// previous one plus 1 plus a gap, so num1 < num2 < ... < num5.
			for (int k = 0; k <= 15; k++)
			{
				for (int l = 0; l <= 15; l++)
				{
					for (int m = 0; m <= 15; m++)
					{
						for (int n = 0; n <= 15; n++)
						{
							for (int ball5 = 0; ball5 <= 15; ball5++)
							{
								num1 = j + k;
								num2 = num1 + 1 + l;
								num3 = num2 + 1 + m;
								num4 = num3 + 1 + n;
								num5 = num4 + 1 + ball5;
								
								// The index checks below keep every 5-subset of positions 1..20
								// exactly once, C(20,5) = 15,504 rows, which stays below
								// BEST_COMBOS_LIMIT.
								if (i <= BEST_COMBOS_LIMIT)
								{
									// The per-position caps 16..19 already follow from num5 <= 20
									// and the strictly increasing values.
									if (num1 <= 16 && num2 <= 17 && num3 <= 18 && num4 <= 19 && num5 <= COMBOS_LIMIT)
									{
										i++;
										combos_total++;
										best_combos[i, 1] = bestpicksnums20[num1, 1];
										best_combos[i, 2] = bestpicksnums20[num2, 1];
										best_combos[i, 3] = bestpicksnums20[num3, 1];
										best_combos[i, 4] = bestpicksnums20[num4, 1];
										best_combos[i, 5] = bestpicksnums20[num5, 1];
									}
								}
								else
								{
									MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" + "Plese wait while the program trims those numbers to where no more than your entered number match for all combination.");
									return;
								}
							}
						}
					}
				}
			}
			MessageBox.Show(combos_total + " total combinations were found.\r\n\r\n" + "Plese wait while the program trims those numbers to where no more than your entered number match for all combination.");
		} // end function combos_find
		
		/// <summary>
		/// Either shows the shipped result files or runs the full pipeline. The pipeline asks for a
		/// match level of 1..4 and makes sure every 7-number combination of 1..45 exists as batch
		/// files. It then trims the batches into all_combos_nums, counts matches against the draw
		/// history and writes a time-stamped result file.
		/// </summary>
		public void combos_all_mod()
		{
			// This flag only silences the message in combos_matches2.
			do_combos_6 = true;
			MessageBox.Show("This method generates the total possible combinations for the 7 pick numbers 1-45.\r\n\r\n"
			                + "Then those combinations are trimmed so that no more than 1-4 numbers match between each set of numbers. "
			                + "Then those sets of numbers are sorted by matches against the total drawn numbers.\r\n\r\n"
			                + "The speed of this operation can depends on your computer.");
			
			if (MessageBox.Show("The results of the different combinations of matches\r\n"
			                    + "and limits have already been calculated and stored\r\n"
			                    + "with the application.\r\n\r\n"
			                    + "Select Yes to see these.\r\n\r\n"
			                    + "Select NO to run the operations again.",
			                    "Choose operation",
			                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				combos_all();
				return;
			}
			
			combos_all_input();
			
			if (combos_all_OK)
			{
				MessageBox.Show("Your results file will open when the command prompt has finished operations.\r\n\r\n" + "It will be located in the 'Documents\\Lottery Numbers All' folder.");
				string path, filename, path2;
				
				// The time stamp uses dots and dashes rather than slashes and colons, so it is
				// valid in a file name; for example "03-12-2015 4.05 PM".
				string now = DateTime.Now.ToString("MM-dd-yyyy h.mm tt");
				filename = "\\OZ_combos_all_Matches_" + combos_all_matches_input + "_" + now + "_.txt";
				path = appPathAll + filename;
				
				// The index file decides whether generation is needed. Deleting it forces every
				// batch file to be produced again.
				path2 = appPathAll + "\\numbers\\" + "combosall_files_oz.txt";
				if (!File.Exists(path2))
				{
					MessageBox.Show("The numbers must be generated because either this is the first time this option was chosen, or some of the files were deleted.");
					
					MessageBox.Show("The following green progrees bar for the operation will seem to not complete towards the end of it.\r\n\r\n" +
					                "But wait 4-5 minutes longer and it will complete. It has to do with how the looping for the data runs in the program.");
					// Blocks until all batch files and the index file have been written.
					InitializeBackgroundWorker();
				}
				else
				{
					MessageBox.Show("The numbers don't have to be generated because this option was chosen before, and none of the files were deleted.");
					// Reads the total row count and the batch file names from the index instead of
					// generating again.
					combos_files_read("combosall_files_oz.txt");
				}

				MessageBox.Show(all_combos_total.ToString("N0") + " total combinations were found.\r\n\r\n" + "The main application will be unresponsive while control goes to the command prompt window." + "\r\n\r\n" + "The output can now be seen in the command prompt window.\r\n\r\n" + "There will be 227 'Sort By Match' iterations in the command prompt window.\r\n\r\n" + "Quit the operation by \"X\"ing out of the command prompt window");
				
				combos_condition_output = combos_all_matches_input;
				// Inside this branch the value is 1..4, since combos_all_input only leaves its
				// loop without cancelling on a number in that range.
				if (combos_condition_output != -1)
				{
					Dialog10_trim_info d2 = new Dialog10_trim_info();
					d2.Show();
					Application.DoEvents();
					
					Action action = () =>
					{
						combos_trim3(combos_condition_output);
					};
					
					// The trim runs on a pool thread, but Wait blocks the UI thread, so the dialog
					// shown above is not repainted until trimming ends.
					var task = Task.Factory.StartNew(action);
					task.Wait();
					// Runs on the UI thread after trimming. It works on rows 1..all_combos_total
					// of all_combos_nums as combos_trim3 left them.
					combos_matches2();
					
					d2.Close();
					// Writes the kept rows with the match columns filled in. Notepad then opens
					// the file.
					combos_output_all_nums2(path);
					
					MessageBox.Show("Finished.\r\n\r\n" + "Your result file will now open.\r\n\r\nIt is located in the 'Documents\\Lottery Numbers All' folder.");
					Process.Start("Notepad.exe", path);
				}
			} // end if ok
		} // end combos_all_mod
		
		/// <summary>
		/// Spins on File.Exists without any pause and returns only once the named file exists in
		/// the numbers folder.
		/// </summary>
		public void files_written(string filename)
		{
			while (!File.Exists(appPathAll + "\\numbers\\" + filename)) {}
		}
		
		/// <summary>
		/// Loads a saved result file into best_combos and recounts matches on a task while the UI
		/// thread pumps messages. It then offers to save the result. Nothing happens if the file
		/// could not be chosen.
		/// </summary>
		public void combos_sort_by_matches(string path)
		{
			if (combos_readnums_mod(path))
			{
				MessageBox.Show("Please wait while matches for the numbers are found and sorted ...");
				System.Windows.Forms.Application.EnableVisualStyles();
				Dialog9_trim_info d2 = new Dialog9_trim_info();
				d2.Show();
				Application.DoEvents();
				// The task only calls the native match routine, so it reads and writes best_combos
				// and the draw arrays.
				Task task = Task.Factory.StartNew(() => combos_matches());
				while (!task.IsCompleted)
				{
					d2.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				d2.Close();
				combos_output_mod();
			}
		} // end function combos_sort_by_matches

		/// <summary>
		/// Same flow as combos_sort_by_matches, except that the native sort replaces the match
		/// recount, so columns 8 and 9 keep the values read from the file.
		/// </summary>
		public void combos_sort_by_numbers(string path)
		{
			if (combos_readnums_mod(path))
			{
				MessageBox.Show("Please wait while the numbers are sorted ...");
				System.Windows.Forms.Application.EnableVisualStyles();
				Dialog9_trim_info d2 = new Dialog9_trim_info();
				d2.Show();
				Application.DoEvents();
				Task task = Task.Factory.StartNew(() => combos_sort());
				while (!task.IsCompleted)
				{
					d2.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				d2.Close();
				combos_output_mod();
			}
		} // end function combos_sort_by_numbers
		
		/// <summary>
		/// Reads a result file into best_combos. An empty path argument opens a file dialog. A line
		/// whose first token is an integer becomes a data row. Other lines are headers, and those
		/// among the first 20 lines are kept in combos_headers. It returns false only when the
		/// dialog is cancelled.
		/// </summary>
		public bool combos_readnums_mod(string path2)
		{
			int i, j;
			bool found;
			string buffer;
			string[] tokens = new string[70 + 1];
			char[] delimiterChars = { ' ' };
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			string filename = "";
			string path = "";
			
			// With a path supplied, that file is read directly and the result is always true.
			if (path2 == "")
			{
				if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					filename = Path.GetFileName(openFileDialog1.FileName);
					path = Path.GetDirectoryName(openFileDialog1.FileName);
					path = path + "\\" + filename;
					found = true;
				}
				else
				{
					found = false;
				}
			}
			else
			{
				path = path2;
				found = true;
			}
			
			if (found)
			{
				StreamReader inFile = new StreamReader(path);
				// The previous rows are discarded by resetting the count; each data line then
				// fills the next row.
				combos_total = 0;
				
				int line_number = 0;
				combos_headers = "";
				
				// A malformed data row throws, and the reader is closed on the way out.
				try
				{
					while ((buffer = inFile.ReadLine()) != null)
					{
						line_number++;
						tokens = buffer.Split(delimiterChars);
						int j2 = -1;
					
						for (i = 0; i < tokens.Length; i++)
						{
							if (tokens[i] != "")
							{
								j2++;
								tokens[j2] = tokens[i];
							}
						}

						// A blank line splits to a single empty token, which Convert.ToInt32
						// rejects, so blank lines within the first 20 lines are kept as header
						// lines too.
						try
						{
							Convert.ToInt32(tokens[0]);
						}
						catch
						{
							// only up to 20 lines of header
							if (line_number <= 20)
							{
								combos_headers = combos_headers + buffer + "\r\n";
							}
							continue;
						}
					
						// Data layout, as written by combos_output and combos_output_mod: token 0
						// is the serial, tokens 1..7 the numbers, then "Matches", level,
						// "numbers", count, "numbers", "of", "times".
						combos_total++;
						j = 1;
						for (i = 1; i <= 7; i++)
						{
							best_combos[combos_total, i] = Convert.ToInt32(tokens[j]);
							j++;
						}
					
						// Walking tokens 8..14, the second of them (token 9) lands in column 8 as
						// the match level and the fourth (token 11) in column 9 as the count.
						buffer = "";
						for (i = 1; i <= 7; i++)
						{
							if (i == 2)
							{
								best_combos[combos_total, 8] = Convert.ToInt32(tokens[j]);
							}
							if (i == 4)
							{
								best_combos[combos_total, 9] = Convert.ToInt32(tokens[j]);
							}
							buffer = buffer + tokens[j] + " ";
							j++;
						}
					}
				}
				finally
				{
					inFile.Close();
				}
			}
			
			return found;
		} // end function combos_readnums_mod

		/// <summary>
		/// Asks for a file name and writes combos_headers followed by one line per best_combos row.
		/// The line format is one that combos_readnums_mod can read back, so a saved file can later
		/// be reopened and re-sorted. It then offers combos_check and opens the file.
		/// </summary>
		public void combos_output_mod()
		{
			string buffer;
			int i, j;
			
			buffer = "Make sure you save the results in a '.txt' file that begins\r\n" + "with 'OZ' to view the file later with this option";
			MessageBox.Show(buffer);

			SaveFileDialog saveFileDialog1 = new SaveFileDialog();

			saveFileDialog1.Filter = "Text Files | *.txt";
			
			
			saveFileDialog1.DefaultExt = "txt";
			
			if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// OpenFile opens the chosen file for writing. FileName is kept separately for
				// Notepad.
				StreamWriter outFile = new StreamWriter(saveFileDialog1.OpenFile());
				
				string path = saveFileDialog1.FileName;
				
				buffer = combos_headers;
				outFile.WriteLine(buffer);
				for (i = 1; i <= combos_total; i++)
				{
					// The serial is followed by a space for each of the limits 10 through 10,000
					// it falls under, then six more spaces. The numbers take four characters each,
					// so the columns align up to 99,999 rows.
					buffer = i.ToString();
					if (i < 10)
					{
						buffer += " ";
					}
					if (i < 100)
					{
						buffer += " ";
					}
					if (i < 1000)
					{
						buffer += " ";
					}
					if (i < 10000)
					{
						buffer += " ";
					}
					buffer += "      ";
					for (j = 1; j <= 7; j++)
					{
						if (best_combos[i, j] < 10)
							buffer += " ";
						buffer += "  ";
						buffer += best_combos[i, j];
					}
					// The tail uses the same words combos_readnums_mod counts on to find the level
					// and count tokens.
					buffer += "    " + "Matches " + best_combos[i, 8] + " numbers " + best_combos[i, 9] + " numbers of times";
					outFile.WriteLine(buffer);
				}
				outFile.Close();
				
				buffer = "Press YES to check the current winning numbers\r\n"
					+ "against the results of this operation.\r\n\r\n"
					+ "Press NO to just view the file.";
				if (MessageBox.Show(buffer,
				                    "Check results against current winning numbers?",
				                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
				{
					// Checks against the rows still held in best_combos, which are the rows just
					// saved.
					combos_check();
				}
					
				Process.Start("Notepad.exe", path);
			} // end if ok
		} // end function combos_output_mod
		
		/// <summary>
		/// Asks for a match level of 1..4 until a valid one is entered or the dialog is cancelled.
		/// Cancelling sets combos_all_OK false.
		/// </summary>
		public void combos_all_input()
		{
			string buffer;
			bool loopagain;

			Dialog2 d1 = new Dialog2();

			// The inputs are reset so that a cancelled dialog leaves -1 behind rather than an
			// earlier run's value.
			combos_all_matches_input = -1;
			combos_all_limit_input = -1;
			combos_all_sortsize_input = -1;
			
			loopagain = true;
			while (loopagain)
			{
				// Set true on every pass; only a cancel clears it.
				combos_all_OK = true;
				
				if (d1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					buffer = d1.Matches.Text;
					if (buffer == "")
					{
						MessageBox.Show("You must enter a number for the matches.");
					}
					else
					{
						try
						{
							int.Parse(buffer);
						}
						catch
						{
							MessageBox.Show("Please enter a valid number.");
							continue;
						}
						
						combos_all_matches_input = Convert.ToInt32(buffer);
						if (combos_all_matches_input < 1 || combos_all_matches_input > 4)
						{
							MessageBox.Show("Please enter a number between 1 and 4 in the first box.");
						}
						else
						{
							loopagain = false;
							d1.Close();
						}
					}
				}
				else
				{
					combos_all_OK = false;
					break;
				}
			}
			d1.Close();
		} // end function combos_all_input

		/// <summary>
		/// Enumerates every strictly increasing 7-number combination of 1..45 in lexicographic
		/// order. Each full batch of 200,000 rows is written to its own file, the file names are
		/// recorded, and at the end an index file holds the total row count and the names. That
		/// makes C(45,7) = 45,379,620 rows: 226 full batches plus a final batch of 179,620, so
		/// progress is reported 227 times.
		/// </summary>
		public void combos_find_all_nums(BackgroundWorker worker, DoWorkEventArgs e)
		{
			string buffer;
			string path;
			int j;
			int n1;
			int n2;
			int n3;
			int n4;
			int n5;
			int n6;
			int n7;
			int num1;
			int num2;
			int num3;
			int num4;
			int num5;
			int num6;
			int num7;
			
			string all_numbers_filename = "OZ_combosall_nums_";
			
			// Both buffers are cleared first. all_combos_nums is cleared here too, although this
			// method only fills all_combos.
			for (j = 1; j <= ALL_COMBOS_SIZE; j++)
			{
				for (int i = 1; i <= 7; i++)
				{
					all_combos[j, i] = 0;
				}
			}
			
			for (j = 1; j < ALL_COMBOS_LIMIT_NUMS; j++)
			{
				for (int i = 1; i <= 9; i++)
				{
					all_combos_nums[j, i] = 0;
				}
			}

			// j is the fill position in the current batch, and n1 fixes the smallest possible
			// first number at 1.
			j = 0;
			n1 = 1;
			combos_total = 0;
			all_combos_total = 0;
			// Serial numbering in the batch files starts at 1 on every full generation.
			all_nums_count = 1;
			// Index of the next free slot in combos_files.
			combos_files_total = 1;
			
			if (!Directory.Exists(appPathAll))
			{
				Directory.CreateDirectory(appPathAll);
			}
			
			if (!Directory.Exists(appPathAll + "\\" + "numbers"))
			{
				Directory.CreateDirectory(appPathAll + "\\" + "numbers");
			}
			
			int ctr = 0;
			int progress = 0;
			
			// Each gap runs 0..38, giving 39^7 (about 1.4 × 10^11) passes. Each number is the
			// previous one plus 1 plus its gap, so num1 < ... < num7 holds throughout.
			for (n2 = 0; n2 <= ALL_COMBOS_LIMIT - 7; n2++)
			{
				for (n3 = 0; n3 <= ALL_COMBOS_LIMIT - 7; n3++)
				{
					for (n4 = 0; n4 <= ALL_COMBOS_LIMIT - 7; n4++)
					{
						for (n5 = 0; n5 <= ALL_COMBOS_LIMIT - 7; n5++)
						{
							for (n6 = 0; n6 <= ALL_COMBOS_LIMIT - 7; n6++)
							{
								for (n7 = 0; n7 <= ALL_COMBOS_LIMIT - 7; n7++)
								{
									for (int n8 = 0; n8 <= ALL_COMBOS_LIMIT - 7; n8++)
									{
										num1 = n1 + n2;
										num2 = num1 + 1 + n3;
										num3 = num2 + 1 + n4;
										num4 = num3 + 1 + n5;
										num5 = num4 + 1 + n6;
										num6 = num5 + 1 + n7;
										num7 = num6 + 1 + n8;
										
										if (j < ALL_COMBOS_SIZE)
										{
											// The caps 39..44 on the lower positions already
											// follow from num7 <= 45 and the strictly increasing
											// values, so each combination is stored exactly once.
											if (num1 <= ALL_COMBOS_LIMIT - 6 && num2 <= ALL_COMBOS_LIMIT - 5 && num3 <= ALL_COMBOS_LIMIT - 4 && num4 <= ALL_COMBOS_LIMIT - 3 && num5 <= ALL_COMBOS_LIMIT - 2 && num6 <= ALL_COMBOS_LIMIT - 1 && num7 <= ALL_COMBOS_LIMIT)
											{
												j++;
												combos_total++;
												all_combos[j, 1] = num1;
												all_combos[j, 2] = num2;
												all_combos[j, 3] = num3;
												all_combos[j, 4] = num4;
												all_combos[j, 5] = num5;
												all_combos[j, 6] = num6;
												all_combos[j, 7] = num7;
											}
										}
										else
										{
											// When the batch is full, this pass only writes the
											// batch. Stepping n8 back makes the loop increment
											// retry the same combination, which then goes into the
											// new empty batch.
											n8--;
											j = 0;
											ctr++;
											
											buffer = all_numbers_filename + ctr.ToString() + ".txt";
											path = appPathAll + "\\" + "numbers" + "\\" + buffer;
											// The batch's row count is added to the grand total
											// before combos_total is reset below.
											all_combos_total += combos_total;
											
											// An existing batch file is kept rather than
											// rewritten. The write runs on a pool thread, but Wait
											// blocks the worker until it has finished.
											if (!File.Exists(path))
											{
												Action action = () =>
												{
													combos_output_all_nums(path);
												};
												
												var task = Task.Factory.StartNew(action);
												task.Wait();
											}
											
											Application.DoEvents();
											
											// The reported value is ignored by the handler; each
											// call advances the dialog by one step.
											worker.ReportProgress(progress++);
											
											// The file name is recorded whether or not the file
											// was just written, so the index always lists every
											// batch.
											combos_files[combos_files_total] = buffer;
											combos_files_total++;
											combos_total = 0;
										} // end if j ALL_COMBOS_SIZE
									} // end for n8
								} // end for n7
							} // end for n6
						} // end for n5
					} // end for n4
				} // end for n3
			} // end for n2
			
			// The last, partial batch is flushed after the loops end, in the same way as a full
			// one.
			ctr++;
			buffer = all_numbers_filename + ctr.ToString() + ".txt";
			path = appPathAll + "\\" + "numbers" + "\\" + buffer;
			all_combos_total += combos_total;
			
			if (!File.Exists(path))
			{
				Action action = () =>
				{
					combos_output_all_nums(path);
				};
				
				var task = Task.Factory.StartNew(action);
				task.Wait();
			}
			
			Application.DoEvents();
			
			worker.ReportProgress(progress++);
			// Unlike the flushes inside the loop, the counter is not advanced here, so
			// combos_files_total ends equal to the number of batch files.
			combos_files[combos_files_total] = buffer;

			Action action2 = () =>
			{
				// The index file holds the total on its first line and then one batch file name
				// per line, which combos_files_read reads back.
				combos_files_print("combosall_files_oz.txt", all_combos_total);
			};
			
			var task2 = Task.Factory.StartNew(action2);
			task2.Wait();
		} // end function combos_find_all_nums
		
		/// <summary>
		/// Writes the total followed by combos_files entries 1..combos_files_total.
		/// </summary>
		private void combos_files_print(string filename, int total)
		{
			StreamWriter outFile = new StreamWriter(appPathAll + "\\" + "numbers" + "\\" + filename);
			outFile.WriteLine(total);
			for (int i = 1; i <= combos_files_total; i++)
			{
				outFile.WriteLine(combos_files[i]);
			}
			outFile.Close();
		}
		
		/// <summary>
		/// Reads back the index written by combos_files_print. The first line is the total row
		/// count; names follow until the end of the file or a blank line.
		/// </summary>
		private void combos_files_read(string filename)
		{
			string buffer;
			StreamReader inFile = new StreamReader(appPathAll + "\\" + "numbers" + "\\" + filename);
			
			buffer = inFile.ReadLine();
			all_combos_total = Convert.ToInt32(buffer);
			combos_files_total = 1;
			while ((buffer = inFile.ReadLine()) != null && buffer != "")
			{
				combos_files[combos_files_total] = buffer;
				combos_files_total++;
			}
			// The counter runs one past the last name and is stepped back, so three names leave it
			// at 3.
			combos_files_total--;
			
			inFile.Close();
		}
		
		/// <summary>
		/// Loads one batch file into all_combos_nums, starting at row start. Lines whose first
		/// token is not an integer are skipped, and reading stops at the first blank line. It
		/// returns the number of rows loaded; columns 8 and 9 are not touched.
		/// </summary>
		private int combos_all_readnums(int start, string filename)
		{
			int j;
			string buffer;
			string[] tokens = new string[80];
			char[] delimiterChars = { ' ' };
			
			StreamReader inFile = new StreamReader( appPathAll + "\\" + "numbers" + "\\" + filename);
			
			int rows = 0;
			while ((buffer = inFile.ReadLine()) != null && buffer != "")
			{
				tokens = buffer.Split(delimiterChars);
				int j2 = -1;
				
				for (int i = 0; i < tokens.Length; i++)
				{
					if (tokens[i] != "")
					{
						j2++;
						tokens[j2] = tokens[i];
					}
				}

				// The serial token is only tested; columns 1..7 are taken from tokens 1..7.
				try
				{
					Convert.ToInt32(tokens[0]);
				}
				catch
				{
					continue;
				}
				
				rows++;
				
				j = 1;
				for (int i = 1; i <= 7; i++)
				{
					all_combos_nums[start, i] = Convert.ToInt32(tokens[j]);
					j++;
				}
				
				start++;
			}
			inFile.Close();
			
			return rows;
		}
		
		/// <summary>
		/// Joins ten batch result files, named with 200,000 through 2,000,000 in steps of 200,000,
		/// into one file, each preceded by a heading. A missing input file makes the StreamReader
		/// throw.
		/// </summary>
		public void combos_combine_files()
		{
			string buffer;
			string path2 = appPathAll + "\\MM_combos_output_all_nums_modular_all2.txt";
			StreamWriter outFile = new StreamWriter(path2);
			
			buffer = "These combinations were generated from the the total possible for the 5 pick numbers for the game specified.\r\n\r\n"
				   + "They were run in sets of 200,000 from 200,000 to 2,000,000 of the total numbers of 11,238,513\r\n";
			outFile.WriteLine(buffer);
			outFile.Close();
			
			string path1 = "\\MM_combos_ouput all_nums_modular2_";
			for (int i = 200000; i <= 2000000; i += 200000)
			{
				outFile = new StreamWriter(path2, true);
				// The file name joins the fixed prefix, the batch number and ".txt", for example
				// ..._200000.txt.
				StreamReader inFile = new StreamReader(appPathAll + path1 + i + ".txt");
				buffer = "\r\n\r\nThe following sets of numbers were generated in batches of " + i + "\r\n\r\n\r\n";
				outFile.WriteLine(buffer);
				while ((buffer = inFile.ReadLine()) != null)
				{
					outFile.WriteLine(buffer);
				}
				inFile.Close();
				outFile.Close();
			}
		}
		
		/// <summary>
		/// Writes rows 1..combos_total of all_combos with serials continuing from all_nums_count,
		/// then advances all_nums_count by the rows written. With 200,000-row batches the first
		/// file holds serials 1..200,000 and the second starts at 200,001.
		/// </summary>
		public void combos_output_all_nums(string path)
		{
			string buffer;
			int i, j;
			int num;
			
			StreamWriter outFile = new StreamWriter(path);
			
			num = all_nums_count;
			j = 1;
			// The serial is padded to eight characters and each number to four, so lines align up
			// to 99,999,999 serials.
			while (num <= all_nums_count + combos_total - 1)
			{
				buffer = num.ToString();
				if (num < 10)
				{
					buffer += " ";
				}
				if (num < 100)
				{
					buffer += " ";
				}
				if (num < 1000)
				{
					buffer += " ";
				}
				if (num < 10000)
				{
					buffer += " ";
				}
				if (num < 100000)
				{
					buffer += " ";
				}
				if (num < 1000000)
				{
					buffer += " ";
				}
				if (num < 10000000)
				{
					buffer += " ";
				}
				buffer += "   ";
				for (i = 1; i <= 7; i++)
				{
					if (all_combos[j, i] < 10)
					{
						buffer += " ";
					}
					buffer += "  ";
					buffer += all_combos[j, i];
				}
				
				outFile.WriteLine(buffer);
				num++;
				j++;
			}
			all_nums_count += combos_total;
			outFile.Close();
		} // end function combos_output_all_nums

		/// <summary>
		/// Writes a header, then rows 1..all_combos_total of all_combos_nums with the match level
		/// and count from columns 8 and 9, then a time stamp.
		/// </summary>
		public void combos_output_all_nums2(string path)
		{
			string buffer;
			
			StreamWriter outFile = new StreamWriter(path);
			
			buffer = "These combinations were generated from the the total possible for the 7 pick numbers for the game specified.\r\n\r\n";
			buffer += "Rank          Numbers 1-7" + "\r\n\r\n";
			outFile.WriteLine(buffer);
			
			for (long i = 1; i <= all_combos_total; i++)
			{
				int j;
				buffer = i.ToString();
				if (i < 10)
				{
					buffer += " ";
				}
				if (i < 100)
				{
					buffer += " ";
				}
				if (i < 1000)
				{
					buffer += " ";
				}
				if (i < 10000)
				{
					buffer += " ";
				}
				if (i < 100000)
				{
					buffer += " ";
				}
				if (i < 1000000)
				{
					buffer += " ";
				}
				if (i < 10000000)
				{
					buffer += " ";
				}
				buffer += "   ";
				for (j = 1; j <= 7; j++)
				{
					if (all_combos_nums[i, j] < 10)
					{
						buffer += " ";
					}
					buffer += "  ";
					buffer += all_combos_nums[i, j].ToString();
				}
				
				// Uses the same "Matches ... numbers ... numbers of times" tail as the other
				// result files, so this file can be read back by combos_readnums_mod.
				buffer += "    " + "Matches " + all_combos_nums[i, 8] + " numbers " + all_combos_nums[i, 9] + " numbers of times";
				outFile.WriteLine(buffer);
			} // end for i
			// The slash and colon are escaped, so they print literally instead of being replaced
			// by the culture's date and time separators.
			string now = DateTime.Now.ToString(@"MM\/dd\/yyyy h\:mm tt");
			outFile.WriteLine("\r\n" + now + "\r\n");
			outFile.Close();
		} // end function combos_output_all_nums2

		/// <summary>
		/// Runs the rank-average method from start to finish: generate rows with combos_find2, ask
		/// for a trim level of 0..5, trim on a task, optionally recount matches, then write
		/// OZ_combos2.txt and offer a check of entered numbers.
		/// </summary>
		public void combos_2()
		{
			do_combos_2 = true;
			do_combos_3 = do_combos_4 = do_combos_5 = false;
			MessageBox.Show("The program will now find the best combinations to pick from the numbers\r\n" + "rank averages (for numbers 1-45) with each set of numbers matching no\r\n" + "more than 4 numbers between sets of numbers. Fianlly, the results are\r\n" + "matched and sorted against the history of drawn numbers.\r\n\r\n" + "The speed of this operation depends on the speed of your computer.");
			
			combos_find2();
			// -1 means the trim dialog was cancelled. combos_trim then leaves best_combos as it
			// is.
			combos_condition_output = combos_trim_input(5);

			form1.Refresh();
			System.Windows.Forms.Application.EnableVisualStyles();
			Dialog9_trim_info d1 = new Dialog9_trim_info();
			d1.Show();
			Application.DoEvents();
			
			// The UI thread polls the task, refreshing the dialog's bar and pumping messages every
			// TASK_SLEEP milliseconds, until the trim finishes.
			Task task = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!task.IsCompleted)
			{
				d1.progressBar1.Refresh();
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(TASK_SLEEP);
			}
			
			combos_find_matches = true;
			// After a cancelled trim the user chooses whether to match the full untrimmed set; NO
			// closes the dialog and stops.
			if (combos_condition_output == -1)
			{
				if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" + "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					combos_find_matches = false;
				}
			}
			
			if (combos_find_matches)
			{
				MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" + "numbers history for the total draws.");
				d1.Activate();
				Task task2 = Task.Factory.StartNew(() => combos_matches());
				while (!task2.IsCompleted)
				{
					d1.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				
				d1.Close();
				MessageBox.Show("Finished");
				// combos_output picks the file name and header from the do_combos flags set above.
				combos_output();
				combos_check();
			}
			else
			{
				d1.Close();
			}
		} // end function combos_2
		
		/// <summary>
		/// Builds every combination within ±2 of the average rank of each position, up to 5^7 = 78125
		/// rows. combosrankavg must lie in 3..43 so each index stays within 1..45 of
		/// sortnums.
		/// </summary>
		public void combos_find2()
		{
			int[] ranks = new int[7 + 2 + 1];
			
			// Fills combosrankavg and combos_drawstosort, which only happens when its twelfth
			// block of 7 draws is reached. That needs at least 84 draws; otherwise the previous
			// values stay.
			analysisnumsrankavg();
			// Tallies the last combos_drawstosort draws into sortnums from least to most drawn, so
			// an index below is a rank.
			sort(combos_drawstosort);
			
			for (int i = 1; i <= 7; i++)
			{
				ranks[i] = combosrankavg[i];
			}
			
			combos_total = 0;
			for (int j = 1; j <= BEST_COMBOS_LIMIT; j++)
			{
				for (int k = 1; k <= 7; k++)
				{
					best_combos[j, k] = 0;
				}
			}
			
			// An offset of 2 gives a window of 5 ranks around each centre, so 5^7 = 78,125
			// combinations before repeated ranks are dropped.
			int num_offset = 2;
			for (int n1 = ranks[1] - num_offset; n1 <= ranks[1] + num_offset; n1++)
			{
				for (int n2 = ranks[2] - num_offset; n2 <= ranks[2] + num_offset; n2++)
				{
					for (int n3 = ranks[3] - num_offset; n3 <= ranks[3] + num_offset; n3++)
					{
						for (int n4 = ranks[4] - num_offset; n4 <= ranks[4] + num_offset; n4++)
						{
							for (int n5 = ranks[5] - num_offset; n5 <= ranks[5] + num_offset; n5++)
							{
								for (int n6 = ranks[6] - num_offset; n6 <= ranks[6] + num_offset; n6++)
								{
									for (int n7 = ranks[7] - num_offset; n7 <= ranks[7] + num_offset; n7++)
									{
										// Neighbouring windows can share a rank, and a row taking one
										// rank twice would hold one number twice.
										if (new[] { n1, n2, n3, n4, n5, n6, n7 }.Distinct().Count() < 7)
											continue;
										combos_total++;
										// sortnums[n, 1] is the number at rank n, and rank 1 is
										// the least drawn. A centre of 6 therefore takes the
										// numbers at ranks 4..8.
										best_combos[combos_total, 1] = sortnums[n1, 1];
										best_combos[combos_total, 2] = sortnums[n2, 1];
										best_combos[combos_total, 3] = sortnums[n3, 1];
										best_combos[combos_total, 4] = sortnums[n4, 1];
										best_combos[combos_total, 5] = sortnums[n5, 1];
										best_combos[combos_total, 6] = sortnums[n6, 1];
										best_combos[combos_total, 7] = sortnums[n7, 1];
									}
								}
							}
						}
					}
				}
			}
			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\nthan your entered number match between sets of numbers.");
		} // end function combos_find2

		/// <summary>
		/// Same pipeline as combos_2, except that the rows come from combos_find3 and the output
		/// goes to OZ_combos3.txt.
		/// </summary>
		public void combos_3()
		{
			do_combos_3 = true;
			do_combos_2 = do_combos_4 = do_combos_5 = false;
			MessageBox.Show("This method attempts to predict the next ranks of the sorted numbers 1-45.\r\n\r\n" + "Then the best combinations are picked from the sorted numbers of the predicted ranks.\r\n\r\n" + "The results are trimmed according to your input, then matched and sorted\r\n" + "against the total history of drawn numbers.\r\n\r\n" + "The speed of this operation depends on the speed of your computer.");
			
			combos_find3();
			combos_condition_output = combos_trim_input(5);
			
			form1.Refresh();
			System.Windows.Forms.Application.EnableVisualStyles();
			Dialog9_trim_info d1 = new Dialog9_trim_info();
			d1.Show();
			Application.DoEvents();
			
			Task task = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!task.IsCompleted)
			{
				d1.progressBar1.Refresh();
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(TASK_SLEEP);
			}
			
			combos_find_matches = true;
			if (combos_condition_output == -1)
			{
				if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" + "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					combos_find_matches = false;
				}
			}
			
			if (combos_find_matches)
			{
				MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" + "numbers history for the total draws.");
				d1.Activate();
				Task task2 = Task.Factory.StartNew(() => combos_matches());
				while (!task2.IsCompleted)
				{
					d1.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				
				d1.Close();
				MessageBox.Show("Finished");
				combos_output();
				combos_check();
			}
			else
			{
				d1.Close();
			}
		} // end function combos_3

		/// <summary>
		/// Predicts seven rank positions from the draw ranks and builds every combination within ±2
		/// ranks of each position: up to 5^7 = 78125 rows, which fits BEST_COMBOS_LIMIT.
		/// </summary>
		public void combos_find3()
		{
			int[] ranks = new int[7 + 2 + 1];
			int i, n1, n2, n3, n4, n5, n6, n7;
			int[] tot1 = new int[7 + 2 + 1];
			int[] tot2 = new int[7 + 2 + 1];
			bool printresults = false;

			// Fills numsrank, in which each draw's row holds its numbers' ranks sorted ascending,
			// so column j is the j-th smallest rank.
			analysisnumsrank(printresults);
			for (i = 1; i <= 7; i++)
			{
				numsranktot[i] = 0;
				tot2[i] = 0;
			}
			
			// numsranktot sums the newest 90 rank rows and tot2 the newest 89. Their difference is
			// exactly the row numsrank[draws - 89], so that row must exist and have been filled,
			// which needs at least 91 draws.
			for (i = draws; i > draws - RANKROWSTOAVG; i--)
			{
				for (int j = 1; j <= 7; j++)
				{
					numsranktot[j] += numsrank[i, j];
					if (i > draws - RANKROWSTOAVG + 1)
					{
						tot2[j] += numsrank[i, j];
					}
				}
			}
			
			for (i = 1; i <= 7; i++)
			{
				tot1[i] = numsranktot[i] - tot2[i];
				// A floor of 3 keeps the lowest window, centre minus 2, at rank 1 or above.
				if (tot1[i] < 3)
				{
					tot1[i] = 3;
				}
			}
			
			// Orders the predicted centres ascending before their spacing is adjusted.
			for (i = 1; i <= 7; i++)
			{
				for (int j = (i + 1); j <= 7; j++)
				{
					if (tot1[i] > tot1[j])
					{
						int swap1 = tot1[i];
						tot1[i] = tot1[j];
						tot1[j] = swap1;
					}
				}
			}
			
			// Each centre is pushed to at least 3 above the one before it, and each is capped at
			// 43. For example 5, 6, 6 become 5, 8, 11.
			for (i = 1; i <= 7; i++)
			{
				if (i <= 6)
				{
					if (tot1[i + 1] - tot1[i] < 3)
					{
						tot1[i + 1] = tot1[i] + 3;
					}
				}
				
				if (tot1[i] > NUMLIMIT - 2)
				{
					tot1[i] = NUMLIMIT - 2;
				}
			}
			
			// Caps from the top down: position 7 at 43, 6 at 40, 5 at 37, and so on down to
			// position 1 at 25. The formula NUMLIMIT - (3·val - 1) gives 43 for val 1 and 25 for
			// val 7, so every window of ±2 stays within ranks 1..45.
			int val = 1;
			for (i = 7; i >= 1; i--)
			{
				if (tot1[i] > (NUMLIMIT - ((val * 3) - 1)))
				{
					tot1[i] = NUMLIMIT - ((val * 3) - 1);
				}
				val++;
			}
			
			// The rows are built from the tallies of the whole history.
			sort(draws);
			for (i = 1; i <= 7; i++)
			{
				ranks[i] = tot1[i];
			}
			
			combos_total = 0;
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (int j = 1; j <= 7; j++)
				{
					best_combos[i, j] = 0;
				}
			}
			
			int num_offset = 2;
			
			for (n1 = ranks[1] - num_offset; n1 <= ranks[1] + num_offset; n1++)
			{
				for (n2 = ranks[2] - num_offset; n2 <= ranks[2] + num_offset; n2++)
				{
					for (n3 = ranks[3] - num_offset; n3 <= ranks[3] + num_offset; n3++)
					{
						for (n4 = ranks[4] - num_offset; n4 <= ranks[4] + num_offset; n4++)
						{
							for (n5 = ranks[5] - num_offset; n5 <= ranks[5] + num_offset; n5++)
							{
								for (n6 = ranks[6] - num_offset; n6 <= ranks[6] + num_offset; n6++)
								{
									for (n7 = ranks[7] - num_offset; n7 <= ranks[7] + num_offset; n7++)
									{
										// Neighbouring windows can share a rank, and a row taking one
										// rank twice would hold one number twice.
										if (new[] { n1, n2, n3, n4, n5, n6, n7 }.Distinct().Count() < 7)
											continue;
										combos_total++;
										best_combos[combos_total, 1] = sortnums[n1, 1];
										best_combos[combos_total, 2] = sortnums[n2, 1];
										best_combos[combos_total, 3] = sortnums[n3, 1];
										best_combos[combos_total, 4] = sortnums[n4, 1];
										best_combos[combos_total, 5] = sortnums[n5, 1];
										best_combos[combos_total, 6] = sortnums[n6, 1];
										best_combos[combos_total, 7] = sortnums[n7, 1];
									}
								}
							}
						}
					}
				}
			}
			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\nthan your entered number match between sets of numbers.");
		} // end function combos_find3

		/// <summary>
		/// Same pipeline as combos_2, except that the rows are 100,000 random sets from
		/// combos_find4 and the output goes to OZ_combos4.txt.
		/// </summary>
		public void combos_4()
		{
			do_combos_4 = true;
			do_combos_2 = do_combos_3 = do_combos_5 = false;
			MessageBox.Show("This method generates 100,000 random sets of numbers for the\r\n" + "7 pick numbers 1-45.\r\n\r\n" + "The results are trimmed according to your input, then matched\r\n" + "and sorted against the total history of drawn numbers.\r\n\r\n" + "This method may be better than just doing quick picks\r\n" + "because it sorts by matches to give you the lowest\r\n" + "matches.\r\n\r\n" + "This method takes a little longer than the other\r\n" + "Best Combinations methods, so please wait.\r\n\r\n" + "The speed of this operation depends on the speed of\r\n" + "your computer");
			
			combos_find4();
			combos_condition_output = combos_trim_input(5);
			
			form1.Refresh();
			System.Windows.Forms.Application.EnableVisualStyles();
			Dialog9_trim_info d1 = new Dialog9_trim_info();
			d1.Show();
			Application.DoEvents();
			
			Task task = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!task.IsCompleted)
			{
				d1.progressBar1.Refresh();
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(TASK_SLEEP);
			}
			
			combos_find_matches = true;
			if (combos_condition_output == -1)
			{
				if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" + "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					combos_find_matches = false;
				}
			}
			
			if (combos_find_matches)
			{
				MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" + "numbers history for the total draws.");
				d1.Activate();
				Task task2 = Task.Factory.StartNew(() => combos_matches());
				while (!task2.IsCompleted)
				{
					d1.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				
				d1.Close();
				MessageBox.Show("Finished");
				combos_output();
				combos_check();
			}
			else
			{
				d1.Close();
			}
		} // end function combos_4

		/// <summary>
		/// Fills best_combos with 100,000 rows of seven distinct random numbers 1..45 after
		/// clearing columns 1..7 of every row.
		/// </summary>
		public void combos_find4()
		{
			int i, j, n;
			combos_total = 0;
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (j = 1; j <= 7; j++)
				{
					best_combos[i, j] = 0;
				}
			}
			
			Random rnd = new Random();
			for (n = 1; n <= 100000; n++)
			{
				combos_total++;
				for (i = 1; i <= 7; i++)
				{
					// Next's upper bound is exclusive, so ALL_COMBOS_LIMIT + 1 allows 45.
					best_combos[combos_total, i] = rnd.Next(1, ALL_COMBOS_LIMIT + 1);
					for (j = i - 1; j >= 1; j--)
					{
						// Each number is redrawn while it equals an earlier one in the row, and
						// j goes back to the column before it so the redraw is checked against
						// the whole row again.
						while (best_combos[combos_total, i] == best_combos[combos_total, j])
						{
							best_combos[combos_total, i] = rnd.Next(1, ALL_COMBOS_LIMIT + 1);
							j = i - 1;
						}
					}
				}
			}
			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\nthan your entered number match between sets of numbers.");
		} // end function combos_find4

		/// <summary>
		/// Same pipeline as combos_2, except that the rows come from combos_find5 and the output
		/// goes to OZ_combos5.txt.
		/// </summary>
		public void combos_5()
		{
			do_combos_5 = true;
			do_combos_2 = do_combos_3 = do_combos_4 = false;
			MessageBox.Show("The program will now find the best combinations to pick from the numbers rank\r\naverages minus an offset for each rank (for numbers 1-45).\r\n\r\n" + "This represents a use of the average ranks tending toward the lower sorted totals.\r\n\r\n" + "The results are trimmed according to your input, then matched and sorted\r\n" + "against the total history of drawn numbers.\r\n\r\n" + "The speed of this operation depends on the speed of your computer.");
			
			combos_find5();
			combos_condition_output = combos_trim_input(5);
			
			form1.Refresh();
			System.Windows.Forms.Application.EnableVisualStyles();
			Dialog9_trim_info d1 = new Dialog9_trim_info();
			d1.Show();
			Application.DoEvents();
			
			Task task = Task.Factory.StartNew(() => combos_trim(combos_condition_output));
			while (!task.IsCompleted)
			{
				d1.progressBar1.Refresh();
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(TASK_SLEEP);
			}
			combos_find_matches = true;
			
			if (combos_condition_output == -1)
			{
				if (MessageBox.Show("Press YES to continue to find and sort the matches for the total results.\r\n" + "That could take a few minutes.\r\n\r\n" + "Press NO to stop all operations.", "Choose operation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
				{
					combos_find_matches = false;
				}
			}
			
			if (combos_find_matches)
			{
				MessageBox.Show("The resulting combinations will now be checked for matches against the\r\n" + "numbers history for the total draws.");
				d1.Activate();
				Task task2 = Task.Factory.StartNew(() => combos_matches());
				while (!task2.IsCompleted)
				{
					d1.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				
				d1.Close();
				MessageBox.Show("Finished");
				combos_output();
				combos_check();
			}
			else
			{
				d1.Close();
			}
		} // end function combos_5

		/// <summary>
		/// Builds every combination that takes one rank from each of seven fixed windows of the
		/// sorted tallies.
		/// </summary>
		public void combos_find5()
		{
			int[] ranks = new int[7 + 2 + 1];
			int i, n1, n2, n3, n4, n5, n6, n7;

			// Tallies all draws, so ranks refer to the whole history, rank 1 being the least
			// drawn.
			sort(draws);
			// Centres 3, 9, ..., 39 are 6 apart, so the windows of ±2 (1–5, 7–11, ..., 37–41)
			// never overlap. Each row therefore holds seven different numbers, and all 5^7 =
			// 78,125 rows are kept.
			ranks[1] = 3;
			ranks[2] = 9;
			ranks[3] = 15;
			ranks[4] = 21;
			ranks[5] = 27;
			ranks[6] = 33;
			ranks[7] = 39;

			combos_total = 0;
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (int j = 1; j <= 7; j++)
				{
					best_combos[i, j] = 0;
				}
			}
			
			int num_offset = 2;
			
			for (n1 = ranks[1] - num_offset; n1 <= ranks[1] + num_offset; n1++)
			{
				for (n2 = ranks[2] - num_offset; n2 <= ranks[2] + num_offset; n2++)
				{
					for (n3 = ranks[3] - num_offset; n3 <= ranks[3] + num_offset; n3++)
					{
						for (n4 = ranks[4] - num_offset; n4 <= ranks[4] + num_offset; n4++)
						{
							for (n5 = ranks[5] - num_offset; n5 <= ranks[5] + num_offset; n5++)
							{
								for (n6 = ranks[6] - num_offset; n6 <= ranks[6] + num_offset; n6++)
								{
									for (n7 = ranks[7] - num_offset; n7 <= ranks[7] + num_offset; n7++)
									{
										combos_total++;
										best_combos[combos_total, 1] = sortnums[n1, 1];
										best_combos[combos_total, 2] = sortnums[n2, 1];
										best_combos[combos_total, 3] = sortnums[n3, 1];
										best_combos[combos_total, 4] = sortnums[n4, 1];
										best_combos[combos_total, 5] = sortnums[n5, 1];
										best_combos[combos_total, 6] = sortnums[n6, 1];
										best_combos[combos_total, 7] = sortnums[n7, 1];
									}
								}
							}
						}
					}
				}
			}
			MessageBox.Show(combos_total + " total combinations were found." + "\r\n\r\n" + "Please wait while the program trims those numbers to where no more" + "\r\nthan your entered number match between sets of numbers.");
		} // end function combos_find5

		/// <summary>
		/// Asks for a row count of 1,000..100,000 and an optional match level of 1..3. It generates
		/// that many random rows, trims them if a level was given, then has the native rand_check
		/// compare them with every draw. The result is written to OZ_randomanalyze.txt, with each
		/// long step on a task while the UI thread pumps messages.
		/// </summary>
		public void random_analyze2()
		{
			string buffer;

			buffer = "This method generates up to 100,000 random sets of numbers for the 7 pick numbers 1-45.\r\n\r\n";
			buffer += "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n";
			buffer += " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n";
			MessageBox.Show(buffer);
			
			// Sets combos_OK, combos_sortsize_input and combos_matches_input; a cancel leaves
			// combos_OK false and nothing more runs.
			random_analyze_input();
			if (combos_OK)
			{
				random_analyze_generator(combos_sortsize_input);
				form1.Refresh();
				System.Windows.Forms.Application.EnableVisualStyles();
				Dialog9_trim_info d1 = new Dialog9_trim_info();
				d1.Show();
				// A blank match entry leaves -1, which skips trimming. The user may then stop
				// (YES) or go on with the untrimmed rows (NO).
				if (combos_matches_input != -1)
				{
					MessageBox.Show("Please wait while the numbers are trimmed according to the input" + "\r\n\r\n" + "Number 3 inputs with 100,000 numbers can take a little while.");
					Task task = Task.Factory.StartNew(() => combos_trim4(combos_matches_input));
					while (!task.IsCompleted)
					{
						d1.progressBar1.Refresh();
						System.Windows.Forms.Application.DoEvents();
						System.Threading.Thread.Sleep(TASK_SLEEP);
					}
				}
				else
				{
					if (MessageBox.Show("The Match input was left blank. Press YES if you want to re-run this option again and fill in the blank.\r\n\r\n" + "Press NO to continue if you meant to not fill in the Match input." 
					                    + "This will give results of the total untrimmed (no match input) random sets of numbers.",
					                    "At least one input was left blank",
					                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						d1.Close();
						return;
					}
				}

				// Sized by draws with row 0 unused; rand_check fills them and
				// random_analyze_output2 reads rows 1..draws.
				int[,] max_nums = new int[draws + 1, 2 + 1];
				float[,] pcts = new float[draws + 1, 9 + 1];
				// The lambda captures the arrays, so whatever rand_check writes into them is
				// visible to the output step that follows.
				Task task2 = Task.Factory.StartNew(() => rand_check(best_combos, combos_total, nums, draws, max_nums, pcts));

				while (!task2.IsCompleted)
				{
					d1.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				// The output step also runs on a pool thread, and it launches Notepad from that
				// thread.
				Task task3 = Task.Factory.StartNew(() => random_analyze_output2(ref max_nums, ref pcts));
				while (!task3.IsCompleted)
				{
					d1.progressBar1.Refresh();
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(TASK_SLEEP);
				}
				d1.Close();
			}
		} // end function random_analyze2
		
		/// <summary>
		/// For each draw, compares the draw's first five numbers with the first five columns of
		/// every generated row. One task runs per draw, and the summary is written to a text file.
		/// </summary>
		public void random_analyze()
		{
			string buffer;

			buffer = "This method generates up to 100,000 random sets of numbers for the 5 pick numbers 1-75.\r\n\r\n";
			buffer += "It checks for matches against the drawn numbers history and produces results that are displayed in a text file.\r\n\r\n";
			buffer += " It offers the options to trim the generated random numbers to produce different results for comparison analysis.\r\n\r\n";
			MessageBox.Show(buffer);
			
			random_analyze_input();
			if (combos_OK)
			{
				random_analyze_generator(combos_sortsize_input);
				form1.Refresh();
				// A blank match entry skips the trim. YES on the question that follows abandons
				// the run.
				if (combos_matches_input != -1)
				{
					MessageBox.Show("Please wait while the numbers are trimmed according to the input" + "\r\n\r\n" + "Number 3 inputs with 100,000 numbers can take a little while.");
					Task task = Task.Factory.StartNew(() => combos_trim4(combos_matches_input));
					task.Wait();
				}
				else
				{
					if (MessageBox.Show("At least 1 of the options of Match input or Limit input was left blank. If you fill in one you must fill in the other.\r\n\r\n" + "Press YES if you want to re-run this option again and fill in both blanks.\r\n\r\n" + "Press NO to continue if you didn't fill in both the Match and Limit inputs.", "At least one input was left blank", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
					{
						return;
					}
				}
				int ctr = 0;
				Combos_check_analyze_results[] cres = new Combos_check_analyze_results[draws + 1];
				Task[] taskArray = new Task[draws];

				// ctr runs 1..draws while i runs 0..draws-1. test_nums and res are declared inside
				// the loop body, so each task's lambda captures its own pair of variables.
				for (int i = 0; i < taskArray.Length; i++)
				{
					ctr++;
					int[] test_nums = new int[5 + 1];
					for (int j = 1; j <= 5; j++)
					{
						test_nums[j] = nums[ctr, j];
					}
					
					cres[ctr] = new Combos_check_analyze_results();
					Combos_check_analyze_results res = cres[ctr];
					
					taskArray[i] = Task.Factory.StartNew((Object obj) =>
					                                     {
					                                     	random_analyze_task(test_nums, ref res);
					                                     }, i
					                                    );
				}
				
				// Blocks the UI thread until every per-draw task has finished.
				Task.WaitAll(taskArray);
				random_analyze_output(ref cres);
			} // end if combos ok
		} // end function random_analyze

		/// <summary>
		/// Task body for random_analyze: one call of random_analyze_check for one draw.
		/// </summary>
		public void random_analyze_task(int[] test_nums, ref Combos_check_analyze_results test_results)
		{
			random_analyze_check(test_nums, ref test_results);
		} // end function random_analyze_task
		
		/// <summary>
		/// Loops on the dialog until the row count is 1,000..100,000 and the match entry is either
		/// blank (giving -1) or 1..3. A cancel sets combos_OK false.
		/// </summary>
		public void random_analyze_input()
		{
			bool loopagain;
			string buffer;

			Dialog3 d1 = new Dialog3();
			
			loopagain = true;
			combos_OK = true;
			while (loopagain)
			{
				if (d1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					buffer = d1.RandomNumbers.Text;
					if (buffer == "")
					{
						MessageBox.Show("You must enter a number of random sets of numbers to generate. Please try again.");
					}
					else
					{
						try
						{
							int.Parse(buffer);
						}
						catch
						{
							MessageBox.Show("Please enter a valid number between 1000 and 100,000");
							continue;
						}
						combos_sortsize_input = Convert.ToInt32(buffer);
						if (combos_sortsize_input < 1000 || combos_sortsize_input > 100000)
						{
							MessageBox.Show("Please enter a number between 1000 and 100,000");
						}
						else
						{
							// The match entry is only read once the row count is valid. A bad
							// match entry reopens the dialog with both boxes to fill again.
							buffer = d1.Match.Text;
							if (buffer == "")
							{
								combos_matches_input = -1;
							}
							else
							{
								try
								{
									int.Parse(buffer);
								}
								catch
								{
									MessageBox.Show("Please enter a valid number between 1 and 3");
									continue;
								}
								
								combos_matches_input = Convert.ToInt32(buffer);
								if (combos_matches_input < 1 || combos_matches_input > 3)
								{
									MessageBox.Show("Please enter a number between 1 and 3");
									continue;
								}
							}
							loopagain = false;
							d1.Close();
						}
					}
				}
				else
				{
					combos_OK = false;
					break;
				}
			}
			d1.Close();
		} // end function random_analyze_input

		/// <summary>
		/// Clears columns 1..7 of every best_combos row, then fills rows 1..rng_max with seven
		/// distinct random numbers 1..45. A repeat is redrawn and checked again against the whole
		/// row, as in combos_find4.
		/// </summary>
		public void random_analyze_generator(int rng_max)
		{
			combos_total = 0;
			int i;
			for (i = 1; i <= BEST_COMBOS_LIMIT; i++)
			{
				for (int j = 1; j <= 7; j++)
				{
					best_combos[i, j] = 0;
				}
			}

			Random rnd = new Random();
			for (int n = 1; n <= rng_max; n++)
			{
				combos_total++;
				for (i = 1; i <= 7; i++)
				{
					best_combos[combos_total, i] = rnd.Next(1, ALL_COMBOS_LIMIT + 1);
					for (int j = i - 1; j >= 1; j--)
					{
						while (best_combos[combos_total, i] == best_combos[combos_total, j])
						{
							best_combos[combos_total, i] = rnd.Next(1, ALL_COMBOS_LIMIT + 1);
							j = i - 1;
						}
					}
				}
			}
		} // end random_analyze_generator
		
		/// <summary>
		/// Counts, for each generated row, how many of its first five columns equal one of
		/// check_nums[1..5], which gives a value of 0..5. Rows are tallied per count. The result
		/// line reports the highest count reached and how many rows reached it, then the average
		/// count and the share of rows at each count.
		/// </summary>
		public void random_analyze_check(int[] check_nums, ref Combos_check_analyze_results result)
		{
			int i;
			int[] num_count = new int[5 + 1];
			
			bool match_countiszero = false;
			bool match_countisone = false;
			bool match_countistwo = false;
			bool match_countisthree = false;
			bool match_countisfour = false;
			bool match_countisfive = false;
			
			for (i = 0; i <= 5; i++)
			{
				num_count[i] = 0;
			}
			
			for (i = 1; i <= combos_total; i++)
			{
				int numichecks = 0;
				// A row holding a value twice can match once for each copy, but at most five equal
				// pairs are possible, so the count stays within 0..5.
				for (int j = 1; j <= 5; j++)
				{
					for (int k = 1; k <= 5; k++)
					{
						if (best_combos[i, j] == check_nums[k])
						{
							numichecks++;
						}
					}
				}
				if (numichecks == 0)
				{
					match_countiszero = true;
					num_count[0]++;
				}
				else if (numichecks == 1)
				{
					match_countisone = true;
					num_count[1]++;
				}
				else if (numichecks == 2)
				{
					match_countistwo = true;
					num_count[2]++;
				}
				else if (numichecks == 3)
				{
					match_countisthree = true;
					num_count[3]++;
				}
				else if (numichecks == 4)
				{
					match_countisfour = true;
					num_count[4]++;
				}
				else if (numichecks == 5)
				{
					match_countisfive = true;
					num_count[5]++;
				}
			}
			
			// Only the flag of the highest non-empty count survives. With tallies [60, 30, 8, 2,
			// 0, 0], count 3 is reported as found 2 times.
			if (num_count[5] > 0)
			{
				match_countistwo = false;
				match_countisthree = false;
				match_countisfour = false;
				match_countisone = false;
				match_countiszero = false;
			}
			else if (num_count[4] > 0)
			{
				match_countistwo = false;
				match_countisthree = false;
				match_countisfive = false;
				match_countisone = false;
				match_countiszero = false;
			}
			else if (num_count[3] > 0)
			{
				match_countistwo = false;
				match_countisfour = false;
				match_countisfive = false;
				match_countisone = false;
				match_countiszero = false;
			}
			else if (num_count[2] > 0)
			{
				match_countisthree = false;
				match_countisfour = false;
				match_countisfive = false;
				match_countisone = false;
				match_countiszero = false;
			}
			else if (num_count[1] > 0)
			{
				match_countisthree = false;
				match_countisfour = false;
				match_countisfive = false;
				match_countistwo = false;
				match_countiszero = false;
			}
			else if (num_count[0] > 0)
			{
				match_countisone = false;
				match_countisthree = false;
				match_countisfour = false;
				match_countisfive = false;
				match_countistwo = false;
			}
			
			if (match_countiszero)
			{
				result.line1 = " Numbers " + 0 + " found ";
				// Counts under 10 get two spaces and under 100 one, which right-aligns up to three
				// digits.
				if (num_count[0] < 10)
				{
					result.line1 += " ";
				}
				if (num_count[0] < 100)
				{
					result.line1 += " ";
				}
				result.line1 += num_count[0] + " number of times" + "    average match = ";
			}
			else if (match_countisone)
			{
				result.line1 = " Numbers " + 1 + " found ";
				if (num_count[1] < 10)
				{
					result.line1 += " ";
				}
				if (num_count[1] < 100)
				{
					result.line1 += " ";
				}
				result.line1 += num_count[1] + " number of times" + "    average match = ";
			}
			else if (match_countistwo)
			{
				result.line1 = " Numbers " + 2 + " found ";
				if (num_count[2] < 10)
				{
					result.line1 += " ";
				}
				if (num_count[2] < 100)
				{
					result.line1 += " ";
				}
				result.line1 += num_count[2] + " number of times" + "    average match = ";
			}
			else if (match_countisthree)
			{
				result.line1 = " Numbers " + 3 + " found ";
				if (num_count[3] < 10)
				{
					result.line1 += " ";
				}
				if (num_count[3] < 100)
				{
					result.line1 += " ";
				}
				result.line1 += num_count[3] + " number of times" + "    average match = ";
			}
			else if (match_countisfour)
			{
				result.line1 = " Numbers " + 4 + " found ";
				if (num_count[4] < 10)
				{
					result.line1 += " ";
				}
				if (num_count[4] < 100)
				{
					result.line1 += " ";
				}
				result.line1 += num_count[4] + " number of times" + "    average match = ";
			}
			else if (match_countisfive)
			{
				result.line1 = " Numbers " + 5 + " found ";
				if (num_count[5] < 10)
				{
					result.line1 += " ";
				}
				if (num_count[5] < 100)
				{
					result.line1 += " ";
				}
				result.line1 += num_count[5] + " number of times" + "    average match = ";
			}
			
			// For the tallies [60, 30, 8, 2, 0, 0] over 100 rows this is 30 + 16 + 6 = 52, giving
			// an average of 0.52.
			int total_matches1 = num_count[0]*0 + num_count[1]*1 + num_count[2]*2 + num_count[3]*3 + num_count[4]*4 + num_count[5]*5;
			int num_totals = num_count[0] + num_count[1] + num_count[2] + num_count[3] + num_count[4] + num_count[5];
		
			// Float division, so with no rows the average is NaN rather than an exception.
			result.avg = (float) total_matches1 / num_totals;
			result.line1 += result.avg.ToString("F");

			result.line1 += "  Matches:  ";
			for (i = 0; i <= 5; i++)
			{
				// Shares are percentages of combos_total; in the example the values are 60, 30, 8,
				// 2, 0 and 0.
				result.percent[i] = (float) num_count[i] / combos_total * 100;
				result.line1 += i + " = " + result.percent[i].ToString("F") + "%  ";
			}
		} // end function random_analyze_check
		
		/// <summary>
		/// Writes one line per draw from what rand_check left: the highest match count and how
		/// often it occurred (max_nums columns 1 and 2), the average (pcts column 1), and the
		/// shares for 0..7 matches (pcts columns 2..9). A closing line gives each figure averaged
		/// over all draws.
		/// </summary>
		public void random_analyze_output2(ref int[,] max_nums, ref float[,] pcts)
		{
			string buffer;
			float matches_avg;
			float[] matches_avgs = new float[9 + 1];
			
			string path = appPath + "\\" + "OZ_randomanalyze" + ".txt";
			StreamWriter outFile = new StreamWriter(path);
			buffer = "This is the result of the random analysis.\r\n\r\n";
			buffer += "When you run this operation with different options. \r\n";
			buffer += "for the Match and and Sort size inputs, you can compare the results.\r\n\r\n";
			buffer += "As you can see, most of the matches are for 1 matches (around 42%), and zero around 30%.\r\n\r\n";
			buffer += "This means on average in the games, when numbers are drawn, they will match \r\n";
			buffer += "previously drawn numbers (1-7 matches) no more than 70% of the time.\r\n\r\n\r\n";
			buffer += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
			outFile.WriteLine(buffer);
			
			matches_avg = 0f;
			
			for (int i = 0; i <= 9; i++)
			{
				matches_avgs[i] = 0f;
			}
			
			for (int i = 1; i <= draws; i++)
			{
				buffer = i.ToString();
				
				if (i < 10)
					buffer += " ";
				if (i < 100)
					buffer += " ";
				if (i < 1000)
					buffer += " ";
				if (i < 10000)
					buffer += " ";
				
				buffer += "    Numbers  " + max_nums[i, 1] + " found ";
				
				if (max_nums[i, 2] < 10)
				{
					buffer += " ";
				}
				if (max_nums[i, 2] < 100)
				{
					buffer += " ";
				}
				buffer += max_nums[i, 2] + " numbers of times" + "  ";
				buffer += "average match = " + pcts[i, 1].ToString("F");
				matches_avg += pcts[i, 1];
				
				buffer += "  Matches:  ";
				for (int j = 2; j <= 9; j++)
				{
					// The format right-aligns to width 5 with two decimals. A leading zero is
					// dropped, so 0.5 prints as "  .50".
					buffer += (j - 2) + " = " + string.Format("{0,5:##.00}", pcts[i, j]) + "%   ";
				}
				
				for (int j = 2; j <= 9; j++)
				{
					matches_avgs[j] += pcts[i, j];
				}
				
				outFile.WriteLine(buffer);
			}
			
			// The column sums are divided by draws to give the averages over all draws.
			matches_avg /= draws;
			buffer = "\r\nMatch number average = " + matches_avg.ToString("F") + "  Matches averages =  ";
			for (int i = 2; i <= 9; i++)
			{
				matches_avgs[i] /= draws;
				buffer += (i - 2) + " = " + matches_avgs[i].ToString("F") + "%  ";
			}
			outFile.WriteLine(buffer);

			outFile.Close();
			Process.Start("Notepad.exe", path);
		} // end function random_analyze_output2

		/// <summary>
		/// Writes one line per draw from the results of random_analyze_check, then the average
		/// match and the average share of each count 0..5 over all draws.
		/// </summary>
		public void random_analyze_output(ref Combos_check_analyze_results[] result)
		{
			string buffer;
			float matches_avg;
			float[] matches_avgs = new float[5 + 1];
			
			string path = appPath + "\\" + "megamillionsrandomanalyze" + ".txt";
			StreamWriter outFile = new StreamWriter(path);
			buffer = "This is the result of the random analysis.\r\n\r\n";
			buffer += "When you run this operation with different options \r\n";
			buffer += "for the Match, Limit, and and Sort size inputs, you can compare the results.\r\n\r\n";
			buffer += "As you can see, most of the matches are for 0 matches (around 70%).\r\n\r\n";
			buffer += "This means on average in the games, when numbers are drawn, they will match \r\n";
			buffer += "previously drawn numbers (1-5 matches) no more than 30% of the time.\r\n\r\n\r\n";
			buffer += "Draws    Maximum matches found                                        Percentages of matches.\r\n\r\n";
			outFile.WriteLine(buffer);
			
			matches_avg = 0f;
			
			for (int i = 0; i <= 5; i++)
			{
				matches_avgs[i] = 0f;
			}
			
			for (int i = 1; i <= draws; i++)
			{
				buffer = i.ToString();
				if (i < 10)
					buffer += " ";
				if (i < 100)
					buffer += " ";
				if (i < 1000)
					buffer += " ";
				if (i < 10000)
					buffer += " ";
				buffer += "   " + result[i].line1;
				matches_avg += result[i].avg;
				
				for (int j = 0; j <= 5; j++)
				{
					matches_avgs[j] += result[i].percent[j];
				}
				outFile.WriteLine(buffer);
			}
			matches_avg /= draws;
			
			buffer = "\r\nMatch number average = " + matches_avg.ToString("F") + "  Matches averages =  ";
			for (int i = 0; i <= 5; i++)
			{
				matches_avgs[i] /= draws;
				buffer += i + " = " + matches_avgs[i].ToString("F") + "%  ";
			}
			outFile.WriteLine(buffer);

			outFile.Close();
			Process.Start("Notepad.exe", path);
		} // end function random_analyze_output
		
		/// <summary>
		/// Fills nums_rng rows 1..rng_max with seven distinct numbers 1..NUMLIMIT. It also counts
		/// how many numbers fall above or at most NUMLIMIT / 2, over the whole run and separately
		/// for the first and second half of all numbers generated. rng_max must not exceed
		/// RNG_LIMIT.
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
			// Total numbers generated. For rng_max = 2,000 this is 14,000, and rng_avg is 14,000 /
			// 45 = 311 by integer division, the expected tally per number.
			rng_count = rng_max * NUMSSORTRANGE;
			rng_avg = rng_count / NUMLIMIT;
			
			int j;
			Random rnd = new Random();
			for (long i = 1; i <= rng_max; i++)
			{
				for (j = 1; j <= 7; j++)
				{
					nums_rng[i, j] = rnd.Next(1, NUMLIMIT + 1);
					for (int k = j - 1; k >= 1; k--)
					{
						while (nums_rng[i, j] == nums_rng[i, k])
						{
							nums_rng[i, j] = rnd.Next(1, NUMLIMIT + 1);
							k = j - 1;
						}
					}
					
					// Check midpoint ranges
					count++;
					// The first rng_count / 2 numbers generated, 7,000 of 14,000 in the example,
					// count as the first half.
					if (count <= rng_count / 2)
					{
						// NUMLIMIT / 2 is 22 by integer division, so 1..22 counts as the lower
						// side and 23..45 as the upper side.
						if (nums_rng[i, j] > NUMLIMIT / 2)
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
						if (nums_rng[i, j] > NUMLIMIT / 2)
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
		} // end function random_generator
		
		/// <summary>
		/// Tallies nums_rng rows 1..rng_max into numstotal and rebuilds sortnums from least to most
		/// frequent. This overwrites any draw tallies that sort() left in sortnums.
		/// </summary>
		public void random_generator_sort(int rng_max)
		{
			long i, j;
			for (i = 1; i <= NUMLIMIT; i++)
			{
				numstotal[i] = 0;
			}
			for (i = 1; i <= rng_max; i++)
			{
				for (j = 1; j <= NUMSSORTRANGE; j++)
				{
					numstotal[nums_rng[i, j]]++;
				}
			}
			// Every number 1..NUMLIMIT is placed once before sorting, so a number that never came
			// up stays in the table with a tally of 0.
			for (i = 1; i <= NUMLIMIT; i++)
			{
				sortnums[i, 1] = (int) i;
				sortnums[i, 2] = numstotal[i];
			}
			
			for (i = 1; i <= NUMLIMIT; i++)
			{
				for (j = (i + 1); j <= NUMLIMIT; j++)
				{
					if (sortnums[i, 2] > sortnums[j, 2])
					{
						long swap1 = sortnums[i, 1];
						long swap2 = sortnums[i, 2];
						sortnums[i, 1] = sortnums[j, 1];
						sortnums[i, 2] = sortnums[j, 2];
						sortnums[j, 1] = (int) swap1;
						sortnums[j, 2] = (int) swap2;
					}
				}
			}
		} // end function random_generator_sort
		
		/// <summary>
		/// Appends one report to OZ_randomnumbers.txt: the ranked tallies from sortnums, the
		/// half-range counts from random_generator, and how far the lowest and highest tallies lie
		/// from rng_avg. random_generator and random_generator_sort must have run with the same
		/// rng_max.
		/// </summary>
		public void random_generator_output(int rng_max)
		{
			long i;
			string buffer;
			float f1;
			float f2;
			// The file is appended to, so repeated runs pile up. The scroll hint is written only
			// for the 2000 run.
			StreamWriter outFile = new StreamWriter(appPath + "\\OZ_randomnumbers" + ".txt", true);
			if (rng_max == 2000)
			{
				buffer = "Scroll down to the bottom to see the summary of this analysis.\r\n\r\n";
				outFile.WriteLine(buffer);
			}
			
			buffer = "This is the result of generating " + rng_max + " sets of random numbers in the range of 1 through " + NUMLIMIT + ", for the " + NUMSSORTRANGE + " pick numbers.\r\n\r\n";
			outFile.WriteLine(buffer);
			
			buffer = "Rank     ";
			// Each cell gets one space for each of the limits 10 through 100,000 its value falls
			// under, then two more and the value, so cells are eight characters wide for values
			// below 1,000,000.
			for (i = 1; i <= NUMLIMIT; i++)
			{
				if (i < 10)
				{
					buffer += " ";
				}
				if (i < 100)
				{
					buffer += " ";
				}
				if (i < 1000)
				{
					buffer += " ";
				}
				if (i < 10000)
				{
					buffer += " ";
				}
				if (i < 100000)
				{
					buffer += " ";
				}
				buffer = buffer + "  " + i;
			}
			outFile.WriteLine("\r\n" + buffer);
			
			buffer = "Numbers  ";
			for (i = 1; i <= NUMLIMIT; i++)
			{
				if (sortnums[i, 1] < 10)
				{
					buffer += " ";
				}
				if (sortnums[i, 1] < 100)
				{
					buffer += " ";
				}
				if (sortnums[i, 1] < 1000)
				{
					buffer += " ";
				}
				if (sortnums[i, 1] < 10000)
				{
					buffer += " ";
				}
				if (sortnums[i, 1] < 100000)
				{
					buffer += " ";
				}
				buffer = buffer + "  " + sortnums[i, 1];
			}
			outFile.WriteLine("\r\n" + buffer);
			
			buffer = "Totals   ";
			for (i = 1; i <= NUMLIMIT; i++)
			{
				if (sortnums[i, 2] < 10)
				{
					buffer += " ";
				}
				if (sortnums[i, 2] < 100)
				{
					buffer += " ";
				}
				if (sortnums[i, 2] < 1000)
				{
					buffer += " ";
				}
				if (sortnums[i, 2] < 10000)
				{
					buffer += " ";
				}
				if (sortnums[i, 2] < 100000)
				{
					buffer += " ";
				}
				buffer = buffer + "  " + sortnums[i, 2];
			}
			outFile.WriteLine("\r\n" + buffer + "\r\n");
			
			// *****************************
			outFile.WriteLine("\r\n" + "\r\n");
			long midpoint = NUMLIMIT / 2;

			// Half of all numbers generated; 7,000 for rng_max = 2,000.
			f1 = (float) (rng_max * 7) / 2;
			
			// Percent by which the lower-side count falls short of half; 6,900 against 7,000 gives
			// about 1.43.
			f2 = (f1 - rng_less_than_half) / f1 * 100;
			float f3 = (f1 - rng_greater_than_half) / f1 * 100;
			buffer = "Half of number range (" + NUMLIMIT + " / 2) = " + midpoint + "\r\n\r\n";
			buffer = buffer + "Less than or equal to " + midpoint + " = " + rng_less_than_half + "\r\n\r\n";
			buffer = buffer + "- percent from half of total = " + f2 + "\r\n\r\n";
			buffer = buffer + "Greater than " + midpoint + " = " + rng_greater_than_half + "\r\n\r\n";
			buffer = buffer + "- percent from half of total = " + f3 + "\r\n\r\n";
			buffer = buffer + "First half of numbers less than or equal to " + midpoint + " = " + rng_bottom_half_LT + "\r\n\r\n";
			buffer = buffer + "First half of numbers greater than " + midpoint + " = " + rng_bottom_half_GT + "\r\n\r\n";
			buffer = buffer + "Second half of numbers less than or equal to " + midpoint + " = " + rng_top_half_LT + "\r\n\r\n";
			buffer = buffer + "Second half of numbers greater than " + midpoint + " = " + rng_top_half_GT + "\r\n";
			outFile.WriteLine(buffer);
			
			// *****************************
			outFile.WriteLine("\r\n");
			outFile.WriteLine("Total = " + rng_count + " numbers generated" + "\r\n");
			outFile.WriteLine("The average of the totals should be = " + rng_avg + "\r\n");
			
			// With rng_avg 311 and a lowest tally of 280, p1 = 31 / 311 × 100, about 9.97. p2
			// measures the highest tally against the same average.
			float p1 = (float) (rng_avg - sortnums[1, 2]) / rng_avg * 100;
			float p2 = (float) (sortnums[NUMLIMIT, 2] - rng_avg) / rng_avg * 100;
			outFile.WriteLine("- The actual percent difference of the lowest total from the average = " + p1 + "\r\n");
			outFile.WriteLine("- The actual percent difference of the highest total from the average = " + p2);
			
			outFile.WriteLine("\r\n" + "\r\n");
			// The summary is written only in the run that used RNG_LIMIT rows.
			if (rng_max == RNG_LIMIT)
			{
				outFile.WriteLine("Summary" + "\r\n");
				outFile.WriteLine("As you can see from the above results, the percent difference of the lowest and highest");
				outFile.WriteLine("totals decrease when generating more numbers, showing the totals tend to average out over time." +"\r\n");
				
				outFile.WriteLine("This suggests that when picking numbers to use, you should use the numbers with the lowest totals.");
				outFile.WriteLine("\r\n");
			}
			outFile.Close();
		} // end function random_generator_output

		/// <summary>
		/// Shows the trim dialog until a whole number from 0 to condition is entered and returns
		/// it. It returns -1 when the dialog is cancelled. The labels are set on every pass.
		/// </summary>
		public int combos_trim_input(int condition)
		{
			bool ok;
			string buffer;
			int n1;

			Dialog1 d1 = new Dialog1();

			n1 = -1;
			ok = true;
			while (ok)
			{
				d1.label1.Text = "Enter your number to trim the combinations by.";
				d1.label2.Text = "If you enter 2, then all the resulting combinations will have no more than 2 numbers matching.";
				d1.label3.Text = "A higher number gives more results, but with more matches between sets of numbers.";
				d1.label4.Text = "If you choose Cancel, you will be given the option to continue to find and sort the matches\r\n" + "for the total un-trimmed results. If so, that could take a few minutes.";
				d1.label5.Text = "";
				d1.label6.Text = "Enter a number between 0 and " + condition;
				
				if (d1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					buffer = d1.textBox1.Text;
					if (buffer == "")
					{
						MessageBox.Show("You must enter a number. Please try again.");
					}
					else
					{
						try
						{
							int.Parse(buffer);
						}
						catch
						{
							MessageBox.Show("Please enter a valid number between 0 and " + condition);
							continue;
						}
						
						n1 = Convert.ToInt32(buffer);
						// An out-of-range value reopens the dialog; n1 only leaves this method
						// after passing this check.
						if (n1 < 0 || n1 > condition)
						{
							MessageBox.Show("Please enter a number between 0 and " + condition);
						}
						else
						{
							ok = false;
							d1.Close();
							return n1;
						}
					}
				}
				else
				{
					break;
				}
			}
			d1.Close();
			return n1;
		} // end function combos_trim_input

		/// <summary>
		/// Skips trimming when the level is -1. Otherwise best_combos is trimmed natively,
		/// combos_total is set to the returned count, and that count is shown.
		/// </summary>
		public void combos_trim(int combo_condition)
		{
			if (combo_condition != -1)
			{
				combos_total = trim(best_combos, combos_total, combo_condition);
				MessageBox.Show("The combinations were trimmed to where each set of numbers\r\n" + "match no more than your entered number between sets.\r\n\r\n" + combos_total + " sets of numbers were found.");
			}
		} // end function combos_trim
		
		/// <summary>
		/// Trims all batch files through the single all_combos_nums buffer. Each batch is loaded
		/// just after the rows kept so far, trim3 trims the combined block, and the next batch
		/// starts after the rows it kept. The buffer holds rows up to 259,999, so at most 59,999
		/// rows may be kept before a full 200,000-row batch is added.
		/// </summary>
		public void combos_trim3(int combo_condition)
		{
			int rows;
			int temp_start = 1;
			int sort_order = 0;
			
			// All batches except the last go through with sort order 0; with only one file this
			// loop does nothing.
			for (int i = 1; i < combos_files_total; i++)
			{
				// The return value is the number of rows loaded, so the rows in use become
				// 1..(temp_start + rows - 1).
				rows = combos_all_readnums(temp_start, combos_files[i]);
				all_combos_total = (temp_start + rows - 1);

				// The rows kept come back as the new total and stay at the front of the buffer.
				all_combos_total = trim3(all_combos_nums, all_combos_total, combo_condition, sort_order);
				temp_start = all_combos_total + 1;
			}
			
			// The last batch is trimmed with sort order 1, and all_combos_total ends as the final
			// kept count.
			sort_order = 1;
			rows = combos_all_readnums(temp_start, combos_files[combos_files_total]);
			all_combos_total = (temp_start + rows - 1);
			all_combos_total = trim3(all_combos_nums, all_combos_total, combo_condition, sort_order);
		} // end function combos_trim3
		
		/// <summary>
		/// Trims without testing for -1; random_analyze2 and random_analyze call it only when a
		/// level was entered.
		/// </summary>
		public void combos_trim4(int combo_condition)
		{
			combos_total = trim(best_combos, combos_total, combo_condition);
		}
		
		/// <summary>
		/// Sorts best_combos rows 1..combos_total natively; combos_total is unchanged.
		/// </summary>
		public void combos_sort()
		{
			sort_cmb(best_combos, combos_total);
		}
		
		/// <summary>
		/// Removes every later row that shares more than combo_condition numbers, counted over the
		/// first five columns, with an earlier row. Later rows shift up into the gap. With a level
		/// of 2, row (1,2,3,4,5) removes a later (1,2,3,9,10), which shares three numbers.
		/// </summary>
		public void combos_trim5(int combo_condition)
		{
			// ***** Very Time Consuming, Don't Run ********
			int i, j, k;
			int matches;

			for (i = 1; i <= combos_total; i++)
			{
				for (j = (i + 1); j <= combos_total; j++)
				{
					matches = 0;
					for (int n = 1; n <= 5; n++)
					{
						for (k = 1; k <= 5; k++)
						{
							if (best_combos[i, n] == best_combos[j, k])
							{
								matches++;
							}
						}
					}
					
					if (matches > combo_condition)
					{
						for (int m = j; m <= combos_total - 1; m++)
						{
							for (int n = 1; n <= 5; n++)
							{
								best_combos[m, n] = best_combos[m + 1, n];
							}
						}
						// After the shift a different row sits at position j, so j is stepped back
						// to test it too, and the row count drops by one.
						j--;
						combos_total--;
					}
				}
			}
		} // end function combos_trim5

		/// <summary>
		/// Native match count of best_combos rows 1..combos_total against draws 1..draws.
		/// </summary>
		public void combos_matches()
		{
			matches_cmb(best_combos, combos_total, draws, nums);
		} // end function combos_matches

		public void combos_matches2()
		{
			// The message is shown unless the run came from combos_all_mod.
			if (!do_combos_6)
			{
					MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws.\r\n\r\nPlease wait while the application does this. The speed will depend on your trim options chosen previuosly.");
			}
			matches2_cmb(all_combos_nums, all_combos_total, draws, nums);
		}
		
		/// <summary>
		/// For each row, counts the draws sharing 2, 3, 4 or 5 numbers over the first five columns
		/// of both. The highest level reached goes into column 6 and the number of draws at that
		/// level into column 7. A row with no draw sharing two or more keeps its earlier column 6
		/// and 7 values.
		/// </summary>
		public void combos_matches3()
		{
			MessageBox.Show("The resulting combinations will now be checked for matches against the numbers history for the total draws.\r\n\r\nPlease wait while the application does this. The speed will depend on your trim options chosen previuosly.");
			
			for (int i = 1; i <= combos_total; i++)
			{
				int temp;
				bool match2check = false;
				bool match3check = false;
				bool match4check = false;
				bool match5check = false;
				
				int num_of_2_matches = 0;
				int num_of_3_matches = 0;
				int num_of_4_matches = 0;
				int num_of_5_matches = 0;
				
				for (int draw = 1; draw <= draws; draw++)
				{
					temp = 0;
					for (int n = 1; n <= 5; n++)
					{
						for (int c = 1; c <= 5; c++)
						{
							if (best_combos[i, n] == nums[draw, c])
							{
								temp++;
							}
						}
					}

					if (temp == 2)
					{
						match2check = true;
						num_of_2_matches++;
					}
					else if (temp == 3)
					{
						match3check = true;
						num_of_3_matches++;
					}
					else if (temp == 4)
					{
						match4check = true;
						num_of_4_matches++;
					}
					else if (temp == 5)
					{
						match5check = true;
						num_of_5_matches++;
					}
				}
				
				// Only the highest level with a nonzero count keeps its flag, so a row with one
				// 4-match and ten 2-matches stores 4 and 1.
				if (num_of_5_matches > 0)
				{
					match2check = false;
					match3check = false;
					match4check = false;
				}
				else if (num_of_4_matches > 0)
				{
					match2check = false;
					match3check = false;
					match5check = false;
				}
				else if (num_of_3_matches > 0)
				{
					match2check = false;
					match4check = false;
					match5check = false;
				}
				else if (num_of_2_matches > 0)
				{
					match3check = false;
					match4check = false;
					match5check = false;
				}
				
				if (match2check)
				{
					best_combos[i, 6] = 2;
					best_combos[i, 7] = num_of_2_matches;
				}
				else if (match3check)
				{
					best_combos[i, 6] = 3;
					best_combos[i, 7] = num_of_3_matches;
				}
				else if (match4check)
				{
					best_combos[i, 6] = 4;
					best_combos[i, 7] = num_of_4_matches;
				}
				else if (match5check)
				{
					best_combos[i, 6] = 5;
					best_combos[i, 7] = num_of_5_matches;
				}
			}
		}
		
		/// <summary>
		/// Orders best_combos by column 6 ascending, then by column 7 among rows equal in column 6.
		/// It then orders by columns 1..5, column by column, among rows equal in both 6 and 7. Each
		/// swap moves columns 1..7 together.
		/// </summary>
		public void combos_matches_sort()
		{
			int i, j, k;
			int n;
			int[] temp = new int[30 + 1];
			bool flag = false;
			
			MessageBox.Show("The application will now sort the matches. Please wait ...");
			form1.Refresh();
			
			// Pass 1 compares column 6 alone. Pass 2 compares column 7 only between rows that
			// share the same column 6 value.
			for (k = 1; k <= 2; k++)
			{
				for (i = 1; i <= combos_total; i++)
				{
					for (j = (i + 1); j <= combos_total; j++)
					{
						n = k + 5;
						flag = false;
						if (k == 1)
						{
							if (best_combos[i, n] > best_combos[j, n])
							{
								flag = true;
							}
						}
						else
						{
							if (best_combos[i, n] > best_combos[j, n] && best_combos[i, n - 1] == best_combos[j, n - 1])
							{
								flag = true;
							}
						}
						
						if (flag == true)
						{
							for (int m = 1; m <= 7; m++)
							{
								temp[m] = best_combos[i, m];
								best_combos[i, m] = best_combos[j, m];
								best_combos[j, m] = temp[m];
							}
						}
					}
				}
			}
			
			// Pass k swaps only rows that are equal in columns 6 and 7 and in every column before
			// k.
			for (k = 1; k <= 5; k++)
			{
				for (i = 1; i <= combos_total; i++)
				{
					int n1 = best_combos[i, 6];
					int n2;
					int n3 = best_combos[i, 7];
					for (j = (i + 1); j <= combos_total; j++)
					{
						n2 = best_combos[j, 6];
						int n4 = best_combos[j, 7];
						
						flag = true;
						for (int m = 2; m <= k; m++)
						{
							if (best_combos[i, m - 1] != best_combos[j, m - 1])
							{
								flag = false;
							}
						}
						if (n1 != n2 || n3 != n4)
						{
							flag = false;
						}
						
						if (flag == true && best_combos[i, k] > best_combos[j, k])
						{
							for (int m = 1; m <= 7; m++)
							{
								temp[m] = best_combos[i, m];
								best_combos[i, m] = best_combos[j, m];
								best_combos[j, m] = temp[m];
							}
						}
					}
				}
			}
		} // end function combos_matches_sort
		
		/// <summary>
		/// Asks for seven distinct numbers 1..45 and compares them with every best_combos row. It
		/// shows the first row that reaches the highest match level found (2..7) together with its
		/// row number, which is the serial in the saved result file.
		/// </summary>
		public void combos_check()
		{
			string buffer;
			string[] tokens = new string[20];
			char[] delimiterChars = { ' ' };
			int j, k, cnt;
			int[] check = new int[7 + 2];
			int[] check2 = new int[45 + 1];
			// Stays 1 when no row reaches two matches; the message in that case does not show it.
			int combo_row = 1;
			bool two_check, three_check, four_check, five_check, six_check, seven_check;
			int two_ctr, three_ctr, four_ctr, five_ctr, six_ctr, seven_ctr;
			bool loopagain;
			Dialog1 d1 = new Dialog1();
			
			loopagain = true;
			while (loopagain)
			{
				d1.label1.Text = "Enter your numbers to check for matches with the previously predicted numbers.";
				d1.label2.Text = "Make sure there are spaces between the numbers.";
				d1.label3.Text = "This option will check your numbers against the predicted numbers for the last draw.";
				d1.label5.Text = "It will find if the entered numbers have 2, 3, 4, 5, 6 or 7 numbers matching the predicted numbers.\r\n" +
				  "For example, before you update your numbers, you can enter the last drawn numbers (gotten online),\r\n" +
				  "and enter them against this option (which won't see the latest numbers because you haven't updated yet)\r\n" +
				  "to see if the last drawn numbers match any of the predicted numbers";
				d1.label4.Text = "The last stored date is " + drawdate[draws];
				d1.label6.Text = "Enter 7 numbers in the range of 1 to 45.";
				
				if (d1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					buffer = d1.textBox1.Text;
					if (buffer == "")
					{
						buffer = "You must enter the numbers. Please try again.";
						MessageBox.Show(buffer);
					}
					else
					{
						tokens = buffer.Split(delimiterChars);
						int j2 = -1;
						for (int i = 0; i < tokens.Length; i++)
						{
							if (tokens[i] != "")
							{
								j2++;
								tokens[j2] = tokens[i];
							}
						}
						
						// j2 is the last index of the compacted tokens, so 6 means exactly seven
						// numbers were entered.
						if (j2 != 6)
						{
							buffer = "You must enter exactly 7 numbers. Please try again.";
							MessageBox.Show(buffer);
						}
						else
						{
							j = 0;
							bool flag = false;
							for (int i = 0; i <= 6; i++)
							{
								try
								{
									int.Parse(tokens[j]);
								}
								catch
								{
									flag = true;
									break;
								}
								j++;
							}
							
							if (flag == true)
							{
								buffer = "Please enter a valid number. Please try again.";
								MessageBox.Show(buffer);
							}
							else
							{
								j = 0;
								for (int i = 1; i <= 7; i++)
								{
									check[i] = Convert.ToInt32(tokens[j]);
									j++;
								}
								
								flag = false;
								
								// Range check after parsing; the duplicate check below runs only
								// when every number is within 1..NUMLIMIT.
								for (int i = 1; i <= 7; i++)
								{
									if (check[i] < 1 || check[i] > NUMLIMIT)
									{
										flag = true;
									}
								}
								
								if (flag == true)
								{
									buffer = "The entered numbers were out of range. Please try again.";
									MessageBox.Show(buffer);
								}
								else
								{
									flag = false;
									
									for (int i = 1; i <= 7; i++)
									{
										j = i + 1;
										for (; j <= 7; j++)
										{
											if (check[i] == check[j])
											{
												flag = true;
											}
										}
									}
									
									if (flag == true)
									{
										buffer = "Some of the 5 pick numbers were equal. Please try again.";
										MessageBox.Show(buffer);
									}
									else
									{
										loopagain = false;
										two_check = false;
										three_check = false;
										four_check = false;
										five_check = false;
										six_check = false;
										seven_check = false;
										two_ctr = 0;
										three_ctr = 0;
										four_ctr = 0;
										five_ctr = 0;
										six_ctr = 0;
										seven_ctr = 0;
										
										// Each counter stops at 1 because of its == 0 test, so
										// only the first row at each level is considered. A row is
										// copied into check2 unless a higher level has already
										// been found. check2 therefore ends as the first row at
										// the highest level reached.
										for (int i = 1; i <= combos_total; i++)
										{
											cnt = 0;
											for (int l = 1; l <= 7; l++)
											{
												for (k = 1; k <= 7; k++)
												{
													if (best_combos[i, l] == check[k])
													{
														cnt++;
													}
												}
											}
											
											// The first combo reaching each level is recorded
											// while no higher level has been found.
											if (cnt == 2 && two_ctr == 0)
											{
												two_check = true;
												two_ctr++;
												if (three_ctr + four_ctr + five_ctr + six_ctr + seven_ctr == 0)
												{
													combo_row = i;
													j = 1;
													for (; j <= 7; j++)
													{
														check2[j] = best_combos[i, j];
													}
												}
											}
											else if (cnt == 3 && three_ctr == 0)
											{
												three_check = true;
												three_ctr++;
												if (four_ctr + five_ctr + six_ctr + seven_ctr == 0)
												{
													combo_row = i;
													j = 1;
													for (; j <= 7; j++)
													{
														check2[j] = best_combos[i, j];
													}
												}
											}
											else if (cnt == 4 && four_ctr == 0)
											{
												four_check = true;
												four_ctr++;
												if (five_ctr + six_ctr + seven_ctr == 0)
												{
													combo_row = i;
													j = 1;
													for (; j <= 7; j++)
													{
														check2[j] = best_combos[i, j];
													}
												}
											}
											else if (cnt == 5 && five_ctr == 0)
											{
												five_check = true;
												five_ctr++;
												if (six_ctr + seven_ctr == 0)
												{
													combo_row = i;
													j = 1;
													for (; j <= 7; j++)
													{
														check2[j] = best_combos[i, j];
													}
												}
											}
											else if (cnt == 6 && six_ctr == 0)
											{
												six_check = true;
												six_ctr++;
												if (seven_ctr == 0)
												{
													combo_row = i;
													j = 1;
													for (; j <= 7; j++)
													{
														check2[j] = best_combos[i, j];
													}
												}
											}
											else if (cnt == 7 && seven_ctr == 0)
											{
												seven_check = true;
												seven_ctr++;
												if (seven_ctr == 1)
												{
													combo_row = i;
													j = 1;
													for (; j <= 7; j++)
													{
														check2[j] = best_combos[i, j];
													}
												}
											}
										}
										
										// Clears every flag below the highest level with a nonzero
										// counter, so exactly one message branch applies.
										if (seven_ctr > 0)
										{
											two_check = false;
											three_check = false;
											four_check = false;
											five_check = false;
											six_check = false;
										}
										else if (six_ctr > 0)
										{
											two_check = false;
											three_check = false;
											four_check = false;
											five_check = false;
											seven_check = false;
										}
										else if (five_ctr > 0)
										{
											two_check = false;
											three_check = false;
											four_check = false;
											six_check = false;
											seven_check = false;
										}
										else if (four_ctr > 0)
										{
											two_check = false;
											three_check = false;
											five_check = false;
											six_check = false;
											seven_check = false;
										}
										else if (three_ctr > 0)
										{
											two_check = false;
											four_check = false;
											five_check = false;
											six_check = false;
											seven_check = false;
										}
										else if (two_ctr > 0)
										{
											three_check = false;
											four_check = false;
											five_check = false;
											six_check = false;
											seven_check = false;
										}
										
										if (two_check)
										{
											buffer = "Numbers 2 found:  " + check2[1] + "  " + check2[2] + "  " + check2[3] + "  " + check2[4] + "  " + check2[5] + "  " + check2[6] + "  " + check2[7] + "  line " + combo_row;
										}
										else if (three_check)
										{
											buffer = "Numbers 3 found:  " + check2[1] + "  " + check2[2] + "  " + check2[3] + "  " + check2[4] + "  " + check2[5] + "  " + check2[6] + "  " + check2[7] + "  line " + combo_row;
										}
										else if (four_check)
										{
											buffer = "Numbers 4 found:  " + check2[1] + "  " + check2[2] + "  " + check2[3] + "  " + check2[4] + "  " + check2[5] + "  " + check2[6] + "  " + check2[7] + "  line " + combo_row;
										}
										else if (five_check)
										{
											buffer = "Numbers 5 found:  " + check2[1] + "  " + check2[2] + "  " + check2[3] + "  " + check2[4] + "  " + check2[5] + "  " + check2[6] + "  " + check2[7] + "  line " + combo_row;
										}
										else if (six_check)
										{
											buffer = "Numbers 6 found:  " + check2[1] + "  " + check2[2] + "  " + check2[3] + "  " + check2[4] + "  " + check2[5] + "  " + check2[6] + "  " + check2[7] + "  line " + combo_row;
										}
										else if (seven_check)
										{
											buffer = "Numbers 7 found:  " + check2[1] + "  " + check2[2] + "  " + check2[3] + "  " + check2[4] + "  " + check2[5] + "  " + check2[6] + "  " + check2[7] + "  line " + combo_row;
										}
										else
										{
											buffer = "Your numbers did not have any matches or there was only 1 number matching.";
										}
										MessageBox.Show(buffer);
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
		} // end function combos_check

		/// <summary>
		/// Writes best_combos rows 1..combos_total to a file chosen by the do_combos flags, each
		/// row with its match level and count. With every flag false it uses the first header and
		/// file name.
		/// </summary>
		public void combos_output()
		{
			string buffer;
			int i, j;
			string path = appPath;
			
			buffer = "";
			if (do_combos_2 == false && do_combos_3 == false && do_combos_4 == false && do_combos_5 == false)
			{
				path += "\\" + "MM_combos_output_all_nums_non_modular2_1" + ".txt";
				
				buffer = "These combinations were picked from the top 20 of the leat played numbers of 1-56.\r\n";
				buffer += "For the best combinations for numbers above 56 see the option for Tools > Complete Analysis > Mega Millions> Numbers.\r\n";
				buffer += "About 16,800 combinations were generated from those top 20 numbers.\r\n";
				buffer += "The generated numbers were trimmed down by removing the sets of numbers for which more than the enetered number matched.\r\n\r\n";
				buffer += "Set       Numbers 1-5                    Matches\r\n\r\n";
			}
			else if (do_combos_2 == true & do_combos_3 == false && do_combos_4 == false && do_combos_5 == false)
			{
				path += "\\" + "OZ_combos2" + ".txt";
				buffer = "These combinations were picked from the numbers ranks averages for numbers of 1-45.\r\n\r\n";
				buffer += "About 78,000 combinations were generated from those numbers.\r\n\r\n";
				buffer += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
				buffer += "which more than your entered number matched between sets.\r\n\r\n";
				buffer += "Set        Numbers 1-7                   Matches\r\n\r\n";
			}
			else if (do_combos_2 == false & do_combos_3 == true && do_combos_4 == false && do_combos_5 == false)
			{
				path += "\\" + "OZ_combos3" + ".txt";
				buffer = "These combinations were picked by predicting the next ranks of the sorted numbers of 1-45.\r\n\r\n";
				buffer += "Thousands of combinations were generated from those predicted ranks of sorted numbers.\r\n";
				buffer += "The total depends on the predicted ranks.\r\n\r\n";
				buffer += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
				buffer += "which more than your entered number matched between sets.\r\n\r\n";
				buffer += "Set        Numbers 1-7                   Matches\r\n\r\n";
			}
			else if (do_combos_2 == false & do_combos_3 == false && do_combos_4 == true && do_combos_5 == false)
			{
				path += "\\" + "OZ_combos4" + ".txt";
				buffer = "These combinations were picked by generating random numbers for the 7 pick numbers of 1-45.\r\n\r\n";
				buffer += "100,000 combinations were generated.\r\n\r\n";
				buffer += "The generated numbers were trimmed down by removing the sets of numbers for which more \r\n";
				buffer += "than your enetered number matched for all sets of numbers.\r\n\r\n";
				buffer += "Then those sets of numbers were sorted by matches against the total drawn numbers.\r\n\r\n";
				buffer += "Set        Numbers 1-7                   Matches\r\n\r\n";
			}
			else if (do_combos_2 == false & do_combos_3 == false && do_combos_4 == false && do_combos_5 == true)
			{
				path += "\\" + "OZ_combos5" + ".txt";
				buffer = "These combinations were picked from the numbers average ranks minus an offset for each rank for numbers 1-45.\r\n\r\n";
				buffer += "This represents a use of the average ranks tending more toward the lower sorted totals.\r\n\r\n";
				buffer += "About 78,0800 combinations were generated from those numbers.\r\n\r\n";
				buffer += "The generated numbers were trimmed down by removing the sets of numbers for \r\n";
				buffer += "which more than your entered number matched between sets.\r\n\r\n";
				buffer += "Set        Numbers 1-7                   Matches\r\n\r\n";
			}
			
			// The file is overwritten on each run of the same method.
			StreamWriter outFile = new StreamWriter(path);
			outFile.WriteLine(buffer);
			
			for (i = 1; i <= combos_total; i++)
			{
				// The serial is padded to six characters plus three spaces and each number to
				// four. combos_readnums_mod splits on spaces, so these widths do not matter when
				// reading back.
				buffer = i.ToString();
				if (i < 10)
				{
					buffer += " ";
				}
				if (i < 100)
				{
					buffer += " ";
				}
				if (i < 1000)
				{
					buffer += " ";
				}
				if (i < 10000)
				{
					buffer += " ";
				}
				if (i < 100000)
				{
					buffer += " ";
				}
				buffer += "   ";
				
				for (j = 1; j <= 7; j++)
				{
					if (best_combos[i, j] < 10)
						buffer += " ";
					buffer += "  ";
					buffer += best_combos[i, j];
				}

				// The same tail that combos_readnums_mod parses: the level in column 8, the count
				// in column 9.
				buffer += "    " + "Matches " + best_combos[i, 8] + " numbers " + best_combos[i, 9] + " numbers of times";
				outFile.WriteLine(buffer);
			}
			outFile.Close();
		} // end function combos_output

		/// <summary>
		/// Asks for seven distinct numbers 1..45 and counts, for every stored draw, how many of its
		/// seven numbers equal an entered one. It reports the highest count reached (2..7) and how
		/// many draws reached it.
		/// </summary>
		public void check_matches()
		{
			string buffer;
			string[] tokens = new string[20];
			char[] delimiterChars = { ' ' };
			int j, k, cnt;
			int[] check = new int[7 + 2];
			bool two_check, three_check, four_check, five_check, six_check, seven_check;
			int two_ctr, three_ctr, four_ctr, five_ctr, six_ctr, seven_ctr;
			bool loopagain;
			Dialog1 d1 = new Dialog1();

			loopagain = true;
			while (loopagain)
			{
				d1.label1.Text = "Enter your numbers to check for matchhes with the previously drawn numbers.";
				d1.label2.Text = "Make sure there are spaces between the numbers.";
				d1.label3.Text = "This option will check your numbers against the stored numbers from the input file.";
				d1.label4.Text = "It will find if the entered numbers have 2, 3, 4, 5, 6 or 7 number matches from the previous drawings.";
				d1.label5.Text = "The more matches that are found decreases the odds of your numbers winning, especially\r\n" + "for 5, 6 and 7 number matches .";
				d1.label6.Text = "Enter 7 numbers in the range of 1 to 45.";
				
				if (d1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					bool flag = false;
					buffer = d1.textBox1.Text;
					
					if (buffer == "")
					{
						buffer = "You must enter the numbers. Please try again.";
						MessageBox.Show(buffer);
					}
					else
					{
						tokens = buffer.Split(delimiterChars);
						int j2 = -1;
						for (int i = 0; i < tokens.Length; i++)
						{
							if (tokens[i] != "")
							{
								j2++;
								tokens[j2] = tokens[i];
							}
						}
						
						if (j2 != 6)
						{
							buffer = "You must enter exactly 7 numbers. Please try again.";
							MessageBox.Show(buffer);
						}
						else
						{
							j = 0;
							flag = false;
							for (int i = 0; i <= 6; i++)
							{
								try
								{
									int.Parse(tokens[j]);
								}
								catch
								{
									flag = true;
									break;
								}
								j++;
							}
							
							if (flag == true)
							{
								buffer = "Please enter valid numbers. Please try again.";
								MessageBox.Show(buffer);
							}
							else
							{
								j = 0;
								for (int i = 1; i <= 7; i++)
								{
									check[i] = Convert.ToInt32(tokens[j]);
									j++;
								}
								
								flag = false;
								
								for (int i = 1; i <= 7; i++)
								{
									if (check[i] < 1 || check[i] > NUMLIMIT)
									{
										flag = true;
									}
								}
								
								if (flag == true)
								{
									buffer = "The entered numbers were out of range. Please try again.";
									MessageBox.Show(buffer);
								}
								else
								{
									flag = false;
									
									for (int i = 1; i <= 7; i++)
									{
										j = i + 1;
										for (; j <= 7; j++)
										{
											if (check[i] == check[j])
											{
												flag = true;
											}
										}
									}
									
									if (flag == true)
									{
										buffer = "Some of the 7 pick numbers were equal. Please try again.";
										MessageBox.Show(buffer);
									}
									else
									{
										loopagain = false;
										two_check = false;
										three_check = false;
										four_check = false;
										five_check = false;
										six_check = false;
										seven_check = false;
										two_ctr = 0;
										three_ctr = 0;
										four_ctr = 0;
										five_ctr = 0;
										six_ctr = 0;
										seven_ctr = 0;
										
										// Entered numbers are 1..45, so a blank 0 in nums can
										// never match.
										for (int i = 1; i <= draws; i++)
										{
											cnt = 0;
											for (int l = 1; l <= 7; l++)
											{
												for (k = 1; k <= 7; k++)
												{
													if (nums[i, l] == check[k])
													{
														cnt++;
													}
												}
											}
											
											// Unlike combos_check, every draw at each level is
											// counted, so the message can report the full number
											// of draws at that level.
											if (cnt == 2)
											{
												two_check = true;
												two_ctr++;
											}
											else if (cnt == 3)
											{
												three_check = true;
												three_ctr++;
											}
											else if (cnt == 4)
											{
												four_check = true;
												four_ctr++;
											}
											else if (cnt == 5)
											{
												five_check = true;
												five_ctr++;
											}
											else if (cnt == 6)
											{
												six_check = true;
												six_ctr++;
											}
											else if (cnt == 7)
											{
												seven_check = true;
												seven_ctr++;
											}
										}
										
										// Keeps only the highest level's flag for the message
										// below.
										if (seven_ctr > 0)
										{
											two_check = false;
											three_check = false;
											four_check = false;
											five_check = false;
											six_check = false;
										}
										else if (six_ctr > 0)
										{
											two_check = false;
											three_check = false;
											four_check = false;
											five_check = false;
											seven_check = false;
										}
										else if (five_ctr > 0)
										{
											two_check = false;
											three_check = false;
											four_check = false;
											six_check = false;
											seven_check = false;
										}
										else if (four_ctr > 0)
										{
											two_check = false;
											three_check = false;
											five_check = false;
											six_check = false;
											seven_check = false;
										}
										else if (three_ctr > 0)
										{
											two_check = false;
											four_check = false;
											five_check = false;
											six_check = false;
											seven_check = false;
										}
										else if (two_ctr > 0)
										{
											three_check = false;
											four_check = false;
											five_check = false;
											six_check = false;
											seven_check = false;
										}
										
										if (two_check)
										{
											buffer = "Your numbers found only the matches of 2 numbers " + two_ctr + " number of times.";
										}
										else if (three_check)
										{
											buffer = "Your numbers found only the matches of 3 numbers " + three_ctr + " number of times.";
										}
										else if (four_check)
										{
											buffer = "Your numbers found only the matches of 4 numbers " + four_ctr + " number of times.";
										}
										else if (five_check)
										{
											buffer = "Your numbers found only the matches of 5 numbers " + five_ctr + " number of times.";
										}
										else if (six_check)
										{
											buffer = "Your numbers found the matches of 6 numbers " + six_ctr + " number of times.";
										}
										else if (seven_check)
										{
											buffer = "Your numbers found the matches of 7 numbers " + seven_ctr + " number of times.";
										}
										else
										{
											buffer = "Your numbers did not have any matches or there was only 1 number matching.";
										}
										MessageBox.Show(buffer);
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
		} // end function check_matches

		/// <summary>
		/// For each draw from the second on, compares it with every earlier draw and stores a
		/// sentence giving the highest shared count (2..7) and how many earlier draws reached it.
		/// The cost is quadratic in draws.
		/// </summary>
		public void check_matches_history()
		{
			MessageBox.Show("This operation checks each draw date numbers for the number of matches for previous draws.\r\n\r\nPlease wait while the application does this. The speed will depend on the speed of your computer.");
			// Draw 1 has no earlier draws and gets no sentence; its entry stays null.
			for (int draw1 = 2; draw1 <= draws; draw1++)
			{
				int i, j, k;
				
				bool two_check = false;
				bool three_check = false;
				bool four_check = false;
				bool five_check = false;
				bool six_check = false;
				bool seven_check = false;
				int two_ctr = 0;
				int three_ctr = 0;
				int four_ctr = 0;
				int five_ctr = 0;
				int six_ctr = 0;
				int seven_ctr = 0;
				
				for (i = 1; i <= (draw1 - 1); i++)
				{
					int cnt = 0;
					for (j = 1; j <= 7; j++)
					{
						for (k = 1; k <= 7; k++)
						{
							// Blanks in the earlier draw are skipped, so a 0 never counts as
							// shared.
							if (nums[i, k] != 0 && nums[draw1, j] == nums[i, k])
							{
								cnt++;
							}
						}
					}

					if (cnt == 2)
					{
						two_check = true;
						two_ctr++;
					}
					else if (cnt == 3)
					{
						three_check = true;
						three_ctr++;
					}
					else if (cnt == 4)
					{
						four_check = true;
						four_ctr++;
					}
					else if (cnt == 5)
					{
						five_check = true;
						five_ctr++;
					}
					else if (cnt == 6)
					{
						six_check = true;
						six_ctr++;
					}
					else if (cnt == 7)
					{
						seven_check = true;
						seven_ctr++;
					}
				}

				if (seven_ctr > 0)
				{
					two_check = false;
					three_check = false;
					four_check = false;
					five_check = false;
					six_check = false;
				}
				else if (six_ctr > 0)
				{
					two_check = false;
					three_check = false;
					four_check = false;
					five_check = false;
					seven_check = false;
				}
				else if (five_ctr > 0)
				{
					two_check = false;
					three_check = false;
					four_check = false;
					six_check = false;
					seven_check = false;
				}
				else if (four_ctr > 0)
				{
					two_check = false;
					three_check = false;
					five_check = false;
					six_check = false;
					seven_check = false;
				}
				else if (three_ctr > 0)
				{
					two_check = false;
					four_check = false;
					five_check = false;
					six_check = false;
					seven_check = false;
				}
				else if (two_ctr > 0)
				{
					three_check = false;
					four_check = false;
					five_check = false;
					six_check = false;
					seven_check = false;
				}
				
				string buffer;
				if (two_check)
				{
					buffer = "Matches 2 numbers " + two_ctr + " number of times.";
				}
				else if (three_check)
				{
					buffer = "Matches 3 numbers " + three_ctr + " number of times.";
				}
				else if (four_check)
				{
					buffer = "Matches 4 numbers " + four_ctr + " number of times.";
				}
				else if (five_check)
				{
					buffer = "Matches 5 numbers " + five_ctr + " number of times.";
				}
				else if (six_check)
				{
					buffer = "Matches 6 numbers " + six_ctr + " number of times.";
				}
				else if (seven_check)
				{
					buffer = "Matches 7 numbers " + seven_ctr + " number of times.";
				}
				else
				{
					buffer = "The numbers did not have any matches or there was only 1 number matching.";
				}
				// check_matches_history_output reads these sentences by draw index.
				check_matches_hist[draw1] = buffer;
			}
		} // end function check_matches_history

		/// <summary>
		/// Writes OZ_checkmatcheshistory.txt with each draw's index, date, numbers and the sentence
		/// check_matches_history stored. That method must run first; a null entry, such as draw 1,
		/// prints as nothing after the spacing.
		/// </summary>
		public void check_matches_history_output()
		{
			string buffer;
			
			StreamWriter outFile = new StreamWriter(appPath + "\\" + "OZ_checkmatcheshistory" + ".txt");
			buffer = "Draw  Date        Numbers 1 thru 7              Check matches for all the Oz Lotto gane draws prior to the listed date\r\n\r\n";
			outFile.WriteLine(buffer);
			
			for (int i = 1; i <= draws; i++)
			{
				int j;
				buffer = i.ToString() + "  ";
				
				if (i < 10)
				{
					buffer += " ";
				}
				if (i < 100)
				{
					buffer += " ";
				}
				if (i < 1000)
				{
					buffer += " ";
				}
				buffer += drawdate[i];
				
				for (j = 1; j <= 7; j++)
				{
					if (nums[i, j] < 10)
					{
						buffer += " ";
					}
					buffer += "  " + nums[i, j];
				}
				// Concatenating a null string adds nothing, so draw 1's line ends after the four
				// spaces.
				buffer += "    " + check_matches_hist[i];
				outFile.WriteLine(buffer);
			}
			outFile.Close();
		} // end function check_matches_history_output

		/// <summary>
		/// Asks how many of the newest draws to sort and returns a value 1..draws, or -1 on cancel.
		/// textBox2 shows the total draw count on each pass.
		/// </summary>
		public int sort_input_validate()
		{
			String buffer;
			int draw = -1;
			bool loopagain;

			Dialog5_sort_input d1 = new Dialog5_sort_input();
			
			loopagain = true;
			while (loopagain)
			{
				d1.textBox2.Text = draws.ToString();
				draw = -1;
				if (d1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					buffer = d1.textBox1.Text;
					if (buffer == "")
					{
						MessageBox.Show("Please enter the number of draws to sort");
					}
					else
					{
						try
						{
							int.Parse(buffer);
						}
						catch
						{
							buffer = "Please enter a number between 1 and " + draws;
							MessageBox.Show(buffer);
							continue;
						} // end catch
						draw = Convert.ToInt32(buffer);
						// Valid values keep sort's window inside rows 1..draws.
						if (draw < 1 || draw > draws)
						{
							buffer = "Please enter a number between 1 and " + draws;
							MessageBox.Show(buffer);
						}
						else
						{
							loopagain = false;
						}
					}
				}
				else
				{
					loopagain = false;
				}
			}
			d1.Close();
			return draw;
		} // end function sort_input_validate

		/// <summary>
		/// Counts each number's appearances in the newest sortdraws draws, rows draws down to draws
		/// - sortdraws + 1. It then fills sortnums with (number, count), least drawn first, so row
		/// index equals rank. sortdraws must be 1..draws.
		/// </summary>
		public void sort(int sortdraws)
		{
			int i, j;
			for (i = 1; i <= XLIMIT; i++)
			{
				numstotal[i] = 0;
			}
			
			for (i = draws; i >= draws - sortdraws + 1; i--)
			{
				for (j = 1; j <= 7; j++)
				{
					// A blank 0 is counted in numstotal[0], which lies outside the 1..XLIMIT table
					// and so drops out of the ranking.
					numstotal[nums[i, j]]++;
				}
			}
			
			for (i = 1; i <= XLIMIT; i++)
			{
				sortnums[i, 1] = i;
				sortnums[i, 2] = numstotal[i];
			}
			
			// Exchange sort ascending by count; both columns move together, so each number keeps
			// its own count.
			for (i = 1; i <= XLIMIT; i++)
			{
				for (j = (i + 1); j <= XLIMIT; j++)
				{
					if (sortnums[i, 2] > sortnums[j, 2])
					{
						int swap1 = sortnums[i, 1];
						int swap2 = sortnums[i, 2];
						sortnums[i, 1] = sortnums[j, 1];
						sortnums[i, 2] = sortnums[j, 2];
						sortnums[j, 1] = swap1;
						sortnums[j, 2] = swap2;
					}
				}
			}
			
			for (i = 1; i <= XLIMIT; i++)
			{
				if (sortnums[i, 1] > XLIMIT)
				{
					for (j = (i + 1); j <= XLIMIT; j++)
					{
						if (sortnums[j, 1] <= XLIMIT)
						{
							int swap1 = sortnums[i, 1];
							int swap2 = sortnums[i, 2];
							sortnums[i, 1] = sortnums[j, 1];
							sortnums[i, 2] = sortnums[j, 2];
							sortnums[j, 1] = swap1;
							sortnums[j, 2] = swap2;
							break;
						}
					}
				}
			}
			
			for (i = 1; i <= XLIMIT; i++)
			{
				if (sortnums[i, 1] > XLIMIT)
				{
					for (j = (i + 1); j <= XLIMIT; j++)
					{
						if (sortnums[j, 1] > XLIMIT && sortnums[i, 2] > sortnums[j, 2])
						{
							int swap1 = sortnums[i, 1];
							int swap2 = sortnums[i, 2];
							sortnums[i, 1] = sortnums[j, 1];
							sortnums[i, 2] = sortnums[j, 2];
							sortnums[j, 1] = swap1;
							sortnums[j, 2] = swap2;
						}
					}
				}
			}
		} // end function sort

		/// <summary>
		/// Writes OZ_numbersanalysis.txt with one ranked tally table for each window of the newest
		/// 7, 14, 21, ... draws, plus a final window of all draws when draws is not a multiple of
		/// 7. It counts how often each number fell among the 20, 10 and 5 least drawn across those
		/// windows and writes those counts ranked. For 100 draws the windows are 7..98, then 100.
		/// </summary>
		public void analysisnums()
		{
			int i, j;
			int num;
			bool finalgroup;
			bool lastgroup;
			string buffer2;
			string buffer1;

			string path = appPath + "\\OZ_numbersanalysis" + ".txt";
			StreamWriter outFile = new StreamWriter(path);
			
			outFile.WriteLine("These sorted draws are in sets of 7.");
			outFile.WriteLine("That is because there are 45 numbers to choose from.");
			outFile.WriteLine("And 7 (numbers per draw) times 7 = 49 (close to 45).");
			outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
			outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");

			buffer1 = "             Least Drawn                                                               ";
			buffer1 += "                                                                                    ";
			buffer1 += "                                                    Most Drawn ";
			outFile.WriteLine(buffer1 + "\r\n");

			for (i = 1; i <= XLIMIT; i++)
			{
				bestpicksnums5[i, 1] = i;
				bestpicksnums5[i, 2] = 0;
			}
			
			for (i = 1; i <= XLIMIT; i++)
			{
				bestpicksnums10[i, 1] = i;
				bestpicksnums10[i, 2] = 0;
			}
			
			for (i = 1; i <= XLIMIT; i++)
			{
				bestpicksnums20[i, 1] = i;
				bestpicksnums20[i, 2] = 0;
			}
			
			// numofruns full 7-draw windows; finalgroup records whether draws left over need the
			// extra all-draws window.
			int numofruns = draws / NUMSSORTRANGE;
			lastgroup = false;
			if (numofruns * NUMSSORTRANGE < draws)
			{
				finalgroup = true;
			}
			else
			{
				finalgroup = false;
			}
			// Each window is a suffix of the history ending at the newest draw, so the windows
			// nest rather than split the history into separate blocks.
			for (i = 1; i <= numofruns; i++)
			{
				num = i * NUMSSORTRANGE;
				if (lastgroup)
				{
					num = draws;
				}
				
				sort(num);
				
				buffer1 = num.ToString();
				if (lastgroup)
				{
					buffer2 = "The Total " + buffer1 + " draws";
				}
				else
				{
					if (i == numofruns && finalgroup == false)
					{
						buffer2 = "The Total " + buffer1 + " draws";
					}
					else
					{
						buffer2 = "The last " + buffer1 + " draws";
					}
				}
				outFile.WriteLine("\r\n" + buffer2);

				// sortnums is least drawn first, so its first 20, 10 and 5 rows are the least
				// drawn numbers of this window.
				for (j = 1; j <= XLIMIT; j++)
				{
					if (j <= COMBOS_LIMIT)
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
				analysis_output(sortnums, XLIMIT, outFile);
				if (i == numofruns && lastgroup == false && finalgroup == true)
				{
					// Stepping i back repeats the last pass with lastgroup set, so num becomes
					// draws.
					i--;
					lastgroup = true;
				}
			}

			// bestpicks_output sorts each array in place by count from highest to lowest, which is
			// the order combos_find relies on for bestpicksnums20.
			bestpicks_output(bestpicksnums20, XLIMIT, COMBOS_LIMIT, outFile);
			bestpicks_output(bestpicksnums10, XLIMIT, 10, outFile);
			bestpicks_output(bestpicksnums5, XLIMIT, 5, outFile);
			outFile.Close();
		} // end function analysisnums

		/// <summary>
		/// Writes three aligned lines of a 1..limit table: rank, number and tally.
		/// </summary>
		public void analysis_output(int[,] array, int limit, StreamWriter outFile)
		{
			int j;
			string buffer1;

			buffer1 = "Rank     ";
			// Values under 10 get two spaces and under 100 one, then two more and the value, so
			// cells are five characters wide below 1,000.
			for (j = 1; j <= limit; j++)
			{
				if (j < 10)
				{
					buffer1 += " ";
				}
				if (j < 100)
				{
					buffer1 += " ";
				}
				buffer1 = buffer1 + "  " + j;
			}
			outFile.WriteLine("\r\n" + buffer1);
			
			buffer1 = "Numbers  ";
			for (j = 1; j <= limit; j++)
			{
				if (array[j, 1] < 10)
				{
					buffer1 += " ";
				}
				if (array[j, 1] < 100)
				{
					buffer1 += " ";
				}
				buffer1 = buffer1 + "  " + array[j, 1];
			}
			outFile.WriteLine("\r\n" + buffer1);
			
			buffer1 = "Totals " + "  ";
			for (j = 1; j <= limit; j++)
			{
				if (array[j, 2] < 10)
				{
					buffer1 += " ";
				}
				if (array[j, 2] < 100)
				{
					buffer1 += " ";
				}
				buffer1 = buffer1 + "  " + array[j, 2];
			}
			outFile.WriteLine("\r\n" + buffer1 + "\r\n");
		} // end function analysis_output

		/// <summary>
		/// Sorts the array in place by count, highest first, then writes a heading and aligned
		/// lines of rank, number and count. The caller's array keeps this order afterwards.
		/// </summary>
		public void bestpicks_output(int[,] array, int limit, int picks, StreamWriter outFile)
		{
			int i, j;
			string buffer1;

			// Exchange sort; both columns move together.
			for (i = 1; i <= limit; i++)
			{
				for (j = (i + 1); j <= limit; j++)
				{
					if (array[i, 2] < array[j, 2])
					{
						int swap1 = array[i, 1];
						int swap2 = array[i, 2];
						array[i, 1] = array[j, 1];
						array[i, 2] = array[j, 2];
						array[j, 1] = swap1;
						array[j, 2] = swap2;
					}
				}
			}

			buffer1 = "The following is number of occurences in the top least " + picks + " drawn from the above data";
			outFile.WriteLine("\r\n\r\n" + buffer1 + "\r\n");
			
			buffer1 = "Rank        ";
			for (j = 1; j <= limit; j++)
			{
				if (j < 10)
				{
					buffer1 += " ";
				}
				if (j < 100)
				{
					buffer1 += " ";
				}
				buffer1 = buffer1 + "  " + j;
			}
			outFile.WriteLine("\r\n" + buffer1 + "\r\n");
			
			buffer1 = "Numbers     ";
			for (j = 1; j <= limit; j++)
			{
				if (array[j, 1] < 10)
				{
					buffer1 += " ";
				}
				if (array[j, 1] < 100)
				{
					buffer1 += " ";
				}
				buffer1 = buffer1 + "  " + array[j, 1];
			}
			outFile.WriteLine(buffer1 + "\r\n");
			
			buffer1 = "Occurences  ";
			for (j = 1; j <= limit; j++)
			{
				if (array[j, 2] < 10)
				{
					buffer1 += " ";
				}
				if (array[j, 2] < 100)
				{
					buffer1 += " ";
				}
				buffer1 = buffer1 + "  " + array[j, 2];
			}
			outFile.WriteLine(buffer1 + "\r\n");
		} // end function bestpicks_output

		/// <summary>
		/// For each draw from the newest down to the second, tallies all draws before it, ranks the
		/// numbers from least to most drawn, and records each of the draw's seven numbers' ranks in
		/// numsrank. The seven ranks are then sorted ascending. Row 1 is never written. The cost
		/// grows with the square of draws.
		/// </summary>
		public void analysisnumsrank(bool printresults)
		{
			int i, j, k;
			int swap1, swap2;
			string buffer1;
			for (i = draws; i >= 2; i--)
			{
				for (j = 1; j <= NUMLIMIT; j++)
				{
					numstotal[j] = 0;
				}
				
				// Only draws before i are tallied, so each rank reflects the history as it stood
				// before that draw.
				for (j = (i - 1); j >= 1; j--)
				{
					for (k = 1; k <= NUMSSORTRANGE; k++)
					{
						// blank dates from an old incomplete input file count as 40 here, and
						// stay blank in nums for the other jobs
						numstotal[nums[j, k] == 0 ? 40 : nums[j, k]]++;
					}
				}
				
				for (j = 1; j <= NUMLIMIT; j++)
				{
					sortnums[j, 1] = j;
					sortnums[j, 2] = numstotal[j];
				}
				
				// Exchange sort of all 45 numbers by tally, least drawn first, so a row index is a
				// rank.
				for (j = 1; j <= NUMLIMIT; j++)
				{
					for (k = (j + 1); k <= NUMLIMIT; k++)
					{
						if (sortnums[j, 2] > sortnums[k, 2])
						{
							swap1 = sortnums[j, 1];
							swap2 = sortnums[j, 2];
							sortnums[j, 1] = sortnums[k, 1];
							sortnums[j, 2] = sortnums[k, 2];
							sortnums[k, 1] = swap1;
							sortnums[k, 2] = swap2;
						}
					}
				}
				
				for (k = 1; k <= XLIMIT; k++)
				{
					if (sortnums[k, 1] > XLIMIT)
					{
						for (j = k + 1; j <= XLIMIT; j++)
						{
							if (sortnums[j, 1] <= XLIMIT)
							{
								swap1 = sortnums[k, 1];
								swap2 = sortnums[k, 2];
								sortnums[k, 1] = sortnums[j, 1];
								sortnums[k, 2] = sortnums[j, 2];
								sortnums[j, 1] = swap1;
								sortnums[j, 2] = swap2;
								break;
							}
						}
					}
				}

				for (k = 1; k <= XLIMIT; k++)
				{
					if (sortnums[k, 1] > XLIMIT)
					{
						for (j = k + 1; j <= XLIMIT; j++)
						{
							if (sortnums[j, 1] > XLIMIT && sortnums[k, 2] > sortnums[j, 2])
							{
								swap1 = sortnums[k, 1];
								swap2 = sortnums[k, 2];
								sortnums[k, 1] = sortnums[j, 1];
								sortnums[k, 2] = sortnums[j, 2];
								sortnums[j, 1] = swap1;
								sortnums[j, 2] = swap2;
							}
						}
					}
				}

				for (j = 1; j <= NUMSSORTRANGE; j++)
				{
					for (k = 1; k <= NUMLIMIT; k++)
					{
						// Every number from 1 to 45 appears once in sortnums column 1, so each
						// drawn number gets exactly one rank. A blank takes the rank of 40, as it
						// was counted.
						if ((nums[i, j] == 0 ? 40 : nums[i, j]) == sortnums[k, 1])
						{
							numsrank[i, j] = k;
						}
					}
				}
				
				// Ranks are sorted within the row, so column 1 is the draw's smallest rank, not
				// the rank of its first number.
				for (j = 1; j <= NUMSSORTRANGE; j++)
				{
					for (k = j + 1; k <= NUMSSORTRANGE; k++)
					{
						if (numsrank[i, j] > numsrank[i, k])
						{
							swap1 = numsrank[i, j];
							numsrank[i, j] = numsrank[i, k];
							numsrank[i, k] = swap1;
						}
					}
				}
			}

			// When requested, writes OZ_numbersranks.txt with each draw's date and seven sorted
			// ranks, from draw 2 on.
			if (printresults)
			{
				string path = appPath + "\\" + "OZ_numbersranks" + ".txt";
				StreamWriter outFile = new StreamWriter(path);
				
				outFile.WriteLine("These are the ranks of the draws from the sorted draws.");
				outFile.WriteLine("For each date, the sorted draws are found for all the dates prior to that date.");
				outFile.WriteLine("Then the rank of each date's drawn numbers in the sorted draws is found for each date from the sorted draws." + "\r\n ");
				outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly." + "\r\n" + "\r\n");

				outFile.WriteLine("                     1st          2nd          3rd          4th          5th          6th          7th");
				outFile.WriteLine("                  Position     Position     Position     Position     Position     Position     Position" + "\r\n");
				
				for (i = 2; i <= draws; i++)
				{
					buffer1 = drawdate[i];
					for (j = 1; j <= NUMSSORTRANGE; j++)
					{
						if (numsrank[i, j] < 10)
						{
							buffer1 += " ";
						}
						buffer1 = buffer1 + "           " + numsrank[i, j];
					}
					outFile.WriteLine(buffer1);
				}
				outFile.Close();
			}
		} // end function analysisnumsrank

		/// <summary>
		/// Averages numsrank columns over windows of the newest 7, 14, 21, ... draws, plus a final
		/// window when draws is not a multiple of 7. It writes each window's seven average ranks to
		/// OZ_numbersranksaverages.txt and keeps window 12, the newest 84 draws, in combosrankavg
		/// for combos_find2.
		/// </summary>
		public void analysisnumsrankavg()
		{
			int i, j;
			int tot;
			int numofruns;

			string buffer1;
			string buffer2;
			int numsperset = 7;
			
			bool lastgroup;
			bool finalgroup;
			bool printresults = false;
			analysisnumsrank(printresults);
			
			string path = appPath + "\\OZ_numbersranksaverages.txt";
			StreamWriter outFile = new StreamWriter(path);
			
			outFile.WriteLine("These are the average ranks from the numbers ranks." + "\r\n");
			outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly." + "\r\n" + "\r\n");
			
			// For 100 draws this gives 14 windows of 7..98 draws, then a final window.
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
			
			for (i = 1; i <= numofruns; i++)
			{
				for (j = 1; j <= numsperset; j++)
				{
					numsranktot[j] = 0;
				}
				
				// Window size in draws, summed over rows draws down to draws - tot + 1.
				tot = i * 7;
				if (lastgroup)
				{
					// The final window uses draws - 1 because numsrank has no row 1, so it covers
					// rows 2..draws.
					tot = draws - 1;
				}
				for (j = draws; j >= (draws - tot + 1); j--)
				{
					for (int k = 1; k <= NUMSSORTRANGE; k++)
					{
						numsranktot[k] += numsrank[j, k];
					}
				}
				
				for (j = 1; j <= NUMSSORTRANGE; j++)
				{
					// Integer division truncates; a column sum of 1,890 over 84 draws gives 22.
					numsrankavg[j] = numsranktot[j] / tot;
				}
				// Window 12 is reached only with at least 84 draws; combos_drawstosort then
				// becomes draws, and combos_find2 sorts the whole history.
				if (i == 12)
				{
					for (j = 1; j <= NUMSSORTRANGE; j++)
					{
						combosrankavg[j] = numsrankavg[j];
					}
					combos_drawstosort = draws;
				}

				buffer1 = tot.ToString();
				
				if (lastgroup)
				{
					buffer2 = "The Total " + buffer1 + " draws";
				}
				else
				{
					if (i == numofruns && finalgroup == false)
					{
						buffer2 = "The Total " + buffer1 + " draws";
					}
					else
					{
						buffer2 = "The Last " + buffer1 + " draws";
					}
				}
				outFile.WriteLine(buffer2 + "\r\n");
				
				outFile.WriteLine("                     1st          2nd          3rd          4th          5th          6th          7th");
				outFile.WriteLine("                  Position     Position     Position     Position     Position     Position     Position" + "\r\n");
				
				buffer2 = "          ";
				for (int k = 1; k <= NUMSSORTRANGE; k++)
				{
					
					if (numsrankavg[k] < 10)
					{
						buffer2 += " ";
					}
					buffer2 = buffer2 + "           " + numsrankavg[k];
				}
				outFile.WriteLine(buffer2 + "\r\n");
				
				// Stepping i back runs the last loop pass once more with lastgroup set, which
				// produces the extra block for all the draws.
				if (i == numofruns && lastgroup == false && finalgroup == true)
				{
					i--;
					lastgroup = true;
				}
			}
			
			outFile.Close();
		} // end function analysisnumsrankavg

		/// <summary>
		/// Built on sortnums, which sort() fills for each block of draws.
		/// </summary>
		public void analysisxball()
		{
			int i, j;
			int num;
			string buffer1;
			string buffer2;
			bool finalgroup;
			bool lastgroup;

			string path = appPath + "\\" + "megamillionsmegaballanalysis" + ".txt";
			StreamWriter outFile = new StreamWriter(path);
			outFile.WriteLine("These sorted draws are in sets of 15.");
			outFile.WriteLine("That is because there are 15 numbers to choose from.");
			outFile.WriteLine("This gives a good look at how often numbers are showing up.\r\n");
			outFile.WriteLine("In Notepad, go to Format, and turn off Word Wrap to see the numbers properly.\r\n\r\n");
			buffer1 = "             Least Drawn                                                 Most Drawn               ";
			outFile.WriteLine(buffer1 + "\r\n");

			for (i = 1; i <= XLIMIT; i++)
			{
				bestpicksxball5[i, 1] = i;
				bestpicksxball5[i, 2] = 0;
			}
			
			for (i = 1; i <= XLIMIT; i++)
			{
				bestpicksxball10[i, 1] = i;
				bestpicksxball10[i, 2] = 0;
			}
			
			for (i = 1; i <= XLIMIT; i++)
			{
				bestpicksxball15[i, 1] = i;
				bestpicksxball15[i, 2] = 0;
			}
			
			// Windows grow by XLIMIT draws, so fewer than 45 draws gives no full window, and only
			// the final all-draws window is written.
			int numofruns = draws / XLIMIT;
			lastgroup = false;
			if (numofruns * XLIMIT < draws)
			{
				finalgroup = true;
			}
			else
			{
				finalgroup = false;
			}
			for (i = 1; i <= numofruns; i++)
			{
				num = i * XLIMIT;
				if (lastgroup)
				{
					num = draws;
				}
				sort(num);
				buffer1 = num.ToString();
				if (lastgroup)
				{
					buffer2 = "The Total " + buffer1 + " draws";
				}
				else
				{
					if (i == numofruns && finalgroup == false)
					{
						buffer2 = "The Total " + buffer1 + " draws";
					}
					else
					{
						buffer2 = "The last " + buffer1 + " draws";
					}
				}
				outFile.WriteLine("\r\n" + buffer2);

				for (j = 1; j <= XLIMIT; j++)
				{
					if (j <= 10)
					{
						bestpicksxball10[sortnums[j, 1], 2]++;
					}
					if (j <= 5)
					{
						bestpicksxball5[sortnums[j, 1], 2]++;
					}
				}
				analysis_output(sortnums, XLIMIT, outFile);
				if (i == numofruns && lastgroup == false && finalgroup == true)
				{
					i--;
					lastgroup = true;
				}
			}
			
			// Both arrays are re-sorted in place by count before being written.
			bestpicks_output(bestpicksxball10, XLIMIT, 10, outFile);
			bestpicks_output(bestpicksxball5, XLIMIT, 5, outFile);
			outFile.Close();
		} // end function analysisxball

		/// <summary>
		/// Writes whatever sortnums currently holds as rank, number and tally lines to
		/// OZ_sortnums.txt and opens it. sort() or random_generator_sort must have filled sortnums
		/// for the intended range.
		/// </summary>
		public void outputsort()
		{
			int i;
			string path = "";
			string buffer = "";
			path = appPath;
			path += "\\OZ_sortnums" + ".txt";
			buffer = "These are the Oz Lotto sorted totals for the range chosen from the least drawn to the most drawn.\r\n\r\n";
			buffer += "Rank     Numbers 1-7   Totals\r\n\r\n";
			
			StreamWriter outFile = new StreamWriter(path);
			outFile.WriteLine(buffer);
			
			// Rank and number take two-character fields and the tally three, so the columns align
			// for tallies below 1,000.
			for (i = 1; i <= NUMLIMIT; i++)
			{
				buffer = i.ToString();
				if (i < 10)
				{
					buffer += " ";
				}
				buffer += "                ";

				if (sortnums[i, 1] < 10)
				{
					buffer += " ";
				}
				buffer += sortnums[i, 1];
				buffer += "      ";
				
				if (sortnums[i, 2] < 10)
				{
					buffer += " ";
				}
				if (sortnums[i, 2] < 100)
				{
					buffer += " ";
				}
				buffer += sortnums[i, 2];
				outFile.WriteLine(buffer);
			}
			
			outFile.Close();
			Process.Start("Notepad.exe", path);
		} // end function outputsort
	} // end class OzLotto
}
