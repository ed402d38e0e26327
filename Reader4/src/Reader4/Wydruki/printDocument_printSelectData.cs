/*
 * Prints a DataTable of typed rows as a framed listing under a title block. Each page draws the
 * footer, the header block and then as many rows as fit, choosing the printer by rowType. A row
 * printer returns false when its content would cross the bottom of the print area. That leaves
 * currentElementIndex on the row, so the next page starts with it. Result rows are split into
 * cells laid out two per line, and pierwszaKomorkaWyniku keeps the cell where a split row resumes.
 * Drawing helpers, CursorY and obszarZadruku come from the statically imported PrintInstruction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using BraroRa.Wydruki;
using static BraroRa.Wydruki.PrintInstruction;

namespace Reader4.Wydruki
{
    internal class printDocument_printSelectData : BraroRaPrintDocument
    {
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10, FontStyle.Bold);
        static Font czcionkaBig = new Font("Arial", 12, FontStyle.Bold | FontStyle.Italic);

        /// <summary>
        /// Implicit values 0 to 3, which PrintTestRow compares with the rowType cell as ints.
        /// </summary>
        internal enum enumRowType
        {
            Obiekt, Punkt, Funkcja, Pomiar
        }

        /// <summary>
        /// This class's own counter; inside the class it hides PrintInstruction.pageNumber from the
        /// static import, and only PrintTitle reads it.
        /// </summary>
        int pageNumber;
        /// <summary>
        /// Index of the cell a Pomiar row resumes from after a page break; 0 whenever no row is
        /// split.
        /// </summary>
        int pierwszaKomorkaWyniku;
        parametryWydruku_PrintSelectData _parametry;

        internal printDocument_printSelectData(ParametryDrukuClass _parametry) : base(_parametry) { }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            parametry.currentElementIndex = 0;
            pageNumber = 0;
            // Cleared so a run cut short inside a result row doesn't make the next run start
            // mid-row.
            pierwszaKomorkaWyniku = 0;
            // The cast throws InvalidCastException for any other parameter type, so this document
            // needs parametryWydruku_PrintSelectData.
            _parametry = ((parametryWydruku_PrintSelectData)parametry);
        }

        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            PrintFoot(isPreview, "");
            // PrintTitle leaves CursorY below the framed header, and PrintTestRow places rows from
            // there.
            PrintTitle();
            PrintTestRow();
            // The base OnPrintPage replaces this value with HasMoreElements after this method
            // returns.
            e.HasMorePages = (_parametry.currentElementIndex < _parametry.dataGridviewtoPrint.Rows.Count) ;
        }

        private void PrintTitle()
        {
            // Drawn only while this class's pageNumber field is 0, the value set in OnBeginPrint.
            if (pageNumber == 0)
            {
                float szerokoscNaglowkaPionowa = obszarZadruku.Width/2;

                // Tytuł
                PrintTextParameter tekstparametry = new PrintTextParameter();
                tekstparametry.text = _parametry.title;
                tekstparametry.czcionka = czcionkaBig;
                tekstparametry.format.Alignment = StringAlignment.Center;
                tekstparametry.width_pix = obszarZadruku.Width - 20;
                CursorY = CursorY + 5f;
                // PrintText returns a Y below the text it drew, which becomes the new cursor.
                CursorY = PrintText(obszarZadruku.X + 10, CursorY, tekstparametry, BorderTyp.Empty, 0,0);
                CursorY = CursorY + 5f;

                // Nagłówek - etykiety
                tekstparametry.text = printLang.ReadString("print", "obiectName", "obiectName");
                tekstparametry.czcionka = czcionkaMidle;
                tekstparametry.format.Alignment = StringAlignment.Near;
                tekstparametry.width_pix = szerokoscNaglowkaPionowa - 20;
                // The left label's returned Y is dropped: both labels share one line, and the
                // cursor follows the right one.
                PrintText(obszarZadruku.X + 10, CursorY, tekstparametry, BorderTyp.Empty, 0, 0);
                tekstparametry.text = printLang.ReadString("print", "wykonawca", "wykonawca");
                tekstparametry.czcionka = czcionkaMidle;
                tekstparametry.format.Alignment = StringAlignment.Near;
                tekstparametry.width_pix = szerokoscNaglowkaPionowa - 20;
                CursorY = PrintText(obszarZadruku.X + szerokoscNaglowkaPionowa + 10, CursorY, tekstparametry, BorderTyp.Empty, 0, 0);
                
                // Nagłówek - wartości
                CursorY = CursorY + 5f;
                tekstparametry.text = _parametry.obiectName;
                tekstparametry.czcionka = czcionkaSmall;
                tekstparametry.format.Alignment = StringAlignment.Near;
                tekstparametry.width_pix = szerokoscNaglowkaPionowa - 30;
                // Values are indented 10 more than their labels and made 10 narrower to match.
                float obiectBottom = PrintText(obszarZadruku.X + 20, CursorY, tekstparametry, BorderTyp.Empty, 10, 0);
                tekstparametry.text = _parametry.wykonawca;
                tekstparametry.czcionka = czcionkaSmall;
                tekstparametry.format.Alignment = StringAlignment.Near;
                tekstparametry.width_pix = szerokoscNaglowkaPionowa - 30;
                // The lines below start under the taller of the two columns.
                CursorY = Math.Max(obiectBottom, PrintText(obszarZadruku.X + szerokoscNaglowkaPionowa + 20, CursorY, tekstparametry, BorderTyp.Empty, 10, 0));

                // Podtytuł
                tekstparametry.text = printLang.ReadString("print", "meterName", "meterName") + _parametry.meterName;
                tekstparametry.czcionka = czcionkaSmall;
                tekstparametry.format.Alignment = StringAlignment.Near;
                tekstparametry.width_pix = obszarZadruku.Width - 20;
                CursorY = PrintText(obszarZadruku.X + 10, CursorY, tekstparametry, BorderTyp.Empty, 0, 0);
                tekstparametry.text = printLang.ReadString("print", "data", "data") + _parametry.data.ToShortDateString();
                tekstparametry.czcionka = czcionkaSmall;
                tekstparametry.format.Alignment = StringAlignment.Near;
                tekstparametry.width_pix = obszarZadruku.Width - 20;
                CursorY = PrintText(obszarZadruku.X + 10, CursorY, tekstparametry, BorderTyp.Empty, 0, 0);
                tekstparametry.text = printLang.ReadString("print", "file", "file") + _parametry.fileName;
                tekstparametry.czcionka = czcionkaSmall;
                tekstparametry.format.Alignment = StringAlignment.Near;
                tekstparametry.width_pix = obszarZadruku.Width - 20;
                CursorY = PrintText(obszarZadruku.X + 10, CursorY, tekstparametry, BorderTyp.Empty, 0, 0);

                CursorY = CursorY + 10;
                // The frame spans from the top of the print area to the cursor after its 10 of
                // padding; e.g. area Y 50 and cursor 190 give a height of 140.
                PrintBorder(new RectangleF(obszarZadruku.X, obszarZadruku.Y, obszarZadruku.Width, CursorY - obszarZadruku.Y), BorderTyp.Telbetor3D);
                CursorY = CursorY + 20;
            }
        }

        private void PrintTestRow()
        {
            // The loop expects at least one row still to print, so it is skipped when none
            // remain.
            if (_parametry.currentElementIndex >= _parametry.dataGridviewtoPrint.Rows.Count) return;
            do
            {
                // The cell is an object, so each case matches only a boxed int of that value;
                // rowType stored as any other type, or DBNull, falls to default.
                switch (_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]["rowType"])
                {
                    case (int)enumRowType.Obiekt:
                        {
                            // On false the row didn't fit: the method returns with the index
                            // unchanged, so the next page begins with this row.
                            if (PrintObiekt(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]))
                            {
                                _parametry.currentElementIndex++;
                            }
                            else
                            {
                                return;
                            }

                            break;
                        }
                    case (int)enumRowType.Punkt:
                        {
                            if (PrintPunkt(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]))
                            {
                                _parametry.currentElementIndex++;
                            }
                            else
                            {
                                return;
                            }
                            break;
                        }
                    case (int)enumRowType.Funkcja:
                        {
                            if (PrintFunkcja(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]))
                            {
                                _parametry.currentElementIndex++;
                            }
                            else
                            {
                                return;
                            }
                            break;
                        }
                    case (int)enumRowType.Pomiar:
                        {
                            if (PrintWynik(_parametry.dataGridviewtoPrint.Rows[_parametry.currentElementIndex]))
                            {
                                _parametry.currentElementIndex++;
                            }
                            else
                            {
                                return;
                            }
                            break;
                        }
                    // Rows of unknown type are skipped without drawing anything.
                    default:
                        {
                            _parametry.currentElementIndex++;
                            break;
                        }
                }
            } while (!(_parametry.currentElementIndex >= _parametry.dataGridviewtoPrint.Rows.Count));
        }

        bool PrintObiekt(DataRow wiersz)
        {
            PrintTextParameter tekstparametry = new PrintTextParameter();
            tekstparametry.text = wiersz["Col0"].ToString();
            tekstparametry.czcionka = czcionkaMidle;
            tekstparametry.format.Alignment = StringAlignment.Center;
            tekstparametry.width_pix = obszarZadruku.Width;

            // 10 is only a start value; the real height comes from measuring the text with the
            // border and padding used to draw it.
            float rectHeight = 10;
            RectangleF rect = new RectangleF(obszarZadruku.X, CursorY, obszarZadruku.Width, rectHeight);
            rectHeight = PrintTextHeight(rect.X, tekstparametry, BorderTyp.Normal, 10, 0);  //wyliczenie wysokosci
            rect.Height = rectHeight;

            // Strict test: with CursorY 1000 and a measured height of 30, an area bottom of 1040
            // fits and one of 1030 doesn't.
            if (rect.Bottom < obszarZadruku.Bottom)     // czy mieści się na kartce
            {
                // Object rows get a full Normal border on a SkyBlue fill.
                CursorY = PrintLabel(rect.X, rect.Y, tekstparametry, BorderTyp.Normal, 10, Color.SkyBlue);
                return true;
            }
            return false;
        }


        bool PrintPunkt(DataRow wiersz)
        {
            // The 10 gap is added before the fit test, so it counts toward whether the row fits.
            CursorY = CursorY + 10;
            PrintTextParameter tekstparametry = new PrintTextParameter();
            tekstparametry.text = wiersz["Col0"].ToString();
            tekstparametry.czcionka = czcionkaMidle;
            tekstparametry.format.Alignment = StringAlignment.Near;
            tekstparametry.width_pix = obszarZadruku.Width;

            float rectHeight = 10;
            RectangleF rect = new RectangleF(obszarZadruku.X, CursorY, obszarZadruku.Width, rectHeight);
            rectHeight = PrintTextHeight(rect.X, tekstparametry, BorderTyp.Normal, 10, 0);  //wyliczenie wysokosci
            rect.Height = rectHeight;

            if (rect.Bottom < obszarZadruku.Bottom)     // czy mieści się na kartce
            {
                // The label has no border of its own; side lines of its height and a top line open
                // a frame that later rows continue.
                CursorY = PrintLabel(rect.X, rect.Y, tekstparametry, BorderTyp.Empty, 10, Color.Silver);
                PrintLineH(rect.Left, rect.Y, rect.Height, BorderTyp.Normal);
                PrintLineH(rect.Right, rect.Y, rect.Height, BorderTyp.Normal);
                PrintLineW(rect.X, rect.Top, rect.Width, BorderTyp.Normal);
                return true;
            }
            return false;
        }

        bool PrintFunkcja(DataRow wiersz)
        {
            PrintTextParameter tekstparametry = new PrintTextParameter();
            tekstparametry.text = wiersz["Col0"].ToString();
            tekstparametry.czcionka = czcionkaMidle;
            tekstparametry.format.Alignment = StringAlignment.Near;
            tekstparametry.width_pix = obszarZadruku.Width;

            float rectHeight = 10;
            RectangleF rect = new RectangleF(obszarZadruku.X, CursorY, obszarZadruku.Width, rectHeight);
            rectHeight = PrintTextHeight(rect.X, tekstparametry, BorderTyp.Normal, 10, 0);  //wyliczenie wysokosci
            rect.Height = rectHeight;

            if (rect.Bottom < obszarZadruku.Bottom)     // czy mieści się na kartce
            {
                // Only side lines are drawn, so function rows carry on the frame of the rows above
                // with no line between them.
                CursorY = PrintLabel(rect.X, rect.Y, tekstparametry, BorderTyp.Empty, 10, Color.White);
                PrintLineH(rect.Left, rect.Y, rect.Height, BorderTyp.Normal);
                PrintLineH(rect.Right, rect.Y, rect.Height, BorderTyp.Normal);
                return true;
            }
            return false;
        }

        bool PrintWynik(DataRow wiersz)
        {
            // A cell that isn't a string, such as DBNull, draws nothing and counts as printed.
            if (wiersz["Col0"] is string)
            {
                // Example: " a;b;c; " trims to "a;b;c" and splits into three cells; without
                // TrimEnd the trailing semicolon would add an empty cell.
                string[] wiersze = ((string)wiersz["Col0"]).Trim().TrimEnd(';').Split(';');
                // Cells fill two columns, each half the print area wide.
                float szer = obszarZadruku.Width / 2;
                if (wiersze.Length > 0)
                {
                    PrintTextParameter tekstparametry = new PrintTextParameter();
                    tekstparametry.czcionka = czcionkaSmall;
                    tekstparametry.format.Alignment = StringAlignment.Near;
                    tekstparametry.width_pix = szer;

                    // With five cells where cell 3 doesn't fit, cells 0 to 2 print here and the
                    // next page starts with cell 3 on the left and cell 4 on the right.
                    for (int i = pierwszaKomorkaWyniku; i < wiersze.Length; i++)
                    {
                        tekstparametry.text = wiersze[i];

                        float lewaKolumna = obszarZadruku.X;
                        // Columns count from the resume cell: it goes left, the next goes right,
                        // and so on.
                        if ((i - pierwszaKomorkaWyniku) % 2 == 1) lewaKolumna = lewaKolumna + szer;
                        SizeF sizeWirsz = PrintTextWithFormatingCalculateSize(tekstparametry);
                        if (CursorY + sizeWirsz.Height < obszarZadruku.Bottom)     // czy mieści się na kartce
                        {
                            float kursorYnaniesienie = PrintTextWithFormating(lewaKolumna, CursorY, tekstparametry, BorderTyp.Empty, 10, Color.White);
                            // A line ends after its right cell or the row's last cell: side lines
                            // of that cell's measured height go at the area edges, and the cursor
                            // moves to the bottom returned for that cell.
                            if (((i - pierwszaKomorkaWyniku) % 2 == 1) || (i == (wiersze.Length - 1)))
                            {
                                PrintLineH(obszarZadruku.Left, CursorY, sizeWirsz.Height, BorderTyp.Normal);
                                PrintLineH(obszarZadruku.Right, CursorY, sizeWirsz.Height, BorderTyp.Normal);
                                CursorY = kursorYnaniesienie;
                            }
                            if (i == (wiersze.Length - 1))
                            {
                                // The row's last cell closes the frame with a bottom line at the
                                // new cursor.
                                PrintLineW(obszarZadruku.Left, CursorY, obszarZadruku.Width, BorderTyp.Normal);
                            }
                        }
                        else
                        {
                            // The index of the first cell that didn't fit is kept, so the next
                            // page continues from that cell. The row stays current because false
                            // is returned.
                            pierwszaKomorkaWyniku = i;
                            return false;
                        }
                    }
                }
            }
            // Reset so the next result row starts at its first cell.
            pierwszaKomorkaWyniku = 0;
            return true;
        }


    }
}
