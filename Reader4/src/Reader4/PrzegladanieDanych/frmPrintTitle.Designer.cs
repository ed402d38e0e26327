namespace Reader4.PrzegladanieDanych
{
    partial class frmPrintTitle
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
            this.labelTitle = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTitle = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelObiect = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxObiect = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWykonawca = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxWykonawca = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Location = new System.Drawing.Point(12, 12);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(360, 20);
            this.labelTitle.Tag = "labelTitle";
            this.labelTitle.Values.Text = "labelTitle";
            // 
            // textBoxTitle
            // 
            this.textBoxTitle.Location = new System.Drawing.Point(12, 34);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(360, 20);
            // 
            // labelObiect
            // 
            this.labelObiect.Location = new System.Drawing.Point(12, 62);
            this.labelObiect.Name = "labelObiect";
            this.labelObiect.Size = new System.Drawing.Size(360, 20);
            this.labelObiect.Tag = "labelObiect";
            this.labelObiect.Values.Text = "labelObiect";
            // 
            // textBoxObiect
            // 
            this.textBoxObiect.Location = new System.Drawing.Point(12, 84);
            this.textBoxObiect.Multiline = true;
            this.textBoxObiect.Name = "textBoxObiect";
            this.textBoxObiect.Size = new System.Drawing.Size(360, 60);
            // 
            // labelWykonawca
            // 
            this.labelWykonawca.Location = new System.Drawing.Point(12, 152);
            this.labelWykonawca.Name = "labelWykonawca";
            this.labelWykonawca.Size = new System.Drawing.Size(360, 20);
            this.labelWykonawca.Tag = "labelWykonawca";
            this.labelWykonawca.Values.Text = "labelWykonawca";
            // 
            // textBoxWykonawca
            // 
            this.textBoxWykonawca.Location = new System.Drawing.Point(12, 174);
            this.textBoxWykonawca.Name = "textBoxWykonawca";
            this.textBoxWykonawca.Size = new System.Drawing.Size(360, 20);
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(192, 206);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(86, 25);
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(286, 206);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 25);
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // frmPrintTitle
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 243);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.labelObiect);
            this.Controls.Add(this.textBoxObiect);
            this.Controls.Add(this.labelWykonawca);
            this.Controls.Add(this.textBoxWykonawca);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintTitle";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTitle;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelObiect;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxObiect;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWykonawca;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWykonawca;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
