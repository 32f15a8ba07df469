/*
 * Keeps the ordered list of catalogs, with the constructor putting the user's own catalog at index
 * 0. Lookups, totals, file listing and cover search go through the catalogs in that order.
 * loadfromxml appends more catalogs by path and location only, without reading their contents.
 * savetoxml writes every catalog except index 0, because the constructor always recreates that
 * one. getmusicfiles(string[]) turns file paths back into the MusicFile objects the catalogs
 * already hold.
 */
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.IO;

namespace MusicPlayer
{
  public class MusicLibrary
  {
    public List<MusicCatalog> lcatalogs = new List<MusicCatalog>();

    public MusicLibrary()
    {
      MusicCatalog catmy = new MusicCatalog(Common.fpathmycatalog);
      lcatalogs.Add(catmy);
      // On first use, this writes a catalog with no folders so that the file exists for later
      // loads.
      if (!File.Exists(catmy.fpath))
      {
        catmy.save();
      }
    }

    public MusicCatalog MyCatalog {
      get
      {
        // Depends on the constructor having put the user's catalog first.
        return lcatalogs[0];
      }
    }

    public void getmusicfiles(IList il)
    {
      for(int i=0;i<lcatalogs.Count;i++)
      {
        lcatalogs[i].getmusicfiles(il);
      }
    }

    public MusicFolder findfolder(string path)
    {
      for (int i = 0; i < lcatalogs.Count; i++)
      {
        MusicFolder f = lcatalogs[i].findfolder(path);
        if (f != null)
        {
          return f;
        }
      }
      return null;
    }

    public void findmissingcovers(IList il)
    {
      for (int i = 0; i < lcatalogs.Count; i++)
      {
        lcatalogs[i].findmissingcovers(il);
      }
    }

    public int total()
    {
      int x;
      int c = 0;

      for (x = 0; x < lcatalogs.Count; x++)
      {
        c += lcatalogs[x].total();
      }
      return c;
    }
    /// <summary>
    /// Only catalogs flagged as changed are saved. A remote catalog is reported on every call and
    /// stays flagged.
    /// </summary>
    public void savecatalogsifneeded()
    {
      for (int i = 0; i < lcatalogs.Count; i++)
      {
        if (lcatalogs[i].flneedssaving)
        {
          MusicCatalog cat = lcatalogs[i];
          if (Common.isfileremote(cat.fpath))
          {
            Common.showerror("Catalog " + cat.fpath + " is remote!");
          }
          else
          {
            cat.save();
          }
        }
      }
    }

    /// <summary>
    /// The result keeps the input order. A path is skipped when its folder isn't in any catalog or
    /// its file name isn't in that folder, so the array can be shorter than mfiles.
    /// </summary>
    public MusicFile[] getmusicfiles(string[] mfiles)
    {
      List<MusicFile> files = new List<MusicFile>();
      SortedList slfolders = new SortedList();

      for (int i = 0; i < mfiles.Length;i++ )
      {
        string sfolder = Common.getfolder(mfiles[i]);
        MusicFolder mfo = null;
        // Lookups are cached by folder path, null results included. For example, three files from
        // one unknown folder cost one findfolder call.
        int ix=slfolders.IndexOfKey(sfolder);
        if (ix != -1)
        {
          mfo = (MusicFolder)slfolders.GetByIndex(ix);
        }
        else
        {
          mfo = findfolder(sfolder);
          slfolders[sfolder] = mfo;
        }
        if (mfo != null)
        {
          string sfname = Path.GetFileName(mfiles[i]);
          // Stops at the first file whose name matches with a case-sensitive string comparison.
          for (int m = 0; m < mfo.lmusicfiles.Count; m++)
          {
            if (sfname == mfo.lmusicfiles[m].name)
            {
              files.Add(mfo.lmusicfiles[m]);
              break;
            }
          }
        }
      }
      return files.ToArray();
    }

    public void loadfromxml(XmlElement xelib)
    {
      // New catalogs are appended after the ones already in the list. Entries without a Path
      // element are skipped.
      XmlNodeList xcats=xelib.SelectNodes("Catalog");
      if (xcats.Count > 0)
      {
        for (int c = 0; c < xcats.Count; c++)
        {
          XmlNode xcat = xcats[c];
          XmlElement xp=xcat["Path"];
          if (xp != null)
          {
            MusicCatalog cat = new MusicCatalog(xp.InnerText);
            xp = xcat["Location"];
            if (xp != null)
            {
              // An unknown location name leaves mloc null.
              cat.setlocationbyname(xp.InnerText);
            }
            lcatalogs.Add(cat);
          }
        }
      }
    }

    public void savetoxml(XmlDocument xd, XmlElement xeparent)
    {
      XmlElement xelib=xd.CreateElement("Library");
      if (xeparent != null)
      {
        xeparent.AppendChild(xelib);
      }
      else
      {
        xd.AppendChild(xelib);
      }
      // Starts at 1 so the user's catalog isn't stored. When mloc is null the Location element is
      // left out, so reloading also leaves it null.
      for (int c = 1; c < lcatalogs.Count; c++)
      {
        MusicCatalog cat = lcatalogs[c];
        XmlElement xcat = (XmlElement)xelib.AppendChild(Common.xmlstringelement(xd, "Catalog", ""));
        xcat.AppendChild(Common.xmlstringelement(xd, "Path", cat.fpath));
        if (cat.mloc != null)
        {
          xcat.AppendChild(Common.xmlstringelement(xd, "Location", cat.mloc.name));
        }
      }
    }
  }
}
