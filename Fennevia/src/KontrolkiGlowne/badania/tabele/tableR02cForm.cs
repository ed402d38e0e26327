/*
 * Drives a protocol-table editor that turns the TAB_Em readings of its grid into summary results.
 * Grid edits, changes in the basic-settings form and changes in the top summary form all go
 * through RecalculateSumUpForms. That method rebuilds the list of readings, has CalculateValues
 * derive the mean, the ratio of the minimum to the mean and a pass mark, and then refreshes both
 * summary forms. Handlers attached to the bottom summary entities turn those fields into display
 * text and an evaluation choice. Zamknij writes settings and summary values to the protocol
 * settings store, then closes the tab; the print event runs it too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;

using BraroRa.Controls;
using System.Runtime.Remoting.Messaging;


namespace Fennevia.KontrolkiGlowne.badania.tabele
{
  public partial class tableR02cForm : parentTableForm
  {
    private SumUpForm _sumUpFormTop;
    private SumUpForm _sumUpFormBottom;
    private BasicMeasurementSettingsFormTableR02 _basicSettingsForm;

    /// <summary>
    /// Text of the TAB_Em cell of each non-omitted grid row, in grid order; replaced as a whole by
    /// RecalculateSumUpForms and read by CalculateValues.
    /// </summary>
    private List<string> _results;
    /// <summary>
    /// Mean of the parsable readings, or NaN when none parse; displayed by
    /// OnROW_AverageECalculation.
    /// </summary>
    private double _average;
    /// <summary>
    /// Smallest parsable reading divided by the mean, or NaN when none parse; displayed by
    /// OnROW_UyCalculation.
    /// </summary>
    private double _minimalOverAverage;
    private double _intensityMiddle;
    private double _intensityCenter;
    private double _eMaxOverMinMiddle;
    private double _eMaxOverMinCenter;
    /// <summary>
    /// Pass or fail result from CalculateValues, turned into the evaluation choice by
    /// OnROW_EvaluateCalculation.
    /// </summary>
    private bool _mark;

    #region Constructors

    public tableR02cForm ()
    {
      InitializeComponent ();

      // Shared setup: hides the top panel and its save and cancel buttons, hides the main form's
      // calculate button and limits the measuring points to receiving points.
      kontrolkaWarunkowOgolnych = null;
      buttonSaveChangePanelGorny.Visible = false;
      buttonCancelChangePanelGorny.Visible = false;
      PanelGorny.Visible = false;
      Program.mainForm.showHideBtnCalc (false);
      filtrPunktowPomiarowych = classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze;
    }

    public tableR02cForm (long TREk_1_ID)
      : this ()
    {
      // Order matters here. The settings form and both summary forms must exist before the first
      // RecalculateSumUpForms, because CalculateValues reads the settings form's conditions and
      // the refresh reaches both summary forms.
      protocolTable = new ProtocolTableR02c(this, TREk_1_ID);
      _basicSettingsForm = new BasicMeasurementSettingsFormTableR02 (protocolTable);
      _basicSettingsForm.AnyValueChanged += OnBasicSettingsChanged;
      settingsGroupBox.Panel.Controls.Add (_basicSettingsForm);

      _basicSettingsForm.Dock = DockStyle.Fill;

      ConfigureSumUp ();

      initialiseControl ();
      ReloadLang ();

      // An empty dictionary has neither a TAB_Em nor a TAB_Evaluate key, so no entry is replaced
      // and the recalculation runs; -1 matches no grid row.
      RecalculateSumUpForms (-1, new Dictionary<string, object> ());

      _sumUpFormTop.AnyValueChanged += OnSumUpFormTopAnyValueChanged;
      settingsGroupBox.Values.Heading = Program.interfaceLang.ReadString ("tableR02Form", "settingsGroupBoxHeading", "settingsGroupBoxHeading");
      basicMeasurementGroupBox.Values.Heading = Program.interfaceLang.ReadString ("tableR02Form", "basicMeasurementGroupBoxHeading", "basicMeasurementGroupBoxHeading");
      sumUpGroupBox.Values.Heading = Program.interfaceLang.ReadString ("tableR02Form", "sumUpGroupBoxHeading", "sumUpGroupBoxHeading");
      // Stored values are loaded after the first pass, so they replace what that pass put into the
      // entities.
      sumUpLoad (_sumUpFormTop);
      sumUpLoad (_sumUpFormBottom);

      MainFormClass.print += MainFormClass_print;
      // With rows present, a second pass with -2, which matches no row, and a direct
      // CalculateValues recompute the fields after the stored top choices have been loaded.
      if (dataGridView.Rows.Count > 0)
      {
        RecalculateSumUpForms (-2, new Dictionary<string, object> ());
        CalculateValues (int.MaxValue);
      }
    }

    /// <summary>
    /// Printing ends the edit session: values are saved and the tab is closed, as on an explicit
    /// close.
    /// </summary>
    void MainFormClass_print (object sender, EventArgs e)
    {
      Zamknij ();

      
    }

    /// <summary>
    /// Fills each entity of the given summary form from the protocol settings, keyed by table id,
    /// protocol type and the entity's ControlName. An empty or missing stored value is replaced by
    /// a localized description. A NullReferenceException in that step leaves the entity with the
    /// value read from the settings.
    /// </summary>
    private void sumUpLoad (SumUpForm f)
    {
      foreach (ValueSumUpEntityForm item in f.SumUpEntitiesCollection)
      {
        item.Value = Program.protokol.ustawienia.GetCustomControlValue (protocolTable.TREk_1_ID, protocolTable.TypProtokolu, item.ControlName );
        try
        { if (string.IsNullOrEmpty (item.Value))
          {
            item.Value = Program.interfaceLang.ReadString ("TableR01SumUpTop", "ComboBoxDescription_1", "");
          }
        }
        catch (NullReferenceException)
        {
        }
      }
    }
    #endregion //Constructos

    private void OnBasicSettingsChanged (object sender, EventArgs e)
    {
      RecalculateSumUpForms (-1, new Dictionary<string, object> ());
    }

    /// <summary>
    /// Rebuilds _results from the grid. When data is not null and has no TAB_Evaluate key, it also
    /// recalculates and refreshes both summary forms. rowIndex names a grid row whose stored cell
    /// text is replaced by data["TAB_Em"]. Example: rows 0 to 2 with row 1 omitted and rowIndex 2
    /// give resultIndex 1. A null data skips both the replacement and the recalculation.
    /// </summary>
    public void RecalculateSumUpForms (int rowIndex, Dictionary<string, object> data)
    {
      // With no grid or no rows the method returns before touching _results or either summary
      // form.
      if (dataGridView == null || dataGridView.RowCount == 0)
        return;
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

			// rowIndex is a grid row number; _results skips omitted rows, so that row's entry is
			// found above (an omitted row has none).
			if((data != null) && data.ContainsKey ("TAB_Em") && resultIndex >= 0)
			{
				_results[resultIndex] = data ["TAB_Em"].ToString ();
			}

			// A change carrying TAB_Evaluate skips recalculation. CalculateValues runs before the
			// refreshes, so the bottom handlers read the fresh _average, _minimalOverAverage and
			// _mark.
			if((data != null) && !data.ContainsKey ("TAB_Evaluate"))
      {
        CalculateValues (rowIndex);
        _sumUpFormBottom.RecalculateSumUp ();
        _sumUpFormTop.RecalculateSumUp ();
      }
    }

    /// <summary>
    /// Derives _average, _minimalOverAverage and _mark from _results. Entries that do not parse as
    /// double are left out of both the sum and the count. Example: "10", "20" and "x" give count 2,
    /// sum 30, mean 15, minimum 10 and ratio 10/15, about 0.67.
    /// </summary>
    public void CalculateValues (int rowIndex)
    {
      RequiredValueCondition averageRVC = null;
      RequiredValueCondition uyRVC = null;

      // If several conditions share a tag, the last one in the collection is used.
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
      // Stays PositiveInfinity only when no entry parses; the infinity test below relies on this.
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


      // The ROW_AverageE condition is applied here to the minimum reading, while the mean is
      // checked against it separately through IsCorrect below. An unrecognised condition type
      // leaves trueCondition true.
      if (!double.IsInfinity(emin) && averageRVC != null)
      {
        switch (averageRVC.Condition)
        {
          case RequiredValueCondition.ConditionType.Equal:
            {
              trueCondition = (emin == averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.Greater:
            {
              trueCondition = (emin > averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.GreaterOrEqual:
            {
              trueCondition = (emin >= averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.Lesser:
            {
              trueCondition = (emin < averageRVC.ConditionValue);
              break;
            }
          case RequiredValueCondition.ConditionType.LesserOrEqual:
            {
              trueCondition = (emin <= averageRVC.ConditionValue);
              break;
            }
          default:
            break;
        }
      }

      // Each top entity is cast to ComboBoxSumUpEntityForm; a single one that is neither true nor
      // unknown fails the mark.
      foreach (ComboBoxSumUpEntityForm entityForm in _sumUpFormTop.SumUpEntitiesCollection)
      {
        trueCondition = trueCondition && entityForm.IsTrueOrUnknown;
      }
      // _mark requires both conditions to be present, the mean and the ratio to be accepted by
      // their conditions, the minimum and top checks above to hold, and IsNegative() to return
      // false.
      if ((averageRVC != null) && (uyRVC != null))
      {
        if (averageRVC.IsCorrect(_average) && uyRVC.IsCorrect(_minimalOverAverage) && trueCondition && IsNegative() == false)
          _mark = true;
        else
          _mark = false;
      }
      else
      {
        _mark = false;
      }
    }

    private void OnSumUpFormTopAnyValueChanged(object sender, EventArgs args)
    {
      RecalculateSumUpForms (-1, new Dictionary<string, object> ());
    }

    /// <summary>
    /// Attaches display handlers to bottom entities by ControlName; entities with any other name
    /// get no handler.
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
    /// Builds the top and bottom summary forms named after the protocol type, docks them into their
    /// group boxes and passes them to the base class through sumUpControlTop and
    /// sumUpControlBottom. It then sets each top entity to its stored choice by key.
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

    /// <summary>
    /// NaN shows as a single space. Otherwise the mean is written in fixed-point form with the
    /// culture's default decimal count, e.g. 15 becomes "15.00" with two digits.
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
    /// A pass selects key "1" with the pass background colour. A fail selects "0", and the fail
    /// colour is applied only when the grid has rows, so an empty table keeps its current
    /// background.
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
    /// Unsubscribes from print first, then saves the basic settings, each top choice and the bottom
    /// values. The second bottom loop writes every entity, including ROW_Evaluate, which the first
    /// loop already stored. A NullReferenceException while saving bottom values ends that step and
    /// the tab still closes. Other exceptions propagate before the close call.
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
					if(entityForm.ControlName=="ROW_Evaluate")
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
