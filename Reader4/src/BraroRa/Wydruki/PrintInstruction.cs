/*
 * Draws a printed page with GDI+ through static helpers. Every method draws on the Graphics of the
 * current page held in kartka, and most size or place their boxes against the printable rectangle
 * obszarZadruku. For each page, the caller sets kartka and parametry and calls PrintFoot first: it
 * recomputes obszarZadruku, reserves the footer band and draws the footer. The text, border,
 * checkbox, image and table methods are then called, and most of them return the Y just below what
 * they drew, so calls can be chained down the page. Tables scale each column's MinimumWidth to a
 * target width and stop at the first row that would cross obszarZadruku.Bottom. They report the
 * last row drawn, so the next page can resume there. All state is held in static fields shared by
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data;
using System.Drawing.Drawing2D;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Only static members: the page, its settings and the printable area are set once per page and
    /// read by every helper.
    /// </summary>
    public class PrintInstruction
    {
        /// <summary>
        /// Empty draws nothing. Soft uses a 0.5-wide pen and Normal uses the default pen.
        /// Telbetor3D draws a frame with a lighter offset band on two sides in PrintBorder, and
        /// adds 10 to the padding in the text methods.
        /// </summary>
        public enum BorderTyp
        {
            Empty,
            Soft,
            Normal,
            Telbetor3D
        }

        /// <summary>
        /// Every drawing method uses kartka.Graphics, so this must be set to the current page's
        /// event args before any call. PrintFoot also reads its PageSettings and MarginBounds.
        /// </summary>
        public static PrintPageEventArgs kartka;
        /// <summary>
        /// Read by PrintFoot for the printer's hard margins and by PrintProporionalImage for the
        /// black-and-white switch. Several methods take a parameter with the same name, which hides
        /// this field inside them.
        /// </summary>
        public static ParametryDrukuClass parametry;
        /// <summary>
        /// Set by PrintFoot for each page. It is the default width of a new PrintTextParameter and
        /// the base of PercentObszarZadrukuWidth. Its Bottom is the limit at which PrintRows stops
        /// adding rows.
        /// </summary>
        public static RectangleF obszarZadruku = new RectangleF();
        /// <summary>
        /// PrintFoot resets this to the top of the printable area on each page.
        /// </summary>
        public static float CursorY;
        /// <summary>
        /// PrintFoot takes its own pageNumber string parameter, which hides this field inside that
        /// method.
        /// </summary>
        public static int pageNumber;
        /// <summary>
        /// PrintFoot reads the label printed before the registration details through this object's
        /// ReadString.
        /// </summary>
        public static Lang printLang;
        /// <summary>
        /// Supplies the fonts, colours, brushes' colours and header StringFormat used by
        /// PrintStaticHeader and PrintRows.
        /// </summary>
        internal static classTableStyle staticTableStyle = new classTableStyle();

        /// <summary>
        /// Converted with BraroRaTools.ConvertToPixelY both to shorten the printable area and to
        /// size the footer text boxes, so the two always agree.
        /// </summary>
        static int FootHeight = 10;         //w mm
        static Font FooterFont = new Font("Arial", 8F);

        /// <summary>
        /// The glyph PrintCheckBox draws for a checked box, or with falseChar for an unchecked one.
        /// Both are measured with the caller's font.
        /// </summary>
        public static string trueChar = "☑";
        public static string falseChar = "☐";

        /// <summary>
        /// Runs once, before the first use of the class. When Environment.OSVersion reports a major
        /// version below 6, it swaps both glyphs for a filled and an empty square.
        /// </summary>
        static PrintInstruction()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Version.Major < 6)
            {
                trueChar = "■";
                falseChar = "□";
            }
        }

        /// <summary>
        /// Describes one run of text. Field initialisers run at construction, so width_pix takes
        /// obszarZadruku.Width as it is at that moment. Create instances after PrintFoot if they
        /// should span the current page. Each instance has its own StringFormat, but PrintCheckBox
        /// changes that format's alignments and PrintGridRow overwrites width_pix, so those changes
        /// stay on the object.
        /// </summary>
        public class PrintTextParameter
        {
            public string text = "";
            public Font czcionka = new Font("Arial", 8F);
            public Color kolor = Color.Black;
            public float width_pix = obszarZadruku.Width;
            public StringFormat format = new StringFormat();
        }

        /// <summary>
        /// Clamps the percentage: 0 or less gives 0, and 100 or more gives the full width. For
        /// example, a width of 700 at 25 gives 175.
        /// </summary>
        public static float PercentObszarZadrukuWidth(float procent)
        {
            if (procent <= 0) return 0;
            else if (procent >= 100) return obszarZadruku.Width;
            else return (obszarZadruku.Width * procent) / 100;
            
        }

        /// <summary>
        /// Measures on a throwaway 10×10 bitmap set to 100 dpi instead of the page Graphics, so the
        /// result does not depend on the page's unit or on what was drawn. A box height of 0 leaves
        /// the height open, so the text wraps at boxSize.Width and grows downward.
        /// </summary>
        public static SizeF TextSize(string text, Font czcionak, SizeF boxSize, StringFormat format)
        {
            // A new bitmap and Graphics are made per call and both are disposed before returning.
            // The size value survives them.
            Bitmap bit = new Bitmap(10, 10);
            bit.SetResolution(100, 100);
            Graphics g = Graphics.FromImage(bit);

            SizeF siz = g.MeasureString(text, czcionak, boxSize, format);
            g.Dispose();
            g = null;
            bit.Dispose();
            bit = null;

            return siz;
        }

        /// <summary>
        /// Must run first on each page. It rebuilds obszarZadruku from the page settings, takes the
        /// footer band off its height and resets CursorY. It then draws a grey rule at the new
        /// Bottom, with the page number on the right and the product and registration line on the
        /// left below it.
        /// </summary>
        public static void PrintFoot(bool preview, string pageNumber = "")
        {
            if (kartka.PageSettings.Landscape)
            {
                // PaperSize is given in portrait, so for landscape the paper's height becomes the
                // width and the margins are taken crosswise. With a paper size of 827×1169 and
                // margins of 100 on every side, the result is (100, 100, 969, 627).
                obszarZadruku = new RectangleF(kartka.PageSettings.Margins.Top, kartka.PageSettings.Margins.Left,
                    kartka.PageSettings.PaperSize.Height - kartka.PageSettings.Margins.Bottom - kartka.PageSettings.Margins.Top,
                    kartka.PageSettings.PaperSize.Width - kartka.PageSettings.Margins.Right - kartka.PageSettings.Margins.Left);
            }
            else
            {
                obszarZadruku = kartka.MarginBounds;
            }
            // After this, obszarZadruku.Bottom is the top of the footer band. Every method that
            // checks Bottom, such as PrintRows, therefore leaves the footer free.
            obszarZadruku.Height -= BraroRaTools.ConvertToPixelY(FootHeight);
            CursorY = obszarZadruku.Y;


            if (!preview)
            {
                // On a real printer the Graphics origin sits at the printer's hard margin rather
                // than at the paper corner. The area is therefore shifted back by HardMarginX/Y,
                // while a preview keeps the paper-corner origin.
                obszarZadruku.Offset(-Convert.ToInt32(parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginX), -Convert.ToInt32(parametry.ustawieniaDrukarki.DefaultPageSettings.HardMarginY));
            }

            kartka.Graphics.DrawLine(new Pen(Color.DarkGray), obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Right, obszarZadruku.Bottom);

            // A layout width of 0 measures the page number on one line. Its box is then
            // right-aligned against the right edge of the area, just under the rule.
            SizeF siz = kartka.Graphics.MeasureString(pageNumber, FooterFont, 0);
            RectangleF dim = new RectangleF(obszarZadruku.Right - siz.Width, obszarZadruku.Bottom, siz.Width, BraroRaTools.ConvertToPixelY(FootHeight));
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Far;
            kartka.Graphics.DrawString(pageNumber, FooterFont, new SolidBrush(Color.Black), dim, format);

            // The left text stops 20 units short of the page number's box, so the two never
            // overlap on the same band.
            dim = new RectangleF(obszarZadruku.X, obszarZadruku.Bottom, obszarZadruku.Width - siz.Width - 20, BraroRaTools.ConvertToPixelY(FootHeight));
            format.Alignment = StringAlignment.Near;
            // Newlines in the registered address are replaced with spaces, so the whole line is
            // laid out as one line in the band.
            kartka.Graphics.DrawString(Application.ProductName + " v" + Application.ProductVersion + " - " + printLang.ReadString("Print", "RegisterFor", "RegisteFor") + " " + Registration.UserName + "; "
                + Registration.Address.Replace("\n", " ") + "; "
                + Registration.PhoneNumber + "; " + Registration.Mail,
                FooterFont, new SolidBrush(Color.DarkGray), dim, format);

        }

        /// <summary>
        /// Draws the frame for a box already laid out by the caller. The rectangle is a copy, so
        /// the Telbetor3D resizing does not reach the caller.
        /// </summary>
        public static void PrintBorder(RectangleF obszar, BorderTyp typ)
        {
            Color kolor = Color.Black;


            switch (typ)
            {
                case BorderTyp.Soft:
                    kartka.Graphics.DrawRectangle(new Pen(kolor, 0.5F), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    break;
                case BorderTyp.Normal:
                    kartka.Graphics.DrawRectangle(new Pen(kolor), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    break;
                // For a box at (0, 0, 100, 50), the frame is drawn at (0, 0, 94, 44). After
                // growing back by 3, two 5-wide light lines are drawn at y=47 from x=6 to 97 and
                // at x=97 from y=6 to 47. Together they form a shaded band along the bottom and
                // right.
                case BorderTyp.Telbetor3D:
                    int przesuniecie = 6;
                    obszar.Width -= przesuniecie;
                    obszar.Height -= przesuniecie;
                    kartka.Graphics.DrawRectangle(new Pen(kolor), obszar.X, obszar.Y, obszar.Width, obszar.Height);
                    // ControlPaint.Light with 1.5 lightens black to a pale grey for the band.
                    kolor = ControlPaint.Light(kolor, 1.5F);
                    obszar.Width += przesuniecie / 2;
                    obszar.Height += przesuniecie / 2;
                    kartka.Graphics.DrawLine(new Pen(kolor, 5F), obszar.X + 6, obszar.Bottom, obszar.Right, obszar.Bottom);
                    kartka.Graphics.DrawLine(new Pen(kolor, 5F), obszar.Right, obszar.Y + 6, obszar.Right, obszar.Bottom);
                    break;
                case BorderTyp.Empty:
                    break;
            }


        }

        /// <summary>
        /// Draws a vertical line of the given height from (x, y) through PrintLine.
        /// </summary>
        public static void PrintLineH(float x, float y, float height, BorderTyp typ)
        {
            PrintLine(new RectangleF(x, y, 0, height), typ);
        }
        /// <summary>
        /// Draws a horizontal line of the given width from (x, y) through PrintLine.
        /// </summary>
        public static void PrintLineW(float x, float y, float width, BorderTyp typ)
        {
            PrintLine(new RectangleF(x, y, width, 0), typ);
        }
        /// <summary>
        /// Draws from (X, Y) to (X+Width, Y+Height), so a rectangle with both sides nonzero gives a
        /// diagonal. Telbetor3D is drawn here like Normal, with no band.
        /// </summary>
        public static void PrintLine(RectangleF obszar, BorderTyp typ)
        {
            Color kolor = Color.Black;


            switch (typ)
            {
                case BorderTyp.Soft:
                    kartka.Graphics.DrawLine(new Pen(kolor, 0.5F), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
                    break;
                case BorderTyp.Normal:
                case BorderTyp.Telbetor3D:
                    kartka.Graphics.DrawLine(new Pen(kolor), obszar.X, obszar.Y, obszar.X + obszar.Width, obszar.Y + obszar.Height);
                    break;
                case BorderTyp.Empty:
                    break;
            }


        }

        /// <summary>
        /// Builds one closed path out of four edges and four 90-degree arcs. The arcs start at 270,
        /// 0, 90 and 180 degrees, and each sits in a 2×radius square at a corner. It draws the path
        /// with the caller's pen, which the caller still owns, and disposes only the path.
        /// </summary>
        public static void RoundRectangle(Pen pen, float x, float y, float width, float height, float radius)
        {
            GraphicsPath rr = new GraphicsPath();

            rr.AddLine(x + radius, y, x + width - (radius * 2), y);
            rr.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
            rr.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
            rr.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
            rr.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
            rr.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
            rr.AddLine(x, y + height - (radius * 2), x, y + radius);
            rr.AddArc(x, y, radius * 2, radius * 2, 180, 90);
            rr.CloseFigure();
            kartka.Graphics.DrawPath(pen, rr);
            rr.Dispose();
        }

        /// <summary>
        /// Draws nothing. It reports how many characters of the text fit in a box width_pix wide
        /// and maximumHeight high, after padding is taken off both sides of each dimension. With
        /// customPadding 2 and Telbetor3D, padding becomes 12, doubled to 24, so a 300×100 box is
        /// measured as 276×76. It measures with the page Graphics, not TextSize.
        /// </summary>
        public static void PrintTextCharacterCount(float maximumHeight, PrintTextParameter parametry, BorderTyp border, float customPadding, out int characterCount)
        {
            float PADING_LEFT = customPadding;
            if (border == BorderTyp.Telbetor3D) PADING_LEFT += 10;
            
            PADING_LEFT *= 2; //dodajemy paddingi z prawej i lewej strony

            SizeF textSize = new SizeF(parametry.width_pix, maximumHeight);
            textSize.Height -= PADING_LEFT;
            textSize.Width -= PADING_LEFT;

            int linesFilled;
            kartka.Graphics.MeasureString(parametry.text, parametry.czcionka, textSize, parametry.format, out characterCount, out linesFilled);
        }

        /// <summary>
        /// Stacks each part's text downward inside one padded box. Each part is measured with
        /// TextSize at its own width_pix minus both paddings, its background is filled and its text
        /// drawn, and the next part starts below it. The box width is the widest part and the
        /// border goes around everything. It returns startY plus the box height.
        /// </summary>
        public static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, Color backgroundColor, float minimumHeight, float customPadding)
        {
            float PADING_LEFT = customPadding;
            if (border == BorderTyp.Telbetor3D) PADING_LEFT += 10;

            // Text begins one padding below startY and one padding right of startX. The border
            // later uses the unpadded start again.
            float TOP_LINE = startY + PADING_LEFT;
            startX += PADING_LEFT;

            float Width = 0;

            for (int i = 0; i < parametry.Count; i++)
            {

                float width_pix = parametry[i].width_pix - (PADING_LEFT * 2);
                if (width_pix > Width) Width = width_pix;
                float TextHeight = TextSize(parametry[i].text, parametry[i].czcionka, new SizeF(width_pix, 0), parametry[i].format).Height;
                // Only with a single part is the text area itself stretched to minimumHeight, so
                // the background fill covers it and the format's LineAlignment positions the text
                // inside it.
                if (parametry.Count == 1 && minimumHeight > TextHeight) TextHeight = minimumHeight;
                RectangleF TextArea = new RectangleF(startX, TOP_LINE, width_pix, TextHeight);
                // With the overload that passes Color.Empty, this brush has zero alpha and paints
                // nothing visible.
                kartka.Graphics.FillRectangle(new SolidBrush(backgroundColor), TextArea);
                kartka.Graphics.DrawString(parametry[i].text, parametry[i].czcionka, new SolidBrush(parametry[i].kolor), TextArea, parametry[i].format);

                TOP_LINE += TextHeight;
            }

           

            // The height of the stacked parts plus top and bottom padding. For startY 100, padding
            // 5 and parts 20 and 30 high, TOP_LINE ends at 155 and Height = 155 − 100 + 5 = 60.
            float Height = TOP_LINE - startY + PADING_LEFT;
            if (Height < minimumHeight)
            {
                Height = minimumHeight;
            }

            // The border box starts back at the caller's startX and is as wide as the widest part
            // plus both paddings.
            RectangleF BoxArea = new RectangleF(startX - PADING_LEFT, startY, Width + (2 * PADING_LEFT), Height);

            PrintBorder(BoxArea, border);

            return startY + Height;

        }
        /// <summary>
        /// Wraps a single part in a list for the list overload, keeping the given background
        /// colour.
        /// </summary>
        public static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border, Color backgroundColor, float minimumHeight = 0, float customPadding = 0)
        {
            List<PrintTextParameter> lista = new List<PrintTextParameter>();
            lista.Add(parametry);

            return PrintText(startX, startY, lista, border, backgroundColor, minimumHeight, customPadding);
        }
        /// <summary>
        /// Uses Color.Empty as the background, so no visible fill is painted.
        /// </summary>
        public static float PrintText(float startX, float startY, List<PrintTextParameter> parametry, BorderTyp border, float minimumHeight = 0, float customPadding = 0)
        {
            return PrintText(startX, startY, parametry, border, Color.Empty, minimumHeight, customPadding);
        }

        //wyznacz wysokosc pola w jakim zmieści się podana w parametrze czcionka
        public static float PrintTextHeight(float startx, PrintTextParameter parametry, BorderTyp border, float minimumHeight = 0, float customPadding = 0)
        {
            // Returns a height without drawing, for one part: the text measured at width_pix minus
            // both paddings, plus the padding twice, raised to minimumHeight. With padding 5 and
            // text 20 high, this gives 30, or 40 when minimumHeight is 40.
            float PADING_LEFT = customPadding;
            if (border == BorderTyp.Telbetor3D) PADING_LEFT += 10;

            float Width = 0;
            float Height;

                float width_pix = parametry.width_pix - (PADING_LEFT * 2);
                if (width_pix > Width) Width = width_pix;
                Height = TextSize(parametry.text, parametry.czcionka, new SizeF(width_pix, 0), parametry.format).Height;

            Height += PADING_LEFT * 2;
            if (minimumHeight > Height) Height = minimumHeight;

            return Height;

        }

        /// <summary>
        /// Wraps a single part for the transparent-background list overload.
        /// </summary>
        public static float PrintText(float startX, float startY, PrintTextParameter parametry, BorderTyp border, float minimumHeight = 0, float customPadding = 0)
        {
            List<PrintTextParameter> lista = new List<PrintTextParameter>();
            lista.Add(parametry);

            return PrintText(startX, startY, lista, border, minimumHeight, customPadding);

        }

        /// <summary>
        /// Same as the single-part PrintText with no visible background. All four layout arguments
        /// are required here.
        /// </summary>
        public static float PrintTextInBox(float startX, float startY, PrintTextParameter parametry, BorderTyp border, float minimumHeight, float customPadding)
        {
            List<PrintTextParameter> lista = new List<PrintTextParameter>();
            lista.Add(parametry);

            return PrintText(startX, startY, lista, border, minimumHeight, customPadding);
        }

        /// <summary>
        /// Draws text inside the rectangle inset by the padding on every side, with 10 more for
        /// Telbetor3D. The border value only changes the padding, and no frame or fill is drawn.
        /// For (0, 0, 100, 40) with padding 5, the text box is (5, 5, 90, 30) and 35 is returned.
        /// </summary>
        public static float PrintTextInBox( RectangleF obszar, PrintTextParameter parametry, BorderTyp border, int padding)
        {
            if (border == BorderTyp.Telbetor3D) padding += 10;
            obszar.Offset(padding, padding);
            obszar.Height -= padding * 2;
            obszar.Width -= padding * 2;

            kartka.Graphics.DrawString(parametry.text, parametry.czcionka,
                new SolidBrush(parametry.kolor), obszar, parametry.format);
            return obszar.Bottom;

        }

        /// <summary>
        /// Draws the label at its measured size, then the text directly to its right, wrapped in
        /// the width left over from maxWidth. The row is as tall as the taller of the two, and the
        /// border spans maxWidth. For maxWidth 300 and a label 80 wide, the text wraps at 220.
        /// </summary>
        public static float PrintLabelAndText(float startX, float startY, PrintTextParameter label, PrintTextParameter text, float maxWidth, BorderTyp border, float minimumHeight = 0)
        {

            SizeF labelSize = TextSize(label.text, label.czcionka, new SizeF(label.width_pix, 0), label.format);
            SizeF textSize = TextSize(text.text, text.czcionka, new SizeF(maxWidth - labelSize.Width, 0), text.format);

            SizeF dimensions = new SizeF(maxWidth, labelSize.Height);
            if (dimensions.Height < textSize.Height)
            {
                dimensions.Height = textSize.Height;
            }

            RectangleF labelArea = new RectangleF(startX, startY, labelSize.Width, labelSize.Height);
            kartka.Graphics.DrawString(label.text, label.czcionka, new SolidBrush(label.kolor), labelArea, label.format);

            labelArea = new RectangleF(startX + labelSize.Width, startY, textSize.Width, textSize.Height);
            kartka.Graphics.DrawString(text.text, text.czcionka, new SolidBrush(text.kolor), labelArea, text.format);

            PrintBorder(new RectangleF(startX, startY, dimensions.Width, dimensions.Height), border);

            return startY + dimensions.Height;
        }

        /// <summary>
        /// Uses a white background, unlike PrintText's transparent default.
        /// </summary>
        public static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight = 0)
        {
            return PrintLabel(startX, startY, label, border, minimumHeight, Color.White);
        }

        /// <summary>
        /// The box is always label.width_pix wide, whatever the measured width. Only the height
        /// comes from measuring at that width, raised to minimumHeight. The background is filled
        /// before the text and the border drawn last.
        /// </summary>
        public static float PrintLabel(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor)
        {
            SizeF labelSize = new SizeF(TextSize(label.text, label.czcionka, new SizeF(label.width_pix, 0), label.format));
            labelSize.Width = label.width_pix;

            if (labelSize.Height < minimumHeight)
            {
                labelSize.Height = minimumHeight;
            }

            RectangleF labelArea = new RectangleF(startX, startY, labelSize.Width, labelSize.Height);
            kartka.Graphics.FillRectangle(new SolidBrush(backColor), labelArea);
            kartka.Graphics.DrawString(label.text, label.czcionka, new SolidBrush(label.kolor), labelArea, label.format);

            PrintBorder(new RectangleF(startX, startY, labelSize.Width, labelSize.Height), border);

            return startY + labelSize.Height;
        }

        /// <summary>
        /// Measures text with &lt;sub&gt;…&lt;/sub&gt; markup on one line, without drawing. The
        /// text is split into parts keyed 0 for normal and 1 for subscript. Each part is measured
        /// with the page Graphics, and the widths are summed. The height is that of the tallest
        /// part including any subscript drop.
        /// </summary>
        public static SizeF PrintTextWithFormatingCalculateSize(PrintTextParameter label)
        {
            //ustawienia obliczeniowe dla tekstu
            System.Drawing.StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.None;
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            string reszta = label.text;
            List<KeyValuePair<byte, string>> czescText = new List<KeyValuePair<byte, string>>();
            string dotada = "<sub>";
            int index;
            // Alternates between looking for the opening and the closing tag. "H<sub>2</sub>O"
            // becomes (0, "H"), (1, "2"), (0, "O"). When a tag ends the text, the remainder is
            // empty and the loop ends without adding an empty part.
            do
            {
                index = reszta.IndexOf(dotada);
                if (index > 0)
                {

                    if (dotada == "<sub>")
                    {
                        czescText.Add(new KeyValuePair<byte, string>(0, reszta.Substring(0, index)));
                        reszta = reszta.Substring(index + dotada.Length);
                        dotada = "</sub>";
                    }

                    else if (dotada == "</sub>")
                    {
                        czescText.Add(new KeyValuePair<byte, string>(1, reszta.Substring(0, index)));
                        reszta = reszta.Substring(index + dotada.Length);
                        dotada = "<sub>";
                    }
                }
                else
                {
                    czescText.Add(new KeyValuePair<byte, string>(0, reszta));
                    break;
                }

            } while (reszta.Length != 0);

            SizeF wymiar = new SizeF(0, 0);
            for (int x = 0; x < czescText.Count; x++)
            {
                Font czcionak = label.czcionka;
                float Height = 0;

                if (czescText[x].Key == 1)
                {
                    // A subscript part is lowered by a quarter of the base font's Height. It is
                    // measured in a font with the same name but Size minus 2, which the Font
                    // constructor takes in points.
                    Height = czcionak.Height * 0.25F;
                    czcionak = new Font(czcionak.Name, czcionak.Size - 2F);

                }

                SizeF curr = kartka.Graphics.MeasureString(czescText[x].Value, czcionak);

                if (wymiar.Height < (curr.Height + Height))
                    wymiar.Height = Height + curr.Height;

                wymiar.Width += curr.Width;
            }

            return wymiar;
        }

        /// <summary>
        /// Draws the same &lt;sub&gt; markup on one unwrapped line. The box size comes from
        /// PrintTextWithFormatingCalculateSize, widened to width_pix and raised to minimumHeight,
        /// and its background is filled first. The parts are then drawn left to right, with
        /// subscripts lowered and in the smaller font. It returns startY plus the box height.
        /// </summary>
        public static float PrintTextWithFormating(float startX, float startY, PrintTextParameter label, BorderTyp border, float minimumHeight, Color backColor)
        {
            string reszta = label.text;
            List<KeyValuePair<byte, string>> czescText = new List<KeyValuePair<byte, string>>();
            string dotada = "<sub>";
            int index = 0;
            // Repeats the split done by the size method, so both work from the same list of parts.
            do
            {
                index = reszta.IndexOf(dotada);
                if (index > 0)
                {

                    if (dotada == "<sub>")
                    {
                        czescText.Add(new KeyValuePair<byte, string>(0, reszta.Substring(0, index)));
                        reszta = reszta.Substring(index + dotada.Length);
                        dotada = "</sub>";
                    }

                    else if (dotada == "</sub>")
                    {
                        czescText.Add(new KeyValuePair<byte, string>(1, reszta.Substring(0, index)));
                        reszta = reszta.Substring(index + dotada.Length);
                        dotada = "<sub>";
                    }
                }
                else
                {
                    czescText.Add(new KeyValuePair<byte, string>(0, reszta));
                    break;
                }

            } while (reszta.Length != 0);

            // The size method parses label.text again by itself, so the box and the drawn parts
            // use the same split.
            SizeF wymiar = PrintTextWithFormatingCalculateSize(label);
            if (wymiar.Height < minimumHeight)
            {
                wymiar.Height = minimumHeight;
            }
            if (wymiar.Width < label.width_pix)
            {
                wymiar.Width = label.width_pix;
            }

            kartka.Graphics.FillRectangle(new SolidBrush(backColor), startX, startY, wymiar.Width, wymiar.Height);
            StringFormat novafrent = new StringFormat();
            novafrent.Trimming = StringTrimming.None;
            // NoWrap and NoClip keep each part on one line and let it draw past its point without
            // being cut.
            novafrent.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            SolidBrush pedz = new SolidBrush(label.kolor);
            float starthight = startX;
            float startlinia = startY;

            for (int x = 0; x < czescText.Count; x++)
            {
                Font czcionak = label.czcionka;
                float Height = 0;

                if (czescText[x].Key == 1)
                {
                    Height = czcionak.Height * 0.25F;
                    czcionak = new Font(czcionak.Name, czcionak.Size - 2F);

                }

                // Measured with the same no-wrap format used to draw it, so the advance matches
                // the drawn width.
                float lenght = kartka.Graphics.MeasureString(czescText[x].Value, czcionak, 0, novafrent).Width;
                kartka.Graphics.DrawString(czescText[x].Value, czcionak, pedz, new PointF(starthight, startlinia + Height), novafrent);
                // Each part starts one unit left of the previous part's measured end, pulling
                // adjacent parts together. If "H" measures 12 wide from startX 50, the next part
                // starts at 61.
                starthight = starthight + lenght - 1;

            }

            // Flushes pending drawing on the page Graphics before returning.
            kartka.Graphics.Flush();

            return startY + wymiar.Height;
        }

        /// <summary>
        /// Draws a check glyph and a text in one row maxWidth wide, with the glyph first when
        /// firstBox is true. The second element is either pushed to the row's right edge or placed
        /// right after the first with secendElementOffset. The row height is the largest of the
        /// glyph, the text and minimumHeight. The method sets the caller's format: LineAlignment
        /// Center, and Alignment Far or Near for the second element.
        /// </summary>
        public static float PrintCheckBox(float startX, float startY, PrintTextParameter text, bool BoxChecked, float maxWidth, BorderTyp border, float minimumHeight = 0, bool firstBox = true, bool secendElementToRight = false, float secendElementOffset = 0)
        {

            // A 0×0 layout box leaves the glyph unbounded. The text then wraps in what remains of
            // maxWidth after the glyph.
            SizeF checkBoxSize = TextSize(trueChar, text.czcionka, new SizeF(0, 0), text.format);
            SizeF textSize = TextSize(text.text, text.czcionka, new SizeF(maxWidth - checkBoxSize.Width, 0), text.format);

            SizeF dimensions = new SizeF(maxWidth, textSize.Height);
            if (dimensions.Height < checkBoxSize.Height)
            {
                dimensions.Height = checkBoxSize.Height;
            }

            if (minimumHeight > dimensions.Height)
            {
                dimensions.Height = minimumHeight;
            }

            // Both cells are given the full row height, so the Center line alignment centres each
            // of them vertically in the row.
            checkBoxSize.Height = textSize.Height = dimensions.Height;

            text.format.LineAlignment = StringAlignment.Center;

            RectangleF textArea = new RectangleF();

            for (int i = 1; i <= 2; i++)
            {
                string str;
                SizeF size;

                // On pass 1 the glyph is drawn when firstBox is true. On pass 2 it is drawn when
                // firstBox is false, so the text takes the other pass.
                if ((i == 1 && firstBox != false) || (i == 2 && firstBox == false))
                {
                    if (BoxChecked) str = trueChar;
                    else str = falseChar;

                    size = checkBoxSize;
                }
                else
                {
                    str = text.text;
                    size = textSize;
                }
                if (i == 1)
                {
                    // The first element keeps whatever Alignment the format already had. Only the
                    // second pass sets it.
                    textArea = new RectangleF(startX, startY, size.Width, size.Height);
                }
                else if (secendElementToRight)
                {
                    // Right-aligned in a cell ending at the row's right edge. With maxWidth 200
                    // and an element 60 wide, the cell starts at startX + 140.
                    textArea = new RectangleF(startX + maxWidth - size.Width, startY, size.Width, size.Height);
                    text.format.Alignment = StringAlignment.Far;
                }
                else
                {
                    // textArea still holds the first element's cell here, so its Right is where
                    // the second element begins, plus the offset.
                    textArea = new RectangleF(textArea.Right + secendElementOffset, startY, size.Width, size.Height);
                    text.format.Alignment = StringAlignment.Near;
                }
                kartka.Graphics.DrawString(str, text.czcionka, new SolidBrush(text.kolor), textArea, text.format);
            }

            PrintBorder(new RectangleF(startX, startY, dimensions.Width, dimensions.Height), border);

            return startY + dimensions.Height;
        }

        /// <summary>
        /// Turns a byte[] cell into an Image for PrintRows. If the bytes are not a readable image,
        /// the Bitmap constructor throws, and the exception reaches the caller after the stream is
        /// closed.
        /// </summary>
        private static Image byteArrayToImage(byte[] byteArray)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            Image returnImage = null;
            try
            {
            // The image is loaded from the stream and copied into a new bitmap, so the stream can
            // be closed after the bitmap is created.
            ms.Write(byteArray, 0, byteArray.Length);
            using (Bitmap tmp = new Bitmap(ms))
                returnImage = new Bitmap(tmp);
            }
            finally
            {
                ms.Close();
            }
            return returnImage;
        }

        /// <summary>
        /// Draws the table header across Width. The height is that of the tallest visible header
        /// text, measured at ConvertToPixelX of the column's scaled width. The band is filled and
        /// framed, then each visible column's header is drawn with a divider at its right. It
        /// returns the header's height, not a Y position, so the caller adds it.
        /// </summary>
        private static float PrintStaticHeader(List<DataGridViewColumn> listaKolumn, float przelicznik, float XPosition, float YPosition, float Width)
        {
            float Height = 0;
            //1 najpierw oblicz wysokosc.
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    float currentHeight = kartka.Graphics.MeasureString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, BraroRaTools.ConvertToPixelX(listaKolumn[i].MinimumWidth * przelicznik), staticTableStyle.tableHeaderFormat).Height;
                    if (currentHeight > Height)
                    {
                        Height = currentHeight;
                    }
                }
            }
            //2 narysuj ramkę i wyśrodkowane nagłówki
            kartka.Graphics.FillRectangle(new SolidBrush(staticTableStyle.tableHeaderBackground), XPosition, YPosition, Width, Height);
            // A 1-wide pen in the header border colour, used for the outer frame. The dividers use
            // their own pen in the same colour.
            Pen pioro = new Pen(staticTableStyle.tableHederBorderColor);
            pioro.Width = 1;
            kartka.Graphics.DrawRectangle(pioro, XPosition, YPosition, Width, Height);
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].Visible)
                {
                    float kolumnaSzerokoscWPiskach = listaKolumn[i].MinimumWidth * przelicznik;
                    RectangleF labelArea = new RectangleF(XPosition, YPosition, kolumnaSzerokoscWPiskach, Height);
                    // Under Mono the printer's page (drawn in points, BraroRaPrintDocument) gets its text from
                    // libgdiplus, which centres a text by its ink but places its layout's top there: ink above
                    // that top (the accent of "Nr uprawnień") stood in the cell's top border. The text is moved
                    // down by that overhang, the height measured beyond the layout's own (FitBlackBox).
                    if (Type.GetType("Mono.Runtime") != null && kartka.Graphics.PageUnit == GraphicsUnit.Point)
                    {
                        StringFormat bezTuszu = new StringFormat(staticTableStyle.tableHeaderFormat);
                        bezTuszu.FormatFlags |= StringFormatFlags.FitBlackBox;
                        labelArea.Y += kartka.Graphics.MeasureString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, new SizeF(labelArea.Width, 0), staticTableStyle.tableHeaderFormat).Height
                            - kartka.Graphics.MeasureString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, new SizeF(labelArea.Width, 0), bezTuszu).Height;
                    }
                    // Headers use the style's tableHeaderFormat, so their alignment inside each
                    // cell comes from the style, not from the column.
                    kartka.Graphics.DrawString(listaKolumn[i].HeaderText, staticTableStyle.tableHeaderFont, new SolidBrush(staticTableStyle.tableHeaderFontColor),
                        labelArea, staticTableStyle.tableHeaderFormat);
                    XPosition += kolumnaSzerokoscWPiskach;
                    kartka.Graphics.DrawLine(new Pen(staticTableStyle.tableHederBorderColor), XPosition, YPosition, XPosition, YPosition + Height);
                }
            }
            return Height;
        }

         /// <summary>
         /// Maps a column's DataPropertyName to texts indexed by the integer stored in its cells.
         /// It is set only while PrintStaticTable2 runs and is null otherwise.
         /// </summary>
         private static Dictionary<string, string[]> podpowiedziDataGridComboBox;

        /// <summary>
        /// Only integer text is looked up. Anything that does not parse as an int prints as an
        /// empty string.
        /// </summary>
        private static string GetDataGridViewComboBoxValue(string column, string value)
        {
            int index;
            if (int.TryParse(value, out index))
                return GetDataGridViewComboBoxValue(column, index);
            else
                return "";
        }
        /// <summary>
        /// Zwraca podpowiedz dla danej kolumny oraz wartosci
        /// </summary>
        /// <param name="column">nazwa kolumny</param>
        /// <param name="value">wartosc klucza</param>
        /// <returns>podpowiedz</returns>
        private static string GetDataGridViewComboBoxValue(string  column, int value)
        {
            // Returns "" when there is no dictionary, when the column is not in it, or when the
            // index is outside its array. With {"Status": ["Open", "Closed"]}, 1 gives "Closed"
            // and 2 gives "".
            if (podpowiedziDataGridComboBox != null)
            {
                if (podpowiedziDataGridComboBox.ContainsKey(column))
                {
                    if (value >= 0 && value < podpowiedziDataGridComboBox[column].Length)
                        return podpowiedziDataGridComboBox[column][value];
                    else
                        return "";
                }
                else
                    return "";
            }
            return "";
        }

        /// <summary>
        /// Draws from the first row. The last row drawn is discarded.
        /// </summary>
        private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight)
        {
            int lastRow;
            return PrintRows(listaKolumn, tabela, przelicznik, XPosition, YPosition, Width, minimumRowHeight, -1, out lastRow);
        }
        /// <summary>
        /// Draws rows from startRow until one would cross obszarZadruku.Bottom. Each row takes two
        /// passes: first each visible cell's value is resolved and its height measured, then the
        /// row is filled, ruled and its cells drawn. Vertical column lines are drawn once at the
        /// end over all the rows drawn. It returns the Y below the last row.
        /// </summary>
        private static float PrintRows(List<DataGridViewColumn> listaKolumn, DataTable tabela, float przelicznik, float XPosition, float YPosition, float Width, float minimumRowHeight, int startRow, out int lastRow)
        {
            float kolumnaStartFrom = 0;
            // The offset from YPosition to the top of the next row. It starts at 1, so the first
            // row sits one unit below the header, and each drawn row's height is added to it.
            float pionowaSzerokoscLinii = 1;
            Pen pioro = new Pen(staticTableStyle.tableBorderColor);
            pioro.Width = 1;

            if (startRow < 0) startRow = 0;
            // lastRow stays one before startRow when no row fits, so the caller starts the next
            // page at the same row.
            lastRow = startRow - 1;

            for (int tableRow = startRow; tableRow < tabela.Rows.Count; tableRow++)
            {
                kolumnaStartFrom = 0;
                float rowHeight = 0;
                // Holds one entry per column, null for hidden ones, so the drawing pass can index
                // it with the same column index.
                List<object> DataForEachColumn = new List<object>(); // w pamięci robocze do zapamiętania czy komóka w wierszu jest tekstem czy jest zdjęciem

                for (int nULL = 0; nULL < listaKolumn.Count; nULL++) //wpierw sprawdzam jaka bedzie wysokościa wiersza, najdłuzsza komóka będzie rozciągać wysokość na pozostałe elementy
                {
                    if (!listaKolumn[nULL].Visible)
                    {
                        DataForEachColumn.Add(null);
                        continue;
                    }
                    
                    object dana = "";

                    // Without a hint dictionary, the raw cell text is looked up by primary key in
                    // the column's DataSource table and replaced with that row's "Value". With no
                    // primary key the raw text stays, a missing row gives "", and a null
                    // DataSource gives "". With a dictionary, the text is used as an array index
                    // instead.
                    if (listaKolumn[nULL] is DataGridViewComboBoxColumn)
                    {
                        if (podpowiedziDataGridComboBox == null)
                        {
                            dana = tabela.Rows[tableRow][listaKolumn[nULL].DataPropertyName].ToString();

                            if (((DataGridViewComboBoxColumn)listaKolumn[nULL]).DataSource != null)
                            {
                                if (((DataTable)((DataGridViewComboBoxColumn)listaKolumn[nULL]).DataSource).PrimaryKey.Length > 0)
                                {
                                    DataRow row = ((DataTable)((DataGridViewComboBoxColumn)listaKolumn[nULL]).DataSource).Rows.Find(dana);
                                    if (row != null)
                                        dana = row["Value"];
                                    else
                                        dana = "";
                                }
                            }
                            else
                                dana = "";
                        }
                        else
                        {
                            dana = GetDataGridViewComboBoxValue(listaKolumn[nULL].DataPropertyName, tabela.Rows[tableRow][listaKolumn[nULL].DataPropertyName].ToString());
                        }
                    }
                    else if (listaKolumn[nULL] is DataGridViewImageColumn)
                    {
                        // Only a byte[] cell becomes an image. Anything else in an image column
                        // stays "" and prints as empty text.
                        if (tabela.Rows[tableRow][listaKolumn[nULL].DataPropertyName] is byte[])
                        {
                            dana = byteArrayToImage((byte[])tabela.Rows[tableRow][listaKolumn[nULL].DataPropertyName]);
                        }
                    }
                    else
                    {
                        // Falls back to the column's Name when it has no DataPropertyName. The
                        // columns built by the DataTable-only PrintStaticTableMultiPage rely on
                        // this, since they set only Name.
                        string dataname = listaKolumn[nULL].DataPropertyName;
                        if (String.IsNullOrEmpty(dataname))
                        {
                            dataname = listaKolumn[nULL].Name;
                        }
                        dana = tabela.Rows[tableRow][dataname].ToString();
                    }
                    DataForEachColumn.Add(dana);

                    float kolumnaSzerokoscWPiskach = 0;

                    if (dana is string)
                    {
                        // Despite the variable's name, this holds the cell's height: the text
                        // wrapped at the column's scaled width, rounded to an int.
                        kolumnaSzerokoscWPiskach = kartka.Graphics.MeasureString(dana.ToString(), staticTableStyle.tableFont, Convert.ToInt32(listaKolumn[nULL].MinimumWidth * przelicznik)).Height;
                    }
                    else if (dana is Image)
                    {
                        // An image cell asks for a fixed height of 30, converted by
                        // ConvertToPixelYf. The image is later scaled to fit the row.
                        kolumnaSzerokoscWPiskach = BraroRaTools.ConvertToPixelYf(30);
                    }

                    if (kolumnaSzerokoscWPiskach > rowHeight)
                    {
                        rowHeight = kolumnaSzerokoscWPiskach;
                    }
                }
                if (rowHeight < minimumRowHeight) rowHeight = minimumRowHeight;
                // Stops before drawing a row that would end below the area's Bottom. For example,
                // with YPosition 900, an offset of 61, a row height of 45 and Bottom 1000, 1006
                // exceeds 1000. lastRow keeps the previous row, so the next page starts at this
                // one.
                if (YPosition + pionowaSzerokoscLinii + rowHeight > obszarZadruku.Bottom)
                {
                    //koń sięe strony. przerywam pętle wydruku na kolejnej stronie będzie dalszy ciąg
                    break;
                }

                //drukuj tło komórek tekstu
                kartka.Graphics.FillRectangle(new SolidBrush(staticTableStyle.tableBackground), XPosition, YPosition + pionowaSzerokoscLinii, Width, rowHeight);

                //drukuj dolna obwodke w wierszu, górna jest górna obwódka pierwszego,
                //prawe i lewe są lewą i prawa obwódką której nie potrzeba drukować jako odzielnej linii
                kartka.Graphics.DrawLine(pioro, XPosition, YPosition + pionowaSzerokoscLinii + rowHeight, XPosition + Width, YPosition + pionowaSzerokoscLinii + rowHeight);

                //teraz ponowna petla drukujaca podaną zawartość, znając już wysokość wiersza
                StringFormat frm = new StringFormat();
                frm.Alignment = StringAlignment.Near;
                // Each cell's text is centred vertically in the row. The horizontal alignment is
                // taken from the column's DefaultCellStyle on each column.
                frm.LineAlignment = StringAlignment.Center;
                for (int kolumna = 0; kolumna < listaKolumn.Count; kolumna++)
                {
                    if (listaKolumn[kolumna].Visible)
                    {
                        frm.Alignment = BraroRaTools.ConvertAlignment(listaKolumn[kolumna].DefaultCellStyle.Alignment);

                        float kolumnaSzerokoscWPiskach = listaKolumn[kolumna].MinimumWidth * przelicznik;
                        RectangleF labelArea = new RectangleF(XPosition + kolumnaStartFrom, YPosition + pionowaSzerokoscLinii, kolumnaSzerokoscWPiskach, rowHeight);


                        //tu analiza czy w danej komórce jest string czy obrazek
                        if (DataForEachColumn[kolumna] is string)
                        {
                            string dana = DataForEachColumn[kolumna].ToString();
                            kartka.Graphics.DrawString(dana, staticTableStyle.tableFont, new SolidBrush(staticTableStyle.tableFontColor),
                                labelArea, frm);
                        }
                        else if (DataForEachColumn[kolumna] is Image)
                        {
                            // The image is scaled to fit the cell while keeping its proportions,
                            // and centred.
                            BraroRa.Wydruki.PrintInstruction.PrintProporionalImage(kartka.Graphics, DataForEachColumn[kolumna] as Image, labelArea);

                        }
                        else
                        {
                            // A value that is neither a string nor an Image is not drawn, and the
                            // cell stays empty.
                            string blad = DataForEachColumn[kolumna].GetType().ToString();

                        }

                        kolumnaStartFrom += kolumnaSzerokoscWPiskach;
                    }
                }

                pionowaSzerokoscLinii += rowHeight;
                lastRow = tableRow;
            }
            //co na końcu każdego wiersza renderowana jest linia pionowa, tutaj trzeba ja dorysować po zakończeniu pętli
            kolumnaStartFrom = 0;
            // One vertical line at the left of each visible column, spanning from YPosition to the
            // bottom of the last row drawn. A final line follows at the right end.
            for (int kolumna = 0; kolumna < listaKolumn.Count; kolumna++)
            {
                if (listaKolumn[kolumna].Visible)
                {
                    kartka.Graphics.DrawLine(pioro, XPosition + kolumnaStartFrom, YPosition, XPosition + kolumnaStartFrom, YPosition + pionowaSzerokoscLinii);
                    kolumnaStartFrom += (listaKolumn[kolumna].MinimumWidth * przelicznik);
                }
            }
            kartka.Graphics.DrawLine(pioro, XPosition + kolumnaStartFrom, YPosition, XPosition + kolumnaStartFrom, YPosition + pionowaSzerokoscLinii);

            return YPosition + pionowaSzerokoscLinii;
        }

        /// <summary>
        /// Forwards without a hint dictionary, so combo-box columns resolve through their
        /// DataSource.
        /// </summary>
        public static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable tabela, string sekcjaPodpowiedzi, float startX, float startY, float Width)
        {
            return PrintStaticTable2(columnsList, tabela, null, startX, startY, Width);
        }
        public static float PrintStaticTable(List<DataGridViewColumn> columnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight)
        {
            return PrintStaticTable2(columnsList, dataTable, null, startX, startY, Width, minimumRowHeight);
        }
        /// <summary>
        /// Builds a plain column for every DataColumn, with Name and HeaderText set to the column
        /// name. All of them share the same default MinimumWidth, so they split Width equally. Rows
        /// are read by Name through the fallback in PrintRows.
        /// </summary>
        public static float PrintStaticTableMultiPage(DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow)
        {
            List<DataGridViewColumn> columnsList = new List<DataGridViewColumn>();
            foreach (DataColumn kolumna in dataTable.Columns)
            {
                DataGridViewColumn columna = new DataGridViewColumn();
                columna.Name = kolumna.ColumnName;
                columna.HeaderText = kolumna.ColumnName;
                columnsList.Add(columna);
            }
            return PrintStaticTableMultiPage(columnsList, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow);
        }
        /// <summary>
        /// Forwards with a null hint dictionary and the given start row, returning the last row
        /// drawn.
        /// </summary>
        public static float PrintStaticTableMultiPage(List<DataGridViewColumn> ColumnsList, DataTable dataTable, string sekcjaPodpowiedzi, float startX, float startY, float Width, float minimumRowHeight, int startWithRow, out int lastRow)
        {
            return PrintStaticTable2(ColumnsList, dataTable, null, startX, startY, Width, minimumRowHeight, startWithRow, out lastRow);
        }

        /// <summary>
        /// Draws with no minimum row height, starting at the first row.
        /// </summary>
        public static float PrintStaticTable2(List<DataGridViewColumn> columnsList, DataTable dataTable, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width)
        {
            return PrintStaticTable2(columnsList, dataTable, podpowiedziDoComboBox, startX, startY, Width, 0);
        }

        /// <summary>
        /// A start row of −1 is raised to 0 in PrintRows, so drawing begins at the first row.
        /// </summary>
        public static float PrintStaticTable2(List<DataGridViewColumn> listaKolumn, DataTable tabela, Dictionary<string, string[]> podpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight)
        {
            int lastRow;
            return PrintStaticTable2(listaKolumn, tabela, podpowiedziDoComboBox, startX, startY, Width, minimumRowHeight, -1, out lastRow);
        }

        /// <summary>
        /// The scale factor is Width divided by the sum of the visible columns' MinimumWidth. With
        /// widths 100, 50 and 50 and a Width of 600, the factor is 3, giving columns 300, 150 and
        /// 150. The header is drawn on every call, so each page of a multi-page table repeats it.
        /// It returns the Y below the last row drawn.
        /// </summary>
        public static float PrintStaticTable2(List<DataGridViewColumn> ColumnsList, DataTable dataTable, Dictionary<string, string[]> PodpowiedziDoComboBox, float startX, float startY, float Width, float minimumRowHeight, int startRow, out int lastRow)
        {
            // The hint dictionary is kept in a static field for PrintRows to read, and is cleared
            // and released after the table is drawn. A copy is kept, so Clear() leaves the
            // caller's own dictionary intact for a second table.
            podpowiedziDataGridComboBox = PodpowiedziDoComboBox == null ? null : new Dictionary<string, string[]>(PodpowiedziDoComboBox);

            // pamietaj szerokość kolumn wyrażona w pikselach i przetwórz ja pod obszar zadruku
            float SzerokoscCalkowitaSkalibrowana = 0;
            float heightStart = startY;

            float lewa_strona = startX;

            for (int i = 0; i < ColumnsList.Count; i++)
            {
                if (ColumnsList[i].Visible)
                    SzerokoscCalkowitaSkalibrowana += ColumnsList[i].MinimumWidth;
            }
            float przelicznik = Width / SzerokoscCalkowitaSkalibrowana;


            //1 najpierw wydrukuj nagłówek tabeli

            heightStart += PrintStaticHeader(ColumnsList, przelicznik, lewa_strona, heightStart, Width);


            // PrintRows returns an absolute Y, so it replaces heightStart rather than adding to
            // it.
            heightStart = PrintRows(ColumnsList, dataTable, przelicznik, lewa_strona, heightStart, Width, minimumRowHeight, startRow, out lastRow);

            //sprawdź czy podpowiedzi dla comboboxow zostały wyczyszczone
            //jesli nie zrob to
            if (podpowiedziDataGridComboBox != null)
            {
                // Clears and drops the copy, so a later table without hints resolves combo-box
                // columns through their DataSource again.
                podpowiedziDataGridComboBox.Clear();
                podpowiedziDataGridComboBox = null;
            }


            return heightStart;
        }


        // wiersz - tu metoda juz zmienia istniejacą formatkę (width_pix)
        //percentWidthColumn - procentowa szerokość każdej kolumny względem podanej szerokości
        private static float PrintGridRow(List<int> percentWidthColumn, PrintTextParameter[] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width)
        {
            // najpierw znajdz najwyższy element z danego wiersza a nastepnie wszystkie inne ustaw obok
            float hight = 0;
            // A column's width is width × percent / 100 rounded to an int. For example, 30% of 500
            // is 150. The row takes the tallest text measured at those widths, and null cells are
            // not measured.
            for (int i = 0; i < dane.Length; i++)
            {
                if (dane[i] != null)
                {
                    float height_curr = kartka.Graphics.MeasureString(dane[i].text, dane[i].czcionka, Convert.ToInt32(width * percentWidthColumn[i] / 100), dane[i].format).Height;
                    if (height_curr > hight) hight = height_curr;
                }
            }

            // po wyszukaniu najwyzszego elementu kolejno wydrukuj wszystkie wraziemu, dostosuj do wysokosc

            float currentXPosition = XPosition;
            // Each cell is drawn at the row's full height with PrintTextInBox and no padding, or
            // 10 for Telbetor3D. No frame is drawn. X advances for null cells too, so they leave a
            // gap. percentWidthColumn needs at least as many entries as the row has cells.
            for (int i = 0; i < dane.Length; i++)
            {
                if (dane[i] != null)
                {
                    dane[i].width_pix = Convert.ToInt32(width * percentWidthColumn[i] / 100);
                    RectangleF col = new RectangleF(currentXPosition, YPosition, Convert.ToInt32(width * percentWidthColumn[i] / 100), hight);
                    PrintTextInBox(col, dane[i], stylRamki, 0);
                }
                currentXPosition += Convert.ToInt32(width * percentWidthColumn[i] / 100);
            }
            return YPosition + hight;
        }

        /// <summary>
        /// Draws the rows one below another, each starting at the previous row's bottom, and
        /// returns the Y under the last row.
        /// </summary>
        public static float PrintGridText(List<int> percentWidthColumn, PrintTextParameter[][] dane, BorderTyp stylRamki, float XPosition, float YPosition, float width)
        {
            float hight = YPosition;
            for (int i = 0; i < dane.Length; i++)
            {
                hight = PrintGridRow(percentWidthColumn, dane[i], stylRamki, XPosition, hight, width);
            }
            return hight;
        }

        /// <summary>
        /// Scales the image by the smaller of the two width and height ratios so it fits the area
        /// without distortion, then centres it along the other axis. For an area of 200×100 and an
        /// image of 400×100, the ratios are 0.5 and 1. The image is drawn 200×50 and moved down by
        /// 25. It draws on the Graphics passed in, not on kartka.
        /// </summary>
        public static void PrintProporionalImage(Graphics gg, Image obrazek, RectangleF obszar)
        {
            if (obrazek == null)
            {
                // With no image, a blank bitmap the size of the area (rounded) is drawn instead,
                // so the layout steps still run.
                obrazek = new Bitmap(Convert.ToInt32(obszar.Width), Convert.ToInt32(obszar.Height));
            }

            float towKursX = obszar.Width / obrazek.Width;
            float towKursY = obszar.Height / obrazek.Height;

            float wybranyTowKurs;
            if (towKursX < towKursY) wybranyTowKurs = towKursX;
            else wybranyTowKurs = towKursY;


            RectangleF rect = obszar;
            rect.Width = obrazek.Width * wybranyTowKurs;
            rect.Height = obrazek.Height * wybranyTowKurs;
            if (rect.Width != obszar.Width)
            {
                rect.X = rect.X + (obszar.Width - rect.Width) / 2;
            }
            if (rect.Height != obszar.Height)
            {
                rect.Y = rect.Y + ((obszar.Height - rect.Height) / 2);
            }

            // When the colour scheme in the static parametry is set to black and white, a
            // grayscale copy made by BraroRaTools is drawn instead of the original.
            if (parametry.schematKolorow.BlacAndWhiteMode) obrazek = BraroRaTools.MakeColorImageToGrayscale(obrazek);
            gg.DrawImage(obrazek, rect);
        }
    }
}
