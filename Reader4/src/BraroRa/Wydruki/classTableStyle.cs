/*
 * These are per-instance, mutable defaults for table drawing: black text and borders on white,
 * with bold, centred headers on light grey. A caller can replace any field before drawing.
 */
using System.Drawing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Colours and fonts of the tables that PrintInstruction draws.
    /// </summary>
    internal class classTableStyle
    {
        internal Color tableBackground = Color.White;
        internal Color tableBorderColor = Color.Black;
        internal Color tableFontColor = Color.Black;
        internal Color tableHeaderBackground = Color.LightGray;
        internal Color tableHeaderFontColor = Color.Black;
        internal Color tableHederBorderColor = Color.Black;
        /// <summary>
        /// Each instance creates its own Font and StringFormat objects, which are disposable GDI+
        /// resources.
        /// </summary>
        internal Font tableFont = new Font("Arial", 8F);
        internal Font tableHeaderFont = new Font("Arial", 8F, FontStyle.Bold);
        internal StringFormat tableHeaderFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
    }
}
