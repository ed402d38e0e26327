using System;
using System.Drawing;
using System.Windows.Forms;

namespace BraroRa
{
    /// <summary>
    /// A rich text box that draws its text onto any Graphics, page by page. Each paragraph is drawn
    /// in the font and colour of its first character, wrapped to the width of the rectangle.
    /// </summary>
    public class RichTextImager : RichTextBox
    {
        /// <summary>
        /// Lines are measured on a 100 dpi bitmap, as PrintInstruction.TextSize measures: Mono's
        /// printer graphics give them another height than the preview's, and the pages broke elsewhere.
        /// </summary>
        static readonly Graphics pomiar = Pomiar();

        static Graphics Pomiar()
        {
            Bitmap bitmapa = new Bitmap(1, 1);
            bitmapa.SetResolution(100, 100);
            return Graphics.FromImage(bitmapa);
        }

        /// <summary>
        /// Draws the characters from charFrom up to charTo that fit into rect, whole lines only; with
        /// measureOnly nothing is drawn. Returns the index of the first character that did not fit,
        /// or charTo when all of them did.
        /// </summary>
        public int Print(bool measureOnly, Graphics graphics, Rectangle rect, int charFrom, int charTo)
        {
            string text = Text;
            float y = rect.Top;
            StringFormat format = new StringFormat(StringFormatFlags.LineLimit);
            int i = charFrom;
            while (i < charTo)
            {
                int end = text.IndexOf('\n', i);
                if (end < 0 || end > charTo) end = charTo;
                string paragraph = text.Substring(i, end - i);
                Select(i, 0);
                Font font = SelectionFont ?? Font;
                int fitted, lines;
                SizeF size = pomiar.MeasureString(paragraph.Length == 0 ? " " : paragraph, font, new SizeF(rect.Width, Math.Max(0, rect.Bottom - y)), format, out fitted, out lines);
                if (lines == 0) return i;
                fitted = Math.Min(fitted, paragraph.Length);
                if (!measureOnly)
                    graphics.DrawString(paragraph.Substring(0, fitted), font, new SolidBrush(SelectionColor), new RectangleF(rect.Left, y, rect.Width, size.Height), format);
                y += size.Height;
                if (fitted < paragraph.Length) return i + fitted;
                i = end + 1;
            }
            return Math.Min(i, charTo);
        }
    }
}
