using System;
using System.Windows.Forms;
using WMPLib;

namespace MusicPlayer
{
	public partial class FormMain : Form
	{
		private void playlistToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPagePlaylist;
		}

		private void libraryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageLibrary;
		}

		private void searchToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageSearch;
		}

		private void browseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageBrowse;
		}

		private void coversToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageCovers;
		}

		private void currentFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageCurrentFile;
		}

		private void imagesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageImages;
		}

		private void missingCoversToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageMissingCovers;
		}

		private void activitiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPageActivities;
		}

		private void playLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.tabControlInfo.SelectedTab = this.tabPagePlayLog;
		}

		/// <summary>
		/// Image mode starts the music when the option asks for it and nothing is playing.
		/// </summary>
		private void imageModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Options.playmusic && this.axWindowsMediaPlayer1.playState != WMPPlayState.wmppsPlaying)
			{
				this.playnextfile("");
			}
			this.showimagemode();
		}

		private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showfullscreen();
		}
	}
}
