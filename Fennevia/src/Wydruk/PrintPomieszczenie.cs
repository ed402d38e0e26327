/*
 * Prints everything that belongs to one room, using a small state machine held in etap. First come
 * the room's measurement tables, one PrintBadanie at a time. Then come the attachments required by
 * the norm, and finally the room's own resource attachments through PrintGallery. The Landscape
 * getter is not a pure query: when no table is in progress it moves on to the next table, or to
 * the next stage once the tables run out. The page driver must therefore read it before
 * PrintHeader and Print on each page. Print returns false while the room needs another page and
 * true once every stage is done.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.Wydruk.WzorceTabel;
using System.Drawing;
using System.Windows.Forms;

namespace Fennevia.Wydruk
{
    class PrintPomieszczenie
    {
        Foton2ParametryDrukuClass.Pomieszczenie _pomieszczenie;


        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);


        public bool Landscape
        {
            get
            {
                // Each read with no table in progress moves indexBadania forward, so the first
                // read creates table 0.
                if (drukowaneBadanie == null)
                {
                    indexBadania++;
                    if (indexBadania < _pomieszczenie.badania.Count)
                    {
                        drukowaneBadanie = new PrintBadanie(_pomieszczenie.pomieszczenieInfo.TREk_1_ID, _pomieszczenie.badania[indexBadania]);
                    }
                    else
                    {
                        // With the tables used up, the stage becomes 1 if norm attachments exist,
                        // otherwise 2 if resource attachments exist, otherwise int.MaxValue. The
                        // etap guards stop repeated reads from moving back to an earlier stage.
                        if (etap < 2 && _pomieszczenie.zalacznikiZNormy.Count > 0)
                            etap = 1;
                        else
                        {
                            if (etap < 3 && _pomieszczenie.hasZalacznikiFromZasoby)
                                etap = 2;
                            else
                                etap = int.MaxValue;
                        }
                    }
                }

                // Outside the table stage there is no PrintBadanie, so attachment pages are
                // reported as portrait.
                if (drukowaneBadanie == null) return false;
                return drukowaneBadanie.Landscape;
            }
        }

        PrintBadanie drukowaneBadanie;
        int indexBadania = -1;     //    index drukowanej tabeli
        bool headerPrint = true;
        bool end;
        /// <summary>
        /// int.MaxValue marks the room as finished.
        /// </summary>
        int etap = 0; //0 - tabela, 1-normy, 2-zasoby


        public PrintPomieszczenie(Foton2ParametryDrukuClass.Pomieszczenie pomieszczenie)
        {
            _pomieszczenie = pomieszczenie;

            // Gallery state is static and shared by all rooms, so it is cleared for each new room.
            PrintGallery.Reset();
        }

        public void PrintHeader()
        {
            // A summary left over from a table that ended on the previous page is printed first,
            // at the top of this page.
            if (!Fennevia.Wydruk.WzorceTabel.WzorTabelBase.SummaryPrinted)
            {
                Fennevia.Wydruk.WzorceTabel.WzorTabelBase.PrintPrevSummary();
            }

            // The first page shows the full object path and the room description and records this
            // page in the table of contents; later pages repeat only the path.
            if (headerPrint)
            {
                //naglowek
                List<PrintTextParameter> l = new List<PrintTextParameter>();

                PrintTextParameter p8 = new PrintTextParameter();
                p8.czcionka = ((Foton2ParametryDrukuClass)parametry).style.Header2.font;
                p8.format.Alignment = ((Foton2ParametryDrukuClass)parametry).style.Header2.wyrownanie;
                p8.format.LineAlignment = StringAlignment.Center;
                p8.kolor = ((Foton2ParametryDrukuClass)parametry).style.Header2.fontColor;
                p8.text = Program.protokol.ObiectTree.GetFullStringPathTo(_pomieszczenie.pomieszczenieInfo.TREk_1_ID);
                CursorY = PrintText(obszarZadruku.X, CursorY, p8, BorderTyp.Normal,((Foton2ParametryDrukuClass)parametry).style.Header2.backgroundColor);

                PrintTextParameter p = new PrintTextParameter();
                p.czcionka = new Font(czcionkaSmall, FontStyle.Regular);
                p.format.Alignment = StringAlignment.Near;
                p.format.LineAlignment = StringAlignment.Center;
                p.kolor = Color.Black;
                p.text = _pomieszczenie.pomieszczenieInfo.description;
              l.Add(p);
            
                CursorY = PrintText(obszarZadruku.X, CursorY, p, BorderTyp.Normal);

                //powiadom o stronie z tabelami
                PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber(Foton2ParametryDrukuClass.staleElementy.tabelePomiarowe.ToString() + "." + _pomieszczenie.pomieszczenieInfo.TREk_1_ID, pageNumber);

                CursorY += 10;
                headerPrint = false;
            }
            else
            {
                PrintTextParameter p = new PrintTextParameter();
                p.czcionka = ((Foton2ParametryDrukuClass)parametry).style.Header2.font;
                p.format.Alignment = ((Foton2ParametryDrukuClass)parametry).style.Header2.wyrownanie;
                p.format.LineAlignment = StringAlignment.Center;
                p.kolor = ((Foton2ParametryDrukuClass)parametry).style.Header2.fontColor; 
                p.text = Program.protokol.ObiectTree.GetFullStringPathTo(_pomieszczenie.pomieszczenieInfo.TREk_1_ID);
                CursorY = PrintText(obszarZadruku.X, CursorY, p, BorderTyp.Normal,((Foton2ParametryDrukuClass)parametry).style.Header2.backgroundColor);
                CursorY += 10;
            }
        }
        /// <summary>
        /// wydruk tabel pomiarowych, zalacznikow z normy i zalacznikow z zasobow pomieszczenia
        /// </summary>
        /// <returns></returns>
        public bool Print()
        {
            // The table stage can run straight into the norm attachments on the same page, but
            // only when the tables just finished and at least 600 units remain; otherwise the page
            // ends here.
            if (etap == 0)
            {
                end = PrintTabelaPomiarowa();
                if (etap == 1 && CursorY < obszarZadruku.Bottom - 600) //jesli zostalo miejsce na stronie, dopisujemy jeszcze zalaczniki na tej
                {
                    CursorY += 10;
                }
                else return end;
            }

            if (etap == 1)
            {
                end = PrintZalaczniki();
                return end;
            }
            if (etap == 2)
            {
                end = PrintZalacznikiZZasobow();
            }
            
            // Any stage past 2 means the room is complete.
            if (etap > 2) return true;
            return end;
        }
        /// <summary>
        /// Prints tables until the page is full or the last table is done. After a table finishes,
        /// the next one goes on the same page only when pageDivider is positive, at least 100 units
        /// remain and the next table's orientation matches the page. Reading Landscape in that
        /// check is what creates the next table.
        /// </summary>
        private bool PrintTabelaPomiarowa()
        {
            while (true)
            {
                if (drukowaneBadanie == null) return true;    //koniec, wydrukowano wszystkie tabele
                if (!drukowaneBadanie.PrintHeader())                  //naglowek sie nie zmiescil
                    return false;
                if (!drukowaneBadanie.Print())                //jezeli metoda print zwroci false konczymy 
                {
                    end = false;
                    return false;
                }


                drukowaneBadanie = null;
                // After the last table, indexBadania is pushed up to the count below, so Landscape
                // finds no table left.
                if (indexBadania + 1 >= _pomieszczenie.badania.Count)
                {
                    break;
                }
                end = false;
                if (((Foton2ParametryDrukuClass)parametry).pageDivider > 0 && CursorY < obszarZadruku.Bottom - 100 && kartka.PageSettings.Landscape == Landscape)
                {
                    CursorY = CursorY + 10;
                }
                else
                    return end;
            }
            indexBadania++;
            // Chooses the next stage the same way the Landscape getter does, and returns false so
            // Print decides whether that stage continues on this page.
            if (_pomieszczenie.zalacznikiZNormy.Count > 0)
            {
                etap = 1;
                end = false;
                return false;
            }
            if (_pomieszczenie.hasZalacznikiFromZasoby)
            {
                etap = 2;
                end = false;
                return false;
            }
            etap = int.MaxValue;
            end = true;

            return true;
        }

        private bool PrintZalaczniki()
        {
            bool end = true;
            // PrintAllZalaczniki returns true once every norm attachment for the room is printed;
            // until then the stage stays at 1 and the room asks for another page.
            if (printZalacznikiZNormy.PrintAllZalaczniki(_pomieszczenie.pomieszczenieInfo.TREk_1_ID))
            {
                if (_pomieszczenie.hasZalacznikiFromZasoby)
                {
                    etap = 2;
                    end = false;
                }
                else
                {
                    etap = int.MaxValue;
                    end = true;
                }
            }
            else
                end = false;
            return end;
        }

        private bool PrintZalacznikiZZasobow()
        {
            // The gallery keeps its own progress between pages and returns true once all of the
            // room's attachments are drawn.
            if (PrintGallery.PrintPage( _pomieszczenie.pomieszczenieInfo.TREk_1_ID))
            {
                etap = int.MaxValue;
              
                return true;
            }
            return false;
        }
       
    }
}
