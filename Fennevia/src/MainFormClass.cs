/*
 * Main ribbon window of the program. The constructor builds the designer components and colours
 * the form from the Krypton palette. On Windows it also joins the clipboard viewer chain and keeps
 * the handle of the next viewer, which DestroyHandle uses later to leave the chain. It then
 * creates the child-control host and subscribes to its change event, loads the interface language,
 * and wires one menu item by hand. The steps after InitializeComponent read designer fields such
 * as kryptonManager, buttonInterfaceLang and buttonDefinicje, so that call must come first.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.KontrolkiGlowne;
using Fennevia.Pomocnicze;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.KontrolkiGlowne.badania;
using Fennevia.KontrolkiGlowne.badania.tabele;

namespace Fennevia
{
    public partial class MainFormClass : KryptonForm
    {
        #region PL:Komponenty i zmienne formularza / EN: Components and variables of the form
        public KontrolkiGlowne.navigationBar.navigationControlClass navigator;
        /// <summary>
        /// Host for the child controls, created in the constructor with this form as its argument;
        /// its oknoDzieckaChange event keeps the Definicje ribbon button's checked state in step
        /// with the control being shown.
        /// </summary>
        public classMdiChildUserControl kontrolkaChild;
        public parentTableForm formaZTabela;
        /// <summary>
        /// Handle of the window that followed this one in the clipboard viewer chain when the form
        /// joined it. DestroyHandle passes it back to ChangeClipboardChain so the viewers after
        /// this window stay linked. It stays IntPtr.Zero on platforms other than Win32NT, where the
        /// constructor skips the call.
        /// </summary>
        private IntPtr nextClipboardViewer;        
        private KontrolkiGlowne.kontrolki.frmHarmonogramNotification tip;
        public string[] startArguments;

        /// <summary>
        /// Designer container for components that are not controls; it belongs to the form and goes
        /// away with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip;
        private KryptonRibbon kryptonRibbon;
        private KryptonRibbonTab tabMain;
        private KryptonRibbonGroup groupProtokol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private KryptonRibbonGroupButton buttonNewFile;
        private KryptonRibbonGroupButton bittonOpenProtokol;
        private KryptonRibbonTab tabDane;
        private KryptonRibbonTab tabProtocolElements;
        private KryptonRibbonGroup groupDataToProtocol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private KryptonRibbonGroupButton buttonDataMeter;
        private KryptonRibbonGroup groupBazaDanych;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private KryptonRibbonGroupButton buttonPomiarowcy;
        private KryptonRibbonGroupButton buttonFirmy;
        private KryptonRibbonGroupButton buttonMierniki;
        /// <summary>
        /// Ribbon button spec that shows the current interface language: its Image is that
        /// language's flag and its Text is the language code, both set in LoadAndSetLangInterface.
        /// </summary>
        private ButtonSpecAny buttonInterfaceLang;
        /// <summary>
        /// Context menu listing the interface languages. It is passed by ref to
        /// langSource.GenerateLangList, so after that call the field holds whatever menu the method
        /// leaves in it.
        /// </summary>
        private KryptonContextMenu interfaceLangList;
        /// <summary>
        /// Heading of the language menu; its text is read from the language file under the form's
        /// Name, with "interfaceLangHeader" as both the key and the fallback text.
        /// </summary>
        private KryptonContextMenuHeading interfaceLangHeader;
        private KryptonContextMenuItems ItemsLangMenu;
        private KryptonContextMenuItem kryptonContextMenuItem1;
        private KryptonContextMenuItem kryptonContextMenuItem2;
        private KryptonContextMenuItems kryptonContextMenuItems1;
        private KryptonRibbonGroup groupMainEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton buttonUndo;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private KryptonRibbonGroup groupdefaultElementProtocol;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton buttonShowTableNavigationBar;
        private KryptonRibbonGroup groupProtocolInObject;
        private KryptonRibbonGroupGallery galleryTableInProtocol;
        private KryptonContextMenu addProtocolList;
        private KryptonContextMenuHeading kryptonContextMenuHeading1;
        private KryptonContextMenuItems kryptonContextMenuItems3;
        /// <summary>
        /// Split container of the working area; its second panel is exposed through MDIPanel.
        /// </summary>
        private KryptonSplitContainer obszarRoboczy;
        private KryptonContextMenuItem kryptonContextMenuItem3;
        private KryptonContextMenuItem kryptonContextMenuItem5;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox1;
        private ButtonSpecAppMenu buttonProgramOptions;
        private KryptonContextMenuItem kryptonContextMenuItem4;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox2;
        private KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
        private ContextMenuStrip undoListMenu;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private KryptonRibbonGroupButton buttonShowMainObiectBadania;
        private KryptonRibbonTab tabTableProtocolEdit;
        private KryptonRibbonGroup groupEditPomiar;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
        private KryptonRibbonGroupButton buttonAddNewRow;
        private KryptonRibbonGroupButton buttonAddNewDataRowAfter;
        private KryptonRibbonGroupButton buttonAddNewDataRowBefore;
        private KryptonContextMenu addRowSubMenu;
        private KryptonContextMenuItems kryptonContextMenuItems2;
        private KryptonContextMenuItem kryptonContextMenuItem6;
        private KryptonRibbonGroup groupTitle;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
        private KryptonRibbonGroupButton buttonAddTitleBefore;
        private KryptonRibbonGroupButton buttonAddTitleAfter;
        private KryptonRibbonGroup groupAutomaticTools;
        private KryptonContextMenuItems kryptonContextMenuItems6;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton2;
        private KryptonContextMenuCheckButton kryptonContextMenuCheckButton3;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
        private KryptonRibbonGroupButton autoFingerButton;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton10;
        private KryptonContextMenu autoFingerContextMenu;
        private KryptonContextMenuHeading autoFingerHeading;
        private KryptonContextMenuCheckButton contextMenuCheckButtonAutoFinger;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
        private KryptonContextMenuCheckBox contextMenuAutofingerOnlyEmpty;
        private KryptonContextMenuCheckBox contextMenuAutoFingerAutoEdit;
        private KryptonRibbonGroupClusterColorButton kryptonRibbonGroupClusterColorButton1;
        private KryptonRibbonGroupButton autoSymbolFillButton;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
        private KryptonRibbonGroup groupEdit;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton8;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
        private KryptonRibbonGroupButton buttonPrint;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
        private KryptonRibbonGroupButton buttonCloseProtocol;
        private KryptonRibbonGroupButton buttonSave;
        private KryptonRibbonGroupButton buttonSaveAs;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
        private KryptonRibbonGroupButton buttonPast;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
        private KryptonRibbonGroupButton buttonDelete;
        private KryptonRibbonGroupButton buttonCopy;
        private KryptonRibbonGroupButton buttonCut;
        private KryptonContextMenu contextMenuPast;
        private KryptonContextMenuItems kryptonContextMenuItems7;
        private KryptonContextMenuItem menuPast2;
        private KryptonContextMenuItem menuPast3;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator4;
        private KryptonContextMenuCheckBox pastOnlyIfEmpty;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator5;
        private KryptonContextMenuItems kryptonContextMenuItems8;
        private KryptonContextMenuItem showClipboard;
        private ToolStripMenuItem toolStripMenuItem1;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
        private KryptonRibbonGroupButton buttonDoubleRow;
        private KryptonRibbonGroupButton autoFillButton;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private KryptonContextMenu contextMenuDobleRow;
        private KryptonContextMenuItems kryptonContextMenuItems9;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator6;
        private KryptonContextMenuItem kryptonContextMenuItem8;
        private KryptonContextMenuHeading kryptonContextMenuHeading2;
        private KryptonContextMenuItems kryptonContextMenuItems10;
        private KryptonContextMenuItems kryptonContextMenuItems11;
        private KryptonContextMenuHeading kryptonContextMenuHeading3;
        private KryptonContextMenuItem kryptonContextMenuItem9;
        private KryptonContextMenuHeading kryptonContextMenuHeading4;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator7;
        private KryptonContextMenuItems kryptonContextMenuItems12;
        private KryptonContextMenuItems kryptonContextMenuItems13;
        private KryptonContextMenuItem kryptonContextMenuItem11;
        private KryptonContextMenuItem kryptonContextMenuItem12;
        private KryptonContextMenuItem doubleMany;
        private KryptonRibbonGroup groupTexty;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple15;
        private KryptonRibbonGroupButton buttonAktyPrawne;
        private KryptonContextMenu contextMenuAktyPrawne;
        private KryptonContextMenuItems kryptonContextMenuItems14;
        private KryptonContextMenuItem itemAktyPrawneOpenInWord;
        private KryptonContextMenuItem itemAktyPrawneSelectFile;
        private KryptonContextMenuItem itemAktyPrawneDefault;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator8;
        private KryptonContextMenuItem itemAktyPrawneShowFile;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple16;
        private KryptonRibbonGroupButton buttonPunktyPomiarowe;
        private KryptonContextMenuItem startMenuRegistration;
        /// <summary>
        /// Public Krypton manager. The constructor reads its GlobalPalette for the form's
        /// background colour and passes it to LoadGlobalString to load the texts shared under
        /// "Ribbon".
        /// </summary>
        public KryptonManager kryptonManager;
        private KryptonRibbonGroupButton buttonFusesBase;
        private KryptonContextMenu autoSymbolMenu;
        private KryptonContextMenuHeading autoSymbolHeading;
        private KryptonContextMenuCheckBox autoSymbolCheckBox;
        private KryptonContextMenuCheckBox itemCheckButtonAutoSymbolEnable;
        private ToolStripStatusLabel statusLabel;
        private ToolStripProgressBar statusPogressBar;
        private KryptonRibbonGroupButton buttonRemark;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple17;
        private KryptonRibbonGroupButton buttonStatystyki;
        public KryptonRibbonGroupButton buttonFaktury;
        private KryptonRibbonGroupButton buttonKontrolki;
        private KryptonRibbonGroupButton buttonSchematic;
        private KryptonContextMenuItem startMenuHelp;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private KryptonContextMenuItem startMenuAbout;
        private KryptonContextMenuItems kryptonContextMenuItems4;
        private KryptonContextMenuItem startMenuAboutWelcome;
        private KryptonContextMenuItem doubleRow;
        private KryptonContextMenuItem startMenuNew;
        private KryptonContextMenuItem startMenuOpen;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator9;
        private KryptonContextMenuItem startMenuSave;
        private KryptonContextMenuItem startMenuSaveAs;
        private KryptonContextMenuItem startMenuPrint;
        private KryptonContextMenuItems kryptonContextMenuItems5;
        private KryptonContextMenuItem startMenuPrint_PreviewProtocol;
        private KryptonContextMenuHeading kryptonContextMenuHeading5;
        private KryptonContextMenuItem startMenuPrint_Controls;
        private KryptonRibbonGroupButton buttonHarmonogram;
        private KryptonRibbonGroupButton buttonAddToHarmonogram;
        private KryptonContextMenuItem startMenuHarmonogram;
        private KryptonContextMenuItem startMenuCloseProtocol;
        private ButtonSpecAppMenu buttonCloseApplication;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple18;
        private KryptonRibbonGroupButton buttonDefinicje;
        private KryptonRibbonGroupButton buttonPageAktyPrawnie;
        private KryptonRibbonGroupButton buttonGaleria;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator4;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
        private ButtonSpecAny buttonUndo2;
        private KryptonRibbonGroupButton buttonWorning;
        private KryptonContextMenuItem startMenuIportFromPE4;
        private KryptonContextMenu contextMenuStatystyki;
        private KryptonContextMenuItems kryptonContextMenuItems15;
        private KryptonContextMenuItem statystykiProtocol;
        private KryptonContextMenuItem statystykiFaktura;
        public KryptonContextMenuItem startMenuUpdate;
        private KryptonRibbonGroup groupView;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupButton buttonTableConfig;
        private KryptonRibbonGroupButton buttonRowInfo;
        private KryptonContextMenuSeparator kryptonContextMenuSeparator10;
        private KryptonContextMenuItems kryptonContextMenuItems16;
        private KryptonContextMenuItem doubleToEnd;
        private KryptonContextMenuItem doubleManyOnEnd;
        private KryptonContextMenuCheckBox contexDoubleRowAsNewRow;
        private KryptonContextMenuCheckBox contextDoubleRowOnlyEmptyCell;
        private KryptonContextMenuCheckBox kryptonContextMenuCheckBox4;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines4;
        private KryptonRibbonGroupButton buttonUpRow;
        private KryptonRibbonGroupButton buttonDownRow;
        private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator6;
        private System.Windows.Forms.Timer timer1;
        private ToolStripStatusLabel toolStripHarmonogramState;
        private KryptonRibbonGroup groupMPI530;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines5;
        private KryptonRibbonGroupButton buttonSendStructureToMPI530;
        private KryptonRibbonGroupButton buttonPrinStructureOnMPI530;
        private KryptonContextMenu contextMenuNewFile;
        private KryptonContextMenuItems kryptonContextMenuItems17;
        private KryptonContextMenuItem contextMenuNewEmptyFile;
        private KryptonContextMenuItem contextMenuNewFromMeter;
        private KryptonRibbonGroup groupCalc;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple20;
        private KryptonRibbonGroupButton btnMinRowsCount;
        private KryptonContextMenuItems kryptonContextMenuItems18;
        /// <summary>
        /// Menu item whose Click handler is attached in the constructor with buttonImportOld_Click,
        /// not among the designer field settings.
        /// </summary>
        private KryptonContextMenuItem ImportOld;
        private KryptonRibbonGroupButton buttonNormSelection;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple19;
        private KryptonRibbonGroupButton kryptonRibbonGroupButton1;
        private KryptonRibbonGroupButton btnNormy;
        #endregion PL:Komponenty i zmienne formularza / EN: Components and variables of the form

        #region Win32
        /// <summary>
        /// Shell notification call: wEventId says which change happened, and uFlags says how
        /// dwItem1 and dwItem2 are to be read.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHChangeNotify", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern void SHChangeNotify(uint wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

        /// <summary>
        /// Declared with int in place of window handles, so the constructor casts this.Handle to
        /// int and casts the returned previous viewer back to IntPtr.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetClipboardViewer")]
        protected static extern int SetClipboardViewer(int hWndNewViewer);

        /// <summary>
        /// Takes hWndRemove out of the clipboard viewer chain and links hWndNewNext in its place;
        /// it returns whether the removal succeeded.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ChangeClipboardChain", CharSet = CharSet.Auto)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        /// <summary>
        /// General message send that blocks until the target window has handled wMsg; wParam and
        /// lParam depend on the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
        #endregion Win32

        #region PL:Właściwości okna / EN: Window properties
        /// <summary>
        /// Returns the second panel of obszarRoboczy itself, so anything a caller adds to it
        /// appears in the form's working area.
        /// </summary>
        public KryptonPanel MDIPanel
        { get { return obszarRoboczy.Panel2; } }
        #endregion PL:Właściwości okna  / EN: Window properties

        #region PL:Konstruktor, inicjowanie / EN: Constructor, initialize
        //Konstruktor
        public MainFormClass()
        {
            // Creates the designer controls; every field read later in the constructor is expected
            // to be set here.
            InitializeComponent();
            // Takes the first background colour of the ControlLowProfile style in the Normal state
            // from the global palette. The form then matches the active Krypton theme and not the
            // default system colour. The value is assigned only here, at construction.
            BackColor = kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlLowProfile, PaletteState.Normal);
            // Reading this.Handle here forces the window handle to be created inside the
            // constructor, so the form joins the clipboard viewer chain before it is ever shown.
            // SetClipboardViewer returns the handle of the window that was next in the chain; it
            // is kept so this window can be taken out of the chain again without cutting off the
            // viewers after it.
            // Mono on Linux has no user32 clipboard chain (and never sends its messages).
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) nextClipboardViewer = (IntPtr)SetClipboardViewer((int)this.Handle);

            // tworzenie okna definicji
            kontrolkaChild = new classMdiChildUserControl(this);
            // Subscribed right after kontrolkaChild is created, so the handler is in place before
            // any child control is switched in.
            kontrolkaChild.oknoDzieckaChange += kontrolkaChild_oknoDzieckaChange;

            // Runs after kontrolkaChild exists and before ribbon visibility is set. Exceptions are
            // caught inside the method, so a language failure does not stop the constructor;
            // RibbonControlVisible and the ImportOld wiring still run.
            LoadAndSetLangInterface();
            // Called with false as the last ribbon setup step, after the language texts have been
            // applied to the controls.
            RibbonControlVisible(false);
            // Attaches the handler directly to the ImportOld menu item, after the language
            // loading.
            ImportOld.Click += buttonImportOld_Click;
        }

        /// <summary>
        /// Zdarzenie generowane przez klase navigatora(paska po lewej)
        /// </summary>
        /// <param name="oknoDziecka"></param>
        private void kontrolkaChild_oknoDzieckaChange(Type thisControletype, childUserControl oknoDziecka)
        { 
            // Compares exact types, so only controlDefinicje itself checks the button. For
            // example, switching to controlDefinicje sets Checked to true; any other type,
            // including one derived from controlDefinicje, sets it to false.
            buttonDefinicje.Checked = thisControletype == typeof(controlDefinicje); // zaznacza buttona Definicje
        }


        /// <summary>
        /// Runs before base.DestroyHandle while this.Handle is still valid, so the window can still
        /// be named in ChangeClipboardChain. Passing nextClipboardViewer makes the chain skip
        /// straight from this window to its old successor. The Win32NT check matches the
        /// constructor, so no user32 call is made where the window never joined the chain.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) ChangeClipboardChain(this.Handle, nextClipboardViewer);
            base.DestroyHandle();
        }


        //ładuje dostępne cz języki
        private void LoadAndSetLangInterface()
        {
            //generowanie listy języków
            try
            {
                // Fills the language menu for the interface language type and sets LangItem_Click
                // as the click handler of the generated items. If it throws, none of the following
                // steps run.
                langSource.GenerateLangList(langSource.typJezyka.Interfejs, ref interfaceLangList,
                    LangItem_Click);

                // Ustawienie jezyka wyswietlania
                var aktualyJezyk = Program.bazaDanych.userProgramSetting.
                    GetValue(userProgramSettingClass.settingElement.interfaceLang, "PL");
                // aktualyJezyk is the stored interfaceLang setting, or "PL" when none is stored.
                // The same code picks the flag image and becomes the button text. For example, a
                // stored "EN" gives the EN flag and the text "EN"; no stored value gives the PL
                // flag and "PL".
                buttonInterfaceLang.Image = langSource.GetLangFlag(aktualyJezyk);
                buttonInterfaceLang.Text = aktualyJezyk;

                //wczytaj dane dla obrazka z flaga
                interfaceLangHeader.Text = Program.interfaceLang.ReadString(Name, "interfaceLangHeader",
                                                                  "interfaceLangHeader");
                // wczytnie ulnych danych dla ustawień formatki
                Program.interfaceLang.WczytajAutoDlaKontenera(
                    Controls, true, Name);
                // wczytanie globalnie dostępnych wpisow
                Program.interfaceLang.LoadGlobalString(
                    kryptonManager, "Ribbon");

                // Runs after the per-container texts and the global "Ribbon" texts have been
                // loaded, so it is the last text step; it is skipped if any earlier step throws.
                LoadSpecificText();
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends up here and only its message is logged,
                // with the method name in front. Language steps that came after the failing one
                // are left undone, and the exception does not reach the constructor.
                Logger.WriteError("MainFormClass.LoadAndSetLangInterface:" + ex.Message);
                return;
            }

        }

        #endregion PL:Konstruktor, inicjowanie / EN: Constructor, initialize
    }
}
