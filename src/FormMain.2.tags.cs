using System;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormMain : Form
    {
        private void showTags_Click(object sender, EventArgs e)
        {
            MusicFile[] mmf = Common.library.getmusicfiles(getselectedfiles());
            if (mmf.Length == 0)
            {
                Common.showerror("No library files are selected!");
                return;
            }

            new FormTagsEditor(mmf).ShowDialog();
            // The editor queued the files it saved or renamed; reading them again updates the library.
            Common.checksmusicfiles();
        }
    }
}
