/*
 * Prints a table of contents followed by a numbered list of attachments, page by page. The
 * contents are a tree of classSpisTresciElement nodes rooted at DrzewoSpisuTresci. sladRekurencji
 * is a path of child indices that marks the next entry to print, and it survives between PrintPage
 * calls so a long index continues on the following page. The traversal is depth-first: an entry
 * with children is descended into by appending 0, and otherwise FindNextElement moves to the next
 * sibling or climbs up. After the tree, attachments are listed from the attachment table, with
 * currentZalacznik as their resume position. Reset clears the traversal and attachment state, and
 * Clear clears the traversal and disposes the tree.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BraroRa.Wydruki;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using BraroRa;

namespace Fennevia.Wydruk
{
    /// <summary>
    /// Spis treści
    /// </summary>
    public class PrintSpisTresci
    {
        static Font czcionkaSmall = new Font("Arial", 8);
        static Font czcionkaMidle = new Font("Arial", 10);
        static Font czcionkaBig = new Font("Arial", 12);

        /// <summary>
        /// The root of the tree; the root's own text is never printed, because the path always
        /// starts at its first child.
        /// </summary>
        public static classSpisTresciElement DrzewoSpisuTresci;

        public class classSpisTresciElement : IDisposable
        {
            /// <summary>
            /// Set by AddNode; FindNextElement climbs through this link, so children added in other
            /// ways cannot be climbed out of.
            /// </summary>
            public classSpisTresciElement parent;

            public String identifer;
            public string text;
            /// <summary>
            /// Page number printed at the right edge. It can be filled in after the tree is built
            /// by using FindAndSetPageNumber.
            /// </summary>
            public int page;
            /// <summary>
            /// Selects the indent and the font: levels 0 and 1 use the large font, level 2 the
            /// middle one and any other level the small one.
            /// </summary>
            public int level;
            public Dictionary<string, Object> options = new Dictionary<string, Object>();
            public List<classSpisTresciElement> node = new List<classSpisTresciElement>();

            /// <summary>
            /// Domyślny konstruktor
            /// </summary>
            public classSpisTresciElement()
            {

            }

            /// <summary>
            /// Dodaj pozycję do spisu treści
            /// </summary>
            /// <param name="_identifer">koniecznie 13 cyfrowy identifer z tabeli article</param>
            /// <param name="_text">Nazwa pozycji</param>
            /// <param name="_page">Strona wydruku na której jest artykuł</param>
            /// <param name="_level">0, 1 - najwyższy poziom    2 - średni poziom    inne - niski poziom</param>
            /// <param name="_node">Dodatkowa lista obiektów</param>
            public classSpisTresciElement(string _identifer, string _text, int _page, int _level, List<classSpisTresciElement> _node)
            {
                this.identifer = _identifer;
                this.text = _text;
                this.page = _page;
                this.level = _level;

                // If null is passed, the empty list created by the field initializer is kept, so
                // node is never null before Dispose.
                if (_node != null)
                {
                    this.node = _node;
                }
            }

            /// <summary>
            /// Dodaj elementu głębiej
            /// </summary>
            /// <param name="element"></param>
            public void AddNode(classSpisTresciElement element)
            {
                // Linking the parent is what lets the traversal climb back up after the last
                // child.
                element.parent = this;
                this.node.Add(element);
            }

            /// <summary>
            /// Wyszukaj w głąb wpisu i wpisz zadaną wartość strony
            /// </summary>
            /// <param name="_identifer"></param>
            /// <param name="_page"></param>
            /// <returns></returns>
            public bool FindAndSetPageNumber(String _identifer, int _page)
            {
                // A pre-order search: the node itself is checked first, then each child subtree in
                // order. Only the first match gets the page number, and false means the identifier
                // does not appear anywhere.
                if (this.identifer == _identifer)
                {
                    this.page = _page;
                    return true;
                }

                for (int j = 0; j < this.node.Count; j++)
                {
                    if (this.node[j].FindAndSetPageNumber(_identifer, _page))
                    {
                        return true;
                    }
                }

                return false;
            }

            public void Dispose()
            {
                // Clears this node's child list and releases it; the children themselves are not
                // disposed one by one.
                this.node.Clear();
                this.node = null;
            }
        }

        /// <summary>
        /// Znajdź element po śladzie rekurencji
        /// </summary>
        /// <returns></returns>
        static private classSpisTresciElement findElementBySlad()
        {
            // Follows the path from the root; for example [1, 0] gives root.node[1].node[0]. It
            // returns null as soon as any index is out of range.
            classSpisTresciElement first = DrzewoSpisuTresci;

            for (int i = 0; i < sladRekurencji.Count; i++)
            {
                if (first.node.Count > sladRekurencji[i])
                {
                    first = first.node[sladRekurencji[i]];
                }
                else
                {
                    return null;
                }
            }

            return first;
        }


        /// <summary>
        /// Ustaw index na następny element
        /// </summary>
        /// <returns></returns>
        static private bool FindNextElement()
        {

            // Returns true when the traversal is finished and false when the path now points at
            // the next entry.
            classSpisTresciElement first = DrzewoSpisuTresci;


            for (int i = 0; i < sladRekurencji.Count; i++)
            {
                if (first.node.Count > sladRekurencji[i])
                {
                    first = first.node[sladRekurencji[i]];
                }
                else
                {
                    // A path that no longer leads to an element is treated as the end.
                    return true;
                }
            }

            while (true)
            {
                // Each pass moves up one level and tries the next sibling at that level. Example:
                // with path [0, 2] and three children under root.node[0], the index becomes 3,
                // which is out of range and is dropped; the next pass makes the path [1], which is
                // valid if the root has two children.
                first = first.parent;
                if (first == null)
                {
                    // Climbing above the root means every entry has been visited.
                    return true; // koniec copy
                }

                sladRekurencji[sladRekurencji.Count - 1] = sladRekurencji[sladRekurencji.Count - 1] + 1;
                if (first.node.Count > sladRekurencji[sladRekurencji.Count - 1])
                {
                    return false;
                }
                else
                {
                    sladRekurencji.RemoveAt(sladRekurencji.Count - 1);
                }
            }
        }

        /// <summary>
        /// zmienna dla rekurencji
        /// </summary>
        public static List<int> sladRekurencji = null;

        /// <summary>
        /// Drukuj pozycje spisu treści
        /// </summary>
        /// <returns>Czy drukować kolejną stronę</returns>
        static private bool PrintPozycjeSpisu()
        {
            // Returns true when all entries have been printed and false when the page filled up. A
            // path that points at nothing finishes at once, without a title.
            classSpisTresciElement elem = findElementBySlad();
            if (elem == null)
            {
                return true;
            }

            //tytuł
            PrintInstruction.PrintTextParameter tytul = new PrintInstruction.PrintTextParameter();
            tytul.text = PrintInstruction.printLang.ReadString("Print", "Index", "Index");
            tytul.czcionka = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header1.font;
            tytul.kolor = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header1.fontColor;

            StringFormat style = new StringFormat();
            style.Alignment = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header1.wyrownanie;
            style.LineAlignment = StringAlignment.Near;
            tytul.format = style;
            tytul.width_pix = PrintInstruction.obszarZadruku.Width;

            // The index title is printed at the top of every page the index spans.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tytul, PrintInstruction.BorderTyp.Normal, ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header1.backgroundColor, 0, 0);
            PrintInstruction.CursorY = PrintInstruction.CursorY + 10;

            //drukuj itemy na stronie
            while (true)
            {
                elem = findElementBySlad();

                // An entry with empty text is not printed and not descended into, so its whole
                // subtree is skipped.
                if (elem != null && string.IsNullOrEmpty(elem.text) == false)
                {
                    // The indent is 10 pixels per level; for example level 3 starts 30 pixels
                    // right of the printable area.
                    float x = PrintInstruction.obszarZadruku.X + elem.level * 10;
                    float correctedx = PrintInstruction.obszarZadruku.Right;
                    float prcessY = PrintInstruction.CursorY;

                    Font font;
                    switch (elem.level)
                    {
                        case 0:
                        case 1:
                            font = czcionkaBig;
                            break;
                        case 2:
                            font = czcionkaMidle;
                            break;
                        default:
                            font = czcionkaSmall;
                            break;
                    }


                    style = new StringFormat();

                    //sprawdź wymiary tekstu
                    //strona
                    SizeF pageSize = PrintInstruction.TextSize(elem.page.ToString(), font, new SizeF(), style);
                    // The text may use the full width minus the page number and a 30-pixel
                    // reserve. For example, with X=50, Right=750, level 2 and a 20-pixel page
                    // number, the width is 750-70-20-30=630.
                    SizeF textSize = PrintInstruction.TextSize(elem.text, font, new SizeF(correctedx - x - pageSize.Width - 30, 0), style);

                    // The path is not advanced, so an entry that does not fit is printed first on
                    // the next page.
                    if (textSize.Height + prcessY > PrintInstruction.obszarZadruku.Bottom)
                    {
                        return false;
                    }

                    RectangleF bounds = new RectangleF(x, prcessY, textSize.Width, textSize.Height);
                    PrintInstruction.kartka.Graphics.DrawString(elem.text, font, new SolidBrush(Color.Black), bounds, style);

                    // The page number is right-aligned to the edge of the printable area.
                    bounds = new RectangleF(correctedx - pageSize.Width, prcessY, pageSize.Width, pageSize.Height);
                    PrintInstruction.kartka.Graphics.DrawString(elem.page.ToString(), font, new SolidBrush(Color.Black), bounds, style);

                    // draw dotes
                    Pen pen = new Pen(Color.Black);
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    pen.DashOffset = 10;

                    // A dotted leader runs from 5 pixels after the text to 5 pixels before the
                    // page number, at 80% of the page number's height.
                    PrintInstruction.kartka.Graphics.DrawLine(pen, x + textSize.Width + 5, prcessY + pageSize.Height * 0.8f, correctedx - pageSize.Width - 5, prcessY + pageSize.Height * 0.8f);

                    // The cursor moves by the height of the wrapped entry text.
                    PrintInstruction.CursorY += textSize.Height;

                    if (elem.node.Count > 0)
                    {
                        // Descends to the first child, which is printed next.
                        sladRekurencji.Add(0);
                    }
                    else
                    {
                        if (FindNextElement())
                        {
                            break;
                        }
                    }
                }
                else
                {
                    if (FindNextElement())
                    {
                        break;
                    }
                }
            }

            //odstęp
            PrintInstruction.CursorY = PrintInstruction.CursorY + 10;

            // The 10-pixel gap is added only after the last entry, and it separates the index from
            // the attachments.
            return true;
        }

        /// <summary>
        /// -1 means the attachment table has not been loaded; otherwise this is the index of the
        /// next row to print.
        /// </summary>
        static int currentZalacznik = -1;
        static DataTable attachment = null;

        /// <summary>
        /// Drukuj załączniki dostarczone z tabeli attachment
        /// </summary>
        /// <returns>Czy drukować kolejną stronę</returns>
        static private bool PrintZalaczniki()
        {
            // The table is loaded once per print. If it is empty, the section ends without a
            // title, and later calls end at the bound check below because the index stays -1.
            if (currentZalacznik == -1 && attachment is null)
            {
                attachment = Program.protokol.mainInformationData.AttachmentsGet();

                if (attachment.Rows.Count == 0)
                {
                    return true;
                }
                else
                {
                    currentZalacznik = 0;
                }
            }

            if (currentZalacznik >= attachment.Rows.Count)
            {
                return true;
            }

            // At least 50 pixels are required for the title and the first item; otherwise the
            // whole list moves to the next page.
            if (PrintInstruction.CursorY + 50 > PrintInstruction.obszarZadruku.Bottom)
            {
                return false; // nie wypisuj żadnych załączników skoro i tak strona przekracza wymiar
            }

            //tytuł
            PrintInstruction.PrintTextParameter tytul = new PrintInstruction.PrintTextParameter();
            tytul.text = PrintInstruction.printLang.ReadString("Print", "Attachment", "Attachment");
            tytul.czcionka = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header1.font;
            tytul.kolor = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header1.fontColor;

            StringFormat style = new StringFormat();
            style.Alignment = ((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).style.Header1.wyrownanie;
            style.LineAlignment = StringAlignment.Near;
            tytul.format = style;
            tytul.width_pix = PrintInstruction.obszarZadruku.Width;

            // The title is printed on every page the list spans, followed by a combined gap of 15
            // pixels.
            PrintInstruction.CursorY = PrintInstruction.PrintLabel(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tytul, PrintInstruction.BorderTyp.Normal) + 5;
            PrintInstruction.CursorY = PrintInstruction.CursorY + 10;

            //drukuj załączniki
            do
            {
                // Numbering is 1-based: row 0 prints as "1. " followed by its SET_Value.
                String text = (currentZalacznik + 1).ToString() + ". " + attachment.Rows[currentZalacznik]["SET_Value"].ToString();

                float x = PrintInstruction.obszarZadruku.X + 10;
                float correctedx = PrintInstruction.obszarZadruku.Right;
                float prcessY = PrintInstruction.CursorY;

                Font font = czcionkaSmall;

                style = new StringFormat();

                //sprawdź wymiary tekstu
                SizeF textSize = PrintInstruction.TextSize(text, font, new SizeF(correctedx - x, 0), style);

                // The index is not advanced, so the item that did not fit is printed first on the
                // next page, under the title again.
                if (textSize.Height + prcessY > PrintInstruction.obszarZadruku.Bottom)
                {
                    return false;
                }

                RectangleF bounds = new RectangleF(x, prcessY, textSize.Width, textSize.Height);

                PrintInstruction.kartka.Graphics.DrawString(text, font, new SolidBrush(Color.Black), bounds, style);

                PrintInstruction.CursorY += textSize.Height;

                // The do-while can run its first pass without a check, because the bound check
                // above already guarantees a valid row.
                currentZalacznik++;
            } while (currentZalacznik < attachment.Rows.Count);

            return true;
        }

        /// <summary>
        /// Reset keeps the contents tree, while Clear disposes it; Reset also drops the attachment
        /// state, which Clear leaves as it is.
        /// </summary>
        static public void Reset()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }

            if (attachment != null)
            {
                attachment.Clear();
                attachment.Dispose();
                attachment = null;

            }
            currentZalacznik = -1;
        }

        /// <summary>
        /// Czyszczenie zmiennych po wydruku
        /// </summary>
        static public void Clear()
        {
            if (sladRekurencji != null)
            {
                sladRekurencji.Clear();
                sladRekurencji = null;
            }

            // The tree is disposed and dropped here, so it must be built again before the next
            // index print.
            if (DrzewoSpisuTresci != null)
            {
                DrzewoSpisuTresci.Dispose();
                DrzewoSpisuTresci = null;
            }
        }


        static public void PrintPage(out bool end)
        {
            Foton2ParametryDrukuClass.PrintHeader();

            // The path is created on the first page as [0], which points at the first child of the
            // root.
            if (sladRekurencji is null)
            {
                sladRekurencji = new List<int>();
                sladRekurencji.Add(0);
            }

            // Attachments are started only after the index is finished, and in the same call, so
            // they continue on the same page below the index.
            end = PrintPozycjeSpisu();
            if (end)
            {
                end = PrintZalaczniki();
            }
        }
    }
}
