using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Importer;

namespace Fennevia.KontrolkiGlowne.FirstStart
{
    /// <summary>
    /// The first-run welcome; it offers the import of an installed PE4's data, and Cancel ends the
    /// program.
    /// </summary>
    public partial class frmFirstStart : KryptonForm
    {
        public bool importFromPE4 = false;

        public frmFirstStart()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            Text = Program.interfaceLang.ReadString(Name, "Title", Application.ProductName);
            checkBoxImportFromPE4.Enabled = checkBoxImportFromPE4.Checked = ClassImporter.DetectPE4Path() != null;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            importFromPE4 = checkBoxImportFromPE4.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
