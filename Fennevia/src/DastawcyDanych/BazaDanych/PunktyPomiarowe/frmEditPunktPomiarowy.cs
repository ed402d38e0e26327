using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.LangData.PunktyPomiarowe
{
    /// <summary>
    /// Renames one measurement point in the points database (classPunktyPomiarowe).
    /// </summary>
    public partial class frmEditPunktPomiarowy : KryptonForm
    {
        /// <summary>
        /// Returns the new, saved name, or null when cancelled or when the save failed.
        /// </summary>
        public static string EditPunkt(IWin32Window owner, long id, string name)
        {
            using (frmEditPunktPomiarowy okno = new frmEditPunktPomiarowy())
            {
                okno.textNazwa.Text = name;
                if (okno.ShowDialog(owner) == DialogResult.OK && Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_EditPunkt(id, okno.textNazwa.Text))
                {
                    return okno.textNazwa.Text;
                }
            }
            return null;
        }

        public frmEditPunktPomiarowy()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
        }

        private void textNazwa_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = textNazwa.Text.Trim().Length > 0;
        }
    }
}
