#pragma warning disable 1591

namespace Fennevia.KontrolkiGlowne.badania
{
    partial class mainObiectBadania
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainObiectBadania));
			this.AdresBar = new ComponentFactory.Krypton.Toolkit.KryptonBreadCrumb();
			((System.ComponentModel.ISupportInitialize)(this.AdresBar)).BeginInit();
			this.SuspendLayout();
			// 
			// AdresBar
			// 
			this.AdresBar.ControlBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
			this.AdresBar.ControlBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
			this.AdresBar.CrumbButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Standalone;
			this.AdresBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.AdresBar.DropDownNavigation = false;
			this.AdresBar.Location = new System.Drawing.Point(0, 0);
			this.AdresBar.Name = "AdresBar";
			this.AdresBar.RootItem.Image = ((System.Drawing.Image)(resources.GetObject("AdresBar.RootItem.Image")));
			this.AdresBar.RootItem.ShortText = "Root";
			this.AdresBar.SelectedItem = this.AdresBar.RootItem;
			this.AdresBar.Size = new System.Drawing.Size(588, 26);
			this.AdresBar.TabIndex = 0;
			this.AdresBar.SelectedItemChanged += new System.EventHandler(this.AdresBar_SelectedItemChanged);
			// 
			// mainObiectBadania
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.Controls.Add(this.AdresBar);
			this.Name = "mainObiectBadania";
			this.Size = new System.Drawing.Size(588, 595);
			((System.ComponentModel.ISupportInitialize)(this.AdresBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private ComponentFactory.Krypton.Toolkit.KryptonBreadCrumb AdresBar;
	}
}
#pragma warning restore 1591
