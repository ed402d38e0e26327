/*
 * Lays out the single title page of a protocol printout by drawing directly into
 * PrintInstruction's shared page. It uses the printable area obszarZadruku as its bounds and the
 * shared CursorY as the running vertical position. Blocks are printed top to bottom: the logo with
 * the executor details beside it, the centered title, the protocol number with an optional copy
 * note, the principal and test object boxes, a two-column info frame with four installation check
 * boxes, and the decision box. Each block starts at CursorY and writes its returned bottom back,
 * so the order of the blocks fixes the layout. One StringFormat instance is reused and re-aligned
 * between blocks.
 */
using System.Collections.Generic;
using BraroRa.Wydruki;
using System.Drawing;
using SharedTools;

namespace Fennevia.Wydruk
{
    public class PrintTitlePage
    {
        /// <summary>
        /// Base fonts of sizes 8, 10 and 12 shared by every call; bold, italic or enlarged variants
        /// are built from them per block instead of changing them.
        /// </summary>
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle= new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        /// <summary>
        /// Always sets end to true, so the title page always occupies exactly one sheet.
        /// </summary>
        public static void PrintPage(out bool end)
        {
            //wydruk loga
            RectangleF logoRect;
            // Both branches build the same 60 by 40 unit box at the top-left corner of the
            // printable area; with no logo the box is only reserved as space, so the company text
            // keeps the same position either way.
            if (Program.bazaDanych.userProgramSetting.LogoIsEmpty())
            {
                logoRect = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Y, LocalBraroRaTools.ConvertToPixelX(60), LocalBraroRaTools.ConvertToPixelY(40));
            }
            else
            {
                Image img = Program.bazaDanych.userProgramSetting.LoadLogo();

                logoRect = new RectangleF(PrintInstruction.obszarZadruku.X, PrintInstruction.obszarZadruku.Y, LocalBraroRaTools.ConvertToPixelX(60), LocalBraroRaTools.ConvertToPixelY(40));
                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, img, logoRect);
            }

            // wydruk informacji o firmie
            float opisFirmyX = logoRect.Right + LocalBraroRaTools.ConvertToPixelX(10);
            // The company text column starts 10 units right of the logo box and stretches to the
            // right edge of the printable area.
            float opisFirmyWdith = PrintInstruction.obszarZadruku.Right - opisFirmyX;

            // This one StringFormat is shared by reference with every parameter below; each block
            // re-sets its alignment just before use, and since each block is printed before the
            // next change, each sees the alignment set for it.
            StringFormat formatFirma = new StringFormat();
            formatFirma.Alignment = StringAlignment.Near;
            formatFirma.LineAlignment = StringAlignment.Near;

            List<PrintInstruction.PrintTextParameter> par = new List<PrintInstruction.PrintTextParameter>();

            PrintInstruction.PrintTextParameter parfirma1 = new PrintInstruction.PrintTextParameter();
            // The trailing newline separates the executor heading from the registration details
            // printed after it in the same call.
            parfirma1.text = PrintInstruction.printLang.ReadString("Print", "Executor", "Executor")+"\n";
            parfirma1.czcionka = new Font(czcionkaSmall, FontStyle.Bold);
            parfirma1.format = formatFirma;
            parfirma1.kolor = Color.Black;
            parfirma1.width_pix = opisFirmyWdith;
            par.Add(parfirma1);

            PrintInstruction.PrintTextParameter parfirma2 = new PrintInstruction.PrintTextParameter();
            parfirma2.text = Registration.GetFullInfo();
            parfirma2.czcionka = czcionkaMidle;
            parfirma2.format = formatFirma;
            parfirma2.kolor = Color.Black;
            parfirma2.width_pix = opisFirmyWdith;
            par.Add(parfirma2);


            // Both company parameters go into one PrintText call starting at the logo's top, and
            // its return value becomes the new cursor.
            PrintInstruction.CursorY = PrintInstruction.PrintText(opisFirmyX, logoRect.Y, par, PrintInstruction.BorderTyp.Empty);
            // The cursor takes whichever is lower, the end of the company text or the logo box, so
            // the title never overlaps either; text ending at 120 with a logo bottom of 160 gives
            // 160.
            if (logoRect.Bottom > PrintInstruction.CursorY) PrintInstruction.CursorY = logoRect.Bottom;

            // A fixed 10 is added here and a converted 10-unit gap right after, so the total
            // spacing depends on the conversion.
            PrintInstruction.CursorY += 10;

            // update oddstęp
            PrintInstruction.CursorY += LocalBraroRaTools.ConvertToPixelY(10);
            // wydruk tytułu
            PrintInstruction.PrintTextParameter parTitle = new PrintInstruction.PrintTextParameter();
            parTitle.text = Program.protokol.mainInformationData.TytulProtokolu;
            parTitle.czcionka = new Font(czcionkaBig, FontStyle.Bold | FontStyle.Italic);

            // Switching the shared format to centered also changes it for parfirma1 and parfirma2,
            // which is harmless only because they are already printed.
            formatFirma.Alignment = StringAlignment.Center;
            formatFirma.LineAlignment = StringAlignment.Center;
            parTitle.format = formatFirma;

            parTitle.kolor = Color.Black;
            parTitle.width_pix = PrintInstruction.obszarZadruku.Width;

            // The title spans the full printable width inside a Telbetor3D frame.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parTitle, PrintInstruction.BorderTyp.Telbetor3D,-1,0);

            PrintInstruction.CursorY += LocalBraroRaTools.ConvertToPixelY(10);

            // wydruk numeru protokołu
            PrintInstruction.PrintTextParameter parNumer = new PrintInstruction.PrintTextParameter();
            // A manually entered protocol number takes precedence; NumerProtokoluValue is used
            // only when the manual one is null or empty.
            if (!string.IsNullOrEmpty(Program.protokol.mainInformationData.manualProtocolNumber))
            {
                parNumer.text = Program.protokol.mainInformationData.manualProtocolNumber;
            } else
            {

                parNumer.text = Program.protokol.mainInformationData.NumerProtokoluValue;
            }
            // The number font is Arial at 12 + 5 = 17 points, bold italic, larger than the title.
            parNumer.czcionka = new Font(czcionkaBig.Name, czcionkaBig.Size+5, FontStyle.Bold | FontStyle.Italic);

            formatFirma.Alignment = StringAlignment.Center;
            formatFirma.LineAlignment = StringAlignment.Center;
            parNumer.format = formatFirma;

            parNumer.kolor = Color.Black;
            parNumer.width_pix = PrintInstruction.obszarZadruku.Width;

            // CursorY is not advanced yet, so the optional copy note can be placed at the same top
            // as the number; numBottom keeps the number block's bottom for later.
            var numBottom = PrintInstruction.PrintTextInBox(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parNumer, PrintInstruction.BorderTyp.Empty, -1, 0);
             
            //dodatkowy tekst na wzrsztalcenia
            if (!string.IsNullOrEmpty(((Foton2ParametryDrukuClass)PrintInstruction.parametry).CopyOryginalText))
            {
                // The number's own text width is measured to find where the centered number ends.
                var sizeMax = PrintInstruction.TextSize(parNumer.text, parNumer.czcionka, new SizeF(0, 0), parNumer.format);
                // xend is the right edge of the centered number: with area X 50, width 700 and
                // number width 200 it is 50 + 350 + 100 = 500.
                var xend = PrintInstruction.obszarZadruku.X + PrintInstruction.obszarZadruku.Width / 2 + sizeMax.Width / 2;
                parNumer.czcionka = new Font(czcionkaMidle, FontStyle.Bold);
                parNumer.text = "(" + ((Foton2ParametryDrukuClass)PrintInstruction.parametry).CopyOryginalText + ")";
                // With those numbers the note gets 700 - 500 = 200 units of width.
                parNumer.width_pix = PrintInstruction.obszarZadruku.Width - xend;
                // parNumer.format is the shared formatFirma, so this near/far alignment persists
                // until the next block re-sets it, which every following block does.
                parNumer.format.Alignment = StringAlignment.Near;
                parNumer.format.LineAlignment = StringAlignment.Far;
                // The note's height is capped at 80% of the number block: a block 50 high gives 50
                // - 10 = 40, and far line alignment pushes the note toward the bottom of that
                // space.
                float maxHight = numBottom - PrintInstruction.CursorY;
                maxHight -= maxHight / 5;
                // wydruk
                PrintInstruction.PrintTextInBox(xend, PrintInstruction.CursorY, parNumer, PrintInstruction.BorderTyp.Empty, maxHight, 0);

            }
                // Whether or not a note was printed, the cursor moves to the number block's
                // bottom, then down a 10-unit gap.
                PrintInstruction.CursorY = numBottom;
                PrintInstruction.CursorY += LocalBraroRaTools.ConvertToPixelY(10);


            //ramka wykonawcy
            List<PrintInstruction.PrintTextParameter> parWykonawca = new List<PrintInstruction.PrintTextParameter>();

            // Principal box: a bold italic heading and the owner text, printed together in one
            // framed block across the full width.
            PrintInstruction.PrintTextParameter parWlasciciel1 = new PrintInstruction.PrintTextParameter();
            parWlasciciel1.text = PrintInstruction.printLang.ReadString("Print", "Principal", "Principal");
            parWlasciciel1.czcionka = new Font(czcionkaMidle, FontStyle.Bold | FontStyle.Italic);
            formatFirma.Alignment = StringAlignment.Near;
            formatFirma.LineAlignment = StringAlignment.Near;
            parWlasciciel1.format = formatFirma;
            parWlasciciel1.kolor = Color.Black;
            parWlasciciel1.width_pix = PrintInstruction.obszarZadruku.Width;
            parWykonawca.Add(parWlasciciel1);


            PrintInstruction.PrintTextParameter parWlasciciel2 = new PrintInstruction.PrintTextParameter();
            parWlasciciel2.text = Program.protokol.mainInformationData.Wlasciciel;
            parWlasciciel2.czcionka = new Font(czcionkaMidle, FontStyle.Italic);
            formatFirma.Alignment = StringAlignment.Near;
            formatFirma.LineAlignment = StringAlignment.Near;
            parWlasciciel2.format = formatFirma;
            parWlasciciel2.kolor = Color.Black;
            parWlasciciel2.width_pix = PrintInstruction.obszarZadruku.Width;
            parWykonawca.Add(parWlasciciel2);

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parWykonawca, PrintInstruction.BorderTyp.Telbetor3D, -1, 0);


            // ramka zleceniodawcy

            PrintInstruction.CursorY += LocalBraroRaTools.ConvertToPixelY(5);

            List<PrintInstruction.PrintTextParameter> parZleceniodawca = new List<PrintInstruction.PrintTextParameter>();

            // Test object box, built the same way as the principal box, with the object
            // description as its body.
            PrintInstruction.PrintTextParameter parZleceniodawca1 = new PrintInstruction.PrintTextParameter();
            parZleceniodawca1.text = PrintInstruction.printLang.ReadString("Print", "TestObject", "TestObject");
            parZleceniodawca1.czcionka = new Font(czcionkaMidle, FontStyle.Bold | FontStyle.Italic);
            formatFirma.Alignment = StringAlignment.Near;
            formatFirma.LineAlignment = StringAlignment.Near;
            parZleceniodawca1.format = formatFirma;
            parZleceniodawca1.kolor = Color.Black;
            parZleceniodawca1.width_pix = PrintInstruction.obszarZadruku.Width;
            parZleceniodawca.Add(parZleceniodawca1);

            PrintInstruction.PrintTextParameter parZleceniodawca2 = new PrintInstruction.PrintTextParameter();
            parZleceniodawca2.text = Program.protokol.mainInformationData.Obiekt;
            parZleceniodawca2.czcionka = new Font(czcionkaMidle, FontStyle.Italic);
            formatFirma.Alignment = StringAlignment.Near;
            formatFirma.LineAlignment = StringAlignment.Near;
            parZleceniodawca2.format = formatFirma;
            parZleceniodawca2.kolor = Color.Black;
            parZleceniodawca2.width_pix = PrintInstruction.obszarZadruku.Width;
            parZleceniodawca.Add(parZleceniodawca2);

            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parZleceniodawca, PrintInstruction.BorderTyp.Telbetor3D, -1, 0);

            // update oddstęp
            PrintInstruction.CursorY += 10;



            #region ramki info

            // co is the margin of the two-column info frame; with area X 50 and width 700, X1 =
            // 60, Width1 = 350 - 20 = 330 and X2 = 60 + 330 + 20 = 410, so the right column ends
            // at 740.
            float co = 10;

            float X1 = PrintInstruction.obszarZadruku.X + co;
            float Width1 = PrintInstruction.obszarZadruku.Width / 2 - co * 2;

            float X2 = X1 + Width1 + co + co;

            // Ycursor is local to the info frame; CursorY stays at the frame's top so the border
            // drawn later can span from it down to Ycursor.
            float Ycursor = PrintInstruction.CursorY + 10;

            formatFirma.Alignment = StringAlignment.Near;
            formatFirma.LineAlignment = StringAlignment.Near;

            PrintInstruction.PrintTextParameter lab1 = new PrintInstruction.PrintTextParameter();
            // lab1 and lab2 are reused for every label/value pair in this frame; only their text,
            // and later lab2's font, changes between calls.
            lab1.text = PrintInstruction.printLang.ReadString("Print", "MeterType", "MeterType");
            lab1.czcionka = new Font(czcionkaMidle, FontStyle.Bold | FontStyle.Italic);
            lab1.format = formatFirma;
            lab1.kolor = Color.Black;


            PrintInstruction.PrintTextParameter lab2 = new PrintInstruction.PrintTextParameter();
            lab2.text = Program.protokol.mainInformationData.PrzyczynaPomiarow;
            lab2.czcionka = new Font(czcionkaMidle, FontStyle.Italic);
            lab2.format = formatFirma;
            lab2.kolor = Color.Black;
            float y1 = PrintInstruction.PrintLabelAndText(X1, Ycursor, lab1, lab2, Width1,PrintInstruction.BorderTyp.Empty,-1);

            // The right column of the first row gets an empty label and value, so y2 is just the
            // height of an empty entry.
            lab1.text = "";
            lab2.text = "";
            float y2 = PrintInstruction.PrintLabelAndText(X2, Ycursor, lab1, lab2, Width1, PrintInstruction.BorderTyp.Empty, -1);
            // The next row starts below the taller of the two columns, plus 15.
            if (y1 > y2) Ycursor = y1; else Ycursor = y2;
            Ycursor += 15;
          

            lab1.text = PrintInstruction.printLang.ReadString("Print", "MeasurementDate", "MeasurementDate");
            lab2.text = Program.protokol.mainInformationData.DataPomiarow;
            y1 = PrintInstruction.PrintLabelAndText(X1, Ycursor, lab1, lab2, Width1, PrintInstruction.BorderTyp.Empty, -1);


            lab1.text = PrintInstruction.printLang.ReadString("Print", "NextMeasurementDate", "NextMeasurementDate");

            // When any element in the object tree has its own next-test date, a fixed localized
            // text replaces the single protocol-wide date.
            if (Program.protokol.ObiectTree.AnyElementsHasIndywidualDataNextTest())
            {
                lab2.text = PrintInstruction.printLang.ReadString("Print", "NextMeasurementDateInList", "NextMeasurementDateInList");
            }
            else
        
            {
                lab2.text = Program.protokol.mainInformationData.DataKolejnychPomiarow;
            }
            
            y2 = PrintInstruction.PrintLabelAndText(X2, Ycursor, lab1, lab2, Width1, PrintInstruction.BorderTyp.Empty, -1);
            if (y1 > y2) Ycursor = y1; else Ycursor = y2;


            lab1.text = PrintInstruction.printLang.ReadString("controlDefinicje","labelInstalation","labelInstalation");
            // lab1.format is the shared formatFirma, which is already near-aligned at this point.
            lab1.format.Alignment = StringAlignment.Near;  
            //wydruk type i nastepnie zastąpienie wartości
            Ycursor = PrintInstruction.PrintText(X1, Ycursor, lab1, PrintInstruction.BorderTyp.Empty);
            

            // Four check boxes split the width minus both margins evenly: a width of 700 gives
            // (700 - 20) / 4 = 170 each.
            float checkBoxWidth = (PrintInstruction.obszarZadruku.Width - co * 2) / 4;

            // instalacje
            float checkBoxX = PrintInstruction.obszarZadruku.X+co;
            // lab2 switches to the small font for the check box labels and is not switched back,
            // as lab2 is not used after this row.
            lab2.czcionka = czcionkaSmall;
            lab2.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation1", "labelInstalation1");
            PrintInstruction.PrintCheckBox(checkBoxX, Ycursor, lab2, Program.protokol.mainInformationData.Instalacja1, checkBoxWidth, PrintInstruction.BorderTyp.Empty);

            checkBoxX += checkBoxWidth;

            lab2.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation2", "labelInstalation2");
            PrintInstruction.PrintCheckBox(checkBoxX, Ycursor, lab2, Program.protokol.mainInformationData.Instalacja2, checkBoxWidth, PrintInstruction.BorderTyp.Empty);
            checkBoxX += checkBoxWidth;

            lab2.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation3", "labelInstalation3");
            PrintInstruction.PrintCheckBox(checkBoxX, Ycursor, lab2, Program.protokol.mainInformationData.Instalacja3, checkBoxWidth, PrintInstruction.BorderTyp.Empty);
            checkBoxX += checkBoxWidth;

            lab2.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalation4", "labelInstalation4");
            // Only the fourth check box's return value updates Ycursor, so the row's bottom is
            // taken from it.
            Ycursor = PrintInstruction.PrintCheckBox(checkBoxX, Ycursor, lab2, Program.protokol.mainInformationData.Instalacja4, checkBoxWidth, PrintInstruction.BorderTyp.Empty);

            Ycursor += 10;

            // obramuj
            PrintInstruction.PrintBorder(new RectangleF(PrintInstruction.obszarZadruku.X,
                                         PrintInstruction.CursorY,
                                         PrintInstruction.obszarZadruku.Width,
                                         Ycursor- PrintInstruction.CursorY), PrintInstruction.BorderTyp.Telbetor3D);


            // After the border is drawn from the old CursorY down to Ycursor, the shared cursor
            // jumps to the frame's bottom.
            PrintInstruction.CursorY = Ycursor;

            // update oddstęp
            PrintInstruction.CursorY += 10;

            #endregion
            #region ramki wykonane pomiary

            formatFirma.Alignment = StringAlignment.Near;
            formatFirma.LineAlignment = StringAlignment.Near;
            // wydruk ramki decyzja

            List<PrintInstruction.PrintTextParameter> parDecyzja = new List<PrintInstruction.PrintTextParameter>();

            PrintInstruction.PrintTextParameter parDecyzja1 = new PrintInstruction.PrintTextParameter();
            parDecyzja1.text = PrintInstruction.printLang.ReadString("Print", "Decision", "Decision");
            parDecyzja1.czcionka = new Font(czcionkaMidle, FontStyle.Bold | FontStyle.Italic);
            parDecyzja1.format = formatFirma;
            parDecyzja1.kolor = Color.Black;
            parDecyzja1.width_pix = PrintInstruction.obszarZadruku.Width;
            parDecyzja.Add(parDecyzja1);


            PrintInstruction.PrintTextParameter parDecyzja2 = new PrintInstruction.PrintTextParameter();
            parDecyzja2.text = Program.protokol.mainInformationData.Orzeczenie;
            parDecyzja2.czcionka = new Font(czcionkaMidle, FontStyle.Italic);
            parDecyzja2.format = formatFirma;
            parDecyzja2.kolor = Color.Black;
            parDecyzja2.width_pix = PrintInstruction.obszarZadruku.Width;
            parDecyzja.Add(parDecyzja2);

            // The decision box's height is capped at the space left to the bottom of the area
            // minus 10; its return value is not stored because nothing follows on this page.
            PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parDecyzja, PrintInstruction.BorderTyp.Telbetor3D, PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY- 10,0);
            #endregion
            end = true;
        }

    }
}
