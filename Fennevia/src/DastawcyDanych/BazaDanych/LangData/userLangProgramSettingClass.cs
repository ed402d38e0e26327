/*
 * Keeps program settings, per-table column options and two version numbers as key/value rows in an
 * SQLite settings store inherited from defaultSettingSQLite, and addresses every row by a dotted
 * string key. The enum-based accessors put "THIS." in front of their names, while table options
 * use "table.column.option" keys; this is why GetAllDefaultSetting can leave out program settings
 * with a NOT LIKE 'THIS.%' filter. The constructor keeps the Napisy defaults, calls Load and then
 * Update. Update rebuilds the file from those defaults when the stored settings version is below
 * 11, and migrates the TableR05 sections when it equals 11. FillDefaultSetting copies every
 * section flagged copyAsDefaultProtocol into the store and records both versions.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using SharedTools;
using fennevia.resource;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.DastawcyDanych.BazaDanych.LangData
{
    /// <summary>
    /// dostawca danych programu
    /// </summary>
    public class userLangProgramSettingClass : defaultSettingSQLite
    {
        /// <summary>
        /// Source of the default sections and their items. Update and both FillDefaultSetting
        /// overloads read it, so it must be set before Update runs.
        /// </summary>
        Napisy _defaultSetting;
        /// <summary>
        /// dostęp do ustawień, poszczególne elementy
        /// </summary>
        public enum settingElement
        {
            /// <summary>
            /// Each member name is appended to "THIS." to form the stored key, so protocolLang is
            /// kept under THIS.protocolLang. Renaming a member makes its saved value unreachable.
            /// </summary>
            protocolTitle,
            AktyPrawnePath,
            protocolLang
        }

        /// <summary>
        /// wersja pliku ustawień - ustawienia
        /// </summary>
        public int VersionSettin { get { return this._versionSetting; } }
        /// <summary>
        /// wersja pliku ustawień - język
        /// </summary>
        public int VersionLang { get { return this._versionLang; } }
        /// <summary>
        /// wersja pliku bazy danych z domyślnymi ustawieniami - ustawienia
        /// </summary>
        private int _versionSetting
        {
            get
            {
                // A missing or unparsable key gives 0, which Update treats as older than 11 and
                // answers with a full rebuild.
                return GetIntValue("THIS.VersionSetting", 0);
            }
            set
            {
                // Written through the base string setter, so the number is kept as text, e.g. 12
                // as "12".
                SetValue("THIS.VersionSetting", value.ToString());
            }
        }
        /// <summary>
        /// wersja pliku bazy danych z domyślnymi ustawieniami - język
        /// </summary>
        private int _versionLang
        {
            get
            {
                // Set only by FillDefaultSetting, from the Version key of the Lang section in the
                // interface language file.
                return GetIntValue("THIS.VersionLang", 0);
            }
            set
            {
                SetValue("THIS.VersionLang", value.ToString());
            }
        }
        //==============================================================================================================================================
        /// <summary>
        /// dostawca danych, pobiera dane do tych elementów programu, do armatury czujnika
        /// </summary>
        public userLangProgramSettingClass(string manualLoacalisation, Napisy defaultSetting)
            : base(false, manualLoacalisation, true)
        {
            // Must be assigned first, because Update (and FillDefaultSetting, which Update calls)
            // reads the defaults.
            this._defaultSetting = defaultSetting;
            this.Load();
            // Update runs last so it reads the version keys through the loaded store and can
            // rebuild or migrate it before any caller uses it.
            this.Update();
        }


        /// <summary>
        /// przeźroczysty element programu
        /// </summary>
        private const string popularelementKey = "THIS.";
        /// <summary>
        /// pobiera ustawienia programu o wartości string
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetValue(settingElement key, string defaultValue)
        {
            // Builds the key as "THIS." plus the enum name and forwards it to the base string
            // lookup, e.g. AktyPrawnePath reads THIS.AktyPrawnePath.
            return GetValue(popularelementKey + key.ToString(), defaultValue);
        }
        /// <summary>
        /// pobiera ustawienia programu o wartości int
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public int GetValue(settingElement key, int defaultValue)
        {
            return GetIntValue(popularelementKey + key.ToString(), defaultValue);
        }
        /// <summary>
        /// pobiera ustawienia programu o wartości bool
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public bool GetValue(settingElement key, bool defaultValue)
        {
            return GetBoolValue(popularelementKey + key.ToString(), defaultValue);
        }
        /// <summary>
        /// wprowadza ustawienia programu
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetValue(settingElement key, string value)
        {
            SetValue(popularelementKey + key.ToString(), value);
        }
        /// <summary>
        /// wprowadza ustawienia programu
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetValue(settingElement key, int value)
        {
            // int and bool values are stored as their ToString text through AddValue with its
            // third argument true, while the string overload above goes through the base SetValue.
            AddValue(popularelementKey + key.ToString(), value.ToString(), true);
        }
        /// <summary>
        /// wprowadza ustawienia programu
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetValue(settingElement key, bool value)
        {
            // bool.ToString gives "True" or "False", the same text as the bool.TrueString and
            // bool.FalseString comparisons in this class.
            AddValue(popularelementKey + key.ToString(), value.ToString(), true);
        }

        /// <summary>
        /// usuwa ustawienia programu
        /// </summary>
        /// <param name="key"></param>
        public void DeleteValue(settingElement key)
        {
            DeleteValue(popularelementKey + key.ToString());
        }

        /// <summary>
        /// wczytuje język interfejsu
        /// </summary>
        public string interfaceLang
        {
            get
            {
                // The interface language is kept under the protocolLang key and falls back to "PL"
                // when nothing is stored.
                return GetValue(settingElement.protocolLang, "PL");
            }
            set
            {
                SetValue(settingElement.protocolLang, value);
            }
        }

        /// <summary>
        /// Aktywuje aktualizacje, jeśli konieczna naprawia wersje itp
        /// </summary>
        private void Update()
        {
            // Versions below 11, including the 0 returned for a missing key, discard the file and
            // rebuild it. FillDefaultSetting stores the version from the defaults file, so when
            // that value is 11 the block below also runs in the same call.
            if (_versionSetting < 11)
            {
                //utworzenie bazy od 0
                try
                {
                    _connection.Close();
                    // Derives the file path from the connection string. "Data
                    // Source=C:\d\set.db;Version=3;" becomes "C:\d\set.db;Version=3;", and cutting
                    // from two characters past the start of "db;" leaves "C:\d\set.db". The path
                    // must therefore end in "db" followed by a semicolon.
                    string ss = _connection.ConnectionString.Replace("Data Source=", "");
                    File.Delete(ss.Remove(ss.IndexOf("db;") + 2));
                    // Reopening after the delete lets SQLite create a new empty file, which needs
                    // the Settings table before defaults can be written.
                    _connection.Open();
                    DbCommand command = _connection.CreateCommand();
                    command.CommandText = "CREATE TABLE `Settings`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT);";
                    command.ExecuteNonQuery();
                    this.FillDefaultSetting();
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the version check below still runs against whatever
                    // state the store was left in.
                    Logger.WriteError(ex);
                }
            }
            // Migration from 11 to 12 rewrites only the flagged sections whose name contains
            // "TableR05". The new version is written before TransactionStop, inside the same
            // TransactionStart/TransactionStop pair as the rows.
            if (_versionSetting == 11)
            {
                this.TransactionStart();
                int s = _defaultSetting.GetSectionCount();
                for (int i = 0; i < s; i++)
                {
                    // The option is compared as text with "True", so any other spelling, including
                    // lowercase "true", leaves the section out. A missing option defaults to
                    // "False".
                    if (_defaultSetting.ReadSectionOpcje(i, "copyAsDefaultProtocol", bool.FalseString) == bool.TrueString)
                    {
                        string sName = _defaultSetting.GetSectionName(i);
                        if (sName.Contains("TableR05"))
                        {
                            string rysy = "";
                            for (int k = 0; k < _defaultSetting.GetSectionItemsCount(i); k++)
                            {
                                Dictionary<string, string> xxx = _defaultSetting.ReadeAllValues(sName, k);
                                string key = _defaultSetting.ReadeNameField(sName, k);
                                // Collects item names one per line. For items A and B this gives
                                // "A\nB\n", which is trimmed to "A\nB" when ColumnList is saved.
                                rysy += key + "\n";
                                // text and hint come from the interface language and fall back to
                                // the item name. Dictionary.Add throws if the item's own values
                                // already contain either key.
                                xxx.Add("text", Program.interfaceLang.ReadString(sName, key, key));
                                xxx.Add("hint", Program.interfaceLang.ReadStringFromValue(sName, key, "hint", key));
                                foreach (KeyValuePair<string, string> f in xxx)
                                {
                                    // Each value is saved under sName.key.attribute, e.g. section
                                    // T, item A and attribute typ give T.A.typ.
                                    SaveTableConfigValue(sName, key, f.Key, f.Value);
                                }
                            }
                            // The empty column name yields a key with two dots, e.g.
                            // T..ColumnList.
                            SaveTableConfigValue(sName, "", "ColumnList", rysy.Trim(new char[] { '\n' }));
                        }
                    }
                }
                _versionSetting = 12;
                this.TransactionStop();
            }
        }
        /// <summary>
        /// wprowadź domyślne ustawienia
        /// </summary>
        public override void FillDefaultSetting()
        {
            // Copies every flagged section, with no name filter, in one transaction, and then
            // stores the version numbers.
            this.TransactionStart();
            int s = _defaultSetting.GetSectionCount();
            for (int i = 0; i < s; i++)
            {
                if (_defaultSetting.ReadSectionOpcje(i, "copyAsDefaultProtocol", bool.FalseString) == bool.TrueString)
                {
                    string sName = _defaultSetting.GetSectionName(i);
                    string rysy = "";
                    for (int k = 0; k < _defaultSetting.GetSectionItemsCount(i); k++)
                    {
                        Dictionary<string, string> xxx = _defaultSetting.ReadeAllValues(sName, k);
                        string key = _defaultSetting.ReadeNameField(sName, k);
                        rysy += key + "\n";
                        xxx.Add("text", Program.interfaceLang.ReadString(sName, key, key));
                        xxx.Add("hint", Program.interfaceLang.ReadStringFromValue(sName, key, "hint", key));
                        foreach (KeyValuePair<string, string> f in xxx)
                        {
                            SaveTableConfigValue(sName, key, f.Key, f.Value);
                        }
                    }
                    SaveTableConfigValue(sName, "", "ColumnList", rysy.Trim(new char[] { '\n' }));
                }
            }
            int ff = 0;
            // int.TryParse sets ff to 0 on failure, so a missing or non-numeric Version entry
            // stores 0, and the next Update then rebuilds again.
            int.TryParse(_defaultSetting.ReadString("Version", "Version", "0"), out ff);
            _versionSetting = ff; //globalna wersja ustawień
            // ff is reused here: the language file's Lang/Version becomes _versionLang, with the
            // same 0 fallback.
            int.TryParse(Program.interfaceLang.ReadString("Lang", "Version", "0"), out ff);
            _versionLang = ff; //globalna wersja języka
            this.TransactionStop();
        }
        /// <summary>
        /// wprowadź domyślne ustawienia w tabeli
        /// </summary>
        /// <param name="tablica"></param>
        /// <param name="runTransaction">wykonanie w blokowaniu tabeli</param>
        public void FillDefaultSetting(TableAndElements tablica, bool runTransaction)
        {
            // Passing false lets a caller fill several tables inside one transaction that it opens
            // itself.
            if (runTransaction) this.TransactionStart();
            // The section is looked up by the enum value's name, so the TableAndElements member
            // name must match a section in the defaults.
            if (_defaultSetting.ReadSectionOpcje(tablica.ToString(), "copyAsDefaultProtocol", bool.FalseString) == bool.TrueString)
            {
                string sName = tablica.ToString();
                string rysy = "";
                for (int k = 0; k < _defaultSetting.GetSectionItemsCount(sName); k++)
                {
                    Dictionary<string, string> xxx = _defaultSetting.ReadeAllValues(sName, k);
                    string key = _defaultSetting.ReadeNameField(sName, k);
                    rysy += key + "\n";
                    xxx.Add("text", Program.interfaceLang.ReadString(sName, key, key));
                    xxx.Add("hint", Program.interfaceLang.ReadStringFromValue(sName, key, "hint", key));
                    foreach (KeyValuePair<string, string> f in xxx)
                    {
                        SaveTableConfigValue(sName, key, f.Key, f.Value);
                    }
                }
                SaveTableConfigValue(sName, "", "ColumnList", rysy.Trim(new char[] { '\n' }));
            }
            if (runTransaction) this.TransactionStop();
        }
        /// <summary>
        /// pobiere wszystkie elementy ustawień
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllDefaultSetting()
        {
            // Returns all rows whose key does not start with "THIS.". It returns null when there
            // are none or the query throws, so callers must test for null rather than for an empty
            // table.
            try
            {
                DataTable dt2 = new DataTable();
                SQLiteCommand cs = new SQLiteCommand() { Connection = _connection, CommandText = "SELECT * FROM `" + tableName + "` WHERE `SET_Key` NOT LIKE 'THIS.%';" };
                SQLiteDataAdapter da = new SQLiteDataAdapter(cs);
                da.Fill(dt2);
                da.Dispose();
                if (dt2.Rows.Count == 0)
                {
                    return null;
                }
                return dt2;
            }
            catch { }
            return null;
        }
        /// <summary>
        /// pobiere wszystkie elementy ustawień dla tej tabeli
        /// </summary>
        /// <returns></returns>
        public DataTable GetDefaultSettingForTable(TableAndElements tabela)
        {
            try
            {
                DataTable dt2 = new DataTable();
                SQLiteCommand cs = new SQLiteCommand();
                cs.Connection = _connection;
                // The parameter is the table name plus ".%", so LIKE matches every option of every
                // column of that table, e.g. T.A.typ and T..ColumnList for table T.
                cs.CommandText = "SELECT * FROM `" + tableName + "` WHERE `SET_Key` LIKE @SET_Key;";
                cs.Parameters.Add("@SET_Key", DbType.String);
                cs.Parameters["@SET_Key"].Value = tabela.ToString() + ".%";
                SQLiteDataAdapter da = new SQLiteDataAdapter(cs);
                da.Fill(dt2);
                da.Dispose();
                cs = null;
                // As in GetAllDefaultSetting, an empty result and any error both return null.
                if (dt2.Rows.Count == 0)
                {
                    return null;
                }
                return dt2;
            }
            catch { }
            return null;
        }

        /// <summary>
        /// zapisz opcje kolumny tabeli
        /// </summary>
        /// <param name="tableName">nazwa tabeli w konfiguracji</param>
        /// <param name="opcje">opcje do zapisu</param>
        public void SaveColumnSetting(TableAndElements tableName, ColumnSetup opcje)
        {
            try
            {
                // All keys share the prefix "table.column.", e.g. T.A. for column A of table T.
                string cfgName = tableName.ToString() + "." + opcje.columnName + ".";
                //obowiązkowe elementy opcji kolumny
                this.AddValue(cfgName + "typ", opcje.typ.ToString());
                // Optional options are deleted when unset, so a value from an earlier save cannot
                // survive.
                if (opcje.dataSource == null)
                {
                    this.DeleteValue(cfgName + "source");
                }
                else
                {
                    this.AddValue(cfgName + "source", opcje.dataSource.ToString());
                }
                if (opcje.fuseTyp == null || opcje.fuseTyp.Count == 0)
                {
                    this.DeleteValue(cfgName + "fusesTyp");
                }
                else
                {
                    // Fuse types are stored as their integer values, each followed by a semicolon,
                    // e.g. types with values 1 and 3 give "1;3;".
                    string s = "";
                    for (int i = 0; i < opcje.fuseTyp.Count; i++)
                    {
                        s += (int)(opcje.fuseTyp[i]) + ";";
                    }
                    this.SetValue(cfgName + "fusesTyp", s);
                }
                this.SetValue(cfgName + "index", opcje.index.ToString());
                // Stored as the inverse of canEdit, so an editable column saves readOnly as False.
                this.SetValue(cfgName + "readOnly", (!opcje.canEdit).ToString());
                this.SetValue(cfgName + "visible", opcje.visible.ToString());
                this.SetValue(cfgName + "print", opcje.print.ToString());
                this.SetValue(cfgName + "print_legend", opcje.printLegend.ToString());
                this.SetValue(cfgName + "lock", opcje.lockStatus.ToString());
                if (opcje.unit == EnumUnit.NaN)
                {
                    this.DeleteValue(cfgName + "unit");
                }
                else
                {
                    this.SetValue(cfgName + "unit", opcje.unit.ToString());
                }
                if (opcje.prefix == EnumPrefix.NaN)
                {
                    this.DeleteValue(cfgName + "prefix");
                }
                else
                {
                    this.SetValue(cfgName + "prefix", opcje.prefix.ToString());
                }
                if (opcje.round == null)
                {
                    this.DeleteValue(cfgName + "round");
                }
                else
                {
                    this.SetValue(cfgName + "round", opcje.round.ToString());
                }
                this.SetValue(cfgName + "text", opcje.text);
                this.SetValue(cfgName + "hint", opcje.hint);
                // The width is passed through LocalBraroRaTools.ConvertPixelXToMM before storing,
                // so the saved value is not the pixel width held in opcje.
                this.SetValue(cfgName + "width", (LocalBraroRaTools.ConvertPixelXToMM(opcje.width)).ToString());
            }
            catch (Exception ex)
            {
                // Only the message is logged, and options written before the failure stay saved.
                Logger.WriteError("userLangProgramSettingClass.SaveColumnSetting: " + ex.Message);
            }
        }
        /// <summary>
        /// zapisuje wartości tabeli, nie jest zapisywana opcja mm
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnsName">nie ma jej kiedy kolumna jest pusta</param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SaveTableConfigValue(string tableName, string columnsName, string key, string value)
        {
            // The key is table.column.key. With an empty column name it becomes table..key, which
            // LoadTableConfigValue rebuilds the same way.
            AddValue(tableName + "." + columnsName + "." + key, value, true);
        }
        public void SaveTableConfigValue(string tableName, string columnsName, string key, int value)
        {
            AddValue(tableName + "." + columnsName + "." + key, value.ToString(), true);
        }
        /// <summary>
        /// wczytuje wartość tabeli, nie ma opcji mm
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnsName">nie ma jej kiedy nazwa kolumny jest pusta</param>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string LoadTableConfigValue(string tableName, string columnsName, string key, string defaultValue)
        {
            // Uses the same key layout as SaveTableConfigValue and forwards defaultValue to the
            // base lookup.
            return GetValue(tableName + "." + columnsName + "." + key, defaultValue);
        }
        public int LoadTableConfigValue(string tableName, string columnsName, string key, int defaultValue)
        {
            return GetIntValue(tableName + "." + columnsName + "." + key, defaultValue);
        }
        /// <summary>
        /// zwraca ścieżkę aktów prawnych
        /// </summary>
        /// <returns></returns>
        public string GetAktyPrawnePath()
        {
            // Reads the path through Program.bazaDanych.defaultProtocolSetting rather than through
            // this instance's own accessors.
            string path = Program.bazaDanych.defaultProtocolSetting.GetValue(settingElement.AktyPrawnePath, "");
            // A stored path is kept only while its file exists; otherwise the file is restored
            // from resources into the language data folder.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                //wyłuskaj plik z zasobów
                path = Zasoby.backUpDefaultAktyPrawne(Program.bazaDanych.katalogDanychLang + "AktyPrawne.rtf");
                // A non-empty result from the resource copy is stored without checking that the
                // file exists.
                if (!string.IsNullOrEmpty(path))
                {
                    Program.bazaDanych.defaultProtocolSetting.SetValue(settingElement.AktyPrawnePath, path);
                }
                else
                {
                    // The last fallback is Data\PL\AktyPrawne.rtf next to the executable. If that
                    // file is also missing, null is returned and nothing is stored.
                    path = Path.GetDirectoryName(Application.ExecutablePath) + "\\Data\\PL\\AktyPrawne.rtf";
                    if (File.Exists(path))
                    {
                        Program.bazaDanych.defaultProtocolSetting.SetValue(settingElement.AktyPrawnePath, path);
                    }
                    else return null;
                }
            }
            return path;
        }
    }
}
