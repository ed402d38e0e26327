namespace Fennevia.KontrolkiGlowne.importDanych
{
    partial class frmImportDataFromPE4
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
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listaElementow = new System.Windows.Forms.CheckedListBox();
            this.buttonImport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(300, 20);
            this.labelInfo.Tag = "labelInfo";
            this.labelInfo.Values.Text = "labelInfo";
            // 
            // listaElementow
            // 
            this.listaElementow.CheckOnClick = true;
            this.listaElementow.Location = new System.Drawing.Point(12, 38);
            this.listaElementow.Name = "listaElementow";
            this.listaElementow.Size = new System.Drawing.Size(300, 124);
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(132, 172);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(90, 25);
            this.buttonImport.Tag = "buttonImport";
            this.buttonImport.Values.Text = "buttonImport";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(222, 172);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 25);
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmImportDataFromPE4
            // 
            this.AcceptButton = this.buttonImport;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(324, 209);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.listaElementow);
            this.Controls.Add(this.buttonImport);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImportDataFromPE4";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmImportDataFromPE4";
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private System.Windows.Forms.CheckedListBox listaElementow;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonImport;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
