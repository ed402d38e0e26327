/*
 * Shows two editable name lists from a meter configuration dictionary, object names and
 * measuring-point names, each bound to its own grid on a navigator page. The constructor keeps the
 * dictionary, and PrepareData binds any List<NameList> found under the two parser keys. The add
 * and delete handlers then change those same list objects in place and rebind the grids. Optional
 * save and load buttons move the selected list to and from a text file, one name per line. Send
 * writes the grid lists back into the caller's dictionary, builds a configuration file from them
 * and passes everything to a send step in the host form.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Reader4.DostawcaDanych;
using Reader4.OdczytZMiernika;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static Reader4.DostawcaDanych.xmlTelbetorFietcherMPI530ConfigurationParser;

namespace Reader4.Konfiguracja
{
    /// <summary>
    /// Klasa odpowiada za wczytanie i prezentacje danych konfiguracji miernika MPI530
    /// </summary>
    internal class controlConfigurationMPI530 : baseControlReadFromMeter
    {
        /// <summary>
        /// miernik z którego pochodzi konfiguracja
        /// </summary>
        private ClassManagerFietchera.MeterDevice _meter;
        /// <summary>
        /// odczytaną konfiguracja
        /// </summary>
        private Dictionary<string, object> _result;

        private IContainer components;
        private KryptonGroup kryptonGroup1;
        private KryptonNavigator kryptonNavigator1;
        private KryptonPage pageObictName;
        private KryptonPage pageTestPointName;
        private KryptonDataGridView dataGridViewObiects;
        private KryptonDataGridView dataGridViewPointName;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private KryptonButton buttonSend;
        private TableLayoutPanel tableLayoutPanel4;
        private KryptonButton buttonAddObiectName;
        private KryptonButton buttonEditObiectName;
        private KryptonButton buttonDeleteObuectName;
        private TableLayoutPanel tableLayoutPanel5;
        private KryptonButton buttonAddPointName;
        private KryptonButton editPointName;
        private KryptonButton buttonDeletePointName;
        private KryptonButton buttonSave;
        private KryptonButton buttonLoad;

        /// <summary>
        /// Builds only the controls: nothing is bound, and _meter and _result stay null.
        /// </summary>
        public controlConfigurationMPI530()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The result dictionary is kept by reference. PrepareData reads the lists from it, and
        /// buttonSend_Click later clears and refills it, so the caller sees the edited lists.
        /// </summary>
        internal controlConfigurationMPI530(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, ClassManagerFietchera.MeterDevice meter, Dictionary<string, object> result)
        {
            // Controls must exist before the palette colours, texts and bindings below are applied
            // to them.
            InitializeComponent();
            // Skipped in the designer, where no manager, language or meter is available.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                l = managerKryptona;
                // _meter supplies the serial number and port name for the title, and is later
                // passed to the configuration file creator and the send step.
                _meter = meter;
                _result = result;

                // The control takes the panel background of the global palette. The three layout
                // panels take the control-client colour, which is the same background style the
                // grids are given in InitializeComponent.
                this.BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                this.tableLayoutPanel1.BackColor = this.tableLayoutPanel2.BackColor = this.tableLayoutPanel3.BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                j = managerFietchera;
                i = lang;
                i.WczytajAutoDlaKontenera(this.Controls, true, "controlConfigurationMPI530");

                // In the title template, %1% is replaced by the meter serial number and %2% by its
                // port name.
                _titleLabel = i.ReadString("controlConfigurationMPI530", "labelTitle", "labelTitle").Replace("%1%", _meter.serialNumber).Replace("%2%", _meter.comPort.PortName);

                // Binding runs last because PrepareData reads the column header through
                // i.ReadString, which needs the fields set above.
                PrepareData();
            }
        }

        /// <summary>
        /// włączenie przycisków pracy z plikami konfiguracyjnymi.
        /// </summary>
        internal void ShowFileOptions()
        {
            // Both buttons are hidden by default; only hosts that call this method offer file save
            // and load.
            this.buttonSave.Visible = true;
            this.buttonLoad.Visible = true;
        }

        /// <summary>
        /// Walks the configuration dictionary and binds each known list to its grid. Keys other
        /// than the two parser keys are ignored. An absent key leaves its grid without a data
        /// source, so that grid's add and delete buttons do nothing.
        /// </summary>
        private void PrepareData()
        {
            foreach (KeyValuePair<string, object> v in _result)
            {
                if (v.Key == xmlTelbetorFietcherMPI530ConfigurationParser.typDanychObiekty)
                {
                    // A value of another type leaves the grid unbound, and the add and delete
                    // buttons then do nothing because they check the data source type.
                    if (v.Value is List<NameList>)
                    {
                        // Columns are added by hand so that only the Text property is shown and nr
                        // stays hidden.
                        this.dataGridViewObiects.AutoGenerateColumns = false;

                        // Each grid gets exactly one text column bound to the Text property of
                        // NameList, so that is the only column the user sees and edits.
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.Name = "Text";
                        col.DataPropertyName = "Text";
                        col.HeaderText = i.ReadString("controlConfigurationMPI530", "columnText", "columnText");
                        this.dataGridViewObiects.Columns.Add(col);

                        // The grid is bound directly to the list object held in the dictionary, so
                        // cell edits write into the NameList entries of that same list.
                        this.dataGridViewObiects.DataSource = (List<NameList>)v.Value;
                    }
                    continue;
                }
                if (v.Key == xmlTelbetorFietcherMPI530ConfigurationParser.typDanychPunktyPomiarowe)
                {
                    if (v.Value is List<NameList>)
                    {
                        this.dataGridViewPointName.AutoGenerateColumns = false;

                        // This is the same single Text column as in the object grid, with the same
                        // header key.
                        DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                        col.Name = "Text";
                        col.DataPropertyName = "Text";
                        col.HeaderText = i.ReadString("controlConfigurationMPI530", "columnText", "columnText");
                        this.dataGridViewPointName.Columns.Add(col);

                        this.dataGridViewPointName.DataSource = (List<NameList>)v.Value;
                        // The measuring-point page is shown only when the configuration holds a
                        // list for it.
                        this.pageTestPointName.Visible = true;
                    }
                    continue;
                }
            }
        }

        /// <summary>
        /// przygotowanie wartości dla sterownika wysłania konfiguracji
        /// </summary>
        private void buttonSend_Click(object sender, EventArgs e)
        {
            // Locks both lists while the configuration is handed to the sender; this control never
            // re-enables the navigator.
            this.kryptonNavigator1.Enabled = false;
            // The dictionary is the one passed to the constructor, so the caller's contents are
            // replaced by the current grid lists. After a file load these are the newly loaded
            // lists.
            _result.Clear();
            // A cast of a null data source gives null, so a grid that was never bound stores null
            // under its key.
            _result.Add(xmlTelbetorFietcherMPI530ConfigurationParser.typDanychObiekty, (List<NameList>)this.dataGridViewObiects.DataSource);
            _result.Add(xmlTelbetorFietcherMPI530ConfigurationParser.typDanychPunktyPomiarowe, (List<NameList>)this.dataGridViewPointName.DataSource);
            // The send step sends an MPI-530's configuration from the file under "File": the
            // lists are compiled into it here.
            sendConfigurationXMLCreator XML = new sendConfigurationXMLCreator();
            // Calls follow this order: the meter first, then each bound list, then Close, and only
            // after that is XMLFilePath read.
            XML.CreateMeter(_meter);
            // Here a grid with no list is skipped, whereas the dictionary entries above pass it on
            // as null.
            if (this.dataGridViewObiects.DataSource is List<NameList>)
                XML.SaveObiektList((List<NameList>)this.dataGridViewObiects.DataSource);
            if (this.dataGridViewPointName.DataSource is List<NameList>)
                XML.SavePointNameList((List<NameList>)this.dataGridViewPointName.DataSource);
            XML.Close();
            // After the Clear above and these three Adds, the dictionary holds exactly three
            // entries: both lists and the file path.
            _result.Add("File", XML.XMLFilePath);

            // The dictionary passed here is _result itself.
            OpenSendControl(_result);
        }

        /// <summary>
        /// otwarcie kontrolki wysłania konfiguracji z wybranymi wartościami
        /// </summary>
        /// <param name="result">obiekt z danymi konfiguracji do wysłania</param>
        private void OpenSendControl(Dictionary<string, object> result)
        {
            // Only these two host forms are handled; in any other form the send click does nothing
            // beyond locking the lists.
            if (this.FindForm() is frmKonfiguracja)
            {
                // In the configuration form, a new send control is created with the same meter and
                // dictionary, added to the form and started at once.
                controlSendMeterConfiguration cControlSendMeterConfiguration = new controlSendMeterConfiguration(l, i, j, _meter, result);
                ((frmKonfiguracja)this.Parent.FindForm()).AddControl(cControlSendMeterConfiguration);
                cControlSendMeterConfiguration.Start();
            }
            else if (this.FindForm() is frmReadFromMeter)
            {
                ((frmReadFromMeter)this.FindForm()).LoadSendConfigurationMPI530form(_meter, _result);
            }

        }

        #region przyciskami do tabeli z nazwami używanymi w MPI-530

        /// <summary>
        /// dodanie do tabeli z nazwami obiektu pomiarowego
        /// </summary>
        private void buttonAddObiectName_Click(object sender, EventArgs e)
        {
            // Only a grid bound to a List<NameList> can grow. Otherwise the click does nothing.
            if (this.dataGridViewObiects.DataSource is List<NameList>)
            {
                // Add a new empty entry, select it in the first displayed column and open it for
                // editing at once.
                this.dataGridViewObiects.SuspendLayout();
                List<NameList> l = (List<NameList>)this.dataGridViewObiects.DataSource;
                // nr is not set for the new entry. Entries read from a file get their line
                // position instead.
                l.Add(new NameList());
                // A List<T> raises no change notifications, so the grid is unbound and rebound to
                // show the added row; the same list object stays the data source.
                this.dataGridViewObiects.DataSource = null;
                this.dataGridViewObiects.DataSource = l;
                // After rebinding, the last row is the new entry. The first displayed column is
                // the Text column, because PrepareData adds no other.
                this.dataGridViewObiects.CurrentCell = this.dataGridViewObiects.Rows[this.dataGridViewObiects.Rows.Count - 1].Cells[this.dataGridViewObiects.FirstDisplayedCell.ColumnIndex];
                this.dataGridViewObiects.CurrentCell.Selected = true;
                // BeginEdit(true) selects the whole cell text, so typing replaces it.
                this.dataGridViewObiects.BeginEdit(true);
                this.dataGridViewObiects.ResumeLayout();
            }
        }

        /// <summary>
        /// rozpocznij Edycje zaznaczonego pola
        /// </summary>
        private void buttonEditObiectName_Click(object sender, EventArgs e)
        {
            // Editing needs a current cell; with no cell selected the click is ignored.
            if (this.dataGridViewObiects.CurrentCell != null)
                this.dataGridViewObiects.BeginEdit(true);
        }

        /// <summary>
        /// Usuwanie nazwy obiektu z tabeli 
        /// </summary>
        private void buttonDeleteObuectName_Click(object sender, EventArgs e)
        {
            // Rows follow list order, so the current row index is also the index of the entry
            // removed from the list.
            if (this.dataGridViewObiects.CurrentCell != null && this.dataGridViewObiects.DataSource is List<NameList>)
            {
                // zapamiętanie aktualnej pozycji
                int _selectIndex = this.dataGridViewObiects.CurrentCell.RowIndex;
                // usunięcie wierszu
                this.dataGridViewObiects.SuspendLayout();
                List<NameList> l = (List<NameList>)this.dataGridViewObiects.DataSource;
                l.RemoveAt(_selectIndex);
                // Rebinding through null makes the grid rebuild its rows from the shortened list;
                // the list object itself is kept. The list's position may still be the removed
                // last row, which Mono's grid would take as its current row, so it is refreshed first.
                this.dataGridViewObiects.DataSource = null;
                ((CurrencyManager)this.dataGridViewObiects.BindingContext[l]).Refresh();
                this.dataGridViewObiects.DataSource = l;

                // Clamp the remembered row to the new last row. For example, with three rows,
                // deleting the row at index 2 leaves two rows and moves the selection to index 1.
                if (_selectIndex > this.dataGridViewObiects.RowCount - 1)
                    _selectIndex = this.dataGridViewObiects.RowCount - 1;

                // Once the last entry is gone the index is -1 and nothing is selected.
                if (_selectIndex > -1)
                {
                    // The clamped row gets the current cell in the first displayed column, without
                    // starting an edit.
                    this.dataGridViewObiects.CurrentCell = this.dataGridViewObiects.Rows[_selectIndex].Cells[this.dataGridViewObiects.FirstDisplayedCell.ColumnIndex];
                    this.dataGridViewObiects.CurrentCell.Selected = true;
                }
                this.dataGridViewObiects.ResumeLayout();
            }
        }

        #endregion

        #region przyciskami do tabeli z punktami pomiarowymi

        /// <summary>
        /// dodanie do tabeli z nazwami punktów pomiarowych
        /// </summary>
        private void buttonAddPointName_Click(object sender, EventArgs e)
        {
            // Same steps as for object names, applied to the measuring-point grid.
            if (this.dataGridViewPointName.DataSource is List<NameList>)
            {
                this.dataGridViewPointName.SuspendLayout();
                List<NameList> l = (List<NameList>)this.dataGridViewPointName.DataSource;
                l.Add(new NameList());
                // Rebinding makes the grid show the added row, as for object names.
                this.dataGridViewPointName.DataSource = null;
                this.dataGridViewPointName.DataSource = l;
                this.dataGridViewPointName.CurrentCell = this.dataGridViewPointName.Rows[this.dataGridViewPointName.Rows.Count - 1].Cells[this.dataGridViewPointName.FirstDisplayedCell.ColumnIndex];
                this.dataGridViewPointName.CurrentCell.Selected = true;
                this.dataGridViewPointName.BeginEdit(true);
                this.dataGridViewPointName.ResumeLayout();
            }
        }

        /// <summary>
        /// rozpocznij Edycje zaznaczonego pola
        /// </summary>
        private void editPointName_Click(object sender, EventArgs e)
        {
            // As for object names, a click with no current cell is ignored.
            if (this.dataGridViewPointName.CurrentCell != null)
                this.dataGridViewPointName.BeginEdit(true);
        }

        /// <summary>
        /// Usuwanie punktu pomiarowego z tabeli 
        /// </summary>
        private void buttonDeletePointName_Click(object sender, EventArgs e)
        {
            // A current cell and a bound list are both needed. The row index is the list index
            // removed below.
            if (this.dataGridViewPointName.CurrentCell != null && this.dataGridViewPointName.DataSource is List<NameList>)
            {
                // zapamiętanie aktualnej pozycji
                int _selectIndex = this.dataGridViewPointName.CurrentCell.RowIndex;
                // usunięcie wierszu
                this.dataGridViewPointName.SuspendLayout();
                List<NameList> l = (List<NameList>)this.dataGridViewPointName.DataSource;
                l.RemoveAt(_selectIndex);
                // As for object names, the position is refreshed and the grid is rebound through
                // null, so it rebuilds its rows from the shortened list.
                this.dataGridViewPointName.DataSource = null;
                ((CurrencyManager)this.dataGridViewPointName.BindingContext[l]).Refresh();
                this.dataGridViewPointName.DataSource = l;

                // Same clamping as for object names: deleting the last of three rows moves the
                // selection from index 2 to 1.
                if (_selectIndex > this.dataGridViewPointName.RowCount - 1)
                    _selectIndex = this.dataGridViewPointName.RowCount - 1;

                if (_selectIndex > -1)
                {
                    // The clamped row is selected in the first displayed column, and no edit is
                    // started.
                    this.dataGridViewPointName.CurrentCell = this.dataGridViewPointName.Rows[_selectIndex].Cells[this.dataGridViewPointName.FirstDisplayedCell.ColumnIndex];
                    this.dataGridViewPointName.CurrentCell.Selected = true;
                }
                this.dataGridViewPointName.ResumeLayout();
            }
        }

        #endregion

        #region Metody pracy na plikach textowych

        /// <summary>
        /// Zapisywanie nazw z obecnej tabeli do pliku.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The filter string is read through i.ReadString under the same key that the load
            // dialog uses.
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = i.ReadString("controlConfigurationMPI530", "fileTxtFilter", "fileTxtFilter");
            // The default file name is the caption of the selected page, so each list gets its own
            // file name.
            f.FileName = this.kryptonNavigator1.SelectedPage.Text;

            // The dialog is owned by the form hosting this control. Cancelling it writes nothing.
            if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                List<NameList> _listNames = null;

                // Only the two known pages can be saved; any other selection returns after the
                // dialog, without creating a file.
                if (this.kryptonNavigator1.SelectedPage == this.pageTestPointName)
                    _listNames = (List<NameList>)this.dataGridViewPointName.DataSource;
                else if (this.kryptonNavigator1.SelectedPage == this.pageObictName)
                    _listNames = (List<NameList>)this.dataGridViewObiects.DataSource;
                else
                    return;

                // Zapisanie pliku
                StreamWriter _sw = new StreamWriter(f.FileName);
                // Writes one line per entry, in grid order. An entry whose Text is null is written
                // as an empty line.
                for (int k = 0; k < _listNames.Count; k++)
                {
                    // Only Text is written and nr is not stored. Loading rebuilds nr from line
                    // order, so a save and reload numbers the entries 0, 1, 2 in file order.
                    _sw.WriteLine(_listNames[k].Text);
                }
                // Close flushes the buffered lines. A file with the chosen name is overwritten,
                // not appended to.
                _sw.Close();
                _sw.Dispose();
                _sw = null;
            }
        }

        /// <summary>
        /// Wczytywanie nazw z pliku do obecnej tabeli.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            // Loading mirrors saving: the same filter key is used, and the selected page's caption
            // is suggested as the file name.
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = i.ReadString("controlConfigurationMPI530", "fileTxtFilter", "fileTxtFilter");
            f.FileName = this.kryptonNavigator1.SelectedPage.Text;

            if (f.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                // The file always yields a new list object. A grid already set up by PrepareData
                // keeps its single Text column because AutoGenerateColumns stays off. A grid that
                // PrepareData never set up still has AutoGenerateColumns on, and it would build
                // its own columns from the properties of NameList.
                List<NameList> _listNames = new List<NameList>();

                // Odczytanie pliku
                TextReader _reader = new StreamReader(f.FileName);
                while (true)
                {
                    NameList _adName = new NameList();
                    _adName.Text = _reader.ReadLine();
                    // nr is the zero-based position in the file, taken before the entry is added.
                    // A three-line file gives nr 0, 1 and 2.
                    _adName.nr = _listNames.Count;
                    // ReadLine returns null only at end of file; that last object is discarded.
                    // Empty lines become entries with empty text.
                    if (_adName.Text == null)
                        break;
                    _listNames.Add(_adName);
                }

                // The file is released before the new list is bound to a grid.
                _reader.Close();
                _reader.Dispose();
                _reader = null;

                // The selected grid gets a new list, and the previous list is left unchanged. If
                // neither page is selected, the file is read but not used.
                if (this.kryptonNavigator1.SelectedPage == this.pageTestPointName)
                    this.dataGridViewPointName.DataSource = _listNames;

                else if (this.kryptonNavigator1.SelectedPage == this.pageObictName)
                    this.dataGridViewObiects.DataSource = _listNames;

            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container when one is set, then lets the base control dispose
        /// itself and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A navigator holds two pages, and each page has a grid above a row of
        /// add, edit and delete buttons. The bottom row holds the send, save and load buttons, and
        /// save and load start hidden until ShowFileOptions is called. Each button's Click is wired
        /// to its handler above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(controlConfigurationMPI530));
            this.kryptonGroup1 = new KryptonGroup();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.kryptonNavigator1 = new KryptonNavigator();
            this.pageObictName = new KryptonPage();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.dataGridViewObiects = new KryptonDataGridView();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.buttonAddObiectName = new KryptonButton();
            this.buttonEditObiectName = new KryptonButton();
            this.buttonDeleteObuectName = new KryptonButton();
            this.pageTestPointName = new KryptonPage();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.buttonAddPointName = new KryptonButton();
            this.editPointName = new KryptonButton();
            this.buttonDeletePointName = new KryptonButton();
            this.dataGridViewPointName = new KryptonDataGridView();
            this.buttonSend = new KryptonButton();
            this.buttonSave = new KryptonButton();
            this.buttonLoad = new KryptonButton();
            ((ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((ISupportInitialize)(this.pageObictName)).BeginInit();
            this.pageObictName.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewObiects)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)(this.pageTestPointName)).BeginInit();
            this.pageTestPointName.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewPointName)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
            this.kryptonGroup1.Location = new Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel3);
            this.kryptonGroup1.Size = new Size(549, 406);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.kryptonNavigator1, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonSend, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.buttonSave, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.buttonLoad, 1, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size = new Size(545, 402);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.kryptonNavigator1.Bar.BarOrientation = VisualOrientation.Left;
            this.kryptonNavigator1.Bar.ItemOrientation = ButtonOrientation.FixedTop;
            this.kryptonNavigator1.Bar.ItemSizing = BarItemSizing.SameWidthAndHeight;
            this.kryptonNavigator1.Bar.TabStyle = TabStyle.LowProfile;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ButtonDisplay.Hide;
            this.tableLayoutPanel3.SetColumnSpan(this.kryptonNavigator1, 4);
            this.kryptonNavigator1.Location = new Point(3, 3);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = NavigatorMode.BarCheckButtonGroupInside;
            this.kryptonNavigator1.Pages.AddRange(new KryptonPage[] {
            this.pageObictName,
            this.pageTestPointName});
            this.kryptonNavigator1.Panel.PanelBackStyle = PaletteBackStyle.ControlClient;
            this.kryptonNavigator1.SelectedIndex = 0;
            this.kryptonNavigator1.Size = new Size(539, 352);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            // 
            // pageObictName
            // 
            this.pageObictName.AutoHiddenSlideSize = new Size(200, 200);
            this.pageObictName.Controls.Add(this.tableLayoutPanel1);
            this.pageObictName.Flags = 65534;
            this.pageObictName.LastVisibleSet = true;
            this.pageObictName.MinimumSize = new Size(50, 50);
            this.pageObictName.Name = "pageObictName";
            this.pageObictName.Size = new Size(410, 350);
            this.pageObictName.Tag = "pageObictName";
            this.pageObictName.Text = "pageObictName";
            this.pageObictName.ToolTipTitle = "Page ToolTip";
            this.pageObictName.UniqueName = "4F757983712447942F9B326018FFD3E9";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewObiects, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(410, 350);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // dataGridViewObiects
            // 
            this.dataGridViewObiects.AllowUserToResizeColumns = false;
            this.dataGridViewObiects.AllowUserToResizeRows = false;
            this.dataGridViewObiects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewObiects.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewObiects.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewObiects.GridStyles.Style = DataGridViewStyle.Mixed;
            this.dataGridViewObiects.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this.dataGridViewObiects.GridStyles.StyleColumn = GridStyle.Sheet;
            this.dataGridViewObiects.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.dataGridViewObiects.GridStyles.StyleRow = GridStyle.Sheet;
            this.dataGridViewObiects.Location = new Point(3, 3);
            this.dataGridViewObiects.MultiSelect = false;
            this.dataGridViewObiects.Name = "dataGridViewObiects";
            this.dataGridViewObiects.RowHeadersWidth = 4;
            this.dataGridViewObiects.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewObiects.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewObiects.Size = new Size(404, 310);
            this.dataGridViewObiects.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 4;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.buttonAddObiectName, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonEditObiectName, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonDeleteObuectName, 2, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 319);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel4.Size = new Size(404, 28);
            this.tableLayoutPanel4.TabIndex = 1;
            // 
            // buttonAddObiectName
            // 
            this.buttonAddObiectName.AutoSize = true;
            this.buttonAddObiectName.Location = new Point(3, 3);
            this.buttonAddObiectName.Name = "buttonAddObiectName";
            this.buttonAddObiectName.Size = new Size(22, 22);
            this.buttonAddObiectName.TabIndex = 0;
            this.buttonAddObiectName.Values.Image = global::Reader4.Properties.Resources.add_16;
            this.buttonAddObiectName.Values.Text = "";
            this.buttonAddObiectName.Click += new EventHandler(this.buttonAddObiectName_Click);
            // 
            // buttonEditObiectName
            // 
            this.buttonEditObiectName.AutoSize = true;
            this.buttonEditObiectName.Location = new Point(31, 3);
            this.buttonEditObiectName.Name = "buttonEditObiectName";
            this.buttonEditObiectName.Size = new Size(22, 22);
            this.buttonEditObiectName.TabIndex = 1;
            this.buttonEditObiectName.Values.Image = global::Reader4.Properties.Resources.edit_16;
            this.buttonEditObiectName.Values.Text = "";
            this.buttonEditObiectName.Click += new EventHandler(this.buttonEditObiectName_Click);
            // 
            // buttonDeleteObuectName
            // 
            this.buttonDeleteObuectName.AutoSize = true;
            this.buttonDeleteObuectName.Location = new Point(59, 3);
            this.buttonDeleteObuectName.Name = "buttonDeleteObuectName";
            this.buttonDeleteObuectName.Size = new Size(22, 22);
            this.buttonDeleteObuectName.TabIndex = 2;
            this.buttonDeleteObuectName.Values.Image = global::Reader4.Properties.Resources.delete_16;
            this.buttonDeleteObuectName.Values.Text = "";
            this.buttonDeleteObuectName.Click += new EventHandler(this.buttonDeleteObuectName_Click);
            // 
            // pageTestPointName
            // 
            this.pageTestPointName.AutoHiddenSlideSize = new Size(200, 200);
            this.pageTestPointName.Controls.Add(this.tableLayoutPanel2);
            this.pageTestPointName.Flags = 65534;
            this.pageTestPointName.LastVisibleSet = true;
            this.pageTestPointName.MinimumSize = new Size(50, 50);
            this.pageTestPointName.Name = "pageTestPointName";
            this.pageTestPointName.Size = new Size(410, 350);
            this.pageTestPointName.Tag = "pageTestPointName";
            this.pageTestPointName.Text = "pageTestPointName";
            this.pageTestPointName.ToolTipTitle = "Page ToolTip";
            this.pageTestPointName.UniqueName = "A16D9015315643E588856EF07961BEA2";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.dataGridViewPointName, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel2.Size = new Size(410, 350);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 4;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.buttonAddPointName, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.editPointName, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonDeletePointName, 2, 0);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 319);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel5.Size = new Size(413, 28);
            this.tableLayoutPanel5.TabIndex = 2;
            // 
            // buttonAddPointName
            // 
            this.buttonAddPointName.AutoSize = true;
            this.buttonAddPointName.Location = new Point(3, 3);
            this.buttonAddPointName.Name = "buttonAddPointName";
            this.buttonAddPointName.Size = new Size(22, 22);
            this.buttonAddPointName.TabIndex = 0;
            this.buttonAddPointName.Values.Image = global::Reader4.Properties.Resources.add_16;
            this.buttonAddPointName.Values.Text = "";
            this.buttonAddPointName.Click += new EventHandler(this.buttonAddPointName_Click);
            // 
            // editPointName
            // 
            this.editPointName.AutoSize = true;
            this.editPointName.Location = new Point(31, 3);
            this.editPointName.Name = "editPointName";
            this.editPointName.Size = new Size(22, 22);
            this.editPointName.TabIndex = 1;
            this.editPointName.Values.Image = global::Reader4.Properties.Resources.edit_16;
            this.editPointName.Values.Text = "";
            this.editPointName.Click += new EventHandler(this.editPointName_Click);
            // 
            // buttonDeletePointName
            // 
            this.buttonDeletePointName.AutoSize = true;
            this.buttonDeletePointName.Location = new Point(59, 3);
            this.buttonDeletePointName.Name = "buttonDeletePointName";
            this.buttonDeletePointName.Size = new Size(22, 22);
            this.buttonDeletePointName.TabIndex = 2;
            this.buttonDeletePointName.Values.Image = global::Reader4.Properties.Resources.delete_16;
            this.buttonDeletePointName.Values.Text = "";
            this.buttonDeletePointName.Click += new EventHandler(this.buttonDeletePointName_Click);
            // 
            // dataGridViewPointName
            // 
            this.dataGridViewPointName.AllowUserToResizeColumns = false;
            this.dataGridViewPointName.AllowUserToResizeRows = false;
            this.dataGridViewPointName.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewPointName.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPointName.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewPointName.GridStyles.Style = DataGridViewStyle.Mixed;
            this.dataGridViewPointName.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this.dataGridViewPointName.GridStyles.StyleColumn = GridStyle.Sheet;
            this.dataGridViewPointName.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.dataGridViewPointName.GridStyles.StyleRow = GridStyle.Sheet;
            this.dataGridViewPointName.Location = new Point(3, 3);
            this.dataGridViewPointName.MultiSelect = false;
            this.dataGridViewPointName.Name = "dataGridViewPointName";
            this.dataGridViewPointName.RowHeadersWidth = 4;
            this.dataGridViewPointName.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPointName.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPointName.Size = new Size(413, 310);
            this.dataGridViewPointName.TabIndex = 0;
            // 
            // buttonSend
            // 
            this.buttonSend.AutoSize = true;
            this.buttonSend.Location = new Point(434, 361);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new Size(108, 38);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.Tag = "buttonSend";
            this.buttonSend.Values.Image = ((Image)(resources.GetObject("buttonSend.Values.Image")));
            this.buttonSend.Values.Text = "buttonSend";
            this.buttonSend.Click += new EventHandler(this.buttonSend_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = AnchorStyles.None;
            this.buttonSave.AutoSize = true;
            this.buttonSave.Location = new Point(338, 368);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(90, 24);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.Values.Image = ((Image)(resources.GetObject("buttonSave.Values.Image")));
            this.buttonSave.Values.Text = "buttonSave";
            this.buttonSave.Visible = false;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Anchor = AnchorStyles.None;
            this.buttonLoad.AutoSize = true;
            this.buttonLoad.Location = new Point(241, 368);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new Size(91, 24);
            this.buttonLoad.TabIndex = 3;
            this.buttonLoad.Tag = "buttonLoad";
            this.buttonLoad.Values.Image = ((Image)(resources.GetObject("buttonLoad.Values.Image")));
            this.buttonLoad.Values.Text = "buttonLoad";
            this.buttonLoad.Visible = false;
            this.buttonLoad.Click += new EventHandler(this.buttonLoad_Click);
            // 
            // controlConfigurationMPI530
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "controlConfigurationMPI530";
            this.Size = new Size(549, 406);
            ((ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((ISupportInitialize)(this.pageObictName)).EndInit();
            this.pageObictName.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewObiects)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)(this.pageTestPointName)).EndInit();
            this.pageTestPointName.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewPointName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
