using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormMain : Form
    {
        public class tselectedfile
        {
            public FindTypes ft;
            public string name = "";
        }
        public enum FindTypes
        {
            folder,
            musicfile,
            imagefile
        }

        #region threadsonoff and extensions
        private void initdelegates()
        {
            daddtomessages = new DAddToMessages(addtomessages);
            daddactivity = new DAddActivity(addactivity);
            dremoveactivity = new DRemoveActivity(removeactivity);
            dsetprogressbar = new DSetProgressbar(setprogressbar);
        }

        public delegate void DSetProgressbar(ProgressBar pb, int max, int value);
        public void setprogressbar(ProgressBar pb, int max, int value)
        {
            // Any call from a worker thread is re-sent to the UI thread and waits there, because
            // only that thread may touch the controls.
            if (InvokeRequired == true)
            {
                object[] p1 = new object[] { pb, max, value };
                this.Invoke(new DSetProgressbar(setprogressbar), p1);
                return;
            }
            // A max of -1 means the total is unknown, so the bar runs in Marquee mode.
            if (max != -1)
            {
                // On the first call after Marquee, only the style and Maximum change, and the
                // value passed in is dropped.
                if (pb.Style != ProgressBarStyle.Continuous)
                {
                    pb.Style = ProgressBarStyle.Continuous;
                    pb.Maximum = max;
                }
                else
                {
                    // The value is capped at max first, so it never goes past the bar's Maximum
                    // when both match.
                    if (value > max)
                    {
                        value = max;
                    }
                    int ov = pb.Value;
                    pb.Value = value;
                    // If the value would go backwards, the old position is kept.
                    if (max < value || value < ov)
                    {
                        value = ov;
                        max = 0;
                    }
                    // The old value is written back and then the new one, so the final value is
                    // always the last assignment.
                    pb.Value = ov;
                    pb.Value = value;
                }
            }
            else
            {
                if (pb.Style != ProgressBarStyle.Marquee)
                {
                    pb.Style = ProgressBarStyle.Marquee;
                }
            }
        }

        /// <summary>
        /// Returns the created Activity to the caller even when called from a worker thread,
        /// because Invoke hands back the UI thread's result.
        /// </summary>
        public delegate Activity DAddActivity(string name, int max, bool flcount, BackgroundWorker bw);
        public Activity addactivity(string name, int max, bool flcount, BackgroundWorker bw)
        {
            if (InvokeRequired == true)
            {
                object o = this.Invoke(new DAddActivity(addactivity), new object[] { name, max, flcount, bw });
                return (Activity)o;
            }
            Activity a = Common.activities.add(name, max, flcount, bw);
            return a;
        }

        public delegate void DRemoveActivity(Activity a);
        public void removeactivity(Activity a)
        {
            if (InvokeRequired == true)
            {
                this.Invoke(new DRemoveActivity(removeactivity), new object[] { a });
                return;
            }
            Common.activities.remove(a);
        }

        public delegate void DAddToMessages(string st);
        public void addtomessages(string st)
        {
            if (InvokeRequired == true)
            {
                this.Invoke(new DAddToMessages(addtomessages), new object[] { st });
                return;
            }
            // The lines are trimmed and the new one inserted in a copy, so the box redraws once.
            List<string> lines = new List<string>(richTextBoxMessages.Lines);
            int ix = lines.Count;
            // Trimming and auto-scroll happen only when clearmessagesarchive is 0; otherwise the
            // log keeps every line.
            if (Options.clearmessagesarchive == 0)
            {
                if (lines.Count > Options.clearmessages)
                {
                    // The oldest lines are removed from the top, and ix is then reread because the
                    // count has changed.
                    for (int i = 0; i < lines.Count - Options.clearmessages; i = i + 10)
                    {
                        lines.RemoveAt(0);
                    }
                    ix = lines.Count;
                }
            }
            // Each line is prefixed with the local long time, for example "[14:05:09] Canceling
            // Scan...".
            st = "[" + DateTime.Now.ToString("T") + "] " + st;
            lines.Insert(ix, st);
            richTextBoxMessages.Lines = lines.ToArray();
            if (Options.clearmessagesarchive == 0)
            {
                richTextBoxMessages.SelectionStart = richTextBoxMessages.TextLength;
                richTextBoxMessages.ScrollToCaret();
            }
        }


        #endregion

        #region Right Click Menu
        /// <summary>
        /// The values are single bits, so several menu items can be combined and tested in one int.
        /// </summary>
        enum MenuItems
        {
            cut = 1,
            copy = 2,
            paste = 4,
            delete = 8,
            selectall = 16,
            unselectall = 32,
            makeplaylist = 64,
            addtoplaylist = 128,
            showcovers = 256,
            showtags = 512,
            showimages = 1024,
            openfolder = 2048,
            findinlibrary = 4096
        }
        #endregion

        private delegate bool delegateisitemvisible(ListViewItem lvi);
    }
}
