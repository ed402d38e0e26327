/*
 * Handles the keyboard, mouse, selection and tooltip events of the protocol table grid and turns
 * them into edits on protocolTable. dataGridView1_KeyPress is the central entry point:
 * double-click, the delayed auto-edit timer and the auto-advance after an edit all replay Enter
 * through it, and it dispatches on the row type and on the ColumnSetup held in each column's Tag.
 * When an edit ends, SzukajKolejnejKomorkiDoEdycji moves to the next editable cell and may start
 * editing it through the shared opuzniacz timer, whose Tick handlers are detached before each new
 * one is attached. The control also registers its methods as delegates on the two data windows, so
 * incoming measurements are mapped onto table columns and added as rows here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Media;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using SharedTools;
using Fennevia.Properties;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;


namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class parentTableForm : childUserControl
    {
        /// <summary>
        /// Every typed character on the grid comes through here. The key is either consumed
        /// (Handled set) and acted on by this code, or it is left to the grid's default processing
        /// by returning without setting Handled.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // With no current cell there is nothing to act on, so the key is swallowed.
            if (dataGridView.CurrentCell == null)
            {
                e.Handled = true;
                return;
            }
            bool beginEdit = false;
            string text = null;

            #region operacje na liniach tytułowych
            int row = dataGridView.CurrentCell.RowIndex;
            // Title rows are never edited in the grid. Only Enter opens the title dialog; every
            // other key returns without setting Handled and goes on to the grid's default
            // processing.
            if (protocolTable.GetRowType(row) == ProtocolTableBase.rowType.TitleRow)
            {
                if (e.KeyChar == '\r')
                {
                    // The dialog is seeded with the row's current title text and symbol. A null
                    // result skips the update, but the grid is still refreshed.
                    Dictionary<string, object> nowyTitle = frmEditTitleRow.EditTitle(dataGridView.Rows[row].Cells[protocolTable.SpecyficzneKolumny.ColumnTitleText].Value.ToString(),
                                                                            dataGridView.Rows[row].Cells[protocolTable.SpecyficzneKolumny.ColumnSymbol].Value.ToString(),
                                                                            this.protocolTable,
                                                                            this.kontrolkaWarunkowOgolnych);
                    if (nowyTitle != null)
                    {
                        bool AllRows = false;
                        // The Yes/No answer becomes the AllRows flag passed to UpdateTitleRow, and
                        // Yes is the default button.
                        if (KryptonMessageBox.Show(this.FindForm(), Program.Lang.ReadString("Undo", "confirmChangeDefaultParameterToGroup", "confirmChangeDefaultParameterToGroup"), protocolTable.ProtocolTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            AllRows = true;
                        else
                            AllRows = false;

                        string opis = null;
                        this.Cursor = Cursors.WaitCursor;
                        // Layout is suspended and the wait cursor is shown only around the table
                        // update.
                        dataGridView.SuspendLayout();
                        protocolTable.UpdateTitleRow(row, nowyTitle, AllRows, opis);
                        dataGridView.ResumeLayout();
                        this.Cursor = Cursors.Default;
                    }
                    dataGridView.Refresh();
                }
                return;
            }
            #endregion

            #region operacje na liniach danych

            // Each column's Tag must hold a ColumnSetup. Any other type makes this cast throw, and
            // a null Tag fails on the next line.
            ColumnSetup kolumnProperties = (ColumnSetup)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;
            #region nie można edytować kolumny
            // In read-only columns every key is swallowed, including Enter.
            if (!kolumnProperties.canEdit)
            {
                e.Handled = true;
                return;
            }
            #endregion

            #region Fuses
            // In a fuse column any key opens the fuse editor instead of the text editor.
            if (kolumnProperties.typ == ColumnSetup.EnumTypKolumny.Fuses)
            {
                EditFuse(kolumnProperties);
                e.Handled = true;
                return;
            }
            #endregion

            #region CheckBox
            if (kolumnProperties.typ == ColumnSetup.EnumTypKolumny.CheckBox)
            {
                // In a checkbox column only Space or Enter call EditCheckBoxCell. Every other key
                // is swallowed without a change.
                if (e.KeyChar == ' ' || e.KeyChar == '\r')
                    this.EditCheckBoxCell();
                e.Handled = true;
                return;
            }
            #endregion

            #region ComboBox
            if (kolumnProperties.typ == ColumnSetup.EnumTypKolumny.ComboBox)
            {
                // In a combo box column any key opens EditComboBoxCell.
                this.EditComboBoxCell();
                e.Handled = true;
                return;
            }
            #endregion

            #region PunktPomiarowy with enter
            // Enter in this column type returns unhandled and without BeginEdit, so the grid
            // processes Enter by its defaults.
            if (kolumnProperties.typ == ColumnSetup.EnumTypKolumny.PunktPomirowy && e.KeyChar == '\r')
                return;
            #endregion


            #region inne kolumny
            // beginEdit becomes BeginEdit's selectAll argument. Enter and 'q' open the editor with
            // the content selected. Space leaves beginEdit false, so BeginEdit(false) still opens
            // the editor but selects nothing. Any other character opens it with everything
            // selected, so the replayed character replaces the old value.
            if (e.KeyChar == '\r' || e.KeyChar == 'q')
            {
                e.Handled = true;
                beginEdit = true;
            }
            else if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = true;
                text = e.KeyChar.ToString();
                beginEdit = true;
            }
            #endregion

            // The keystroke was marked handled, so the grid never sees it. The editor is opened
            // and the typed character is then replayed into it through SendKeys. With Enter or 'q'
            // there is no text, so the editor opens without typing anything. Where the grid has
            // already opened the editor and handed it the key (Mono does), nothing is replayed.
            bool klawiszWEdytorze = dataGridView.IsCurrentCellInEditMode;
            dataGridView.BeginEdit(beginEdit);
            if (!String.IsNullOrEmpty(text) && !klawiszWEdytorze)
            {
                // Upper-case characters are replayed in lower case, so typing 'A' puts 'a' into
                // the editor.
                if (Char.IsUpper(text[0]))
                    text = text.ToLower();
                // SendKeys treats these characters as commands, and braces make it send them
                // literally, e.g. '+' is sent as "{+}" and '(' as "{(}".
                if ("+^%~(){}[]".IndexOf(text[0]) >= 0)
                    text = "{" + text + "}";
                SendKeys.Send(text);
            }
            #endregion

        }
        private void dataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on row or column headers carry a negative index and are ignored. Any other
            // double-click acts like Enter on the current cell.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            dataGridView1_KeyPress(sender, new KeyPressEventArgs('\r'));
        }
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The context menu opens only for a right-click on a data cell, never on headers.
            if (e.Button == MouseButtons.Right && e.ColumnIndex > -1 && e.RowIndex > -1)
            {
                parentTableFormDataGridViewcontextMenu.Show(sender);
            }
        }

        private void parentTableFormDataGridViewcontextMenu_Opening(object sender, CancelEventArgs e)
        {
            // Copy, cut and delete need a current cell. Paste is enabled only when the main form
            // reports table data on the clipboard.
            contexMenuCopy.Enabled = contextMenuCut.Enabled = contextMenuDelete.Enabled = (dataGridView.CurrentCell != null);
            contextMenuPast.Enabled = Program.mainForm.ClipboardContainsTableData();
            // kryptonContextMenuItems5 and its separator are shown only when the current column is
            // bound to the ColumnNo column.
            kryptonContextMenuItems5.Visible = kryptonContextMenuSeparator3.Visible = (dataGridView.CurrentCell != null && protocolTable.SpecyficzneKolumny.ColumnNo == dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].DataPropertyName);
        }

        private void contexMenuCopy_Click(object sender, EventArgs e)
        {
            this.Copy();
        }

        private void contextMenuCut_Click(object sender, EventArgs e)
        {
            this.Cut();
        }
        private void contextMenuPast_Click(object sender, EventArgs e)
        {
            this.Past(1);
        }

        private void contextMenuDelete_Click(object sender, EventArgs e)
        {
            this.DeleteRows();
        }
        private void contextMenuDouble_Click(object sender, EventArgs e)
        {
            // The duplication commands are forwarded unchanged, with the same sender and
            // arguments, to the main form's handlers.
            Program.mainForm.doubleRow_Click(sender, e);
        }
        private void contextMenuDoubleMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleMany_Click(sender, e);
        }
        private void contextMenuDoubleOnEnd_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleToEnd_Click(sender, e);
        }
        private void contextMenuDoubleOnEndMany_Click(object sender, EventArgs e)
        {
            Program.mainForm.doubleManyOnEnd_Click(sender, e);
        }
        private void contextMenuUp_Click(object sender, EventArgs e)
        {
            // true moves the row up and false moves it down.
            this.MoveRow(true);
        }
        private void contextMenuDown_Click(object sender, EventArgs e)
        {
            this.MoveRow(false);
        }

        /// <summary>
        /// Renumbers every data row from 1 upward and skips title rows. Example: rows Title, Data,
        /// Data, Title, Data get the numbers 1, 2 and 3, and the title rows are left untouched.
        /// </summary>
        private void contextMenuRenumerateRow_Click(object sender, EventArgs e)
        {
            String opis = Program.interfaceLang.ReadString("Undo", "RenumerationRow", "RenumerationRow");
            // A single undo point is opened for the whole renumbering. Only the first ValuePush
            // receives the description; opis is then set to null for the rest.
            Program.protokol.UNDOSetNewPoint(opis);
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            dataGridView.SuspendLayout();
            try
            {
                int no = 1;
                // The progress bar is sized to all grid rows, title rows included, and is advanced
                // by row index.
                Program.mainForm.ShowProgresBar("", dataGridView.Rows.Count);
                for (int rowNo = 0; rowNo < dataGridView.Rows.Count; rowNo++)
                {
                    if (protocolTable.GetRowType(rowNo) == ProtocolTableBase.rowType.DataRow)
                    {
                        protocolTable.ValuePush(rowNo, protocolTable.SpecyficzneKolumny.ColumnNo, no, opis);
                        no++;
                        opis = null;
                    }
                    Program.mainForm.SetProgresBar(rowNo);
                }
            }
            catch (Exception)
            {
                // Any exception rolls back the last undo point, which takes back the numbers
                // already pushed.
                Program.protokol.UNDORollbackLast();
            }
            // The grid is reloaded after success and after a rollback alike, then layout, progress
            // bar and cursor are restored.
            this.LoadData();
            this.ResumeLayout();
            dataGridView.ResumeLayout();
            Program.mainForm.HideProgresBar();
            this.Cursor = Cursors.Default;
        }

        private void kryptonDataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event stops the grid from showing its default error dialog when a cell
            // value cannot be formatted or committed.
            e.Cancel = true;
        }

        #region ToolTip
        /// <summary>
        /// Converts the current cell's visible rectangle to screen coordinates, e.g. a 50x18 cell
        /// at (10,20) in a grid whose origin is at screen point (300,400) gives (310,420,50,18).
        /// CurrentCell must not be null, and with cutOverflow true only the visible part of a
        /// clipped cell is measured.
        /// </summary>
        private Rectangle GetCellRectangleOnScreen()
        {
            Rectangle rectCell = dataGridView.GetCellDisplayRectangle(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex, true);
            Point LeftUp = dataGridView.PointToScreen(new Point(rectCell.X, rectCell.Y));
            Point Rightdown = dataGridView.PointToScreen(new Point(rectCell.Right, rectCell.Bottom));
            return new Rectangle(LeftUp.X, LeftUp.Y, Rightdown.X - LeftUp.X, Rightdown.Y - LeftUp.Y);
        }
        #endregion

        /// <summary>
        /// Auto-advance after an edit: finds the next visible, editable cell to the right, wrapping
        /// to the next row and adding a row past the end, makes it current and may start editing
        /// it.
        /// </summary>
        private void SzukajKolejnejKomorkiDoEdycji()
        {
            try
            {
                if (!Program.bazaDanych.userProgramSetting.autoFinger.enable)
                    return;

                // endEditOnPressEnter is cleared in the finally block on every path, so each time
                // it is set it allows at most one advance.
                if (!this.dataGridView.endEditOnPressEnter)
                    return;

                // X holds the column index and Y the row index.
                Point nowyPunkt = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
                bool szukaj = false;

                // An edited cell whose value is empty does not trigger the advance.
                if (protocolTable.ValueNeed(dataGridView.CurrentCell.RowIndex, dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Name).ToString() == "")
                    return;

                do
                {
                    // Example with 5 columns: from (4,2), X becomes 5, which is not below 5, so
                    // the search continues at (0,3).
                    nowyPunkt.X++;
                    if (nowyPunkt.X >= dataGridView.Columns.Count)
                    {
                        nowyPunkt.Y++;
                        nowyPunkt.X = 0;
                        if (nowyPunkt.Y >= dataGridView.Rows.Count)
                        {
                            // Past the last row one data row is appended. If the row count did not
                            // grow, the search stops and the current cell stays where it was.
                            this.AddNewDataRowInEndTable(1);

                            if (dataGridView.Rows.Count <= nowyPunkt.Y)
                                return;
                        }
                    }
                    // Hidden or read-only columns leave szukaj false, so the scan goes on. With
                    // goToOnlyEmpty, only null or whitespace-only cells end the scan.
                    if (dataGridView.Columns[nowyPunkt.X].Visible && ((ColumnSetup)dataGridView.Columns[nowyPunkt.X].Tag).canEdit)
                    {
                        if (Program.bazaDanych.userProgramSetting.autoFinger.goToOnlyEmpty)
                        {
                            if (dataGridView.Rows[nowyPunkt.Y].Cells[nowyPunkt.X].Value == null || dataGridView.Rows[nowyPunkt.Y].Cells[nowyPunkt.X].Value.ToString().Trim().Length == 0)
                            {
                                szukaj = true;
                            }
                            else
                            {
                                szukaj = false;
                            }
                        }
                        else
                        {
                            szukaj = true;
                        }
                    }
                } while (!szukaj);
                dataGridView.CurrentCell = dataGridView.Rows[nowyPunkt.Y].Cells[nowyPunkt.X];
                // With autoEdit on, editing starts 100 ms later through the timer. All handlers
                // are detached first, so exactly one EditStartZOpuznieniem is attached.
                if (Program.bazaDanych.userProgramSetting.autoFinger.autoEdit)
                {
                    opuzniacz.Interval = 100;
                    odepnijWszystkoZOpuzniacza();
                    opuzniacz.Tick += new EventHandler(EditStartZOpuznieniem);
                    opuzniacz.Start();
                }
            }
            catch (Exception ex)
            {
                // Any failure during the search is shown to the user as the exception message
                // only.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                dataGridView.endEditOnPressEnter = false;
            }

        }

        /// <summary>
        /// Zoom timer tick: runs once, because it detaches itself first. It disables the zoom
        /// trackbar while the column list and grid style are rebuilt, then recomputes row heights
        /// from row 0.
        /// </summary>
        private void opuzniacz_TickZoom(object sender, EventArgs e)
        {
            this.SuspendLayout();
            odepnijWszystkoZOpuzniacza();
            this.Cursor = Cursors.WaitCursor; 
            this.trackBarZoom.Enabled = false;
            UpdateColumnListAndConfig();
            SetStylDataGridView();
            if (dataGridView.Rows.Count > 0)
                dataGridView.UpdateRowHeightInfo(0, true);
            this.ResumeLayout();
            dataGridView.Update();
            this.trackBarZoom.Enabled = true;
            this.Cursor = Cursors.Default; 
        }

        /// <summary>
        /// Stops the timer and detaches both known Tick handlers. Removing a handler that is not
        /// attached has no effect, so this is run before every attach to keep a handler from being
        /// added twice.
        /// </summary>
        private void odepnijWszystkoZOpuzniacza()
        {
            opuzniacz.Stop();
            opuzniacz.Tick -= new EventHandler(EditStartZOpuznieniem);
            opuzniacz.Tick -= new EventHandler(opuzniacz_TickZoom);
        }
        /// <summary>
        /// One-shot delayed edit. If the user already put the cell into edit mode, nothing is done;
        /// otherwise Enter is replayed through the key handler.
        /// </summary>
        private void EditStartZOpuznieniem(object sender, EventArgs e)
        {
            odepnijWszystkoZOpuzniacza();
            if (!dataGridView.IsCurrentCellInEditMode)
                dataGridView1_KeyPress(this.dataGridView, new KeyPressEventArgs('\r'));
        }
        
        private void kryptonDataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The advance runs first and may move the current cell, but the height update uses
            // e.RowIndex, the row that was just edited.
            SzukajKolejnejKomorkiDoEdycji();
            dataGridView.UpdateRowHeightInfo(e.RowIndex, false);
        }

        /// <summary>
        /// Selects ilosc cells downward from the current cell in its column and stops at the last
        /// row, e.g. from row 8 of 10 with ilosc 5 only rows 8 and 9 are selected.
        /// </summary>
        private void funkcjaAnimacji(int ilosc, bool onlyEmpty)
        {
            dataGridView.SuspendLayout();
            dataGridView.ClearSelection();
            for (int i = 0; i < ilosc; i++)
            {
                if (dataGridView.CurrentCell.RowIndex + i >= dataGridView.Rows.Count)
                    break;
                dataGridView.Rows[dataGridView.CurrentCell.RowIndex + i].Cells[dataGridView.CurrentCell.ColumnIndex].Selected = true;
            }
            dataGridView.ResumeLayout();
        }

        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Mode switching happens only when exactly one cell is selected; otherwise only the
            // delete button state is updated.
            if (dataGridView.SelectedCells.Count == 1)
            {
                // ValueNeed must return a boxed long here, since unboxing any other type throws. A
                // row whose row type value is 2 switches the grid to full-row selection, and this
                // branch returns before SetDeleteButton.
                if (2 == (long)protocolTable.ValueNeed(dataGridView.SelectedCells[0].RowIndex, protocolTable.SpecyficzneKolumny.ColumnNameRowTyp))
                {
                    if (dataGridView.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        // The handler detaches itself while it changes SelectionMode and the
                        // selection, so those changes cannot re-enter it, and it reattaches
                        // afterwards.
                        dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                        dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Selected = true;
                        dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                    }
                    return;
                }

                // Any other row returns the grid to cell selection, with the selection cleared
                // before the mode changes.
                if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    dataGridView.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
                    dataGridView.ClearSelection();
                    dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                    dataGridView.SelectionChanged += kryptonDataGridView1_SelectionChanged;
                }
            }

            SetDeleteButton();
        }

        /// <summary>
        /// Builds the row header tooltip only, when ColumnIndex is -1, from the row info text and
        /// the remarks column. Tooltips for other cells are left as the grid has them.
        /// </summary>
        protected virtual void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex > -1)
            {
                String toolText = "";
                // The row info has the form "meter:bank/cell" built in DodajPomiarZMiernika, with
                // an optional "SS" marker. Example: "M1:3/12" fills rowInfoMM with %1%=M1, %2%=3
                // and %3%=12.
                String text = dataGridView.Rows[e.RowIndex].Cells[protocolTable.SpecyficzneKolumny.ColumnRowInfo].Value.ToString();
                if (text.Length > 0)
                {
                    if (text.Contains("SS"))
                        toolText = Program.interfaceLang.ReadString("parentTableForm", "rowInfoSS", "rowInfoSS");
                    // The marker and newlines are removed before parsing, so they cannot break the
                    // split on ':' and '/'.
                    text = text.Replace("SS", null).Replace("\n", null);
                    if (text.Length > 0)
                    {
                        String[] ar = text.Split(':');
                        // Only text with exactly one ':' and, after it, exactly one '/' produces
                        // the meter line. Other text yields just the heading, plus the SS line
                        // when the marker was present.
                        if (ar.Length == 2)
                        {
                            String miernik = ar[0];
                            ar = ar[1].Split('/');
                            if (ar.Length == 2)
                            {
                                String bank = ar[0];
                                String komorka = ar[1];
                                // The meter line is placed first, and the SS line follows it after
                                // a blank line.
                                if (toolText.Length > 0)
                                    toolText = "\n\n" + toolText;
                                toolText = Program.interfaceLang.ReadString("parentTableForm", "rowInfoMM", "rowInfoMM").Replace("%1%", miernik).Replace("%2%", bank).Replace("%3%", komorka) + toolText;
                            }
                        }
                    }
                    // The rowInfo heading is prepended whenever the row info is non-empty, even if
                    // nothing could be parsed.
                    toolText = Program.interfaceLang.ReadString("parentTableForm", "rowInfo", "rowInfo") + "\n\n" + toolText;
                }
                // A non-empty remarks value appends the warning line, separated by a blank line
                // from any text already built.
                if (protocolTable.ValueNeed(e.RowIndex, protocolTable.SpecyficzneKolumny.ColumnUwagi).ToString().Length > 0)
                {
                    if (toolText.Length > 0)
                        toolText += "\n\n";
                    toolText += Program.interfaceLang.ReadString("parentTableForm", "rowInfoWorning", "rowInfoWorning");
                }
                e.ToolTipText = toolText;
                return;
            }

        }

        private void dataGridView_Resize(object sender, EventArgs e)
        {
            // A resize makes the grid recompute row heights, starting from row 0.
            if (dataGridView.Rows.Count > 0)
                dataGridView.UpdateRowHeightInfo(0, false);
        }

        public void SetAddTitleButtons(bool state)
        {
            Program.mainForm.SetEnableState("buttonAddTitleOnEnd", state);
        }
        /// <summary>
        /// The main form's delete button is enabled only while the grid has a current cell.
        /// </summary>
        private void SetDeleteButton()
        {
            bool state = (dataGridView.CurrentCell != null);
            Program.mainForm.SetEnableState("buttonDelete", state);
        }
        #region Odbiorca danych
        #region general
        protected bool CzyMoznaWyslacDane()
        {
            return true;
        }

        /// <summary>
        /// Installs this control's methods as the receivers of both data windows and hands them the
        /// list of target value columns. Each assignment overwrites the previous receiver, so only
        /// the control that registered last gets the data. WylogujSieJakoOdbiorcaDanych undoes it.
        /// </summary>
        protected virtual void ZalogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = this.CzyMoznaWyslacDane;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = this.DodajPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = this.WstawPomiarZMiernika;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = this.NadpiszPomiarClick;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = this.KopiujKomorkeClick;
            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = new KontrolkiGlowne.importDanych.frmImportFromSchematic.CzyMoznaWyslacDaneDelegat(CzyMoznaWyslacDane);
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = this.DodajDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = this.KopiujKomorkiZSS;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = this.NadpiszDaneZSS;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = this.WstawDaneZSS;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = GenerateColumnListForValueFromSS();
        }

        /// <summary>
        /// Clears every delegate and the column list set at registration, so the windows no longer
        /// hold references to this control.
        /// </summary>
        protected virtual void WylogujSieJakoOdbiorcaDanych()
        {
            Program.bazaDanych.oknoDanych.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanych.funckja_KopiujKomorkeClick = null;
            Program.bazaDanych.oknoDanychSS.funckcja_CzyMoznaWyslacDane = null;
            Program.bazaDanych.oknoDanychSS.funckja_DodajPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_KopiujKomorkeClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_NadpiszPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.funckja_WstawPomiarClick = null;
            Program.bazaDanych.oknoDanychSS.kolumnyDoceloweDlaValue = null;
        }

        /// <summary>
        /// Adds one row per incoming meter record. The column mapping is read for the protocol type
        /// and meter under "importFrom", where each entry maps a target column to a ';'-separated
        /// list of source field names.
        /// </summary>
        protected virtual void DodajPomiarZMiernika(Reader5.EventArgDaneZmiernika dane)
        {
            Dictionary<string, string> porownujKolumny = Program.bazaDanych.powiazania.ReadSubSectionNameAndValue(protocolTable.TypProtokolu.ToString(), dane.miernik.ToString(), "importFrom");
            // Without a mapping or without records nothing is done, and no undo description or
            // rows are created.
            if (porownujKolumny != null && porownujKolumny.Count > 0 && dane.dane.Count > 0)
            {
                dataGridView.SuspendLayout();
                this.Cursor = Cursors.WaitCursor;
                String opis = Program.interfaceLang.ReadString("Undo", "AddDataFormMeter", "AddDataFormMeter").Replace("%1%", dane.dane.Count.ToString());
                // One default end-of-table row is generated per record, so the index iWiersz
                // addresses both the record and its row.
                List<Dictionary<string, object>> tabelaRozszerzona = protocolTable.GenerateDefaultDataToNewRowOnEnd(dane.dane.Count, this.GetWarunkiOgolne());
                // Walking backwards keeps RemoveAt and the renumbering of later rows from shifting
                // indices that are still to be visited.
                for (int iWiersz = tabelaRozszerzona.Count - 1; iWiersz > -1; iWiersz--)
                {
                    bool importDedykowanychKomorek = false;
                    // A title record replaces its generated row with a title row. It keeps that
                    // row's TAB_Index and takes its text from TelbetorPE5_Text.
                    if (dane.dane[iWiersz].ContainsKey("TelbetorPE5_TitleRow"))
                    {
                        Dictionary<string, object> dodajPoprzedniTytul = this.protocolTable.DictionaryForTitleRowOnEnd(null);
                        dodajPoprzedniTytul[this.protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index] = tabelaRozszerzona[iWiersz][this.protocolTable.SpecyficzneKolumny.ColumnNameTAB_Index];
                        dodajPoprzedniTytul.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, dane.dane[iWiersz]["TelbetorPE5_Text"]);
                        tabelaRozszerzona[iWiersz] = dodajPoprzedniTytul;
                        // The title row takes no number, so each following row's number drops by
                        // 1, e.g. rows numbered 6 and 7 after a title become 5 and 6. The stored
                        // number must be a boxed long.
                        for (int i = iWiersz + 1; i < tabelaRozszerzona.Count; i++)
                        {
                            if (tabelaRozszerzona[i].ContainsKey(protocolTable.SpecyficzneKolumny.ColumnNo))
                                tabelaRozszerzona[i][protocolTable.SpecyficzneKolumny.ColumnNo] = (long)tabelaRozszerzona[i][protocolTable.SpecyficzneKolumny.ColumnNo] - 1;
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, string> porownanie in porownujKolumny)
                        {
                            string wartosc = null;
                            // The loop over source names does not stop at a match, so with "A;B"
                            // and both fields present, the value of B is used.
                            string[] nazwaWartosc = porownanie.Value.Split(';');
                            for (int i = 0; i < nazwaWartosc.Length; i++)
                            {
                                if (dane.dane[iWiersz].ContainsKey(nazwaWartosc[i]))
                                    wartosc = dane.dane[iWiersz][nazwaWartosc[i]];
                            }
                            if (!String.IsNullOrEmpty(wartosc))
                            {
                                // "Lx" and "LX" are written as "lx" before the value is parsed.
                                if (wartosc.Contains("Lx") || wartosc.Contains("LX"))
                                {
                                    wartosc = wartosc.Replace("Lx", "lx").Replace("LX", "lx");
                                }

                                // The generated default for the column is removed so that Add
                                // cannot throw on a duplicate key.
                                if (tabelaRozszerzona[iWiersz].ContainsKey(porownanie.Key))
                                    tabelaRozszerzona[iWiersz].Remove(porownanie.Key);
                                decimal d;
                                // A value that parses is stored as a decimal in the default unit;
                                // anything else is stored as trimmed text.
                                if (LocalBraroraUnit.ParseToDefaultUnit(wartosc, out d))
                                {
                                    tabelaRozszerzona[iWiersz].Add(porownanie.Key, d);
                                }
                                else
                                {
                                    //nie konwertujemy, jeżeli wartość nie została odczytana. bo to string
                                    wartosc = wartosc.Trim();
                                    if (wartosc.StartsWith(">"))
                                    {
                                        // For a value starting with ">", the number after it is
                                        // converted to the column's prefix and rounding, and the
                                        // ">" is kept in front.
                                        if (LocalBraroraUnit.ParseToDefaultUnit(wartosc.Substring(1), out d))
                                        {
                                            wartosc = ">" + LocalBraroraUnit.ConvertFromTo(d, EnumPrefix.NaN, protocolTable.columnOptions[porownanie.Key].prefix, protocolTable.columnOptions[porownanie.Key].round);
                                        }
                                    }

                                    tabelaRozszerzona[iWiersz].Add(porownanie.Key, wartosc);
                                }
                                importDedykowanychKomorek = true;
                            }
                        }

                        // Builds the "meter:bank/cell" row info that the row header tooltip
                        // parses. A missing bank or cell is written as "—".
                        StringBuilder stworzPrzejażystość = new StringBuilder(dane.miernik.ToString() +":");
                        /* bank */
                        if (dane.dane[iWiersz].ContainsKey("MIE_Bank"))
                        {
                            stworzPrzejażystość.Append(dane.dane[iWiersz]["MIE_Bank"] + "/");
                        }
                        else
                        {
                            stworzPrzejażystość.Append("—" + "/");
                        }
                        /* komorka */
                        if (dane.dane[iWiersz].ContainsKey("MIE_Cell"))
                        {
                            stworzPrzejażystość.Append(dane.dane[iWiersz]["MIE_Cell"]);
                        }
                        else
                        {
                            stworzPrzejażystość.Append("—");
                        }

                        if (stworzPrzejażystość.Length > 0)
                            tabelaRozszerzona[iWiersz].Add(protocolTable.SpecyficzneKolumny.ColumnRowInfo, stworzPrzejażystość.ToString());

                        // A record with no mapped value is dropped together with its generated
                        // row.
                        if (importDedykowanychKomorek == false)
                        {
                            tabelaRozszerzona.RemoveAt(iWiersz);
                        }
                    }
                }

                // Used only by R02 to collect the merged rows.
                List<Dictionary<string, object>> wierszeOkPrzedDodaniem = new List<Dictionary<string, object>>();

                if (tabelaRozszerzona.Count > 0)
                {
                    switch (this.protocolTable.TypProtokolu)
                    {
                        // These table types append all rows at the end in a single call under one
                        // undo description.
                        case TableAndElements.TableR01:
                        case TableAndElements.TableR03a:
                        case TableAndElements.TableR03b:
                        case TableAndElements.TableR03c:
                        case TableAndElements.TableR02b:
                        case TableAndElements.TableR02c:
                        case TableAndElements.TableR02d:
                        case TableAndElements.TableR02e:
                        case TableAndElements.TableR04a:
                        case TableAndElements.TableR04b:
                            protocolTable.AddDataRowToEnd(tabelaRozszerzona, opis);
                            break;
                        case TableAndElements.TableR03:
                            // For R03 and R04 each row is generated and inserted after the current
                            // row by its own InsertDataRow call.
                            for(int dodaj = 0; dodaj<tabelaRozszerzona.Count; dodaj++)
                            {
                                List<Dictionary<string, object>> wierszeDoDodania = this.protocolTable.GenerateDefaultDataToNewDataRowAfter(dataGridView.CurrentCell.RowIndex, 1, tabelaRozszerzona[dodaj]);
                                this.protocolTable.InsertDataRow(null, wierszeDoDodania, opis);
                            }
                            break;
                        case TableAndElements.TableR04:
                            for(int dodaj = 0; dodaj<tabelaRozszerzona.Count; dodaj++)
                            {
                                List<Dictionary<string, object>> wierszeDoDodania = this.protocolTable.GenerateDefaultDataToNewDataRowAfter(dataGridView.CurrentCell.RowIndex, 1, tabelaRozszerzona[dodaj]);
                                this.protocolTable.InsertDataRow(null, wierszeDoDodania, opis);
                            }
                            break;
                        // R02 merges records in pairs. Even-index rows are kept, and each
                        // odd-index row gives only its TAB_Middle as the TAB_Center of the
                        // previous kept row. Example: 4 records give 2 rows, and with an odd count
                        // the last row has no TAB_Center.
                        case TableAndElements.TableR02:
                            for (int iWiersz = 0; iWiersz < tabelaRozszerzona.Count; iWiersz++)
                            {
                                Dictionary<string, object> row = tabelaRozszerzona[iWiersz];
                                #region R02
                                try
                                {
                                    // A non-empty TAB_Em overrides TAB_Middle. Any failure in this
                                    // step is ignored and TAB_Middle stays as it was.
                                    if (row.ContainsKey("TAB_Em") && !String.IsNullOrEmpty(row["TAB_Em"].ToString()))
                                        row["TAB_Middle"] = row["TAB_Em"];
                                }
                                catch { }
                                if (iWiersz % 2 == 1)
                                {
                                    string mierzona = row["TAB_Middle"].ToString();
                                    if (wierszeOkPrzedDodaniem[wierszeOkPrzedDodaniem.Count - 1].ContainsKey("TAB_Center"))
                                        wierszeOkPrzedDodaniem[wierszeOkPrzedDodaniem.Count - 1]["TAB_Center"] = mierzona;
                                    else
                                        wierszeOkPrzedDodaniem[wierszeOkPrzedDodaniem.Count - 1].Add("TAB_Center", mierzona);
                                }
                                else
                                {
                                    wierszeOkPrzedDodaniem.Add(row);
                                }
                                // TAB_Em is removed from the last kept row after each record.
                                if (wierszeOkPrzedDodaniem[wierszeOkPrzedDodaniem.Count - 1].ContainsKey("TAB_Em"))
                                    wierszeOkPrzedDodaniem[wierszeOkPrzedDodaniem.Count - 1].Remove("TAB_Em");
                                #endregion
                            }
                            protocolTable.AddDataRowToEnd(wierszeOkPrzedDodaniem, opis);
                            break;
                        default:
                            break;
                    }
                    // After the table is reloaded, the grid gets as many new rows as were added:
                    // the merged count for R02 and the record count otherwise.
                    protocolTable.ReLoadRow();

                    if (protocolTable.TypProtokolu != TableAndElements.TableR02)
                    {
                        dataGridView.Rows.Add(tabelaRozszerzona.Count);
                    }
                    else
                        dataGridView.Rows.Add(wierszeOkPrzedDodaniem.Count);
                    // The current cell moves to the last row and keeps its column, and that row is
                    // selected once the grid and calculated fields are updated.
                    dataGridView.CurrentCell = dataGridView.Rows[dataGridView.Rows.Count - 1].Cells[dataGridView.CurrentCell.ColumnIndex];
                    dataGridView.ClearSelection();
                    gridUpdate();
                    protocolTable.CalculateField(-1, new Dictionary<string, object>());
                    dataGridView.CurrentRow.Selected = true;
                }
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }



        #endregion
        #endregion
    }
}
