using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fennevia.Pomocnicze;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public class tableR04bForm : parentTableForm
    {
        private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _sumUpFormTop;
        private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _sumUpFormBottom;
        private BasicMeasurementSettingsForm _basicSettingsForm;
        private List<string> _results;
        private double _average;
        private double _minimalOverAverage;
        private bool _mark;
        private int currentRowIndex;
        private System.ComponentModel.IContainer components;

        public tableR04bForm()
        {
            InitializeComponent();

            kontrolkaWarunkowOgolnych = null;

            this.buttonSaveChangePanelGorny.Visible = false;
            this.buttonCancelChangePanelGorny.Visible = false;
            this.PanelGorny.Visible = false;

            Program.mainForm.showHideBtnCalc(true);

            filtrPunktowPomiarowych = Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

        public tableR04bForm(long TREk_1_ID)
            : this()
        {
            protocolTable = new Fennevia.DastawcyDanych.Protocol.Table.ProtocolTableR04b(this, TREk_1_ID);
            _basicSettingsForm = new BasicMeasurementSettingsForm(protocolTable);
            _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);

            _basicSettingsForm.Dock = DockStyle.Fill;

            ConfigureSumUp();
            initialiseControl();
            ReloadLang();

            RecalculateSumUpForms(-1, new Dictionary<string, object>());
            _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;

            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04bForm", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04bForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04bForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");

            MainFormClass.print += MainFormClass_print;
            sumUpLoad(_sumUpFormTop);
            currentRowIndex = 0;

            if (this._results.Count > 0)
            {
                CalculateValues(int.MaxValue);
                RecalculateSumUpForms(-1, new Dictionary<string, object>());
            }
        }

        void sumUpLoad(Fennevia.KontrolkiGlowne.sumUp.SumUpForm f)
        {
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm ve in f.SumUpEntitiesCollection)
            {
                ve.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, ve.ControlName);
                if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
                    ve.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
                else if (string.IsNullOrEmpty(ve.Value))
                    ve.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");

            }
        }

        void MainFormClass_print(object sender, EventArgs e)
        {
            this.Zamknij(); /// zamykam okno jak jest drukowanie 
        }

        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            sumUpLoad(_sumUpFormTop);
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
        {
            _results = new List<string>();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (!IsOmitted(row.Cells["TAB_Em"].RowIndex))
                {
                    _results.Add(row.Cells["TAB_Em"].Value.ToString());
                }
            }
            if (data != null && data.ContainsKey("TAB_Em"))
            {
                if (rowIndex < 0)
                    _results.Add(data["TAB_Em"].ToString());
                else if (!IsOmitted(rowIndex))
                    _results[CountNotOmittedBefore(rowIndex)] = data["TAB_Em"].ToString();
            }
            if (data != null && !data.ContainsKey("TAB_Evaluate"))
            {
                CalculateValues(rowIndex);
                _sumUpFormBottom.RecalculateSumUp();
                _sumUpFormTop.RecalculateSumUp();
            }
        }

        private int CountNotOmittedBefore(int rowIndex)
        {
            int count = 0;
            for (int i = 0; i < rowIndex; i++)
            {
                if (!IsOmitted(i))
                    count++;
            }
            return count;
        }

        private void ConfigureSumUp()
        {
            _sumUpFormTop = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
            _sumUpFormBottom = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
            sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
            basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);

            _sumUpFormTop.Dock = DockStyle.Fill;
            _sumUpFormBottom.Dock = DockStyle.Fill;
            sumUpControlTop = _sumUpFormTop;
            sumUpControlBottom = _sumUpFormBottom;
            AssignCalculationRules();
            foreach (Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm comboBox in _sumUpFormTop.SumUpEntitiesCollection)
            {
                string val = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, comboBox.ControlName);
                comboBox.SetChoiceByKey(val);
            }
        }

        private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, object>());
        }

        private void AssignCalculationRules() // powiązanie z proedurami obliczającymi
        {
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm valueEntity in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (valueEntity.ControlName)
                {
                    case "ROW_AverageE":
                        valueEntity.UpdateEventHandler += OnROW_AverageECalculation;
                        break;
                    case "ROW_Uy":
                        valueEntity.UpdateEventHandler += OnROW_UyCalculation;
                        break;
                    case "ROW_Evaluate":
                        valueEntity.UpdateEventHandler += OnROW_EvaluateCalculation;
                        break;
                }
            }
        }
        // formulas
        public void CalculateValues(int rowIndex)
        {
            RequiredValueCondition aveCondition = null;
            RequiredValueCondition scsCondition = null;
            double value;
            double sum = 0;
            double minimal = double.PositiveInfinity;
            int checkedValues = _results.Count;

            foreach (RequiredValueCondition condition in _basicSettingsForm.RequiredValuesCollection)
            {
                if (condition.TagName == "ROW_AverageE")
                {
                    aveCondition = condition;
                }
                if (condition.TagName == "ROW_Uy")
                {
                    scsCondition = condition;
                }
            }

            value = 0;
            sum = 0;
            minimal = double.PositiveInfinity;
            checkedValues = _results.Count;
            foreach (string valueStr in _results)
            {
                if (double.TryParse(valueStr.ToString(), out value))
                {
                    minimal = value <= minimal ? value : minimal;
                    sum = sum + value;
                }
                else
                {
                    checkedValues--;
                }
            }

            if (checkedValues <= 0) // unikamy dzielenia przez 0
            {
                _average = double.NaN;
                _minimalOverAverage = double.NaN;
            }
            else
            {
                _average = sum / checkedValues;
                _minimalOverAverage = minimal / _average;
            }

            bool isTrueOrUnknown = true;
            foreach (Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm entity in _sumUpFormTop.SumUpEntitiesCollection)
            {
                isTrueOrUnknown = isTrueOrUnknown && entity.IsTrueOrUnknown;  // jeżeli któraś z tych wartości nie będzie w warunkach prawdziwych to mark staje się fałszywy
            }
            if (aveCondition != null && scsCondition != null)
                if (aveCondition.IsCorrect(_average) && scsCondition.IsCorrect(_minimalOverAverage) && isTrueOrUnknown && !IsNegative())
                    _mark = true;
                else
                    _mark = false;
            else
                _mark = false;
        }
        // formulas
        private void OnROW_AverageECalculation(object sender, EventArgs args)
        {
            if (!double.IsNaN(_average))
                ((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = _average.ToString("F");
            else
                ((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = " ";
        }
        // formulas
        private void OnROW_UyCalculation(object sender, EventArgs args)
        {
            if (!double.IsNaN(_minimalOverAverage))
                ((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = _minimalOverAverage.ToString("F");
            else
                ((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = " ";
        }
        // formulas
        private void OnROW_EvaluateCalculation(object sender, EventArgs args)
        {
            System.Drawing.ColorConverter cc = new System.Drawing.ColorConverter();
            if (_mark)
            {
                ((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
                ((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).BackColor = (System.Drawing.Color)cc.ConvertFromString("#B4EEB4");
            }
            else
            {
                ((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
                if (dataGridView.Rows.Count > 0)
                    ((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).BackColor = (System.Drawing.Color)cc.ConvertFromString("#FF8C69");
            }
            ((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).Font = new System.Drawing.Font(((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).Font, System.Drawing.FontStyle.Bold);
        }

        public override void Zamknij()
        {
            MainFormClass.print -= MainFormClass_print;
            _basicSettingsForm.SaveBasicSettings();
            Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, "ROW_AverageE", _average.ToString());
            Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, "ROW_Uy", _minimalOverAverage.ToString());
            try
            {
                foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm valueEntity in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (valueEntity.ControlName == "ROW_Evaluate")
                    {
                        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, valueEntity.ControlName, valueEntity.Value);
                    }
                }
            }
            catch
            {
            }
            
            foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm valueEntity in _sumUpFormTop.SumUpEntitiesCollection)
            {
                Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, valueEntity.ControlName, ((Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm)(object)valueEntity).Value);
            }
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }
    
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR01Form";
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
