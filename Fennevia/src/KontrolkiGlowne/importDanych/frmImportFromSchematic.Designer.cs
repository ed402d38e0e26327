namespace Fennevia.KontrolkiGlowne.importDanych
{
    partial class frmImportFromSchematic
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImportFromSchematic));
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupPlik = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonOpen = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonClose = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupSend = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAdd = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonInsert = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonOverride = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonCopyCell = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.kryptonRibbonGroupSeparator1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.labelValueSend = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.comboBoxValueToColumn = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonMinimaliseWindow = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain});
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new System.Drawing.Size(661, 115);
            this.kryptonRibbon1.TabIndex = 0;
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupPlik,
            this.groupSend});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupPlik
            // 
            this.groupPlik.DialogBoxLauncher = false;
            this.groupPlik.Image = ((System.Drawing.Image)(resources.GetObject("groupPlik.Image")));
            this.groupPlik.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupPlik.Tag = "groupPlik";
            this.groupPlik.TextLine1 = "groupPlik";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonOpen,
            this.buttonClose});
            // 
            // buttonOpen
            // 
            this.buttonOpen.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonOpen.ImageLarge")));
            this.buttonOpen.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonOpen.ImageSmall")));
            this.buttonOpen.Tag = "buttonOpen";
            this.buttonOpen.TextLine1 = "ButtonbuttonOpen";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.ImageLarge = global::Fennevia.Properties.Resources.close_32;
            this.buttonClose.ImageSmall = global::Fennevia.Properties.Resources.close_16;
            this.buttonClose.Tag = "buttonClose";
            this.buttonClose.TextLine1 = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // groupSend
            // 
            this.groupSend.DialogBoxLauncher = false;
            this.groupSend.Image = ((System.Drawing.Image)(resources.GetObject("groupSend.Image")));
            this.groupSend.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2,
            this.kryptonRibbonGroupTriple3,
            this.kryptonRibbonGroupSeparator1,
            this.kryptonRibbonGroupLines1});
            this.groupSend.Tag = "groupSend";
            this.groupSend.TextLine1 = "groupSend";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAdd,
            this.buttonInsert,
            this.buttonOverride});
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAdd.ImageLarge")));
            this.buttonAdd.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAdd.ImageSmall")));
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.TextLine1 = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonInsert
            // 
            this.buttonInsert.Enabled = false;
            this.buttonInsert.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonInsert.ImageLarge")));
            this.buttonInsert.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonInsert.ImageSmall")));
            this.buttonInsert.Tag = "buttonInsert";
            this.buttonInsert.TextLine1 = "buttonInsert";
            this.buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click);
            // 
            // buttonOverride
            // 
            this.buttonOverride.Enabled = false;
            this.buttonOverride.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonOverride.ImageLarge")));
            this.buttonOverride.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonOverride.ImageSmall")));
            this.buttonOverride.Tag = "buttonOverride";
            this.buttonOverride.TextLine1 = "buttonOverride";
            this.buttonOverride.Click += new System.EventHandler(this.buttonOverride_Click);
            // 
            // kryptonRibbonGroupTriple3
            // 
            this.kryptonRibbonGroupTriple3.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonCopyCell});
            this.kryptonRibbonGroupTriple3.Visible = false;
            // 
            // buttonCopyCell
            // 
            this.buttonCopyCell.Enabled = false;
            this.buttonCopyCell.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonCopyCell.ImageLarge")));
            this.buttonCopyCell.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonCopyCell.ImageSmall")));
            this.buttonCopyCell.Tag = "buttonCopyCell";
            this.buttonCopyCell.TextLine1 = "buttonCopyCell";
            this.buttonCopyCell.Click += new System.EventHandler(this.buttonCopyCell_Click);
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.labelValueSend,
            this.comboBoxValueToColumn});
            // 
            // labelValueSend
            // 
            this.labelValueSend.Tag = "labelValueSend";
            this.labelValueSend.TextLine1 = "labelValueSend";
            // 
            // comboBoxValueToColumn
            // 
            this.comboBoxValueToColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxValueToColumn.DropDownWidth = 121;
            this.comboBoxValueToColumn.Enabled = false;
            this.comboBoxValueToColumn.FormattingEnabled = false;
            this.comboBoxValueToColumn.ItemHeight = 15;
            this.comboBoxValueToColumn.Text = "";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Enabled = false;
            this.dataGridView.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Sheet;
            this.dataGridView.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundSheet;
            this.dataGridView.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridView.Location = new System.Drawing.Point(0, 115);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersWidth = 4;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(661, 397);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseClick);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            // 
            // buttonMinimaliseWindow
            // 
            this.buttonMinimaliseWindow.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.True;
            this.buttonMinimaliseWindow.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonMinimaliseWindow.Tag = "buttonMinimaliseWindow";
            this.buttonMinimaliseWindow.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.FormMin;
            this.buttonMinimaliseWindow.UniqueName = "8E74E8374EB44DB18C980586AA40E927";
            this.buttonMinimaliseWindow.Click += new System.EventHandler(this.buttonMinimaliseWindow_Click);
            // 
            // frmImportFromSchematic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonMinimaliseWindow});
            this.ClientSize = new System.Drawing.Size(661, 512);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.kryptonRibbon1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportFromSchematic";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmImportFromSchematic";
            this.Shown += new System.EventHandler(this.frmImportFromSchematic_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupPlik;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonOpen;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonClose;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupSend;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonInsert;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonOverride;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAdd;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonCopyCell;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel labelValueSend;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox comboBoxValueToColumn;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonMinimaliseWindow;
    }
}
