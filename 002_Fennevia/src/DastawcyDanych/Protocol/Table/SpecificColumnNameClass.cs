using Fennevia.DastawcyDanych.BazaDanych;
using System.Windows.Forms;
using System.Data.SQLite;
using Fennevia.DastawcyDanych.FotonSQLClient;
using Fennevia.SqlSheet;
using Fennevia.Import;
using System.Xml.Serialization;
using Fennevia.Protokoly.Przyrzad;
using SharedTools;
using Fennevia.DastawcyDanych.Schematic;
using Schematic2FilesImport;
using Fennevia.Report.KolumnaRaportu;
using Fennevia.Report.ProtokolRaportu;
using Fennevia.Report.Szablon;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
using Fennevia.Targi;
using Schematic;
using Schematic.Translacja;
using Fennevia.WyborCzujnikow;
using Fennevia.Formatka;
using Fennevia.Ciag;
using AdamDll;
using Fennevia.Schematic;
using Fennevia.Importer5;
using Fennevia.Terminologia;
using Fennevia.Config;
using Fennevia.Foton2UpdateInfo;
namespace Fennevia.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Supplies the fixed column names shared by protocol tables. Every name is a constant string,
    /// so renaming one changes which stored column a table reads and writes.
    /// </summary>
    public class SpecificColumnNameClass
    {
        protected string columnNameTABk_1_ID = "TABk_1_ID", columnRowInfo = "TAB_ImportFrom", columnNameTAB_Index = "TAB_Index",
            columnNameRowTyp = "TAB_RowTyp", columnTitleText = "TAB_Name", columnSymbol = "TAB_Symbol", columnOcena = "TAB_Evaluate", columnUwagi = "TAB_Warnings", columnNo = "TAB_1",
            columnTreeID = "TAB_TreID";
        public SpecificColumnNameClass(TableAndElements typ)
        {
        }

        public string ColumnNameTABk_1_ID
        {
            get { return columnNameTABk_1_ID; }
        }

        public string ColumnRowInfo
        {
            get { return columnRowInfo; }
        }

        public string ColumnNameTAB_Index
        {
            get { return columnNameTAB_Index; }
        }

        public string ColumnNameRowTyp
        {
            get { return columnNameRowTyp; }
        }

        /// <summary>
        /// Virtual so that a derived table can point the title column elsewhere while the other
        /// column names stay fixed.
        /// </summary>
        public virtual string ColumnTitleText
        {
            get { return columnTitleText; }
        }

        /// <summary>
        /// Virtual for the same reason as the title column: the symbol column can be redirected per
        /// table.
        /// </summary>
        public virtual string ColumnSymbol
        {
            get { return columnSymbol; }
        }

        public string ColumnOcena
        {
            get { return columnOcena; }
        }

        public string ColumnUwagi
        {
            get { return columnUwagi; }
        }

        public string ColumnNo
        {
            get { return columnNo; }
        }

        public string ColumnTreeID
        {
            get { return columnTreeID; }
        }
    }
}
