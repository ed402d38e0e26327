/*
 * Row-level tools of the protocol table view: pasting from the clipboard, duplicating selected
 * rows, auto-fill, symbol numbering, row warnings (uwagi) and zoom. dataGridView shows the rows,
 * while protocolTable holds the data that every edit goes through. After a batch of edits the
 * methods reload or grow the grid's rows and most re-run protocolTable.CalculateField(-1, empty
 * dictionary). In each batch only the first protocolTable call gets the undo name and later calls
 * get null. DoubleRow uses that null, after an exception, as the sign that a change was recorded
 * and must be rolled back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using ComponentFactory.Krypton.Toolkit;
using BraroRa.Controls.MessageBoxEx;



namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa odpowiedzialna za obsługę tabeli w widoku protokołu z badan.
    /// </summary>
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Wykonywana po ID polecenia. 1 - wklej pełne, 2 -wklejanie i dodawanie wierszy, 3 - wklejanie odwrotne do wklejania i dodawania
        /// </summary>
        /// <param name="numberOfAction">ID polecenia, 1 - wklej pełne, 2 -wklejanie i dodawanie wierszy, 3 - wklejanie odwrotne do wklejania i dodawania</param>
        public void Past(int numberOfAction)
        {
            // The wait cursor and suspended layout set here are only undone at the end of the
            // method, so every branch, including the unknown-format error, has to fall through to
            // the end rather than return early.
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            IDataObject iDataObjectInClipboard = Clipboard.GetDataObject();

            // The formats are read once. The two protocol formats are tested before plain text, so
            // a data object that carries both a protocol format and UnicodeText is pasted as
            // protocol data.
            string[] clipboardDataType = iDataObjectInClipboard.GetFormats();
            // The user's paste-only-into-empty-cells setting defaults to false when it has not
            // been stored, and it is passed unchanged to every paste path.
            bool optionPastOnlyEmpty = Program.bazaDanych.userProgramSetting.GetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.mainForm_PastOnlyIfEmpty, false);
            // Wklejanie z danych protokołu
            if (Array.IndexOf(clipboardDataType, "TelbetorPE5.protocolData.FullRowSelect") > -1)
            {
                // The stored selection mode must match the format name, otherwise nothing is
                // pasted and only the recalculation below runs.
                ClibboardData cbData = (ClibboardData)iDataObjectInClipboard.GetData("TelbetorPE5.protocolData.FullRowSelect");
                if (cbData.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                {
                    // For full-row data, action 1 passes (true, false), action 2 passes (true,
                    // true) and action 3 passes (false, false). Any other action number pastes
                    // nothing.
                    if (numberOfAction == 1)
                    {
                        PastFromTelbetorPE5(cbData, true, false, optionPastOnlyEmpty);
                    }
                    else if (numberOfAction == 2)
                    {
                        PastFromTelbetorPE5(cbData, true, true, optionPastOnlyEmpty);
                    }
                    else if (numberOfAction == 3)
                    {
                        PastFromTelbetorPE5(cbData, false, false, optionPastOnlyEmpty);
                    }
                }
            }
            else if (Array.IndexOf(clipboardDataType, "TelbetorPE5.protocolData.CellSelect") > -1)
            {
                // The flags for cell data are shifted compared with full-row data: action 1 passes
                // (false, false), action 2 passes (true, false) and action 3 passes (true, true).
                ClibboardData cbData = (ClibboardData)iDataObjectInClipboard.GetData("TelbetorPE5.protocolData.CellSelect");
                if (cbData.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                {
                    if (numberOfAction == 1)
                    {
                        PastFromTelbetorPE5(cbData, false, false, optionPastOnlyEmpty);
                    }
                    else if (numberOfAction == 2)
                    {
                        PastFromTelbetorPE5(cbData, true, false, optionPastOnlyEmpty);
                    }
                    else if (numberOfAction == 3)
                    {
                        PastFromTelbetorPE5(cbData, true, true, optionPastOnlyEmpty);
                    }
                }
            }
            // Wklejanie z Excela
            else if (Array.IndexOf(clipboardDataType, "UnicodeText") > -1)
            {
                // CRLF is collapsed to CR before splitting, and empty entries are removed, so
                // blank lines and a trailing line break add no rows. For example,
                // "a\tb\r\n\r\nc\r\n" gives the two rows "a\tb" and "c".
                string[] rowData = ((string)iDataObjectInClipboard.GetData("UnicodeText")).Replace("\r\n", "\r").Replace("\"\"", "\"").Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);

                // The result is jagged: each row keeps as many cells as it had tabs plus one, so
                // rows of different widths reach PastFromText as they are.
                string[][] pustyPustyKwaDrat = new string[rowData.Length][];
                for (int i = 0; i < rowData.Length; i++)
                {
                    pustyPustyKwaDrat[i] = rowData[i].Split('\t');
                    for (int c = 0; c < pustyPustyKwaDrat[i].Length; c++)
                    {
                        // Trimming strips every leading and trailing quote from a cell. For
                        // example, "\"5,2\"" becomes 5,2.
                        pustyPustyKwaDrat[i][c] = pustyPustyKwaDrat[i][c].Trim('"');
                    }
                }

                // Text uses the same flag pairs as cell-mode protocol data.
                if (numberOfAction == 1)
                {
                    PastFromText(pustyPustyKwaDrat, false, false, optionPastOnlyEmpty);
                }
                else if (numberOfAction == 2)
                {
                    PastFromText(pustyPustyKwaDrat, true, false, optionPastOnlyEmpty);
                }
                else if (numberOfAction == 3)
                {
                    PastFromText(pustyPustyKwaDrat, true, true, optionPastOnlyEmpty);
                }

            }
            else
            {
                // An unrecognised clipboard format only shows this error; CalculateField below
                // still runs afterwards.
                BraroRa.Controls.MessageBoxEx.MessageBoxEx.ShowMessage(Program.mainForm, Program.interfaceLang.ReadString("Other", "dataInclipboardIsUnknownType","dataInclipboardIsUnknownType"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The results are worked out once the grid holds all the pasted rows.
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
            // Layout is resumed only after CalculateField, so the recalculated values are laid out
            // in one pass.
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Metoda ta uzywana jest po użyciu okna autouzupelniania umożliwiajaca powielenie rządu
        /// </summary>
        /// <param name="ilosc">Ilość rzędów do utworzenia</param>
        /// <param name="addOnEnd">Dodanie nowych rzędów na końcu listy</param>
        /// <param name="addAsNewRow">Wszystkie rządy tworzone od zera</param>
        /// <param name="fillOnlyEmpty">Wypełnienie tylko pustych komórek</param>
        public void DoubleRow(int ilosc, bool addOnEnd, bool addAsNewRow, bool fillOnlyEmpty)
        {
            // The wait cursor is set before the empty-selection check, which is why that early
            // return puts the cursor back by itself.
            this.Cursor = Cursors.WaitCursor;

            // With no selected cells there is nothing to copy. Returning here skips SuspendLayout
            // as well as the final recalculation.
            if (dataGridView.SelectedCells.Count == 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            dataGridView.SuspendLayout();
            string undoNameAction = Program.interfaceLang.ReadString("Undo", "DoubleRow", "DoubleRow");

            // Holds distinct grid row indexes of the selection, which later define the source rows
            // and where copies go.
            List<int> listaIndexowZaznaczonychWierszy = new List<int>();

            try
            {
                // In full-row mode whole selected rows are used. In any other mode each cell's row
                // is added once, so two cells in one row count as one row.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    for (int r = 0; r < dataGridView.SelectedRows.Count; r++)
                    {
                        listaIndexowZaznaczonychWierszy.Add(dataGridView.SelectedRows[r].Index);
                    }
                }
                else
                {
                    for (int r = 0; r < dataGridView.SelectedCells.Count; r++)
                    {
                        if (!listaIndexowZaznaczonychWierszy.Contains(dataGridView.SelectedCells[r].RowIndex))
                        {
                            listaIndexowZaznaczonychWierszy.Add(dataGridView.SelectedCells[r].RowIndex);
                        }
                    }
                }

                // The CurrentRow fallback covers a selection that yields no rows. When there is no
                // current row either, the method returns from inside the try.
                if (listaIndexowZaznaczonychWierszy.Count == 0)
                {
                    if (dataGridView.CurrentRow != null)
                    {
                        listaIndexowZaznaczonychWierszy.Add(dataGridView.CurrentRow.Index);
                    }
                    else
                    {
                        return;
                    }
                }

                // Ascending order is needed because the copies below are placed after the last
                // index and copied in the order of the selection.
                listaIndexowZaznaczonychWierszy.Sort();

                // A selection that includes the bottom grid row always appends at the end,
                // whatever the caller passed.
                if (listaIndexowZaznaczonychWierszy.Contains(dataGridView.Rows.Count - 1))
                {
                    addOnEnd = true;
                }

                // This branch creates new rows, while the else branch writes the copies into the
                // rows that follow the selection through UpdateDataRow.
                if (addAsNewRow | addOnEnd)
                {
                    // The whole selection is copied once per repetition, so ilosc 3 with 2
                    // selected rows produces 6 new rows.
                    for (int ii = 1; ii <= ilosc; ii++)
                    {
                        // licznikWierszy is the position in the selection where the current group
                        // of data rows starts, and licznikRzedow counts the rows in that group.
                        int licznikWierszy = 0;
                        int licznikRzedow = 0;
                        // Reset on each repetition to just below the last selected row. It then
                        // advances past each inserted block so that the groups keep their order.
                        int indexTableRowAdd = listaIndexowZaznaczonychWierszy[listaIndexowZaznaczonychWierszy.Count - 1] + 1;
                        for (int i = 0; i < listaIndexowZaznaczonychWierszy.Count; i++)
                        {
                            // Only DataRow rows are counted into a group; a TitleRow closes the
                            // group before it.
                            long rowType = (long)protocolTable.ValueNeed(listaIndexowZaznaczonychWierszy[i], protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                            if (rowType == (long)ProtocolTableBase.rowType.DataRow)
                            {
                                licznikRzedow++;
                            }

                            // A group is written out at each title row and at the last selected
                            // row. For example, with rows 4 and 5 as data, 6 as a title and 7 as
                            // data, rows 4 and 5 are written at the title, then the title, then
                            // row 7 at the end.
                            if ((rowType == (long)ProtocolTableBase.rowType.TitleRow) | (i == listaIndexowZaznaczonychWierszy.Count - 1))
                            {
                                if (licznikRzedow > 0)
                                {
                                    List<Dictionary<string, object>> dane;
                                    // Default dictionaries come either for the end of the table or
                                    // for the position indexTableRowAdd. There is one dictionary
                                    // per row in the group, and they are filled in below.
                                    if (addOnEnd)
                                    {
                                        dane = protocolTable.GenerateDefaultDataToNewRowOnEnd(licznikRzedow, null);
                                    }
                                    else
                                    {
                                        dane = protocolTable.GenerateDefaultDataToNewDataRowBefore(indexTableRowAdd, licznikRzedow);
                                    }
                                    for (int k = 0; k < licznikRzedow; k++)
                                    {
                                        for (int j = 0; j < dataGridView.Columns.Count; j++)
                                        {
                                            // Values from the generated defaults win, except blank
                                            // ones (R02 defaults its readings to ""). A cell value
                                            // is copied only for columns the default dictionary
                                            // does not already fill, and DBNull cells are left
                                            // out.
                                            if (!dane[k].ContainsKey(dataGridView.Columns[j].Name) || "".Equals(dane[k][dataGridView.Columns[j].Name]))
                                            {
                                                // Source row k of the group is at selection position
                                                // licznikWierszy + k, which stays correct because
                                                // title rows are also added into licznikWierszy.
                                                object valueCell = dataGridView.Rows[listaIndexowZaznaczonychWierszy[licznikWierszy + k]].Cells[j].Value;
                                                if (!(valueCell is DBNull))
                                                {
                                                    dane[k][dataGridView.Columns[j].DataPropertyName] = valueCell;
                                                }
                                            }
                                        }
                                    }
                                    // Only the first store call of the whole operation gets the
                                    // undo name; setting it to null afterwards makes later calls
                                    // pass null.
                                    if (addOnEnd)
                                    {
                                        protocolTable.AddDataRowToEndAsCopy(dane, undoNameAction);
                                        undoNameAction = null;
                                    }
                                    else
                                    {
                                        protocolTable.InsertDataRowAsCopy(null, dane, undoNameAction);
                                        undoNameAction = null;
                                        // Moves the insert position past the block just inserted
                                        // so that the next group or title lands after it.
                                        indexTableRowAdd = indexTableRowAdd + dane.Count;
                                    }
                                    // The table is reloaded after each block, so later default
                                    // generation and ValueNeed reads see the rows already added.
                                    protocolTable.ReLoadRow();
                                }

                                // A title row is copied on its own, carrying only its title text
                                // and symbol on top of the generated title dictionary.
                                if (rowType == (long)ProtocolTableBase.rowType.TitleRow)
                                {
                                    Dictionary<string, object> daneNaglowku;
                                    if (addOnEnd)
                                    {
                                        daneNaglowku = protocolTable.DictionaryForTitleRowOnEnd(null);
                                    }
                                    else
                                    {
                                        daneNaglowku = protocolTable.DictionaryForTitleRowOnBefore(indexTableRowAdd, null);
                                    }
                                    // Title text and symbol cells are read with ToString, so both
                                    // must hold a value on the source title row.
                                    daneNaglowku.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dataGridView.Rows[listaIndexowZaznaczonychWierszy[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString());
                                    daneNaglowku.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dataGridView.Rows[listaIndexowZaznaczonychWierszy[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString());
                                    protocolTable.InsertDataRow(null, daneNaglowku, undoNameAction);
                                    protocolTable.ReLoadRow();
                                    // The title is added to the group count so that licznikWierszy
                                    // below steps over it in the selection list.
                                    licznikRzedow = licznikRzedow + 1;
                                    undoNameAction = null;
                                    indexTableRowAdd = indexTableRowAdd + 1;
                                }

                                // Moves to the start of the next group and resets the group count
                                // for the next group.
                                licznikWierszy = licznikWierszy + licznikRzedow;
                                licznikRzedow = 0;
                            }
                        }
                        
                        // The grid's own row collection grows by the number of selected rows on
                        // each repetition, so it stays in step with the rows just stored in
                        // protocolTable.
                        if (addOnEnd)
                        {
                            dataGridView.Rows.Add(listaIndexowZaznaczonychWierszy.Count);
                        }
                        else
                        {
                            dataGridView.Rows.Insert(listaIndexowZaznaczonychWierszy[listaIndexowZaznaczonychWierszy.Count - 1] + 1, listaIndexowZaznaczonychWierszy.Count);
                        }
                    }
                    // After appending, the current cell moves to the last row. After inserting, it
                    // moves down by ilosc times the selection size in the same column.
                    if (addOnEnd)
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    else
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + (ilosc * listaIndexowZaznaczonychWierszy.Count)].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                }
                else
                {
                    // Without inserting, the copies are written into the existing rows starting
                    // just below the last selected row.
                    int indexRowCreate = listaIndexowZaznaczonychWierszy[listaIndexowZaznaczonychWierszy.Count - 1] + 1;

                    List<Dictionary<string, object>> danePowtorzone = new List<Dictionary<string, object>>();
                    for (int s = 0; s < listaIndexowZaznaczonychWierszy.Count; s++)
                    {
                        Dictionary<string, object> daneWiersz = new Dictionary<string, object>();
                        for (int i = 0; i < dataGridView.Columns.Count; i++)
                        {
                            // Each column's ColumnSetup in Tag supplies the table column name.
                            // Row-identity and computed columns (TAB_Index, TABk_1_ID, No, Ocena,
                            // TreeID) are not copied.
                            ColumnSetup kolumna = (ColumnSetup)dataGridView.Columns[i].Tag;
                            if (kolumna.columnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index
                                && kolumna.columnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                                && kolumna.columnName != protocolTable.SpecyficzneKolumny.ColumnNo
                                && kolumna.columnName != protocolTable.SpecyficzneKolumny.ColumnOcena
                                && kolumna.columnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                            {
                                object obj = protocolTable.ValueNeed(listaIndexowZaznaczonychWierszy[s], kolumna.columnName);
                                // Null or whitespace-only values are left out of the dictionary,
                                // so such cells carry no value into the target rows.
                                if (obj != null && !string.IsNullOrEmpty(obj.ToString().Trim()))
                                {
                                    daneWiersz.Add(kolumna.columnName, obj);
                                }
                            }
                        }
                        danePowtorzone.Add(daneWiersz);
                    }

                    // Asks for ilosc * selection-size rows starting at indexRowCreate, filled from
                    // the repeated dictionaries. For example, 2 selected rows with ilosc 3 gives 6
                    // rows. fillOnlyEmpty is passed through, and the method returns a count.
                    int changed = protocolTable.UpdateDataRow(indexRowCreate, danePowtorzone, ilosc * danePowtorzone.Count, fillOnlyEmpty, null, undoNameAction);
                    undoNameAction = null;
                    // A positive count reloads the table and adds that many rows to the grid.
                    if (changed > 0)
                    {
                        protocolTable.ReLoadRow();
                        dataGridView.Rows.Add(changed);
                    }
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + (ilosc * listaIndexowZaznaczonychWierszy.Count)].Cells[dataGridView.CurrentCell.ColumnIndex];
                }
            }
            catch (Exception ex)
            {
                // The error only goes to the log; no message is shown to the user.
                Logger.WriteError("parentTableForm.DoubleRow:" + ex.Message);
                // A null undo name means at least one store call already took it, so the recorded
                // change is rolled back. If the first call failed there is nothing to roll back.
                if (undoNameAction == null)
                {
                    Program.protokol.UNDORollbackLast();
                }
            }
            // The recalculation and the layout and cursor reset run after both success and a
            // caught exception.
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Wykonanie auto uzupełnienia
        /// </summary>
        public void AutoFill()
        {
            // Cancelling the dialog yields null, and nothing is changed.
            frmAutoWypelnienie.AutoGenerateData setOption = frmAutoWypelnienie.GetAutoWypelnienie(this);
            if (setOption == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            dataGridView.SuspendLayout();
            // Only the first UpdateDataRow call below receives this name.
            string undoNameAction = Program.interfaceLang.ReadString("Undo", "UndoAutoFill", "UndoAutoFill");

            Random losuj = new Random();
            // Counters start one below their start numbers because they are incremented before
            // use. With StartNumber 1 the first number written is 1.
            decimal numerAutouzupelnienia = (decimal)setOption.FillText_StartNumber - 1;
            decimal numberPunktyPomiarowe = (decimal)setOption.FillPunktyPomiarowe_StartNumber- 1;

            // Starts one below the start number and is raised once per visited row before use, so
            // the first row gets the start number.
            int rowPosition = (Convert.ToInt32(setOption.FillText_StartNumber) - 1);

            // Option 1 replaces the selection with one column from the first selected row
            // downward, stopping at the first row that is not a DataRow.
            if (setOption.OptionsColumnFill == 1)
            {
                SortedDictionary<int, List<int>>.KeyCollection.Enumerator en = setOption.listaNavigacji.Keys.GetEnumerator();
                en.MoveNext();
                // The keys are sorted, so the first key is the lowest selected row; its first
                // listed column is the one used.
                int firstIndexColumn = setOption.listaNavigacji[en.Current][0];
                int sttRow = en.Current;

                // The map is cleared only after the row and column have been read from it, since
                // they come from its first entry.
                setOption.listaNavigacji.Clear();
                for (int i = sttRow; i < dataGridView.Rows.Count; i++)
                {
                    if (protocolTable.GetRowType(i) != ProtocolTableBase.rowType.DataRow)
                    {
                        break;
                    }
                    List<int> kol = new List<int>();
                    kol.Add(firstIndexColumn);
                    setOption.listaNavigacji.Add(i, kol);
                }
            }
            else if (setOption.OptionsColumnFill == 2)
            {
                // Option 2 uses the same single column but takes every DataRow of the whole grid,
                // across title rows.
                SortedDictionary<int, List<int>>.KeyCollection.Enumerator en = setOption.listaNavigacji.Keys.GetEnumerator();
                en.MoveNext();
                int firstIndexColumn = setOption.listaNavigacji[en.Current][0];
                setOption.listaNavigacji.Clear();

                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    if (protocolTable.GetRowType(i) == ProtocolTableBase.rowType.DataRow)
                    {
                        List<int> kol = new List<int>();
                        kol.Add(firstIndexColumn);
                        setOption.listaNavigacji.Add(i, kol);
                    }
                }
            }

            // listaNavigacji is a SortedDictionary, so rows are filled top to bottom and the
            // numbering follows the row order.
            foreach (KeyValuePair<int, List<int>> wiersz in setOption.listaNavigacji)
            {
                rowPosition = rowPosition + 1;
                // Columns are sorted so that, within a row, cells are filled and numbered left to
                // right.
                wiersz.Value.Sort();
                Dictionary<string, object> daneDoWiersza = new Dictionary<string, object>();

                for (int i = 0; i < wiersz.Value.Count; i++)
                {
                    // Title rows are skipped cell by cell, but they still receive the current-cell
                    // move and an UpdateDataRow call with an empty dictionary.
                    if (protocolTable.GetRowType(wiersz.Key) != ProtocolTableBase.rowType.TitleRow)
                    {
                        ColumnSetup col = ((ColumnSetup)(dataGridView.Columns[wiersz.Value[i]].Tag));
                        if (col.canEdit)
                        {
                            // With OptionsCellFill 2, cells that are null or blank are skipped, so
                            // only cells that already hold a value are overwritten.
                            if (!(setOption.OptionsCellFill == 2 && (dataGridView.Rows[wiersz.Key].Cells[col.columnName].Value == null || dataGridView.Rows[wiersz.Key].Cells[col.columnName].Value.ToString().Trim().Length == 0)))
                            {
                                switch (col.typ)
                                {
                                    case ColumnSetup.EnumTypKolumny.ComboBox:
                                        // Combo columns take the chosen item for that column name
                                        // only when list fill is enabled.
                                        if (setOption.useFillFromList)
                                        {
                                            daneDoWiersza.Add(col.columnName, setOption.FillFromList_ItemsValue[col.columnName]);
                                        }
                                        break;
                                    case ColumnSetup.EnumTypKolumny.OnlyValue:
                                    case ColumnSetup.EnumTypKolumny.Value:
                                        // Value columns without value fill fall through to the
                                        // text case below, while OnlyValue columns stay untouched.
                                        if (setOption.useFillValue)
                                        {
                                            decimal valueData = setOption.FillValue_Value;
                                            int digitAfterDecimal = CountDigitsAfterDecimal(valueData);
                                            // calc is true for a whole number, which makes the
                                            // absolute delta below a whole number too.
                                            bool calc = valueData % 1 == 0 ? true : false;

                                            // The delta is drawn uniformly in [-d, d), where d is
                                            // either FillValue_Delta or that percentage of the
                                            // value. For example, a value of 200 with 5 % gives a
                                            // delta between -10 and 10.
                                            if (setOption.Fillvalue_UseDelta)
                                            {
                                                decimal delta;
                                                if (setOption.FillValue_Unit == "%")
                                                {
                                                    decimal value5percent = (valueData * setOption.FillValue_Delta) / 100;
                                                    delta = (2 * Convert.ToDecimal(losuj.NextDouble()) * value5percent) - value5percent;
                                                }
                                                else
                                                {
                                                    delta = ((Convert.ToDecimal(losuj.NextDouble()) * setOption.FillValue_Delta * 2) - setOption.FillValue_Delta);
                                                    if (calc)
                                                    {
                                                        // Casting to int truncates toward zero, so 2.7
                                                        // becomes 2 and -2.7 becomes -2.
                                                        delta = (int)delta;
                                                    }
                                                }
                                                valueData = valueData + delta;
                                            }
                                            // Rounds back to the number of decimal places of the
                                            // typed base value. For example, with base 12.5 and
                                            // delta 0.17, 12.67 becomes 12.7.
                                            valueData = Math.Round(valueData, digitAfterDecimal);
                                            // Negative results are clamped to 0 before the unit
                                            // conversion.
                                            if (valueData < 0)
                                            {
                                                valueData = 0;
                                            }
                                            // The value typed in the column's prefix unit is
                                            // converted to the unprefixed base unit before it is
                                            // stored.
                                            valueData = SharedTools.LocalBraroraUnit.ConvertFromTo(valueData, col.prefix, SharedTools.EnumPrefix.NaN);
                                            daneDoWiersza.Add(col.columnName, valueData);
                                        }
                                        else if (col.typ == ColumnSetup.EnumTypKolumny.Value)
                                        {
                                            // Without measuring-point fill, a Value column is
                                            // handled as text.
                                            goto case ColumnSetup.EnumTypKolumny.Text;
                                        }
                                        break;
                                    case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                                        if (setOption.useFillPunktyPomiarowe)
                                        {
                                            string fillTextPunktPomiarowy = setOption.FillPunktyPomiarowe_Text;
                                            // Measuring-point numbering uses its own counter,
                                            // which runs across all rows independently of the text
                                            // counter.
                                            if (setOption.FillPunktyPomiarowe_Numering)
                                            {
                                                numberPunktyPomiarowe++;
                                                if (!fillTextPunktPomiarowy.EndsWith(" "))
                                                {
                                                    fillTextPunktPomiarowy = fillTextPunktPomiarowy + " ";
                                                }
                                                fillTextPunktPomiarowy = fillTextPunktPomiarowy + numberPunktyPomiarowe;
                                            }
                                            daneDoWiersza.Add(col.columnName, fillTextPunktPomiarowy);
                                        }
                                        else
                                        {
                                            // Without measuring-point fill, the column is handled
                                            // as text.
                                            goto case ColumnSetup.EnumTypKolumny.Text;
                                        }
                                        break;
                                    case ColumnSetup.EnumTypKolumny.Text:
                                        if (setOption.useFillText)
                                        {
                                            string fillText = setOption.FillText_Tekst;
                                            if (setOption.FillText_UseNumering)
                                            {
                                                // Method 1 counts the filled text cells, so two text
                                                // columns in one row get two numbers. Any other
                                                // method uses the row position, so every text cell
                                                // in a row gets the same number.
                                                if (setOption.OptionsNumericMetod == 1)
                                                {
                                                    numerAutouzupelnienia++;
                                                }
                                                else
                                                {
                                                    numerAutouzupelnienia = rowPosition;
                                                }

                                                // A single space is added between text and number
                                                // only when the text does not already end with one.
                                                // For example, "P" with 5 gives "P 5".
                                                if (!fillText.EndsWith(" "))
                                                {
                                                    fillText = fillText + " ";
                                                }
                                                fillText = fillText + numerAutouzupelnienia;
                                            }
                                            daneDoWiersza.Add(col.columnName, fillText);
                                        }
                                        break;
                                    case ColumnSetup.EnumTypKolumny.Fuses:
                                        if (setOption.useFillFuse)
                                        {
                                            // The shared selectFuse object is changed for each row
                                            // before InsertFuseIntoField writes its fields into
                                            // the row's dictionary.
                                            setOption.selectFuse.ta = protocolTable.GetTaForFuseGroup(col, wiersz.Key);
                                            protocolTable.InsertFuseIntoField(col.columnName, setOption.selectFuse, daneDoWiersza);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // Moves the current cell to the TAB_Name column of the row being written.
                dataGridView.CurrentCell = dataGridView["TAB_Name", wiersz.Key];

                // Each row is stored with its own call. The boolean is true only for
                // OptionsCellFill 1.
                protocolTable.UpdateDataRow(wiersz.Key, daneDoWiersza, setOption.OptionsCellFill == 1, null, undoNameAction);
                undoNameAction = null;
            }
            dataGridView.ResumeLayout();
            dataGridView.Refresh();
            this.Cursor = Cursors.Default;
            // The recalculation runs after layout is resumed and the cursor reset, unlike in the
            // other methods.
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Określenie ile po przecinku jest cyfr
        /// </summary>
        /// <param name="value">Wartość liczbowa</param>
        /// <returns>Ilość cyfr po przecinku</returns>
        int CountDigitsAfterDecimal(decimal value)
        {
            bool kropka = false;
            int ilosc = 0;
            // The invariant culture guarantees '.' as the separator. A decimal keeps trailing
            // zeros, so 1.50m gives 2, 12.345m gives 3 and 7m gives 0.
            string valueString = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            for (int i = 0; i < valueString.Length; i++)
            {
                // Every character after the first '.' is counted as a digit.
                if (valueString[i] == '.')
                {
                    kropka = true;
                }
                else if (kropka)
                {
                    ilosc++;
                }
            }
            return ilosc;
        }

        /// <summary>
        /// Wyknanie inkrementacji symbolu po zaznaczeniu dwóch odpowiednich komórek
        /// </summary>
        public void AutoSymbolRename()
        {
            // Collects the distinct selected rows in either mode. In any other selection mode the
            // list stays empty and the method returns.
            List<int> listaIndexowZaznaczonychWierszy = new List<int>();
            if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                for (int r = 0; r < dataGridView.SelectedCells.Count; r++)
                {
                    if (!listaIndexowZaznaczonychWierszy.Contains(dataGridView.SelectedCells[r].RowIndex))
                    {
                        listaIndexowZaznaczonychWierszy.Add(dataGridView.SelectedCells[r].RowIndex);
                    }
                }
            }
            else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int r = 0; r < dataGridView.SelectedRows.Count; r++)
                {
                    listaIndexowZaznaczonychWierszy.Add(dataGridView.SelectedRows[r].Index);
                }
            }
            // After sorting, the topmost selected row supplies the starting symbol and keeps it
            // unchanged.
            listaIndexowZaznaczonychWierszy.Sort();
            // At least two rows are needed, one source and one or more to renumber.
            if (listaIndexowZaznaczonychWierszy.Count < 2)
            {
                return;
            }
            object wartosc = protocolTable.ValueNeed(listaIndexowZaznaczonychWierszy[0], protocolTable.SpecyficzneKolumny.ColumnSymbol);
            if (wartosc == null)
            {
                return;
            }
            string poczatek = wartosc.ToString();
            // The undo name is built from the original symbol before it is replaced by the next
            // symbol.
            string undoNameAction = Program.Lang.ReadString("Undo", "undoManualAutoSymbol", "undoManualAutoSymbol") + poczatek;
            // An empty or null result from TryGenerateNextSymbol means the symbol cannot be
            // continued, and nothing is written.
            poczatek = protocolTable.TryGenerateNextSymbol(poczatek);
            if (string.IsNullOrEmpty(poczatek))
            {
                return;
            }
            // Each later selected row gets the next symbol in turn. Unselected rows between them
            // are skipped and do not use up a symbol.
            for (int i = 1; i < listaIndexowZaznaczonychWierszy.Count; i++)
            {
                protocolTable.ValuePush(listaIndexowZaznaczonychWierszy[i], protocolTable.SpecyficzneKolumny.ColumnSymbol, poczatek, undoNameAction);
                poczatek = protocolTable.TryGenerateNextSymbol(poczatek);
                undoNameAction = null;
            }
            dataGridView.Refresh();
        }

        /// <summary>
        /// Wyknuje wstawienie uwag do protokołu
        /// </summary>
        public virtual void Uwagi()
        {
            if (dataGridView.CurrentCell != null)
            {
                int rowIndex = dataGridView.CurrentCell.RowIndex;
                Int64 worningTyp=0;
                string worningTekst="";
                // The row's current warning type and text are loaded so that the editor opens with
                // them.
                protocolTable.GetWorningFromRow(rowIndex, out worningTyp, out worningTekst);

                
                // Only a confirmed edit writes the values back, recalculates and refreshes;
                // cancelling leaves the row as it was.
                if (frmWorning.EditWorning(this.FindForm(), ref worningTyp, ref worningTekst,true))
                {
                    protocolTable.SetWorningToRow(rowIndex, worningTekst, worningTyp);
                    protocolTable.CalculateField(-1, new Dictionary<string, object>());
                    dataGridView.Refresh();
                }
            }
        }

        /// <summary>
        /// Sprawdzenie czy istnieje uwaga na status negative
        /// </summary>
        /// <returns>Zwraca TRUE jeżeli istnieje uwaga na status negative</returns>
        public virtual bool IsNegative()
        {
            int row = dataGridView.RowCount;
            Int64 typUwagi;
            string tekstUwagi;
            // Stops at the first row with type 4, so later rows are not read.
            for (int i = 0; i < row; i++)
            {
                protocolTable.GetWorningFromRow(i, out typUwagi, out tekstUwagi);
                if (typUwagi == 4)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sprawdzenie czy istnieje uwaga na status omitted dla zadanego wiersza
        /// </summary>
        /// <param name="row">ID wiersza do sprawdzenia</param>
        /// <returns>Zwraca TRUE jeżeli istnieje uwaga na status omitted dla zadanego wiersza</returns>
        public virtual bool IsOmitted(int row)
        {
            Int64 typUwagi;
            string tekstUwagi;
            // Reads the warning of the given row only, with no range check here.
            protocolTable.GetWorningFromRow(row, out typUwagi, out tekstUwagi);
            if (typUwagi == 3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ustawienie zoom
        /// </summary>
        /// <param name="zoomValue">Wartość ZOOM z wszystkimi poziomami</param>
        void SetZoom(float zoomValue)
        {
            // For zoom 1 and above this inverts the slider mapping: 1 gives 3, 1.5 gives 4 and 2
            // gives 5.
            trackBarZoom.Value = Convert.ToInt32((zoomValue * 2) + 1);
        }

        /// <summary>
        /// Zmiana parametru ZOOM
        /// </summary>
        private void trackBarZoom_ValueChanged(object sender, EventArgs e)
        {
            // From 3 upward each step adds 0.5 (3 gives 1, 4 gives 1.5). Below 3 the steps are
            // quarters: 0 gives 0.25, 1 gives 0.5 and 2 gives 0.75.
            if (trackBarZoom.Value >= 3)
            {
                zoom = (float)(trackBarZoom.Value - 1) / 2;
            }
            else
            {
                zoom = 0.25f * (trackBarZoom.Value + 1);
            }
            // The reset button is disabled exactly at zoom 1, and the plus and minus buttons at
            // the slider ends.
            buttonZoom1.Enabled = !(zoom == 1);
            buttonZoomPlus.Enabled = trackBarZoom.Value < trackBarZoom.Maximum;
            buttonZoomMinus.Enabled = trackBarZoom.Value > trackBarZoom.Minimum;

            // zoom and the buttons change at once, while further handling is left to
            // opuzniacz_TickZoom on the 500 ms timer. odepnijWszystkoZOpuzniacza is called before
            // that handler is attached.
            opuzniacz.Interval = 500;
            odepnijWszystkoZOpuzniacza();
            opuzniacz.Tick += new EventHandler(opuzniacz_TickZoom);
            opuzniacz.Start();
        }

        /// <summary>
        /// Kliknięcie na klawisz zwiększenia ZOOM
        /// </summary>
        private void buttonZoomPlus_Click(object sender, EventArgs e)
        {
            // The bound check keeps Value inside the slider range. Changing Value raises
            // ValueChanged, which does the actual zoom update.
            if (trackBarZoom.Value < trackBarZoom.Maximum)
            {
                trackBarZoom.Value = trackBarZoom.Value + 1;
            }
        }

        /// <summary>
        /// Kliknięcie na klawisz zmiejszenia ZOOM
        /// </summary>
        private void buttonZoomMinus_Click(object sender, EventArgs e)
        {
            if (trackBarZoom.Value > trackBarZoom.Minimum)
            {
                trackBarZoom.Value = trackBarZoom.Value - 1;
            }
        }

        /// <summary>
        /// Kliknięcie w na klawisz ustawienia ZOOM na 1
        /// </summary>
        private void buttonZoom1_Click(object sender, EventArgs e)
        {
            // Slider value 3 maps to zoom 1 in trackBarZoom_ValueChanged.
            trackBarZoom.Value = 3;
        }

        
        /// <summary>
        /// Odświezenie danych po UNDO
        /// </summary>
        public override void RefreshAfterUndo()
        {
            // Undo can change any row, so the whole table is reloaded rather than single rows.
            LoadData();
        }


        #region Component Designer generated code

        /// <param name="disposing">true jeśli usunąć ręcznie utworzone składowe</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, and the base class is
            // always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
