/*
 * Prints a rich-text legal document across as many pages as it needs, picking up each page where
 * the previous one stopped. The static fields hold the loaded imager, the path of the extracted
 * file and the next character to print, and PrintPage and PrintPageAboveLegend share them. Once
 * all text has been drawn, the extracted file is deleted and the imager dropped, so the next print
 * extracts and loads the document again.
 */
using System;
using BraroRa.Wydruki;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using BraroRa;

namespace Fennevia.Wydruk
{
    class PrintAktyPrawne
    {
        /// <summary>
        /// Index of the next character to print; it is carried from one page to the next and reset
        /// to 0 whenever the document is loaded.
        /// </summary>
        static int lastChar = 0;
        static RichTextImager rtf = null;
        static String rtfFilrPath = null;

        static public void PrintPage(out bool end)
        {
            Foton2ParametryDrukuClass.PrintHeader();

            // Loading happens only on the first page; continuation pages reuse the same imager and
            // position.
            if (rtf is null)
            {
                rtfFilrPath = Program.protokol.Zasoby.AktyPrawneExtract();

                rtf = new RichTextImager();
                lastChar = 0;
                rtf.LoadFile(rtfFilrPath);
                rtf.WordWrap = true;
                rtf.Margin = new Padding(0);
            }

            // The area is the printable area inset by 5 pixels on each side; for example X=50,
            // Y=60, W=700, H=1000 gives a 690 by 990 rectangle at (55, 65).
            Rectangle printRect = new Rectangle(Convert.ToInt32(PrintInstruction.obszarZadruku.X + 5), Convert.ToInt32(PrintInstruction.obszarZadruku.Y + 5),
                                                Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 10), Convert.ToInt32(PrintInstruction.obszarZadruku.Height - 10));

            // The returned index is stored and used as the start of the next page, and it is
            // compared with TextLength to detect the end.
            lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, printRect, lastChar, rtf.TextLength);

            end = lastChar >= rtf.TextLength;
            if (end)
            {
                // The extracted file is deleted and the imager cleared only after the last page,
                // so an interrupted print keeps both for the next call.
                System.IO.File.Delete(rtfFilrPath);
                rtf = null;
            }
        }

        static public void PrintPageAboveLegend(out bool end, int x, int y)
        {

            if (rtf is null)
            {
                rtfFilrPath = Program.protokol.Zasoby.AktyPrawneExtract();

                rtf = new RichTextImager();
                lastChar = 0;
                rtf.LoadFile(rtfFilrPath);
                rtf.WordWrap = true;
                rtf.Margin = new Padding(0);
            }

            // Drawing starts at the given point, with the width reduced by 20 and the height set
            // to the printable height minus y; for example y=300 and H=1000 give a height of 700.
            Rectangle printRect = new Rectangle(Convert.ToInt32(x + 5), Convert.ToInt32(y + 5),
                                                Convert.ToInt32(PrintInstruction.obszarZadruku.Width - 20), Convert.ToInt32(PrintInstruction.obszarZadruku.Height - y));

            lastChar = rtf.Print(false, PrintInstruction.kartka.Graphics, printRect, lastChar, rtf.TextLength);

            end = lastChar >= rtf.TextLength;
            if (end)
            {
                System.IO.File.Delete(rtfFilrPath);
                rtf = null;
            }
        }
    }
}
