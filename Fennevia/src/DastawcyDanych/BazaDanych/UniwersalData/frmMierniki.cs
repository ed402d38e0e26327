/*
 * Lists meters from the shared resource store, filtered by the search box, and adds, edits or
 * deletes them. Every path that changes the data, and every keystroke in the search box, ends in
 * Odswiez, which rebinds the grid to a fresh result of DajMierniki. The binding-complete handler
 * then relabels and hides the columns again. Adding goes through frmDodajMiernik and DodajMiernik,
 * editing is handed to UpdateMeterInMainBase, and deleting reads the id from the hidden column of
 * the current row.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Properties;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// The meters (table MIERNIKI of classUniwersalDataBase): search, add, edit through
    /// frmDodajMiernik, delete.
    /// </summary>
    public partial class frmMierniki : KryptonForm
    {
        /// <summary>
        /// The window is shown modal over the main form, and the using block disposes it once
        /// ShowDialog returns.
        /// </summary>
        public static void OtworzOknoMierniki()
        {
            using (frmMierniki okno = new frmMierniki())
            {
                okno.ShowDialog(Program.mainForm);
            }
        }

        public frmMierniki()
        {
            InitializeComponent();
            // Translations load after InitializeComponent so that the controls they name already
            // exist.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // When the language has no Title entry, the designer's text stays as the title.
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            Odswiez();
        }

        private void Odswiez()
        {
            // Assigning a new data source raises DataBindingComplete, so headers and hidden
            // columns are applied to the new result.
            dataGridMierniki.DataSource = Program.bazaDanych.Zasoby.DajMierniki(textSzukaj.Text);
        }

        // Headers and hidden columns are set each time the grid has bound: Mono builds the columns
        // again when the grid binds on showing.
        private void dataGridMierniki_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn kolumna in dataGridMierniki.Columns)
            {
                // The column name is both the key and the fallback, so a column with no
                // translation shows its field name.
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.Name);
                // The id column is hidden from view, but its cell values stay readable, and the
                // delete handler relies on them.
                kolumna.Visible = kolumna.Name != "MIEk_1_ID" && kolumna.Name != "MIE_CalibrationDocument";
            }
        }

        private void textSzukaj_TextChanged(object sender, EventArgs e)
        {
            Odswiez();
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            using (frmDodajMiernik okno = new frmDodajMiernik())
            {
                // Sets the shared add/edit dialog's button text, icon and title for the add case.
                okno.SetButton(Program.interfaceLang.ReadString(this.Name, "DodajMiernik", "DodajMiernik"), Resources.add_32, Program.interfaceLang.ReadString(this.Name, "DodajMiernikTytul", "DodajMiernikTytul"));
                // The store is written only on OK, from the fields the dialog filled, and the grid
                // is refilled afterwards.
                if (okno.ShowDialog(this) == DialogResult.OK)
                {
                    Program.bazaDanych.Zasoby.DodajMiernik(okno.producent, okno.nazwa, okno.SN, okno.PIN, okno.GetDataWzorcowania(), okno.swiadectwo);
                    Odswiez();
                }
            }
        }

        private void buttonEdytuj_Click(object sender, EventArgs e)
        {
            // With no current row, for example when the search matched nothing, there is nothing
            // to edit.
            if (dataGridMierniki.CurrentRow == null)
            {
                return;
            }
            DataGridViewRow wiersz = dataGridMierniki.CurrentRow;
            // The store's own edit dialog finds the meter, shows it and saves the changes.
            if (Program.bazaDanych.Zasoby.UpdateMeterInMainBase(this, wiersz.Cells["MIE_Producent"].Value.ToString(), wiersz.Cells["MIE_Nazwa"].Value.ToString(), wiersz.Cells["MIE_SN"].Value.ToString(), true) >= 0)
            {
                // Only a result of zero or more refills the grid; a negative result leaves the
                // grid as it was.
                Odswiez();
            }
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so no question is asked when no row is current, and only Yes
            // deletes.
            if (dataGridMierniki.CurrentRow != null && KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "UsunMiernik", "UsunMiernik"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The key comes from the hidden id column and is passed as text.
                Program.bazaDanych.Zasoby.UsunMiernik(dataGridMierniki.CurrentRow.Cells["MIEk_1_ID"].Value.ToString());
                Odswiez();
            }
        }
    }
}
