/*
 * Stands in for a real printer. Each page the PrintDocument draws goes onto an in-memory bitmap,
 * that bitmap becomes an image on an A4 page of a PDFsharp document, and at the end the user picks
 * a file for the PDF. The framework calls OnStartPrint once, then OnStartPage and OnEndPage for
 * each page, then OnEndPrint. The current bitmap and the PDF document sit in static fields shared
 * by those calls, and OnEndPrint disposes the document and sets it to null.
 */
using System;
using System.Drawing.Printing;

namespace Fennevia
{
    public class MyPrintController : PrintController
    {
        /// <summary>
        /// Receives the number of the page about to be drawn, PageCount + 1, so 1 for the first
        /// page. A page whose OnEndPage fails is not added, so its number is reported again.
        /// </summary>
        public delegate void ProgresCallbackFunction(int value);
        private event ProgresCallbackFunction CallbackProgres;
        private string _defaultPath = null;
        /// <summary>
        /// Starts as the folder given to the constructor; after a successful save it holds the full
        /// path of the saved file, which a later OnEndPrint passes as InitialDirectory.
        /// </summary>
        public string defaultPath
        {
            get { return _defaultPath; }
        }

        /// <summary>
        /// Both fields are static, so every instance of this controller shares them.
        /// </summary>
        private static System.Drawing.Bitmap obrazek;
        private static PdfSharp.Pdf.PdfDocument pdfDocument;

        public MyPrintController(string defaultPath, ProgresCallbackFunction functionCallback)
            : base()
        {
            CallbackProgres = functionCallback;
            _defaultPath = defaultPath;
        }

        /// <summary>
        /// The bitmap is sized from PageBounds and set to 100 dpi, so one pixel is one hundredth of
        /// an inch, the unit of PageBounds. It is filled white because a new bitmap starts
        /// transparent.
        /// </summary>
        public override System.Drawing.Graphics OnStartPage(
            PrintDocument document, PrintPageEventArgs e)
        {
            if (CallbackProgres != null)
            {
                // pdfDocument must already exist here; OnStartPrint creates it.
                CallbackProgres.Invoke(pdfDocument.PageCount + 1);
            }
            obrazek = new System.Drawing.Bitmap(e.PageBounds.Width, e.PageBounds.Height);
            obrazek.SetResolution(100,100);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(obrazek);
            g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.White), g.VisibleClipBounds);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.Flush();
            return g;
        }

        public override void OnStartPrint(
          PrintDocument document, PrintEventArgs e)
        {
            pdfDocument = new PdfSharp.Pdf.PdfDocument();
            pdfDocument.Options.CompressContentStreams = true;
            pdfDocument.Info.Author = System.Windows.Forms.Application.ProductName + " v" + System.Windows.Forms.Application.ProductVersion;
        }

        /// <summary>
        /// Any exception is logged and the page is left out, so the print job goes on without it.
        /// </summary>
        public override void OnEndPage(
            PrintDocument document, PrintPageEventArgs e)
        {
            try
            {
                PdfSharp.Pdf.PdfPage pdfPage = new PdfSharp.Pdf.PdfPage(pdfDocument);
                pdfPage.Size = PdfSharp.PageSize.A4;
                // Landscape pages keep the A4 portrait size and are only marked to display rotated
                // by 90 degrees.
                if (e.PageSettings.Landscape) pdfPage.Rotate = 90;
                PdfSharp.Drawing.XGraphics pdfGraphics = PdfSharp.Drawing.XGraphics.FromPdfPage(pdfPage);

                pdfGraphics.SmoothingMode = PdfSharp.Drawing.XSmoothingMode.HighQuality;
                // PDFsharp's core build takes the page bitmap as a PNG stream.
                System.IO.MemoryStream png = new System.IO.MemoryStream();
                obrazek.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                png.Position = 0;
                PdfSharp.Drawing.XImage pdfImage = PdfSharp.Drawing.XImage.FromStream(png);
                // 0.72 converts 100-dpi pixels to PDF points of 1/72 inch. For example, an 827 by
                // 1169 bitmap is drawn 595.44 by 841.68 points, which fills the A4 page.
                pdfGraphics.DrawImage(pdfImage, 0, 0, obrazek.Width * 0.72, obrazek.Height * 0.72);
                pdfDocument.AddPage(pdfPage);
            }
            catch (Exception ex)
            {
                Logger.LogError("frmPrintPrewiew.OnEndPage:" + ex.Message);
            }
        }

        public override void OnEndPrint(
            PrintDocument document, PrintEventArgs e)
        {
            // No dialog appears when no page was added; e.Cancel tells the print framework whether
            // the save happened.
            if (pdfDocument.PageCount > 0)
            {
                System.Windows.Forms.SaveFileDialog sfdCustom = new System.Windows.Forms.SaveFileDialog();
                sfdCustom.CheckFileExists = false;
                sfdCustom.CheckPathExists = true;
                sfdCustom.CreatePrompt = false;
                sfdCustom.DefaultExt = "pdf";
                sfdCustom.InitialDirectory = _defaultPath;
                sfdCustom.FileName = document.DocumentName;
                sfdCustom.Filter = @"PDF file|*.pdf";
                if (sfdCustom.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    pdfDocument.Save(sfdCustom.FileName);
                    _defaultPath = sfdCustom.FileName;

                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            // The document is closed and dropped whether or not it was saved.
            pdfDocument.Close();
            pdfDocument.Dispose();
            pdfDocument = null;
            GC.Collect();
        }
    }
}
