/*
 * Presents a single in-memory row, held as a column-name-to-value dictionary, as a protocol table
 * so that table-based code can read and write it. Reads and writes ignore the row index and go to
 * that one dictionary. Reads of Text and OnlyValue columns are rescaled to the column's prefix.
 * Inserting a fuse and choosing a fuse from a group are not done here; both are forwarded through
 * events to the subscriber.
 */
using System;
using System.Collections.Generic;
using Fennevia.DastawcyDanych.BazaDanych;
using SharedTools;

namespace Fennevia.DastawcyDanych.Protocol.Table
{
    class ProtocolTableVirtual : ProtocolTableBase
    {
        Dictionary<string, object> pierwszyWiersz;
        /// <summary>
        /// Passes -1 to the base and marks the protocol type as NoTableTyp. The dictionary is kept
        /// by reference, so later writes also change the caller's dictionary.
        /// </summary>
        public ProtocolTableVirtual(Dictionary<string, object> _pierwszyWiersz)
            : base(-1)
        {
            TypProtokolu = TableAndElements.NoTableTyp;
            pierwszyWiersz = _pierwszyWiersz;
        }

        public Dictionary<string, object> PierwszyWiersz
        {
            get { return pierwszyWiersz; }
        }

        public override object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            // A missing column gives null, and a stored null is returned unchanged.
            if (pierwszyWiersz.ContainsKey(opcjeKolumn.columnName))
            {
                object returnValue = pierwszyWiersz[opcjeKolumn.columnName];
                if (returnValue != null)
                {
                    // For Text and OnlyValue columns, a value whose string form parses as a
                    // decimal is converted from EnumPrefix.NaN to the column's prefix and rounded
                    // to 2 places using round-half-to-even, so a converted 1.125 becomes 1.12.
                    // Values that don't parse are returned as stored.
                    if (opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text
                        || opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
                    {
                        decimal valueNow;
                        if (decimal.TryParse(returnValue.ToString(), out valueNow))
                        {
                            valueNow = Math.Round(LocalBraroraUnit.ConvertFromTo(valueNow, EnumPrefix.NaN, opcjeKolumn.prefix),2);
                            return valueNow; ;
                        }
                    }
                }
                return returnValue;
            }
            return null;
        }

        /// <summary>
        /// Returns the raw stored value without unit conversion, or null when the column is absent.
        /// </summary>
        public override object ValueNeed(int rows, string columnName)
        {
            if (pierwszyWiersz.ContainsKey(columnName))
            {
                return pierwszyWiersz[columnName];
            }
            return null;
        }

        public override void ValuePush(int rows, string columnName, object value, string undoString)
        {
            // Removing the key first lets Add overwrite an existing column instead of throwing on
            // a duplicate key.
            if (pierwszyWiersz.ContainsKey(columnName))
            {
                pierwszyWiersz.Remove(columnName);
            }
            pierwszyWiersz.Add(columnName, value);
        }

        public override void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            // Only a list holding exactly one row is applied, and any other count leaves the row
            // untouched. Values are stored as their ToString text.
            if (ListNowychDanychWierszy.Count == 1)
            {
                foreach (var d in ListNowychDanychWierszy[0])
                    ValuePush(updateRowIndex, d.Key, d.Value.ToString(), null);
            }
        }

        public override void UpdateDataRow(int updateRowIndex, Dictionary<string, object> noweDaneWiersza, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            foreach (var d in noweDaneWiersza)
                ValuePush(updateRowIndex, d.Key, d.Value.ToString(), null);
        }

        /// <summary>
        /// Appends a copy of each given name to the inherited groupFuseField list and keeps the
        /// existing entries.
        /// </summary>
        public void SetGroupField(List<string> grupa)
        {
            for (int i = 0; i < grupa.Count; i++)
            {
                groupFuseField.Add(grupa[i].Clone().ToString());
            }
        }
        /// <summary>
        /// mowi tabeli aby ta wstawila bezpiecznik w pole wskazane po jego wybraniu
        /// za wlozenie w odpowiednia komorke odpowiada tabela wywolujaca zmiane
        /// </summary>
        public event Delegat_InserFuseIntoField onInsertFuseInfoField;
        public delegate bool Delegat_InserFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane);
        /// <summary>
        /// Raises the event with the whole row dictionary so that the subscriber places the fuse.
        /// With no subscriber nothing happens, and the handler's bool result is discarded.
        /// </summary>
        public override void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
            if (onInsertFuseInfoField != null)
                onInsertFuseInfoField(columnName, bezpiecznik, pierwszyWiersz);
        }

        public event Delegat_GetFuseFromGroup onGetFuseFromGroup;
        public delegate Fuse Delegat_GetFuseFromGroup(string columnName, int rowIndex, decimal newTa);
        /// <summary>
        /// Without a subscriber, a default Fuse is returned instead of null.
        /// </summary>
        public override Fuse GetFuseFromGroup(string columnName, int rowIdnex, decimal newTa)
        {
            if (onGetFuseFromGroup != null)
                return onGetFuseFromGroup(columnName, rowIdnex, newTa);
            return new Fuse();
        }
    }
}
