/*
 * Runs the search, browse, covers, current-file, images and missing-covers tabs of the main form,
 * plus the background workers that load thumbnails and export covers. Search and browse both take
 * their candidate paths from the clipboard or from every music file in the library. Search filters
 * them with a Function query. Browse groups them by tags into nested SortedLists whose last level
 * holds List<MusicFile>, and both the tree and the list view flatten that structure through
 * getbrowseobjectfiles. Thumbnails load lazily: DrawItem handlers push jobs onto stacks in Common,
 * workers pop them, and ProgressChanged hands each bitmap to putthumb on the UI thread. Image
 * index 0 marks an item not yet requested, 1 a queued item and 2 a missing image, which is why
 * clearlistview keeps the first three images.
 */
namespace MusicPlayer
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Xml.Serialization;
  using System.IO;
  using System.Web.Services;

  using Microsoft.Win32;

  using WMPLib;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Imaging;


  public partial class FormMain : Form
  {
    #region Helper methods

    private void addtosearch(string[] mfiles)
    {
      // Appends without clearing, so callers that want to replace the results clear listBoxSearch
      // first; BeginUpdate/EndUpdate hold repainting until every path is in.
      listBoxSearch.BeginUpdate();
      for (int i = 0; i < mfiles.Length; i++)
        listBoxSearch.Items.Add(mfiles[i]);
      listBoxSearch.EndUpdate();

      displaysearchcount();
    }

    private string[] getselectedfilesfromsearch()
    {
      return getselectedfilesfromlistbox(listBoxSearch);
    }

    #endregion

    #region Search

    private void displaysearchcount()
    {
      // The tab caption carries the result count, e.g. "Search (12)"; every method that changes
      // listBoxSearch calls this afterwards.
      tabPageSearch.Text = "Search (" + listBoxSearch.Items.Count + ")";
    }

    /// <summary>
    /// An empty query returns at once and leaves the previous results in place; otherwise the list
    /// is rebuilt from scratch.
    /// </summary>
    private void searchfiles() // used also to search for similar files in file attributes
    {
      string query = toolStripSearchComboBoxText.Text;
      if (query == "")
        return;

      listBoxSearch.Items.Clear();
      listBoxSearch.BeginUpdate();

      string[] mfiles=null;
      // Where index 1 takes the candidate paths from the clipboard; any other choice scans every
      // music file in the library.
      if (toolStripSearchComboBoxWhere.SelectedIndex == 1)
        mfiles = Common.getfromclipboard();
      else
      {
        List<string> l = new List<string>();
        Common.library.getmusicfiles(l);
        mfiles = l.ToArray();
      }

      // When the query parses as a plain value rather than an expression, it becomes a
      // case-insensitive substring test on the whole path, so "beatles" matches any path
      // containing "Beatles" in a folder or file name.
      Function f = new Function(query);
      if (f.type == FunctionType.Value)
      {
        query = query.ToLower();
        for (int i = 0; i < mfiles.Length; i++)
          if (mfiles[i].ToLower().IndexOf(query) != -1)
            listBoxSearch.Items.Add(mfiles[i]);
      }
      else
      {
        // Expression queries need tags: paths are resolved to library MusicFile objects, untagged
        // files are skipped, and a file is listed only when the expression yields a boolean true;
        // null or non-boolean results drop the file.
        MusicFile[] amf = Common.library.getmusicfiles(mfiles);
        for (int i = 0; i < amf.Length; i++)
          if (amf[i].mtags != null)
          {
            MusicFile mf = amf[i];
            object o = f.evaluate(mf.mtags);
            if (o != null)
              if (o is bool)
                if ((bool)o)
                  listBoxSearch.Items.Add(mf.folder.getabsolutepath(mf.name));
          }
      }

      listBoxSearch.EndUpdate();

      displaysearchcount();
    }

    private void toolStripSearchButtonSearch_Click(object sender, EventArgs e)
    {
      searchfiles();
    }

    private void putfavoritequeries(ToolStripComboBox tscb, List<string> lq)
    {
      // Replaces the combo's items with the list in its own order.
      tscb.Items.Clear();
      for (int i = 0; i < lq.Count; i++)
        tscb.Items.Add(lq[i]);
    }

    private void toolStripSearchComboBoxText_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == (char)Keys.Enter)
        searchfiles();
    }

    private void toolStripSearchButtonAdvanced_Click(object sender, EventArgs e)
    {
      // The dialog starts from the current query text; on OK its query replaces the combo text,
      // the favourites are reloaded from Options.favoritequeries, and the search runs at once.
      FormAdvancedSearch fas = new FormAdvancedSearch();
      fas.textBoxQuery.Text = toolStripSearchComboBoxText.Text;
      if (fas.ShowDialog() != DialogResult.OK)
        return;

      toolStripSearchComboBoxText.Text = fas.textBoxQuery.Text;
      putfavoritequeries(toolStripSearchComboBoxText, Options.favoritequeries);
      searchfiles();
    }

    #endregion

    #region Browse

    private void listBoxSearch_DoubleClick(object sender, EventArgs e)
    {
      // With nothing selected a double-click does nothing; otherwise the path is passed to
      // playnextfile.
      int ix = listBoxSearch.SelectedIndex;
      if (ix == -1)
        return;
      playnextfile(listBoxSearch.Items[ix].ToString());
    }

    private void selectallinbrowse(bool flselect)
    {
      // panelBrowse being visible means the list view is the active browse view; otherwise the
      // tree is. Deselecting the tree also clears its SelectedNode.
      if (panelBrowse.Visible)
        selectallinlistview(listViewBrowse, flselect);
      else
      {
        selectallintree(treeViewBrowse, flselect);

        if (!flselect)
          treeViewBrowse.SelectedNode = null;
      }
    }

    private int[] parsebrowsequery()
    {
      string query = toolStripBrowseComboBoxQuery.Text;
      if (query == "")
        return null;

      // The separator is the exact, case-sensitive " AND " with its spaces, the same string the
      // tag combo inserts. "Artist AND Album" gives two parts, each of which must be a key of
      // Tags.slnames exactly.
      string[] bq = query.Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
      int[] mix = new int[bq.Length];

      for (int i = 0; i < bq.Length; i++)
      {
        if (!Tags.slnames.Contains(bq[i]))
        {
          // Any unknown part aborts the whole query; a null return tells the caller there is
          // nothing to group.
          Common.showerror("Unrecognized tag: " + bq[i]);
          return null;
        }

        mix[i] = Tags.getnameix(bq[i]);
      }

      // A new valid query goes to position 0 of both the combo and Options.favoritebrowsequeries,
      // so the two lists stay index-aligned for the Delete handler below.
      if (!toolStripBrowseComboBoxQuery.Items.Contains(query))
      {
        toolStripBrowseComboBoxQuery.Items.Insert(0, query);
        Options.favoritebrowsequeries.Insert(0, query);
      }

      return mix;
    }

    private void putfileingroups(MusicFile mf, int[] mix)
    {
      // Descends one level of slgroups per tag index. With tags Artist then Album, a file tagged
      // "X" / "Y" ends up in slgroups["X"]["Y"], a List<MusicFile>.
      SortedList sl = slgroups;
      object obj=null;
      for (int i = 0; i < mix.Length; i++)
      {
        // A missing tag value groups the file under the empty-string key, which sorts first.
        string s = "";
        obj = mf.mtags.getbyindex(mix[i]);
        if (obj != null)
          s = obj.ToString();    
          
        obj = sl[s];
        if (obj == null)
        {
          // Every level but the last is a SortedList; the last is the file list, and the cast
          // after the loop relies on obj being that list.
          if (i < mix.Length - 1)
            obj = new SortedList();
          else
            obj = new List<MusicFile>();

          sl.Add(s, obj);
        }

        if (i < mix.Length - 1)
          sl = (SortedList)obj;
      }
      
      ((List<MusicFile>)obj).Add(mf);
    }

    private void groupfiles(int[] mix)
    {
      // Groups are rebuilt from nothing on each call. Candidates come from the clipboard or the
      // library as in searchfiles, and untagged files are left out of every group.
      slgroups.Clear();

      string[] mfiles = null;
      if (toolStripBrowseComboBoxWhere.SelectedIndex == 1)
        mfiles = Common.getfromclipboard();
      else
      {
        List<string> l = new List<string>();
        Common.library.getmusicfiles(l);
        mfiles = l.ToArray();
      }

      MusicFile[] amf = Common.library.getmusicfiles(mfiles);
      for (int i = 0; i < amf.Length; i++)
        if (amf[i].mtags != null)
          putfileingroups(amf[i], mix);
    }

    private TreeNode createbrowsetreenode(SortedList sl, int ix, ref int br)
    {
      // Builds the node for entry ix and returns through br the total file count beneath it,
      // summed recursively. An artist with albums of 3 and 5 files is shown as "Artist (8)". Tag
      // keeps the subtree so getbrowseobjectfiles can list its files later.
      TreeNode tn = new TreeNode(sl.GetKey(ix).ToString());
      object obj = sl.GetByIndex(ix);        
      if (obj is SortedList)
      {
        SortedList l = (SortedList)obj;
        tn.Tag = l;
        // br arrives from the caller and must be reset before children add to it.
        br = 0;
        for (int i = 0; i < l.Count; i++)
        {
          int lbr=0;
          tn.Nodes.Add(createbrowsetreenode(l, i, ref lbr));
          br += lbr;
        }
      }
      else
      {
        List<MusicFile> l = (List<MusicFile>)obj;
        tn.Tag = l;
        br = l.Count;
      }

      tn.Text = tn.Text + " (" + br + ")";
      return tn;
    }

    private void createbrowsetree()
    {
      treeViewBrowse.Nodes.Clear();

      // The per-node counts are only needed for the node texts, so the root total is discarded.
      int br=0;
      for (int i = 0; i < slgroups.Count; i++)
      {
        treeViewBrowse.Nodes.Add(createbrowsetreenode(slgroups, i, ref br));
      }
    }

    private void createbrowselist()
    {
      // The cover worker is stopped before the items its queued jobs point at are removed.
      Common.stopbackgroundworker(backgroundWorkerGetBrowseCovers);
      listViewBrowse.Items.Clear();

      if (objbrowselist == null)
        return;

      // Only a SortedList level produces items. Each item shows its key and the number of files
      // under it, starts at image 0 so its first draw queues a cover job, and keeps its subtree in
      // Tag.
      if (objbrowselist is SortedList)
      {
        SortedList sl = (SortedList)objbrowselist;
        for (int i = 0; i < sl.Count; i++)
        {
          List<string> l = new List<string>();
          getbrowseobjectfiles(sl.GetByIndex(i), l);
          ListViewItem lvi = listViewBrowse.Items.Add(sl.GetKey(i).ToString() + " (" + l.Count + ")",0);
          lvi.Tag = sl.GetByIndex(i);
        }
      }
    }

    private void initbrowselist()
    {
      // Resets the breadcrumb to the root. The link spans the 5 characters of "Start" and carries
      // slgroups. linkbrowse is the current level's link; it stays out of Links, so the current
      // level is not clickable, until a deeper level is opened.
      linkLabelBrowse.Text = "Start";
      linkLabelBrowse.Links.Clear();
      linkbrowse = new LinkLabel.Link(0, 5, slgroups);
      objbrowselist = slgroups;
      createbrowselist();
    }

    private void toolStripBrowseButtonGroupBy_Click(object sender, EventArgs e)
    {
      // A null result means an empty or invalid query, and the current groups are kept.
      int[] mix = parsebrowsequery();

      if (mix == null)
        return;

      groupfiles(mix);

      // Only the visible view is rebuilt; switching views rebuilds the other one from slgroups.
      if (panelBrowse.Visible)
        initbrowselist();
      else
        createbrowsetree();
    }

    private void refreshbrowsetags()
    {
        // Only a change in the number of tag names triggers a rebuild of the tag combo.
        if (toolStripBrowseComboBoxTags.Items.Count == Tags.slnames.Count)
          return;

        toolStripBrowseComboBoxTags.Items.Clear();
        for (int i = 0; i < Tags.slnames.Count; i++)
          toolStripBrowseComboBoxTags.Items.Add(Tags.slnames.GetKey(i));
    }

    private void toolStripBrowseComboBoxTags_SelectedIndexChanged(object sender, EventArgs e)
    {
      string sel = toolStripBrowseComboBoxTags.SelectedItem.ToString();
      // Appends the chosen tag with the same " AND " separator that parsebrowsequery splits on.
      if (toolStripBrowseComboBoxQuery.Text == "")
        toolStripBrowseComboBoxQuery.Text = sel;        
      else
        toolStripBrowseComboBoxQuery.Text = toolStripBrowseComboBoxQuery.Text + " AND " + sel;
    }

    private void toolStripBrowseButtonClear_Click(object sender, EventArgs e)
    {
      toolStripBrowseComboBoxQuery.Text="";
    }

    private void treeViewBrowse_DoubleClick(object sender, EventArgs e)
    {
      // Replaces the search results with every file under the selected nodes and switches to the
      // search tab.
      listBoxSearch.Items.Clear();
      addtosearch(getselectedfilesfrombrowse());
      tabControlInfo.SelectedTab = tabPageSearch;
    }

    /// <summary>
    /// Flattens a browse object into absolute paths: SortedLists recurse into their values, file
    /// lists add each file, and anything else adds nothing. Taking an IList lets it fill a
    /// List&lt;string&gt; or a ListBox's item collection directly.
    /// </summary>
    private void getbrowseobjectfiles(object obj, IList il)
    {
      if (obj is SortedList)
      {
        SortedList sl = (SortedList)obj;
        for (int i = 0; i < sl.Count; i++ )
          getbrowseobjectfiles(sl.GetByIndex(i), il);
      }

      if (obj is List<MusicFile>)
      {
        List<MusicFile> l = (List<MusicFile>)obj;
        for (int i = 0; i < l.Count; i++)
          il.Add(l[i].folder.getabsolutepath(l[i].name));
      }
    }

    private string[] getselectedfilesfrombrowse()
    {
      List<string> l = new List<string>();

      // In list mode each selected item's Tag is expanded; in tree mode only the nodes returned by
      // gethighestselectednodes are.
      if (panelBrowse.Visible)
      {
        for (int i = 0; i < listViewBrowse.SelectedItems.Count; i++)
          getbrowseobjectfiles(listViewBrowse.SelectedItems[i].Tag, l);
      }
      else
      {
        List<TreeNode> ltn = gethighestselectednodes(treeViewBrowse);
        for (int i = 0; i < ltn.Count; i++)
          getbrowseobjectfiles(ltn[i].Tag, l);
      }

      return l.ToArray();
    }

    private void listViewBrowse_DoubleClick(object sender, EventArgs e)
    {
      if (listViewBrowse.SelectedItems.Count == 0)
        return;

      // Only the first selected item counts. A SortedList descends one level, and a file list,
      // which is what the deepest level holds, sends its files to the search tab.
      string t = listViewBrowse.SelectedItems[0].Text;
      object obj = listViewBrowse.SelectedItems[0].Tag;
      if (obj is SortedList)
      {
        // The link of the level being left becomes clickable. The new link starts after " \ " and
        // covers the item text including its count: "Start" becomes "Start \ " (8 characters), so
        // "Rock (12)" gets a link starting at 8 with length 9.
        linkLabelBrowse.Links.Add(linkbrowse);
        linkLabelBrowse.Text = linkLabelBrowse.Text + " \\ ";
        linkbrowse = new LinkLabel.Link(linkLabelBrowse.Text.Length, t.Length, obj);
        linkLabelBrowse.Text = linkLabelBrowse.Text + t;
        objbrowselist = obj;
        createbrowselist();
      }
      else
      {
        if (obj is List<MusicFile>)
        {
          listBoxSearch.Items.Clear();
          getbrowseobjectfiles(obj, listBoxSearch.Items);
          displaysearchcount();
          tabControlInfo.SelectedTab = tabPageSearch;
        }
      }
    }

    private void listViewBrowse_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      // Default drawing is kept; only an item's first draw at image 0 queues a job and moves it to
      // image 1, so each item is requested once.
      e.DrawDefault = true;
      if (e.Item.ImageIndex == 0)
        if (e.Item.Tag != null)
        {
          e.Item.ImageIndex = 1;
          BWobjectGetBrowseCovers tbw = new BWobjectGetBrowseCovers();
          tbw.lvi = e.Item;
          List<string> il = new List<string>();
          getbrowseobjectfiles(e.Item.Tag, il);
          // Only the first 16 folders are kept, matching the 4x4 grid that tilecovers draws at
          // most.
          string[] mfo = getfilesfolders(il.ToArray());
          if (mfo.Length > 16)
          {
            string[] ts = new string[16];
            Array.Copy(mfo, ts, 16);
            mfo = ts;
          }
          tbw.mfo = mfo;
          Common.sbrowsecovers.Push(tbw);
          // brsbrowsecovers counts queued jobs and becomes the progress bar maximum in putthumb.
          Common.brsbrowsecovers++;
          Common.checksbrowsecovers();
        }
    }

    private void linkLabelBrowse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Mono's LinkLabel keeps the index of the last pressed link and fails on losing the focus, and on the
      // next press, once that index is past its links. Tabbing in from the list view, while all links are
      // still there, sets it to the first link, which every click but Start keeps; then the focus leaves.
      panelBrowse.SelectNextControl(listViewBrowse, true, true, false, false);
      // The clicked link's level becomes current. Its data replaces objbrowselist and it becomes
      // linkbrowse again, so it is removed from Links together with every link after it.
      listViewBrowse.Focus();
      objbrowselist = e.Link.LinkData;
      linkbrowse = e.Link;
      for (int i = 0; i < linkLabelBrowse.Links.Count; i++)
        if (linkLabelBrowse.Links[i].Start >= e.Link.Start)
        {
          // i is stepped back after RemoveAt so the entry that shifts into position i is still
          // checked.
          linkLabelBrowse.Links.RemoveAt(i);
          i--;
        }

      // Cuts the text after the clicked link. Clicking "Rock (12)" in "Start \ Rock (12) \ Band
      // (5)" leaves "Start \ Rock (12)"; clicking the last part leaves the text unchanged.
      if (e.Link.Start + e.Link.Length < linkLabelBrowse.Text.Length)
        linkLabelBrowse.Text = linkLabelBrowse.Text.Remove(e.Link.Start + e.Link.Length);
      createbrowselist();
    }

    private void toolStripBrowseButtonShow_Click(object sender, EventArgs e)
    {
      if (panelBrowse.Visible)
      {
        // Leaving list view stops its cover worker and drops its items and loaded thumbnails;
        // entering list view clears the tree and restarts at Start. The button always names the
        // view it will switch to.
        Common.stopbackgroundworker(backgroundWorkerGetBrowseCovers);
        toolStripBrowseButtonShow.Text = "Show list";
        panelBrowse.Visible = false;
        clearlistview(listViewBrowse);
        treeViewBrowse.Visible = true;
        createbrowsetree();
      }
      else
      {
        toolStripBrowseButtonShow.Text = "Show tree";
        treeViewBrowse.Visible = false;
        treeViewBrowse.Nodes.Clear();
        panelBrowse.Visible = true;
        initbrowselist();
      }
    }

    private void toolStripBrowseComboBoxQuery_KeyDown(object sender, KeyEventArgs e)
    {
      // Delete only acts while the drop-down is open. It removes the highlighted favourite at the
      // same index from the combo and from Options.favoritebrowsequeries, relying on
      // parsebrowsequery inserting into both at 0.
      if (e.KeyCode == Keys.Delete)
        if (toolStripBrowseComboBoxQuery.DroppedDown)
        {
          int ix = toolStripBrowseComboBoxQuery.SelectedIndex;
          if (ix == -1)
            return;
          toolStripBrowseComboBoxQuery.Items.RemoveAt(ix);
          Options.favoritebrowsequeries.RemoveAt(ix);
        }
    }

    #endregion

    #region Covers

    private void displaycoverscount()
    {
      tabPageCovers.Text = "Covers (" + listViewCovers.Items.Count + ")";
    }

    private void addtocovers(string[] mfiles)
    {
      addtocoversat(listViewCovers.Items.Count, mfiles);
    }

    private void addtocoversat(int ix, string[] mfiles)
    {
      // Files are turned into their folders by getfilesfolders, and one cover item is inserted per
      // folder starting at ix, so a run keeps its order.
      string[] mfo = getfilesfolders(mfiles);

      tabControlInfo.SelectedTab = tabPageCovers;
      listViewCovers.BeginUpdate();
      for (int i = 0; i < mfo.Length; i++)
      {
        ListViewItem lvi = listViewCovers.Items.Insert(ix+i, mfo[i], 0);
        // An empty Tag means no cover: getthumbs skips loading it and putthumb then shows image 2.
        // Folders known to the library with a cover file get the cover's absolute path instead.
        lvi.Tag = "";

        MusicFolder folder = Common.library.findfolder(mfo[i]);
        if (folder != null)
          if (folder.coverfile != "")
            lvi.Tag = folder.getabsolutepath(folder.coverfile);
      } 
      listViewCovers.EndUpdate();
      displaycoverscount();
      // Lets pending messages run, including paints, whose DrawItem events queue the thumbnail
      // jobs.
      Application.DoEvents();
    }

    private void deleteselectedcovers()
    {
      // Pumps messages until the covers worker finishes, since its ProgressChanged calls run on
      // this thread and would otherwise be writing to items being removed.
      while (backgroundWorkerGetCovers.IsBusy)
        Application.DoEvents();

      listViewCovers.BeginUpdate();
      while (listViewCovers.SelectedIndices.Count > 0)
      {
        // Takes the last entry of SelectedIndices each time and repeats until none is left, so
        // removals never shift an index still waiting to be removed.
        int ix = listViewCovers.SelectedIndices[listViewCovers.SelectedIndices.Count - 1];
        listViewCovers.Items.RemoveAt(ix);
      }
      listViewCovers.EndUpdate();
      displaycoverscount();
    }

    private void selectallinlistview(ListView lv, bool flselect)
    {
      for (int i = 0; i < lv.Items.Count; i++)
        lv.Items[i].Selected = flselect;
      // Focus lets the list view show the new selection.
      lv.Focus();
    }

    private string[] getselectedfilesfromcovers()
    {
      List<string> l = new List<string>();

      for (int ix = 0; ix < listViewCovers.SelectedItems.Count; ix++)
      {
        // Each cover item's text is a folder path; folders not found in the library add no files.
        string fo = listViewCovers.SelectedItems[ix].Text;
        MusicFolder folder = Common.library.findfolder(fo);
        if (folder != null)
          folder.getmusicfiles(l);
      }

      return l.ToArray();
    }

    private void listViewCovers_DoubleClick(object sender, EventArgs e)
    {
      makeplaylist();
    }

    private void listViewCovers_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      e.DrawDefault = true;
      // Cover items always carry a Tag (a path or ""), so each is queued exactly once, on its
      // first draw, onto Common.scovers.
      if (e.Item.ImageIndex == 0)
        if (e.Item.Tag != null)
        {
          e.Item.ImageIndex = 1;
          BWobjectGetImages tbw = new BWobjectGetImages();
          tbw.lvi = e.Item;
          Common.scovers.Push(tbw);
          Common.brscovers++;
          Common.checkscovers();
        }
    }

    #endregion

    #region Controls

    #region Current file

    private void displaycurrentfilecount()
    {
      tabPageCurrentFile.Text = "Current file (" + listViewFileAttributes.Items.Count + ")";
    }

    private void adjustfullscreen(IWMPMedia3 m)
    {
      // Video hides the cover form formca and goes full screen if that form was showing; any other
      // media leaves full screen and shows formca again. Video with formca hidden changes nothing.
      if (Common.mediatype(m) == "video")
      {
        if (formca.Visible)
        {
          formca.Hide();
          axWindowsMediaPlayer1.fullScreen = true;
        }
      }
      else
        if (axWindowsMediaPlayer1.fullScreen)
        {
          axWindowsMediaPlayer1.fullScreen = false;
          Application.DoEvents(); // something needs to brush all events before it shows the form on screen
          formca.Show();
        }
    }

    private void fixformtitles()
    {
      string t = filepath;
      // Keeps only the last 60 characters: a 75-character path becomes "..." plus its final 60.
      // The formim window copies the same title.
      if (t.Length > 60)
        t = "..." + t.Substring(t.Length - 60);
      Text = "Music Player - " + t;
      formim.Text = Text;
    }

    private void selectincontrols(int ix)
    {
      // ix is -1 when findfilepath found no playlist match, and the play log is then left alone.
      if (ix != -1)
      {
        listBoxPlayLog.ClearSelected();
        listBoxPlayLog.SelectedIndex = ix;
        positionitemincenter(listBoxPlayLog, ix);
      }

      listBoxPlaylist.ClearSelected();      
      // FindStringExact gives -1 when filepath is not in the playlist, which leaves the playlist
      // with no selection.
      ix = listBoxPlaylist.FindStringExact(filepath);
      listBoxPlaylist.SelectedIndex = ix;
      positionitemincenter(listBoxPlaylist, ix);
    }

    private bool getfiletags(IWMPMedia3 m)
    {
      MusicTags mt=null;
      // With a media object the tags come from the player; with null they come from the library
      // catalog, where a file outside the library returns false and an untagged one shows no tags.
      if (m!=null)
        mt = Tags.getalltags(m);
      else
      {
        MusicFile[] amf=Common.library.getmusicfiles(new string[] { filepath });
        if (amf.Length==0)
        {
          Common.showerror("File " + filepath + " is not in the library!");
          return false;
        }

        if (amf[0].mtags == null)
          mt = new MusicTags();
        else
          mt = amf[0].mtags;
      }

      listViewFileAttributes.Items.Clear();
      // Rows are File, Duration (only with player media), then every tag index present, named from
      // Tags.lnames. searchforsimilarfiles reads each row's first column as the name and its
      // second as the value.
      listViewFileAttributes.Items.Add(new ListViewItem(new string[] { "File", filepath }));
      if (m != null)
        listViewFileAttributes.Items.Add(new ListViewItem(new string[] { "Duration", m.durationString }));
      int[] aix = mt.getallindices();
      for (int i = 0; i < aix.Length; i++)            
        listViewFileAttributes.Items.Add(new ListViewItem(new string[] { Tags.lnames[aix[i]], mt.getbyindex(aix[i]) }));

      listViewFileAttributes.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
      displaycurrentfilecount();

      return true;
    }

    #endregion

    #region Images

    private void addfileimages(string[] mfiles)
    {
      listViewImages.BeginUpdate();
      for (int i = 0; i < mfiles.Length; i++)
      {
        // Tag holds the path so DrawItem queues the item; an empty path loads nothing and ends up
        // at the missing image.
        ListViewItem lvi = listViewImages.Items.Add(mfiles[i],0);
        lvi.Tag = mfiles[i];        
      }
      listViewImages.EndUpdate();
      displayimagescount();
    }

    private void clearlistview(ListView lv)
    {    
      lv.Items.Clear();
      ImageList il = lv.LargeImageList;
      // Indices 0 to 2 are the fixed state images; every loaded thumbnail was appended after them
      // and is removed here.
      while (il.Images.Count > 3)
        il.Images.RemoveAt(il.Images.Count - 1);
    }

    private bool putimages(string[] mfiles)
    {          
      // More than 1000 images asks for confirmation. Declining returns false and leaves the
      // current images and history untouched.
      if (mfiles.Length > 1000)
        if (MessageBox.Show(mfiles.Length + " images are to be displayed, which may result in slow performance.\r\nDo you want to proceed?","Warning",MessageBoxButtons.YesNo) != DialogResult.Yes)
          return false;        

      Common.stopbackgroundworker(backgroundWorkerGetImages);
      clearlistview(listViewImages);
      displayimagescount();
      addfileimages(mfiles);            
      Application.DoEvents();
      timerTextOverlay.Stop();
      // Stop then Start restarts the overlay timer's interval from now.
      timerTextOverlay.Start();
      clearimageslog();
      ixcurrentimage=-1;
      // The history is reset to empty first, so the first image becomes its only entry.
      displayimage(0,false);
      return true;
    }

    private void putfolderimages(string fo)
    {
      // Nothing is rebuilt when updating is off or the folder is already shown, but the overlay
      // restarts and the cover is put regardless.
      if ((!checkBoxUpdateImages.Checked) || (fo == imagesfolder))
      {
        timerTextOverlay.Stop();
        timerTextOverlay.Start();
        putcoverart(); // put cover anyway
        return; 
      }

      List<string> l = new List<string>();
      // The leading empty entry survives only when the folder is unknown or has no cover file;
      // displayimage shows Common.fpathmissing for it.
      l.Add("");

      MusicFolder folder = Common.library.findfolder(fo);
      if (folder != null)
      {
        folder.getimagefiles(l, Options.childimages, Options.parentimages);
        if (folder.coverfile != "")
          l.RemoveAt(0);
      }

      // imagesfolder changes only when putimages goes ahead, so a declined folder is offered again
      // next time.
      if (putimages(l.ToArray()))
        imagesfolder = fo; 
    }

    private string findfilepath(IWMPMedia3 m, ref int ix) // when duplicates are in the playlist
    {
      // Searching from the end picks the last identical entry when the same media appears more
      // than once. The path is read from listBoxPlayLog at the matching index, and ix stays -1
      // when nothing matches.
      ix = -1;

      for (int i = axWindowsMediaPlayer1.currentPlaylist.count-1; i >= 0; i--)
        if (m.isIdentical[axWindowsMediaPlayer1.currentPlaylist[i]])
        {
          ix = i;
          break;
        }

      if (ix >= 0) // found
        return listBoxPlayLog.Items[ix].ToString();

      // not found
      return m.sourceURL;
    }

    private void getfileinfo()
    {
      IWMPMedia3 m = (IWMPMedia3)axWindowsMediaPlayer1.currentMedia;
      int ix = -1;
      string fpath = findfilepath(m, ref ix);
      // The same path as before returns at once, so repeated player events for one file cost
      // nothing.
      if (fpath == filepath)
        return;

      // filepath is set first because every following step reads it.
      filepath = fpath;
      adjustfullscreen(m);
      selectincontrols(ix);
      fixformtitles();
      getfiletags(m);
      toolStripCurrentFileButtonShow.Text = "Show tags from catalog";
      putfolderimages(Common.getfolder(filepath));
    }

    private void toolStripCurrentFileButtonShow_Click(object sender, EventArgs e)
    {
      // The button text doubles as the state: it names the source the next click switches to. A
      // failed catalog lookup leaves it unchanged.
      if (toolStripCurrentFileButtonShow.Text == "Show tags from catalog")
      {        
        if (!getfiletags(null))
          return;
        toolStripCurrentFileButtonShow.Text = "Show tags from WMP";
      }
      else
      {
        getfiletags(((IWMPMedia3)axWindowsMediaPlayer1.currentMedia));
        toolStripCurrentFileButtonShow.Text = "Show tags from catalog";
      }
    }

    private void searchforsimilarfiles()
    {
      if (listViewFileAttributes.SelectedItems.Count == 0) return;

      // Builds one equality per selected row joined by " AND ": rows Artist/X and Album/Y give
      // Artist = "X" AND Album = "Y", which searchfiles evaluates as an expression.
      string query = "";
      for (int i = 0; i < listViewFileAttributes.SelectedItems.Count; i++ )
      {
        ListViewItem lvi=listViewFileAttributes.SelectedItems[i];
        if (query != "")
          query = query + " AND ";
        query = query + lvi.Text + " = \"" + lvi.SubItems[1].Text + "\"";
      }

      tabControlInfo.SelectedTab = tabPageSearch;
      toolStripSearchComboBoxText.Text = query;
      searchfiles();
    }

    private void toolStripCurrentFileButtonSearchForSimilar_Click(object sender, EventArgs e)
    {
      searchforsimilarfiles();
    }

    private void listViewFileAttributes_DoubleClick(object sender, EventArgs e)
    {
      searchforsimilarfiles();
    }

    #region Images

    private void displayimagescount()
    {
      tabPageImages.Text = "Images (" + listViewImages.Items.Count + ")";
    }

    private void clearimageslog()
    {
      limageslog.Clear();      
      // A position of -1 means there is no history yet.
      posimageslog = -1;    
    }

    private int chooseimage()
    {
      int ix;
    // Random mode redraws until it differs from the current index, which needs two or more images
    // or a current index outside the list; displayimage returns before this when the only image is
    // already shown.
    if (Options.imagesrandomorder)
    {
     do
       ix = ra.Next(listViewImages.Items.Count);
     while (ix == ixcurrentimage);
    }
    else
    {
      // Sequential mode wraps round: with 5 images, current index 4 gives 0.
      ix=ixcurrentimage+1;
      if (ix==listViewImages.Items.Count)
        ix=0;
    }              

      return ix;
    }

    public void displayimage(int iximage,bool flprev)
    {      
      if (listViewImages.Items.Count == 0)
        return;

      // A single image already shown is not reloaded.
      if (listViewImages.Items.Count == 1)
        if (ixcurrentimage == 0)
          return; // don't proceed with only one image!

      if (iximage != -1) // called with given ix
      {
        ixcurrentimage = iximage;
        // A given index is appended to the history and the position moves to its end.
        limageslog.Add(ixcurrentimage);
        posimageslog=limageslog.Count-1;
      }
      else
        if (flprev)
        {         

          // Previous steps back through the history and stops at its first entry. With log [0,3,1]
          // at position 2, Previous shows 3 at position 1; Next then replays 1, and a further Next
          // picks a new image and appends it.
          if (limageslog.Count == 0)
            return;
          if (posimageslog == 0)
            return;

          posimageslog--;
          ixcurrentimage = limageslog[posimageslog];
        }
        else // next
        {
          if ((posimageslog != -1) && (posimageslog < limageslog.Count - 1)) // there is a log, but it is out of position
          {
            posimageslog++;
            ixcurrentimage = limageslog[posimageslog];
          }
          else // choose a new image
          {
            ixcurrentimage = chooseimage();
            limageslog.Add(ixcurrentimage);
            posimageslog = limageslog.Count - 1;
          }
        }

      // The loop timer is paused while the picture loads and restarted in
      // backgroundWorkerGetImage_RunWorkerCompleted, so each loop interval counts from when the
      // image appears.
      timerLoopImages.Stop();
      // The previous load is stopped first because RunWorkerAsync throws while the worker is still
      // busy.
      Common.stopbackgroundworker(backgroundWorkerGetImage);
      string s = listViewImages.Items[ixcurrentimage].Text;
      if (s == "")
        s = Common.fpathmissing;
      // Registered with -1 as its total; the activity is removed when the load completes.
      aGetImage = Common.activities.add("Retrieving image file " + s, -1, true, backgroundWorkerGetImage);
      backgroundWorkerGetImage.RunWorkerAsync(s); 

      listViewImages.Items[ixcurrentimage].Selected=true;
      listViewImages.EnsureVisible(ixcurrentimage);
    }    

    private void pictureBoxImages_Click(object sender, EventArgs e)
    {
      displayimage(-1, false);
    }

    private void timerLoopImages_Tick(object sender, EventArgs e)
    {
      // The timer keeps ticking while looping is paused; ticks just do nothing.
      if (Options.loopimages)
        displayimage(-1,false);
    }

    private void pictureBoxImages_SizeChanged(object sender, EventArgs e)
    {
      // Refits the current picture to the new box size.
      putimageinpicturebox(picture, pictureBoxImages);
    }

    private void listViewImages_Click(object sender, EventArgs e)
    {
      if (listViewImages.SelectedIndices.Count == 0)
        return;

      // Jumping to a clicked image adds it to the history like any given index.
      displayimage(listViewImages.SelectedIndices[0],false);
    }

    private void listViewImages_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
      e.DrawDefault = true;
      // Same one-time queuing as the covers list, onto Common.simages.
      if (e.Item.ImageIndex == 0)
        if (e.Item.Tag != null)
        {
          e.Item.ImageIndex = 1;
          BWobjectGetImages tbw = new BWobjectGetImages();
          tbw.lvi = e.Item;
          Common.simages.Push(tbw);
          Common.brsimages++;
          Common.checksimages();
        }
    }

    private void toolStripImagesButtonPrevious_Click(object sender, EventArgs e)
    {
      Common.formmain.displayimage(-1, true);
    }

    private void toolStripImagesButtonNext_Click(object sender, EventArgs e)
    {
      Common.formmain.displayimage(-1,false);
    }

    private void toolStripImagesButtonPauseLooping_Click(object sender, EventArgs e)
    {
      // Only the flag changes; timerLoopImages_Tick reads it on each tick.
      Options.loopimages = !Options.loopimages;
    }

    #endregion

    #region MissingCovers

    private void displaymissingcoverscount()
    {
      tabPageMissingCovers.Text = "Missing covers (" + listBoxMissingCovers.Items.Count + ")";
    }    

    private string[] getselectedfilesfrommissingcovers()
    {
      List<string> l = new List<string>();

      for (int ix = 0; ix < listBoxMissingCovers.SelectedItems.Count; ix++)
      {
        // Each entry is a folder path; folders not found in the library add no files.
        string fo = listBoxMissingCovers.SelectedItems[ix].ToString();
        MusicFolder folder = Common.library.findfolder(fo);
        if (folder != null)
          folder.getmusicfiles(l);
      }

      return l.ToArray();
    }

    private void selectallinmissingcovers(bool flselect)
    {
      selectallinlistbox(listBoxMissingCovers, flselect);
    }

    private void removefrommissingcovers(IList il)
    {
      for (int i = 0; i < il.Count; i++)
        listBoxMissingCovers.Items.Remove(il[i].ToString());
      displaymissingcoverscount();
    }

    private string[] splitpaths(string fo)
    {
      List<string> l = new List<string>();
      // Walks from the folder up to the root, deepest part first: "C:\Music\Artist\Album" gives
      // Album, Artist, Music, C:\. At a root, GetFileName returns "", so the whole root is kept,
      // and GetDirectoryName of a root returns null, which ends the loop.
      for (; (fo != null) && (fo != ""); fo = Path.GetDirectoryName(fo))
      {
        string s = Path.GetFileName(fo);
        if (s == "")
          s = fo;
        l.Add(s);
      }

      return l.ToArray();
    }

    private void showcoversearch()
    {
      formcs.fpathcover = "";
      formcs.listBoxTerms.Items.Clear();
      if (listBoxMissingCovers.SelectedItems.Count > 0)
      {
        string s = listBoxMissingCovers.SelectedItems[0].ToString();
        // The target cover path is the selected folder plus Options.coverfilename, and the
        // folder's path parts become the search terms.
        formcs.fpathcover = s + "\\" + Options.coverfilename;
        string[] ans = splitpaths(s);
        for (int i = 0; i < ans.Length; i++)
          formcs.listBoxTerms.Items.Add(ans[i]);
      }

      formcs.ShowDialog();
      // The search counts as a success only when the dialog left a path and a file exists there.
      // The folder then leaves the missing list, and the library folder records the cover name
      // before its catalog is saved.
      if (formcs.fpathcover != "")
        if (File.Exists(formcs.fpathcover))
        {
          listBoxMissingCovers.Items.Remove(listBoxMissingCovers.SelectedItems[0]);
          displaymissingcoverscount();

          MusicFolder folder = Common.library.findfolder(Common.getfolder(formcs.fpathcover));
          if (folder != null)
          {
            folder.coverfile = Options.coverfilename;
            folder.catalog.save();
          }
        }
    }

    private void toolStripMissingCoversButtonSearchForCovers_Click(object sender, EventArgs e)
    {
      showcoversearch();
    }

    private void listBoxMissingCovers_DoubleClick(object sender, EventArgs e)
    {
      showcoversearch();
    }

    #endregion

    #endregion

    #endregion

    #region Covers and images

    private void showCovers_Click(object sender, EventArgs e)
    {
      // The worker is stopped before the list is cleared so no thumbnail arrives for a removed
      // item.
      Common.stopbackgroundworker(backgroundWorkerGetCovers);
      clearlistview(listViewCovers);
      addtocovers(getselectedfiles());
    }

    private void showimages(string[] mfiles)
    {
      // The tab only switches when putimages went ahead.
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
      // A cached thumbnail is returned as stored. Otherwise the full image is loaded, reduced by
      // Common.getthumb and disposed by the using block, so only the thumbnail is kept.
      if (flcache && File.Exists(Common.getthumbpath(fpath)))
        return Common.loadimage(Common.getthumbpath(fpath));
      using (Bitmap b = Common.loadimage(fpath))
        return b == null ? null : Common.getthumb(b);
    }

    private void getthumbs(BackgroundWorker bw, DoWorkEventArgs e, Stack<BWobjectGetImages> s, bool flcache)
    {
      // Runs on the worker thread. The stack is last-in first-out, so the most recently drawn
      // items load first. Cancellation empties the stack so dropped jobs never run later.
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
        // An empty Tag leaves bitmap null, which putthumb turns into the missing image.
        if (fpath != "")
          tbw.bitmap = loadthumb(fpath, flcache);
        // Each result goes back through ReportProgress so list view changes happen on the UI
        // thread.
        bw.ReportProgress(0, tbw);
      }
    }

    /// <summary>
    /// Sets the item's thumbnail; no bitmap gives image 2, the missing image.
    /// </summary>
    private void putthumb(ListViewItem lvi, Bitmap b, Activity a, int max, int left)
    {
      // A loaded thumbnail is appended to the list view's image list and the item points at its
      // new last index.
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
      // The bar shows finished jobs out of all jobs queued: with 10 queued and 4 left it reads 6
      // of 10.
      setprogressbar(a.progressBar, max, max - left);
    }

    private void backgroundWorkerGetCovers_DoWork(object sender, DoWorkEventArgs e)
    {
      // Covers read cached thumbnails when present.
      getthumbs((BackgroundWorker)sender, e, Common.scovers, true);
    }

    private void backgroundWorkerGetCovers_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      BWobjectGetImages tbw = (BWobjectGetImages)e.UserState;
      putthumb(tbw.lvi, tbw.bitmap, aGetCovers, Common.brscovers, Common.scovers.Count);
    }

    private void backgroundWorkerGetCovers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // The activity is removed before the counter is reset.
      Common.activities.remove(aGetCovers);
      // Items queued while the worker was finishing start it again.
      Common.brscovers = Common.scovers.Count;
      Common.checkscovers();
    }

    private void backgroundWorkerGetImages_DoWork(object sender, DoWorkEventArgs e)
    {
      // Image lists never use the cache, so every full image file is read.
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
      // Same restart rule as for covers: the counter drops to the jobs still waiting.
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
      // n is the grid side: 5 covers give n = 3. Integer arithmetic multiplies before dividing, so
      // tile 4 sits at column 1, row 1, at x = y = 100 / 3 = 33, with 33-pixel sides.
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
        // Each job loads the cached thumbnail of each folder's cover. Unknown folders, folders
        // without a cover and failed loads are skipped, and a job with no covers gets null and so
        // the missing image.
        BWobjectGetBrowseCovers tbw = Common.sbrowsecovers.Pop();
        List<Bitmap> lb = new List<Bitmap>();
        for (int i = 0; i < tbw.mfo.Length; i++)
        {
          MusicFolder folder = Common.library.findfolder(tbw.mfo[i]);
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
      // Resets the counter to the jobs still waiting and calls Common.checksbrowsecovers, as the
      // covers worker does.
      Common.brsbrowsecovers = Common.sbrowsecovers.Count;
      Common.checksbrowsecovers();
    }

    private void backgroundWorkerGetImage_DoWork(object sender, DoWorkEventArgs e)
    {
      // A failed load falls back to the missing-image file.
      e.Result = Common.loadimage((string)e.Argument) ?? Common.loadimage(Common.fpathmissing);
    }

    private void backgroundWorkerGetImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      Common.activities.remove(aGetImage);
      putpicture((Bitmap)e.Result);
      // Restarts the loop timer that displayimage stopped.
      timerLoopImages.Start();
    }

    #endregion

    #region Thumbnails and covers export

    private void getcoverfolders(List<MusicFolder> lf, List<MusicFolder> l)
    {
      // Depth-first, each folder before its subfolders; only folders with a cover file are
      // collected.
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
      // Refuses to start while the same worker is running. Otherwise the activity total is the
      // folder count, and each worker reports i + 1 as folders are done.
      if (bw.IsBusy)
      {
        Common.showerror("A previous activity is still running!");
        return;
      }
      List<MusicFolder> l = new List<MusicFolder>();
      // Catalogs are split into local and remote by Common.isfileremote on the catalog path.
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
        string fpaththumb = Common.getthumbpath(fpath);
        // Local covers always get a fresh thumbnail, overwriting any old one; remote ones are
        // fetched only when no thumbnail exists yet.
        if (!flremote || !File.Exists(fpaththumb))
        {
          Bitmap b = loadthumb(fpath, false);
          // A cover that fails to load is logged and leaves no thumbnail file.
          if (b == null)
            Common.addtomessages("Problem with file " + fpath + "!");
          else
            using (FileStream fs = File.Create(fpaththumb))
              b.Save(fs, ImageFormat.Jpeg);
        }
        // Progress counts every folder visited, skipped ones included.
        bw.ReportProgress(i + 1);
      }
    }

    private void backgroundWorkerCreateThumbnails_DoWork(object sender, DoWorkEventArgs e)
    {
      makethumbnails((BackgroundWorker)sender, e, false);
    }

    private void backgroundWorkerCreateThumbnails_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // ProgressPercentage carries a folder count, not a percentage; the maximum was set to the
      // folder total when the activity was created.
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
        // Folders without music files, or that already have a folder.jpg, are skipped; a copy or
        // attribute failure is logged and the loop moves on.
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
      // The count is posted even after a cancel, since the loop leaves with break rather than
      // return.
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
