/*
 * Checks that a catalog file made of three arbitrary bytes loads no folders, and that the main
 * form's message box names the file by its full path.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MusicPlayer.Tests
{
    public class CommonTests
    {
        [Fact]
        public void CatalogFileThatDoesNotParseLoadsNothingAndIsLogged()
        {
            FormMain fm = TestApp.start();
            string fpath = Path.Combine(TestApp.folder("badcatalog"), "bad.mct");
            File.WriteAllBytes(fpath, new byte[] { 1, 2, 3 });
            MusicCatalog mc = new MusicCatalog(fpath);
            mc.load();
            Assert.Empty(mc.lfolders);
            Assert.Contains("Problem with file " + fpath + "!", TestApp.get<RichTextBox>(fm, "richTextBoxMessages").Text);
            TestApp.stop(fm);
        }
    }
}
