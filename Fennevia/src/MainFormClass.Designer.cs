using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using Importer;

namespace Fennevia
{
    public partial class MainFormClass : KryptonForm
    {
        /// <summary>
        /// Designer-generated layout; each control's Tag and Text hold the same key, likely
        /// replaced by localized text at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormClass));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripHarmonogramState = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusPogressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.buttonUndo2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.undoListMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.startMenuNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuOpen = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuSave = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuSaveAs = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.ImportOld = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuPrint = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.startMenuPrint_PreviewProtocol = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuPrint_Controls = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuCloseProtocol = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator9 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.startMenuHarmonogram = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.startMenuHelp = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuUpdate = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuRegistration = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuAbout = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.startMenuAboutWelcome = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.startMenuIportFromPE4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.buttonProgramOptions = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.buttonCloseApplication = new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupProtokol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonNewFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.contextMenuNewFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems17 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.contextMenuNewEmptyFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contextMenuNewFromMeter = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.bittonOpenProtokol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonHarmonogram = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple11 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonCloseProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonSave = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonSaveAs = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonKontrolki = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupMainEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonUndo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabDane = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupDataToProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonDataMeter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonSchematic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.btnNormy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupBazaDanych = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPomiarowcy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonFirmy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonMierniki = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple16 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPunktyPomiarowe = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonFusesBase = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonFaktury = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupTexty = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple15 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAktyPrawne = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.contextMenuAktyPrawne = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems14 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.itemAktyPrawneShowFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemAktyPrawneSelectFile = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemAktyPrawneDefault = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.itemAktyPrawneOpenInWord = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.tabProtocolElements = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupdefaultElementProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonShowTableNavigationBar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple18 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonDefinicje = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPageAktyPrawnie = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonGaleria = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple17 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonStatystyki = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.contextMenuStatystyki = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems15 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.statystykiProtocol = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.statystykiFaktura = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.buttonAddToHarmonogram = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonWorning = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupProtocolInObject = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonShowMainObiectBadania = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.galleryTableInProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupGallery();
            this.groupMPI530 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.buttonSendStructureToMPI530 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPrinStructureOnMPI530 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.tabTableProtocolEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupEditPomiar = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple7 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAddNewRow = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.addRowSubMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.buttonAddNewDataRowAfter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonAddNewDataRowBefore = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupTitle = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple9 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple8 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAddTitleBefore = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonAddTitleAfter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupEdit = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple13 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPast = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.contextMenuPast = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.menuPast2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.menuPast3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.showClipboard = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.pastOnlyIfEmpty = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kryptonRibbonGroupTriple12 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonDelete = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCopy = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCut = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupLines4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.buttonUpRow = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonDownRow = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple14 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonDoubleRow = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.contextMenuDobleRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems9 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.doubleRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.doubleMany = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.contexDoubleRowAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.contextDoubleRowOnlyEmptyCell = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kryptonContextMenuSeparator10 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems16 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.doubleToEnd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.doubleManyOnEnd = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.autoFillButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonRemark = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupAutomaticTools = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.autoFingerButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.autoFingerContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.autoFingerHeading = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.contextMenuCheckButtonAutoFinger = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonContextMenuSeparator2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.contextMenuAutofingerOnlyEmpty = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.contextMenuAutoFingerAutoEdit = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kryptonContextMenuSeparator3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.autoSymbolHeading = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.autoSymbolCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.autoSymbolFillButton = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.autoSymbolMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.itemCheckButtonAutoSymbolEnable = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.groupView = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.buttonTableConfig = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonRowInfo = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupCalc = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple20 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.btnMinRowsCount = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.addProtocolList = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuHeading1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.buttonInterfaceLang = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.interfaceLangList = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.interfaceLangHeader = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.ItemsLangMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.obszarRoboczy = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonContextMenuItem3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kryptonContextMenuItem4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuCheckBox2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kryptonContextMenuImageSelect1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuImageSelect();
            this.kryptonContextMenuItems6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuCheckButton1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonContextMenuCheckButton2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonContextMenuCheckButton3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.kryptonRibbonGroupLines2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.kryptonRibbonGroupButton10 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupClusterColorButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterColorButton();
            this.kryptonContextMenuItem8 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuHeading2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems10 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems11 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuHeading3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItem9 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuHeading4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuSeparator7 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kryptonContextMenuItems12 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItems13 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem11 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem12 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuHeading5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuCheckBox4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.kryptonContextMenuItems18 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.buttonNormSelection = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple19 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.kryptonRibbonGroupButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            this.undoListMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel2)).BeginInit();
            this.obszarRoboczy.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Silver;
            // 
            // statusStrip
            // 
            this.statusStrip.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripHarmonogramState,
            this.statusLabel,
            this.statusPogressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 494);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
            this.statusStrip.Size = new System.Drawing.Size(998, 22);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            this.statusStrip.Resize += new System.EventHandler(this.statusStrip_Resize);
            // 
            // toolStripHarmonogramState
            // 
            this.toolStripHarmonogramState.AutoToolTip = true;
            this.toolStripHarmonogramState.Image = ((System.Drawing.Image)(resources.GetObject("toolStripHarmonogramState.Image")));
            this.toolStripHarmonogramState.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripHarmonogramState.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripHarmonogramState.IsLink = true;
            this.toolStripHarmonogramState.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.toolStripHarmonogramState.Name = "toolStripHarmonogramState";
            this.toolStripHarmonogramState.Size = new System.Drawing.Size(983, 17);
            this.toolStripHarmonogramState.Spring = true;
            this.toolStripHarmonogramState.Tag = "toolStripHarmonogramState";
            this.toolStripHarmonogramState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripHarmonogramState.Click += new System.EventHandler(this.toolStripHarmonogramState_Click);
            // 
            // statusLabel
            // 
            this.statusLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(66, 17);
            this.statusLabel.Tag = "statusLabel";
            this.statusLabel.Text = "statusLabel";
            this.statusLabel.Visible = false;
            // 
            // statusPogressBar
            // 
            this.statusPogressBar.Name = "statusPogressBar";
            this.statusPogressBar.Size = new System.Drawing.Size(100, 16);
            this.statusPogressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.statusPogressBar.Visible = false;
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonUndo2});
            this.kryptonRibbon.InDesignHelperMode = true;
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Below;
            this.kryptonRibbon.QATUserChange = false;
            // 
            // 
            // 
            this.kryptonRibbon.RibbonAppButton.AppButtonBaseColorDark = System.Drawing.Color.Fuchsia;
            this.kryptonRibbon.RibbonAppButton.AppButtonBaseColorLight = System.Drawing.Color.Purple;
            this.kryptonRibbon.RibbonAppButton.AppButtonImage = ((System.Drawing.Image)(resources.GetObject("kryptonRibbon.RibbonAppButton.AppButtonImage")));
            this.kryptonRibbon.RibbonAppButton.AppButtonMenuItems.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.startMenuNew,
            this.startMenuOpen,
            this.startMenuSave,
            this.startMenuSaveAs,
            this.ImportOld,
            this.startMenuPrint,
            this.startMenuCloseProtocol,
            this.kryptonContextMenuSeparator9,
            this.startMenuHarmonogram,
            this.kryptonContextMenuSeparator1,
            this.startMenuHelp,
            this.startMenuUpdate,
            this.startMenuRegistration,
            this.startMenuAbout});
            this.kryptonRibbon.RibbonAppButton.AppButtonSpecs.AddRange(new ComponentFactory.Krypton.Ribbon.ButtonSpecAppMenu[] {
            this.buttonProgramOptions,
            this.buttonCloseApplication});
            this.kryptonRibbon.RibbonAppButton.AppButtonText = "buttonStart";
            this.kryptonRibbon.RibbonAppButton.AppButtonToolTipImage = ((System.Drawing.Image)(resources.GetObject("kryptonRibbon.RibbonAppButton.AppButtonToolTipImage")));
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain,
            this.tabDane,
            this.tabProtocolElements,
            this.tabTableProtocolEdit});
            this.kryptonRibbon.SelectedContext = null;
            this.kryptonRibbon.SelectedTab = this.tabProtocolElements;
            this.kryptonRibbon.Size = new System.Drawing.Size(998, 118);
            this.kryptonRibbon.TabIndex = 1;
            this.kryptonRibbon.AppButtonMenuOpening += new System.ComponentModel.CancelEventHandler(this.kryptonRibbon_AppButtonMenuOpening);
            // 
            // buttonUndo2
            // 
            this.buttonUndo2.ContextMenuStrip = this.undoListMenu;
            this.buttonUndo2.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonUndo2.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.Container;
            this.buttonUndo2.Image = ((System.Drawing.Image)(resources.GetObject("buttonUndo2.Image")));
            this.buttonUndo2.ImageStates.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("buttonUndo2.ImageStates.ImageDisabled")));
            this.buttonUndo2.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.InputControl;
            this.buttonUndo2.UniqueName = "D5253D51E868494C56B5EACA3C1D549C";
            this.buttonUndo2.Click += new System.EventHandler(this.buttonUndo2_Click);
            // 
            // undoListMenu
            // 
            this.undoListMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.undoListMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.undoListMenu.Name = "undoListMenu";
            this.undoListMenu.Size = new System.Drawing.Size(181, 26);
            this.undoListMenu.Opening += new System.ComponentModel.CancelEventHandler(this.undoListMenu_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // startMenuNew
            // 
            this.startMenuNew.Image = ((System.Drawing.Image)(resources.GetObject("startMenuNew.Image")));
            this.startMenuNew.Tag = "startMenuNew";
            this.startMenuNew.Text = "startMenuNew";
            this.startMenuNew.Click += new System.EventHandler(this.startMenuNew_Click);
            // 
            // startMenuOpen
            // 
            this.startMenuOpen.Image = ((System.Drawing.Image)(resources.GetObject("startMenuOpen.Image")));
            this.startMenuOpen.Tag = "startMenuOpen";
            this.startMenuOpen.Text = "startMenuOpen";
            this.startMenuOpen.Click += new System.EventHandler(this.startMenuOpen_Click);
            // 
            // startMenuSave
            // 
            this.startMenuSave.Image = ((System.Drawing.Image)(resources.GetObject("startMenuSave.Image")));
            this.startMenuSave.Tag = "startMenuSave";
            this.startMenuSave.Text = "startMenuSave";
            this.startMenuSave.Click += new System.EventHandler(this.startMenuSave_Click);
            // 
            // startMenuSaveAs
            // 
            this.startMenuSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("startMenuSaveAs.Image")));
            this.startMenuSaveAs.Tag = "startMenuSaveAs";
            this.startMenuSaveAs.Text = "startMenuSaveAs";
            this.startMenuSaveAs.Click += new System.EventHandler(this.startMenuSaveAs_Click);
            // 
            // ImportOld
            // 
            this.ImportOld.Image = global::Fennevia.Properties.Resources.Importer3;
            this.ImportOld.Tag = "ImportOld";
            this.ImportOld.Text = "Menu Item";
            // 
            // startMenuPrint
            // 
            this.startMenuPrint.Image = ((System.Drawing.Image)(resources.GetObject("startMenuPrint.Image")));
            this.startMenuPrint.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems5});
            this.startMenuPrint.Tag = "startMenuPrint";
            this.startMenuPrint.Text = "startMenuPrint";
            this.startMenuPrint.Click += new System.EventHandler(this.startMenuPrint_Click);
            // 
            // kryptonContextMenuItems5
            // 
            this.kryptonContextMenuItems5.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.startMenuPrint_PreviewProtocol,
            this.startMenuPrint_Controls});
            // 
            // startMenuPrint_PreviewProtocol
            // 
            this.startMenuPrint_PreviewProtocol.Image = ((System.Drawing.Image)(resources.GetObject("startMenuPrint_PreviewProtocol.Image")));
            this.startMenuPrint_PreviewProtocol.Tag = "startMenuPrint_PreviewProtocol";
            this.startMenuPrint_PreviewProtocol.Text = "startMenuPrint_PreviewProtocol";
            this.startMenuPrint_PreviewProtocol.Click += new System.EventHandler(this.startMenuPrint_PreviewProtocol_Click);
            // 
            // startMenuPrint_Controls
            // 
            this.startMenuPrint_Controls.Image = ((System.Drawing.Image)(resources.GetObject("startMenuPrint_Controls.Image")));
            this.startMenuPrint_Controls.Tag = "startMenuPrint_Controls";
            this.startMenuPrint_Controls.Text = "startMenuPrint_Controls";
            this.startMenuPrint_Controls.Click += new System.EventHandler(this.startMenuPrint_Controls_Click);
            // 
            // startMenuCloseProtocol
            // 
            this.startMenuCloseProtocol.Image = ((System.Drawing.Image)(resources.GetObject("startMenuCloseProtocol.Image")));
            this.startMenuCloseProtocol.Tag = "startMenuCloseProtocol";
            this.startMenuCloseProtocol.Text = "startMenuCloseProtocol";
            this.startMenuCloseProtocol.Click += new System.EventHandler(this.startMenuCloseProtocol_Click);
            // 
            // startMenuHarmonogram
            // 
            this.startMenuHarmonogram.Image = ((System.Drawing.Image)(resources.GetObject("startMenuHarmonogram.Image")));
            this.startMenuHarmonogram.Tag = "startMenuHarmonogram";
            this.startMenuHarmonogram.Text = "startMenuHarmonogram";
            this.startMenuHarmonogram.Click += new System.EventHandler(this.startMenuHarmonogram_Click);
            // 
            // startMenuHelp
            // 
            this.startMenuHelp.Image = ((System.Drawing.Image)(resources.GetObject("startMenuHelp.Image")));
            this.startMenuHelp.Tag = "startMenuHelp";
            this.startMenuHelp.Text = "startMenuHelp";
            this.startMenuHelp.Click += new System.EventHandler(this.startMenuHelp_Click);
            // 
            // startMenuUpdate
            // 
            this.startMenuUpdate.Image = ((System.Drawing.Image)(resources.GetObject("startMenuUpdate.Image")));
            this.startMenuUpdate.Tag = "startMenuUpdate";
            this.startMenuUpdate.Text = "startMenuUpdate";
            this.startMenuUpdate.Click += new System.EventHandler(this.startMenuUpdate_Click);
            // 
            // startMenuRegistration
            // 
            this.startMenuRegistration.Image = ((System.Drawing.Image)(resources.GetObject("startMenuRegistration.Image")));
            this.startMenuRegistration.Tag = "startMenuRegistration";
            this.startMenuRegistration.Text = "startMenuRegistration";
            this.startMenuRegistration.Click += new System.EventHandler(this.startMenuRegistration_Click);
            // 
            // startMenuAbout
            // 
            this.startMenuAbout.Image = ((System.Drawing.Image)(resources.GetObject("startMenuAbout.Image")));
            this.startMenuAbout.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems4});
            this.startMenuAbout.SplitSubMenu = true;
            this.startMenuAbout.Tag = "startMenuAbout";
            this.startMenuAbout.Text = "startMenuAbout";
            this.startMenuAbout.Click += new System.EventHandler(this.startMenuAbout_Click);
            // 
            // kryptonContextMenuItems4
            // 
            this.kryptonContextMenuItems4.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.startMenuAboutWelcome,
            this.startMenuIportFromPE4});
            // 
            // startMenuAboutWelcome
            // 
            this.startMenuAboutWelcome.AutoClose = false;
            this.startMenuAboutWelcome.Image = ((System.Drawing.Image)(resources.GetObject("startMenuAboutWelcome.Image")));
            this.startMenuAboutWelcome.LargeKryptonCommandImage = true;
            this.startMenuAboutWelcome.Tag = "startMenuAboutWelcome";
            this.startMenuAboutWelcome.Text = "startMenuAboutWelcome";
            this.startMenuAboutWelcome.Click += new System.EventHandler(this.startMenuAboutWelcome_Click);
            // 
            // startMenuIportFromPE4
            // 
            this.startMenuIportFromPE4.Image = ((System.Drawing.Image)(resources.GetObject("startMenuIportFromPE4.Image")));
            this.startMenuIportFromPE4.Tag = "startMenuIportFromPE4";
            this.startMenuIportFromPE4.Text = "startMenuIportFromPE4";
            this.startMenuIportFromPE4.Visible = false;
            this.startMenuIportFromPE4.Click += new System.EventHandler(this.startMenuIportFromPE4_Click);
            // 
            // buttonProgramOptions
            // 
            this.buttonProgramOptions.Image = ((System.Drawing.Image)(resources.GetObject("buttonProgramOptions.Image")));
            this.buttonProgramOptions.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonProgramOptions.Text = "Options";
            this.buttonProgramOptions.UniqueName = "buttonProgramOptions";
            this.buttonProgramOptions.Click += new System.EventHandler(this.buttonProgramOptions_Click);
            // 
            // buttonCloseApplication
            // 
            this.buttonCloseApplication.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.InputControl;
            this.buttonCloseApplication.Tag = "buttonCloseApplication";
            this.buttonCloseApplication.Text = "buttonCloseApplication";
            this.buttonCloseApplication.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.Close;
            this.buttonCloseApplication.UniqueName = "buttonCloseApplication";
            this.buttonCloseApplication.Click += new System.EventHandler(this.buttonCloseApplication_Click);
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupProtokol,
            this.groupMainEdit});
            this.tabMain.KeyTip = "M";
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupProtokol
            // 
            this.groupProtokol.AllowCollapsed = false;
            this.groupProtokol.DialogBoxLauncher = false;
            this.groupProtokol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple11,
            this.kryptonRibbonGroupSeparator3,
            this.kryptonRibbonGroupTriple10});
            this.groupProtokol.Tag = "groupProtokol";
            this.groupProtokol.TextLine1 = "groupProtokol";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonNewFile,
            this.bittonOpenProtokol,
            this.buttonHarmonogram});
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonNewFile
            // 
            this.buttonNewFile.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonNewFile.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonNewFile.ImageLarge")));
            this.buttonNewFile.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonNewFile.ImageSmall")));
            this.buttonNewFile.KryptonContextMenu = this.contextMenuNewFile;
            this.buttonNewFile.Tag = "buttonNewFile";
            this.buttonNewFile.TextLine1 = "buttonNewFile";
            this.buttonNewFile.Click += new System.EventHandler(this.buttonNewFile_Click);
            // 
            // contextMenuNewFile
            // 
            this.contextMenuNewFile.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems17});
            // 
            // kryptonContextMenuItems17
            // 
            this.kryptonContextMenuItems17.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuNewEmptyFile,
            this.contextMenuNewFromMeter});
            // 
            // contextMenuNewEmptyFile
            // 
            this.contextMenuNewEmptyFile.Tag = "contextMenuNewEmptyFile";
            this.contextMenuNewEmptyFile.Text = "contextMenuNewEmptyFile";
            // 
            // contextMenuNewFromMeter
            // 
            this.contextMenuNewFromMeter.Tag = "contextMenuNewFromMeter";
            this.contextMenuNewFromMeter.Text = "contextMenuNewFromMeter";
            // 
            // bittonOpenProtokol
            // 
            this.bittonOpenProtokol.ImageLarge = ((System.Drawing.Image)(resources.GetObject("bittonOpenProtokol.ImageLarge")));
            this.bittonOpenProtokol.ImageSmall = ((System.Drawing.Image)(resources.GetObject("bittonOpenProtokol.ImageSmall")));
            this.bittonOpenProtokol.Tag = "bittonOpenProtokol";
            this.bittonOpenProtokol.TextLine1 = "bittonOpenProtokol";
            this.bittonOpenProtokol.Click += new System.EventHandler(this.bittonOpenProtokol_Click);
            // 
            // buttonHarmonogram
            // 
            this.buttonHarmonogram.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonHarmonogram.ImageLarge")));
            this.buttonHarmonogram.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonHarmonogram.ImageSmall")));
            this.buttonHarmonogram.Tag = "buttonHarmonogram";
            this.buttonHarmonogram.TextLine1 = "buttonHarmonogram";
            this.buttonHarmonogram.Click += new System.EventHandler(this.buttonHarmonogram_Click);
            // 
            // kryptonRibbonGroupTriple11
            // 
            this.kryptonRibbonGroupTriple11.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonCloseProtocol,
            this.buttonSave,
            this.buttonSaveAs});
            this.kryptonRibbonGroupTriple11.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonCloseProtocol
            // 
            this.buttonCloseProtocol.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonCloseProtocol.ImageLarge")));
            this.buttonCloseProtocol.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonCloseProtocol.ImageSmall")));
            this.buttonCloseProtocol.Tag = "buttonCloseProtocol";
            this.buttonCloseProtocol.TextLine1 = "buttonCloseProtocol";
            this.buttonCloseProtocol.Click += new System.EventHandler(this.buttonCloseProtocol_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSave.ImageLarge")));
            this.buttonSave.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSave.ImageSmall")));
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.TextLine1 = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSaveAs.ImageLarge")));
            this.buttonSaveAs.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSaveAs.ImageSmall")));
            this.buttonSaveAs.Tag = "buttonSaveAs";
            this.buttonSaveAs.TextLine1 = "buttonSaveAs";
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // kryptonRibbonGroupTriple10
            // 
            this.kryptonRibbonGroupTriple10.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPrint,
            this.buttonKontrolki});
            // 
            // buttonPrint
            // 
            this.buttonPrint.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageLarge")));
            this.buttonPrint.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageSmall")));
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonKontrolki
            // 
            this.buttonKontrolki.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonKontrolki.ImageLarge")));
            this.buttonKontrolki.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonKontrolki.ImageSmall")));
            this.buttonKontrolki.Tag = "buttonKontrolki";
            this.buttonKontrolki.TextLine1 = "buttonKontrolki";
            this.buttonKontrolki.Click += new System.EventHandler(this.buttonKontrolki_Click);
            // 
            // groupMainEdit
            // 
            this.groupMainEdit.DialogBoxLauncher = false;
            this.groupMainEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4});
            this.groupMainEdit.Tag = "groupMainEdit";
            this.groupMainEdit.TextLine1 = "groupMainEdit";
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonUndo});
            this.kryptonRibbonGroupTriple4.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;
            // 
            // buttonUndo
            // 
            this.buttonUndo.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonUndo.ContextMenuStrip = this.undoListMenu;
            this.buttonUndo.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonUndo.ImageLarge")));
            this.buttonUndo.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonUndo.ImageSmall")));
            this.buttonUndo.KeyTip = "CTRL+Z";
            this.buttonUndo.Tag = "buttonUndo";
            this.buttonUndo.TextLine1 = "buttonUndo";
            this.buttonUndo.Click += new System.EventHandler(this.buttonUndo_Click);
            this.buttonUndo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.buttonUndo_PropertyChanged);
            // 
            // tabDane
            // 
            this.tabDane.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupDataToProtocol,
            this.groupBazaDanych,
            this.groupTexty});
            this.tabDane.KeyTip = "D";
            this.tabDane.Tag = "tabDane";
            this.tabDane.Text = "tabDane";
            // 
            // groupDataToProtocol
            // 
            this.groupDataToProtocol.DialogBoxLauncher = false;
            this.groupDataToProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupDataToProtocol.Tag = "groupDataToProtocol";
            this.groupDataToProtocol.TextLine1 = "groupDataToProtocol";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDataMeter,
            this.buttonSchematic,
            this.btnNormy});
            // 
            // buttonDataMeter
            // 
            this.buttonDataMeter.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonDataMeter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDataMeter.ImageLarge")));
            this.buttonDataMeter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDataMeter.ImageSmall")));
            this.buttonDataMeter.Tag = "buttonDataMeter";
            this.buttonDataMeter.TextLine1 = "buttonDataMeter";
            this.buttonDataMeter.Click += new System.EventHandler(this.buttonDataMeter_Click);
            // 
            // buttonSchematic
            // 
            this.buttonSchematic.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonSchematic.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSchematic.ImageLarge")));
            this.buttonSchematic.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSchematic.ImageSmall")));
            this.buttonSchematic.Tag = "buttonSchematic";
            this.buttonSchematic.TextLine1 = "buttonSchematic";
            this.buttonSchematic.Click += new System.EventHandler(this.buttonSchematic_Click);
            // 
            // btnNormy
            // 
            this.btnNormy.ImageLarge = ((System.Drawing.Image)(resources.GetObject("btnNormy.ImageLarge")));
            this.btnNormy.ImageSmall = ((System.Drawing.Image)(resources.GetObject("btnNormy.ImageSmall")));
            this.btnNormy.Tag = "btnNormy";
            this.btnNormy.Click += new System.EventHandler(this.btnNormy_Click);
            // 
            // groupBazaDanych
            // 
            this.groupBazaDanych.DialogBoxLauncher = false;
            this.groupBazaDanych.Image = ((System.Drawing.Image)(resources.GetObject("groupBazaDanych.Image")));
            this.groupBazaDanych.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupTriple16});
            this.groupBazaDanych.Tag = "groupBazaDanych";
            this.groupBazaDanych.TextLine1 = "groupBazaDanych";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPomiarowcy,
            this.buttonFirmy,
            this.buttonMierniki});
            this.kryptonRibbonGroupTriple3.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonPomiarowcy
            // 
            this.buttonPomiarowcy.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPomiarowcy.ImageLarge")));
            this.buttonPomiarowcy.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPomiarowcy.ImageSmall")));
            this.buttonPomiarowcy.Tag = "buttonPomiarowcy";
            this.buttonPomiarowcy.TextLine1 = "buttonPomiarowcy";
            this.buttonPomiarowcy.Click += new System.EventHandler(this.buttonPomiarowcy_Click);
            // 
            // buttonFirmy
            // 
            this.buttonFirmy.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonFirmy.ImageLarge")));
            this.buttonFirmy.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFirmy.ImageSmall")));
            this.buttonFirmy.Tag = "buttonFirmy";
            this.buttonFirmy.TextLine1 = "buttonFirmy";
            this.buttonFirmy.Click += new System.EventHandler(this.buttonFirmy_Click);
            // 
            // buttonMierniki
            // 
            this.buttonMierniki.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonMierniki.ImageLarge")));
            this.buttonMierniki.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonMierniki.ImageSmall")));
            this.buttonMierniki.Tag = "buttonMierniki";
            this.buttonMierniki.TextLine1 = "buttonMierniki";
            this.buttonMierniki.Click += new System.EventHandler(this.buttonMierniki_Click);
            // 
            // kryptonRibbonGroupTriple16
            // 
            this.kryptonRibbonGroupTriple16.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPunktyPomiarowe,
            this.buttonFusesBase,
            this.buttonFaktury});
            // 
            // buttonPunktyPomiarowe
            // 
            this.buttonPunktyPomiarowe.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPunktyPomiarowe.ImageLarge")));
            this.buttonPunktyPomiarowe.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPunktyPomiarowe.ImageSmall")));
            this.buttonPunktyPomiarowe.Tag = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.TextLine1 = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.Click += new System.EventHandler(this.buttonPunktyPomiarowe_Click);
            // 
            // buttonFusesBase
            // 
            this.buttonFusesBase.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonFusesBase.ImageLarge")));
            this.buttonFusesBase.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFusesBase.ImageSmall")));
            this.buttonFusesBase.Tag = "buttonFusesBase";
            this.buttonFusesBase.TextLine1 = "buttonFusesBase";
            this.buttonFusesBase.Visible = false;
            this.buttonFusesBase.Click += new System.EventHandler(this.buttonFusesBase_Click);
            // 
            // buttonFaktury
            // 
            this.buttonFaktury.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonFaktury.ImageLarge")));
            this.buttonFaktury.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonFaktury.ImageSmall")));
            this.buttonFaktury.Tag = "buttonFaktury";
            this.buttonFaktury.TextLine1 = "buttonFaktury";
            this.buttonFaktury.Visible = false;
            this.buttonFaktury.Click += new System.EventHandler(this.buttonFaktury_Click);
            // 
            // groupTexty
            // 
            this.groupTexty.DialogBoxLauncher = false;
            this.groupTexty.Image = ((System.Drawing.Image)(resources.GetObject("groupTexty.Image")));
            this.groupTexty.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple15});
            this.groupTexty.Tag = "groupTexty";
            this.groupTexty.TextLine1 = "groupTexty";
            // 
            // kryptonRibbonGroupTriple15
            // 
            this.kryptonRibbonGroupTriple15.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAktyPrawne});
            // 
            // buttonAktyPrawne
            // 
            this.buttonAktyPrawne.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAktyPrawne.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAktyPrawne.ImageLarge")));
            this.buttonAktyPrawne.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAktyPrawne.ImageSmall")));
            this.buttonAktyPrawne.KryptonContextMenu = this.contextMenuAktyPrawne;
            this.buttonAktyPrawne.Tag = "buttonAktyPrawne";
            this.buttonAktyPrawne.TextLine1 = "buttonAktyPrawne";
            this.buttonAktyPrawne.Click += new System.EventHandler(this.buttonAktyPrawne_Click);
            // 
            // contextMenuAktyPrawne
            // 
            this.contextMenuAktyPrawne.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems14});
            this.contextMenuAktyPrawne.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuAktyPrawne_Opening);
            // 
            // kryptonContextMenuItems14
            // 
            this.kryptonContextMenuItems14.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemAktyPrawneShowFile,
            this.itemAktyPrawneSelectFile,
            this.itemAktyPrawneDefault,
            this.kryptonContextMenuSeparator8,
            this.itemAktyPrawneOpenInWord});
            // 
            // itemAktyPrawneShowFile
            // 
            this.itemAktyPrawneShowFile.Image = ((System.Drawing.Image)(resources.GetObject("itemAktyPrawneShowFile.Image")));
            this.itemAktyPrawneShowFile.Tag = "itemAktyPrawneShowFile";
            this.itemAktyPrawneShowFile.Text = "itemAktyPrawneShowFile";
            this.itemAktyPrawneShowFile.Click += new System.EventHandler(this.itemAktyPrawneShowFile_Click);
            // 
            // itemAktyPrawneSelectFile
            // 
            this.itemAktyPrawneSelectFile.Image = ((System.Drawing.Image)(resources.GetObject("itemAktyPrawneSelectFile.Image")));
            this.itemAktyPrawneSelectFile.Tag = "itemAktyPrawneSelectFile";
            this.itemAktyPrawneSelectFile.Text = "itemAktyPrawneSelectFile";
            this.itemAktyPrawneSelectFile.Click += new System.EventHandler(this.itemAktyPrawneSelectFile_Click);
            // 
            // itemAktyPrawneDefault
            // 
            this.itemAktyPrawneDefault.Image = ((System.Drawing.Image)(resources.GetObject("itemAktyPrawneDefault.Image")));
            this.itemAktyPrawneDefault.Tag = "itemAktyPrawneDefault";
            this.itemAktyPrawneDefault.Text = "itemAktyPrawneDefault";
            this.itemAktyPrawneDefault.Click += new System.EventHandler(this.itemAktyPrawneDefault_Click);
            // 
            // itemAktyPrawneOpenInWord
            // 
            this.itemAktyPrawneOpenInWord.Image = ((System.Drawing.Image)(resources.GetObject("itemAktyPrawneOpenInWord.Image")));
            this.itemAktyPrawneOpenInWord.Tag = "itemAktyPrawneOpenInWord";
            this.itemAktyPrawneOpenInWord.Text = "itemAktyPrawneOpenInWord";
            this.itemAktyPrawneOpenInWord.Click += new System.EventHandler(this.itemAktyPrawneOpenInWord_Click);
            // 
            // tabProtocolElements
            // 
            this.tabProtocolElements.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupdefaultElementProtocol,
            this.groupProtocolInObject,
            this.groupMPI530});
            this.tabProtocolElements.KeyTip = "P";
            this.tabProtocolElements.Tag = "tabProtocolElements";
            this.tabProtocolElements.Text = "tabProtocolElements";
            // 
            // groupdefaultElementProtocol
            // 
            this.groupdefaultElementProtocol.DialogBoxLauncher = false;
            this.groupdefaultElementProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5,
            this.kryptonRibbonGroupSeparator4,
            this.kryptonRibbonGroupTriple18,
            this.kryptonRibbonGroupSeparator5,
            this.kryptonRibbonGroupTriple17});
            this.groupdefaultElementProtocol.Tag = "groupdefaultElementProtocol";
            this.groupdefaultElementProtocol.TextLine1 = "groupdefaultElementProtocol";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonShowTableNavigationBar});
            // 
            // buttonShowTableNavigationBar
            // 
            this.buttonShowTableNavigationBar.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonShowTableNavigationBar.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonShowTableNavigationBar.ImageLarge")));
            this.buttonShowTableNavigationBar.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonShowTableNavigationBar.ImageSmall")));
            this.buttonShowTableNavigationBar.Tag = "buttonShowTableNavigationBar";
            this.buttonShowTableNavigationBar.TextLine1 = "buttonShowTableNavigationBar";
            this.buttonShowTableNavigationBar.Click += new System.EventHandler(this.buttonShowTableNavigationBar_Click);
            // 
            // kryptonRibbonGroupTriple18
            // 
            this.kryptonRibbonGroupTriple18.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDefinicje,
            this.buttonPageAktyPrawnie,
            this.buttonGaleria});
            // 
            // buttonDefinicje
            // 
            this.buttonDefinicje.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonDefinicje.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDefinicje.ImageLarge")));
            this.buttonDefinicje.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDefinicje.ImageSmall")));
            this.buttonDefinicje.Tag = "buttonDefinicje";
            this.buttonDefinicje.TextLine1 = "buttonDefinicje";
            this.buttonDefinicje.Visible = false;
            this.buttonDefinicje.Click += new System.EventHandler(this.buttonDefinicje_Click);
            // 
            // buttonPageAktyPrawnie
            // 
            this.buttonPageAktyPrawnie.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPageAktyPrawnie.ImageLarge")));
            this.buttonPageAktyPrawnie.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPageAktyPrawnie.ImageSmall")));
            this.buttonPageAktyPrawnie.Tag = "buttonPageAktyPrawnie";
            this.buttonPageAktyPrawnie.TextLine1 = "buttonPageAktyPrawnie";
            this.buttonPageAktyPrawnie.Click += new System.EventHandler(this.buttonPageAktyPrawnie_Click);
            // 
            // buttonGaleria
            // 
            this.buttonGaleria.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonGaleria.ImageLarge")));
            this.buttonGaleria.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonGaleria.ImageSmall")));
            this.buttonGaleria.Tag = "buttonGaleria";
            this.buttonGaleria.TextLine1 = "buttonGaleria";
            this.buttonGaleria.Click += new System.EventHandler(this.buttonGaleria_Click);
            // 
            // kryptonRibbonGroupTriple17
            // 
            this.kryptonRibbonGroupTriple17.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonStatystyki,
            this.buttonAddToHarmonogram,
            this.buttonWorning});
            // 
            // buttonStatystyki
            // 
            this.buttonStatystyki.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonStatystyki.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonStatystyki.ImageLarge")));
            this.buttonStatystyki.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonStatystyki.ImageSmall")));
            this.buttonStatystyki.KryptonContextMenu = this.contextMenuStatystyki;
            this.buttonStatystyki.Tag = "buttonStatystyki";
            this.buttonStatystyki.TextLine1 = "buttonStatystyki";
            this.buttonStatystyki.Click += new System.EventHandler(this.buttonStatystyki_Click_1);
            // 
            // contextMenuStatystyki
            // 
            this.contextMenuStatystyki.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems15});
            this.contextMenuStatystyki.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStatystyki_Opening);
            // 
            // kryptonContextMenuItems15
            // 
            this.kryptonContextMenuItems15.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.statystykiProtocol,
            this.statystykiFaktura});
            // 
            // statystykiProtocol
            // 
            this.statystykiProtocol.Image = ((System.Drawing.Image)(resources.GetObject("statystykiProtocol.Image")));
            this.statystykiProtocol.Tag = "statystykiProtocol";
            this.statystykiProtocol.Text = "statystykiProtocol";
            this.statystykiProtocol.Click += new System.EventHandler(this.statystykiProtocol_Click);
            // 
            // statystykiFaktura
            // 
            this.statystykiFaktura.Image = ((System.Drawing.Image)(resources.GetObject("statystykiFaktura.Image")));
            this.statystykiFaktura.Tag = "statystykiFaktura";
            this.statystykiFaktura.Text = "statystykiFaktura";
            this.statystykiFaktura.Click += new System.EventHandler(this.buttonStatystyki_Click_1);
            // 
            // buttonAddToHarmonogram
            // 
            this.buttonAddToHarmonogram.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddToHarmonogram.ImageLarge")));
            this.buttonAddToHarmonogram.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddToHarmonogram.ImageSmall")));
            this.buttonAddToHarmonogram.Tag = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.TextLine1 = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Click += new System.EventHandler(this.buttonAddToHarmonogram_Click);
            // 
            // buttonWorning
            // 
            this.buttonWorning.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonWorning.ImageLarge")));
            this.buttonWorning.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonWorning.ImageSmall")));
            this.buttonWorning.Tag = "buttonWorning";
            this.buttonWorning.TextLine1 = "buttonWorning";
            this.buttonWorning.Click += new System.EventHandler(this.buttonWorning_Click);
            // 
            // groupProtocolInObject
            // 
            this.groupProtocolInObject.DialogBoxLauncher = false;
            this.groupProtocolInObject.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple6,
            this.galleryTableInProtocol});
            this.groupProtocolInObject.Tag = "groupProtocolInObject";
            this.groupProtocolInObject.TextLine1 = "groupProtocolInObject";
            this.groupProtocolInObject.Visible = false;
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonShowMainObiectBadania});
            // 
            // buttonShowMainObiectBadania
            // 
            this.buttonShowMainObiectBadania.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonShowMainObiectBadania.ImageLarge")));
            this.buttonShowMainObiectBadania.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonShowMainObiectBadania.ImageSmall")));
            this.buttonShowMainObiectBadania.Tag = "buttonShowMainObiectBadania";
            this.buttonShowMainObiectBadania.TextLine1 = "buttonShowMainObiectBadania";
            this.buttonShowMainObiectBadania.Click += new System.EventHandler(this.buttonShowMainObiectBadania_Click);
            // 
            // galleryTableInProtocol
            // 
            this.galleryTableInProtocol.ImageList = null;
            this.galleryTableInProtocol.LargeItemCount = 4;
            this.galleryTableInProtocol.MediumItemCount = 1;
            this.galleryTableInProtocol.ImageListChanged += new System.EventHandler(this.galleryTableInProtocol_ImageListChanged);
            this.galleryTableInProtocol.SelectedIndexChanged += new System.EventHandler(this.galleryTableInProtocol_SelectedIndexChanged);
            // 
            // groupMPI530
            // 
            this.groupMPI530.DialogBoxLauncher = false;
            this.groupMPI530.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines5});
            this.groupMPI530.Tag = "groupMPI530";
            this.groupMPI530.TextLine1 = "groupMPI530";
            // 
            // kryptonRibbonGroupLines5
            // 
            this.kryptonRibbonGroupLines5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSendStructureToMPI530,
            this.buttonPrinStructureOnMPI530});
            // 
            // buttonSendStructureToMPI530
            // 
            this.buttonSendStructureToMPI530.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSendStructureToMPI530.ImageLarge")));
            this.buttonSendStructureToMPI530.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSendStructureToMPI530.ImageSmall")));
            this.buttonSendStructureToMPI530.Tag = "buttonSendStructureToMPI530";
            this.buttonSendStructureToMPI530.TextLine1 = "buttonSendStructureToMPI530";
            this.buttonSendStructureToMPI530.Click += new System.EventHandler(this.buttonSendStructureToMPI530_Click);
            // 
            // buttonPrinStructureOnMPI530
            // 
            this.buttonPrinStructureOnMPI530.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPrinStructureOnMPI530.ImageLarge")));
            this.buttonPrinStructureOnMPI530.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPrinStructureOnMPI530.ImageSmall")));
            this.buttonPrinStructureOnMPI530.Tag = "buttonPrinStructureOnMPI530";
            this.buttonPrinStructureOnMPI530.TextLine1 = "buttonPrinStructureOnMPI530";
            this.buttonPrinStructureOnMPI530.Click += new System.EventHandler(this.buttonPrinStructureOnMPI530_Click);
            // 
            // tabTableProtocolEdit
            // 
            this.tabTableProtocolEdit.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupEditPomiar,
            this.groupTitle,
            this.groupEdit,
            this.groupAutomaticTools,
            this.groupView,
            this.groupCalc});
            this.tabTableProtocolEdit.KeyTip = "E";
            this.tabTableProtocolEdit.Tag = "tabTableProtocolEdit";
            this.tabTableProtocolEdit.Text = "tabTableProtocolEdit";
            // 
            // groupEditPomiar
            // 
            this.groupEditPomiar.DialogBoxLauncher = false;
            this.groupEditPomiar.Image = ((System.Drawing.Image)(resources.GetObject("groupEditPomiar.Image")));
            this.groupEditPomiar.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple7});
            this.groupEditPomiar.Tag = "groupEditPomiar";
            this.groupEditPomiar.TextLine1 = "groupEditPomiar";
            // 
            // kryptonRibbonGroupTriple7
            // 
            this.kryptonRibbonGroupTriple7.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddNewRow,
            this.buttonAddNewDataRowAfter,
            this.buttonAddNewDataRowBefore});
            // 
            // buttonAddNewRow
            // 
            this.buttonAddNewRow.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewRow.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddNewRow.ImageLarge")));
            this.buttonAddNewRow.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddNewRow.ImageSmall")));
            this.buttonAddNewRow.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewRow.Tag = "buttonAddNewRow";
            this.buttonAddNewRow.TextLine1 = "buttonAddNewRow";
            this.buttonAddNewRow.Click += new System.EventHandler(this.AddNewRow_Click);
            // 
            // addRowSubMenu
            // 
            this.addRowSubMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            this.addRowSubMenu.Opening += new System.ComponentModel.CancelEventHandler(this.addRowSubMenu_Opening);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem6});
            // 
            // kryptonContextMenuItem6
            // 
            this.kryptonContextMenuItem6.Text = "Menu Item";
            // 
            // buttonAddNewDataRowAfter
            // 
            this.buttonAddNewDataRowAfter.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewDataRowAfter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddNewDataRowAfter.ImageLarge")));
            this.buttonAddNewDataRowAfter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddNewDataRowAfter.ImageSmall")));
            this.buttonAddNewDataRowAfter.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewDataRowAfter.Tag = "buttonAddNewDataRowAfter";
            this.buttonAddNewDataRowAfter.TextLine1 = "buttonAddNewDataRowAfter";
            this.buttonAddNewDataRowAfter.Click += new System.EventHandler(this.AddNewRowAfter_Click);
            // 
            // buttonAddNewDataRowBefore
            // 
            this.buttonAddNewDataRowBefore.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonAddNewDataRowBefore.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddNewDataRowBefore.ImageLarge")));
            this.buttonAddNewDataRowBefore.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddNewDataRowBefore.ImageSmall")));
            this.buttonAddNewDataRowBefore.KryptonContextMenu = this.addRowSubMenu;
            this.buttonAddNewDataRowBefore.Tag = "buttonAddNewDataRowBefore";
            this.buttonAddNewDataRowBefore.TextLine1 = "buttonAddNewDataRowBefore";
            this.buttonAddNewDataRowBefore.Click += new System.EventHandler(this.AddNewRowBefore_Click);
            // 
            // groupTitle
            // 
            this.groupTitle.DialogBoxLauncher = false;
            this.groupTitle.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple9,
            this.kryptonRibbonGroupTriple8});
            this.groupTitle.Tag = "groupTitle";
            this.groupTitle.TextLine1 = "groupTitle";
            this.groupTitle.Visible = false;
            // 
            // kryptonRibbonGroupTriple9
            // 
            this.kryptonRibbonGroupTriple9.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton8});
            this.kryptonRibbonGroupTriple9.Visible = false;
            // 
            // kryptonRibbonGroupButton8
            // 
            this.kryptonRibbonGroupButton8.ImageLarge = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton8.ImageLarge")));
            this.kryptonRibbonGroupButton8.ImageSmall = ((System.Drawing.Image)(resources.GetObject("kryptonRibbonGroupButton8.ImageSmall")));
            this.kryptonRibbonGroupButton8.Tag = "buttonAddTitleOnEnd";
            this.kryptonRibbonGroupButton8.TextLine1 = "buttonAddTitleOnEnd";
            this.kryptonRibbonGroupButton8.Click += new System.EventHandler(this.buttonAddTitleOnEnd_Click);
            // 
            // kryptonRibbonGroupTriple8
            // 
            this.kryptonRibbonGroupTriple8.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAddTitleBefore,
            this.buttonAddTitleAfter});
            this.kryptonRibbonGroupTriple8.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            this.kryptonRibbonGroupTriple8.Visible = false;
            // 
            // buttonAddTitleBefore
            // 
            this.buttonAddTitleBefore.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddTitleBefore.ImageLarge")));
            this.buttonAddTitleBefore.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddTitleBefore.ImageSmall")));
            this.buttonAddTitleBefore.Tag = "buttonAddTitleBefore";
            this.buttonAddTitleBefore.TextLine1 = "buttonAddTitleBefore";
            this.buttonAddTitleBefore.Click += new System.EventHandler(this.buttonAddTitleBefore_Click);
            // 
            // buttonAddTitleAfter
            // 
            this.buttonAddTitleAfter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAddTitleAfter.ImageLarge")));
            this.buttonAddTitleAfter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAddTitleAfter.ImageSmall")));
            this.buttonAddTitleAfter.Tag = "buttonAddTitleAfter";
            this.buttonAddTitleAfter.TextLine1 = "buttonAddTitleAfter";
            this.buttonAddTitleAfter.Click += new System.EventHandler(this.buttonAddTitleAfter_Click);
            // 
            // groupEdit
            // 
            this.groupEdit.DialogBoxLauncher = false;
            this.groupEdit.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple13,
            this.kryptonRibbonGroupTriple12,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupLines4,
            this.kryptonRibbonGroupSeparator6,
            this.kryptonRibbonGroupTriple14});
            this.groupEdit.Tag = "groupEdit";
            this.groupEdit.TextLine1 = "groupEdit";
            // 
            // kryptonRibbonGroupTriple13
            // 
            this.kryptonRibbonGroupTriple13.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPast});
            // 
            // buttonPast
            // 
            this.buttonPast.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonPast.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPast.ImageLarge")));
            this.buttonPast.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPast.ImageSmall")));
            this.buttonPast.KryptonContextMenu = this.contextMenuPast;
            this.buttonPast.Tag = "buttonPast";
            this.buttonPast.TextLine1 = "buttonPast";
            this.buttonPast.Click += new System.EventHandler(this.buttonPast_Click);
            // 
            // contextMenuPast
            // 
            this.contextMenuPast.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems7,
            this.kryptonContextMenuSeparator5,
            this.kryptonContextMenuItems8,
            this.kryptonContextMenuSeparator4,
            this.pastOnlyIfEmpty});
            this.contextMenuPast.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuPast_Opening);
            // 
            // kryptonContextMenuItems7
            // 
            this.kryptonContextMenuItems7.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.menuPast2,
            this.menuPast3});
            // 
            // menuPast2
            // 
            this.menuPast2.Image = ((System.Drawing.Image)(resources.GetObject("menuPast2.Image")));
            this.menuPast2.Tag = "menuPast2";
            this.menuPast2.Text = "menuPast2";
            this.menuPast2.Click += new System.EventHandler(this.past2_Click);
            // 
            // menuPast3
            // 
            this.menuPast3.Image = ((System.Drawing.Image)(resources.GetObject("menuPast3.Image")));
            this.menuPast3.Tag = "menuPast3";
            this.menuPast3.Text = "menuPast3";
            this.menuPast3.Click += new System.EventHandler(this.past3_Click);
            // 
            // kryptonContextMenuItems8
            // 
            this.kryptonContextMenuItems8.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.showClipboard});
            this.kryptonContextMenuItems8.Visible = false;
            // 
            // showClipboard
            // 
            this.showClipboard.Image = ((System.Drawing.Image)(resources.GetObject("showClipboard.Image")));
            this.showClipboard.Tag = "showClipboard";
            this.showClipboard.Text = "showClipboard";
            // 
            // pastOnlyIfEmpty
            // 
            this.pastOnlyIfEmpty.ExtraText = "";
            this.pastOnlyIfEmpty.Tag = "pastOnlyIfEmpty";
            this.pastOnlyIfEmpty.Text = "pastOnlyIfEmpty";
            this.pastOnlyIfEmpty.CheckedChanged += new System.EventHandler(this.pastOnlyIfEmpty_CheckedChanged);
            // 
            // kryptonRibbonGroupTriple12
            // 
            this.kryptonRibbonGroupTriple12.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDelete,
            this.buttonCopy,
            this.buttonCut});
            this.kryptonRibbonGroupTriple12.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Enabled = false;
            this.buttonDelete.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDelete.ImageLarge")));
            this.buttonDelete.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDelete.ImageSmall")));
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.TextLine1 = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonCopy.ImageLarge")));
            this.buttonCopy.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonCopy.ImageSmall")));
            this.buttonCopy.Tag = "buttonCopy";
            this.buttonCopy.TextLine1 = "buttonCopy";
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonCut
            // 
            this.buttonCut.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonCut.ImageLarge")));
            this.buttonCut.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonCut.ImageSmall")));
            this.buttonCut.Tag = "buttonCut";
            this.buttonCut.TextLine1 = "buttonCut";
            this.buttonCut.Click += new System.EventHandler(this.buttonCut_Click);
            // 
            // kryptonRibbonGroupLines4
            // 
            this.kryptonRibbonGroupLines4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonUpRow,
            this.buttonDownRow});
            // 
            // buttonUpRow
            // 
            this.buttonUpRow.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonUpRow.ImageLarge")));
            this.buttonUpRow.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonUpRow.ImageSmall")));
            this.buttonUpRow.Tag = "buttonUpRow";
            this.buttonUpRow.TextLine1 = "buttonUpRow";
            this.buttonUpRow.Click += new System.EventHandler(this.buttonUpRow_Click);
            // 
            // buttonDownRow
            // 
            this.buttonDownRow.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDownRow.ImageLarge")));
            this.buttonDownRow.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDownRow.ImageSmall")));
            this.buttonDownRow.Tag = "buttonDownRow";
            this.buttonDownRow.TextLine1 = "buttonDownRow";
            this.buttonDownRow.Click += new System.EventHandler(this.buttonDownRow_Click);
            // 
            // kryptonRibbonGroupTriple14
            // 
            this.kryptonRibbonGroupTriple14.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonDoubleRow,
            this.autoFillButton,
            this.buttonRemark});
            this.kryptonRibbonGroupTriple14.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonDoubleRow
            // 
            this.buttonDoubleRow.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.buttonDoubleRow.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonDoubleRow.ImageLarge")));
            this.buttonDoubleRow.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonDoubleRow.ImageSmall")));
            this.buttonDoubleRow.KryptonContextMenu = this.contextMenuDobleRow;
            this.buttonDoubleRow.Tag = "buttonDoubleRow";
            this.buttonDoubleRow.TextLine1 = "buttonDoubleRow";
            this.buttonDoubleRow.Click += new System.EventHandler(this.buttonDoubleRow_Click);
            // 
            // contextMenuDobleRow
            // 
            this.contextMenuDobleRow.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems9,
            this.contexDoubleRowAsNewRow,
            this.contextDoubleRowOnlyEmptyCell,
            this.kryptonContextMenuSeparator10,
            this.kryptonContextMenuItems16});
            this.contextMenuDobleRow.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuDobleRow_Opening);
            // 
            // kryptonContextMenuItems9
            // 
            this.kryptonContextMenuItems9.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.doubleRow,
            this.doubleMany});
            // 
            // doubleRow
            // 
            this.doubleRow.Image = ((System.Drawing.Image)(resources.GetObject("doubleRow.Image")));
            this.doubleRow.ShortcutKeyDisplayString = "F5";
            this.doubleRow.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.doubleRow.Tag = "doubleRow";
            this.doubleRow.Text = "doubleRow";
            this.doubleRow.Click += new System.EventHandler(this.doubleRow_Click);
            // 
            // doubleMany
            // 
            this.doubleMany.Image = ((System.Drawing.Image)(resources.GetObject("doubleMany.Image")));
            this.doubleMany.ShortcutKeyDisplayString = "F4";
            this.doubleMany.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.doubleMany.Tag = "doubleMany";
            this.doubleMany.Text = "doubleMany";
            this.doubleMany.Click += new System.EventHandler(this.doubleMany_Click);
            // 
            // contexDoubleRowAsNewRow
            // 
            this.contexDoubleRowAsNewRow.ExtraText = "";
            this.contexDoubleRowAsNewRow.Tag = "contexDoubleRowAsNewRow";
            this.contexDoubleRowAsNewRow.Text = "contexDoubleRowAsNewRow";
            this.contexDoubleRowAsNewRow.CheckedChanged += new System.EventHandler(this.contexDoubleRowAsNewRow_CheckedChanged);
            // 
            // contextDoubleRowOnlyEmptyCell
            // 
            this.contextDoubleRowOnlyEmptyCell.ExtraText = "";
            this.contextDoubleRowOnlyEmptyCell.Tag = "contextDoubleRowOnlyEmptyCell";
            this.contextDoubleRowOnlyEmptyCell.Text = "contextDoubleRowOnlyEmptyCell";
            this.contextDoubleRowOnlyEmptyCell.CheckedChanged += new System.EventHandler(this.contextDoubleRowOnlyEmptyCell_CheckedChanged);
            // 
            // kryptonContextMenuItems16
            // 
            this.kryptonContextMenuItems16.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.doubleToEnd,
            this.doubleManyOnEnd});
            // 
            // doubleToEnd
            // 
            this.doubleToEnd.Image = ((System.Drawing.Image)(resources.GetObject("doubleToEnd.Image")));
            this.doubleToEnd.ShortcutKeyDisplayString = "Shift+F5";
            this.doubleToEnd.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift;
            this.doubleToEnd.Tag = "doubleToEnd";
            this.doubleToEnd.Text = "doubleToEnd";
            this.doubleToEnd.Click += new System.EventHandler(this.doubleToEnd_Click);
            // 
            // doubleManyOnEnd
            // 
            this.doubleManyOnEnd.Checked = true;
            this.doubleManyOnEnd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.doubleManyOnEnd.Image = ((System.Drawing.Image)(resources.GetObject("doubleManyOnEnd.Image")));
            this.doubleManyOnEnd.ShortcutKeyDisplayString = "Shift+F4";
            this.doubleManyOnEnd.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift;
            this.doubleManyOnEnd.Tag = "doubleManyOnEnd";
            this.doubleManyOnEnd.Text = "doubleManyOnEnd";
            this.doubleManyOnEnd.Click += new System.EventHandler(this.doubleManyOnEnd_Click);
            // 
            // autoFillButton
            // 
            this.autoFillButton.ImageLarge = ((System.Drawing.Image)(resources.GetObject("autoFillButton.ImageLarge")));
            this.autoFillButton.ImageSmall = ((System.Drawing.Image)(resources.GetObject("autoFillButton.ImageSmall")));
            this.autoFillButton.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.autoFillButton.Tag = "autoFillButton";
            this.autoFillButton.TextLine1 = "autoFillButton";
            this.autoFillButton.Click += new System.EventHandler(this.autoFillButton_Click);
            // 
            // buttonRemark
            // 
            this.buttonRemark.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonRemark.ImageLarge")));
            this.buttonRemark.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonRemark.ImageSmall")));
            this.buttonRemark.Tag = "buttonRemark";
            this.buttonRemark.TextLine1 = "buttonRemark";
            this.buttonRemark.Click += new System.EventHandler(this.buttonRemark_Click);
            // 
            // groupAutomaticTools
            // 
            this.groupAutomaticTools.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines3});
            this.groupAutomaticTools.Tag = "groupAutomaticTools";
            this.groupAutomaticTools.TextLine1 = "groupAutomaticTools";
            this.groupAutomaticTools.Visible = false;
            this.groupAutomaticTools.DialogBoxLauncherClick += new System.EventHandler(this.kryptonRibbonGroup2_DialogBoxLauncherClick);
            // 
            // kryptonRibbonGroupLines3
            // 
            this.kryptonRibbonGroupLines3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.autoFingerButton,
            this.autoSymbolFillButton});
            // 
            // autoFingerButton
            // 
            this.autoFingerButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.autoFingerButton.Checked = true;
            this.autoFingerButton.ImageLarge = ((System.Drawing.Image)(resources.GetObject("autoFingerButton.ImageLarge")));
            this.autoFingerButton.ImageSmall = ((System.Drawing.Image)(resources.GetObject("autoFingerButton.ImageSmall")));
            this.autoFingerButton.KryptonContextMenu = this.autoFingerContextMenu;
            this.autoFingerButton.Tag = "autoFingerButton";
            this.autoFingerButton.TextLine1 = "autoFingerButton";
            this.autoFingerButton.Click += new System.EventHandler(this.autoFingerButton_Click);
            // 
            // autoFingerContextMenu
            // 
            this.autoFingerContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.autoFingerHeading,
            this.contextMenuCheckButtonAutoFinger,
            this.kryptonContextMenuSeparator2,
            this.contextMenuAutofingerOnlyEmpty,
            this.contextMenuAutoFingerAutoEdit,
            this.kryptonContextMenuSeparator3,
            this.autoSymbolHeading,
            this.autoSymbolCheckBox});
            this.autoFingerContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.autoFingerContextMenu_Opening);
            // 
            // autoFingerHeading
            // 
            this.autoFingerHeading.ExtraText = "";
            this.autoFingerHeading.Tag = "autoFingerHeading";
            this.autoFingerHeading.Text = "autoFingerHeading";
            // 
            // contextMenuCheckButtonAutoFinger
            // 
            this.contextMenuCheckButtonAutoFinger.AutoCheck = true;
            this.contextMenuCheckButtonAutoFinger.Image = ((System.Drawing.Image)(resources.GetObject("contextMenuCheckButtonAutoFinger.Image")));
            this.contextMenuCheckButtonAutoFinger.Text = "contextMenuCheckButtonAutoFinger";
            this.contextMenuCheckButtonAutoFinger.Click += new System.EventHandler(this.contextMenuCheckButtonAutoFinger_Click);
            // 
            // contextMenuAutofingerOnlyEmpty
            // 
            this.contextMenuAutofingerOnlyEmpty.ExtraText = "";
            this.contextMenuAutofingerOnlyEmpty.Text = "contextMenuAutofingerOnlyEmpty";
            this.contextMenuAutofingerOnlyEmpty.CheckedChanged += new System.EventHandler(this.contextMenuAutofingerOnlyEmpty_CheckedChanged);
            // 
            // contextMenuAutoFingerAutoEdit
            // 
            this.contextMenuAutoFingerAutoEdit.ExtraText = "";
            this.contextMenuAutoFingerAutoEdit.Text = "contextMenuAutoFingerAutoEdit";
            this.contextMenuAutoFingerAutoEdit.CheckedChanged += new System.EventHandler(this.contextMenuAutoFingerAutoEdit_CheckedChanged);
            // 
            // autoSymbolHeading
            // 
            this.autoSymbolHeading.ExtraText = "";
            this.autoSymbolHeading.Tag = "autoSymbolHeading";
            this.autoSymbolHeading.Text = "autoSymbolHeading";
            // 
            // autoSymbolCheckBox
            // 
            this.autoSymbolCheckBox.ExtraText = "";
            this.autoSymbolCheckBox.Tag = "autoSymbolCheckBox";
            this.autoSymbolCheckBox.Text = "autoSymbolCheckBox";
            this.autoSymbolCheckBox.Click += new System.EventHandler(this.autoSymbolCheckBox_Click);
            // 
            // autoSymbolFillButton
            // 
            this.autoSymbolFillButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Split;
            this.autoSymbolFillButton.Checked = true;
            this.autoSymbolFillButton.ImageLarge = ((System.Drawing.Image)(resources.GetObject("autoSymbolFillButton.ImageLarge")));
            this.autoSymbolFillButton.ImageSmall = ((System.Drawing.Image)(resources.GetObject("autoSymbolFillButton.ImageSmall")));
            this.autoSymbolFillButton.KryptonContextMenu = this.autoSymbolMenu;
            this.autoSymbolFillButton.Tag = "autoSymbolFillButton";
            this.autoSymbolFillButton.TextLine1 = "autoSymbolFillButton";
            this.autoSymbolFillButton.Click += new System.EventHandler(this.autoSymbolFillButton_Click);
            // 
            // autoSymbolMenu
            // 
            this.autoSymbolMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.itemCheckButtonAutoSymbolEnable});
            this.autoSymbolMenu.Opening += new System.ComponentModel.CancelEventHandler(this.autoSymbolMenu_Opening);
            // 
            // itemCheckButtonAutoSymbolEnable
            // 
            this.itemCheckButtonAutoSymbolEnable.ExtraText = "";
            this.itemCheckButtonAutoSymbolEnable.Tag = "itemCheckButtonAutoSymbolEnable";
            this.itemCheckButtonAutoSymbolEnable.Text = "itemCheckButtonAutoSymbolEnable";
            this.itemCheckButtonAutoSymbolEnable.Click += new System.EventHandler(this.itemCheckButtonAutoSymbolEnable_Click);
            // 
            // groupView
            // 
            this.groupView.DialogBoxLauncher = false;
            this.groupView.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1});
            this.groupView.Tag = "groupView";
            this.groupView.TextLine1 = "groupView";
            this.groupView.Visible = false;
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonTableConfig,
            this.buttonRowInfo});
            // 
            // buttonTableConfig
            // 
            this.buttonTableConfig.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonTableConfig.ImageLarge")));
            this.buttonTableConfig.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonTableConfig.ImageSmall")));
            this.buttonTableConfig.Tag = "buttonTableConfig";
            this.buttonTableConfig.TextLine1 = "buttonTableConfig";
            this.buttonTableConfig.Click += new System.EventHandler(this.buttonTableConfig_Click);
            // 
            // buttonRowInfo
            // 
            this.buttonRowInfo.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonRowInfo.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonRowInfo.ImageLarge")));
            this.buttonRowInfo.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonRowInfo.ImageSmall")));
            this.buttonRowInfo.Tag = "buttonRowInfo";
            this.buttonRowInfo.TextLine1 = "buttonRowInfo";
            this.buttonRowInfo.Click += new System.EventHandler(this.buttonRowInfo_Click);
            // 
            // groupCalc
            // 
            this.groupCalc.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple20});
            this.groupCalc.Tag = "groupCalc";
            // 
            // kryptonRibbonGroupTriple20
            // 
            this.kryptonRibbonGroupTriple20.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.btnMinRowsCount});
            // 
            // btnMinRowsCount
            // 
            this.btnMinRowsCount.ImageLarge = global::Fennevia.Properties.Resources.Calc;
            this.btnMinRowsCount.ImageSmall = global::Fennevia.Properties.Resources.Calc;
            this.btnMinRowsCount.Tag = "btnMinRowsCount";
            this.btnMinRowsCount.Click += new System.EventHandler(this.btnMinRowsCount_Click);
            // 
            // addProtocolList
            // 
            this.addProtocolList.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuHeading1,
            this.kryptonContextMenuItems3});
            // 
            // kryptonContextMenuHeading1
            // 
            this.kryptonContextMenuHeading1.ExtraText = "";
            // 
            // buttonInterfaceLang
            // 
            this.buttonInterfaceLang.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonInterfaceLang.KryptonContextMenu = this.interfaceLangList;
            this.buttonInterfaceLang.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonInterfaceLang.Text = "buttonInterfaceLang";
            this.buttonInterfaceLang.UniqueName = "A268896A854746BF8C837DF30DBB15ED";
            // 
            // interfaceLangList
            // 
            this.interfaceLangList.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.interfaceLangHeader,
            this.ItemsLangMenu});
            // 
            // interfaceLangHeader
            // 
            this.interfaceLangHeader.ExtraText = "";
            // 
            // ItemsLangMenu
            // 
            this.ItemsLangMenu.Tag = "ItemsLangMenu";
            // 
            // kryptonContextMenuItem1
            // 
            this.kryptonContextMenuItem1.Text = "Menu Item";
            // 
            // kryptonContextMenuItem2
            // 
            this.kryptonContextMenuItem2.Text = "Menu Item";
            // 
            // obszarRoboczy
            // 
            this.obszarRoboczy.Cursor = System.Windows.Forms.Cursors.Default;
            this.obszarRoboczy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obszarRoboczy.Location = new System.Drawing.Point(0, 118);
            this.obszarRoboczy.Name = "obszarRoboczy";
            // 
            // obszarRoboczy.Panel2
            // 
            this.obszarRoboczy.Panel2.StateCommon.Image = global::Fennevia.Properties.Resources.defaultLogo;
            this.obszarRoboczy.Panel2.StateCommon.ImageAlign = ComponentFactory.Krypton.Toolkit.PaletteRectangleAlign.Control;
            this.obszarRoboczy.Panel2.StateCommon.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this.obszarRoboczy.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.obszarRoboczy.Size = new System.Drawing.Size(998, 376);
            this.obszarRoboczy.SplitterDistance = 249;
            this.obszarRoboczy.TabIndex = 2;
            // 
            // kryptonContextMenuItem3
            // 
            this.kryptonContextMenuItem3.Text = "Menu Item";
            // 
            // kryptonContextMenuItem5
            // 
            this.kryptonContextMenuItem5.Text = "Menu Item";
            // 
            // kryptonContextMenuCheckBox1
            // 
            this.kryptonContextMenuCheckBox1.ExtraText = "";
            // 
            // kryptonContextMenuItem4
            // 
            this.kryptonContextMenuItem4.Text = "Menu Item";
            // 
            // kryptonContextMenuCheckBox2
            // 
            this.kryptonContextMenuCheckBox2.ExtraText = "";
            // 
            // kryptonContextMenuCheckButton1
            // 
            this.kryptonContextMenuCheckButton1.Text = "CheckButton";
            // 
            // kryptonContextMenuCheckButton2
            // 
            this.kryptonContextMenuCheckButton2.Text = "CheckButton";
            // 
            // kryptonContextMenuCheckButton3
            // 
            this.kryptonContextMenuCheckButton3.Text = "CheckButton";
            // 
            // kryptonRibbonGroupClusterColorButton1
            // 
            this.kryptonRibbonGroupClusterColorButton1.RecentColors = new System.Drawing.Color[0];
            // 
            // kryptonContextMenuItem8
            // 
            this.kryptonContextMenuItem8.Text = "Menu Item";
            // 
            // kryptonContextMenuHeading2
            // 
            this.kryptonContextMenuHeading2.ExtraText = "";
            // 
            // kryptonContextMenuHeading3
            // 
            this.kryptonContextMenuHeading3.ExtraText = "";
            // 
            // kryptonContextMenuItem9
            // 
            this.kryptonContextMenuItem9.Text = "Menu Item";
            // 
            // kryptonContextMenuHeading4
            // 
            this.kryptonContextMenuHeading4.ExtraText = "";
            // 
            // kryptonContextMenuItems13
            // 
            this.kryptonContextMenuItems13.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem11,
            this.kryptonContextMenuItem12});
            // 
            // kryptonContextMenuItem11
            // 
            this.kryptonContextMenuItem11.Text = "Menu Item";
            // 
            // kryptonContextMenuItem12
            // 
            this.kryptonContextMenuItem12.Text = "Menu Item";
            // 
            // kryptonContextMenuHeading5
            // 
            this.kryptonContextMenuHeading5.ExtraText = "";
            // 
            // kryptonContextMenuCheckBox4
            // 
            this.kryptonContextMenuCheckBox4.ExtraText = "";
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // buttonNormSelection
            // 
            this.buttonNormSelection.Tag = "buttonNormSelection";
            this.buttonNormSelection.TextLine1 = "buttonNormSelection";
            this.buttonNormSelection.Click += new System.EventHandler(this.buttonNormSelection_Click);
            // 
            // kryptonRibbonGroupTriple19
            // 
            this.kryptonRibbonGroupTriple19.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupButton1});
            // 
            // MainFormClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonInterfaceLang});
            this.ClientSize = new System.Drawing.Size(998, 516);
            this.Controls.Add(this.obszarRoboczy);
            this.Controls.Add(this.kryptonRibbon);
            this.Controls.Add(this.statusStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(850, 550);
            this.Name = "MainFormClass";
            this.Text = "MainFormClass";
            this.TextExtra = "www.vendor.example";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormClass_FormClosing);
            this.Load += new System.EventHandler(this.MainFormClass_Load);
            this.Shown += new System.EventHandler(this.MainFormClass_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainFormClass_KeyDown);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            this.undoListMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obszarRoboczy)).EndInit();
            this.obszarRoboczy.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
