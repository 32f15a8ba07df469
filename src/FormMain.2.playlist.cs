using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace MusicPlayer
{
    public partial class FormMain : Form
    {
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

        private void openfile(string fpath, MusicLocation mloc)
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

            Stream s = Common.getfile(fpath);
            if (s == null)
                return;

            XmlDocument xd = new XmlDocument();

            try
            {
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
            openfile("", null);
        }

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

        private string choosewmpplaylist()
        {
            FormChooseFile fcf = new FormChooseFile(FormChooseFile.FileType.wmpplaylist);

            if (fcf.ShowDialog() != DialogResult.OK)
                return "";

            return fcf.comboBoxPath.Text;
        }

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
            WMPLib.IWMPPlaylist pl = axWindowsMediaPlayer1.mediaCollection.getAll();
            List<string> lfi = new List<string>();

            // Only local media have folders to add to the library.
            for (int ix = 0; ix < pl.count; ix++)
                if (!Common.isfileremote(pl[ix].sourceURL))
                    lfi.Add(pl[ix].sourceURL);

            addtolibrary(lfi.ToArray());
        }
    }
}
