/*
 * Binds the open protocol's main settings to this page by reflection: LoadData copies each tagged
 * property into its control and fills the grids and pickers, and ZapiszDane copies them back. Any
 * field edit sets isModified through pole_Changed, and ZapiszDane writes only when that flag is
 * set. SaveData and Zamknij both go through ZapiszDane. The add and delete buttons change the
 * protocol's meter and inspector lists directly and then rebind the grid, apart from the header
 * save.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// Definitions page of the open protocol: its header texts, the installation kinds, and the
    /// meters and inspectors it names, taken over from the program's database. Each text box and
    /// check box carries in its Tag the ProtocolClassMainSettings property it edits.
    /// </summary>
    public partial class controlDefinicje : childUserControl
    {
        /// <summary>
        /// Taken once in the constructor; every load, save and list edit goes through this same
        /// object.
        /// </summary>
        private ProtocolClassMainSettings dane;
        /// <summary>
        /// One shared 1×1 image that both grids show for a missing signature.
        /// </summary>
        private static readonly System.Drawing.Bitmap bezPodpisu = new System.Drawing.Bitmap(1, 1);

        public controlDefinicje()
        {
            InitializeComponent();
            _TableTyp = TableAndElements.DEFINITION;
            _treeID = -1;
            dane = Program.protokol.mainInformationData;
            // The meter and inspector lists take their columns (headers, widths, hidden ids) from
            // the column definitions, as the printout's lists do.
            foreach (DataGridView grid in new DataGridView[] { gridMierniki, gridInstalatorzy })
            {
                System.Collections.Generic.List<DataGridViewColumn> kolumny = new System.Collections.Generic.List<DataGridViewColumn>();
                Program.bazaDanych.WczytajKolumny(kolumny, grid == gridMierniki ? "MIERNIKI_Protocol" : "OSOBY_Protocol", Name, 1);
                // Without this, binding DataSource in LoadData could add columns beyond the loaded
                // definitions.
                grid.AutoGenerateColumns = false;
                grid.Columns.AddRange(kolumny.ToArray());
                // The signature column holds the image's bytes, or DBNull without a signature; Mono's
                // image cell can format neither (it ends the program while painting), so the image is
                // made here, and a missing one shows blank.
                grid.CellFormatting += (s, e) =>
                {
                    // Only image columns are handled, and a value that is already an Image passes
                    // untouched.
                    if (!(((DataGridView)s).Columns[e.ColumnIndex] is DataGridViewImageColumn) || e.Value is System.Drawing.Image) return;
                    // Bytes become an image through ImageConverter; any other value, such as
                    // DBNull, shows the blank bitmap.
                    e.Value = e.Value is byte[] ? new System.Drawing.ImageConverter().ConvertFrom(e.Value) : bezPodpisu;
                    e.FormattingApplied = true;
                };
            }
            ReloadLang();
            // Called last, so the isModified = false at its end also covers the text changes made
            // while filling the fields.
            LoadData();
        }

        public override void ReloadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            _label = Program.interfaceLang.ReadString(Name, "label", "DEFINITION");
        }

        public override void LoadData()
        {
            foreach (Control pole in tableLayoutPanel.Controls)
            {
                // A control with no Tag, or a Tag that names no property, gets a null here and
                // keeps its text.
                PropertyInfo wlasciwosc = pole.Tag == null ? null : typeof(ProtocolClassMainSettings).GetProperty(pole.Tag.ToString());
                // A check box is not skipped like the text fields, so it must carry a Tag that
                // names a bool property.
                if (pole is KryptonCheckBox) ((KryptonCheckBox)pole).Checked = (bool)wlasciwosc.GetValue(dane, null);
                else if (wlasciwosc != null) pole.Text = (string)wlasciwosc.GetValue(dane, null);
            }
            gridMierniki.DataSource = dane.MiernikiGet();
            gridInstalatorzy.DataSource = dane.InstalatorzyGet();
            // The pickers list the database's meters and persons; the grids list only those
            // already in the protocol.
            comboMierniki.DataSource = Program.bazaDanych.Zasoby.DajMierniki(null);
            comboInstalatorzy.DataSource = Program.bazaDanych.Zasoby.DajOsoby(null);
            isModified = false;
        }

        /// <summary>
        /// Writes the edited header into the protocol, as one undo step.
        /// </summary>
        public void ZapiszDane()
        {
            // An unchanged page writes nothing and creates no undo point.
            if (!isModified) return;
            // The point is set before the writes below, so they form the one undo step.
            Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "EditDefinition", "EditDefinition"));
            foreach (Control pole in tableLayoutPanel.Controls)
            {
                PropertyInfo wlasciwosc = pole.Tag == null ? null : typeof(ProtocolClassMainSettings).GetProperty(pole.Tag.ToString());
                if (pole is KryptonCheckBox) wlasciwosc.SetValue(dane, ((KryptonCheckBox)pole).Checked, null);
                else if (wlasciwosc != null) wlasciwosc.SetValue(dane, pole.Text, null);
            }
            // Reset so that a later SaveData or Zamknij does not write the same values again.
            isModified = false;
        }

        public override void SaveData(bool autoCreateUndo)
        {
            ZapiszDane();
        }

        public override void RefreshAfterUndo()
        {
            // Rereads every field and list from the restored settings, which also clears
            // isModified.
            LoadData();
        }

        public override void Zamknij()
        {
            // Pending header edits are written before the base class closes the page.
            ZapiszDane();
            base.Zamknij();
        }

        private void pole_Changed(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void buttonAddMiernik_Click(object sender, EventArgs e)
        {
            string producent, nazwa, sn, pin;
            DateTime data;
            byte[] swiadectwo;
            // Nothing is added when no meter is picked or the database returns none for the picked
            // id.
            if (comboMierniki.SelectedValue == null || !Program.bazaDanych.Zasoby.GetMeter(Convert.ToInt64(comboMierniki.SelectedValue), out producent, out nazwa, out sn, out pin, out data, out swiadectwo)) return;
            dane.MiernikiAdd(producent, nazwa, sn, swiadectwo, Program.interfaceLang.ReadString("Undo", "AddMeter", "AddMeter") + nazwa);
            // Rebinding to a fresh list makes the added row appear.
            gridMierniki.DataSource = dane.MiernikiGet();
        }

        private void buttonDeleteMiernik_Click(object sender, EventArgs e)
        {
            if (gridMierniki.CurrentRow == null) return;
            // The row is found by its hidden MIEk_1_ID cell, so that column must be among the
            // loaded definitions.
            dane.MiernikiDelete(Convert.ToInt64(gridMierniki.CurrentRow.Cells["MIEk_1_ID"].Value));
            gridMierniki.DataSource = dane.MiernikiGet();
        }

        private void buttonAddInstalator_Click(object sender, EventArgs e)
        {
            string imie, nazwisko, adres, nrUprawnien, stanowisko;
            DateTime data;
            byte[] podpis, skan;
            // As with meters, nothing is added without a person picked and found in the database.
            if (comboInstalatorzy.SelectedValue == null || !Program.bazaDanych.Zasoby.DajOsobe(Convert.ToInt64(comboInstalatorzy.SelectedValue), out imie, out nazwisko, out adres, out nrUprawnien, out stanowisko, out data, out podpis, out skan)) return;
            dane.InstalatorzyAdd(imie, nazwisko, adres, nrUprawnien, stanowisko, podpis, skan, Program.interfaceLang.ReadString("Undo", "AddInspector", "AddInspector") + imie + " " + nazwisko);
            gridInstalatorzy.DataSource = dane.InstalatorzyGet();
        }

        private void buttonDeleteInstalator_Click(object sender, EventArgs e)
        {
            if (gridInstalatorzy.CurrentRow == null) return;
            // Deletes by the hidden OSOk_1_ID cell, which must be among the loaded definitions.
            dane.InstalatorzyDelete(Convert.ToInt64(gridInstalatorzy.CurrentRow.Cells["OSOk_1_ID"].Value));
            gridInstalatorzy.DataSource = dane.InstalatorzyGet();
        }
    }
}
