/*
 * Shows the rated-current rows of one fuse characteristic in a grid and writes each edited cell
 * straight to Program.bazaDanych.Bezpieczniki through the bound DataTable's ColumnChanged event.
 * LoadCharacteristic must run first, because it sets charID and binds that table. Adding and
 * deleting rows change the database first, then reload the whole table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    /// <summary>
    /// The values of one characteristic in bazaFuses: a row per rated current In with the tripping
    /// currents for 100…5000 ms. A changed cell is written to the database at once.
    /// </summary>
    public partial class controlCharacteristicFuseTable : UserControl
    {
        /// <summary>
        /// -1 means no characteristic is loaded, and AddNewRow then does nothing.
        /// </summary>
        private long charID = -1;

        public controlCharacteristicFuseTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A negative id clears the table (no characteristic selected).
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
                // Only columns starting with "CHA_" are shown, except CHA_ID. Hidden ones such as
                // VALk_1_ID are still read by the change handler and by DeleteCurrentRow.
                kolumna.Visible = kolumna.Name.StartsWith("CHA_") && kolumna.Name != "CHA_ID";
            }
        }

        private void wartosci_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            decimal wartosc;
            // A value that does not parse as a decimal, such as an empty cell, stays in the table
            // but is not written to the database.
            if (decimal.TryParse(Convert.ToString(e.ProposedValue), out wartosc))
            {
                Program.bazaDanych.Bezpieczniki.SetCharacteristicValue((long)e.Row["VALk_1_ID"], e.Column.ColumnName, wartosc);
            }
        }

        /// <summary>
        /// Adds a row whose In is the largest one plus 1 and opens it for editing.
        /// </summary>
        public void AddNewRow()
        {
            if (charID < 0)
            {
                return;
            }
            // Example: rows with In 6 and 10 give max(1, 7, 11) = 11. An empty table gives 1.
            decimal In = decimal.One;
            foreach (DataRow wiersz in ((DataTable)dataGridWartosci.DataSource).Rows)
            {
                In = Math.Max(In, Convert.ToDecimal(wiersz["CHA_In"]) + decimal.One);
            }
            Program.bazaDanych.Bezpieczniki.AddCharacteristicValue(charID, In, new List<decimal>());
            // LoadCharacteristic does not use its type argument, so FuseType.NaN changes nothing
            // here.
            LoadCharacteristic(charID, FuseType.NaN);
            dataGridWartosci.CurrentCell = dataGridWartosci.Rows[dataGridWartosci.Rows.Count - 1].Cells["CHA_In"];
            dataGridWartosci.BeginEdit(true);
        }

        public void EditCurrentRow()
        {
            if (dataGridWartosci.CurrentRow != null)
            {
                // Editing starts at the CHA_100 column, not at In.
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
