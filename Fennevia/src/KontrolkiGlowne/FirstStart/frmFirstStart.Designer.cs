namespace Fennevia.KontrolkiGlowne.FirstStart
{
    partial class frmFirstStart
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
            this.labelWelcome = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkBoxImportFromPE4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelWelcome
            // 
            this.labelWelcome.Location = new System.Drawing.Point(12, 12);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(360, 80);
            this.labelWelcome.Tag = "labelWelcome";
            this.labelWelcome.Values.Text = "labelWelcome";
            // 
            // checkBoxImportFromPE4
            // 
            this.checkBoxImportFromPE4.Location = new System.Drawing.Point(12, 100);
            this.checkBoxImportFromPE4.Name = "checkBoxImportFromPE4";
            this.checkBoxImportFromPE4.Size = new System.Drawing.Size(360, 20);
            this.checkBoxImportFromPE4.Tag = "checkBoxImportFromPE4";
            this.checkBoxImportFromPE4.Values.Text = "checkBoxImportFromPE4";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(186, 132);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(90, 25);
            this.buttonOk.Tag = "buttonOk";
            this.buttonOk.Values.Text = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(282, 132);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 25);
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmFirstStart
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 169);
            this.Controls.Add(this.labelWelcome);
            this.Controls.Add(this.checkBoxImportFromPE4);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirstStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWelcome;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxImportFromPE4;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
