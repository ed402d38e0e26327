using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader4.OdczytZMiernika;
using Reader5;
using Reader5.SendStructure;

namespace Reader4.SendStructure
{
    /// <summary>
    /// Wizard that sends a client structure to a meter: search the meter, pick the client slot,
    /// send. The host hands in the client and a function listing the test points of an object.
    /// </summary>
    public partial class frmSender : KryptonForm
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private ClassManagerFietchera managerFietchera;
        private Func<string, List<string>> _testPointsOfObject;
        private List<baseControlSendToMeter> controlList = new List<baseControlSendToMeter>();

        public frmSender()
        {
            InitializeComponent();
        }

        public frmSender(KryptonManager kryptonManager, string language, Klient klient, Func<string, List<string>> testPointsOfObject, ReaderSettings settings)
            : this()
        {
            Klient = klient;
            _testPointsOfObject = testPointsOfObject;
            managerFietchera = new ClassManagerFietchera(ReaderForm.MeterTyp.PAT | ReaderForm.MeterTyp.PQM);
            // A search of the Single group finds the one meter the wizard sends to, the MPI-530;
            // the Telbetor group holds every meter.
            if (settings != null && settings.SearchGroup.Contains(ReaderSettings.MeterGroup.Single) && !settings.SearchGroup.Contains(ReaderSettings.MeterGroup.Telbetor))
                managerFietchera.onlyModel = Telbetor.MeterModel.MPI_530;
            foreach (string name in Zasoby.LoadElementList("Reader4.Lang.lang"))
            {
                if (name.ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(name));
                    break;
                }
            }
            if (_lang == null)
            {
                _lang = new Lang(Zasoby.loadXML("Reader4.Lang.lang_pl.xml"));
            }
            _lang.WczytajAutoDlaKontenera(this.Controls, true, "frmSender");
            this.Text = _lang.ReadString("frmSender", "title", this.Text);
            _kryptonManager = kryptonManager ?? new KryptonManager();
            this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
        }

        /// <summary>The client to send; its Number becomes the chosen slot.</summary>
        internal Klient Klient { get; private set; }

        internal List<string> getElementTestPoint(string key)
        {
            return _testPointsOfObject == null ? new List<string>() : _testPointsOfObject(key) ?? new List<string>();
        }

        private void frmSender_Load(object sender, EventArgs e)
        {
            AddControl(new controlSearchMeterToSend(_kryptonManager, _lang, managerFietchera));
        }

        /// <summary>Shows the next page; Back returns to the one before.</summary>
        internal void AddControl(baseControlSendToMeter control)
        {
            if (controlList.Count > 0)
                kryptonPanel1.Controls.Remove(controlList[controlList.Count - 1]);
            controlList.Add(control);
            control.Dock = DockStyle.Fill;
            kryptonPanel1.Controls.Add(control);
            titleLabel.Text = control.Title;
            buttonBack.Enabled = controlList.Count > 1;
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (controlList.Count < 2 || managerFietchera.isBusy)
                return;
            baseControlSendToMeter last = controlList[controlList.Count - 1];
            controlList.RemoveAt(controlList.Count - 1);
            kryptonPanel1.Controls.Remove(last);
            last.Dispose();
            kryptonPanel1.Controls.Add(controlList[controlList.Count - 1]);
            titleLabel.Text = controlList[controlList.Count - 1].Title;
            buttonBack.Enabled = controlList.Count > 1;
        }

        private void frmSender_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A send in progress is broken off and waited for before the window goes.
            if (managerFietchera != null && managerFietchera.isBusy)
            {
                managerFietchera.BreakAllAction();
                while (managerFietchera.isBusy)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }
            }
        }
    }
}
