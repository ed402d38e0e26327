using System;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.NormEditor
{
    /// <summary>
    /// Read-only view of the program's norms: the list of norms and the required values of the
    /// selected one (type, subtype, description, sign, value).
    /// </summary>
    public partial class PreviewNormForm : KryptonForm
    {
        public PreviewNormForm()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            // Norms of type 5 are hidden, as in NormSelectionForm.
            DataView normy = new DataView(Program.bazaDanych.normsDatabase.NormsData_GetNormsList(), "NOR_Type <> '5'", "NOR_Name", DataViewRowState.CurrentRows);
            listBoxNormy.DisplayMember = "NOR_Name";
            listBoxNormy.ValueMember = "NORk_1_ID";
            listBoxNormy.DataSource = normy;
        }

        private void listBoxNormy_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxNormy.SelectedValue == null)
            {
                return;
            }
            dataGridWartosci.DataSource = Program.bazaDanych.normsDatabase.NormsData_GetRequiredValues(listBoxNormy.SelectedValue.ToString());
            foreach (DataGridViewColumn kolumna in dataGridWartosci.Columns)
            {
                kolumna.HeaderText = Program.interfaceLang.ReadString(this.Name, kolumna.Name, kolumna.Name);
                kolumna.Visible = Array.IndexOf(new string[] { "TYP_Name", "SUB_Name", "REQ_Description", "REQ_Sign", "REQ_Value" }, kolumna.Name) >= 0;
            }
        }
    }
}
