namespace Fennevia.KontrolkiGlowne.sumUp
{
    partial class SumUpEntityForm
    {
        protected System.Windows.Forms.Label labelName;

        private void InitializeComponent()
        {
            this.labelName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(150, 24);
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SumUpEntityForm
            // 
            this.Controls.Add(this.labelName);
            this.Name = "SumUpEntityForm";
            this.Size = new System.Drawing.Size(260, 24);
            this.ResumeLayout(false);
        }
    }
}
