/*
 * Shows the tags of a set of music files in an editable grid and writes back only what the user
 * changed. The constructor builds one column per tag in Options.tags and loads every file's tags
 * into dataTableFiles, the table the grid shows, and into dtoriginal, an untouched copy with the
 * same columns. Cut, copy, paste, delete, track numbering and case fixing all write cells through
 * setcellvalue. Saving compares each row with dtoriginal, sends the changed tags to the media
 * object and marks the file in mfilestosave. Closing queues the marked files on Common.smusicfiles
 * and stores the column order back into Options.tags.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Linq;

namespace MusicPlayer
{
    public class FormTagsEditor : Form
    {
        /// <summary>
        /// Files being edited; row i of dataTableFiles and of dtoriginal belongs to mmf[i], because
        /// rows are added in this order and the grid allows no row to be added or deleted.
        /// </summary>
        public MusicFile[] mmf;
        /// <summary>
        /// Set for file i by savechanges once its changed tags were passed to the media object;
        /// read in FormTagsEditor_FormClosing.
        /// </summary>
        public bool[] mfilestosave;
        /// <summary>
        /// Values as first loaded; savechanges compares by column index, so this table must keep
        /// the same columns in the same order as dataTableFiles.
        /// </summary>
        DataTable dtoriginal;

        private System.ComponentModel.IContainer components;
        public DataGridView dataGridViewTags;
        private DataSet dataSetTags;
        public DataTable dataTableFiles;
        private DataColumn dataColumn1;
        private ContextMenuStrip contextMenuStripTags;
        private ToolStripMenuItem cutToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonMakeTrackN;
        private ToolStripButton toolStripButtonFind;
        private ToolStripTextBox toolStripTextBoxFind;
        private ToolStripButton toolStripButtonSave;
        private DataGridViewTextBoxColumn fileDataGridViewTextBoxColumn;
        private ToolStripButton toolStripButtonGetTags;
        private ToolStripButton toolStripButtonRenameFiles;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem selectTagsToolStripMenuItem;
        private ToolStripButton toolStripButtonFixCase;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        private HelpProvider helpProvider1;

        /// <summary>
        /// The order matters: initcolumns needs the tables made by InitializeComponent, and getdata
        /// reads the tag index that addcolumn stores in each grid column's Tag.
        /// </summary>
        public FormTagsEditor(MusicFile[] mmf)
        {
            this.InitializeComponent();
            this.Icon = Common.formmain.Icon;

            this.mmf = mmf;
            mfilestosave = new bool[mmf.Length];
            for (int i = 0; i < mfilestosave.Length; i++) mfilestosave[i] = false;

            initcolumns();
            getdata();
        }

        /// <summary>
        /// Clone copies only the schema, so dtoriginal starts with the File column and no rows; the
        /// rename keeps it apart from Files, the table the grid binds to.
        /// </summary>
        void initcolumns()
        {
            dtoriginal = dataTableFiles.Clone();
            dtoriginal.TableName = "FilesOriginal";
            dataSetTags.Tables.Add(dtoriginal);

            for (int i = 0; i < Options.tags.Count; ++i) addcolumn(Options.tags[i]);
        }

        /// <summary>
        /// Adds the tag to both tables and the grid in one step, keeping them in line. The grid
        /// column's Name is the tag name, so Columns[tagname] finds it later, and Tag holds the tag
        /// index that mtags.getbyindex expects.
        /// </summary>
        void addcolumn(string name)
        {
            dataTableFiles.Columns.Add(name);
            dtoriginal.Columns.Add(name);

            DataGridViewColumn dgvc = new DataGridViewTextBoxColumn();
            dgvc.DataPropertyName = name;
            dgvc.HeaderText = name;
            dgvc.Name = name;
            dgvc.Tag = Tags.getnameix(name);
            
            dataGridViewTags.Columns.Add(dgvc);
        }

        /// <summary>
        /// Column 0 is the File path, so tags start at j = 1; grid column j matches table column j
        /// here because addcolumn adds to both in the same order. Missing tags stay DBNull, and
        /// dtoriginal gets the values through ItemArray, since one DataRow cannot belong to two
        /// tables.
        /// </summary>
        void getdata()
        {
            for (int i = 0; i < mmf.Length; ++i)
            {
                DataRow dr = dataTableFiles.NewRow();

                dr["File"] = mmf[i].folder.getabsolutepath(mmf[i].name);
                
                for (int j = 1; j < dataTableFiles.Columns.Count; ++j)
                {
                    if (mmf[i].mtags != null)
                    {
                        string s = mmf[i].mtags.getbyindex((int)dataGridViewTags.Columns[j].Tag);
                        if (s != null) dr[j] = s;
                    }
                }

                dataTableFiles.Rows.Add(dr);
                dtoriginal.Rows.Add(dr.ItemArray);
            }
        }

        /// <summary>
        /// Returns the selected cells sorted by row, then by on-screen column, using the key r *
        /// 100 + c: row 2, display column 3 gives 203, which sorts before row 3, column 0 (300).
        /// The ref outputs give the bounding box in row indexes and display indexes, and they stay
        /// -1 when nothing is selected.
        /// </summary>
        private DataGridViewCell[] orderselectedcells(ref int rmin, ref int rmax, ref int cmin, ref int cmax)
        {
            rmin = -1; rmax = -1; cmin = -1; cmax = -1;
            DataGridViewCell dgvc;
            int r, c;

            // first sort cells
            SortedList sl = new SortedList();
            for (int i = 0; i < dataGridViewTags.SelectedCells.Count; ++i)
            {
                dgvc = dataGridViewTags.SelectedCells[i];

                r = dgvc.RowIndex;
                c = dataGridViewTags.Columns[dgvc.ColumnIndex].DisplayIndex;

                sl.Add(r * 100 + c, dgvc);

                // find minimums and maximums
                if (r < rmin || rmin == -1) rmin = r;
                if (r > rmax || rmax == -1) rmax = r;
                if (c < cmin || cmin == -1) cmin = c;
                if (c > cmax || cmax == -1) cmax = c;
            }

            DataGridViewCell[] retval = new DataGridViewCell[sl.Count];
            for (int i = 0; i < sl.Count; ++i) retval[i] = (DataGridViewCell)sl.GetByIndex(i);

            return retval;
        }

        /// <summary>
        /// Builds one clipboard line per selected row, padding with tabs from cmin so the columns
        /// line up. With cmin = 1, cells at display columns 1 and 3 of one row give "A\t\tB", and a
        /// next row with only column 3 gives "\t\tC". The sorted order is what lets "r &gt;
        /// prevrow" start a new line.
        /// </summary>
        private void copyselected()
        {
            if (dataGridViewTags.SelectedCells.Count == 0) return;

            int rmin = -1, rmax = -1, cmin = -1, cmax = -1;
            DataGridViewCell[] dgvca = orderselectedcells(ref rmin, ref rmax, ref cmin, ref cmax);
            List<string> strl = new List<string>(); // strings to copy to clipboard

            int prevrow = -1, prevcolix = -1, nstr = -1;
            for (int i = 0; i < dgvca.Length; ++i)
            {
                int r = dgvca[i].RowIndex;
                int columnix = dataGridViewTags.Columns[dgvca[i].ColumnIndex].DisplayIndex;

                if (r > prevrow)
                {
                    strl.Add("");
                    prevrow = r;
                    prevcolix = cmin;
                    nstr = strl.Count - 1;
                }
                for (int j = prevcolix; j < columnix; ++j) strl[nstr] += "\t";
                strl[nstr] += dgvca[i].Value.ToString();
                prevcolix = columnix;
            }

            Common.copytoclipboard(strl.ToArray());
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyselected();
        }

        /// <summary>
        /// Flattens all lines into one list of values and drops empty fields, so "A\t\tB" yields
        /// just A and B and the row and column layout is lost.
        /// </summary>
        private string[] removetabs(string[] mstrings)
        {
            List<string> retvalar = new List<string>();
            for (int i = 0; i < mstrings.Length; ++i)
            {
                string[] vals = mstrings[i].Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                for (int j = 0; j < vals.Length; ++j) retvalar.Add(vals[j]);
            }
            return retvalar.ToArray();
        }

        /// <summary>
        /// Fills the selected cells in row-then-column order and cycles through the pasted values:
        /// two values pasted into five cells give A, B, A, B, A.
        /// </summary>
        private void pastetoselected()
        {
            if (dataGridViewTags.SelectedCells.Count == 0) return;

            string[] dataarray = removetabs(Common.getfromclipboard());
            if (dataarray.Length == 0) return;
            
            int rmin = -1, rmax = -1, cmin = -1, cmax = -1;
            DataGridViewCell[] dgvca = orderselectedcells(ref rmin, ref rmax, ref cmin, ref cmax);

            int dataix = 0;
            for (int i = 0; i < dgvca.Length; ++i)
            {
                setcellvalue(dgvca[i], dataarray[dataix]);

                ++dataix;
                if (dataix == dataarray.Length) dataix = 0;
            }
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pastetoselected();
        }

        /// <summary>
        /// Writes "" rather than DBNull; since savechanges compares ToString results, clearing a
        /// cell that was loaded empty does not count as a change.
        /// </summary>
        private void deleteselected()
        {
            if (dataGridViewTags.SelectedCells.Count == 0) return;

            for (int i = 0; i < dataGridViewTags.SelectedCells.Count; ++i)
                setcellvalue(dataGridViewTags.SelectedCells[i], "");
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteselected();
        }

        /// <summary>
        /// Copy must run first, or the clipboard would receive the emptied cells.
        /// </summary>
        private void cutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            copyselected();
            deleteselected();
        }

        /// <summary>
        /// Takes the first selected cell, in sorted order, whose value converts to a number, and
        /// works back to the number for row rmin; cells that fail to convert are skipped by the
        /// catch. With rows 4 to 7 selected and row 5 holding "3", initnum = 3 - (5 - 4) = 2, so
        /// the rows get 2, 3, 4, 5. With no number found, counting starts at 1, and results below 1
        /// are raised to 1. Numbers follow the row index, so a gap in the selection leaves a gap in
        /// the numbers.
        /// </summary>
        private void toolStripButtonMakeTrackN_Click(object sender, EventArgs e)
        {
            if (dataGridViewTags.SelectedCells.Count == 0) return;

            int rmin = -1, rmax = -1, cmin = -1, cmax = -1;
            DataGridViewCell[] dgvca = orderselectedcells(ref rmin, ref rmax, ref cmin, ref cmax);

            int initnum = 1;
            for (int i = 0; i < dgvca.Length; ++i)
            {
                try
                {
                    int n = Convert.ToInt32(dgvca[i].Value);
                    initnum = n - (dgvca[i].RowIndex - rmin);
                }
                catch { continue; }
                break;
            }
                
            if (initnum < 1) initnum = 1;
            for (int i = 0; i < dgvca.Length; ++i) setcellvalue(dgvca[i], Convert.ToString(initnum + dgvca[i].RowIndex - rmin));
        }

        /// <summary>
        /// Searches case-insensitively, row by row and column by column index, starting just after
        /// the last selected cell, meaning the greatest row and, within it, the greatest column.
        /// The selection is cleared first and there is no wrap-around, so when nothing more matches
        /// no cell stays selected. With nothing selected, the search starts at row 0, column 1.
        /// </summary>
        private void findintags()
        {
            string st = toolStripTextBoxFind.Text.ToLower();
            if (st == "") return;

            DataGridViewSelectedCellCollection dgvscc = dataGridViewTags.SelectedCells;

            // deselect all and find initial indexes
            int ri = 0;
            int ci = 0;

            if (dgvscc.Count > 0)
            {
                for (int i = 0; i < dgvscc.Count; ++i)
                {
                    if (dgvscc[i].RowIndex > ri) { ri = dgvscc[i].RowIndex; ci = dgvscc[i].ColumnIndex; }
                    else if (dgvscc[i].RowIndex == ri && dgvscc[i].ColumnIndex > ci) ci = dgvscc[i].ColumnIndex;
                    dgvscc[i].Selected = false;
                }
            }

            // j moves on every pass; on reaching the column count it goes back to 0 on the next
            // row, and the i check inside the if stops the final wrap from indexing past the last
            // row.
            for (int i = ri, j = ci+1; i < dataGridViewTags.Rows.Count; ++j)
            {
                if (j == dataGridViewTags.Columns.Count) { j = 0; ++i; }
                
                if (i < dataGridViewTags.Rows.Count && dataGridViewTags.Rows[i].Cells[j].Value.ToString().ToLower().Contains(st))
                {
                    dataGridViewTags.Rows[i].Cells[j].Selected = true;
                    dataGridViewTags.CurrentCell = dataGridViewTags.Rows[i].Cells[j];
                    break;
                }
            }
        }

        private void toolStripButtonFind_Click(object sender, EventArgs e)
        {
            findintags();
        }

        private void toolStripTextBoxFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter arrives as '\r', so pressing it in the text box runs the same search as the
            // Find button.
            if (e.KeyChar == '\r') findintags();
        }

        /// <summary>
        /// Sizes the progress bar to the free space on the status strip; each DoEvents lets the
        /// label and the bar repaint during the loop. For each row, every tag column whose text
        /// differs from dtoriginal at the same index becomes a name and value pair. Remote files
        /// and files with no media object go to the error list, and the file is marked in
        /// mfilestosave even when single tags fail. Errors are shown once at the end, and setting
        /// DialogResult closes the dialog.
        /// </summary>
        private void savechanges()
        {
            toolStripStatusLabel1.Text = "Saving tags...";
            toolStripProgressBar1.Width = statusStrip1.Width - toolStripStatusLabel1.Width - 50;
            toolStripProgressBar1.Maximum = dataTableFiles.Rows.Count;
            toolStripProgressBar1.Visible = true;
            Application.DoEvents();

            for (int i = 0; i < dataTableFiles.Rows.Count; ++i)
            {
                DataRow dr = dataTableFiles.Rows[i];
                List<string[]> changedtags = new List<string[]>();

                for (int j = 1; j < dataTableFiles.Columns.Count; ++j)
                {
                    if (dr[j].ToString() != dtoriginal.Rows[i][j].ToString()) changedtags.Add( new string[] { dataTableFiles.Columns[j].ColumnName, dr[j].ToString() } );
                }

                if (changedtags.Count > 0)
                {
                    string path = dr["File"].ToString();

                    if (Common.isfileremote(mmf[i].folder.path))
                    {
                        Common.addtoerrorlist("File " + path + " is remote!");
                    }
                    else
                    {
                        WMPLib.IWMPMedia3 wmpm = Common.getfilemedia(path);
                        if (wmpm == null)
                        {
                            Common.addtoerrorlist("Problem with file " + path + "!");
                        }
                        else
                        {
                            for (int j = 0; j < changedtags.Count; ++j)
                            {
                                if (!Tags.setvalue(wmpm, changedtags[j][0], changedtags[j][1])) Common.addtoerrorlist("Problem with tag (" + path + " ; " + changedtags[j][0] + " ; " + changedtags[j][1] + ")");
                            }
                            mfilestosave[i] = true;
                        }
                    }
                }

                toolStripProgressBar1.Value = i + 1;
                Application.DoEvents();
            }

            Common.showerrorlist();
            DialogResult = DialogResult.OK;
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            savechanges();
        }

        /// <summary>
        /// Both pattern buttons return unless at least one whole row is selected, not just single
        /// cells.
        /// </summary>
        private void toolStripButtonGetTags_Click(object sender, EventArgs e)
        {
            if (dataGridViewTags.SelectedRows.Count == 0) return;

            FormTagPatterns fp = new FormTagPatterns(this, TagPatternsMode.GetTags);
            fp.ShowDialog();
        }

        private void toolStripButtonRenameFiles_Click(object sender, EventArgs e)
        {
            if (dataGridViewTags.SelectedRows.Count == 0) return;

            FormTagPatterns fp = new FormTagPatterns(this, TagPatternsMode.RenameFiles);
            fp.ShowDialog();
        }

        /// <summary>
        /// Lists every known tag not yet shown as available, and the shown tags in display order
        /// without the File column. After OK, tags left in the available list are removed from the
        /// grid and both tables together, then newly chosen tags are added and filled from each
        /// file's tags.
        /// </summary>
        private void selectTagsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormTagSelection ftagsel = new FormTagSelection();
            for (int i = 0; i < Tags.slnames.Count; ++i)
            {
                string tagname = Tags.slnames.GetKey(i).ToString();
                if (!dataTableFiles.Columns.Contains(tagname)) ftagsel.listBoxAvailableTags.Items.Add(tagname);
            }
            // Mono's GetFirstColumn/GetNextColumn always return null, so columns are sorted here.
            foreach (DataGridViewColumn dgvc in dataGridViewTags.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                if (dgvc.Index != 0) ftagsel.listBoxTags.Items.Add(dgvc.DataPropertyName);
            }

            if (ftagsel.ShowDialog() != DialogResult.OK) return;

            toolStripStatusLabel1.Text = "Organizing tags...";
            Application.DoEvents();
            dataGridViewTags.SuspendLayout();

            for (int i = 0; i < ftagsel.listBoxAvailableTags.Items.Count; ++i)
            {
                string tagname = ftagsel.listBoxAvailableTags.Items[i].ToString();
                if (dataGridViewTags.Columns.Contains(tagname))
                {
                    dataGridViewTags.Columns.Remove(tagname);
                    dataTableFiles.Columns.Remove(tagname);
                    dtoriginal.Columns.Remove(tagname);
                }
            }
            // Mono keeps each grid column on its old table column position until bound again.
            dataGridViewTags.DataMember = "";
            dataGridViewTags.DataMember = "Files";

            for (int i = 0; i < ftagsel.listBoxTags.Items.Count; ++i)
            {
                string tagname = ftagsel.listBoxTags.Items[i].ToString();

                if (!dataGridViewTags.Columns.Contains(tagname))
                {
                    addcolumn(tagname);
                    
                    // Index stored by addcolumn just above.
                    int tagix = (int)dataGridViewTags.Columns[tagname].Tag;
                    for (int j = 0; j < mmf.Length; ++j)
                    {
                        if (mmf[j].mtags != null) // get tags
                        {
                            string s = mmf[j].mtags.getbyindex(tagix);
                            // Writing the same value into dtoriginal keeps a newly added column
                            // from looking changed on save.
                            if (s != null) { dataTableFiles.Rows[j][tagname] = s; dtoriginal.Rows[j][tagname] = s; }
                        }
                    }
                }
            }

            // Each tag, last first, goes right after File; through 0 because Mono shifts no other column.
            for (int i = ftagsel.listBoxTags.Items.Count - 1; i >= 0; --i)
            {
                // With tags Artist, Album, Album is placed at 1 first, then Artist takes 1 and
                // pushes Album to 2, leaving the chosen order after File.
                DataGridViewColumn dgvc = dataGridViewTags.Columns[ftagsel.listBoxTags.Items[i].ToString()];
                dgvc.DisplayIndex = 0;
                dgvc.DisplayIndex = 1;
            }

            dataGridViewTags.ResumeLayout();
            dataGridViewTags.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
            toolStripStatusLabel1.Text = "";
        }

        /// <summary>
        /// Runs on every close, also without saving. Only files marked by savechanges are queued,
        /// with their tags dropped; Options.tags is then rebuilt from the display order without the
        /// File column, so initcolumns restores this layout next time.
        /// </summary>
        private void FormTagsEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < mfilestosave.Length; ++i)
            {
                if (mfilestosave[i])
                {
                    mmf[i].mtags = null; // need to reload tags eventually
                    Common.smusicfiles.Push(mmf[i]);
                    ++Common.brsmusicfiles;
                }
            }

            Options.tags.Clear();
            foreach (DataGridViewColumn dgvc in dataGridViewTags.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
            {
                if (dgvc.Index != 0) Options.tags.Add(dgvc.DataPropertyName);
            }
        }

        /// <summary>
        /// Two states: state 0 waits for a letter and makes it upper case, state 1 makes letters
        /// lower case until a space. "hELLO wORLD-x" becomes "Hello World-x", and since only a
        /// space resets, "3rd" becomes "3Rd".
        /// </summary>
        string fixcase(string st)
        {
            int fixstate = 0;
            StringBuilder sb = new StringBuilder(st);

            for (int i = 0; i < sb.Length; ++i)
            {
                switch (fixstate)
                {
                    case 0: if (Char.IsLetter(sb[i])) { sb[i] = Char.ToUpper(sb[i]); fixstate = 1; } break;
                    case 1: if (sb[i] == ' ') fixstate = 0; else sb[i] = Char.ToLower(sb[i]); break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Applies to every selected cell; cells in the read-only File column are left alone by
        /// setcellvalue.
        /// </summary>
        private void toolStripButtonFixCase_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dataGridViewTags.SelectedCells.Count; ++i)
                setcellvalue(dataGridViewTags.SelectedCells[i], fixcase(dataGridViewTags.SelectedCells[i].Value.ToString()));
        }

        /// <summary>
        /// Returns without change for read-only grid columns, which protects the File path from
        /// every edit command.
        /// </summary>
        void setcellvalue(DataGridViewCell vc, object value)
        {
            if (dataGridViewTags.Columns[vc.ColumnIndex].ReadOnly) return;
            // An open edit (Mono opens one on a right click) would later write its old text back.
            dataGridViewTags.EndEdit();
            vc.Value = value;
        }

        /// <summary>
        /// Sizing after Shown measures the cells once getdata has filled them.
        /// </summary>
        private void FormTagsEditor_Shown(object sender, EventArgs e)
        {
            dataGridViewTags.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid binds to the Files table with AutoGenerateColumns off, so it shows only the
        /// File column declared here and the columns added by addcolumn.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTagsEditor));
            this.dataGridViewTags = new DataGridView();
            this.fileDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.contextMenuStripTags = new ContextMenuStrip(this.components);
            this.cutToolStripMenuItem = new ToolStripMenuItem();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.pasteToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.selectTagsToolStripMenuItem = new ToolStripMenuItem();
            this.dataSetTags = new DataSet();
            this.dataTableFiles = new DataTable();
            this.dataColumn1 = new DataColumn();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonSave = new ToolStripButton();
            this.toolStripButtonGetTags = new ToolStripButton();
            this.toolStripButtonRenameFiles = new ToolStripButton();
            this.toolStripButtonMakeTrackN = new ToolStripButton();
            this.toolStripButtonFixCase = new ToolStripButton();
            this.toolStripButtonFind = new ToolStripButton();
            this.toolStripTextBoxFind = new ToolStripTextBox();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripProgressBar1 = new ToolStripProgressBar();
            this.helpProvider1 = new HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTags)).BeginInit();
            this.contextMenuStripTags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFiles)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTags
            // 
            this.dataGridViewTags.AllowUserToAddRows = false;
            this.dataGridViewTags.AllowUserToDeleteRows = false;
            this.dataGridViewTags.AllowUserToOrderColumns = true;
            this.dataGridViewTags.AllowUserToResizeRows = false;
            this.dataGridViewTags.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dataGridViewTags.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridViewTags.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTags.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTags.Columns.AddRange(new DataGridViewColumn[] {
            this.fileDataGridViewTextBoxColumn});
            this.dataGridViewTags.ContextMenuStrip = this.contextMenuStripTags;
            this.dataGridViewTags.DataMember = "Files";
            this.dataGridViewTags.DataSource = this.dataSetTags;
            this.dataGridViewTags.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewTags.Name = "dataGridViewTags";
            // 18, not 17: at 17 Mono draws no text in the cells.
            this.dataGridViewTags.RowTemplate.Height = 18;
            this.dataGridViewTags.Size = new System.Drawing.Size(719, 300);
            this.dataGridViewTags.TabIndex = 0;
            // 
            // fileDataGridViewTextBoxColumn
            // 
            this.fileDataGridViewTextBoxColumn.DataPropertyName = "File";
            this.fileDataGridViewTextBoxColumn.HeaderText = "File";
            this.fileDataGridViewTextBoxColumn.Name = "fileDataGridViewTextBoxColumn";
            this.fileDataGridViewTextBoxColumn.ReadOnly = true;
            this.fileDataGridViewTextBoxColumn.Width = 5;
            // 
            // contextMenuStripTags
            // 
            this.contextMenuStripTags.Items.AddRange(new ToolStripItem[] {
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectTagsToolStripMenuItem});
            this.contextMenuStripTags.Name = "contextMenuStripTags";
            this.contextMenuStripTags.Size = new System.Drawing.Size(151, 120);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.X)));
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.ShortcutKeys = ((Keys)((Keys.Control | Keys.V)));
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = Keys.Delete;
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
            // 
            // selectTagsToolStripMenuItem
            // 
            this.selectTagsToolStripMenuItem.Name = "selectTagsToolStripMenuItem";
            this.selectTagsToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.selectTagsToolStripMenuItem.Text = "Select tags";
            this.selectTagsToolStripMenuItem.Click += new EventHandler(this.selectTagsToolStripMenuItem_Click);
            // 
            // dataSetTags
            // 
            this.dataSetTags.DataSetName = "NewDataSet";
            this.dataSetTags.Tables.AddRange(new DataTable[] {
            this.dataTableFiles});
            // 
            // dataTableFiles
            // 
            this.dataTableFiles.Columns.AddRange(new DataColumn[] {
            this.dataColumn1});
            this.dataTableFiles.TableName = "Files";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "File";
            this.dataColumn1.ReadOnly = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripButtonGetTags,
            this.toolStripButtonRenameFiles,
            this.toolStripButtonMakeTrackN,
            this.toolStripButtonFixCase,
            this.toolStripButtonFind,
            this.toolStripTextBoxFind});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(719, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonSave.Text = "Save";
            this.toolStripButtonSave.ToolTipText = "Saves any changes to the tags";
            this.toolStripButtonSave.Click += new EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripButtonGetTags
            // 
            this.toolStripButtonGetTags.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonGetTags.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGetTags.Image")));
            this.toolStripButtonGetTags.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonGetTags.Name = "toolStripButtonGetTags";
            this.toolStripButtonGetTags.Size = new System.Drawing.Size(124, 22);
            this.toolStripButtonGetTags.Text = "Get tags from file paths";
            this.toolStripButtonGetTags.ToolTipText = "Gets the tags for the selected files from their file paths using a specified pattern";
            this.toolStripButtonGetTags.Click += new EventHandler(this.toolStripButtonGetTags_Click);
            // 
            // toolStripButtonRenameFiles
            // 
            this.toolStripButtonRenameFiles.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonRenameFiles.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRenameFiles.Image")));
            this.toolStripButtonRenameFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRenameFiles.Name = "toolStripButtonRenameFiles";
            this.toolStripButtonRenameFiles.Size = new System.Drawing.Size(72, 22);
            this.toolStripButtonRenameFiles.Text = "Rename files";
            this.toolStripButtonRenameFiles.ToolTipText = "Renames the selected files using their tags and a specified pattern";
            this.toolStripButtonRenameFiles.Click += new EventHandler(this.toolStripButtonRenameFiles_Click);
            // 
            // toolStripButtonMakeTrackN
            // 
            this.toolStripButtonMakeTrackN.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonMakeTrackN.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMakeTrackN.Image")));
            this.toolStripButtonMakeTrackN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMakeTrackN.Name = "toolStripButtonMakeTrackN";
            this.toolStripButtonMakeTrackN.Size = new System.Drawing.Size(74, 22);
            this.toolStripButtonMakeTrackN.Text = "Make track #";
            this.toolStripButtonMakeTrackN.ToolTipText = "Makes sequential track numbers for the selected tags";
            this.toolStripButtonMakeTrackN.Click += new EventHandler(this.toolStripButtonMakeTrackN_Click);
            // 
            // toolStripButtonFixCase
            // 
            this.toolStripButtonFixCase.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFixCase.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFixCase.Image")));
            this.toolStripButtonFixCase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFixCase.Name = "toolStripButtonFixCase";
            this.toolStripButtonFixCase.Size = new System.Drawing.Size(50, 22);
            this.toolStripButtonFixCase.Text = "Fix case";
            this.toolStripButtonFixCase.ToolTipText = "Fixes the case of the selected tags";
            this.toolStripButtonFixCase.Click += new EventHandler(this.toolStripButtonFixCase_Click);
            // 
            // toolStripButtonFind
            // 
            this.toolStripButtonFind.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFind.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFind.Image")));
            this.toolStripButtonFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFind.Name = "toolStripButtonFind";
            this.toolStripButtonFind.Size = new System.Drawing.Size(31, 22);
            this.toolStripButtonFind.Text = "Find";
            this.toolStripButtonFind.ToolTipText = "Finds the next tag containing the string in the next text box";
            this.toolStripButtonFind.Click += new EventHandler(this.toolStripButtonFind_Click);
            // 
            // toolStripTextBoxFind
            // 
            this.toolStripTextBoxFind.BorderStyle = BorderStyle.FixedSingle;
            this.toolStripTextBoxFind.Name = "toolStripTextBoxFind";
            this.toolStripTextBoxFind.Size = new System.Drawing.Size(100, 25);
            // Mono sizes a tool strip text box by its text, so an empty one would have no width.
            this.toolStripTextBoxFind.TextBox.MinimumSize = new System.Drawing.Size(100, 0);
            this.toolStripTextBoxFind.ToolTipText = "The string to find in the tags";
            this.toolStripTextBoxFind.KeyPress += new KeyPressEventHandler(this.toolStripTextBoxFind_KeyPress);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 331);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(719, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Style = ProgressBarStyle.Continuous;
            this.toolStripProgressBar1.Visible = false;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "musicplayer.chm";
            // 
            // FormTagsEditor
            // 
            this.ClientSize = new System.Drawing.Size(719, 353);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dataGridViewTags);
            this.Controls.Add(this.toolStrip1);
            this.helpProvider1.SetHelpKeyword(this, "tags editor form.htm");
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FormTagsEditor";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "Tags editor";
            this.WindowState = FormWindowState.Maximized;
            this.Shown += new EventHandler(this.FormTagsEditor_Shown);
            this.FormClosing += new FormClosingEventHandler(this.FormTagsEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTags)).EndInit();
            this.contextMenuStripTags.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetTags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableFiles)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
