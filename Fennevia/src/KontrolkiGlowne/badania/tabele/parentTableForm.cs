/*
 * Lets the user edit a protocol table shown in `dataGridView`, with every data change going
 * through `protocolTable`. It moves selected rows as contiguous groups, collects the selected row
 * ids and row types, edits combo, check-box, fuse and measuring-point cells through pop-up
 * pickers, and applies general conditions to the selection. It also loads and saves the text boxes
 * of the upper panel. Most edits follow the same order: suspend layout, change the data via
 * `protocolTable` with an undo label, reload or recalculate the affected rows, then call
 * `SzukajKolejnejKomorkiDoEdycji` and resume layout. The general-conditions control
 * `kontrolkaWarunkowOgolnych` is shared state: it follows the current row and supplies default
 * values for new rows.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using static Fennevia.DastawcyDanych.Protocol.ProtocolClassTableAndElements;
#endregion

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
  /// <summary>
  /// Description of parentTableForm.
  /// </summary>
  public partial class parentTableForm : childUserControl
  {

    /// <summary>
    /// Move row to selecter direction
    /// </summary>
    /// <param name="up">True -> move up, false ->move down</param>
    public virtual void MoveRow(bool up)
    {
      // With no current cell there is no selection to move, so nothing is done.
      if (dataGridView.CurrentCell == null)
        return;

      this.Cursor = Cursors.WaitCursor;
      dataGridView.SuspendLayout();
      // Collects the distinct grid indexes of every row touched by the selection, whether whole
      // rows or single cells are selected.
      List<int> ZaznaczoneWiersze = new List<int>();
      if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
      {
        for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
        {
          ZaznaczoneWiersze.Add(dataGridView.SelectedRows[i].Index);
        }
      }
      else if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
      {
        // Forces the current cell into the selection so that its row is counted even if the user
        // only placed the cursor there.
        dataGridView.CurrentCell.Selected = true;
        for (int z = 0; z < dataGridView.SelectedCells.Count; z++)
        {
          if (!ZaznaczoneWiersze.Contains(dataGridView.SelectedCells[z].RowIndex))
          {
            ZaznaczoneWiersze.Add(dataGridView.SelectedCells[z].RowIndex);
          }
        }
      }

      // After sorting, the first and last entries are the top and bottom selected rows. A move up
      // from row 0 or down from the last row is refused, and layout and cursor are restored.
      ZaznaczoneWiersze.Sort();
      if ((up && ZaznaczoneWiersze[0] == 0) ||
        (!up && ZaznaczoneWiersze[ZaznaczoneWiersze.Count - 1] == dataGridView.RowCount - 1))
      {
        dataGridView.ResumeLayout();
        this.Cursor = Cursors.Default;
        return;
      }

      #region przegrupuj zaznaczone do grup przypisanych do 1 rodzica
      // Splits the sorted indexes into runs of adjacent rows, one `moveSegment` per run, each
      // holding the moved ids, its count of data rows and the neighbour row it swaps past. Example
      // for rows 2,3,6: moving up gives segments {2,3} with neighbour row 1 and {6} with neighbour
      // row 5; moving down gives {2,3} with neighbour 4 and {6} with neighbour 7.
      List<moveSegment> przesuniete = new List<moveSegment>();
      moveSegment aktualnyPrzesuwany = null;
      for (int i = 0; i < ZaznaczoneWiersze.Count; i++)
      {
        if (dataGridView.Rows[ZaznaczoneWiersze[i]].Tag != null)
          dataGridView.Rows[ZaznaczoneWiersze[i]].Tag = null;
        // The loop runs a second time only when a gap closes the current segment: the segment is
        // stored, set to null, and the next pass opens a new segment for the same row.
        while (true)
        {
          if (aktualnyPrzesuwany == null)
          {
            aktualnyPrzesuwany = new moveSegment();
            if (up)
            {
              // When moving up, the neighbour is the row directly above the first row of the run.
              // That row exists because row 0 was excluded earlier.
              aktualnyPrzesuwany.idSasiada = (long)dataGridView.Rows[ZaznaczoneWiersze[i] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
              aktualnyPrzesuwany.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[ZaznaczoneWiersze[i] - 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
            }

            aktualnyPrzesuwany.AddMovedIDList((long)dataGridView.Rows[ZaznaczoneWiersze[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);

            // Only rows of type `DataRow` count toward `testRowCount`. Title and other rows are
            // moved but not counted.
            if ((ProtocolTableBase.rowType)dataGridView.Rows[ZaznaczoneWiersze[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == ProtocolTableBase.rowType.DataRow)
              aktualnyPrzesuwany.testRowCount++;
            break;
          }
          else
          {
            // A gap between this index and the previous one ends the run. When moving down, the
            // run's neighbour is the first unselected row below it.
            if (ZaznaczoneWiersze[i] > ZaznaczoneWiersze[i - 1] + 1)
            {
              if (!up)
              {
                aktualnyPrzesuwany.idSasiada = (long)dataGridView.Rows[ZaznaczoneWiersze[i - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
                aktualnyPrzesuwany.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[ZaznaczoneWiersze[i - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
              }

              przesuniete.Add(aktualnyPrzesuwany);
              aktualnyPrzesuwany = null;
            }
            else
            {
              aktualnyPrzesuwany.AddMovedIDList((long)dataGridView.Rows[ZaznaczoneWiersze[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value);
              if ((ProtocolTableBase.rowType)dataGridView.Rows[ZaznaczoneWiersze[i]].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value == ProtocolTableBase.rowType.DataRow)
                aktualnyPrzesuwany.testRowCount++;
              break;
            }
          }
        }
      }

      // The last open segment is stored here. When moving down and its neighbour id is still -1,
      // the neighbour is the row after the bottom selected row, which exists because a move down
      // from the last row was refused.
      if (aktualnyPrzesuwany != null)
      {
        if (!up && aktualnyPrzesuwany.idSasiada == -1)
        {
          aktualnyPrzesuwany.idSasiada = (long)dataGridView.Rows[ZaznaczoneWiersze[ZaznaczoneWiersze.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
          aktualnyPrzesuwany.typSasiada = (ProtocolTableBase.rowType)dataGridView.Rows[ZaznaczoneWiersze[ZaznaczoneWiersze.Count - 1] + 1].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
        }
        przesuniete.Add(aktualnyPrzesuwany);
      }
      #endregion

      string nazwaProtokolu = null;
      if (up)
      {
        nazwaProtokolu = Program.Lang.ReadString("Undo", "MoveRowUp", "MoveRowUp");
      }
      else
      {
        nazwaProtokolu = Program.Lang.ReadString("Undo", "MoveRowDown", "MoveRowDown");
      }
      // `MoveRows` receives all segments and the undo label in one call and reports whether
      // anything changed. The grid rows are reloaded in either case.
      bool zmienione = protocolTable.MoveRows(up, przesuniete, nazwaProtokolu);
      protocolTable.ReLoadRow();

      // On success the selection is shown on the rows' new positions. Each previously selected
      // index is shifted by one (minus one for up), and the grid switches to whole-row selection.
      if (zmienione)
      {
        dataGridView.ClearSelection();
        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

        int uprow = 1;
        if (up)
          uprow = -1;

        dataGridView.CurrentCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex + uprow].Cells[this.dataGridView.CurrentCell.ColumnIndex];
        for (int z = 0; z < ZaznaczoneWiersze.Count; z++)
        {
          dataGridView.Rows[ZaznaczoneWiersze[z] + uprow].Selected = true;
        }
      }
      gridUpdate();

      dataGridView.ResumeLayout();
      dataGridView.Refresh();
      this.Cursor = Cursors.Default;
    }

    #region Table operations
    /// <summary>
    /// Zwraca listę zaznaczonych wierszy (no duplicates) przy zaznaczeniu normalnym i komórkowym
    /// </summary>
    /// <returns></returns>
    private List<long> selectedTABk_1_ID()
    {
      // Reads the id column of every selected row. In cell mode each row is added once however
      // many of its cells are selected. Values that are not `long` are skipped, and the list is
      // returned sorted.
      List<long> ret = new List<long>();
      if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
      {
        for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
        {
          object ob = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
          if (ob is long)
            if (!ret.Contains((long)ob))
              ret.Add((long)ob);
        }
      }
      else
      {
        for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
        {
          object ob = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
          if (ob is long)
            ret.Add((long)ob);
        }
      }
      ret.Sort();
      return ret;
    }

    /// <summary>
    /// Zwraca listę zaznaczonych wierszy (no duplicates) przy zaznaczeniu normalnym i komórkowym
    /// </summary>
    /// <returns></returns>
    public List<paraIdTypWiersza> selectedTABk_1_IDAndRowTyp()
    {
      // Builds one `paraIdTypWiersza` per selected row from its grid index, id, table index and
      // row type. A row is used only when all three cells hold `long` values.
      List<paraIdTypWiersza> punkty = new List<paraIdTypWiersza>();
      if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
      {
        // Marks the current cell as selected so that its row is included even when it is not part
        // of the cell selection.
        if (dataGridView.CurrentCell != null)
          dataGridView.CurrentCell.Selected = true;
        for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
        {
          object idTAB = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
          object RowTyp = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
          object TABINdex = dataGridView.Rows[dataGridView.SelectedCells[i].RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
          if (idTAB is long && RowTyp is long & TABINdex is long)
          {
            paraIdTypWiersza para = new paraIdTypWiersza(dataGridView.SelectedCells[i].RowIndex, Convert.ToInt64(idTAB), Convert.ToInt64(TABINdex), (ProtocolTableBase.rowType)Convert.ToInt64(RowTyp));
            // In cell mode several cells of one row would produce the same pair, so pairs already
            // in the list are skipped.
            if (!punkty.Contains(para))
              punkty.Add(para);
          }
        }
      }
      else
      {
        for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
        {
          object idTAB = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTABk_1_ID].Value;
          object RowTyp = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameRowTyp].Value;
          object TABINdex = dataGridView.SelectedRows[i].Cells[protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index].Value;
          if (idTAB is long && RowTyp is long & TABINdex is long)
            punkty.Add(new paraIdTypWiersza(dataGridView.SelectedRows[i].Index, Convert.ToInt64(idTAB), Convert.ToInt64(TABINdex), (ProtocolTableBase.rowType)Convert.ToInt64(RowTyp)));
        }
      }
      punkty.Sort();
      return punkty;
    }

    private void EditComboBoxCell()
    {
      // Copies the combo cell's `DataTable` into a new table (schema via `Clone`, rows via
      // `ImportRow`), and the pop-up list works on that copy. A null cell value is passed to the
      // pop-up as an empty string.
      DataTable lista = ((DataTable)((DataGridViewComboBoxCell)this.dataGridView.CurrentCell).DataSource).Clone();
      for (int i = 0; i < ((DataTable)((DataGridViewComboBoxCell)this.dataGridView.CurrentCell).DataSource).Rows.Count; i++)
      {
        lista.ImportRow(((DataTable)((DataGridViewComboBoxCell)this.dataGridView.CurrentCell).DataSource).Rows[i]);
      }

      object aktualna = this.dataGridView.CurrentCell.Value;
      if (aktualna == null)
        aktualna = "";
      string val_set = comboBoxForm.ShowComboBoxForm(Program.mainForm, GetCellRectangleOnScreen(), lista, aktualna.ToString());

      // A null result from the pop-up leaves the cell unchanged. Otherwise the value goes through
      // `ValuePush` with an undo label containing the new value, and editing moves on to the next
      // cell.
      if (val_set != null)
      {
        this.dataGridView.SuspendLayout();
        protocolTable.ValuePush(this.dataGridView.CurrentCell.RowIndex, this.dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, val_set,
           Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", val_set));
        RecalculateRowHeight(this.dataGridView.CurrentCell.RowIndex, 1);
        dataGridView.Refresh();
        this.dataGridView.endEditOnPressEnter = true;
        SzukajKolejnejKomorkiDoEdycji();
        this.dataGridView.ResumeLayout();
        dataGridView.Refresh();
      }
    }

    /// <summary>
    /// Opens the measuring-point picker for the current cell and writes the chosen names into the
    /// current row and, for several points, into the following or newly added rows. The current
    /// cell position is saved first so that it can be restored at the end.
    /// </summary>
    private void SelectPunktPomiarowy(string punktyPomiaroweColumnName)
    {

      dataGridView.SuspendLayout();
      Point aktywnyCell = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
      this.Cursor = Cursors.WaitCursor;

      // Virtual tables call the picker with `addWsp` false. All other tables pass true.
      bool addWsp = true;
      if (this is tableWirtual)
      {
        addWsp = false;
      }

      classPunktyPomiarowe.CallbackPunktyPomiarowe nazwaPunktu = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowSelectPunkty(filtrPunktowPomiarowych,
        dataGridView.CurrentCell.FormattedValue.ToString(), funkcjaAnimacji, GetCellRectangleOnScreen(), addWsp);
      funkcjaAnimacji(1, false);
      // A null result means nothing was chosen, so layout and cursor are restored without changing
      // data.
      if (nazwaPunktu == null)
      {
        dataGridView.ResumeLayout();
        this.Cursor = Cursors.Default;
        return;
      }


      string undo = null;
      // For a named group (`metodSelect` 2), a title row with the group name is first inserted
      // before the current row under its own undo label. `undo` is then set to "" so that the
      // later undo step, which runs only for null, adds no second undo point.
      if (nazwaPunktu.metodSelect == 2 && !string.IsNullOrEmpty(nazwaPunktu.groupName))
      {
        undo = Program.interfaceLang.ReadString("Undo", "addGroupPunkty", "addGroupPunkty").Replace("%1%", nazwaPunktu.groupName);
        Dictionary<string, object> row = this.protocolTable.DictionaryForTitleRowOnBefore(this.dataGridView.CurrentCell.RowIndex, GetWarunkiOgolne());
        row.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, nazwaPunktu.groupName);
        protocolTable.InsertDataRow(null, row, undo);
        undo = "";
        protocolTable.ReLoadRow();
        dataGridView.Rows.Insert(dataGridView.CurrentRow.Index, 1);
      }

      // Builds `nazwaPunktu.count` default value sets for data rows, one per chosen point.
      List<Dictionary<string, object>> wnoweDane_pomiarKtory = this.protocolTable.GenerateDefaultDataToNewDataRowBefore(this.dataGridView.CurrentCell.RowIndex, nazwaPunktu.count);

      for (int i = 0; i < wnoweDane_pomiarKtory.Count; i++)
      {
        string value = "";
        // In method 1 the name is numbered when `numericStart` is positive. For name "G", start 3
        // and count 2 the values are "G 3" and "G 4". In method 2 each row takes the matching
        // group element.
        if (nazwaPunktu.metodSelect == 1)
        {
          #region zamien ciąg znaków na prawdziwą nazwę
          value = nazwaPunktu.punktName;
          if (nazwaPunktu.numericStart > 0)
          {
            value += (" " + (nazwaPunktu.numericStart + i).ToString());
          }
          #endregion
        }
        else if (nazwaPunktu.metodSelect == 2)
        {
          value = nazwaPunktu.groupElements[i];
        }
        if (!wnoweDane_pomiarKtory[i].ContainsKey(punktyPomiaroweColumnName))
          wnoweDane_pomiarKtory[i].Add(punktyPomiaroweColumnName, value);
        else
          wnoweDane_pomiarKtory[i][punktyPomiaroweColumnName] = value;
      }

      // When a standard row is requested, the general conditions plus the first new row's values
      // (conditions win on equal keys) seed `frmWirtualTable`. Its `Wynik` values are added to
      // every new row only where a key is missing or null. Cancelling the dialog ends the whole
      // operation without changes.
      if (nazwaPunktu.createStandardRow)
      {
        Dictionary<string, object> wspoldz = null;
        if (kontrolkaWarunkowOgolnych != null)
          wspoldz = GetWarunkiOgolne();
        else
          wspoldz = new Dictionary<string, object>();

        foreach (KeyValuePair<string, object> para in wnoweDane_pomiarKtory[0])
        {
          if (!wspoldz.ContainsKey(para.Key))
            wspoldz.Add(para.Key, para.Value);
        }
        frmWirtualTable pop = new frmWirtualTable((DataGridView)this.dataGridView, nazwaPunktu.count, wspoldz, protocolTable);
        if (pop.ShowDialog(Program.mainForm) == DialogResult.OK)
        {
          Dictionary<string, object> wspoldzTesty = pop.Wynik;
          for (int i = 0; i < wnoweDane_pomiarKtory.Count; i++)
          {
            foreach (KeyValuePair<string, object> para in wspoldzTesty)
            {
              if (wnoweDane_pomiarKtory[i].ContainsKey(para.Key))
              {
                if (wnoweDane_pomiarKtory[i][para.Key] == null)
                  wnoweDane_pomiarKtory[i][para.Key] = para.Value;
              }
              else
                wnoweDane_pomiarKtory[i].Add(para.Key, para.Value);
            }
          }
        }
        else
        {
          pop.Dispose();
          dataGridView.ResumeLayout();
          this.Cursor = Cursors.Default;
          return;
        }
        pop.Dispose();

      }


      #region przygotuj undo
      // Chooses the undo label: editCell for a single point, AddPunktyPomiarowe when new rows are
      // added, otherwise FillPunktyPomiarowe. The undo point is set once here, so the updates
      // below pass no label of their own.
      if (undo == null)
      {
        string nazwaPkt = null;
        if (nazwaPunktu.metodSelect == 1)
          nazwaPkt = nazwaPunktu.punktName;
        else if (nazwaPunktu.metodSelect == 2)
          nazwaPkt = nazwaPunktu.groupName;
        else
          return;

        if (wnoweDane_pomiarKtory.Count == 1)
          undo = Program.interfaceLang.ReadString("Undo", "editCell", "editCell").Replace("%1%", nazwaPkt);
        else if (nazwaPunktu.addAsNewRow)
          undo = Program.interfaceLang.ReadString("Undo", "AddPunktyPomiarowe", "AddPunktyPomiarowe").Replace("%1%", nazwaPkt).Replace("%2%", nazwaPunktu.count.ToString());
        else
          undo = Program.interfaceLang.ReadString("Undo", "FillPunktyPomiarowe", "FillPunktyPomiarowe").Replace("%1%", nazwaPkt).Replace("%2%", nazwaPunktu.count.ToString());


        Program.protokol.UNDOSetNewPoint(undo);
      }
      #endregion

      // The first value set goes to the current row, limited to the current column's data property
      // and honouring `fillOnlyEmpty`. It is then removed, leaving only the sets for further rows.
      List<string> onlyWichNames = new List<string>();
      onlyWichNames.Add(this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
      this.protocolTable.UpdateDataRow(this.dataGridView.CurrentCell.RowIndex, wnoweDane_pomiarKtory[0], nazwaPunktu.fillOnlyEmpty, onlyWichNames, null);
      wnoweDane_pomiarKtory.RemoveAt(0);




      if (wnoweDane_pomiarKtory.Count > 0)
      {
        // If the current row is the last grid row there are no following rows to fill, so the rest
        // are always added as new rows.
        if (this.dataGridView.CurrentCell.RowIndex >= this.dataGridView.Rows.Count - 1)
          nazwaPunktu.addAsNewRow = true;
        if (nazwaPunktu.addAsNewRow)
        {
          // New rows receive the general conditions for every key they do not already have.
          Dictionary<string, object> wspol = GetWarunkiOgolne();
          for (int i = 0; i < wnoweDane_pomiarKtory.Count; i++)
          {
            foreach (KeyValuePair<string, object> para in wspol)
            {
              if (!wnoweDane_pomiarKtory[i].ContainsKey(para.Key))
                wnoweDane_pomiarKtory[i].Add(para.Key, para.Value);
            }
          }
          this.protocolTable.InsertDataRow(null, wnoweDane_pomiarKtory, null);
        }
        else
          this.protocolTable.UpdateDataRow(this.dataGridView.CurrentCell.RowIndex + 1, wnoweDane_pomiarKtory, nazwaPunktu.fillOnlyEmpty, onlyWichNames, null);
        // `ReLoadRow` returns the table's row count. The grid gets empty rows appended until it
        // has at least that many.
        int iloscRowWGrid = protocolTable.ReLoadRow();
        if (iloscRowWGrid > this.dataGridView.Rows.Count)
        {
          this.dataGridView.Rows.Add(iloscRowWGrid - this.dataGridView.Rows.Count);
        }
      }

      this.dataGridView.endEditOnPressEnter = true;
      RecalculateRowHeight(this.dataGridView.CurrentCell.RowIndex, nazwaPunktu.count);
      dataGridView.CurrentCell = dataGridView.Rows[aktywnyCell.Y].Cells[aktywnyCell.X];

      SzukajKolejnejKomorkiDoEdycji();
      this.dataGridView.ResumeLayout();
      this.Cursor = Cursors.Default;
    }

    private void EditFuse(Fennevia.DastawcyDanych.Protocol.ColumnSetup opcjekolumny)
    {
      // Reads which fuse kinds the column accepts. When the column lists neither RCD nor
      // overcurrent fuses, the picker is opened for overcurrent fuses.
      bool rcd = opcjekolumny.fuseTyp.Contains(Fennevia.DastawcyDanych.BazaDanych.FuseType.RCD);
      bool nadpraowy = opcjekolumny.fuseTyp.Contains(Fennevia.DastawcyDanych.BazaDanych.FuseType.Przetezeniowy);

      if (!(rcd | nadpraowy))
        nadpraowy = true;
      // The fuse already stored for this row is passed to the picker. A null result from the
      // picker leaves the cell unchanged.
      Fennevia.DastawcyDanych.BazaDanych.Fuse f = protocolTable.GetFuseFromGroup(opcjekolumny.columnName, this.dataGridView.CurrentCell.RowIndex);
      Fennevia.DastawcyDanych.BazaDanych.Fuse wBzaDanych = Program.bazaDanych.Bezpieczniki.Fuse_SelectFuse(f, null, GetCellRectangleOnScreen(), rcd, nadpraowy);
      if(wBzaDanych != null)
      {
        this.Cursor = Cursors.WaitCursor;
        dataGridView.SuspendLayout();
        this.protocolTable.InsertFuseIntoField(opcjekolumny.columnName, wBzaDanych, this.dataGridView.CurrentCell.RowIndex);
        this.dataGridView.endEditOnPressEnter = true;
        RecalculateRowHeight(this.dataGridView.CurrentCell.RowIndex, 1);
        SzukajKolejnejKomorkiDoEdycji();
        this.dataGridView.ResumeLayout();
        dataGridView.Refresh();
        this.Cursor = Cursors.Default;
      }
    }



    private void EditCheckBoxCell()
    {
      // Toggles the cell between "✔" and "". A non-string or empty value becomes "✔", and any
      // other text becomes "", with the new value also used in the undo label.
      object ob = this.dataGridView.CurrentCell.Value;
      if (!(ob is string))
        ob = "";
      if (String.IsNullOrEmpty(ob.ToString()))
        ob = "✔";
      else
        ob = "";
      protocolTable.ValuePush(this.dataGridView.CurrentCell.RowIndex, this.dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name, ob,
  Program.interfaceLang.ReadString("Undo", "editCell", "").Replace("%1%", ob.ToString()));

      RecalculateRowHeight(this.dataGridView.CurrentCell.RowIndex, 1);
      this.dataGridView.endEditOnPressEnter = true;
      dataGridView.Refresh();
      SzukajKolejnejKomorkiDoEdycji();
    }

    #endregion

    #region PanelGorny
    /// <summary>
    /// Loads data to control.
    /// </summary>
    protected void LoadPanelGorny()
    {
      // Refills the upper panel's controls from stored protocol data and then clears the modified
      // state.
      PanelGorny.SuspendLayout();
      LoadDataToContainer(PanelGorny.Panel);
      PanelGorny.ResumeLayout();
    }

    private void LoadDataToContainer(Control kontrolka)
    {
      for (int i = 0; i < kontrolka.Controls.Count; i++)
      {
        // Controls with children are searched recursively. For the others, the stored value is
        // read by protocol type, table id and the container's `Name`.
        if (kontrolka.Controls[i].Controls.Count > 0)
          LoadDataToContainer(kontrolka.Controls[i]);
        else
        {
          string val = Program.protokol.TableAndProtocolElements.LoadData(protocolTable.TypProtokolu,
                  protocolTable.TREk_1_ID, kontrolka.Name);
          if (kontrolka is KryptonTextBox)
          {
            ((KryptonTextBox)kontrolka).TextChanged -= new System.EventHandler(this.panelGorny_TextChanged);
            kontrolka.Text = val;
            ((KryptonTextBox)kontrolka).TextChanged += new System.EventHandler(this.panelGorny_TextChanged);
          }
        }
      }
      panelGornyIsModified = false;
    }

    void panelGorny_TextChanged(object sender, EventArgs e)
    {
      // Sets the sender's `Tag` to true as its changed marker, which `SaveDataToContainer` uses to
      // decide what to write.
      if (sender != null && sender is Control)
      {
        ((Control)sender).Tag = true;
        panelGornyIsModified = true;
      }
    }

    /// <summary>
    /// The save and cancel buttons are enabled exactly while the panel holds unsaved changes, and
    /// the grid is disabled for that time. The getter reads the state back from the save button.
    /// </summary>
    bool panelGornyIsModified
    {
      set
      {
        ButtonEnabled penabled = ButtonEnabled.False;
        if (value)
          penabled = ButtonEnabled.True;
        buttonSaveChangePanelGorny.Enabled = penabled;
        buttonCancelChangePanelGorny.Enabled = penabled;
        this.dataGridView.Enabled = !value;
      }
      get
      {
        return buttonSaveChangePanelGorny.Enabled == ButtonEnabled.True;
      }
    }

    /// <summary>
    /// Save data from control.
    /// </summary>
    protected void SavePanelGorny()
    {
      // Does nothing unless the panel is modified. The undo label names the current object and the
      // protocol title.
      if (!panelGornyIsModified)
        return;
      PanelGorny.SuspendLayout();
      
      string undo = Program.interfaceLang.ReadString("Undo", "ChangePanelGorny", "").Replace("%1%", Program.protokol.ObiectTree.CurrentObject.name).Replace("%2%", protocolTable.ProtocolTitle);
      SaveDataToContainer(PanelGorny.Panel, ref undo);
      PanelGorny.ResumeLayout();
    }

    /// <summary>
    /// `undoString` is passed by reference so that only the first saved control creates an undo
    /// point. Setting it to null stops later controls, including those in nested containers, from
    /// adding another.
    /// </summary>
    private void SaveDataToContainer(Control kontrolka, ref string undoString)
    {
      for (int i = 0; i < kontrolka.Controls.Count; i++)
      {
        if (kontrolka.Controls[i].Controls.Count > 0)
          SaveDataToContainer(kontrolka.Controls[i], ref undoString);
        else
        {
          string val = null;
          // Only a container whose `Tag` is true is saved, with the `Tag` cleared afterwards. A
          // non-text-box is saved with a null value.
          if (kontrolka.Tag != null && kontrolka.Tag is bool && (bool)kontrolka.Tag)
          {
            if (kontrolka is KryptonTextBox)
              val = kontrolka.Text;

            if (!string.IsNullOrEmpty(undoString))
            {
              Program.protokol.UNDOSetNewPoint(undoString);
              undoString = null;
            }
            Program.protokol.TableAndProtocolElements.SaveData(protocolTable.TypProtokolu, protocolTable.TREk_1_ID, kontrolka.Name, val);
            kontrolka.Tag = null;
          }
        }
      }
      panelGornyIsModified = false;
    }

    private void buttonSaveChangePanelGorny_Click(object sender, EventArgs e)
    {
      SavePanelGorny();
    }

    private void buttonCancelChangePanelGorny_Click(object sender, EventArgs e)
    {
      LoadPanelGorny();
    }
    #endregion

    private void dataGridView_CurrentCellChanged(object sender, EventArgs e)
    {
      // Keeps the general-conditions control in step with the row that holds the current cell.
      if (kontrolkaWarunkowOgolnych != null)
        if (dataGridView.CurrentRow != null)
          kontrolkaWarunkowOgolnych.SetValue(dataGridView.CurrentRow);
    }

    #region warunki ogolne i zakres
    /// <summary>
    /// zastosuj waruneK OGOLNY na zaznaczeniu.
    /// </summary>
    /// <param name="noweWarunki"></param>
    public void UpdateWarunkiOgolne(Dictionary<string, object> noweWarunki)
    {
      // Applies `noweWarunki` to every selected row, as one undo step and with a progress bar.
      this.Cursor = Cursors.WaitCursor;
      dataGridView.SuspendLayout();
      #region pobierz indexy wierszy
      List<int> indexyNowychWarunkow = new List<int>();
      if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
      {
        if (dataGridView.CurrentCell != null)
          dataGridView.CurrentCell.Selected = true;
        for (int i = 0; i < dataGridView.SelectedCells.Count; i++)
        {
          if (!indexyNowychWarunkow.Contains(dataGridView.SelectedCells[i].RowIndex))
            indexyNowychWarunkow.Add(dataGridView.SelectedCells[i].RowIndex);
        }
      }
      else if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
      {
        for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
        {
          indexyNowychWarunkow.Add(dataGridView.SelectedRows[i].Index);
        }
      }
      indexyNowychWarunkow.Sort();
      #endregion

      // When the selection is a single title row, the user is asked whether the following rows
      // should change too. Cancel ends without changes. Yes adds each consecutive data row after
      // the title until a non-data row or the table end. Example: title at 4, data rows 5–7, title
      // at 8 gives rows 4, 5, 6 and 7.
      if (indexyNowychWarunkow.Count == 1 && protocolTable.GetRowType(indexyNowychWarunkow[0]) == ProtocolTableBase.rowType.TitleRow)
      {
        DialogResult wynikZapytania = KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "UpdateStaticValueForNextTitle", "UpdateStaticValueForNextTitle"), this.protocolTable.ProtocolTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        if (wynikZapytania == DialogResult.Cancel)
        {
          dataGridView.ResumeLayout();
          this.Cursor = Cursors.Default;
          return;
        }
        if (wynikZapytania == DialogResult.Yes)
        {
          this.Cursor = Cursors.WaitCursor;
          bool podazaj = true;
          int index = indexyNowychWarunkow[0] + 1;
          while (podazaj)
          {
            if (index < dataGridView.Rows.Count)
            {
              if (this.protocolTable.GetRowType(index) == ProtocolTableBase.rowType.DataRow)
                indexyNowychWarunkow.Add(index);
              else
                podazaj = false;
            }
            else
              podazaj = false;
            index++;
          }
        }
      }
      string undo = Program.interfaceLang.ReadString("Undo", "changeStaticParameter", "changeStaticParameter");
      this.Cursor = Cursors.WaitCursor;
      #region ładne zróżnicowanie
      Program.mainForm.ShowProgresBar(Program.interfaceLang.ReadString("Other", "calculateNewValue", "calculateNewValue"), indexyNowychWarunkow.Count);
      for (int i = 0; i < indexyNowychWarunkow.Count; i++)
      {
        // Each row gets its own copy of the conditions. Title rows additionally get the symbol
        // column set to the conditions control's text form.
        if (this.protocolTable.GetRowType(indexyNowychWarunkow[i]) == ProtocolTableBase.rowType.TitleRow)
        {
          Dictionary<string, object> tego = new Dictionary<string, object>(noweWarunki);
          tego.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, kontrolkaWarunkowOgolnych.GetValueAsString());
          this.protocolTable.UpdateDataRow(indexyNowychWarunkow[i], tego, false, null, undo);
        }
        else
        {
          Dictionary<string, object> tego = new Dictionary<string, object>(noweWarunki);
          this.protocolTable.UpdateDataRow(indexyNowychWarunkow[i], tego, false, null, undo);
        }
        // Only the first update carries the undo label. Clearing it groups all later row updates
        // into the same undo point.
        undo = null;
        Program.mainForm.SetProgresBar(i);
      }
      #endregion
      dataGridView.Select();
      dataGridView.ResumeLayout();
      dataGridView.Refresh();
      Program.mainForm.HideProgresBar();
      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Pobiera aktualne warunki ogólne.
    /// </summary>
    /// <returns></returns>
    public Dictionary<string, object> GetWarunkiOgolne()
    {
      // Without a conditions control an empty dictionary is returned, so callers can merge it
      // unchecked.
      if (kontrolkaWarunkowOgolnych != null)
        return kontrolkaWarunkowOgolnych.GetValue();
      return new Dictionary<string, object>();
    }
    #endregion

    #region keyboard control
    private void kryptonDataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      // A right click on an unselected cell makes that single cell the current selection. A right
      // click on a header, or on a cell already selected, returns first and keeps the existing
      // selection and mode.
      if (e.Button == MouseButtons.Right)
      {
        if (e.ColumnIndex == -1)
          return;
        if (e.RowIndex == -1)
          return;
        if (this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
          return;
        this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
        this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
        this.dataGridView.CurrentCell.Selected = true;
      }
      // A click in the row header column switches to whole-row selection. A click on any cell
      // switches to cell selection.
      if (e.ColumnIndex == -1)
      {
        this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      }
      else
      {
        this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
      }
    }

    void dataGridView1_KeyDown(object sender, KeyEventArgs e)
    {
      {
        // F2 is swallowed and replaced by a space keystroke sent to the focused control.
        if (e.KeyCode == Keys.F2)
        {
          e.Handled = true;
          e.SuppressKeyPress = true;
          SendKeys.Send(' '.ToString());
        }
      }
      // Return is marked handled so the grid does not run its own move to the next row.
      if (e.KeyCode == Keys.Return)
      {
        e.Handled = true;
      }
      else if (e.KeyCode == Keys.Down)
      {
        // Pressing Down with no current cell, or on the last row, appends one new data row instead
        // of leaving the table.
        if (this.dataGridView.CurrentCell == null)
        {
          e.Handled = true;
          this.AddNewDataRowInEndTable(1);
        }
        else if (this.dataGridView.CurrentCell.RowIndex == this.dataGridView.Rows.Count - 1)
        {
          e.Handled = true;
          this.AddNewDataRowInEndTable(1);
        }
      }
      else if (e.KeyCode == Keys.Delete)
      {
        // Delete removes rows only when no cell is being edited, so that in edit mode the key
        // still acts on the cell text.
        if (!dataGridView.IsCurrentCellInEditMode)
          DeleteRows();
      }
    }
    #endregion
  }
}
