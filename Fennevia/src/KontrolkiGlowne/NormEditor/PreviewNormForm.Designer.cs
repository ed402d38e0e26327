namespace Fennevia.KontrolkiGlowne.NormEditor
{
    partial class PreviewNormForm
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
            this.listBoxNormy = new System.Windows.Forms.ListBox();
            this.dataGridWartosci = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonZamknij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWartosci)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxNormy
            // 
            this.listBoxNormy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.listBoxNormy.IntegralHeight = false;
            this.listBoxNormy.Location = new System.Drawing.Point(12, 12);
            this.listBoxNormy.Name = "listBoxNormy";
            this.listBoxNormy.Size = new System.Drawing.Size(200, 418);
            this.listBoxNormy.SelectedIndexChanged += new System.EventHandler(this.listBoxNormy_SelectedIndexChanged);
            this.listBoxNormy.TabIndex = 0;
            // 
            // dataGridWartosci
            // 
            this.dataGridWartosci.AllowUserToAddRows = false;
            this.dataGridWartosci.AllowUserToDeleteRows = false;
            this.dataGridWartosci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridWartosci.Location = new System.Drawing.Point(222, 12);
            this.dataGridWartosci.MultiSelect = false;
            this.dataGridWartosci.Name = "dataGridWartosci";
            this.dataGridWartosci.ReadOnly = true;
            this.dataGridWartosci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridWartosci.Size = new System.Drawing.Size(526, 418);
            this.dataGridWartosci.TabIndex = 1;
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(638, 443);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(110, 25);
            this.buttonZamknij.Values.Text = "buttonZamknij";
            this.buttonZamknij.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZamknij.TabIndex = 2;
            // 
            // PreviewNormForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZamknij;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.buttonZamknij);
            this.Controls.Add(this.dataGridWartosci);
            this.Controls.Add(this.listBoxNormy);
            this.MinimizeBox = false;
            this.Name = "PreviewNormForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PreviewNormForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWartosci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox listBoxNormy;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridWartosci;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZamknij;
    }
}
