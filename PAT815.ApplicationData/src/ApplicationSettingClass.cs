/*
 * Keeps application settings in a SQLite file and serves them from memory. Open finds or creates
 * the file, builds the tables for a new file, then loads the Settings rows into a dictionary keyed
 * by settingKey. The typed Get and Set overloads read and write that dictionary as strings, and
 * the property setters go through Set. Nothing reaches the file until SaveBuffer runs, which
 * Dispose calls before saving the cached word lists, vacuuming and closing the connection. Nested
 * parameter classes turn each test's defaults into one delimited string for a single setting
 * value, and static helpers map between numeric values and measurement enums.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.Reflection;
using System.Text;
using ZenvoRia.CommunicationHandlers;

namespace PAT815.ApplicationData
{
    /// <summary>
    /// klasa danych wykorzystywana do załadowania danych maksymalnie 100 wysatnich wpisów slow słownika
    /// </summary>
    public class ApplicationSettingClass : IDisposable
    {
        /// <summary>
        /// File name that the FilePath setter and the default path in BuildConnectionString both
        /// append to a folder.
        /// </summary>
        private const string filename = "settings.sqlite";
        /// <summary>
        /// Static, so one path is shared by every instance. It holds the full file path including
        /// the file name, and stays null until FilePath is set or BuildConnectionString picks a
        /// path.
        /// </summary>
        private static string filePath = null;
        /// <summary>
        /// Written as the FileVersion row when the tables of a new file are created.
        /// </summary>
        private const int thisFileVersion = 1;
        /// <summary>
        /// Table of key/value rows that BufforAll loads and SaveBuffer rewrites.
        /// </summary>
        internal const string tableSettings = "Settings";
        /// <summary>
        /// Table of device types, reached only through the DeviceTyps_ methods and not through the
        /// buffer.
        /// </summary>
        internal const string tableDeviceTyps = "DeviceTyps";

        #region interface

        #region ustawienia uzytkowe

        /// <summary>
        /// Default pattern, also restored by SetDataTimeFormat when it is given null or an empty
        /// string.
        /// </summary>
        private static string _dataTimeFormat = "yyyy/MM/dd H:mm:ss";
        /// <summary>
        /// Format rprezentacji danych i czasu
        /// </summary>
        internal static string dataTimeFormat
        {
            get { return _dataTimeFormat; }
        }

        /// <summary>
        /// Default date-only pattern, restored the same way as the date-time pattern.
        /// </summary>
        private static string _dataFormat = "yyyy/MM/dd";
        /// <summary>
        /// formant reprezentacji danych
        /// </summary>
        internal static string dataFormat
        {
            get { return _dataFormat; }
        }
        /// <summary>
        /// Ustawienie reprezneaci ddanych
        /// </summary>
        /// <param name="dataTimeFormat">paramet metody DateTime.ToString.. Jak "HH:mm:ss · WW · d-mmm"</param>
        /// <param name="dataFormat">paramet metody DateTime.ToString.. Jak "dd.MM.yyyy"</param>
        internal static void SetDataTimeFormat(string dataTimeFormat, string dataFormat)
        {
            // Each argument is checked on its own. For example, SetDataTimeFormat(null,
            // "dd.MM.yyyy") sets the date-time pattern back to "yyyy/MM/dd H:mm:ss" and the date
            // pattern to "dd.MM.yyyy".
            if (string.IsNullOrEmpty(dataTimeFormat))
            { _dataTimeFormat = "yyyy/MM/dd H:mm:ss"; }
            else
            { _dataTimeFormat = dataTimeFormat; }

            if (string.IsNullOrEmpty(dataFormat))
            { _dataFormat = "yyyy/MM/dd"; }
            else
            { _dataFormat = dataFormat; }
        }
        /// <summary>
        /// ustawinie parametru-ścieżki do folderu z plikami ustawien biblioteki
        /// </summary>
        internal static string FilePath
        {
            // Write-only, and it takes a folder, not a file. The value must not be null, because
            // EndsWith is called on it. It has to be set before Open; BuildConnectionString uses
            // it only when customPathToSettingFile is empty.
            set
            {
                filePath = value;
                // A trailing separator is added only when it is missing, so "C:\cfg" and "C:\cfg\"
                // both give "C:\cfg\settings.sqlite".
                if (!filePath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) { filePath += System.IO.Path.DirectorySeparatorChar; }
                // From here on the static field holds a complete file path, which Open passes to
                // File.Exists and Path.GetDirectoryName.
                filePath = filePath + filename; //nazwa sama się nie doda
            }
        }

        #region ustawnienia bool

        /// <summary>
        /// Mirror of the buffered main_KeyboardOn value. The initial true holds only until
        /// BufforAll overwrites it during Open.
        /// </summary>
        private bool keyboardScreenOn = true; //wykorzystywane. powinno mieć wartość domyślną
        /// <summary>
        /// <para>Czy podczas działania ekranu gwnnego zwalniany jest zasób klawiaury. Znaczące ma naaczenie na słabych procesorach ARM</para>
        /// <para>Wartość domyśla true</para>
        /// </summary>
        internal bool KeyboardScreenOn
        {
            get { return keyboardScreenOn; }
            set
            {
                keyboardScreenOn = value;
                // The field changes at once, but the buffer entry reaches the file only on
                // SaveBuffer. Assigning before Open fails, because Set needs the bufferList that
                // BufforAll creates.
                Set(settingKey.main_KeyboardOn, value);
            }
        }

        /// <summary>
        /// Mirror of main_SoundMessage. BufforAll inserts "True" for it when the file has no such
        /// row, so it reads as true on a fresh file.
        /// </summary>
        private bool soundMessage = true; //wykorzystywane. powinno mieć wartość domyślną
        /// <summary>
        /// <para>Sygnalizacja dźwiękowa. Znaczące ma naaczenie na słabych procesorach ARM</para>
        /// <para>Wartość domyśla true</para>
        /// </summary>
        internal bool SounMessage
        {
            get { return soundMessage; }
            set
            {
                soundMessage = value;
                // Same pattern as KeyboardScreenOn: the field is updated first, then the buffer
                // entry.
                Set(settingKey.main_SoundMessage, value);
            }
        }

        /// <summary>
        /// Mirror of main_AutoincrementationON, reloaded from the buffer by BufforAll.
        /// </summary>
        private bool autoIncrementON = true;    //wykorzystywane
        /// <summary>
        /// <para>Wykrywanie i reagowanie na kolejne uruchomienie testu przez lączeniem kablu na uniwersalnej głowicy</para>
        /// <para>W DEBUG mode testowane </para>
        /// <para>Wartość domyśla true</para>
        /// </summary>
        internal bool AutoIncrementON
        {
            get { return autoIncrementON; }
            set
            {
                autoIncrementON = value;
                Set(settingKey.main_AutoincrementationON, value);
            }
        }

        /// <summary>
        /// Mirror of main_SuspendMode, reloaded from the buffer by BufforAll.
        /// </summary>
        private bool suspendMode = true; //wykorzystywane. powinno mieć wartość domyślną
        /// <summary>
        /// <para>Przejście urządznia w tryb niskiego poboru energi gdy długi czas nie jest on używany</para>
        /// <para>Wartość domyśla true</para>
        /// </summary>
        internal bool SuspendMode
        {
            get { return suspendMode; }
            set
            {
                suspendMode = value;
                Set(settingKey.main_SuspendMode, value);
            }
        }

        #endregion

        #endregion

        #endregion

        #region konstrutor i dostęp do bazy danych

        /// <summary>
        /// Does no work. The caller sets FilePath or customPathToSettingFile, then calls Open
        /// before any Get, Set or property setter.
        /// </summary>
        internal ApplicationSettingClass()
        { }

        #region łączność z bazą danych

        /// <summary>
        /// Created in Open, shared by every query method, and closed and cleared in Dispose.
        /// </summary>
        private SQLiteConnection connection;
        /// <summary>
        /// Full file path that takes priority over FilePath. BuildConnectionString copies it into
        /// the static filePath, so it also changes the path seen by later instances.
        /// </summary>
        internal string customPathToSettingFile;
        /// <summary>
        /// Lets BeginTransaction, CommitTransaction and RollBackTransaction pair up. A second begin
        /// does nothing, and a commit or rollback without a begin does nothing.
        /// </summary>
        private bool transactionIsOn;

        /// <summary>
        /// Metoda zwraca ujednoliocny tabel połączenia do bazy danych,Gromadzi informacje automotycznie wykrywając ścieżkę dostępu dostępu do bazy danych
        /// </summary>
        /// <returns></returns>
        private string BuildConnectionString(bool password)
        {
            // Path priority is customPathToSettingFile, then a filePath already set, then a DATA
            // folder under the path returned by GetApplicationPath, followed by the file name. The
            // choice is stored in filePath, so Open's existence checks test the same file the
            // connection opens.
            if (!string.IsNullOrEmpty(customPathToSettingFile))
            { filePath = customPathToSettingFile; }
            else if (filePath == null)
            { filePath = Pomocnicze.frameworkWinCE_Extends.GetApplicationPath() + "DATA" + System.IO.Path.DirectorySeparatorChar + filename; }

            // Only the data source varies between calls. The rest fixes SQLite options such as an
            // in-memory journal and an exclusive locking mode, under which the connection keeps
            // its file lock once it has taken it.
            string ret = "Data Source=" + filePath + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA synchronous = ON;PRAGMA journal_mode = MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;"; //synchronous ON/OFF //jednkanał//fast 
            // The SQLite build used has no encryption codec, so no Password= is added.
            return ret;
        }
        /// <summary>
        /// Otwówranie połączenia z bazą danych
        /// </summary>
        /// <returns>Czy oppracja powidła sie z sukceszem</returns>
        internal bool Open()
        {
            // Every failure inside, including directory creation and both open attempts, is
            // logged, and the method returns false.
            try
            {
                // The existence test has to come before connection.Open, because opening a missing
                // file makes SQLite create an empty one. Testing afterwards would never set this
                // flag.
                bool CreateStructureFlag = false;
                connection = new SQLiteConnection(BuildConnectionString(false));
                #region sprawdza czy plik istnieje jest w miejscu wskazanym
                // Only a missing file triggers CreateStructure. An existing file that lacks the
                // tables is left as it is.
                if (System.IO.File.Exists(filePath) == false) { CreateStructureFlag = true; }//poinformowanie o ze ma stworzyc szablon bazy
                // The folder is created before the open so that SQLite can create the file inside
                // it.
                if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(filePath)) == false)
                { System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(filePath)); }//stworzenie folderu w ktorym ma sie znalezc nowa baza
                #endregion
                // If this open throws, a second connection is built, opened and given
                // ChangePassword(string.Empty). If that also throws, the outer catch logs and Open
                // returns false.
                try { connection.Open(); }
                catch (Exception)
                {
                    connection = new SQLiteConnection(BuildConnectionString(true));
                    connection.Open(); //jeżeli z hasłem kończy niepowodzeniems to najwidoczniej miała być bez hasła
                    connection.ChangePassword(string.Empty);
                }
                #region stworzenie tabli plikow jeżeli musimy
                // Runs on the open connection, so the new file gets its tables before BufforAll
                // reads from them.
                if (CreateStructureFlag)
                { CreateStructure(); }
                #endregion

                // Must come last. It needs the Settings table and creates the bufferList that
                // every Get and Set uses.
                BufforAll();
                return true;
            }
            catch (Exception e)
            {
                Logger.WriteError(e.Message);
            }
            return false;
        }

        /// <summary>
        /// metoda ładuje wszystkie dane do pamięci operacyjnej
        /// </summary>
        private void BufforAll()
        {
            // A new dictionary replaces the old one on each call, so any buffered changes not yet
            // saved are lost.
            bufferList = new System.Collections.Generic.Dictionary<settingKey, object>();
            #region Ustawienia uzytkowe
            SQLiteDataReader reader = null;
            SQLiteCommand command = null;
            try
            {
                command = new SQLiteCommand();
                command.Connection = connection;
                // With the column order from CreateStructure, index 0 is SETk_1_ID, 1 is SET_Key
                // and 2 is SET_Value, which the loop below relies on.
                command.CommandText = "SELECT * FROM `" + tableSettings + "`;";
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // Enum.Parse is case-sensitive here. A row whose key is not a settingKey name,
                    // such as the FileVersion and ApplicationVersion rows from CreateStructure,
                    // throws and is skipped by the empty catch, and so does a repeated key. The
                    // value is kept as the reader's object, and Get later turns it into a string.
                    try { bufferList.Add((settingKey)Enum.Parse(typeof(settingKey), reader.GetString(1), false), reader[2]); }
                    catch { }
                }
                // This default is put into the buffer itself, not just returned, so the next
                // SaveBuffer writes a main_SoundMessage row to the file.
                if (!bufferList.ContainsKey(settingKey.main_SoundMessage))
                { bufferList.Add(settingKey.main_SoundMessage, bool.TrueString); }

                // The bool Get compares with bool.TrueString exactly. A stored "True" gives true,
                // while "true" or "1" gives false rather than the default.
                keyboardScreenOn = Get(settingKey.main_KeyboardOn, true);
                soundMessage = Get(settingKey.main_SoundMessage, true);
                suspendMode = Get(settingKey.main_SuspendMode, true);
                autoIncrementON = Get(settingKey.main_AutoincrementationON, true);
            }
            catch (Exception e)
            {
                // A failure keeps whatever rows were buffered before it and leaves the mirrored
                // fields at their previous values.
                Logger.WriteError("ApplicationSettingClass.Bufffer:" + e.Message);
            }

            // This cleanup sits after the try and catch, not in a finally; the catch swallows the
            // exception, so the reader and command are released on both paths.
            if (reader != null)
            {
                reader.Close();
                reader.Dispose();
                reader = null;
            }
            if (command != null)
            {
                command.Dispose();
                command = null;
            }
            #endregion
        }
        /// <summary>
        /// metoda służy do zapisania wszytskich zmian w bufforze w bazie danych
        /// </summary>
        public void SaveBuffer()
        {
            // Before Open there is nothing to save.
            if (bufferList == null) { return; }
            // One transaction covers every key, so the file gets either the whole buffer or none
            // of it.
            BeginTransaction();
            try
            {
                // Each key is deleted and then inserted, not updated. SET_Key is UNIQUE, so a
                // plain insert of a key that is already stored would fail.
                foreach (System.Collections.Generic.KeyValuePair<settingKey, object> keyValue in bufferList)
                {
                    SQLiteCommand command;
                    #region Usuwanie Starych
                    command = new SQLiteCommand();
                    command.Connection = connection;
                    command.CommandText = "DELETE FROM `" + tableSettings + "` ";
                    // The key text is the enum member name, so only identifier characters reach
                    // the SQL.
                    command.CommandText += "WHERE `SET_Key`='" + keyValue.Key.ToString() + "'";
                    command.ExecuteNonQuery();
                    #endregion
                    #region Wstawianie

                    // The same command object is reused. Its text is replaced, and the parameter
                    // is added only now, so the delete above ran without parameters.
                    command.CommandText = "INSERT INTO `" + tableSettings + "` (`SET_Key`,`SET_Value`)";

                    command.CommandText += " VALUES ";
                    command.CommandText += "('" + keyValue.Key.ToString() + "',@SET_Value)";
                    command.Parameters.Add("@SET_Value", DbType.String);
                    // Values from Set are already strings. Values loaded by BufforAll are reader
                    // objects and become strings through ToString here.
                    command.Parameters["@SET_Value"].Value = keyValue.Value.ToString();

                    command.ExecuteNonQuery();
                    command.Dispose();
                    command = null;
                    #endregion

                }
            }
            catch
            {
                // The first failing statement rolls back the whole save. The method returns
                // without logging, and the buffer in memory is left unchanged.
                RollBackTransaction();
                return;
            }
            // Reached only when every delete and insert has succeeded.
            CommitTransaction();
        }

        /// <summary>
        /// Builds the three tables for a new file and writes two version rows. It returns true on
        /// success and false after logging any failure.
        /// </summary>
        private bool CreateStructure()
        {
            try
            {
                SQLiteCommand command;
                string toSQLite;
                // SET_Key is UNIQUE, which is why SaveBuffer deletes each key before inserting it
                // again.
                toSQLite = "CREATE TABLE IF NOT EXISTS `" + tableSettings + "` "
                    + "(`SETk_1_ID` INTEGER PRIMARY KEY"
                    + ",`SET_Key` TEXT Unique"
                    + ",`SET_Value` TEXT"
                    + ");";
                command = new SQLiteCommand(connection);
                command.CommandText = toSQLite;
                command.ExecuteNonQuery();

                // The version number becomes part of the SQL text. The key is not a settingKey
                // name, so BufforAll skips this row and SaveBuffer leaves it in place.
                command.CommandText = "INSERT INTO `" + tableSettings + "` (`SET_Key`,`SET_Value`) VALUES ('FileVersion','" + thisFileVersion + "')";
                command.ExecuteNonQuery();
                // Stores the version of the executing assembly at creation time. Like FileVersion,
                // it lies outside the buffer.
                command.CommandText = "INSERT INTO `" + tableSettings + "` (`SET_Key`,`SET_Value`) VALUES ('ApplicationVersion','" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "')";
                command.ExecuteNonQuery();

                #region Typy urządzeń
                // DTY_Key is UNIQUE, so DeviceTyps_Add or DeviceTyps_Update with a key that is
                // already used fails and returns false.
                toSQLite = "CREATE TABLE IF NOT EXISTS `" + tableDeviceTyps + "` "
                    + "(`DTYk_1_ID` INTEGER PRIMARY KEY" //klucz główny
                    + ",`DTY_Key` TEXT Unique" //klucz wyszukiwania
                    + ",`DTY_Group` TEXT" //opis typu urządzenia
                    + ",`DTY_Name` TEXT" //opis typu urządzenia
                    + ");";
                command = new SQLiteCommand(connection);
                command.CommandText = toSQLite;
                command.ExecuteNonQuery();
                #endregion

                #region Słowniki i podpwoadające tabele danych

                // No column here is unique, so one dictionary name owns many rows, one per word.
                // DictionarySaveAll relies on this by deleting all of a name's rows before writing
                // the list back.
                toSQLite = "CREATE TABLE IF NOT EXISTS `" + tableDictionary + "` "
                  + "(`DICk_1_ID` INTEGER PRIMARY KEY" //klucz główny
                  + ",`DIC_Name` TEXT" //nazwa słownika
                  + ",`DIC_Value` TEXT" //wartość słownika
                  + ");";
                command = new SQLiteCommand(connection);
                command.CommandText = toSQLite;
                command.ExecuteNonQuery();

                #endregion


                return true;
            }
            catch (Exception e)
            {
                Logger.WriteError("ApplicationSettingClass.CreateStructure:" + e.Message);
            }
            return false;
        }

        /// <summary>
        /// Delegat rozpoczynania trancaskcji SQLite
        /// </summary>
        private void BeginTransaction()
        {
            // A call made while a transaction is already open sends nothing, so callers can begin
            // without checking first.
            if (transactionIsOn == false)
            {
                SQLiteCommand command = new SQLiteCommand("BEGIN TRANSACTION", connection);
                command.ExecuteNonQuery();
                command.Dispose(); command = null;
                transactionIsOn = true;
            }
        }
        /// <summary>
        /// Delegat zakonczenia transakcji do SQLite
        /// </summary>
        private void CommitTransaction()
        {
            // Clears the flag only after the COMMIT succeeds, so a failed commit leaves the flag
            // set.
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("COMMIT TRANSACTION", connection);
                command.ExecuteNonQuery();
                command.Dispose(); command = null;
                transactionIsOn = false;
            }
        }
        /// <summary>
        /// Delegat cofnięcia transakcji SQLite
        /// </summary>
        private void RollBackTransaction()
        {
            // Called only from catch blocks, after a statement inside the transaction has failed.
            if (transactionIsOn)
            {
                SQLiteCommand command = new SQLiteCommand("ROLLBACK TRANSACTION", connection);
                command.ExecuteNonQuery();
                command.Dispose(); command = null;
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// delegat zmiajacy rozmiar pliku db
        /// </summary>
        public void Defragmentacja()
        {
            // Errors are logged and not rethrown, so Dispose goes on to close the connection.
            try
            {
                if (connection != null)
                {
                    // VACUUM cannot run inside an open transaction in SQLite, so any pending one
                    // is committed first.
                    CommitTransaction();
                    SQLiteCommand command = new SQLiteCommand();
                    command.CommandText = "VACUUM;";
                    command.Connection = connection;
                    command.ExecuteNonQuery();
                    command.Dispose();
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + e.Message);
            }
        }

        #endregion

        #endregion

        #region ustawnienie bufforu listy string do operowania na ustwieniach
        /// <summary>
        /// Holds a key, a value and a mustSave flag, which the constructor copies from isNew.
        /// </summary>
        class setingItem
        {
            public settingKey key;
            public object value;
            public bool mustSave;
            public setingItem(settingKey _key, object _value, bool isNew)
            {
                key = _key;
                value = _value;
                mustSave = isNew;
            }
        }
        /// <summary>
        /// Null until BufforAll runs. Values written by Set are strings, and values loaded from the
        /// file are whatever objects the reader returned.
        /// </summary>
        System.Collections.Generic.Dictionary<settingKey, object> bufferList = null;

        /// <summary>
        /// Returns null for a missing key. The typed overloads below use that null to fall back to
        /// their defaults.
        /// </summary>
        internal string Get(settingKey key)
        { return Get(key, (string)null); }
        internal string Get(settingKey key, string defaultValue)
        {
            // Key lookup is exact, because settingKey is an enum.
            if (bufferList.ContainsKey(key))
            { return bufferList[key].ToString(); }
            else
            { return defaultValue; }
        }

        internal float Get(settingKey key, float defaultValue)
        {
            // A missing key gives null, float.Parse then throws, and the default is returned. The
            // invariant culture matches the float Set overload, so "0.2" reads back as 0.2
            // whatever the device culture.
            string temp = Get(key);
            try { return float.Parse(temp, CultureInfo.InvariantCulture); }
            catch { return defaultValue; }
        }

        internal int Get(settingKey key, int defaultValue)
        {
            // Parses with the current culture, the same culture the int Set overload writes with.
            // Text that does not parse returns the default.
            string temp = Get(key);
            try { if (temp == null) { return defaultValue; } else { return int.Parse(temp); } }
            catch { return defaultValue; }
        }

        internal bool Get(settingKey key, bool defaultValue)
        {
            string temp = Get(key);
            // Only a missing key returns the default. Any other text is compared with "True", so
            // "False", "yes" and "true" all give false.
            try { if (temp == null) { return defaultValue; } else { return (temp == bool.TrueString); } }
            catch { return defaultValue; }
        }
        
        internal DateTime Get(settingKey key, DateTime defaultValue)
        {
            string temp = Get(key);
            // Reads back the invariant-culture text written by the DateTime Set overload. Text
            // that does not parse returns the default.
            try { if (temp == null) { return defaultValue; } else { return DateTime.Parse(temp, CultureInfo.InvariantCulture); } }
            catch { return defaultValue; }
        }

        /// <summary>
        /// The value must not be null, because ToString is called on it. The key is added when
        /// absent and overwritten when present.
        /// </summary>
        internal void Set(settingKey key, string value)
        {
            if (bufferList.ContainsKey(key))
            { bufferList[key] = value.ToString(); }
            else
            { bufferList.Add(key, value.ToString()); }
        }
        /// <summary>
        /// Written in invariant culture so that the float Get reads it back; for example 0.2f is
        /// stored as "0.2".
        /// </summary>
        internal void Set(settingKey key, float value)
        {
            if (bufferList.ContainsKey(key))
            { bufferList[key] = value.ToString(CultureInfo.InvariantCulture); }
            else
            { bufferList.Add(key, value.ToString(CultureInfo.InvariantCulture)); }
        }
        /// <summary>
        /// Uses the current culture, the same one the int Get parses with.
        /// </summary>
        internal void Set(settingKey key, int value)
        {
            if (bufferList.ContainsKey(key))
            { bufferList[key] = value.ToString(); }
            else
            { bufferList.Add(key, value.ToString()); }
        }
        /// <summary>
        /// bool.ToString gives "True" or "False", which is the exact form the bool Get compares
        /// against.
        /// </summary>
        internal void Set(settingKey key, bool value)
        {
            if (bufferList.ContainsKey(key))
            { bufferList[key] = value.ToString(); }
            else
            { bufferList.Add(key, value.ToString()); }
        }
        /// <summary>
        /// Invariant culture writes "MM/dd/yyyy HH:mm:ss", so fractions of a second are dropped on
        /// the round trip.
        /// </summary>
        internal void Set(settingKey key, DateTime value)
        {
            if (bufferList.ContainsKey(key))
            { bufferList[key] = value.ToString(CultureInfo.InvariantCulture); }
            else
            { bufferList.Add(key, value.ToString(CultureInfo.InvariantCulture)); }
        }

        #endregion

        #region klasa dodatkowa, definiujace klasy dodatkowe obsługujące ustawnienia

        #region metody statyczne użyteczne w klasach zdefiniowanych poniżej

        /// <summary>
        /// metoda do wykozystania w klasach dedykowanych do przechowywania ustawień danego testu
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public static defaultSettinTestParameter CreateSpecyficSetting(CommunicationHandler.MeasurementType typ)
        {
            // Unlisted types fall to the default branch, and the method returns null. RAE gets the
            // RCD class, Wat gets the Power class, and IEC gets the class with no fields, not
            // IEC_Complete.
            defaultSettinTestParameter item = null;
            switch (typ)
            {
                case CommunicationHandler.MeasurementType.VisualityTest: item = new defaultSettinTestParameterVisualityTest(); break;
                case CommunicationHandler.MeasurementType.Idelta: item = new defaultSettinTestParameterIdelta(); break;
                case CommunicationHandler.MeasurementType.IEC: item = new defaultSettinTestParameterIEC(); break;
                case CommunicationHandler.MeasurementType.IPE: item = new defaultSettinTestParameterIPE(); break;
                case CommunicationHandler.MeasurementType.Isub: item = new defaultSettinTestParameterIsub(); break;
                case CommunicationHandler.MeasurementType.It: item = new defaultSettinTestParameterIt(); break;
                case CommunicationHandler.MeasurementType.RAE: item = new defaultSettinTestParameterRCD(); break;
                case CommunicationHandler.MeasurementType.RISO: item = new defaultSettinTestParameterRISO(); break;
                case CommunicationHandler.MeasurementType.RPE: item = new defaultSettinTestParameterRPE(); break;
                case CommunicationHandler.MeasurementType.Wat: item = new defaultSettinTestParameterPower(); break;
                case CommunicationHandler.MeasurementType.IClamp: item = new defaultSettinTestParameterIClamp(); break;
                case CommunicationHandler.MeasurementType.HV: item = new defaultSettinTestParameterHV(); break;
                default: break;
            }
            return item;
        }

        /// <summary>
        /// metoda do wykozystania w klasach dedykowanych do przechowywania ustawień danego testu
        /// Metoda służy do serializacji wskazanego elemetu w celu zapisu danej w bazie danych
        /// </summary>
        /// <param name="setting">obiekt ustawnień</param>
        /// <returns>wersja string danych</returns>
        public static string SerializeDefaulSettng(defaultSettinTestParameter setting)
        {
            // The call goes to the subclass override of the internal ToString. A null setting
            // throws inside the try, and the method returns null.
            try
            { return setting.ToString(); }
            catch { }
            return null;
        }

        /// <summary>
        /// metoda do wykozystania w klasach dedykowanych do przechowywania ustawień danego testu
        /// Metoda słóży do derserializacji wskazanego elemetu w celu odczytu danych z wersji zseriaizowanej w bazie danych
        /// </summary>
        /// <param name="settingInXML">obiekt z danymi w formacie z bazy danych</param>
        /// <param name="defaultSetting">obiekt w którym dane mają być umieszczone</param>
        /// <returns></returns>
        public static defaultSettinTestParameter DeserializeDefaultSetting(string settingInXML, defaultSettinTestParameter defaultSetting)
        {
            // Fields named in the text are overwritten, and all others keep the values the object
            // already had. An exception part-way through leaves the earlier assignments in place.
            // The same object is returned, or null when null was passed in.
            try
            { defaultSetting.Parse(settingInXML); }
            catch { }
            return defaultSetting;
        }
        #region Metody konwertujące dane

        public static ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent ConvertToRPECurrent(float RPEIn)
        {
            // Exact float comparison works because the stored values round-trip through invariant
            // text. For example "0.2" parses back to 0.2f and matches, while 5f matches no case
            // and gives NAN.
            if (RPEIn == 0.2f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.RPE_02A; }
            if (RPEIn == 10.0f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.RPE_10A; }
            if (RPEIn == 25.0f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.RPE_25A; }

            return ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.NAN;
        }

        /// <summary>
        /// Any voltage other than 100, 250 or 500 maps to NAN.
        /// </summary>
        public static ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage ConvertToRISOVoltage(float Uiso)
        {
            if (Uiso == 100.0f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage.T100V; }
            if (Uiso == 250.0f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage.T250V; }
            if (Uiso == 500.0f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage.T500V; }
            return ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage.NAN;
        }

        /// <summary>
        /// The inverse of ConvertToRPECurrent. NAN or an unknown member gives float.NaN, and since
        /// NaN equals nothing, passing it back to ConvertToRPECurrent gives NAN again.
        /// </summary>
        public static float ConvertFromRPECurrent(ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent RPEIn)
        {
            switch (RPEIn)
            {
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.RPE_02A: return 0.2f;
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.RPE_10A: return 10.0f;
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.RPESettings.RPECurrent.RPE_25A: return 25.0f;
                default: break;
            }
            return float.NaN;
        }

        /// <summary>
        /// The inverse of ConvertToRISOVoltage. Unknown members give float.NaN.
        /// </summary>
        public static float ConvertFromRISOMode(ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage Uiso)
        {
            switch (Uiso)
            {
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage.T100V: return 100.0f;
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage.T250V: return 250.0f;
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.RISOSettings.RISOVoltage.T500V: return 500.0f;
                default: break;
            }
            return float.NaN;
        }

        /// <summary>
        /// Only two members map to numbers, and everything else gives float.NaN.
        /// </summary>
        public static float ConvertFromHVMode(ZenvoRia.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode HVUn)
        {
            switch (HVUn)
            {
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode.T1500V: return 1500.0f;
                case ZenvoRia.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode.T3000V: return 3000.0f;
                default: break;
            }
            return float.NaN;
        }

        /// <summary>
        /// Exact comparison, as in ConvertToRPECurrent. For example 2000f gives NAN.
        /// </summary>
        public static ZenvoRia.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode ConvertToHVMode(float HVUn)
        {
            if (HVUn == 1500.0f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode.T1500V; }
            if (HVUn == 3000.0f)
            { return ZenvoRia.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode.T3000V; }
            return ZenvoRia.CommunicationHandlers.ProcedureSettings.HVTestSettings.HVMode.NAN;
        }



        /// <summary>
        /// Display text for the two ranges. Any other value, including an integer cast that has no
        /// member name, gives an empty string.
        /// </summary>
        public static string ConvertFromIClampRangeToString(IClampRange range)
        {
            switch (range)
            {
                case IClampRange.Low: return "0mA ÷ 100mA";
                case IClampRange.High: return "0.1A ÷ 24.9A";
                default: break;
            }
            return "";
        }
        #endregion
        #endregion

        /// <summary>
        /// klasa bazowa uwzględniająca metody zapisu i odczytu danych do i z bazy danych
        /// </summary>
        public class defaultSettinTestParameter
        {
            /// <summary>
            /// Serialized form is key, separatorKey, value, separatorSekcji for each field. Control
            /// characters 1 and 2 are used so that the separators do not clash with ordinary key
            /// and value text.
            /// </summary>
            protected char separatorSekcji = (char)1;
            protected char separatorKey = (char)2;
            /// <summary>
            /// Subclasses without overrides, such as the IEC class, serialize to an empty string
            /// and ignore any text given to Parse.
            /// </summary>
            internal virtual string ToString()
            { return ""; }
            internal virtual void Parse(string text)
            { }
        }

        /// <summary>
        /// Klasa odpowiedzialna za paraemtry ustawień testu visualnego
        /// </summary>
        public class defaultSettinTestParameterVisualityTest : defaultSettinTestParameter
        {
            /// <summary>
            /// lista ustawień zaznaczonych
            /// </summary>
            public string[] items;
            /// <summary>
            /// Each non-empty item is followed by separatorKey. For example {"a", "", "b"} becomes
            /// "a" + (char)2 + "b" + (char)2, and empty items are lost.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                if (items != null)
                {
                    for (int i = 0; i < items.Length; ++i)
                    {
                        if (!String.IsNullOrEmpty(items[i]))
                        { 
                            data.Append(items[i] + separatorKey); 
                        }
                    }
                }
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }
                // The old array's entries are set to null before the field points to the new
                // array, so any other reference to the old array sees only nulls.
                if (items != null)
                { Array.Clear(items, 0, items.Length); }

                // Because of the trailing separator, "a" + (char)2 + "b" + (char)2 splits into
                // {"a", "b", ""}. ToString skips that empty last entry when it writes the list
                // again.
                items = text.Split(separatorKey);
            }
        }

        /// <summary>
        /// Klasa odpowiedzialna za parametry testu RPE
        /// </summary>
        public class defaultSettinTestParameterRPE : defaultSettinTestParameter
        {
            /// <summary>
            /// The values here are the defaults for a new object and also the second arguments
            /// passed to the tryParse helper in Parse.
            /// </summary>
            public int I = 1;
            public float limitR = 1.0f;
            public float time = 5.0f;
            public int metodTest = 1;

            /// <summary>
            /// With the defaults this gives I, 1; limitR, 1; time, 5; and metodTest, 1, with
            /// separatorKey inside each pair and separatorSekcji after each one.
            /// </summary>
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("I" + separatorKey + I.ToString() + separatorSekcji);
                data.Append("limitR" + separatorKey + limitR.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                // Format "0" writes a whole number, so 5.6 is stored as "6" and fractions of a
                // second do not survive.
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("metodTest" + separatorKey + metodTest.ToString() + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                // The trailing separatorSekcji yields an empty last section, whose first element
                // "" matches no key. Unknown keys are ignored, and missing keys leave their fields
                // unchanged.
                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    // para[1] is read only after a key matches. A section with a known key but no
                    // separatorKey throws, and DeserializeDefaultSetting catches the exception.
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "I")
                    { I = Pomocnicze.tryParse.toInt(para[1], 1); }
                    if (para[0] == "limitR")
                    { limitR = Pomocnicze.tryParse.toFloat(para[1], 1.0f); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "metodTest")
                    { metodTest = Pomocnicze.tryParse.toInt(para[1], 1); }
                }
            }
        }

        /// <summary>
        /// Klasa odpowiedzialna za wartości domyślne testu Idleta
        /// </summary>
        public class defaultSettinTestParameterIdelta : defaultSettinTestParameter
        {
            /// <summary>
            /// 1.0f / 1000 is 0.001, written in invariant culture as "0.001".
            /// </summary>
            public float limitI = 1.0f / 1000;
            public float time = 5.0f;
            public bool clamp = false;
            public bool changePolarity = true;

            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                // Key names in ToString must match the strings tested in Parse exactly, including
                // the capital C in "ChangePolarity".
                data.Append("limitI" + separatorKey + limitI.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("clamp" + separatorKey + clamp.ToString() + separatorSekcji);
                data.Append("ChangePolarity" + separatorKey + changePolarity.ToString() + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "limitI")
                    { limitI = Pomocnicze.tryParse.toFloat(para[1], 1.0f / 1000); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "clamp")
                    { clamp = Pomocnicze.tryParse.toBool(para[1], false); }
                    if (para[0] == "ChangePolarity")
                    { changePolarity = Pomocnicze.tryParse.toBool(para[1], true); }
                }
            }
        }

        /// <summary>
        /// klasaa commpatybilty kom PAT830
        /// </summary>
        public class defaultSettinTestParameterIEC : defaultSettinTestParameter
        {
        }

        /// <summary>
        /// Klasa odpowiedzialna za parametry testu IEC complete
        /// </summary>
        public class defaultSettinTestParameterIEC_Complete : defaultSettinTestParameter
        {
            /// <summary>
            /// The two const members are not serialized and cannot be changed by Parse. Only the
            /// five instance fields round-trip.
            /// </summary>
            public int RPE_In = 1;
            public float RPE_time = 5.0f;
            public float RPE_Limit = 1.0f;
            public const int Uiso = 3;
            public float RISO_time = 5.0f;
            /// <summary>
            /// 1000000.0f is written as "1000000" in invariant culture and read back by Parse under
            /// the key "RISO_Limit".
            /// </summary>
            public float RISO_Limit = 1000000.0f;
            public const int mode = 1;

            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                // The order of the sections does not matter to Parse, which matches each key by
                // name.
                data.Append("RPE_In" + separatorKey + RPE_In.ToString() + separatorSekcji);
                data.Append("RPE_time" + separatorKey + RPE_time.ToString("0") + separatorSekcji);
                data.Append("RPE_Limit" + separatorKey + RPE_Limit.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                data.Append("RISO_time" + separatorKey + RISO_time.ToString("0") + separatorSekcji);
                data.Append("RISO_Limit" + separatorKey + RISO_Limit.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "RPE_In")
                    { RPE_In = Pomocnicze.tryParse.toInt(para[1], 1); }
                    if (para[0] == "RPE_time")
                    { RPE_time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "RPE_Limit")
                    { RPE_Limit = Pomocnicze.tryParse.toFloat(para[1], 1.0f); }
                    if (para[0] == "RISO_time")
                    { RISO_time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "RISO_Limit")
                    { RISO_Limit = Pomocnicze.tryParse.toFloat(para[1], 1000000.0f); }
                }
            }
        }

        /// <summary>
        /// Klasa odpowiedzialna za parametry testu IPE
        /// </summary>
        public class defaultSettinTestParameterIPE : defaultSettinTestParameter
        {
            /// <summary>
            /// Same keys and defaults as the Idelta class, except that the limit is stored under
            /// "Limit", not "limitI".
            /// </summary>
            public float time = 5.0f;
            public float Limit = 1.0f / 1000;
            public bool clamp = false;
            public bool changePolarity = true;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("Limit" + separatorKey + Limit.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("clamp" + separatorKey + clamp.ToString() + separatorSekcji);
                data.Append("ChangePolarity" + separatorKey + changePolarity.ToString() + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "Limit")
                    { Limit = Pomocnicze.tryParse.toFloat(para[1], 1.0f / 1000); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "clamp")
                    { clamp = Pomocnicze.tryParse.toBool(para[1], false); }
                    if (para[0] == "ChangePolarity")
                    { changePolarity = Pomocnicze.tryParse.toBool(para[1], true); }
                }
            }
        }

        /// <summary>
        /// Klsaa odpowiedzialna za parametry testu Isub
        /// </summary>
        public class defaultSettinTestParameterIsub : defaultSettinTestParameter
        {
            /// <summary>
            /// Only time and Limit round-trip. Time is rounded to a whole number on writing, as in
            /// the other classes.
            /// </summary>
            public float time = 5.0f;
            public float Limit = 1.0f / 1000;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("Limit" + separatorKey + Limit.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "Limit")
                    { Limit = Pomocnicze.tryParse.toFloat(para[1], 1.0f / 1000); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                }
            }
        }

        /// <summary>
        /// Klasa odpowiedzialna za paraemtry testuu It
        /// </summary>
        public class defaultSettinTestParameterIt : defaultSettinTestParameter
        {
            /// <summary>
            /// Like the IPE class but without the clamp flag.
            /// </summary>
            public float time = 5.0f;
            public float Limit = 1.0f / 1000;
            public bool changePolarity = true;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("Limit" + separatorKey + Limit.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                data.Append("ChangePolarity" + separatorKey + changePolarity.ToString() + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "Limit")
                    { Limit = Pomocnicze.tryParse.toFloat(para[1], 1.0f / 1000); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "ChangePolarity")
                    { changePolarity = Pomocnicze.tryParse.toBool(para[1], true); }
                }
            }
        }

        /// <summary>
        /// Klasaa odpowiedzialna za paraemtry testu Power
        /// </summary>
        public class defaultSettinTestParameterPower : defaultSettinTestParameter
        {
            /// <summary>
            /// Serializes only a whole-number time and the clamp flag, whose text is "True" or
            /// "False".
            /// </summary>
            public float time = 5.0f;
            public bool clamp = false;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("clamp" + separatorKey + clamp.ToString() + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "clamp")
                    { clamp = Pomocnicze.tryParse.toBool(para[1], false); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                }
            }
        }

        /// <summary>
        /// Klasa odpowiedzialna za paraemtry testu RCD
        /// </summary>
        public class defaultSettinTestParameterRCD : defaultSettinTestParameter
        {
            /// <summary>
            /// These three have no initializer, so a new object starts at 0, and Parse also passes
            /// 0 to the helper for them.
            /// </summary>
            public int Idn;
            public int phase; //0 i 1
            public int fuseTyp;//"pomiar klasa d/F Wybór krZYWOJ, GL B, C, d, k

            /// <summary>
            /// Five flags that are each serialized as "True" or "False" under their own key, all
            /// starting as true.
            /// </summary>
            public bool Ia = true;
            public bool tax05 = true;
            public bool tax1 = true;
            public bool tax2 = true;
            public bool tax5 = true;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("Idn" + separatorKey + Idn.ToString() + separatorSekcji);
                data.Append("phase" + separatorKey + phase.ToString() + separatorSekcji);
                data.Append("fuseTyp" + separatorKey + fuseTyp.ToString() + separatorSekcji);
                data.Append("Ia" + separatorKey + Ia.ToString() + separatorSekcji);
                data.Append("tax05" + separatorKey + tax05.ToString() + separatorSekcji);
                data.Append("tax1" + separatorKey + tax1.ToString() + separatorSekcji);
                data.Append("tax2" + separatorKey + tax2.ToString() + separatorSekcji);
                data.Append("tax5" + separatorKey + tax5.ToString() + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "Idn")
                    { Idn = Pomocnicze.tryParse.toInt(para[1], 0); }
                    if (para[0] == "phase")
                    { phase = Pomocnicze.tryParse.toInt(para[1], 0); }
                    if (para[0] == "fuseTyp")
                    { fuseTyp = Pomocnicze.tryParse.toInt(para[1], 0); }
                    if (para[0] == "Ia")
                    { Ia = Pomocnicze.tryParse.toBool(para[1], true); }
                    if (para[0] == "tax05")
                    { tax05 = Pomocnicze.tryParse.toBool(para[1], true); }
                    if (para[0] == "tax1")
                    { tax1 = Pomocnicze.tryParse.toBool(para[1], true); }
                    if (para[0] == "tax2")
                    { tax2 = Pomocnicze.tryParse.toBool(para[1], true); }
                    if (para[0] == "tax5")
                    { tax5 = Pomocnicze.tryParse.toBool(para[1], true); }
                }
            }
        }

        /// <summary>
        /// Klasa odpowiedzialan za parametry testu RISO
        /// </summary>
        public class defaultSettinTestParameterRISO : defaultSettinTestParameter
        {
            /// <summary>
            /// Integer fields are stored as integers, separate from the volt values used by the
            /// RISO conversion helpers.
            /// </summary>
            public int Uiso = 1;
            public int mode = 4;
            public float time = 5.0f;
            public float limit = 1000000.0f;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("Uiso" + separatorKey + Uiso.ToString() + separatorSekcji);
                data.Append("mode" + separatorKey + mode.ToString() + separatorSekcji);
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("limit" + separatorKey + limit.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "Uiso")
                    { Uiso = Pomocnicze.tryParse.toInt(para[1], 1); }
                    if (para[0] == "mode")
                    { mode = Pomocnicze.tryParse.toInt(para[1], 4); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "limit")
                    { limit = Pomocnicze.tryParse.toFloat(para[1], 1000000.0f); }
                }
            }
        }

        /// <summary>
        /// Klasa odpowiedzialan za parametry testu HV
        /// </summary>
        public class defaultSettinTestParameterHV : defaultSettinTestParameter
        {
            /// <summary>
            /// Serialized under the key "U" together with limitI and time.
            /// </summary>
            public int U = 1;
            public float limitI = 1.0f / 1000;
            public float time = 5.0f;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("U" + separatorKey + U.ToString() + separatorSekcji);
                data.Append("limitI" + separatorKey + limitI.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "U")
                    { U = Pomocnicze.tryParse.toInt(para[1], 1); }
                    if (para[0] == "limitI")
                    { limitI = Pomocnicze.tryParse.toFloat(para[1], 1.0f / 10); }
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                }
            }
        }

        /// <summary>
        /// Klasa odpowiedzialan za parametry testu IClamp
        /// </summary>
        public class defaultSettinTestParameterIClamp : defaultSettinTestParameter
        {
            public float time = 5.0f;
            public float limit = 1.0f / 1000;
            /// <summary>
            /// Starts as Low, the enum's first member. It is written as its integer, so "1" reads
            /// back as High, and an integer with no member name is cast as it is.
            /// </summary>
            public IClampRange range;
            internal override string ToString()
            {
                StringBuilder data = new StringBuilder();
                data.Append("time" + separatorKey + time.ToString("0") + separatorSekcji);
                data.Append("limit" + separatorKey + limit.ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                data.Append("range" + separatorKey + ((int)range).ToString(CultureInfo.InvariantCulture) + separatorSekcji);
                return data.ToString();
            }
            internal override void Parse(string text)
            {
                if (String.IsNullOrEmpty(text))
                { return; }

                foreach (string sekcja in text.Split(separatorSekcji))
                {
                    string[] para = sekcja.Split(separatorKey);
                    if (para[0] == "time")
                    { time = Pomocnicze.tryParse.toFloat(para[1], 5.0f); }
                    if (para[0] == "range")
                    { range = (IClampRange)Pomocnicze.tryParse.toInt(para[1], 0); }
                    if (para[0] == "limit")
                    { limit = Pomocnicze.tryParse.toFloat(para[1], 1.0f / 10); }
                }
            }
        }

        #endregion

        #region parametry dostępne poza klasą
        #region dodatkowe metody dostepu do danych w bazie danych

        /// <summary>
        /// The table is created before the try, so a failed query returns an empty DataTable, not
        /// null.
        /// </summary>
        internal System.Data.DataTable DeviceTyps_Get(string findText)
        {
            DataTable data = new DataTable();
            SQLiteDataAdapter adapter = null;
            SQLiteCommand command = null;
            try
            {//Wykonanie zapytania i wygenerownaie wyniku
                command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "SELECT * FROM `" + tableDeviceTyps + "`";
                if (!String.IsNullOrEmpty(findText))
                {
                    command.CommandText += "WHERE ((`DTY_Key` LIKE  @DTY_Key) OR (`DTY_Name` LIKE @DTY_Name))";
                    // Both parameters wrap the text in % wildcards, so the filter matches a
                    // substring anywhere in the key or the name. SQLite's LIKE ignores case for
                    // ASCII letters.
                    command.Parameters.Add("@DTY_Key", DbType.String).Value = "%" + findText + "%";
                    command.Parameters.Add("@DTY_Name", DbType.String).Value = "%" + findText + "%";
                }
                adapter = new SQLiteDataAdapter(command);
                adapter.Fill(data);
            }
            catch (Exception e)
            { Logger.WriteError("ApplicationSettingClass.DeviceTyps_Get:" + e.Message); }
            finally
            {
                // The adapter and command are released in finally, whether Fill succeeded or not.
                if (adapter != null)
                {
                    adapter.Dispose();
                    adapter = null;
                }
                if (command != null)
                {
                    command.Dispose();
                    command = null;
                }
            }
            return data;
        }
        /// <summary>
        /// The three values are passed as parameters. A key that is already in use breaks the
        /// UNIQUE constraint, and the method logs and returns false.
        /// </summary>
        internal bool DeviceTyps_Add(string key, string group, string name)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "INSERT INTO `" + tableDeviceTyps + "`"
                    + "(`DTY_Key`"
                    + ",`DTY_Group`"
                    + ",`DTY_Name`"
                    + ") VALUES ("
                    + " @DTY_Key"
                    + ", @DTY_Group"
                    + ", @DTY_Name);";
                command.Parameters.Add("@DTY_Key", DbType.String).Value = key;
                command.Parameters.Add("@DTY_Group", DbType.String).Value = group;
                command.Parameters.Add("@DTY_Name", DbType.String).Value = name;
                command.ExecuteNonQuery();
                command.Dispose();
                command = null;
                return true;
            }
            catch (Exception e)
            { Logger.WriteError("ApplicationSettingClass.DeviceTyps_Add:" + e.Message); }
            return false;
        }
        /// <summary>
        /// Returns true once the statement has run, even when no row has that ID, because the
        /// affected row count is not checked.
        /// </summary>
        internal bool DeviceTyps_Update(long ID, string key, string group, string name)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "UPDATE `" + tableDeviceTyps + "` SET"
                    + " `DTY_Key`=@DTY_Key"
                    + ", `DTY_Group`=@DTY_Group"
                    + ", `DTY_Name`=@DTY_Name"
                    + " WHERE `DTYk_1_ID`=" + ID;
                command.Parameters.Add("@DTY_Key", DbType.String).Value = key;
                command.Parameters.Add("@DTY_Group", DbType.String).Value = group;
                command.Parameters.Add("@DTY_Name", DbType.String).Value = name;
                command.ExecuteNonQuery();
                command.Dispose();
                command = null;
                return true;
            }
            catch (Exception e)
            { Logger.WriteError("ApplicationSettingClass.DeviceTyps_Update:" + e.Message); }
            return false;
        }
        /// <summary>
        /// The ID is quoted as text, but it still matches the integer key, because SQLite applies
        /// the column's integer affinity to the literal when comparing.
        /// </summary>
        internal bool DeviceTyps_Delete(long ID)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "DELETE FROM `" + tableDeviceTyps + "` WHERE `DTYk_1_ID`='" + ID.ToString() + "'";
                command.ExecuteNonQuery();
                command.Dispose();
                command = null;
                return true;
            }
            catch (Exception e)
            { Logger.WriteError("ApplicationSettingClass.DeviceTyps_Delete:" + e.Message); }
            return false;
        }

        #endregion
        #region Słownik

        /// <summary>
        /// The member names themselves are stored as DIC_Name, so renaming a member leaves its
        /// stored words unreadable under the new name.
        /// </summary>
        internal enum DictionaryName
        {
            DeviceDescritpion = 0,
            DeciveProducer = 1,
            ObiectName = 2,
            ClientName = 3
        }

        /// <summary>
        /// Cache of loaded word lists. Entries appear lazily through DictionaryGet, and
        /// DictionaryDispose sets the field to null.
        /// </summary>
        System.Collections.Generic.Dictionary<DictionaryName, System.Collections.Generic.List<string>> _dictionary = new System.Collections.Generic.Dictionary<DictionaryName, System.Collections.Generic.List<string>>();
        /// <summary>
        /// DictionaryAdd trims each list to this many entries by dropping from the end.
        /// </summary>
        const int dictionaryMaxCount = 100;
        internal const string tableDictionary = "Dictionary";

        /// <summary>
        /// metoda do ładowania wskazanego słownika do pamięci operacyjnej
        /// </summary>
        /// <param name="dictionary">klucz słownika</param>
        private void DictionaryLoad(DictionaryName dictionary)
        {
            // Replaces the cached list for one name with the rows read from the file.
            SQLiteCommand command = null;
            SQLiteDataReader reader = null;
            try
            {
                command = new SQLiteCommand();
                command.Connection = connection;
                command.CommandText = "SELECT `DIC_Value` FROM `" + tableDictionary + "`";
                command.CommandText += "WHERE (`DIC_Name` = '" + dictionary.ToString() + "' )";
                // The reader is opened before the list is created or cleared, so when the query
                // throws, no entry is added and DictionaryGet returns null.
                reader = command.ExecuteReader();
                if (_dictionary.ContainsKey(dictionary))
                { _dictionary[dictionary].Clear(); }
                else
                { _dictionary.Add(dictionary, new System.Collections.Generic.List<string>()); }

                while (reader.Read())
                { _dictionary[dictionary].Add(reader.GetString(0)); }
            }
            catch (Exception e)
            { Logger.WriteError("ApplicationSettingClass.DictionaryLoad:" + e.Message); }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;
                }
                if (command != null)
                {
                    command.Dispose();
                    command = null;
                }
            }
        }

        /// <summary>
        /// Metoda do odczytu słowniak z pamięci operacyjnej. Jeżłi słownik nie jest załądowany automatycznie jest spróbowana do niego załadować
        /// </summary>
        /// <param name="dictionary">klucz słownika</param>
        /// <param name="filtr">tekst do wyszukania</param>
        /// <returns></returns>
        internal System.Collections.Generic.List<string> DictionaryGet(DictionaryName dictionary, string filtr)
        {
            // A name is loaded only when it has no entry yet. A later call uses the cached list
            // and does not read the file again.
            if (!_dictionary.ContainsKey(dictionary))
            { DictionaryLoad(dictionary); }
            if (_dictionary.ContainsKey(dictionary))
            {
                // With no filter, the cached list itself is returned, so changes the caller makes
                // to it change the cache and what DictionarySaveAll writes.
                if (string.IsNullOrEmpty(filtr))
                { return _dictionary[dictionary]; }
                System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
                for (int i = 0; i < _dictionary[dictionary].Count; ++i)
                {
                    // Ordinal match that ignores case, anywhere in the word. For example the
                    // filter "ab" matches "xAbc".
                    if (_dictionary[dictionary][i].IndexOf(filtr, StringComparison.OrdinalIgnoreCase) > -1)
                    { ret.Add(_dictionary[dictionary][i]); }
                }
                return ret;
            }
            // Reached only when loading failed to create an entry.
            return null;
        }

        /// <summary>
        /// Metoda do dodanai wartości do wskazanego słownika(brak jest zapisu do bazy danych)
        /// </summary>
        /// <param name="dictionary"></param>
        /// <param name="value"></param>
        internal void DictionaryAdd(DictionaryName dictionary, string value)
        {
            // Empty values are ignored. A name that has not been loaded through DictionaryGet is
            // also left alone, because this method does not load it.
            if (string.IsNullOrEmpty(value))
            { return; }
            if (_dictionary.ContainsKey(dictionary))
            {
                // Move-to-front. For [b, a, c], adding "a" first gives [a, b, a, c]; the loop then
                // removes the first later copy at index 2, giving [a, b, c].
                _dictionary[dictionary].Insert(0, value);
                for (int i = 1; i < _dictionary[dictionary].Count; ++i)
                {
                    if (_dictionary[dictionary][i] == value)
                    {
                        _dictionary[dictionary].RemoveAt(i);
                        break;
                    }
                }
                // Drops from the end, so the entries removed are the ones least recently added or
                // moved to the front.
                while (_dictionary[dictionary].Count > dictionaryMaxCount)
                { _dictionary[dictionary].RemoveAt(_dictionary[dictionary].Count - 1); }
            }
        }

        /// <summary>
        /// Rewrites only the names present in the cache. Words stored under names that were never
        /// loaded stay in the file unchanged.
        /// </summary>
        private void DictionarySaveAll()
        {
            SQLiteCommand command = null;
            try
            {
                BeginTransaction();
                command = new SQLiteCommand();
                command.Connection = connection;
                foreach (System.Collections.Generic.KeyValuePair<DictionaryName, System.Collections.Generic.List<string>> item in _dictionary)
                {
                    // The delete below has no parameters, so any left from the previous dictionary
                    // are cleared first.
                    command.Parameters.Clear();
                    command.CommandText = "DELETE FROM `" + tableDictionary + "` WHERE `DIC_Name`='" + item.Key + "';";
                    command.ExecuteNonQuery();
                    command.CommandText = "INSERT INTO `" + tableDictionary + "` (`DIC_Name`,`DIC_Value`) VALUES (@DIC_Name, @DIC_Value);";
                    for (int i = 0; i < item.Value.Count; ++i)
                    {
                        // Parameters are rebuilt for each word, so one command object serves every
                        // insert.
                        command.Parameters.Clear();
                        command.Parameters.Add("@DIC_Name", DbType.String).Value = item.Key;
                        command.Parameters.Add("@DIC_Value", DbType.String).Value = item.Value[i];
                        command.ExecuteNonQuery();
                    }
                }
                // All names are written in a single transaction. A failure is logged and rolled
                // back, leaving the file's words as they were.
                CommitTransaction();
            }
            catch (Exception e)
            {
                Logger.WriteError("ApplicationSettingClass.DictionarySaveAll:" + e.Message);
                RollBackTransaction();
            }
            finally
            {
                if (command != null)
                {
                    command.Dispose();
                    command = null;
                }
            }
        }

        /// <summary>
        /// After this, _dictionary is null, so it has to run after DictionarySaveAll, as Dispose
        /// arranges.
        /// </summary>
        private void DictionaryDispose()
        {
            if (_dictionary != null)
            {
                _dictionary.Clear();
                _dictionary = null;
            }
        }

        #endregion
        #region typy danych użytkowych

        /// <summary>
        /// BufforAll stores and parses these names as text, so renaming or removing a member causes
        /// its stored row to be skipped on load. Only the names are stored, never the numeric
        /// values, so reordering the members does not change what is read.
        /// </summary>
        public enum settingKey
        { NAN
            
            , main_InterfaceLanguage
            , main_UnNetwork
            , main_ShowVoltageWorning
            , main_ShowTestedDeviceOffWorning
            , main_KeyboardOn
            , main_use106Un
            , main_ContinueAutoTest
            , main_userLogin
            , main_PIN
            , main_InterfaceVersionSetting
            , main_Printer_Use
            , main_Printer_AutoPrint
            , main_Printer_Logo
            , main_Printer_CustomLogo
            , main_Printer_LabelType
            , main_Printer_AutoDeviceLabel
            , main_Printer_AutoBigRCD
            , main_Printer_AutoIEC
            , main_Printer_LeftLine
            , main_Printer_RightLine
            , main_Printer_LeftRightLine
            , main_Printer_CloseWindowAfterPrinting
            , main_WorningNoSaveTestResults
            , main_AcceptLNSwapOnIEC
            , main_LoggerOn
            , main_SoundMessage
            , main_SuspendMode
            , main_WiFi_ON
            , main_AutoincrementationON

            , main_FlashAir_ON
            , main_FlashAir_SSID
            , main_FlashAir_Password 
            , main_FlashAir_Directory

            , test_VisualInspection_Detail
            , testDefaultSetting_RPE
            , testDefaultSetting_Idelta
            , testDefaultSetting_IEC
            , testDefaultSetting_IEC_Complete
            , testDefaultSetting_IPE
            , testDefaultSetting_Isub
            , testDefaultSetting_It
            , testDefaultSetting_Power
            , testDefaultSetting_IClamp
            , testDefaultSetting_RCD
            , testDefaultSetting_RCDIEC
            , testDefaultSetting_RISO
            , testDefaultSetting_HV
            , testDefaultSetting_VisualTest
            , deviceEdit_defaultRetest
            , adminSetting_NormTag
            , WebSerwis_Enable
            , WebSerwis_Adres
            , WebSerwis_LastURL
        }

        /// <summary>
        /// Unlike settingKey, this enum is stored as its integer in the IClamp string, so
        /// reordering the members changes the meaning of saved values.
        /// </summary>
        public enum IClampRange
        { Low
        , High
        }
        #endregion
        #endregion

        #region destruktor
        /// <summary>
        /// The order matters. The buffer and the word lists are written while the connection is
        /// open, the cache is released, VACUUM commits any open transaction and compacts the file,
        /// and only then is the connection closed.
        /// </summary>
        public void Dispose()
        {
            SaveBuffer();
            DictionarySaveAll();
            DictionaryDispose();

            Defragmentacja();

            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
            // Forces a full garbage collection once the connection has been released.
            GC.Collect();
        }
        #endregion
    }
}
