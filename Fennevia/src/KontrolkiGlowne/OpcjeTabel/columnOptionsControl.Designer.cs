namespace Fennevia.KontrolkiGlowne.OpcjeTabel
{
    partial class columnOptionsControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.TextBox textBoxHint;
        private System.Windows.Forms.Label labelWidth;
        private System.Windows.Forms.NumericUpDown numericWidth;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.CheckBox checkBoxPrint;
        private System.Windows.Forms.CheckBox checkBoxPrintLegend;
        private System.Windows.Forms.Label labelPrefix;
        private System.Windows.Forms.ComboBox comboBoxPrefix;
        private System.Windows.Forms.Label labelDecimals;
        private System.Windows.Forms.NumericUpDown numericDecimals;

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
            this.labelText = new System.Windows.Forms.Label();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.textBoxHint = new System.Windows.Forms.TextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.numericWidth = new System.Windows.Forms.NumericUpDown();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.checkBoxPrint = new System.Windows.Forms.CheckBox();
            this.checkBoxPrintLegend = new System.Windows.Forms.CheckBox();
            this.labelPrefix = new System.Windows.Forms.Label();
            this.comboBoxPrefix = new System.Windows.Forms.ComboBox();
            this.labelDecimals = new System.Windows.Forms.Label();
            this.numericDecimals = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 8;
            // 
            // textBoxText
            // 
            this.tableLayoutPanel.Controls.Add(this.labelText, 0, 0);
            this.labelText.AutoSize = true;
            this.labelText.Name = "labelText";
            this.labelText.Text = "labelText";
            this.tableLayoutPanel.Controls.Add(this.textBoxText, 1, 0);
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // textBoxHint
            // 
            this.tableLayoutPanel.Controls.Add(this.labelHint, 0, 1);
            this.labelHint.AutoSize = true;
            this.labelHint.Name = "labelHint";
            this.labelHint.Text = "labelHint";
            this.tableLayoutPanel.Controls.Add(this.textBoxHint, 1, 1);
            this.textBoxHint.Name = "textBoxHint";
            this.textBoxHint.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // numericWidth
            // 
            this.tableLayoutPanel.Controls.Add(this.labelWidth, 0, 2);
            this.labelWidth.AutoSize = true;
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Text = "labelWidth";
            this.tableLayoutPanel.Controls.Add(this.numericWidth, 1, 2);
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            // 
            // checkBoxVisible
            // 
            this.tableLayoutPanel.Controls.Add(this.checkBoxVisible, 0, 3);
            this.tableLayoutPanel.SetColumnSpan(this.checkBoxVisible, 2);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Text = "checkBoxVisible";
            // 
            // checkBoxPrint
            // 
            this.tableLayoutPanel.Controls.Add(this.checkBoxPrint, 0, 4);
            this.tableLayoutPanel.SetColumnSpan(this.checkBoxPrint, 2);
            this.checkBoxPrint.Name = "checkBoxPrint";
            this.checkBoxPrint.AutoSize = true;
            this.checkBoxPrint.Text = "checkBoxPrint";
            // 
            // checkBoxPrintLegend
            // 
            this.tableLayoutPanel.Controls.Add(this.checkBoxPrintLegend, 0, 5);
            this.tableLayoutPanel.SetColumnSpan(this.checkBoxPrintLegend, 2);
            this.checkBoxPrintLegend.Name = "checkBoxPrintLegend";
            this.checkBoxPrintLegend.AutoSize = true;
            this.checkBoxPrintLegend.Text = "checkBoxPrintLegend";
            // 
            // comboBoxPrefix
            // 
            this.tableLayoutPanel.Controls.Add(this.labelPrefix, 0, 6);
            this.labelPrefix.AutoSize = true;
            this.labelPrefix.Name = "labelPrefix";
            this.labelPrefix.Text = "labelPrefix";
            this.tableLayoutPanel.Controls.Add(this.comboBoxPrefix, 1, 6);
            this.comboBoxPrefix.Name = "comboBoxPrefix";
            this.comboBoxPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxPrefix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // numericDecimals
            // 
            this.tableLayoutPanel.Controls.Add(this.labelDecimals, 0, 7);
            this.labelDecimals.AutoSize = true;
            this.labelDecimals.Name = "labelDecimals";
            this.labelDecimals.Text = "labelDecimals";
            this.tableLayoutPanel.Controls.Add(this.numericDecimals, 1, 7);
            this.numericDecimals.Name = "numericDecimals";
            this.numericDecimals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericDecimals.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
            // 
            // columnOptionsControl
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "columnOptionsControl";
            this.Size = new System.Drawing.Size(360, 260);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
