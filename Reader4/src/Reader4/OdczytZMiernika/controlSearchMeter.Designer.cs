namespace Reader4.OdczytZMiernika
{
    partial class controlSearchMeter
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
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelMeterModel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxMeterModel = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.buttonStartSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelCOMCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.groupSearching = new Reader4.OdczytZMiernika.progressControlClass();
            this.labelFoundedMeter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.foundListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.meterIconList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelMeterModel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxMeterModel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonStartSearch, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelCOMCount, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupSearching, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelFoundedMeter, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.foundListPanel, 0, 4);
            this.tableLayoutPanel1.SetColumnSpan(this.labelCOMCount, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.groupSearching, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.labelFoundedMeter, 3);
            this.tableLayoutPanel1.SetColumnSpan(this.foundListPanel, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // labelMeterModel
            // 
            this.labelMeterModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelMeterModel.Name = "labelMeterModel";
            this.labelMeterModel.Tag = "labelMeterModel";
            this.labelMeterModel.Values.Text = "labelMeterModel";
            // 
            // comboBoxMeterModel
            // 
            this.comboBoxMeterModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMeterModel.Name = "comboBoxMeterModel";
            this.comboBoxMeterModel.Size = new System.Drawing.Size(181, 21);
            // 
            // buttonStartSearch
            // 
            this.buttonStartSearch.AutoSize = true;
            this.buttonStartSearch.Name = "buttonStartSearch";
            this.buttonStartSearch.Tag = "buttonStartSearch";
            this.buttonStartSearch.Values.Text = "buttonStartSearch";
            this.buttonStartSearch.Click += new System.EventHandler(this.buttonStartSearch_Click);
            // 
            // labelCOMCount
            // 
            this.labelCOMCount.Name = "labelCOMCount";
            this.labelCOMCount.Values.Text = "labelCOMCount";
            // 
            // groupSearching
            // 
            this.groupSearching.AutoSize = true;
            this.groupSearching.Name = "groupSearching";
            this.groupSearching.Visible = false;
            // 
            // labelFoundedMeter
            // 
            this.labelFoundedMeter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.labelFoundedMeter.Name = "labelFoundedMeter";
            this.labelFoundedMeter.Tag = "labelFoundedMeter";
            this.labelFoundedMeter.Values.Text = "labelFoundedMeter";
            // 
            // foundListPanel
            // 
            this.foundListPanel.AutoScroll = true;
            this.foundListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foundListPanel.Name = "foundListPanel";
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
            // 
            // controlSearchMeter
            // 
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "controlSearchMeter";
            this.Size = new System.Drawing.Size(665, 506);
            this.VisibleChanged += new System.EventHandler(this.controlSearchMeter_VisibleChanged);
            this.kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonGroup kryptonGroup1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelMeterModel;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox comboBoxMeterModel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonStartSearch;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelCOMCount;
        private Reader4.OdczytZMiernika.progressControlClass groupSearching;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelFoundedMeter;
        private System.Windows.Forms.FlowLayoutPanel foundListPanel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ImageList meterIconList;
    }
}
