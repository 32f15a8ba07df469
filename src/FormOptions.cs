/*
 * Edits a working copy of the program's options in a modal dialog. The constructor loads every
 * control from Options. The font and location buttons change only this form's own font and
 * locations fields, and the OK handler copies everything back. Cancel leaves Options untouched
 * because nothing is written before OK. The list box and the locations list are kept
 * index-parallel, which removal relies on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormOptions : Form
    {
        private Font font = Options.font;
        /// <summary>
        /// A copy, so adds and removals here stay out of Options.locations until OK.
        /// </summary>
        private List<MusicLocation> locations = new List<MusicLocation>(Options.locations);

        public FormOptions()
        {
            InitializeComponent();
            this.Icon = Common.formmain.Icon;

            showfont();
            // Setting Value outside the designer ranges (1 to 86400, 10 to 100, 0 to 1000000)
            // throws ArgumentOutOfRangeException, so stored options must already fit them.
            numericUpDownLoopInterval.Value = Options.loopinterval;
            numericUpDownImageModeOpacity.Value = Options.imagemodeopacity;
            numericUpDownMaximumDownloadSpeed.Value = Options.maximumdownloadspeed;
            textBoxCoverFileName.Text = Options.coverfilename;
            textBoxFileExtensions.Text = String.Join(";", Options.fileextensions.ToArray());
            checkBoxLoopImages.Checked = Options.loopimages;
            checkBoxImagesRandomOrder.Checked = Options.imagesrandomorder;
            checkBoxChildImages.Checked = Options.childimages;
            checkBoxParentImages.Checked = Options.parentimages;
            checkBoxPlayMusic.Checked = Options.playmusic;
            checkBoxDisplayFileInfoOverlay.Checked = Options.displayfileinfooverlay;
            // Names are added in list order, so list box item i describes locations[i].
            for (int i = 0; i < locations.Count; i++)
                listBoxLocations.Items.Add(locations[i].name);
        }

        private void showfont()
        {
            textBoxFont.Text = font.Name + ", " + font.SizeInPoints;
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = font;
            // Cancelling the font dialog keeps the previous font.
            if (fontDialog1.ShowDialog(this) != DialogResult.OK)
                return;
            font = fontDialog1.Font;
            showfont();
        }

        private void buttonAddLocation_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
                addlocation(openFileDialog1.FileName);
        }

        private void addlocation(string fpath)
        {
            MusicLocation mloc = Common.loadlocation(fpath);
            // A null result from loading adds nothing to either list.
            if (mloc == null)
                return;
            locations.Add(mloc);
            listBoxLocations.Items.Add(mloc.name);
        }

        private void buttonRemoveLocation_Click(object sender, EventArgs e)
        {
            int ix = listBoxLocations.SelectedIndex;
            // -1 means no item is selected.
            if (ix == -1)
                return;
            // Both removals use the same index to keep the two lists aligned.
            locations.RemoveAt(ix);
            listBoxLocations.Items.RemoveAt(ix);
        }

        /// <summary>
        /// Only OK writes the dialog's values into Options; FormMain then saves and applies them.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Options.font = font;
            Options.loopinterval = (int)numericUpDownLoopInterval.Value;
            Options.imagemodeopacity = (int)numericUpDownImageModeOpacity.Value;
            Options.maximumdownloadspeed = (int)numericUpDownMaximumDownloadSpeed.Value;
            Options.coverfilename = textBoxCoverFileName.Text;
            Options.fileextensions.Clear();
            // Example: " MP3; .ogg;;" yields "mp3" and ".ogg"; blank pieces are dropped, but
            // duplicates are kept.
            foreach (string st in textBoxFileExtensions.Text.ToLower().Split(';'))
                if (st.Trim() != "")
                    Options.fileextensions.Add(st.Trim());
            Options.loopimages = checkBoxLoopImages.Checked;
            Options.imagesrandomorder = checkBoxImagesRandomOrder.Checked;
            Options.childimages = checkBoxChildImages.Checked;
            Options.parentimages = checkBoxParentImages.Checked;
            Options.playmusic = checkBoxPlayMusic.Checked;
            Options.displayfileinfooverlay = checkBoxDisplayFileInfoOverlay.Checked;
            // Refilled in place, so Options keeps the same list object.
            Options.locations.Clear();
            Options.locations.AddRange(locations);
        }
    }
}
