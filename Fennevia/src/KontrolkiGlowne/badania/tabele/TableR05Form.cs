/*
 * Shows one measurement table as a user control: a grid of readings in three line columns, a
 * settings panel that supplies the norm and its required-value conditions, and two summary forms.
 * RecalculateSumUpForms rebuilds the three reading lists from the grid. CalculateValues turns
 * those lists into per-line ratios, the overall mean and the overall ratio, and sets the pass
 * mark. The bottom summary form pulls each figure through the handlers bound in
 * AssignCalculationRules. The figures and the mark live in fields shared by these methods, so the
 * lists must be rebuilt before CalculateValues and the bottom form refreshed after it; Zamknij
 * writes the settings and summary values back to the protocol settings store and closes the tab.
 */
using System;
using System.Collections.Generic;
using Fennevia.KontrolkiGlowne.sumUp;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.Pomocnicze;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using System.Drawing;


namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class tableR05Form : parentTableForm
    {
        /// <summary>
        /// The top form holds the choice rows that the verdict reads, and the bottom form shows the
        /// computed figures and the verdict; both are null until ConfigureSumUp creates them.
        /// </summary>
        private SumUpForm _sumUpFormTop, _sumUpFormBottom;
        /// <summary>
        /// Supplies the norm name and the RequiredValueCondition list; only the ID constructor
        /// creates it, so code that uses it needs that constructor to have run.
        /// </summary>
        private BasicMeasurementSettingsForm _basicSettingsForm;

        /// <summary>
        /// Readings per line column, rebuilt from the grid by RecalculateSumUpForms;
        /// CalculateValues only reads them.
        /// </summary>
        private List<double> Line1Results = new List<double>();
        private List<double> Line2Results = new List<double>();
        private List<double> Line3Results = new List<double>();

        /// <summary>
        /// Computed figures; NaN means not computed yet and is shown as a single space by the OnROW
        /// handlers.
        /// </summary>
        private double Uo = Double.NaN;
        private double U1 = Double.NaN;
        private double U2 = Double.NaN;
        private double U3 = Double.NaN;
        private double Umin = Double.NaN;
        private double LsrValue = Double.NaN;
        /// <summary>
        /// Verdict from the last CalculateValues run, read by OnROW_EvaluateCalculation.
        /// </summary>
        private bool _mark = false;

        public tableR05Form()
        {
            InitializeComponent();

            kontrolkaWarunkowOgolnych = null;

            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = false;
            // Hides the calculation button on the main form while this table is shown.
            Program.mainForm.showHideBtnCalc(false);
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        public tableR05Form(long TREk_1_ID):this()
        {
            // protocolTable must exist first, because the settings form, the summary forms and
            // every settings-store key use it.
            protocolTable = new ProtocolTableR05(this, TREk_1_ID);
            _basicSettingsForm = new BasicMeasurementSettingsFormTableR05_default(protocolTable);
            // Every settings edit reloads the top values and recomputes the figures.
            _basicSettingsForm.AnyValueChanged+=new EventHandler(OnBasicSettingsChanged);

            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;

            // ConfigureSumUp binds the bottom-row handlers, so it must run before any
            // recalculation.
            ConfigureSumUp();
            initialiseControl();
            ReloadLang();
            // This first pass fills the lists and the bottom form before the saved top values are
            // applied; the empty dictionary lacks TAB_Evaluate, so the calculation runs.
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
            // Changes in the top form rerun CalculateValues and refresh the bottom form, using the
            // readings already collected from the grid.
            _sumUpFormTop.AnyValueChanged += new EventHandler(OnSumUpFormTopAnyValueChanged);

            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
            // Printing closes the table through Zamknij, which saves its values first.
            MainFormClass.print += new EventHandler(MainFormClass_print);
            // Applies the saved or norm-driven top values; the second pass then recomputes with
            // them.
            sumUpLoad(_sumUpFormTop);
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Sets every top row from the settings store by its ControlName. When the norm name
        /// contains "PN-G", the stored value is replaced by the ComboBoxDescription_3 text;
        /// otherwise a null or empty stored value falls back to the ComboBoxDescription_1 text. The
        /// foreach casts each row to ValueSumUpEntityForm, so a row of another type throws
        /// InvalidCastException.
        /// </summary>
        private void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm SumUpEntity in f.SumUpEntitiesCollection)
            {
                SumUpEntity.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, SumUpEntity.ControlName);

                if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
                {
                    SumUpEntity.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
                }
                else if (String.IsNullOrEmpty(SumUpEntity.Value))
                {
                    SumUpEntity.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                }
            }
        }

        /// <summary>
        /// Zamknij unsubscribes this handler first, so a later print event does not close the table
        /// again.
        /// </summary>
        private void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            // A settings change can switch the norm, so the top values are reloaded, including the
            // PN-G override, before the verdict is computed.
            sumUpLoad(_sumUpFormTop);
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Rebuilds the three reading lists from every non-omitted grid row. It recomputes and
        /// refreshes both summary forms unless data is null or holds the TAB_Evaluate key. The
        /// lists are rebuilt even when the calculation is skipped, so a later
        /// OnSumUpFormTopAnyValueChanged uses them.
        /// </summary>
        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
        {
            //Obliczanie
            Line1Results = new List<double>();
            Line2Results = new List<double>();
            Line3Results = new List<double>();

            double tmpValue = Double.NaN;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Omitted rows give no readings, so they affect neither the means nor the
                // minimums.
                if (IsOmitted(row.Index))
                    continue;

                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Empty or non-numeric cells are skipped, and parsing follows the current
                    // culture's number format.
                    if (cell != null && cell.Value != null && Double.TryParse(cell.Value.ToString(), out tmpValue))
                    {
                        // Only the three TAB_EmLine columns are collected; numeric cells in other
                        // columns are parsed and then dropped.
                        if (cell.ColumnIndex == row.Cells["TAB_EmLine1"].ColumnIndex)
                            Line1Results.Add(tmpValue);
                        else if (cell.ColumnIndex == row.Cells["TAB_EmLine2"].ColumnIndex)
                            Line2Results.Add(tmpValue);
                        else if (cell.ColumnIndex == row.Cells["TAB_EmLine3"].ColumnIndex)
                            Line3Results.Add(tmpValue);
                    }
                }
            }

            //Program nie zapisuje w Bazie oceny dla tabeli i nie przelicza sumUp

            if (data != null && !data.ContainsKey("TAB_Evaluate"))
            {
                // CalculateValues refreshes the bottom form itself only on its empty-list path, so
                // this refresh covers the full path.
                CalculateValues(rowIndex);
                _sumUpFormBottom.RecalculateSumUp();
                _sumUpFormTop.RecalculateSumUp();
            }
        }

        /// <summary>
        /// The top form goes in the basic-measurement box and the bottom form in the summary box.
        /// Both are also handed to the base class through sumUpControlTop and sumUpControlBottom.
        /// </summary>
        private void ConfigureSumUp()
        {
            _sumUpFormTop = new SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
            _sumUpFormBottom = new SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);

            sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
            basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);

            _sumUpFormTop.Dock = DockStyle.Fill;
            _sumUpFormBottom.Dock = DockStyle.Fill;

            sumUpControlTop = _sumUpFormTop;
            sumUpControlBottom = _sumUpFormBottom;

            // The handlers must be bound before any RecalculateSumUp can show a figure.
            AssignCalculationRules();
            // Restores each top choice from the store by ControlName; the foreach casts every row
            // to ComboBoxSumUpEntityForm.
            foreach (ComboBoxSumUpEntityForm cbRow in _sumUpFormTop.SumUpEntitiesCollection)
            {
                string valueChoosed = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, cbRow.ControlName);
                cbRow.SetChoiceByKey(valueChoosed);
            }
        }

        /// <summary>
        /// Top choices change only the verdict, so the lists from the last grid pass are reused
        /// rather than rebuilt, and the top form itself is not refreshed here.
        /// </summary>
        private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
        {
            CalculateValues(-1);
            _sumUpFormBottom.RecalculateSumUp();
        }

        /// <summary>
        /// Each OnROW handler writes one field into its row with the "F" format, which uses the
        /// current culture's default decimal digits; 0.8 shows as 0.80 where that count is 2. NaN
        /// shows as a single space.
        /// </summary>
        private void OnROW_UiOne(object sender, EventArgs args)
        {
            if (!Double.IsNaN(U1))
                (sender as ValueSumUpEntityForm).Value = U1.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        private void OnROW_UiTwo(object sender, EventArgs args)
        {
            if (!Double.IsNaN(U2))
                (sender as ValueSumUpEntityForm).Value = U2.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        private void OnROW_UiThree(object sender, EventArgs args)
        {
            if (!Double.IsNaN(U3))
                (sender as ValueSumUpEntityForm).Value = U3.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        private void OnROW_Umin(object sender, EventArgs args)
        {
            if (!Double.IsNaN(Umin))
                (sender as ValueSumUpEntityForm).Value = Umin.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        private void OnROW_Uo(object sender, EventArgs args)
        {
            if (!Double.IsNaN(Uo))
                (sender as ValueSumUpEntityForm).Value = Uo.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        private void OnROW_Lsr(object sender, EventArgs args)
        {
            if (!Double.IsNaN(LsrValue))
                (sender as ValueSumUpEntityForm).Value = LsrValue.ToString("F");
            else
                (sender as ValueSumUpEntityForm).Value = " ";
        }

        /// <summary>
        /// Binds an update handler to each bottom row by ControlName; rows with other names get
        /// none. The closing RecalculateSumUp runs before any calculation, so the figures show as
        /// spaces and the verdict as key 0.
        /// </summary>
        private void AssignCalculationRules()
        {
            foreach (ValueSumUpEntityForm Row in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (Row.ControlName)
                {
                    case ("ROW_UiOne"):
                        {
                            Row.UpdateEventHandler += new EventHandler(OnROW_UiOne);
                            break;
                        }
                    case ("ROW_UiTwo"):
                        {
                            Row.UpdateEventHandler += new EventHandler(OnROW_UiTwo);
                            break;
                        }
                    case ("ROW_UiThree"):
                        {
                            Row.UpdateEventHandler += new EventHandler(OnROW_UiThree);
                            break;
                        }
                    case ("ROW_Uimin"):
                        {
                            Row.UpdateEventHandler += new EventHandler(OnROW_Umin);
                            break;
                        }
                    case ("ROW_Uo"):
                        {
                            Row.UpdateEventHandler += new EventHandler(OnROW_Uo);
                            break;
                        }
                    case ("ROW_Lsr"):
                        {
                            Row.UpdateEventHandler += new EventHandler(OnROW_Lsr);
                            break;
                        }
                    case ("ROW_Evaluate"):
                        {
                            Row.UpdateEventHandler += new EventHandler(OnROW_EvaluateCalculation);
                            break;
                        }
                }
            }
            _sumUpFormBottom.RecalculateSumUp();
        }

        /// <summary>
        /// Needs the three lists filled by RecalculateSumUpForms. For each line it divides the
        /// smallest reading by the line mean, then divides the overall smallest reading by the
        /// overall mean, and sets _mark. Only the empty-list path refreshes the bottom form.
        /// </summary>
        public void CalculateValues(int rowIndex)
        {
            // This count check keeps the divisions below off an empty line. On this path the mark
            // and U1 to LsrValue are reset.
            if (Line1Results.Count == 0 || Line2Results.Count == 0 || Line3Results.Count == 0)
            {
                _mark = false;
                Uo = U1 = U2 = U3 = Umin = LsrValue = Double.NaN;
                _sumUpFormBottom.RecalculateSumUp();
                return;
            }

            //Liczenie
            RequiredValueCondition conditionUl = null;
            RequiredValueCondition conditionUo = null;
            RequiredValueCondition conditionLsr = null;

            // If the settings list holds the same tag twice, the last match wins.
            foreach (RequiredValueCondition Condition in _basicSettingsForm.RequiredValuesCollection)
            {
                if (Condition.TagName == "ROW_Ul")
                    conditionUl = Condition;
                if (Condition.TagName == "ROW_Uo")
                    conditionUo = Condition;
                if (Condition.TagName == "ROW_Lsr")
                    conditionLsr = Condition;
            }

            // The max variables start at MaxValue and keep the smaller value, so each ends as the
            // smallest reading of its line.
            double value = 0, U1max = Double.MaxValue, U2max = Double.MaxValue, U3max = Double.MaxValue;
            double U1sr = 0, U2sr = 0, U3sr = 0;
            double minValue = Double.MaxValue, Lsr = 0;
            
            foreach (double val in Line1Results)
            {
                value = val;
                
                U1max = U1max < value ? U1max : value;
                U1sr += value;
                minValue = minValue < value ? minValue : value;
                Lsr += value;
            }

            foreach (double val in Line2Results)
            {
                value = val;

                U2max = U2max < value ? U2max : value;
                U2sr += value;
                minValue = minValue < value ? minValue : value;
                Lsr += value;
            }

            foreach (double val in Line3Results)
            {
                value = val;
                U3max = U3max < value ? U3max : value;
                U3sr += value;
                minValue = minValue < value ? minValue : value;
                Lsr += value;
            }

            U1 = U1max / (U1sr / Line1Results.Count);
            U2 = U2max / (U2sr / Line2Results.Count);
            U3 = U3max / (U3sr / Line3Results.Count);
            // This is the mean of all readings across the three lines, not a mean of the line
            // means. With the example, 310 / 7 ≈ 44.29, and Uo = 30 / 44.29 ≈ 0.68.
            LsrValue = Lsr / (Line1Results.Count + Line2Results.Count + Line3Results.Count);
            Uo = minValue / LsrValue;
            // Umin is the smallest of U1 to U3, which is 0.8 in the example. A NaN in U2 or U3
            // fails both comparisons and never replaces it.
            Umin = U1;
            if(U2 < U1)
                Umin = U2;
            if (U3 < Umin)
                Umin = U3;

            //Ocena
            bool isSumUpincreaseTrue = true;
            // Each top row must report true or unknown; an empty top collection leaves this true.
            foreach (ComboBoxSumUpEntityForm ComboBox in _sumUpFormTop.SumUpEntitiesCollection)
            {
                isSumUpincreaseTrue = isSumUpincreaseTrue && ComboBox.IsTrueOrUnknown;
            }

            // When the chosen norm lacks any of the three conditions, the values are still
            // computed and the mark is false.
            if (conditionUl != null && conditionUo != null && conditionLsr != null)
                if (conditionUl.IsCorrect(Umin) && conditionUo.IsCorrect(Uo) && conditionLsr.IsCorrect(LsrValue) && isSumUpincreaseTrue && !IsNegative())
                    _mark = true;
                else
                    _mark = false;
            else
                _mark = false;
        }

        /// <summary>
        /// When _mark is set, the row gets key "1" and the pass color. Otherwise it gets key "0"
        /// and the fail color, but only when the grid has rows, so an empty grid keeps the current
        /// back color. Bold is reapplied from the current font on every call.
        /// </summary>
        private void OnROW_EvaluateCalculation(object sender, EventArgs args)
        {
            if (_mark)
            {
                (sender as EvaluateSumUpEntityForm).SetChoiceByKey("1");
                ColorConverter converter = new ColorConverter();
                (sender as EvaluateSumUpEntityForm).BackColor = (Color)converter.ConvertFromString("#B4EEB4");
                converter = null;
            }

            else
            {
                (sender as EvaluateSumUpEntityForm).SetChoiceByKey("0");
                if (dataGridView.Rows.Count > 0)
                {
                    ColorConverter converter = new ColorConverter();
                    (sender as EvaluateSumUpEntityForm).BackColor = (Color)converter.ConvertFromString("#FF8C69");
                    converter = null;
                }
            }
            (sender as EvaluateSumUpEntityForm).Font = new Font((sender as EvaluateSumUpEntityForm).Font, FontStyle.Bold);
        }

        /// <summary>
        /// Saves in this order: the basic settings, every bottom row, the ROW_fTIincrease top value
        /// copied under the key ROW_FTi, then every top row under its own name. Last, it asks the
        /// main form to close the tab.
        /// </summary>
        public override void Zamknij()
        {
            // Removing a new delegate works because delegates compare equal by target and method.
            // Doing this first stops print events from calling Zamknij again.
            MainFormClass.print -= new EventHandler(MainFormClass_print);
            _basicSettingsForm.SaveBasicSettings();

            foreach (SumUpEntityForm SumUpEntity in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                try
                {
                    // A failure on one bottom row is swallowed, so the remaining rows and the top
                    // rows are still saved.
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, SumUpEntity.ControlName, SumUpEntity.Value);
                }
                catch { };
            }

            foreach (SumUpEntityForm SumUpEntity in _sumUpFormTop.SumUpEntitiesCollection)
            {
                // Only the first ROW_fTIincrease row is copied.
                if (SumUpEntity.ControlName == "ROW_fTIincrease")
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, "ROW_FTi", SumUpEntity.Value);
                    break;
                }
            }

            foreach (ValueSumUpEntityForm ComboBox in _sumUpFormTop.SumUpEntitiesCollection)
            {
                // Each top row is cast to ComboBoxSumUpEntityForm through object. A row of another
                // type throws InvalidCastException, which ends the save before the tab is closed.
                Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, ComboBox.ControlName, ((ComboBoxSumUpEntityForm)(object)ComboBox).Value);
            }
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }
    }
}
