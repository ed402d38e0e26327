/*
 * Modal dialog that lets the user rename a protocol table and change the order and options of its
 * unlocked columns, either for the open protocol or also as program defaults.
 * EditOptionsTableInProtocol builds the form and calls LoadSettingFor to fill the navigator with
 * one page per unlocked column. It shows the form only when at least one page exists. listaOpcji
 * and the navigator pages are matched by column name. On OK, UpdateListaOpcji, and for buttonOK1
 * also UpdateListaOpcjiAsDefault, compares each page's position and its control's modify flag
 * against listaOpcji and writes only the columns that changed. The OK buttons are enabled through
 * onModify, which the column controls, title edits and page reordering call.
 */
using System;
using System.Collections.Generic;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.OpcjeTabel
{
    public partial class frmConfigTable : KryptonForm
    {
        #region VAR & STATIC ====================================================
        /// <summary>
        /// Column setups for currentTable as loaded by LoadSettingFor. Locked columns are included
        /// here but get no page, so the save methods skip them.
        /// </summary>
        private List<ColumnSetup> listaOpcji;
        /// <summary>
        /// Returns true when the user confirms with either OK button. On cancel or close it returns
        /// preferReloadColumnInTable, which defaultSetting_Click sets, so a restore of defaults
        /// still tells the caller to reload. If every column is locked, no dialog is shown and the
        /// result is false.
        /// </summary>
        public static bool EditOptionsTableInProtocol(TableAndElements typTabeli)
        {
            bool report = false;
            frmConfigTable configTable = new frmConfigTable();
            configTable.LoadSettingFor(typTabeli);
            // The all-tables menu entries are hidden, so only the current-table restore can be
            // reached from this entry point.
            configTable.defaultAllSetting.Visible = false;
            configTable.headerAllTable.Visible = false;
            // When no page exists, LoadSettingFor has already shown the 'all columns locked'
            // message, so the dialog itself is skipped.
            if (configTable.navigatiorColumns.Pages.Count > 0)
            {
                if (configTable.ShowDialog(Program.mainForm) == System.Windows.Forms.DialogResult.OK)
                {
                    report = true;
                }
                else
                {
                    report = configTable.preferReloadColumnInTable;
                }
            }
            // The form is disposed only after preferReloadColumnInTable has been read from it.
            configTable.Dispose();
            return report;
        }
        #endregion VAR & STATIC

        public frmConfigTable()
        {
            InitializeComponent();

            this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            designTime = System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime;

            if (!designTime)
            {
                // Each Tag string serves both as the language key and as the fallback text for
                // ReadString.
                headerCurrentTable.Text = Program.interfaceLang.ReadString(this.Name, headerCurrentTable.Tag.ToString(), headerCurrentTable.Tag.ToString());
                defaultSetting.Text = Program.interfaceLang.ReadString(this.Name, defaultSetting.Tag.ToString(), defaultSetting.Tag.ToString());
                headerAllTable.Text = Program.interfaceLang.ReadString(this.Name, headerAllTable.Tag.ToString(), headerAllTable.Tag.ToString());
                this.defaultAllSetting.Text = "all";

                // Dragging a page to a new position changes the column order, so a reorder enables
                // the OK buttons.
                this.navigatiorColumns.Pages.Reordered += new EventHandler(Pages_Reordered);

            }
        }

        #region FUNKCJE PRYWATNE --------------------------------------------------
        private void LoadListaProtokolow() { }

        private void LoadSettingFor(TableAndElements wybranaTabela)
        {
            currentTable = wybranaTabela;
            // Setting Text raises TextChanged, whose handler sets Tag to true and enables
            // buttonDefaultName. The next line disables the button again, and frmConfigTable_Shown
            // later disables the OK buttons that the same handler enabled.
            textBoxProtocolName.Text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(currentTable);
            buttonDefaultName.Enabled = false;
            navigatiorColumns.SuspendLayout();
            navigatiorColumns.BeginInit();
            // Removes the two placeholder pages added by InitializeComponent.
            navigatiorColumns.Pages.Clear();
            navigatiorColumns.Update();
            if (listaOpcji == null) listaOpcji = new List<ColumnSetup>();
            listaOpcji.Clear();
            listaOpcji = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(wybranaTabela);
            for (int i = 0; i < listaOpcji.Count; i++)
            {
                ColumnSetup columnOpcje = listaOpcji[i];
                // Only columns with lockStatus above zero become editable. A column with
                // lockStatus 0 gets no page, so the save methods pass over it through their null
                // check on the page lookup.
                if (columnOpcje.lockStatus > 0)
                {
                    KryptonPage page = new KryptonPage();
                    // Page Name is the key that the save methods and buttonDefaultName_Click use
                    // to find this column's page again.
                    page.Name = columnOpcje.columnName;
                    page.Text = columnOpcje.headerText;
                    // The control calls onModify with its own modify flag, so its state directly
                    // enables or disables both OK buttons.
                    columnOptionsControl cntrl = new columnOptionsControl(columnOpcje, new columnOptionsControl.delefatChangeModify(onModify));
                    cntrl.Dock = System.Windows.Forms.DockStyle.Fill;
                    page.Controls.Add(cntrl);
                    navigatiorColumns.Pages.Add(page);
                }
            }
            if (navigatiorColumns.Pages.Count == 0)
            {
                this.navigatiorColumns.Enabled = false;
                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "allColumnsIsLock", "allColumnsIsLock"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                this.navigatiorColumns.Enabled = true;
            }

            navigatiorColumns.EndInit();
            navigatiorColumns.ResumeLayout();
        }

        private void UpdateListaOpcji()
        {
            // The caption's %1% is filled with the table title. For example, the caption 'Columns
            // of %1%' and the title 'Parts' give 'Columns of Parts'.
            string undoMessage = Program.interfaceLang.ReadString("Undo", "changeColumnOptions", "changeColumnOptions");
            undoMessage = undoMessage.Replace("%1%", textBoxProtocolName.Text);
            for (int i = 0; i < listaOpcji.Count; i++)
            {
                bool somthingHasChanged = false;
                ColumnSetup columnOpcje = listaOpcji[i];
                KryptonPage page = this.navigatiorColumns.Pages[columnOpcje.columnName];
                if (page != null)
                {
                    // A page's position in the navigator becomes the column's order index. For
                    // example, a column stored with index 2 that the user dragged to the first tab
                    // gets index 0 and is written back.
                    int index = this.navigatiorColumns.Pages.IndexOf(page);
                    if (index != columnOpcje.index)
                    {
                        columnOpcje.index = index;
                        somthingHasChanged = true;
                    }
                    if (((columnOptionsControl)page.Controls[0]).modify)
                    {
                        // When the control reports edits, the setup it returns is what gets saved
                        // for this column.
                        columnOpcje = ((columnOptionsControl)page.Controls[0]).GetOpcje();
                        somthingHasChanged = true;
                    }
                    if (somthingHasChanged)
                    {
                        // An undo point is created for each changed column, right before that
                        // column is written. An empty caption skips the undo point, but the column
                        // is still written.
                        if (!String.IsNullOrEmpty(undoMessage))
                            Program.protokol.UNDOSetNewPoint(undoMessage);
                        Program.protokol.ustawienia.SetColumnSetup(currentTable, columnOpcje);
                    }
                }
            }
            // Tag is set to true by textBoxProtocolName_TextChanged and cleared by
            // buttonDefaultName_Click. A blank or whitespace-only title is not written.
            if (textBoxProtocolName.Tag is Boolean && (Boolean)textBoxProtocolName.Tag && textBoxProtocolName.Text.Trim().Length > 0)
                Program.protokol.TableAndProtocolElements.TableAndObjectElements_SetTitle(currentTable, textBoxProtocolName.Text);

        }
        /// <summary>
        /// Uses the same change detection as UpdateListaOpcji, but writes to the program-wide
        /// default settings in bazaDanych and records no undo points.
        /// </summary>
        private void UpdateListaOpcjiAsDefault()
        {
            for (int i = 0; i < listaOpcji.Count; i++)
            {
                bool somthingHasChanged = false;
                ColumnSetup columnOpcje = listaOpcji[i];
                KryptonPage page = this.navigatiorColumns.Pages[columnOpcje.columnName];
                if (page != null)
                {
                    int index = this.navigatiorColumns.Pages.IndexOf(page);
                    if (index != columnOpcje.index)
                    {
                        columnOpcje.index = index;
                        somthingHasChanged = true;
                    }
                    if (((columnOptionsControl)page.Controls[0]).modify)
                    {
                        columnOpcje = ((columnOptionsControl)page.Controls[0]).GetOpcje();
                        somthingHasChanged = true;
                    }
                    if (somthingHasChanged)
                    {
                        Program.bazaDanych.defaultProtocolSetting.SaveColumnSetting(currentTable, columnOpcje);
                    }
                }
            }
            if (textBoxProtocolName.Tag is Boolean && (Boolean)textBoxProtocolName.Tag && textBoxProtocolName.Text.Trim().Length > 0)
            {
                // The key is built from the enum member name. For example, a member named Parts
                // gives TableAndElements.Parts.Title.
                string key = "TableAndElements." + Enum.GetName(typeof(TableAndElements), currentTable) + ".Title";
                Program.bazaDanych.defaultProtocolSetting.SetValue(key, textBoxProtocolName.Text);
            }
        }
        #endregion FUNKCJE PRYWATNE

        #region VAR ===============================================
        private TableAndElements currentTable;
        private bool designTime;
        /// <summary>
        /// Set once the table's settings have been replaced by program defaults.
        /// EditOptionsTableInProtocol returns it when the dialog does not end with OK.
        /// </summary>
        private bool preferReloadColumnInTable;
        #endregion VAR

        #region EVENT =============================================
        private void frmConfigTable_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
            this.navigatiorColumns.CheckPerformLayout();
            this.navigatiorColumns.PerformNeedPaint(true);

            // Loading the title enables the OK buttons through TextChanged, so they are disabled
            // again once the dialog is visible.
            buttonOK.Enabled = false;
            buttonOK1.Enabled = false;
        }

        /// <summary>
        /// Called by the column controls, the title box and page reordering. The most recent call
        /// sets the state of both buttons.
        /// </summary>
        private void onModify(bool modify)
        {
            this.buttonOK.Enabled = modify;
            this.buttonOK1.Enabled = modify;
        }

        private void navigatiorColumns_TabIndexChanged(object sender, EventArgs e) { onModify(true); }
        void Pages_Reordered(object sender, EventArgs e) { onModify(true); }
        private void textBoxProtocolName_TextChanged(object sender, EventArgs e)
        {
            // A Tag of true marks the title as edited by the user. The save methods write the
            // title only when this flag is set.
            textBoxProtocolName.Tag = true;
            buttonDefaultName.Enabled = true;
            onModify(true);
        }

        private void buttonDefaultName_Click(object sender, EventArgs e)
        {
            // The handler is detached so that restoring the text neither marks the title as edited
            // nor enables the buttons. It is reattached at the end.
            textBoxProtocolName.TextChanged -= this.textBoxProtocolName_TextChanged;
            buttonDefaultName.Enabled = false;
            textBoxProtocolName.Text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(currentTable);
            textBoxProtocolName.Tag = null;
            // Because the title change is undone, OK stays enabled only if some column page is
            // still reordered or modified.
            bool somthingHasChanged = false;
            for (int i = 0; i < listaOpcji.Count; i++)
            {
                ColumnSetup columnOpcje = listaOpcji[i];
                KryptonPage page = this.navigatiorColumns.Pages[columnOpcje.columnName];
                if (page != null)
                {
                    int index = this.navigatiorColumns.Pages.IndexOf(page);
                    if (index != columnOpcje.index)
                    {
                        somthingHasChanged = true;
                    }
                    if (((columnOptionsControl)page.Controls[0]).modify)
                    {
                        somthingHasChanged = true;
                    }
                }
            }
            onModify(somthingHasChanged);
            textBoxProtocolName.TextChanged += this.textBoxProtocolName_TextChanged;
        }

        private void defaultSetting_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The form is disabled and painting is suspended while the import rewrites the table
            // settings.
            this.Enabled = false;
            this.Refresh();
            this.SuspendLayout();
            this.SuspendPaint();
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The undo point is set before the import so that a failed import can be rolled back.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "LoadDefaultTableSetting", "LoadDefaultTableSetting").Replace("%1%", textBoxProtocolName.Text));
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                Program.protokol.ustawienia.ImportFromProgramSettingForTable(currentTable);
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                // Rolls back to the newest entry in UNDOList.
                Program.protokol.UNDORollbackTo(Program.protokol.UNDOList.Count - 1);
                KryptonMessageBox.Show(ex.Message);
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }

            // Tells EditOptionsTableInProtocol to report a reload whatever the final dialog result
            // is.
            preferReloadColumnInTable = true;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.ResumeLayout();
            this.ResumePaint();
            this.Refresh();
            KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "restoreDefaultSetting", "restoreDefaultSetting"), this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            // Setting DialogResult closes the modal dialog, so the page controls are not refreshed
            // with the imported values.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void buttonOK1_Click(object sender, EventArgs e)
        {
            // Order matters here: UpdateListaOpcji writes the new page positions into listaOpcji
            // before UpdateListaOpcjiAsDefault compares against them.
            UpdateListaOpcji();
            UpdateListaOpcjiAsDefault();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void buttonOK_Click(object sender, EventArgs e)
        {
            UpdateListaOpcji();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion EVENT
    }//class frmConfigTable.cs
}//namespace Fennevia.KontrolkiGlowne.OpcjeTabel
