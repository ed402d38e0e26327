/*
 * Three lists cascade in this control: a selection in the fuse list reloads the characteristic
 * list, which reloads the current list, and the last step raises selectedFuseChange. All queries
 * go to Program.bazaDanych.Bezpieczniki and are limited to the current typ and the filter text.
 * UpdateFuseView reads the selected names and current before it rebinds, then restores them in
 * list order. The edit panel shares edytowanyID with the save handler, and that id decides whether
 * the save adds a fuse or updates one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    /// <summary>
    /// Picks a protective device of one type from bazaFuses: the fuse, one of its characteristics and
    /// the current In (I∆n for an RCD). A fuse is added or edited (name and linked characteristics)
    /// in the panel under the lists.
    /// </summary>
    public partial class controlFusesTable : UserControl
    {
        public delegate void DelegateSelectedFuseChange(FuseType typ, string fuse, string chr, decimal In);
        /// <summary>
        /// Raised from listBoxIn_SelectedIndexChanged, so it also fires when a list is rebound, not
        /// only on a user click.
        /// </summary>
        public event DelegateSelectedFuseChange selectedFuseChange;

        /// <summary>
        /// Stays on this default until SetTyp is called; every list query and the edit panel use
        /// it.
        /// </summary>
        private FuseType typ = FuseType.Przetezeniowy;
        /// <summary>
        /// Id of the fuse being edited; -1 while adding a new one.
        /// </summary>
        private long edytowanyID = -1;

        public controlFusesTable()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // These are column names of the tables from Bezpieczniki; listBoxIn gets no
            // ValueMember, so selectedIn reads CHA_In from the selected row itself.
            listBoxFuses.DisplayMember = "FUS_Name";
            listBoxFuses.ValueMember = "FUSk_1_ID";
            listBoxChar.DisplayMember = "CHA_Name";
            listBoxChar.ValueMember = "CHAk_1_ID";
            listBoxIn.DisplayMember = "CHA_In";
            checkedListChar.DisplayMember = "CHA_Name";
            checkedListChar.ValueMember = "CHAk_1_ID";
        }

        public FuseType TypeFuse { get { return typ; } }

        public bool CanChangeFuseType { set { buttonZmienTyp.Visible = value; } }

        public string selectedFuseName
        {
            // Text is the display member of the selected row; null stands for no selection.
            get { return listBoxFuses.SelectedIndex < 0 ? null : listBoxFuses.Text; }
            set { Zaznacz(listBoxFuses, "FUS_Name", value); }
        }

        public string selectedCharName
        {
            get { return listBoxChar.SelectedIndex < 0 ? null : listBoxChar.Text; }
            set { Zaznacz(listBoxChar, "CHA_Name", value); }
        }

        public decimal selectedIn
        {
            // No selection gives zero, so a caller cannot tell a zero current from none.
            get { return listBoxIn.SelectedIndex < 0 ? decimal.Zero : Convert.ToDecimal(((DataRowView)listBoxIn.SelectedItem)["CHA_In"]); }
            set
            {
                // The loop does not stop at a match, so the last equal row is selected; with no
                // match the selection is left as it was.
                for (int i = 0; i < listBoxIn.Items.Count; i++)
                {
                    if (Convert.ToDecimal(((DataRowView)listBoxIn.Items[i])["CHA_In"]) == value)
                    {
                        listBoxIn.SelectedIndex = i;
                    }
                }
            }
        }

        /// <summary>
        /// Residual current I∆n: the selected current for an RCD, zero for overcurrent devices.
        /// </summary>
        public decimal selectedIdn { get { return typ == FuseType.RCD ? selectedIn : decimal.Zero; } }

        /// <summary>
        /// Matches on the string form of the column, so a null wartosc never matches and the
        /// selection is left unchanged.
        /// </summary>
        private static void Zaznacz(ListBox lista, string kolumna, string wartosc)
        {
            for (int i = 0; i < lista.Items.Count; i++)
            {
                if (((DataRowView)lista.Items[i])[kolumna].ToString() == wartosc)
                {
                    lista.SelectedIndex = i;
                }
            }
        }

        public void SetTyp(FuseType typ)
        {
            this.typ = typ;
            labelTyp.Text = Program.bazaDanych.Bezpieczniki.FuseTypToString(typ);
            // An open edit belongs to the previous type, so it is discarded before the lists
            // reload.
            panelEdycja.Visible = false;
            UpdateFuseView();
        }

        public void SetFirstActivControl()
        {
            textFiltr.Focus();
        }

        /// <summary>
        /// Reloads the fuse list and keeps the selection (by name).
        /// </summary>
        public void UpdateFuseView()
        {
            // Read before the rebind, because replacing the DataSource changes the selection.
            string nazwa = selectedFuseName, charakterystyka = selectedCharName;
            decimal prad = selectedIn;
            listBoxFuses.DataSource = Program.bazaDanych.Bezpieczniki.GetFuses(typ, textFiltr.Text);
            selectedFuseName = nazwa;
            // Called directly so that the characteristic and current lists refill even when the
            // fuse index did not change.
            listBoxFuses_SelectedIndexChanged(null, null);
            // Order matters: the characteristic list only holds the fuse's rows after the call
            // above, and the current list only after this line.
            selectedCharName = charakterystyka;
            selectedIn = prad;
        }

        public void AddNewFuse()
        {
            // An id of -1 makes buttonZapisz_Click add a new fuse; the empty list leaves every
            // characteristic unticked.
            PokazEdycje(-1, "", new List<long>());
        }

        public void EditCurrentFuse()
        {
            if (listBoxFuses.SelectedValue == null)
            {
                return;
            }
            List<long> powiazane = new List<long>();
            // Collects the ids of the characteristics linked to this fuse, so PokazEdycje can tick
            // them.
            foreach (DataRow wiersz in Program.bazaDanych.Bezpieczniki.GetChar((long)listBoxFuses.SelectedValue, null).Rows)
            {
                powiazane.Add((long)wiersz["CHAk_1_ID"]);
            }
            PokazEdycje((long)listBoxFuses.SelectedValue, listBoxFuses.Text, powiazane);
        }

        public void DeleteCurrentFuse()
        {
            // Button2 makes No the default; %1% in the prompt is replaced by the fuse name.
            if (listBoxFuses.SelectedValue != null && KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmDeleteFuse", "confirmDeleteFuse").Replace("%1%", listBoxFuses.Text), labelTyp.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Program.bazaDanych.Bezpieczniki.DeleteFuse((long)listBoxFuses.SelectedValue);
                UpdateFuseView();
            }
        }

        /// <summary>
        /// Edit panel: the name and the ticked characteristics of this type that the fuse is to have.
        /// </summary>
        private void PokazEdycje(long id, string nazwa, List<long> powiazane)
        {
            edytowanyID = id;
            textNazwa.Text = nazwa;
            // Lists every characteristic of the type, then ticks those whose CHAk_1_ID is in
            // powiazane.
            checkedListChar.DataSource = Program.bazaDanych.Bezpieczniki.getCharacteristicList(typ);
            for (int i = 0; i < checkedListChar.Items.Count; i++)
            {
                checkedListChar.SetItemChecked(i, powiazane.Contains((long)((DataRowView)checkedListChar.Items[i])["CHAk_1_ID"]));
            }
            panelEdycja.Visible = true;
            textNazwa.Focus();
        }

        private void buttonZapisz_Click(object sender, EventArgs e)
        {
            string nazwa = textNazwa.Text.Trim();
            // The name must be non-empty and unique within the type (keeping the same name is allowed).
            if (nazwa.Length == 0 || ((edytowanyID < 0 || nazwa != listBoxFuses.Text) && Program.bazaDanych.Bezpieczniki.checkFuseExist(nazwa, typ)))
            {
                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "fuseNameExist", "fuseNameExist"), labelTyp.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<long> charakterystyki = new List<long>();
            foreach (object element in checkedListChar.CheckedItems)
            {
                charakterystyki.Add((long)((DataRowView)element)["CHAk_1_ID"]);
            }
            if (edytowanyID < 0)
            {
                // Sends the ids of all ticked rows, which may be an empty list.
                Program.bazaDanych.Bezpieczniki.AddFuse(nazwa, typ, charakterystyki);
            }
            else
            {
                // An update sets the name and the characteristics in two separate calls.
                Program.bazaDanych.Bezpieczniki.SetFuseName(edytowanyID, nazwa);
                Program.bazaDanych.Bezpieczniki.UpdateFuseCharacteristic(edytowanyID, charakterystyki);
            }
            panelEdycja.Visible = false;
            UpdateFuseView();
            // After the reload, the fuse is selected again by its possibly new name.
            selectedFuseName = nazwa;
        }

        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            panelEdycja.Visible = false;
        }

        private void buttonZmienTyp_Click(object sender, EventArgs e)
        {
            // Toggles between two types: RCD becomes Przetezeniowy, and any other type becomes
            // RCD.
            SetTyp(typ == FuseType.RCD ? FuseType.Przetezeniowy : FuseType.RCD);
        }

        private void textFiltr_TextChanged(object sender, EventArgs e)
        {
            UpdateFuseView();
        }

        private void listBoxFuses_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is not a long when nothing is selected or during binding; the
            // characteristic list is then cleared.
            listBoxChar.DataSource = listBoxFuses.SelectedValue is long ? Program.bazaDanych.Bezpieczniki.GetChar((long)listBoxFuses.SelectedValue, null) : null;
            listBoxChar_SelectedIndexChanged(sender, e);
        }

        private void listBoxChar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no characteristic selected the current list is cleared, and the event below
            // then reports NaN.
            listBoxIn.DataSource = listBoxChar.SelectedValue is long ? Program.bazaDanych.Bezpieczniki.GetIn((long)listBoxChar.SelectedValue, decimal.MinValue) : null;
            listBoxIn_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Reports a full selection (fuse, characteristic, In), or FuseType.NaN when a part is missing.
        /// </summary>
        private void listBoxIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no subscriber the selection is not reported.
            if (selectedFuseChange == null)
            {
                return;
            }
            if (listBoxIn.SelectedIndex < 0 || selectedCharName == null || selectedFuseName == null)
            {
                selectedFuseChange(FuseType.NaN, null, null, decimal.Zero);
            }
            else
            {
                selectedFuseChange(typ, selectedFuseName, selectedCharName, selectedIn);
            }
        }

        /// <summary>
        /// A double click on a current closes the picker with that device.
        /// </summary>
        private void listBoxIn_DoubleClick(object sender, EventArgs e)
        {
            // Only a host frmFuses is closed; in any other form the double click does nothing.
            Fennevia.DastawcyDanych.BazaDanych.Fuses.frmFuses okno = FindForm() as Fennevia.DastawcyDanych.BazaDanych.Fuses.frmFuses;
            if (okno != null && listBoxIn.SelectedIndex >= 0)
            {
                okno.CloseAndSelect();
            }
        }
    }
}
