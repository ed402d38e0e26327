namespace Fennevia.Wydruk
{
    partial class frmPrintOptions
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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelElementy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listElementy = new System.Windows.Forms.CheckedListBox();
            this.labelInformacje = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listInformacje = new System.Windows.Forms.CheckedListBox();
            this.labelPageDivider = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboPageDivider = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.labelCopy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxCopy = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxBlackWhite = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelObiekty = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.treeObiekty = new System.Windows.Forms.TreeView();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labelElementy, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.listElementy, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelInformacje, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.listInformacje, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelPageDivider, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.comboPageDivider, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelCopy, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxCopy, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxBlackWhite, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelObiekty, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeObiekty, 1, 1);
            this.tableLayoutPanel1.SetRowSpan(this.treeObiekty, 9);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(584, 456);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelElementy
            // 
            this.labelElementy.Name = "labelElementy";
            this.labelElementy.Tag = "labelElementy";
            this.labelElementy.Values.Text = "labelElementy";
            // 
            // listElementy
            // 
            this.listElementy.CheckOnClick = true;
            this.listElementy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listElementy.Name = "listElementy";
            this.listElementy.Size = new System.Drawing.Size(286, 124);
            this.listElementy.TabIndex = 0;
            // 
            // labelInformacje
            // 
            this.labelInformacje.Name = "labelInformacje";
            this.labelInformacje.Tag = "labelInformacje";
            this.labelInformacje.Values.Text = "labelInformacje";
            // 
            // listInformacje
            // 
            this.listInformacje.CheckOnClick = true;
            this.listInformacje.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listInformacje.Name = "listInformacje";
            this.listInformacje.Size = new System.Drawing.Size(286, 64);
            this.listInformacje.TabIndex = 1;
            // 
            // labelPageDivider
            // 
            this.labelPageDivider.Name = "labelPageDivider";
            this.labelPageDivider.Tag = "labelPageDivider";
            this.labelPageDivider.Values.Text = "labelPageDivider";
            // 
            // comboPageDivider
            // 
            this.comboPageDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboPageDivider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPageDivider.Name = "comboPageDivider";
            this.comboPageDivider.TabIndex = 2;
            // 
            // labelCopy
            // 
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Tag = "labelCopy";
            this.labelCopy.Values.Text = "labelCopy";
            // 
            // textBoxCopy
            // 
            this.textBoxCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxCopy.Name = "textBoxCopy";
            this.textBoxCopy.TabIndex = 3;
            // 
            // checkBoxBlackWhite
            // 
            this.checkBoxBlackWhite.Name = "checkBoxBlackWhite";
            this.checkBoxBlackWhite.TabIndex = 4;
            this.checkBoxBlackWhite.Tag = "checkBoxBlackWhite";
            this.checkBoxBlackWhite.Values.Text = "checkBoxBlackWhite";
            // 
            // labelObiekty
            // 
            this.labelObiekty.Name = "labelObiekty";
            this.labelObiekty.Tag = "labelObiekty";
            this.labelObiekty.Values.Text = "labelObiekty";
            // 
            // treeObiekty
            // 
            this.treeObiekty.CheckBoxes = true;
            this.treeObiekty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeObiekty.Name = "treeObiekty";
            this.treeObiekty.TabIndex = 5;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Controls.Add(this.buttonOk);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 456);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(584, 44);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoSize = true;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Tag = "buttonOk";
            this.buttonOk.Values.Image = global::Fennevia.Properties.Resources.ok_32;
            this.buttonOk.Values.Text = "buttonOk";
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = global::Fennevia.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmPrintOptions
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 500);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonPanel1);
            this.MinimizeBox = false;
            this.Name = "frmPrintOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmPrintOptions";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelElementy;
        private System.Windows.Forms.CheckedListBox listElementy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInformacje;
        private System.Windows.Forms.CheckedListBox listInformacje;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPageDivider;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboPageDivider;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCopy;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxCopy;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxBlackWhite;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelObiekty;
        private System.Windows.Forms.TreeView treeObiekty;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
