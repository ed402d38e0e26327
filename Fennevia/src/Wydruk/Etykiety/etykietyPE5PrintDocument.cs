/*
 * Prints test labels, up to eight per landscape sheet, from the values in
 * PE5ParametryDrukuEtykietyClass. OnBeginPrint resets the printed count and loads the starting
 * cell and the cell layout. PrintCurrentElement then fills cells from startCell to 8, drawing one
 * label per cell with PrintControl and raising wydrukowanoIlosc until ilosc is reached. The static
 * startCell carries the first cell across pages, so only the first sheet can start part way
 * through.
 */
using System;
using System.Drawing.Printing;
using System.Drawing;
using BraroRa.Wydruki;
using SharedTools;

namespace Fennevia.Wydruk.Etykiety
{
    class etykietyPE5PrintDocument : BraroRaPrintDocument
    {
        /// <summary>
        /// Static, so it is shared by every instance of this renderer; OnBeginPrint must set it
        /// before the first page is drawn.
        /// </summary>
        static int startCell = 1;
        ClassPrintControlkiTools kontrolkiTools;

        public etykietyPE5PrintDocument(ParametryDrukuClass _parametry) : base(_parametry) { }


        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wydrukowanoIlosc = 0;
            startCell = ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).startCell;
            // Cell geometry comes from the user's label settings and is built once per print run
            // together with the current isPreview value.
            kontrolkiTools = new ClassPrintControlkiTools(Program.bazaDanych.userProgramSetting.ustawieniaEtykiet, isPreview);
        }


        /// <summary>
        /// Draws one label inside obszar: background and border, a centred title, an optional image
        /// in the right half with the completed-by and protocol texts beside it, the performer and
        /// dates below, and a signature line at the bottom. Ysize carries the next free Y from one
        /// print call to the next.
        /// </summary>
        void PrintControl(RectangleF obszar)
        {
            float Ysize = obszar.Y + 10;
            Font fontTytul = new Font("Arial", 10, FontStyle.Bold);
            Font fontLabele = new Font("Arial", 6, FontStyle.Regular);
            String sekcjaLang = "frmSetKontrolki";
            Color kolorTla = ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).kolorTla;
            PrintInstruction.kartka.Graphics.FillRectangle(new SolidBrush(((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).kolorTla), obszar);

            PrintInstruction.kartka.Graphics.DrawRectangle(Pens.Black, obszar.X, obszar.Y, obszar.Width, obszar.Height);
            // Insets the text area by 5 on the left and top and by 15 on the right and bottom,
            // because the offset moves the rectangle while its size shrinks by 20.
            obszar.Offset(5, 5);
            obszar.Width -= 20;
            obszar.Height -= 20;

            PrintInstruction.PrintTextParameter tytul = new PrintInstruction.PrintTextParameter();
            tytul.czcionka = fontTytul;
            tytul.format.Alignment = StringAlignment.Center;
            tytul.format.LineAlignment = StringAlignment.Center;
            tytul.width_pix = obszar.Width;
            tytul.text = Program.interfaceLang.ReadString(sekcjaLang, "labelTitle", "labelTitle");
            Ysize = PrintInstruction.PrintLabel(obszar.X, Ysize, tytul, PrintInstruction.BorderTyp.Empty, 0f, kolorTla);
            Ysize += 10;

            Image obrazekPioruna = fennevia.resource.Zasoby.LoadImage("Other.piorunKontrolkaPomiarowa.png");
            RectangleF obszarPiorunka = new RectangleF();
            if (obrazekPioruna != null)
            {
                // The image box starts 10 past the middle and runs to the right edge as a square;
                // for an area at X=0 that is 200 wide, it is 90 by 90 at X=110.
                obszarPiorunka.X = obszar.X + obszar.Width * 0.5f + 10;
                obszarPiorunka.Y = Ysize;
                obszarPiorunka.Width = obszar.Right - obszarPiorunka.X;
                obszarPiorunka.Height = obszarPiorunka.Width;
                PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, obrazekPioruna, obszarPiorunka);
            }
            tytul = new PrintInstruction.PrintTextParameter();
            tytul.czcionka = fontLabele;
            // When the image is missing, obszarPiorunka stays empty, so its width is 0 and this
            // text gets the full width.
            tytul.width_pix = obszar.Width - obszarPiorunka.Width;
            tytul.text = Program.interfaceLang.ReadString(sekcjaLang, "labelWykonano", "labelWykonano") + "\n\n";
            // An empty value prints a dotted line instead, to be filled in by hand.
            if (String.IsNullOrEmpty(((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wykonano))
                tytul.text += "\n\n...............................................";
            else
                tytul.text += ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wykonano;
            tytul.text += "\n\n" + Program.interfaceLang.ReadString(sekcjaLang, "labelNr", "labelNr") + "\n";
            if (String.IsNullOrEmpty(((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).nrProtokolu))
                tytul.text += "\n\n......................................";
            else
                tytul.text += ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).nrProtokolu;
            Ysize = PrintInstruction.PrintLabel(obszar.X, Ysize, tytul, PrintInstruction.BorderTyp.Empty, 0f, kolorTla);

            Ysize += 10;

            tytul = new PrintInstruction.PrintTextParameter();
            tytul.czcionka = fontLabele;
            tytul.width_pix = obszar.Width;
            tytul.text = Program.interfaceLang.ReadString(sekcjaLang, "labelWykonal", "labelWykonal");
            // Demo registrations print the registered user's name and address in place of wykonal.
            if (Registration.IsDemo)
            {
                tytul.text += "\n" + Registration.UserName + "\n" + Registration.Address;
            }
            else
            {
                tytul.text += "\n" + ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wykonal;
            }
            tytul.text += "\n\n" + Program.interfaceLang.ReadString(sekcjaLang, "labelDataPomiarow", "labelDataPomiarow") + "\n        " + ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).dataWykonania + "\n" + Program.interfaceLang.ReadString(sekcjaLang, "labelDataNexTest", "labelDataNexTest");
            Ysize = PrintInstruction.PrintText(obszar.X, Ysize, tytul, PrintInstruction.BorderTyp.Empty, 0, 0);
            // The next test date is printed in a second call so it can be set in bold, indented
            // like the measurement date.
            tytul.text = "        " + ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).dataKolejnegoBadania;
            tytul.czcionka = new Font(fontLabele, FontStyle.Bold);
            Ysize = PrintInstruction.PrintText(obszar.X, Ysize, tytul, PrintInstruction.BorderTyp.Empty, 0, -1);


            tytul = new PrintInstruction.PrintTextParameter();
            tytul.czcionka = fontLabele;
            tytul.text = "...............................................................\n" + Program.interfaceLang.ReadString(sekcjaLang, "podpis", "podpis");
            tytul.format.Alignment = StringAlignment.Center;
            tytul.format.LineAlignment = StringAlignment.Far;
            tytul.width_pix = obszar.Width;
            // LineAlignment Far, together with the remaining height obszar.Bottom - Ysize, places
            // the signature line at the bottom of the label.
            Ysize = PrintInstruction.PrintText(obszar.X, Ysize, tytul, PrintInstruction.BorderTyp.Empty, obszar.Bottom - Ysize, 0);
        }

        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            LocalBraroRaTools.CorectScale(PrintInstruction.kartka.Graphics, PrintInstruction.kartka.PageSettings.PaperSize, PrintInstruction.kartka.PageSettings.Landscape);

            // Cells run from startCell to 8. For startCell 3 and ilosc 10, the first page fills
            // cells 3 to 8 (six labels), and the second page fills cells 1 to 4 and then returns.
            for (int i = startCell; i <= 8; i++)
            {
                RectangleF obszar = kontrolkiTools.ObszarKomorki(i);
                PrintControl(obszar);

                ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wydrukowanoIlosc++;
                // Stops as soon as the requested count is printed and leaves the rest of the sheet
                // blank.
                if (((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).wydrukowanoIlosc >= ((PE5ParametryDrukuEtykietyClass)PrintInstruction.parametry).ilosc)
                    return;
            }
            // Later pages start again at the first cell.
            startCell = 1;
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            // Each page is forced to landscape, whatever the default page settings say.
            e.PageSettings.Landscape = true;
        }

    }
}
