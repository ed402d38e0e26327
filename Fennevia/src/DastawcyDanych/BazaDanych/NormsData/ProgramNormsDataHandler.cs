/*
 * Keeps norms and their required values in one SQLite file as a four-level tree. NORMS rows own
 * TYPES rows through TYP_NormID, TYPES own SUBTYPES through SUB_TypeID, and SUBTYPES own
 * REQUIREDVALUES through REQ_SubtypeID, while TYP_TEMPLATE and REQ_TEMPLATE hold seed rows for the
 * editor. Every constructor ends with CheckVersion and then UpateIfNeed, which read the Version
 * row of Config and carry an older file forward to version 5, seeding up to two norms on the way.
 * A norm travels as a DataSet of four tables named after the database tables:
 * NormsData_GetCopyOfNorm builds it, AddNorm writes it back under new ids, and RemoveNorm deletes
 * a norm from the leaves up. All commands share the connection in _connection, and transactionIsOn
 * records whether a transaction opened through BeginTransaction is active.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.Windows.Forms;
using System.IO;

namespace Fennevia.DastawcyDanych.BazaDanych.NormsData
{
    public class ProgramNormsDataHandler : IDisposable
    {
        /// <summary>
        /// Only the constructor that takes folder paths sets the backing field, so on a handler
        /// built over a passed-in connection this property returns null.
        /// </summary>
        public string NormsDataFilePath
        {
            get { return _normsDataFilePath; }
        }

        #region private fields

        private string _normsDataFilePath;
        /// <summary>
        /// The one connection every command in the class uses. Dispose closes and disposes it even
        /// when a caller passed it in, then sets it to null, which is what the null checks in the
        /// query methods detect.
        /// </summary>
        private SQLiteConnection _connection;
        /// <summary>
        /// The same file name is used under the data folder and under the model folder, so a model
        /// file copied across lands under the name the connection string then opens.
        /// </summary>
        private const string _fileName = "norms.db5";
        private string _modelFilePath;
        /// <summary>
        /// Set and cleared only by BeginTransaction, CommitTransaction and RollBackTransaction.
        /// AddPnEn13201Norm sends its own BEGIN and COMMIT statements and does not touch this flag.
        /// </summary>
        private bool transactionIsOn;
        /// <summary>
        /// The version the open file is taken to be at. It starts at 2, so a file whose Config
        /// table has no readable Version value is treated as version 2 and goes through every
        /// upgrade step from 2 up to 5.
        /// </summary>
        private long thisFileVersion = 2;
        /// <summary>
        /// The target version. UpateIfNeed returns at once when thisFileVersion equals it, and the
        /// create path of the protected constructor copies it into thisFileVersion so that
        /// CreateStructure records it in Config.
        /// </summary>
        private int InstanceVersion = 5;

        #endregion

        #region Constructors

        /// <summary>
        /// Uses the connection as it is given. Nothing here opens it, so it must already be open
        /// for the version check and the upgrade steps to run; otherwise their catch blocks only
        /// log the errors.
        /// </summary>
        public ProgramNormsDataHandler(SQLiteConnection connection)
        {
            _connection = connection;
            CheckVersion();
            UpateIfNeed();            
        }

        /// <summary>
        /// A new store on a connection opened elsewhere (a new protocol): the tables are created
        /// first, at this version, so the version check finds them and no upgrade step seeds norms
        /// that the caller copies in.
        /// </summary>
        protected ProgramNormsDataHandler(SQLiteConnection connection, bool create)
        {
            _connection = connection;
            if (create)
            {
                // Without this assignment the field would still hold 2. CreateStructure would then
                // write version 2, and UpateIfNeed would run the steps from 2 to 5 on the new
                // file.
                this.thisFileVersion = InstanceVersion;
                CreateStructure();
            }
            CheckVersion();
            UpateIfNeed();
        }

        public ProgramNormsDataHandler(string dataBaseLocalisation, string modelPath)
        {
            #region data

            // Both folders get a trailing backslash so the file name can be appended directly. For
            // example, a folder "data" gives "data\norms.db5".
            if (!dataBaseLocalisation.EndsWith("\\")) dataBaseLocalisation = dataBaseLocalisation + "\\";
            if (!modelPath.EndsWith("\\")) modelPath = modelPath + "\\";

            _normsDataFilePath = dataBaseLocalisation + _fileName;
            _modelFilePath = modelPath + _fileName;

            // Becomes true only when neither a data file nor a model file is found, or when the
            // check below finds that the copy left no file. Only in that case are the tables
            // created after the connection opens.
            bool noDataBaseFile = false;
            if (!File.Exists(_normsDataFilePath))
            {
                if (File.Exists(_modelFilePath))
                {
                    // An existing data file is never replaced, because this copy runs only when
                    // the data file is absent.
                    File.Copy(_modelFilePath, _normsDataFilePath, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(_normsDataFilePath);
                }
                else
                {
                    noDataBaseFile = true;
                }
            }
            // Checked again after the copy branch, so a copy that did not produce a file also
            // leads to the tables being created.
            if (!File.Exists(_normsDataFilePath))
            {
                noDataBaseFile = true;
            }

            string connectionString = "Data Source=" + _normsDataFilePath +
                ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
            _connection = new SQLiteConnection(connectionString);
            // Opening a path that does not exist makes SQLite create an empty database file there.
            // That empty file is the one the noDataBaseFile branch then sets up.
            _connection.Open();

            if (noDataBaseFile)
            {
                // The new file is closed while SetFileAttributes runs on it, then reopened. Around
                // that call, the two 100 ms sleeps with Application.DoEvents let the calling
                // thread process its pending window messages.
                _connection.Close();
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_normsDataFilePath);
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                _connection.Open();
                // CreateStructure writes thisFileVersion, still 2 here, into Config. UpateIfNeed
                // then runs the steps from 2 to 5, so a newly created file receives the two seeded
                // norms as well.
                CreateStructure();
            }

            CheckVersion();
            UpateIfNeed();
            #endregion
        }

        #endregion

        /// <summary>
        /// The tables declare no foreign keys, so nothing cascades. The norm is first read back as
        /// a DataSet; then its required values, subtypes and types are deleted level by level from
        /// the leaves up, and the NORMS row last. Each delete method logs and swallows its own
        /// errors, so a failed level does not stop the later ones and the commit still runs. An
        /// unknown id yields empty tables, and every delete then matches nothing.
        /// </summary>
        public void RemoveNorm(string normId)
        {
            // BeginTransaction does nothing when transactionIsOn is already true. In that case the
            // CommitTransaction below commits that earlier transaction together with these
            // deletes.
            BeginTransaction();
            DataSet normSet = NormsData_GetCopyOfNorm(normId);
            foreach (DataRow subtypeRow in normSet.Tables["SUBTYPES"].Rows)
            {
                NormsData_RemoveRequiredValuesForSubtype(subtypeRow["SUBk_1_ID"].ToString());
            }
            foreach (DataRow typeRow in normSet.Tables["TYPES"].Rows)
            {
                NormsData_RemoveSubtypesForType(typeRow["TYPk_1_ID"].ToString());
            }
            foreach (DataRow normRow in normSet.Tables["NORMS"].Rows)
            {
                NormsData_RemoveTypesForNorm(normRow["NORk_1_ID"].ToString());
            }
            NormsData_RemoveNorm(normId);
            CommitTransaction();
        }

        /// <summary>
        /// last_insert_rowid() holds the rowid of the most recent successful INSERT on this
        /// connection, whatever table it went to. The table name only sets how many rows the SELECT
        /// yields: one per row of that table, all carrying the same value, and ExecuteScalar takes
        /// the first. On a table with no rows the SELECT returns nothing, ExecuteScalar gives null
        /// and ToString throws. Every call in this class passes a fixed table name, which is
        /// concatenated into the SQL text.
        /// </summary>
        public string LastInsertedRowId(String tableName)
        {
            var cmd = new SQLiteCommand(_connection);
            cmd.CommandText = "SELECT last_insert_rowid() FROM " + tableName + ";";
            return cmd.ExecuteScalar().ToString();
        }

        /// <summary>
        /// Returns new norm ID
        /// </summary>
        /// <param name="dataSet"></param>
        /// <returns>New norm ID, or null when the add failed and was rolled back</returns>
        public string AddNorm(DataSet dataSet)
        {
            // Holds the id of the latest NORMS row inserted. When the DataSet has several NORMS
            // rows, all are inserted but only the last id is returned. When it has none, the
            // method commits without inserting anything and returns null, although no error
            // occurred.
            string newNormId = null;
            try
            {
                BeginTransaction();
                // The four commands are prepared once and only their parameter values change
                // inside the loops. Every column is bound as a string; the id columns have INTEGER
                // affinity, so SQLite stores numeric strings there as integers and later joins on
                // them still match.
                var addNormCommand = new SQLiteCommand(_connection);
                addNormCommand.CommandText = "INSERT INTO NORMS (NOR_Name, NOR_Type, NOR_IsLocked) VALUES (@NOR_Name, @NOR_Type, @NOR_IsLocked);";
                addNormCommand.Parameters.Add("@NOR_Name", DbType.String);
                addNormCommand.Parameters.Add("@NOR_Type", DbType.String);
                addNormCommand.Parameters.Add("@NOR_IsLocked", DbType.String);

                var addTypeCommand = new SQLiteCommand(_connection);
                addTypeCommand.CommandText = "INSERT INTO TYPES (TYP_NormID, TYP_Name) VALUES (@TYP_NormID, @TYP_Name);";
                addTypeCommand.Parameters.Add("@TYP_Name", DbType.String);
                addTypeCommand.Parameters.Add("@TYP_NormID", DbType.String);

                var addSubtypeCommand = new SQLiteCommand(_connection);
                addSubtypeCommand.CommandText = "INSERT INTO SUBTYPES (SUB_TypeID, SUB_Name) VALUES (@SUB_TypeID, @SUB_Name);";
                addSubtypeCommand.Parameters.Add("@SUB_Name", DbType.String);
                addSubtypeCommand.Parameters.Add("@SUB_TypeID", DbType.String);

                var addRequiredCommand = new SQLiteCommand(_connection);
                addRequiredCommand.CommandText = "INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value,REQ_Order) VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value, @REQ_Order);";
                addRequiredCommand.Parameters.Add("@REQ_SubtypeID", DbType.String);
                addRequiredCommand.Parameters.Add("@REQ_TagName", DbType.String);
                addRequiredCommand.Parameters.Add("@REQ_Description", DbType.String);
                addRequiredCommand.Parameters.Add("@REQ_Sign", DbType.String);
                addRequiredCommand.Parameters.Add("@REQ_Value", DbType.String);
                addRequiredCommand.Parameters.Add("@REQ_Order", DbType.String);

                // Old ids in the DataSet only link its rows to each other; each child is inserted
                // under the id its parent has just received. Example: a norm with NORk_1_ID 7
                // owning type 21 is inserted as, say, norm 40. The TYPES rows with TYP_NormID 7
                // are then inserted with TYP_NormID 40, the first getting id 95, and the SUBTYPES
                // rows whose SUB_TypeID is 21 are inserted with SUB_TypeID 95.
                foreach (DataRow norm in dataSet.Tables["NORMS"].Rows)
                {
                    addNormCommand.Parameters["@NOR_Name"].Value = norm["NOR_Name"].ToString();
                    addNormCommand.Parameters["@NOR_Type"].Value = norm["NOR_Type"].ToString();
                    addNormCommand.Parameters["@NOR_IsLocked"].Value = norm["NOR_IsLocked"].ToString();

                    addNormCommand.ExecuteNonQuery();
                    // Read straight after the insert, because last_insert_rowid() is per
                    // connection and any other insert in between would change it.
                    string normId = LastInsertedRowId("NORMS");
                    newNormId = normId;

                    // DataTable.Select filters the DataSet's own TYPES table by the old norm id,
                    // written into the filter as a quoted literal. A child row whose parent id
                    // matches no parent row is never visited, so it is not inserted.
                    foreach (DataRow type in dataSet.Tables["TYPES"].Select("TYP_NormID = '" + norm["NORk_1_ID"] + "'"))
                    {
                        addTypeCommand.Parameters["@TYP_Name"].Value = type["TYP_Name"].ToString();
                        addTypeCommand.Parameters["@TYP_NormID"].Value = normId;

                        addTypeCommand.ExecuteNonQuery();

                        // Captured before the subtype loop because each subtype insert changes
                        // last_insert_rowid(). subTypeId is taken the same way before its required
                        // values are inserted.
                        var typeId = LastInsertedRowId("TYPES");
                        foreach (DataRow subType in dataSet.Tables["SUBTYPES"].Select("SUB_TypeID = '" + type["TYPk_1_ID"] + "'"))
                        {
                            addSubtypeCommand.Parameters["@SUB_Name"].Value = subType["SUB_Name"].ToString();
                            addSubtypeCommand.Parameters["@SUB_TypeID"].Value = typeId;

                            addSubtypeCommand.ExecuteNonQuery();

                            var subTypeId = LastInsertedRowId("SUBTYPES");
                            // Every field passes through ToString, so a DBNull in the DataSet is
                            // written as an empty string rather than NULL. REQ_Order keeps the
                            // text it had in the source row.
                            foreach (DataRow requiredValue in dataSet.Tables["REQUIREDVALUES"].Select("REQ_SubtypeID = '" + subType["SUBk_1_ID"] + "'"))
                            {

                                addRequiredCommand.Parameters["@REQ_TagName"].Value = requiredValue["REQ_TagName"].ToString();
                                addRequiredCommand.Parameters["@REQ_Description"].Value = requiredValue["REQ_Description"].ToString();
                                addRequiredCommand.Parameters["@REQ_Sign"].Value = requiredValue["REQ_Sign"].ToString();
                                addRequiredCommand.Parameters["@REQ_Value"].Value = requiredValue["REQ_Value"].ToString();
                                addRequiredCommand.Parameters["@REQ_Order"].Value = requiredValue["REQ_Order"].ToString();
                                addRequiredCommand.Parameters["@REQ_SubtypeID"].Value = subTypeId;

                                addRequiredCommand.ExecuteNonQuery();
                            }
                        }
                    }
                }
                // All inserts commit together. On any exception the catch rolls them back, logs
                // the error and returns null, so the caller sees that no norm was added.
                CommitTransaction();
            }
            catch (Exception ex)
            {
                RollBackTransaction();
                Logger.WriteError("Problem z dodawaniem normy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
            // This runs after commit. It returns the id of the last norm inserted above.
            return newNormId;
        }

        /// <summary>
        /// Replaces a norm by adding the DataSet as a new norm and then deleting the old one. The
        /// norm and its children get new ids rather than keeping the old ones. AddNorm commits
        /// before RemoveNorm begins, so the two run as separate transactions; when the add fails
        /// the old norm is kept.
        /// </summary>
        public void UpdateDatabaseWithDataSet(DataSet dataSet)
        {
            // Read before AddNorm runs, while the DataSet still carries the old id. An empty NORMS
            // table makes this indexer throw, and nothing here catches that exception.
            string normId = dataSet.Tables["NORMS"].Rows[0]["NORk_1_ID"].ToString();
            if (AddNorm(dataSet) != null)
            {
                RemoveNorm(normId);
            }
        }

        /// <summary>
        /// Runs inside one tracked transaction. CREATE TABLE IF NOT EXISTS, and INSERT OR IGNORE
        /// with fixed ids, make the table and template steps repeatable on an existing file. The
        /// Config insert has neither, so each call adds another Version row. CheckVersion then
        /// reads whichever row ExecuteScalar returns first, and the Config updates in the upgrade
        /// steps rewrite every Version row.
        /// </summary>
        public void CreateStructure()
        {
            BeginTransaction();
            string statement;

            statement = "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY,CON_Key TEXT,CON_Value TEXT);";
            var cmd = new SQLiteCommand(_connection);
            cmd.CommandText = statement;
            cmd.ExecuteNonQuery();

            // thisFileVersion is concatenated as quoted text into a TEXT column, which is why
            // CheckVersion normally has to parse a string.
            cmd.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + this.thisFileVersion + "')";
            cmd.ExecuteNonQuery();

            statement = "CREATE TABLE IF NOT EXISTS `NORMS` (NORk_1_ID INTEGER PRIMARY KEY,NOR_Name TEXT,NOR_Type TEXT,NOR_IsLocked TEXT);";
            cmd = new SQLiteCommand(_connection);
            cmd.CommandText = statement;
            cmd.ExecuteNonQuery();

            // TYP_NormID, SUB_TypeID and REQ_SubtypeID are plain INTEGER columns with no
            // REFERENCES clause, so the parent-child links exist only through the values the
            // insert methods write.
            statement = "CREATE TABLE IF NOT EXISTS `TYPES` (TYPk_1_ID INTEGER PRIMARY KEY,TYP_NormID INTEGER,TYP_Name TEXT);";
            cmd = new SQLiteCommand(_connection);
            cmd.CommandText = statement;
            cmd.ExecuteNonQuery();

            statement = "CREATE TABLE IF NOT EXISTS `TYP_TEMPLATE` (TYPTEMk_1_ID INTEGER PRIMARY KEY,TYPTEM_Name TEXT);";
            cmd = new SQLiteCommand(_connection);
            cmd.CommandText = statement;
            cmd.ExecuteNonQuery();

            // The norm types offered when a norm is added (NormSelectionForm swaps 3 and 4); type 5,
            // the seeded PN-EN 13201, is kept out of the editor. The types' own names are not in the
            // repository.
            cmd.CommandText = "INSERT OR IGNORE INTO `TYP_TEMPLATE` (TYPTEMk_1_ID,TYPTEM_Name) VALUES (1,'Typ 1'),(2,'Typ 2'),(3,'Typ 3'),(4,'Typ 4');";
            cmd.ExecuteNonQuery();

            statement = "CREATE TABLE IF NOT EXISTS `REQ_TEMPLATE` (REQTEMk_1_ID INTEGER PRIMARY KEY,REQTEM_TagName TEXT,REQTEM_Description TEXT,REQTEM_Sign TEXT,REQTEM_Value TEXT,REQTEM_Order TEXT);";
            cmd = new SQLiteCommand(_connection);
            cmd.CommandText = statement;
            cmd.ExecuteNonQuery();

            // The required values a subtype gets when it is added in the norm editor: the tags the tables
            // check, with the descriptions and signs (EnumSign) the seeded norms give them and the order
            // frmOldFoton gives ROW_AverageE and ROW_Uy. The values are left for the user.
            cmd.CommandText = "INSERT OR IGNORE INTO `REQ_TEMPLATE` (REQTEMk_1_ID,REQTEM_TagName,REQTEM_Description,REQTEM_Sign,REQTEM_Value,REQTEM_Order) VALUES (@id,@tag,@description,@sign,'',@order);";
            string[][] template =
            {
                new[] { "ROW_AverageE", "Średnie natężenie oświetlenia Eśr[lx]", "2", "1" },
                new[] { "ROW_Uy", "Równomierność Uo", "2", "2" },
                new[] { "ROW_EMin", "Minimalne natężenie oświetlenia Emin[lx]", "2", "" },
                new[] { "ROW_FTi", "Wskaźnik przyrostu progowego fTi[%]", "3", "" },
                new[] { "ROW_Lsr", "Średnia wartość luminancji Lsr[cd/m²]", "2", "" },
                new[] { "ROW_Uo", "Równomierność Uo", "2", "" },
                new[] { "ROW_Ul", "Równomierność Ul", "2", "" },
                new[] { "ROW_IntensityCenter", "Natężenie ośw. pasa śr. [ Śr. * ]", "2", "" },
                new[] { "ROW_EMaxOverMinMiddle", "Stosunek Emax/Emin", "", "" }
            };
            // Row i gets id i + 1, so the nine rows receive ids 1 to 9. On a second run each id
            // already exists, and INSERT OR IGNORE leaves the stored row unchanged, its text
            // included. Empty strings in the array become empty REQTEM_Sign or REQTEM_Order
            // values, not NULL.
            for (int i = 0; i < template.Length; i++)
            {
                // One command serves every row, so the previous row's parameters are removed
                // before the new ones are added.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@id", i + 1);
                cmd.Parameters.AddWithValue("@tag", template[i][0]);
                cmd.Parameters.AddWithValue("@description", template[i][1]);
                cmd.Parameters.AddWithValue("@sign", template[i][2]);
                cmd.Parameters.AddWithValue("@order", template[i][3]);
                cmd.ExecuteNonQuery();
            }

            statement = "CREATE TABLE IF NOT EXISTS `SUBTYPES` (SUBk_1_ID INTEGER PRIMARY KEY,SUB_TypeID INTEGER,SUB_Name TEXT);";
            cmd = new SQLiteCommand(_connection);
            cmd.CommandText = statement;
            cmd.ExecuteNonQuery();

            statement = "CREATE TABLE IF NOT EXISTS `REQUIREDVALUES` (REQk_1_ID INTEGER PRIMARY KEY,REQ_SubtypeID INTEGER,REQ_TagName TEXT,REQ_Description TEXT,REQ_Sign TEXT,REQ_Value TEXT,REQ_Order TEXT);";
            var cmd2 = new SQLiteCommand(_connection) { CommandText = statement };
            cmd2.ExecuteNonQuery();
            cmd2.Dispose();

            CommitTransaction();
        }

        /// <summary>
        /// Reads the Version row of Config into thisFileVersion. A missing Config table throws, and
        /// the error is logged; a missing row gives null; a value that is neither a long nor text
        /// parsing as one is skipped. In each of these cases thisFileVersion keeps its previous
        /// value, which is 2 unless the create path set it.
        /// </summary>
        private void CheckVersion()
        {
            try
            {
                const string qure = "SELECT `CON_Value` FROM `Config` WHERE `CON_Key`='Version';";
                using (var cmd = new SQLiteCommand(qure) { Connection = this._connection })
                {
                    object confVersion = cmd.ExecuteScalar();
                    long temp;
                    // The long branch covers a value stored as an integer. Values written by this
                    // class are text and take the TryParse branch, so "3" becomes 3.
                    if (confVersion is long)
                    {
                        this.thisFileVersion = (long)confVersion;
                    }
                    else if (confVersion != null && long.TryParse(confVersion.ToString(), out temp))
                    {
                        this.thisFileVersion = temp;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
        }

        /// <summary>
        /// The steps are separate if blocks rather than else-ifs, and each ends by setting
        /// thisFileVersion to the next number. One call therefore carries a file at any version
        /// from 1 to 4 up to 5; a version-1 file runs all four steps in order. A version outside 1
        /// to 5 matches no block and is left as it is. An exception stops the remaining steps, is
        /// only logged, and the constructor still returns normally.
        /// </summary>
        private void UpateIfNeed()
        {
            try
            {
                if (this.thisFileVersion == InstanceVersion) return;
                // Renames the norm to 'PN-EN 1838', the name the fourth step later uses to find
                // it. It also rewrites the ROW_IntensityCenter description, both in stored values
                // and in the template.
                if (this.thisFileVersion == 1)
                {
                    using (var cmd = this._connection.CreateCommand())
                    {
                        cmd.CommandText = "Update `NORMS` Set `NOR_Name` = 'PN-EN 1838' where `NOR_Name` ='PN-EN 1838-2005' and `NOR_Type` = '2'";
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "Update `REQUIREDVALUES` Set `REQ_Description`= 'Natężenie ośw. pasa śr. [ Śr. * ]' "
                             + "Where `REQ_TagName` = 'ROW_IntensityCenter' and `REQ_Description` = 'Natężenie oświetlenia pasa centralnego [lx]'";
                        cmd.ExecuteNonQuery();
                        // REQ_TEMPLATE may be missing from files made elsewhere. The empty catch
                        // lets the version bump below still run when the table is absent.
                        try
                        {
                            cmd.CommandText = "Update `REQ_TEMPLATE` Set `REQTEM_Description`= 'Natężenie ośw. pasa śr. [ Śr. * ]' "
                             + "Where `REQTEM_TagName` = 'ROW_IntensityCenter' and `REQTEM_Description` = 'Natężenie oświetlenia pasa centralnego [lx]'";
                            cmd.ExecuteNonQuery();
                        }
                        catch { }
                        cmd.CommandText = "Update `Config` Set `CON_Value` = '2' where `CON_Key` ='Version';";
                        cmd.ExecuteNonQuery();
                        this.thisFileVersion = 2;
                    }
                }
                // This step selects rows by subtype name and tag, and its updates set fixed
                // values, so running it again after an interruption leaves the same result.
                // AddPNG02601_1999Norm adds its norm only when no norm of that name exists yet.
                if (this.thisFileVersion == 2)
                {
                    using (var cmd = this._connection.CreateCommand())
                    {
                        // For every subtype with this name, UpdateNormsSign sets REQ_Sign to 2 on
                        // that subtype's ROW_AverageE rows.
                        cmd.CommandText = "SELECT SUBk_1_ID FROM [SUBTYPES] where `SUB_Name` = 'Awaryjne oświetlenie dróg ewakuacyjnych'";
                        UpdateNormsSign(cmd);

                        cmd.CommandText = "SELECT SUBk_1_ID FROM [SUBTYPES] where `SUB_Name` = 'Awaryjne oświetlenie strefy otwartej'";
                        UpdateNormsSign(cmd);

                        // UpdateNormsSign leaves its own UPDATE text in cmd, so the SELECT is set
                        // again here before being reused. The adapter runs it once in Fill;
                        // changing CommandText inside the loop afterwards does not affect the rows
                        // being iterated. In each subtype of this name, the ROW_Uy rows are
                        // retagged as ROW_EMaxOverMinMiddle.
                        cmd.CommandText = "SELECT SUBk_1_ID FROM [SUBTYPES] where `SUB_Name` = 'Awaryjne oświetlenie strefy otwartej'";
                        using (var data = new DataTable())
                        {
                            using (var adapter = new SQLiteDataAdapter(cmd))
                            {
                                adapter.Fill(data);
                                foreach (var row in data.Rows)
                                {
                                    var subTypeRow = ((DataRow)row)[0];
                                    long subTypeId = -1;
                                    // The id is parsed to long before it is written into the SQL
                                    // text, so only digits reach the statement. Rows whose value
                                    // does not parse are skipped.
                                    if (subTypeRow != null && long.TryParse(subTypeRow.ToString(), out subTypeId))
                                    {
                                        cmd.CommandText = "UPDATE `REQUIREDVALUES` SET `REQ_TagName` = 'ROW_EMaxOverMinMiddle' " +
                                            " WHERE `REQ_TagName` = 'ROW_Uy' AND `REQ_SubtypeID` = " + subTypeId;
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                        }

                        // The NOT LIKE 'Stosun%' filter leaves alone the rows whose description
                        // already starts with that text, so the update gives the new description
                        // only to rows that still carry another one, such as those retagged above.
                        cmd.CommandText = "UPDATE `REQUIREDVALUES` SET `REQ_Description` = 'Stosunek Emax/Emin' where `REQ_TagName` = 'ROW_EMaxOverMinMiddle' and `REQ_Description` not like 'Stosun%'";
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "UPDATE `REQUIREDVALUES` SET `REQ_Sign` = 2 WHERE `REQ_TagName` = 'ROW_IntensityMiddle'";
                        cmd.ExecuteNonQuery();

                        cmd.CommandText = "UPDATE `REQUIREDVALUES` SET `REQ_Sign` = 2 WHERE `REQ_TagName` = 'ROW_IntensityCenter'";
                        cmd.ExecuteNonQuery();

                        // AddNorm, called inside, reports failure only by returning null, which is
                        // not checked there, and AddPNG02601_1999Norm logs its own errors. In
                        // either case this step still moves the version to 3.
                        AddPNG02601_1999Norm();
                        cmd.CommandText = "Update `Config` Set `CON_Value` = '3' where `CON_Key` ='Version';";
                        cmd.ExecuteNonQuery();
                        this.thisFileVersion = 3;
                    }
                }
                // AddPnEn13201Norm itself writes '4' to Config and sets the field inside its own
                // transaction; the update here writes the same value once more.
                if (this.thisFileVersion == 3)
                {
                    AddPnEn13201Norm();
                    using (var cmd = this._connection.CreateCommand())
                    {
                        cmd.CommandText = "Update `Config` Set `CON_Value` = '4' where `CON_Key` ='Version';";
                        cmd.ExecuteNonQuery();
                    }
                    this.thisFileVersion = 4;
                }
                if (this.thisFileVersion == 4)
                {
                    using (var cmd = this._connection.CreateCommand())
                    {
                        cmd.CommandText = "Update `Config` Set `CON_Value` = '5' where `CON_Key` ='Version';";
                        cmd.ExecuteNonQuery();

                        // REQk_1_ID = (subquery) limits the change to a single row, the first
                        // ROW_AverageE match. Each nested '=' subquery also yields only its first
                        // id, and a missing norm, type or subtype produces NULL, so no row is
                        // changed.
                        cmd.CommandText = @"UPDATE REQUIREDVALUES Set REQ_Sign= 2 WHERE REQk_1_ID = (SELECT REQk_1_ID
                                            FROM[REQUIREDVALUES]
                                            WHERE REQ_SubtypeID = (SELECT SUBk_1_ID
                                            FROM[SUBTYPES] WHERE SUB_Name = 'Awaryjne Oświetlenie PPOŻ' AND SUB_TypeID = (SELECT TYPk_1_ID
                                            FROM[TYPES] WHERE TYP_NormID = (SELECT NORk_1_ID
                                            FROM[NORMS] WHERE NOR_Name = 'PPOŻ') AND TYP_Name = 'Awaryjne oświetlenie PPOŻ')) AND REQ_TagName = 'ROW_AverageE');";
                        cmd.ExecuteNonQuery();

                        // Keyed on the subtype rather than on a single row, this sets the
                        // description on every ROW_IntensityCenter row of that subtype. The norm
                        // is found by 'PN-EN 1838', the name the first step gives it.
                        cmd.CommandText = @"UPDATE REQUIREDVALUES Set REQ_Description='Natężenie ośw. pasa śr. [Śr. *]'
                                            WHERE REQ_SubtypeID=(SELECT SUBk_1_ID
                                            FROM [SUBTYPES] WHERE SUB_Name ='Awaryjne oświetlenie dróg ewakuacyjnych' AND SUB_TypeID = (SELECT TYPk_1_ID
                                            FROM [TYPES] WHERE TYP_NormID =(SELECT NORk_1_ID
                                            FROM [NORMS] WHERE NOR_Name = 'PN-EN 1838'
                                            ) AND TYP_Name ='Awaryjne oświetlenie dróg ewakuacyjnych'
                                            )) AND REQ_TagName='ROW_IntensityCenter';";
                        cmd.ExecuteNonQuery();
                    }
                    this.thisFileVersion = 5;
                }
                
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex);
            }
        }

        /// <summary>
        /// Seeds norm 'PN-EN 13201:2016', with NOR_Type '5' and NOR_IsLocked '1', plus eight types
        /// and 48 subtypes, using one command for every statement. Each InsertValues result is kept
        /// as the id that child rows reference, so statement order matters: a subtype's required
        /// values must follow it, because the next SUBTYPES insert reassigns subTypeId. The method
        /// does not look for an existing norm of that name; the version bump inside the same
        /// transaction is what keeps it from running again.
        /// </summary>
        private void AddPnEn13201Norm()
        {
            using (var cmd = this._connection.CreateCommand())
            {
                // A plain SQL BEGIN: it does not go through BeginTransaction, so IsTransactionOn
                // stays false while this transaction is open.
                cmd.CommandText = "BEGIN TRANSACTION";
                cmd.ExecuteNonQuery();
                cmd.CommandText = @"INSERT INTO `NORMS` (`NOR_Name`, `NOR_Type`, `NOR_IsLocked`) VALUES ('PN-EN 13201:2016', '5', '1');";
                var normId = cmd.InsertValues();

                // Ids are written into the SQL as quoted text. The INTEGER affinity of TYP_NormID,
                // SUB_TypeID and REQ_SubtypeID stores them as integers, so the joins in the query
                // methods match them.
                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa C');";
                var typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','C0');";
                var subTypeId = cmd.InsertValues();
                // REQ_Order is not listed, so these rows get a NULL order. Values are text using a
                // comma as decimal separator, such as '0,40', and are stored exactly as written.
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '50');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,40');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','C1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '30');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,40');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','C2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '20');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,40');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','C3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,40');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','C4');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '10');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,40');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','C5');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '7,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,40');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();

                // Klasa P subtypes carry ROW_EMin alongside ROW_AverageE and ROW_FTi, in place of
                // the ROW_Uy used for Klasa C. From here on, typId and subTypeId are reused for
                // the new type and its subtypes.
                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa P');";
                typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '3');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '10');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '2');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '7,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P4');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P5');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '3');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,6');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P6');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Eśr[lx]', '2', '2');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,4');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_FTi', 'Wskaźnik przyrostu progowego fTi[%]', '3', '15');";
                cmd.InsertValues();

                // The two P variants that follow reuse the subtype names P1 to P6 under new type
                // rows. A lookup by subtype name within this norm therefore finds three rows for
                // each of those names, and these subtypes carry only ROW_EMin.
                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa P(pionowe)');";
                typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '3');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '2,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P4');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P5');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P6');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,6');";
                cmd.InsertValues();

                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa P(półcylindryczne)');";
                typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '2');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P4');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P5');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,6');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','P6');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,2');";
                cmd.InsertValues();

                // HS subtypes get ROW_AverageE with an Ehs description, plus ROW_Uy. The SC and EV
                // subtypes below carry only ROW_EMin, and the M subtypes carry ROW_Uo, ROW_Ul and
                // ROW_Lsr.
                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa HS');";
                typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','HS1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Ehs[lx]', '2', '5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','HS2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Ehs[lx]', '2', '2,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,15');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','HS3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_AverageE', 'Średnie natężenie oświetlenia Ehs[lx]', '2', '1');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uy', 'Równomierność Uo', '2', '0,15');";
                cmd.InsertValues();

                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa SC');";
                typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '10');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '7,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC4');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '3');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC5');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '2');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC6');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC7');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '1');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC8');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,75');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','SC9');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,5');";
                cmd.InsertValues();

                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa M');";
                typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','M1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uo', 'Równomierność Uo', '2', '0,4');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Ul', 'Równomierność Ul', '2', '0,7');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Lsr', 'Średnia wartość luminancji Lsr[cd/m²]', '2', '2');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','M2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uo', 'Równomierność Uo', '2', '0,4');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Ul', 'Równomierność Ul', '2', '0,7');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Lsr', 'Średnia wartość luminancji Lsr[cd/m²]', '2', '1,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','M3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uo', 'Równomierność Uo', '2', '0,4');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Ul', 'Równomierność Ul', '2', '0,6');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Lsr', 'Średnia wartość luminancji Lsr[cd/m²]', '2', '1');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','M4');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uo', 'Równomierność Uo', '2', '0,4');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Ul', 'Równomierność Ul', '2', '0,6');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Lsr', 'Średnia wartość luminancji Lsr[cd/m²]', '2', '0,75');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','M5');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uo', 'Równomierność Uo', '2', '0,35');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Ul', 'Równomierność Ul', '2', '0,4');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Lsr', 'Średnia wartość luminancji Lsr[cd/m²]', '2', '0,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','M6');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Uo', 'Równomierność Uo', '2', '0,35');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Ul', 'Równomierność Ul', '2', '0,4');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_Lsr', 'Średnia wartość luminancji Lsr[cd/m²]', '2', '0,3');";
                cmd.InsertValues();

                cmd.CommandText = "INSERT INTO `TYPES` (`TYP_NormID`, `TYP_Name`) VALUES ('" + normId + "', 'Klasa EV');";
                typId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','EV1');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '50');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','EV2');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '30');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','EV3');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '10');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','EV4');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '7,5');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','EV5');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '5,0');";
                cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `SUBTYPES` (`SUB_TypeID`, `SUB_Name`) VALUES ('" + typId + "','EV6');";
                subTypeId = cmd.InsertValues();
                cmd.CommandText = "INSERT INTO `REQUIREDVALUES` (`REQ_SubtypeID`, `REQ_TagName`, `REQ_Description`, `REQ_Sign`, `REQ_Value`) VALUES ('" + subTypeId + "', 'ROW_EMin', 'Minimalne natężenie oświetlenia Emin[lx]', '2', '0,5');";
                cmd.InsertValues();


                // The version is written inside the same transaction, so the COMMIT makes the
                // seeded norm and Config version 4 permanent together. If a statement throws
                // before that point, Config has not yet been changed and the exception reaches
                // UpateIfNeed's catch.
                cmd.CommandText = "Update `Config` Set `CON_Value` = '4' where `CON_Key` ='Version';";
                cmd.ExecuteNonQuery();
                this.thisFileVersion = 4;
                cmd.CommandText = "COMMIT";
                cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Copies in chunks of 16,384 bytes until Read returns 0, writing only bytesRead bytes from
        /// each chunk because a read may fill the buffer only partly. Neither stream is closed or
        /// rewound here.
        /// </summary>
        static void CopyTo(Stream input, Stream output)
        {
            byte[] buffer = new byte[16 * 1024];
            int bytesRead;

            while ((bytesRead = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, bytesRead);
            }
        }
        /// <summary>
        /// Adds norm 'PN-G-02601:1999' when no norm of that name exists. The embedded resource is
        /// written to a temporary file and opened as a second SQLite database; the norm is read
        /// from it with NormsData_GetCopyOfNorm on that connection and inserted here by AddNorm
        /// under new ids. A missing resource, a resource file lacking the norm, or any other error
        /// throws inside the try and is logged, and the norm is then not added.
        /// </summary>
        private void AddPNG02601_1999Norm()
        {
            using (var cmd = this._connection.CreateCommand())
            {
                try
                {
                    cmd.CommandText = "SELECT NORk_1_ID FROM[NORMS] where[NOR_Name] = 'PN-G-02601:1999'";
                    var data = cmd.ExecuteScalar();
                    if (data == null)
                    {
                        var mr = System.Reflection.Assembly.GetExecutingAssembly();
                        var stream = mr.GetManifestResourceStream("Fennevia.DastawcyDanych.BazaDanych.NormsData.PNG02601_1999Update.dsf2");
                        // Path.GetTempFileName creates an empty file with a unique name, and
                        // FileMode.Create truncates that file before the resource bytes are
                        // written into it.
                        var tempName = Path.GetTempFileName();
                        using (var file = new FileStream(tempName, FileMode.Create, FileAccess.Write))
                        {
                            CopyTo(stream, file);
                        }
                        const string cString = ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
                        var cs = "Data Source=" + tempName + cString;
                        using (var connection = new SQLiteConnection(cs))
                        {
                            using (var cmd2 = connection.CreateCommand())
                            {
                                connection.Open();
                                cmd2.CommandText = "SELECT NORk_1_ID FROM[NORMS] where[NOR_Name] = 'PN-G-02601:1999'";
                                var normID = cmd2.ExecuteScalar();
                                // The overload that takes a connection lets the copy come from the
                                // temporary database instead of _connection. A null normID throws
                                // on ToString, and that ends in the catch below.
                                var data2 = NormsData_GetCopyOfNorm(normID.ToString(), connection);
                                AddNorm(data2);
                            }
                        }
                    }
                
                }
                catch (Exception err)
                {
                    Logger.LogError("Could not update PNG02601_1999");
                    Logger.LogError(err);
                }
            }

        }

        /// <summary>
        /// Reflects only the flag managed by the three transaction methods, not transactions
        /// started with plain SQL such as the one in AddPnEn13201Norm.
        /// </summary>
        public bool IsTransactionOn
        {
            get
            {
                return this.transactionIsOn;
            }
        }
        /// <summary>
        /// Nesting is flattened: while the flag is set, further calls send nothing, so the first
        /// CommitTransaction or RollBackTransaction ends everything begun since. If BEGIN throws,
        /// the flag is still set to true, so the matching commit or rollback will send its
        /// statement.
        /// </summary>
        public void BeginTransaction()
        {
            try
            {
                if (!transactionIsOn)
                {
                    var cmd = new SQLiteCommand("BEGIN TRANSACTION", _connection);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    transactionIsOn = true;
                }
            }
            catch(Exception)
            {
                this.transactionIsOn = true;
            }
        }
        /// <summary>
        /// Sends COMMIT only when the flag is set. The flag ends false whether COMMIT succeeds or
        /// throws, and the exception is neither passed on nor logged.
        /// </summary>
        public void CommitTransaction()
        {
            try
            {
                if (transactionIsOn)
                {
                    var cmd = new SQLiteCommand("COMMIT TRANSACTION", _connection);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    transactionIsOn = false;
                }
            }
            catch (Exception)
            {
                this.transactionIsOn = false;
            }
        }
        /// <summary>
        /// Follows the CommitTransaction pattern for ROLLBACK: with no tracked transaction it does
        /// nothing, and the flag is false afterwards even when the statement fails.
        /// </summary>
        public void RollBackTransaction()
        {
            try
            {
                if (transactionIsOn)
                {
                    var cmd = new SQLiteCommand("ROLLBACK TRANSACTION", _connection);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    transactionIsOn = false;
                }
            }
            catch (Exception)
            {
                this.transactionIsOn = false;
            }
        }
        /// <summary>
        /// Empties the four norm tables but keeps Config and the two template tables, so the stored
        /// version and the templates survive. The deletes run outside any transaction and are
        /// followed by VACUUM. An error in one delete skips the remaining deletes and the VACUUM,
        /// and is logged.
        /// </summary>
        public void ClearAll()
        {
            try
            {
                var cmd = new SQLiteCommand() { Connection = this._connection, CommandText = "DELETE FROM `NORMS`;" };
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM `TYPES`;";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM `SUBTYPES`;";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "DELETE FROM `REQUIREDVALUES`;";
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                Defragmentacja();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }
        /// <summary>
        /// VACUUM rebuilds the database file and releases its free pages. SQLite refuses VACUUM
        /// inside an open transaction, and that error, like any other here, is logged rather than
        /// thrown.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                var cmd = new SQLiteCommand { CommandText = "VACUUM;", Connection = this._connection };
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }
        
        /// <summary>
        /// Vacuums and closes the connection only when it is open, then disposes it and clears the
        /// field, so a second Dispose does nothing. Afterwards the methods that test _connection
        /// for null return null or do nothing.
        /// </summary>
        public void Dispose()
        {
            if (this._connection != null)
            {
                if (this._connection.State == ConnectionState.Open)
                {
                    Defragmentacja();
                    this._connection.Close();
                }
                this._connection.Dispose();
                this._connection = null;
            }
        }

        #region Metody programu 
        /// <summary>
        /// Reads the norm through this handler's own connection.
        /// </summary>
        public DataSet NormsData_GetCopyOfNorm(string normId)
        {
            return NormsData_GetCopyOfNorm(normId, this._connection);
        }

        /// <summary>
        /// Builds the DataSet that AddNorm and RemoveNorm expect: tables named NORMS, TYPES,
        /// SUBTYPES and REQUIREDVALUES, holding one norm and everything under it, each filled by
        /// its own query. The id is bound as a string and compared with INTEGER columns; SQLite
        /// applies the column affinity, so "7" matches id 7. An unknown id gives four empty tables,
        /// while a failing query is logged and null is returned.
        /// </summary>
        public DataSet NormsData_GetCopyOfNorm(string normId,SQLiteConnection conn)
        {
            if (conn == null)
            {
                return null;
            }
            try
            {
                var dataSet = new DataSet();

                var normTable = new DataTable();
                var normCommand = new SQLiteCommand("SELECT * FROM NORMS WHERE NORk_1_ID=@normId;", conn);
                normCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                var normAdapter = new SQLiteDataAdapter(normCommand);
                normAdapter.Fill(normTable);
                normTable.TableName = "NORMS";
                dataSet.Tables.Add(normTable);

                var typesTable = new DataTable();
                var typesCommand = new SQLiteCommand("SELECT * FROM TYPES WHERE TYP_NormID=@normId;", conn);
                typesCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                var typesAdapter = new SQLiteDataAdapter(typesCommand);
                typesAdapter.Fill(typesTable);
                typesTable.TableName = "TYPES";
                dataSet.Tables.Add(typesTable);

                var subtypesTable = new DataTable();
                
                // NORMS appears in FROM without being joined, so each matching subtype comes back
                // once per NORMS row, and DISTINCT folds the copies into one. If the NORMS table
                // is empty, the product is empty and no subtypes are returned. The REQUIREDVALUES
                // query below behaves the same way.
                var subtypesCommand = new SQLiteCommand("SELECT DISTINCT SUBTYPES.* FROM SUBTYPES, TYPES, NORMS WHERE SUB_TypeID = TYPk_1_ID AND TYP_NormID =@normId;", conn);
                subtypesCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                var subtypesAdapter = new SQLiteDataAdapter(subtypesCommand);
                subtypesAdapter.Fill(subtypesTable);
                subtypesTable.TableName = "SUBTYPES";
                dataSet.Tables.Add(subtypesTable);

                var requiredvaluesTable = new DataTable();
                
                var requiredvaluesCommand = new SQLiteCommand("SELECT DISTINCT REQUIREDVALUES.* FROM REQUIREDVALUES, SUBTYPES, TYPES, NORMS WHERE REQ_SubtypeID = SUBk_1_ID AND SUB_TypeID = TYPk_1_ID AND TYP_NormID =@normId;", conn);
                requiredvaluesCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                var requiredvaluesAdapter = new SQLiteDataAdapter(requiredvaluesCommand);
                requiredvaluesAdapter.Fill(requiredvaluesTable);
                requiredvaluesTable.TableName = "REQUIREDVALUES";
                dataSet.Tables.Add(requiredvaluesTable);

                return dataSet;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem w operacjach na bazie norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }
        /// <summary>
        /// Zwraca wymagane wartości wszystkich podtypów zadanej normy (parametr "normId").
        /// </summary>
        /// <returns>DataTable - kolumny: TYPk_1_ID, TYP_Name, kolumny SUBTYPES i kolumny REQUIREDVALUES</returns>
        public System.Data.DataTable NormsData_GetRequiredValues(string normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                System.Data.DataTable dataTable = new DataTable();
                // Inner joins from norm down to required value give one row per required value,
                // each carrying its type id and name and the whole subtype row. Types without
                // subtypes, and subtypes without required values, do not appear at all.
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT TYPES.TYPk_1_ID, TYP_Name, SUBTYPES.*, REQUIREDVALUES.* FROM NORMS, TYPES, SUBTYPES, REQUIREDVALUES WHERE NORk_1_ID=@normId" +
                    " AND TYP_NormID = NORk_1_ID AND SUB_TypeID = TYPk_1_ID AND REQ_SubtypeID = SUBk_1_ID;", _connection);
                sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);


                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Zwraca liste wszystkich norm.
        /// </summary>
        /// <returns>DataTable - wszystkie kolumny tabeli NORMS</returns>
        public DataTable NormsData_GetNormsList()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT * FROM NORMS;", _connection);
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Returns true only when the stored value parses as the integer 1. A value of 0, any other
        /// number, text that does not parse, NULL and an unknown id all return false.
        /// </summary>
        public bool NormsData_IsLock(string NormId)
        {
            int res;
            var cmd = new SQLiteCommand("SELECT NOR_IsLocked FROM NORMS WHERE NORk_1_ID =@normId;", _connection);
            cmd.Parameters.Add("@normId", DbType.String).Value = NormId;
            object lockValue = cmd.ExecuteScalar();
            bool output = false;
            if (lockValue != null && int.TryParse(lockValue.ToString(), out res))
            {
                switch (res)
                {
                    case 0:
                        output = false;
                        break;
                    case 1:
                        output = true;
                        break;
                    default:
                        break;
                }
            }
            return output;
        }
        /// <summary>
        /// Zwraca liste wszystkich norm dla zadanego typu.
        /// </summary>
        /// <param name="typeId">typ normy (NOR_Type)</param>
        /// <returns>DataTable - wszystkie kolumny tabeli NORMS</returns>
        public DataTable NormsData_GetNormsListForNormType(string typeId)
        {
            
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                // NOR_Type is TEXT and the value is bound as a string, so the match is on the
                // exact text: "5" finds the seeded PN-EN 13201 norm, but "05" finds nothing.
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT * FROM NORMS WHERE NOR_Type = @typeId;", _connection);
                sqlCommand.Parameters.Add("@typeId", DbType.String).Value = typeId;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Zwraca liste wszystkich typow norm.
        /// </summary>
        /// <returns>DataTable - wszystkie kolumny tabeli TYPES</returns>
        public DataTable NormsData_GetTypesList()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT * FROM TYPES;", _connection);
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typów norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Zwraca liste wszystkich podtypow norm.
        /// </summary>
        /// <returns>DataTable - wszystkie kolumny tabeli SUBTYPES</returns>
        public DataTable NormsData_GetSubtypesList()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT * FROM SUBTYPES;", _connection);
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Deletes only the NORMS row; its types, subtypes and required values remain unless they
        /// are removed as RemoveNorm does. Errors are logged rather than thrown, so callers cannot
        /// tell a failed delete from one that matched no row.
        /// </summary>
        public void NormsData_RemoveNorm(string normId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand sqlCommand = new SQLiteCommand("DELETE FROM NORMS WHERE NORk_1_ID =@normId;", _connection);
                    sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                    sqlCommand.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu normy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                }
            }
        }

        /// <summary>
        /// Zwraca liste wszystkich wymaganych wartości.
        /// </summary>
        /// <returns>DataTable - wszystkie kolumny tabeli REQUIREDVALUES</returns>
        public DataTable NormsData_GetRequiredValuesList()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT * FROM REQUIREDVALUES;", _connection);
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy wymogów danych norm.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Zwraca liste typow dla zadanej normy.
        /// </summary>
        /// <returns>DataTable - kolumny: TYPk_1_ID, TYP_Name</returns>
        public DataTable NormsData_GetTypesForNorm(string normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT TYPk_1_ID, TYP_Name FROM TYPES WHERE TYP_NormID =@normId;", _connection);
                sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }

        }

        public DataTable NormsData_GetTypesForNormAndName(string normId, string like)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT TYPk_1_ID, TYP_Name FROM TYPES WHERE TYP_NormID =@normId and TYP_Name Like @name;", _connection);
                sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                // The search text is wrapped in % so it matches anywhere in the name, and SQLite
                // LIKE ignores case for ASCII letters. For the seeded PN-EN 13201 norm, "c" finds
                // 'Klasa C', 'Klasa SC' and 'Klasa P(półcylindryczne)'. A % or _ inside the search
                // text acts as a wildcard.
                sqlCommand.Parameters.Add("@name", DbType.String).Value = "%" + like + "%";
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy typów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }

        }

        /// <summary>
        /// Removes the TYPES rows of one norm without touching their subtypes, which RemoveNorm
        /// deletes first. Errors are only logged.
        /// </summary>
        public void NormsData_RemoveTypesForNorm(string normId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand sqlCommand = new SQLiteCommand("DELETE FROM TYPES WHERE TYP_NormID =@normId;", _connection);
                    sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                    sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu listy typów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                }
            }
        }

        /// <summary>
        /// Zwraca liste podtypow dla zadanego typu.
        /// </summary>
        /// <returns>DataTable - kolumny: SUBk_1_ID, SUB_Name</returns>
        public DataTable NormsData_GetSubtypesForType(string typeId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT SUBk_1_ID, SUB_Name FROM SUBTYPES WHERE SUB_TypeID =@typeId;", _connection);
                sqlCommand.Parameters.Add("@typeId", DbType.String).Value = typeId;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }

        }

        /// <summary>
        /// Filters by norm rather than by type: normId is compared with TYP_NormID, and the text is
        /// searched anywhere in SUB_Name. With the seeded PN-EN 13201 norm, "P1" returns three
        /// rows, one under each P type, which the TYP_Name and TYPk_1_ID columns tell apart.
        /// </summary>
        public DataTable NormsData_GetSubtypesForTypeAndText(String like, String normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT SUBk_1_ID, SUB_Name, TYP_Name, TYPk_1_ID  FROM SUBTYPES, TYPES WHERE SUB_TYPEID = TYPk_1_ID AND TYP_NormID = @normId and SUB_Name Like @name;", _connection);
                sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                sqlCommand.Parameters.Add("@name", DbType.String).Value = "%" + like + "%";
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Uses the same join as NormsData_GetSubtypesForTypeAndText without the name filter,
        /// returning every subtype of every type of the given norm together with its type's name
        /// and id.
        /// </summary>
        public DataTable NormsData_GetAllSubtypesForType(String normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT SUBk_1_ID, SUB_Name, TYP_Name, TYPk_1_ID  FROM SUBTYPES, TYPES WHERE SUB_TYPEID = TYPk_1_ID AND TYP_NormID = @normId;", _connection);
                sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Leaves the required values of the deleted subtypes in REQUIREDVALUES; RemoveNorm removes
        /// those before calling this.
        /// </summary>
        public void NormsData_RemoveSubtypesForType(string typeId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand sqlCommand = new SQLiteCommand("DELETE FROM SUBTYPES WHERE SUB_TypeID =@typeId;", _connection);
                    sqlCommand.Parameters.Add("@typeId", DbType.String).Value = typeId;
                    sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem przy usuwaniu listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                }
            }

        }

        /// <summary>
        /// Takes the required values of subtype 10 in REQ_Order order and rewrites the first one in
        /// memory as a ROW_LumOpr row, with a description read through Program.Lang and an empty
        /// value. Nothing is written back to the database, and the returned row keeps that row's
        /// other columns, its ids included. When the subtype has no rows, Rows[0] throws, the error
        /// is logged and null is returned.
        /// </summary>
        public DataRow AddLumOpr()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM REQUIREDVALUES WHERE REQ_SubtypeID ='" + 10 + "' Order by REQ_Order;", _connection));
                myAdapter.Fill(dataTable);
                dataTable.Rows[0]["REQ_TagName"] = "ROW_LumOpr";
                dataTable.Rows[0]["REQ_Description"] = Program.Lang.ReadString("AreaSumUp", "ROW_LumOpr", "");
                dataTable.Rows[0]["REQ_Value"] = "";
                return dataTable.Rows[0];
            }
            catch (Exception ex)
            {
                Logger.WriteError("Add Lum OPR fail.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        public DataTable NormsData_GetRequiredValuesForSubtype(string subtypeId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();               
                // REQ_Order is TEXT, so rows sort as text: "10" comes before "2", and NULL orders
                // sort first, ahead of empty strings. Rows seeded without an order, such as those
                // of PN-EN 13201, therefore keep no defined order among themselves.
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT * FROM REQUIREDVALUES WHERE REQ_SubtypeID =@subtypeId Order by REQ_Order;", _connection);
                sqlCommand.Parameters.Add("@subtypeId", DbType.String).Value = subtypeId;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        public DataTable NormsData_GetAllRequiredValuesTemplate()
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();

                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM REQ_TEMPLATE ;", _connection));
                myAdapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem listy podtypów.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }
        public void NormsData_RemoveRequiredValuesForSubtype(string subtypeId)
        {
            if (_connection != null)
            {
                try
                {
                    SQLiteCommand sqlCommand = new SQLiteCommand("DELETE FROM REQUIREDVALUES WHERE REQ_SubtypeID =@subtypeId;", _connection);
                    sqlCommand.Parameters.Add("@subtypeId", DbType.String).Value = subtypeId;
                    sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z usuwaniem wymaganej wartości z bazy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                }
            }
        }

        /// <summary>
        /// Zwraca dane o normie o podanym ID.
        /// </summary>
        /// <returns>DataRow z tabeli NORMS lub null, gdy normy nie ma</returns>
        public DataRow NormsData_GetSingleNormData(string normId)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteCommand sqlCommand = new SQLiteCommand("SELECT * FROM NORMS WHERE NORk_1_ID=@normId;", _connection);
                sqlCommand.Parameters.Add("@normId", DbType.String).Value = normId;
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(sqlCommand);
                myAdapter.Fill(dataTable);
                if (dataTable.Rows.Count > 0)
                {
                    return dataTable.Rows[0];
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych o normie.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }

        }

        /// <summary>
        /// Runs the given text through a data adapter. Fill executes any statement, and one that
        /// returns no rows, such as an UPDATE, yields an empty table. Errors are logged and null is
        /// returned.
        /// </summary>
        public DataTable NormsData_ExecuteCommand(string commandString)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(new SQLiteCommand(commandString, _connection));

                myAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Used by the NormsData_InsertInto methods to run their INSERTs through Fill, which
        /// executes the statement and returns an empty table. Errors are logged and produce null
        /// rather than an exception.
        /// </summary>
        private DataTable ExecuteCommand(SQLiteCommand command)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(command);

                myAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Deletes a single required value by its own id, REQk_1_ID, whereas
        /// NormsData_RemoveRequiredValuesForSubtype clears a whole subtype.
        /// </summary>
        public void NormsData_DeleteReqValues(string id)
        {
            try
            {
                if (_connection != null)
                {
                    SQLiteCommand sqlCommand = new SQLiteCommand("DELETE FROM REQUIREDVALUES WHERE REQk_1_ID = @id;", _connection);
                    sqlCommand.Parameters.Add("@id", DbType.String).Value = id;
                    sqlCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
        }

        /// <summary>
        /// Writes the sign and value of one required value found by REQk_1_ID. ExecuteNonQuery
        /// returns the number of rows changed, so 0 means no row has this id; the "Brak Updatu"
        /// exception raised then is recognised by its message in the catch and passed on to the
        /// caller. Every other error is logged and swallowed.
        /// </summary>
        public void NormsData_UpdateRequiredValues(string id, string sign, string value, String area)
        {
            try
            {
                if (_connection != null)
                {
                    var updateCommand = new SQLiteCommand("UPDATE REQUIREDVALUES SET REQ_Sign = @sign, REQ_Value = @value WHERE REQk_1_ID = @id;", _connection);
                    updateCommand.Parameters.Add("@sign", DbType.String).Value = sign;
                    updateCommand.Parameters.Add("@value", DbType.String).Value = value;
                    updateCommand.Parameters.Add("@id", DbType.String).Value = id;
                    if (updateCommand.ExecuteNonQuery() == 0)
                    {
                        throw new Exception("Brak Updatu");
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals("Brak Updatu"))
                {
                    throw ex;
                }
                Logger.WriteError("Problem z wykonaniem komendy.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
        }

        /// <summary>
        /// Returns the new norm's id from LastInsertedRowId. An open value of true stores "1",
        /// which NormsData_IsLock reads as true, and false stores "0".
        /// </summary>
        public string NormsData_InsertIntoNorms(string name, string normType, bool open)
        {
            string lockData = open ? "1" : "0";
            var command = new SQLiteCommand("INSERT INTO NORMS (NOR_Name, NOR_Type, NOR_IsLocked) VALUES (@name, @normType, @lockData);", _connection);
            command.Parameters.Add("@name", DbType.String).Value = name;
            command.Parameters.Add("@normType", DbType.String).Value = normType;
            command.Parameters.Add("@lockData", DbType.String).Value = lockData;
            ExecuteCommand(command);
            return LastInsertedRowId("NORMS");
        }

        public string NormsData_InsertIntoTypes(string normId, string typeName)
        {
            var command = new SQLiteCommand("INSERT INTO TYPES (TYP_NormID, TYP_Name) VALUES (@normId, @typeName);", _connection);
            command.Parameters.Add("@normId", DbType.String).Value = normId;
            command.Parameters.Add("@typeName", DbType.String).Value = typeName;
            ExecuteCommand(command);
            return LastInsertedRowId("TYPES");
        }

        /// <summary>
        /// last_insert_rowid() is per connection, so LastInsertedRowId("TYPES") still returns the
        /// id of the subtype just inserted. TYPES only supplies the rows the SELECT runs over and
        /// must contain at least one row for a value to come back.
        /// </summary>
        public string NormsData_InsertIntoSubTypes(string selectedType, string subtypeName)
        {
            var command = new SQLiteCommand("INSERT INTO SUBTYPES (SUB_TypeID, SUB_Name) VALUES (@selectedType, @subtypeName);", _connection);
            command.Parameters.Add("@selectedType", DbType.String).Value = selectedType;
            command.Parameters.Add("@subtypeName", DbType.String).Value = subtypeName;
            ExecuteCommand(command);
            return LastInsertedRowId("TYPES");
        }

        /// <summary>
        /// Returns the five template columns of every REQ_TEMPLATE row, with the nine that
        /// CreateStructure seeds among them.
        /// </summary>
        public DataTable NormsData_GetProgramRequiredValuesTemplate(string normType)
        {
            if (_connection == null)
            {
                return null;
            }
            try
            {
                DataTable dataTable = new DataTable();                
                SQLiteDataAdapter myAdapter = new SQLiteDataAdapter(new SQLiteCommand("SELECT REQTEM_TagName, REQTEM_Description, REQTEM_Sign, REQTEM_Value, REQTEM_Order FROM REQ_TEMPLATE;", _connection));

                myAdapter.Fill(dataTable);
                return dataTable;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z generowaniem wymaganych wartosci dla podtypu.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }
        public void NormsData_GetIdForSubtypeByName(string subName, string norm)
        {
        }
        /// <summary>
        /// Gives a subtype one REQUIREDVALUES row per template row, copying tag, description, sign,
        /// value and order; with the nine seeded template rows, a new subtype gets nine rows. The
        /// template is read through Program.bazaDanych.normsDatabase, while the inserts go through
        /// this instance's connection. Rows are inserted one at a time without a transaction, so an
        /// error part way through leaves the earlier rows in place and is only logged.
        /// </summary>
        public void NormsData_GenerateRequiredValuesFromProgramTemplate(String subtypeId, String normType)
        {
            if (_connection != null)
            {
                try
                {
                    System.Data.DataTable dataTable = Program.bazaDanych.normsDatabase.NormsData_GetProgramRequiredValuesTemplate(normType);
                    
                    SQLiteCommand sqlCommand = new SQLiteCommand(_connection);
                    sqlCommand.CommandText = "INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order) VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value,@REQ_Order);";
                    sqlCommand.Parameters.Add("@REQ_SubtypeID", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_TagName", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Description", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Sign", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Value", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Order", DbType.String);
                    foreach (DataRow row in dataTable.Rows)
                    {
                        sqlCommand.Parameters["@REQ_TagName"].Value = row["REQTEM_TagName"].ToString();
                        sqlCommand.Parameters["@REQ_Description"].Value = row["REQTEM_Description"].ToString();
                        sqlCommand.Parameters["@REQ_Sign"].Value = row["REQTEM_Sign"].ToString();
                        sqlCommand.Parameters["@REQ_Value"].Value = row["REQTEM_Value"].ToString();
                        // The column is named REQTEM_Order; DataTable column lookup falls back to
                        // a case-insensitive match, so "REQTEM_ORDER" still finds it.
                        sqlCommand.Parameters["@REQ_Order"].Value = row["REQTEM_ORDER"].ToString();
                        sqlCommand.Parameters["@REQ_SubtypeID"].Value = subtypeId;
                        sqlCommand.ExecuteNonQuery();
                    }


                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z generowaniem wymaganych wartosci dla podtypu.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                }

            }
        }

        /// <summary>
        /// Inserts for the subtype only the template rows whose description equals valueTmp
        /// exactly, an ordinal comparison that respects case. Descriptions are not unique in the
        /// seeded template: "Równomierność Uo" belongs to both ROW_Uy and ROW_Uo, so passing it
        /// inserts two rows. A description absent from the template inserts nothing.
        /// </summary>
        public void NormsData_AddDeletedRequiredValuesFromProgramTemplate(string subtypeId, string normType, string valueTmp)
        {
            if (_connection != null)
            {
                try
                {
                    DataTable dataTable = Program.bazaDanych.normsDatabase.NormsData_GetAllRequiredValuesTemplate();

                    SQLiteCommand sqlCommand = new SQLiteCommand(_connection);
                    sqlCommand.CommandText = "INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value, REQ_Order) VALUES (@REQ_SubtypeID, @REQ_TagName, @REQ_Description, @REQ_Sign, @REQ_Value,@REQ_Order);";
                    sqlCommand.Parameters.Add("@REQ_SubtypeID", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_TagName", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Description", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Sign", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Value", DbType.String);
                    sqlCommand.Parameters.Add("@REQ_Order", DbType.String);
                    foreach (DataRow row in dataTable.Rows)
                    {
                        if (row["REQTEM_Description"].ToString().Equals(valueTmp))
                        {
                            sqlCommand.Parameters["@REQ_TagName"].Value = row["REQTEM_TagName"].ToString();
                            sqlCommand.Parameters["@REQ_Description"].Value = row["REQTEM_Description"].ToString();
                            sqlCommand.Parameters["@REQ_Sign"].Value = row["REQTEM_Sign"].ToString();
                            sqlCommand.Parameters["@REQ_Value"].Value = row["REQTEM_Value"].ToString();
                            sqlCommand.Parameters["@REQ_Order"].Value = row["REQTEM_ORDER"].ToString();
                            sqlCommand.Parameters["@REQ_SubtypeID"].Value = subtypeId;
                            sqlCommand.ExecuteNonQuery();
                        }
                    }


                }
                catch (Exception ex)
                {
                    Logger.WriteError("Problem z generowaniem wymaganych wartosci dla podtypu.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                }

            }
        }
        #endregion

        /// <summary>
        /// Runs the subtype SELECT in cmd once through the adapter, then reuses cmd for one UPDATE
        /// per subtype id, setting REQ_Sign to 2 on that subtype's ROW_AverageE rows. cmd is left
        /// holding the last UPDATE text, so callers must set CommandText again before the next use.
        /// DBNull ids are skipped, while a non-numeric id makes long.Parse throw, and that
        /// exception propagates to UpateIfNeed's catch.
        /// </summary>
        private static void UpdateNormsSign(SQLiteCommand cmd)
        {
            using (var data = new DataTable())
            {
                using (var adapter = new SQLiteDataAdapter(cmd))
                {
                    adapter.Fill(data);
                    foreach (var row in data.Rows)
                    {
                        var subTypeRow = ((DataRow)row)[0];

                        if (subTypeRow != null && subTypeRow.GetType() != typeof(System.DBNull))
                        {
                            var subTypeId = long.Parse(subTypeRow.ToString());
                            cmd.CommandText = "UPDATE `REQUIREDVALUES` SET `REQ_Sign` = 2" +
                                            " WHERE `REQ_TagName` = 'ROW_AverageE' AND `REQ_SubtypeID` = " + subTypeId;
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
    }
}
