/*
 * Prints one protocol table, and separately its summary block, on the page held by
 * PrintInstruction, moving the shared CursorY down inside the print area obszarZadruku. An
 * instance loads the column setup and style for its table type, and PrintWstep fits the column
 * widths. PrintTable then draws the header and the rows, measuring each piece before drawing it
 * and returning false when the page is full; startRow and fullHeaderIsPrinted let a later call
 * resume on a new page. PrintSummary lists the norm requirements beside the recorded values and,
 * when little room is left, parks itself in the static _prevObject for PrintPrevSummary to retry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using BraroRa.Wydruki;
using SharedTools;

namespace Fennevia.Wydruk.WzorceTabel
{
    /// <summary>
    /// Print progress lives in instance fields (tabela, startRow, fullHeaderIsPrinted,
    /// wierszWarunkowOgolnych), so the same instance has to be reused for every page of one table.
    /// The public static fields and the _prev* fields are shared by all instances.
    /// </summary>
    internal class WzorTabelBase
    {
        /// <summary>
        /// Styl całej tabeli
        /// </summary>
        protected TableStylSetting styleTabeli;
        protected Styl stylWstepu;
        /// <summary>
        /// Table type that selects the column setup, the table style and every custom-control
        /// setting read for this table, and decides the branches taken in PrintSummary, restValues
        /// and Recalculate.
        /// </summary>
        protected DastawcyDanych.Protocol.TableAndElements typTabeli;
        /// <summary>
        /// Specyficzne kolumny w odniesieniu do wzorca tabeli.
        /// </summary>
        protected DastawcyDanych.Protocol.Table.SpecificColumnNameClass SpecyficzneKolumny;
        /// <summary>
        /// Czy można rysować nagłówek tabeli w całości. Jeżeli nie ma już miejsca, przeryksowuje w wersji skróconej. Zmienna potrzebna w odpowiednich metodach.
        /// </summary>
        private bool fullHeaderIsPrinted = false;
        /// <summary>
        /// Lista, w której działałem na kolumnach z przygotowaniem do wydruku, wczytywane z protokołu.
        /// </summary>
        protected List<DastawcyDanych.Protocol.ColumnSetup> listaKolumn = new List<DastawcyDanych.Protocol.ColumnSetup>();
        /// <summary>
        /// Tabela z danymi do wydruku.
        /// </summary>
        private DataTable tabela = null;
        /// <summary>
        /// Indeks zmienionej karty po której zaczynamy wyświetlanie kolejnych wyników z do tablicy. Potrzebne przy przenoszeniu na następną stronę.
        /// </summary>
        private int startRow = 0;
        /// <summary>
        /// Obszar w którym są zapisane różne pola podsumowania tabeli
        /// </summary>
        public static PrintInstruction.PrintTextParameter summaryArea1 = null;
        /// <summary>
        /// Obszar w którym są zapisane różne pola podsumowania tabeli
        /// </summary>
        public static PrintInstruction.PrintTextParameter summaryArea2 = null;
        /// <summary>
        /// Obszar w którym są zapisane różne pola podsumowania tabeli
        /// </summary>
        public static PrintInstruction.PrintTextParameter summaryArea3 = null;
        /// <summary>
        /// Offset w drukowaniu, wynikający z znacznej objętości tabelki z obszaru nr 1
        /// </summary>
        public static float area1off = 0;
        /// <summary>
        /// Offset w drukowaniu, wynikający z znacznej objętości tabelki z obszaru nr 2
        /// </summary>
        public static float area2off = 0;
        /// <summary>
        /// Offset w drukowaniu, wynikający z znacznej objętości tabelki z obszaru nr 3
        /// </summary>
        public static float area3off = 0;
        /// <summary>
        /// Parametry nagłówka tabelki
        /// </summary>
        public static PrintInstruction.PrintTextParameter TMPheader = null;
        /// <summary>
        /// Parametry wartości tabelki
        /// </summary>
        public static PrintInstruction.PrintTextParameter TMPvalues = null;
        /// <summary>
        /// Wymagane miejsce na wydruk podsumowania tabelki
        /// </summary>
        public static float wymaganaWysokoscTMP = 0;
        /// <summary>
        /// Przesunięcie wydruku tabeli w lewo
        /// </summary>
        public static float xOffset = 0;

        /// <summary>
        /// Id passed together with typTabeli to every settings lookup and to LoadFullTable; it
        /// comes from the first constructor argument.
        /// </summary>
        protected long _TREk_1_ID = 0;

        /// <summary>
        /// Podmieniony wzorzec
        /// </summary>
        /// <param name="idPomieszczenia"></param>
        /// <param name="tabela"></param>
        /// <returns></returns>
        public static WzorTabelBase CreateWzor(long idPomieszczenia, DastawcyDanych.Protocol.TableAndElements tabela)
        {
            // Always builds the base class itself, never a subclass, with the given id and table
            // type.
            return new WzorTabelBase(idPomieszczenia, tabela);
        }

        #region konstruktory

        /// <summary>
        /// Leaves listaKolumn empty and styleTabeli, SpecyficzneKolumny and warunkiOgolneKolumny
        /// null, and the drawing methods read all of these.
        /// </summary>
        public WzorTabelBase()
        { }

        /// <summary>
        /// The steps run in this order because PrepreWarunkiOgolne walks the column list, so the
        /// list has to be loaded first. The style is picked for the same typTabeli.
        /// PrintInstruction.parametry must already hold a Foton2ParametryDrukuClass, otherwise the
        /// casts throw InvalidCastException and no instance is made.
        /// </summary>
        public WzorTabelBase(long TREk_1_ID, DastawcyDanych.Protocol.TableAndElements typ)
        {
            _TREk_1_ID = TREk_1_ID;
            typTabeli = typ;
            LoadColumnsSetup();
            styleTabeli = ((Foton2ParametryDrukuClass)PrintInstruction.parametry).style.getStylTabel(typTabeli);
            stylWstepu = ((Foton2ParametryDrukuClass)PrintInstruction.parametry).style.WstepDoTabeli;
            SpecyficzneKolumny = new DastawcyDanych.Protocol.Table.SpecificColumnNameClass(typ);
            PrepreWarunkiOgolne();
        }
        #endregion

        #region Wydruk

        /// <summary>
        /// The base version only fits the column widths to the print area. PrintTable uses the
        /// widths as they stand, so this has to run first for the table to span exactly
        /// obszarZadruku.Width. Because the method is virtual, an override that skips the base call
        /// leaves the widths unfitted.
        /// </summary>
        public virtual void PrintWstep()
        {
            UpdateAndRecalculateColumnWidth();
        }

        /// <summary>
        /// Returns false as soon as the header or a row does not fit. Calling it again after the
        /// page changes redraws a header and continues from startRow, the row that did not fit.
        /// True means every remaining row was drawn.
        /// </summary>
        public bool PrintTable()
        {
            if (!PrintHeaderColumn()) return false;
            if (!PrintRows()) return false;
            return true;
        }

        /// <summary>
        /// drukuje nagłówek tabeli
        /// </summary>
        /// <returns></returns>
        private bool PrintHeaderColumn()
        {
            // Both branches measure first (paint false) and draw only if the cursor plus the
            // measured height stays strictly above the bottom of the print area; otherwise nothing
            // is drawn and false stops PrintTable. After the first successful header, later calls
            // (continuation pages) go through PrintMinimiseHeader instead of the full header.
            float wymaganaWysokosc = 0;
            if (fullHeaderIsPrinted)
            {
                PrintMinimiseHeader(false, ref wymaganaWysokosc);
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
                {
                    PrintMinimiseHeader(true, ref wymaganaWysokosc);
                    fullHeaderIsPrinted = true;
                    return true;
                }
                else return false;
            }
            else
            {
                PrintFullHeader(false, ref wymaganaWysokosc);
                if (PrintInstruction.CursorY + wymaganaWysokosc < PrintInstruction.obszarZadruku.Bottom)
                {
                    PrintFullHeader(true, ref wymaganaWysokosc);
                    fullHeaderIsPrinted = true;
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// drukuje nagłówek tabeli kompletny
        /// </summary>
        /// <param name="paint">czy drukować, czy liczyć</param>
        /// <param name="wymaganaWysokosc">zwraca wymaganą wysokość, że jest potrzebne przy wyliczaniu, </param>
        private void PrintFullHeader(bool paint, ref float wymaganaWysokosc)
        {
            // Works in two passes. With paint false it only measures and leaves the total height
            // in wymaganaWysokosc; with paint true it draws using that height. The measuring call
            // must therefore come first, over the same column list, and its result is passed back
            // in by ref.
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
         
            format.FormatFlags = StringFormatFlags.DisplayFormatControl;
            // Under Mono the printer's page is drawn through a world scale of 0.72 (BraroRaPrintDocument),
            // and libgdiplus' text layout (pango) then takes each line of a height-limited ellipsis for
            // 1/0.72 as tall: a header that fits its cell lost its last line to "…" and left its centre.
            format.Trimming = Type.GetType("Mono.Runtime") == null ? StringTrimming.EllipsisWord : StringTrimming.Word;

            // One list per column of running bottoms: each entry is the height below the header
            // top reached after a cell drawn in that column. A spanning cell pushes its bottom
            // into every column it covers, so those columns start their next cell below it.
            List<List<float>> wysokosci = new List<List<float>>(); // index kolumny, indeks wiersza
            float xPoz = PrintInstruction.obszarZadruku.X;
            float yPoz = PrintInstruction.CursorY;
            if (paint)
            {
                // Only in the drawing pass: the top border across the full print width, and the
                // left border at the measured header height.
                PrintInstruction.PrintLineW(xPoz, yPoz, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(xPoz, yPoz, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            }

            for (int coll = 0; coll < listaKolumn.Count; coll++)
            {
                float tmpWysokoscLiniiGorna = 0;
                // A column whose list was already started by a spanning cell from an earlier
                // column continues below that cell's bottom; otherwise it starts at the header
                // top.
                if (wysokosci.Count <= coll)
                    wysokosci.Add(new List<float>());
                else
                    tmpWysokoscLiniiGorna = wysokosci[coll][wysokosci[coll].Count - 1];

                if (listaKolumn[coll].print)
                {
                    // A column's text is split on the box-drawing '│' into header levels from top
                    // to bottom. Each level is split on ':' into either one part, an ordinary
                    // cell, or three parts, a cell spanning several columns. A level with two,
                    // four or more parts draws nothing and leaves the column's height unchanged.
                    string[] tekst = listaKolumn[coll].text.Split(new char[] { '│' });
                    for (int row = 0; row < tekst.Length; row++)
                    {
                        string[] tekstSplit = tekst[row].Split(new char[] { ':' });

                        // zwykły nagłówek.
                        if (tekstSplit.Length == 1)
                        {
                            // pisze nagłówek.
                            SizeF size = PrintInstruction.TextSize(listaKolumn[coll].headerText.TrimEnd(new char[] { '\n' }), styleTabeli.CzcionkaNaglowka, new SizeF(listaKolumn[coll].width, 0), format);

                            // An ordinary level shows headerText, not the split piece, wrapped to
                            // the column width. When drawing, the cell is stretched to at least
                            // the whole measured header height and to the full column width.
                            if (paint)
                            {
                                if (size.Height < wymaganaWysokosc)
                                    size.Height = wymaganaWysokosc;
                                if (size.Width < listaKolumn[coll].width)
                                    size.Width = listaKolumn[coll].width;

                                PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                                parameter.czcionka = styleTabeli.CzcionkaNaglowka;
                                parameter.format = format;
                                parameter.text = listaKolumn[coll].headerText.TrimEnd(new char[] { '\n' });
                                parameter.width_pix = listaKolumn[coll].width;
                                parameter.kolor = styleTabeli.KolorNaglowkaText;


                                // Drawn below whatever already occupies this column
                                // (tmpWysokoscLiniiGorna), with a Normal border on the header
                                // background colour.
                                PrintInstruction.PrintLabel(xPoz, yPoz + tmpWysokoscLiniiGorna, parameter, PrintInstruction.BorderTyp.Normal, size.Height, styleTabeli.KolorNagowkaTlo);
                            }
                            tmpWysokoscLiniiGorna += size.Height;
                            wysokosci[coll].Add(tmpWysokoscLiniiGorna);
                        }
                        else if (tekstSplit.Length == 3)// wciągnięty nagłówek.
                        {
                            // bierze parametry i pisze go w tej samej kolumnie
                            // 0-położenie wiersza, 1-szerokość (ile zajmie kolumn), 2-opis (całego przedtziału: kolumna i wiersze, na które ma się rozciągnąć.
                            int wysokoscWiersza = 0;
                            // The three parts are a level marker, the number of extra columns
                            // covered, and the caption. An unparsable marker or count reads as 0,
                            // so a malformed marker still draws and a malformed count covers only
                            // this column.
                            int.TryParse(tekstSplit[0], out wysokoscWiersza);
                            int szerokosc = 0;
                            int.TryParse(tekstSplit[1], out szerokosc);
                            string opis = tekstSplit[2];
                            // Only a marker of 0 draws the spanning cell; any other marker skips
                            // it and leaves the covered columns' heights untouched.
                            if (wysokoscWiersza == 0)
                            {
                                int maxSzerokoscNaglowka = 0;
                                // The loop runs szerokosc + 1 times, so the count is of extra
                                // columns. With widths 80, 60 and 70 and the level "0:1:Caption",
                                // the cell spans 80 + 60 = 140. A count reaching past the last
                                // column makes listaKolumn throw ArgumentOutOfRangeException.
                                for (int sz = 0; sz <= szerokosc; sz++)
                                    maxSzerokoscNaglowka += listaKolumn[coll + sz].width;
                                // Measured directly with the page's Graphics, wrapped to the
                                // spanned width.
                                SizeF size = PrintInstruction.kartka.Graphics.MeasureString(tekstSplit[2], styleTabeli.CzcionkaNaglowka, maxSzerokoscNaglowka, format);
                                if (paint)
                                {
                                    // On the last level of the column, the spanning cell grows to
                                    // fill the space down to the measured header bottom, so the
                                    // header ends level across all columns.
                                    if (row == tekst.Length - 1)
                                        if (wymaganaWysokosc - tmpWysokoscLiniiGorna > size.Height)
                                            size.Height = wymaganaWysokosc - tmpWysokoscLiniiGorna;
                                    if (size.Width < maxSzerokoscNaglowka)
                                        size.Width = maxSzerokoscNaglowka;

                                    PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                                    parameter.czcionka = styleTabeli.CzcionkaNaglowka;
                                    parameter.kolor = styleTabeli.KolorNaglowkaText;
                                    parameter.format = format;
                                    parameter.text = opis.TrimEnd(new char[] { '\n' });
                                    parameter.width_pix = size.Width;

                                    PrintInstruction.PrintLabel(xPoz, yPoz + tmpWysokoscLiniiGorna, parameter, PrintInstruction.BorderTyp.Normal, size.Height, styleTabeli.KolorNagowkaTlo);
                                }
                                tmpWysokoscLiniiGorna += size.Height;
                                // Every spanned column records the new bottom. In the example,
                                // both columns get the caption's height, so the next column's own
                                // cell starts beneath the caption, as read at the top of the
                                // column loop.
                                for (int sz = 0; sz <= szerokosc; sz++)
                                {
                                    if (wysokosci.Count <= coll + sz)
                                        wysokosci.Add(new List<float>());
                                    wysokosci[coll + sz].Add(tmpWysokoscLiniiGorna);
                                }
                            }
                        }
                    }
                    // przeskok na następną kolumnę.
                    xPoz += listaKolumn[coll].width;
                }
            }
            // The measuring result is the tallest column bottom. Bottoms of 30, 30 and 45 give
            // wymaganaWysokosc 45, and the drawing pass then moves the cursor down by 45 plus 0.5.
            if (!paint)
            {
                wymaganaWysokosc = 0; // zerujemy informację.
                for (int wiersz = 0; wiersz < wysokosci.Count; wiersz++)
                {
                    if (wysokosci[wiersz].Count > 0)
                    {
                        float tmpWysokosc = wysokosci[wiersz][wysokosci[wiersz].Count - 1];
                        if (tmpWysokosc > wymaganaWysokosc)
                            wymaganaWysokosc = tmpWysokosc;
                    }
                }
            }
            else
                PrintInstruction.CursorY += wymaganaWysokosc + 0.5F;
        }

        /// <summary>
        /// drukuje skróconą wersję nagłówka.
        /// </summary>
        /// <param name="print"></param>
        /// <param name="wymaganaWysokosc"></param>
        protected virtual void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            // Header used on continuation pages. The base version prints the same full header, so
            // a subclass overriding it changes only the headers after the first.
            PrintFullHeader(print, ref wymaganaWysokosc);
        }

        #region zmiana karty wzorca irabela

        /// <summary>
        /// Returns an empty string for any arguments.
        /// </summary>
        public string getDescription(DataTable data, string tag)
        {
            return "";
        }

        /// <summary>
        /// Summary for TableR03 and TableR04. Rows 0..index of data are requirements, and areas
        /// maps "area1", "area2" or "area3" plus a requirement tag to that area's value. It builds
        /// a requirement text column and up to three area columns, draws them side by side at
        /// CursorY and advances the cursor. Any exception is logged and rethrown, and PrintSummary
        /// catches it to fall back to its generic layout.
        /// </summary>
        public bool PrintSummaryR03(DataTable data, int index, Dictionary<string, string> areas)
        {
            try
            {
                Logger.LogInfo("PrintSummaryR03 " + typTabeli.ToString() + " " + _TREk_1_ID.ToString());
                double result;
                bool not = false;
                string text = " \n";
                // Each area column starts with its localized title line, and lines are added below
                // it in step with the requirement lines.
                string tmp_area1 = Program.interfaceLang.ReadString("tableR03Form", "area1Title", "") + "\n";
                string tmp_area2 = Program.interfaceLang.ReadString("tableR03Form", "area2Title", "") + "\n";
                string tmp_area3 = Program.interfaceLang.ReadString("tableR03Form", "area3Title", "") + "\n";

                bool recalcWarunkiGraniczne = false;

                // When the "ImportedOld" setting parses as true, the third area column is blanked
                // later; a missing or unparsable value leaves the flag false.
                bool.TryParse(Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ImportedOld"), out recalcWarunkiGraniczne);

                // index is inclusive, so the last row passed in (the row PrintSummary imports) is
                // included.
                for (int i = 0; i <= index; i++)
                {
                    not = false;
                    // A newline is added only when the last line already has at least three
                    // characters after its newline, so a skipped requirement leaves no empty line.
                    // Example: text " \n" has its last newline at the end and gets none.
                    if (text.Length > 0 && text.LastIndexOf("\n") < text.Length - 3)
                        text += "\n";

                    // REQ_SIGN must parse as an int, or int.Parse throws; the sign picks the
                    // comparison symbol, and any unknown sign shows "==". Each case skips the
                    // requirement when the tag's area1 or area2 value, or its area3 value if
                    // present, equals the localized ComboBoxDescription_3 choice. The area1 and
                    // area2 keys must exist for every tag, or the lookup throws
                    // KeyNotFoundException.
                    switch (int.Parse(data.Rows[i]["REQ_SIGN"].ToString()))
                    {
                        case (int)EnumSign.More:
                            if ((areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                            {
                                not = true;
                            }
                            else
                            {
                                text += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " > " + data.Rows[i]["REQ_VALUE"].ToString();
                            }
                            break;
                        case (int)EnumSign.MoreOrEqual:
                            if ((areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                                || (areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                                || (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                            {
                                not = true;
                            }
                            else
                            {
                                text += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + data.Rows[i]["REQ_VALUE"].ToString();
                            }
                            break;
                        case (int)EnumSign.Less:
                            if ((areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                            {
                                not = true;
                            }
                            else
                            {
                                text += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " < " + data.Rows[i]["REQ_VALUE"].ToString();
                            }
                            break;
                        case (int)EnumSign.LessOrEqual:
                            if ((areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                            {
                                not = true;
                            }
                            else
                            {
                                text += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≤ " + data.Rows[i]["REQ_VALUE"].ToString();
                            }
                            break;
                        default:
                            if ((areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                            || (areas.ContainsKey("area3" + data.Rows[i]["REQ_TAGNAME"].ToString()) && areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()].Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", ""))))
                            {
                                not = true;
                            }
                            else
                            {
                                text += data.Rows[i]["REQ_DESCRIPTION"].ToString() + " == " + data.Rows[i]["REQ_VALUE"].ToString();
                            }
                            break;
                    }

                    // Area values that parse as double are written back through the double, which
                    // drops trailing zeros (12.50 becomes 12.5); other values are copied as text.
                    if (!not)
                    {
                        if (double.TryParse(areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()], out result))
                            tmp_area1 += result + "\n";
                        else
                            tmp_area1 += areas["area1" + data.Rows[i]["REQ_TAGNAME"].ToString()] + "\n";

                        if (double.TryParse(areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()], out result))
                            tmp_area2 += result + "\n";
                        else
                            tmp_area2 += areas["area2" + data.Rows[i]["REQ_TAGNAME"].ToString()] + "\n";

                        // TableR04 has no third area column, so its area3 keys are never read
                        // here.
                        if (typTabeli != DastawcyDanych.Protocol.TableAndElements.TableR04)
                        {
                            if (double.TryParse(areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()], out result))
                                tmp_area3 += result + "\n";
                            else
                                tmp_area3 += areas["area3" + data.Rows[i]["REQ_TAGNAME"].ToString()] + "\n";
                        }
                    }

                }
                // ROW_Evaluate is the overall evaluation. It ends the first area column, after the
                // per-area evaluation line, so it lines up with the "Evaluate" label added to
                // text.
                string tmpEval = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_Evaluate");

                // Per-area evaluations are stored under their own key with a "key;" prefix, which
                // Replace strips before the value is shown.
                tmp_area1 += Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "area1ROW_Evaluate").Replace("area1ROW_Evaluate;", "") + "\n";
                tmp_area2 += Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "area2ROW_Evaluate").Replace("area2ROW_Evaluate;", "") + "\n";

                // Blanking the third column also stops its evaluation line from being added below,
                // since the next check sees an empty string.
                if (recalcWarunkiGraniczne == true)
                {
                    tmp_area3 = string.Empty;
                }


                if (!(string.IsNullOrEmpty(tmp_area3)))
                {
                    try
                    {
                        // A failing lookup for the third area's evaluation is ignored, which
                        // leaves that column without its last line.
                        tmp_area3 += Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "area3ROW_Evaluate").Replace("area3ROW_Evaluate;", "") + "\n";
                    }
                    catch { }
                }

                // These two labels line up with the per-area evaluation line and with the overall
                // evaluation appended to the first area column.
                text += "\n" +Program.interfaceLang.ReadString("RaportLang", "AreasEval", "")+"\n"+ Program.interfaceLang.ReadString("RaportLang", "Evaluate", "");
                tmp_area1 += tmpEval;

                // Half the print width, truncated to an integer; the requirement text column uses
                // this width.
                int divider = (int)double.Parse((PrintInstruction.PercentObszarZadrukuWidth(100) / 2.0).ToString());

                float xPositionLabel = PrintInstruction.obszarZadruku.X;


                PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                parameter.czcionka = styleTabeli.CzcionkaPomiarow;
                parameter.format = StringFormat.GenericDefault;

                float height = 0;
                // The height comes from a WinForms Label sized to the whole requirement text. It
                // is then reduced by the general-conditions row, if one was pending, which is
                // drawn at the cursor.
                this.GetTextHeight(text, false, ref height);

                float labelpravokal1 = PrintWierszWarunkiOgolne();
                height -= labelpravokal1;

                parameter.width_pix = divider;
                parameter.text = text;
                parameter.kolor = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.PrintLabel(xPositionLabel, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Empty, height, styleTabeli.KolorPomiarowTloOK);
                SizeF size = new SizeF(divider, height);

                // The first area column starts 60 units before the middle, overlapping the right
                // end of the requirement column; its width is its measured text width plus 50.
                float xPositionLabel2 = xPositionLabel + (size.Width - 60);
                parameter = new PrintInstruction.PrintTextParameter();
                parameter.czcionka = styleTabeli.CzcionkaPomiarow;
                StringFormat focus = new StringFormat();
                focus.Alignment = StringAlignment.Center;
                parameter.format = focus;
                height -= labelpravokal1;
                float szerokosc = 0;
                this.GetTextWidth(tmp_area1, ref szerokosc);
                parameter.width_pix = szerokosc;
                parameter.text = tmp_area1;
                parameter.kolor = styleTabeli.KolorPomiarowTextOK;
                PrintInstruction.PrintLabel(xPositionLabel2, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Empty, height, styleTabeli.KolorPomiarowTloOK);
                size = new SizeF(szerokosc, height);

                // Each further column starts where the previous one ends. The second column's
                // measured width is reduced by 50 before it sets where the third begins.
                float xPositionLabel3 = xPositionLabel2 + size.Width;
                this.GetTextWidth(tmp_area2, ref szerokosc);
                szerokosc -= 50;
                parameter.text = tmp_area2;
                PrintInstruction.PrintLabel(xPositionLabel3, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Empty, height, styleTabeli.KolorPomiarowTloOK);
                size = new SizeF(szerokosc, height);

                float xPositionLabel4 = xPositionLabel3 + size.Width;
                parameter.text = tmp_area3;
                PrintInstruction.PrintLabel(xPositionLabel4, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Empty, height, styleTabeli.KolorPomiarowTloOK);

                // All columns share one height, so the cursor moves down by it once.
                PrintInstruction.CursorY += height;

                return true;
            }
            catch (Exception ex)
            {
                // Logs the type and the id, then rethrows so that PrintSummary can fall back to
                // its generic layout.
                Logger.WriteError("typTabeli: " + typTabeli + "\n TREE_ID:" + _TREk_1_ID + "\nError\n" + ex.Message + "\n" + ex.Source);
                throw ex;
            }
        }
        /// <summary>
        /// Returns a new pair of empty strings whatever area is given.
        /// </summary>
        public string[] restValues(int area)
        {
            string[] restVal = new String[] { "", "" };

            switch (area)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
            }

            return restVal;

        }

        /// <summary>
        /// Extra label/value pairs for the summary: restVal[0] holds labels and restVal[1] holds
        /// values, each entry ending in "\n" so the two keep the same line count. The switch is
        /// chosen by the argument, but every setting is read with this instance's typTabeli and id.
        /// Table types not listed return two empty strings.
        /// </summary>
        public string[] restValues(DastawcyDanych.Protocol.TableAndElements tabela)
        {
            string[] restVal = new String[] { "", "" };
            string opr = "";
            switch (tabela)
            {
                case DastawcyDanych.Protocol.TableAndElements.TableR02:


                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_WorkingTime");
                    // A setting is shown only if it exists and is not the localized
                    // ComboBoxDescription_3 choice; its label comes from Program.Lang.
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] = Program.Lang.ReadString("TableR02SumUpTop", "ROW_WorkingTime", "Czas działania > 1 godziny ") + "\n";
                        restVal[1] += opr + "\n";
                    }
                    break;
                case DastawcyDanych.Protocol.TableAndElements.TableR02b:
                case DastawcyDanych.Protocol.TableAndElements.TableR02c:
                case DastawcyDanych.Protocol.TableAndElements.TableR02d:
                case DastawcyDanych.Protocol.TableAndElements.TableR02e:
                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_WorkingTime");
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] = Program.Lang.ReadString("TableR02SumUpTop", "ROW_WorkingTime", "Czas działania > 1 godziny ") + "\n";
                        restVal[1] += opr + "\n";
                    }

                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_LumOpr");
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] += Program.Lang.ReadString("TableR02bSumUpTop", "ROW_LumOpr", "Luminancja oprawy") + "\n";
                        restVal[1] += opr + "\n";
                    }

                    break;
                case DastawcyDanych.Protocol.TableAndElements.TableR01:
                case DastawcyDanych.Protocol.TableAndElements.TableR03a:
                case DastawcyDanych.Protocol.TableAndElements.TableR03b:
                case DastawcyDanych.Protocol.TableAndElements.TableR03c:
                    // The maintenance coefficient is shown whenever it exists; unlike the other
                    // settings, it is not compared with the ComboBoxDescription_3 choice.
                    string wspolCzynnyk = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "maintenanceCoefficient");
                    if (wspolCzynnyk != null)
                    {
                        restVal[0] += Program.Lang.ReadString("maintenanceCoefficient", "printWsp", "") + "\n";
                        restVal[1] += wspolCzynnyk + "\n";
                    }
                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_LumOpr");
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] += Program.Lang.ReadString("TableR01SumUpTop", "ROW_LumOpr", "Luminancja oprawy") + "\n";
                        restVal[1] += opr + "\n";
                    }
                    break;
                case DastawcyDanych.Protocol.TableAndElements.TableR05b:
                case DastawcyDanych.Protocol.TableAndElements.TableR05c:
                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_fTIincrease");
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] += Program.Lang.ReadString("TableR05bSumUpTop", "ROW_fTIincrease", "fTi") + "\n";
                        restVal[1] += opr + "\n";
                    }

                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_Ra");
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] += Program.Lang.ReadString("TableR05bSumUpTop", "ROW_Ra", "Ra") + "\n";
                        restVal[1] += opr + "\n";
                    }
                    break;
                case DastawcyDanych.Protocol.TableAndElements.TableR05f:
                case DastawcyDanych.Protocol.TableAndElements.TableR05g:
                case DastawcyDanych.Protocol.TableAndElements.TableR05h:

                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_Ra");
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] += Program.Lang.ReadString("TableR05fSumUpTop", "ROW_Ra", "Ra") + "\n";
                        restVal[1] += opr + "\n";
                    }
                    break;
                case DastawcyDanych.Protocol.TableAndElements.TableR05e:

                    opr = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_fTIincrease");
                    if (opr != null && !opr.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                    {
                        restVal[0] += Program.Lang.ReadString("TableR05bSumUpTop", "ROW_fTIincrease", "fTi") + "\n";
                        restVal[1] += opr + "\n";
                    }
                    break;
            }
            return restVal;
        }

        /// <summary>
        /// Retries a summary that PrintSummary deferred for lack of room, on whatever page is now
        /// current. The saved reference is cleared after the call whatever its result, and with
        /// nothing saved the method returns true.
        /// </summary>
        public static bool PrintPrevSummary()
        {
           
            if (_prevObject != null)
            {
                bool result = _prevObject.PrintSummary();
                _prevObject = null;
                return result;
            }
            return true;

        }

        /// <summary>
        /// SummaryPrinted is false while a summary waits for room and is reset to true at the start
        /// of every PrintSummary; _prevObject holds the waiting instance.
        /// </summary>
        public static bool SummaryPrinted = true;
        private static DastawcyDanych.Protocol.TableAndElements _prevTable;
        private static long _prev_tre_id;
        public static WzorTabelBase _prevObject;

        /// <summary>
        /// Builds "description sign value" for a requirement row and adjusts the required value of
        /// ROW_Uy by table type. TableR03b caps it at 0.4 (0.6 shows as 0.4, 0.3 stays 0.3),
        /// TableR03c always shows 0.1, and every other type keeps it. An unparsable REQ_Value reads
        /// as 0.
        /// </summary>
        private string Recalculate(DastawcyDanych.Protocol.TableAndElements type, DataRow row, string sign)
        {
            double busVoltage = 0.0;

            double.TryParse(row["REQ_Value"].ToString(), out busVoltage);
            if (type == DastawcyDanych.Protocol.TableAndElements.TableR03a && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                busVoltage += 0;
            }
            else if (type == DastawcyDanych.Protocol.TableAndElements.TableR03b && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                if (busVoltage >= 0.4)
                {
                    busVoltage = 0.4;
                }
                else
                    busVoltage += 0;
            }
            else if (type == DastawcyDanych.Protocol.TableAndElements.TableR03c && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                busVoltage = 0.1;
            }
            else if (type == DastawcyDanych.Protocol.TableAndElements.TableR01 && row["REQ_TagName"].ToString().Equals("ROW_Uy"))
            {
                busVoltage += 0;
            }

            return row["REQ_DESCRIPTION"].ToString() + " " + sign + " " + busVoltage.ToString();
        }

        /// <summary>
        /// Prints the generic summary: a column of requirement texts and, beside it, a
        /// right-aligned column of the values recorded for them, ending with the evaluation.
        /// TableR03 and TableR04 try PrintSummaryR03 first. Returns false both when it defers for
        /// lack of room and after logging an exception; only SummaryPrinted tells the two apart.
        /// </summary>
        public bool PrintSummary()
        {
            try
            {

                //sprawdzenie, ze jest wsystarczjąca ilosc miejsca dla podsumowania
                SummaryPrinted = true;
                // With less than 100 units left, nothing is drawn, and the instance is saved in
                // the static fields so that PrintPrevSummary can call it again on the next page.
                if (PrintInstruction.CursorY + 100 >= PrintInstruction.obszarZadruku.Bottom)
                {
                    SummaryPrinted = false;
                    _prevTable = typTabeli;
                    _prev_tre_id = _TREk_1_ID;
                    _prevObject = this;
                    return false;
                }


                // Shares the lazily loaded table with PrintRows.
                if (tabela == null)
                {
                    tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);
                }

                string section = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, (DastawcyDanych.Protocol.TableAndElements)typTabeli, "BasicSettingNormId");
                section = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, (DastawcyDanych.Protocol.TableAndElements)typTabeli, "BasicSettingTypeId");
                // The subtype setting selects which norm requirement rows are listed.
                string subType = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, (DastawcyDanych.Protocol.TableAndElements)typTabeli, "BasicSettingSubtypeId");

                string text = "";
                string text1 = "";
                // odczyt opisu przejście kontrolnego.
                string result = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, "ROW_Evaluate");


                DataTable tableRequirements = Program.protokol.norms.NormsData_GetRequiredValuesForSubtype(subType);

                int counter = 0;
                // Reads the last requirement row. With no requirement rows this throws, and the
                // outer catch logs the error and returns false.
                int.TryParse(tableRequirements.Rows[tableRequirements.Rows.Count - 1]["REQk_1_ID"].ToString(), out counter);

                // The R03/R04 path returns its result directly. If it throws anywhere, the inner
                // catch logs the error and execution falls through to the generic loop below.
                if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03 || typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR04)
                {
                    try
                    {
                        // Adds the LumOpr requirement row at the end, so rows, the last index,
                        // points at it and PrintSummaryR03 includes it.
                        tableRequirements.ImportRow(Program.protokol.norms.AddLumOpr());

                        DataTable usedCustomControlValues = Program.protokol.ustawienia.GetAllCustomControlValue(_TREk_1_ID, typTabeli);
                        int rows = tableRequirements.Rows.Count - 1;
                        Dictionary<string, string> areas = new Dictionary<string, string>();

                        // Custom-control rows from index 1 on are read as "key;value", and rows
                        // without ';' are skipped. A repeated key makes Add throw, which sends the
                        // summary to the generic layout.
                        for (int i = 1; i < usedCustomControlValues.Rows.Count; i++)
                        {
                            counter++;
                            string[] tmp = usedCustomControlValues.Rows[i][0].ToString().Split(';');

                            if (tmp.Length > 1)
                            {
                                areas.Add(tmp[0], tmp[1]);
                            }
                        }
                        return PrintSummaryR03(tableRequirements, rows, areas);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogInfo("Summary R03 Error.\n" + ex.Message + "\n" + ex.Source);
                    }
                }

                // Each requirement adds one line to text and, if a value is recorded for its tag,
                // that value to text1 on the same line.
                for (int i = 0; i < tableRequirements.Rows.Count; i++)
                {
                    // Both columns get a newline together, and only when text's last line has at
                    // least three characters. A dropped requirement therefore adds no blank line,
                    // and the two columns stay aligned line by line.
                    if (text.Length > 0 && text.LastIndexOf("\n") < text.Length - 3)
                    {
                        text += "\n";
                        text1 += "\n";
                    }

                    // REQ_SIGN picks the symbol. In every case, a value equal to the localized
                    // ComboBoxDescription_3 choice drops the requirement, and no value shows the
                    // requirement alone. Otherwise the requirement text may be adjusted for the
                    // table type (ROW_Uy goes through Recalculate), and the value is added to
                    // text1.
                    switch (int.Parse(tableRequirements.Rows[i]["REQ_SIGN"].ToString()))
                    {

                        case (int)EnumSign.More:

                            string val = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, tableRequirements.Rows[i]["REQ_TAGNAME"].ToString());

                            if (val != null && val.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                                continue;
                            if (val == null)
                                text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " > " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();
                            else
                            {
                                // For TableR03b, ROW_AverageE shows its required value after
                                // calculateArea2, always with "≥" whatever the stored sign; the
                                // same holds in every sign case.
                                if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03b && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + nC.ToString();
                                }
                                else if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03c && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    // For TableR03c, the value passes through calculateArea2 and
                                    // then calculateArea3. A result with a decimal separator is
                                    // shown with two decimals, and a whole number as is.
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea3(nC);
                                    string tmp = nC.ToString();
                                    if (tmp.Contains(",") || tmp.Contains("."))
                                    {
                                        tmp = String.Format("{0:0.00}", nC);
                                    }
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + tmp;
                                }
                                else if (tableRequirements.Rows[i]["REQ_TAGNAME"].ToString().Equals("ROW_Uy"))
                                    text += Recalculate(typTabeli, tableRequirements.Rows[i], ">");
                                else
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " > " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();

                                double tmpDouble;
                                // A value that parses as double is shown with two decimals
                                // (3.14159 gives 3.14, 5 gives 5.00); any other text is shown as
                                // stored.
                                if (double.TryParse(val, out tmpDouble))
                                    text1 += String.Format("{0:0.00}", tmpDouble);
                                else
                                    text1 += val;
                            }
                            // continue only moves on to the next requirement, since the switch
                            // ends the loop body.
                            continue;
                        case (int)EnumSign.MoreOrEqual:

                            val = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, tableRequirements.Rows[i]["REQ_TAGNAME"].ToString());

                            if (val != null && val.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                                continue;
                            if (val == null)
                                text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();
                            else
                            {
                                if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03b && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + nC.ToString();
                                }
                                else if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03c && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea3(nC);
                                    string tmp = nC.ToString();
                                    if (tmp.Contains(",") || tmp.Contains("."))
                                    {
                                        tmp = String.Format("{0:0.00}", nC);
                                    }
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + tmp;
                                }
                                else if (tableRequirements.Rows[i]["REQ_TAGNAME"].ToString().Equals("ROW_Uy"))
                                    text += Recalculate(typTabeli, tableRequirements.Rows[i], "≥");
                                else
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();

                                double tmpDouble;
                                if (double.TryParse(val, out tmpDouble))
                                    text1 += String.Format("{0:0.00}", tmpDouble);
                                else
                                    text1 += val;
                            }
                            continue;
                        case (int)EnumSign.Less:

                            val = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, tableRequirements.Rows[i]["REQ_TAGNAME"].ToString());

                            if (val != null && val.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                                continue;
                            if (val == null)
                                text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " < " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();
                            else
                            {
                                if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03b && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + nC.ToString();
                                }
                                else if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03c && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea3(nC);
                                    string tmp = nC.ToString();
                                    if (tmp.Contains(",") || tmp.Contains("."))
                                    {
                                        tmp = String.Format("{0:0.00}", nC);
                                    }
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + tmp;
                                }
                                else if (tableRequirements.Rows[i]["REQ_TAGNAME"].ToString().Equals("ROW_Uy"))
                                    text += Recalculate(typTabeli, tableRequirements.Rows[i], "<");
                                else
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " < " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();

                                double tmpDouble;
                                if (double.TryParse(val, out tmpDouble))
                                    text1 += String.Format("{0:0.00}", tmpDouble);
                                else
                                    text1 += val;
                            }
                            continue;
                        case (int)EnumSign.LessOrEqual:

                            val = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, tableRequirements.Rows[i]["REQ_TAGNAME"].ToString());

                            if (val != null && val.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                                continue;
                            if (val == null)
                                text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≤ " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();
                            else
                            {
                                if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03b && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + nC.ToString();
                                }
                                else if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03c && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea3(nC);
                                    string tmp = nC.ToString();
                                    if (tmp.Contains(",") || tmp.Contains("."))
                                    {
                                        tmp = String.Format("{0:0.00}", nC);
                                    }
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + tmp;
                                }
                                else if (tableRequirements.Rows[i]["REQ_TAGNAME"].ToString().Equals("ROW_Uy"))
                                    text += Recalculate(typTabeli, tableRequirements.Rows[i], "≤");
                                else
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≤ " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();


                                double tmpDouble;
                                if (double.TryParse(val, out tmpDouble))
                                    text1 += String.Format("{0:0.00}", tmpDouble);
                                else
                                    text1 += val;
                            }
                            continue;
                        default:

                            val = Program.protokol.ustawienia.GetCustomControlValue(_TREk_1_ID, typTabeli, tableRequirements.Rows[i]["REQ_TAGNAME"].ToString());
                            if (val != null && val.Equals(Program.interfaceLang.ReadString("TableR02SumUpTop", "ComboBoxDescription_3", "")))
                                continue;
                            // With no recorded value, an unknown sign shows " = ", while with a
                            // value it shows " == " or one of the adjusted forms above.
                            if (val == null)
                                text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " = " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();
                            else
                            {
                                if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03b && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + nC.ToString();
                                }
                                else if (typTabeli == DastawcyDanych.Protocol.TableAndElements.TableR03c && tableRequirements.Rows[i]["REQ_TagName"].ToString().Equals("ROW_AverageE"))
                                {
                                    double nC = double.Parse(tableRequirements.Rows[i]["REQ_VALUE"].ToString());
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea2(nC);
                                    nC = Pomocnicze.AreasValueCalculation.calculateArea3(nC);
                                    string tmp = nC.ToString();
                                    if (tmp.Contains(",") || tmp.Contains("."))
                                    {
                                        tmp = String.Format("{0:0.00}", nC);
                                    }
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " ≥ " + tmp;
                                }
                                else if (tableRequirements.Rows[i]["REQ_TAGNAME"].ToString().Equals("ROW_Uy"))
                                    text += Recalculate(typTabeli, tableRequirements.Rows[i], "==");
                                else
                                    text += tableRequirements.Rows[i]["REQ_DESCRIPTION"].ToString() + " == " + tableRequirements.Rows[i]["REQ_VALUE"].ToString();

                                double tmpDouble;
                                if (double.TryParse(val, out tmpDouble))
                                    text1 += String.Format("{0:0.00}", tmpDouble);
                                else
                                    text1 += val;
                            }
                            continue;
                    }




                }


                // Extra label/value pairs specific to the table type go between the requirements
                // and the evaluation line. Neither column is collapsed: the values keep the empty
                // line of a requirement with no measured value, so each stands beside its own.
                string[] rest = restValues(typTabeli);
                // rest[1] is added only together with labels, its lines matching rest[0] one for
                // one. In both branches text1 ends on an empty line facing the evaluation line,
                // which carries its result inside text.
                if (string.IsNullOrEmpty(rest[0]))
                {
                    text += "\n" + Program.interfaceLang.ReadString("RaportLang", "Evaluate", "") + result;
                    text1 += "\n";
                }
                else
                {
                    text += "\n" + rest[0] + Program.interfaceLang.ReadString("RaportLang", "Evaluate", "") + result;
                    text1 += "\n" + rest[1];
                }
                // Under Mono pango sizes an empty line by the font's metrics, which the printer's page
                // (drawn through a world scale of 0.72) makes 1/0.72 too tall: a zero-width space at
                // each line's start keeps every line of both columns a text line's height.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    text = "\u200B" + text.Replace("\n", "\n\u200B");
                    text1 = "\u200B" + text1.Replace("\n", "\n\u200B");
                }
        
                // Half the print width, rounded; the value column starts right after the text
                // column.
                int divider = Convert.ToInt32(PrintInstruction.PercentObszarZadrukuWidth(100) / 2.0);

                float xPositionLabel = PrintInstruction.obszarZadruku.X;


                PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                parameter.czcionka = styleTabeli.CzcionkaPomiarow;
                parameter.format = StringFormat.GenericDefault;

                float height = 0;
                // The height comes from a WinForms Label sized to the whole requirement text. It
                // is then reduced by the general-conditions row, which is drawn at CursorY if
                // pending.
                this.GetTextHeight(text, false, ref height);

                float labelpravokal1 = PrintWierszWarunkiOgolne();
                height -= labelpravokal1;

                parameter.width_pix = divider;
                parameter.text = text;
                parameter.kolor = styleTabeli.KolorPomiarowTextOK;
                // The style's text colour is overridden: both columns print black on white.
                parameter.kolor = System.Drawing.Color.Black;
                PrintInstruction.PrintLabel(xPositionLabel, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Empty, height, System.Drawing.Color.White);
                SizeF size = new SizeF(divider, height);

                float xPositionLabel2 = xPositionLabel + size.Width;

                parameter = new PrintInstruction.PrintTextParameter();
                parameter.czcionka = styleTabeli.CzcionkaPomiarow;
                StringFormat focus = new StringFormat();
                // Far alignment puts the values against the right edge of the print area.
                focus.Alignment = StringAlignment.Far;
                parameter.format = focus;

                height -= labelpravokal1;
                parameter.width_pix = divider;
                parameter.text = text1;
                parameter.kolor = styleTabeli.KolorPomiarowTextOK;
                parameter.kolor = System.Drawing.Color.Black;
                PrintInstruction.PrintLabel(xPositionLabel2, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Empty, height, System.Drawing.Color.White);

                // The cursor moves once, by the height the two columns share.
                PrintInstruction.CursorY += height;


                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as false. No deferral is recorded on this
                // path, so PrintPrevSummary will not retry it.
                Logger.WriteError("typTabeli: " + typTabeli + "\n TREE_ID:" + _TREk_1_ID + "\nError\n" + ex.Message + "\n" + ex.Source);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Draws rows from startRow on, measuring each before drawing it. It stops with false at
        /// the first row that does not fit, leaving startRow on that row so the next call begins
        /// with it. The table is loaded on first use.
        /// </summary>
        private bool PrintRows()
        {
            if (tabela == null)
            {
                tabela = Program.protokol.TableAndProtocolElements.LoadFullTable(typTabeli, _TREk_1_ID);
            }
            for (int i = startRow; i < tabela.Rows.Count; i++)
            {
                startRow = i;
                // The row-type column is named by KolumnTypName. Only a value boxed as long and
                // equal to 2 counts as a title row, so an int 2 or the string "2" prints as a
                // measurement row.
                object typWiersza = tabela.Rows[i][KolumnTypName()];
                if (typWiersza is long && ((long)typWiersza) == 2)
                {
                    float wymaganaWysokosc = 0;
                    PrintTitleRow(i, false, ref wymaganaWysokosc);
                    // A row fits when the remaining space is at least its measured height, so an
                    // exact fit is allowed, whereas the header check needs strictly more room.
                    if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                    {
                        PrintTitleRow(i, true, ref wymaganaWysokosc);
                        PrintInstruction.CursorY += wymaganaWysokosc;
                    }
                    else return false;
                }
                else
                {
                    float wymaganaWysokosc = 0;
                    PrintTestRow(i, false, ref wymaganaWysokosc);
                    if (PrintInstruction.obszarZadruku.Bottom - PrintInstruction.CursorY >= wymaganaWysokosc)
                    {
                        // Worked case: a cell height of 20 plus a pending general-conditions row
                        // of 15 measures 35. Drawing moves the cursor 15 inside PrintTestRow and
                        // hands back 20 through the ref, and adding that 20 here makes 35 in all.
                        PrintTestRow(i, true, ref wymaganaWysokosc);
                        PrintInstruction.CursorY += wymaganaWysokosc;
                    }
                    else return false;
                }
            }
            return true;
        }



        #endregion

        #region metody pomocnicze

        /// <summary>
        /// na podstawie typu kolumny formatuje wartości, od z protokołu powtórzonych z norm, a innych oblicza i formatuje.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="kolumna"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        private string FormatowanieKomorki(int row, DastawcyDanych.Protocol.ColumnSetup kolumna, out StringFormat format)
        {
            // Reads this row's cell for the column and chooses text and alignment. DBNull becomes
            // an empty string aligned left. A ComboBox column shows the looked-up entry, centred.
            // Text that parses as decimal is converted from no prefix to the column's prefix,
            // formatted with the column's round string and right-aligned. Anything else is shown
            // as is, aligned left.
            object val = tabela.Rows[row][kolumna.columnName];
            string tekst;
            format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;

            format.Trimming = StringTrimming.Word;

            if (val is DBNull)
            {
                tekst = val.ToString();
                format.Alignment = StringAlignment.Near;
            }
            else if (kolumna.typ == DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.ComboBox)
            {
                tekst = Program.protokol.TableAndProtocolElements.GetValueForComboBoxColumn(kolumna.dataSource, val.ToString());
                format.Alignment = StringAlignment.Center;
            }
            else
            {
                decimal number;
                if (decimal.TryParse(val.ToString(), out number))
                {
                    number = LocalBraroraUnit.ConvertFromTo(number, EnumPrefix.NaN, kolumna.prefix);
                    tekst = number.ToString(kolumna.round);
                    format.Alignment = StringAlignment.Far;
                }
                else
                {
                    tekst = val.ToString();
                    format.Alignment = StringAlignment.Near;
                }
            }
            return tekst;
        }

        /// <summary>
        /// Picks colours by priority. An assessment of "2" gives the NOK colours; otherwise a
        /// non-empty remark gives the warning colours; otherwise the row gets OK text on a
        /// background that alternates by row index.
        /// </summary>
        private void SetColorForRow(int currentRow, out Color textColor, out Color backgroundColor)
        {

            int row = currentRow % 2;

            object ocena;
            // With no assessment column the row counts as "0", so only the remark can change its
            // colours. Cells are compared only as strings, and a non-string cell falls through to
            // the next test.
            if (SpecyficzneKolumny.ColumnOcena == null)
                ocena = "0";
            else
                ocena = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnOcena];
            object komentarz = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnUwagi];
            if (ocena is string && ((string)ocena) == "2")
            {
                textColor = styleTabeli.KolorPomiarowTextNOK;
                backgroundColor = styleTabeli.KolorPomiarowTloNOK;
            }
            else if (komentarz is string && ((string)komentarz).Length > 0)
            {
                textColor = styleTabeli.KolorPomiarowTextWorning;
                backgroundColor = styleTabeli.KolorPomiarowTloWorning;
            }
            else
            {
                textColor = styleTabeli.KolorPomiarowTextOK;
                // Odd row indexes get light grey (233, 236, 237) and even ones white, so row 0 is
                // white.
                if (row == 1)
                    backgroundColor = Color.FromArgb(233, 236, 237);
                else
                    backgroundColor = Color.White;
            }
        }

        /// <summary>
        /// Works in two passes like the header. With print false it returns the tallest wrapped
        /// cell plus any pending general-conditions row; with print true it draws with that height.
        /// The measuring pass is what records a change of general conditions, so it must run first.
        /// </summary>
        private void PrintTestRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print) wymaganaWysokosc = 0;
            float xPosition = PrintInstruction.obszarZadruku.X;
            Color textColor = Color.Empty;
            Color backgroundColor = Color.Empty;

            // Colours are needed only when drawing.
            if (print)
                SetColorForRow(currentRow, out textColor, out backgroundColor);

            for (int kolumna = 0; kolumna < listaKolumn.Count; kolumna++)
            {

                DastawcyDanych.Protocol.ColumnSetup columnSetup = listaKolumn[kolumna];
                if (columnSetup.print)
                {
                    StringFormat format;
                    string tekst;

                    tekst = FormatowanieKomorki(currentRow, columnSetup, out format);

                    SizeF size;
                    if (print)
                    {
                        // The first printed column draws the pending general-conditions row, moves
                        // the cursor below it and takes its height out of wymaganaWysokosc.
                        // PrintWierszWarunkiOgolne clears its flag, so later columns get 0 and
                        // stay on the same line.
                        float warunkiOgolneWysokosc = PrintWierszWarunkiOgolne();
                        wymaganaWysokosc -= warunkiOgolneWysokosc;
                        PrintInstruction.CursorY += warunkiOgolneWysokosc;

                        size = new SizeF(listaKolumn[kolumna].width, wymaganaWysokosc);

                        PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                        parameter.czcionka = styleTabeli.CzcionkaPomiarow;
                        parameter.format = format;
                        parameter.width_pix = listaKolumn[kolumna].width;
                        parameter.text = tekst;
                        parameter.kolor = textColor;

                        PrintInstruction.PrintLabel(xPosition, PrintInstruction.CursorY , parameter, PrintInstruction.BorderTyp.Empty, wymaganaWysokosc, backgroundColor);
                        xPosition += size.Width;

                        // The outer borders on both sides are drawn with every cell at the row's
                        // height, so they are repeated per column on the same spot.
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Empty);
                        PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Empty);
                        // The last data row also closes the table with a bottom line.
                        if (currentRow == tabela.Rows.Count - 1)
                        {
                            PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
                        }

                    }
                    else
                    {
                        // Each printed cell is wrapped to its column width, and the tallest cell
                        // sets the row height.
                        size = PrintInstruction.TextSize(tekst, styleTabeli.CzcionkaPomiarow, new SizeF(listaKolumn[kolumna].width, 0), format);
                        if (size.Height > wymaganaWysokosc) wymaganaWysokosc = size.Height;
                    }
                }
            }
            if (!print)
            {
                // Runs after the cells, so the general-conditions height is added on top of the
                // tallest cell.
                DetectNewWarunkiOgolne(currentRow);
                if (wierszWarunkowOgolnych.print)
                    wymaganaWysokosc += wierszWarunkowOgolnych.wymaganaWysokosc;
            }
        }

        /// <summary>
        /// Measures with a new Label in its default font, not the table's measurement font, and
        /// takes only the height.
        /// </summary>
        private void GetTextHeight(string tekst, bool print, ref float wymaganaWysokosc)
        {

            System.Windows.Forms.Label l = new Label();
            l.Text = tekst;
            wymaganaWysokosc = l.GetPreferredSize(new Size()).Height;
            l.Dispose();
        }

        private void GetTextWidth(string tekst, ref float wymaganaSzerokosc)
        {
            // Adds 50 to the text width that TextRenderer measures in Arial 8 regular.
            wymaganaSzerokosc = 50 + TextRenderer.MeasureText(tekst, new Font("Arial", 8f, FontStyle.Regular)).Width;
        }

        /// <summary>
        /// Title rows span the whole print width in the title font and follow the same
        /// measure-then-draw order as the other rows.
        /// </summary>
        private void PrintTitleRow(int currentRow, bool print, ref float wymaganaWysokosc)
        {
            if (!print) wymaganaWysokosc = 0;
            string symbol = "";
            // If the table has a symbol column, its value is added on a new line under the title
            // text.
            if (tabela.Columns.Contains(SpecyficzneKolumny.ColumnSymbol))
            {
                symbol = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnSymbol].ToString();
            }

            // dodaj warunki dla wierszy z nazwą pomieszczenia i podpisu.
            if (symbol.Length > 0)
            {
                symbol = "\n" + symbol;
                // With a symbol, the general conditions are re-read for this row but their row is
                // not printed, so the next measurement row prints it only when the values change
                // again.
                DetectNewWarunkiOgolne(currentRow);
                wierszWarunkowOgolnych.print = false;
            }
            string tekst = tabela.Rows[currentRow][SpecyficzneKolumny.ColumnTitleText].ToString() + symbol;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Near;
            format.Trimming = StringTrimming.Word;
            // The later LineAlignment wins, so the title is centred vertically.
            format.LineAlignment = StringAlignment.Center;

            SizeF size;
            if (print)
            {
                size = new SizeF(PrintInstruction.obszarZadruku.Width, wymaganaWysokosc);
                PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
                parameter.czcionka = styleTabeli.CzcionkaTytul;
                parameter.format = format;
                parameter.width_pix = size.Width;
                parameter.text = tekst;
                parameter.kolor = styleTabeli.KolorTitleText;

                PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Soft, wymaganaWysokosc, styleTabeli.KolorTitleTlo);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
                if (currentRow == tabela.Rows.Count - 1)
                {
                    PrintInstruction.PrintLineW(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY + wymaganaWysokosc, PrintInstruction.obszarZadruku.Width, PrintInstruction.BorderTyp.Normal);
                }
            }
            else
            {
                // Height of the title wrapped to the full print width.
                size = PrintInstruction.TextSize(tekst, styleTabeli.CzcionkaTytul, new SizeF(PrintInstruction.obszarZadruku.Width, 0), format);
                wymaganaWysokosc = size.Height;
            }

        }


        /// <summary>
        /// Sums the widths of the printed columns before the index-th printed one, counting from 1
        /// and skipping hidden columns. Example: printed widths 50, 70 and 90 give 0 for index 1,
        /// 50 for index 2 and 120 for index 3; index 0 also gives 0.
        /// </summary>
        protected float GetXPositionColumn(int index)
        {
            float tmp = 0;
            int numerWystapienia = 0;
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print)
                {
                    numerWystapienia++;
                    if (numerWystapienia >= index)
                        break;

                    tmp += listaKolumn[i].width;
                }
            }
            return tmp;
        }

        /// <summary>
        /// Metoda zwracająca szerokość całej tabeli powstałej na podstawie wzorca -> ilości wyświetlanych kolumn.
        /// </summary>
        /// <returns>Szerokość tabeli.</returns>
        public float TableWidth
        {
            // Recomputed on each read from the printed columns only, so it follows every width
            // adjustment.
            get
            {
                float result = 0;
                for (int i = 0; i < listaKolumn.Count; i++)
                {
                    if (listaKolumn[i].print)
                        result += listaKolumn[i].width;
                }
                return result;
            }
        }

        #endregion

        #region Metody pomocnicze.

        /// <summary>
        /// Metoda wczytywania ustawień kolumn dla danego typu tabeli.
        /// </summary>
        private void LoadColumnsSetup()
        {
            // Replaces the list with the column options stored for typTabeli.
            listaKolumn = Program.protokol.TableAndProtocolElements.LoadColumnsOptions(typTabeli);
        }

        /// <summary>
        /// Po załadowaniu ustawień kolumn i po załadowaniu ich szerokości, należy sprawdzić czy nie przekraczają one dostępnej szerokości obszaru roboczego.
        /// Jeżeli tak - zmienia wartości i przelicza.
        /// </summary>
        protected void UpdateAndRecalculateColumnWidth()
        {
            // jeżeli obszar roboczy szerokość jest taka sama jak użytkowa szerokość tabel to nie trzeba przeliczać.
            if (TableWidth == PrintInstruction.obszarZadruku.Width)
                return;

            // jeżeli szerokość tabel jest mniejsza od obszaru roboczego to różnicę dodać do dowolnej kolumny.
            if (TableWidth < PrintInstruction.obszarZadruku.Width)
            {
                // A table narrower than the print area gives the whole shortfall to the first
                // PunktPomirowy column, printed or not; with no such column, the table stays
                // narrower.
                for (int i = 0; i < listaKolumn.Count; i++)
                    if (listaKolumn[i].typ == DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.PunktPomirowy)
                    {
                        // Example: an area of 500 with printed widths 100 and 300 adds 100 to that
                        // column, and the table fills 500.
                        listaKolumn[i].width += (int)System.Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                        break;
                    }
                return;
            }

            //jeżeli tabela jest za szeroka to ją przeliczamy i dodajemy do dowolnej różnice.
            float procent = PrintInstruction.obszarZadruku.Width / TableWidth;
            // A wider table scales every column, hidden ones too, by the area width over the table
            // width, rounding each to an integer. The rounding leftover then goes to the first
            // PunktPomirowy column. Example: three columns of 200 in an area of 500 scale to
            // 166.67, which rounds to 167 each for a total of 501, so that column loses 1.
            for (int i = 0; i < listaKolumn.Count; i++)
                listaKolumn[i].width = (int)System.Convert.ToInt32(listaKolumn[i].width * procent);

            for (int i = 0; i < listaKolumn.Count; i++)

                if (listaKolumn[i].typ == DastawcyDanych.Protocol.ColumnSetup.EnumTypKolumny.PunktPomirowy)
                {
                    listaKolumn[i].width += (int)System.Convert.ToInt32(PrintInstruction.obszarZadruku.Width - TableWidth);
                    break;
                }
        }

        /// <summary>
        /// Virtual, so a subclass can read the row type from another column.
        /// </summary>
        protected virtual string KolumnTypName()
        {
            return "TAB_RowTyp";
        }

        /// <summary>
        /// Searches linearly by columnName; the first match wins, and no match gives null.
        /// </summary>
        protected DastawcyDanych.Protocol.ColumnSetup GetColumn(string name)
        {
            for (int i = 0; i < listaKolumn.Count; i++)
                if (listaKolumn[i].columnName == name)
                    return listaKolumn[i];

            return null;
        }
        #endregion

        #region wiersz warunków ogólnych.

        /// <summary>
        /// Names of the columns whose values make up the general-conditions line. It is protected,
        /// so a subclass can fill it; with no names, DetectNewWarunkiOgolne never detects a change.
        /// </summary>
        protected List<string> warunkiOgolneKolumny = null;

        /// <summary>
        /// Holds the last general-conditions values, their line text and height, and whether that
        /// line still has to be printed.
        /// </summary>
        private wierszWarunkowOgolnychClass wierszWarunkowOgolnych = new wierszWarunkowOgolnychClass();
        /// <summary>
        /// Runs in the constructor after the columns are loaded. It creates a new list, then drops
        /// each printed column's name from the list if present.
        /// </summary>
        private void PrepreWarunkiOgolne()
        {
            // przygotowuje listę na wyraz ogólne.
            warunkiOgolneKolumny = new List<string>();
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (warunkiOgolneKolumny.Contains(listaKolumn[i].columnName))
                    if (listaKolumn[i].print)
                    {
                        warunkiOgolneKolumny.Remove(listaKolumn[i].columnName);
                    }

            }
        }

        /// <summary>
        /// Formats the current row's value for each listed column and compares it with the stored
        /// one; a missing key or a different value marks a change. Keys stored before but absent
        /// now do not count, and an empty list never changes anything.
        /// </summary>
        private void DetectNewWarunkiOgolne(int currentRow)
        {
            // pobierz nowe wartości.
            Dictionary<string, string> newWarunki = new Dictionary<string, string>();
            for (int i = 0; i < warunkiOgolneKolumny.Count; i++)
            {
                StringFormat format;
                string tekst = FormatowanieKomorki(currentRow, GetColumn(warunkiOgolneKolumny[i]), out format);
                newWarunki.Add(warunkiOgolneKolumny[i], tekst);
            }
            // porównaj wartości
            bool zmiana = false;
            foreach (KeyValuePair<string, string> k in newWarunki)
            {
                string tmp;
                if (!wierszWarunkowOgolnych.currentWarunki.TryGetValue(k.Key, out tmp))
                {
                    // jeżeli nie ma takiej pary, to jest zmiana.
                    zmiana = true;
                    break;
                }
                else if (tmp != k.Value)
                {
                    zmiana = true; break;// jeżeli wartość jest inna to jest zmiana.
                }

            }

            //jeżeli się zmieniły ustaw kolejkę do drukowania
            if (zmiana)
            {
                // On a change, the new values replace the stored ones and the line is queued; it
                // prints before the next measurement row's cells.
                wierszWarunkowOgolnych.print = true;
                wierszWarunkowOgolnych.currentWarunki = newWarunki;
                // spisz tekst z pary.
                string tmp = "";
                foreach (KeyValuePair<string, string> k in newWarunki)
                {
                    DastawcyDanych.Protocol.ColumnSetup item = GetColumn(k.Key);
                    if (item != null)
                    {
                        if (tmp.Length > 0)
                            tmp += ", ";
                        // Each entry reads "label = value unit", with entries joined by ", ".
                        // Names without a column setup are left out.
                        tmp += item.text + " = " + k.Value + " " + item.getUnit;
                    }
                }

                wierszWarunkowOgolnych.tekst = tmp;
                //oblicz wysokość wiersza
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Near;

                // The height is one line of the measurement font at 100 dpi, not the height of the
                // wrapped text; the measured width is not used further.
                SizeF size = new SizeF(
                    PrintInstruction.kartka.Graphics.MeasureString(tmp, styleTabeli.CzcionkaPomiarow, Convert.ToInt32(PrintInstruction.obszarZadruku.Width), format).Width,
                    styleTabeli.CzcionkaPomiarow.GetHeight(100));
                wierszWarunkowOgolnych.wymaganaWysokosc = size.Height;
            }

        }

        /// <summary>
        /// Draws the queued general-conditions line across the print width at CursorY and returns
        /// its height without moving the cursor, which the caller does. Returns 0 when nothing is
        /// queued.
        /// </summary>
        private float PrintWierszWarunkiOgolne()
        {
            if (!wierszWarunkowOgolnych.print)
                return 0;

            StringFormat sf = new StringFormat();
            PrintInstruction.PrintTextParameter parameter = new PrintInstruction.PrintTextParameter();
            parameter.czcionka = styleTabeli.CzcionkaPomiarow;
            parameter.format = sf;
            parameter.width_pix = PrintInstruction.obszarZadruku.Width;
            parameter.text = wierszWarunkowOgolnych.tekst;
            parameter.kolor = styleTabeli.KolorPomiarowTextOK;

            PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, parameter, PrintInstruction.BorderTyp.Soft, wierszWarunkowOgolnych.wymaganaWysokosc, styleTabeli.KolorPomiarowTloOK);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, wierszWarunkowOgolnych.wymaganaWysokosc, PrintInstruction.BorderTyp.Normal);
            // Clearing the flag makes the line print only once per change.
            wierszWarunkowOgolnych.print = false;
            return wierszWarunkowOgolnych.wymaganaWysokosc;
        }
        #endregion
    }
}
