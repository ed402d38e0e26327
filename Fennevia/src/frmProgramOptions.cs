/*
 * Shows a modal options dialog that copies program settings from
 * Program.bazaDanych.userProgramSetting into its controls when constructed and writes them back
 * when OK is pressed. The constructors run the Load methods while isSuspend is still true, then
 * disable OK and clear isSuspend. Change-tracking properties such as logoModify and
 * protocolNumberIsModify call isModified, which enables OK. On OK, each Save method writes only
 * the sections whose modify flag is set. ShowOptions opens the dialog over the main form, disposes
 * it, and restarts the application if mustRestart is true.
 */
namespace Fennevia {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using ComponentFactory.Krypton.Toolkit;
    using ComponentFactory.Krypton.Navigator;
    using BraroRa.Controls.MessageBoxEx;

    /// <summary>
    /// Form wyświetlająca oraz pozwalająca dokonywać zmian w opcjach programu. Zmiany maja odniesienie do 
    /// bazy danych programu. Opcje podzielone są na kilka sekcji (tabs).
    /// 
    ///   - Protocol tab               - Ustawienia protokołu (logo, numeracja, autozapis).
    ///   - Admininstration tab        - Opcje administratora programu.
    /// 
    /// </summary>
    public partial class frmProgramOptions : KryptonForm {
        #region Class / Form Fields
        /// <summary>
        /// Read by ShowOptions after the dialog has closed; when true, Application.Restart is
        /// called from there.
        /// </summary>
        private Boolean mustRestart;
        /// <summary>
        /// True when the protocol should carry no logo at all. It is set at load from LogoIsEmpty
        /// and reassigned by every logo button handler. SaveProtocolTab tests it before the path
        /// label, so an empty logo takes precedence over whatever text the label holds.
        /// </summary>
        private Boolean emptyLogo;
        /// <summary>
        /// Gates the auto-save write in SaveProtocolTab; LoadProtocolTab clears it after filling
        /// the auto-save controls.
        /// </summary>
        private Boolean _useAutoSaveModify;
        private Boolean _InterfacePageModify;
        private Boolean _PrintStylePageModify;
        #endregion

        #region Controls
        private IContainer components;
        private KryptonPanel kryptonPanel;
        private KryptonNavigator kryptonNavigator1;
        private KryptonPage pageAdminSetting;
        private KryptonPage pageProtocol;
        private KryptonPanel kryptonPanel1;
        private KryptonButton buttonOk;
        private KryptonButton buttonCancel;
        private PictureBox pictureBoxLogo;
        private KryptonButton buttonDefaultImageLogo;
        private KryptonButton kryptonButton1;
        private TableLayoutPanel tableLayoutPanel1;
        private OpenFileDialog openFileDialog;
        private KryptonLabel labelImagePath;
        private KryptonGroup kryptonGroup1;
        private KryptonLabel labelAdminWorning;
        private PictureBox pictureBox1;
        private KryptonButton buttonOpenDataFile;
        private KryptonLabel labelAdminSourceData;
        private KryptonRadioButton radioButtonPrivateData;
        private KryptonRadioButton radioButtonPublicData;
        private KryptonTextBox textBoxManualPath;
        private KryptonPanel kryptonPanel2;
        private KryptonCheckBox radioButtonManualPath;
        private KryptonButton buttonClearProgramData;
        private KryptonButton buttonRestoreFabricalSetting;
        private KryptonGroup kryptonGroup2;
        private FolderBrowserDialog folderBrowserDialog;
        private ButtonSpecAny buttonSetManualPath;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonLabel labelClear2;
        private KryptonLabel labelClear1;
        private KryptonBorderEdge kryptonBorderEdge1;
        private KryptonBorderEdge kryptonBorderEdge2;
        private KryptonPage pageEtykiety;
        private KryptonNumericUpDown numericPadding;
        private KryptonLabel labelMarginesInetyckiet;
        private KryptonDropButton buttonRestoreDefaultEtykietSetting;
        private KryptonContextMenu kryptonContextMenu1;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonContextMenuItem itemWzor1;
        private KryptonContextMenuItem itemWzor2;
        private KryptonLabel labelEtykietSetting;
        private KryptonNumericUpDown numericOffset;
        private KryptonNumericUpDown numericMarginLeft;
        private KryptonNumericUpDown numericWidth;
        private KryptonNumericUpDown numericHeight;
        private KryptonNumericUpDown numericMarginTop;
        private KryptonLabel labelNumerationInfo;
        private KryptonGroup Group1;
        private KryptonButton buttonDown1;
        private KryptonButton buttonUp1;
        private KryptonTextBox textBoxPrzedrostek;
        private KryptonLabel labelPrzedrostek;
        private TableLayoutPanel tableLayoutPanel3;
        private KryptonGroup Group2;
        private TableLayoutPanel tableLayoutPanel4;
        private KryptonButton buttonDown2;
        private KryptonLabel labelNumber;
        private KryptonButton buttonUp2;
        private KryptonNumericUpDown numericNumber;
        private FlowLayoutPanel NumberLayoutPanel;
        private KryptonGroup Group3;
        private TableLayoutPanel tableLayoutPanel5;
        private KryptonButton buttonDown3;
        private KryptonLabel labelRok;
        private KryptonButton buttonUp3;
        private KryptonLabel labelCurrentYear;
        private KryptonLabel labelNumberExample;
        private KryptonLabel labelExample;
        private KryptonButton buttonDefaultStructure;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private KryptonPage pageInterface;
        private KryptonCheckBox checkBoxBadaniaObiekuContextMenuKaskadowe;
        private KryptonButton buttonEmptyLogo;
        private KryptonCheckBox checkBoxAutoUpdate;
        private KryptonGroup kryptonGroup3;
        private TableLayoutPanel tableLayoutPanel8;
        private KryptonCheckBox checkBoxUseAutoSave1;
        private KryptonNumericUpDown numericUpDownAutoSaveInterval;
        private KryptonLabel checkBoxUseAutoSave2;
        private KryptonLabel checkBoxUseAutoSaveInfo;
        private KryptonPage pageColorSchemat;
        private KryptonNavigator navigatorStyle;
        private KryptonPage pageTestRowTable;
        private KryptonPage pageTitleRowTable;
        private KryptonCheckBox checkBoxUseUserPaletteStyle;
        private KryptonPage pageTestHeaderTable;
        private TableLayoutPanel tableLayoutPageTitleRow;
        private KryptonLabel labelTitleRowTable;
        private KryptonBorderEdge kryptonBorderEdge3;
        private KryptonLabel labelTitleRowTableFont;
        private KryptonColorButton buttonTitleRowTextColor;
        private KryptonColorButton buttonTitleRowBackgroundColor;
        private KryptonPanel kryptonPanel3;
        private KryptonCheckButton buttonTitleRowFontItalic;
        private KryptonCheckButton buttonTitleRowFontUnderline;
        private KryptonCheckButton buttonTitleRowFontBold;
        private TableLayoutPanel tableLayoutPaneltestRow;
        private KryptonLabel labeltestRowTable;
        private KryptonBorderEdge kryptonBorderEdge4;
        private KryptonLabel labelTestRowOKFont;
        private KryptonColorButton buttonTestRowOKTextColor;
        private KryptonColorButton buttonTestRowOKBackgroundColor;
        private KryptonPanel kryptonPanel4;
        private KryptonCheckButton buttonTestRowOKFontItalic;
        private KryptonCheckButton buttonTestRowOKFontUnderline;
        private KryptonCheckButton buttonTestRowOKFontBold;
        private KryptonLabel labeltestRowEvaluateOK;
        private KryptonLabel labelTestRowEvaluateNOK;
        private KryptonLabel labelTestRowNOKFont;
        private KryptonPanel kryptonPanel5;
        private KryptonCheckButton kryptonCheckButton7;
        private KryptonCheckButton kryptonCheckButton8;
        private KryptonCheckButton kryptonCheckButton9;
        private KryptonColorButton buttonTestRowNOKBackgroundColor;
        private KryptonColorButton buttonTestRowNOKTextColor;
        private KryptonLabel labelTestRowWorning;
        private KryptonLabel labelTestRowWorningFont;
        private KryptonPanel kryptonPanel6;
        private KryptonCheckButton kryptonCheckButton10;
        private KryptonCheckButton kryptonCheckButton11;
        private KryptonCheckButton kryptonCheckButton12;
        private KryptonColorButton buttonTestRowWorningTextColor;
        private KryptonColorButton buttonTestRowWorningBackgroundColor;
        private TableLayoutPanel tableLayoutPanelTableHeader;
        private KryptonLabel labelHeaderTestTable;
        private KryptonBorderEdge kryptonBorderEdge5;
        private KryptonLabel labelHeaderTestTableFont;
        private KryptonColorButton buttonHeaderTestTableTextColor;
        private KryptonColorButton buttonHeaderTestTableBackgroundColor;
        private KryptonPanel kryptonPanel7;
        private KryptonCheckButton buttonHeaderTestTableFontItalic;
        private KryptonCheckButton buttonHeaderTestTableFontUnderline;
        private KryptonCheckButton buttonHeaderTestTableFontBold;
        private KryptonPanel kryptonPanel8;
        private KryptonButton buttonResetUserStyl;
        private KryptonPage pageHeader;
        private TableLayoutPanel tableLayoutPanelHeaders;
        private KryptonLabel labelHeader1;
        private KryptonLabel labelHeader1FontStyl;
        private KryptonPanel kryptonPanel9;
        private KryptonCheckButton buttonHeader1Italic;
        private KryptonCheckButton buttonHeader1Underline;
        private KryptonCheckButton buttonHeader1Bold;
        private KryptonLabel labelHeader1Alligment;
        private KryptonPanel kryptonPanel10;
        private KryptonCheckButton buttonHeader1Right;
        private KryptonCheckButton buttonHeader1Center;
        private KryptonCheckButton buttonHeader1Left;
        private KryptonColorButton buttonHeader1BackgroundColor;
        private KryptonColorButton buttonHeader1TextColor;
        private KryptonLabel labelHeader2;
        private KryptonLabel labelHeader2FontStyl;
        private KryptonLabel labelHeader2Alligment;
        private KryptonPanel kryptonPanel11;
        private KryptonCheckButton buttonHeader2Italic;
        private KryptonCheckButton buttonHeader2Underline;
        private KryptonCheckButton buttonHeader2Bold;
        private KryptonPanel kryptonPanel12;
        private KryptonCheckButton buttonHeader2Right;
        private KryptonCheckButton buttonHeader2Center;
        private KryptonCheckButton buttonHeader2Left;
        private KryptonColorButton buttonHeader2TextColor;
        private KryptonColorButton buttonHeader2BackgroundColor;
        private KryptonLabel labelHeader3;
        private KryptonLabel labelHeader3FontStyl;
        private KryptonLabel labelHeader3Alligment;
        private KryptonPanel kryptonPanel13;
        private KryptonCheckButton buttonHeader3Italic;
        private KryptonCheckButton buttonHeader3Underline;
        private KryptonCheckButton buttonHeader3Bold;
        private KryptonPanel kryptonPanel14;
        private KryptonCheckButton buttonHeader3Right;
        private KryptonCheckButton buttonHeader3Center;
        private KryptonCheckButton buttonHeader3Left;
        private KryptonColorButton buttonHeader3TextColor;
        private KryptonColorButton buttonHeader3BackgroundColor;
        private KryptonBorderEdge kryptonBorderEdge6;
        private KryptonBorderEdge kryptonBorderEdge7;
        private KryptonBorderEdge kryptonBorderEdge8;
        private KryptonCheckSet kryptonCheckSet1;
        private KryptonCheckSet kryptonCheckSet2;
        private KryptonCheckSet kryptonCheckSet3;
        private KryptonGroup kryptonGroup4;
        private KryptonLabel protocolNumeration;
        private KryptonBorderEdge kryptonBorderEdge9;
        private KryptonGroup kryptonGroup5;
        private TableLayoutPanel tableLayoutPanel9;
        private KryptonLabel groupLogo;
        private KryptonBorderEdge kryptonBorderEdge10;
        private KryptonLabel labelAutoSave;
        private KryptonBorderEdge kryptonBorderEdge11;
        private TableLayoutPanel tableLayoutPanel10;
        private KryptonCheckBox checkBoxCompatibleWithMPI530;
        #endregion

        #region Program Options Execution

        /// <summary>
        /// Metoda pozwalająca na wyświetlenie okna zarządzenia ustawieniami. 
        /// </summary>
        public static void ShowOptions() {
            //Ustawienie okna glównego w tryb oczekiwania.
            Program.mainForm.Cursor = Cursors.WaitCursor;

            // Constructing with the parameterless constructor fills every tab before the window is
            // shown.
            frmProgramOptions program = new frmProgramOptions();
            // Blocks until buttonOk or buttonCancel assigns DialogResult, which closes the modal
            // window; the main form is the owner.
            program.ShowDialog(Program.mainForm);
            program.Dispose();

            ///Przywrócenie okna glównego z trybu oczekiwania.
            Program.mainForm.Cursor = Cursors.Default;

            // Jeżeli użytkownik zmienił ustawinia paneli/zakładek to Form musi zostać zrestartowany aby zmiany te przyniosły skutek.
            // Restarted from the main window's loop: from inside this modal window Mono's restart
            // leaves this instance running with no window.
            if (program.mustRestart) Application.Restart();
        }

        //Program have suspend mode - its mens, that widget aren't perform procedure on modify (invoke other modify procedure ect.)
        //Allow to teh faster initializacia about GUI.
        private Boolean isSuspend = true;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public frmProgramOptions() {
            InitializeComponent();

            //Language Programs
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // The title is looked up under this form's Name, with the designer text passed as the
            // third argument.
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);

            ///Initializacja zakładek
            LoadProtocolTab();
            // Order of loading: the protocol tab also loads the numeration group through
            // LoadNumerationSettings, then the admin, label, interface and print style pages
            // follow.
            LoadAdminTab();
            LoadPageUstawieniaEtykiety();
            LoadInterfaceTab();
            LoadPrintStylePage();

            // Needed because the Load steps assign properties such as protocolNumberIsModify =
            // false, whose setter calls isModified and enables OK regardless of the value. Without
            // this line the dialog would open with OK already enabled.
            buttonOk.Enabled = false;
            // Cleared last, so suspend mode covers the whole loading phase and only later changes
            // count as user edits.
            isSuspend = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="onlyEtykiety"></param>
        public frmProgramOptions(Boolean onlyEtykiety) {
            // This constructor fills only the label settings page and hides the admin, protocol
            // and interface pages.
            InitializeComponent();
            //Language Programs
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);

            ///Initializacja zakładek
            LoadPageUstawieniaEtykiety();
            // Hiding these pages leaves only the label page, plus any page not listed here,
            // reachable in the navigator.
            pageAdminSetting.Visible = false;
            pageProtocol.Visible = false;
            pageInterface.Visible = false;

            // Same reason as in the other constructor: the Load step can enable OK through a
            // modify setter, so OK is disabled afterwards.
            buttonOk.Enabled = false;
            isSuspend = false;
        }

        #region Form Events
        private void frmProgramOptions_Shown(Object sender, EventArgs e) {
            // After the window is shown, the display fix is applied and the navigator is forced to
            // repaint itself and its pages.
            Program.FixDisplay(this);
            this.kryptonNavigator1.PerformNeedPaint(true);
            this.kryptonNavigator1.PerformNeedPagePaint(true);
            this.kryptonNavigator1.Refresh();
        }

        private void buttonCancel_Click(Object sender, EventArgs e) {
            // Assigning DialogResult closes the modal form and hands control back to ShowOptions
            // with nothing saved.
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonOk_Click(Object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            // The Save steps run in the same order as the Load steps; each one checks its own
            // modify flag, so unchanged sections are not written.
            SaveProtocolTab();
            SaveAdminTab();
            SavePageUStawieniaEtykie();
            SaveInterfaceTab();
            SavePrintStylePage();
            // A restart, when some Save step set mustRestart, follows in ShowOptions once this
            // window has closed.

            this.DialogResult = DialogResult.OK;
            // Runs after all Save steps, so it works on the settings just written.
            Program.bazaDanych.userProgramSetting.PreloadPopularSetting();

            this.Cursor = Cursors.Default;
        }
        #endregion

        #region ProtocolTab

        /// <summary>
        /// Metoda uruchamiana na każde modify
        /// </summary>
        private void isModified() {
            // Only the constructors disable OK, so once any change is reported it stays enabled
            // for the life of the dialog.
            buttonOk.Enabled = true;
        }

        /// <summary>
        /// Metoda wczytuje ustawienia protokołu (wypełnia formatkę wg. ustawień z bazy danych).
        /// Odniesienie do ustawień: Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass
        /// </summary>
        private void LoadProtocolTab() {
            // Takes the background colour from the global Krypton palette (ControlRibbon, Normal
            // state) so the table matches the current theme.
            tableLayoutPanel1.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);

            // Decides which of the two branches below fills the logo preview.
            emptyLogo = Program.bazaDanych.userProgramSetting.LogoIsEmpty();

            // When there is no logo, the "empty logo" button is disabled because that state is
            // already active, and the label shows localized text instead of a file path.
            if(emptyLogo) {
                this.pictureBox1.Image = null;
                buttonEmptyLogo.Enabled = false;
                this.labelImagePath.Text = Program.interfaceLang.ReadString(this.Name, "EmptyLogo", "EmptyLogo"); ;
            }

            else {
                Boolean defaultLogo;
                String path;

                // LoadLogo returns the image and, through out parameters, whether it is the
                // default logo and its path. The "default logo" button is enabled only when a
                // non-default logo is shown.
                pictureBoxLogo.Image = Program.bazaDanych.userProgramSetting.LoadLogo(out defaultLogo, out path);
                buttonDefaultImageLogo.Enabled = !defaultLogo;
                this.labelImagePath.Text = path;
            }

            //Numeration
            LoadNumerationSettings();

            // -1 is the "auto-save off" sentinel and is also the fallback when nothing is stored.
            // Example: a stored 5 checks the box and puts 5 in the interval field; a missing value
            // gives -1, unchecks the box and leaves the interval field at its designer value.
            Int32 autoSaveInterval = Program.bazaDanych.userProgramSetting.GetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval, -1);
            if(autoSaveInterval == -1) {
                checkBoxUseAutoSave1.Checked = false;
            }
            else {
                checkBoxUseAutoSave1.Checked = true;
                numericUpDownAutoSaveInterval.Value = autoSaveInterval;
            }
            // Reset after the controls are filled, so only later user edits cause the interval to
            // be saved.
            _useAutoSaveModify = false;
        }


        /// <summary>
        /// Metoda zapisująca ustawinia protokołu do bazy.
        /// </summary>
        private Boolean SaveProtocolTab() {
            // Set by the file-choice, default-logo and empty-logo handlers.
            if(this.logoModify) {
                //Wyczyszczenie widgeta pictureBoxa, jeżeli coś jest na nim załadowane to blokuje zapisywanie do pliku.
                this.pictureBoxLogo.Image = null;
                // Image.FromFile keeps the source file locked while the image is alive, so the
                // reference is dropped and a collection plus message pump run before the settings
                // layer touches logo files.
                GC.Collect();
                Application.DoEvents();

                // Priority: an empty logo first, then an empty path, which resets to the default
                // logo, and otherwise the path is stored as a manual logo. Example: after the
                // empty-logo button the label holds localized text, but emptyLogo is true, so
                // SetEmptyLogo is chosen and the text is never used as a path.
                if(emptyLogo) {
                    Program.bazaDanych.userProgramSetting.SetEmptyLogo();
                }
                else if(String.IsNullOrEmpty(this.labelImagePath.Text)) {
                    //Usuwanie logo (resetowanie do logo domyślnego).
                    Program.bazaDanych.userProgramSetting.DeleteManualLogo();
                }
                else {
                    //Ustawianie nowego logo.
                    Program.bazaDanych.userProgramSetting.SetManualLogo(labelImagePath.Text);
                }
            }

            //Numeration
            SaveNumerationSettings();

            //AutoSave
            if(this._useAutoSaveModify) {
                // Writes the same -1 sentinel that LoadProtocolTab reads as "off". Example:
                // checked with interval 10 stores 10; unchecked stores -1 whatever the interval
                // field shows.
                var autoSaveStatus = -1;
                if(checkBoxUseAutoSave1.Checked) {
                    autoSaveStatus = Convert.ToInt32(numericUpDownAutoSaveInterval.Value);
                }
                Program.bazaDanych.userProgramSetting.SetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.AutoSaveInterval, autoSaveStatus);
            }

            // Returns true on every path.
            return true;
        }
        #endregion _ProtocolTab _

        #region Logo Image in View

        /// <summary>
        /// Backing field for logoModify.
        /// </summary>
        private Boolean _logoIsModify = false;

        /// <summary>
        /// The setter calls isModified on every assignment, including false.
        /// </summary>
        private Boolean logoModify {
            get {
                return this._logoIsModify;
            }
            set {
                this._logoIsModify = value;
                this.isModified();
            }
        }

        /// <summary>
        /// Wybór pliku z logo i wczytanie go do podglądu.
        /// </summary>
        private void kryptonButton1_Click(Object sender, EventArgs e) {

            // The dialog filter is read from the language resources under "Other", with a pattern
            // matching all files as the third argument.
            openFileDialog.Filter = Program.interfaceLang.ReadString("Other", "imageFiltre", "*.*|*.*"); ;
            // Cancelling the file dialog leaves the preview, the path and every flag unchanged.
            if(openFileDialog.ShowDialog(this) != DialogResult.OK) {
                return;
            }

            try {
                // Image.FromFile throws when the file cannot be read or is not a supported image,
                // which sends control to the catch block.
                this.pictureBoxLogo.Image = Image.FromFile(openFileDialog.FileName);
                // The label holds the chosen path, and SaveProtocolTab later passes it to
                // SetManualLogo.
                labelImagePath.Text = openFileDialog.FileName;
                buttonDefaultImageLogo.Enabled = true;
                buttonEmptyLogo.Enabled = true;
                this.logoModify = true;
                this.emptyLogo = false;
            }
            catch {
                // After the error message, the preview falls back to the built-in default logo and
                // the path is cleared. The logo is still marked modified, so pressing OK takes the
                // DeleteManualLogo branch and resets to the default.
                MessageBoxEx.ShowMessage(this,
                                         Program.interfaceLang.ReadString(this.Name, "errorOnLoadLogo", "errorOnLoadLogo"),
                                         this.Text,
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Error);

                this.pictureBoxLogo.Image = fennevia.resource.Zasoby.LoadImage("Other.defaultLogo.png");
                this.labelImagePath.Text = "";
                this.buttonDefaultImageLogo.Enabled = false;
                buttonEmptyLogo.Enabled = true;
                this.logoModify = true;
                this.emptyLogo = false;
            }
        }
        #endregion

        /// <summary>
        /// Przywrócenie domyślnego logo.
        /// </summary>
        private void buttonDefaultImageLogo_Click(Object sender, EventArgs e) {
            // An empty path is what makes SaveProtocolTab choose DeleteManualLogo, resetting the
            // logo to the default.
            this.labelImagePath.Text = "";
            if(this.pictureBoxLogo.Image != null) {
                // Disposing the previous image releases any file it was loaded from before the
                // default logo is shown.
                this.pictureBoxLogo.Image.Dispose();
                this.pictureBoxLogo.Image = null;
            }
            GC.Collect();
            this.pictureBoxLogo.Image = fennevia.resource.Zasoby.LoadDefaultLogo();
            // The default-logo button is disabled while the default is shown, and the empty-logo
            // button becomes available.
            this.buttonDefaultImageLogo.Enabled = false;
            this.buttonEmptyLogo.Enabled = true;
            this.logoModify = true;
            this.emptyLogo = false;
        }

        private void buttonEmptyLogo_Click(object sender, EventArgs e) {
            // The localized "EmptyLogo" text is only for display; because emptyLogo is set to true
            // below, SaveProtocolTab never treats this text as a file path.
            this.labelImagePath.Text = Program.interfaceLang.ReadString(this.Name, "EmptyLogo", "EmptyLogo"); ;
            this.pictureBoxLogo.Image.Dispose();
            this.pictureBoxLogo.Image = null;
            GC.Collect();
            // Once the logo is empty, the default-logo button is available and the empty-logo
            // button is disabled until another logo is chosen.
            this.buttonDefaultImageLogo.Enabled = true;
            this.buttonEmptyLogo.Enabled = false;
            this.logoModify = true;
            this.emptyLogo = true;
        }

        #region Protocol Numeration

        /// <summary>
        /// Backing field for protocolNumberIsModify; SaveNumerationSettings writes nothing while it
        /// is false.
        /// </summary>
        private Boolean _protocolNumberModify = false;
        /// <summary>
        /// As with logoModify, the setter calls isModified even when false is assigned.
        /// </summary>
        private Boolean protocolNumberIsModify {
            get {
                return this._protocolNumberModify;
            }
            set {
                this._protocolNumberModify = value;
                this.isModified();
            }
        }

        private void LoadNumerationSettings() {
            // All four numeration panels take the same palette background as the protocol table.
            tableLayoutPanel3.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
            tableLayoutPanel4.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
            tableLayoutPanel5.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);
            NumberLayoutPanel.BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlRibbon, PaletteState.Normal);

            // The mask defaults to three placeholder tokens separated by hyphens. Each token
            // decides the position of one of Group1, Group2 and Group3 in NumberLayoutPanel.
            String mask = Program.bazaDanych.userProgramSetting.GetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberProtocolMask, "%%%1%%% - %%%2%%% - %%%3%%%");
            String prtz1 = Program.bazaDanych.userProgramSetting.GetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "RAP");
            // The next protocol number defaults to 1 when nothing is stored.
            Int32 num = Program.bazaDanych.userProgramSetting.GetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberNextProtocol, 1);

            textBoxPrzedrostek.Text = prtz1;

            // Only negative values are replaced by 1; zero is kept. Example: a stored -5 shows as
            // 1, and a stored 0 shows as 0.
            if(num < 0) {
                num = 1;
            }
            numericNumber.Value = num;
            // The year group shows the current year taken from the system clock.
            this.labelCurrentYear.Text = DateTime.Now.Year.ToString();

            // Spaces are removed before splitting on '-'. Example: "%%%2%%% - %%%1%%% - %%%3%%%"
            // becomes ["%%%2%%%", "%%%1%%%", "%%%3%%%"]. Starting from [Group1, Group2, Group3],
            // i=0 moves Group2 to index 0, giving [Group2, Group1, Group3]; i=1 and i=2 then
            // confirm Group1 at 1 and Group3 at 2.
            String[] structure = mask.Replace(" ", null).Split('-');

            // Tokens that match none of the three placeholders are skipped, and the groups they
            // would have placed keep their current positions.
            for(Int32 i = 0; i < structure.Length; i++) {
                if(structure[i] == "%%%1%%%") {
                    NumberLayoutPanel.Controls.SetChildIndex(Group1, i);
                }
                if(structure[i] == "%%%2%%%") {
                    NumberLayoutPanel.Controls.SetChildIndex(Group2, i);
                }
                if(structure[i] == "%%%3%%%") {
                    NumberLayoutPanel.Controls.SetChildIndex(Group3, i);
                }
            }
            // Runs after the groups are reordered and the prefix, number and year are set, so it
            // sees the final layout.
            GenerateExample();
            // Cleared so that loading alone does not trigger a save. Because the setter still
            // calls isModified, the constructor disables OK again afterwards.
            protocolNumberIsModify = false;
        }

        private void SaveNumerationSettings() {
            // If the numeration was not changed, the stored mask, prefix and next number are left
            // as they are.
            if(!protocolNumberIsModify) {
                return;
            }
            String mask = GetNumberStructure();
            String prtz1 = this.textBoxPrzedrostek.Text;
            // The numeric control holds a decimal, so the value is converted before being stored
            // as an integer.
            Int32 num = Convert.ToInt32(numericNumber.Value);

            // The mask, prefix and next number are written together, so the three stored values
            // always come from the same edit of the dialog.
            Program.bazaDanych.userProgramSetting.SetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberProtocolMask, mask);
            Program.bazaDanych.userProgramSetting.SetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, prtz1);
            Program.bazaDanych.userProgramSetting.SetValue(Fennevia.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement.NumberNextProtocol, num);
        }
        #endregion
    }
}
