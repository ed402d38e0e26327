namespace Fennevia.KontrolkiGlowne
{
    partial class frmCalc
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
            this.labelDlugosc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericDlugosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelSzerokosc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericSzerokosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelWysokosc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericWysokosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelWynik = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelOpis
            // 
            this.labelOpis.Location = new System.Drawing.Point(12, 12);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Size = new System.Drawing.Size(300, 20);
            this.labelOpis.TabIndex = 0;
            // 
            // labelDlugosc
            // 
            this.labelDlugosc.Location = new System.Drawing.Point(12, 42);
            this.labelDlugosc.Name = "labelDlugosc";
            this.labelDlugosc.Size = new System.Drawing.Size(180, 20);
            this.labelDlugosc.TabIndex = 1;
            this.labelDlugosc.Text = "labelDlugosc";
            // 
            // numericDlugosc
            // 
            this.numericDlugosc.DecimalPlaces = 2;
            this.numericDlugosc.Location = new System.Drawing.Point(200, 40);
            this.numericDlugosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericDlugosc.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericDlugosc.Name = "numericDlugosc";
            this.numericDlugosc.Size = new System.Drawing.Size(112, 22);
            this.numericDlugosc.TabIndex = 2;
            this.numericDlugosc.Value = new decimal(new int[] { 6, 0, 0, 0 });
            this.numericDlugosc.ValueChanged += new System.EventHandler(this.Przelicz);
            // 
            // labelSzerokosc
            // 
            this.labelSzerokosc.Location = new System.Drawing.Point(12, 70);
            this.labelSzerokosc.Name = "labelSzerokosc";
            this.labelSzerokosc.Size = new System.Drawing.Size(180, 20);
            this.labelSzerokosc.TabIndex = 3;
            this.labelSzerokosc.Text = "labelSzerokosc";
            // 
            // numericSzerokosc
            // 
            this.numericSzerokosc.DecimalPlaces = 2;
            this.numericSzerokosc.Location = new System.Drawing.Point(200, 68);
            this.numericSzerokosc.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericSzerokosc.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericSzerokosc.Name = "numericSzerokosc";
            this.numericSzerokosc.Size = new System.Drawing.Size(112, 22);
            this.numericSzerokosc.TabIndex = 4;
            this.numericSzerokosc.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericSzerokosc.ValueChanged += new System.EventHandler(this.Przelicz);
            // 
            // labelWysokosc
            // 
            this.labelWysokosc.Location = new System.Drawing.Point(12, 98);
            this.labelWysokosc.Name = "labelWysokosc";
            this.labelWysokosc.Size = new System.Drawing.Size(180, 20);
            this.labelWysokosc.TabIndex = 5;
            this.labelWysokosc.Text = "labelWysokosc";
            // 
            // numericWysokosc
            // 
            this.numericWysokosc.DecimalPlaces = 2;
            this.numericWysokosc.Location = new System.Drawing.Point(200, 96);
            this.numericWysokosc.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericWysokosc.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericWysokosc.Name = "numericWysokosc";
            this.numericWysokosc.Size = new System.Drawing.Size(112, 22);
            this.numericWysokosc.TabIndex = 6;
            this.numericWysokosc.Value = new decimal(new int[] { 2, 0, 0, 0 });
            this.numericWysokosc.ValueChanged += new System.EventHandler(this.Przelicz);
            // 
            // labelWynik
            // 
            this.labelWynik.Location = new System.Drawing.Point(12, 128);
            this.labelWynik.Name = "labelWynik";
            this.labelWynik.Size = new System.Drawing.Size(300, 20);
            this.labelWynik.TabIndex = 7;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(116, 158);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(95, 27);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.Text = "buttonOk";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(217, 158);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "buttonCancel";
            // 
            // frmCalc
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 197);
            this.Controls.Add(this.labelOpis);
            this.Controls.Add(this.labelDlugosc);
            this.Controls.Add(this.numericDlugosc);
            this.Controls.Add(this.labelSzerokosc);
            this.Controls.Add(this.numericSzerokosc);
            this.Controls.Add(this.labelWysokosc);
            this.Controls.Add(this.numericWysokosc);
            this.Controls.Add(this.labelWynik);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCalc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmCalc";
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpis;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDlugosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericDlugosc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSzerokosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericSzerokosc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWysokosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericWysokosc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWynik;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
