namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    partial class BasicMeasurementSettingsForm
    {
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelNorm;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.Label labelSubtype;
        private System.Windows.Forms.Label labelWarnings;
        protected System.Windows.Forms.Label labelRequirements;
        protected System.Windows.Forms.ComboBox comboBox1;
        protected System.Windows.Forms.ComboBox comboBox2;
        protected System.Windows.Forms.ComboBox comboBox5;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btnDataPicker;
        protected System.Windows.Forms.Label lblchoice;
        protected System.Windows.Forms.FlowLayoutPanel maintenanceCoefficient1;
        private System.Windows.Forms.CheckBox checkBoxMaintenance;
        private System.Windows.Forms.NumericUpDown numericMaintenance;
        private System.Windows.Forms.TextBox textBoxWarnings;
        protected System.Windows.Forms.FlowLayoutPanel flowRequirements;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelNorm = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelSubtype = new System.Windows.Forms.Label();
            this.labelWarnings = new System.Windows.Forms.Label();
            this.labelRequirements = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDataPicker = new System.Windows.Forms.Button();
            this.lblchoice = new System.Windows.Forms.Label();
            this.maintenanceCoefficient1 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxMaintenance = new System.Windows.Forms.CheckBox();
            this.numericMaintenance = new System.Windows.Forms.NumericUpDown();
            this.textBoxWarnings = new System.Windows.Forms.TextBox();
            this.flowRequirements = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numericMaintenance)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.maintenanceCoefficient1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelNorm, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSubtype, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.comboBox5, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.maintenanceCoefficient1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelWarnings, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWarnings, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelRequirements, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.flowRequirements, 0, 7);
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.maintenanceCoefficient1, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.labelRequirements, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.flowRequirements, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            // 
            // labels
            // 
            this.labelNorm.AutoSize = true;
            this.labelNorm.Name = "labelNorm";
            this.labelType.AutoSize = true;
            this.labelType.Name = "labelType";
            this.labelSubtype.AutoSize = true;
            this.labelSubtype.Name = "labelSubtype";
            this.labelWarnings.AutoSize = true;
            this.labelWarnings.Name = "labelWarnings";
            this.labelRequirements.AutoSize = true;
            this.labelRequirements.Name = "labelRequirements";
            // 
            // comboBox1 (norm), comboBox2 (type), comboBox5 (subtype, shown by tables that pick it in a list)
            // 
            this.comboBox1.DisplayMember = "NOR_Name";
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.ValueMember = "NORk_1_ID";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox2.DisplayMember = "TYP_Name";
            this.comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.ValueMember = "TYPk_1_ID";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            this.comboBox5.DisplayMember = "SUB_Name";
            this.comboBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.ValueMember = "SUBk_1_ID";
            this.comboBox5.Visible = false;
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // panel1: the subtype picker and the chosen subtype
            // 
            // A fixed height: an AutoSize panel holding only docked controls gets none under Mono.
            this.panel1.Size = new System.Drawing.Size(150, 29);
            this.panel1.Controls.Add(this.lblchoice);
            this.panel1.Controls.Add(this.btnDataPicker);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.btnDataPicker.AutoSize = true;
            this.btnDataPicker.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDataPicker.Name = "btnDataPicker";
            this.btnDataPicker.Click += new System.EventHandler(this.btnDataPicker_Click);
            this.lblchoice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblchoice.Name = "lblchoice";
            this.lblchoice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // maintenanceCoefficient1
            // 
            this.maintenanceCoefficient1.AutoSize = true;
            this.maintenanceCoefficient1.Controls.Add(this.checkBoxMaintenance);
            this.maintenanceCoefficient1.Controls.Add(this.numericMaintenance);
            this.maintenanceCoefficient1.Name = "maintenanceCoefficient1";
            this.checkBoxMaintenance.AutoSize = true;
            this.checkBoxMaintenance.Name = "checkBoxMaintenance";
            this.checkBoxMaintenance.CheckedChanged += new System.EventHandler(this.maintenance_Changed);
            this.numericMaintenance.DecimalPlaces = 2;
            this.numericMaintenance.Enabled = false;
            this.numericMaintenance.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.numericMaintenance.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericMaintenance.Name = "numericMaintenance";
            this.numericMaintenance.Value = new decimal(new int[] { 8, 0, 0, 65536 });
            this.numericMaintenance.ValueChanged += new System.EventHandler(this.maintenance_Changed);
            // 
            // textBoxWarnings
            // 
            this.textBoxWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWarnings.Multiline = true;
            this.textBoxWarnings.Name = "textBoxWarnings";
            this.textBoxWarnings.Size = new System.Drawing.Size(150, 40);
            // 
            // flowRequirements
            // 
            this.flowRequirements.AutoSize = true;
            this.flowRequirements.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowRequirements.Name = "flowRequirements";
            // 
            // BasicMeasurementSettingsForm
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BasicMeasurementSettingsForm";
            this.Size = new System.Drawing.Size(300, 260);
            ((System.ComponentModel.ISupportInitialize)(this.numericMaintenance)).EndInit();
            this.maintenanceCoefficient1.ResumeLayout(false);
            this.maintenanceCoefficient1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
