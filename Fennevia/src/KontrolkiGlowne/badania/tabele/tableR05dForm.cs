/*
 * Edits one R05d protocol table, loaded by its TREk_1_ID, and summarises its TAB_Em readings. The
 * constructor builds the table, a settings form and two sum-up forms, then restores stored values.
 * RecalculateSumUpForms gathers the readings of rows that are not omitted into _results.
 * CalculateValues turns them into _minimum, _average and the flag _mark, and the handlers wired in
 * AssignCalculationRules copy those shared fields into the bottom form's entities, so
 * CalculateValues must run before those handlers read them. Changes in the settings form or the
 * top sum-up form rerun this chain, and printing or closing saves the values through Zamknij.
 */
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
	/// <summary>tableR05dForm partial class</summary>
	public partial class tableR05dForm : parentTableForm
	{
		private SumUpForm _sumUpFormTop;
		private SumUpForm _sumUpFormBottom;
		private BasicMeasurementSettingsForm _basicSettingsForm;
		/// <summary>
		/// Raw TAB_Em strings, rebuilt on every RecalculateSumUpForms call; entries that do not
		/// parse stay in the list and are only skipped by CalculateValues.
		/// </summary>
		private List<string> _results;
		/// <summary>
		/// _average and _minimum are NaN when no entry in _results parses as a number; the bottom
		/// handlers then show a single space, and Zamknij stores the NaN text.
		/// </summary>
		private double _average;
		private double _minimum;
		/// <summary>
		/// Set only by CalculateValues. It is true only when a ROW_EMin condition accepts _minimum,
		/// every top entity is true or unknown, and IsNegative is false.
		/// </summary>
		private bool _mark;
		private int currentRowIndex;


		public tableR05dForm()
		{
			InitializeComponent();
			this.kontrolkaWarunkowOgolnych = null;
			this.buttonSaveChangePanelGorny.Visible = false;
			this.buttonCancelChangePanelGorny.Visible = false;
			this.PanelGorny.Visible = false;
            Program.mainForm.showHideBtnCalc(false);
			this.filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
		}

		public tableR05dForm(long TREk_1_ID) : this()
		{
			// The settings form and ConfigureSumUp both read protocolTable, so it has to be
			// created first.
			protocolTable = new ProtocolTableR05d(this, TREk_1_ID);
			_basicSettingsForm= new BasicMeasurementSettingsFormTableR05_default(protocolTable);
			_basicSettingsForm.AnyValueChanged +=OnBasicSettingsChanged;

			settingsGroupBox.Panel.Controls.Add(_basicSettingsForm);
			_basicSettingsForm.Dock=DockStyle.Fill;

			// Wires the calculation handlers and restores the top choices before the first
			// recalculation below.
			ConfigureSumUp();
			
			initialiseControl();
			ReloadLang();
			// An empty dictionary rather than null, so the calculation and both sum-up refreshes
			// run. The top form's change handler is attached only afterwards, so it is not called
			// by this first refresh.
			RecalculateSumUpForms(-1, new Dictionary<string, object>());
			_sumUpFormTop.AnyValueChanged +=OnSumUpFormTopAnyValueChanged;
			settingsGroupBox.Values.Heading= Program.interfaceLang.ReadString("tableR05dForm", "settingsGroupBoxHeading","settingsGroupBoxHeading");
			basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString("tableR05dForm", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
			sumUpGroupBox.Values.Heading= Program.interfaceLang.ReadString("tableR05dForm", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");


            // Printing from the main form closes this table through Zamknij, which also removes
            // this subscription.
            MainFormClass.print += new EventHandler(MainFormClass_print);


			// Overwrites the top entity values from the stored settings, after the choices set in
			// ConfigureSumUp.
			sumUpLoad(_sumUpFormTop);

			currentRowIndex=0;
			// When any reading was collected, the totals are computed again so that they use the
			// top values sumUpLoad has just set.
			if (_results.Count > 0) 
			{
				CalculateValues(int.MaxValue);
				RecalculateSumUpForms(-1, new Dictionary<string, object>());
			}
		}


		/// <summary>
		/// Each top entity first takes its stored value. If the norm text from the settings form
		/// contains PN-G, that value is replaced by the third description string; otherwise an
		/// empty stored value falls back to the first description string.
		/// </summary>
		void sumUpLoad(SumUpForm f)
		{
			foreach (ValueSumUpEntityForm entity in f.SumUpEntitiesCollection)
			{
					entity.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entity.ControlName);

					if (_basicSettingsForm.getNorm().IndexOf("PN-G") !=-1 )
					{
						entity.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_3", "");
					}
					else
						if (string.IsNullOrEmpty(entity.Value))
						{
							entity.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
						}
			}

		}
		/// <summary>
		/// Called by the main form's print event; closing saves the current values before the tab
		/// closes.
		/// </summary>
		private void MainFormClass_print(object sender, EventArgs e)
		{
			Zamknij();
		}
        /// <summary>
        /// A settings change can switch the norm, so the top values are reloaded before the totals
        /// are recomputed.
        /// </summary>
        private void OnBasicSettingsChanged(object sender, EventArgs e)
		{
			sumUpLoad(this._sumUpFormTop);
			RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}
		/// <summary>
		/// Rebuilds _results from scratch on every call and leaves out rows that IsOmitted reports.
		/// A negative rowIndex appends the value from data; any other index replaces the reading of
		/// that grid row.
		/// Null data only rebuilds the list and skips the recalculation.
		/// </summary>
		public void RecalculateSumUpForms(int rowIndex, Dictionary<string, object> data)
		{
			_results = new List<string>();
			int resultIndex = -1;

			// wygeneruj wszystkie poprzednie pomiary
			foreach (DataGridViewRow row in dataGridView.Rows)
				if (!IsOmitted(row.Cells["TAB_Em"].RowIndex))
				{
					// resultIndex is the grid row's position in _results, which shifts once rows
					// are omitted. For example, with rows 0, 1 and 2 and row 1 omitted, rowIndex 2
					// gives resultIndex 1.
					if (row.Index == rowIndex)
						resultIndex = _results.Count;
					_results.Add(row.Cells["TAB_Em"].Value.ToString());
				}

			// dodaj pomiar z poza tabeli
			if (data != null && data.ContainsKey("TAB_Em"))
			{
				// If the given row is omitted or is not in the grid, resultIndex stays -1 and the
				// incoming value is dropped.
				if (rowIndex < 0)
					_results.Add(data["TAB_Em"].ToString());
				else if (resultIndex >= 0)
					_results[resultIndex] = data["TAB_Em"].ToString();
			}
			// jeżeli nie edytujesz bieżącej wartości pomiaru to przelicz sumę
			//  (ponieważ wygenerowało by to bezpośrednie przejście do grida
			//  w tym rzędzie, stąt if wyżej który tego zapobiega.
			if (data != null && !data.ContainsKey("TAB_Evaluate"))
			{
				// przelicz wartości i przypisz do etykiet
				CalculateValues(rowIndex);


				//  Zaktualizuj lewą grupkę sumownicza ...
				_sumUpFormBottom.RecalculateSumUp();
				// i grupkę ustawień normy i util. w prawo
				_sumUpFormTop.RecalculateSumUp();
			}
		}

		/// <summary>
		/// Both forms are named from the protocol type plus SumUpTop or SumUpBottom. The top form
		/// is placed in basicMeasurementGroupBox and the bottom form in sumUpGroupBox.
		/// </summary>
		private void ConfigureSumUp()
		{
			// Utwórz (mocne) kontrolki-formy sumujące
			_sumUpFormTop = new SumUpForm(protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpTop", false);
			_sumUpFormBottom = new SumUpForm(protocolTable, this.protocolTable.TypProtokolu.ToString() + "SumUpBottom", false);

			// Rozłóż je po ekranie
			sumUpGroupBox.Panel.Controls.Add(_sumUpFormBottom);
			basicMeasurementGroupBox.Panel.Controls.Add(_sumUpFormTop);
			_sumUpFormTop.Dock = DockStyle.Fill;
			_sumUpFormBottom.Dock = DockStyle.Fill;

			// Oznacz je jako sumy pomiarowe
			sumUpControlTop = _sumUpFormTop;
			sumUpControlBottom = _sumUpFormBottom;

			// Handlers are attached before any recalculation, so the bottom entities can be filled
			// on the first refresh.
			AssignCalculationRules();

			foreach (ComboBoxSumUpEntityForm entity in _sumUpFormTop.SumUpEntitiesCollection)
			{
				// Restores each top choice from the settings stored for this table id and protocol
				// type.
				string value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entity.ControlName);
				entity.SetChoiceByKey(value);
			}
		}

		private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
		{
			// po każdej zmianie w górnej sumie należy ponownie przegenerować obie sumy
			RecalculateSumUpForms(-1, new Dictionary<string, object>());
		}


		/// <summary>
		/// Links the bottom entities named ROW_AverageE, ROW_EMin and ROW_Evaluate to the handlers
		/// that read _average, _minimum and _mark; entities with other names get no handler.
		/// </summary>
		private void AssignCalculationRules()
		{
			foreach (ValueSumUpEntityForm entity in _sumUpFormBottom.SumUpEntitiesCollection)
			{
				switch (entity.ControlName)
				{
					case "ROW_AverageE":
						entity.UpdateEventHandler +=OnRow_AverageCalculation;
						break;
					case "ROW_EMin":
						entity.UpdateEventHandler +=OnRow_EMinCalculation;
						break;
					case "ROW_Evaluate":
						entity.UpdateEventHandler +=OnROW_EvaluateCalculation;
						break;
				}
			}
		}

		public void CalculateValues(int rowIndex)
		{
			// If several conditions are tagged ROW_EMin, the last one wins; with none, _mark ends
			// up false.
			RequiredValueCondition condition = null;
			foreach (RequiredValueCondition tmpCondition in _basicSettingsForm.RequiredValuesCollection)
				if (tmpCondition.TagName == "ROW_EMin")
					condition = tmpCondition;

			double temp;
			double sum = 0;
			double min = Double.PositiveInfinity;
			int count = _results.Count;

			// For example, entries 12.5, abc and 10 give count 2, sum 22.5, minimum 10 and average
			// 11.25. Parsing follows the current culture's number format.
			foreach (string s in _results)
			{
				if (double.TryParse(s, out temp))
				{
					if (temp <= min)
						min = temp;
					sum +=temp;
				}
				else count--;
			}
			// Covers both an empty list and a list where nothing parsed, so the division below
			// never uses a zero count.
			if (count <= 0)
			{
				_minimum = double.NaN;
				_average = double.NaN;
			}
			else
			{
				_minimum = min;
				_average = sum / count;
			}

			bool logicSumIsTrueOrUnknown = true;
			// The loop starts from true, so a top form with no entities does not block a pass.
			foreach (ComboBoxSumUpEntityForm sumUpEntity in this._sumUpFormTop.SumUpEntitiesCollection)
				logicSumIsTrueOrUnknown = logicSumIsTrueOrUnknown && sumUpEntity.IsTrueOrUnknown;

			// The single & means condition.IsCorrect is evaluated even when the top entities are
			// not all true or unknown. A NaN minimum is passed to IsCorrect unchanged.
			if (condition !=null)
				if (condition.IsCorrect(_minimum) & logicSumIsTrueOrUnknown && !IsNegative())
					_mark = true;
				else 
					_mark = false;
			else
			{
				_mark = false;
			}
		}

		/// <summary>
		/// F formatting gives two decimals, so 11.25 shows as 11.25 and 10 as 10.00; NaN shows as a
		/// single space.
		/// </summary>
		private void OnRow_AverageCalculation(object sender, EventArgs args)
		{
			if (!double.IsNaN(_average))
				(sender as ValueSumUpEntityForm).Value = _average.ToString("F");
			else
				(sender as ValueSumUpEntityForm).Value = " ";
		}

		/// <summary>
		/// Same display rule as the average handler, applied to _minimum.
		/// </summary>
		private void OnRow_EMinCalculation(object sender, EventArgs args)
		{
			if (!double.IsNaN(_minimum))
				(sender as ValueSumUpEntityForm).Value = _minimum.ToString("F");
			else
				(sender as ValueSumUpEntityForm).Value = " ";
		}

		/// <summary>
		/// When _mark is true, the entity gets key 1 and the first colour. Otherwise it gets key 0,
		/// and the second colour is applied only when the grid has rows, so an empty table keeps
		/// its previous background. The font is made bold on every call.
		/// </summary>
		private void OnROW_EvaluateCalculation(object sender, EventArgs args)
		{
			if (_mark)
			{
				(sender as EvaluateSumUpEntityForm).SetChoiceByKey("1");
				ColorConverter temp = new ColorConverter();
				(sender as EvaluateSumUpEntityForm).BackColor = (Color)temp.ConvertFromString("#B4EEB4");
			}
			else
			{
				(sender as EvaluateSumUpEntityForm).SetChoiceByKey("0");

				if (this.dataGridView.Rows.Count >0)
				{
					ColorConverter temp = new ColorConverter();
					(sender as EvaluateSumUpEntityForm).BackColor = (Color)temp.ConvertFromString("#FF8C69");
				}
			}
			(sender as EvaluateSumUpEntityForm).Font = new Font((sender as EvaluateSumUpEntityForm).Font, FontStyle.Bold);
		}


		/// <summary>
		/// Unsubscribes first because the print handler calls this method. A newly created delegate
		/// for the same method and target still removes the existing subscription.
		/// </summary>
		public override void Zamknij()
		{
			MainFormClass.print -= new EventHandler(MainFormClass_print);
			_basicSettingsForm.SaveBasicSettings();

			// The numbers are stored with ToString, so NaN values are written as their NaN text.
			Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, "ROW_EMin", this._minimum.ToString());
			Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, "ROW_AverageE", this._average.ToString());

			// Only the first bottom entity named ROW_Evaluate is saved. Any exception here is
			// ignored, so the top values are still stored and the tab still closes.
			try
			{
                foreach (ValueSumUpEntityForm entity in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (entity.ControlName == "ROW_Evaluate")
                    {
                        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entity.ControlName, entity.Value);
                        break;
                    }
                }
            }
            catch { }

            // Every top entity value is stored under its control name, read through the
            // ComboBoxSumUpEntityForm type.
            foreach (ValueSumUpEntityForm entity in _sumUpFormTop.SumUpEntitiesCollection)
            {
                Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entity.ControlName, ((ComboBoxSumUpEntityForm)(object)entity).Value);
            }
			// zamykamy
			Program.mainForm.CloseZakladkaEditionProtocolTable();
		}
	}
}
