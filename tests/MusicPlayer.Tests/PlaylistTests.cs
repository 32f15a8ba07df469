/*
 * Exercises the playlist, play log and edit commands of the main window against a small generated
 * library. library writes one MP3 per given length with fixed genre, author, album-artist and
 * album tags, adds the folder, waits for the scan and turns off random order so the next file is
 * predictable; tab and items are shared with the search tests. The tests go through making, saving
 * and opening playlists, playback moving on to the next file, choosing the next file, pasting, the
 * cut, copy and paste commands on each tab, and a round trip through the Windows Media Player
 * library.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class PlaylistTests
    {
        // Songs a, b, c... of the given lengths in one library folder; a and b are Rock, the rest Jazz.
        internal static FormMain library(out string[] f, params double[] secs)
        {
            string fo = TestApp.folder("pl");
            // mp3 returns the written path, so f lists a.mp3, b.mp3 and so on in order of the
            // given lengths.
            f = secs.Select((s, i) => TestApp.mp3(Path.Combine(fo, (char)('a' + i) + ".mp3"), s,
                "WM/Genre", i < 2 ? "Rock" : "Jazz", "Author", "p" + i, "WM/AlbumArtist", i < 2 ? "X" : "Y",
                "WM/AlbumTitle", "One")).ToArray();
            FormMain fm = TestApp.start();
            TestApp.call(fm, "addfolders", (object)new[] { fo });
            TestApp.idle(fm);
            TestApp.get<CheckBox>(fm, "checkBoxRandomOrder").Checked = false;
            return fm;
        }

        internal static void tab(FormMain fm, string page)
        {
            TestApp.get<TabControl>(fm, "tabControlInfo").SelectedTab = TestApp.get<TabPage>(fm, page);
        }

        internal static string[] items(FormMain fm, string listbox)
        {
            return TestApp.get<ListBox>(fm, listbox).Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        [Fact]
        public void PlaylistMadeSavedAndOpened()
        {
            FormMain fm = library(out string[] f, 60, 60, 60);
            tab(fm, "tabPageLibrary");
            TestApp.get<TreeView>(fm, "treeViewLibrary").Nodes[0].Checked = true;
            TestApp.click(fm, "makePlaylist_Click");
            // The playlist is compared sorted because its order is not asserted; starting it logs
            // only its first entry.
            Assert.Equal(f, items(fm, "listBoxPlaylist").OrderBy(s => s));
            Assert.Equal(items(fm, "listBoxPlaylist").Take(1), items(fm, "listBoxPlayLog"));
            Assert.Equal("Play log (1)", TestApp.get<TabPage>(fm, "tabPagePlayLog").Text);

            string mpl = Path.Combine(TestApp.dir, "t.mpl");
            TestApp.call(fm, "saveplaylist", mpl);
            TestApp.click(fm, "newPlaylistToolStripMenuItem_Click");
            Assert.Empty(items(fm, "listBoxPlaylist"));
            // Opening the saved playlist starts it again, so the log grows to two entries.
            TestApp.call(fm, "openplaylist", mpl, null);
            Assert.Equal(f, items(fm, "listBoxPlaylist").OrderBy(s => s));
            Assert.Equal(2, items(fm, "listBoxPlayLog").Length);
            TestApp.stop(fm);
        }

        [Fact]
        public void PlaybackGoesOnLogsAndShowsTheCurrentFile()
        {
            // a lasts 1 s, so it ends during the pump and b, 60 s, becomes the current file and
            // the second log entry.
            FormMain fm = library(out string[] f, 1, 60, 60);
            TestApp.call(fm, "makeplaylist", (object)f);
            TestApp.pump(() => items(fm, "listBoxPlayLog").Length == 2);
            Assert.Equal(new[] { f[0], f[1] }, items(fm, "listBoxPlayLog"));

            ListView attrs = TestApp.get<ListView>(fm, "listViewFileAttributes");
            // Reads the value column of the attribute row with the given name; First throws if the
            // row is absent.
            System.Func<string, string> tag = n => attrs.Items.Cast<ListViewItem>().First(i => i.Text == n).SubItems[1].Text;
            Assert.Equal(f[1], tag("File"));
            Assert.Equal("Rock", tag("WM/Genre"));
            // After the toggle the button offers the other source, and the Author tag p1 shows,
            // read from the file.
            TestApp.click(fm, "toolStripCurrentFileButtonShow_Click");
            Assert.Equal("Show tags from WMP", TestApp.get<ToolStripButton>(fm, "toolStripCurrentFileButtonShow").Text);
            Assert.Equal("p1", tag("Author"));
            tab(fm, "tabPageCurrentFile");
            attrs.Items.Cast<ListViewItem>().First(i => i.Text == "WM/Genre").Selected = true;
            TestApp.click(fm, "toolStripCurrentFileButtonSearchForSimilar_Click");
            // Searching for similar files on the selected WM/Genre row finds the two Rock songs, a
            // and b.
            Assert.Equal(new[] { f[0], f[1] }, items(fm, "listBoxSearch").OrderBy(s => s));

            // Played again from the log, a is not the player's last item: at its end the player
            // goes on to b and nothing is queued.
            ListBox log = TestApp.get<ListBox>(fm, "listBoxPlayLog");
            // ClearSelected comes first so a is the only selected log entry when the double-click
            // runs.
            log.ClearSelected();
            log.SelectedIndex = 0;
            TestApp.click(fm, "listBoxPlayLog_DoubleClick");
            Assert.Equal(f[0], Common.axwmp.currentMedia.sourceURL);
            TestApp.pump(() => Common.axwmp.currentMedia.sourceURL == f[1]);
            // The log still holds two entries, so playing from the log adds none.
            Assert.Equal(2, log.Items.Count);
            TestApp.stop(fm);
        }

        [Fact]
        public void NextFileSequentialWrapsAndRandomSkipsThePlayingFile()
        {
            FormMain fm = TestApp.start();
            ListBox pl = TestApp.get<ListBox>(fm, "listBoxPlaylist");
            TestApp.call(fm, "addtoplaylist", (object)new[] { "x", "y", "z" });
            TestApp.get<CheckBox>(fm, "checkBoxRandomOrder").Checked = false;
            // With no selection the first entry comes next; with the last entry selected it wraps
            // to the first.
            Assert.Equal("x", TestApp.call(fm, "getnextfile"));
            pl.SelectedIndex = 2;
            Assert.Equal("x", TestApp.call(fm, "getnextfile"));

            pl.Items.RemoveAt(2);
            TestApp.get<CheckBox>(fm, "checkBoxRandomOrder").Checked = true;
            // Sets the private playing path to x, which the random pick must avoid.
            typeof(FormMain).GetField("filepath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(fm, "x");
            // Twenty draws all give y, the only entry that is not playing.
            for (int i = 0; i < 20; i++)
                Assert.Equal("y", TestApp.call(fm, "getnextfile"));
            // Every entry is the playing file: it is taken again, and the call ends.
            pl.Items[1] = "x";
            // Run on a task so a loop that never ends fails the 5-second wait instead of hanging
            // the test run.
            System.Threading.Tasks.Task<object> next = System.Threading.Tasks.Task.Run(() => TestApp.call(fm, "getnextfile"));
            Assert.True(next.Wait(5000));
            Assert.Equal("x", next.Result);
            TestApp.stop(fm);
        }

        [Fact]
        public void PasteGoesAfterTheLastSelectedItemOrAtTheEnd()
        {
            FormMain fm = TestApp.start();
            ListBox pl = TestApp.get<ListBox>(fm, "listBoxPlaylist");
            TestApp.call(fm, "addtoplaylist", (object)new[] { "x", "y", "z" });
            pl.SetSelected(0, true);
            pl.SetSelected(1, true);
            Common.copytoclipboard(new[] { "n" });
            TestApp.click(fm, "paste_Click");
            // The last selected index is 1, so n goes in at 2, before z.
            Assert.Equal(new[] { "x", "y", "n", "z" }, items(fm, "listBoxPlaylist"));
            pl.ClearSelected();
            TestApp.click(fm, "paste_Click");
            // With nothing selected the paste appends, so n lands at index 4 of five.
            Assert.Equal("n", items(fm, "listBoxPlaylist")[4]);
            TestApp.stop(fm);
        }

        [Fact]
        public void EditCommandsOnEachTab()
        {
            FormMain fm = library(out string[] f, 1, 1);
            string fo2 = TestApp.folder("pl2"), g = TestApp.mp3(Path.Combine(fo2, "g.mp3"), 1);
            tab(fm, "tabPagePlaylist");
            TestApp.call(fm, "addtoplaylist", (object)f);
            TestApp.click(fm, "selectAll_Click");
            TestApp.click(fm, "cut_Click");
            Assert.Empty(items(fm, "listBoxPlaylist"));
            TestApp.click(fm, "paste_Click");
            Assert.Equal(f, items(fm, "listBoxPlaylist"));

            tab(fm, "tabPageLibrary");
            TestApp.click(fm, "selectAll_Click");
            TestApp.click(fm, "copy_Click");
            // Library files are copied in no asserted order, so they are sorted before comparing.
            Assert.Equal(f, Common.getfromclipboard().OrderBy(s => s));
            TestApp.click(fm, "unselectAll_Click");
            Common.copytoclipboard(new[] { g });
            // Pasting a file path on the library tab adds that file's folder, found afterwards by
            // its path.
            TestApp.click(fm, "paste_Click");
            TestApp.idle(fm);
            Assert.NotNull(Common.library.findfolder(fo2));

            tab(fm, "tabPageCovers");
            // The clipboard still holds g, so the covers tab gets g, and cutting it empties the
            // list and puts g back on the clipboard.
            TestApp.click(fm, "paste_Click");
            TestApp.click(fm, "selectAll_Click");
            TestApp.click(fm, "cut_Click");
            Assert.Empty(TestApp.get<ListView>(fm, "listViewCovers").Items);
            Assert.Equal(new[] { g }, Common.getfromclipboard());

            tab(fm, "tabPageSearch");
            TestApp.call(fm, "addtosearch", (object)f);
            TestApp.click(fm, "selectAll_Click");
            TestApp.click(fm, "copy_Click");
            // Copy from the search list keeps the order in which the files were added.
            Assert.Equal(f, Common.getfromclipboard());
            TestApp.stop(fm);
        }

        [Fact]
        public void PlaylistExportedToWMPComesBackAndLibraryFoldersAreImported()
        {
            FormMain fm = library(out string[] f, 1, 1, 1);
            string fo2 = TestApp.folder("wmp"), g = TestApp.mp3(Path.Combine(fo2, "g.mp3"), 1);
            TestApp.call(fm, "addtoplaylist", (object)new[] { f[2], g }); // media of a stored playlist join the WMP library
            TestApp.call(fm, "exportplaylist", "mine");
            TestApp.idle(fm);
            TestApp.click(fm, "newPlaylistToolStripMenuItem_Click");
            TestApp.call(fm, "importplaylist", "mine");
            // Import returns the exported entries in the same order.
            Assert.Equal(new[] { f[2], g }, items(fm, "listBoxPlaylist"));

            TestApp.click(fm, "importFoldersFromWMPLibraryToolStripMenuItem_Click");
            TestApp.idle(fm);
            Assert.NotNull(Common.library.findfolder(fo2));
            TestApp.stop(fm);
        }
    }
}
