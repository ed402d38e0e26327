using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;

namespace Fennevia.KontrolkiGlowne.definitinControl
{
    partial class frmAktyPrawnePreview
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta - nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAktyPrawnePreview));
            this.kryptonRichTextBox1 = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupProtocol = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonRefresh = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonChange = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupProgram = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonLoad = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonSaveAsDefault = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupClose = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple3 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonClose = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.pageWarunkiProb = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupProtocol2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupLines1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.labelWarunkiList = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLabel();
            this.comboBoxWarunkiProb = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox();
            this.groupUpdate = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple4 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonUpdateWarunki = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupClose2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple5 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonClose2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonRichTextBox1
            // 
            this.kryptonRichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonRichTextBox1.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.kryptonRichTextBox1.Location = new System.Drawing.Point(0, 115);
            this.kryptonRichTextBox1.Name = "kryptonRichTextBox1";
            this.kryptonRichTextBox1.ReadOnly = true;
            this.kryptonRichTextBox1.ShortcutsEnabled = false;
            this.kryptonRichTextBox1.Size = new System.Drawing.Size(753, 264);
            this.kryptonRichTextBox1.TabIndex = 2;
            this.kryptonRichTextBox1.Text = "kryptonRichTextBox1";
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.AllowFormIntegrate = false;
            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.QATUserChange = false;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonShortcuts.ToggleKeyboardAccess1 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonShortcuts.ToggleKeyboardAccess2 = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonShortcuts.ToggleMinimizeMode = System.Windows.Forms.Keys.None;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain,
            this.pageWarunkiProb});
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.Size = new System.Drawing.Size(753, 115);
            this.kryptonRibbon1.TabIndex = 3;
            this.kryptonRibbon1.SelectedTabChanged += new System.EventHandler(this.kryptonRibbon1_SelectedTabChanged);
            // 
            // tabMain
            // 
            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupProtocol,
            this.groupProgram,
            this.groupClose});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";
            // 
            // groupProtocol
            // 
            this.groupProtocol.DialogBoxLauncher = false;
            this.groupProtocol.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupProtocol.Tag = "groupProtocol";
            this.groupProtocol.TextLine1 = "groupProtocol";
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonRefresh,
            this.buttonChange});
            this.kryptonRibbonGroupTriple1.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.ImageLarge")));
            this.buttonRefresh.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonRefresh.ImageSmall")));
            this.buttonRefresh.Tag = "buttonRefresh";
            this.buttonRefresh.TextLine1 = "buttonRefresh";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonChange
            // 
            this.buttonChange.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonChange.ImageLarge")));
            this.buttonChange.Tag = "buttonChange";
            this.buttonChange.TextLine1 = "buttonChange";
            this.buttonChange.Click += new System.EventHandler(this.buttonChange_Click);
            // 
            // groupProgram
            // 
            this.groupProgram.DialogBoxLauncher = false;
            this.groupProgram.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupProgram.Tag = "groupProgram";
            this.groupProgram.TextLine1 = "groupProgram";
            // 
            // kryptonRibbonGroupTriple2
            // 
            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonLoad,
            this.buttonSaveAsDefault});
            this.kryptonRibbonGroupTriple2.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Medium;
            // 
            // buttonLoad
            // 
            this.buttonLoad.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonLoad.ImageLarge")));
            this.buttonLoad.Tag = "buttonLoad";
            this.buttonLoad.TextLine1 = "buttonLoad";
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonSaveAsDefault
            // 
            this.buttonSaveAsDefault.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSaveAsDefault.ImageLarge")));
            this.buttonSaveAsDefault.Tag = "buttonSaveAsDefault";
            this.buttonSaveAsDefault.TextLine1 = "buttonSaveAsDefault";
            this.buttonSaveAsDefault.Click += new System.EventHandler(this.buttonSaveAsDefault_Click);
            // 
            // groupClose
            // 
            this.groupClose.DialogBoxLauncher = false;
            this.groupClose.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple3});
            this.groupClose.Tag = "groupClose";
            this.groupClose.TextLine1 = " groupClose";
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
            // pageWarunkiProb
            // 
            this.pageWarunkiProb.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupProtocol2,
            this.groupUpdate,
            this.groupClose2});
            this.pageWarunkiProb.Tag = "pageWarunkiProb";
            this.pageWarunkiProb.Text = "pageWarunkiProb";
            // 
            // groupProtocol2
            // 
            this.groupProtocol2.DialogBoxLauncher = false;
            this.groupProtocol2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupLines1});
            this.groupProtocol2.Tag = "groupProtocol2";
            this.groupProtocol2.TextLine1 = "groupProtocol2";
            // 
            // kryptonRibbonGroupLines1
            // 
            this.kryptonRibbonGroupLines1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.labelWarunkiList,
            this.comboBoxWarunkiProb});
            // 
            // labelWarunkiList
            // 
            this.labelWarunkiList.Tag = "labelWarunkiList";
            this.labelWarunkiList.TextLine1 = "labelWarunkiList";
            // 
            // comboBoxWarunkiProb
            // 
            this.comboBoxWarunkiProb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWarunkiProb.DropDownWidth = 121;
            this.comboBoxWarunkiProb.FormattingEnabled = false;
            this.comboBoxWarunkiProb.ItemHeight = 15;
            this.comboBoxWarunkiProb.MaxDropDownItems = 20;
            this.comboBoxWarunkiProb.MaximumSize = new System.Drawing.Size(400, 0);
            this.comboBoxWarunkiProb.MinimumSize = new System.Drawing.Size(400, 0);
            this.comboBoxWarunkiProb.Text = "";
            this.comboBoxWarunkiProb.SelectionChangeCommitted += new System.EventHandler(this.comboBoxWarunkiProb_SelectionChangeCommitted);
            // 
            // groupUpdate
            // 
            this.groupUpdate.DialogBoxLauncher = false;
            this.groupUpdate.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple4});
            this.groupUpdate.Tag = "groupUpdate";
            this.groupUpdate.TextLine1 = "groupUpdate";
            // 
            // kryptonRibbonGroupTriple4
            // 
            this.kryptonRibbonGroupTriple4.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonUpdateWarunki});
            // 
            // buttonUpdateWarunki
            // 
            this.buttonUpdateWarunki.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonUpdateWarunki.ImageLarge")));
            this.buttonUpdateWarunki.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonUpdateWarunki.ImageSmall")));
            this.buttonUpdateWarunki.Tag = "buttonUpdateWarunki";
            this.buttonUpdateWarunki.TextLine1 = "buttonUpdateWarunki";
            this.buttonUpdateWarunki.Click += new System.EventHandler(this.buttonUpdateWarunki_Click);
            // 
            // groupClose2
            // 
            this.groupClose2.DialogBoxLauncher = false;
            this.groupClose2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple5});
            this.groupClose2.Tag = "groupClose2";
            this.groupClose2.TextLine1 = "groupClose2";
            // 
            // kryptonRibbonGroupTriple5
            // 
            this.kryptonRibbonGroupTriple5.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonClose2});
            // 
            // buttonClose2
            // 
            this.buttonClose2.ImageLarge = global::Fennevia.Properties.Resources.close_32;
            this.buttonClose2.ImageSmall = global::Fennevia.Properties.Resources.close_16;
            this.buttonClose2.Tag = "buttonClose2";
            this.buttonClose2.TextLine1 = "buttonClose2";
            this.buttonClose2.Click += new System.EventHandler(this.buttonClose2_Click);
            // 
            // frmAktyPrawnePreview
            // 
            this.AllowStatusStripMerge = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(753, 379);
            this.Controls.Add(this.kryptonRichTextBox1);
            this.Controls.Add(this.kryptonRibbon1);
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "frmAktyPrawnePreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "frmAktyPrawnePreview";
            this.Shown += new System.EventHandler(this.frmAktyPrawnePreview_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAktyPrawnePreview_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public static void ShowAktyPrawnePreview(Form owner)
        {
            frmAktyPrawnePreview dialog = new frmAktyPrawnePreview();
            dialog.Width = System.Windows.Forms.Screen.FromControl(owner).WorkingArea.Width - 100;
            dialog.Height = System.Windows.Forms.Screen.FromControl(owner).WorkingArea.Height - 100;
            dialog.Top = 50;
            dialog.Left = 50;
            dialog.ShowDialog(owner);
            dialog.Dispose();
        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonRichTextBox kryptonRichTextBox1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupProtocol;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonRefresh;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonChange;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupProgram;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonLoad;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSaveAsDefault;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupClose;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonClose;
        private KryptonRibbonTab pageWarunkiProb;
        private KryptonRibbonGroup groupProtocol2;
        private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
        private KryptonRibbonGroupLabel labelWarunkiList;
        private KryptonRibbonGroupComboBox comboBoxWarunkiProb;
        private KryptonRibbonGroup groupUpdate;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
        private KryptonRibbonGroupButton buttonUpdateWarunki;
        private KryptonRibbonGroup groupClose2;
        private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
        private KryptonRibbonGroupButton buttonClose2;
    }
}
