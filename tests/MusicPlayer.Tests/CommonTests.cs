using System.Drawing;
using System.IO;
using Xunit;

namespace MusicPlayer.Tests
{
    public class CommonTests
    {
        [Fact]
        public void zoomimage_fits_keeping_aspect_and_enlarges_only_when_asked()
        {
            Bitmap z = Common.zoomimage(new Bitmap(200, 50), 100, 100, false);
            Assert.Equal(new Size(100, 25), z.Size);
            Assert.Equal(new Size(20, 10), Common.zoomimage(new Bitmap(20, 10), 100, 100, false).Size);
            Assert.Equal(new Size(100, 50), Common.zoomimage(new Bitmap(20, 10), 100, 100, true).Size);
            Assert.Null(Common.zoomimage(null, 100, 100, true));
        }

        [Fact]
        public void loadcompressed_gives_null_for_a_stream_that_is_not_gzip_xml()
        {
            Assert.Null(Common.loadcompressed(new MemoryStream(new byte[] { 1, 2, 3 })));
        }
    }
}
