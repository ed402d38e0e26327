/*
 * Turns the TAB_Em readings of an R03c protocol grid into an average, a minimum-to-average ratio
 * and a true/false mark, and shows them in two sum-up panels next to a settings panel. The ID
 * constructor builds the settings form and both sum-up forms before initialiseControl, then calls
 * RecalculateSumUpForms. That call refreshes _results, lets CalculateValues set _average,
 * _minimalOverAverage and _mark, and asks both sum-up forms to recalculate; handlers hooked to the
 * bottom entities copy those fields into ROW_AverageE, ROW_Uy and ROW_Evaluate. An enabled
 * maintenance coefficient scales the average and checks it again. Zamknij also runs on the print
 * event; it stores settings, results and top values, then closes the tab.
 */
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
	/// <summary>
	/// Holds only the outcome of the latest calculation in its fields; nothing is recomputed on
	/// read, so every handler shows what the last CalculateValues call left behind.
	/// </summary>
	public class tableR03cForm : parentTableForm
	{
		
				
		/// <summary>
		/// Top panel, placed in basicMeasurementGroupBox; the IsTrueOrUnknown state of its entities
		/// feeds into _mark.
		/// </summary>
		private SumUpForm _sumUpFormTop;
		/// <summary>
		/// Bottom panel, placed in sumUpGroupBox; its ROW_AverageE, ROW_Uy and ROW_Evaluate
		/// entities get their values from the handlers bound in AssignCalculationRules.
		/// </summary>
		private SumUpForm _sumUpFormBottom;
		/// <summary>
		/// Supplies the norm, the required-value conditions and the maintenance coefficient; only
		/// the ID constructor creates it.
		/// </summary>
		private BasicMeasurementSettingsForm _basicSettingsForm;
		/// <summary>
		/// TAB_Em texts of the non-omitted rows; each RecalculateSumUpForms call replaces it with a
		/// new list.
		/// </summary>
		private List<string> _results;
		/// <summary>
		/// Mean of the parsed readings, multiplied by the maintenance coefficient when that is on;
		/// NaN when no reading parses.
		/// </summary>
		private double _average;
		/// <summary>
		/// Smallest parsed reading divided by the unscaled mean; for example, readings 400, 500 and
		/// 600 give 400 / 500 = 0.8.
		/// </summary>
		private double _minimalOverAverage;
		/// <summary>
		/// Outcome of the last CalculateValues; it is false unless both required conditions exist
		/// and pass.
		/// </summary>
		private bool _mark;
		private System.ComponentModel.IContainer components;

		// -------------------------------------------------
		// konstruktory
		// -------------------------------------------------
		public tableR03cForm() : base()
		{
			// The designer layout has to exist before the inherited PanelGorny and its buttons can
			// be hidden below.
			this.InitializeComponent();

			kontrolkaWarunkowOgolnych = null;

			this.buttonSaveChangePanelGorny.Visible = false;
			this.buttonCancelChangePanelGorny.Visible = false;
			this.PanelGorny.Visible = false;

			Program.mainForm.showHideBtnCalc(true);

			filtrPunktowPomiarowych = DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;

		}

		int currentRowIndex;

		/// <summary>
		/// The order matters. protocolTable must exist before the settings form and ConfigureSumUp
		/// read it, and the sum-up forms must exist before the first RecalculateSumUpForms calls
		/// their RecalculateSumUp.
		/// </summary>
		public tableR03cForm(Int64 TREk_1_ID) : this()
		{
			this.protocolTable = new ProtocolTableR03c(this, TREk_1_ID);

			_basicSettingsForm = new BasicMeasurementSettingsForm(protocolTable);
			_basicSettingsForm.AnyValueChanged += new System.EventHandler(this.OnBasicSettingsChanged);
			settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
			_basicSettingsForm.Dock = DockStyle.Fill;

			ConfigureSumUp();

			this.initialiseControl();

			this.ReloadLang();

			// An empty dictionary carries neither TAB_Em nor TAB_Evaluate, so this call only reads
			// the grid and recalculates.
			this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
			// This handler is attached only after the first recalculation above has run.
			_sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;

			settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03cForm", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03cForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR03cForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");


			// The event is static, so Dispose unhooks it; otherwise it would keep a reference to
			// this form and call its Zamknij.
			MainFormClass.print += MainFormClass_print;
			// Runs after the first recalculation, so the stored or norm-based texts overwrite
			// whatever the top entities held at that point.
			this.sumUpLoad(this._sumUpFormTop);

			currentRowIndex = 0;
			// When the grid gave readings, the values are computed and pushed once more, now with
			// the loaded top texts in place.
			if (_results.Count > 0)
			{
				this.CalculateValues(int.MaxValue);
				this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
			}

		}

		/// <summary>
		/// Fills each top entity from its stored setting. A norm containing "PN-G" always replaces
		/// that value with the ComboBoxDescription_3 text, and an empty stored value falls back to
		/// ComboBoxDescription_1.
		/// </summary>
		void sumUpLoad(SumUpForm f)
		{
			foreach (ValueSumUpEntityForm ve in f.SumUpEntitiesCollection)
			{
				ve.Value = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, ve.ControlName);

				if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
					ve.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
				else if (string.IsNullOrEmpty(ve.Value))
					ve.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");

			}
		}
		// -------------------------------------------------
		// zdarzenia
		// -------------------------------------------------
		private void MainFormClass_print(object sender, EventArgs e)
		{
			// Printing goes through the same save-and-close path as closing the table.
			Zamknij();
		}


		private void OnBasicSettingsChanged(object sender, System.EventArgs e)
		{
			// A norm change can change the top texts, so they are reloaded before the
			// recalculation reads IsTrueOrUnknown.
			this.sumUpLoad(this._sumUpFormTop);
			this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}

		/// <summary>
		/// _results is rebuilt from the non-omitted grid rows each time. A TAB_Em in data is
		/// appended for a negative rowIndex, or replaces the reading of that grid row otherwise.
		/// Values are recalculated only for non-null data without a TAB_Evaluate key.
		/// </summary>
		public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
		{

			_results = new List<string>();
			int resultIndex = -1;
			// resultIndex is a position in the list, not a grid index. With row 1 omitted and
			// rowIndex 2, resultIndex becomes 1.
			foreach (DataGridViewRow dr in dataGridView.Rows)
			{
				if (!this.IsOmitted(dr.Cells["TAB_Em"].RowIndex))
				{
					if (dr.Index == rowIndex)
						resultIndex = _results.Count;
					_results.Add(dr.Cells["TAB_Em"].Value.ToString());
				}
			}


			// If rowIndex names an omitted row, resultIndex stays -1 and the TAB_Em in data is
			// dropped.
			if (data != null && data.ContainsKey("TAB_Em"))
			{
				if (rowIndex < 0)
				{
					_results.Add(data["TAB_Em"].ToString());
				}
				else if (resultIndex >= 0)
				{
					_results[resultIndex] = data["TAB_Em"].ToString();
				}
			}


			// When data is null or carries TAB_Evaluate, _results is still rebuilt, but the
			// computed fields and the panels keep their old values.
			if (data != null && !data.ContainsKey("TAB_Evaluate"))
			{


				this.CalculateValues(rowIndex);
				_sumUpFormBottom.RecalculateSumUp();
				_sumUpFormTop.RecalculateSumUp();

			}
		}

		private void ConfigureSumUp()
		{

			// Each panel's layout name comes from the protocol type's text plus a SumUpTop or
			// SumUpBottom suffix.
			_sumUpFormTop = new SumUpForm(this.protocolTable, $"{this.protocolTable.TypProtokolu.ToString()}SumUpTop", false);
			_sumUpFormBottom = new SumUpForm(this.protocolTable, $"{this.protocolTable.TypProtokolu.ToString()}SumUpBottom", false); // ocena, UY


			sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
			basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);
			_sumUpFormTop.Dock = DockStyle.Fill;
			_sumUpFormBottom.Dock = DockStyle.Fill;

			// Hands both panels to the base class through its own slots.
			this.sumUpControlTop = _sumUpFormTop;
			this.sumUpControlBottom = _sumUpFormBottom;

			// The handlers must be bound before any recalculation, or the bottom entities would
			// get no values.
			this.AssignCalculationRules();

			// Restores each top choice from the setting stored for this table ID and protocol
			// type.
			foreach (ComboBoxSumUpEntityForm c in _sumUpFormTop.SumUpEntitiesCollection)
			{
			   
				string str = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, c.ControlName);

				c.SetChoiceByKey(str);
			}
		}

		void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
		{
			// A changed top choice can change IsTrueOrUnknown, so the mark is computed again.
			RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}

		/// <summary>
		/// Binds each bottom entity to the handler that fills it. Entities with any other control
		/// name get no handler.
		/// </summary>
		private void AssignCalculationRules()
		{
			foreach (ValueSumUpEntityForm vse in _sumUpFormBottom.SumUpEntitiesCollection)
			{
				switch (vse.ControlName)
				{
					case "ROW_AverageE":
						vse.UpdateEventHandler += OnROW_AverageECalculation;
						break;
					case "ROW_Uy":
						vse.UpdateEventHandler += OnROW_UyCalculation;
						break;
					case "ROW_Evaluate":
						vse.UpdateEventHandler += OnROW_EvaluateCalculation;
						break;
				}
			}
		}

		/// <summary>
		/// Needs an up-to-date _results. It sets _average, _minimalOverAverage and _mark, which the
		/// bottom handlers and Zamknij only read.
		/// </summary>
		public void CalculateValues(int rowIndex)
		{

			RequiredValueCondition averageE = null; ;
			RequiredValueCondition uY = null;
			// If several conditions share a tag, the last one wins; a tag that is absent leaves
			// its variable null.
			foreach (RequiredValueCondition requiredValues in _basicSettingsForm.RequiredValuesCollection)
			{
				if (requiredValues.TagName == "ROW_AverageE") averageE = requiredValues;
				if (requiredValues.TagName == "ROW_Uy") uY = requiredValues;
			}


			// The minimum starts at positive infinity, so the first parsed reading always replaces
			// it.
			double tempResult = 0, tempSum = 0, tempMinimum = double.PositiveInfinity;
			int tempCount = _results.Count;

			foreach (string el in _results)
			{
				// Parses with the current culture's number format. A text that fails to parse
				// lowers the count, so "400", "x", "600" gives a sum of 1000 over 2 and an average
				// of 500.
				if (double.TryParse(el.ToString(), out tempResult))
				{
					if (tempResult <= tempMinimum)
						tempMinimum = tempResult;

					tempSum += tempResult;

				}
				else
				{
					tempCount--;
				}
			}
			// Empty or wholly unparsable results set both values to NaN, which the handlers show
			// as a blank.
			if (tempCount <= 0)
			{
				_average = double.NaN;
				_minimalOverAverage = double.NaN;
			}
			else
			{
				_average = tempSum / tempCount;
				// This is double division, so a zero average gives an infinite or NaN ratio
				// instead of throwing.
				_minimalOverAverage = tempMinimum / _average;
			}


			// Starts true, so an empty top panel does not block the mark; any entity that is
			// neither true nor unknown clears it.
			bool meetRequiredConditionOnComboBoxes = true;
			foreach (ComboBoxSumUpEntityForm formE in _sumUpFormTop.SumUpEntitiesCollection)
			{
				meetRequiredConditionOnComboBoxes = meetRequiredConditionOnComboBoxes && formE.IsTrueOrUnknown;
			}


            // If either condition is missing, the mark is forced to false.
            if (averageE != null && uY != null)
            {
                if ((averageE.IsCorrect(_average) && uY.IsCorrect(_minimalOverAverage)) && meetRequiredConditionOnComboBoxes && !this.IsNegative())
                    _mark = true;
                else
                    _mark = false;
            }
            else
                _mark = false;
			
			// This check runs after the mark is set and can only clear it, never set it. For
			// example, an average of 500 with a coefficient of 0.8 is checked as 400.
			if (_basicSettingsForm.isMaintenanceCoefficient)
			{
				double averageByCoefficency = _average * _basicSettingsForm.maintenanceCoefficienValue;

				if (averageE != null && !averageE.IsCorrect(averageByCoefficency) && _mark)
					_mark = false;

				// From here on, _average holds the scaled value that ROW_AverageE shows and
				// Zamknij stores, while _minimalOverAverage keeps the unscaled ratio.
				_average = averageByCoefficency;
			}


		}

		/// <summary>
		/// Formats with "F", which uses the current culture's default number of decimals; NaN is
		/// shown as a single space.
		/// </summary>
		private void OnROW_AverageECalculation(object sender, EventArgs args)
		{
			if (!double.IsNaN(this._average))
				((ValueSumUpEntityForm)sender).Value = this._average.ToString("F");
			else
				((ValueSumUpEntityForm)sender).Value = " ";
		}

		/// <summary>
		/// The ratio follows the same rule: fixed-point text, or a single space when it is NaN.
		/// </summary>
		private void OnROW_UyCalculation(object sender, EventArgs args)
		{
			if (!double.IsNaN(this._minimalOverAverage))
				((ValueSumUpEntityForm)sender).Value = this._minimalOverAverage.ToString("F");
			else
				((ValueSumUpEntityForm)sender).Value = " ";
		}

		/// <summary>
		/// Sets the choice key "1" or "0" from _mark and colours the background. The failing colour
		/// is applied only when the grid has rows, so an empty grid keeps the previous background.
		/// </summary>
		private void OnROW_EvaluateCalculation(object sender, EventArgs args)
		{
			if (_mark)
			{
				((EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
				ColorConverter cc = new ColorConverter();
				((EvaluateSumUpEntityForm)sender).BackColor = (Color)cc.ConvertFromString("#B4EEB4");
				cc = null;
			}
			else
			{
				((EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
				if (this.dataGridView.Rows.Count > 0)
				{
					ColorConverter cc = new ColorConverter();
					((EvaluateSumUpEntityForm)sender).BackColor = (Color)cc.ConvertFromString("#FF8C69");
					cc = null;
				}
			}

			((EvaluateSumUpEntityForm)sender).Font = new System.Drawing.Font(((EvaluateSumUpEntityForm)sender).Font, FontStyle.Bold);
		}

		/// <summary>
		/// Saves the settings first, then the computed values as current-culture text, with NaN
		/// written as that culture's NaN symbol. Next come ROW_Evaluate and the top values; the tab
		/// is closed last.
		/// </summary>
		public override void Zamknij()
		{

			// zapisujemy settingsy
			_basicSettingsForm.SaveBasicSettings();

			// zapisujemy obliczone rzeczy - te mogą być bez formatki w bazie
			Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_AverageE", _average.ToString());
			Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_Uy", _minimalOverAverage.ToString());
			// Any exception raised while storing ROW_Evaluate is caught here, so the top values
			// are still saved and the tab still closes.
			try
			{
				foreach (ValueSumUpEntityForm ve in _sumUpFormBottom.SumUpEntitiesCollection)
				{
					if (ve.ControlName == "ROW_Evaluate")
					{
						Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, ve.ControlName, ((ValueSumUpEntityForm)ve).Value);
					}
				}

			}
			catch
			{

			}
			// zapisujemy sum up formki z combo
			foreach (ValueSumUpEntityForm ve in _sumUpFormTop.SumUpEntitiesCollection)
			{
				// Each top entity is cast to ComboBoxSumUpEntityForm here, so each one has to be
				// of that type.
				Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, ve.ControlName, ((ComboBoxSumUpEntityForm)ve).Value);
			   
			}
			Program.mainForm.CloseZakladkaEditionProtocolTable();
		}
		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches from the static print event so that event no longer reaches this form
				// after disposal.
				MainFormClass.print -= MainFormClass_print;
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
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
		#endregion // ~windowsFormsDesignerGeneratedCode
	}
}
