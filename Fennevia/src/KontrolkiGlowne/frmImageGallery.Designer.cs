namespace Fennevia.KontrolkiGlowne
{
    partial class frmImageGallery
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
            this.components = new System.ComponentModel.Container();
            this.imageListMiniatury = new System.Windows.Forms.ImageList(this.components);
            this.listViewObrazy = new System.Windows.Forms.ListView();
            this.labelOpis = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textOpis = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.checkFullScreen = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.buttonDodaj = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonUsun = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEksport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonZamknij = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SuspendLayout();
            // 
            // imageListMiniatury
            // 
            this.imageListMiniatury.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListMiniatury.ImageSize = new System.Drawing.Size(128, 96);
            // 
            // listViewObrazy
            // 
            this.listViewObrazy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewObrazy.HideSelection = false;
            this.listViewObrazy.LargeImageList = this.imageListMiniatury;
            this.listViewObrazy.Location = new System.Drawing.Point(12, 12);
            this.listViewObrazy.MultiSelect = false;
            this.listViewObrazy.Name = "listViewObrazy";
            this.listViewObrazy.Size = new System.Drawing.Size(676, 380);
            this.listViewObrazy.SelectedIndexChanged += new System.EventHandler(this.listViewObrazy_SelectedIndexChanged);
            this.listViewObrazy.TabIndex = 0;
            // 
            // labelOpis
            // 
            this.labelOpis.Location = new System.Drawing.Point(12, 400);
            this.labelOpis.Name = "labelOpis";
            this.labelOpis.Size = new System.Drawing.Size(110, 20);
            this.labelOpis.Values.Text = "labelOpis";
            this.labelOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // textOpis
            // 
            this.textOpis.Location = new System.Drawing.Point(130, 400);
            this.textOpis.Name = "textOpis";
            this.textOpis.Size = new System.Drawing.Size(558, 23);
            this.textOpis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textOpis.Leave += new System.EventHandler(this.textOpis_Leave);
            this.textOpis.TabIndex = 1;
            // 
            // checkFullScreen
            // 
            this.checkFullScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkFullScreen.Location = new System.Drawing.Point(12, 432);
            this.checkFullScreen.Name = "checkFullScreen";
            this.checkFullScreen.Size = new System.Drawing.Size(200, 20);
            this.checkFullScreen.Values.Text = "checkFullScreen";
            this.checkFullScreen.TabIndex = 2;
            // 
            // buttonDodaj
            // 
            this.buttonDodaj.Location = new System.Drawing.Point(12, 463);
            this.buttonDodaj.Name = "buttonDodaj";
            this.buttonDodaj.Size = new System.Drawing.Size(110, 25);
            this.buttonDodaj.Values.Text = "buttonDodaj";
            this.buttonDodaj.Values.Image = Fennevia.Properties.Resources.add_16;
            this.buttonDodaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDodaj.Click += new System.EventHandler(this.buttonDodaj_Click);
            this.buttonDodaj.TabIndex = 3;
            // 
            // buttonUsun
            // 
            this.buttonUsun.Location = new System.Drawing.Point(132, 463);
            this.buttonUsun.Name = "buttonUsun";
            this.buttonUsun.Size = new System.Drawing.Size(110, 25);
            this.buttonUsun.Values.Text = "buttonUsun";
            this.buttonUsun.Values.Image = Fennevia.Properties.Resources.delete_16;
            this.buttonUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonUsun.Click += new System.EventHandler(this.buttonUsun_Click);
            this.buttonUsun.TabIndex = 4;
            // 
            // buttonEksport
            // 
            this.buttonEksport.Location = new System.Drawing.Point(252, 463);
            this.buttonEksport.Name = "buttonEksport";
            this.buttonEksport.Size = new System.Drawing.Size(110, 25);
            this.buttonEksport.Values.Text = "buttonEksport";
            this.buttonEksport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonEksport.Click += new System.EventHandler(this.buttonEksport_Click);
            this.buttonEksport.TabIndex = 5;
            // 
            // buttonZamknij
            // 
            this.buttonZamknij.Location = new System.Drawing.Point(578, 463);
            this.buttonZamknij.Name = "buttonZamknij";
            this.buttonZamknij.Size = new System.Drawing.Size(110, 25);
            this.buttonZamknij.Values.Text = "buttonZamknij";
            this.buttonZamknij.Values.Image = Fennevia.Properties.Resources.close_16;
            this.buttonZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonZamknij.TabIndex = 6;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "png, jpg, bmp|*.png;*.jpg;*.jpeg;*.bmp";
            this.openFileDialog1.Multiselect = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "png|*.png|jpg|*.jpg";
            // 
            // frmImageGallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonZamknij;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.buttonZamknij);
            this.Controls.Add(this.buttonEksport);
            this.Controls.Add(this.buttonUsun);
            this.Controls.Add(this.buttonDodaj);
            this.Controls.Add(this.checkFullScreen);
            this.Controls.Add(this.textOpis);
            this.Controls.Add(this.labelOpis);
            this.Controls.Add(this.listViewObrazy);
            this.MinimizeBox = false;
            this.Name = "frmImageGallery";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmImageGallery";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imageListMiniatury;
        private System.Windows.Forms.ListView listViewObrazy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelOpis;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textOpis;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox checkFullScreen;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDodaj;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonUsun;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEksport;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonZamknij;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
