/*
 * Evaluates the TAB_Em readings from the grid rows that are not omitted against required-value
 * conditions taken from an embedded settings control, and shows the outcome in two sum-up panels.
 * RecalculateSumUpForms rebuilds the list of readings. CalculateValues turns that list into an
 * average, a minimum-to-average ratio and a pass mark. The update handlers on the bottom panel
 * then copy those fields into its entries. Any change in the settings control or the top panel
 * runs this chain again. Closing, which the print event also triggers, writes the computed values
 * and the panel choices back to the protocol settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Pomocnicze;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.Properties;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
	public class tableR01Form : parentTableForm
	{
		private SumUpForm _sumUpFormTop = null;
		private SumUpForm _sumUpFormBottom = null;
		private BasicMeasurementSettingsForm _basicSettingsForm = null;

		/// <summary>
		/// Reading strings in grid order, rebuilt on every recalculation. The field stays null
		/// until RecalculateSumUpForms first runs.
		/// </summary>
		private List<string> _results = null;
		/// <summary>
		/// Mean of the readings that parse, multiplied by the maintenance coefficient when that
		/// option is on. It is NaN when no reading parses.
		/// </summary>
		private double _average = 0;
		/// <summary>
		/// Smallest reading divided by the mean before any coefficient is applied. For example,
		/// readings 8 and 10 give 8 / 9 ≈ 0.89.
		/// </summary>
		private double _minimalOverAverage = 0;
		/// <summary>
		/// Pass or fail outcome shown in the ROW_Evaluate entry.
		/// </summary>
		private bool _mark = false;
		private int currentRowIndex = 0;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Hides the upper panel and its save and cancel buttons, and clears the general-conditions
		/// control.
		/// </summary>
		public tableR01Form()
		{
			InitializeComponent();
			this.kontrolkaWarunkowOgolnych = null;
			this.buttonSaveChangePanelGorny.Visible = false;
			this.buttonCancelChangePanelGorny.Visible = false;
			this.PanelGorny.Visible = false;
			Program.mainForm.showHideBtnCalc(true);

			this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
        }

		public tableR01Form(long TREk_1_ID)
            : this()
        {
            // The settings control and both sum-up panels are built from protocolTable, so it must
            // be assigned first.
            this.protocolTable = new ProtocolTableR01(this, TREk_1_ID);

			this._basicSettingsForm = new BasicMeasurementSettingsForm(this.protocolTable);
			this._basicSettingsForm.AnyValueChanged += new EventHandler(OnBasicSettingsChanged);
			this.settingsGroupBox.Panel.Controls.Add(this._basicSettingsForm);
			this._basicSettingsForm.Dock = DockStyle.Fill;

			ConfigureSumUp();
            this.initialiseControl();
            this.ReloadLang();

            // Fills _results before the Count check below. Without this call, _results would still
            // be null there.
            RecalculateSumUpForms(-1, new Dictionary<string, object>());

			this._sumUpFormTop.AnyValueChanged += new EventHandler(OnSumUpFormTopAnyValueChanged);
			this.settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR01Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			this.basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR01Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR01Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");

			MainFormClass.print += new EventHandler(MainFormClass_print);
            sumUpLoad(this._sumUpFormTop);
			currentRowIndex = 0;
			// sumUpLoad has just replaced the values of the top entries, so when readings exist
			// the values are computed again and both panels are refreshed.
			if (this._results.Count > 0)
			{
				CalculateValues(int.MaxValue);
				RecalculateSumUpForms(-1, new Dictionary<string, object>());
			}
		}
        /// <summary>
        /// Fills each top entry from the value saved under its control name. When the selected norm
        /// text contains "PN-G", the saved value is overridden by the ComboBoxDescription_3 text.
        /// Otherwise an empty saved value falls back to ComboBoxDescription_1.
        /// </summary>
        private void sumUpLoad(Fennevia.KontrolkiGlowne.sumUp.SumUpForm f)
        {
            foreach (ValueSumUpEntityForm entity in f.SumUpEntitiesCollection)
            {
                entity.Value = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, entity.ControlName);
                if (this._basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
                {
                    entity.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
                }
                else if (String.IsNullOrEmpty(entity.Value))
                {
                    entity.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
                }
            }
        }

		/// <summary>
		/// Printing closes the table, and closing persists its values.
		/// </summary>
		private void MainFormClass_print(object sender, EventArgs e)
		{
			Zamknij();
		}

		private void OnBasicSettingsChanged(object sender, EventArgs e)
		{
            sumUpLoad(this._sumUpFormTop);
			RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}

		/// <summary>
		/// Collects the TAB_Em strings of the rows that are not omitted, overlays a pending edit
		/// from data, and then recomputes. For example, with rows 0 to 2 and row 1 omitted,
		/// rowIndex 2 gives resultIndex 1, because one reading precedes it in _results.
		/// </summary>
		public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
		{
			this._results = new List<string>();
			int resultIndex = -1;
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				if (!this.IsOmitted(row.Cells["TAB_Em"].RowIndex))
				{
					if (row.Index == rowIndex)
					{
						resultIndex = this._results.Count;
					}
					this._results.Add(row.Cells["TAB_Em"].Value.ToString());
				}
			}

			if (data != null && data.ContainsKey("TAB_Em"))
			{
				// A negative rowIndex adds the pending value as a new reading. Otherwise it is a
				// grid row, whose entry in _results is replaced (an omitted row has none).
				if (rowIndex < 0)
				{
					this._results.Add(data["TAB_Em"].ToString());
				}
				else if (resultIndex >= 0)
				{
					this._results[resultIndex] = data["TAB_Em"].ToString();
				}
			}

			// A null data skips the calculation completely, and so does a pending TAB_Evaluate
			// edit. The bottom panel is recalculated before the top one.
			if (data != null && !data.ContainsKey("TAB_Evaluate")) 
			{
				CalculateValues(rowIndex);
				this._sumUpFormBottom.RecalculateSumUp();
				this._sumUpFormTop.RecalculateSumUp();
			}
		}

		private void ConfigureSumUp()
		{
			// Each panel's layout is chosen by the protocol type name plus a suffix.
			this._sumUpFormTop = new SumUpForm(this.protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
			this._sumUpFormBottom = new SumUpForm(this.protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
			this.sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
			this.basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);

			this._sumUpFormTop.Dock = DockStyle.Fill;
			this._sumUpFormBottom.Dock = DockStyle.Fill;

			this.sumUpControlTop = this._sumUpFormTop;
			this.sumUpControlBottom = this._sumUpFormBottom;

			AssignCalculationRules();
			
			// Each top entry is preselected from the key stored in the protocol settings under its
			// control name.
			foreach (ComboBoxSumUpEntityForm entity in this._sumUpFormTop.SumUpEntitiesCollection)
			{
				string key = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, entity.ControlName);
				entity.SetChoiceByKey(key);
			}
		}

		private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
		{
			RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}

		/// <summary>
		/// Hooks the bottom entries to the handlers that format _average, _minimalOverAverage and
		/// _mark. Entries with any other control name keep their own values.
		/// </summary>
		private void AssignCalculationRules()
		{
			foreach(ValueSumUpEntityForm entity in this._sumUpFormBottom.SumUpEntitiesCollection)
			{
				switch(entity.ControlName)
				{
					case "ROW_AverageE":
						entity.UpdateEventHandler += new EventHandler(OnROW_AverageECalculation);
						break;
					case "ROW_Uy":
						entity.UpdateEventHandler += new EventHandler(OnROW_UyCalculation);
						break;
					case "ROW_Evaluate":
						entity.UpdateEventHandler += new EventHandler(OnROW_EvaluateCalculation);
						break;
					default:
						break;
				}	
			}
		}

		/// <summary>
		/// Looks up the conditions tagged ROW_AverageE and ROW_Uy, then computes the statistics
		/// over _results. For example, "10", "12" and "x" give resultCount 2, sum 22, average 11
		/// and ratio 10 / 11 ≈ 0.91. A string that does not parse is dropped from the count instead
		/// of counting as zero.
		/// </summary>
		public void CalculateValues(int rowIndex)
		{
			RequiredValueCondition average = null;
            RequiredValueCondition minimalOverAverage = null;
			foreach (RequiredValueCondition item in this._basicSettingsForm.RequiredValuesCollection)
			{
				if (item.TagName == "ROW_AverageE")
				{
					average = item;
				}
				if (item.TagName == "ROW_Uy")
				{
					minimalOverAverage = item;
				}
			}

			double val = 0;
			double sum = 0;
			double min = Double.PositiveInfinity;
			int resultCount = this._results.Count;
			foreach (string result in this._results)
			{
				if (Double.TryParse(result.ToString(), out val))
				{
					if (val <= min)
					{
						min = val;
					}

					sum += val;
				}
				else
				{
					resultCount--;
				}
			}
			
			if (resultCount > 0)
			{
				this._average = sum / resultCount;
				this._minimalOverAverage = min / this._average;
			}
			else
			{
				this._average = Double.NaN;
				this._minimalOverAverage = Double.NaN;
			}

			bool isTrueOrUnknownCB = true;
			foreach (ComboBoxSumUpEntityForm item in this._sumUpFormTop.SumUpEntitiesCollection)
			{
				isTrueOrUnknownCB = isTrueOrUnknownCB && item.IsTrueOrUnknown;
			}
			// A pass needs both conditions to be present and satisfied, every top entry to be true
			// or unknown, and IsNegative to be false. A missing condition always fails.
			if (average != null && minimalOverAverage != null && (average.IsCorrect(this._average) && minimalOverAverage.IsCorrect(this._minimalOverAverage)) && isTrueOrUnknownCB && !this.IsNegative())
			{
				this._mark = true;
			}
			else
			{
				this._mark = false;
			}
			// The scaled average must also satisfy the average condition, and it then replaces
			// _average. The ratio stays based on the unscaled mean.
			if (this._basicSettingsForm.isMaintenanceCoefficient)
			{
				double newAverage = this._average * this._basicSettingsForm.maintenanceCoefficienValue;
				if (average != null && !average.IsCorrect(newAverage) && this._mark)
				{
					this._mark = false;
				}

				this._average = newAverage;
			}
		}

		private void OnROW_AverageECalculation(object sender, EventArgs args)
		{
			// Uses the fixed-point format with the culture's default number of decimals. A single
			// space is shown instead of NaN.
			if (!Double.IsNaN(this._average))
			{
				((ValueSumUpEntityForm)sender).Value = this._average.ToString("F");
			}
			else
			{
				((ValueSumUpEntityForm)sender).Value = " ";
			}
		}

		private void OnROW_UyCalculation(object sender, EventArgs args)
		{
			if (!Double.IsNaN(this._minimalOverAverage))
			{
				((ValueSumUpEntityForm)sender).Value = this._minimalOverAverage.ToString("F");
			}
			else
			{
				((ValueSumUpEntityForm)sender).Value = " ";
			}
		}

		private void OnROW_EvaluateCalculation(object sender, EventArgs args)
		{
			// A pass selects key "1" with a highlight background. A fail selects key "0" and
			// changes the background only when the grid has rows, so an empty grid keeps its
			// previous color. The font is made bold on every call.
			if (this._mark)
			{
				((EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
				System.Drawing.ColorConverter colConv = new System.Drawing.ColorConverter();
				((EvaluateSumUpEntityForm)sender).BackColor = (System.Drawing.Color)colConv.ConvertFromString("#B4EEB4");
				colConv = null;
			}
			else
			{
				((EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
				if (this.dataGridView.Rows.Count > 0)
				{
				System.Drawing.ColorConverter colConv = new System.Drawing.ColorConverter();
				((EvaluateSumUpEntityForm)sender).BackColor = (System.Drawing.Color)colConv.ConvertFromString("#FF8C69");
				colConv = null;
				}
			}

			((EvaluateSumUpEntityForm)sender).Font = new System.Drawing.Font(((EvaluateSumUpEntityForm)sender).Font, System.Drawing.FontStyle.Bold);
		}

		/// <summary>
		/// Unsubscribes from printing first, so that a later print cannot close the table again. It
		/// then saves the basic settings, the computed figures, the evaluation choice and the top
		/// panel values before closing the tab.
		/// </summary>
		public override void Zamknij()
		{
			MainFormClass.print -= new EventHandler(MainFormClass_print);
			this._basicSettingsForm.SaveBasicSettings();

			Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_AverageE", this._average.ToString());
			Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_Uy", this._minimalOverAverage.ToString());
			// Any exception while storing ROW_Evaluate is ignored, so the remaining values are
			// still saved and the tab still closes.
			try
			{
				foreach (ValueSumUpEntityForm entity in this._sumUpFormBottom.SumUpEntitiesCollection)
				{
                    if (entity.ControlName == "ROW_Evaluate")
                    {
                        Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, entity.ControlName, entity.Value);
                    }
				}
			}
			catch (Exception)
			{ }
            foreach (ValueSumUpEntityForm entity in this._sumUpFormTop.SumUpEntitiesCollection)
			{
				Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, 
					this.protocolTable.TypProtokolu, 
					entity.ControlName, 
					((ComboBoxSumUpEntityForm)entity).Value);
			}

			Program.mainForm.CloseZakladkaEditionProtocolTable();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Unsubscribing here as well covers disposal without Zamknij. Otherwise the static
			// print event would keep a reference to this form. Removing a handler that is no
			// longer attached has no effect.
			MainFormClass.print -= new EventHandler(MainFormClass_print);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout for the inherited upper panels and the overall size.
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
			// 
			// tableR01Form
			// 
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
	}
}
