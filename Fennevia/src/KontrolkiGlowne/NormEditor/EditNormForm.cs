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
        // The conditions as the tables and the printout show them, indexed by their EnumSign code
        // (REQ_Sign); the grid shows and takes these signs.
        private static readonly string[] znaki = { "<", ">", "≥", "≤" };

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
                foreach (DataRow wiersz in wartosci.Rows)
                {
                    int kod;
                    if (int.TryParse(wiersz["REQ_Sign"].ToString(), out kod) && kod >= 0 && kod < znaki.Length)
                        wiersz["REQ_Sign"] = znaki[kod];
                }
                wartosci.AcceptChanges();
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
            // The condition column is a list of the signs after the description. Mono puts a column
            // added here first when it builds the columns again, and then scrolls it out of view.
            DataGridViewColumn znak = dataGridWartosci.Columns["REQ_Sign"];
            if (znak != null && (!(znak is DataGridViewComboBoxColumn) || znak.DisplayIndex != dataGridWartosci.Columns["REQ_Description"].DisplayIndex + 1))
            {
                DataGridViewComboBoxColumn lista = znak as DataGridViewComboBoxColumn ?? new DataGridViewComboBoxColumn { Name = znak.Name, DataPropertyName = znak.DataPropertyName, HeaderText = znak.HeaderText };
                if (lista.Items.Count == 0)
                {
                    lista.Items.Add("");
                    lista.Items.AddRange(znaki);
                }
                dataGridWartosci.Columns.Remove(znak);
                dataGridWartosci.Columns.Insert(dataGridWartosci.Columns["REQ_Description"].Index + 1, lista);
                lista.DisplayIndex = dataGridWartosci.Columns["REQ_Description"].DisplayIndex + 1;
            }
        }

        private void wartosci_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Change)
            {
                int kod = Array.IndexOf(znaki, e.Row["REQ_Sign"].ToString());
                baza.NormsData_UpdateRequiredValues(e.Row["REQk_1_ID"].ToString(), kod < 0 ? e.Row["REQ_Sign"].ToString() : kod.ToString(), e.Row["REQ_Value"].ToString(), null);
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
