using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.LangData.PunktyPomiarowe
{
    /// <summary>
    /// Zmiana nazwy jednego punktu pomiarowego w bazie punktów (classPunktyPomiarowe).
    /// </summary>
    public partial class frmEditPunktPomiarowy : KryptonForm
    {
        /// <summary>
        /// Zwraca nową, zapisaną nazwę albo null, gdy edycję anulowano lub zapis się nie udał.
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
        }

        private void textNazwa_TextChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = textNazwa.Text.Trim().Length > 0;
        }
    }
}
