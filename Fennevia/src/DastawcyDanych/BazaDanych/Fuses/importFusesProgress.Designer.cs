namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    partial class importFusesProgress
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
            this.labelText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelProgress = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonPrzerwij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // labelText
            // 
            this.labelText.Location = new System.Drawing.Point(12, 12);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(360, 20);
            this.labelText.Values.Text = "labelText";
            // 
            // labelProgress
            // 
            this.labelProgress.Location = new System.Drawing.Point(12, 40);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(360, 20);
            this.labelProgress.Values.Text = "labelProgress";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 66);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 20);
            this.progressBar1.TabIndex = 0;
            // 
            // buttonPrzerwij
            // 
            this.buttonPrzerwij.Location = new System.Drawing.Point(242, 96);
            this.buttonPrzerwij.Name = "buttonPrzerwij";
            this.buttonPrzerwij.Size = new System.Drawing.Size(130, 25);
            this.buttonPrzerwij.Values.Text = "buttonPrzerwij";
            this.buttonPrzerwij.Click += new System.EventHandler(this.buttonPrzerwij_Click);
            this.buttonPrzerwij.TabIndex = 1;
            // 
            // importFusesProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 133);
            this.ControlBox = false;
            this.Controls.Add(this.buttonPrzerwij);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.labelText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "importFusesProgress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "importFusesProgress";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelText;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProgress;
        private System.Windows.Forms.ProgressBar progressBar1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrzerwij;
    }
}
