partial class frmRegistration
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
        this.labelInfo = new System.Windows.Forms.Label();
        this.labelKey = new System.Windows.Forms.Label();
        this.textBoxKey = new System.Windows.Forms.TextBox();
        this.buttonRegister = new System.Windows.Forms.Button();
        this.buttonClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // labelInfo
        // 
        this.labelInfo.Location = new System.Drawing.Point(12, 12);
        this.labelInfo.Name = "labelInfo";
        this.labelInfo.Size = new System.Drawing.Size(360, 90);
        // 
        // labelKey
        // 
        this.labelKey.AutoSize = true;
        this.labelKey.Location = new System.Drawing.Point(12, 110);
        this.labelKey.Name = "labelKey";
        // 
        // textBoxKey
        // 
        this.textBoxKey.Location = new System.Drawing.Point(12, 130);
        this.textBoxKey.Name = "textBoxKey";
        this.textBoxKey.Size = new System.Drawing.Size(360, 20);
        // 
        // buttonRegister
        // 
        this.buttonRegister.Location = new System.Drawing.Point(216, 160);
        this.buttonRegister.Name = "buttonRegister";
        this.buttonRegister.Size = new System.Drawing.Size(75, 23);
        this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
        // 
        // buttonClose
        // 
        this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.buttonClose.Location = new System.Drawing.Point(297, 160);
        this.buttonClose.Name = "buttonClose";
        this.buttonClose.Size = new System.Drawing.Size(75, 23);
        // 
        // frmRegistration
        // 
        this.AcceptButton = this.buttonRegister;
        this.CancelButton = this.buttonClose;
        this.ClientSize = new System.Drawing.Size(384, 195);
        this.Controls.Add(this.labelInfo);
        this.Controls.Add(this.labelKey);
        this.Controls.Add(this.textBoxKey);
        this.Controls.Add(this.buttonRegister);
        this.Controls.Add(this.buttonClose);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmRegistration";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.Label labelInfo;
    private System.Windows.Forms.Label labelKey;
    private System.Windows.Forms.TextBox textBoxKey;
    private System.Windows.Forms.Button buttonRegister;
    private System.Windows.Forms.Button buttonClose;
}
