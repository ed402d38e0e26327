using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    /// <summary>
    /// Nazwa i typ charakterystyki zabezpieczenia: dodanie nowej do bazy bazaFuses albo zmiana nazwy
    /// istniejącej (typ wtedy zostaje).
    /// </summary>
    public partial class frmNameCharacteristicEdit : KryptonForm
    {
        private string staraNazwa;

        public frmNameCharacteristicEdit()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
        }

        private FuseType Typ { get { return radioRCD.Checked ? FuseType.RCD : FuseType.Przetezeniowy; } }

        /// <summary>
        /// Zapisuje nową charakterystykę; false, gdy anulowano.
        /// </summary>
        public static bool AddNewCharacteristic(IWin32Window owner, out long id, out FuseType typ)
        {
            id = long.MinValue;
            typ = FuseType.NaN;
            using (frmNameCharacteristicEdit okno = new frmNameCharacteristicEdit())
            {
                if (okno.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                typ = okno.Typ;
                return Program.bazaDanych.Bezpieczniki.AddCharacteristic(okno.textNazwa.Text.Trim(), typ, out id);
            }
        }

        /// <summary>
        /// Zwraca nową nazwę w name; zapis robi wołający. False, gdy anulowano.
        /// </summary>
        public static bool EditCharacteristic(IWin32Window owner, ref string name, FuseType typ)
        {
            using (frmNameCharacteristicEdit okno = new frmNameCharacteristicEdit())
            {
                okno.staraNazwa = name;
                okno.textNazwa.Text = name;
                okno.radioRCD.Checked = typ == FuseType.RCD;
                okno.radioRCD.Enabled = okno.radioPrzetezeniowy.Enabled = false;
                if (okno.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                name = okno.textNazwa.Text.Trim();
                return true;
            }
        }

        /// <summary>
        /// Nazwa musi być niepusta i nie może należeć do innej charakterystyki; wtedy okno zostaje otwarte.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            string nazwa = textNazwa.Text.Trim();
            if (nazwa.Length == 0 || (nazwa != staraNazwa && Program.bazaDanych.Bezpieczniki.GetCharID(nazwa) != long.MinValue))
            {
                KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "characteristicExist", "characteristicExist"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
