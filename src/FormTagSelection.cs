using System;
using System.Windows.Forms;

namespace MusicPlayer
{
    public partial class FormTagSelection : Form
    {
        public FormTagSelection()
        {
            InitializeComponent();
            this.Icon = Common.formmain.Icon;
        }

        void movetag(ListBox lbfrom, ListBox lbto)
        {
            object tag = lbfrom.SelectedItem;
            if (tag == null) return;
            lbfrom.Items.Remove(tag);
            lbto.SelectedIndex = lbto.Items.Add(tag);
        }

        /// <summary>
        /// Moves the selected shown tag by d places; the order of listBoxTags is the column order.
        /// </summary>
        void shifttag(int d)
        {
            int i = listBoxTags.SelectedIndex;
            if (i == -1 || i + d < 0 || i + d >= listBoxTags.Items.Count) return;
            object tag = listBoxTags.Items[i];
            listBoxTags.Items.RemoveAt(i);
            listBoxTags.Items.Insert(i + d, tag);
            listBoxTags.SelectedIndex = i + d;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            movetag(listBoxAvailableTags, listBoxTags);
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            movetag(listBoxTags, listBoxAvailableTags);
        }

        private void buttonUp_Click(object sender, EventArgs e)
        {
            shifttag(-1);
        }

        private void buttonDown_Click(object sender, EventArgs e)
        {
            shifttag(1);
        }
    }
}
