/*
 * Dialog for the three texts printed above the table. The properties read and write the text boxes
 * directly, so values set before the dialog is shown become its defaults, and the edited values
 * are read back after it closes.
 */
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

namespace Reader4.PrzegladanieDanych
{
    /// <summary>
    /// Asks for the title, the object and the performer printed above the table.
    /// </summary>
    internal partial class frmPrintTitle : KryptonForm
    {
        public frmPrintTitle()
        {
            InitializeComponent();
        }

        internal frmPrintTitle(KryptonManager manager, Lang lang)
            : this()
        {
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                BackColor = manager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                lang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
                Text = lang.ReadString(this.Name, "title", "frmPrintTitle");
            }
        }

        internal string Title { get { return textBoxTitle.Text; } set { textBoxTitle.Text = value; } }
        /// <summary>
        /// The multiline box needs "\r\n" line breaks, while callers use "\n". For example, "A\nB"
        /// is shown on two lines and read back as "A\nB".
        /// </summary>
        internal string ObiectName { get { return textBoxObiect.Text.Replace("\r\n", "\n"); } set { textBoxObiect.Text = value.Replace("\n", "\r\n"); } }
        internal string Wykonawca { get { return textBoxWykonawca.Text; } set { textBoxWykonawca.Text = value; } }
    }
}
