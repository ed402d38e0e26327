/*
 * Renders each printed page into a 100 dpi bitmap and collects the bitmaps as pages of one PDF,
 * which is offered for saving when printing ends. OnStartPrint creates the PdfDocument.
 * OnStartPage gives the print document a Graphics over a fresh bitmap. OnEndPage copies that
 * bitmap onto a new A4 PDF page. OnEndPrint asks for a file name, saves, and disposes the
 * document. The bitmap and document are static, so these calls must run in that order for one job
 * at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

class MyPrintController : PrintController
{
  public delegate void ProgresCallbackFunction(int value);
  private string _defaultPath;
  /// <summary>
  /// Receives the 1-based number of the page about to be rendered.
  /// </summary>
  private ProgresCallbackFunction progressCallback; // event storage (delegate)
  private static Bitmap obrazek;
  private static PdfDocument pdfDocument;

  //handles CallbackProgres event
  private event ProgresCallbackFunction CallbackProgres
  {
    [MethodImpl(MethodImplOptions.Synchronized)]
    add { progressCallback += value; }
    [MethodImpl(MethodImplOptions.Synchronized)]
    remove { progressCallback -= value; }
  }

  internal string defaultPath { get { return _defaultPath; } }

  public MyPrintController(string defaultPath, ProgresCallbackFunction functionCallback) : base ()
  {
    progressCallback = functionCallback;
    _defaultPath = defaultPath;
  }

  public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
  {
    // The count of pages already added, plus one, so the first page reports 1; pdfDocument must
    // already exist from OnStartPrint.
    if (progressCallback != null) progressCallback(pdfDocument.PageCount + 1);
    Graphics graphics;
    Rectangle pg = e.PageBounds;
    // PageBounds are in hundredths of an inch, so at 100 dpi one pixel per unit matches the paper;
    // A4 portrait gives about 827 x 1169 pixels.
    obrazek = new Bitmap(pg.Width, e.PageBounds.Height);
    obrazek.SetResolution(100, 100);
    graphics = Graphics.FromImage(obrazek);
    // A new bitmap is transparent, so the page is filled white before drawing.
    graphics.FillRectangle(new SolidBrush(Color.White), graphics.VisibleClipBounds);
    graphics.CompositingQuality = CompositingQuality.HighQuality;
    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
    graphics.SmoothingMode = SmoothingMode.HighQuality;
    graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
    graphics.Flush();
    return graphics;
  }

  public override void OnStartPrint(PrintDocument document, PrintEventArgs e)
  {
    pdfDocument = new PdfDocument();
    pdfDocument.Options.CompressContentStreams = true;
    pdfDocument.Info.Author = $"{Application.ProductName} v{Application.ProductVersion}"; // set author
  }

  public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
  {
    try
    {
      PdfPage page = new PdfPage(pdfDocument)
      {
        Size = PageSize.A4 // page size A4
      };
      if (e.PageSettings.Landscape) page.Rotate = 90;
      XGraphics xGraphics = XGraphics.FromPdfPage(page);
      xGraphics.SmoothingMode = XSmoothingMode.HighQuality;
      // PDFsharp's core build takes the page bitmap as a PNG stream.
      System.IO.MemoryStream png = new System.IO.MemoryStream();
      obrazek.Save(png, System.Drawing.Imaging.ImageFormat.Png);
      // Rewinds the stream so XImage reads the PNG from its start.
      png.Position = 0;
      XImage xImage = XImage.FromStream(png);
      // 0.72 converts 100 dpi pixels to 72-per-inch points: 827 × 0.72 ≈ 595 points, the A4 width.
      xGraphics.DrawImage(xImage, 0, 0, obrazek.Width * 0.72, obrazek.Height * 0.72); // the 100 dpi page in points
      pdfDocument.AddPage(page); // add page
    }
    catch (Exception ex)
    {
      // A failure drops only this page; printing goes on.
      Logger.LogError("frmPrintPrewiew.OnEndPage:" + ex.Message);
    }
  }

  public override void OnEndPrint(PrintDocument document, PrintEventArgs e)
  {
    // With no pages, no dialog is shown and nothing is saved.
    if (pdfDocument.PageCount > 0)
    { // create new file from PdfDocument
      SaveFileDialog save = new SaveFileDialog
      {
        CheckFileExists = false,
        CheckPathExists = true,
        CreatePrompt = false,
        DefaultExt = "pdf",
        InitialDirectory = _defaultPath,
        FileName = document.DocumentName,
        Filter = "PDF file|*.pdf"
      }; // define save dialog for PDF file
      if (save.ShowDialog() == DialogResult.OK)
      { // All OK -> create file from PdfDocument
        pdfDocument.Save(save.FileName);
        // Stores the full file name, which becomes InitialDirectory for the next save.
        _defaultPath = save.FileName;
        e.Cancel = false;
      }
      else
      { // Cancel -> delete PdfDocument
        e.Cancel = true;
      }
    }
    pdfDocument.Close(); // close document
    pdfDocument.Dispose(); // dispose document
    pdfDocument = null;
    GC.Collect(); // clean garbage
  }
}
