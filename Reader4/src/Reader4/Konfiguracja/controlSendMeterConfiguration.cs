/*
 * Shows the progress of sending a configuration file to a meter and reports how the transfer
 * ended. For the PAT_20 model the constructor only creates a BackgroundWorker, and Start runs it:
 * it builds an XML file from the lists in the result dictionary and then sends that file. For the
 * MPI_530, MPI_530_IT and MPI_540 models the constructor starts sending the file named under the
 * "File" key straight away. The send call is given progressUpdate and SendEnding as callbacks. An
 * end code of -1 shows success and starts a 3-second timer that closes the parent form with
 * DialogResult.OK, and any other code shows a cancel or error message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Reader4.OdczytZMiernika;
using Reader4.DostawcaDanych;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Threading;

namespace Reader4.Konfiguracja
{
    partial class controlSendMeterConfiguration : baseControlReadFromMeter
    {
        /// <summary>
        /// Builds only the layout, so worker stays null and Start does nothing.
        /// </summary>
        public controlSendMeterConfiguration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set only by the internal constructor, and only outside design mode, so both stay null in
        /// the designer.
        /// </summary>
        ClassManagerFietchera.MeterDevice _meter = null;
        Dictionary<string, object> _result = null;

        internal controlSendMeterConfiguration(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, ClassManagerFietchera.MeterDevice meter, Dictionary<string, object> result)
        {
            InitializeComponent();
            // At design time no meter is passed, so all setup that reads _meter or _result is
            // skipped.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                l = managerKryptona;
                _meter = meter;
                _result = result;

                this.BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                tableLayoutPanel1.BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);

                j = managerFietchera;
                i = lang;

                i.WczytajAutoDlaKontenera(this.Controls, false, "controlSendMeterConfiguration");
                // The %1%, %2% and %3% placeholders become the meter name, serial number and COM
                // port name, so "%1% / %3%" for port COM3 gives "<name> / COM3".
                this._titleLabel = i.ReadString("controlSendMeterConfiguration", "labelTitle", "labelTitle").Replace("%1%", _meter.MeterName).Replace("%2%", _meter.serialNumber).Replace("%3%", _meter.comPort.PortName);

                // Only PAT_20 gets a worker; for the MPI models sending begins inside the
                // constructor, before Start is ever called, and any other model does neither.
                switch (_meter.miernik)
                {
                    case Telbetor.MeterModel.PAT_20:
                        progresControl.BackColor = Color.White;
                        worker = new BackgroundWorker();
                        break;
                    case Telbetor.MeterModel.MPI_530:
                    case Telbetor.MeterModel.MPI_530_IT:
                    case Telbetor.MeterModel.MPI_540:
                        // Needs a string under the "File" key; if the key is missing, the
                        // dictionary indexer throws KeyNotFoundException.
                        StartSendingXML((string)_result["File"]);
                        break;
                }
            }
        }

        public void Start()
        {
            if(worker != null)
            {
                // Removing each handler before adding it keeps exactly one subscription even if
                // Start is called more than once.
                worker.DoWork -= StartCommpilingXML;
                worker.DoWork += StartCommpilingXML;
                worker.RunWorkerCompleted -= worker_RunWorkerCompleted;
                worker.RunWorkerCompleted += worker_RunWorkerCompleted;
                worker.RunWorkerAsync();
            }
 
        }

        /// <summary>
        /// Only a thrown exception is handled here and is shown as code 10, which falls to the
        /// fatal-error message; a normal run reports its outcome through SendEnding.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                SendEnding(10);
        }

        private void StartCommpilingXML(object sender, DoWorkEventArgs e)
        {
            progresControl.SetInfoState(
                i.ReadStringFromValue("controlSendMeterConfiguration", "prepareXML", "Text", "prepareXML"),
                i.ReadStringFromValue("controlSendMeterConfiguration", "prepareXML", "Text2", "prepareXML"),
                true, progressAnimationType.indeterminate);
            Application.DoEvents();

            CompilingXML();
        }

        /// <summary>
        /// CreateMeter comes first; then only entries whose key matches the objects or
        /// measurement-points type and whose value is a List of NameList are written, and other
        /// entries are ignored.
        /// </summary>
        private void CompilingXML()
        {
            sendConfigurationXMLCreator XML = new sendConfigurationXMLCreator();
            XML.CreateMeter(_meter);

            foreach (KeyValuePair<string, object> p in _result)
            {
                if (p.Key == xmlTelbetorFietcherMPI530ConfigurationParser.typDanychObiekty)
                {
                    if (p.Value is List<xmlTelbetorFietcherMPI530ConfigurationParser.NameList>)
                        XML.SaveObiektList((List<xmlTelbetorFietcherMPI530ConfigurationParser.NameList>)p.Value);
                }
                else if (p.Key == xmlTelbetorFietcherMPI530ConfigurationParser.typDanychPunktyPomiarowe)
                {
                    if (p.Value is List<xmlTelbetorFietcherMPI530ConfigurationParser.NameList>)
                        XML.SavePointNameList((List<xmlTelbetorFietcherMPI530ConfigurationParser.NameList>)p.Value);
                }
            }   
            
            XML.Close();

            // The path is read after Close and before Dispose, so it is still known once the
            // creator is discarded.
            string path = XML.XMLFilePath;
            XML.Dispose();
            XML = null;
            GC.Collect();
            Application.DoEvents();
            Thread.Sleep(500);

            // Code 4 shows the cancel text both as the info line and as the error message.
            if (brekWithError)
            {
                SendEnding(4);
            }
            else
                StartSendingXML(path);
        }

        private void StartSendingXML(string path)
        {
            progresControl.SetInfoState(
                i.ReadStringFromValue("controlSendMeterConfiguration", "sendXML", "Text", "sendXML"),
                i.ReadStringFromValue("controlSendMeterConfiguration", "sendXML", "Text2", "sendXML"),
                true, progressAnimationType.indeterminate);

            progresControl.SetProgresState(0, 100, 0);
            Application.DoEvents();

            SendingXML(path);
        }

        private BackgroundWorker worker;
        private string exitPath;
        private bool brekWithError = false; 
        private void SendingXML(string path)
        {
            // A non-empty exitPath takes the place of the given path.
            if (String.IsNullOrEmpty(this.exitPath))
            {
                // A false return is treated as failure code 10; otherwise progress and the end
                // code arrive later through the progressUpdate and SendEnding callbacks.
                if (!j.StartSendConfigurationToMeter(_meter, path, progressUpdate, SendEnding))
                    SendEnding(10);
            }
            else if(!j.StartSendConfigurationToMeter(_meter, exitPath, progressUpdate, SendEnding))
                SendEnding(10);
        }

        private void progressUpdate(int value)
        {
            progresControl.UpdateProgressBar(value);
        }

        /// <summary>
        /// Maps end codes to messages: -1 means success, 0 is a parameter error, 2 and 5 are
        /// connection errors with the code put into %1%, 4 is a cancel, and any other code, such as
        /// 10, gives the fatal-error text with "10" in place of %1%.
        /// </summary>
        private void SendEnding(int result)
        {
            if (result == -1)
            {
                progresControl.SetInfoState(
                    i.ReadStringFromValue("controlSendMeterConfiguration", "sendEndOK", "Text", "sendEndOK"),
                    i.ReadStringFromValue("controlSendMeterConfiguration", "sendEndOK", "Text2", "sendEndOK"),
                    false, progressAnimationType.okAnimation);
                // The timer interval of 3000 ms is set in the designer, so the form closes about
                // three seconds after success.
                timerClose.Start();
            }
            else
            {
                progresControl.SetInfoState(i.ReadString("controlSendMeterConfiguration", "sendCancel", "sendCancel"), "", false, progressAnimationType.noAnimation);
                switch (result)
                {
                    case 0: progresControl.SetErrorInfo(i.ReadString("controlSendMeterConfiguration", "sendErrorParametr", "sendErrorParametr"));break;
                    case 2: progresControl.SetErrorInfo(i.ReadString("controlSendMeterConfiguration", "sendErrorConnection", "sendErrorConnection").Replace("%1%", result.ToString())); break;
                    case 5: progresControl.SetErrorInfo(i.ReadString("controlSendMeterConfiguration", "sendErrorConnection", "sendErrorConnection").Replace("%1%", result.ToString())); break;
                    case 4: progresControl.SetErrorInfo(i.ReadString("controlSendMeterConfiguration", "sendCancel", "sendCancel")); break;
                    default: progresControl.SetErrorInfo(i.ReadString("controlSendMeterConfiguration", "readErrorFatalError", "readErrorFatalError").Replace("%1%", result.ToString())); break;
                }
            }
        }

        /// <summary>
        /// Stopping the timer here keeps a hidden control from closing its form later.
        /// </summary>
        internal override void isHidding()
        {
            base.isHidding();
            this.timerClose.Stop();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the close run only once; when the control is not on a form,
            // FindForm returns null and nothing is closed.
            timerClose.Stop();
          
            var f = this.FindForm();
            if (f != null)
                f.DialogResult = DialogResult.OK;
        }

    }
}
