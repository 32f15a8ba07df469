/*
 * Shows one cover image; callers set the public pictureBoxCover, which zooms to fit.
 */
using System.Windows.Forms;

namespace MusicPlayer
{
	public partial class FormCover : Form
	{
		public FormCover()
		{
			InitializeComponent();
		}
	}
}
