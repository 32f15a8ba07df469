/*
 * These tests build album folders and images of single colours and drive FormMain through its
 * handlers. They then wait with TestApp.pump until the background thumbnail loading has set every
 * list item's image. In both the covers list and the images list, image index 2 is the
 * missing-image picture, as MissingImageIsShownForNoCoverAndForABrokenImage asserts. Waiting for
 * every index above 1 therefore waits until each item shows either that picture or a thumbnail of
 * its own. Pixels are compared with near, so scaling and JPEG compression do not cause exact-match
 * failures.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class CoversTests
    {
        /// <summary>
        /// Writes a w by h bitmap filled with one colour, as PNG when the path ends in ".png" and
        /// as JPEG otherwise. It returns the path so that it can be used inline.
        /// </summary>
        static string image(string path, Color c, int w = 40, int h = 20)
        {
            using (Bitmap b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.Clear(c);
                using (FileStream fs = File.Create(path))
                    b.Save(fs, path.EndsWith(".png") ? ImageFormat.Png : ImageFormat.Jpeg);
            }
            return path;
        }

        // A folder with one song and, unless c is empty, a cover of colour c.
        static string album(string name, Color c)
        {
            string fo = TestApp.folder(name);
            TestApp.mp3(Path.Combine(fo, "1.mp3"), 1, "WM/AlbumTitle", "X");
            if (!c.IsEmpty)
                image(Path.Combine(fo, Options.coverfilename), c);
            return fo;
        }

        static FormMain start(params string[] folders)
        {
            FormMain fm = TestApp.start();
            TestApp.call(fm, "addfolders", (object)folders);
            TestApp.idle(fm);
            return fm;
        }

        /// <summary>
        /// Sums the absolute differences of the red, green and blue channels and accepts any total
        /// under 90. For example, a JPEG pixel of (240, 20, 10) counts as Color.Red, because 15 +
        /// 20 + 10 = 45.
        /// </summary>
        static bool near(Image im, int x, int y, Color c)
        {
            Color p = ((Bitmap)im).GetPixel(x, y);
            return Math.Abs(p.R - c.R) + Math.Abs(p.G - c.G) + Math.Abs(p.B - c.B) < 90;
        }

        /// <summary>
        /// Replaces the playlist with the given songs and selects all of them on the playlist tab,
        /// so that Show Covers works on those songs. It then waits until every cover has loaded or
        /// fallen back to the missing image.
        /// </summary>
        static ListView covers(FormMain fm, params string[] songs)
        {
            ListBox pl = TestApp.get<ListBox>(fm, "listBoxPlaylist");
            pl.Items.Clear();
            pl.Items.AddRange(songs);
            TestApp.get<TabControl>(fm, "tabControlInfo").SelectedTab = TestApp.get<TabPage>(fm, "tabPagePlaylist");
            TestApp.call(fm, "selectallinlistbox", pl, true);
            TestApp.click(fm, "showCovers_Click");
            ListView lv = TestApp.get<ListView>(fm, "listViewCovers");
            TestApp.pump(() => lv.Items.Cast<ListViewItem>().All(i => i.ImageIndex > 1));
            return lv;
        }

        [Fact]
        public void ShowCoversListsFoldersWithThumbnailsAndMakesPlaylist()
        {
            // Folder a has a red cover and folder b has none, so b's item must end on the missing
            // image, index 2.
            string a = album("a", Color.Red), b = album("b", Color.Empty);
            FormMain fm = start(a, b);
            ListView lv = covers(fm, a + "/1.mp3", b + "/1.mp3");
            Assert.Equal(new[] { a, b }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.True(near(lv.LargeImageList.Images[lv.Items[0].ImageIndex], 50, 50, Color.Red));
            Assert.Equal(2, lv.Items[1].ImageIndex);
            lv.Items[1].Selected = true;
            // Double-clicking a folder in the covers view replaces the playlist with that folder's
            // songs.
            TestApp.click(fm, "listViewCovers_DoubleClick");
            Assert.Equal(new[] { b + "/1.mp3" }, TestApp.get<ListBox>(fm, "listBoxPlaylist").Items.Cast<string>());
            TestApp.stop(fm);
        }

        [Fact]
        public void ShowImagesLoopsPausesAndShowsImageModeAndFullScreen()
        {
            string fo = TestApp.folder("im");
            Color[] c = { Color.Red, Color.Lime, Color.Blue };
            string[] files = c.Select((x, i) => image(Path.Combine(fo, i + ".png"), x)).ToArray();
            FormMain fm = start();
            // Full screen before any picture is loaded shows the key help alone.
            FormCoverArt ca = TestApp.get<FormCoverArt>(fm, "formca");
            // No picture has been loaded yet, so the image shown at full screen must be the key
            // help drawn at screen size.
            TestApp.call(fm, "showfullscreen");
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, ca.pictureBoxCoverArt.Image.Size);
            TestApp.call(ca, "FormCoverArt_KeyDown", ca, new KeyEventArgs(Keys.Escape));
            // Turning off random order makes the files show in list order: red, then lime, then
            // blue.
            Options.imagesrandomorder = false;
            TestApp.call(fm, "showimages", (object)files);
            ListView lv = TestApp.get<ListView>(fm, "listViewImages");
            // Unlike the folder covers, all three pictures are valid, so each must get a thumbnail
            // of its own above index 2 before the test goes on.
            TestApp.pump(() => lv.Items.Cast<ListViewItem>().All(i => i.ImageIndex > 2) && fm.picture != null);
            Assert.True(near(fm.picture, 5, 5, Color.Red));
            TestApp.click(fm, "timerLoopImages_Tick");
            TestApp.pump(() => near(fm.picture, 5, 5, Color.Lime));
            // Once looping is paused, a timer tick must leave the lime picture in place.
            TestApp.click(fm, "toolStripImagesButtonPauseLooping_Click");
            TestApp.click(fm, "timerLoopImages_Tick");
            TestApp.idle(fm);
            Assert.True(near(fm.picture, 5, 5, Color.Lime));

            TestApp.call(fm, "showfullscreen");
            Assert.True(ca.Visible);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Size, ca.pictureBoxCoverArt.Image.Size);
            // In full screen, Up moves on from lime to blue, and Insert turns looping back on
            // after the pause above.
            TestApp.call(ca, "FormCoverArt_KeyDown", ca, new KeyEventArgs(Keys.Up));
            TestApp.pump(() => near(fm.picture, 5, 5, Color.Blue));
            TestApp.call(ca, "FormCoverArt_KeyDown", ca, new KeyEventArgs(Keys.Insert));
            Assert.True(Options.loopimages);
            TestApp.call(ca, "FormCoverArt_KeyDown", ca, new KeyEventArgs(Keys.Escape));
            Assert.False(ca.Visible);

            TestApp.get<ListBox>(fm, "listBoxPlaylist").Items.Add(TestApp.mp3(Path.Combine(fo, "m.mp3"), 30));
            FormImageMode im = TestApp.get<FormImageMode>(fm, "formim");
            bool shown = false;
            // buttonImageMode_Click returns only after image mode is closed. So the visibility
            // check and the Escape that closes it run from this timer, which fires while the click
            // is still running.
            Timer t = new Timer { Interval = 300 };
            t.Tick += (s, e) => { t.Stop(); shown = im.Visible && !fm.Visible && im.pictureBoxImage.Image != null; TestApp.call(im, "FormImageMode_KeyDown", im, new KeyEventArgs(Keys.Escape)); };
            t.Start();
            TestApp.click(fm, "buttonImageMode_Click");
            Assert.True(shown && fm.Visible && !im.Visible);
            // The 30-second song added to the playlist is left playing after image mode closes.
            Assert.Equal(WMPLib.WMPPlayState.wmppsPlaying, Common.axwmp.playState);
            TestApp.stop(fm);
        }

        [Fact]
        public void ImageHistoryPreviousAndNextReplayTheShownImages()
        {
            string fo = TestApp.folder("hist");
            string[] files = Enumerable.Range(0, 5).Select(i => image(Path.Combine(fo, i + ".png"), Color.Gray)).ToArray();
            FormMain fm = start();
            TestApp.call(fm, "showimages", (object)files);
            // ixcurrentimage is read through reflection after each click.
            Func<int> ix = () => TestApp.get<int>(fm, "ixcurrentimage");
            // Previous with no history stays on the first image, index 0.
            TestApp.click(fm, "toolStripImagesButtonPrevious_Click");
            Assert.Equal(0, ix());
            int[] shown = new int[4];
            // shown[0] stays 0, which is the starting image, so each Next must move to an index
            // different from the one before it.
            for (int i = 1; i < 4; i++)
            {
                TestApp.click(fm, "toolStripImagesButtonNext_Click");
                shown[i] = ix();
                Assert.NotEqual(shown[i - 1], shown[i]);
            }
            // Two Previous clicks from shown[3] go back through the history to shown[1], and two
            // Next clicks then replay it up to shown[3].
            TestApp.click(fm, "toolStripImagesButtonPrevious_Click");
            TestApp.click(fm, "toolStripImagesButtonPrevious_Click");
            Assert.Equal(shown[1], ix());
            TestApp.click(fm, "toolStripImagesButtonNext_Click");
            TestApp.click(fm, "toolStripImagesButtonNext_Click");
            Assert.Equal(shown[3], ix());
            TestApp.idle(fm);
            TestApp.stop(fm);
        }

        [Fact]
        public void MissingImageIsShownForNoCoverAndForABrokenImage()
        {
            string bad = Path.Combine(TestApp.folder("bad"), "bad.png");
            File.WriteAllText(bad, "not an image");
            FormMain fm = start();
            // An empty path stands for a missing cover, and a file holding text cannot be decoded
            // as an image. Both must get the missing image.
            TestApp.call(fm, "showimages", (object)new[] { "", bad });
            ListView lv = TestApp.get<ListView>(fm, "listViewImages");
            TestApp.pump(() => lv.Items.Cast<ListViewItem>().All(i => i.ImageIndex > 1));
            Assert.Equal(new[] { 2, 2 }, lv.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
            TestApp.idle(fm);
            TestApp.stop(fm);
        }

        [Fact]
        public void BrowseListTilesTheGroupCovers()
        {
            // All three folders share the album title "X", so grouping by WM/AlbumTitle gives a
            // single item whose picture is tiled from the group's covers. The bottom-left tile
            // must not be lime, because folder n has no cover.
            FormMain fm = start(album("r", Color.Red), album("g", Color.Lime), album("n", Color.Empty));
            TestApp.get<TabControl>(fm, "tabControlInfo").SelectedTab = TestApp.get<TabPage>(fm, "tabPageBrowse");
            TestApp.get<ToolStripComboBox>(fm, "toolStripBrowseComboBoxQuery").Text = "WM/AlbumTitle";
            TestApp.click(fm, "toolStripBrowseButtonGroupBy_Click");
            ListView lv = TestApp.get<ListView>(fm, "listViewBrowse");
            TestApp.pump(() => lv.Items.Count == 1 && lv.Items[0].ImageIndex > 2);
            Image im = lv.LargeImageList.Images[lv.Items[0].ImageIndex];
            // Two covers fill the first row of a 2 x 2 tiling (the folders in order g, n, r).
            Assert.True(near(im, 25, 25, Color.Lime) && near(im, 75, 25, Color.Red) && !near(im, 25, 75, Color.Lime));
            TestApp.stop(fm);
        }

        [Fact]
        public void CreateThumbnailsFillsTheCacheThatShowCoversReads()
        {
            string a = album("t", Color.Red);
            FormMain fm = start(a);
            TestApp.click(fm, "createThumbnailsToolStripMenuItem_Click");
            TestApp.idle(fm);
            // Creating thumbnails writes a 100 x 100 thumbnail of the red cover to its cache path.
            string thumb = Common.getthumbpath(a + "/" + Options.coverfilename);
            Assert.Equal(new Size(100, 100), Common.loadimage(thumb).Size);
            // Overwriting the cached thumbnail with blue proves that Show Covers reads the cache
            // and not the red cover file.
            image(thumb, Color.Blue, 100, 100);
            ListView lv = covers(fm, a + "/1.mp3");
            Assert.True(near(lv.LargeImageList.Images[lv.Items[0].ImageIndex], 50, 50, Color.Blue));
            TestApp.stop(fm);
        }

        [Fact]
        public void ExportCoversWritesFolderJpgWhereItIsMissing()
        {
            // Folder a has no folder.jpg, so the export must copy its cover byte for byte. Folder
            // b already has a blue folder.jpg, which must stay blue and not be replaced by its
            // lime cover.
            string a = album("e", Color.Red), b = album("f", Color.Lime);
            image(b + "/folder.jpg", Color.Blue);
            FormMain fm = start(a, b);
            TestApp.click(fm, "exportCoversToWMPToolStripMenuItem_Click");
            TestApp.idle(fm);
            Assert.Equal(File.ReadAllBytes(a + "/" + Options.coverfilename), File.ReadAllBytes(a + "/folder.jpg"));
            Assert.True(near(Common.loadimage(b + "/folder.jpg"), 5, 5, Color.Blue));
            TestApp.stop(fm);
        }
    }
}
