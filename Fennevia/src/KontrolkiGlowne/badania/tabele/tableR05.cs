/*
 * Two editor controls for protocol tables, one for type E (tableR05cForm) and one for type F
 * (tableR05hForm), each combining a grid of TAB_Em readings with a settings form and two sum-up
 * forms. Changes to the grid, the settings or the top sum-up form all go through
 * RecalculateSumUpForms. That method rebuilds the list of readings, CalculateValues turns it into
 * a minimum (and, for tableR05cForm, an average) plus a pass mark, and the sum-up forms then
 * recalculate. The attached handlers copy these fields into the bottom entries. Zamknij, which
 * also runs on the main form's print event, stores the results under the table's TREk_1_ID and
 * TypProtokolu and closes the tab. The F form follows the same flow without the average.
 */
namespace Fennevia.KontrolkiGlowne.badania.tabele
{
	/// <summary>
	/// Formularz tabelki orej do protokołu typu E
	/// </summary>
	public class tableR05cForm : parentTableForm
	{
		/// <summary>
		/// Shown inside basicMeasurementGroupBox; its entries are read as value entries and also as
		/// combo boxes, so every entry must be castable to both types or the foreach loops over it
		/// throw InvalidCastException.
		/// </summary>
		private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _sumUpFormTop;
		/// <summary>
		/// Shown inside sumUpGroupBox; its ROW_AverageE, ROW_EMin and ROW_Evaluate entries are
		/// filled by the handlers attached in AssignCalculationRules.
		/// </summary>
		private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _sumUpFormBottom;
		private BasicMeasurementSettingsForm _basicSettingsForm;
		/// <summary>
		/// TAB_Em texts of the rows that are not omitted, in grid order; null until the first
		/// RecalculateSumUpForms call, so CalculateValues must not run before it.
		/// </summary>
		private System.Collections.Generic.List<string> _results;
		/// <summary>
		/// NaN when no reading parses as a number; shown blank by OnRow_AverageCalculation and
		/// stored as text by Zamknij.
		/// </summary>
		private double _average;
		private double _minimum;
		/// <summary>
		/// Pass result for the whole table, set only by CalculateValues and shown by
		/// OnROW_EvaluateCalculation.
		/// </summary>
		private bool _mark;
		private System.ComponentModel.IContainer components;
		private int currentRowIndex;
		
		/// <summary>
		/// Konstruktor tabelki orej E
		/// </summary>
		public tableR05cForm() : base() {
			// Hides the upper panel with its save and cancel buttons and the main form's
			// calculation button. It also restricts the measurement points to the PunktyOdbiorcze
			// filter.
			InitializeComponent();
			kontrolkaWarunkowOgolnych = null;
			buttonSaveChangePanelGorny.Visible = false;
			buttonCancelChangePanelGorny.Visible = false;
			PanelGorny.Visible = false;
			Program.mainForm.showHideBtnCalc(false);
			filtrPunktowPomiarowych = Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
		}
		
		/// <summary>
		/// Konstruktor tabelki orej E
		/// </summary>
		public tableR05cForm(long TREk_1_ID)
			: this() 
		{
			// Everything below uses protocolTable, so it is created first. The later steps also
			// depend on this order: ConfigureSumUp needs the settings form, sumUpLoad reads its
			// norm, and the first RecalculateSumUpForms call creates _results before it is
			// counted.
			protocolTable = new Fennevia.DastawcyDanych.Protocol.Table.ProtocolTableR05c(this, TREk_1_ID);
			this._basicSettingsForm = new BasicMeasurementSettingsFormTableR05_default(protocolTable);
			this._basicSettingsForm.AnyValueChanged += new System.EventHandler(this.OnBasicSettingsChanged);
			this.settingsGroupBox.Panel.Controls.Add(this._basicSettingsForm);
			this._basicSettingsForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ConfigureSumUp();
			initialiseControl();
			this.ReloadLang();
			// An empty dictionary is not null and holds neither TAB_Em nor TAB_Evaluate, so this
			// call only rebuilds the readings from the grid and runs the full calculation.
			this.RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
			// Subscribed only after the first recalculation, so changes that recalculation makes
			// to the top form do not reach OnSumUpFormTopAnyValueChanged.
			this._sumUpFormTop.AnyValueChanged += new System.EventHandler(this.OnSumUpFormTopAnyValueChanged);
			this.settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05cForm", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			this.basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05cForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05cForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
			// MainFormClass.print is reached through the type, so the subscription outlives this
			// control until Dispose removes it.
			MainFormClass.print += new System.EventHandler(this.MainFormClass_print);
			// Replaces the top values with stored or default descriptions, so the calculation is
			// repeated when there are readings, letting the mark see the loaded values.
			sumUpLoad(_sumUpFormTop);
			this.currentRowIndex = 0;
			if (_results.Count > 0)
			{
				this.CalculateValues(int.MaxValue);
				this.RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
			}
		}

		/// <summary>
		/// Fills each top entry with the value stored under its ControlName. When the norm text
		/// contains "PN-G", the entry always gets the ComboBoxDescription_3 text instead. Otherwise
		/// an empty or null stored value falls back to the ComboBoxDescription_1 text.
		/// </summary>
		void sumUpLoad(Fennevia.KontrolkiGlowne.sumUp.SumUpForm f)
		{
			foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm kontrolka in f.SumUpEntitiesCollection)
			{
				kontrolka.Value = Fennevia.Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, kontrolka.ControlName);
				if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
				{
					kontrolka.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
				}
				else if (string.IsNullOrEmpty(kontrolka.Value))
				{
					kontrolka.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
				}
			}
		}

		/// <summary>
		/// Printing saves and closes the table through Zamknij.
		/// </summary>
		void MainFormClass_print(object sender, System.EventArgs e)
		{
			Zamknij();
		}
		
		private void OnBasicSettingsChanged(object sender, System.EventArgs e)
		{
			// Reloaded before the recalculation, so switching the norm to or from one containing
			// "PN-G" updates the top descriptions and the mark sees them.
			sumUpLoad(_sumUpFormTop);
			RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
		}

		/// <summary>
		/// rowIndex is the grid row being edited, or negative for a new row. data carries the
		/// edited cell values by column name. A null data rebuilds _results but changes and
		/// recalculates nothing.
		/// </summary>
		public void RecalculateSumUpForms(int rowIndex, System.Collections.Generic.Dictionary<string, object> data)
		{
			// gather current values
			_results = new System.Collections.Generic.List<string>();
			int resultIndex = -1;
			foreach (System.Windows.Forms.DataGridViewRow row in dataGridView.Rows)
			{
				// The cell's RowIndex equals row.Index, so the check is made for the row itself.
				if (!IsOmitted(row.Cells["TAB_Em"].RowIndex))
				{
					// Maps the grid row to its position in the filtered list. For example, with
					// rows 0, 1 and 2 where row 1 is omitted, grid row 2 becomes resultIndex 1. If
					// the edited row is omitted, resultIndex stays -1 and the edit is dropped.
					if (row.Index == rowIndex)
						resultIndex = _results.Count;
					_results.Add(row.Cells["TAB_Em"].Value.ToString());
				}
			}
			
			if (data != null && data.ContainsKey("TAB_Em")) // modified one value
			{
				// _results holds only rows that are not omitted, so the grid row rowIndex is found
				// as resultIndex. A negative index appends the edited reading as a new entry.
				if (rowIndex < 0) // added new row
					_results.Add(data["TAB_Em"].ToString());
				else if (resultIndex >= 0)
					_results[resultIndex] = data["TAB_Em"].ToString();
			}

			// Recalculation only runs when the change did not come from the TAB_Evaluate column.
			if (data != null && !data.ContainsKey("TAB_Evaluate")) // that prevents infinity loop
			{
				// Runs before the sum-up forms recalculate, so the fields read by their attached
				// handlers are already current.
				this.CalculateValues(rowIndex);
				this._sumUpFormBottom.RecalculateSumUp();
				this._sumUpFormTop.RecalculateSumUp();
			}
		}
		
		/// <summary>
		/// Each sum-up form is created from the protocol type name plus "SumUpTop" or
		/// "SumUpBottom". The top form goes into basicMeasurementGroupBox and the bottom form into
		/// sumUpGroupBox, and both are also handed to the base class.
		/// </summary>
		private void ConfigureSumUp() {
			this._sumUpFormTop = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
			this._sumUpFormBottom = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
			this.sumUpGroupBox.Panel.Controls.Add(this._sumUpFormBottom);
			this.basicMeasurementGroupBox.Panel.Controls.Add(this._sumUpFormTop);
			this._sumUpFormTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this._sumUpFormBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sumUpControlTop = _sumUpFormTop;
			this.sumUpControlBottom = _sumUpFormBottom;
			// Handlers are attached before the stored combo choices are restored below.
			this.AssignCalculationRules();

			// Restores each top combo box from the value stored under its ControlName.
			foreach (Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm comboBox_result in _sumUpFormTop.SumUpEntitiesCollection)
			{
				string value = Fennevia.Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, comboBox_result.ControlName);
				comboBox_result.SetChoiceByKey(value);
			}
		}
		
		private void OnSumUpFormTopAnyValueChanged(object sender, System.EventArgs args) {
			this.RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
		}

		/// <summary>
		/// Entries with any other ControlName get no handler and keep whatever the sum-up form
		/// gives them.
		/// </summary>
		private void AssignCalculationRules() {
			foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm entity in this._sumUpFormBottom.SumUpEntitiesCollection)
			{
				switch (entity.ControlName)
				{
					case "ROW_AverageE":
						entity.UpdateEventHandler += new System.EventHandler(this.OnRow_AverageCalculation);
						break;
					case "ROW_EMin":
						entity.UpdateEventHandler += new System.EventHandler(this.OnRow_EMinCalculation);
						break;
					case "ROW_Evaluate":
						entity.UpdateEventHandler += new System.EventHandler(this.OnROW_EvaluateCalculation);
						break;
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// The conditions are looked up by tag; if a tag appears more than once, the last one wins.
		/// Readings that do not parse are left out of both the count and the sum. For example, "4",
		/// "x" and "2" give a count of 2, a minimum of 2 and an average of 3. With no parseable
		/// reading, the count reaches 0 and both fields become NaN.
		/// </summary>
		public void CalculateValues(int rowIndex) {
			Fennevia.Pomocnicze.RequiredValueCondition cond_1 = null;
			Fennevia.Pomocnicze.RequiredValueCondition cond_2 = null;
			double average = 0.0;
			double tmp = 0.0;
			double minimum = double.PositiveInfinity;
			int count = _results.Count;
			foreach (Fennevia.Pomocnicze.RequiredValueCondition rvc in this._basicSettingsForm.RequiredValuesCollection) {
				if (rvc.TagName == "ROW_EMin") {
					cond_1 = rvc;
				}
				else if (rvc.TagName == "ROW_AverageE") {
					cond_2 = rvc;
				}
			}
			foreach (string s in this._results) {
				if (double.TryParse(s, out tmp)) {
					if (tmp <= minimum)
						minimum = tmp;
					average += tmp;
				}
				else
					count--;
			}
			if (count <= 0) {
				this._minimum = double.NaN;
				this._average = double.NaN;
			}
			else {
				this._minimum = minimum;
				this._average = average / (double)count;
			}
			// True only while every top combo box reports IsTrueOrUnknown; it stays true if the
			// top form has no entries.
			bool defaultplzpaulinatchu = true;
			
			foreach (Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm comboBox in _sumUpFormTop.SumUpEntitiesCollection)
			{
				defaultplzpaulinatchu = defaultplzpaulinatchu && comboBox.IsTrueOrUnknown;
			}
			
			// The table passes only when both conditions exist, accept the minimum and the
			// average, every top combo box allows it, and IsNegative is false. A missing condition
			// always gives a fail.
			if (cond_1 != null && cond_2 != null)
			{
				if (cond_1.IsCorrect(this._minimum) && cond_2.IsCorrect(this._average) && defaultplzpaulinatchu && !this.IsNegative())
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
				this._mark = false;
			}
		}
		
		private void OnRow_AverageCalculation(object sender, System.EventArgs args) {
			// Written with the "F" format, which uses the current culture's default number of
			// decimals; NaN is shown as a single space.
			if (!double.IsNaN(this._average)) {
				((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = this._average.ToString("F");
			}
			else {
				((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = " ";
			}
		}
		
		private void OnRow_EMinCalculation(object sender, System.EventArgs args) {
			if (!double.IsNaN(this._minimum)) {
				((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = this._minimum.ToString("F");
			}
			else {
				((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = " ";
			}
		}
		
		/// <summary>
		/// A pass selects key "1" with one background color. A fail selects key "0" and sets the
		/// other color only when the grid has rows, so with an empty grid the previous background
		/// stays. The font is made bold on every call.
		/// </summary>
		private void OnROW_EvaluateCalculation(object sender, System.EventArgs args) {
			if (this._mark) {
				((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
				System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
				((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).BackColor = ((System.Drawing.Color)(converter.ConvertFromString("#B4EEB4")));
				converter = null;
			}
			else {
				((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
				if (this.dataGridView.Rows.Count > 0)
				{
					System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
					((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).BackColor = ((System.Drawing.Color)(converter.ConvertFromString("#FF8C69")));
					converter = null;
				}
			}
			((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).Font = new System.Drawing.Font(((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).Font, System.Drawing.FontStyle.Bold);
		}
		
		/// <summary>
		/// Saves the basic settings, then the computed values, then the top entries, and finally
		/// closes the edit tab. The values are written with ToString, so NaN is stored as the
		/// culture's NaN text.
		/// </summary>
		public override void Zamknij()
		{
			_basicSettingsForm.SaveBasicSettings();
			
			Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_EMin", this._minimum.ToString());
			Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_AverageE", this._average.ToString());
						
			foreach (Fennevia.KontrolkiGlowne.sumUp.SumUpEntityForm entity in this._sumUpFormTop.SumUpEntitiesCollection)
			{
				// The first top entry named ROW_fTIincrease is also stored under the key ROW_FTi;
				// the loop at the end stores it again under its own name.
				if (entity.ControlName == "ROW_fTIincrease")
				{
					Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_FTi", entity.Value);
					break;
				}
			}
			// Any exception in this loop is caught and ignored, so the rest of the saving still
			// runs.
			try
			{
				foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm entity in this._sumUpFormBottom.SumUpEntitiesCollection)
				{
					if (entity.ControlName == "ROW_Evaluate")
					{
						Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, entity.ControlName, entity.Value);
						break;
					}
				}
			} catch {}

			// Stores every top entry's value under its own ControlName; ConfigureSumUp reads these
			// values back when the table is opened again.
			foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm comboBox_result in this._sumUpFormTop.SumUpEntitiesCollection)
			{
				Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, comboBox_result.ControlName, ((Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm)comboBox_result).Value);
			}
			Program.mainForm.CloseZakladkaEditionProtocolTable();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// A new delegate for the same instance and method is equal to the one added, so this
			// removes the constructor's subscription and stops the static event from keeping this
			// control alive.
			MainFormClass.print -= new System.EventHandler(this.MainFormClass_print);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the sizes and headings of the inherited PanelGorny and kryptonHeaderGroup2. Layout
		/// is suspended and initialisation begun before the changes, then ended and resumed
		/// afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR05cForm));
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
			// tableR05cForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "tableR05cForm";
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
	
	/// <summary>
	/// Formularz tabelki orej do protokołu typu F
	/// </summary>
	public class tableR05hForm : parentTableForm
	{
		private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _sumUpFormTop;
		private Fennevia.KontrolkiGlowne.sumUp.SumUpForm _sumUpFormBottom;
		private BasicMeasurementSettingsForm _basicSettingsForm;
		/// <summary>
		/// TAB_Em texts of the rows that are not omitted; null until RecalculateSumUpForms first
		/// runs.
		/// </summary>
		private System.Collections.Generic.List<string> _results;
		/// <summary>
		/// NaN when no reading parses; this is the only value computed by the type F table.
		/// </summary>
		private double _minimum;
		private bool _mark;
		private System.ComponentModel.IContainer components;
		private int currentRowIndex;
		
		/// <summary>
		/// Konstruktor tabelki orej E
		/// </summary>
		public tableR05hForm() : base() {
			InitializeComponent();
			kontrolkaWarunkowOgolnych = null;
			buttonSaveChangePanelGorny.Visible = false;
			buttonCancelChangePanelGorny.Visible = false;
			PanelGorny.Visible = false;
			Program.mainForm.showHideBtnCalc(false);
			filtrPunktowPomiarowych = Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe.classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
		}
		
		/// <summary>
		/// Konstruktor tabelki orej E
		/// </summary>
		public tableR05hForm(long TREk_1_ID) : this() {
			// The same construction order as in tableR05cForm, but with the R05h protocol table.
			protocolTable = new Fennevia.DastawcyDanych.Protocol.Table.ProtocolTableR05h(this, TREk_1_ID);
			this._basicSettingsForm = new BasicMeasurementSettingsFormTableR05_default(protocolTable);
			this._basicSettingsForm.AnyValueChanged += new System.EventHandler(this.OnBasicSettingsChanged);
			this.settingsGroupBox.Panel.Controls.Add(this._basicSettingsForm);
			this._basicSettingsForm.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ConfigureSumUp();
			initialiseControl();
			this.ReloadLang();
			// Creates _results, which the count check further down depends on.
			this.RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
			this._sumUpFormTop.AnyValueChanged += new System.EventHandler(this.OnSumUpFormTopAnyValueChanged);
			this.settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05hForm", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
			this.basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05hForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			this.sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05hForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
			MainFormClass.print += new System.EventHandler(this.MainFormClass_print);
			// Loads stored or default descriptions into the top entries, then repeats the
			// calculation when readings exist so the mark reflects them.
			sumUpLoad(_sumUpFormTop);
			this.currentRowIndex = 0;
			if (_results.Count > 0)
			{
				this.CalculateValues(int.MaxValue);
				this.RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
			}
		}

		/// <summary>
		/// Same loading rules as in tableR05cForm: a norm containing "PN-G" forces the
		/// ComboBoxDescription_3 text, and otherwise an empty value falls back to
		/// ComboBoxDescription_1.
		/// </summary>
		void sumUpLoad(Fennevia.KontrolkiGlowne.sumUp.SumUpForm f)
		{
			foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm kontrolka in f.SumUpEntitiesCollection)
			{
				kontrolka.Value = Fennevia.Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, kontrolka.ControlName);
				if (_basicSettingsForm.getNorm().IndexOf("PN-G") != -1)
				{
					kontrolka.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
				}
				else if (string.IsNullOrEmpty(kontrolka.Value))
				{
					kontrolka.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
				}
			}
		}
		
		void MainFormClass_print(object sender, System.EventArgs e)
		{
			Zamknij();
		}
		
		/// <summary>
		/// Reloads the top descriptions before recalculating, so a norm change is reflected in the
		/// mark.
		/// </summary>
		private void OnBasicSettingsChanged(object sender, System.EventArgs e)
		{
			sumUpLoad(_sumUpFormTop);
			RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
		}

		/// <summary>
		/// Same procedure as in tableR05cForm: the non-omitted readings are rebuilt, the edited
		/// value is applied through its filtered index, and the calculation is skipped for null
		/// data or TAB_Evaluate changes.
		/// </summary>
		public void RecalculateSumUpForms(int rowIndex, System.Collections.Generic.Dictionary<string, object> data)
		{
			// gather current values
			_results = new System.Collections.Generic.List<string>();
			int resultIndex = -1;
			foreach (System.Windows.Forms.DataGridViewRow row in dataGridView.Rows)
			{
				if (!IsOmitted(row.Cells["TAB_Em"].RowIndex))
				{
					if (row.Index == rowIndex)
						resultIndex = _results.Count;
					_results.Add(row.Cells["TAB_Em"].Value.ToString());
				}
			}
			
			if (data != null && data.ContainsKey("TAB_Em")) // modified one value
			{
				// A negative rowIndex appends the edited reading; a rowIndex for an omitted row
				// leaves resultIndex at -1 and the edit is dropped.
				if (rowIndex < 0) // added new row
					_results.Add(data["TAB_Em"].ToString());
				else if (resultIndex >= 0)
					_results[resultIndex] = data["TAB_Em"].ToString();
			}

			if (data != null && !data.ContainsKey("TAB_Evaluate")) // that prevents infinity loop
			{
				this.CalculateValues(rowIndex);
				this._sumUpFormBottom.RecalculateSumUp();
				this._sumUpFormTop.RecalculateSumUp();
			}
		}
		
		private void ConfigureSumUp() {
			this._sumUpFormTop = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
			this._sumUpFormBottom = new Fennevia.KontrolkiGlowne.sumUp.SumUpForm(protocolTable, protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);
			this.sumUpGroupBox.Panel.Controls.Add(this._sumUpFormBottom);
			this.basicMeasurementGroupBox.Panel.Controls.Add(this._sumUpFormTop);
			this._sumUpFormTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this._sumUpFormBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sumUpControlTop = _sumUpFormTop;
			this.sumUpControlBottom = _sumUpFormBottom;
			this.AssignCalculationRules();

			foreach (Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm comboBox_result in _sumUpFormTop.SumUpEntitiesCollection)
			{
				string value = Fennevia.Program.protokol.ustawienia.GetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, comboBox_result.ControlName);
				comboBox_result.SetChoiceByKey(value);
			}
		}
		
		private void OnSumUpFormTopAnyValueChanged(object sender, System.EventArgs args) {
			this.RecalculateSumUpForms(-1, new System.Collections.Generic.Dictionary<string, object>());
		}

		/// <summary>
		/// Only ROW_EMin and ROW_Evaluate get handlers here, because this table computes no
		/// average.
		/// </summary>
		private void AssignCalculationRules() {
			foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm entity in this._sumUpFormBottom.SumUpEntitiesCollection)
			{
				switch (entity.ControlName)
				{
					case "ROW_EMin":
						entity.UpdateEventHandler += new System.EventHandler(this.OnRow_EMinCalculation);
						break;
					case "ROW_Evaluate":
						entity.UpdateEventHandler += new System.EventHandler(this.OnROW_EvaluateCalculation);
						break;
					default:
						break;
				}
			}
		}
		
		/// <summary>
		/// Only the minimum is computed here. Unparseable readings lower the count, and a count of
		/// 0 sets NaN. The table passes only when a ROW_EMin condition exists and accepts the
		/// minimum, every top combo box allows it, and IsNegative is false.
		/// </summary>
		public void CalculateValues(int rowIndex) {
			Fennevia.Pomocnicze.RequiredValueCondition cond_1 = null;
			double tmp = 0.0;
			double minimum = double.PositiveInfinity;
			int count = _results.Count;
			foreach (Fennevia.Pomocnicze.RequiredValueCondition rvc in this._basicSettingsForm.RequiredValuesCollection) {
				if (rvc.TagName == "ROW_EMin") {
					cond_1 = rvc;
				}
			}
			foreach (string s in this._results) {
				if (double.TryParse(s, out tmp)) {
					if (tmp <= minimum)
						minimum = tmp;
				}
				else
					count--;
			}
			if (count <= 0) {
				this._minimum = double.NaN;
			}
			else {
				this._minimum = minimum;
			}
			bool defaultplzpaulinatchu = true;
			
			foreach (Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm comboBox in _sumUpFormTop.SumUpEntitiesCollection)
			{
				defaultplzpaulinatchu = defaultplzpaulinatchu && comboBox.IsTrueOrUnknown;
			}
			
			if (cond_1 != null)
			{
				if (cond_1.IsCorrect(this._minimum) && defaultplzpaulinatchu && !this.IsNegative())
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
				this._mark = false;
			}
		}
		
		/// <summary>
		/// Shows the minimum in the "F" format, or a single space when it is NaN.
		/// </summary>
		private void OnRow_EMinCalculation(object sender, System.EventArgs args) {
			if (!double.IsNaN(this._minimum)) {
				((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = this._minimum.ToString("F");
			}
			else {
				((Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm)sender).Value = " ";
			}
		}
		
		/// <summary>
		/// The same colouring as in tableR05cForm: the failure color is applied only when the grid
		/// has rows, and the font is always set to bold.
		/// </summary>
		private void OnROW_EvaluateCalculation(object sender, System.EventArgs args) {
			if (this._mark) {
				((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).SetChoiceByKey("1");
				System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
				((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).BackColor = ((System.Drawing.Color)(converter.ConvertFromString("#B4EEB4")));
				converter = null;
			}
			else {
				((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).SetChoiceByKey("0");
				if (this.dataGridView.Rows.Count > 0)
				{
					System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
					((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).BackColor = ((System.Drawing.Color)(converter.ConvertFromString("#FF8C69")));
					converter = null;
				}
			}
			((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).Font = new System.Drawing.Font(((Fennevia.KontrolkiGlowne.sumUp.EvaluateSumUpEntityForm)sender).Font, System.Drawing.FontStyle.Bold);
		}
		
		/// <summary>
		/// Saves the settings and the minimum, then the bottom ROW_Evaluate entries and every top
		/// entry, then closes the tab. Without a break, each bottom entry named ROW_Evaluate is
		/// written in turn, so the last one's value is the one kept.
		/// </summary>
		public override void Zamknij()
		{
			_basicSettingsForm.SaveBasicSettings();
			
			Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, "ROW_EMin", this._minimum.ToString());
			try
			{
				foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm entity in this._sumUpFormBottom.SumUpEntitiesCollection)
				{
					if (entity.ControlName == "ROW_Evaluate")
					{
						Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, entity.ControlName, entity.Value);
					}
				}
			} catch {}

			foreach (Fennevia.KontrolkiGlowne.sumUp.ValueSumUpEntityForm comboBox_result in this._sumUpFormTop.SumUpEntitiesCollection)
			{
				Fennevia.Program.protokol.ustawienia.SetCustomControlValue(this.protocolTable.TREk_1_ID, this.protocolTable.TypProtokolu, comboBox_result.ControlName, ((Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm)comboBox_result).Value);
			}
			Program.mainForm.CloseZakladkaEditionProtocolTable();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// Removes the print subscription added in the constructor, so the static event no
			// longer reaches a disposed control.
			MainFormClass.print -= new System.EventHandler(this.MainFormClass_print);
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer-style layout that gives the inherited panels the same sizes and headings as the
		/// type E table.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableR05hForm));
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
			// tableR05hForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "tableR05hForm";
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
