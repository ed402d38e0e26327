namespace Fennevia.KontrolkiGlowne.NormEditor
{
    partial class EditNormForm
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
            this.labelNazwa = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textNazwa = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelTypy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listBoxTypy = new System.Windows.Forms.ListBox();
            this.textNowyTyp = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonDodajTyp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelPodtypy = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.listBoxPodtypy = new System.Windows.Forms.ListBox();
            this.textNowyPodtyp = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonDodajPodtyp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelWartosci = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dataGridWartosci = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZamknij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWartosci)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNazwa
            // 
            this.labelNazwa.Location = new System.Drawing.Point(12, 14);
            this.labelNazwa.Name = "labelNazwa";
            this.labelNazwa.Size = new System.Drawing.Size(110, 20);
            this.labelNazwa.Values.Text = "labelNazwa";
            // 
            // textNazwa
            // 
            this.textNazwa.Location = new System.Drawing.Point(130, 12);
            this.textNazwa.Name = "textNazwa";
            this.textNazwa.Size = new System.Drawing.Size(400, 23);
            this.textNazwa.TabIndex = 0;
            // 
            // labelTypy
            // 
            this.labelTypy.Location = new System.Drawing.Point(12, 45);
            this.labelTypy.Name = "labelTypy";
            this.labelTypy.Size = new System.Drawing.Size(200, 20);
            this.labelTypy.Values.Text = "labelTypy";
            // 
            // listBoxTypy
            // 
            this.listBoxTypy.IntegralHeight = false;
            this.listBoxTypy.Location = new System.Drawing.Point(12, 68);
            this.listBoxTypy.Name = "listBoxTypy";
            this.listBoxTypy.Size = new System.Drawing.Size(200, 347);
            this.listBoxTypy.SelectedIndexChanged += new System.EventHandler(this.listBoxTypy_SelectedIndexChanged);
            this.listBoxTypy.TabIndex = 1;
            // 
            // textNowyTyp
            // 
            this.textNowyTyp.Location = new System.Drawing.Point(12, 423);
            this.textNowyTyp.Name = "textNowyTyp";
            this.textNowyTyp.Size = new System.Drawing.Size(200, 23);
            this.textNowyTyp.TabIndex = 2;
            // 
            // buttonDodajTyp
            // 
            this.buttonDodajTyp.Location = new System.Drawing.Point(12, 453);
            this.buttonDodajTyp.Name = "buttonDodajTyp";
            this.buttonDodajTyp.Size = new System.Drawing.Size(200, 25);
            this.buttonDodajTyp.Values.Text = "buttonDodajTyp";
            this.buttonDodajTyp.Values.Image = Fennevia.Properties.Resources.add_16;
            this.buttonDodajTyp.Click += new System.EventHandler(this.buttonDodajTyp_Click);
            this.buttonDodajTyp.TabIndex = 3;
            // 
            // labelPodtypy
            // 
            this.labelPodtypy.Location = new System.Drawing.Point(222, 45);
            this.labelPodtypy.Name = "labelPodtypy";
            this.labelPodtypy.Size = new System.Drawing.Size(200, 20);
            this.labelPodtypy.Values.Text = "labelPodtypy";
            // 
            // listBoxPodtypy
            // 
            this.listBoxPodtypy.IntegralHeight = false;
            this.listBoxPodtypy.Location = new System.Drawing.Point(222, 68);
            this.listBoxPodtypy.Name = "listBoxPodtypy";
            this.listBoxPodtypy.Size = new System.Drawing.Size(200, 347);
            this.listBoxPodtypy.SelectedIndexChanged += new System.EventHandler(this.listBoxPodtypy_SelectedIndexChanged);
            this.listBoxPodtypy.TabIndex = 4;
            // 
            // textNowyPodtyp
            // 
            this.textNowyPodtyp.Location = new System.Drawing.Point(222, 423);
            this.textNowyPodtyp.Name = "textNowyPodtyp";
            this.textNowyPodtyp.Size = new System.Drawing.Size(200, 23);
            this.textNowyPodtyp.TabIndex = 5;
            // 
            // buttonDodajPodtyp
            // 
            this.buttonDodajPodtyp.Location = new System.Drawing.Point(222, 453);
            this.buttonDodajPodtyp.Name = "buttonDodajPodtyp";
            this.buttonDodajPodtyp.Size = new System.Drawing.Size(200, 25);
            this.buttonDodajPodtyp.Values.Text = "buttonDodajPodtyp";
            this.buttonDodajPodtyp.Values.Image = Fennevia.Properties.Resources.add_16;
            this.buttonDodajPodtyp.Click += new System.EventHandler(this.buttonDodajPodtyp_Click);
            this.buttonDodajPodtyp.TabIndex = 6;
            // 
            // labelWartosci
            // 
            this.labelWartosci.Location = new System.Drawing.Point(432, 45);
            this.labelWartosci.Name = "labelWartosci";
            this.labelWartosci.Size = new System.Drawing.Size(200, 20);
            this.labelWartosci.Values.Text = "labelWartosci";
            // 
            // dataGridWartosci
            // 
            this.dataGridWartosci.AllowUserToAddRows = false;
            this.dataGridWartosci.AllowUserToDeleteRows = true;
            this.dataGridWartosci.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridWartosci.Location = new System.Drawing.Point(432, 68);
            this.dataGridWartosci.MultiSelect = false;
            this.dataGridWartosci.Name = "dataGridWartosci";
            this.dataGridWartosci.ReadOnly = false;
            this.dataGridWartosci.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.RowHeaderSelect;
            this.dataGridWartosci.Size = new System.Drawing.Size(376, 407);
            this.dataGridWartosci.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridWartosci_DataBindingComplete);
            this.dataGridWartosci.TabIndex = 7;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(578, 483);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(110, 25);
            this.buttonOK.Values.Text = "buttonOK";
            this.buttonOK.Values.Image = Fennevia.Properties.Resources.ok_16;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            this.buttonOK.TabIndex = 8;
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(698, 483);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(110, 25);
            this.buttonZamknij.Values.Text = "buttonZamknij";
            this.buttonZamknij.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZamknij.TabIndex = 9;
            // 
            // EditNormForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZamknij;
            this.ClientSize = new System.Drawing.Size(820, 520);
            this.Controls.Add(this.buttonZamknij);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridWartosci);
            this.Controls.Add(this.labelWartosci);
            this.Controls.Add(this.buttonDodajPodtyp);
            this.Controls.Add(this.textNowyPodtyp);
            this.Controls.Add(this.listBoxPodtypy);
            this.Controls.Add(this.labelPodtypy);
            this.Controls.Add(this.buttonDodajTyp);
            this.Controls.Add(this.textNowyTyp);
            this.Controls.Add(this.listBoxTypy);
            this.Controls.Add(this.labelTypy);
            this.Controls.Add(this.textNazwa);
            this.Controls.Add(this.labelNazwa);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditNormForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EditNormForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridWartosci)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNazwa;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelTypy;
        private System.Windows.Forms.ListBox listBoxTypy;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNowyTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajTyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPodtypy;
        private System.Windows.Forms.ListBox listBoxPodtypy;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textNowyPodtyp;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodajPodtyp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWartosci;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridWartosci;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZamknij;
    }
}
