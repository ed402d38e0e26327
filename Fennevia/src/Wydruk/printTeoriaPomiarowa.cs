/*
 * Prints measurement theory documents and the measurement legend as page-by-page callbacks over
 * static state. PrepareTeoriaPomiarowa resets everything, AddTeorieDlaTabelu then registers
 * tables, and each page call resumes from the saved table index, character position or column
 * index. A call sets end to false while more pages are needed. The theory text for a table is
 * extracted to a file, loaded into a RichTextImager and printed in slices, and the file is deleted
 * once its text is done. The legend lists each registered table's title and column descriptions,
 * then hands the rest of its page to PrintAktyPrawne.PrintPageAboveLegend, which sets end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BraroRa;
using BraroRa.Wydruki;
using System.Drawing;
using System.IO;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.Wydruk.WzorceTabel;

namespace Fennevia.Wydruk
{
    class printTeoriaPomiarowa
    {
        #region teoria
        /// <summary>
        /// Tables that have theory resources, in registration order; currentListaTeoriiIndex points
        /// at the one being printed.
        /// </summary>
        static List<TableAndElements> listaTabelTeoria = new List<TableAndElements>();
        static int currentListaTeoriiIndex = 0;
        /// <summary>
        /// Position in the loaded document where the next page continues; reset to 0 whenever a new
        /// document is loaded.
        /// </summary>
        static int lastChar = 0;
        /// <summary>
        /// The loaded document of the current table; null means the next call must load one.
        /// </summary>
        static RichTextImager rtf = null;
        static string rtfFilrPath = null;

        public static void AddTeorieDlaTabelu(TableAndElements tabela)
        {
            // Every registered table is added to the legend list, but only tables with theory
            // resources go to the theory list; Contains keeps both lists free of duplicates when a
            // table is added twice.
            if (!listaTabelLegenda.Contains(tabela))
            {
                listaTabelLegenda.Add(tabela);
            }
            if (!listaTabelTeoria.Contains(tabela) && Program.protokol.Zasoby.HasTeoriaPomiarowaFor(tabela))
            {
                listaTabelTeoria.Add(tabela);
            }
        }
        /// <summary>
        /// Must run before tables are registered for a new printout: it rewinds both theory and
        /// legend state and disposes any document left over from an unfinished run.
        /// </summary>
        public static void PrepareTeoriaPomiarowa()
        {
            currentLegendaIndex = 0;
            currentListaTeoriiIndex = 0;
            mainHeaderLegendPrint = false;
            kolumny = null;
            kolumnyIndex = 0;
            lastChar = 0;
            if (rtf != null)
            {
                rtf.Dispose();
                rtf = null;
            }
            listaTabelTeoria.Clear();
            listaTabelLegenda.Clear();
        }
        public static bool HasAnyTeoriaToPrint()
        {
            return listaTabelTeoria.Count > 0;
        }
        /// <summary>
        /// Prints as much of the current document as fits in the printable area inset by 10 on each
        /// side; call it repeatedly while end is false.
        /// </summary>
        public static void PrintPageteoriaPomiarowa(out bool end)
        {
            // zakończ jak wydrukujemy wszystko
            if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
            {
                // wszystko wydrukowane
                end = true;
                return;
            }
            // załaduj teorie pomiarowa
            if (rtf == null)
            {
                // The theory is written out to a file whose path is kept so the file can be
                // deleted when the table is done.
                rtfFilrPath = Program.protokol.Zasoby.TeoriaPomiarowaExtract(listaTabelTeoria[currentListaTeoriiIndex]);
                if (File.Exists(rtfFilrPath))
                {
                    rtf = new RichTextImager();
                    lastChar = 0;
                    rtf.LoadFile(rtfFilrPath);
                    rtf.WordWrap = true;
                    rtf.Margin = new System.Windows.Forms.Padding(0);
                }
                else
                {
                    // If the extracted file does not exist, the whole sequence ends here with end
                    // = true and the index is not advanced.
                    end = true;
                    return;
                }
            }
            // próbujemy wydrukować
            if (rtf != null)
            {
                Rectangle r = new Rectangle(Convert.ToInt32(PrintInstruction.obszarZadruku.X + 10), Convert.ToInt32(PrintInstruction.obszarZadruku.Y + 10), Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 20), Convert.ToInt32(PrintInstruction.obszarZadruku.Height - 20));
                // The returned value is stored as the next start position; once it reaches
                // TextLength the document is complete.
                lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, r, lastChar, rtf.TextLength);
                // druk zakończony
                end = lastChar >= rtf.TextLength;
            }
            else
            {
                end = true;
            }


            // dodatkowa obsługa na koniec
            if (end)
            {
                // Cleanup for the finished table: its extracted file is removed, the document
                // disposed and the index advanced, so the next call loads the following table.
                File.Delete(rtfFilrPath);
                rtf.Dispose();
                rtf = null;
                currentListaTeoriiIndex++;
                // With two tables, finishing the first leaves the index at 1, which is less than
                // 2, so end becomes false and the caller asks for another page.
                if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
                {
                    // naprawdę już koniec
                    end = true;
                    return;
                }
                else
                {
                    end = false;
                    return;
                }
            }
            else
            {
                // druk nieskończony
            }
        }
        /// <summary>
        /// wydruk intrukcji powyżej legendy
        /// </summary>
        /// <param name="end"></param>
        public static void PrintPageteoriaPomiarowaAboveLegend(out bool end, int x, int y)
        {
            // zakończ jak wydrukujemy wszystko
            if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
            {
                // wszystko wydrukowane
                end = true;
                return;
            }
            // załaduj teorie pomiarowa
            if (rtf == null)
            {
                rtfFilrPath = Program.protokol.Zasoby.TeoriaPomiarowaExtract(listaTabelTeoria[currentListaTeoriiIndex]);
                if (File.Exists(rtfFilrPath))
                {
                    rtf = new RichTextImager();
                    lastChar = 0;
                    rtf.LoadFile(rtfFilrPath);
                    rtf.WordWrap = true;
                    rtf.Margin = new System.Windows.Forms.Padding(0);
                }
                else
                {
                    end = true;
                    return;
                }
            }
            // próbujemy wydrukować
            if (rtf != null)
            {
                // Same as the full-page variant, except the area starts at the given x and y,
                // inset by 10, and runs down to the bottom of the printable area; the width is the
                // full area width minus 20, regardless of x.
                Rectangle r = new Rectangle(Convert.ToInt32(x + 10), Convert.ToInt32(y + 10), Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 20), Convert.ToInt32(PrintInstruction.obszarZadruku.Bottom - y - 20));
                lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, r, lastChar, rtf.TextLength);
                // druk zakończony
                end = lastChar >= rtf.TextLength;
            }
            else
            {
                end = true;
            }


            // dodatkowa obsługa na koniec
            if (end)
            {
                File.Delete(rtfFilrPath);
                rtf.Dispose();
                rtf = null;
                currentListaTeoriiIndex++;
                if (currentListaTeoriiIndex >= listaTabelTeoria.Count)
                {
                    // naprawdę już koniec
                    end = true;
                    return;
                }
                else
                {
                    end = false;
                    return;
                }
            }
            else
            {
                // druk nieskończony
            }
        }
        #endregion
        #region legenda

        /// <summary>
        /// All registered tables; currentLegendaIndex, kolumny and kolumnyIndex record where the
        /// legend stopped when a page filled up.
        /// </summary>
        static List<TableAndElements> listaTabelLegenda = new List<TableAndElements>();
        static int currentLegendaIndex = 0;
        static List<ColumnSetup> kolumny = null;
        static int kolumnyIndex = 0;

        static Font fTitle = new Font("Arial", 10, FontStyle.Bold);
        static Font fColumn = new Font("Arial", 9, FontStyle.Regular);
        /// <summary>
        /// Set once the main legend heading is printed, so continuation pages show only the page
        /// header.
        /// </summary>
        static bool mainHeaderLegendPrint = false;

        static TableAndElements GetCurrentLegendTable()
        {
            return listaTabelLegenda[currentLegendaIndex];
        }

        /// <summary>
        /// Every legend page starts with the page header and, if it is not printed yet, the
        /// previous summary.
        /// </summary>
        public static void PrintLegenda(out bool end)
        {
            Foton2ParametryDrukuClass.PrintHeader();
            if (!WzorTabelBase.SummaryPrinted)
            {
                WzorTabelBase.PrintPrevSummary();
            }
            // wydrukuj tytuł głównego nagłówka tylko dla pierwszej kartki i pierwszej legendy
            if (!mainHeaderLegendPrint)
            {
                PrintInstruction.PrintTextParameter par = new PrintInstruction.PrintTextParameter();
                par.czcionka = ((Foton2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.font;
                par.format.Alignment = ((Foton2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.wyrownanie;
                par.text = PrintInstruction.printLang.ReadString("Print", "legendaPomiarowa", "legendaPomiarowa");
                par.kolor = ((Foton2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.fontColor;

                PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X,
                                                      PrintInstruction.CursorY,
                                                      par,
                                                      PrintInstruction.BorderTyp.Normal,
                                                      ((Foton2ParametryDrukuClass)PrintInstruction.parametry).style.Header1.backgroundColor);

                mainHeaderLegendPrint = true;
            }
            // wydruk listy tabeli
            for (int i = currentLegendaIndex; i < listaTabelLegenda.Count; i++)
            {
                currentLegendaIndex = i;
                // A null kolumny means the current table's title is not printed yet; a non-null
                // list means a page broke inside its columns, and printing resumes at
                // kolumnyIndex.
                if (kolumny == null)
                {
                    // wydruk bloku -> Tytuł tabeli i element
                    PrintInstruction.CursorY += 10;
                    PrintInstruction.PrintTextParameter par00 = new PrintInstruction.PrintTextParameter();
                    par00.czcionka = fTitle;
                    par00.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(GetCurrentLegendTable());

                    float legendbockHeight = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, par00, PrintInstruction.BorderTyp.Empty);
                    // If the title does not fit below the cursor, the page ends with end = false
                    // and the same table is retried on the next page.
                    if ((PrintInstruction.CursorY + legendbockHeight) > PrintInstruction.obszarZadruku.Bottom)
                    {
                        end = false;
                        kolumny = null;
                        currentLegendaIndex = i;
                        return;
                    }
                    else
                    {
                        PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X,
                                                          PrintInstruction.CursorY,
                                                          par00,
                                                          PrintInstruction.BorderTyp.Empty);
                        PrintInstruction.CursorY += 10;
                    }
                    // wydruk bloku -> kolumny parametry
                    GetCurrentLegendTable();
                    // Column settings are loaded only after the title is printed, so a resumed
                    // page goes straight to the remaining columns.
                    kolumny = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(GetCurrentLegendTable());
                }
                // wydruk tabeli
                PrintInstruction.PrintTextParameter par01 = new PrintInstruction.PrintTextParameter();

                par01.czcionka = fColumn;
                for (int j = kolumnyIndex; j < kolumny.Count; j++)
                {
                    // Only columns marked for both printing and the legend appear, each as its
                    // header, a colon and its hint with line breaks flattened to spaces.
                    if (kolumny[j].print && kolumny[j].printLegend)
                    {
                        par01.text = kolumny[j].headerText + " : " + kolumny[j].hint.Replace("\n"," ");
                        // wydaj instrukcje tyklo jeżeli mamy miejsce na wydruk
                        float legentBlockHeight1 = PrintInstruction.PrintTextHeight(PrintInstruction.obszarZadruku.X, par01, PrintInstruction.BorderTyp.Empty);
                        if ((PrintInstruction.CursorY + legentBlockHeight1) > PrintInstruction.obszarZadruku.Bottom)
                        {
                            end = false;
                            // A column that does not fit is saved in kolumnyIndex so that the next
                            // page starts with it.
                            kolumnyIndex = j;
                            currentLegendaIndex = i;
                            return;
                        }
                        else
                        {
                            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X,
                                                          PrintInstruction.CursorY,
                                                          par01,
                                                          PrintInstruction.BorderTyp.Empty);
                        }
                    }
                }
                // jeżeli udało się wydrukować resetuj obsługę
                kolumnyIndex = 0;
                // Once all columns of a table are printed the resume state is cleared, so the next
                // table starts with its title.
                kolumny = null;
            }
            // Marks every table as done so later calls skip the loop; the space left below the
            // cursor goes to PrintAktyPrawne.PrintPageAboveLegend, whose end value becomes this
            // method's result.
            currentLegendaIndex = listaTabelLegenda.Count;
            // wygeneruj info z tabel
            PrintAktyPrawne.PrintPageAboveLegend(out end, (int)PrintInstruction.obszarZadruku.X, (int)PrintInstruction.CursorY);
        }
        #endregion
    }
}
