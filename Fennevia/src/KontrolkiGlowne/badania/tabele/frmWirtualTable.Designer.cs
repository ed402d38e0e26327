namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    partial class frmWirtualTable
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCount;
        private tableWirtual tabela;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;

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
            this.labelCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabela = new Fennevia.KontrolkiGlowne.badania.tabele.tableWirtual();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCount
            // 
            this.labelCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCount.Name = "labelCount";
            this.labelCount.Values.Text = "%1%";
            // 
            // tabela
            // 
            this.tabela.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabela.Name = "tabela";
            // 
            // panelButtons
            // 
            this.panelButtons.AutoSize = true;
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Name = "panelButtons";
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Values.Text = "buttonCancel";
            // 
            // frmWirtualTable
            // 
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(700, 180);
            this.Controls.Add(this.tabela);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.panelButtons);
            this.MinimizeBox = false;
            this.Name = "frmWirtualTable";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
