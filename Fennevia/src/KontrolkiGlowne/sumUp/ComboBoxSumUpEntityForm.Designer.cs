namespace Fennevia.KontrolkiGlowne.sumUp
{
    partial class ComboBoxSumUpEntityForm
    {
        protected System.Windows.Forms.ComboBox comboBoxChoice;

        private void InitializeComponent()
        {
            this.comboBoxChoice = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboBoxChoice
            // 
            this.comboBoxChoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxChoice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChoice.Name = "comboBoxChoice";
            this.comboBoxChoice.SelectionChangeCommitted += new System.EventHandler(this.comboBoxChoice_SelectionChangeCommitted);
            // 
            // ComboBoxSumUpEntityForm
            // 
            this.textBoxValue.Visible = false;
            this.Controls.Add(this.comboBoxChoice);
            this.comboBoxChoice.BringToFront();
            this.Name = "ComboBoxSumUpEntityForm";
            this.ResumeLayout(false);
        }
    }
}
