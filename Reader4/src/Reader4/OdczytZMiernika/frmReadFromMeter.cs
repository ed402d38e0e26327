/*
 * Runs a modal, wizard-like dialog for reading from and configuring a meter as a stack of panels.
 * Each Load* method builds a panel that gets the form's Krypton manager, language object and one
 * shared ClassManagerFietchera, and AddControlToStos pushes it to the front of controlStos and
 * shows it; the back button pops it again. A temporary data file is created lazily by
 * CreateTMP_PlikDanych and reached through PlikDanych. On an OK close, SaveAsNewFile copies it to
 * newFileName or to a path the user picks, and FormClosed then closes it. Work that is busy in the
 * fetcher manager or the front panel is broken off and awaited before going back or closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Reader4.DostawcaDanych;
using Reader4.SendStructure;
using Reader4.Konfiguracja;
using Reader5;

namespace Reader4.OdczytZMiernika
{
    public partial class frmReadFromMeter : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Palette source for the form's back colour; also handed to every panel and to the PIN
        /// dialog.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;
        /// <summary>
        /// One fetcher manager shared by all panels; its isBusy flag decides whether going back or
        /// closing must first break off running work.
        /// </summary>
        private ClassManagerFietchera managerFietchera;
        private Lang _lang;
        /// <summary>
        /// Asked first for a device PIN in GetPin; when null, GetPin goes straight to the PIN
        /// dialog.
        /// </summary>
        private ReaderForm.CallbackDelegate _funkcjaGetPIN;
        /// <summary>
        /// When this is a ReaderForm, SaveAsNewFile takes its last open path and calls its
        /// CloseFile, and LoadConfigurationMPI530form checks whether it has an Owner.
        /// </summary>
        internal Form _owner;
        /// <summary>
        /// Target of the result file: null from the owner-based constructor, so SaveAsNewFile asks
        /// the user, or given by the caller of the public constructor. After a successful copy it
        /// holds the chosen path, which ParsujPlikPAT then opens.
        /// </summary>
        internal string newFileName;
        private ReaderForm.MeterTyp _useOnlyMeter;
        private controlCustomReadConfig kontrolkaconfig;

        /// <summary>
        /// Panel stack with the visible panel at index 0, since new panels are inserted at the
        /// front; index Count-1 holds the oldest panel. Code that reads controlStos[0] expects the
        /// stack to hold at least one panel.
        /// </summary>
        private List<baseControlReadFromMeter> controlStos = new List<baseControlReadFromMeter>();

        /// <summary>
        /// Builds only the designer controls; the two other constructors chain to it and then set
        /// up the rest.
        /// </summary>
        public frmReadFromMeter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor used from a ReaderForm: takes the language object and owner from the caller,
        /// builds the fetcher manager and opens the meter search panel.
        /// </summary>
        internal frmReadFromMeter(ReaderForm owner, ComponentFactory.Krypton.Toolkit.KryptonManager manager, Lang lang, ReaderForm.CallbackDelegate funkcjaGetPIN, ReaderForm.MeterTyp useOnlyMeter)
            : this()
        {
            // At design time the body is skipped, so the designer needs no manager, language or
            // fetcher.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime ) {
                this._owner = owner;
                this._funkcjaGetPIN = funkcjaGetPIN;
                this._kryptonManager = manager;
                this._lang = lang;
                // Null makes SaveAsNewFile ask for a destination path.
                this.newFileName = null;

                // Copies the palette's client background to the form and to the header panel, so
                // the header matches the form.
                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                this.tableLayoutPanelHeader.BackColor = this.BackColor;

                // Created before LoadSearchControl, which passes it to the search panel.
                managerFietchera = new ClassManagerFietchera(useOnlyMeter);
                _lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
                this.Text = _lang.ReadString(this.Name, "title", this.Text);

                this._useOnlyMeter = useOnlyMeter;

                this.LoadSearchControl();
            }
        }

        /// <summary>
        /// Constructor for callers without a ReaderForm: loads a language file itself, leaves
        /// _owner null and takes the output path directly, so SaveAsNewFile writes there without
        /// asking.
        /// </summary>
        public frmReadFromMeter(ComponentFactory.Krypton.Toolkit.KryptonManager manager, string language, ReaderForm.CallbackDelegate funkcjaGetPIN, ReaderForm.MeterTyp useOnlyMeter, string dpeFilePath)
            : this()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this._kryptonManager = manager;
                this._funkcjaGetPIN = funkcjaGetPIN;
                this.newFileName = dpeFilePath;

                // Picks the first embedded resource whose name ends, ignoring case, with "lang_" +
                // language + ".xml"; for example, language "EN" matches a resource ending in
                // "lang_en.xml".
                string[] lista = Zasoby.LoadElementList("Reader4.Lang.lang");
                for (int loop = 0; loop < lista.Length; loop++)
                {
                    if (lista[loop].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                    {
                        this._lang = new Lang(Zasoby.loadXML(lista[loop]));
                        break;
                    }
                }
                // With no matching resource the Polish file is loaded instead, so _lang is set
                // before it is used below.
                if (this._lang == null)
                {
                    this._lang = new Lang(Zasoby.loadXML("Reader4.Lang.lang_pl.xml"));
                }

                // The "frmKonfiguracja" section is applied first and this form's own section
                // afterwards, so the form's own section is applied last.
                this._lang.WczytajAutoDlaKontenera(this.Controls, true, "frmKonfiguracja");

                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                this.tableLayoutPanelHeader.BackColor = this.BackColor;
                _lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
                this.Text = _lang.ReadString(this.Name, "title", this.Text);

                this._useOnlyMeter = useOnlyMeter;
                // Built before LoadSearchControl, which hands it to the search panel.
                managerFietchera = new ClassManagerFietchera(_useOnlyMeter);
                this.LoadSearchControl();
            }
        }

        /// <summary>
        /// Parsuje plik DPE z urządzenia PAT-80x do pliku wynikowego
        /// Można w ten sposób utworzyć dowolny plik z wynikami na podstawie DPE z PAT-80x
        /// </summary>
        internal static DataMeterDPEClass ParsujPlikPAT(string file, ReaderForm owner, ComponentFactory.Krypton.Toolkit.KryptonManager manager, Lang lang, ReaderForm.CallbackDelegate funkcjaGetPIN)
        {
            // Stays null unless the dialog closes with OK and a file exists at newFileName.
            DataMeterDPEClass wynik = null;
            // Uses the owner-based constructor, so newFileName starts null and SaveAsNewFile asks
            // the user for a path on an OK close.
            frmReadFromMeter dialog = new frmReadFromMeter(owner, manager, lang, funkcjaGetPIN, ReaderForm.MeterTyp.PAT);
            // Replaces the search panel with a read panel aimed at the file; reading starts when
            // the dialog is first shown.
            dialog.ParseFilePAT(file);
            // On an OK close, FormClosing runs SaveAsNewFile, which sets newFileName to the copied
            // file that is opened here.
            if (dialog.ShowDialog(owner) == DialogResult.OK && !string.IsNullOrEmpty(dialog.newFileName) && File.Exists(dialog.newFileName))
            {
                wynik = new DataMeterDPEClass(dialog.newFileName, lang);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly.
            dialog.Dispose();
            dialog = null;
            GC.Collect();
            return wynik;
        }

        /// <summary>
        /// Przypisanie do zmiennej tmpPlikDanych obiektu do obsługi plików z wynikami pomiarów
        /// a jeżeli jest to plik do instrumentu, to tworzy się ten obiekt
        /// </summary>
        private Reader4.DostawcaDanych.DataMeterVAL5Class tmpPlikDanych = null;
        /// <summary>
        /// Creates the file only once; later calls return the same object whatever model is passed,
        /// until PlikDanych is set to null. The two MPI-530 IS variants and PAT-80X get a .dpe
        /// file, the models grouped at the null return get none, and every other model gets a .val5
        /// file, always under a fixed name in the temp folder.
        /// </summary>
        internal Reader4.DostawcaDanych.DataMeterVAL5Class CreateTMP_PlikDanych(Telbetor.MeterModel meter)
        {
            if (tmpPlikDanych == null)
            {
                switch (meter)
                {
                    case Telbetor.MeterModel.mpi_530_IS_it_firmware:
                    case Telbetor.MeterModel.mpi_530_IS_it_firmware_copy_on_BUS:
                    case Telbetor.MeterModel.pat_80X:
                        tmpPlikDanych = new DataMeterDPEClass(Path.GetTempPath() + "tmpMeterData.dpe", this._lang);
                        break;
                    case Telbetor.MeterModel.minitest_7100:
                    case Telbetor.MeterModel.mpi_520_IT_firmware:
                    case Telbetor.MeterModel.mpi_530_firmware:
                    case Telbetor.MeterModel.unknow:
                        // The field stays null here, so a later call can still create a file for
                        // another model.
                        tmpPlikDanych = null;
                        return null;
                    default:
                        tmpPlikDanych = new DataMeterVAL5Class(Path.GetTempPath() + "tmpMeterData.val5", this._lang);
                        break;
                }
                // The new file is opened at once; setting PlikDanych to null closes it.
                tmpPlikDanych.Open(true);
            }
            return tmpPlikDanych;
        }

        /// <summary>
        /// Zwraca wartość zmiennej tmpPlikDanych
        /// Przekazanie wartości null powoduje zamknięcie pliku i ustawienie zmiennej na null
        /// </summary>
        internal Reader4.DostawcaDanych.DataMeterVAL5Class PlikDanych
        {
            get
            {
                return tmpPlikDanych;
            }
            // Only null has an effect: it closes and drops the file. A non-null value is ignored,
            // so only CreateTMP_PlikDanych creates the file.
            set
            {
                if (value == null && tmpPlikDanych != null)
                {
                    tmpPlikDanych.Close();
                    tmpPlikDanych = null;
                }
            }
        }

        /// <summary>
        /// Funkcja zapisuje plik tymczasowy na wskazane miejsce. Jeżeli nie istnieje to pokazuje okno zapisu pliku.
        /// </summary>
        internal void SaveAsNewFile()
        {
            // Without a temporary file nothing was read, so there is nothing to save.
            if (PlikDanych == null)
            {
                return;
            }

            string destinationFile = "";
            // Kept in a local because the file object may be closed and dropped below, and the
            // path is still needed for the copy.
            string sourceFile = PlikDanych.filePath;

            if (string.IsNullOrEmpty(this.newFileName))
            {
                // Closes the temporary file before the dialog, so from here on PlikDanych is null
                // and the File.Copy branch below is used.
                PlikDanych = null;

                SaveFileDialog sfd = new SaveFileDialog();
                // Filter text from the language file, with %1% replaced by the source extension,
                // e.g. ".val5".
                sfd.Filter = _lang.ReadString("ReaderForm", "fileSaveFilter", "fileSaveFilter").Replace("%1%", Path.GetExtension(sourceFile));
                if (this._owner is ReaderForm)
                {
                    sfd.InitialDirectory = ((ReaderForm)this._owner).setting.LastOpenPath;
                }
                // Repeats until the user cancels or picks a path that
                // CanUseThisDirectoryToSaveUserProjectFile accepts; a refused path shows a message
                // and opens the dialog again.
                while (true)
                {
                    if (sfd.ShowDialog(this) == DialogResult.OK)
                    {
                        destinationFile = sfd.FileName;
                    }
                    else
                    {
                        // Cancel leaves no destination, so nothing is copied.
                        destinationFile = null;
                        this.newFileName = null;
                        break;
                    }

                    if (ApplicationDataAndAccesInSystem.CanUseThisDirectoryToSaveUserProjectFile(destinationFile))
                    {
                        break;
                    }
                    else
                    {
                        ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(_lang.ReadString(this.Name, "selectPathIsDenidet", "selectPathIsDenidet"));
                        destinationFile = null;
                        this.newFileName = null;
                    }
                }
            }
            else
            {
                // A path set by the caller is used without asking and without the directory check;
                // the temporary file is still open here.
                destinationFile = this.newFileName;
            }

            if (!string.IsNullOrEmpty(destinationFile))
            {
                try
                {
                    // A .dpe target while the temporary file is still an open DPE file is filled
                    // through copyDataToFile. This only happens with a caller-given path, because
                    // the dialog branch has already set PlikDanych to null.
                    if (!string.IsNullOrEmpty(this.newFileName) && Path.GetExtension(this.newFileName.ToLower()) == ".dpe" && PlikDanych is DataMeterDPEClass)
                    {
                        ((DataMeterDPEClass)PlikDanych).copyDataToFile(this.newFileName);
                    }
                    else
                    {
                        // When owned by a ReaderForm, its open file must close first; if CloseFile
                        // returns false, the save is dropped without a message.
                        if (this._owner is ReaderForm && ((ReaderForm)this._owner).CloseFile() == false)
                        {
                            return;
                        }
                        GC.Collect();

                        // Overwrites any existing file; only after a successful copy does
                        // newFileName record the destination.
                        File.Copy(sourceFile, destinationFile, true);
                        this.newFileName = destinationFile;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and shown with the exception text in place of %1%;
                    // newFileName is not updated when the copy throws.
                    Logger.WriteError(ex);
                    ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(this, _lang.ReadString("frmReadFromMeter", "errorOnSave", "errorOnSave").Replace("%1%", ex.Message), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Funkcje obsługujące panele użytkowe

        /// <summary>
        /// Removes every control except TableLayoutPanels, which keeps the header. Panels already
        /// in the stack are taken off the form but not disposed. A null argument only clears the
        /// area.
        /// </summary>
        private void AddControlToStos(baseControlReadFromMeter kontrolka)
        {
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            this.SuspendPaint();
            for (int loop = this.Controls.Count - 1; loop > -1; loop--)
            {
                if (!(this.Controls[loop] is TableLayoutPanel))
                {
                    this.Controls.RemoveAt(loop);
                }
            }
            if (kontrolka != null)
            {
                controlStos.Insert(0, kontrolka);
                kontrolka.Dock = DockStyle.Fill;
                kontrolka.AutoSize = true;
                this.Controls.Add(kontrolka);
                // Index 0 in the child order makes this fill-docked panel lay out last, so it
                // takes the space left below the docked header.
                this.Controls.SetChildIndex(kontrolka, 0);

                this.labelTitle.Text = kontrolka.Title;

                // Enabled only when there is a panel to return to; e.g. search then read gives
                // Count 2, so back is enabled.
                buttonBack.Enabled = controlStos.Count > 1;
                
                // Called after the panel is in place and titled.
                kontrolka.isShowing();
            }
            this.ResumePaint();
            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }

        private void PreviousControl()
        {
            // With one panel or none there is nothing to return to.
            if (controlStos.Count <= 1)
            {
                return;
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                this.SuspendLayout();
                this.SuspendPaint();
                for (int loop = this.Controls.Count - 1; loop > -1; loop--)
                {
                    if (!(this.Controls[loop] is TableLayoutPanel))
                    {
                        this.Controls.RemoveAt(loop);
                    }
                }

                // Drops and disposes the front panel, then shows the next one. E.g. stack [read,
                // search] becomes [search], and back is disabled because Count is 1.
                baseControlReadFromMeter kontrolka = (controlStos[0]);
                controlStos.RemoveAt(0);
                kontrolka.Dispose();
                kontrolka = null;


                this.Controls.Add(controlStos[0]);
                this.Controls.SetChildIndex(controlStos[0], 0);
                this.labelTitle.Text = controlStos[0].Title;
                buttonBack.Enabled = controlStos.Count > 1;

                controlStos[0].isShowing();

                this.ResumePaint();
                this.ResumeLayout();
                this.Cursor = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Uruchamia wyszukiwanie miernika
        /// </summary>
        internal void LoadSearchControl()
        {
            // First panel in both constructors, so the stack is never empty afterwards.
            controlSearchMeter kontrolka = new controlSearchMeter(this._kryptonManager,this._lang, managerFietchera);
            kontrolka.Name = "controlSearchMeter";
            this.AddControlToStos(kontrolka);
        }

        internal void LoadConfigReadDataControl(ClassManagerFietchera.readConfigClass readConfig)
        {
            controlCustomReadConfig kontrolka = new controlCustomReadConfig(this._kryptonManager, this._lang, managerFietchera, readConfig);
            kontrolka.Name = "controlCustomReadConfig";
            this.AddControlToStos(kontrolka);
        }

        internal void LoadReadDataControl(ClassManagerFietchera.readConfigClass readConfig)
        {
            controlReadData kontrolka = new controlReadData(this._kryptonManager, this._lang, managerFietchera, readConfig);
            kontrolka.Name = "controlReadData";
            this.AddControlToStos(kontrolka);

            // Reads at once only if the form is already on screen; when built before showing, as
            // in ParseFilePAT, frmReadFromMeter_Shown starts it.
            if (this.Visible)
            {
                kontrolka.StartRead();
            }
        }

        internal void LoadConfigurationMPI530form(ClassManagerFietchera.MeterDevice meter, Dictionary<string,object> configData)
        {
            Reader4.Konfiguracja.controlConfigurationMPI530 kontrolka = new Reader4.Konfiguracja.controlConfigurationMPI530(this._kryptonManager, this._lang, managerFietchera, meter, configData);
            // File options appear only when the owner is a ReaderForm that itself has an owner.
            if (this._owner is ReaderForm && this._owner.Owner != null)
            {
                kontrolka.ShowFileOptions();
            }
            this.AddControlToStos(kontrolka);
        }

        internal void LoadConfigurationPAT80Xform(ClassManagerFietchera.MeterDevice meter, Dictionary<string,object> configData)
        {
            Reader4.Konfiguracja.controlConfigurationPAT80X kontrolka = new Reader4.Konfiguracja.controlConfigurationPAT80X(this._kryptonManager, this._lang, managerFietchera, meter, configData);
            this.AddControlToStos(kontrolka);
        }

        internal void LoadSendConfigurationMPI530form(ClassManagerFietchera.MeterDevice meter, Dictionary<string, object> configData)
        {
            Reader4.Konfiguracja.controlSendMeterConfiguration kontrolka = new Reader4.Konfiguracja.controlSendMeterConfiguration(this._kryptonManager, this._lang, managerFietchera, meter, configData);
            this.AddControlToStos(kontrolka);

            // Sending starts right after the panel is on screen.
            kontrolka.Start();
        }

        internal void LoadSendConfigurationPAT80Xform(ClassManagerFietchera.MeterDevice meter, Dictionary<string, object> configData)
        {
            Reader4.Konfiguracja.controlSendMeterConfiguration kontrolka = new Reader4.Konfiguracja.controlSendMeterConfiguration(this._kryptonManager, this._lang, managerFietchera, meter, configData);
            this.AddControlToStos(kontrolka);

            // Same start-on-show as the MPI-530 variant; the PAT-80X data goes to the same send
            // panel type.
            kontrolka.Start();
        }


        private void buttonBack_Click(object sender, EventArgs e)
        {
            if (controlStos.Count <= 1)
            {
                // Disables back when there is nothing to return to.
                buttonBack.Enabled = false;
                return;
            }

            // While the manager or the front panel is busy, the work is first broken off and
            // awaited; BreakActionAndShowPage then goes back.
            if (managerFietchera != null && managerFietchera.isBusy)
            {
                BreakActionAndShowPage();
                return;
            }

            if (controlStos[0].IsBusy)
            {
                BreakActionAndShowPage();
                return;
            }
            this.PreviousControl();
        }

        /// <summary>
        /// Przerywa wszystkie bieżące akcje i zamyka okno
        /// </summary>
        internal void BreakActionAndClose()
        {
            // Disables the front panel so the user cannot act while the work stops, asks both the
            // manager and the panel to stop, then polls every 500 ms with Application.DoEvents so
            // the UI keeps handling messages.
            this.Cursor = Cursors.WaitCursor;
            controlStos[0].Enabled = false;

            if (managerFietchera != null && managerFietchera.isBusy)
            {
                managerFietchera.BreakAllAction();
            }
            if (controlStos[0].IsBusy)
            {
                controlStos[0].BreakAllAction();
            }

            while (managerFietchera != null && managerFietchera.isBusy )
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }
            while (controlStos[0].IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }

            // Cancel means the close that called this skips SaveAsNewFile, so partly read data is
            // not saved.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Przerywa wszystkie bieżące akcje i pokazuje poprzednią stronę
        /// </summary>
        internal void BreakActionAndShowPage()
        {
            // Unlike BreakActionAndClose, waits for the manager to stop before breaking the
            // panel's work; PreviousControl then disposes the disabled panel and restores the
            // cursor.
            this.Cursor = Cursors.WaitCursor;
            controlStos[0].Enabled = false;

            if (managerFietchera != null && managerFietchera.isBusy)
            {
                managerFietchera.BreakAllAction();
            }
            while (managerFietchera != null && managerFietchera.isBusy)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }

            if (controlStos[0].IsBusy)
            {
                controlStos[0].BreakAllAction();
            }
            while (controlStos[0].IsBusy)
            {
                Application.DoEvents();
                Thread.Sleep(500);
            }
            this.PreviousControl();
        }

        /// <summary>
        /// A busy close breaks off the work and goes on with a Cancel result; only an idle close
        /// with OK saves the result file.
        /// </summary>
        private void frmReadFromMeter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (managerFietchera != null && managerFietchera.isBusy)
            {
                this.BreakActionAndClose();
                return;
            }

            if (controlStos[0].IsBusy)
            {
                this.BreakActionAndClose();
                return;
            }
            else
            {
                if (this.DialogResult == DialogResult.OK)
                {
                    this.SaveAsNewFile();
                }
            }
        }

        private void frmReadFromMeter_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after FormClosing, so a save has already copied the file before it is closed
            // here.
            this.PlikDanych = null;
        }

        private void ParseFilePAT(string plik)
        {
            // Clears the stack without disposing the search panel; it stays on the form until
            // AddControlToStos removes it.
            this.controlStos.Clear();
            ClassManagerFietchera.readConfigClass readConfig = new ClassManagerFietchera.readConfigClass();
            // The meter's port is built from the file path, so the read panel reads from that
            // file.
            readConfig.Meter = new ClassManagerFietchera.MeterDevice(34, new ClassManagerFietchera.ComPort(plik, ""), "");
            readConfig.SaveAsNewFile = true;
            // Requests parameter memory, bank 1, cells 1 to 1.
            readConfig.Storage = new List<KeyValuePair<Telbetor.MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>>();
            ClassManagerFietchera.AnalisingMemoryMeterResult paramIdentification = new ClassManagerFietchera.AnalisingMemoryMeterResult();
            paramIdentification.banks = new[] { 1 };
            paramIdentification.firstCell = new[] { 1 };
            paramIdentification.lastCell = new[] { 1 };

            KeyValuePair<Telbetor.MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult> memID = new KeyValuePair<Telbetor.MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>(Telbetor.MemoryType.ParamsMemory, paramIdentification);

            readConfig.Storage.Add(memID);
            this.LoadReadDataControl(readConfig);

            // Reading must wait until the form is shown, because LoadReadDataControl does not
            // start it while the form is hidden.
            this.Shown += this.frmReadFromMeter_Shown;

        }

        private void frmReadFromMeter_Shown(object sender, EventArgs e)
        {
            // Unsubscribes itself so reading starts only on the first Shown. It checks the oldest
            // panel, which after the Clear in ParseFilePAT is the read panel.
            this.Shown -= this.frmReadFromMeter_Shown;
            if (this.controlStos[this.controlStos.Count - 1] is controlReadData)
            {
                ((controlReadData)this.controlStos[this.controlStos.Count - 1]).StartRead();
            }
        }

        /// <summary>
        /// Zgłoszenie potrzeby pobrania klucza dostępu do urządzenia
        /// </summary>
        internal string GetPin(string meter, string serial, Form sender)
        {
            // The callback gets the serial first; a non-empty answer is returned without showing
            // the dialog.
            string key = "";
            if (this._funkcjaGetPIN != null)
            {
                key = this._funkcjaGetPIN(serial);
            }

            if (!string.IsNullOrEmpty(key))
            {
                return key;
            }

            frmPinCode dialog = new frmPinCode(this._kryptonManager, this._lang, meter, serial);

            // Cancel returns null, OK returns the entered PIN, and any other result returns
            // whatever the callback left, null or empty.
            DialogResult dr = dialog.ShowDialog(sender);
            if (dr == DialogResult.OK)
            {
                key = dialog.PIN;
            }
            else if (dr == DialogResult.Cancel)
            {
                dialog.Dispose();
                return null;
            }
            dialog.Dispose();
            return key;
        }
    }
}
