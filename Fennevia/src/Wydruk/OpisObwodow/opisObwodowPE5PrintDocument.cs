/*
 * Prints circuit description labels in landscape, one entry per cell of the layout from
 * ClassPrintControlkiTools. OnBeginPrint resets the printed counter and reads the starting cell.
 * Each page then fills cells from that start up to cell 8, advancing the counter per entry.
 * PrintControl draws one entry: a frame, a heading, a title, a two-column grid, a logo and a
 * footer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


using BraroRa.Wydruki;
using BraroRa;
using fennevia.resource;


namespace Fennevia.Wydruk.OpisObwodow
{
    internal class opisObwodowPE5PrintDocument : BraroRaPrintDocument
    {
        /// <summary>
        /// Because the field is static, all instances of this document share it, and OnBeginPrint
        /// overwrites it at the start of each job.
        /// </summary>
        private static int startCell = 1;

        private ClassPrintControlkiTools kontrolkiTools;

        public opisObwodowPE5PrintDocument(ParametryDrukuClass _parametry) : base(_parametry)
	    {
	    }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc = 0;
            // Both values are reset here so that printing the same parameters again starts over
            // from the first entry and the chosen cell.
            startCell = ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).startCell;
            kontrolkiTools = new ClassPrintControlkiTools(Fennevia.Program.bazaDanych.userProgramSetting.ustawieniaEtykiet, isPreview);
        }

        /// <summary>
        /// dane[0] is printed as the title. Every later entry must contain a tab: text before the
        /// first tab fills the left column and text after it fills the right, and an entry without
        /// a tab throws on index 1.
        /// </summary>
        private void PrintControl(RectangleF r, List<string> dane)
        {
            float y0 = r.Y + 10;
            Font czcionkaTytul = new Font("Arial", 12, FontStyle.Bold);
            Font czcionkaInne = new Font("Arial", 10, FontStyle.Regular);
            string nametab = "frmOpisObwodow";

            Color kolorTla = ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).kolorTla;
            //rysuj rameczki wokol kontrolek
            PrintInstruction.kartka.Graphics.FillRectangle(new SolidBrush(kolorTla), r);
            PrintInstruction.kartka.Graphics.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);

            // Moves the content 5 right and down and shrinks it by 20. This leaves a 5 margin at
            // the left and top but 15 at the right and bottom, so a 200-wide cell gives a 180-wide
            // content area.
            r.Offset(5, 5);
            r.Width -= 20;
            r.Height -= 20;

            PrintInstruction.PrintTextParameter lbl = new PrintInstruction.PrintTextParameter();
            lbl.czcionka = czcionkaInne;
            lbl.format.Alignment = StringAlignment.Near;
            lbl.format.LineAlignment = StringAlignment.Center;
            lbl.width_pix = r.Width;
            lbl.text = Fennevia.Program.interfaceLang.ReadString(nametab, "labelTitle2", "labelTitle2");
            y0 = PrintInstruction.PrintLabel(r.X, y0, lbl, PrintInstruction.BorderTyp.Empty, 0f, kolorTla);

            lbl = new PrintInstruction.PrintTextParameter();
            lbl.czcionka = czcionkaTytul;
            lbl.format.Alignment = StringAlignment.Center;
            lbl.format.LineAlignment = StringAlignment.Center;
            lbl.width_pix = r.Width;
            lbl.text = dane[0];
            y0 = PrintInstruction.PrintLabel(r.X, y0, lbl, PrintInstruction.BorderTyp.Empty, 0f, kolorTla);
            y0 += 10;

            // There is one row per entry after the title, so a list holding only a title gives an
            // empty grid.
            PrintInstruction.PrintTextParameter[][] cells = new PrintInstruction.PrintTextParameter[dane.Count - 1][];
            RectangleF file;

            for (int i = 1; i < dane.Count; i++)
            {
                //wypisz na gridzie
                PrintInstruction.PrintTextParameter c1 = new PrintInstruction.PrintTextParameter();
                c1.czcionka = czcionkaInne;
                c1.format.Alignment = StringAlignment.Near;
                c1.format.LineAlignment = StringAlignment.Center;
                c1.width_pix = (r.Width / 0.8f);
                c1.text = dane[i].Split('\t')[0];

                PrintInstruction.PrintTextParameter c2 = new PrintInstruction.PrintTextParameter();
                c2.czcionka = czcionkaInne;
                c2.format.Alignment = StringAlignment.Near;
                c2.format.LineAlignment = StringAlignment.Center;
                c2.width_pix = (r.Width / 0.2f);
                c2.text = dane[i].Split('\t')[1];

                cells[i - 1] = new PrintInstruction.PrintTextParameter[2];
                cells[i - 1][0] = c1;
                cells[i - 1][1] = c2;
            }
            PrintInstruction.PrintGridText(new List<int>() { 25, 75 }, cells, PrintInstruction.BorderTyp.Normal, r.X, y0, r.Width);

            // y0 does not advance by the grid's height here. The footer box still spans from y0 to
            // r.Bottom with bottom alignment, so its text lands at the foot of the cell.
            y0 += 10;

            // The logo takes the bottom-right 20% of the content area's width and 5% of its
            // height.
            file = new RectangleF();
            file.Width = r.Width * 0.2f;
            file.Height = r.Height * 0.05f;
            file.X = r.Right - file.Width;
            file.Y = r.Bottom - file.Height;

            PrintInstruction.PrintProporionalImage(PrintInstruction.kartka.Graphics, Zasoby.LoadImage("Other.defaultLogo.png"), file);

            PrintInstruction.PrintTextParameter fa = new PrintInstruction.PrintTextParameter();
            fa.czcionka = new Font(czcionkaInne.FontFamily, 6, FontStyle.Regular);
            fa.format.Alignment = StringAlignment.Near;
            fa.format.LineAlignment = StringAlignment.Far;
            fa.width_pix = r.Width;
            fa.text = Fennevia.Program.interfaceLang.ReadString(nametab, "wykonal", "wykonal") + "\n"
                + Registration.UserName + "\n"
                + Registration.Address;
            PrintInstruction.PrintText(r.X, y0, fa, PrintInstruction.BorderTyp.Empty, r.Bottom - y0, 0f);
        }

        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            SharedTools.LocalBraroRaTools.CorectScale(PrintInstruction.kartka.Graphics, PrintInstruction.kartka.PageSettings.PaperSize, PrintInstruction.kartka.PageSettings.Landscape);
            // The return stops as soon as the last entry is printed, so the remaining cells on
            // that page stay empty.
            for (int i = startCell; i <= 8; i++)
            {
                RectangleF r = kontrolkiTools.ObszarKomorki(i);
                PrintControl(r, ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).obowdy[((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc]);
                ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc++;
                if (((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).wydrukowanoIlosc >= ((PE5ParametryDrukuOpisObwodowClass)PrintInstruction.parametry).obowdy.Count)
                {
                    return;//skoncz iteracje
                }
            }
            // This line is reached only when all cells up to 8 were filled, so later pages start
            // at cell 1. For example, startCell 6 puts three entries on the first page.
            startCell = 1;
        }


        protected override void OnQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
            // Landscape is forced on every page, whatever the printer's default orientation is.
            e.PageSettings.Landscape = true;
            }
        }
    }
