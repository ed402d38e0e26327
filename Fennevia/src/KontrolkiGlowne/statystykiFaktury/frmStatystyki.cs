using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.statystykiFaktury
{

    /// <summary>
    /// Counts of measurements in each table of the open protocol, as they go onto an invoice. The
    /// protocol statistics and the warnings list show their own tables in the same window.
    /// </summary>
    public partial class frmStatystyki : KryptonForm
    {
        /// <summary>
        /// Columns of the data table that are shown; the others only steer the view.
        /// </summary>
        protected string[] kolumny = { "TAB_Name", "TAB_1" };

        public frmStatystyki()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the table from each measurement table that the protocol holds.
        /// </summary>
        protected virtual DataTable Dane()
        {
            DataTable tabela = new DataTable();
            foreach (TableAndElements typ in ProtocolClassTableAndElements.GetOnlyTable())
            {
                if (Program.protokol.TableExist(typ.ToString()))
                {
                    Wypelnij(typ, tabela);
                }
            }
            return tabela;
        }

        protected virtual void Wypelnij(TableAndElements typ, DataTable tabela)
        {
            Program.protokol.TableAndProtocolElements.GetStatystykiForFaktura(typ, tabela);
        }

        /// <summary>
        /// A table's title row is a heading.
        /// </summary>
        protected virtual bool Naglowek(DataRow wiersz)
        {
            return wiersz["TAB_RowTyp"].ToString() == "2";
        }

        private void frmStatystyki_Load(object sender, EventArgs e)
        {
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            dataGridView.DataSource = Program.protokol == null ? new DataTable() : Dane();
        }

        private void dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn kolumna in dataGridView.Columns)
            {
                kolumna.Visible = Array.IndexOf(kolumny, kolumna.Name) >= 0;
                kolumna.HeaderText = Program.interfaceLang.ReadString(Name, kolumna.Name, kolumna.Name);
            }
            foreach (DataGridViewRow wiersz in dataGridView.Rows)
            {
                if (Naglowek(((DataRowView)wiersz.DataBoundItem).Row))
                {
                    wiersz.DefaultCellStyle.Font = new Font(dataGridView.Font, FontStyle.Bold);
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
