/*
 * Drives printing and preview of a document made of elements, on top of PrintDocument; a subclass
 * overrides PrintCurrentElement and PrintCurrentElementPageSize to size and draw each page.
 * OnBeginPrint resets the counters and puts the parameters into the static PrintInstruction
 * fields, which OnPrintPage and OnQueryPageSettings read and update on every page. Pages keep
 * coming while the parameters report more elements. For real printing of a page range, pages
 * before FromPage are drawn onto a discarded bitmap and printing stops after ToPage. PrintDemo
 * draws a rotated user name over the page when Registration.IsDemo is set.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace BraroRa.Wydruki
{
    public class BraroRaPrintDocument : PrintDocument
    {
        /// <summary>
        /// Obiekt przetrzymuje parametry druku, takie jak ustawienia drukarki i strony oraz kolory.
        /// </summary>
        protected ParametryDrukuClass parametry;
        /// <summary>
        /// Read live from the parameters object, so it follows later changes to
        /// parametry.multiPageView.
        /// </summary>
        public Point multiPageView {get{return parametry.multiPageView;}}
        /// <summary>
        /// Static, so it is shared by all instances: cleared when a preview starts and set to the
        /// final page count in OnEndPrint.
        /// </summary>
        public static int lastPage=0;
        protected int pageCount;
        //numer aktualnej strony drukowanej
        public int PageCount
        {
            get { return pageCount; }
        }
        /// <summary>
        /// Stays true until OnBeginPrint reads the real print action; OnEndPrint sets it back to
        /// false.
        /// </summary>
        public bool isPreview = true;
        //konstruktor dokumentu
        public BraroRaPrintDocument(ParametryDrukuClass _parametry)
        {
            // The document takes its default page settings and its printer settings from the
            // parameters object, and its name from the application's product name.
            parametry = _parametry;
            this.DefaultPageSettings = parametry.ustawieniaStrony;
            DocumentName = System.Windows.Forms.Application.ProductName;
            PrinterSettings = parametry.ustawieniaDrukarki;
        }
        /// <summary>
        /// Funkcja wykonywana jest na poczatku drukowania , przywraca liczniki na stan wyjsicowy
        /// </summary>
        /// <param name="e"></param>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            //wyzeruj wszystkie liczniki elementow na chwile poprzedzajaca oblicznie wysokosci wydruku
            //poniewaz wszystkie dane beda wczytane  ponownie podczas drukowania dokumentu , a JUZ wczesniej
            //zostaly przerobione zatem koniecznie nalezy je wyzerowac na chwile obecna

                pageCount = 0;
                parametry.currentElementIndex = 0;
    
            // Only PrintToPreview counts as preview; the page-range checks in OnPrintPage and
            // OnQueryPageSettings run only when this is false.
            isPreview = e.PrintAction == PrintAction.PrintToPreview;
            if (isPreview)
            {
                lastPage = 0;
            }
            PrintInstruction.pageNumber = 0;
            // Must be set here, because OnPrintPage, OnQueryPageSettings and PrintDemo reach the
            // parameters only through PrintInstruction.
            PrintInstruction.parametry = parametry;
        }
        /// <summary>
        /// Funkja w pelni kontroluje proces drukwania , tworzy drukowanie kolejnych stron
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Page numbers start at 1. The range skipping in OnQueryPageSettings may already have
            // advanced this count before the first page that is really printed.
            pageCount++;
            // wstaw parametry drukowania
            PrintInstruction.kartka = e;
            PrintInstruction.pageNumber = pageCount;

            PrintCurrentElement(e);
            // Called after the element is drawn, so the overlay sits on top of it.
            PrintDemo();
            e.HasMorePages = PrintInstruction.parametry.HasMoreElements();
            // Stops after the last page of a SomePages range. With ToPage 5, after page 5 the test
            // 6 > 5 ends the job even if elements remain.
            if (!isPreview && PrintInstruction.parametry.ustawieniaDrukarki.PrintRange==PrintRange.SomePages
                && PrintInstruction.pageNumber+1> PrintInstruction.parametry.ustawieniaDrukarki.ToPage)  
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
        protected int previusIndexElement = -1;
        /// <summary>
        /// Funkcja odpowiada za przebieg drukowania 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            // Runs before each page. While the next page falls before FromPage, that page is drawn
            // onto an off-screen white bitmap sized from the paper, with margins taken from the
            // page settings, so the element state still advances. With FromPage 3, pages 1 and 2
            // are drawn off-screen, pageCount reaches 2, the test 3 < 3 fails, and page 3 goes to
            // OnPrintPage.
            do
            {
               PrintCurrentElementPageSize(e);

                if ( !isPreview && PrintInstruction.parametry.ustawieniaDrukarki.PrintRange == PrintRange.SomePages
                    && PrintInstruction.pageNumber+1<PrintInstruction.parametry.ustawieniaDrukarki.FromPage)
                {
                    Bitmap bmp = new Bitmap(e.PageSettings.PaperSize.Width, e.PageSettings.PaperSize.Height);
                    Bitmap tempimage = new Bitmap(bmp);
                    tempimage.SetResolution(100.0f, 100.0f);
                    System.Drawing.Graphics ge = System.Drawing.Graphics.FromImage(tempimage);
                    ge.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), ge.ClipBounds);

                    System.Drawing.Rectangle marginBounds = new System.Drawing.Rectangle(e.PageSettings.Margins.Left,
                                e.PageSettings.Margins.Top, bmp.Width - e.PageSettings.Margins.Left - e.PageSettings.Margins.Right,
                                bmp.Height - e.PageSettings.Margins.Top - e.PageSettings.Margins.Bottom);
                    System.Drawing.Rectangle pageBounds = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);

                    PrintInstruction.kartka = new PrintPageEventArgs(ge, marginBounds, pageBounds, e.PageSettings);
                    pageCount++;
                    PrintInstruction.pageNumber=pageCount;
                    PrintCurrentElement(PrintInstruction.kartka);
                    PrintDemo();
                    PrintInstruction.kartka.HasMorePages = PrintInstruction.parametry.HasMoreElements();
                    continue;
                    
                }
                // Reached when no page needs skipping, which keeps the settings from the one
                // PrintCurrentElementPageSize call.
                return;
            }while ( !isPreview && pageCount+1<PrintInstruction.parametry.ustawieniaDrukarki.FromPage );
            // After skipping, the page settings are queried again for the page that will actually
            // be printed.
            PrintCurrentElementPageSize(e);

        
        }

        /// <summary>
        /// Empty by default; an override draws the current element onto e.Graphics.
        /// </summary>
        protected virtual void PrintCurrentElement(PrintPageEventArgs e)
        {
        }
        /// <summary>
        /// By default this only runs the base QueryPageSettings handling; an override can change
        /// e.PageSettings for each element.
        /// </summary>
        protected virtual void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            base.OnQueryPageSettings(e);
        }

        /// <summary>
        /// funkcja pokazuja okienko demo wyswietla uzytkownika programu
        /// </summary>
        public void PrintDemo()
        {
            if (Registration.IsDemo)
            {
                PrintInstruction.kartka.Graphics.TranslateTransform(PrintInstruction.kartka.PageBounds.Left, PrintInstruction.kartka.PageBounds.Bottom);
                // Rotates to the angle of the page diagonal from bottom-left to top-right, rounded
                // to whole degrees. For an 850 by 1100 page, atan2(-1100, 850) is about -52.3°,
                // which rounds to -52.
                PrintInstruction.kartka.Graphics.RotateTransform(Convert.ToInt32(Math.Atan2(-PrintInstruction.kartka.PageBounds.Height, PrintInstruction.kartka.PageBounds.Width) * 180 / Math.PI));
                // Drawn in 200-point bold Arial, black at alpha 100 of 255, offset from the
                // rotated origin.
                PrintInstruction.kartka.Graphics.DrawString(Registration.UserName, new System.Drawing.Font("Arial", 200.0f, System.Drawing.FontStyle.Bold), new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(100, System.Drawing.Color.Black)), new System.Drawing.PointF(200.0f, -100));
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
