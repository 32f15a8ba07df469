/*
 * Shows the main form's current picture in its own window, letting the shared main form redraw it
 * on every resize; clicks are handed back to it and Escape closes.
 */
using System;
using System.Windows.Forms;

namespace MusicPlayer
{
	public partial class FormImageMode : Form
	{
		public FormImageMode()
		{
			InitializeComponent();
			this.Icon = Common.formmain.Icon;
		}

		private void pictureBoxImage_SizeChanged(object sender, EventArgs e)
		{
			Common.formmain.putimageinpicturebox(Common.formmain.picture, pictureBoxImage);
		}

		private void pictureBoxImage_Click(object sender, EventArgs e)
		{
			Common.formmain.displayimage(-1, false);
		}

		private void FormImageMode_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview makes the form see Escape even while the picture box has focus.
			if (e.KeyCode == Keys.Escape)
				Close();
		}
	}
}
