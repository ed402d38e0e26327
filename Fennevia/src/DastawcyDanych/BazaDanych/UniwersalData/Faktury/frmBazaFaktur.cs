/*
 * A change in either text box or either date picker reruns the query and rebinds the grid, and so
 * does a deletion. The constructor does the first load. Delete and print both find the invoice
 * through the hidden FAKk_1_ID column of the current row.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Faktury
{
    /// <summary>
    /// The invoices of classBazaFaktur, filtered by buyer, number and date range; deletes the selected
    /// invoice.
    /// </summary>
    public partial class frmBazaFaktur : KryptonForm
    {
        public frmBazaFaktur()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            // This fills the grid before the form is shown. The handler ignores its arguments, so
            // null is passed for both.
            Odswiez(null, null);
        }

        /// <summary>
        /// An unticked date does not limit the list (DateTime.MinValue for GetListaFaktur).
        /// </summary>
        private void Odswiez(object sender, EventArgs e)
        {
            // Each filter change runs a new query with all four current filter values, so the
            // filters combine.
            dataGridFaktury.DataSource = Program.bazaDanych.bazaFaktur.GetListaFaktur(textNabywca.Text, textNumer.Text,
                dateOd.Checked ? dateOd.Value : DateTime.MinValue, dateDo.Checked ? dateDo.Value : DateTime.MinValue);
            foreach (DataGridViewColumn kolumna in dataGridFaktury.Columns)
            {
                // Headers and visibility are set again on every refresh, after the new DataSource
                // is bound. Each header is looked up under the column's own name.
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.Name);
                // The id column stays in the grid but is hidden, because delete and print read it
                // from there.
                kolumna.Visible = kolumna.Name != "FAKk_1_ID";
            }
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            // Without a current row this does nothing. The delete runs only after the user answers
            // Yes.
            if (dataGridFaktury.CurrentRow != null && KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "UsunFakture", "UsunFakture"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Program.bazaDanych.bazaFaktur.DeleteFaktura(Convert.ToInt64(dataGridFaktury.CurrentRow.Cells["FAKk_1_ID"].Value));
                // Reloading with the same filters removes the deleted invoice from the list.
                Odswiez(sender, e);
            }
        }

        /// <summary>
        /// Print preview of the selected invoice, original and copy.
        /// </summary>
        private void buttonDrukuj_Click(object sender, EventArgs e)
        {
            if (dataGridFaktury.CurrentRow != null)
                KontrolkiGlowne.kontrolki.frmSetKontrolki.Podglad(this, new Wydruk.Faktura.PE5ParametryDrukuFakturyClass(Program.bazaDanych.bazaFaktur.GetFaktura(Convert.ToInt64(dataGridFaktury.CurrentRow.Cells["FAKk_1_ID"].Value))));
        }
    }
}
