namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmMierniki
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
            this.labelSzukaj = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textSzukaj = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.dataGridMierniki = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonDodaj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdytuj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsun = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZamknij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMierniki)).BeginInit();
            this.SuspendLayout();
            // 
            // labelSzukaj
            // 
            this.labelSzukaj.Location = new System.Drawing.Point(12, 12);
            this.labelSzukaj.Name = "labelSzukaj";
            this.labelSzukaj.Size = new System.Drawing.Size(110, 20);
            this.labelSzukaj.Values.Text = "labelSzukaj";
            // 
            // textSzukaj
            // 
            this.textSzukaj.Location = new System.Drawing.Point(130, 10);
            this.textSzukaj.Name = "textSzukaj";
            this.textSzukaj.Size = new System.Drawing.Size(250, 23);
            this.textSzukaj.TextChanged += new System.EventHandler(this.textSzukaj_TextChanged);
            this.textSzukaj.TabIndex = 0;
            // 
            // dataGridMierniki
            // 
            this.dataGridMierniki.AllowUserToAddRows = false;
            this.dataGridMierniki.AllowUserToDeleteRows = false;
            this.dataGridMierniki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridMierniki.Location = new System.Drawing.Point(12, 40);
            this.dataGridMierniki.MultiSelect = false;
            this.dataGridMierniki.Name = "dataGridMierniki";
            this.dataGridMierniki.ReadOnly = true;
            this.dataGridMierniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMierniki.Size = new System.Drawing.Size(616, 330);
            this.dataGridMierniki.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridMierniki_DataBindingComplete);
            this.dataGridMierniki.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.buttonEdytuj_Click);
            this.dataGridMierniki.TabIndex = 1;
            // 
            // buttonDodaj
            // 
            this.buttonDodaj.Location = new System.Drawing.Point(12, 383);
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Size = new System.Drawing.Size(110, 25);
            this.buttonDodaj.Values.Text = "buttonDodaj";
            this.buttonDodaj.Values.Image = Fennevia.Properties.Resources.add_16;
            this.buttonDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            this.buttonDodaj.TabIndex = 2;
            // 
            // buttonEdytuj
            // 
            this.buttonEdytuj.Location = new System.Drawing.Point(132, 383);
            this.buttonEdytuj.Name = "buttonEdytuj";
            this.buttonEdytuj.Size = new System.Drawing.Size(110, 25);
            this.buttonEdytuj.Values.Text = "buttonEdytuj";
            this.buttonEdytuj.Values.Image = Fennevia.Properties.Resources.edit_16;
            this.buttonEdytuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEdytuj.Click += new System.EventHandler(this.buttonEdytuj_Click);
            this.buttonEdytuj.TabIndex = 3;
            // 
            // buttonUsun
            // 
            this.buttonUsun.Location = new System.Drawing.Point(252, 383);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new System.Drawing.Size(110, 25);
            this.buttonUsun.Values.Text = "buttonUsun";
            this.buttonUsun.Values.Image = Fennevia.Properties.Resources.delete_16;
            this.buttonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUsun.Click += new System.EventHandler(this.buttonUsun_Click);
            this.buttonUsun.TabIndex = 4;
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(518, 383);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(110, 25);
            this.buttonZamknij.Values.Text = "buttonZamknij";
            this.buttonZamknij.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZamknij.TabIndex = 5;
            // 
            // frmMierniki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZamknij;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.buttonZamknij);
            this.Controls.Add(this.buttonUsun);
            this.Controls.Add(this.buttonEdytuj);
            this.Controls.Add(this.buttonDodaj);
            this.Controls.Add(this.dataGridMierniki);
            this.Controls.Add(this.textSzukaj);
            this.Controls.Add(this.labelSzukaj);
            this.MinimizeBox = false;
            this.Name = "frmMierniki";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmMierniki";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMierniki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSzukaj;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textSzukaj;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridMierniki;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodaj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdytuj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsun;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZamknij;
    }
}
