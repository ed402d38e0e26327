namespace Fennevia.Pomocnicze
{
    partial class frmWaitToEndProcess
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWaitToEndProcess));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.labelWait = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonEndWait = new ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton();
            this.timerdetectProces = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Silver;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.AutoSize = true;
            this.kryptonPanel.Controls.Add(this.labelWait);
            this.kryptonPanel.Controls.Add(this.buttonEndWait);
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Padding = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.kryptonPanel.Size = new System.Drawing.Size(299, 120);
            this.kryptonPanel.TabIndex = 0;
            // 
            // labelWait
            // 
            this.labelWait.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWait.Location = new System.Drawing.Point(10, 10);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(279, 76);
            this.labelWait.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.labelWait.TabIndex = 3;
            this.labelWait.Tag = "labelWait";
            this.labelWait.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelWait.Values.Image")));
            this.labelWait.Values.Text = "labelWait";
            // 
            // buttonEndWait
            // 
            this.buttonEndWait.AutoSize = true;
            this.buttonEndWait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonEndWait.IgnoreAltF4 = false;
            this.buttonEndWait.Location = new System.Drawing.Point(10, 86);
            this.buttonEndWait.Name = "buttonEndWait";
            this.buttonEndWait.Size = new System.Drawing.Size(279, 24);
            this.buttonEndWait.TabIndex = 2;
            this.buttonEndWait.Tag = "buttonEndWait";
            this.buttonEndWait.Values.Text = "buttonEndWait";
            this.buttonEndWait.Click += new System.EventHandler(this.buttonEndWait_Click);
            // 
            // timerdetectProces
            // 
            this.timerdetectProces.Interval = 500;
            this.timerdetectProces.Tick += new System.EventHandler(this.timerdetectProces_Tick);
            // 
            // frmWaitToEndProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(299, 120);
            this.ControlBox = false;
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmWaitToEndProcess";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmWaitToEndProcess";
            this.Shown += new System.EventHandler(this.frmWaitToEndProcess_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.kryptonPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWait;
        private ComponentFactory.Krypton.Toolkit.VisualTaskDialog.MessageButton buttonEndWait;
        private System.Windows.Forms.Timer timerdetectProces;
    }
}
