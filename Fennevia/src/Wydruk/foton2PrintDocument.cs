/*
 * Prints the parts listed in the parameters' elementy one page at a time. Before each page it
 * chooses the orientation. On each page it prints the foot, records the page where a part starts
 * in the table of contents, and hands the page to the writer for the current part.
 * currentElementIndex advances only when that writer reports end, so one part can span many pages.
 */
using System.Drawing.Printing;
using BraroRa.Wydruki;
using Fennevia.Wydruk.WzorceTabel;
using static Fennevia.Wydruk.Foton2ParametryDrukuClass;

namespace Fennevia.Wydruk
{
    /// <summary>
    /// The printout of the protocol: each page goes to the page writer of the current part, which
    /// says when its part is finished. Tables wider than a portrait page are printed in landscape.
    /// </summary>
    class foton2PrintDocument : BraroRaPrintDocument
    {
        public foton2PrintDocument(ParametryDrukuClass _parametry) : base(_parametry) { }

        staleElementy CurrentElement
        {
            get { return ((Foton2ParametryDrukuClass)parametry).elementy[parametry.currentElementIndex]; }
        }

        /// <summary>
        /// The page writers keep their progress in static fields; each run starts them afresh.
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Set to -1 so the first page of the first part counts as a new part.
            previusIndexElement = -1;
            PrintSpisTresci.Reset();
            PrintInformationExtend.ResetPrintInformationExtend();
            PrintProtocolTable.Reset();
            PrintGallery.Reset();
            printZalacznikiZNormy.Reset();
            printTeoriaPomiarowa.PrepareTeoriaPomiarowa();
            WzorTabelBase.SummaryPrinted = true;
        }

        protected override void PrintCurrentElementPageSize(QueryPageSettingsEventArgs e)
        {
            // HasMoreElements is checked first because CurrentElement indexes elementy and would
            // throw past its end.
            e.PageSettings.Landscape = parametry.HasMoreElements() && CurrentElement == staleElementy.tabelePomiarowe && PrintProtocolTable.Landscape;
        }

        protected override void PrintCurrentElement(PrintPageEventArgs e)
        {
            PrintInstruction.PrintFoot(isPreview, PrintInstruction.pageNumber.ToString());
            staleElementy element = CurrentElement;
            if (previusIndexElement != parametry.currentElementIndex)
            {
                previusIndexElement = parametry.currentElementIndex;
                // Contents entries are keyed by element.ToString(), the same key PrepareSpisTresci
                // gives them.
                if (PrintSpisTresci.DrzewoSpisuTresci != null) PrintSpisTresci.DrzewoSpisuTresci.FindAndSetPageNumber(element.ToString(), PrintInstruction.pageNumber);
            }
            bool end;
            switch (element)
            {
                case staleElementy.stronaTytulowa: PrintTitlePage.PrintPage(out end); break;
                case staleElementy.spisTresci: PrintSpisTresci.PrintPage(out end); break;
                case staleElementy.informacjeDodatkowe: PrintInformationExtend.PrintPage(out end); break;
                case staleElementy.tabelePomiarowe: PrintProtocolTable.PrintPage(out end); break;
                case staleElementy.zalacznikiZNormy: printGlobaInformation.PrintPage(out end); break;
                case staleElementy.zalacznikiOgolne: PrintGallery.PrintPageForMainAttachment(out end); break;
                case staleElementy.legenda: printTeoriaPomiarowa.PrintLegenda(out end); break;
                // Covers teoriaPomiarowa and any other value of the enum.
                default: printTeoriaPomiarowa.PrintPageteoriaPomiarowa(out end); break;
            }
            // When end is false, the same part gets the next page as well.
            if (end) parametry.currentElementIndex++;
        }
    }
}
