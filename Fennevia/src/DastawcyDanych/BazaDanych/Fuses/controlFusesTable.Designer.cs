namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    partial class controlFusesTable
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
            this.labelTyp = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonZmienTyp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelFiltr = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textFiltr = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.panelGora = new System.Windows.Forms.Panel();
            this.listBoxFuses = new System.Windows.Forms.ListBox();
            this.listBoxChar = new System.Windows.Forms.ListBox();
            this.listBoxIn = new System.Windows.Forms.ListBox();
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkedListChar = new System.Windows.Forms.CheckedListBox();
            this.buttonZapisz = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonAnuluj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panelEdycja = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // labelTyp
            // 
            this.labelTyp.Location = new System.Drawing.Point(6, 8);
            this.labelTyp.Name = "labelTyp";
            this.labelTyp.Size = new System.Drawing.Size(150, 20);
            this.labelTyp.Values.Text = "labelTyp";
            // 
            // buttonZmienTyp
            // 
            this.buttonZmienTyp.Location = new System.Drawing.Point(160, 5);
            this.buttonZmienTyp.Name = "buttonZmienTyp";
            this.buttonZmienTyp.Size = new System.Drawing.Size(110, 25);
            this.buttonZmienTyp.Values.Text = "buttonZmienTyp";
            this.buttonZmienTyp.Visible = false;
            this.buttonZmienTyp.Click += new System.EventHandler(this.buttonZmienTyp_Click);
            this.buttonZmienTyp.TabIndex = 0;
            // 
            // labelFiltr
            // 
            this.labelFiltr.Location = new System.Drawing.Point(280, 8);
            this.labelFiltr.Name = "labelFiltr";
            this.labelFiltr.Size = new System.Drawing.Size(80, 20);
            this.labelFiltr.Values.Text = "labelFiltr";
            // 
            // textFiltr
            // 
            this.textFiltr.Location = new System.Drawing.Point(365, 5);
            this.textFiltr.Name = "textFiltr";
            this.textFiltr.Size = new System.Drawing.Size(180, 23);
            this.textFiltr.TextChanged += new System.EventHandler(this.textFiltr_TextChanged);
            this.textFiltr.TabIndex = 1;
            // 
            // panelGora
            // 
            this.panelGora.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGora.Name = "panelGora";
            this.panelGora.Size = new System.Drawing.Size(560, 34);
            this.panelGora.Controls.Add(this.labelTyp);
            this.panelGora.Controls.Add(this.buttonZmienTyp);
            this.panelGora.Controls.Add(this.labelFiltr);
            this.panelGora.Controls.Add(this.textFiltr);
            this.panelGora.TabIndex = 2;
            // 
            // listBoxFuses
            // 
            this.listBoxFuses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxFuses.IntegralHeight = false;
            this.listBoxFuses.Name = "listBoxFuses";
            this.listBoxFuses.Size = new System.Drawing.Size(240, 200);
            this.listBoxFuses.SelectedIndexChanged += new System.EventHandler(this.listBoxFuses_SelectedIndexChanged);
            this.listBoxFuses.TabIndex = 3;
            // 
            // listBoxChar
            // 
            this.listBoxChar.Dock = System.Windows.Forms.DockStyle.Right;
            this.listBoxChar.IntegralHeight = false;
            this.listBoxChar.Name = "listBoxChar";
            this.listBoxChar.Size = new System.Drawing.Size(200, 200);
            this.listBoxChar.SelectedIndexChanged += new System.EventHandler(this.listBoxChar_SelectedIndexChanged);
            this.listBoxChar.TabIndex = 4;
            // 
            // listBoxIn
            // 
            this.listBoxIn.Dock = System.Windows.Forms.DockStyle.Right;
            this.listBoxIn.IntegralHeight = false;
            this.listBoxIn.Name = "listBoxIn";
            this.listBoxIn.Size = new System.Drawing.Size(120, 200);
            this.listBoxIn.SelectedIndexChanged += new System.EventHandler(this.listBoxIn_SelectedIndexChanged);
            this.listBoxIn.DoubleClick += new System.EventHandler(this.listBoxIn_DoubleClick);
            this.listBoxIn.TabIndex = 5;
            // 
            // labelNazwa
            // 
            this.labelNazwa.Location = new System.Drawing.Point(6, 8);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(80, 20);
            this.labelNazwa.Values.Text = "labelNazwa";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(90, 5);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(200, 23);
            this.textNazwa.TabIndex = 6;
            // 
            // checkedListChar
            // 
            this.checkedListChar.CheckOnClick = true;
            this.checkedListChar.IntegralHeight = false;
            this.checkedListChar.Location = new System.Drawing.Point(300, 5);
            this.checkedListChar.Name = "checkedListChar";
            this.checkedListChar.Size = new System.Drawing.Size(250, 110);
            this.checkedListChar.TabIndex = 7;
            // 
            // buttonZapisz
            // 
            this.buttonZapisz.Location = new System.Drawing.Point(90, 40);
            this.buttonZapisz.Name = "buttonZapisz";
            this.buttonZapisz.Size = new System.Drawing.Size(95, 25);
            this.buttonZapisz.Values.Text = "buttonZapisz";
            this.buttonZapisz.Values.Image = Fennevia.Properties.Resources.ok_16;
            this.buttonZapisz.Click += new System.EventHandler(this.buttonZapisz_Click);
            this.buttonZapisz.TabIndex = 8;
            // 
            // buttonAnuluj
            // 
            this.buttonAnuluj.Location = new System.Drawing.Point(195, 40);
            this.buttonAnuluj.Name = "buttonAnuluj";
            this.buttonAnuluj.Size = new System.Drawing.Size(95, 25);
            this.buttonAnuluj.Values.Text = "buttonAnuluj";
            this.buttonAnuluj.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonAnuluj.Click += new System.EventHandler(this.buttonAnuluj_Click);
            this.buttonAnuluj.TabIndex = 9;
            // 
            // panelEdycja
            // 
            this.panelEdycja.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEdycja.Name = "panelEdycja";
            this.panelEdycja.Size = new System.Drawing.Size(560, 120);
            this.panelEdycja.Controls.Add(this.labelNazwa);
            this.panelEdycja.Controls.Add(this.textNazwa);
            this.panelEdycja.Controls.Add(this.checkedListChar);
            this.panelEdycja.Controls.Add(this.buttonZapisz);
            this.panelEdycja.Controls.Add(this.buttonAnuluj);
            this.panelEdycja.Visible = false;
            this.panelEdycja.TabIndex = 10;
            // 
            // controlFusesTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBoxFuses);
            this.Controls.Add(this.listBoxChar);
            this.Controls.Add(this.listBoxIn);
            this.Controls.Add(this.panelEdycja);
            this.Controls.Add(this.panelGora);
            this.Name = "controlFusesTable";
            this.Size = new System.Drawing.Size(560, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZmienTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFiltr;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textFiltr;
        private System.Windows.Forms.Panel panelGora;
        private System.Windows.Forms.ListBox listBoxFuses;
        private System.Windows.Forms.ListBox listBoxChar;
        private System.Windows.Forms.ListBox listBoxIn;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNazwa;
        private System.Windows.Forms.CheckedListBox checkedListChar;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZapisz;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAnuluj;
        private System.Windows.Forms.Panel panelEdycja;
    }
}
