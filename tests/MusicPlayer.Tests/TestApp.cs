/*
 * Gives the tests their shared harness: it starts and stops FormMain, pumps its message loop until
 * a condition holds, and reaches private members through reflection. All state is static and all
 * files live in one folder, so tests must not run in parallel, hence the assembly attribute below.
 * A repeating timer closes message boxes, so a test never hangs on one. modal uses a second timer
 * of its own to act inside a dialog's modal loop. Each test calls start before anything else and
 * stop at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MusicPlayer.Tests
{
    /// <summary>
    /// Starts FormMain as Program does, with settings.xml and My Catalog in the test folder (the
    /// runner is started from a temporary copy of the test output), and drives it. Message boxes
    /// that the program opens are closed by a timer and their texts kept in messages.
    /// </summary>
    public static class TestApp
    {
        /// <summary>
        /// Holds the texts of the message boxes closed since the last start.
        /// </summary>
        public static List<string> messages = new List<string>();
        /// <summary>
        /// The result given to each message box that gets closed; start sets it back to OK.
        /// </summary>
        public static DialogResult answer = DialogResult.OK;
        /// <summary>
        /// A WinForms timer ticks only on the thread that created it, so one is kept for each
        /// thread and reused across tests.
        /// </summary>
        [ThreadStatic]
        private static System.Windows.Forms.Timer closer;

        public static string dir
        {
            // The runner's own folder, where the program keeps settings.xml and its catalogs.
            get { return Path.GetDirectoryName(Application.ExecutablePath); }
        }

        public static FormMain start(params string[] args)
        {
            // Deleting every catalog and the settings gives each start the state of a first run.
            foreach (string f in Directory.GetFiles(dir, "*.mct").Concat(new[] { Path.Combine(dir, "settings.xml") }))
                File.Delete(f);
            // Runs the static initialisers again, so no option or work stack of an earlier test stays.
            typeof(Options).TypeInitializer?.Invoke(null, null);
            typeof(Common).TypeInitializer?.Invoke(null, null);
            messages.Clear();
            answer = DialogResult.OK;
            if (closer == null)
            {
                closer = new System.Windows.Forms.Timer { Interval = 50 };
                closer.Tick += (s, e) => closeboxes();
            }
            closer.Start();
            // The closer keeps running while the form runs, including inside modal loops, which
            // also pump its ticks.
            return open(args);
        }

        /// <summary>Starts the program again on the files left by an earlier start.</summary>
        public static FormMain open(params string[] args)
        {
            FormMain fm = new FormMain(args);
            fm.Show();
            idle(fm);
            return fm;
        }

        public static void stop(FormMain fm)
        {
            // Close lets the form save its settings before Dispose; DoEvents then handles any
            // messages these calls left behind.
            fm.Close();
            fm.Dispose();
            Application.DoEvents();
        }

        private static void closeboxes()
        {
            // The list is copied first, because closing a form changes Application.OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.GetType().Name.Contains("MessageBox"))
                {
                    // The message text is taken from the first non-empty private string field that
                    // differs from the caption. If no field qualifies, the caption itself is
                    // recorded.
                    string text = f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(fi => fi.FieldType == typeof(string)).Select(fi => (string)fi.GetValue(f))
                        .FirstOrDefault(t => !string.IsNullOrEmpty(t) && t != f.Text) ?? f.Text;
                    messages.Add(text);
                    f.DialogResult = answer;
                    f.Close();
                }
        }

        /// <summary>
        /// Runs the message loop until until() returns true, checking every 10 ms. It throws a
        /// TimeoutException after ms milliseconds, 20 s by default.
        /// </summary>
        public static void pump(Func<bool> until, int ms = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until())
            {
                Application.DoEvents();
                Thread.Sleep(10);
                if (sw.ElapsedMilliseconds > ms)
                    throw new TimeoutException("UI condition not reached");
            }
            // One more pass handles the messages that the final state change posted.
            Application.DoEvents();
        }

        public static void idle(FormMain fm)
        {
            // The form counts as idle only when none of its BackgroundWorker fields is busy. This
            // check finds every worker by reflection, so no name needs to be known. The wait is up
            // to 60 s.
            pump(() => typeof(FormMain).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(BackgroundWorker))
                .All(f => !((BackgroundWorker)f.GetValue(fm)).IsBusy), 60000);
        }

        // Runs act on the modal form T once open() shows it, then closes it if act did not.
        public static void modal<T>(Action open, Action<T> act) where T : Form
        {
            Exception err = null;
            // open() blocks inside the dialog's modal loop, so only a timer can run code while the
            // dialog is shown.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                // The timer stops before act runs, so a slow act cannot start a second run on the
                // same dialog.
                t.Stop();
                // An exception is kept instead of thrown inside the tick, so the dialog still
                // closes and open() returns.
                try { act(f); } catch (Exception ex) { err = ex; }
                // A dialog that act already closed, or gave a DialogResult, is left alone.
                if (f.Visible && f.DialogResult == DialogResult.None) f.Close();
            };
            t.Start();
            open();
            t.Dispose();
            if (err != null) throw err;
        }

        public static object call(object o, string method, params object[] args)
        {
            // Picks the first method with this name whose parameter count matches and whose
            // parameters accept each non-null argument. A null argument matches any parameter
            // type.
            MethodInfo mi = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(m => m.Name == method && m.GetParameters().Length == args.Length &&
                    m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(b => b));
            try
            {
                return mi.Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                // Throws the method's own exception instead of the reflection wrapper, so tests
                // see the real failure.
                throw e.InnerException;
            }
        }

        public static T get<T>(object o, string field)
        {
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        public static void click(object o, string handler)
        {
            // Calls an event handler as the control would, with the object as sender and empty
            // event arguments.
            call(o, handler, o, EventArgs.Empty);
        }

        public static string folder(string name)
        {
            string p = Path.Combine(dir, name);
            // Removing a folder left by an earlier run makes each test start from an empty folder.
            if (Directory.Exists(p))
                Directory.Delete(p, true);
            Directory.CreateDirectory(p);
            return p;
        }

        /// <summary>
        /// Writes a silent MPEG-1 Layer III file (128 kbit/s, 44.1 kHz) of about the given length,
        /// then its tags through TagLibSharp; tags are name/value pairs as WMP names them.
        /// </summary>
        public static string mp3(string path, double seconds, params string[] tags)
        {
            byte[] frame = new byte[417];
            frame[0] = 0xFF; frame[1] = 0xFB; frame[2] = 0x90; frame[3] = 0x00;
            using (FileStream fs = File.Create(path))
                for (int i = 0; i < Math.Max(2, (int)(seconds * 44100 / 1152)); i++)
                    fs.Write(frame, 0, frame.Length);
            using (TagLib.File f = TagLib.File.Create(path))
            {
                // Tags come in name/value pairs; a trailing name without a value is ignored. Names
                // not listed in the switch are skipped without a write.
                for (int i = 0; i + 1 < tags.Length; i += 2)
                {
                    string v = tags[i + 1];
                    switch (tags[i])
                    {
                        case "Title": f.Tag.Title = v; break;
                        case "Author": f.Tag.Performers = new[] { v }; break;
                        case "WM/AlbumTitle": f.Tag.Album = v; break;
                        case "WM/AlbumArtist": f.Tag.AlbumArtists = new[] { v }; break;
                        case "WM/Genre": f.Tag.Genres = new[] { v }; break;
                        case "WM/Composer": f.Tag.Composers = new[] { v }; break;
                        // Track and year are parsed as unsigned numbers, so their values must be
                        // digits only.
                        case "WM/TrackNumber": f.Tag.Track = uint.Parse(v); break;
                        case "WM/Year": f.Tag.Year = uint.Parse(v); break;
                    }
                }
                f.Save();
            }
            return path;
        }
    }
}
