namespace Fennevia.KontrolkiGlowne.importDanych
{
    partial class frmImportFromPEX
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
            this.labelText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(12, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(400, 20);
            this.labelInfo.Values.Text = "";
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 38);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(400, 20);
            this.labelText.Values.Text = "";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 20);
            this.progressBar.Visible = false;
            // 
            // frmImportFromPEX
            // 
            this.ClientSize = new System.Drawing.Size(424, 96);
            this.ControlBox = false;
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmImportFromPEX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmImportFromPEX";
            this.Shown += new System.EventHandler(this.frmImportFromPEX_Shown);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelText;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
