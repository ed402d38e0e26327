/*
 * Prints the additional information sections entered by the user as a state machine that resumes
 * across pages, driven by the static etap. The stages are the installation description and
 * inspector data (0), the installers table (1), the meters table (2) and the remarks (4), and
 * stage 5 means finished. A section is printed only when its flag in informacjeDodatkowe of the
 * print parameters is set, and otherwise it is skipped. PrintPage is called once per page and sets
 * end=false whenever a section overflows the page. The installers table, its next row and the
 * remaining remarks text stay in static fields until the next call. ResetPrintInformationExtend
 * must run before each new print, because etap remains 5 after a print finishes.
 */
using System;
using System.Collections.Generic;
using BraroRa.Wydruki;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using BraroRa;

namespace Fennevia.Wydruk
{
    /// <summary>
    /// Drukuj informacje wstawione przez użytkownika na temat client'a, instalacji
    /// </summary>
    public class PrintInformationExtend
    {
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);

        static Color HeaderTextColor = Color.Black;

        /// <summary>
        /// The values used are 0, 1, 2, 4 and 5; stage 2 moves straight to 4.
        /// </summary>
        static int etap = 0;

        /// <summary>
        /// Wyzeruj stan wydruku informacji dodatkowych
        /// Trzeba to zrobić przed każdym wydrukiem, ponieważ bez zerowania nie zadziała kolejny wydruk
        /// </summary>
        static public void ResetPrintInformationExtend()
        {
            // All resumable state returns to its initial values: the first stage, no table loaded,
            // the fresh-table start index and no pending remarks.
            etap = 0;

            tabelaPomiarowcy = null;
            tabelaPomiarowcy_StartIndex = -1;
            uwagiDoOrzeczenia = null;
        }

        //informacje instalatorzy
        static DataTable tabelaPomiarowcy = null;
        /// <summary>
        /// -1 is the value for a table starting fresh; otherwise this holds the row after the last
        /// one printed on the previous page.
        /// </summary>
        static int tabelaPomiarowcy_StartIndex = -1;

        //Uwagi do orzekania
        static string uwagiDoOrzeczenia = null;

        /// <summary>
        /// Each call first prints the page header and then continues from the stage stored in etap.
        /// Several stages can complete on one page because the if blocks fall through in order.
        /// </summary>
        static public void PrintPage(out bool end)
        {
            Foton2ParametryDrukuClass.PrintHeader();
            PrintInstruction.PrintTextParameter text = new PrintInstruction.PrintTextParameter();
            text.czcionka = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header3.font;
            text.format.Alignment = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header3.wyrownanie;
            text.format.LineAlignment = StringAlignment.Near;
            text.kolor = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header3.fontColor;
            // Stage 0 has no overflow check; it is printed in full on the first page and the state
            // machine moves on.
            if (etap == 0)
            {
                //informacje o instalacji
                if (((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).informacjeDodatkowe.opisInstalacji)
                {
                    text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInstalationInformation", "labelInstalationInformation");
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Normal, ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header3.backgroundColor, 0, 0);
                    // A 10-pixel gap separates the section title from its content.
                    PrintInstruction.CursorY = PrintInstruction.CursorY + 10;
                    //informacje o pracownikach przeprowadzających badanie (ich danych kontaktowych, złożonych podpisów)

                    PrintInstruction.PrintTextParameter label = new PrintInstruction.PrintTextParameter();
                    label.czcionka = czcionkaSmall;
                    label.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInspectorName", "labelInspectorName");

                    PrintInstruction.PrintTextParameter value = new PrintInstruction.PrintTextParameter();
                    value.czcionka = czcionkaSmall;
                    value.text = Program.protokol.mainInformationData.Inspektor;

                    PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label, value, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

                    //OpisPrac
                    label.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelOpisPrac", "labelOpisPrac");
                    value.text = Program.protokol.mainInformationData.OpisPrac;

                    PrintInstruction.CursorY = PrintInstruction.PrintLabelAndText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, label, value, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Empty);

                    PrintInstruction.CursorY = PrintInstruction.CursorY + 10;
                }

                etap = 1;
            }

            if(etap == 1)
            { 
                if (((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).informacjeDodatkowe.instalatorzy)
                {
                    List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();

                    // The column set is rebuilt on every call, so each continuation page applies
                    // the same width change and filtering.
                    Program.bazaDanych.WczytajKolumny(kolumny, "OSOBY_Protocol",
                                                        "controlDefinicje", 1);

                    //usuń nie potrzebne kolumny
                    for (int i = kolumny.Count - 1; i > -1; i--)
                    {
                        if (kolumny[i].Name == "OSO_Podpis")
                        {
                            // The signature column gets twice its configured minimum width, for
                            // example 60 becomes 120.
                            kolumny[i].MinimumWidth = kolumny[i].MinimumWidth * 2;
                        }

                        // Button columns, whether standard or Krypton, are removed. The loop runs
                        // backwards so that RemoveAt does not shift the entries not yet visited.
                        if (kolumny[i] is DataGridViewButtonColumn || kolumny[i] is ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn)
                        {
                            kolumny.RemoveAt(i);
                        }



                    }

                    // The installers table is fetched only on the first page of this stage and
                    // kept in the static field, so continuation pages read the same rows.
                    if (tabelaPomiarowcy == null)
                    {
                        tabelaPomiarowcy = Program.protokol.mainInformationData.InstalatorzyGet();
                        tabelaPomiarowcy_StartIndex = -1;
                    }

                    int lastRow;

                    //tytuł
                    text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelInspector", "labelInspector");
                    // The title is printed again at the top of every page the table spans.
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Normal, ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header3.backgroundColor, 0, 0);
                    PrintInstruction.CursorY = PrintInstruction.CursorY + 10;

                    // Rows are drawn from the stored start index at a row height converted from 25
                    // units. The call returns the new cursor Y and reports the last row drawn
                    // through lastRow.
                    PrintInstruction.CursorY = PrintInstruction.PrintStaticTable2(kolumny, tabelaPomiarowcy, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY,
                            PrintInstruction.obszarZadruku.Width, SharedTools.LocalBraroRaTools.ConvertToPixelYf(25), tabelaPomiarowcy_StartIndex, out lastRow);

                    // For a table of 12 rows with lastRow=7, the next page starts at row 8 and
                    // returns with etap still 1. With lastRow=11 the table is disposed and the
                    // stage is done.
                    if (lastRow < tabelaPomiarowcy.Rows.Count - 1)
                    {
                        tabelaPomiarowcy_StartIndex = lastRow + 1;
                        end = false;
                        return;
                    }
                    else
                    {
                        tabelaPomiarowcy_StartIndex = -1;
                        tabelaPomiarowcy.Dispose();
                        tabelaPomiarowcy = null;
                    }
                }

                // This is reached when the installers flag is off or after the last row has been
                // printed.
                etap = 2;
            }

            if (etap == 2)
            {
                //Informacje o przyzadach
                if (((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).informacjeDodatkowe.przyzady)
                {
                    PrintInstruction.CursorY = PrintInstruction.CursorY + 10;

                    List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();

                    Program.bazaDanych.WczytajKolumny(kolumny, "MIERNIKI_Protocol",
                                                        "controlDefinicje", 1);
                    //usuń nie potrzebne kolumny
                    for (int i = kolumny.Count - 1; i > -1; i--)
                    {
                        if (kolumny[i] is DataGridViewButtonColumn || kolumny[i] is ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn)
                        {
                            kolumny.RemoveAt(i);
                        }
                    }

                    // This local variable hides the static field of the same name, so the
                    // installers state is not touched. The meters table is fetched and printed in
                    // a single pass, so this stage never returns end=false.
                    DataTable tabelaPomiarowcy = Program.protokol.mainInformationData.MiernikiGet();

                    //tytuł
                    text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelMierniki", "labelMierniki");
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Normal, ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header3.backgroundColor, 0, 0);
                    PrintInstruction.CursorY = PrintInstruction.CursorY + 10;

                    PrintInstruction.CursorY = PrintInstruction.PrintStaticTable(kolumny, tabelaPomiarowcy, null, PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, PrintInstruction.obszarZadruku.Width);
                }
                etap = 4;
            }

            //Uwagi do orzeczenia
            if (etap == 4)
            {
                // The remarks are the only text section that splits across pages by character
                // count.
                if (((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).informacjeDodatkowe.uwagiDoOrzeczenia)
                {
                    PrintInstruction.CursorY = PrintInstruction.CursorY + 10;
                    text.text = PrintInstruction.printLang.ReadString("controlDefinicje", "labelUwagiDoOreczenia", "labelUwagiDoOreczenia");
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, text, PrintInstruction.BorderTyp.Normal, ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header3.backgroundColor, 0, 0);
                    PrintInstruction.CursorY = PrintInstruction.CursorY + 10;

                    PrintInstruction.PrintTextParameter UwagiDoOrzeczenia = new PrintInstruction.PrintTextParameter();
                    // The remarks are read and trimmed only on the first page of this stage; later
                    // pages continue with the remainder kept in the static field.
                    if (uwagiDoOrzeczenia is null)
                    {
                        uwagiDoOrzeczenia = Program.protokol.mainInformationData.UwagiDoOrzeczenia.Trim();
                    }

                    if (string.IsNullOrEmpty(uwagiDoOrzeczenia))
                    {
                        // Empty remarks are replaced by a short line of heavy horizontal
                        // box-drawing characters, so the section still shows something under its
                        // title.
                        uwagiDoOrzeczenia = "━━━";
                    }

                    UwagiDoOrzeczenia.czcionka = czcionkaSmall;
                    UwagiDoOrzeczenia.text = uwagiDoOrzeczenia;

                    int characterCount;
                    // Counts how many characters fit in the height left between the cursor and the
                    // bottom of the printable area, minus 10 pixels.
                    PrintInstruction.PrintTextCharacterCount(PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY - 10, UwagiDoOrzeczenia, PrintInstruction.BorderTyp.Soft, 0, out characterCount);

                    // With 500 characters of remarks and 320 that fit, characters 0 to 319 are
                    // printed here and the remaining 180 are kept for the next page.
                    UwagiDoOrzeczenia.text = uwagiDoOrzeczenia.Substring(0, characterCount);
                    PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, UwagiDoOrzeczenia, PrintInstruction.BorderTyp.Soft, 0, 0);

                    uwagiDoOrzeczenia = uwagiDoOrzeczenia.Substring(characterCount);

                    if (uwagiDoOrzeczenia.Length == 0)
                    {
                        uwagiDoOrzeczenia = null;
                    }
                    else
                    {
                        // Returns before etap changes, so the next call skips stages 0 to 2,
                        // prints the title again and continues with the remaining text.
                        end = false;
                        return; //wydrukuj pozostałe w perspektywie 1 strony
                    }

                }

                // A null value here means the remarks are finished, or the flag is off and nothing
                // is pending, so the sequence can end.
                if (uwagiDoOrzeczenia is null)
                {
                    etap = 5;
                }
            }

            if (etap == 5)
            {
                // end=true is set only here, in the same call that completed the last section.
                end = true;
                return;
            }

            // Reached when stage 4 did not advance, that is, remarks text is still held while the
            // remarks flag is off.
            end = false;

        }
    }
}
