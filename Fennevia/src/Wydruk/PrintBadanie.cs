/*
 * Prints one measurement table for a single room. The constructor picks a table template for the
 * room and table type and registers that type's theory text. PrintHeader writes the title block,
 * and Print hands the table body and summary to the template. Landscape reports whether the table
 * is wider than the printable page. PrintHeader must succeed before Print is called: its first
 * call draws the full block with norm, subtype and remarks text, and later pages repeat only the
 * title. All drawing moves the shared cursor CursorY inside the print area obszarZadruku.
 */
using System;
using System.Drawing;

using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;

using System.Data;
using System.Windows.Forms;

namespace Fennevia.Wydruk
{
    class PrintBadanie
    {
        Fennevia.DastawcyDanych.Protocol.TableAndElements _typ;
        int TREk_1_ID;
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);
        static Color HeaderTextColor = Color.Black;

        /// <summary>
        /// Assigned from the template's PrintSummary result whenever a table body finishes; being
        /// static, one value is shared by all instances.
        /// </summary>
        public static bool summaryPrinted=true;
        Fennevia.Wydruk.WzorceTabel.WzorTabelBase WzorTabeli;
        /// <summary>
        /// Stays true until the full title block has been drawn once; if the block does not fit, it
        /// stays true so the next page tries again.
        /// </summary>
        bool printHeader = true;
        /// <summary>
        /// idPomieszczenia is kept as TREk_1_ID and used as the key for every settings lookup in
        /// PrintHeader.
        /// </summary>
        public PrintBadanie(int idPomieszczenia, Fennevia.DastawcyDanych.Protocol.TableAndElements typ)
        {
            TREk_1_ID = idPomieszczenia;
            _typ = typ;
            WzorTabeli = Fennevia.Wydruk.WzorceTabel.WzorTabelBase.CreateWzor(idPomieszczenia,typ);
            printTeoriaPomiarowa.AddTeorieDlaTabelu(_typ);


        }

        
        
        /// <summary>
        /// Returns false without drawing anything when the first-time block will not fit, and the
        /// caller then ends the page; the repeated short header always returns true.
        /// </summary>
        public bool PrintHeader()
        {
            if (printHeader)
            {
                PrintTextParameter p = new PrintTextParameter();
                p.czcionka = ((Foton2ParametryDrukuClass)parametry).style.Header3.font;
                p.format.Alignment = ((Foton2ParametryDrukuClass)parametry).style.Header3.wyrownanie;
                p.format.LineAlignment = StringAlignment.Center;
                p.kolor = ((Foton2ParametryDrukuClass)parametry).style.Header3.fontColor;
                string text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(_typ);
                p.text = text;

                string normId = Program.protokol.ustawienia.GetCustomControlValue(TREk_1_ID, _typ, DastawcyDanych.Protocol.BasicSettingControls.BasicSettingNormId.ToString());
                string typeId = Program.protokol.ustawienia.GetCustomControlValue(TREk_1_ID, _typ, DastawcyDanych.Protocol.BasicSettingControls.BasicSettingTypeId.ToString());
                string subtypes = Program.protokol.ustawienia.GetCustomControlValue(TREk_1_ID, _typ, DastawcyDanych.Protocol.BasicSettingControls.BasicSettingSubtypeId.ToString());
                string normString = "";
                //pobranie nazwy normy
                foreach (DataRow row in Program.protokol.norms.NormsData_GetTypesForNorm(normId).Rows)
                {
                    // Takes the name from the second column of the first row whose first column
                    // equals the selected type id; if no row matches, normString stays empty.
                    if (row[0].ToString().Equals(typeId))//jesli znaleziono wlasciwy transformator
                    {
                        normString = row[1].ToString();
                        break;
                    }
                }

                //pobranie opisow
                if (_typ != Fennevia.DastawcyDanych.Protocol.TableAndElements.TableR02
                    && _typ != Fennevia.DastawcyDanych.Protocol.TableAndElements.TableR02b
                    && _typ != Fennevia.DastawcyDanych.Protocol.TableAndElements.TableR02c
                     && _typ != Fennevia.DastawcyDanych.Protocol.TableAndElements.TableR02d
                     && _typ != Fennevia.DastawcyDanych.Protocol.TableAndElements.TableR02e)
                {
                    // Every row whose first column matches the selected subtype is appended on its
                    // own line, because the loop does not stop at the first hit; the five TableR02
                    // variants skip this step entirely.
                    foreach (DataRow row in Program.protokol.norms.NormsData_GetSubtypesForType(typeId).Rows)
                    {
                        if (row[0].ToString().Equals(subtypes))//jesli znaleziono wlasciwy typ transformatora
                        {
                            normString = normString + "\n" + row[1].ToString();
                        }

                    }
                }
                string uwagi = Program.protokol.ustawienia.GetCustomControlValue(TREk_1_ID, _typ, DastawcyDanych.Protocol.BasicSettingControls.BasicSettingWarnings.ToString());

                if(!String.IsNullOrEmpty(uwagi))
                    normString = normString + "\n\nUwagi: " + uwagi;


                // The norm text is added under the title unless the two are identical, so the same
                // line is not printed twice; an empty normString still adds a trailing line break.
                if (p.text != normString)
                {
                    p.text = p.text + "\n" + normString;
                }

                // Needs 110 units plus the measured height of the norm text between the cursor and
                // the bottom. For example, with 300 units left and 150 for the text, 260 fits;
                // with 250 units left it does not, and the method returns false.
                if (obszarZadruku.Bottom - CursorY <= 110 + TextSize(normString, p.czcionka, obszarZadruku.Size, p.format).Height)
                    return false;

                CursorY = PrintText(obszarZadruku.X, CursorY, p, BorderTyp.Normal, ((Foton2ParametryDrukuClass)parametry).style.Header3.backgroundColor);
                CursorY += 10;

                // This reset happens only on the first-time header path, so it runs once per
                // table.
                printZalacznikiZNormy.Reset();

                WzorTabeli.PrintWstep();

                printHeader = false;
            }
            else
            {
                PrintTextParameter p = new PrintTextParameter();
                p.czcionka = ((Foton2ParametryDrukuClass)parametry).style.Header3.font;
                p.format.Alignment = ((Foton2ParametryDrukuClass)parametry).style.Header3.wyrownanie;
                p.format.LineAlignment = StringAlignment.Center;
                p.kolor = ((Foton2ParametryDrukuClass)parametry).style.Header3.fontColor;
                p.text = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(_typ);

                CursorY = PrintText(obszarZadruku.X, CursorY, p, BorderTyp.Normal, ((Foton2ParametryDrukuClass)parametry).style.Header3.backgroundColor);
                CursorY += 10;
            }
            return true;
        }

        public bool Print()
        {
            // Only a body that finished on this page moves on to the summary; otherwise the
            // summary flag keeps its previous value.
            bool ret = WzorTabeli.PrintTable();
            if (ret)// przy zadnej przerwie
            {
                summaryPrinted = WzorTabeli.PrintSummary();
            }
            return ret;
        }

        public bool Landscape
        {
            get
            {
                if (WzorTabeli == null) return false;
                // Compares the printable width (paper width minus left and right margins) with the
                // template's table width. For example, 827 wide with 50-unit margins gives 727, so
                // a 900-wide table returns true.
                return parametry.ustawieniaStrony.PaperSize.Width - parametry.ustawieniaStrony.Margins.Left - parametry.ustawieniaStrony.Margins.Right < WzorTabeli.TableWidth;
            }
        }
    }
}
