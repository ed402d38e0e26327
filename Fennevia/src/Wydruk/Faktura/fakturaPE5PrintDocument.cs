/*
 * Lays out one invoice page per call: the seller and the invoice header side by side, an original
 * or copy caption, the buyer, payment terms, the item table, the right-aligned VAT summary, the
 * amount due in figures and in words, two signature captions and an optional protocol note.
 * Everything is placed by the shared PrintInstruction.CursorY, which each print call returns as
 * the new bottom. Where two columns sit side by side, the larger Y is kept. Each call raises
 * nrStrony, which OnBeginPrint resets to 1, so the parameters' HasMoreElements ends the run after
 * the copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Drawing;
using Fennevia.DastawcyDanych.BazaDanych;
using UniwersalData = Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using System.Windows.Forms;
using BraroRa.Wydruki;
using System.Globalization;

namespace Fennevia.Wydruk.Faktura
{
    class fakturaPE5PrintDocument : BraroRaPrintDocument
    {
        /// <summary>
        /// Language section for the frmEditFaktura captions read through Program.interfaceLang; the
        /// signature captions read the same section from printLang.
        /// </summary>
        String sekcjaLang = "frmEditFaktura";
        public fakturaPE5PrintDocument(ParametryDrukuClass _parametry) : base(_parametry) { }



        protected override void OnBeginPrint(PrintEventArgs e)
        {
            // Resetting nrStrony lets a new print run with the same parameters start again with
            // the original page.
            base.OnBeginPrint(e);
            ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).nrStrony = 1;
        }

        /// <summary>
        /// Writes a formatted amount character by character using the LiczbySlownie section of
        /// printLang, looking up the key "l" plus each character. Characters with no entry are
        /// skipped, the currency decimal separator becomes a comma, and the parts are joined with
        /// '*'.
        /// </summary>
        String LiczbaSlownie(string liczba)
        {
            string sekcja = "LiczbySlownie";
            String wynik = "";
            // The currency symbol is removed here and appended once at the end, so its position in
            // the culture's format does not matter.
            liczba = liczba.Replace(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, null).Trim();
            for (int i = 0; i < liczba.Length; i++)
            {
                if (liczba[i].ToString() == CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator)
                {
                    // Example: with a comma separator and symbol X, "12,50 X" becomes
                    // l1*l2*,*l5*l0*X, where each lN is the text read for that digit.
                    wynik += ",*";
                    continue;
                }
                string odczyt = PrintInstruction.printLang.ReadString(sekcja, "l" + liczba[i].ToString(), null);
                if (odczyt != null)
                {
                    wynik += odczyt + "*";
                }
            }

            wynik += CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol + "*";
            // Trim drops only the asterisks at the ends; those between the parts stay.
            return wynik.Trim('*');
        }

        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            PrintInstruction.PrintFoot(isPreview);
            UniwersalData.ClassDaneFaktury dane = ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).daneDoFaktury;

            List<PrintInstruction.PrintTextParameter> grupaLabeli = new List<PrintInstruction.PrintTextParameter>();
            PrintInstruction.PrintTextParameter groupEl;

            // The left column takes 3/5 of the printable width, and the header on the right gets
            // the rest.
            float groupWidth = PrintInstruction.obszarZadruku.Width * 3 / 5;
            float startCursorY = PrintInstruction.CursorY;
            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.czcionka = new Font("Arial", 12f, FontStyle.Bold);
            groupEl.text = Program.interfaceLang.ReadString(sekcjaLang, "groupSprzedawca", "groupSprzedawca");
            groupEl.width_pix = groupWidth;
            grupaLabeli.Add(groupEl);
            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.czcionka = new Font("Arial", 12f, FontStyle.Regular);
            groupEl.text = dane.sprzedawca;
            groupEl.width_pix = groupWidth;
            grupaLabeli.Add(groupEl);

            // startCursorY now holds the bottom of the seller box, which is compared with the
            // right column further down.
            startCursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, grupaLabeli, PrintInstruction.BorderTyp.Telbetor3D, 0, 0);
            grupaLabeli.Clear();

            PrintInstruction.PrintTextParameter wizytowka = new PrintInstruction.PrintTextParameter();
            wizytowka.width_pix = PrintInstruction.obszarZadruku.Width - groupWidth;
            wizytowka.czcionka = new Font("Arial", 14f, FontStyle.Bold);
            wizytowka.text = Program.interfaceLang.ReadString(sekcjaLang, "labelFakturaVATNr", "labelFakturaVATNr");
            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.width_pix = PrintInstruction.obszarZadruku.Width - groupWidth;
            groupEl.czcionka = new Font("Arial", 14f, FontStyle.Bold);
            groupEl.text = dane.numerFaktury + "/" + dane.year;
            // Each header line starts 5 below the bottom returned for the line above it.
            float wysokoscWizytowki = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + groupWidth + 5, PrintInstruction.CursorY + 5, wizytowka, groupEl, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0f);
            wizytowka.text = Program.interfaceLang.ReadString(sekcjaLang, "labelFromDay", "labelFromDay");
            wizytowka.czcionka = new Font("Arial", 10f, FontStyle.Regular);
            groupEl.text = dane.dataWystawienia.ToShortDateString();
            groupEl.czcionka = new Font("Arial", 10f, FontStyle.Regular);
            wysokoscWizytowki = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + groupWidth + 5, wysokoscWizytowki + 5, wizytowka, groupEl, PrintInstruction.obszarZadruku.Width - groupWidth, PrintInstruction.BorderTyp.Empty, 0f);
            wizytowka.text = Program.interfaceLang.ReadString(sekcjaLang, "labelDataSprzedazy", "labelDataSprzedazy");
            groupEl.text = dane.dataSprzedazy.ToShortDateString();
            wysokoscWizytowki = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + groupWidth + 5, wysokoscWizytowki + 5, wizytowka, groupEl, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0f);

            // The page continues below whichever column ended lower.
            if (startCursorY > wysokoscWizytowki)
                PrintInstruction.CursorY = startCursorY;
            else
                PrintInstruction.CursorY = wysokoscWizytowki;
            PrintInstruction.CursorY += 10;
            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.czcionka = new Font("Arial", 12f, FontStyle.Regular);
            groupEl.format.Alignment = StringAlignment.Center;
            // nrStrony 1 is the original and any later page is the copy. It is raised right after,
            // which ends the print run after the second page.
            if (((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).nrStrony == 1)
                groupEl.text = Program.interfaceLang.ReadString(sekcjaLang, "Oryginal", "Oryginal");
            else
                groupEl.text = Program.interfaceLang.ReadString(sekcjaLang, "Copy", "Copy");

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, groupEl, PrintInstruction.BorderTyp.Empty, 0, 0);
            ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).nrStrony++;

            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.czcionka = new Font("Arial", 12f, FontStyle.Bold);
            groupEl.text = Program.interfaceLang.ReadString(sekcjaLang, "groupNabywca", "groupNabywca");
            grupaLabeli.Add(groupEl);
            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.czcionka = new Font("Arial", 12f, FontStyle.Regular);
            groupEl.text = dane.nabywca;
            grupaLabeli.Add(groupEl);
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, grupaLabeli, PrintInstruction.BorderTyp.Normal, 0, 0);
            PrintInstruction.CursorY += 10;
            grupaLabeli.Clear();


            wizytowka = new PrintInstruction.PrintTextParameter();
            wizytowka.width_pix = (PrintInstruction.obszarZadruku.Width / 2);
            wizytowka.czcionka = new Font("Arial", 10f, FontStyle.Regular);
            wizytowka.text = Program.interfaceLang.ReadString(sekcjaLang, "labelFormaPlatnosci", "labelFormaPlatnosci");
            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.width_pix = (PrintInstruction.obszarZadruku.Width / 2);
            groupEl.czcionka = new Font("Arial", 10f, FontStyle.Regular);
            groupEl.text = dane.formaPlatnosci;
            // The payment form goes on the left and the payment term at the same Y to the right;
            // the larger bottom of the two is kept.
            wysokoscWizytowki = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wizytowka, groupEl, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0f);
            wizytowka.text = Program.interfaceLang.ReadString(sekcjaLang, "labelTerminPlatnosci", "labelTerminPlatnosci");
            groupEl.text = dane.terminPlatnosci;
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X + groupWidth + 5, PrintInstruction.CursorY, wizytowka, groupEl, PrintInstruction.obszarZadruku.Width / 2, PrintInstruction.BorderTyp.Empty, 0f);
            if (PrintInstruction.CursorY < wysokoscWizytowki)
                PrintInstruction.CursorY = wysokoscWizytowki;
            PrintInstruction.CursorY += 10;

            List<DataGridViewColumn> listaKolumnTabeli = new List<DataGridViewColumn>();
            // Item columns come from the saved FakturaTowarTable settings. LP is put in front and
            // filled from the LP column that the parameters' constructor added to dane.towary.
            Program.bazaDanych.WczytajKolumny(listaKolumnTabeli, "FakturaTowar", "FakturaTowarTable");
            listaKolumnTabeli.Insert(0, new DataGridViewTextBoxColumn());
            listaKolumnTabeli[0].Name = "LP";
            listaKolumnTabeli[0].DataPropertyName = "LP";
            listaKolumnTabeli[0].Width = 100;
            listaKolumnTabeli[0].MinimumWidth = 50;
            listaKolumnTabeli[0].FillWeight = 5f;
            listaKolumnTabeli[0].HeaderText = Program.interfaceLang.ReadString("FakturaTowarTable", "LP", "LP");
            // PrintStaticTable returns the bottom of the table, and the summary is placed 10
            // lower.
            PrintInstruction.CursorY = PrintInstruction.PrintStaticTable(listaKolumnTabeli, dane.towary, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
            PrintInstruction.CursorY += 10;


            listaKolumnTabeli = ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).kolumnyTabeliPodumowania;
            float szerokoscTabelki = 0;
            // Only visible columns count, so the summary width matches what is drawn; with all
            // four 90-wide columns visible it is 360.
            for (int i = 0; i < listaKolumnTabeli.Count; i++)
                if (listaKolumnTabeli[i].Visible)
                    szerokoscTabelki += listaKolumnTabeli[i].Width;
            // X is obszarZadruku.Right minus that width, which aligns the table to the right edge.
            PrintInstruction.CursorY = PrintInstruction.PrintStaticTable(listaKolumnTabeli, ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).tabelaPodsumowania, null, PrintInstruction.obszarZadruku.Right - szerokoscTabelki, PrintInstruction.CursorY, szerokoscTabelki);
            PrintInstruction.CursorY += 10;

            groupEl = new PrintInstruction.PrintTextParameter();
            // The amount due is the gross sum over all VAT rates from the constructor, shown in
            // the current culture's currency format.
            groupEl.text = Program.interfaceLang.ReadString(sekcjaLang, "labelDoZaplaty", "labelDoZaplaty") + ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).suma.ToString("C");
            groupEl.czcionka = new Font("Arial", 12f, FontStyle.Bold);
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, groupEl, PrintInstruction.BorderTyp.Empty, 0, 0);
            PrintInstruction.CursorY += 5;
            wizytowka = new PrintInstruction.PrintTextParameter();
            wizytowka.text = Program.interfaceLang.ReadString(sekcjaLang, "slownie", "slownie");
            wizytowka.czcionka = new Font("Arial", 8f, FontStyle.Regular);
            groupEl = new PrintInstruction.PrintTextParameter();
            // The total is formatted as currency first, because that is the form LiczbaSlownie
            // expects, including the symbol it strips.
            groupEl.text = LiczbaSlownie(((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).suma.ToString("C"));
            groupEl.czcionka = new Font("Arial", 8f, FontStyle.Regular);
            PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wizytowka, groupEl, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);
            PrintInstruction.CursorY += 5;

            // Leaves 90 units of blank space above the signature lines.
            PrintInstruction.CursorY += 90;
            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.czcionka = new Font("Arial", 8f, FontStyle.Regular);
            groupEl.format.Alignment = StringAlignment.Center;
            groupEl.width_pix = groupWidth;

            groupEl.text = "___________________________________\n" + PrintInstruction.printLang.ReadString(sekcjaLang, "Pieczec1", "Pieczec1");
            // The left caption's bottom is kept in wysokoscWizytowki so the right caption can
            // start at the same Y.
            wysokoscWizytowki = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, groupEl, PrintInstruction.BorderTyp.Empty, 0, 0);

            groupEl = new PrintInstruction.PrintTextParameter();
            groupEl.czcionka = new Font("Arial", 8f, FontStyle.Regular);
            groupEl.format.Alignment = StringAlignment.Center;
            groupEl.width_pix = groupWidth;
            groupEl.text = "___________________________________\n" + PrintInstruction.printLang.ReadString(sekcjaLang, "Pieczec2", "Pieczec2");
            // Both captions are groupWidth wide and the second starts at groupWidth, so they sit
            // side by side.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X + groupWidth, PrintInstruction.CursorY, groupEl, PrintInstruction.BorderTyp.Empty, 0, 0);

            if (wysokoscWizytowki > PrintInstruction.CursorY)
                PrintInstruction.CursorY = wysokoscWizytowki;


            // A protocol line is added only when the invoice has a protocol number, which replaces
            // %1% in the translated text.
            if (!String.IsNullOrEmpty(((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).daneDoFaktury.numerProtokolu))
            {
                groupEl = new PrintInstruction.PrintTextParameter();
                groupEl.czcionka = new Font("Arial", 10f, FontStyle.Regular);
                groupEl.format.Alignment = StringAlignment.Near;
                groupEl.text = Program.interfaceLang.ReadString(sekcjaLang, "labelProtocol", "labelProtocol").Replace("%1%", ((PE5ParametryDrukuFakturyClass)PrintInstruction.parametry).daneDoFaktury.numerProtokolu);
                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, groupEl, PrintInstruction.BorderTyp.Empty, 0, 0);
            }
        }
    }
}
