using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace BraroRa.Wydruki
{
    partial class frmPrintPrewiew
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrintPrewiew));
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabPrintPreview = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupDrukuj = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPDF = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonSelectPrinter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPageSetting = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonChangeOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupZoom = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonZoom100 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonZoomFill = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonZoomIn = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.comboBoxZoomList = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.buttonZoomOut = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupPrzegladanie = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.kryptonRibbonGroupCluster1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster();
            this.buttonGoToFirst = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.buttonGoToPrevious = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.buttonGoToNext = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.buttonGoToLast = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton();
            this.kryptonRibbonGroupCustomControl1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDownCurrentPage = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonClose = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.groupExportToPDF = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelExportToPDF = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelExportPage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupExportToPDF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupExportToPDF.Panel)).BeginInit();
            this.groupExportToPDF.Panel.SuspendLayout();
            this.groupExportToPDF.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.AllowFormIntegrate = false;
            this.kryptonRibbon.AllowMinimizedChange = false;
            this.kryptonRibbon.InDesignHelperMode = true;
            this.kryptonRibbon.Location = new System.Drawing.Point(0, 0);
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Below;
            this.kryptonRibbon.QATUserChange = false;
            this.kryptonRibbon.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon.RibbonShortcuts.ToggleKeyboardAccess1 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon.RibbonShortcuts.ToggleKeyboardAccess2 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon.RibbonShortcuts.ToggleMinimizeMode = System.Windows.Forms.Keys.None;
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabPrintPreview});
            this.kryptonRibbon.SelectedTab = this.tabPrintPreview;
            this.kryptonRibbon.ShowMinimizeButton = false;
            this.kryptonRibbon.Size = new System.Drawing.Size(738, 115);
            this.kryptonRibbon.TabIndex = 1;
            // 
            // tabPrintPreview
            // 
            this.tabPrintPreview.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupDrukuj,
            this.groupZoom,
            this.groupPrzegladanie});
            this.tabPrintPreview.Tag = "tabPrintPreview";
            this.tabPrintPreview.Text = "tabPrintPreview";
            // 
            // groupDrukuj
            // 
            this.groupDrukuj.AllowCollapsed = false;
            this.groupDrukuj.DialogBoxLauncher = false;
            this.groupDrukuj.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1,
            this.kryptonRibbonGroupSeparator2,
            this.kryptonRibbonGroupTriple5});
            this.groupDrukuj.Tag = "groupDrukuj";
            this.groupDrukuj.TextLine1 = "groupDrukuj";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPrint,
            this.buttonPDF});
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonPrint
            // 
            this.buttonPrint.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageLarge")));
            this.buttonPrint.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageSmall")));
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonPDF
            // 
            this.buttonPDF.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPDF.ImageLarge")));
            this.buttonPDF.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPDF.ImageSmall")));
            this.buttonPDF.Tag = "buttonPDF";
            this.buttonPDF.TextLine1 = "buttonPDF";
            this.buttonPDF.Click += new System.EventHandler(this.buttonPDF_Click);
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSelectPrinter,
            this.buttonPageSetting,
            this.buttonChangeOptions});
            // 
            // buttonSelectPrinter
            // 
            this.buttonSelectPrinter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSelectPrinter.ImageLarge")));
            this.buttonSelectPrinter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSelectPrinter.ImageSmall")));
            this.buttonSelectPrinter.Tag = "buttonSelectPrinter";
            this.buttonSelectPrinter.TextLine1 = "buttonSelectPrinter";
            this.buttonSelectPrinter.Visible = false;
            this.buttonSelectPrinter.Click += new System.EventHandler(this.buttonSelectPrinter_Click);
            // 
            // buttonPageSetting
            // 
            this.buttonPageSetting.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPageSetting.ImageLarge")));
            this.buttonPageSetting.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPageSetting.ImageSmall")));
            this.buttonPageSetting.Tag = "buttonPageSetting";
            this.buttonPageSetting.TextLine1 = "buttonPageSetting";
            this.buttonPageSetting.Visible = false;
            this.buttonPageSetting.Click += new System.EventHandler(this.buttonPageSetting_Click);
            // 
            // buttonChangeOptions
            // 
            this.buttonChangeOptions.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonChangeOptions.ImageLarge")));
            this.buttonChangeOptions.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonChangeOptions.ImageSmall")));
            this.buttonChangeOptions.Tag = "buttonChangeOptions";
            this.buttonChangeOptions.TextLine1 = "buttonChangeOptions";
            this.buttonChangeOptions.Click += new System.EventHandler(this.buttonChangeOptions_Click);
            // 
            // groupZoom
            // 
            this.groupZoom.DialogBoxLauncher = false;
            this.groupZoom.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupTriple4});
            this.groupZoom.Tag = "groupZoom";
            this.groupZoom.TextLine1 = "groupZoom";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonZoom100,
            this.buttonZoomFill});
            this.kryptonRibbonGroupTriple2.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonZoom100
            // 
            this.buttonZoom100.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonZoom100.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonZoom100.ImageLarge")));
            this.buttonZoom100.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonZoom100.ImageSmall")));
            this.buttonZoom100.Tag = "buttonZoom100";
            this.buttonZoom100.TextLine1 = "buttonZoom100";
            this.buttonZoom100.Click += new System.EventHandler(this.buttonZoom100_Click);
            // 
            // buttonZoomFill
            // 
            this.buttonZoomFill.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
            this.buttonZoomFill.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonZoomFill.ImageLarge")));
            this.buttonZoomFill.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonZoomFill.ImageSmall")));
            this.buttonZoomFill.Tag = "buttonZoomFill";
            this.buttonZoomFill.TextLine1 = "buttonZoomFill";
            this.buttonZoomFill.Click += new System.EventHandler(this.buttonZoomFill_Click);
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonZoomIn,
            this.comboBoxZoomList,
            this.buttonZoomOut});
            this.kryptonRibbonGroupTriple4.MaximumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonZoomIn
            // 
            this.buttonZoomIn.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.ImageLarge")));
            this.buttonZoomIn.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonZoomIn.ImageSmall")));
            this.buttonZoomIn.Tag = "buttonZoomIn";
            this.buttonZoomIn.TextLine1 = "buttonZoomIn";
            this.buttonZoomIn.Click += new System.EventHandler(this.buttonZoomIn_Click);
            // 
            // comboBoxZoomList
            // 
            this.comboBoxZoomList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxZoomList.DropDownWidth = 121;
            this.comboBoxZoomList.FormattingEnabled = false;
            this.comboBoxZoomList.ItemHeight = 15;
            this.comboBoxZoomList.Items.AddRange(new object[] {
            "600%",
            "500%",
            "400%",
            "300%",
            "200%",
            "100%",
            "90%",
            "80%",
            "70%",
            "60%",
            "50%",
            "40%",
            "30%",
            "20%",
            "10%"});
            this.comboBoxZoomList.Text = "";
            this.comboBoxZoomList.SelectedIndexChanged += new System.EventHandler(this.comboBoxZoomList_SelectedIndexChanged);
            // 
            // buttonZoomOut
            // 
            this.buttonZoomOut.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.ImageLarge")));
            this.buttonZoomOut.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonZoomOut.ImageSmall")));
            this.buttonZoomOut.Tag = "buttonZoomOut";
            this.buttonZoomOut.TextLine1 = "buttonZoomOut";
            this.buttonZoomOut.Click += new System.EventHandler(this.buttonZoomOut_Click);
            // 
            // groupPrzegladanie
            // 
            this.groupPrzegladanie.DialogBoxLauncher = false;
            this.groupPrzegladanie.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines2,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupTriple3});
            this.groupPrzegladanie.Tag = "groupPrzegladanie";
            this.groupPrzegladanie.TextLine1 = "groupPrzegladanie";
            // 
            // kryptonRibbonGroupLines2
            // 
            this.kryptonRibbonGroupLines2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.kryptonRibbonGroupCluster1,
            this.kryptonRibbonGroupCustomControl1});
            this.kryptonRibbonGroupLines2.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // kryptonRibbonGroupCluster1
            // 
            this.kryptonRibbonGroupCluster1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonGoToFirst,
            this.buttonGoToPrevious,
            this.buttonGoToNext,
            this.buttonGoToLast});
            // 
            // buttonGoToFirst
            // 
            this.buttonGoToFirst.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonGoToFirst.ImageSmall")));
            this.buttonGoToFirst.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.buttonGoToFirst.Tag = "buttonGoToFirst";
            this.buttonGoToFirst.Click += new System.EventHandler(this.buttonGoToFirst_Click);
            // 
            // buttonGoToPrevious
            // 
            this.buttonGoToPrevious.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonGoToPrevious.ImageSmall")));
            this.buttonGoToPrevious.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.buttonGoToPrevious.Tag = "buttonGoToPrevious";
            this.buttonGoToPrevious.Click += new System.EventHandler(this.buttonGoToPrevious_Click);
            // 
            // buttonGoToNext
            // 
            this.buttonGoToNext.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonGoToNext.ImageSmall")));
            this.buttonGoToNext.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.buttonGoToNext.Tag = "buttonGoToNext";
            this.buttonGoToNext.Click += new System.EventHandler(this.buttonGoToNext_Click);
            // 
            // buttonGoToLast
            // 
            this.buttonGoToLast.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonGoToLast.ImageSmall")));
            this.buttonGoToLast.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.buttonGoToLast.Tag = "buttonGoToLast";
            this.buttonGoToLast.Click += new System.EventHandler(this.buttonGoToLast_Click);
            // 
            // kryptonRibbonGroupCustomControl1
            // 
            this.kryptonRibbonGroupCustomControl1.CustomControl = this.tableLayoutPanel1;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownCurrentPage, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(587, 40);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(145, 28);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(108, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 20);
            this.label2.TabIndex = 2;
            this.label2.Values.Text = "/ ---";
            // 
            // numericUpDownCurrentPage
            // 
            this.numericUpDownCurrentPage.InterceptArrowKeys = false;
            this.numericUpDownCurrentPage.Location = new System.Drawing.Point(52, 3);
            this.numericUpDownCurrentPage.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownCurrentPage.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCurrentPage.Name = "numericUpDownCurrentPage";
            this.numericUpDownCurrentPage.Size = new System.Drawing.Size(50, 22);
            this.numericUpDownCurrentPage.TabIndex = 1;
            this.numericUpDownCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownCurrentPage.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownCurrentPage.ValueChanged += new System.EventHandler(this.numericUpDownCurrentPage_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 20);
            this.label1.TabIndex = 0;
            this.label1.Values.Text = "label1";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonClose});
            this.kryptonRibbonGroupTriple3.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonClose
            // 
            this.buttonClose.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonClose.ImageLarge")));
            this.buttonClose.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonClose.ImageSmall")));
            this.buttonClose.Tag = "buttonClose";
            this.buttonClose.TextLine1 = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Location = new System.Drawing.Point(0, 115);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new System.Drawing.Size(738, 244);
            this.printPreviewControl1.TabIndex = 2;
            this.printPreviewControl1.StartPageChanged += new System.EventHandler(this.printPreviewControl1_StartPageChanged);
            this.printPreviewControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.printPreviewControl1_MouseClick);
            // 
            // printDialog1
            // 
            this.printDialog1.AllowPrintToFile = false;
            // 
            // groupExportToPDF
            // 
            this.groupExportToPDF.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormDocked;
            this.groupExportToPDF.Location = new System.Drawing.Point(212, 167);
            this.groupExportToPDF.Name = "groupExportToPDF";
            // 
            // groupExportToPDF.Panel
            // 
            this.groupExportToPDF.Panel.Controls.Add(this.tableLayoutPanel2);
            this.groupExportToPDF.Size = new System.Drawing.Size(355, 127);
            this.groupExportToPDF.TabIndex = 3;
            this.groupExportToPDF.Tag = "groupExportToPDF";
            this.groupExportToPDF.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.labelExportToPDF, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelExportPage, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.progressBar1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(349, 121);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // labelExportToPDF
            // 
            this.labelExportToPDF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExportToPDF.Location = new System.Drawing.Point(3, 3);
            this.labelExportToPDF.Name = "labelExportToPDF";
            this.labelExportToPDF.Size = new System.Drawing.Size(140, 34);
            this.labelExportToPDF.TabIndex = 1;
            this.labelExportToPDF.Tag = "labelExportToPDF";
            this.labelExportToPDF.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelExportToPDF.Values.Image")));
            this.labelExportToPDF.Values.Text = "labelExportToPDF";
            // 
            // labelExportPage
            // 
            this.labelExportPage.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelExportPage.Location = new System.Drawing.Point(125, 67);
            this.labelExportPage.Name = "labelExportPage";
            this.labelExportPage.Size = new System.Drawing.Size(98, 20);
            this.labelExportPage.TabIndex = 2;
            this.labelExportPage.Tag = "labelExportPage";
            this.labelExportPage.Values.Text = "labelExportPage";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar1.Location = new System.Drawing.Point(17, 43);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(314, 18);
            this.progressBar1.TabIndex = 0;
            // 
            // frmPrintPrewiew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(738, 359);
            this.Controls.Add(this.groupExportToPDF);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.kryptonRibbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmPrintPrewiew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintPrewiew";
            this.Shown += new System.EventHandler(this.frmPrintPrewiew_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupExportToPDF.Panel)).EndInit();
            this.groupExportToPDF.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupExportToPDF)).EndInit();
            this.groupExportToPDF.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPrintPreview;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupDrukuj;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPrint;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupZoom;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonZoom100;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonZoomFill;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupPrzegladanie;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCluster kryptonRibbonGroupCluster1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton buttonGoToFirst;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton buttonGoToPrevious;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton buttonGoToNext;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupClusterButton buttonGoToLast;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonClose;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCustomControl kryptonRibbonGroupCustomControl1;
        private KryptonLabel label1;
        private KryptonNumericUpDown numericUpDownCurrentPage;
        private KryptonLabel label2;
        private TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonZoomIn;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonZoomOut;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox comboBoxZoomList;
        private System.Windows.Forms.PrintDialog printDialog1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPDF;
        private KryptonGroup groupExportToPDF;
        private ProgressBar progressBar1;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonLabel labelExportToPDF;
        private KryptonLabel labelExportPage;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSelectPrinter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPageSetting;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonChangeOptions;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
    }
}
