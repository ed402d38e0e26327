namespace Fennevia.KontrolkiGlowne.sumUp
{
    partial class SumUpForm
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // SumUpForm
            // 
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "SumUpForm";
            this.Size = new System.Drawing.Size(260, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
