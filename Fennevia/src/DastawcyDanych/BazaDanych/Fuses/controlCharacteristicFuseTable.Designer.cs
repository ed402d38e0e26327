namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    partial class controlCharacteristicFuseTable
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
            this.dataGridWartosci = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWartosci)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridWartosci
            // 
            this.dataGridWartosci.AllowUserToAddRows = false;
            this.dataGridWartosci.AllowUserToDeleteRows = false;
            this.dataGridWartosci.Location = new System.Drawing.Point(0, 0);
            this.dataGridWartosci.MultiSelect = false;
            this.dataGridWartosci.Name = "dataGridWartosci";
            this.dataGridWartosci.ReadOnly = false;
            this.dataGridWartosci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridWartosci.Size = new System.Drawing.Size(560, 300);
            this.dataGridWartosci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridWartosci.TabIndex = 0;
            // 
            // controlCharacteristicFuseTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridWartosci);
            this.Name = "controlCharacteristicFuseTable";
            this.Size = new System.Drawing.Size(560, 300);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWartosci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridWartosci;
    }
}
