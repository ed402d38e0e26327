/*
 * Keeps one SQLite database file per data directory, with tables for owners, their measurement
 * places, meters and persons, plus a Config row that holds a schema version. When the user file is
 * missing, the constructor copies a template file from the program's Data folder; when neither
 * file exists, it builds the tables itself. It then reads both files' versions and upgrades the
 * user file step by step. All later queries share the one connection opened there, and Dispose
 * vacuums and closes it. Most methods catch their errors, log them and return -1, false, null or
 * an empty table.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SQLite;
using System.IO;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.Properties;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Owns _connection from construction until Dispose and never reopens it after Dispose sets it
    /// to null. Methods that check for a null connection then return null, false or -1, and the
    /// others fail inside their try blocks and report failure. Errors in the constructor itself are
    /// not caught and reach the caller.
    /// </summary>
    public class classUniwersalDataBase : IDisposable
    {
        #region Vars
        /// <summary>
        /// Nazwa plików danych.
        /// </summary>
        private const string nazwaPliku = "uniwersalData.db5";
        private string _PlikBazyDanych;
        public string PlikBazyDanych { get { return _PlikBazyDanych; } }

        /// <summary>
        /// Path of the template file under Program.katalogEXE. It seeds a missing user file,
        /// supplies the target version in CheckVersion, and replaces the user file when its version
        /// is 2 or lower or when an upgrade step fails.
        /// </summary>
        private string plikWorcowy;

        /// <summary>
        /// The single connection used by every query method. It is opened in the constructor,
        /// closed and reopened around file copies in UpateIfNeed and in changeDataSource, and set
        /// to null by Dispose.
        /// </summary>
        SQLiteConnection _connection;
        #endregion

        #region Wersjonowanie pliku
        /// <summary>
        /// Version read from the user file's Config table. It stays -1 when no readable Version row
        /// exists, and CreateStructure sets it to 5 for a file it has just built.
        /// </summary>
        long thisFileVersion = -1;
        /// <summary>
        /// Version read from the template file. It stays -1 when the template is missing or
        /// unreadable, which makes UpateIfNeed skip every step. Each upgrade step overwrites it
        /// with the number it writes to Config.
        /// </summary>
        long programFilesFileVersion = -1;
        #endregion

        #region Transakcje

        /// <summary>
        /// Tracks only transactions started through BeginTransaction. A BEGIN inside the upgrade
        /// command texts does not set it.
        /// </summary>
        bool transactionIsOn = false;

        #endregion

        /// <summary>
        /// Podstawienie bazy danych.
        /// </summary>
        /// <param name="katalogDanych">Katalog z plikami danych.</param>
        public classUniwersalDataBase(string katalogDanych)
        {
            // Program.katalogEXE is joined without a separator, so it must already end with one
            // for this path to point into its Data folder.
            plikWorcowy = Program.katalogEXE + @"Data\uniwersalData.db5";

            _PlikBazyDanych = katalogDanych + nazwaPliku;

            bool rstructure = false;

            // A missing user file is seeded from the template, which already holds its tables and
            // a Version row, so no structure is built afterwards. An existing user file is never
            // overwritten at this point.
            if (!File.Exists(_PlikBazyDanych) && File.Exists(plikWorcowy))
            {
                File.Copy(plikWorcowy, _PlikBazyDanych, true);
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);
            }

            // The structure is built from scratch only when the user file is still absent, that
            // is, when there was no template to copy or the copy left no file.
            if (!File.Exists(_PlikBazyDanych))
            {
                rstructure = true;
            }

            // CheckVersion opens the template with the same string apart from the path.
            // changeDataSource later edits this string by plain text replacement, and the path is
            // part of it.
            _connection = new SQLiteConnection("Data Source=" + _PlikBazyDanych + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;");

            // Opening the connection is what creates an empty file when none exists yet, which is
            // why rstructure had to be decided before this call.
            _connection.Open();
            if (rstructure)
            {
                // The new file now exists, so the connection is closed while SetFileAttributes is
                // applied to it and is then reopened. The two 100 ms sleeps with DoEvents pause
                // between these steps while still pumping window messages.
                _connection.Close();
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyDanych);

                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
                _connection.Open();
                // CreateStructure needs the reopened connection, and it stamps the Version row
                // that CheckVersion reads back next.
                CreateStructure();
            }

            // CheckVersion must run before UpateIfNeed, which compares the two versions it fills
            // in. When the structure was just built there was no template, so
            // programFilesFileVersion stays -1 and no upgrade runs.
            CheckVersion();

            UpateIfNeed();
        }

        /// <summary>
        /// Tworzenie nowej struktury.
        /// </summary>
        private void CreateStructure ()
        {
            #region tabela ustawień bazy danych

            // Every table is created with IF NOT EXISTS, but the Version row below is inserted
            // unconditionally. The constructor calls this method only once, for a file that did
            // not exist before.
            String cQueryImport = "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            SQLiteCommand myCommand = new SQLiteCommand(_connection);
            myCommand.CommandText = cQueryImport;
            myCommand.ExecuteNonQuery();

            // A file built from scratch already has the version 5 structure (OSOBY with
            // OSO_DataUprawnien, Wlasciciele with WLA_NIP), so it is stamped as version 5.
            thisFileVersion = 5;
            // CON_Value is declared TEXT, so SQLite stores this version as the text '5'.
            // CheckVersion therefore reads it back through its TryParse branch rather than its
            // long branch.
            myCommand.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','"+ thisFileVersion + "')";
            myCommand.ExecuteNonQuery();

            #endregion

            // The column list ends in WLA_NIP and must stay equal to what the version 5 upgrade
            // produces, since that step appends the same column to older files.
            cQueryImport = "CREATE TABLE IF NOT EXISTS `Wlasciciele` (WLAk_1_ID INTEGER PRIMARY KEY,WLA_Nazwa TEXT,WLA_ShortNazwa TEXT,WLA_Adres TEXT,WLA_MiastoIKod TEXT,WLA_Telefon TEXT,WLA_FAX TEXT,WLA_Email TEXT,WLA_WWW TEXT,WLA_Opis TEXT,WLA_NIP TEXT);";
            myCommand = new SQLiteCommand(_connection);
            myCommand.CommandText = cQueryImport;
            myCommand.ExecuteNonQuery();

            // Places point to their owner through WLA_ID, but no foreign key is declared, so
            // UsunWlasiciela and UsunWlasiciele delete the matching places themselves.
            cQueryImport = "CREATE TABLE IF NOT EXISTS `MiejscaPomiarowe` (MIEk_1_ID INTEGER PRIMARY KEY,WLA_ID INTEGER,MIE_Nazwa TEXT,MIE_ShortNazwa TEXT,MIE_Adres TEXT,MIE_MiastoIKod TEXT,MIE_Telefon TEXT,MIE_FAX TEXT,MIE_Email TEXT,MIE_WWW TEXT,MIE_Opis TEXT);";
            myCommand = new SQLiteCommand(_connection);
            myCommand.CommandText = cQueryImport;
            myCommand.ExecuteNonQuery();

            // Meters are looked up by producer, name and serial number in GetMeter and
            // LocaliseMeterID. Nothing here makes that triple unique, so those lookups use the
            // first matching row.
            cQueryImport = "CREATE TABLE IF NOT EXISTS `MIERNIKI` (MIEk_1_ID INTEGER PRIMARY KEY,MIE_Producent TEXT,MIE_Nazwa TEXT,MIE_SN TEXT,MIE_PIN TEXT,MIE_DateCalibration DATE,MIE_CalibrationDocument BLOB);";
            myCommand = new SQLiteCommand(_connection);
            myCommand.CommandText = cQueryImport;
            myCommand.ExecuteNonQuery();

            // The column order must match the t1_new table of the version 4 upgrade, which
            // rebuilds OSOBY with OSO_DataUprawnien in the same position.
            cQueryImport = "CREATE TABLE IF NOT EXISTS `OSOBY` (OSOk_1_ID INTEGER PRIMARY KEY,OSO_Imie TEXT,OSO_Nazwisko TEXT,OSO_Adres TEXT,OSO_NrUprawnien TEXT,OSO_Stanowisko TEXT,OSO_Podpis BLOB,OSO_DataUprawnien DATE,OSO_Uprawnienia BLOB);";
            SQLiteCommand cmd = new SQLiteCommand(_connection) { CommandText = cQueryImport };
            cmd.ExecuteNonQuery();
            cmd.Dispose();
        }

        /// <summary>
        /// Fills thisFileVersion from the user file and programFilesFileVersion from the template,
        /// reading the template through a second, short-lived connection. A value stored as an
        /// integer is taken directly, text such as "5" is parsed, and anything else leaves the
        /// field unchanged.
        /// </summary>
        private void CheckVersion ()
        {
            object result;
            // This first query sits outside the try, so an error reading the user file, such as a
            // missing Config table, leaves both this method and the constructor.
            result = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = _connection }.ExecuteScalar();
            if (result is long)
            {
                thisFileVersion = (long)result;
            }
            else
            {
                long v1;
                // A null result means there is no Version row. Unparsable text is ignored as well,
                // so the field keeps its previous value: -1 for a copied or existing file, or 5
                // for a file just built.
                if ((result != null) && long.TryParse(result.ToString(), out v1))
                {
                    thisFileVersion = v1;
                }
            }

            SQLiteConnection connectionWorking = null;
            
            try
            {
                // When there is no template, programFilesFileVersion stays -1 and UpateIfNeed
                // returns at once.
                if (File.Exists(plikWorcowy))
                {
                    connectionWorking = new SQLiteConnection();
                    connectionWorking.ConnectionString = "Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
                    connectionWorking.Open();
                    // The template's Version row is read the same way as the user file's: a long
                    // is taken directly, and text goes through TryParse.
                    result = new SQLiteCommand("SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';") { Connection = connectionWorking }.ExecuteScalar();
                    if (result is long)
                    {
                        programFilesFileVersion = (long)result;
                    }
                    else
                    {
                        long v1;
                        if ((result != null) && long.TryParse(result.ToString(), out v1))
                        {
                            programFilesFileVersion = v1;
                        }
                    }
                    // The template connection is closed and disposed here on success, or in the
                    // catch block on failure, so it never outlives this method. GC.Collect runs on
                    // both paths.
                    connectionWorking.Close();
                    connectionWorking.Dispose();
                    connectionWorking = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("classUniwersalDataBase.CheckVersion:" + ex.Message);
                // Any failure while reading the template resets its version to -1, so UpateIfNeed
                // then returns without copying or altering anything.
                programFilesFileVersion = -1;
                if (connectionWorking != null)
                {
                    if (connectionWorking.State == ConnectionState.Open)
                    {
                        connectionWorking.Close();
                    }
                    connectionWorking.Dispose();
                    connectionWorking = null;
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// Brings the user file up to the template's schema in numbered steps. Steps are chosen by
        /// thisFileVersion, which the steps themselves do not change. A user file at 3 with a
        /// template at 5 runs both the version 4 and version 5 steps; a file at 4 runs only the
        /// version 5 step.
        /// </summary>
        private void UpateIfNeed ()
        {
            // Equal versions need no work, which includes a user file just copied from the
            // template.
            if (thisFileVersion == programFilesFileVersion)
            {
                return;
            }

            // Checked after the equality test, so a user file whose own version is also -1 returns
            // on the first test.
            if (programFilesFileVersion == -1)
            {
                return;
            }

            // A template at version 2 or lower replaces the user file outright, even when the user
            // file reports a higher version, and discards its rows. thisFileVersion is then set to
            // 2 so that both later steps run on the copied file. If the copy fails, the error is
            // shown and thisFileVersion keeps its old value.
            if (programFilesFileVersion <= 2)
            {
                try
                {
                    // The connection is closed so the user file is not held open while File.Copy
                    // overwrites it, and it is reopened on the new contents.
                    _connection.Close();
                    GC.Collect();
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    _connection.Open();
                    thisFileVersion = 2;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                    KryptonMessageBox.Show("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                }
            }

            // The version 4 step adds OSO_DataUprawnien to OSOBY by rebuilding the table. The new
            // table is created with the full column list, the old rows are copied in with NULL for
            // the date, the old table is dropped and the new one renamed. The old table must still
            // have the eight other named columns.
            if (thisFileVersion < 4)
            {
                try
                {
                    // All five statements run from one command text between BEGIN and COMMIT, so
                    // the drop and the rename take effect together.
                    String command = "BEGIN TRANSACTION;" +
                        "CREATE TABLE t1_new (OSOk_1_ID INTEGER PRIMARY KEY,OSO_Imie TEXT,OSO_Nazwisko TEXT,OSO_Adres TEXT,OSO_NrUprawnien TEXT,OSO_Stanowisko TEXT,OSO_Podpis BLOB,OSO_DataUprawnien DATE,OSO_Uprawnienia BLOB);" +
                        "INSERT INTO t1_new SELECT OSOk_1_ID, OSO_Imie, OSO_Nazwisko, OSO_Adres, OSO_NrUprawnien, OSO_Stanowisko, OSO_Podpis,NULL,OSO_Uprawnienia FROM `OSOBY`;" +
                        "DROP TABLE `OSOBY`;" +
                        "ALTER TABLE t1_new RENAME TO `OSOBY`;" +
                        "COMMIT;";
                    SQLiteCommand cmd = new SQLiteCommand() { Connection = _connection, CommandText = command };
                    cmd.ExecuteNonQuery();
                    // The version number written to Config is carried in programFilesFileVersion,
                    // so after this step that field reads 4 even when the template is newer; the
                    // next step sets it to 5.
                    programFilesFileVersion = 4;
                    // The number is written unquoted, but the TEXT affinity of CON_Value still
                    // stores it as text, which CheckVersion parses on the next start.
                    cmd.CommandText = "UPDATE `Config` SET `CON_Value` = " + programFilesFileVersion + " WHERE `CON_Key`='Version';";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // When the step fails, the error is logged and shown, then the user file is
                    // replaced by the template, which loses the user's rows, and the step is
                    // counted as done.
                    Logger.WriteError("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                    KryptonMessageBox.Show("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                    _connection.Close();
                    GC.Collect();
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    _connection.Open();
                    programFilesFileVersion = 4;
                }
            }

            // The version 5 step appends WLA_NIP to Wlasciciele. ADD COLUMN puts it last, matching
            // the column order in CreateStructure, and existing owners get NULL in it.
            if (thisFileVersion < 5)
            {
                try
                {
                    String command = "BEGIN TRANSACTION;" +
                        "ALTER TABLE `Wlasciciele` ADD COLUMN `WLA_NIP` TEXT;" +
                        "COMMIT;";
                    // This step runs even after the version 4 fallback has copied the template,
                    // because it tests thisFileVersion and not the file that now lies on disk.
                    SQLiteCommand cmd = new SQLiteCommand() { Connection = _connection, CommandText = command };
                    cmd.ExecuteNonQuery();
                    programFilesFileVersion = 5;
                    cmd.CommandText = "UPDATE `Config` SET `CON_Value` = " + programFilesFileVersion + " WHERE `CON_Key`='Version';";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The same fallback as in the previous step: the error is shown and the
                    // template replaces the user file.
                    Logger.WriteError("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                    KryptonMessageBox.Show("classUniwersalDataBase.UpateIfNeed:" + ex.Message);
                    _connection.Close();
                    GC.Collect();
                    File.Copy(plikWorcowy, _PlikBazyDanych, true);
                    _connection.Open();
                    programFilesFileVersion = 5;
                }
            }

        }


        /// <summary>
        /// Starts a transaction on the shared connection only when none is recorded as open. The
        /// flag is set after BEGIN succeeds, so a failed BEGIN leaves it false and a later call
        /// tries again.
        /// </summary>
        private void BeginTransaction ()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand c = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                c.ExecuteNonQuery();
                c.Dispose();
                transactionIsOn = true;
            }
        }

        /// <summary>
        /// Commits and clears the flag. If COMMIT throws, the flag stays true, so
        /// RollBackTransaction can still end the transaction.
        /// </summary>
        private void CommitTransaction ()
        {
            if (transactionIsOn)
            {
                SQLiteCommand c = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                c.ExecuteNonQuery();
                c.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Rolls back and clears the flag. It does nothing when no transaction was started through
        /// BeginTransaction.
        /// </summary>
        private void RollBackTransaction ()
        {
            if (transactionIsOn)
            {
                SQLiteCommand c = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                c.ExecuteNonQuery();
                c.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Runs VACUUM, which rebuilds the database file to reclaim unused space. Failures are only
        /// logged, so callers, Dispose among them, carry on.
        /// </summary>
        public void Defragmentacja ()
        {
            try
            {
                SQLiteCommand comm = new SQLiteCommand() { CommandText = "VACUUM;", Connection = _connection };
                comm.ExecuteNonQuery();
                comm.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Vacuums only while the connection is open, then closes and disposes it and sets the
        /// field to null, so a second call does nothing.
        /// </summary>
        public void Dispose ()
        {
            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    _connection.Close();
                }
                _connection.Dispose();
                _connection = null;
            }
        }

        #endregion
        /// <summary>
        /// Dajemy wszystkie istniejące firmy
        /// </summary>
        /// <returns>Tablica użytkowników.</returns>
        public DataTable DajFirmy (string nameFiltr)
        {
            // The table is created before the try, so after an error and its message box the
            // caller still gets a table, empty or partly filled.
            DataTable dtTemp = new DataTable();
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _connection;

                string query = "SELECT * FROM `Wlasciciele`";
                // A null or empty filter returns every owner. Otherwise the text is wrapped in %
                // for a substring match on name or address, so "Kow" puts "%Kow%" into both
                // parameters. SQLite's LIKE ignores ASCII letter case by default.
                if (!string.IsNullOrEmpty(nameFiltr))
                {
                    query += " WHERE `WLA_Nazwa` LIKE @WLA_Nazwa OR `WLA_Adres` LIKE @WLA_QUERY";
                    command.Parameters.Add("@WLA_Nazwa", DbType.String, 255);
                    command.Parameters["@WLA_Nazwa"].Value = "%" + nameFiltr + "%";
                    command.Parameters.Add("@WLA_QUERY", DbType.String, 255);
                    command.Parameters["@WLA_QUERY"].Value = "%" + nameFiltr + "%";
                }
                // ORDER BY is appended after the optional WHERE, so results are sorted by name in
                // both cases.
                query += " ORDER BY `WLA_Nazwa`";
                command.CommandText = query;

                SQLiteDataAdapter da = new SQLiteDataAdapter(command);
                da.Fill(dtTemp);
                da.Dispose();
                command.Dispose();
                command = null;
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
            return dtTemp;
        }

        /// <summary>
        /// Daj wszystkie obiekty firmy
        /// </summary>
        /// <param name="FIRk_1_ID">ID firmy</param>
        /// <param name="searchQuery">szukanie po nazwie w obiektach</param>
        /// <returns></returns>
        public DataTable DajObiektyFirmy (int FIRk_1_ID, string searchQuery)
        {
            // Unlike DajFirmy, this method always applies the text filter; there is no unfiltered
            // branch.
            DataTable dtTemp = new DataTable();
            try
            {
                // A negative owner id returns an empty table without any query; 0 and above are
                // queried.
                if (FIRk_1_ID > -1)
                {
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = _connection;

                    string query = "SELECT * FROM `MiejscaPomiarowe`";

                    // searchQuery is wrapped in %, so null or "" become "%%", which matches every
                    // place whose name or address is not NULL. A place with both of them NULL is
                    // left out here but is returned by the one-argument overload.
                    query += " WHERE `WLA_ID`=@WLA_ID AND (`MIE_Nazwa` LIKE @srch OR `MIE_Adres` LIKE @srch2)";
                    command.Parameters.Add("@WLA_ID", DbType.Int32);
                    command.Parameters["@WLA_ID"].Value = FIRk_1_ID;
                    command.Parameters.Add("@srch", DbType.String).Value = "%" + searchQuery + "%";
                    command.Parameters.Add("@srch2", DbType.String).Value = "%" + searchQuery + "%";

                    command.CommandText = query;

                    SQLiteDataAdapter da = new SQLiteDataAdapter(command);
                    da.Fill(dtTemp);
                    da.Dispose();
                    command.Dispose();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
            return dtTemp;
        }

        /// <summary>
        /// Returns every place of one owner with no text filter, following the same negative-id
        /// rule as the overload above.
        /// </summary>
        public DataTable DajObiektyFirmy (int FIRk_1_ID)
        {
            DataTable dtTemp = new DataTable();
            try
            {
                if (FIRk_1_ID > -1)
                {
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = _connection;

                    string query = "SELECT * FROM `MiejscaPomiarowe`";

                    query += " WHERE `WLA_ID`=@WLA_ID";
                    command.Parameters.Add("@WLA_ID", DbType.Int32);
                    command.Parameters["@WLA_ID"].Value = FIRk_1_ID;

                    command.CommandText = query;

                    SQLiteDataAdapter da = new SQLiteDataAdapter(command);
                    da.Fill(dtTemp);

                    da.Dispose();
                    command.Dispose();
                }
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message);
            }
            return dtTemp;
        }

        /// <summary>
        /// Dodaj właściciela
        /// </summary>
        /// <param name="nazwa"></param>
        /// <param name="shortNazwa"></param>
        /// <param name="adres"></param>
        /// <param name="miastoIKod"></param>
        /// <param name="telefon"></param>
        /// <param name="FAX"></param>
        /// <param name="Email"></param>
        /// <param name="WWW"></param>
        /// <param name="opis"></param>
        /// <param name="nip"></param>
        /// <returns></returns>
        public long DodajWlasciciel (string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        {
            // Inserts one owner and returns its new row id, or -1 on any error.
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `Wlasciciele` (`WLA_Nazwa`,`WLA_ShortNazwa`,`WLA_Adres`,`WLA_MiastoIKod`,`WLA_Telefon`,`WLA_FAX`,`WLA_Email`,`WLA_WWW`,`WLA_Opis`,`WLA_NIP`) VALUES (@WLA_Nazwa,@WLA_ShortNazwa,@WLA_Adres,@WLA_MiastoIKod,@WLA_Telefon,@WLA_FAX,@WLA_Email,@WLA_WWW,@WLA_Opis,@WLA_NIP)", _connection);
                // Every argument except adres takes its parameter size from .Length, so a null in
                // any of them throws inside the try and ends in a log entry and -1.
                command.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length);
                command.Parameters["@WLA_Nazwa"].Value = nazwa;
                command.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                command.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@WLA_Adres", DbType.String, 255);
                command.Parameters["@WLA_Adres"].Value = adres;
                command.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                command.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                command.Parameters["@WLA_Telefon"].Value = telefon;
                command.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                command.Parameters["@WLA_FAX"].Value = FAX;
                command.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                command.Parameters["@WLA_Email"].Value = Email;
                command.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                command.Parameters["@WLA_WWW"].Value = WWW;
                command.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                command.Parameters["@WLA_Opis"].Value = opis;
                command.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                command.Parameters["@WLA_NIP"].Value = nip;

                command.ExecuteNonQuery();

                // last_insert_rowid() is read on the same connection right after the INSERT, so it
                // yields the WLAk_1_ID just assigned. The insert parameters are cleared because
                // this query takes none.
                command.CommandText = "SELECT last_insert_rowid();";
                command.Parameters.Clear();

                object result = command.ExecuteScalar();

                // SQLite returns the row id as a 64-bit integer, and any other result is reported
                // as -1.
                if (result is long)
                    return (long)result;
                else
                    return (-1);

            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem firmy w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return (-1);
            }
        }

        /// <summary>
        /// Edytuj właściciela
        /// </summary>
        /// <param name="id"></param>
        /// <param name="nazwa"></param>
        /// <param name="shortNazwa"></param>
        /// <param name="adres"></param>
        /// <param name="miastoIKod"></param>
        /// <param name="telefon"></param>
        /// <param name="FAX"></param>
        /// <param name="Email"></param>
        /// <param name="WWW"></param>
        /// <param name="opis"></param>
        /// <param name="nip"></param>
        /// <returns></returns>
        public bool EdytujWlasciciela (string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis, string nip)
        {
            // Overwrites every column of one owner and returns true even when no row has that id.
            // All ten text arguments, adres included, size their parameters by .Length, so none of
            // them may be null.
            try
            {

                SQLiteCommand command = new SQLiteCommand("UPDATE `Wlasciciele` SET `WLA_Nazwa`=@WLA_Nazwa,`WLA_ShortNazwa`=@WLA_ShortNazwa,`WLA_Adres`=@WLA_Adres,`WLA_MiastoIKod`=@WLA_MiastoIKod,`WLA_Telefon`=@WLA_Telefon,`WLA_FAX`=@WLA_FAX,`WLA_Email`=@WLA_Email,`WLA_WWW`=@WLA_WWW,`WLA_Opis`=@WLA_Opis,`WLA_NIP`=@WLA_NIP WHERE `WLAk_1_ID`=@WLAk_1_ID", _connection);
                command.Parameters.Add("@WLA_Nazwa", DbType.String, nazwa.Length);
                command.Parameters["@WLA_Nazwa"].Value = nazwa;
                command.Parameters.Add("@WLA_ShortNazwa", DbType.String, shortNazwa.Length);
                command.Parameters["@WLA_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@WLA_Adres", DbType.String, adres.Length);
                command.Parameters["@WLA_Adres"].Value = adres;
                command.Parameters.Add("@WLA_MiastoIKod", DbType.String, miastoIKod.Length);
                command.Parameters["@WLA_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@WLA_Telefon", DbType.String, telefon.Length);
                command.Parameters["@WLA_Telefon"].Value = telefon;
                command.Parameters.Add("@WLA_FAX", DbType.String, FAX.Length);
                command.Parameters["@WLA_FAX"].Value = FAX;
                command.Parameters.Add("@WLA_Email", DbType.String, Email.Length);
                command.Parameters["@WLA_Email"].Value = Email;
                command.Parameters.Add("@WLA_WWW", DbType.String, WWW.Length);
                command.Parameters["@WLA_WWW"].Value = WWW;
                command.Parameters.Add("@WLA_Opis", DbType.String, opis.Length);
                command.Parameters["@WLA_Opis"].Value = opis;
                command.Parameters.Add("@WLA_NIP", DbType.String, nip.Length);
                command.Parameters["@WLA_NIP"].Value = nip;
                // The id is bound as text. SQLite applies the numeric affinity of the INTEGER
                // PRIMARY KEY before comparing, so "12" matches row 12.
                command.Parameters.Add("@WLAk_1_ID", DbType.String).Value = id;

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja właściciela w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Usuń
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UsunWlasiciela (string id)
        {
            // Deletes an owner, then all places whose WLA_ID equals the same id, reusing the one
            // parameter for both statements. The two deletes are not wrapped in a transaction, so
            // if the second fails the owner is already gone and false is returned.
            try
            {
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `Wlasciciele` WHERE `WLAk_1_ID`=@WLA_ID", _connection);
                // A null id becomes "", which matches no row in either table.
                command.Parameters.Add("@WLA_ID", DbType.String).Value = id ?? "";
                command.ExecuteNonQuery();
                command.CommandText = "DELETE FROM `MiejscaPomiarowe` WHERE `WLA_ID`=@WLA_ID";
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Usuń wszystkie firmy
        /// </summary>
        /// <returns></returns>
        public bool UsunWlasiciele ()
        {
            // Empties the places table before the owners table. If the second delete fails, the
            // places are gone, the owners remain and false is returned.
            try
            {
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe`", _connection);
                command.ExecuteNonQuery();

                command.CommandText = "DELETE FROM `Wlasciciele`";
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wlasiciela z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Dodaj miejsce
        /// </summary>
        /// <param name="WLA_ID"></param>
        /// <param name="nazwa"></param>
        /// <param name="shortNazwa"></param>
        /// <param name="adres"></param>
        /// <param name="miastoIKod"></param>
        /// <param name="telefon"></param>
        /// <param name="FAX"></param>
        /// <param name="Email"></param>
        /// <param name="WWW"></param>
        /// <param name="opis"></param>
        /// <returns></returns>
        public bool DodajMiejsce (string WLA_ID, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            // Inserts a place under owner WLA_ID and reports only success, not the new id. Every
            // parameter has a fixed 255 size hint, so unlike DodajWlasciciel no argument is
            // dereferenced here.
            try
            {
                SQLiteCommand command = new SQLiteCommand("INSERT  INTO `MiejscaPomiarowe` (`WLA_ID`,`MIE_Nazwa`,`MIE_ShortNazwa`,`MIE_Adres`,`MIE_MiastoIKod`,`MIE_Telefon`,`MIE_FAX`,`MIE_Email`,`MIE_WWW`,`MIE_Opis`) VALUES (@WLA_ID,@MIE_Nazwa,@MIE_ShortNazwa,@MIE_Adres,@MIE_MiastoIKod,@MIE_Telefon,@MIE_FAX,@MIE_Email,@MIE_WWW,@MIE_Opis)", _connection);
                // WLA_ID arrives as text, but the column's INTEGER affinity stores a numeric
                // string such as "7" as the integer 7, and that is what the owner queries match
                // against.
                command.Parameters.Add("@WLA_ID", DbType.String, 255);
                command.Parameters["@WLA_ID"].Value = WLA_ID;
                command.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                command.Parameters["@MIE_Nazwa"].Value = nazwa;
                command.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                command.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@MIE_Adres", DbType.String, 255);
                command.Parameters["@MIE_Adres"].Value = adres;
                command.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                command.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                command.Parameters["@MIE_Telefon"].Value = telefon;
                command.Parameters.Add("@MIE_FAX", DbType.String, 255);
                command.Parameters["@MIE_FAX"].Value = FAX;
                command.Parameters.Add("@MIE_Email", DbType.String, 255);
                command.Parameters["@MIE_Email"].Value = Email;
                command.Parameters.Add("@MIE_WWW", DbType.String, 255);
                command.Parameters["@MIE_WWW"].Value = WWW;
                command.Parameters.Add("@MIE_Opis", DbType.String, 255);
                command.Parameters["@MIE_Opis"].Value = opis;

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Edytuj miejsce
        /// </summary>
        /// <param name="id"></param>
        /// <param name="nazwa"></param>
        /// <param name="shortNazwa"></param>
        /// <param name="adres"></param>
        /// <param name="miastoIKod"></param>
        /// <param name="telefon"></param>
        /// <param name="FAX"></param>
        /// <param name="Email"></param>
        /// <param name="WWW"></param>
        /// <param name="opis"></param>
        /// <returns></returns>
        public bool EdytujMiejsce (string id, string nazwa, string shortNazwa, string adres, string miastoIKod, string telefon, string FAX, string Email, string WWW, string opis)
        {
            try
            {
                // Overwrites every text column of one place but not WLA_ID, so a place cannot be
                // moved to another owner here. It returns true even when no row matched.
                SQLiteCommand command = new SQLiteCommand("UPDATE `MiejscaPomiarowe` SET `MIE_Nazwa`=@MIE_Nazwa,`MIE_ShortNazwa`=@MIE_ShortNazwa,`MIE_Adres`=@MIE_Adres,`MIE_MiastoIKod`=@MIE_MiastoIKod,`MIE_Telefon`=@MIE_Telefon,`MIE_FAX`=@MIE_FAX,`MIE_Email`=@MIE_Email,`MIE_WWW`=@MIE_WWW,`MIE_Opis`=@MIE_Opis WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                command.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                command.Parameters["@MIE_Nazwa"].Value = nazwa;
                command.Parameters.Add("@MIE_ShortNazwa", DbType.String, 255);
                command.Parameters["@MIE_ShortNazwa"].Value = shortNazwa;
                command.Parameters.Add("@MIE_Adres", DbType.String, 255);
                command.Parameters["@MIE_Adres"].Value = adres;
                command.Parameters.Add("@MIE_MiastoIKod", DbType.String, 255);
                command.Parameters["@MIE_MiastoIKod"].Value = miastoIKod;
                command.Parameters.Add("@MIE_Telefon", DbType.String, 255);
                command.Parameters["@MIE_Telefon"].Value = telefon;
                command.Parameters.Add("@MIE_FAX", DbType.String, 255);
                command.Parameters["@MIE_FAX"].Value = FAX;
                command.Parameters.Add("@MIE_Email", DbType.String, 255);
                command.Parameters["@MIE_Email"].Value = Email;
                command.Parameters.Add("@MIE_WWW", DbType.String, 255);
                command.Parameters["@MIE_WWW"].Value = WWW;
                command.Parameters.Add("@MIE_Opis", DbType.String, 255);
                command.Parameters["@MIE_Opis"].Value = opis;
                // The id text is compared with the integer key through SQLite's numeric affinity,
                // as in the other edit and delete methods.
                command.Parameters.Add("@MIEk_1_ID", DbType.String).Value = id;

                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miejsca pomiarowego w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Zmiana bazy na podany kwiestionariusz (1-Nowa, 2-Od Telbetor)
        /// !! Zmiana obowiązuje tylko podczas działania programu !!
        /// </summary>
        public bool changeDataSource (int source)
        {
            // Closes the shared connection, swaps one fixed piece of text for the other inside its
            // connection string, which contains the database path, and reopens it. If that text
            // does not occur, the same file is reopened. A source other than 1 or 2 changes
            // nothing and still returns true; any exception returns false and can leave the
            // connection closed.
            try
            {
                switch (source)
                {
                    case 1:
                        _connection.Close();
                        _connection.ConnectionString = _connection.ConnectionString.Replace("TelbetorPE5", "Fennevia");
                        _connection.Open();
                        break;
                    case 2:
                        _connection.Close();
                        _connection.ConnectionString = _connection.ConnectionString.Replace("Fennevia", "TelbetorPE5");
                        _connection.Open();
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Usuń
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UsunMiejsce (string id)
        {
            // Deletes one place by its key. True means the statement ran, not that a row existed.
            try
            {
                SQLiteCommand command = new SQLiteCommand("DELETE FROM `MiejscaPomiarowe` WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                command.Parameters.Add("@MIEk_1_ID", DbType.String).Value = id;
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miejsca pomiarowego z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Daj dane osób.
        /// </summary>
        /// <param name="filtr">Filtr.</param>
        /// <returns>Baza danych osób.</returns>
        public DataTable DajOsoby(string filtr)
        {
            // Returns null rather than an empty table both when there is no connection and on any
            // error, so callers must check for null. `Osoby` names the same table as `OSOBY`,
            // because SQLite table names ignore case.
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dt = new DataTable();
                string str = "SELECT * FROM `Osoby`";
                // One @filtr parameter serves all four LIKE tests: "ab" becomes "%ab%" and is
                // matched against OSO_Nazwisko, OSO_Imie, OSO_NrUprawnien and OSO_Stanowisko.
                // There is no ORDER BY, so the query fixes no row order.
                if ((filtr != null) && (filtr.Length > 0))
                {
                    str = str +
                          " WHERE ((`OSO_Nazwisko` LIKE @filtr) OR (`OSO_Imie` LIKE @filtr) OR (`OSO_NrUprawnien` LIKE @filtr) OR (`OSO_Stanowisko` LIKE @filtr))";
                }
                SQLiteCommand cmd = new SQLiteCommand(str, _connection);
                if ((filtr != null) && (filtr.Length > 0))
                {
                    cmd.Parameters.Add("@filtr", DbType.String).Value = "%" + filtr + "%";
                }
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Osoby.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Odczytaj dane o osobie.
        /// </summary>
        /// <param name="id">ID osoby</param>
        /// <param name="imie">imie</param>
        /// <param name="nazwisko">nazwisko</param>
        /// <param name="adres">adres</param>
        /// <param name="nrUprawnien">numer uprawnień</param>
        /// <param name="stanowisko">nazwa stanowiska</param>
        /// <param name="dataUprawnien">data uprawnien</param>
        /// <param name="podpis">podpis ïf potrzeba</param>
        /// <param name="skanUprawnien">skan ïf potrzeba</param>
        /// <returns>True - sukces | Fals - porażka</returns>
        public bool DajOsobe(long id, out string imie, out string nazwisko, out string adres, out string nrUprawnien, out string stanowisko, out DateTime dataUprawnien, out byte[] podpis, out byte[] skanUprawnien)
        {
            // All out values are reset first, so a missing row or an error hands the caller nulls,
            // DateTime.MinValue and false.
            imie = null;
            nazwisko = null;
            adres = null;
            nrUprawnien = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien = null;
            if (_connection == null)
            {
                return false;
            }
            SQLiteDataReader reader = null;
            bool ok = false;
            try
            {
                // id is a long, so concatenating it into the SQL adds only digits and a sign. Only
                // the first row is read.
                reader = new SQLiteCommand("SELECT * FROM `Osoby` WHERE `OSOk_1_ID`=" + id, _connection).ExecuteReader();
                if ((reader != null) && reader.Read())
                {
                    // Once a row is found, a text column holding NULL or a non-string value gives
                    // "" instead of null, so null strings mean no row was found.
                    if (reader["OSO_Imie"] is string)
                    {
                        imie = reader["OSO_Imie"].ToString();
                    }
                    else
                    {
                        imie = "";
                    }
                    if (reader["OSO_Nazwisko"] is string)
                    {
                        nazwisko = reader["OSO_Nazwisko"].ToString();
                    }
                    else
                    {
                        nazwisko = "";
                    }
                    if (reader["OSO_Adres"] is string)
                    {
                        adres = reader["OSO_Adres"].ToString();
                    }
                    else
                    {
                        adres = "";
                    }
                    if (reader["OSO_NrUprawnien"] is string)
                    {
                        nrUprawnien = reader["OSO_NrUprawnien"].ToString();
                    }
                    else
                    {
                        nrUprawnien = "";
                    }
                    if (reader["OSO_Stanowisko"] is string)
                    {
                        stanowisko = reader["OSO_Stanowisko"].ToString();
                    }
                    else
                    {
                        stanowisko = "";
                    }
                    if (reader["OSO_Podpis"] is byte[])
                    {
                        podpis = (byte[])reader["OSO_Podpis"];
                    }
                    else
                    {
                        podpis = null;
                    }
                    // The date is cut to its date part. DateTime.MinValue means no date, the same
                    // value that DodajOsobe and EdytujOsobe turn into NULL.
                    if (reader["OSO_DataUprawnien"] is DateTime)
                    {
                        dataUprawnien = ((DateTime)reader["OSO_DataUprawnien"]).Date;
                    }
                    else
                    {
                        dataUprawnien = DateTime.MinValue;
                    }
                    if (reader["OSO_Uprawnienia"] is byte[])
                    {
                        skanUprawnien = (byte[])reader["OSO_Uprawnienia"];
                    }
                    else
                    {
                        skanUprawnien = null;
                    }
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
            // The reader is closed and disposed after the try, whether or not reading failed,
            // before ok is returned.
            if (reader != null)
            {
                if (!reader.IsClosed)
                {
                    reader.Close();
                }
                reader.Dispose();
                reader = null;
            }
            return ok;
        }

        /// <summary>
        /// Odczytaj dane o osobie.
        /// </summary>
        /// <param name="imie">imię</param>
        /// <param name="nazwisko">nazwisko</param>
        /// <param name="nrUprawnien">numer uprawnień</param>
        /// <param name="id">ID osoby</param>
        /// <param name="adres">adres</param>
        /// <param name="stanowisko">nazwa stanowiska</param>
        /// <param name="dataUprawnien">data uprawnien</param>
        /// <param name="podpis">podpis ïf potrzeba</param>
        /// <param name="skanUprawnien">skan ïf potrzeba</param>
        /// <returns>True - sukces | Fals - porażka</returns>
        public bool DajOsobe(string imie, string nazwisko, string nrUprawnien, out long id, out string adres, out string stanowisko, out DateTime dataUprawnien, out byte[] podpis, out byte[] skanUprawnien)
        {
            // Finds a person by exact first name, surname and OSO_NrUprawnien and returns the key
            // and the remaining columns; the three inputs are not returned. A null input throws on
            // .Length inside the try, so the method logs and returns false with id -1.
            id = -1;
            adres = null;
            stanowisko = null;
            dataUprawnien = DateTime.MinValue;
            podpis = null;
            skanUprawnien = null;
            if (_connection == null)
            {
                return false;
            }
            SQLiteDataReader reader = null;
            bool ok = false;
            try
            {
                // The match uses = rather than LIKE, so case and surrounding spaces must agree
                // exactly with the stored values.
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM `Osoby` WHERE ((`OSO_Imie` = @OSO_Imie) AND (`OSO_Nazwisko` = @OSO_Nazwisko) AND (`OSO_NrUprawnien` = @OSO_NrUprawnien))", _connection);
                cmd.Parameters.Add("@OSO_Imie", DbType.String, imie.Length);
                cmd.Parameters["@OSO_Imie"].Value = imie;

                cmd.Parameters.Add("@OSO_Nazwisko", DbType.String, nazwisko.Length);
                cmd.Parameters["@OSO_Nazwisko"].Value = nazwisko;

                cmd.Parameters.Add("@OSO_NrUprawnien", DbType.String, nrUprawnien.Length);
                cmd.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;

                reader = cmd.ExecuteReader();
                if ((reader != null) && reader.Read())
                {
                    // Keys of an INTEGER PRIMARY KEY column are integers, so the cast to long
                    // holds. When several rows share the triple, the first row read is used.
                    id = (long)reader["OSOk_1_ID"];
                    if (reader["OSO_Adres"] is string)
                    {
                        adres = reader["OSO_Adres"].ToString();
                    }
                    else
                    {
                        adres = "";
                    }
                    if (reader["OSO_Stanowisko"] is string)
                    {
                        stanowisko = reader["OSO_Stanowisko"].ToString();
                    }
                    else
                    {
                        stanowisko = "";
                    }
                    if (reader["OSO_Podpis"] is byte[])
                    {
                        podpis = (byte[])reader["OSO_Podpis"];
                    }
                    else
                    {
                        podpis = null;
                    }
                    if (reader["OSO_DataUprawnien"] is DateTime)
                    {
                        dataUprawnien = ((DateTime)reader["OSO_DataUprawnien"]).Date;
                    }
                    else
                    {
                        dataUprawnien = DateTime.MinValue;
                    }
                    if (reader["OSO_Uprawnienia"] is byte[])
                    {
                        skanUprawnien = (byte[])reader["OSO_Uprawnienia"];
                    }
                    else
                    {
                        skanUprawnien = null;
                    }
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych osoby z Bazy Osoby.DajOsobe:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
            if (reader != null)
            {
                if (!reader.IsClosed)
                {
                    reader.Close();
                }
                reader.Dispose();
                reader = null;
            }
            return ok;
        }

        /// <summary>
        /// Dodaj dane o osobie.
        /// </summary>
        /// <param name="imie"></param>
        /// <param name="nazwisko"></param>
        /// <param name="adres"></param>
        /// <param name="nrUprawnien"></param>
        /// <param name="stanowisko"></param>
        /// <param name="podpis"></param>
        /// <param name="dataWaznosciUprawnien"></param>
        /// <param name="swiadectwoUprawnien"></param>
        /// <returns>True - sukces | Fals - porażka</returns>
        public bool DodajOsobe(string nazwisko, string imie, string adres, string nrUprawnien, string stanowisko, byte[] podpis, DateTime dataWaznosciUprawnien, byte[] swiadectwoUprawnien)
        {
            // The first argument is the surname and the second the first name. The method returns
            // true without the new row's key; a caller that needs it can look the row up with the
            // name-based DajOsobe.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("INSERT  INTO `OSOBY` (`OSO_Nazwisko`,`OSO_Adres`,`OSO_Imie`,`OSO_NrUprawnien`,`OSO_Stanowisko`,`OSO_Podpis`,`OSO_DataUprawnien`,`OSO_Uprawnienia`) VALUES (@OSO_Nazwisko,@OSO_Adres,@OSO_Imie,@OSO_NrUprawnien,@OSO_Stanowisko,@OSO_Podpis,@OSO_DataUprawnien,@OSO_Uprawnienia)", _connection);

                cmd.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                cmd.Parameters["@OSO_Nazwisko"].Value = nazwisko;

                cmd.Parameters.Add("@OSO_Adres", DbType.String, 255);
                cmd.Parameters["@OSO_Adres"].Value = adres;

                cmd.Parameters.Add("@OSO_Imie", DbType.String, 255);
                cmd.Parameters["@OSO_Imie"].Value = imie;

                cmd.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                cmd.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;

                cmd.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                cmd.Parameters["@OSO_Stanowisko"].Value = stanowisko;
                
                // A signature that is null or 256 bytes or fewer is stored as NULL, so a 200-byte
                // array is dropped and a 300-byte array is kept. The same cutoff applies to the
                // OSO_Uprawnienia scan below.
                if ((podpis == null) || (podpis.Length <= 256))
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    cmd.Parameters["@OSO_Podpis"].Value = null;
                    cmd.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                    cmd.Parameters["@OSO_Podpis"].Value = podpis;
                }

                cmd.Parameters.Add("@OSO_DataUprawnien", DbType.Date);
                // DateTime.MinValue means no date and is stored as NULL; any other value keeps
                // only its date part.
                if (dataWaznosciUprawnien == DateTime.MinValue)
                {
                    cmd.Parameters["@OSO_DataUprawnien"].IsNullable = true;
                    cmd.Parameters["@OSO_DataUprawnien"].Value = null;
                }
                else
                {
                    cmd.Parameters["@OSO_DataUprawnien"].Value = dataWaznosciUprawnien.Date;
                }

                if ((swiadectwoUprawnien == null) || (swiadectwoUprawnien.Length <= 256))
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = null;
                    cmd.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = swiadectwoUprawnien;
                }
                
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem osoby:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Zaktualizuj dane o osobie.
        /// </summary>
        /// <param name="id">ID osoby</param>
        /// <param name="imie"></param>
        /// <param name="nazwisko"></param>
        /// <param name="adres"></param>
        /// <param name="nrUprawnien"></param>
        /// <param name="stanowisko"></param>
        /// <param name="podpis"></param>
        /// <param name="dataWaznosciUprawnien"></param>
        /// <param name="swiadectwoUprawnien"></param>
        /// <returns></returns>
        public bool EdytujOsobe(string id, string nazwisko, string imie, string adres, string nrUprawnien, string stanowisko, byte[] podpis, DateTime dataWaznosciUprawnien, byte[] swiadectwoUprawnien)
        {
            // Overwrites every column of the row, so a null or short image clears the stored one
            // and DateTime.MinValue clears the date. To keep existing data a caller must pass it
            // back, as UpdateOsobaInMainBase does by filling its dialog from DajOsobe.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("UPDATE `OSOBY` SET `OSO_Nazwisko`=@OSO_Nazwisko,`OSO_Adres`=@OSO_Adres,`OSO_Imie`=@OSO_Imie,`OSO_NrUprawnien`=@OSO_NrUprawnien,`OSO_Stanowisko`=@OSO_Stanowisko,`OSO_Podpis`=@OSO_Podpis,`OSO_DataUprawnien`=@OSO_DataUprawnien,`OSO_Uprawnienia`=@OSO_Uprawnienia WHERE `OSOk_1_ID`=@OSOk_1_ID", _connection);

                cmd.Parameters.Add("@OSO_Nazwisko", DbType.String, 255);
                cmd.Parameters["@OSO_Nazwisko"].Value = nazwisko;

                cmd.Parameters.Add("@OSO_Adres", DbType.String, 255);
                cmd.Parameters["@OSO_Adres"].Value = adres;

                cmd.Parameters.Add("@OSO_Imie", DbType.String, 255);
                cmd.Parameters["@OSO_Imie"].Value = imie;

                cmd.Parameters.Add("@OSO_NrUprawnien", DbType.String, 255);
                cmd.Parameters["@OSO_NrUprawnien"].Value = nrUprawnien;

                cmd.Parameters.Add("@OSO_Stanowisko", DbType.String, 255);
                cmd.Parameters["@OSO_Stanowisko"].Value = stanowisko;

                // Uses the same 256-byte cutoff as DodajOsobe, so an image of that size or smaller
                // is replaced by NULL on every edit.
                if ((podpis == null) || (podpis.Length <= 256))
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary);
                    cmd.Parameters["@OSO_Podpis"].Value = null;
                    cmd.Parameters["@OSO_Podpis"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Podpis", DbType.Binary, podpis.Length);
                    cmd.Parameters["@OSO_Podpis"].Value = podpis;
                }

                cmd.Parameters.Add("@OSO_DataUprawnien", DbType.Date);
                if (dataWaznosciUprawnien == DateTime.MinValue)
                {
                    cmd.Parameters["@OSO_DataUprawnien"].IsNullable = true;
                    cmd.Parameters["@OSO_DataUprawnien"].Value = null;
                }
                else
                {
                    cmd.Parameters["@OSO_DataUprawnien"].Value = dataWaznosciUprawnien.Date;
                }

                if ((swiadectwoUprawnien == null) || (swiadectwoUprawnien.Length <= 256))
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = null;
                    cmd.Parameters["@OSO_Uprawnienia"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@OSO_Uprawnienia", DbType.Binary, swiadectwoUprawnien.Length);
                    cmd.Parameters["@OSO_Uprawnienia"].Value = swiadectwoUprawnien;
                }

                // The key is bound as text and matched through numeric affinity, and true is
                // returned even when no row matched.
                cmd.Parameters.Add("@OSOk_1_ID", DbType.String).Value = id;
                
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja osoby w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Aktualizuj lub dodaj osobę.
        /// </summary>
        /// <returns>ID osoby</returns>
        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien)
        {
            // Calls the full overload with okEnable false, so the dialog's OK button starts
            // disabled.
            return UpdateOsobaInMainBase(parent, imie, nazwisko, numerUprawnien, false);
        }
        /// <summary>
        /// Looks a person up by first name, surname and number and, if found, opens
        /// frmDodajPomiarowca in edit mode filled with the stored data. It returns -1 when nothing
        /// matches or the lookup fails, -2 when the dialog is not closed with OK, the parsed dialog
        /// ID when OK is pressed and the edit succeeds, and the found id when OK is pressed but the
        /// edit fails.
        /// </summary>
        public long UpdateOsobaInMainBase(Form parent, string imie, string nazwisko, string numerUprawnien, bool okEnable)
        {
            long id;
            string adres;
            string stanowisko;
            DateTime dataWaznosciUprawnien;
            byte[] podpis;
            byte[] skanUprawnien;
            if (DajOsobe(imie, nazwisko, numerUprawnien, out id, out adres, out stanowisko, out dataWaznosciUprawnien, out podpis, out skanUprawnien))
            {
                frmDodajPomiarowca pomiarowc = new frmDodajPomiarowca();
                pomiarowc.ID = id.ToString();
                pomiarowc.imie = imie;
                pomiarowc.nazwisko = nazwisko;
                pomiarowc.nrUprawnien = numerUprawnien;
                pomiarowc.adres = adres;
                pomiarowc.stanowisko = stanowisko;
                pomiarowc.dataWaznosciUprawnien = dataWaznosciUprawnien;
                pomiarowc.podpis = podpis;
                pomiarowc.skanUprawnien = skanUprawnien;
                pomiarowc.trybEdit = true;
                pomiarowc.SetButton(Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobe", "EdytujOsobe"), Resources.edit_32, Program.interfaceLang.ReadString("frmPomiarowcy", "EdytujOsobeTytul", "EdytujOsobeTytul"));
                pomiarowc.ribbonButtonOK.Enabled = okEnable;

                if (pomiarowc.ShowDialog(parent) == DialogResult.OK)
                {
                    // The changed values are written with EdytujOsobe on
                    // Program.bazaDanych.Zasoby, using the ID the dialog hands back.
                    if (Program.bazaDanych.Zasoby.EdytujOsobe(pomiarowc.ID, pomiarowc.nazwisko, pomiarowc.imie, pomiarowc.adres, pomiarowc.nrUprawnien, pomiarowc.stanowisko, pomiarowc.podpis, pomiarowc.dataWaznosciUprawnien, pomiarowc.skanUprawnien))
                    {
                        // long.Parse expects the dialog's ID to still hold numeric text like the
                        // one set above; non-numeric text would throw out of this method.
                        return long.Parse(pomiarowc.ID);
                    }
                }
                else
                {
                    id = -2;
                }
            }
            return id;
        }

        /// <summary>
        /// Usuń dane o konkretnej osobie
        /// </summary>
        /// <param name="id">ID osoby</param>
        /// <returns>True - sukces | Fals - porażka</returns>
        public bool UsunOsobe(string id)
        {
            // Deletes one person by key, matched through numeric affinity. True means the DELETE
            // ran.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `OSOBY` WHERE `OSOk_1_ID`=@OSOk_1_ID", _connection);
                cmd.Parameters.Add("@OSOk_1_ID", DbType.String).Value = id;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem osoby z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Usuń wszystkie osoby
        /// </summary>
        /// <returns></returns>
        public bool UsunOsoby()
        {
            // Empties OSOBY. Without AUTOINCREMENT, SQLite gives new rows the highest existing key
            // plus one, so keys start again from 1 afterwards.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `OSOBY`", _connection);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich osób z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Daj dane o miernikach.
        /// </summary>
        /// <param name="filtr">Filtr.</param>
        /// <returns>Baza danych miernikow.</returns>
        public DataTable DajMierniki(string filtr)
        {
            // Like DajOsoby, it returns null when there is no connection or on error. The filter
            // matches name, producer or serial number, and results are always sorted by producer,
            // then name, then serial.
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dt = new DataTable();
                string str = "SELECT * FROM `MIERNIKI`";
                if ((filtr != null) && (filtr.Length > 0))
                {
                    str = str +
                          " WHERE ((`MIE_Nazwa` LIKE @filtr) OR (`MIE_Producent` LIKE @filtr) OR (`MIE_SN` LIKE @filtr))";
                }
                str += " ORDER BY `MIE_Producent`,`MIE_Nazwa`,`MIE_SN`";
                SQLiteCommand cmd = new SQLiteCommand(str, _connection);
                if ((filtr != null) && (filtr.Length > 0))
                {
                    cmd.Parameters.Add("@filtr", DbType.String).Value = "%" + filtr + "%";
                }
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Mierników.\nMESSAGE:" + ex.Message + "\nSOURCE:" +
                                  ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Update and localize index id of meter.
        /// </summary>
        /// <returns></returns>
        public long UpdateMeterInMainBase(Form parent, string producent, string name, string serialNumber)
        {
            // Calls the full overload with okEnable false, which disables ribbonButton1 before the
            // dialog opens.
            return UpdateMeterInMainBase(parent, producent, name, serialNumber, false);
        }
        /// <summary>
        /// Finds a meter by producer, name and serial and, if found, opens frmDodajMiernik in edit
        /// mode. Unlike UpdateOsobaInMainBase, a dialog not closed with OK returns -1, the same
        /// value as no match. OK with a successful EdytujMiernik returns the parsed ID, and OK with
        /// a failed edit returns the found id.
        /// </summary>
        public long UpdateMeterInMainBase(Form parent, string producent, string name, string serialNumber, bool okEnable)
        {
            long id;
            string pin;
            DateTime dataWzorcowania;
            byte[] swiadectwo;
            if (GetMeter(producent, name, serialNumber, out id, out pin, out dataWzorcowania, out swiadectwo))
            {
                frmDodajMiernik miernik = new frmDodajMiernik();
                miernik.ID = id.ToString();
                miernik.producent = producent;
                miernik.nazwa = name;
                miernik.SN = serialNumber;
                miernik.PIN = pin;
                miernik.SetDataWzorcowania(dataWzorcowania);
                miernik.swiadectwo = swiadectwo;
                miernik.trybEdit = true;
                miernik.SetButton(Program.interfaceLang.ReadString("frmMierniki", "EdytujMiernik", "EdytujMiernik"), Resources.edit_32, Program.interfaceLang.ReadString("frmMierniki", "EdytujMiernikTytul", "EdytujMiernikTytul"));
                miernik.ribbonButton1.Enabled = okEnable;
                
                if (miernik.ShowDialog(parent) == DialogResult.OK)
                {
                    // The write goes through EdytujMiernik on Program.bazaDanych.Zasoby, with the
                    // date taken from GetDataWzorcowania.
                    if (Program.bazaDanych.Zasoby.EdytujMiernik(miernik.ID, miernik.producent, miernik.nazwa, miernik.SN, miernik.PIN, miernik.GetDataWzorcowania(), miernik.swiadectwo))
                    {
                        return long.Parse(miernik.ID);
                    }
                }
                else
                { 
                    id = -1; // Anuluj
                }
            }
            return id;
        }

        /// <summary>
        /// Localize index id of meter.
        /// </summary>
        /// <returns></returns>
        public long LocaliseMeterID(string producent, string name, string serialNumber)
        {
            // Returns the key of the first meter matching all three values exactly, or -1 when
            // there is no connection, no match or an error.
            if (_connection == null)
            {
                return -1;
            }
            try
            {
                DataTable dt = new DataTable();
                SQLiteCommand cmd = new SQLiteCommand("SELECT `MIEk_1_ID` FROM `MIERNIKI` WHERE ((`MIE_Nazwa` = @MIE_Nazwa) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))", _connection);
                // All three parameter sizes come from producent.Length, so a null producer throws
                // inside the try and the method returns -1.
                cmd.Parameters.Add("@MIE_Nazwa", DbType.String, producent.Length);
                cmd.Parameters["@MIE_Nazwa"].Value = name;

                cmd.Parameters.Add("@MIE_Producent", DbType.String, producent.Length);
                cmd.Parameters["@MIE_Producent"].Value = producent;

                cmd.Parameters.Add("@MIE_SN", DbType.String, producent.Length);
                cmd.Parameters["@MIE_SN"].Value = serialNumber;
                object result = cmd.ExecuteScalar();
                if (result is long)
                    return (long)result;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z Bazy Mierników.\nMESSAGE:" + ex.Message + "\nSOURCE:" +ex.Source);
                return -1;
            }
        }

        /// <summary>
        /// Odczytaj dane o mierniku.
        /// </summary>
        /// <param name="producent">Producent miernika. Pochodzi z bazy firmwo wiece nie nadpisywać.</param>
        /// <param name="name">Nazwa miernika. Pochodzi z bazy firmwa wiÄc nie nadpisywaÄ.</param>
        /// <param name="serialNumber">Numer seryjny miernika. Pochodzi z bazy firmwa wiÄc nie nadpisywaÄ.</param>
        /// <param name="id">ID miernika.</param>
        /// <param name="pin">Numer PIN miernika.</param>
        /// <param name="dataWzorcowania">Data kolejnego wzorcowania.</param>
        /// <param name="swiadectwo">Dane o wzorcowaniu format PDF.</param>
        /// <returns></returns>
        public bool GetMeter(string producent, string name, string serialNumber, out long id, out string pin, out DateTime dataWzorcowania, out byte[] swiadectwo)
        {
            // Performs the same exact three-value match as LocaliseMeterID but reads the whole
            // row. Because producent sizes all three parameters, it must not be null.
            id = -1;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;
            if (_connection == null)
            {
                return false;
            }
            bool ok = false;
            SQLiteDataReader reader = null;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM `MIERNIKI` WHERE ((`MIE_Nazwa` = @MIE_Nazwa) AND (`MIE_Producent` = @MIE_Producent) AND (`MIE_SN` = @MIE_SN))", _connection);

                cmd.Parameters.Add("@MIE_Nazwa", DbType.String, producent.Length);
                cmd.Parameters["@MIE_Nazwa"].Value = name;

                cmd.Parameters.Add("@MIE_Producent", DbType.String, producent.Length);
                cmd.Parameters["@MIE_Producent"].Value = producent;

                cmd.Parameters.Add("@MIE_SN", DbType.String, producent.Length);
                cmd.Parameters["@MIE_SN"].Value = serialNumber;

                reader = cmd.ExecuteReader();
                // Only the first matching row is read; ok becomes true only when such a row
                // exists.
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        id = (long)reader["MIEk_1_ID"];
                        if (reader["MIE_PIN"] is string)
                        {
                            pin = reader["MIE_PIN"].ToString();
                        }
                        else
                        {
                            pin = "";
                        }
                        // Unlike DajOsobe, the calibration date is returned with its time part
                        // intact.
                        if (reader["MIE_DateCalibration"] is DateTime)
                        {
                            dataWzorcowania = (DateTime)reader["MIE_DateCalibration"];
                        }
                        else
                        {
                            dataWzorcowania = DateTime.MinValue;
                        }
                        if (reader["MIE_CalibrationDocument"] is byte[])
                        {
                            swiadectwo = (byte[])reader["MIE_CalibrationDocument"];
                        }
                        else
                        {
                            swiadectwo = null;
                        }
                        ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
            if (reader != null)
            {
                if (!reader.IsClosed)
                {
                    reader.Close();
                }
                reader.Dispose();
                reader = null;
            }
            return ok;
        }

        /// <summary>
        /// Odczytaj dane o mierniku.
        /// </summary>
        /// <param name="id">ID miernika.</param>
        /// <param name="producent">Producent miernika. Pochodzi z bazy firmwo wiece nie nadpisywać.</param>
        /// <param name="name">Nazwa miernika. Pochodzi z bazy firmwa wiÄc nie nadpisywaÄ.</param>
        /// <param name="serialNumber">Numer seryjny miernika. Pochodzi z bazy firmwa wiÄc nie nadpisywaÄ.</param>
        /// <param name="pin">Numer PIN miernika.</param>
        /// <param name="dataWzorcowania">Data kolejnego wzorcowania.</param>
        /// <param name="swiadectwo">Dane o wzorcowaniu format PDF.</param>
        /// <returns></returns>
        public bool GetMeter(long id, out string producent, out string name, out string serialNumber, out string pin, out DateTime dataWzorcowania, out byte[] swiadectwo)
        {
            // Reads a meter by its key, bound as Int64. After a true result every out string is
            // non-null, because NULL or non-text columns become "".
            producent = null;
            name = null;
            serialNumber = null;
            pin = null;
            dataWzorcowania = DateTime.MinValue;
            swiadectwo = null;
            if (_connection == null)
            {
                return false;
            }
            bool ok = false;
            SQLiteDataReader reader = null;
            try
            {
                DataTable dt = new DataTable();
                SQLiteCommand cmd = new SQLiteCommand("SELECT * FROM `MIERNIKI` WHERE (`MIEk_1_ID` = @MIEk_1_ID)", _connection);
                cmd.Parameters.Add("@MIEk_1_ID", DbType.Int64);
                cmd.Parameters["@MIEk_1_ID"].Value = id;

                reader = cmd.ExecuteReader();
                if (reader != null)
                {
                    if (reader.Read())
                    {
                        id = (long)reader["MIEk_1_ID"];
                        if (reader["MIE_Producent"] is string)
                        {
                            producent = reader["MIE_Producent"].ToString();
                        }
                        else
                        {
                            producent = "";
                        }
                        if (reader["MIE_Nazwa"] is string)
                        {
                            name = reader["MIE_Nazwa"].ToString();
                        }
                        else
                        {
                            name = "";
                        }
                        if (reader["MIE_SN"] is string)
                        {
                            serialNumber = reader["MIE_SN"].ToString();
                        }
                        else
                        {
                            serialNumber = "";
                        }
                        if (reader["MIE_PIN"] is string)
                        {
                            pin = reader["MIE_PIN"].ToString();
                        }
                        else
                        {
                            pin = "";
                        }
                        if (reader["MIE_DateCalibration"] is DateTime)
                        {
                            dataWzorcowania = (DateTime)reader["MIE_DateCalibration"];
                        }
                        else
                        {
                            dataWzorcowania = DateTime.MinValue;
                        }
                        if (reader["MIE_CalibrationDocument"] is byte[])
                        {
                            swiadectwo = (byte[])reader["MIE_CalibrationDocument"];
                        }
                        else
                        {
                            swiadectwo = null;
                        }
                        ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem załadowaniem miernika z danych GetMeter(),\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
            if (reader != null)
            {
                if (!reader.IsClosed)
                {
                    reader.Close();
                }
                reader.Dispose();
                reader = null;
            }
            return ok;
        }

        /// <summary>
        /// Dodaj dane o mierniku.
        /// </summary>
        /// <returns></returns>
        public bool DodajMiernik(string producent, string nazwa, string sn, string pin, DateTime dataKolejengoWzorcowania, byte[] swiadectwoWzorcowania)
        {
            // Inserts a meter and reports only success. The text parameters have a fixed 255 size
            // hint, so null text arguments are not dereferenced.
            try
            {
                SQLiteCommand cmd = new SQLiteCommand("INSERT  INTO `MIERNIKI` (`MIE_Producent`,`MIE_Nazwa`,`MIE_SN`,`MIE_PIN`,`MIE_DateCalibration`,`MIE_CalibrationDocument`) VALUES (@MIE_Producent,@MIE_Nazwa,@MIE_SN,@MIE_PIN,@MIE_DateCalibration,@MIE_CalibrationDocument)", _connection);

                cmd.Parameters.Add("@MIE_Producent", DbType.String, 255);
                cmd.Parameters["@MIE_Producent"].Value = producent;

                cmd.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                cmd.Parameters["@MIE_Nazwa"].Value = nazwa;

                cmd.Parameters.Add("@MIE_SN", DbType.String, 255);
                cmd.Parameters["@MIE_SN"].Value = sn;

                cmd.Parameters.Add("@MIE_PIN", DbType.String, 255);
                cmd.Parameters["@MIE_PIN"].Value = pin;

                // DateTime.MinValue means no calibration date and becomes a NULL parameter; any
                // other date keeps only its date part.
                if (dataKolejengoWzorcowania == DateTime.MinValue)
                {
                    cmd.Parameters.Add("@MIE_DateCalibration", DbType.String);
                    cmd.Parameters["@MIE_DateCalibration"].Value = null;
                    cmd.Parameters["@MIE_DateCalibration"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    cmd.Parameters["@MIE_DateCalibration"].Value = dataKolejengoWzorcowania.Date;
                }

                // Any non-null certificate is stored, whatever its length, unlike the 256-byte
                // cutoff applied to person images.
                if (swiadectwoWzorcowania == null)
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = null;
                    cmd.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = swiadectwoWzorcowania;
                }
                
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem Miernika:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Edytuj dane o mierniku.
        /// </summary>
        /// <returns></returns>
        public bool EdytujMiernik(string id, string producent, string nazwa, string sn, string pin, DateTime dataKolejengoWzorcowania, byte[] swiadectwoWzorcowania)
        {
            try
            {
                // Overwrites every column of one meter, so a null certificate or a MinValue date
                // clears the stored one. The id text is matched through numeric affinity, and true
                // is returned even when no row matched.
                SQLiteCommand cmd = new SQLiteCommand("UPDATE `MIERNIKI` SET `MIE_Producent`=@MIE_Producent,`MIE_Nazwa`=@MIE_Nazwa,`MIE_SN`=@MIE_SN,`MIE_PIN`=@MIE_PIN,`MIE_DateCalibration`=@MIE_DateCalibration,`MIE_CalibrationDocument`=@MIE_CalibrationDocument WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);

                cmd.Parameters.Add("@MIE_Producent", DbType.String, 255);
                cmd.Parameters["@MIE_Producent"].Value = producent;
                
                cmd.Parameters.Add("@MIE_Nazwa", DbType.String, 255);
                cmd.Parameters["@MIE_Nazwa"].Value = nazwa;

                cmd.Parameters.Add("@MIE_SN", DbType.String, 255);
                cmd.Parameters["@MIE_SN"].Value = sn;
                
                cmd.Parameters.Add("@MIE_PIN", DbType.String, 255);
                cmd.Parameters["@MIE_PIN"].Value = pin;

                // Both branches declare the parameter as Date; only the value differs, NULL for
                // DateTime.MinValue and the date part otherwise.
                if (dataKolejengoWzorcowania == DateTime.MinValue)
                {
                    cmd.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    cmd.Parameters["@MIE_DateCalibration"].Value = null;
                    cmd.Parameters["@MIE_DateCalibration"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_DateCalibration", DbType.Date);
                    cmd.Parameters["@MIE_DateCalibration"].Value = dataKolejengoWzorcowania.Date;
                }

                if (swiadectwoWzorcowania == null)
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = null;
                    cmd.Parameters["@MIE_CalibrationDocument"].IsNullable = true;
                }
                else
                {
                    cmd.Parameters.Add("@MIE_CalibrationDocument", DbType.Binary, swiadectwoWzorcowania.Length);
                    cmd.Parameters["@MIE_CalibrationDocument"].Value = swiadectwoWzorcowania;
                }

                cmd.Parameters.Add("@MIEk_1_ID", DbType.String).Value = id;

                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycja miernika w bazie:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }



        /// <summary>
        /// Usuń dane o konkretnym mierniku.
        /// </summary>
        /// <returns></returns>
        public bool UsunMiernik(string id)
        {
            try
            {
                // Deletes one meter by key. True means the statement ran, not that a row was
                // removed.
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `MIERNIKI` WHERE `MIEk_1_ID`=@MIEk_1_ID", _connection);
                cmd.Parameters.Add("@MIEk_1_ID", DbType.String).Value = id;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem miernika z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Usuń wszystkie mierniki.
        /// </summary>
        /// <returns></returns>
        public bool UsunMierniki()
        {
            try
            {
                // Empties MIERNIKI; as with OSOBY, new keys start again from 1 afterwards.
                SQLiteCommand cmd = new SQLiteCommand("DELETE FROM `MIERNIKI`", _connection);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunięciem wszystkich mierników z bazy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }
    }
}
