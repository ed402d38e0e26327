using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne.Harmonogram
{
    /// <summary>
    /// Edits one task of the schedule and saves it when the dialog is accepted.
    /// </summary>
    public partial class frmEditTask : KryptonForm
    {
        public frmEditTask()
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        /// <summary>
        /// Offers a new task for a protocol's next test, filled with its date, firm, object, title,
        /// description and file; true when the task was saved.
        /// </summary>
        public static bool AddNewTaskProtocolTest(IWin32Window owner, DateTime data, string firma, string obiekt, string tytul, string opis, string plik)
        {
            return EditTask(owner, -1, data, firma, obiekt, tytul, opis, plik, false);
        }

        /// <summary>
        /// Shows the task; on OK saves it under id, or as a new task when id is -1.
        /// </summary>
        public static bool EditTask(IWin32Window owner, long id, DateTime data, string firma, string obiekt, string tytul, string opis, string plik, bool wykonane)
        {
            using (frmEditTask okno = new frmEditTask())
            {
                okno.dateTimePicker.Value = data;
                okno.textBoxFirma.Text = firma;
                okno.textBoxObiekt.Text = obiekt;
                okno.textBoxTitle.Text = tytul;
                okno.textBoxOpis.Text = opis;
                okno.textBoxFile.Text = plik;
                if (okno.ShowDialog(owner) != DialogResult.OK)
                    return false;
                Program.bazaDanych.Harmonogram.ZapiszZadanie(id, okno.dateTimePicker.Value, okno.textBoxFirma.Text, okno.textBoxObiekt.Text,
                    okno.textBoxTitle.Text, okno.textBoxOpis.Text, okno.textBoxFile.Text, wykonane);
                return true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
