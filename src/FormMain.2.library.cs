using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormMain : Form
    {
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
                abw[ix].mc.load();
                if (abw.Length > 1)
                    backgroundWorkerLoadCatalogs.ReportProgress(ix + 1);
            }

            e.Result = abw;
        }

        private void backgroundWorkerLoadCatalogs_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            setprogressbar(aLoadCatalogs.progressBar, aLoadCatalogs.progressBar.Maximum, e.ProgressPercentage);
        }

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
                    TreeNode tnold = bw.parentnode.Nodes[bw.ix];
                    lfo[lfo.IndexOf((MusicFolder)tnold.Tag)] = bw.folder;
                    bool flselected = tnold == treeViewLibrary.SelectedNode;
                    bw.parentnode.Nodes.RemoveAt(bw.ix);
                    bw.parentnode.Nodes.Insert(bw.ix, tn);

                    if (flselected)
                        treeViewLibrary.SelectedNode = tn;
                }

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
            while (Common.smusicfiles.Count > 0 && !backgroundWorkerGetTags.CancellationPending)
            {
                Common.smusicfiles.Pop().process();
                backgroundWorkerGetTags.ReportProgress(Common.brsmusicfiles - Common.smusicfiles.Count);
            }
        }

        private void backgroundWorkerGetTags_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            setprogressbar(aGetTags.progressBar, Common.brsmusicfiles, e.ProgressPercentage);
        }

        private void backgroundWorkerGetTags_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Common.activities.remove(aGetTags);
            // Files left by a cancel stay queued and count in the next run.
            Common.brsmusicfiles = Common.smusicfiles.Count;
            Common.library.savecatalogsifneeded();
            treeViewLibrary_AfterSelect(treeViewLibrary, null);
        }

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
            selectedfile.name = path.Substring(fo.Length).TrimStart('\\', '/');
            tabControlInfo.SelectedTab = tabPageLibrary;
            treeViewLibrary.SelectedNode = null;
            treeViewLibrary.SelectedNode = tn;
            tn.EnsureVisible();
        }

        private void findInLibrary_Click(object sender, EventArgs e)
        {
            string[] mfiles = getselectedfiles();
            if (mfiles.Length == 0)
                return;

            findinlibrary(mfiles[0], tabControlInfo.SelectedTab == tabPageImages ?
                                     FindTypes.imagefile : FindTypes.musicfile);
        }
    }
}
