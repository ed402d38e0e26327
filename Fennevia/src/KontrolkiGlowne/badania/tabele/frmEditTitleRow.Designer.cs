namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    partial class frmEditTitleRow
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSymbol;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxSymbol;
        private System.Windows.Forms.Panel panelWarunki;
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelSymbol = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxSymbol = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.panelWarunki = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxTitle, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelSymbol, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.textBoxSymbol, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.panelWarunki, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelButtons, 0, 3);
            this.tableLayoutPanel.SetColumnSpan(this.panelWarunki, 2);
            this.tableLayoutPanel.SetColumnSpan(this.panelButtons, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // labelTitle, textBoxTitle, labelSymbol, textBoxSymbol
            // 
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Values.Text = "labelTitle";
            this.textBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTitle.Name = "textBoxTitle";
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Values.Text = "labelSymbol";
            this.textBoxSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxSymbol.Name = "textBoxSymbol";
            // 
            // panelWarunki
            // 
            this.panelWarunki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWarunki.Name = "panelWarunki";
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonOK, buttonCancel
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmEditTitleRow
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(this.tableLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTitleRow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
