// Stand-in for the Windows Media Player type library (WMPLib). Not the real player: it plays no
// sound. Media metadata is real, read and written with TagLibSharp; the media library and the
// stored playlists are kept in one XML file (see MediaStore).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace WMPLib
{
    /// <summary>
    /// Media objects are built from a local path or from an http(s) URL, which is first downloaded
    /// to a uniquely named temp file; a local path that does not exist throws
    /// FileNotFoundException. Attributes are read with TagLibSharp and kept in the order they were
    /// first set, and empty values are skipped. setItemInfo writes one tag back to the file and
    /// updates that cache, while every item of a downloaded URL counts as read-only. MediaStore is
    /// given a factory that makes media, and it reads its XML file once, when it is built. It
    /// writes the file again after newPlaylist and after each appendItem or clear, and each of
    /// those also adds every item's URL in that playlist to the library list. Library and playlist
    /// entries that fail to load are dropped without an error, and IWMPMediaCollection.getAll
    /// reloads every library file each time it is called.
    /// </summary>
    public enum WMPPlayState
    {
        wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3, wmppsScanForward = 4,
        wmppsScanReverse = 5, wmppsBuffering = 6, wmppsWaiting = 7, wmppsMediaEnded = 8,
        wmppsTransitioning = 9, wmppsReady = 10, wmppsReconnecting = 11, wmppsLast = 12
    }

    public interface IWMPMedia
    {
        string sourceURL { get; }
        string name { get; }
        double duration { get; }
        string durationString { get; }
        int attributeCount { get; }
        string getAttributeName(int lIndex);
        string getItemInfo(string bstrItemName);
        void setItemInfo(string bstrItemName, string bstrVal);
        bool isReadOnlyItem(string bstrItemName);
        bool get_isIdentical(IWMPMedia pIWMPMedia);
        MediaIdentity isIdentical { get; }
    }

    public interface IWMPMedia3 : IWMPMedia { }

    /// <summary>isIdentical[media] as the interop assembly offers it.</summary>
    public class MediaIdentity
    {
        private readonly IWMPMedia media;
        public MediaIdentity(IWMPMedia media) { this.media = media; }
        public bool this[IWMPMedia other] { get { return media.get_isIdentical(other); } }
    }

    /// <summary>A media item whose attributes are read from the file with TagLibSharp.</summary>
    public class Media : IWMPMedia3
    {
        private static readonly string[] readonlyitems = { "Duration", "Bitrate", "FileSize", "MediaType",
            "CanonicalFileType", "IsVBR", "SourceURL", "WM/VideoWidth", "WM/VideoHeight" };
        private readonly List<string> names = new List<string>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly string localpath;

        public Media(string url)
        {
            sourceURL = url;
            localpath = url;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                localpath = download(url);
            else if (!File.Exists(url))
                throw new FileNotFoundException("Media not found", url);
            put("SourceURL", url);
            put("FileSize", new FileInfo(localpath).Length.ToString());
            put("CanonicalFileType", Path.GetExtension(Uri.UnescapeDataString(new Uri(url, UriKind.RelativeOrAbsolute).IsAbsoluteUri ? new Uri(url).AbsolutePath : url)).TrimStart('.').ToLowerInvariant());
            name = Path.GetFileNameWithoutExtension(url.Replace('\\', '/').Split('?')[0]);
            TagLib.File f;
            try { f = TagLib.File.Create(localpath); }
            catch (TagLib.UnsupportedFormatException) { put("MediaType", "other"); return; }
            catch (TagLib.CorruptFileException) { put("MediaType", "other"); return; }
            using (f)
            {
                TagLib.Tag t = f.Tag;
                put("Title", string.IsNullOrEmpty(t.Title) ? name : t.Title);
                put("Author", t.JoinedPerformers);
                put("Description", t.Comment);
                put("WM/AlbumTitle", t.Album);
                put("WM/AlbumArtist", t.JoinedAlbumArtists);
                put("WM/Genre", t.JoinedGenres);
                if (t.Track > 0) put("WM/TrackNumber", t.Track.ToString());
                if (t.Year > 0) put("WM/Year", t.Year.ToString());
                put("WM/Composer", t.JoinedComposers);
                TagLib.Properties p = f.Properties;
                if (p != null)
                {
                    duration = Math.Round(p.Duration.TotalSeconds, 3);
                    put("Duration", duration.ToString(CultureInfo.InvariantCulture));
                    bool video = (p.MediaTypes & TagLib.MediaTypes.Video) != 0;
                    put("MediaType", video ? "video" : "audio");
                    if (p.AudioBitrate > 0) put("Bitrate", (p.AudioBitrate * 1000).ToString());
                    bool vbr = false;
                    foreach (TagLib.ICodec c in p.Codecs)
                        if (c is TagLib.Mpeg.AudioHeader)
                        {
                            TagLib.Mpeg.AudioHeader h = (TagLib.Mpeg.AudioHeader)c;
                            vbr = h.XingHeader.Present || h.VBRIHeader.Present;
                        }
                    put("IsVBR", vbr ? "true" : "false");
                    if (video)
                    {
                        put("WM/VideoWidth", p.VideoWidth.ToString());
                        put("WM/VideoHeight", p.VideoHeight.ToString());
                    }
                }
            }
        }

        private static string download(string url)
        {
            Uri u = new Uri(url);
            string tmp = Path.Combine(Path.GetTempPath(), "wmpstub-" + Guid.NewGuid().ToString("N") + Path.GetExtension(u.AbsolutePath));
            using (WebClient wc = new WebClient())
            {
                if (u.UserInfo != "")
                    wc.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Uri.UnescapeDataString(u.UserInfo)));
                wc.DownloadFile(u.GetComponents(UriComponents.AbsoluteUri & ~UriComponents.UserInfo, UriFormat.UriEscaped), tmp);
            }
            return tmp;
        }

        private void put(string n, string v)
        {
            if (string.IsNullOrEmpty(v)) return;
            if (!values.ContainsKey(n)) names.Add(n);
            values[n] = v;
        }

        public string sourceURL { get; private set; }
        public string name { get; private set; }
        public double duration { get; private set; }
        public string durationString
        {
            get { int s = (int)Math.Round(duration); return (s / 60) + ":" + (s % 60).ToString("00"); }
        }
        public int attributeCount { get { return names.Count; } }
        public string getAttributeName(int lIndex) { return names[lIndex]; }
        public string getItemInfo(string bstrItemName)
        {
            string v;
            return values.TryGetValue(bstrItemName, out v) ? v : "";
        }
        public bool isReadOnlyItem(string bstrItemName)
        {
            return Array.IndexOf(readonlyitems, bstrItemName) >= 0 || localpath != sourceURL;
        }

        /// <summary>Writes one tag into the file; a read-only item throws, as WMP does.</summary>
        public void setItemInfo(string bstrItemName, string bstrVal)
        {
            if (isReadOnlyItem(bstrItemName))
                throw new UnauthorizedAccessException(bstrItemName + " is read-only");
            using (TagLib.File f = TagLib.File.Create(localpath))
            {
                TagLib.Tag t = f.Tag;
                string[] list = string.IsNullOrEmpty(bstrVal) ? new string[0] : new string[] { bstrVal };
                uint n;
                switch (bstrItemName)
                {
                    case "Title": t.Title = bstrVal; break;
                    case "Author": t.Performers = list; break;
                    case "Description": t.Comment = bstrVal; break;
                    case "WM/AlbumTitle": t.Album = bstrVal; break;
                    case "WM/AlbumArtist": t.AlbumArtists = list; break;
                    case "WM/Genre": t.Genres = list; break;
                    case "WM/Composer": t.Composers = list; break;
                    case "WM/TrackNumber": t.Track = uint.TryParse(bstrVal, out n) ? n : 0; break;
                    case "WM/Year": t.Year = uint.TryParse(bstrVal, out n) ? n : 0; break;
                    default: throw new ArgumentException("Unknown attribute " + bstrItemName);
                }
                f.Save();
            }
            if (string.IsNullOrEmpty(bstrVal)) { names.Remove(bstrItemName); values.Remove(bstrItemName); }
            else put(bstrItemName, bstrVal);
        }

        public bool get_isIdentical(IWMPMedia pIWMPMedia)
        {
            return pIWMPMedia != null && (ReferenceEquals(this, pIWMPMedia) ||
                string.Equals(sourceURL, pIWMPMedia.sourceURL, StringComparison.OrdinalIgnoreCase));
        }
        public MediaIdentity isIdentical { get { return new MediaIdentity(this); } }
    }

    public interface IWMPPlaylist
    {
        string name { get; }
        int count { get; }
        IWMPMedia this[int lIndex] { get; }
        void appendItem(IWMPMedia pIWMPMedia);
        void clear();
    }

    public class Playlist : IWMPPlaylist
    {
        internal readonly List<IWMPMedia> items = new List<IWMPMedia>();
        internal Action changed;
        public Playlist(string name) { this.name = name; }
        public string name { get; private set; }
        public int count { get { return items.Count; } }
        public IWMPMedia this[int lIndex] { get { return items[lIndex]; } }
        public void appendItem(IWMPMedia pIWMPMedia) { items.Add(pIWMPMedia); if (changed != null) changed(); }
        public void clear() { items.Clear(); if (changed != null) changed(); }
    }

    public interface IWMPPlaylistArray
    {
        int count { get; }
        IWMPPlaylist Item(int lIndex);
    }

    public class PlaylistArray : IWMPPlaylistArray
    {
        private readonly List<IWMPPlaylist> list;
        public PlaylistArray(List<IWMPPlaylist> list) { this.list = list; }
        public int count { get { return list.Count; } }
        public IWMPPlaylist Item(int lIndex) { return list[lIndex]; }
    }

    public interface IWMPPlaylistCollection
    {
        IWMPPlaylist newPlaylist(string bstrName);
        IWMPPlaylistArray getAll();
        IWMPPlaylistArray getByName(string bstrName);
    }

    public interface IWMPMediaCollection
    {
        IWMPPlaylist getAll();
    }

    public interface IWMPControls
    {
        void stop();
        void next();
        void previous();
        void playItem(IWMPMedia pIWMPMedia);
    }

    /// <summary>
    /// The media library and the stored playlists, kept in one XML file: the path in the
    /// environment variable WMP_STUB_LIBRARY, or WMPStubLibrary.xml in the user's application data.
    /// </summary>
    public class MediaStore : IWMPPlaylistCollection, IWMPMediaCollection
    {
        private readonly List<string> media = new List<string>();
        private readonly List<IWMPPlaylist> playlists = new List<IWMPPlaylist>();
        private readonly Func<string, IWMPMedia> newmedia;
        private readonly string fpath;

        public MediaStore(Func<string, IWMPMedia> newmedia)
        {
            this.newmedia = newmedia;
            fpath = Environment.GetEnvironmentVariable("WMP_STUB_LIBRARY");
            if (string.IsNullOrEmpty(fpath))
                fpath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WMPStubLibrary.xml");
            if (!File.Exists(fpath))
                return;
            XmlDocument xd = new XmlDocument();
            xd.Load(fpath);
            foreach (XmlElement xe in xd.DocumentElement.SelectNodes("Media"))
                media.Add(xe.InnerText);
            foreach (XmlElement xp in xd.DocumentElement.SelectNodes("Playlist"))
            {
                Playlist pl = track(new Playlist(xp.GetAttribute("name")));
                foreach (XmlElement xi in xp.SelectNodes("Media"))
                {
                    IWMPMedia m = tryload(xi.InnerText);
                    if (m != null) pl.items.Add(m);
                }
            }
        }

        private IWMPMedia tryload(string url)
        {
            try { return newmedia(url); }
            catch (Exception) { return null; }
        }

        private Playlist track(Playlist pl)
        {
            pl.changed = () => { foreach (IWMPMedia m in pl.items) addurl(m.sourceURL); save(); };
            playlists.Add(pl);
            return pl;
        }

        internal void addurl(string url)
        {
            if (!media.Exists(u => string.Equals(u, url, StringComparison.OrdinalIgnoreCase)))
                media.Add(url);
        }

        internal void save()
        {
            XmlDocument xd = new XmlDocument();
            XmlElement root = xd.CreateElement("WMPLibrary");
            xd.AppendChild(root);
            foreach (string u in media)
                root.AppendChild(xd.CreateElement("Media")).InnerText = u;
            foreach (IWMPPlaylist pl in playlists)
            {
                XmlElement xp = xd.CreateElement("Playlist");
                xp.SetAttribute("name", pl.name);
                for (int i = 0; i < pl.count; i++)
                    xp.AppendChild(xd.CreateElement("Media")).InnerText = pl[i].sourceURL;
                root.AppendChild(xp);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(fpath));
            xd.Save(fpath);
        }

        public IWMPPlaylist newPlaylist(string bstrName)
        {
            Playlist pl = track(new Playlist(bstrName));
            save();
            return pl;
        }

        public IWMPPlaylistArray getAll() { return new PlaylistArray(new List<IWMPPlaylist>(playlists)); }

        public IWMPPlaylistArray getByName(string bstrName)
        {
            return new PlaylistArray(playlists.FindAll(p => string.Equals(p.name, bstrName, StringComparison.OrdinalIgnoreCase)));
        }

        IWMPPlaylist IWMPMediaCollection.getAll()
        {
            Playlist all = new Playlist("All media");
            foreach (string u in media)
            {
                IWMPMedia m = tryload(u);
                if (m != null) all.items.Add(m);
            }
            return all;
        }
    }
}
