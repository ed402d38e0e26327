/*
 * Lays out image attachments for one object, or for the general section when the id is -1, over as
 * many pages as needed, keeping all progress in static fields between calls. PrintPage loads the
 * list on first use. It first prints each printable full-screen attachment on a page of its own,
 * removing it from the list, and then fills pages with a two-column, three-row grid of the rest.
 * It returns false while more pages are needed and true when the list is exhausted, at which point
 * the state is cleared. Reset is called before a new object so a partly printed list is not
 * reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;

using Fennevia.DastawcyDanych.Protocol;


namespace Fennevia.Wydruk
{
    class PrintGallery
    {

        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        /// <summary>
        /// Null means not loaded yet; PrintPage uses that to trigger loading and sets it back to
        /// null when done.
        /// </summary>
        private static List<ProtocolZasoby.Zalacznik> zalaczniki = null;
        /// <summary>
        /// Position of the next grid attachment, kept across pages so a later call resumes where
        /// the last page stopped.
        /// </summary>
        private static int currentIndex = -1;
        /// <summary>
        /// Set once no printable full-screen attachment remains, so later calls go straight to the
        /// grid.
        /// </summary>
        static bool fullIsDone = false;
        static int startFullIndex = 0;

        static void LoadSwiadectwaWzorcowania()
        {
            zalaczniki.AddRange(Program.protokol.Zasoby.GetSwiadectwaForObiekt(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania));
        }
        static void LoadUprawnieniaPomiarowe()
        {
            zalaczniki.AddRange(Program.protokol.Zasoby.GetSwiadectwaForObiekt(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca));
        }
        
        public static void Reset()
        {
            if (zalaczniki != null) zalaczniki.Clear();
            zalaczniki = null;
            currentIndex = -1;
            fullIsDone = false;
        }

        /// <summary>
        /// Pobiera i wyswietla zalaczniki danego obiekt
        /// </summary>
        /// <param name="idElement"></param>
        /// <returns></returns>
        public static bool PrintPage(long idElement)
        {
            // Loading happens only on the first call for an object; later calls for the same
            // object keep working on the partly printed list.
            if (zalaczniki == null)
            {
                zalaczniki = Program.protokol.Zasoby.GetZalacznikiForObiekt(idElement,false);
                // The -1 id selects the general section, which also gets calibration certificates
                // and measurement permissions appended after its own attachments.
                if (idElement == -1)
                {
                    LoadSwiadectwaWzorcowania();
                    LoadUprawnieniaPomiarowe();
                }
                currentIndex = 0;
                fullIsDone = false;
                startFullIndex = 0;
            }

            //wypisanie zalacznikow na cała stronę
            if (fullIsDone == false)
            {
                // True means one full-screen image filled this page and was removed from the list.
                // False means none was left to print, so the grid below runs in the same call.
                if (PrintFullScreenZalaczniki())
                {
                    
                    if (zalaczniki.Count <= 0)
                    {
                        zalaczniki = null;
                        startFullIndex = 0;
                        currentIndex = 0;
                        
                        fullIsDone = true;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            // Each cell is half the print width and a third of the height still free when the call
            // starts; for example, with the cursor at 100 and the bottom at 1000, cells are 300
            // high.
            float wysokoscZalacznika = (obszarZadruku.Bottom - CursorY) / 3f;
            float szerokoscZalacznika = (float)obszarZadruku.Width / 2f;

            PrintTextParameter tPar = new PrintTextParameter();
            tPar.width_pix = szerokoscZalacznika;
            tPar.format.Alignment = StringAlignment.Center;
            tPar.format.LineAlignment = StringAlignment.Center;

            if (zalaczniki.Count <= 0)
            {
                zalaczniki = null;
                currentIndex = -1;
                return true;
            }

            int index = 0;
            // index alternates between 0 and 1 for the left and right column; after the right
            // column the cursor moves down one row.
            for (int i = 0; i < 6; i++)
            {
                //wyznaczenie prostokątu
                float scrix_x = szerokoscZalacznika * index;

                RectangleF area = new RectangleF(obszarZadruku.X + scrix_x, CursorY, szerokoscZalacznika, wysokoscZalacznika);
                // The list is not empty when this grid is reached.
                tPar.text = zalaczniki[currentIndex].description;

                // The caption height is measured first and taken off the cell, leaving the image
                // above the caption.
                float hecT = PrintTextHeight(area.X, tPar, BorderTyp.Empty, 0.0f, 0.0f); ;
                area.Height -= hecT;

                RectangleF area2 = area;
                // The image is inset 10 units on each side inside its cell.
                area2.Offset(10, 10);
                area2.Width -= 20;
                area2.Height -= 20;

                // An SS2 project is converted to an image in place and retyped, so the conversion
                // runs at most once per attachment, even across pages.
                if (zalaczniki[currentIndex].typ == ProtocolZasoby.optionsEnum.ProjectSS2)
                {
                    zalaczniki[currentIndex].value = Program.protokol.Zasoby.ZalacznikExtractFromSS2ToImage((byte[])zalaczniki[currentIndex].value);
                    zalaczniki[currentIndex].typ = ProtocolZasoby.optionsEnum.Image;
                }


                PrintProporionalImage(kartka.Graphics, (Image)zalaczniki[currentIndex].value, area2);
                //obrazek z marginesem

                PrintText(area.X, area.Bottom, tPar, BorderTyp.Empty, hecT, 0.0f);//wystep

                if (index == 1)
                {
                    CursorY = area.Bottom;
                    index = -1;
                }


                currentIndex++;
                index++;

                if (currentIndex >= zalaczniki.Count)
                    break;

                // Continuing the example, after the third row the cursor is at 1000, and 1000 +
                // 300 exceeds 1001, so the page ends with false and currentIndex is kept for the
                // next call. The one unit of slack lets a row that ends exactly at the bottom
                // still count as fitting.
                if (CursorY + wysokoscZalacznika > obszarZadruku.Bottom + 1)
                    return false;

            }

            // Reached once the last attachment is drawn; clearing the state makes the next object
            // load afresh.
            zalaczniki.Clear();
            zalaczniki = null;
            currentIndex = -1;
            return true;
        }


        /// <summary>
        /// Handles at most one attachment per call: the first full-screen item that holds an image
        /// after any SS2 conversion is drawn over the rest of the page and removed. Full-screen
        /// items without an image value stay in the list for the grid.
        /// </summary>
        private static bool PrintFullScreenZalaczniki()
        {
            for (int i = 0; i < zalaczniki.Count;i++ )
            {
                if (zalaczniki[i].fullScreen)
                {
                    if (zalaczniki[i].typ == ProtocolZasoby.optionsEnum.ProjectSS2)
                    {
                        zalaczniki[i].value = Program.protokol.Zasoby.ZalacznikExtractFromSS2ToImage((byte[])zalaczniki[i].value);
                        zalaczniki[i].typ = ProtocolZasoby.optionsEnum.Image;
                    }



                    if (zalaczniki[i].value != null && zalaczniki[i].typ == ProtocolZasoby.optionsEnum.Image)
                    {
                        PrintTextParameter tPar = new PrintTextParameter();
                        tPar.width_pix = obszarZadruku.Width;
                        tPar.format.Alignment = StringAlignment.Center;
                        tPar.format.LineAlignment = StringAlignment.Center;
                        tPar.text = zalaczniki[i].description;
                        // The area runs from the cursor to the bottom of the print area, so the
                        // image takes whatever space is left on the page.
                        RectangleF area = new RectangleF(obszarZadruku.X, CursorY, obszarZadruku.Width, obszarZadruku.Bottom - CursorY);
                        float hecT = PrintTextHeight(area.X, tPar, BorderTyp.Empty, 0.0f, 0.0f); ;
                        area.Height -= hecT;

                        RectangleF area2 = area;
                        area2.Offset(10, 10);
                        area2.Width -= 20;
                        area2.Height -= 20;

                        PrintProporionalImage(kartka.Graphics, (Image)zalaczniki[i].value, area2);
                        ////obrazek z marginesem

                        CursorY = PrintText(area.X, area.Bottom, tPar, BorderTyp.Empty, 0.0f, 0.0f);//wystep


                        startFullIndex= i+1;
                        // Removing the item is what stops it from being printed again, since the
                        // search restarts at index 0 on every call.
                        zalaczniki.RemoveAt(i);
                        return true;
                    }
                }
            }
            // No printable full-screen item remains, so this phase is marked done for the rest of
            // the list.
            fullIsDone = true;
            return false;
        }

        /// <summary>
        /// Wydrukuj strone z zalacznikami, zwraca true gdy juz nie ma wiecej zalacznikow
        /// </summary>
        /// <param name="end"></param>
        public static void PrintPageForMainAttachment(out bool end)
        {
            Foton2ParametryDrukuClass.PrintHeader();
            //nagłówek
            PrintTextParameter header = new PrintTextParameter();
            header.text = printLang.ReadString("Print", "zalacznikiOgolne", "zalacznikiOgolne");
            header.czcionka = ((Foton2ParametryDrukuClass)parametry).style.Header1.font;
            header.kolor = ((Foton2ParametryDrukuClass)parametry).style.Header1.fontColor; ;
            StringFormat f = new StringFormat();
            f.Alignment = ((Foton2ParametryDrukuClass)parametry).style.Header1.wyrownanie;
            f.LineAlignment = StringAlignment.Near;
            header.format = f;
            header.width_pix = obszarZadruku.Width;

            CursorY = PrintText(obszarZadruku.X, CursorY, header, BorderTyp.Normal,((Foton2ParametryDrukuClass)parametry).style.Header1.backgroundColor);
            CursorY += 10;

            //zalaczniki ogolne
            end = PrintPage(-1);


        }
    }
}
