/*
 * Lets worker threads update the window. Each public method below checks InvokeRequired and, when
 * called off the UI thread, reruns itself there through Invoke, which waits for it to finish.
 * Through these methods, workers add and remove activity rows via Common.activities, move progress
 * bars and append time-stamped lines to the message log. The rest sends Edit and context-menu
 * commands (copy, cut, paste, delete, select all, open folder) to the handler for whichever tab of
 * tabControlInfo is selected; a command with no handler for that tab changes nothing.
 */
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
        /// <summary>
        /// Binds each delegate field to its matching method below, the same targets those methods
        /// use when they marshal themselves.
        /// </summary>
        private void initdelegates()
        {
            daddtomessages = new DAddToMessages(addtomessages);
            daddactivity = new DAddActivity(addactivity);
            dremoveactivity = new DRemoveActivity(removeactivity);
            dsetprogressbar = new DSetProgressbar(setprogressbar);
        }

        public delegate void DSetProgressbar(ProgressBar pb, int max, int value);
        /// <summary>
        /// A max of -1 means there is no known total and turns the bar into a marquee, as in
        /// Activities.add; any other max makes it continuous. On the first switch from marquee,
        /// only Maximum is set and value is not applied until the next call. Clamping example: with
        /// max 50, a value of 70 becomes 50 and -3 becomes 0.
        /// </summary>
        public void setprogressbar(ProgressBar pb, int max, int value)
        {
            if (InvokeRequired == true)
            {
                this.Invoke(new DSetProgressbar(setprogressbar), new object[] { pb, max, value });
                return;
            }
            if (max != -1)
            {
                if (pb.Style != ProgressBarStyle.Continuous)
                {
                    pb.Style = ProgressBarStyle.Continuous;
                    pb.Maximum = max;
                }
                else
                {
                    // The total can grow while the job runs, so Maximum follows max, and the
                    // value is kept between 0 and max.
                    pb.Maximum = max;
                    if (value > max)
                    {
                        value = max;
                    }
                    if (value < 0)
                    {
                        value = 0;
                    }
                    int ov = pb.Value;
                    pb.Value = value;
                    if (max < value || value < ov)
                    {
                        value = ov;
                        max = 0;
                    }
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

        public delegate Activity DAddActivity(string name, int max, bool flcount, BackgroundWorker bw);
        /// <summary>
        /// Invoke hands back the Activity built on the UI thread, so the worker gets the record
        /// whose progressBar and identity it passes on in later calls.
        /// </summary>
        public Activity addactivity(string name, int max, bool flcount, BackgroundWorker bw)
        {
            if (InvokeRequired == true)
            {
                return (Activity)this.Invoke(new DAddActivity(addactivity), new object[] { name, max, flcount, bw });
            }
            return Common.activities.add(name, max, flcount, bw);
        }

        public delegate void DRemoveActivity(Activity a);
        /// <summary>
        /// Blocks the calling worker until the row has left the panel.
        /// </summary>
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
            // With clearmessagesarchive at 0, the log keeps only the newest clearmessages lines
            // before the new one is added. For example, with clearmessages at 100 and 105 lines
            // present, 5 drop from the top and the box ends with 101.
            if (Options.clearmessagesarchive == 0)
            {
                if (lines.Count > Options.clearmessages)
                {
                    for (int i = lines.Count - Options.clearmessages; i > 0; i--)
                    {
                        lines.RemoveAt(0);
                    }
                    ix = lines.Count;
                }
            }
            // The time uses the current culture's long time pattern ("T") and is prefixed in
            // brackets.
            st = "[" + DateTime.Now.ToString("T") + "] " + st;
            lines.Insert(ix, st);
            richTextBoxMessages.Lines = lines.ToArray();
            if (Options.clearmessagesarchive == 0)
            {
                // The caret moves to the end, bringing the newest line into view, only in this
                // trimmed mode.
                richTextBoxMessages.SelectionStart = richTextBoxMessages.TextLength;
                richTextBoxMessages.ScrollToCaret();
            }
        }


        #endregion

        #region Right Click Menu
        /// <summary>
        /// Each item is its own bit, so several can be combined into one int and tested with a
        /// mask; for example, copy | paste is 6.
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

        /// <summary>
        /// A worker that ends may start another (tags are read after a refresh), so this repeats
        /// until no activity's worker is busy.
        /// </summary>
        private void cancelallactivities()
        {
            Activity a;
            while ((a = Common.activities.lactivities.Find(x => x.bw.IsBusy)) != null)
            {
                Common.stopbackgroundworker(a.bw);
            }
        }

        private void toolStripActivitiesButtonCancelAll_Click(object sender, EventArgs e)
        {
            cancelallactivities();
        }

        private void toolStripActivitiesButtonClearLog_Click(object sender, EventArgs e)
        {
            richTextBoxMessages.Clear();
        }

        private void openFolder_Click(object sender, EventArgs e)
        {
            // Only the first selected file's folder is opened; with nothing selected, nothing
            // happens.
            string[] mfiles = getselectedfiles();
            if (mfiles.Length > 0)
                Process.Start(Common.getfolder(mfiles[0]));
        }

        #region Edit menu and Right Click Menu
        /// <summary>
        /// Chooses by the selected tab; a tab with no case here gives an empty array rather than
        /// null.
        /// </summary>
        private string[] getselectedfiles()
        {
            TabPage tp = tabControlInfo.SelectedTab;

            if (tp == tabPagePlaylist)
                return getselectedfilesfromplaylist();
            if (tp == tabPageLibrary)
                return getselectedfilesfromlibrary();
            if (tp == tabPageSearch)
                return getselectedfilesfromsearch();
            if (tp == tabPageBrowse)
                return getselectedfilesfrombrowse();
            if (tp == tabPageCovers)
                return getselectedfilesfromcovers();
            if (tp == tabPageMissingCovers)
                return getselectedfilesfrommissingcovers();
            if (tp == tabPagePlayLog)
                return getselectedfilesfromlistbox(listBoxPlayLog);

            // Images: the image files themselves; other tabs select no files.
            if (tp != tabPageImages)
                return new string[0];

            // Each selected item's Text is returned as it is.
            string[] mfiles = new string[listViewImages.SelectedItems.Count];
            for (int ix = 0; ix < mfiles.Length; ix++)
                mfiles[ix] = listViewImages.SelectedItems[ix].Text;

            return mfiles;
        }

        private void copy_Click(object sender, EventArgs e)
        {
            Common.copytoclipboard(getselectedfiles());
        }

        private void paste_Click(object sender, EventArgs e)
        {
            // The tab checks are separate, but only one tab can be selected, so at most one target
            // receives the files; on other tabs the paste does nothing.
            string[] mfiles = Common.getfromclipboard();

            if (tabControlInfo.SelectedTab == tabPagePlaylist)
                pasteplaylistfiles(mfiles);

            if (tabControlInfo.SelectedTab == tabPageLibrary)
                addtolibrary(mfiles);

            if (tabControlInfo.SelectedTab == tabPageCovers)
            {
                // As in the playlist: after the last selected cover, otherwise at the end.
                int ix = listViewCovers.Items.Count;
                // For example, with covers 2 and 5 selected the files go in at 6; with none
                // selected they go after the last item.
                if (listViewCovers.SelectedIndices.Count > 0)
                    ix = listViewCovers.SelectedIndices[listViewCovers.SelectedIndices.Count - 1] + 1;

                addtocoversat(ix, mfiles);
            }
        }

        /// <summary>
        /// Only the playlist, library and covers tabs delete anything; on other tabs, delete and
        /// cut do nothing beyond the copy.
        /// </summary>
        private void delete_Click(object sender, EventArgs e)
        {
            if (tabControlInfo.SelectedTab == tabPagePlaylist)
                deleteselectedplaylistfiles();

            if (tabControlInfo.SelectedTab == tabPageLibrary)
                deleteselectedinlibrary();

            if (tabControlInfo.SelectedTab == tabPageCovers)
                deleteselectedcovers();
        }

        private void cut_Click(object sender, EventArgs e)
        {
            // Copy runs first so the clipboard holds the names before the items are removed.
            copy_Click(sender, e);
            delete_Click(sender, e);
        }

        /// <summary>
        /// A flselect of false clears the selection instead; the Images tab is not handled here.
        /// </summary>
        private void selectall(bool flselect)
        {
            TabPage tp = tabControlInfo.SelectedTab;

            if (tp == tabPagePlaylist)
                selectallinplaylist(flselect);
            if (tp == tabPageLibrary)
                selectallinlibrary(flselect);
            if (tp == tabPageSearch)
                selectallinsearch(flselect);
            if (tp == tabPageBrowse)
                selectallinbrowse(flselect);
            if (tp == tabPageCovers)
                selectallinlistview(listViewCovers, flselect);
            if (tp == tabPageMissingCovers)
                selectallinmissingcovers(flselect);
            if (tp == tabPagePlayLog)
                selectallinlistbox(listBoxPlayLog, flselect);
        }

        private void selectAll_Click(object sender, EventArgs e)
        {
            selectall(true);
        }

        private void unselectAll_Click(object sender, EventArgs e)
        {
            selectall(false);
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Opening the menu reruns the tab-change handler, passing the menu's own sender and
            // args.
            tabControlInfo_SelectedIndexChanged(sender, e);
        }
        #endregion
    }
}
