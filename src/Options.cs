/*
 * Keeps the music player's settings in public static fields that any code can read or change, and
 * persists them to one XML file whose path is in fpath. The static constructor fills the list
 * settings with defaults before any field is first used. load() then reads the file and overwrites
 * only the settings it finds, so anything missing keeps its default. save() writes every field
 * back under a MusicPlayer root, so a saved file carries every value. Both methods also hand an
 * element to Common.library, which reads or writes its own part.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace MusicPlayer
{
    public static class Options
    {
        /// <summary>
        /// File extensions, tags and the two favorite query lists share one loading rule: load
        /// replaces a list only when the file has at least one matching element. An empty list
        /// therefore does not survive a save and load. save writes no elements for it, and the next
        /// load keeps the constructor defaults.
        /// </summary>
        public static List<String> fileextensions = new List<String>();
        public static List<String> imageextensions = new List<String>();
        /// <summary>
        /// Empty by default and filled only by load, which appends each TagPattern element in file
        /// order.
        /// </summary>
        public static List<String> tagpatterns = new List<String>();
        public static List<String> tags = new List<String>();
        /// <summary>
        /// Filled only by load, one MusicLocation per Location child element, appended to whatever
        /// the list already holds.
        /// </summary>
        public static List<MusicLocation> locations = new List<MusicLocation>();
        public static List<String> favoritequeries = new List<string>();
        public static List<String> favoritebrowsequeries = new List<string>();
        public static String coverfilename = "cover.jpg";
        /// <summary>
        /// Replaced by load only when the Font group has both a Name and a Size child.
        /// </summary>
        public static Font font = new Font("Microsoft Sans Serif", 8.25f);
        public static int loopinterval = 20;
        public static bool randomorder = true;
        public static bool loopimages = true;
        public static bool parentimages = true;
        public static bool childimages = true;
        public static bool imagesrandomorder = true;
        public static bool playmusic = true;
        public static bool displayfileinfooverlay = true;
        public static int mainlocationleft = 0;
        public static int mainlocationtop = 0;
        public static int mainsizewidth = 0;
        public static int mainsizeheight = 0;
        public static bool mainnormalwindowstate = true;
        public static int imagemodelocationleft = 0;
        public static int imagemodelocationtop = 0;
        public static int imagemodesizewidth = 0;
        public static int imagemodesizeheight = 0;
        public static int imagemodeopacity = 90;
        public static int maximumdownloadspeed = 0;
        public static int clearmessages = 1000;
        public static int clearmessagesarchive = 0;
        /// <summary>
        /// Path used by both load and save. It must be set before either is called.
        /// </summary>
        public static String fpath = "";

        /// <summary>
        /// Runs once, before the first use of any field, so the default lists exist even if load is
        /// never called or throws part way.
        /// </summary>
        static Options()
        {
            fileextensions.Add(".wma");
            fileextensions.Add(".mp3");
            fileextensions.Add(".wmv");
            fileextensions.Add(".avi");
            fileextensions.Add(".mpg");

            imageextensions.Add(".bmp");
            imageextensions.Add(".jpg");
            imageextensions.Add(".gif");
            imageextensions.Add(".tif");
            imageextensions.Add(".png");

            tags.Add("WM/Genre");
            tags.Add("WM/AlbumArtist");
            tags.Add("WM/AlbumTitle");
            tags.Add("WM/TrackNumber");
            tags.Add("Author");
            tags.Add("Title");
            tags.Add("Description");

            // Stored and saved as plain strings exactly as written here, including the empty
            // quoted values.
            favoritequeries.Add("ANYTAG HAS \"\"");
            favoritequeries.Add("Author HAS \"\"");
            favoritequeries.Add("Author HAS \"\" AND Title HAS \"\"");
            favoritequeries.Add("CanonicalFileType = \"mp3\" AND IsVBR = \"true\"");
            favoritequeries.Add("Description HAS \"\"");
            favoritequeries.Add("MediaType = \"audio\"");
            favoritequeries.Add("MediaType = \"video\"");
            favoritequeries.Add("Bitrate <= ");
            favoritequeries.Add("Duration >= ");
            favoritequeries.Add("WM/VideoWidth >= 640 AND WM/VideoHeight >= 320");
            favoritequeries.Add("WM/Year >= ");
            favoritequeries.Add("Title HAS \"\"");
            favoritequeries.Add("Title HAS \"\" AND NOT (WM/AlbumArtist HAS \"\")");
            favoritequeries.Add("WM/AlbumArtist >= \"\"");
            favoritequeries.Add("WM/AlbumArtist HAS \"\"");
            favoritequeries.Add("WM/AlbumArtist HAS \"\" AND (Title HAS \"\" OR Title HAS \"\")");
            favoritequeries.Add("WM/AlbumTitle HAS \"\"");
            favoritequeries.Add("WM/Genre HAS \"\"");
            favoritequeries.Add("WM/ToolName <> \"\"");

            favoritebrowsequeries.Add("WM/AlbumArtist AND WM/AlbumTitle");
            favoritebrowsequeries.Add("WM/Genre AND WM/AlbumArtist AND WM/AlbumTitle");
            favoritebrowsequeries.Add("MediaType AND WM/Genre AND Author");
            favoritebrowsequeries.Add("CanonicalFileType AND WM/AlbumArtist AND WM/AlbumTitle");
        }

        /// <summary>
        /// Reads settings element by element and assigns each field as it goes. If a later value
        /// fails to parse, the exception leaves the earlier fields already changed and the rest at
        /// their previous values.
        /// </summary>
        public static void load()
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, the document's DTDs and external entities are not fetched while
            // the file is parsed.
            xml.XmlResolver = null;
            // A missing or malformed file throws here, before any setting is touched.
            xml.Load(fpath);
            // Returns the first root child named MusicPlayer. With any other root this is null,
            // and the SelectNodes call below throws.
            XmlElement musicplayersettings = xml["MusicPlayer"];
            // The relative XPath matches only direct children of the root, not Location elements
            // nested deeper.
            XmlNodeList xl = musicplayersettings.SelectNodes("Location");
            // Locations are appended without clearing the list first. Calling load a second time
            // adds each location again.
            for (int i = 0; i < xl.Count; i++)
            {
                MusicLocation ml = new MusicLocation();
                ml.loadfromxml((XmlElement)xl[i]);
                locations.Add(ml);
            }
            // The library settings are read only when a Library element exists; otherwise
            // Common.library is left as it is.
            XmlElement lib = musicplayersettings["Library"];
            if (lib != null)
            {
                Common.library.loadfromxml(lib);
            }
            xl = musicplayersettings.SelectNodes("FileExtension");
            // Clear only when the file lists at least one extension. This is why a file with no
            // FileExtension elements keeps the five defaults.
            if (xl.Count > 0)
            {
                fileextensions.Clear();
                for (int i = 0; i < xl.Count; i++)
                {
                    fileextensions.Add(xl[i].InnerText);
                }
            }
            // There is no Count check or Clear here, because this list has no defaults to replace.
            xl = musicplayersettings.SelectNodes("TagPattern");
            for (int i = 0; i < xl.Count; i++)
            {
                tagpatterns.Add(xl[i].InnerText);
            }
            xl = musicplayersettings.SelectNodes("Tag");
            if (xl.Count > 0)
            {
                tags.Clear();
                for (int i = 0; i < xl.Count; i++)
                {
                    tags.Add(xl[i].InnerText);
                }
            }
            xl = musicplayersettings.SelectNodes("FavoriteQuery");
            if (xl.Count > 0)
            {
                favoritequeries.Clear();
                for (int i = 0; i < xl.Count; i++)
                {
                    favoritequeries.Add(xl[i].InnerText);
                }
            }
            xl = musicplayersettings.SelectNodes("FavoriteBrowseQuery");
            if (xl.Count > 0)
            {
                favoritebrowsequeries.Clear();
                for (int i = 0; i < xl.Count; i++)
                {
                    favoritebrowsequeries.Add(xl[i].InnerText);
                }
            }
            // The indexer returns the first child element with that name, or null. A null result
            // leaves the field unchanged.
            XmlElement xe = musicplayersettings["CoverFileName"];
            if (xe != null)
            {
                coverfilename = xe.InnerText;
            }
            XmlElement xegroup = musicplayersettings["Font"];
            if (xegroup != null)
            {
                XmlElement fontname = xegroup["Name"];
                if (fontname != null)
                {
                    XmlElement fontsize = xegroup["Size"];
                    if (fontsize != null)
                    {
                        // The size text is parsed with the current culture, as save writes it. For
                        // example, 8.25 saved under a comma-decimal culture reads back as 8.25
                        // only when that culture is still current.
                        font = new Font(fontname.InnerText, Convert.ToSingle(fontsize.InnerText));
                    }
                }
            }
            xe = musicplayersettings["LoopInterval"];
            if (xe != null)
            {
                // Non-numeric or empty text makes Convert.ToInt32 throw a FormatException, and
                // load stops at that point.
                loopinterval = Convert.ToInt32(xe.InnerText);
            }
            xe = musicplayersettings["MaximumDownloadSpeed"];
            if (xe != null)
            {
                maximumdownloadspeed = Convert.ToInt32(xe.InnerText);
            }
            xe = musicplayersettings["RandomOrder"];
            if (xe != null)
            {
                // Only the exact lowercase text "true" gives true. "True", "1" or any other text
                // sets the flag to false rather than keeping the default.
                randomorder = (xe.InnerText == "true");
            }
            xe = musicplayersettings["LoopImages"];
            if (xe != null)
            {
                loopimages = (xe.InnerText == "true");
            }
            xe = musicplayersettings["ParentImages"];
            if (xe != null)
            {
                parentimages = (xe.InnerText == "true");
            }
            xe = musicplayersettings["ChildImages"];
            if (xe != null)
            {
                childimages = (xe.InnerText == "true");
            }
            xe = musicplayersettings["ImagesRandomOrder"];
            if (xe != null)
            {
                imagesrandomorder = (xe.InnerText == "true");
            }
            xe = musicplayersettings["PlayMusic"];
            if (xe != null)
            {
                playmusic = (xe.InnerText == "true");
            }
            xe = musicplayersettings["DisplayFileInfoOverlay"];
            if (xe != null)
            {
                displayfileinfooverlay = (xe.InnerText == "true");
            }
            // Window geometry is optional as a group and also per child. A MainForm element
            // holding only SizeWidth changes only mainsizewidth.
            xegroup = musicplayersettings["MainForm"];
            if (xegroup != null)
            {
                xe = xegroup["LocationLeft"];
                if (xe != null)
                {
                    mainlocationleft = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["LocationTop"];
                if (xe != null)
                {
                    mainlocationtop = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["SizeWidth"];
                if (xe != null)
                {
                    mainsizewidth = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["SizeHeight"];
                if (xe != null)
                {
                    mainsizeheight = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["NormalWindowState"];
                if (xe != null)
                {
                    mainnormalwindowstate = (xe.InnerText == "true");
                }
            }
            // Same pattern as MainForm, but with Opacity in place of NormalWindowState.
            xegroup = musicplayersettings["ImageModeForm"];
            if (xegroup != null)
            {
                xe = xegroup["LocationLeft"];
                if (xe != null)
                {
                    imagemodelocationleft = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["LocationTop"];
                if (xe != null)
                {
                    imagemodelocationtop = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["SizeWidth"];
                if (xe != null)
                {
                    imagemodesizewidth = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["SizeHeight"];
                if (xe != null)
                {
                    imagemodesizeheight = Convert.ToInt32(xe.InnerText);
                }
                xe = xegroup["Opacity"];
                if (xe != null)
                {
                    imagemodeopacity = Convert.ToInt32(xe.InnerText);
                }
            }
        }

        /// <summary>
        /// Builds a new document from the current field values and overwrites the file at fpath.
        /// Nothing from the old file is kept, so any element that load does not know about is
        /// dropped.
        /// </summary>
        public static void save()
        {
            XmlDocument xml = new XmlDocument();
            XmlElement musicplayersettings = xml.CreateElement("MusicPlayer");
            xml.AppendChild(musicplayersettings);
            // Each location writes its own content into the root, in list order, so the order
            // survives a later load.
            for (int i = 0; i < locations.Count; i++)
            {
                locations[i].savetoxml(xml, musicplayersettings);
            }
            // Unlike load, this is called unconditionally, so the library's output is always
            // written.
            Common.library.savetoxml(xml, musicplayersettings);
            // List settings become one sibling element per item under the root. On a later load,
            // SelectNodes gathers them by name in document order.
            for (int i = 0; i < fileextensions.Count; i++)
            {
                musicplayersettings.AppendChild(Common.xmlstringelement(xml, "FileExtension", fileextensions[i]));
            }
            for (int i = 0; i < tagpatterns.Count; i++)
            {
                musicplayersettings.AppendChild(Common.xmlstringelement(xml, "TagPattern", tagpatterns[i]));
            }
            for (int i = 0; i < tags.Count; i++)
            {
                musicplayersettings.AppendChild(Common.xmlstringelement(xml, "Tag", tags[i]));
            }
            for (int i = 0; i < favoritequeries.Count; i++)
            {
                musicplayersettings.AppendChild(Common.xmlstringelement(xml, "FavoriteQuery", favoritequeries[i]));
            }
            for (int i = 0; i < favoritebrowsequeries.Count; i++)
            {
                musicplayersettings.AppendChild(Common.xmlstringelement(xml, "FavoriteBrowseQuery", favoritebrowsequeries[i]));
            }
            musicplayersettings.AppendChild(Common.xmlstringelement(xml, "CoverFileName", coverfilename));
            // AppendChild returns the appended node, so xegroup points at the Font element now in
            // the tree and its children nest inside it.
            XmlNode xegroup = musicplayersettings.AppendChild(Common.xmlstringelement(xml, "Font", ""));
            xegroup.AppendChild(Common.xmlstringelement(xml, "Name", font.Name));
            // Written with the current culture's number format, matching the Convert.ToSingle read
            // in load.
            xegroup.AppendChild(Common.xmlstringelement(xml, "Size", font.Size.ToString()));
            musicplayersettings.AppendChild(Common.xmlstringelement(xml, "LoopInterval", loopinterval.ToString()));
            musicplayersettings.AppendChild(Common.xmlstringelement(xml, "MaximumDownloadSpeed", maximumdownloadspeed.ToString()));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "RandomOrder", randomorder));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "LoopImages", loopimages));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "ParentImages", parentimages));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "ChildImages", childimages));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "ImagesRandomOrder", imagesrandomorder));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "PlayMusic", playmusic));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "DisplayFileInfoOverlay", displayfileinfooverlay));
            // xegroup is reused for each group. Each assignment points it at the newly appended
            // group element, so the following children land in the right group.
            xegroup = musicplayersettings.AppendChild(Common.xmlstringelement(xml, "MainForm", ""));
            xegroup.AppendChild(Common.xmlstringelement(xml, "LocationLeft", mainlocationleft.ToString()));
            xegroup.AppendChild(Common.xmlstringelement(xml, "LocationTop", mainlocationtop.ToString()));
            xegroup.AppendChild(Common.xmlstringelement(xml, "SizeWidth", mainsizewidth.ToString()));
            xegroup.AppendChild(Common.xmlstringelement(xml, "SizeHeight", mainsizeheight.ToString()));
            xegroup.AppendChild(Common.xmlboolelement(xml, "NormalWindowState", mainnormalwindowstate));
            xegroup = musicplayersettings.AppendChild(Common.xmlstringelement(xml, "ImageModeForm", ""));
            xegroup.AppendChild(Common.xmlstringelement(xml, "LocationLeft", imagemodelocationleft.ToString()));
            xegroup.AppendChild(Common.xmlstringelement(xml, "LocationTop", imagemodelocationtop.ToString()));
            xegroup.AppendChild(Common.xmlstringelement(xml, "SizeWidth", imagemodesizewidth.ToString()));
            xegroup.AppendChild(Common.xmlstringelement(xml, "SizeHeight", imagemodesizeheight.ToString()));
            xegroup.AppendChild(Common.xmlstringelement(xml, "Opacity", imagemodeopacity.ToString()));
            // The whole document is written in one call at the end. If any step above throws, the
            // file is not rewritten.
            xml.Save(fpath);
        }
    }
}
