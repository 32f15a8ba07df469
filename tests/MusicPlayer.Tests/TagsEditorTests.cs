/*
 * Tests the tags editor that opens from the Library tab. Each test writes small mp3 files, adds
 * their folder to the library and opens FormTagsEditor as a modal dialog through TestApp.modal. It
 * then edits grid cells or runs a toolbar action and checks the files on disk, the library, the
 * playlist and Options. The helper library must run before editor, because the editor works on the
 * folder that library selected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class TagsEditorTests
    {
        // The files' folder goes into the library and is selected on the Library tab.
        static FormMain library(params string[] files)
        {
            FormMain fm = TestApp.start();
            // The array is cast to object so that it arrives as the single argument; otherwise
            // params would spread the strings into separate arguments.
            TestApp.call(fm, "addtolibrary", (object)files);
            // Adding to the library runs on a background worker, so the tree has no folder node
            // until that worker finishes.
            TestApp.idle(fm);
            TestApp.get<TabControl>(fm, "tabControlInfo").SelectedTab = TestApp.get<TabPage>(fm, "tabPageLibrary");
            TreeView tv = TestApp.get<TreeView>(fm, "treeViewLibrary");
            // Nodes[0] is the default catalog and its first child is the folder just added.
            tv.SelectedNode = tv.Nodes[0].Nodes[0];
            return fm;
        }

        static void editor(FormMain fm, Action<FormTagsEditor> act)
        {
            // click blocks inside the editor's modal loop until act has run and the dialog has
            // closed.
            TestApp.modal(() => TestApp.click(fm, "showTags_Click"), act);
            // Waits for any background work that saving started, so the assertions that follow see
            // the finished result.
            TestApp.idle(fm);
        }

        static DataGridViewCell cell(FormTagsEditor te, int row, string tag)
        {
            // Columns are named after the tags, so a tag name picks its column directly.
            return te.dataGridViewTags.Rows[row].Cells[tag];
        }

        static void patterns(FormTagsEditor te, string button, string pattern)
        {
            // Selects the first row so the pattern action has a file to work on.
            te.dataGridViewTags.Rows[0].Selected = true;
            TestApp.modal<FormTagPatterns>(() => TestApp.click(te, button), fp =>
            {
                TestApp.get<ComboBox>(fp, "comboBoxPattern").Text = pattern;
                TestApp.call(fp, "save");
            });
        }

        [Fact]
        public void ShowTagsEditsAndSavesIntoTheFiles()
        {
            string f = TestApp.mp3(TestApp.folder("tagsshow") + "/a.mp3", 1, "Title", "old", "Author", "x");
            FormMain fm = library(f);
            string shown = null;
            editor(fm, te =>
            {
                // Reads the values before the edit, to show that the grid was filled from the
                // file's own tags.
                shown = cell(te, 0, "Title").Value + "/" + cell(te, 0, "Author").Value;
                cell(te, 0, "Title").Value = "new";
                TestApp.call(te, "savechanges");
            });
            Assert.Equal("old/x", shown);
            using (TagLib.File t = TagLib.File.Create(f))
                Assert.Equal("new", t.Tag.Title);
            // The library's copy of the tags must change as well, not only the file on disk.
            Assert.Equal("new", Common.library.getmusicfiles(new[] { f })[0].mtags.getbyname("Title"));
            TestApp.stop(fm);
        }

        [Fact]
        public void UnchangedCellsWriteNothing()
        {
            FormMain fm = library(TestApp.mp3(TestApp.folder("tagssame") + "/a.mp3", 1, "Title", "same"));
            bool[] saved = null;
            editor(fm, te =>
            {
                // Both values match what the file already holds, and an empty Description counts
                // as unchanged, so no file is marked for saving.
                cell(te, 0, "Title").Value = "same";
                cell(te, 0, "Description").Value = "";
                TestApp.call(te, "savechanges");
                saved = te.mfilestosave;
            });
            Assert.False(saved[0]);
            TestApp.stop(fm);
        }

        [Fact]
        public void ReadOnlyTagIsRefused()
        {
            string f = TestApp.mp3(TestApp.folder("tagsro") + "/a.mp3", 1);
            FormMain fm = library(f);
            // Bitrate is added to Options.tags only to give the grid a column for it; start resets
            // Options in the next test.
            Options.tags.Add("Bitrate");
            editor(fm, te =>
            {
                cell(te, 0, "Bitrate").Value = "1";
                TestApp.call(te, "savechanges");
            });
            Options.tags.Remove("Bitrate");
            // The error appears as a message box, which TestApp closes and records in messages.
            Assert.Contains(TestApp.messages, m => m.Contains("Problem with tag") && m.Contains("Bitrate"));
            // The file keeps the bitrate it was written with.
            Assert.Equal("128000", Common.getfilemedia(f).getItemInfo("Bitrate"));
            TestApp.stop(fm);
        }

        [Fact]
        public void MakeTrackNumbersCountsFromTheFirstNumber()
        {
            string d = TestApp.folder("tagstrack");
            FormMain fm = library(TestApp.mp3(d + "/a.mp3", 1), TestApp.mp3(d + "/b.mp3", 1), TestApp.mp3(d + "/c.mp3", 1));
            string[] got = null;
            editor(fm, te =>
            {
                // Only the middle row gets a number. The action then numbers the selection from
                // it, so the rows above and below get 6 and 8.
                cell(te, 1, "WM/TrackNumber").Value = "7";
                te.dataGridViewTags.ClearSelection();
                for (int i = 0; i < 3; i++) cell(te, i, "WM/TrackNumber").Selected = true;
                TestApp.click(te, "toolStripButtonMakeTrackN_Click");
                got = Enumerable.Range(0, 3).Select(i => cell(te, i, "WM/TrackNumber").Value.ToString()).ToArray();
            });
            Assert.Equal(new[] { "6", "7", "8" }, got);
            TestApp.stop(fm);
        }

        [Fact]
        public void GetTagsFromFilePathsFillsTheGrid()
        {
            string d = TestApp.folder("tagspaths") + "/Abba/Arrival";
            Directory.CreateDirectory(d);
            FormMain fm = library(TestApp.mp3(d + "/01 Dancing Queen.mp3", 1));
            // Each backslash in the pattern matches one folder level. For example,
            // "…/Abba/Arrival/01 Dancing Queen.mp3" gives the album artist Abba, the album
            // Arrival, track 01 and the title Dancing Queen.
            string pattern = @"<WM/AlbumArtist>\<WM/AlbumTitle>\<WM/TrackNumber> <Title>";
            string[] got = null;
            editor(fm, te =>
            {
                patterns(te, "toolStripButtonGetTags_Click", pattern);
                got = new[] { "WM/AlbumArtist", "WM/AlbumTitle", "WM/TrackNumber", "Title" }.Select(t => cell(te, 0, t).Value.ToString()).ToArray();
            });
            Assert.Equal(new[] { "Abba", "Arrival", "01", "Dancing Queen" }, got);
            // Saving the pattern dialog also remembers the pattern in Options.tagpatterns.
            Assert.Contains(pattern, Options.tagpatterns);
            TestApp.stop(fm);
        }

        [Fact]
        public void RenameFilesRenamesOnDiskInPlaylistAndLibrary()
        {
            string d = TestApp.folder("tagsrename");
            string f = TestApp.mp3(d + "/a.mp3", 1, "Title", "Song", "WM/TrackNumber", "7");
            FormMain fm = library(f);
            // Adds the file to the playlist as well, so the test can check that the rename reaches
            // the playlist too.
            TestApp.call(fm, "addtoplaylist", (object)new[] { f });
            editor(fm, te => patterns(te, "toolStripButtonRenameFiles_Click", "<WM/TrackNumber> - <Title>"));
            // The renamed file has a two-digit track number, so track 7 becomes "07 - Song.mp3".
            Assert.True(File.Exists(d + "/07 - Song.mp3") && !File.Exists(f));
            Assert.Equal("07 - Song.mp3", Path.GetFileName(TestApp.get<ListBox>(fm, "listBoxPlaylist").Items[0].ToString()));
            MusicFile mf = Common.library.findfolder(d).lmusicfiles[0];
            Assert.Equal("07 - Song.mp3", mf.name);
            Assert.Equal("Song", mf.mtags.getbyname("Title"));
            TestApp.stop(fm);
        }

        [Fact]
        public void SelectTagsAddsRemovesAndOrdersColumns()
        {
            FormMain fm = library(TestApp.mp3(TestApp.folder("tagssel") + "/a.mp3", 1, "WM/Year", "1999", "Title", "t"));
            // Builds the expected order: WM/Genre removed, and WM/Year second to last after being
            // added at the end and moved up once.
            var want = Options.tags.Where(t => t != "WM/Genre").ToList();
            want.Insert(want.Count - 1, "WM/Year");
            string year = null;
            editor(fm, te =>
            {
                TestApp.modal<FormTagSelection>(() => TestApp.click(te, "selectTagsToolStripMenuItem_Click"), ts =>
                {
                    ts.listBoxTags.SelectedItem = "WM/Genre";
                    TestApp.click(ts, "buttonRemove_Click");
                    ts.listBoxAvailableTags.SelectedItem = "WM/Year";
                    TestApp.click(ts, "buttonAdd_Click");
                    TestApp.click(ts, "buttonUp_Click");
                    // PerformClick closes the dialog with its own DialogResult, so modal does not
                    // close it.
                    TestApp.get<Button>(ts, "buttonOK").PerformClick();
                });
                // The grid must now have a WM/Year column filled from the file.
                year = cell(te, 0, "WM/Year").Value + "/" + cell(te, 0, "Title").Value;
            });
            Assert.Equal("1999/t", year);
            Assert.Equal(want, Options.tags);
            TestApp.stop(fm);
        }
    }
}
