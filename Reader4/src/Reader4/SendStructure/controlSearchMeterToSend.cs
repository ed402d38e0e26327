/*
 * Lets the user find meters on the COM ports, pick one, test the connection to it and analyse its
 * memory, then passes the analysis to the next step of the sender form. The runtime constructor
 * styles the control from the Krypton palette, loads texts from the "controlSearchMeter" language
 * section and starts a timer that shows the COM port count again on each tick. Each step is
 * asynchronous, and its handler is the next step: FindStart ends in _managerFietchera_onEndFind,
 * checking a meter button leads to TestMeterConnection and EndTestConnection, and a supported
 * meter goes on to the analysis, EndAnalisingMeter and OpenAnaliseResult. While a step runs, the
 * list panel and search button are disabled and the timer is stopped; the end handlers or
 * VisibleChanged enable them again. The meter in use is always read from the Tag of
 * checkMeterButton.CheckedButton.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader4.OdczytZMiernika;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing;
using Telbetor;

namespace Reader4.SendStructure
{
    /// <summary>
    /// Okno wyszukiwania mierników.
    /// </summary>
    internal partial class controlSearchMeterToSend : baseControlSendToMeter
    {
        /// <summary>
        /// Tekst automatycznego portu
        /// </summary>
        private string autoText = "Auto";
        /// <summary>
        /// Tekst informacyjny (onfoliki) automatycznego portu
        /// </summary>
        private string autoTextInfo = "";
        /// <summary>
        /// Zastosowany język dla okna
        /// </summary>
        private Lang _lang;
        /// <summary>
        /// Odczyt i wyszukiwanie mierników
        /// </summary>
        private ClassManagerFietchera _managerFietchera;

        /// <summary>
        /// Budowanie okna
        /// </summary>
        public controlSearchMeterToSend()
        {
            // Builds only the designer layout: no language, manager or palette is set and the
            // timer is not started, so _lang, _managerFietchera and _kryptonManager stay null.
            InitializeComponent();
        }

        /// <summary>
        /// Set only by the runtime constructor and used for palette colours and fonts, including
        /// the empty-list text in foundListPanel_Paint.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;
        /// <summary>
        /// Budowanie okna
        /// </summary>
        /// <param name="managerKryptona"></param>
        /// <param name="lang">Zastosowany język dla okna</param>
        /// <param name="managerFietchera">Odczyt i wyszukiwanie mierników</param>
        public controlSearchMeterToSend(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera)
            : base()
        {
            // Must come first: every following line sets properties on controls that
            // InitializeComponent creates.
            InitializeComponent();

            // In the Visual Studio designer the Krypton manager, language and meter manager are
            // not used, so the designer can open the control without them.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _kryptonManager = managerKryptona;
                // The control background uses the FormCustom2 style, while the table and the
                // found-meter list use ControlClient, so the inner area stands out from the
                // border.
                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.FormCustom2, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                tableLayoutPanel1.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                // The progress group copies the table colour rather than reading the palette
                // again, so the two always match.
                groupSearching.BackColor = tableLayoutPanel1.BackColor;
                foundListPanel.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

                _managerFietchera = managerFietchera;
                _lang = lang;
                // The language object gets the child controls and the same section name that every
                // later ReadString call uses.
                _lang.WczytajAutoDlaKontenera(Controls, true, "controlSearchMeter");
                // titleText is not declared in this class or its designer part; it gets the
                // labelTitle entry, and the key itself is the fallback.
                titleText = _lang.ReadString("controlSearchMeter", "labelTitle", "labelTitle");
                // Shows the count at once instead of leaving the designer placeholder until the
                // first tick, which comes 1000 ms later.
                DetectCOMPortCount();
                timer1.Start();
            }
        }

        /// <summary>
        /// Only forwards to the base implementation.
        /// </summary>
        protected override void DestroyHandle()
        {
            base.DestroyHandle();
        }

        /// <summary>
        /// Parsowanie tekstu onfoliki
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private string ParseMeterInfo(string info)
        {
            // Replaces the placeholders %1% to %12% in the meter info with localised words,
            // falling back to the key name. The order does not matter, because "%1%" is not a
            // substring of "%10%", "%11%" or "%12%". For example, "%2%: 123" becomes the
            // serialNumber text followed by ": 123".
            return info.Replace("%1%", _lang.ReadString("meterInformation", "port", "port"))
                .Replace("%2%", _lang.ReadString("meterInformation", "serialNumber", "serialNumber"))
                .Replace("%3%", _lang.ReadString("meterInformation", "cellsCount", "cellsCount"))
                .Replace("%4%", _lang.ReadString("meterInformation", "bankCount", "bankCount"))
                .Replace("%5%", _lang.ReadString("meterInformation", "treeMemoryType", "treeMemoryType"))
                .Replace("%6%", _lang.ReadString("meterInformation", "noSubborted", "noSubborted"))
                .Replace("%7%", _lang.ReadString("meterInformation", "softVersion", "softVersion"))
                .Replace("%8%", _lang.ReadString("meterInformation", "softNotSubport", "softNotSubport"))
                .Replace("%9%", _lang.ReadString("meterInformation", "containsLogger", "containsLogger"))
                .Replace("%10%", _lang.ReadString("meterInformation", "connectionOn", "connectionOn"))
                .Replace("%11%", _lang.ReadString("meterInformation", "connectionOff", "connectionOff"))
                .Replace("%12%", _lang.ReadString("meterInformation", "containsSnapShot", "containsSnapShot"));
        }

        /// <summary>
        /// Wykrywanie i wyswietlanie ilości portów COM
        /// </summary>
        private void DetectCOMPortCount()
        {
            // The localised template holds %1%, which gets the number of COM ports reported by the
            // manager. Called from the constructor, from each timer tick and at the start of a
            // search.
            labelCOMCount.Text = _lang.ReadString("controlSearchMeter", "labelCOMCount", "labelCOMCount").Replace("%1%", _managerFietchera.COMPortCount().ToString());
        }

        /// <summary>
        /// Zdarzenie timer
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A tick while hidden turns the timer off but still updates the label once;
            // VisibleChanged turns the timer back on when the control is shown.
            if (!this.Visible) timer1.Enabled = false;
            DetectCOMPortCount();
        }

        #region Search
        /// <summary>
        /// Click przycisku ROZPOCZNIJ WYSZUKIWANIE
        /// </summary>
        private void buttonStartSearch_Click(object sender, EventArgs e)
        {
            // The port count is not refreshed during a search; the timer is started again at the
            // end of _managerFietchera_onEndFind.
            timer1.Stop();
            // Layout is suspended while the progress state is set and the old results are cleared,
            // and it resumes once afterwards.
            this.SuspendLayout();
            DetectCOMPortCount();
            buttonStartSearch.Enabled = false;
            // Every state change uses the same call shape: true while an operation runs, false
            // once it has ended. The last number is 2 while busy or for a warning, -1 on error, 0
            // for none found or a failed test, and 1 for success.
            groupSearching.SetInfoState
                (
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text", "labelSearching"),
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text2", "labelSearching"),
                    true,
                    2
                );
            groupSearching.Visible = true;
            // Removes the buttons, their MeterDevice tags and their icons from the previous
            // search, so an old meter cannot be checked again.
            checkMeterButton.CheckButtons.Clear();
            foundListPanel.Controls.Clear();
            meterIconList.Images.Clear();
            
            MeterModel meterModel = MeterModel.UnKnown;

            this.ResumeLayout();

            // FindStart gets the end handler as its callback. When it returns false, the handler
            // is called directly with null, which shows the error state and enables the search
            // button again.
            bool v = _managerFietchera.FindStart(_managerFietchera_onEndFind, meterModel, new ClassManagerFietchera.ComPort(autoText, autoTextInfo));
            if (!v) _managerFietchera_onEndFind(null, null);
        }

        /// <summary>
        /// Zakończenie wyszukiwania
        /// </summary>
        private void _managerFietchera_onEndFind(object sender, List<ClassManagerFietchera.MeterDevice> e)
        {
            // Removing a handler that is not subscribed has no effect, so this is harmless also on
            // the direct call from buttonStartSearch_Click.
            _managerFietchera.onEndFind -= _managerFietchera_onEndFind;
            // A null list means the search failed, or could not be started.
            if (e == null)
            {
                groupSearching.SetInfoState
                    (
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"),
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"),
                        false,
                        -1
                    );
            }
            else
            {
                // An empty list is not an error: it shows the "no meter found" state, with 0 as
                // the last argument.
                if (e.Count == 0)
                {
                    groupSearching.SetInfoState
                        (
                            _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text", "labelSearchingNoFound"),
                            _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text2", "labelSearchingNoFound"),
                            false,
                            0
                        );
                }
                else
                {
                    // The number of found meters goes into %1% of the second text, for example 3
                    // meters give "3".
                    groupSearching.SetInfoState
                        (
                            _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text", "labelSearchingFound"),
                            _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text2", "labelSearchingFound").Replace("%1%", e.Count.ToString()),
                            false,
                            1
                        );

                    // One check button per device, in list order. Its Tag keeps the MeterDevice,
                    // which the test and analysis steps read back from the checked button.
                    for (int x = 0; x < e.Count; x++)
                    {
                        var button = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
                        button.AutoSize = true;
                        button.Tag = e[x];
                        button.Values.Text = e[x].MeterName;
                        button.Values.ExtraText = ParseMeterInfo(e[x].meterFullInfo);
                        // The icon is looked up by meter name, so a meter named X uses the
                        // resource "Reader4.Image.MeterIcon.Size_32.X-32.png". When no such
                        // resource loads, the generic meter icon is used.
                        var img = Zasoby.LoadImage(string.Format("Reader4.Image.MeterIcon.Size_32.{0}-32.png", e[x].MeterName));
                        if (img == null) img = Zasoby.LoadImage("Reader4.Image.MeterIcon.Size_32.meter-32.png");
                        // The image is stored under the meter name and read back by that key, so
                        // the button shows the copy that the list has scaled to the designer's
                        // 32x32, 32-bit format.
                        meterIconList.Images.Add(e[x].MeterName, img);
                        button.Values.Image = meterIconList.Images[e[x].MeterName];
                        button.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
                        button.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Near;
                        // Makes a bold copy of the font the button currently resolves for its
                        // short text, so only the meter name is bold.
                        button.StateCommon.Content.ShortText.Font = new System.Drawing.Font(button.StateCommon.Content.GetContentShortTextFont(PaletteState.Normal), System.Drawing.FontStyle.Bold);
                        button.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Far;
                        button.StateCommon.Content.LongText.TextV = PaletteRelativeAlign.Near;
                        button.StateCommon.Content.LongText.MultiLine = InheritBool.True;
                        button.StateCommon.Content.LongText.MultiLineH = PaletteRelativeAlign.Near;
                        button.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
                        button.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Near;
                        button.ButtonStyle = ButtonStyle.Standalone;
                        // In the check set only one button can be checked at a time, and a change
                        // of the checked button starts the connection test through
                        // CheckedButtonChanged.
                        checkMeterButton.CheckButtons.Add(button);
                        foundListPanel.Controls.Add(button);
                    }
                }
            }

            // Reached after error, none found and found alike, so a new search is always possible
            // once the callback has run.
            buttonStartSearch.Enabled = true;
            timer1.Start();
        }

        /// <summary>
        /// Does nothing when the checked button becomes null. Checking the same button again does
        /// not fire this event; only after AllowUncheck is set can the user uncheck and check it
        /// again to repeat the test.
        /// </summary>
        private void checkMeterButton_CheckedButtonChanged(object sender, EventArgs e)
        {
            if (checkMeterButton.CheckedButton != null && checkMeterButton.CheckedButton.Tag is ClassManagerFietchera.MeterDevice)
            {
                buttonMeter_Click(checkMeterButton.CheckedButton);
            }
        }

        /// <summary>
        /// Click przycisku miernika
        /// </summary>
        private void buttonMeter_Click(KryptonCheckButton sender)
        {
            // Checks the tag again, because the caller passes any KryptonCheckButton.
            if (sender != null && sender.Tag is ClassManagerFietchera.MeterDevice)
            {
                var meter = (ClassManagerFietchera.MeterDevice)sender.Tag;
                RunTestConnection(meter);
            }
        }

        /// <summary>
        /// Rysowanie informacji o braku mierników na liście
        /// </summary>
        private void foundListPanel_Paint(object sender, PaintEventArgs e)
        {
            if (foundListPanel.Controls.Count == 0)
            {
                // Request a higher quality but slower drawing mode
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;         // for AntiAliasing
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                e.Graphics.DrawString(
                    _lang.ReadString("controlSearchMeter", "noObiectToDisplay", "noObiectToDisplay"),
                    _kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.LabelNormalPanel, ComponentFactory.Krypton.Toolkit.PaletteState.Normal),
                    new SolidBrush(_kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, ComponentFactory.Krypton.Toolkit.PaletteState.Normal)),
                    10, 10);

                // All drawing done, so commit the Graphics drawing cache
                e.Graphics.Flush();
            }
        }
        #endregion

        #region test connection
        /// <summary>
        /// Wykonanie testu komunikacji
        /// </summary>
        /// <param name="meter"></param>
        private void RunTestConnection(ClassManagerFietchera.MeterDevice meter)
        {
            // With a meter, the UI is locked and the test is started, and the method returns so
            // that the result arrives through EndTestConnection. A null meter or an exception
            // falls through to the call with null, which shows the error state and unlocks the UI.
            try
            {
                if (meter != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Stops the port count refresh during the test; every path through
                    // EndTestConnection except the analysis path starts it again.
                    timer1.Enabled = false;
                    this.SuspendLayout();
                    groupSearching.SetInfoState
                        (
                            _lang.ReadStringFromValue("controlSearchMeter", "testingConnectio", "Text", "testingConnectio"),
                            _lang.ReadStringFromValue("controlSearchMeter", "testingConnectio", "Text2", "testingConnectio").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName),
                            true,
                            2
                        );


                    //Zablokowanie panelu
                    foundListPanel.Enabled = false;
                    buttonStartSearch.Enabled = false;
                    this.ResumeLayout();

                    // EndTestConnection is the callback that receives the TestConnectionResult.
                    _managerFietchera.TestMeterConnection(meter, EndTestConnection);
                    return;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
            // Reached only when the meter is null or an exception was logged.
            EndTestConnection(null, null);
        }

        /// <summary>
        /// Zakończenie testu komunikacji
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="result"></param>
        private void EndTestConnection(object sender, ClassManagerFietchera.TestConnectionResult result)
        {
            // A null result means the test failed. AllowUncheck lets the user uncheck and check
            // the meter again to repeat the test.
            if (result == null)
            {
                groupSearching.SetInfoState
                    (
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"),
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"),
                        false,
                        -1
                    );

                checkMeterButton.AllowUncheck = true;
            }
            else
            {
                // The meter is taken from the button checked now, not from the argument given to
                // RunTestConnection.
                if(checkMeterButton.CheckedButton != null && checkMeterButton.CheckedButton.Tag is ClassManagerFietchera.MeterDevice)
                {
                    var meter = (ClassManagerFietchera.MeterDevice)checkMeterButton.CheckedButton.Tag;
                    // The reported software version is stored before the outcome is checked, in
                    // all three branches below.
                    meter.softVersion = result.softVersion;
                    // Three outcomes: no connection; a connection with supported software, which
                    // goes on to the analysis; and a connection with software that is not
                    // supported, which gives a warning.
                    if (!result.connectionIsOK)
                    {
                        groupSearching.SetInfoState
                           (
                               _lang.ReadStringFromValue("controlSearchMeter", "testingConnectioBad", "Text", "testingConnectioBad"),
                               _lang.ReadStringFromValue("controlSearchMeter", "testingConnectioBad", "Text2", "testingConnectioBad").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName),
                               false,
                               0
                           );
                        meter.connectionTest = ClassManagerFietchera.EnableState.NoOK;
                        // As after an error, unchecking and checking the meter tests it again.
                        checkMeterButton.AllowUncheck = true;
                    }
                    else if (meter.softVersionIsSubbported)
                    {
                        // Returns before the code below enables the UI, because
                        // RunReadConfiguration keeps the list and search button locked.
                        meter.connectionTest = ClassManagerFietchera.EnableState.OK;
                        RunReadConfiguration(meter);
                        return;
                    }
                    else
                    {
                        // The connection works but the software is not supported: a warning and an
                        // extra error line are shown, the meter is marked NoOK and its button text
                        // is rebuilt from meterFullInfo.
                        groupSearching.SetInfoState
                           (
                               _lang.ReadStringFromValue("controlSearchMeter", "testingConnectioOK_Worning", "Text", "testingConnectioOK_Worning"),
                               _lang.ReadStringFromValue("controlSearchMeter", "testingConnectioOK_Worning", "Text2", "testingConnectioOK_Worning").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName),
                               false,
                               2
                           );

                        groupSearching.SetErrorInfo(_lang.ReadString("controlSearchMeter", "meterSoftIsOld", "meterSoftIsOld"));

                        meter.connectionTest = ClassManagerFietchera.EnableState.NoOK;
                        checkMeterButton.CheckedButton.Values.ExtraText = ParseMeterInfo(meter.meterFullInfo);
                    }
                }
            }

            // Enables the UI for every outcome except a supported meter, which has already
            // returned into the analysis.
            foundListPanel.Enabled = true;
            buttonStartSearch.Enabled = true;
            timer1.Start();
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region analising client diretory memory

        /// <summary>
        /// Wykonanie analizy zawartości pamięci danego miernika
        /// </summary>
        /// <param name="meter"></param>
        private void RunReadConfiguration(ClassManagerFietchera.MeterDevice meter)
        {
            // Locks the UI and starts the memory analysis. If the manager returns false or an
            // exception is logged, EndAnalisingMeter is called with null to show the error and
            // unlock the UI.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                timer1.Stop();

                foundListPanel.Enabled = false;
                buttonStartSearch.Enabled = false;
                groupSearching.SetInfoState
                    (
                        _lang.ReadStringFromValue("controlSearchMeter", "analising", "Text", "analising"),
                        _lang.ReadStringFromValue("controlSearchMeter", "analising", "Text2", "analising").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName),
                        true,
                        2
                    );

                this.ResumeLayout();

                // EndAnalisingMeter is the callback, and true means the analysis has started and
                // will report there.
                bool r = _managerFietchera.AnalisingClientListForMPI530(meter, EndAnalisingMeter);
                if (r) return;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
            EndAnalisingMeter(null, null);
        }

        /// <summary>
        /// Zakończenie analizy
        /// </summary>
        /// <param name="result"></param>
        private void EndAnalisingMeter(object sender, List<KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>> result)
        {
            // On failure, the list, search button and timer are enabled again, and unchecking is
            // allowed so that a new check repeats the test.
            if (result == null)
            {
                groupSearching.SetInfoState
                    (
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"),
                        _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"),
                        false,
                        -1
                    );

                foundListPanel.Enabled = true;
                buttonStartSearch.Enabled = true;
                timer1.Start();
                checkMeterButton.AllowUncheck = true;
            }
            else
            {
                // On success the list and search button stay disabled; VisibleChanged enables them
                // when this control is shown again.
                if (checkMeterButton.CheckedButton != null && checkMeterButton.CheckedButton.Tag is ClassManagerFietchera.MeterDevice)
                {
                    var meter = (ClassManagerFietchera.MeterDevice)checkMeterButton.CheckedButton.Tag;
                    groupSearching.SetInfoState
                        (
                            _lang.ReadStringFromValue("controlSearchMeter", "analisingMeterOK", "Text", "analisingMeterOK"),
                            _lang.ReadStringFromValue("controlSearchMeter", "analisingMeterOK", "Text2", "analisingMeterOK").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName),
                            false,
                            1
                        );
                    // DoEvents paints the success message before Thread.Sleep blocks the UI thread
                    // for one second, so the user sees it before the next step opens.
                    Application.DoEvents();
                    Thread.Sleep(1000);

                    OpenAnaliseResult(meter, result);
                }
            }
            // The cursor is reset on both paths, even if no next step is opened.
            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Otwarcie wnętrza pamięci miernika
        /// </summary>
        /// <param name="meter"></param>
        /// <param name="result"></param>
        private void OpenAnaliseResult(ClassManagerFietchera.MeterDevice meter, List<KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>> result)
        {
            // The next step opens only when the hosting form is a frmSender. It is a
            // controlSelecClientItem that gets the same Krypton manager, language, meter manager,
            // analysis result and meter.
            var parentForm = this.FindForm();
            if (parentForm is frmSender)
            {
                controlSelecClientItem selec = new controlSelecClientItem(_kryptonManager, _lang, _managerFietchera, result, meter);
                ((frmSender)Parent.FindForm()).AddControl(selec);
            }
        }
        
        private void controlSearchMeter_VisibleChanged(object sender, EventArgs e)
        {
            // The timer runs only while the control is visible; shown again (Back from the next
            // step) the list that the analysis left locked is unlocked.
            timer1.Enabled = this.Visible;
            // The null check covers the parameterless constructor. isBusy keeps a running
            // operation's lock in place; otherwise the list locked by a finished analysis is
            // enabled again.
            if (this.Visible && _managerFietchera != null && !_managerFietchera.isBusy)
            {
                foundListPanel.Enabled = true;
                buttonStartSearch.Enabled = true;
            }
        }
    }
}
