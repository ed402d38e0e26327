namespace Fennevia.DastawcyDanych.BazaDanych.LangData.PunktyPomiarowe
{
    partial class frmEditPunktPomiarowy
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
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelNazwa
            // 
            this.labelNazwa.Location = new System.Drawing.Point(12, 14);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(80, 20);
            this.labelNazwa.Values.Text = "labelNazwa";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(100, 12);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(260, 23);
            this.textNazwa.TextChanged += new System.EventHandler(this.textNazwa_TextChanged);
            this.textNazwa.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(170, 50);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 25);
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Values.Image = Fennevia.Properties.Resources.ok_16;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.TabIndex = 1;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(270, 50);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 25);
            this.buttonCancel.Values.Text = "buttonCancel";
            this.buttonCancel.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.TabIndex = 2;
            // 
            // frmEditPunktPomiarowy
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(372, 87);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.labelNazwa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEditPunktPomiarowy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmEditPunktPomiarowy";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
