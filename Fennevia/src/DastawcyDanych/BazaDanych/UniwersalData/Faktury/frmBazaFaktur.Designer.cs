namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Faktury
{
    partial class frmBazaFaktur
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
            this.labelNabywca = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNabywca = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNumer = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNumer = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelOd = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateOd = new System.Windows.Forms.DateTimePicker();
            this.labelDo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateDo = new System.Windows.Forms.DateTimePicker();
            this.dataGridFaktury = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonUsun = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDrukuj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZamknij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFaktury)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNabywca
            // 
            this.labelNabywca.Location = new System.Drawing.Point(12, 12);
            this.labelNabywca.Name = "labelNabywca";
            this.labelNabywca.Size = new System.Drawing.Size(80, 20);
            this.labelNabywca.Values.Text = "labelNabywca";
            // 
            // textNabywca
            // 
            this.textNabywca.Location = new System.Drawing.Point(95, 10);
            this.textNabywca.Name = "textNabywca";
            this.textNabywca.Size = new System.Drawing.Size(200, 23);
            this.textNabywca.TextChanged += new System.EventHandler(this.Odswiez);
            this.textNabywca.TabIndex = 0;
            // 
            // labelNumer
            // 
            this.labelNumer.Location = new System.Drawing.Point(310, 12);
            this.labelNumer.Name = "labelNumer";
            this.labelNumer.Size = new System.Drawing.Size(80, 20);
            this.labelNumer.Values.Text = "labelNumer";
            // 
            // textNumer
            // 
            this.textNumer.Location = new System.Drawing.Point(395, 10);
            this.textNumer.Name = "textNumer";
            this.textNumer.Size = new System.Drawing.Size(120, 23);
            this.textNumer.TextChanged += new System.EventHandler(this.Odswiez);
            this.textNumer.TabIndex = 1;
            // 
            // labelOd
            // 
            this.labelOd.Location = new System.Drawing.Point(12, 42);
            this.labelOd.Name = "labelOd";
            this.labelOd.Size = new System.Drawing.Size(80, 20);
            this.labelOd.Values.Text = "labelOd";
            // 
            // dateOd
            // 
            this.dateOd.Checked = false;
            this.dateOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateOd.Location = new System.Drawing.Point(95, 42);
            this.dateOd.Name = "dateOd";
            this.dateOd.ShowCheckBox = true;
            this.dateOd.Size = new System.Drawing.Size(130, 20);
            this.dateOd.ValueChanged += new System.EventHandler(this.Odswiez);
            this.dateOd.TabIndex = 2;
            // 
            // labelDo
            // 
            this.labelDo.Location = new System.Drawing.Point(310, 42);
            this.labelDo.Name = "labelDo";
            this.labelDo.Size = new System.Drawing.Size(80, 20);
            this.labelDo.Values.Text = "labelDo";
            // 
            // dateDo
            // 
            this.dateDo.Checked = false;
            this.dateDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateDo.Location = new System.Drawing.Point(395, 42);
            this.dateDo.Name = "dateDo";
            this.dateDo.ShowCheckBox = true;
            this.dateDo.Size = new System.Drawing.Size(130, 20);
            this.dateDo.ValueChanged += new System.EventHandler(this.Odswiez);
            this.dateDo.TabIndex = 3;
            // 
            // dataGridFaktury
            // 
            this.dataGridFaktury.AllowUserToAddRows = false;
            this.dataGridFaktury.AllowUserToDeleteRows = false;
            this.dataGridFaktury.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridFaktury.Location = new System.Drawing.Point(12, 72);
            this.dataGridFaktury.MultiSelect = false;
            this.dataGridFaktury.Name = "dataGridFaktury";
            this.dataGridFaktury.ReadOnly = true;
            this.dataGridFaktury.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridFaktury.Size = new System.Drawing.Size(676, 338);
            this.dataGridFaktury.TabIndex = 4;
            // 
            // buttonUsun
            // 
            this.buttonUsun.Location = new System.Drawing.Point(12, 423);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new System.Drawing.Size(110, 25);
            this.buttonUsun.Values.Text = "buttonUsun";
            this.buttonUsun.Values.Image = Fennevia.Properties.Resources.delete_16;
            this.buttonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUsun.Click += new System.EventHandler(this.buttonUsun_Click);
            this.buttonUsun.TabIndex = 5;
            // 
            // buttonDrukuj
            // 
            this.buttonDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDrukuj.Location = new System.Drawing.Point(128, 423);
            this.buttonDrukuj.Name = "buttonDrukuj";
            this.buttonDrukuj.Size = new System.Drawing.Size(110, 25);
            this.buttonDrukuj.TabIndex = 6;
            this.buttonDrukuj.Values.Text = "buttonDrukuj";
            this.buttonDrukuj.Click += new System.EventHandler(this.buttonDrukuj_Click);
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(578, 423);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(110, 25);
            this.buttonZamknij.Values.Text = "buttonZamknij";
            this.buttonZamknij.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZamknij.TabIndex = 6;
            // 
            // frmBazaFaktur
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZamknij;
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.buttonZamknij);
            this.Controls.Add(this.buttonUsun);
            this.Controls.Add(this.buttonDrukuj);
            this.Controls.Add(this.dataGridFaktury);
            this.Controls.Add(this.dateDo);
            this.Controls.Add(this.labelDo);
            this.Controls.Add(this.dateOd);
            this.Controls.Add(this.labelOd);
            this.Controls.Add(this.textNumer);
            this.Controls.Add(this.labelNumer);
            this.Controls.Add(this.textNabywca);
            this.Controls.Add(this.labelNabywca);
            this.MinimizeBox = false;
            this.Name = "frmBazaFaktur";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmBazaFaktur";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridFaktury)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNabywca;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNabywca;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNumer;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNumer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOd;
        private System.Windows.Forms.DateTimePicker dateOd;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDo;
        private System.Windows.Forms.DateTimePicker dateDo;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridFaktury;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsun;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDrukuj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZamknij;
    }
}
