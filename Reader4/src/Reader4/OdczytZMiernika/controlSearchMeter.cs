/*
 * Lets the user pick a meter model or Auto, starts a port search and lists each found meter as a
 * button with an icon and localized info. Clicking a meter runs a chain of callbacks: an optional
 * PIN prompt, a connection test, a software check, then memory or configuration analysis. Each
 * failure shows an error on groupSearching and unlocks the page; each success starts the next
 * step. The clicked meter stays in curentMeter for the whole chain. interfaceLock and
 * interfaceUnlock bracket every operation, stopping and restarting the one-second timer that
 * refreshes the COM port count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Telbetor;

namespace Reader4.OdczytZMiernika
{
    /// <summary>
    /// First page of the read wizard: searches the ports for meters, tests the link to the one
    /// clicked (asking for its PIN when it has one), analyses its memory and opens the read, or
    /// the settings editor for a meter that holds settings only.
    /// </summary>
    internal partial class controlSearchMeter : baseControlReadFromMeter
    {
        /// <summary>
        /// Set by button_Click and read by every later callback in the chain; no second meter can
        /// be clicked mid-chain because interfaceLock disables foundListPanel.
        /// </summary>
        private ClassManagerFietchera.MeterDevice curentMeter;

        public controlSearchMeter()
        {
            InitializeComponent();
        }

        internal controlSearchMeter(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera)
        {
            InitializeComponent();
            // Setup runs only outside design time.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                l = managerKryptona;
                BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                // The table and the progress group take the standalone panel colour so they stand
                // apart from the page background.
                tableLayoutPanel1.BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelStandalone, PaletteState.Normal);
                groupSearching.BackColor = tableLayoutPanel1.BackColor;
                j = managerFietchera;
                i = lang;
                i.WczytajAutoDlaKontenera(this.Controls, true, "controlSearchMeter");
                _titleLabel = i.ReadString("controlSearchMeter", "labelTitle", "labelTitle");
                // The models are sorted, then an entry with id UnKnown is put first as the "Auto"
                // choice; index 0 is selected, so by default FindStart receives
                // MeterModel.UnKnown.
                List<ClassManagerFietchera.ModelMiernika> source = j.SubportedMeters();
                source.Sort();
                source.Insert(0, new ClassManagerFietchera.ModelMiernika { id = MeterModel.UnKnown, nazwa = i.ReadString("controlSearchMeter", "comPortAuto", "Auto") });
                comboBoxMeterModel.Items.AddRange(source.ToArray());
                comboBoxMeterModel.SelectedIndex = 0;
                DetectCOMPortCount();
                // Starts the one-second refresh of the port count.
                timer1.Start();
            }
        }

        /// <summary>
        /// Replaces %k% with the localized label for keys[k-1]; for example %3% gets the text for
        /// "cellsCount" and %12% the text for "containsSnapShot".
        /// </summary>
        private string ParseMeterInfo(string info)
        {
            string[] keys = { "port", "serialNumber", "cellsCount", "bankCount", "treeMemoryType", "noSubborted", "softVersion", "softNotSubport", "containsLogger", "connectionOn", "connectionOff", "containsSnapShot" };
            // Replaced from %12% down, so "%1%" is never taken out of "%10%".."%12%".
            for (int k = keys.Length; k > 0; k--)
                info = info.Replace("%" + k + "%", i.ReadString("meterInformation", keys[k - 1], keys[k - 1]));
            return info;
        }

        private void DetectCOMPortCount()
        {
            labelCOMCount.Text = i.ReadString("controlSearchMeter", "labelCOMCount", "labelCOMCount").Replace("%1%", j.COMPortCount().ToString());
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The tick still refreshes once after the page hides, then leaves the timer off until
            // VisibleChanged or interfaceUnlock starts it again.
            if (!Visible)
                timer1.Enabled = false;
            DetectCOMPortCount();
        }

        private void controlSearchMeter_VisibleChanged(object sender, EventArgs e)
        {
            timer1.Enabled = Visible;
        }

        private void buttonStartSearch_Click(object sender, EventArgs e)
        {
            interfaceLock();
            groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text", "labelSearching"), i.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text2", "labelSearching"), true, 2);
            groupSearching.Visible = true;
            // Clearing the old buttons and icons first means only this search's meters are shown.
            foundListPanel.Controls.Clear();
            meterIconList.Images.Clear();
            MeterModel model = ((ClassManagerFietchera.ModelMiernika)comboBoxMeterModel.SelectedItem).id;
            // When the search cannot start, EndFind is called directly with null, which shows the
            // error state and unlocks the page.
            if (!j.FindStart(EndFind, model, new ClassManagerFietchera.ComPort("Auto", "")))
                EndFind(null, null);
        }

        private void EndFind(object sender, List<ClassManagerFietchera.MeterDevice> e)
        {
            // Runs on every path, including the direct call with null; removing a delegate that is
            // not attached leaves the event unchanged.
            j.onEndFind -= EndFind;
            // Three outcomes: null is an error (state -1), an empty list means none found (0),
            // otherwise the count goes into %1% of the found message (1).
            if (e == null)
                groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"), false, -1);
            else if (e.Count == 0)
                groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text", "labelSearchingNoFound"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text2", "labelSearchingNoFound"), false, 0);
            else
            {
                groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text", "labelSearchingFound"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text2", "labelSearchingFound").Replace("%1%", e.Count.ToString()), false, 1);
                foreach (ClassManagerFietchera.MeterDevice meter in e)
                {
                    KryptonCheckButton button = new KryptonCheckButton();
                    button.AutoSize = true;
                    button.Tag = meter;
                    button.Values.Text = meter.MeterName;
                    button.Values.ExtraText = ParseMeterInfo(meter.meterFullInfo);
                    // The icon is looked up by meter name, such as "name-32.png", and the generic
                    // meter icon is used when none exists.
                    Image image = Zasoby.LoadImage("Reader4.Image.MeterIcon.Size_32." + meter.MeterName + "-32.png");
                    if (image == null)
                        image = Zasoby.LoadImage("Reader4.Image.MeterIcon.Size_32.meter-32.png");
                    // Icons are stored under the meter name, and the button takes its image back
                    // from the list by that key.
                    meterIconList.Images.Add(meter.MeterName, image);
                    button.Values.Image = meterIconList.Images[meter.MeterName];
                    button.ButtonStyle = ButtonStyle.Standalone;
                    button.Click += button_Click;
                    foundListPanel.Controls.Add(button);
                }
            }
            // Reached from all three outcomes, so the page is always usable again after a search.
            interfaceUnlock();
        }

        private void button_Click(object sender, EventArgs e)
        {
            curentMeter = (ClassManagerFietchera.MeterDevice)((Control)sender).Tag;
            interfaceLock();
            if (curentMeter.pinRequired)
            {
                // A null PIN ends the attempt before any connection test and unlocks the page.
                curentMeter.pin = ((frmReadFromMeter)FindForm()).GetPin(curentMeter.MeterName, curentMeter.serialNumber, FindForm());
                if (curentMeter.pin == null)
                {
                    interfaceUnlock();
                    return;
                }
            }
            groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "testingConnectio", "Text", "testingConnectio"), i.ReadStringFromValue("controlSearchMeter", "testingConnectio", "Text2", "testingConnectio").Replace("%1%", curentMeter.MeterName).Replace("%2%", curentMeter.comPort.PortName), true, 2);
            // The chain continues in EndTestConnection.
            j.TestMeterConnection(curentMeter, EndTestConnection);
        }

        private void EndTestConnection(object sender, ClassManagerFietchera.TestConnectionResult result)
        {
            // Works on curentMeter, not on the sender of the callback.
            ClassManagerFietchera.MeterDevice meter = curentMeter;
            // A missing result counts the same as a failed link: the meter is marked NoOK and the
            // page unlocked.
            if (result == null || !result.connectionIsOK)
            {
                meter.connectionTest = ClassManagerFietchera.EnableState.NoOK;
                groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "testingConnectioBad", "Text", "testingConnectioBad"), i.ReadStringFromValue("controlSearchMeter", "testingConnectioBad", "Text2", "testingConnectioBad").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName), false, 0);
                interfaceUnlock();
                return;
            }
            // The version from the test is written to the meter first, because the support check
            // that follows reads the meter, not the result.
            meter.softVersion = result.softVersion;
            if (!meter.softVersionIsSubbported)
            {
                meter.connectionTest = ClassManagerFietchera.EnableState.NoOK;
                groupSearching.SetErrorInfo(i.ReadString("controlSearchMeter", "meterSoftIsOld", "meterSoftIsOld"));
                interfaceUnlock();
                return;
            }
            // Marked OK before analysis starts, whichever analysis branch is taken next.
            meter.connectionTest = ClassManagerFietchera.EnableState.OK;
            groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "analising", "Text", "analising"), i.ReadStringFromValue("controlSearchMeter", "analising", "Text2", "analising").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName), true, 2);
            // A meter that keeps measurements is read; one that holds only settings is configured.
            if (meter.MemoryType.Contains(MemoryType.Measures))
                j.AnalisingMeterMemory(meter, EndAnalisingMemory);
            else
                j.AnalisingMeterConfiguration(meter, EndAnalisingConfiguration);
        }

        private void EndAnalisingMemory(object sender, List<KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>> result)
        {
            // Null and empty results are both treated as an analysis error.
            if (result == null || result.Count == 0)
            {
                AnaliseError();
                return;
            }
            // AnaliseOK holds the UI thread for one second before the next page loads.
            AnaliseOK();
            ClassManagerFietchera.readConfigClass readConfig = new ClassManagerFietchera.readConfigClass();
            readConfig.Meter = curentMeter;
            readConfig.SaveAsNewFile = true;
            readConfig.Storage = result;
            // With one area there is nothing to choose, so the read starts at once.
            if (result.Count > 1)
                ((frmReadFromMeter)FindForm()).LoadConfigReadDataControl(readConfig);
            else
                ((frmReadFromMeter)FindForm()).LoadReadDataControl(readConfig);
        }

        /// <summary>
        /// An "Error" key means failure; otherwise a "File" key picks the PAT80X settings form, and
        /// its absence picks the MPI530 form.
        /// </summary>
        private void EndAnalisingConfiguration(object sender, Dictionary<string, object> result)
        {
            if (result == null || result.ContainsKey("Error"))
            {
                AnaliseError();
                return;
            }
            AnaliseOK();
            if (result.ContainsKey("File"))
                ((frmReadFromMeter)FindForm()).LoadConfigurationPAT80Xform(curentMeter, result);
            else
                ((frmReadFromMeter)FindForm()).LoadConfigurationMPI530form(curentMeter, result);
        }

        /// <summary>
        /// Leaves the page locked after success; isShowing unlocks it if the user comes back to
        /// this page.
        /// </summary>
        private void AnaliseOK()
        {
            groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "analisingMeterOK", "Text", "analisingMeterOK"), i.ReadStringFromValue("controlSearchMeter", "analisingMeterOK", "Text2", "analisingMeterOK").Replace("%1%", curentMeter.MeterName).Replace("%2%", curentMeter.comPort.PortName), false, 1);
            // DoEvents lets the OK message paint before the thread sleeps, so it stays visible for
            // that second while the UI is frozen.
            Application.DoEvents();
            Thread.Sleep(1000);
        }

        private void AnaliseError()
        {
            groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"), false, -1);
            interfaceUnlock();
        }

        /// <summary>
        /// Unlocking here releases the lock left by a successful analysis when the wizard returns
        /// to this page.
        /// </summary>
        internal override void isShowing()
        {
            base.isShowing();
            interfaceUnlock();
        }

        private void interfaceLock()
        {
            isBusy = true;
            // The port count is not refreshed while a search or meter operation is running.
            timer1.Stop();
            foundListPanel.Enabled = false;
            buttonStartSearch.Enabled = false;
            comboBoxMeterModel.Enabled = false;
        }

        private void interfaceUnlock()
        {
            isBusy = false;
            foundListPanel.Enabled = true;
            buttonStartSearch.Enabled = true;
            comboBoxMeterModel.Enabled = true;
            // Starts the timer even if the page is hidden; its next tick then turns it off again.
            timer1.Start();
        }
    }
}
