/*
 * Stacks one row per background job in a splitter panel, each row 40 pixels tall with a label, a
 * progress bar and a Cancel button. Activities keeps the Activity records, the top of the next
 * free row and a count of rows flagged for counting, which it shows in the Activities tab title.
 * add builds, places and returns a row; remove takes one out and closes the gap. Both touch
 * controls, so they must run on the UI thread; FormMain's addactivity and removeactivity marshal
 * calls there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;

namespace MusicPlayer
{
    public class Activities
    {
        private SplitterPanel sp;
        /// <summary>
        /// Top of the next row. It grows by 40 per add and shrinks by 40 per remove, so it stays 40
        /// times the row count.
        /// </summary>
        private int maxy = 0;
        /// <summary>
        /// Number of rows added with flcount true and not yet removed, shown in the tab title.
        /// </summary>
        private int bra = 0;
        public List<Activity> lactivities = new List<Activity>();
        public Activities(SplitterPanel sp)
        {
            this.sp = sp;
        }

        /// <summary>
        /// A max of -1 gives a marquee bar for a job with no known total; any other max becomes the
        /// bar's Maximum. A new row goes at maxy, so with two rows present the third has its label
        /// at 80 to 100 and its bar and button at 100 to 120.
        /// </summary>
        public Activity add(string name, int max, bool flcount, BackgroundWorker bw)
        {
            Activity a = new Activity(name, flcount, bw);
            lactivities.Add(a);
            sp.SuspendLayout();
            int topy = maxy;
            maxy += 40;

            a.labelName = new Label();
            a.labelName.Text = a.name + "...";
            if (a.flcount == false)
            {
                a.labelName.Font = Options.font;
            }
            else
            {
                a.labelName.Font = new Font(Options.font, FontStyle.Bold);
            }
            a.labelName.AutoSize = false;
            a.labelName.Top = topy;
            a.labelName.Left = 6;
            a.labelName.Width = sp.Width - 12;
            a.labelName.Height = 20;
            a.labelName.TextAlign = ContentAlignment.MiddleLeft;
            a.labelName.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            sp.Controls.Add(a.labelName);

            a.progressBar = new ProgressBar();
            a.progressBar.Top = topy + 20;
            a.progressBar.Left = 6;
            // The bar stops 72 pixels from the right edge: 6 for the gap, 60 for the button and 6
            // for the margin.
            a.progressBar.Width = sp.Width - 78;
            a.progressBar.Height = 20;
            a.progressBar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            a.progressBar.Style = ProgressBarStyle.Continuous;
            if (max != -1)
            {
                a.progressBar.Maximum = max;
            }
            else
            {
                a.progressBar.Style = ProgressBarStyle.Marquee;
            }
            sp.Controls.Add(a.progressBar);

            a.buttonCancel = new Button();
            a.buttonCancel.Text = "Cancel";
            // The button carries its Activity in Tag so the one shared click handler knows which
            // worker to cancel.
            a.buttonCancel.Tag = a;
            a.buttonCancel.Top = topy + 20;
            a.buttonCancel.Left = sp.Width - 66;
            a.buttonCancel.Width = 60;
            a.buttonCancel.Height = 20;
            a.buttonCancel.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            a.buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // CancelAsync throws on a worker without cancellation support, so that row's button is
            // disabled.
            if (bw.WorkerSupportsCancellation == false)
            {
                a.buttonCancel.Enabled = false;
            }
            sp.Controls.Add(a.buttonCancel);

            sp.ResumeLayout();
            if (a.flcount == true)
            {
                bra++;
                displayactivitiescount();
            }
            return a;
        }

        /// <summary>
        /// CancelAsync only requests a stop; the row stays until remove is called for it.
        /// </summary>
        private void buttonCancel_Click(Object sender, EventArgs e)
        {
            Button b = (Button)sender;
            Activity a = (Activity)b.Tag;
            a.bw.CancelAsync();
            Common.addtomessages("Canceling " + a.labelName.Text);
            return;
        }

        public void remove(Activity a)
        {
            lactivities.Remove(a);
            sp.SuspendLayout();
            int topy = a.labelName.Top;
            sp.Controls.Remove(a.labelName);
            sp.Controls.Remove(a.progressBar);
            sp.Controls.Remove(a.buttonCancel);
            // A counted row's bold font is its own; the regular one is the shared Options.font.
            if (a.flcount == true)
            {
                a.labelName.Font.Dispose();
            }
            a.labelName.Dispose();
            a.progressBar.Dispose();
            a.buttonCancel.Dispose();
            // Rows below the removed one move up 40 pixels. For example, with rows at 0, 40 and
            // 80, removing the one at 40 moves the last row to 40, and maxy drops from 120 to 80.
            for (int i = 0; i < lactivities.Count; i++)
            {
                if (lactivities[i].labelName.Top > topy)
                {
                    lactivities[i].labelName.Top = lactivities[i].labelName.Top - 40;
                    lactivities[i].progressBar.Top = lactivities[i].progressBar.Top - 40;
                    lactivities[i].buttonCancel.Top = lactivities[i].buttonCancel.Top - 40;
                }
            }
            maxy -= 40;
            sp.ResumeLayout();
            if (a.flcount == true)
            {
                bra--;
                displayactivitiescount();
            }
        }

        private void displayactivitiescount()
        {
            Common.formmain.tabPageActivities.Text = "Activities (" + bra + ")";
        }
    }

    public class Activity
    {
        public string name = "";
        public bool flcount = true;

        public Label labelName;
        public ProgressBar progressBar;
        public Button buttonCancel;
        public BackgroundWorker bw;
        public Activity(string name, bool flcount, BackgroundWorker bw)
        {
            this.name = name;
            this.flcount = flcount;
            this.bw = bw;
        }
    }
}
