/*
 * Moves grid selections of a protocol table to and from the Windows clipboard. FillDataToClipboard
 * turns the current selection into a ClibboardData whose DataTable holds the cell values, with
 * each column's settings in ExtendedProperties. Copy and Cut place that object on the clipboard
 * under a format name ending in the selection mode, and AnalizaSchowka reports which of those
 * formats, or plain Unicode text, is present. The paste methods walk the incoming rows and build
 * column-name-to-value dictionaries, then hand them to protocolTable to append, insert before the
 * current row or update rows in place. After ReLoadRow they add empty grid rows until the grid's
 * count catches up, and within one paste only the first protocolTable change receives the
 * localized undo label.
 */
#region # using * directives #
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.ComponentModel;

    using ProtocolTable = Fennevia.DastawcyDanych.Protocol;

    using ComponentFactory.Krypton.Toolkit;
#endregion

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm:childUserControl
    {
        #region Copy / Cut

            /// <summary>
            /// Builds the clipboard payload from the grid's current selection and picks the layout
            /// by SelectionMode. Full-row mode copies every grid column of each selected row; any
            /// other mode copies only the selected cells, grouped by row. Returns null when no row
            /// was collected, which Copy and Cut treat as nothing to place. With cut set, the
            /// selected rows are deleted through DeleteRows right after being read, but only in
            /// full-row mode.
            /// </summary>
            ClibboardData FillDataToClipboard(bool cut)
            {
                // The payload carries the source protocol type, the selection mode and the
                // DataTable. The mode is set in each branch below, and the table is attached only
                // after the identifier columns have been stripped.
                ClibboardData ret = new ClibboardData();
                ret.typProtokolu = protocolTable.TypProtokolu;
                //
                //insert a newprotocolTable;
                DataTable dt = new DataTable();
                // Load data to table
                dt.BeginLoadData();

                // wybranie rzędów
                if(dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    // Full-row layout: one DataTable column per grid column, in grid order, named
                    // from the ColumnSetup held in each grid column's Tag. Every Tag must
                    // therefore be a ColumnSetup, or the cast throws.
                    ret.sposobZaznaczenia = DataGridViewSelectionMode.FullRowSelect;
                    // kolumny
                    for (int i = 0; i < dataGridView.Columns.Count; i++)
                    {
                        // Settings are stored under lower-case keys here with selected = true,
                        // while the cell branch writes "Prefix" and "Unit" with capitals and
                        // selected = false. PropertyCollection keys are case-sensitive, so code
                        // reading these properties has to use the spelling of the branch that
                        // produced them.
                        DataColumn newColumn = new DataColumn();
                        // Set column's properties
                        ProtocolTable.ColumnSetup column = ((ProtocolTable.ColumnSetup)dataGridView.Columns[i].Tag);
                        newColumn.ColumnName = column.columnName;
                        newColumn.ExtendedProperties.Add("prefix", column.prefix);
                        newColumn.ExtendedProperties.Add("unit", column.unit);
                        newColumn.ExtendedProperties.Add("typ", column.typ);
                        newColumn.ExtendedProperties.Add("dataSource", column.dataSource);
                        newColumn.ExtendedProperties.Add("selected", true);
                        newColumn.ExtendedProperties.Add("hint", column.hint);
                        newColumn.ExtendedProperties.Add("visible", column.visible);

                        // Add to dataGridView
                        dt.Columns.Add(newColumn);
                    }

                    // wiersze
                    List<int> selectedRowIndex = new List<int>();
                    // SelectedRows does not promise grid order, so the indices are collected and
                    // sorted first. Selecting row 5 and then row 2 still puts the rows into the
                    // table as 2, then 5.
                    for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                    {
                        selectedRowIndex.Add(dataGridView.SelectedRows[i].Index);
                    }
                    selectedRowIndex.Sort();
                    for (int i = 0; i < selectedRowIndex.Count; i++)
                    {
                        DataRow newRow = dt.NewRow();
                        for (int j = 0; j < dataGridView.Columns.Count; j++)
                        {
                            // Cells are copied by position j, which lines up because the DataTable
                            // columns were created in the same order as the grid columns.
                            newRow[j] = dataGridView.Rows[selectedRowIndex[i]].Cells[j].Value;
                        }
                        dt.Rows.Add(newRow);
                    }

                    // Usunąłem czy nie ?
                    if (cut)
                    {
                        // Deletion runs only after every selected value has been read into dt, so
                        // the payload is complete before DeleteRows changes the grid.
                        DeleteRows();
                    }
                }
                else
                {
                    // Cell layout: a sorted dictionary maps each touched row index to the grid
                    // column indices to copy. Rows therefore come out top to bottom, whatever
                    // order the cells were selected in.
                    ret.sposobZaznaczenia = DataGridViewSelectionMode.CellSelect;
                    // Słownik posortowany po rowIndex zawierający kolumny z wybranymi elementamy
                    SortedDictionary<int, List<int>> selecetedEllemntes = new SortedDictionary<int, List<int>>();

                    // Set when any touched row holds the value 2, as a long, in the row-type
                    // column. That switches the column layout below to all grid columns in grid
                    // order.
                    bool isCalcRow = false;
                    for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
                    {
                        // The first time a row is met, the row-type column's index is put into its
                        // list. Every copied row thus carries its row type, which the paste
                        // methods compare with title and data row types.
                        if (!selecetedEllemntes.ContainsKey(dataGridView.SelectedCells[i].RowIndex))
                        {
                            selecetedEllemntes.Add(dataGridView.SelectedCells[i].RowIndex, new List<int>());
                            // dla każdego wiersza dodaj TAB_1
                            object objTemp = protocolTable.ValueNeed(dataGridView.SelectedCells[i].RowIndex,protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                            if (objTemp is long && (long)objTemp == 2) { isCalcRow = true; }
                            selecetedEllemntes[dataGridView.SelectedCells[i].RowIndex].Add(dataGridView.Columns[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Index);

                        }
                        // The Contains check keeps each column index once per row, even when a
                        // fuse group pulls in a column that was also selected directly.
                        if (!selecetedEllemntes[dataGridView.SelectedCells[i].RowIndex].Contains(dataGridView.SelectedCells[i].ColumnIndex))
                        {
                            selecetedEllemntes[dataGridView.SelectedCells[i].RowIndex].Add(dataGridView.SelectedCells[i].ColumnIndex);
                            //
                            // Dodanie wszyskich kolumn danej grupy bezpiecznikowej
                            if (((ProtocolTable.ColumnSetup)dataGridView.Columns[dataGridView.SelectedCells[i].ColumnIndex].Tag).typ == ProtocolTable.ColumnSetup.EnumTypKolumny.Fuses)
                            {
                                // Selecting any cell of a Fuses-type column pulls in its whole
                                // fuse group. The group number comes from the column's
                                // DataPropertyName, and the grupyFuse entry lists that group's
                                // column names separated by semicolons. For an entry "F1;F2;F3",
                                // selecting only F2 copies F1, F2 and F3 of that row.
                                int fuseGroupNumber = protocolTable.GetFuseGroupNumber(dataGridView.Columns[dataGridView.SelectedCells[i].ColumnIndex].DataPropertyName);
                                List<string> kolumnyBezpGroupy = new List<string>(protocolTable.grupyFuse[fuseGroupNumber].Split(';'));
                                for (int j = 0; j < kolumnyBezpGroupy.Count; j++)
                                {
                                    // Group members are looked up by grid column name, so each
                                    // name in the group string must match a grid column's Name.
                                    int t = dataGridView.Columns[kolumnyBezpGroupy[j]].Index;
                                    if (!selecetedEllemntes[dataGridView.SelectedCells[i].RowIndex].Contains(t))
                                    {
                                        selecetedEllemntes[dataGridView.SelectedCells[i].RowIndex].Add(t);
                                    }
                                }
                            }
                        }
                    }
                    // Dodawanie niezbędnych kolumn
                    if (isCalcRow)
                    {
                        // With a type-2 row present, all grid columns are added up front, named by
                        // DataPropertyName and in grid order. The type-2 rows below can then be
                        // filled by column position, and the other rows reuse these columns by
                        // name.
                        for (int i = 0; i < dataGridView.Columns.Count; i++)
                        {
                            dt.Columns.Add(dataGridView.Columns[i].DataPropertyName); // dodanie kolumny z dostępnymi wartościami
                        }
                    }
                    // Dodawanie danych
                    foreach (KeyValuePair<int, List<int>> pair in selecetedEllemntes)
                    {
                        // Wyznaczenie czy to wiersz obliczeniowy czy nie
                        object objTemp = protocolTable.ValueNeed(pair.Key, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp);
                        // A type-2 row is copied whole, every grid column by position, whichever
                        // of its cells were selected.
                        if (objTemp is long && (long)objTemp == 2)
                        {
                            // Wiersz JBenergii
                            dt.Rows.Add(dt.NewRow());
                            for (int i = 0; i < dataGridView.Columns.Count; i++)
                            {
                                dt.Rows[dt.Rows.Count - 1][i] = dataGridView[i, pair.Key].Value;
                            }
                        }
                        else
                        {
                            // posortowanie listy wartości kolumn
                            pair.Value.Sort();
                            // dodanie wiersza
                            dt.Rows.Add(dt.NewRow());
                            // dodanie danych wiersza
                            for (int i = 0; i < pair.Value.Count; i++)
                            {
                                // Columns are created lazily, in the order first needed. If row 3
                                // holds columns 4 and 1 and row 7 holds column 2, the sorted lists
                                // give table columns for 1 and 4, then 2, besides the row-type
                                // column. Row 7's cells for 1 and 4 stay DBNull.
                                if (!dt.Columns.Contains(dataGridView.Columns[pair.Value[i]].DataPropertyName))
                                {
                                    dt.Columns.Add(dataGridView.Columns[pair.Value[i]].DataPropertyName);
                                }
                                // Values are written by column name, so a row fills only the
                                // columns it selected and leaves the rest at the column default.
                                dt.Rows[dt.Rows.Count - 1][dataGridView.Columns[pair.Value[i]].DataPropertyName] = dataGridView[pair.Value[i], pair.Key].Value;
                            }
                        }
                    }
                    // Utworzenie właściwości kolumny dla zapami?tanych kolumn
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        // Settings are looked up with the table column's name, which here is a
                        // DataPropertyName, through the grid's column-name indexer. The lookup
                        // finds a column only when a grid column's Name equals its
                        // DataPropertyName.
                        DataColumn dataColumn = dt.Columns[i];
                        ProtocolTable.ColumnSetup column = ((ProtocolTable.ColumnSetup)dataGridView.Columns[dt.Columns[i].ColumnName].Tag);
                        dataColumn.ExtendedProperties.Add("Prefix", column.prefix);
                        dataColumn.ExtendedProperties.Add("Unit", column.unit);
                        dataColumn.ExtendedProperties.Add("typ", column.typ);
                        dataColumn.ExtendedProperties.Add("dataSource", column.dataSource);
                        dataColumn.ExtendedProperties.Add("selected", false);
                        dataColumn.ExtendedProperties.Add("hint", column.hint);
                        dataColumn.ExtendedProperties.Add("visible", column.visible);
                        dataColumn.DefaultValue = null;
                    }
                }

                #region protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID
                // In both layouts the four columns named here are removed by literal name whenever
                // present, so pasted rows never carry the source table's values for them.
                if (dt.Columns.Contains("TABk_1_ID"))
                {
                    dt.Columns.Remove("TABk_1_ID");
                }
                if (dt.Columns.Contains("TAB_Index"))
                {
                    dt.Columns.Remove("TAB_Index");
                }
                if (dt.Columns.Contains("TAB_TreID"))
                {
                    dt.Columns.Remove("TAB_TreID");
                }
                if (dt.Columns.Contains("TAB_1"))
                {
                    dt.Columns.Remove("TAB_1");
                }

                #endregion
                // zakończenia ładowania danych
                dt.EndLoadData();
                //
                ret.tabela = dt;
                //
                if (dt.Rows.Count == 0)
                {
                    // An empty selection yields null, and the caller then leaves the clipboard as
                    // it was.
                    return null;
                }
                else
                {
                    return ret;
                }
            }

            /// <summary>
            /// Copies the selection to the clipboard without changing the grid, showing the wait
            /// cursor while FillDataToClipboard runs.
            /// </summary>
            public void Copy()
            {
                this.Cursor = Cursors.WaitCursor;
                //
                ClibboardData data = FillDataToClipboard(false);
                //
                if (data != null)
                {
                    
                    // The clipboard is cleared only once there is data to place, so copying an
                    // empty selection keeps the previous clipboard contents.
                    Clipboard.Clear();
                    // The format name records the selection mode. AnalizaSchowka looks for the
                    // same two names and checks the full-row one first.
                    if (data.sposobZaznaczenia == DataGridViewSelectionMode.CellSelect)
                    {
                        Clipboard.SetData("TelbetorPE5.protocolData.CellSelect", data);
                    }
                    else if (data.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect)
                    {
                        Clipboard.SetData("TelbetorPE5.protocolData.FullRowSelect", data);
                    }
                }
                //
                this.Cursor = Cursors.Default;
            }

            /// <summary>
            /// Works like Copy but passes cut = true, so in full-row mode the selected rows are
            /// deleted while the payload is built.
            /// </summary>
            public void Cut()
            {
                this.Cursor = Cursors.WaitCursor;
                //
                ClibboardData data = FillDataToClipboard(true);
                //
                if (data != null)
                {
                    Clipboard.Clear();
                    // Concatenating the enum value calls its ToString, which yields the member
                    // name, so this produces the same two format names that Copy writes.
                    Clipboard.SetData("TelbetorPE5.protocolData." + data.sposobZaznaczenia, data);
                }
                //
                this.Cursor = Cursors.Default;
            }

            #region Past

            /// <summary>
            /// Pastes a ClibboardData payload and respects a 'readonly' column property when
            /// copying values. Rows go in as new rows when the payload is full-row or either flag
            /// is set. Otherwise they are written cell by cell, starting at the current cell, one
            /// payload row per grid row downward.
            /// </summary>
            private void PastFromTelbetorPE5AnotherTable(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
            {
                //
                try
                {
                    // The label is read once and cleared after the first change, so only the first
                    // protocolTable call of this paste carries it.
                    string undoText = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                    /// paste As Arrow or OnEmd
                    if (dane.sposobZaznaczenia == DataGridViewSelectionMode.FullRowSelect || pastAsNewRow || pastOnEnd)
                    {

                        List<Dictionary<string, object>> generatedData;

                        // newRowInsertIndex is the payload row where the pending block of data
                        // rows starts, and howManyDataRow counts the data rows gathered in that
                        // block.
                        int newRowInsertIndex = 0;
                        int howManyDataRow = 0; // ilość wiersz.1
                        // Jeżeli tablica jest pusta to zmień parametry
                        if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                        {
                            // With no rows or no current cell there is no position to insert
                            // before, so the paste falls back to appending.
                            pastAsNewRow = true;
                            pastOnEnd = true;
                        }
                        //
                        for (int i = 0; i < dane.tabela.Rows.Count; i++)
                        {

                            // Row types are compared as text: the enum member is cast to int and
                            // turned into a string to match the ToString of the stored row-type
                            // value.
                            string rowType = dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                            if (rowType == ((int)ProtocolTable.Table.ProtocolTableBase.rowType.DataRow).ToString())
                            {
                                howManyDataRow++;
                            }
                            //
                            // Jeżeli tylko co najmniej wiersz danych istnieje do dodaj je do tabeli
                            if ((rowType == ((int)ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow).ToString() || i == dane.tabela.Rows.Count -1) && howManyDataRow > 0)
                            // Jeżeli następny wiersz jest wierszem tytułowym to dodaj paczkę danych
                            {
                                // A pending block is flushed when a title row is reached or at the
                                // last payload row, and only if it holds at least one data row.
                                // For payload rows Title, Data, Data, Title, Data: the first title
                                // is inserted and the block starts at 1. At the second title, rows
                                // 1 and 2 are flushed, that title is inserted and the block
                                // restarts at 4. At the last row, row 4 is flushed alone.
                                if (pastOnEnd)
                                {
                                    // wygeneruj wiersze o domyślnych wartościach
                                    generatedData = protocolTable.GenerateDefaultDataToNewRowOnEnd(howManyDataRow, GetWarunkiOgolne());
                                }
                                else /* if (pastAsNewRow) */
                                {
                                    // wygeneruj wiersze o domyślnych wartościach
                                    generatedData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex + newRowInsertIndex, howManyDataRow, GetWarunkiOgolne());
                                }
                                // wypełnij dane w wierszach usuwając wartości domyślne
                                int globalIndex = 0;
                                // Generated dictionary x is overwritten with payload row
                                // newRowInsertIndex + x. Defaults from protocolTable survive only
                                // in columns the payload or grid lacks, or that are marked
                                // readonly. Insertion before the current row is offset by the
                                // block's start index in the payload.
                                for (int j = newRowInsertIndex; j < newRowInsertIndex + howManyDataRow; j++)
                                {
                                    for (int x = 0; x < generatedData.Count; x++)
                                    {

                                        for (int s = 0; s < dane.tabela.Columns.Count; s++)
                                        {
                                            // A value is taken only when the grid also has the
                                            // column and the column's 'readonly' property text is
                                            // not "True". Remove followed by Add replaces any
                                            // default already present for that column.
                                            if ((dataGridView.Columns.Contains(dane.tabela.Columns[s].ColumnName)) && (dane.tabela.Columns[s].ExtendedProperties["readonly"].ToString() != true.ToString()))
                                            {
                                                if (((Dictionary<string,object>)generatedData[x]).ContainsKey(dane.tabela.Columns[s].ColumnName))
                                                {
                                                    ((Dictionary<string, object>)generatedData[x]).Remove(dane.tabela.Columns[s].ColumnName);
                                                }
                                                ((Dictionary<string, object>)generatedData[x]).Add(dane.tabela.Columns[s].ColumnName, dane.tabela.Rows[newRowInsertIndex + x][s]);
                                            }
                                        }
                                        globalIndex++;
                                    }
                                }
                                // dodaj wiersze
                                if (pastOnEnd)
                                {
                                    
                                    protocolTable.AddDataRowToEnd(generatedData, undoText);
                                }
                                else /* if (pastAsNewRow) */
                                {
                                    protocolTable.InsertDataRow(null, generatedData, undoText);
                                }
                                //
                                protocolTable.ReLoadRow();
                                undoText = null;
                            }
                            // Jeżeli jest to wiersz tytułowy to dodaj go
                            if(rowType == ((int)ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                            {
                                // A title row is rebuilt from its title text alone.
                                // DictionaryForTitleRowOnEnd or DictionaryForTitleRowOnBefore fill
                                // in the remaining values for its target position.
                                Dictionary<string, object> newRowData = new Dictionary<string, object>();
                                // none
                                newRowData.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());

                                // wregeneruj dane
                                if (pastOnEnd)
                                {
                                     newRowData = protocolTable.DictionaryForTitleRowOnEnd(newRowData);
                                }
                                else
                                {
                                    // The title's position is the current row plus the title's own
                                    // index in the payload.
                                    newRowData = protocolTable.DictionaryForTitleRowOnBefore(dataGridView.CurrentCell.RowIndex + i, newRowData);
                                }
                                // dodajemy wiersz danych
                                protocolTable.InsertDataRow(null, newRowData, undoText);
                                protocolTable.ReLoadRow();
                                undoText = null;
                                // The next block of data rows starts right after this title, and
                                // its count restarts at zero.
                                newRowInsertIndex = i + 1; // ustawiam miejce wstawiania na element za wierszem tytułowym
                                howManyDataRow = 0; // ustawiam znacznik dla ilości wierszy na 0
                            }
                        }
                        if (dataGridView.CurrentRow != null)
                        {

                            // Once protocolTable has the rows, the grid gets one empty row per
                            // payload row, titles included, inserted below the current row. The
                            // current cell then moves down one row and that row alone is selected.
                            // A grid with no current row just appends them.
                            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.tabela.Rows.Count);
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                            dataGridView.ClearSelection();
                            dataGridView.CurrentRow.Selected = true;
                        }
                        else
                        {
                            dataGridView.Rows.Add(dane.tabela.Rows.Count);
                        }
                    }
                    /// PasteToCell
                    else
                    {
                        // Cell mode: payload rows are laid over the grid starting at the current
                        // cell.
                        int actualRowIndex = dataGridView.CurrentCell.RowIndex;
                        // sprawdź czy movementy zgadzają się z danymi
                        if (protocolTable.GetRowType(actualRowIndex) == ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow)
                        {
                            // Pasting cells onto a title row is refused with a localized message,
                            // and nothing is changed.
                            KryptonMessageBox.Show(this.FindForm(), Application.ProductName,
                                Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        // Each payload row is compared by type with the target grid row. Matching
                        // types update or append; a mismatch inserts a new row before the target
                        // instead.
                        for (int i = 0; i < dane.tabela.Rows.Count; i++)
                        {
                            // Sprawdzenie czy wiersz ma zgodny typ z wierszem w tabeli
                            string rowTypeData = dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                            // GetRowType is cast to int so that its string matches
                            // the row-type text stored in the clipboard table.
                            string rowTypeTable = ((int)protocolTable.GetRowType(actualRowIndex)).ToString();
                            // wiersz jest taki sam w obu tabelach
                            if (rowTypeData == rowTypeTable)
                            {
                                // Starts empty, so an update changes only the pasted columns.
                                // After the switch to appending, it starts from the defaults for a
                                // row added at the end.
                                Dictionary<string, object> apendData = new Dictionary<string, object>();
                                if (pastAsNewRow && pastOnEnd)
                                {
                                    apendData = (protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne()))[0];
                                }
                                //
                                int newColumnIndex = dataGridView.CurrentCell.ColumnIndex;
                                // Dodawanie danych
                                for (int j = 0; j < dane.tabela.Columns.Count; j++)
                                {
                                    // Only columns marked visible in the payload use up a target
                                    // column. Each value goes into the current target column, and
                                    // the walk then moves right to the next grid column that is
                                    // both Visible and canEdit. The start column is the current
                                    // cell's and is used without that test. When no column is
                                    // left, the rest of the row is dropped. Starting at column 3
                                    // with column 4 hidden, the second value lands in column 5 if
                                    // it is editable.
                                    if ((bool)dane.tabela.Columns[j].ExtendedProperties["visible"])
                                    {
                                        if (apendData.ContainsKey(dataGridView.Columns[newColumnIndex].DataPropertyName))
                                        {
                                            apendData.Remove(dataGridView.Columns[newColumnIndex].DataPropertyName);
                                        }
                                        apendData.Add(dataGridView.Columns[newColumnIndex].DataPropertyName, dane.tabela.Rows[i][j]);

                                        // Pobranie następnej odpowiedniej kolumny
                                        do
                                        {
                                            newColumnIndex++;
                                            if (newColumnIndex < dataGridView.Columns.Count)
                                            {
                                                if ((dataGridView.Columns[newColumnIndex].Visible) && ((ProtocolTable.ColumnSetup)dataGridView.Columns[newColumnIndex].Tag).canEdit)
                                                {
                                                    break;
                                                }
                                            }
                                        } while (newColumnIndex < dataGridView.Columns.Count);
                                        if (newColumnIndex >= dataGridView.Columns.Count)
                                        {
                                            break;
                                        }

                                    }
                                }
                                // Dodawanie wiersza
                                if (pastOnEnd && pastOnEnd)
                                {
                                    // When appending, ReLoadRow's result is compared with the
                                    // grid's row count, and the difference is added as empty grid
                                    // rows so the two counts match.
                                    protocolTable.AddDataRowToEnd(apendData, undoText);
                                    // Aktualizacja wierszy
                                    int row = protocolTable.ReLoadRow();
                                    if (row != dataGridView.Rows.Count)
                                    {
                                        dataGridView.Rows.Add(row - dataGridView.Rows.Count);
                                    }
                                }
                                else /* Jeżeli działamy na wierszu danych */
                                {
                                    // Otherwise the target row is updated in place, and
                                    // pastIfEmpty is passed through to UpdateDataRow.
                                    protocolTable.UpdateDataRow(actualRowIndex, apendData, pastIfEmpty, null, undoText);
                                }
                                actualRowIndex++;
                                undoText = null;
                                // Jeżeli wstawiamy więcej wierszy niż jest w aktualnej tablicy to wstawiej je na det
                                if (actualRowIndex >= protocolTable.RowCount)
                                {
                                    // Once the target index reaches protocolTable.RowCount, the
                                    // remaining payload rows are appended. With 10 table rows,
                                    // matching row types and a paste starting at row 8, rows 8 and
                                    // 9 are updated and the third payload row is appended.
                                    pastAsNewRow = true;
                                    pastOnEnd = true;
                                }
                            }
                                // zmieniono wiersz na w innym trybie
                            else
                            {
                                // On a type mismatch, a new row is inserted before the target
                                // instead of overwriting it. A title row keeps only its title
                                // text, regenerated for that position. A data row starts from
                                // defaults for the end, after the switch, or for the target
                                // position, and takes the pasted values through the same column
                                // walk.
                                Dictionary<string, object> addData;
                                // pod aktualny wiersz
                                // Dodaj z nowego wiersza
                                if (rowTypeData == ((int)ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                                {
                                    addData = new Dictionary<string, object>();
                                    addData.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString());
                                    addData = protocolTable.DictionaryForTitleRowOnBefore(actualRowIndex, addData);
                                }
                                else
                                {
                                    // sprawdzenie getionalione
                                    if (pastOnEnd)
                                    {
                                        addData = (protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne()))[0];
                                    }
                                    else
                                    {
                                        // This call uses the two-argument overload, without
                                        // GetWarunkiOgolne.
                                        addData = (protocolTable.GenerateDefaultDataToNewDataRowBefore(actualRowIndex, 1))[0];
                                    }
                                    int newColumnIndex = dataGridView.CurrentCell.ColumnIndex;
                                    // Dodawanie danych
                                    for (int j = 0; j < dane.tabela.Columns.Count; j++)
                                    {
                                        if ((bool)dane.tabela.Columns[j].ExtendedProperties["visible"])
                                        {
                                            if (addData.ContainsKey(dataGridView.Columns[newColumnIndex].DataPropertyName))
                                            {
                                                addData.Remove(dataGridView.Columns[newColumnIndex].DataPropertyName);
                                            }
                                            addData.Add(dataGridView.Columns[newColumnIndex].DataPropertyName, dane.tabela.Rows[i][j]);

                                            // Pobranie następnej odpowiedniej kolumny
                                            do
                                            {
                                                newColumnIndex++;
                                                if (newColumnIndex < dataGridView.Columns.Count)
                                                {
                                                    if ((dataGridView.Columns[newColumnIndex].Visible) && ((ProtocolTable.ColumnSetup)dataGridView.Columns[newColumnIndex].Tag).canEdit)
                                                    {
                                                        break;
                                                    }
                                                }
                                            } while (newColumnIndex < dataGridView.Columns.Count);
                                            if (newColumnIndex >= dataGridView.Columns.Count)
                                            {
                                                break;
                                            }

                                        }
                                    }
                                }

                                // After the insert, the target index steps past the new row, and
                                // the grid is grown by the difference that ReLoadRow reports.
                                protocolTable.InsertDataRow(null, addData, undoText);
                                undoText = null;
                                actualRowIndex++;
                                int r = protocolTable.ReLoadRow();
                                if (r != dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(r - dataGridView.Rows.Count);
                                }
                                // Jeżeli wstawiamy więcej wierszy niż jest w aktualnej tablicy to wstawiej je na det
                                if (actualRowIndex >= protocolTable.RowCount)
                                {
                                    pastAsNewRow = true;
                                    pastOnEnd = true;
                                }
                            }
                        }
                        // Poprawa błędu z ruchem kursora po wklejeniu
                        actualRowIndex = dataGridView.CurrentRow.Index + 1;
                        // The current cell moves one row below the old current row, clamped to the
                        // last grid row. With 10 rows and the cursor on row 9, it stays on row 9.
                        // Only that row is then selected, and the grid is repainted.
                        if (actualRowIndex >= dataGridView.Rows.Count)
                        {
                            actualRowIndex = dataGridView.Rows.Count - 1;
                        }
                        dataGridView.CurrentCell = dataGridView.Rows[actualRowIndex].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        dataGridView.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception stops the paste at the failing row. Changes already handed to
                    // protocolTable remain, and only the exception message is logged.
                    Logger.WriteError("PastFromText:\n" + ex.Message);
                }
            }

            /// <summary>
            /// Names the best paste source on the clipboard, checked in a fixed order: the full-row
            /// payload, then the cell payload, then Unicode text, else "Unknown". A clipboard
            /// holding both custom formats reports the full-row one.
            /// </summary>
            public string AnalizaSchowka()
            {
                string[] ss = Clipboard.GetDataObject().GetFormats();
                //
                if (Array.IndexOf(ss, "TelbetorPE5.protocolData.FullRowSelect") > -1)
                {
                    return "TelbetorPE5.protocolData.FullRowSelect";
                }
                else if (Array.IndexOf(ss, "TelbetorPE5.protocolData.CellSelect") > -1)
                {
                    return "TelbetorPE5.protocolData.CellSelect";
                }
                else if (Array.IndexOf(ss, "UnicodeText") > -1)
                {
                    return "UnicodeText";
                }
                else
                {
                    return "Unknown";
                }
            }

            /// <summary>
            /// Pastes a ClibboardData payload in one of three modes: append at the end (pastOnEnd),
            /// insert before the current row (pastAsNewRow), or overwrite rows from the current one
            /// (neither). Consecutive data rows are gathered into a block and sent to protocolTable
            /// in one call. A block ends at a payload title row or the last payload row; when
            /// overwriting, it also ends at a target title row or the grid's last row. Payload
            /// title rows are inserted as new rows, and exceptions reach the caller.
            /// </summary>
            private void PastFromTelbetorPE5(ClibboardData dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
            {
                // -1 means no current cell. Only the append path is meaningful from that state, so
                // the rows are then appended.
                int actualRowIndex = -1;
                //
                if (dataGridView.CurrentCell != null)
                {
                    actualRowIndex = dataGridView.CurrentCell.RowIndex;
                }
                else
                {
                    pastAsNewRow = true;
                    pastOnEnd = true;
                }
                // addRow marks that the pending block must be flushed in this pass.
                bool addRow = false;
                int newRowInsertIndex = 0;
                int howManyDataRow = 0; // ilość wiersz.1
                string undoText = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                int i = 0;
                // doJEnergy records that an overwrite block ended at a target title row, so after
                // that update the rest of the paste switches to inserting.
                bool doJEnergy = false;
                // In append mode, payload rows Title, Data, Data are handled in three passes. Pass
                // one inserts the title and moves the block start to 1. Pass two counts row 1 and
                // continues. Pass three counts row 2, sees the last payload row and flushes rows 1
                // and 2 as one block of two dictionaries.
                while (i < dane.tabela.Rows.Count)
                {
                    addRow = false;
                    string rowType = dane.tabela.Rows[i][protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].ToString();
                    
                    // When the target index has run past the grid's rows, everything left is
                    // appended.
                    if (actualRowIndex >= dataGridView.Rows.Count)
                    {
                        pastAsNewRow = true;
                        pastOnEnd = true;
                    }
                    // A payload title row forces the pending block to flush before the title
                    // itself is inserted.
                    if (rowType == ((int)ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                    // Jeżeli jest to wiersz tytułowy to dodaj go - wymuszenie
                    {
                        addRow = true;
                    }
                    if(!pastAsNewRow)
                    {
                        // When overwriting, this checks the row that the next pending payload row
                        // would land on; a title row there ends the block.
                        if ((int)protocolTable.GetRowType(actualRowIndex + howManyDataRow) == (int)ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow)
                        {
                            addRow = true;
                            doJEnergy = true;
                            howManyDataRow++;
                        }
                        else if (actualRowIndex + howManyDataRow >= dataGridView.Rows.Count - 1) // ostatni element
                        {
                            // Reaching the grid's last row ends the block, with this payload row
                            // included.
                            howManyDataRow++;
                            addRow = true;
                            i++;
                        }
                    }
                    //
                    if (!addRow)
                    {
                        // A plain data row just joins the block. Only the last payload row flushes
                        // it here; every other row moves straight to the next pass.
                        howManyDataRow++;
                        //
                        // Jeżeli tylko co najmniej wiersz danych istnieje do dodaj je do tabeli
                        if (i == dane.tabela.Rows.Count - 1) // ostatni wiersz w dodawanej tablicy
                        {
                            addRow = true;
                            i++;
                        }
                        else
                        {
                            i++;
                            continue;
                        }
                    }
                    List<Dictionary<string, object>> generatedData = new List<Dictionary<string, object>>(); ;
                    if (howManyDataRow > 0)
                    {
                        if (pastAsNewRow)
                        {

                            if (pastOnEnd)
                            {
                                // wygeneruj wiersze o domyślnych wartościach
                                generatedData = protocolTable.GenerateDefaultDataToNewRowOnEnd(howManyDataRow, GetWarunkiOgolne());
                            }
                            else /*(pastAsNewRow) */
                            {
                                // wygeneruj wiersze o domyślnych wartościach
                                generatedData = protocolTable.GenerateDefaultDataToNewDataRowBefore(actualRowIndex, howManyDataRow, GetWarunkiOgolne());
                            }
                        }
                        else
                        {
                            // Overwrite mode starts from empty dictionaries, so only pasted
                            // columns change. Insert and append modes start from protocolTable's
                            // defaults for the target position.
                            for (int j = 0; j < howManyDataRow; j++)
                            {
                                generatedData.Add(new Dictionary<string, object>());
                            }
                        }
                        // wypełnij dane w wierszach usuwając wartości domyślne
                        for (int z = 0; z < generatedData.Count; z++)
                        {
                            for (int j = 0; j < dane.tabela.Columns.Count; j++)
                            {
                                // ColumnNameTABk_1_ID, ColumnNameTAB_Index, ColumnNameRowTyp,
                                // ColumnNo, ColumnOcena and ColumnTreeID are never pasted. Other
                                // payload columns present in the grid overwrite defaults through
                                // the indexer, and block row z takes payload row newRowInsertIndex
                                // + z.
                                if (
                                    (dataGridView.Columns.Contains(dane.tabela.Columns[j].ColumnName)) &&
                                    (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID) &&
                                    (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index) &&
                                    (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp) &&
                                    (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo) &&
                                    (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena) &&
                                    (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID) 
                                    )
                                {
                                    ((Dictionary<string, object>)generatedData[z])[dane.tabela.Columns[j].ColumnName] = dane.tabela.Rows[newRowInsertIndex + z][dane.tabela.Columns[j].ColumnName];
                                }
                            }
                        }
                        // dodaj wiersze
                        if (generatedData.Count > 0)
                        {
                            if (pastOnEnd)
                            {
                                // Appending: the grid gets one empty row per generated row, and
                                // the target index moves to the new last row.
                                protocolTable.AddDataRowToEnd(generatedData, undoText);
                                protocolTable.ReLoadRow();
                                dataGridView.Rows.Add(generatedData.Count);
                                actualRowIndex = dataGridView.Rows.Count - 1;
                            }
                            else if (pastAsNewRow)
                            {
                                protocolTable.InsertDataRow(null, generatedData, undoText);
                                // Inserting: the grid grows only when ReLoadRow reports more rows
                                // than it shows, and the target index moves past the inserted
                                // block.
                                if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(generatedData.Count);
                                }
                                actualRowIndex += generatedData.Count;
                            }
                            else
                            {
                                // Overwriting uses UpdateDataRow's list form from actualRowIndex
                                // and then steps past the updated rows. If the block ended at a
                                // target title row, the rest of the paste inserts instead.
                                protocolTable.UpdateDataRow(actualRowIndex, generatedData, pastIfEmpty, undoText);
                                actualRowIndex += generatedData.Count;
                                if (doJEnergy)
                                {
                                    pastAsNewRow = true;
                                    doJEnergy = false;
                                }
                            }
                            howManyDataRow = 0; // ustawiam znacznik dla ilości wierszy na 0
                            // The next block starts at the payload row this pass has reached.
                            newRowInsertIndex = i;
                            undoText = null;
                        }
                        generatedData.Clear();
                        generatedData = null;
                    }
                    // Jeżeli jest to wiersz tytułowy to dodaj go
                    if (rowType == ((int)ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow).ToString())
                    {
                        // Dodaj z nowego wiersza
                        Dictionary<string, object> newRowData = new Dictionary<string, object>();
                        // A title row starts from the dictionary that protocolTable builds for the
                        // end or for the target position. The payload's columns, minus the same
                        // excluded ones, are then copied over it.
                        if (pastOnEnd)
                        {
                            newRowData = protocolTable.DictionaryForTitleRowOnEnd(null);
                        }
                        else
                        {
                            newRowData = protocolTable.DictionaryForTitleRowOnBefore(actualRowIndex, null);
                        }
                        // wregeneruj dane
                        for (int j = 0; j < dane.tabela.Columns.Count; j++)
                        {
                            if (
                                (dataGridView.Columns.Contains(dane.tabela.Columns[j].ColumnName)) &&
                                (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID ) &&
                                (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index ) && 
                                (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNameRowTyp ) &&
                                (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnNo ) &&
                                (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnOcena ) &&
                                (dane.tabela.Columns[j].ColumnName != protocolTable.SpecyficzneKolumny.ColumnTreeID)
                                )
                            {
                                newRowData[dane.tabela.Columns[j].ColumnName] = dane.tabela.Rows[i][dane.tabela.Columns[j].ColumnName];
                            }
                        }
                        // dodajemy wiersz danych
                        protocolTable.InsertDataRow(null, newRowData, undoText);
                        // A title adds a single row, so the grid grows by at most one.
                        if (protocolTable.ReLoadRow() > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(1);
                        }
                        actualRowIndex++;
                        i++;
                        howManyDataRow = 0; // ustawiam znacznik dla ilości wierszy na 0
                        // Both the target index and the payload index move past the title, and the
                        // next block starts after it.
                        newRowInsertIndex = i; // ustawiam miejce wstawiania na element za wierszem tytułowym
                        undoText = null;
                    }
                }
                // A grid that still has no current row keeps the appended rows unselected.
                if (dataGridView.CurrentRow == null)
                {
                    return;
                }
                // The current cell moves one row down, clamped to the last row, and only that row
                // stays selected.
                actualRowIndex = dataGridView.CurrentRow.Index + 1;
                if (actualRowIndex >= dataGridView.Rows.Count)
                {
                    actualRowIndex = dataGridView.Rows.Count - 1;
                }
                dataGridView.CurrentCell = dataGridView.Rows[actualRowIndex].Cells[dataGridView.CurrentCell.ColumnIndex];
                dataGridView.ClearSelection();
                dataGridView.CurrentRow.Selected = true;
                dataGridView.Refresh();
            }


            /// <summary>
            /// Pastes plain text already split into rows of cell strings. With either flag set, all
            /// rows become new rows built from protocolTable defaults in one call. Otherwise rows
            /// are written over the grid from the current cell downward, switching to appending
            /// once the table's end is passed. Each text row fills columns from the current cell's
            /// column rightward, through Visible, canEdit columns.
            /// </summary>
            private void PastFromText(string[][] dane, bool pastAsNewRow, bool pastOnEnd, bool pastIfEmpty)
            {
                //
                try
                {
                    string undoText = Program.interfaceLang.ReadString("Undo", "PastFromClipboard", "PastFromClipboard");
                    /// paste As Arrow or OnEmd
                    if (pastAsNewRow || pastOnEnd)
                    {
                        // Jeżeli tablica jest pusta to zmień parapetry
                        if (dataGridView.Rows.Count == 0 || dataGridView.CurrentCell == null)
                        {
                            // There is nothing to insert before, so the paste falls back to
                            // appending.
                            pastAsNewRow = true;
                            pastOnEnd = true;
                        }
                        //
                        List<Dictionary<string, object>> generatedData;
                        // One default dictionary is requested per text row.
                        if (pastOnEnd)
                        {
                            // wygeneruj wiersze o domyślnych wartościach
                            generatedData = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.Length, GetWarunkiOgolne());
                        }
                        else /* if (pastAsNewRow) */
                        {
                            // wygeneruj wiersze o domyślnych wartościach
                            generatedData = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.Length, GetWarunkiOgolne());
                        }
                        // wypełnij dane w wierszach usuwając wartości domyślne
                        for (int i = 0; i < generatedData.Count; i++)
                        {

                            // Every text row restarts at the current cell's column, and cells past
                            // the last usable column are dropped. For a row a, b, c starting at
                            // column 2 with column 3 hidden, the values go to columns 2, 4 and 5
                            // when those are editable.
                            int newColumnIndex = dataGridView.CurrentCell.ColumnIndex;
                            for (int j = 0; j < dane[i].Length; j++)
                            {
                                // Remove then Add replaces the default for that column; the value
                                // is stored as the raw string.
                                if (generatedData[i].ContainsKey(dataGridView.Columns[newColumnIndex].DataPropertyName))
                                {
                                    generatedData[i].Remove(dataGridView.Columns[newColumnIndex].DataPropertyName);
                                }
                                generatedData[i].Add(dataGridView.Columns[newColumnIndex].DataPropertyName, dane[i][j]);

                                // Pobranie następnej odpowiedniej kolumny
                                do
                                {
                                    newColumnIndex++;
                                    if (newColumnIndex < dataGridView.Columns.Count)
                                    {
                                        if ((dataGridView.Columns[newColumnIndex].Visible) && ((ProtocolTable.ColumnSetup)dataGridView.Columns[newColumnIndex].Tag).canEdit)
                                        {
                                            break;
                                        }
                                    }
                                } while (newColumnIndex < dataGridView.Columns.Count);
                                if (newColumnIndex >= dataGridView.Columns.Count)
                                {
                                    break;
                                }

                            }
                        }
                        // dodaj wiersze
                        if (pastOnEnd)
                        {
                            protocolTable.AddDataRowToEnd(generatedData, undoText);
                        }
                        else /* if (pastAsNewRow) */
                        {
                            protocolTable.InsertDataRow(null, generatedData, undoText);
                        }
                        //
                        protocolTable.ReLoadRow();
                        undoText = null;

                        if (dataGridView.CurrentRow != null)
                        {

                            // The grid gets one empty row per text row, below the current row. The
                            // current cell moves down one and only that row is selected; a grid
                            // with no current row just appends them.
                            dataGridView.Rows.Insert(dataGridView.CurrentRow.Index + 1, dane.Length);
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                            dataGridView.ClearSelection();
                            dataGridView.CurrentRow.Selected = true;
                        }
                        else
                        {
                            dataGridView.Rows.Add(dane.Length);
                        }
                    }
                        /// PasteToCell
                    else
                    {
                        // Cell mode: a title row is refused as the target, and each text row is
                        // then written over successive grid rows.
                        int actualRowIndex = dataGridView.CurrentCell.RowIndex;
                        // sprawdź czy movementy zgadzają się z danymi
                        if (protocolTable.GetRowType(actualRowIndex) == ProtocolTable.Table.ProtocolTableBase.rowType.TitleRow)
                        {
                            KryptonMessageBox.Show(this.FindForm(), Application.ProductName,
                                Program.interfaceLang.ReadString("parentTableForm", "cantPastInTitleRow", "cantPastInTitleRow"),
                                 MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            return;
                        }

                        for (int i = 0; i < dane.Length; i++)
                        {
                            Dictionary<string, object> apendData = new Dictionary<string, object>();
                            //
                            if (pastAsNewRow && pastOnEnd)
                            {
                                // After the switch to appending, rows start from the defaults for
                                // a new end row. Until then an empty dictionary makes the update
                                // touch only pasted columns.
                                apendData = (protocolTable.GenerateDefaultDataToNewRowOnEnd(1, GetWarunkiOgolne()))[0];
                            }
                            int newColumnIndex = dataGridView.CurrentCell.ColumnIndex;
                            // Dodawanie danych
                            for (int j = 0; j < dane[i].Length; j++)
                            {
                                // Here the start column is checked too. A text cell aimed at a
                                // non-editable column is skipped but still uses up that position:
                                // starting on non-editable column 2 with column 3 editable, "a" is
                                // dropped and "b" lands in column 3.
                                if (((ProtocolTable.ColumnSetup)dataGridView.Columns[newColumnIndex].Tag).canEdit)
                                {
                                    apendData[dataGridView.Columns[newColumnIndex].DataPropertyName] = dane[i][j];
                                }

                                // Pobranie następnej odpowiedniej kolumny
                                do
                                {
                                    newColumnIndex++;
                                    if (newColumnIndex < dataGridView.Columns.Count)
                                    {
                                        if ((dataGridView.Columns[newColumnIndex].Visible) && ((ProtocolTable.ColumnSetup)dataGridView.Columns[newColumnIndex].Tag).canEdit)
                                        {
                                            break;
                                        }
                                    }
                                } while (newColumnIndex < dataGridView.Columns.Count);
                                if (newColumnIndex >= dataGridView.Columns.Count)
                                {
                                    break;
                                }

                            }
                            // Dodawanie wiersza
                            if (pastOnEnd && pastOnEnd)
                            {
                                // Appending: the grid is grown by the difference between
                                // ReLoadRow's result and its own row count.
                                protocolTable.AddDataRowToEnd(apendData, undoText);
                                // Aktualizacja wierszy
                                int row = protocolTable.ReLoadRow();
                                if (row != dataGridView.Rows.Count)
                                {
                                    dataGridView.Rows.Add(row - dataGridView.Rows.Count);
                                }
                            }
                            else /* Jeżeli działamy na wierszu danych */
                            {
                                // Otherwise the row is updated in place, and pastIfEmpty is passed
                                // through.
                                protocolTable.UpdateDataRow(actualRowIndex, apendData, pastIfEmpty, null, undoText);
                            }
                            actualRowIndex++;
                            undoText = null;
                            // Jeżeli wstawiamy więcej wierszy niż jest w aktualnej tablicy to wstawiej je na det
                            if (actualRowIndex >= protocolTable.RowCount)
                            {
                                // Past the table's end, the remaining text rows are appended.
                                pastAsNewRow = true;
                                pastOnEnd = true;
                            }
                        }
                        // Poprawa błędu z ruchem kursora po wklejeniu
                        actualRowIndex = dataGridView.CurrentRow.Index + 1;
                        // The current cell moves one row down, clamped to the last row, and only
                        // that row is selected.
                        if (actualRowIndex >= dataGridView.Rows.Count)
                        {
                            actualRowIndex = dataGridView.Rows.Count - 1;
                        }
                        dataGridView.CurrentCell = dataGridView.Rows[actualRowIndex].Cells[dataGridView.CurrentCell.ColumnIndex];
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;
                        dataGridView.Refresh();
                    }
                }
                catch (Exception ex)
                {
                    // The paste stops at the failing row. Earlier changes stay, and only the
                    // exception message is logged.
                    Logger.WriteError("PastFromText:\n" + ex.Message);
                }
            }

            #endregion

        #endregion
    }
}
