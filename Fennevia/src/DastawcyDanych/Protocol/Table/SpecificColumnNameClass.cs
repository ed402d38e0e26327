/*
 * Supplies fixed column-name strings for protocol tables through read-only properties. The backing
 * fields are protected and preset, so a subclass can rename a column by assigning its field.
 * ColumnTitleText and ColumnSymbol can also be overridden outright.
 */
using Fennevia.DastawcyDanych.BazaDanych;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Xml.Serialization;
using SharedTools;
using PdfSharp.Pdf;
using PdfSharp.Drawing;
namespace Fennevia.DastawcyDanych.Protocol.Table
{
    public class SpecificColumnNameClass
    {
        /// <summary>
        /// Each field holds the name of a column in the table data, and its getter returns the
        /// field unchanged; for example, ColumnOcena returns "TAB_Evaluate".
        /// </summary>
        protected string columnNameTABk_1_ID = "TABk_1_ID", columnRowInfo = "TAB_ImportFrom", columnNameTAB_Index = "TAB_Index",
            columnNameRowTyp = "TAB_RowTyp", columnTitleText = "TAB_Name", columnSymbol = "TAB_Symbol", columnOcena = "TAB_Evaluate", columnUwagi = "TAB_Warnings", columnNo = "TAB_1",
            columnTreeID = "TAB_TreID";
        /// <summary>
        /// The table type argument sets nothing, so every instance starts from the same default
        /// names.
        /// </summary>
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

        public virtual string ColumnTitleText
        {
            get { return columnTitleText; }
        }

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
