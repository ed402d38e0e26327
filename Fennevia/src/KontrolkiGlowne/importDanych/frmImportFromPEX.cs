/*
 * Shows the progress of a protocol conversion that runs on the UI thread. Once shown, the form
 * raises Start, and the handler reports progress through the text, label and progress-bar setters.
 * Any exception the handler throws is logged and ends the dialog with Abort.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Progress of converting an old PE3/PE4 protocol. Once shown it raises Start, whose handler
    /// does the whole conversion and closes the window by setting DialogResult.
    /// </summary>
    public partial class frmImportFromPEX : KryptonForm
    {
        public enum TelbetorPEWersion { TelbetorPE4, TelbetorPE3 }

        public delegate void StartEvent();

        public event StartEvent Start;

        public frmImportFromPEX(TelbetorPEWersion wersja)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            Text = wersja + " -> " + Application.ProductName;
        }

        private void frmImportFromPEX_Shown(object sender, EventArgs e)
        {
            // Paints the window before Start blocks the UI thread, so it is not blank during the
            // conversion.
            Refresh();
            try
            {
                if (Start != null) Start();
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmImportFromPEX: " + ex.Message);
                // Abort lets the caller tell a failed conversion from a finished one.
                DialogResult = DialogResult.Abort;
            }
        }

        public void SetText(string tekst)
        {
            labelText.Values.Text = tekst;
            labelText.Refresh();
        }

        public void SetLabel(string tekst)
        {
            labelInfo.Values.Text = tekst;
            labelInfo.Refresh();
        }

        public void visibleProgres(bool widoczny)
        {
            progressBar.Visible = widoczny;
            progressBar.Value = 0;
        }

        public void SetMaxValue(int max)
        {
            progressBar.Value = 0;
            progressBar.Maximum = max;
        }

        public void SetValue(int wartosc)
        {
            // Treats wartosc as a zero-based index. With Maximum 10, index 9 fills the bar, and
            // index 12 is clamped to 10.
            progressBar.Value = Math.Min(wartosc + 1, progressBar.Maximum);
            progressBar.Refresh();
        }
    }
}
