/*
 * Test helpers that open a main window over reseeded histories, click one of its menu items and
 * feed a scripted list of answers to the modal forms it shows, one answer per form in order of
 * appearance. Messages and the working files under WorkPath are shared static state across tests,
 * which is why the assembly turns off parallel test runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Lottery_C_Sharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lottery.Tests
{
    /// <summary>
    /// Runs a job from the main window's menu on the test's thread and answers each modal dialog
    /// it opens, in order, from a timer that keeps ticking inside the modal loops.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Working folder under the user's documents folder; FreshWindow and Report build their
        /// paths on it.
        /// </summary>
        public static readonly string WorkPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Lottery Analyzer Expert CS Australian";

        /// <summary>The texts of the message boxes the last Run saw, in order.</summary>
        public static List<string> Messages = new List<string>();

        /// <summary>A main window over the shipped histories: the working copies are seeded anew.</summary>
        public static Form1 FreshWindow()
        {
            System.IO.File.Delete(WorkPath + "/ozlottoallnumbers.txt");
            System.IO.File.Delete(WorkPath + "/aus_powerballnumbers.txt");
            return new Form1();
        }

        public static void Run(Form1 window, string menu, string item, params Action<Form>[] answers)
        {
            // Single throws if the menu or item text is missing or appears more than once, failing
            // the test before any click.
            ToolStripMenuItem top = window.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == menu);
            ToolStripItem job = top.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item);
            // PerformClick runs the item's handler synchronously, so Run returns only after the
            // job and all its dialogs finish.
            Run(() => job.PerformClick(), answers);
        }

        public static void Run(Action job, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            // Forms already answered, so a dialog still visible on the next tick while it closes
            // is not answered twice.
            HashSet<Form> answered = new HashSet<Form>();
            string unexpected = null;
            Messages = new List<string>();
            // A Windows Forms timer: its Tick runs on the UI thread, so it can set dialog results
            // directly.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Dropping forms that have been hidden lets a form object shown again later be
                // answered afresh.
                answered.RemoveWhere(f => !f.Visible);
                // A copy of the list is walked, since answering can close forms and change
                // Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || answered.Contains(f))
                        continue;
                    answered.Add(f);
                    string text = Text(f);
                    if (text != null)
                        Messages.Add(text);
                    // With no answers left, the first such dialog is recorded and cancelled so the
                    // job can return instead of hanging.
                    if (queue.Count == 0)
                    {
                        unexpected = unexpected ?? "unanswered dialog: " + (text ?? f.GetType().Name);
                        f.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        try
                        {
                            queue.Dequeue()(f);
                        }
                        catch (Exception ex)
                        {
                            // A failing answer, such as Fill given a form of another type, is
                            // recorded and its form cancelled; only the first failure is kept.
                            unexpected = unexpected ?? "answer failed on " + (text ?? f.GetType().Name) + ": " + ex.Message;
                            f.DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                // Stopped even when the job throws, so no ticks reach later tests.
                timer.Stop();
            }
            // Fails on an unanswered or failed dialog, and on answers left over because fewer
            // dialogs opened than scripted.
            Assert.Null(unexpected);
            Assert.Empty(queue);
        }

        static string Text(Form f)
        {
            // Reads a private msgbox_text field by reflection; forms without that field yield null
            // and add no message.
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? null : (string) field.GetValue(f);
        }

        public static readonly Action<Form> Ok = f => f.DialogResult = DialogResult.OK;
        public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
        public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;
        public static readonly Action<Form> Cancel = f => f.DialogResult = DialogResult.Cancel;

        /// <summary>Fills a dialog of type T and presses OK.</summary>
        public static Action<Form> Fill<T>(Action<T> fill) where T : Form
        {
            // The cast throws for a form of another type, and Run records that as a failed answer.
            return f =>
            {
                fill((T) f);
                f.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Types a path into an open or save file dialog and presses its Open or Save button.</summary>
        public static Action<Form> File(Func<string> path)
        {
            // path is called only when the dialog appears, so it can name a file the job has
            // produced by then.
            return f =>
            {
                List<Control> all = All(f).ToList();
                // Takes the first editable drop-down combo box found depth-first as the name box;
                // First throws if there is none.
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path();
                all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Depth-first, each control before its children, so controls nested in panels are
            // reached too.
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                    yield return d;
            }
        }

        public static string Report(string file)
        {
            // Reads a whole report from the working folder; file is a name relative to WorkPath.
            return System.IO.File.ReadAllText(WorkPath + "/" + file);
        }
    }
}
