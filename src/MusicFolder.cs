/*
 * Builds a tree of folders, each holding music file entries, image file names, an optional cover
 * file and child folders, with every node sharing the topmost catalog. The path-based constructor
 * scans the directory on disk and recurses into subdirectories at once, pushing each new music
 * file onto Common.smusicfiles for later analysis. The XML constructor rebuilds the same tree from
 * what savetoxml wrote: only the root stores an absolute path, and child paths are rebuilt from
 * their parents. Recursive methods walk the tree to collect playable file paths, counts, image
 * paths, folders missing a cover, and GUI tree nodes, or to find a folder by path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace MusicPlayer
{
    public class MusicFolder
    {
        public MusicFolder parent;
        public MusicCatalog catalog; // topmost catalog
        public string path = "";
        public List<MusicFile> lmusicfiles = new List<MusicFile>(); 
        public List<String> limagefiles = new List<string>(); //image file names, not including the cover file
        public List<MusicFolder> lfolders = new List<MusicFolder>();
        public string coverfile = ""; //name of the cover image file, if any
        /// <summary>
        /// A space means no separator has been chosen yet; getabsolutepath picks one on first use
        /// and keeps it.
        /// </summary>
        char separator = ' ';

        public MusicFolder(string path, MusicFolder parent, MusicCatalog catalog)
        {
            this.path = path;
            this.parent = parent;
            this.catalog = catalog;
            getinfo();
        }

        void getinfo()
        {
            if (!Directory.Exists(path))
                return;
            //////get music files
            string[] files=null;
            try
            {
                files=Directory.GetFiles(path);
            }
            catch{}
            if(files!=null)
                for (int i = 0; i < files.Length; i++)
                {
                    // Hidden files are skipped, so they never become music or image entries.
                    if ((File.GetAttributes(files[i]) & FileAttributes.Hidden) != 0)
                        continue;
                    string fext = Path.GetExtension(files[i]).ToLower();
                    string fname = Path.GetFileName(files[i]);
                    // Match is an exact entry of the extension list, which holds no empty entry.
                    if (Options.fileextensions.IndexOf(fext) != -1)
                    {
                        MusicFile mf = new MusicFile(Path.GetFileName(files[i]), this);
                        lmusicfiles.Add(mf);
                        Common.smusicfiles.Push(mf);
                        Common.brsmusicfiles++;
                    }
                    if (Options.imageextensions.IndexOf(fext) != -1)
                    {
                        // The cover file is matched case-insensitively and kept apart from
                        // limagefiles, so getimagefiles can list it first.
                        if(fname.ToLower()==Options.coverfilename.ToLower())
                            coverfile=fname;
                        else
                            limagefiles.Add(fname);
                    } 
                }
            // Runs only when the scan found no cover and the folder holds music. Copying
            // folder.jpg under the cover name and setting its attributes to Normal makes it the
            // cover; any failure is swallowed and leaves coverfile empty.
            if (coverfile == "")
                if (File.Exists(path + "\\folder.jpg") && lmusicfiles.Count > 0)
                {
                    try
                    {
                        File.Copy(path + "\\folder.jpg", path + "\\" + Options.coverfilename);
                        File.SetAttributes(path + "\\" + Options.coverfilename, FileAttributes.Normal);
                        coverfile = Options.coverfilename;
                    }
                    catch { }
                }
            //////get subdirectories
            files = null;
            try
            {
                files = Directory.GetDirectories(path);
            }
            catch { }
            if (files != null)
                for (int i = 0; i < files.Length; i++)
                {
                    if ((File.GetAttributes(files[i]) & FileAttributes.Hidden) != 0)
                        continue;
                    // The child path is built with this folder's separator. The child's
                    // constructor scans its own subtree before this loop moves on.
                    MusicFolder mfo = new MusicFolder(getabsolutepath(Path.GetFileName(files[i])), this, this.catalog);
                    lfolders.Add(mfo);
                }
        }

        ///////////get file collections

        public void getmusicfiles(IList il) //all playable music files in the folders under this folder
        {
            // Walks depth-first, adding this folder's files before its children's. Only playable
            // files are added, so the count matches total().
            for (int i = 0; i < lmusicfiles.Count; i++)
                if(lmusicfiles[i].flisplayable)
                    il.Add(getabsolutepath(lmusicfiles[i].name));
            for (int i = 0; i < lfolders.Count; i++)
                lfolders[i].getmusicfiles(il);
        }

        public int total() //all displayable music files in the folders under this folder
        {
            int total = 0;
            for (int i = 0; i < lmusicfiles.Count; i++)
                if (lmusicfiles[i].flisplayable)
                    total++;
            for (int i = 0; i < lfolders.Count; i++)
                total += lfolders[i].total();
            return total;
        }

        /// <summary>
        /// Child calls pass flandparents false and parent calls pass flandchildren false, so the
        /// walk only moves away from the start folder and never revisits it. Example: called on B
        /// with both flags true, it adds B's images, then those of all of B's descendants, then
        /// those of B's parent, grandparent and so on, but none from B's siblings.
        /// </summary>
        public void getimagefiles(IList il, bool flandchildren, bool flandparents)//all image files
        {
            if (coverfile != "")
                il.Add(getabsolutepath(coverfile));
            for(int i=0;i<limagefiles.Count;i++)
                il.Add(getabsolutepath(limagefiles[i]));
            if (flandchildren)
                for (int i = 0; i < lfolders.Count; i++)
                    lfolders[i].getimagefiles(il,true,false);
            if (flandparents)
                if (parent != null)
                    parent.getimagefiles(il, false, true);
         }

        //////////find a folder by absolute path

        public MusicFolder findfolder(string path) //case independent
        {
            string lpath=path.ToLower();
            string lthispath=this.path.ToLower();
            if (lthispath == lpath)
                return this;
            // Requiring a separator after this path prunes subtrees that cannot contain the
            // target, and keeps C:\Music from matching C:\Music2. Both slash forms are accepted.
            if (!lpath.StartsWith(lthispath + "\\") && !lpath.StartsWith(lthispath + "/"))
                return null;
            for (int i = 0; i < lfolders.Count; i++)
            {
                MusicFolder mfo = lfolders[i].findfolder(path);
                if (mfo != null)
                    return mfo;
            }
            return null;
        }

        /////////load and save

        public XmlElement savetoxml(XmlDocument xd)
        {
            XmlElement ret = xd.CreateElement("Folder");
            // Only the root stores its full path; every child stores only its last path component,
            // which the loader joins back onto the parent's path.
            if (parent == null)
                ret.SetAttribute("AbsolutePath", path);
            else
                ret.SetAttribute("Name", Path.GetFileName(path));
            if (coverfile != "")
            {
                XmlElement xeif = xd.CreateElement("CoverFile");
                xeif.InnerText = coverfile;
                ret.AppendChild(xeif);
            }
            for(int i=0;i<lmusicfiles.Count;i++)
                ret.AppendChild(lmusicfiles[i].savetoxml(xd));
            for(int i=0;i<limagefiles.Count;i++)
            {
                XmlElement xeif = xd.CreateElement("ImageFile");
                xeif.InnerText = limagefiles[i];
                ret.AppendChild(xeif);
            }
            for(int i=0;i<lfolders.Count;i++)
                ret.AppendChild(lfolders[i].savetoxml(xd));
            return ret;
        }       

        public MusicFolder(XmlElement xe, MusicFolder parent, MusicCatalog catalog)
        {
            this.parent = parent;
            this.catalog = catalog;
            string s = xe.GetAttribute("AbsolutePath");
            if (s != null && s != "")
            {
                this.path = s;
                // A root path is passed through the catalog's mappings when mloc is set, so a
                // saved tree can be reopened under another location.
                if (catalog.mloc != null)
                    this.path = catalog.mloc.applymappings(this.path);
            }
            else
            {
                s = xe.GetAttribute("Name");
                // Without either attribute the folder keeps an empty path and loads no files or
                // children.
                if (s == null || s == "") //must have AbsolutePath or Name
                    return;
                // An element that has only Name relies on a non-null parent to rebuild its path.
                this.path = parent.getabsolutepath(s);
            }
            /////////////
            XmlElement xee;
            xee=xe["CoverFile"];
            if (xee != null)
                coverfile = xee.InnerText;
            XmlNodeList nl;
            nl = xe.SelectNodes("MusicFile");
            for (int i = 0; i < nl.Count; i++)
            {
                // Each MusicFile constructor may queue itself for analysis and works out its own
                // playability from this folder's path.
                MusicFile mf = new MusicFile((XmlElement)nl[i], this);
                lmusicfiles.Add(mf);
            }
            nl = xe.SelectNodes("ImageFile");
            for (int i = 0; i < nl.Count; i++)
                limagefiles.Add(nl[i].InnerText);
            nl = xe.SelectNodes("Folder");
            for (int i = 0; i < nl.Count; i++)
            {
                MusicFolder mfo = new MusicFolder((XmlElement)nl[i], this, this.catalog);
                lfolders.Add(mfo);
            }
        }

        /////////gui

        public TreeNode gettree()
        {
            TreeNode ret = new TreeNode(this.treetitle());
            // The node's Tag points back to the folder, so a selected node can be mapped to its
            // folder.
            ret.Tag = this;
            for (int i = 0; i < lfolders.Count; i++)
                ret.Nodes.Add(lfolders[i].gettree());
            return ret;
        }

        public string treetitle()
        {
            // The root shows its full path; other folders show their last path component, followed
            // by the count of playable files. Example: C:\Music\Rock holding 12 playable files
            // gives "Rock (12)".
            string ret = path;
            if (parent != null)
                ret = Path.GetFileName(path);
            ret += " (" + total() + ")";
            return ret;
        }

        /////////check coverage

        public void findmissingcovers(IList il)
        {
            // Only folders that hold music files directly are reported; folders holding only
            // subfolders are not.
            if (coverfile == "" && lmusicfiles.Count > 0)
                il.Add(path);
            for (int i = 0; i < lfolders.Count; i++)
                lfolders[i].findmissingcovers(il);
        }

        ////////get path

        public string getabsolutepath(string fname)
        {
            // The separator is chosen once, from the folder path: a forward slash if the path
            // contains one, otherwise a backslash. Example: a path like //host/share gives a
            // forward slash, and C:\Music gives a backslash.
            if (separator == ' ')
            {
                if (path.IndexOf('/') != -1)
                    separator = '/';
                else
                    separator = '\\';
            }
            return path + separator + fname;
        }
    }
}
