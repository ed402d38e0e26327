/*
 * Works out where each label on a printed sheet goes. The nested class holds one label geometry:
 * margins, label size, the gap between labels and the inner padding. It fills that geometry from a
 * numbered template, overrides it from the settings store under keys prefixed with Etykieta_, and
 * can write it back. The outer class takes such an object and converts its geometry with the
 * LocalBraroRaTools helpers, caching the result together with the printer's printable area on the
 * first ObszarKomorki call that finds the area empty. Each call then places the requested cell,
 * two columns by four rows in portrait or four columns by two rows in landscape.
 */
using SharedTools;

namespace BraroRa.Wydruki
{
    public class ClassPrintControlkiTools
    {

        /// <summary>
        /// Label geometry that is read from and saved to the settings store; ObszarKomorki reads
        /// its six public fields directly, so edits to them only count before the first cell is
        /// computed.
        /// </summary>
        public class wymiaryEtykietyClass
        {
            /// <summary>
            /// Reload and Save both build their keys as this prefix plus the field name, for
            /// example Etykieta_padding, so the two methods must use the same names.
            /// </summary>
            private const string etykieta = "Etykieta_";

            private defaultSettingSQLite _obektUstawien;

            /// <summary>
            /// ObszarKomorki hands all six values to the ConvertToPixelXf/ConvertToPixelYf helpers;
            /// in landscape the sides swap roles there, so marginesLeft feeds y and widthEtykieta
            /// feeds height.
            /// </summary>
            public float marginesLeft;
            public float marginesHeight;
            public float widthEtykieta;
            public float heightEtykieta;
            public float offset;
            public float padding;

            /// <summary>
            /// RestoreDefault runs first, so every field already holds template 1 values when
            /// Reload passes each field as the second argument of GetFloatValue. The store
            /// reference must be assigned before Reload, which dereferences it.
            /// </summary>
            public wymiaryEtykietyClass(defaultSettingSQLite obektUstawien)
            {
                RestoreDefault(1);
                _obektUstawien = obektUstawien;
                Reload();
            }

            /// <summary>
            /// Loads a template into all six fields. Template 2 gives zero margins and offset, a
            /// 105 by 74 label and padding 5. Template 1 and any other number give the same values:
            /// 99 by 67.7, margins 4.7 and 13, offset 2.6 and padding 3.
            /// </summary>
            public void RestoreDefault(int wzorNR)
            {
                switch (wzorNR)
                {
                    case 1:
                        {
                            marginesLeft = 4.7f;
                            marginesHeight = 13f;
                            widthEtykieta = 99f;
                            heightEtykieta = 67.7f;
                            offset = 2.6f;
                            padding = 3f;
                        }
                        break;
                    case 2:
                        {
                            marginesLeft = 0f;
                            marginesHeight = 0f;
                            widthEtykieta = 105f;
                            heightEtykieta = 74f;
                            offset = 0f;
                            padding = 5f;
                        }
                        break;
                    default:
                        {
                            marginesLeft = 4.7f;
                            marginesHeight = 13f;
                            widthEtykieta = 99f;
                            heightEtykieta = 67.7f;
                            offset = 2.6f;
                            padding = 3f;
                        }
                        break;
                }
            }

            /// <summary>
            /// Each field is read with its own current value passed along, so no read depends on
            /// another field and the order of the reads does not matter.
            /// </summary>
            public void Reload()
            {
                heightEtykieta = _obektUstawien.GetFloatValue(etykieta + "heightEtykieta", heightEtykieta);
                widthEtykieta = _obektUstawien.GetFloatValue(etykieta + "widthEtykieta", widthEtykieta);
                offset = _obektUstawien.GetFloatValue(etykieta + "offset", offset);
                marginesLeft = _obektUstawien.GetFloatValue(etykieta + "marginesLeft", marginesLeft);
                marginesHeight = _obektUstawien.GetFloatValue(etykieta + "marginesHeight", marginesHeight);
                padding = _obektUstawien.GetFloatValue(etykieta + "padding", padding);

                // A non-positive height or width throws away everything just loaded, including
                // valid margins, and puts all six fields back to template 1. For example, a stored
                // width of 0 gives a label 99 wide with margins 4.7 and 13.
                if ((heightEtykieta <= 0) || (widthEtykieta <= 0)) RestoreDefault(1);
            }

            /// <summary>
            /// Writes all six fields with float.ToString(), which formats them with the current
            /// culture, under the same keys Reload reads.
            /// </summary>
            public void Save()
            {
                _obektUstawien.SetValue(etykieta + "heightEtykieta", heightEtykieta.ToString());
                _obektUstawien.SetValue(etykieta + "widthEtykieta", widthEtykieta.ToString());
                _obektUstawien.SetValue(etykieta + "offset", offset.ToString());
                _obektUstawien.SetValue(etykieta + "marginesLeft", marginesLeft.ToString());
                _obektUstawien.SetValue(etykieta + "marginesHeight", marginesHeight.ToString());
                _obektUstawien.SetValue(etykieta + "padding", padding.ToString());
            }
        }

        /// <summary>
        /// Printable area in page coordinates. It is filled by the first ObszarKomorki call and is
        /// not recalculated while it is non-empty, so a later change of printer or orientation does
        /// not reach an existing instance.
        /// </summary>
        private System.Drawing.RectangleF _obszarZadruku;
        public System.Drawing.RectangleF obszarZadruku { get { return _obszarZadruku; } }

        /// <summary>
        /// Read only on the call that fills the printable area; later edits to its fields do not
        /// affect this instance.
        /// </summary>
        private wymiaryEtykietyClass _rozmiarEtykiety;
        /// <summary>
        /// In preview, a cell cut by the top or left edge of the printable area is moved onto that
        /// edge; when printing it keeps its original start.
        /// </summary>
        private bool isPreview;

        /// <summary>
        /// Converted geometry, cached together with the printable area. In landscape, x and width
        /// come from the height-side settings, and y and height come from the width-side settings.
        /// </summary>
        private float x, y, width, height;
        private float paddingX, paddingY;
        private float offset;

        /// <summary>
        /// The print area starts as an empty rectangle, which is what makes the first ObszarKomorki
        /// call compute the geometry.
        /// </summary>
        public ClassPrintControlkiTools(wymiaryEtykietyClass rozmiarEtykiety,bool preview)
        {
            _rozmiarEtykiety = rozmiarEtykiety;
            isPreview = preview;
            _obszarZadruku = new System.Drawing.RectangleF();
        }


        /// <summary>
        /// Returns the drawing rectangle inside label cell nr, counted from 1. nr is first reduced
        /// modulo 9, so 9 becomes 0, which lands in the same cell as 2 in portrait and as 1 in
        /// landscape; a negative nr keeps a negative remainder. The cell is clipped to the
        /// printable area and then shrunk by the padding.
        /// </summary>
        public System.Drawing.RectangleF ObszarKomorki(int nr)
        {
            System.Drawing.RectangleF tempRect = new System.Drawing.RectangleF();
            nr = nr % 9;
            // Mono lays every page out in portrait whatever the page settings ask; the sheet's
            // portrait layout puts the labels in the same places.
            bool landscape = PrintInstruction.kartka.PageSettings.Landscape && System.Environment.OSVersion.Platform != System.PlatformID.Unix;

            // Runs while the cached area is empty, meaning its width or height is zero or
            // negative; normally that is only the first call.
            if (obszarZadruku.IsEmpty)
            {
                // Landscape swaps the axes: the left margin becomes the top offset and the label
                // width becomes its height. The gap is converted on the Y axis because in
                // landscape it separates rows, not columns.
                if (landscape)
                {
                    y = LocalBraroRaTools.ConvertToPixelYf(_rozmiarEtykiety.marginesLeft);
                    x = LocalBraroRaTools.ConvertToPixelXf(_rozmiarEtykiety.marginesHeight);
                    height = LocalBraroRaTools.ConvertToPixelYf(_rozmiarEtykiety.widthEtykieta);
                    width = LocalBraroRaTools.ConvertToPixelXf(_rozmiarEtykiety.heightEtykieta);
                    paddingY = LocalBraroRaTools.ConvertToPixelYf(_rozmiarEtykiety.padding);
                    paddingX = LocalBraroRaTools.ConvertToPixelXf(_rozmiarEtykiety.padding);
                    offset = LocalBraroRaTools.ConvertToPixelYf(_rozmiarEtykiety.offset);
                }
                else
                {
                    x = LocalBraroRaTools.ConvertToPixelXf(_rozmiarEtykiety.marginesLeft);
                    y = LocalBraroRaTools.ConvertToPixelYf(_rozmiarEtykiety.marginesHeight);
                    width = LocalBraroRaTools.ConvertToPixelXf(_rozmiarEtykiety.widthEtykieta);
                    height = LocalBraroRaTools.ConvertToPixelYf(_rozmiarEtykiety.heightEtykieta);
                    paddingX = LocalBraroRaTools.ConvertToPixelXf(_rozmiarEtykiety.padding);
                    paddingY = LocalBraroRaTools.ConvertToPixelYf(_rozmiarEtykiety.padding);
                    offset = LocalBraroRaTools.ConvertToPixelXf(_rozmiarEtykiety.offset);
                }

                // Preview measures the area from the paper's corner. For portrait with
                // PrintableArea at 20,25 sized 787 by 1119, it gives X 20, Y 25, width 767 and
                // height 1094.
                if (isPreview)
                {
                    // In landscape the top is the paper width minus the printable width minus the
                    // printable X, and the left is the printable area's Y.
                    if (landscape)
                    {
                        _obszarZadruku.X = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Y;
                        _obszarZadruku.Width = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Height - _obszarZadruku.X;
                        _obszarZadruku.Y = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PaperSize.Width -
                            PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Width -
                            PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.X;
                        _obszarZadruku.Height = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Width - _obszarZadruku.Y;
                    }
                    else
                    {
                        _obszarZadruku.X = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.X;
                        _obszarZadruku.Y = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Y;
                        _obszarZadruku.Width = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Width - _obszarZadruku.X;
                        _obszarZadruku.Height = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Height - _obszarZadruku.Y;
                    }
                }
                else
                {
                    // When printing, the printable area is used as reported, with X/Y and
                    // width/height swapped in landscape.
                    if (landscape)
                    {
                        _obszarZadruku.X = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Y;
                        _obszarZadruku.Width = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Height;
                        _obszarZadruku.Y = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.X;
                        _obszarZadruku.Height = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Width;
                    }
                    else
                    {
                        _obszarZadruku.X = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.X;
                        _obszarZadruku.Y = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Y;
                        _obszarZadruku.Width = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Width;
                        _obszarZadruku.Height = PrintInstruction.parametry.ustawieniaDrukarki.DefaultPageSettings.PrintableArea.Height;
                    }
                }
                // Mono reports an empty printable area for some queues (CUPS-PDF): the page's
                // bounds stand in for it.
                if (_obszarZadruku.Width <= 0 || _obszarZadruku.Height <= 0) _obszarZadruku = PrintInstruction.kartka.PageBounds;
            }


            // Landscape cells form four columns side by side with no gap, and two rows separated
            // by offset.
            if (landscape)
            {
                tempRect.X = x;
                tempRect.Width = width;
                // A cell starting left of the printable area keeps its right edge and loses the
                // part outside; only in preview is X also moved onto the edge.
                if (tempRect.X < _obszarZadruku.X)
                {
                    tempRect.Width = tempRect.Right - _obszarZadruku.X;
                    if (isPreview) tempRect.X = _obszarZadruku.X;
                }

                // (nr - 1) % 4 gives the column. nr 1 and 5 stay in column 0, 2 and 6 step once, 3
                // and 7 twice, and 4 and 8 three times. Each step starts the cell at the previous
                // right edge; the width is reset on the first step because the left clip may have
                // shortened it.
                if (((nr - 1) % 4) >= 1)
                {
                    tempRect.X = tempRect.Right;
                    tempRect.Width = width;
                }
                if (((nr - 1) % 4) >= 2)
                {
                    tempRect.X = tempRect.Right;
                }
                if (((nr - 1) % 4) == 3)
                {
                    tempRect.X = tempRect.Right;
                }

                // A cell reaching past the right edge of the printable area is cut there rather
                // than moved.
                if (tempRect.Right > _obszarZadruku.Right)
                {
                    tempRect.Width = _obszarZadruku.Right - tempRect.X;
                }

                tempRect.Y = y;
                tempRect.Height = height;

                // Same top clip as the left one, done by subtracting the overhang from the height.
                if (tempRect.Y < _obszarZadruku.Y)
                {
                    tempRect.Height -= (_obszarZadruku.Y - tempRect.Y);
                    if (isPreview) tempRect.Y = _obszarZadruku.Y;
                }

                // nr 5 to 8 form the second row. It starts offset below the first row's bottom,
                // with the height reset and then clipped at the area's bottom.
                if (nr >= 5)
                {
                    tempRect.Y = tempRect.Bottom + offset;
                    tempRect.Height = height;

                    if (tempRect.Bottom > _obszarZadruku.Bottom)
                    {
                        tempRect.Height = _obszarZadruku.Bottom - tempRect.Y;
                    }
                }
                // Moves the rectangle in by paddingX and paddingY and takes twice each off its
                // size, leaving an equal inset on every side. For example, a 390-wide cell with
                // paddingX 12 becomes 366 wide and starts 12 further right.
                tempRect.Offset(paddingX, paddingY);
                tempRect.Width -= paddingX * 2;
                tempRect.Height -= paddingY * 2;
            }
            else
            {
                tempRect.X = x;
                tempRect.Width = width;
                // Same left clip as in landscape.
                if (tempRect.X < _obszarZadruku.X)
                {
                    tempRect.Width = tempRect.Right - _obszarZadruku.X;
                    if (isPreview) tempRect.X = _obszarZadruku.X;
                }
                // Even nr (2, 4, 6, 8 and 0) goes to the second column, which starts offset to the
                // right of the first column's right edge, with the width reset.
                if (nr%2==0)
                {
                    tempRect.X = tempRect.Right + offset;
                    tempRect.Width = width;
                }

                if (tempRect.Right > _obszarZadruku.Right)
                {
                    tempRect.Width = _obszarZadruku.Right - tempRect.X;
                }

                tempRect.Y = y;
                tempRect.Height = height;
                if (tempRect.Y < _obszarZadruku.Y)
                {
                    tempRect.Height = tempRect.Bottom - _obszarZadruku.Y;
                    if (isPreview) tempRect.Y = _obszarZadruku.Y;
                }

                // (nr - 1) / 2 truncates toward zero to give the row: nr 1-2 are row 0, 3-4 row 1,
                // 5-6 row 2 and 7-8 row 3, while nr 0 also falls in row 0. Rows are stacked with
                // no gap, each starting at the previous bottom.
                if (((nr - 1) / 2) >= 1)
                {
                    tempRect.Y = tempRect.Bottom;
                    tempRect.Height = height;
                }
                if (((nr - 1) / 2) >= 2)
                {
                    tempRect.Y = tempRect.Bottom;
                }
                if (((nr - 1) / 2) == 3)
                {
                    tempRect.Y = tempRect.Bottom;
                }

                // A row reaching below the printable area is cut at its bottom.
                if (tempRect.Bottom > _obszarZadruku.Bottom)
                {
                    tempRect.Height = _obszarZadruku.Bottom - tempRect.Y;
                }

                tempRect.Offset(paddingX, paddingY);
                tempRect.Width -= paddingX * 2;
                tempRect.Height -= paddingY * 2;
            }
            
                
            return tempRect;
        }
    }
}
