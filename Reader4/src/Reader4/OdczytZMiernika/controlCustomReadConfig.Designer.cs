namespace Reader4.OdczytZMiernika
{
    partial class controlCustomReadConfig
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
            this.labelToDo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.areaPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonRead = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelToDo
            // 
            this.labelToDo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelToDo.Name = "labelToDo";
            this.labelToDo.Tag = "labelToDo";
            this.labelToDo.Values.Text = "labelToDo";
            // 
            // areaPanel
            // 
            this.areaPanel.AutoScroll = true;
            this.areaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.areaPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.areaPanel.Name = "areaPanel";
            // 
            // buttonRead
            // 
            this.buttonRead.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Tag = "buttonRead";
            this.buttonRead.Values.Text = "buttonRead";
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // controlCustomReadConfig
            // 
            this.Controls.Add(this.areaPanel);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.labelToDo);
            this.Name = "controlCustomReadConfig";
            this.Size = new System.Drawing.Size(665, 506);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelToDo;
        private System.Windows.Forms.FlowLayoutPanel areaPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonRead;
    }
}
