namespace Reader5
{
    partial class ReaderForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.kryptonRibbon = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonOpen = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonCloseFile = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupMeter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonReadFromMeter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonConfiguration = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupCharts = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonOscylogram = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonHarmonic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPlot = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupPrintExport = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonExportTxt = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonExportXls = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAdd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonInsert = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonOverwrite = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple6 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonCopyCell = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonExportToProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.labelFunctions = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listBoxFunctions = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).BeginInit();
            this.kryptonSplitContainer.Panel1.SuspendLayout();
            this.kryptonSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonRibbon
            // 
            this.kryptonRibbon.InDesignHelperMode = true;
            this.kryptonRibbon.Name = "kryptonRibbon";
            this.kryptonRibbon.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Below;
            this.kryptonRibbon.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain});
            this.kryptonRibbon.SelectedContext = null;
            this.kryptonRibbon.SelectedTab = this.tabMain;
            this.kryptonRibbon.Size = new System.Drawing.Size(984, 115);
            this.kryptonRibbon.TabIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupFile,
            this.groupMeter,
            this.groupCharts,
            this.groupPrintExport,
            this.groupProtocol});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupFile
            // 
            this.groupFile.DialogBoxLauncher = false;
            this.groupFile.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupFile.Tag = "groupFile";
            this.groupFile.TextLine1 = "groupFile";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonOpen,
            this.buttonCloseFile});
            // 
            // buttonOpen
            // 
            this.buttonOpen.Tag = "buttonOpen";
            this.buttonOpen.TextLine1 = "buttonOpen";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonCloseFile
            // 
            this.buttonCloseFile.Enabled = false;
            this.buttonCloseFile.Tag = "buttonCloseFile";
            this.buttonCloseFile.TextLine1 = "buttonCloseFile";
            this.buttonCloseFile.Click += new System.EventHandler(this.buttonCloseFile_Click);
            // 
            // groupMeter
            // 
            this.groupMeter.DialogBoxLauncher = false;
            this.groupMeter.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupMeter.Tag = "groupMeter";
            this.groupMeter.TextLine1 = "groupMeter";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonReadFromMeter,
            this.buttonConfiguration});
            // 
            // buttonReadFromMeter
            // 
            this.buttonReadFromMeter.Tag = "buttonReadFromMeter";
            this.buttonReadFromMeter.TextLine1 = "buttonReadFromMeter";
            this.buttonReadFromMeter.Click += new System.EventHandler(this.buttonReadFromMeter_Click);
            // 
            // buttonConfiguration
            // 
            this.buttonConfiguration.Tag = "buttonConfiguration";
            this.buttonConfiguration.TextLine1 = "buttonConfiguration";
            this.buttonConfiguration.Click += new System.EventHandler(this.buttonConfiguration_Click);
            // 
            // groupCharts
            // 
            this.groupCharts.DialogBoxLauncher = false;
            this.groupCharts.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3});
            this.groupCharts.Tag = "groupCharts";
            this.groupCharts.TextLine1 = "groupCharts";
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonOscylogram,
            this.buttonHarmonic,
            this.buttonPlot});
            // 
            // buttonOscylogram
            // 
            this.buttonOscylogram.Enabled = false;
            this.buttonOscylogram.Tag = "buttonOscylogram";
            this.buttonOscylogram.TextLine1 = "buttonOscylogram";
            this.buttonOscylogram.Click += new System.EventHandler(this.buttonOscylogram_Click);
            // 
            // buttonHarmonic
            // 
            this.buttonHarmonic.Enabled = false;
            this.buttonHarmonic.Tag = "buttonHarmonic";
            this.buttonHarmonic.TextLine1 = "buttonHarmonic";
            this.buttonHarmonic.Click += new System.EventHandler(this.buttonHarmonic_Click);
            // 
            // buttonPlot
            // 
            this.buttonPlot.Enabled = false;
            this.buttonPlot.Tag = "buttonPlot";
            this.buttonPlot.TextLine1 = "buttonPlot";
            this.buttonPlot.Click += new System.EventHandler(this.buttonPlot_Click);
            // 
            // groupPrintExport
            // 
            this.groupPrintExport.DialogBoxLauncher = false;
            this.groupPrintExport.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4});
            this.groupPrintExport.Tag = "groupPrintExport";
            this.groupPrintExport.TextLine1 = "groupPrintExport";
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonPrint,
            this.buttonExportTxt,
            this.buttonExportXls});
            // 
            // buttonPrint
            // 
            this.buttonPrint.Enabled = false;
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonExportTxt
            // 
            this.buttonExportTxt.Enabled = false;
            this.buttonExportTxt.Tag = "buttonExportTxt";
            this.buttonExportTxt.TextLine1 = "buttonExportTxt";
            this.buttonExportTxt.Click += new System.EventHandler(this.buttonExportTxt_Click);
            // 
            // buttonExportXls
            // 
            this.buttonExportXls.Enabled = false;
            this.buttonExportXls.Tag = "buttonExportXls";
            this.buttonExportXls.TextLine1 = "buttonExportXls";
            this.buttonExportXls.Click += new System.EventHandler(this.buttonExportXls_Click);
            // 
            // groupProtocol
            // 
            this.groupProtocol.DialogBoxLauncher = false;
            this.groupProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5,
            this.kryptonRibbonGroupTriple6});
            this.groupProtocol.Tag = "groupProtocol";
            this.groupProtocol.TextLine1 = "groupProtocol";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAdd,
            this.buttonInsert,
            this.buttonOverwrite});
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.TextLine1 = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonInsert
            // 
            this.buttonInsert.Enabled = false;
            this.buttonInsert.Tag = "buttonInsert";
            this.buttonInsert.TextLine1 = "buttonInsert";
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonOverwrite
            // 
            this.buttonOverwrite.Enabled = false;
            this.buttonOverwrite.Tag = "buttonOverwrite";
            this.buttonOverwrite.TextLine1 = "buttonOverwrite";
            this.buttonOverwrite.Click += new System.EventHandler(this.buttonOverwrite_Click);
            // 
            // kryptonRibbonGroupTriple6
            // 
            this.kryptonRibbonGroupTriple6.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonCopyCell,
            this.buttonExportToProtocol});
            // 
            // buttonCopyCell
            // 
            this.buttonCopyCell.Enabled = false;
            this.buttonCopyCell.Tag = "buttonCopyCell";
            this.buttonCopyCell.TextLine1 = "buttonCopyCell";
            this.buttonCopyCell.Click += new System.EventHandler(this.buttonCopyCell_Click);
            // 
            // buttonExportToProtocol
            // 
            this.buttonExportToProtocol.Enabled = false;
            this.buttonExportToProtocol.Tag = "buttonExportToProtocol";
            this.buttonExportToProtocol.TextLine1 = "buttonExportToProtocol";
            this.buttonExportToProtocol.Click += new System.EventHandler(this.buttonExportToProtocol_Click);
            // 
            // kryptonSplitContainer
            // 
            this.kryptonSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonSplitContainer.Name = "kryptonSplitContainer";
            this.kryptonSplitContainer.Panel1.Controls.Add(this.listBoxFunctions);
            this.kryptonSplitContainer.Panel1.Controls.Add(this.labelFunctions);
            this.kryptonSplitContainer.Size = new System.Drawing.Size(984, 546);
            this.kryptonSplitContainer.SplitterDistance = 180;
            this.kryptonSplitContainer.TabIndex = 1;
            // 
            // labelFunctions
            // 
            this.labelFunctions.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelFunctions.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.labelFunctions.Name = "labelFunctions";
            this.labelFunctions.Values.Text = "labelFunctions";
            // 
            // listBoxFunctions
            // 
            this.listBoxFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxFunctions.IntegralHeight = false;
            this.listBoxFunctions.Name = "listBoxFunctions";
            this.listBoxFunctions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxFunctions.SelectedIndexChanged += new System.EventHandler(this.listBoxFunctions_SelectedIndexChanged);
            // 
            // ReaderForm
            // 
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.kryptonSplitContainer);
            this.Controls.Add(this.kryptonRibbon);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "ReaderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "ReaderForm";
            this.Text = "ReaderForm";
            this.Activated += new System.EventHandler(this.ReaderForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReaderForm_FormClosing);
            this.Load += new System.EventHandler(this.ReaderForm_Load);
            this.Shown += new System.EventHandler(this.ReaderForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon)).EndInit();
            this.kryptonSplitContainer.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupFile;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonOpen;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonCloseFile;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupMeter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonReadFromMeter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonConfiguration;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupCharts;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonOscylogram;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonHarmonic;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPlot;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupPrintExport;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPrint;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonExportTxt;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonExportXls;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupProtocol;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAdd;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonInsert;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonOverwrite;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonCopyCell;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFunctions;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox listBoxFunctions;
    }
}
