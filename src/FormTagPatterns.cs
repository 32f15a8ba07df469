/*
 * Takes the rows selected in the tags editor and either fills tag columns from parts of each
 * file's path or builds new file names from tag values, both driven by a pattern of literal text
 * and <ColumnName> placeholders. getrows copies the selected rows into two tables: dtoldrows stays
 * as the untouched originals and dtnewrows is recomputed by updatetags on each preview or save.
 * The preview checkbox switches the grid between the two tables. save pushes the differences back
 * into the editor's table or renames the files on disk, then stores the pattern in
 * Options.tagpatterns. Row i of both tables always corresponds to the i-th key of slrows.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Data;

namespace MusicPlayer
{
    public partial class FormTagPatterns : Form
    {
        /// <summary>
        /// Source editor; its dataTableFiles, grid, mmf and mfilestosave are read here and written
        /// back on save.
        /// </summary>
        FormTagsEditor formte;
        TagPatternsMode mode;
        /// <summary>
        /// Keys are editor row indices with null values, kept in ascending order, so position i
        /// maps copied row i back to its editor row.
        /// </summary>
        SortedList slrows = new SortedList();
        DataTable dtoldrows;
        DataTable dtnewrows;

        public FormTagPatterns(FormTagsEditor formte, TagPatternsMode mode)
        {
            InitializeComponent();

            this.formte = formte;
            this.Icon = Common.formmain.Icon;

            this.mode = mode;

            if (mode == TagPatternsMode.GetTags)
                this.Text = "Get tags from file paths";
            else
                this.Text = "Rename files";

            // Must run before any preview or save, since both index into the two tables and slrows
            // it fills.
            getrows();

            for (int i = 0; i < Options.tagpatterns.Count; i++)
                comboBoxPattern.Items.Add(Options.tagpatterns[i]);
        }

        void getrows()
        {
            // SelectedRows comes in selection order; the SortedList puts the indices in row order.
            for (int i = 0; i < formte.dataGridViewTags.SelectedRows.Count; i++)
                slrows.Add(formte.dataGridViewTags.SelectedRows[i].Index, null);

            // Clone copies only the schema, so both tables start empty with the editor's columns.
            dtoldrows = formte.dataTableFiles.Clone();
            dtoldrows.TableName = "OldRows";
            dtnewrows = dtoldrows.Clone();
            dtnewrows.TableName = "NewRows";

            // updatetags overwrites whole rows of dtnewrows, which would fail on any column the
            // editor's schema marks read-only.
            for (int i = 0; i < dtnewrows.Columns.Count; i++)
                dtnewrows.Columns[i].ReadOnly = false;

            for (int i = 0; i < slrows.Count; i++)
            {
                int ind = (int)slrows.GetKey(i);
                dtoldrows.Rows.Add(formte.dataTableFiles.Rows[ind].ItemArray);
                dtnewrows.Rows.Add(formte.dataTableFiles.Rows[ind].ItemArray);
            }

            dataGridViewTags.DataSource = dtoldrows;

            // Column 0 keeps its own position; the rest follow the editor's column order.
            for (int i = 1; i < dataGridViewTags.Columns.Count; i++)
                dataGridViewTags.Columns[i].DisplayIndex = formte.dataGridViewTags.Columns[i].DisplayIndex;

            removeautosort();
        }

        /// <summary>
        /// Without sorting, grid row positions stay equal to table row order, which the preview
        /// toggle relies on when it restores the current cell by row index.
        /// </summary>
        void removeautosort()
        {
            for (int i = 0; i < dataGridViewTags.Columns.Count; i++)
                dataGridViewTags.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void dataGridViewTags_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dataGridViewTags.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
        }

        /// <summary>
        /// Matches one pattern part against one path segment and adds each captured placeholder
        /// value to sl. Example: pattern "&lt;Artist&gt; - &lt;Title&gt;" with text "Foo - Bar"
        /// yields Artist "Foo", then "Bar" is left for Title. Literal text before the first
        /// placeholder is skipped, not checked.
        /// </summary>
        void gettextattributes(string pattern, string text, SortedList sl)
        {
            if (pattern == "")
                return;

            int state = 0;
            string str = "";
            string attrname = "";
            // The sentinel '<' closes the last literal or placeholder so the final pending value
            // is handled inside the loop.
            pattern += "<";
            for (int i = 0; i < pattern.Length; i++)
            {
                switch (state)
                {
                    case 0: // str

                        if (pattern[i] == '<')
                        {
                            if (str == "")
                            {
                                if (attrname != "")
                                {
                                    // The final placeholder takes all remaining text only at the
                                    // sentinel; two adjacent placeholders such as "<A><B>" end
                                    // matching without capturing either.
                                    if (i == pattern.Length - 1)
                                        sl.Add(attrname, text);
                                    return;
                                }
                            }
                            else
                            {
                                int j = text.IndexOf(str);
                                // A literal that does not occur stops the match; values already
                                // captured stay in sl.
                                if (j == -1)
                                    return;

                                if (attrname != "")
                                    sl.Add(attrname, text.Substring(0, j));

                                text = text.Remove(0, j + str.Length);
                            }

                            str = "";
                            attrname = "";

                            state = 1; // attrname
                        }
                        else
                            str += pattern[i];
                        break;

                    case 1: // attrname
                        if (pattern[i] == '>')
                            state = 0;
                        else
                            attrname += pattern[i];
                        break;
                }
            }
        }

        /// <summary>
        /// Walks the pattern parts from last to first against the file name and then each parent
        /// directory. Example: pattern "&lt;Artist&gt;\&lt;Title&gt;" and "C:\Music\Foo\Bar.mp3"
        /// give Title "Bar" and Artist "Foo".
        /// </summary>
        SortedList getattributes(string pattern, string filepath)
        {
            SortedList sl = new SortedList();

            if (filepath == "" || pattern == "")
                return sl;

            // The extension is removed so it never ends up inside the last captured value.
            filepath = filepath.Remove(filepath.Length - Path.GetExtension(filepath).Length);

            string[] patternparts = pattern.Split('\\');

            for (int i = patternparts.Length - 1; i >= 0; i--)
            {
                gettextattributes(patternparts[i], Path.GetFileName(filepath), sl);
                filepath = Path.GetDirectoryName(filepath);
                // GetDirectoryName returns null at the root, so a pattern with more parts than the
                // path stops there.
                if (filepath == null || filepath == "")
                    return sl;
            }

            return sl;
        }

        /// <summary>
        /// Builds the new full path from the file's directory, the filled pattern and the original
        /// extension; sl maps column names to row values.
        /// </summary>
        string renamefile(string pattern, SortedList sl, bool flreporterrors)
        {
            string filepath = sl["File"].ToString();
            string ext = Path.GetExtension(filepath);
            filepath = Path.GetDirectoryName(filepath) + "\\";
            string fname = "";
            int state = 0;
            string str = "";
            string attrname = "";
            for (int i = 0; i < pattern.Length; i++)
            {
                switch (state)
                {
                    case 0: // str

                        if (pattern[i] == '<')
                        {
                            fname += str;
                            str = "";
                            attrname = "";
                            state = 1; // attrname
                        }
                        else
                            str += pattern[i];
                        break;

                    case 1: // attrname
                        if (pattern[i] == '>')
                        {
                            object o = sl[attrname];
                            // Names with no matching column contribute nothing.
                            if (o != null)
                            {
                                string val = o.ToString();

                                if (attrname == "WM/TrackNumber")
                                {
                                    // One-digit track numbers are zero-padded, e.g. "7" becomes
                                    // "07", so names sort in track order.
                                    if (val.Length == 1)
                                        val = "0" + val;
                                }

                                fname += val;
                            }

                            state = 0;
                        }
                        else
                            attrname += pattern[i];
                        break;
                }
            }

            // A trailing unclosed "<Name" is dropped; only trailing literal text is appended.
            if (state == 0)
                fname += str;

            // Only reports; the name is still returned and used.
            checkfilename(fname, flreporterrors);

            return filepath + fname + ext;
        }

        void checkfilename(string fname, bool flreporterrors)
        {
            int i = fname.IndexOfAny(Path.GetInvalidFileNameChars());
            if (i == -1)
                return;

            if (flreporterrors)
                Common.addtoerrorlist("The file name " + fname + " has the illigal character '" + fname[i] + "'!");
        }

        /// <summary>
        /// With flreporterrors false, as for preview, bad names are not added to the error list.
        /// </summary>
        void updatetags(bool flreporterrors)
        {
            string pattern = comboBoxPattern.Text;

            // Starting each run from the originals keeps values from an earlier pattern from
            // lingering.
            for (int i = 0; i < dtnewrows.Rows.Count; i++)
                dtnewrows.Rows[i].ItemArray = dtoldrows.Rows[i].ItemArray;

            for (int i = 0; i < dtnewrows.Rows.Count; i++)
            {
                DataRow row = dtnewrows.Rows[i];
                if (mode == TagPatternsMode.GetTags)
                {
                    SortedList sl = getattributes(pattern, row["File"].ToString());
                    for (int j = 0; j < sl.Count; j++)
                    {
                        string key = sl.GetKey(j).ToString();
                        // Only captured names that match a column are written.
                        if (dtnewrows.Columns.Contains(key))
                            row[key] = sl.GetByIndex(j);
                    }
                }
                else
                {
                    SortedList sl = new SortedList();
                    for (int j = 0; j < dtnewrows.Columns.Count; j++)
                        sl.Add(dtnewrows.Columns[j].ColumnName, row[j]);

                    string newname = renamefile(pattern, sl, flreporterrors);
                    row["File"] = newname;
                }
            }
        }

        /// <summary>
        /// Any reported file name error aborts before anything is written to the editor or disk.
        /// </summary>
        void save()
        {
            updatetags(true);
            if (Common.errorlist != "")
            {
                Common.showerrorlist();
                return;
            }

            if (mode == TagPatternsMode.GetTags)
            {
                for (int i = 0; i < dtnewrows.Rows.Count; i++)
                {
                    DataRow row = formte.dataTableFiles.Rows[(int) slrows.GetKey(i)];
                    for (int j = 0; j < dtnewrows.Columns.Count; j++)
                    {
                        // Only changed cells are copied, and columns the editor keeps read-only
                        // are never written.
                        if (!Equals(dtnewrows.Rows[i][j], dtoldrows.Rows[i][j]) && !formte.dataTableFiles.Columns[j].ReadOnly)
                            row[j] = dtnewrows.Rows[i][j];
                    }
                }
            }
            else
            {
                // The editor locks File; it is unlocked just for this loop and locked again after
                // it.
                formte.dataTableFiles.Columns["File"].ReadOnly = false;

                toolStripStatusLabel1.Text = "Renaming files...";
                toolStripProgressBar1.Width = statusStrip1.Width - toolStripStatusLabel1.Width - 50;
                toolStripProgressBar1.Maximum = dtnewrows.Rows.Count;
                toolStripProgressBar1.Visible = true;

                // Lets the status strip repaint before the blocking rename loop.
                Application.DoEvents();

                for (int i = 0; i < dtnewrows.Rows.Count; i++)
                {
                    int rowindex = (int) slrows.GetKey(i);
                    DataRow row = formte.dataTableFiles.Rows[rowindex];
                    string oldname = dtoldrows.Rows[i]["File"].ToString();
                    string newname = dtnewrows.Rows[i]["File"].ToString();

                    if (newname != oldname)
                    {
                        // The editor row, cached name and save flag change only when the rename on
                        // disk succeeded.
                        if (Common.formmain.renamefile(oldname, newname))
                        {
                            row["File"] = newname;
                            formte.mmf[rowindex].name = Path.GetFileName(newname);
                            formte.mfilestosave[rowindex] = true;
                        }
                    }

                    toolStripProgressBar1.Value = i + 1;
                    Application.DoEvents();
                }

                formte.dataTableFiles.Columns["File"].ReadOnly = true;
                Common.showerrorlist();
            }

            // New patterns go to the front of the stored list.
            if (!Options.tagpatterns.Contains(comboBoxPattern.Text))
                Options.tagpatterns.Insert(0, comboBoxPattern.Text);

            DialogResult = DialogResult.OK;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            save();
        }

        private void checkBoxPreview_Click(object sender, EventArgs e)
        {
            // Rebinding the grid resets the current cell, so its position is restored afterwards.
            int col = dataGridViewTags.CurrentCell.ColumnIndex;
            int row = dataGridViewTags.CurrentCell.RowIndex;

            if (!checkBoxPreview.Checked)
                dataGridViewTags.DataSource = dtoldrows;
            else
            {
                updatetags(false);
                dataGridViewTags.DataSource = dtnewrows;
            }
            // The new DataSource regenerates the columns, so their order and sorting are set again.
            for (int i = 1; i < dataGridViewTags.Columns.Count; i++)
                dataGridViewTags.Columns[i].DisplayIndex = formte.dataGridViewTags.Columns[i].DisplayIndex;
            removeautosort();

            dataGridViewTags.CurrentCell = dataGridViewTags.Rows[row].Cells[col];
        }

        /// <summary>
        /// While previewing, the grid is bound to dtnewrows, so recomputing it refreshes the view
        /// as the user types.
        /// </summary>
        private void comboBoxPattern_TextUpdate(object sender, EventArgs e)
        {
            if (checkBoxPreview.Checked)
                updatetags(false);
        }

        private void comboBoxPattern_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete with the list open removes the highlighted pattern; this relies on the combo
            // items being in the same order as Options.tagpatterns.
            if (e.KeyCode == Keys.Delete)
            {
                if (comboBoxPattern.DroppedDown)
                {
                    int ind = comboBoxPattern.SelectedIndex;
                    if (ind == -1) return;
                    comboBoxPattern.Items.RemoveAt(ind);
                    Options.tagpatterns.RemoveAt(ind);
                }
            }
        }

        private void dataGridViewTags_ColumnHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Appends a placeholder for the clicked column, e.g. "<File>", to the current pattern.
            string v = "<" + dtoldrows.Columns[e.ColumnIndex].ColumnName + ">";
            comboBoxPattern.Text = comboBoxPattern.Text + v;

            if (checkBoxPreview.Checked)
                updatetags(false);
        }
    }
}
