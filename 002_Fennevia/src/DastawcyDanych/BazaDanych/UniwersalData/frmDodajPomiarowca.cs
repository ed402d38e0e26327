using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Dane jednego pomiarowca do dodania lub edycji. Wołający ustawia pola przed ShowDialog i czyta
    /// je po DialogResult.OK; sam zapis do bazy robi wołający.
    /// </summary>
    public partial class frmDodajPomiarowca : KryptonForm
    {
        public string ID;
        public bool trybEdit;
        private byte[] _podpis, _skanUprawnien;

        public frmDodajPomiarowca()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.ribbonButtonCancel.TextLine1 = Program.interfaceLang.ReadString(this.Name, "ribbonButtonCancel", "ribbonButtonCancel");
        }

        public string imie { get { return textImie.Text; } set { textImie.Text = value; } }
        public string nazwisko { get { return textNazwisko.Text; } set { textNazwisko.Text = value; } }
        public string nrUprawnien { get { return textNrUprawnien.Text; } set { textNrUprawnien.Text = value; } }
        public string adres { get { return textAdres.Text; } set { textAdres.Text = value; } }
        public string stanowisko { get { return textStanowisko.Text; } set { textStanowisko.Text = value; } }

        /// <summary>
        /// DateTime.MinValue oznacza brak daty (pole odznaczone), tak jak w bazie.
        /// </summary>
        public DateTime dataWaznosciUprawnien
        {
            get { return dateUprawnien.Checked ? dateUprawnien.Value.Date : DateTime.MinValue; }
            set
            {
                if (value != DateTime.MinValue) dateUprawnien.Value = value;
                dateUprawnien.Checked = value != DateTime.MinValue;
            }
        }

        public byte[] podpis { get { return _podpis; } set { _podpis = value; picturePodpis.Image = ToImage(value); } }
        public byte[] skanUprawnien { get { return _skanUprawnien; } set { _skanUprawnien = value; pictureSkan.Image = ToImage(value); } }

        /// <summary>
        /// Tekst i obrazek przycisku OK oraz tytuł okna (dodawanie albo edycja).
        /// </summary>
        public void SetButton(string text, Image image, string title)
        {
            this.ribbonButtonOK.TextLine1 = text;
            this.ribbonButtonOK.ImageLarge = image;
            this.Text = title;
        }

        internal static Image ToImage(byte[] data)
        {
            return (data == null || data.Length == 0) ? null : Image.FromStream(new MemoryStream(data));
        }

        /// <summary>
        /// Zawartość wybranego pliku graficznego albo dotychczasowa wartość, gdy wybór anulowano.
        /// </summary>
        internal static byte[] LoadImageFile(OpenFileDialog dialog, byte[] current)
        {
            return dialog.ShowDialog() == DialogResult.OK ? File.ReadAllBytes(dialog.FileName) : current;
        }

        private void buttonPodpis_Click(object sender, EventArgs e)
        {
            podpis = LoadImageFile(openFileDialog1, podpis);
            dane_Changed(sender, e);
        }

        private void buttonSkan_Click(object sender, EventArgs e)
        {
            skanUprawnien = LoadImageFile(openFileDialog1, skanUprawnien);
            dane_Changed(sender, e);
        }

        /// <summary>
        /// Po każdej zmianie OK jest dostępne, o ile podano nazwisko.
        /// </summary>
        private void dane_Changed(object sender, EventArgs e)
        {
            this.ribbonButtonOK.Enabled = textNazwisko.Text.Trim().Length > 0;
        }

        private void ribbonButtonOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void ribbonButtonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
