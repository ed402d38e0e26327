namespace Fennevia.KontrolkiGlowne
{
    partial class LastOpenFileInfo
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
            this.buttonOpen = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.TabIndex = 0;
            // 
            // buttonOpen
            // 
            this.buttonOpen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonOpen.Name = "buttonOpen";
            this.buttonOpen.Size = new System.Drawing.Size(300, 30);
            this.buttonOpen.TabIndex = 1;
            this.buttonOpen.Text = "buttonOpen";
            this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
            // 
            // LastOpenFileInfo
            // 
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.buttonOpen);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "LastOpenFileInfo";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpen;
    }
}
