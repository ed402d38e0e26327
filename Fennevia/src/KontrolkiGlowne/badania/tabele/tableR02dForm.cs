/*
 * Edits a protocol table whose grid holds TAB_Em readings and keeps two summary forms in step with
 * them. Edits in the grid, the basic-settings form or the top summary form lead to
 * RecalculateSumUpForms. It rebuilds the reading list, lets CalculateValues set the mean, the
 * minimum-to-mean ratio and a pass mark, then refreshes the bottom and top forms. Handlers on the
 * bottom entities read those fields when they format their display. Closing, or a print event,
 * saves settings and summary values to the protocol settings store and closes the editing tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;

using BraroRa.Controls;


namespace Fennevia.KontrolkiGlowne.badania.tabele
{
  public partial class tableR02dForm : parentTableForm
  {
    private SumUpForm _sumUpFormTop;
    private SumUpForm _sumUpFormBottom;
    private BasicMeasurementSettingsFormTableR02 _basicSettingsForm;
    
    /// <summary>
    /// Cell text of TAB_Em for every non-omitted grid row in grid order; recreated on each
    /// RecalculateSumUpForms call.
    /// </summary>
    private List<string>  _results;
    /// <summary>
    /// Pass mark from CalculateValues, shown by OnROW_EvaluateCalculation as choice "1" or "0".
    /// </summary>
    private bool          _mark;
    /// <summary>
    /// Mean of the readings that parse as double, NaN when there are none.
    /// </summary>
    private double        _average;
    /// <summary>
    /// Minimum reading over the mean, NaN when no reading parses.
    /// </summary>
    private double        _minimalOverAverage;


    #region Constructors

    public tableR02dForm ()
    {
      InitializeComponent ();

      // Common setup: hides the top panel with its save and cancel buttons, hides the main form's
      // calculate button and restricts measuring points to receiving points.
      kontrolkaWarunkowOgolnych = null;
      buttonSaveChangePanelGorny.Visible = false;
      buttonCancelChangePanelGorny.Visible = false;
      PanelGorny.Visible = false;
      Program.mainForm.showHideBtnCalc (false);
      filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
    }

    public tableR02dForm (long TREk_1_ID)
      : this ()
    {
      // The settings form and both summary forms are created before the first
      // RecalculateSumUpForms call. CalculateValues reads the settings conditions and the top
      // entities, and the refresh calls both summary forms.
      protocolTable = new ProtocolTableR02d (this, TREk_1_ID);
      _basicSettingsForm = new BasicMeasurementSettingsFormTableR02 (protocolTable);
      _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
      settingsGroupBox.Panel.Controls.Add (_basicSettingsForm);

      _basicSettingsForm.Dock = DockStyle.Fill;

      ConfigureSumUp ();

      initialiseControl ();
      ReloadLang ();

      // An empty dictionary replaces no reading and, lacking TAB_Evaluate, triggers the full
      // recalculation; -1 matches no grid row.
      RecalculateSumUpForms (-1, new Dictionary<string, object> ());

      _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;
      settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString ("tableR02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
      basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString ("tableR02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
      sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString ("tableR02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
      // Stored values are read after the first pass and overwrite what it placed in the entities.
      sumUpLoad (_sumUpFormTop);
      sumUpLoad (_sumUpFormBottom);

      MainFormClass.print += MainFormClass_print;


      // When the grid has rows, the reading list and fields are rebuilt once more after the stored
      // top choices have been loaded; -2 matches no grid row, so no reading is replaced.
      if (dataGridView.Rows.Count > 0)
      {
        RecalculateSumUpForms (-2, new Dictionary<string, object> ());
        CalculateValues (int.MaxValue);
      }

    }

    /// <summary>
    /// A print closes the edit session through Zamknij, saving all values first.
    /// </summary>
    void MainFormClass_print (object sender, EventArgs e)
    {
      Zamknij ();
    }


        /// <summary>
        /// Copies each entity's stored value from the protocol settings, keyed by table id,
        /// protocol type and ControlName. An empty result is replaced by a localized description. A
        /// NullReferenceException there is ignored and keeps the loaded value.
        /// </summary>
        private void sumUpLoad(SumUpForm f)
    {

      foreach (ValueSumUpEntityForm item in f.SumUpEntitiesCollection)
        {
          item.Value = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, item.ControlName);
        try
          {
            if(string.IsNullOrEmpty(item.Value))
              {
                item.Value = Program.interfaceLang.ReadString("TableR01SumUpTop", "ComboBoxDescription_1", "");
              }
                
          }
        catch (NullReferenceException){}
        }
        }
    #endregion //Constructos

    private void OnBasicSettingsChanged (object sender, EventArgs e)
    {
      RecalculateSumUpForms (-1, new Dictionary<string, object> ());
    }

    /// <summary>
    /// Rebuilds _results from the grid rows, optionally replacing the reading of grid row rowIndex
    /// with data["TAB_Em"]. Example: rows 0 to 3 with row 0 omitted and rowIndex 3 give resultIndex
    /// 2. Unlike a grid-guarded version, an empty grid still runs, leaving _results empty so
    /// CalculateValues produces NaN values and blank displays.
    /// </summary>
    public void RecalculateSumUpForms (int rowIndex, Dictionary<string, object> data)
    {
      _results = new List<string> ();
      int resultIndex = -1;
      foreach (DataGridViewRow row in dataGridView.Rows)
      {
        if (!IsOmitted (row.Cells["TAB_Em"].RowIndex))
        {
          if (row.Index == rowIndex)
            resultIndex = _results.Count;
          _results.Add (row.Cells["TAB_Em"].Value.ToString ());
        }
      }

			// rowIndex is a grid row number; _results holds only non-omitted rows, so that row's
			// entry is found above (an omitted row has none).
			if((data != null) && data.ContainsKey ("TAB_Em") && resultIndex >= 0)
			{
				_results[resultIndex] = data ["TAB_Em"].ToString ();
			}

			// A null data, or data containing TAB_Evaluate, leaves the fields and both summary
			// forms unchanged. Otherwise the fields are computed before the bottom form is
			// refreshed, so its handlers see current values.
			if((data != null) && !data.ContainsKey ("TAB_Evaluate"))
      {
        CalculateValues (rowIndex);
        _sumUpFormBottom.RecalculateSumUp ();
        _sumUpFormTop.RecalculateSumUp ();
      }
    }

    /// <summary>
    /// Creates the two summary forms named from the protocol type, docks them, exposes them to the
    /// base class, wires the bottom handlers and selects each top entity's stored choice by key.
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

      foreach (Fennevia.KontrolkiGlowne.sumUp.ComboBoxSumUpEntityForm entityForm in _sumUpFormTop.SumUpEntitiesCollection)
      {
        string selKey = Program.protokol.ustawienia.GetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entityForm.ControlName);
        entityForm.SetChoiceByKey(selKey);
      }
    }

    private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
    {
      RecalculateSumUpForms (-1, new Dictionary<string, object> ());
    }

    /// <summary>
    /// Links bottom entities named ROW_AverageE, ROW_Uy and ROW_Evaluate to their display handlers;
    /// other entities get none.
    /// </summary>
    private void AssignCalculationRules ()
    {
      foreach (ValueSumUpEntityForm entityForm in _sumUpFormBottom.SumUpEntitiesCollection)
      {
        switch (entityForm.ControlName)
        {
          case "ROW_AverageE":
            entityForm.UpdateEventHandler += OnROW_AverageECalculation;
            break;
          case "ROW_Uy":
            entityForm.UpdateEventHandler += OnROW_UyCalculation;
            break;
          case "ROW_Evaluate":
            entityForm.UpdateEventHandler += OnROW_EvaluateCalculation;
            break;                              
          default:
            break;
        }
      }
    }

    /// <summary>
    /// Sets _average, _minimalOverAverage and _mark from _results. Text that does not parse as
    /// double lowers the count and adds nothing. Example: "8", "12" and "" give count 2, sum 20,
    /// mean 10, minimum 8 and ratio 0.8.
    /// </summary>
    public void CalculateValues (int rowIndex)
    {
      RequiredValueCondition averageRVC = null;
      RequiredValueCondition uyRVC = null;

      // The last condition with a given tag wins if several share it; a missing tag leaves its
      // variable null.
      foreach (RequiredValueCondition item in _basicSettingsForm.RequiredValuesCollection)
      {
        if (item.TagName == "ROW_AverageE")
        {
          averageRVC = item;
        }
        if (item.TagName == "ROW_Uy")
        {
          uyRVC = item;
        }
      }
      double tab_em = 0;
      double sum = 0;
      // Remains PositiveInfinity only if no reading parses, which skips the minimum check below.
      double emin = double.PositiveInfinity;
      int measurmentsCount = _results.Count;

      foreach (string item in _results)
      {
        if (double.TryParse(item.ToString(), out tab_em))
        {
          if (tab_em <= emin)
            emin = tab_em;
          sum = sum + tab_em;
        }
        else
        {
          measurmentsCount--;
        }
      }


      if (measurmentsCount > 0)
      {
        _average = sum / measurmentsCount;
        _minimalOverAverage = emin / _average;
      }
      else
      {
        _average = double.NaN;
        _minimalOverAverage = double.NaN;
      }

      bool trueCondition = true;

      // Every top entity is cast to ComboBoxSumUpEntityForm; one that is neither true nor unknown
      // makes trueCondition false.
      foreach (ComboBoxSumUpEntityForm entityForm in _sumUpFormTop.SumUpEntitiesCollection)
      {
        trueCondition = trueCondition && entityForm.IsTrueOrUnknown;
      }

      // The ROW_AverageE condition is tested against the minimum reading and combined with the top
      // result. The mean is tested against the same condition through IsCorrect below. An
      // unrecognised condition type leaves trueCondition unchanged.
      if (!double.IsInfinity(emin) && averageRVC != null)
      {
        switch (averageRVC.Condition)
        {
          case RequiredValueCondition.ConditionType.Equal:
            {
              trueCondition = trueCondition && (emin == averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.Greater:
            {
              trueCondition = trueCondition && (emin > averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.GreaterOrEqual:
            {
              trueCondition = trueCondition && (emin >= averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.Lesser:
            {
              trueCondition = trueCondition && (emin < averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.LesserOrEqual:
            {
              trueCondition = trueCondition && (emin <= averageRVC.ConditionValue);
              break;
            }
          default:
            break;
        }
      }
			
      // A pass needs both conditions found, the mean and the ratio accepted, trueCondition still
      // true and IsNegative() false; anything else sets _mark to false.
      if ((averageRVC != null) && (uyRVC != null))
      {
        if (averageRVC.IsCorrect(_average) && uyRVC.IsCorrect(_minimalOverAverage) && trueCondition && IsNegative()==false)
          _mark = true;
        else
          _mark = false;
      }
      else
      {
        _mark = false;
      }
    }

    /// <summary>
    /// Displays the mean in fixed-point form, e.g. 10 becomes "10.00" with two default decimals, or
    /// a single space when it is NaN.
    /// </summary>
    private void OnROW_AverageECalculation (object sender, EventArgs args)
    {
      if (!double.IsNaN (_average))
        ((ValueSumUpEntityForm)sender).Value = _average.ToString("F");
      else
        ((ValueSumUpEntityForm)sender).Value = " ";
    }

    private void OnROW_UyCalculation (object sender, EventArgs args)
    {

      if (!double.IsNaN (_minimalOverAverage))
        ((ValueSumUpEntityForm)sender).Value = _minimalOverAverage.ToString ("F");
      else
        ((ValueSumUpEntityForm)sender).Value = " ";
    }

    /// <summary>
    /// A pass selects "1" and sets the pass colour. A fail selects "0", and the fail colour is
    /// applied only when the grid has rows; an empty grid keeps the background it had.
    /// </summary>
    private void OnROW_EvaluateCalculation (object sender, EventArgs args)
    {
      if (_mark)
      {
        ((EvaluateSumUpEntityForm) sender).SetChoiceByKey ("1");
        ColorConverter ColorCon = new ColorConverter ();
        ((EvaluateSumUpEntityForm) sender).BackColor = (Color) ColorCon.ConvertFromString ("#B4EEB4");
        ColorCon = null;
      }
      else
      {
        ((EvaluateSumUpEntityForm) sender).SetChoiceByKey ("0");
        if (dataGridView.Rows.Count > 0)
        {
          ColorConverter ColorCon = new ColorConverter ();
          ((EvaluateSumUpEntityForm) sender).BackColor = (Color) ColorCon.ConvertFromString ("#FF8C69");
          ColorCon = null;
        }
      }
    }


    /// <summary>
    /// Stops listening to print, then saves the basic settings, every top choice and the bottom
    /// values before closing the tab. ROW_Evaluate is written by both bottom loops. A
    /// NullReferenceException in the bottom saving is swallowed and the tab still closes. Any other
    /// exception propagates and skips the close.
    /// </summary>
    public override void Zamknij ()
    {
      MainFormClass.print -= MainFormClass_print;
      _basicSettingsForm.SaveBasicSettings ();
      foreach (ValueSumUpEntityForm entityForm in _sumUpFormTop.SumUpEntitiesCollection)
      {
        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entityForm.ControlName,
          (entityForm as ComboBoxSumUpEntityForm).Value
        );
      }
            try
            {
                foreach (ValueSumUpEntityForm entityForm in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    if (entityForm.ControlName == "ROW_Evaluate")
                        Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entityForm.ControlName, entityForm.Value);
                }
                foreach (ValueSumUpEntityForm entityForm in _sumUpFormBottom.SumUpEntitiesCollection)
                {
                    Program.protokol.ustawienia.SetCustomControlValue(protocolTable.TREk_1_ID, protocolTable.TypProtokolu, entityForm.ControlName,
                      entityForm.Value
                    );
                }
            }
            catch (NullReferenceException) { }
            catch (Exception ex)
            {
                throw ex;
            }

      Program.mainForm.CloseZakladkaEditionProtocolTable ();
    }
  }
}
