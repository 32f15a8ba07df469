/*
 * The test class starts the cover service as a separate mono process on a free loopback port and
 * points the program's service URL setting at it. xUnit builds the class and disposes it for each
 * test, so every test gets its own service process, which Dispose kills. Each test uses
 * missingcover to put one album without a cover into the library and select it in the
 * missing-covers list. The test then drives the modal FormCoverSearch through its handlers from
 * inside TestApp.modal. It checks the results list and the paging. After the dialog closes, it
 * checks the saved cover, the library, and the messages that were shown.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    /// <summary>
    /// Runs the cover search dialog and the web service proxy against the service's stand-in,
    /// started here on a free port with the program's URL setting pointed at it.
    /// </summary>
    public class CoverSearchTests : IDisposable
    {
        readonly Process service;

        public CoverSearchTests()
        {
            // Binding to port 0 makes the system choose a free port. The listener is stopped at
            // once so that the service can bind the same port number, which is passed to it as its
            // only argument.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            service = Process.Start(new ProcessStartInfo("mono", "AmazonService.exe " + port)
                { WorkingDirectory = TestApp.dir, UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the service prints its first line, so no search is sent before that
            // point.
            service.StandardOutput.ReadLine();
            // The generated Settings.Default is reached by reflection. The web service URL is
            // changed only in memory for this run and is not saved.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(FormMain).Assembly
                .GetType("MusicPlayer.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["MusicPlayer_com_amazon_webservices_AWSECommerceService"] =
                "http://127.0.0.1:" + port + "/onca/soap?Service=AWSECommerceService";
        }

        public void Dispose()
        {
            service.Kill();
        }

        static FormMain missingcover(out string album)
        {
            // Makes the folder "Morning Tide" with a single one-second mp3 and adds that song to
            // the library. It waits for the form to go idle before selecting index 0, because the
            // test expects the album to appear as the only missing cover.
            album = Path.Combine(TestApp.folder("coversearch"), "Morning Tide");
            TestApp.mp3(Path.Combine(Directory.CreateDirectory(album).FullName, "a.mp3"), 1);
            FormMain fm = TestApp.start();
            TestApp.call(fm, "addtolibrary", (object)new[] { Path.Combine(album, "a.mp3") });
            TestApp.idle(fm);
            TestApp.get<ListBox>(fm, "listBoxMissingCovers").SelectedIndex = 0;
            return fm;
        }

        [Fact]
        public void SearchListsCoversAndSaveRecordsTheCover()
        {
            FormMain fm = missingcover(out string album);
            string keywords = null;
            ListView lv = null;
            TestApp.modal<FormCoverSearch>(() => TestApp.click(fm, "toolStripMissingCoversButtonSearchForCovers_Click"), f =>
            {
                keywords = TestApp.get<ComboBox>(f, "comboBoxKeywords").Text;
                TestApp.click(f, "buttonSearch_Click");
                lv = TestApp.get<ListView>(f, "listViewCovers");
                Assert.Equal(new[] { "500x500 The Quiet Rivers-Morning Tide (Audio CD)" }, lv.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(1, lv.Items[0].ImageIndex);
                lv.Items[0].Selected = true;
                TestApp.click(f, "toolStripButtonSearchForSimilar_Click");
                Assert.Equal("The Quiet Rivers Morning Tide", TestApp.get<ComboBox>(f, "comboBoxKeywords").Text);
                lv.Items[0].Selected = true;
                TestApp.click(f, "toolStripButtonSave_Click");
            });
            // The dialog fills the keywords from the album's folder name, while Search for Similar
            // builds them from the artist and album of the selected result.
            Assert.Equal("Morning Tide", keywords);
            // The saved cover is the 500-pixel result that was chosen, written as cover.jpg in the
            // album folder. Saving also removes the album from the missing-covers list and records
            // the cover file on the library folder.
            using (Image im = Image.FromFile(Path.Combine(album, "cover.jpg")))
                Assert.Equal(500, im.Width);
            Assert.Empty(TestApp.get<ListBox>(fm, "listBoxMissingCovers").Items);
            Assert.Equal("cover.jpg", Common.library.findfolder(album).coverfile);
            TestApp.stop(fm);
        }

        [Fact]
        public void FailedSearchesKeepThePageAndShowTheServiceMessage()
        {
            FormMain fm = missingcover(out string album);
            TestApp.modal<FormCoverSearch>(() => TestApp.click(fm, "toolStripMissingCoversButtonSearchForCovers_Click"), f =>
            {
                ListView lv = TestApp.get<ListView>(f, "listViewCovers");
                TestApp.get<ComboBox>(f, "comboBoxKeywords").Text = "quiet rivers";
                TestApp.click(f, "buttonSearch_Click");
                // The first page holds 10 results. Going by the messages checked at the end, the
                // second Next click finds no matches, so the page stays at 2 and keeps its 3
                // items.
                Assert.Equal(10, lv.Items.Count);
                TestApp.click(f, "toolStripButtonNextPage_Click");
                TestApp.click(f, "toolStripButtonNextPage_Click");
                Assert.Equal(2, TestApp.get<SearchInfo>(f, "si").page);
                Assert.Equal(3, lv.Items.Count);
                TestApp.click(f, "toolStripButtonPreviousPage_Click");
                Assert.Equal("Results (page 1)", TestApp.get<GroupBox>(f, "groupBoxResults").Text);
                // A search with no keywords returns false. Only two messages are expected at the
                // end, so it shows none, while the invalid search index "Books" shows the
                // service's error text.
                Assert.False((bool)TestApp.call(f, "search", new SearchInfo { searchindex = "Music" }));
                Assert.False((bool)TestApp.call(f, "search", new SearchInfo { searchindex = "Books", keywords = "x" }));
            });
            Assert.Equal(new[] { "We did not find any matches for your request.", "The value you specified for SearchIndex is invalid." },
                TestApp.messages);
            TestApp.stop(fm);
        }
    }
}
