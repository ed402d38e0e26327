/*
 * Designer layout of the dialog: a title row with a reset button, a navigator with left-side tabs
 * whose pages the code-behind replaces, and a bottom bar. The bar holds Cancel, two OK buttons and
 * an options drop button whose menu contains the restore-default entries.
 */
namespace Fennevia.KontrolkiGlowne.OpcjeTabel
{
    partial class frmConfigTable
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Kod generowany przez Projektanta formularzy systemu Windows

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProtocolName;
        private ComponentFactory.Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        /// <summary>
        /// Holds two placeholder pages at design time. LoadSettingFor clears them and adds one page
        /// per unlocked column.
        /// </summary>
        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigatiorColumns;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        /// <summary>
        /// Starts disabled and is enabled by a title edit. Its click restores the stored title.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDefaultName;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton buttonOptions;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu optionsMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        /// <summary>
        /// Wired to defaultSetting_Click, which restores program defaults for the current table.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem defaultSetting;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading headerAllTable;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        /// <summary>
        /// Hidden, together with headerAllTable, by EditOptionsTableInProtocol.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem defaultAllSetting;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading headerCurrentTable;
        /// <summary>
        /// Starts disabled. Its click applies the changes to the protocol and also saves them as
        /// defaults.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK1;
        /// <summary>
        /// Its Tag serves as the edited-title flag that is checked before the title is saved.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxProtocolName;

        #endregion Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigTable));
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelProtocolName = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonBorderEdge1 = new ComponentFactory.Krypton.Toolkit.KryptonBorderEdge();
            this.navigatiorColumns = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.buttonDefaultName = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.textBoxProtocolName = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOptions = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.optionsMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.headerCurrentTable = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.defaultSetting = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItems2 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.headerAllTable = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.defaultAllSetting = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatiorColumns)).BeginInit();
            this.navigatiorColumns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.FormClient;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(583, 537);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 84.22877F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.77123F));
            this.tableLayoutPanel1.Controls.Add(this.labelProtocolName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonBorderEdge1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.navigatiorColumns, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.buttonDefaultName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxProtocolName, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(577, 531);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelProtocolName
            // 
            this.labelProtocolName.Location = new System.Drawing.Point(3, 3);
            this.labelProtocolName.Name = "labelProtocolName";
            this.labelProtocolName.Size = new System.Drawing.Size(115, 20);
            this.labelProtocolName.TabIndex = 0;
            this.labelProtocolName.Tag = "labelProtocolName";
            this.labelProtocolName.Values.Text = "labelProtocolName";
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonBorderEdge1, 2);
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(3, 57);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(571, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // navigatiorColumns
            // 
            this.navigatiorColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.navigatiorColumns.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Text;
            this.navigatiorColumns.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.navigatiorColumns.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.navigatiorColumns.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this.navigatiorColumns.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.SmoothOutsize;
            this.navigatiorColumns.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.LowProfile;
            this.navigatiorColumns.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.navigatiorColumns.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.navigatiorColumns.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatiorColumns.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.navigatiorColumns.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatiorColumns.Button.ContextButtonShortcut = System.Windows.Forms.Keys.None;
            this.navigatiorColumns.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.navigatiorColumns.Button.NextButton.UniqueName = "87B3F01691F44B0B6EB45B09AA1CF080";
            this.navigatiorColumns.Button.NextButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.MoveBar;
            this.navigatiorColumns.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.ShowEnabled;
            this.navigatiorColumns.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.navigatiorColumns.Button.PreviousButton.UniqueName = "982208C41A974ADF6FB50D925A94FDC4";
            this.navigatiorColumns.Button.PreviousButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.MoveBar;
            this.navigatiorColumns.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.ShowEnabled;
            this.tableLayoutPanel1.SetColumnSpan(this.navigatiorColumns, 2);
            this.navigatiorColumns.Location = new System.Drawing.Point(3, 64);
            this.navigatiorColumns.Name = "navigatiorColumns";
            this.navigatiorColumns.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2});
            this.navigatiorColumns.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.navigatiorColumns.SelectedIndex = 1;
            this.navigatiorColumns.Size = new System.Drawing.Size(571, 464);
            this.navigatiorColumns.TabIndex = 3;
            this.navigatiorColumns.Text = "kryptonNavigator1";
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(433, 463);
            this.kryptonPage1.Text = "kryptonPage1";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "D3B0DB0A9ED84439C6A0E6625F03B455";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(475, 462);
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "2E0A367A6A0045AE5AA1A09615264423";
            // 
            // buttonDefaultName
            // 
            this.buttonDefaultName.AutoSize = true;
            this.buttonDefaultName.Enabled = false;
            this.buttonDefaultName.Location = new System.Drawing.Point(488, 29);
            this.buttonDefaultName.Name = "buttonDefaultName";
            this.buttonDefaultName.Size = new System.Drawing.Size(22, 22);
            this.buttonDefaultName.TabIndex = 4;
            this.buttonDefaultName.Values.Image = global::Fennevia.Properties.Resources.default_16;
            this.buttonDefaultName.Values.Text = "";
            this.buttonDefaultName.Click += new System.EventHandler(this.buttonDefaultName_Click);
            // 
            // textBoxProtocolName
            // 
            this.textBoxProtocolName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxProtocolName.Location = new System.Drawing.Point(3, 30);
            this.textBoxProtocolName.Name = "textBoxProtocolName";
            this.textBoxProtocolName.Size = new System.Drawing.Size(479, 20);
            this.textBoxProtocolName.TabIndex = 5;
            this.textBoxProtocolName.TextChanged += new System.EventHandler(this.textBoxProtocolName_TextChanged);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOK1);
            this.kryptonPanel1.Controls.Add(this.buttonOptions);
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 537);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.kryptonPanel1.Size = new System.Drawing.Size(583, 56);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Location = new System.Drawing.Point(265, 1);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(116, 54);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = global::Fennevia.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK1
            // 
            this.buttonOK1.AutoSize = true;
            this.buttonOK1.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK1.Enabled = false;
            this.buttonOK1.Location = new System.Drawing.Point(381, 1);
            this.buttonOK1.Name = "buttonOK1";
            this.buttonOK1.Size = new System.Drawing.Size(104, 54);
            this.buttonOK1.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonOK1.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOK1.TabIndex = 3;
            this.buttonOK1.Tag = "buttonOK1";
            this.buttonOK1.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonOK1.Values.Image")));
            this.buttonOK1.Values.Text = "buttonOK1";
            this.buttonOK1.Click += new System.EventHandler(this.buttonOK1_Click);
            // 
            // buttonOptions
            // 
            this.buttonOptions.AutoSize = true;
            this.buttonOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonOptions.KryptonContextMenu = this.optionsMenu;
            this.buttonOptions.Location = new System.Drawing.Point(6, 7);
            this.buttonOptions.Name = "buttonOptions";
            this.buttonOptions.Size = new System.Drawing.Size(34, 22);
            this.buttonOptions.Splitter = false;
            this.buttonOptions.TabIndex = 2;
            this.buttonOptions.Tag = "buttonOptions";
            this.buttonOptions.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonOptions.Values.Image")));
            this.buttonOptions.Values.Text = "";
            // 
            // optionsMenu
            // 
            this.optionsMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1,
            this.kryptonContextMenuItems2});
            // 
            // kryptonContextMenuItems1
            // 
            this.kryptonContextMenuItems1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.headerCurrentTable,
            this.defaultSetting});
            this.kryptonContextMenuItems1.StandardStyle = false;
            // 
            // headerCurrentTable
            // 
            this.headerCurrentTable.ExtraText = "";
            this.headerCurrentTable.Tag = "headerCurrentTable";
            this.headerCurrentTable.Text = "headerCurrentTable";
            // 
            // defaultSetting
            // 
            this.defaultSetting.Image = ((System.Drawing.Image)(resources.GetObject("defaultSetting.Image")));
            this.defaultSetting.Tag = "defaultSetting";
            this.defaultSetting.Text = "defaultSetting";
            this.defaultSetting.Click += new System.EventHandler(this.defaultSetting_Click);
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.headerAllTable,
            this.defaultAllSetting});
            // 
            // headerAllTable
            // 
            this.headerAllTable.ExtraText = "";
            this.headerAllTable.Tag = "headerAllTable";
            this.headerAllTable.Text = "headerAllTable";
            // 
            // defaultAllSetting
            // 
            this.defaultAllSetting.Tag = "defaultAllSetting";
            this.defaultAllSetting.Text = "defaultAllSetting";
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(485, 1);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(97, 54);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::Fennevia.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // frmConfigTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 593);
            this.Controls.Add(this.kryptonGroup1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmConfigTable";
            this.Shown += new System.EventHandler(this.frmConfigTable_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatiorColumns)).EndInit();
            this.navigatiorColumns.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
