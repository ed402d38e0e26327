using System;
using System.Data;
using BraroRa.Wydruki;

namespace Reader4.Wydruki
{
    /// <summary>
    /// What the print of the current table needs: the header texts and the table, one element
    /// per row.
    /// </summary>
    internal class parametryWydruku_PrintSelectData : ParametryDrukuClass
    {
        internal string title;
        internal string obiectName;
        internal string wykonawca;
        internal string meterName;
        internal string fileName;
        internal DataTable dataGridviewtoPrint;
        internal DateTime data;

        public override bool HasMoreElements()
        {
            return currentElementIndex < dataGridviewtoPrint.Rows.Count;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new printDocument_printSelectData(this);
        }
    }
}
