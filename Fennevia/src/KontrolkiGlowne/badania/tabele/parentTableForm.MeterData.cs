/*
 * Writes readings from a meter and from a schematic source (EventArgDaneZSS) into the protocol
 * table behind the grid. It can append them, insert them before the current row, overwrite from
 * the current row, or copy them cell by cell. The bulk paths first build one dictionary per row
 * that maps column names to values, usually seeded with defaults from protocolTable, and fill it
 * from the incoming data. They then hand the rows to protocolTable with an undo label, reload it,
 * and grow the DataGridView to match. Meter paths map columns through an importFrom section read
 * from Program.bazaDanych.powiazania and normalise values to the default unit with
 * LocalBraroraUnit. The row-building paths suspend layout and show a wait cursor while working,
 * and finish by calling CalculateField with row -1 and an empty dictionary.
 */
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Reader5;
using ICSharpCode.SharpZipLib.Core;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SharedTools;
using Fennevia.DastawcyDanych.ClassDaneZTelbetorSchematic;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Inserts meter readings as new rows, appended when the grid has no current cell or no
        /// rows and otherwise placed before the current row. A reading yields no data row when it
        /// is a title marker, which becomes a title row instead, or when none of its keys match the
        /// mapping. Nothing changes when the mapping is missing or empty or when no readings
        /// arrived.
        /// </summary>
        protected virtual void WstawPomiarZMiernika(EventArgDaneZmiernika dane)
        {
            // Each mapping key is a table column name and each value is a semicolon-separated list
            // of source keys in a reading, looked up by protocol type, meter and the importFrom
            // entry.
            Dictionary<string, string> mapowanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik.ToString(), "importFrom");
            if (mapowanie != null && mapowanie.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                List<Dictionary<String, object>> nowe;
                // This is the same test that runs after the insert, so the generated defaults and
                // the grid rows added later agree on append versus insert.
                if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                {
                    nowe = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
                }
                else
                {
                    // Builds one default row per reading for the position of the current row,
                    // seeded with the general conditions from GetWarunkiOgolne.
                    nowe = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentRow.Index, dane.dane.Count, this.GetWarunkiOgolne());
                }
                // The loop walks backwards so that RemoveAt(i) further down only shifts entries
                // already handled. nowe and dane.dane are indexed together, so both must hold one
                // entry per reading.
                for (int i = (nowe.Count - 1); i > -1; i--)
                {
                    bool maToNia = false;
                    // A title marker replaces the generated row with a title-row dictionary. It
                    // keeps the generated TAB_Index, so it sits at the same position, and takes
                    // its text from TelbetorPE5_Text.
                    if (dane.dane[i].ContainsKey("TelbetorPE5_TitleRow"))
                    {
                        Dictionary<string, object> default_nowego_wiersza = protocolTable.DictionaryForTitleRowOnEnd(null);
                        default_nowego_wiersza[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = nowe[i][protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        default_nowego_wiersza.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i]["TelbetorPE5_Text"]);
                        nowe[i] = default_nowego_wiersza;

                        // A title row takes no number, so each later row that has a number gets
                        // one less. With generated numbers 5, 6, 7 and a title at index 0, rows 1
                        // and 2 become 5 and 6. The stored number must be a boxed long for the
                        // cast.
                        for (int j = (i + 1); j < nowe.Count; j++)
                        {
                            if (nowe[j].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                nowe[j][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)nowe[j][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, string> m in mapowanie)
                        {
                            string wartosc = null;
                            // Source keys are tried in listed order, and the break below makes the
                            // first one present in the reading win.
                            string[] odKogos = m.Value.Split(new char[] { ';' });
                            for (int x = 0; x < odKogos.Length; x++)
                            {
                                if (dane.dane[i].ContainsKey(odKogos[x]))
                                {
                                    wartosc = dane.dane[i][odKogos[x]];
                                    // Unit text in lx is lowered before parsing, so Lx and LX are
                                    // handled the same way.
                                    if (wartosc.Contains("Lx") || wartosc.Contains("LX"))
                                    {
                                        wartosc = wartosc.Replace("Lx", "lx").Replace("LX", "lx");
                                    }
                                    break;
                                }
                            }
                            // A mapped column without a value in this reading keeps its generated
                            // default.
                            if (!String.IsNullOrEmpty(wartosc))
                            {
                                // The default is removed first because Dictionary.Add throws on an
                                // existing key.
                                if (nowe[i].ContainsKey(m.Key))
                                {
                                    nowe[i].Remove(m.Key);
                                }
                                decimal tmp;
                                // A value that parses is stored as a decimal in the default unit;
                                // otherwise the trimmed text is stored. A leading > followed by a
                                // parsable number is rewritten in the column's own prefix and
                                // rounding, so it stays text but shows in the column's unit.
                                if (LocalBraroraUnit.ParseToDefaultUnit(wartosc, out tmp))
                                {
                                    nowe[i].Add(m.Key, tmp);
                                }
                                else
                                {
                                    wartosc = wartosc.Trim();
                                    if (wartosc.StartsWith(">") && LocalBraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out tmp))
                                    {
                                        wartosc = ">" + LocalBraroraUnit.ConvertFromTo(tmp, EnumPrefix.NaN, protocolTable.columnOptions[m.Key].prefix, protocolTable.columnOptions[m.Key].round);
                                    }
                                    nowe[i].Add(m.Key, wartosc);
                                }
                                // Records that at least one mapped column got a value; rows
                                // without any are removed below.
                                maToNia = true;
                            }
                        }

                        // Row info records the reading's origin as meter:bank/cell, with an em
                        // dash for a missing part. For example, bank 3 without a cell gives the
                        // meter name followed by :3/—.
                        StringBuilder wazaC = new StringBuilder(dane.miernik.ToString() + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            wazaC.Append(dane.dane[i]["MIE_Bank"] + "/");
                        }
                        else
                        {
                            wazaC.Append("—/");
                        }
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            wazaC.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else
                        {
                            wazaC.Append("—");
                        }
                        if (wazaC.Length > 0)
                        {
                            nowe[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, wazaC.ToString());
                        }

                        // Row info was already added, but a row with no mapped value is dropped as
                        // a whole.
                        if (!maToNia)
                        {
                            nowe.RemoveAt(i);
                        }
                    }
                }
                // When every reading was dropped, the table and grid stay untouched apart from the
                // layout and cursor reset.
                if (nowe.Count > 0)
                {
                    // The %1% in the undo label is replaced by the number of readings received,
                    // not the number of rows kept.
                    protocolTable.InsertDataRow(null, nowe, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                    // The table is reloaded before the grid grows, so the new grid rows can show
                    // the inserted data.
                    protocolTable.ReLoadRow();
                    if (dataGridView.CurrentCell == null || dataGridView.Rows.Count == 0)
                    {
                        // Appended rows go to the end of the grid, and the first displayed cell
                        // becomes current.
                        dataGridView.Rows.Add(nowe.Count);
                        dataGridView.CurrentCell = dataGridView.FirstDisplayedCell;
                    }
                    else
                    {
                        // Rows are inserted at the current row's index, then the current cell is
                        // set nowe.Count rows above the current row index, in the same column.
                        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, nowe.Count);
                        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index - nowe.Count].Cells[dataGridView.CurrentCell.ColumnIndex];
                    }
                    dataGridView.ClearSelection();
                    dataGridView.CurrentRow.Selected = true;

                    gridUpdate();
                    // Recalculates fields with row -1 and an empty value dictionary once the rows
                    // are in place.
                    protocolTable.CalculateField(-1, new Dictionary<string, object>());
                }
                // Layout and cursor are restored inside this branch, which is also the only branch
                // that changed them.
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Overwrites rows from the current row downward with meter readings; readings that do not
        /// fit below the last row are appended at the end of the table. Any exception is caught and
        /// only its message is logged through Logger.WriteError.
        /// </summary>
        protected virtual void NadpiszPomiarClick(EventArgDaneZmiernika dane)
        {
            try
            {
                if (dataGridView.CurrentCell != null)
                {
                    // With a multi-cell selection the current cell is moved to the topmost
                    // selected cell.
                    if (dataGridView.SelectedCells.Count > 1)
                    {
                        int gornyWiersz = dataGridView.CurrentCell.RowIndex;
                        foreach (DataGridViewCell komorka in dataGridView.SelectedCells)
                        {
                            gornyWiersz = Math.Min(gornyWiersz, komorka.RowIndex);
                        }
                        dataGridView.CurrentCell = dataGridView[dataGridView.CurrentCell.ColumnIndex, gornyWiersz];
                    }
                }
                if (dataGridView.CurrentCell != null)
                {
                    // Moves the start up when fewer rows than readings remain below it, but not
                    // above the first row. With 10 rows, start 8 and 5 readings, 2 rows remain and
                    // the start becomes 6; with 3 rows, start 1 and 3 readings it becomes 0.
                    if ((dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex) < dane.dane.Count)
                    {
                        dataGridView.CurrentCell = dataGridView[dataGridView.CurrentCell.ColumnIndex, Math.Max(0, dataGridView.CurrentCell.RowIndex - (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex))];
                    }
                }
                // Uses the same importFrom column mapping as the insert path.
                Dictionary<string, string> mapowanie = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik.ToString(), "importFrom");
                if (mapowanie != null && mapowanie.Count > 0 && dane.dane.Count > 0)
                {
                    dataGridView.SuspendLayout();
                    this.Cursor = Cursors.WaitCursor;
                    // lancuch counts readings that overwrite existing rows, and elapse counts
                    // those that are appended. After the start shift above, 10 rows, start 8 and 5
                    // readings give start 6 and 4 rows remaining, so lancuch is 4 and elapse is 1.
                    int lancuch = dane.dane.Count;
                    int elapse = 0;
                    if ((dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex) < lancuch)
                    {
                        lancuch = (dataGridView.Rows.Count - dataGridView.CurrentCell.RowIndex);
                        elapse = dane.dane.Count - lancuch;
                    }

                    // dict_edit holds defaults for the overwritten rows and dict_add holds
                    // defaults for the appended ones. Reading i lands in dict_edit[i], or in
                    // dict_add[i - dict_edit.Count] once i reaches the overwrite count.
                    List<Dictionary<String, object>> dict_edit = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, lancuch, this.GetWarunkiOgolne());
                    List<Dictionary<String, object>> dict_add = null;
                    if (elapse > 0)
                    {
                        dict_add = protocolTable.GenerateDefaultDataToNewRowOnEnd(elapse, this.GetWarunkiOgolne());
                    }
                    // Going backwards keeps the split stable. Appended entries are handled first,
                    // while dict_edit.Count is unchanged, and removing dict_edit[i] only lowers
                    // the count to a value still above every later index.
                    for (int i = (dane.dane.Count - 1); i > -1; i--)
                    {
                        bool maToNia = false;
                        foreach (KeyValuePair<string, string> m in mapowanie)
                        {
                            string wartosc = null;
                            string[] odKogos = m.Value.Split(new char[] { ';' });
                            // There is no break here, so every listed source key is checked and
                            // the last one present in the reading wins; the lx lowering runs after
                            // each step.
                            for (int x = 0; x < odKogos.Length; x++)
                            {
                                if (dane.dane[i].ContainsKey(odKogos[x]))
                                {
                                    wartosc = dane.dane[i][odKogos[x]];
                                }
                                if (wartosc != null && (wartosc.Contains("Lx") || wartosc.Contains("LX")))
                                {
                                    wartosc = wartosc.Replace("Lx", "lx").Replace("LX", "lx");
                                }
                            }
                            if (!String.IsNullOrEmpty(wartosc))
                            {
                                decimal tmp;
                                // Readings past the overwritten range fill the appended-row
                                // defaults, and the rest fill the row being overwritten, with the
                                // same parse and > handling as on insert.
                                if (i >= dict_edit.Count)
                                {
                                    if (dict_add[i - dict_edit.Count].ContainsKey(m.Key))
                                    {
                                        dict_add[i - dict_edit.Count].Remove(m.Key);
                                    }
                                    if (LocalBraroraUnit.ParseToDefaultUnit(wartosc, out tmp))
                                    {
                                        dict_add[i - dict_edit.Count].Add(m.Key, tmp);
                                    }
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">") && LocalBraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out tmp))
                                        {
                                            wartosc = ">" + LocalBraroraUnit.ConvertFromTo(tmp, EnumPrefix.NaN, protocolTable.columnOptions[m.Key].prefix, protocolTable.columnOptions[m.Key].round);
                                        }
                                        dict_add[i - dict_edit.Count].Add(m.Key, wartosc);
                                    }
                                }
                                else
                                {
                                    if (dict_edit[i].ContainsKey(m.Key))
                                    {
                                        dict_edit[i].Remove(m.Key);
                                    }
                                    if (LocalBraroraUnit.ParseToDefaultUnit(wartosc, out tmp))
                                    {
                                        dict_edit[i].Add(m.Key, tmp);
                                    }
                                    else
                                    {
                                        wartosc = wartosc.Trim();
                                        if (wartosc.StartsWith(">") && LocalBraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out tmp))
                                        {
                                            wartosc = ">" + LocalBraroraUnit.ConvertFromTo(tmp, EnumPrefix.NaN, protocolTable.columnOptions[m.Key].prefix, protocolTable.columnOptions[m.Key].round);
                                        }
                                        dict_edit[i].Add(m.Key, wartosc);
                                    }
                                }
                                maToNia = true;
                            }
                        }

                        StringBuilder wazaC = new StringBuilder(dane.miernik.ToString() + ":");
                        if (dane.dane[i].ContainsKey("MIE_Bank"))
                        {
                            wazaC.Append(dane.dane[i]["MIE_Bank"] + "/");
                        }
                        else
                        {
                            wazaC.Append("—/");
                        }
                        if (dane.dane[i].ContainsKey("MIE_Cell"))
                        {
                            wazaC.Append(dane.dane[i]["MIE_Cell"]);
                        }
                        else
                        {
                            wazaC.Append("—");
                        }
                        if (wazaC.Length > 0)
                        {
                            // Past the overwritten range the row info goes to the appended row.
                            (i >= dict_edit.Count ? dict_add[i - dict_edit.Count] : dict_edit[i]).Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, wazaC.ToString());
                        }

                        // A reading with no mapped value is dropped from whichever list holds its
                        // row, so that row is neither overwritten nor appended.
                        if (!maToNia)
                        {
                            if (i >= dict_edit.Count)
                            {
                                dict_add.RemoveAt(i - dict_edit.Count);
                            }
                            else
                            {
                                dict_edit.RemoveAt(i);
                            }
                        }
                    }
                    // When no overwrite entry survives, the appended entries are not written
                    // either, since AddDataRowToEnd runs only inside this branch.
                    if (dict_edit.Count > 0)
                    {
                        // ColumnRowInfo is the only name in the change list passed to
                        // UpdateDataRow.
                        List<string> whatIsChange = new List<string>();
                        whatIsChange.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);

                        // The update starts at the current row, which was moved earlier to the
                        // topmost selected cell or shifted up for lack of room. The undo label
                        // counts all readings, appended ones included.
                        protocolTable.UpdateDataRow(dataGridView.CurrentRow.Index, dict_edit, false, whatIsChange, Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString()));
                        if (dict_add != null)
                        {
                            protocolTable.AddDataRowToEnd(dict_add);
                        }
                        // ReLoadRow returns the table's row count, and the grid grows by the
                        // difference to cover the appended rows.
                        int rowCount = protocolTable.ReLoadRow();
                        if (rowCount > dataGridView.Rows.Count)
                        {
                            dataGridView.Rows.Add(rowCount - dataGridView.Rows.Count);
                        }
                        // The current cell moves to the last row of the reading block when that
                        // row exists, and otherwise stays put. From start 6 with 5 readings in 11
                        // rows, it moves to row 10.
                        if ((dataGridView.CurrentRow.Index + dane.dane.Count - 1) < dataGridView.Rows.Count)
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index + dane.dane.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        else
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentRow.Index].Cells[dataGridView.CurrentCell.ColumnIndex];
                        }
                        dataGridView.ClearSelection();
                        dataGridView.CurrentRow.Selected = true;

                        // Refresh repaints the overwritten rows, which do not change the grid's
                        // row count.
                        dataGridView.Refresh();
                        protocolTable.CalculateField(-1, new Dictionary<string, object>());
                    }
                    dataGridView.ResumeLayout();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception x)
            {
                Logger.WriteError("ParentTableForm.NadpiszPomiarClick:" + x.Message);
            }
        }
        /// <summary>
        /// Writes each reading across one row starting at the current cell: reading j goes to row
        /// start+j, and its values go to consecutive visible columns to the right. Nothing happens
        /// without a current cell or when the start row is a title row.
        /// </summary>
        protected virtual void KopiujKomorkeClick(EventArgDaneZmiernika dane)
        {
            if (dataGridView.CurrentCell == null)
                return;
            System.Drawing.Point beginPoint = new System.Drawing.Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            if (protocolTable.GetRowType(beginPoint.Y) == ProtocolTableBase.rowType.TitleRow)
                return;
            // Only the first ValuePush receives the undo text; undoMessage becomes null after each
            // push, so later pushes pass null.
            string undoMessage = Program.interfaceLang.ReadString("Undo", "CopyCellFromMeter", "CopyCellFromMeter");
            for (int j = 0; j < dane.dane.Count; j++)
            {
                System.Drawing.Point currentPoint = beginPoint;
                currentPoint.Y += j;
                // A reading that falls below the last row first gets a new data row at the end of
                // the table.
                if (currentPoint.Y >= dataGridView.RowCount)
                {
                    AddNewDataRowInEndTable(1);
                }
                // A title row in the way is not overwritten. The current cell moves onto it, a
                // data row is inserted before it, and the values are pushed to the same row index.
                if (protocolTable.GetRowType(currentPoint.Y) == ProtocolTableBase.rowType.TitleRow)
                {
                    dataGridView.CurrentCell = dataGridView[currentPoint.X, currentPoint.Y];
                    AddNewDataRowBeforeCurrentRow(1);
                }
                // Values are taken in the dictionary's enumeration order, one per column, until
                // the columns run out.
                foreach (KeyValuePair<string, string> item in dane.dane[j])
                {
                    if (currentPoint.X >= dataGridView.Columns.Count)
                    {
                        break;
                    }
                    ColumnSetup columnSetup = (ColumnSetup)dataGridView.Columns[currentPoint.X].Tag;
                    // Text and value columns get a decimal in the default unit when the value
                    // parses, and otherwise the trimmed text, with > values recast to the column's
                    // prefix and rounding.
                    if (columnSetup.typ == ColumnSetup.EnumTypKolumny.Text
                        || columnSetup.typ == ColumnSetup.EnumTypKolumny.Value
                        || columnSetup.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        decimal tmp;
                        string vall = item.Value;
                        if (LocalBraroraUnit.ParseToDefaultUnit(vall, out tmp))
                        {
                            protocolTable.ValuePush(currentPoint.Y, columnSetup.columnName, tmp, undoMessage);
                            undoMessage = null;
                        }
                        else
                        {
                            vall = vall.Trim();
                            if (vall.StartsWith(">") && LocalBraroraUnit.ParseToDefaultUnit(vall.Substring(1), out tmp))
                            {
                                vall = ">" + LocalBraroraUnit.ConvertFromTo(tmp, EnumPrefix.NaN, columnSetup.prefix, columnSetup.round);
                            }
                            protocolTable.ValuePush(currentPoint.Y, columnSetup.columnName, vall, undoMessage);
                            undoMessage = null;
                        }
                    }
                    else if (columnSetup.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        // Columns of type PunktPomirowy take the raw string without parsing.
                        protocolTable.ValuePush(currentPoint.Y, columnSetup.columnName, item.Value, undoMessage);
                        undoMessage = null;
                    }
                    // Other column types receive nothing, but the value is still consumed and the
                    // column passed. Hidden columns are skipped, so each value lands in a visible
                    // column.
                    currentPoint.X++;
                    while (currentPoint.X < dataGridView.Columns.Count && !dataGridView.Columns[currentPoint.X].Visible)
                    {
                        currentPoint.X++;
                    }
                }
            }
            // Repaints the grid after values were pushed straight into protocolTable.
            dataGridView.Refresh();
        }

        /// <summary>
        /// Builds a Key/Value DataTable holding each qualifying grid column's name and header text.
        /// A column qualifies when it is visible and editable, is not the symbol, title text or
        /// ColumnOcena column, and is not of the Fuses, ComboBox or CheckBox type. The Tag of any
        /// visible column outside those three names is cast to ColumnSetup, so it must hold one.
        /// </summary>
        protected virtual System.Data.DataTable GenerateColumnListForValueFromSS()
        {
            System.Data.DataTable data = new System.Data.DataTable();
            data.Columns.Add("Key");
            data.Columns.Add("Value");
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (
                    dataGridView.Columns[i].Visible
                    && dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnSymbol
                    && dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnTitleText
                    && dataGridView.Columns[i].Name != protocolTable.SpecyficzneKolumny.ColumnOcena
                    && ((ColumnSetup)dataGridView.Columns[i].Tag).canEdit
                    && ((ColumnSetup)dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.Fuses
                    && ((ColumnSetup)dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.ComboBox
                    && ((ColumnSetup)dataGridView.Columns[i].Tag).typ != ColumnSetup.EnumTypKolumny.CheckBox
                    )
                {
                    System.Data.DataRow row = data.NewRow();
                    row["Key"] = dataGridView.Columns[i].Name;
                    row["Value"] = dataGridView.Columns[i].HeaderText;
                    data.Rows.Add(row);
                }
            }
            return data;
        }

        /// <summary>
        /// Appends one row per schematic entry at the end of the table. It fills the symbol, the
        /// title text from Punkt and, when valueToColumn is set, the value, and marks each row with
        /// SS as its row info.
        /// </summary>
        protected virtual void DodajDaneZSS(EventArgDaneZSS dane)
        {
            dataGridView.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            List<Dictionary<string, object>> nowe;
            // Defaults are generated for the end of the table, one per entry, so nowe and
            // dane.dane share indices.
            nowe = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
            for (int i = (nowe.Count - 1); i > -1; i--)
            {
                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Symbol))
                {
                    if (nowe[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                    {
                        nowe[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    }
                    nowe[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][EventArgDaneZSS.EnumValueType.Symbol]);
                }
                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Punkt))
                {
                    if (nowe[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                    {
                        nowe[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    }
                    nowe[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][EventArgDaneZSS.EnumValueType.Punkt]);
                }

                if (!String.IsNullOrEmpty(dane.valueToColumn) && dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Value))
                {
                    if (nowe[i].ContainsKey(dane.valueToColumn))
                    {
                        nowe[i].Remove(dane.valueToColumn);
                    }

                    decimal tmp;
                    // A number is parsed with decimal.TryParse under the current culture, treated
                    // as given in the target column's prefix, and converted to EnumPrefix.NaN.
                    // Text that does not parse is stored as is. valueToColumn must name a grid
                    // column whose Tag is a ColumnSetup.
                    if (decimal.TryParse(dane.dane[i][EventArgDaneZSS.EnumValueType.Value], out tmp))
                    {
                        nowe[i].Add(dane.valueToColumn, LocalBraroraUnit.ConvertFromTo(tmp, ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
                    }
                    else
                    {
                        nowe[i].Add(dane.valueToColumn, dane.dane[i][EventArgDaneZSS.EnumValueType.Value]);
                    }
                }

                nowe[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
            }
            // Appends with the AddDataFromSS undo label, reloads, and grows the grid by the same
            // count so the grid and the table line up.
            protocolTable.AddDataRowToEnd(nowe, Program.interfaceLang.ReadString("Undo", "AddDataFromSS", "AddDataFromSS"));
            protocolTable.ReLoadRow();
            dataGridView.Rows.Add(nowe.Count);
            // A current cell is required here: its column is kept while the last row becomes
            // current.
            dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
            dataGridView.ClearSelection();
            dataGridView.CurrentRow.Selected = true;
            // The sums were worked out while the rows were written, before the grid held them.
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Builds rows holding only the schematic fields and inserts them before the current row.
        /// As in the append path, the value is skipped when valueToColumn is empty.
        /// </summary>
        protected virtual void WstawDaneZSS(EventArgDaneZSS dane)
        {
            dataGridView.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            // Each entry starts empty, so the remove-before-add checks below never find a key to
            // remove.
            List<Dictionary<string, object>> nowe = new List<Dictionary<string, object>>();
            for (int i = 0; i < dane.dane.Count; i++)
            {
                nowe.Add(new Dictionary<string, object>());
                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Symbol))
                {
                    if (nowe[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                    {
                        nowe[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    }
                    nowe[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][EventArgDaneZSS.EnumValueType.Symbol]);
                }
                if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Punkt))
                {
                    if (nowe[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                    {
                        nowe[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    }
                    nowe[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][EventArgDaneZSS.EnumValueType.Punkt]);
                }
                if (!String.IsNullOrEmpty(dane.valueToColumn) && dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Value))
                {
                    if (nowe[i].ContainsKey(dane.valueToColumn))
                    {
                        nowe[i].Remove(dane.valueToColumn);
                    }
                    decimal tmp;
                    if (decimal.TryParse(dane.dane[i][EventArgDaneZSS.EnumValueType.Value], out tmp))
                    {
                        nowe[i].Add(dane.valueToColumn, LocalBraroraUnit.ConvertFromTo(tmp, ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
                    }
                    else
                    {
                        nowe[i].Add(dane.valueToColumn, dane.dane[i][EventArgDaneZSS.EnumValueType.Value]);
                    }
                }
                nowe[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
            }
            AddNewDataRowBeforeCurrentRow(nowe.Count, nowe, true);
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Overwrites rows from the current row with schematic entries, one entry per row, with
        /// defaults seeded from the row above. Exceptions are logged, and recalculation, layout
        /// resume and cursor reset still run because they sit after the catch.
        /// </summary>
        protected virtual void NadpiszDaneZSS(EventArgDaneZSS dane)
        {
            dataGridView.SuspendLayout();
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Dictionary<string, object> defaultColumnValue = null;
                // Defaults come from the row above the current one, or from row 0 when the current
                // row is the first; without the general-conditions control they stay null.
                int index = dataGridView.CurrentRow.Index - 1;
                if (index < 0)
                {
                    index = 0;
                }
                if (kontrolkaWarunkowOgolnych != null)
                {
                    defaultColumnValue = kontrolkaWarunkowOgolnych.ParseDefaultValueFromRow(dataGridView.Rows[index]);
                }
                // The entry count is not trimmed to the rows below, so each entry gets one
                // overwrite dictionary, starting at the current row.
                List<Dictionary<string, object>> dict_edit = protocolTable.GenerateDefaultDataToNewDataRowBefore(dataGridView.CurrentCell.RowIndex, dane.dane.Count, defaultColumnValue);
                // Collects each column written, once per row that writes it, so a name can appear
                // several times; ColumnRowInfo is added after the loop.
                List<string> whatIsChange = new List<string>();
                for (int i = 0; i < dane.dane.Count; i++)
                {
                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Symbol))
                    {
                        if (dict_edit[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnSymbol))
                        {
                            dict_edit[i].Remove(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                        }
                        dict_edit[i].Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, dane.dane[i][EventArgDaneZSS.EnumValueType.Symbol]);
                        whatIsChange.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol);
                    }
                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Punkt))
                    {
                        if (dict_edit[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnTitleText))
                        {
                            dict_edit[i].Remove(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                        }
                        dict_edit[i].Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[i][EventArgDaneZSS.EnumValueType.Punkt]);
                        whatIsChange.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText);
                    }
                    if (dane.dane[i].ContainsKey(EventArgDaneZSS.EnumValueType.Value))
                    {
                        if (dict_edit[i].ContainsKey(dane.valueToColumn))
                        {
                            dict_edit[i].Remove(dane.valueToColumn);
                        }
                        decimal tmp;
                        if (decimal.TryParse(dane.dane[i][EventArgDaneZSS.EnumValueType.Value], out tmp))
                        {
                            dict_edit[i].Add(dane.valueToColumn, LocalBraroraUnit.ConvertFromTo(tmp, ((ColumnSetup)dataGridView.Columns[dane.valueToColumn].Tag).prefix, EnumPrefix.NaN));
                        }
                        else
                        {
                            dict_edit[i].Add(dane.valueToColumn, dane.dane[i][EventArgDaneZSS.EnumValueType.Value]);
                        }
                        whatIsChange.Add(dane.valueToColumn);
                    }
                    dict_edit[i].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, "SS");
                }

                string undoMessage = Program.interfaceLang.ReadString("Undo", "AddDataFromSS", "AddDataFromSS");
                whatIsChange.Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo);
                // UpdateDataRow gets true as its third argument here, together with the collected
                // change list and the AddDataFromSS undo label.
                protocolTable.UpdateDataRow(dataGridView.CurrentCell.RowIndex, dict_edit, true, whatIsChange, undoMessage);
                // The grid grows when the table reports more rows than the grid holds; otherwise
                // Invalidate repaints the existing rows.
                int rows = protocolTable.ReLoadRow();
                if (rows > dataGridView.Rows.Count)
                {
                    dataGridView.Rows.Add(rows - dataGridView.Rows.Count);
                }
                else
                {
                    dataGridView.Invalidate();
                }
            }
            catch (Exception x)
            {
                Logger.WriteError("parentTableForm.NadpiszDaneZSS:" + x.Message);
            }
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }
        protected virtual void KopiujKomorkiZSS(EventArgDaneZSS dane)
        {
        }
    }
}
