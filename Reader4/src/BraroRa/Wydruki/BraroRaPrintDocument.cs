/*
 * Drives paged printing and print preview for documents whose content subclasses draw in
 * PrintCurrentElement. Shared state lives in the static PrintInstruction: the current page
 * arguments, the page number and the parameters. OnBeginPrint resets the counters. The framework
 * then calls OnQueryPageSettings and OnPrintPage for each page, and OnEndPrint records the total.
 * For a real print of a page range, pages before FromPage are drawn onto an off-screen bitmap so
 * the element index still advances, and printing stops after ToPage.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BraroRa.Wydruki
{
    public class BraroRaPrintDocument : PrintDocument
    {
        protected ParametryDrukuClass parametry;

        internal Point multiPageView => parametry.multiPageView;

        /// <summary>
        /// Static, so every instance shares it: set to pageCount when a run ends, and reset to 0
        /// only when a preview begins.
        /// </summary>
        internal static int lastPage;

        /// <summary>
        /// Counts every page drawn in this run, including pages rendered off-screen for a skipped
        /// range.
        /// </summary>
        protected int pageCount;

        internal int PageCount => pageCount;

        public BraroRaPrintDocument(ParametryDrukuClass _parametry)
        {
            parametry = _parametry;
            DefaultPageSettings = parametry.ustawieniaStrony;
            DocumentName = Application.ProductName;
            PrinterSettings = parametry.ustawieniaDrukarki;
        }

        public bool isPreview = true;

        protected int previusIndexElement = -1;

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            pageCount = 0;
            parametry.currentElementIndex = 0;
            isPreview = (e.PrintAction == PrintAction.PrintToPreview);
            if (isPreview)
            {
                lastPage = 0;
            }
            // PrintInstruction is static, so its page number and parameters must be set here
            // before any page handler reads them.
            PrintInstruction.pageNumber = 0;
            PrintInstruction.parametry = parametry;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            pageCount++;
            // Under Mono the standard controller hands every page the one PostScript graphics of
            // libgdiplus, which places text in points but lines in hundredths of an inch: drawn in
            // points, scaled to hundredths, the page is laid out as the preview's.
            if (Type.GetType("Mono.Runtime") != null && PrintController is StandardPrintController)
            {
                e.Graphics.ResetTransform();
                e.Graphics.PageUnit = GraphicsUnit.Point;
                e.Graphics.ScaleTransform(0.72f, 0.72f);
            }
            PrintInstruction.kartka = e;
            PrintInstruction.pageNumber = pageCount;

            PrintCurrentElement(e);
            PrintDemo();

            // Any HasMorePages set inside PrintCurrentElement is replaced here by HasMoreElements.
            e.HasMorePages = PrintInstruction.parametry.HasMoreElements();

            // Example: with ToPage 3, after page 3 the test 3 + 1 > 3 ends the job even if
            // elements remain. Previews ignore the range.
            if ((!isPreview) && (PrintInstruction.parametry.ustawieniaDrukarki.PrintRange == PrintRange.SomePages) &&
                (PrintInstruction.pageNumber + 1 > PrintInstruction.parametry.ustawieniaDrukarki.ToPage))
            {
                e.HasMorePages = false;
            }
        }

        protected override void OnEndPrint(PrintEventArgs e)
        {
            base.OnEndPrint(e);

            isPreview = false;
            lastPage = pageCount;
        }

        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            // Example with FromPage 3: before page 1, 0 + 1 < 3 renders page 1 off-screen and
            // pageCount becomes 1. Page 2 follows the same way, then 2 + 1 < 3 fails, and
            // OnPrintPage prints page 3 as the first sheet.
            do
            {

                PrintCurrentElementPageSize(e);

                if ((!isPreview) &&
                    (PrintInstruction.parametry.ustawieniaDrukarki.PrintRange == PrintRange.SomePages) &&
                    (PrintInstruction.pageNumber + 1 < PrintInstruction.parametry.ustawieniaDrukarki.FromPage))
                {
                    // PaperSize is in hundredths of an inch, and at 100 dpi one pixel matches one
                    // such unit.
                    Bitmap image = new Bitmap(e.PageSettings.PaperSize.Width, e.PageSettings.PaperSize.Height);
                    Bitmap temp = new Bitmap(image);
                    temp.SetResolution(100, 100);
                    Graphics graphics = Graphics.FromImage(temp);
                    graphics.FillRectangle(new SolidBrush(Color.White), graphics.ClipBounds);
                    Rectangle marginBounds = new Rectangle(e.PageSettings.Margins.Left, 
                        e.PageSettings.Margins.Top, 
                        image.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right, 
                        image.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);
                    Rectangle pageBounds = new Rectangle(0, 0, image.Width, image.Height);
                    PrintInstruction.kartka = new PrintPageEventArgs(graphics, marginBounds, pageBounds, e.PageSettings);
                    pageCount++;
                    PrintInstruction.pageNumber = pageCount;
                    PrintCurrentElement(PrintInstruction.kartka);
                    PrintDemo();

                    PrintInstruction.kartka.HasMorePages = PrintInstruction.parametry.HasMoreElements();

                }
                else
                {
                    return;
                }
            } while ((!isPreview) && (pageCount + 1 < PrintInstruction.parametry.ustawieniaDrukarki.FromPage));
            PrintCurrentElementPageSize(e);
        }

        protected virtual void PrintCurrentElement(PrintPageEventArgs e)
        {
        }

        protected virtual void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
        }

        internal void PrintDemo()
        {
            if (Registration.IsDemo)
            {
                PrintInstruction.kartka.Graphics.TranslateTransform(PrintInstruction.kartka.PageBounds.Left, PrintInstruction.kartka.PageBounds.Bottom);
                // The origin moves to the page's bottom-left corner and the text turns by
                // atan2(-height, width) in degrees, so it runs up the diagonal; e.g. 827 × 1169
                // gives about -54.7, rounded to -55.
                PrintInstruction.kartka.Graphics.RotateTransform(Convert.ToInt32(Math.Atan2(-PrintInstruction.kartka.PageBounds.Height, PrintInstruction.kartka.PageBounds.Width) * 180 / Math.PI));
                PrintInstruction.kartka.Graphics.DrawString(Registration.UserName, new Font("Arial", 200, FontStyle.Bold), new SolidBrush(Color.FromArgb(100, Color.Black)), new Point(200, -100));
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

    }
}
