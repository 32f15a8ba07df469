using System;
using System.Windows.Forms;

namespace MusicPlayer
{
	public partial class FormCoverArt : Form
	{
		public FormCoverArt()
		{
			InitializeComponent();
			this.Bounds = Screen.PrimaryScreen.Bounds;
		}

		/// <summary>
		/// Restarts the overlay timer, so the file info overlay shows again, and redraws.
		/// </summary>
		private void redraw()
		{
			Common.formmain.timerTextOverlay.Stop();
			Common.formmain.timerTextOverlay.Start();
			Common.formmain.putcoverart();
		}

		private void FormCoverArt_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible)
				redraw();
		}

		/// <summary>
		/// The keys do what the overlay's help line says.
		/// </summary>
		private void FormCoverArt_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					Hide();
					return;
				case Keys.Left:
					Common.axwmp.Ctlcontrols.previous();
					break;
				case Keys.Right:
					Common.axwmp.Ctlcontrols.next();
					break;
				case Keys.Up:
					Common.formmain.displayimage(-1, false);
					break;
				case Keys.Down:
					Common.formmain.displayimage(-1, true);
					break;
				case Keys.Insert:
					Options.loopimages = !Options.loopimages;
					break;
				default:
					Common.formmain.playnextfile("");
					break;
			}
			redraw();
		}
	}
}
