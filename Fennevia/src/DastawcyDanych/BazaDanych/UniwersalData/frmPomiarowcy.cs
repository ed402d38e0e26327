/*
 * Lists the people from the shared resource store, filtered by the search box, and adds, edits or
 * deletes them. Odswiez rebinds the grid to a new DajOsoby result after every change and every
 * keystroke. DataBindingComplete then sets headers and hides the id, signature and licence
 * columns. Add uses frmDodajPomiarowca and DodajOsobe, edit is delegated to UpdateOsobaInMainBase,
 * and delete uses the current row's id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Properties;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// The inspectors (table OSOBY of classUniwersalDataBase): search, add, edit through
    /// frmDodajPomiarowca, delete.
    /// </summary>
    public partial class frmPomiarowcy : KryptonForm
    {
        /// <summary>
        /// The modal window is disposed when ShowDialog returns.
        /// </summary>
        public static void OtworzOknoPomiarowcow()
        {
            using (frmPomiarowcy okno = new frmPomiarowcy())
            {
                okno.ShowDialog(Program.mainForm);
            }
        }

        public frmPomiarowcy()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            // The first fill runs before the window shows, and the search text is still empty at
            // that point.
            Odswiez();
        }

        private void Odswiez()
        {
            // Each call replaces the data source, so any edit is visible only after this runs
            // again.
            dataGridOsoby.DataSource = Program.bazaDanych.Zasoby.DajOsoby(textSzukaj.Text);
        }

        // Headers and hidden columns are set each time the grid has bound: Mono builds the columns
        // again when the grid binds on showing.
        private void dataGridOsoby_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn kolumna in dataGridOsoby.Columns)
            {
                // Looked up under the form's name, so each form keeps its own column captions.
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.Name);
                // The id stays hidden but readable for delete; the signature and licence-scan
                // columns are hidden too.
                kolumna.Visible = kolumna.Name != "OSOk_1_ID" && kolumna.Name != "OSO_Podpis" && kolumna.Name != "OSO_Uprawnienia";
            }
        }

        private void textSzukaj_TextChanged(object sender, EventArgs e)
        {
            // Each change of the text queries the store again.
            Odswiez();
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            using (frmDodajPomiarowca okno = new frmDodajPomiarowca())
            {
                // Sets the dialog's button text, icon and title for the add case.
                okno.SetButton(Program.interfaceLang.ReadString(this.Name, "DodajOsobe", "DodajOsobe"), Resources.add_32, Program.interfaceLang.ReadString(this.Name, "DodajOsobeTytul", "DodajOsobeTytul"));
                if (okno.ShowDialog(this) == DialogResult.OK)
                {
                    // Eight dialog fields pass in this order: surname, first name, address,
                    // licence number, position, signature, licence expiry date, licence scan.
                    Program.bazaDanych.Zasoby.DodajOsobe(okno.nazwisko, okno.imie, okno.adres, okno.nrUprawnien, okno.stanowisko, okno.podpis, okno.dataWaznosciUprawnien, okno.skanUprawnien);
                    Odswiez();
                }
            }
        }

        /// <summary>
        /// A double-click on a cell lands here as well, because the designer wires CellDoubleClick
        /// to this handler.
        /// </summary>
        private void buttonEdytuj_Click(object sender, EventArgs e)
        {
            if (dataGridOsoby.CurrentRow == null)
            {
                return;
            }
            DataGridViewRow wiersz = dataGridOsoby.CurrentRow;
            // The store's own edit dialog finds the person, shows it and saves the changes.
            if (Program.bazaDanych.Zasoby.UpdateOsobaInMainBase(this, wiersz.Cells["OSO_Imie"].Value.ToString(), wiersz.Cells["OSO_Nazwisko"].Value.ToString(), wiersz.Cells["OSO_NrUprawnien"].Value.ToString(), true) >= 0)
            {
                // The grid is refilled only when the store returns zero or more.
                Odswiez();
            }
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            // No row means no question is asked; only Yes goes on to delete.
            if (dataGridOsoby.CurrentRow != null && KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "UsunOsobe", "UsunOsobe"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Deletes by the hidden OSOk_1_ID value, passed as text.
                Program.bazaDanych.Zasoby.UsunOsobe(dataGridOsoby.CurrentRow.Cells["OSOk_1_ID"].Value.ToString());
                Odswiez();
            }
        }
    }
}
