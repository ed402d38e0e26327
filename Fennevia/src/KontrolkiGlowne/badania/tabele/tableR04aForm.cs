/*
 * Turns the TAB_Em readings of an R04a protocol grid into an average, a minimum-to-average ratio
 * and a true/false mark, shown in a top and a bottom sum-up panel next to the settings panel. The
 * ID constructor creates the protocol table, the settings form and the sum-up forms, then runs
 * RecalculateSumUpForms. That method rebuilds _results, has CalculateValues fill _average,
 * _minimalOverAverage and _mark, and refreshes both panels; the handlers bound to the bottom
 * entities format those fields for display. The average is never scaled here. Zamknij, which the
 * print event also triggers, stores everything and closes the tab.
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
	/// Shares state between its handlers only through the fields below, which CalculateValues
	/// rewrites on each run.
	/// </summary>
	public class tableR04aForm : parentTableForm
	{

		/// <summary>
		/// Choice entities shown in basicMeasurementGroupBox; each one's IsTrueOrUnknown takes part
		/// in deciding _mark.
		/// </summary>
		private SumUpForm _sumUpFormTop;
		/// <summary>
		/// Panel in sumUpGroupBox whose ROW_AverageE, ROW_Uy and ROW_Evaluate entities are filled
		/// by the handlers bound in AssignCalculationRules.
		/// </summary>
		private SumUpForm _sumUpFormBottom;
		/// <summary>
		/// Created by the ID constructor only; it provides the norm and the required-value
		/// conditions.
		/// </summary>
		private BasicMeasurementSettingsForm _basicSettingsForm;
		/// <summary>
		/// Texts of the TAB_Em cells of non-omitted rows, rebuilt from scratch on every
		/// RecalculateSumUpForms call.
		/// </summary>
		private List<string> _results;
		/// <summary>
		/// Plain mean of the readings that parse; NaN when none do.
		/// </summary>
		private double _average;
		/// <summary>
		/// Lowest parsed reading over the mean; for example, 300, 450 and 750 average 500 and give
		/// 300 / 500 = 0.6.
		/// </summary>
		private double _minimalOverAverage;
		/// <summary>
		/// True only when both required conditions exist and accept the values, the top choices
		/// allow it and IsNegative is false.
		/// </summary>
		private bool _mark;
		private System.ComponentModel.IContainer components;

		// -------------------------------------------------
		// konstruktory
		// -------------------------------------------------
		public tableR04aForm() : base()
		{
			// The inherited panel and buttons are created by the designer code, so the hiding
			// below has to come after it.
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
		/// protocolTable has to be assigned before the settings form and ConfigureSumUp use it, and
		/// the panels have to exist before the first recalculation touches them.
		/// </summary>
		public tableR04aForm(Int64 TREk_1_ID) : this()
		{
			this.protocolTable = new ProtocolTableR04a(this, TREk_1_ID);

			_basicSettingsForm = new BasicMeasurementSettingsForm(protocolTable);
			_basicSettingsForm.AnyValueChanged += new System.EventHandler(this.OnBasicSettingsChanged);
			settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
			_basicSettingsForm.Dock = DockStyle.Fill;

			ConfigureSumUp();

			this.initialiseControl();

			this.ReloadLang();

			// Also fills _results from the grid before any headings or top texts are loaded.
			this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
			// Attached only once that first recalculation has finished.
			_sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;

			settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04aForm", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04aForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR04aForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");


			// Because the event is static, Dispose removes this handler so the event no longer
			// holds the form.
			MainFormClass.print += MainFormClass_print;
			// Loaded after the first recalculation, so these texts replace whatever the top
			// entities held then.
			this.sumUpLoad(this._sumUpFormTop);

			currentRowIndex = 0;
			// If the grid produced any readings, the values are computed and the panels refreshed
			// again with the loaded top texts.
			if (_results.Count > 0)
			{
				this.CalculateValues(int.MaxValue);
				this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
			}

		}

		/// <summary>
		/// Gives each top entity its stored setting. A norm containing "PN-G" always overrides it
		/// with the ComboBoxDescription_3 text, and an empty setting becomes the
		/// ComboBoxDescription_1 text.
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
			// Printing saves and closes the table exactly as closing it does.
			Zamknij();
		}


		private void OnBasicSettingsChanged(object sender, System.EventArgs e)
		{
			// The norm decides the top texts, so they are refreshed before CalculateValues reads
			// IsTrueOrUnknown.
			this.sumUpLoad(this._sumUpFormTop);
			this.RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}

		/// <summary>
		/// Rebuilds _results from the grid on every call. A TAB_Em value in data is appended when
		/// rowIndex is negative, or replaces the reading of that grid row otherwise. Recalculation
		/// runs only when data is not null and has no TAB_Evaluate key, so an empty dictionary
		/// always recalculates.
		/// </summary>
		public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
		{

			_results = new List<string>();
			int resultIndex = -1;
			// rowIndex is compared with grid indices, but resultIndex records the list position.
			// For grid rows 0 to 3 with row 2 omitted, rowIndex 3 maps to resultIndex 2.
			foreach (DataGridViewRow dr in dataGridView.Rows)
			{
				if (!this.IsOmitted(dr.Cells["TAB_Em"].RowIndex))
				{
					if (dr.Index == rowIndex)
						resultIndex = _results.Count;
					_results.Add(dr.Cells["TAB_Em"].Value.ToString());
				}
			}


			// A TAB_Em aimed at an omitted row finds resultIndex at -1 and is discarded.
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


			// Null data, or data holding TAB_Evaluate, skips the calculation, so the panels keep
			// showing the previous results.
			if (data != null && !data.ContainsKey("TAB_Evaluate"))
			{


				this.CalculateValues(rowIndex);
				_sumUpFormBottom.RecalculateSumUp();
				_sumUpFormTop.RecalculateSumUp();

			}
		}

		private void ConfigureSumUp()
		{

			// The panel layout names are the protocol type's text followed by SumUpTop or
			// SumUpBottom.
			_sumUpFormTop = new SumUpForm(this.protocolTable, $"{this.protocolTable.TypProtokolu.ToString()}SumUpTop", false);
			_sumUpFormBottom = new SumUpForm(this.protocolTable, $"{this.protocolTable.TypProtokolu.ToString()}SumUpBottom", false); // ocena, UY


			sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
			basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);
			_sumUpFormTop.Dock = DockStyle.Fill;
			_sumUpFormBottom.Dock = DockStyle.Fill;

			// Exposes both panels to the base class.
			this.sumUpControlTop = _sumUpFormTop;
			this.sumUpControlBottom = _sumUpFormBottom;

			// Binding comes before any recalculation, so the bottom entities are filled from the
			// first refresh on.
			this.AssignCalculationRules();

			// Puts back each top choice saved for this table ID and protocol type.
			foreach (ComboBoxSumUpEntityForm c in _sumUpFormTop.SumUpEntitiesCollection)
			{
				
				string str = Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, c.ControlName);

				c.SetChoiceByKey(str);
			}
		}

		void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
		{
			// Changing a top choice can change the outcome, so the whole calculation runs again.
			RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}

		/// <summary>
		/// Only entities named ROW_AverageE, ROW_Uy or ROW_Evaluate get a handler; any other bottom
		/// entity is left alone.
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
		/// Must follow a rebuild of _results. The bottom handlers and Zamknij only read the three
		/// fields it writes.
		/// </summary>
		public void CalculateValues(int rowIndex)
		{

			RequiredValueCondition averageE = null; ;
			RequiredValueCondition uY = null;
			// A duplicated tag keeps the last matching condition, and a tag that never appears
			// stays null.
			foreach (RequiredValueCondition requiredValues in _basicSettingsForm.RequiredValuesCollection)
			{
				if (requiredValues.TagName == "ROW_AverageE") averageE = requiredValues;
				if (requiredValues.TagName == "ROW_Uy") uY = requiredValues;
			}


			// Starting the minimum at positive infinity guarantees that the first parsed reading
			// replaces it.
			double tempResult = 0, tempSum = 0, tempMinimum = double.PositiveInfinity;
			int tempCount = _results.Count;

			foreach (string el in _results)
			{
				// Parsing follows the current culture's number format. Each failure reduces the
				// divisor, so "200", "abc", "400" averages 600 / 2 = 300.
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
			// With nothing parsed, both values become NaN and are shown blank.
			if (tempCount <= 0)
			{
				_average = double.NaN;
				_minimalOverAverage = double.NaN;
			}
			else
			{
				_average = tempSum / tempCount;
				// Being double division, a zero average yields infinity or NaN here rather than an
				// exception.
				_minimalOverAverage = tempMinimum / _average;
			}


			// True to begin with, so a panel with no entities does not block the mark; a single
			// entity that is neither true nor unknown clears it.
			bool meetRequiredConditionOnComboBoxes = true;
			foreach (ComboBoxSumUpEntityForm formE in _sumUpFormTop.SumUpEntitiesCollection)
			{
				meetRequiredConditionOnComboBoxes = meetRequiredConditionOnComboBoxes && formE.IsTrueOrUnknown;
			}


			// A missing condition for either tag means the mark cannot be true.
			if (averageE != null && uY != null)
				_mark = (averageE.IsCorrect(_average) && uY.IsCorrect(_minimalOverAverage)) && meetRequiredConditionOnComboBoxes && !this.IsNegative();
			else
				_mark = false;

		}

		/// <summary>
		/// Fixed-point text with the culture's default decimals, or a single space for NaN.
		/// </summary>
		private void OnROW_AverageECalculation(object sender, EventArgs args)
		{
			if (!double.IsNaN(this._average))
				((ValueSumUpEntityForm)sender).Value = this._average.ToString("F");
			else
				((ValueSumUpEntityForm)sender).Value = " ";
		}

		/// <summary>
		/// The ratio is shown the same way: blank when it is NaN, fixed-point text otherwise.
		/// </summary>
		private void OnROW_UyCalculation(object sender, EventArgs args)
		{
			if (!double.IsNaN(this._minimalOverAverage))
				((ValueSumUpEntityForm)sender).Value = this._minimalOverAverage.ToString("F");
			else
				((ValueSumUpEntityForm)sender).Value = " ";
		}

		/// <summary>
		/// Maps _mark to choice key "1" or "0" and colours the entity. An empty grid leaves the
		/// previous background in place when the mark is false.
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
		/// Saves the settings, then the unscaled average and the ratio as current-culture text,
		/// then ROW_Evaluate and the top values, and finally closes the tab.
		/// </summary>
		public override void Zamknij()
		{

			// zapisujemy settingsy
			_basicSettingsForm.SaveBasicSettings();

			// zapisujemy obliczone rzeczy - te mogą być bez formatki w bazie
			Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_AverageE", _average.ToString());
			Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_Uy", _minimalOverAverage.ToString());
			// Any exception raised while storing ROW_Evaluate is swallowed, so the later saves and
			// the close still happen.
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
				// Each top entity is cast to ComboBoxSumUpEntityForm here, so every one of them
				// has to be that type.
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
				// Removes the static print subscription so that event stops reaching this form
				// once it is disposed.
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
		#endregion // ~windowsFormsDesignerGeneratedCode
	}

}
