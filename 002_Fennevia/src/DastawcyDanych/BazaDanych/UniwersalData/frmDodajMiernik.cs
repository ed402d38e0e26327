using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Dane jednego miernika do dodania lub edycji. Wołający ustawia pola przed ShowDialog i czyta
    /// je po DialogResult.OK; sam zapis do bazy robi wołający.
    /// </summary>
    public partial class frmDodajMiernik : KryptonForm
    {
        public string ID;
        public bool trybEdit;
        private byte[] _swiadectwo;

        public frmDodajMiernik()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.ribbonButtonCancel.TextLine1 = Program.interfaceLang.ReadString(this.Name, "ribbonButtonCancel", "ribbonButtonCancel");
        }

        public string producent { get { return textProducent.Text; } set { textProducent.Text = value; } }
        public string nazwa { get { return textNazwa.Text; } set { textNazwa.Text = value; } }
        public string SN { get { return textSN.Text; } set { textSN.Text = value; } }
        public string PIN { get { return textPIN.Text; } set { textPIN.Text = value; } }
        public byte[] swiadectwo { get { return _swiadectwo; } set { _swiadectwo = value; pictureSwiadectwo.Image = frmDodajPomiarowca.ToImage(value); } }

        /// <summary>
        /// Data kolejnego wzorcowania; DateTime.MinValue oznacza jej brak (pole odznaczone), tak jak w bazie.
        /// </summary>
        public void SetDataWzorcowania(DateTime data)
        {
            if (data != DateTime.MinValue) dateWzorcowania.Value = data;
            dateWzorcowania.Checked = data != DateTime.MinValue;
        }

        public DateTime GetDataWzorcowania()
        {
            return dateWzorcowania.Checked ? dateWzorcowania.Value.Date : DateTime.MinValue;
        }

        /// <summary>
        /// Tekst i obrazek przycisku OK oraz tytuł okna (dodawanie albo edycja).
        /// </summary>
        public void SetButton(string text, Image image, string title)
        {
            this.ribbonButton1.TextLine1 = text;
            this.ribbonButton1.ImageLarge = image;
            this.Text = title;
        }

        private void buttonSwiadectwo_Click(object sender, EventArgs e)
        {
            swiadectwo = frmDodajPomiarowca.LoadImageFile(openFileDialog1, swiadectwo);
            dane_Changed(sender, e);
        }

        /// <summary>
        /// Po każdej zmianie OK jest dostępne, o ile podano nazwę miernika.
        /// </summary>
        private void dane_Changed(object sender, EventArgs e)
        {
            this.ribbonButton1.Enabled = textNazwa.Text.Trim().Length > 0;
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void ribbonButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
