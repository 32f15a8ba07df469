/*
 * Drives playback and the library tab. Paths in listBoxPlaylist are chosen by getnextfile, loaded
 * by appendfiletoplaylist into the player's currentPlaylist (and written to the play log), and
 * started by playnextfile; the PlayStateChange handler appends the following file when the last
 * loaded item ends. The library tree has catalogs as root nodes and folders below them. Adding,
 * refreshing and loading run on background workers whose argument arrays record where each new
 * node goes, and the completion handlers put the nodes in place on the UI thread. Playlists are
 * saved and opened as XML files of File elements, and imported from or exported to the player's
 * own playlists.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;

namespace MusicPlayer
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns false without touching either list when the path cannot be turned into audio or
        /// video media. The failure is written to the messages, the Activities tab is brought
        /// forward, and DoEvents lets the form repaint before the caller goes on, possibly to retry
        /// another file. On success, one item is added to the player's currentPlaylist and the same
        /// path is added to the play log, so each list grows by one.
        /// </summary>
        private bool appendfiletoplaylist(string fpath)
        {
            string furl = Common.putfilecredentials(fpath);
            WMPLib.IWMPMedia3 media = Common.getfilemedia(furl);

            // A null media object and any type other than audio or video are handled the same way.
            if (media == null ||
                (Common.mediatype(media) != "audio" && Common.mediatype(media) != "video"))
            {
                Common.addtomessages("Problem with file " + fpath + "!");
                tabControlInfo.SelectedTab = tabPageActivities;
                Application.DoEvents();
                return false;
            }

            // The player item and the play log entry are added in the same call, which keeps the
            // two lists in step; playnextfile relies on this item being the last one in
            // currentPlaylist.
            axWindowsMediaPlayer1.currentPlaylist.appendItem(media);
            listBoxPlayLog.Items.Add(fpath);
            displayplaylogcount();
            return true;
        }

        /// <summary>
        /// Chooses a playlist path without changing the selection. It returns "" when the playlist
        /// is empty and the only item when there is one. Otherwise it picks in random or sequential
        /// order, depending on checkBoxRandomOrder.
        /// </summary>
        private string getnextfile()
        {
            if (listBoxPlaylist.Items.Count == 0)
                return "";

            if (listBoxPlaylist.Items.Count == 1)
                return listBoxPlaylist.Items[0].ToString();

            int ix = 0;

            if (checkBoxRandomOrder.Checked)
            {
                // Keep drawing until the pick differs from the file now playing (filepath); when
                // every item is that file, the first pick is taken.
                bool flother = listBoxPlaylist.Items.Cast<object>().Any(o => o.ToString() != filepath);
                do
                {
                    // Random.Next(n) gives an index from 0 to n - 1, so every item can be drawn.
                    ix = ra.Next(listBoxPlaylist.Items.Count);
                }
                while (flother && listBoxPlaylist.Items[ix].ToString() == filepath);
            }
            else
            {
                // Sequential order continues after the selected item and wraps around. With 3
                // items and index 2 selected, ix becomes 3, which equals Count, so it goes back to
                // 0. With nothing selected, SelectedIndex is -1, so ix is 0 and the first item is
                // chosen.
                ix = listBoxPlaylist.SelectedIndex + 1;
                if (ix == listBoxPlaylist.Items.Count)
                    ix = 0;
            }

            return listBoxPlaylist.Items[ix].ToString();
        }

        /// <summary>
        /// An empty newfile means "pick the next one" through getnextfile. Any other path is played
        /// directly, even if it is not in the playlist, as the library double-click does.
        /// </summary>
        public void playnextfile(string newfile)
        {
            if (newfile == "")
                newfile = getnextfile();

            if (newfile == "")
                return;

            // If the chosen file cannot be loaded, up to five more files are tried: in sequential
            // order the one after the file that failed, in random order a new pick.
            if (!appendfiletoplaylist(newfile))
            {
                // ix is declared outside the loop so that it still shows afterwards how the loop
                // ended. It holds the attempt that succeeded (0 to 4), or 5 when every retry
                // failed.
                int ix = 0;
                for (; ix < 5; ix++)
                {
                    // Clearing first leaves the failed file as the only selection, so
                    // getnextfile's sequential branch reads its index and steps past it. When the
                    // file is not in the playlist, FindStringExact gives -1, nothing is selected,
                    // and the next pick is item 0.
                    listBoxPlaylist.ClearSelected();
                    listBoxPlaylist.SelectedIndex = listBoxPlaylist.FindStringExact(newfile);
                    newfile = getnextfile();
                    if (newfile == "")
                        return;

                    if (appendfiletoplaylist(newfile))
                        break;
                }

                // ix reaches 5 only when none of the five retries hit the break.
                if (ix == 5)
                {
                    Common.showerror("There were problems with the files in the playlist!");
                    return;
                }
            }

            // The last item of currentPlaylist is always the one appendfiletoplaylist has just
            // added, so this plays the chosen file.
            axWindowsMediaPlayer1.Ctlcontrols.playItem(
                axWindowsMediaPlayer1.currentPlaylist[axWindowsMediaPlayer1.currentPlaylist.count - 1]);
        }

        private void buttonPlayNext_Click(object sender, EventArgs e)
        {
            playnextfile("");
        }

        /// <summary>
        /// Hides the main form while the image form is shown modally, then shows it again and
        /// rereads the options. Starts the music first when the option asks for it and nothing
        /// is playing.
        /// </summary>
        private void showimagemode()
        {
            if (Options.playmusic && axWindowsMediaPlayer1.playState != WMPLib.WMPPlayState.wmppsPlaying)
                playnextfile("");
            // The current picture is copied into the image form before the main form hides.
            putimageinpicturebox(picture, formim.pictureBoxImage);
            this.Hide();
            // ShowDialog blocks until the image form closes, so the main form is shown again and
            // the options are reread only after image mode ends.
            formim.ShowDialog();
            base.Show();
            getoptions(true);
        }

        private void buttonImageMode_Click(object sender, EventArgs e)
        {
            showimagemode();
        }

        /// <summary>
        /// Acts as a one-shot delay: the timer stops on its first tick and redraws the cover art
        /// only while the cover-art form is on screen.
        /// </summary>
        private void timerTextOverlay_Tick(object sender, EventArgs e)
        {
            timerTextOverlay.Stop();

            if (formca.Visible)
                putcoverart();
        }

        /// <summary>
        /// A video that is playing goes to the player's own full-screen mode. Any other case, such
        /// as audio or a paused video, opens the cover-art form instead.
        /// </summary>
        private void showfullscreen()
        {
            WMPLib.IWMPMedia3 media = (WMPLib.IWMPMedia3)axWindowsMediaPlayer1.currentMedia;

            if (Common.mediatype(media) == "video" &&
                axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
            {
                axWindowsMediaPlayer1.fullScreen = true;
                return;
            }

            formca.Show();
        }

        private void buttonFullScreen_Click(object sender, EventArgs e)
        {
            showfullscreen();
        }

        private void pictureBoxCover_Click(object sender, EventArgs e)
        {
            showfullscreen();
        }

        /// <summary>
        /// When the item that just ended is the last one in currentPlaylist, the next playlist file
        /// is only appended here; no playItem call is made. Because of the isIdentical check, an
        /// earlier item ending (after a jump back through the play log) adds nothing.
        /// </summary>
        private void axWindowsMediaPlayer1_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            if (e.newState == (int)WMPLib.WMPPlayState.wmppsMediaEnded &&
                axWindowsMediaPlayer1.currentMedia.get_isIdentical(
                    axWindowsMediaPlayer1.currentPlaylist[axWindowsMediaPlayer1.currentPlaylist.count - 1]))
            {
                string nextfile = getnextfile();
                if (nextfile != "")
                    appendfiletoplaylist(nextfile);
            }

            // File information is read again on every change to the Playing state, including the
            // player's own move to an appended item.
            if (e.newState == (int)WMPLib.WMPPlayState.wmppsPlaying)
                getfileinfo();
        }

        /// <summary>
        /// Left and Right move back and forth through the items already in the player's playlist.
        /// Space picks a new file from the playlist through playnextfile.
        /// </summary>
        private void axWindowsMediaPlayer1_KeyDownEvent(object sender, AxWMPLib._WMPOCXEvents_KeyDownEvent e)
        {
            if (e.nKeyCode == (short)Keys.Left)
                axWindowsMediaPlayer1.Ctlcontrols.previous();

            if (e.nKeyCode == (short)Keys.Right)
                axWindowsMediaPlayer1.Ctlcontrols.next();

            if (e.nKeyCode == (short)Keys.Space)
                playnextfile("");
        }

        public void displayplaylistcount()
        {
            tabPagePlaylist.Text = "Playlist (" + listBoxPlaylist.Items.Count + ")";
        }

        private void addtoplaylist(string[] mfiles)
        {
            addtoplaylistat(mfiles, listBoxPlaylist.Items.Count);
        }

        /// <summary>
        /// Inserts the paths as one block, in their order, starting at ix. ix must be between 0 and
        /// Count. For example, inserting [X, Y] at 1 into A, B gives A, X, Y, B. BeginUpdate and
        /// EndUpdate keep the list from repainting after each insert.
        /// </summary>
        private void addtoplaylistat(string[] mfiles, int ix)
        {
            listBoxPlaylist.BeginUpdate();

            for (int i2 = 0; i2 < mfiles.Length; i2++)
                listBoxPlaylist.Items.Insert(ix + i2, mfiles[i2]);

            listBoxPlaylist.EndUpdate();
            displayplaylistcount();
        }

        /// <summary>
        /// Returns the selected items' text in the order of SelectedItems, or an empty array when
        /// nothing is selected.
        /// </summary>
        private string[] getselectedfilesfromlistbox(ListBox lb)
        {
            List<string> lfi = new List<string>();

            for (int ix = 0; ix < lb.SelectedItems.Count; ix++)
                lfi.Add(lb.SelectedItems[ix].ToString());

            return lfi.ToArray();
        }

        public string[] getselectedfilesfromplaylist()
        {
            return getselectedfilesfromlistbox(listBoxPlaylist);
        }

        /// <summary>
        /// Pasted files go right after the last selected item, or at the end when nothing is
        /// selected. With indexes 1 and 4 selected, the block is inserted at 5.
        /// </summary>
        private void pasteplaylistfiles(string[] mfiles)
        {
            int ix = listBoxPlaylist.Items.Count;

            if (listBoxPlaylist.SelectedIndices.Count > 0)
                ix = listBoxPlaylist.SelectedIndices[listBoxPlaylist.SelectedIndices.Count - 1] + 1;

            addtoplaylistat(mfiles, ix);
        }

        private void deleteselectedplaylistfiles()
        {
            if (listBoxPlaylist.SelectedIndices.Count == 0)
                return;

            listBoxPlaylist.BeginUpdate();

            // Starting at Count, the ix-- > 0 test visits Count - 1 down to 0. With 3 items it
            // checks 2, 1 and 0.
            int ix = listBoxPlaylist.Items.Count;
            // Remove from the end, so the indexes still to test keep their places (under Mono
            // SelectedIndices does not follow the removals).
            while (ix-- > 0)
            {
                if (listBoxPlaylist.SelectedIndices.Contains(ix))
                    listBoxPlaylist.Items.RemoveAt(ix);
            }

            listBoxPlaylist.EndUpdate();
            displayplaylistcount();
        }

        private void selectallinlistbox(ListBox lb, bool flselect)
        {
            lb.BeginUpdate();

            // Each item is set individually, inside BeginUpdate and EndUpdate, so the list redraws
            // once at the end.
            for (int ix = 0; ix < lb.Items.Count; ix++)
                lb.SetSelected(ix, flselect);

            lb.EndUpdate();
        }

        private void selectallinplaylist(bool flselect)
        {
            selectallinlistbox(listBoxPlaylist, flselect);
        }

        /// <summary>
        /// Scrolls so that item n sits about in the middle of the visible rows. The number of rows
        /// is Height / ItemHeight in integer division. With Height 200 and ItemHeight 20 there are
        /// 10 rows, so n = 25 gives TopIndex 20. Results below 0 are clamped, so items near the top
        /// simply show from the start.
        /// </summary>
        private void positionitemincenter(ListBox lb, int n)
        {
            n -= lb.Height / lb.ItemHeight / 2;
            if (n < 0)
                n = 0;

            lb.TopIndex = n;
        }

        /// <summary>
        /// The ListView version uses the height of item n as the row height, so item n must exist.
        /// With a client height of 300, rows of 15 and n = 40, the top item becomes 30.
        /// </summary>
        private void positionitemincenter(ListView lv, int n)
        {
            n -= lv.ClientRectangle.Height / lv.Items[n].Bounds.Height / 2;
            if (n < 0)
                n = 0;

            lv.TopItem = lv.Items[n];
        }

        /// <summary>
        /// A case-insensitive substring search that starts after the first selected item. Pressing
        /// it again therefore steps to the next match. There is no wrap-around: when no later item
        /// matches, the selection stays cleared, and the next search starts again from item 0.
        /// </summary>
        private void findinplaylist()
        {
            string sfind = toolStripPlaylistTextBoxFind.Text.ToLower();
            if (sfind == "")
                return;

            int start = -1;

            if (listBoxPlaylist.SelectedIndices.Count > 0)
            {
                start = listBoxPlaylist.SelectedIndices[0];
                listBoxPlaylist.ClearSelected();
            }

            // With no selection, start stays -1, so the search begins at item 0.
            for (int ix = start + 1; ix < listBoxPlaylist.Items.Count; ix++)
            {
                if (listBoxPlaylist.Items[ix].ToString().ToLower().IndexOf(sfind) != -1)
                {
                    listBoxPlaylist.SelectedIndex = ix;
                    positionitemincenter(listBoxPlaylist, ix);
                    return;
                }
            }
        }

        private void toolStripPlaylistButtonGoToFirst_Click(object sender, EventArgs e)
        {
            if (listBoxPlaylist.Items.Count == 0)
                return;

            // ClearSelected comes first so that only item 0 stays selected in a multi-select list.
            listBoxPlaylist.ClearSelected();
            listBoxPlaylist.SelectedIndex = 0;
        }

        private void toolStripPlaylistButtonFind_Click(object sender, EventArgs e)
        {
            findinplaylist();
        }

        private void toolStripPlaylistTextBoxFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key, so Enter in the find box acts like the Find button.
            if (e.KeyChar == '\r')
                findinplaylist();
        }

        private void listBoxPlaylist_DoubleClick(object sender, EventArgs e)
        {
            int ix = listBoxPlaylist.SelectedIndex;
            if (ix == -1)
                return;

            // The double-clicked item stays selected, so the sequential order of getnextfile
            // continues after it.
            playnextfile(listBoxPlaylist.Items[ix].ToString());
        }

        /// <summary>
        /// Returns the deepest folder shared by two paths, comparing them without regard to case
        /// and using '\' as the separator, or "" when they share none. Examples: "C:\Music\A" and
        /// "C:\Music\B" give "C:\Music". "C:\Music" and "C:\Music\X" give "C:\Music". "C:\A" and
        /// "D:\A" give "". Equal paths return fo1 as it is written.
        /// </summary>
        private string gethighestfolder(string fo1, string fo2)
        {
            if (fo1 == "" || fo2 == "")
                return "";

            int ix = 0;
            // ix ends up as the length of the common prefix. For "C:\Music\Abba" and
            // "C:\Music\Abc", ix is 11 ("C:\Music\Ab").
            while (ix < fo1.Length && ix < fo2.Length &&
                   char.ToLower(fo1[ix]) == char.ToLower(fo2[ix]))
                ix++;

            if (ix == 0)
                return "";

            if (ix == fo1.Length && ix == fo2.Length)
                return fo1;

            // A shorter path counts as the parent only when the longer one continues with '\'.
            // "C:\Mus" and "C:\Music" skip this case: the cut below gives "C:".
            if (ix == fo1.Length && ix < fo2.Length && fo2[ix] == '\\')
                return fo1;

            if (ix == fo2.Length && ix < fo1.Length && fo1[ix] == '\\')
                return fo2;

            // Cuts the shared prefix back to its last '\', dropping a partly shared name.
            // "C:\Music\Ab" becomes "C:\Music", and "C:\" becomes "C:".
            fo1 = fo1.Substring(0, ix);
            ix = fo1.LastIndexOf('\\');
            if (ix == -1)
                return "";

            return fo1.Substring(0, ix);
        }

        /// <summary>
        /// Each folder is merged into the first entry it shares an ancestor with; that entry is
        /// replaced by the shared folder. A folder that shares none is added as a new entry. Since
        /// any two paths on the same drive share at least "C:", folders on one drive end up in one
        /// entry: "C:\A\x" and "C:\B" give "C:\".
        /// </summary>
        private string[] combinefolders(string[] mfo)
        {
            List<string> lfo = new List<string>();

            for (int ix = 0; ix < mfo.Length; ix++)
            {
                string fo = mfo[ix];
                int i2 = 0;

                for (; i2 < lfo.Count; i2++)
                {
                    string highest = gethighestfolder(fo, lfo[i2]);
                    if (highest != "")
                    {
                        lfo[i2] = highest;
                        break;
                    }
                }

                if (i2 == lfo.Count)
                    lfo.Add(fo);
            }

            for (int ix = 0; ix < lfo.Count; ix++)
            {
                // A bare drive left by gethighestfolder's cut, such as "C:", gets its trailing '\'
                // back so that it names the drive's root.
                if (lfo[ix].Length == 2 && lfo[ix][1] == ':')
                    lfo[ix] = lfo[ix] + "\\";
            }

            return lfo.ToArray();
        }

        /// <summary>
        /// Returns the files' folders with duplicates dropped, in the sorted order of the
        /// SortedList keys; the values are unused nulls.
        /// </summary>
        private string[] getfilesfolders(string[] mfiles)
        {
            SortedList sl = new SortedList();

            for (int ix = 0; ix < mfiles.Length; ix++)
            {
                string fo = Common.getfolder(mfiles[ix]);
                if (!sl.Contains(fo))
                    sl.Add(fo, null);
            }

            string[] mfo = new string[sl.Count];

            for (int ix = 0; ix < sl.Count; ix++)
                mfo[ix] = sl.GetKey(ix).ToString();

            return mfo;
        }

        /// <summary>
        /// Turns file paths into the smallest set of folders that cover them, then adds those
        /// folders to a catalog.
        /// </summary>
        private void addtolibrary(string[] mfiles)
        {
            string[] mfo = getfilesfolders(mfiles);
            mfo = combinefolders(mfo);
            addfolders(mfo);
        }

        /// <summary>
        /// Only root (catalog) nodes have their Checked value set here.
        /// </summary>
        private void selectallintree(TreeView tv, bool flselect)
        {
            for (int ix = 0; ix < tv.Nodes.Count; ix++)
                tv.Nodes[ix].Checked = flselect;
        }

        /// <summary>
        /// The target catalog is the first root node that is checked or selected. A selected folder
        /// node does not count, and with no match the first root is used, so at least one catalog
        /// node must exist. Each folder the catalog does not already hold becomes a work item:
        /// parent null makes it a top-level folder, and ix -1 tells the completion handler to
        /// append a new node instead of replacing one.
        /// </summary>
        private void addfolders(string[] mfo)
        {
            if (backgroundWorkerRefreshFolders.IsBusy)
            {
                Common.showerror("A previous library activity is still running!");
                return;
            }

            TreeNode tn = treeViewLibrary.Nodes[0];

            for (int ix = 0; ix < treeViewLibrary.Nodes.Count; ix++)
            {
                if (treeViewLibrary.Nodes[ix].Checked ||
                    treeViewLibrary.Nodes[ix] == treeViewLibrary.SelectedNode)
                {
                    tn = treeViewLibrary.Nodes[ix];
                    break;
                }
            }

            MusicCatalog mc = (MusicCatalog)tn.Tag;

            // Folders are added only to a catalog whose own file is not remote.
            if (Common.isfileremote(mc.fpath))
            {
                Common.showerror("Catalog " + mc.fpath + " is remote!");
                return;
            }

            List<BWobjectRefreshFolders> lbw = new List<BWobjectRefreshFolders>();

            for (int ix = 0; ix < mfo.Length; ix++)
            {
                if (mc.findfolder(mfo[ix]) != null)
                {
                    // Folders the catalog already holds are collected in the error list and shown
                    // together once the loop ends.
                    Common.addtoerrorlist("Folder " + mfo[ix] +
                        " already exists in catalog " + mc.fpath + "!");
                }
                else
                {
                    BWobjectRefreshFolders bw = new BWobjectRefreshFolders();
                    bw.path = mfo[ix];
                    bw.parent = null;
                    bw.catalog = mc;
                    bw.parentnode = tn;
                    bw.ix = -1;
                    lbw.Add(bw);
                }
            }

            Common.showerrorlist();

            // A single folder is registered with -1 instead of a count, which matches the DoWork
            // handler: it reports progress only when there is more than one item.
            if (lbw.Count == 1)
                aRefreshFolders = Common.activities.add("Adding folder " + lbw[0].path,
                                      -1, true, backgroundWorkerRefreshFolders);
            else
                aRefreshFolders = Common.activities.add("Adding folders",
                                      lbw.Count, true, backgroundWorkerRefreshFolders);

            backgroundWorkerRefreshFolders.RunWorkerAsync(lbw.ToArray());
            tabControlInfo.SelectedTab = tabPageActivities;
        }

        private void addfolder()
        {
            if (folderBrowserDialog1.ShowDialog() != DialogResult.OK)
                return;

            addfolders(new string[] { folderBrowserDialog1.SelectedPath });
        }

        /// <summary>
        /// Rescans what is checked or selected. A folder node is rescanned in place: its parent is
        /// either a folder or, for a top-level folder, the catalog. A catalog node has each of its
        /// top-level folders rescanned. bw.ix records the node's position, so the completion
        /// handler replaces the node at that same index.
        /// </summary>
        private void refreshnodes()
        {
            if (backgroundWorkerRefreshFolders.IsBusy)
            {
                Common.showerror("A previous library activity is still running!");
                return;
            }

            List<BWobjectRefreshFolders> lbw = new List<BWobjectRefreshFolders>();
            List<TreeNode> ltn = gethighestselectednodes(treeViewLibrary);

            for (int ix = 0; ix < ltn.Count; ix++)
            {
                TreeNode tn = ltn[ix];

                if (tn.Tag is MusicFolder)
                {
                    BWobjectRefreshFolders bw = new BWobjectRefreshFolders();
                    bw.path = ((MusicFolder)tn.Tag).path;

                    // A folder node is never a root, so tn.Parent exists; its Tag tells whether
                    // the folder hangs under another folder or directly under the catalog.
                    if (tn.Parent.Tag is MusicFolder)
                    {
                        bw.parent = (MusicFolder)tn.Parent.Tag;
                        bw.catalog = bw.parent.catalog;
                    }
                    else
                    {
                        bw.parent = null;
                        bw.catalog = (MusicCatalog)tn.Parent.Tag;
                    }

                    bw.parentnode = tn.Parent;
                    bw.ix = tn.Parent.Nodes.IndexOf(tn);
                    lbw.Add(bw);
                }

                if (tn.Tag is MusicCatalog)
                {
                    for (int i2 = 0; i2 < tn.Nodes.Count; i2++)
                    {
                        BWobjectRefreshFolders bw = new BWobjectRefreshFolders();
                        // The children of a catalog node hold folders, so their Tag is cast to
                        // MusicFolder.
                        bw.path = ((MusicFolder)tn.Nodes[i2].Tag).path;
                        bw.parent = null;
                        bw.catalog = (MusicCatalog)tn.Tag;
                        bw.parentnode = tn;
                        bw.ix = i2;
                        lbw.Add(bw);
                    }
                }
            }

            aRefreshFolders = Common.activities.add("Refreshing catalogs and folders",
                                  lbw.Count, true, backgroundWorkerRefreshFolders);
            backgroundWorkerRefreshFolders.RunWorkerAsync(lbw.ToArray());
            tabControlInfo.SelectedTab = tabPageActivities;
        }

        /// <summary>
        /// Selected rows in the list view take priority when the list has focus. The list is filled
        /// only for a selected folder, so the tree's selected node is a MusicFolder there. Rows
        /// from the image group are skipped. When no music rows are selected, the result comes from
        /// the tree: every music file under each highest checked or selected node.
        /// </summary>
        private string[] getselectedfilesfromlibrary()
        {
            List<string> lfi = new List<string>();

            if (listViewLibrary.SelectedItems.Count > 0 &&
                treeViewLibrary.SelectedNode != null &&
                listViewLibrary.Focused)
            {
                MusicFolder mfo = (MusicFolder)treeViewLibrary.SelectedNode.Tag;

                for (int ix = 0; ix < listViewLibrary.SelectedItems.Count; ix++)
                {
                    if (listViewLibrary.SelectedItems[ix].Group == lvgMusicFiles)
                        lfi.Add(mfo.getabsolutepath(listViewLibrary.SelectedItems[ix].Text));
                }

                if (lfi.Count > 0)
                    return lfi.ToArray();
            }

            List<TreeNode> ltn = gethighestselectednodes(treeViewLibrary);

            for (int ix = 0; ix < ltn.Count; ix++)
            {
                TreeNode tn = ltn[ix];

                if (tn.Tag is MusicFolder)
                    ((MusicFolder)tn.Tag).getmusicfiles(lfi);

                if (tn.Tag is MusicCatalog)
                    ((MusicCatalog)tn.Tag).getmusicfiles(lfi);
            }

            return lfi.ToArray();
        }

        /// <summary>
        /// Visits the tree depth-first in tree order.
        /// </summary>
        private List<TreeNode> gethighestselectednodes(TreeView tv)
        {
            List<TreeNode> ltn = new List<TreeNode>();

            for (int ix = 0; ix < tv.Nodes.Count; ix++)
                gethighestselectednodes(tv.Nodes[ix], ltn);

            return ltn;
        }

        /// <summary>
        /// A node that is checked or selected is taken and its children are not visited. So no node
        /// in the result lies under another one, and a checked folder stands for its whole subtree.
        /// This matches the way the AfterCheck handler checks every child.
        /// </summary>
        private void gethighestselectednodes(TreeNode tn, IList il)
        {
            if (tn == null)
                return;

            if (tn.Checked || tn == tn.TreeView.SelectedNode)
            {
                il.Add(tn);
                return;
            }

            for (int ix = 0; ix < tn.Nodes.Count; ix++)
                gethighestselectednodes(tn.Nodes[ix], il);
        }

        /// <summary>
        /// Removes the highest checked or selected nodes from the library. A catalog is dropped
        /// from the library list, and Options is saved at once; My Catalog is refused. A folder is
        /// taken from its parent folder's list, or from its catalog's list when it is a top-level
        /// folder. The catalog is then flagged, so savecatalogsifneeded at the end writes it.
        /// Covers of removed parts are taken off the missing-covers list.
        /// </summary>
        private void deleteselectedinlibrary()
        {
            if (backgroundWorkerRefreshFolders.IsBusy)
            {
                Common.showerror("A previous library activity is still running!");
                return;
            }

            List<TreeNode> ltn = gethighestselectednodes(treeViewLibrary);

            for (int ix = 0; ix < ltn.Count; ix++)
            {
                TreeNode tn = ltn[ix];

                if (tn.Tag is MusicCatalog)
                {
                    MusicCatalog mc = (MusicCatalog)tn.Tag;

                    if (mc == Common.library.MyCatalog)
                    {
                        Common.showerror("My Catalog can not be deleted!");
                        continue;
                    }

                    Common.library.lcatalogs.Remove(mc);
                    Options.save();
                    treeViewLibrary.Nodes.Remove(tn);

                    ArrayList missing = new ArrayList();
                    mc.findmissingcovers(missing);
                    removefrommissingcovers(missing);
                }

                if (tn.Tag is MusicFolder)
                {
                    MusicFolder mfo = (MusicFolder)tn.Tag;

                    if (mfo.parent != null)
                        mfo.parent.lfolders.Remove(mfo);
                    else
                        mfo.catalog.lfolders.Remove(mfo);

                    mfo.catalog.flneedssaving = true;
                    // Titles are recomputed from the data, which no longer holds the folder.
                    // tn.Parent is read before the node is removed, since a removed node has no
                    // parent.
                    updatenodecounts(tn.Parent);
                    tn.Parent.Nodes.Remove(tn);

                    ArrayList missing = new ArrayList();
                    mfo.findmissingcovers(missing);
                    removefrommissingcovers(missing);
                }
            }

            displaylibrarycount();
            Common.library.savecatalogsifneeded();
        }

        /// <summary>
        /// Reloads every root catalog that is checked or selected. bw.ix is its position among the
        /// roots, so the completion handler removes the old node and inserts the new one at the
        /// same place.
        /// </summary>
        private void reloadcatalogs()
        {
            if (backgroundWorkerLoadCatalogs.IsBusy)
            {
                Common.showerror("A previous library activity is still running!");
                return;
            }

            List<BWobjectLoadCatalogs> lbw = new List<BWobjectLoadCatalogs>();

            for (int ix = 0; ix < treeViewLibrary.Nodes.Count; ix++)
            {
                TreeNode tn = treeViewLibrary.Nodes[ix];

                if (tn.Checked || tn == treeViewLibrary.SelectedNode)
                {
                    BWobjectLoadCatalogs bw = new BWobjectLoadCatalogs();
                    bw.mc = (MusicCatalog)tn.Tag;
                    bw.ix = ix;
                    lbw.Add(bw);
                }
            }

            if (lbw.Count == 0)
            {
                Common.showerror("No catalog is selected!");
                return;
            }

            aLoadCatalogs = Common.activities.add("Reloading catalogs", lbw.Count,
                                true, backgroundWorkerLoadCatalogs);
            tabControlInfo.SelectedTab = tabPageActivities;
            backgroundWorkerLoadCatalogs.RunWorkerAsync(lbw.ToArray());
        }

        private void reloadToolStripLibraryMenuItem_Click(object sender, EventArgs e)
        {
            reloadcatalogs();
        }

        /// <summary>
        /// Acts only on the first root that is checked or selected; the loop returns after handling
        /// it. The dialog opens on the catalog's current location when it has one. A cancelled
        /// dialog leaves the catalog unchanged. The new location is stored before the reload so
        /// that the load uses it.
        /// </summary>
        private void changecataloglocation()
        {
            if (backgroundWorkerLoadCatalogs.IsBusy)
            {
                Common.showerror("A previous library activity is still running!");
                return;
            }

            for (int ix = 0; ix < treeViewLibrary.Nodes.Count; ix++)
            {
                TreeNode tn = treeViewLibrary.Nodes[ix];

                if (tn.Checked || tn == treeViewLibrary.SelectedNode)
                {
                    MusicCatalog mc = (MusicCatalog)tn.Tag;

                    if (mc == Common.library.MyCatalog)
                    {
                        Common.showerror("You can not change the location of this catalog!");
                        return;
                    }

                    FormChooseFile fcf = new FormChooseFile(FormChooseFile.FileType.none);

                    if (mc.mloc != null)
                        fcf.selectlocation(mc.mloc);

                    if (fcf.ShowDialog() != DialogResult.OK)
                        return;

                    mc.mloc = fcf.mloc;

                    BWobjectLoadCatalogs bw = new BWobjectLoadCatalogs();
                    bw.mc = mc;
                    bw.ix = ix;

                    aLoadCatalogs = Common.activities.add("Reloading catalog " + mc.fpath,
                                        -1, true, backgroundWorkerLoadCatalogs);
                    tabControlInfo.SelectedTab = tabPageActivities;
                    backgroundWorkerLoadCatalogs.RunWorkerAsync(new BWobjectLoadCatalogs[] { bw });
                    return;
                }
            }

            Common.showerror("No catalog is selected!");
        }

        private void changeLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            changecataloglocation();
        }

        /// <summary>
        /// Writes an empty catalog file first, so the background load started by addcatalog finds a
        /// file to read. DefaultExt and Filter are set each time because saveFileDialog1 is also
        /// used for saving playlists.
        /// </summary>
        private void createcatalog()
        {
            saveFileDialog1.DefaultExt = "mct";
            saveFileDialog1.Filter = "Catalog files *.mct|*.mct|All files *.*|*.*";

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            MusicCatalog mc = new MusicCatalog(saveFileDialog1.FileName);
            mc.save();
            addcatalog(saveFileDialog1.FileName, null, true);
        }

        private void createToolStripLibraryMenuItem_Click(object sender, EventArgs e)
        {
            createcatalog();
        }

        /// <summary>
        /// With an empty fpath, the path and its location come from a dialog. The path is compared
        /// with the library's catalogs without regard to case, so a catalog cannot be added twice.
        /// The new catalog goes into the library list, Options is saved, and when flload is true
        /// its file is loaded in the background; the completion handler then puts its node in the
        /// tree.
        /// </summary>
        private void addcatalog(string fpath, MusicLocation mloc, bool flload)
        {
            if (backgroundWorkerLoadCatalogs.IsBusy)
            {
                Common.showerror("A previous library activity is still running!");
                return;
            }

            if (fpath == "")
            {
                FormChooseFile fcf = new FormChooseFile(FormChooseFile.FileType.catalog);

                if (fcf.ShowDialog() != DialogResult.OK || fcf.comboBoxPath.Text == "")
                    return;

                fpath = fcf.comboBoxPath.Text;
                mloc = fcf.mloc;
            }

            for (int ix = 0; ix < Common.library.lcatalogs.Count; ix++)
            {
                if (Common.library.lcatalogs[ix].fpath.ToLower() == fpath.ToLower())
                {
                    Common.showerror("Catalog " + fpath + " already exists in the library!");
                    return;
                }
            }

            MusicCatalog mc = new MusicCatalog(fpath);
            mc.mloc = mloc;
            Common.library.lcatalogs.Add(mc);
            Options.save();

            if (flload)
            {
                BWobjectLoadCatalogs bw = new BWobjectLoadCatalogs();
                bw.mc = mc;

                aLoadCatalogs = Common.activities.add("Loading catalog " + mc.fpath,
                                    -1, true, backgroundWorkerLoadCatalogs);
                tabControlInfo.SelectedTab = tabPageActivities;
                backgroundWorkerLoadCatalogs.RunWorkerAsync(new BWobjectLoadCatalogs[] { bw });
            }
        }

        private void addToolStripLibraryMenuItem_Click(object sender, EventArgs e)
        {
            addcatalog("", null, true);
        }

        private void toolStripLibraryButtonAddFolder_Click(object sender, EventArgs e)
        {
            addfolder();
        }

        private void toolStripLibraryButtonRefresh_Click(object sender, EventArgs e)
        {
            refreshnodes();
        }

        private void displaylibrarycount()
        {
            tabPageLibrary.Text = "Library (" + Common.library.total() + ")";
        }

        /// <summary>
        /// Sets Checked on the node and, recursively, on every node below it.
        /// </summary>
        private void checkchildren(TreeNode tn, bool flchecked)
        {
            if (tn == null)
                return;

            tn.Checked = flchecked;

            for (int ix = 0; ix < tn.Nodes.Count; ix++)
                checkchildren(tn.Nodes[ix], flchecked);
        }

        // This event also occurs when TreeView is updated!
        // Click causes recursive calls, need handler on SelectedNode to avoid!
        private void treeViewLibrary_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checking replaces selection as the way to pick nodes: the selected node is cleared,
            // and for the library tree the file list is emptied too.
            TreeView tv = (TreeView)sender;
            tv.SelectedNode = null;

            if (tv == treeViewLibrary)
                listViewLibrary.Items.Clear();

            // treeviewsaftercheck is taken off AfterCheck while checkchildren and the loop over
            // the parents change Checked, so those changes do not run it again; it is added back
            // at the end.
            tv.AfterCheck -= treeviewsaftercheck;
            checkchildren(e.Node, e.Node.Checked);

            // Unchecking a node also unchecks all its ancestors, so a checked node never has an
            // unchecked node below it. Checking a node leaves the parents as they are.
            if (!e.Node.Checked)
            {
                for (TreeNode par = e.Node.Parent;
                     par != null; par = par.Parent)
                    par.Checked = false;
            }
            tv.AfterCheck += treeviewsaftercheck;
        }

        private void buttonLibraryGo_Click(object sender, EventArgs e)
        {
            if (comboBoxLibraryAddress.Text == "")
                return;

            // The address text is looked up as a folder path.
            findinlibrary(comboBoxLibraryAddress.Text, FindTypes.folder);
            treeViewLibrary.Focus();
        }

        /// <summary>
        /// Fills the list view when a folder is selected; for a catalog or no selection the list is
        /// left empty. The folder's path goes into the address box and, if it is new, to the top of
        /// the box's history. Music files come first with duration and bitrate, then image files in
        /// their own group. A pending selectedfile is selected in the list and then reset, so it
        /// applies to one fill only.
        /// </summary>
        private void treeViewLibrary_AfterSelect(object sender, TreeViewEventArgs e)
        {
            listViewLibrary.Items.Clear();
            comboBoxLibraryAddress.Text = "";

            if (treeViewLibrary.SelectedNode == null)
                return;

            if (!(treeViewLibrary.SelectedNode.Tag is MusicFolder))
                // MusicCatalog stops here
                return;

            // MusicFolder only below:

            MusicFolder mfo = (MusicFolder)treeViewLibrary.SelectedNode.Tag;
            comboBoxLibraryAddress.Text = mfo.path;

            if (!comboBoxLibraryAddress.Items.Contains(mfo.path))
                comboBoxLibraryAddress.Items.Insert(0, mfo.path);

            listViewLibrary.BeginUpdate();

            int ixduration = Tags.getnameix("Duration");
            int ixbitrate = Tags.getnameix("Bitrate");

            for (int ix = 0; ix < mfo.lmusicfiles.Count; ix++)
            {
                MusicFile mf = mfo.lmusicfiles[ix];

                string sduration = "";
                string sbitrate = "";

                if (mf.mtags != null)
                {
                    sduration = mf.mtags.getbyindex(ixduration);

                    try
                    {
                        // Turns a duration in seconds into m:ss. "245" gives Floor(245 / 60) = 4
                        // and Floor(245 % 60) = 5, so "4:05". When the text cannot be converted,
                        // the catch keeps the raw tag text.
                        double seconds = Convert.ToDouble(sduration);
                        sduration = string.Format("{0}:{1:00}",
                            Math.Floor(seconds / 60), Math.Floor(seconds % 60));
                    }
                    catch { }

                    sbitrate = mf.mtags.getbyindex(ixbitrate);

                    try
                    {
                        // Turns bits per second into kbps with integer division: "128000" gives
                        // "128". When the text is not an integer, the raw tag text is kept.
                        int bitrate = Convert.ToInt32(sbitrate);
                        bitrate /= 1000;
                        sbitrate = bitrate.ToString();
                    }
                    catch { }
                }

                if (!mf.flisplayable)
                    sbitrate += " (not playable!)";

                ListViewItem lvi = listViewLibrary.Items.Add(
                                          new ListViewItem(new string[]
                                                   { mf.name, sduration, sbitrate },
                                          lvgMusicFiles));

                if (selectedfile.ft == FindTypes.musicfile &&
                    selectedfile.name.ToLower() == mf.name.ToLower())
                    lvi.Selected = true;
            }

            for (int ix = 0; ix < mfo.limagefiles.Count; ix++)
            {
                ListViewItem lvi = listViewLibrary.Items.Add(
                                   new ListViewItem(new string[] 
                                   { mfo.limagefiles[ix], "", "" }, lvgImageFiles));

                if (selectedfile.ft == FindTypes.imagefile &&
                    selectedfile.name.ToLower() == mfo.limagefiles[ix].ToLower())
                    lvi.Selected = true;
            }

            // Column 0 is resized to its longest file name after the items are added.
            listViewLibrary.AutoResizeColumn(0,
                        ColumnHeaderAutoResizeStyle.ColumnContent);
            listViewLibrary.EndUpdate();

            selectedfile.name = "";
            selectedfile.ft = FindTypes.folder;
        }

        private void selectallinlibrary(bool flselect)
        {
            selectallintree(treeViewLibrary, flselect);

            // Deselecting also drops the tree selection and the list contents. Selecting only
            // clears the row selection, so reading the library selection falls back to the checked
            // nodes.
            if (!flselect)
            {
                treeViewLibrary.SelectedNode = null;
                listViewLibrary.Items.Clear();
                return;
            }

            listViewLibrary.SelectedItems.Clear();
        }

        private void listViewLibrary_DoubleClick(object sender, EventArgs e)
        {
            if (listViewLibrary.SelectedItems.Count == 0 ||
                treeViewLibrary.SelectedNode == null)
                return;

            ListViewItem lvi = listViewLibrary.SelectedItems[0];
            MusicFolder mfo = (MusicFolder)treeViewLibrary.SelectedNode.Tag;

            // A music row is played at once through playnextfile without changing the playlist. An
            // image row is shown in the image viewer.
            if (lvi.Group == lvgMusicFiles)
                playnextfile(mfo.getabsolutepath(lvi.Text));
            else
                showimages(new string[] { mfo.getabsolutepath(lvi.Text) });
        }

        private void treeViewLibrary_DoubleClick(object sender, EventArgs e)
        {
            // Clearing the row selection leaves the tree nodes as the only library selection
            // before the playlist is built.
            listViewLibrary.SelectedItems.Clear();
            makeplaylist();
        }

        /// <summary>
        /// On the library tab, the selected image rows are used first when the list has focus. If
        /// there are none, images come from the highest checked or selected nodes. A checked folder
        /// brings its child folders' images; a node that is only selected does so when
        /// Options.childimages is set. Parent folders' images follow Options.parentimages. A
        /// catalog brings the images of all its folders and their children. On other tabs, the
        /// folders of the selected files are looked up in the library; folders not found are noted
        /// in the messages and skipped.
        /// </summary>
        private string[] getselectedimagefiles()
        {
            List<string> lfi = new List<string>();

            if (tabControlInfo.SelectedTab == tabPageLibrary)
            {
                if (listViewLibrary.SelectedItems.Count > 0 &&
                    treeViewLibrary.SelectedNode != null &&
                    listViewLibrary.Focused)
                {
                    MusicFolder mfo = (MusicFolder)treeViewLibrary.SelectedNode.Tag;

                    for (int ix = 0; ix < listViewLibrary.SelectedItems.Count; ix++)
                    {
                        if (listViewLibrary.SelectedItems[ix].Group == lvgImageFiles)
                            lfi.Add(mfo.getabsolutepath(listViewLibrary.SelectedItems[ix].Text));
                    }
                }

                if (lfi.Count == 0)
                {
                    List<TreeNode> ltn = gethighestselectednodes(treeViewLibrary);

                    for (int ix = 0; ix < ltn.Count; ix++)
                    {
                        object tag = ltn[ix].Tag;

                        if (tag is MusicFolder)
                        {
                            bool flchildren = true;
                            if (!ltn[ix].Checked)
                                flchildren = Options.childimages;

                            ((MusicFolder)tag).getimagefiles(lfi, flchildren, Options.parentimages);
                        }

                        if (tag is MusicCatalog)
                        {
                            MusicCatalog mc = (MusicCatalog)tag;
                            for (int i2 = 0; i2 < mc.lfolders.Count; i2++)
                                mc.lfolders[i2].getimagefiles(lfi, true, false);
                        }
                    }
                }
            }
            else
            {
                string[] mfiles = getselectedfiles();

                if (mfiles != null && mfiles.Length > 0)
                {
                    string[] mfo = getfilesfolders(mfiles);

                    for (int ix = 0; ix < mfo.Length; ix++)
                    {
                        MusicFolder folder = Common.library.findfolder(mfo[ix]);
                        if (folder == null)
                        {
                            Common.addtomessages("Folder " + mfo[ix] + " is not in the library!");
                            continue;
                        }

                        folder.getimagefiles(lfi, Options.childimages, Options.parentimages);
                    }
                }
            }

            return lfi.ToArray();
        }

        private void selectallinsearch(bool flselect)
        {
            selectallinlistbox(listBoxSearch, flselect);
        }

        /// <summary>
        /// Loads every catalog in the library in one background run. The activity's count equals
        /// the number of catalogs.
        /// </summary>
        private void loadlibrary()
        {
            List<BWobjectLoadCatalogs> lbw = new List<BWobjectLoadCatalogs>();

            for (int ix = 0; ix < Common.library.lcatalogs.Count; ix++)
            {
                BWobjectLoadCatalogs bw = new BWobjectLoadCatalogs();
                bw.mc = Common.library.lcatalogs[ix];
                lbw.Add(bw);
            }

            aLoadCatalogs = Common.activities.add("Loading catalogs", lbw.Count,
                                true, backgroundWorkerLoadCatalogs);
            backgroundWorkerLoadCatalogs.RunWorkerAsync(lbw.ToArray());
        }

        private void backgroundWorkerLoadCatalogs_DoWork(object sender, DoWorkEventArgs e)
        {
            BWobjectLoadCatalogs[] abw = (BWobjectLoadCatalogs[])e.Argument;

            // A cancelled load keeps the catalogs not loaded yet as they are, so each still gets
            // its node.
            for (int ix = 0; ix < abw.Length && !backgroundWorkerLoadCatalogs.CancellationPending; ix++)
            {
                // Catalogs are loaded on the worker thread. Progress is reported as a count of
                // catalogs done, not a percentage, and only when there are several.
                abw[ix].mc.load();
                if (abw.Length > 1)
                    backgroundWorkerLoadCatalogs.ReportProgress(ix + 1);
            }

            // The whole array is returned, so the completion handler builds a node for each entry.
            e.Result = abw;
        }

        private void backgroundWorkerLoadCatalogs_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage holds the count reported by DoWork; it is shown against the bar's
            // Maximum.
            setprogressbar(aLoadCatalogs.progressBar, aLoadCatalogs.progressBar.Maximum, e.ProgressPercentage);
        }

        /// <summary>
        /// Runs on the UI thread, where the tree is built. An entry with ix -1 becomes a new root
        /// at the end. Any other ix replaces the root at that index, which keeps a reloaded catalog
        /// in its place.
        /// </summary>
        private void backgroundWorkerLoadCatalogs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BWobjectLoadCatalogs[] abw = (BWobjectLoadCatalogs[])e.Result;

            treeViewLibrary.BeginUpdate();

            for (int ix = 0; ix < abw.Length; ix++)
            {
                TreeNode tn = abw[ix].mc.gettree();

                if (abw[ix].ix == -1)
                    treeViewLibrary.Nodes.Add(tn);
                else
                {
                    treeViewLibrary.Nodes.RemoveAt(abw[ix].ix);
                    treeViewLibrary.Nodes.Insert(abw[ix].ix, tn);
                }
            }

            treeViewLibrary.EndUpdate();
            Common.activities.remove(aLoadCatalogs);
            displaylibrarycount();
            findmissingcovers();
            Common.checksmusicfiles();
        }

        /// <summary>
        /// Builds a fresh MusicFolder for each work item on the worker thread and stores it in
        /// bw.folder. The tree and the catalog lists are left for the completion handler to change.
        /// </summary>
        private void backgroundWorkerRefreshFolders_DoWork(object sender, DoWorkEventArgs e)
        {
            BWobjectRefreshFolders[] abw = (BWobjectRefreshFolders[])e.Argument;

            for (int ix = 0; ix < abw.Length && !backgroundWorkerRefreshFolders.CancellationPending; ix++)
            {
                abw[ix].folder = new MusicFolder(abw[ix].path, abw[ix].parent, abw[ix].catalog);
                if (abw.Length > 1)
                    backgroundWorkerRefreshFolders.ReportProgress(ix + 1);
            }

            e.Result = abw;
        }

        private void backgroundWorkerRefreshFolders_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            setprogressbar(aRefreshFolders.progressBar, aRefreshFolders.progressBar.Maximum, e.ProgressPercentage);
        }

        /// <summary>
        /// A new folder is appended to its parent's list and gets a new node. A refreshed folder
        /// replaces the old object at the old object's position in the list, and its node replaces
        /// the old node at bw.ix, keeping the selection on it. The IsBusy checks in addfolders,
        /// refreshnodes and deleteselectedinlibrary stop those methods from changing the tree while
        /// a scan runs, which keeps the stored indexes valid.
        /// </summary>
        private void backgroundWorkerRefreshFolders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BWobjectRefreshFolders[] abw = (BWobjectRefreshFolders[])e.Result;

            treeViewLibrary.BeginUpdate();

            for (int ix = 0; ix < abw.Length; ix++)
            {
                BWobjectRefreshFolders bw = abw[ix];

                // Folders left unscanned by a cancel keep their old node.
                if (bw.folder == null)
                    continue;

                List<MusicFolder> lfo = bw.parent != null ? bw.parent.lfolders : bw.catalog.lfolders;
                TreeNode tn = bw.folder.gettree();

                if (bw.ix == -1)
                {
                    lfo.Add(bw.folder);
                    bw.parentnode.Nodes.Add(tn);
                }
                else
                {
                    // The old node is read before it is removed, because its Tag locates the old
                    // folder in the list and it decides whether the selection moves.
                    TreeNode tnold = bw.parentnode.Nodes[bw.ix];
                    lfo[lfo.IndexOf((MusicFolder)tnold.Tag)] = bw.folder;
                    bool flselected = tnold == treeViewLibrary.SelectedNode;
                    bw.parentnode.Nodes.RemoveAt(bw.ix);
                    bw.parentnode.Nodes.Insert(bw.ix, tn);

                    if (flselected)
                        treeViewLibrary.SelectedNode = tn;
                }

                // Each changed catalog is flagged, and the titles from the parent node up to the
                // root are redrawn with the new counts.
                bw.catalog.flneedssaving = true;
                updatenodecounts(bw.parentnode);
            }

            treeViewLibrary.EndUpdate();
            Common.activities.remove(aRefreshFolders);
            displaylibrarycount();
            findmissingcovers();
            Common.library.savecatalogsifneeded();
            Common.checksmusicfiles();
        }

        private void backgroundWorkerGetTags_DoWork(object sender, DoWorkEventArgs e)
        {
            // Takes queued music files from the shared stack until it is empty or the run is
            // cancelled. Progress is the number done out of brsmusicfiles: with 10 queued and 7
            // left after a pop, it reports 3.
            while (Common.smusicfiles.Count > 0 && !backgroundWorkerGetTags.CancellationPending)
            {
                Common.smusicfiles.Pop().process();
                backgroundWorkerGetTags.ReportProgress(Common.brsmusicfiles - Common.smusicfiles.Count);
            }
        }

        private void backgroundWorkerGetTags_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The bar runs against brsmusicfiles, the number queued for this run.
            setprogressbar(aGetTags.progressBar, Common.brsmusicfiles, e.ProgressPercentage);
        }

        private void backgroundWorkerGetTags_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Common.activities.remove(aGetTags);
            // Files left by a cancel stay queued and count in the next run.
            Common.brsmusicfiles = Common.smusicfiles.Count;
            Common.library.savecatalogsifneeded();
            // The handler is called directly with null arguments, which it does not use, to refill
            // the file list with the new tags.
            treeViewLibrary_AfterSelect(treeViewLibrary, null);
        }

        /// <summary>
        /// Walks from tn up to the root and rewrites each title from its folder's or catalog's
        /// treetitle, so counts stay right along the whole chain.
        /// </summary>
        public void updatenodecounts(TreeNode tn)
        {
            for (; tn != null; tn = tn.Parent)
            {
                if (tn.Tag is MusicFolder)
                    tn.Text = ((MusicFolder)tn.Tag).treetitle();

                if (tn.Tag is MusicCatalog)
                    tn.Text = ((MusicCatalog)tn.Tag).treetitle();
            }
        }

        /// <summary>
        /// Depth-first search for the node whose Tag is the same object as tag, by reference;
        /// returns null when there is none.
        /// </summary>
        private TreeNode findnode(TreeNodeCollection tnc, object tag)
        {
            for (int ix = 0; ix < tnc.Count; ix++)
            {
                TreeNode tn = tnc[ix].Tag == tag ? tnc[ix] : findnode(tnc[ix].Nodes, tag);
                if (tn != null)
                    return tn;
            }

            return null;
        }

        /// <summary>
        /// Selects the folder of path (the path itself for FindTypes.folder) in the library tree;
        /// for a file, treeViewLibrary_AfterSelect then selects it in the list through selectedfile.
        /// </summary>
        private void findinlibrary(string path, FindTypes ft)
        {
            // For a file, the search is for its folder.
            string fo = path;
            if (ft != FindTypes.folder)
                fo = Common.getfolder(path);

            TreeNode tn = findnode(treeViewLibrary.Nodes, Common.library.findfolder(fo));

            if (tn == null)
            {
                Common.showerror("Folder " + fo + " is not in the library!");
                return;
            }

            selectedfile.ft = ft;
            // The name relative to the folder goes into selectedfile. For "C:\Music\A\song.mp3"
            // and fo "C:\Music\A", the Substring gives "\song.mp3" and the trim leaves "song.mp3".
            selectedfile.name = path.Substring(fo.Length).TrimStart('\\', '/');
            tabControlInfo.SelectedTab = tabPageLibrary;
            // Clearing first makes setting tn count as a change, so AfterSelect runs and applies
            // selectedfile even when tn was already selected.
            treeViewLibrary.SelectedNode = null;
            treeViewLibrary.SelectedNode = tn;
            tn.EnsureVisible();
        }

        private void findInLibrary_Click(object sender, EventArgs e)
        {
            string[] mfiles = getselectedfiles();
            if (mfiles.Length == 0)
                return;

            // Only the first selected path is looked up. On the images tab it is treated as an
            // image file, on other tabs as a music file.
            findinlibrary(mfiles[0], tabControlInfo.SelectedTab == tabPageImages ?
                                     FindTypes.imagefile : FindTypes.musicfile);
        }

        public void displayplaylogcount()
        {
            tabPagePlayLog.Text = "Play log (" + listBoxPlayLog.Items.Count + ")";
        }

        private void listBoxPlayLog_DoubleClick(object sender, EventArgs e)
        {
            int ix = listBoxPlayLog.SelectedIndex;
            if (ix == -1)
                return;

            // The play log and the player's playlist are index-aligned.
            axWindowsMediaPlayer1.Ctlcontrols.playItem(axWindowsMediaPlayer1.currentPlaylist[ix]);
        }

        /// <summary>
        /// Replaces the playlist and starts playing. After Clear nothing is selected, so sequential
        /// order starts at item 0 and random order picks any item.
        /// </summary>
        private void makeplaylist(string[] mfiles)
        {
            listBoxPlaylist.Items.Clear();
            addtoplaylist(mfiles);
            playnextfile("");
        }

        private void makeplaylist()
        {
            string[] mfiles = getselectedfiles();
            if (mfiles.Length > 0)
                makeplaylist(mfiles);
        }

        private void makePlaylist_Click(object sender, EventArgs e)
        {
            makeplaylist();
        }

        private void addToPlaylist_Click(object sender, EventArgs e)
        {
            addtoplaylist(getselectedfiles());
        }

        private void newPlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listBoxPlaylist.Items.Clear();
            displayplaylistcount();
        }

        private void openplaylist(string fpath, MusicLocation mloc)
        {
            // An empty path means the user picks the playlist and its location in a dialog.
            if (fpath == "")
            {
                FormChooseFile fcf = new FormChooseFile(FormChooseFile.FileType.playlist);

                if (fcf.ShowDialog() != DialogResult.OK || fcf.comboBoxPath.Text == "")
                    return;

                fpath = fcf.comboBoxPath.Text;
                mloc = fcf.mloc;
            }

            // A null stream means the file could not be read, and nothing changes.
            Stream s = Common.getfile(fpath);
            if (s == null)
                return;

            XmlDocument xd = new XmlDocument();

            try
            {
                // The stream is closed in the finally block, whether the file loads or the XML is
                // rejected.
                xd.Load(s);
            }
            catch (XmlException)
            {
                Common.showerror("Problem with file " + fpath + "!");
                return;
            }
            finally
            {
                s.Close();
            }

            // Reads the text of each File child of the root element, as saveplaylist writes them;
            // the root's name is not checked. When a location is given, its mappings are applied
            // to each path.
            XmlNodeList xl = xd.DocumentElement.SelectNodes("File");
            string[] mfiles = new string[xl.Count];

            for (int ix = 0; ix < xl.Count; ix++)
            {
                mfiles[ix] = xl[ix].InnerText;
                if (mloc != null)
                    mfiles[ix] = mloc.applymappings(mfiles[ix]);
            }

            makeplaylist(mfiles);
        }

        private void openPlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openplaylist("", null);
        }

        /// <summary>
        /// Writes a Playlist root with one File element per playlist item, in list order, replacing
        /// any file at fpath.
        /// </summary>
        private void saveplaylist(string fpath)
        {
            XmlDocument xd = new XmlDocument();
            XmlElement xe = xd.CreateElement("Playlist");
            xd.AppendChild(xe);

            for (int ix = 0; ix < listBoxPlaylist.Items.Count; ix++)
                xe.AppendChild(Common.xmlstringelement(xd, "File", listBoxPlaylist.Items[ix].ToString()));

            xd.Save(fpath);
        }

        private void savePlaylistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.DefaultExt = "mpl";
            saveFileDialog1.Filter = "Playlist files *.mpl|*.mpl|All files *.*|*.*";

            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            saveplaylist(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Returns "" when the dialog is cancelled, which the callers treat as "do nothing".
        /// </summary>
        private string choosewmpplaylist()
        {
            FormChooseFile fcf = new FormChooseFile(FormChooseFile.FileType.wmpplaylist);

            if (fcf.ShowDialog() != DialogResult.OK)
                return "";

            return fcf.comboBoxPath.Text;
        }

        /// <summary>
        /// Uses the first of the player's playlists with that name and takes each item's sourceURL.
        /// Unlike makeplaylist, it replaces the list without starting playback.
        /// </summary>
        private void importplaylist(string name)
        {
            WMPLib.IWMPPlaylistArray pa = axWindowsMediaPlayer1.playlistCollection.getByName(name);

            if (pa.count == 0)
            {
                Common.showerror("Playlist " + name + " does not exist in WMP!");
                return;
            }

            WMPLib.IWMPPlaylist pl = pa.Item(0);
            string[] mfiles = new string[pl.count];

            for (int ix = 0; ix < pl.count; ix++)
                mfiles[ix] = pl[ix].sourceURL;

            listBoxPlaylist.Items.Clear();
            addtoplaylist(mfiles);
        }

        private void importPlaylistFromWMPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = choosewmpplaylist();
            if (name != "")
                importplaylist(name);
        }

        /// <summary>
        /// The playlist is copied into an array on the UI thread, so the worker never reads the
        /// list box. The name and the array travel together as an object[].
        /// </summary>
        private void exportplaylist(string name)
        {
            if (backgroundWorkerExportPlaylist.IsBusy)
            {
                Common.showerror("A previous export activity is still running!");
                return;
            }

            string[] mfiles = new string[listBoxPlaylist.Items.Count];
            listBoxPlaylist.Items.CopyTo(mfiles, 0);

            aExportPlaylist = Common.activities.add("Exporting playlist " + name,
                                  mfiles.Length, true, backgroundWorkerExportPlaylist);
            backgroundWorkerExportPlaylist.RunWorkerAsync(new object[] { name, mfiles });
        }

        private void exportPlaylistToWMPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = choosewmpplaylist();
            if (name != "")
                exportplaylist(name);
        }

        /// <summary>
        /// An existing player playlist of that name is cleared before the files are appended.
        /// Cancellation is checked before each file; a cancelled export leaves the player playlist
        /// holding only the files appended so far. Files that give no media are noted and skipped,
        /// and progress counts every file tried.
        /// </summary>
        private void backgroundWorkerExportPlaylist_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;
            string name = (string)((object[])e.Argument)[0];
            string[] mfiles = (string[])((object[])e.Argument)[1];

            // A WMP playlist of the same name is replaced.
            WMPLib.IWMPPlaylistArray pa = Common.axwmp.playlistCollection.getByName(name);
            WMPLib.IWMPPlaylist pl;

            if (pa.count > 0)
            {
                pl = pa.Item(0);
                pl.clear();
            }
            else
                pl = Common.axwmp.playlistCollection.newPlaylist(name);

            for (int ix = 0; ix < mfiles.Length; ix++)
            {
                if (bw.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                WMPLib.IWMPMedia3 media = Common.getfilemedia(Common.putfilecredentials(mfiles[ix]));

                if (media == null)
                    Common.addtomessages("Problem with file " + mfiles[ix] + "!");
                else
                    pl.appendItem(media);

                bw.ReportProgress(ix + 1);
            }
        }

        private void backgroundWorkerExportPlaylist_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            setprogressbar(aExportPlaylist.progressBar, aExportPlaylist.progressBar.Maximum, e.ProgressPercentage);
        }

        private void backgroundWorkerExportPlaylist_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Common.activities.remove(aExportPlaylist);

            // e.Cancelled is true when DoWork set e.Cancel after a cancellation request.
            if (e.Cancelled)
                Common.addtomessages("Exporting playlist canceled!");
            else
                Common.addtomessages("Playlist exported to WMP.");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void importFoldersFromWMPLibraryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // getAll returns every item in the player's media library as one playlist.
            WMPLib.IWMPPlaylist pl = axWindowsMediaPlayer1.mediaCollection.getAll();
            List<string> lfi = new List<string>();

            // Only local media have folders to add to the library.
            for (int ix = 0; ix < pl.count; ix++)
                if (!Common.isfileremote(pl[ix].sourceURL))
                    lfi.Add(pl[ix].sourceURL);

            // The local files' folders are reduced with combinefolders and added to a catalog by
            // addfolders.
            addtolibrary(lfi.ToArray());
        }

        private void showTags_Click(object sender, EventArgs e)
        {
            // Maps the selected paths to the library's MusicFile objects; paths the library does
            // not hold give nothing, so the editor opens only when some file is known.
            MusicFile[] mmf = Common.library.getmusicfiles(getselectedfiles());
            if (mmf.Length == 0)
            {
                Common.showerror("No library files are selected!");
                return;
            }

            using (FormTagsEditor fte = new FormTagsEditor(mmf))
                fte.ShowDialog();
            // The editor queued the files it saved or renamed; reading them again updates the library.
            Common.checksmusicfiles();
        }
    }
}
