/*
 * Edits an R03 measurement table split into three sections, each opened by a title row in the
 * grid, and judges each section from the TAB_EM readings entered under it. RecalculateSumUpForms
 * scans the grid, records the row index of each title and collects each section's readings.
 * CalculateValues turns one section's readings into an average and a lowest-over-average ratio,
 * checks both against the required values of the basic settings form, and pushes a TAB_Evaluate
 * code into the grid. The three section sum-up forms show these results through handlers wired in
 * AssignCalculationRules. Each section's evaluate handler stores its verdict in areaTest and
 * re-runs the bottom verdict, which passes only when all three flags are true. The ID constructor
 * must build the protocol table, then the settings form, then the sum-up forms, all before the
 * first scan, and Zamknij writes the sum-up values back to the protocol settings and closes the
 * tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BraroRa.Controls;
using Fennevia.Pomocnicze;
using Fennevia.KontrolkiGlowne.sumUp;
using System.ComponentModel;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Klasa równoważna z tableR01. Określa wygląd okna dla menu R03
    /// </summary>
    public class tableR03Form : parentTableForm
    {
        #region zmienne

        /// <summary>
        /// Bottom sum-up form; it is also handed to the base class as sumUpControlBottom, and its
        /// last entity shows the verdict for all three sections together.
        /// </summary>
        private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _sumUpFormBottom;
        /// <summary>
        /// Sum-up forms for the three sections, in order. The last entity of each holds that
        /// section's verdict, and their saved values carry the key prefix area1, area2 or area3.
        /// </summary>
        private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _area1SumUpForm;
        private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _area2SumUpForm;
        private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _area3SumUpForm;


        /// <summary>
        /// One pass/fail flag per section, index 0 to 2, written by OnROW_EvaluateCalculation1 to
        /// 3; the bottom verdict passes only when none of them is false.
        /// </summary>
        private List<bool> areaTest;

        private double _firstAreaAverageE;
        private double _secondAreaAverageE;
        private double _thirdAreaAverageE;

        /// <summary>
        /// Lowest reading divided by the average for each section, or NaN when the section has no
        /// parseable reading; shown by the ROW_Uy handlers and checked by the evaluate handlers.
        /// </summary>
        private double _firstAreaMinimalOverAverage;
        private double _secondAreaMinimalOverAverage;
        private double _thirdAreaMinimalOverAverage;

        /// <summary>
        /// Grid row index of each section's title row, set while RecalculateSumUpForms scans the
        /// grid. A section runs from its title up to the row before the next title;
        /// indexOfThirdArea can be Int32.MaxValue for an imported older file.
        /// </summary>
        private int indexOfFirstArea;
        private int indexOfSecoundArea;
        private int indexOfThirdArea;
        /// <summary>
        /// Norm read from the settings form when it was last seen; OnBasicSettingsChanged compares
        /// against it to tell a norm change from any other change.
        /// </summary>
        private string normId;

        // włąsny formularz dla grupy znajdującej się po prawej stronie u góry
        private BasicMeasurementSettingsFormTableR03 _basicSettingsForm;

        /// <summary>
        /// Non-empty TAB_EM texts of each section, rebuilt from scratch on every
        /// RecalculateSumUpForms call and then passed to CalculateValues.
        /// </summary>
        private List<string> _resultsOfFirstArea;
        private List<string> _resultsOfSecondArea;
        private List<string> _resultsOfThirdArea;

        /// <summary>
        /// Layout that is given references to the three section sum-up forms in ConfigureSumUp.
        /// </summary>
        private Fennevia.KontrolkiGlowne.sumUp.HeaderLayout _topHeaderLayout;

        /// <summary>
        /// Average reading of each section, or NaN when no reading parses; the first one is also
        /// passed to the settings form at the end of RecalculateSumUpForms.
        /// </summary>
        private double _firstAreaAverage;
        private double _secondAreaAverage;
        private double _thirdAreaAverage;
        /// <summary>
        /// Result of the latest CalculateValues call: true only when both required-value conditions
        /// exist and accept the average and the ratio.
        /// </summary>
        private Boolean _mark;

        #endregion

        /// <summary>
        /// Sets up what every R03 table shares: the top editing panel and its buttons are hidden,
        /// the calculation button is shown, and measuring points are filtered to the
        /// PunktyOdbiorcze kind.
        /// </summary>
        public tableR03Form()
        {
            InitializeComponent();
            kontrolkaWarunkowOgolnych = null;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = false;
            Program.mainForm.showHideBtnCalc(true);
            this.filtrPunktowPomiarowych = Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
            // Raising print runs Zamknij, which saves the sum-up values and closes this tab;
            // Zamknij removes this subscription again with an equal delegate.
            MainFormClass.print += new System.EventHandler(MainFormClass_print);
        }

        /// <summary>
        /// Gives each entity of a sum-up form the value saved under its plain ControlName for this
        /// protocol table, the same key Zamknij uses for the bottom form's entities, and clears its
        /// docking.
        /// </summary>
        private void sumUpLoad(Fennevia.KontrolkiGlowne.sumUp.SumUpForm f)
        {
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm _form in f.SumUpEntitiesCollection)
            {
                _form.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, _form.ControlName);
                _form.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// Metoda załadowuje gotowe parametry do wszystkich tabel sumup, metoda została napiasna osobna dla aper aby była możliwość odczytu parametrów sekcji
        /// </summary>
        /// <param name="f"></param>
        /// <param name="area"></param>
        private void sumUpLoad(Fennevia.KontrolkiGlowne.sumUp.SumUpForm f, String area)
        {
            // Any exception that escapes the loop, including one from getNorm, is swallowed, so
            // entities after the failing one keep their earlier values.
            try
            {
                foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm _form in f.SumUpEntitiesCollection)
                {
                    //normy polskie
                    if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
                    {
                        // Under a PN-G norm only combo-box entities change, to the
                        // ComboBoxDescription_3 text. Every other entity keeps its current value,
                        // and no entity's Dock is reset, because both paths continue straight to
                        // the next entity.
                        try
                        {
                            if (_form is Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm)
                            {
                                _form.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
                            }
                            continue;
                        }
                        catch
                        {
                            continue;
                        }
                    }
                    //normy Inne niż Polskie

                    object a = null;
                    // Zamknij saves a value like area2ROW_Evaluate;X under the key
                    // area2ROW_Evaluate. Removing the semicolon, then area2, then the control name
                    // leaves X; the same substrings inside X itself would be removed as well.
                    try
                    {
                        a = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, area + _form.ControlName).Replace(";", "").Replace(area, "").Replace(_form.ControlName, "");
                    }
                    catch { }
                    // a stays null only when the read or the stripping threw. Combo boxes then
                    // fall back to the ComboBoxDescription_1 text and all other entities to the
                    // literal 0,00.
                    if (a != null)
                    {
                        _form.Value = a.ToString();
                        
                    }
                    else if (_form is Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm)
                    {
                        _form.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                    }
                    else
                    {
                        _form.Value = "0,00";
                    }
                    _form.Dock = DockStyle.None;
                }
            }
            catch { }
        }

        private void MainFormClass_print(object sender, EventArgs e)
        {
            this.Zamknij();
        }

        /// <summary>
        /// The order below matters: the settings form is built from protocolTable, ConfigureSumUp
        /// hands the sum-up forms to the settings form, and the grid needs its title rows before
        /// the first scan.
        /// </summary>
        public tableR03Form(long TREk_1_ID) : this()
        {

            this.indexOfFirstArea = 0;
            this.indexOfSecoundArea = 0;
            this.indexOfThirdArea = 0;
            // All three section flags start false, so the bottom verdict fails until each
            // section's evaluate handler has passed its own section.
            this.areaTest = new List<bool>();
            bool[] initData = 
                {
                    false,
                    false,                   
                    false
                };            
            this.areaTest.AddRange(initData);





            this.protocolTable = new Fennevia.DastawcyDanych.Protocol.Table.ProtocolTableR03((parentTableForm)this, TREk_1_ID);
            this._basicSettingsForm = new BasicMeasurementSettingsFormTableR03(this.protocolTable);
            // A change in the settings form recalculates the sections and, when the norm changed,
            // reloads the section sum-up forms.
            _basicSettingsForm.AnyValueChanged += new EventHandler(OnBasicSettingsChanged);
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;
            ConfigureSumUp();


            this.initialiseControl();
            this.ReloadLang();

            // On a new protocol this builds the three titled sections, so the first
            // RecalculateSumUpForms call finds their title rows and sets the section indices.
            CreateEmptyPost();
            // An empty dictionary with row -1 matches no edited row, so this call only scans the
            // grid, fills the result lists and refreshes the forms for the section of the current
            // cell, if there is one.
            RecalculateSumUpForms(-1, new Dictionary<string, object>());





            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Visible = false;
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");

            // wczytanie sumupfirmow z bazy danych

            sumUpLoad(_sumUpFormBottom);
            // Section forms are loaded from keys prefixed area1 to area3, the prefixes Zamknij
            // uses when saving them.
            sumUpLoad(_area1SumUpForm, "area1");
            sumUpLoad(_area2SumUpForm, "area2");
            sumUpLoad(_area3SumUpForm, "area3");




            // The blank layout has three title rows plus one requested row per section, so more
            // rows show that readings were added. Row 1 then becomes the current row, in TAB_Em.
            if (this.dataGridView.Rows.Count > 6)
            {
                this.dataGridView.Rows[1].Selected = true;
                this.dataGridView.CurrentCell = this.dataGridView["TAB_Em", 1];

                // Int32.MaxValue stands for no edited row, so CalculateValues pushes its verdict
                // only to the current cell's row. The RecalculateSumUpForms call that follows
                // recomputes the section holding that row and refreshes all four forms.
                CalculateValues(this._resultsOfFirstArea, 1, int.MaxValue);
                CalculateValues(this._resultsOfSecondArea, 2, int.MaxValue);
                CalculateValues(this._resultsOfThirdArea, 3, int.MaxValue);
                RecalculateSumUpForms(-1, new Dictionary<string, object>());
            }

            // gdy plik został zaimportowany ze starszej wersji programu
            // lampy które do tej pory były w 3 sekcji zostaną przeniesione do 2 sekcji aby 
            // móc poprawnie wyliczyć wymagane wartości U0 i Emin / Emin
            if (indexOfSecoundArea > indexOfThirdArea)
            {
                // wskakuje tutaj tylko gdy załaduje wszystkie pomiary !
                indexOfThirdArea = Int32.MaxValue;
                // indexOfSecoundArea exceeds indexOfThirdArea when, for example, no row carries
                // the third title: the scan never updates indexOfThirdArea, so it keeps the 0 set
                // above. With Int32.MaxValue every row after the second title falls inside the
                // second section's ranges, and the ImportedOld flag is saved in the protocol
                // settings.
                Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ImportedOld", "true");
            }
            // Taken after the forms are loaded, so that only later norm changes trigger the reload
            // in OnBasicSettingsChanged.
            normId = this._basicSettingsForm.getNorm();
            this._basicSettingsForm.hideLabel();

        }

        /// <summary>
        /// Appends one section title row, both to the protocol table and to the grid, so that the
        /// two keep the same number of rows.
        /// </summary>
        private void AddDataGridSection(String sectionName)
        {
            Dictionary<string, object> _dataRow = new Dictionary<string, object>();
            _dataRow.Add(protocolTable.SpecyficzneKolumny.ColumnSymbol, "");
            _dataRow.Add(protocolTable.SpecyficzneKolumny.ColumnTitleText, sectionName);
            // DictionaryForTitleRowOnEnd turns the symbol and title pair into a full title-row
            // dictionary. The title text has to match the area title strings exactly, because
            // RecalculateSumUpForms finds section boundaries by comparing the text in grid column
            // 10 with them.
            Dictionary<string, object> dataRow = protocolTable.DictionaryForTitleRowOnEnd(_dataRow);
            string tytul = dataRow[protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
            protocolTable.AddDataRowToEnd(dataRow);
            protocolTable.ReLoadRow();
            dataGridView.Rows.Add(1);
        }

        /// <summary>
        /// Metoda generuje pusta tabele do aupełniania wartościami
        /// Używana podczas towrzenia nowego pomiaru R03
        /// </summary>
        private void CreateEmptyPost()
        {
            // Runs only on an empty grid, so a protocol reopened with saved rows keeps them.
            if (this.dataGridView.Rows.Count == 0)
            {


                this.AddDataGridSection((Program.interfaceLang.ReadString("tableR03Form", "area1Title", "!!!")));
                this.AddNewDataRowInEndTable(1);
                this.AddDataGridSection((Program.interfaceLang.ReadString("tableR03Form", "area2Title", "!!!")));
                this.AddNewDataRowInEndTable(1);
                this.AddDataGridSection((Program.interfaceLang.ReadString("tableR03Form", "area3Title", "!!!")));
                this.AddNewDataRowInEndTable(1);
                // Records the freshly built layout as an undo point.
                Program.protokol.UNDOSaveAllPoint();
            }

        }

        // dodaje nowy wiersz na końcu sekcji, w której znajduje się aktualna komórka
        public override void AddNewDataRowInEndTable(int count)
        {

            // Adds the new rows after the last row of the section that holds the current cell.
            // With titles at rows 0, 3 and 6 in a 9-row grid, a current row of 2 inserts after row
            // 2, a current row of 4 inserts after row 5, and a current row of 7 inserts after row
            // 8.
            int currentRowIndex = 0;
            // Without a current cell the base method appends a single row, whatever count was
            // asked for.
            if (dataGridView.CurrentCell != null)
            {

                currentRowIndex = dataGridView.CurrentCell.RowIndex;


                if (currentRowIndex >= this.indexOfFirstArea && currentRowIndex < this.indexOfSecoundArea)
                {
                    // For the first section the current cell also moves to TAB_Em on that last
                    // row.
                    currentRowIndex = this.indexOfSecoundArea - 1;
                    dataGridView.CurrentCell = dataGridView["TAB_Em", currentRowIndex];
                }
                else if (currentRowIndex >= this.indexOfSecoundArea && currentRowIndex < this.indexOfThirdArea)
                {
                    currentRowIndex = this.indexOfThirdArea - 1;
                }

                else currentRowIndex = this.dataGridView.Rows.Count - 1;
                base.AddNewDataRowAfterAreaRow(count, currentRowIndex);

            }
            else base.AddNewDataRowInEndTable(1);

        }

        /// <summary>
        /// Inserts count rows one at a time through the base AddNewDataRowBeforeAreaRow, each
        /// before the row the current cell is on at that moment; a current cell is required.
        /// </summary>
        public override void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane, Boolean danePredefiniowaneIsMain)
        {
            for (int i = 0; i < count; i++)
            {
                base.AddNewDataRowBeforeAreaRow(1, dataGridView.CurrentCell.RowIndex);
            }
            return;
        }

        /// <summary>
        /// Deletes the selected rows from the grid and the protocol table, leaves title rows in
        /// place, recalculates the table, and puts the current cell back at the same column, or at
        /// the last row if that row no longer exists.
        /// </summary>
        public override void DeleteRows()
        {

            if (dataGridView.CurrentCell == null) return;
            this.Cursor = Cursors.WaitCursor;
            this.dataGridView.SuspendLayout();
            Point position = new Point(dataGridView.CurrentCell.ColumnIndex, dataGridView.CurrentCell.RowIndex);
            List<DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza> tablica = selectedTABk_1_IDAndRowTyp();


            List<DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza> tablica2 = new List<DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza>();

            foreach (DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza currentParaIdTypWiersza in tablica)
            {
                // Title rows are dropped from the selection: the section boundaries are found by
                // their text, so deleting one would merge two sections.
                if (currentParaIdTypWiersza.typ != DastawcyDanych.Protocol.Table.ProtocolTableBase.rowType.TitleRow)
                {
                    tablica2.Add(currentParaIdTypWiersza);
                }
            }

            // If only title rows were selected, layout and cursor are restored and nothing is
            // deleted.
            if (tablica2.Count == 0)
            {
                dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
                return;
            }

            string undoOpis = Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows");




            // Grid rows are removed from the end of the list backwards, so when the list is
            // ordered by row, removing one row does not shift the indices of rows still to be
            // removed.
            for (int j = tablica2.Count - 1; j > -1; j--)
            {
                dataGridView.Rows.RemoveAt(tablica2[j].rowIndex);
            }
            // The same list goes to the protocol table with a localized undo description, after
            // which its rows are reloaded and all fields recalculated with row -1.
            protocolTable.DeleteRows(tablica2, null, undoOpis);
            protocolTable.ReLoadRow();
            protocolTable.CalculateField(-1, new Dictionary<string, object>());





            // Example: deleting rows 7 and 8 of a 9-row grid while on row 8 leaves 7 rows, so the
            // current cell moves to row 6.
            if (position.Y > dataGridView.Rows.Count - 1)
            {
                position.Y = dataGridView.Rows.Count - 1;
            }
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.UpdateRowHeightInfo(0, true);
                dataGridView.CurrentCell = dataGridView.Rows[position.Y].Cells[position.X];
            }
            dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Obsługa zdarzenia w dialogu parametrów pomiaru 
        /// jeżeli jest zmieniana norma ponownie ładuje aper i basic settins
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            // Recalculates the sections on every change. When the norm differs from normId, the
            // section forms are also reloaded from the saved settings, which under a PN-G norm
            // resets their combo boxes, and normId is updated.
            if (normId != (sender as BasicMeasurementSettingsFormTableR03).getNorm())
            {

                RecalculateSumUpForms(-1, new Dictionary<string, object>());
                sumUpLoad(_area1SumUpForm, "area1");
                sumUpLoad(_area2SumUpForm, "area2");
                sumUpLoad(_area3SumUpForm, "area3");
                normId = (sender as BasicMeasurementSettingsFormTableR03).getNorm();
            }
            else
            {
                RecalculateSumUpForms(-1, new Dictionary<string, object>());
            }

            // Places the three section forms and the bottom form in the settings form again with
            // the same arguments as ConfigureSumUp, after any reload.
            _basicSettingsForm.addtoRequPanel(_area1SumUpForm, 0, 2);
            _basicSettingsForm.addtoRequPanel(_area2SumUpForm, 2, 1);
            _basicSettingsForm.addtoRequPanel(_area3SumUpForm, 3, 1);
            _basicSettingsForm.addTest(_sumUpFormBottom);

        }

        /// <summary>
        /// Oblicza i przypisuje wartości formularzów
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="data"></param>       
        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
        {

            // Rebuilds the three result lists from the grid, optionally swaps in a value being
            // edited, and recomputes the section of the current cell. Row -1 with an empty
            // dictionary means no edit, only a rescan and refresh.
            this._resultsOfFirstArea = new List<string>();
            this._resultsOfSecondArea = new List<string>();
            this._resultsOfThirdArea = new List<string>();
            List<string> _resultsOfImport = new List<string>();
            int area = 0;

            foreach (DataGridViewRow currentRow in dataGridView.Rows)
            {

                // Column 10 holds the title text. A title row switches the current section and
                // records its index; rows before the first title stay in section 0 and are not
                // collected. Example: rows title1, 250, title2, empty, title3, 310 give [250], []
                // and [310], with indices 0, 2 and 4.
                string tit = currentRow.Cells[10].Value.ToString();
                if (currentRow.Cells[10].Value.ToString().Equals(Program.interfaceLang.ReadString("tableR03Form", "area3Title", "")))
                {
                    area = 3;
                    this.indexOfThirdArea = currentRow.Index;
                }
                else if (currentRow.Cells[10].Value.ToString().Equals(Program.interfaceLang.ReadString("tableR03Form", "area2Title", "")))
                {
                    area = 2;
                    this.indexOfSecoundArea = currentRow.Index;
                }
                else if (currentRow.Cells[10].Value.ToString().Equals(Program.interfaceLang.ReadString("tableR03Form", "area1Title", "")))
                {
                    area = 1;
                    this.indexOfFirstArea = currentRow.Index;

                }
                // Empty cells and cells holding a single space are not treated as readings.
                if (currentRow.Cells["TAB_EM"].Value.ToString() != "" && currentRow.Cells["TAB_EM"].Value.ToString() != " ")
                {
                    switch (area)
                    {
                        case 1:
                            this._resultsOfFirstArea.Add(currentRow.Cells["TAB_EM"].Value.ToString());
                            break;
                        case 2:
                            this._resultsOfSecondArea.Add(currentRow.Cells["TAB_EM"].Value.ToString());
                            break;
                        case 3:
                            this._resultsOfThirdArea.Add(currentRow.Cells["TAB_EM"].Value.ToString());
                            break;
                        default: break;
                    }
                }
            }



            if (data != null)
            {
                //aktualizacja wartości wyliczanych przez dołączenie aktualnej wartości E[i]
                //jako wartości nie odczytanej jeszcze z głównej tabeli.                
                if (rowIndex > this.indexOfFirstArea && rowIndex < this.indexOfSecoundArea && data.ContainsKey("TAB_Em"))
                {
                    // The old reading still shown in the edited grid row is dropped. Remove takes
                    // out the first equal string, which has the same effect on the sum and the
                    // minimum; an empty old reading is not in the list, so nothing is dropped. The
                    // new value is appended at the end, since order doesn't matter for the average
                    // or the minimum. If the row cannot be read, the catch only appends.
                    try
                    {
                        this._resultsOfFirstArea.Remove(dataGridView.Rows[rowIndex].Cells["TAB_EM"].Value.ToString());
                        this._resultsOfFirstArea.Add(data["TAB_Em"].ToString());
                    }
                    catch { this._resultsOfFirstArea.Add(data["TAB_Em"].ToString()); };
                }
                else if (rowIndex > this.indexOfSecoundArea && rowIndex < this.indexOfThirdArea && data.ContainsKey("TAB_Em"))
                {
                    try
                    {
                        this._resultsOfSecondArea.Remove(dataGridView.Rows[rowIndex].Cells["TAB_EM"].Value.ToString());
                        this._resultsOfSecondArea.Add(data["TAB_Em"].ToString());
                    }
                    catch { this._resultsOfSecondArea.Add(data["TAB_Em"].ToString()); }
                }
                else if (rowIndex > this.indexOfThirdArea && data.ContainsKey("TAB_Em"))
                {
                    try
                    {
                        this._resultsOfThirdArea.Remove(dataGridView.Rows[rowIndex].Cells["TAB_EM"].Value.ToString());
                        this._resultsOfThirdArea.Add(data["TAB_Em"].ToString());
                    }
                    catch { this._resultsOfThirdArea.Add(data["TAB_Em"].ToString()); }
                }
                //obliczanie wartości, wykonywane tylko w przypadku gdy funkcja wywoływana jest do uaktualnienia wartości U0 i Emin/Emax
                if ((!data.ContainsKey("TAB_Evaluate")))
                {
                    // The section is picked from the current cell, not from rowIndex. An empty
                    // list skips CalculateValues, so that section keeps the results of its last
                    // calculation.
                    if (dataGridView.CurrentCell != null)
                    {



                        if (dataGridView.CurrentCell.RowIndex >= this.indexOfFirstArea && dataGridView.CurrentCell.RowIndex < this.indexOfSecoundArea)
                        {
                            if (this._resultsOfFirstArea.Count != 0)
                                CalculateValues(this._resultsOfFirstArea, 1, rowIndex);
                        }
                        else if (dataGridView.CurrentCell.RowIndex >= this.indexOfSecoundArea && dataGridView.CurrentCell.RowIndex < this.indexOfThirdArea)
                        {
                            if (this._resultsOfSecondArea.Count != 0)
                                CalculateValues(this._resultsOfSecondArea, 2, rowIndex);
                        }
                        else if (dataGridView.CurrentCell.RowIndex >= this.indexOfThirdArea && dataGridView.CurrentCell.RowIndex < this.dataGridView.Rows.Count)
                        {
                            if (this._resultsOfThirdArea.Count != 0)
                                CalculateValues(this._resultsOfThirdArea, 3, rowIndex);
                        }
                        // The bottom form is refreshed first and the sections after it; each
                        // section's evaluate handler re-runs the bottom verdict, so the bottom
                        // ends up reflecting all three flags.
                        _sumUpFormBottom.RecalculateSumUp();
                        _area3SumUpForm.RecalculateSumUp();
                        _area2SumUpForm.RecalculateSumUp();
                        _area1SumUpForm.RecalculateSumUp();

                    }
                }
            }
            // The settings form always receives the first section's average, whichever section was
            // recalculated.
            _basicSettingsForm.UpdateRequiredValueLayoutPanel(this._firstAreaAverage);

        }

        /// <summary>
        /// Konfiguracja formularzy sumUp
        /// </summary>
        private void ConfigureSumUp()
        {
            // lewa sumup na dole
            _sumUpFormBottom = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
            _sumUpFormBottom.Dock = DockStyle.None;
            // The bottom form is passed to the base class through sumUpControlBottom with a white
            // background.
            this.sumUpControlBottom = _sumUpFormBottom;
            sumUpControlBottom.BackColor = Color.White;

            // sumup dla sekcji
            _area1SumUpForm = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "Area1SumUp", false);
            _area2SumUpForm = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "Area2SumUp", true);
            _area3SumUpForm = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "Area3SumUp", true);
            // The settings tags are TypProtokolu followed by Area1SumUp, Area2SumUp or Area3SumUp.
            // _areaSumUpForm_AnyValueChanged tells the forms apart by comparing these tags with
            // TableR03Area1SumUp and its siblings, so it only dispatches when TypProtokolu renders
            // as TableR03.
            _area1SumUpForm.AnyValueChanged += new EventHandler(_areaSumUpForm_AnyValueChanged);
            _area2SumUpForm.AnyValueChanged += new EventHandler(_areaSumUpForm_AnyValueChanged);
            _area3SumUpForm.AnyValueChanged += new EventHandler(_areaSumUpForm_AnyValueChanged);
            _area1SumUpForm.Dock = DockStyle.None;
            _area2SumUpForm.Dock = DockStyle.None;
            _area3SumUpForm.Dock = DockStyle.None;

            _area1SumUpForm.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _area2SumUpForm.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _area3SumUpForm.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _topHeaderLayout = new Fennevia.KontrolkiGlowne.sumUp.HeaderLayout(protocolTable);
            _topHeaderLayout.Area1SumUpForm = _area1SumUpForm;
            _topHeaderLayout.Area2SumUpForm = _area2SumUpForm;
            _topHeaderLayout.Area3SumUpForm = _area3SumUpForm;

            _topHeaderLayout.Dock = DockStyle.None;
            _topHeaderLayout.Anchor = AnchorStyles.Top| AnchorStyles.Left;
            _topHeaderLayout.BackColor = Color.White;
            // This needs _basicSettingsForm to exist already, which the ID constructor ensures by
            // creating it first.
            _basicSettingsForm.addtoRequPanel(_area1SumUpForm, 0, 2);
            _basicSettingsForm.addtoRequPanel(_area2SumUpForm, 2, 1);
            _basicSettingsForm.addtoRequPanel(_area3SumUpForm, 3, 1);
            _basicSettingsForm.addTest(_sumUpFormBottom);
            
            sumUpGroupBox.Visible = false;

            // Handlers are wired last, once all four forms exist.
            AssignCalculationRules();
        }

        private void _areaSumUpForm_AnyValueChanged(object sender, EventArgs e)
        {
            // Looks through entities 2 to 4 for one showing the ComboBoxDescription_2 text; if
            // none does, the index ends at 5. The chosen entity is only passed on as the sender,
            // and the area evaluate handlers read the form fields directly.
            int areaEvaluateFormIndex = 2;
            for (; areaEvaluateFormIndex < 5; areaEvaluateFormIndex++)
            {
                if ((sender as Fennevia.KontrolkiGlowne.sumUp.SumUpForm).SumUpEntitiesCollection[areaEvaluateFormIndex].Value.Equals(Program.interfaceLang.ReadString("TableR03Area1SumUp", "ComboBoxDescription_2", "")))
                {
                    break;
                }

            }


            // Dispatches to the evaluate handler of the section whose form raised the change.
            if ((sender as Fennevia.KontrolkiGlowne.sumUp.SumUpForm).getSettingsTag().Equals("TableR03Area1SumUp"))
            {
                OnROW_EvaluateCalculation1((sender as Fennevia.KontrolkiGlowne.sumUp.SumUpForm).SumUpEntitiesCollection[areaEvaluateFormIndex], EventArgs.Empty);
            }
            else if ((sender as Fennevia.KontrolkiGlowne.sumUp.SumUpForm).getSettingsTag().Equals("TableR03Area2SumUp"))
            {
                OnROW_EvaluateCalculation2((sender as Fennevia.KontrolkiGlowne.sumUp.SumUpForm).SumUpEntitiesCollection[areaEvaluateFormIndex], EventArgs.Empty);
            }
            else if ((sender as Fennevia.KontrolkiGlowne.sumUp.SumUpForm).getSettingsTag().Equals("TableR03Area3SumUp"))
            {

                OnROW_EvaluateCalculation3((sender as Fennevia.KontrolkiGlowne.sumUp.SumUpForm).SumUpEntitiesCollection[areaEvaluateFormIndex], EventArgs.Empty);

            }
        }

        private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Dostosuj Trigger-y dla ostatnich wierszy dla Formularza sumUp(Kontrolka)
        /// </summary>
        private void AssignCalculationRules()
        {

            // Each handler is attached to the entity with the matching ControlName; entities with
            // other names get none. The bottom form's average and Uy handlers have empty bodies,
            // so among its entities only the verdict changes.
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm f in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (f.ControlName)
                {
                    case "ROW_AverageE":
                        f.UpdateEventHandler += new EventHandler(OnROW_AverageECalculation);
                        break;
                    case "ROW_Uy":
                        f.UpdateEventHandler += new EventHandler(OnROW_UyCalculation);
                        break;
                    case "ROW_Evaluate":
                        f.UpdateEventHandler += new EventHandler(OnROW_EvaluateCalculation);
                        break;
                }
            }

            // Each section form maps the names to the handlers of its own section, so every
            // handler reads only its section's fields.
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm f in _area3SumUpForm.SumUpEntitiesCollection)
            {
                switch (f.ControlName)
                {
                    case "ROW_AverageE":
                        f.UpdateEventHandler += new EventHandler(OnROW_AverageECalculation3);
                        break;
                    case "ROW_Uy":
                        f.UpdateEventHandler += new EventHandler(OnROW_UyCalculation3);
                        break;
                    case "ROW_UGR":
                        f.UpdateEventHandler += new EventHandler(OnROW_UGRCalculation3);
                        break;
                    case "ROW_Ra":
                        f.UpdateEventHandler += new EventHandler(OnROW_RACalculation3);
                        break;
                    case "ROW_LumOpr":
                        f.UpdateEventHandler += new EventHandler(OnROW_LumOprCalculation3);
                        break;
                    case "ROW_Evaluate":
                        f.UpdateEventHandler += new EventHandler(OnROW_EvaluateCalculation3);
                        break;
                }
            }
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm f in _area2SumUpForm.SumUpEntitiesCollection)
            {
                switch (f.ControlName)
                {
                    case "ROW_AverageE":
                        f.UpdateEventHandler += new EventHandler(OnROW_AverageECalculation2);
                        break;
                    case "ROW_Uy":
                        f.UpdateEventHandler += new EventHandler(OnROW_UyCalculation2);
                        break;
                    case "ROW_UGR":
                        f.UpdateEventHandler += new EventHandler(OnROW_UGRCalculation2);
                        break;
                    case "ROW_Ra":
                        f.UpdateEventHandler += new EventHandler(OnROW_RACalculation2);
                        break;
                    case "ROW_LumOpr":
                        f.UpdateEventHandler += new EventHandler(OnROW_LumOprCalculation2);
                        break;
                    case "ROW_Evaluate":
                        f.UpdateEventHandler += new EventHandler(OnROW_EvaluateCalculation2);
                        break;
                }
            }
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm f in _area1SumUpForm.SumUpEntitiesCollection)
            {
                switch (f.ControlName)
                {
                    case "ROW_AverageE":
                        f.UpdateEventHandler += new EventHandler(OnROW_AverageECalculation1);
                        break;
                    case "ROW_Uy":
                        f.UpdateEventHandler += new EventHandler(OnROW_UyCalculation1);
                        break;
                    case "ROW_UGR":
                        f.UpdateEventHandler += new EventHandler(OnROW_UGRCalculation1);
                        break;
                    case "ROW_Ra":
                        f.UpdateEventHandler += new EventHandler(OnROW_RACalculation1);
                        break;
                    case "ROW_LumOpr":
                        f.UpdateEventHandler += new EventHandler(OnROW_LumOprCalculation1);
                        break;
                    case "ROW_Evaluate":
                        f.UpdateEventHandler += new EventHandler(OnROW_EvaluateCalculation1);
                        break;
                }
            }
        }

        /// <summary>
        /// Recomputes the first two sections from the lists of the last scan, with no edited row,
        /// so each verdict is pushed only to the current cell's row.
        /// </summary>
        public void CalculateValues()
        {
            CalculateValues(this._resultsOfFirstArea, 1, Int32.MaxValue);
            CalculateValues(this._resultsOfSecondArea, 2, Int32.MaxValue);
        }

        /// <summary>
        /// Works out the average and the lowest-over-average ratio for one section, stores them in
        /// that section's fields, sets _mark, and writes TAB_Evaluate as 1 on a pass or 4 on a fail
        /// to the edited row and to the current row.
        /// </summary>
        private void CalculateValues(List<string> _results, int area, int rowIndex)
        {
            double avg, minOverAvg;
            RequiredTripleValueCondition avgRequVal = null;
            RequiredTripleValueCondition minOverAvgReqVal = null;
            // If several conditions share a tag, the last one in the collection is used.
            foreach (RequiredTripleValueCondition single in _basicSettingsForm.RequiredValuesCollection)
            {
                if (single.TagName == "ROW_AverageE")
                {

                    avgRequVal = single;
                }
                if (single.TagName == "ROW_Uy")
                {

                    minOverAvgReqVal = single;
                }
            }
            double tempDouble, tempDoubleAvgSum;
            double tempDoubleMin;




            tempDoubleMin = 0;
            tempDoubleAvgSum = 0;
            tempDouble = 0;
            // Starting at positive infinity lets the first parsed reading become the minimum.
            tempDoubleMin = Double.PositiveInfinity;
            int countElements = _results.Count;

            foreach (string res in _results)
            {
                // Readings are parsed with the current culture; a text that does not parse is left
                // out of both the sum and the count.
                if (Double.TryParse(res.ToString(), out tempDouble))
                {
                    if (tempDouble <= tempDoubleMin) tempDoubleMin = tempDouble;
                    tempDoubleAvgSum += tempDouble;
                }
                else countElements--;
            }



            // An empty list, or a list in which nothing parses, gives NaN for both values.
            if (countElements <= 0)
            {
                avg = Double.NaN;
                minOverAvg = Double.NaN;

            }
            else
            {
                avg = tempDoubleAvgSum / countElements;
                // Example: readings 300, 200 and 400 give a sum of 900, a count of 3, an average
                // of 300 and a ratio of 200 / 300 = 0.667. If every reading is 0, the ratio is 0 /
                // 0, which is NaN.
                minOverAvg = tempDoubleMin / avg;
            }



            Boolean IsCorrect = true;
            // With either condition missing the section counts as failed.
            if (avgRequVal != null && minOverAvgReqVal != null)
            {
                if (avgRequVal.IsCorrect(avg) && minOverAvgReqVal.IsCorrect(minOverAvg) && IsCorrect)
                {
                    _mark = true;
                }
                else _mark = false;
            }
            else _mark = false;

            // Areas other than 1 to 3 store nothing, though _mark is still set.
            switch (area)
            {
                case 1:
                    _firstAreaAverage = avg;
                    _firstAreaMinimalOverAverage = minOverAvg;


                    break;
                case 2:
                    _secondAreaAverage = avg;
                    _secondAreaMinimalOverAverage = minOverAvg;
                    break;
                case 3:
                    _thirdAreaAverage = avg;
                    _thirdAreaMinimalOverAverage = minOverAvg;
                    break;
            }


            // Any exception from pushing the values is swallowed, so the averages are kept even if
            // the grid is not updated.
            try
            {
                // Row -1 and Int32.MaxValue both mean no edited row and are left out.
                if (_mark && rowIndex > -1 && rowIndex < Int32.MaxValue)
                { protocolTable.ValuePush(rowIndex, "TAB_Evaluate", "1"); }
                else if (!_mark && rowIndex > -1 && rowIndex < Int32.MaxValue)
                { protocolTable.ValuePush(rowIndex, "TAB_Evaluate", "4"); }



                // The current row receives the same code, so after an edit the verdict can land on
                // two rows.
                if (_mark && dataGridView.CurrentCell != null)
                { protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, "TAB_Evaluate", "1"); }
                else if (!_mark && dataGridView.CurrentCell != null)
                {
                    protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, "TAB_Evaluate", "4");
                }
            }
            catch { }



        }

        private void OnROW_AverageECalculation(object sender, EventArgs args)
        {
        }

        private void OnROW_UyCalculation(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Sets the bottom form's last entity to the overall verdict: Index1 with the pass colour
        /// when all three section flags are true, Index2 otherwise.
        /// </summary>
        private void OnROW_EvaluateCalculation(object sender, EventArgs args)
        {
            int lastRow = _sumUpFormBottom.SumUpEntitiesCollection.Count - 1;
            ColorConverter colorConverter;
            if (areaTest.IndexOf(false) == -1)
            {
                _sumUpFormBottom.SumUpEntitiesCollection[lastRow].Value = Program.interfaceLang.ReadString("Evaluate", "Index1", "");
                colorConverter = new ColorConverter();
                _sumUpFormBottom.SumUpEntitiesCollection[lastRow].BackColor = (Color)colorConverter.ConvertFromString("#B4EEB4");
                colorConverter = null;
            }
            else
            {
                _sumUpFormBottom.SumUpEntitiesCollection[lastRow].Value = Program.interfaceLang.ReadString("Evaluate", "Index2", "");
                // On a fail with six rows or fewer, the background keeps whatever colour it had
                // before.
                if (dataGridView.Rows.Count > 6)     //Korekta dla formatki (czerwony na neutralny) gdy nie ma lamp w sekcjach
                {
                    colorConverter = new ColorConverter();
                    _sumUpFormBottom.SumUpEntitiesCollection[lastRow].BackColor = (Color)colorConverter.ConvertFromString("#FF8C69");
                    colorConverter = null;
                }
            }
        }

        private void OnROW_UGRCalculation(object sender, EventArgs args)
        {
        }

        private void OnROW_RACalculation(object sender, EventArgs args)
        {
        }

        private void OnROW_LumOprCalculation(object sender, EventArgs args)
        {


        }
        /*Rozdział III   –   Obliczenia pomiarowe dla sekcji z wykorzystaniem własnych informacji:
         * wiersz pierwszy ustawienia wyliczenia wartości lokalnych dla sekcji 1
         * metoda dostosowana oddzielnie dla każdej sekcji (sekcja = row area) 
         * */
        private void OnROW_AverageECalculation1(object sender, EventArgs args)
        {

            // Shows the average in fixed-point format with the culture's default decimal digits,
            // or a single space when it is NaN.
            if (!Double.IsNaN(this._firstAreaAverage))
            {
                //aktualizacja zmiennych
                (sender as ValueSumUpEntityForm).Value = this._firstAreaAverage.ToString("F");
            }
            else { (sender as ValueSumUpEntityForm).Value = " "; }
        }

        private void OnROW_UyCalculation1(object sender, EventArgs args)
        {

            // Same formatting for the ratio; NaN, for example from an all-zero section, shows a
            // single space.
            if (!Double.IsNaN(this._firstAreaMinimalOverAverage))
            {
                (sender as ValueSumUpEntityForm).Value = this._firstAreaMinimalOverAverage.ToString("F");
            }

            else { (sender as ValueSumUpEntityForm).Value = " "; }
        }

        /// <summary>
        /// Decides the first section's verdict: it fails if any of entities 0 to 4 shows the
        /// ComboBoxDescription_2 text, if a required condition is missing, or if the average or the
        /// ratio is rejected for section 1.
        /// </summary>
        private void OnROW_EvaluateCalculation1(object sender, EventArgs args)
        {
            int evaluateIndex = 0;
            bool externalSuccess = true;

            RequiredTripleValueCondition avgRequVal = null;
            RequiredTripleValueCondition minOverAvgReqVal = null;

            // The conditions are read from the settings form's _requiredValuesCollection field.
            foreach (RequiredTripleValueCondition single in _basicSettingsForm._requiredValuesCollection)
            {
                if (single.TagName == "ROW_AverageE")
                {

                    avgRequVal = single;
                }
                if (single.TagName == "ROW_Uy")
                {

                    minOverAvgReqVal = single;
                }
            }
            // The comparison text comes from the TableR03Area1SumUp language section; the other
            // two sections compare with the same text.
            for (evaluateIndex = 0; evaluateIndex < 5; evaluateIndex++)
            {
                if (this._area1SumUpForm.SumUpEntitiesCollection[evaluateIndex].Value.Equals(Program.interfaceLang.ReadString("TableR03Area1SumUp", "ComboBoxDescription_2", "")))
                {
                    externalSuccess = false;
                    break;
                }
            }
            if (minOverAvgReqVal != null && avgRequVal != null)
            {
                if (!avgRequVal.IsCorrect(_firstAreaAverage, 1)) externalSuccess = false;
                if (!minOverAvgReqVal.IsCorrect(_firstAreaMinimalOverAverage, 1)) externalSuccess = false;
            }
            else
            {
                externalSuccess = false;
            }

            // The flag is stored before the verdict is shown, so the bottom verdict called next
            // already sees it.
            this.areaTest[0] = externalSuccess;

            // Both branches write the section's verdict to its last entity and then re-run the
            // bottom verdict.
            if (!externalSuccess)
            {
                this._area1SumUpForm.SumUpEntitiesCollection[this._area1SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index2", "");
                this.OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }
            else
            {
                this._area1SumUpForm.SumUpEntitiesCollection[this._area1SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index1", "");
                this.OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }
        }

        private void OnROW_UGRCalculation1(object sender, EventArgs args)
        {

        }

        private void OnROW_RACalculation1(object sender, EventArgs args)
        {

        }

        private void OnROW_LumOprCalculation1(object sender, EventArgs args)
        {

        }
        /*Rozdzial III   –   Obliczenia pomiarowe dla sekcji z wykorzystaniem własnych informacji:
         * wiersz drugi ustawienia wyliczenia wartości lokalnych dla sekcji 2
         * metoda dostosowana oddzielnie dla każdej sekcji(sekcja = row area)
         */
        private void OnROW_AverageECalculation2(object sender, EventArgs args)
        {
            if (!Double.IsNaN(_secondAreaAverage))
            {
                (sender as ValueSumUpEntityForm).Value = _secondAreaAverage.ToString("F");
            }
            else { (sender as ValueSumUpEntityForm).Value = " "; }
        }

        private void OnROW_UyCalculation2(object sender, EventArgs args)
        {
            if (!Double.IsNaN(_secondAreaMinimalOverAverage))
            {

                (sender as ValueSumUpEntityForm).Value = _secondAreaMinimalOverAverage.ToString("F");

            }
            else { (sender as ValueSumUpEntityForm).Value = " "; }

        }

        /// <summary>
        /// Same checks for the second section, with two differences: the ratio goes through the
        /// IsCorrect overload without a section number, and missing conditions do not fail the
        /// section on their own.
        /// </summary>
        private void OnROW_EvaluateCalculation2(object sender, EventArgs args)
        {
            int evaluateIndex = 0;
            Boolean externalSuccess = true;
            RequiredTripleValueCondition avgRequVal = null;
            RequiredTripleValueCondition minOverAvgReqVal = null;

            foreach (RequiredTripleValueCondition single in _basicSettingsForm._requiredValuesCollection)
            {
                if (single.TagName == "ROW_AverageE")
                {

                    avgRequVal = single;
                }
                if (single.TagName == "ROW_Uy")
                {

                    minOverAvgReqVal = single;
                }
            }
            for (evaluateIndex = 0; evaluateIndex < 5; evaluateIndex++)
            {
                if (this._area2SumUpForm.SumUpEntitiesCollection[evaluateIndex].Value.Equals(Program.interfaceLang.ReadString("TableR03Area1SumUp", "ComboBoxDescription_2", "")))
                {
                    externalSuccess = false;
                    break;
                }
            }

            if (minOverAvgReqVal != null && avgRequVal != null)
            {
                if (!avgRequVal.IsCorrect(_secondAreaAverage, 2)) externalSuccess = false;
                if (!minOverAvgReqVal.IsCorrect(_secondAreaMinimalOverAverage)) externalSuccess = false;
            }

            this.areaTest[1] = externalSuccess;

            if (!externalSuccess)
            {
                this._area2SumUpForm.SumUpEntitiesCollection[this._area2SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index2", "");
                this.OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }
            else
            {
                this._area2SumUpForm.SumUpEntitiesCollection[this._area2SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index1", "");
                this.OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }
        }

        private void OnROW_UGRCalculation2(object sender, EventArgs args)
        {
        }

        private void OnROW_RACalculation2(object sender, EventArgs args)
        {


        }

        private void OnROW_LumOprCalculation2(object sender, EventArgs args)
        {


        }
        /*Rozdzial III   –   Obliczenia pomiarowe dla sekcji z wykorzystaniem własnych informacji:
         * wiersz drugi ustawienia wyliczenia wartości lokalnych dla sekcji 3
         * metoda dostosowana oddzielnie dla każdej sekcji(sekcja = row area)
         */
        private void OnROW_AverageECalculation3(object sender, EventArgs args)
        {
            if (!Double.IsNaN(_thirdAreaAverage))
            {
                (sender as ValueSumUpEntityForm).Value = _thirdAreaAverage.ToString("F");
            }
            else { (sender as ValueSumUpEntityForm).Value = " "; }
        }

        private void OnROW_UyCalculation3(object sender, EventArgs args)
        {
            if (!Double.IsNaN(_thirdAreaMinimalOverAverage))
            {

                (sender as ValueSumUpEntityForm).Value = _thirdAreaMinimalOverAverage.ToString("F");
            }

            else { (sender as ValueSumUpEntityForm).Value = " "; }

        }

        /// <summary>
        /// Same checks for the third section as for the first, with section number 3 and the
        /// conditions read through the RequiredValuesCollection property.
        /// </summary>
        private void OnROW_EvaluateCalculation3(object sender, EventArgs args)
        {

            int evaluateIndex = 0;
            Boolean externalSuccess = true;
            RequiredTripleValueCondition avgRequVal = null;
            RequiredTripleValueCondition minOverAvgReqVal = null;

            foreach (RequiredTripleValueCondition single in _basicSettingsForm.RequiredValuesCollection)
            {
                if (single.TagName == "ROW_AverageE")
                {

                    avgRequVal = single;
                }
                if (single.TagName == "ROW_Uy")
                {

                    minOverAvgReqVal = single;
                }
            }
            for (evaluateIndex = 0; evaluateIndex < 5; evaluateIndex++)
            {
                if (this._area3SumUpForm.SumUpEntitiesCollection[evaluateIndex].Value.Equals(Program.interfaceLang.ReadString("TableR03Area1SumUp", "ComboBoxDescription_2", "")))
                {
                    externalSuccess = false;
                    break;
                }
            }
            if (minOverAvgReqVal != null && avgRequVal != null)
            {
                if (!avgRequVal.IsCorrect(_thirdAreaAverage, 3)) externalSuccess = false;
                if (!minOverAvgReqVal.IsCorrect(_thirdAreaMinimalOverAverage, 3)) externalSuccess = false;
            }
            else
            {
                externalSuccess = false;
            }
            // Flag for the third section, index 2.
            this.areaTest[2] = externalSuccess;
            if (!externalSuccess)
            {
                this._area3SumUpForm.SumUpEntitiesCollection[this._area3SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index2", "");
                this.OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }
            else
            {
                this._area3SumUpForm.SumUpEntitiesCollection[this._area3SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index1", "");
                this.OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }

        }

        private void OnROW_UGRCalculation3(object sender, EventArgs args)
        {

        }

        private void OnROW_RACalculation3(object sender, EventArgs args)
        {


        }

        private void OnROW_LumOprCalculation3(object sender, EventArgs args)
        {


        }
        /*Rozdzial III   –   Zapisywanie wielkości w bazie danych poprzez odpowidenią lokalizacje w systemie
         */
        public override void Zamknij()
        {
            // Removes the print subscription made in the parameterless constructor before anything
            // else runs.
            MainFormClass.print -= new System.EventHandler(MainFormClass_print);

            // Basic settings are saved before the sum-up values.
            this._basicSettingsForm.SaveBasicSettings();

            // A NullReferenceException anywhere below, such as from an entity whose Value is null,
            // silently skips the remaining saves, and the tab still closes. Any other exception is
            // rethrown and the tab stays open.
            try
            {
                //Zabezpieczenie rozwiązuje problem w pomiarach APER i R01
                //jeżeli wartość sumUp nie została ustawiona zostanie zapisany obiekt "null"
                //spowoduje to zwrócenie błędu podczas liczenia wyników "Cannot convert z null to Double32" 
                if (!(this._resultsOfThirdArea.Count <= 0) && !String.IsNullOrEmpty(this._area3SumUpForm.SumUpEntitiesCollection[this._area3SumUpForm.SumUpEntitiesCollection.Count - 1].Value.ToString()))
                {
                    // The stored value repeats the key, then a semicolon, then the value; this is
                    // the form that sumUpLoad strips back to the bare value. The third section's
                    // verdict is written only when that section has readings.
                    Program.protokol.ustawienia.SetCustomControlValue(
                        protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area3" +
                        this._area3SumUpForm.SumUpEntitiesCollection[this._area3SumUpForm.SumUpEntitiesCollection.Count - 1].ControlName,
                        "area3" + this._area3SumUpForm.SumUpEntitiesCollection[this._area3SumUpForm.SumUpEntitiesCollection.Count - 1].ControlName + ";" +
                        this._area3SumUpForm.SumUpEntitiesCollection[this._area3SumUpForm.SumUpEntitiesCollection.Count - 1].Value);
                }

                // The verdict entities of the second and first sections are written whenever their
                // value is not empty.
                ValueSumUpEntityForm lastArea2Item = this._area2SumUpForm.SumUpEntitiesCollection[this._area2SumUpForm.SumUpEntitiesCollection.Count - 1];
                if (!String.IsNullOrEmpty(lastArea2Item.Value.ToString()))
                {
                    Program.protokol.ustawienia.SetCustomControlValue(
                        protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area2" + lastArea2Item.ControlName,
                        "area2" + lastArea2Item.ControlName + ";" + lastArea2Item.Value);
                }

                ValueSumUpEntityForm lastArea1Item = this._area1SumUpForm.SumUpEntitiesCollection[this._area1SumUpForm.SumUpEntitiesCollection.Count - 1];
                if (!String.IsNullOrEmpty(lastArea1Item.Value.ToString()))
                {
                    Program.protokol.ustawienia.SetCustomControlValue(
                        protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area1" + lastArea1Item.ControlName,
                        "area1" + lastArea1Item.ControlName + ";" + lastArea1Item.Value);
                }

                // Bottom entities are saved under their plain ControlName with the bare value, the
                // form read back by the single-argument sumUpLoad.
                foreach (KontrolkiGlowne.sumUp.ValueSumUpEntityForm item in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, item.ControlName, item.Value);
                }

                // Every section entity is then saved in the prefixed form, including the verdict
                // entities written above.
                foreach (KontrolkiGlowne.sumUp.ValueSumUpEntityForm item in _area1SumUpForm.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area1" + item.ControlName, "area1" + item.ControlName + ";" + item.Value);
                }
                foreach (KontrolkiGlowne.sumUp.ValueSumUpEntityForm item in _area2SumUpForm.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area2" + item.ControlName, "area2" + item.ControlName + ";" + item.Value);
                }
                foreach (KontrolkiGlowne.sumUp.ValueSumUpEntityForm item in _area3SumUpForm.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area3" + item.ControlName, "area3" + item.ControlName + ";" + item.Value);
                }


            }
            catch (NullReferenceException) { }
            catch (Exception e) { throw e; }

            // Runs only when no exception other than NullReferenceException left the saves.
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }


        #region Generated Code

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base class
        /// disposes the control.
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
        /// Container for designer components; the Dispose method above checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer-style setup: sets the sizes and headings of the inherited top panel and header
        /// group and the control's own size, inside matching begin-init and suspend-layout pairs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR03Form));
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.Size = new System.Drawing.Size(711, 51);
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("PanelGorny.ValuesPrimary.Image")));
            this.PanelGorny.ValuesSecondary.Heading = "";
            // 
            // kryptonHeaderGroup2
            // 
            this.kryptonHeaderGroup2.Size = new System.Drawing.Size(711, 50);
            this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
            // 
            // tableR03Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR03Form";
            this.Size = new System.Drawing.Size(723, 579);



            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
