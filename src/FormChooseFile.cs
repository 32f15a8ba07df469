/*
 * Runs the dialog in one of four modes fixed at construction. In WMP playlist mode the path box
 * lists the player's playlist names and the location controls are hidden. Otherwise the location
 * box holds "none" followed by Options.locations, and choosing a location sets mloc and fills the
 * path box with its catalogs or playlists. The caller reads mloc and comboBoxPath.Text after OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MusicPlayer
{
    /// <summary>
    /// Picks a location and a file: a catalog or a playlist (offered by the location, or browsed
    /// locally), a WMP playlist by name (no location), or only the location (none).
    /// </summary>
    public partial class FormChooseFile : Form
    {
        /// <summary>
        /// The order must match the title array in the constructor, which is indexed by (int)ft.
        /// </summary>
        public enum FileType { none, catalog, playlist, wmpplaylist }

        private FileType ft;

        /// <summary>
        /// Stays null when "none" is selected and in WMP playlist mode.
        /// </summary>
        public MusicLocation mloc = null;

        public FormChooseFile(FileType ft)
        {
            InitializeComponent();
            this.Icon = Common.formmain.Icon;
            this.ft = ft;
            Text = new string[] { "Choose location", "Choose catalog", "Choose playlist", "Choose WMP playlist" }[(int)ft];

            if (ft == FileType.wmpplaylist)
            {
                labelLocation.Visible = comboBoxLocation.Visible = buttonBrowse.Visible = false;
                labelPath.Text = "Name:";
                WMPLib.IWMPPlaylistArray pa = Common.axwmp.playlistCollection.getAll();
                for (int i = 0; i < pa.count; i++)
                    comboBoxPath.Items.Add(pa.Item(i).name);
                return;
            }

            if (ft == FileType.none)
                labelPath.Visible = comboBoxPath.Visible = buttonBrowse.Visible = false;

            comboBoxLocation.Items.Add("none");
            for (int i = 0; i < Options.locations.Count; i++)
                comboBoxLocation.Items.Add(Options.locations[i].name);
            // Setting the index fires SelectedIndexChanged, which starts the dialog with no
            // location and an empty path list.
            comboBoxLocation.SelectedIndex = 0;
        }

        public void selectlocation(MusicLocation ml)
        {
            // Index 0 is "none", so a location not in Options.locations (IndexOf gives -1) selects
            // "none".
            comboBoxLocation.SelectedIndex = Options.locations.IndexOf(ml) + 1;
        }

        private void comboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            mloc = null;
            comboBoxPath.Items.Clear();

            // Covers both "none" (0) and no selection (-1).
            if (comboBoxLocation.SelectedIndex < 1)
                return;

            mloc = Options.locations[comboBoxLocation.SelectedIndex - 1];
            // Every mode except catalog reads the location's playlists.
            List<string> l = ft == FileType.catalog ? mloc.catalogs : mloc.playlists;
            comboBoxPath.Items.AddRange(l.ToArray());
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            if (ft == FileType.catalog)
                openFileDialog1.Filter = "Catalog files *.mct|*.mct|All files *.*|*.*";
            else
                openFileDialog1.Filter = "Playlist files *.mpl|*.mpl|All files *.*|*.*";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                comboBoxPath.Text = openFileDialog1.FileName;
        }
    }
}
