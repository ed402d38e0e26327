using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

namespace Reader4.OdczytZMiernika
{
    /// <summary>
    /// Asks the user for the PIN of a meter that needs one; OK hands it back in PIN.
    /// </summary>
    internal partial class frmPinCode : KryptonForm
    {
        public frmPinCode()
        {
            InitializeComponent();
        }

        internal frmPinCode(KryptonManager manager, Lang lang, string meter, string serial)
            : this()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                BackColor = manager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
                Text = lang.ReadString(this.Name, "title", "PIN");
                labelInfo.Text = lang.ReadString(this.Name, "labelInfo", "%1% (SN: %2%)").Replace("%1%", meter).Replace("%2%", serial);
            }
        }

        internal string PIN { get { return textBoxPIN.Text; } }
    }
}
