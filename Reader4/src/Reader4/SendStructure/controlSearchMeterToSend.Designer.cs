namespace Reader4.SendStructure
{
    partial class controlSearchMeterToSend
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// zawartość tej metody z edytorem kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlSearchMeterToSend));
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCOMCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonStartSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelFoundedMeter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.groupSearching = new Reader4.OdczytZMiernika.progressControlClass();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.foundListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.meterIconList = new System.Windows.Forms.ImageList(this.components);
            this.checkMeterButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkMeterButton)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 5);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(665, 501);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelCOMCount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonStartSearch, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFoundedMeter, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupSearching, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup2, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(661, 497);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelCOMCount
            // 
            this.labelCOMCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCOMCount.Location = new System.Drawing.Point(3, 12);
            this.labelCOMCount.Name = "labelCOMCount";
            this.labelCOMCount.Size = new System.Drawing.Size(98, 20);
            this.labelCOMCount.TabIndex = 2;
            this.labelCOMCount.Tag = "labelCOMCount";
            this.labelCOMCount.Values.Text = "labelCOMCount";
            // 
            // buttonStartSearch
            // 
            this.buttonStartSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonStartSearch.AutoSize = true;
            this.buttonStartSearch.Location = new System.Drawing.Point(107, 3);
            this.buttonStartSearch.Name = "buttonStartSearch";
            this.buttonStartSearch.Size = new System.Drawing.Size(142, 38);
            this.buttonStartSearch.TabIndex = 4;
            this.buttonStartSearch.Tag = "buttonStartSearch";
            this.buttonStartSearch.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonStartSearch.Values.Image")));
            this.buttonStartSearch.Values.Text = "buttonStartSearch";
            this.buttonStartSearch.Click += new System.EventHandler(this.buttonStartSearch_Click);
            // 
            // labelFoundedMeter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelFoundedMeter, 2);
            this.labelFoundedMeter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.labelFoundedMeter.Location = new System.Drawing.Point(3, 165);
            this.labelFoundedMeter.Name = "labelFoundedMeter";
            this.labelFoundedMeter.Size = new System.Drawing.Size(183, 29);
            this.labelFoundedMeter.TabIndex = 5;
            this.labelFoundedMeter.Tag = "labelFoundedMeter";
            this.labelFoundedMeter.Values.Text = "labelFoundedMeter";
            // 
            // groupSearching
            // 
            this.groupSearching.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupSearching.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.groupSearching, 2);
            this.groupSearching.Location = new System.Drawing.Point(3, 47);
            this.groupSearching.MinimumSize = new System.Drawing.Size(526, 0);
            this.groupSearching.Name = "groupSearching";
            this.groupSearching.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.groupSearching.Size = new System.Drawing.Size(556, 112);
            this.groupSearching.TabIndex = 9;
            this.groupSearching.Visible = false;
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonGroup2, 2);
            this.kryptonGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.kryptonGroup2.Location = new System.Drawing.Point(3, 200);
            this.kryptonGroup2.Name = "kryptonGroup2";
            // 
            // kryptonGroup2.Panel
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.foundListPanel);
            this.kryptonGroup2.Size = new System.Drawing.Size(655, 294);
            this.kryptonGroup2.TabIndex = 6;
            // 
            // foundListPanel
            // 
            this.foundListPanel.AutoScroll = true;
            this.foundListPanel.AutoSize = true;
            this.foundListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foundListPanel.Location = new System.Drawing.Point(0, 0);
            this.foundListPanel.Name = "foundListPanel";
            this.foundListPanel.Size = new System.Drawing.Size(651, 290);
            this.foundListPanel.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // meterIconList
            // 
            this.meterIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.meterIconList.ImageSize = new System.Drawing.Size(32, 32);
            this.meterIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // checkMeterButton
            // 
            this.checkMeterButton.CheckedButtonChanged += new System.EventHandler(this.checkMeterButton_CheckedButtonChanged);
            // 
            // controlSearchMeterToSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "controlSearchMeterToSend";
            this.Size = new System.Drawing.Size(665, 506);
            this.VisibleChanged += new System.EventHandler(this.controlSearchMeter_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1.Panel)).EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2.Panel)).EndInit();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            this.kryptonGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkMeterButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCOMCount;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonStartSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFoundedMeter;
        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup2;
        private System.Windows.Forms.FlowLayoutPanel foundListPanel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList meterIconList;
        private Reader4.OdczytZMiernika.progressControlClass groupSearching;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckSet checkMeterButton;
    }
}
