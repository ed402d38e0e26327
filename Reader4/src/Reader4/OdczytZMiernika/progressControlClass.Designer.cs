#pragma warning disable 1591

namespace Reader4.OdczytZMiernika
{
    partial class progressControlClass
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private ComponentFactory.Krypton.Toolkit.KryptonGroup groupProgres;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelSearching;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelErroInfo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelPercent;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(progressControlClass));
            this.groupProgres = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelSearching = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelErroInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelPercent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres.Panel)).BeginInit();
            this.groupProgres.Panel.SuspendLayout();
            this.groupProgres.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupProgres
            // 
            this.groupProgres.AutoSize = true;
            this.groupProgres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupProgres.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.groupProgres.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderCustom2;
            this.groupProgres.Location = new System.Drawing.Point(0, 0);
            this.groupProgres.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.groupProgres.Name = "groupProgres";
            // 
            // groupProgres.Panel
            // 
            this.groupProgres.Panel.Controls.Add(this.tableLayoutPanel);
            this.groupProgres.Panel.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.groupProgres.Size = new System.Drawing.Size(526, 112);
            this.groupProgres.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left;
            this.groupProgres.StateCommon.Border.Width = 5;
            this.groupProgres.TabIndex = 5;
            this.groupProgres.Tag = "groupProgres";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.progressBar1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelSearching, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelErroInfo, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.labelPercent, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(520, 110);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.progressBar1.Location = new System.Drawing.Point(3, 63);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(430, 15);
            this.progressBar1.TabIndex = 0;
            // 
            // labelSearching
            // 
            this.labelSearching.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.labelSearching, 2);
            this.labelSearching.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.labelSearching.Location = new System.Drawing.Point(3, 3);
            this.labelSearching.Name = "labelSearching";
            this.labelSearching.Size = new System.Drawing.Size(514, 52);
            this.labelSearching.StateCommon.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.labelSearching.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.LongText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.WordEllipsis;
            this.labelSearching.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.labelSearching.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.WordEllipsis;
            this.labelSearching.TabIndex = 1;
            this.labelSearching.Tag = "labelSearching";
            this.labelSearching.Values.ExtraText = "aaa\r\nbbb\r\nccc";
            this.labelSearching.Values.Text = "labelSearching";
            // 
            // labelErroInfo
            // 
            this.labelErroInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelErroInfo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelErroInfo.Location = new System.Drawing.Point(3, 87);
            this.labelErroInfo.Name = "labelErroInfo";
            this.labelErroInfo.Size = new System.Drawing.Size(95, 20);
            this.labelErroInfo.TabIndex = 2;
            this.labelErroInfo.Tag = "labelErroInfo";
            this.labelErroInfo.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelErroInfo.Values.Image")));
            this.labelErroInfo.Values.Text = "labelErroInfo";
            // 
            // labelPercent
            // 
            this.labelPercent.Location = new System.Drawing.Point(439, 61);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(78, 20);
            this.labelPercent.TabIndex = 3;
            this.labelPercent.Tag = "labelPercent";
            this.labelPercent.Values.Text = "labelPercent";
            // 
            // progressControlClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupProgres);
            this.MinimumSize = new System.Drawing.Size(526, 0);
            this.Name = "progressControlClass";
            this.Size = new System.Drawing.Size(526, 112);
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres.Panel)).EndInit();
            this.groupProgres.Panel.ResumeLayout(false);
            this.groupProgres.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres)).EndInit();
            this.groupProgres.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

#pragma warning restore 1591
