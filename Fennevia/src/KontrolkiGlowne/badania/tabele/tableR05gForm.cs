/*
 * Edits one measurement table: it collects the TAB_Em reading of every grid row that is not
 * omitted, takes the smallest parseable reading as the minimum, and decides a pass mark from it,
 * the top sum-up choices and IsNegative. RecalculateSumUpForms rebuilds _results and calls
 * CalculateValues, which sets _minimum and _mark. The bottom panel's RecalculateSumUp then fires
 * the two handlers wired in AssignCalculationRules, and those handlers read these fields. Zamknij,
 * also run when the main form prints, saves the settings, minimum, evaluation and top choices
 * before closing the tab.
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
    public class tableR05gForm : parentTableForm
    {
        private SumUpForm _sumUpFormTop;
        private SumUpForm _sumUpFormBottom;
        private BasicMeasurementSettingsForm _basicSettingsForm;
        /// <summary>
        /// TAB_Em readings as strings, one per non-omitted row, rebuilt from scratch on every
        /// RecalculateSumUpForms call.
        /// </summary>
        private List<string> _results;
        /// <summary>
        /// NaN when no reading parses; otherwise the smallest parsed reading.
        /// </summary>
        private double _minimum;
        /// <summary>
        /// Pass flag set by CalculateValues and shown by OnROW_EvaluateCalculation.
        /// </summary>
        private bool   _mark;
        private int    currentRowIndex;
        private System.ComponentModel.IContainer components = null;

        #region konstruktory

        public tableR05gForm()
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
        /// The order matters: the settings form must exist before sumUpLoad reads its norm, and
        /// ConfigureSumUp must create both panels before any recalculation touches them.
        /// </summary>
        public tableR05gForm(long TREk_1_ID)
            : this()
        {
            this.protocolTable = new ProtocolTableR05g(this, TREk_1_ID);
            _basicSettingsForm = new BasicMeasurementSettingsFormTableR05_default(this.protocolTable);
            _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;
            this.ConfigureSumUp();
            this.initialiseControl();
            this.ReloadLang();
            this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
            _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05gForm", "settingsGroupBoxHeading",
                                                                               "settingsGroupBoxHeading");
            this.basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05gForm",
                                                                                            "basicMeasurementGroupBoxHeading",
                                                                                            "basicMeasurementGroupBoxHeading");
            this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05gForm", "sumUpGroupBoxHeading",
                                                                                 "sumUpGroupBoxHeading");

            MainFormClass.print += new EventHandler(MainFormClass_print);
            this.sumUpLoad(_sumUpFormTop);

            this.currentRowIndex = 0;
            if (this._results.Count > 0)
            {
                this.CalculateValues(int.MaxValue);
                this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
            }
        }

        #endregion
        
        #region Event Handlers
        /// <summary>
        /// Each top entry gets its stored value. When the norm text contains "PN-G", that value is
        /// always replaced by description 3; otherwise an empty value falls back to description 1.
        /// </summary>
        private void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm v in f.SumUpEntitiesCollection)
            {
                v.Value = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, v.ControlName);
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

        /// <summary>
        /// Printing closes the table through Zamknij, so the current values are saved first.
        /// </summary>
        private void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        /// Reloads the top entries before recalculating, so the mark set here sees them as shown.
        /// </summary>
        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            this.sumUpLoad(_sumUpFormTop);
            this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// With a TAB_Em value in data, a negative rowIndex appends it and any other index replaces
        /// the reading of that grid row. Rows where IsOmitted is true are skipped, so an omitted
        /// row has no entry in _results.
        /// </summary>
        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
        {
            _results = new List<string>();
            int resultIndex = -1;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // IsOmitted receives the row's grid index.
                if(!IsOmitted(row.Cells["TAB_Em"].RowIndex))
                {
                    // resultIndex is a position in _results, not a grid index: with rows 0 to 3
                    // and row 1 omitted, _results holds rows 0, 2 and 3, so rowIndex 3 maps to
                    // resultIndex 2.
                    if (row.Index == rowIndex)
                        resultIndex = _results.Count;
                    _results.Add(row.Cells["TAB_Em"].Value.ToString());
                }
            }
            if (data != null && data.ContainsKey("TAB_Em"))
            {
                // If rowIndex points at an omitted row, resultIndex stays -1 and the incoming
                // value is dropped.
                if (rowIndex < 0)
                    _results.Add((data["TAB_Em"]).ToString());
                else if (resultIndex >= 0)
                    _results[resultIndex] = (data["TAB_Em"]).ToString();
            }

            // Null data skips recalculation entirely, and so does data that carries TAB_Evaluate.
            // CalculateValues must run first because the panels' handlers read the _minimum and
            // _mark it sets.
            if(data != null && !data.ContainsKey("TAB_Evaluate"))
            { 
                this.CalculateValues(rowIndex);
                _sumUpFormBottom.RecalculateSumUp();
                _sumUpFormTop.RecalculateSumUp();
            }
        }

        private void ConfigureSumUp()
        {
            // Each panel's name is the protocol type plus a SumUpTop or SumUpBottom suffix. The
            // top panel goes into the basic-measurement box and the bottom panel into the sum-up
            // box.
            _sumUpFormTop = new SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
            _sumUpFormBottom = new SumUpForm(this.protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
            sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
            basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);
            _sumUpFormTop.Dock = DockStyle.Fill;
            _sumUpFormBottom.Dock = DockStyle.Fill;
            this.sumUpControlTop = _sumUpFormTop;
            this.sumUpControlBottom = _sumUpFormBottom;
            // Handlers are hooked before the stored combo keys are restored below.
            this.AssignCalculationRules();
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
        /// Only ROW_EMin and ROW_Evaluate get handlers; other bottom entries are left as they are.
        /// </summary>
        private void AssignCalculationRules()
        {
            foreach (ValueSumUpEntityForm value in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (value.ControlName)
                {
                    case "ROW_EMin":
                        value.UpdateEventHandler += OnRow_EMinCalculation;
                        break;
                    case "ROW_Evaluate":
                        value.UpdateEventHandler += OnROW_EvaluateCalculation;
                        break;
                }
            }
        }
        #endregion
    
        #region Calculations

        public void CalculateValues(int rowIndex)
        {
            RequiredValueCondition conditionMinimal = null;
            // If several conditions carry the ROW_EMin tag, the last one wins.
            foreach (RequiredValueCondition condition in _basicSettingsForm.RequiredValuesCollection)
            {
                if (condition.TagName == "ROW_EMin")
                    conditionMinimal = condition;
            }

            double result;
            double sum = 0;
            double minimum = double.PositiveInfinity;
            int count = _results.Count;
            foreach (string t in _results)
            {
                // Unparseable entries lower count and take no part in the minimum. For example,
                // ["3.5", "x", "2.1"] gives count 2 and minimum 2.1. An empty list, or one where
                // nothing parses, yields NaN.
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
            if (count <= 0)
            {
                this._minimum = Double.NaN;
            }
            else
            {
                this._minimum = minimum;
            }

            bool topConditionsAreComplied = true;

            // Every top combo must be true or unknown; an empty collection leaves this true.
            foreach (ComboBoxSumUpEntityForm entity in _sumUpFormTop.SumUpEntitiesCollection)
                topConditionsAreComplied = topConditionsAreComplied && entity.IsTrueOrUnknown;

            // With no ROW_EMin condition the mark is always false. A NaN minimum reaches IsCorrect
            // unchanged.
            if (conditionMinimal != null )
            {
                if (conditionMinimal.IsCorrect(this._minimum) && topConditionsAreComplied && !IsNegative())
                    this._mark = true;
                else
                    this._mark = false;
            }
            else
            {
                this._mark = false;
            }
        }

        private void OnRow_EMinCalculation(object sender, EventArgs args)
        {
            // Uses fixed-point format with the culture's default decimals, so 2.1 usually shows as
            // 2.10. NaN shows as a single space.
            if (!Double.IsNaN(this._minimum))
                ((ValueSumUpEntityForm)sender).Value = this._minimum.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }

        private void OnROW_EvaluateCalculation(Object sender, EventArgs args)
        {
            // A true mark selects key "1" on a green background. A false mark selects key "0", and
            // the background turns red only when the grid has rows, so an empty table keeps its
            // previous color.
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

        public override void Zamknij()
        {
            // Settings are saved first, then the minimum. A NaN minimum is stored as its string
            // form.
            this._basicSettingsForm.SaveBasicSettings();
            Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_EMin", _minimum.ToString());
            // Any failure while saving ROW_Evaluate is swallowed, so the top values are still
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
            // Every top entry is cast to ComboBoxSumUpEntityForm here, and its choice value is
            // stored under the entry's control name.
            foreach (ValueSumUpEntityForm es in _sumUpFormTop.SumUpEntitiesCollection)
                Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, es.ControlName, ((ComboBoxSumUpEntityForm)es).Value);
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a new delegate for the same instance method detaches the handler that
                // the constructor added.
                MainFormClass.print -= new EventHandler(MainFormClass_print);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it sizes the inherited header panels and the control, and loads the top
        /// panel's image from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR05gForm));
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
            // tableR05gForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR05gForm";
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
