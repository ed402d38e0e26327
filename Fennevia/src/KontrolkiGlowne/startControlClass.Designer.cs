namespace Fennevia.KontrolkiGlowne
{
    partial class startControlClass
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(startControlClass));
            this.kryptonGroup5 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonBRIRODOR = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonTelbetor = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonRegister = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonHelp = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelProducent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonPomiarowcy = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonObiekty = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonMierniki = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonPunktyPomiarowe = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonFusesBase = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonAktyPrawne = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonFaktury = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonKontrolki = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonHarmonogram = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonNorms = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelBazaDanych = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonGroup3 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonNew = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonOpenProtocol = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonReadFromMeter = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelProtocolFunction = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.navigatorPliki = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5.Panel)).BeginInit();
            this.kryptonGroup5.Panel.SuspendLayout();
            this.kryptonGroup5.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4.Panel)).BeginInit();
            this.kryptonGroup4.Panel.SuspendLayout();
            this.kryptonGroup4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3.Panel)).BeginInit();
            this.kryptonGroup3.Panel.SuspendLayout();
            this.kryptonGroup3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPliki)).BeginInit();
            this.navigatorPliki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroup5
            // 
            this.kryptonGroup5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup5.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonNavigatorMini;
            this.kryptonGroup5.Location = new System.Drawing.Point(3, 272);
            this.kryptonGroup5.Name = "kryptonGroup5";
            // 
            // kryptonGroup5.Panel
            // 
            this.kryptonGroup5.Panel.Controls.Add(this.flowLayoutPanel3);
            this.kryptonGroup5.Size = new System.Drawing.Size(303, 247);
            this.kryptonGroup5.TabIndex = 11;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.flowLayoutPanel3.Controls.Add(this.buttonBRIRODOR);
            this.flowLayoutPanel3.Controls.Add(this.buttonTelbetor);
            this.flowLayoutPanel3.Controls.Add(this.buttonRegister);
            this.flowLayoutPanel3.Controls.Add(this.buttonHelp);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(5, 4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(637, 234);
            this.flowLayoutPanel3.TabIndex = 8;
            // 
            // buttonBRIRODOR
            // 
            this.buttonBRIRODOR.AutoSize = true;
            this.buttonBRIRODOR.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonBRIRODOR.Location = new System.Drawing.Point(3, 3);
            this.buttonBRIRODOR.Name = "buttonBRIRODOR";
            this.buttonBRIRODOR.Size = new System.Drawing.Size(76, 49);
            this.buttonBRIRODOR.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonBRIRODOR.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonBRIRODOR.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonBRIRODOR.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonBRIRODOR.TabIndex = 1;
            this.buttonBRIRODOR.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonBRIRODOR.Values.Image")));
            this.buttonBRIRODOR.Values.Text = "buttonBRIRODOR";
            this.buttonBRIRODOR.Click += new System.EventHandler(this.buttonBRIRODOR_Click);
            // 
            // buttonTelbetor
            // 
            this.buttonTelbetor.AutoSize = true;
            this.buttonTelbetor.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonTelbetor.Location = new System.Drawing.Point(85, 3);
            this.buttonTelbetor.Name = "buttonTelbetor";
            this.buttonTelbetor.Size = new System.Drawing.Size(78, 49);
            this.buttonTelbetor.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonTelbetor.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonTelbetor.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonTelbetor.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonTelbetor.TabIndex = 2;
            this.buttonTelbetor.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonTelbetor.Values.Image")));
            this.buttonTelbetor.Values.Text = "buttonTelbetor";
            this.buttonTelbetor.Click += new System.EventHandler(this.buttonTelbetor_Click);
            // 
            // buttonRegister
            // 
            this.buttonRegister.AutoSize = true;
            this.buttonRegister.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonRegister.Location = new System.Drawing.Point(169, 3);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(92, 56);
            this.buttonRegister.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonRegister.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonRegister.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonRegister.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonRegister.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonRegister.TabIndex = 3;
            this.buttonRegister.Tag = "buttonRegister";
            this.buttonRegister.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonRegister.Values.Image")));
            this.buttonRegister.Values.Text = "buttonRegister";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.AutoSize = true;
            this.buttonHelp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonHelp.Location = new System.Drawing.Point(267, 3);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(73, 56);
            this.buttonHelp.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonHelp.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonHelp.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonHelp.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonHelp.TabIndex = 4;
            this.buttonHelp.Tag = "buttonHelp";
            this.buttonHelp.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.Values.Image")));
            this.buttonHelp.Values.Text = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // labelProducent
            // 
            this.labelProducent.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.labelProducent.Location = new System.Drawing.Point(3, 237);
            this.labelProducent.Name = "labelProducent";
            this.labelProducent.Size = new System.Drawing.Size(145, 29);
            this.labelProducent.TabIndex = 7;
            this.labelProducent.Values.Text = "labelProducent";
            // 
            // kryptonGroup4
            // 
            this.kryptonGroup4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup4.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonNavigatorMini;
            this.kryptonGroup4.Location = new System.Drawing.Point(3, 163);
            this.kryptonGroup4.Name = "kryptonGroup4";
            // 
            // kryptonGroup4.Panel
            // 
            this.kryptonGroup4.Panel.Controls.Add(this.flowLayoutPanel2);
            this.kryptonGroup4.Size = new System.Drawing.Size(303, 68);
            this.kryptonGroup4.TabIndex = 10;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.flowLayoutPanel2.Controls.Add(this.buttonPomiarowcy);
            this.flowLayoutPanel2.Controls.Add(this.buttonObiekty);
            this.flowLayoutPanel2.Controls.Add(this.buttonMierniki);
            this.flowLayoutPanel2.Controls.Add(this.buttonPunktyPomiarowe);
            this.flowLayoutPanel2.Controls.Add(this.buttonFusesBase);
            this.flowLayoutPanel2.Controls.Add(this.buttonAktyPrawne);
            this.flowLayoutPanel2.Controls.Add(this.buttonFaktury);
            this.flowLayoutPanel2.Controls.Add(this.buttonKontrolki);
            this.flowLayoutPanel2.Controls.Add(this.buttonHarmonogram);
            this.flowLayoutPanel2.Controls.Add(this.buttonNorms);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(297, 310);
            this.flowLayoutPanel2.TabIndex = 6;
            // 
            // buttonPomiarowcy
            // 
            this.buttonPomiarowcy.AutoSize = true;
            this.buttonPomiarowcy.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonPomiarowcy.Location = new System.Drawing.Point(3, 3);
            this.buttonPomiarowcy.Name = "buttonPomiarowcy";
            this.buttonPomiarowcy.Size = new System.Drawing.Size(114, 56);
            this.buttonPomiarowcy.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPomiarowcy.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonPomiarowcy.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPomiarowcy.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPomiarowcy.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPomiarowcy.TabIndex = 1;
            this.buttonPomiarowcy.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPomiarowcy.Values.Image")));
            this.buttonPomiarowcy.Values.Text = "buttonPomiarowcy";
            this.buttonPomiarowcy.Click += new System.EventHandler(this.buttonPomiarowcy_Click);
            // 
            // buttonObiekty
            // 
            this.buttonObiekty.AutoSize = true;
            this.buttonObiekty.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonObiekty.Location = new System.Drawing.Point(123, 3);
            this.buttonObiekty.Name = "buttonObiekty";
            this.buttonObiekty.Size = new System.Drawing.Size(90, 56);
            this.buttonObiekty.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonObiekty.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonObiekty.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonObiekty.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonObiekty.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonObiekty.TabIndex = 2;
            this.buttonObiekty.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonObiekty.Values.Image")));
            this.buttonObiekty.Values.Text = "buttonObiekty";
            this.buttonObiekty.Click += new System.EventHandler(this.buttonObiekty_Click);
            // 
            // buttonMierniki
            // 
            this.buttonMierniki.AutoSize = true;
            this.buttonMierniki.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonMierniki.Location = new System.Drawing.Point(3, 65);
            this.buttonMierniki.Name = "buttonMierniki";
            this.buttonMierniki.Size = new System.Drawing.Size(91, 56);
            this.buttonMierniki.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonMierniki.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonMierniki.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonMierniki.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonMierniki.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonMierniki.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonMierniki.TabIndex = 3;
            this.buttonMierniki.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonMierniki.Values.Image")));
            this.buttonMierniki.Values.Text = "buttonMierniki";
            this.buttonMierniki.Click += new System.EventHandler(this.buttonMierniki_Click);
            // 
            // buttonPunktyPomiarowe
            // 
            this.buttonPunktyPomiarowe.AutoSize = true;
            this.buttonPunktyPomiarowe.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonPunktyPomiarowe.Location = new System.Drawing.Point(100, 65);
            this.buttonPunktyPomiarowe.Name = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.Size = new System.Drawing.Size(146, 56);
            this.buttonPunktyPomiarowe.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPunktyPomiarowe.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonPunktyPomiarowe.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPunktyPomiarowe.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPunktyPomiarowe.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonPunktyPomiarowe.TabIndex = 4;
            this.buttonPunktyPomiarowe.Tag = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonPunktyPomiarowe.Values.Image")));
            this.buttonPunktyPomiarowe.Values.Text = "buttonPunktyPomiarowe";
            this.buttonPunktyPomiarowe.Click += new System.EventHandler(this.buttonPunktyPomiarowe_Click);
            // 
            // buttonFusesBase
            // 
            this.buttonFusesBase.AutoSize = true;
            this.buttonFusesBase.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonFusesBase.Location = new System.Drawing.Point(3, 127);
            this.buttonFusesBase.Name = "buttonFusesBase";
            this.buttonFusesBase.Size = new System.Drawing.Size(102, 56);
            this.buttonFusesBase.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonFusesBase.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonFusesBase.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonFusesBase.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonFusesBase.TabIndex = 6;
            this.buttonFusesBase.Tag = "buttonFusesBase";
            this.buttonFusesBase.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonFusesBase.Values.Image")));
            this.buttonFusesBase.Values.Text = "buttonFusesBase";
            this.buttonFusesBase.Visible = false;
            this.buttonFusesBase.Click += new System.EventHandler(this.buttonFusesBase_Click);
            // 
            // buttonAktyPrawne
            // 
            this.buttonAktyPrawne.AutoSize = true;
            this.buttonAktyPrawne.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonAktyPrawne.Location = new System.Drawing.Point(111, 127);
            this.buttonAktyPrawne.Name = "buttonAktyPrawne";
            this.buttonAktyPrawne.Size = new System.Drawing.Size(112, 56);
            this.buttonAktyPrawne.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonAktyPrawne.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonAktyPrawne.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonAktyPrawne.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonAktyPrawne.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonAktyPrawne.TabIndex = 5;
            this.buttonAktyPrawne.Tag = "buttonAktyPrawne";
            this.buttonAktyPrawne.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonAktyPrawne.Values.Image")));
            this.buttonAktyPrawne.Values.Text = "buttonAktyPrawne";
            this.buttonAktyPrawne.Click += new System.EventHandler(this.buttonAktyPrawne_Click);
            // 
            // buttonFaktury
            // 
            this.buttonFaktury.AutoSize = true;
            this.buttonFaktury.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonFaktury.Location = new System.Drawing.Point(3, 189);
            this.buttonFaktury.Name = "buttonFaktury";
            this.buttonFaktury.Size = new System.Drawing.Size(87, 56);
            this.buttonFaktury.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonFaktury.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonFaktury.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonFaktury.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonFaktury.TabIndex = 7;
            this.buttonFaktury.Tag = "buttonFaktury";
            this.buttonFaktury.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonFaktury.Values.Image")));
            this.buttonFaktury.Values.Text = "buttonFaktury";
            this.buttonFaktury.Visible = false;
            this.buttonFaktury.Click += new System.EventHandler(this.buttonFaktury_Click);
            // 
            // buttonKontrolki
            // 
            this.buttonKontrolki.AutoSize = true;
            this.buttonKontrolki.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonKontrolki.Location = new System.Drawing.Point(96, 189);
            this.buttonKontrolki.Name = "buttonKontrolki";
            this.buttonKontrolki.Size = new System.Drawing.Size(97, 56);
            this.buttonKontrolki.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonKontrolki.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonKontrolki.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonKontrolki.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonKontrolki.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonKontrolki.TabIndex = 8;
            this.buttonKontrolki.Tag = "buttonKontrolki";
            this.buttonKontrolki.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonKontrolki.Values.Image")));
            this.buttonKontrolki.Values.Text = "buttonKontrolki";
            this.buttonKontrolki.Click += new System.EventHandler(this.buttonKontrolki_Click);
            // 
            // buttonHarmonogram
            // 
            this.buttonHarmonogram.AutoSize = true;
            this.buttonHarmonogram.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonHarmonogram.Location = new System.Drawing.Point(3, 251);
            this.buttonHarmonogram.Name = "buttonHarmonogram";
            this.buttonHarmonogram.Size = new System.Drawing.Size(127, 56);
            this.buttonHarmonogram.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonHarmonogram.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonHarmonogram.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonHarmonogram.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonHarmonogram.TabIndex = 9;
            this.buttonHarmonogram.Tag = "buttonHarmonogram";
            this.buttonHarmonogram.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonHarmonogram.Values.Image")));
            this.buttonHarmonogram.Values.Text = "buttonHarmonogram";
            this.buttonHarmonogram.Click += new System.EventHandler(this.buttonHarmonogram_Click);
            // 
            // buttonNorms
            // 
            this.buttonNorms.AutoSize = true;
            this.buttonNorms.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonNorms.Location = new System.Drawing.Point(136, 251);
            this.buttonNorms.Name = "buttonNorms";
            this.buttonNorms.Size = new System.Drawing.Size(84, 56);
            this.buttonNorms.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNorms.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonNorms.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNorms.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNorms.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNorms.TabIndex = 10;
            this.buttonNorms.Values.Image = global::Fennevia.Properties.Resources.add_32;
            this.buttonNorms.Values.Text = "buttonNorms";
            this.buttonNorms.Visible = false;
            this.buttonNorms.Click += new System.EventHandler(this.buttonNorms_Click);
            // 
            // labelBazaDanych
            // 
            this.labelBazaDanych.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.labelBazaDanych.Location = new System.Drawing.Point(3, 128);
            this.labelBazaDanych.Name = "labelBazaDanych";
            this.labelBazaDanych.Size = new System.Drawing.Size(160, 29);
            this.labelBazaDanych.TabIndex = 5;
            this.labelBazaDanych.Values.Text = "labelBazaDanych";
            // 
            // kryptonGroup3
            // 
            this.kryptonGroup3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup3.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonNavigatorMini;
            this.kryptonGroup3.Location = new System.Drawing.Point(3, 38);
            this.kryptonGroup3.Name = "kryptonGroup3";
            // 
            // kryptonGroup3.Panel
            // 
            this.kryptonGroup3.Panel.Controls.Add(this.flowLayoutPanel1);
            this.kryptonGroup3.Size = new System.Drawing.Size(303, 84);
            this.kryptonGroup3.TabIndex = 9;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(237)))), ((int)(((byte)(237)))));
            this.flowLayoutPanel1.Controls.Add(this.buttonNew);
            this.flowLayoutPanel1.Controls.Add(this.buttonOpenProtocol);
            this.flowLayoutPanel1.Controls.Add(this.buttonReadFromMeter);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(297, 234);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // buttonNew
            // 
            this.buttonNew.AutoSize = true;
            this.buttonNew.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonNew.Location = new System.Drawing.Point(3, 3);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(121, 72);
            this.buttonNew.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonNew.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNew.StateCommon.Content.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonNew.StateCommon.Content.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNew.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonNew.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonNew.StateCommon.Content.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonNew.StateCommon.Content.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNew.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonNew.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonNew.TabIndex = 0;
            this.buttonNew.Values.ExtraText = "buttonNew";
            this.buttonNew.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonNew.Values.Image")));
            this.buttonNew.Values.Text = "buttonNew";
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonOpenProtocol
            // 
            this.buttonOpenProtocol.AutoSize = true;
            this.buttonOpenProtocol.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonOpenProtocol.Location = new System.Drawing.Point(3, 81);
            this.buttonOpenProtocol.Name = "buttonOpenProtocol";
            this.buttonOpenProtocol.Size = new System.Drawing.Size(172, 72);
            this.buttonOpenProtocol.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonOpenProtocol.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenProtocol.StateCommon.Content.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonOpenProtocol.StateCommon.Content.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonOpenProtocol.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonOpenProtocol.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonOpenProtocol.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonOpenProtocol.TabIndex = 1;
            this.buttonOpenProtocol.Values.ExtraText = "buttonOpenProtocol";
            this.buttonOpenProtocol.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonOpenProtocol.Values.Image")));
            this.buttonOpenProtocol.Values.Text = "buttonOpenProtocol";
            this.buttonOpenProtocol.Click += new System.EventHandler(this.buttonOpenProtocol_Click);
            // 
            // buttonReadFromMeter
            // 
            this.buttonReadFromMeter.AutoSize = true;
            this.buttonReadFromMeter.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.buttonReadFromMeter.Location = new System.Drawing.Point(3, 159);
            this.buttonReadFromMeter.Name = "buttonReadFromMeter";
            this.buttonReadFromMeter.Size = new System.Drawing.Size(185, 72);
            this.buttonReadFromMeter.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonReadFromMeter.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonReadFromMeter.StateCommon.Content.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.buttonReadFromMeter.StateCommon.Content.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonReadFromMeter.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonReadFromMeter.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
            this.buttonReadFromMeter.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonReadFromMeter.TabIndex = 2;
            this.buttonReadFromMeter.Tag = "buttonReadFromMeter";
            this.buttonReadFromMeter.Values.ExtraText = "buttonReadFromMeter";
            this.buttonReadFromMeter.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonReadFromMeter.Values.Image")));
            this.buttonReadFromMeter.Values.Text = "buttonReadFromMeter";
            this.buttonReadFromMeter.Click += new System.EventHandler(this.buttonReadFromMeter_Click);
            // 
            // labelProtocolFunction
            // 
            this.labelProtocolFunction.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitlePanel;
            this.labelProtocolFunction.Location = new System.Drawing.Point(3, 3);
            this.labelProtocolFunction.Name = "labelProtocolFunction";
            this.labelProtocolFunction.Size = new System.Drawing.Size(205, 29);
            this.labelProtocolFunction.TabIndex = 3;
            this.labelProtocolFunction.Values.Text = "labelProtocolFunction";
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(344, 493);
            this.webBrowser1.TabIndex = 2;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // navigatorPliki
            // 
            this.navigatorPliki.AllowPageReorder = false;
            this.navigatorPliki.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Text;
            this.navigatorPliki.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.navigatorPliki.Bar.ItemMaximumSize = new System.Drawing.Size(100, 100);
            this.navigatorPliki.Bar.ItemMinimumSize = new System.Drawing.Size(50, 50);
            this.navigatorPliki.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.navigatorPliki.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this.navigatorPliki.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.LowProfile;
            this.navigatorPliki.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.Context;
            this.navigatorPliki.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.navigatorPliki.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatorPliki.Button.CloseButtonShortcut = System.Windows.Forms.Keys.None;
            this.navigatorPliki.Button.ContextButtonAction = ComponentFactory.Krypton.Navigator.ContextButtonAction.None;
            this.navigatorPliki.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.navigatorPliki.Button.ContextButtonShortcut = System.Windows.Forms.Keys.None;
            this.navigatorPliki.Button.NextButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Far;
            this.navigatorPliki.Button.NextButton.UniqueName = "AC79E0C61D0B4508B2B1C781E2EC6D04";
            this.navigatorPliki.Button.NextButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.MoveBar;
            this.navigatorPliki.Button.PreviousButton.AllowInheritExtraText = false;
            this.navigatorPliki.Button.PreviousButton.AllowInheritText = false;
            this.navigatorPliki.Button.PreviousButton.AllowInheritToolTipTitle = false;
            this.navigatorPliki.Button.PreviousButton.Edge = ComponentFactory.Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.navigatorPliki.Button.PreviousButton.Orientation = ComponentFactory.Krypton.Toolkit.PaletteButtonOrientation.Auto;
            this.navigatorPliki.Button.PreviousButton.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.navigatorPliki.Button.PreviousButton.UniqueName = "273A86CE0D0B41B68A8A5FA03CCC17F1";
            this.navigatorPliki.Button.PreviousButtonAction = ComponentFactory.Krypton.Navigator.DirectionButtonAction.MoveBar;
            this.navigatorPliki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigatorPliki.Location = new System.Drawing.Point(0, 0);
            this.navigatorPliki.Margin = new System.Windows.Forms.Padding(20);
            this.navigatorPliki.Name = "navigatorPliki";
            this.navigatorPliki.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2});
            this.navigatorPliki.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this.navigatorPliki.SelectedIndex = 1;
            this.navigatorPliki.Size = new System.Drawing.Size(373, 493);
            this.navigatorPliki.StateCommon.Panel.Color1 = System.Drawing.Color.Silver;
            this.navigatorPliki.TabIndex = 0;
            this.navigatorPliki.Text = "kryptonNavigator1";
            this.navigatorPliki.SelectedPageChanged += new System.EventHandler(this.navigatorPliki_SelectedPageChanged);
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.Size = new System.Drawing.Size(283, 491);
            this.kryptonPage1.Text = "kryptonPage1";
            this.kryptonPage1.TextDescription = "aaa";
            this.kryptonPage1.ToolTipTitle = "Page ToolTip";
            this.kryptonPage1.UniqueName = "F5075C0044FB40DD06A9E5151B4B13BB";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.Size = new System.Drawing.Size(283, 491);
            this.kryptonPage2.StateCommon.Page.Color1 = System.Drawing.Color.Transparent;
            this.kryptonPage2.StateCommon.Page.Color2 = System.Drawing.Color.Transparent;
            this.kryptonPage2.Text = "kryptonPage2";
            this.kryptonPage2.ToolTipTitle = "Page ToolTip";
            this.kryptonPage2.UniqueName = "24A9E6E8D58447A3B6B888182D7671D6";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.BackColor = System.Drawing.Color.Transparent;
            this.kryptonPanel3.Controls.Add(this.pictureBox2);
            this.kryptonPanel3.Controls.Add(this.pictureBox1);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Size = new System.Drawing.Size(1078, 109);
            this.kryptonPanel3.TabIndex = 1;
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonNavigatorMini;
            this.kryptonGroup1.Location = new System.Drawing.Point(718, 10);
            this.kryptonGroup1.Margin = new System.Windows.Forms.Padding(10);
            this.kryptonGroup1.MaximumSize = new System.Drawing.Size(350, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.webBrowser1);
            this.kryptonGroup1.Size = new System.Drawing.Size(350, 499);
            this.kryptonGroup1.TabIndex = 7;
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonNavigatorMini;
            this.kryptonGroup2.Location = new System.Drawing.Point(10, 10);
            this.kryptonGroup2.Margin = new System.Windows.Forms.Padding(10);
            this.kryptonGroup2.Name = "kryptonGroup2";
            // 
            // kryptonGroup2.Panel
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.navigatorPliki);
            this.kryptonGroup2.Size = new System.Drawing.Size(379, 499);
            this.kryptonGroup2.TabIndex = 8;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 399F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 370F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup1, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 109);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1078, 519);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.labelProtocolFunction, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.kryptonGroup3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelBazaDanych, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.kryptonGroup4, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelProducent, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.kryptonGroup5, 0, 5);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(399, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 7;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(309, 519);
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(86, 109);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox1.Image = global::Fennevia.Properties.Resources.defaultLogo;
            this.pictureBox1.Location = new System.Drawing.Point(778, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 109);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // startControlClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonPanel3);
            this.Name = "startControlClass";
            this.Size = new System.Drawing.Size(1078, 628);
            this.Load += new System.EventHandler(this.startControlClass_Load);
            this.SizeChanged += new System.EventHandler(this.startControlClass_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5.Panel)).EndInit();
            this.kryptonGroup5.Panel.ResumeLayout(false);
            this.kryptonGroup5.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup5)).EndInit();
            this.kryptonGroup5.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4.Panel)).EndInit();
            this.kryptonGroup4.Panel.ResumeLayout(false);
            this.kryptonGroup4.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup4)).EndInit();
            this.kryptonGroup4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3.Panel)).EndInit();
            this.kryptonGroup3.Panel.ResumeLayout(false);
            this.kryptonGroup3.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup3)).EndInit();
            this.kryptonGroup3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigatorPliki)).EndInit();
            this.navigatorPliki.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this.kryptonPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Navigator.KryptonNavigator navigatorPliki;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNew;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPomiarowcy;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProtocolFunction;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelBazaDanych;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonObiekty;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonMierniki;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOpenProtocol;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonBRIRODOR;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonTelbetor;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelProducent;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPunktyPomiarowe;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAktyPrawne;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonFusesBase;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonFaktury;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonKontrolki;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonRegister;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonHelp;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonHarmonogram;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonReadFromMeter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonNorms;
    }
}
