using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// One inspector's data to add or edit. The caller sets the fields before ShowDialog, reads them
    /// after DialogResult.OK and saves them itself.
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
            this.tabPomiarowiec.Text = Program.interfaceLang.ReadString(this.Name, "tabPomiarowiec", "tabPomiarowiec");
            this.groupPomiarowiec.TextLine1 = Program.interfaceLang.ReadString(this.Name, "groupPomiarowiec", "groupPomiarowiec");
        }

        public string imie { get { return textImie.Text; } set { textImie.Text = value; } }
        public string nazwisko { get { return textNazwisko.Text; } set { textNazwisko.Text = value; } }
        public string nrUprawnien { get { return textNrUprawnien.Text; } set { textNrUprawnien.Text = value; } }
        public string adres { get { return textAdres.Text; } set { textAdres.Text = value; } }
        public string stanowisko { get { return textStanowisko.Text; } set { textStanowisko.Text = value; } }

        /// <summary>
        /// DateTime.MinValue means no date (box unticked), as in the database.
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
        /// Text and image of the OK button and the window title (adding or editing).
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
        /// The bytes of the chosen image file, or the current value when the choice is cancelled.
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
        /// After any change OK is enabled, provided a surname is given.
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
