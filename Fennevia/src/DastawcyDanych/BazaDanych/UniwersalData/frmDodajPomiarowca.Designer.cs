namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    partial class frmDodajPomiarowca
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
            this.tabPomiarowiec = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupPomiarowiec = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.ribbonButtonOK = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.ribbonButtonCancel = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.labelImie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textImie = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNazwisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNrUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNrUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textStanowisko = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelAdres = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textAdres = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataUprawnien = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dateUprawnien = new System.Windows.Forms.DateTimePicker();
            this.labelPodpis = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.picturePodpis = new System.Windows.Forms.PictureBox();
            this.buttonPodpis = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelSkan = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pictureSkan = new System.Windows.Forms.PictureBox();
            this.buttonSkan = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePodpis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSkan)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonRibbon1
            // 
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Hidden;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabPomiarowiec});
            this.kryptonRibbon1.SelectedTab = this.tabPomiarowiec;
            this.kryptonRibbon1.ShowMinimizeButton = false;
            this.kryptonRibbon1.TabIndex = 0;
            // 
            // tabPomiarowiec
            // 
            this.tabPomiarowiec.Text = "tabPomiarowiec";
            this.tabPomiarowiec.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupPomiarowiec});
            // 
            // groupPomiarowiec
            // 
            this.groupPomiarowiec.TextLine1 = "groupPomiarowiec";
            this.groupPomiarowiec.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            // 
            // kryptonRibbonGroupTriple1
            // 
            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.ribbonButtonOK,
            this.ribbonButtonCancel});
            // 
            // ribbonButtonOK
            // 
            this.ribbonButtonOK.TextLine1 = "ribbonButtonOK";
            this.ribbonButtonOK.ImageLarge = Fennevia.Properties.Resources.ok_32;
            this.ribbonButtonOK.Enabled = false;
            this.ribbonButtonOK.Click += new System.EventHandler(this.ribbonButtonOK_Click);
            // 
            // ribbonButtonCancel
            // 
            this.ribbonButtonCancel.TextLine1 = "ribbonButtonCancel";
            this.ribbonButtonCancel.ImageLarge = Fennevia.Properties.Resources.close_32;
            this.ribbonButtonCancel.Click += new System.EventHandler(this.ribbonButtonCancel_Click);
            // 
            // labelImie
            // 
            this.labelImie.Location = new System.Drawing.Point(12, 140);
            this.labelImie.Name = "labelImie";
            this.labelImie.Size = new System.Drawing.Size(110, 20);
            this.labelImie.Values.Text = "labelImie";
            // 
            // textImie
            // 
            this.textImie.Location = new System.Drawing.Point(130, 140);
            this.textImie.Name = "textImie";
            this.textImie.Size = new System.Drawing.Size(260, 23);
            this.textImie.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textImie.TabIndex = 0;
            // 
            // labelNazwisko
            // 
            this.labelNazwisko.Location = new System.Drawing.Point(12, 170);
            this.labelNazwisko.Name = "labelNazwisko";
            this.labelNazwisko.Size = new System.Drawing.Size(110, 20);
            this.labelNazwisko.Values.Text = "labelNazwisko";
            // 
            // textNazwisko
            // 
            this.textNazwisko.Location = new System.Drawing.Point(130, 170);
            this.textNazwisko.Name = "textNazwisko";
            this.textNazwisko.Size = new System.Drawing.Size(260, 23);
            this.textNazwisko.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textNazwisko.TabIndex = 1;
            // 
            // labelNrUprawnien
            // 
            this.labelNrUprawnien.Location = new System.Drawing.Point(12, 200);
            this.labelNrUprawnien.Name = "labelNrUprawnien";
            this.labelNrUprawnien.Size = new System.Drawing.Size(110, 20);
            this.labelNrUprawnien.Values.Text = "labelNrUprawnien";
            // 
            // textNrUprawnien
            // 
            this.textNrUprawnien.Location = new System.Drawing.Point(130, 200);
            this.textNrUprawnien.Name = "textNrUprawnien";
            this.textNrUprawnien.Size = new System.Drawing.Size(260, 23);
            this.textNrUprawnien.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textNrUprawnien.TabIndex = 2;
            // 
            // labelStanowisko
            // 
            this.labelStanowisko.Location = new System.Drawing.Point(12, 230);
            this.labelStanowisko.Name = "labelStanowisko";
            this.labelStanowisko.Size = new System.Drawing.Size(110, 20);
            this.labelStanowisko.Values.Text = "labelStanowisko";
            // 
            // textStanowisko
            // 
            this.textStanowisko.Location = new System.Drawing.Point(130, 230);
            this.textStanowisko.Name = "textStanowisko";
            this.textStanowisko.Size = new System.Drawing.Size(260, 23);
            this.textStanowisko.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textStanowisko.TabIndex = 3;
            // 
            // labelAdres
            // 
            this.labelAdres.Location = new System.Drawing.Point(12, 260);
            this.labelAdres.Name = "labelAdres";
            this.labelAdres.Size = new System.Drawing.Size(110, 20);
            this.labelAdres.Values.Text = "labelAdres";
            // 
            // textAdres
            // 
            this.textAdres.Location = new System.Drawing.Point(130, 260);
            this.textAdres.Name = "textAdres";
            this.textAdres.Size = new System.Drawing.Size(260, 23);
            this.textAdres.TextChanged += new System.EventHandler(this.dane_Changed);
            this.textAdres.TabIndex = 4;
            // 
            // labelDataUprawnien
            // 
            this.labelDataUprawnien.Location = new System.Drawing.Point(12, 290);
            this.labelDataUprawnien.Name = "labelDataUprawnien";
            this.labelDataUprawnien.Size = new System.Drawing.Size(110, 20);
            this.labelDataUprawnien.Values.Text = "labelDataUprawnien";
            // 
            // dateUprawnien
            // 
            this.dateUprawnien.Checked = false;
            this.dateUprawnien.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateUprawnien.Location = new System.Drawing.Point(130, 290);
            this.dateUprawnien.Name = "dateUprawnien";
            this.dateUprawnien.ShowCheckBox = true;
            this.dateUprawnien.Size = new System.Drawing.Size(150, 20);
            this.dateUprawnien.ValueChanged += new System.EventHandler(this.dane_Changed);
            this.dateUprawnien.TabIndex = 5;
            // 
            // labelPodpis
            // 
            this.labelPodpis.Location = new System.Drawing.Point(12, 320);
            this.labelPodpis.Name = "labelPodpis";
            this.labelPodpis.Size = new System.Drawing.Size(110, 20);
            this.labelPodpis.Values.Text = "labelPodpis";
            // 
            // picturePodpis
            // 
            this.picturePodpis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picturePodpis.Location = new System.Drawing.Point(130, 320);
            this.picturePodpis.Name = "picturePodpis";
            this.picturePodpis.Size = new System.Drawing.Size(160, 80);
            this.picturePodpis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // buttonPodpis
            // 
            this.buttonPodpis.Location = new System.Drawing.Point(300, 320);
            this.buttonPodpis.Name = "buttonPodpis";
            this.buttonPodpis.Size = new System.Drawing.Size(90, 25);
            this.buttonPodpis.Values.Text = "buttonPodpis";
            this.buttonPodpis.Click += new System.EventHandler(this.buttonPodpis_Click);
            this.buttonPodpis.TabIndex = 6;
            // 
            // labelSkan
            // 
            this.labelSkan.Location = new System.Drawing.Point(12, 410);
            this.labelSkan.Name = "labelSkan";
            this.labelSkan.Size = new System.Drawing.Size(110, 20);
            this.labelSkan.Values.Text = "labelSkan";
            // 
            // pictureSkan
            // 
            this.pictureSkan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureSkan.Location = new System.Drawing.Point(130, 410);
            this.pictureSkan.Name = "pictureSkan";
            this.pictureSkan.Size = new System.Drawing.Size(160, 80);
            this.pictureSkan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // buttonSkan
            // 
            this.buttonSkan.Location = new System.Drawing.Point(300, 410);
            this.buttonSkan.Name = "buttonSkan";
            this.buttonSkan.Size = new System.Drawing.Size(90, 25);
            this.buttonSkan.Values.Text = "buttonSkan";
            this.buttonSkan.Click += new System.EventHandler(this.buttonSkan_Click);
            this.buttonSkan.TabIndex = 7;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "png, jpg, bmp|*.png;*.jpg;*.jpeg;*.bmp";
            // 
            // frmDodajPomiarowca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 510);
            this.Controls.Add(this.kryptonRibbon1);
            this.Controls.Add(this.buttonSkan);
            this.Controls.Add(this.pictureSkan);
            this.Controls.Add(this.labelSkan);
            this.Controls.Add(this.buttonPodpis);
            this.Controls.Add(this.picturePodpis);
            this.Controls.Add(this.labelPodpis);
            this.Controls.Add(this.dateUprawnien);
            this.Controls.Add(this.labelDataUprawnien);
            this.Controls.Add(this.textAdres);
            this.Controls.Add(this.labelAdres);
            this.Controls.Add(this.textStanowisko);
            this.Controls.Add(this.labelStanowisko);
            this.Controls.Add(this.textNrUprawnien);
            this.Controls.Add(this.labelNrUprawnien);
            this.Controls.Add(this.textNazwisko);
            this.Controls.Add(this.labelNazwisko);
            this.Controls.Add(this.textImie);
            this.Controls.Add(this.labelImie);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDodajPomiarowca";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDodajPomiarowca";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePodpis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureSkan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabPomiarowiec;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupPomiarowiec;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonOK;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton ribbonButtonCancel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelImie;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textImie;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwisko;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNazwisko;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNrUprawnien;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNrUprawnien;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelStanowisko;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textStanowisko;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelAdres;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textAdres;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataUprawnien;
        private System.Windows.Forms.DateTimePicker dateUprawnien;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPodpis;
        private System.Windows.Forms.PictureBox picturePodpis;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPodpis;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSkan;
        private System.Windows.Forms.PictureBox pictureSkan;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonSkan;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
