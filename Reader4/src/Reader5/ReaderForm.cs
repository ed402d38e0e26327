using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader4;
using Reader4.DostawcaDanych;
using Reader4.Konfiguracja;
using Reader4.OdczytZMiernika;
using Reader4.PrzegladanieDanych;

namespace Reader5
{
    /// <summary>
    /// The reader window: opens a results file (.val5, or .dpe from a PAT) into the data view,
    /// lists the functions of the chosen element, draws its charts, prints and exports its table,
    /// reads a meter into a new file and configures a meter. A host program that fills the
    /// funckja_* slots gets the measurements sent to its protocol.
    /// </summary>
    public partial class ReaderForm : KryptonForm
    {
        /// <summary>Asks the host for the PIN of the meter with this serial number.</summary>
        public delegate string CallbackDelegate(string serial);

        public delegate void OnDataFromMeterSendEventDelegate(EventArgDaneZmiernika dane);

        [Flags]
        public enum MeterTyp { PAT = 1, PQM = 2 }

        /// <summary>
        /// Where the rows the window sends go: the host program fills these slots; the sending
        /// buttons ask funckcja_CzyMoznaWyslacDane first.
        /// </summary>
        public Func<bool> funckcja_CzyMoznaWyslacDane;
        public OnDataFromMeterSendEventDelegate funckja_DodajPomiarClick;
        public OnDataFromMeterSendEventDelegate funckja_WstawPomiarClick;
        public OnDataFromMeterSendEventDelegate funckja_NadpiszPomiarClick;
        public OnDataFromMeterSendEventDelegate funckja_KopiujKomorkeClick;

        internal DataMeterVAL5Class plikDanych;
        internal ReaderSettings setting = new ReaderSettings();
        internal ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonExportToProtocol;

        private KryptonManager _kryptonManager;
        private Lang _lang;
        private CallbackDelegate _funkcjaGetPIN;
        private MeterTyp _meterTyp;
        private string _fileToOpen;
        private string _title;
        internal dataViewFromMeterControl dataView;
        /// <summary>The functions of the chosen element, in the order of the list.</summary>
        private string[] functions;

        public ReaderForm()
        {
            InitializeComponent();
        }

        /// <param name="owner">the host's main window, or null when the reader runs on its own</param>
        /// <param name="funkcjaGetPIN">gives the PIN of a meter; null asks the user</param>
        /// <param name="fileToOpen">a results file opened at start; "" for none</param>
        public ReaderForm(Form owner, KryptonManager manager, string language, CallbackDelegate funkcjaGetPIN, ReaderSettings settings, string fileToOpen)
            : this()
        {
            Owner = owner;
            _funkcjaGetPIN = funkcjaGetPIN;
            _fileToOpen = fileToOpen;
            if (settings != null)
            {
                setting = settings;
            }
            if (string.IsNullOrEmpty(setting.LastOpenPath))
            {
                setting.LastOpenPath = setting.DefaultOutputDirectory;
            }
            // Every search group holds both kinds of meter.
            _meterTyp = MeterTyp.PAT | MeterTyp.PQM;
            foreach (string name in Zasoby.LoadElementList("Reader4.Lang.lang"))
            {
                if (name.ToLower().EndsWith("lang_" + (language ?? "").ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(name));
                    break;
                }
            }
            if (_lang == null)
            {
                _lang = new Lang(Zasoby.loadXML("Reader4.Lang.lang_pl.xml"));
            }
            _kryptonManager = manager;
            if (_kryptonManager == null)
            {
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
            }
            _lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            _lang.LoadGlobalString(_kryptonManager, this.Name);
            _title = _lang.ReadString(this.Name, "title", this.Name);
            Text = _title;
            this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
        }

        private void ReaderForm_Load(object sender, EventArgs e)
        {
            // The sending buttons belong to a host's protocol; the reader on its own has none.
            groupProtocol.Visible = funckcja_CzyMoznaWyslacDane != null;
        }

        /// <summary>The file given at start opens once the grid that shows it is on screen.</summary>
        private void ReaderForm_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_fileToOpen))
            {
                OpenFile(_fileToOpen);
            }
        }

        private void ReaderForm_Activated(object sender, EventArgs e)
        {
            SetSendButtons();
        }

        private void ReaderForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseFile();
        }

        private void ShowMessage(string key, string detail, MessageBoxIcon icon)
        {
            KryptonMessageBox.Show(this, _lang.ReadString(this.Name, key, key).Replace("%1%", detail), _title, MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Opens a results file in place of the one open now; a missing, damaged or unknown file
        /// is told to the user and leaves the window empty.
        /// </summary>
        internal bool OpenFile(string path)
        {
            if (!CloseFile())
            {
                return false;
            }
            string extension = Path.GetExtension(path).ToLower();
            if (extension != ".val5" && extension != ".dpe")
            {
                ShowMessage("fileUnknownType", Path.GetFileName(path), MessageBoxIcon.Warning);
                return false;
            }
            if (!File.Exists(path))
            {
                ShowMessage("fileNotFound", path, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                plikDanych = extension == ".dpe" ? new DataMeterDPEClass(path, _lang) : new DataMeterVAL5Class(path, _lang);
                plikDanych.Open(false);
                dataView = new dataViewFromMeterControl(this, _kryptonManager, _lang);
                dataView.Dock = DockStyle.Fill;
                dataView.onSelectMeter += dataView_onSelectMeter;
                dataView.onSelectRowChange += dataView_onSelectRowChange;
                kryptonSplitContainer.Panel2.Controls.Add(dataView);
                dataView.SelectFirst();
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
                CloseFile();
                ShowMessage("fileOpenError", Path.GetFileName(path) + "\n" + ex.Message, MessageBoxIcon.Error);
                return false;
            }
            setting.LastOpenPath = Path.GetDirectoryName(Path.GetFullPath(path));
            Text = _title + " - " + Path.GetFileName(path);
            buttonCloseFile.Enabled = buttonPrint.Enabled = buttonExportTxt.Enabled = buttonExportXls.Enabled = true;
            SetSendButtons();
            return true;
        }

        /// <summary>Closes the open results file; false keeps it open.</summary>
        internal bool CloseFile()
        {
            if (dataView != null)
            {
                kryptonSplitContainer.Panel2.Controls.Remove(dataView);
                dataView.Dispose();
                dataView = null;
            }
            functions = null;
            listBoxFunctions.Items.Clear();
            if (plikDanych != null)
            {
                try
                {
                    plikDanych.Close();
                }
                catch (Exception ex)
                {
                    // A damaged file has no connection left to close.
                    Logger.WriteError(ex);
                }
                plikDanych = null;
            }
            buttonCloseFile.Enabled = buttonPrint.Enabled = buttonExportTxt.Enabled = buttonExportXls.Enabled = false;
            buttonOscylogram.Enabled = buttonHarmonic.Enabled = buttonPlot.Enabled = buttonExportToProtocol.Enabled = false;
            Text = _title;
            SetSendButtons();
            return true;
        }

        /// <summary>
        /// The chosen element's functions fill the list and the first is shown; the flags say
        /// which charts the element has.
        /// </summary>
        private void dataView_onSelectMeter(string[] functionList, bool showLoggerChart, bool showLogger2Chart)
        {
            functions = functionList;
            listBoxFunctions.BeginUpdate();
            listBoxFunctions.Items.Clear();
            if (functions != null)
            {
                foreach (string function in functions)
                {
                    listBoxFunctions.Items.Add(_lang.ReadString("functionTranslate", function, function));
                }
            }
            listBoxFunctions.EndUpdate();
            buttonPlot.Enabled = showLoggerChart || (functions != null && functions.Contains("RISOCHAR"));
            buttonOscylogram.Enabled = buttonHarmonic.Enabled = showLogger2Chart;
            if (listBoxFunctions.Items.Count > 0)
            {
                listBoxFunctions.SelectedIndex = 0;
            }
            else if (!(plikDanych is DataMeterDPEClass))
            {
                // A PAT file's table is loaded once, without functions.
                dataView.LoadDataForFunction(null);
            }
            SetSendButtons();
        }

        private void listBoxFunctions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dataView == null || functions == null)
            {
                return;
            }
            dataView.LoadDataForFunction(listBoxFunctions.SelectedIndices.Cast<int>().Select(i => functions[i]).ToArray());
            SetSendButtons();
        }

        private void dataView_onSelectRowChange(int rowCount, int cellCount)
        {
            SetSendButtons();
        }

        /// <summary>Sending is offered when the host's protocol can take rows and the grid has some.</summary>
        private void SetSendButtons()
        {
            bool can = dataView != null && funckcja_CzyMoznaWyslacDane != null && funckcja_CzyMoznaWyslacDane() && dataView.CanSendData();
            buttonAdd.Enabled = buttonInsert.Enabled = buttonOverwrite.Enabled = buttonCopyCell.Enabled = can;
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = _lang.ReadString(this.Name, "fileOpenFilter", "*.val5;*.dpe|*.val5;*.dpe");
                ofd.InitialDirectory = setting.LastOpenPath;
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    OpenFile(ofd.FileName);
                }
            }
        }

        private void buttonCloseFile_Click(object sender, EventArgs e)
        {
            CloseFile();
        }

        /// <summary>Reads a meter into a new results file, which then opens here.</summary>
        private void buttonReadFromMeter_Click(object sender, EventArgs e)
        {
            frmReadFromMeter dialog = new frmReadFromMeter(this, _kryptonManager, _lang, _funkcjaGetPIN, _meterTyp);
            if (dialog.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dialog.newFileName) && File.Exists(dialog.newFileName))
            {
                OpenFile(dialog.newFileName);
            }
            dialog.Dispose();
        }

        private void buttonConfiguration_Click(object sender, EventArgs e)
        {
            using (frmKonfiguracja dialog = new frmKonfiguracja(_kryptonManager, _lang.WczytajJezyk(), _funkcjaGetPIN, _meterTyp))
            {
                dialog.ShowDialog(this);
            }
        }

        private void buttonOscylogram_Click(object sender, EventArgs e)
        {
            dataView.ShowOscylogram();
        }

        private void buttonHarmonic_Click(object sender, EventArgs e)
        {
            dataView.ShowHarmonicBar();
        }

        private void buttonPlot_Click(object sender, EventArgs e)
        {
            dataView.ShowPlotChart();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            dataView.PrintSelectData();
        }

        private void buttonExportTxt_Click(object sender, EventArgs e)
        {
            dataView.ExportToTxtFile();
        }

        private void buttonExportXls_Click(object sender, EventArgs e)
        {
            dataView.ExportToExcell();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (funckja_DodajPomiarClick != null)
            {
                funckja_DodajPomiarClick(dataView.GetSelectedRow());
            }
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            if (funckja_WstawPomiarClick != null)
            {
                funckja_WstawPomiarClick(dataView.GetSelectedRow());
            }
        }

        private void buttonOverwrite_Click(object sender, EventArgs e)
        {
            if (funckja_NadpiszPomiarClick != null)
            {
                funckja_NadpiszPomiarClick(dataView.GetSelectedRow());
            }
        }

        private void buttonCopyCell_Click(object sender, EventArgs e)
        {
            if (funckja_KopiujKomorkeClick != null)
            {
                funckja_KopiujKomorkeClick(dataView.GetSelectedCells());
            }
        }

        /// <summary>The measurements of a chosen client go to the host's protocol as added rows.</summary>
        private void buttonExportToProtocol_Click(object sender, EventArgs e)
        {
            dataView.BuildProtocol(funckja_DodajPomiarClick);
        }
    }
}
