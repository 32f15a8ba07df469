using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using WMPLib;

namespace MusicPlayer
{
    public partial class FormMain : Form
    { 
        #region Components
        
        /// <summary>
        /// Designer-generated layout; each control is created, configured, then layout resumes last
        /// so all sizes apply in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.treeViewLibrary = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.makePlaylistToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addToPlaylistToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showCoversToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showTagsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showImagesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.findInLibraryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBoxRandomOrder = new System.Windows.Forms.CheckBox();
            this.listViewFileAttributes = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tabControlInfo = new System.Windows.Forms.TabControl();
            this.tabPagePlaylist = new System.Windows.Forms.TabPage();
            this.listBoxPlaylist = new System.Windows.Forms.ListBox();
            this.toolStripPlaylist = new System.Windows.Forms.ToolStrip();
            this.toolStripPlaylistButtonGoToFirst = new System.Windows.Forms.ToolStripButton();
            this.toolStripPlaylistButtonFind = new System.Windows.Forms.ToolStripButton();
            this.toolStripPlaylistTextBoxFind = new System.Windows.Forms.ToolStripTextBox();
            this.tabPageLibrary = new System.Windows.Forms.TabPage();
            this.buttonLibraryGo = new System.Windows.Forms.Button();
            this.comboBoxLibraryAddress = new System.Windows.Forms.ComboBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.listViewLibrary = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.toolStripLibrary = new System.Windows.Forms.ToolStrip();
            this.toolStripLibraryButtonAddFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripLibraryButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.addToolStripLibraryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createToolStripLibraryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadToolStripLibraryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.listBoxSearch = new System.Windows.Forms.ListBox();
            this.toolStripSearch = new System.Windows.Forms.ToolStrip();
            this.toolStripSearchButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSearchComboBoxText = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSearchComboBoxWhere = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSearchButtonAdvanced = new System.Windows.Forms.ToolStripButton();
            this.tabPageBrowse = new System.Windows.Forms.TabPage();
            this.panelBrowse = new System.Windows.Forms.Panel();
            this.linkLabelBrowse = new System.Windows.Forms.LinkLabel();
            this.listViewBrowse = new System.Windows.Forms.ListView();
            this.imageListBrowse = new System.Windows.Forms.ImageList(this.components);
            this.treeViewBrowse = new System.Windows.Forms.TreeView();
            this.toolStripBrowse = new System.Windows.Forms.ToolStrip();
            this.toolStripBrowseButtonGroupBy = new System.Windows.Forms.ToolStripButton();
            this.toolStripBrowseComboBoxQuery = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripBrowseButtonClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripBrowseComboBoxTags = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripBrowseComboBoxWhere = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripBrowseButtonShow = new System.Windows.Forms.ToolStripButton();
            this.tabPageCovers = new System.Windows.Forms.TabPage();
            this.listViewCovers = new System.Windows.Forms.ListView();
            this.imageListCovers = new System.Windows.Forms.ImageList(this.components);
            this.tabPageCurrentFile = new System.Windows.Forms.TabPage();
            this.toolStripCurrentFile = new System.Windows.Forms.ToolStrip();
            this.toolStripCurrentFileButtonShow = new System.Windows.Forms.ToolStripButton();
            this.toolStripCurrentFileButtonSearchForSimilar = new System.Windows.Forms.ToolStripButton();
            this.tabPageImages = new System.Windows.Forms.TabPage();
            this.toolStripImages = new System.Windows.Forms.ToolStrip();
            this.toolStripImagesButtonPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripImagesButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripImagesButtonPauseLooping = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewImages = new System.Windows.Forms.ListView();
            this.imageListImages = new System.Windows.Forms.ImageList(this.components);
            this.pictureBoxImages = new System.Windows.Forms.PictureBox();
            this.tabPageMissingCovers = new System.Windows.Forms.TabPage();
            this.listBoxMissingCovers = new System.Windows.Forms.ListBox();
            this.toolStripMissingCovers = new System.Windows.Forms.ToolStrip();
            this.toolStripMissingCoversButtonSearchForCovers = new System.Windows.Forms.ToolStripButton();
            this.tabPageActivities = new System.Windows.Forms.TabPage();
            this.toolStripActivities = new System.Windows.Forms.ToolStrip();
            this.toolStripActivitiesButtonCancelAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripActivitiesButtonClearLog = new System.Windows.Forms.ToolStripButton();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.groupBoxMessagesLog = new System.Windows.Forms.GroupBox();
            this.richTextBoxMessages = new System.Windows.Forms.RichTextBox();
            this.tabPagePlayLog = new System.Windows.Forms.TabPage();
            this.listBoxPlayLog = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timerLoopImages = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.savePlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.importPlaylistFromWMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPlaylistToWMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unselectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playlistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.libraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.missingCoversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activitiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.imageModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.makePlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToPlaylistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showCoversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findInLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchForCoversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFoldersFromWMPLibraryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCoversToWMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createThumbnailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadRemoteThumbnailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timerTextOverlay = new System.Windows.Forms.Timer(this.components);
            this.toolStripOperations = new System.Windows.Forms.ToolStrip();
            this.toolStripOperationsButtonMakePlaylist = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperationsButtonAddToPlaylist = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperationsButtonShowCovers = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperationsButtonShowTags = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperationsButtonShowImages = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperationsButtonOpenFolder = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperationsButtonFindInLibrary = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxUpdateImages = new System.Windows.Forms.CheckBox();
            this.pictureBoxCover = new System.Windows.Forms.PictureBox();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.buttonImageMode = new System.Windows.Forms.Button();
            this.buttonPlayNext = new System.Windows.Forms.Button();
            this.buttonFullScreen = new System.Windows.Forms.Button();
            this.backgroundWorkerGetImages = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerGetImage = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerGetCovers = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerRefreshFolders = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerGetTags = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerLoadCatalogs = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExportCovers = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerGetBrowseCovers = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExportPlaylist = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCreateThumbnails = new System.ComponentModel.BackgroundWorker();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.backgroundWorkerDownloadThumbnails = new System.ComponentModel.BackgroundWorker();
            this.donateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControlInfo.SuspendLayout();
            this.tabPagePlaylist.SuspendLayout();
            this.toolStripPlaylist.SuspendLayout();
            this.tabPageLibrary.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.toolStripLibrary.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.toolStripSearch.SuspendLayout();
            this.tabPageBrowse.SuspendLayout();
            this.panelBrowse.SuspendLayout();
            this.toolStripBrowse.SuspendLayout();
            this.tabPageCovers.SuspendLayout();
            this.tabPageCurrentFile.SuspendLayout();
            this.toolStripCurrentFile.SuspendLayout();
            this.tabPageImages.SuspendLayout();
            this.toolStripImages.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImages)).BeginInit();
            this.tabPageMissingCovers.SuspendLayout();
            this.toolStripMissingCovers.SuspendLayout();
            this.tabPageActivities.SuspendLayout();
            this.toolStripActivities.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBoxMessagesLog.SuspendLayout();
            this.tabPagePlayLog.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStripOperations.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewLibrary
            // 
            this.treeViewLibrary.CheckBoxes = true;
            this.treeViewLibrary.ContextMenuStrip = this.contextMenuStrip1;
            this.treeViewLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewLibrary.Location = new System.Drawing.Point(0, 0);
            this.treeViewLibrary.Name = "treeViewLibrary";
            this.treeViewLibrary.Size = new System.Drawing.Size(341, 169);
            this.treeViewLibrary.TabIndex = 0;
            this.treeViewLibrary.DoubleClick += new System.EventHandler(this.treeViewLibrary_DoubleClick);
            this.treeViewLibrary.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewLibrary_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem1,
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem1,
            this.deleteToolStripMenuItem1,
            this.toolStripSeparator6,
            this.selectAllToolStripMenuItem1,
            this.unselectAllToolStripMenuItem1,
            this.toolStripSeparator7,
            this.makePlaylistToolStripMenuItem1,
            this.addToPlaylistToolStripMenuItem1,
            this.showCoversToolStripMenuItem1,
            this.showTagsToolStripMenuItem1,
            this.showImagesToolStripMenuItem1,
            this.openFolderToolStripMenuItem1,
            this.findInLibraryToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(154, 302);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cutToolStripMenuItem1
            // 
            this.cutToolStripMenuItem1.Name = "cutToolStripMenuItem1";
            this.cutToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.cutToolStripMenuItem1.Text = "Cut";
            this.cutToolStripMenuItem1.Click += new System.EventHandler(this.cut_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copy_Click);
            // 
            // pasteToolStripMenuItem1
            // 
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            this.pasteToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.pasteToolStripMenuItem1.Text = "Paste";
            this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.paste_Click);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.delete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(150, 6);
            // 
            // selectAllToolStripMenuItem1
            // 
            this.selectAllToolStripMenuItem1.Name = "selectAllToolStripMenuItem1";
            this.selectAllToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.selectAllToolStripMenuItem1.Text = "Select All";
            this.selectAllToolStripMenuItem1.Click += new System.EventHandler(this.selectAll_Click);
            // 
            // unselectAllToolStripMenuItem1
            // 
            this.unselectAllToolStripMenuItem1.Name = "unselectAllToolStripMenuItem1";
            this.unselectAllToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.unselectAllToolStripMenuItem1.Text = "Unselect all";
            this.unselectAllToolStripMenuItem1.Click += new System.EventHandler(this.unselectAll_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(150, 6);
            // 
            // makePlaylistToolStripMenuItem1
            // 
            this.makePlaylistToolStripMenuItem1.Name = "makePlaylistToolStripMenuItem1";
            this.makePlaylistToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.makePlaylistToolStripMenuItem1.Text = "Make playlist";
            this.makePlaylistToolStripMenuItem1.Click += new System.EventHandler(this.makePlaylist_Click);
            // 
            // addToPlaylistToolStripMenuItem1
            // 
            this.addToPlaylistToolStripMenuItem1.Name = "addToPlaylistToolStripMenuItem1";
            this.addToPlaylistToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.addToPlaylistToolStripMenuItem1.Text = "Add to playlist";
            this.addToPlaylistToolStripMenuItem1.Click += new System.EventHandler(this.addToPlaylist_Click);
            // 
            // showCoversToolStripMenuItem1
            // 
            this.showCoversToolStripMenuItem1.Name = "showCoversToolStripMenuItem1";
            this.showCoversToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.showCoversToolStripMenuItem1.Text = "Show covers";
            this.showCoversToolStripMenuItem1.Click += new System.EventHandler(this.showCovers_Click);
            // 
            // showTagsToolStripMenuItem1
            // 
            this.showTagsToolStripMenuItem1.Name = "showTagsToolStripMenuItem1";
            this.showTagsToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.showTagsToolStripMenuItem1.Text = "Show tags";
            this.showTagsToolStripMenuItem1.Click += new System.EventHandler(this.showTags_Click);
            // 
            // showImagesToolStripMenuItem1
            // 
            this.showImagesToolStripMenuItem1.Name = "showImagesToolStripMenuItem1";
            this.showImagesToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.showImagesToolStripMenuItem1.Text = "Show images";
            this.showImagesToolStripMenuItem1.Click += new System.EventHandler(this.showImages_Click);
            // 
            // openFolderToolStripMenuItem1
            // 
            this.openFolderToolStripMenuItem1.Name = "openFolderToolStripMenuItem1";
            this.openFolderToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.openFolderToolStripMenuItem1.Text = "Open folder";
            this.openFolderToolStripMenuItem1.Click += new System.EventHandler(this.openFolder_Click);
            // 
            // findInLibraryToolStripMenuItem1
            // 
            this.findInLibraryToolStripMenuItem1.Name = "findInLibraryToolStripMenuItem1";
            this.findInLibraryToolStripMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.findInLibraryToolStripMenuItem1.Text = "Find in library";
            this.findInLibraryToolStripMenuItem1.Click += new System.EventHandler(this.findInLibrary_Click);
            // 
            // checkBoxRandomOrder
            // 
            this.checkBoxRandomOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxRandomOrder.AutoSize = true;
            this.checkBoxRandomOrder.ForeColor = System.Drawing.Color.White;
            this.checkBoxRandomOrder.Location = new System.Drawing.Point(93, 11);
            this.checkBoxRandomOrder.Name = "checkBoxRandomOrder";
            this.checkBoxRandomOrder.Size = new System.Drawing.Size(93, 17);
            this.checkBoxRandomOrder.TabIndex = 2;
            this.checkBoxRandomOrder.Text = "Random order";
            // 
            // listViewFileAttributes
            // 
            this.listViewFileAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFileAttributes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewFileAttributes.Location = new System.Drawing.Point(3, 31);
            this.listViewFileAttributes.Name = "listViewFileAttributes";
            this.listViewFileAttributes.Size = new System.Drawing.Size(683, 184);
            this.listViewFileAttributes.TabIndex = 4;
            this.listViewFileAttributes.UseCompatibleStateImageBehavior = false;
            this.listViewFileAttributes.View = System.Windows.Forms.View.Details;
            this.listViewFileAttributes.DoubleClick += new System.EventHandler(this.listViewFileAttributes_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Attribute";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            // 
            // tabControlInfo
            // 
            this.tabControlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlInfo.Controls.Add(this.tabPagePlaylist);
            this.tabControlInfo.Controls.Add(this.tabPageLibrary);
            this.tabControlInfo.Controls.Add(this.tabPageSearch);
            this.tabControlInfo.Controls.Add(this.tabPageBrowse);
            this.tabControlInfo.Controls.Add(this.tabPageCovers);
            this.tabControlInfo.Controls.Add(this.tabPageCurrentFile);
            this.tabControlInfo.Controls.Add(this.tabPageImages);
            this.tabControlInfo.Controls.Add(this.tabPageMissingCovers);
            this.tabControlInfo.Controls.Add(this.tabPageActivities);
            this.tabControlInfo.Controls.Add(this.tabPagePlayLog);
            this.tabControlInfo.ItemSize = new System.Drawing.Size(44, 24);
            this.tabControlInfo.Location = new System.Drawing.Point(0, 50);
            this.tabControlInfo.Name = "tabControlInfo";
            this.tabControlInfo.SelectedIndex = 0;
            this.tabControlInfo.Size = new System.Drawing.Size(697, 250);
            this.tabControlInfo.TabIndex = 5;
            this.tabControlInfo.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlInfo_Selecting);
            this.tabControlInfo.SelectedIndexChanged += new System.EventHandler(this.tabControlInfo_SelectedIndexChanged);
            // 
            // tabPagePlaylist
            // 
            this.tabPagePlaylist.Controls.Add(this.listBoxPlaylist);
            this.tabPagePlaylist.Controls.Add(this.toolStripPlaylist);
            this.helpProvider1.SetHelpKeyword(this.tabPagePlaylist, "playlist tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPagePlaylist, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPagePlaylist.Location = new System.Drawing.Point(4, 28);
            this.tabPagePlaylist.Name = "tabPagePlaylist";
            this.tabPagePlaylist.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPagePlaylist, true);
            this.tabPagePlaylist.Size = new System.Drawing.Size(689, 218);
            this.tabPagePlaylist.TabIndex = 1;
            this.tabPagePlaylist.Text = "Playlist";
            this.tabPagePlaylist.UseVisualStyleBackColor = true;
            // 
            // listBoxPlaylist
            // 
            this.listBoxPlaylist.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxPlaylist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPlaylist.FormattingEnabled = true;
            this.listBoxPlaylist.HorizontalScrollbar = true;
            this.listBoxPlaylist.IntegralHeight = false;
            this.listBoxPlaylist.Location = new System.Drawing.Point(3, 28);
            this.listBoxPlaylist.Name = "listBoxPlaylist";
            this.listBoxPlaylist.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxPlaylist.Size = new System.Drawing.Size(683, 187);
            this.listBoxPlaylist.TabIndex = 0;
            this.listBoxPlaylist.DoubleClick += new System.EventHandler(this.listBoxPlaylist_DoubleClick);
            // 
            // toolStripPlaylist
            // 
            this.toolStripPlaylist.AllowItemReorder = true;
            this.toolStripPlaylist.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripPlaylist.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPlaylistButtonGoToFirst,
            this.toolStripPlaylistButtonFind,
            this.toolStripPlaylistTextBoxFind});
            this.toolStripPlaylist.Location = new System.Drawing.Point(3, 3);
            this.toolStripPlaylist.Name = "toolStripPlaylist";
            this.toolStripPlaylist.Size = new System.Drawing.Size(683, 25);
            this.toolStripPlaylist.TabIndex = 15;
            this.toolStripPlaylist.Text = "toolStrip1";
            // 
            // toolStripPlaylistButtonGoToFirst
            // 
            this.toolStripPlaylistButtonGoToFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPlaylistButtonGoToFirst.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPlaylistButtonGoToFirst.Image")));
            this.toolStripPlaylistButtonGoToFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPlaylistButtonGoToFirst.Name = "toolStripPlaylistButtonGoToFirst";
            this.toolStripPlaylistButtonGoToFirst.Size = new System.Drawing.Size(59, 22);
            this.toolStripPlaylistButtonGoToFirst.Text = "Go to first";
            this.toolStripPlaylistButtonGoToFirst.ToolTipText = "Selects and displays the first music file in the playlist";
            this.toolStripPlaylistButtonGoToFirst.Click += new System.EventHandler(this.toolStripPlaylistButtonGoToFirst_Click);
            // 
            // toolStripPlaylistButtonFind
            // 
            this.toolStripPlaylistButtonFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripPlaylistButtonFind.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPlaylistButtonFind.Image")));
            this.toolStripPlaylistButtonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPlaylistButtonFind.Name = "toolStripPlaylistButtonFind";
            this.toolStripPlaylistButtonFind.Size = new System.Drawing.Size(31, 22);
            this.toolStripPlaylistButtonFind.Text = "Find";
            this.toolStripPlaylistButtonFind.ToolTipText = "Finds the next music file whose path contains the string specified in the next te" +
                "xt box";
            this.toolStripPlaylistButtonFind.Click += new System.EventHandler(this.toolStripPlaylistButtonFind_Click);
            // 
            // toolStripPlaylistTextBoxFind
            // 
            this.toolStripPlaylistTextBoxFind.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripPlaylistTextBoxFind.Name = "toolStripPlaylistTextBoxFind";
            this.toolStripPlaylistTextBoxFind.Size = new System.Drawing.Size(100, 25);
            this.toolStripPlaylistTextBoxFind.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.toolStripPlaylistTextBoxFind.ToolTipText = "String to find in the playlist file paths";
            this.toolStripPlaylistTextBoxFind.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripPlaylistTextBoxFind_KeyPress);
            // 
            // tabPageLibrary
            // 
            this.tabPageLibrary.Controls.Add(this.buttonLibraryGo);
            this.tabPageLibrary.Controls.Add(this.comboBoxLibraryAddress);
            this.tabPageLibrary.Controls.Add(this.splitContainer2);
            this.tabPageLibrary.Controls.Add(this.toolStripLibrary);
            this.helpProvider1.SetHelpKeyword(this.tabPageLibrary, "library tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageLibrary, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageLibrary.Location = new System.Drawing.Point(4, 28);
            this.tabPageLibrary.Name = "tabPageLibrary";
            this.tabPageLibrary.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageLibrary, true);
            this.tabPageLibrary.Size = new System.Drawing.Size(689, 218);
            this.tabPageLibrary.TabIndex = 0;
            this.tabPageLibrary.Text = "Library";
            this.tabPageLibrary.UseVisualStyleBackColor = true;
            // 
            // buttonLibraryGo
            // 
            this.buttonLibraryGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLibraryGo.Location = new System.Drawing.Point(645, 28);
            this.buttonLibraryGo.Name = "buttonLibraryGo";
            this.buttonLibraryGo.Size = new System.Drawing.Size(41, 21);
            this.buttonLibraryGo.TabIndex = 19;
            this.buttonLibraryGo.Text = "Go";
            this.buttonLibraryGo.UseVisualStyleBackColor = true;
            this.buttonLibraryGo.Click += new System.EventHandler(this.buttonLibraryGo_Click);
            // 
            // comboBoxLibraryAddress
            // 
            this.comboBoxLibraryAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLibraryAddress.FormattingEnabled = true;
            this.comboBoxLibraryAddress.Location = new System.Drawing.Point(0, 28);
            this.comboBoxLibraryAddress.Name = "comboBoxLibraryAddress";
            this.comboBoxLibraryAddress.Size = new System.Drawing.Size(645, 21);
            this.comboBoxLibraryAddress.TabIndex = 18;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(0, 49);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeViewLibrary);
            this.splitContainer2.Panel1MinSize = 100;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.listViewLibrary);
            this.splitContainer2.Panel2MinSize = 100;
            this.splitContainer2.Size = new System.Drawing.Size(686, 169);
            this.splitContainer2.SplitterDistance = 341;
            this.splitContainer2.TabIndex = 17;
            // 
            // listViewLibrary
            // 
            this.listViewLibrary.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listViewLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewLibrary.Location = new System.Drawing.Point(0, 0);
            this.listViewLibrary.Name = "listViewLibrary";
            this.listViewLibrary.Size = new System.Drawing.Size(341, 169);
            this.listViewLibrary.TabIndex = 0;
            this.listViewLibrary.UseCompatibleStateImageBehavior = false;
            this.listViewLibrary.View = System.Windows.Forms.View.Details;
            this.listViewLibrary.DoubleClick += new System.EventHandler(this.listViewLibrary_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "File";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Duration";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Bitrate";
            // 
            // toolStripLibrary
            // 
            this.toolStripLibrary.AllowItemReorder = true;
            this.toolStripLibrary.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLibrary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLibraryButtonAddFolder,
            this.toolStripLibraryButtonRefresh,
            this.toolStripDropDownButton1});
            this.toolStripLibrary.Location = new System.Drawing.Point(3, 3);
            this.toolStripLibrary.Name = "toolStripLibrary";
            this.toolStripLibrary.Size = new System.Drawing.Size(683, 25);
            this.toolStripLibrary.TabIndex = 16;
            this.toolStripLibrary.Text = "toolStrip1";
            // 
            // toolStripLibraryButtonAddFolder
            // 
            this.toolStripLibraryButtonAddFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLibraryButtonAddFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLibraryButtonAddFolder.Image")));
            this.toolStripLibraryButtonAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLibraryButtonAddFolder.Name = "toolStripLibraryButtonAddFolder";
            this.toolStripLibraryButtonAddFolder.Size = new System.Drawing.Size(61, 22);
            this.toolStripLibraryButtonAddFolder.Text = "Add folder";
            this.toolStripLibraryButtonAddFolder.ToolTipText = "Adds a new folder to the selected catalog";
            this.toolStripLibraryButtonAddFolder.Click += new System.EventHandler(this.toolStripLibraryButtonAddFolder_Click);
            // 
            // toolStripLibraryButtonRefresh
            // 
            this.toolStripLibraryButtonRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLibraryButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLibraryButtonRefresh.Image")));
            this.toolStripLibraryButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLibraryButtonRefresh.Name = "toolStripLibraryButtonRefresh";
            this.toolStripLibraryButtonRefresh.Size = new System.Drawing.Size(49, 22);
            this.toolStripLibraryButtonRefresh.Text = "Refresh";
            this.toolStripLibraryButtonRefresh.ToolTipText = "Refreshes the information for the selected folders or catalogs";
            this.toolStripLibraryButtonRefresh.Click += new System.EventHandler(this.toolStripLibraryButtonRefresh_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripLibraryMenuItem,
            this.createToolStripLibraryMenuItem,
            this.changeLocationToolStripMenuItem,
            this.reloadToolStripLibraryMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(62, 22);
            this.toolStripDropDownButton1.Text = "Catalogs";
            // 
            // addToolStripLibraryMenuItem
            // 
            this.addToolStripLibraryMenuItem.Name = "addToolStripLibraryMenuItem";
            this.addToolStripLibraryMenuItem.Size = new System.Drawing.Size(162, 22);
            this.addToolStripLibraryMenuItem.Text = "Add";
            this.addToolStripLibraryMenuItem.ToolTipText = "Adds an existing catalog to the library";
            this.addToolStripLibraryMenuItem.Click += new System.EventHandler(this.addToolStripLibraryMenuItem_Click);
            // 
            // createToolStripLibraryMenuItem
            // 
            this.createToolStripLibraryMenuItem.Name = "createToolStripLibraryMenuItem";
            this.createToolStripLibraryMenuItem.Size = new System.Drawing.Size(162, 22);
            this.createToolStripLibraryMenuItem.Text = "Create";
            this.createToolStripLibraryMenuItem.ToolTipText = "Creates a new catalog";
            this.createToolStripLibraryMenuItem.Click += new System.EventHandler(this.createToolStripLibraryMenuItem_Click);
            // 
            // changeLocationToolStripMenuItem
            // 
            this.changeLocationToolStripMenuItem.Name = "changeLocationToolStripMenuItem";
            this.changeLocationToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.changeLocationToolStripMenuItem.Text = "Change location";
            this.changeLocationToolStripMenuItem.ToolTipText = "Changes the location of the selected catalog";
            this.changeLocationToolStripMenuItem.Click += new System.EventHandler(this.changeLocationToolStripMenuItem_Click);
            // 
            // reloadToolStripLibraryMenuItem
            // 
            this.reloadToolStripLibraryMenuItem.Name = "reloadToolStripLibraryMenuItem";
            this.reloadToolStripLibraryMenuItem.Size = new System.Drawing.Size(162, 22);
            this.reloadToolStripLibraryMenuItem.Text = "Reload";
            this.reloadToolStripLibraryMenuItem.ToolTipText = "Reloads the selected catalogs";
            this.reloadToolStripLibraryMenuItem.Click += new System.EventHandler(this.reloadToolStripLibraryMenuItem_Click);
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.listBoxSearch);
            this.tabPageSearch.Controls.Add(this.toolStripSearch);
            this.helpProvider1.SetHelpKeyword(this.tabPageSearch, "search tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageSearch, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageSearch.Location = new System.Drawing.Point(4, 28);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageSearch, true);
            this.tabPageSearch.Size = new System.Drawing.Size(689, 218);
            this.tabPageSearch.TabIndex = 4;
            this.tabPageSearch.Text = "Search";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            // 
            // listBoxSearch
            // 
            this.listBoxSearch.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxSearch.FormattingEnabled = true;
            this.listBoxSearch.IntegralHeight = false;
            this.listBoxSearch.Location = new System.Drawing.Point(3, 28);
            this.listBoxSearch.Name = "listBoxSearch";
            this.listBoxSearch.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxSearch.Size = new System.Drawing.Size(683, 187);
            this.listBoxSearch.TabIndex = 0;
            this.listBoxSearch.DoubleClick += new System.EventHandler(this.listBoxSearch_DoubleClick);
            // 
            // toolStripSearch
            // 
            this.toolStripSearch.AllowItemReorder = true;
            this.toolStripSearch.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSearchButtonSearch,
            this.toolStripSearchComboBoxText,
            this.toolStripSearchComboBoxWhere,
            this.toolStripSearchButtonAdvanced});
            this.toolStripSearch.Location = new System.Drawing.Point(3, 3);
            this.toolStripSearch.Name = "toolStripSearch";
            this.toolStripSearch.Size = new System.Drawing.Size(683, 25);
            this.toolStripSearch.TabIndex = 17;
            this.toolStripSearch.Text = "toolStrip1";
            // 
            // toolStripSearchButtonSearch
            // 
            this.toolStripSearchButtonSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSearchButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSearchButtonSearch.Image")));
            this.toolStripSearchButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSearchButtonSearch.Name = "toolStripSearchButtonSearch";
            this.toolStripSearchButtonSearch.Size = new System.Drawing.Size(44, 22);
            this.toolStripSearchButtonSearch.Text = "Search";
            this.toolStripSearchButtonSearch.ToolTipText = "Searches the files for the query in the next text box";
            this.toolStripSearchButtonSearch.Click += new System.EventHandler(this.toolStripSearchButtonSearch_Click);
            // 
            // toolStripSearchComboBoxText
            // 
            this.toolStripSearchComboBoxText.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripSearchComboBoxText.MaxDropDownItems = 10;
            this.toolStripSearchComboBoxText.Name = "toolStripSearchComboBoxText";
            this.toolStripSearchComboBoxText.Size = new System.Drawing.Size(400, 25);
            this.toolStripSearchComboBoxText.ToolTipText = "The query to use for searching files";
            this.toolStripSearchComboBoxText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripSearchComboBoxText_KeyPress);
            // 
            // toolStripSearchComboBoxWhere
            // 
            this.toolStripSearchComboBoxWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripSearchComboBoxWhere.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripSearchComboBoxWhere.Items.AddRange(new object[] {
            "Entire library",
            "Files in clipboard"});
            this.toolStripSearchComboBoxWhere.Name = "toolStripSearchComboBoxWhere";
            this.toolStripSearchComboBoxWhere.Size = new System.Drawing.Size(120, 25);
            this.toolStripSearchComboBoxWhere.ToolTipText = "Specifies whether to search the files in the library or the files in the clipboar" +
                "d";
            // 
            // toolStripSearchButtonAdvanced
            // 
            this.toolStripSearchButtonAdvanced.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSearchButtonAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSearchButtonAdvanced.Image")));
            this.toolStripSearchButtonAdvanced.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSearchButtonAdvanced.Name = "toolStripSearchButtonAdvanced";
            this.toolStripSearchButtonAdvanced.Size = new System.Drawing.Size(59, 22);
            this.toolStripSearchButtonAdvanced.Text = "Advanced";
            this.toolStripSearchButtonAdvanced.ToolTipText = "Opens a new window for creating an advanced query";
            this.toolStripSearchButtonAdvanced.Click += new System.EventHandler(this.toolStripSearchButtonAdvanced_Click);
            // 
            // tabPageBrowse
            // 
            this.tabPageBrowse.Controls.Add(this.panelBrowse);
            this.tabPageBrowse.Controls.Add(this.treeViewBrowse);
            this.tabPageBrowse.Controls.Add(this.toolStripBrowse);
            this.helpProvider1.SetHelpKeyword(this.tabPageBrowse, "browse tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageBrowse, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageBrowse.Location = new System.Drawing.Point(4, 28);
            this.tabPageBrowse.Name = "tabPageBrowse";
            this.tabPageBrowse.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageBrowse, true);
            this.tabPageBrowse.Size = new System.Drawing.Size(689, 218);
            this.tabPageBrowse.TabIndex = 10;
            this.tabPageBrowse.Text = "Browse";
            this.tabPageBrowse.UseVisualStyleBackColor = true;
            // 
            // panelBrowse
            // 
            this.panelBrowse.Controls.Add(this.linkLabelBrowse);
            this.panelBrowse.Controls.Add(this.listViewBrowse);
            this.panelBrowse.Location = new System.Drawing.Point(352, 49);
            this.panelBrowse.Name = "panelBrowse";
            this.panelBrowse.Size = new System.Drawing.Size(200, 150);
            this.panelBrowse.TabIndex = 3;
            // 
            // linkLabelBrowse
            // 
            this.linkLabelBrowse.AutoSize = true;
            this.linkLabelBrowse.Location = new System.Drawing.Point(3, 3);
            this.linkLabelBrowse.Name = "linkLabelBrowse";
            this.linkLabelBrowse.Size = new System.Drawing.Size(29, 13);
            this.linkLabelBrowse.TabIndex = 3;
            this.linkLabelBrowse.TabStop = true;
            this.linkLabelBrowse.Text = "Start";
            this.linkLabelBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBrowse_LinkClicked);
            // 
            // listViewBrowse
            // 
            this.listViewBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewBrowse.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewBrowse.LargeImageList = this.imageListBrowse;
            this.listViewBrowse.Location = new System.Drawing.Point(0, 22);
            this.listViewBrowse.Name = "listViewBrowse";
            this.listViewBrowse.OwnerDraw = true;
            this.listViewBrowse.Size = new System.Drawing.Size(200, 128);
            this.listViewBrowse.TabIndex = 2;
            this.listViewBrowse.UseCompatibleStateImageBehavior = false;
            this.listViewBrowse.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewBrowse_DrawItem);
            this.listViewBrowse.DoubleClick += new System.EventHandler(this.listViewBrowse_DoubleClick);
            // 
            // imageListBrowse
            // 
            this.imageListBrowse.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListBrowse.ImageSize = new System.Drawing.Size(100, 100);
            this.imageListBrowse.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // treeViewBrowse
            // 
            this.treeViewBrowse.CheckBoxes = true;
            this.treeViewBrowse.ContextMenuStrip = this.contextMenuStrip1;
            this.treeViewBrowse.Location = new System.Drawing.Point(136, 49);
            this.treeViewBrowse.Name = "treeViewBrowse";
            this.treeViewBrowse.Size = new System.Drawing.Size(200, 150);
            this.treeViewBrowse.TabIndex = 1;
            this.treeViewBrowse.DoubleClick += new System.EventHandler(this.treeViewBrowse_DoubleClick);
            // 
            // toolStripBrowse
            // 
            this.toolStripBrowse.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBrowse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBrowseButtonGroupBy,
            this.toolStripBrowseComboBoxQuery,
            this.toolStripBrowseButtonClear,
            this.toolStripBrowseComboBoxTags,
            this.toolStripBrowseComboBoxWhere,
            this.toolStripBrowseButtonShow});
            this.toolStripBrowse.Location = new System.Drawing.Point(3, 3);
            this.toolStripBrowse.Name = "toolStripBrowse";
            this.toolStripBrowse.Size = new System.Drawing.Size(683, 25);
            this.toolStripBrowse.TabIndex = 0;
            this.toolStripBrowse.Text = "toolStrip1";
            // 
            // toolStripBrowseButtonGroupBy
            // 
            this.toolStripBrowseButtonGroupBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBrowseButtonGroupBy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBrowseButtonGroupBy.Image")));
            this.toolStripBrowseButtonGroupBy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBrowseButtonGroupBy.Name = "toolStripBrowseButtonGroupBy";
            this.toolStripBrowseButtonGroupBy.Size = new System.Drawing.Size(55, 22);
            this.toolStripBrowseButtonGroupBy.Text = "Group by";
            this.toolStripBrowseButtonGroupBy.ToolTipText = "Groups the files using the query in the next text box";
            this.toolStripBrowseButtonGroupBy.Click += new System.EventHandler(this.toolStripBrowseButtonGroupBy_Click);
            // 
            // toolStripBrowseComboBoxQuery
            // 
            this.toolStripBrowseComboBoxQuery.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripBrowseComboBoxQuery.Name = "toolStripBrowseComboBoxQuery";
            this.toolStripBrowseComboBoxQuery.Size = new System.Drawing.Size(250, 25);
            this.toolStripBrowseComboBoxQuery.ToolTipText = "The query to use for grouping files";
            this.toolStripBrowseComboBoxQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripBrowseComboBoxQuery_KeyDown);
            // 
            // toolStripBrowseButtonClear
            // 
            this.toolStripBrowseButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBrowseButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBrowseButtonClear.Image")));
            this.toolStripBrowseButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBrowseButtonClear.Name = "toolStripBrowseButtonClear";
            this.toolStripBrowseButtonClear.Size = new System.Drawing.Size(36, 22);
            this.toolStripBrowseButtonClear.Text = "Clear";
            this.toolStripBrowseButtonClear.ToolTipText = "Clears the query in the previous text box";
            this.toolStripBrowseButtonClear.Click += new System.EventHandler(this.toolStripBrowseButtonClear_Click);
            // 
            // toolStripBrowseComboBoxTags
            // 
            this.toolStripBrowseComboBoxTags.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripBrowseComboBoxTags.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripBrowseComboBoxTags.MaxDropDownItems = 10;
            this.toolStripBrowseComboBoxTags.Name = "toolStripBrowseComboBoxTags";
            this.toolStripBrowseComboBoxTags.Size = new System.Drawing.Size(121, 25);
            this.toolStripBrowseComboBoxTags.ToolTipText = "All tags you can use for grouping files";
            this.toolStripBrowseComboBoxTags.SelectedIndexChanged += new System.EventHandler(this.toolStripBrowseComboBoxTags_SelectedIndexChanged);
            // 
            // toolStripBrowseComboBoxWhere
            // 
            this.toolStripBrowseComboBoxWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripBrowseComboBoxWhere.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripBrowseComboBoxWhere.Items.AddRange(new object[] {
            "Entire library",
            "Files in clipboard"});
            this.toolStripBrowseComboBoxWhere.Name = "toolStripBrowseComboBoxWhere";
            this.toolStripBrowseComboBoxWhere.Size = new System.Drawing.Size(120, 25);
            this.toolStripBrowseComboBoxWhere.ToolTipText = "Specifies whether to group the files in the library or the files in the clipboard" +
                "";
            // 
            // toolStripBrowseButtonShow
            // 
            this.toolStripBrowseButtonShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBrowseButtonShow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBrowseButtonShow.Image")));
            this.toolStripBrowseButtonShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBrowseButtonShow.Name = "toolStripBrowseButtonShow";
            this.toolStripBrowseButtonShow.Size = new System.Drawing.Size(60, 22);
            this.toolStripBrowseButtonShow.Text = "Show tree";
            this.toolStripBrowseButtonShow.ToolTipText = "Switches between list and tree modes";
            this.toolStripBrowseButtonShow.Click += new System.EventHandler(this.toolStripBrowseButtonShow_Click);
            // 
            // tabPageCovers
            // 
            this.tabPageCovers.Controls.Add(this.listViewCovers);
            this.helpProvider1.SetHelpKeyword(this.tabPageCovers, "covers tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageCovers, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageCovers.Location = new System.Drawing.Point(4, 28);
            this.tabPageCovers.Name = "tabPageCovers";
            this.tabPageCovers.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageCovers, true);
            this.tabPageCovers.Size = new System.Drawing.Size(689, 218);
            this.tabPageCovers.TabIndex = 7;
            this.tabPageCovers.Text = "Covers";
            this.tabPageCovers.UseVisualStyleBackColor = true;
            // 
            // listViewCovers
            // 
            this.listViewCovers.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewCovers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewCovers.LargeImageList = this.imageListCovers;
            this.listViewCovers.Location = new System.Drawing.Point(3, 3);
            this.listViewCovers.Name = "listViewCovers";
            this.listViewCovers.OwnerDraw = true;
            this.listViewCovers.Size = new System.Drawing.Size(683, 212);
            this.listViewCovers.TabIndex = 0;
            this.listViewCovers.UseCompatibleStateImageBehavior = false;
            this.listViewCovers.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewCovers_DrawItem);
            this.listViewCovers.DoubleClick += new System.EventHandler(this.listViewCovers_DoubleClick);
            // 
            // imageListCovers
            // 
            this.imageListCovers.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListCovers.ImageSize = new System.Drawing.Size(100, 100);
            this.imageListCovers.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabPageCurrentFile
            // 
            this.tabPageCurrentFile.Controls.Add(this.toolStripCurrentFile);
            this.tabPageCurrentFile.Controls.Add(this.listViewFileAttributes);
            this.helpProvider1.SetHelpKeyword(this.tabPageCurrentFile, "current file tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageCurrentFile, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageCurrentFile.Location = new System.Drawing.Point(4, 28);
            this.tabPageCurrentFile.Name = "tabPageCurrentFile";
            this.tabPageCurrentFile.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageCurrentFile, true);
            this.tabPageCurrentFile.Size = new System.Drawing.Size(689, 218);
            this.tabPageCurrentFile.TabIndex = 2;
            this.tabPageCurrentFile.Text = "Current file";
            this.tabPageCurrentFile.UseVisualStyleBackColor = true;
            // 
            // toolStripCurrentFile
            // 
            this.toolStripCurrentFile.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCurrentFile.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCurrentFileButtonShow,
            this.toolStripCurrentFileButtonSearchForSimilar});
            this.toolStripCurrentFile.Location = new System.Drawing.Point(3, 3);
            this.toolStripCurrentFile.Name = "toolStripCurrentFile";
            this.toolStripCurrentFile.Size = new System.Drawing.Size(683, 25);
            this.toolStripCurrentFile.TabIndex = 5;
            this.toolStripCurrentFile.Text = "toolStrip1";
            // 
            // toolStripCurrentFileButtonShow
            // 
            this.toolStripCurrentFileButtonShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripCurrentFileButtonShow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCurrentFileButtonShow.Image")));
            this.toolStripCurrentFileButtonShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCurrentFileButtonShow.Name = "toolStripCurrentFileButtonShow";
            this.toolStripCurrentFileButtonShow.Size = new System.Drawing.Size(124, 22);
            this.toolStripCurrentFileButtonShow.Text = "Show tags from catalog";
            this.toolStripCurrentFileButtonShow.ToolTipText = "Switches between tags from catalog and tags from WMP";
            this.toolStripCurrentFileButtonShow.Click += new System.EventHandler(this.toolStripCurrentFileButtonShow_Click);
            // 
            // toolStripCurrentFileButtonSearchForSimilar
            // 
            this.toolStripCurrentFileButtonSearchForSimilar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripCurrentFileButtonSearchForSimilar.Image = ((System.Drawing.Image)(resources.GetObject("toolStripCurrentFileButtonSearchForSimilar.Image")));
            this.toolStripCurrentFileButtonSearchForSimilar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCurrentFileButtonSearchForSimilar.Name = "toolStripCurrentFileButtonSearchForSimilar";
            this.toolStripCurrentFileButtonSearchForSimilar.Size = new System.Drawing.Size(93, 22);
            this.toolStripCurrentFileButtonSearchForSimilar.Text = "Search for similar";
            this.toolStripCurrentFileButtonSearchForSimilar.ToolTipText = "Searches for files with the same tag as the selected one";
            this.toolStripCurrentFileButtonSearchForSimilar.Click += new System.EventHandler(this.toolStripCurrentFileButtonSearchForSimilar_Click);
            // 
            // tabPageImages
            // 
            this.tabPageImages.Controls.Add(this.toolStripImages);
            this.tabPageImages.Controls.Add(this.splitContainer1);
            this.helpProvider1.SetHelpKeyword(this.tabPageImages, "images tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageImages, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageImages.Location = new System.Drawing.Point(4, 28);
            this.tabPageImages.Name = "tabPageImages";
            this.tabPageImages.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageImages, true);
            this.tabPageImages.Size = new System.Drawing.Size(689, 218);
            this.tabPageImages.TabIndex = 6;
            this.tabPageImages.Text = "Images";
            this.tabPageImages.UseVisualStyleBackColor = true;
            // 
            // toolStripImages
            // 
            this.toolStripImages.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripImages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripImagesButtonPrevious,
            this.toolStripImagesButtonNext,
            this.toolStripImagesButtonPauseLooping});
            this.toolStripImages.Location = new System.Drawing.Point(3, 3);
            this.toolStripImages.Name = "toolStripImages";
            this.toolStripImages.Size = new System.Drawing.Size(683, 25);
            this.toolStripImages.TabIndex = 2;
            this.toolStripImages.Text = "toolStrip1";
            // 
            // toolStripImagesButtonPrevious
            // 
            this.toolStripImagesButtonPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripImagesButtonPrevious.Image = ((System.Drawing.Image)(resources.GetObject("toolStripImagesButtonPrevious.Image")));
            this.toolStripImagesButtonPrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripImagesButtonPrevious.Name = "toolStripImagesButtonPrevious";
            this.toolStripImagesButtonPrevious.Size = new System.Drawing.Size(52, 22);
            this.toolStripImagesButtonPrevious.Text = "Previous";
            this.toolStripImagesButtonPrevious.ToolTipText = "Displays the previous image";
            this.toolStripImagesButtonPrevious.Click += new System.EventHandler(this.toolStripImagesButtonPrevious_Click);
            // 
            // toolStripImagesButtonNext
            // 
            this.toolStripImagesButtonNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripImagesButtonNext.Image = ((System.Drawing.Image)(resources.GetObject("toolStripImagesButtonNext.Image")));
            this.toolStripImagesButtonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripImagesButtonNext.Name = "toolStripImagesButtonNext";
            this.toolStripImagesButtonNext.Size = new System.Drawing.Size(34, 22);
            this.toolStripImagesButtonNext.Text = "Next";
            this.toolStripImagesButtonNext.ToolTipText = "Displays the next image";
            this.toolStripImagesButtonNext.Click += new System.EventHandler(this.toolStripImagesButtonNext_Click);
            // 
            // toolStripImagesButtonPauseLooping
            // 
            this.toolStripImagesButtonPauseLooping.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripImagesButtonPauseLooping.Image = ((System.Drawing.Image)(resources.GetObject("toolStripImagesButtonPauseLooping.Image")));
            this.toolStripImagesButtonPauseLooping.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripImagesButtonPauseLooping.Name = "toolStripImagesButtonPauseLooping";
            this.toolStripImagesButtonPauseLooping.Size = new System.Drawing.Size(77, 22);
            this.toolStripImagesButtonPauseLooping.Text = "Pause looping";
            this.toolStripImagesButtonPauseLooping.ToolTipText = "Pauses the looping of the images";
            this.toolStripImagesButtonPauseLooping.Click += new System.EventHandler(this.toolStripImagesButtonPauseLooping_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 31);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewImages);
            this.splitContainer1.Panel1MinSize = 150;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxImages);
            this.splitContainer1.Panel2MinSize = 100;
            this.splitContainer1.Size = new System.Drawing.Size(683, 184);
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.TabIndex = 2;
            // 
            // listViewImages
            // 
            this.listViewImages.ContextMenuStrip = this.contextMenuStrip1;
            this.listViewImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewImages.LargeImageList = this.imageListImages;
            this.listViewImages.Location = new System.Drawing.Point(0, 0);
            this.listViewImages.MultiSelect = false;
            this.listViewImages.Name = "listViewImages";
            this.listViewImages.OwnerDraw = true;
            this.listViewImages.Size = new System.Drawing.Size(340, 184);
            this.listViewImages.TabIndex = 1;
            this.listViewImages.UseCompatibleStateImageBehavior = false;
            this.listViewImages.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.listViewImages_DrawItem);
            this.listViewImages.Click += new System.EventHandler(this.listViewImages_Click);
            // 
            // imageListImages
            // 
            this.imageListImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListImages.ImageSize = new System.Drawing.Size(100, 100);
            this.imageListImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBoxImages
            // 
            this.pictureBoxImages.BackColor = System.Drawing.Color.Black;
            this.pictureBoxImages.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxImages.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxImages.Name = "pictureBoxImages";
            this.pictureBoxImages.Size = new System.Drawing.Size(339, 184);
            this.pictureBoxImages.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxImages.TabIndex = 0;
            this.pictureBoxImages.TabStop = false;
            this.pictureBoxImages.Click += new System.EventHandler(this.pictureBoxImages_Click);
            this.pictureBoxImages.SizeChanged += new System.EventHandler(this.pictureBoxImages_SizeChanged);
            // 
            // tabPageMissingCovers
            // 
            this.tabPageMissingCovers.Controls.Add(this.listBoxMissingCovers);
            this.tabPageMissingCovers.Controls.Add(this.toolStripMissingCovers);
            this.helpProvider1.SetHelpKeyword(this.tabPageMissingCovers, "missing covers tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageMissingCovers, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageMissingCovers.Location = new System.Drawing.Point(4, 28);
            this.tabPageMissingCovers.Name = "tabPageMissingCovers";
            this.tabPageMissingCovers.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageMissingCovers, true);
            this.tabPageMissingCovers.Size = new System.Drawing.Size(689, 218);
            this.tabPageMissingCovers.TabIndex = 3;
            this.tabPageMissingCovers.Text = "Missing covers";
            this.tabPageMissingCovers.UseVisualStyleBackColor = true;
            // 
            // listBoxMissingCovers
            // 
            this.listBoxMissingCovers.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxMissingCovers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMissingCovers.FormattingEnabled = true;
            this.listBoxMissingCovers.IntegralHeight = false;
            this.listBoxMissingCovers.Location = new System.Drawing.Point(3, 28);
            this.listBoxMissingCovers.Name = "listBoxMissingCovers";
            this.listBoxMissingCovers.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxMissingCovers.Size = new System.Drawing.Size(683, 187);
            this.listBoxMissingCovers.TabIndex = 0;
            this.listBoxMissingCovers.DoubleClick += new System.EventHandler(this.listBoxMissingCovers_DoubleClick);
            // 
            // toolStripMissingCovers
            // 
            this.toolStripMissingCovers.AllowItemReorder = true;
            this.toolStripMissingCovers.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMissingCovers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMissingCoversButtonSearchForCovers});
            this.toolStripMissingCovers.Location = new System.Drawing.Point(3, 3);
            this.toolStripMissingCovers.Name = "toolStripMissingCovers";
            this.toolStripMissingCovers.Size = new System.Drawing.Size(683, 25);
            this.toolStripMissingCovers.TabIndex = 19;
            this.toolStripMissingCovers.Text = "toolStrip1";
            // 
            // toolStripMissingCoversButtonSearchForCovers
            // 
            this.toolStripMissingCoversButtonSearchForCovers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMissingCoversButtonSearchForCovers.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMissingCoversButtonSearchForCovers.Image")));
            this.toolStripMissingCoversButtonSearchForCovers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMissingCoversButtonSearchForCovers.Name = "toolStripMissingCoversButtonSearchForCovers";
            this.toolStripMissingCoversButtonSearchForCovers.Size = new System.Drawing.Size(96, 22);
            this.toolStripMissingCoversButtonSearchForCovers.Text = "Search for covers";
            this.toolStripMissingCoversButtonSearchForCovers.ToolTipText = "Searches for a cover for the selected folder";
            this.toolStripMissingCoversButtonSearchForCovers.Click += new System.EventHandler(this.toolStripMissingCoversButtonSearchForCovers_Click);
            // 
            // tabPageActivities
            // 
            this.tabPageActivities.Controls.Add(this.toolStripActivities);
            this.tabPageActivities.Controls.Add(this.splitContainer3);
            this.helpProvider1.SetHelpKeyword(this.tabPageActivities, "activities tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPageActivities, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPageActivities.Location = new System.Drawing.Point(4, 28);
            this.tabPageActivities.Name = "tabPageActivities";
            this.tabPageActivities.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPageActivities, true);
            this.tabPageActivities.Size = new System.Drawing.Size(689, 218);
            this.tabPageActivities.TabIndex = 9;
            this.tabPageActivities.Text = "Activities";
            this.tabPageActivities.UseVisualStyleBackColor = true;
            // 
            // toolStripActivities
            // 
            this.toolStripActivities.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripActivities.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripActivitiesButtonCancelAll,
            this.toolStripActivitiesButtonClearLog});
            this.toolStripActivities.Location = new System.Drawing.Point(3, 3);
            this.toolStripActivities.Name = "toolStripActivities";
            this.toolStripActivities.Size = new System.Drawing.Size(683, 25);
            this.toolStripActivities.TabIndex = 4;
            this.toolStripActivities.Text = "toolStrip1";
            // 
            // toolStripActivitiesButtonCancelAll
            // 
            this.toolStripActivitiesButtonCancelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripActivitiesButtonCancelAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripActivitiesButtonCancelAll.Image")));
            this.toolStripActivitiesButtonCancelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripActivitiesButtonCancelAll.Name = "toolStripActivitiesButtonCancelAll";
            this.toolStripActivitiesButtonCancelAll.Size = new System.Drawing.Size(56, 22);
            this.toolStripActivitiesButtonCancelAll.Text = "Cancel all";
            this.toolStripActivitiesButtonCancelAll.ToolTipText = "Cancels all activities";
            this.toolStripActivitiesButtonCancelAll.Click += new System.EventHandler(this.toolStripActivitiesButtonCancelAll_Click);
            // 
            // toolStripActivitiesButtonClearLog
            // 
            this.toolStripActivitiesButtonClearLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripActivitiesButtonClearLog.Image = ((System.Drawing.Image)(resources.GetObject("toolStripActivitiesButtonClearLog.Image")));
            this.toolStripActivitiesButtonClearLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripActivitiesButtonClearLog.Name = "toolStripActivitiesButtonClearLog";
            this.toolStripActivitiesButtonClearLog.Size = new System.Drawing.Size(53, 22);
            this.toolStripActivitiesButtonClearLog.Text = "Clear log";
            this.toolStripActivitiesButtonClearLog.ToolTipText = "Clears the messages log";
            this.toolStripActivitiesButtonClearLog.Click += new System.EventHandler(this.toolStripActivitiesButtonClearLog_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.Location = new System.Drawing.Point(3, 31);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBoxMessagesLog);
            this.splitContainer3.Size = new System.Drawing.Size(683, 184);
            this.splitContainer3.SplitterDistance = 92;
            this.splitContainer3.TabIndex = 3;
            // 
            // groupBoxMessagesLog
            // 
            this.groupBoxMessagesLog.Controls.Add(this.richTextBoxMessages);
            this.groupBoxMessagesLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxMessagesLog.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMessagesLog.Name = "groupBoxMessagesLog";
            this.groupBoxMessagesLog.Size = new System.Drawing.Size(683, 88);
            this.groupBoxMessagesLog.TabIndex = 2;
            this.groupBoxMessagesLog.TabStop = false;
            this.groupBoxMessagesLog.Text = "Messages log:";
            // 
            // richTextBoxMessages
            // 
            this.richTextBoxMessages.DetectUrls = false;
            this.richTextBoxMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxMessages.Location = new System.Drawing.Point(3, 16);
            this.richTextBoxMessages.Name = "richTextBoxMessages";
            this.richTextBoxMessages.Size = new System.Drawing.Size(677, 69);
            this.richTextBoxMessages.TabIndex = 0;
            this.richTextBoxMessages.Text = "";
            this.richTextBoxMessages.WordWrap = false;
            // 
            // tabPagePlayLog
            // 
            this.tabPagePlayLog.Controls.Add(this.listBoxPlayLog);
            this.helpProvider1.SetHelpKeyword(this.tabPagePlayLog, "play log tab page.htm");
            this.helpProvider1.SetHelpNavigator(this.tabPagePlayLog, System.Windows.Forms.HelpNavigator.Topic);
            this.tabPagePlayLog.Location = new System.Drawing.Point(4, 28);
            this.tabPagePlayLog.Name = "tabPagePlayLog";
            this.tabPagePlayLog.Padding = new System.Windows.Forms.Padding(3);
            this.helpProvider1.SetShowHelp(this.tabPagePlayLog, true);
            this.tabPagePlayLog.Size = new System.Drawing.Size(689, 218);
            this.tabPagePlayLog.TabIndex = 8;
            this.tabPagePlayLog.Text = "Play log";
            this.tabPagePlayLog.UseVisualStyleBackColor = true;
            // 
            // listBoxPlayLog
            // 
            this.listBoxPlayLog.ContextMenuStrip = this.contextMenuStrip1;
            this.listBoxPlayLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPlayLog.FormattingEnabled = true;
            this.listBoxPlayLog.IntegralHeight = false;
            this.listBoxPlayLog.Location = new System.Drawing.Point(3, 3);
            this.listBoxPlayLog.Name = "listBoxPlayLog";
            this.listBoxPlayLog.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxPlayLog.Size = new System.Drawing.Size(683, 212);
            this.listBoxPlayLog.TabIndex = 0;
            this.listBoxPlayLog.DoubleClick += new System.EventHandler(this.listBoxPlayLog_DoubleClick);
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.Description = "Select folder to add to the folders tree:";
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            // 
            // timerLoopImages
            // 
            this.timerLoopImages.Enabled = true;
            this.timerLoopImages.Interval = 10000;
            this.timerLoopImages.Tick += new System.EventHandler(this.timerLoopImages_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.operationsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(697, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newPlaylistToolStripMenuItem,
            this.openPlaylistToolStripMenuItem,
            this.savePlaylistToolStripMenuItem,
            this.toolStripSeparator2,
            this.importPlaylistFromWMPToolStripMenuItem,
            this.exportPlaylistToWMPToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // newPlaylistToolStripMenuItem
            // 
            this.newPlaylistToolStripMenuItem.Name = "newPlaylistToolStripMenuItem";
            this.newPlaylistToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.newPlaylistToolStripMenuItem.Text = "New playlist";
            this.newPlaylistToolStripMenuItem.Click += new System.EventHandler(this.newPlaylistToolStripMenuItem_Click);
            // 
            // openPlaylistToolStripMenuItem
            // 
            this.openPlaylistToolStripMenuItem.Name = "openPlaylistToolStripMenuItem";
            this.openPlaylistToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.openPlaylistToolStripMenuItem.Text = "Open playlist";
            this.openPlaylistToolStripMenuItem.Click += new System.EventHandler(this.openPlaylistToolStripMenuItem_Click);
            // 
            // savePlaylistToolStripMenuItem
            // 
            this.savePlaylistToolStripMenuItem.Name = "savePlaylistToolStripMenuItem";
            this.savePlaylistToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.savePlaylistToolStripMenuItem.Text = "Save playlist";
            this.savePlaylistToolStripMenuItem.Click += new System.EventHandler(this.savePlaylistToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(202, 6);
            // 
            // importPlaylistFromWMPToolStripMenuItem
            // 
            this.importPlaylistFromWMPToolStripMenuItem.Name = "importPlaylistFromWMPToolStripMenuItem";
            this.importPlaylistFromWMPToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.importPlaylistFromWMPToolStripMenuItem.Text = "Import playlist from WMP";
            this.importPlaylistFromWMPToolStripMenuItem.Click += new System.EventHandler(this.importPlaylistFromWMPToolStripMenuItem_Click);
            // 
            // exportPlaylistToWMPToolStripMenuItem
            // 
            this.exportPlaylistToWMPToolStripMenuItem.Name = "exportPlaylistToWMPToolStripMenuItem";
            this.exportPlaylistToWMPToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.exportPlaylistToWMPToolStripMenuItem.Text = "Export playlist to WMP";
            this.exportPlaylistToWMPToolStripMenuItem.Click += new System.EventHandler(this.exportPlaylistToWMPToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(202, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator3,
            this.selectAllToolStripMenuItem,
            this.unselectAllToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cut_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copy_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.paste_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(163, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.selectAllToolStripMenuItem.Text = "Select all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAll_Click);
            // 
            // unselectAllToolStripMenuItem
            // 
            this.unselectAllToolStripMenuItem.Name = "unselectAllToolStripMenuItem";
            this.unselectAllToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.unselectAllToolStripMenuItem.Text = "Unselect all";
            this.unselectAllToolStripMenuItem.Click += new System.EventHandler(this.unselectAll_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.playlistToolStripMenuItem,
            this.libraryToolStripMenuItem,
            this.searchToolStripMenuItem,
            this.browseToolStripMenuItem,
            this.coversToolStripMenuItem,
            this.currentFileToolStripMenuItem,
            this.imagesToolStripMenuItem,
            this.missingCoversToolStripMenuItem,
            this.activitiesToolStripMenuItem,
            this.playLogToolStripMenuItem,
            this.toolStripSeparator1,
            this.imageModeToolStripMenuItem,
            this.fullScreenToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // playlistToolStripMenuItem
            // 
            this.playlistToolStripMenuItem.Name = "playlistToolStripMenuItem";
            this.playlistToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.playlistToolStripMenuItem.Text = "Playlist";
            this.playlistToolStripMenuItem.Click += new System.EventHandler(this.playlistToolStripMenuItem_Click);
            // 
            // libraryToolStripMenuItem
            // 
            this.libraryToolStripMenuItem.Name = "libraryToolStripMenuItem";
            this.libraryToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.libraryToolStripMenuItem.Text = "Library";
            this.libraryToolStripMenuItem.Click += new System.EventHandler(this.libraryToolStripMenuItem_Click);
            // 
            // searchToolStripMenuItem
            // 
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.searchToolStripMenuItem.Text = "Search";
            this.searchToolStripMenuItem.Click += new System.EventHandler(this.searchToolStripMenuItem_Click);
            // 
            // browseToolStripMenuItem
            // 
            this.browseToolStripMenuItem.Name = "browseToolStripMenuItem";
            this.browseToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.browseToolStripMenuItem.Text = "Browse";
            this.browseToolStripMenuItem.Click += new System.EventHandler(this.browseToolStripMenuItem_Click);
            // 
            // coversToolStripMenuItem
            // 
            this.coversToolStripMenuItem.Name = "coversToolStripMenuItem";
            this.coversToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.coversToolStripMenuItem.Text = "Covers";
            this.coversToolStripMenuItem.Click += new System.EventHandler(this.coversToolStripMenuItem_Click);
            // 
            // currentFileToolStripMenuItem
            // 
            this.currentFileToolStripMenuItem.Name = "currentFileToolStripMenuItem";
            this.currentFileToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.currentFileToolStripMenuItem.Text = "Current file";
            this.currentFileToolStripMenuItem.Click += new System.EventHandler(this.currentFileToolStripMenuItem_Click);
            // 
            // imagesToolStripMenuItem
            // 
            this.imagesToolStripMenuItem.Name = "imagesToolStripMenuItem";
            this.imagesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.imagesToolStripMenuItem.Text = "Images";
            this.imagesToolStripMenuItem.Click += new System.EventHandler(this.imagesToolStripMenuItem_Click);
            // 
            // missingCoversToolStripMenuItem
            // 
            this.missingCoversToolStripMenuItem.Name = "missingCoversToolStripMenuItem";
            this.missingCoversToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.missingCoversToolStripMenuItem.Text = "Missing covers";
            this.missingCoversToolStripMenuItem.Click += new System.EventHandler(this.missingCoversToolStripMenuItem_Click);
            // 
            // activitiesToolStripMenuItem
            // 
            this.activitiesToolStripMenuItem.Name = "activitiesToolStripMenuItem";
            this.activitiesToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.activitiesToolStripMenuItem.Text = "Activities";
            this.activitiesToolStripMenuItem.Click += new System.EventHandler(this.activitiesToolStripMenuItem_Click);
            // 
            // playLogToolStripMenuItem
            // 
            this.playLogToolStripMenuItem.Name = "playLogToolStripMenuItem";
            this.playLogToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.playLogToolStripMenuItem.Text = "Play log";
            this.playLogToolStripMenuItem.Click += new System.EventHandler(this.playLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(162, 6);
            // 
            // imageModeToolStripMenuItem
            // 
            this.imageModeToolStripMenuItem.Name = "imageModeToolStripMenuItem";
            this.imageModeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.imageModeToolStripMenuItem.Text = "Image mode";
            this.imageModeToolStripMenuItem.Click += new System.EventHandler(this.imageModeToolStripMenuItem_Click);
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.fullScreenToolStripMenuItem.Text = "Full screen mode";
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // operationsToolStripMenuItem
            // 
            this.operationsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.makePlaylistToolStripMenuItem,
            this.addToPlaylistToolStripMenuItem,
            this.showCoversToolStripMenuItem,
            this.showTagsToolStripMenuItem,
            this.showImagesToolStripMenuItem,
            this.openFolderToolStripMenuItem,
            this.findInLibraryToolStripMenuItem});
            this.operationsToolStripMenuItem.Name = "operationsToolStripMenuItem";
            this.operationsToolStripMenuItem.Size = new System.Drawing.Size(72, 20);
            this.operationsToolStripMenuItem.Text = "Operations";
            // 
            // makePlaylistToolStripMenuItem
            // 
            this.makePlaylistToolStripMenuItem.Name = "makePlaylistToolStripMenuItem";
            this.makePlaylistToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.makePlaylistToolStripMenuItem.Text = "Make playlist";
            this.makePlaylistToolStripMenuItem.Click += new System.EventHandler(this.makePlaylist_Click);
            // 
            // addToPlaylistToolStripMenuItem
            // 
            this.addToPlaylistToolStripMenuItem.Name = "addToPlaylistToolStripMenuItem";
            this.addToPlaylistToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.addToPlaylistToolStripMenuItem.Text = "Add to playlist";
            this.addToPlaylistToolStripMenuItem.Click += new System.EventHandler(this.addToPlaylist_Click);
            // 
            // showCoversToolStripMenuItem
            // 
            this.showCoversToolStripMenuItem.Name = "showCoversToolStripMenuItem";
            this.showCoversToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.showCoversToolStripMenuItem.Text = "Show covers";
            this.showCoversToolStripMenuItem.Click += new System.EventHandler(this.showCovers_Click);
            // 
            // showTagsToolStripMenuItem
            // 
            this.showTagsToolStripMenuItem.Name = "showTagsToolStripMenuItem";
            this.showTagsToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.showTagsToolStripMenuItem.Text = "Show tags";
            this.showTagsToolStripMenuItem.Click += new System.EventHandler(this.showTags_Click);
            // 
            // showImagesToolStripMenuItem
            // 
            this.showImagesToolStripMenuItem.Name = "showImagesToolStripMenuItem";
            this.showImagesToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.showImagesToolStripMenuItem.Text = "Show images";
            this.showImagesToolStripMenuItem.Click += new System.EventHandler(this.showImages_Click);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.openFolderToolStripMenuItem.Text = "Open folder";
            this.openFolderToolStripMenuItem.Click += new System.EventHandler(this.openFolder_Click);
            // 
            // findInLibraryToolStripMenuItem
            // 
            this.findInLibraryToolStripMenuItem.Name = "findInLibraryToolStripMenuItem";
            this.findInLibraryToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.findInLibraryToolStripMenuItem.Text = "Find in library";
            this.findInLibraryToolStripMenuItem.Click += new System.EventHandler(this.findInLibrary_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.searchForCoversToolStripMenuItem,
            this.importFoldersFromWMPLibraryToolStripMenuItem,
            this.exportCoversToWMPToolStripMenuItem,
            this.createThumbnailsToolStripMenuItem,
            this.downloadRemoteThumbnailsToolStripMenuItem,
            this.toolStripSeparator5,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // searchForCoversToolStripMenuItem
            // 
            this.searchForCoversToolStripMenuItem.Name = "searchForCoversToolStripMenuItem";
            this.searchForCoversToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.searchForCoversToolStripMenuItem.Text = "Search for covers";
            this.searchForCoversToolStripMenuItem.Click += new System.EventHandler(this.searchForCoversToolStripMenuItem_Click);
            // 
            // importFoldersFromWMPLibraryToolStripMenuItem
            // 
            this.importFoldersFromWMPLibraryToolStripMenuItem.Name = "importFoldersFromWMPLibraryToolStripMenuItem";
            this.importFoldersFromWMPLibraryToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.importFoldersFromWMPLibraryToolStripMenuItem.Text = "Import folders from WMP library";
            this.importFoldersFromWMPLibraryToolStripMenuItem.Click += new System.EventHandler(this.importFoldersFromWMPLibraryToolStripMenuItem_Click);
            // 
            // exportCoversToWMPToolStripMenuItem
            // 
            this.exportCoversToWMPToolStripMenuItem.Name = "exportCoversToWMPToolStripMenuItem";
            this.exportCoversToWMPToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.exportCoversToWMPToolStripMenuItem.Text = "Export covers to WMP";
            this.exportCoversToWMPToolStripMenuItem.Click += new System.EventHandler(this.exportCoversToWMPToolStripMenuItem_Click);
            // 
            // createThumbnailsToolStripMenuItem
            // 
            this.createThumbnailsToolStripMenuItem.Name = "createThumbnailsToolStripMenuItem";
            this.createThumbnailsToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.createThumbnailsToolStripMenuItem.Text = "Create thumbnails";
            this.createThumbnailsToolStripMenuItem.Click += new System.EventHandler(this.createThumbnailsToolStripMenuItem_Click);
            // 
            // downloadRemoteThumbnailsToolStripMenuItem
            // 
            this.downloadRemoteThumbnailsToolStripMenuItem.Name = "downloadRemoteThumbnailsToolStripMenuItem";
            this.downloadRemoteThumbnailsToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.downloadRemoteThumbnailsToolStripMenuItem.Text = "Download remote thumbnails";
            this.downloadRemoteThumbnailsToolStripMenuItem.Click += new System.EventHandler(this.downloadRemoteThumbnailsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(235, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicsToolStripMenuItem,
            this.toolStripSeparator8,
            this.donateToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpTopicsToolStripMenuItem
            // 
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            this.helpTopicsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.helpTopicsToolStripMenuItem.Text = "Help Topics";
            this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(149, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // timerTextOverlay
            // 
            this.timerTextOverlay.Interval = 10000;
            this.timerTextOverlay.Tick += new System.EventHandler(this.timerTextOverlay_Tick);
            // 
            // toolStripOperations
            // 
            this.toolStripOperations.AllowItemReorder = true;
            this.toolStripOperations.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripOperations.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripOperations.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripOperationsButtonMakePlaylist,
            this.toolStripOperationsButtonAddToPlaylist,
            this.toolStripOperationsButtonShowCovers,
            this.toolStripOperationsButtonShowTags,
            this.toolStripOperationsButtonShowImages,
            this.toolStripOperationsButtonOpenFolder,
            this.toolStripOperationsButtonFindInLibrary});
            this.toolStripOperations.Location = new System.Drawing.Point(0, 24);
            this.toolStripOperations.Name = "toolStripOperations";
            this.toolStripOperations.Size = new System.Drawing.Size(503, 25);
            this.toolStripOperations.TabIndex = 12;
            this.toolStripOperations.Text = "toolStrip1";
            // 
            // toolStripOperationsButtonMakePlaylist
            // 
            this.toolStripOperationsButtonMakePlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOperationsButtonMakePlaylist.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOperationsButtonMakePlaylist.Image")));
            this.toolStripOperationsButtonMakePlaylist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOperationsButtonMakePlaylist.Name = "toolStripOperationsButtonMakePlaylist";
            this.toolStripOperationsButtonMakePlaylist.Size = new System.Drawing.Size(72, 22);
            this.toolStripOperationsButtonMakePlaylist.Text = "Make playlist";
            this.toolStripOperationsButtonMakePlaylist.ToolTipText = "Makes the selected files to be the playlist";
            this.toolStripOperationsButtonMakePlaylist.Click += new System.EventHandler(this.makePlaylist_Click);
            // 
            // toolStripOperationsButtonAddToPlaylist
            // 
            this.toolStripOperationsButtonAddToPlaylist.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOperationsButtonAddToPlaylist.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOperationsButtonAddToPlaylist.Image")));
            this.toolStripOperationsButtonAddToPlaylist.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOperationsButtonAddToPlaylist.Name = "toolStripOperationsButtonAddToPlaylist";
            this.toolStripOperationsButtonAddToPlaylist.Size = new System.Drawing.Size(79, 22);
            this.toolStripOperationsButtonAddToPlaylist.Text = "Add to playlist";
            this.toolStripOperationsButtonAddToPlaylist.ToolTipText = "Adds the selected files to the playlist";
            this.toolStripOperationsButtonAddToPlaylist.Click += new System.EventHandler(this.addToPlaylist_Click);
            // 
            // toolStripOperationsButtonShowCovers
            // 
            this.toolStripOperationsButtonShowCovers.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOperationsButtonShowCovers.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOperationsButtonShowCovers.Image")));
            this.toolStripOperationsButtonShowCovers.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOperationsButtonShowCovers.Name = "toolStripOperationsButtonShowCovers";
            this.toolStripOperationsButtonShowCovers.Size = new System.Drawing.Size(72, 22);
            this.toolStripOperationsButtonShowCovers.Text = "Show covers";
            this.toolStripOperationsButtonShowCovers.ToolTipText = "Shows the covers of the selected files";
            this.toolStripOperationsButtonShowCovers.Click += new System.EventHandler(this.showCovers_Click);
            // 
            // toolStripOperationsButtonShowTags
            // 
            this.toolStripOperationsButtonShowTags.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOperationsButtonShowTags.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOperationsButtonShowTags.Image")));
            this.toolStripOperationsButtonShowTags.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOperationsButtonShowTags.Name = "toolStripOperationsButtonShowTags";
            this.toolStripOperationsButtonShowTags.Size = new System.Drawing.Size(61, 22);
            this.toolStripOperationsButtonShowTags.Text = "Show tags";
            this.toolStripOperationsButtonShowTags.ToolTipText = "Shows the tags of the selected files";
            this.toolStripOperationsButtonShowTags.Click += new System.EventHandler(this.showTags_Click);
            // 
            // toolStripOperationsButtonShowImages
            // 
            this.toolStripOperationsButtonShowImages.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOperationsButtonShowImages.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOperationsButtonShowImages.Image")));
            this.toolStripOperationsButtonShowImages.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOperationsButtonShowImages.Name = "toolStripOperationsButtonShowImages";
            this.toolStripOperationsButtonShowImages.Size = new System.Drawing.Size(73, 22);
            this.toolStripOperationsButtonShowImages.Text = "Show images";
            this.toolStripOperationsButtonShowImages.ToolTipText = "Shows the associated images";
            this.toolStripOperationsButtonShowImages.Click += new System.EventHandler(this.showImages_Click);
            // 
            // toolStripOperationsButtonOpenFolder
            // 
            this.toolStripOperationsButtonOpenFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOperationsButtonOpenFolder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOperationsButtonOpenFolder.Image")));
            this.toolStripOperationsButtonOpenFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOperationsButtonOpenFolder.Name = "toolStripOperationsButtonOpenFolder";
            this.toolStripOperationsButtonOpenFolder.Size = new System.Drawing.Size(68, 22);
            this.toolStripOperationsButtonOpenFolder.Text = "Open folder";
            this.toolStripOperationsButtonOpenFolder.ToolTipText = "Opens the selected folder";
            this.toolStripOperationsButtonOpenFolder.Click += new System.EventHandler(this.openFolder_Click);
            // 
            // toolStripOperationsButtonFindInLibrary
            // 
            this.toolStripOperationsButtonFindInLibrary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripOperationsButtonFindInLibrary.Image = ((System.Drawing.Image)(resources.GetObject("toolStripOperationsButtonFindInLibrary.Image")));
            this.toolStripOperationsButtonFindInLibrary.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripOperationsButtonFindInLibrary.Name = "toolStripOperationsButtonFindInLibrary";
            this.toolStripOperationsButtonFindInLibrary.Size = new System.Drawing.Size(75, 22);
            this.toolStripOperationsButtonFindInLibrary.Text = "Find in library";
            this.toolStripOperationsButtonFindInLibrary.ToolTipText = "Finds the selected file or folder in the library";
            this.toolStripOperationsButtonFindInLibrary.Click += new System.EventHandler(this.findInLibrary_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(99)))), ((int)(((byte)(124)))));
            this.panel1.Controls.Add(this.checkBoxUpdateImages);
            this.panel1.Controls.Add(this.pictureBoxCover);
            this.panel1.Controls.Add(this.axWindowsMediaPlayer1);
            this.panel1.Controls.Add(this.checkBoxRandomOrder);
            this.panel1.Controls.Add(this.buttonImageMode);
            this.panel1.Controls.Add(this.buttonPlayNext);
            this.panel1.Controls.Add(this.buttonFullScreen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 299);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(697, 97);
            this.panel1.TabIndex = 12;
            // 
            // checkBoxUpdateImages
            // 
            this.checkBoxUpdateImages.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxUpdateImages.AutoSize = true;
            this.checkBoxUpdateImages.Checked = true;
            this.checkBoxUpdateImages.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxUpdateImages.ForeColor = System.Drawing.Color.White;
            this.checkBoxUpdateImages.Location = new System.Drawing.Point(192, 11);
            this.checkBoxUpdateImages.Name = "checkBoxUpdateImages";
            this.checkBoxUpdateImages.Size = new System.Drawing.Size(97, 17);
            this.checkBoxUpdateImages.TabIndex = 11;
            this.checkBoxUpdateImages.Text = "Update images";
            // 
            // pictureBoxCover
            // 
            this.pictureBoxCover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxCover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxCover.Location = new System.Drawing.Point(601, 1);
            this.pictureBoxCover.Name = "pictureBoxCover";
            this.pictureBoxCover.Size = new System.Drawing.Size(96, 96);
            this.pictureBoxCover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCover.TabIndex = 6;
            this.pictureBoxCover.TabStop = false;
            this.pictureBoxCover.Click += new System.EventHandler(this.pictureBoxCover_Click);
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(0, 36);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(601, 61);
            this.axWindowsMediaPlayer1.TabIndex = 3;
            this.axWindowsMediaPlayer1.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(this.axWindowsMediaPlayer1_PlayStateChange);
            this.axWindowsMediaPlayer1.KeyDownEvent += new AxWMPLib._WMPOCXEvents_KeyDownEventHandler(this.axWindowsMediaPlayer1_KeyDownEvent);
            // 
            // buttonImageMode
            // 
            this.buttonImageMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImageMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonImageMode.BackgroundImage")));
            this.buttonImageMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonImageMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonImageMode.ForeColor = System.Drawing.Color.White;
            this.buttonImageMode.Location = new System.Drawing.Point(439, 7);
            this.buttonImageMode.Name = "buttonImageMode";
            this.buttonImageMode.Size = new System.Drawing.Size(75, 23);
            this.buttonImageMode.TabIndex = 10;
            this.buttonImageMode.Text = "Image mode";
            this.buttonImageMode.UseVisualStyleBackColor = true;
            this.buttonImageMode.Click += new System.EventHandler(this.buttonImageMode_Click);
            // 
            // buttonPlayNext
            // 
            this.buttonPlayNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPlayNext.BackgroundImage = global::MusicPlayer.Properties.Resources.button_back;
            this.buttonPlayNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonPlayNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPlayNext.ForeColor = System.Drawing.Color.White;
            this.buttonPlayNext.Location = new System.Drawing.Point(12, 7);
            this.buttonPlayNext.Name = "buttonPlayNext";
            this.buttonPlayNext.Size = new System.Drawing.Size(75, 23);
            this.buttonPlayNext.TabIndex = 7;
            this.buttonPlayNext.Text = "Play next";
            this.buttonPlayNext.UseVisualStyleBackColor = true;
            this.buttonPlayNext.Click += new System.EventHandler(this.buttonPlayNext_Click);
            // 
            // buttonFullScreen
            // 
            this.buttonFullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFullScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonFullScreen.BackgroundImage")));
            this.buttonFullScreen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonFullScreen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonFullScreen.ForeColor = System.Drawing.Color.White;
            this.buttonFullScreen.Location = new System.Drawing.Point(520, 7);
            this.buttonFullScreen.Name = "buttonFullScreen";
            this.buttonFullScreen.Size = new System.Drawing.Size(75, 23);
            this.buttonFullScreen.TabIndex = 9;
            this.buttonFullScreen.Text = "Full screen";
            this.buttonFullScreen.UseVisualStyleBackColor = true;
            this.buttonFullScreen.Click += new System.EventHandler(this.buttonFullScreen_Click);
            // 
            // backgroundWorkerGetImages
            // 
            this.backgroundWorkerGetImages.WorkerReportsProgress = true;
            this.backgroundWorkerGetImages.WorkerSupportsCancellation = true;
            this.backgroundWorkerGetImages.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetImages_DoWork);
            this.backgroundWorkerGetImages.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetImages_RunWorkerCompleted);
            this.backgroundWorkerGetImages.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerGetImages_ProgressChanged);
            // 
            // backgroundWorkerGetImage
            // 
            this.backgroundWorkerGetImage.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetImage_DoWork);
            this.backgroundWorkerGetImage.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetImage_RunWorkerCompleted);
            // 
            // backgroundWorkerGetCovers
            // 
            this.backgroundWorkerGetCovers.WorkerReportsProgress = true;
            this.backgroundWorkerGetCovers.WorkerSupportsCancellation = true;
            this.backgroundWorkerGetCovers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetCovers_DoWork);
            this.backgroundWorkerGetCovers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetCovers_RunWorkerCompleted);
            this.backgroundWorkerGetCovers.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerGetCovers_ProgressChanged);
            // 
            // backgroundWorkerRefreshFolders
            // 
            this.backgroundWorkerRefreshFolders.WorkerReportsProgress = true;
            this.backgroundWorkerRefreshFolders.WorkerSupportsCancellation = true;
            this.backgroundWorkerRefreshFolders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRefreshFolders_DoWork);
            this.backgroundWorkerRefreshFolders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRefreshFolders_RunWorkerCompleted);
            this.backgroundWorkerRefreshFolders.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerRefreshFolders_ProgressChanged);
            // 
            // backgroundWorkerGetTags
            // 
            this.backgroundWorkerGetTags.WorkerReportsProgress = true;
            this.backgroundWorkerGetTags.WorkerSupportsCancellation = true;
            this.backgroundWorkerGetTags.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetTags_DoWork);
            this.backgroundWorkerGetTags.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetTags_RunWorkerCompleted);
            this.backgroundWorkerGetTags.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerGetTags_ProgressChanged);
            // 
            // backgroundWorkerLoadCatalogs
            // 
            this.backgroundWorkerLoadCatalogs.WorkerReportsProgress = true;
            this.backgroundWorkerLoadCatalogs.WorkerSupportsCancellation = true;
            this.backgroundWorkerLoadCatalogs.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoadCatalogs_DoWork);
            this.backgroundWorkerLoadCatalogs.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoadCatalogs_RunWorkerCompleted);
            this.backgroundWorkerLoadCatalogs.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerLoadCatalogs_ProgressChanged);
            // 
            // backgroundWorkerExportCovers
            // 
            this.backgroundWorkerExportCovers.WorkerReportsProgress = true;
            this.backgroundWorkerExportCovers.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportCovers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExportCovers_DoWork);
            this.backgroundWorkerExportCovers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExportCovers_RunWorkerCompleted);
            this.backgroundWorkerExportCovers.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExportCovers_ProgressChanged);
            // 
            // backgroundWorkerGetBrowseCovers
            // 
            this.backgroundWorkerGetBrowseCovers.WorkerReportsProgress = true;
            this.backgroundWorkerGetBrowseCovers.WorkerSupportsCancellation = true;
            this.backgroundWorkerGetBrowseCovers.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetBrowseCovers_DoWork);
            this.backgroundWorkerGetBrowseCovers.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetBrowseCovers_RunWorkerCompleted);
            this.backgroundWorkerGetBrowseCovers.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerGetBrowseCovers_ProgressChanged);
            // 
            // backgroundWorkerExportPlaylist
            // 
            this.backgroundWorkerExportPlaylist.WorkerReportsProgress = true;
            this.backgroundWorkerExportPlaylist.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportPlaylist.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExportPlaylist_DoWork);
            this.backgroundWorkerExportPlaylist.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExportPlaylist_RunWorkerCompleted);
            this.backgroundWorkerExportPlaylist.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExportPlaylist_ProgressChanged);
            // 
            // backgroundWorkerCreateThumbnails
            // 
            this.backgroundWorkerCreateThumbnails.WorkerReportsProgress = true;
            this.backgroundWorkerCreateThumbnails.WorkerSupportsCancellation = true;
            this.backgroundWorkerCreateThumbnails.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCreateThumbnails_DoWork);
            this.backgroundWorkerCreateThumbnails.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCreateThumbnails_RunWorkerCompleted);
            this.backgroundWorkerCreateThumbnails.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerCreateThumbnails_ProgressChanged);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "musicplayer.chm";
            // 
            // backgroundWorkerDownloadThumbnails
            // 
            this.backgroundWorkerDownloadThumbnails.WorkerReportsProgress = true;
            this.backgroundWorkerDownloadThumbnails.WorkerSupportsCancellation = true;
            this.backgroundWorkerDownloadThumbnails.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerDownloadThumbnails_DoWork);
            this.backgroundWorkerDownloadThumbnails.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerDownloadThumbnails_RunWorkerCompleted);
            this.backgroundWorkerDownloadThumbnails.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerDownloadThumbnails_ProgressChanged);
            // 
            // donateToolStripMenuItem
            // 
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new System.EventHandler(this.donateToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(697, 396);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripOperations);
            this.Controls.Add(this.tabControlInfo);
            this.Controls.Add(this.menuStrip1);
            this.helpProvider1.SetHelpKeyword(this, "interface.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MinimumSize = new System.Drawing.Size(705, 300);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Music Player";
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControlInfo.ResumeLayout(false);
            this.tabPagePlaylist.ResumeLayout(false);
            this.tabPagePlaylist.PerformLayout();
            this.toolStripPlaylist.ResumeLayout(false);
            this.toolStripPlaylist.PerformLayout();
            this.tabPageLibrary.ResumeLayout(false);
            this.tabPageLibrary.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.toolStripLibrary.ResumeLayout(false);
            this.toolStripLibrary.PerformLayout();
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            this.toolStripSearch.ResumeLayout(false);
            this.toolStripSearch.PerformLayout();
            this.tabPageBrowse.ResumeLayout(false);
            this.tabPageBrowse.PerformLayout();
            this.panelBrowse.ResumeLayout(false);
            this.panelBrowse.PerformLayout();
            this.toolStripBrowse.ResumeLayout(false);
            this.toolStripBrowse.PerformLayout();
            this.tabPageCovers.ResumeLayout(false);
            this.tabPageCurrentFile.ResumeLayout(false);
            this.tabPageCurrentFile.PerformLayout();
            this.toolStripCurrentFile.ResumeLayout(false);
            this.toolStripCurrentFile.PerformLayout();
            this.tabPageImages.ResumeLayout(false);
            this.tabPageImages.PerformLayout();
            this.toolStripImages.ResumeLayout(false);
            this.toolStripImages.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImages)).EndInit();
            this.tabPageMissingCovers.ResumeLayout(false);
            this.tabPageMissingCovers.PerformLayout();
            this.toolStripMissingCovers.ResumeLayout(false);
            this.toolStripMissingCovers.PerformLayout();
            this.tabPageActivities.ResumeLayout(false);
            this.tabPageActivities.PerformLayout();
            this.toolStripActivities.ResumeLayout(false);
            this.toolStripActivities.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.groupBoxMessagesLog.ResumeLayout(false);
            this.tabPagePlayLog.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStripOperations.ResumeLayout(false);
            this.toolStripOperations.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
