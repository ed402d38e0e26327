namespace Fennevia.KontrolkiGlowne.kontrolki
{
    partial class frmSetKontrolki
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

        #region Kod generowany przez Projektanta formularzy systemu Windows

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelWykonano = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxWykonano = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelNr = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxNr = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelWykonal = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxWykonal = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDataPomiarow = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelDataNexTest = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxDataNexTest = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.labelIlosc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericIlosc = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelStartCell = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericStartCell = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.labelKolorTla = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.buttonKolorTla = new ComponentFactory.Krypton.Toolkit.KryptonColorButton();
            this.labelObwody = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.textBoxObwody = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonPrint = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonPrintObwody = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelWykonano, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWykonano, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNr, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxNr, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelWykonal, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxWykonal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelDataPomiarow, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDataPomiarow, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelDataNexTest, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDataNexTest, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelIlosc, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.numericIlosc, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelStartCell, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.numericStartCell, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelKolorTla, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.buttonKolorTla, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelObwody, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBoxObwody, 0, 9);
            this.tableLayoutPanel1.SetColumnSpan(this.labelObwody, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.textBoxObwody, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(504, 416);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelWykonano
            // 
            this.labelWykonano.Name = "labelWykonano";
            this.labelWykonano.Tag = "labelWykonano";
            this.labelWykonano.Values.Text = "labelWykonano";
            // 
            // textBoxWykonano
            // 
            this.textBoxWykonano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWykonano.Name = "textBoxWykonano";
            this.textBoxWykonano.TabIndex = 0;
            // 
            // labelNr
            // 
            this.labelNr.Name = "labelNr";
            this.labelNr.Tag = "labelNr";
            this.labelNr.Values.Text = "labelNr";
            // 
            // textBoxNr
            // 
            this.textBoxNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxNr.Name = "textBoxNr";
            this.textBoxNr.TabIndex = 1;
            // 
            // labelWykonal
            // 
            this.labelWykonal.Name = "labelWykonal";
            this.labelWykonal.Tag = "labelWykonal";
            this.labelWykonal.Values.Text = "labelWykonal";
            // 
            // textBoxWykonal
            // 
            this.textBoxWykonal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxWykonal.Name = "textBoxWykonal";
            this.textBoxWykonal.TabIndex = 2;
            // 
            // labelDataPomiarow
            // 
            this.labelDataPomiarow.Name = "labelDataPomiarow";
            this.labelDataPomiarow.Tag = "labelDataPomiarow";
            this.labelDataPomiarow.Values.Text = "labelDataPomiarow";
            // 
            // textBoxDataPomiarow
            // 
            this.textBoxDataPomiarow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDataPomiarow.Name = "textBoxDataPomiarow";
            this.textBoxDataPomiarow.TabIndex = 3;
            // 
            // labelDataNexTest
            // 
            this.labelDataNexTest.Name = "labelDataNexTest";
            this.labelDataNexTest.Tag = "labelDataNexTest";
            this.labelDataNexTest.Values.Text = "labelDataNexTest";
            // 
            // textBoxDataNexTest
            // 
            this.textBoxDataNexTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDataNexTest.Name = "textBoxDataNexTest";
            this.textBoxDataNexTest.TabIndex = 4;
            // 
            // labelIlosc
            // 
            this.labelIlosc.Name = "labelIlosc";
            this.labelIlosc.Tag = "labelIlosc";
            this.labelIlosc.Values.Text = "labelIlosc";
            // 
            // numericIlosc
            // 
            this.numericIlosc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericIlosc.Name = "numericIlosc";
            this.numericIlosc.TabIndex = 5;
            this.numericIlosc.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericIlosc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericIlosc.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // labelStartCell
            // 
            this.labelStartCell.Name = "labelStartCell";
            this.labelStartCell.Tag = "labelStartCell";
            this.labelStartCell.Values.Text = "labelStartCell";
            // 
            // numericStartCell
            // 
            this.numericStartCell.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericStartCell.Name = "numericStartCell";
            this.numericStartCell.TabIndex = 6;
            this.numericStartCell.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numericStartCell.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelKolorTla
            // 
            this.labelKolorTla.Name = "labelKolorTla";
            this.labelKolorTla.Tag = "labelKolorTla";
            this.labelKolorTla.Values.Text = "labelKolorTla";
            // 
            // buttonKolorTla
            // 
            this.buttonKolorTla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonKolorTla.Name = "buttonKolorTla";
            this.buttonKolorTla.TabIndex = 7;
            this.buttonKolorTla.SelectedColor = System.Drawing.Color.White;
            this.buttonKolorTla.Tag = "buttonKolorTla";
            // 
            // labelObwody
            // 
            this.labelObwody.Name = "labelObwody";
            this.labelObwody.Tag = "labelObwody";
            this.labelObwody.Values.Text = "labelObwody";
            // 
            // textBoxObwody
            // 
            this.textBoxObwody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxObwody.Name = "textBoxObwody";
            this.textBoxObwody.TabIndex = 8;
            this.textBoxObwody.AcceptsTab = true;
            this.textBoxObwody.Multiline = true;
            this.textBoxObwody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonClose);
            this.kryptonPanel1.Controls.Add(this.buttonPrintObwody);
            this.kryptonPanel1.Controls.Add(this.buttonPrint);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 416);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(504, 44);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonPrint
            // 
            this.buttonPrint.AutoSize = true;
            this.buttonPrint.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.TabIndex = 0;
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.Values.Text = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // buttonPrintObwody
            // 
            this.buttonPrintObwody.AutoSize = true;
            this.buttonPrintObwody.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPrintObwody.Name = "buttonPrintObwody";
            this.buttonPrintObwody.TabIndex = 1;
            this.buttonPrintObwody.Tag = "buttonPrintObwody";
            this.buttonPrintObwody.Values.Text = "buttonPrintObwody";
            this.buttonPrintObwody.Click += new System.EventHandler(this.buttonPrintObwody_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Tag = "buttonClose";
            this.buttonClose.Values.Image = global::Fennevia.Properties.Resources.close_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // frmSetKontrolki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 460);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.kryptonPanel1);
            this.MinimizeBox = false;
            this.Name = "frmSetKontrolki";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmSetKontrolki";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWykonano;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWykonano;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelNr;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxNr;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelWykonal;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxWykonal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDataPomiarow;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelDataNexTest;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxDataNexTest;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericIlosc;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelStartCell;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown numericStartCell;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKolorTla;
        private ComponentFactory.Krypton.Toolkit.KryptonColorButton buttonKolorTla;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelObwody;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBoxObwody;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrint;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonPrintObwody;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
    }
}
