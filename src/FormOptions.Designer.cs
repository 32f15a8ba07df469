namespace MusicPlayer
{
    public partial class FormOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.Label labelFont;
            System.Windows.Forms.Label labelLoopInterval;
            System.Windows.Forms.Label labelImageModeOpacity;
            System.Windows.Forms.Label labelMaximumDownloadSpeed;
            System.Windows.Forms.Label labelCoverFileName;
            System.Windows.Forms.Label labelFileExtensions;
            System.Windows.Forms.Label labelLocations;
            this.textBoxFont = new System.Windows.Forms.TextBox();
            this.buttonFont = new System.Windows.Forms.Button();
            this.numericUpDownLoopInterval = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownImageModeOpacity = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownMaximumDownloadSpeed = new System.Windows.Forms.NumericUpDown();
            this.textBoxCoverFileName = new System.Windows.Forms.TextBox();
            this.textBoxFileExtensions = new System.Windows.Forms.TextBox();
            this.checkBoxLoopImages = new System.Windows.Forms.CheckBox();
            this.checkBoxImagesRandomOrder = new System.Windows.Forms.CheckBox();
            this.checkBoxChildImages = new System.Windows.Forms.CheckBox();
            this.checkBoxParentImages = new System.Windows.Forms.CheckBox();
            this.checkBoxPlayMusic = new System.Windows.Forms.CheckBox();
            this.checkBoxDisplayFileInfoOverlay = new System.Windows.Forms.CheckBox();
            this.listBoxLocations = new System.Windows.Forms.ListBox();
            this.buttonAddLocation = new System.Windows.Forms.Button();
            this.buttonRemoveLocation = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            labelFont = new System.Windows.Forms.Label();
            labelLoopInterval = new System.Windows.Forms.Label();
            labelImageModeOpacity = new System.Windows.Forms.Label();
            labelMaximumDownloadSpeed = new System.Windows.Forms.Label();
            labelCoverFileName = new System.Windows.Forms.Label();
            labelFileExtensions = new System.Windows.Forms.Label();
            labelLocations = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLoopInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageModeOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumDownloadSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFont
            // 
            labelFont.AutoSize = true;
            labelFont.Location = new System.Drawing.Point(12, 15);
            labelFont.Text = "Font:";
            // 
            // textBoxFont
            // 
            this.textBoxFont.Location = new System.Drawing.Point(240, 12);
            this.textBoxFont.Name = "textBoxFont";
            this.textBoxFont.ReadOnly = true;
            this.textBoxFont.Size = new System.Drawing.Size(140, 20);
            this.textBoxFont.TabIndex = 0;
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new System.Drawing.Point(386, 10);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new System.Drawing.Size(30, 23);
            this.buttonFont.TabIndex = 1;
            this.buttonFont.Text = "...";
            this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
            // 
            // labelLoopInterval
            // 
            labelLoopInterval.AutoSize = true;
            labelLoopInterval.Location = new System.Drawing.Point(12, 43);
            labelLoopInterval.Text = "Image loop interval (seconds):";
            // 
            // numericUpDownLoopInterval
            // 
            this.numericUpDownLoopInterval.Location = new System.Drawing.Point(240, 40);
            this.numericUpDownLoopInterval.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numericUpDownLoopInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownLoopInterval.Name = "numericUpDownLoopInterval";
            this.numericUpDownLoopInterval.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownLoopInterval.TabIndex = 2;
            this.numericUpDownLoopInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // labelImageModeOpacity
            // 
            labelImageModeOpacity.AutoSize = true;
            labelImageModeOpacity.Location = new System.Drawing.Point(12, 71);
            labelImageModeOpacity.Text = "Image mode opacity (%):";
            // 
            // numericUpDownImageModeOpacity
            // 
            this.numericUpDownImageModeOpacity.Location = new System.Drawing.Point(240, 68);
            this.numericUpDownImageModeOpacity.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDownImageModeOpacity.Name = "numericUpDownImageModeOpacity";
            this.numericUpDownImageModeOpacity.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownImageModeOpacity.TabIndex = 3;
            this.numericUpDownImageModeOpacity.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // labelMaximumDownloadSpeed
            // 
            labelMaximumDownloadSpeed.AutoSize = true;
            labelMaximumDownloadSpeed.Location = new System.Drawing.Point(12, 99);
            labelMaximumDownloadSpeed.Text = "Maximum download speed (kbit/s, 0 = none):";
            // 
            // numericUpDownMaximumDownloadSpeed
            // 
            this.numericUpDownMaximumDownloadSpeed.Location = new System.Drawing.Point(240, 96);
            this.numericUpDownMaximumDownloadSpeed.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownMaximumDownloadSpeed.Name = "numericUpDownMaximumDownloadSpeed";
            this.numericUpDownMaximumDownloadSpeed.Size = new System.Drawing.Size(80, 20);
            this.numericUpDownMaximumDownloadSpeed.TabIndex = 4;
            // 
            // labelCoverFileName
            // 
            labelCoverFileName.AutoSize = true;
            labelCoverFileName.Location = new System.Drawing.Point(12, 127);
            labelCoverFileName.Text = "Cover file name:";
            // 
            // textBoxCoverFileName
            // 
            this.textBoxCoverFileName.Location = new System.Drawing.Point(240, 124);
            this.textBoxCoverFileName.Name = "textBoxCoverFileName";
            this.textBoxCoverFileName.Size = new System.Drawing.Size(176, 20);
            this.textBoxCoverFileName.TabIndex = 5;
            // 
            // labelFileExtensions
            // 
            labelFileExtensions.AutoSize = true;
            labelFileExtensions.Location = new System.Drawing.Point(12, 155);
            labelFileExtensions.Text = "Music file extensions (separated by ;):";
            // 
            // textBoxFileExtensions
            // 
            this.textBoxFileExtensions.Location = new System.Drawing.Point(240, 152);
            this.textBoxFileExtensions.Name = "textBoxFileExtensions";
            this.textBoxFileExtensions.Size = new System.Drawing.Size(176, 20);
            this.textBoxFileExtensions.TabIndex = 6;
            // 
            // checkBoxLoopImages
            // 
            this.checkBoxLoopImages.AutoSize = true;
            this.checkBoxLoopImages.Location = new System.Drawing.Point(12, 184);
            this.checkBoxLoopImages.Name = "checkBoxLoopImages";
            this.checkBoxLoopImages.TabIndex = 7;
            this.checkBoxLoopImages.Text = "Loop images";
            // 
            // checkBoxImagesRandomOrder
            // 
            this.checkBoxImagesRandomOrder.AutoSize = true;
            this.checkBoxImagesRandomOrder.Location = new System.Drawing.Point(240, 184);
            this.checkBoxImagesRandomOrder.Name = "checkBoxImagesRandomOrder";
            this.checkBoxImagesRandomOrder.TabIndex = 8;
            this.checkBoxImagesRandomOrder.Text = "Images in random order";
            // 
            // checkBoxChildImages
            // 
            this.checkBoxChildImages.AutoSize = true;
            this.checkBoxChildImages.Location = new System.Drawing.Point(12, 208);
            this.checkBoxChildImages.Name = "checkBoxChildImages";
            this.checkBoxChildImages.TabIndex = 9;
            this.checkBoxChildImages.Text = "Images of subfolders";
            // 
            // checkBoxParentImages
            // 
            this.checkBoxParentImages.AutoSize = true;
            this.checkBoxParentImages.Location = new System.Drawing.Point(240, 208);
            this.checkBoxParentImages.Name = "checkBoxParentImages";
            this.checkBoxParentImages.TabIndex = 10;
            this.checkBoxParentImages.Text = "Images of parent folders";
            // 
            // checkBoxPlayMusic
            // 
            this.checkBoxPlayMusic.AutoSize = true;
            this.checkBoxPlayMusic.Location = new System.Drawing.Point(12, 232);
            this.checkBoxPlayMusic.Name = "checkBoxPlayMusic";
            this.checkBoxPlayMusic.TabIndex = 11;
            this.checkBoxPlayMusic.Text = "Play music in image mode";
            // 
            // checkBoxDisplayFileInfoOverlay
            // 
            this.checkBoxDisplayFileInfoOverlay.AutoSize = true;
            this.checkBoxDisplayFileInfoOverlay.Location = new System.Drawing.Point(240, 232);
            this.checkBoxDisplayFileInfoOverlay.Name = "checkBoxDisplayFileInfoOverlay";
            this.checkBoxDisplayFileInfoOverlay.TabIndex = 12;
            this.checkBoxDisplayFileInfoOverlay.Text = "File info in full screen";
            // 
            // labelLocations
            // 
            labelLocations.AutoSize = true;
            labelLocations.Location = new System.Drawing.Point(12, 262);
            labelLocations.Text = "Locations:";
            // 
            // listBoxLocations
            // 
            this.listBoxLocations.Location = new System.Drawing.Point(12, 280);
            this.listBoxLocations.Name = "listBoxLocations";
            this.listBoxLocations.Size = new System.Drawing.Size(316, 95);
            this.listBoxLocations.TabIndex = 13;
            // 
            // buttonAddLocation
            // 
            this.buttonAddLocation.Location = new System.Drawing.Point(341, 280);
            this.buttonAddLocation.Name = "buttonAddLocation";
            this.buttonAddLocation.Size = new System.Drawing.Size(75, 23);
            this.buttonAddLocation.TabIndex = 14;
            this.buttonAddLocation.Text = "Add...";
            this.buttonAddLocation.Click += new System.EventHandler(this.buttonAddLocation_Click);
            // 
            // buttonRemoveLocation
            // 
            this.buttonRemoveLocation.Location = new System.Drawing.Point(341, 309);
            this.buttonRemoveLocation.Name = "buttonRemoveLocation";
            this.buttonRemoveLocation.Size = new System.Drawing.Size(75, 23);
            this.buttonRemoveLocation.TabIndex = 15;
            this.buttonRemoveLocation.Text = "Remove";
            this.buttonRemoveLocation.Click += new System.EventHandler(this.buttonRemoveLocation_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(260, 390);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 16;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(341, 390);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Cancel";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Locations (*.mlc)|*.mlc";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "musicplayer.chm";
            // 
            // FormOptions
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(428, 425);
            this.Controls.Add(labelFont);
            this.Controls.Add(this.textBoxFont);
            this.Controls.Add(this.buttonFont);
            this.Controls.Add(labelLoopInterval);
            this.Controls.Add(this.numericUpDownLoopInterval);
            this.Controls.Add(labelImageModeOpacity);
            this.Controls.Add(this.numericUpDownImageModeOpacity);
            this.Controls.Add(labelMaximumDownloadSpeed);
            this.Controls.Add(this.numericUpDownMaximumDownloadSpeed);
            this.Controls.Add(labelCoverFileName);
            this.Controls.Add(this.textBoxCoverFileName);
            this.Controls.Add(labelFileExtensions);
            this.Controls.Add(this.textBoxFileExtensions);
            this.Controls.Add(this.checkBoxLoopImages);
            this.Controls.Add(this.checkBoxImagesRandomOrder);
            this.Controls.Add(this.checkBoxChildImages);
            this.Controls.Add(this.checkBoxParentImages);
            this.Controls.Add(this.checkBoxPlayMusic);
            this.Controls.Add(this.checkBoxDisplayFileInfoOverlay);
            this.Controls.Add(labelLocations);
            this.Controls.Add(this.listBoxLocations);
            this.Controls.Add(this.buttonAddLocation);
            this.Controls.Add(this.buttonRemoveLocation);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "options form.htm");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.helpProvider1.SetShowHelp(this, true);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLoopInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownImageModeOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaximumDownloadSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBoxFont;
        private System.Windows.Forms.Button buttonFont;
        private System.Windows.Forms.NumericUpDown numericUpDownLoopInterval;
        private System.Windows.Forms.NumericUpDown numericUpDownImageModeOpacity;
        private System.Windows.Forms.NumericUpDown numericUpDownMaximumDownloadSpeed;
        private System.Windows.Forms.TextBox textBoxCoverFileName;
        private System.Windows.Forms.TextBox textBoxFileExtensions;
        private System.Windows.Forms.CheckBox checkBoxLoopImages;
        private System.Windows.Forms.CheckBox checkBoxImagesRandomOrder;
        private System.Windows.Forms.CheckBox checkBoxChildImages;
        private System.Windows.Forms.CheckBox checkBoxParentImages;
        private System.Windows.Forms.CheckBox checkBoxPlayMusic;
        private System.Windows.Forms.CheckBox checkBoxDisplayFileInfoOverlay;
        private System.Windows.Forms.ListBox listBoxLocations;
        private System.Windows.Forms.Button buttonAddLocation;
        private System.Windows.Forms.Button buttonRemoveLocation;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
