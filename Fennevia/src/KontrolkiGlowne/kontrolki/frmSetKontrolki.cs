using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.Wydruk.Etykiety;
using Fennevia.Wydruk.OpisObwodow;

namespace Fennevia.KontrolkiGlowne.kontrolki
{
    /// <summary>
    /// Prints inspection labels, filled from the open protocol, and circuit description labels onto
    /// the label sheet set in the program options.
    /// </summary>
    public partial class frmSetKontrolki : KryptonForm
    {
        public frmSetKontrolki()
        {
            InitializeComponent();
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            if (Program.protokol != null)
            {
                ProtocolClassMainSettings dane = Program.protokol.mainInformationData;
                textBoxWykonano.Text = dane.Obiekt;
                // A manually entered protocol number takes precedence over the generated one.
                textBoxNr.Text = String.IsNullOrEmpty(dane.manualProtocolNumber) ? dane.NumerProtokoluValue : dane.manualProtocolNumber;
                textBoxWykonal.Text = dane.Inspektor;
                textBoxDataPomiarow.Text = dane.DataPomiarow;
                textBoxDataNexTest.Text = dane.DataKolejnychPomiarow;
            }
        }

        /// <summary>
        /// Shows the print preview of a label sheet or an invoice, from which it can be printed.
        /// </summary>
        internal static void Podglad(IWin32Window owner, ParametryDrukuClass parametry)
        {
            parametry.ustawieniaDrukarki = new PrinterSettings();
            parametry.ustawieniaStrony = new PageSettings(parametry.ustawieniaDrukarki);
            parametry.schematKolorow = new ColorSchematClassBase(false);
            using (PrintPreviewDialog podglad = new PrintPreviewDialog())
            {
                podglad.Document = parametry.GenerateDocumentRenderer();
                podglad.ShowDialog(owner);
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PE5ParametryDrukuEtykietyClass parametry = new PE5ParametryDrukuEtykietyClass();
            parametry.wykonano = textBoxWykonano.Text;
            parametry.nrProtokolu = textBoxNr.Text;
            parametry.wykonal = textBoxWykonal.Text;
            parametry.dataWykonania = textBoxDataPomiarow.Text;
            parametry.dataKolejnegoBadania = textBoxDataNexTest.Text;
            parametry.ilosc = (int)numericIlosc.Value;
            parametry.startCell = (int)numericStartCell.Value;
            parametry.kolorTla = buttonKolorTla.SelectedColor;
            Podglad(this, parametry);
        }

        /// <summary>
        /// Each block of lines separated by an empty line is one circuit: its title, then one
        /// "name[Tab]value" line per entry.
        /// </summary>
        private void buttonPrintObwody_Click(object sender, EventArgs e)
        {
            PE5ParametryDrukuOpisObwodowClass parametry = new PE5ParametryDrukuOpisObwodowClass();
            foreach (string blok in textBoxObwody.Text.Replace("\r", "").Split(new string[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                List<string> obwod = new List<string>();
                foreach (string linia in blok.Trim('\n').Split('\n'))
                {
                    obwod.Add(obwod.Count == 0 || linia.Contains("\t") ? linia : linia + "\t");
                }
                parametry.obowdy.Add(obwod);
            }
            parametry.startCell = (int)numericStartCell.Value;
            parametry.kolorTla = buttonKolorTla.SelectedColor;
            Podglad(this, parametry);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
