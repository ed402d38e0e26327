/*
 * Prints the introductory header block and the column-number header for a table print form,
 * drawing on shared PrintInstruction state. PrintWstep builds the block row by row. In each row,
 * cells are drawn left to right, every cell boundary's X is collected, and the bottom Y returned
 * by each print call is tracked. Grid lines are then drawn from the current cursor down to that
 * bottom, and PrintInstruction.CursorY is moved to it. PrintMinimiseHeader is driven twice with
 * the same ref height: first to measure the numbered column headers, then to draw them at that
 * height. PrintLegend writes three localized legend lines below the current cursor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using BraroRa.Wydruki;
using BraroRa;

namespace Fennevia.Wydruk.WzorceTabel
{
    /// <summary>
    /// Holds one text row together with the height it needs and a flag for whether it is printed.
    /// </summary>
    class wierszWarunkowOgolnychClass
    {
        public string tekst;
        public float wymaganaWysokosc;
        public bool print;
        /// <summary>
        /// Created at construction, so a new instance starts with an empty dictionary rather than
        /// null.
        /// </summary>
        public Dictionary<string, string> currentWarunki = new Dictionary<string, string>();
    }
    /// <summary>
    /// Members used here but not declared in this class, such as stylWstepu, typTabeli, _TREk_1_ID,
    /// listaKolumn, styleTabeli and GetXPositionColumn, are inherited from WzorTabelBase.
    /// </summary>
    class WzorTableH : WzorTabelBase
    {
        
         
        /// <summary>
        /// Draws the introduction block in five bands: a bold title, a three-field row, a
        /// five-field row, a second bold title, a row of seven protection fields with a right-hand
        /// label, a row of composed labels, and a numbering row. Each band starts at
        /// PrintInstruction.CursorY and leaves CursorY at its bottom. As a result, the bands stack
        /// vertically and the caller finds the cursor below the block, plus a 10-unit gap.
        /// </summary>
        public override void PrintWstep()
        {
            // The base introduction runs first, so this block starts wherever the base leaves
            // CursorY.
            base.PrintWstep();
            string sectionName = "tableHForm";
            // Holds the X positions of the vertical separators for the current row only. It is
            // cleared and seeded with the left edge of the printable area at the start of each
            // row.
            List<float> printedStrokesX = new List<float>();
            // These two parameter objects are reused for every cell. Font, alignment, FormatFlags
            // and width_pix set for one cell carry over to later cells unless they are
            // overwritten.
            PrintInstruction.PrintTextParameter labelTekstParametr = new PrintInstruction.PrintTextParameter();
            PrintInstruction.PrintTextParameter dataTekstParametr = new PrintInstruction.PrintTextParameter();
            float xPos = PrintInstruction.obszarZadruku.X;
            // Despite its name, this holds the Y coordinate of the current row's bottom, not a
            // height. The horizontal line is drawn at Y = rowHeight, and the vertical strokes run
            // for rowHeight - CursorY.
            float rowHeight;
            float maxHeight;
            float width;

            // Bold and centered on both axes for the section title; a new Font is created from the
            // style font.
            labelTekstParametr.czcionka = new Font(stylWstepu.font, FontStyle.Bold);
            labelTekstParametr.format.Alignment = StringAlignment.Center;
            labelTekstParametr.format.LineAlignment = StringAlignment.Center;
            labelTekstParametr.kolor = stylWstepu.fontColor;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "label1", "label1");
            // PrintText returns the Y below the printed title, which becomes the top of the first
            // field row.
            PrintInstruction.CursorY = PrintInstruction.PrintText(xPos, PrintInstruction.CursorY, labelTekstParametr, PrintInstruction.BorderTyp.Normal, 0, 0);
            xPos = PrintInstruction.obszarZadruku.X;
            printedStrokesX.Clear();
            printedStrokesX.Add(xPos);

            //-----------------------------------------------------------------------------------------
            labelTekstParametr.czcionka = stylWstepu.font;
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelOpis", "labelOpis");

            dataTekstParametr.czcionka = stylWstepu.font;
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            // The stored value is looked up by table type, record id and the name of the field
            // key.
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxOpis");

            // The three cells of this row take 25 %, 25 % and 50 % of the printable width, so
            // together they fill it exactly.
            width = PrintInstruction.PercentObszarZadrukuWidth(25);
            // The first cell sets rowHeight directly, and each later cell only raises it. For
            // example, cell bottoms of 120, 135 and 128 leave rowHeight at 135.
            rowHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            //-----------------------------------------------------------------------------------------
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            // DisplayFormatControl stays on this label parameter for every later label in the
            // method, because nothing resets FormatFlags.
            labelTekstParametr.format.FormatFlags = StringFormatFlags.DisplayFormatControl;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelDot", "labelDot");
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxDot");

            width = PrintInstruction.PercentObszarZadrukuWidth(25);
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            // The row bottom is the lowest cell bottom, so a taller wrapped value pushes the whole
            // row down.
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelProducent", "labelProducent");
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxProducent");

            width = PrintInstruction.PercentObszarZadrukuWidth(50);
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
            PrintInstruction.PrintLine(new RectangleF(PrintInstruction.obszarZadruku.X, rowHeight, PrintInstruction.obszarZadruku.Width, 0), PrintInstruction.BorderTyp.Normal);
            // Each separator runs from the row top to the row bottom. This must happen before
            // CursorY is moved, or every stroke would get zero length.
            foreach (float x in printedStrokesX)
                PrintInstruction.PrintLine(new RectangleF(x, PrintInstruction.CursorY, 0, rowHeight - PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);
            PrintInstruction.CursorY = rowHeight;
            //-----------------------------------------------------------------------------------------
            xPos = PrintInstruction.obszarZadruku.X;
            printedStrokesX.Clear();
            printedStrokesX.Add(xPos);

            labelTekstParametr.format.Alignment = StringAlignment.Near;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelUo", "labelUo");
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxUo");

            // The five cells here use 16.5 + 16.5 + 17 + 16.5 + 33.5 = 100 % of the printable
            // width.
            width = PrintInstruction.PercentObszarZadrukuWidth(16.5f);
            rowHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            //-----------------------------------------------------------------------------------------
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelIo", "labelIo");
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIo");

            width = PrintInstruction.PercentObszarZadrukuWidth(16.5f);
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelf", "labelf");
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIf");

            width = PrintInstruction.PercentObszarZadrukuWidth(17f);
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelIP", "labelIP");
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIP");

            width = PrintInstruction.PercentObszarZadrukuWidth(16.5f);
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
            width = PrintInstruction.PercentObszarZadrukuWidth(33.5f);
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            // The label's width_pix is the cell width divided by 0.75; for example, a width of 150
            // gives 200. This width_pix stays on labelTekstParametr until it is reassigned for the
            // next title.
            labelTekstParametr.width_pix = width / 0.75f;  
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelIcw", "labelIcw");
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIcw");
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;

  
            //-----------------------------------------------------------------------------------------
            foreach (float x in printedStrokesX)
                PrintInstruction.PrintLine(new RectangleF(x, PrintInstruction.CursorY, 0, rowHeight - PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);
            // Unlike the first field row, no horizontal bottom line is drawn for this row before
            // the cursor moves down to its bottom.
            PrintInstruction.CursorY = rowHeight;
            //----------------------------------------------------------------------------------------- 
            xPos = PrintInstruction.obszarZadruku.X;
            labelTekstParametr.czcionka = new Font(stylWstepu.font, FontStyle.Bold);
            labelTekstParametr.format.Alignment = StringAlignment.Center;
            labelTekstParametr.format.LineAlignment = StringAlignment.Center;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "label2", "label2");
            // Setting width_pix to the full printable width makes the second title span the whole
            // area.
            labelTekstParametr.width_pix = PrintInstruction.obszarZadruku.Width;
            PrintInstruction.CursorY = PrintInstruction.PrintText(xPos, PrintInstruction.CursorY, labelTekstParametr, PrintInstruction.BorderTyp.Normal, 0, 0);
            xPos = PrintInstruction.obszarZadruku.X;
            printedStrokesX.Clear();
            printedStrokesX.Add(xPos);
             
            //----------------------------------------------------------------------------------------- 
            float columnsWidth = GetXPositionColumn(22);      
            // columnsWidth, the offset GetXPositionColumn returns for column 22, is split among
            // seven cells: three at 0.15, one at 0.25 and three at 0.1. That gives 0.45 + 0.25 +
            // 0.3 = 1.0, so the cells end exactly at that offset.
            labelTekstParametr.czcionka = stylWstepu.font;
            labelTekstParametr.format.Alignment = StringAlignment.Near;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelZabezpieczenie", "labelZabezpieczenie");
            dataTekstParametr.czcionka = stylWstepu.font;
            dataTekstParametr.format.Alignment = StringAlignment.Near;
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZabezpieczenie");

            width = columnsWidth * 0.15f;
            // As in the rows above, the first cell assigns the row bottom and later cells only
            // raise it.
            rowHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            //-----------------------------------------------------------------------------------------
          
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelTyp", "labelTyp");
         
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxTyp");

            // The width of 0.15 × columnsWidth is reused from the previous cell, and font and
            // alignment carry over as well.
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
        
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelIZnam", "labelIZnam");
        
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZnam");

            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
             
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelIZnamZwar", "labelIZnamZwar");             
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZnamZwar");
            // This is the single wider cell of the group, at 0.25 of columnsWidth.
            width = columnsWidth * 0.25f;
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
          
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelRCD", "labelRCD");
 
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxRCD");
            // A width of 0.1 × columnsWidth is set here and reused by the next two cells.
            width = columnsWidth * 0.1f;
            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
           
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelIcp", "labelIcp");
          
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxIcp");

            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------
           
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelZs", "labelZs");
            
            dataTekstParametr.text = Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxZs");

            maxHeight = PrintInstruction.PrintLabelAndText(xPos, PrintInstruction.CursorY, labelTekstParametr, dataTekstParametr, width, PrintInstruction.BorderTyp.Empty, 0);
            xPos += width;
            printedStrokesX.Add(xPos);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            //-----------------------------------------------------------------------------------------  
            labelTekstParametr.czcionka = stylWstepu.font;
            // Far alignment right-justifies the CSA label inside the space left of the printable
            // area after the seven cells.
            labelTekstParametr.format.Alignment = StringAlignment.Far;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelCSA", "labelCSA");
            // The label width is the printable width minus the column-22 offset. When that offset
            // is measured from the left edge, the label reaches exactly to the right edge.
            labelTekstParametr.width_pix = PrintInstruction.obszarZadruku.Width - GetXPositionColumn(22);
            // PrintLabel, like PrintLabelAndText, returns a bottom Y, which is compared against
            // the row bottom.
            maxHeight = PrintInstruction.PrintLabel(xPos, PrintInstruction.CursorY, labelTekstParametr, PrintInstruction.BorderTyp.Empty);
            // The right edge is added directly as the last separator instead of xPos plus the
            // label width.
            printedStrokesX.Add(PrintInstruction.obszarZadruku.Right);
            if (maxHeight > rowHeight) rowHeight = maxHeight;
            // The bottom line here spans only the seven cells (length GetXPositionColumn(22)). No
            // line is drawn under the CSA label at this point.
            PrintInstruction.PrintLine(new RectangleF(PrintInstruction.obszarZadruku.X, rowHeight, GetXPositionColumn(22), 0), PrintInstruction.BorderTyp.Normal);
            foreach (float x in printedStrokesX)
                PrintInstruction.PrintLine(new RectangleF(x, PrintInstruction.CursorY, 0, rowHeight - PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);
            // CursorY moves to the row bottom only after all strokes are drawn from the old top.
            PrintInstruction.CursorY = rowHeight;          
            //----------------------------------------------------------------------------------------- 
            xPos = PrintInstruction.obszarZadruku.X;
            printedStrokesX.Clear();
            printedStrokesX.Add(xPos);
            
            labelTekstParametr.czcionka = stylWstepu.font;
            labelTekstParametr.format.Alignment = StringAlignment.Center;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "label3", "label3");
            // The first label of this row spans from the left edge up to the column-11 offset.
            labelTekstParametr.width_pix = GetXPositionColumn(11);
            // In this row rowHeight is assigned by each label in turn rather than maximised, so
            // the bottom used for the lines comes from the last label.
            rowHeight = PrintInstruction.PrintLabel(xPos, PrintInstruction.CursorY, labelTekstParametr, PrintInstruction.BorderTyp.Empty);
            xPos += labelTekstParametr.width_pix;
            printedStrokesX.Add(xPos);
            //-----------------------------------------------------------------------------------------  
            
            labelTekstParametr.czcionka = stylWstepu.font;
            labelTekstParametr.format.Alignment = StringAlignment.Center;
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "label4", "label4");
            // The width runs from the current X to the column-22 boundary. For example, with X =
            // 50, GetXPositionColumn(22) = 400 and xPos = 250, the width is 400 + 50 - 250 = 200.
            labelTekstParametr.width_pix =  GetXPositionColumn(22)+PrintInstruction.obszarZadruku.X-xPos; 
            rowHeight = PrintInstruction.PrintLabel(xPos, PrintInstruction.CursorY, labelTekstParametr, PrintInstruction.BorderTyp.Empty);
            xPos += labelTekstParametr.width_pix;
            printedStrokesX.Add(xPos);
            //-----------------------------------------------------------------------------------------
            labelTekstParametr.czcionka = stylWstepu.font;
            labelTekstParametr.format.Alignment = StringAlignment.Far;
            // The label text joins two localized captions, each followed by its stored value, with
            // a run of spaces between the two pairs.
            labelTekstParametr.text = Program.interfaceLang.ReadString(sectionName, "labelL", "labelL") 
                + Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxL") +"        "
                + Program.interfaceLang.ReadString(sectionName, "labelPE", "labelPE")
                + Program.protokol.TableAndProtocolElements.LoadData(typTabeli, _TREk_1_ID, "textBoxPE");
            // As with the CSA label, the width is whatever is left of the printable width after
            // the column-22 offset.
            labelTekstParametr.width_pix = PrintInstruction.obszarZadruku.Width - GetXPositionColumn(22);
            rowHeight = PrintInstruction.PrintLabel(xPos, PrintInstruction.CursorY, labelTekstParametr, PrintInstruction.BorderTyp.Empty);
            xPos += labelTekstParametr.width_pix;
            printedStrokesX.Add(xPos);
            //-----------------------------------------------------------------------------------------
            PrintInstruction.PrintLine(new RectangleF(PrintInstruction.obszarZadruku.X, rowHeight, PrintInstruction.obszarZadruku.Width, 0), PrintInstruction.BorderTyp.Normal);
            foreach (float x in printedStrokesX)
                PrintInstruction.PrintLine(new RectangleF(x, PrintInstruction.CursorY, 0, rowHeight- PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);
            PrintInstruction.CursorY = rowHeight;
            //----------------------------------------------------------------------------------------- 
          
            int indeks = 1;
            xPos = PrintInstruction.obszarZadruku.X;
            printedStrokesX.Clear();
            printedStrokesX.Add(xPos);
            // Only columns with print set get a numbered cell, and the counter advances only for
            // them. With print flags true, false, true, the cells show 1 and 2, and the second
            // cell follows directly after the first.
            for (int i = 0; i < listaKolumn.Count; i++)
            {
                if (listaKolumn[i].print == true)
                {
                    labelTekstParametr.czcionka = stylWstepu.font;      
                    labelTekstParametr.format.Alignment = StringAlignment.Center;
                    labelTekstParametr.text = indeks.ToString();
                    indeks++;
                    labelTekstParametr.width_pix = listaKolumn[i].width;
                    // Each number cell is as wide as its column and has a Soft border; rowHeight
                    // takes the bottom of the last printed cell.
                    rowHeight = PrintInstruction.PrintLabel(xPos, PrintInstruction.CursorY, labelTekstParametr, PrintInstruction.BorderTyp.Soft);
                    xPos += labelTekstParametr.width_pix;
                    printedStrokesX.Add(xPos);
                }
            }
                    
            // Normal-weight edge strokes are drawn at the left and right edges of the printable
            // area, with length row bottom minus row top. The strokes collected in printedStrokesX
            // for this row are not drawn.
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, (rowHeight- PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);
            PrintInstruction.PrintLineH(PrintInstruction.obszarZadruku.Right, PrintInstruction.CursorY, (rowHeight - PrintInstruction.CursorY), PrintInstruction.BorderTyp.Normal);
            // CursorY is moved to rowHeight before this 10-unit gap, so the gap is counted
            // from the bottom of the numbering row.
            PrintInstruction.CursorY = rowHeight + 10;
            
        }
 
        /// <summary>
        /// Measure mode (print false) resets wymaganaWysokosc to 0 and raises it to the tallest
        /// measured column number. Print mode draws every number cell at that stored height and
        /// moves the cursor down. The caller must measure first and then print with the same ref
        /// variable; in print mode the variable is only read.
        /// </summary>
        protected override void PrintMinimiseHeader(bool print, ref float wymaganaWysokosc)
        {
            // One StringFormat is shared by all cells; EllipsisWord trims text that does not fit
            // the cell.
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.FormatFlags = StringFormatFlags.DisplayFormatControl;
            stringFormat.Trimming = StringTrimming.EllipsisWord;
            float xPos = PrintInstruction.obszarZadruku.X;

            // The reset happens only when measuring, so a print call keeps the height found by the
            // preceding measure call.
            if (print == false)
                wymaganaWysokosc = 0;

            // The counter starts at 0 and increments before use, so numbering starts at 1 and
            // skips unprinted columns, the same as the numbering row in PrintWstep.
            int indeks = 0;
            for (int i = 0; i < listaKolumn.Count;  i++)
            {
                if (listaKolumn[i].print == true)
                {
                    indeks++;
                    if (print == true)
                    {
                        PrintInstruction.PrintTextParameter tekstValue = new PrintInstruction.PrintTextParameter();
                        tekstValue.czcionka = styleTabeli.CzcionkaNaglowka;
                        tekstValue.format = stringFormat;
                        tekstValue.text = indeks.ToString();
                        // The cell width comes from the column definition, so header cells line up
                        // with the table columns below.
                        tekstValue.width_pix = listaKolumn[i].width;
                        tekstValue.kolor = styleTabeli.KolorNaglowkaText;
                        // Passing wymaganaWysokosc as the cell height gives every number cell the
                        // same height, the tallest one measured.
                        PrintInstruction.PrintLabel(xPos, PrintInstruction.CursorY, tekstValue, PrintInstruction.BorderTyp.Normal, wymaganaWysokosc, styleTabeli.KolorNagowkaTlo);
                        // xPos advances only in print mode; measuring needs no positions.
                        xPos += listaKolumn[i].width;
                    }
                    else
                    {
                        // The column width is used as the layout width, so a number that wraps in
                        // a narrow column measures taller.
                        SizeF tekstSize = PrintInstruction.kartka.Graphics.MeasureString(indeks.ToString(), styleTabeli.CzcionkaNaglowka, listaKolumn[i].width, stringFormat);
                        if (wymaganaWysokosc < tekstSize.Height) wymaganaWysokosc = tekstSize.Height;
                    }
                }
            }
            // The cursor moves down by the shared height plus 0.5 only after drawing; measure mode
            // leaves CursorY untouched.
            if (print == true) PrintInstruction.CursorY += wymaganaWysokosc + 0.5F;
        }




        /// <summary>
        /// This static method uses only PrintInstruction state. It prints three localized legend
        /// lines in regular Arial 10 as one text block starting at the left edge and CursorY.
        /// </summary>
        public static void PrintLegend()
        {
            List<PrintInstruction.PrintTextParameter> tablica = new List<PrintInstruction.PrintTextParameter>();
            // Each legend line gets its own parameter object before it is added to the list.
            PrintInstruction.PrintTextParameter tekst = new PrintInstruction.PrintTextParameter();

            tekst.czcionka = new Font("Arial", 10, FontStyle.Regular);
            tekst.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend1", "TableHLegend1");
            tablica.Add(tekst);

            tekst = new PrintInstruction.PrintTextParameter();
            tekst.czcionka = new Font("Arial", 10, FontStyle.Regular);
            tekst.text = PrintInstruction.printLang.ReadString("Print", "TableHLegend2", "TableHLegend2");
            tablica.Add(tekst);

            tekst = new PrintInstruction.PrintTextParameter();
            tekst.czcionka = new Font("Arial", 10, FontStyle.Regular);
            tekst.text =  PrintInstruction.printLang.ReadString("Print", "TableHLegend3", "TableHLegend3");
            tablica.Add(tekst);


            // The list overload of PrintText returns the Y below the whole block, which becomes
            // the new cursor position.
            PrintInstruction.CursorY = PrintInstruction.PrintText(PrintInstruction.obszarZadruku.X, PrintInstruction.CursorY, tablica, PrintInstruction.BorderTyp.Empty, 0, 0);

        }

    }
}
