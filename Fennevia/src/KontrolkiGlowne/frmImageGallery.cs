/*
 * Shows one object's image attachments in a modal dialog, with thumbnails in an image list kept
 * index for index with the zalaczniki list. Odswiez reloads both lists from the protocol's
 * resources and resets the selection. The selected attachment drives the description box and the
 * delete and export buttons. Adding and deleting write to the resources first and then reload
 * everything, while a description edit is saved when the box loses focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// The attached images of one object of the protocol, kept in ProtocolZasoby. Object -1 holds
    /// the protocol's general attachments.
    /// </summary>
    public partial class frmImageGallery : KryptonForm
    {
        private long obiektID;
        private List<ProtocolZasoby.Zalacznik> zalaczniki;

        public static void OpenGalleryForItem(Form owner, long obiektID)
        {
            using (frmImageGallery okno = new frmImageGallery(obiektID))
            {
                okno.ShowDialog(owner);
            }
        }

        public frmImageGallery(long obiektID)
        {
            this.obiektID = obiektID;
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);
            Odswiez();
        }

        private ProtocolZasoby.Zalacznik Zaznaczony
        {
            // Maps the first selected item back into zalaczniki by position, which holds only
            // because Odswiez adds items in list order; returns null when nothing is selected.
            get { return listViewObrazy.SelectedIndices.Count == 0 ? null : zalaczniki[listViewObrazy.SelectedIndices[0]]; }
        }

        /// <summary>
        /// Thumbnails in the order of zalaczniki; SS2 projects show their stored preview.
        /// </summary>
        private void Odswiez()
        {
            zalaczniki = Program.protokol.Zasoby.GetZalacznikiForObiekt(obiektID, true);
            listViewObrazy.Items.Clear();
            // Items and images are cleared together so that item i always uses image i.
            imageListMiniatury.Images.Clear();
            for (int i = 0; i < zalaczniki.Count; i++)
            {
                // A value that is not an Image gets a 1x1 blank bitmap, so the image indexes stay
                // aligned with the item indexes.
                imageListMiniatury.Images.Add(zalaczniki[i].value as Image ?? new Bitmap(1, 1));
                listViewObrazy.Items.Add(zalaczniki[i].name, i);
            }
            // Clearing the items drops the selection, so this empties the description box and
            // disables the buttons.
            listViewObrazy_SelectedIndexChanged(null, null);
        }

        private void listViewObrazy_SelectedIndexChanged(object sender, EventArgs e)
        {
            textOpis.Text = Zaznaczony == null ? "" : Zaznaczony.description;
            // With nothing selected the delete and export buttons are disabled, so their handlers
            // can assume Zaznaczony is not null.
            textOpis.Enabled = buttonUsun.Enabled = buttonEksport.Enabled = Zaznaczony != null;
        }

        private void textOpis_Leave(object sender, EventArgs e)
        {
            // Nothing is written when the text is unchanged, so just moving focus records no edit.
            if (Zaznaczony != null && Zaznaczony.description != textOpis.Text)
            {
                Program.protokol.Zasoby.ZalacznikEditDescription(obiektID, Zaznaczony.name, textOpis.Text);
                // Updates the local copy so that a later Leave sees no change, without reloading
                // the list.
                Zaznaczony.description = textOpis.Text;
            }
        }

        private void buttonDodaj_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            foreach (string plik in openFileDialog1.FileNames)
            {
                // Disposing the loaded image after ZalacznikAdd releases the file that
                // Image.FromFile keeps open.
                using (Image obraz = Image.FromFile(plik))
                {
                    // The file name is the attachment's name; the same name replaces the earlier image.
                    Program.protokol.Zasoby.ZalacznikAdd(obiektID, obraz, Path.GetFileName(plik), "", checkFullScreen.Checked, Program.interfaceLang.ReadString("Undo", "AddImage", "AddImage"));
                }
            }
            // Reloads once, after all chosen files are added.
            Odswiez();
        }

        private void buttonUsun_Click(object sender, EventArgs e)
        {
            if (KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "UsunObraz", "UsunObraz"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Program.protokol.Zasoby.ZalacznikDelete(obiektID, Zaznaczony.name, Program.interfaceLang.ReadString("Undo", "DeleteImage", "DeleteImage"));
                Odswiez();
            }
        }

        private void buttonEksport_Click(object sender, EventArgs e)
        {
            // Suggests the attachment name with a .png extension, so "plan.jpg" becomes
            // "plan.png".
            saveFileDialog1.FileName = Path.ChangeExtension(Zaznaczony.name, ".png");
            if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // Exports by the attachment's id, unlike edit and delete, which go by object and
                // name.
                Program.protokol.Zasoby.ExportZalacznik(Zaznaczony.id, saveFileDialog1.FileName);
            }
        }
    }
}
