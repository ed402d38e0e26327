namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    partial class frmAutoWypelnienie
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel panelMain;
        private System.Windows.Forms.GroupBox groupColumns;
        private System.Windows.Forms.FlowLayoutPanel groupColumnsPanel;
        private System.Windows.Forms.RadioButton radioColumnSelection;
        private System.Windows.Forms.RadioButton radioColumnSection;
        private System.Windows.Forms.RadioButton radioColumnAll;
        private System.Windows.Forms.GroupBox groupCells;
        private System.Windows.Forms.FlowLayoutPanel groupCellsPanel;
        private System.Windows.Forms.RadioButton radioCellAll;
        private System.Windows.Forms.RadioButton radioCellEmpty;
        private System.Windows.Forms.RadioButton radioCellFilled;
        private System.Windows.Forms.GroupBox groupText;
        private System.Windows.Forms.FlowLayoutPanel groupTextPanel;
        private System.Windows.Forms.CheckBox checkBoxText;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.CheckBox checkBoxTextNumber;
        private System.Windows.Forms.NumericUpDown numericTextStart;
        private System.Windows.Forms.FlowLayoutPanel panelNumberMethod;
        private System.Windows.Forms.RadioButton radioNumberPerCell;
        private System.Windows.Forms.RadioButton radioNumberPerRow;
        private System.Windows.Forms.GroupBox groupValue;
        private System.Windows.Forms.FlowLayoutPanel groupValuePanel;
        private System.Windows.Forms.CheckBox checkBoxValue;
        private System.Windows.Forms.NumericUpDown numericValue;
        private System.Windows.Forms.CheckBox checkBoxDelta;
        private System.Windows.Forms.NumericUpDown numericDelta;
        private System.Windows.Forms.FlowLayoutPanel panelDeltaUnit;
        private System.Windows.Forms.RadioButton radioDeltaPercent;
        private System.Windows.Forms.RadioButton radioDeltaAbsolute;
        private System.Windows.Forms.GroupBox groupPunkt;
        private System.Windows.Forms.FlowLayoutPanel groupPunktPanel;
        private System.Windows.Forms.CheckBox checkBoxPunkt;
        private System.Windows.Forms.TextBox textBoxPunkt;
        private System.Windows.Forms.CheckBox checkBoxPunktNumber;
        private System.Windows.Forms.NumericUpDown numericPunktStart;
        private System.Windows.Forms.GroupBox groupList;
        private System.Windows.Forms.FlowLayoutPanel groupListPanel;
        private System.Windows.Forms.CheckBox checkBoxList;
        private System.Windows.Forms.FlowLayoutPanel panelList;
        private System.Windows.Forms.GroupBox groupFuse;
        private System.Windows.Forms.FlowLayoutPanel groupFusePanel;
        private System.Windows.Forms.CheckBox checkBoxFuse;
        private System.Windows.Forms.Button buttonFuse;
        private System.Windows.Forms.Label labelFuse;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;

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
            this.panelMain = new System.Windows.Forms.FlowLayoutPanel();
            this.groupColumns = new System.Windows.Forms.GroupBox();
            this.groupColumnsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.radioColumnSelection = new System.Windows.Forms.RadioButton();
            this.radioColumnSection = new System.Windows.Forms.RadioButton();
            this.radioColumnAll = new System.Windows.Forms.RadioButton();
            this.groupCells = new System.Windows.Forms.GroupBox();
            this.groupCellsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.radioCellAll = new System.Windows.Forms.RadioButton();
            this.radioCellEmpty = new System.Windows.Forms.RadioButton();
            this.radioCellFilled = new System.Windows.Forms.RadioButton();
            this.groupText = new System.Windows.Forms.GroupBox();
            this.groupTextPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxText = new System.Windows.Forms.CheckBox();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.checkBoxTextNumber = new System.Windows.Forms.CheckBox();
            this.numericTextStart = new System.Windows.Forms.NumericUpDown();
            this.panelNumberMethod = new System.Windows.Forms.FlowLayoutPanel();
            this.radioNumberPerCell = new System.Windows.Forms.RadioButton();
            this.radioNumberPerRow = new System.Windows.Forms.RadioButton();
            this.groupValue = new System.Windows.Forms.GroupBox();
            this.groupValuePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxValue = new System.Windows.Forms.CheckBox();
            this.numericValue = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDelta = new System.Windows.Forms.CheckBox();
            this.numericDelta = new System.Windows.Forms.NumericUpDown();
            this.panelDeltaUnit = new System.Windows.Forms.FlowLayoutPanel();
            this.radioDeltaPercent = new System.Windows.Forms.RadioButton();
            this.radioDeltaAbsolute = new System.Windows.Forms.RadioButton();
            this.groupPunkt = new System.Windows.Forms.GroupBox();
            this.groupPunktPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxPunkt = new System.Windows.Forms.CheckBox();
            this.textBoxPunkt = new System.Windows.Forms.TextBox();
            this.checkBoxPunktNumber = new System.Windows.Forms.CheckBox();
            this.numericPunktStart = new System.Windows.Forms.NumericUpDown();
            this.groupList = new System.Windows.Forms.GroupBox();
            this.groupListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxList = new System.Windows.Forms.CheckBox();
            this.panelList = new System.Windows.Forms.FlowLayoutPanel();
            this.groupFuse = new System.Windows.Forms.GroupBox();
            this.groupFusePanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxFuse = new System.Windows.Forms.CheckBox();
            this.buttonFuse = new System.Windows.Forms.Button();
            this.labelFuse = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMain.Name = "panelMain";
            this.panelMain.WrapContents = false;
            // 
            // groupColumns
            // 
            this.panelMain.Controls.Add(this.groupColumns);
            this.groupColumns.AutoSize = true;
            this.groupColumns.Controls.Add(this.groupColumnsPanel);
            this.groupColumns.Name = "groupColumns";
            this.groupColumns.Text = "groupColumns";
            this.groupColumnsPanel.AutoSize = true;
            this.groupColumnsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupColumnsPanel.Location = new System.Drawing.Point(3, 16);
            this.groupColumnsPanel.Name = "groupColumnsPanel";
            this.groupColumnsPanel.Controls.Add(this.radioColumnSelection);
            this.radioColumnSelection.Name = "radioColumnSelection";
            this.radioColumnSelection.AutoSize = true;
            this.radioColumnSelection.Text = "radioColumnSelection";
            this.radioColumnSelection.Checked = true;
            this.groupColumnsPanel.Controls.Add(this.radioColumnSection);
            this.radioColumnSection.Name = "radioColumnSection";
            this.radioColumnSection.AutoSize = true;
            this.radioColumnSection.Text = "radioColumnSection";
            this.groupColumnsPanel.Controls.Add(this.radioColumnAll);
            this.radioColumnAll.Name = "radioColumnAll";
            this.radioColumnAll.AutoSize = true;
            this.radioColumnAll.Text = "radioColumnAll";
            // 
            // groupCells
            // 
            this.panelMain.Controls.Add(this.groupCells);
            this.groupCells.AutoSize = true;
            this.groupCells.Controls.Add(this.groupCellsPanel);
            this.groupCells.Name = "groupCells";
            this.groupCells.Text = "groupCells";
            this.groupCellsPanel.AutoSize = true;
            this.groupCellsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupCellsPanel.Location = new System.Drawing.Point(3, 16);
            this.groupCellsPanel.Name = "groupCellsPanel";
            this.groupCellsPanel.Controls.Add(this.radioCellAll);
            this.radioCellAll.Name = "radioCellAll";
            this.radioCellAll.AutoSize = true;
            this.radioCellAll.Text = "radioCellAll";
            this.radioCellAll.Checked = true;
            this.groupCellsPanel.Controls.Add(this.radioCellEmpty);
            this.radioCellEmpty.Name = "radioCellEmpty";
            this.radioCellEmpty.AutoSize = true;
            this.radioCellEmpty.Text = "radioCellEmpty";
            this.groupCellsPanel.Controls.Add(this.radioCellFilled);
            this.radioCellFilled.Name = "radioCellFilled";
            this.radioCellFilled.AutoSize = true;
            this.radioCellFilled.Text = "radioCellFilled";
            // 
            // groupText
            // 
            this.panelMain.Controls.Add(this.groupText);
            this.groupText.AutoSize = true;
            this.groupText.Controls.Add(this.groupTextPanel);
            this.groupText.Name = "groupText";
            this.groupText.Text = "groupText";
            this.groupTextPanel.AutoSize = true;
            this.groupTextPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupTextPanel.Location = new System.Drawing.Point(3, 16);
            this.groupTextPanel.Name = "groupTextPanel";
            this.groupTextPanel.Controls.Add(this.checkBoxText);
            this.checkBoxText.Name = "checkBoxText";
            this.checkBoxText.AutoSize = true;
            this.checkBoxText.Text = "checkBoxText";
            this.groupTextPanel.Controls.Add(this.textBoxText);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Width = 160;
            this.groupTextPanel.Controls.Add(this.checkBoxTextNumber);
            this.checkBoxTextNumber.Name = "checkBoxTextNumber";
            this.checkBoxTextNumber.AutoSize = true;
            this.checkBoxTextNumber.Text = "checkBoxTextNumber";
            this.groupTextPanel.Controls.Add(this.numericTextStart);
            this.numericTextStart.Name = "numericTextStart";
            this.numericTextStart.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericTextStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.groupTextPanel.Controls.Add(this.panelNumberMethod);
            this.panelNumberMethod.Name = "panelNumberMethod";
            this.panelNumberMethod.AutoSize = true;
            this.panelNumberMethod.Controls.Add(this.radioNumberPerCell);
            this.radioNumberPerCell.AutoSize = true;
            this.radioNumberPerCell.Name = "radioNumberPerCell";
            this.radioNumberPerCell.Text = "radioNumberPerCell";
            this.radioNumberPerCell.Checked = true;
            this.panelNumberMethod.Controls.Add(this.radioNumberPerRow);
            this.radioNumberPerRow.AutoSize = true;
            this.radioNumberPerRow.Name = "radioNumberPerRow";
            this.radioNumberPerRow.Text = "radioNumberPerRow";
            // 
            // groupValue
            // 
            this.panelMain.Controls.Add(this.groupValue);
            this.groupValue.AutoSize = true;
            this.groupValue.Controls.Add(this.groupValuePanel);
            this.groupValue.Name = "groupValue";
            this.groupValue.Text = "groupValue";
            this.groupValuePanel.AutoSize = true;
            this.groupValuePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupValuePanel.Location = new System.Drawing.Point(3, 16);
            this.groupValuePanel.Name = "groupValuePanel";
            this.groupValuePanel.Controls.Add(this.checkBoxValue);
            this.checkBoxValue.Name = "checkBoxValue";
            this.checkBoxValue.AutoSize = true;
            this.checkBoxValue.Text = "checkBoxValue";
            this.groupValuePanel.Controls.Add(this.numericValue);
            this.numericValue.Name = "numericValue";
            this.numericValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericValue.DecimalPlaces = 3;
            this.groupValuePanel.Controls.Add(this.checkBoxDelta);
            this.checkBoxDelta.Name = "checkBoxDelta";
            this.checkBoxDelta.AutoSize = true;
            this.checkBoxDelta.Text = "checkBoxDelta";
            this.groupValuePanel.Controls.Add(this.numericDelta);
            this.numericDelta.Name = "numericDelta";
            this.numericDelta.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericDelta.DecimalPlaces = 3;
            this.groupValuePanel.Controls.Add(this.panelDeltaUnit);
            this.panelDeltaUnit.Name = "panelDeltaUnit";
            this.panelDeltaUnit.AutoSize = true;
            this.panelDeltaUnit.Controls.Add(this.radioDeltaPercent);
            this.radioDeltaPercent.AutoSize = true;
            this.radioDeltaPercent.Name = "radioDeltaPercent";
            this.radioDeltaPercent.Text = "radioDeltaPercent";
            this.radioDeltaPercent.Checked = true;
            this.panelDeltaUnit.Controls.Add(this.radioDeltaAbsolute);
            this.radioDeltaAbsolute.AutoSize = true;
            this.radioDeltaAbsolute.Name = "radioDeltaAbsolute";
            this.radioDeltaAbsolute.Text = "radioDeltaAbsolute";
            // 
            // groupPunkt
            // 
            this.panelMain.Controls.Add(this.groupPunkt);
            this.groupPunkt.AutoSize = true;
            this.groupPunkt.Controls.Add(this.groupPunktPanel);
            this.groupPunkt.Name = "groupPunkt";
            this.groupPunkt.Text = "groupPunkt";
            this.groupPunktPanel.AutoSize = true;
            this.groupPunktPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupPunktPanel.Location = new System.Drawing.Point(3, 16);
            this.groupPunktPanel.Name = "groupPunktPanel";
            this.groupPunktPanel.Controls.Add(this.checkBoxPunkt);
            this.checkBoxPunkt.Name = "checkBoxPunkt";
            this.checkBoxPunkt.AutoSize = true;
            this.checkBoxPunkt.Text = "checkBoxPunkt";
            this.groupPunktPanel.Controls.Add(this.textBoxPunkt);
            this.textBoxPunkt.Name = "textBoxPunkt";
            this.textBoxPunkt.Width = 160;
            this.groupPunktPanel.Controls.Add(this.checkBoxPunktNumber);
            this.checkBoxPunktNumber.Name = "checkBoxPunktNumber";
            this.checkBoxPunktNumber.AutoSize = true;
            this.checkBoxPunktNumber.Text = "checkBoxPunktNumber";
            this.groupPunktPanel.Controls.Add(this.numericPunktStart);
            this.numericPunktStart.Name = "numericPunktStart";
            this.numericPunktStart.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericPunktStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // groupList
            // 
            this.panelMain.Controls.Add(this.groupList);
            this.groupList.AutoSize = true;
            this.groupList.Controls.Add(this.groupListPanel);
            this.groupList.Name = "groupList";
            this.groupList.Text = "groupList";
            this.groupListPanel.AutoSize = true;
            this.groupListPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupListPanel.Location = new System.Drawing.Point(3, 16);
            this.groupListPanel.Name = "groupListPanel";
            this.groupListPanel.Controls.Add(this.checkBoxList);
            this.checkBoxList.Name = "checkBoxList";
            this.checkBoxList.AutoSize = true;
            this.checkBoxList.Text = "checkBoxList";
            this.groupListPanel.Controls.Add(this.panelList);
            this.panelList.Name = "panelList";
            this.panelList.AutoSize = true;
            this.panelList.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            // 
            // groupFuse
            // 
            this.panelMain.Controls.Add(this.groupFuse);
            this.groupFuse.AutoSize = true;
            this.groupFuse.Controls.Add(this.groupFusePanel);
            this.groupFuse.Name = "groupFuse";
            this.groupFuse.Text = "groupFuse";
            this.groupFusePanel.AutoSize = true;
            this.groupFusePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupFusePanel.Location = new System.Drawing.Point(3, 16);
            this.groupFusePanel.Name = "groupFusePanel";
            this.groupFusePanel.Controls.Add(this.checkBoxFuse);
            this.checkBoxFuse.Name = "checkBoxFuse";
            this.checkBoxFuse.AutoSize = true;
            this.checkBoxFuse.Text = "checkBoxFuse";
            this.groupFusePanel.Controls.Add(this.buttonFuse);
            this.buttonFuse.Name = "buttonFuse";
            this.buttonFuse.AutoSize = true;
            this.buttonFuse.Text = "buttonFuse";
            this.buttonFuse.Click += new System.EventHandler(this.buttonFuse_Click);
            this.groupFusePanel.Controls.Add(this.labelFuse);
            this.labelFuse.Name = "labelFuse";
            this.labelFuse.AutoSize = true;
            this.labelFuse.Text = "labelFuse";
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmAutoWypelnienie
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(560, 620);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoWypelnienie";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
