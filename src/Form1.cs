/*
 * Builds the main window and routes every menu choice to one of two game objects created with it,
 * an OzLotto and a Powerball, each given this form. Each item runs its job on the object the
 * window holds, so tables filled by one job stay in place for the next job in the same window.
 * Several items chain calls that must run in order: validate, then sort, then write; compute, then
 * write; and for each set size, generate, then sort, then write. Jobs that produce a text report
 * then open it in Notepad from the game's appPath, after the report is written.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// The main window: loads both games' histories once and offers every analysis from its menu.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Created once per window, and every menu click reuses these same two objects rather than
        /// building new ones.
        /// </summary>
        internal OzLotto oz;
        internal Powerball pb;

        public Form1()
        {
            Text = "Lottery Analyzer Expert CS Australian";
            Width = 640;
            Height = 400;
            // A window created after an update sees the appended draw, as the manual update test
            // shows by constructing a second Form1.
            oz = new OzLotto(this);
            pb = new Powerball(this);

            MenuStrip menu = new MenuStrip();
            // A null job leaves the top-level item with no click handler; it only holds the
            // drop-down items added under it.
            ToolStripMenuItem ozMenu = Item(menu.Items, "Oz Lotto", null);
            Item(ozMenu.DropDownItems, "Update draws", () => oz.update());
            Item(ozMenu.DropDownItems, "Matches between draws", () => oz.matches());
            Item(ozMenu.DropDownItems, "Numbers analysis", () => { oz.analysisnums(); Open(oz.appPath, "OZ_numbersanalysis.txt"); });
            Item(ozMenu.DropDownItems, "Numbers ranks", () => { oz.analysisnumsrank(true); Open(oz.appPath, "OZ_numbersranks.txt"); });
            Item(ozMenu.DropDownItems, "Ranks averages", () => { oz.analysisnumsrankavg(); Open(oz.appPath, "OZ_numbersranksaverages.txt"); });
            // sort_input_validate returns -1 to abandon the job; any other value is the number of
            // latest draws to sort, and outputsort writes what sort left in the object.
            Item(ozMenu.DropDownItems, "Sorted totals", () => { int n = oz.sort_input_validate(); if (n != -1) { oz.sort(n); oz.outputsort(); } });
            Item(ozMenu.DropDownItems, "Check your numbers", () => oz.check_matches());
            Item(ozMenu.DropDownItems, "Check matches history", () => { oz.check_matches_history(); oz.check_matches_history_output(); Open(oz.appPath, "OZ_checkmatcheshistory.txt"); });
            Item(ozMenu.DropDownItems, "Best combinations 2", () => oz.combos_2());
            Item(ozMenu.DropDownItems, "Best combinations 3", () => oz.combos_3());
            Item(ozMenu.DropDownItems, "Best combinations 4", () => oz.combos_4());
            Item(ozMenu.DropDownItems, "Best combinations 5", () => oz.combos_5());
            Item(ozMenu.DropDownItems, "All combinations", () => oz.combos_all_mod());
            Item(ozMenu.DropDownItems, "Random analysis", () => oz.random_analyze2());
            Item(ozMenu.DropDownItems, "Random numbers test", () =>
            {
                // All four sizes are written into one report file, which is opened once after the
                // loop; the last pass leaves its results in the object.
                foreach (int n in new[] { 2000, 10000, 100000, OzLotto.RNG_LIMIT })
                {
                    oz.random_generator(n);
                    oz.random_generator_sort(n);
                    oz.random_generator_output(n);
                }
                Open(oz.appPath, "OZ_randomnumbers.txt");
            });

            ToolStripMenuItem pbMenu = Item(menu.Items, "Powerball", null);
            Item(pbMenu.DropDownItems, "Update draws", () => pb.update());
            Item(pbMenu.DropDownItems, "Matches between draws", () => pb.matches());
            Item(pbMenu.DropDownItems, "Numbers analysis", () => { pb.analysisnums(); Open(pb.appPath, "PB_numbersanalysis.txt"); });
            Item(pbMenu.DropDownItems, "Numbers ranks", () => { pb.analysisnumsrank(true); Open(pb.appPath, "PB_numbersranks.txt"); });
            Item(pbMenu.DropDownItems, "Ranks averages", () => { pb.analysisnumsrankavg(); Open(pb.appPath, "PB_numbersranksaverages.txt"); });
            Item(pbMenu.DropDownItems, "Sorted totals", () => { int n = pb.sort_input_validate(); if (n != -1) { pb.sort(n); pb.outputsort(); } });
            Item(pbMenu.DropDownItems, "Check your numbers", () => pb.check_matches());
            Item(pbMenu.DropDownItems, "Check matches history", () => { pb.check_matches_history(); pb.check_matches_history_output(); Open(pb.appPath, "PB_checkmatcheshistory.txt"); });
            Item(pbMenu.DropDownItems, "Best combinations 2", () => pb.combos_2());
            Item(pbMenu.DropDownItems, "Best combinations 3", () => pb.combos_3());
            Item(pbMenu.DropDownItems, "Best combinations 4", () => pb.combos_4());
            Item(pbMenu.DropDownItems, "Best combinations 5", () => pb.combos_5());
            Item(pbMenu.DropDownItems, "All combinations", () => pb.combos_all_mod());
            Item(pbMenu.DropDownItems, "Random analysis", () => pb.random_analyze2());
            Item(pbMenu.DropDownItems, "Random numbers test", () =>
            {
                foreach (int n in new[] { 2000, 10000, 100000, Powerball.RNG_LIMIT })
                {
                    pb.random_generator(n);
                    pb.random_generator_sort(n);
                    pb.random_generator_output(n);
                }
                Open(pb.appPath, "PB_randomnumbers.txt");
            });
            // Only the Powerball menu has these two items.
            Item(pbMenu.DropDownItems, "Powerball analysis", () => { pb.analysisxball(); Open(pb.appPath, "PB_powerballanalysis.txt"); });
            Item(pbMenu.DropDownItems, "Probability", () => { pb.probability(); pb.probability_output(); Open(pb.appPath, "PB_probability.txt"); });

            ToolStripMenuItem tools = Item(menu.Items, "Tools", null);
            // A new TestObjPass is made on each click, so nothing carries over from one simulation
            // to the next.
            Item(tools.DropDownItems, "Simulation", () => new TestObjPass().analyze());
            ToolStripMenuItem help = Item(menu.Items, "Help", null);
            Item(help.DropDownItems, "Check for updates", () => pb.check_for_updates());

            // Setting MainMenuStrip makes the form treat this strip as its main menu; adding it to
            // Controls is what shows it.
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        /// <summary>
        /// Returns the item so callers can add drop-down items under it; the click handler is
        /// attached only when a job is given.
        /// </summary>
        private static ToolStripMenuItem Item(ToolStripItemCollection items, string text, Action job)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            if (job != null)
            {
                item.Click += (s, e) => job();
            }
            items.Add(item);
            return item;
        }

        private static void Open(string appPath, string file)
        {
            // Joins the path and name with a backslash and starts Notepad without waiting for it
            // to close, so the job must have written the file before this call.
            Process.Start("Notepad.exe", appPath + "\\" + file);
        }
    }
}
