using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// One meter's data to add or edit. The caller sets the fields before ShowDialog, reads them after
    /// DialogResult.OK and saves them itself.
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
            this.tabMiernik.Text = Program.interfaceLang.ReadString(this.Name, "tabMiernik", "tabMiernik");
            this.groupMiernik.TextLine1 = Program.interfaceLang.ReadString(this.Name, "groupMiernik", "groupMiernik");
        }

        public string producent { get { return textProducent.Text; } set { textProducent.Text = value; } }
        public string nazwa { get { return textNazwa.Text; } set { textNazwa.Text = value; } }
        public string SN { get { return textSN.Text; } set { textSN.Text = value; } }
        public string PIN { get { return textPIN.Text; } set { textPIN.Text = value; } }
        public byte[] swiadectwo { get { return _swiadectwo; } set { _swiadectwo = value; pictureSwiadectwo.Image = frmDodajPomiarowca.ToImage(value); } }

        /// <summary>
        /// Next calibration date; DateTime.MinValue means none (box unticked), as in the database.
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
        /// Text and image of the OK button and the window title (adding or editing).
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
        /// After any change OK is enabled, provided the meter has a name.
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
