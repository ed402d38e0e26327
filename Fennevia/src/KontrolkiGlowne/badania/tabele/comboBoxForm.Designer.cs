namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    partial class comboBoxForm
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
            this.listBoxWartosci = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBoxWartosci
            // 
            this.listBoxWartosci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxWartosci.IntegralHeight = false;
            this.listBoxWartosci.Name = "listBoxWartosci";
            this.listBoxWartosci.DoubleClick += new System.EventHandler(this.listBoxWartosci_DoubleClick);
            this.listBoxWartosci.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxWartosci_KeyDown);
            this.listBoxWartosci.TabIndex = 0;
            // 
            // comboBoxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 180);
            this.Controls.Add(this.listBoxWartosci);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "comboBoxForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "comboBoxForm";
            this.Deactivate += new System.EventHandler(this.comboBoxForm_Deactivate);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBoxWartosci;
    }
}
