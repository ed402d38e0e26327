/*
 * Turns a client's object tree into a two-column table and shows it in a print preview. Print
 * loads the language strings, fills the print parameters with the table from BuildTable, and sets
 * the shared static PrintInstruction state before opening the dialog. BuildTable writes the client
 * row and then AddElements walks the tree depth-first, so every object is followed by its test
 * points and then its children.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using BraroRa.Wydruki;
using ComponentFactory.Krypton.Toolkit;
using Reader4;
using Reader4.Wydruki;
using Reader5.SendStructure;

namespace Reader5.Wydruki
{
    /// <summary>
    /// Prints a client's structure as it would go to the meter: each object on its own line,
    /// indented by level, with its test points under it, in the preview window of the reader.
    /// </summary>
    public class classTreeMapPrinter
    {
        /// <summary>
        /// Shows the preview modally over owner and returns only after the dialog is closed and
        /// disposed.
        /// </summary>
        public static void Print(Form owner, Klient klient, Func<string, List<string>> testPointsOfObject, string language, KryptonManager manager)
        {
            Lang lang = null;
            // There is no break, so when more than one embedded name ends in lang_<language>.xml,
            // the last one listed wins.
            foreach (string name in Zasoby.LoadElementList("Reader4.Lang.lang"))
                if (name.ToLower().EndsWith("lang_" + language.ToLower() + ".xml"))
                    lang = new Lang(Zasoby.loadXML(name));
            if (lang == null)
                lang = new Lang(Zasoby.loadXML("Reader4.Lang.lang_pl.xml"));

            parametryWydruku_PrintSelectData druk = new parametryWydruku_PrintSelectData();
            druk.title = lang.ReadString("print", "treeMapTitle", "treeMapTitle");
            druk.obiectName = klient.Name + "\n" + klient.Adress + "\n" + klient.ZipCode + " " + klient.City;
            druk.wykonawca = "";
            druk.meterName = "";
            druk.fileName = "";
            druk.data = DateTime.Now;
            druk.dataGridviewtoPrint = BuildTable(klient, testPointsOfObject);
            druk.ustawieniaDrukarki = new PrinterSettings();
            druk.ustawieniaStrony = druk.ustawieniaDrukarki.DefaultPageSettings;
            // These fields are static, so the language and table style stay set for any print that
            // runs after this one.
            PrintInstruction.printLang = lang;
            PrintInstruction.staticTableStyle = new classTableStyle();
            frmPrintPrewiew dlg = new frmPrintPrewiew(druk, lang, manager);
            dlg.PageSettinButtonVisible = true;
            dlg.SelectPrinterButtonVisible = true;
            dlg.ButtonBackAndChangePreferensVisible = false;
            dlg.ShowDialog(owner);
            dlg.Dispose();
        }

        /// <summary>Rows for the print: 0 the client, 1 an object, 3 its test points.</summary>
        internal static DataTable BuildTable(Klient klient, Func<string, List<string>> testPointsOfObject)
        {
            DataTable table = new DataTable();
            table.Columns.Add("RowType", typeof(int));
            table.Columns.Add("Col0", typeof(string));
            table.Rows.Add(0, klient.Name);
            AddElements(table, klient.elementy, testPointsOfObject);
            return table;
        }

        private static void AddElements(DataTable table, List<StructureElement> elements, Func<string, List<string>> testPointsOfObject)
        {
            foreach (StructureElement element in elements)
            {
                // Four spaces per level, so an object at Level 2 starts with 8 spaces.
                table.Rows.Add(1, new string(' ', 4 * element.Level) + element.Text);
                // A null callback or a null or empty list adds no test-point row.
                List<string> points = testPointsOfObject == null ? null : testPointsOfObject(element.Key);
                // The points are joined with a trailing separator, so ["A", "B"] becomes "A;B;".
                if (points != null && points.Count > 0)
                    table.Rows.Add(3, string.Join(";", points) + ";");
                // Recursing after the object's own rows keeps each child below its parent's test
                // points.
                AddElements(table, element.children, testPointsOfObject);
            }
        }
    }
}
