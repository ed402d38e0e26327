using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    /// <summary>
    /// Edits a row's remark and what it does to the verdict: 0 none, 3 the row is left out of
    /// the results, 4 the table fails.
    /// </summary>
    public partial class frmWorning : KryptonForm
    {
        public frmWorning()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        /// <param name="showTyp">false hides the choice of the remark's effect</param>
        /// <returns>true when accepted; typ and text then hold the new values</returns>
        public static bool EditWorning(IWin32Window owner, ref long typ, ref string text, bool showTyp)
        {
            using (frmWorning form = new frmWorning())
            {
                form.textBoxWorning.Text = text;
                form.radioButtonOmitted.Checked = typ == 3;
                form.radioButtonNegative.Checked = typ == 4;
                form.radioButtonNone.Checked = typ != 3 && typ != 4;
                form.panelTyp.Visible = showTyp;
                if (form.ShowDialog(owner) != DialogResult.OK)
                    return false;
                text = form.textBoxWorning.Text;
                typ = form.radioButtonOmitted.Checked ? 3 : form.radioButtonNegative.Checked ? 4 : 0;
                return true;
            }
        }
    }
}
