using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormMain : Form
    {
        #region Edit menu and Right Click Menu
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
            string[] mfiles = Common.getfromclipboard();

            if (tabControlInfo.SelectedTab == tabPagePlaylist)
                pasteplaylistfiles(mfiles);

            if (tabControlInfo.SelectedTab == tabPageLibrary)
                addtolibrary(mfiles);

            if (tabControlInfo.SelectedTab == tabPageCovers)
            {
                // As in the playlist: after the last selected cover, otherwise at the end.
                int ix = listViewCovers.Items.Count;
                if (listViewCovers.SelectedIndices.Count > 0)
                    ix = listViewCovers.SelectedIndices[listViewCovers.SelectedIndices.Count - 1] + 1;

                addtocoversat(ix, mfiles);
            }
        }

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
            copy_Click(sender, e);
            delete_Click(sender, e);
        }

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
            tabControlInfo_SelectedIndexChanged(sender, e);
        }
        #endregion
    }
}
