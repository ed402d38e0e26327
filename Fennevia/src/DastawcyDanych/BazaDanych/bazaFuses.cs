/*
 * Keeps a SQLite file of fuses, their characteristics and per-current coefficient rows, and lets
 * the rest of the program read and edit it. On construction the working file in the data directory
 * is opened; if it is missing, the copy in the Data folder beside the executable is copied in, or
 * a new file with an empty schema is created. The Config 'Version' values of both files are then
 * compared, and the working file can be replaced by that copy. Readers build parameterised or
 * numeric SQL and return DataTables or sentinel values. Writers share one connection, and the two
 * AddCharacteristic overloads also share a transaction flag. A fuse-selection window is created on
 * first use and reused until Dispose.
 */
#region Using directives
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using Fennevia.DastawcyDanych.BazaDanych.Fuses;
using ComponentFactory.Krypton.Toolkit;
#endregion

namespace Fennevia.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// One instance owns the open database connection and the fuse window, so it has to be disposed
    /// to close the file and release the form.
    /// </summary>
    public class bazaFuses : IDisposable
    {
        /// <summary>
        /// Created on the first call to Fuse_SelectFuse or Fuse_ShowFuseList and reused by later
        /// calls; DisposeFuseForm releases it and resets it to null.
        /// </summary>
        Fennevia.DastawcyDanych.BazaDanych.Fuses.frmFuses oknoBezpiecznikow;

        /// <summary>
        /// Full path of the working database: the data directory passed to the constructor plus
        /// nazwaPliku.
        /// </summary>
        private string _PlikBazyFuses;
        /// <summary>
        /// The table-name constants are concatenated into the SQL text. Some statements
        /// (checkFuseExist, checkCharacteristicExist, GetChar, the triggers, Config queries) spell
        /// `Fuses`, `Characteristic`, `Merge` and `Value` literally, so renaming a constant alone
        /// does not rename a table everywhere.
        /// </summary>
        private const string tableCharacteristic = "Characteristic";
        private const string tableFuse = "Fuses";
        private const string tableValue = "Value";
        private const string tableMerge = "Merge";

        /// <summary>
        /// The single connection used by every query and update. OpenDatabase opens it, UpateIfNeed
        /// and RestoreToFabrical close and reopen it, and Dispose closes it and sets it to null.
        /// </summary>
        private SQLiteConnection _connection;
        private const string nazwaPliku = "Fuses.db5";
        /// <summary>
        /// Path of the database shipped under the Data folder beside the executable; it is the
        /// source for the first copy, for version upgrades and for RestoreToFabrical.
        /// </summary>
        private string plikWorcowy;

        //Wspolczynniki Ta =100,200
        private static string[] columnTa = new string[] { "CHA_100", "CHA_200", "CHA_400", "CHA_500", "CHA_1000", "CHA_5000" };

        /// <summary>
        /// The window is created lazily and kept. The old fuse, animation delegate, cell rectangle
        /// and the two type flags are passed straight to ShowGetFuse, and its result is returned
        /// unchanged.
        /// </summary>
        public Fuse Fuse_SelectFuse(Fuse oldFuse, frmFuses.DelegatAnimacji _funkcjaAnimacji, Rectangle cellRectangle, bool acceptRCD, bool acceptPrzetezeniowe)
        {
            if (oknoBezpiecznikow == null)
            {
                oknoBezpiecznikow = new frmFuses();
            }

            return oknoBezpiecznikow.ShowGetFuse(oldFuse, _funkcjaAnimacji, cellRectangle, acceptRCD, acceptPrzetezeniowe);
        }

        /// <summary>
        /// Uses the same lazily created window as Fuse_SelectFuse, so both calls work on one form
        /// instance.
        /// </summary>
        public void Fuse_ShowFuseList()
        {
            if (oknoBezpiecznikow == null)
            {
                oknoBezpiecznikow = new frmFuses();
            }

            oknoBezpiecznikow.ShowFuseList();
        }

        /// <summary>
        /// Setting the field to null after disposing makes the next Fuse_SelectFuse or
        /// Fuse_ShowFuseList build a new form instead of touching a disposed one.
        /// </summary>
        private void DisposeFuseForm()
        {
            if (oknoBezpiecznikow != null)
            {
                oknoBezpiecznikow.Dispose(); oknoBezpiecznikow = null;
            }
        }

        //#----------BAZA_BEZPIECZNIKOW------------#
        public string PlikBazyFuses
        {
            get { return _PlikBazyFuses; }
        }

        /// <summary>
        /// Version read from the working file's Config table by CheckVersion; -1 means no numeric
        /// value was found.
        /// </summary>
        private long thisFileVersion = -1;
        /// <summary>
        /// Version read from the copy beside the executable; it stays -1 when that file is missing
        /// and is reset to -1 when reading it fails. UpateIfNeed treats -1 as "do not upgrade", and
        /// SetVersion writes this value into Config.
        /// </summary>
        private long programFilesFileVersion = -1;

        /// <summary>
        /// The database is opened inside the constructor. An exception thrown outside the try
        /// blocks of CheckVersion and UpateIfNeed (for example a missing Config table in the
        /// working file) reaches the caller of the constructor.
        /// </summary>
        public bazaFuses(string katalogDanych)
        {
            // Strings are joined without adding separators, so Program.katalogEXE and
            // katalogDanych have to end with a path separator for the paths to be valid.
            plikWorcowy = Program.katalogEXE + @"Data\" + nazwaPliku;
            _PlikBazyFuses = katalogDanych + nazwaPliku;
            OpenDatabase();
        }

        /// <summary>
        /// There are three start states. If the working file exists, it is opened. If it is missing
        /// and the shipped copy exists, the copy is made, its attributes are set, and it is opened.
        /// If both are missing, opening creates an empty file, and the schema is built. In every
        /// case CheckVersion then fills both version fields before UpateIfNeed compares them.
        /// </summary>
        private void OpenDatabase()
        {
            bool create = false;

            if (!File.Exists(_PlikBazyFuses))
            {
                if (File.Exists(plikWorcowy))
                {
                    // Overwrite is true, but this branch runs only when the working file does not
                    // exist, so no user data is replaced here.
                    File.Copy(plikWorcowy, _PlikBazyFuses, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                }
                else
                {
                    create = true;
                }
            }

            // Opening a path that does not exist makes SQLite create an empty database file, which
            // the create branch relies on.
            if (File.Exists(_PlikBazyFuses) || create)
            {
                _connection = new SQLiteConnection("Data Source=" + _PlikBazyFuses + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;" +
 "PRAGMA encoding = \"UTF-8\";" +
            "PRAGMA locking_mode = EXCLUSIVE;");
                _connection.Open();
            }

            // The connection that just created the file is closed so its attributes can be set,
            // and the pauses with DoEvents keep the UI thread processing messages meanwhile. It is
            // then reopened for CreateStructure. The Version stored here is
            // programFilesFileVersion, which is still -1 because CheckVersion has not run yet.
            // Both versions then read -1, so UpateIfNeed returns at its first test.
            if (create)
            {
                _connection.Close();
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikBazyFuses);
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                CreateStructure();
            }

            // Order matters: UpateIfNeed only compares the two fields that CheckVersion fills.
            CheckVersion();
            UpateIfNeed();
        }

        /// <summary>
        /// Reads the 'Version' key from the working file and then, on a second short-lived
        /// connection, from the shipped copy. Only the second read is inside try; errors there are
        /// logged and leave programFilesFileVersion at -1.
        /// </summary>
        private void CheckVersion()
        {
            Object result = new SQLiteCommand(@"SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';")
                                            { Connection = _connection }.ExecuteScalar();

            // CON_Value is declared TEXT, so a number inserted by SetVersion is stored as text and
            // comes back as a string. The TryParse branch handles "1" → 1, and the Int64 branch
            // covers values that keep an integer type. A missing row or a non-numeric value leaves
            // the field as it was, which is -1 on the first call.
            if (result is Int64)
            {
                thisFileVersion = (Int64)result;
            }
            else
            {
                Int64 intresult;
                if (result != null && Int64.TryParse(result.ToString(), out intresult))
                {
                    thisFileVersion = intresult;
                }
            }

            SQLiteConnection wConn = null;

            try
            {
                // A missing shipped file is not an error: programFilesFileVersion simply keeps its
                // current value, -1 at start, which blocks any upgrade.
                if (File.Exists(plikWorcowy))
                {
                    // The shipped file gets its own connection so the working file's connection is
                    // not disturbed; it is closed and disposed on both the success and the error
                    // path.
                    wConn = new SQLiteConnection();
                    wConn.ConnectionString = "Data Source=" + plikWorcowy + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;" +
 "PRAGMA encoding = \"UTF-8\";" +
            "PRAGMA locking_mode = EXCLUSIVE;";
                    wConn.Open();

                    result = new SQLiteCommand(@"SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';")
                                            { Connection = wConn }.ExecuteScalar();

                    if (result is Int64)
                    {
                        programFilesFileVersion = (Int64)result;
                    }
                    else
                    {
                        Int64 intresult;
                        if (result != null && Int64.TryParse(result.ToString(), out intresult))
                        {
                            programFilesFileVersion = intresult;
                        }
                    }

                    wConn.Close();
                    wConn.Dispose(); wConn = null;

                    GC.Collect();
                }
            }
            catch (System.Exception e)
            {
                // Any failure while reading the shipped file disables the upgrade by forcing
                // programFilesFileVersion to -1.
                Logger.WriteError("bazaFuses.CheckVersion:" + e.Message);
                programFilesFileVersion = -1;

                if (wConn != null)
                {
                    if (wConn.State == ConnectionState.Open)
                    {
                        wConn.Close();
                    }

                    wConn.Dispose(); wConn = null;
                }

                GC.Collect();
            }
        }

        /// <summary>
        /// Always inserts a new 'Version' row and never updates one. ClearDataBase empties Config
        /// first, so it ends with a single row, while CheckVersion reads only the first row the
        /// query returns. The value is a long turned into text, so no quoting is needed.
        /// </summary>
        private void SetVersion()
        {
            new SQLiteCommand(@"INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version'," + programFilesFileVersion.ToString() + @");")
                                { Connection = _connection }.ExecuteNonQuery();

        }

        /// <summary>
        /// Worked cases: equal versions (for example 1 and 1) do nothing; a shipped version of -1
        /// does nothing; a working file at -1 or 0 with a shipped version of 1 is overwritten by
        /// the shipped file, losing its rows; a shipped version of 2 or more never triggers a copy
        /// here.
        /// </summary>
        private void UpateIfNeed()
        {
            if (thisFileVersion == programFilesFileVersion)
            {
                return;
            }

            if (programFilesFileVersion == -1)
            {
                return;
            }

            if (programFilesFileVersion <= 1)
            {
                try
                {
                    // The connection is closed and GC.Collect runs before File.Copy overwrites the
                    // file this connection had open.
                    _connection.Close();
                    GC.Collect();

                    File.Copy(plikWorcowy, _PlikBazyFuses, true);
                    _connection.Open();
                    // Set to 1 whatever Version row the copied file holds, so a shipped version of
                    // 0 also ends up recorded in memory as 1.
                    thisFileVersion = 1;
                }
                catch (System.Exception e)
                {
                    // If Close or File.Copy throws, the error is logged and shown, and
                    // _connection.Open is skipped, so the connection stays closed for later calls.
                    Logger.WriteError("bazaFuses.UpateIfNeed:" + e.Message);
                    KryptonMessageBox.Show("bazaFuses.UpateIfNeed:" + e.Message);
                }
            }
        }

        /// <summary>
        /// Builds the schema: Config as key/value text, Fuses and Characteristic each with a name
        /// and an integer type, Merge as the many-to-many link between them, and Value with one row
        /// per rated current (CHA_In) and six coefficient columns. IF NOT EXISTS lets it run
        /// against a file that already has some of these objects.
        /// </summary>
        private void CreateStructure()
        {
            string komenda = @"CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            SQLiteCommand command = new SQLiteCommand(_connection);
            command.CommandText = komenda;
            command.ExecuteNonQuery();

            komenda = @"CREATE TABLE IF NOT EXISTS `" + tableFuse + @"` (FUSk_1_ID INTEGER PRIMARY KEY,FUS_Name TEXT,FUS_Typ INTEGER);";
            SQLiteCommand command1 = new SQLiteCommand(_connection);
            command1.CommandText = komenda;
            command1.ExecuteNonQuery();

            komenda = @"CREATE TABLE IF NOT EXISTS `" + tableCharacteristic + @"` (CHAk_1_ID INTEGER PRIMARY KEY,CHA_Name TEXT,CHA_Typ INTEGER);";
            SQLiteCommand command2 = new SQLiteCommand(_connection);
            command2.CommandText = komenda;
            command2.ExecuteNonQuery();

            komenda = @"CREATE TABLE IF NOT EXISTS `" + tableMerge + @"` (MERk_1_ID INTEGER PRIMARY KEY,FUS_ID INTEGER,CHA_ID INTEGER);";
            SQLiteCommand command3 = new SQLiteCommand(_connection);
            command3.CommandText = komenda;
            command3.ExecuteNonQuery();

            // The six coefficient columns must stay in the same order as columnTa and as the
            // parameter lists in AddCharacteristicValue and SetCharacteristicValue, where value[0]
            // goes to CHA_100 and value[5] to CHA_5000.
            komenda = @"CREATE TABLE IF NOT EXISTS `" + tableValue;
            komenda += @"` (VALk_1_ID INTEGER PRIMARY KEY,CHA_ID INTEGER,CHA_In REAL,CHA_100 REAL,CHA_200 REAL,CHA_400 REAL,CHA_500 REAL,CHA_1000 REAL,CHA_5000 REAL);";
            SQLiteCommand command4 = new SQLiteCommand(_connection);
            command4.CommandText = komenda;
            command4.ExecuteNonQuery();

            // Deleting a fuse removes its Merge links through this trigger, so DeleteFuse does not
            // need to clean Merge itself; the characteristics stay.
            komenda = @"CREATE TRIGGER IF NOT EXISTS `Delete_Fuse` BEFORE DELETE ON `Fuses` FOR EACH ROW BEGIN DELETE FROM `Merge` WHERE FUS_ID = OLD.FUSk_1_ID; END;";
            SQLiteCommand command5 = new SQLiteCommand(_connection);
            command5.CommandText = komenda;
            command5.ExecuteNonQuery();

            // Deleting a characteristic also removes its links and all its Value rows.
            // DeleteCharacteristic and the Override mode of AddCharacteristic depend on this
            // cascade.
            komenda = @"CREATE TRIGGER IF NOT EXISTS `Delete_Char` BEFORE DELETE ON `Characteristic` FOR EACH ROW BEGIN DELETE FROM `Merge` WHERE CHA_ID = OLD.CHAk_1_ID; DELETE FROM `Value` WHERE CHA_ID = OLD.CHAk_1_ID; END;";
            SQLiteCommand command6 = new SQLiteCommand(_connection) { CommandText = komenda };
            command6.ExecuteNonQuery();
            command6.Dispose();

            SetVersion();
        }

        /// <summary>
        /// Tracks a transaction opened with plain SQL on _connection. Begin does nothing while the
        /// flag is set, and Commit and Rollback do nothing while it is clear, so extra calls do not
        /// fail. Every statement run on _connection while it is set, including those in the helper
        /// methods called from AddCharacteristic, belongs to that transaction.
        /// </summary>
        private bool transactionIsOn = false;
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand commander = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                commander.ExecuteNonQuery();
                commander.Dispose();
                transactionIsOn = true;
            }
        }

        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand commander = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                commander.ExecuteNonQuery();
                commander.Dispose();
                transactionIsOn = false;
            }
        }

        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand commander = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                commander.ExecuteNonQuery();
                commander.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// VACUUM rewrites the whole file to reclaim space. SQLite rejects it inside an open
        /// transaction; that error, like any other here, is only logged.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                SQLiteCommand vacum = new SQLiteCommand();
                vacum.CommandText = ("VACUUM;");
                vacum.Connection = this._connection;
                vacum.ExecuteNonQuery();
                vacum.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }

        /// <summary>
        /// The form is released first. An open connection is vacuumed before it is closed, so
        /// disposing can take time on a large file. A second call finds both fields null and does
        /// nothing.
        /// </summary>
        public void Dispose()
        {
            DisposeFuseForm();

            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    _connection.Close();
                }

                _connection.Dispose(); _connection = null;
            }
        }

        /// <summary>
        /// Every table is emptied, with each DELETE committed on its own. Deleting Fuses first
        /// fires the trigger that clears their Merge rows; the explicit Merge and Value deletes
        /// then remove anything left. Config is emptied too, so SetVersion leaves a single Version
        /// row carrying programFilesFileVersion.
        /// </summary>
        public void ClearDataBase()
        {
            SQLiteCommand command = new SQLiteCommand() { Connection = _connection, CommandText = @"DELETE FROM `" + tableFuse + @"`" };
            command.ExecuteNonQuery();

            command.CommandText = @"DELETE FROM `" + tableMerge + @"`";
            command.ExecuteNonQuery();

            command.CommandText = @"DELETE FROM `" + tableCharacteristic + @"`";
            command.ExecuteNonQuery();

            command.CommandText = @"DELETE FROM `" + tableValue + @"`";
            command.ExecuteNonQuery();

            command.CommandText = @"DELETE FROM `Config`";
            command.ExecuteNonQuery();

            SetVersion();

            Defragmentacja();
            GC.Collect();
            Application.DoEvents();
        }

        /// <summary>
        /// The connection is closed and the working file deleted, so OpenDatabase takes the copy
        /// path, or builds the schema if the shipped file is missing. SetVersion then inserts one
        /// more Version row: after copying a shipped file at version 1, Config holds two rows, both
        /// 1. If File.Delete throws, the exception reaches the caller with the connection closed.
        /// </summary>
        public void RestoreToFabrical()
        {
            _connection.Close();
            GC.Collect();
            Application.DoEvents();

            File.Delete(_PlikBazyFuses);
            OpenDatabase();

            SetVersion();
        }

        #region Filler

        /// <summary>
        /// Only RCD and Przetezeniowy are looked up, in the "EnumFuseTyp" section with the enum
        /// name as key; every other FuseType value gives an empty string.
        /// </summary>
        public String FuseTypToString(FuseType typ)
        {
            if (typ == FuseType.RCD || typ == FuseType.Przetezeniowy)
            {
                return Program.Lang.ReadString("EnumFuseTyp", typ.ToString(), typ.ToString() + "!");
            }

            return "";
        }

        /// <summary>
        /// Returns all columns of the fuses of one type, sorted by name. A non-empty filter is
        /// matched as a prefix: "B1" becomes LIKE 'B1%', and % or _ typed into the filter act as
        /// wildcards. On error the failure is logged and the table is returned as it is, empty or
        /// partly filled.
        /// </summary>
        public DataTable GetFuses(FuseType typ, string filtr)
        {
            DataTable tabela = new DataTable();
            SQLiteDataAdapter adapter = null;
            SQLiteCommand commander = null;

            try
            {
                commander = new SQLiteCommand();
                commander.Connection = _connection;
                commander.CommandText = @"SELECT * FROM `" + tableFuse + @"` WHERE `FUS_Typ`=@FUS_Typ";
                commander.Parameters.Add("@FUS_Typ", DbType.Int64);
                commander.Parameters["@FUS_Typ"].Value = (Int64)typ;

                if (!String.IsNullOrEmpty(filtr))
                {
                    commander.CommandText += " AND `FUS_Name` LIKE @FUS_Name";
                    commander.Parameters.Add("@FUS_Name", DbType.String);
                    commander.Parameters["@FUS_Name"].Value = filtr + "%";
                }

                commander.CommandText += " ORDER BY `FUS_Name`;";

                adapter = new SQLiteDataAdapter(commander);
                adapter.Fill(tabela);
            }
            catch (System.Exception e)
            {
                Logger.WriteError("bazaFuses.GetFuses:" + e.Message);
            }

            // The adapter and command are disposed after the catch block, so this cleanup runs on
            // both the success and the error path.
            if (adapter != null)
            {
                adapter.Dispose(); adapter = null;
            }

            if (commander != null)
            {
                commander.Dispose(); commander = null;
            }

            return tabela;
        }

        /// <summary>
        /// Exact name match within one fuse type; null or empty names return false without a query.
        /// An error is logged and also gives false, so false does not prove the name is free.
        /// </summary>
        public bool checkFuseExist(string name, FuseType typ)
        {
            bool outt = false;
            SQLiteCommand commander = null;

            if (String.IsNullOrEmpty(name))
            {
                return false;
            }

            try
            {
                commander = new SQLiteCommand();
                commander.Connection = _connection;
                // The type goes into the SQL as its integer value, while the name is bound as a
                // parameter sized to its length.
                commander.CommandText = @"SELECT Count(*) FROM `Fuses` WHERE (`FUS_Typ`=" + ((Int64)typ).ToString() + " AND `FUS_Name`=@FUS_Name);";
                commander.Parameters.Add("@FUS_Name", DbType.String, name.Length);
                commander.Parameters["@FUS_Name"].Value = name;
                object result = commander.ExecuteScalar();
                if (result is Int64)
                {
                    if ((Int64)result > 0)
                    {
                        outt = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.WriteError("bazaFuses.checkFuseExist:" + e.Message);
            }

            if (commander != null)
            {
                commander.Dispose(); commander = null;
            }

            return outt;
        }

        /// <summary>
        /// Lists the characteristics linked to one fuse through Merge, sorted by name. With LEFT
        /// JOIN, a Merge row whose CHA_ID no longer exists yields a row of nulls when there is no
        /// filter; a filter drops such rows because CHA_Name is null.
        /// </summary>
        public DataTable GetChar(Int64 fusID, string filtr)
        {
            DataTable tabela = new DataTable();
            SQLiteDataAdapter adapter = null;
            SQLiteCommand commander = null;

            try
            {
                commander = new SQLiteCommand();
                commander.Connection = _connection;
                commander.CommandText = @"SELECT `Characteristic`.* FROM `Merge` LEFT JOIN  `Characteristic` ON `Characteristic`.`CHAk_1_ID`=`Merge`.`CHA_ID` WHERE `FUS_ID` = " + fusID.ToString();
                if (!String.IsNullOrEmpty(filtr))
                {
                    commander.CommandText += @" AND (`Characteristic`.`CHA_Name` LIKE @CHA_Name)";
                    commander.Parameters.Add("@CHA_Name", DbType.String);
                    commander.Parameters["@CHA_Name"].Value = filtr + "%";
                }

                commander.CommandText += " ORDER BY `Characteristic`.`CHA_Name`;";
                adapter = new SQLiteDataAdapter(commander);
                adapter.Fill(tabela);
            }
            catch (System.Exception e)
            {
                Logger.WriteError("bazaFuses.GetChar:" + e.Message);
            }

            if (adapter != null)
            {
                adapter.Dispose(); adapter = null;
            }

            if (commander != null)
            {
                commander.Dispose(); commander = null;
            }

            return tabela;
        }

        /// <summary>
        /// Maps one fuse type to the flag overload. Types other than Przetezeniowy and RCD return
        /// null, not an empty table, so callers have to test for null.
        /// </summary>
        public DataTable getCharacteristicList(FuseType typ)
        {
            if (typ == FuseType.Przetezeniowy)
            {
                return getCharacteristicList(true, false);
            }
            else if (typ == FuseType.RCD)
            {
                return getCharacteristicList(false, true);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns only id, name and type of characteristics whose type is in the requested set.
        /// Both flags false is treated as both true. For example, both flags give "IN (x,y)" with
        /// the integer values of Przetezeniowy and then RCD.
        /// </summary>
        public DataTable getCharacteristicList(bool przetezenowe, bool rcd)
        {
            DataTable tabela = new DataTable();
            SQLiteDataAdapter adapter = null;
            SQLiteCommand commander = null;

            try
            {
                if (!przetezenowe && !rcd)
                {
                    przetezenowe = true;
                    rcd = true;
                }

                string in1 = "";
                if (przetezenowe)
                {
                    in1 = ((Int64)FuseType.Przetezeniowy).ToString();
                }

                if (rcd)
                {
                    if (in1.Length > 0)
                    {
                        in1 += "," + ((Int64)FuseType.RCD).ToString();
                    }
                    else
                    {
                        in1 = ((Int64)FuseType.RCD).ToString();
                    }
                }

                commander = new SQLiteCommand();
                commander.Connection = _connection;
                commander.CommandText = @"SELECT `CHAk_1_ID`,`CHA_Name`,`CHA_Typ` FROM `Characteristic` WHERE (`CHA_Typ` IN (" + in1 + @"))";
                commander.CommandText += " ORDER BY `CHA_Name`;";
                adapter = new SQLiteDataAdapter(commander);
                adapter.Fill(tabela);
            }
            catch (System.Exception e)
            {
                Logger.WriteError("bazaFuses.GetChar:" + e.Message);
            }

            if (adapter != null)
            {
                adapter.Dispose(); adapter = null;
            }

            if (commander != null)
            {
                commander.Dispose(); commander = null;
            }

            return tabela;
        }

        /// <summary>
        /// Same rule as checkFuseExist, but for characteristics. Unlike GetCharID, it filters by
        /// type, so a name used under another type returns false here, yet AddCharacteristic with
        /// out newID still rejects that name.
        /// </summary>
        public bool checkCharacteristicExist(string name, FuseType typ)
        {
            bool outt = false;
            SQLiteCommand commander = null;

            if (String.IsNullOrEmpty(name))
            {
                return false;
            }

            try
            {
                commander = new SQLiteCommand();
                commander.Connection = _connection;
                commander.CommandText = @"SELECT Count(*) FROM `Characteristic` WHERE (`CHA_Typ`=" + ((Int64)typ).ToString() + " AND `CHA_Name`=@CHA_Name);";
                commander.Parameters.Add("@CHA_Name", DbType.String, name.Length);
                commander.Parameters["@CHA_Name"].Value = name;
                object result = commander.ExecuteScalar();
                if (result is Int64)
                {
                    if ((Int64)result > 0)
                    {
                        outt = true;
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.WriteError("bazaFuses.GetChar:" + e.Message);
            }

            if (commander != null)
            {
                commander.Dispose(); commander = null;
            }

            return outt;
        }

        /// <summary>
        /// decimal.MinValue means no current filter. The filter value goes into the SQL through
        /// decimal.ToString with the invariant culture, so it always uses a decimal point; an
        /// error is only logged and an empty table is returned.
        /// </summary>
        public DataTable GetIn(Int64 charID, decimal filtr)
        {
            DataTable tabela = new DataTable();
            SQLiteDataAdapter adapter = null;
            SQLiteCommand commander = null;

            try
            {
                commander = new SQLiteCommand();
                commander.Connection = _connection;
                commander.CommandText = @"SELECT * FROM `Value` WHERE `CHA_ID` = " + charID.ToString();

                if (filtr != decimal.MinValue)
                {
                    // The test is numeric equality against a REAL column, so a filter of 16
                    // matches a row stored as 16.0, while 16.5 matches only 16.5.
                    commander.CommandText += " AND (`Value`.`CHA_In` = " + filtr.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
                }

                commander.CommandText += " ORDER BY `Value`.`CHA_In`;";
                adapter = new SQLiteDataAdapter(commander);
                adapter.Fill(tabela);
            }
            catch (System.Exception e)
            {
                Logger.WriteError("bazaFuses.GetIn:" + e.Message);
            }

            if (adapter != null)
            {
                adapter.Dispose(); adapter = null;
            }

            if (commander != null)
            {
                commander.Dispose(); commander = null;
            }

            return tabela;
        }

        /// <summary>
        /// Looks a characteristic up by exact name across all types and returns its id, or
        /// Int64.MinValue when none exists. If several rows share the name, the first one returned
        /// is used. There is no try block, so database errors reach the caller.
        /// </summary>
        public Int64 GetCharID(string name)
        {
            SQLiteCommand commander = new SQLiteCommand()
            {
                CommandText = @"SELECT `CHAk_1_ID` FROM `Characteristic` WHERE `CHA_Name`=@CHA_Name",
                Parameters = { {"@CHA_Name", DbType.String } }
            };

            commander.Parameters["@CHA_Name"].Value = name;
            commander.Connection = _connection;
            object result = commander.ExecuteScalar();
            commander.Dispose();

            if (result is Int64)
            {
                return (Int64)result;
            }

            return Int64.MinValue;
        }

        /// <summary>
        /// Returns one coefficient for a characteristic and rated current. ta is the column suffix:
        /// "200" reads CHA_200. Decimal.Zero means the characteristic name or the suffix is
        /// unknown, Decimal.MinValue means no matching Value row or an unparsable value, and
        /// anything else is the stored number.
        /// </summary>
        public decimal GetIa(string fuseChar, decimal In, string ta)
        {
            Int64 charID = GetCharID(fuseChar);

            if (charID == Int64.MinValue)
            {
                return decimal.Zero;
            }

            // The suffix is concatenated into the SQL as a column name, so only the six names in
            // columnTa are accepted; "300", for example, returns zero before any query runs.
            if (Array.IndexOf(columnTa, "CHA_" + ta) == -1)
            {
                return decimal.Zero;
            }

            SQLiteCommand commander = new SQLiteCommand() { CommandText = @"SELECT `CHA_" + ta + @"` FROM `Value` WHERE (`CHA_ID`=" + charID.ToString() + @" AND `CHA_In`=@CHA_In)" };
            commander.Parameters.Add("@CHA_In", DbType.Decimal);
            commander.Parameters["@CHA_In"].Value = In;
            commander.Connection = _connection;
            object result = commander.ExecuteScalar();
            commander.Dispose();
            decimal outt;

            // The stored value is converted to text and parsed back with the current culture; both
            // steps use the same culture, so a decimal separator written by one is read by the
            // other.
            if (result != null && decimal.TryParse(result.ToString(), out outt))
            {
                return outt;
            }

            return decimal.MinValue;
        }
        #endregion

        #region Setter

        /// <summary>
        /// Inserts the fuse, reads its id with last_insert_rowid on the same connection, then links
        /// each named characteristic. Names that GetCharID cannot resolve are skipped, and a name
        /// listed twice produces two Merge rows. Nothing here runs in a transaction, and the fuse
        /// name is not checked for duplicates.
        /// </summary>
        public void AddFuse(string name, FuseType typ, List<string> listaCharakterystyk)
        {
            SQLiteCommand commander = new SQLiteCommand(@"INSERT INTO `" + tableFuse + @"` (`FUS_Name`,`FUS_Typ`) VALUES (@FUS_Name,@FUS_Typ)", _connection);
            commander.Parameters.Add("@FUS_Name", DbType.String);
            commander.Parameters["@FUS_Name"].Value = name;
            commander.Parameters.Add("@FUS_Typ", DbType.Int64);
            commander.Parameters["@FUS_Typ"].Value = (Int64)typ;

            Int64 newFuseID = Int64.MinValue;
            // Links are written only when the INSERT reports exactly one affected row and the id
            // comes back as Int64; otherwise the fuse may exist without any links.
            if (commander.ExecuteNonQuery() == 1)
            {
                commander.CommandText = @"SELECT last_insert_rowid();";
                object result = commander.ExecuteScalar();
                if (result is Int64)
                {
                    newFuseID = (Int64)result;
                }
            }

            if (newFuseID != Int64.MinValue)
            {
                for (int i = 0; i < listaCharakterystyk.Count; i++)
                {
                    Int64 charID = GetCharID(listaCharakterystyk[i]);

                    if (charID != Int64.MinValue)
                    {
                        commander.CommandText = @"INSERT INTO `" + tableMerge + @"` (`FUS_ID`,`CHA_ID`) VALUES (" + newFuseID.ToString() + "," + charID.ToString() + ")";
                        commander.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the name-based overload, but the ids are trusted as given: negative values
        /// such as the Int64.MinValue sentinel are skipped, and ids are not checked against the
        /// Characteristic table.
        /// </summary>
        public void AddFuse(string name, FuseType typ, List<long> listaIDCharakterystyk)
        {
            SQLiteCommand commander = new SQLiteCommand(@"INSERT INTO `" + tableFuse + @"` (`FUS_Name`,`FUS_Typ`) VALUES (@FUS_Name,@FUS_Typ)", _connection);
            commander.Parameters.Add("@FUS_Name", DbType.String);
            commander.Parameters["@FUS_Name"].Value = name;
            commander.Parameters.Add("@FUS_Typ", DbType.Int64);
            commander.Parameters["@FUS_Typ"].Value = (Int64)typ;

            Int64 newFuseID = Int64.MinValue;
            if (commander.ExecuteNonQuery() == 1)
            {
                commander.CommandText = @"SELECT last_insert_rowid();";
                object result = commander.ExecuteScalar();
                if (result is Int64)
                {
                    newFuseID = (Int64)result;
                }
            }

            if (newFuseID != Int64.MinValue)
            {
                for (int i = 0; i < listaIDCharakterystyk.Count; i++)
                {
                    Int64 charID = listaIDCharakterystyk[i];

                    if (charID >= 0)
                    {
                        commander.CommandText = @"INSERT INTO `" + tableMerge + @"` (`FUS_ID`,`CHA_ID`) VALUES (" + newFuseID.ToString() + "," + charID.ToString() + ")";
                        commander.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the fuse's whole link set: all its Merge rows are deleted, then one row is
        /// inserted for each non-negative id. An empty list leaves the fuse unlinked. The steps run
        /// without a transaction, so an error part-way leaves only some links.
        /// </summary>
        public void UpdateFuseCharacteristic(Int64 fuseID, List<long> listaIDCharakterystyk)
        {
            SQLiteCommand commander = new SQLiteCommand();
            commander.Connection = _connection;
            commander.CommandText = @"DELETE FROM `" + tableMerge + @"` WHERE `FUS_ID`=" + fuseID.ToString();
            commander.ExecuteNonQuery();

            for (int i = 0; i < listaIDCharakterystyk.Count; i++)
            {
                Int64 charID = listaIDCharakterystyk[i];

                if (charID >= 0)
                {
                    commander.CommandText = @"INSERT INTO `" + tableMerge + @"` (`FUS_ID`,`CHA_ID`) VALUES (" + fuseID.ToString() + "," + charID.ToString() + ")";
                    commander.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds a characteristic with no values inside a transaction and returns its new id. It
        /// returns false, with newID left at Int64.MinValue, when the name already exists under any
        /// type or no id comes back.
        /// </summary>
        public bool AddCharacteristic(string name, FuseType typ, out long newID)
        {
            BeginTransaction();
            Int64 wCharakterystykaID = GetCharID(name);
            newID = Int64.MinValue;

            if (wCharakterystykaID != Int64.MinValue)
            {
                RollBackTransaction();
                return false;
            }

            // The INSERT and the SELECT run in one command text, and ExecuteScalar returns the id
            // from the trailing SELECT.
            SQLiteCommand commander = new SQLiteCommand(@"INSERT INTO `" + tableCharacteristic + @"` (`CHA_Name`,`CHA_Typ`) VALUES (@CHA_Name,@CHA_Typ); SELECT last_insert_rowid();", _connection)
                                                        { Parameters = { { "@CHA_Name", DbType.String } } };
            commander.Parameters["@CHA_Name"].Value = name;
            commander.Parameters.Add("@CHA_Typ", DbType.Int64);
            commander.Parameters["@CHA_Typ"].Value = (Int64)typ;
            commander.Connection = _connection;

            object result = commander.ExecuteScalar();

            if (result is Int64)
            {
                newID = (Int64)result;
                CommitTransaction();
                return true;
            }
            else
            {
                RollBackTransaction();
            }

            return false;
        }

        /// <summary>
        /// Writes a characteristic and its coefficient table in one transaction. Add is handled as
        /// Update. With Override, an existing characteristic is deleted, and the trigger also
        /// removes its fuse links and values, then it is inserted again under a new id. With
        /// Update, the existing id is reused and each table row replaces only the Value row with
        /// the same In. Any exception rolls everything back and is swallowed, so the caller gets no
        /// result either way.
        /// </summary>
        public void AddCharacteristic(string name, FuseType typ, DataTable tabelaWspulczynnikow, FuseEditMode mode)
        {
            Int64 tmpCHA_ID = Int64.MinValue;
            BeginTransaction();
            try
            {
                Int64 charakterystykaID = GetCharID(name);

                if (mode == FuseEditMode.Add)
                {
                    mode = FuseEditMode.Update;
                }

                if (charakterystykaID != Int64.MinValue && mode == FuseEditMode.Override)
                {
                    // If the delete fails, the method falls back to Update and keeps the existing
                    // characteristic and its links.
                    if (!DeleteCharacteristic(charakterystykaID))
                    {
                        mode = FuseEditMode.Update;
                    }
                    else
                    {
                        charakterystykaID = long.MinValue;
                    }
                }

                if (charakterystykaID == Int64.MinValue)
                {
                    SQLiteCommand commander = new SQLiteCommand(@"INSERT INTO `" + tableCharacteristic + @"` (`CHA_Name`,`CHA_Typ`) VALUES (@CHA_Name,@CHA_Typ)", _connection);
                    commander.Parameters.Add("@CHA_Name", DbType.String);
                    commander.Parameters["@CHA_Name"].Value = name;
                    commander.Parameters.Add("@CHA_Typ", DbType.Int64);
                    commander.Parameters["@CHA_Typ"].Value = (Int64)typ;
                    commander.Connection = _connection;

                    if (commander.ExecuteNonQuery() == 1)
                    {
                        commander.CommandText = @"SELECT last_insert_rowid();";
                        object result = commander.ExecuteScalar();
                        if (result is Int64)
                        {
                            tmpCHA_ID = (Int64)result;
                        }
                    }
                }
                else
                {
                    tmpCHA_ID = charakterystykaID;
                }

                // No id means the insert failed, so the transaction is rolled back and nothing is
                // written.
                if (tmpCHA_ID == Int64.MinValue)
                {
                    RollBackTransaction();
                    return;
                }

                if (mode == FuseEditMode.Override)
                {
                    ClearCharacteristicValue(tmpCHA_ID);
                }

                // A null table leaves the characteristic without values. Each row is read through
                // the columns Cha_In and Cha_100 to Cha_5000. A cell that fails to parse with the
                // current culture becomes 0, so an empty Cha_400 cell stores 0 in CHA_400, and an
                // unparsable Cha_In stores the row under In 0.
                if (tabelaWspulczynnikow != null)
                {
                    for (int i = 0; i < tabelaWspulczynnikow.Rows.Count; i++)
                    {
                        decimal INOfProtectedDevice;
                        decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_In"].ToString(), out INOfProtectedDevice);
                        List<decimal> wartosci_Ia = new List<decimal>();

                        decimal value;
                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_100"].ToString(), out value))
                        {
                            value = 0;
                        }

                        wartosci_Ia.Add(value);

                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_200"].ToString(), out value))
                        {
                            value = 0;
                        }

                        wartosci_Ia.Add(value);

                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_400"].ToString(), out value))
                        {
                            value = 0;
                        }

                        wartosci_Ia.Add(value);

                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_500"].ToString(), out value))
                        {
                            value = 0;
                        }

                        wartosci_Ia.Add(value);

                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_1000"].ToString(), out value))
                        {
                            value = 0;
                        }

                        wartosci_Ia.Add(value);

                        if (!decimal.TryParse(tabelaWspulczynnikow.Rows[i]["Cha_5000"].ToString(), out value))
                        {
                            value = 0;
                        }

                        wartosci_Ia.Add(value);
                        // The six values are added in column order, and AddCharacteristicValue
                        // first removes any row with the same In, so duplicate In values in the
                        // table leave only the last row.
                        AddCharacteristicValue(tmpCHA_ID, INOfProtectedDevice, wartosci_Ia);
                    }
                }

                CommitTransaction();
            }
            catch (Exception)
            {
                RollBackTransaction();
                tmpCHA_ID = Int64.MinValue;
            }
        }

        /// <summary>
        /// Keeps at most one Value row per characteristic and In by deleting a matching row before
        /// inserting. The list is padded with zeros to six entries, which changes the caller's
        /// list: [1.2, 2] becomes [1.2, 2, 0, 0, 0, 0]. Entries after the sixth are ignored.
        /// </summary>
        public void AddCharacteristicValue(Int64 charID, decimal In, List<decimal> value)
        {
            // A failing delete is swallowed inside DeleteCharacteristicIn, so the insert runs
            // anyway.
            DeleteCharacteristicIn(charID, In);
            SQLiteCommand commander = new SQLiteCommand();

            while (value.Count < 6)
            {
                value.Add(decimal.Zero);
            }

            commander.CommandText = @"INSERT INTO `" + tableValue + @"` (`CHA_ID`,`CHA_In`,`CHA_100`,`CHA_200`,`CHA_400`,`CHA_500`,`CHA_1000`,`CHA_5000`) VALUES (@CHA_ID,@CHA_In,@CHA_100,@CHA_200,@CHA_400,@CHA_500,@CHA_1000,@CHA_5000)";
            commander.Parameters.Add("@CHA_ID", DbType.Int64);
            commander.Parameters["@CHA_ID"].Value = charID;
            commander.Parameters.Add("@CHA_In", DbType.Decimal);
            commander.Parameters["@CHA_In"].Value = In;
            commander.Parameters.Add("@CHA_100", DbType.Decimal);
            commander.Parameters["@CHA_100"].Value = value[0];
            commander.Parameters.Add("@CHA_200", DbType.Decimal);
            commander.Parameters["@CHA_200"].Value = value[1];
            commander.Parameters.Add("@CHA_400", DbType.Decimal);
            commander.Parameters["@CHA_400"].Value = value[2];
            commander.Parameters.Add("@CHA_500", DbType.Decimal);
            commander.Parameters["@CHA_500"].Value = value[3];
            commander.Parameters.Add("@CHA_1000", DbType.Decimal);
            commander.Parameters["@CHA_1000"].Value = value[4];
            commander.Parameters.Add("@CHA_5000", DbType.Decimal);
            commander.Parameters["@CHA_5000"].Value = value[5];

            commander.Connection = _connection;
            commander.ExecuteNonQuery();
            commander.Dispose();
        }
        #endregion

        #region Delete
        /// <summary>
        /// The id is a long, so concatenating it into the SQL yields only a number. The Delete_Fuse
        /// trigger removes the fuse's Merge links; its characteristics are kept.
        /// </summary>
        public void DeleteFuse(long id)
        {
            new SQLiteCommand()
            { Connection = _connection, CommandText = @"DELETE FROM `" + tableFuse + @"` WHERE `FUSk_1_ID`=" + id.ToString() }.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns true when the statement ran, even if no row had that id, and false only when it
        /// threw. The Delete_Char trigger removes the links and values as well.
        /// </summary>
        public bool DeleteCharacteristic(long charID)
        {
            try
            {
                SQLiteCommand commander = new SQLiteCommand()
                {
                    CommandText = @"DELETE FROM `" + tableCharacteristic + @"` WHERE `CHAk_1_ID`=" + charID.ToString(),
                    Connection = _connection
                };

                commander.ExecuteNonQuery();
                commander.Dispose();
                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Removes every Value row of the characteristic but keeps the characteristic and its fuse
        /// links; like DeleteCharacteristic, true only means no exception was thrown.
        /// </summary>
        public bool ClearCharacteristicValue(long charID)
        {
            try
            {
                SQLiteCommand commander = new SQLiteCommand()
                {
                    CommandText = @"DELETE FROM `" + tableValue + @"` WHERE `CHA_ID`=" + charID.ToString(),
                    Connection = _connection
                };

                commander.ExecuteNonQuery();
                commander.Dispose();
                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// In is written into the SQL through ToString with the invariant culture, so 2.5 stays
        /// "2.5" under any culture; an error is swallowed and false is returned.
        /// </summary>
        public bool DeleteCharacteristicIn(long charID, decimal In)
        {
            try
            {
                SQLiteCommand commander = new SQLiteCommand();
                // Equality against the REAL column is numeric, so an In of 16 also removes a row
                // stored as 16.0.
                commander.CommandText = @"DELETE FROM `" + tableValue + @"` WHERE ((`CHA_ID`=" + charID.ToString() + @") AND (`CHA_In`=" + (In).ToString(System.Globalization.CultureInfo.InvariantCulture) + "))";
                commander.Connection = _connection;
                commander.ExecuteNonQuery();
                commander.Dispose();
                return true;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Deletes Value rows by their row ids given as strings. Entries that do not parse as long
        /// are skipped, so ["3", "x", "7"] becomes IN (3,7), and only parsed numbers reach the SQL.
        /// With no valid ids the list is empty and SQLite matches nothing. Errors are swallowed.
        /// </summary>
        public void DeleteCharacteristicIn(List<string> valueID)
        {
            try
            {
                string lista = "";

                for (int i = 0; i < valueID.Count; i++)
                {
                    long id;
                    if (!long.TryParse(valueID[i], out id))
                    {
                        continue;
                    }

                    if (lista.Length > 0)
                    {
                        lista += ",";
                    }

                    lista += id.ToString();
                }

                SQLiteCommand commander = new SQLiteCommand() { CommandText = @"DELETE FROM `" + tableValue + @"` WHERE `VALk_1_ID` IN (" + lista + ")", Connection = _connection };
                commander.ExecuteNonQuery();
                commander.Dispose();
            }
            catch
            {
            }
        }
        #endregion

        #region Updater
        /// <summary>
        /// Renames by id without checking whether another characteristic already uses newName; if
        /// one does, GetCharID returns whichever matching row the query yields first.
        /// </summary>
        public void SetCharacteristicName(long id, string newName)
        {
            SQLiteCommand commander = new SQLiteCommand()
            {
                CommandText = @"UPDATE `" + tableCharacteristic + @"` SET `CHA_Name`=@CHA_Name  WHERE `CHAk_1_ID`=" + id.ToString(),
                Parameters = { { "@CHA_Name", DbType.String } }
            };

            commander.Parameters["@CHA_Name"].Value = newName;
            commander.Connection = _connection;
            commander.ExecuteNonQuery();
            commander.Dispose();
        }

        /// <summary>
        /// Updates one column of one Value row. The column name is concatenated into the SQL, so
        /// only CHA_In and the six columnTa names are accepted, compared without regard to case;
        /// any other name returns without writing. "cha_200" passes and works because SQLite column
        /// names are not case-sensitive.
        /// </summary>
        public void SetCharacteristicValue(long valueID, string columnName, decimal value)
        {
            if (!String.Equals(columnName, "CHA_In", StringComparison.OrdinalIgnoreCase)
                && Array.FindIndex(columnTa, c => String.Equals(c, columnName, StringComparison.OrdinalIgnoreCase)) == -1)
            {
                return;
            }

            SQLiteCommand commander = new SQLiteCommand();
            commander.Connection = _connection;
            commander.CommandText = @"UPDATE `" + tableValue + @"` SET `" + columnName + @"`=@" + columnName + @" WHERE `VALk_1_ID`=" + valueID;
            commander.Parameters.Add(columnName, DbType.Decimal);
            commander.Parameters[columnName].Value = value;
            commander.ExecuteNonQuery();
        }

        /// <summary>
        /// Rewrites In and all six coefficients of one row by its id, padding the caller's list to
        /// six zeros the same way AddCharacteristicValue does. Unlike that method, it does not
        /// remove another row of the same characteristic that already has this In.
        /// </summary>
        public void SetCharacteristicValue(long valueID, decimal In, List<decimal> value)
        {
            SQLiteCommand commander = new SQLiteCommand();

            while (value.Count < 6)
            {
                value.Add(decimal.Zero);
            }

            commander.CommandText = @"UPDATE `" + tableValue + @"` SET `CHA_In`=@CHA_In,`CHA_100`=@CHA_100,`CHA_200`=@CHA_200,`CHA_400`=@CHA_400,`CHA_500`=@CHA_500,`CHA_1000`=@CHA_1000,`CHA_5000`=@CHA_5000 WHERE `VALk_1_ID`=" + valueID;
            commander.Parameters.Add("@CHA_In", DbType.Decimal);
            commander.Parameters["@CHA_In"].Value = In;
            commander.Parameters.Add("@CHA_100", DbType.Decimal);
            commander.Parameters["@CHA_100"].Value = value[0];
            commander.Parameters.Add("@CHA_200", DbType.Decimal);
            commander.Parameters["@CHA_200"].Value = value[1];
            commander.Parameters.Add("@CHA_400", DbType.Decimal);
            commander.Parameters["@CHA_400"].Value = value[2];
            commander.Parameters.Add("@CHA_500", DbType.Decimal);
            commander.Parameters["@CHA_500"].Value = value[3];
            commander.Parameters.Add("@CHA_1000", DbType.Decimal);
            commander.Parameters["@CHA_1000"].Value = value[4];
            commander.Parameters.Add("@CHA_5000", DbType.Decimal);
            commander.Parameters["@CHA_5000"].Value = value[5];

            commander.Connection = _connection;
            commander.ExecuteNonQuery();
            commander.Dispose();
        }

        /// <summary>
        /// Renames a fuse by id without checking for duplicates within its type; checkFuseExist is
        /// the check available for that.
        /// </summary>
        public void SetFuseName(long id, string newName)
        {
            SQLiteCommand commander = new SQLiteCommand() { CommandText = @"UPDATE `" + tableFuse + @"` SET `FUS_Name`=@FUS_Name  WHERE `FUSk_1_ID`=" + id.ToString(),
                Parameters = { {"@FUS_Name", DbType.String } } };

            commander.Parameters["@FUS_Name"].Value = newName;
            commander.Connection = _connection;

            commander.ExecuteNonQuery();
            commander.Dispose();
        }
        #endregion

        /// <summary>
        /// Used by the coefficient overload of AddCharacteristic: Add is handled as Update,
        /// Override rebuilds the characteristic under a new id, and Update replaces values one In
        /// at a time.
        /// </summary>
        public enum FuseEditMode
        {
            Add = 0,
            Override = 1,
            Update = 2,
        }
    }
}
