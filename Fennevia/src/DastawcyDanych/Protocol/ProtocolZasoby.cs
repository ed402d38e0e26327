/*
 * Keeps binary resources for a protocol in one SQLite table, ZASOBY: files, images, compressed SS2
 * projects and certificate scans. Each row holds a string key built from a category name plus an
 * object id or measurement type, a name, a description, pipe-separated option codes, the main blob
 * and an optional thumbnail blob. The constructor makes sure the table exists and seeds default
 * resources when it is empty. Public methods for legal acts, measurement theory, attachments and
 * certificates build keys and call the private InsertFile, DeleteElement, ExtractFile and
 * SelectElements helpers, which run every command through the owner object. Most "add" methods
 * first delete the previous row with the same key (and name), then insert, and hand the undo
 * string only to the delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fennevia.DastawcyDanych.Protocol;
using System.Data;
using System.Data.SQLite;
using System.Data.Common;
using System.IO;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;
using System.Drawing.Imaging;
using Fennevia.DastawcyDanych;

namespace Fennevia.DastawcyDanych.Protocol
{
    public class ProtocolZasoby
    {
        /// <summary>
        /// Every SQL command in this class runs through this object, and each write sets its
        /// isModified flag.
        /// </summary>
        private classProtokol owner;

        /// <summary>
        /// Member names become key prefixes through ToString(), for example
        /// "TeoriaPomiarowa.&lt;type&gt;" or "Zalacznik.&lt;id&gt;". Renaming a member changes the
        /// keys, so rows already stored would no longer be found.
        /// </summary>
        enum elementyZasobow
        {
            AktyPrawne,
            TeoriaPomiarowa,
            Zalacznik
        }
        //===============================================================================================================

        #region Nowe wersj Zasob√≥w

        #region Obs≈Çuga Zasob√≥w
        /// <summary>
        /// Opcje do zapami¬ítywania zaawansowanych obiekt√≥w
        /// </summary>
        public enum optionsEnum
        {
            /// <summary>
            /// Obraz jest na caly ekran - pomijane jest okno z obsze lami zalaczonych obrazk√≥w
            /// </summary>
            FullScreen = 1,
            /// <summary>
            /// The codes are stored one by one, joined with '|', and are not OR-ed together. An
            /// image marked full screen is saved as "2|1", and readers split the string and test
            /// each code.
            /// </summary>
            Image = 2,
            Path=4,
            /// <summary>
            /// Plik Projektu SS2
            /// </summary>
            ProjectSS2=8
        }

        /// <summary>
        /// In-memory form of one ZASOBY row as the readers below fill it. What ends up in value
        /// depends on typ and on the method that loaded it.
        /// </summary>
        public class Zalacznik
        {
            /// <summary>
            /// Holds an Image for image rows. For ProjectSS2 rows it holds either the decoded
            /// thumbnail or the raw compressed bytes, depending on the loadSS2ImageView argument of
            /// GetZalacznikiForObiekt.
            /// </summary>
            public object value;
            public optionsEnum typ;
            public bool fullScreen;
            public string name;
            public string description;
            /// <summary>
            /// Row id (ZASk_1_ID). ReplaceZalacznik, ExportZalacznik and SwiadectwoGet take this
            /// value to address a single row.
            /// </summary>
            public long id;

            public Zalacznik()
            {
            }
        }

        /// <summary>
        /// IF NOT EXISTS lets this run on every construction without harm. When the owner reports a
        /// failure it throws, so the constructor fails instead of leaving the object without its
        /// table.
        /// </summary>
        private void CreateTable()
        {
            SQLiteCommand command = new SQLiteCommand();
            // ZASk_1_ID INTEGER PRIMARY KEY is SQLite's rowid alias, so inserts that leave it out
            // get a new id automatically. ZAS_Key is not unique: one key can hold many rows, for
            // example several attachments of one object told apart by ZAS_Name.
            command.CommandText = "CREATE TABLE IF NOT EXISTS`ZASOBY`" +
            "(ZASk_1_ID INTEGER PRIMARY KEY," +
            "ZAS_Key TEXT," +
            "ZAS_Name TEXT," +
            "ZAS_Description TEXT," +
            "ZAS_Options TEXT," +
            "ZAS_Value BLOB," +
            "ZAS_ValueMini BLOB);";

            if (!owner.CreateTable(command, "PROGRAM"))
                throw new Exception("ProtocolZasoby.CreateTableSettings: Error in create table ZASOBY");

        }

        /// <summary>
        /// The order matters: the table has to exist before it can be counted. Seeding runs only
        /// when the count is exactly 0. ZasobyCount returns -1 when the scalar is not an Int64, and
        /// seeding is then skipped.
        /// </summary>
        public ProtocolZasoby(classProtokol _owner)
        {
            owner = _owner;
           
            CreateTable();

            if (ZasobyCount() == 0)
            {
                ZaladujPoczatkoweZasoby();
            }
        }
        /// <summary>
        /// Update do programu Fennevia
        /// </summary>
        public bool Update(int fromVersion)
        {
            
            // Only an upgrade from version 2 changes the schema here, by adding the thumbnail
            // column. Every other version returns true and leaves the table as it is.
            if (fromVersion == 2)
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "ALTER TABLE `ZASOBY` ADD COLUMN `ZAS_ValueMini` BLOB;";

                return owner.ExecuteNonQuery(command);
            }

            return true;
        }

        /// <summary>
        /// Fills an empty table with the legal acts file from the default protocol settings and the
        /// built-in measurement theory documents.
        /// </summary>
        private void ZaladujPoczatkoweZasoby()
        {
            // AktyPrawneInsert also sets a new undo point on the owner before it writes.
            AktyPrawneInsert(Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath(), null);
            CopyDefaultTeoriaPmiarowa();
        }

        /// <summary>
        /// The InsertFile overloads all end in the byte[] version below. The path-based ones read
        /// the whole file into memory with File.ReadAllBytes, which throws when the file is
        /// missing. These overloads do not catch that exception.
        /// </summary>
        private bool InsertFile(string key, string name, string pathToFile, string undoString)
        {
            return InsertFile(key, null, name, pathToFile, undoString);
        }

        private bool InsertFile(string key, List<optionsEnum> options, string name, string pathToFile, string undoString)
        {
            byte[] byteArr = File.ReadAllBytes(pathToFile);

            return InsertFile(key, options, name, null, byteArr, undoString);
        }

        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, string pathToFile, string undoString)
        {
            byte[] byteArr = File.ReadAllBytes(pathToFile);
            return InsertFile(key, options, name, description, byteArr, null, undoString);
        }

        /// <summary>
        /// The thumbnail is encoded as PNG into ZAS_ValueMini. miniImage is dereferenced, so it
        /// must not be null here.
        /// </summary>
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, string pathToFile, Image miniImage, string undoString)
        {
            byte[] byteArr = File.ReadAllBytes(pathToFile);
            MemoryStream ms = new MemoryStream();
            miniImage.Save(ms, ImageFormat.Png);
            byte[] miniArray = ms.ToArray();
            ms.Close();
            ms.Dispose();
            return InsertFile(key, options, name, description, byteArr, miniArray, undoString);
        }

        private bool InsertFile(string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, string undoString)
        {
            return InsertFile(key, options, name, desciription, byteArr, null, undoString);
           
        }

        /// <summary>
        /// Writes one new row. An empty description becomes NULL, the options list becomes a code
        /// string, a missing thumbnail becomes NULL, and the owner's Execute result is passed back
        /// to the caller.
        /// </summary>
        private bool InsertFile(string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "INSERT INTO `ZASOBY` (`ZAS_Key`,`ZAS_Name`,`ZAS_Description`,`ZAS_Options`,`ZAS_Value`,`ZAS_ValueMini`) VALUES (@ZAS_Key,@ZAS_Name,@ZAS_Description,@ZAS_Options,@ZAS_Value,@ZAS_ValueMini)";

            command.Parameters.Add("@ZAS_Key", System.Data.DbType.String);
            command.Parameters["@ZAS_Key"].Value = key;
            command.Parameters.Add("@ZAS_Name", System.Data.DbType.String);
            command.Parameters["@ZAS_Name"].Value = name;
            command.Parameters.Add("@ZAS_Description", System.Data.DbType.String);
            // Null and empty descriptions are both stored as NULL. Readers call ToString() on the
            // column, and DBNull turns into "", so either one reads back as an empty string.
            if(string.IsNullOrEmpty(desciription))
            {
                command.Parameters["@ZAS_Description"].Value=null;
                command.Parameters["@ZAS_Description"].IsNullable=true;
            }
            else
                command.Parameters["@ZAS_Description"].Value = desciription;

            // Encoding example: [ProjectSS2, FullScreen] builds "8|1|", and the Trim turns it into
            // "8|1". When options is null the column gets "" (not NULL), and readers find no codes
            // in it.
            string _options="";

            if (options != null)
            {
                for (int i = 0; i < options.Count; i++)
                {
                    _options += ((int)options[i]).ToString() + "|";
                }

                _options = _options.Trim("|".ToCharArray());
            }
            command.Parameters.Add("@ZAS_Options", System.Data.DbType.String);
            command.Parameters["@ZAS_Options"].Value = _options;
            // byteArr.Length is read, so a null value array would throw before anything is
            // written.
            command.Parameters.Add("@ZAS_Value", System.Data.DbType.Binary, byteArr.Length);
            command.Parameters["@ZAS_Value"].Value = byteArr;
            // A null thumbnail is bound as a nullable NULL parameter, so ZAS_ValueMini stays
            // empty.
            if (miniArray == null)
            {
                command.Parameters.Add("@ZAS_ValueMini", System.Data.DbType.Binary);
                if (miniArray == null)
                {
                    command.Parameters["@ZAS_ValueMini"].Value = null;
                    command.Parameters["@ZAS_ValueMini"].IsNullable = true;
                }
            }
            else
            {
                command.Parameters.Add("@ZAS_ValueMini", System.Data.DbType.Binary,miniArray.Length);
                command.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }
            // pozosta≈Çe wstawiamy dla wszystkich
            owner.isModified = true;
            return owner.Execute(command, undoString);
        }

        /// <summary>
        /// Image overload: the picture is encoded as JPEG in memory and stored without a thumbnail.
        /// </summary>
        private bool InsertFile(string key, List<optionsEnum> options, string name, string description, Image obraz, string undoString)
        {
            MemoryStream ms = new MemoryStream();
            obraz.Save(ms, ImageFormat.Jpeg);
            byte[] byteArr = ms.GetBuffer();

            return InsertFile(key, options, name, description, byteArr, undoString);
        }

        /// <summary>
        /// Writes the blob stored under key to disk and returns the full path. It returns null when
        /// no byte[] value is found or when any step throws; the exception is logged.
        /// </summary>
        private string ExtractFile(string key, string specialPath)
        {
            string targetPath;
            string resultFileName=null;

            // specialPath is used only when it names an existing directory. Otherwise the system
            // temp directory is used.
            if (string.IsNullOrEmpty(specialPath) || (!Directory.Exists(specialPath)))
                targetPath = Path.GetTempPath();
            else
                targetPath = specialPath;

            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT `ZAS_Name` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";

                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;

                object value = owner.ExecuteScalar(command);
                // The stored name is used only when it comes back as a string. A NULL name leaves
                // resultFileName null and leads to the key-based file name below.
                if (value is String)
                    resultFileName=value.ToString();
    
                // The same command object is reused with new text. The @ZAS_Key parameter is still
                // bound, so it is not added again.
                command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";
                value = owner.ExecuteScalar(command);

                if (value != null && value is byte[])
                {
                    // The file name is appended directly to the directory string, so the directory
                    // must end with a separator, as the temp path does. For example, name
                    // "akty.pdf" gives "<temp>akty.pdf", and with no name the key "AktyPrawne"
                    // gives "<temp>AktyPrawne.tmp".
                    if (!String.IsNullOrEmpty(resultFileName))
                    {
                        targetPath += resultFileName;
                    }
                    else
                        targetPath = targetPath + key + ".tmp";

                    // An existing file at the target is passed to
                    // ApplicationDataAndAccesInSystem.SetFileAttributes and deleted, so the
                    // extracted bytes replace it.
                    if (File.Exists(targetPath))
                    {
                        ApplicationDataAndAccesInSystem.SetFileAttributes(targetPath);

                        
                        File.Delete(targetPath);
                    }

                    File.WriteAllBytes(targetPath, (byte[])value);

                    return targetPath;
                }
            }
            catch (Exception e)
            {
                Logger.WriteError("Protokol.Zasoby.ExtractFile(" + key + ") to ["+targetPath+"]:" + e.Message);
            }

            return null;
        }

        /// <summary>
        /// Returns true when at least one row has the key. A zero count, a result that is not
        /// Int64, or any exception gives false.
        /// </summary>
        private bool CheckExists(string key)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";

                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;

                object value = owner.ExecuteScalar(command);
                if (value is Int64)
                {
                    if ((Int64)value == 0)
                        return false;
                    else if ((Int64)value > 0)
                        return true;
                }
            }
            catch (Exception)
            {
            }
           
            return false;
        }

        /// <summary>
        /// Counts the rows with exactly this key. Errors are swallowed and give 0, so a failure
        /// looks the same as having no rows.
        /// </summary>
        private long GetCoutn(string key)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT Count(*) FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";

                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;

                object value = owner.ExecuteScalar(command);
                if (value is Int64)
                   return (Int64)value;
            }
            catch (Exception)
            {
            }

            return 0;
        }

        /// <summary>
        /// Removes only rows that match both key and name, which is how one attachment of an object
        /// is replaced or removed while the others stay. Returns false when an exception is caught
        /// and logged.
        /// </summary>
        private bool DeleteElement(string key, string name, string undoString)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";

                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                command.Parameters.Add(new SQLiteParameter("@ZAS_Name", System.Data.DbType.String));
                command.Parameters["@ZAS_Name"].Value = name;
                owner.isModified = true;
                return owner.Execute(command, undoString);
            }
            catch (Exception e)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").(" + name + "):" + e.Message); 
            }

            return false;
        }

        /// <summary>
        /// Removes every row under the key and passes the undo string to the owner's Execute.
        /// </summary>
        private bool DeleteElement(string key, string undoString)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";

                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;
                owner.isModified = true;
                return owner.Execute(command, undoString);
            }
            catch (Exception e)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + e.Message); 
            }

            return false;
        }

        /// <summary>
        /// Removes every row under the key through the single-argument Execute overload, with no
        /// undo string.
        /// </summary>
        private bool DeleteElement(string key)
        {
            try
            {
                SQLiteCommand deleteCommand = new SQLiteCommand();
                deleteCommand.CommandText = "DELETE FROM `ZASOBY` WHERE `ZAS_Key`=@ZAS_Key";

                deleteCommand.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                deleteCommand.Parameters["@ZAS_Key"].Value = key;
                owner.isModified = true;
                return owner.Execute(deleteCommand);
            }
            catch (Exception ex)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + "):" + ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Loads all columns of every row with the key into a new DataTable through the owner.
        /// Returns null when an exception is caught.
        /// </summary>
        private DataTable SelectElements(string key)
        {
            DataTable result = null;
            SQLiteDataAdapter sqlAdapter = null;

            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";

                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                command.Parameters["@ZAS_Key"].Value = key;

                result = new DataTable();
                owner.Execute(command, result);
            }
            catch (Exception u)
            {
                result = null;
                Logger.WriteError("Protokol.Zasoby.SelectElements(" + key + "):" + u.Message); 
            }

            if (sqlAdapter != null)
            {
                sqlAdapter.Dispose();
                sqlAdapter = null;
            }

            return result;
        }

        /// <summary>
        /// Changes only the description of the row matching key and name. Unlike InsertFile, an
        /// empty string is written as given, not turned into NULL. Returns false when an exception
        /// is caught.
        /// </summary>
        private bool EditDescription(string key, string name, string description)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.Parameters.Add(new SQLiteParameter("@ZAS_Description", System.Data.DbType.String));
                command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
                command.Parameters.Add(new SQLiteParameter("@ZAS_Name", System.Data.DbType.String));

                command.CommandText = "UPDATE `ZASOBY` SET `ZAS_Description`=@ZAS_Description WHERE `ZAS_Key`=@ZAS_Key AND `ZAS_Name`=@ZAS_Name";

                command.Parameters["@ZAS_Description"].Value = description;
                command.Parameters["@ZAS_Key"].Value = key;
                command.Parameters["@ZAS_Name"].Value = name;

                owner.isModified = true;
                return owner.Execute(command);
            }
            catch (Exception e)
            {
                Logger.WriteError("Protokol.Zasoby.DeleteElement(" + key + ").(" + name + "):" + e.Message);
            }

            return false;
        }

        /// <summary>
        /// Rewrites every column of the row with this id, using the same description, options and
        /// thumbnail rules as InsertFile. Because ZAS_Key is rewritten too, a row can move to
        /// another key. There is no catch here, so exceptions reach the caller.
        /// </summary>
        private bool ReplaceElement(long id, string key, List<optionsEnum> options, string name, string desciription, byte[] byteArr, byte[] miniArray, string undoString)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "UPDATE `ZASOBY` SET `ZAS_Key`=@ZAS_Key, `ZAS_Name`=@ZAS_Name, `ZAS_Description`=@ZAS_Description, `ZAS_Options`=@ZAS_Options, `ZAS_Value`=@ZAS_Value, `ZAS_ValueMini`=@ZAS_ValueMini WHERE `ZASk_1_ID`=@ZASk_1_ID";

            command.Parameters.Add("@ZASk_1_ID", System.Data.DbType.Int64);
            command.Parameters["@ZASk_1_ID"].Value = id;
            command.Parameters.Add("@ZAS_Key", System.Data.DbType.String);
            command.Parameters["@ZAS_Key"].Value = key;
            command.Parameters.Add("@ZAS_Name", System.Data.DbType.String);
            command.Parameters["@ZAS_Name"].Value = name;
            command.Parameters.Add("@ZAS_Description", System.Data.DbType.String);

            if (string.IsNullOrEmpty(desciription))
            {
                command.Parameters["@ZAS_Description"].Value = null;
                command.Parameters["@ZAS_Description"].IsNullable = true;
            }
            else
                command.Parameters["@ZAS_Description"].Value = desciription;

            string _options = "";
            if (options != null)
            {
                for (int i = 0; i < options.Count; i++) _options += ((int)options[i]).ToString() + "|";
                _options = _options.Trim("|".ToCharArray());
            }

            command.Parameters.Add("@ZAS_Options", System.Data.DbType.String);
            command.Parameters["@ZAS_Options"].Value = _options;
            command.Parameters.Add("@ZAS_Value", System.Data.DbType.Binary, byteArr.Length);
            command.Parameters["@ZAS_Value"].Value = byteArr;
            if (miniArray == null)
            {
                command.Parameters.Add("@ZAS_ValueMini", System.Data.DbType.Binary);
                if (miniArray == null)
                {
                    command.Parameters["@ZAS_ValueMini"].Value = null;
                    command.Parameters["@ZAS_ValueMini"].IsNullable = true;
                }
            }
            else
            {
                command.Parameters.Add("@ZAS_ValueMini", System.Data.DbType.Binary,miniArray.Length);
                command.Parameters["@ZAS_ValueMini"].Value = miniArray;
            }
            // pozosta≈Çe wstawiamy dla wszystkich
            owner.isModified = true;
            return owner.Execute(command, undoString);
        }
        #endregion

        #region Zasoby

        /// <summary>
        /// Returns -1 when the scalar is not an Int64, which the constructor keeps apart from an
        /// empty table (0).
        /// </summary>
        private long ZasobyCount()
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT Count(*) FROM `ZASOBY`;";

            object value = owner.ExecuteScalar(command);
            if (value is Int64)
                return (Int64)value;

            return -1;
        }

        #endregion 
        #region Akty Prawne
        /// <summary>
        /// Sets an undo point with text from the language file, deletes every "AktyPrawne" row,
        /// then inserts the file under its own file name. At most one legal acts row is left. If
        /// reading the file throws, the delete has already run.
        /// </summary>
        public void AktyPrawneInsert(string path, string undoString = null)
        {
            string fileName = Path.GetFileName(path);

            
           
            owner.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "ChangeAktyPrawne", "ChangeAktyPrawne"));

            DeleteElement(elementyZasobow.AktyPrawne.ToString());
            InsertFile(elementyZasobow.AktyPrawne.ToString(), fileName, path, undoString);
            
        }

        /// <summary>
        /// Writes the legal acts file under its stored name into specificPath, or into the temp
        /// directory when that path is missing or does not exist.
        /// </summary>
        public string AktyPrawneExtract(string specificPath = null)
        {
            return ExtractFile(elementyZasobow.AktyPrawne.ToString(), specificPath);
        }
        #endregion

        #region Teoria Pomiarowa
        /// <summary>
        /// For each type from ProtocolClassTableAndElements.GetOnlyTable, the resource helper
        /// writes a theory file into the temp directory. When that file exists, it replaces the row
        /// "TeoriaPomiarowa.&lt;type&gt;" under the name "&lt;type&gt;.rtf". Types without a file
        /// are skipped and keep any row they already have.
        /// </summary>
        public void CopyDefaultTeoriaPmiarowa()
        {
            TableAndElements[] elemnets = ProtocolClassTableAndElements.GetOnlyTable();

            for (int i = 0; i < elemnets.Length; i++)
            {
                string fileName = fennevia.resource.Zasoby.GetTeoriaPomiarowa(System.IO.Path.GetTempPath(), elemnets[i].ToString() );
                if (File.Exists(fileName))
                {
                    string key = ProtocolZasoby.elementyZasobow.TeoriaPomiarowa.ToString() + "."+elemnets[i].ToString();
                    DeleteElement(key);
                    InsertFile(key, elemnets[i].ToString()+".rtf", fileName, null);
                }
            }
        }

        /// <summary>
        /// Replaces the theory document of one measurement type. A path that does not exist changes
        /// nothing, and no undo string is passed.
        /// </summary>
        public void InsertTeoriaPomiarowa(TableAndElements typPomiaru, string path)
        {
            if (File.Exists(path))
            {
                string key=elementyZasobow.TeoriaPomiarowa.ToString() + "."+typPomiaru.ToString();
                DeleteElement(key);
                InsertFile(key, typPomiaru.ToString() + ".rtf", path, null);
            }
        }

        /// <summary>
        /// Wyciaga z bazy teorie pomiaru i tworzy plik na dysku
        /// </summary>
        /// <param name="path">nazwa pliku do stworzenia (puste to plik tymczasowy)</param>
        public string TeoriaPomiarowaExtract(TableAndElements typPomiaru, string path = null)
        {
            // Because rows are stored under the name "<type>.rtf", the extracted file gets that
            // name in the chosen directory.
            return ExtractFile(elementyZasobow.TeoriaPomiarowa.ToString() +"." + typPomiaru.ToString(), path);
        }
        
        /// <summary>
        /// czy jest element w bazie zasob√≥w
        /// </summary>
        public bool HasTeoriaPomiarowaFor(TableAndElements typElementu)
        {

            // Checks only that a row with the key exists; its content is not read.
            return CheckExists(elementyZasobow.TeoriaPomiarowa.ToString()+ "."+typElementu.ToString());
        }
        #endregion

        #region Za≈Çaczniki
        /// <summary>
        /// z podanego pliku tworzy plik ss2 z kompresja i zwraca nazwe pliku
        /// gdy bledny plik zwraca null
        /// </summary>
        private string CompressFile(string plik)
        {
            // The archive is always named after the source file with an .SS2 extension in the temp
            // directory. For example, "plan.edd" becomes "<temp>plan.SS2", so a later call with
            // the same base name overwrites it.
            ZipOutputStream zipStream = null;
            FileStream fileStream=null;
            string tmpFileName = Path.GetTempPath() + Path.GetFileNameWithoutExtension(plik) + ".SS2";
            
            try
            {
                zipStream = new ZipOutputStream(File.Create(tmpFileName));
                // Level 9 is the highest compression level of the zip stream.
                zipStream.SetLevel(9);

                fileStream = new FileStream(plik, FileMode.Open, FileAccess.Read);

                // The entry name is the source path exactly as given. UncompressFile reads only
                // the first entry, whatever its name.
                ZipEntry entry = new ZipEntry(plik);
                entry.DateTime = DateTime.Now;
                zipStream.PutNextEntry(entry);

                byte[] buffer = new byte[4096];
                int sourseByte = 1;
                // The last Read returns 0 and writes zero bytes, which ends the loop.
                while (sourseByte >0)
                {
                    sourseByte = fileStream.Read(buffer, 0, buffer.Length);
                    zipStream.Write(buffer, 0, sourseByte);
                }

                fileStream.Close();
            }
            catch
            {
                if (fileStream != null)
                    fileStream.Close();
                if (zipStream != null)
                {
                    zipStream.Close();
                    zipStream.Dispose();
                }

                return null;
            }

            // Closing the zip stream writes the archive's central directory; the file is complete
            // only after this.
            if (zipStream != null)
                zipStream.Close();
            zipStream.Dispose();

            return tmpFileName; 
        }

        /// <summary>
        /// Unpacks only the first entry of zipFile into outFile, creating or overwriting outFile.
        /// Returns outFile on success or null after logging an error. Both streams are closed on
        /// either path.
        /// </summary>
        public string UncompressFile(string zipFile, string outFile)
        {
            ZipInputStream ze = null;
            FileStream sw = null;
            string outFileName=null;

            try
            {
                ze = new ZipInputStream(File.OpenRead(zipFile));
                ze.GetNextEntry();

                sw = File.Create(outFile);

                int numBytes = 2048;
                byte[] tmpBuffer = new byte[2048];

                // Copies 2048-byte blocks until Read returns 0, which marks the end of the entry.
                while (true)
                {
                    numBytes = ze.Read(tmpBuffer, 0, tmpBuffer.Length);
                    if (numBytes > 0)
                        sw.Write(tmpBuffer, 0, numBytes);
                    else
                        break;
                }

                outFileName = outFile;
            }
            catch (Exception ee)
            {
                Logger.WriteError("ProtocolZasoby.UncompressFile(" + zipFile + "," + outFile + "):" + ee.Message);
                outFileName = null;
            }

            if (sw != null)
            {
                sw.Close();
                sw.Dispose();
                sw = null;
            }

            if (ze != null)
            {
                ze.Close();
                ze.Dispose();
                ze = null;
            }

            return outFileName;
        }

        /// <summary>
        /// Key example: object 42 gives "Zalacznik.42". Options are "8", or "8|1" for full screen.
        /// The old attachment with the same name is deleted first. The undo string goes only to
        /// that delete, and the insert gets null.
        /// </summary>
        public bool ZalacznikSS2ProjectAdd(long obiektID, string file, string name, string description, bool fullScreen, Image miniImage, string undoString)
        {
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();

            List< optionsEnum> options=new List<optionsEnum>();
            options.Add(optionsEnum.ProjectSS2);
            if (fullScreen)
                options.Add(optionsEnum.FullScreen);

            DeleteElement(key, name, undoString); undoString = null;
            string compressSS2 = CompressFile(file);
            // A failed compression returns false after the old row has already been deleted.
            if (string.IsNullOrEmpty(compressSS2))
                return false;

            // Stores the compressed .SS2 bytes together with a PNG thumbnail, which
            // GetZalacznikiForObiekt can show without unpacking the project.
            return InsertFile(key, options, name, description, compressSS2, miniImage,undoString);
        }

        /// <summary>
        /// Adds or replaces an image attachment by name. The image goes through the Image overload
        /// of InsertFile, so it is stored as JPEG with no thumbnail.
        /// </summary>
        public bool ZalacznikAdd(long obiektID, System.Drawing.Image obraz, string name, string description, bool fullScreen, string undoString)
        {
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();

            List< optionsEnum> options=new List<optionsEnum>();
            options.Add(optionsEnum.Image);
            if (fullScreen)
                options.Add(optionsEnum.FullScreen);

            DeleteElement(key, name, undoString); undoString = null;

            return InsertFile(key, options, name, description, obraz, undoString);
        }

        /// <summary>
        /// zastƒÖpic obrazek istniejƒÖcy do protoko≈Çu
        /// </summary>
        public bool ReplaceZalacznik(long zalacznikID, long obiektID, Image obrazek, string name, string description, bool fullScreen, string undoString)
        {
            // The row is chosen by zalacznikID, and its key is rewritten to this object's key.
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();

            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.Image);
            if (fullScreen)
                options.Add(optionsEnum.FullScreen);

            // This path stores PNG while ZalacznikAdd stores JPEG. Readers use Image.FromStream,
            // which detects the format, so both load. The thumbnail column is set to NULL.
            MemoryStream ms = new MemoryStream();
            obrazek.Save(ms, ImageFormat.Png);
            byte[] byteArr = ms.GetBuffer();

            return ReplaceElement(zalacznikID, key, options, name, description, byteArr,null, undoString);
        }

        /// <summary>
        /// Wyeksportowac ss2 do obrazka
        /// </summary>
        public System.Drawing.Image ZalacznikExtractFromSS2ToImage(byte[] arrayByte)
        {
            // Writes the compressed bytes to a temp file, unpacks them to "tmp_ss2.edd" in the
            // temp directory, and takes the DiagramPreview of a Schematic2Import.Import built on
            // that file. Both temp files are deleted afterwards. Any exception gives null.
            Image image = null;
            try
            {
                MemoryStream ms = new MemoryStream(arrayByte);

                string fName = Path.GetTempFileName();
                File.WriteAllBytes(fName,ms.ToArray());
                ms.Close();
                ms.Dispose();
                ms = null;

                string outName = UncompressFile(fName, Path.GetTempPath() + "tmp_ss2.edd");
                image = (new Schematic2Import.Import(outName)).DiagramPreview;
                File.Delete(outName);
                File.Delete(fName);
            }
            catch 
            {
                image = null;
            }

            return image;
        }
        /// <summary>
        /// Builds one Zalacznik per row stored under exactly "Zalacznik.&lt;id&gt;". Helper images
        /// stored by AddImageToObject use the longer "Zalacznik.&lt;id&gt;.&lt;keyName&gt;" key, so
        /// they are not returned.
        /// </summary>
        public List<Zalacznik> GetZalacznikiForObiekt(long obiektID, bool loadSS2ImageView)
        {
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            DataTable dataTable = SelectElements(key);
            List<Zalacznik> list = new List<Zalacznik>();

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                Zalacznik zalacznik=new Zalacznik();
              
                long l;
                // Rows whose id does not parse are skipped entirely. The variable l is then reused
                // to parse each option code.
                if (long.TryParse(dataTable.Rows[i]["ZASk_1_ID"].ToString(), out l))
                {
                    zalacznik.id = l;

                    string[] valIng = dataTable.Rows[i]["ZAS_Options"].ToString().Split("|".ToCharArray());
                    foreach (string val in valIng)
                    {
                        if (long.TryParse(val, out l))
                        {
                            // Any number can be cast to the enum. Codes with no case below are
                            // ignored.
                            optionsEnum oV=(optionsEnum)l;
                            switch (oV)
                            {
                                // Full screen is a separate flag, so it can appear before or after
                                // the type code in the stored string.
                                case optionsEnum.FullScreen:
                                    zalacznik.fullScreen = true;
                                    break;
                                case optionsEnum.Image:
                                    zalacznik.typ = (optionsEnum)l;
                                    if (zalacznik.typ == optionsEnum.Image)
                                    {
                                        // Image rows are decoded from the main blob as soon as the
                                        // list is built.
                                        Image image = Image.FromStream(new MemoryStream((byte[])dataTable.Rows[i]["ZAS_Value"]));
                                        zalacznik.value = image;
                                    }
                                    break;
                                case optionsEnum.Path:
                                    zalacznik.typ = (optionsEnum)l;
                                    break;
                                case optionsEnum.ProjectSS2:
                                    zalacznik.typ = (optionsEnum)l;
                                    if (zalacznik.typ == optionsEnum.ProjectSS2)
                                    {
                                        // With loadSS2ImageView true, only the PNG thumbnail is
                                        // decoded. Otherwise value gets the compressed project
                                        // bytes, which ZalacznikExtractFromSS2ToImage or an export
                                        // can unpack.
                                        if (loadSS2ImageView)
                                        {
                                            Image image = Image.FromStream(new MemoryStream((byte[])dataTable.Rows[i]["ZAS_ValueMini"]));
                                            zalacznik.value = image;
                                        }
                                        else
                                        {
                                            MemoryStream ms = new MemoryStream((byte[])dataTable.Rows[i]["ZAS_Value"]);
                                            zalacznik.value = ms.ToArray();
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                    zalacznik.name = dataTable.Rows[i]["ZAS_Name"].ToString();
                    // A NULL description comes back as "" through DBNull.ToString().
                    zalacznik.description = dataTable.Rows[i]["ZAS_Description"].ToString();

                    list.Add(zalacznik);
                }
            }

            return list;
        }

        /// <summary>
        /// dla ss2 wyeksportowac jako plik ss2 pozostalan wyeksportowac jako obrazek
        /// wyeksportuje plik zalacznik a nazwe wyeksporotwanego pliki
        /// </summary>
        public string ExportZalacznik(long zalacznikID, string exportToFile)
        {
            // Exports one row chosen by id. Image rows are saved as a picture and SS2 rows are
            // unpacked to a file. Returns the written path, or null on failure or for other types.
            // The reader is closed in every case.
            SQLiteDataReader dataReader = null;
            string exportPatch = null;
            try
            {
                SQLiteCommand command = new SQLiteCommand();
                command.CommandText = "SELECT * FROM `ZASOBY` WHERE `ZASk_1_ID`=@ZASk_1_ID";
                command.Parameters.Add(new SQLiteParameter("@ZASk_1_ID", System.Data.DbType.Int64));
                command.Parameters["@ZASk_1_ID"].Value = zalacznikID;
                dataReader = owner.ExecuteDataReader(command);

                Zalacznik zalacznik = null;

                if (dataReader != null)
                {
                    if (dataReader.Read())
                    {
                        zalacznik = new Zalacznik();

                        #region optopns
                        // Only the type and the full-screen flag are taken from the option codes;
                        // nothing is decoded here.
                        string[] valIng = dataReader["ZAS_Options"].ToString().Split("|".ToCharArray());
                        foreach (string val in valIng)
                        {
                            int oV;
                            if (int.TryParse(val, out oV))
                            {
                                switch ((optionsEnum)oV)
                                {
                                    case optionsEnum.FullScreen:
                                        zalacznik.fullScreen = true;
                                        break;
                                    case optionsEnum.ProjectSS2:
                                    case optionsEnum.Image:
                                    case optionsEnum.Path:
                                        zalacznik.typ = (optionsEnum)oV;
                                        break;
                                }
                            }
                        }

                        #endregion options

                        zalacznik.name = dataReader["ZAS_Name"].ToString();
                        zalacznik.description = dataReader["ZAS_Description"].ToString();

                        // fName - nazwa z dyalogu
                        // path - patch exportu dla tego obrazka

                        string path, fName, extension;

                        // A missing argument, or a directory that does not exist, switches the
                        // export to the temp directory.
                        if (string.IsNullOrEmpty(exportToFile) || !Directory.Exists(Path.GetDirectoryName(exportToFile)))
                            exportToFile = System.IO.Path.GetTempPath() + "\\";

                        // Example: "D:\out\a.png" gives path "D:\out\", fName "a.png" and
                        // extension ".png".
                        path = Path.GetDirectoryName(exportToFile) + "\\";

                        fName=Path.GetFileName(exportToFile);

                        extension = System.IO.Path.GetExtension(exportToFile);


                        if (zalacznik.typ == optionsEnum.Image)
                        {
                            Image image = Image.FromStream(new MemoryStream((byte[])dataReader["ZAS_Value"]));

                            // The extension is compared in lower case: ".png" saves as PNG and
                            // ".jpg" as JPEG.
                            if (extension.ToLower() == ".png")
                                image.Save(path + fName, System.Drawing.Imaging.ImageFormat.Png);
                            else if (extension.ToLower() == ".jpg")
                                image.Save(path + fName, System.Drawing.Imaging.ImageFormat.Jpeg);

                            image.Dispose();
                            image = null;

                            exportPatch = path + fName;
                        }
                        else if (zalacznik.typ == optionsEnum.ProjectSS2)
                        {
                            MemoryStream ms = new MemoryStream((byte[])dataReader["ZAS_Value"]);
                            zalacznik.value = ms;

                            // GetTempFileName creates a new empty file with a unique name, which
                            // receives the compressed bytes before they are unpacked to the
                            // target.
                            string fileName = System.IO.Path.GetTempFileName();
                            File.WriteAllBytes(fileName, ms.ToArray());

                           
                            // The result of UncompressFile is returned as is, so a failed unpack
                            // gives null.
                            exportPatch = UncompressFile(fileName, path + fName);
                        }
                        else
                        {
                            // Rows typed as Path, or with no type code, export nothing, and
                            // exportPatch stays null.
                            zalacznik = null;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                Logger.WriteError("ProtocolZasoby.ExportZalacznik(" + zalacznikID.ToString() + "):" + e.Message);
                exportPatch = null;
            }

            if (dataReader != null)
            {
                dataReader.Close();
                dataReader.Dispose();
                dataReader = null;
            }
            System.GC.Collect();

            return exportPatch;
        }

        /// <summary>
        /// Removes the single attachment of the object that has this name.
        /// </summary>
        public bool ZalacznikDelete(long obiektID, string name, string undoString)
        {
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return DeleteElement(key, name, undoString);
        }
        /// <summary>
        /// Deletes through Program.protokol.Zalaczniki for three attachment types and does not
        /// touch ZASOBY directly. Because of &amp;&amp;, a failure stops the remaining deletions
        /// and the method returns false.
        /// </summary>
        public bool ZalacznikDeleteAll(long obiektID)
        {
            return (Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Ogledziny, obiektID)
                && Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznik2, obiektID)
                && Program.protokol.Zalaczniki.DeleteAttachment(ZalcznikiType.Zalacznik3, obiektID));
        }

        /// <summary>
        /// Updates the description of one attachment found by object and name.
        /// </summary>
        public bool ZalacznikEditDescription(long obiektID, string name, string description)
        {
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return EditDescription(key, name, description);
        }

        /// <summary>
        /// Ile za≈ÇƒÖczniko istnieje dla danego elementu
        /// </summary>
        public long ZalacznikiCount(long obiektID)
        {
            // Counts rows under exactly "Zalacznik.<id>", so helper images with a ".keyName"
            // suffix are not included.
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString();
            return GetCoutn(key);            
        }

        // jako wyjatek pomocnicze obrazki zapisywane bez opcji, bez opisu, bez czasu

        /// <summary>
        /// nowa wersja grafik bez opcji, bez opisu, bez czasu
        /// </summary>
        public System.Drawing.Image GetImageFromObiekt(long obiektID, string keyName)
        {
            // Example: object 42 with keyName "mapa" gives "Zalacznik.42.mapa". One image is
            // expected per key.
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() +"."+keyName;

            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZAS_Key` = @ZAS_Key";

            command.Parameters.Add(new SQLiteParameter("@ZAS_Key", System.Data.DbType.String));
            command.Parameters["@ZAS_Key"].Value = key;

            object value = owner.ExecuteScalar(command, true);

            if (value is byte[])
            {
                MemoryStream ms = new MemoryStream((Byte[])value);
                Image src = Image.FromStream(ms);
                // Image.FromStream needs its stream open for the image's lifetime. Copying into a
                // new Bitmap lets the source image and stream be released before returning.
                Image img = new Bitmap(src);
                src.Dispose();
                ms.Close();
                ms.Dispose();
                return img;
            }
            return null;
        }

        /// <summary>
        /// Replaces every row under the helper key with one JPEG image that has no name,
        /// description or options. The options are stored as "".
        /// </summary>
        public bool AddImageToObject(long obiektID, string keyName, System.Drawing.Image obraz, string undoString)
        {
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "." + keyName;

            DeleteElement(key, undoString);
            undoString=null;
            return InsertFile(key, null, null, null, obraz, undoString);
        }

        /// <summary>
        /// Removes every row under the helper key, using the undo string.
        /// </summary>
        public void DeleteImageFromObject(long obiektID, string keyName, string undoString)
        {
            string key = ProtocolZasoby.elementyZasobow.Zalacznik.ToString() + "." + obiektID.ToString() + "." + keyName;
            DeleteElement(key, undoString);
            undoString=null;
        }

        #endregion
        #region Wzorcowanie

        /// <summary>
        /// Member names are used directly as ZAS_Key values for certificate rows, with the owner id
        /// stored in ZAS_Name.
        /// </summary>
        public enum typSwiadectwa
        {
            swiadectwoWzorcowania,
            uprawnieniaPomiarowca
        }

        public static readonly Size kolekcjaImageSize = new Size(1200, 800);
        public static readonly Size fullScrenImageSize = new Size(1200, 1700);

        /// <summary>
        /// Keeps one certificate per type and owner. The previous row with the same key and owner
        /// id is deleted first, and the byte array is stored as given, without re-encoding.
        /// </summary>
        public bool SwiadectwoAdd(typSwiadectwa typ, byte[] obraz, long ownerID, string description, bool fullScreen, string undoString)
        {
            string key = typ.ToString();

            List<optionsEnum> options = new List<optionsEnum>();
            options.Add(optionsEnum.Image);

            if (fullScreen)
                options.Add(optionsEnum.FullScreen);

            DeleteElement(key, ownerID.ToString(), undoString); undoString = null;

            return InsertFile(key, options, ownerID.ToString(), description, obraz, undoString);
        }

        /// <summary>
        /// Takes the row id, not the owner id. The stream is left open, which Image.FromStream
        /// needs for the returned image to stay usable.
        /// </summary>
        public System.Drawing.Image SwiadectwoGet(long id)
        {
            SQLiteCommand command = new SQLiteCommand();
            command.CommandText = "SELECT `ZAS_Value` FROM `ZASOBY` WHERE `ZASk_1_ID` = @ZASk_1_ID";
            command.Parameters.Add(new SQLiteParameter("@ZASk_1_ID", System.Data.DbType.Int64));
            command.Parameters["@ZASk_1_ID"].Value = id;

            object value = owner.ExecuteScalar(command);

            if (value is byte[])
                return Image.FromStream(new MemoryStream((byte[])value));
            return null;

        }

        /// <summary>
        /// Pobiera wszytskie swieadectwa wzorcowania ze wzgledu na podawany typ 
        /// </summary>
        public List<Zalacznik> GetSwiadectwaForObiekt(typSwiadectwa typ)
        {
            // Returns every certificate of the given type. Name and description are filled only
            // when an Image or Path code is present, so a row with other codes is still added but
            // without them.
            string key = typ.ToString();
            DataTable dataTable = SelectElements(key);
            List<Zalacznik> list = new List<Zalacznik>();

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                Zalacznik zalacznik = new Zalacznik();


                string[] valIng = dataTable.Rows[i]["ZAS_Options"].ToString().Split("|".ToCharArray());
                foreach (string val in valIng)
                {
                    int l;
                    if (int.TryParse(val, out l))
                    {
                        optionsEnum oV = (optionsEnum)l;
                        switch (oV)
                        {
                            case optionsEnum.FullScreen:
                                zalacznik.fullScreen = true;
                                break;
                            case optionsEnum.Image:
                                // Certificate images are decoded from the main blob right away.
                                Image image = Image.FromStream(new MemoryStream((byte[])dataTable.Rows[i]["ZAS_Value"]));
                                zalacznik.value = image;
                                zalacznik.typ = optionsEnum.Image;
                                zalacznik.name = dataTable.Rows[i]["ZAS_Name"].ToString();
                                zalacznik.description = dataTable.Rows[i]["ZAS_Description"].ToString();
                                break;
                            case optionsEnum.Path:
                                zalacznik.typ = optionsEnum.Path;
                                zalacznik.name = dataTable.Rows[i]["ZAS_Name"].ToString();
                                zalacznik.description = dataTable.Rows[i]["ZAS_Description"].ToString();
                                break;
                        }
                    }
                }

                
                list.Add(zalacznik);
            }

            return list;
        }

        /// <summary>
        /// Removes the certificate of one owner for this type. Without an undo string, null is
        /// passed on.
        /// </summary>
        public bool SwiadectwoDelete(typSwiadectwa typ, long ownerID, string undoString = null)
        {
            string key = typ.ToString();
            return DeleteElement(key, ownerID.ToString(), undoString);
        }
       
        /// <summary>
        /// Removes every certificate of the type through the overload that takes no undo string.
        /// </summary>
        public bool SwiadectwoDeleteAll(typSwiadectwa typ)
        {
            string key = typ.ToString();
            return DeleteElement(key);

        }
        /// <summary>
        /// Counts the certificate rows stored under the type's key; on error it returns 0, like
        /// GetCoutn.
        /// </summary>
        public long SwiadectwoCount(typSwiadectwa typ)
        {
            string key = typ.ToString();
            return GetCoutn(key);
            
        }
        #endregion
        #endregion
    }
}
