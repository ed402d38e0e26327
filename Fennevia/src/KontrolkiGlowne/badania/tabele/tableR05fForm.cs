/*
 * Shows a protocol table tab that collects the TAB_Em readings of grid rows that are not omitted.
 * It works out their average and the ratio of the lowest reading to that average, then checks both
 * against the required values from the basic settings form and against the top sum-up choices. The
 * result is a pass or fail mark. RecalculateSumUpForms rebuilds _results and then calls
 * CalculateValues, which sets _average, _minimalOverAverage and _mark. After that,
 * RecalculateSumUp on both sum-up forms fires the update handlers, which only display those
 * fields, so they must run after CalculateValues. Zamknij saves the computed values and the top
 * choices to the protocol settings and closes the tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Protocol table screen that works out the average TAB_Em reading (ROW_AverageE) and the
    /// minimum over average (ROW_Uy). It checks both against the required values and scales the
    /// average by the maintenance coefficient when that is enabled.
    /// </summary>
    public class tableR05fForm : parentTableForm
    {
        private SumUpForm _sumUpFormTop;
        private SumUpForm _sumUpFormBottom;
        private BasicMeasurementSettingsForm _basicSettingsForm;
        /// <summary>
        /// TAB_Em readings as text, one per row that is not omitted, plus any pending value from
        /// RecalculateSumUpForms; a new list replaces it on every rebuild.
        /// </summary>
        private List<string> _results;
        /// <summary>
        /// NaN when no reading parses; scaled by the maintenance coefficient when that is enabled,
        /// and saved in that form by Zamknij.
        /// </summary>
        private double _average;
        /// <summary>
        /// Lowest reading divided by the unscaled average; NaN when nothing parses or every reading
        /// is 0.
        /// </summary>
        private double _minimalOverAverage;
        /// <summary>
        /// Written only by CalculateValues and read by OnROW_EvaluateCalculation.
        /// </summary>
        private bool   _mark;
        private int    currentRowIndex;
        private System.ComponentModel.IContainer components = null;

        #region konstruktory

        /// <summary>
        /// Designer-level setup only; the parameterised constructor chains to it before any
        /// protocol data is built.
        /// </summary>
        public tableR05fForm()
        {
            InitializeComponent();
            kontrolkaWarunkowOgolnych = null;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = false;
            Program.mainForm.showHideBtnCalc(false);
            this.filtrPunktowPomiarowych =
                classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        /// <summary>
        /// Order matters. protocolTable must exist before the forms that take it, and
        /// ConfigureSumUp must run before RecalculateSumUpForms, which uses both sum-up forms.
        /// </summary>
        public tableR05fForm(long TREk_1_ID)
            : this()
        {
            this.protocolTable = new ProtocolTableR05f(this, TREk_1_ID);
            // sumUpLoad reads getNorm from this form and CalculateValues reads its
            // RequiredValuesCollection, so it must exist before either runs.
            _basicSettingsForm = new BasicMeasurementSettingsFormTableR05_default(this.protocolTable);
            _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;
            this.ConfigureSumUp();
            this.initialiseControl();
            this.ReloadLang();
            // An empty but non-null dictionary rebuilds _results and runs the full calculation. It
            // also creates _results, which the Count check below reads.
            this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
            // Subscribed only after the first recalculation has run.
            _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05fForm", "settingsGroupBoxHeading",
                                                                               "settingsGroupBoxHeading");
            this.basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05fForm",
                                                                                            "basicMeasurementGroupBoxHeading",
                                                                                            "basicMeasurementGroupBoxHeading");
            this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05fForm", "sumUpGroupBoxHeading",
                                                                                 "sumUpGroupBoxHeading");

            // Printing closes the tab through Zamknij, so the settings are saved first.
            MainFormClass.print += new EventHandler(MainFormClass_print);
            // This overwrites the top entries that ConfigureSumUp restored, using the norm from
            // _basicSettingsForm.
            this.sumUpLoad(_sumUpFormTop);

            this.currentRowIndex = 0;

            // sumUpLoad has just replaced the top entries, whose state feeds the mark, so the
            // values are worked out again. CalculateValues does not read its argument.
            if (this._results.Count > 0)
            {
                this.CalculateValues(int.MaxValue);
                this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
            }
        }

        #endregion
        
        #region Event Handlers
        /// <summary>
        /// Every top entry is cast to ValueSumUpEntityForm here and to ComboBoxSumUpEntityForm in
        /// ConfigureSumUp and Zamknij, so any other entry type throws InvalidCastException.
        /// </summary>
        private void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm v in f.SumUpEntitiesCollection)
            {
                v.Value = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, v.ControlName);
                // A norm name containing "PN-G" always overrides the saved value with the
                // ComboBoxDescription_3 text.
                if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
                {
                    v.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
                }
                else if (String.IsNullOrEmpty(v.Value))
                {
                    v.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                }
            }
        }

        private void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }
        /// <summary>
        /// Reloads the top entries before recalculating, because the norm may have changed and the
        /// mark reads their state.
        /// </summary>
        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            this.sumUpLoad(_sumUpFormTop);
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }
        /// <summary>
        /// With a TAB_Em value in data, a negative rowIndex appends it and any other index replaces
        /// the reading of that grid row. Omitted rows are skipped.
        /// </summary>
        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
        {
            _results = new List<string>();
            // Position in _results of the grid row rowIndex; stays -1 when that row is omitted or
            // no row has that index.
            int listIndex = -1;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // IsOmitted takes the row's index, so an omitted row gets no entry in _results.
                if(!IsOmitted(row.Cells["TAB_Em"].RowIndex))
                {
                    // Read before the Add, so it equals the index the new element takes. With rows
                    // 0, 1 and 2, row 1 omitted and rowIndex 2, listIndex becomes 1.
                    if (row.Index == rowIndex)
                        listIndex = _results.Count;
                    _results.Add(row.Cells["TAB_Em"].Value.ToString());
                }
            }
            if (data != null && data.ContainsKey("TAB_Em"))
            {
                // A value for an omitted or unknown row, with listIndex still -1, is dropped.
                if (rowIndex < 0)
                    _results.Add((data["TAB_Em"]).ToString());
                else if (listIndex >= 0)
                    _results[listIndex] = (data["TAB_Em"]).ToString();
            }

            // Null data only rebuilds _results, and data holding TAB_Evaluate skips the
            // calculation.
            if(data != null && !data.ContainsKey("TAB_Evaluate"))
            { 
                this.CalculateValues(rowIndex);
                // The update handlers wired in AssignCalculationRules only display the fields
                // CalculateValues has just set.
                _sumUpFormBottom.RecalculateSumUp();
                _sumUpFormTop.RecalculateSumUp();
            }
        }

        /// <summary>
        /// Builds both sum-up forms under names formed from TypProtokolu plus "SumUpTop" or
        /// "SumUpBottom". It places the bottom form in sumUpGroupBox and the top form in
        /// basicMeasurementGroupBox, and hands both to the base class.
        /// </summary>
        private void ConfigureSumUp()
        {
            _sumUpFormTop = new SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
            _sumUpFormBottom = new SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
            sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
            basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);
            _sumUpFormTop.Dock = DockStyle.Fill;
            _sumUpFormBottom.Dock = DockStyle.Fill;
            this.sumUpControlTop = _sumUpFormTop;
            this.sumUpControlBottom = _sumUpFormBottom;
            // Handlers are attached here, before the constructor's first recalculation.
            this.AssignCalculationRules();
            // Restores each top choice from the value Zamknij saved under its ControlName.
            foreach (ComboBoxSumUpEntityForm combo in _sumUpFormTop.SumUpEntitiesCollection)
            {
                string key = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, combo.ControlName);
                combo.SetChoiceByKey(key);
            }
        }

        private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Bottom entries whose ControlName matches none of the three cases get no handler and are
        /// not updated by this form.
        /// </summary>
        private void AssignCalculationRules()
        {
            foreach (ValueSumUpEntityForm value in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (value.ControlName)
                {
                    case "ROW_AverageE":
                        value.UpdateEventHandler += OnROW_AverageECalculation;
                        break;
                    case "ROW_Uy":
                        value.UpdateEventHandler += OnROW_UyCalculation;
                        break;
                    case "ROW_Evaluate":
                        value.UpdateEventHandler += OnROW_EvaluateCalculation;
                        break;
                }
            }
        }
        #endregion
    
        #region Calculations

        /// <summary>
        /// Example: "120", "95", "abc" give count 2, sum 215, average 107.5 and ROW_Uy 95 / 107.5 ≈
        /// 0.88.
        /// </summary>
        public void CalculateValues(int rowIndex)
        {
            RequiredValueCondition conditionAverage = null;
            RequiredValueCondition conditionMinimalOverAverage = null;
            // If several conditions share a tag, the last one in the collection is used.
            foreach (RequiredValueCondition condition in _basicSettingsForm.RequiredValuesCollection)
            {
                if (condition.TagName == "ROW_AverageE")
                    conditionAverage = condition;
                if (condition.TagName == "ROW_Uy")
                    conditionMinimalOverAverage = condition;
            }

            double result;
            double sum = 0;
            double minimum = double.PositiveInfinity;
            // Starts at the full count and loses one for each entry that Double.TryParse rejects
            // under the current culture.
            int count = _results.Count;
            foreach (string t in _results)
            {
                if (Double.TryParse(t.ToString(), out result))
                {
                    if (result <= minimum)
                        minimum = result;
                    sum += result;
                }
                else
                {
                    count--;
                }
            }
            // When nothing parses, both values become NaN rather than dividing by zero.
            if (count <= 0)
            {
                _average = Double.NaN;
                _minimalOverAverage = Double.NaN;
            }
            else
            {
                _average = sum/count;
                // If every reading is 0, this is 0/0 and gives NaN.
                _minimalOverAverage = minimum/_average;
            }

            bool topConditionsAreComplied = true;

            // A single top combo that is neither true nor unknown fails the mark. With no top
            // entries the flag stays true.
            foreach (ComboBoxSumUpEntityForm entity in _sumUpFormTop.SumUpEntitiesCollection)
                topConditionsAreComplied = topConditionsAreComplied && entity.IsTrueOrUnknown;

            // Both conditions must exist, or the mark is false.
            if (conditionAverage != null && conditionMinimalOverAverage != null)
            {
                // IsNegative comes from the base class and can fail the mark regardless of the
                // readings.
                if (conditionAverage.IsCorrect(_average) && conditionMinimalOverAverage.IsCorrect(_minimalOverAverage) && topConditionsAreComplied && !IsNegative())
                    _mark = true;
                else
                    _mark = false;
            }
            else
            {
                _mark = false;
            }

            // Runs after the mark, so the scaled average can only clear it. With a coefficient of
            // 0.8, the average 107.5 becomes 86, while ROW_Uy keeps 0.88 from the unscaled
            // average.
            if (_basicSettingsForm.isMaintenanceCoefficient)
            {
                double tmp = this._average * this._basicSettingsForm.maintenanceCoefficienValue;
                // _mark can only be true here if both conditions were found, so the short-circuit
                // stops IsCorrect from being reached with a null conditionAverage.
                if (_mark && !conditionAverage.IsCorrect(tmp))
                    _mark = false;
                // From here on, the displayed and saved ROW_AverageE is the scaled value.
                _average = tmp;
            }
        }

        /// <summary>
        /// "F" gives two decimals in the current culture, so 86 shows as "86.00" or "86,00". NaN
        /// shows a blank.
        /// </summary>
        private void OnROW_AverageECalculation(object sender, EventArgs args)
        {
            if (!Double.IsNaN(_average))
                ((ValueSumUpEntityForm)sender).Value = _average.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }

        /// <summary>
        /// With the example values, 0.8837… shows as "0.88"; NaN shows a blank.
        /// </summary>
        private void OnROW_UyCalculation(object sender, EventArgs args)
        {
            if (!Double.IsNaN(_minimalOverAverage))
                ((ValueSumUpEntityForm)sender).Value = _minimalOverAverage.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }

        /// <summary>
        /// Key "1" means pass, with a green background, and "0" means fail, with a salmon
        /// background.
        /// </summary>
        private void OnROW_EvaluateCalculation(Object sender, EventArgs args)
        {
            if (_mark)
            {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
                ColorConverter conv = new ColorConverter();
                ((EvaluateSumUpEntityForm)sender).BackColor = (Color)conv.ConvertFromString("#B4EEB4");
                conv = null;
            }
            else
            {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
                // With an empty grid the fail colour is not applied.
                if (dataGridView.Rows.Count > 0)
                {
                    ColorConverter conv = new ColorConverter();
                    ((EvaluateSumUpEntityForm)sender).BackColor = (Color)conv.ConvertFromString("#FF8C69");
                    conv = null;
                }
            }

            ((EvaluateSumUpEntityForm)sender).Font = new System.Drawing.Font(((EvaluateSumUpEntityForm)sender).Font, System.Drawing.FontStyle.Bold);
        }
        #endregion

        #region Widoki i zamykanie

        /// <summary>
        /// Saves the settings, both computed values, the evaluation and the top choices, and closes
        /// the tab last.
        /// </summary>
        public override void Zamknij()
        {
            // A new delegate for the same method and instance matches the subscribed one, so this
            // removes it before the tab closes.
            MainFormClass.print -= new EventHandler(MainFormClass_print);
            // Saved first, so the norm and required values persist even if a later step throws
            // outside the try block.
            this._basicSettingsForm.SaveBasicSettings();
            // Written without a format, so full precision is stored, unlike the two-decimal
            // display. A NaN value is stored as its string form.
            Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_AverageE", _average.ToString());
            Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_Uy", _minimalOverAverage.ToString());
            // An exception while saving the evaluation is swallowed, so the top choices are still
            // saved and the tab still closes.
            try
            {
                foreach (ValueSumUpEntityForm es in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (es.ControlName == "ROW_Evaluate")
                        Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, es.ControlName, es.Value);
                }

            }
            catch
            { }
            // ConfigureSumUp and sumUpLoad read these same settings back when the tab is opened
            // again.
            foreach (ValueSumUpEntityForm es in _sumUpFormTop.SumUpEntitiesCollection)
                Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, es.ControlName, ((ComboBoxSumUpEntityForm)es).Value);
            // Runs last, after every value has been saved.
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }
        #endregion

        #region Designer

        /// <summary>
        /// Releases only the designer container; the print subscription is removed in Zamknij.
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
        /// Sets only sizes, headings and the header image of the inherited panels; the localised
        /// group headings are set later in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR05fForm));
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
            // tableR05fForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR05fForm";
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
