using MusicPlayer.Properties;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MusicPlayer
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// On OK the window state is taken first, so applyoptions keeps the window where it is.
		/// </summary>
		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (new FormOptions().ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this.getoptions(true);
			Options.save();
			this.applyoptions();
		}

		private void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\musicplayer.chm");
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void donateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string url = Settings.Default.DonateUrl;
			if (Common.isfileremote(url))
			{
				Process.Start(url);
			}
			else
			{
				MessageBox.Show("No donation address is set.", "Donate", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
