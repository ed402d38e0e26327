/*
 * A modal dialog that finds a meter on a serial port, reads its stored measurements and writes
 * them into the SQLite file whose path is passed to the constructor. When the form is shown, the
 * port list is filled and one Meter object is created by reflection for each meter class in the
 * MeterReader assembly. The one whose MeterName equals the first word of the chosen type string
 * becomes the active meter. Start runs an automatic or a one-port search, and the meter then
 * reports back through events whose handlers update the controls via Control.Invoke. When reading
 * ends with Ok and the rows are saved, DialogResult becomes OK and the dialog closes; the fields
 * meter, comPort, abortButton, readCompleted and PobraneDane carry the state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Fennevia.Properties;
using MeterReader;
using Microsoft.Win32;
using VistaStyleProgressBar;
using System.Data.SQLite;
using Fennevia;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Fennevia.KontrolkiGlowne.MiernikiOldFoton
{
    /// <summary>
    /// Every Meter in meters is wired to the same handlers, but only the instance held in meter is
    /// started, aborted or read by this form.
    /// </summary>
    public class frmMiernikiOld : Form
    {
        #region Zmienne i stale

        /// <summary>
        /// Rebuilt from scratch on every FillComboboxMeterName call, so any earlier instances drop
        /// out of the list; each entry already has its events attached.
        /// </summary>
        private List<Meter> meters = new List<Meter>();

        /// <summary>
        ///   Flaga, ust. na true, gdy miernik otrzymywał dane
        /// </summary>
        private bool readCompleted;

        /// <summary>
        ///   Miernik
        /// </summary>
        private Meter meter;

        /// <summary>
        ///   str. com, która odpowiada
        /// </summary>
        private string comPort;

        /// <summary>
        ///  Zmienna z pobranymi danymi.
        /// </summary>

        public List<Dictionary<string, string>> PobraneDane;

        /// <summary>
        ///   ilość danych
        /// </summary>
        private int numberOfMeasurements;

        /// <summary>
        ///   Czy można zamknąć formę ?
        /// </summary>
        private bool abortButton;

        /// <summary>
        /// Type string set by setMiernik. Its first space-separated word selects the Meter by
        /// MeterName, and the whole string, with spaces turned into underscores, names the SQLite
        /// table that receives the readings.
        /// </summary>
        private string miernikTyp;
        /// <summary>
        /// Starts true and is set to false only in CreateMeterObject(); onEndSearch reads it to
        /// decide whether the abort state survives a failed search.
        /// </summary>
        private bool autoSearch = true;
        /// <summary>
        /// Path of the SQLite file, used as the Data Source in addDataToBase.
        /// </summary>
        string basePath;
        #endregion

        #region Delegaty

        /// <summary>
        ///   Delegat na info o postępie
        /// </summary>
        /// <param name="txt">
        /// </param>
        public delegate void DelegateAddTextInfo(string txt);

        /// <summary>
        ///   Enable/disable kontrolki.
        /// </summary>
        /// <param name="sender">
        ///   kontrolka.
        /// </param>
        /// <param name="_enable">
        ///   czy włączyć.
        /// </param>
        public delegate void DelegateEnable(Control sender, bool _enable);

        /// <summary>
        ///   Delegat na przesunięcie paska postępu
        /// </summary>
        /// <param name="new_value">
        ///   ile przesunąć
        /// </param>
        /// <param name="maxValue">Wartość max na progress barze</param>
        public delegate void DelegateMoveProgressBar(int new_value, int maxValue);

        /// <summary>
        ///   Szuka następnego miernika po porcie
        /// </summary>
        public delegate void DelegateSearchNextMeter();

        /// <summary>
        /// Parameterless delegate so that SetDataLogger can be run through Control.Invoke.
        /// </summary>
        public delegate void DelegateSetDataLogerMeter();

        /// <summary>
        ///   Ustawienia paska postępu
        /// </summary>
        /// <param name="style">
        /// </param>
        /// <param name="color">
        /// </param>
        /// <param name="animation">
        /// </param>
        public delegate void DelegateSetProgressbar(StylePaska style, Color color, bool animation);

        /// <summary>
        ///   Ustawienia paska postępu
        /// </summary>
        /// <param name="style">
        /// </param>
        /// <param name="color">
        /// </param>
        /// <param name="animation">
        /// </param>
        /// <param name="value">
        /// </param>
        public delegate void DelegateSetProgressbar2(StylePaska style, Color color, bool animation, int value);

        /// <summary>
        /// Lets SetTextColor run on the label's UI thread through Invoke.
        /// </summary>
        public delegate void DelegateSetTextColor(Label kontrolka, Color color);

        #endregion

        #region METODA STATYCZNA DLA PARSERA POLECEŃ, WYWOŁANIE TEJ FORMY
        /// <summary>
        /// setMiernik must come after the constructor because it writes to a label created by
        /// InitializeComponent. r receives what ShowDialog returns: OK after a saved read, Cancel
        /// from Close or when no ports exist at Shown, Abort when the Close handler throws.
        /// </summary>
        public static void showWindow(string miernik, string filePath, ref DialogResult r)
        {            
            frmMiernikiOld form = new frmMiernikiOld(filePath);
            form.setMiernik(miernik);      
            r = form.ShowDialog();
        }
        #endregion
        /// <summary>
        /// Any exception, from loading the assembly to a failing cast, is logged and ends the loop,
        /// so meters keeps only the instances added before it.
        /// </summary>
        private void FillComboboxMeterName()
        {
            try
            {
                Type[] types = Assembly.Load("MeterReader").GetTypes();
                Type[] metType = GetMeterTypes(types);
                meters.Clear();
                foreach (Type type in metType)
                {                    
                    // GetConstructor returns null for a class without a public parameterless
                    // constructor; con.Invoke then throws and the remaining types are skipped.
                    ConstructorInfo con = type.GetConstructor(new Type[] {});
                    MethodInfo name = type.GetMethod("GetMeterName");
                    IMeterName imet = (IMeterName)con.Invoke(new object[] {});
                    string x = imet.GetMeterName();
                    // The class must also derive from Meter; otherwise the cast throws and ends
                    // the loop.
                    Meter met = (Meter)imet;
                    SetMeterEvents(met);
                    meters.Add(met);
                }
            }
            catch (Exception ex)
            {

                Logger.LogError(ex);
            }
        }

        public void setMiernik(string miernik)
        {
            this.miernikTyp = miernik;
            LabMeterName.Text = miernikTyp;
        }
        /// <summary>
        ///   Visual Studio Constructor Wrapper
        /// </summary>
        public frmMiernikiOld(string path)
        {
            // Must run first: every later line uses controls created here.
            InitializeComponent();

            labelCounterData.Text = "";
            labelStan.Text = "";

            basePath = path;
             
            // Translates the texts of all child controls, using the form's Name as the section
            // key.
            Program.Lang.WczytajAutoDlaKontenera(Controls, true, Name);
            Text = Program.Lang.ReadString(Name, "Title", Text);

            // Fills the ports early so the combo box has items; onForm_Shown calls it again
            // through LoadMetersAndPorts.
            FillComListInCombobox();
            this.Focus();
        }

        /// <summary>
        /// Załaduj porty i mierniki.
        /// </summary>
        /// <param name="loadMeters"></param>
        private void LoadMetersAndPorts(bool loadMeters)
        {
            // Meters are created only when at least one port exists. With loadMeters false, the
            // WrongComPort path uses this to refresh the port list alone.
            if (FillComListInCombobox()) //ładuje porty com
            {
                if (loadMeters)
                {
                  CreateMeterObject(); //tworzy miernik - wczytuje miernik
                }
            }
        }

        private bool FillComListInCombobox()
        {
            string[] comPorts = SerialPort.GetPortNames();

            // With no ports the user is told, and false stops both LoadMetersAndPorts and
            // SearchForConnectedDevices before any meter work.
            if (comPorts == null || comPorts.Length == 0)
            {
                MessageBox.Show(Program.Lang.ReadString(Name, "noPortsConnected", "!!!noPortsConnected"));
                return false;
            }

            int i = comboBoxCOM.SelectedIndex;
            comboBoxCOM.Items.Clear();
            comboBoxCOM.Items.AddRange(comPorts);
            // The Auto entry is always at index 0, so real port names sit at 1..n;
            // SearchForConnectedDevices relies on index 0 meaning automatic search.
            comboBoxCOM.Items.Insert(0, Program.Lang.ReadString(Name, "Auto", ""));
            // Restores the earlier selection by index, not by name, capped to the last item.
            // Example: index 3 was selected and only two ports remain, so Items.Count is 3 and
            // Math.Min(3, 2) picks index 2; on the first fill, −1 stays −1, leaving nothing
            // selected.
            comboBoxCOM.SelectedIndex = Math.Min(i, comboBoxCOM.Items.Count - 1);
            return true;
        }

        /// <summary>
        /// Tworzy obiekt miernika
        /// </summary>
        private void CreateMeterObject()
        {
            try
            {
                string meterString = miernikTyp;
                FillComboboxMeterName();
                autoSearch = false;
                // Runs while meter still points at the previous instance, so that search is ended
                // before meter is replaced on the next line.
                EndPreviousSearch();

                CreateMeterObject(meterString);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Split(' ') returns at least one element and none of them null, so the first word is
        /// always taken. Example: "ABC 123" becomes "ABC". An empty type gives "", and meter is
        /// left unchanged; a null type makes Split throw, and the caller logs it.
        /// </summary>
        private void CreateMeterObject(string meterString)
        {
            string[] strings = meterString.Split(' ');
            if (strings.Length > 0 && strings[0] != null)
            {
                meterString = strings[0];
            }

            if (meterString != null && meterString != "")
            {
                // Find returns null when no meter has that name; SetDataLogger then does nothing,
                // and Start only returns the controls to the ready state.
                meter = meters.Find(m => m.MeterName == meterString);
                SetDataLogger();
            }
        }

        /// <summary>
        /// Setting Checked raises onCheckBoxReadDataLogger_CheckedChanged, which copies the value
        /// back into meter.ReadFromDataLogger. With meter null, the check box keeps its current
        /// state.
        /// </summary>
        private void SetDataLogger()
        {
            if (meter != null)
            {
                if (meter.HasDataLogger)
                {
                    CheckBoxReadDataLogger.Enabled = true;
                    CheckBoxReadDataLogger.Checked = meter.ReadFromDataLogger;
                }
                else
                {
                    CheckBoxReadDataLogger.Enabled = false;
                    CheckBoxReadDataLogger.Checked = false;
                }
            }
        }

        #region EVENTY

        private void SetMeterEvents(Meter meter)
        {
            if (meter != null)
            {
                meter.OnSearchCom += onSearchCom;
                meter.OnEndSearch += onEndSearch;
                meter.OnEndReadData += onEndReadingData;
                meter.OnProgresReadData += onProgressReadData;
                meter.OnStatusChange += onStatusChange;
            }
        }

        /// <summary>
        /// The status string is used as a translation key. An unknown key shows as "!!!" followed
        /// by the key.
        /// </summary>
        private void onStatusChange(string status)
        {
            try
            {
                string txt = Program.Lang.ReadString(Name, status, "!!!" + status);
                labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), new object[] { txt });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Close has three roles. While abortButton is set, it asks the meter to abort and disables
        /// itself until onEndSearch or onEndReadingData re-enables it. Otherwise it closes with OK
        /// once a read has been started, or with Cancel. Setting DialogResult on a modal form
        /// closes it.
        /// </summary>
        private void onButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (abortButton)
                {
                    if (meter != null)
                    {
                        meter.AbortConnection();
                    }
                    GlassButtonClose.Enabled = false;
                }
                else if (readCompleted)
                {
                    SetDialogResult(DialogResult.OK);
                }
                else
                {
                    SetDialogResult(DialogResult.Cancel);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                SetDialogResult(DialogResult.Abort);
            }
        }

        private void onSearchCom(string com)
        {
            try
            {
                labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
                                        new object[] { Program.Lang.ReadString(Name, "SearchCom", "!!!") + " " + com });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        public void SaveDefaultMeter()
        {
        }

        /// <summary>
        /// Szuka typów mierników.
        /// </summary>
        /// <param name="iTypes"></param>
        /// <returns></returns>
        private Type[] GetMeterTypes(Type[] iTypes)
        {
            List<Type> types = new List<Type>();

            foreach (Type type in iTypes)
            {
                if (type.IsClass == true)
                {
                    if ((type.IsNotPublic == false))
                    {
                        if (type.GetInterface("IMeterName") != null)
                        {
                            types.Add(type);
                        }
                    }
                }
            }
            return types.ToArray();
        }

        /// <summary>
        /// Koniec wyszukiwania miernika
        /// </summary>
        /// <param name="found"></param>
        /// <param name="com"></param>
        private void onEndSearch(bool found, string com, string meter)
        {
            try
            {
                if (found)
                {
                    #region znaleziono

                    labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
                                            new object[] { Program.Lang.ReadString(Name, "FoundMeterOn", "!!!") + " " + com });

                    // comPort is set only here; ReadMeasurements returns at once while it is null.
                    comPort = com;
                    labelCounterData.ForeColor = SystemColors.MenuText;

                    numberOfMeasurements = GetMeasurementsNumber(meter);
                    // A checked data-logger box forces a read even when the parsed count is 0.
                    if (numberOfMeasurements > 0 || CheckBoxReadDataLogger.Checked)
                    {
                        ReadMeasurements();
                    }
                    else
                    {
                        SetStatusNoData();
                    }
                    #endregion
                }
                else
                {
                    #region nie znaleziono

                    labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo),
                                            new object[] { Program.Lang.ReadString(Name, "NoFoundMeter", "!!!") });
                    comPort = null;
                    // The search has ended: its status line goes, as with no data.
                    labelStan.Invoke(new DelegateAddTextInfo(ShowStatus), new object[] { "" });
                    SetStatusReady();
                    labelCounterData.Invoke(new DelegateSetTextColor(SetTextColor), new object[] { labelCounterData, Color.Red });
                    // Passing int.MaxValue fills the bar: SetProgressbar2 clamps the value to the
                    // current MaxValue, for example 512. The bar stops, as the search has.
                    progressBar1.Invoke(new DelegateSetProgressbar2(SetProgressbar2),
                                        new object[]
                                        { StylePaska.Sixs, Color.Red, false, int.MaxValue });

                    // autoSearch is still true only if CreateMeterObject() never ran. After a
                    // normal Shown, this takes the else branch and switches the abort state off.
                    if (autoSearch && abortButton)
                    {
                        try
                        { 
                            EnableAbortButton();
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError(ex);
                        }
                    }
                    else
                    {
                        SetAbortButtonOff();
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }

            // Sits outside the try, so Close is re-enabled even when the handler body threw.
            GlassButtonClose.Invoke(new DelegateEnable(SetEnable), new object[] { GlassButtonClose, true });
        }

        [DebuggerStepThrough]
        private void ShowInfo(string txt)
        {
            labelCounterData.Text = txt;
        }

        private void setbtnText(string txt)
        {
            GlassButtonClose.Text = txt;
        }

        /// <summary>
        /// MaxValue only grows. Example: after 512, a report with max 300 keeps 512, and a max of 0
        /// leaves it unchanged.
        /// </summary>
        [DebuggerStepThrough]
        private void MoveProgressBar(int new_value, int maxValue)
        {
            if (progressBar1.MaxValue < maxValue)
            {
                progressBar1.MaxValue = maxValue;
            }
            progressBar1.Value = new_value;
        }

        /// <summary>
        /// Messages for WrongComPort and MeterNotAnswering end with the port name. A result not
        /// listed leaves txt empty, so the label is cleared.
        /// </summary>
        private void onEndReadingData(MeterReadResult result)
        {
            string txt = "";
            switch (result)
            {
                case MeterReadResult.WrongComPort:
                    {
                        txt = Program.Lang.ReadString(Name, "BrakPortuCOM", "!!!") + comPort;
                        break;
                    }
                case MeterReadResult.MeterNotAnswering:
                    {
                        txt = Program.Lang.ReadString(Name, "MiernikNieOdpowiada", "!!!") + comPort;
                        break;
                    }
                case MeterReadResult.DataNotFound:
                    {
                        txt = Program.Lang.ReadString(Name, "BrakDanych", "!!!");
                        break;
                    }
                case MeterReadResult.Ok:
                    {
                        txt = Program.Lang.ReadString(Name, "ReadOK", "!!!");
                        break;
                    }
                case MeterReadResult.Error:
                    {
                        txt = Program.Lang.ReadString(Name, "Eror", "!!!");
                        break;
                    }
                case MeterReadResult.IncomplatData:
                    {
                        txt = Program.Lang.ReadString(Name, "DaneNiekompletne", "!!!");
                        break;
                    }
            }
            labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), new object[] { txt });
            SetStatusReady();
            SetAbortButtonOff();

            if (result != MeterReadResult.Ok)
            {
                labelCounterData.ForeColor = Color.Red;
                progressBar1.Invoke(new DelegateSetProgressbar(SetProgressbar), new object[] { StylePaska.Sixs, Color.Red, true });
                // SetProgressbar has just set MaxValue to numberOfMeasurements and Value to 0;
                // moving to MaxValue fills the bar, for example 512 of 512.
                progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), new object[] { progressBar1.MaxValue, progressBar1.MaxValue });
                progressBar1.Animate = true;
                // Cleared so that a failed read leaves no partial data behind.
                PobraneDane = null;

                if (result == MeterReadResult.WrongComPort)
                {
                    // Only the port list is refreshed; the meters are not rebuilt, and the
                    // selection is restored by index.
                    LoadMetersAndPorts(false);
                }
            }
            else
            {
                labelCounterData.ForeColor = SystemColors.MenuText;
                progressBar1.Invoke(new DelegateSetProgressbar(SetProgressbar), new object[] { StylePaska.Sixs, Color.LimeGreen, true });
                progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), new object[] { progressBar1.MaxValue, progressBar1.MaxValue });
                EnableControls(true);

                // Exported before saving. Only a non-empty list is saved, and only once it is
                // saved is DialogResult set to OK, which closes the modal dialog; a failed save
                // ends as a failed read.
                PobraneDane = meter.ExportMeasurePointDataToListDictionary();

                // Blocks the thread running this handler for one second between export and save.
                System.Threading.Thread.Sleep(1000);

                if (PobraneDane != null && PobraneDane.Count>0)
                {
                    if (addDataToBase())
                        SetDialogResult(DialogResult.OK);
                    else
                        onEndReadingData(MeterReadResult.Error);
                }
            }
            GlassButtonClose.Invoke(new DelegateEnable(SetEnable), new object[] { GlassButtonClose, true });
        }

        /// <summary>
        /// All five Invoke calls go through GlassButtonStart only to reach the UI thread; the
        /// control being changed is the first element of the argument array.
        /// </summary>
        private void EnableControls(bool enable)
        {
            GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { labelCOM, enable });
            GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { comboBoxCOM, enable });
            GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { LabMeterName, enable });
            GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { CheckBoxReadDataLogger, enable });
            GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { GlassButtonStart, enable });
        }

        /// <summary>
        /// Assigned directly, not through Invoke; on a dialog shown with ShowDialog, any value
        /// other than None closes it.
        /// </summary>
        private void SetDialogResult(DialogResult result)
        {
            DialogResult = result;
        }

        private void onProgressReadData(int readbyte, int max, bool showInPercents)
        {
            // With max 0 the total is unknown, so only the raw count is shown, and MoveProgressBar
            // leaves MaxValue as it is.
            if (max != 0)
            {
                if (showInPercents)
                {
                    float prcnt = GetPercentValue(readbyte, max);
                    labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), new object[] { Program.Lang.ReadString(Name, "COUNT", "!!!") + prcnt.ToString("0.0") + " %" });
                }
                else
                {
                    labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), new object[] { Program.Lang.ReadString(Name, "COUNT", "!!!") + readbyte.ToString() + "/" + max.ToString() });
                }
            }
            else
            {
                labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), new object[] { Program.Lang.ReadString(Name, "COUNT", "!!!") + readbyte.ToString() });
            }
            progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), new object[] { readbyte, max });
        }

        private float GetPercentValue(int readbyte, int max)
        {
            if (max != 0)
            {
                // readbyte * 100f is float arithmetic, so large counts do not overflow int.
                // Example: 1 of 3 gives 33.33…, rounded to 33.3; 600 of 512 gives about 117.2 and
                // is capped at 100.
                double doubleValue = ((readbyte * 100f / max));
                if (doubleValue > 100) { doubleValue = 100; }
                doubleValue = Math.Round(doubleValue, 1);
                return (float)doubleValue;
            }
            return 0;
        }
        #endregion

        #region Funkcje
        /// <summary>
        /// Szukaj podłączonych urządzeń
        /// </summary>
        private void SearchForConnectedDevices()
        {
            // The port list is refreshed before every search, so the list is current when
            // selectedItem is used.
            if (!FillComListInCombobox()) return;

            EnableAbortButton();
            PobraneDane = null;
            SetStatusSearching();
            labelCounterData.ForeColor = SystemColors.MenuText;
            labelCounterData.Text = "";
            labelCOM.Refresh();
            labelStan.ForeColor = SystemColors.MenuText;

            labelStan.Text = Program.Lang.ReadString(Name, "START", "!!!");
            Refresh();
            // Refresh repaints at once, so the START text stays visible for about 100 ms before
            // SEARCH replaces it.
            Thread.Sleep(100);

            labelStan.Text = Program.Lang.ReadString(Name, "SEARCH", "!!!");
            labelStan.Refresh();
            // Index 0 is the Auto entry. Any other index searches only the port in selectedItem.
            if (comboBoxCOM.SelectedIndex == 0)
            {
                if (meter != null)
                {
                    // AllowConnection precedes every search, since Close in the abort state calls
                    // AbortConnection on the same meter.
                    meter.AllowConnection();
                    meter.AutoSearch();
                }
                else
                {
                    SetStatusReady();
                }
            }
            else
            {
                labelCounterData.Text = Program.Lang.ReadString(Name, "SearchCom", "!!!") + " " + selectedItem;
                if (meter != null)
                {  
                        meter.AllowConnection();
                        meter.ManualSearch(selectedItem);
                      
                }
                else
                {
                    SetStatusReady();
                }
            }
        }
        /// <summary>
        /// Czytaj informacje w miernika
        /// </summary>
        private void ReadMeasurements()
        {
            // Guards against reading before a successful search has set comPort.
            if (comPort == null) return;
            SetStatusDownloading();
            if (meter != null)
            {
                bool ret = meter.ReadMeasurePointData();
                // Set once the call returns, whatever it returned; from then on, Close outside the
                // abort state answers OK.
                readCompleted = true;
            }
        }
        #endregion

        #region UPDATE_UI

        [DebuggerStepThrough]
        private void ShowStatus(string txt)
        {
            labelStan.Text = txt;
        }

        /// <summary>
        /// Enable disable controls
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="_enable"></param>
        [DebuggerStepThrough]
        private void SetEnable(Control sender, bool _enable)
        {
            sender.Enabled = _enable;
        }

        private void SetStatusReady()
        {
            try
            {
                labelCOM.Invoke(new DelegateEnable(SetEnable), new object[] { labelCOM, true });
                comboBoxCOM.Invoke(new DelegateEnable(SetEnable), new object[] { comboBoxCOM, true });
                LabMeterName.Invoke(new DelegateEnable(SetEnable), new object[] { LabMeterName, true });
                // The check box is not simply enabled: SetDataLogger reapplies its state from
                // meter.HasDataLogger.
                CheckBoxReadDataLogger.Invoke(new DelegateSetDataLogerMeter(SetDataLogger));
                GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { GlassButtonStart, true });
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Like SetStatusReady, but it also shows the no-data text, clears the status line and
        /// stops the bar in red.
        /// </summary>
        private void SetStatusNoData()
        {
            try
            {
                SetAbortButtonOff();
                labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), new object[] { Program.Lang.ReadString(Name, "BrakDanych", "!!!") });
                labelStan.Invoke(new DelegateAddTextInfo(ShowStatus), new object[] { "" });
                progressBar1.Invoke(new DelegateSetProgressbar(SetProgressbar), new object[] { StylePaska.Sixs, Color.Red, false });
                labelCOM.Invoke(new DelegateEnable(SetEnable), new object[] { labelCOM, true });
                comboBoxCOM.Invoke(new DelegateEnable(SetEnable), new object[] { comboBoxCOM, true });
                LabMeterName.Invoke(new DelegateEnable(SetEnable), new object[] { LabMeterName, true });
                CheckBoxReadDataLogger.Invoke(new DelegateSetDataLogerMeter(SetDataLogger));
                GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { GlassButtonStart, true });
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z Invoke w KryptonFormce mierniki - STAN: Brak danych:\n" + ex.Message);
            }
        }

        /// <summary>
        /// Runs from the Start click, so the bar's properties are set directly without Invoke.
        /// </summary>
        private void SetStatusSearching()
        {
            try
            {
                EnableControls(false);
                progressBar1.Styl = StylePaska.SixsInWindowsForm;
                progressBar1.GlowColor = Color.Red;
                progressBar1.Animate = true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z Invoke w KryptonFormce mierniki - STAN: Szukanie:\n" + ex.Message);
            }
        }

        private void SetStatusDownloading()
        {
            try
            {
                EnableControls(false);
                // labelCOM only picks the thread. ShowStatus writes the READ text into labelStan.
                labelCOM.Invoke(new DelegateAddTextInfo(ShowStatus), new object[] { Program.Lang.ReadString(Name, "READ", "!!!") });
                labelCounterData.Invoke(new DelegateAddTextInfo(ShowInfo), new object[] { Program.Lang.ReadString(Name, "PREPARING", "!!!") });
                progressBar1.Invoke(new DelegateSetProgressbar(SetProgressbar), new object[] { StylePaska.Sixs, Color.LimeGreen, true });
                // Raises the bar's MaxValue to the record count parsed in onEndSearch, so progress
                // reports fit the scale.
                progressBar1.Invoke(new DelegateMoveProgressBar(MoveProgressBar), new object[] { 0, numberOfMeasurements });
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z Invoke w KryptonFormce mierniki - STAN: Pobiera dane:\n" + ex.Message);
            }
        }

        private void SetProgressbar(StylePaska style, Color color, bool animation)
        {
            progressBar1.Styl = style;
            progressBar1.StartColor = color;
            progressBar1.EndColor = color;
            progressBar1.Value = 0;
            // Always resets to 0 of numberOfMeasurements; callers that want a full bar follow with
            // MoveProgressBar.
            progressBar1.MaxValue = numberOfMeasurements;
            progressBar1.Animate = animation;
        }

        private void SetProgressbar2(StylePaska style, Color color, bool animation, int value)
        {
            progressBar1.Styl = style;
            progressBar1.StartColor = color;
            progressBar1.EndColor = color;
            if (value < 0) value = 0;
            // The value is clamped to [0, MaxValue as it is now], and only afterwards is MaxValue
            // replaced by numberOfMeasurements.
            if (value > progressBar1.MaxValue) value = progressBar1.MaxValue;
            progressBar1.Value = value;
            progressBar1.MaxValue = numberOfMeasurements;
            progressBar1.Animate = animation;
        }

        private void SetTextColor(Label kontrolka, Color color)
        {
            kontrolka.ForeColor = color;
        }
        #endregion

        #region — Funkcje, wyciąganie informacji o max ilosci rekordow —

        private int GetMeasurementsNumber(string replyFromDevice)
        {
            int number = 512;
            // Takes the third '#'-separated field and its part after the first ':'. Example:
            // "A#B#N:300" gives "N:300" and then "300", which parses to 300. With fewer fields an
            // IndexOutOfRangeException goes to onEndSearch's catch.
            string[] values1 = replyFromDevice.Split('#')[2].Split(':');
            // TryParse writes 0 to number when parsing fails, so the initial 512 is replaced
            // either way.
            int.TryParse(values1[1], out number);
            return number;
        }
        #endregion

        #region Zachowanie okna na starcie, na wyjściu, i w $%@#

        /// <summary>
        ///   Event na otwarciu okna
        /// </summary>
        /// <param name="sender">
        /// </param>
        /// <param name="e">
        /// </param>
        private void onForm_Shown(object sender, EventArgs e)
        {
            LoadMetersAndPorts(true);

            // Once any port has been listed, the Auto entry keeps the count at one or more; the
            // count is 0 only when no ports were found.
            if (comboBoxCOM.Items.Count < 1)
            {
                SetDialogResult(DialogResult.Cancel);
            }
        }
        #endregion

        #region Eventy
        /// <summary>
        /// Zmienia miernik
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onComboBoxMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            CreateMeterObject();
        }

        private void EnableAbortButton()
        {
            abortButton = true;
            GlassButtonClose.Enabled = true;
            GlassButtonClose.Text = Program.Lang.ReadString(Name, "GlassButtonAbort", "!!!GlassButtonAbort");
            GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { GlassButtonStart, false });
        }

        private void SetAbortButtonOff()
        {
            abortButton = false;
            // Called from meter event handlers and from UI code, so the text change is marshalled
            // only when needed.
            if (GlassButtonClose.InvokeRequired)
            {
                GlassButtonClose.Invoke(new DelegateAddTextInfo(setbtnText), new object[] { Program.Lang.ReadString(Name, "GlassButtonClose", "!!!GlassButtonClose") });
            }
            else
                setbtnText(Program.Lang.ReadString(Name, "GlassButtonClose", "!!!GlassButtonClose"));
            GlassButtonStart.Invoke(new DelegateEnable(SetEnable), new object[] { GlassButtonStart, true });
        }

        private void EndPreviousSearch()
        {
            try
            {
                if (meter != null)
                {
                    // Stops a search still running on the meter that is about to be replaced.
                    meter.EndSearch();
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void onCheckBoxReadDataLogger_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (meter != null)
                {
                    // Keeps the meter's data-logger flag equal to the check box, including changes
                    // made by SetDataLogger.
                    meter.ReadFromDataLogger = CheckBoxReadDataLogger.Checked;
                }

            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
        }

        private void onButtonStart_Click(object sender, EventArgs e)
        {
            SearchForConnectedDevices();
        }

        /// <summary>
        /// Holds the text of the chosen combo box entry, which SearchForConnectedDevices passes to
        /// ManualSearch as the port name.
        /// </summary>
        private string selectedItem = null;
        private void comboBoxCOM_SelectedIndexChanged(object sender, EventArgs e)
        {
             selectedItem = (sender as ComboBox).SelectedItem.ToString();
        }
        #region Oddzielne metody

        #region Dodawanie danych do bazy SQLite
        /// <summary>
        /// Dodaje dane do bazy sqlite
        /// </summary>
        private bool addDataToBase()
        {
            // Everything is written inside one transaction. A missing dictionary key or a failed
            // insert jumps to the catch before END TRANSACTION. The error is logged and false is
            // returned to onEndReadingData.
            try
            {
                // A null miernikTyp throws here; the catch turns that into a false return.
                string meterNameAlign = miernikTyp.Replace(" ", "_");
                // The file stays without a password, so the reader window can open it.
                SQLiteConnection cnn = new SQLiteConnection("Data Source=" + basePath);
                cnn.Open();
                string query = "";
                SQLiteCommand cmd = cnn.CreateCommand();
                cmd.CommandText = "BEGIN TRANSACTION";
                cmd.ExecuteNonQuery();
                // Column keys for the lux table. Header rows are written for entries 0, 1, 3 and
                // 4; MIE_LUX_LA, at index 2, gets none.
                List<string> parametry = new List<string>("MIE_LUX_LIMIT,MIE_LUX_VERDICT,MIE_LUX_LA,MIE_LUX_LX,MIE_LUX_MEASUREMENT_TIME_STAMP".Split(','));
                query = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('" + parametry[0] + "_headerTitle', 'Limit');";
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                query = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('" + parametry[1] + "_headerTitle', 'Verdict');";
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                query = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('" + parametry[3] + "_headerTitle', 'L<sub>X</sub>');";
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                query = "Insert into SETTINGS (SET_KEY, SET_VALUE) values ('" + parametry[4] + "_headerTitle', 'time stamp');";
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                // @name fills both MIE_NAME and MIE_TEXTNAME, and MIE_TABLENAME records the table
                // used below. Example: "Lux Meter 2" gives METER_Lux_Meter_2.
                query = "Insert into METERS (MIE_PARENT, MIE_TYP, MIE_NAME, MIE_DESCRIPTION, MIE_READDATATIME, MIE_MEMORYTYP, MIE_TEXTNAME,MIE_TABLENAME,MIE_METERNAME) values ('0','0',@name,'0',@date,'CELLS',@name,@table,'UNKNOWN');";
                cmd.Parameters.Add("@date", System.Data.DbType.DateTime).Value = DateTime.Now;
                cmd.Parameters.AddWithValue("@name", miernikTyp);
                cmd.Parameters.AddWithValue("@table", "METER_" + meterNameAlign);
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                // Cleared because the row inserts below add @name again on the same command.
                cmd.Parameters.Clear();
                // Doubling backticks keeps the name a single quoted identifier inside the backtick
                // quotes of the insert.
                string tableName = "METER_" + meterNameAlign.Replace("`", "``");
                int i = 1;
                foreach (Dictionary<string, string> mp in PobraneDane)
                {
                    // Each reading becomes one row: WynikPomiaru goes to MIE_LUX_LX, Data and
                    // Godzina joined by a space go to the time stamp, and i numbers the cells from
                    // 1. The other columns get constant values.
                    query = "Insert into `" + tableName + "` (TRE_ID, MIE_FUNCTION, MIE_Lp,MIE_Name, MIE_Description, MIE_LUX_LIMIT ,MIE_LUX_VERDICT , MIE_LUX_LX ,MIE_LUX_MEASUREMENT_TIME_STAMP, MIE_CELL) values ('1','LUX,','1',@name,' ',' ',' ',@lx,@stamp,@cell);";
                    cmd.Parameters.AddWithValue("@name", miernikTyp);
                    cmd.Parameters.AddWithValue("@lx", mp["WynikPomiaru"]);
                    cmd.Parameters.AddWithValue("@stamp", mp["Data"] + " " + mp["Godzina"]);
                    cmd.Parameters.AddWithValue("@cell", i.ToString());
                    cmd.CommandText = query;
                    cmd.ExecuteNonQuery();
                    // Parameters are cleared per row so the next row adds its own values again.
                    cmd.Parameters.Clear();
                    i++;
                }
                // Registers the LUX function with the same column list used in the row inserts.
                query = "Insert into FUNCTIONS (MIE_ID, FUN_NAME, FUN_COLUMNLIST,FUN_TEXT) values ('1','LUX','MIE_LUX_LIMIT,MIE_LUX_VERDICT,MIE_LUX_LX,MIE_LUX_MEASUREMENT_TIME_STAMP,','LUX');";
                cmd.CommandText = query;
                cmd.ExecuteNonQuery();
                cmd.CommandText = "END TRANSACTION";
                cmd.ExecuteNonQuery();

                // Reached only when every statement succeeded; the catch returns false without
                // passing here.
                cnn.Close();
                return true;
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                return false;
            }
        }
        #endregion
        #endregion
        #endregion

        #region VS - inicjalizacja
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///   Przechwytywanie zasobów używanych przez komponenty
        /// </summary>
        /// <param name="disposing">
        ///   wartość true oznacza, że zarządzane zasoby powinny zostać przejęte na własność. wartość false oznacza,
        ///   że tylko niezarządzane zasoby powinny zostać przejęte na własność.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        ///   Obowiązkowa metoda wymagana dla Projektanta komponentów. Nie należy modyfikować wewnątrz tej metody
        ///   zawartości za pomocą edytora kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanelMenu2 = new System.Windows.Forms.Panel();
            this.GlassButtonStart = new System.Windows.Forms.Button();
            this.CheckBoxReadDataLogger = new System.Windows.Forms.CheckBox();
            this.LabMeterName = new System.Windows.Forms.Label();
            this.labelCOM = new System.Windows.Forms.Label();
            this.comboBoxCOM = new System.Windows.Forms.ComboBox();
            this.GlassButtonClose = new System.Windows.Forms.Button();
            this.flowPanelMenu1 = new System.Windows.Forms.Panel();
            this.progressBar1 = new VistaStyleProgressBar.ProgressBar();
            this.labelStan = new System.Windows.Forms.Label();
            this.labelCounterData = new System.Windows.Forms.Label();
            this.imageListMeters = new System.Windows.Forms.ImageList(this.components);
            this.PanelMenu2.SuspendLayout();
            this.flowPanelMenu1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMenu2
            // 
            this.PanelMenu2.Controls.Add(this.GlassButtonStart);
            this.PanelMenu2.Controls.Add(this.CheckBoxReadDataLogger);
            this.PanelMenu2.Controls.Add(this.LabMeterName);
            this.PanelMenu2.Controls.Add(this.labelCOM);
            this.PanelMenu2.Controls.Add(this.comboBoxCOM);
            this.PanelMenu2.Controls.Add(this.GlassButtonClose);
            this.PanelMenu2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelMenu2.Location = new System.Drawing.Point(0, 100);
            this.PanelMenu2.Name = "PanelMenu2";
            this.PanelMenu2.Size = new System.Drawing.Size(571, 85);
            this.PanelMenu2.TabIndex = 0;
            // 
            // GlassButtonStart
            // 
            this.GlassButtonStart.Image = global::Fennevia.Properties.Resources.ok_32;
            this.GlassButtonStart.ImageAlign = System.Drawing.ContentAlignment.TopCenter;            
            this.GlassButtonStart.Location = new System.Drawing.Point(410, 3);
            this.GlassButtonStart.Name = "GlassButtonStart";
            this.GlassButtonStart.Padding = new System.Windows.Forms.Padding(0, 5, 0, 1);
            this.GlassButtonStart.Size = new System.Drawing.Size(76, 79);
            this.GlassButtonStart.TabIndex = 14;
            this.GlassButtonStart.Text = "Button1";
            this.GlassButtonStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.GlassButtonStart.Click += new System.EventHandler(this.onButtonStart_Click);
            // 
            // CheckBoxReadDataLogger
            // 
            this.CheckBoxReadDataLogger.AutoSize = true;
            this.CheckBoxReadDataLogger.Location = new System.Drawing.Point(186, 56);
            this.CheckBoxReadDataLogger.Name = "CheckBoxReadDataLogger";
            this.CheckBoxReadDataLogger.Size = new System.Drawing.Size(208, 17);
            this.CheckBoxReadDataLogger.TabIndex = 13;
            this.CheckBoxReadDataLogger.Text = "Dane automatyczne (Pomiar cykliczny)";
            this.CheckBoxReadDataLogger.UseVisualStyleBackColor = true;
            this.CheckBoxReadDataLogger.CheckedChanged += new System.EventHandler(this.onCheckBoxReadDataLogger_CheckedChanged);
            // 
            // LabMeterName
            // 
            this.LabMeterName.AutoSize = true;
            this.LabMeterName.Location = new System.Drawing.Point(9, 56);
            this.LabMeterName.Name = "LabMeterName";
            this.LabMeterName.Size = new System.Drawing.Size(80, 13);
            this.LabMeterName.TabIndex = 12;
            this.LabMeterName.Text = "LabMeterName";
            // 
            // labelCOM
            // 
            this.labelCOM.AutoSize = true;
            this.labelCOM.Location = new System.Drawing.Point(9, 13);
            this.labelCOM.Name = "labelCOM";
            this.labelCOM.Size = new System.Drawing.Size(49, 13);
            this.labelCOM.TabIndex = 10;
            this.labelCOM.Text = "PortCOm";
            // 
            // comboBoxCOM
            // 
            this.comboBoxCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCOM.FormattingEnabled = true;
            this.comboBoxCOM.Location = new System.Drawing.Point(12, 29);
            this.comboBoxCOM.Name = "comboBoxCOM";
            this.comboBoxCOM.Size = new System.Drawing.Size(168, 21);
            this.comboBoxCOM.TabIndex = 9;
			this.comboBoxCOM.SelectedIndexChanged += new System.EventHandler(this.comboBoxCOM_SelectedIndexChanged);
            // 
            // GlassButtonClose
            // 
            this.GlassButtonClose.Image = global::Fennevia.Properties.Resources.close_32;
            this.GlassButtonClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;            
            this.GlassButtonClose.Location = new System.Drawing.Point(492, 3);
            this.GlassButtonClose.Name = "GlassButtonClose";
            this.GlassButtonClose.Padding = new System.Windows.Forms.Padding(0, 5, 0, 1);
            this.GlassButtonClose.Size = new System.Drawing.Size(76, 79);
            this.GlassButtonClose.TabIndex = 8;
            this.GlassButtonClose.Text = "Button1";
            this.GlassButtonClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.GlassButtonClose.Click += new System.EventHandler(this.onButtonClose_Click);
            // 
            // flowPanelMenu1
            // 
            this.flowPanelMenu1.Controls.Add(this.progressBar1);
            this.flowPanelMenu1.Controls.Add(this.labelStan);
            this.flowPanelMenu1.Controls.Add(this.labelCounterData);
            this.flowPanelMenu1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPanelMenu1.Location = new System.Drawing.Point(0, 0);
            this.flowPanelMenu1.Name = "flowPanelMenu1";
            this.flowPanelMenu1.Size = new System.Drawing.Size(571, 100);
            this.flowPanelMenu1.TabIndex = 1;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.Transparent;
            this.progressBar1.GlowWidth = 100;
            this.progressBar1.Location = new System.Drawing.Point(12, 25);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.PauseInterval = ((long)(1000));
            this.progressBar1.Size = new System.Drawing.Size(545, 19);
            this.progressBar1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(211)))), ((int)(((byte)(40)))));
            this.progressBar1.TabIndex = 5;
            // 
            // labelStan
            // 
            this.labelStan.AutoSize = true;
            this.labelStan.Location = new System.Drawing.Point(9, 9);
            this.labelStan.Name = "labelStan";
            this.labelStan.Size = new System.Drawing.Size(87, 13);
            this.labelStan.TabIndex = 4;
            this.labelStan.Text = "StatusPobieranie";
            // 
            // labelCounterData
            // 
            this.labelCounterData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCounterData.Location = new System.Drawing.Point(12, 59);
            this.labelCounterData.Name = "labelCounterData";
            this.labelCounterData.Size = new System.Drawing.Size(547, 20);
            this.labelCounterData.TabIndex = 2;
            this.labelCounterData.Text = "StatusPobieranie";
            this.labelCounterData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageListMeters
            // 
            this.imageListMeters.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;            
            this.imageListMeters.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListMeters.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmMiernikiOld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 185);            
            this.ControlBox = false;
            this.Controls.Add(this.flowPanelMenu1);
            this.Controls.Add(this.PanelMenu2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;         
            this.Name = "frmMiernikiOld";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmOdczytDanych";
            this.Shown += new System.EventHandler(this.onForm_Shown);
            this.PanelMenu2.ResumeLayout(false);
            this.PanelMenu2.PerformLayout();
            this.flowPanelMenu1.ResumeLayout(false);
            this.flowPanelMenu1.PerformLayout();
            this.ResumeLayout(false);

        }

        private Panel PanelMenu2;
        /// <summary>
        /// Doubles as the Abort button while abortButton is set; EnableAbortButton and
        /// SetAbortButtonOff swap its text.
        /// </summary>
        private Button GlassButtonClose;
        private Panel flowPanelMenu1;
        private Label labelCOM;
        /// <summary>
        /// DropDownList style allows only listed entries: the Auto entry at index 0, then the port
        /// names.
        /// </summary>
        private ComboBox comboBoxCOM;
        private Label labelStan;
        private Label labelCounterData;
        /// <summary>
        /// MaxValue is never set by the designer; SetProgressbar, SetProgressbar2 and
        /// MoveProgressBar change it while the form runs.
        /// </summary>
        private VistaStyleProgressBar.ProgressBar progressBar1;
        private Label LabMeterName;
        private ImageList imageListMeters;
        /// <summary>
        /// Enabled only while the active meter reports HasDataLogger.
        /// </summary>
        private CheckBox CheckBoxReadDataLogger;
        private Button GlassButtonStart;
        #endregion
    }
}
