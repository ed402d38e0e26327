namespace Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    partial class frmPunktyPomiarowe
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPunktyPomiarowe));
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pagePunkty = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxSearchPunkt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonAddPunkt = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonEditPunktPomiarowy = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonDeletePunkt = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.dataGridViewPunkty = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.groupPunktyExtend = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.numericUpDownInsertCount = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxNumering = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericUpDownNumberOn = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.checkBoxFillOnlyEmpty = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.radioButtonFillExistsCell = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonAddAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.checkBoxSetAllCellInRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonDropButton1 = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.contextMenuOptionsPunkty = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.contextMenuHeadingPunktyOptions = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.contextMenuAskIfNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.contextMenuAddAutoIfNew = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.contextMenuInteligentFilterPoint = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox();
            this.pageGroup = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.containerGroup = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.dataGridViewGroup = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonAddGroup = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.textBoxGroupNameChange = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonAcceptGroupNameChange = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonAddNewGroupName = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonShowAsTitle = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonEditGroup = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonDeleteGroup = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.headerGroupName = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.containerGroupElements = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.dataGridViewGroupElements = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.headerGroupElements = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.dataGridViewGroupAllElements = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.headerGrupyPunktyAll = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.buttonAddPointToGroup = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonDeletePointFromGroup = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagePunkty)).BeginInit();
            this.pagePunkty.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunkty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend.Panel)).BeginInit();
            this.groupPunktyExtend.Panel.SuspendLayout();
            this.groupPunktyExtend.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageGroup)).BeginInit();
            this.pageGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroup.Panel1)).BeginInit();
            this.containerGroup.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroup.Panel2)).BeginInit();
            this.containerGroup.Panel2.SuspendLayout();
            this.containerGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupElements.Panel1)).BeginInit();
            this.containerGroupElements.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupElements.Panel2)).BeginInit();
            this.containerGroupElements.Panel2.SuspendLayout();
            this.containerGroupElements.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupAllElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.AutoSize = true;
            this.kryptonNavigator1.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this.kryptonNavigator1.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.StandardProfile;
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Location = new System.Drawing.Point(0, 0);
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pagePunkty,
            this.pageGroup});
            this.kryptonNavigator1.SelectedIndex = 1;
            this.kryptonNavigator1.Size = new System.Drawing.Size(639, 474);
            this.kryptonNavigator1.TabIndex = 0;
            this.kryptonNavigator1.Text = "kryptonNavigator1";
            this.kryptonNavigator1.SelectedPageChanged += new System.EventHandler(this.kryptonNavigator1_SelectedPageChanged);
            // 
            // pagePunkty
            // 
            this.pagePunkty.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pagePunkty.Controls.Add(this.tableLayoutPanel1);
            this.pagePunkty.Controls.Add(this.groupPunktyExtend);
            this.pagePunkty.Flags = 65534;
            this.pagePunkty.LastVisibleSet = true;
            this.pagePunkty.MinimumSize = new System.Drawing.Size(50, 50);
            this.pagePunkty.Name = "pagePunkty";
            this.pagePunkty.Padding = new System.Windows.Forms.Padding(3);
            this.pagePunkty.Size = new System.Drawing.Size(637, 447);
            this.pagePunkty.Text = "pagePunkty";
            this.pagePunkty.ToolTipTitle = "Page ToolTip";
            this.pagePunkty.UniqueName = "B3CB3B58CCBD4032A6B4902AF40FAE5E";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.textBoxSearchPunkt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewPunkty, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(394, 441);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // textBoxSearchPunkt
            // 
            this.textBoxSearchPunkt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSearchPunkt.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonAddPunkt,
            this.buttonEditPunktPomiarowy,
            this.buttonDeletePunkt});
            this.textBoxSearchPunkt.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxSearchPunkt.Location = new System.Drawing.Point(3, 3);
            this.textBoxSearchPunkt.Name = "textBoxSearchPunkt";
            this.textBoxSearchPunkt.Size = new System.Drawing.Size(388, 26);
            this.textBoxSearchPunkt.TabIndex = 1;
            this.textBoxSearchPunkt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchPunkt_KeyDown);
            this.textBoxSearchPunkt.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchPunkt_KeyUp);
            // 
            // buttonAddPunkt
            // 
            this.buttonAddPunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonAddPunkt.Image = global::Fennevia.Properties.Resources.add_16;
            this.buttonAddPunkt.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonAddPunkt.UniqueName = "D9D8F5609D2C4F0F18B6699D9190E990";
            this.buttonAddPunkt.Click += new System.EventHandler(this.buttonAddPunkt_Click);
            // 
            // buttonEditPunktPomiarowy
            // 
            this.buttonEditPunktPomiarowy.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonEditPunktPomiarowy.Image = global::Fennevia.Properties.Resources.edit_16;
            this.buttonEditPunktPomiarowy.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonEditPunktPomiarowy.UniqueName = "CCA8E54A03B54097FCB1D9C925D4244A";
            this.buttonEditPunktPomiarowy.Click += new System.EventHandler(this.buttonEditPunktPomiarowy_Click);
            // 
            // buttonDeletePunkt
            // 
            this.buttonDeletePunkt.ColorMap = System.Drawing.Color.Red;
            this.buttonDeletePunkt.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonDeletePunkt.Image = global::Fennevia.Properties.Resources.delete_16;
            this.buttonDeletePunkt.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonDeletePunkt.UniqueName = "DF1DA0E36C474F2C7FA82C6D57721A8D";
            this.buttonDeletePunkt.Click += new System.EventHandler(this.buttonDeletePunkt_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(4, 36);
            this.kryptonBorderEdge1.Margin = new System.Windows.Forms.Padding(4);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(386, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // dataGridViewPunkty
            // 
            this.dataGridViewPunkty.AllowUserToAddRows = false;
            this.dataGridViewPunkty.AllowUserToDeleteRows = false;
            this.dataGridViewPunkty.AllowUserToResizeRows = false;
            this.dataGridViewPunkty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPunkty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewPunkty.ColumnHeadersVisible = false;
            this.dataGridViewPunkty.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewPunkty.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewPunkty.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridViewPunkty.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewPunkty.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewPunkty.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewPunkty.Location = new System.Drawing.Point(3, 44);
            this.dataGridViewPunkty.MultiSelect = false;
            this.dataGridViewPunkty.Name = "dataGridViewPunkty";
            this.dataGridViewPunkty.ReadOnly = true;
            this.dataGridViewPunkty.RowHeadersWidth = 4;
            this.dataGridViewPunkty.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPunkty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPunkty.Size = new System.Drawing.Size(388, 394);
            this.dataGridViewPunkty.TabIndex = 3;
            this.dataGridViewPunkty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kryptonDataGridView1_CellDoubleClick);
            this.dataGridViewPunkty.SelectionChanged += new System.EventHandler(this.kryptonDataGridView1_SelectionChanged);
            this.dataGridViewPunkty.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView_Paint);
            this.dataGridViewPunkty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.kryptonDataGridView1_KeyDown);
            // 
            // groupPunktyExtend
            // 
            this.groupPunktyExtend.AutoSize = true;
            this.groupPunktyExtend.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.groupPunktyExtend.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupPunktyExtend.HeaderPositionPrimary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.groupPunktyExtend.HeaderPositionSecondary = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            this.groupPunktyExtend.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.groupPunktyExtend.HeaderVisibleSecondary = false;
            this.groupPunktyExtend.Location = new System.Drawing.Point(397, 3);
            this.groupPunktyExtend.Name = "groupPunktyExtend";
            // 
            // groupPunktyExtend.Panel
            // 
            this.groupPunktyExtend.Panel.Controls.Add(this.tableLayoutPanel2);
            this.groupPunktyExtend.Panel.Controls.Add(this.kryptonDropButton1);
            this.groupPunktyExtend.Size = new System.Drawing.Size(237, 441);
            this.groupPunktyExtend.TabIndex = 4;
            this.groupPunktyExtend.ValuesPrimary.Heading = "groupPunktyExtend";
            this.groupPunktyExtend.ValuesPrimary.Image = null;
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Auto;
            this.buttonSpecHeaderGroup1.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonSpecHeaderGroup1.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            this.buttonSpecHeaderGroup1.UniqueName = "1C644350E33F40A558BD44D2C92CD2C1";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.numericUpDownInsertCount, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelCount, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxNumering, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.numericUpDownNumberOn, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.kryptonGroup1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkBoxSetAllCellInRow, 0, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(208, 297);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // numericUpDownInsertCount
            // 
            this.numericUpDownInsertCount.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.numericUpDownInsertCount.Location = new System.Drawing.Point(138, 3);
            this.numericUpDownInsertCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownInsertCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownInsertCount.Name = "numericUpDownInsertCount";
            this.numericUpDownInsertCount.Size = new System.Drawing.Size(67, 22);
            this.numericUpDownInsertCount.TabIndex = 4;
            this.numericUpDownInsertCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownInsertCount.ValueChanged += new System.EventHandler(this.numericUpDownInsertCount_ValueChanged);
            // 
            // labelCount
            // 
            this.labelCount.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.labelCount.Location = new System.Drawing.Point(3, 3);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(70, 20);
            this.labelCount.TabIndex = 3;
            this.labelCount.Values.Text = "labelCount";
            // 
            // checkBoxNumering
            // 
            this.checkBoxNumering.Location = new System.Drawing.Point(3, 131);
            this.checkBoxNumering.Name = "checkBoxNumering";
            this.checkBoxNumering.Size = new System.Drawing.Size(129, 20);
            this.checkBoxNumering.TabIndex = 2;
            this.checkBoxNumering.Values.Text = "checkBoxNumering";
            this.checkBoxNumering.CheckedChanged += new System.EventHandler(this.checkBoxNumering_CheckedChanged);
            // 
            // numericUpDownNumberOn
            // 
            this.numericUpDownNumberOn.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.numericUpDownNumberOn.Location = new System.Drawing.Point(138, 131);
            this.numericUpDownNumberOn.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericUpDownNumberOn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOn.Name = "numericUpDownNumberOn";
            this.numericUpDownNumberOn.Size = new System.Drawing.Size(67, 22);
            this.numericUpDownNumberOn.TabIndex = 5;
            this.numericUpDownNumberOn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.kryptonGroup1, 2);
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.kryptonGroup1.Location = new System.Drawing.Point(12, 31);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.checkBoxFillOnlyEmpty);
            this.kryptonGroup1.Panel.Controls.Add(this.radioButtonFillExistsCell);
            this.kryptonGroup1.Panel.Controls.Add(this.radioButtonAddAsNewRow);
            this.kryptonGroup1.Panel.Padding = new System.Windows.Forms.Padding(5);
            this.kryptonGroup1.Size = new System.Drawing.Size(193, 94);
            this.kryptonGroup1.TabIndex = 7;
            // 
            // checkBoxFillOnlyEmpty
            // 
            this.checkBoxFillOnlyEmpty.Enabled = false;
            this.checkBoxFillOnlyEmpty.Location = new System.Drawing.Point(8, 60);
            this.checkBoxFillOnlyEmpty.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.checkBoxFillOnlyEmpty.Name = "checkBoxFillOnlyEmpty";
            this.checkBoxFillOnlyEmpty.Size = new System.Drawing.Size(149, 20);
            this.checkBoxFillOnlyEmpty.TabIndex = 8;
            this.checkBoxFillOnlyEmpty.Tag = "checkBoxFillOnlyEmpty";
            this.checkBoxFillOnlyEmpty.Values.Text = "checkBoxFillOnlyEmpty";
            // 
            // radioButtonFillExistsCell
            // 
            this.radioButtonFillExistsCell.Location = new System.Drawing.Point(8, 34);
            this.radioButtonFillExistsCell.Name = "radioButtonFillExistsCell";
            this.radioButtonFillExistsCell.Size = new System.Drawing.Size(152, 20);
            this.radioButtonFillExistsCell.TabIndex = 7;
            this.radioButtonFillExistsCell.Values.Text = "radioButtonFillExistsCell";
            this.radioButtonFillExistsCell.CheckedChanged += new System.EventHandler(this.radioButtonFillExistsCell_CheckedChanged);
            // 
            // radioButtonAddAsNewRow
            // 
            this.radioButtonAddAsNewRow.Checked = true;
            this.radioButtonAddAsNewRow.Location = new System.Drawing.Point(8, 8);
            this.radioButtonAddAsNewRow.Name = "radioButtonAddAsNewRow";
            this.radioButtonAddAsNewRow.Size = new System.Drawing.Size(171, 20);
            this.radioButtonAddAsNewRow.TabIndex = 6;
            this.radioButtonAddAsNewRow.Values.Text = "radioButtonAddAsNewRow";
            this.radioButtonAddAsNewRow.EnabledChanged += new System.EventHandler(this.radioButtonAddAsNewRow_EnabledChanged);
            // 
            // checkBoxSetAllCellInRow
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.checkBoxSetAllCellInRow, 2);
            this.checkBoxSetAllCellInRow.Location = new System.Drawing.Point(3, 159);
            this.checkBoxSetAllCellInRow.Name = "checkBoxSetAllCellInRow";
            this.checkBoxSetAllCellInRow.Size = new System.Drawing.Size(160, 20);
            this.checkBoxSetAllCellInRow.TabIndex = 8;
            this.checkBoxSetAllCellInRow.Values.Text = "checkBoxSetAllCellInRow";
            // 
            // kryptonDropButton1
            // 
            this.kryptonDropButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonDropButton1.AutoSize = true;
            this.kryptonDropButton1.KryptonContextMenu = this.contextMenuOptionsPunkty;
            this.kryptonDropButton1.Location = new System.Drawing.Point(165, 404);
            this.kryptonDropButton1.Name = "kryptonDropButton1";
            this.kryptonDropButton1.Size = new System.Drawing.Size(44, 32);
            this.kryptonDropButton1.Splitter = false;
            this.kryptonDropButton1.TabIndex = 1;
            this.kryptonDropButton1.Values.Image = global::Fennevia.Properties.Resources.options_16;
            this.kryptonDropButton1.Values.Text = "";
            // 
            // contextMenuOptionsPunkty
            // 
            this.contextMenuOptionsPunkty.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.contextMenuHeadingPunktyOptions,
            this.contextMenuAskIfNew,
            this.contextMenuAddAutoIfNew,
            this.kryptonContextMenuSeparator1,
            this.contextMenuInteligentFilterPoint});
            // 
            // contextMenuHeadingPunktyOptions
            // 
            this.contextMenuHeadingPunktyOptions.ExtraText = "";
            this.contextMenuHeadingPunktyOptions.Tag = "contextMenuHeadingPunktyOptions";
            this.contextMenuHeadingPunktyOptions.Text = "contextMenuHeadingPunktyOptions";
            // 
            // contextMenuAskIfNew
            // 
            this.contextMenuAskIfNew.ExtraText = "";
            this.contextMenuAskIfNew.Tag = "contextMenuAskIfNew";
            this.contextMenuAskIfNew.Text = "contextMenuAskIfNew";
            this.contextMenuAskIfNew.CheckedChanged += new System.EventHandler(this.contextMenuAskIfNew_CheckedChanged);
            // 
            // contextMenuAddAutoIfNew
            // 
            this.contextMenuAddAutoIfNew.ExtraText = "";
            this.contextMenuAddAutoIfNew.Tag = "contextMenuAddAutoIfNew";
            this.contextMenuAddAutoIfNew.Text = "contextMenuAddAutoIfNew";
            this.contextMenuAddAutoIfNew.CheckedChanged += new System.EventHandler(this.contextMenuAddAutoIfNew_CheckedChanged);
            // 
            // contextMenuInteligentFilterPoint
            // 
            this.contextMenuInteligentFilterPoint.ExtraText = "";
            this.contextMenuInteligentFilterPoint.Tag = "contextMenuInteligentFilterPoint";
            this.contextMenuInteligentFilterPoint.Text = "contextMenuInteligentFilterPoint";
            // 
            // pageGroup
            // 
            this.pageGroup.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageGroup.Controls.Add(this.containerGroup);
            this.pageGroup.Flags = 65534;
            this.pageGroup.LastVisibleSet = true;
            this.pageGroup.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageGroup.Name = "pageGroup";
            this.pageGroup.Padding = new System.Windows.Forms.Padding(3);
            this.pageGroup.Size = new System.Drawing.Size(637, 447);
            this.pageGroup.Text = "pageGroup";
            this.pageGroup.ToolTipTitle = "Page ToolTip";
            this.pageGroup.UniqueName = "347CF52FFB3B4EF92B8A4DE63478B05E";
            this.pageGroup.Visible = false;
            // 
            // containerGroup
            // 
            this.containerGroup.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.containerGroup.Cursor = System.Windows.Forms.Cursors.Default;
            this.containerGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerGroup.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.containerGroup.Location = new System.Drawing.Point(3, 3);
            this.containerGroup.Name = "containerGroup";
            // 
            // containerGroup.Panel1
            // 
            this.containerGroup.Panel1.Controls.Add(this.kryptonGroup2);
            this.containerGroup.Panel1.Controls.Add(this.kryptonPanel2);
            this.containerGroup.Panel1.Controls.Add(this.headerGroupName);
            this.containerGroup.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            // 
            // containerGroup.Panel2
            // 
            this.containerGroup.Panel2.Controls.Add(this.containerGroupElements);
            this.containerGroup.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.containerGroup.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.containerGroup.Size = new System.Drawing.Size(631, 441);
            this.containerGroup.SplitterDistance = 195;
            this.containerGroup.TabIndex = 0;
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.InputControlStandalone;
            this.kryptonGroup2.Location = new System.Drawing.Point(0, 84);
            this.kryptonGroup2.Name = "kryptonGroup2";
            // 
            // kryptonGroup2.Panel
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.dataGridViewGroup);
            this.kryptonGroup2.Size = new System.Drawing.Size(195, 357);
            this.kryptonGroup2.TabIndex = 2;
            // 
            // dataGridViewGroup
            // 
            this.dataGridViewGroup.AllowUserToAddRows = false;
            this.dataGridViewGroup.AllowUserToDeleteRows = false;
            this.dataGridViewGroup.AllowUserToResizeColumns = false;
            this.dataGridViewGroup.AllowUserToResizeRows = false;
            this.dataGridViewGroup.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewGroup.ColumnHeadersVisible = false;
            this.dataGridViewGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewGroup.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewGroup.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridViewGroup.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroup.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroup.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroup.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewGroup.MultiSelect = false;
            this.dataGridViewGroup.Name = "dataGridViewGroup";
            this.dataGridViewGroup.ReadOnly = true;
            this.dataGridViewGroup.RowHeadersWidth = 4;
            this.dataGridViewGroup.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGroup.ShowCellErrors = false;
            this.dataGridViewGroup.ShowEditingIcon = false;
            this.dataGridViewGroup.ShowRowErrors = false;
            this.dataGridViewGroup.Size = new System.Drawing.Size(189, 351);
            this.dataGridViewGroup.StandardTab = true;
            this.dataGridViewGroup.TabIndex = 0;
            this.dataGridViewGroup.SelectionChanged += new System.EventHandler(this.dataGridViewGroup_SelectionChanged);
            this.dataGridViewGroup.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView_Paint);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.AutoSize = true;
            this.kryptonPanel2.Controls.Add(this.tableLayoutPanel3);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel2.Location = new System.Drawing.Point(0, 23);
            this.kryptonPanel2.Name = "kryptonPanel2";
            this.kryptonPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.kryptonPanel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.kryptonPanel2.Size = new System.Drawing.Size(195, 61);
            this.kryptonPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.buttonAddGroup, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBoxGroupNameChange, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.buttonEditGroup, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonDeleteGroup, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(195, 58);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // buttonAddGroup
            // 
            this.buttonAddGroup.AutoSize = true;
            this.buttonAddGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonAddGroup.Location = new System.Drawing.Point(3, 3);
            this.buttonAddGroup.Name = "buttonAddGroup";
            this.buttonAddGroup.Size = new System.Drawing.Size(22, 22);
            this.buttonAddGroup.TabIndex = 0;
            this.buttonAddGroup.Values.Image = global::Fennevia.Properties.Resources.add_16;
            this.buttonAddGroup.Values.Text = "";
            this.buttonAddGroup.Click += new System.EventHandler(this.buttonAddGroup_Click);
            // 
            // textBoxGroupNameChange
            // 
            this.textBoxGroupNameChange.AllowButtonSpecToolTips = true;
            this.textBoxGroupNameChange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGroupNameChange.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonAcceptGroupNameChange,
            this.buttonAddNewGroupName,
            this.buttonShowAsTitle});
            this.tableLayoutPanel3.SetColumnSpan(this.textBoxGroupNameChange, 3);
            this.textBoxGroupNameChange.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxGroupNameChange.Location = new System.Drawing.Point(3, 31);
            this.textBoxGroupNameChange.Name = "textBoxGroupNameChange";
            this.textBoxGroupNameChange.Size = new System.Drawing.Size(189, 24);
            this.textBoxGroupNameChange.TabIndex = 3;
            this.textBoxGroupNameChange.Tag = "textBoxGroupNameChange";
            this.textBoxGroupNameChange.Text = "textBoxGroupNameChange";
            this.textBoxGroupNameChange.Visible = false;
            this.textBoxGroupNameChange.TextChanged += new System.EventHandler(this.textBoxGroupNameChange_TextChanged);
            // 
            // buttonAcceptGroupNameChange
            // 
            this.buttonAcceptGroupNameChange.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonAcceptGroupNameChange.Image = global::Fennevia.Properties.Resources.ok_16;
            this.buttonAcceptGroupNameChange.UniqueName = "61E7AABD2E724D6DBA8FA00CC6062602";
            this.buttonAcceptGroupNameChange.Click += new System.EventHandler(this.buttonAcceptGroupNameChange_Click);
            // 
            // buttonAddNewGroupName
            // 
            this.buttonAddNewGroupName.Enabled = ComponentFactory.Krypton.Toolkit.ButtonEnabled.False;
            this.buttonAddNewGroupName.Image = global::Fennevia.Properties.Resources.add_16;
            this.buttonAddNewGroupName.UniqueName = "83C6EB371A5F4A913A9EEFD05E57F1DB";
            this.buttonAddNewGroupName.Click += new System.EventHandler(this.buttonAddNewGroupName_Click);
            // 
            // buttonShowAsTitle
            // 
            this.buttonShowAsTitle.Checked = ComponentFactory.Krypton.Toolkit.ButtonCheckState.Checked;
            this.buttonShowAsTitle.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonShowAsTitle.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonShowAsTitle.ToolTipImage = ((System.Drawing.Image)(resources.GetObject("buttonShowAsTitle.ToolTipImage")));
            this.buttonShowAsTitle.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.PinVertical;
            this.buttonShowAsTitle.UniqueName = "buttonShowAsTitle";
            // 
            // buttonEditGroup
            // 
            this.buttonEditGroup.AutoSize = true;
            this.buttonEditGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonEditGroup.Location = new System.Drawing.Point(31, 3);
            this.buttonEditGroup.Name = "buttonEditGroup";
            this.buttonEditGroup.Size = new System.Drawing.Size(22, 22);
            this.buttonEditGroup.TabIndex = 1;
            this.buttonEditGroup.Values.Image = global::Fennevia.Properties.Resources.edit_16;
            this.buttonEditGroup.Values.Text = "";
            this.buttonEditGroup.Click += new System.EventHandler(this.buttonEditGroup_Click);
            // 
            // buttonDeleteGroup
            // 
            this.buttonDeleteGroup.AutoSize = true;
            this.buttonDeleteGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDeleteGroup.Location = new System.Drawing.Point(59, 3);
            this.buttonDeleteGroup.Name = "buttonDeleteGroup";
            this.buttonDeleteGroup.Size = new System.Drawing.Size(22, 22);
            this.buttonDeleteGroup.TabIndex = 2;
            this.buttonDeleteGroup.Values.Image = global::Fennevia.Properties.Resources.delete_16;
            this.buttonDeleteGroup.Values.Text = "";
            this.buttonDeleteGroup.Click += new System.EventHandler(this.buttonDeleteGroup_Click);
            // 
            // headerGroupName
            // 
            this.headerGroupName.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerGroupName.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.headerGroupName.Location = new System.Drawing.Point(0, 0);
            this.headerGroupName.Name = "headerGroupName";
            this.headerGroupName.Size = new System.Drawing.Size(195, 23);
            this.headerGroupName.TabIndex = 3;
            this.headerGroupName.Tag = "headerGroupName";
            this.headerGroupName.Values.Description = "";
            this.headerGroupName.Values.Heading = "headerGroupName";
            this.headerGroupName.Values.Image = null;
            // 
            // containerGroupElements
            // 
            this.containerGroupElements.ContainerBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.containerGroupElements.Cursor = System.Windows.Forms.Cursors.Default;
            this.containerGroupElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.containerGroupElements.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.containerGroupElements.Location = new System.Drawing.Point(0, 0);
            this.containerGroupElements.Name = "containerGroupElements";
            // 
            // containerGroupElements.Panel1
            // 
            this.containerGroupElements.Panel1.Controls.Add(this.dataGridViewGroupElements);
            this.containerGroupElements.Panel1.Controls.Add(this.headerGroupElements);
            this.containerGroupElements.Panel1.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            // 
            // containerGroupElements.Panel2
            // 
            this.containerGroupElements.Panel2.Controls.Add(this.dataGridViewGroupAllElements);
            this.containerGroupElements.Panel2.Controls.Add(this.headerGrupyPunktyAll);
            this.containerGroupElements.Panel2.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.containerGroupElements.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.containerGroupElements.Size = new System.Drawing.Size(431, 441);
            this.containerGroupElements.SplitterDistance = 209;
            this.containerGroupElements.TabIndex = 5;
            // 
            // dataGridViewGroupElements
            // 
            this.dataGridViewGroupElements.AllowUserToAddRows = false;
            this.dataGridViewGroupElements.AllowUserToDeleteRows = false;
            this.dataGridViewGroupElements.AllowUserToResizeColumns = false;
            this.dataGridViewGroupElements.AllowUserToResizeRows = false;
            this.dataGridViewGroupElements.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewGroupElements.ColumnHeadersVisible = false;
            this.dataGridViewGroupElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewGroupElements.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewGroupElements.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridViewGroupElements.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroupElements.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroupElements.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroupElements.Location = new System.Drawing.Point(0, 23);
            this.dataGridViewGroupElements.Name = "dataGridViewGroupElements";
            this.dataGridViewGroupElements.ReadOnly = true;
            this.dataGridViewGroupElements.RowHeadersWidth = 4;
            this.dataGridViewGroupElements.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGroupElements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGroupElements.ShowCellErrors = false;
            this.dataGridViewGroupElements.ShowCellToolTips = false;
            this.dataGridViewGroupElements.ShowEditingIcon = false;
            this.dataGridViewGroupElements.ShowRowErrors = false;
            this.dataGridViewGroupElements.Size = new System.Drawing.Size(209, 418);
            this.dataGridViewGroupElements.StandardTab = true;
            this.dataGridViewGroupElements.TabIndex = 5;
            this.dataGridViewGroupElements.SelectionChanged += new System.EventHandler(this.dataGridViewGroupElements_SelectionChanged);
            this.dataGridViewGroupElements.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView_Paint);
            // 
            // headerGroupElements
            // 
            this.headerGroupElements.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerGroupElements.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.headerGroupElements.Location = new System.Drawing.Point(0, 0);
            this.headerGroupElements.Name = "headerGroupElements";
            this.headerGroupElements.Size = new System.Drawing.Size(209, 23);
            this.headerGroupElements.TabIndex = 4;
            this.headerGroupElements.Tag = "headerGroupElements";
            this.headerGroupElements.Values.Description = "";
            this.headerGroupElements.Values.Heading = "headerGroupElements";
            this.headerGroupElements.Values.Image = null;
            // 
            // dataGridViewGroupAllElements
            // 
            this.dataGridViewGroupAllElements.AllowUserToAddRows = false;
            this.dataGridViewGroupAllElements.AllowUserToDeleteRows = false;
            this.dataGridViewGroupAllElements.AllowUserToResizeColumns = false;
            this.dataGridViewGroupAllElements.AllowUserToResizeRows = false;
            this.dataGridViewGroupAllElements.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewGroupAllElements.ColumnHeadersVisible = false;
            this.dataGridViewGroupAllElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewGroupAllElements.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Mixed;
            this.dataGridViewGroupAllElements.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.dataGridViewGroupAllElements.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroupAllElements.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroupAllElements.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this.dataGridViewGroupAllElements.Location = new System.Drawing.Point(23, 0);
            this.dataGridViewGroupAllElements.Name = "dataGridViewGroupAllElements";
            this.dataGridViewGroupAllElements.ReadOnly = true;
            this.dataGridViewGroupAllElements.RowHeadersWidth = 4;
            this.dataGridViewGroupAllElements.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewGroupAllElements.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGroupAllElements.ShowCellErrors = false;
            this.dataGridViewGroupAllElements.ShowCellToolTips = false;
            this.dataGridViewGroupAllElements.ShowEditingIcon = false;
            this.dataGridViewGroupAllElements.ShowRowErrors = false;
            this.dataGridViewGroupAllElements.Size = new System.Drawing.Size(194, 441);
            this.dataGridViewGroupAllElements.StandardTab = true;
            this.dataGridViewGroupAllElements.TabIndex = 6;
            this.dataGridViewGroupAllElements.SelectionChanged += new System.EventHandler(this.dataGridViewGroupAllElements_SelectionChanged);
            this.dataGridViewGroupAllElements.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGridView_Paint);
            // 
            // headerGrupyPunktyAll
            // 
            this.headerGrupyPunktyAll.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonAddPointToGroup,
            this.buttonDeletePointFromGroup});
            this.headerGrupyPunktyAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.headerGrupyPunktyAll.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.DockActive;
            this.headerGrupyPunktyAll.Location = new System.Drawing.Point(0, 0);
            this.headerGrupyPunktyAll.Name = "headerGrupyPunktyAll";
            this.headerGrupyPunktyAll.Orientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.headerGrupyPunktyAll.Size = new System.Drawing.Size(23, 441);
            this.headerGrupyPunktyAll.TabIndex = 5;
            this.headerGrupyPunktyAll.Tag = "headerGrupyPunktyAll";
            this.headerGrupyPunktyAll.Values.Description = "";
            this.headerGrupyPunktyAll.Values.Heading = "headerGrupyPunktyAll";
            this.headerGrupyPunktyAll.Values.Image = null;
            // 
            // buttonAddPointToGroup
            // 
            this.buttonAddPointToGroup.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.FixedTop;
            this.buttonAddPointToGroup.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonAddPointToGroup.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowLeft;
            this.buttonAddPointToGroup.UniqueName = "D9DD54C69CC24B222E8BE3690C7ADFA3";
            this.buttonAddPointToGroup.Click += new System.EventHandler(this.buttonAddPointToGroup_Click);
            // 
            // buttonDeletePointFromGroup
            // 
            this.buttonDeletePointFromGroup.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonDeletePointFromGroup.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowRight;
            this.buttonDeletePointFromGroup.UniqueName = "CC38460B9A30478E879A33120A84FF63";
            this.buttonDeletePointFromGroup.Click += new System.EventHandler(this.buttonDeletePointFromGroup_Click);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 474);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(639, 44);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(423, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 38);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Values.Image = global::Fennevia.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(539, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 38);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Values.Image = global::Fennevia.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // frmPunktyPomiarowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(639, 518);
            this.Controls.Add(this.kryptonNavigator1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(511, 446);
            this.Name = "frmPunktyPomiarowe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPunktyPomiarowe";
            this.Shown += new System.EventHandler(this.frmPunktyPomiarowe_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmPunktyPomiarowe_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pagePunkty)).EndInit();
            this.pagePunkty.ResumeLayout(false);
            this.pagePunkty.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPunkty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend.Panel)).EndInit();
            this.groupPunktyExtend.Panel.ResumeLayout(false);
            this.groupPunktyExtend.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupPunktyExtend)).EndInit();
            this.groupPunktyExtend.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageGroup)).EndInit();
            this.pageGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.containerGroup.Panel1)).EndInit();
            this.containerGroup.Panel1.ResumeLayout(false);
            this.containerGroup.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroup.Panel2)).EndInit();
            this.containerGroup.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.containerGroup)).EndInit();
            this.containerGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupElements.Panel1)).EndInit();
            this.containerGroupElements.Panel1.ResumeLayout(false);
            this.containerGroupElements.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupElements.Panel2)).EndInit();
            this.containerGroupElements.Panel2.ResumeLayout(false);
            this.containerGroupElements.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.containerGroupElements)).EndInit();
            this.containerGroupElements.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupElements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupAllElements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage pagePunkty;
        private ComponentFactory.Krypton.Navigator.KryptonPage pageGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSearchPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewPunkty;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonAddPunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup groupPunktyExtend;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton kryptonDropButton1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu contextMenuOptionsPunkty;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading contextMenuHeadingPunktyOptions;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextMenuAskIfNew;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextMenuAddAutoIfNew;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxNumering;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownInsertCount;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCount;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericUpDownNumberOn;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxFillOnlyEmpty;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonFillExistsCell;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonAddAsNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxSetAllCellInRow;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckBox contextMenuInteligentFilterPoint;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonDeletePunkt;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer containerGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton buttonAddGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckButton buttonEditGroup;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxGroupNameChange;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonAcceptGroupNameChange;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader headerGroupName;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader headerGroupElements;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonAddNewGroupName;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer containerGroupElements;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader headerGrupyPunktyAll;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonAddPointToGroup;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonDeletePointFromGroup;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewGroupElements;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridViewGroupAllElements;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonShowAsTitle;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonEditPunktPomiarowy;
    }
}
