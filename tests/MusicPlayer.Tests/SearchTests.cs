/*
 * Covers the search tab, the advanced search dialog and the browse tab, using the tagged library
 * built by PlaylistTests. search types a query, runs it and returns the result list, so each
 * assert reads what one query found; the where combo chooses between the library and the
 * clipboard. The browse test groups files by tags, drills down by double-click and climbs back
 * through the breadcrumb link label, both with simulated clicks sent to the label and with its
 * handler called directly, then checks the same grouping shown as a tree.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class SearchTests
    {
        static string[] search(FormMain fm, string query)
        {
            TestApp.get<ToolStripComboBox>(fm, "toolStripSearchComboBoxText").Text = query;
            TestApp.click(fm, "toolStripSearchButtonSearch_Click");
            return PlaylistTests.items(fm, "listBoxSearch");
        }

        [Fact]
        public void QueryAndPlainTextSearchInLibraryAndClipboard()
        {
            FormMain fm = PlaylistTests.library(out string[] f, 1, 1, 1);
            // a and b are Rock, and b's author is p1, so only a is left.
            Assert.Equal(new[] { f[0] }, search(fm, "WM/Genre = \"Rock\" AND NOT (Author HAS \"p1\")"));
            // Plain text matches the file path, so c.mp3 finds only c.
            Assert.Equal(new[] { f[2] }, search(fm, "c.mp3"));
            Common.copytoclipboard(new[] { f[1], f[2] });
            // Index 1 of the where combo searches the clipboard, which holds b and c, so Rock now
            // finds only b and ".mp3" finds both.
            TestApp.get<ToolStripComboBox>(fm, "toolStripSearchComboBoxWhere").SelectedIndex = 1;
            Assert.Equal(new[] { f[1] }, search(fm, "WM/Genre = \"Rock\""));
            Assert.Equal(new[] { f[1], f[2] }, search(fm, ".mp3"));
            TestApp.stop(fm);
        }

        [Fact]
        public void AdvancedSearchBuildsQueryAndKeepsFavorites()
        {
            FormMain fm = TestApp.start();
            // Called first so that WM/Genre can be picked from the dialog's tag list.
            Tags.getnameix("WM/Genre");
            FormAdvancedSearch fas = new FormAdvancedSearch();
            TestApp.get<ListBox>(fas, "listBoxTags").SelectedItem = "WM/Genre";
            TestApp.click(fas, "listBoxTags_DoubleClick");
            TestApp.get<ListBox>(fas, "listBoxOperators").SelectedItem = "HAS";
            TestApp.click(fas, "listBoxOperators_DoubleClick");
            // Each double-click appends its item and a space, so tag then operator gives "WM/Genre
            // HAS ".
            Assert.Equal("WM/Genre HAS ", fas.textBoxQuery.Text);

            fas.textBoxQuery.Text = "WM/Genre HAS \"o\"";
            TestApp.click(fas, "buttonAdd_Click");
            // A new dialog lists the saved favorite, which shows it is stored beyond the dialog
            // that added it.
            fas = new FormAdvancedSearch();
            ListBox fav = TestApp.get<ListBox>(fas, "listBoxFavorites");
            fav.SelectedItem = "WM/Genre HAS \"o\"";
            // Selecting a favorite copies it into the query box.
            Assert.Equal("WM/Genre HAS \"o\"", fas.textBoxQuery.Text);
            TestApp.click(fas, "buttonRemove_Click");
            Assert.DoesNotContain("WM/Genre HAS \"o\"", Options.favoritequeries);
            Assert.DoesNotContain("WM/Genre HAS \"o\"", fav.Items.Cast<string>());
            TestApp.stop(fm);
        }

        // Presses and lets go the left button on a link, as the window system hands the two messages to the label.
        static void press(LinkLabel ll, LinkLabel.Link link)
        {
            // Scans columns across the vertical middle of the label and takes the first x where
            // PointInLink returns this link.
            int y = ll.Height / 2, x = Enumerable.Range(0, ll.Width).First(i => TestApp.call(ll, "PointInLink", i, y) == link);
            foreach (int msg in new[] { 0x201, 0x202 })
                try
                {
                    // The position goes into the message with y in the high 16 bits and x in the
                    // low 16.
                    typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(ll, new object[] { Message.Create(ll.Handle, msg, (IntPtr)1, (IntPtr)(y << 16 | x)) });
                }
                catch (TargetInvocationException e)
                {
                    // Rethrows the handler's own exception so a failure reports its real cause
                    // rather than the reflection wrapper.
                    throw e.InnerException;
                }
        }

        [Fact]
        public void BrowseGroupsByTagsInListAndTree()
        {
            FormMain fm = PlaylistTests.library(out string[] f, 1, 1, 1);
            PlaylistTests.tab(fm, "tabPageBrowse");
            ListView lv = TestApp.get<ListView>(fm, "listViewBrowse");
            LinkLabel ll = TestApp.get<LinkLabel>(fm, "linkLabelBrowse");
            // With the mouse, a middle link of the breadcrumb and then Start each show their level.
            TestApp.get<ToolStripComboBox>(fm, "toolStripBrowseComboBoxQuery").Text = "WM/Genre AND WM/AlbumArtist AND WM/AlbumTitle";
            // Top-level groups are sorted by name, so Items[1] is Rock, and the double-clicks go
            // down to Rock and then to its artist X.
            TestApp.click(fm, "toolStripBrowseButtonGroupBy_Click");
            lv.Items[1].Selected = true;
            TestApp.click(fm, "listViewBrowse_DoubleClick");
            lv.Items[0].Selected = true;
            TestApp.click(fm, "listViewBrowse_DoubleClick");
            Assert.Equal("Start \\ Rock (2) \\ X (2)", ll.Text);
            // Links[1] is Rock in the breadcrumb, so the list goes back to Rock's level, whose
            // only group is X (2).
            press(ll, ll.Links[1]);
            Assert.Equal("X (2)", lv.Items[0].Text);
            press(ll, ll.Links[0]);
            Assert.Equal(new[] { "Jazz (1)", "Rock (2)" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));

            TestApp.get<ToolStripComboBox>(fm, "toolStripBrowseComboBoxQuery").Text = "WM/AlbumArtist AND WM/AlbumTitle";
            TestApp.click(fm, "toolStripBrowseButtonGroupBy_Click");
            Assert.Equal(new[] { "X (2)", "Y (1)" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
            lv.Items[0].Selected = true;
            TestApp.click(fm, "listViewBrowse_DoubleClick");
            Assert.Equal("One (2)", lv.Items[0].Text);
            ll.Focus();
            // The handler is called directly, and focus is moved to the label first and the list
            // after, as a click would do.
            TestApp.call(fm, "linkLabelBrowse_LinkClicked", ll, new LinkLabelLinkClickedEventArgs(ll.Links[0]));
            lv.Focus();
            TestApp.idle(fm);
            Assert.Equal(new[] { "X (2)", "Y (1)" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
            lv.Items[0].Selected = true;
            // Drilling to the last level, X then One, puts its two files, a and b, into the search
            // list.
            TestApp.click(fm, "listViewBrowse_DoubleClick");
            lv.Items[0].Selected = true;
            TestApp.click(fm, "listViewBrowse_DoubleClick");
            Assert.Equal(new[] { f[0], f[1] }, PlaylistTests.items(fm, "listBoxSearch").OrderBy(s => s));

            PlaylistTests.tab(fm, "tabPageBrowse");
            TestApp.click(fm, "toolStripBrowseButtonShow_Click");
            TreeView tv = TestApp.get<TreeView>(fm, "treeViewBrowse");
            // The tree shows the same groups as the list; under Y the single Jazz file gives One
            // (1).
            Assert.Equal(new[] { "X (2)", "Y (1)" }, tv.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("One (1)", tv.Nodes[1].Nodes[0].Text);
            TestApp.stop(fm);
        }
    }
}
