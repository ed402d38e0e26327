/*
 * Shows a grid of readings in the TAB_Middle and TAB_Center columns and turns them into summary
 * results: for each column a mean, a minimum and a max-to-min ratio, a check of each centre
 * reading against its middle reading, and an overall mark, all shown in two summary forms. The
 * constructor builds the protocol table, the settings form and both summary forms, then wires
 * their change events. Each change runs RecalculateSumUpForms, which gathers the non-omitted rows,
 * calls CalculateValues to refill the shared result fields and then asks both summary forms to
 * recalculate. The handlers attached to the bottom summary entries only read those fields, so they
 * show old values unless CalculateValues ran first. Zamknij, which also runs on the main form's
 * print event, saves the settings and summary values and closes the tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class tableR02Form : parentTableForm
    {
        /// <summary>
        /// Top summary form, placed in the basic measurement group. Its combo-box entries are
        /// restored from stored settings, and each entry's IsTrueOrUnknown is ANDed into the
        /// overall criterion. Their values are saved in Zamknij.
        /// </summary>
        private SumUpForm _sumUpFormTop;
        /// <summary>
        /// Bottom summary form, placed in the sum-up group. Its entries get the display handlers
        /// attached in AssignCalculationRules.
        /// </summary>
        private SumUpForm _sumUpFormBottom;
        /// <summary>
        /// Supplies RequiredValuesCollection and ApplyForEachPoints to CalculateValues. Its
        /// AnyValueChanged runs a full recalculation, and its settings are saved in Zamknij.
        /// </summary>
        private BasicMeasurementSettingsFormTableR02 _basicSettingsForm;

        /// <summary>
        /// Readings of the non-omitted rows as strings, rebuilt in grid order by each
        /// RecalculateSumUpForms. Both lists are filled together, so index i in each refers to the
        /// same grid row.
        /// </summary>
        private List<string> _resultsMiddle;
        private List<string> _resultsCenter;

        private bool _isCenterColumDisabled;

        /// <summary>
        /// Results written by CalculateValues. Each one is NaN when its column has no parseable
        /// readings, and the display handlers then show a single space.
        /// </summary>
        private double _intensityMiddle;
        private double _intensityCenter;
        private double _eMaxOverMinMiddle;
        private double _eMaxOverMinCenter;
        private double _minimalCenter;
        private double _minimalMiddle;
        /// <summary>
        /// Overall evaluation, read by OnROW_EvaluateCalculation to pick key "1" or "0".
        /// </summary>
        private bool _mark;
        /// <summary>
        /// Outcome of the point-by-point centre check: the result of the last comparison made, so
        /// false at the first failing point. It is null when no centre reading parses.
        /// </summary>
        private bool? _isIntensityOK;

        private bool _halfMiddle;

        /// <summary>
        /// Sets up the state shared by both constructors. It hides the save and cancel buttons and
        /// the top panel, passes false to the main form's showHideBtnCalc and sets the measurement
        /// point filter to PunktyOdbiorcze.
        /// </summary>
        public tableR02Form()
        {
            InitializeComponent();
            kontrolkaWarunkowOgolnych = null;
            //przycisk zapisz ukryty     
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = false;
            Program.mainForm.showHideBtnCalc(false);
            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        /// <summary>
        /// Order matters here. The settings form and both summary forms need protocolTable, and
        /// RecalculateSumUpForms needs the summary forms and the settings form to exist. The top
        /// form's change handler is attached only after the first recalculation.
        /// </summary>
        public tableR02Form(long TREk_1_ID)
            : this()
        {
            protocolTable = new ProtocolTableR02(this, TREk_1_ID);
            _basicSettingsForm = new BasicMeasurementSettingsFormTableR02(protocolTable);
            _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;
            ConfigureSumUp();
            initialiseControl();
            ReloadLang();
            // Returns at once when the grid has no rows. Otherwise it fills the result lists and
            // then the summary forms from the grid.
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
            _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;

            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
            
            // Replaces the top and bottom entry values with those stored for this protocol ID and
            // type. Because this runs after the first recalculation, the loaded values replace the
            // calculated ones until the next recalculation.
            sumUpLoad(_sumUpFormTop);
            sumUpLoad(_sumUpFormBottom);
            // Zamknij removes this handler again, so a print closes the form only once.
            MainFormClass.print += new EventHandler(MainFormClass_print);

            // With rows present, the first centre cell is selected and a second recalculation
            // runs. The -2 matches no row index, so it acts like -1, and the calculated values
            // again replace those just loaded by sumUpLoad.
            if (dataGridView.Rows.Count > 0)
            {
                dataGridView.CurrentCell = dataGridView["TAB_Center", 0];
                RecalculateSumUpForms(-2, new Dictionary<string, object>());
                CalculateValues();
            }
        }

        void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        /// Fills each entry of f from the stored custom control value, keyed by protocol ID,
        /// protocol type and control name. An empty or null value falls back to the
        /// ComboBoxDescription_1 string of the TableR01SumUpTop language section. A
        /// NullReferenceException from that block is ignored, which keeps whatever was loaded. The
        /// foreach casts every entry to ValueSumUpEntityForm.
        /// </summary>
        void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm valueSumUpEntity in f.SumUpEntitiesCollection)
            {
                valueSumUpEntity.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, valueSumUpEntity.ControlName);
                try
                {
                    if (string.IsNullOrEmpty(valueSumUpEntity.Value))
                    {
                        valueSumUpEntity.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                    }
                }
                catch (NullReferenceException)
                {

                }

            }
        }

        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
        {
            // Returns without touching the lists or the summary forms when the grid is missing or
            // empty, so the previous results stay shown.
            if (dataGridView == null || dataGridView.RowCount == 0) return;
            _resultsMiddle = new List<string>();
            _resultsCenter = new List<string>();
            // Maps a grid row to its position in the lists. For example, with rows 0, 1 and 2 and
            // row 1 omitted, rowIndex 2 gives resultIndex 1.
            int resultIndex = -1;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (!IsOmitted(row.Index))
                {
                    if (row.Index == rowIndex)
                        resultIndex = _resultsMiddle.Count;
                    // Every non-omitted row must hold non-null values in both TAB_Middle and
                    // TAB_Center, since each value is turned into a string here.
                    _resultsMiddle.Add(row.Cells["TAB_Middle"].Value.ToString());
                    _resultsCenter.Add(row.Cells["TAB_Center"].Value.ToString());
                }
            }

            // A non-negative rowIndex is the grid row whose stored reading is replaced with the
            // value carried in data (an omitted row has none). Callers here pass -1 or -2, which
            // keep the grid values as read.
            if (resultIndex >= 0 && data != null && data.ContainsKey("TAB_Middle"))
                _resultsMiddle[resultIndex] = data["TAB_Middle"].ToString();
            if (resultIndex >= 0 && data != null && data.ContainsKey("TAB_Center"))
                _resultsCenter[resultIndex] = data["TAB_Center"].ToString();

            // Recalculation runs only when data is non-null and has no TAB_Evaluate key; every
            // call in this class passes an empty dictionary. CalculateValues must run before the
            // summary forms recalculate, because their handlers read the fields it sets.
            if (data != null && !data.ContainsKey("TAB_Evaluate"))
            {
                CalculateValues();
                _sumUpFormBottom.RecalculateSumUp();
                _sumUpFormTop.RecalculateSumUp();
            }
        }

        /// <summary>
        /// Builds both summary forms with names made from the protocol type plus SumUpTop or
        /// SumUpBottom, docks each into its group box and hands them to the base class as
        /// sumUpControlTop and sumUpControlBottom. AssignCalculationRules can run only once the
        /// bottom form exists. Each top entry is then cast to ComboBoxSumUpEntityForm and its
        /// choice restored from the value stored under its control name.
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
            AssignCalculationRules();

            foreach (ComboBoxSumUpEntityForm comboBoxSumUpEntity in _sumUpFormTop.SumUpEntitiesCollection)
            {
                string val = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, comboBoxSumUpEntity.ControlName);
                comboBoxSumUpEntity.SetChoiceByKey(val);
            }
        }

        /// <summary>
        /// A change in the top form reruns the full recalculation, because its entries feed the
        /// overall criterion.
        /// </summary>
        void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Attaches one display handler to each bottom entry with one of seven known control names;
        /// entries with any other name get no handler. The ROW_IntensityCenter entry shows the
        /// pass/fail text of the point-by-point check, not the centre mean.
        /// </summary>
        private void AssignCalculationRules()
        {
            foreach (ValueSumUpEntityForm f in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (f.ControlName)
                {
                    case "ROW_IntensityMiddle":
                        f.UpdateEventHandler += OnROW_IntensityMiddleCalculation;
                        break;
                    case "ROW_IntensityCenter":
                        f.UpdateEventHandler += OnROW_IntensityCenterCalculation;
                        break;
                    case "ROW_EMaxOverMinMiddle":
                        f.UpdateEventHandler += OnROW_EMaxOverMinMiddleCalculation;
                        break;
                    case "ROW_EMaxOverMinCenter":
                        f.UpdateEventHandler += OnROW_EMaxOverMinCenterCalcualtion;
                        break;
                    case "ROW_Evaluate":
                        f.UpdateEventHandler += OnROW_EvaluateCalculation;
                        break;
                    case "ROW_MinimalCenter":
                        f.UpdateEventHandler += OnROW_MinimalCenter;
                        break;
                    case "ROW_MinimalMiddle":
                        f.UpdateEventHandler += OnROW_MinimaMiddle;
                        break;
                }
            }
        }

        /// <summary>
        /// obliczanie 
        /// </summary>
        public void CalculateValues()
        {
            // Starts true and is narrowed in turn by the point-by-point check, the middle-column
            // norm and the top entries. Any failing stage leaves it false.
            bool criterionPassed = true;
            // When RequiredValuesCollection holds no condition with a given tag, the
            // default-constructed condition created here is used in its place.
            RequiredValueCondition intensityMiddleRequiredValueCondition = new RequiredValueCondition() ;
            RequiredValueCondition intensityCenterRequiredValueCondition = new RequiredValueCondition();
            RequiredValueCondition eMaxOverMinMiddleRequiredValueCondition = new RequiredValueCondition();
            /// obliczanie wartości z normami z table
            foreach (RequiredValueCondition requiredValueCondition in _basicSettingsForm.RequiredValuesCollection)
            {
                if (requiredValueCondition.TagName == "ROW_IntensityMiddle")
                    intensityMiddleRequiredValueCondition = requiredValueCondition;
                else if (requiredValueCondition.TagName == "ROW_IntensityCenter")
                    intensityCenterRequiredValueCondition = requiredValueCondition;
                else if (requiredValueCondition.TagName == "ROW_EMaxOverMinMiddle")
                    eMaxOverMinMiddleRequiredValueCondition = requiredValueCondition;
            }

            double value = 0.0D;
            double valuesSum = 0.0D;
            double minMiddle = double.PositiveInfinity;
            double maxMiddle = double.NegativeInfinity;
            double minCenter = double.PositiveInfinity;
            double maxCenter = double.NegativeInfinity;
            // Counts start at the list sizes and drop by one for each reading that does not parse
            // under the current culture. Only parseable readings therefore enter the mean.
            int countMiddle = _resultsMiddle.Count;
            int countCenter = _resultsCenter.Count;

            // Example: for "10", "20" and "x", the count is 2 and the sum 30, giving mean 15,
            // minimum 10, maximum 20 and ratio 20/10 = 2.
            foreach (string row in _resultsMiddle)
            {
                if (double.TryParse(row.ToString(), out value))
                {
                    if (value <= minMiddle) minMiddle = value;
                    if (value >= maxMiddle) maxMiddle = value;
                    valuesSum += value;
                }
                else
                {
                    countMiddle--;
                }
            }

            // With no parseable middle readings, all three middle results become NaN and minMiddle
            // stays at +Infinity.
            if (countMiddle <= 0)
            {
                _intensityMiddle = double.NaN;
                _eMaxOverMinMiddle = double.NaN;
                _minimalMiddle = double.NaN;
            }
            else
            {
                _intensityMiddle = valuesSum / countMiddle;
                _minimalMiddle = minMiddle;
                // A negative minimum is raised to zero before the ratio is taken, which makes the
                // ratio infinite or NaN. _minimalMiddle keeps the unclamped value, but the clamped
                // one is reused below as val.
                if (minMiddle < 0) minMiddle = 0;
                _eMaxOverMinMiddle = maxMiddle/minMiddle;
            }

            valuesSum = 0.0D;
            value = 0.0D;
            foreach (string row in _resultsCenter)
            {
                if (double.TryParse(row.ToString(), out value))
                {
                    if (value <= minCenter) minCenter = value;
                    if (value >= maxCenter) maxCenter = value;
                    valuesSum += value; 
                }
                else
                {
                    countCenter--;
                }
            }

            if (countCenter <= 0)
            {
                _intensityCenter = double.NaN;
                _eMaxOverMinCenter = double.NaN;
                _minimalCenter = double.NaN;
            }
            else
            {
                _intensityCenter = valuesSum/countCenter;
                // The centre ratio has no such clamp. A zero minimum gives an infinite ratio, or
                // NaN when the maximum is also zero.
                _eMaxOverMinCenter = maxCenter/minCenter;
                _minimalCenter = minCenter;
            }

            // Compares each centre reading with its middle reading times the condition value. For
            // example, with GreaterOrEqual and value 0.5, middle 20 and centre 12 pass because 12
            // >= 10. A reading that does not parse counts as 0 here, unlike in the means. A
            // condition type outside the five cases leaves both flags unchanged.
            if (_resultsCenter.Count == _resultsMiddle.Count && intensityCenterRequiredValueCondition != null)
            {
                for (int i = 0; i < _resultsCenter.Count; i++)
                {
                    double middleResult = 0;
                    double centerResult = 0;
                    double.TryParse(_resultsMiddle[i], out middleResult);
                    double.TryParse(_resultsCenter[i], out centerResult);
                    switch (intensityCenterRequiredValueCondition.Condition)
                    {
                        case RequiredValueCondition.ConditionType.Equal:
                            criterionPassed = centerResult == middleResult*intensityCenterRequiredValueCondition.ConditionValue;
                            _isIntensityOK = criterionPassed;
                            break;
                        case RequiredValueCondition.ConditionType.Greater:
                            criterionPassed = centerResult > middleResult*intensityCenterRequiredValueCondition.ConditionValue;
                            _isIntensityOK = criterionPassed;
                            break;
                        case RequiredValueCondition.ConditionType.GreaterOrEqual:
                            criterionPassed = centerResult >= middleResult*intensityCenterRequiredValueCondition.ConditionValue;
                            _isIntensityOK = criterionPassed;
                            break;
                        case RequiredValueCondition.ConditionType.Lesser:
                            criterionPassed = centerResult < middleResult*intensityCenterRequiredValueCondition.ConditionValue;
                            _isIntensityOK = criterionPassed;
                            break;
                        case RequiredValueCondition.ConditionType.LesserOrEqual:
                            criterionPassed = centerResult <= middleResult*intensityCenterRequiredValueCondition.ConditionValue;
                            _isIntensityOK = criterionPassed;
                            break;
                    }
                    // The first failing point ends the loop, so criterionPassed and _isIntensityOK
                    // keep that failure.
                    if (!criterionPassed)
                    {
                        i = _resultsMiddle.Count + 1;
                        break;
                    }
                }
            }
            else
            {
                criterionPassed = false;
            }

            // val is the clamped middle minimum when ApplyForEachPoints is set, otherwise the
            // middle mean. With no parseable middle readings the minimum is +Infinity and the
            // check is skipped. The mean is then NaN instead, which fails every comparison and
            // sets criterionPassed to false.
            double val = minMiddle;
            if (!_basicSettingsForm.ApplyForEachPoints)
            {
                val = _intensityMiddle;
            }   
            if (!double.IsInfinity(val) && criterionPassed && intensityMiddleRequiredValueCondition != null)
            {
                switch (intensityMiddleRequiredValueCondition.Condition)
                {
                    case RequiredValueCondition.ConditionType.Equal:
                        criterionPassed = val == intensityMiddleRequiredValueCondition.ConditionValue;
                        break;
                    case RequiredValueCondition.ConditionType.Greater:
                        criterionPassed = val > intensityMiddleRequiredValueCondition.ConditionValue;
                        break;
                    case RequiredValueCondition.ConditionType.GreaterOrEqual:
                        criterionPassed = val >= intensityMiddleRequiredValueCondition.ConditionValue;
                        break;
                    case RequiredValueCondition.ConditionType.Lesser:
                        criterionPassed = val < intensityMiddleRequiredValueCondition.ConditionValue;
                        break;
                    case RequiredValueCondition.ConditionType.LesserOrEqual:
                        criterionPassed = val <= intensityMiddleRequiredValueCondition.ConditionValue;
                        break;
                }
            }
            // Each top entry must report IsTrueOrUnknown for the criterion to hold.
            foreach (ComboBoxSumUpEntityForm sumUp in _sumUpFormTop.SumUpEntitiesCollection)
            {
                criterionPassed = criterionPassed && sumUp.IsTrueOrUnknown;
            }

            if (intensityCenterRequiredValueCondition != null && intensityMiddleRequiredValueCondition != null && eMaxOverMinMiddleRequiredValueCondition != null)
            {
                // The mark is set only when all three norms are present and met, every point
                // passed, the combined criterion holds, and IsNegative is false.
                if (intensityCenterRequiredValueCondition.IsCorrect(_intensityCenter) && intensityMiddleRequiredValueCondition.IsCorrect(_intensityMiddle) && _isIntensityOK == true && eMaxOverMinMiddleRequiredValueCondition.IsCorrect(_eMaxOverMinMiddle) && criterionPassed && !IsNegative())
                {
                    _mark = true;
                }
                else
                {
                    _mark = false;
                }
            }
            else
            {
                _mark = false;
            }
            // Cleared after the mark is set, so the ROW_IntensityCenter entry shows a blank when
            // no centre reading parsed.
            if (countCenter <= 0)
                _isIntensityOK = null;
        }

        /// <summary>
        /// Shows the middle mean in fixed-point format with the culture's default decimal digits.
        /// NaN becomes a single space.
        /// </summary>
        void OnROW_IntensityMiddleCalculation(object sender, EventArgs args)
        {
            if (!double.IsNaN(_intensityMiddle))
                ((ValueSumUpEntityForm)sender).Value = _intensityMiddle.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }

        /// <summary>
        /// Shows literal text for true and false. Null, set when no centre reading parsed, shows a
        /// single space.
        /// </summary>
        void OnROW_IntensityCenterCalculation(object sender, EventArgs args)
        {
            if (_isIntensityOK == true)
                ((ValueSumUpEntityForm)sender).Value = "pozytywna";
            else if (_isIntensityOK == false)
                ((ValueSumUpEntityForm)sender).Value = "negatywna";
            else
                ((ValueSumUpEntityForm)sender).Value =  " ";
        }

        /// <summary>
        /// Shows the smallest parseable centre reading, or a space when there is none.
        /// </summary>
        void OnROW_MinimalCenter(object sender, EventArgs args)
        {
            if (!double.IsNaN(_minimalCenter))
                ((ValueSumUpEntityForm)sender).Value = _minimalCenter.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }

        /// <summary>
        /// Shows the unclamped smallest middle reading, so a negative minimum still appears here as
        /// negative.
        /// </summary>
        void OnROW_MinimaMiddle(object sender, EventArgs args)
        {
            if (!double.IsNaN(_minimalMiddle))
                ((ValueSumUpEntityForm)sender).Value = _minimalMiddle.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }

        /// <summary>
        /// A ratio from a zero minimum is infinite, not NaN, so it is formatted as text rather than
        /// blanked.
        /// </summary>
        void OnROW_EMaxOverMinMiddleCalculation(object sender, EventArgs args)
        {
            if (!double.IsNaN(_eMaxOverMinMiddle))
                ((ValueSumUpEntityForm)sender).Value = _eMaxOverMinMiddle.ToString("F");
            else 
                ((ValueSumUpEntityForm)sender).Value = " ";
        }
        void OnROW_EMaxOverMinCenterCalcualtion(object sender, EventArgs args)
        {
            if (!double.IsNaN(_eMaxOverMinCenter))
                ((ValueSumUpEntityForm)sender).Value = _eMaxOverMinCenter.ToString("F");
            else 
                ((ValueSumUpEntityForm)sender).Value = " ";
        }

        /// <summary>
        /// A passing mark selects key "1" and sets the pass background colour. A failing mark
        /// selects "0" and sets the fail colour only when the grid has rows, so with an empty grid
        /// the colour is left as it was. The sender must be an EvaluateSumUpEntityForm.
        /// </summary>
        void OnROW_EvaluateCalculation(object sender, EventArgs args)
        {
            if (_mark)
            {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
                ColorConverter cc = new ColorConverter();
                ((EvaluateSumUpEntityForm) sender).BackColor = ((Color) cc.ConvertFromString("#B4EEB4"));
            }
            else
            {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
                if (dataGridView.Rows.Count > 0)
                {
                    ColorConverter cc = new ColorConverter();
                    ((EvaluateSumUpEntityForm) sender).BackColor = ((Color) cc.ConvertFromString("#FF8C69"));
                }
            }
        }

        /// <summary>
        /// Funkcja czyści wszystkie zasoby używane przez obiekt
        /// </summary>
        public override void Zamknij()
        {
            // The new delegate names the same method and target, so it removes the handler added
            // in the constructor.
            MainFormClass.print -= new EventHandler(MainFormClass_print);
            // Settings are saved first. Then each top entry is cast to ComboBoxSumUpEntityForm and
            // its Value is stored under its control name.
            _basicSettingsForm.SaveBasicSettings();
            foreach (ValueSumUpEntityForm item in _sumUpFormTop.SumUpEntitiesCollection)
            {
                Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, item.ControlName, ((ComboBoxSumUpEntityForm)(object)(item)).Value);
            }
            // ROW_Evaluate is stored first, then every bottom entry, ROW_Evaluate included. A
            // NullReferenceException silently skips the remaining saves. Any other exception
            // propagates, and the tab is then not closed.
            try
            {
                foreach (ValueSumUpEntityForm item in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (item.ControlName == "ROW_Evaluate")
                        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, item.ControlName, item.Value);
                }
                foreach (ValueSumUpEntityForm item in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, item.ControlName, item.Value);
                }
            }
            catch (NullReferenceException) { }
            catch (Exception ex)
            {
                throw ex;
            }
            // The tab is closed last, after all values are stored.
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }
    }
}
