/*
 * Collects the help keyword of every control on the main window and seven dialogs, walking each
 * control tree depth-first, then checks that each keyword names a file inside the compiled help
 * file next to the assembly. The total of 18 counts each keyword every time it occurs, so a
 * repeated keyword still adds one.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class HelpTests
    {
        [Fact]
        public void HelpFileBesideExeHoldsEveryTopic()
        {
            FormMain fm = TestApp.start();
            FormTagsEditor fte = new FormTagsEditor(new MusicFile[0]);
            Form[] forms = { fm, TestApp.get<FormCoverSearch>(fm, "formcs"), fte, new FormTagPatterns(fte, TagPatternsMode.GetTags),
                new FormChooseFile(FormChooseFile.FileType.none), new FormAdvancedSearch(), new FormOptions(), new FormTagSelection() };
            List<string> topics = new List<string>();
            foreach (Form f in forms)
                keywords(TestApp.get<HelpProvider>(f, "helpProvider1"), f, topics);
            // The CHM directory keeps each file name as "/name" in plain bytes.
            string chm = Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(FormMain).Assembly.Location), "musicplayer.chm")));
            // Keywords are not deduplicated, so a control that gains or loses a keyword changes
            // this count even if its topic already appears elsewhere.
            Assert.Equal(18, topics.Count);
            foreach (string t in topics)
                Assert.Contains("/" + t, chm);
            // Only the forms built in this test are disposed; fm and the cover-search form read
            // from its field are left to TestApp.stop.
            foreach (Form f in forms.Skip(2))
                f.Dispose();
            TestApp.stop(fm);
        }

        /// <summary>
        /// Adds the control's own keyword before recursing into its children, so topics follows
        /// tree order; controls with a null or empty keyword add nothing.
        /// </summary>
        private static void keywords(HelpProvider hp, Control c, List<string> topics)
        {
            if (!string.IsNullOrEmpty(hp.GetHelpKeyword(c)))
                topics.Add(hp.GetHelpKeyword(c));
            foreach (Control cc in c.Controls)
                keywords(hp, cc, topics);
        }
    }
}
