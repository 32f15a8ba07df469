namespace MusicPlayer
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Imaging;
  using System.IO;
  using System.Windows.Forms;

  public partial class FormMain : Form
  {
    #region Covers and images

    private void showCovers_Click(object sender, EventArgs e)
    {
      Common.stopbackgroundworker(backgroundWorkerGetCovers);
      clearlistview(listViewCovers);
      addtocovers(getselectedfiles());
    }

    private void showimages(string[] mfiles)
    {
      if (putimages(mfiles))
        tabControlInfo.SelectedTab = tabPageImages;
    }

    private void showImages_Click(object sender, EventArgs e)
    {
      showimages(getselectedimagefiles());
    }

    private void searchForCoversToolStripMenuItem_Click(object sender, EventArgs e)
    {
      showcoversearch();
    }

    /// <summary>
    /// A cover is read from the thumbnail cache when its thumbnail is there; null when it fails.
    /// </summary>
    private Bitmap loadthumb(string fpath, bool flcache)
    {
      if (flcache && File.Exists(Common.getthumbpath(fpath)))
        return Common.loadimage(Common.getthumbpath(fpath));
      Bitmap b = Common.loadimage(fpath);
      return b == null ? null : Common.getthumb(b);
    }

    private void getthumbs(BackgroundWorker bw, DoWorkEventArgs e, Stack<BWobjectGetImages> s, bool flcache)
    {
      while (s.Count > 0)
      {
        if (bw.CancellationPending)
        {
          s.Clear();
          e.Cancel = true;
          return;
        }
        BWobjectGetImages tbw = s.Pop();
        string fpath = (string)tbw.lvi.Tag;
        if (fpath != "")
          tbw.bitmap = loadthumb(fpath, flcache);
        bw.ReportProgress(0, tbw);
      }
    }

    /// <summary>
    /// Sets the item's thumbnail; no bitmap gives image 2, the missing image.
    /// </summary>
    private void putthumb(ListViewItem lvi, Bitmap b, Activity a, int max, int left)
    {
      if (b == null)
        lvi.ImageIndex = 2;
      else
      {
        ImageList il = lvi.ListView.LargeImageList;
        il.Images.Add(b);
        lvi.ImageIndex = il.Images.Count - 1;
      }
      // More items may have been queued since the activity started.
      a.progressBar.Maximum = max;
      setprogressbar(a.progressBar, max, max - left);
    }

    private void backgroundWorkerGetCovers_DoWork(object sender, DoWorkEventArgs e)
    {
      getthumbs((BackgroundWorker)sender, e, Common.scovers, true);
    }

    private void backgroundWorkerGetCovers_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      BWobjectGetImages tbw = (BWobjectGetImages)e.UserState;
      putthumb(tbw.lvi, tbw.bitmap, aGetCovers, Common.brscovers, Common.scovers.Count);
    }

    private void backgroundWorkerGetCovers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aGetCovers);
      // Items queued while the worker was finishing start it again.
      Common.brscovers = Common.scovers.Count;
      Common.checkscovers();
    }

    private void backgroundWorkerGetImages_DoWork(object sender, DoWorkEventArgs e)
    {
      getthumbs((BackgroundWorker)sender, e, Common.simages, false);
    }

    private void backgroundWorkerGetImages_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      BWobjectGetImages tbw = (BWobjectGetImages)e.UserState;
      putthumb(tbw.lvi, tbw.bitmap, aGetImages, Common.brsimages, Common.simages.Count);
    }

    private void backgroundWorkerGetImages_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aGetImages);
      Common.brsimages = Common.simages.Count;
      Common.checksimages();
    }

    /// <summary>
    /// Draws the covers in one 100 x 100 thumbnail: 1, 2x2, 3x3 or 4x4 tiles; null for none.
    /// </summary>
    private Bitmap tilecovers(List<Bitmap> lb)
    {
      if (lb.Count == 0)
        return null;
      int n = (int)Math.Ceiling(Math.Sqrt(lb.Count));
      Bitmap b = new Bitmap(100, 100);
      using (Graphics g = Graphics.FromImage(b))
        for (int i = 0; i < lb.Count; i++)
          g.DrawImage(lb[i], i % n * 100 / n, i / n * 100 / n, 100 / n, 100 / n);
      return b;
    }

    private void backgroundWorkerGetBrowseCovers_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker bw = (BackgroundWorker)sender;
      while (Common.sbrowsecovers.Count > 0)
      {
        if (bw.CancellationPending)
        {
          Common.sbrowsecovers.Clear();
          e.Cancel = true;
          return;
        }
        BWobjectGetBrowseCovers tbw = Common.sbrowsecovers.Pop();
        List<Bitmap> lb = new List<Bitmap>();
        for (int i = 0; i < tbw.mfiles.Length; i++)
        {
          MusicFolder folder = Common.library.findfolder(tbw.mfiles[i]);
          Bitmap b = null;
          if (folder != null && folder.coverfile != "")
            b = loadthumb(folder.getabsolutepath(folder.coverfile), true);
          if (b != null)
            lb.Add(b);
        }
        tbw.bitmap = tilecovers(lb);
        bw.ReportProgress(0, tbw);
      }
    }

    private void backgroundWorkerGetBrowseCovers_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      BWobjectGetBrowseCovers tbw = (BWobjectGetBrowseCovers)e.UserState;
      putthumb(tbw.lvi, tbw.bitmap, aGetBrowseCovers, Common.brsbrowsecovers, Common.sbrowsecovers.Count);
    }

    private void backgroundWorkerGetBrowseCovers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aGetBrowseCovers);
      Common.brsbrowsecovers = Common.sbrowsecovers.Count;
      Common.checksbrowsecovers();
    }

    private void backgroundWorkerGetImage_DoWork(object sender, DoWorkEventArgs e)
    {
      e.Result = Common.loadimage((string)e.Argument) ?? Common.loadimage(Common.fpathmissing);
    }

    private void backgroundWorkerGetImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aGetImage);
      putpicture((Bitmap)e.Result);
      timerLoopImages.Start();
    }

    #endregion

    #region Thumbnails and covers export

    private void getcoverfolders(List<MusicFolder> lf, List<MusicFolder> l)
    {
      for (int i = 0; i < lf.Count; i++)
      {
        if (lf[i].coverfile != "")
          l.Add(lf[i]);
        getcoverfolders(lf[i].lfolders, l);
      }
    }

    /// <summary>
    /// Starts worker bw over the folders with a cover in the local or the remote catalogs.
    /// </summary>
    private void startcoversworker(BackgroundWorker bw, ref Activity a, string name, bool flremote)
    {
      if (bw.IsBusy)
      {
        Common.showerror("A previous activity is still running!");
        return;
      }
      List<MusicFolder> l = new List<MusicFolder>();
      for (int i = 0; i < Common.library.lcatalogs.Count; i++)
        if (Common.isfileremote(Common.library.lcatalogs[i].fpath) == flremote)
          getcoverfolders(Common.library.lcatalogs[i].lfolders, l);
      a = Common.activities.add(name, l.Count, true, bw);
      tabControlInfo.SelectedTab = tabPageActivities;
      bw.RunWorkerAsync(l.ToArray());
    }

    private void createThumbnailsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      startcoversworker(backgroundWorkerCreateThumbnails, ref aCreateThumbnails, "Creating thumbnails", false);
    }

    private void downloadRemoteThumbnailsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      startcoversworker(backgroundWorkerDownloadThumbnails, ref aDownloadThumbnails, "Downloading remote thumbnails", true);
    }

    private void exportCoversToWMPToolStripMenuItem_Click(object sender, EventArgs e)
    {
      startcoversworker(backgroundWorkerExportCovers, ref aExportCovers, "Exporting covers", false);
    }

    /// <summary>
    /// One cached thumbnail per cover; a remote cover is downloaded only when its thumbnail is
    /// not cached yet.
    /// </summary>
    private void makethumbnails(BackgroundWorker bw, DoWorkEventArgs e, bool flremote)
    {
      MusicFolder[] af = (MusicFolder[])e.Argument;
      for (int i = 0; i < af.Length; i++)
      {
        if (bw.CancellationPending)
        {
          e.Cancel = true;
          return;
        }
        string fpath = af[i].getabsolutepath(af[i].coverfile);
        string ft = Common.getthumbpath(fpath);
        if (!flremote || !File.Exists(ft))
        {
          Bitmap b = loadthumb(fpath, false);
          if (b == null)
            Common.addtomessages("Problem with file " + fpath + "!");
          else
            using (FileStream fs = File.Create(ft))
              b.Save(fs, ImageFormat.Jpeg);
        }
        bw.ReportProgress(i + 1);
      }
    }

    private void backgroundWorkerCreateThumbnails_DoWork(object sender, DoWorkEventArgs e)
    {
      makethumbnails((BackgroundWorker)sender, e, false);
    }

    private void backgroundWorkerCreateThumbnails_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      setprogressbar(aCreateThumbnails.progressBar, aCreateThumbnails.progressBar.Maximum, e.ProgressPercentage);
    }

    private void backgroundWorkerCreateThumbnails_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aCreateThumbnails);
    }

    private void backgroundWorkerDownloadThumbnails_DoWork(object sender, DoWorkEventArgs e)
    {
      makethumbnails((BackgroundWorker)sender, e, true);
    }

    private void backgroundWorkerDownloadThumbnails_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      setprogressbar(aDownloadThumbnails.progressBar, aDownloadThumbnails.progressBar.Maximum, e.ProgressPercentage);
    }

    private void backgroundWorkerDownloadThumbnails_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aDownloadThumbnails);
    }

    /// <summary>
    /// A folder with music and a cover but no folder.jpg gets the cover copied as a hidden
    /// folder.jpg, which WMP shows as album art.
    /// </summary>
    private void backgroundWorkerExportCovers_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker bw = (BackgroundWorker)sender;
      MusicFolder[] af = (MusicFolder[])e.Argument;
      int br = 0;
      for (int i = 0; i < af.Length; i++)
      {
        if (bw.CancellationPending)
        {
          e.Cancel = true;
          break;
        }
        string fpath = af[i].getabsolutepath("folder.jpg");
        if (af[i].lmusicfiles.Count > 0 && !File.Exists(fpath))
          try
          {
            File.Copy(af[i].getabsolutepath(af[i].coverfile), fpath);
            File.SetAttributes(fpath, FileAttributes.Hidden);
            br++;
          }
          catch (Exception ex)
          {
            Common.addtomessages(ex.Message);
          }
        bw.ReportProgress(i + 1);
      }
      Common.addtomessages(br + " covers exported to WMP");
    }

    private void backgroundWorkerExportCovers_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      setprogressbar(aExportCovers.progressBar, aExportCovers.progressBar.Maximum, e.ProgressPercentage);
    }

    private void backgroundWorkerExportCovers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aExportCovers);
    }

    #endregion
  }
}
