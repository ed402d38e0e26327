using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses
{
    /// <summary>
    /// Name and type of a fuse characteristic: adds a new one to bazaFuses, or renames an existing one
    /// (its type then stays).
    /// </summary>
    public partial class frmNameCharacteristicEdit : KryptonForm
    {
        private string staraNazwa;

        public frmNameCharacteristicEdit()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
        }

        private FuseType Typ { get { return radioRCD.Checked ? FuseType.RCD : FuseType.Przetezeniowy; } }

        /// <summary>
        /// Saves a new characteristic; false when cancelled.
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
        /// Returns the new name in name; the caller saves it. False when cancelled.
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
        /// The name must be non-empty and not belong to another characteristic; otherwise the dialog stays open.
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
