namespace Fennevia {
    partial class frmProgramOptions {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pageProtocol = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.kryptonGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupLogo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge10 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelImagePath = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDefaultImageLogo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEmptyLogo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.protocolNumeration = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge9 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelNumerationInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.NumberLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelNumberExample = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonDefaultStructure = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Group1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.labelPrzedrostek = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPrzedrostek = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonUp1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDown1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Group2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericNumber = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.buttonUp2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDown2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.Group3 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.labelRok = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelCurrentYear = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonUp3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDown3 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.labelAutoSave = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge11 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.checkBoxUseAutoSave1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.numericUpDownAutoSaveInterval = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxUseAutoSave2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxUseAutoSaveInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pageInterface = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxBadaniaObiekuContextMenuKaskadowe = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxAutoUpdate = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxCompatibleWithMPI530 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.pageColorSchemat = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.navigatorStyle = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.checkBoxUseUserPaletteStyle = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonPanel8 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonResetUserStyl = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pageHeader = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanelHeaders = new System.Windows.Forms.TableLayoutPanel();
            this.labelHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge6 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelHeader1FontStyl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel9 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader1Bold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Italic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Underline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1TextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeader1BackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelHeader1Alligment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel10 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader1Left = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Center = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader1Right = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.labelHeader2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge7 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelHeader2FontStyl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel11 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader2Bold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Italic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Underline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2TextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeader2BackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelHeader2Alligment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel12 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader2Left = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Center = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader2Right = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.labelHeader3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge8 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelHeader3FontStyl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel13 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader3Bold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Italic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Underline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3TextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeader3BackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelHeader3Alligment = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel14 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeader3Left = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Center = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeader3Right = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.pageTestHeaderTable = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanelTableHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelHeaderTestTable = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge5 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelHeaderTestTableFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel7 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonHeaderTestTableFontBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeaderTestTableFontItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeaderTestTableFontUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonHeaderTestTableTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonHeaderTestTableBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.pageTitleRowTable = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPageTitleRow = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitleRowTable = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge3 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labelTitleRowTableFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonTitleRowFontBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTitleRowFontItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTitleRowFontUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTitleRowTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTitleRowBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.pageTestRowTable = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPaneltestRow = new System.Windows.Forms.TableLayoutPanel();
            this.labeltestRowTable = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge4 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.labeltestRowEvaluateOK = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTestRowOKFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel4 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonTestRowOKFontBold = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTestRowOKFontItalic = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTestRowOKFontUnderline = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTestRowOKTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTestRowOKBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelTestRowEvaluateNOK = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTestRowNOKFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel5 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonCheckButton7 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonCheckButton8 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonCheckButton9 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTestRowNOKTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTestRowNOKBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelTestRowWorning = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTestRowWorningFont = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonPanel6 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonCheckButton10 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonCheckButton11 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.kryptonCheckButton12 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
            this.buttonTestRowWorningTextColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.buttonTestRowWorningBackgroundColor = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.pageEtykiety = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.labelEtykietSetting = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericMarginLeft = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericMarginTop = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericWidth = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericHeight = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.numericOffset = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelMarginesInetyckiet = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericPadding = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.buttonRestoreDefaultEtykietSetting = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.itemWzor1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.itemWzor2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.pageAdminSetting = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelAdminWorning = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelAdminSourceData = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.radioButtonPrivateData = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonPublicData = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonManualPath = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxManualPath = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonSetManualPath = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonOpenDataFile = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonClearProgramData = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelClear1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge2 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.buttonRestoreFabricalSetting = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelClear2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonCheckSet1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.kryptonCheckSet2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.kryptonCheckSet3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.kryptonPanel.SuspendLayout();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.kryptonNavigator1);
            this.kryptonPanel.Controls.Add(this.kryptonPanel1);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Name = "kryptonPanel";
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] { this.pageProtocol, this.pageInterface, this.pageColorSchemat, this.pageEtykiety, this.pageAdminSetting });
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonOk);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Size = new System.Drawing.Size(620, 40);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOk.Location = new System.Drawing.Point(400, 7);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(100, 27);
            this.buttonOk.Text = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(510, 7);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 27);
            this.buttonCancel.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // pageProtocol
            // 
            this.pageProtocol.Controls.Add(this.tableLayoutPanel10);
            this.pageProtocol.Name = "pageProtocol";
            this.pageProtocol.Text = "pageProtocol";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.Controls.Add(this.kryptonGroup5, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.kryptonGroup4, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.kryptonGroup3, 0, 2);
            this.tableLayoutPanel10.AutoScroll = true;
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.ColumnCount = 1;
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 3;
            // 
            // kryptonGroup5
            // 
            this.kryptonGroup5.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup5.AutoSize = true;
            this.kryptonGroup5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup5.Name = "kryptonGroup5";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.groupLogo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge10, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pictureBoxLogo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelImagePath, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonButton1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonDefaultImageLogo, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonEmptyLogo, 3, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.groupLogo, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonBorderEdge10, 4);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            // 
            // groupLogo
            // 
            this.groupLogo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupLogo.Name = "groupLogo";
            this.groupLogo.Text = "groupLogo";
            // 
            // kryptonBorderEdge10
            // 
            this.kryptonBorderEdge10.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge10.Name = "kryptonBorderEdge10";
            this.kryptonBorderEdge10.Text = "kryptonBorderEdge10";
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(200, 80);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelImagePath
            // 
            this.labelImagePath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelImagePath.Name = "labelImagePath";
            this.labelImagePath.Text = "labelImagePath";
            // 
            // kryptonButton1
            // 
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Text = "kryptonButton1";
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // 
            // buttonDefaultImageLogo
            // 
            this.buttonDefaultImageLogo.Name = "buttonDefaultImageLogo";
            this.buttonDefaultImageLogo.Text = "buttonDefaultImageLogo";
            this.buttonDefaultImageLogo.Click += new System.EventHandler(this.buttonDefaultImageLogo_Click);
            // 
            // buttonEmptyLogo
            // 
            this.buttonEmptyLogo.Name = "buttonEmptyLogo";
            this.buttonEmptyLogo.Text = "buttonEmptyLogo";
            this.buttonEmptyLogo.Click += new System.EventHandler(this.buttonEmptyLogo_Click);
            // 
            // kryptonGroup4
            // 
            this.kryptonGroup4.Panel.Controls.Add(this.tableLayoutPanel6);
            this.kryptonGroup4.AutoSize = true;
            this.kryptonGroup4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup4.Name = "kryptonGroup4";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Controls.Add(this.protocolNumeration, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.kryptonBorderEdge9, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelNumerationInfo, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.NumberLayoutPanel, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelExample, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.labelNumberExample, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.buttonDefaultStructure, 2, 4);
            this.tableLayoutPanel6.SetColumnSpan(this.protocolNumeration, 3);
            this.tableLayoutPanel6.SetColumnSpan(this.kryptonBorderEdge9, 3);
            this.tableLayoutPanel6.SetColumnSpan(this.labelNumerationInfo, 3);
            this.tableLayoutPanel6.SetColumnSpan(this.NumberLayoutPanel, 3);
            this.tableLayoutPanel6.AutoSize = true;
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            // 
            // protocolNumeration
            // 
            this.protocolNumeration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protocolNumeration.Name = "protocolNumeration";
            this.protocolNumeration.Text = "protocolNumeration";
            // 
            // kryptonBorderEdge9
            // 
            this.kryptonBorderEdge9.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge9.Name = "kryptonBorderEdge9";
            this.kryptonBorderEdge9.Text = "kryptonBorderEdge9";
            // 
            // labelNumerationInfo
            // 
            this.labelNumerationInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumerationInfo.Name = "labelNumerationInfo";
            this.labelNumerationInfo.Text = "labelNumerationInfo";
            // 
            // NumberLayoutPanel
            // 
            this.NumberLayoutPanel.Controls.Add(this.Group1);
            this.NumberLayoutPanel.Controls.Add(this.Group2);
            this.NumberLayoutPanel.Controls.Add(this.Group3);
            this.NumberLayoutPanel.AutoSize = true;
            this.NumberLayoutPanel.Name = "NumberLayoutPanel";
            // 
            // labelExample
            // 
            this.labelExample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExample.Name = "labelExample";
            this.labelExample.Text = "labelExample";
            // 
            // labelNumberExample
            // 
            this.labelNumberExample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumberExample.Name = "labelNumberExample";
            this.labelNumberExample.Text = "labelNumberExample";
            // 
            // buttonDefaultStructure
            // 
            this.buttonDefaultStructure.Name = "buttonDefaultStructure";
            this.buttonDefaultStructure.Text = "buttonDefaultStructure";
            this.buttonDefaultStructure.Click += new System.EventHandler(this.buttonDefaultStructure_Click);
            // 
            // Group1
            // 
            this.Group1.Panel.Controls.Add(this.tableLayoutPanel3);
            this.Group1.AutoSize = true;
            this.Group1.Name = "Group1";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.labelPrzedrostek, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBoxPrzedrostek, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.buttonUp1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.buttonDown1, 1, 1);
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            // 
            // labelPrzedrostek
            // 
            this.labelPrzedrostek.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPrzedrostek.Name = "labelPrzedrostek";
            this.labelPrzedrostek.Text = "labelPrzedrostek";
            // 
            // textBoxPrzedrostek
            // 
            this.textBoxPrzedrostek.Name = "textBoxPrzedrostek";
            this.textBoxPrzedrostek.Size = new System.Drawing.Size(80, 22);
            this.textBoxPrzedrostek.TextChanged += new System.EventHandler(this.numerationChanged);
            // 
            // buttonUp1
            // 
            this.buttonUp1.Name = "buttonUp1";
            this.buttonUp1.Values.Text = "<";
            this.buttonUp1.Click += new System.EventHandler(this.buttonUpDown_Click);
            // 
            // buttonDown1
            // 
            this.buttonDown1.Name = "buttonDown1";
            this.buttonDown1.Values.Text = ">";
            this.buttonDown1.Click += new System.EventHandler(this.buttonUpDown_Click);
            // 
            // Group2
            // 
            this.Group2.Panel.Controls.Add(this.tableLayoutPanel4);
            this.Group2.AutoSize = true;
            this.Group2.Name = "Group2";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Controls.Add(this.labelNumber, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.numericNumber, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.buttonUp2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.buttonDown2, 1, 1);
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            // 
            // labelNumber
            // 
            this.labelNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelNumber.Name = "labelNumber";
            this.labelNumber.Text = "labelNumber";
            // 
            // numericNumber
            // 
            this.numericNumber.DecimalPlaces = 0;
            this.numericNumber.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.numericNumber.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericNumber.Name = "numericNumber";
            this.numericNumber.Size = new System.Drawing.Size(80, 22);
            this.numericNumber.ValueChanged += new System.EventHandler(this.numerationChanged);
            // 
            // buttonUp2
            // 
            this.buttonUp2.Name = "buttonUp2";
            this.buttonUp2.Values.Text = "<";
            this.buttonUp2.Click += new System.EventHandler(this.buttonUpDown_Click);
            // 
            // buttonDown2
            // 
            this.buttonDown2.Name = "buttonDown2";
            this.buttonDown2.Values.Text = ">";
            this.buttonDown2.Click += new System.EventHandler(this.buttonUpDown_Click);
            // 
            // Group3
            // 
            this.Group3.Panel.Controls.Add(this.tableLayoutPanel5);
            this.Group3.AutoSize = true;
            this.Group3.Name = "Group3";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Controls.Add(this.labelRok, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labelCurrentYear, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonUp3, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.buttonDown3, 1, 1);
            this.tableLayoutPanel5.AutoSize = true;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            // 
            // labelRok
            // 
            this.labelRok.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRok.Name = "labelRok";
            this.labelRok.Text = "labelRok";
            // 
            // labelCurrentYear
            // 
            this.labelCurrentYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCurrentYear.Name = "labelCurrentYear";
            this.labelCurrentYear.Text = "labelCurrentYear";
            // 
            // buttonUp3
            // 
            this.buttonUp3.Name = "buttonUp3";
            this.buttonUp3.Values.Text = "<";
            this.buttonUp3.Click += new System.EventHandler(this.buttonUpDown_Click);
            // 
            // buttonDown3
            // 
            this.buttonDown3.Name = "buttonDown3";
            this.buttonDown3.Values.Text = ">";
            this.buttonDown3.Click += new System.EventHandler(this.buttonUpDown_Click);
            // 
            // kryptonGroup3
            // 
            this.kryptonGroup3.Panel.Controls.Add(this.tableLayoutPanel8);
            this.kryptonGroup3.AutoSize = true;
            this.kryptonGroup3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup3.Name = "kryptonGroup3";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Controls.Add(this.labelAutoSave, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.kryptonBorderEdge11, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.checkBoxUseAutoSave1, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.numericUpDownAutoSaveInterval, 1, 2);
            this.tableLayoutPanel8.Controls.Add(this.checkBoxUseAutoSave2, 2, 2);
            this.tableLayoutPanel8.Controls.Add(this.checkBoxUseAutoSaveInfo, 0, 3);
            this.tableLayoutPanel8.SetColumnSpan(this.labelAutoSave, 3);
            this.tableLayoutPanel8.SetColumnSpan(this.kryptonBorderEdge11, 3);
            this.tableLayoutPanel8.SetColumnSpan(this.checkBoxUseAutoSaveInfo, 3);
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.ColumnCount = 3;
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 4;
            // 
            // labelAutoSave
            // 
            this.labelAutoSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAutoSave.Name = "labelAutoSave";
            this.labelAutoSave.Text = "labelAutoSave";
            // 
            // kryptonBorderEdge11
            // 
            this.kryptonBorderEdge11.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge11.Name = "kryptonBorderEdge11";
            this.kryptonBorderEdge11.Text = "kryptonBorderEdge11";
            // 
            // checkBoxUseAutoSave1
            // 
            this.checkBoxUseAutoSave1.Name = "checkBoxUseAutoSave1";
            this.checkBoxUseAutoSave1.Text = "checkBoxUseAutoSave1";
            this.checkBoxUseAutoSave1.CheckedChanged += new System.EventHandler(this.autoSaveChanged);
            // 
            // numericUpDownAutoSaveInterval
            // 
            this.numericUpDownAutoSaveInterval.DecimalPlaces = 0;
            this.numericUpDownAutoSaveInterval.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.numericUpDownAutoSaveInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownAutoSaveInterval.Name = "numericUpDownAutoSaveInterval";
            this.numericUpDownAutoSaveInterval.Size = new System.Drawing.Size(80, 22);
            this.numericUpDownAutoSaveInterval.ValueChanged += new System.EventHandler(this.autoSaveChanged);
            this.numericUpDownAutoSaveInterval.TextChanged += new System.EventHandler(this.autoSaveChanged);
            // 
            // checkBoxUseAutoSave2
            // 
            this.checkBoxUseAutoSave2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseAutoSave2.Name = "checkBoxUseAutoSave2";
            this.checkBoxUseAutoSave2.Text = "checkBoxUseAutoSave2";
            // 
            // checkBoxUseAutoSaveInfo
            // 
            this.checkBoxUseAutoSaveInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBoxUseAutoSaveInfo.Name = "checkBoxUseAutoSaveInfo";
            this.checkBoxUseAutoSaveInfo.Text = "checkBoxUseAutoSaveInfo";
            // 
            // pageInterface
            // 
            this.pageInterface.Controls.Add(this.tableLayoutPanel9);
            this.pageInterface.Name = "pageInterface";
            this.pageInterface.Text = "pageInterface";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Controls.Add(this.checkBoxBadaniaObiekuContextMenuKaskadowe, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.checkBoxAutoUpdate, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.checkBoxCompatibleWithMPI530, 0, 2);
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 3;
            // 
            // checkBoxBadaniaObiekuContextMenuKaskadowe
            // 
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.Name = "checkBoxBadaniaObiekuContextMenuKaskadowe";
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.Text = "checkBoxBadaniaObiekuContextMenuKaskadowe";
            this.checkBoxBadaniaObiekuContextMenuKaskadowe.CheckedChanged += new System.EventHandler(this.interfaceChanged);
            // 
            // checkBoxAutoUpdate
            // 
            this.checkBoxAutoUpdate.Name = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.Text = "checkBoxAutoUpdate";
            this.checkBoxAutoUpdate.CheckedChanged += new System.EventHandler(this.interfaceChanged);
            // 
            // checkBoxCompatibleWithMPI530
            // 
            this.checkBoxCompatibleWithMPI530.Name = "checkBoxCompatibleWithMPI530";
            this.checkBoxCompatibleWithMPI530.Text = "checkBoxCompatibleWithMPI530";
            this.checkBoxCompatibleWithMPI530.CheckedChanged += new System.EventHandler(this.interfaceChanged);
            // 
            // pageColorSchemat
            // 
            this.pageColorSchemat.Controls.Add(this.navigatorStyle);
            this.pageColorSchemat.Controls.Add(this.checkBoxUseUserPaletteStyle);
            this.pageColorSchemat.Controls.Add(this.kryptonPanel8);
            this.pageColorSchemat.Name = "pageColorSchemat";
            this.pageColorSchemat.Text = "pageColorSchemat";
            // 
            // navigatorStyle
            // 
            this.navigatorStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigatorStyle.Name = "navigatorStyle";
            this.navigatorStyle.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] { this.pageHeader, this.pageTestHeaderTable, this.pageTitleRowTable, this.pageTestRowTable });
            // 
            // checkBoxUseUserPaletteStyle
            // 
            this.checkBoxUseUserPaletteStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkBoxUseUserPaletteStyle.Name = "checkBoxUseUserPaletteStyle";
            this.checkBoxUseUserPaletteStyle.Text = "checkBoxUseUserPaletteStyle";
            this.checkBoxUseUserPaletteStyle.CheckedChanged += new System.EventHandler(this.checkBoxUseUserPaletteStyle_CheckedChanged);
            // 
            // kryptonPanel8
            // 
            this.kryptonPanel8.Controls.Add(this.buttonResetUserStyl);
            this.kryptonPanel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel8.Name = "kryptonPanel8";
            this.kryptonPanel8.Size = new System.Drawing.Size(600, 35);
            this.kryptonPanel8.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonResetUserStyl
            // 
            this.buttonResetUserStyl.Location = new System.Drawing.Point(5, 4);
            this.buttonResetUserStyl.Name = "buttonResetUserStyl";
            this.buttonResetUserStyl.Size = new System.Drawing.Size(150, 27);
            this.buttonResetUserStyl.Text = "buttonResetUserStyl";
            this.buttonResetUserStyl.Click += new System.EventHandler(this.buttonResetUserStyl_Click);
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.Add(this.tableLayoutPanelHeaders);
            this.pageHeader.Name = "pageHeader";
            this.pageHeader.Text = "pageHeader";
            // 
            // tableLayoutPanelHeaders
            // 
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1, 0, 0);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge6, 0, 1);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1FontStyl, 0, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel9, 1, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader1TextColor, 2, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader1BackgroundColor, 3, 2);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader1Alligment, 0, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel10, 1, 3);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2, 0, 4);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge7, 0, 5);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2FontStyl, 0, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel11, 1, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader2TextColor, 2, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader2BackgroundColor, 3, 6);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader2Alligment, 0, 7);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel12, 1, 7);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3, 0, 8);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonBorderEdge8, 0, 9);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3FontStyl, 0, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel13, 1, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader3TextColor, 2, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.buttonHeader3BackgroundColor, 3, 10);
            this.tableLayoutPanelHeaders.Controls.Add(this.labelHeader3Alligment, 0, 11);
            this.tableLayoutPanelHeaders.Controls.Add(this.kryptonPanel14, 1, 11);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.labelHeader1, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge6, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.labelHeader2, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge7, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.labelHeader3, 4);
            this.tableLayoutPanelHeaders.SetColumnSpan(this.kryptonBorderEdge8, 4);
            this.tableLayoutPanelHeaders.AutoSize = true;
            this.tableLayoutPanelHeaders.ColumnCount = 4;
            this.tableLayoutPanelHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHeaders.Name = "tableLayoutPanelHeaders";
            this.tableLayoutPanelHeaders.RowCount = 12;
            // 
            // labelHeader1
            // 
            this.labelHeader1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader1.Name = "labelHeader1";
            this.labelHeader1.Text = "labelHeader1";
            // 
            // kryptonBorderEdge6
            // 
            this.kryptonBorderEdge6.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge6.Name = "kryptonBorderEdge6";
            this.kryptonBorderEdge6.Text = "kryptonBorderEdge6";
            // 
            // labelHeader1FontStyl
            // 
            this.labelHeader1FontStyl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader1FontStyl.Name = "labelHeader1FontStyl";
            this.labelHeader1FontStyl.Text = "labelHeader1FontStyl";
            // 
            // kryptonPanel9
            // 
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Bold);
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Italic);
            this.kryptonPanel9.Controls.Add(this.buttonHeader1Underline);
            this.kryptonPanel9.Name = "kryptonPanel9";
            this.kryptonPanel9.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonHeader1Bold
            // 
            this.buttonHeader1Bold.Location = new System.Drawing.Point(0, 0);
            this.buttonHeader1Bold.Name = "buttonHeader1Bold";
            this.buttonHeader1Bold.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader1Bold.Values.Text = "B";
            // 
            // buttonHeader1Italic
            // 
            this.buttonHeader1Italic.Location = new System.Drawing.Point(30, 0);
            this.buttonHeader1Italic.Name = "buttonHeader1Italic";
            this.buttonHeader1Italic.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader1Italic.Values.Text = "I";
            // 
            // buttonHeader1Underline
            // 
            this.buttonHeader1Underline.Location = new System.Drawing.Point(60, 0);
            this.buttonHeader1Underline.Name = "buttonHeader1Underline";
            this.buttonHeader1Underline.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader1Underline.Values.Text = "U";
            // 
            // buttonHeader1TextColor
            // 
            this.buttonHeader1TextColor.Name = "buttonHeader1TextColor";
            this.buttonHeader1TextColor.Text = "buttonHeader1TextColor";
            // 
            // buttonHeader1BackgroundColor
            // 
            this.buttonHeader1BackgroundColor.Name = "buttonHeader1BackgroundColor";
            this.buttonHeader1BackgroundColor.Text = "buttonHeader1BackgroundColor";
            // 
            // labelHeader1Alligment
            // 
            this.labelHeader1Alligment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader1Alligment.Name = "labelHeader1Alligment";
            this.labelHeader1Alligment.Text = "labelHeader1Alligment";
            // 
            // kryptonPanel10
            // 
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Left);
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Center);
            this.kryptonPanel10.Controls.Add(this.buttonHeader1Right);
            this.kryptonPanel10.Name = "kryptonPanel10";
            this.kryptonPanel10.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonHeader1Left
            // 
            this.buttonHeader1Left.Location = new System.Drawing.Point(0, 0);
            this.buttonHeader1Left.Name = "buttonHeader1Left";
            this.buttonHeader1Left.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader1Left.Values.Text = "L";
            // 
            // buttonHeader1Center
            // 
            this.buttonHeader1Center.Location = new System.Drawing.Point(30, 0);
            this.buttonHeader1Center.Name = "buttonHeader1Center";
            this.buttonHeader1Center.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader1Center.Values.Text = "C";
            // 
            // buttonHeader1Right
            // 
            this.buttonHeader1Right.Location = new System.Drawing.Point(60, 0);
            this.buttonHeader1Right.Name = "buttonHeader1Right";
            this.buttonHeader1Right.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader1Right.Values.Text = "R";
            // 
            // labelHeader2
            // 
            this.labelHeader2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader2.Name = "labelHeader2";
            this.labelHeader2.Text = "labelHeader2";
            // 
            // kryptonBorderEdge7
            // 
            this.kryptonBorderEdge7.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge7.Name = "kryptonBorderEdge7";
            this.kryptonBorderEdge7.Text = "kryptonBorderEdge7";
            // 
            // labelHeader2FontStyl
            // 
            this.labelHeader2FontStyl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader2FontStyl.Name = "labelHeader2FontStyl";
            this.labelHeader2FontStyl.Text = "labelHeader2FontStyl";
            // 
            // kryptonPanel11
            // 
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Bold);
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Italic);
            this.kryptonPanel11.Controls.Add(this.buttonHeader2Underline);
            this.kryptonPanel11.Name = "kryptonPanel11";
            this.kryptonPanel11.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonHeader2Bold
            // 
            this.buttonHeader2Bold.Location = new System.Drawing.Point(0, 0);
            this.buttonHeader2Bold.Name = "buttonHeader2Bold";
            this.buttonHeader2Bold.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader2Bold.Values.Text = "B";
            // 
            // buttonHeader2Italic
            // 
            this.buttonHeader2Italic.Location = new System.Drawing.Point(30, 0);
            this.buttonHeader2Italic.Name = "buttonHeader2Italic";
            this.buttonHeader2Italic.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader2Italic.Values.Text = "I";
            // 
            // buttonHeader2Underline
            // 
            this.buttonHeader2Underline.Location = new System.Drawing.Point(60, 0);
            this.buttonHeader2Underline.Name = "buttonHeader2Underline";
            this.buttonHeader2Underline.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader2Underline.Values.Text = "U";
            // 
            // buttonHeader2TextColor
            // 
            this.buttonHeader2TextColor.Name = "buttonHeader2TextColor";
            this.buttonHeader2TextColor.Text = "buttonHeader2TextColor";
            // 
            // buttonHeader2BackgroundColor
            // 
            this.buttonHeader2BackgroundColor.Name = "buttonHeader2BackgroundColor";
            this.buttonHeader2BackgroundColor.Text = "buttonHeader2BackgroundColor";
            // 
            // labelHeader2Alligment
            // 
            this.labelHeader2Alligment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader2Alligment.Name = "labelHeader2Alligment";
            this.labelHeader2Alligment.Text = "labelHeader2Alligment";
            // 
            // kryptonPanel12
            // 
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Left);
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Center);
            this.kryptonPanel12.Controls.Add(this.buttonHeader2Right);
            this.kryptonPanel12.Name = "kryptonPanel12";
            this.kryptonPanel12.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonHeader2Left
            // 
            this.buttonHeader2Left.Location = new System.Drawing.Point(0, 0);
            this.buttonHeader2Left.Name = "buttonHeader2Left";
            this.buttonHeader2Left.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader2Left.Values.Text = "L";
            // 
            // buttonHeader2Center
            // 
            this.buttonHeader2Center.Location = new System.Drawing.Point(30, 0);
            this.buttonHeader2Center.Name = "buttonHeader2Center";
            this.buttonHeader2Center.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader2Center.Values.Text = "C";
            // 
            // buttonHeader2Right
            // 
            this.buttonHeader2Right.Location = new System.Drawing.Point(60, 0);
            this.buttonHeader2Right.Name = "buttonHeader2Right";
            this.buttonHeader2Right.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader2Right.Values.Text = "R";
            // 
            // labelHeader3
            // 
            this.labelHeader3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader3.Name = "labelHeader3";
            this.labelHeader3.Text = "labelHeader3";
            // 
            // kryptonBorderEdge8
            // 
            this.kryptonBorderEdge8.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge8.Name = "kryptonBorderEdge8";
            this.kryptonBorderEdge8.Text = "kryptonBorderEdge8";
            // 
            // labelHeader3FontStyl
            // 
            this.labelHeader3FontStyl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader3FontStyl.Name = "labelHeader3FontStyl";
            this.labelHeader3FontStyl.Text = "labelHeader3FontStyl";
            // 
            // kryptonPanel13
            // 
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Bold);
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Italic);
            this.kryptonPanel13.Controls.Add(this.buttonHeader3Underline);
            this.kryptonPanel13.Name = "kryptonPanel13";
            this.kryptonPanel13.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonHeader3Bold
            // 
            this.buttonHeader3Bold.Location = new System.Drawing.Point(0, 0);
            this.buttonHeader3Bold.Name = "buttonHeader3Bold";
            this.buttonHeader3Bold.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader3Bold.Values.Text = "B";
            // 
            // buttonHeader3Italic
            // 
            this.buttonHeader3Italic.Location = new System.Drawing.Point(30, 0);
            this.buttonHeader3Italic.Name = "buttonHeader3Italic";
            this.buttonHeader3Italic.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader3Italic.Values.Text = "I";
            // 
            // buttonHeader3Underline
            // 
            this.buttonHeader3Underline.Location = new System.Drawing.Point(60, 0);
            this.buttonHeader3Underline.Name = "buttonHeader3Underline";
            this.buttonHeader3Underline.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader3Underline.Values.Text = "U";
            // 
            // buttonHeader3TextColor
            // 
            this.buttonHeader3TextColor.Name = "buttonHeader3TextColor";
            this.buttonHeader3TextColor.Text = "buttonHeader3TextColor";
            // 
            // buttonHeader3BackgroundColor
            // 
            this.buttonHeader3BackgroundColor.Name = "buttonHeader3BackgroundColor";
            this.buttonHeader3BackgroundColor.Text = "buttonHeader3BackgroundColor";
            // 
            // labelHeader3Alligment
            // 
            this.labelHeader3Alligment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader3Alligment.Name = "labelHeader3Alligment";
            this.labelHeader3Alligment.Text = "labelHeader3Alligment";
            // 
            // kryptonPanel14
            // 
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Left);
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Center);
            this.kryptonPanel14.Controls.Add(this.buttonHeader3Right);
            this.kryptonPanel14.Name = "kryptonPanel14";
            this.kryptonPanel14.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonHeader3Left
            // 
            this.buttonHeader3Left.Location = new System.Drawing.Point(0, 0);
            this.buttonHeader3Left.Name = "buttonHeader3Left";
            this.buttonHeader3Left.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader3Left.Values.Text = "L";
            // 
            // buttonHeader3Center
            // 
            this.buttonHeader3Center.Location = new System.Drawing.Point(30, 0);
            this.buttonHeader3Center.Name = "buttonHeader3Center";
            this.buttonHeader3Center.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader3Center.Values.Text = "C";
            // 
            // buttonHeader3Right
            // 
            this.buttonHeader3Right.Location = new System.Drawing.Point(60, 0);
            this.buttonHeader3Right.Name = "buttonHeader3Right";
            this.buttonHeader3Right.Size = new System.Drawing.Size(28, 25);
            this.buttonHeader3Right.Values.Text = "R";
            // 
            // pageTestHeaderTable
            // 
            this.pageTestHeaderTable.Controls.Add(this.tableLayoutPanelTableHeader);
            this.pageTestHeaderTable.Name = "pageTestHeaderTable";
            this.pageTestHeaderTable.Text = "pageTestHeaderTable";
            // 
            // tableLayoutPanelTableHeader
            // 
            this.tableLayoutPanelTableHeader.Controls.Add(this.labelHeaderTestTable, 0, 0);
            this.tableLayoutPanelTableHeader.Controls.Add(this.kryptonBorderEdge5, 0, 1);
            this.tableLayoutPanelTableHeader.Controls.Add(this.labelHeaderTestTableFont, 0, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.kryptonPanel7, 1, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.buttonHeaderTestTableTextColor, 2, 2);
            this.tableLayoutPanelTableHeader.Controls.Add(this.buttonHeaderTestTableBackgroundColor, 3, 2);
            this.tableLayoutPanelTableHeader.SetColumnSpan(this.labelHeaderTestTable, 4);
            this.tableLayoutPanelTableHeader.SetColumnSpan(this.kryptonBorderEdge5, 4);
            this.tableLayoutPanelTableHeader.AutoSize = true;
            this.tableLayoutPanelTableHeader.ColumnCount = 4;
            this.tableLayoutPanelTableHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTableHeader.Name = "tableLayoutPanelTableHeader";
            this.tableLayoutPanelTableHeader.RowCount = 3;
            // 
            // labelHeaderTestTable
            // 
            this.labelHeaderTestTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeaderTestTable.Name = "labelHeaderTestTable";
            this.labelHeaderTestTable.Text = "labelHeaderTestTable";
            // 
            // kryptonBorderEdge5
            // 
            this.kryptonBorderEdge5.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge5.Name = "kryptonBorderEdge5";
            this.kryptonBorderEdge5.Text = "kryptonBorderEdge5";
            // 
            // labelHeaderTestTableFont
            // 
            this.labelHeaderTestTableFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeaderTestTableFont.Name = "labelHeaderTestTableFont";
            this.labelHeaderTestTableFont.Text = "labelHeaderTestTableFont";
            // 
            // kryptonPanel7
            // 
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontBold);
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontItalic);
            this.kryptonPanel7.Controls.Add(this.buttonHeaderTestTableFontUnderline);
            this.kryptonPanel7.Name = "kryptonPanel7";
            this.kryptonPanel7.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonHeaderTestTableFontBold
            // 
            this.buttonHeaderTestTableFontBold.Location = new System.Drawing.Point(0, 0);
            this.buttonHeaderTestTableFontBold.Name = "buttonHeaderTestTableFontBold";
            this.buttonHeaderTestTableFontBold.Size = new System.Drawing.Size(28, 25);
            this.buttonHeaderTestTableFontBold.Values.Text = "B";
            // 
            // buttonHeaderTestTableFontItalic
            // 
            this.buttonHeaderTestTableFontItalic.Location = new System.Drawing.Point(30, 0);
            this.buttonHeaderTestTableFontItalic.Name = "buttonHeaderTestTableFontItalic";
            this.buttonHeaderTestTableFontItalic.Size = new System.Drawing.Size(28, 25);
            this.buttonHeaderTestTableFontItalic.Values.Text = "I";
            // 
            // buttonHeaderTestTableFontUnderline
            // 
            this.buttonHeaderTestTableFontUnderline.Location = new System.Drawing.Point(60, 0);
            this.buttonHeaderTestTableFontUnderline.Name = "buttonHeaderTestTableFontUnderline";
            this.buttonHeaderTestTableFontUnderline.Size = new System.Drawing.Size(28, 25);
            this.buttonHeaderTestTableFontUnderline.Values.Text = "U";
            // 
            // buttonHeaderTestTableTextColor
            // 
            this.buttonHeaderTestTableTextColor.Name = "buttonHeaderTestTableTextColor";
            this.buttonHeaderTestTableTextColor.Text = "buttonHeaderTestTableTextColor";
            // 
            // buttonHeaderTestTableBackgroundColor
            // 
            this.buttonHeaderTestTableBackgroundColor.Name = "buttonHeaderTestTableBackgroundColor";
            this.buttonHeaderTestTableBackgroundColor.Text = "buttonHeaderTestTableBackgroundColor";
            // 
            // pageTitleRowTable
            // 
            this.pageTitleRowTable.Controls.Add(this.tableLayoutPageTitleRow);
            this.pageTitleRowTable.Name = "pageTitleRowTable";
            this.pageTitleRowTable.Text = "pageTitleRowTable";
            // 
            // tableLayoutPageTitleRow
            // 
            this.tableLayoutPageTitleRow.Controls.Add(this.labelTitleRowTable, 0, 0);
            this.tableLayoutPageTitleRow.Controls.Add(this.kryptonBorderEdge3, 0, 1);
            this.tableLayoutPageTitleRow.Controls.Add(this.labelTitleRowTableFont, 0, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.kryptonPanel3, 1, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.buttonTitleRowTextColor, 2, 2);
            this.tableLayoutPageTitleRow.Controls.Add(this.buttonTitleRowBackgroundColor, 3, 2);
            this.tableLayoutPageTitleRow.SetColumnSpan(this.labelTitleRowTable, 4);
            this.tableLayoutPageTitleRow.SetColumnSpan(this.kryptonBorderEdge3, 4);
            this.tableLayoutPageTitleRow.AutoSize = true;
            this.tableLayoutPageTitleRow.ColumnCount = 4;
            this.tableLayoutPageTitleRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPageTitleRow.Name = "tableLayoutPageTitleRow";
            this.tableLayoutPageTitleRow.RowCount = 3;
            // 
            // labelTitleRowTable
            // 
            this.labelTitleRowTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleRowTable.Name = "labelTitleRowTable";
            this.labelTitleRowTable.Text = "labelTitleRowTable";
            // 
            // kryptonBorderEdge3
            // 
            this.kryptonBorderEdge3.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge3.Name = "kryptonBorderEdge3";
            this.kryptonBorderEdge3.Text = "kryptonBorderEdge3";
            // 
            // labelTitleRowTableFont
            // 
            this.labelTitleRowTableFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitleRowTableFont.Name = "labelTitleRowTableFont";
            this.labelTitleRowTableFont.Text = "labelTitleRowTableFont";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontBold);
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontItalic);
            this.kryptonPanel3.Controls.Add(this.buttonTitleRowFontUnderline);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonTitleRowFontBold
            // 
            this.buttonTitleRowFontBold.Location = new System.Drawing.Point(0, 0);
            this.buttonTitleRowFontBold.Name = "buttonTitleRowFontBold";
            this.buttonTitleRowFontBold.Size = new System.Drawing.Size(28, 25);
            this.buttonTitleRowFontBold.Values.Text = "B";
            // 
            // buttonTitleRowFontItalic
            // 
            this.buttonTitleRowFontItalic.Location = new System.Drawing.Point(30, 0);
            this.buttonTitleRowFontItalic.Name = "buttonTitleRowFontItalic";
            this.buttonTitleRowFontItalic.Size = new System.Drawing.Size(28, 25);
            this.buttonTitleRowFontItalic.Values.Text = "I";
            // 
            // buttonTitleRowFontUnderline
            // 
            this.buttonTitleRowFontUnderline.Location = new System.Drawing.Point(60, 0);
            this.buttonTitleRowFontUnderline.Name = "buttonTitleRowFontUnderline";
            this.buttonTitleRowFontUnderline.Size = new System.Drawing.Size(28, 25);
            this.buttonTitleRowFontUnderline.Values.Text = "U";
            // 
            // buttonTitleRowTextColor
            // 
            this.buttonTitleRowTextColor.Name = "buttonTitleRowTextColor";
            this.buttonTitleRowTextColor.Text = "buttonTitleRowTextColor";
            // 
            // buttonTitleRowBackgroundColor
            // 
            this.buttonTitleRowBackgroundColor.Name = "buttonTitleRowBackgroundColor";
            this.buttonTitleRowBackgroundColor.Text = "buttonTitleRowBackgroundColor";
            // 
            // pageTestRowTable
            // 
            this.pageTestRowTable.Controls.Add(this.tableLayoutPaneltestRow);
            this.pageTestRowTable.Name = "pageTestRowTable";
            this.pageTestRowTable.Text = "pageTestRowTable";
            // 
            // tableLayoutPaneltestRow
            // 
            this.tableLayoutPaneltestRow.Controls.Add(this.labeltestRowTable, 0, 0);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonBorderEdge4, 0, 1);
            this.tableLayoutPaneltestRow.Controls.Add(this.labeltestRowEvaluateOK, 0, 2);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowOKFont, 0, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel4, 1, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowOKTextColor, 2, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowOKBackgroundColor, 3, 3);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowEvaluateNOK, 0, 4);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowNOKFont, 0, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel5, 1, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowNOKTextColor, 2, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowNOKBackgroundColor, 3, 5);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowWorning, 0, 6);
            this.tableLayoutPaneltestRow.Controls.Add(this.labelTestRowWorningFont, 0, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.kryptonPanel6, 1, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowWorningTextColor, 2, 7);
            this.tableLayoutPaneltestRow.Controls.Add(this.buttonTestRowWorningBackgroundColor, 3, 7);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labeltestRowTable, 4);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.kryptonBorderEdge4, 4);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labeltestRowEvaluateOK, 4);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labelTestRowEvaluateNOK, 4);
            this.tableLayoutPaneltestRow.SetColumnSpan(this.labelTestRowWorning, 4);
            this.tableLayoutPaneltestRow.AutoSize = true;
            this.tableLayoutPaneltestRow.ColumnCount = 4;
            this.tableLayoutPaneltestRow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPaneltestRow.Name = "tableLayoutPaneltestRow";
            this.tableLayoutPaneltestRow.RowCount = 8;
            // 
            // labeltestRowTable
            // 
            this.labeltestRowTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labeltestRowTable.Name = "labeltestRowTable";
            this.labeltestRowTable.Text = "labeltestRowTable";
            // 
            // kryptonBorderEdge4
            // 
            this.kryptonBorderEdge4.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge4.Name = "kryptonBorderEdge4";
            this.kryptonBorderEdge4.Text = "kryptonBorderEdge4";
            // 
            // labeltestRowEvaluateOK
            // 
            this.labeltestRowEvaluateOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labeltestRowEvaluateOK.Name = "labeltestRowEvaluateOK";
            this.labeltestRowEvaluateOK.Text = "labeltestRowEvaluateOK";
            // 
            // labelTestRowOKFont
            // 
            this.labelTestRowOKFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTestRowOKFont.Name = "labelTestRowOKFont";
            this.labelTestRowOKFont.Text = "labelTestRowOKFont";
            // 
            // kryptonPanel4
            // 
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontBold);
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontItalic);
            this.kryptonPanel4.Controls.Add(this.buttonTestRowOKFontUnderline);
            this.kryptonPanel4.Name = "kryptonPanel4";
            this.kryptonPanel4.Size = new System.Drawing.Size(90, 25);
            // 
            // buttonTestRowOKFontBold
            // 
            this.buttonTestRowOKFontBold.Location = new System.Drawing.Point(0, 0);
            this.buttonTestRowOKFontBold.Name = "buttonTestRowOKFontBold";
            this.buttonTestRowOKFontBold.Size = new System.Drawing.Size(28, 25);
            this.buttonTestRowOKFontBold.Values.Text = "B";
            // 
            // buttonTestRowOKFontItalic
            // 
            this.buttonTestRowOKFontItalic.Location = new System.Drawing.Point(30, 0);
            this.buttonTestRowOKFontItalic.Name = "buttonTestRowOKFontItalic";
            this.buttonTestRowOKFontItalic.Size = new System.Drawing.Size(28, 25);
            this.buttonTestRowOKFontItalic.Values.Text = "I";
            // 
            // buttonTestRowOKFontUnderline
            // 
            this.buttonTestRowOKFontUnderline.Location = new System.Drawing.Point(60, 0);
            this.buttonTestRowOKFontUnderline.Name = "buttonTestRowOKFontUnderline";
            this.buttonTestRowOKFontUnderline.Size = new System.Drawing.Size(28, 25);
            this.buttonTestRowOKFontUnderline.Values.Text = "U";
            // 
            // buttonTestRowOKTextColor
            // 
            this.buttonTestRowOKTextColor.Name = "buttonTestRowOKTextColor";
            this.buttonTestRowOKTextColor.Text = "buttonTestRowOKTextColor";
            // 
            // buttonTestRowOKBackgroundColor
            // 
            this.buttonTestRowOKBackgroundColor.Name = "buttonTestRowOKBackgroundColor";
            this.buttonTestRowOKBackgroundColor.Text = "buttonTestRowOKBackgroundColor";
            // 
            // labelTestRowEvaluateNOK
            // 
            this.labelTestRowEvaluateNOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTestRowEvaluateNOK.Name = "labelTestRowEvaluateNOK";
            this.labelTestRowEvaluateNOK.Text = "labelTestRowEvaluateNOK";
            // 
            // labelTestRowNOKFont
            // 
            this.labelTestRowNOKFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTestRowNOKFont.Name = "labelTestRowNOKFont";
            this.labelTestRowNOKFont.Text = "labelTestRowNOKFont";
            // 
            // kryptonPanel5
            // 
            this.kryptonPanel5.Controls.Add(this.kryptonCheckButton7);
            this.kryptonPanel5.Controls.Add(this.kryptonCheckButton8);
            this.kryptonPanel5.Controls.Add(this.kryptonCheckButton9);
            this.kryptonPanel5.Name = "kryptonPanel5";
            this.kryptonPanel5.Size = new System.Drawing.Size(90, 25);
            // 
            // kryptonCheckButton7
            // 
            this.kryptonCheckButton7.Location = new System.Drawing.Point(0, 0);
            this.kryptonCheckButton7.Name = "kryptonCheckButton7";
            this.kryptonCheckButton7.Size = new System.Drawing.Size(28, 25);
            this.kryptonCheckButton7.Values.Text = "B";
            // 
            // kryptonCheckButton8
            // 
            this.kryptonCheckButton8.Location = new System.Drawing.Point(30, 0);
            this.kryptonCheckButton8.Name = "kryptonCheckButton8";
            this.kryptonCheckButton8.Size = new System.Drawing.Size(28, 25);
            this.kryptonCheckButton8.Values.Text = "I";
            // 
            // kryptonCheckButton9
            // 
            this.kryptonCheckButton9.Location = new System.Drawing.Point(60, 0);
            this.kryptonCheckButton9.Name = "kryptonCheckButton9";
            this.kryptonCheckButton9.Size = new System.Drawing.Size(28, 25);
            this.kryptonCheckButton9.Values.Text = "U";
            // 
            // buttonTestRowNOKTextColor
            // 
            this.buttonTestRowNOKTextColor.Name = "buttonTestRowNOKTextColor";
            this.buttonTestRowNOKTextColor.Text = "buttonTestRowNOKTextColor";
            // 
            // buttonTestRowNOKBackgroundColor
            // 
            this.buttonTestRowNOKBackgroundColor.Name = "buttonTestRowNOKBackgroundColor";
            this.buttonTestRowNOKBackgroundColor.Text = "buttonTestRowNOKBackgroundColor";
            // 
            // labelTestRowWorning
            // 
            this.labelTestRowWorning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTestRowWorning.Name = "labelTestRowWorning";
            this.labelTestRowWorning.Text = "labelTestRowWorning";
            // 
            // labelTestRowWorningFont
            // 
            this.labelTestRowWorningFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTestRowWorningFont.Name = "labelTestRowWorningFont";
            this.labelTestRowWorningFont.Text = "labelTestRowWorningFont";
            // 
            // kryptonPanel6
            // 
            this.kryptonPanel6.Controls.Add(this.kryptonCheckButton10);
            this.kryptonPanel6.Controls.Add(this.kryptonCheckButton11);
            this.kryptonPanel6.Controls.Add(this.kryptonCheckButton12);
            this.kryptonPanel6.Name = "kryptonPanel6";
            this.kryptonPanel6.Size = new System.Drawing.Size(90, 25);
            // 
            // kryptonCheckButton10
            // 
            this.kryptonCheckButton10.Location = new System.Drawing.Point(0, 0);
            this.kryptonCheckButton10.Name = "kryptonCheckButton10";
            this.kryptonCheckButton10.Size = new System.Drawing.Size(28, 25);
            this.kryptonCheckButton10.Values.Text = "B";
            // 
            // kryptonCheckButton11
            // 
            this.kryptonCheckButton11.Location = new System.Drawing.Point(30, 0);
            this.kryptonCheckButton11.Name = "kryptonCheckButton11";
            this.kryptonCheckButton11.Size = new System.Drawing.Size(28, 25);
            this.kryptonCheckButton11.Values.Text = "I";
            // 
            // kryptonCheckButton12
            // 
            this.kryptonCheckButton12.Location = new System.Drawing.Point(60, 0);
            this.kryptonCheckButton12.Name = "kryptonCheckButton12";
            this.kryptonCheckButton12.Size = new System.Drawing.Size(28, 25);
            this.kryptonCheckButton12.Values.Text = "U";
            // 
            // buttonTestRowWorningTextColor
            // 
            this.buttonTestRowWorningTextColor.Name = "buttonTestRowWorningTextColor";
            this.buttonTestRowWorningTextColor.Text = "buttonTestRowWorningTextColor";
            // 
            // buttonTestRowWorningBackgroundColor
            // 
            this.buttonTestRowWorningBackgroundColor.Name = "buttonTestRowWorningBackgroundColor";
            this.buttonTestRowWorningBackgroundColor.Text = "buttonTestRowWorningBackgroundColor";
            // 
            // pageEtykiety
            // 
            this.pageEtykiety.Controls.Add(this.tableLayoutPanel7);
            this.pageEtykiety.Name = "pageEtykiety";
            this.pageEtykiety.Text = "pageEtykiety";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.labelEtykietSetting, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.numericMarginLeft, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.numericMarginTop, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.numericWidth, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.numericHeight, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.numericOffset, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.labelMarginesInetyckiet, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.numericPadding, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.buttonRestoreDefaultEtykietSetting, 1, 3);
            this.tableLayoutPanel7.SetColumnSpan(this.labelEtykietSetting, 2);
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 5;
            // 
            // labelEtykietSetting
            // 
            this.labelEtykietSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEtykietSetting.Name = "labelEtykietSetting";
            this.labelEtykietSetting.Text = "labelEtykietSetting";
            // 
            // numericMarginLeft
            // 
            this.numericMarginLeft.DecimalPlaces = 1;
            this.numericMarginLeft.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericMarginLeft.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericMarginLeft.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericMarginLeft.Name = "numericMarginLeft";
            this.numericMarginLeft.Size = new System.Drawing.Size(80, 22);
            this.numericMarginLeft.ValueChanged += new System.EventHandler(this.etykietyChanged);
            // 
            // numericMarginTop
            // 
            this.numericMarginTop.DecimalPlaces = 1;
            this.numericMarginTop.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericMarginTop.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericMarginTop.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericMarginTop.Name = "numericMarginTop";
            this.numericMarginTop.Size = new System.Drawing.Size(80, 22);
            this.numericMarginTop.ValueChanged += new System.EventHandler(this.etykietyChanged);
            // 
            // numericWidth
            // 
            this.numericWidth.DecimalPlaces = 1;
            this.numericWidth.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericWidth.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericWidth.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(80, 22);
            this.numericWidth.ValueChanged += new System.EventHandler(this.etykietyChanged);
            // 
            // numericHeight
            // 
            this.numericHeight.DecimalPlaces = 1;
            this.numericHeight.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericHeight.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericHeight.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.Size = new System.Drawing.Size(80, 22);
            this.numericHeight.ValueChanged += new System.EventHandler(this.etykietyChanged);
            // 
            // numericOffset
            // 
            this.numericOffset.DecimalPlaces = 1;
            this.numericOffset.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericOffset.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericOffset.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericOffset.Name = "numericOffset";
            this.numericOffset.Size = new System.Drawing.Size(80, 22);
            this.numericOffset.ValueChanged += new System.EventHandler(this.etykietyChanged);
            // 
            // labelMarginesInetyckiet
            // 
            this.labelMarginesInetyckiet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMarginesInetyckiet.Name = "labelMarginesInetyckiet";
            this.labelMarginesInetyckiet.Text = "labelMarginesInetyckiet";
            // 
            // numericPadding
            // 
            this.numericPadding.DecimalPlaces = 1;
            this.numericPadding.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericPadding.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericPadding.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericPadding.Name = "numericPadding";
            this.numericPadding.Size = new System.Drawing.Size(80, 22);
            this.numericPadding.ValueChanged += new System.EventHandler(this.etykietyChanged);
            // 
            // buttonRestoreDefaultEtykietSetting
            // 
            this.buttonRestoreDefaultEtykietSetting.KryptonContextMenu = this.kryptonContextMenu1;
            this.buttonRestoreDefaultEtykietSetting.Name = "buttonRestoreDefaultEtykietSetting";
            this.buttonRestoreDefaultEtykietSetting.Splitter = false;
            this.buttonRestoreDefaultEtykietSetting.Values.Text = "buttonRestoreDefaultEtykietSetting";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { this.kryptonContextMenuItems1 });
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] { this.itemWzor1, this.itemWzor2 });
            // 
            // itemWzor1
            // 
            this.itemWzor1.Tag = "itemWzor1";
            this.itemWzor1.Text = "itemWzor1";
            this.itemWzor1.Click += new System.EventHandler(this.itemWzor_Click);
            // 
            // itemWzor2
            // 
            this.itemWzor2.Tag = "itemWzor2";
            this.itemWzor2.Text = "itemWzor2";
            this.itemWzor2.Click += new System.EventHandler(this.itemWzor_Click);
            // 
            // pageAdminSetting
            // 
            this.pageAdminSetting.Controls.Add(this.kryptonPanel2);
            this.pageAdminSetting.Name = "pageAdminSetting";
            this.pageAdminSetting.Text = "pageAdminSetting";
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.kryptonGroup1);
            this.kryptonPanel2.Controls.Add(this.labelAdminSourceData);
            this.kryptonPanel2.Controls.Add(this.radioButtonPrivateData);
            this.kryptonPanel2.Controls.Add(this.radioButtonPublicData);
            this.kryptonPanel2.Controls.Add(this.radioButtonManualPath);
            this.kryptonPanel2.Controls.Add(this.textBoxManualPath);
            this.kryptonPanel2.Controls.Add(this.buttonOpenDataFile);
            this.kryptonPanel2.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonPanel2.Controls.Add(this.kryptonGroup2);
            this.kryptonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel2.Name = "kryptonPanel2";
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.pictureBox1);
            this.kryptonGroup1.Panel.Controls.Add(this.labelAdminWorning);
            this.kryptonGroup1.AutoSize = false;
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.None;
            this.kryptonGroup1.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Size = new System.Drawing.Size(580, 60);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pictureBox1.Location = new System.Drawing.Point(5, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // labelAdminWorning
            // 
            this.labelAdminWorning.Location = new System.Drawing.Point(45, 10);
            this.labelAdminWorning.Name = "labelAdminWorning";
            this.labelAdminWorning.Text = "labelAdminWorning";
            // 
            // labelAdminSourceData
            // 
            this.labelAdminSourceData.Location = new System.Drawing.Point(10, 80);
            this.labelAdminSourceData.Name = "labelAdminSourceData";
            this.labelAdminSourceData.Text = "labelAdminSourceData";
            // 
            // radioButtonPrivateData
            // 
            this.radioButtonPrivateData.Location = new System.Drawing.Point(20, 105);
            this.radioButtonPrivateData.Name = "radioButtonPrivateData";
            this.radioButtonPrivateData.Text = "radioButtonPrivateData";
            this.radioButtonPrivateData.CheckedChanged += new System.EventHandler(this.adminChanged);
            // 
            // radioButtonPublicData
            // 
            this.radioButtonPublicData.Location = new System.Drawing.Point(20, 130);
            this.radioButtonPublicData.Name = "radioButtonPublicData";
            this.radioButtonPublicData.Text = "radioButtonPublicData";
            this.radioButtonPublicData.CheckedChanged += new System.EventHandler(this.adminChanged);
            // 
            // radioButtonManualPath
            // 
            this.radioButtonManualPath.Location = new System.Drawing.Point(20, 155);
            this.radioButtonManualPath.Name = "radioButtonManualPath";
            this.radioButtonManualPath.Text = "radioButtonManualPath";
            this.radioButtonManualPath.CheckedChanged += new System.EventHandler(this.adminChanged);
            // 
            // textBoxManualPath
            // 
            this.textBoxManualPath.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] { this.buttonSetManualPath });
            this.textBoxManualPath.Location = new System.Drawing.Point(40, 180);
            this.textBoxManualPath.Name = "textBoxManualPath";
            this.textBoxManualPath.Size = new System.Drawing.Size(450, 22);
            this.textBoxManualPath.TextChanged += new System.EventHandler(this.adminChanged);
            // 
            // buttonSetManualPath
            // 
            this.buttonSetManualPath.Text = "...";
            this.buttonSetManualPath.Click += new System.EventHandler(this.buttonSetManualPath_Click);
            // 
            // buttonOpenDataFile
            // 
            this.buttonOpenDataFile.Location = new System.Drawing.Point(40, 210);
            this.buttonOpenDataFile.Name = "buttonOpenDataFile";
            this.buttonOpenDataFile.Size = new System.Drawing.Size(200, 27);
            this.buttonOpenDataFile.Text = "buttonOpenDataFile";
            this.buttonOpenDataFile.Click += new System.EventHandler(this.buttonOpenDataFile_Click);
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(10, 245);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(580, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.tableLayoutPanel2);
            this.kryptonGroup2.AutoSize = false;
            this.kryptonGroup2.AutoSize = true;
            this.kryptonGroup2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup2.Dock = System.Windows.Forms.DockStyle.None;
            this.kryptonGroup2.Location = new System.Drawing.Point(10, 255);
            this.kryptonGroup2.Name = "kryptonGroup2";
            this.kryptonGroup2.Size = new System.Drawing.Size(580, 90);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.buttonClearProgramData, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelClear1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonBorderEdge2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.buttonRestoreFabricalSetting, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.labelClear2, 1, 2);
            this.tableLayoutPanel2.SetColumnSpan(this.kryptonBorderEdge2, 2);
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            // 
            // buttonClearProgramData
            // 
            this.buttonClearProgramData.Name = "buttonClearProgramData";
            this.buttonClearProgramData.Text = "buttonClearProgramData";
            this.buttonClearProgramData.Click += new System.EventHandler(this.buttonClearProgramData_Click);
            // 
            // labelClear1
            // 
            this.labelClear1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelClear1.Name = "labelClear1";
            this.labelClear1.Text = "labelClear1";
            // 
            // kryptonBorderEdge2
            // 
            this.kryptonBorderEdge2.BorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
            this.kryptonBorderEdge2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonBorderEdge2.Name = "kryptonBorderEdge2";
            this.kryptonBorderEdge2.Text = "kryptonBorderEdge2";
            // 
            // buttonRestoreFabricalSetting
            // 
            this.buttonRestoreFabricalSetting.Name = "buttonRestoreFabricalSetting";
            this.buttonRestoreFabricalSetting.Text = "buttonRestoreFabricalSetting";
            this.buttonRestoreFabricalSetting.Click += new System.EventHandler(this.buttonRestoreFabricalSetting_Click);
            // 
            // labelClear2
            // 
            this.labelClear2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelClear2.Name = "labelClear2";
            this.labelClear2.Text = "labelClear2";
            // 
            // kryptonCheckSet1
            // 
            this.kryptonCheckSet1.CheckButtons.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonCheckButton[] { this.buttonHeader1Left, this.buttonHeader1Center, this.buttonHeader1Right });
            // 
            // kryptonCheckSet2
            // 
            this.kryptonCheckSet2.CheckButtons.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonCheckButton[] { this.buttonHeader2Left, this.buttonHeader2Center, this.buttonHeader2Right });
            // 
            // kryptonCheckSet3
            // 
            this.kryptonCheckSet3.CheckButtons.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonCheckButton[] { this.buttonHeader3Left, this.buttonHeader3Center, this.buttonHeader3Right });
            // 
            // openFileDialog
            // 
            // 
            // folderBrowserDialog
            // 
            // 
            // frmProgramOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(620, 520);
            this.Controls.Add(this.kryptonPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProgramOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmProgramOptions";
            this.Shown += new System.EventHandler(this.frmProgramOptions_Shown);
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
