/*
 * Reads the TAB_Em values of the grid rows that are not omitted, reduces them to an average, a
 * minimum and a max/min ratio, and judges them against the required-value conditions of the basic
 * settings form. The constructor that takes TREk_1_ID builds the protocol table, the settings form
 * and two sum-up forms, then recalculates. Every change in settings or in the top sum-up form goes
 * back through RecalculateSumUpForms, which rebuilds _results, runs CalculateValues and refreshes
 * both sum-up forms. The bottom form's handlers read the fields CalculateValues leaves. Zamknij
 * stores the values in the protocol settings and closes the tab, and a print event also calls it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych;
using Fennevia.KontrolkiGlowne.sumUp;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Pomocnicze;
using Fennevia.DastawcyDanych.Protocol.Table;
using System.Drawing;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class tableR02bForm : parentTableForm
    {
        private SumUpForm _sumUpFormTop;
        private SumUpForm _sumUpFormBottom;
        private BasicMeasurementSettingsFormTableR02 _basicSettingsForm;
        /// <summary>
        /// TAB_Em values as text, in grid order, from rows that are not omitted.
        /// RecalculateSumUpForms rebuilds it only when the grid has rows, and CalculateValues needs
        /// it to be set.
        /// </summary>
        private List<string> _results;
        /// <summary>
        /// Pass or fail verdict from CalculateValues, shown by OnROW_EvaluateCalculation.
        /// </summary>
        private bool _mark = false;
        private double _average;
        private double _minimum;
        /// <summary>
        /// Starts as NaN, so the ratio field shows a blank until a calculation sets it.
        /// </summary>
        private double _emaxOverEmin = Double.NaN;
        /// <summary>
        /// Minimum divided by average, set together with the other results in CalculateValues.
        /// </summary>
        private double _minimalOverAverage;

        /// <summary>
        /// Runs through this() before the body of the TREk_1_ID constructor, so the top panel and
        /// its save/cancel buttons are hidden, the general-conditions control is cleared and the
        /// receiving-point filter is set first.
        /// </summary>
        public tableR02bForm()
        {
            InitializeComponent();
            kontrolkaWarunkowOgolnych = null;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = false;
            Program.mainForm.showHideBtnCalc(false);
            filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }
        /// <summary>
        /// The order matters: protocolTable must exist before the settings form and ConfigureSumUp
        /// use it, and the sum-up forms must exist before RecalculateSumUpForms refreshes them. The
        /// empty dictionary has no TAB_Evaluate key, so a grid with rows is fully recalculated.
        /// </summary>
        public tableR02bForm(long TREk_1_ID) : this()
        {
            protocolTable = new ProtocolTableR02b(this, TREk_1_ID);
            _basicSettingsForm = new BasicMeasurementSettingsFormTableR02(protocolTable);
            _basicSettingsForm.AnyValueChanged += new EventHandler(OnBasicSettingsChanged);
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;
            ConfigureSumUp();
            this.initialiseControl();
            this.ReloadLang();
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
            _sumUpFormTop.AnyValueChanged += new EventHandler(OnSumUpFormTopAnyValueChanged);

            // Each heading comes from the tableR02Form language section, and its key is also the
            // fallback text.
            this.settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            this.basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
            sumUpLoad(_sumUpFormTop);
            sumUpLoad(_sumUpFormBottom);
            // Subscribes MainFormClass_print, which Zamknij removes again.
            MainFormClass.print += new EventHandler(MainFormClass_print);
            //Jeżeli ta wartość będzie > 0 posuwaj się dalej wykonajmy obliczenia obliczenia
            if (dataGridView.Rows.Count > 0)
            {
                // An index of -2 matches no grid row, so no entry of _results is replaced before
                // CalculateValues runs.
                this.RecalculateSumUpForms(-2, new Dictionary<string, object>());
                this.CalculateValues();
            }
        }

        /// <summary>
        /// Closing on print saves the settings and closes the tab through Zamknij.
        /// </summary>
        private void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        /// Loads each entity's stored value, keyed by table ID, protocol type and control name. An
        /// empty or null value is replaced by a default text from the TableR01SumUpTop language
        /// section. A NullReferenceException there leaves the loaded value as it is.
        /// </summary>
        private void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm x in f.SumUpEntitiesCollection)
            {
                x.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, x.ControlName);
                try
                {
                    if (String.IsNullOrEmpty(x.Value))
                    {
                        x.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                    }
                }
                catch (NullReferenceException)
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// A change in basic settings is not tied to a row edit, so the index is -1 and no override
        /// is passed.
        /// </summary>
        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// rowIndex is the grid row being edited and data holds its new values. An empty or missing
        /// grid returns at once and leaves the earlier results. Example: with rows 0 to 2 and row 1
        /// omitted, rowIndex 2 gives resultIndex 1, so data's TAB_Em replaces the second entry. A
        /// null data rebuilds _results but recalculates nothing.
        /// </summary>
        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
        {
            if (dataGridView == null || dataGridView.RowCount == 0)
            {
                return;
            }
            _results = new List<string>();
            int resultIndex = -1;
            
            foreach (DataGridViewRow x in dataGridView.Rows)
            {
                if (!IsOmitted(x.Cells["TAB_Em"].RowIndex))
                {
                    if (x.Index == rowIndex)
                        resultIndex = _results.Count;
                    _results.Add(x.Cells["TAB_Em"].Value.ToString());
                }
            }

            // This runs only when data carries TAB_Em, as an edit of grid row rowIndex passes it;
            // that row's entry is replaced (an omitted row has none).
            if (data != null && data.ContainsKey("TAB_Em") && resultIndex >= 0)
            {
                _results[resultIndex] = data["TAB_Em"].ToString();
            }

            // Data carrying TAB_Evaluate skips the recalculation.
            if (data != null && !data.ContainsKey("TAB_Evaluate"))
            {
                CalculateValues();
                _sumUpFormBottom.RecalculateSumUp();
                _sumUpFormTop.RecalculateSumUp();
            }
        }

        /// <summary>
        /// False while the settings form has not been created.
        /// </summary>
        private bool ApplyToEachPoint
        {
            get
            { 
                return _basicSettingsForm != null && _basicSettingsForm.ApplyForEachPoints;
            }
        }

        /// <summary>
        /// Form names are the protocol type plus SumUpTop or SumUpBottom. The top form goes into
        /// the basic measurement group and the bottom form into the sum-up group, and both are
        /// handed to the base class. AssignCalculationRules needs the bottom form, and each top
        /// combo then gets its stored choice back by key.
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
            foreach (ComboBoxSumUpEntityForm item in _sumUpFormTop.SumUpEntitiesCollection)
            {
                string x = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, item.ControlName);
                item.SetChoiceByKey(x);
            }

        }

        /// <summary>
        /// A change in a top combo can change isAllTrueOrUnknown, so the verdict is computed again.
        /// </summary>
        private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
        {
           RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Binds each bottom entity to a handler by ControlName. An entity with any other name gets
        /// no handler here. These handlers read _minimum, _emaxOverEmin and _mark, so they depend
        /// on CalculateValues running first.
        /// </summary>
        private void AssignCalculationRules()
        {
            foreach (ValueSumUpEntityForm item in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (item.ControlName)
                {
                    case "ROW_Evaluate":
                        item.UpdateEventHandler += new EventHandler(OnROW_EvaluateCalculation);
                        break;
                    case "ROW_EMaxOverMinMiddle":
                        item.UpdateEventHandler += new EventHandler(OnRow_ROW_EMaxOverMin);
                        break;
                    case "ROW_Minimum":
                        item.UpdateEventHandler += new EventHandler(OnROW_MinValueCalculation);
                        break;
                }
            }
        }

        /// <summary>
        /// The ROW_AverageE condition is kept as eMinB and tested against _minimum.
        /// </summary>
        public void CalculateValues()
        {
            RequiredValueCondition eMaxToMinB = null;
            RequiredValueCondition eMinB = null;
            foreach (RequiredValueCondition condition in _basicSettingsForm.RequiredValuesCollection)
            {
                if (condition.TagName == "ROW_EMaxOverMinMiddle")
                {
                    eMaxToMinB = condition;
                }
                else if (condition.TagName == "ROW_AverageE")
                {
                    eMinB = condition;
                }
            }
            double tmp = 0.0;
            //ilość prawdziwie zmierzonych wartości
            int realMeasuredValues = _results.ToArray().Length;
            double sum = 0;
            double minEAverage = double.PositiveInfinity;
            double maxEAverage = double.NegativeInfinity;
            List<double> allValue = new List<double>();

            foreach (string item in _results)
            {
                if (double.TryParse(item.ToString(), out tmp))
                {
                    if (tmp <= minEAverage)
                    {
                        minEAverage = tmp;
                    }
                    if (tmp >= maxEAverage)
                    {
                        maxEAverage = tmp;
                    }
                    sum += tmp;
                    allValue.Add(tmp);
                }
                else
                {
                    realMeasuredValues--;
                }
            }

            // No parsable value or a negative minimum sets every result to NaN. A minimum of 0
            // with a positive maximum gives an infinite ratio.
            if (realMeasuredValues <= 0 || minEAverage < 0)
            {
                _average = Double.NaN;
                _minimalOverAverage = Double.NaN;
                _emaxOverEmin = Double.NaN;
                _minimum = Double.NaN;
            }
            else
            {
                _average = sum / realMeasuredValues;
                _minimalOverAverage = minEAverage / _average;
                _emaxOverEmin = maxEAverage / minEAverage;
                _minimum = minEAverage;
            }

            // This is an AND over every top combo, so it stays true when the collection is empty.
            bool isAllTrueOrUnknown = true;
            foreach (ComboBoxSumUpEntityForm item in _sumUpFormTop.SumUpEntitiesCollection)
            {
                isAllTrueOrUnknown = isAllTrueOrUnknown && item.IsTrueOrUnknown;
            }

            // The verdict is true only when the ratio and minimum conditions both accept their
            // values, every top combo is true or unknown, and IsNegative returns false. Without a
            // ROW_EMaxOverMinMiddle condition it is false.
            if (ApplyToEachPoint)
            {
                if (eMaxToMinB != null)
                {
                    _mark = eMaxToMinB.IsCorrect(_emaxOverEmin) & isAllTrueOrUnknown && eMinB.IsCorrect(_minimum) && !IsNegative();
                }
                else
                {
                    _mark = false;
                }
            }
            else
            {
                if (eMaxToMinB != null)
                {
                    if(eMaxToMinB.IsCorrect(_emaxOverEmin) & isAllTrueOrUnknown && eMinB.IsCorrect(_minimum) && !IsNegative())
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
            }

        }

        /// <summary>
        /// Shows the minimum in fixed-point format with the culture's default decimals, or a single
        /// space for NaN.
        /// </summary>
        private void OnROW_MinValueCalculation(object sender, EventArgs args)
        {
            if (!Double.IsNaN(_minimum))
            {
                ((ValueSumUpEntityForm)sender).Value = _minimum.ToString("F");
            }
            else
            {
                ((ValueSumUpEntityForm)sender).Value = " ";
            }
        }

        /// <summary>
        /// Same formatting as the minimum handler, applied to the max/min ratio.
        /// </summary>
        private void OnRow_ROW_EMaxOverMin(object sender, EventArgs args)
        {

            if (!Double.IsNaN(_emaxOverEmin))
            {
                ((ValueSumUpEntityForm)sender).Value = _emaxOverEmin.ToString("F");
            }
            else
            {
                ((ValueSumUpEntityForm)sender).Value = " ";
            }
        }

        /// <summary>
        /// A pass sets key 1 and a green background. A fail sets key 0, but the red-orange color is
        /// set only when the grid has rows, otherwise the background stays as it is.
        /// </summary>
        private void OnROW_EvaluateCalculation(object sender, EventArgs args)
        {

            if (_mark)
            {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
                ColorConverter cc = new ColorConverter();
                ((EvaluateSumUpEntityForm)sender).BackColor = ((Color)cc.ConvertFromString("#B4EEB4"));
                cc = null;
            }
            else
            {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
                if (dataGridView.Rows.Count > 0)
                {
                    ColorConverter cc = new ColorConverter();
                    ((EvaluateSumUpEntityForm)sender).BackColor = ((Color)cc.ConvertFromString("#FF8C69"));
                    cc = null;
                }
            }
        }
        /// <summary>
        /// Removing the handler works because a new delegate to the same method and target compares
        /// equal, so a later print does not call this again.
        /// </summary>
        public override void Zamknij()
        {
            MainFormClass.print -= new EventHandler(MainFormClass_print);
            _basicSettingsForm.SaveBasicSettings();
            foreach (ValueSumUpEntityForm item in _sumUpFormTop.SumUpEntitiesCollection)
            {
                Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu,
                    item.ControlName, ((ComboBoxSumUpEntityForm)(object)item).Value);
            }
            // A NullReferenceException while writing the bottom values also skips closing the tab.
            // Any other exception is thrown again.
            try
            {
                foreach (ValueSumUpEntityForm item in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (item.ControlName == "ROW_Evaluate") 
                    {
                        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu,
                            item.ControlName, item.Value);
                    }
                }
                foreach (ValueSumUpEntityForm item in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu,
                        item.ControlName, item.Value);
                }
                Program.mainForm.CloseZakladkaEditionProtocolTable();
            }
            catch (NullReferenceException)
            {
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
