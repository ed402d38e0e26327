namespace Fennevia.KontrolkiGlowne
{
    partial class frmIlosc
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
            this.labelOpis = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericIlosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.checkBoxAsNewRow = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxOnlyEmptyCell = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelOpis
            // 
            this.labelOpis.Location = new System.Drawing.Point(12, 12);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Size = new System.Drawing.Size(260, 20);
            this.labelOpis.TabIndex = 0;
            // 
            // numericIlosc
            // 
            this.numericIlosc.Location = new System.Drawing.Point(12, 38);
            this.numericIlosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericIlosc.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericIlosc.Name = "numericIlosc";
            this.numericIlosc.Size = new System.Drawing.Size(260, 22);
            this.numericIlosc.TabIndex = 1;
            // 
            // checkBoxAsNewRow
            // 
            this.checkBoxAsNewRow.Location = new System.Drawing.Point(12, 68);
            this.checkBoxAsNewRow.Name = "checkBoxAsNewRow";
            this.checkBoxAsNewRow.Size = new System.Drawing.Size(260, 20);
            this.checkBoxAsNewRow.TabIndex = 2;
            this.checkBoxAsNewRow.Text = "checkBoxAsNewRow";
            this.checkBoxAsNewRow.CheckedChanged += new System.EventHandler(this.checkBoxAsNewRow_CheckedChanged);
            // 
            // checkBoxOnlyEmptyCell
            // 
            this.checkBoxOnlyEmptyCell.Location = new System.Drawing.Point(12, 94);
            this.checkBoxOnlyEmptyCell.Name = "checkBoxOnlyEmptyCell";
            this.checkBoxOnlyEmptyCell.Size = new System.Drawing.Size(260, 20);
            this.checkBoxOnlyEmptyCell.TabIndex = 3;
            this.checkBoxOnlyEmptyCell.Text = "checkBoxOnlyEmptyCell";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(76, 124);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(95, 27);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "buttonOk";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(177, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "buttonCancel";
            // 
            // frmIlosc
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 163);
            this.Controls.Add(this.labelOpis);
            this.Controls.Add(this.numericIlosc);
            this.Controls.Add(this.checkBoxAsNewRow);
            this.Controls.Add(this.checkBoxOnlyEmptyCell);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIlosc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmIlosc";
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpis;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxAsNewRow;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxOnlyEmptyCell;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
