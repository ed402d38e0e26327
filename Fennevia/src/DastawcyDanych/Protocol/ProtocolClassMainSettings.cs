/*
 * Keeps the protocol's header settings and two reference lists, measuring meters and installers,
 * in the owner's SQLite storage. Single values live in SettingShortString as key/value rows, each
 * key prefixed with Key. The meter and installer lists live as rows of SettingShortTable, told
 * apart by SET_Key, with scanned certificates kept through owner.Zasoby. Every read and write goes
 * through the owner, and the constructor first creates both tables, so they exist before any
 * property is used. Methods that change the lists or attachments set owner.isModified.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace Fennevia.DastawcyDanych.Protocol
{
    /// <summary>
    /// Holds no data of its own; every property reads or writes the database through the owner on
    /// each access, so values are never cached here.
    /// </summary>
    public class ProtocolClassMainSettings
    {
        /// <summary>
        /// Required: the constructor throws when it is null, and every member dereferences it.
        /// </summary>
        private classProtokol owner;
        /// <summary>
        /// Prefix for every single-value key, so Pogoda is stored under
        /// "ProtocolClassMainSettings.Pogoda". The attachment rows use the same prefix written out
        /// in full in their SQL.
        /// </summary>
        private const string Key = "ProtocolClassMainSettings.";

        /// <summary>
        /// The owner is checked before table creation because CreateTableSettings calls it
        /// directly; a null owner would otherwise fail there with a less telling error.
        /// </summary>
        public ProtocolClassMainSettings(classProtokol _owner)
        {
            owner = _owner;
            if (owner == null)
                throw new Exception("ProtocolClassMainSettings:Owner is null!");
            CreateTableSettings();
        }

        #region Tabela Settings

        /// <summary>
        /// Both statements use IF NOT EXISTS, so building the class again on an existing database
        /// keeps the tables and their rows. Either failure throws, so a constructed instance always
        /// has both tables.
        /// </summary>
        private void CreateTableSettings()
        {
            var commandUstawienia = new SQLiteCommand()
            {
                CommandText =
                    "CREATE TABLE IF NOT EXISTS`SettingShortString`(" +
                        "SETk_1_ID INTEGER PRIMARY KEY, " +
                        "SET_Key TEXT, " +
                        "SET_Value TEXT);"
            };
            // Both tables are created through the owner with the "PROGRAM" argument; a false
            // result stops construction with an exception naming the table.
            if (!owner.CreateTable(commandUstawienia, "PROGRAM"))
                throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortString");

            // String.Format gets no arguments and the text has no braces, so it only returns the
            // text as written. The statement is left open so the loop below can add the remaining
            // value columns.
            commandUstawienia = new SQLiteCommand()
            {
                CommandText = String.Format("CREATE TABLE IF NOT EXISTS`SettingShortTable`(" +
                    "SETk_1_ID INTEGER PRIMARY KEY," +
                    "SET_Key TEXT," +
                    "SET_Value1 TEXT")
            };
            // Appends SET_Value2 through SET_Value9 (i runs from 2 to 9), so the table ends up
            // with nine text value columns after the key column. After the loop the text ends
            // ",SET_Value9 TEXT);".
            for (int i = 2; i < 10; i++)
                commandUstawienia.CommandText += ",SET_Value" + i.ToString() + " TEXT";
            commandUstawienia.CommandText += ");";
            if (!owner.CreateTable(commandUstawienia, "PROGRAM"))
                throw new Exception("ProtocolClassMainSettings.CreateTableSettings: Error in create table SettingShortTable");
        }
        #endregion
        #region Numer protokołu

        /// <summary>
        /// Each string property below maps to one stored key of the same name under the Key prefix,
        /// with the getter and setter passing straight through to the owner.
        /// </summary>
        public string NumerProtokoluValue
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "NumerProtokoluValue");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "NumerProtokoluValue", value);
            }
        }

        public string NumerProtokoluMaska
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "NumerProtokoluMaska");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "NumerProtokoluMaska", value);
            }
        }

        /// <summary>
        /// Numer Protokołu podawany ręcznie
        /// </summary>
        public string manualProtocolNumber
        {
            get
            {
                // The stored key is "ManualProtocolNumber", with a capital M, and differs in case
                // from the property name; renaming either one would orphan values already stored.
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "ManualProtocolNumber");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "ManualProtocolNumber", value);
            }
        }
        #endregion
        #region Tytuł protokołu
        public string TytulProtokolu
        {
            get
            {
                // Unlike the other string getters, this one passes a second argument to
                // SettingShortStringGet: the localized "protocolTitle" text from the "Other"
                // section.
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "TytulProtokolu", Program.interfaceLang.ReadString("Other", "protocolTitle"));
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "TytulProtokolu", value);
            }
        }
        #endregion
        #region DataKolejnychPomiarow
        public string DataKolejnychPomiarow
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "DataKolejnychPomiarow");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "DataKolejnychPomiarow", value);
            }
        }
        #endregion
        #region DataPomiarow
        public string DataPomiarow
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "DataPomiarow");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "DataPomiarow", value);
            }
        }
        #endregion
        #region Pogoda
        public string Pogoda
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Pogoda");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Pogoda", value);
            }
        }
        #endregion
        #region PrzyczynaPomiarow
        public string PrzyczynaPomiarow
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "PrzyczynaPomiarow");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "PrzyczynaPomiarow", value);
            }
        }
        #endregion
        #region Wlasciciel
        public string Wlasciciel
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Wlasciciel");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Wlasciciel", value);
            }
        }
        #endregion
        #region Obiekt
        public string Obiekt
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Obiekt");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Obiekt", value);
            }
        }
        #endregion
        #region Orzeczenie
        public string Orzeczenie
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Orzeczenie");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Orzeczenie", value);
            }
        }
        #endregion
        #region UwagiGlobalne
        public string UwagiGlobalne
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "UwagiGlobalne");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "UwagiGlobalne", value);
            }
        }
        #endregion
        #region Akty Prawne
        public string AktyPrawne
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "AktyPrawne");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "AktyPrawne", value);
            }
        }
        #endregion
        #region Instalacja
        /// <summary>
        /// The four flags are stored as the text "True" or "False", which is what bool.ToString
        /// writes in the setters.
        /// </summary>
        public bool Instalacja1
        {
            get
            {
                bool instalacja1;
                // The return value of TryParse is ignored. If the stored text is not a boolean,
                // the out value is false, so any unreadable or missing text reads as false.
                bool.TryParse(owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Instalacja1", bool.FalseString), out instalacja1);
                return instalacja1;
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Instalacja1", value.ToString());
            }
        }

        public bool Instalacja2
        {
            get
            {
                bool instalacja2;
                bool.TryParse(owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Instalacja2", bool.FalseString), out instalacja2);
                return instalacja2;
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Instalacja2", value.ToString());
            }
        }

        public bool Instalacja3
        {
            get
            {
                bool instalacja3;
                bool.TryParse(owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Instalacja3", bool.FalseString), out instalacja3);
                return instalacja3;
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Instalacja3", value.ToString());
            }
        }

        public bool Instalacja4
        {
            get
            {
                bool instalacja4;
                bool.TryParse(owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Instalacja4", bool.FalseString), out instalacja4);
                return instalacja4;
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Instalacja4", value.ToString());
            }
        }
        #endregion
        #region Inspektor
        public string Inspektor
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "Inspektor");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "Inspektor", value);
            }
        }
        #endregion
        #region OpisPracy
        public string OpisPrac
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "OpisPrac");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "OpisPrac", value);
            }
        }
        #endregion
        #region UwagiDoOrzeczenia
        public string UwagiDoOrzeczenia
        {
            get
            {
                return owner.SettingShortStringGet(ProtocolClassMainSettings.Key + "UwagiDoOrzeczenia");
            }
            set
            {
                owner.SettingShortStringZapisz(ProtocolClassMainSettings.Key + "UwagiDoOrzeczenia", value);
            }
        }
        #endregion

        #region Miernik

        /// <summary>
        /// Returns one row per meter, with the row id renamed to MIEk_1_ID, or null when the query
        /// fails. Because of the LEFT JOIN, a meter with no matching certificate row still appears,
        /// with a null MIE_Swiadectwo.
        /// </summary>
        public DataTable MiernikiGet()
        {
            DataTable dataTable = new DataTable();
            var command = new SQLiteCommand()
            {
                CommandText =
                    "SELECT " +
                        "`SETk_1_ID` AS `MIEk_1_ID`," +
                        "`SET_Value1` AS 'MIE_Producent'," +
                        "`SET_Value2` AS 'MIE_Model'," +
                        "`SET_Value3` AS 'MIE_SerialNumber'," +
                        "`ZASOBY`.`ZASk_1_ID` AS 'MIE_Swiadectwo' " +
                    "FROM `SettingShortTable` " +
                    "LEFT JOIN  `ZASOBY` ON " +
                        "(`ZASOBY`.`ZAS_Name`='MIEk_1_ID.SETk_1_ID'|`SettingShortTable`.`SETk_1_ID`) " +
                        "AND (`ZASOBY`.`ZAS_Key`='" + ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania.ToString() + "') " +
                    "WHERE `SET_Key`='MIERNIKI'"
            };
            // The table is replaced by null rather than returned empty, so callers must tell a
            // failed query (null) apart from a meter list with no rows.
            if (!owner.Execute(command, dataTable)) dataTable = null;
            command.Dispose();
            command = null;
            return dataTable;
        }
        /// <summary>
        /// Meters are the SettingShortTable rows whose SET_Key is 'MIERNIKI'.
        /// </summary>
        public long MiernikiCount()
        {
            SQLiteCommand command = new SQLiteCommand()
            {
                CommandText = "SELECT COUNT(*) FROM `SettingShortTable` WHERE `SET_Key`='MIERNIKI'"
            };
            object count = owner.ExecuteScalar(command);
            // SQLite returns COUNT(*) as a 64-bit integer, so the cast applies in the normal case;
            // a null or any other type from ExecuteScalar gives 0.
            return count is Int64 ? (Int64)count : 0;
        }

        /// <summary>
        /// Inserts the meter row, then, if certificate bytes are given, attaches them to the new
        /// row id. The returned value reflects only the insert, not the certificate step.
        /// </summary>
        public bool MiernikiAdd(string producent, string model, string serialNumber, byte[] swiadectwo, string undoLabel)
        {
            SQLiteCommand command = new SQLiteCommand()
            {
                CommandText = "INSERT INTO `SettingShortTable` " +
                                "(`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`) " +
                                "VALUES ('MIERNIKI',@SET_Value1,@SET_Value2,@SET_Value3);" +
                                "SELECT last_insert_rowid();"
            };
            command.Parameters.Add("@SET_Value1", DbType.String);
            command.Parameters["@SET_Value1"].Value = producent;
            command.Parameters.Add("@SET_Value2", DbType.String);
            command.Parameters["@SET_Value2"].Value = model;
            command.Parameters.Add("@SET_Value3", DbType.String);
            command.Parameters["@SET_Value3"].Value = serialNumber;

            object id;
            // The command ends with SELECT last_insert_rowid(), and the owner hands a result back
            // through id; the certificate step below runs only when that is an Int64.
            bool result = owner.WykonajPolecenie(command, undoLabel, out id);
            // The certificate caption is the localized label, a newline, then for example "P -  M
            // (SN: S)" for producent P, model M and serial S, with two spaces after the dash.
            if ((id is Int64) && (swiadectwo != null))
                owner.Zasoby.SwiadectwoAdd(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania, swiadectwo, (Int64)id,
                    Program.interfaceLang.ReadString("Print", "calibrationCertificat", "calibrationCertificat") + "\n" + producent
                    + " -  " + model + " (SN: " + serialNumber + ")", true, null);
            // Set whether or not the insert succeeded.
            owner.isModified = true;
            command.Dispose();
            command = null;
            return result;
        }

        /// <summary>
        /// Deletes the meter's calibration certificate first, then the row itself, using the same
        /// id for both. Both steps run whatever the outcome of the other.
        /// </summary>
        public bool MiernikiDelete(long MIEk_1_ID)
        {
            SQLiteCommand command = new SQLiteCommand();
            owner.Zasoby.SwiadectwoDelete(ProtocolZasoby.typSwiadectwa.swiadectwoWzorcowania, MIEk_1_ID);
            // The id is a long, so its ToString gives only digits and can be spliced into the SQL
            // directly.
            command.CommandText = "DELETE FROM `SettingShortTable` WHERE `SETk_1_ID`=" + MIEk_1_ID.ToString();
            bool result = owner.WykonajPolecenie(command);
            owner.isModified = true;
            return result;
        }
        #endregion

        #region Instalator

        /// <summary>
        /// Same counting rule as MiernikiCount, applied to the 'INSTALATORZY' rows.
        /// </summary>
        public long InstalatorzyCount()
        {
            SQLiteCommand command = new SQLiteCommand()
            {
                CommandText = "SELECT COUNT(*) FROM `SettingShortTable` WHERE `SET_Key`='INSTALATORZY'"
            };
            object count = owner.ExecuteScalar(command);
            return count is Int64 ? (Int64)count : 0;
        }

        /// <summary>
        /// Maps SET_Value1 to SET_Value6 onto the person columns. The signature in SET_Value6 is
        /// cast to BLOB so it comes back as bytes, matching the DbType.Binary used when it is
        /// written. As with meters, a failed query returns null and the LEFT JOIN keeps installers
        /// that have no scan.
        /// </summary>
        public DataTable InstalatorzyGet()
        {
            DataTable dataTable = new DataTable();
            var command = new SQLiteCommand()
            {
                CommandText =
                    "SELECT `SETk_1_ID` AS `OSOk_1_ID`," +
                        "`SET_Value1` AS 'OSO_Imie',`SET_Value2` AS 'OSO_Nazwisko',`SET_Value3` AS 'OSO_Adres'" +
                        ",`SET_Value4` AS 'OSO_NrUprawnien',`SET_Value5` AS 'OSO_Stanowisko'," +
                        "CAST(`SET_Value6` AS BLOB)AS 'OSO_Podpis'," +
                        "`ZASOBY`.`ZASk_1_ID` AS 'OSO_Uprawnienia' " +
                    "FROM `SettingShortTable` " +
                    "LEFT JOIN  `ZASOBY` ON " +
                        "(`ZASOBY`.`ZAS_Name`='OSOk_1_ID.SETk_1_ID'|`SettingShortTable`.`SETk_1_ID`) " +
                        "AND (`ZASOBY`.`ZAS_Key`='" + ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca.ToString() + "') " +
                    "WHERE `SET_Key`='INSTALATORZY'"
            };

            // A failed query returns null instead of an empty table.
            if (!owner.Execute(command, dataTable)) dataTable = null;
            command.Dispose();
            command = null;
            return dataTable;
        }

        /// <summary>
        /// Removes the installer's qualification scan before the row, mirroring MiernikiDelete.
        /// </summary>
        public bool InstalatorzyDelete(long OSOk_1_ID)
        {
            owner.Zasoby.SwiadectwoDelete(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, OSOk_1_ID);
            SQLiteCommand command = new SQLiteCommand()
            {
                CommandText = "DELETE FROM `SettingShortTable` WHERE `SETk_1_ID`=" + OSOk_1_ID.ToString()
            };
            bool result = owner.WykonajPolecenie(command);
            owner.isModified = true;
            return result;
        }

        /// <summary>
        /// Stores the five text fields in SET_Value1 to SET_Value5 and the signature bytes in
        /// SET_Value6. The scan of the qualifications is stored separately through Zasoby and tied
        /// to the new row id.
        /// </summary>
        public bool InstalatorzyAdd(string imie, string nazwisko, string Adres, string uprawnienia, string stanowisko, byte[] podpis, byte[] skanUprawnien, string undoLabel)
        {
            SQLiteCommand command = new SQLiteCommand()
            {
                CommandText = "INSERT INTO `SettingShortTable` " +
                                "(`SET_Key`,`SET_Value1`,`SET_Value2`,`SET_Value3`,`SET_Value4`,`SET_Value5`,`SET_Value6`) " +
                                "VALUES " +
                                "('INSTALATORZY',@SET_Value1,@SET_Value2,@SET_Value3,@SET_Value4,@SET_Value5,@SET_Value6);" +
                                "SELECT last_insert_rowid();"
            };
            command.Parameters.Add("@SET_Value1", DbType.String);
            command.Parameters["@SET_Value1"].Value = imie;
            command.Parameters.Add("@SET_Value2", DbType.String);
            command.Parameters["@SET_Value2"].Value = nazwisko;
            command.Parameters.Add("@SET_Value3", DbType.String);
            command.Parameters["@SET_Value3"].Value = Adres;
            command.Parameters.Add("@SET_Value4", DbType.String);
            command.Parameters["@SET_Value4"].Value = uprawnienia;
            command.Parameters.Add("@SET_Value5", DbType.String);
            command.Parameters["@SET_Value5"].Value = stanowisko;
            command.Parameters.Add("@SET_Value6", DbType.Binary);
            // With no signature the parameter is marked nullable and given null, so the installer
            // can be added without one.
            if (podpis == null)
            {
                command.Parameters["@SET_Value6"].IsNullable = true;
                command.Parameters["@SET_Value6"].Value = null;
            }
            else
                command.Parameters["@SET_Value6"].Value = podpis;

            object id;
            // As in MiernikiAdd, the id comes from the last_insert_rowid() query appended to the
            // insert.
            bool result = owner.WykonajPolecenie(command, undoLabel, out id);
            // Example caption for qualification Q of Jan Nowak: label, newline, "Q", then "\ndla:
            // Jan Nowak", with two spaces after the colon.
            if ((id is Int64) && (skanUprawnien != null))
                owner.Zasoby.SwiadectwoAdd(ProtocolZasoby.typSwiadectwa.uprawnieniaPomiarowca, skanUprawnien, (Int64)id,
                    Program.interfaceLang.ReadString("Print", "SEPCertificat", "SEPCertificat") + "\n" + uprawnienia + "\ndla:  " + imie + " " + nazwisko, true, null);
            // Marks the protocol modified even if the insert failed.
            owner.isModified = true;
            command.Dispose();
            command = null;
            return result;
        }
        #endregion

        #region Załączniki/Kotwice

        /// <summary>
        /// Attachments are stored as many SettingShortString rows that all share one key, unlike
        /// the single-value properties. This returns their SET_Value column, or null if the query
        /// fails.
        /// </summary>
        public DataTable AttachmentsGet()
        {
            DataTable dataTable = new DataTable();
            var command = new SQLiteCommand()
            {
                CommandText =
                    "SELECT `SET_Value`  FROM `SettingShortString` WHERE `SET_Key`='ProtocolClassMainSettings.Attachments'"
            };
            if (!owner.Execute(command, dataTable)) dataTable = null;
            command.Dispose();
            command = null;
            return dataTable;
        }

        /// <summary>
        /// Replaces the whole attachment list: clears the old rows, then writes one row per entry
        /// in list order. An empty list just clears the rows and returns true.
        /// </summary>
        public bool AttachmentsSave(List<string> lista)
        {
            // If clearing fails, nothing is inserted and the old rows stay.
            if (AttachmentsClear())
            {
                for (int i = 0; i < lista.Count; i++)
                {
                    SQLiteCommand command = new SQLiteCommand()
                    {
                        CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES ('ProtocolClassMainSettings.Attachments',@SET_Value);"
                    };
                    command.Parameters.Add("@SET_Value", DbType.String);
                    command.Parameters["@SET_Value"].Value = lista[i];
                    // Stops at the first failed insert and returns false; rows written before it
                    // stay in place.
                    if (!owner.WykonajPolecenie(command)) return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes every row under the attachments key, the same key that AttachmentsGet reads and
        /// AttachmentsSave writes.
        /// </summary>
        public bool AttachmentsClear()
        {
            SQLiteCommand command = new SQLiteCommand()
            {
                CommandText = "DELETE FROM `SettingShortString` WHERE `SET_Key`='ProtocolClassMainSettings.Attachments'"
            };
            bool result = owner.WykonajPolecenie(command);
            // Set even when the delete fails, so a failed clear still marks the protocol modified.
            owner.isModified = true;
            return result;
        }
        #endregion
    }
}
