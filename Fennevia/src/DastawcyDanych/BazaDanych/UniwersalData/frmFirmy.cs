/*
 * Shows firms from the database in an upper grid and the places of the selected firm in a lower
 * grid, each filtered by its own search box. OdswiezFirmy rebinds the firm grid and then always
 * calls OdswiezMiejsca, which reads the selected firm's id from the firm grid's current row, so
 * the places always follow the selected firm. Add and edit open frmDaneFirmy, read nine named
 * fields with a WLA_ or MIE_ prefix, pass them to Program.bazaDanych.Zasoby and refresh the
 * affected grid. Deletes run only after a Yes answer to a translated question.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Firms (owners) and their measuring places, each list with search, add, edit through
    /// frmDaneFirmy and delete (an owner together with its places), like the inspectors' window.
    /// </summary>
    public partial class frmFirmy : KryptonForm
    {
        /// <summary>
        /// Shows the window modally over the main form, and the using block disposes it once it
        /// closes.
        /// </summary>
        public static void ShowFormFirmy()
        {
            using (frmFirmy okno = new frmFirmy())
            {
                okno.ShowDialog(Program.mainForm);
            }
        }

        public frmFirmy()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            // Fills both grids at once, because OdswiezFirmy also refreshes the places.
            OdswiezFirmy();
        }

        /// <summary>
        /// Id of the selected firm, or -1 when no firm is selected.
        /// </summary>
        private int IdFirmy
        {
            get
            {
                // Reads the hidden WLAk_1_ID cell of the current row on every call, so after a
                // rebind it reflects whichever row is current then; no row, null or DBNull give
                // -1.
                object id = dataGridFirmy.CurrentRow == null ? null : dataGridFirmy.CurrentRow.Cells["WLAk_1_ID"].Value;
                return (id == null || id is DBNull) ? -1 : Convert.ToInt32(id);
            }
        }

        private void OdswiezFirmy()
        {
            // Rebinding can move the current row, so the places are reloaded right after to match
            // it.
            dataGridFirmy.DataSource = Program.bazaDanych.Zasoby.DajFirmy(textSzukaj.Text);
            OdswiezMiejsca();
        }

        private void OdswiezMiejsca()
        {
            // With no firm selected this passes -1 as the firm id.
            dataGridMiejsca.DataSource = Program.bazaDanych.Zasoby.DajObiektyFirmy(IdFirmy, textSzukajMiejsca.Text);
            // Places are added only to a selected firm.
            buttonDodajMiejsce.Enabled = IdFirmy >= 0;
        }

        // Headers and hidden columns are set each time a grid has bound: Mono builds the columns
        // again when the grid binds on showing.
        private void dataGridFirmy_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            UstawKolumny(dataGridFirmy, "WLAk_1_ID");
        }

        private void dataGridMiejsca_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            UstawKolumny(dataGridMiejsca, "MIEk_1_ID", "WLA_ID");
        }

        /// <summary>
        /// Each header is looked up under this form's name by column name, falling back to the name
        /// itself; columns named in ukryte are hidden, e.g. MIEk_1_ID and WLA_ID in the places
        /// grid.
        /// </summary>
        private void UstawKolumny(DataGridView siatka, params string[] ukryte)
        {
            foreach (DataGridViewColumn kolumna in siatka.Columns)
            {
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.Name);
                kolumna.Visible = Array.IndexOf(ukryte, kolumna.Name) < 0;
            }
        }

        /// <summary>
        /// Values typed for the columns Nazwa, ShortNazwa, Adres, MiastoIKod, Telefon, FAX, Email, WWW, Opis
        /// (prefixed WLA_ or MIE_).
        /// </summary>
        private static string[] Pola(frmDaneFirmy okno, string prefiks)
        {
            // The order of these names fixes the order of the values, and the callers pass p[0] to
            // p[8] by position, so reordering here changes which database argument gets which
            // value.
            string[] nazwy = { "Nazwa", "ShortNazwa", "Adres", "MiastoIKod", "Telefon", "FAX", "Email", "WWW", "Opis" };
            string[] wartosci = new string[nazwy.Length];
            for (int i = 0; i < nazwy.Length; i++)
            {
                // The key is the prefix plus the name, e.g. "WLA_" + "Nazwa" gives "WLA_Nazwa".
                wartosci[i] = okno[prefiks + nazwy[i]];
            }
            return wartosci;
        }

        private void buttonDodajFirme_Click(object sender, EventArgs e)
        {
            using (frmDaneFirmy okno = new frmDaneFirmy(dataGridFirmy, null))
            {
                if (okno.ShowDialog(this) == DialogResult.OK)
                {
                    string[] p = Pola(okno, "WLA_");
                    // The NIP is read apart from Pola and passed as the tenth argument, for firms
                    // only.
                    Program.bazaDanych.Zasoby.DodajWlasciciel(p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], okno["WLA_NIP"]);
                    OdswiezFirmy();
                }
            }
        }

        private void buttonEdytujFirme_Click(object sender, EventArgs e)
        {
            // Also reached by a double-click on a firm cell; with no current row nothing happens.
            if (dataGridFirmy.CurrentRow == null)
            {
                return;
            }
            using (frmDaneFirmy okno = new frmDaneFirmy(dataGridFirmy, dataGridFirmy.CurrentRow))
            {
                if (okno.ShowDialog(this) == DialogResult.OK)
                {
                    string[] p = Pola(okno, "WLA_");
                    // The id is read after the dialog closes, from the row that is still current.
                    Program.bazaDanych.Zasoby.EdytujWlasciciela(IdFirmy.ToString(), p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], okno["WLA_NIP"]);
                    OdswiezFirmy();
                }
            }
        }

        private void buttonDodajMiejsce_Click(object sender, EventArgs e)
        {
            // Repeats the check behind the button's Enabled state, so no place is added without a
            // firm.
            if (IdFirmy < 0)
            {
                return;
            }
            using (frmDaneFirmy okno = new frmDaneFirmy(dataGridMiejsca, null))
            {
                if (okno.ShowDialog(this) == DialogResult.OK)
                {
                    string[] p = Pola(okno, "MIE_");
                    Program.bazaDanych.Zasoby.DodajMiejsce(IdFirmy.ToString(), p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8]);
                    OdswiezMiejsca();
                }
            }
        }

        private void buttonEdytujMiejsce_Click(object sender, EventArgs e)
        {
            if (dataGridMiejsca.CurrentRow == null)
            {
                return;
            }
            using (frmDaneFirmy okno = new frmDaneFirmy(dataGridMiejsca, dataGridMiejsca.CurrentRow))
            {
                if (okno.ShowDialog(this) == DialogResult.OK)
                {
                    string[] p = Pola(okno, "MIE_");
                    // The place id comes from the hidden MIEk_1_ID column of the current row.
                    Program.bazaDanych.Zasoby.EdytujMiejsce(dataGridMiejsca.CurrentRow.Cells["MIEk_1_ID"].Value.ToString(), p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8]);
                    OdswiezMiejsca();
                }
            }
        }

        private bool PotwierdzUsuniecie(string klucz)
        {
            // The question text is looked up by key, falling back to the key itself; only Yes
            // confirms.
            return KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, klucz, klucz), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void buttonUsunFirme_Click(object sender, EventArgs e)
        {
            if (dataGridFirmy.CurrentRow != null && PotwierdzUsuniecie("UsunFirme"))
            {
                Program.bazaDanych.Zasoby.UsunWlasiciela(IdFirmy.ToString());
                // Refreshes both grids, so the places of the removed firm are reloaded too.
                OdswiezFirmy();
            }
        }

        private void buttonUsunMiejsce_Click(object sender, EventArgs e)
        {
            if (dataGridMiejsca.CurrentRow != null && PotwierdzUsuniecie("UsunMiejsce"))
            {
                Program.bazaDanych.Zasoby.UsunMiejsce(dataGridMiejsca.CurrentRow.Cells["MIEk_1_ID"].Value.ToString());
                OdswiezMiejsca();
            }
        }

        private void textSzukaj_TextChanged(object sender, EventArgs e)
        {
            OdswiezFirmy();
        }

        /// <summary>
        /// Also handles typing in the place search box, so a new filter reloads the places.
        /// </summary>
        private void dataGridFirmy_CurrentCellChanged(object sender, EventArgs e)
        {
            OdswiezMiejsca();
        }
    }
}
