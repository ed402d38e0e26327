namespace Fennevia.KontrolkiGlowne.zalaczniki
{
    partial class ControlZalacznik
    {
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.DataGridView gridZalacznik;
        private System.Windows.Forms.GroupBox groupUwagi;
        private System.Windows.Forms.TextBox textBoxUwagi;

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.gridZalacznik = new System.Windows.Forms.DataGridView();
            this.groupUwagi = new System.Windows.Forms.GroupBox();
            this.textBoxUwagi = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridZalacznik)).BeginInit();
            this.groupUwagi.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(600, 30);
            // 
            // gridZalacznik
            // 
            this.gridZalacznik.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridZalacznik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridZalacznik.Name = "gridZalacznik";
            // 
            // groupUwagi
            // 
            this.groupUwagi.Controls.Add(this.textBoxUwagi);
            this.groupUwagi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupUwagi.Name = "groupUwagi";
            this.groupUwagi.Size = new System.Drawing.Size(600, 120);
            this.groupUwagi.Text = "groupUwagi";
            // 
            // textBoxUwagi
            // 
            this.textBoxUwagi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxUwagi.Multiline = true;
            this.textBoxUwagi.Name = "textBoxUwagi";
            this.textBoxUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // ControlZalacznik
            // 
            this.Controls.Add(this.gridZalacznik);
            this.Controls.Add(this.groupUwagi);
            this.Controls.Add(this.labelTitle);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "ControlZalacznik";
            this.Size = new System.Drawing.Size(600, 450);
            ((System.ComponentModel.ISupportInitialize)(this.gridZalacznik)).EndInit();
            this.groupUwagi.ResumeLayout(false);
            this.groupUwagi.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
