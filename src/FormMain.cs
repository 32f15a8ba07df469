/*
 * Runs the main window of a music player built on the Windows Media Player control. The
 * constructor stores the form, the player control, the activity list and a new music library in
 * the static Common class, so other code can reach them through it. It then builds the child forms
 * and control defaults, loads settings from the executable's folder and pushes them onto the
 * controls. When the window is first shown, the first command-line argument is opened and then the
 * library is loaded; closing saves the settings and catalogs. Switching tabs turns menu and
 * toolbar items on or off through a bit mask, and one bitmap field feeds the cover, image and
 * full-screen picture boxes.
 */
using MusicPlayer.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using AxWMPLib;
using WMPLib;
using System.Diagnostics;

namespace MusicPlayer
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Each step depends on the one before it: Common must be filled before any helper uses it,
		/// and the three child forms must exist before createoptions, because getoptions reads
		/// formim's window state and bounds.
		/// </summary>
		public FormMain(string[] args)
		{
			InitializeComponent();
			this.Icon = Resources.logo;
			this.args = args;
			initdelegates();
			Common.formmain = this;
			Common.axwmp = this.axWindowsMediaPlayer1;
			Common.activities = new Activities(this.splitContainer3.Panel1);
			Common.library = new MusicLibrary();
			adjustcontrols();
			this.formca = new FormCoverArt();
			this.formcs = new FormCoverSearch();
			this.formim = new FormImageMode();
			// createoptions copies the current geometry into Options as defaults, so a missing
			// settings file still leaves usable values for applyoptions.
			createoptions();
			if (System.IO.File.Exists(Options.fpath))
			{
				Options.load();
				// automationmode keeps its initial 10 unless a settings file existed at startup.
				this.automationmode = 20;
			}
			applyoptions();
		}

		/// <summary>
		/// Sets up the control state that does not come from the settings file. The constructor
		/// calls it once, before the options are loaded.
		/// </summary>
		private void adjustcontrols()
		{
			// One delegate instance, kept in a field, is attached to both the library tree and the
			// browse tree, so both trees report checks through the same handler.
			this.treeviewsaftercheck = new TreeViewEventHandler(this.treeViewLibrary_AfterCheck);
			// Both images are scaled to 100x100 so they match the entries the image lists hold.
			Bitmap bplaceholder = Common.scaleimage(Common.loadimage(Common.fpathplaceholder), 100, 100);
			Bitmap bmissing = Common.scaleimage(Common.loadimage(Common.fpathmissing), 100, 100);
			this.treeViewLibrary.AfterCheck += this.treeviewsaftercheck;
			this.lvgMusicFiles = this.listViewLibrary.Groups.Add("Music files", "Music files");
			this.lvgImageFiles = this.listViewLibrary.Groups.Add("Image files", "Image files");
			this.toolStripSearchComboBoxWhere.SelectedIndex = 0;
			this.panelBrowse.Dock = DockStyle.Fill;
			this.treeViewBrowse.Dock = DockStyle.Fill;
			this.treeViewBrowse.Visible = false;
			this.treeViewBrowse.AfterCheck += this.treeviewsaftercheck;
			this.toolStripBrowseComboBoxWhere.SelectedIndex = 0;
			// Every image list gets the same three entries in the same order: the placeholder at
			// indexes 0 and 1 and the missing image at index 2. Code that picks an image by index
			// relies on this layout in all three lists.
			this.imageListBrowse.Images.Add(bplaceholder);
			this.imageListBrowse.Images.Add(bplaceholder);
			this.imageListBrowse.Images.Add(bmissing);
			this.imageListCovers.Images.Add(bplaceholder);
			this.imageListCovers.Images.Add(bplaceholder);
			this.imageListCovers.Images.Add(bmissing);
			this.imageListImages.Images.Add(bplaceholder);
			this.imageListImages.Images.Add(bplaceholder);
			this.imageListImages.Images.Add(bmissing);
			// The player ends where the cover picture starts and sits flush with the bottom of
			// panel1, because its top is the panel height minus its own height.
			this.axWindowsMediaPlayer1.Width = this.pictureBoxCover.Left;
			this.axWindowsMediaPlayer1.Height = 61;
			this.axWindowsMediaPlayer1.Top = this.panel1.Height - 61;
		}

		private void createoptions()
		{
			Options.fpath = System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\settings.xml";
			this.getoptions(false);
		}

		/// <summary>
		/// Pushes Options onto the controls. It runs at startup and again after the options dialog
		/// closes with OK.
		/// </summary>
		private void applyoptions()
		{
			this.listBoxPlaylist.Font = Options.font;
			this.treeViewLibrary.Font = Options.font;
			this.listViewLibrary.Font = Options.font;
			this.listBoxSearch.Font = Options.font;
			this.treeViewBrowse.Font = Options.font;
			this.listViewBrowse.Font = Options.font;
			this.listViewCovers.Font = Options.font;
			this.listViewFileAttributes.Font = Options.font;
			this.listViewImages.Font = Options.font;
			this.listBoxMissingCovers.Font = Options.font;
			this.richTextBoxMessages.Font = Options.font;
			this.listBoxPlayLog.Font = Options.font;
			// The loop interval is stored in seconds and the timer takes milliseconds, so a
			// setting of 5 gives 5000.
			this.timerLoopImages.Interval = Options.loopinterval * 1000;
			this.checkBoxRandomOrder.Checked = Options.randomorder;
			base.Left = Options.mainlocationleft;
			base.Top = Options.mainlocationtop;
			base.Width = Options.mainsizewidth;
			base.Height = Options.mainsizeheight;
			this.formim.Left = Options.imagemodelocationleft;
			this.formim.Top = Options.imagemodelocationtop;
			this.formim.Width = Options.imagemodesizewidth;
			this.formim.Height = Options.imagemodesizeheight;
			// Opacity is stored as a percentage, so 80 gives 0.8.
			this.formim.Opacity = Options.imagemodeopacity / 100.0;
			// The window is only ever maximized here. When the stored state is normal, the current
			// WindowState is left as it is.
			if (!Options.mainnormalwindowstate)
			{
				base.WindowState = FormWindowState.Maximized;
			}
			putfavoritequeries(this.toolStripSearchComboBoxText, Options.favoritequeries);
			putfavoritequeries(this.toolStripBrowseComboBoxQuery, Options.favoritebrowsequeries);
		}

		/// <summary>
		/// Copies window geometry, and with flall also user choices, from the controls into
		/// Options. It does not save them; callers call Options.save afterwards.
		/// </summary>
		private void getoptions(bool flall)
		{
			// Bounds are taken only in the normal state, so a maximized or minimized window never
			// overwrites the restore size and position.
			if (base.WindowState == FormWindowState.Normal)
			{
				Options.mainlocationleft = base.Left;
				Options.mainlocationtop = base.Top;
				Options.mainsizewidth = base.Width;
				Options.mainsizeheight = base.Height;
			}
			if (this.formim.WindowState == FormWindowState.Normal)
			{
				Options.imagemodelocationleft = this.formim.Left;
				Options.imagemodelocationtop = this.formim.Top;
				Options.imagemodesizewidth = this.formim.Width;
				Options.imagemodesizeheight = this.formim.Height;
			}
			// Passing false at startup records geometry only, so the default checkbox and window
			// state do not replace values about to be loaded.
			if (flall)
			{
				Options.randomorder = this.checkBoxRandomOrder.Checked;
				Options.mainnormalwindowstate = (base.WindowState == FormWindowState.Normal);
			}
		}

		private void findmissingcovers()
		{
			this.listBoxMissingCovers.Items.Clear();
			Common.library.findmissingcovers(this.listBoxMissingCovers.Items);
			this.displaymissingcoverscount();
		}

		/// <summary>
		/// Opens a file given on the command line, chosen by its extension. Any other extension is
		/// ignored without a message.
		/// </summary>
		private void checkargumentfile(string fpath)
		{
			// Pending window messages are handled first, so the form is drawn before a load that
			// may take a while.
			Application.DoEvents();
			// The extension is lowercased, so ".MPL" and ".mpl" are handled alike.
			string ext = System.IO.Path.GetExtension(fpath).ToLower();
			if (ext == ".mpl")
			{
				this.openplaylist(fpath, null);
				return;
			}
			if (ext == ".mct")
			{
				this.addcatalog(fpath, null, false);
				return;
			}
			if (!(ext == ".mlc"))
			{
				return;
			}
			// A location file that cannot be loaded returns null and leaves Options unchanged.
			MusicLocation ml = Common.loadlocation(fpath);
			if (ml == null)
			{
				return;
			}
			// The location is added to Options and saved before its catalogs are added, and each
			// catalog is then added with a reference to that location.
			Options.locations.Add(ml);
			Options.save();
			for (int i = 0; i < ml.catalogs.Count; i++)
			{
				this.addcatalog(ml.catalogs[i], ml, false);
			}
		}

		/// <summary>
		/// Only args[0] is looked at. The argument file is handled before loadlibrary runs.
		/// </summary>
		private void FormMain_Shown(object sender, EventArgs e)
		{
			if (this.args.Length > 0)
			{
				this.checkargumentfile(this.args[0]);
			}
			this.loadlibrary();
		}

		/// <summary>
		/// getoptions(true) runs while the window still has its final size and state, and
		/// Options.save runs before any activity is cancelled. Catalogs are saved last, after
		/// cancelallactivities has returned.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			this.getoptions(true);
			Options.save();
			this.tabControlInfo.SelectedTab = this.tabPageActivities;
			this.cancelallactivities();
			Common.library.savecatalogsifneeded();
		}

		/// <summary>
		/// A set bit in mi disables the matching items, and a clear bit enables them. Each flag
		/// controls the main menu item, the context menu item with the "1" suffix and, for the
		/// operations, the toolbar button.
		/// </summary>
		private void fixmenuitems(FormMain.MenuItems mi)
		{
			bool enabled = (mi & FormMain.MenuItems.cut) == 0;
			this.cutToolStripMenuItem.Enabled = enabled;
			this.cutToolStripMenuItem1.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.copy) == 0;
			this.copyToolStripMenuItem.Enabled = enabled;
			this.copyToolStripMenuItem1.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.paste) == 0;
			this.pasteToolStripMenuItem.Enabled = enabled;
			this.pasteToolStripMenuItem1.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.delete) == 0;
			this.deleteToolStripMenuItem.Enabled = enabled;
			this.deleteToolStripMenuItem1.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.selectall) == 0;
			this.selectAllToolStripMenuItem.Enabled = enabled;
			this.selectAllToolStripMenuItem1.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.unselectall) == 0;
			this.unselectAllToolStripMenuItem.Enabled = enabled;
			this.unselectAllToolStripMenuItem1.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.makeplaylist) == 0;
			this.makePlaylistToolStripMenuItem.Enabled = enabled;
			this.makePlaylistToolStripMenuItem1.Enabled = enabled;
			this.toolStripOperationsButtonMakePlaylist.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.addtoplaylist) == 0;
			this.addToPlaylistToolStripMenuItem.Enabled = enabled;
			this.addToPlaylistToolStripMenuItem1.Enabled = enabled;
			this.toolStripOperationsButtonAddToPlaylist.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.showcovers) == 0;
			this.showCoversToolStripMenuItem.Enabled = enabled;
			this.showCoversToolStripMenuItem1.Enabled = enabled;
			this.toolStripOperationsButtonShowCovers.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.showtags) == 0;
			this.showTagsToolStripMenuItem.Enabled = enabled;
			this.showTagsToolStripMenuItem1.Enabled = enabled;
			this.toolStripOperationsButtonShowTags.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.showimages) == 0;
			this.showImagesToolStripMenuItem.Enabled = enabled;
			this.showImagesToolStripMenuItem1.Enabled = enabled;
			this.toolStripOperationsButtonShowImages.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.openfolder) == 0;
			this.openFolderToolStripMenuItem.Enabled = enabled;
			this.openFolderToolStripMenuItem1.Enabled = enabled;
			this.toolStripOperationsButtonOpenFolder.Enabled = enabled;
			enabled = (mi & FormMain.MenuItems.findinlibrary) == 0;
			this.findInLibraryToolStripMenuItem.Enabled = enabled;
			this.findInLibraryToolStripMenuItem1.Enabled = enabled;
			this.toolStripOperationsButtonFindInLibrary.Enabled = enabled;
		}

		private void tabControlInfo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Passing this mask disables every item.
			FormMain.MenuItems allitems = FormMain.MenuItems.cut | FormMain.MenuItems.copy | FormMain.MenuItems.paste | FormMain.MenuItems.delete
				| FormMain.MenuItems.selectall | FormMain.MenuItems.unselectall | FormMain.MenuItems.makeplaylist | FormMain.MenuItems.addtoplaylist
				| FormMain.MenuItems.showcovers | FormMain.MenuItems.showtags | FormMain.MenuItems.showimages | FormMain.MenuItems.openfolder
				| FormMain.MenuItems.findinlibrary;
			// Disables only the editing items, leaving copy, select, playlist and show operations
			// on.
			FormMain.MenuItems readonlyitems = FormMain.MenuItems.cut | FormMain.MenuItems.paste | FormMain.MenuItems.delete;
			// A zero mask enables every item.
			FormMain.MenuItems noitems = (FormMain.MenuItems)0;
			// The checks are separate ifs, but SelectedTab matches at most one page, so at most
			// one mask is applied.
			if (this.tabControlInfo.SelectedTab == this.tabPagePlaylist)
			{
				this.fixmenuitems(noitems);
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageLibrary)
			{
				this.fixmenuitems(FormMain.MenuItems.findinlibrary);
				// When the library list has a selection, focus goes to it and its first selected
				// row is scrolled to the centre. Otherwise focus goes to the tree.
				if (this.listViewLibrary.SelectedItems.Count > 0)
				{
					this.listViewLibrary.Focus();
					if (this.listViewLibrary.SelectedIndices.Count > 0)
					{
						this.positionitemincenter(this.listViewLibrary, this.listViewLibrary.SelectedIndices[0]);
					}
				}
				else
				{
					this.treeViewLibrary.Focus();
				}
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageSearch)
			{
				this.fixmenuitems(readonlyitems);
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageBrowse)
			{
				this.fixmenuitems(readonlyitems | FormMain.MenuItems.openfolder | FormMain.MenuItems.findinlibrary);
				this.refreshbrowsetags();
				// The tree gets focus only while the browse panel is hidden, that is, while the
				// tree is the view on show.
				if (!this.panelBrowse.Visible)
				{
					this.treeViewBrowse.Focus();
				}
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageCovers)
			{
				this.fixmenuitems(noitems);
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageCurrentFile)
			{
				this.fixmenuitems(allitems);
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageImages)
			{
				// XOR with a subset of allitems clears those bits, so only Open folder and Find in
				// library stay enabled.
				this.fixmenuitems(allitems ^ (FormMain.MenuItems.openfolder | FormMain.MenuItems.findinlibrary));
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageMissingCovers)
			{
				this.fixmenuitems(readonlyitems);
			}
			if (this.tabControlInfo.SelectedTab == this.tabPageActivities)
			{
				this.fixmenuitems(allitems);
			}
			if (this.tabControlInfo.SelectedTab == this.tabPagePlayLog)
			{
				this.fixmenuitems(readonlyitems);
			}
		}

		/// <summary>
		/// Tab changes are refused while the cover art window is visible, so the selected tab stays
		/// as it is until that window closes.
		/// </summary>
		private void tabControlInfo_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (this.formca.Visible)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Moves a file on disk and updates the places in the main window that list it. Returns
		/// false, with the exception message added to the error list, if the move throws; in that
		/// case no list is touched.
		/// </summary>
		public bool renamefile(string oldfpath, string newfpath)
		{
			try
			{
				System.IO.File.Move(oldfpath, newfpath);
			}
			catch (Exception ex)
			{
				Common.addtoerrorlist(ex.Message);
				return false;
			}
			// IndexOf finds only the first entry, so a path listed twice in the playlist or search
			// list has only its first copy renamed.
			int ix = this.listBoxPlaylist.Items.IndexOf(oldfpath);
			if (ix != -1)
			{
				this.listBoxPlaylist.Items[ix] = newfpath;
			}
			ix = this.listBoxSearch.Items.IndexOf(oldfpath);
			if (ix != -1)
			{
				this.listBoxSearch.Items[ix] = newfpath;
			}
			// The library list is updated only when the selected tree node is a MusicFolder whose
			// path equals the old file's folder. Rows are matched by file name text, and only the
			// first match is renamed.
			if (this.treeViewLibrary.SelectedNode != null)
			{
				object tag = this.treeViewLibrary.SelectedNode.Tag;
				if (tag is MusicFolder && ((MusicFolder)tag).path == Common.getfolder(oldfpath))
				{
					string oldfname = System.IO.Path.GetFileName(oldfpath);
					for (int i = 0; i < this.listViewLibrary.Items.Count; i++)
					{
						if (this.listViewLibrary.Items[i].Text == oldfname)
						{
							this.listViewLibrary.Items[i].Text = System.IO.Path.GetFileName(newfpath);
							break;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// The image is zoomed to the current size of the box, so a box resized later keeps the old
		/// scaled copy until this is called again.
		/// </summary>
		public void putimageinpicturebox(Bitmap b, PictureBox pb)
		{
			pb.Image = Common.zoomimage(b, pb.Width, pb.Height, false);
		}

		private void putpicture(Bitmap b)
		{
			// The unscaled bitmap is kept in picture, so the cover art window can be filled from
			// it later through putcoverart.
			this.picture = b;
			this.putimageinpicturebox(this.picture, this.pictureBoxCover);
			this.putimageinpicturebox(this.picture, this.pictureBoxImages);
			// The cover art and image mode windows are refreshed only while visible.
			if (this.formca.Visible)
			{
				this.putcoverart();
			}
			if (this.formim.Visible)
			{
				this.putimageinpicturebox(this.picture, this.formim.pictureBoxImage);
			}
			GC.Collect();
		}

		/// <summary>
		/// Order matters: drawfileinfooverlay reads the image just placed in the cover art picture
		/// box.
		/// </summary>
		public void putcoverart()
		{
			this.putimageinpicturebox(this.picture, this.formca.pictureBoxCoverArt);
			this.drawfileinfooverlay();
		}

		/// <summary>
		/// Composes a screen-sized bitmap: the current cover art image in the centre, a dark band
		/// at the bottom holding filepath, and a red help strip just above the band. It draws only
		/// while the overlay option is on and timerTextOverlay is running.
		/// </summary>
		private void drawfileinfooverlay()
		{
			if (!Options.displayfileinfooverlay)
			{
				return;
			}
			if (!this.timerTextOverlay.Enabled)
			{
				return;
			}
			int width = Screen.PrimaryScreen.Bounds.Width;
			int height = Screen.PrimaryScreen.Bounds.Height;
			Bitmap bitmap = new Bitmap(width, height);
			Graphics graphics = Graphics.FromImage(bitmap);
			Image image = this.formca.pictureBoxCoverArt.Image;
			// Centring uses integer division. For example, a 1920-wide screen with an 800-wide
			// image draws it at x 560. Before any picture is loaded there is no image to draw.
			if (image != null)
				graphics.DrawImage(image, (width - image.Width) / 2, (height - image.Height) / 2);
			graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			System.Drawing.Font font = new System.Drawing.Font("Arial", 16f, FontStyle.Italic);
			// The text is measured with width - 20 as its wrap width, so a long path wraps onto
			// several lines and the band grows to fit.
			Size size = graphics.MeasureString(this.filepath, font, width - 20).ToSize();
			// yband is the top of the band: on a 1080-high screen with text 25 high it is 1080 -
			// 25 - 20 = 1035, so the band covers rows 1035 to 1079.
			int yband = height - size.Height - 20;
			// Alpha 160 out of 255 leaves the picture partly visible through the band.
			using (SolidBrush brush = new SolidBrush(Color.FromArgb(160, Color.Black)))
				graphics.FillRectangle(brush, 0, yband, width, height - yband);
			graphics.DrawString(this.filepath, font, Brushes.White, new RectangleF(10f, yband + 10, width - 20, size.Height));
			string sthelp = "escape - exit full screen; left - prev. file; right - next file; up - next image; down - prev. image; insert - pause looping; any other key - play next";
			font.Dispose();
			font = new System.Drawing.Font("Arial", 10f);
			size = graphics.MeasureString(sthelp, font).ToSize();
			// The help strip is placed size.Height above yband, so it always sits directly on top
			// of the band whatever height the band has.
			graphics.FillRectangle(Brushes.Red, 0, yband - size.Height, width, size.Height);
			graphics.DrawString(sthelp, font, Brushes.Black, new RectangleF(0f, yband - size.Height, width, size.Height));
			font.Dispose();
			graphics.Dispose();
			// The composed bitmap replaces the zoomed image in the picture box, and that image is
			// then disposed, since it has already been drawn into the new bitmap.
			this.formca.pictureBoxCoverArt.Image = bitmap;
			image?.Dispose();
		}

		/// <summary>
		/// On OK the window state is taken first, so applyoptions keeps the window where it is.
		/// </summary>
		private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (new FormOptions().ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Options.save runs between getoptions and applyoptions, so the settings file holds
			// the dialog's values together with the current geometry.
			this.getoptions(true);
			Options.save();
			this.applyoptions();
		}

		private void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The help file is looked up next to the executable, not in the working directory.
			Help.ShowHelp(this, System.IO.Path.GetDirectoryName(Application.ExecutablePath) + "\\musicplayer.chm");
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About " + Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void donateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The browser is started only when Common.isfileremote accepts the configured value.
			// Otherwise the user is told that no address is set.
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

		private void imageModeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showimagemode();
		}

		private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.showfullscreen();
		}

		/// <summary>
		/// The three child forms are created once in the constructor and reused, never rebuilt, so
		/// their visibility and bounds persist between uses.
		/// </summary>
		private FormCoverArt formca;

		private FormCoverSearch formcs;

		private FormImageMode formim;

		/// <summary>
		/// The unscaled bitmap last passed to putpicture. Each picture box gets its own zoomed copy
		/// made from it.
		/// </summary>
		public Bitmap picture;

		/// <summary>
		/// The command-line arguments given to the constructor. Only the first element is read, in
		/// FormMain_Shown.
		/// </summary>
		private string[] args;

		private ListViewGroup lvgMusicFiles;

		private ListViewGroup lvgImageFiles;

		/// <summary>
		/// Holds the AfterCheck handler that adjustcontrols attaches to both tree views.
		/// </summary>
		private TreeViewEventHandler treeviewsaftercheck;

		private object objbrowselist;

		private LinkLabel.Link linkbrowse;

		private Activity aExportCovers;

		private Activity aExportPlaylist;

		public Activity aGetBrowseCovers;

		public Activity aGetCovers;

		private Activity aGetImage;

		public Activity aGetImages;

		public Activity aGetTags;

		private Activity aLoadCatalogs;

		private Activity aRefreshFolders;

		private Activity aCreateThumbnails;

		private Activity aDownloadThumbnails;

		public FormMain.DAddToMessages daddtomessages;

		public FormMain.DAddActivity daddactivity;

		public FormMain.DRemoveActivity dremoveactivity;

		public FormMain.DSetProgressbar dsetprogressbar;

		private IContainer components;

		private TreeView treeViewLibrary;

		private CheckBox checkBoxRandomOrder;

		public AxWindowsMediaPlayer axWindowsMediaPlayer1;

		private ListView listViewFileAttributes;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private TabControl tabControlInfo;

		private TabPage tabPageLibrary;

		private TabPage tabPagePlaylist;

		private TabPage tabPageCurrentFile;

		public ListBox listBoxPlaylist;

		private PictureBox pictureBoxCover;

		private Button buttonPlayNext;

		private TabPage tabPageMissingCovers;

		private TabPage tabPageSearch;

		private ListBox listBoxMissingCovers;

		private ListBox listBoxSearch;

		private FolderBrowserDialog folderBrowserDialog1;

		private TabPage tabPageImages;

		private PictureBox pictureBoxImages;

		private Timer timerLoopImages;

		private TabPage tabPageCovers;

		private ListView listViewCovers;

		private ImageList imageListCovers;

		private Button buttonFullScreen;

		private Button buttonImageMode;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem fileToolStripMenuItem;

		private ToolStripMenuItem viewToolStripMenuItem;

		private ToolStripMenuItem playlistToolStripMenuItem;

		private ToolStripMenuItem libraryToolStripMenuItem;

		private ToolStripMenuItem searchToolStripMenuItem;

		private ToolStripMenuItem coversToolStripMenuItem;

		private ToolStripMenuItem currentFileToolStripMenuItem;

		private ToolStripMenuItem imagesToolStripMenuItem;

		private ToolStripMenuItem missingCoversToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripMenuItem imageModeToolStripMenuItem;

		private ToolStripMenuItem fullScreenToolStripMenuItem;

		private ToolStripMenuItem newPlaylistToolStripMenuItem;

		private ToolStripMenuItem openPlaylistToolStripMenuItem;

		private ToolStripMenuItem savePlaylistToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem exitToolStripMenuItem;

		private ToolStripMenuItem toolsToolStripMenuItem;

		private ToolStripMenuItem searchForCoversToolStripMenuItem;

		private SaveFileDialog saveFileDialog1;

		private ToolStripMenuItem optionsToolStripMenuItem;

		private ToolStripMenuItem helpToolStripMenuItem;

		private ToolStripMenuItem aboutToolStripMenuItem;

		private ToolStripMenuItem editToolStripMenuItem;

		private ToolStripMenuItem cutToolStripMenuItem;

		private ToolStripMenuItem copyToolStripMenuItem;

		private ToolStripMenuItem pasteToolStripMenuItem;

		private ToolStripMenuItem deleteToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripMenuItem selectAllToolStripMenuItem;

		public Timer timerTextOverlay;

		private ToolStripMenuItem importPlaylistFromWMPToolStripMenuItem;

		private ToolStripMenuItem exportPlaylistToWMPToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripMenuItem importFoldersFromWMPLibraryToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripMenuItem operationsToolStripMenuItem;

		private ToolStripMenuItem makePlaylistToolStripMenuItem;

		private ToolStripMenuItem addToPlaylistToolStripMenuItem;

		private ToolStripMenuItem showCoversToolStripMenuItem;

		private ToolStripMenuItem showTagsToolStripMenuItem;

		private ContextMenuStrip contextMenuStrip1;

		private ToolStripMenuItem cutToolStripMenuItem1;

		private ToolStripMenuItem copyToolStripMenuItem1;

		private ToolStripMenuItem pasteToolStripMenuItem1;

		private ToolStripMenuItem deleteToolStripMenuItem1;

		private ToolStripSeparator toolStripSeparator6;

		private ToolStripMenuItem selectAllToolStripMenuItem1;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripMenuItem makePlaylistToolStripMenuItem1;

		private ToolStripMenuItem addToPlaylistToolStripMenuItem1;

		private ToolStripMenuItem showCoversToolStripMenuItem1;

		private ToolStripMenuItem showTagsToolStripMenuItem1;

		private ToolStrip toolStripOperations;

		private ToolStripButton toolStripOperationsButtonMakePlaylist;

		private ToolStripButton toolStripOperationsButtonAddToPlaylist;

		private ToolStripButton toolStripOperationsButtonShowCovers;

		private ToolStripButton toolStripOperationsButtonShowTags;

		private ToolStrip toolStripPlaylist;

		private ToolStripButton toolStripPlaylistButtonGoToFirst;

		private ToolStripButton toolStripPlaylistButtonFind;

		private ToolStripTextBox toolStripPlaylistTextBoxFind;

		private ToolStrip toolStripSearch;

		private ToolStripButton toolStripSearchButtonSearch;

		private ToolStrip toolStripLibrary;

		private ToolStripButton toolStripLibraryButtonAddFolder;

		private ToolStrip toolStripMissingCovers;

		private ToolStripButton toolStripMissingCoversButtonSearchForCovers;

		private Panel panel1;

		private ToolStripButton toolStripOperationsButtonOpenFolder;

		private ToolStripMenuItem openFolderToolStripMenuItem1;

		private ToolStripMenuItem openFolderToolStripMenuItem;

		private ToolStripMenuItem unselectAllToolStripMenuItem1;

		private ToolStripMenuItem unselectAllToolStripMenuItem;

		private TabPage tabPagePlayLog;

		private ListBox listBoxPlayLog;

		private ToolStripMenuItem playLogToolStripMenuItem;

		private ListView listViewImages;

		private ImageList imageListImages;

		private SplitContainer splitContainer1;

		private ToolStripDropDownButton toolStripDropDownButton1;

		private ToolStripMenuItem addToolStripLibraryMenuItem;

		private ToolStripMenuItem createToolStripLibraryMenuItem;

		private ToolStripButton toolStripOperationsButtonFindInLibrary;

		private ToolStripMenuItem findInLibraryToolStripMenuItem1;

		private ToolStripMenuItem findInLibraryToolStripMenuItem;

		private ToolStripComboBox toolStripSearchComboBoxWhere;

		public BackgroundWorker backgroundWorkerGetImages;

		private BackgroundWorker backgroundWorkerGetImage;

		public BackgroundWorker backgroundWorkerGetCovers;

		private ToolStripMenuItem reloadToolStripLibraryMenuItem;

		public TabPage tabPageActivities;

		public RichTextBox richTextBoxMessages;

		private BackgroundWorker backgroundWorkerRefreshFolders;

		public BackgroundWorker backgroundWorkerGetTags;

		private BackgroundWorker backgroundWorkerLoadCatalogs;

		private ToolStripButton toolStripSearchButtonAdvanced;

		private ToolStripMenuItem exportCoversToWMPToolStripMenuItem;

		private BackgroundWorker backgroundWorkerExportCovers;

		private GroupBox groupBoxMessagesLog;

		private ToolStripComboBox toolStripSearchComboBoxText;

		private TabPage tabPageBrowse;

		private ToolStrip toolStripBrowse;

		private ToolStripButton toolStripBrowseButtonGroupBy;

		private TreeView treeViewBrowse;

		private ToolStripComboBox toolStripBrowseComboBoxTags;

		private ToolStripButton toolStripBrowseButtonClear;

		private ToolStripComboBox toolStripBrowseComboBoxWhere;

		private Panel panelBrowse;

		private LinkLabel linkLabelBrowse;

		private ListView listViewBrowse;

		private ImageList imageListBrowse;

		private ToolStripButton toolStripBrowseButtonShow;

		private ToolStripComboBox toolStripBrowseComboBoxQuery;

		public BackgroundWorker backgroundWorkerGetBrowseCovers;

		private BackgroundWorker backgroundWorkerExportPlaylist;

		private SplitContainer splitContainer2;

		private ListView listViewLibrary;

		private ColumnHeader columnHeader3;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader5;

		private CheckBox checkBoxUpdateImages;

		private BackgroundWorker backgroundWorkerCreateThumbnails;

		private Button buttonLibraryGo;

		private ComboBox comboBoxLibraryAddress;

		private ToolStripButton toolStripLibraryButtonRefresh;

		private ToolStripMenuItem helpTopicsToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator8;

		private ToolStripMenuItem browseToolStripMenuItem;

		private ToolStripMenuItem activitiesToolStripMenuItem;

		private HelpProvider helpProvider1;

		private ToolStripMenuItem createThumbnailsToolStripMenuItem;

		private ToolStripButton toolStripOperationsButtonShowImages;

		private ToolStripMenuItem showImagesToolStripMenuItem;

		private ToolStripMenuItem showImagesToolStripMenuItem1;

		private ToolStripMenuItem downloadRemoteThumbnailsToolStripMenuItem;

		private BackgroundWorker backgroundWorkerDownloadThumbnails;

		private ToolStripMenuItem changeLocationToolStripMenuItem;

		private SplitContainer splitContainer3;

		private ToolStrip toolStripActivities;

		private ToolStripButton toolStripActivitiesButtonCancelAll;

		private ToolStripButton toolStripActivitiesButtonClearLog;

		private ToolStrip toolStripCurrentFile;

		private ToolStripButton toolStripCurrentFileButtonShow;

		private ToolStripButton toolStripCurrentFileButtonSearchForSimilar;

		private ToolStrip toolStripImages;

		private ToolStripButton toolStripImagesButtonPrevious;

		private ToolStripButton toolStripImagesButtonNext;

		private ToolStripButton toolStripImagesButtonPauseLooping;

		private ToolStripMenuItem donateToolStripMenuItem;

		private int ixcurrentimage = -1;

		/// <summary>
		/// The path written into the full-screen overlay. It starts empty, so an overlay drawn
		/// before it is set has an empty band.
		/// </summary>
		private string filepath = "";

		private Random ra = new Random();

		/// <summary>
		/// Set to 20 in the constructor when a settings file exists, and otherwise left at 10.
		/// </summary>
		private int automationmode = 10;

		private SortedList slgroups = new SortedList();

		private string imagesfolder = "";

		private List<int> limageslog = new List<int>();

		private int posimageslog = -1;

		private FormMain.tselectedfile selectedfile = new FormMain.tselectedfile();
	}
}
