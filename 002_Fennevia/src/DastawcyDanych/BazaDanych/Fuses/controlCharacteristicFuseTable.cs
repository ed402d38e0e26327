using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    /// <summary>
    /// Wartości jednej charakterystyki z bazy bazaFuses: wiersz na każdy prąd In z prądami zadziałania
    /// dla czasów 100…5000 ms. Komórki zapisują się do bazy od razu po zmianie.
    /// </summary>
    public partial class controlCharacteristicFuseTable : UserControl
    {
        private long charID = -1;

        public controlCharacteristicFuseTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ujemne id czyści tabelę (brak wybranej charakterystyki).
        /// </summary>
        public void LoadCharacteristic(long charID, FuseType typ)
        {
            this.charID = charID;
            DataTable wartosci = charID < 0 ? null : Program.bazaDanych.Bezpieczniki.GetIn(charID, decimal.MinValue);
            if (wartosci != null)
            {
                wartosci.ColumnChanged += new DataColumnChangeEventHandler(wartosci_ColumnChanged);
            }
            dataGridWartosci.DataSource = wartosci;
            foreach (DataGridViewColumn kolumna in dataGridWartosci.Columns)
            {
                kolumna.HeaderText = Program.interfaceLang.ReadString("frmFuses", kolumna.Name, kolumna.Name);
                kolumna.Visible = kolumna.Name.StartsWith("CHA_") && kolumna.Name != "CHA_ID";
            }
        }

        private void wartosci_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            decimal wartosc;
            if (decimal.TryParse(Convert.ToString(e.ProposedValue), out wartosc))
            {
                Program.bazaDanych.Bezpieczniki.SetCharacteristicValue((long)e.Row["VALk_1_ID"], e.Column.ColumnName, wartosc);
            }
        }

        /// <summary>
        /// Dodaje wiersz o prądzie In większym o 1 od największego i otwiera go do edycji.
        /// </summary>
        public void AddNewRow()
        {
            if (charID < 0)
            {
                return;
            }
            decimal In = decimal.One;
            foreach (DataRow wiersz in ((DataTable)dataGridWartosci.DataSource).Rows)
            {
                In = Math.Max(In, Convert.ToDecimal(wiersz["CHA_In"]) + decimal.One);
            }
            Program.bazaDanych.Bezpieczniki.AddCharacteristicValue(charID, In, new List<decimal>());
            LoadCharacteristic(charID, FuseType.NaN);
            dataGridWartosci.CurrentCell = dataGridWartosci.Rows[dataGridWartosci.Rows.Count - 1].Cells["CHA_In"];
            dataGridWartosci.BeginEdit(true);
        }

        public void EditCurrentRow()
        {
            if (dataGridWartosci.CurrentRow != null)
            {
                dataGridWartosci.CurrentCell = dataGridWartosci.CurrentRow.Cells["CHA_100"];
                dataGridWartosci.BeginEdit(true);
            }
        }

        public void DeleteCurrentRow()
        {
            if (dataGridWartosci.CurrentRow != null)
            {
                Program.bazaDanych.Bezpieczniki.DeleteCharacteristicIn(new List<string> { dataGridWartosci.CurrentRow.Cells["VALk_1_ID"].Value.ToString() });
                LoadCharacteristic(charID, FuseType.NaN);
            }
        }
    }
}
