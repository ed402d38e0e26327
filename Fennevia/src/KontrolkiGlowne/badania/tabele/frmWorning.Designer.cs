namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    partial class frmWorning
    {
        private System.ComponentModel.IContainer components = null;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWorning;
        private System.Windows.Forms.FlowLayoutPanel panelTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonNone;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonOmitted;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton radioButtonNegative;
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
            this.textBoxWorning = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.panelTyp = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonNone = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonOmitted = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.radioButtonNegative = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelTyp.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxWorning
            // 
            this.textBoxWorning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWorning.Multiline = true;
            this.textBoxWorning.Name = "textBoxWorning";
            // 
            // panelTyp
            // 
            this.panelTyp.AutoSize = true;
            this.panelTyp.Controls.Add(this.radioButtonNone);
            this.panelTyp.Controls.Add(this.radioButtonOmitted);
            this.panelTyp.Controls.Add(this.radioButtonNegative);
            this.panelTyp.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTyp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelTyp.Name = "panelTyp";
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Values.Text = "radioButtonNone";
            this.radioButtonOmitted.Name = "radioButtonOmitted";
            this.radioButtonOmitted.Values.Text = "radioButtonOmitted";
            this.radioButtonNegative.Name = "radioButtonNegative";
            this.radioButtonNegative.Values.Text = "radioButtonNegative";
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
            // frmWorning
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.textBoxWorning);
            this.Controls.Add(this.panelTyp);
            this.Controls.Add(this.panelButtons);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWorning";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelTyp.ResumeLayout(false);
            this.panelTyp.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
