using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Firms (owners) and their measuring places. Both tables are edited in the grids: the new row at
    /// the end adds, a changed row is saved, Delete removes (an owner together with its places).
    /// </summary>
    public partial class frmFirmy : KryptonForm
    {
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
            OdswiezFirmy();
        }

        /// <summary>
        /// Id of the selected firm, or -1 when no saved firm is selected.
        /// </summary>
        private int IdFirmy
        {
            get
            {
                object id = dataGridFirmy.CurrentRow == null ? null : dataGridFirmy.CurrentRow.Cells["WLAk_1_ID"].Value;
                return (id == null || id is DBNull) ? -1 : Convert.ToInt32(id);
            }
        }

        private void OdswiezFirmy()
        {
            DataTable firmy = Program.bazaDanych.Zasoby.DajFirmy(textSzukaj.Text);
            firmy.RowChanged += new DataRowChangeEventHandler(firmy_RowChanged);
            dataGridFirmy.DataSource = firmy;
            UstawKolumny(dataGridFirmy, "WLAk_1_ID");
            OdswiezMiejsca();
        }

        private void OdswiezMiejsca()
        {
            DataTable miejsca = Program.bazaDanych.Zasoby.DajObiektyFirmy(IdFirmy, textSzukajMiejsca.Text);
            miejsca.RowChanged += new DataRowChangeEventHandler(miejsca_RowChanged);
            dataGridMiejsca.DataSource = miejsca;
            UstawKolumny(dataGridMiejsca, "MIEk_1_ID", "WLA_ID");
            // Places are added only to a firm that is already in the database.
            dataGridMiejsca.ReadOnly = IdFirmy < 0;
            dataGridMiejsca.AllowUserToAddRows = IdFirmy >= 0;
        }

        private void UstawKolumny(DataGridView siatka, params string[] ukryte)
        {
            foreach (DataGridViewColumn kolumna in siatka.Columns)
            {
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.Name);
                kolumna.Visible = Array.IndexOf(ukryte, kolumna.Name) < 0;
            }
        }

        /// <summary>
        /// Values of the columns Nazwa, ShortNazwa, Adres, MiastoIKod, Telefon, FAX, Email, WWW, Opis
        /// (prefixed WLA_ or MIE_); empty cells give "".
        /// </summary>
        private static string[] Pola(DataRow wiersz, string prefiks)
        {
            string[] nazwy = { "Nazwa", "ShortNazwa", "Adres", "MiastoIKod", "Telefon", "FAX", "Email", "WWW", "Opis" };
            string[] wartosci = new string[nazwy.Length];
            for (int i = 0; i < nazwy.Length; i++)
            {
                wartosci[i] = wiersz[prefiks + nazwy[i]].ToString();
            }
            return wartosci;
        }

        private void firmy_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            string[] p = Pola(e.Row, "WLA_");
            if (e.Action == DataRowAction.Add)
            {
                Program.bazaDanych.Zasoby.DodajWlasciciel(p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], e.Row["WLA_NIP"].ToString());
                // The new row gets its id only from a reload, run after this event.
                BeginInvoke(new MethodInvoker(OdswiezFirmy));
            }
            else if (e.Action == DataRowAction.Change)
            {
                Program.bazaDanych.Zasoby.EdytujWlasciciela(e.Row["WLAk_1_ID"].ToString(), p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], e.Row["WLA_NIP"].ToString());
            }
        }

        private void miejsca_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            string[] p = Pola(e.Row, "MIE_");
            if (e.Action == DataRowAction.Add)
            {
                Program.bazaDanych.Zasoby.DodajMiejsce(IdFirmy.ToString(), p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8]);
                BeginInvoke(new MethodInvoker(OdswiezMiejsca));
            }
            else if (e.Action == DataRowAction.Change)
            {
                Program.bazaDanych.Zasoby.EdytujMiejsce(e.Row["MIEk_1_ID"].ToString(), p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8]);
            }
        }

        private bool PotwierdzUsuniecie(string klucz)
        {
            return KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, klucz, klucz), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private void dataGridFirmy_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = !PotwierdzUsuniecie("UsunFirme");
            if (!e.Cancel)
            {
                Program.bazaDanych.Zasoby.UsunWlasiciela(e.Row.Cells["WLAk_1_ID"].Value.ToString());
            }
        }

        private void dataGridMiejsca_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            e.Cancel = !PotwierdzUsuniecie("UsunMiejsce");
            if (!e.Cancel)
            {
                Program.bazaDanych.Zasoby.UsunMiejsce(e.Row.Cells["MIEk_1_ID"].Value.ToString());
            }
        }

        private void textSzukaj_TextChanged(object sender, EventArgs e)
        {
            OdswiezFirmy();
        }

        private void dataGridFirmy_CurrentCellChanged(object sender, EventArgs e)
        {
            OdswiezMiejsca();
        }
    }
}
