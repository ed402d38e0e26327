namespace Fennevia.KontrolkiGlowne
{
    partial class frmMiernikiWyb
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
            this.labelMiernik = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listaMiernikow = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.buttonOk = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelMiernik
            // 
            this.labelMiernik.Location = new System.Drawing.Point(12, 12);
            this.labelMiernik.Name = "labelMiernik";
            this.labelMiernik.Size = new System.Drawing.Size(260, 20);
            this.labelMiernik.Values.Text = "labelMiernik";
            // 
            // listaMiernikow
            // 
            this.listaMiernikow.Location = new System.Drawing.Point(12, 38);
            this.listaMiernikow.Name = "listaMiernikow";
            this.listaMiernikow.Size = new System.Drawing.Size(260, 100);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(76, 148);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(95, 27);
            this.buttonOk.Values.Text = "buttonOk";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(177, 148);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(95, 27);
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmMiernikiWyb
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(284, 187);
            this.Controls.Add(this.labelMiernik);
            this.Controls.Add(this.listaMiernikow);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMiernikiWyb";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMiernikiWyb";
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMiernik;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox listaMiernikow;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOk;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
