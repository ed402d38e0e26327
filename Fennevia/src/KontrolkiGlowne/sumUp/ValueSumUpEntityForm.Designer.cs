namespace Fennevia.KontrolkiGlowne.sumUp
{
    partial class ValueSumUpEntityForm
    {
        protected System.Windows.Forms.TextBox textBoxValue;

        private void InitializeComponent()
        {
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBoxValue
            // 
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ReadOnly = true;
            this.textBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ValueSumUpEntityForm
            // 
            this.Controls.Add(this.textBoxValue);
            this.textBoxValue.BringToFront();
            this.Name = "ValueSumUpEntityForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
