/*
 * Starts the program through TestApp and checks what it keeps and what it opens from command-line
 * files. The first test checks that the main form's bounds are saved on close and restored on the
 * next start. The second test passes a playlist, then a catalog, then a location file on the
 * command line and checks the resulting playlist, library and options.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using WMPLib;
using Xunit;

namespace MusicPlayer.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartAndCloseKeepSettingsAndWindow()
        {
            // start deletes earlier catalogs and settings, so the library holds only the default
            // catalog, and it has no music yet, hence "(0)".
            FormMain fm = TestApp.start();
            Assert.True(File.Exists(Common.fpathmycatalog));
            Assert.Equal("My Catalog (0)", TestApp.get<TreeView>(fm, "treeViewLibrary").Nodes[0].Text);
            fm.Bounds = new Rectangle(33, 44, 700, 500);
            TestApp.stop(fm);
            Assert.True(File.Exists(Path.Combine(TestApp.dir, "settings.xml")));
            // open is used here instead of start, because start would delete the settings.xml that
            // this test must read back.
            fm = TestApp.open();
            Assert.Equal(new Rectangle(33, 44, 700, 500), fm.Bounds);
            TestApp.stop(fm);
        }

        [Fact]
        public void FileOnCommandLine()
        {
            string fo = TestApp.folder("args");
            // Both files sit in the same folder, so the catalog made from that folder further down
            // counts exactly these two.
            string[] files = { TestApp.mp3(Path.Combine(fo, "a.mp3"), 30, "Title", "A"), TestApp.mp3(Path.Combine(fo, "b.mp3"), 30, "Title", "B") };
            string mpl = Path.Combine(fo, "list.mpl");
            writelist(mpl, files);
            FormMain fm = TestApp.start(mpl);
            Assert.Equal(2, TestApp.get<ListBox>(fm, "listBoxPlaylist").Items.Count);
            Assert.Equal(WMPPlayState.wmppsPlaying, Common.axwmp.playState);
            // Starting playback of the loaded list adds one entry to the play log.
            Assert.Single(TestApp.get<ListBox>(fm, "listBoxPlayLog").Items);
            TestApp.stop(fm);

            MusicCatalog mc = new MusicCatalog(Path.Combine(fo, "second.mct"));
            mc.lfolders.Add(new MusicFolder(fo, null, mc));
            mc.save();
            fm = TestApp.start(mc.fpath);
            // The catalog named on the command line comes after the default catalog, at index 1.
            Assert.Equal(2, Common.library.lcatalogs.Count);
            Assert.Equal(2, Common.library.lcatalogs[1].total());
            Assert.Equal(2, TestApp.get<TreeView>(fm, "treeViewLibrary").Nodes.Count);
            TestApp.stop(fm);

            string mlc = Path.Combine(fo, "shared.mlc");
            // The location file refers to the second catalog by its path, so opening it adds that
            // catalog again, this time tied to the location named Shared.
            File.WriteAllText(mlc, "<Location><Name>Shared</Name><Catalog>" + mc.fpath + "</Catalog></Location>");
            fm = TestApp.start(mlc);
            Assert.Equal("Shared", Options.locations.Last().name);
            Assert.Equal("Shared", Common.library.lcatalogs[1].mloc.name);
            TestApp.stop(fm);
        }

        /// <summary>
        /// Writes a playlist as a Playlist element that holds one File element for each path, in
        /// the given order.
        /// </summary>
        private static void writelist(string fpath, string[] files)
        {
            XmlDocument xd = new XmlDocument();
            XmlElement xe = (XmlElement)xd.AppendChild(xd.CreateElement("Playlist"));
            foreach (string f in files)
                xe.AppendChild(xd.CreateElement("File")).InnerText = f;
            xd.Save(fpath);
        }
    }
}
