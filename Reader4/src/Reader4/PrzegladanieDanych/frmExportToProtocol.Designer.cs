namespace Reader4.PrzegladanieDanych
{
    partial class frmExportToProtocol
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
            this.components = new System.ComponentModel.Container();
            this.labelInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.clientPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.checkSetClients = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Tag = "labelInfo";
            this.labelInfo.Values.Text = "labelInfo";
            // 
            // clientPanel
            // 
            this.clientPanel.AutoScroll = true;
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.clientPanel.Name = "clientPanel";
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.buttonCancel);
            this.buttonPanel.Controls.Add(this.buttonOK);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.buttonPanel.Name = "buttonPanel";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOK
            // 
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // frmExportToProtocol
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 360);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.buttonPanel);
            this.Controls.Add(this.labelInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportToProtocol";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private System.Windows.Forms.FlowLayoutPanel clientPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet checkSetClients;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
    }
}
