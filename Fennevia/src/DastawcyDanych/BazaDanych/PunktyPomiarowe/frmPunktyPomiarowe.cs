/*
 * A modal dialog for picking a measuring point or a group of points from `Program.bazaDanych`, and
 * for adding, editing and deleting them. There are two entry points. `SetWindowToEditDataBase`
 * opens the dialog with `EditMode` set; `SelectPunkt` opens it in selection mode with a filter, an
 * optional animation delegate and a position next to a table cell. The constructor restores
 * persisted settings through `LoadDataAndText`, and `SaveData` writes the same settings back.
 * While the dialog is open, the points page narrows the bound `DataTable` through its `RowFilter`
 * as the user types. The groups page lists groups, their members and, in edit mode, every
 * available point. `reakcjaKontrolekNaZmianeSzukanejFrazy` sets the enabled state of most buttons.
 * After `ShowDialog` returns, callers read the `Current*` properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.Properties;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.DastawcyDanych.BazaDanych.LangData;

namespace Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// Szuka i dodaje pojedyncze lub wiele punktów wymiarowych
    /// </summary>
    public partial class frmPunktyPomiarowe : KryptonForm
    {
        /// <summary>
        /// Signature of the callback that `TryAnimateSelectedCell` calls: the number of cells to
        /// highlight and whether only empty cells are to be filled.
        /// </summary>
        public delegate void DelegatAnimacji(int ilosc, bool onlyEmpty);
        /// <summary>
        /// Filter passed to every point and group query and to the add-point and add-group calls,
        /// so new records are created under the filter that is active at that moment.
        /// </summary>
        private classPunktyPomiarowe.enumFiltryPunktowPomirowych currentFiltr;
        /// <summary>
        /// Null in edit mode and whatever the caller passed in selection mode.
        /// `TryAnimateSelectedCell` checks it for null before each call.
        /// </summary>
        private DelegatAnimacji funkcjaAnimacji;
        /// <summary>
        /// Also decides the second argument of `PunktyPomiarowe_DajPunkty` (full rows only outside
        /// edit mode) and turns off Enter/Escape handling in `frmPunktyPomiarowe_KeyPress`.
        /// </summary>
        private bool EditMode;               // true kiedy okno używane do edycji okna bazy danych
        /// <summary>
        /// Holds a point name or a group name, depending on `lastSelectPage`. It is read from the
        /// settings here and is overwritten only when `SelectPunkt` ends with OK.
        /// </summary>
        private String lastSelectPunkt;      // ostatnio wybrany punkt z tablicy
        /// <summary>
        /// The value 1 means the groups page, because `pageGroup` is the second page added to the
        /// navigator in the designer.
        /// </summary>
        private Int32 lastSelectPage;   // ostatnio wybrana strona kontrolki

        /// <summary>
        /// Tworzy okno
        /// </summary>
        public frmPunktyPomiarowe()
        {
            InitializeComponent();
            // Plain WinForms TableLayoutPanels do not follow the Krypton palette, so they get the
            // `ControlClient` back colour explicitly and match the surrounding Krypton panels.
            tableLayoutPanel1.BackColor = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            tableLayoutPanel2.BackColor = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            // Enlarges the search box font by 4 points and makes it bold. For example, an 8.25 pt
            // base font becomes 12.25 pt bold.
            textBoxSearchPunkt.StateCommon.Content.Font = new Font(textBoxSearchPunkt.Font.FontFamily, textBoxSearchPunkt.Font.Size + 4, FontStyle.Bold);
            textBoxSearchPunkt.Update();

            // `PrepareGrupyPage` defines the group grids' columns before `LoadDataAndText` selects
            // the stored page, so the group page is ready whichever page is shown first.
            PrepareGrupyPage();
            LoadDataAndText();
            // `Manual` lets `SelectPunkt` place the window at an explicit `Location` next to a
            // table cell; `SetWindowToEditDataBase` switches it back to `CenterParent`.
            this.StartPosition = FormStartPosition.Manual;
            // Initial binding with the `All` filter and full rows. Both entry points rebind the
            // grid with their own filter before showing the dialog.
            dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, true);
        }

        /// <summary>
        /// Wczytuje tablice jezykowa do kontrolek
        /// </summary>
        public void LoadDataAndText()
        {
            // Fills control texts from the language table by control name. Context-menu items are
            // not in `Controls`, so they are filled separately further down.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            // Restores the page the user last had open, defaulting to index 0 (points).
            // `lastSelectPage` copies the result for `SelectPunkt` to use.
            kryptonNavigator1.SelectedIndex = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_SelectedPageIndex, 0);
            lastSelectPage = kryptonNavigator1.SelectedIndex;
            lastSelectPunkt = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_SelectenName, "");

            // Column definitions for the points grid come from the "PUNKTYPOMIAROWE" table
            // description and must exist before any `DataSource` is bound.
            Program.bazaDanych.WczytajKolumny(ref dataGridViewPunkty, "PUNKTYPOMIAROWE", this.Name);
            // The stored count is clamped into the control's 1..1000 range before it is assigned.
            // For example, a stored 0 becomes 1 and a stored 5000 becomes 1000.
            decimal wart = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_InsertCount, 1);
            if (wart < numericUpDownInsertCount.Minimum)
            {
                wart = numericUpDownInsertCount.Minimum;
            }
            if (wart > numericUpDownInsertCount.Maximum)
            {
                wart = numericUpDownInsertCount.Maximum;
            }
            numericUpDownInsertCount.Value = wart;
            // Called by hand because assigning a `Value` equal to the current one raises no
            // `ValueChanged`. The option controls would otherwise keep their designer enabled
            // state.
            numericUpDownInsertCount_ValueChanged(null, null);
            // Boolean settings are stored as strings and compared with `true.ToString()`. A
            // missing value defaults to "False" here, which selects the fill-existing-cells
            // option.
            if (Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_AddAsNewRow, false.ToString()) == true.ToString())
            {
                radioButtonAddAsNewRow.Checked = true;
            }
            else
            {
                radioButtonFillExistsCell.Checked = true;
            }
            checkBoxFillOnlyEmpty.Checked = (Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_FillOnlyEmpty, true.ToString()) == true.ToString());
            // Same clamping as for the insert count, applied against `numericUpDownNumberOn`'s own
            // 1..1000 range.
            wart = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericStartWith, 1);
            if (wart < numericUpDownNumberOn.Minimum)
            {
                wart = numericUpDownNumberOn.Minimum;
            }
            if (wart > numericUpDownNumberOn.Maximum)
            {
                wart = numericUpDownNumberOn.Maximum;
            }
            numericUpDownNumberOn.Value = wart;
            checkBoxNumering.Checked = (Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericOn, true.ToString()) == true.ToString());
            // This runs after the count handler, so the enabled state of the start-number field
            // ends up following the numbering checkbox, whatever the count is.
            checkBoxNumering_CheckedChanged(null, null);
            checkBoxSetAllCellInRow.Checked = (Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Create_Standard_Row, true.ToString()) == true.ToString());

            // This first check uses the designer's collapsed state. The arrow is only ever
            // switched to up here and is never set back to down.
            if (groupPunktyExtend.Collapsed)
            {
                buttonSpecHeaderGroup1.Type = PaletteButtonSpecStyle.ArrowUp;
            }
            // Menu items are translated by their `Tag`, which serves as both the language key and
            // the fallback text.
            contextMenuAddAutoIfNew.Text = Program.interfaceLang.ReadString(this.Name, contextMenuAddAutoIfNew.Tag.ToString(), contextMenuAddAutoIfNew.Tag.ToString());
            contextMenuAddAutoIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AddAutomaticIfNew, false.ToString()) == true.ToString();
            contextMenuAskIfNew.Text = Program.interfaceLang.ReadString(this.Name, contextMenuAskIfNew.Tag.ToString(), contextMenuAskIfNew.Tag.ToString());
            contextMenuAskIfNew.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AskIfNew, true.ToString()) == true.ToString();
            contextMenuInteligentFilterPoint.Text = Program.interfaceLang.ReadString(this.Name, contextMenuInteligentFilterPoint.Tag.ToString(), contextMenuInteligentFilterPoint.Tag.ToString());
            contextMenuInteligentFilterPoint.Checked = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_InteligentFilterPoint, true.ToString()) == true.ToString();
            contextMenuHeadingPunktyOptions.Text = Program.interfaceLang.ReadString(this.Name, contextMenuHeadingPunktyOptions.Tag.ToString(), contextMenuHeadingPunktyOptions.Tag.ToString());
            // Collapsed state defaults to "True". The check below updates the header arrow to
            // match the restored value.
            groupPunktyExtend.Collapsed = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_PanelCollaps, true.ToString()) == true.ToString();
            if (groupPunktyExtend.Collapsed)
            {
                buttonSpecHeaderGroup1.Type = PaletteButtonSpecStyle.ArrowUp;
            }
        }

        /// <summary>
        /// Zapisuje obecne ustawienia pól tekstowych do pliku z programem użytkownika
        /// </summary>
        public void SaveData()
        {
            // Written in the same setting keys and string format that `LoadDataAndText` reads.
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_SelectedPageIndex, kryptonNavigator1.SelectedIndex);
            // The same `SelectenName` key stores either the point name or the group name,
            // depending on the open page. Either property can return null.
            if (kryptonNavigator1.SelectedPage == pagePunkty)
            {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_SelectenName, this.CurrentPunktName);
            }
            else if (kryptonNavigator1.SelectedPage == pageGroup)
            {
                Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_SelectenName, this.CurrentGroupName);
            }
            // The decimal values are truncated to `int` for storage. Their range is already
            // 1..1000, so nothing is lost.
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_InsertCount, (int)numericUpDownInsertCount.Value);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_AddAsNewRow, radioButtonAddAsNewRow.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_FillOnlyEmpty, checkBoxFillOnlyEmpty.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericStartWith, (int)numericUpDownNumberOn.Value);
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_NumericOn, checkBoxNumering.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Create_Standard_Row, checkBoxSetAllCellInRow.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AddAutomaticIfNew, contextMenuAddAutoIfNew.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_AskIfNew, contextMenuAskIfNew.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_InteligentFilterPoint, contextMenuInteligentFilterPoint.Checked.ToString());
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.frmPunktyPomiarowe_Punkty_Opcje_PanelCollaps, groupPunktyExtend.Collapsed.ToString());
        }

        /// <summary>
        /// Generuje listę filtrów w komponencie z radiobuttonami
        /// </summary>
        private void GenerateFilterList(Control.ControlCollection controls)
        {
            // Rebuilds the container with one radio button per filter enum value. The `Tag` holds
            // the enum value that `button_CheckedChanged` casts back. A value whose language text
            // is null or empty gets a button, but the button is not added to the container.
            controls.Clear();

            foreach (object t in Enum.GetValues(typeof(classPunktyPomiarowe.enumFiltryPunktowPomirowych)))
            {
                KryptonRadioButton button = new KryptonRadioButton();
                button.Name = "button" + t;
                button.Dock = DockStyle.Top;
                button.Tag = t;
                button.Text = Program.interfaceLang.ReadString(typeof(classPunktyPomiarowe.enumFiltryPunktowPomirowych).Name, t.ToString(), null);
                button.CheckedChanged += button_CheckedChanged;
                if (!String.IsNullOrEmpty(button.Text))
                {
                    controls.Add(button);
                }
            }
        }

        /// <summary>
        /// Filtruje widzoczność punktów na liście w zależności od obecnie wybranego filtra
        /// </summary>
        /// <param name="_currentfilter"></param>
        private void SetFilter(classPunktyPomiarowe.enumFiltryPunktowPomirowych _currentfilter)
        {
            // Stores the filter, rebinds the points grid to a fresh table and reloads the group
            // list. A new `DataTable` replaces the old one, so any `RowFilter` set by
            // `FiltrujWidok` is dropped until the next key release.
            kryptonBorderEdge1.SuspendLayout();
            this.currentFiltr = _currentfilter;
            bool wyswietlPenlyWiersz = false;

            if (!this.EditMode)
            {   // w trybie wyboru tabeli trzeba wyświetlić cały wiersz
                wyswietlPenlyWiersz = true;
            }

            dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, wyswietlPenlyWiersz);
            kryptonBorderEdge1.ResumeLayout();
            // Also leaves group add/edit mode, because `LoadGroupNameList` resets both toggle
            // buttons before rebinding.
            LoadGroupNameList();
        }

        /// <summary>
        /// Only `All` triggers an immediate `SetFilter` reload. Any other filter is just stored,
        /// and both callers rebind `dataGridViewPunkty` themselves right afterwards. In that case
        /// the group list is first reloaded with the new filter in `frmPunktyPomiarowe_Shown`.
        /// </summary>
        private void SetFilterGroupControl(classPunktyPomiarowe.enumFiltryPunktowPomirowych _currentfilter)
        {
            if (_currentfilter == classPunktyPomiarowe.enumFiltryPunktowPomirowych.All)
            {
                this.currentFiltr = _currentfilter;
                this.SetFilter(currentFiltr);
            }
            else
            {
                this.currentFiltr = _currentfilter;
            }
        }



        /// <summary>
        /// Wywoływany po każdej zmianie radiobuttona lub
        /// Filtruje widzoczność punktów na liście w zależności od obecnie wybranego filtra
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the previously chosen radio also raises this event. Only the button that
            // became checked, and that has an enum `Tag`, applies its filter.
            if (sender is KryptonRadioButton && ((KryptonRadioButton)sender).Checked && ((KryptonRadioButton)sender).Tag != null)
            {        // posatwiono filtr wyświetlania punktów
                this.SetFilter((classPunktyPomiarowe.enumFiltryPunktowPomirowych)((KryptonRadioButton)sender).Tag);
            }
        }

        /// <summary>
        /// Ustawia dodatkowe cechy gdy czyling wywoływane w trybie edycji
        /// </summary>
        public void SetWindowToEditDataBase()
        {
            // Detached so that rebinding and clearing `CurrentCell` cannot copy a row name into
            // the search box. `frmPunktyPomiarowe_Shown` attaches the handler again, so each
            // opening ends with exactly one subscription.
            dataGridViewPunkty.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            this.EditMode = true;
            this.buttonCancel.Visible = false;
            // With `EditMode` already true, `SetFilter` binds the points without the full-row
            // flag, matching the explicit rebinding two lines below.
            SetFilterGroupControl(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All);
            this.funkcjaAnimacji = null;
            dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(this.currentFiltr, false);

            this.textBoxSearchPunkt.Text = "";
            this.textBoxSearchPunkt.Focus();
            // The first column defined by `WczytajKolumny` is hidden in both modes, after the data
            // is bound.
            this.dataGridViewPunkty.Columns[0].Visible = false;
            // No current cell, so nothing is preselected and the empty search box is not
            // overwritten when the dialog opens.
            this.dataGridViewPunkty.CurrentCell = null;
            this.StartPosition = FormStartPosition.CenterParent;
            // The multi-insert options panel only applies to selection mode.
            this.groupPunktyExtend.Visible = false;

            // Blocks until the dialog closes and discards the result. In edit mode the OK button
            // is always enabled by `reakcjaKontrolekNaZmianeSzukanejFrazy`.
            this.ShowDialog(Program.mainForm);
        }

        /// <summary>
        /// Ustawia dodatkowe cechy gdy czyling wywoływane w trybie wyboru
        /// </summary>
        public bool SelectPunkt(classPunktyPomiarowe.enumFiltryPunktowPomirowych filtr, string defaultText, DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle, bool extendMode)
        {
            dataGridViewPunkty.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            this.EditMode = false;
            this.buttonCancel.Visible = true;
            // The filter given by the caller. It reaches the group list only through
            // `LoadGroupNameList` in `frmPunktyPomiarowe_Shown`.
            SetFilterGroupControl(filtr);
            this.funkcjaAnimacji = _funkcjaAnimacji;
            groupPunktyExtend.Visible = extendMode;
            dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(filtr, true);

            // Reopens the page used the last time. On the groups page, the remembered group name
            // goes into the hidden name box so that `frmPunktyPomiarowe_Shown` can find and select
            // the matching group row.
            if (lastSelectPage == 1)
            {
                kryptonNavigator1.SelectedPage = pageGroup;
                textBoxGroupNameChange.Text = lastSelectPunkt;
            }
            else
            {
                kryptonNavigator1.SelectedPage = pagePunkty;
                // A non-empty `defaultText` from the caller takes priority over the remembered
                // name.
                if (String.IsNullOrEmpty(defaultText))
                {
                    textBoxSearchPunkt.Text = lastSelectPunkt;
                }
                else
                {
                    textBoxSearchPunkt.Text = defaultText;
                }
            }
            this.dataGridViewPunkty.Columns[0].Visible = false;
            // An empty rectangle centres the dialog on screen. Otherwise the rectangle is treated
            // as screen coordinates: the dialog is centred vertically in the main form's screen
            // working area and placed beside the cell, both relying on the `Manual` start position
            // set in the constructor. For example, with a 1920 px working width, a 639 px form and
            // a cell spanning X 1300..1400: 1400 + 639 = 2039 does not fit on the right, so X =
            // 1300 − 639 = 661.
            if (cellRectangle.IsEmpty)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            else
            {
                this.Location = new Point(this.Location.X, (Screen.FromControl(Program.mainForm).WorkingArea.Height - this.Height) / 2);
                if (cellRectangle.Right + this.Width < Screen.FromControl(Program.mainForm).WorkingArea.Width)
                {
                    this.Location = new Point(cellRectangle.Right, this.Location.Y);
                }
                else
                {
                    this.Location = new Point(cellRectangle.X - this.Width, this.Location.Y);
                }
                // Clamping keeps the top-left corner on screen when the cell is near the left edge
                // or the form is taller than the working area.
                if (this.Location.X < 0)
                {
                    this.Location = new Point(0, this.Location.Y);
                }
                if (this.Location.Y < 0)
                {
                    this.Location = new Point(this.Location.X, 0);
                }
            }
            // Only a confirmed selection updates the remembered page and name for the next call on
            // this instance. `CurrentGroupName` may store null here.
            if (this.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                lastSelectPage = kryptonNavigator1.SelectedIndex;
                if (CurrentMetodSelect == 1)
                {
                    lastSelectPunkt = CurrentPunktName;
                }
                else if (CurrentMetodSelect == 2)
                {
                    lastSelectPunkt = CurrentGroupName;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void frmPunktyPomiarowe_KeyPress(object sender, KeyPressEventArgs e)
        {
            // `KeyPreview` is on, so the form sees every key first. In edit mode Enter and Escape
            // are left to the focused control.
            if (this.EditMode) { return; }

            // Character 27 is Escape; `Handled` stops the key from reaching the focused control.
            if (e.KeyChar == (char)27)
            {  // Escape
                this.buttonCancel_Click(null, null);
                e.Handled = true;
                return;
            }
            else if (e.KeyChar == '\r')
            {   // Enter
                this.buttonOK_Click(null, null);
                e.Handled = true;
                return;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Assigning `DialogResult` on a modal form closes it and makes `ShowDialog` return
            // this value.
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Needed because the key handler and the double-click handler call this method
            // directly, bypassing the button's disabled state.
            if (this.buttonOK.Enabled == false) { return; }

            // In selection mode, an empty filtered list means the typed name is not in the
            // database. Cancel in the prompt keeps the dialog open; Yes or No continue to close
            // it.
            if (this.EditMode == false && this.kryptonNavigator1.SelectedPage == pagePunkty && this.dataGridViewPunkty.Rows.Count == 0)
            {
                if (this.TryAddNewPunkt() == false) { return; }
            }
            // Leaves group edit mode before closing, so the all-elements panel and enlarged size
            // are reset.
            if (this.kryptonNavigator1.SelectedPage == pageGroup && buttonEditGroup.Checked == true)
            {
                buttonEditGroup.Checked = false;
                buttonEditGroup_Click(null, null);
            }
            // When the main form's table window is a `tableR02eForm` and a cell is current in the
            // points grid, that cell's value is written into the "TAB_Name" column of the row
            // current in the table window.
            if (null != Program.mainForm.formaZTabela && Program.mainForm.formaZTabela is tableR02eForm && this.dataGridViewPunkty.CurrentCell != null)
            {
                int numberOfRow = Program.mainForm.formaZTabela.dataGridView.CurrentCell.RowIndex;

                Program.mainForm.formaZTabela.valuePush(numberOfRow, "TAB_Name", this.dataGridViewPunkty.CurrentCell.Value);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void frmPunktyPomiarowe_Shown(object sender, EventArgs e)
        {
            // Runs again now that `funkcjaAnimacji` is set, so the caller's table shows the
            // highlight for the restored count.
            this.textBoxSearchPunkt.Focus();
            numericUpDownInsertCount_ValueChanged(null, null);

            // First load of the group list for this opening. For a non-`All` filter, it is also
            // the first time that filter reaches the groups.
            LoadGroupNameList();

            if (this.kryptonNavigator1.SelectedPage == pagePunkty)
            {
                // The text set by `SelectPunkt` has not filtered the grid, so all rows are
                // scanned. The first row whose `PUN_Name` equals the text exactly becomes the only
                // selected row.
                if (this.textBoxSearchPunkt.Text.Length > 0)
                {
                    dataGridViewPunkty.SuspendLayout();
                    for (int iter = 0; iter < this.dataGridViewPunkty.Rows.Count; iter++)
                    {
                        if (this.dataGridViewPunkty.Rows[iter].Cells["PUN_Name"].Value.ToString() == this.textBoxSearchPunkt.Text)
                        {
                            this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[iter].Cells["PUN_Name"];
                            this.dataGridViewPunkty.ClearSelection();
                            this.dataGridViewPunkty.CurrentRow.Selected = true;
                            break;
                        }
                    }
                    dataGridViewPunkty.ResumeLayout();
                }
            }
            else if (this.kryptonNavigator1.SelectedPage == pageGroup)
            {
                // Same exact-match restore on the groups page, using the name that `SelectPunkt`
                // put into `textBoxGroupNameChange`.
                if (!String.IsNullOrEmpty(textBoxGroupNameChange.Text))
                {
                    dataGridViewGroup.SuspendLayout();
                    for (int iter = 0; iter < this.dataGridViewGroup.Rows.Count; iter++)
                    {
                        if (this.dataGridViewGroup.Rows[iter].Cells["GRU_Name"].Value.ToString() == this.textBoxGroupNameChange.Text)
                        {
                            this.dataGridViewGroup.CurrentCell = this.dataGridViewGroup.Rows[iter].Cells["GRU_Name"];
                            this.dataGridViewGroup.ClearSelection();
                            this.dataGridViewGroup.CurrentRow.Selected = true;
                            break;
                        }
                    }
                    dataGridViewGroup.ResumeLayout();
                }
            }
            // Reattached only after the restored selection is in place, so the selection changes
            // above do not overwrite the search text.
            dataGridViewPunkty.SelectionChanged += kryptonDataGridView1_SelectionChanged;
            Program.FixDisplay(this);
        }

        /// <summary>
        /// Sprawia że w dataGridView wyświetlany jest komunikat 'tablica jest pusta' o ile jest pusta
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void dataGridView_Paint(object sender, PaintEventArgs e)
        {
            // Shared `Paint` handler for all four grids. It draws the localised "tableIsEmpty"
            // text in silver, centred in the clip rectangle, only while a grid has zero rows.
            if (((KryptonDataGridView)sender).Rows.Count == 0)
            {
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                e.Graphics.DrawString(Program.interfaceLang.ReadString(this.Name, "tableIsEmpty", "tableIsEmpty"), new Font("Arial", 10, FontStyle.Bold | FontStyle.Italic), Brushes.Silver, e.ClipRectangle, format);
            }
        }

        #region Właściowości

        /// <summary>
        /// zwraca wybraną metodę pomiaru
        /// 1 - Punkt
        /// 2 - grupa
        /// </summary>
        public int CurrentMetodSelect
        {
            get
            {
                // Defines the mode codes that `SelectPunkt` and `CurrentCreateStardardRow` test: 1
                // for points, 2 for groups, 0 when neither page is selected.
                if (this.kryptonNavigator1.SelectedPage == pagePunkty)
                {
                    return 1;
                }
                else if (this.kryptonNavigator1.SelectedPage == pageGroup)
                {
                    return 2;
                }
                return 0;
            }
        }

        /// <summary>
        /// Zwraca obecně wybraną nazwę punktu pomiarowego. Jeżeli nie została wpisana lub wybrana żadna nazwa zwraca null
        /// </summary>
        public string CurrentPunktName
        {
            get
            {
                // Typed text wins over the grid. For example, with "P1" typed while a row "P12" is
                // selected, the result is "P1". The selected row is used only when the box is
                // empty and exactly one row is selected.
                if (this.kryptonNavigator1.SelectedPage == pagePunkty)
                {
                    if (string.IsNullOrEmpty(this.textBoxSearchPunkt.Text))
                    {
                        if (this.dataGridViewPunkty.SelectedRows.Count == 1)
                        {
                            return this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString();
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        return this.textBoxSearchPunkt.Text;
                    }
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Zwraca obecnie wybraną nazwę grupy pomiarowej. Jeżeli nie została wybrana żadna nazwa zwraca null
        /// </summary>
        public string CurrentGroupName
        {
            get
            {
                // A selected group is returned only when its `GRU_ShowTitle` cell is "1".
                // Otherwise the result is null, even though a group is selected.
                if (this.kryptonNavigator1.SelectedPage == pageGroup)
                {
                    if (this.dataGridViewGroup.SelectedRows.Count == 1 && this.dataGridViewGroup.SelectedRows[0].Cells["GRU_ShowTitle"].Value.ToString() == "1")
                    {
                        return this.dataGridViewGroup.SelectedRows[0].Cells["GRU_Name"].Value.ToString();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Zwraca obecnie wszystkie elementy wybranej grupy. Jeżeli nic nie wybrano zwraca null
        /// </summary>
        /// <returns></returns>
        public List<string> CurrentGroupElements
        {
            get
            {
                if (this.kryptonNavigator1.SelectedPage == pageGroup)
                {
                    // Collects `GRM_Name` from every row of the members grid, not only the
                    // selected rows. A group without members gives an empty list rather than null.
                    List<string> retValue = new List<string>();
                    for (int iter = 0; iter < this.dataGridViewGroupElements.Rows.Count; iter++)
                    {
                        retValue.Add(this.dataGridViewGroupElements.Rows[iter].Cells["GRM_Name"].Value.ToString());
                    }
                    return retValue;
                }
                return null;
            }
        }

        /// <summary>
        /// Zwraca obecnie wybraną liczbę elementów do wpisania w tabelę
        /// </summary>
        public Int32 CurrentCount
        {
            get
            {
                // The decimal value is truncated to an int in the range 1..1000.
                return (int)this.numericUpDownInsertCount.Value;
            }
        }

        /// <summary>
        /// Zwraca w postaci int wartość liczby numerycznej która ma być dokładana do wpisywanych danych
        /// </summary>
        public Int32 CurrentNumericStart
        {
            get
            {
                // Returns -1 when numbering is off or the start field is disabled, so callers must
                // treat -1 as "no numbering".
                if (this.checkBoxNumering.Checked == true && this.numericUpDownNumberOn.Enabled == true)
                {
                    return (int)this.numericUpDownNumberOn.Value;
                }
                return -1;
            }
        }

        /// <summary>
        /// Zwraca prawde jeżeli należy dodać kolejny rząd na liście lub false jaezli znajdany jest wolny rzą
        /// </summary>
        public Boolean CurrentAddAsNewRow
        {
            get
            {
                // The radio button is enabled only when the count is above 1, so a single insert
                // never reports adding a new row.
                return (this.radioButtonAddAsNewRow.Enabled == true && radioButtonAddAsNewRow.Checked == true);
            }
        }

        /// <summary>
        /// Zwraca prawdę gdy mają być wypełnione tylko puste komórki, fałsz gdy przepisane mają zostać wszystkie komórki
        /// </summary>
        public Boolean CurrentFillOnlyEmptyCell
        {
            get
            {
                // While the checkbox is enabled, its own state is returned. While it is disabled,
                // a count of 1 gives true and any other count gives false.
                if (this.checkBoxFillOnlyEmpty.Enabled == true)
                {
                    return checkBoxFillOnlyEmpty.Checked;
                }
                else
                {
                    if (this.numericUpDownInsertCount.Value == 1)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Zwraca prawde jeżeli tryb standardowy
        /// </summary>
        public Boolean CurrentCreateStardardRow
        {
            get
            {
                // Only on the points page, and only while the count above 1 keeps the checkbox
                // enabled.
                return (CurrentMetodSelect == 1 && this.checkBoxSetAllCellInRow.Enabled == true && this.checkBoxSetAllCellInRow.Checked == true);
            }
        }

        #endregion

        /// <summary>
        /// Dodaje nowy punkt do bazy, zależnie od ustawien koryguje tekst punktu pomiarowego, wyświetla okno pomocy
        /// </summary>
        /// <returns></returns>
        private bool TryAddNewPunkt()
        {
            // trzeba dodać nowy punkt 
            if (this.contextMenuAddAutoIfNew.Checked == true)
            {      // dodawaj automatycznie
                // Adds the typed name under the current filter. The grid is not rebound here, and
                // the dialog closes right after in `buttonOK_Click`.
                Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(this.currentFiltr, this.textBoxSearchPunkt.Text);
            }
            else if (this.contextMenuAskIfNew.Checked == true)
            {
                // Yes adds the point and No skips adding it; both return true. Cancel returns
                // false. "%1%" in the localised prompt is replaced by the typed name. With neither
                // menu option checked, the method returns true and adds nothing.
                DialogResult dialRes = BraroRa.Controls.MessageBoxEx.MessageBoxEx.ShowMessage(this, Program.interfaceLang.ReadString(this.Name, "ConfirmAdNewPointToDataBase", "ConfirmAdNewPointToDataBase").Replace("%1%", this.textBoxSearchPunkt.Text),
                    this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dialRes == DialogResult.Yes)
                {
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(this.currentFiltr, this.textBoxSearchPunkt.Text);
                }
                if (dialRes == DialogResult.Cancel)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Prefiltruje zawartosć datagridView ( wiersz po wierszu ) tak aby pokazać tylko zawierające żądaną frazę.
        /// </summary>
        void FiltrujWidok()
        {
            // Assumes the grid is bound to a `DataTable`, which every `PunktyPomiarowe_DajPunkty`
            // binding in this form provides. Filtering through `DefaultView` keeps the table and
            // only hides rows.
            DataTable db = (DataTable)this.dataGridViewPunkty.DataSource;
            // Detached while the filter changes, because the grid's selection moves with the
            // visible rows and would otherwise copy a row name over the text being typed.
            this.dataGridViewPunkty.SelectionChanged -= kryptonDataGridView1_SelectionChanged;
            if (String.IsNullOrEmpty(this.textBoxSearchPunkt.Text))
            {
                db.DefaultView.RowFilter = null;
            }
            else
            {
                // Substring match anywhere in the name. For example, typing A%1 gives the filter
                // PUN_Name LIKE '%A[%]1%'.
                db.DefaultView.RowFilter = "PUN_Name LIKE '%" + EscapeLikeValue(this.textBoxSearchPunkt.Text) + "%'";
            }
            this.dataGridViewPunkty.SelectionChanged += kryptonDataGridView1_SelectionChanged;
        }

        /// <summary>
        /// Zabezpiecza frazę przed interpretacją znaków specjalnych w wyrażeniu LIKE filtra
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // Follows `DataColumn` expression rules. The wildcards % and *, and the brackets
            // themselves, are wrapped in brackets; a single quote is doubled so the string literal
            // stays closed. For example, O'N*a becomes O''N[*]a.
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                switch (ch)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        sb.Append('[').Append(ch).Append(']');
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(ch);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// W tym miejscu zaczyna sie proces filtrowania zawartości widoku tabeli z punktami pomiarowymi.
        /// - jeżeli w trybie wyboru wcisnieto enter w odpowiednich okolicznościach - program wychodzi z trybu wyboru.
        /// - po wpisaniu litery wyszukiwana jest w bazie odpowiednia zawartość i zaznaczany jest pierwszy element odpowiadajacy filtrowi
        /// </summary>
        private void textBoxSearchPunkt_KeyUp(object sender, KeyEventArgs e)
        {
            // Filtering runs on key release rather than on `TextChanged`, so text set by code is
            // not filtered unless the handler is called by hand. Navigation and confirm keys are
            // skipped so that arrow-key row moves do not re-filter the list.
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.ShiftKey:
                case Keys.Escape:   // zignorowano
                case Keys.Up:
                case Keys.Down:
                    break;
                default:
                    FiltrujWidok();
                    reakcjaKontrolekNaZmianeSzukanejFrazy();
                    break;
            }
        }

        private void textBoxSearchPunkt_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down move the grid's current row while focus stays in the search box. With no
            // current cell, Down goes to the first row and Up to the last row, in the first
            // displayed column. `SuppressKeyPress` keeps the caret from moving.
            if (e.KeyCode == Keys.Down)
            {
                if (this.dataGridViewPunkty.Rows.Count > 0)
                {
                    if (this.dataGridViewPunkty.CurrentCell == null)
                    {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[0].Cells[this.dataGridViewPunkty.FirstDisplayedCell.ColumnIndex];
                    }
                    else if (this.dataGridViewPunkty.CurrentCell.RowIndex < this.dataGridViewPunkty.Rows.Count - 1)
                    {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[this.dataGridViewPunkty.CurrentCell.RowIndex + 1].Cells[this.dataGridViewPunkty.CurrentCell.ColumnIndex];
                    }
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (e.KeyCode == Keys.Up)
            {
                if (this.dataGridViewPunkty.Rows.Count > 0)
                {
                    if (this.dataGridViewPunkty.CurrentCell == null)
                    {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[this.dataGridViewPunkty.Rows.Count - 1].Cells[this.dataGridViewPunkty.FirstDisplayedCell.ColumnIndex];
                    }
                    else if (this.dataGridViewPunkty.CurrentCell.RowIndex > 0)
                    {
                        this.dataGridViewPunkty.CurrentCell = this.dataGridViewPunkty.Rows[this.dataGridViewPunkty.CurrentCell.RowIndex - 1].Cells[this.dataGridViewPunkty.CurrentCell.ColumnIndex];
                    }
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
            else if (this.textBoxSearchPunkt.SelectionStart == this.textBoxSearchPunkt.Text.Length && e.KeyCode == Keys.Right)
            {// podpowiadanie nazwy
                if (this.dataGridViewPunkty.SelectedRows.Count > 0)
                {
                    this.textBoxSearchPunkt.Text = this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString();
                    this.textBoxSearchPunkt.SelectAll();
                }
                e.SuppressKeyPress = true;
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Przycisk dodający nowyy punkt do bazy dodawanych
        /// </summary>
        private void buttonAddPunkt_Click(object sender, EventArgs e)
        {
            // Adds the typed name under the current filter and rebinds the grid to a fresh table.
            // The text is restored afterwards, but it is not applied as a filter until the next
            // key release.
            if (!string.IsNullOrEmpty(this.textBoxSearchPunkt.Text))
            {
                this.kryptonNavigator1.SuspendLayout();
                String txt = this.textBoxSearchPunkt.Text;
                Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(this.currentFiltr, txt);

                bool wyswietlPenlyWiersz = false;

                if (!this.EditMode)
                {   // w trybie wyboru tabeli trzeba wyświetlić cały wiersz
                    wyswietlPenlyWiersz = true;
                }

                this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, wyswietlPenlyWiersz);
                this.textBoxSearchPunkt.Text = txt;
                this.kryptonNavigator1.ResumeLayout();
            }
        }

        /// <summary>
        /// Przycisk usuwający wybrany punkt, jeżeli został wybrany i użytkownik się zgodzi
        /// </summary>
        private void buttonDeletePunkt_Click(object sender, EventArgs e)
        {
            // The button is enabled only with exactly one selected row. The confirmation defaults
            // to No (`Button2`). If the `PUNk_1_ID` value does not parse as `Int64`, nothing is
            // deleted and the view is left as it was.
            if (
                DialogResult.Yes ==
                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this,
                    Program.interfaceLang.ReadString(this.Name, "confirmDeletePunkt", "confirmDeletePunkt")
                        .Replace("%1%", this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString()),
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                Int64 id;
                if (Int64.TryParse(dataGridViewPunkty.SelectedRows[0].Cells["PUNk_1_ID"].Value.ToString(), out id))
                {
                    this.kryptonNavigator1.SuspendLayout();
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_UsunPunkt(id);
                    bool wyswietlPenlyWiersz = false;
                    if (!this.EditMode)
                    {   // w trybie wyboru tabeli trzeba wyświetlić cały wiersz
                        wyswietlPenlyWiersz = true;
                    }
                    this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, wyswietlPenlyWiersz);
                    // The search box is cleared because the deleted name no longer matches any
                    // row.
                    this.textBoxSearchPunkt.Text = "";
                    this.kryptonNavigator1.ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Uruchamia tryb edycji punktu pomiarowego. Wywołuje odpowiednie okno
        /// </summary>
        private void buttonEditPunktPomiarowy_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewPunkty.CurrentRow != null)
            {
                string nazwa = this.dataGridViewPunkty.CurrentRow.Cells["PUN_Name"].Value.ToString();
                // The id cell must hold a boxed `Int64`, because it is cast directly rather than
                // parsed. The editor returns the new name, or null when nothing is to be
                // refreshed.
                Int64 id64 = (Int64)this.dataGridViewPunkty.CurrentRow.Cells["PUNk_1_ID"].Value;
                nazwa = Fennevia.DastawcyDanych.BazaDanych.LangData.PunktyPomiarowe.frmEditPunktPomiarowy.EditPunkt(this, id64, nazwa);
                if (nazwa != null)
                {
                    bool wyswietlPenlyWiersz = false;
                    if (!this.EditMode)
                    {  // w trybie wyboru tabeli trzeba wyświetlić cały wiersz
                        wyswietlPenlyWiersz = true;
                    }
                    this.dataGridViewPunkty.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(currentFiltr, wyswietlPenlyWiersz);
                    this.textBoxSearchPunkt.Text = nazwa;

                    // A synthetic key release with `Keys.None` reaches the default branch, so the
                    // new name filters the grid and the button states are refreshed.
                    this.textBoxSearchPunkt_KeyUp(null, new KeyEventArgs(System.Windows.Forms.Keys.None));
                    this.kryptonNavigator1.ResumeLayout();
                }
            }
        }

        void reakcjaKontrolekNaZmianeSzukanejFrazy()
        {
            // In edit mode OK is always enabled. In selection mode it needs typed text on the
            // points page, or a selected group row on the groups page.
            // `dataGridViewGroup_SelectionChanged` then narrows it further by member count.
            if (this.EditMode)
            {
                this.buttonOK.Enabled = true;
            }
            else
            {
                if (this.kryptonNavigator1.SelectedPage == pagePunkty)
                {      // powszechny sprawdz która strona wybrana w trybie wyboru
                    this.buttonOK.Enabled = !string.IsNullOrEmpty(this.textBoxSearchPunkt.Text);
                }
                else if (this.kryptonNavigator1.SelectedPage == pageGroup)
                {
                    this.buttonOK.Enabled = this.dataGridViewGroup.SelectedRows.Count > 0;
                }
            }

            // bez względu na tryb i stronę w której jesteeśmy
            if (this.kryptonNavigator1.SelectedPage == pagePunkty)
            {    // sprawdz czy przycisk dodaj powinien byc,
                // These checks run in both modes. Add needs non-empty text; Edit and Delete need
                // exactly one selected row.
                if (string.IsNullOrEmpty(this.textBoxSearchPunkt.Text))
                {
                    this.buttonAddPunkt.Enabled = ButtonEnabled.False;
                }
                else
                {
                    this.buttonAddPunkt.Enabled = ButtonEnabled.True;
                }

                if (this.dataGridViewPunkty.SelectedRows.Count == 1)
                {
                    this.buttonDeletePunkt.Enabled = ButtonEnabled.True;
                    this.buttonEditPunktPomiarowy.Enabled = ButtonEnabled.True;
                }
                else
                {
                    this.buttonDeletePunkt.Enabled = ButtonEnabled.False;
                    this.buttonEditPunktPomiarowy.Enabled = ButtonEnabled.False;
                }
            }
            else if (this.kryptonNavigator1.SelectedPage == pageGroup)
            {     // sprawdź czy przyciski w groupach powinny być aktywne
                // Group edit and delete are enabled whenever at least one group row is selected;
                // the group grid does not allow multiple selection.
                this.buttonEditGroup.Enabled = this.dataGridViewGroup.SelectedRows.Count > 0;
                this.buttonDeleteGroup.Enabled = this.dataGridViewGroup.SelectedRows.Count > 0;
            }
        }

        private void kryptonDataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed in the grid sends focus back to the search box, so the next
            // characters extend the search.
            this.textBoxSearchPunkt.Focus();
        }

        /// <summary>
        /// Zmiana ustawienia automatycznego dodawania punktu w przypadku kiedy go jeszcze nie ma w bazie
        /// </summary>
        private void contextMenuAddAutoIfNew_CheckedChanged(object sender, EventArgs e)
        {
            // Both menu options turn each other off when checked. Both may still be unchecked, in
            // which case `TryAddNewPunkt` adds nothing without asking.
            if (contextMenuAddAutoIfNew.Checked)
            {
                contextMenuAskIfNew.Checked = false;
            }
        }

        /// <summary>
        /// Zmiana ustawienia pytanie czy dodać punkt w przypadku kiedy go jeszcze nie ma w bazie
        /// </summary>
        private void contextMenuAskIfNew_CheckedChanged(object sender, EventArgs e)
        {
            if (contextMenuAskIfNew.Checked)
            {
                contextMenuAddAutoIfNew.Checked = false;
            }
        }

        /// <summary>
        /// Ukrywanie opcji wyboru z tabeli gdy nie ma potrzeby wpisywać wielu wielkości na raz. gdy wybrano wpisanie wielu wielkości
        /// pokaż okna wyboru
        /// </summary>
        private void numericUpDownInsertCount_ValueChanged(object sender, EventArgs e)
        {
            // The placement and numbering options only matter when more than one value is
            // inserted. For example, a count of 1 disables all six controls and a count of 2
            // enables them.
            this.radioButtonAddAsNewRow.Enabled = numericUpDownInsertCount.Value > 1;
            this.radioButtonFillExistsCell.Enabled = numericUpDownInsertCount.Value > 1;
            this.checkBoxFillOnlyEmpty.Enabled = numericUpDownInsertCount.Value > 1;
            this.checkBoxNumering.Enabled = numericUpDownInsertCount.Value > 1;
            this.numericUpDownNumberOn.Enabled = numericUpDownInsertCount.Value > 1;
            this.checkBoxSetAllCellInRow.Enabled = numericUpDownInsertCount.Value > 1;
            // Re-highlights the target cells for the new count only while filling existing cells
            // is chosen.
            if (radioButtonFillExistsCell.Checked == true)
            {
                this.TryAnimateSelectedCell();
            }
        }

        /// <summary>
        /// Próbowanie animowania wyboru komórki j eżeli tylko funkcja animacji została przydzielona
        /// </summary>
        private void TryAnimateSelectedCell()
        {
            // On the groups page the count control does not apply, so a single cell is
            // highlighted.
            Int32 ilosc = 1;
            if (kryptonNavigator1.SelectedPage == pagePunkty)
            {    // jeżeli pagoby pagePunkty wtedy ilość jest na podstawie wartości z kontrolki
                ilosc = (int)this.numericUpDownInsertCount.Value;
            }

            // In edit mode no delegate is set, so no animation happens.
            if (funkcjaAnimacji != null)
            {
                funkcjaAnimacji(ilosc, checkBoxFillOnlyEmpty.Checked);
            }
        }

        /// <summary>
        /// Włącza/Wyłącza opcje wyboru miejsca dodawania kolejnego elementu tabeli gdy wybrana jest numeracja dodatkowa
        /// </summary>
        private void checkBoxNumering_CheckedChanged(object sender, EventArgs e)
        {
            // `CurrentNumericStart` reads this enabled state, so unchecking numbering makes it
            // return -1.
            this.numericUpDownNumberOn.Enabled = checkBoxNumering.Checked;
        }

        /// <summary>
        /// Zaznacza szukaną komórkę na tabeli
        /// </summary>
        private void radioButtonAddAsNewRow_EnabledChanged(object sender, EventArgs e)
        {
            // Enabled changes whenever the count crosses between 1 and 2, so the highlight follows
            // the count.
            this.TryAnimateSelectedCell();
        }

        /// <summary>
        /// Zaznacza szukaną komórkę na tabeli
        /// </summary>
        private void radioButtonFillExistsCell_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both checking and unchecking, so switching placement mode in either
            // direction refreshes the highlight.
            TryAnimateSelectedCell();
        }

        /// <summary>
        /// Uaktualnia pole edycyjne gdy zaznaczany jest punkt na tabeli jeżeli spełnione są odpowiednie warunki
        /// </summary>
        private void kryptonDataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while the form is hidden, so rebinding during setup does not copy a row name
            // into the box. Selecting all the text lets further typing replace it.
            if (this.Visible && this.dataGridViewPunkty.SelectedRows.Count > 0)
            {
                this.textBoxSearchPunkt.Text = this.dataGridViewPunkty.SelectedRows[0].Cells["PUN_Name"].Value.ToString();
                this.textBoxSearchPunkt.SelectAll();
                this.reakcjaKontrolekNaZmianeSzukanejFrazy();
            }
            else
            {
                this.buttonDeletePunkt.Enabled = ButtonEnabled.False;
            }
        }

        #region Kontrola Grup Punktów Pomiarowych

        /// <summary>
        /// Wyświetlanie lub ukrywanie (z animacja) okna dodawania/edycji punktów w grupie
        /// </summary>
        private void ShowGroupAllElements(bool show)
        {
            // Showing the panel loads every point, widens the form to its minimum width plus 100
            // px (511 → 611 with the designer minimum), expands the right-hand panel and refreshes
            // both arrow buttons. Hiding it unbinds the grid and shrinks the form back to its
            // minimum size.
            if (show)
            {
                LoadAllGroupElements();
                this.Size = new Size(this.MinimumSize.Width + 100, this.MinimumSize.Height);
                containerGroupElements.Panel2Collapsed = false;
                dataGridViewGroupElements_SelectionChanged(null, null);
                dataGridViewGroupAllElements_SelectionChanged(null, null);
            }
            else
            {
                dataGridViewGroupAllElements.DataSource = null;
                this.Size = this.MinimumSize;
                containerGroupElements.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Czyta z bazy danych punktów listę wszystkich dostępnych rekordów i wyświetla je
        /// </summary>
        private void LoadAllGroupElements()
        {
            // Columns are defined only on the first load, reusing the points table description;
            // the data is rebound on every show.
            if (dataGridViewGroupAllElements.Columns.Count == 0)
            {
                Program.bazaDanych.WczytajKolumny(ref dataGridViewGroupAllElements, "PUNKTYPOMIAROWE", this.Name);
            }
            bool wyswietlPenlyWiersz = false;
            if (!this.EditMode)
            {   // w trybie wyboru tabeli trzeba wyświetlić cały wiersz
                wyswietlPenlyWiersz = true;
            }
            dataGridViewGroupAllElements.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajPunkty(this.currentFiltr, wyswietlPenlyWiersz);
        }

        /// <summary>
        /// Przygotowuje stronę Grupy Punktów
        /// </summary>
        private void PrepareGrupyPage()
        {
            // The pin button's tooltip text comes from the language table under the button's
            // `UniqueName`. The group grid and the members grid get their column definitions here,
            // before any data is bound.
            buttonShowAsTitle.ToolTipBody = Program.interfaceLang.ReadStringFromValue(this.Name, buttonShowAsTitle.UniqueName, "Tip", "");
            tableLayoutPanel3.BackColor = new KryptonPalette().GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            Program.bazaDanych.WczytajKolumny(ref dataGridViewGroup, "GRUPYPOMIAROWE", this.Name);
            Program.bazaDanych.WczytajKolumny(ref dataGridViewGroupElements, "GRUPYPOMIAROWE_merge", this.Name);
            this.containerGroupElements.Panel2Collapsed = true;
        }

        #region Wyświetlenia dostępnych grupp punktów pomiarowych

        /// <summary>
        /// Czyta z bazy listę grup pomiarowych i wyświetla je na ekranie
        /// </summary>
        private void LoadGroupNameList()
        {
            // Add and edit modes are closed first, by clearing the toggle and calling its click
            // handler with the new state, so their editors are hidden before the list changes
            // under them.
            if (buttonEditGroup.Checked)
            {
                buttonEditGroup.Checked = false;
                buttonEditGroup_Click(null, null);
            }
            if (buttonAddGroup.Checked)
            {
                buttonAddGroup.Checked = false;
                buttonAddGroup_Click(null, null);
            }
            // Groups are listed for the current filter. The flag passed is true outside edit mode.
            this.dataGridViewGroup.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajGrupyPomiarowe(this.currentFiltr, !EditMode);
        }

        #endregion

        #region Przyciski grupy Dodaj, Usuń, Edytuj w ramce globalnej GRUPY

        /// <summary>
        /// Włączenie/wyłączenie trybu dodawania grup punktow pomiarowych
        /// </summary>
        private void buttonAddGroup_Click(object sender, EventArgs e)
        {
            // The click handler reads `Checked` as the state to switch to. Entering add mode first
            // closes edit mode, then shows the name box with the add button and without the accept
            // button.
            this.SuspendLayout();
            this.SuspendPaint();
            if (this.buttonAddGroup.Checked)
            {
                if (this.buttonEditGroup.Checked)
                {
                    buttonEditGroup.Checked = false;
                    buttonEditGroup_Click(null, null);
                }
                // tryb dodawania
                this.textBoxGroupNameChange.Text = "";
                this.textBoxGroupNameChange.Visible = true;
                this.buttonAddNewGroupName.Visible = true;
                this.buttonAcceptGroupNameChange.Visible = false;
            }
            else
            {
                this.textBoxGroupNameChange.Visible = false;
            }
            this.ResumePaint();
            this.ResumeLayout();
        }

        private void buttonAddNewGroupName_Click(object sender, EventArgs e)
        {
            // Creates the group with the typed name and the pin state as its show-as-title flag.
            // The returned id is turned into a string so it can be compared with the `GRUk_1_ID`
            // cells of the reloaded list; the matching row becomes current and selected.
            String id = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajGrupe(this.currentFiltr, this.textBoxGroupNameChange.Text, (this.buttonShowAsTitle.Checked == ButtonCheckState.Checked)).ToString();
            this.textBoxGroupNameChange.Visible = false;
            buttonAddGroup.Checked = false;
            LoadGroupNameList();
            for (int i = 0; i < this.dataGridViewGroup.Rows.Count; i++)
            {
                if (this.dataGridViewGroup.Rows[i].Cells["GRUk_1_ID"].Value.ToString() == id)
                {
                    this.dataGridViewGroup.CurrentCell = this.dataGridViewGroup.Rows[i].Cells[this.dataGridViewGroup.FirstDisplayedCell.ColumnIndex];
                    this.dataGridViewGroup.CurrentCell.Selected = true;
                }
            }
        }

        /// <summary>
        /// Włączenie/wyłączenie trybu edycji grup punktow pomiarowych
        /// </summary>
        private void buttonEditGroup_Click(object sender, EventArgs e)
        {
            // Edit mode opens only with exactly one selected group. It loads that group's name and
            // pin state (`GRU_ShowTitle` "1" means checked) and opens the panel with all points.
            // Leaving edit mode hides the name box and the panel.
            this.SuspendLayout();
            this.SuspendPaint();
            if (this.buttonEditGroup.Checked)
            {
                if (buttonAddGroup.Checked)
                {
                    buttonAddGroup.Checked = false;
                    buttonAddGroup_Click(null, null);
                }
                if (this.dataGridViewGroup.SelectedRows.Count == 1)
                {
                    this.buttonEditGroup.Checked = true;
                    this.buttonAcceptGroupNameChange.Visible = true;
                    this.buttonAddNewGroupName.Visible = false;
                    this.textBoxGroupNameChange.Visible = true;
                    this.textBoxGroupNameChange.Text = this.dataGridViewGroup.SelectedRows[0].Cells["GRU_Name"].Value.ToString();
                    if (this.dataGridViewGroup.SelectedRows[0].Cells["GRU_ShowTitle"].Value.ToString() == "1")
                    {
                        this.buttonShowAsTitle.Checked = ButtonCheckState.Checked;
                    }
                    else
                    {
                        this.buttonShowAsTitle.Checked = ButtonCheckState.Unchecked;
                    }
                    // tryb edycji
                    ShowGroupAllElements(true);
                }
            }
            else
            {
                this.textBoxGroupNameChange.Visible = false;
                ShowGroupAllElements(false);
            }
            this.ResumePaint();
            this.ResumeLayout();
            // After the size change, the form is refreshed and its Krypton frame repainted as
            // well.
            this.Refresh();
            this.RedrawNonClient(); 

        }

        /// <summary>
        /// Ustawia na bazie nowe dane z pola 'textBoxGroupNameChange' dla wybranej grupy
        /// </summary>
        private void buttonAcceptGroupNameChange_Click(object sender, EventArgs e)
        {
            // The group is renamed only when its id parses as `Int64`. Edit mode is left either
            // way, and the reload shows the result.
            Int64 id;
            if (Int64.TryParse(dataGridViewGroup.SelectedRows[0].Cells["GRUk_1_ID"].Value.ToString(), out id))
            {
                Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_EdytujNameGrup(id, this.textBoxGroupNameChange.Text, (this.buttonShowAsTitle.Checked == ButtonCheckState.Checked));
            }
            this.buttonEditGroup.Checked = false;
            this.textBoxGroupNameChange.Visible = false;
            this.containerGroupElements.Panel2Collapsed = true;
            LoadGroupNameList();
        }

        /// <summary>
        /// Usuwa z bazy grupę oraz pytania o zgodę
        /// </summary>
        private void buttonDeleteGroup_Click(object sender, EventArgs e)
        {
            // The confirmation defaults to No. After deletion, edit mode is left and the list is
            // reloaded, so no editor refers to a removed group.
            if (
                DialogResult.Yes ==
                KryptonMessageBox.Show(this,
                    Program.interfaceLang.ReadString(this.Name, "ConfirmDeleteGroup", "ConfirmDeleteGroup").Replace("%1%", dataGridViewGroup.SelectedRows[0].Cells["GRU_Name"].Value.ToString()),
                    this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                Int64 id;
                if (Int64.TryParse(dataGridViewGroup.SelectedRows[0].Cells["GRUk_1_ID"].Value.ToString(), out id))
                {
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_UsunGrupe(id);
                }
                this.buttonEditGroup.Checked = false;
                this.textBoxGroupNameChange.Visible = false;
                this.containerGroupElements.Panel2Collapsed = true;
                this.LoadGroupNameList();
            }
        }

        #endregion

        /// <summary>
        /// Obsługa kontroli cyklicznej dla DataGridGroup w momencie zmiany wyboru, wyowałuje szczegółowe informacje odnośnie zawartości grup
        /// </summary>
        private void dataGridViewGroup_SelectionChanged(object sender, EventArgs e)
        {
            // Selecting another group cancels add mode. In edit mode the name box and pin follow
            // the newly selected row; this part expects a selected row to exist.
            this.reakcjaKontrolekNaZmianeSzukanejFrazy();
            if (buttonAddGroup.Checked)
            {
                buttonAddGroup.Checked = false;
                buttonAddGroup_Click(null, null);
            }
            if (this.buttonEditGroup.Checked)
            {
                this.textBoxGroupNameChange.Text = this.dataGridViewGroup.SelectedRows[0].Cells["GRU_Name"].Value.ToString();
                if (this.dataGridViewGroup.SelectedRows[0].Cells["GRU_ShowTitle"].Value.ToString() == "1")
                {
                    this.buttonShowAsTitle.Checked = ButtonCheckState.Checked;
                }
                else
                {
                    this.buttonShowAsTitle.Checked = ButtonCheckState.Unchecked;
                }
            }
            // Members are loaded only for a single selected group with a parsable id; with no
            // selection the members grid is unbound.
            if (this.dataGridViewGroup.SelectedRows.Count == 1)
            {
                Int64 id;
                if (Int64.TryParse(this.dataGridViewGroup.SelectedRows[0].Cells["GRUk_1_ID"].Value.ToString(), out id))
                {
                    this.dataGridViewGroupElements.DataSource = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DajElementyGrupy(id);
                }
            }
            else
            {
                this.dataGridViewGroupElements.DataSource = null;
            }
            // Overrides the OK state set by `reakcjaKontrolekNaZmianeSzukanejFrazy`. For example,
            // a selected group with 0 members leaves OK disabled.
            this.buttonOK.Enabled = this.dataGridViewGroupElements.Rows.Count > 0;
        }

        /// <summary>
        /// Sprawdza czy coś zostało wpisane jako nowa nazwa punktu i trzeba zmienić stan przycisku
        /// </summary>
        private void textBoxGroupNameChange_TextChanged(object sender, EventArgs e)
        {
            // Accept is enabled after any change to the text, even when the box is cleared. Add is
            // enabled only while the text is not empty.
            if (buttonAcceptGroupNameChange.Visible)
            {
                this.buttonAcceptGroupNameChange.Enabled = ButtonEnabled.True;
            }
            if (buttonAddNewGroupName.Visible)
            {
                if (!String.IsNullOrEmpty(this.textBoxGroupNameChange.Text))
                {
                    this.buttonAddNewGroupName.Enabled = ButtonEnabled.True;
                }
                else
                {
                    this.buttonAddNewGroupName.Enabled = ButtonEnabled.False;
                }
            }
        }

        /// <summary>
        /// Sprawdza czy jest dostępny element w tablicy wszystkich elementów w celu aktywacji przycisku dodajacego
        /// </summary>
        private void dataGridViewGroupAllElements_SelectionChanged(object sender, EventArgs e)
        {
            // The all-points grid allows multiple selection, so any non-empty selection enables
            // the arrow button that adds points to the group.
            if (this.dataGridViewGroupAllElements.SelectedRows.Count > 0)
            {
                this.buttonAddPointToGroup.Enabled = ButtonEnabled.True;
            }
            else
            {
                this.buttonAddPointToGroup.Enabled = ButtonEnabled.False;
            }
        }

        /// <summary>
        /// Sprawdza czy wybrano któryś z elementów grupy aby aktywować przycisk usuwający
        /// </summary>
        private void dataGridViewGroupElements_SelectionChanged(object sender, EventArgs e)
        {
            if (this.dataGridViewGroupElements.SelectedRows.Count == 0)
            {
                this.buttonDeletePointFromGroup.Enabled = ButtonEnabled.False;
            }
            else
            {
                this.buttonDeletePointFromGroup.Enabled = ButtonEnabled.True;
            }
        }

        /// <summary>
        /// Dodaje elementy z tablicy pomiarów do dostępnej grupy
        /// </summary>
        private void buttonAddPointToGroup_Click(object sender, EventArgs e)
        {
            // Each selected point is added by its `PUN_Name` to the group selected in
            // `dataGridViewGroup`. Rerunning the group selection handler afterwards reloads the
            // members grid and the OK state.
            Int64 id;
            if (Int64.TryParse(this.dataGridViewGroup.SelectedRows[0].Cells["GRUk_1_ID"].Value.ToString(), out id))
            {
                for (int iter = 0; iter < this.dataGridViewGroupAllElements.SelectedRows.Count; iter++)
                {
                    Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_DodajElementDoGrupy(id, this.dataGridViewGroupAllElements.SelectedRows[iter].Cells["PUN_Name"].Value.ToString());
                }
                dataGridViewGroup_SelectionChanged(null, null);
            }
        }

        /// <summary>
        /// Usuwa wybrane elementy z grupy
        /// </summary>
        private void buttonDeletePointFromGroup_Click(object sender, EventArgs e)
        {
            Int64 idg;

            // Members are removed by their `GRMk_1_ID`; rows whose id does not parse are skipped.
            // The members grid and the OK state are then reloaded the same way as after adding.
            if (Int64.TryParse(this.dataGridViewGroup.SelectedRows[0].Cells["GRUk_1_ID"].Value.ToString(), out idg))
            {
                Int64 idm;
                for (int iter = 0; iter < this.dataGridViewGroupElements.SelectedRows.Count; iter++)
                {
                    if (Int64.TryParse(this.dataGridViewGroupElements.SelectedRows[iter].Cells["GRMk_1_ID"].Value.ToString(), out idm))
                    {
                        Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_UsunElementZGrupy(idg, idm);
                    }
                }
                dataGridViewGroup_SelectionChanged(null, null);
            }
        }

        #endregion

        /// <summary>
        /// W chwili wyboru elementu kontroli kontroli refreszuje podglądy i sprawdza dostępne opcje
        /// </summary>
        private void kryptonNavigator1_SelectedPageChanged(object sender, EventArgs e)
        {
            // Refreshes button states for the new page. Leaving the groups page closes add and
            // edit modes so their editors and the widened form do not persist. The highlight is
            // then redrawn, with a count of 1 on the groups page.
            this.reakcjaKontrolekNaZmianeSzukanejFrazy();
            if (kryptonNavigator1.SelectedPage != pageGroup)
            {    // w przypadku opuszczenia strony z grupami jeżeli były w trybie dodawania lub edycji wyłącz je
                if (buttonEditGroup.Checked)
                {
                    this.buttonEditGroup.Checked = false;
                    buttonEditGroup_Click(null, null);
                }
                if (this.buttonAddGroup.Checked)
                {
                    this.buttonAddGroup.Checked = false;
                    this.buttonAddGroup_Click(null, null);
                }
            }
            this.TryAnimateSelectedCell();
        }

        /// <summary>
        /// W przypadku kiedy wywołano edycje okna zatwierdz wybór dwuklikiem
        /// </summary>
        private void kryptonDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // In selection mode a double-click confirms the row through the same path as OK,
            // including its enabled check; in edit mode it does nothing.
            if (this.EditMode == false)
            {     // tryb wyboru zatwierdza wybór
                buttonOK_Click(null, null);
            }
        }

    }
}
