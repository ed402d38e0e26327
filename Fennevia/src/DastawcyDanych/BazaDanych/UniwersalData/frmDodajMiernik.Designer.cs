namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmDodajMiernik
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
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMiernik = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupMiernik = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButton1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonButtonCancel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.labelProducent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textProducent = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelSN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textSN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPIN = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textPIN = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataWzorcowania = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateWzorcowania = new System.Windows.Forms.DateTimePicker();
            this.labelSwiadectwo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureSwiadectwo = new System.Windows.Forms.PictureBox();
            this.buttonSwiadectwo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSwiadectwo)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMiernik});
            this.kryptonRibbon1.SelectedTab = this.tabMiernik;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.TabIndex = 0;
            // 
            // tabMiernik
            // 
            this.tabMiernik.Text = "tabMiernik";
            this.tabMiernik.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupMiernik});
            // 
            // groupMiernik
            // 
            this.groupMiernik.TextLine1 = "groupMiernik";
            this.groupMiernik.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbonButton1,
            this.ribbonButtonCancel});
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.TextLine1 = "ribbonButton1";
            this.ribbonButton1.ImageLarge = Fennevia.Properties.Resources.ok_32;
            this.ribbonButton1.Enabled = false;
            this.ribbonButton1.Click += new System.EventHandler(this.ribbonButton1_Click);
            // 
            // ribbonButtonCancel
            // 
            this.ribbonButtonCancel.TextLine1 = "ribbonButtonCancel";
            this.ribbonButtonCancel.ImageLarge = Fennevia.Properties.Resources.close_32;
            this.ribbonButtonCancel.Click += new System.EventHandler(this.ribbonButtonCancel_Click);
            // 
            // labelProducent
            // 
            this.labelProducent.Location = new System.Drawing.Point(12, 140);
            this.labelProducent.Name = "labelProducent";
            this.labelProducent.Size = new System.Drawing.Size(110, 20);
            this.labelProducent.Values.Text = "labelProducent";
            // 
            // textProducent
            // 
            this.textProducent.Location = new System.Drawing.Point(130, 140);
            this.textProducent.Name = "textProducent";
            this.textProducent.Size = new System.Drawing.Size(260, 23);
            this.textProducent.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textProducent.TabIndex = 0;
            // 
            // labelNazwa
            // 
            this.labelNazwa.Location = new System.Drawing.Point(12, 170);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(110, 20);
            this.labelNazwa.Values.Text = "labelNazwa";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(130, 170);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(260, 23);
            this.textNazwa.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textNazwa.TabIndex = 1;
            // 
            // labelSN
            // 
            this.labelSN.Location = new System.Drawing.Point(12, 200);
            this.labelSN.Name = "labelSN";
            this.labelSN.Size = new System.Drawing.Size(110, 20);
            this.labelSN.Values.Text = "labelSN";
            // 
            // textSN
            // 
            this.textSN.Location = new System.Drawing.Point(130, 200);
            this.textSN.Name = "textSN";
            this.textSN.Size = new System.Drawing.Size(260, 23);
            this.textSN.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textSN.TabIndex = 2;
            // 
            // labelPIN
            // 
            this.labelPIN.Location = new System.Drawing.Point(12, 230);
            this.labelPIN.Name = "labelPIN";
            this.labelPIN.Size = new System.Drawing.Size(110, 20);
            this.labelPIN.Values.Text = "labelPIN";
            // 
            // textPIN
            // 
            this.textPIN.Location = new System.Drawing.Point(130, 230);
            this.textPIN.Name = "textPIN";
            this.textPIN.Size = new System.Drawing.Size(260, 23);
            this.textPIN.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textPIN.TabIndex = 3;
            // 
            // labelDataWzorcowania
            // 
            this.labelDataWzorcowania.Location = new System.Drawing.Point(12, 260);
            this.labelDataWzorcowania.Name = "labelDataWzorcowania";
            this.labelDataWzorcowania.Size = new System.Drawing.Size(110, 20);
            this.labelDataWzorcowania.Values.Text = "labelDataWzorcowania";
            // 
            // dateWzorcowania
            // 
            this.dateWzorcowania.Checked = false;
            this.dateWzorcowania.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateWzorcowania.Location = new System.Drawing.Point(130, 260);
            this.dateWzorcowania.Name = "dateWzorcowania";
            this.dateWzorcowania.ShowCheckBox = true;
            this.dateWzorcowania.Size = new System.Drawing.Size(150, 20);
            this.dateWzorcowania.ValueChanged += new System.EventHandler(this.dane_Changed);
            this.dateWzorcowania.TabIndex = 4;
            // 
            // labelSwiadectwo
            // 
            this.labelSwiadectwo.Location = new System.Drawing.Point(12, 290);
            this.labelSwiadectwo.Name = "labelSwiadectwo";
            this.labelSwiadectwo.Size = new System.Drawing.Size(110, 20);
            this.labelSwiadectwo.Values.Text = "labelSwiadectwo";
            // 
            // pictureSwiadectwo
            // 
            this.pictureSwiadectwo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureSwiadectwo.Location = new System.Drawing.Point(130, 290);
            this.pictureSwiadectwo.Name = "pictureSwiadectwo";
            this.pictureSwiadectwo.Size = new System.Drawing.Size(160, 80);
            this.pictureSwiadectwo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // buttonSwiadectwo
            // 
            this.buttonSwiadectwo.Location = new System.Drawing.Point(300, 290);
            this.buttonSwiadectwo.Name = "buttonSwiadectwo";
            this.buttonSwiadectwo.Size = new System.Drawing.Size(90, 25);
            this.buttonSwiadectwo.Values.Text = "buttonSwiadectwo";
            this.buttonSwiadectwo.Click += new System.EventHandler(this.buttonSwiadectwo_Click);
            this.buttonSwiadectwo.TabIndex = 5;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "png, jpg, bmp|*.png;*.jpg;*.jpeg;*.bmp";
            // 
            // frmDodajMiernik
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 390);
            this.Controls.Add(this.kryptonRibbon1);
            this.Controls.Add(this.buttonSwiadectwo);
            this.Controls.Add(this.pictureSwiadectwo);
            this.Controls.Add(this.labelSwiadectwo);
            this.Controls.Add(this.dateWzorcowania);
            this.Controls.Add(this.labelDataWzorcowania);
            this.Controls.Add(this.textPIN);
            this.Controls.Add(this.labelPIN);
            this.Controls.Add(this.textSN);
            this.Controls.Add(this.labelSN);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.labelNazwa);
            this.Controls.Add(this.textProducent);
            this.Controls.Add(this.labelProducent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDodajMiernik";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDodajMiernik";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSwiadectwo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMiernik;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupMiernik;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButton1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProducent;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textProducent;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSN;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textSN;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPIN;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textPIN;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataWzorcowania;
        private System.Windows.Forms.DateTimePicker dateWzorcowania;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSwiadectwo;
        private System.Windows.Forms.PictureBox pictureSwiadectwo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSwiadectwo;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
