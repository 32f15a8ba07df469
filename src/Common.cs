/*
 * Shares program-wide state through static fields and supplies the helpers the forms use. It reads
 * local or http files, adding Basic credentials taken from the configured locations, and reads and
 * writes gzip-compressed XML. It also handles clipboard lines, and loads, scales and thumbnails
 * images. Four stacks queue work for background workers on the main form; each checks method
 * starts its worker, registering an activity, only when the stack holds items and the worker is
 * idle. Errors either go straight to a message box or gather in errorlist until showerrorlist
 * shows and clears them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace MusicPlayer
{
    /// <summary>
    /// Program-wide state and helpers: the main form and player, the library, the error list, the
    /// work stacks of the image, cover and tag workers, files (local or http), XML and images.
    /// </summary>
    public static class Common
    {
        public static FormMain formmain;
        public static AxWMPLib.AxWindowsMediaPlayer axwmp;
        public static Activities activities;
        public static MusicLibrary library;
        public static string errorlist = "";
        /// <summary>
        /// Folder of the running executable; the catalog and placeholder paths below are built from
        /// it once, when the class is initialised.
        /// </summary>
        static string exefolder = Path.GetDirectoryName(Application.ExecutablePath);
        public static string fpathmycatalog = exefolder + "\\My Catalog.mct";
        public static string fpathplaceholder = Path.Combine(exefolder, "placeholder.png");
        /// <summary>
        /// fpathmissing starts out as the same path as the placeholder image.
        /// </summary>
        public static string fpathmissing = fpathplaceholder;
        /// <summary>
        /// Stacks, so the most recently pushed item comes off first. Each pairs with a brs counter
        /// below and a worker started by the matching checks method.
        /// </summary>
        public static Stack<MusicFile> smusicfiles = new Stack<MusicFile>();
        public static Stack<BWobjectGetImages> simages = new Stack<BWobjectGetImages>();
        public static Stack<BWobjectGetImages> scovers = new Stack<BWobjectGetImages>();
        public static Stack<BWobjectGetBrowseCovers> sbrowsecovers = new Stack<BWobjectGetBrowseCovers>();
        // Items pushed since the worker last went idle: the progress maximum.
        public static int brsmusicfiles, brsimages, brscovers, brsbrowsecovers;

        public static void addtomessages(string st)
        {
            formmain.daddtomessages(st);
        }

        public static void addtoerrorlist(string st)
        {
            // Entries are kept one per line, CRLF-terminated, until showerrorlist shows and clears
            // them.
            errorlist += st + "\r\n";
        }

        public static void showerrorlist()
        {
            if (errorlist == "")
                return;
            // The list is cleared before the modal box opens, so errors added while it is shown
            // start a fresh list instead of being cleared unseen.
            string st = errorlist;
            errorlist = "";
            showerror(st);
        }

        public static void showerror(string st)
        {
            MessageBox.Show(st, "Music Player", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static bool isfileremote(string path)
        {
            // The test ignores case. Anything else, UNC paths included, counts as local.
            return path.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
                path.StartsWith("https://", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// String based, so the separators of the path are kept: "C:\a\b.mp3" gives "C:\a".
        /// </summary>
        public static string getfolder(string path)
        {
            int i = path.LastIndexOfAny(new char[] { '\\', '/' });
            return i < 0 ? "" : path.Substring(0, i);
        }

        public static XmlElement xmlstringelement(XmlDocument xd, string name, string value)
        {
            XmlElement xe = xd.CreateElement(name);
            xe.InnerText = value;
            return xe;
        }

        public static XmlElement xmlboolelement(XmlDocument xd, string name, bool flag)
        {
            return xmlstringelement(xd, name, flag ? "true" : "false");
        }

        public static void savecompressed(XmlDocument xd, string fpath)
        {
            // Disposing the GZipStream also closes the file stream, which flushes the compressed
            // data.
            using (GZipStream gz = new GZipStream(new FileStream(fpath, FileMode.Create), CompressionMode.Compress))
                xd.Save(gz);
        }

        public static XmlDocument loadcompressed(Stream s)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                // Any failure, such as data that is not gzip or not XML, gives null. The finally
                // closes s in every case, so the caller gives up the stream.
                using (GZipStream gz = new GZipStream(s, CompressionMode.Decompress))
                    xd.Load(gz);
                return xd;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                s.Close();
            }
        }

        // The first credential, over all locations, whose URL starts the remote path.
        static Credential getcredential(string fpath)
        {
            // Local paths never get a credential. An empty url is skipped because every path would
            // start with it, and the order of locations and their credentials decides which match
            // wins.
            if (isfileremote(fpath))
                foreach (MusicLocation ml in Options.locations)
                    foreach (Credential c in ml.credentials)
                        if (c.url != "" && fpath.StartsWith(c.url, StringComparison.OrdinalIgnoreCase))
                            return c;
            return null;
        }

        public static Stream getfile(string fpath)
        {
            try
            {
                // Local files open read-only with read sharing; the caller owns the returned
                // stream and must close it.
                if (!isfileremote(fpath))
                    return new FileStream(fpath, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (WebClient wc = new WebClient())
                {
                    Credential c = getcredential(fpath);
                    if (c != null)
                        wc.Headers[HttpRequestHeader.Authorization] = "Basic " +
                            Convert.ToBase64String(Encoding.UTF8.GetBytes(c.username + ":" + c.password));
                    // The whole remote file is downloaded into memory before the method returns.
                    return new MemoryStream(wc.DownloadData(fpath));
                }
            }
            catch (Exception ex)
            {
                // Failures are reported as messages, not errors, and null is returned.
                addtomessages("Problem with file " + fpath + ": " + ex.Message);
                return null;
            }
        }

        public static MusicLocation loadlocation(string fpath)
        {
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.Load(fpath);
                MusicLocation ml = new MusicLocation();
                // A load or parse failure shows an error and yields null.
                ml.loadfromxml(xd["Location"]);
                return ml;
            }
            catch (Exception)
            {
                showerror("Problem with location file " + fpath + "!");
                return null;
            }
        }

        public static string putfilecredentials(string fpath)
        {
            Credential c = getcredential(fpath);
            if (c == null)
                return fpath;
            return fpath.Insert(fpath.IndexOf("://") + 3,
                Uri.EscapeDataString(c.username) + ":" + Uri.EscapeDataString(c.password) + "@");
        }

        public static WMPLib.IWMPMedia3 getfilemedia(string path)
        {
            try
            {
                // Any failure of the player to create the media gives null, which mediatype turns
                // into an empty string.
                return (WMPLib.IWMPMedia3)axwmp.newMedia(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string mediatype(WMPLib.IWMPMedia3 media)
        {
            return media == null ? "" : media.getItemInfo("MediaType");
        }

        public static string[] getfromclipboard()
        {
            // Both line-ending styles are accepted and blank lines are dropped: "a\r\n\r\nb\n"
            // gives {"a", "b"}.
            return Clipboard.GetText().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static void copytoclipboard(string[] lines)
        {
            string st = string.Join("\r\n", lines);
            // SetText refuses an empty string.
            if (st == "")
                Clipboard.Clear();
            else
                Clipboard.SetText(st);
        }

        /// <summary>
        /// The image is copied out of the stream, so a local file is not left locked.
        /// </summary>
        public static Bitmap loadimage(string pathorurl)
        {
            try
            {
                // A null stream from getfile makes the load throw, so a source that could not be
                // opened also ends in null.
                using (Stream s = getfile(pathorurl))
                using (Image im = Image.FromStream(s))
                    return new Bitmap(im);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Bitmap scaleimage(Bitmap b, int w, int h)
        {
            // Stretches to exactly w by h without keeping the aspect ratio; the caller must
            // dispose the new bitmap.
            Bitmap r = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(r))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(b, 0, 0, w, h);
            }
            return r;
        }

        public static Bitmap zoomimage(Bitmap b, int w, int h, bool flenlarge)
        {
            if (b == null)
                return null;
            // The smaller ratio fits the image inside w by h with its aspect kept: 400x300 into
            // 200x200 gives z = 0.5 and a 200x150 result.
            double z = Math.Min((double)w / b.Width, (double)h / b.Height);
            // Without flenlarge, a 50x40 image fitted to 200x200 stays 50x40.
            if (z > 1 && !flenlarge)
                z = 1;
            // Math.Max keeps each side at least one pixel: 1000x2 into 100x100 gives z = 0.1, so
            // the result is 100x1 instead of 100x0.
            return scaleimage(b, Math.Max(1, (int)(b.Width * z)), Math.Max(1, (int)(b.Height * z)));
        }

        public static Bitmap getthumb(Bitmap b)
        {
            // The thumbnail is always 100x100, with the image, enlarged or reduced to fit, centred
            // on white. For example, a 200x50 image becomes 100x25 drawn at (0, 37).
            Bitmap t = new Bitmap(100, 100);
            using (Bitmap z = zoomimage(b, 100, 100, true))
            using (Graphics g = Graphics.FromImage(t))
            {
                g.Clear(Color.White);
                g.DrawImage(z, (100 - z.Width) / 2, (100 - z.Height) / 2, z.Width, z.Height);
            }
            return t;
        }

        // Starts the worker when its stack has work and it is idle; the started activity, else a.
        static Activity checks(int count, int max, BackgroundWorker bw, Activity a, string name)
        {
            // With nothing queued, or the worker already running, the current activity is returned
            // unchanged.
            if (count == 0 || bw.IsBusy)
                return a;
            // A new activity is registered, with the stack's brs count as its maximum, before the
            // worker starts.
            a = activities.add(name, max, true, bw);
            bw.RunWorkerAsync();
            return a;
        }

        public static void checksimages()
        {
            // Each wrapper stores the returned activity back on the main form, so that field
            // always refers to the latest run.
            formmain.aGetImages = checks(simages.Count, brsimages, formmain.backgroundWorkerGetImages, formmain.aGetImages, "Retrieving images");
        }

        public static void checkscovers()
        {
            formmain.aGetCovers = checks(scovers.Count, brscovers, formmain.backgroundWorkerGetCovers, formmain.aGetCovers, "Retrieving covers");
        }

        public static void checksbrowsecovers()
        {
            formmain.aGetBrowseCovers = checks(sbrowsecovers.Count, brsbrowsecovers, formmain.backgroundWorkerGetBrowseCovers, formmain.aGetBrowseCovers, "Retrieving group covers");
        }

        public static void checksmusicfiles()
        {
            formmain.aGetTags = checks(smusicfiles.Count, brsmusicfiles, formmain.backgroundWorkerGetTags, formmain.aGetTags, "Reading tags");
        }

        public static void stopbackgroundworker(BackgroundWorker bw)
        {
            if (!bw.IsBusy)
                return;
            // A worker that does not support cancellation is simply waited out.
            if (bw.WorkerSupportsCancellation)
                bw.CancelAsync();
            // IsBusy turns false only after RunWorkerCompleted has run on this thread.
            while (bw.IsBusy)
            {
                // Pumping messages lets the completion event run; without it this loop would never
                // end.
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The cached thumbnail of an image: folder Thumbnails beside settings.xml, named by the MD5
        /// of the lower-cased image path.
        /// </summary>
        public static string getthumbpath(string imagepath)
        {
            // CreateDirectory does nothing when the folder already exists, so every call can make
            // sure it is there.
            string fo = getfolder(Options.fpath) + "\\Thumbnails";
            Directory.CreateDirectory(fo);
            using (MD5 md5 = MD5.Create())
                return fo + "\\" + BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(imagepath.ToLower()))).Replace("-", "") + ".jpg";
        }
    }
}
