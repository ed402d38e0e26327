/*
 * Runs a DataGridView whose cells hold no data of their own: each value is read from protocolTable
 * when the grid asks for it and written back through valuePush. The grid keeps only a row count
 * and, in each row's Tag, a cached height. initialiseControl sets the style first, then LoadData
 * loads the columns and adds as many grid rows as ReLoadRow reports. Every insert writes to
 * protocolTable, calls ReLoadRow, then adds the same number of grid rows at the same index so grid
 * and table indexes stay equal. Delete removes the grid rows, then the table rows, and finishes
 * with gridUpdate to drop cached heights and repaint.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.OpcjeTabel;
using SharedTools;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Base of every measurement table: a virtual-mode grid over protocolTable, the side panels and
    /// the row operations that the ribbon and the context menu call.
    /// </summary>
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Must be set before initialiseControl runs; the grid's event handlers check it for null
        /// because they can fire before that.
        /// </summary>
        public ProtocolTableBase protocolTable;
        protected warunkiOgolne kontrolkaWarunkowOgolnych;
        protected classPunktyPomiarowe.enumFiltryPunktowPomirowych filtrPunktowPomiarowych;
        protected Control sumUpControlTop;
        protected Control sumUpControlBottom;
        /// <summary>
        /// Scales the cell font (8.25 pt times zoom) and column widths. Widths are saved divided by
        /// zoom, so a 150 px column at zoom 1.5 is stored as 100.
        /// </summary>
        protected float zoom = 1;
        /// <summary>
        /// Set through ColumnRowInfoEnable; when false, RowPostPaint draws no marks in the row
        /// headers.
        /// </summary>
        private bool showRowInfo = true;

        public parentTableForm()
        {
            InitializeComponent();
            // Mono raises CellMouseDown for cells only, never for a row header, so the switch to
            // full-row selection there is made on MouseDown, which Mono raises before it selects.
            dataGridView.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left && dataGridView.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.RowHeader) dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect; };
        }

        /// <summary>
        /// Called by each table's constructor once protocolTable is set: loads columns, rows and
        /// the top panel, takes the meter and schematic data and shows the ribbon's table tab.
        /// </summary>
        protected void initialiseControl()
        {
            // Copies the table's type, tree id and title into the fields the base control uses;
            // the title also becomes the top panel's heading.
            _TableTyp = protocolTable.TypProtokolu;
            _treeID = (int)protocolTable.TREk_1_ID;
            _label = protocolTable.ProtocolTitle;
            PanelGorny.ValuesPrimary.Heading = _label;
            // Styling comes before LoadData because row heights are computed from
            // DefaultCellStyle.Font.Height, so the font must already be scaled.
            SetStylDataGridView();
            LoadData();
            LoadPanelGorny();
            ColumnRowInfoEnable(Program.bazaDanych.userProgramSetting.showInfoRowEnable);
            ZalogujSieJakoOdbiorcaDanych();
            // Undoes the data-receiver registration made just above when this control is disposed.
            this.Disposed += delegate { WylogujSieJakoOdbiorcaDanych(); };
            Program.mainForm.ShowZakladkaEditProtocolTable(this);
        }

        /// <summary>
        /// Also reads the texts of the cells' right-click menu, from the section named by its Tag.
        /// </summary>
        public override void ReloadLang()
        {
            base.ReloadLang();
            Program.interfaceLang.ReadKryptonContextMenu(parentTableFormDataGridViewcontextMenu);
        }

        public override void UpdateColumnListAndConfig()
        {
            // Columns are built with the current zoom; their Tag holds the ColumnSetup that the
            // value, formatting and width handlers read.
            Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, protocolTable, zoom);
            // ReLoadRow returns the table's row count, and the grid gets exactly that many rows;
            // their values arrive later through CellValueNeeded.
            int count = protocolTable.ReLoadRow();
            if (count > 0)
                dataGridView.Rows.Add(count);
        }

        public override void LoadData()
        {
            // Saves the current cell as (column, row). With no current cell it saves (-1, 0),
            // which makes SetCurrentRow fall back to the first visible column of row 0.
            Point cell = dataGridView.CurrentCell == null ? new Point(-1, 0) : new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            dataGridView.SuspendLayout();
            UpdateColumnListAndConfig();
            // The saved row is clamped to the new count: if row 12 was current and the table now
            // has 10 rows, row 9 becomes current.
            if (dataGridView.Rows.Count > 0)
                SetCurrentRow(Math.Min(cell.Y, dataGridView.Rows.Count - 1), cell.X);
            gridUpdate();
            dataGridView.ResumeLayout();
        }

        protected void SetStylDataGridView()
        {
            // For example, a zoom of 2 gives 16.5 pt. The header font shares this size, and
            // wrapping lets multi-line values grow rows instead of being cut off.
            Font font = new Font(this.Font.FontFamily, 8.25f * zoom);
            dataGridView.DefaultCellStyle.Font = font;
            dataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersDefaultCellStyle.Font = font;
            dataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        /// <summary>
        /// Row heights are cached in each row's Tag (RowSetup); this drops them and repaints.
        /// </summary>
        protected void gridUpdate()
        {
            // Covers every row. RecalculateRowHeight clamps the range, so an empty grid does
            // nothing.
            RecalculateRowHeight(0, dataGridView.Rows.Count);
            dataGridView.Invalidate();
        }

        protected void RecalculateRowHeight(int row, int count)
        {
            // The range is clamped to the rows that exist: row 8 with count 5 in a 10-row grid
            // handles rows 8 and 9 only.
            for (int i = row; i < row + count && i < dataGridView.Rows.Count; i++)
            {
                // Clearing Tag makes the next RowHeightInfoNeeded measure the row again instead of
                // reusing the cached RowSetup.
                dataGridView.Rows[i].Tag = null;
                dataGridView.UpdateRowHeightInfo(i, false);
            }
        }

        private void kryptonDataGridView1_RowHeightInfoNeeded(object sender, DataGridViewRowHeightInfoNeededEventArgs e)
        {
            // Skips requests that come before protocolTable is set or for indexes the grid no
            // longer has.
            if (protocolTable == null || e.RowIndex >= dataGridView.Rows.Count)
                return;
            RowSetup setup = dataGridView.Rows[e.RowIndex].Tag as RowSetup;
            if (setup == null)
            {
                // One text line per '\n' in the tallest visible cell.
                int lines = 1;
                foreach (DataGridViewColumn column in dataGridView.Columns)
                    if (column.Visible)
                        lines = Math.Max(lines, (protocolTable.ValueNeed(e.RowIndex, column.Name) ?? "").ToString().Split('\n').Length);
                // A null value counts as one line. Example: a tallest cell of "a\nb\nc" gives 3
                // lines; with a font height of 13 the row is 3 × 13 + 6 = 45 px.
                setup = new RowSetup(lines * dataGridView.DefaultCellStyle.Font.Height + 6);
                dataGridView.Rows[e.RowIndex].Tag = setup;
            }
            e.Height = setup.referedHeight;
        }

        protected virtual void kryptonDataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (protocolTable == null)
                return;
            // The column's ColumnSetup, not its index, tells protocolTable which field to return.
            e.Value = protocolTable.ValueNeed(e.RowIndex, (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag);
        }

        protected virtual void kryptonDataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // An emptied cell is stored as an empty string, not null. Text that decimal.TryParse
            // rejects in the current culture is stored exactly as typed.
            object wartosc = e.Value == null ? "" : e.Value;
            decimal liczba;
            ColumnSetup column = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
            // Numbers are typed in the column's prefix and stored in the base unit.
            if (decimal.TryParse(wartosc.ToString(), out liczba))
                wartosc = LocalBraroraUnit.ConvertFromTo(liczba, column.prefix, EnumPrefix.NaN);
            valuePush(e.RowIndex, column.columnName, wartosc);
        }

        /// <summary>
        /// Writes one cell as one undo step.
        /// </summary>
        public void valuePush(int row, string columnName, object value)
        {
            // The undo label comes from the Undo/editCell text with %1% replaced by the new value.
            // After the write, only this row's height is measured again, and Refresh repaints at
            // once.
            protocolTable.ValuePush(row, columnName, value, Program.interfaceLang.ReadString("Undo", "editCell", "editCell").Replace("%1%", Convert.ToString(value)));
            RecalculateRowHeight(row, 1);
            dataGridView.Refresh();
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // This reverses the conversion in CellValuePushed. Only decimal values in columns with
            // a ColumnSetup are shown in the column's prefix and rounded; other values use the
            // grid's default formatting.
            ColumnSetup column = dataGridView.Columns[e.ColumnIndex].Tag as ColumnSetup;
            if (column != null && e.Value is decimal)
            {
                e.Value = LocalBraroraUnit.ConvertFromTo((decimal)e.Value, EnumPrefix.NaN, column.prefix, column.round);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// A title row is drawn as one band across the row showing its symbol and title.
        /// </summary>
        private void kryptonDataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Negative row indexes are the column headers, which keep the default painting.
            if (protocolTable == null || e.RowIndex < 0)
                return;
            // Row-header cells go to PaintNaglowekWiersza so derived tables can draw their own
            // headers; the default there paints every part.
            if (e.ColumnIndex < 0)
            {
                PaintNaglowekWiersza(dataGridView, e);
                e.Handled = true;
                return;
            }
            // Ordinary rows return here without setting Handled, so the grid paints them normally.
            if (protocolTable.GetRowType(e.RowIndex) != ProtocolTableBase.rowType.TitleRow)
                return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            // The text is laid out across the whole row's display rectangle. Each cell clips the
            // drawing to its own bounds, so the cells' pieces join into one continuous string.
            Rectangle row = dataGridView.GetRowDisplayRectangle(e.RowIndex, false);
            // Symbol and title are joined by a space and trimmed: "A" and "Circuit" give "A
            // Circuit", and an empty symbol leaves just the title.
            string text = (protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnSymbol) + " " +
                protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnTitleText)).Trim();
            // A selected title row uses the selection colours. Otherwise the background matches
            // the column headers so the row reads as a band.
            using (SolidBrush back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : dataGridView.ColumnHeadersDefaultCellStyle.BackColor))
            using (SolidBrush fore = new SolidBrush(selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor))
            using (Font bold = new Font(e.CellStyle.Font, FontStyle.Bold))
            {
                e.Graphics.SetClip(e.CellBounds);
                e.Graphics.FillRectangle(back, e.CellBounds);
                e.Graphics.DrawString(text, bold, fore, new RectangleF(row.X + 2, row.Y + 2, row.Width - 4, row.Height - 4));
                // A gray line along each cell's bottom edge separates the band from the row below.
                e.Graphics.DrawLine(Pens.Gray, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                // Removes the cell clip so later painting on the same Graphics is not limited to
                // this cell.
                e.Graphics.ResetClip();
            }
            e.Handled = true;
        }

        protected virtual void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
        }

        /// <summary>
        /// Marks in the row header a row that came from a meter or schematic (blue) or has a
        /// warning (red).
        /// </summary>
        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // No marks are drawn when they are switched off, when there is no table, or when row
            // headers are hidden.
            if (!showRowInfo || protocolTable == null || !dataGridView.RowHeadersVisible)
                return;
            // Two 5 × 5 squares sit near the top-left of the header; the second is 7 px lower (y +
            // 2 and y + 9), so both can show at once.
            Rectangle header = new Rectangle(e.RowBounds.X + 2, e.RowBounds.Y + 2, 5, 5);
            if (protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnRowInfo).ToString().Length > 0)
                e.Graphics.FillRectangle(Brushes.SteelBlue, header);
            header.Offset(0, 7);
            if (protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi).ToString().Length > 0)
                e.Graphics.FillRectangle(Brushes.Red, header);
        }

        public void ColumnRowInfoEnable(bool enable)
        {
            showRowInfo = enable;
            dataGridView.Invalidate();
        }

        private void kryptonDataGridView1_Paint(object sender, PaintEventArgs e)
        {
            // The hint is drawn only for an empty table that already has columns, centred in the
            // grid's display area.
            if (dataGridView.Rows.Count > 0 || dataGridView.Columns.Count == 0)
                return;
            TextRenderer.DrawText(e.Graphics, Program.interfaceLang.ReadString("parentTableForm", "emptyTable", "emptyTable"), dataGridView.Font,
                dataGridView.DisplayRectangle, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            ColumnSetup column = e.Column.Tag as ColumnSetup;
            if (column == null || protocolTable == null)
                return;
            // The width is stored divided by zoom, so after a rebuild at another zoom LoadColumns
            // can scale it again.
            column.width = Convert.ToInt32(e.Column.Width / zoom);
            Program.protokol.ustawienia.SetColumnWidth(protocolTable.TypProtokolu, column);
        }

        private void parentTableForm_Resize(object sender, EventArgs e)
        {
            // The side panel takes at most a third of the table's width.
            sideGroupHeaderPanel.Width = Math.Min(sideGroupHeaderPanel.PreferredSize.Width, Width / 3);
        }

        private void SetCurrentRow(int row, int column)
        {
            // A column that is out of range or hidden is replaced by the first visible one. With
            // no visible column, the current cell stays as it was.
            if (column < 0 || column >= dataGridView.Columns.Count || !dataGridView.Columns[column].Visible)
            {
                DataGridViewColumn first = dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
                if (first == null)
                    return;
                column = first.Index;
            }
            // The row must exist; each caller clamps it to Rows.Count - 1 or has just added it.
            dataGridView.CurrentCell = dataGridView.Rows[row].Cells[column];
        }

        private int CurrentColumn
        {
            // -1 when nothing is current; SetCurrentRow then picks the first visible column.
            get { return dataGridView.CurrentCell == null ? -1 : dataGridView.CurrentCell.ColumnIndex; }
        }

        /// <summary>
        /// Writes the rows at rowIndex (at the end when rowIndex is past the last row) and adds as
        /// many grid rows there.
        /// </summary>
        private void InsertRows(int rowIndex, List<Dictionary<string, object>> rows, string undo)
        {
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            // The column is saved before any rows change so the cursor stays in the same column
            // after the insert.
            int column = CurrentColumn;
            // An index at or past the end appends. rowIndex is then clamped, so 50 in a 10-row
            // grid becomes 10.
            if (rowIndex >= dataGridView.Rows.Count)
            {
                protocolTable.AddDataRowToEnd(rows, undo);
                rowIndex = dataGridView.Rows.Count;
            }
            else
                protocolTable.InsertDataRow(null, rows, undo);
            // The table is reloaded before grid rows are added so that CellValueNeeded for the new
            // rows reads the new data.
            protocolTable.ReLoadRow();
            // Inserting rows.Count grid rows at the same index keeps each grid index equal to its
            // table row index.
            if (rowIndex >= dataGridView.Rows.Count)
                dataGridView.Rows.Add(rows.Count);
            else
                dataGridView.Rows.Insert(rowIndex, rows.Count);
            // The first inserted row becomes current.
            SetCurrentRow(rowIndex, column);
            gridUpdate();
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private string UndoAddRows(int count)
        {
            return Program.interfaceLang.ReadString("Undo", "AddNewRow", "AddNewRow").Replace("%1%", count.ToString());
        }

        public virtual void AddNewDataRowInEndTable(int count)
        {
            // Each variant below generates its defaults with the general conditions from
            // GetWarunkiOgolne, then sends them through InsertRows.
            InsertRows(dataGridView.Rows.Count, protocolTable.GenerateDefaultDataToNewRowOnEnd(count, GetWarunkiOgolne()), UndoAddRows(count));
        }

        public void AddNewDataRowAfterCurrentRow(int count)
        {
            // With no current cell, "after the current row" means the end of the table.
            if (dataGridView.CurrentCell == null)
                AddNewDataRowInEndTable(count);
            else
                AddNewDataRowAfterAreaRow(count, dataGridView.CurrentCell.RowIndex);
        }

        protected void AddNewDataRowAfterAreaRow(int count, int rowIndex)
        {
            // After the last row, end-of-table defaults are used: in a 10-row grid, rowIndex 9
            // goes to AddNewDataRowInEndTable.
            if (rowIndex >= dataGridView.Rows.Count - 1)
                AddNewDataRowInEndTable(count);
            else
                InsertRows(rowIndex + 1, protocolTable.GenerateDefaultDataToNewDataRowAfter(rowIndex, count, GetWarunkiOgolne()), UndoAddRows(count));
        }

        public void AddNewDataRowBeforeCurrentRow(int count)
        {
            AddNewDataRowBeforeCurrentRow(count, null, false);
        }

        /// <summary>
        /// Inserts count rows before the current row. The given data fill the new rows; when they
        /// are the main data they also replace the defaults.
        /// </summary>
        public virtual void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            // With no current cell the index equals Rows.Count, which selects end-of-table
            // defaults and an append.
            int rowIndex = dataGridView.CurrentCell == null ? dataGridView.Rows.Count : dataGridView.CurrentCell.RowIndex;
            List<Dictionary<string, object>> rows = rowIndex >= dataGridView.Rows.Count ?
                protocolTable.GenerateDefaultDataToNewRowOnEnd(count, GetWarunkiOgolne()) :
                protocolTable.GenerateDefaultDataToNewDataRowBefore(rowIndex, count, GetWarunkiOgolne());
            // Rows and given data are paired by position, and the shorter list limits the merge: 2
            // entries for count 3 fill only the first two rows. Main data overwrite defaults;
            // other data only add keys the defaults lack.
            for (int i = 0; danePredefiniowane != null && i < rows.Count && i < danePredefiniowane.Count; i++)
                foreach (KeyValuePair<string, object> para in danePredefiniowane[i])
                    if (danePredefiniowaneIsMain || !rows[i].ContainsKey(para.Key))
                        rows[i][para.Key] = para.Value;
            InsertRows(rowIndex, rows, UndoAddRows(count));
        }

        protected void AddNewDataRowBeforeAreaRow(int count, int rowIndex)
        {
            InsertRows(rowIndex, protocolTable.GenerateDefaultDataToNewDataRowBefore(rowIndex, count, GetWarunkiOgolne()), UndoAddRows(count));
        }

        private Dictionary<string, object> EditNewTitle()
        {
            // A new title starts with an empty title and symbol. The general-conditions control is
            // cloned by the dialog, so this control is not changed.
            return frmEditTitleRow.EditTitle("", "", protocolTable, kontrolkaWarunkowOgolnych);
        }

        private string UndoAddTitle(Dictionary<string, object> title)
        {
            object text;
            // A missing title key leaves text null, and Convert.ToString then yields an empty
            // string in the undo label.
            title.TryGetValue(protocolTable.SpecyficzneKolumny.ColumnTitleText, out text);
            return Program.interfaceLang.ReadString("Undo", "AddTitleRow", "AddTitleRow").Replace("%1%", Convert.ToString(text));
        }

        public void AddNewTitleRowInEndTable()
        {
            Dictionary<string, object> title = EditNewTitle();
            // A null result means the dialog was cancelled, so nothing is inserted.
            if (title != null)
                InsertRows(dataGridView.Rows.Count, new List<Dictionary<string, object>> { protocolTable.DictionaryForTitleRowOnEnd(title) }, UndoAddTitle(title));
        }

        public void AddNewTitleRowBeforeCurrentRow()
        {
            if (dataGridView.CurrentCell == null)
            {
                AddNewTitleRowInEndTable();
                return;
            }
            // The row is read before the dialog opens so the title goes before the row that was
            // current when the command was given.
            int row = dataGridView.CurrentCell.RowIndex;
            Dictionary<string, object> title = EditNewTitle();
            if (title != null)
                InsertRows(row, new List<Dictionary<string, object>> { protocolTable.DictionaryForTitleRowOnBefore(row, title) }, UndoAddTitle(title));
        }

        public void AddNewTitleRowAfterCurrentRow()
        {
            // After the last row, or with no current cell, the title is added at the end.
            if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.RowIndex == dataGridView.Rows.Count - 1)
            {
                AddNewTitleRowInEndTable();
                return;
            }
            int row = dataGridView.CurrentCell.RowIndex;
            Dictionary<string, object> title = EditNewTitle();
            if (title != null)
                InsertRows(row + 1, new List<Dictionary<string, object>> { protocolTable.DictionaryForTitleRowOnAfter(row, title) }, UndoAddTitle(title));
        }

        /// <summary>
        /// Deletes the selected rows, title rows included.
        /// </summary>
        public virtual void DeleteRows()
        {
            // Deletion starts from the current cell; without one, nothing is deleted.
            if (dataGridView.CurrentCell == null)
                return;
            List<ProtocolClassTableAndElements.paraIdTypWiersza> rows = selectedTABk_1_IDAndRowTyp();
            if (rows.Count == 0)
                return;
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            // Saves the current column and the first selected row so the cursor can land near the
            // deleted block.
            Point position = new Point(dataGridView.CurrentCell.ColumnIndex, rows[0].rowIndex);
            // Grid rows are removed from the list's last entry to its first, so each remaining
            // index still points at the same row when the list is in ascending order.
            for (int i = rows.Count - 1; i > -1; i--)
                dataGridView.Rows.RemoveAt(rows[i].rowIndex);
            // The table rows are deleted after the grid rows, with null as the second argument and
            // the Undo/DeleteRows text as the undo label.
            protocolTable.DeleteRows(rows, null, Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows"));
            protocolTable.ReLoadRow();
            // Clamped like LoadData: deleting rows 8 and 9 of 10 leaves 8 rows, and row min(8, 7)
            // = 7 becomes current.
            if (dataGridView.Rows.Count > 0)
                SetCurrentRow(Math.Min(position.Y, dataGridView.Rows.Count - 1), position.X);
            gridUpdate();
            // Calculated fields are recomputed once the rows are gone, with -1 as the row and an
            // empty dictionary.
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        public void UpRow()
        {
            MoveRow(true);
        }

        public void DownRow()
        {
            MoveRow(false);
        }

        /// <summary>
        /// Opens the column options of this table and reloads the columns when they changed.
        /// </summary>
        public void EditTableColumnOptions()
        {
            // Runs only when the options dialog reports a change; LoadData then rebuilds the
            // columns and rows, and the grid style is applied again.
            if (frmConfigTable.EditOptionsTableInProtocol(protocolTable.TypProtokolu))
            {
                LoadData();
                SetStylDataGridView();
            }
        }
    }
}
