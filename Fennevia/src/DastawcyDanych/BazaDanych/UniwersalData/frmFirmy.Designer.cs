namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmFirmy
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
            this.dataGridFirmy = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.labelSzukajMiejsca = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textSzukajMiejsca = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.dataGridMiejsca = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonZamknij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDodajFirme = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdytujFirme = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunFirme = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDodajMiejsce = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdytujMiejsce = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsunMiejsce = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFirmy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMiejsca)).BeginInit();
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
            // dataGridFirmy
            // 
            this.dataGridFirmy.AllowUserToAddRows = false;
            this.dataGridFirmy.AllowUserToDeleteRows = false;
            this.dataGridFirmy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridFirmy.Location = new System.Drawing.Point(12, 40);
            this.dataGridFirmy.MultiSelect = false;
            this.dataGridFirmy.Name = "dataGridFirmy";
            this.dataGridFirmy.ReadOnly = true;
            this.dataGridFirmy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridFirmy.Size = new System.Drawing.Size(736, 230);
            this.dataGridFirmy.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridFirmy_DataBindingComplete);
            this.dataGridFirmy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.buttonEdytujFirme_Click);
            this.dataGridFirmy.CurrentCellChanged += new System.EventHandler(this.dataGridFirmy_CurrentCellChanged);
            this.dataGridFirmy.TabIndex = 1;
            // 
            // labelSzukajMiejsca
            // 
            this.labelSzukajMiejsca.Location = new System.Drawing.Point(12, 282);
            this.labelSzukajMiejsca.Name = "labelSzukajMiejsca";
            this.labelSzukajMiejsca.Size = new System.Drawing.Size(110, 20);
            this.labelSzukajMiejsca.Values.Text = "labelSzukajMiejsca";
            // 
            // textSzukajMiejsca
            // 
            this.textSzukajMiejsca.Location = new System.Drawing.Point(130, 280);
            this.textSzukajMiejsca.Name = "textSzukajMiejsca";
            this.textSzukajMiejsca.Size = new System.Drawing.Size(250, 23);
            this.textSzukajMiejsca.TextChanged += new System.EventHandler(this.dataGridFirmy_CurrentCellChanged);
            this.textSzukajMiejsca.TabIndex = 2;
            // 
            // dataGridMiejsca
            // 
            this.dataGridMiejsca.AllowUserToAddRows = false;
            this.dataGridMiejsca.AllowUserToDeleteRows = false;
            this.dataGridMiejsca.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridMiejsca.Location = new System.Drawing.Point(12, 310);
            this.dataGridMiejsca.MultiSelect = false;
            this.dataGridMiejsca.Name = "dataGridMiejsca";
            this.dataGridMiejsca.ReadOnly = true;
            this.dataGridMiejsca.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMiejsca.Size = new System.Drawing.Size(736, 200);
            this.dataGridMiejsca.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridMiejsca_DataBindingComplete);
            this.dataGridMiejsca.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.buttonEdytujMiejsce_Click);
            this.dataGridMiejsca.TabIndex = 3;
            // 
            // buttonDodajFirme
            // 
            this.buttonDodajFirme.Location = new System.Drawing.Point(398, 9);
            this.buttonDodajFirme.Name = "buttonDodajFirme";
            this.buttonDodajFirme.Size = new System.Drawing.Size(110, 25);
            this.buttonDodajFirme.Values.Text = "buttonDodajFirme";
            this.buttonDodajFirme.Values.Image = Fennevia.Properties.Resources.add_16;
            this.buttonDodajFirme.Click += new System.EventHandler(this.buttonDodajFirme_Click);
            // 
            // buttonEdytujFirme
            // 
            this.buttonEdytujFirme.Location = new System.Drawing.Point(518, 9);
            this.buttonEdytujFirme.Name = "buttonEdytujFirme";
            this.buttonEdytujFirme.Size = new System.Drawing.Size(110, 25);
            this.buttonEdytujFirme.Values.Text = "buttonEdytujFirme";
            this.buttonEdytujFirme.Values.Image = Fennevia.Properties.Resources.edit_16;
            this.buttonEdytujFirme.Click += new System.EventHandler(this.buttonEdytujFirme_Click);
            // 
            // buttonUsunFirme
            // 
            this.buttonUsunFirme.Location = new System.Drawing.Point(638, 9);
            this.buttonUsunFirme.Name = "buttonUsunFirme";
            this.buttonUsunFirme.Size = new System.Drawing.Size(110, 25);
            this.buttonUsunFirme.Values.Text = "buttonUsunFirme";
            this.buttonUsunFirme.Values.Image = Fennevia.Properties.Resources.delete_16;
            this.buttonUsunFirme.Click += new System.EventHandler(this.buttonUsunFirme_Click);
            // 
            // buttonDodajMiejsce
            // 
            this.buttonDodajMiejsce.Location = new System.Drawing.Point(398, 279);
            this.buttonDodajMiejsce.Name = "buttonDodajMiejsce";
            this.buttonDodajMiejsce.Size = new System.Drawing.Size(110, 25);
            this.buttonDodajMiejsce.Values.Text = "buttonDodajMiejsce";
            this.buttonDodajMiejsce.Values.Image = Fennevia.Properties.Resources.add_16;
            this.buttonDodajMiejsce.Click += new System.EventHandler(this.buttonDodajMiejsce_Click);
            // 
            // buttonEdytujMiejsce
            // 
            this.buttonEdytujMiejsce.Location = new System.Drawing.Point(518, 279);
            this.buttonEdytujMiejsce.Name = "buttonEdytujMiejsce";
            this.buttonEdytujMiejsce.Size = new System.Drawing.Size(110, 25);
            this.buttonEdytujMiejsce.Values.Text = "buttonEdytujMiejsce";
            this.buttonEdytujMiejsce.Values.Image = Fennevia.Properties.Resources.edit_16;
            this.buttonEdytujMiejsce.Click += new System.EventHandler(this.buttonEdytujMiejsce_Click);
            // 
            // buttonUsunMiejsce
            // 
            this.buttonUsunMiejsce.Location = new System.Drawing.Point(638, 279);
            this.buttonUsunMiejsce.Name = "buttonUsunMiejsce";
            this.buttonUsunMiejsce.Size = new System.Drawing.Size(110, 25);
            this.buttonUsunMiejsce.Values.Text = "buttonUsunMiejsce";
            this.buttonUsunMiejsce.Values.Image = Fennevia.Properties.Resources.delete_16;
            this.buttonUsunMiejsce.Click += new System.EventHandler(this.buttonUsunMiejsce_Click);
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(638, 523);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(110, 25);
            this.buttonZamknij.Values.Text = "buttonZamknij";
            this.buttonZamknij.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZamknij.TabIndex = 4;
            // 
            // frmFirmy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZamknij;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.buttonZamknij);
            this.Controls.Add(this.buttonDodajFirme);
            this.Controls.Add(this.buttonEdytujFirme);
            this.Controls.Add(this.buttonUsunFirme);
            this.Controls.Add(this.buttonDodajMiejsce);
            this.Controls.Add(this.buttonEdytujMiejsce);
            this.Controls.Add(this.buttonUsunMiejsce);
            this.Controls.Add(this.dataGridMiejsca);
            this.Controls.Add(this.textSzukajMiejsca);
            this.Controls.Add(this.labelSzukajMiejsca);
            this.Controls.Add(this.dataGridFirmy);
            this.Controls.Add(this.textSzukaj);
            this.Controls.Add(this.labelSzukaj);
            this.MinimizeBox = false;
            this.Name = "frmFirmy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmFirmy";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFirmy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMiejsca)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSzukaj;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textSzukaj;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridFirmy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSzukajMiejsca;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textSzukajMiejsca;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridMiejsca;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZamknij;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajFirme;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdytujFirme;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunFirme;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajMiejsce;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdytujMiejsce;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsunMiejsce;
    }
}
