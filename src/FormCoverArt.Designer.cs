namespace MusicPlayer
{
	partial class FormCoverArt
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
			this.pictureBoxCoverArt = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoverArt)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxCoverArt
			// 
			this.pictureBoxCoverArt.BackColor = System.Drawing.Color.Black;
			this.pictureBoxCoverArt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxCoverArt.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxCoverArt.Name = "pictureBoxCoverArt";
			this.pictureBoxCoverArt.Size = new System.Drawing.Size(640, 480);
			this.pictureBoxCoverArt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxCoverArt.TabIndex = 0;
			this.pictureBoxCoverArt.TabStop = false;
			// 
			// FormCoverArt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.pictureBoxCoverArt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "FormCoverArt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Cover art";
			this.TopMost = true;
			this.VisibleChanged += new System.EventHandler(this.FormCoverArt_VisibleChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormCoverArt_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCoverArt)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.PictureBox pictureBoxCoverArt;
	}
}
