/*
 * Attachment E replaces the base's table handling with ProtocolTableE. LoadTable takes its rows,
 * IsVisibleColumn shows four columns, and SaveTable rewrites the whole table from the grid. The
 * base hides the remarks for this type and does not save them.
 */
using System.Collections.Generic;
using System.Data;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;

namespace Fennevia.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment E: a list of elements with description, verdict and remarks, kept in the
    /// protocol's ZalacznikE table.
    /// </summary>
    public class ControlZalacznik5 : ControlZalacznik
    {
        private ProtocolTableE tabelaE;

        public ControlZalacznik5(int TRE_ID) : base(TRE_ID, ZalcznikiType.Zalacznik5, null)
        {
        }

        private ProtocolTableE TabelaE
        {
            // Built on first use because LoadTable runs from the base constructor, after _treeID
            // is set there; a field initializer would run before that.
            get { return tabelaE ?? (tabelaE = new ProtocolTableE(_treeID)); }
        }

        protected override DataTable LoadTable()
        {
            return TabelaE.ReLoadRowDataSource();
        }

        protected override bool IsVisibleColumn(string name)
        {
            SpecificColumnNameClass kolumny = TabelaE.SpecyficzneKolumny;
            return name == kolumny.ColumnTitleText || name == "TAB_Description" || name == kolumny.ColumnOcena || name == kolumny.ColumnUwagi;
        }

        /// <summary>
        /// The rows are written anew, numbered in their order.
        /// </summary>
        protected override void SaveTable(DataTable dane)
        {
            SpecificColumnNameClass kolumny = TabelaE.SpecyficzneKolumny;
            List<Dictionary<string, object>> wiersze = new List<Dictionary<string, object>>();
            // Deleted rows are skipped because reading their values throws. wiersze.Count is read
            // before each Add, so for three rows TAB_Index becomes 0, 1, 2 and TAB_1 becomes 1, 2,
            // 3.
            foreach (DataRow row in dane.Rows)
                if (row.RowState != DataRowState.Deleted)
                    wiersze.Add(new Dictionary<string, object>
                    {
                        { "TAB_TreID", (long)_treeID }, { "TAB_RowTyp", (long)ProtocolTableBase.rowType.DataRow },
                        { "TAB_Index", (long)wiersze.Count }, { "TAB_1", (long)wiersze.Count + 1 },
                        { kolumny.ColumnTitleText, row[kolumny.ColumnTitleText] }, { "TAB_Description", row["TAB_Description"] },
                        { kolumny.ColumnOcena, row[kolumny.ColumnOcena] }, { kolumny.ColumnUwagi, row[kolumny.ColumnUwagi] },
                    });
            // All stored rows are removed first. With no rows left in the grid, the table stays
            // empty.
            TabelaE.DeleteAllRows(null);
            if (wiersze.Count > 0)
                TabelaE.AddDataRowToEndAsCopy(wiersze, null);
        }
    }
}
