namespace Reader4.SendStructure
{
    partial class controlSelecClientItem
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
            this.slotPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // labelToDo
            // 
            this.labelToDo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelToDo.Name = "labelToDo";
            this.labelToDo.Tag = "labelToDo";
            this.labelToDo.Values.Text = "labelToDo";
            // 
            // slotPanel
            // 
            this.slotPanel.AutoScroll = true;
            this.slotPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slotPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.slotPanel.Name = "slotPanel";
            // 
            // controlSelecClientItem
            // 
            this.Controls.Add(this.slotPanel);
            this.Controls.Add(this.labelToDo);
            this.Name = "controlSelecClientItem";
            this.Size = new System.Drawing.Size(665, 424);
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelToDo;
        private System.Windows.Forms.FlowLayoutPanel slotPanel;
    }
}
