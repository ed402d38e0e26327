namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    partial class tableNextTextDateControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(tableNextTextDateControl));
            this.labelNextTestDate = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.textBoxNextTestDate = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.buttonSelectData = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.kryptonContextMenu1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.nextDateHeaderFor = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading();
            this.kryptonContextMenuItems6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.nextTextOn1Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.nextTextOn3Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.nextTextOn5Year = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator();
            this.kalendarz1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar();
            this.buttonAcceptKalendar1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton();
            this.buttonAddToHarmonogram = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNextTestDate
            // 
            this.labelNextTestDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelNextTestDate.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            this.labelNextTestDate.Location = new System.Drawing.Point(3, 4);
            this.labelNextTestDate.Name = "labelNextTestDate";
            this.labelNextTestDate.Size = new System.Drawing.Size(123, 20);
            this.labelNextTestDate.TabIndex = 10;
            this.labelNextTestDate.Tag = "labelNextTestDate";
            this.labelNextTestDate.Text = "labelNextTestDate";
            this.labelNextTestDate.Values.Text = "labelNextTestDate";
            this.labelNextTestDate.CheckedChanged += new System.EventHandler(this.labelNextTestDate_CheckedChanged);
            // 
            // textBoxNextTestDate
            // 
            this.textBoxNextTestDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxNextTestDate.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSelectData});
            this.textBoxNextTestDate.Enabled = false;
            this.textBoxNextTestDate.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
            this.textBoxNextTestDate.Location = new System.Drawing.Point(132, 4);
            this.textBoxNextTestDate.Name = "textBoxNextTestDate";
            this.textBoxNextTestDate.Size = new System.Drawing.Size(233, 20);
            this.textBoxNextTestDate.TabIndex = 11;
            this.textBoxNextTestDate.WordWrap = false;
            this.textBoxNextTestDate.TextChanged += new System.EventHandler(this.textBoxNextTestDate_TextChanged);
            // 
            // buttonSelectData
            // 
            this.buttonSelectData.KryptonContextMenu = this.kryptonContextMenu1;
            this.buttonSelectData.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonSelectData.Type = (ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle)14;
            this.buttonSelectData.UniqueName = "14FA4B69F2C942CDCCB4FEBF95A8558A";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.nextDateHeaderFor,
            this.kryptonContextMenuItems6,
            this.kryptonContextMenuSeparator1,
            this.kalendarz1,
            this.buttonAcceptKalendar1});
            this.kryptonContextMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.kryptonContextMenu1_Opening);
            // 
            // nextDateHeaderFor
            // 
            this.nextDateHeaderFor.ExtraText = "";
            this.nextDateHeaderFor.Tag = "nextDateHeaderFor";
            this.nextDateHeaderFor.Text = "nextDateHeaderFor";
            // 
            // kryptonContextMenuItems6
            // 
            this.kryptonContextMenuItems6.ImageColumn = false;
            this.kryptonContextMenuItems6.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.nextTextOn1Year,
            this.nextTextOn3Year,
            this.nextTextOn5Year});
            // 
            // nextTextOn1Year
            // 
            this.nextTextOn1Year.Tag = "nextTextOn1Year";
            this.nextTextOn1Year.Text = "nextTextOn1Year";
            this.nextTextOn1Year.Click += new System.EventHandler(this.nextTextOn1Year_Click);
            // 
            // nextTextOn3Year
            // 
            this.nextTextOn3Year.Tag = "nextTextOn3Year";
            this.nextTextOn3Year.Text = "nextTextOn3Year";
            this.nextTextOn3Year.Click += new System.EventHandler(this.nextTextOn3Year_Click);
            // 
            // nextTextOn5Year
            // 
            this.nextTextOn5Year.Tag = "nextTextOn5Year";
            this.nextTextOn5Year.Text = "nextTextOn5Year";
            this.nextTextOn5Year.Click += new System.EventHandler(this.nextTextOn5Year_Click);
            // 
            // kalendarz1
            // 
            this.kalendarz1.AutoClose = false;
            this.kalendarz1.MaxSelectionCount = 1000;
            // 
            // buttonAcceptKalendar1
            // 
            this.buttonAcceptKalendar1.AutoClose = true;
            this.buttonAcceptKalendar1.Tag = "buttonAcceptKalendar1";
            this.buttonAcceptKalendar1.Text = "buttonAcceptKalendar1";
            this.buttonAcceptKalendar1.Click += new System.EventHandler(this.buttonAcceptKalendar1_Click);
            // 
            // buttonAddToHarmonogram
            // 
            this.buttonAddToHarmonogram.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonAddToHarmonogram.AutoSize = true;
            this.buttonAddToHarmonogram.Enabled = false;
            this.buttonAddToHarmonogram.Location = new System.Drawing.Point(371, 3);
            this.buttonAddToHarmonogram.Name = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Size = new System.Drawing.Size(22, 22);
            this.buttonAddToHarmonogram.TabIndex = 12;
            this.buttonAddToHarmonogram.Tag = "buttonAddToHarmonogram";
            this.buttonAddToHarmonogram.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddToHarmonogram.Values.Image")));
            this.buttonAddToHarmonogram.Values.Text = "";
            this.buttonAddToHarmonogram.Click += new System.EventHandler(this.buttonAddToHarmonogram_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.buttonAddToHarmonogram, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNextTestDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNextTestDate, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(397, 28);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // tableNextTextDateControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "tableNextTextDateControl";
            this.Size = new System.Drawing.Size(397, 28);
            this.Load += new System.EventHandler(this.tableNextTextDateControl_Load);
            this.BackColorChanged += new System.EventHandler(this.tableNextTextDateControl_BackColorChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox labelNextTestDate;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNextTestDate;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSelectData;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuHeading nextDateHeaderFor;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems6;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn1Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn3Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem nextTextOn5Year;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuSeparator kryptonContextMenuSeparator1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuMonthCalendar kalendarz1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuCheckButton buttonAcceptKalendar1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAddToHarmonogram;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
