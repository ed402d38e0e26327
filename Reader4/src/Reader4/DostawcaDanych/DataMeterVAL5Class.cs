/*
 * Stores meter readings in a SQLite file. A METERS table holds a tree of meters, clients, objects,
 * loggers and snapshots, and most rows name a per-model data table; FUNCTIONS maps each tree
 * element's function names to the value columns they fill; SETTINGS keeps display titles for those
 * columns; HEADER_GROUP keeps key/value headers. A caller opens the file with Open and gets an
 * AdresDocelowy (tree row ID plus data table name) from one of the create or add methods. It then
 * passes newRow objects to AddRow, which widens the data table and the function entries before
 * inserting the row. Readers such as GetTree and GetData query the same shared connection, several
 * write paths share one single-level transaction flag, and Close runs VACUUM before releasing the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ComponentFactory.Krypton.Toolkit;
using Telbetor;
using System.Windows.Forms;
namespace Reader4.DostawcaDanych
{
    /// <summary>
    /// Wraps one open connection to one VAL5 file. Every method depends on the state set by Open,
    /// and the transaction flag and column cache are shared across calls, so instances are meant to
    /// be used by one caller at a time between Open and Close.
    /// </summary>
    class DataMeterVAL5Class
    {
        /// <summary>
        /// Path of the VAL5 file, set only by the two-argument constructor; Open deletes, creates
        /// or requires the file at this path, and VAL5FileName and filePath both return it.
        /// </summary>
        private string _val5FilePath;
        /// <summary>
        /// Language source GetTree uses to replace the %1% and %2% placeholders in logger and
        /// snapshot names; it stays null after the parameterless constructor.
        /// </summary>
        protected Lang _lang;
        /// <summary>
        /// The single connection every query uses; Open assigns it, the Execute helpers and the
        /// direct readers attach it to each command, and Close disposes it and sets it to null.
        /// </summary>
        private SQLiteConnection _Connection;

        internal string VAL5FileName
        {
            get { return _val5FilePath; }
        }
        /// <summary>
        /// Virtual, so a subclass can report a different path; here it returns the same value as
        /// VAL5FileName.
        /// </summary>
        internal virtual string filePath
        {
            get
            {
                return _val5FilePath;
            }
        }
        /// <summary>
        /// Leaves both the path and the language null, so a subclass or the other constructor has
        /// to supply them before Open and GetTree can work.
        /// </summary>
        internal DataMeterVAL5Class()
        {
        }
        /// <summary>
        /// Only stores the values; no file is touched until Open.
        /// </summary>
        internal DataMeterVAL5Class(string _plik, Lang lang)
        {
            _val5FilePath = _plik;
            _lang = lang;
        }
        /// <summary>
        /// Otwarcie pliku VAL5, w przypadku tworzenia nowego tworzona jest struktura
        /// jeżeli plik nie istnieje to tworzony jest pusty.
        /// </summary>
        /// <param name="createNew">jeżeli zostanie ustawiony na TRUE istniejący plik jest usuwany
        /// i tworzony od nowa. ma służyć do tworzenia nowego pliku z danymi
        /// (jako odebranie z miernika)</param>
        /// <returns></returns>
        internal virtual bool Open(bool createNew)
        {
            // The three branches are exclusive. With createNew and an existing file the file is
            // deleted; with createNew, no file and no directory the directory is created; without
            // createNew a missing file ends the call with false. With createNew, no file and an
            // existing directory, none applies and SQLite creates the file when the connection
            // opens.
            if (createNew && File.Exists(_val5FilePath))
                File.Delete(_val5FilePath);
            else if(createNew && !Directory.Exists(Path.GetDirectoryName(_val5FilePath)))
                Directory.CreateDirectory(Path.GetDirectoryName(_val5FilePath));
            else if (!createNew && !File.Exists(_val5FilePath))
                return false;

            // A failure to connect or to create the tables is logged and reported as false.
            try
            {
                // The file path goes straight into Data Source; the remaining settings are
                // appended as fixed text.
                _Connection = new SQLiteConnection("Data Source=" + _val5FilePath + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;UseUTF8Encoding=True;");
                _Connection.Open();
                // CreateStructure uses CREATE TABLE IF NOT EXISTS, so reopening an existing file
                // leaves its tables and rows untouched, while a fresh file gets the four base
                // tables.
                CreateStructure();
            }
            catch (Exception ex)
            {
                Logger.WriteError("OPEN:\n" + ex);
                return false;
            }

            // Reached only when both the connection and CreateStructure succeeded; a caller must
            // check this result before calling anything that uses _Connection.
            return true;
        }
        /// <summary>
        /// Creates the four fixed tables. Per-model data tables are created later by
        /// CreateMeterTestTable and widened column by column by addColumnIfNotExists.
        /// </summary>
        private void CreateStructure()
        {
            SQLiteCommand command = new SQLiteCommand();

            command.Connection = _Connection;//utworzenie głownej tabeli
            // METERS is the tree. MIE_Parent holds another row's MIEk_1_ID (0 for a root), MIE_Typ
            // stores the integer of treeTypElement, and MIE_TableName names the data table holding
            // the element's rows. GetTree reads these columns by position, so their order here
            // must match the ordinals 0 to 12 it uses.
            command.CommandText = "CREATE TABLE IF NOT EXISTS `METERS`(MIEk_1_ID INTEGER PRIMARY KEY,MIE_Parent INTEGER,MIE_Typ INTEGER,MIE_Name TEXT,MIE_Description TEXT,MIE_ReadDataTime DataTime,MIE_Adress TEXT,MIE_City TEXT,MIE_ZipCode TEXT,MIE_MemoryTyp TEXT,MIE_TextName TEXT,MIE_TableName TEXT,MIE_MeterName TEXT)";
            command.ExecuteNonQuery();
            // One row per function of a tree element: MIE_ID is the METERS id, and FUN_ColumnList
            // is a comma-terminated list such as "MIE_U,MIE_I," that GetData splices directly into
            // its SELECT list.
            command.CommandText = "CREATE TABLE IF NOT EXISTS `FUNCTIONS`(FUNk_1_ID INTEGER PRIMARY KEY,MIE_ID INTEGER,FUN_Name TEXT,FUN_ColumnList TEXT,FUN_Text TEXT)";
            command.ExecuteNonQuery();
            // SET_Key is UNIQUE so that SetColumnHeaderText can use INSERT OR REPLACE to keep one
            // header title per column key.
            command.CommandText = "CREATE TABLE IF NOT EXISTS `SETTINGS`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT)";
            command.ExecuteNonQuery();
            // Key/value pairs attached to a tree element through TRE_ID, written by AddGroupHeader
            // and read by getHeaderGroupForLogger.
            command.CommandText = "CREATE TABLE IF NOT EXISTS `HEADER_GROUP`(HEDk_1_ID INTEGER PRIMARY KEY,TRE_ID INTEGER,HED_Key TEXT,HED_Value TEXT)";
            command.ExecuteNonQuery();
            
        }
        /// <summary>
        /// True between a successful BEGIN and a successful END or ROLLBACK. Transactions do not
        /// nest: while the flag is set, TransactionStart does nothing, so the first TransactionStop
        /// or TransactionRolback from any caller ends the whole open transaction.
        /// </summary>
        bool transactionIsActive;
        internal virtual bool TransactionActive
        {
            get { return transactionIsActive; }
        }
        /// <summary>
        /// If BEGIN fails, the error is only logged and the flag stays false, so the caller carries
        /// on in autocommit mode and its later Stop and Rollback calls return at once.
        /// </summary>
        internal virtual void TransactionStart()
        {
            // SQLite rejects a second BEGIN while one is open, so a method that starts a
            // transaction while another is active joins the active one instead.
            if (transactionIsActive)
                return;
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _Connection;
                command.CommandText = " BEGIN TRANSACTION;";
                command.ExecuteNonQuery();
                transactionIsActive = true;
            }
            catch (Exception ex)
            {
                Logger.LogError("DataMeterVAL5Class.TransactionStart:" + ex.Message);
            }
        }
        /// <summary>
        /// END TRANSACTION is SQLite's synonym for COMMIT. A failed commit is only logged and the
        /// flag stays true, so the transaction remains open for a later stop or rollback.
        /// </summary>
        internal virtual void TransactionStop()
        {
            if (!transactionIsActive)
                return;
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _Connection;
                command.CommandText = "END TRANSACTION;";
                command.ExecuteNonQuery();
                transactionIsActive = false;
            }
            catch (Exception ex)
            {
                Logger.LogError("DataMeterVAL5Class.TransactionStop:" + ex.Message);
            }
        }
        /// <summary>
        /// Discards every change since the last BEGIN, including the work of any method that joined
        /// the same transaction. Errors are only logged, and the flag then stays set.
        /// </summary>
        internal virtual void TransactionRolback()
        {
            if (!transactionIsActive)
                return;
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _Connection;
                command.CommandText = "ROLLBACK TRANSACTION;";
                command.ExecuteNonQuery();
                transactionIsActive = false;
            }
            catch (Exception ex)
            {
                Logger.LogError("DataMeterVAL5Class.TransactionRollback:" + ex.Message);
            }
        }

        /// <summary>
        /// Reports failure as false instead of throwing. addColumnIfNotExists relies on this to
        /// decide whether a new column was added, and addDataRow passes it on as AddRow's result.
        /// </summary>
        private bool ExecuteNonQuery(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the other two helpers, this one lets exceptions reach the caller, so lookups such
        /// as findIDFunction and getMeterID throw on SQL errors instead of returning -1.
        /// </summary>
        private object ExecuteScalar(SQLiteCommand cmd)
        {
            cmd.Connection = _Connection;
            return cmd.ExecuteScalar();
        }
        /// <summary>
        /// Returns a filled table, or null after logging when the query or the fill fails.
        /// </summary>
        private DataTable ExecuteTable(SQLiteCommand cmd)
        {
            try
            {
                cmd.Connection = _Connection;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataTable ret = new DataTable();
                adapter.Fill(ret);
                adapter.Dispose();
                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
            return null;
        }

        /// <summary>
        /// For a model whose ToString gives "M1", this yields "METER_M1"; meters, clients, objects
        /// and registrar loggers of that model all share the table and are told apart by TRE_ID.
        /// </summary>
        private string generateMeterTableName(Telbetor.MeterModel model)
        {
            string tableName = "METER_" + model.ToString();
            return tableName;
        }
        /// <summary>
        /// Appends "_LOGGER", for example "METER_M1_LOGGER"; only AddNewRegistrationInLoggerInTree
        /// uses it.
        /// </summary>
        private string generateLoggerMeterTableName(Telbetor.MeterModel model)
        {
            string tableName = "METER_" + model.ToString() + "_LOGGER";
            return tableName;
        }
        /// <summary>
        /// Appends "_SNAPSHOT", for example "METER_M1_SNAPSHOT", used for snapshot elements added
        /// by AddNewLoggetToMeterInTree.
        /// </summary>
        private string generateSnapShotMeterTableName(Telbetor.MeterModel model)
        {
            string tableName = "METER_" + model.ToString() + "_SNAPSHOT";
            return tableName;
        }


        /// <summary>
        /// Tworzenie nowego miernika.
        /// </summary>
        /// <param name="miernik">Informacje o odbieranym mierniku</param>
        /// <returns>Adres docelowy pod którym należy dodać wiersz z danymi</returns>
        internal AdresDocelowy CreateNewMeter(xmlTelbetorFietcherParser.ReadDataInfo miernik)
        {
            // Runs as a plain autocommit insert with no transaction, memory type, table name or
            // data table, so the returned address carries a null tableName.
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _Connection;
            // The INSERT and SELECT last_insert_rowid() run as one command, so ExecuteScalar
            // returns the new MIEk_1_ID. MIE_Parent is fixed at 0, which makes the meter a root,
            // and date('now') stores the current UTC date as text.
            command.CommandText = "INSERT INTO `METERS` " +
                                    "(`MIE_Parent`,`MIE_Typ`,`MIE_Name`,`MIE_Description`,`MIE_ReadDataTime`,`MIE_TextName`,`MIE_MeterName`) " +
                                    "VALUES (0," + (int)treeTypElement.Meter + ",@MIE_Name,@MIE_Description,date('now'),@MIE_TextName,@MIE_MeterName); " +
                                    "SELECT last_insert_rowid();";
            command.Parameters.Add("@MIE_Name", DbType.String);
            command.Parameters["@MIE_Name"].Value = miernik.miernik.ToString();
            command.Parameters.Add("@MIE_Description", DbType.String);
            // A null serial is stored as an empty description.
            if (miernik.serial == null)
                miernik.serial = "";
            command.Parameters["@MIE_Description"].Value = miernik.serial;
            string TextName = miernik.miernik.ToString();
            // Display name example: model "M1" with serial "123" gives "M1 (SN: 123)"; with an
            // empty serial it gives "M1 (SN: ---)".
            if (string.IsNullOrEmpty(miernik.serial))
                TextName += " (SN: ---)";
            else
                TextName += " (SN: " + miernik.serial + ")";

            command.Parameters.Add("@MIE_TextName", DbType.String);
            command.Parameters["@MIE_TextName"].Value = TextName;
            command.Parameters.Add("@MIE_MeterName", DbType.String);
            command.Parameters["@MIE_MeterName"].Value = miernik.miernik.ToString();
            object ret = command.ExecuteScalar();
            // last_insert_rowid() comes back as Int64; any other result yields null instead of an
            // address.
            if (ret is Int64)
            {
                return new AdresDocelowy((long)ret, null);
            }
            return null;

        }

        /// <summary>
        /// Tworzenie lub otwarcie wybranego mierniku, w zależnosci od rodzaju pamięci
        /// dana tabela miernika zostanie dopasowana do ewentualnych danych z pamięci.
        /// </summary>
        /// <param name="miernik">Informacje o mierniku</param>
        /// <returns>Adres docelowy wiersza</returns>
        internal virtual AdresDocelowy StartAddMeterTest(xmlTelbetorFietcherParser.ReadDataInfo miernik)
        {
            // Finds or creates the root meter row for this model and serial and makes sure the
            // model's data table exists, returning the address for data rows; null means the
            // insert failed.
            string tableName = generateMeterTableName(miernik.miernik);
            // The lookup matches MIE_MeterName, MIE_Description and MIE_Typ = Meter, so the same
            // model with another serial becomes a separate meter; -1 means no match.
            long meterId = getMeterID(miernik.miernik, miernik.serial);
            if (meterId == -1)
            {
                TransactionStart();
                try
                {
                    tableColumn = null;
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = _Connection;
                    command.CommandText = "INSERT INTO `METERS` " +
                                            "(`MIE_Parent`,`MIE_Typ`,`MIE_Name`,`MIE_Description`,`MIE_ReadDataTime`,`MIE_MemoryTyp`,`MIE_TableName`,`MIE_TextName`,`MIE_MeterName`) " +
                                            "VALUES (0," + (int)treeTypElement.Meter + ",@MIE_Name,@MIE_Description,date('now'),@MIE_MemoryTyp,@MIE_TableName,@MIE_TextName,@MIE_MeterName); " +
                                            "SELECT last_insert_rowid();";
                    command.Parameters.Add("@MIE_Name", DbType.String);
                    command.Parameters["@MIE_Name"].Value = miernik.miernik.ToString();
                    command.Parameters.Add("@MIE_Description", DbType.String);
                    if (miernik.serial == null)
                        miernik.serial = "";
                    command.Parameters["@MIE_Description"].Value = miernik.serial;
                    command.Parameters.Add("@MIE_MemoryTyp", System.Data.DbType.String);
                    // MIE_MemoryTyp stores the enum member's name as text, and GetTree parses it
                    // back with Enum.Parse, so renaming MemoryType members changes how existing
                    // files are read.
                    command.Parameters["@MIE_MemoryTyp"].Value = miernik.analiseStoryedType.ToString();
                    command.Parameters.Add("@MIE_TableName", DbType.String);
                    command.Parameters["@MIE_TableName"].Value = tableName;

                    string TextName = miernik.miernik.ToString();
                    if (string.IsNullOrEmpty(miernik.serial))
                        TextName += " (SN: ---)";
                    else
                        TextName += " (SN: " + miernik.serial + ")";

                    command.Parameters.Add("@MIE_TextName", DbType.String);
                    command.Parameters["@MIE_TextName"].Value = TextName;
                    command.Parameters.Add("@MIE_MeterName", DbType.String);
                    command.Parameters["@MIE_MeterName"].Value = miernik.miernik.ToString();

                    object ret = command.ExecuteScalar();
                    if (ret is Int64)
                    {
                        meterId = (long)ret;
                        // For a new meter, the data table is created inside the same transaction
                        // as the METERS row only for Bank, Cell and Emtpy memory. For Registrar or
                        // SnapShot the row is stored with MIE_TableName set, but no table is
                        // created here.
                        if (miernik.analiseStoryedType == Telbetor.MemoryType.Bank
                            || miernik.analiseStoryedType == Telbetor.MemoryType.Cell
                            || miernik.analiseStoryedType == Telbetor.MemoryType.Emtpy)
                            CreateMeterTestTable(tableName, miernik.analiseStoryedType);

                        // Commits the new row together with its table.
                        TransactionStop();
                        return new AdresDocelowy(meterId, tableName);
                    }
                    else
                        TransactionRolback();
                }
                catch (Exception ex)
                {
                    // An exception from the insert or from CreateMeterTestTable is logged,
                    // everything since TransactionStart is rolled back, and the method returns
                    // null.
                    Logger.WriteError(ex);
                    TransactionRolback();
                }
            }
            else
            {
                // For an existing meter, CREATE TABLE IF NOT EXISTS leaves an existing table as it
                // is, so this only creates a missing one. Unlike the new-meter branch, it runs for
                // any memory type and outside a transaction.
                CreateMeterTestTable(tableName, miernik.analiseStoryedType);
                return new AdresDocelowy(meterId, tableName);
            }
            return null;
        }

        /// <summary>
        /// Dodanie rejestratora pod danym miernikiem, jeżeli taki rejestrator w danym mierniku istnieje, jego ID zostanie zwrócone, jeżeli nie, utworzony zostanie nowy i jego ID zwrócono.
        /// </summary>
        /// <param name="parentID">ID miernika</param>
        /// <param name="miernik">Informacje o odbieranym mierniku</param>
        /// <returns>Adres docelowy pod którym należy dodać wiersz z danymi</returns>
        internal AdresDocelowy AddNewLoggetToMeterInTree(long parentID, xmlTelbetorFietcherParser.ReadDataInfo miernik)
        {
            string tableName;
            treeTypElement type;
            // -1 is the "not found" value that the three ID lookups return.
            long ret = -1;
            // Chooses the table, tree type and lookup from the memory type. Registrar uses the
            // plain model table and the Logger type, SnapShot uses the _SNAPSHOT table and the
            // SnapShot type, and any other memory type returns null before the database is
            // touched.
            switch (miernik.analiseStoryedType)
            {
                case MemoryType.Registrar:
                    tableName = generateMeterTableName(miernik.miernik);
                    type = treeTypElement.Logger;
                    // The lookup uses model, serial and type only, not parentID, so a logger with
                    // the same model and serial under another parent is reused.
                    ret = getMeterLoggerID(miernik.miernik, miernik.serial);
                    break;
                case MemoryType.SnapShot:
                    tableName = generateSnapShotMeterTableName(miernik.miernik);
                    type = treeTypElement.SnapShot;
                    ret = getMeterSnapShotID(miernik.miernik, miernik.serial);
                    break;
                default: return null;
            }
            // A new child row is inserted only when no matching one exists; otherwise the existing
            // ID is returned with the chosen table name.
            if (ret == -1)
            {
                TransactionStart();
                try
                {
                    tableColumn = null;
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = _Connection;
                    command.CommandText = "INSERT INTO `METERS` " +
                                            "(`MIE_Parent`,`MIE_Typ`,`MIE_Name`,`MIE_Description`,`MIE_ReadDataTime`,`MIE_MemoryTyp`,`MIE_TableName`,`MIE_TextName`,`MIE_MeterName`) " +
                                            "VALUES (" + parentID.ToString() + "," + ((int)type) + ",@MIE_Name,@MIE_Description,date('now'),@MIE_MemoryTyp,@MIE_TableName,@MIE_TextName,@MIE_MeterName); " +
                                            "SELECT last_insert_rowid();";
                    command.Parameters.Add("@MIE_Name", DbType.String);
                    command.Parameters["@MIE_Name"].Value = miernik.miernik.ToString();
                    command.Parameters.Add("@MIE_Description", DbType.String);
                    if (miernik.serial == null)
                        miernik.serial = "";
                    command.Parameters["@MIE_Description"].Value = miernik.serial;
                    command.Parameters.Add("@MIE_MemoryTyp", DbType.String);
                    // MIE_MemoryTyp follows rootStructure, not analiseStoryedType: "cell" stores
                    // Cell, "snapshot" stores SnapShot and anything else stores Registrar.
                    if (miernik.rootStructure == "cell")
                        command.Parameters["@MIE_MemoryTyp"].Value = MemoryType.Cell.ToString();
                    else if (miernik.rootStructure == "snapshot")
                        command.Parameters["@MIE_MemoryTyp"].Value = MemoryType.SnapShot.ToString();
                    else
                        command.Parameters["@MIE_MemoryTyp"].Value = MemoryType.Registrar.ToString();
                    command.Parameters.Add("@MIE_TableName", DbType.String);
                    command.Parameters["@MIE_TableName"].Value = tableName;
                    command.Parameters.Add("@MIE_TextName", DbType.String);
                    // Both accepted types store the "%1%" placeholder, which GetTree replaces with
                    // translated text from _lang when it builds the node.
                    switch (miernik.analiseStoryedType)
                    {
                        case MemoryType.Registrar:
                            command.Parameters["@MIE_TextName"].Value = "%1%";
                            break;
                        case MemoryType.SnapShot:
                            command.Parameters["@MIE_TextName"].Value = "%1%";
                            break;
                        default: return null;
                    }
                    command.Parameters.Add("@MIE_MeterName", DbType.String);
                    command.Parameters["@MIE_MeterName"].Value = miernik.miernik.ToString();

                    object x = command.ExecuteScalar();
                    if (x is Int64)
                    {
                        ret = (long)x;
                        // The table layout also follows rootStructure: "cell" adds MIE_Cell,
                        // "registration" and "snapshot" give only the base columns, and any other
                        // value creates no table.
                        if (miernik.rootStructure == "cell")
                            CreateMeterTestTable(tableName, MemoryType.Cell);
                        else if (miernik.rootStructure == "registration")
                            CreateMeterTestTable(tableName, MemoryType.Registrar);
                        else if(miernik.rootStructure == "snapshot")
                            CreateMeterTestTable(tableName, MemoryType.SnapShot);

                        TransactionStop();
                        return new AdresDocelowy(ret, tableName);
                    }
                    else
                        TransactionRolback();
                }
                catch (Exception ex)
                {
                    TransactionRolback();
                    Logger.WriteError(ex);
                }
            }
            else
                return new AdresDocelowy(ret, tableName);
            return null;
        }

        /// <summary>
        /// Dodaj klienta - klienta
        /// </summary>
        /// <param name="parentID"></param>
        /// <param name="miernik"></param>
        /// <param name="number"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <param name="adress"></param>
        /// <param name="misto"></param>
        /// <param name="zipCode"></param>
        /// <returns></returns>
        internal AdresDocelowy AddNewClientInTree(
            long parentID,
            xmlTelbetorFietcherParser.ReadDataInfo miernik,
            string number,
            string name,
            string description,
            string adress,
            string misto,
            string zipCode)
        {
            // Client rows point at the plain model table, but no table is created here. There is
            // no duplicate check, so each call adds a new row.
            string tableName = generateMeterTableName(miernik.miernik);
            TransactionStart();
            try
            {
                tableColumn = null;
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _Connection;
                command.CommandText = "INSERT INTO `METERS` " +
                                        "(`MIE_Parent`,`MIE_Typ`,`MIE_Name`,`MIE_Description`,`MIE_Adress`,`MIE_City`,`MIE_ZipCode`,`MIE_ReadDataTime`,`MIE_MemoryTyp`,`MIE_TableName`,`MIE_TextName`,`MIE_MeterName`) " +
                                        "VALUES (" + parentID.ToString() + "," + ((int)treeTypElement.Client) + ",@MIE_Name,@MIE_Description,@MIE_Adress,@MIE_City,@MIE_ZipCode,date('now'),@MIE_MemoryTyp,@MIE_TableName,@MIE_TextName,@MIE_MeterName); " +
                                        "SELECT last_insert_rowid();";
               
                command.Parameters.Add("@MIE_Name", DbType.String);
                // MIE_Name is "Client_" plus the number, so number "12" gives "Client_12"; the
                // displayed MIE_TextName is the name argument.
                command.Parameters["@MIE_Name"].Value = "Client_"+number;
                command.Parameters.Add("@MIE_Description", DbType.String);
                // Each null text argument is stored as an empty string. GetTree reads
                // MIE_Description, MIE_Adress, MIE_City and MIE_ZipCode of client rows with
                // GetString, which needs non-null values.
                if (description == null)
                    description = "";
                command.Parameters["@MIE_Description"].Value = description;
                command.Parameters.Add("@MIE_Adress", DbType.String);
                if (adress == null)
                    adress = "";
                command.Parameters["@MIE_Adress"].Value = adress;
                command.Parameters.Add("@MIE_City", DbType.String);
                if (misto == null)
                    misto = "";
                command.Parameters["@MIE_City"].Value = misto;
                command.Parameters.Add("@MIE_ZipCode", DbType.String);
                if (zipCode == null)
                    zipCode = "";
                command.Parameters["@MIE_ZipCode"].Value = zipCode;
                command.Parameters.Add("@MIE_MemoryTyp", DbType.String);
                // Clients store Emtpy as their memory type, so GetData adds MIE_Name and
                // MIE_Description to the columns it selects for them.
                command.Parameters["@MIE_MemoryTyp"].Value = MemoryType.Emtpy.ToString();
                command.Parameters.Add("@MIE_TableName", DbType.String);
                command.Parameters["@MIE_TableName"].Value = tableName;
                command.Parameters.Add("@MIE_TextName", DbType.String);
                command.Parameters["@MIE_TextName"].Value = name;
                command.Parameters.Add("@MIE_MeterName", DbType.String);
                command.Parameters["@MIE_MeterName"].Value = miernik.miernik.ToString();

                object x = command.ExecuteScalar();
                if (x is Int64)
                {
                    // Commits and returns the new row ID together with the model table name.
                    TransactionStop();
                    return new AdresDocelowy((long)x, tableName);
                }
                else
                    TransactionRolback();
            }
            catch (Exception ex)
            {
                TransactionRolback();
                Logger.WriteError(ex);
            }
            return null;
        }

        /// <summary>
        /// Dodaj obiekt  do drzewa
        /// </summary>
        /// <param name="parentID"></param>
        /// <param name="miernik"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        internal AdresDocelowy AddNewMesaurmentObiectTree(long parentID, xmlTelbetorFietcherParser.ReadDataInfo miernik, string name, string description)
        {
            // Object rows also share the plain model table. GetTree later counts that table's rows
            // with this element's TRE_ID to choose between the "obiect" and "obiect_empty" icons.
            string tableName = generateMeterTableName(miernik.miernik);
            TransactionStart();
            try
            {
                tableColumn = null;
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = _Connection;
                command.CommandText = "INSERT INTO `METERS` " +
                                        "(`MIE_Parent`,`MIE_Typ`,`MIE_Name`,`MIE_Description`,`MIE_ReadDataTime`,`MIE_MemoryTyp`,`MIE_TableName`,`MIE_TextName`,`MIE_MeterName`) " +
                                        "VALUES (" + parentID.ToString() + "," + ((int)treeTypElement.Obiect) + ",@MIE_Name,@MIE_Description,date('now'),@MIE_MemoryTyp,@MIE_TableName,@MIE_TextName,@MIE_MeterName); " +
                                        "SELECT last_insert_rowid();";

                command.Parameters.Add("@MIE_Name", DbType.String);
                // The name argument becomes MIE_Name, while the description becomes both
                // MIE_Description and the displayed MIE_TextName.
                command.Parameters["@MIE_Name"].Value = name;
                command.Parameters.Add("@MIE_Description", DbType.String);
                if (description == null)
                    description = "";
                command.Parameters["@MIE_Description"].Value = description;
                command.Parameters.Add("@MIE_MemoryTyp", DbType.String);
                command.Parameters["@MIE_MemoryTyp"].Value = MemoryType.Emtpy.ToString();
                command.Parameters.Add("@MIE_TableName", DbType.String);
                command.Parameters["@MIE_TableName"].Value = tableName;
                command.Parameters.Add("@MIE_TextName", DbType.String);
                command.Parameters["@MIE_TextName"].Value = description;
                command.Parameters.Add("@MIE_MeterName", DbType.String);
                command.Parameters["@MIE_MeterName"].Value = miernik.miernik.ToString();

                object x = command.ExecuteScalar();
                if (x is Int64)
                {
                    TransactionStop();
                    return new AdresDocelowy((long)x, tableName);
                }
                else
                    TransactionRolback();
            }
            catch (Exception ex)
            {
                TransactionRolback();
                Logger.WriteError(ex);
            }
            return null;
        }


        /// <summary>
        /// Dodawanie nowego rejestratora czasowego do obiektu - obiekt
        /// </summary>
        /// <param name="parentID"></param>
        /// <param name="miernik"></param>
        /// <param name="name"></param>
        /// <param name="description"></param>
        /// <returns></returns>
        internal AdresDocelowy AddNewRegistrationInLoggerInTree(long parentID, xmlTelbetorFietcherParser.ReadDataInfo miernik, string name, string description)
        {
            // Registration loggers get the separate _LOGGER table, which is created below with the
            // Registrar layout.
            string tableName = generateLoggerMeterTableName(miernik.miernik);
            long ret = parentID;

            // Only a positive parent ID is accepted; 0 or a negative value returns null without
            // any write, so such a logger is never a root.
            if (ret > 0)
            {
                TransactionStart();
                try
                {
                    tableColumn = null;
                    SQLiteCommand command = new SQLiteCommand();
                    command.Connection = _Connection;
                    command.CommandText = "INSERT INTO `METERS` " +
                                            "(`MIE_Parent`,`MIE_Typ`,`MIE_Name`,`MIE_Description`,`MIE_ReadDataTime`,`MIE_MemoryTyp`,`MIE_TableName`,`MIE_TextName`,`MIE_MeterName`) " +
                                            "VALUES (" + parentID.ToString() + "," + ((int)treeTypElement.Logger) + ",@MIE_Name,@MIE_Description,date('now'),@MIE_MemoryTyp,@MIE_TableName,@MIE_TextName,@MIE_MeterName); " +
                                            "SELECT last_insert_rowid();";
                    command.Parameters.Add("@MIE_Name", DbType.String);
                    command.Parameters["@MIE_Name"].Value = name;
                    command.Parameters.Add("@MIE_Description", DbType.String);
                    // Unlike clients and objects, here the description column holds the meter
                    // serial and the displayed text holds the description argument.
                    if (miernik.serial == null)
                        miernik.serial = "";
                    command.Parameters["@MIE_Description"].Value = miernik.serial;
                    command.Parameters.Add("@MIE_MemoryTyp", DbType.String);
                    command.Parameters["@MIE_MemoryTyp"].Value = MemoryType.Registrar.ToString();
                    command.Parameters.Add("@MIE_TableName", DbType.String);
                    command.Parameters["@MIE_TableName"].Value = tableName;
                    command.Parameters.Add("@MIE_TextName", DbType.String);
                    command.Parameters["@MIE_TextName"].Value = description;
                    command.Parameters.Add("@MIE_MeterName", DbType.String);
                    command.Parameters["@MIE_MeterName"].Value = miernik.miernik.ToString();

                    object x = command.ExecuteScalar();
                    if (x is Int64)
                    {
                        // Creating the table before the commit keeps the row and its table in one
                        // transaction; if creation throws, the catch rolls both back.
                        CreateMeterTestTable(tableName, MemoryType.Registrar);
                        TransactionStop();
                        return new AdresDocelowy((long)x, tableName);
                    }
                    else
                        TransactionRolback();
                }
                catch (Exception ex)
                {
                    TransactionRolback();
                    Logger.WriteError(ex);
                }
            }
            return null;
        }




        /// <summary>
        /// Builds the table only if it is missing; value columns are added later one by one by
        /// addColumnIfNotExists. Example for Cell memory and table "METER_M1": CREATE TABLE IF NOT
        /// EXISTS `METER_M1`(METk_1_ID INTEGER PRIMARY KEY,TRE_ID Integer,MIE_Function TEXT,MIE_Lp
        /// Integer,MIE_Cell INTEGER).
        /// </summary>
        internal void CreateMeterTestTable(string tableName, MemoryType memory)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _Connection;
            // The table name is concatenated inside backticks; the callers here pass names
            // produced by the generate methods.
            command.CommandText = "CREATE TABLE IF NOT EXISTS `" + tableName + "`" +
                                    "(METk_1_ID INTEGER PRIMARY KEY,TRE_ID Integer,MIE_Function TEXT,MIE_Lp Integer";
            // Registrar and SnapShot keep only the four base columns. Bank adds both MIE_Bank and
            // MIE_Cell, which addDataRow writes whenever bank or cell is not -1.
            switch (memory)
            {
                case MemoryType.Bank:
                    command.CommandText += ",MIE_Bank INTEGER, MIE_Cell INTEGER";
                    break;
                case MemoryType.Cell:
                    command.CommandText += ",MIE_Cell INTEGER";
                    break;
                case MemoryType.Emtpy:
                    command.CommandText += ",MIE_Name TEXT, MIE_Description TEXT";
                    break;
                case MemoryType.Registrar:
                    break;
                case MemoryType.SnapShot:
                    break;
            }
            command.CommandText+=")";
            // Throws on SQL errors; callers that run it inside a try roll back.
            command.ExecuteNonQuery();
        }







        /// <summary>
        /// Columns and function entries must exist before the insert, because addDataRow names
        /// every value column in its INSERT. Returns false when the row was not stored.
        /// </summary>
        internal virtual bool AddRow(newRow wiersz)
        {
            long functionId;
            // Each key of dane is a function name. An unknown function gets its columns added and
            // a FUNCTIONS row inserted; for a known one, only its missing columns are appended to
            // FUN_ColumnList.
            foreach (var kvp in wiersz.dane)
            {
                // The lookup is by treeID, so the same function name under two tree elements gets
                // two FUNCTIONS rows.
                functionId = findIDFunction(wiersz.adres.treeID, kvp.Key);
                if (functionId == -1)//funkcja dla meytra nie istnieje
                    addFunction(wiersz.adres, kvp.Key, kvp.Value);
                else//funkcja exstruje
                    updateFunction(wiersz.adres.tableName, functionId, kvp.Value);
            }
            // The row is inserted even if adding a function failed, so the result depends only on
            // whether the INSERT itself succeeds.
            return addDataRow(wiersz);
        }

        /// <summary>
        /// Returns the FUNk_1_ID for this tree element and name, or -1 when there is none; treeID
        /// is concatenated into the SQL and the name is a parameter.
        /// </summary>
        private long findIDFunction(long treeID, string name)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.Connection = _Connection;
            command.CommandText = "SELECT `FUNk_1_ID` FROM `FUNCTIONS` WHERE (`MIE_ID`=" + treeID.ToString() + " AND `FUN_Name`=@FUN_Name)";
            command.Parameters.Add("FUN_Name", DbType.String);
            command.Parameters["FUN_Name"].Value = name;
            object ret = command.ExecuteScalar();
            if (ret is Int64)
                return (long)ret;
            return -1;
        }
        /// <summary>
        /// Makes sure every value column exists, then records the function with its
        /// comma-terminated column list; returns the new FUNk_1_ID, or -1.
        /// </summary>
        private long addFunction(AdresDocelowy adres, string name, List<newValue> pola)
        {
            TransactionStart();
            // Built in the order of pola, so columnName "U" followed by "I" gives "MIE_U,MIE_I,".
            string columnMIE = "";
            for (int i = 0; i < pola.Count; i++)
            {
                string columnName = "MIE_" + pola[i].columnName.ToString();

                // The third argument is the header title saved in SETTINGS when the column is new.
                // A failed ALTER rolls back the transaction and stops before any FUNCTIONS row is
                // written.
                if (addColumnIfNotExists(adres.tableName, columnName, pola[i].text))//dodaj jeżeli nie istnieje pierwszy rekod
                    columnMIE += columnName + ",";
                else
                {
                    TransactionRolback();
                    return -1;
                }
            }
            // HideAlways gets its columns but no FUNCTIONS row. findIDFunction therefore keeps
            // returning -1 for it, and each later AddRow passes through addFunction again, which
            // then finds the columns already present.
            if (name == specificFunction.HideAlways.ToString())
            {
                TransactionStop();//zatwierdź transakcję
                return -1;
            }
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "INSERT INTO `FUNCTIONS` (`MIE_ID`,`FUN_Name`,`FUN_ColumnList`,`FUN_Text`) " +
                "VALUES (" + adres.treeID.ToString() + ",@FUN_Name,@FUN_ColumnList,@FUN_Text); " +
                "SELECT last_insert_rowid();";
            command.Parameters.Add("@FUN_Name", DbType.String);
            command.Parameters["@FUN_Name"].Value = name;
            command.Parameters.Add("@FUN_ColumnList", DbType.String);
            command.Parameters["@FUN_ColumnList"].Value = columnMIE;
            command.Parameters.Add("@FUN_Text", DbType.String);
            // FUN_Text starts out equal to the function name.
            command.Parameters["@FUN_Text"].Value = name;
            object ret = ExecuteScalar(command);
            if (ret is Int64)
            {
                TransactionStop();//zatwierdź transakcję
                return (long)ret;
            }
            else
            {
                TransactionRolback();
                return -1;
            }
        }
        /// <summary>
        /// Adds to an existing function only the columns not yet in its FUN_ColumnList, creating
        /// any that are missing from the table.
        /// </summary>
        private void updateFunction(string tableName, long FUNk_1_ID, List<newValue> pola)
        {
            try
            {
                TransactionStart();
                string columnMIE = "";
                SQLiteCommand listCommand = new SQLiteCommand();
                listCommand.CommandText = "SELECT `FUN_ColumnList` FROM `FUNCTIONS` WHERE `FUNk_1_ID`=" + FUNk_1_ID.ToString();
                // The leading comma wraps every entry in commas: a stored "MIE_U,MIE_I," becomes
                // ",MIE_U,MIE_I,", so ",MIE_U," matches that exact column and not one such as
                // "MIE_UL".
                string listed = "," + ExecuteScalar(listCommand);
                for (int i = 0; i < pola.Count; i++)
                {
                    string columnName = "MIE_" + pola[i].columnName.ToString();
                    // A column this function already lists is skipped. A column that exists in
                    // the table but is not yet listed is appended without an ALTER.
                    if (listed.Contains("," + columnName + ","))
                        continue;
                    // Example: with listed ",MIE_U,MIE_I," and pola holding U and P, U is skipped
                    // and P is checked or added. "MIE_P," then goes into both columnMIE and
                    // listed, so a repeated P in the same call is skipped too.
                    if (addColumnIfNotExists(tableName, columnName, pola[i].text))//dodaj jeżeli nie istnieje pierwszy rekod
                    {
                        columnMIE += columnName + ",";
                        listed += columnName + ",";
                    }
                }
                // Nothing is written when every column was already listed. Otherwise SQLite's ||
                // appends the new names, giving "MIE_U,MIE_I,MIE_P," in the example.
                if (columnMIE.Length > 0)
                {
                    SQLiteCommand command = new SQLiteCommand();
                    command.CommandText = "UPDATE `FUNCTIONS` " +
                        "SET `FUN_ColumnList`=`FUN_ColumnList`||@FUN_ColumnList WHERE `FUNk_1_ID`=" + FUNk_1_ID.ToString();
                    command.Parameters.Add("@FUN_ColumnList", DbType.String);
                    command.Parameters["@FUN_ColumnList"].Value = columnMIE;
                    ExecuteNonQuery(command);
                }
                // Reached when the loop finishes; an exception anywhere in the try rolls back
                // instead.
                TransactionStop();//zatwierdź transakcję
            }
            catch (Exception ex)
            {
                TransactionRolback();
                Logger.WriteError(ex);
            }
        }
        List<string> tableColumn;
        string tableColumnTable;
        /// <summary>
        /// Returns true when the column already exists or was added; only a failed ALTER gives
        /// false.
        /// </summary>
        private bool addColumnIfNotExists(string table, string name, string headerName)
        {
            // The cache is rebuilt when it is empty or when another table is asked for, so
            // alternating between two tables rereads the columns each time.
            if (tableColumn == null || tableColumnTable != table)
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "PRAGMA table_info(`" + table + "`)";
                DataTable ret = ExecuteTable(command);
                tableColumn = new List<string>();
                tableColumnTable = table;

                for (int i = 0; i < ret.Rows.Count; i++)
                    tableColumn.Add(ret.Rows[i]["name"].ToString());
            }
            if (!tableColumn.Contains(name))
            {
                SQLiteCommand command = new SQLiteCommand();
                // New columns are always declared TEXT; SQLite still keeps whatever type is bound,
                // such as the serialized arrays written by addDataRow.
                command.CommandText = "ALTER TABLE `" + table + "` ADD `" + name + "` TEXT";
                if (!ExecuteNonQuery(command))
                {
                    return false;
                }
                // The header title is stored only when the column is created, so a later call with
                // another title for the same column keeps the first one.
                SetColumnHeaderText(name, headerName);
                // Keeps the cache in step with the ALTER so the same column is not added twice
                // while the cache lives.
                tableColumn.Add(name);
            }
            return true;
        }

        /// <summary>
        /// Dodawanie wiersza danych do miernika
        /// </summary>
        /// <param name="wiersz">Wartości wiersza z odebranego rzeczywistego pliku</param>
        private bool addDataRow(newRow wiersz)
        {
            // Builds one INSERT whose column list and VALUES list grow side by side; functionList
            // collects the row's function names, each followed by a comma.
            string functionList = "";
            SQLiteCommand command = new SQLiteCommand();
            StringBuilder columns = new StringBuilder();
            StringBuilder magicians = new StringBuilder();
            // Example: treeID 7, Lp 3, bank 2, cell 5 and one value column U give INSERT INTO
            // `T`(`TRE_ID`,`MIE_Function`,`MIE_Lp`,`MIE_Bank`,`MIE_Cell`,`MIE_U`)VALUES
            // (7,@MIE_Function,3,2,5,@MIE_U).
            columns.Append("INSERT INTO `" + wiersz.adres.tableName + "`(`TRE_ID`,`MIE_Function`,`MIE_Lp`");
            magicians.Append("VALUES (" + wiersz.adres.treeID.ToString() + ",@MIE_Function," + wiersz.Lp.ToString());
            command.Parameters.Add("@MIE_Function", DbType.String);
            // -1, the newRow default, leaves bank and cell out of the insert; 0 and higher are
            // written as literals.
            if (wiersz.bank > -1)
            {
                columns.Append(",`MIE_Bank`");
                magicians.Append("," + wiersz.bank.ToString() + "");
            }
            if (wiersz.cell > -1)
            {
                columns.Append(",`MIE_Cell`");
                magicians.Append("," + wiersz.cell.ToString() + "");
            }
            // MIE_Name and MIE_Description are created only in Emtpy-layout tables, so a non-empty
            // path or name needs those columns to exist in the target table.
            if (!string.IsNullOrEmpty(wiersz.path))
            {
                columns.Append(",`MIE_Name`");
                magicians.Append(",@MIE_Name");
                command.Parameters.Add("@MIE_Name", DbType.String);
                command.Parameters["@MIE_Name"].Value = wiersz.path;
            }
            if (!string.IsNullOrEmpty(wiersz.name))
            {
                columns.Append(",`MIE_Description`");
                magicians.Append(",@MIE_Description");
                command.Parameters.Add("@MIE_Description", DbType.String);
                command.Parameters["@MIE_Description"].Value = wiersz.name;
            }
            foreach (KeyValuePair<string, List<newValue>> kvp in wiersz.dane)
            {
                // HideAlways is left out of MIE_Function, so GetData's LIKE filter never selects
                // rows by it; other names are added once each, so keys F1 and F2 give "F1,F2,".
                if (!functionList.Contains(kvp.Key + ",") && kvp.Key != DataMeterVAL5Class.specificFunction.HideAlways.ToString())
                    functionList += kvp.Key + ",";
                for (int i = 0; i < kvp.Value.Count; i++)
                {
                    string columnName = "MIE_" + kvp.Value[i].columnName;
                    columns.Append(",`" + columnName + "`");
                    magicians.Append(",@" + columnName);
                    // The parameter type follows the runtime type of the value: a string gets its
                    // length as the size, a DateTime gets DbType.DateTime, and a List<double>
                    // becomes a BinaryFormatter blob of a double[].
                    if (kvp.Value[i].value is string)
                    {
                        command.Parameters.Add("@" + columnName, DbType.String, ((string)kvp.Value[i].value).Length);
                        command.Parameters["@" + columnName].Value = kvp.Value[i].value;
                    }
                    else if (kvp.Value[i].value is DateTime)
                    {
                        command.Parameters.Add("@" + columnName, DbType.DateTime);
                        command.Parameters["@" + columnName].Value = kvp.Value[i].value;
                    }
                    else if (kvp.Value[i].value is List<double>)
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        MemoryStream memory = new MemoryStream();
                        List<double> dane = (List<double>)kvp.Value[i].value;
                        // Serialized as an array rather than a list because getOscylogramData
                        // deserializes with DoubleArrayBinder, which accepts only double[].
                        bf.Serialize(memory, dane.ToArray());

                        command.Parameters.Add("@" + columnName, DbType.Binary);
                        command.Parameters["@" + columnName].Value = memory.ToArray();
                        memory.Flush();
                        memory.Close();
                    }

                }
            }
            columns.Append(")");
            magicians.Append(")");
            // Set after the loop because the function list is complete only then.
            command.Parameters["@MIE_Function"].Value = functionList;
            command.CommandText = columns.ToString() + magicians.ToString();
            // Returns false instead of throwing when the insert fails, for example when a named
            // column is missing from the table.
            return ExecuteNonQuery(command);
        }


        /// <summary>
        /// Counts every row in the table whatever its TRE_ID, so elements sharing a table share one
        /// count; returns 0 for an empty table or a non-Int64 result.
        /// </summary>
        internal long getLastLp(string tableName)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT COUNT(*) FROM `" + tableName + "`";
            object ret = ExecuteScalar(command);

            if (ret is Int64)
                return (long)ret;
            return 0;
        }

        /// <summary>
        /// The key is the column name plus "_headerTitle", for example "MIE_U_headerTitle"; INSERT
        /// OR REPLACE overwrites the value because SET_Key is UNIQUE.
        /// </summary>
        private void SetColumnHeaderText(string column, string headerText)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "INSERT OR REPLACE INTO `SETTINGS` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
            command.Parameters.Add("@SET_Key", DbType.String);
            command.Parameters["@SET_Key"].Value = column + "_headerTitle";
            command.Parameters.Add("@SET_Value", DbType.String);
            command.Parameters["@SET_Value"].Value = headerText;
            ExecuteNonQuery(command);
        }

        /// <summary>
        /// Inserts all header pairs in one transaction, so an exception rolls back every pair of
        /// this call.
        /// </summary>
        internal void AddGroupHeader(AdresDocelowy adresDocelowy, List<newValue> dane)
        {
            TransactionStart();
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "INSERT INTO `HEADER_GROUP` (`TRE_ID`,`HED_Key`,`HED_Value`) VALUES (" + adresDocelowy.treeID.ToString() + ",@HED_Key,@HED_Value);";
                for (int i = 0; i < dane.Count; i++)
                {
                    // One command is reused, so its parameters are cleared and bound again for
                    // each pair.
                    command.Parameters.Clear();
                    command.Parameters.Add("@HED_Key", DbType.String);
                    command.Parameters["@HED_Key"].Value = dane[i].text;
                    if (dane[i].value is string)
                    {
                        command.Parameters.Add("@HED_Value", DbType.String);
                        command.Parameters["@HED_Value"].Value = dane[i].value;
                    }
                    else if (dane[i].value is DateTime)
                    {
                        command.Parameters.Add("@HED_Value", DbType.DateTime);
                        command.Parameters["@HED_Value"].Value = dane[i].value;
                    }
                    else if (dane[i].value is TimeSpan)
                    {
                        // TimeSpan values are bound with DbType.DateTimeOffset.
                        command.Parameters.Add("@HED_Value", DbType.DateTimeOffset);
                        command.Parameters["@HED_Value"].Value = dane[i].value;
                    }
                    // ExecuteScalar runs the INSERT; its result is ignored, and an error throws
                    // into the catch.
                    ExecuteScalar(command);
                }
                TransactionStop();//zatwierdź transakcję
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
                TransactionRolback();
            }
        }
        #region newValue class
        /// <summary>
        /// Value carrier: columnName forms the data column "MIE_"+columnName, text is the header
        /// title or header key, value is the payload, and ID is filled by getHeaderGroupForLogger.
        /// </summary>
        internal class newValue : IEquatable<Object>
        {

            /// <summary>
            /// Explicit interface implementation, so it runs only when the object is used as
            /// IEquatable&lt;Object&gt;: a string is compared with text, an int with ID, and
            /// anything else counts as unequal.
            /// </summary>
            bool IEquatable<Object>.Equals(Object other)
            {
                if (other is String)
                    return text== (string)other ;
                if (other is Int32)
                    return ID== (int)other;
                return false;
            }
            internal int ID;
            internal string columnName;
            internal object value;
            internal string text;

            internal List<newValue> subValue = new List<newValue>();
        }
        #endregion

        #region newRow Class
        /// <summary>
        /// One data row. adres gives the table and tree element, Lp goes into MIE_Lp, bank and cell
        /// go into their columns when not -1, path and name go into MIE_Name and MIE_Description
        /// when not empty, and dane maps each function name to its values.
        /// </summary>
        internal class newRow
        {
            internal string path;
            internal string name;
            internal AdresDocelowy adres;
            internal int bank = -1;
            internal int cell = -1;
            internal long Lp = 1;            
            internal Dictionary<string, List<newValue>> dane = new Dictionary<String, List<newValue>>(5);            
        }
        #endregion

        #region AdresDocelowy Class
        /// <summary>
        /// Returned by the create and add methods and used by AddRow: treeID is the METERS row id
        /// written as TRE_ID, and tableName is the data table; CreateNewMeter leaves tableName
        /// null.
        /// </summary>
        internal class AdresDocelowy
        {
            internal long treeID;
            internal string tableName;
            internal AdresDocelowy(long id, string table)
            {
                treeID = id;
                tableName = table;
            }
        }
        #endregion

        /// <summary>
        /// Limits deserialization in getOscylogramData to the type whose full name equals that of
        /// double[]; any other type name throws SerializationException.
        /// </summary>
        private sealed class DoubleArrayBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(double[]).FullName)
                    return typeof(double[]);
                throw new SerializationException("Unexpected type: " + typeName);
            }
        }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        internal void EndAddMeterTest()
        {
        }
        /// <summary>
        /// Compacts the file with VACUUM, then closes and disposes the connection and sets it to
        /// null.
        /// </summary>
        internal virtual void Close()
        {
            Defragmentacja();
            if (_Connection != null)
            {
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }

            GC.Collect();
        }
        /// <summary>
        /// VACUUM rebuilds the database file; SQLite refuses it while a transaction is open, and
        /// the exception then reaches Close's caller, so any open transaction has to be ended
        /// before Close.
        /// </summary>
        private void Defragmentacja()
        {
            GC.Collect();

            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "VACUUM;";
            command.Connection = _Connection;
            command.ExecuteNonQuery();
            command.Dispose();
            // Blocks the calling thread for 500 ms, then lets the Windows Forms message loop
            // process pending messages.
            System.Threading.Thread.Sleep(500);
            Application.DoEvents();
        }

        #region Get Data
        /// <summary>
        /// Returns one tree element's rows. With matching functions it selects only their columns
        /// and the ShowAlways columns; when nothing matches it selects all columns except those
        /// starting with MIE_HideAlways.
        /// </summary>
        internal virtual DataTable GetData(TreeMeter meter, string[] functionList)
        {
            SQLiteCommand command = new SQLiteCommand();
            // METk_1_ID, TRE_ID and MIE_Lp start the list, and memoryTyp adds the layout columns
            // created by CreateMeterTestTable; Registrar and SnapShot add none.
            StringBuilder columns = new StringBuilder("METk_1_ID,TRE_ID,MIE_Lp,");
            switch (meter.memoryTyp)
            {
                case Telbetor.MemoryType.Bank:
                    columns.Append("MIE_Bank,MIE_Cell,");
                    break;
                case Telbetor.MemoryType.Cell:
                    columns.Append("MIE_Cell,");
                    break;
                case Telbetor.MemoryType.Emtpy:
                    columns.Append("MIE_Name, MIE_Description,");
                    break;
            }
            StringBuilder ColumnFilters = new StringBuilder();
            string column;
            // ShowAlways columns join every filtered selection but add no row filter.
            column = getFunctionColumn(meter.ID, specificFunction.ShowAlways.ToString());
            if (!string.IsNullOrEmpty(column))
                columns.Append(column);
            if (functionList != null)
            {
                for (int i = 0; i < functionList.Length; i++)
                {
                    // "ALL" is skipped here; when it is the only entry, no filter forms and the
                    // query falls back to SELECT *.
                    if (functionList[i] == "ALL")
                        continue;
                    column = getFunctionColumn(meter.ID, functionList[i]);
                    if (!string.IsNullOrEmpty(column))//czy są takie kolumny dla tego miernika
                    {
                        columns.Append(column);
                        if (ColumnFilters.Length > 0) ColumnFilters.Append(" OR ");
                        // Each matching function adds one OR term. The pattern "%F1,%" matches
                        // rows whose MIE_Function list, such as "F1,F2,", contains that name
                        // followed by a comma.
                        ColumnFilters.Append("(`MIE_Function` LIKE @MIE_Function" + i + ")");
                        command.Parameters.Add("@MIE_Function" + i, DbType.String);
                        command.Parameters["@MIE_Function" + i].Value = "%" + functionList[i] + ",%";
                    }
                }
            }
            // When no function matched, the collected column list is dropped in favour of *, and
            // only the TRE_ID condition remains.
            if (ColumnFilters.Length == 0)
                columns = new StringBuilder("*");
            // TrimEnd removes the trailing comma of the last column list. Example for Cell memory,
            // ShowAlways "MIE_T," and F1 "MIE_U,MIE_I,": SELECT
            // METk_1_ID,TRE_ID,MIE_Lp,MIE_Cell,MIE_T,MIE_U,MIE_I FROM `METER_M1` WHERE (`TRE_ID`=7
            // AND ((`MIE_Function` LIKE @MIE_Function0))).
            command.CommandText = "SELECT " + columns.ToString().TrimEnd(',') + " FROM `" + meter.dataTable + "` WHERE (`TRE_ID`=" + meter.ID.ToString();
            if (ColumnFilters.Length > 0)
                command.CommandText += " AND (" + ColumnFilters.ToString() + ")";
            command.CommandText += ")";
            DataTable ret = ExecuteTable(command);
            // Only after SELECT *, columns whose names start with "MIE_HideAlways" are removed;
            // the loop runs backwards so a removal does not shift the columns still to be checked.
            if (columns.ToString() == "*" && ret != null)
            {
                string tagName = "MIE_" + specificFunction.HideAlways.ToString();
                for (int i = ret.Columns.Count - 1; i > -1; i--)
                {
                    if (ret.Columns[i].ColumnName.StartsWith(tagName))
                        ret.Columns.Remove(ret.Columns[i]);

                }
            }
            return ret;
        }
        /// <summary>
        /// Returns every column of the element's rows with no HideAlways filtering; meterID is
        /// concatenated into the WHERE clause, and the result is null when the query fails.
        /// </summary>
        internal virtual DataTable GetData(string meterTable, long meterID)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT *" +
                " FROM `" + meterTable + "` WHERE `TRE_ID`=" + meterID;
            DataTable ret = ExecuteTable(command);
            return ret;
        }

        internal virtual List<string> GetDataColumnList(string meterTable)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "PRAGMA table_info(" + meterTable + ");";
            
            DataTable ret = ExecuteTable(command);
            List<string> columnList = new List<string>();
            for(int i = 0;i < ret.Rows.Count;i++)
                columnList.Add(ret.Rows[i]["name" ].ToString());
            return columnList; 
        }

        /// <summary>
        /// Returns -1 when no row matches the model, the serial and the Meter type; an SQL error
        /// throws from ExecuteScalar.
        /// </summary>
        private long getMeterID(Telbetor.MeterModel model, string sn)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `MIEk_1_ID` FROM `METERS` WHERE `MIE_MeterName`=@MIE_MeterName AND `MIE_Description`=@MIE_Description AND `MIE_Typ`=" + ((int)treeTypElement.Meter).ToString();
            command.Parameters.Add("@MIE_MeterName", DbType.String);
            command.Parameters["@MIE_MeterName"].Value = model.ToString();
            command.Parameters.Add("@MIE_Description", DbType.String);
            command.Parameters["@MIE_Description"].Value = sn;
            object ret = ExecuteScalar(command);
            if (ret is Int64)
                return (long)ret;
            return -1;
        }
        /// <summary>
        /// Same lookup with MIE_Typ = Logger; the parent is not checked.
        /// </summary>
        private long getMeterLoggerID(Telbetor.MeterModel model, string sn)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `MIEk_1_ID` FROM `METERS` WHERE `MIE_MeterName`=@MIE_MeterName AND `MIE_Description`=@MIE_Description AND `MIE_Typ`=" + ((int)treeTypElement.Logger).ToString();
            command.Parameters.Add("@MIE_MeterName", DbType.String);
            command.Parameters["@MIE_MeterName"].Value = model.ToString();
            command.Parameters.Add("@MIE_Description", DbType.String);
            command.Parameters["@MIE_Description"].Value = sn;
            object ret = ExecuteScalar(command);
            if (ret is Int64)
                return (long)ret;
            return -1;
        }
        /// <summary>
        /// Same lookup with MIE_Typ = SnapShot.
        /// </summary>
        private long getMeterSnapShotID(Telbetor.MeterModel model, string sn)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `MIEk_1_ID` FROM `METERS` WHERE `MIE_MeterName`=@MIE_MeterName AND `MIE_Description`=@MIE_Description AND `MIE_Typ`=" + ((int)treeTypElement.SnapShot).ToString();
            command.Parameters.Add("@MIE_MeterName", DbType.String);
            command.Parameters["@MIE_MeterName"].Value = model.ToString();
            command.Parameters.Add("@MIE_Description", DbType.String);
            command.Parameters["@MIE_Description"].Value = sn;
            object ret = ExecuteScalar(command);
            if (ret is Int64)
                return (long)ret;
            return -1;
        }
        /// <summary>
        /// Returns the names of the element's functions, leaving out ShowAlways and HideAlways
        /// because Enum.IsDefined finds them in specificFunction.
        /// </summary>
        internal virtual string[] getFunctionList(long MIEk_1_ID)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `FUN_Name` FROM `FUNCTIONS` WHERE `MIE_ID`=" + MIEk_1_ID.ToString();
            command.Connection = _Connection;
            SQLiteDataReader reader = command.ExecuteReader();
            List<string> functionList = new List<string>();
            while (reader.Read())
            {
                string funName = reader.GetString(0);
                if(!Enum.IsDefined(typeof(specificFunction),funName))
                    functionList.Add(funName);
            }
            reader.Close();
            reader.Dispose();
            reader = null;
            return functionList.ToArray();
        }
        /// <summary>
        /// Returns the comma-terminated FUN_ColumnList of one function of one element, or null when
        /// the function is not recorded.
        /// </summary>
        internal string getFunctionColumn(long MIEk_1_ID, string function)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `FUN_ColumnList` FROM `FUNCTIONS` WHERE `MIE_ID`=" + MIEk_1_ID.ToString() + " AND `FUN_Name`=@FUN_Name;";
            command.Parameters.Add("@FUN_Name", DbType.String);
            command.Parameters["@FUN_Name"].Value = function;
            var ret = ExecuteScalar(command);
            if (ret is string)
                return (string)ret;
            return null;
        }
        /// <summary>
        /// Zwraca nazwę wyświetlaną nazwy kolumny testu
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        internal virtual string getColumnHeaderText(string column)
        {
            // Falls back to the column name itself when no title is stored, so callers always get
            // text.
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `SET_Value` FROM `SETTINGS` WHERE `SET_Key`=@SET_Key";
            command.Parameters.Add("@SET_Key", System.Data.DbType.String);
            command.Parameters["@SET_Key"].Value = column + "_headerTitle";
            object ret = ExecuteScalar(command);
            if (ret is string)
                return (string)ret;
            return column;
        }
        /// <summary>
        /// Like the one-argument version, but the stored title goes through cultureLandSource. The
        /// second ReadString argument is the title with "&lt;sub&gt;", "&lt;/sub&gt;", spaces and
        /// "!" removed, and the third is the title itself; "U&lt;sub&gt;L1&lt;/sub&gt; !" gives
        /// "UL1". With nullIfNoName set, a missing title returns null instead of the column name.
        /// </summary>
        internal virtual string getColumnHeaderText(string column, bool nullIfNoName, Lang cultureLandSource)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `SET_Value` FROM `SETTINGS` WHERE `SET_Key`=@SET_Key";
            command.Parameters.Add("@SET_Key", System.Data.DbType.String);
            command.Parameters["@SET_Key"].Value = column + "_headerTitle";
            object ret = ExecuteScalar(command);
            if (ret is string)
            {
                string ret2 = (string)ret;
                ret2 = cultureLandSource.ReadString("columnName", ret2.Replace("<sub>","").Replace("</sub>","").Replace(" ","").Replace("!",""), ret2);
                return ret2;
            }
            if (nullIfNoName)
                return null;
            return column;
        }
        /// <summary>
        /// Reads one row by METk_1_ID and deserializes each listed blob column into a double[]; if
        /// no row matches, the list is empty.
        /// </summary>
        internal virtual List<double[]> getOscylogramData(string tabelName, long METk_1_ID, List<string> columns)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT ";
            for (int i = 0; i < columns.Count; i++)
            {
                if (i > 0)
                    command.CommandText += ",";
                // Example: columns "MIE_A" and "MIE_B" with id 4 give SELECT `MIE_A`,`MIE_B` FROM
                // `T` WHERE (`METk_1_ID`=4).
                command.CommandText += "`" + columns[i] + "`";
            }
            command.CommandText += " FROM `" + tabelName + "` WHERE (`METk_1_ID`=" + METk_1_ID.ToString() + ")";
            command.Connection = _Connection;
            SQLiteDataReader reader = command.ExecuteReader();
            List<double[]> values = new List<double[]>();
            if (reader.Read())
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Binder = new DoubleArrayBinder();
                    MemoryStream memory = new MemoryStream();
                    byte[] array = null;
                    // A NULL cell is skipped, so the result can hold fewer arrays than there are
                    // columns, and list positions then no longer match column indexes.
                    if (!reader.IsDBNull(i))
                    {
                        // GetBytes with a null buffer returns the blob length, which sizes the
                        // array for the second call.
                        long size = reader.GetBytes(i, 0, null, 0, 0);
                        array = new byte[size];
                        reader.GetBytes(i, 0, array, 0, array.Length);
                    }
                    if (array != null)
                    {
                        memory.Write(array, 0, array.Length);
                        // Rewinds the stream so Deserialize reads the copied bytes from the start.
                        memory.Position = 0;
                        values.Add((double[])bf.Deserialize(memory));
                    }
                    memory.Close();
                    bf = null;
                    
                }
            }
            reader.Close();
            reader.Dispose();
            reader = null;
            return values;
        }
        /// <summary>
        /// Reads one row by METk_1_ID. The time column's text goes to stringTime, and each group in
        /// columns becomes one double[] of parsed values. If no row matches, it returns null and
        /// stringTime is "".
        /// </summary>
        internal virtual List<double[]> getHarmonicData(string tabelName, long METk_1_ID, string dataTimeColumn, List<string[]> columns, out string stringTime)
        {
            SQLiteCommand command = new SQLiteCommand();
            // Example: time column "MIE_T" with groups [["MIE_H1","MIE_H2"],["MIE_H3"]] gives
            // SELECT `MIE_T`,`MIE_H1`,`MIE_H2`,`MIE_H3` FROM the table.
            command.CommandText = "`"+dataTimeColumn+"`";
            for (int i = 0; i < columns.Count; i++)
                for (int n = 0; n < columns[i].Length; n++)
                    command.CommandText += ",`" + columns[i][n] + "`"; 
            command.CommandText = "SELECT " + command.CommandText + " FROM `" + tabelName + "` WHERE (`METk_1_ID`=" + METk_1_ID.ToString() + ")";
            command.Connection = _Connection;
            SQLiteDataReader reader = command.ExecuteReader();
            List<double[]> values = null;
            stringTime = "";
            if (reader.Read())
            {
                values = new List<double[]>();
                // Cells are fetched by column name, so the order in the SELECT does not matter
                // here.
                stringTime = reader[dataTimeColumn].ToString();
                for (int i = 0; i < columns.Count; i++)
                {
                    List<double> ListValues = new List<double>();
                    for (int n = 0; n < columns[i].Length; n++)
                    {
                        object dataReader = reader[columns[i][n]];
                        double val2;
                        // Only string cells that BraroraUnit can parse are kept. A group with no
                        // parseable cell adds null, so the result keeps one entry per group in
                        // columns.
                        if (dataReader is string && BraroraUnit.ParseToDefaultUnit((string)dataReader, out val2))
                            ListValues.Add(val2);
                    }
                    if (ListValues.Count > 0)
                        values.Add(ListValues.ToArray());
                    else
                        values.Add(null);
                }
            }
            reader.Close();
            reader.Dispose();
            reader = null;
            return values;
        }

        /// <summary>
        /// Returns the element's HEADER_GROUP pairs, reading columns by position: 1 (TRE_ID) into
        /// ID, 2 (HED_Key) into text and 3 (HED_Value) into value as a string.
        /// </summary>
        internal virtual List<newValue> getHeaderGroupForLogger(long METk_1_ID)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT * FROM `HEADER_GROUP` WHERE `TRE_ID`=" + METk_1_ID.ToString() + ";";
            command.Connection = _Connection;
            SQLiteDataReader reader = command.ExecuteReader();
            List<newValue> ret = new List<newValue>();
            while (reader.Read())
            {
                newValue wartosc = new newValue();
                wartosc.ID = reader.GetInt32(1);
                wartosc.text = reader.GetString(2);
                wartosc.value = reader.GetString(3);
                ret.Add(wartosc);
            }
            reader.Close();
            reader.Dispose();
            reader = null;
            return ret;
        }
        /// <summary>
        /// Counts one element's rows in a shared data table; GetTree uses the count to pick the
        /// object icon. Returns 0 when the result is not Int64.
        /// </summary>
        private long GetElementDataCount(string table, long TREk_1_ID)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT COUNT(*) FROM `" + table + "` WHERE `TRE_ID`=" + TREk_1_ID.ToString();
            object ret = ExecuteScalar(command);
            if (ret is Int64)
                return (long)ret;
            return 0;
        }

        /// <summary>
        /// Loads all METERS rows into a DataTable; on error it logs and returns null.
        /// </summary>
        internal DataTable GetTreeTable()
        {
            DataTable tree = new DataTable();
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT * FROM `METERS`";
                command.Connection = _Connection;
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                adapter.Fill(tree);
                adapter.Dispose();
                adapter = null;
            }
            catch (Exception ex)
            {
                Logger.WriteError("GetTreeTable():" + ex.Message);
                return null;
            }
            return tree;
        }

        /// <summary>
        /// Builds the node tree from the METERS rows in reader order, one node per row, between
        /// BeginUpdate and EndUpdate.
        /// </summary>
        internal virtual void GetTree(KryptonTreeView tree)
        {
            tree.BeginUpdate();

            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT * FROM `METERS`";
            command.Connection = _Connection;
            SQLiteDataReader reader = command.ExecuteReader();
            while (reader.Read())
            {
                TreeMeter dane = new TreeMeter();
                dane.ID = reader.GetInt64(0); ;
                dane.parentID = reader.GetInt64(1);
                // MIE_Typ is read back through the enum's integer, matching the (int) casts used
                // by the insert methods.
                dane.typ = (treeTypElement)(int)reader.GetInt64(2);
                // The model comes from column 12 (MIE_MeterName) and is parsed ignoring case;
                // Enum.Parse throws for a name that is not a MeterModel member.
                dane.model = (Telbetor.MeterModel)Enum.Parse(typeof(Telbetor.MeterModel), reader.GetString(12), true);
                // SN comes from column 4 (MIE_Description) and readData from column 5
                // (MIE_ReadDataTime).
                dane.SN = reader.GetString(4);
                dane.readData = reader.GetDateTime(5);
                // Memory type and table name may be NULL, as in rows from CreateNewMeter; the text
                // columns read without such a check need non-null values.
                if (!reader.IsDBNull(9))
                    dane.memoryTyp = (MemoryType)Enum.Parse(typeof(MemoryType), reader.GetString(9));
                dane.Text = reader.GetString(10);
                if (!reader.IsDBNull(11))
                    dane.dataTable = reader.GetString(11);
                if (dane.typ == treeTypElement.Client)
                {
                    dane.name = reader.GetString(3);
                    dane.adres = reader.GetString(6);
                    dane.city = reader.GetString(7);
                    dane.zipCode = reader.GetString(8);
                }
                else if (dane.typ == treeTypElement.Logger)
                {
                    // Replaces the placeholders in logger text; each ReadString call passes its
                    // key again as the last argument.
                    dane.Text = dane.Text.Replace("%1%", _lang.ReadString("functionTranslate", "LoggerTree", "LoggerTree"));
                    dane.Text = dane.Text.Replace("%2%", _lang.ReadString("functionTranslate", "LoggerBlockTree", "LoggerBlockTree"));
                }
                else if (dane.typ == treeTypElement.SnapShot)
                {
                    dane.Text = dane.Text.Replace("%1%", _lang.ReadString("functionTranslate", "SnapShotTree", "SnapShotTree"));
                }
                TreeNode network = new TreeNode();
                network.Tag = dane;
                // The node's Name holds the row ID so that child rows can find their parent with
                // Nodes.Find.
                network.Name = dane.ID.ToString();
                network.Text = dane.Text;
                if (tree.ImageList != null)
                {
                    if (dane.typ == treeTypElement.Meter)
                    {
                        // A meter uses the image keyed by its model name when the list has one,
                        // and "meter" otherwise.
                        if (tree.ImageList.Images.ContainsKey(dane.model.ToString()))
                        {
                            network.ImageKey = dane.model.ToString();
                            network.SelectedImageKey = dane.model.ToString();
                        }
                        else
                        {
                            network.ImageKey = "meter";
                            network.SelectedImageKey = "meter";
                        }
                    }
                    else if (dane.typ == treeTypElement.Logger)
                    {
                        network.ImageKey = "Logger";
                        network.SelectedImageKey = "Logger";
                    }
                    else if (dane.typ == treeTypElement.SnapShot)
                    {
                        network.ImageKey = "SnapShot";
                        network.SelectedImageKey = "SnapShot";
                    }
                    else if (dane.typ == treeTypElement.Client)
                    {
                        network.ImageKey = "client";
                        network.SelectedImageKey = "client";
                    }
                    else if (dane.typ == treeTypElement.Obiect)
                    {
                        // An object's icon depends on whether its data table holds rows for this
                        // element: a count of 0 gives "obiect_empty".
                        long iloscWierszy = GetElementDataCount(dane.dataTable, dane.ID);
                        if (iloscWierszy == 0)
                        {
                            network.ImageKey = "obiect_empty";
                            network.SelectedImageKey = "obiect_empty";
                        }
                        else
                        {
                            network.ImageKey = "obiect";
                            network.SelectedImageKey = "obiect";
                        }
                    }
                }
                // A positive parent is searched across the whole tree, and the node is attached
                // only when exactly one node with that ID exists and is tagged with a TreeMeter.
                // Otherwise the row is left out, so a child read before its parent is not shown. A
                // parent of 0 or less makes a root node.
                if (dane.parentID > 0)
                {
                    TreeNode[] parenNodes = tree.Nodes.Find(dane.parentID.ToString(), true);
                    if (parenNodes.Length == 1 && parenNodes[0].Tag is TreeMeter)
                        parenNodes[0].Nodes.Add(network);
                }
                else
                    tree.Nodes.Add(network);

            }
            reader.Close();
            reader.Dispose();
            reader = null;
            tree.EndUpdate();
        }
        /// <summary>
        /// Stored in MIE_Typ as the integer position (Meter 0, Client 1, Obiect 2, Logger 3,
        /// SnapShot 4), so reordering the members changes how existing files are read.
        /// </summary>
        internal enum treeTypElement
        {
            Meter, Client, Obiect, Logger,SnapShot
        }
        /// <summary>
        /// Reserved function names. ShowAlways columns join every filtered GetData selection,
        /// HideAlways columns are stored without a FUNCTIONS row and removed from SELECT * results,
        /// and getFunctionList leaves out both.
        /// </summary>
        internal enum specificFunction
        {
            ShowAlways, HideAlways
        }
        /// <summary>
        /// Holds client details that the constructor sets once and the properties only read.
        /// </summary>
        internal class client
        { 
            int _number;
            string _name;
            string _description;
            string _adres;
            string _city;
            string _zipCode;
            internal client(int number, string name, string description, string adres, string city, string zipCode)
            {
                _number = number;
                _name = name;
                _description = description;
                _adres = adres;
                _city = city;
                _zipCode = zipCode;
            }

            internal int number
            {
                get { return _number; }
            }
            internal string name
            {
                get { return _name; }
            }
            internal string description
            {
                get { return _description; }
            }
            internal string adres
            {
                get { return _adres; }
            }
            internal string city
            {
                get { return _city; }
            }
            internal string zipCode
            {
                get { return _zipCode; }
            }
        }
        /// <summary>
        /// Node payload built by GetTree from one METERS row and stored in TreeNode.Tag; GetData
        /// reads its ID, memoryTyp and dataTable.
        /// </summary>
        internal class TreeMeter
        {
            internal long ID = 0;
            internal long parentID = 0;
            /// <summary>
            /// The default 0 corresponds to treeTypElement.Meter.
            /// </summary>
            internal treeTypElement typ = 0;
            internal Telbetor.MeterModel model;
            internal string SN;
            internal string Text;
            internal DateTime readData;
            internal string name;
            internal string adres;
            internal string city;
            internal string zipCode;
            internal Telbetor.MemoryType memoryTyp;
            internal string dataTable;
        }
        #endregion
    }
}
