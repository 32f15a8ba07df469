using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// A worker that ends may start another (tags are read after a refresh), so this repeats
        /// until no activity's worker is busy.
        /// </summary>
        private void cancelallactivities()
        {
            Activity a;
            while ((a = Common.activities.lactivities.Find(x => x.bw.IsBusy)) != null)
            {
                Common.stopbackgroundworker(a.bw);
            }
        }

        private void toolStripActivitiesButtonCancelAll_Click(object sender, EventArgs e)
        {
            cancelallactivities();
        }

        private void toolStripActivitiesButtonClearLog_Click(object sender, EventArgs e)
        {
            richTextBoxMessages.Clear();
        }

        private void openFolder_Click(object sender, EventArgs e)
        {
            string[] mfiles = getselectedfiles();
            if (mfiles.Length > 0)
                Process.Start(Common.getfolder(mfiles[0]));
        }
    }
}
