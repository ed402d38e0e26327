namespace Fennevia.KontrolkiGlowne.Harmonogram
{
    partial class frmEditTask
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
            this.labelDate = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelFirma = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelObiekt = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelOpis = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelFile = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.textBoxFirma = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxObiekt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxOpis = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.textBoxFile = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimePicker, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFirma, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFirma, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelObiekt, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxObiekt, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxTitle, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelOpis, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxOpis, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFile, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFile, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.Size = new System.Drawing.Size(464, 236);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelDate
            // 
            this.labelDate.Name = "labelDate";
            this.labelDate.Tag = "labelDate";
            this.labelDate.Values.Text = "labelDate";
            // 
            // labelFirma
            // 
            this.labelFirma.Name = "labelFirma";
            this.labelFirma.Tag = "labelFirma";
            this.labelFirma.Values.Text = "labelFirma";
            // 
            // labelObiekt
            // 
            this.labelObiekt.Name = "labelObiekt";
            this.labelObiekt.Tag = "labelObiekt";
            this.labelObiekt.Values.Text = "labelObiekt";
            // 
            // labelTitle
            // 
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Tag = "labelTitle";
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // labelOpis
            // 
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Tag = "labelOpis";
            this.labelOpis.Values.Text = "labelOpis";
            // 
            // labelFile
            // 
            this.labelFile.Name = "labelFile";
            this.labelFile.Tag = "labelFile";
            this.labelFile.Values.Text = "labelFile";
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.TabIndex = 0;
            this.dateTimePicker.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // textBoxFirma
            // 
            this.textBoxFirma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFirma.Name = "textBoxFirma";
            this.textBoxFirma.TabIndex = 1;
            // 
            // textBoxObiekt
            // 
            this.textBoxObiekt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxObiekt.Name = "textBoxObiekt";
            this.textBoxObiekt.TabIndex = 2;
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.TabIndex = 3;
            // 
            // textBoxOpis
            // 
            this.textBoxOpis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpis.Name = "textBoxOpis";
            this.textBoxOpis.TabIndex = 4;
            this.textBoxOpis.Multiline = true;
            this.textBoxOpis.Size = new System.Drawing.Size(340, 80);
            // 
            // textBoxFile
            // 
            this.textBoxFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.TabIndex = 5;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonOK);
            this.kryptonPanel1.Controls.Add(this.buttonCancel);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 236);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(464, 44);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSize = true;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Image = global::Fennevia.Properties.Resources.ok_32;
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Image = global::Fennevia.Properties.Resources.close_32;
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // frmEditTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 280);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditTask";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditTask";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDate;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFirma;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelObiekt;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpis;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFile;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFirma;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxObiekt;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOpis;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxFile;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
