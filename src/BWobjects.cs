using System.Drawing;
using System.Windows.Forms;

namespace MusicPlayer
{
    // The work items passed to the library and image workers of FormMain.
    public class BWobjectLoadCatalogs
    {
        public MusicCatalog mc;
        public int ix = -1; // node of the catalog to replace; -1 adds a new one
    }

    public class BWobjectRefreshFolders
    {
        public string path;
        public MusicFolder parent;
        public MusicCatalog catalog;
        public TreeNode parentnode;
        public int ix; // the folder's position under parentnode; -1 adds a new one
        public MusicFolder folder;
    }

    public class BWobjectGetImages
    {
        public ListViewItem lvi;
        public Bitmap bitmap;
    }

    public class BWobjectGetBrowseCovers
    {
        public ListViewItem lvi;
        public string[] mfo;
        public Bitmap bitmap;
    }
}
