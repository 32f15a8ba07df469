/*
 * Builds a query string for the advanced search. Double-clicking a tag name or an operator inserts
 * it at the caret, and picking a favorite replaces the whole query. Favorites are edited directly
 * in Options.favoritequeries, with the list box mirroring it index for index, so additions and
 * removals stay even if the dialog is cancelled. The caller reads textBoxQuery after OK.
 */
using System;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormAdvancedSearch : Form
    {
        public FormAdvancedSearch()
        {
            InitializeComponent();
            this.Icon = Common.formmain.Icon;

            // Tag names are the keys of Tags.slnames, in index order.
            for (int ix = 0; ix < Tags.slnames.Count; ix++)
                listBoxTags.Items.Add(Tags.slnames.GetKey(ix));

            for (int ix = 0; ix < Options.favoritequeries.Count; ix++)
                listBoxFavorites.Items.Add(Options.favoritequeries[ix]);
        }

        /// <summary>
        /// Puts the text at the caret of the query, replacing any selected text.
        /// </summary>
        private void insertinquery(ListBox lb)
        {
            if (lb.SelectedIndex == -1)
                return;

            // The trailing space separates tokens: double-clicking "AND" with the caret after
            // "Artist = x " gives "Artist = x AND ".
            textBoxQuery.SelectedText = lb.SelectedItem.ToString() + " ";
            textBoxQuery.Focus();
        }

        private void listBoxTags_DoubleClick(object sender, EventArgs e)
        {
            insertinquery(listBoxTags);
        }

        private void listBoxOperators_DoubleClick(object sender, EventArgs e)
        {
            insertinquery(listBoxOperators);
        }

        private void listBoxFavorites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection leaves the current query as it is.
            if (listBoxFavorites.SelectedIndex != -1)
                textBoxQuery.Text = listBoxFavorites.SelectedItem.ToString();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Empty queries and exact duplicates are ignored, which keeps both lists free of
            // repeats.
            if (textBoxQuery.Text == "" || Options.favoritequeries.Contains(textBoxQuery.Text))
                return;

            Options.favoritequeries.Add(textBoxQuery.Text);
            listBoxFavorites.Items.Add(textBoxQuery.Text);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            int ix = listBoxFavorites.SelectedIndex;
            if (ix == -1)
                return;

            // The list box and the options list are kept in the same order.
            Options.favoritequeries.RemoveAt(ix);
            listBoxFavorites.Items.RemoveAt(ix);
        }
    }
}
