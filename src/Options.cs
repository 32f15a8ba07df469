using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;

namespace MusicPlayer
{
    /// <summary>
    /// Process-wide settings held in static fields. The static constructor fills in the defaults,
    /// load() overlays whatever the settings file holds, and save() writes the current values back
    /// out.
    /// </summary>
    public static class Options
    {
        public static List<String> fileextensions = new List<String>();
        public static List<String> imageextensions = new List<String>();
        public static List<String> tagpatterns = new List<String>();
        public static List<String> tags = new List<String>();
        public static List<MusicLocation> locations = new List<MusicLocation>();
        public static List<String> favoritequeries = new List<string>();
        public static List<String> favoritebrowsequeries = new List<string>();
        public static String coverfilename = "cover.jpg";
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
        /// Path of the settings file used by both load() and save(). It must be set to a real file
        /// path before either is called, because the empty default cannot be loaded or saved.
        /// </summary>
        public static String fpath = "";

        /// <summary>
        /// These defaults are in place before any member is first used, so load() only has to
        /// replace what the file actually contains.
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

            // Tag names are kept exactly as listed, including the "WM/" prefix, and the list order
            // is kept through save and load.
            tags.Add("WM/Genre");
            tags.Add("WM/AlbumArtist");
            tags.Add("WM/AlbumTitle");
            tags.Add("WM/TrackNumber");
            tags.Add("Author");
            tags.Add("Title");
            tags.Add("Description");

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

        public static void load()
        {
            XmlDocument xml = new XmlDocument();
            // With no resolver, any DTD or external entity the file refers to is not fetched while
            // loading.
            xml.XmlResolver = null;
            xml.Load(fpath);
            // The root element must be named MusicPlayer. If it is missing, musicplayersettings is
            // null and the next line throws a NullReferenceException.
            XmlElement musicplayersettings = xml["MusicPlayer"];
            // Locations are added to whatever is already in the list and are never cleared first.
            // Calling load() twice therefore lists each location twice.
            XmlNodeList xmlnodelist = musicplayersettings.SelectNodes("Location");
            for (int i = 0; i < xmlnodelist.Count; i++)
            {
                MusicLocation musicfilelocation = new MusicLocation();
                musicfilelocation.loadfromxml((XmlElement)xmlnodelist[i]);
                locations.Add(musicfilelocation);
            }
            // Without a Library element, Common.library keeps its current state.
            XmlElement lib = musicplayersettings["Library"];
            if (lib != null)
            {
                Common.library.loadfromxml(lib);
            }
            // A list that appears in the file replaces the defaults completely. If the list is
            // absent, the defaults stay. This means a list saved as empty comes back with its
            // defaults on the next load. For example, zero FileExtension elements still yield the
            // five built-in extensions.
            xmlnodelist = musicplayersettings.SelectNodes("FileExtension");
            if (xmlnodelist.Count > 0)
            {
                fileextensions.Clear();
                for (int i = 0; i < xmlnodelist.Count; i++)
                {
                    fileextensions.Add(xmlnodelist[i].InnerText);
                }
            }
            // TagPattern entries have no defaults and are appended without clearing, as Location
            // entries are.
            xmlnodelist = musicplayersettings.SelectNodes("TagPattern");
            for (int i = 0; i < xmlnodelist.Count; i++)
            {
                tagpatterns.Add(xmlnodelist[i].InnerText);
            }
            xmlnodelist = musicplayersettings.SelectNodes("Tag");
            if (xmlnodelist.Count > 0)
            {
                tags.Clear();
                for (int i = 0; i < xmlnodelist.Count; i++)
                {
                    tags.Add(xmlnodelist[i].InnerText);
                }
            }
            xmlnodelist = musicplayersettings.SelectNodes("FavoriteQuery");
            if (xmlnodelist.Count > 0)
            {
                favoritequeries.Clear();
                for (int i = 0; i < xmlnodelist.Count; i++)
                {
                    favoritequeries.Add(xmlnodelist[i].InnerText);
                }
            }
            xmlnodelist = musicplayersettings.SelectNodes("FavoriteBrowseQuery");
            if (xmlnodelist.Count > 0)
            {
                favoritebrowsequeries.Clear();
                for (int i = 0; i < xmlnodelist.Count; i++)
                {
                    favoritebrowsequeries.Add(xmlnodelist[i].InnerText);
                }
            }
            XmlElement xmlelement = musicplayersettings["CoverFileName"];
            if (xmlelement != null)
            {
                coverfilename = xmlelement.InnerText;
            }
            XmlElement xmlelement2 = musicplayersettings["Font"];
            if (xmlelement2 != null)
            {
                // The font changes only when both Name and Size are present. If only one of them
                // is there, the current font is kept.
                XmlElement fontname = xmlelement2["Name"];
                if (fontname != null)
                {
                    XmlElement fontsize = xmlelement2["Size"];
                    if (fontsize != null)
                    {
                        // Convert.ToSingle parses with the current culture. A size written as
                        // "8,25" under a comma-decimal culture reads back as 8.25 only under a
                        // culture that uses the same separator. If the text cannot be parsed, a
                        // FormatException is thrown and the rest of the settings stay unread.
                        font = new Font(fontname.InnerText, Convert.ToSingle(fontsize.InnerText));
                    }
                }
            }
            xmlelement = musicplayersettings["LoopInterval"];
            if (xmlelement != null)
            {
                // Convert.ToInt32 throws a FormatException on empty or non-numeric text, and an
                // OverflowException for values outside the Int32 range. Any such throw stops
                // load() part way, so the settings that come later in this method keep their
                // earlier values.
                loopinterval = Convert.ToInt32(xmlelement.InnerText);
            }
            xmlelement = musicplayersettings["MaximumDownloadSpeed"];
            if (xmlelement != null)
            {
                maximumdownloadspeed = Convert.ToInt32(xmlelement.InnerText);
            }
            xmlelement = musicplayersettings["RandomOrder"];
            if (xmlelement != null)
            {
                // Only the exact lowercase text "true" counts as true. Any other text, "True" or
                // "1" included, reads as false.
                randomorder = (xmlelement.InnerText == "true");
            }
            xmlelement = musicplayersettings["LoopImages"];
            if (xmlelement != null)
            {
                loopimages = (xmlelement.InnerText == "true");
            }
            xmlelement = musicplayersettings["ParentImages"];
            if (xmlelement != null)
            {
                parentimages = (xmlelement.InnerText == "true");
            }
            xmlelement = musicplayersettings["ChildImages"];
            if (xmlelement != null)
            {
                childimages = (xmlelement.InnerText == "true");
            }
            xmlelement = musicplayersettings["ImagesRandomOrder"];
            if (xmlelement != null)
            {
                imagesrandomorder = (xmlelement.InnerText == "true");
            }
            xmlelement = musicplayersettings["PlayMusic"];
            if (xmlelement != null)
            {
                playmusic = (xmlelement.InnerText == "true");
            }
            xmlelement = musicplayersettings["DisplayFileInfoOverlay"];
            if (xmlelement != null)
            {
                displayfileinfooverlay = (xmlelement.InnerText == "true");
            }
            // The window geometry is read as stored, with no range check. The zero defaults mean
            // no geometry has been saved.
            xmlelement2 = musicplayersettings["MainForm"];
            if (xmlelement2 != null)
            {
                xmlelement = xmlelement2["LocationLeft"];
                if (xmlelement != null)
                {
                    mainlocationleft = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["LocationTop"];
                if (xmlelement != null)
                {
                    mainlocationtop = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["SizeWidth"];
                if (xmlelement != null)
                {
                    mainsizewidth = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["SizeHeight"];
                if (xmlelement != null)
                {
                    mainsizeheight = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["NormalWindowState"];
                if (xmlelement != null)
                {
                    mainnormalwindowstate = (xmlelement.InnerText == "true");
                }
            }
            xmlelement2 = musicplayersettings["ImageModeForm"];
            if (xmlelement2 != null)
            {
                xmlelement = xmlelement2["LocationLeft"];
                if (xmlelement != null)
                {
                    imagemodelocationleft = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["LocationTop"];
                if (xmlelement != null)
                {
                    imagemodelocationtop = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["SizeWidth"];
                if (xmlelement != null)
                {
                    imagemodesizewidth = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["SizeHeight"];
                if (xmlelement != null)
                {
                    imagemodesizeheight = Convert.ToInt32(xmlelement.InnerText);
                }
                xmlelement = xmlelement2["Opacity"];
                if (xmlelement != null)
                {
                    // The opacity is taken as stored, and its default is 90.
                    imagemodeopacity = Convert.ToInt32(xmlelement.InnerText);
                }
            }
        }

        /// <summary>
        /// Builds a new document from the current values and overwrites the file at fpath. Any
        /// element this method does not write is therefore lost from the file.
        /// </summary>
        public static void save()
        {
            XmlDocument xml = new XmlDocument();
            XmlElement musicplayersettings = xml.CreateElement("MusicPlayer");
            xml.AppendChild(musicplayersettings);
            for (int i = 0; i < locations.Count; i++)
            {
                // Each location writes its own element or elements under the root, and load()
                // reads them back by the name "Location".
                locations[i].savetoxml(xml, musicplayersettings);
            }
            Common.library.savetoxml(xml, musicplayersettings);
            // Entries in repeated lists are written in list order, so load() rebuilds each list in
            // the same order.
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
            // Font, MainForm and ImageModeForm are containers. They are created with empty text,
            // and their child elements are appended to the returned node.
            XmlNode xmlelement = musicplayersettings.AppendChild(Common.xmlstringelement(xml, "Font", ""));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "Name", font.Name));
            // font.Size.ToString() uses the current culture, matching the Convert.ToSingle call in
            // load(). For example, 8.25 may be written as "8,25".
            xmlelement.AppendChild(Common.xmlstringelement(xml, "Size", font.Size.ToString()));
            musicplayersettings.AppendChild(Common.xmlstringelement(xml, "LoopInterval", loopinterval.ToString()));
            musicplayersettings.AppendChild(Common.xmlstringelement(xml, "MaximumDownloadSpeed", maximumdownloadspeed.ToString()));
            // Booleans go through Common.xmlboolelement. load() treats only the exact text "true"
            // as true.
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "RandomOrder", randomorder));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "LoopImages", loopimages));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "ParentImages", parentimages));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "ChildImages", childimages));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "ImagesRandomOrder", imagesrandomorder));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "PlayMusic", playmusic));
            musicplayersettings.AppendChild(Common.xmlboolelement(xml, "DisplayFileInfoOverlay", displayfileinfooverlay));
            xmlelement = musicplayersettings.AppendChild(Common.xmlstringelement(xml, "MainForm", ""));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "LocationLeft", mainlocationleft.ToString()));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "LocationTop", mainlocationtop.ToString()));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "SizeWidth", mainsizewidth.ToString()));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "SizeHeight", mainsizeheight.ToString()));
            xmlelement.AppendChild(Common.xmlboolelement(xml, "NormalWindowState", mainnormalwindowstate));
            xmlelement = musicplayersettings.AppendChild(Common.xmlstringelement(xml, "ImageModeForm", ""));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "LocationLeft", imagemodelocationleft.ToString()));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "LocationTop", imagemodelocationtop.ToString()));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "SizeWidth", imagemodesizewidth.ToString()));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "SizeHeight", imagemodesizeheight.ToString()));
            xmlelement.AppendChild(Common.xmlstringelement(xml, "Opacity", imagemodeopacity.ToString()));
            // Save throws if fpath is empty or cannot be written, and in that case the file on
            // disk is left as it was before this call.
            xml.Save(fpath);
        }
    }
}
