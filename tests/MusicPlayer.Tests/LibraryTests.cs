/*
 * Drives the library side of the main window against real files: folders of generated MP3s are
 * added, refreshed, found, deleted and reloaded, and catalogs are added, reloaded and deleted,
 * with each step checked through the tree's node texts, the file list's rows and what survives a
 * restart. Remote catalogs are checked twice: as folders parsed straight from catalog XML, where
 * the speed limits decide playability and path mappings lead back to entries, and end to end
 * through a local HTTP server that needs Basic sign-in, including a stored password that can no
 * longer be decrypted.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace MusicPlayer.Tests
{
    public class LibraryTests
    {
        static TreeView tree(FormMain fm)
        {
            // Every helper reads the live control from the form by its field name, so each call
            // sees the tree as it is after the last idle wait.
            return TestApp.get<TreeView>(fm, "treeViewLibrary");
        }

        // The tree shows (and selects) its nodes once the Library tab is shown.
        static void select(FormMain fm, TreeNode tn)
        {
            TestApp.get<TabControl>(fm, "tabControlInfo").SelectedTab = TestApp.get<TabPage>(fm, "tabPageLibrary");
            tree(fm).SelectedNode = tn;
        }

        static ListViewItem item(FormMain fm, string name)
        {
            // Throws if no row has that text, so a missing file fails the test at the lookup.
            return TestApp.get<ListView>(fm, "listViewLibrary").Items.Cast<ListViewItem>().First(i => i.Text == name);
        }

        static string[] row(FormMain fm, string name)
        {
            return item(fm, name).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        /// <summary>
        /// The idle wait lets the background folder scan finish before the caller reads the tree.
        /// </summary>
        static FormMain startwithfolders(params string[] mfo)
        {
            FormMain fm = TestApp.start();
            TestApp.call(fm, "addfolders", (object)mfo);
            TestApp.idle(fm);
            return fm;
        }

        [Fact]
        public void LibraryFoldersAndCatalogs()
        {
            string fo = TestApp.folder("lib"), album = Path.Combine(fo, "Album");
            Directory.CreateDirectory(album);
            // The frames come a little short of the seconds asked (119.7 s here); whole seconds show.
            TestApp.mp3(Path.Combine(album, "a.mp3"), 120, "Title", "A");
            TestApp.mp3(Path.Combine(album, "b.mp3"), 1, "Title", "B");
            FormMain fm = startwithfolders(fo);
            // The path runs catalog, then the added folder, then its Album subfolder; the number
            // in parentheses counts the music files below a node.
            select(fm, tree(fm).Nodes[0].Nodes[0].Nodes[0]);
            Assert.Equal("Album (2)", tree(fm).SelectedNode.Text);
            // With 119.7 s the minutes show 1 and the seconds 59, so the fraction is dropped
            // rather than rounded up to 2:00.
            Assert.Equal(new[] { "a.mp3", "1:59", "128" }, row(fm, "a.mp3"));

            TestApp.mp3(Path.Combine(album, "c.mp3"), 2);
            // Refresh picks up c.mp3 written after the first scan, lifting every count from 2 to
            // 3.
            TestApp.click(fm, "toolStripLibraryButtonRefresh_Click");
            TestApp.idle(fm);
            Assert.Equal("My Catalog (3)", tree(fm).Nodes[0].Text);
            Assert.Equal(new[] { "c.mp3", "0:01", "128" }, row(fm, "c.mp3"));
            // The tags job's total grows when files are queued while it runs; a bar keeps 0 to max.
            Activity a = Common.activities.add("Test", 3, true, TestApp.get<System.ComponentModel.BackgroundWorker>(fm, "backgroundWorkerGetTags"));
            // After both calls the bar still reads maximum 5 and value 4, so the -1 in the second
            // call neither resets the bar nor pushes it below its range.
            fm.setprogressbar(a.progressBar, 5, 4);
            fm.setprogressbar(a.progressBar, 5, -1);
            Assert.Equal(new[] { 5, 4 }, new[] { a.progressBar.Maximum, a.progressBar.Value });
            Common.activities.remove(a);
            // Finding a file by its path both selects its folder node (now Album (3)) and selects
            // its row in the file list.
            TestApp.call(fm, "findinlibrary", Path.Combine(album, "b.mp3"), FormMain.FindTypes.musicfile);
            Assert.Equal("Album (3)", tree(fm).SelectedNode.Text);
            Assert.True(item(fm, "b.mp3").Selected);
            TestApp.stop(fm);

            // The reopened window reads the saved catalog, so the count of 3 comes from disk, not
            // from memory.
            fm = TestApp.open();
            Assert.Equal("My Catalog (3)", tree(fm).Nodes[0].Text);

            string second = Path.Combine(TestApp.dir, "second.mct");
            // An empty catalog is saved first so addcatalog has a file to open.
            new MusicCatalog(second).save();
            TestApp.call(fm, "addcatalog", second, null, true);
            TestApp.idle(fm);
            // Selecting the second catalog makes it the target of the next addfolders, which fills
            // it with the three files of Album.
            tree(fm).SelectedNode = tree(fm).Nodes[1];
            TestApp.call(fm, "addfolders", (object)new[] { album });
            TestApp.idle(fm);
            TreeNode old = tree(fm).Nodes[1];
            TestApp.click(fm, "reloadToolStripLibraryMenuItem_Click");
            TestApp.idle(fm);
            // Reload builds a new node rather than updating the old one, so references kept to the
            // old node go stale.
            Assert.NotSame(old, tree(fm).Nodes[1]);
            Assert.Equal(second + " (3)", tree(fm).Nodes[1].Text);

            // The second catalog can be deleted; My Catalog then refuses, leaving one node in the
            // tree and one catalog in the model.
            select(fm, tree(fm).Nodes[1]);
            TestApp.click(fm, "delete_Click");
            tree(fm).SelectedNode = tree(fm).Nodes[0];
            TestApp.click(fm, "delete_Click");
            Assert.Contains("My Catalog can not be deleted!", TestApp.messages);
            Assert.Single(tree(fm).Nodes);
            Assert.Single(Common.library.lcatalogs);
            TestApp.stop(fm);
        }

        [Fact]
        public void RefreshedFoldersReplaceTheirNodesAndModelEntries()
        {
            string a = TestApp.folder("ra"), b = TestApp.folder("rb");
            TestApp.mp3(Path.Combine(b, "x.mp3"), 1);
            FormMain fm = startwithfolders(a, b);
            MusicCatalog mc = Common.library.MyCatalog;
            MusicFolder[] old = mc.lfolders.ToArray();
            TestApp.mp3(Path.Combine(a, "y.mp3"), 1);
            // Checking the catalog node marks its folders for refreshnodes.
            tree(fm).Nodes[0].Checked = true;
            TestApp.call(fm, "refreshnodes");
            TestApp.idle(fm);
            TreeNodeCollection nodes = tree(fm).Nodes[0].Nodes;
            // Refreshed folders keep their order in the model, and each tree node's Tag is the new
            // folder object, not any of the objects held before the refresh.
            Assert.Equal(new[] { a, b }, mc.lfolders.Select(f => f.path));
            Assert.Equal(mc.lfolders.Cast<object>(), nodes.Cast<TreeNode>().Select(n => n.Tag));
            Assert.Empty(mc.lfolders.Intersect(old));
            // Folder a, empty at start, now counts the y.mp3 added after it.
            Assert.Equal(a + " (1)", nodes[0].Text);
            TestApp.stop(fm);
        }

        [Fact]
        public void DeletedFolderLeavesCountsRight()
        {
            string fo = TestApp.folder("del");
            foreach (string s in new[] { "one", "two" })
                TestApp.mp3(Path.Combine(Directory.CreateDirectory(Path.Combine(fo, s)).FullName, "t.mp3"), 1);
            FormMain fm = startwithfolders(fo);
            TreeNode root = tree(fm).Nodes[0].Nodes[0];
            tree(fm).SelectedNode = root.Nodes[0];
            // Removing the first subfolder lowers every count above it from 2 to 1 at once, with
            // no rescan.
            TestApp.call(fm, "deleteselectedinlibrary");
            Assert.Equal(fo + " (1)", root.Text);
            Assert.Equal("My Catalog (1)", tree(fm).Nodes[0].Text);
            Assert.Equal("Library (1)", TestApp.get<TabPage>(fm, "tabPageLibrary").Text);
            // The missing-covers list keeps a single entry for the files that are left.
            Assert.Single(TestApp.get<ListBox>(fm, "listBoxMissingCovers").Items);
            TestApp.stop(fm);
        }

        static MusicFolder remotefolder(string xml, MusicLocation ml, int maxdownload)
        {
            // Sets a static option, so a caller must put it back afterwards, as the speed test
            // does at its end.
            Options.maximumdownloadspeed = maxdownload;
            // The http path gives the catalog a remote address, which is what makes the speed
            // limits matter in the folder it builds.
            MusicCatalog mc = new MusicCatalog("http://h/c.mct");
            mc.mloc = ml;
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(xml);
            // The folder is parsed from the XML element alone, with no files read from disk.
            return new MusicFolder(xd.DocumentElement, null, mc);
        }

        static bool playable(string path, string bitrate, int maxdownload, int maxupload)
        {
            MusicLocation ml = new MusicLocation();
            ml.maximumuploadspeed = maxupload;
            // Bitrate is in bits per second and the speeds are compared in thousands, so 256000
            // stands against limits such as 300.
            return remotefolder("<Folder AbsolutePath='" + path + "'><MusicFile>a.mp3<Tag Name='Bitrate' Values='" +
                bitrate + "'/></MusicFile></Folder>", ml, maxdownload).lmusicfiles[0].flisplayable;
        }

        [Fact]
        public void RemoteFilesArePlayableWithinTheSpeedLimits()
        {
            // The cases show that a zero limit places no bound, that the tighter nonzero limit
            // decides (320 is over 300 and over 256, 256 is within 300), that a bitrate of 0 is
            // never playable, and that a local path is playable whatever the limits.
            Assert.True(playable("http://h/m", "256000", 500, 300));
            Assert.False(playable("http://h/m", "320000", 500, 300));
            Assert.False(playable("http://h/m", "320000", 0, 300));
            Assert.False(playable("http://h/m", "320000", 256, 0));
            Assert.True(playable("http://h/m", "320000", 0, 0));
            Assert.False(playable("http://h/m", "0", 0, 0));
            Assert.True(playable("/local/m", "320000", 256, 0));
            // Puts back the static limit set by remotefolder so later tests start from no limit.
            Options.maximumdownloadspeed = 0;
        }

        [Fact]
        public void MappedFilePathsLeadBackToCatalogEntries()
        {
            MusicLocation ml = new MusicLocation();
            ml.mappings.Add(new Mapping { pathfrom = @"c:\music", pathto = "http://h/m" });
            ml.mappings.Add(new Mapping { pathfrom = @"C:\", pathto = "http://wrong/" });
            MusicFolder mfo = remotefolder(@"<Folder AbsolutePath='C:\Music'><MusicFile>a.mp3<Tag Name='Bitrate' Values='1'/></MusicFile>" +
                "<Folder Name='Rock'><MusicFile>b.mp3<Tag Name='Bitrate' Values='1'/></MusicFile></Folder></Folder>", ml, 0);
            MusicLibrary lib = new MusicLibrary();
            lib.lcatalogs.Add(mfo.catalog);
            mfo.catalog.lfolders.Add(mfo);
            // The unknown c.mp3 is left out, and the files come back in the order of the paths
            // asked for, with b from the Rock subfolder first.
            MusicFile[] amf = lib.getmusicfiles(new[] { "http://h/m/Rock/b.mp3", "http://h/m/c.mp3", "http://h/m/a.mp3" });
            Assert.Equal(new[] { mfo.lfolders[0].lmusicfiles[0], mfo.lmusicfiles[0] }, amf);
        }

        [Fact]
        public void RemoteCatalogThroughALocation()
        {
            string fo = TestApp.folder("served");
            TestApp.mp3(Path.Combine(fo, "a.mp3"), 1);
            XmlDocument xd = new XmlDocument();
            xd.LoadXml(@"<Catalog><Folder AbsolutePath='D:\Shared'><MusicFile>a.mp3<Tag Name='Bitrate' Values='128000'/>" +
                "<Tag Name='Duration' Values='1'/></MusicFile><MusicFile>hd.mp3<Tag Name='Bitrate' Values='320000'/></MusicFile></Folder></Catalog>");
            // The compressed catalog is written into the served folder so the HTTP server can hand
            // it out by name.
            Common.savecompressed(xd, Path.Combine(fo, "cat.mct"));
            // Binding to port 0 gets a free port from the system; the listener is stopped so
            // HttpListener can take the same port.
            TcpListener tl = new TcpListener(IPAddress.Loopback, 0);
            tl.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)tl.LocalEndpoint).Port + "/";
            tl.Stop();
            HttpListener hl = new HttpListener();
            hl.Prefixes.Add(url);
            hl.Start();
            new Thread(() =>
            {
                try
                {
                    for (;;)
                    {
                        HttpListenerContext c = hl.GetContext();
                        // Every request without Basic credentials for user u and password "p w" is
                        // refused with 401, so nothing is served unless the location's credential
                        // is sent.
                        if (c.Request.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("u:p w")))
                            c.Response.StatusCode = 401;
                        else
                        {
                            // Only the last segment of the request path is used, so both cat.mct
                            // and music/a.mp3 are read straight from the served folder.
                            byte[] b = File.ReadAllBytes(Path.Combine(fo, Path.GetFileName(c.Request.Url.AbsolutePath)));
                            c.Response.OutputStream.Write(b, 0, b.Length);
                        }
                        c.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            string mlc = Path.Combine(fo, "net.mlc");
            // The location maps D:\Shared in the catalog to the server's music path and caps
            // upload at 256, below hd.mp3's 320.
            File.WriteAllText(mlc, "<Location><Name>Net</Name><MaximumUploadSpeed>256</MaximumUploadSpeed><Catalog>" + url +
                @"cat.mct</Catalog><Mapping><PathFrom>D:\Shared</PathFrom><PathTo>" + url + "music</PathTo></Mapping><Credential><URL>" +
                url + "</URL><UserName>u</UserName><Password>p w</Password></Credential></Location>");

            FormMain fm = TestApp.start(mlc);
            // The catalog is loaded from the location given at start and its node names the
            // location; its count of 1 is the catalog's folder node.
            Assert.Equal(url + "cat.mct (Location: Net) (1)", tree(fm).Nodes[1].Text);
            select(fm, tree(fm).Nodes[1].Nodes[0]);
            // hd.mp3 has no Duration tag, so it shows 0:00, and its 320 is over the location's 256
            // cap.
            Assert.Equal(new[] { "hd.mp3", "0:00", "320 (not playable!)" }, row(fm, "hd.mp3"));
            Assert.Equal(new[] { "a.mp3", "0:01", "128" }, row(fm, "a.mp3"));
            item(fm, "a.mp3").Selected = true;
            TestApp.click(fm, "listViewLibrary_DoubleClick");
            // Playing a.mp3 logs the mapped URL, not the D:\Shared path stored in the catalog.
            Assert.Equal(url + "music/a.mp3", TestApp.get<ListBox>(fm, "listBoxPlayLog").Items[0]);
            TestApp.stop(fm);

            // The settings file keeps the password encrypted, and the next start still signs in.
            Assert.DoesNotContain("p w", File.ReadAllText(Path.Combine(TestApp.dir, "settings.xml")));
            // Running the static initializer again clears the in-memory options, so the next open
            // must read them from settings.xml.
            typeof(Options).TypeInitializer.Invoke(null, null);
            fm = TestApp.open();
            // A non-null stream shows the decrypted credential still reaches the server after the
            // restart.
            using (Stream s = Common.getfile(url + "music/a.mp3"))
                Assert.NotNull(s);
            TestApp.stop(fm);

            // A password that this user's key can't decrypt, as another user's, is read as empty and the start goes on.
            string fs = Path.Combine(TestApp.dir, "settings.xml");
            XmlDocument xs = new XmlDocument();
            xs.Load(fs);
            // The stored ciphertext is replaced with bytes that do not decrypt, and the next start
            // must cope with it.
            xs.SelectSingleNode("//ProtectedPassword").InnerText = Convert.ToBase64String(new byte[64]);
            xs.Save(fs);
            typeof(Options).TypeInitializer.Invoke(null, null);
            fm = TestApp.open();
            // The location and user name still load, while the password comes back empty.
            Assert.Equal(new[] { "Net", "u", "" }, new[] { Options.locations[0].name, Options.locations[0].credentials[0].username,
                Options.locations[0].credentials[0].password });
            // With an empty password the server answers 401 and getfile gives null.
            Assert.Null(Common.getfile(url + "music/a.mp3"));
            hl.Close();
            TestApp.stop(fm);
        }
    }
}
