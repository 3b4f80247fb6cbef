using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lottery_C_Sharp_Aus
{
    /// <summary>
    /// A dialog with OK and Cancel buttons under its controls. Controls are placed in rows from
    /// the top, so each dialog only lists what it holds.
    /// </summary>
    public class LotteryDialog : Form
    {
        private int top = 12;
        private int left = 12;

        protected LotteryDialog(string title, bool buttons = true)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            if (buttons)
            {
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                AcceptButton = ok;
                CancelButton = cancel;
                Load += (s, e) =>
                {
                    Arrange();
                    int bottom = 0;
                    foreach (Control c in Controls)
                        bottom = Math.Max(bottom, c.Bottom);
                    ok.Location = new Point(12, bottom + 12);
                    cancel.Location = new Point(100, bottom + 12);
                    Controls.Add(ok);
                    Controls.Add(cancel);
                };
            }
        }

        /// <summary>Lays out what the callers filled in, before the buttons are placed below it.</summary>
        protected virtual void Arrange()
        {
        }

        /// <summary>Adds a control on a new row, with a caption before it when one is given.</summary>
        protected T Row<T>(T control, string caption = null, int width = 200) where T : Control
        {
            int left = 12;
            if (caption != null)
            {
                Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
                left = 160;
            }
            control.Location = new Point(left, top);
            control.Width = width;
            Controls.Add(control);
            top += control.Height + 8;
            return control;
        }

        /// <summary>
        /// A captioned list of the numbers from first to last (two digits wide when pad is set),
        /// placed beside the previous one, six to a row.
        /// </summary>
        protected ListBox Pick(string caption, int first, int last, bool pad = false)
        {
            ListBox list = new ListBox { Location = new Point(left, top + 20), Size = new Size(90, 100) };
            for (int i = first; i <= last; i++)
            {
                list.Items.Add(pad ? i.ToString("00") : i.ToString());
            }
            Controls.Add(new Label { Text = caption, Location = new Point(left, top), AutoSize = true });
            Controls.Add(list);
            left += 100;
            if (left > 600)
            {
                left = 12;
                top += 130;
            }
            return list;
        }
    }

    /// <summary>A one-line input that the callers label (trim limit, numbers to check).</summary>
    public class Dialog1 : LotteryDialog
    {
        public Label label1, label2, label3, label4, label5, label6;
        public TextBox textBox1;

        public Dialog1() : base("Enter numbers")
        {
            label1 = Row(new Label { AutoSize = true });
            label2 = Row(new Label { AutoSize = true });
            label3 = Row(new Label { AutoSize = true });
            label4 = Row(new Label { AutoSize = true });
            label5 = Row(new Label { AutoSize = true });
            label6 = Row(new Label { AutoSize = true });
            textBox1 = Row(new TextBox(), null, 300);
        }

        /// <summary>The callers set the label texts, some of several lines, so the rows are stacked by their size.</summary>
        protected override void Arrange()
        {
            int y = 12;
            foreach (Control c in new Control[] { label1, label2, label3, label4, label5, label6, textBox1 })
            {
                c.Top = y;
                y += c.PreferredSize.Height + 6;
            }
        }
    }

    /// <summary>The match limit, 1 to 4, for all combinations.</summary>
    public class Dialog2 : LotteryDialog
    {
        public TextBox Matches;

        public Dialog2() : base("All combinations")
        {
            Matches = Row(new TextBox(), "Matches (1-4)", 60);
        }
    }

    /// <summary>How many random sets to generate, and the optional match limit.</summary>
    public class Dialog3 : LotteryDialog
    {
        public TextBox RandomNumbers, Match;

        public Dialog3() : base("Random analysis")
        {
            RandomNumbers = Row(new TextBox(), "Random sets (1000-100000)", 80);
            Match = Row(new TextBox(), "Match (1-3, or blank)", 60);
        }
    }

    /// <summary>Progress while all combinations are generated.</summary>
    public class Dialog4 : LotteryDialog
    {
        public ProgressBar pBar1;

        public Dialog4() : base("Generating all combinations", false)
        {
            pBar1 = Row(new ProgressBar(), null, 300);
        }
    }

    /// <summary>How many of the latest draws to sort; textBox2 shows the number of draws.</summary>
    public class Dialog5_sort_input : LotteryDialog
    {
        public TextBox textBox1, textBox2;

        public Dialog5_sort_input() : base("Sorted totals")
        {
            textBox1 = Row(new TextBox(), "Draws to sort", 80);
            textBox2 = Row(new TextBox { ReadOnly = true }, "Number of draws", 80);
        }
    }

    /// <summary>One Powerball draw: its date, six numbers (1-40) and the Powerball (1-20).</summary>
    public class Dialog6_pb_update : LotteryDialog
    {
        public ListBox listBox1, listBox3, listBox5, listBox7, listBox8, listBox9, listBox10, listBox11, listBox19, listBox12;

        public Dialog6_pb_update() : base("Powerball draw")
        {
            listBox1 = Pick("Month", 1, 12, true);
            listBox3 = Pick("Day", 1, 31, true);
            listBox5 = Pick("Year", 1990, 2040);
            listBox7 = Pick("Number 1", 1, 40);
            listBox8 = Pick("Number 2", 1, 40);
            listBox9 = Pick("Number 3", 1, 40);
            listBox10 = Pick("Number 4", 1, 40);
            listBox11 = Pick("Number 5", 1, 40);
            listBox19 = Pick("Number 6", 1, 40);
            listBox12 = Pick("Powerball", 1, 20);
        }
    }

    /// <summary>One Oz Lotto draw: its date, seven numbers and two supplementary numbers (1-45).</summary>
    public class Dialog7_oz_update : LotteryDialog
    {
        public ListBox listBox2, listBox4, listBox6, listBox13, listBox14, listBox15, listBox16, listBox17, listBox18, listBox20, listBox1, listBox3;

        public Dialog7_oz_update() : base("Oz Lotto draw")
        {
            listBox2 = Pick("Month", 1, 12, true);
            listBox4 = Pick("Day", 1, 31, true);
            listBox6 = Pick("Year", 1990, 2040);
            listBox13 = Pick("Number 1", 1, 45);
            listBox14 = Pick("Number 2", 1, 45);
            listBox15 = Pick("Number 3", 1, 45);
            listBox16 = Pick("Number 4", 1, 45);
            listBox17 = Pick("Number 5", 1, 45);
            listBox18 = Pick("Number 6", 1, 45);
            listBox20 = Pick("Number 7", 1, 45);
            listBox1 = Pick("Supplementary 1", 1, 45);
            listBox3 = Pick("Supplementary 2", 1, 45);
        }
    }

    /// <summary>"Please wait" while a task runs.</summary>
    public class Dialog9_trim_info : LotteryDialog
    {
        public ProgressBar progressBar1;

        public Dialog9_trim_info() : base("Please wait", false)
        {
            Row(new Label { Text = "Please wait while this completes ...", AutoSize = true });
            progressBar1 = Row(new ProgressBar { Style = ProgressBarStyle.Marquee }, null, 300);
        }
    }

    /// <summary>"Please wait" while all combinations are trimmed and matched.</summary>
    public class Dialog10_trim_info : LotteryDialog
    {
        public Dialog10_trim_info() : base("Please wait", false)
        {
            Row(new Label { Text = "Please wait while the combinations are trimmed and matched ...", AutoSize = true });
        }
    }
}
