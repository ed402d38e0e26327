using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych.NormsData;

namespace Fennevia.KontrolkiGlowne.NormEditor
{
    /// <summary>
    /// Edits one norm of the program or of the protocol: its name, types, subtypes (a new subtype gets
    /// the required values of the program's template) and the sign and value of each required value.
    /// </summary>
    public partial class EditNormForm : KryptonForm
    {
        public enum NormSource
        {
            Program,
            Protocol
        }

        private readonly ProgramNormsDataHandler baza;
        private readonly string normId;
        private readonly string nazwaNormy;

        public EditNormForm(string normId, NormSource source)
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            this.normId = normId;
            if (source == NormSource.Program)
            {
                baza = Program.bazaDanych.normsDatabase;
            }
            else
            {
                baza = Program.protokol.norms;
            }
            nazwaNormy = baza.NormsData_GetSingleNormData(normId)["NOR_Name"].ToString();
            textNazwa.Text = nazwaNormy;
            listBoxTypy.DisplayMember = "TYP_Name";
            listBoxTypy.ValueMember = "TYPk_1_ID";
            listBoxPodtypy.DisplayMember = "SUB_Name";
            listBoxPodtypy.ValueMember = "SUBk_1_ID";
            OdswiezTypy();
        }

        private void OdswiezTypy()
        {
            listBoxTypy.DataSource = baza.NormsData_GetTypesForNorm(normId);
            listBoxTypy_SelectedIndexChanged(null, null);
        }

        private void listBoxTypy_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxPodtypy.DataSource = listBoxTypy.SelectedValue == null ? null : baza.NormsData_GetSubtypesForType(listBoxTypy.SelectedValue.ToString());
            listBoxPodtypy_SelectedIndexChanged(null, null);
        }

        private void listBoxPodtypy_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable wartosci = listBoxPodtypy.SelectedValue == null ? null : baza.NormsData_GetRequiredValuesForSubtype(listBoxPodtypy.SelectedValue.ToString());
            if (wartosci != null)
            {
                wartosci.RowChanged += new DataRowChangeEventHandler(wartosci_RowChanged);
                wartosci.RowDeleting += new DataRowChangeEventHandler(wartosci_RowDeleting);
            }
            dataGridWartosci.DataSource = wartosci;
        }

        // Headers and visible columns are set each time the grid has bound: Mono builds the columns
        // again when the grid binds on showing.
        private void dataGridWartosci_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn kolumna in dataGridWartosci.Columns)
            {
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.Name);
                kolumna.Visible = kolumna.Name == "REQ_Description" || kolumna.Name == "REQ_Sign" || kolumna.Name == "REQ_Value";
                kolumna.ReadOnly = kolumna.Name == "REQ_Description";
            }
        }

        private void wartosci_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change)
            {
                baza.NormsData_UpdateRequiredValues(e.Row["REQk_1_ID"].ToString(), e.Row["REQ_Sign"].ToString(), e.Row["REQ_Value"].ToString(), null);
            }
        }

        // Deleted when the row leaves the table: Mono's DataGridView never raises UserDeletingRow for the Delete key.
        private void wartosci_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            baza.NormsData_DeleteReqValues(e.Row["REQk_1_ID"].ToString());
        }

        private void buttonDodajTyp_Click(object sender, EventArgs e)
        {
            if (textNowyTyp.Text.Trim().Length > 0)
            {
                baza.NormsData_InsertIntoTypes(normId, textNowyTyp.Text.Trim());
                textNowyTyp.Text = "";
                OdswiezTypy();
            }
        }

        private void buttonDodajPodtyp_Click(object sender, EventArgs e)
        {
            if (listBoxTypy.SelectedValue != null && textNowyPodtyp.Text.Trim().Length > 0)
            {
                string podtyp = baza.NormsData_InsertIntoSubTypes(listBoxTypy.SelectedValue.ToString(), textNowyPodtyp.Text.Trim());
                baza.NormsData_GenerateRequiredValuesFromProgramTemplate(podtyp, baza.NormsData_GetSingleNormData(normId)["NOR_Type"].ToString());
                textNowyPodtyp.Text = "";
                listBoxTypy_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// A new name is saved by replacing the norm with a renamed copy (UpdateDatabaseWithDataSet): the
        /// norms store has no rename of its own.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            dataGridWartosci.EndEdit();
            if (textNazwa.Text.Trim().Length > 0 && textNazwa.Text != nazwaNormy)
            {
                DataSet norma = baza.NormsData_GetCopyOfNorm(normId);
                norma.Tables["NORMS"].Rows[0]["NOR_Name"] = textNazwa.Text.Trim();
                baza.UpdateDatabaseWithDataSet(norma);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
