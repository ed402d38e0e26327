/*
 * Edits one measurement protocol table in a grid and keeps two sum-up panels in step with it. The
 * constructor builds the protocol table for the given id, a basic-settings panel and the top and
 * bottom sum-up forms, then loads stored values into them. Changes to the settings or the top
 * sum-up, and callers of the public RecalculateSumUpForms, gather the TAB_Em values of non-omitted
 * rows. CalculateValues then finds their minimum and a pass/fail mark, and both sum-up forms
 * recompute so the bottom entities' handlers can read those two fields. Zamknij writes settings
 * and sum-up values back to Program.protokol.ustawienia and closes the tab; it also runs when the
 * main form raises print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;


using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public class tableR02eForm : parentTableForm
    {
        // =============================================================================================
        // ==== VARIABLES
        // =============================================================================================

        private SumUpForm _sumUpFormTop;
        /// <summary>
        /// Shown in sumUpGroupBox, while _sumUpFormTop sits in basicMeasurementGroupBox;
        /// ConfigureSumUp also hands both to the base class as sumUpControlTop and
        /// sumUpControlBottom.
        /// </summary>
        private SumUpForm _sumUpFormBottom;
        private BasicMeasurementSettingsFormTableR02 _basicSettingsForm;
        /// <summary>
        /// TAB_Em text of each non-omitted grid row, in grid order, rebuilt on every
        /// RecalculateSumUpForms call that finds rows.
        /// </summary>
        private List<String> _results;
        /// <summary>
        /// Pass/fail result of the last CalculateValues, read by OnROW_EvaluateCalculation; stays
        /// false until a calculation runs.
        /// </summary>
        private Boolean _mark;
        /// <summary>
        /// Smallest parseable entry of _results, or NaN when none parse; shown by the ROW_AverageE
        /// entity. Keeps its default 0 until the first calculation.
        /// </summary>
        private double _minimal;

        private System.ComponentModel.IContainer components = null;
        
        // =============================================================================================
        // ==== CONSTRUCTORS
        // =============================================================================================

        public tableR02eForm()
        {
            InitializeComponent();
            kontrolkaWarunkowOgolnych = null;

            // Hides the top panel with its save and cancel buttons, and the main form's calc
            // button, while this table is open.
            buttonSaveChangePanelGorny.Visible = false;
            buttonCancelChangePanelGorny.Visible = false;
            PanelGorny.Visible = false;
            Program.mainForm.showHideBtnCalc(false);

            // Limits the measurement-point list to the PunktyOdbiorcze filter.
            filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

        }

        /// <summary>
        /// Opens the table for the given TREk_1_ID. The order matters: protocolTable must exist
        /// before the settings panel and ConfigureSumUp read it, and ConfigureSumUp must have built
        /// both sum-up forms before RecalculateSumUpForms dereferences them.
        /// </summary>
        public tableR02eForm(long TREk_1_ID)
            : this()
        {
            protocolTable = new Fennevia.DastawcyDanych.Protocol.Table.ProtocolTableR02e(this, TREk_1_ID);

            _basicSettingsForm = new BasicMeasurementSettingsFormTableR02(protocolTable);
            // Every change in the basic settings reruns the whole calculation with no row
            // override.
            _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
            settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
            _basicSettingsForm.Dock = DockStyle.Fill;

            ConfigureSumUp();

            // call to double clicking field edition
            initialiseControl();

            ReloadLang();

            // First calculation, which returns at once when the grid has no rows. The top form's
            // change handler is attached only afterwards.
            RecalculateSumUpForms(-1, new Dictionary<string, Object>());
            _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;

            // Set translated names of boxes
            settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
            basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
            sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");

            // This runs after the first recalculation, so values stored in settings overwrite the
            // computed fields. An empty stored value keeps the computed bottom field, and in the top
            // section gets the ComboBoxDescription_1 text from the TableR01SumUpTop section.
            this.sumUpLoad(_sumUpFormTop);
            this.sumUpLoad(_sumUpFormBottom);

            // A print request from the main form saves and closes this table through Zamknij; the
            // handler is removed again in Zamknij and Dispose.
            MainFormClass.print += new EventHandler(MainFormClass_print);
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(dataGridView_CellDoubleClick);
        }

        /// <summary>
        /// When the current cell is in column 8, opens the measurement-point dialog modally and
        /// returns focus here afterwards. The column is read from CurrentCell rather than from the
        /// event arguments.
        /// </summary>
        void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell.ColumnIndex == 8)
            {
                DastawcyDanych.BazaDanych.PunktyPomiarowe.frmPunktyPomiarowe FORM = new DastawcyDanych.BazaDanych.PunktyPomiarowe.frmPunktyPomiarowe();
                FORM.ShowDialog();
                this.Focus();
            }
        }

        private void MainFormClass_print(object sender, EventArgs e)
        {
            Zamknij();
        }

        /// <summary>
        /// Copies stored custom-control values into each entity of one sum-up form, looked up by
        /// protocol id, protocol type and control name.
        /// </summary>
        private void sumUpLoad(SumUpForm f)
        {
            foreach (ValueSumUpEntityForm x in f.SumUpEntitiesCollection)
            {
                String stored = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, x.ControlName);
                if (String.IsNullOrEmpty(stored) && f == _sumUpFormBottom)
                    continue;
                x.Value = stored;
                try
                {
                    if (String.IsNullOrEmpty(x.Value))
                        x.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                }
                catch (NullReferenceException)
                {
                }
            }

        }

        // =============================================================================================
        // ==== METHODS
        // =============================================================================================

        #region Event Handling

        private void OnBasicSettingsChanged(object sender, EventArgs e)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, Object>());
        }

        /// <summary>
        /// rowIndex picks a grid row whose TAB_Em may be replaced by data["TAB_Em"]; -1 matches no
        /// row. Example: rows 0, 1 and 2 with row 1 omitted and rowIndex 2 give two entries, and
        /// resultIndex 1 is overwritten. A TAB_Evaluate key refreshes _results but skips the
        /// calculation and both sum-up refreshes.
        /// </summary>
        public void RecalculateSumUpForms(int rowIndex, Dictionary<string, Object> data)
        {
            // With no grid or no rows nothing changes, so _minimal and _mark keep their previous
            // values.
            if (dataGridView == null || dataGridView.RowCount == 0)
            {
                return;
            }

            _results = new List<string>();
            int resultIndex = -1;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (!IsOmitted(row.Cells["TAB_Em"].RowIndex))
                {
                    if (row.Index == rowIndex)
                        resultIndex = _results.Count;
                    // Each non-omitted row is expected to hold a non-null TAB_Em value, since
                    // ToString is called on it.
                    _results.Add(row.Cells["TAB_Em"].Value.ToString());
                }
            }

            // _results holds only rows that are not omitted, so the entry of grid row rowIndex is
            // found above (an omitted row has none).
            if (data.ContainsKey("TAB_Em") && resultIndex >= 0)
            {
                _results[resultIndex] = data["TAB_Em"].ToString();
            }

            if (!data.ContainsKey("TAB_Evaluate"))
            {
                // CalculateValues runs before both RecalculateSumUp calls so that _minimal and
                // _mark are current when the sum-up forms recompute.
                CalculateValues(rowIndex);

                _sumUpFormBottom.RecalculateSumUp();
                _sumUpFormTop.RecalculateSumUp();
            }
        }

        /// <summary>
        /// Builds the two sum-up forms from sections named after the protocol type plus SumUpTop or
        /// SumUpBottom, docks them into their group boxes and hooks the bottom calculation
        /// handlers. The final loop casts every top entity to ComboBoxSumUpEntityForm, so the top
        /// section may hold only combo-box entities; their choices come from the stored keys.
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

            foreach (ComboBoxSumUpEntityForm x in _sumUpFormTop.SumUpEntitiesCollection)
            {
                String text = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, x.ControlName);
                x.SetChoiceByKey(text);
            }
        }

        private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
        {
            RecalculateSumUpForms(-1, new Dictionary<string, Object>());
        }

        /// <summary>
        /// Attaches the minimum handler to the ROW_AverageE entity and the evaluation handler to
        /// ROW_Evaluate; other bottom entities get no handler here.
        /// </summary>
        private void AssignCalculationRules()
        {
            foreach (ValueSumUpEntityForm entityForm in _sumUpFormBottom.SumUpEntitiesCollection)
            {
                switch (entityForm.ControlName)
                {
                    case "ROW_AverageE":
                        entityForm.UpdateEventHandler += OnROW_MinimalCalculation;
                        break;
                    case "ROW_Evaluate":
                        entityForm.UpdateEventHandler += OnROW_EvaluateCalculation;
                        break;

                }
            }
        }

        #endregion

        #region Calculation

        /// <summary>
        /// Derives _minimal and _mark from _results. Example: entries 2.5, x and 1.8 leave ilosc at
        /// 2 and minimal at 1.8; with a ROW_AverageE condition of GreaterOrEqual 1.5, isCorrect
        /// stays true. Parsing uses the current culture's number format.
        /// </summary>
        private void CalculateValues(int rowIndex)
        {
            RequiredValueCondition ROW_MinimalCondition = null;

            // When several conditions carry the ROW_AverageE tag, the last one wins.
            foreach (RequiredValueCondition condition in _basicSettingsForm.RequiredValuesCollection)
            {
                if (condition.TagName == "ROW_AverageE")
                {
                    ROW_MinimalCondition = condition;
                }
            }

            double value = 0d;
            double minimal = double.PositiveInfinity;
            int ilosc = _results.Count;
            foreach (String s in _results)
            {
                // Unparseable entries are skipped and lower the count, so empty or all-unparseable
                // input gives NaN below while minimal stays positive infinity.
                if (double.TryParse(s.ToString(), out value))
                {
                    if (value <= minimal)
                        minimal = value;
                }
                else
                    ilosc--;
            }

            if (ilosc > 0)
            {
                _minimal = minimal;
            }
            else
            {
                _minimal = double.NaN;
            }

            Boolean isCorrect = true;
            // With no parseable value, or no condition, the comparison is skipped and isCorrect
            // stays true at this point.
            if (!double.IsInfinity(minimal) && ROW_MinimalCondition != null)
            {
                if (!double.IsInfinity(minimal) && ROW_MinimalCondition != null)
                {
                    switch (ROW_MinimalCondition.Condition)
                    {
                        case RequiredValueCondition.ConditionType.Equal:
                            isCorrect = (minimal == ROW_MinimalCondition.ConditionValue);
                            break;
                        case RequiredValueCondition.ConditionType.Greater:
                            isCorrect = (minimal > ROW_MinimalCondition.ConditionValue);
                            break;
                        case RequiredValueCondition.ConditionType.GreaterOrEqual:
                            isCorrect = (minimal >= ROW_MinimalCondition.ConditionValue);
                            break;
                        case RequiredValueCondition.ConditionType.Lesser:
                            isCorrect = (minimal < ROW_MinimalCondition.ConditionValue);
                            break;
                        case RequiredValueCondition.ConditionType.LesserOrEqual:
                            isCorrect = (minimal <= ROW_MinimalCondition.ConditionValue);
                            break;
                        default:
                            break;
                    }
                }
            }
            // Each top entity must also be true or unknown for the mark to pass.
            foreach (ComboBoxSumUpEntityForm tmpComboBoxSumUpEntity in _sumUpFormTop.SumUpEntitiesCollection)
            {
                isCorrect = isCorrect && tmpComboBoxSumUpEntity.IsTrueOrUnknown;
            }

            // The mark needs the condition's own IsCorrect check on the minimum, the switch
            // result, the top entities and IsNegative returning false; without a ROW_AverageE
            // condition it is always false.
            if (ROW_MinimalCondition != null)
            {
                if (ROW_MinimalCondition.IsCorrect(minimal) && isCorrect && !this.IsNegative())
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

        private void OnROW_MinimalCalculation(object sender, EventArgs args)
        {
            // Shows the minimum in fixed-point format with the current culture's default decimals,
            // so 1.8 becomes 1.80 when that default is two; NaN shows a single space.
            if (!Double.IsNaN(_minimal))
            {
                ((ValueSumUpEntityForm)(sender)).Value = _minimal.ToString("F");
            }
            else
            {
                ((ValueSumUpEntityForm)(sender)).Value = " ";
            }
        }

        /// <summary>
        /// Sets the evaluation entity to key 1 with one background colour when _mark is set,
        /// otherwise to key 0. The failing colour is applied only when the grid has rows, so with
        /// an empty grid the entity keeps its current background.
        /// </summary>
        private void OnROW_EvaluateCalculation(object sender, EventArgs args)
        {
            if (_mark)
            {
                ((EvaluateSumUpEntityForm)(sender)).SetChoiceByKey("1");
                System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
                ((EvaluateSumUpEntityForm)(sender)).BackColor = (System.Drawing.Color)converter.ConvertFromString("#B4EEB4");
                converter = null;
            }
            else
            {
                ((EvaluateSumUpEntityForm)(sender)).SetChoiceByKey("0");
                if (dataGridView.Rows.Count > 0)
                {
                    System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
                    ((EvaluateSumUpEntityForm)(sender)).BackColor = (System.Drawing.Color)converter.ConvertFromString("#FF8C69");
                    converter = null;
                }
            }
        }

        #endregion
        /// <summary>
        /// Saves the basic settings, the top combo values and the bottom values, then unsubscribes
        /// from print and closes the tab. ROW_Evaluate is written in both bottom loops with the
        /// same value. A NullReferenceException while saving is ignored and closing continues; any
        /// other exception is rethrown and the tab stays open.
        /// </summary>
        public override void Zamknij()
        {
            _basicSettingsForm.SaveBasicSettings();

            // Save settings
            try
            {
                // Save Top section 
                foreach (ValueSumUpEntityForm entityForm in _sumUpFormTop.SumUpEntitiesCollection)
                {
                    // The cast requires every top entity to be a ComboBoxSumUpEntityForm, matching
                    // ConfigureSumUp.
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entityForm.ControlName, ((ComboBoxSumUpEntityForm)entityForm).Value);
                }
                // Save Bottom section 
                foreach (ValueSumUpEntityForm entityForm in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (entityForm.ControlName == "ROW_Evaluate")
                    {
                        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entityForm.ControlName, entityForm.Value);
                    }
                }

                // Save data row from Bottom section 
                foreach (ValueSumUpEntityForm entityForm in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entityForm.ControlName, entityForm.Value);
                }


              
            }
            catch (NullReferenceException)
            {
            }
            catch (Exception exc)
            {
                throw exc;
            }
            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
            MainFormClass.print -= new EventHandler(MainFormClass_print);
            Program.mainForm.CloseZakladkaEditionProtocolTable();
        }

        /// <summary>
        /// Also detaches the static print handler, so later print events no longer reach a disposed
        /// form that was never closed through Zamknij.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MainFormClass.print -= new EventHandler(MainFormClass_print);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets sizes and scaling of the inherited header panels and of this control between paired
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout calls; the header image is loaded from
        /// the resources of tableR02Form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR02Form));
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
            // tableR02eForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "tableR02Form";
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
