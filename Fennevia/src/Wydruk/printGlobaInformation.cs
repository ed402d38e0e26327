/*
 * Prints the page of global attachments: after the header, it hands the work to
 * printZalacznikiZNormy.PrintAllZalaczniki when printZalacznikiFromDefinition is set, and
 * otherwise ends the section at once.
 */
using BraroRa.Wydruki;

namespace Fennevia.Wydruk
{
    class printGlobaInformation
    {

        static public void PrintPage(out bool end)
        {
            Foton2ParametryDrukuClass.PrintHeader();
            if (((Foton2ParametryDrukuClass)(PrintInstruction.parametry)).globalneRzeczy.printZalacznikiFromDefinition)
            {
                end = PrintZalacznikiGlobalne();
            }
            else
            {
                // With the flag off, only the header is printed, and the section finishes on this
                // page.
                end = true;
            }
        }

        /// <summary>
        /// Print załączniki global
        /// </summary>
        /// <returns></returns>
        static private bool PrintZalacznikiGlobalne()
        {
            return printZalacznikiZNormy.PrintAllZalaczniki(-1);
        }
    }
}
