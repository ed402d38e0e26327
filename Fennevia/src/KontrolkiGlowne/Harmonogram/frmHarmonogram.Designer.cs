namespace Fennevia.KontrolkiGlowne.Harmonogram
{
    partial class frmHarmonogram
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
            this.dataGridView = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.buttonAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDelete = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonDone = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonClose = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(784, 418);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.buttonEdit_Click);
            this.dataGridView.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView_DataBindingComplete);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.buttonClose);
            this.kryptonPanel1.Controls.Add(this.buttonDone);
            this.kryptonPanel1.Controls.Add(this.buttonDelete);
            this.kryptonPanel1.Controls.Add(this.buttonEdit);
            this.kryptonPanel1.Controls.Add(this.buttonAdd);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 418);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.kryptonPanel1.Size = new System.Drawing.Size(784, 44);
            this.kryptonPanel1.TabIndex = 1;
            // 
            // buttonAdd
            // 
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Tag = "buttonAdd";
            this.buttonAdd.Values.Image = global::Fennevia.Properties.Resources.add_32;
            this.buttonAdd.Values.Text = "buttonAdd";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonEdit
            // 
            this.buttonEdit.AutoSize = true;
            this.buttonEdit.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonEdit.Name = "buttonEdit";
            this.buttonEdit.TabIndex = 1;
            this.buttonEdit.Tag = "buttonEdit";
            this.buttonEdit.Values.Image = global::Fennevia.Properties.Resources.edit_32;
            this.buttonEdit.Values.Text = "buttonEdit";
            this.buttonEdit.Click += new System.EventHandler(this.buttonEdit_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.AutoSize = true;
            this.buttonDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Tag = "buttonDelete";
            this.buttonDelete.Values.Image = global::Fennevia.Properties.Resources.delete_32;
            this.buttonDelete.Values.Text = "buttonDelete";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonDone
            // 
            this.buttonDone.AutoSize = true;
            this.buttonDone.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonDone.Name = "buttonDone";
            this.buttonDone.TabIndex = 3;
            this.buttonDone.Tag = "buttonDone";
            this.buttonDone.Values.Image = global::Fennevia.Properties.Resources.ok_32;
            this.buttonDone.Values.Text = "buttonDone";
            this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.AutoSize = true;
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Tag = "buttonClose";
            this.buttonClose.Values.Image = global::Fennevia.Properties.Resources.close_32;
            this.buttonClose.Values.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // frmHarmonogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.kryptonPanel1);
            this.MinimizeBox = false;
            this.Name = "frmHarmonogram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmHarmonogram";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView dataGridView;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDelete;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonDone;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonClose;
    }
}
