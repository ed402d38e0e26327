/*
 * Hosts the PAT80x settings editor as one page of a meter wizard and passes the file path it
 * reports to the next page. The constructor builds the editor from the "File" entry of the result
 * dictionary and listens for its Uploaded event. The handler locks the page, replaces the
 * dictionary's contents with the new path, and opens the next step in whichever of the two known
 * host forms contains the page. Only isShowing lifts that lock, when the host shows this page
 * again.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader4.OdczytZMiernika;
using TelbetorFetcher.PAT;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Reader4.Konfiguracja
{
    /// <summary>
    /// Wyszukiwanie konfiguracji w programie i na dysku dla miernika PAT80X
    /// </summary>
    internal class controlConfigurationPAT80X : baseControlReadFromMeter
    {
        /// <summary>
        /// Meter chosen earlier in the wizard, passed unchanged to the next step.
        /// </summary>
        private ClassManagerFietchera.MeterDevice _meter;
        /// <summary>
        /// The caller's own dictionary: the constructor reads "File" from it and kontrolka_Uploaded
        /// overwrites it, so the caller sees those changes.
        /// </summary>
        private Dictionary<string, object> _result;
        private IContainer components;

        #region Constructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public controlConfigurationPAT80X()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public controlConfigurationPAT80X(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, ClassManagerFietchera.MeterDevice meter, Dictionary<string, object> result)
        {
            _lang = lang;
            _kryptonManager = managerKryptona;
            _managerFietchera = managerFietchera;
            _meter = meter;
            _result = result;

            _titleLabel = _lang.ReadString("controlConfigurationPAT80X", "labelTitle", "labelTitle");
            // Throws if the dictionary has no "File" entry, and the cast requires that value to be
            // a string.
            PAT80xSettings.SettingsControl kontrolka = new PAT80xSettings.SettingsControl(_lang.WczytajJezyk(), (string)_result["File"]);
            this.Controls.Add(kontrolka);
            kontrolka.Dock = DockStyle.Fill;
            kontrolka.Uploaded += new EventHandler(kontrolka_Uploaded);
        }

        private void kontrolka_Uploaded(object sender, EventArgs e)
        {
            // The page stays disabled with a wait cursor until the host calls isShowing again.
            interfaceLock();
            if (e is PAT80xSettings.SettingsControlEventArgs)
            {
                string plikKonfiguracyjny = ((PAT80xSettings.SettingsControlEventArgs)e).FilePath;
                // Cleared first so that the dictionary carries only the uploaded file to the next
                // step, whatever it held before.
                _result.Clear();
                _result.Add("File", plikKonfiguracyjny);
                OpenSendControl(_result);
            }
        }

        private void OpenSendControl(Dictionary<string, object> result)
        {
            // In frmKonfiguracja this page pushes controlSendMeterConfiguration onto the page
            // stack itself and starts it; frmReadFromMeter gets the meter and dictionary and
            // builds its own step.
            if (this.FindForm() is Konfiguracja.frmKonfiguracja)
            {
                Konfiguracja.controlSendMeterConfiguration controlReadMeasurementFromFile = new Konfiguracja.controlSendMeterConfiguration(_kryptonManager, _lang, _managerFietchera
                    , _meter, result);
                ((Konfiguracja.frmKonfiguracja)this.Parent.FindForm()).AddControl(controlReadMeasurementFromFile);
                controlReadMeasurementFromFile.Start();
            }
            else if (this.FindForm() is frmReadFromMeter)
            {
                ((frmReadFromMeter)this.FindForm()).LoadSendConfigurationPAT80Xform(_meter, _result);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Metoda pokazuje kontrolkę
        /// </summary>
        internal override void isShowing()
        {
            base.isShowing();
            // Undoes interfaceLock, so going Back to this page in frmKonfiguracja makes the editor
            // usable again.
            interfaceUnlock();
        }

        /// <summary>
        /// Metoda blokuje zawartość interfejsu
        /// </summary>
        private void interfaceLock()
        {
            if (this.Controls.Count > 0)
            {
                // Controls[0] is the settings editor that the constructor added.
                this.Controls[0].Enabled = false;
            }
            this.FindForm().Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Metoda odblokowywuje zawartość interfejsu
        /// </summary>
        private void interfaceUnlock()
        {
            if (this.Controls.Count > 0)
            {
                this.Controls[0].Enabled = true;
            }
            this.FindForm().Cursor = Cursors.Default;
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components is null when the page was built by the constructor with arguments, since
            // that constructor skips InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
    }
}
