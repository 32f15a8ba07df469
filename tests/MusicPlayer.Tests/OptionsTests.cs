/*
 * Checks the options dialog and the activity controls through the real main window. The options
 * test edits the dialog from a timer that fires while the menu handler is showing it, then
 * verifies the applied settings both right away and after the static options are reset and the
 * window is reopened from the saved settings. The cancel tests hold the thread pool with a gate so
 * a folder refresh can be cancelled before it starts its first folder, then check that no worker,
 * activity or folder is left behind, before and after a restart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void OptionsDialogAppliesAndSurvivesRestart()
        {
            string mlc = Path.Combine(TestApp.folder("options"), "remote.mlc");
            File.WriteAllText(mlc, "<Location><Name>Remote</Name></Location>");
            FormMain fm = TestApp.start();
            // ondialog is armed before the click, so its timer ticks while the handler is showing
            // the dialog.
            ondialog(f =>
            {
                TestApp.get<NumericUpDown>(f, "numericUpDownLoopInterval").Value = 7;
                TestApp.get<NumericUpDown>(f, "numericUpDownImageModeOpacity").Value = 50;
                TestApp.get<CheckBox>(f, "checkBoxPlayMusic").Checked = false;
                // The extension list is typed mixed-case with a space after the separator; after
                // restart it reads back as lowercase entries with no spaces.
                TestApp.get<TextBox>(f, "textBoxFileExtensions").Text = ".MP3; .ogg";
                // Sets the dialog's private font field directly instead of going through a font
                // picker.
                typeof(FormOptions).GetField("font", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, new Font(FontFamily.GenericSansSerif, 12f));
                // The same location file is added twice and then the first entry removed, so
                // exactly one location named Remote must remain after the restart.
                TestApp.call(f, "addlocation", mlc);
                TestApp.call(f, "addlocation", mlc);
                TestApp.get<ListBox>(f, "listBoxLocations").SelectedIndex = 0;
                TestApp.click(f, "buttonRemoveLocation_Click");
                TestApp.get<Button>(f, "buttonOK").PerformClick();
            });
            TestApp.click(fm, "optionsToolStripMenuItem_Click");
            checkapplied(fm);
            TestApp.stop(fm);

            // Resets the static Options so that the values checked next can only come from the
            // saved settings.
            typeof(Options).TypeInitializer.Invoke(null, null);
            fm = TestApp.open();
            checkapplied(fm);
            Assert.False(Options.playmusic);
            Assert.Equal(new[] { ".mp3", ".ogg" }, Options.fileextensions);
            Assert.Equal("Remote", Options.locations.Single().name);
            TestApp.stop(fm);
        }

        [Fact]
        public void CancelAllStopsRefreshAndClearLogEmptiesLog()
        {
            FormMain fm = TestApp.start();
            cancelrefresh(fm, () =>
            {
                Assert.True(TestApp.get<BackgroundWorker>(fm, "backgroundWorkerRefreshFolders").IsBusy);
                TestApp.click(fm, "toolStripActivitiesButtonCancelAll_Click");
            });
            Assert.Empty(Common.activities.lactivities);
            // Reflection finds every BackgroundWorker field of the main window, so a worker added
            // later is covered by this check too.
            Assert.DoesNotContain(typeof(FormMain).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(BackgroundWorker)), f => ((BackgroundWorker)f.GetValue(fm)).IsBusy);
            // Cancel All stops the refresh before any of the 20 folders is added.
            Assert.Empty(Common.library.MyCatalog.lfolders);

            RichTextBox log = TestApp.get<RichTextBox>(fm, "richTextBoxMessages");
            Common.addtomessages("something");
            TestApp.click(fm, "toolStripActivitiesButtonClearLog_Click");
            Assert.Equal("", log.Text);
            TestApp.stop(fm);
        }

        [Fact]
        public void CancelledRefreshLeavesLibraryConsistent()
        {
            FormMain fm = TestApp.start();
            // Only the refresh's own activity is cancelled here, through its cancel button.
            cancelrefresh(fm, () => Common.activities.lactivities.Single().buttonCancel.PerformClick());
            TreeView tv = TestApp.get<TreeView>(fm, "treeViewLibrary");
            int n = Common.library.MyCatalog.lfolders.Count;
            Assert.Equal(0, n);
            // The tree's catalog node must hold as many folder nodes as the model has folders, so
            // the cancel left no half-added entry.
            Assert.Equal(n, tv.Nodes[0].Nodes.Count);
            Assert.Contains(TestApp.get<RichTextBox>(fm, "richTextBoxMessages").Lines, l => l.Contains("Canceling"));
            TestApp.stop(fm);

            fm = TestApp.open();
            // After reopening, the saved catalog still has the count seen before the restart.
            Assert.Equal(n, Common.library.MyCatalog.lfolders.Count);
            TestApp.stop(fm);
        }

        [Fact]
        public void AboutAndDonateSayWhatTheyShow()
        {
            FormMain fm = TestApp.start();
            TestApp.click(fm, "aboutToolStripMenuItem_Click");
            TestApp.click(fm, "donateToolStripMenuItem_Click");
            Assert.Equal(new[] { "Music Player 1.0.0", "No donation address is set." }, TestApp.messages);
            TestApp.stop(fm);
        }

        private static void checkapplied(FormMain fm)
        {
            // Expected values follow from the dialog inputs: 7 seconds becomes a 7000 ms timer
            // interval, and opacity 50 becomes 0.5.
            Assert.Equal(7000, TestApp.get<Timer>(fm, "timerLoopImages").Interval);
            Assert.Equal(0.5, TestApp.get<Form>(fm, "formim").Opacity, 2);
            Assert.Equal(12f, TestApp.get<ListBox>(fm, "listBoxPlaylist").Font.Size);
        }

        /// <summary>Many small folders, so a refresh of them runs long enough to be cancelled.</summary>
        /// <summary>
        /// Adds folders while the pool threads are held, so the refresh worker waits behind them
        /// until cancel has run and then stops before its first folder.
        /// </summary>
        private static void cancelrefresh(FormMain fm, Action cancel)
        {
            // The gate starts closed, so every queued work item blocks on it.
            System.Threading.ManualResetEvent hold = new System.Threading.ManualResetEvent(false);
            // A hundred blocked items take up the pool threads, so the refresh's work queues
            // behind them.
            for (int i = 0; i < 100; i++)
                System.Threading.ThreadPool.QueueUserWorkItem(o => hold.WaitOne());
            TestApp.call(fm, "addfolders", (object)folders(20));
            // The gate opens 500 ms later on its own thread, after cancel has already run on this
            // one.
            new System.Threading.Thread(() => { System.Threading.Thread.Sleep(500); hold.Set(); }).Start();
            cancel();
            TestApp.idle(fm);
        }

        /// <summary>
        /// Each folder holds one empty a.mp3, enough for it to be listed as a music folder.
        /// </summary>
        private static string[] folders(int count)
        {
            string root = TestApp.folder("many");
            return Enumerable.Range(0, count).Select(i =>
            {
                string fo = Directory.CreateDirectory(Path.Combine(root, "f" + i)).FullName;
                File.WriteAllBytes(Path.Combine(fo, "a.mp3"), new byte[0]);
                return fo;
            }).ToArray();
        }

        /// <summary>Runs act on the options dialog once the menu handler has shown it.</summary>
        private static void ondialog(Action<FormOptions> act)
        {
            // A WinForms timer ticks on the UI thread, so act runs there and can touch the
            // dialog's controls.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Only a visible dialog is taken, so one that is built but not yet shown is
                // skipped until a later tick.
                FormOptions f = Application.OpenForms.OfType<FormOptions>().FirstOrDefault(x => x.Visible);
                if (f == null)
                    return;
                // Stops before act so the callback runs once even if act pumps messages.
                t.Stop();
                act(f);
            };
            t.Start();
        }
    }
}
