/*
 * Stores and reads the attachments of one record, identified by its TREk_1_ID, for each
 * ZalcznikiType. Zalacznik5 is kept as element rows reached through the owner's
 * TableAndProtocolElements. The other types are kept in SettingShortTable under keys of the form
 * "ZALACZNIK.<type>.<id>.<suffix>". They are held either as key/value dictionaries, where the
 * suffix is the dictionary key, or as tables whose rows share one key ending in Table_A, Table_B
 * or Table_C and spread their fields over SET_Value1 to SET_Value5. Static helpers map a type to
 * its table enum, its editing control and its localized label.
 */
namespace Fennevia.DastawcyDanych.Protocol {
    using Fennevia.KontrolkiGlowne.zalaczniki;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;

    public class ProtocolZalaczniki {
        /// <summary>
        /// The protocol object that runs every query, setting lookup and undo point in this class
        /// and holds the modified flag; it is set once in the constructor.
        /// </summary>
        private classProtokol owner;
        private const string Key = "ZALACZNIK.";

        public ProtocolZalaczniki(classProtokol _owner) {
            this.owner = _owner;
        }

        /// <summary>
        /// True as soon as any attachment type has data for the record. The four settings-based
        /// types are probed with a key ending in ".%", the same prefix pattern DeleteAttachment
        /// matches with LIKE, and Zalacznik5 is probed by counting its element rows. The || chain
        /// stops at the first hit, so the element count runs only when no settings key matched. For
        /// record 42 the first probe is "ZALACZNIK.Ogledziny.42.%".
        /// </summary>
        public bool CzyDodanoZalacznik(long TREk_1_ID) {
            return this.owner.SettingShortStringExistKey("ZALACZNIK." + ZalcznikiType.Ogledziny.ToString() + "." + TREk_1_ID.ToString() + ".%", true)
                || this.owner.SettingShortStringExistKey("ZALACZNIK." + ZalcznikiType.Zalacznik2.ToString() + "." + TREk_1_ID.ToString() + ".%", true)
                || this.owner.SettingShortStringExistKey("ZALACZNIK." + ZalcznikiType.Zalacznik3.ToString() + "." + TREk_1_ID.ToString() + ".%", true)
                || this.owner.SettingShortStringExistKey("ZALACZNIK." + ZalcznikiType.Zalacznik4.ToString() + "." + TREk_1_ID.ToString() + ".%", true)
                || (this.owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, TREk_1_ID) > 0);
        }

        public bool CzyDodanoZalacznik(ZalcznikiType typ, long TREk_1_ID) {
            // Zalacznik5 has no settings keys, so its presence is judged by its row count in the
            // ZalacznikE element table.
            if (typ == ZalcznikiType.Zalacznik5) {
                return (this.owner.TableAndProtocolElements.CheckCountDataInTableForTRE_ID(TableAndElements.ZalacznikE, TREk_1_ID) > 0);
            }
            // Builds the same prefix pattern as the other overload; Concat turns the boxed id into
            // its decimal text.
            return this.owner.SettingShortStringExistKey(string.Concat(new object[] { "ZALACZNIK.", typ.ToString(), ".", TREk_1_ID, ".%" }), true);
        }

        /// <summary>
        /// Removes every stored entry of one type for the record and returns true on success; any
        /// exception is logged and reported as false instead of propagating.
        /// </summary>
        public bool DeleteAttachment(ZalcznikiType typ, long TREk_1_ID) {
            try {
                if (typ == ZalcznikiType.Zalacznik5) {
                    // Zalacznik5 entries are element rows, removed by the record id.
                    Program.protokol.TableAndProtocolElements.DeleteElement(TREk_1_ID, TableAndElements.ZalacznikE, null);
                    return true;
                }
                using (SQLiteCommand cmd = new SQLiteCommand()) {
                    // The LIKE pattern matches every key under the type and record prefix, so both
                    // dictionary entries and Table_A/B/C rows are removed; type Zalacznik3 with id
                    // 7 gives 'ZALACZNIK.Zalacznik3.7.%'.
                    cmd.CommandText = cmd.CommandText + "DELETE FROM `SettingShortTable` WHERE `SET_Key` LIKE 'ZALACZNIK." + typ.ToString() + "." + TREk_1_ID.ToString() + ".%'";
                    this.owner.ExecuteNonQuery(cmd);
                }
                // The method's result comes from this second delete on the same pattern, not from
                // the SQL above.
                return this.owner.SettingStringDelete("ZALACZNIK." + typ.ToString() + "." + TREk_1_ID.ToString() + ".%", true);
            }
            catch (Exception exception) {
                Logger.WriteError("DeleteAttachment(): " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Deletes only the rows of one table-shaped attachment, matched by exact key equality, so
        /// other tables and the dictionary entries of the same record stay. SaveAttachmentDataTable
        /// inserts new rows only when this returns true.
        /// </summary>
        public bool DeleteAttachment(ZalcznikiType typ, int TREk_1_ID, string tableName) {
            try {
                if (typ == ZalcznikiType.Zalacznik5) {
                    Program.protokol.TableAndProtocolElements.DeleteElement(TREk_1_ID, TableAndElements.ZalacznikE, null);
                    return true;
                }
                using (SQLiteCommand cmd = new SQLiteCommand()) {
                    cmd.CommandText = "DELETE FROM`SettingShortTable` WHERE `SET_Key`=@SET_Key";
                    cmd.Parameters.Add("@SET_Key", DbType.String);
                    cmd.Parameters["@SET_Key"].Value = string.Concat(new object[] { "ZALACZNIK.", typ.ToString(), ".", TREk_1_ID, ".", tableName });
                    return this.owner.ExecuteNonQuery(cmd);
                }
            }
            catch (Exception exception) {
                Logger.WriteError("DeleteAttachment(): " + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Gathers every settings entry under the type and record prefix into one dictionary; it is
        /// the read counterpart of SaveAttachmentDictionary.
        /// </summary>
        public Dictionary<string, string> LoadAttachmentDictionary(ZalcznikiType typ, long TREk_1_ID) {
            return this.owner.LoadToDictionaryWithKeySettingShort(string.Concat(new object[] { "ZALACZNIK.", typ.ToString(), ".", TREk_1_ID, ".%" }), true);
        }

        /// <summary>
        /// Reads all rows of one table-shaped attachment. The column aliases are the names
        /// SaveAttachmentDataTable reads from each row, so a loaded table can be edited and saved
        /// back with the same shape.
        /// </summary>
        public DataTable LoadAttachmentDataTable(ZalcznikiType typ, long TREk_1_ID, string tableName) {
            DataTable databasetable = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand();
            if (tableName == "Table_A")
                cmd.CommandText = "SELECT `SETk_1_ID` AS 'Ak_1_ID',`SET_Value1` AS 'A_Name',`SET_Value2` AS 'A_Value',`SET_Value3` AS 'A_Description'";
            else if (tableName == "Table_B")
                cmd.CommandText = "SELECT `SETk_1_ID` AS 'Bk_1_ID',`SET_Value1` AS 'B_Name',`SET_Value2` AS 'B_Dobor',`SET_Value3` AS 'B_Montaz',`SET_Value4` AS 'B_Description'";
            else if (tableName == "Table_C")
                cmd.CommandText = "SELECT `SETk_1_ID` AS 'Ck_1_ID',`SET_Value1` AS 'C_Name',`SET_Value2` AS 'C_Obecnosc',`SET_Value3` AS 'C_Umiejscowienie',`SET_Value4` AS 'C_Sformulowanie',`SET_Value5` AS 'C_Description'";
            // The FROM and WHERE part is shared by all three column lists and matches the exact
            // key that the save writes.
            cmd.CommandText = cmd.CommandText + " FROM `SettingShortTable` WHERE `SET_Key`=@SET_Key";
            cmd.Parameters.Add("@SET_Key", DbType.String);
            cmd.Parameters["@SET_Key"].Value = "ZALACZNIK." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
            // A failed query yields null rather than an empty table, so callers can tell an error
            // from an attachment with no rows.
            if (!this.owner.Execute(cmd, databasetable)) {
                databasetable = null;
            }
            cmd.Dispose();
            cmd = null;
            return databasetable;
        }

        /// <summary>
        /// Maps an attachment type to its element-table enum; Empty or any unlisted value falls
        /// through to NoTableTyp.
        /// </summary>
        public static TableAndElements ConvertToTableAndObjecElements(ZalcznikiType typ) {
            switch (typ) {
                case ZalcznikiType.Ogledziny:
                    return TableAndElements.ZalacznikA;

                case ZalcznikiType.Zalacznik2:
                    return TableAndElements.ZalacznikB;

                case ZalcznikiType.Zalacznik3:
                    return TableAndElements.ZalacznikC;

                case ZalcznikiType.Zalacznik4:
                    return TableAndElements.ZalacznikD;

                case ZalcznikiType.Zalacznik5:
                    return TableAndElements.ZalacznikE;
            }
            return TableAndElements.NoTableTyp;
        }

        /// <summary>
        /// Creates the editing control for a type and passes the record id on; Empty or any
        /// unlisted value yields null, so callers must check the result before using it.
        /// </summary>
        public static ControlZalacznik UtworzKontrolkeZalacznika(ZalcznikiType typ, int TRE_ID) {
            switch (typ) {
                case ZalcznikiType.Ogledziny:
                    return new ControlZalacznik1(TRE_ID);

                case ZalcznikiType.Zalacznik2:
                    return new ControlZalacznik2(TRE_ID);

                case ZalcznikiType.Zalacznik3:
                    return new ControlZalacznik3(TRE_ID);

                case ZalcznikiType.Zalacznik4:
                    return new ControlZalacznik4(TRE_ID);

                case ZalcznikiType.Zalacznik5:
                    return new ControlZalacznik5(TRE_ID);
            }
            return null;
        }

        /// <summary>
        /// Returns the localized caption for a type, looked up under the control's name in the
        /// interface language; Empty or any unlisted value gives null.
        /// </summary>
        public static string ZalacznikLabel(ZalcznikiType typ) {
            switch (typ) {
                case ZalcznikiType.Ogledziny:
                    return Program.interfaceLang.ReadString("ControlZalacznik1", "ControlZalacznik1", "ControlZalacznik1");

                case ZalcznikiType.Zalacznik2:
                    return Program.interfaceLang.ReadString("ControlZalacznik2", "ControlZalacznik2", "ControlZalacznik2");

                case ZalcznikiType.Zalacznik3:
                    return Program.interfaceLang.ReadString("ControlZalacznik3", "ControlZalacznik3", "ControlZalacznik3");

                case ZalcznikiType.Zalacznik4:
                    return Program.interfaceLang.ReadString("ControlZalacznik4", "ControlZalacznik4", "ControlZalacznik4");

                case ZalcznikiType.Zalacznik5:
                    return Program.interfaceLang.ReadString("ControlZalacznik5", "ControlZalacznik5", "ControlZalacznik5");
            }
            return null;
        }

        /// <summary>
        /// Lists every attachment type except Empty, in Enum.GetValues order, which is sorted by
        /// underlying value, so a member added to the enum appears here without changes.
        /// </summary>
        public static ZalcznikiType[] GetOnlyWorkAttachmet() {
            List<ZalcznikiType> su1_answers = new List<ZalcznikiType>();
            su1_answers.AddRange((ZalcznikiType[])Enum.GetValues(typeof(ZalcznikiType)));
            su1_answers.Remove(ZalcznikiType.Empty);
            return su1_answers.ToArray();
        }

        /// <summary>
        /// The undo point is set only when a text is given, and it is taken before the delete and
        /// inserts below.
        /// </summary>
        public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela, string undoText) {
            if (!string.IsNullOrEmpty(undoText))
                this.owner.UNDOSetNewPoint(undoText);
            this.SaveAttachmentDataTable(typ, TREk_1_ID, tableName, tabela);
        }

        public void SaveAttachmentDataTable(ZalcznikiType typ, int TREk_1_ID, string tableName, DataTable tabela) {
            // Replaces the whole table: the old rows under the key are deleted first, and if that
            // delete fails nothing is inserted. A null table only clears the stored rows.
            if (this.DeleteAttachment(typ, TREk_1_ID, tableName)) {
                if (tabela != null) {
                    // Each DataRow becomes its own settings row under the same key, inserted in
                    // row order. The column list and the parameter list come from matching
                    // tableName branches, so their counts agree.
                    for (int i = 0; i < tabela.Rows.Count; i++) {
                        SQLiteCommand cmd = new SQLiteCommand();
                        cmd.CommandText = "INSERT INTO `SettingShortTable` (`SET_Key`,";
                        if (tableName == "Table_A")
                            cmd.CommandText = cmd.CommandText + "`SET_Value1`,`SET_Value2`,`SET_Value3`)";
                        else if (tableName == "Table_B")
                            cmd.CommandText = cmd.CommandText + "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`)";
                        else if (tableName == "Table_C")
                            cmd.CommandText = cmd.CommandText + "`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`,`SET_Value5`)";
                        cmd.CommandText = cmd.CommandText + " VALUES (@SET_Key,";
                        cmd.Parameters.Add("@SET_Key", DbType.String);
                        cmd.Parameters["@SET_Key"].Value = "ZALACZNIK." + typ.ToString() + "." + TREk_1_ID.ToString() + "." + tableName;
                        if (tableName == "Table_A") {
                            cmd.CommandText = cmd.CommandText + "@SET_Value1,@SET_Value2,@SET_Value3)";
                            cmd.Parameters.Add("@SET_Value1", DbType.String);
                            // ToString turns DBNull cells into empty strings. A missing column
                            // such as A_Name throws from the row indexer, and nothing here catches
                            // that exception.
                            cmd.Parameters["@SET_Value1"].Value = tabela.Rows[i]["A_Name"].ToString();
                            cmd.Parameters.Add("@SET_Value2", DbType.String);
                            cmd.Parameters["@SET_Value2"].Value = tabela.Rows[i]["A_Value"].ToString();
                            cmd.Parameters.Add("@SET_Value3", DbType.String);
                            cmd.Parameters["@SET_Value3"].Value = tabela.Rows[i]["A_Description"].ToString();
                        }
                        else if (tableName == "Table_B") {
                            cmd.CommandText = cmd.CommandText + "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4)";
                            cmd.Parameters.Add("@SET_Value1", DbType.String);
                            cmd.Parameters["@SET_Value1"].Value = tabela.Rows[i]["B_Name"].ToString();
                            cmd.Parameters.Add("@SET_Value2", DbType.String);
                            cmd.Parameters["@SET_Value2"].Value = tabela.Rows[i]["B_Dobor"].ToString();
                            cmd.Parameters.Add("@SET_Value3", DbType.String);
                            cmd.Parameters["@SET_Value3"].Value = tabela.Rows[i]["B_Montaz"].ToString();
                            cmd.Parameters.Add("@SET_Value4", DbType.String);
                            cmd.Parameters["@SET_Value4"].Value = tabela.Rows[i]["B_Description"].ToString();
                        }
                        else if (tableName == "Table_C") {
                            cmd.CommandText = cmd.CommandText + "@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4,@SET_Value5)";
                            cmd.Parameters.Add("@SET_Value1", DbType.String);
                            cmd.Parameters["@SET_Value1"].Value = tabela.Rows[i]["C_Name"].ToString();
                            cmd.Parameters.Add("@SET_Value2", DbType.String);
                            cmd.Parameters["@SET_Value2"].Value = tabela.Rows[i]["C_Obecnosc"].ToString();
                            cmd.Parameters.Add("@SET_Value3", DbType.String);
                            cmd.Parameters["@SET_Value3"].Value = tabela.Rows[i]["C_Umiejscowienie"].ToString();
                            cmd.Parameters.Add("@SET_Value4", DbType.String);
                            cmd.Parameters["@SET_Value4"].Value = tabela.Rows[i]["C_Sformulowanie"].ToString();
                            cmd.Parameters.Add("@SET_Value5", DbType.String);
                            cmd.Parameters["@SET_Value5"].Value = tabela.Rows[i]["C_Description"].ToString();
                        }
                        this.owner.WykonajPolecenie(cmd, null);
                        // isModified is set only inside the loop, so saving an empty table clears
                        // the old rows without setting it.
                        this.owner.isModified = true;
                        cmd.Dispose();
                        cmd = null;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same undo handling as the DataTable overload, then saves the dictionary.
        /// </summary>
        public void SaveAttachmentDictionary(ZalcznikiType typ, int TREk_1_ID, Dictionary<string, string> dane, string undoText) {
            if (!string.IsNullOrEmpty(undoText))
                this.owner.UNDOSetNewPoint(undoText);
            this.SaveAttachmentDictionary(typ, TREk_1_ID, dane);
        }

        /// <summary>
        /// Writes each entry to its own key "ZALACZNIK.&lt;type&gt;.&lt;id&gt;.&lt;dictionary
        /// key&gt;". Keys that are not in the dictionary stay as they are, and a null dictionary
        /// makes the foreach throw.
        /// </summary>
        public void SaveAttachmentDictionary(ZalcznikiType typ, int TREk_1_ID, Dictionary<string, string> dane) {
            foreach (KeyValuePair<string, string> data in dane) {
                // Each key is deleted before it is written, and the value is written only when the
                // delete reports success; entry "Note" for Zalacznik2 and id 5 goes to
                // "ZALACZNIK.Zalacznik2.5.Note".
                if (this.owner.SettingStringDelete(string.Concat(new object[] { "ZALACZNIK.", typ.ToString(), ".", TREk_1_ID, ".", data.Key }), false)) {
                    this.owner.SettingShortStringZapisz(string.Concat(new object[] { "ZALACZNIK.", typ.ToString(), ".", TREk_1_ID, ".", data.Key }), data.Value);
                }
            }
        }
    }
}
