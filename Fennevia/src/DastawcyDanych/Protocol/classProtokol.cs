/*
 * Manages one protocol document stored as a SQLite file. CreateNew builds and commits a fresh
 * file, then reopens it through Open. Open builds the section objects, each given this instance,
 * and steps older files up to the current structure version. A normal Open makes the connection
 * work on a copy named after the file plus "_". Save and Close move that copy back over the file
 * with File.Replace, and Close then deletes it. Shared Execute helpers run SQL on the one
 * connection and can record points in an UndoEngine; further helpers keep a SettingShortString
 * key/value table, build protocol numbers from a mask and assemble a Klient structure from the
 * object tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;

using System.Security.Cryptography;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.DastawcyDanych.BazaDanych.LangData;
using System.Data .SQLite ;


using Reader5.SendStructure;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.Protocol
{
    /// <summary>
    /// One instance per document; _Connection and the section objects stay null until CreateNew or
    /// Open succeeds, so most members need one of them first.
    /// </summary>
    public class classProtokol
    {       
        /// <summary>
        /// Undo engine bound to the current connection. It is created by Open and CreateNew and set
        /// to null by Close and at the end of CreateNew; calls guarded by a null check then do
        /// nothing.
        /// </summary>
        UndoEngine saveObject;



        /// <summary>
        /// Points at the working copy after a normal Open, and at the file itself during CreateNew
        /// and after a fast Open. It is replaced on every open, and set to null when Close finishes
        /// or Open throws.
        /// </summary>
        SQLiteConnection _Connection;
        public SQLiteConnection Conneciton { get { return _Connection; } }
        /// <summary>
        /// Path of the document; SaveAs switches it to the new file, and PlikKopi is derived from
        /// it.
        /// </summary>
        string plik;
        public string FileName { get { return plik; } }

        /// <summary>
        /// Set by the setting writers and by a structure upgrade in Open; cleared by Save, SaveAs
        /// and the end of CreateNew.
        /// </summary>
        public bool isModified;

        /// <summary>
        /// Structure version written into new files and the target of the step-by-step upgrade in
        /// Open; files with a higher version are refused.
        /// </summary>
        const int actualVersionProtocol = 4;

        /// <summary>
        /// Section objects, each constructed with this instance in CreateNew and Open. With
        /// fastOpen only mainInformationData is rebuilt and the others keep whatever they held
        /// before; Close clears only ustawienia and Zasoby.
        /// </summary>
        public ProtocolClassMainSettings mainInformationData;
        public protocolOptions ustawienia;
        public ProtocolZalaczniki Zalaczniki;
        public ProtocolNormsDataHandler norms;
        public ProtocolClassTree ObiectTree;
        public ProtocolClassTableAndElements TableAndProtocolElements;
        public ProtocolZasoby Zasoby;

        /// <summary>
        /// Counts sqlite_master rows with this name and no type filter, so an index or view of that
        /// name also counts. The command gets its connection inside ExecuteScalar; a failed query
        /// yields null and a missing name yields the text "0", and both give false.
        /// </summary>
        public bool TableExist(string tableName)
        {

            SQLiteCommand cmd = new SQLiteCommand();

            cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE name=@name";


            cmd.Parameters.Add("@name", DbType.String, 255);
            cmd.Parameters["@name"].Value = tableName;

            object odp = ExecuteScalar(cmd);

            if (odp == null)
            {
                return false;
            }

            if (odp.ToString() == "0")
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only stores the path; nothing is opened or created until CreateNew or Open.
        /// </summary>
        public classProtokol(string _plik)
        {
            plik = _plik;
        }



        #region HIstoria zmian - undo-redo
        /// <summary>
        /// Starts a labelled undo point; before Open or after Close there is no engine and the call
        /// does nothing.
        /// </summary>
        public void UNDOSetNewPoint(string label)
        {
            if (saveObject != null)
            {
                saveObject.CreateNewUndoPoint(label);
            }
        }
        /// <summary>
        /// With cancelIfLastIsSame, a label that CompareLastUndoText reports as equal to the last
        /// one creates no point, so repeated edits of one kind share the earlier point.
        /// </summary>
        public void UNDOSetNewPoint(string label, bool cancelIfLastIsSame)
        {
            if (saveObject != null)
            {
                if (cancelIfLastIsSame)
                {
                    if (saveObject.CompareLastUndoText(label))
                    {
                        return;
                    }
                }
                saveObject.CreateNewUndoPoint(label);
            }
        }
        /// <summary>
        /// Returns the engine's labels, or a new empty list when no document is open.
        /// </summary>
        public List<string> UNDOList
        {
            get
            {
                if (saveObject != null)
                {
                    return saveObject.GetUndoList();
                }
                return new List<string>();

            }
        }
        /// <summary>
        /// Unlike the point setters, this does not check saveObject, so it requires an open
        /// document.
        /// </summary>
        public bool UNDORollbackTo(int undoKey)
        {

            return saveObject.Undo(undoKey);

        }
        public bool UNDORollbackLast()
        {
            return saveObject.UndoLast();
        }

        /// <summary>
        /// Commits every pending undo point in the engine.
        /// </summary>
        public bool UNDOSaveAllPoint()
        {
            return saveObject.CommitAll();
        }


        #endregion

        #region generowanie nowego numeru Protokolu
        /// <summary>
        /// Fills a template: %%%1%%% becomes the prefix, %%%2%%% the next number and %%%3%%% the
        /// current year. For example, the template "%%%1%%% - %%%2%%% - %%%3%%%" with prefix "RAP"
        /// and numer "7" gives "RAP - 0008 - " followed by the year.
        /// </summary>
        public static string GenerujNowyNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            string odp = struktora;

            odp = odp.Replace("%%%1%%%", przedrostek);




            int numeropelny;
            string numerWstaw = null;
            // A numeric value is incremented before use: "7" becomes 8 and then "0008". D4 only
            // pads to four digits, so 12345 becomes "12346". Text that does not parse as an int is
            // inserted unchanged.
            if (int.TryParse(numer, out numeropelny))
            {
                numeropelny++;
                numerWstaw = numeropelny.ToString("D4");

            }
            else
            {
                numerWstaw = numer;
            }


            odp = odp.Replace("%%%2%%%", numerWstaw);




            // Year digits come from the local clock at the moment of the call.
            string rok = DateTime.Now.Year.ToString();
            odp = odp.Replace("%%%3%%%", rok);




            return odp;
        }
        /// <summary>
        /// Builds the mask that matches the number from GenerujNowyNumerProtokolu: prefix and year
        /// characters are escaped, and the number becomes "####".
        /// </summary>
        public static string GenerujMaskeNumerProtokolu(string struktora, string przedrostek, string numer)
        {
            string odp = struktora;

            // Walking backwards puts a backslash before each character: "RAP" becomes "RA\P", then
            // "R\A\P", then "\R\A\P". The year digits are escaped the same way below.
            for (int i = przedrostek.Length - 1; i >= 0; i--)
            {
                przedrostek = przedrostek.Insert(i, "\\");
            }
            odp = odp.Replace("%%%1%%%", przedrostek);
            odp = odp.Replace("%%%2%%%", "####");
            string rok = DateTime.Now.Year.ToString();
            for (int i = rok.Length - 1; i >= 0; i--)
            {
                rok = rok.Insert(i, "\\");
            }
            odp = odp.Replace("%%%3%%%", rok);
            return odp;
        }

        /// <summary>
        /// Reads the numbering settings, stores the new number and its mask on mainInformationData,
        /// and advances the stored counter. mainInformationData must already exist.
        /// </summary>
        public void WygenerujIZapiszNowyNumerProtokolu()
        {
            // Defaults are used when the user settings hold no value: the three-placeholder
            // template, the prefix "RAP" and the counter 1.
            string mask = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberProtocolMask, "%%%1%%% - %%%2%%% - %%%3%%%");
            string przedrostek = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "RAP");
            int numer = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 1);

            string numermask = GenerujMaskeNumerProtokolu(mask, przedrostek, numer.ToString());
            string nowyNumer = GenerujNowyNumerProtokolu(mask, przedrostek, numer.ToString());

            // The counter is saved as numer + 1, which equals the number just issued: a stored 7
            // produces "0008" and stores 8, so the next call produces "0009".
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.NumberNextProtocol, numer + 1);

            mainInformationData.NumerProtokoluValue = nowyNumer;
            mainInformationData.NumerProtokoluMaska = numermask;
        }
        #endregion

        #region zapisywanie i otrzymywanie ustawien z bazy o nazwie Protokolu

        /// <summary>
        /// Zapisuje do bazy danych ciąg znaków
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="value">Wartość</param>
        public bool SettingShortStringZapisz(string key, string value)
        {
            bool odp = false;
            try
            {

                // Upserts by deleting any row with the key and then inserting a new one, so each
                // key written here ends with one row. An empty or null key writes nothing and
                // returns false without logging.
                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand()
                    {
                        Connection = _Connection,
                        CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };

                    cmd.Parameters["@SET_Key"].Value = key;

                    cmd.ExecuteNonQuery();

                    // The same command is reused for the INSERT, so the old parameter list is
                    // cleared and both parameters are added again.
                    cmd.Parameters.Clear();

                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;

                    cmd.Parameters.Add("@SET_Value", DbType.String, 255); ;
                    cmd.Parameters["@SET_Value"].Value = value;

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    odp = true;
                    isModified = true;
                }

            }
            catch (Exception ex)
            {
                // If the INSERT fails after the DELETE has run, the key is left with no row. The
                // error is logged with the key and value, and false is returned.
                Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],value:[" + value + "]): " + ex.Message);
                odp = false;
            }

            return odp;
        }
        /// <summary>
        /// Binary overload: MemoryStream.ToArray takes the whole stream content whatever its
        /// Position, and the bytes are stored as a Binary parameter sized to their length.
        /// </summary>
        public bool SettingShortStringZapisz(string key, System.IO.MemoryStream strumien)
        {

            bool odp = false;
            try
            {

                if (!string.IsNullOrEmpty(key))
                {
                    byte[] strem = strumien.ToArray();

                    SQLiteCommand cmd = new SQLiteCommand()
                    {
                        Connection = _Connection,
                        CommandText = "DELETE FROM `SettingShortString`  WHERE `SET_Key`=@SET_Key",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };

                    cmd.Parameters["@SET_Key"].Value = key;

                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();

                    cmd.CommandText = "INSERT INTO `SettingShortString` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;

                    cmd.Parameters.Add("@SET_Value", DbType.Binary, strem.Length); ;
                    cmd.Parameters["@SET_Value"].Value = strem;

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    odp = true;
                    isModified = true;
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("ZapiszSettingLongString(key:[" + key + "],value.length:" + strumien.Length.ToString() + "): " + ex.Message);
                odp = false;
            }

            return odp;
        }

        /// <summary>
        /// Otrzymuje ciąg znaków z bazy danych. Jeśli nie znajdzie to zwraca wartosc domyslna.
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="defaultValue">Wartosc domyslna jeśli odczyt nie powiedzie się.</param>
        /// <returns>Odpowiedz z bazy.</returns>
        public string SettingShortStringGet(string key, string defaultValue = "")
        {
            // The default comes back for an empty key, a missing row and any query error alike.
            string odp = defaultValue;
            try
            {
                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand()
                    {
                        Connection = _Connection,
                        CommandText = "SELECT `SET_Value` FROM `SettingShortString` WHERE `SET_Key`=@SET_Key",
                        Parameters = { { "@SET_Key", DbType.String, 255 } }
                    };
                    cmd.Parameters["@SET_Key"].Value = key;

                    object wynik = cmd.ExecuteScalar();

                    cmd.Dispose();

                    // A missing row gives null from ExecuteScalar and keeps the default. A NULL
                    // column comes back as DBNull, whose ToString is an empty string.
                    if (wynik != null)
                    {
                        odp = wynik.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("GetSettingShortString(Key:[" + key + "]):" + ex.Message);
                odp = defaultValue;
            }
            return odp;
        }
        /// <summary>
        /// Otrzymuje liczbę całkowitą z bazy danych. Jeśli nie znajdzie to zwraca wartosc domyslna.
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="defaultValue">Wartosc domyslna jeśli odczyt nie powiedzie się.</param>
        /// <returns>Odpowiedz z bazy.</returns>
        public int SettingShortStringGet(string key, int defaultValue)
        {
            // Passing null as the default lets this overload tell a missing key from a stored
            // value. Text that does not parse as an int also falls back to defaultValue.
            string wynik = SettingShortStringGet(key, null);
            if (wynik == null) return defaultValue;
            int odp;
            if (!int.TryParse(wynik, out odp))
            {
                odp = defaultValue;
            }
            return odp;
        }

        /// <summary>
        /// Otrzymuje prawda lub falsz z bazy danych. Jeśli nie znajdzie to zwraca wartosc domyslna.
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="defaultValue">Wartosc domyslna jeśli odczyt nie powiedzie się.</param>
        /// <returns>Odpowiedz z bazy.</returns>
        public bool SettingShortStringGet(string key, bool defaultValue)
        {
            string wynik = SettingShortStringGet(key, null);
            if (wynik == null) return defaultValue;
            bool odp;
            // bool.TryParse accepts only "True" or "False", ignoring case, so a stored "1" returns
            // defaultValue.
            if (!bool.TryParse(wynik, out odp))
            {
                odp = defaultValue;
            }
            return odp;
        }
        /// <summary>
        /// Otrzymuje liczbę rzeczywistą z bazy danych. Jeśli nie znajdzie to zwraca wartosc domyslna.
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="defaultValue">Wartosc domyslna jeśli odczyt nie powiedzie się.</param>
        /// <returns>Odpowiedz z bazy.</returns>
        public double SettingShortStringGet(string key, double defaultValue)
        {
            string wynik = SettingShortStringGet(key, null);
            if (wynik == null) return defaultValue;
            double odp;
            // double.TryParse uses the current culture's number format, so the result depends on
            // that culture's decimal separator.
            if (!double.TryParse(wynik, out odp))
            {
                odp = defaultValue;
            }
            return odp;
        }

        /// <summary>
        /// With like set, the key is a SQL LIKE pattern and the caller supplies the % or _
        /// wildcards. Returns true only for a count above zero; an empty key or a query error
        /// returns false.
        /// </summary>
        public bool SettingShortStringExistKey(string key, bool like)
        {
            bool odp = false;
            try
            {

                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = _Connection;

                    cmd.CommandText = "SELECT COUNT(*) FROM `SettingShortString`  WHERE ";

                    if (like == true)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    }
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);

                    cmd.Parameters["@SET_Key"].Value = key;

                    object wynik = cmd.ExecuteScalar();

                    cmd.Dispose();

                    int ilosc;
                    if (wynik != null && int.TryParse(wynik.ToString(), out ilosc) && ilosc > 0)
                    {
                        return true;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like.ToString() + "): " + ex.Message);
                odp = false;
            }

            return odp;
        }
        /// <summary>
        /// Usuwa klucz wraz z danymi
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="like">Czy usuwa wszytskie elememnty zawierajace dany </param>
        /// <returns></returns>
        public bool SettingStringDelete(string key, bool like)
        {
            // With like set, every key matching the pattern is removed. The method returns true
            // and marks the document modified even when no row matched.
            bool odp = false;
            try
            {

                if (!string.IsNullOrEmpty(key))
                {
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = _Connection;

                    cmd.CommandText = "DELETE FROM `SettingShortString` WHERE ";

                    if (like == true)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                        cmd.Parameters.Add("@SET_Key", DbType.String, key.Length);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                        cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                        cmd.Parameters["@SET_Key"].Value = key;
                    }

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    odp = true;
                    isModified = true;
                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("ZapiszSettingShortString(key:[" + key + "],like:[" + like.ToString() + "]): " + ex.Message);
                odp = false;
            }


            return odp;
        }





        /// <summary>
        /// Funkcja wypelnia słownik wartościami na podstawie klucza systemowego.
        /// </summary>
        /// <param name="key">Klucz systemowy</param>
        /// <param name="like">Dopasowanie czy wyszukiwanie wg klucza </param>
        /// <returns>Słownik </returns>
        public Dictionary<string, string> LoadToDictionaryWithKeySettingShort(string key, bool like)
        {

            // Returns matching keys with the search prefix cut off. For example, the key "Tab_%"
            // with like set matches "Tab_Width", which becomes the dictionary key "Width".
            SQLiteCommand cmd = null;
            SQLiteDataReader dr = null;
            Dictionary<string, string> odp = new Dictionary<string, string>();

            try
            {

                if (!string.IsNullOrEmpty(key))
                {
                    cmd = new SQLiteCommand();
                    cmd.Connection = _Connection;

                    cmd.CommandText = "SELECT `SET_Key`,`SET_Value` FROM `SettingShortString`  WHERE ";

                    if (like == true)
                    {
                        cmd.CommandText += "`SET_Key` LIKE @SET_Key";
                    }
                    else
                    {
                        cmd.CommandText += "`SET_Key`=@SET_Key";
                    }
                    cmd.Parameters.Add("@SET_Key", DbType.String, 255);
                    cmd.Parameters["@SET_Key"].Value = key;

                    dr = cmd.ExecuteReader();
                    // The % wildcards are stripped only after the query has run, leaving the
                    // literal prefix to remove from each stored key.
                    key = key.Replace("%", null);

                    while (dr.Read())
                    {
                        // Replace removes every occurrence of the prefix, not only the leading
                        // one. If two keys reduce to the same string, Add throws; the error is
                        // logged and the entries read so far are returned.
                        odp.Add(dr.GetString(0).Replace(key, null), dr.GetString(1));
                    }

                }

            }
            catch (Exception ex)
            {
                Logger.WriteError("ExistKeySettingShort(key:[" + key + "],like:" + like.ToString() + "): " + ex.Message);
            }

            // The reader and command are released on both the success and the error path.
            if (dr != null)
            {
                dr.Close();
                dr.Dispose();
                dr = null;
            }

            if (cmd != null)
            {
                cmd.Dispose();
                cmd = null;
            }
            return odp;
        }






        #endregion

        #region Tworzenie nowej bazy/otwarcie z ewentualną aktualizacją/zapisywanie zmian/ i zamknięcie

        /// <summary>
        /// Wersja podawany plik - dla CreateNew-1 dla Open wynrzacany
        /// Jeśli wersja nie aktuaxlna to zostanie ona zakutelizowana w metodzie Open.
        /// </summary>
        private int _fileVersion = -1;

        /// <summary>
        /// Working-copy path: the file name with "_" appended, for example "protocol.db" becomes
        /// "protocol.db_".
        /// </summary>
        private string PlikKopi
        {
            get { return plik + "_"; }
        }

        /// <summary>
        /// True while a document is open in normal mode; Close deletes the copy, and a normal Open
        /// deletes and recreates it.
        /// </summary>
        public bool ExistsCopyProtocol()
        {
            return File.Exists(PlikKopi);
        }

        /// <summary>
        /// tworzy nowy plik bazy danych a potem go otwiera
        /// </summary>
        public bool CreateNew()
        {
            // Default form: generates a new protocol number and builds the default tree structure.
            return CreateNew(false, true);
        }
        /// <summary>
        /// tworzy nowy plik bazy danych a potem go otwiera
        /// </summary>
        /// <param name="notGenerateNewNumber">Parame</param>
        /// <returns>czy sie powiodło</returns>
        public bool CreateNew(bool notGenerateNewNumber, bool createDefaultTreeStructure)
        {
            bool odpowiedz = false;
            try
            {
                // Any existing file at the path is deleted first, so its contents are lost even if
                // creation then fails.
                if (System.IO.File.Exists(plik))
                {
                    System.IO.File.Delete(plik);
                }

                _Connection = new SQLiteConnection("Data Source=" + plik + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;");
                
                ApplicationDataAndAccesInSystem.SetFileAttributes(plik);
                _Connection.Open();
                // No ChangeUndoList handler is attached here; Open attaches one after reopening.
                saveObject = new UndoEngine(_Connection);



                // Sections are built with their creation flags set, and ustawienia must exist
                // before the version is written on the next lines. mainInformationData must exist
                // before the number and title are set.
                mainInformationData = new ProtocolClassMainSettings(this);
                ObiectTree = new ProtocolClassTree(this, createDefaultTreeStructure);
                ustawienia = new protocolOptions(this, true);
                norms = new ProtocolNormsDataHandler(this, true);

                ustawienia.ProtocolVersionStructure = actualVersionProtocol;

                Zalaczniki = new ProtocolZalaczniki(this);

                TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                Zasoby = new ProtocolZasoby(this);

                if (notGenerateNewNumber == false)
                {
                    WygenerujIZapiszNowyNumerProtokolu();
                }

                // The title comes from the default protocol settings, falling back to the
                // interface-language text for protocolTitle.
                mainInformationData.TytulProtokolu =
                Program.bazaDanych.defaultProtocolSetting.GetValue(Fennevia.DastawcyDanych.BazaDanych.LangData.userLangProgramSettingClass.settingElement.protocolTitle, Program.interfaceLang.ReadString("Other", "protocolTitle", ""));
                // Everything is committed, then the engine is dropped and the connection closed so
                // that Open can copy the finished file.
                isModified = true;
                saveObject.CommitAll();
                isModified = false;
                saveObject = null;
                _Connection.Close();
                // asNew set to true skips the version check, and fastOpen set to false makes Open
                // work on a copy, as for any normal opening.
                odpowiedz = Open(false, true, false);

            }
            catch (Exception ex)
            {
                Logger.WriteError("CreateNew: " + ex.Message);
                odpowiedz = false;
            }

            return odpowiedz;
        }

        /// <summary>
        /// Runs VACUUM, which rebuilds and compacts the database file, after a forced garbage
        /// collection; it then waits 500 ms and pumps the message queue.
        /// </summary>
        public void Defragmentacja()
        {
            GC.Collect();

            SQLiteCommand cmd = new SQLiteCommand() { CommandText = "VACUUM;", Connection = _Connection };

            cmd.ExecuteNonQuery();
            cmd.Dispose();
            System.Threading.Thread.Sleep(500);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Produces the same connection string that CreateNew builds inline, for the given path.
        /// </summary>
        private string generateConnectionString(string plik)
        {
            return "Data Source=" + plik + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;";
        }
        /// <summary>
        /// Metoda otwierają incjująca skonektowanie z bazą danych.
        /// </summary>
        /// <param name="asNew">Określa czy PROTOKOL nowy</param>
        /// <param name="fastOpen">Szybkie otwarzanie bez kopiowania i tworzenia obiektu klasy wlaściwości</param>
        public bool Open(bool openCopyIfExist, bool asNew, bool fastOpen)
        {
            // openCopyIfExist is not read in this method. Returns false on any failure, including
            // a refused file version, after Close(false) for the refusal and upgrade cases.
            bool pokazOkno = false;
            bool odpowiedz = false;
            
            try
            {
              
                // Normal path: the document is copied to PlikKopi and all edits go to that copy
                // until Save or Close writes it back.
                if (fastOpen == false)
                {
                    try
                    {
                        // A leftover copy is removed first; if that deletion throws, the method
                        // returns false before anything is opened.
                        File.Delete(PlikKopi);
                    }
                    catch (Exception)
                    {

                        return false;
                    }

                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();


                    Program.mainForm.Cursor = Cursors.WaitCursor;
                    // File.Copy without overwrite, which works only because the earlier delete
                    // removed any previous copy.
                    File.Copy(plik, PlikKopi);
                    System.Threading.Thread.Sleep(500);
                    Application.DoEvents();
                    Program.mainForm.Cursor = Cursors.WaitCursor;

                    _Connection = new SQLiteConnection(generateConnectionString(PlikKopi));
                    ApplicationDataAndAccesInSystem.SetFileAttributes(PlikKopi );
                    
                }
                else
                {
                    // Fast path: the file is opened directly with no copy, so Close finds no
                    // PlikKopi and has nothing to move back.
                    _Connection = new SQLiteConnection(generateConnectionString(plik ));
                    ApplicationDataAndAccesInSystem.SetFileAttributes(plik );
                }

                _Connection.Open();
                

                // A fresh undo engine is bound to the new connection, and its list changes are
                // forwarded to the main form.
                saveObject = new UndoEngine(_Connection);
                saveObject.ChangeUndoList += new UndoEngine.ChangeUndoListDelegate(saveObject_ChangeUndoList);


                #region Wczytwanie główych parametrów Protokolu

                mainInformationData = new ProtocolClassMainSettings(this);
                Program.mainForm.Cursor = Cursors.WaitCursor;

                #endregion

                #region Wczytanie drzewa struktury

                // These sections are built only on the normal path; each stage sets the main
                // form's wait cursor again.
                if (!fastOpen)
                {
                    ObiectTree = new ProtocolClassTree(this, false);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;

                #endregion

                #region Wczytywanie właściwosci Protokołu

                if (!fastOpen)
                {
                    ustawienia = new protocolOptions(this, false);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;
                #endregion

                #region Wczytanie norm
                if (!fastOpen)
                {
                    norms = new ProtocolNormsDataHandler(this, false);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;
                #endregion

                #region Załączniki
                if (!fastOpen)
                {
                    Zasoby = new ProtocolZasoby(this);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;

                if (!fastOpen)
                {
                    Zalaczniki = new ProtocolZalaczniki(this);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;
                #endregion

                #region Wczytwanie tateli z pomiarami

                if (!fastOpen)
                {
                    TableAndProtocolElements = new ProtocolClassTableAndElements(this);
                }
                Program.mainForm.Cursor = Cursors.WaitCursor;

                #endregion

                #region Aktualizacja struktury bazy danych przy otwarciu z starej wersji na wersje bieżącą programu.

                // A newly created file already has the current version, so the upgrade is skipped.
                if (asNew)
                {
                    odpowiedz = true;
                }
                else
                {
                    if (!fastOpen)
                    {
                        // The version stored in the options; -1 means it could not be read, and
                        // the method returns false at once, before the Close below.
                        _fileVersion = ustawienia.ProtocolVersionStructure;

                        if (_fileVersion == -1)
                        {
                            odpowiedz = false;

                            return odpowiedz;
                        }
                        else if (_fileVersion < actualVersionProtocol)
                        {
                            if (_fileVersion == 1)
                            {
                                #region uaktualanienie drzewa obiezktow
                                if (ObiectTree.UpdateStructure(_fileVersion) == false)
                                {
                                    return false;
                                }

                                ustawienia.ProtocolVersionStructure = 2;
                                _fileVersion = 2;
                                odpowiedz = true;
                                #endregion
                            }

                            if (_fileVersion == 2)
                            {
                                #region uaktualnienie zawartosć

                                if (TableAndProtocolElements.UpdateStructure(_fileVersion) == false)
                                {
                                    return false;
                                }
                                if (Zasoby.Update(_fileVersion) == false)
                                {
                                    return false;
                                }

                                ustawienia.ProtocolVersionStructure = 3;
                                _fileVersion = 3;
                                odpowiedz = true;

                                #endregion
                            }

                            if (_fileVersion == 3)
                            {
                                ustawienia.ProtocolVersionStructure = 4;
                                _fileVersion = 4;
                                odpowiedz = true;
                            }

                            // Setting isModified makes the upgrade count as an unsaved change, so
                            // it reaches the file only through Save or Close(true).
                            isModified = true;
                        }
                        else if (_fileVersion > actualVersionProtocol)
                        {
                            // A file newer than this program is never opened. Answering Yes sets
                            // pokazOkno, so UpdateWindowShow runs after the Close below; the
                            // result is false either way.
                            if (KryptonMessageBox.Show(Program.mainForm, Program.interfaceLang.ReadString("Other", "protocolIsNewVersion", "protocolIsNewVersion"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {

                                pokazOkno = true;
                            }
                            odpowiedz = false;
                        }
                        else
                        {
                            odpowiedz = true;
                        }
                    }
                    else
                    {
                        odpowiedz = true;
                    }
                }

                #endregion

                // On any refusal the document is closed without saving, which also deletes the
                // working copy.
                if (odpowiedz == false)
                {
                    Close(false);
                    if (pokazOkno == true)
                    {
                        Program.mainForm.UpdateWindowShow();
                    }
                }

            }
            catch (Exception ex)
            {
                // On an exception the connection reference is dropped, and the message is both
                // shown and logged.
                _Connection = null;
                MessageBox.Show("Open: " + ex.Message);
                Logger.WriteError("Open: " + ex.Message);
                odpowiedz = false;
            }

            return odpowiedz;
        }

        /// <summary>
        /// Handler for the engine's ChangeUndoList event; it passes the new item count to the main
        /// form.
        /// </summary>
        void saveObject_ChangeUndoList(int itemsCount)
        {
            Program.mainForm.UndoListchange(itemsCount);
        }
        /// <summary>
        /// Zapisuje wszytkie dane.
        /// </summary>
        public void Save()
        {
            // Does nothing unless a connection is open. It commits undo points, compacts and
            // closes the copy, moves it over the document, and then reopens.
            if (_Connection != null)
            {
                if (_Connection.State == ConnectionState.Open)
                {


                    if (saveObject != null)
                    {
                        saveObject.CommitAll();
                    }



                    // VACUUM runs before the connection closes. The pause and forced collection
                    // that follow let finalizers of unreferenced SQLite objects run before the
                    // files are moved.
                    Defragmentacja();



                    _Connection.Close();

                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    try
                    {
                        if (System.IO.File.Exists(plik))
                        {
                            // File.Replace moves the working copy over plik and keeps the previous
                            // plik as plik + "_backup". plik is then copied back to PlikKopi so
                            // the reopened connection continues on a copy. If plik does not exist
                            // yet, the copy is simply duplicated to it.
                            System.IO.File.Replace(PlikKopi, plik , plik + "_backup", true);
                            System.IO.File.Copy(plik, PlikKopi);
                        }
                        else
                        {
                            System.IO.File.Copy(PlikKopi, plik  , true);
                        }

                    }
                    catch (Exception ex)
                    {
                        // On failure the error is shown and logged, and isModified stays true. The
                        // connection is reopened only when plik still exists.
                        Logger.ShowErrorWindow(Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message);
                        Logger.WriteError("Save:" + ex.Message);
                        if (System.IO.File.Exists(plik))
                        {
                            _Connection.Open();
                        }
                        return;
                    }



                    isModified = false;
                    // The connection string still names PlikKopi, so editing resumes on the fresh
                    // copy.
                    _Connection.Open();

                }
            }
        }
        /// <summary>
        /// Zapisuje wszytkie dane Protokołu do nowego pliku.
        /// </summary>
        public void SaveAs(string newFile)
        {
            // Saving under the current name is an ordinary Save.
            if (newFile == plik)
            {
                Save();
                return;
            }

            if (_Connection != null)
            {
                if (_Connection.State == ConnectionState.Open)
                {


                    if (saveObject != null)
                    {
                        saveObject.CommitAll();
                    }

                    Defragmentacja();

                    Conneciton.Close();

                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);

                    // The working copy is written to the new file; the file at the old path is
                    // left at its last saved state.
                    System.IO.File.Copy(PlikKopi, newFile, true);

                    if (File.Exists(PlikKopi))
                    {
                        File.Delete(PlikKopi);
                    }

                    // Switches to the new path: a new working copy is made and the connection
                    // string is rebuilt for it before reopening.
                    plik = newFile;
                    System.IO.File.Copy(plik, PlikKopi, true);
                    Conneciton.ConnectionString = generateConnectionString(PlikKopi );
                    ApplicationDataAndAccesInSystem.SetFileAttributes(PlikKopi );
                    
                    Conneciton.Open();


                    // Adds the new path to the recently opened files list.
                    Program.bazaDanych.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                    isModified = false;
                }
            }
        }


        /// <summary>
        /// Zamyka dostęp do bazy danych
        /// </summary>
        /// <param name="saveChange">czy zapisac wszytskei zmiany to biezaciego dokumentu</param>
        public void Close(bool saveChange)
        {
            // Does nothing unless the connection is open.
            if (_Connection != null)
            {
                if (_Connection.State == ConnectionState.Open)
                {
                    // Only these two sections are released; the other section fields keep their
                    // objects.
                    ustawienia = null;
                    Zasoby = null;

                    // The undo engine is closed either committing or discarding its pending
                    // points, depending on saveChange.
                    if (saveObject != null)
                    {
                        if (saveChange)
                        {

                            saveObject.Close(true);
                        }
                        else
                        {
                            saveObject.Close(false);
                        }

                        saveObject = null;
                    }

                    // VACUUM runs only when changes are being kept.
                    if (saveChange)
                    {
                        Defragmentacja();
                    }
                    if (_Connection != null)
                    {
                        _Connection.Close();
                        _Connection.Dispose();
                        _Connection = null;
                    }

                    // Before the working copy replaces plik, plik is copied to a temp file. The
                    // inner catch shows the error and rethrows; the outer catch then restores plik
                    // from the temp file. The temp file is deleted afterwards in either case.
                    if (saveChange)
                    {
                        if (File.Exists(PlikKopi))
                        {
                            string tempFileName = Path.GetTempFileName();
                            File.Copy(plik, tempFileName, true);
                            try
                            {

                                Application.DoEvents();
                                System.Threading.Thread.Sleep(500);

                                try
                                {
                                    System.IO.File.Replace(PlikKopi, plik, plik + "_backup", true);
                                    if (File.Exists(PlikKopi))
                                    {
                                        File.Delete(PlikKopi);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.ShowErrorWindow(Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message);
                                    Logger.WriteError("CLOSE REPLACE AND DELETE:" + ex.Message);
                                    throw ex;
                                }

                            }
                            catch (Exception ex)
                            {
                                Logger.WriteError("Close:" + ex.Message);
                                System.IO.File.Copy(tempFileName, plik, true);
                            }

                            if (File.Exists(tempFileName))
                            {
                                File.Delete(tempFileName);
                            }
                        }
                    }




                    // The copy is deleted whether or not changes were saved, so with saveChange
                    // false every edit since the last Save is discarded.
                    try
                    {
                        if (File.Exists(PlikKopi))
                        {
                            File.Delete(PlikKopi);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.ShowErrorWindow(Program.Lang.ReadString("Other", "SaveError", "SaveError") + ex.Message);
                        Logger.WriteError(ex.Message);
                    }




                    GC.Collect();


                }
            }
        }
        #endregion

        #region Wykonanie Poleceń na bazie danych
       
        /// <summary>
        /// Wraps the statement in its own undo point and then commits everything, including any
        /// earlier pending points. On failure the last undo point is rolled back and false is
        /// returned.
        /// </summary>
        public bool CreateTable(SQLiteCommand cmd, String transactionName)
        {
            try
            {
                cmd.Connection = _Connection;
                if (saveObject != null)
                {
                    saveObject.CreateNewUndoPoint(transactionName);
                }
                cmd.ExecuteNonQuery();
                if (saveObject != null)
                {
                    saveObject.CommitAll();
                }
                return true;
            }
            catch (Exception ex)
            {
                
                Logger.WriteError("CreateTable-sql=" + cmd.CommandText + " :" + ex.Message);
                if (saveObject != null)
                {
                    saveObject.UndoLast();
                }
                return false;
            }
        }
        /// <summary>
        /// An undo point is created only when a label is given. The scalar result comes back in
        /// odp, and null plus false on failure, after the last undo point is rolled back.
        /// </summary>
        public bool WykonajPolecenie(SQLiteCommand cmd, String transacrionLabel, out object odp)
        {
            try
            {
                cmd.Connection = _Connection;
                if (saveObject != null && string.IsNullOrEmpty(transacrionLabel) == false)
                {
                    saveObject.CreateNewUndoPoint(transacrionLabel);
                }
                // Nothing is committed here; the point stays pending until CommitAll, Save or
                // Close.
                odp = cmd.ExecuteScalar();

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
                if (saveObject != null)
                {
                    saveObject.UndoLast();
                }
                odp = null;
                return false;
            }
        }

        public bool WykonajPolecenie(SQLiteCommand cmd, String transacrionLabel = null)
        {
            object odp;

            return WykonajPolecenie(cmd, transacrionLabel, out odp);
        }
        public object ExecuteScalar(SQLiteCommand cmd)
        {
            return ExecuteScalar(cmd, false);
        }
        /// <summary>
        /// Returns null on error, which cannot be told apart from a query that returns no rows.
        /// runAsTry only suppresses the log entry.
        /// </summary>
        public object ExecuteScalar(SQLiteCommand cmd, bool runAsTry)
        {
            try
            {
                cmd.Connection = _Connection;
                return cmd.ExecuteScalar();
            }
            catch (System.Exception ex)
            {
                if (runAsTry == false)
                {
                    Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
                }
                return null;
            }
        }

        /// <summary>
        /// Runs the statement without creating any undo point; returns false and logs on failure.
        /// </summary>
        public bool ExecuteNonQuery(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (System.Exception ex)
            {
                Logger.WriteError("ExecuteNonQuery=" + cmd.CommandText + " :" + ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Wykonuje polecenie lzub wypełnia dataTable
        /// </summary>
        /// <param name="cmd">Komenda SQLlite</param>
        /// <param name="tabela">Tabela</param>
        /// <param name="undoText">Czy zarejestrowac powrót</param>
        /// <returns></returns>
        public bool Execute(SQLiteCommand cmd)
        {
            return Execute(cmd, null, null);
        }
        public bool Execute(SQLiteCommand cmd, string undoText)
        {
            return Execute(cmd, null, undoText);
        }
        public bool Execute(SQLiteCommand cmd, DataTable tabela)
        {
            return Execute(cmd, tabela, null);

        }
        /// <summary>
        /// With a table, the command's rows are filled into it through an adapter; without one, it
        /// runs as a non-query. An undo point is created only for a non-empty undoText.
        /// </summary>
        public bool Execute(SQLiteCommand cmd, DataTable tabela, string undoText)
        {

            try
            {
                SQLiteDataAdapter dataAdapter = null;
                cmd.Connection = _Connection;

                if (string.IsNullOrEmpty(undoText) == false && saveObject != null)
                {
                    saveObject.CreateNewUndoPoint(undoText);
                }
                if (tabela == null)
                {
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    dataAdapter = new SQLiteDataAdapter(cmd);
                    dataAdapter.Fill(tabela);
                }
                if (dataAdapter != null)
                {
                    dataAdapter.Dispose();
                    dataAdapter = null;
                }



                // The command is disposed after success, so callers must not reuse it; on failure
                // it is left undisposed.
                cmd.Dispose();
                cmd = null;

                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Wykonuje Reader
        /// </summary>
        /// <param name="cmd">Komenda SqlLite</param>
        /// <returns></returns>
        public SQLiteDataReader ExecuteDataReader(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                // The caller owns the returned reader and must close it; null means the query
                // failed and was logged.
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                Logger.WriteError("WykonajPolecenie-sql=" + cmd.CommandText + " :" + ex.Message);
                return null;
            }
        }



        #endregion

        #region wczytanie struktury Klient oraz pomiarów

        public Klient GetklientStructure()
        {
            // Obiekt is split into lines: the first is the company, the second the branch, the
            // third the street and the fourth the city. numer stays empty, and missing lines stay
            // empty.
            string[] wiersze = this.mainInformationData.Obiekt.Replace("\r", "").Split('\n');
            string firma = "";
            string numer = "";
            string oddzial = "";
            string ulica = "";
            string miasto = "";

            if (wiersze.Length > 0)
                firma = wiersze[0];

            if (wiersze.Length > 1)
                oddzial = wiersze[1];

            if (wiersze.Length > 2)
                ulica = wiersze[2];

            if (wiersze.Length > 3)
                miasto = wiersze[3];

            // The city line starts with the zip code ("00-950 Warszawa"), as the tree-map print
            // puts them together.
            string kod = "";
            // For example, "00-950 Warszawa" has its first space at index 6, giving kod "00-950"
            // and miasto "Warszawa". A line that does not start with a digit or has no space keeps
            // kod empty.
            if (miasto.Length > 0 && char.IsDigit(miasto[0]) && miasto.IndexOf(' ') > 0)
            {
                kod = miasto.Substring(0, miasto.IndexOf(' '));
                miasto = miasto.Substring(kod.Length + 1);
            }

            // The flag is reloaded on every call, so the depth warning below can appear once per
            // built structure.
            shoComunicat = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.compatibleWithMPI530, false);
            


            Klient klient = new Klient(numer, firma, oddzial, ulica, miasto, kod);
            klient.elementy = generateKlientChildren(null);

            return klient;
        }

        /// <summary>
        /// Set by GetklientStructure and cleared after the first depth warning, so one build shows
        /// that warning at most once.
        /// </summary>
        bool shoComunicat = false;

        /// <summary>
        /// Recursively turns the object tree into StructureElement children, starting from the root
        /// when parent is null.
        /// </summary>
        private List<StructureElement> generateKlientChildren(StructureElement parent)
        {
            List<StructureElement> children = new List<StructureElement>();
            if (parent != null)
            {
                // Below a parent whose Level exceeds 4, no children are added. When the
                // compatibility setting is on, a warning naming the parent's Path is shown.
                if (parent.Level > 4)
                {
                    if (shoComunicat)
                    {
                            KryptonMessageBox.Show(Program.mainForm, Program.Lang.ReadString("Other", "compatibleMPI530ErrorTreeStructureLevel", "compatibleMPI530ErrorTreeStructureLevel").Replace("%1%", parent.Path), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            shoComunicat = false;
                        
                    }
                    return children;
                }
            }
            int actualParent;
            // The parent's key must parse as an int; the root and any key that fails to parse both
            // use 0.
            if (parent == null || int.TryParse(parent.Key, out actualParent) == false)
            {
                actualParent = 0;
            }

            // Reads the child nodes of that id from Program.protokol.ObiectTree. Each node's Name
            // and Text go into a new element, and recursion then descends into that element.
            TreeNode[] actual = Program.protokol.ObiectTree.GetNodsChildFor(actualParent);

            for (int i = 0; i < actual.Length; i++)
            {
                StructureElement element = new StructureElement(parent, actual[i].Name, actual[i].Text);
                children.Add(element);

                element.children = generateKlientChildren(element);

            }


            return children;
        }

        
        /// <summary>
        /// Otrzymuje listę wszystkich pukntów pomiarowych
        /// </summary>
        /// <param name="key">Klucz systemowy obiektu</param>
        /// <returns>Lista punktów</returns>
        public List<string> GetAllTestPoinfOfObiect(string key)
        {
            // A key that does not parse as a long returns an empty list.
            List<String> odpowiedz = new List<string>();

            long lKey;


            if (long.TryParse(key, out lKey))
            {
                foreach (TableAndElements table in this.TableAndProtocolElements.TableList())
                {

                    if (TableAndProtocolElements.TableExists(table))
                    {
                        DataTable elements = TableAndProtocolElements.LoadFullTableForSendStrucutre(table, lKey);
                        if (elements.Rows.Count > 0)
                        {
                            // Each table with rows for this object adds a header made from its
                            // enum number and title; for example, table value 3 with title "X"
                            // adds "(3)X", followed by its row names.
                            odpowiedz.Add("(" + ((int)table).ToString() + ")" + TableAndProtocolElements.TableAndObjectElements_Title(table));

                            for (int i = 0; i < elements.Rows.Count; i++)
                            {
                                // Rows whose TAB_RowTyp is 2 are listed with a "T:" prefix; all
                                // other rows are listed by name alone.
                                if ((long)elements.Rows[i]["TAB_RowTyp"] == 2)
                                {
                                    odpowiedz.Add("T:" + elements.Rows[i]["TAB_Name"].ToString());
                                }
                                else
                                {
                                    odpowiedz.Add(elements.Rows[i]["TAB_Name"].ToString());
                                }
                            }
                        }
                    }
                }
            }

            return odpowiedz;
        }
        #endregion


    }
}
