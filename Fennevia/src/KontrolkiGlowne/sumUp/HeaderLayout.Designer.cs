namespace Fennevia.KontrolkiGlowne.sumUp
{
    partial class HeaderLayout
    {
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Label labelArea1;
        private System.Windows.Forms.Label labelArea2;
        private System.Windows.Forms.Label labelArea3;

        private void InitializeComponent()
        {
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelArea1 = new System.Windows.Forms.Label();
            this.labelArea2 = new System.Windows.Forms.Label();
            this.labelArea3 = new System.Windows.Forms.Label();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.Controls.Add(this.labelArea1);
            this.flowLayoutPanel.Controls.Add(this.labelArea2);
            this.flowLayoutPanel.Controls.Add(this.labelArea3);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // labelArea1, labelArea2, labelArea3
            // 
            this.labelArea1.AutoSize = true;
            this.labelArea1.Name = "labelArea1";
            this.labelArea1.Visible = false;
            this.labelArea2.AutoSize = true;
            this.labelArea2.Name = "labelArea2";
            this.labelArea2.Visible = false;
            this.labelArea3.AutoSize = true;
            this.labelArea3.Name = "labelArea3";
            this.labelArea3.Visible = false;
            // 
            // HeaderLayout
            // 
            this.AutoSize = true;
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "HeaderLayout";
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
