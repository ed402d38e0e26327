/*
 * Provides the editing view for an R04 measurement protocol. The grid is split into an area 1
 * section and an area 2 section, each opened by a title row. For each area, RecalculateSumUpForms
 * collects the TAB_EM readings and CalculateValues turns them into an average and a
 * minimum-to-average ratio. Those results are checked against the required conditions from the
 * basic settings form, written back into the edited row as a TAB_Evaluate code, and shown in three
 * sum-up forms: one per area plus a bottom form with the combined verdict. Sum-up values are
 * restored from the protocol's custom control settings on construction and written back in
 * Zamknij, which the print event also triggers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Formularz-tabeli - Podgrupa protokołu, patrz "Td" w normie.
    /// R04
    /// </summary>
    public class tableR04Form : parentTableForm
    {
        /// <summary>
        /// Form holding the combined verdict in its first entity. It is also handed to the base
        /// class as sumUpControlBottom.
        /// </summary>
        private SumUpForm _sumUpFormBottom;
        /// <summary>
        /// Sum-up forms for area 1 and area 2. Their evaluation handlers set the per-area flags in
        /// areaTest.
        /// </summary>
        private SumUpForm _area1SumUpForm;
        private SumUpForm _area2SumUpForm;

        /// <summary>
        /// One pass flag per area. Index 0 is written by OnROW_EvaluateCalculation1 and index 1 by
        /// OnROW_EvaluateCalculation2. The constructor fills the list with false, false, true, so
        /// the combined verdict fails until both areas have been evaluated as passing.
        /// </summary>
        List<bool> areaTest;

        private double _firstAreaAverageE;
        private double _secondAreaAverageE;
        private double _thirdAreaAverageE;
        /// <summary>
        /// Minimum-to-average ratio of each area, stored by CalculateValues. It is NaN when the
        /// area has no parsable reading.
        /// </summary>
        private double _firstAreaMinimalOverAverage;
        private double _secondAreaMinimalOverAverage;
        private double _thirdAreaMinimalOverAverage;
        /// <summary>
        /// Grid index of each section's title row, as found by the scan in RecalculateSumUpForms.
        /// AddNewDataRowInEndTable and the area lookups use these values to decide which area a row
        /// belongs to.
        /// </summary>
        private int indexOfFirstArea = 0;
        private int indexOfSecoundArea = 0;
        private int indexOfThirdArea = 0;

        private BasicMeasurementSettingsFormTableR04 _basicSettingsForm;
        /// <summary>
        /// Norm identifier seen last. OnBasicSettingsChanged compares against it to tell a norm
        /// change apart from any other settings change.
        /// </summary>
        private string normId;
        /// <summary>
        /// Raw TAB_EM strings of each area, rebuilt from the grid on every RecalculateSumUpForms
        /// call.
        /// </summary>
        private List<String> _resultsOfFirstArea;
        private List<String> _resultsOfSecondArea;
        private List<String> _resultsOfThirdArea;
        private HeaderLayout _topHeaderLayout;

        /// <summary>
        /// Average reading of each area, stored by CalculateValues. The area display and evaluation
        /// handlers read these values, and _firstAreaAverage is also passed to the required-value
        /// panel.
        /// </summary>
        private double _firstAreaAverage;
        private double _secondAreaAverage;
        private double _thirdAreaAverage;

        /// <summary>
        /// Result of the last CalculateValues call: true only when both the average and the ratio
        /// met their conditions.
        /// </summary>
        private bool _mark = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Konstruktor wymagany przez designer
        /// </summary>
        public tableR04Form()
        {
            // Shared setup run before the protocol-specific constructor: it hides the save and
            // cancel buttons of the top panel and limits the measurement point filter to receiving
            // points.
            kontrolkaWarunkowOgolnych = null;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = true;
            this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
            Program.mainForm.showHideBtnCalc(true);
        }

        /// <summary>
        /// Konstruktor przyjmujący jako parametr pkotokół do edycji.
        /// </summary>
        /// <param name="TREk_1_ID">protokół R04 do edycji</param>
        public tableR04Form(long TREk_1_ID)
            : this() //wywołanie konstruktora bez parametrów
        {
            // Section indexes start at 0 and stay there until the first RecalculateSumUpForms scan
            // finds the title rows.
            indexOfFirstArea = 0;
            indexOfSecoundArea = 0;
            indexOfThirdArea = 0;
            areaTest = new List<bool>();
            bool[] arrayOfAreaTest = new[] { false, false, true };
            areaTest.AddRange(arrayOfAreaTest);
            // The table model must exist before the settings form and the sum-up forms are built,
            // because both take protocolTable.
            this.protocolTable = new DastawcyDanych.Protocol.Table.ProtocolTableR04(this, TREk_1_ID);

            // Changes to the settings form re-run the evaluation through OnBasicSettingsChanged.
            _basicSettingsForm = new BasicMeasurementSettingsFormTableR04(protocolTable);
            _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;

            // ConfigureSumUp must run after _basicSettingsForm is created, because it places the
            // area forms into that form's required-value panel.
            ConfigureSumUp();
            initialiseControl();
            ReloadLang();
            // A rowIndex of -1 with empty data means no row was edited, so only stored grid values
            // are evaluated.
            RecalculateSumUpForms(-1, new Dictionary<string, object>());

            this.settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            this.basicMeasurementGroupBox.Visible = false;
            this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");

            // Runs after the grid is initialised, so only an empty protocol gets the default
            // sections.
            CreateEmptyPost();
            MainFormClass.print += MainFormClass_print;
            // Stored values are restored here: the bottom form by plain control name, and the area
            // forms with the "area1"/"area2" prefix that Zamknij writes.
            sumUpLoad(_sumUpFormBottom);
            sumUpLoad(_area1SumUpForm, "area1");
            sumUpLoad(_area2SumUpForm, "area2");
            normId = _basicSettingsForm.getNorm();
            // The area change handlers are subscribed only after the stored area values have been
            // loaded.
            _area1SumUpForm.AnyValueChanged += _areaSumUpForm_AnyValueChanged;
            _area2SumUpForm.AnyValueChanged += _areaSumUpForm_AnyValueChanged;
            _basicSettingsForm.hideLabel();
            sumUpGroupBox.Visible = false;
        }

        /// <summary>
        /// Copies the stored custom-control value for this protocol id and type into each entity,
        /// keyed by the entity's ControlName.
        /// </summary>
        void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm valueSumUpE in f.SumUpEntitiesCollection)
            {
                valueSumUpE.Value = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, valueSumUpE.ControlName);
            }
        }

        /// <summary>
        /// When the norm contains "PN-G", only combo entities are set, to the ComboBoxDescription_3
        /// text, and stored values are ignored. Otherwise the stored string
        /// "area1ROW_AverageE;12,50" has the ";", the area prefix and the control name removed,
        /// leaving "12,50". If reading or stripping throws, v stays null: combos then get
        /// ComboBoxDescription_1 and other entities "0,00". The outer catch silently ends the loop
        /// on any other failure.
        /// </summary>
        void sumUpLoad(SumUpForm f, string area)
        {
            try
            {
                foreach (ValueSumUpEntityForm valueSumUpE in f.SumUpEntitiesCollection)
                {
                    if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
                    {
                        try
                        {
                            if (valueSumUpE is ComboBoxSumUpEntityForm)
                            {
                                valueSumUpE.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
                            }
                        }
                        catch
                        { }
                    }
                    else
                    {
                        object v = null;
                        try
                        {
                            v = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, area + valueSumUpE.ControlName).Replace(";", "").Replace(area, "").Replace(valueSumUpE.ControlName, "");
                        }
                        catch
                        { }
                        if (v != null)
                            valueSumUpE.Value = v.ToString();
                        else
                            if (valueSumUpE is ComboBoxSumUpEntityForm)
                            {
                                valueSumUpE.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                            }
                            else
                            {
                                valueSumUpE.Value = "0,00";
                            }
                    }
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// Printing closes the tab, and closing stores the sum-up values through Zamknij.
        /// </summary>
        void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        /// Dodawanie wiersza-belki sekcyjnej z tytułem "sectionName"
        /// </summary>
        /// <param name="sectionName">nazwa sekcji</param>
        private void AddDataGridSection(string sectionName)
        {
            //Dodanie "belki sekcyjnej" na koniec tabeli
            Dictionary<string, object> DicFirstRow = new Dictionary<string, object>();
            // A title row has an empty symbol and carries the section name in the title column.
            // RecalculateSumUpForms later matches this text to find section boundaries.
            DicFirstRow.Add(this.protocolTable.SpecyficzneKolumny.ColumnSymbol, "");
            DicFirstRow.Add(this.protocolTable.SpecyficzneKolumny.ColumnTitleText, sectionName);
            Dictionary<string, object> sectionDictionary = protocolTable.DictionaryForTitleRowOnEnd(DicFirstRow);
            string tytul = sectionDictionary[this.protocolTable.SpecyficzneKolumny.ColumnTitleText].ToString();
            // The row is appended to the model and the model is reloaded. One grid row is then
            // added, keeping the grid row count equal to the model's.
            protocolTable.AddDataRowToEnd(sectionDictionary, null);

            this.protocolTable.ReLoadRow();
            dataGridView.Rows.Add(1);
        }


        /// <summary>
        /// Dodaj pusty posta, jeśli protokół jest nowy (lub pusty)
        /// </summary>
        private void CreateEmptyPost()
        {
            // Only a protocol with no rows gets the default layout: area 1 title, one data row,
            // area 2 title, one data row, four rows in all.
            if (this.dataGridView.Rows.Count == 0)
            {
                // The titles are read from the tableR03Form section with the same keys
                // RecalculateSumUpForms compares against. Changing one side alone would stop the
                // areas being recognised.
                AddDataGridSection(Program.interfaceLang.ReadString("tableR03Form", "area1Title", "!!!"));
                AddNewDataRowInEndTable(1);
                AddDataGridSection(Program.interfaceLang.ReadString("tableR03Form", "area2Title", "!!!"));
                AddNewDataRowInEndTable(1);
                // Records an undo point, so the default layout becomes the base state for undo.
                Program.protokol.UNDOSaveAllPoint();
            }
        }

        /// <summary>
        /// Dodaj nowy wiersz z danymi na koniec tabeli
        /// </summary>
        /// <param name="count">ile wierszy dodać</param>
        public override void AddNewDataRowInEndTable(int count)
        {
            // Picks the row after which new rows go, based on the area of the current cell. With
            // titles at 0 and 3 and the cursor on row 1, rowPlaceHandler becomes 2, so the rows
            // land at the end of area 1. Any other position sends the rows after the grid's last
            // row.
            int rowPlaceHandler = 0;
            try
            {
                rowPlaceHandler = this.dataGridView.CurrentCell.RowIndex;
                if (rowPlaceHandler >= indexOfFirstArea && rowPlaceHandler < indexOfSecoundArea)
                {
                    rowPlaceHandler = indexOfSecoundArea - 1;
                }
                else if (rowPlaceHandler >= indexOfSecoundArea && rowPlaceHandler < indexOfThirdArea)
                {
                    rowPlaceHandler = indexOfThirdArea - 1;
                }
                else
                {
                    rowPlaceHandler = this.dataGridView.Rows.Count - 1;
                }
                base.AddNewDataRowAfterAreaRow(count, rowPlaceHandler);
            }
            catch
            {
                // Reached when there is no current cell or the area insert throws. It adds a
                // single row at the end of the table, whatever count was.
                base.AddNewDataRowInEndTable(1);
            }
        }

        /// <summary>
        /// Dodaj nowy wiersz z danymi przed aktualnym wierszem wskaźnika komórki.
        /// </summary>
        /// <param name="count">Ile wierszy dodać</param>
        /// <param name="danePredefiniowane">Lista słowników z wiersza oraz z nazwami kolumn</param>
        /// <param name="danePredefiniowaneIsMain">Informacja czy dane wprowadzone to dane wiodące</param>
        public override void AddNewDataRowBeforeCurrentRow(int count, List<Dictionary<string, object>> danePredefiniowane, bool danePredefiniowaneIsMain)
        {
            // Inserts count rows one at a time before the current row. The predefined data
            // arguments are not used, and a current cell is required.
            for (int i = 0; i < count; i++)
            {
                base.AddNewDataRowBeforeAreaRow(1, dataGridView.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// Usuwanie zaznaczonych wierszy - jeden lub wiele
        /// </summary>
        public override void DeleteRows()
        {
            if (this.dataGridView.CurrentCell == null)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            this.dataGridView.SuspendLayout();
            //wsp pozycji przed usunieciami
            Point lastPosition = new Point(this.dataGridView.CurrentCell.ColumnIndex, this.dataGridView.CurrentCell.RowIndex);

            // Title rows are dropped from the selection, so section headers, which define the
            // areas, survive any delete.
            List<DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza> listaIdIIndexow = this.selectedTABk_1_IDAndRowTyp();
            List<DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza> listWithoutTitles = new List<DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza>();
            foreach (DastawcyDanych.Protocol.ProtocolClassTableAndElements.paraIdTypWiersza para in listaIdIIndexow)
            {
                if (para.typ != ProtocolTableBase.rowType.TitleRow) listWithoutTitles.Add(para);
            }
            // When only title rows were selected, layout and cursor are restored and nothing is
            // deleted.
            if (listWithoutTitles.Count == 0)
            {
                this.dataGridView.ResumeLayout();
                this.Cursor = Cursors.Default;
                return;
            }

            string nazwaOperacji = Program.interfaceLang.ReadString("Undo", "DeleteRows", "DeleteRows");

            //Usunięcie restu zaznaczeń
            for (int i = listWithoutTitles.Count - 1; i > -1; i--)
            {
                this.dataGridView.Rows.RemoveAt(listWithoutTitles[i].rowIndex);
            }

            // The model delete is labelled with the localized undo name. The model is then
            // reloaded and its computed fields are recalculated for all rows.
            protocolTable.DeleteRows(listWithoutTitles, null, nazwaOperacji);
            this.protocolTable.ReLoadRow();
            protocolTable.CalculateField(-1, new Dictionary<string, object>());
            // Keeps the old row inside the shorter grid. With 5 rows left and the cursor
            // previously on row 6, the cursor moves to row 4.
            if (lastPosition.Y > this.dataGridView.Rows.Count - 1) lastPosition.Y = this.dataGridView.Rows.Count - 1;
            if (this.dataGridView.Rows.Count > 0)
            {
                // The cursor is restored only if any rows remain.
                this.dataGridView.UpdateRowHeightInfo(0, true);
                this.dataGridView.CurrentCell = this.dataGridView.Rows[lastPosition.Y].Cells[lastPosition.X];
            }
            this.dataGridView.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            // A norm change also reloads both area forms, because sumUpLoad fills combos
            // differently for "PN-G" norms. Any other change only recalculates.
            if (normId != (sender as BasicMeasurementSettingsFormTableR04).getNorm())
            {
                RecalculateSumUpForms(-1, new Dictionary<string, object>());
                sumUpLoad(_area1SumUpForm, "area1");
                sumUpLoad(_area2SumUpForm, "area2");
                normId = (sender as BasicMeasurementSettingsFormTableR03).getNorm();
            }
            else
            {
                RecalculateSumUpForms(-1, new Dictionary<string, object>());
            }
            // Puts the sum-up forms back into the settings form's panels after every change, in
            // the same positions ConfigureSumUp used.
            _basicSettingsForm.addtoRequPanel(_area1SumUpForm, 0, 2);
            _basicSettingsForm.addtoRequPanel(_area2SumUpForm, 2, 1);
            _basicSettingsForm.addTest(_sumUpFormBottom);
        }

        /// <summary>
        /// Pomocnicza metoda przeliczająca formy sumUp.
        /// </summary>
        /// <param name="rowIndex">Czy nastąpiła zmiana, jakiego wiersza dotyczy.</param>
        /// <param name="data">Zmienione wartości.</param>
        public void RecalculateSumUpForms(int rowIndex, Dictionary<String, object> data)
        {
            // Lists are rebuilt from scratch on every call, from the grid's current cell values.
            _resultsOfFirstArea = new List<string>();
            _resultsOfSecondArea = new List<string>();
            _resultsOfThirdArea = new List<string>();

            // Stays 0 until the first title row is met, so readings above any title are not
            // collected.
            int area = 0;

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                // Column 10 holds a title row's text. Matching it against the localized titles
                // marks where each area starts and records the title row index.
                if (row.Cells[10].Value.ToString().Equals(Program.interfaceLang.ReadString("tableR03Form", "area2Title", "")))
                {
                    area = 2;
                    indexOfSecoundArea = row.Index;
                }
                else if (row.Cells[10].Value.ToString().Equals(Program.interfaceLang.ReadString("tableR03Form", "area1Title", "")))
                {
                    area = 1;
                    indexOfFirstArea = row.Index;
                }
                // Empty or single-space TAB_EM cells are skipped. Each other value is stored as a
                // string under the area most recently opened by a title row.
                if (row.Cells["TAB_EM"].Value.ToString() != "" && row.Cells["TAB_EM"].Value.ToString() != " ")
                {
                    //numer obszaru
                    switch (area)
                    {
                        case (1):
                            _resultsOfFirstArea.Add(row.Cells["TAB_EM"].Value.ToString());
                            break;
                        case (2):
                            _resultsOfSecondArea.Add(row.Cells["TAB_EM"].Value.ToString());
                            break;
                    }
                }
            }

            // When an edited row inside area 1 brings a new TAB_Em value, the entry at that row's
            // offset in the area is removed and the new value is appended. With the title at 0 and
            // row 3 edited, entry 2 is removed. List.Remove drops the first entry equal to that
            // string. If the offset is out of range, the catch only appends.
            if (rowIndex > indexOfFirstArea && rowIndex < indexOfSecoundArea && data.ContainsKey("TAB_Em"))
            {
                try
                {
                    _resultsOfFirstArea.Remove(_resultsOfFirstArea[rowIndex - indexOfFirstArea - 1]);
                    _resultsOfFirstArea.Add(data["TAB_Em"].ToString());
                }
                catch
                {
                    _resultsOfFirstArea.Add(data["TAB_Em"].ToString());
                }
            }
            else if (rowIndex > indexOfSecoundArea && data.ContainsKey("TAB_Em"))
            {
                try
                {
                    _resultsOfSecondArea.Remove(_resultsOfSecondArea[rowIndex - indexOfSecoundArea - 1]);
                    _resultsOfSecondArea.Add(data["TAB_Em"].ToString());
                }
                catch
                {
                    _resultsOfSecondArea.Add(data["TAB_Em"].ToString());
                }

            }

            // Evaluation is skipped when the change carries TAB_Evaluate, the column that
            // CalculateValues writes.
            if (!data.ContainsKey("TAB_Evaluate"))
            {
                if (dataGridView.CurrentCell != null)
                {
                    // Only the area that holds the current cell is recalculated. The other area
                    // keeps its stored average and ratio.
                    if (dataGridView.CurrentCell.RowIndex >= indexOfFirstArea && dataGridView.CurrentCell.RowIndex < indexOfSecoundArea)
                    {
                        if (_resultsOfFirstArea.Count != 0)
                        {
                            CalculateValues(_resultsOfFirstArea, 1, rowIndex);
                        }
                    }
                    else if (dataGridView.CurrentCell.RowIndex >= indexOfSecoundArea && dataGridView.CurrentCell.RowIndex < dataGridView.Rows.Count)
                    {
                        if (_resultsOfSecondArea.Count != 0)
                        {
                            CalculateValues(_resultsOfSecondArea, 2, rowIndex);
                        }
                    }
                    // Forms are refreshed after the area values are stored, so the calculation
                    // handlers attached in AssignCalculationRules read the new averages.
                    _sumUpFormBottom.RecalculateSumUp();
                    _area2SumUpForm.RecalculateSumUp();
                    _area1SumUpForm.RecalculateSumUp();
                }
            }

            // The required-value panel always receives the area 1 average, whichever area was
            // recalculated.
            _basicSettingsForm.UpdateRequiredValueLayoutPanel(_firstAreaAverage);
        }

        /// <summary>
        /// Pomocnicza metoda konfigurowania formularzy sumującyh.
        /// </summary>
        private void ConfigureSumUp()
        {
            // Najpierw tworzony jest formularz dolny, aby wyznaczyć wartościami szerokość tabelki.
            _sumUpFormBottom = new SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
            // The bottom form fills the sum-up group box.
            sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
            _sumUpFormBottom.Dock = DockStyle.Fill;
            sumUpControlBottom = _sumUpFormBottom;

            // Area forms are named from the protocol type plus an area suffix. They are placed in
            // the settings form's panel, not in the group box.
            _area1SumUpForm = new SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "Area1SumUp", false);
            _area2SumUpForm = new SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "Area2SumUp", true);

            _area1SumUpForm.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            _area2SumUpForm.Anchor = (AnchorStyles.Left | AnchorStyles.Right);

            // Header layout bound to the protocol that holds references to both area forms.
            _topHeaderLayout = new HeaderLayout(protocolTable);
            _topHeaderLayout.Area1SumUpForm = _area1SumUpForm;
            _topHeaderLayout.Area2SumUpForm = _area2SumUpForm;
            _topHeaderLayout.BackColor = System.Drawing.Color.White;
            _topHeaderLayout.Margin = new Padding(0, -5, 0, 0);

            _basicSettingsForm.addtoRequPanel(_area1SumUpForm, 0, 2);
            _basicSettingsForm.addtoRequPanel(_area2SumUpForm, 2, 1);
            _basicSettingsForm.addTest(_sumUpFormBottom);

            // Handlers are attached last, once all three forms exist.
            AssignCalculationRules();
        }

        private void _areaSumUpForm_AnyValueChanged(object sender, EventArgs e)
        {
            // Looks in entities 2 to 4 for the option carrying ComboBoxDescription_2. If none
            // matches, the loop ends at 5, so the form needs at least six entities. The chosen
            // entity is only passed on as sender; the evaluation handlers do not read it.
            int indexWithCombo = 2;
            for (; indexWithCombo < 5; indexWithCombo++)
            {
                if ((sender as SumUpForm).SumUpEntitiesCollection[indexWithCombo].Value.Equals(Program.interfaceLang.ReadString("TableR04Area1SumUp", "ComboBoxDescription_2", "")))
                {
                    break;
                }
            }
            // The form's settings tag selects which area's evaluation runs.
            if ((sender as SumUpForm).getSettingsTag().Equals("TableR04Area1SumUp"))
            {
                OnROW_EvaluateCalculation1((sender as SumUpForm).SumUpEntitiesCollection[indexWithCombo], EventArgs.Empty);
            }
            else if ((sender as SumUpForm).getSettingsTag().Equals("TableR04Area2SumUp"))
            {
                OnROW_EvaluateCalculation2((sender as SumUpForm).SumUpEntitiesCollection[indexWithCombo], EventArgs.Empty);
            }
        }

        private void OnSumUpFormTopAnyValueChanged(object sender, System.EventArgs args)
        {
            // Full re-evaluation with no edited row.
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Pomocnicza metoda do przypisywania metód obliczeniowych do odpowiednich pól w polach sumujących.
        /// </summary>
        private void AssignCalculationRules()
        {
            // Each entity is matched by ControlName. Names not listed here get no calculation
            // handler.
            foreach (ValueSumUpEntityForm val in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (val.ControlName)
                {
                    case "ROW_AverageE":
                        val.UpdateEventHandler += OnROW_AverageECalculation;
                        break;
                    case "ROW_Uy":
                        val.UpdateEventHandler += OnROW_UyCalculation;
                        break;
                    case "ROW_Evaluate":
                        val.UpdateEventHandler += OnROW_EvaluateCalculation;
                        break;
                }
            }
            foreach (ValueSumUpEntityForm val in _area2SumUpForm.SumUpEntitiesCollection)
            {
                switch (val.ControlName)
                {
                    case "ROW_AverageE":
                        val.UpdateEventHandler += OnROW_AverageECalculation2;
                        break;
                    case "ROW_Uy":
                        val.UpdateEventHandler += OnROW_UyCalculation2;
                        break;
                    case "ROW_UGR":
                        val.UpdateEventHandler += OnROW_UGRCalculation2;
                        break;
                    case "ROW_Ra":
                        val.UpdateEventHandler += OnROW_RACalculation2;
                        break;
                    case "ROW_LumOpr":
                        val.UpdateEventHandler += OnROW_LumOprCalculation2;
                        break;
                    case "ROW_Evaluate":
                        val.UpdateEventHandler += OnROW_EvaluateCalculation2;
                        break;
                }
            }
            foreach (ValueSumUpEntityForm val in _area1SumUpForm.SumUpEntitiesCollection)
            {
                switch (val.ControlName)
                {
                    case "ROW_AverageE":
                        val.UpdateEventHandler += OnROW_AverageECalculation1;
                        break;
                    case "ROW_Uy":
                        val.UpdateEventHandler += OnROW_UyCalculation1;
                        break;
                    case "ROW_UGR":
                        val.UpdateEventHandler += OnROW_UGRCalculation1;
                        break;
                    case "ROW_Ra":
                        val.UpdateEventHandler += OnROW_RACalculation1;
                        break;
                    case "ROW_LumOpr":
                        val.UpdateEventHandler += OnROW_LumOprCalculation1;
                        break;
                    case "ROW_Evaluate":
                        val.UpdateEventHandler += OnROW_EvaluateCalculation1;
                        break;
                }
            }
        }

        private void CalculateValues(List<string> _results, int area, int rowIndex)
        {
            double averageE, minimalOverAverage;

            RequiredTripleValueCondition averageECondition = null, uyCondition = null;

            // If several conditions share a tag, the last one in the collection is used.
            foreach (RequiredTripleValueCondition conditions in _basicSettingsForm.RequiredValuesCollection)
            {
                if (conditions.TagName == "ROW_AverageE")
                {
                    averageECondition = conditions;
                }
                if (conditions.TagName == "ROW_Uy")
                {
                    uyCondition = conditions;
                }
            }

            {
                //średnia arytmetyczna
                double value = 0;
                double sum = 0;
                //do minimum obszaru
                //inicjalizacja minimalna
                double minimalsInSection = double.PositiveInfinity;

                int countOfRow = _results.Count;

                // Readings are parsed with the current culture. Unparsable strings are taken out
                // of the count but kept out of the sum and minimum. For "300", "250", "x": count
                // 2, sum 550, average 275, minimum 250, ratio 250/275 ≈ 0.91.
                foreach (String arg in _results)
                {
                    if (double.TryParse(arg.ToString(), out value))
                    {
                        if (value <= minimalsInSection)
                            minimalsInSection = value;
                        sum += value;
                    }
                    else
                    {
                        countOfRow--;
                    }
                }

                // With no parsable reading, both results are NaN, which the display handlers show
                // as a blank.
                if (countOfRow <= 0)
                {
                    averageE = double.NaN;
                    minimalOverAverage = double.NaN;
                }
                else
                {
                    averageE = sum / countOfRow;
                    // All-zero readings give 0/0, which is NaN.
                    minimalOverAverage = minimalsInSection / averageE;
                }
            }

            bool totalStatus = true;
            // _mark is false when either condition is missing from the settings form.
            if (!(averageECondition == null) && !(uyCondition == null))
            {
                if (averageECondition.IsCorrect(averageE) && uyCondition.IsCorrect(minimalOverAverage) && totalStatus)
                    _mark = true;
                else
                    _mark = false;
            }
            else
            {
                _mark = false;
            }
            // Results are stored per area. The display and evaluation handlers read these fields
            // later.
            switch (area)
            {
                case (1):
                    _firstAreaAverage = averageE;
                    _firstAreaMinimalOverAverage = minimalOverAverage;
                    break;
                case (2):
                    _secondAreaAverage = averageE;
                    _secondAreaMinimalOverAverage = minimalOverAverage;
                    break;
                case (3):
                    _thirdAreaAverage = averageE;
                    _thirdAreaMinimalOverAverage = minimalOverAverage;
                    break;
            }
            try
            {
                // With an edited row, its TAB_Evaluate is set to "1" on pass or "4" on fail.
                // Without one, the current cell's row gets the same code with the "TAB_Evaluate
                // Update" operation label. Failures of the push are swallowed.
                if (_mark && rowIndex > -1 && rowIndex < Int32.MaxValue)
                {
                    this.protocolTable.ValuePush(rowIndex, "TAB_Evaluate", "1", null);
                }
                else
                    if (!_mark && rowIndex > -1 && rowIndex < Int32.MaxValue)
                {
                    this.protocolTable.ValuePush(rowIndex, "TAB_Evaluate", "4", null);
                }
                else
                        if (_mark && dataGridView.CurrentCell != null)
                {
                    this.protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, "TAB_Evaluate", "1", "TAB_Evaluate Update");
                }
                else
                            if (!_mark && dataGridView.CurrentCell != null)
                {
                    this.protocolTable.ValuePush(dataGridView.CurrentCell.RowIndex, "TAB_Evaluate", "4", "TAB_Evaluate Update");
                }
            }
            catch
            {
            }
        }


        // Dolala
        private void OnROW_AverageECalculation(object sender, EventArgs args)
        {

        }

        private void OnROW_UyCalculation(object sender, EventArgs args)
        {

        }

        private void OnROW_EvaluateCalculation(object sender, EventArgs args)
        {
            // The combined verdict fails if any area flag is false. areaTest must already exist,
            // so this handler relies on the protocol constructor having run.
            if (areaTest.IndexOf(false) != -1)
            {
                _sumUpFormBottom.SumUpEntitiesCollection[0].Value = Program.interfaceLang.ReadString("Evaluate", "Index2", "");
                // The layout from CreateEmptyPost has four rows, so a newly created table shows
                // the failing text without the highlight colour.
                if (dataGridView.Rows.Count > 4)
                {
                    ColorConverter cc = new ColorConverter();
                    _sumUpFormBottom.SumUpEntitiesCollection[0].BackColor = (Color)cc.ConvertFromString("#FF8C69");
                    cc = null;
                }
            }
            else
            {
                // Every area passed, so the passing text and highlight are set.
                _sumUpFormBottom.SumUpEntitiesCollection[0].Value = Program.interfaceLang.ReadString("Evaluate", "Index1", "");
                ColorConverter cc = new ColorConverter();
                _sumUpFormBottom.SumUpEntitiesCollection[0].BackColor = (Color)cc.ConvertFromString("#B4EEB4");
                cc = null;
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

        // OBSZAR 1
        private void OnROW_AverageECalculation1(object sender, EventArgs args)
        {
            // The "F" format gives two decimals in the current culture, so 275 shows as "275.00"
            // or "275,00". NaN shows as a single space.
            if (!double.IsNaN(_firstAreaAverage))
                (sender as ValueSumUpEntityForm).Value = _firstAreaAverage.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        private void OnROW_UyCalculation1(object sender, EventArgs args)
        {
            // Same display rule as the average: two decimals, or a blank when the ratio is NaN.
            if (!double.IsNaN(_firstAreaMinimalOverAverage))
                (sender as ValueSumUpEntityForm).Value = _firstAreaMinimalOverAverage.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        /// <summary>
        /// Area 1 verdict. The area fails if any of the first five entities holds the
        /// ComboBoxDescription_2 option, if either condition is missing, or if the average or the
        /// ratio fails its check for area 1. The result goes to areaTest[0] and to the form's last
        /// entity, and the combined verdict is then refreshed.
        /// </summary>
        private void OnROW_EvaluateCalculation1(object sender, EventArgs args)
        {
            int i;
            bool marked = true;
            RequiredTripleValueCondition averageECondition = null, uyCondition = null;

            foreach (RequiredTripleValueCondition conditions in _basicSettingsForm._requiredValuesCollection)
            {
                if (conditions.TagName == "ROW_AverageE")
                {
                    averageECondition = conditions;
                }
                if (conditions.TagName == "ROW_Uy")
                {
                    uyCondition = conditions;
                }
            }
            // Needs at least five entities in the area 1 form.
            for (i = 0; i < 5; i++)
            {
                if (_area1SumUpForm.SumUpEntitiesCollection[i].Value.Equals(Program.interfaceLang.ReadString("TableR04Area1SumUp", "ComboBoxDescription_2", "")))
                {
                    marked = false;
                    break;
                }
            }
            if (uyCondition != null && averageECondition != null)
            {
                if (!averageECondition.IsCorrect(_firstAreaAverage, 1))
                {
                    marked = false;
                }
                if (!uyCondition.IsCorrect(_firstAreaMinimalOverAverage, 1))
                {
                    marked = false;
                }
            }
            else
                marked = false;
            // Must be stored before OnROW_EvaluateCalculation runs, because that handler reads
            // areaTest.
            areaTest[0] = marked;
            if (!marked)
            {
                _area1SumUpForm.SumUpEntitiesCollection[_area1SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index2", "");
                OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }
            else
            {
                _area1SumUpForm.SumUpEntitiesCollection[_area1SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index1", "");
                OnROW_EvaluateCalculation(sender, EventArgs.Empty);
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

        //OBSZAR 2
        private void OnROW_AverageECalculation2(object sender, EventArgs args)
        {
            // Area 2 average, shown with two decimals or as a blank when NaN.
            if (!double.IsNaN(_secondAreaAverage))
                (sender as ValueSumUpEntityForm).Value = _secondAreaAverage.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        private void OnROW_UyCalculation2(object sender, EventArgs args)
        {
            // Area 2 ratio, shown with two decimals or as a blank when NaN.
            if (!double.IsNaN(_secondAreaMinimalOverAverage))
                (sender as ValueSumUpEntityForm).Value = _secondAreaMinimalOverAverage.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        /// <summary>
        /// Area 2 verdict, built the same way as area 1. The combo option text is taken from the
        /// TableR04Area1SumUp section, the average is checked with area 2, and the ratio is checked
        /// through the one-argument IsCorrect. The result goes to areaTest[1].
        /// </summary>
        private void OnROW_EvaluateCalculation2(object sender, EventArgs args)
        {
            int i;
            bool marked = true;
            RequiredTripleValueCondition averageECondition = null, uyCondition = null;

            foreach (RequiredTripleValueCondition conditions in _basicSettingsForm._requiredValuesCollection)
            {
                if (conditions.TagName == "ROW_AverageE")
                {
                    averageECondition = conditions;
                }
                if (conditions.TagName == "ROW_Uy")
                {
                    uyCondition = conditions;
                }
            }
            for (i = 0; i < 5; i++)
            {
                if (_area2SumUpForm.SumUpEntitiesCollection[i].Value.Equals(Program.interfaceLang.ReadString("TableR04Area1SumUp", "ComboBoxDescription_2", "")))
                {
                    marked = false;
                    break;
                }
            }
            if (uyCondition != null && averageECondition != null)
            {
                if (!averageECondition.IsCorrect(_secondAreaAverage, 2))
                {
                    marked = false;
                }
                if (!uyCondition.IsCorrect(_secondAreaMinimalOverAverage))
                {
                    marked = false;
                }
            }
            else
                marked = false;
            // Stored before the combined verdict is refreshed, which reads this flag.
            areaTest[1] = marked;
            if (!marked)
            {
                _area2SumUpForm.SumUpEntitiesCollection[_area2SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index2", "");
                OnROW_EvaluateCalculation(sender, EventArgs.Empty);
            }
            else
            {
                _area2SumUpForm.SumUpEntitiesCollection[_area2SumUpForm.SumUpEntitiesCollection.Count - 1].Value = Program.interfaceLang.ReadString("Evaluate", "Index1", "");
                OnROW_EvaluateCalculation(sender, EventArgs.Empty);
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

        public override void Zamknij()
        {
            // Basic settings are saved first, so they persist even if a sum-up value fails to
            // save.
            _basicSettingsForm.SaveBasicSettings();
            try
            {
                foreach (ValueSumUpEntityForm valueSumUpE in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, valueSumUpE.ControlName, valueSumUpE.Value);
                }
                foreach (ValueSumUpEntityForm valueSumUpE in _area1SumUpForm.SumUpEntitiesCollection)
                {
                    // Area entries are keyed "area1" plus the control name and stored as
                    // "area1ROW_X;value". sumUpLoad strips exactly these parts when reading them
                    // back.
                    Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area1" + valueSumUpE.ControlName, "area1" + valueSumUpE.ControlName + ";" + valueSumUpE.Value);
                }
                foreach (ValueSumUpEntityForm valueSumUpE in _area2SumUpForm.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "area2" + valueSumUpE.ControlName, "area2" + valueSumUpE.ControlName + ";" + valueSumUpE.Value);
                }

            }
            catch (NullReferenceException)
            { }
            catch (Exception exc)
            {
                throw exc;
            }
            // The print handler is removed before the tab closes, so later print events no longer
            // reach this form.
            MainFormClass.print -= MainFormClass_print;
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal, then lets the base class
            // dispose its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout of the top panel and header group. It is kept in the format
        /// the forms designer reads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR04Form));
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
            // tableR04Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TableR04Form";
            this.Size = new System.Drawing.Size(723, 579);
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
