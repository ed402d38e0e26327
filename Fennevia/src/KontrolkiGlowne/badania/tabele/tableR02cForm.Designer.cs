namespace Fennevia.KontrolkiGlowne.badania.tabele
{
  partial class tableR02cForm
  {
    private System.ComponentModel.IContainer components;

    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    private void InitializeComponent ()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (tableR02Form));
      ((System.ComponentModel.ISupportInitialize) (this.PanelGorny)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (this.PanelGorny.Panel)).BeginInit ();
      this.PanelGorny.SuspendLayout ();
      ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup2)).BeginInit ();
      ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup2.Panel)).BeginInit ();
      this.kryptonHeaderGroup2.SuspendLayout ();
      this.SuspendLayout ();
      // 
      // PanelGorny
      // 
      this.PanelGorny.Size = new System.Drawing.Size (711, 51);
      this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
      this.PanelGorny.ValuesPrimary.Image = ((System.Drawing.Image) (resources.GetObject ("PanelGorny.ValuesPrimary.Image")));
      this.PanelGorny.ValuesSecondary.Heading = "";
      // 
      // kryptonHeaderGroup2
      // 
      this.kryptonHeaderGroup2.Size = new System.Drawing.Size (711, 50);
      this.kryptonHeaderGroup2.ValuesPrimary.Image = null;
      // 
      // tableR02cForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "tableR02Form";
      this.Size = new System.Drawing.Size (723, 579);
      ((System.ComponentModel.ISupportInitialize) (this.PanelGorny.Panel)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (this.PanelGorny)).EndInit ();
      this.PanelGorny.ResumeLayout (false);
      ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup2.Panel)).EndInit ();
      ((System.ComponentModel.ISupportInitialize) (this.kryptonHeaderGroup2)).EndInit ();
      this.kryptonHeaderGroup2.ResumeLayout (false);
      this.ResumeLayout (false);
    }
  }
}
