/*
 * Holds the top-level folders of one catalog file, loads them from that file and saves them back
 * as compressed XML. Queries for files, totals, folder lookup, tree building and missing-cover
 * search all hand off to each top-level folder in list order. load replaces lfolders with one
 * MusicFolder per Folder element. save writes every folder under a new Catalog root and then
 * clears flneedssaving. mloc ties the catalog to a location from Options, chosen by name.
 */
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace MusicPlayer
{
  public class MusicCatalog
  {
    public string fpath = "";
    public List<MusicFolder> lfolders = new List<MusicFolder>();
    public MusicLocation mloc=null;
    public bool flneedssaving = false;

    public MusicCatalog(string fpath)
    {
      this.fpath = fpath;
    }

    /// <summary>
    /// Takes the first entry in Options.locations whose name matches exactly. If no entry matches,
    /// mloc keeps whatever value it had before.
    /// </summary>
    public void setlocationbyname(string locname)
    {
      for (int i = 0; i < Options.locations.Count; i++)
      {
        if (Options.locations[i].name == locname)
        {
          mloc = Options.locations[i];
          return;
        }
      }
    }

    public void getmusicfiles(IList il)
    {
      for (int x = 0; x < lfolders.Count; x++)
      {
        lfolders[x].getmusicfiles(il);
      }
    }

    public int total()
    {
      int x;
      int c = 0;

      for (x = 0; x < lfolders.Count; x++)
      {
        c += lfolders[x].total();
      }
      return c;
    }


    /// <summary>
    /// Searches the subtree of each top-level folder in turn and returns the first match, or null
    /// when no folder has that path.
    /// </summary>
    public MusicFolder findfolder(string path)
    {
      int i;

      for (i = 0; i < lfolders.Count; i++)
      {
        MusicFolder f = lfolders[i].findfolder(path);
        if (f != null)
        {
          return f;
        }
      }
      return null;
    }


    public void save()
    {
      // A remote path is refused before anything is written, so flneedssaving stays set and the
      // catalog remains marked as unsaved.
      if (Common.isfileremote(fpath))
      {
        Common.showerror("Catalog "+fpath+" is remote!");
        return;
      }
      XmlDocument xd = new XmlDocument();
      XmlElement xecatalog = xd.CreateElement("Catalog");
      for (int i = 0; i < lfolders.Count; i++)
      {
        xecatalog.AppendChild(lfolders[i].savetoxml(xd));
      }
      xd.AppendChild(xecatalog);
      Common.savecompressed(xd, fpath);
      flneedssaving = false;
    }

    public void load()
    {
      Stream stm = Common.getfile(fpath);
      // When the file can't be opened or decompressed, the current folders are left as they were.
      if (stm == null) return;
      XmlDocument xd = Common.loadcompressed(stm);
      if (xd == null)
      {
        Common.addtomessages("Problem with file " + fpath+"!");
      }
      else
      {
        // The folders are cleared before the Catalog root is checked, so a file with no Catalog
        // element leaves this catalog empty.
        lfolders.Clear();
        XmlElement xecatalog = xd["Catalog"];
        if (xecatalog == null) return;
        XmlNodeList xlf = xecatalog.SelectNodes("Folder");
        for (int f = 0; f < xlf.Count; f++)
        {
          // A null parent makes the folder top-level, and this links it back to its owning
          // catalog.
          MusicFolder mfolder = new MusicFolder((XmlElement)xlf[f], null, this);
          lfolders.Add(mfolder);
        }
      }
    }

    public TreeNode gettree()
    {
      TreeNode tncat = new TreeNode(treetitle());
      tncat.Tag = this;
      tncat.ForeColor = System.Drawing.Color.Blue;
      for (int f = 0; f < lfolders.Count; f++)
      {
        tncat.Nodes.Add(lfolders[f].gettree());
      }
      return tncat;
    }

    public string treetitle()
    {
      // For example, the user's catalog with location "Home" and 12 files gives "My Catalog
      // (Location: Home) (12)". The count comes from total(), which walks every folder each time
      // the title is built.
      string s = fpath;
      if (fpath == Common.fpathmycatalog)
      {
        s = "My Catalog";
      }
      if (mloc != null)
      {
        s += " (Location: " + mloc.name + ")";
      }
      s += " (" + total() + ")";
      return s;
    }

    public void findmissingcovers(IList il)
    {
      for (int i = 0; i < lfolders.Count; i++)
      {
        lfolders[i].findmissingcovers(il);
      }
    }

  }

}
