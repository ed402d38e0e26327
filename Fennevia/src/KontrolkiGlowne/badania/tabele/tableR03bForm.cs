/*
 * Keeps a grid of R03b protocol results and two summary panels in step. Each recalculation gathers
 * the TAB_Em texts of non-omitted rows, substitutes a pending edit, and from the parsable ones
 * derives the mean, the ratio of the smallest entry to that mean, and a pass/fail mark. The
 * numeric constructor creates the protocol table, the settings panel and the top and bottom sum-up
 * forms, wires their events and runs the first calculation. Handlers hung on the bottom form's
 * ROW_AverageE, ROW_Uy and ROW_Evaluate entries copy those figures into the display, which is why
 * CalculateValues always precedes the refreshes. Zamknij, also run on the main form's print event,
 * stores the settings, figures, evaluation and top choices and closes the tab.
 */
using System;
using System.Collections.Generic;
using Fennevia.KontrolkiGlowne.sumUp;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Formatka dla tabli wygenerowanej na podstawie JSONa HTML5
    /// </summary>
    public class tableR03bForm : parentTableForm
    {
		#region Pola prywatne

        /// <summary>
        /// Entries here are cast both to value and to combo entries; their choices count toward the
        /// mark and are written back on close.
        /// </summary>
        private SumUpForm _sumUpFormTop;
        private SumUpForm _sumUpFormBottom;
        /// <summary>
        /// Exists only after the numeric constructor, on which the calculation and sumUpLoad
        /// depend; it provides the norm, the required-value conditions and the maintenance
        /// coefficient.
        /// </summary>
        private BasicMeasurementSettingsForm _basicSettingsForm;

        /// <summary>
        /// Rebuilt from scratch by each RecalculateSumUpForms call: the non-omitted TAB_Em texts
        /// with a pending edit merged in.
        /// </summary>
        private List<string> _results;
        /// <summary>
        /// Holds the scaled value when the maintenance coefficient applies; NaN if nothing parses.
        /// </summary>
        private double _average;
        private double _minimalOverAverage;

        private bool _mark;

        private int currentRowIndex;
        private System.ComponentModel.IContainer components;

		#endregion

        /// <summary>
        /// Konstruktor utworzący obiekt testowy.
        /// </summary>
        public tableR03bForm() {
            InitializeComponent();
            kontrolkaWarunkowOgolnych = null;
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = false;

            Program.mainForm.showHideBtnCalc(true); //pokazanie przycisku do wyliczenia współczynnika korekcyjnego
            filtrPunktowPomiarowych = Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.
                PunktyOdbiorcze;
        }

        /// <summary>
        /// Konstruktor, używany przy tworzeniu nowego obiektu formatki.
        /// </summary>
        /// <param name="TREk_1_ID">index nowego obiektu w bazie</param>
        public tableR03bForm(long TREk_1_ID) : this() {
            // The settings form and both sum-up forms are built from this table, so it comes
            // first.
            protocolTable = new Fennevia.DastawcyDanych.Protocol.Table.ProtocolTableR03b(this, TREk_1_ID);

            _basicSettingsForm = new BasicMeasurementSettingsForm(protocolTable);
            _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = System.Windows.Forms.DockStyle.Fill;

            // The first recalculation below refreshes both sum-up forms, so they are created here
            // beforehand.
            ConfigureSumUp();

            initialiseControl();
            ReloadLang();

            // Passing an empty dictionary, not null, lets the figures and forms be computed;
            // without a TAB_Em key nothing is merged into the grid values.
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
            // Hooked after the first pass; later edits in the top form trigger a full
            // recalculation.
            _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;

            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03bForm", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03bForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03bForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");

            MainFormClass.print += new EventHandler(MainFormClass_print);

            // Overwrites the choices ConfigureSumUp restored, since it runs after it.
            sumUpLoad(_sumUpFormTop);
            
            currentRowIndex = 0;
            // If the grid yielded values, one more pass makes the mark follow the top values
            // loaded just above.
            if(_results.Count>0)
            {
                CalculateValues(int.MaxValue);
                RecalculateSumUpForms(-1, new Dictionary<string, object>());
            }
        }

        /// <summary>
        /// Fills each top entry from saved settings. A norm text containing "PN-G" forces
        /// ComboBoxDescription_3 of the TableR01SumUpTop language section in place of the saved
        /// value. Without it, an empty saved value becomes ComboBoxDescription_1 of that section.
        /// </summary>
        private void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm subControl in f.SumUpEntitiesCollection)
            {
                subControl.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, subControl.ControlName);
                if(_basicSettingsForm.getNorm().IndexOf("PN-G")!=-1)
                    subControl.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
                else
                    if (string.IsNullOrEmpty(subControl.Value))
                        subControl.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
            }
        }
        private void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }
        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            // Reloads the top entries first because a changed norm can turn the PN-G override on
            // or off.
            sumUpLoad(_sumUpFormTop);
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        /// <summary>
        /// Metoda, wywoływana po każdej zmianie w tabeli, powoduje przeliczenie zawartości obu
        /// formatek w dolu ekranu.
        /// </summary>
        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data) {
            //create _results from what is in dataGridView
            _results = new List<string>();
            // Stays -1 unless the loop meets row rowIndex among the non-omitted rows, when it
            // takes that row's position in _results; an omitted or out-of-range rowIndex leaves
            // -1, and the pending value is then not used.
            int resultIndex = -1;
            foreach (System.Windows.Forms.DataGridViewRow row in dataGridView.Rows) {
                if (!this.IsOmitted(row.Cells["TAB_Em"].RowIndex)) {
                    // For example, with rows 0 to 4, row 2 omitted and rowIndex 4, rows 0, 1 and 3
                    // are already listed, so resultIndex becomes 3.
                    if (row.Index == rowIndex)
                        resultIndex = _results.Count;
                    // The cell value is dereferenced, so a non-omitted row needs a non-null TAB_Em
                    // value.
                    _results.Add(row.Cells["TAB_Em"].Value.ToString());
                }
            }

            //update _results with what was in data
            if (data != null && data.ContainsKey("TAB_Em")) {
                // A negative rowIndex appends the pending value; any other index is a grid row,
                // whose entry of _results is replaced (an omitted row has none).
                if (rowIndex < 0)
                    _results.Add(data["TAB_Em"].ToString());
                else if (resultIndex >= 0)
                    _results[resultIndex] = data["TAB_Em"].ToString();
            }

            // With null data, or data holding TAB_Evaluate, only _results changes; the figures and
            // forms are left as they were.
            if (data != null && !data.ContainsKey("TAB_Evaluate")) {
                // Comes before the refreshes, whose bottom handlers read the fields set here.
                CalculateValues(rowIndex);
                _sumUpFormBottom.RecalculateSumUp();
                    _sumUpFormTop.RecalculateSumUp();
            }
        }
        private void ConfigureSumUp() {
            _sumUpFormTop = new SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
            _sumUpFormBottom = new SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
            this.sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
            this.basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);
            _sumUpFormTop.Dock = System.Windows.Forms.DockStyle.Fill;
            _sumUpFormBottom.Dock = System.Windows.Forms.DockStyle.Fill;

            sumUpControlTop = _sumUpFormTop;
            sumUpControlBottom = _sumUpFormBottom;

            AssignCalculationRules();

            // Each top entry is cast to ComboBoxSumUpEntityForm, so only that type may appear
            // there; the saved text serves as the choice key.
            foreach (ComboBoxSumUpEntityForm subControl in _sumUpFormTop.SumUpEntitiesCollection) {
                string val = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID,
                    protocolTable.TypProtokolu, subControl.ControlName);

                subControl.SetChoiceByKey(val);
            }
        }
        private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args) {
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        private void AssignCalculationRules() {
            foreach (ValueSumUpEntityForm subControl in _sumUpFormBottom.SumUpEntitiesCollection) {
                switch (subControl.ControlName) {
                    case "ROW_AverageE":
                        subControl.UpdateEventHandler += this.OnROW_AverageECalculation;
                        break;
                    case "ROW_Uy":
                        subControl.UpdateEventHandler += this.OnROW_UyCalculation;
                        break;
                    case "ROW_Evaluate":
                        subControl.UpdateEventHandler += this.OnROW_EvaluateCalculation;
                        break;
                }
            }
        }

        /// <summary>
        /// Looks up the ROW_AverageE and ROW_Uy conditions, computes the mean and the
        /// minimum-to-mean ratio from _results, decides _mark, then applies the maintenance
        /// coefficient.
        /// </summary>
        public void CalculateValues(int rowIndex) {
            // begin calculations:

            Fennevia.Pomocnicze.RequiredValueCondition kontrolkaWarunkowaOgolnychG = null, kontrolkaWarunkowaOgolnychUy = null;
            foreach (Fennevia.Pomocnicze.RequiredValueCondition condition in _basicSettingsForm.RequiredValuesCollection) {
                if (condition.TagName == "ROW_AverageE")
                    kontrolkaWarunkowaOgolnychG = condition;
                if (condition.TagName == "ROW_Uy")
                    kontrolkaWarunkowaOgolnychUy = condition;
            }

            double ocena = 0;

            double minEm = 0.0, avgEm = 0.0, minUy = double.PositiveInfinity;
            // Every unparsable entry, such as a blank, lowers this count, keeping it out of the
            // mean.
            int quantIndex = _results.Count;

            foreach (var quantity in _results) {
                if (double.TryParse(quantity.ToString(), out ocena)) {
                    // Both minima end on the smallest parsed value; equal values just rewrite it.
                    if (ocena <= minUy) {
                        minUy = ocena;
                        minEm = ocena;
                    }
                    avgEm += ocena;
                }
                else {
                    quantIndex--;
                }
            }

            // An empty list, or one with nothing parsable, gives NaN, shown as a blank.
            if (quantIndex <= 0) {
                _average = double.NaN;
                _minimalOverAverage = double.NaN;
            }
            else {
                // For example, "10", "", "20", "30" give count 3, sum 60 and mean 20; the smallest
                // entry is 10, so the ratio is 0.5, shown as 0.50.
                _average = avgEm / quantIndex;
                _minimalOverAverage = minEm / _average;
            }

            bool comboBoxDecision = true;
            foreach (ComboBoxSumUpEntityForm comboBox in _sumUpFormTop.SumUpEntitiesCollection) { //jeśli którakolwiek nie zdana, ocena negatywna
                comboBoxDecision = comboBoxDecision && comboBox.IsTrueOrUnknown;
            }
            // Missing either condition means a failing mark.
            if (kontrolkaWarunkowaOgolnychG != null && kontrolkaWarunkowaOgolnychUy != null) {
                if (kontrolkaWarunkowaOgolnychG.IsCorrect(_average) && kontrolkaWarunkowaOgolnychUy.IsCorrect(_minimalOverAverage) && comboBoxDecision && !IsNegative())
                    _mark = true;
                else
                    _mark = false;
            }
            else
                _mark = false;

            if(_basicSettingsForm.isMaintenanceCoefficient)
            {
                // For example, mean 20 with coefficient 1.1 gives 22, checked once more against
                // ROW_AverageE; this check can clear the mark but not set it.
                double averageWithCoefficient = _average * _basicSettingsForm.maintenanceCoefficienValue;
                if(kontrolkaWarunkowaOgolnychG != null && !kontrolkaWarunkowaOgolnychG.IsCorrect(averageWithCoefficient) && _mark)
                    _mark = false;
                // The average shown and saved is now the scaled one; the ratio keeps the unscaled
                // mean.
                _average = averageWithCoefficient;
            }
        }

        #region obliczenia
        private void OnROW_AverageECalculation(object sender, EventArgs args) {
            // Two decimals via "F" in the current culture, or a single space for NaN.
            if (!double.IsNaN(_average))
                ((ValueSumUpEntityForm)sender).Value = _average.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }
        private void OnROW_UyCalculation(object sender, EventArgs args) {
            if (!double.IsNaN(_minimalOverAverage))
                ((ValueSumUpEntityForm)sender).Value = _minimalOverAverage.ToString("F");
            else
                ((ValueSumUpEntityForm)sender).Value = " ";
        }
        private void OnROW_EvaluateCalculation(object sender, EventArgs args) {
            if (_mark) {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
                System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
                ((EvaluateSumUpEntityForm)sender).BackColor = (System.Drawing.Color)converter.ConvertFromString("#B4EEB4");
                converter = null;
            }
            else
            {
                ((EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
                // With no grid rows and a failing mark, the background is left unchanged.
                if (dataGridView.Rows.Count > 0)
                {
                    System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
                    ((EvaluateSumUpEntityForm)sender).BackColor = (System.Drawing.Color)converter.ConvertFromString("#FF8C69");
                    converter = null;
                }
            }
            ((EvaluateSumUpEntityForm)sender).Font = new System.Drawing.Font(((EvaluateSumUpEntityForm)sender).Font,
                                    System.Drawing.FontStyle.Bold);
        }
        #endregion

        /// <summary>
        /// Implementacja metody Zamknij obowiązkowej dla formatek z tablami.
        /// </summary>
        public override void Zamknij() {
            // Order: settings, computed figures, evaluation, top choices, then the tab is closed.
            _basicSettingsForm.SaveBasicSettings();

            // Default ToString, so NaN is stored as its NaN text and the average as scaled.
            Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu,
                "ROW_AverageE", _average.ToString());
            Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu,
                "ROW_Uy", _minimalOverAverage.ToString());

            // An exception in this block is swallowed, letting the top choices save and the tab
            // close.
            try
            {
                foreach (ValueSumUpEntityForm control in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (control.ControlName == "ROW_Evaluate")
                    {
                        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID,
                            protocolTable.TypProtokolu, control.ControlName, control.Value);
                    }
                }
            }
            catch { }

            foreach (ValueSumUpEntityForm control in _sumUpFormTop.SumUpEntitiesCollection) {
                Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID,
                    protocolTable.TypProtokolu, control.ControlName,
                    ((ComboBoxSumUpEntityForm)control).Value);
            }

            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }

        protected override void Dispose(bool disposing) {
            // Detached on every call, whatever disposing is; a freshly created delegate matches
            // the subscribed one by target and method.
            MainFormClass.print -= new EventHandler(MainFormClass_print);
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR01Form));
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
            // tableR03bForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR03bForm";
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
