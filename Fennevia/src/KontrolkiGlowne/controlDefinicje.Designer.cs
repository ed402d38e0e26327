namespace Fennevia.KontrolkiGlowne
{
    partial class controlDefinicje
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelTytulProtokolu = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxTytulProtokolu = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelmanualProtocolNumber = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxmanualProtocolNumber = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDataPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataKolejnychPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDataKolejnychPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWlasciciel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxWlasciciel = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelObiekt = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxObiekt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPrzyczynaPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPrzyczynaPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelPogoda = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxPogoda = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelInspektor = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxInspektor = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelOpisPrac = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOpisPrac = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelOrzeczenie = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxOrzeczenie = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUwagiDoOrzeczenia = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUwagiDoOrzeczenia = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelUwagiGlobalne = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxUwagiGlobalne = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkBoxInstalacja1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxInstalacja2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxInstalacja3 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.checkBoxInstalacja4 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.labelMierniki = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gridMierniki = new System.Windows.Forms.DataGridView();
            this.panelMierniki = new System.Windows.Forms.FlowLayoutPanel();
            this.comboMierniki = new System.Windows.Forms.ComboBox();
            this.buttonAddMiernik = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDeleteMiernik = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelInstalatorzy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.gridInstalatorzy = new System.Windows.Forms.DataGridView();
            this.panelInstalatorzy = new System.Windows.Forms.FlowLayoutPanel();
            this.comboInstalatorzy = new System.Windows.Forms.ComboBox();
            this.buttonAddInstalator = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDeleteInstalator = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Controls.Add(this.labelTytulProtokolu, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxTytulProtokolu, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelmanualProtocolNumber, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.textBoxmanualProtocolNumber, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelDataPomiarow, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.textBoxDataPomiarow, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.labelDataKolejnychPomiarow, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.textBoxDataKolejnychPomiarow, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.labelWlasciciel, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.textBoxWlasciciel, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.labelObiekt, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.textBoxObiekt, 1, 5);
            this.tableLayoutPanel.Controls.Add(this.labelPrzyczynaPomiarow, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.textBoxPrzyczynaPomiarow, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.labelPogoda, 0, 7);
            this.tableLayoutPanel.Controls.Add(this.textBoxPogoda, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.labelInspektor, 0, 8);
            this.tableLayoutPanel.Controls.Add(this.textBoxInspektor, 1, 8);
            this.tableLayoutPanel.Controls.Add(this.labelOpisPrac, 0, 9);
            this.tableLayoutPanel.Controls.Add(this.textBoxOpisPrac, 1, 9);
            this.tableLayoutPanel.Controls.Add(this.labelOrzeczenie, 0, 10);
            this.tableLayoutPanel.Controls.Add(this.textBoxOrzeczenie, 1, 10);
            this.tableLayoutPanel.Controls.Add(this.labelUwagiDoOrzeczenia, 0, 11);
            this.tableLayoutPanel.Controls.Add(this.textBoxUwagiDoOrzeczenia, 1, 11);
            this.tableLayoutPanel.Controls.Add(this.labelUwagiGlobalne, 0, 12);
            this.tableLayoutPanel.Controls.Add(this.textBoxUwagiGlobalne, 1, 12);
            this.tableLayoutPanel.Controls.Add(this.checkBoxInstalacja1, 1, 13);
            this.tableLayoutPanel.Controls.Add(this.checkBoxInstalacja2, 1, 14);
            this.tableLayoutPanel.Controls.Add(this.checkBoxInstalacja3, 1, 15);
            this.tableLayoutPanel.Controls.Add(this.checkBoxInstalacja4, 1, 16);
            this.tableLayoutPanel.Controls.Add(this.labelMierniki, 0, 17);
            this.tableLayoutPanel.Controls.Add(this.gridMierniki, 1, 17);
            this.tableLayoutPanel.Controls.Add(this.panelMierniki, 1, 18);
            this.tableLayoutPanel.Controls.Add(this.labelInstalatorzy, 0, 19);
            this.tableLayoutPanel.Controls.Add(this.gridInstalatorzy, 1, 19);
            this.tableLayoutPanel.Controls.Add(this.panelInstalatorzy, 1, 20);
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 21;
            // 
            // labelTytulProtokolu
            // 
            this.labelTytulProtokolu.Name = "labelTytulProtokolu";
            this.labelTytulProtokolu.Text = "labelTytulProtokolu";
            // 
            // textBoxTytulProtokolu
            // 
            this.textBoxTytulProtokolu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxTytulProtokolu.Name = "textBoxTytulProtokolu";
            this.textBoxTytulProtokolu.Tag = "TytulProtokolu";
            this.textBoxTytulProtokolu.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelmanualProtocolNumber
            // 
            this.labelmanualProtocolNumber.Name = "labelmanualProtocolNumber";
            this.labelmanualProtocolNumber.Text = "labelmanualProtocolNumber";
            // 
            // textBoxmanualProtocolNumber
            // 
            this.textBoxmanualProtocolNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxmanualProtocolNumber.Name = "textBoxmanualProtocolNumber";
            this.textBoxmanualProtocolNumber.Tag = "manualProtocolNumber";
            this.textBoxmanualProtocolNumber.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelDataPomiarow
            // 
            this.labelDataPomiarow.Name = "labelDataPomiarow";
            this.labelDataPomiarow.Text = "labelDataPomiarow";
            // 
            // textBoxDataPomiarow
            // 
            this.textBoxDataPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDataPomiarow.Name = "textBoxDataPomiarow";
            this.textBoxDataPomiarow.Tag = "DataPomiarow";
            this.textBoxDataPomiarow.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelDataKolejnychPomiarow
            // 
            this.labelDataKolejnychPomiarow.Name = "labelDataKolejnychPomiarow";
            this.labelDataKolejnychPomiarow.Text = "labelDataKolejnychPomiarow";
            // 
            // textBoxDataKolejnychPomiarow
            // 
            this.textBoxDataKolejnychPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDataKolejnychPomiarow.Name = "textBoxDataKolejnychPomiarow";
            this.textBoxDataKolejnychPomiarow.Tag = "DataKolejnychPomiarow";
            this.textBoxDataKolejnychPomiarow.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelWlasciciel
            // 
            this.labelWlasciciel.Name = "labelWlasciciel";
            this.labelWlasciciel.Text = "labelWlasciciel";
            // 
            // textBoxWlasciciel
            // 
            this.textBoxWlasciciel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWlasciciel.Name = "textBoxWlasciciel";
            this.textBoxWlasciciel.Tag = "Wlasciciel";
            this.textBoxWlasciciel.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelObiekt
            // 
            this.labelObiekt.Name = "labelObiekt";
            this.labelObiekt.Text = "labelObiekt";
            // 
            // textBoxObiekt
            // 
            this.textBoxObiekt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxObiekt.Name = "textBoxObiekt";
            this.textBoxObiekt.Tag = "Obiekt";
            this.textBoxObiekt.Multiline = true;
            this.textBoxObiekt.Size = new System.Drawing.Size(300, 60);
            this.textBoxObiekt.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelPrzyczynaPomiarow
            // 
            this.labelPrzyczynaPomiarow.Name = "labelPrzyczynaPomiarow";
            this.labelPrzyczynaPomiarow.Text = "labelPrzyczynaPomiarow";
            // 
            // textBoxPrzyczynaPomiarow
            // 
            this.textBoxPrzyczynaPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPrzyczynaPomiarow.Name = "textBoxPrzyczynaPomiarow";
            this.textBoxPrzyczynaPomiarow.Tag = "PrzyczynaPomiarow";
            this.textBoxPrzyczynaPomiarow.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelPogoda
            // 
            this.labelPogoda.Name = "labelPogoda";
            this.labelPogoda.Text = "labelPogoda";
            // 
            // textBoxPogoda
            // 
            this.textBoxPogoda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPogoda.Name = "textBoxPogoda";
            this.textBoxPogoda.Tag = "Pogoda";
            this.textBoxPogoda.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelInspektor
            // 
            this.labelInspektor.Name = "labelInspektor";
            this.labelInspektor.Text = "labelInspektor";
            // 
            // textBoxInspektor
            // 
            this.textBoxInspektor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInspektor.Name = "textBoxInspektor";
            this.textBoxInspektor.Tag = "Inspektor";
            this.textBoxInspektor.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelOpisPrac
            // 
            this.labelOpisPrac.Name = "labelOpisPrac";
            this.labelOpisPrac.Text = "labelOpisPrac";
            // 
            // textBoxOpisPrac
            // 
            this.textBoxOpisPrac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOpisPrac.Name = "textBoxOpisPrac";
            this.textBoxOpisPrac.Tag = "OpisPrac";
            this.textBoxOpisPrac.Multiline = true;
            this.textBoxOpisPrac.Size = new System.Drawing.Size(300, 60);
            this.textBoxOpisPrac.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelOrzeczenie
            // 
            this.labelOrzeczenie.Name = "labelOrzeczenie";
            this.labelOrzeczenie.Text = "labelOrzeczenie";
            // 
            // textBoxOrzeczenie
            // 
            this.textBoxOrzeczenie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxOrzeczenie.Name = "textBoxOrzeczenie";
            this.textBoxOrzeczenie.Tag = "Orzeczenie";
            this.textBoxOrzeczenie.Multiline = true;
            this.textBoxOrzeczenie.Size = new System.Drawing.Size(300, 60);
            this.textBoxOrzeczenie.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelUwagiDoOrzeczenia
            // 
            this.labelUwagiDoOrzeczenia.Name = "labelUwagiDoOrzeczenia";
            this.labelUwagiDoOrzeczenia.Text = "labelUwagiDoOrzeczenia";
            // 
            // textBoxUwagiDoOrzeczenia
            // 
            this.textBoxUwagiDoOrzeczenia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUwagiDoOrzeczenia.Name = "textBoxUwagiDoOrzeczenia";
            this.textBoxUwagiDoOrzeczenia.Tag = "UwagiDoOrzeczenia";
            this.textBoxUwagiDoOrzeczenia.Multiline = true;
            this.textBoxUwagiDoOrzeczenia.Size = new System.Drawing.Size(300, 60);
            this.textBoxUwagiDoOrzeczenia.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelUwagiGlobalne
            // 
            this.labelUwagiGlobalne.Name = "labelUwagiGlobalne";
            this.labelUwagiGlobalne.Text = "labelUwagiGlobalne";
            // 
            // textBoxUwagiGlobalne
            // 
            this.textBoxUwagiGlobalne.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUwagiGlobalne.Name = "textBoxUwagiGlobalne";
            this.textBoxUwagiGlobalne.Tag = "UwagiGlobalne";
            this.textBoxUwagiGlobalne.Multiline = true;
            this.textBoxUwagiGlobalne.Size = new System.Drawing.Size(300, 60);
            this.textBoxUwagiGlobalne.TextChanged += new System.EventHandler(this.pole_Changed);
            // 
            // checkBoxInstalacja1
            // 
            this.checkBoxInstalacja1.Name = "checkBoxInstalacja1";
            this.checkBoxInstalacja1.Tag = "Instalacja1";
            this.checkBoxInstalacja1.Text = "checkBoxInstalacja1";
            this.checkBoxInstalacja1.CheckedChanged += new System.EventHandler(this.pole_Changed);
            // 
            // checkBoxInstalacja2
            // 
            this.checkBoxInstalacja2.Name = "checkBoxInstalacja2";
            this.checkBoxInstalacja2.Tag = "Instalacja2";
            this.checkBoxInstalacja2.Text = "checkBoxInstalacja2";
            this.checkBoxInstalacja2.CheckedChanged += new System.EventHandler(this.pole_Changed);
            // 
            // checkBoxInstalacja3
            // 
            this.checkBoxInstalacja3.Name = "checkBoxInstalacja3";
            this.checkBoxInstalacja3.Tag = "Instalacja3";
            this.checkBoxInstalacja3.Text = "checkBoxInstalacja3";
            this.checkBoxInstalacja3.CheckedChanged += new System.EventHandler(this.pole_Changed);
            // 
            // checkBoxInstalacja4
            // 
            this.checkBoxInstalacja4.Name = "checkBoxInstalacja4";
            this.checkBoxInstalacja4.Tag = "Instalacja4";
            this.checkBoxInstalacja4.Text = "checkBoxInstalacja4";
            this.checkBoxInstalacja4.CheckedChanged += new System.EventHandler(this.pole_Changed);
            // 
            // labelMierniki
            // 
            this.labelMierniki.Name = "labelMierniki";
            this.labelMierniki.Text = "labelMierniki";
            // 
            // gridMierniki
            // 
            this.gridMierniki.AllowUserToAddRows = false;
            this.gridMierniki.AllowUserToDeleteRows = false;
            this.gridMierniki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMierniki.Name = "gridMierniki";
            this.gridMierniki.ReadOnly = true;
            this.gridMierniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMierniki.Size = new System.Drawing.Size(300, 100);
            // 
            // panelMierniki
            // 
            this.panelMierniki.Controls.AddRange(new System.Windows.Forms.Control[] { this.comboMierniki, this.buttonAddMiernik, this.buttonDeleteMiernik });
            this.panelMierniki.AutoSize = true;
            this.panelMierniki.Name = "panelMierniki";
            // 
            // comboMierniki
            // 
            this.comboMierniki.DisplayMember = "MIE_Nazwa";
            this.comboMierniki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMierniki.Name = "comboMierniki";
            this.comboMierniki.Size = new System.Drawing.Size(250, 21);
            this.comboMierniki.ValueMember = "MIEk_1_ID";
            // 
            // buttonAddMiernik
            // 
            this.buttonAddMiernik.Name = "buttonAddMiernik";
            this.buttonAddMiernik.Text = "buttonAddMiernik";
            this.buttonAddMiernik.Click += new System.EventHandler(this.buttonAddMiernik_Click);
            // 
            // buttonDeleteMiernik
            // 
            this.buttonDeleteMiernik.Name = "buttonDeleteMiernik";
            this.buttonDeleteMiernik.Text = "buttonDeleteMiernik";
            this.buttonDeleteMiernik.Click += new System.EventHandler(this.buttonDeleteMiernik_Click);
            // 
            // labelInstalatorzy
            // 
            this.labelInstalatorzy.Name = "labelInstalatorzy";
            this.labelInstalatorzy.Text = "labelInstalatorzy";
            // 
            // gridInstalatorzy
            // 
            this.gridInstalatorzy.AllowUserToAddRows = false;
            this.gridInstalatorzy.AllowUserToDeleteRows = false;
            this.gridInstalatorzy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInstalatorzy.Name = "gridInstalatorzy";
            this.gridInstalatorzy.ReadOnly = true;
            this.gridInstalatorzy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridInstalatorzy.Size = new System.Drawing.Size(300, 100);
            // 
            // panelInstalatorzy
            // 
            this.panelInstalatorzy.Controls.AddRange(new System.Windows.Forms.Control[] { this.comboInstalatorzy, this.buttonAddInstalator, this.buttonDeleteInstalator });
            this.panelInstalatorzy.AutoSize = true;
            this.panelInstalatorzy.Name = "panelInstalatorzy";
            // 
            // comboInstalatorzy
            // 
            this.comboInstalatorzy.DisplayMember = "OSO_Nazwisko";
            this.comboInstalatorzy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboInstalatorzy.Name = "comboInstalatorzy";
            this.comboInstalatorzy.Size = new System.Drawing.Size(250, 21);
            this.comboInstalatorzy.ValueMember = "OSOk_1_ID";
            // 
            // buttonAddInstalator
            // 
            this.buttonAddInstalator.Name = "buttonAddInstalator";
            this.buttonAddInstalator.Text = "buttonAddInstalator";
            this.buttonAddInstalator.Click += new System.EventHandler(this.buttonAddInstalator_Click);
            // 
            // buttonDeleteInstalator
            // 
            this.buttonDeleteInstalator.Name = "buttonDeleteInstalator";
            this.buttonDeleteInstalator.Text = "buttonDeleteInstalator";
            this.buttonDeleteInstalator.Click += new System.EventHandler(this.buttonDeleteInstalator_Click);
            // 
            // controlDefinicje
            // 
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "controlDefinicje";
            this.Size = new System.Drawing.Size(600, 700);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTytulProtokolu;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxTytulProtokolu;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelmanualProtocolNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxmanualProtocolNumber;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDataPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataKolejnychPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDataKolejnychPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWlasciciel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWlasciciel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelObiekt;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxObiekt;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPrzyczynaPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPrzyczynaPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPogoda;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxPogoda;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInspektor;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxInspektor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpisPrac;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOpisPrac;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOrzeczenie;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxOrzeczenie;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUwagiDoOrzeczenia;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUwagiDoOrzeczenia;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelUwagiGlobalne;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxUwagiGlobalne;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja2;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja3;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkBoxInstalacja4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMierniki;
        private System.Windows.Forms.DataGridView gridMierniki;
        private System.Windows.Forms.FlowLayoutPanel panelMierniki;
        private System.Windows.Forms.ComboBox comboMierniki;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddMiernik;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteMiernik;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelInstalatorzy;
        private System.Windows.Forms.DataGridView gridInstalatorzy;
        private System.Windows.Forms.FlowLayoutPanel panelInstalatorzy;
        private System.Windows.Forms.ComboBox comboInstalatorzy;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddInstalator;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDeleteInstalator;
    }
}
