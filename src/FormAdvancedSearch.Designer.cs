namespace MusicPlayer
{
	partial class FormAdvancedSearch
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
			this.labelQuery = new System.Windows.Forms.Label();
			this.textBoxQuery = new System.Windows.Forms.TextBox();
			this.labelTags = new System.Windows.Forms.Label();
			this.listBoxTags = new System.Windows.Forms.ListBox();
			this.labelOperators = new System.Windows.Forms.Label();
			this.listBoxOperators = new System.Windows.Forms.ListBox();
			this.labelFavorites = new System.Windows.Forms.Label();
			this.listBoxFavorites = new System.Windows.Forms.ListBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// labelQuery
			// 
			this.labelQuery.AutoSize = true;
			this.labelQuery.Location = new System.Drawing.Point(12, 9);
			this.labelQuery.Name = "labelQuery";
			this.labelQuery.Size = new System.Drawing.Size(38, 13);
			this.labelQuery.TabIndex = 0;
			this.labelQuery.Text = "Query:";
			// 
			// textBoxQuery
			// 
			this.textBoxQuery.Location = new System.Drawing.Point(12, 25);
			this.textBoxQuery.Name = "textBoxQuery";
			this.textBoxQuery.Size = new System.Drawing.Size(530, 20);
			this.textBoxQuery.TabIndex = 1;
			// 
			// labelTags
			// 
			this.labelTags.AutoSize = true;
			this.labelTags.Location = new System.Drawing.Point(12, 55);
			this.labelTags.Name = "labelTags";
			this.labelTags.Size = new System.Drawing.Size(140, 13);
			this.labelTags.TabIndex = 2;
			this.labelTags.Text = "Tags (double-click to insert):";
			// 
			// listBoxTags
			// 
			this.listBoxTags.Location = new System.Drawing.Point(12, 71);
			this.listBoxTags.Name = "listBoxTags";
			this.listBoxTags.Size = new System.Drawing.Size(160, 212);
			this.listBoxTags.TabIndex = 3;
			this.listBoxTags.DoubleClick += new System.EventHandler(this.listBoxTags_DoubleClick);
			// 
			// labelOperators
			// 
			this.labelOperators.AutoSize = true;
			this.labelOperators.Location = new System.Drawing.Point(180, 55);
			this.labelOperators.Name = "labelOperators";
			this.labelOperators.Size = new System.Drawing.Size(56, 13);
			this.labelOperators.TabIndex = 4;
			this.labelOperators.Text = "Operators:";
			// 
			// listBoxOperators
			// 
			this.listBoxOperators.Items.AddRange(new object[] {
            "=",
            "<>",
            ">",
            ">=",
            "<",
            "<=",
            "HAS",
            "ANYTAG",
            "NOT",
            "AND",
            "OR",
            "(",
            ")"});
			this.listBoxOperators.Location = new System.Drawing.Point(180, 71);
			this.listBoxOperators.Name = "listBoxOperators";
			this.listBoxOperators.Size = new System.Drawing.Size(80, 212);
			this.listBoxOperators.TabIndex = 5;
			this.listBoxOperators.DoubleClick += new System.EventHandler(this.listBoxOperators_DoubleClick);
			// 
			// labelFavorites
			// 
			this.labelFavorites.AutoSize = true;
			this.labelFavorites.Location = new System.Drawing.Point(268, 55);
			this.labelFavorites.Name = "labelFavorites";
			this.labelFavorites.Size = new System.Drawing.Size(88, 13);
			this.labelFavorites.TabIndex = 6;
			this.labelFavorites.Text = "Favorite queries:";
			// 
			// listBoxFavorites
			// 
			this.listBoxFavorites.HorizontalScrollbar = true;
			this.listBoxFavorites.Location = new System.Drawing.Point(268, 71);
			this.listBoxFavorites.Name = "listBoxFavorites";
			this.listBoxFavorites.Size = new System.Drawing.Size(274, 186);
			this.listBoxFavorites.TabIndex = 7;
			this.listBoxFavorites.SelectedIndexChanged += new System.EventHandler(this.listBoxFavorites_SelectedIndexChanged);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(268, 262);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.TabIndex = 8;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(349, 262);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 23);
			this.buttonRemove.TabIndex = 9;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.UseVisualStyleBackColor = true;
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(386, 300);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 10;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(467, 300);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 11;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "musicplayer.chm";
			// 
			// FormAdvancedSearch
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(554, 335);
			this.Controls.Add(this.labelQuery);
			this.Controls.Add(this.textBoxQuery);
			this.Controls.Add(this.labelTags);
			this.Controls.Add(this.listBoxTags);
			this.Controls.Add(this.labelOperators);
			this.Controls.Add(this.listBoxOperators);
			this.Controls.Add(this.labelFavorites);
			this.Controls.Add(this.listBoxFavorites);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonRemove);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, "advanced search form.htm");
			this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAdvancedSearch";
			this.helpProvider1.SetShowHelp(this, true);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Advanced search";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelQuery;
		public System.Windows.Forms.TextBox textBoxQuery;
		private System.Windows.Forms.Label labelTags;
		private System.Windows.Forms.ListBox listBoxTags;
		private System.Windows.Forms.Label labelOperators;
		private System.Windows.Forms.ListBox listBoxOperators;
		private System.Windows.Forms.Label labelFavorites;
		private System.Windows.Forms.ListBox listBoxFavorites;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}
}
