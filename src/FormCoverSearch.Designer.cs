namespace MusicPlayer
{
	partial class FormCoverSearch
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ToolStripButton toolStripButtonSave;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCoverSearch));
			this.buttonSearch = new System.Windows.Forms.Button();
			this.listBoxTerms = new System.Windows.Forms.ListBox();
			this.listBoxServers = new System.Windows.Forms.ListBox();
			this.groupBoxResults = new System.Windows.Forms.GroupBox();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonShow = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonShowInfo = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSearchForSimilar = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNextPage = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonPreviousPage = new System.Windows.Forms.ToolStripButton();
			this.listViewCovers = new System.Windows.Forms.ListView();
			this.imageListCovers = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxKeywords = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxTitle = new System.Windows.Forms.ComboBox();
			this.comboBoxArtist = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxLabel = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBoxComposer = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBoxOrchestra = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBoxConductor = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.buttonClear = new System.Windows.Forms.Button();
			this.radioButtonCD = new System.Windows.Forms.RadioButton();
			this.radioButtonClassicalCD = new System.Windows.Forms.RadioButton();
			this.radioButtonDVD = new System.Windows.Forms.RadioButton();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
			this.groupBoxResults.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripButtonSave
			// 
			toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
			toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolStripButtonSave.Name = "toolStripButtonSave";
			toolStripButtonSave.Size = new System.Drawing.Size(35, 22);
			toolStripButtonSave.Text = "Save";
			toolStripButtonSave.ToolTipText = "Saves the selected cover to a file";
			toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
			// 
			// buttonSearch
			// 
			this.buttonSearch.Location = new System.Drawing.Point(11, 146);
			this.buttonSearch.Name = "buttonSearch";
			this.buttonSearch.Size = new System.Drawing.Size(75, 23);
			this.buttonSearch.TabIndex = 2;
			this.buttonSearch.Text = "Search";
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
			// 
			// listBoxTerms
			// 
			this.listBoxTerms.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxTerms.IntegralHeight = false;
			this.listBoxTerms.Location = new System.Drawing.Point(3, 16);
			this.listBoxTerms.Name = "listBoxTerms";
			this.listBoxTerms.Size = new System.Drawing.Size(136, 107);
			this.listBoxTerms.TabIndex = 4;
			this.toolTip1.SetToolTip(this.listBoxTerms, "You can drag a search term to a search text box.");
			this.listBoxTerms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxTerms_MouseDown);
			// 
			// listBoxServers
			// 
			this.listBoxServers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listBoxServers.FormattingEnabled = true;
			this.listBoxServers.IntegralHeight = false;
			this.listBoxServers.Items.AddRange(new object[] {
            "amazon.com",
            "amazon.co.uk",
            "amazon.de",
            "amazon.fr",
            "amazon.ca",
            "amazon.co.jp"});
			this.listBoxServers.Location = new System.Drawing.Point(3, 16);
			this.listBoxServers.Name = "listBoxServers";
			this.listBoxServers.Size = new System.Drawing.Size(87, 106);
			this.listBoxServers.TabIndex = 0;
			this.listBoxServers.DoubleClick += new System.EventHandler(this.listBoxServers_DoubleClick);
			// 
			// groupBoxResults
			// 
			this.groupBoxResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxResults.Controls.Add(this.toolStrip1);
			this.groupBoxResults.Controls.Add(this.listViewCovers);
			this.groupBoxResults.Location = new System.Drawing.Point(11, 175);
			this.groupBoxResults.Name = "groupBoxResults";
			this.groupBoxResults.Size = new System.Drawing.Size(769, 353);
			this.groupBoxResults.TabIndex = 15;
			this.groupBoxResults.TabStop = false;
			this.groupBoxResults.Text = "Results";
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripButtonSave,
            this.toolStripButtonShow,
            this.toolStripButtonShowInfo,
            this.toolStripButtonSearchForSimilar,
            this.toolStripButtonNextPage,
            this.toolStripButtonPreviousPage});
			this.toolStrip1.Location = new System.Drawing.Point(3, 16);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(763, 25);
			this.toolStrip1.TabIndex = 7;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonShow
			// 
			this.toolStripButtonShow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonShow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShow.Image")));
			this.toolStripButtonShow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonShow.Name = "toolStripButtonShow";
			this.toolStripButtonShow.Size = new System.Drawing.Size(37, 22);
			this.toolStripButtonShow.Text = "Show";
			this.toolStripButtonShow.ToolTipText = "Shows the selected cover in its original size";
			this.toolStripButtonShow.Click += new System.EventHandler(this.toolStripButtonShow_Click);
			// 
			// toolStripButtonShowInfo
			// 
			this.toolStripButtonShowInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonShowInfo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonShowInfo.Image")));
			this.toolStripButtonShowInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonShowInfo.Name = "toolStripButtonShowInfo";
			this.toolStripButtonShowInfo.Size = new System.Drawing.Size(58, 22);
			this.toolStripButtonShowInfo.Text = "Show info";
			this.toolStripButtonShowInfo.ToolTipText = "Shows the details page for the selected cover from Amazon";
			this.toolStripButtonShowInfo.Click += new System.EventHandler(this.toolStripButtonShowInfo_Click);
			// 
			// toolStripButtonSearchForSimilar
			// 
			this.toolStripButtonSearchForSimilar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonSearchForSimilar.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearchForSimilar.Image")));
			this.toolStripButtonSearchForSimilar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSearchForSimilar.Name = "toolStripButtonSearchForSimilar";
			this.toolStripButtonSearchForSimilar.Size = new System.Drawing.Size(93, 22);
			this.toolStripButtonSearchForSimilar.Text = "Search for similar";
			this.toolStripButtonSearchForSimilar.ToolTipText = "Searches for more results like the selected cover";
			this.toolStripButtonSearchForSimilar.Click += new System.EventHandler(this.toolStripButtonSearchForSimilar_Click);
			// 
			// toolStripButtonNextPage
			// 
			this.toolStripButtonNextPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonNextPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNextPage.Image")));
			this.toolStripButtonNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNextPage.Name = "toolStripButtonNextPage";
			this.toolStripButtonNextPage.Size = new System.Drawing.Size(61, 22);
			this.toolStripButtonNextPage.Text = "Next page";
			this.toolStripButtonNextPage.ToolTipText = "Shows the next 10 search results";
			this.toolStripButtonNextPage.Click += new System.EventHandler(this.toolStripButtonNextPage_Click);
			// 
			// toolStripButtonPreviousPage
			// 
			this.toolStripButtonPreviousPage.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripButtonPreviousPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonPreviousPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPreviousPage.Image")));
			this.toolStripButtonPreviousPage.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonPreviousPage.Name = "toolStripButtonPreviousPage";
			this.toolStripButtonPreviousPage.Size = new System.Drawing.Size(79, 22);
			this.toolStripButtonPreviousPage.Text = "Previous page";
			this.toolStripButtonPreviousPage.ToolTipText = "Shows the previous 10 search results";
			this.toolStripButtonPreviousPage.Click += new System.EventHandler(this.toolStripButtonPreviousPage_Click);
			// 
			// listViewCovers
			// 
			this.listViewCovers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.listViewCovers.LargeImageList = this.imageListCovers;
			this.listViewCovers.Location = new System.Drawing.Point(3, 44);
			this.listViewCovers.MultiSelect = false;
			this.listViewCovers.Name = "listViewCovers";
			this.listViewCovers.Size = new System.Drawing.Size(763, 303);
			this.listViewCovers.TabIndex = 0;
			this.listViewCovers.UseCompatibleStateImageBehavior = false;
			this.listViewCovers.DoubleClick += new System.EventHandler(this.listViewCovers_DoubleClick);
			// 
			// imageListCovers
			// 
			this.imageListCovers.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListCovers.ImageSize = new System.Drawing.Size(100, 100);
			this.imageListCovers.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 544);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(792, 22);
			this.statusStrip1.TabIndex = 16;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.listBoxServers);
			this.groupBox1.Location = new System.Drawing.Point(687, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(93, 125);
			this.groupBox1.TabIndex = 19;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Web servers";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.listBoxTerms);
			this.groupBox2.Location = new System.Drawing.Point(539, 11);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(142, 126);
			this.groupBox2.TabIndex = 20;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Search terms";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = "Keywords:";
			// 
			// comboBoxKeywords
			// 
			this.comboBoxKeywords.AllowDrop = true;
			this.comboBoxKeywords.FormattingEnabled = true;
			this.comboBoxKeywords.Location = new System.Drawing.Point(68, 15);
			this.comboBoxKeywords.Name = "comboBoxKeywords";
			this.comboBoxKeywords.Size = new System.Drawing.Size(448, 21);
			this.comboBoxKeywords.TabIndex = 24;
			this.comboBoxKeywords.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxKeywords_DragEnter);
			this.comboBoxKeywords.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxKeywords_DragDrop);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(85, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 13);
			this.label3.TabIndex = 25;
			this.label3.Text = "Title:";
			// 
			// comboBoxTitle
			// 
			this.comboBoxTitle.AllowDrop = true;
			this.comboBoxTitle.FormattingEnabled = true;
			this.comboBoxTitle.Location = new System.Drawing.Point(168, 42);
			this.comboBoxTitle.Name = "comboBoxTitle";
			this.comboBoxTitle.Size = new System.Drawing.Size(140, 21);
			this.comboBoxTitle.TabIndex = 26;
			this.comboBoxTitle.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxTitle_DragEnter);
			this.comboBoxTitle.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxTitle_DragDrop);
			// 
			// comboBoxArtist
			// 
			this.comboBoxArtist.AllowDrop = true;
			this.comboBoxArtist.FormattingEnabled = true;
			this.comboBoxArtist.Location = new System.Drawing.Point(168, 69);
			this.comboBoxArtist.Name = "comboBoxArtist";
			this.comboBoxArtist.Size = new System.Drawing.Size(140, 21);
			this.comboBoxArtist.TabIndex = 28;
			this.comboBoxArtist.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxArtist_DragEnter);
			this.comboBoxArtist.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxArtist_DragDrop);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(85, 72);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(69, 13);
			this.label4.TabIndex = 27;
			this.label4.Text = "Artist / Actor:";
			// 
			// comboBoxLabel
			// 
			this.comboBoxLabel.AllowDrop = true;
			this.comboBoxLabel.FormattingEnabled = true;
			this.comboBoxLabel.Location = new System.Drawing.Point(168, 96);
			this.comboBoxLabel.Name = "comboBoxLabel";
			this.comboBoxLabel.Size = new System.Drawing.Size(140, 21);
			this.comboBoxLabel.TabIndex = 30;
			this.comboBoxLabel.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxLabel_DragEnter);
			this.comboBoxLabel.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxLabel_DragDrop);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(85, 99);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 13);
			this.label5.TabIndex = 29;
			this.label5.Text = "Label / Studio:";
			// 
			// comboBoxComposer
			// 
			this.comboBoxComposer.AllowDrop = true;
			this.comboBoxComposer.FormattingEnabled = true;
			this.comboBoxComposer.Location = new System.Drawing.Point(376, 42);
			this.comboBoxComposer.Name = "comboBoxComposer";
			this.comboBoxComposer.Size = new System.Drawing.Size(140, 21);
			this.comboBoxComposer.TabIndex = 33;
			this.comboBoxComposer.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxComposer_DragEnter);
			this.comboBoxComposer.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxComposer_DragDrop);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(314, 45);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(57, 13);
			this.label6.TabIndex = 32;
			this.label6.Text = "Composer:";
			// 
			// comboBoxOrchestra
			// 
			this.comboBoxOrchestra.AllowDrop = true;
			this.comboBoxOrchestra.FormattingEnabled = true;
			this.comboBoxOrchestra.Location = new System.Drawing.Point(376, 69);
			this.comboBoxOrchestra.Name = "comboBoxOrchestra";
			this.comboBoxOrchestra.Size = new System.Drawing.Size(140, 21);
			this.comboBoxOrchestra.TabIndex = 35;
			this.comboBoxOrchestra.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxOrchestra_DragEnter);
			this.comboBoxOrchestra.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxOrchestra_DragDrop);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(314, 72);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(56, 13);
			this.label7.TabIndex = 34;
			this.label7.Text = "Orchestra:";
			// 
			// comboBoxConductor
			// 
			this.comboBoxConductor.AllowDrop = true;
			this.comboBoxConductor.FormattingEnabled = true;
			this.comboBoxConductor.Location = new System.Drawing.Point(376, 96);
			this.comboBoxConductor.Name = "comboBoxConductor";
			this.comboBoxConductor.Size = new System.Drawing.Size(140, 21);
			this.comboBoxConductor.TabIndex = 37;
			this.comboBoxConductor.DragEnter += new System.Windows.Forms.DragEventHandler(this.comboBoxConductor_DragEnter);
			this.comboBoxConductor.DragDrop += new System.Windows.Forms.DragEventHandler(this.comboBoxConductor_DragDrop);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(314, 99);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(59, 13);
			this.label8.TabIndex = 36;
			this.label8.Text = "Conductor:";
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(92, 146);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(75, 23);
			this.buttonClear.TabIndex = 38;
			this.buttonClear.Text = "Clear";
			this.buttonClear.UseVisualStyleBackColor = true;
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// radioButtonCD
			// 
			this.radioButtonCD.AutoSize = true;
			this.radioButtonCD.Checked = true;
			this.radioButtonCD.Location = new System.Drawing.Point(6, 43);
			this.radioButtonCD.Name = "radioButtonCD";
			this.radioButtonCD.Size = new System.Drawing.Size(40, 17);
			this.radioButtonCD.TabIndex = 39;
			this.radioButtonCD.TabStop = true;
			this.radioButtonCD.Text = "CD";
			this.radioButtonCD.UseVisualStyleBackColor = true;
			this.radioButtonCD.CheckedChanged += new System.EventHandler(this.SearchIndex_Changed);
			// 
			// radioButtonClassicalCD
			// 
			this.radioButtonClassicalCD.AutoSize = true;
			this.radioButtonClassicalCD.Location = new System.Drawing.Point(6, 70);
			this.radioButtonClassicalCD.Name = "radioButtonClassicalCD";
			this.radioButtonClassicalCD.Size = new System.Drawing.Size(66, 17);
			this.radioButtonClassicalCD.TabIndex = 40;
			this.radioButtonClassicalCD.Text = "Classical";
			this.radioButtonClassicalCD.UseVisualStyleBackColor = true;
			this.radioButtonClassicalCD.CheckedChanged += new System.EventHandler(this.SearchIndex_Changed);
			// 
			// radioButtonDVD
			// 
			this.radioButtonDVD.AutoSize = true;
			this.radioButtonDVD.Location = new System.Drawing.Point(6, 97);
			this.radioButtonDVD.Name = "radioButtonDVD";
			this.radioButtonDVD.Size = new System.Drawing.Size(48, 17);
			this.radioButtonDVD.TabIndex = 41;
			this.radioButtonDVD.Text = "DVD";
			this.radioButtonDVD.UseVisualStyleBackColor = true;
			this.radioButtonDVD.CheckedChanged += new System.EventHandler(this.SearchIndex_Changed);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.radioButtonCD);
			this.groupBox3.Controls.Add(this.radioButtonDVD);
			this.groupBox3.Controls.Add(this.comboBoxConductor);
			this.groupBox3.Controls.Add(this.radioButtonClassicalCD);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.comboBoxTitle);
			this.groupBox3.Controls.Add(this.comboBoxOrchestra);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.comboBoxComposer);
			this.groupBox3.Controls.Add(this.comboBoxArtist);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.comboBoxKeywords);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.comboBoxLabel);
			this.groupBox3.Location = new System.Drawing.Point(11, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(522, 125);
			this.groupBox3.TabIndex = 42;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Search filters";
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "musicplayer.chm";
			// 
			// FormCoverSearch
			// 
			this.AcceptButton = this.buttonSearch;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.groupBoxResults);
			this.Controls.Add(this.buttonSearch);
			this.helpProvider1.SetHelpKeyword(this, "cover search form.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MinimumSize = new System.Drawing.Size(800, 400);
			this.Name = "FormCoverSearch";
			this.helpProvider1.SetShowHelp(this, true);
			this.Text = "Cover search";
			this.Shown += new System.EventHandler(this.FormCoverSearch_Shown);
			this.groupBoxResults.ResumeLayout(false);
			this.groupBoxResults.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button buttonSearch;
		public System.Windows.Forms.ListBox listBoxTerms;
		private System.Windows.Forms.ListBox listBoxServers;
		private System.Windows.Forms.GroupBox groupBoxResults;
		private System.Windows.Forms.ListView listViewCovers;
		private System.Windows.Forms.ImageList imageListCovers;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonShowInfo;
		private System.Windows.Forms.ToolStripButton toolStripButtonSearchForSimilar;
		private System.Windows.Forms.ToolStripButton toolStripButtonShow;
		private System.Windows.Forms.ToolStripButton toolStripButtonPreviousPage;
		private System.Windows.Forms.ToolStripButton toolStripButtonNextPage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxKeywords;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBoxTitle;
		private System.Windows.Forms.ComboBox comboBoxArtist;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBoxLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox comboBoxComposer;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxOrchestra;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboBoxConductor;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.RadioButton radioButtonCD;
		private System.Windows.Forms.RadioButton radioButtonClassicalCD;
		private System.Windows.Forms.RadioButton radioButtonDVD;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}
}
