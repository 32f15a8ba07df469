namespace MusicPlayer
{
	partial class FormCover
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
			this.pictureBoxCover = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCover)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxCover
			// 
			this.pictureBoxCover.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxCover.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxCover.Name = "pictureBoxCover";
			this.pictureBoxCover.Size = new System.Drawing.Size(300, 300);
			this.pictureBoxCover.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxCover.TabIndex = 0;
			this.pictureBoxCover.TabStop = false;
			// 
			// FormCover
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 300);
			this.Controls.Add(this.pictureBoxCover);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormCover";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cover";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCover)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		public System.Windows.Forms.PictureBox pictureBoxCover;
	}
}
