/*
 * Shows every scheduled task from the database in a grid and reloads the whole list after each
 * add, edit, delete or done toggle. The buttons act on the row behind the grid's current row, and
 * each one does nothing when there is no such row. Adding and editing go through
 * frmEditTask.EditTask, and the list reloads only when that call returns true. After each binding,
 * the column headers are translated and the ID column is hidden, and overdue open tasks are drawn
 * in red.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.Harmonogram
{
    /// <summary>
    /// The schedule: every task by date, with adding, editing, deleting and marking done. Open
    /// tasks whose date has passed are shown in red.
    /// </summary>
    public partial class frmHarmonogram : KryptonForm
    {
        public frmHarmonogram()
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Zaladuj();
        }

        private void Zaladuj()
        {
            // Each reload rebinds the grid, which raises DataBindingComplete again, so the headers
            // and the hidden ID column are set anew every time.
            dataGridView.DataSource = Program.bazaDanych.Harmonogram.PobierzZadania();
        }

        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn kolumna in dataGridView.Columns)
            {
                // The ID stays in the bound row even when hidden, because edit, delete and done
                // all find the task by it.
                kolumna.Visible = kolumna.Name != "HARk_1_ID";
                kolumna.HeaderText = Program.interfaceLang.ReadString(Name, kolumna.Name, kolumna.Name);
            }
        }

        /// <summary>
        /// The row of the current task, or null when the list is empty.
        /// </summary>
        private DataRow Zadanie
        {
            get { return dataGridView.CurrentRow == null ? null : ((DataRowView)dataGridView.CurrentRow.DataBoundItem).Row; }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRow wiersz = ((DataRowView)dataGridView.Rows[e.RowIndex].DataBoundItem).Row;
            // Compared with the current time of day, so a task dated today at 08:00 turns red
            // after 08:00 unless it is done.
            if (!(bool)wiersz["HAR_Done"] && (DateTime)wiersz["HAR_Date"] < DateTime.Now)
            {
                e.CellStyle.ForeColor = Color.Red;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // A new task is passed as ID -1, with the current time and empty fields.
            if (frmEditTask.EditTask(this, -1, DateTime.Now, "", "", "", "", "", false))
                Zaladuj();
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            DataRow z = Zadanie;
            if (z != null && frmEditTask.EditTask(this, (long)z["HARk_1_ID"], (DateTime)z["HAR_Date"], z["HAR_Firma"].ToString(), z["HAR_Obiekt"].ToString(),
                z["HAR_Title"].ToString(), z["HAR_Opis"].ToString(), z["HAR_File"].ToString(), (bool)z["HAR_Done"]))
                Zaladuj();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            DataRow z = Zadanie;
            if (z != null && KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(Name, "confirmDelete", "confirmDelete"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Program.bazaDanych.Harmonogram.UsunZadanie((long)z["HARk_1_ID"]);
                Zaladuj();
            }
        }

        private void buttonDone_Click(object sender, EventArgs e)
        {
            DataRow z = Zadanie;
            if (z != null)
            {
                // Flips the stored flag, so pressing the button on a done task marks it open
                // again.
                Program.bazaDanych.Harmonogram.UstawWykonane((long)z["HARk_1_ID"], !(bool)z["HAR_Done"]);
                Zaladuj();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
