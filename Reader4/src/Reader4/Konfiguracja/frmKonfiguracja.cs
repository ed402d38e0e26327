/*
 * Runs a meter configuration wizard in a dialog. It shows one page at a time in kryptonPanel1 and
 * keeps every page reached so far in controlList as a stack. The constructor prepares the meter
 * manager, the translation, the Krypton palette and the list of offered meter models, and Load
 * then pushes the meter search page as the first page. Pages move forward through AddControl,
 * which pages also call on this form, and back through Prewious; both call isHidding on the
 * outgoing page and isShowing on the incoming one. Closing while the manager or the first page is
 * busy stops their work and waits for it before returning Cancel.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader4.OdczytZMiernika;
using Reader5;
using Telbetor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Reader4.Konfiguracja
{
    /// <summary>
    /// Formatka konfiguracji, łączy miernik i ustawia ustawienia
    /// </summary>
    public class frmKonfiguracja : KryptonForm
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private ClassManagerFietchera managerFietchera;
        /// <summary>
        /// Meter models offered to the search page, each with its display text, filled from the
        /// useOnlyMeter flags.
        /// </summary>
        private Dictionary<MeterModel, string> listMiernikow;
        /// <summary>
        /// Optional source of PINs keyed by serial; GetPin falls back to a dialog when it is null
        /// or gives no PIN.
        /// </summary>
        private ReaderForm.CallbackDelegate _funkcjaGetPIN;
        /// <summary>
        /// Page stack: the first entry is the search page and the last is the page on screen. The
        /// first AddControl creates it.
        /// </summary>
        private List<baseControlReadFromMeter> controlList;

        /// <summary>
        /// KONSTRUKTOR
        /// </summary>
        public frmKonfiguracja()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kontruktor dla formularza
        /// </summary>
        /// <param name="kryptonManager">Manager Krypton</param>
        /// <param name="language">język</param>
        public frmKonfiguracja(KryptonManager kryptonManager, string language, ReaderForm.CallbackDelegate funkcjaGetPIN, ReaderForm.MeterTyp useOnlyMeter)
            : this()
        {
            managerFietchera = new ClassManagerFietchera(useOnlyMeter);
            _funkcjaGetPIN = funkcjaGetPIN;
            //ładowanie tłumaczenia
            string[] znalezioneJezyki = Zasoby.LoadElementList("Reader4.Lang.lang");
            for (int i = 0; i < znalezioneJezyki.Length; i++)
            {
                // Case-insensitive suffix match, so language "EN" picks a resource ending in
                // "lang_en.xml"; the first match wins.
                if (znalezioneJezyki[i].ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                {
                    _lang = new Lang(Zasoby.loadXML(znalezioneJezyki[i]));
                    break;
                }
            }
            // No resource matched the requested language, so the lang_pl resource is used.
            if (_lang == null)
            {
                _lang = new Lang(Zasoby.loadXML("Reader4.Lang.lang_pl.xml"));
            }
            //ustawianie tłumaczenia
            _lang.WczytajAutoDlaKontenera(this.Controls, true, "frmKonfiguracja");
            this.Text = _lang.ReadString("frmKonfiguracja", "title", this.Text);

            //sprawdzenie czy kontainer jest wysłany czy potrzeba stworzyć własny
            if (kryptonManager == null)
            {
                // Without a manager from the caller, the form creates its own with a fixed palette
                // and loads its global strings into it.
                _kryptonManager = new KryptonManager();
                _kryptonManager.GlobalPaletteMode = PaletteModeManager.Office2010Black;
                _lang.LoadGlobalString(_kryptonManager, "Ribbon");
            }
            else
            {
                _kryptonManager = kryptonManager;
            }

            //ustawienie manadżera Krypton w oknie
            this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
            //ustawianie miernika który ma być podłączony
            listMiernikow = new Dictionary<MeterModel, string>();

            // Flag tests: with both PAT and PQM set, all four models are listed; with neither set,
            // the list stays empty.
            if ((useOnlyMeter & ReaderForm.MeterTyp.PAT) > 0)
            {
                //PAT
                listMiernikow.Add(MeterModel.TELBETOR_PAT_APPLICATION, managerFietchera.GetMeterText(MeterModel.TELBETOR_PAT_APPLICATION));
                listMiernikow.Add(MeterModel.TELBETOR_PAT_LIMITER, managerFietchera.GetMeterText(MeterModel.TELBETOR_PAT_LIMITER));
                listMiernikow.Add(MeterModel.TELBETOR_PAT_ECO, managerFietchera.GetMeterText(MeterModel.TELBETOR_PAT_ECO));
            }
            if ((useOnlyMeter & ReaderForm.MeterTyp.PQM) > 0)
            {
                //PQM
                listMiernikow.Add(MeterModel.TELBETOR_PQM_701, managerFietchera.GetMeterText(MeterModel.TELBETOR_PQM_701));
            }
        }

        #region Events

        /// <summary>
        /// Załadowanie formularza
        /// </summary>
        private void frmKonfiguracja_Load(object sender, EventArgs e)
        {
            // The search page becomes controlList[0], which FormClosing and BreakActionAndClose
            // rely on.
            controlSearchMeterToConfiguration kontrolka = new controlSearchMeterToConfiguration(_kryptonManager, _lang, managerFietchera, listMiernikow);
            AddControl(kontrolka);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The meter's PIN, as the read wizard takes it: from the callback, else asked in the PIN
        /// dialog; null when the dialog is cancelled.
        /// </summary>
        internal string GetPin(string meter, string serial)
        {
            string key = _funkcjaGetPIN == null ? null : _funkcjaGetPIN(serial);
            // An empty string from the callback counts as no PIN, so the dialog is still shown.
            if (!string.IsNullOrEmpty(key))
                return key;
            using (frmPinCode dialog = new frmPinCode(_kryptonManager, _lang, meter, serial))
                return dialog.ShowDialog(this) == DialogResult.OK ? dialog.PIN : null;
        }

        internal void AddControl(Reader4.OdczytZMiernika.baseControlReadFromMeter control)
        {
            // Held until the page swap below is done; both are resumed at the end of the method.
            this.SuspendLayout(); this.SuspendPaint();

            // Tells the page now on screen that it is about to be replaced.
            if (kryptonPanel1.Controls.Count > 0 && kryptonPanel1.Controls[0] is Reader4.OdczytZMiernika.baseControlReadFromMeter)
            {
                ((Reader4.OdczytZMiernika.baseControlReadFromMeter)kryptonPanel1.Controls[0]).isHidding();
            }
            if (controlList == null)
            {
                controlList = new List<Reader4.OdczytZMiernika.baseControlReadFromMeter>();
            }
            controlList.Add(control);
            control.Dock = DockStyle.Fill;
            kryptonPanel1.Controls.Add(control);
            titleLabel.Text = control.Title;
            if (kryptonPanel1.Controls.Count > 1)
            {
                // Removes the page that was on screen, so the panel again holds only the new page.
                // Trace: with stack [A], AddControl(B) gives stack [A, B], panel [A, B], then
                // panel [B]. The removed page stays in controlList for Back.
                kryptonPanel1.Controls.Remove(controlList[controlList.Count - 2]);
            }
            // Back is offered only when there is a page below the current one.
            buttonBack.Enabled = (controlList.Count > 1);

            // After the removal, Controls[0] is the newly added page.
            if (kryptonPanel1.Controls.Count > 0 && kryptonPanel1.Controls[0] is Reader4.OdczytZMiernika.baseControlReadFromMeter)
            {
                ((Reader4.OdczytZMiernika.baseControlReadFromMeter)kryptonPanel1.Controls[0]).isShowing();
            }

            this.ResumePaint(); this.ResumeLayout();
        }

        internal void Prewious()
        {
            this.SuspendLayout(); this.SuspendPaint();

            // The first page is never popped, so Back on it only refreshes the button and calls
            // isShowing again.
            if (controlList != null && controlList.Count > 1)
            {
                if (kryptonPanel1.Controls.Count > 0 && kryptonPanel1.Controls[0] is Reader4.OdczytZMiernika.baseControlReadFromMeter)
                {
                    ((Reader4.OdczytZMiernika.baseControlReadFromMeter)kryptonPanel1.Controls[0]).isHidding();
                }
                // The previous page is re-added before the current one is removed. With stack [A,
                // B], the panel goes [B], [B, A], [A] and the stack becomes [A].
                kryptonPanel1.Controls.Add(controlList[controlList.Count - 2]);
                titleLabel.Text = controlList[controlList.Count - 2].Title;

                kryptonPanel1.Controls.Remove(controlList[controlList.Count - 1]);
                controlList.RemoveAt(controlList.Count - 1);
            }
            buttonBack.Enabled = (controlList.Count > 1);

            if (kryptonPanel1.Controls.Count > 0 && kryptonPanel1.Controls[0] is Reader4.OdczytZMiernika.baseControlReadFromMeter)
            {
                ((Reader4.OdczytZMiernika.baseControlReadFromMeter)kryptonPanel1.Controls[0]).isShowing();
            }

            this.ResumePaint(); this.ResumeLayout();
        }

        #endregion

        private void buttonBack_Click(object sender, EventArgs e)
        {
            Prewious();
        }

        private void frmKonfiguracja_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Either busy source leads to the stop-and-wait path; otherwise the form closes
            // normally.
            if (managerFietchera != null && managerFietchera.isBusy)
            {
                BreakActionAndClose();
                return;
            }
            // controlList[0] is the search page added in Load.
            if (controlList[0].IsBusy)
            {
                BreakActionAndClose();
            }    
        }

        internal void BreakActionAndClose()
        {
            this.Cursor = Cursors.WaitCursor;
            // Disabled so that no new action starts on the first page while running ones are
            // stopped.
            controlList[0].Enabled = false;
            //zabijam to co się gotuje w dialogu
            if (managerFietchera != null && managerFietchera.isBusy)
            {
                managerFietchera.BreakAllAction();
            }
            if (controlList[0].IsBusy)
            {
                controlList[0].BreakAllAction();
            }
            //czekam aż wszystko się zabije
            while (managerFietchera != null && managerFietchera.isBusy)
            {
                // Keeps the form processing messages while it checks every 500 ms whether the
                // manager is still busy.
                Application.DoEvents();
                Thread.Sleep(500);
            }
            //czekam aż wszystko się zabije
            while (controlList[0].IsBusy)
            {
                // Same polling, for the first page.
                Application.DoEvents();
                Thread.Sleep(500);
            }

            // Reported as the form's result once both waits have ended.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonBack;
        /// <summary>
        /// Holds the current wizard page; AddControl and Prewious leave exactly one page in it.
        /// </summary>
        private KryptonPanel kryptonPanel1;
        private KryptonLabel titleLabel;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem kryptonContextMenuItem1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmKonfiguracja));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.buttonBack = new KryptonButton();
            this.titleLabel = new KryptonLabel();
            this.kryptonPanel1 = new KryptonPanel();
            this.kryptonContextMenu1 = new KryptonContextMenu();
            this.kryptonContextMenuHeading1 = new KryptonContextMenuHeading();
            this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new KryptonContextMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.SuspendLayout();
            // tableLayoutPanel1
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonBack, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.titleLabel, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(734, 60);
            this.tableLayoutPanel1.TabIndex = 0;
            // buttonBack
            this.buttonBack.AutoSize = true;
            this.buttonBack.ButtonStyle = ButtonStyle.LowProfile;
            this.buttonBack.Location = new Point(3, 3);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new Size(54, 54);
            this.buttonBack.StateCommon.Back.Draw = InheritBool.False;
            this.buttonBack.StateCommon.Border.Draw = InheritBool.False;
            this.buttonBack.StateCommon.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.buttonBack.StateTracking.Back.Draw = InheritBool.False;
            this.buttonBack.StateTracking.Border.Draw = InheritBool.False;
            this.buttonBack.StateTracking.Border.DrawBorders = PaletteDrawBorders.Top | PaletteDrawBorders.Bottom | PaletteDrawBorders.Left | PaletteDrawBorders.Right;
            this.buttonBack.TabIndex = 0;
            this.buttonBack.Tag = "buttonBack";
            this.buttonBack.Values.ImageStates.ImageCheckedNormal = null;
            this.buttonBack.Values.ImageStates.ImageCheckedPressed = null;
            this.buttonBack.Values.ImageStates.ImageCheckedTracking = null;
            this.buttonBack.Values.ImageStates.ImageDisabled = ((Image)(resources.GetObject("buttonBack.Values.ImageStates.ImageDisabled")));
            this.buttonBack.Values.ImageStates.ImageNormal = ((Image)(resources.GetObject("buttonBack.Values.ImageStates.ImageNormal")));
            this.buttonBack.Values.ImageStates.ImagePressed = ((Image)(resources.GetObject("buttonBack.Values.ImageStates.ImagePressed")));
            this.buttonBack.Values.ImageStates.ImageTracking = ((Image)(resources.GetObject("buttonBack.Values.ImageStates.ImageTracking")));
            this.buttonBack.Values.Text = "";
            this.buttonBack.Click += new EventHandler(this.buttonBack_Click);
            // titleLabel
            this.titleLabel.Anchor = AnchorStyles.Left;
            this.titleLabel.LabelStyle = LabelStyle.TitlePanel;
            this.titleLabel.Location = new Point(63, 15);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(94, 29);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Tag = "titleLabel";
            this.titleLabel.Values.Text = "titleLabel";
            // kryptonPanel1
            this.kryptonPanel1.Dock = DockStyle.Fill;
            this.kryptonPanel1.Location = new Point(0, 60);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new Size(734, 424);
            this.kryptonPanel1.TabIndex = 1;
            // kryptonContextMenu1
            this.kryptonContextMenu1.Items.AddRange(new KryptonContextMenuItemBase[] {
                this.kryptonContextMenuHeading1,
                this.kryptonContextMenuItems1});
            // kryptonContextMenuHeading1
            this.kryptonContextMenuHeading1.ExtraText = "";
            // kryptonContextMenuItems1
            this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
                this.kryptonContextMenuItem1});
            // kryptonContextMenuItem1
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // frmKonfiguracja
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(734, 484);
            this.Controls.Add(this.kryptonPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(750, 500);
            this.Name = "frmKonfiguracja";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "frmKonfiguracja";
            this.Text = "frmKonfiguracja";
            this.Load += new EventHandler(this.frmKonfiguracja_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmKonfiguracja_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
