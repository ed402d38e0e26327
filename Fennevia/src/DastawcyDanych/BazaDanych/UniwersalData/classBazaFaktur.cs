/*
 * Keeps invoices and their line items in a single SQLite file and serves them to the application
 * as DataTables and ClassDaneFaktury objects. The constructor opens the file and builds the schema
 * only when the file did not exist, so every other member expects an open connection. Saving runs
 * inside a transaction tracked by a shared flag: any invoice with the same number and year is
 * removed first, then the header and line items are inserted. A trigger deletes line items
 * whenever their invoice row is deleted, so the delete methods touch only FAKTURY. Dispose
 * compacts the file with VACUUM before closing the connection.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using Importer;
using System.IO;
using System.Windows.Forms;
using System.Threading;
namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    /// <summary>
    /// Owns one SQLite connection for its whole lifetime; dispose it to compact and release the
    /// file.
    /// </summary>
    public class classBazaFaktur : IDisposable
    {
        /// <summary>
        /// Full path of the database file, set once in the constructor from the folder and
        /// fileName.
        /// </summary>
        private string pathToBaza;
        private SQLiteConnection connection;
        /// <summary>
        /// True between BeginTransaction and Commit/RollBackTransaction; it stops a second BEGIN,
        /// which SQLite rejects while a transaction is already open.
        /// </summary>
        private bool transactionIsOn;
        private Int64 dataFileVersion
        {
            get
            {
                // Reads the schema version that CreateStructure writes to SETTINGS; a missing row
                // or a non-numeric value falls back to 1.
                object tmp = new SQLiteCommand() { Connection = connection, CommandText = "SELECT `SET_Value` FROM `SETTINGS` WHERE `SET_Key`='Version'" }.ExecuteScalar();
                Int64 vers;
                if (tmp != null && Int64.TryParse(tmp.ToString(), out vers))
                {
                    return vers;
                }
                return 1;
            }
        }
        public Int64 NumerKolejnejFaktury
        {
            get
            {
                // FAK_Numer sits in a TEXT column, so the CAST is needed to compare numerically:
                // with stored numbers "7" and "12" the result is 12 and the next number is 13,
                // whereas a text MAX would give "7". The maximum is taken across all years.
                object tmp = new SQLiteCommand() { Connection = connection, CommandText = "SELECT MAX(CAST(`FAK_Numer` AS INTEGER)) FROM `FAKTURY`" }.ExecuteScalar();
                Int64 vers;
                // On an empty table MAX yields NULL, which comes back as DBNull rather than null;
                // its empty text fails TryParse, so the first number is 1.
                if (tmp != null && Int64.TryParse(tmp.ToString(), out vers))
                {
                    return vers + 1;
                }
                return 1;
            }
        }
        /// <summary>
        /// Written into SETTINGS as the Version value when a new file is created.
        /// </summary>
        private int version = 1;
        private string fileName = "Faktury.db5";

        public classBazaFaktur(string katalog)
        {
            // Trailing backslashes are trimmed so exactly one separator is used: both "D:\Dane"
            // and "D:\Dane\" give "D:\Dane\Faktury.db5".
            this.pathToBaza = katalog.TrimEnd('\\') + "\\" + fileName;
            try
            {
                this.OtworzBaze();
            }
            catch (Exception e)
            {
                // Any failure while opening or creating the file surfaces as a new exception
                // carrying the path plus the original message.
                throw new Exception("Cannot create file:\n" + this.pathToBaza + "\nMessage:" + e.Message);
            }
        }
        private void OtworzBaze()
        {
            // Existence must be checked before Open, because opening a missing file creates it and
            // the check would then always pass.
            bool createStructure = false;
            //sprawdzenie czy istenieje plik bazy
            if (!File.Exists(this.pathToBaza))
            {
                createStructure = true;
            }
            //otwarcie połączenia z bazą
            this.connection = new SQLiteConnection();
            this.connection.ConnectionString = "Data Source=" + this.pathToBaza + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;";
            this.connection.Open();
            //jeśli utworzono nową bazę to należy wykonać zapytanie zakładające w pliku strukturę bazy
            if (createStructure)
            {
                this.connection.Close();
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                GC.Collect();
                ApplicationDataAndAccesInSystem.SetFileAttributes(this.pathToBaza);
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                this.connection.Open();
                this.CreateStructure();
            }
        }
        /// <summary>
        /// Runs only on a freshly created file, so the unconditional CREATE TRIGGER and the single
        /// Version insert do not meet existing objects or rows.
        /// </summary>
        private void CreateStructure()
        {
            string sql = "CREATE TABLE IF NOT EXISTS `SETTINGS` (SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT,SET_Value TEXT);";
            DbCommand cmd = new SQLiteCommand(this.connection);
            cmd.CommandText = sql;
            cmd.ExecuteNonQuery();
            cmd.CommandText = "INSERT INTO `SETTINGS` (`SET_Key`,`SET_Value`) VALUES  ('Version','" + this.version.ToString() + "')";
            cmd.ExecuteNonQuery();
            // Every data column is declared TEXT, so SQLite's type affinity stores numbers and
            // dates as text; lookups and filters elsewhere compare against that text form.
            sql = "CREATE TABLE IF NOT EXISTS `FAKTURY` (FAKk_1_ID INTEGER PRIMARY KEY,"
                + "FAK_Sprzedawca TEXT,FAK_Nabywca TEXT,FAK_Numer TEXT,FAK_Year TEXT,FAK_FromDay TEXT,FAK_DataSprzedazy TEXT,"
                + "FAK_FormaPlatnosci TEXT,FAK_TerminPlatnosci TEXT,FAK_SumaNetto TEXT,FAK_Protocol TEXT);";
            DbCommand cmd1 = new SQLiteCommand(this.connection);
            cmd1.CommandText = sql;
            cmd1.ExecuteNonQuery();
            sql = "CREATE TABLE IF NOT EXISTS `FAKTURA_TOWARY` (FATk_1_ID INTEGER PRIMARY KEY,"
                + "FAK_ID INTEGER,FAT_Towar TEXT,FAT_PKWiU TEXT,FAT_Ilosc TEXT,FAT_JM TEXT,FAT_Cena TEXT,FAT_Wartosc TEXT,FAT_VAT TEXT);";
            DbCommand cmd2 = new SQLiteCommand(this.connection);
            cmd2.CommandText = sql;
            cmd2.ExecuteNonQuery();
            // Deleting an invoice row also deletes its line items through FAK_ID, which is why
            // DeleteFaktura and the save path never delete line items by themselves.
            sql = "CREATE TRIGGER `Delete_Faktura` BEFORE DELETE ON `FAKTURY` FOR EACH ROW BEGIN DELETE FROM `FAKTURA_TOWARY` WHERE FAK_ID = OLD.FAKk_1_ID; END";
            DbCommand cmd3 = new SQLiteCommand(this.connection);
            cmd3.CommandText = sql;
            cmd3.ExecuteNonQuery();
        }
        /// <summary>
        /// Safe to call twice: after the first call the connection is null and the body is skipped.
        /// </summary>
        public void Dispose()
        {
            if (this.connection != null)
            {
                if (this.connection.State == ConnectionState.Open)
                {
                    // Compacting happens only while the connection is still open; Defragmentacja
                    // logs its own errors, so closing and disposing still run.
                    this.Defragmentacja();
                    this.connection.Close();
                }
                this.connection.Dispose();
                this.connection = null;
            }
        }
        /// <summary>
        /// VACUUM rebuilds the file to reclaim space left by deleted invoices; errors are written
        /// to the log instead of thrown.
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.CommandText = "VACUUM;";
                cmd.Connection = this.connection;
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("classBazaFaktur.Defragmentacja:" + ex.Message);
            }
        }
        /// <summary>
        /// Calling this while a transaction is already on does nothing, so the caller joins the
        /// open transaction instead of failing.
        /// </summary>
        private void BeginTransaction()
        {
            if (!transactionIsOn)
            {
                SQLiteCommand cmd = new SQLiteCommand("BEGIN TRANSACTION", this.connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                transactionIsOn = true;
            }
        }
        /// <summary>
        /// Commit and rollback both do nothing when no transaction is on, and both clear the flag
        /// so the next save can begin a new one.
        /// </summary>
        private void CommitTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand cmd = new SQLiteCommand("COMMIT TRANSACTION", this.connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                transactionIsOn = false;
            }
        }
        private void RollBackTransaction()
        {
            if (transactionIsOn)
            {
                SQLiteCommand cmd = new SQLiteCommand("ROLLBACK TRANSACTION", this.connection);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                transactionIsOn = false;
            }
        }

        /// <summary>
        /// Get list of invoice from database
        /// </summary>
        /// <param name="nabywca">string for compare</param>
        /// <param name="number">string for compare</param>
        /// <param name="dataOd">date for compare</param>
        /// <param name="dataDo">date for compare</param>
        public DataTable GetListaFaktur(string nabywca, string number, DateTime dataOd, DateTime dataDo)
        {
            DataTable returnValue = new DataTable();
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = this.connection;
            // Number and year are joined into one display column, such as "12/3" for number 12 and
            // year 3; the number filter below matches against this joined text.
            cmd.CommandText = "SELECT `FAKk_1_ID`,`FAK_Nabywca`,(`FAK_Numer`||'/'||`FAK_Year`) AS `FAK_Numer_tmp`,`FAK_FromDay`,`FAK_DataSprzedazy`,`FAK_SumaNetto` FROM `FAKTURY`";
            string where = "";
            // Each filter that is given adds one condition joined with AND, and a parameter is
            // added only for a condition that is used; with no filters the query returns every
            // invoice.
            if (!String.IsNullOrEmpty(nabywca))
            {
                where += "(`FAK_Nabywca` LIKE @FAK_Nabywca)";
                cmd.Parameters.Add("@FAK_Nabywca", DbType.String, nabywca.Length);
                // Wrapped in % wildcards, so the text is matched anywhere in the buyer field.
                cmd.Parameters["@FAK_Nabywca"].Value = "%" + nabywca + "%";
            }
            if (!String.IsNullOrEmpty(number))
            {
                if (where.Length > 0)
                    where += " AND ";
                where += "(`FAK_Numer_tmp`LIKE @FAK_Numer_tmp)";
                cmd.Parameters.Add("@FAK_Numer_tmp", DbType.String, number.Length);
                // A plain number also matches inside the year part: "3" finds "3/1", "13/1" and
                // "1/3".
                cmd.Parameters["@FAK_Numer_tmp"].Value = "%" + number + "%";
            }
            // DateTime.MinValue means the bound was not given. An invoice passes when either its
            // issue date or its sale date falls in the range.
            if (dataOd != DateTime.MinValue && dataDo != DateTime.MinValue)
            {
                if (where.Length > 0)
                    where += " AND ";
                where += "(((`FAK_FromDay`>=@FAK_FromDayOD) AND (`FAK_FromDay`<=@FAK_FromDayDO)) OR ((`FAK_DataSprzedazy`>=@FAK_DataSprzedazyOD) AND (`FAK_DataSprzedazy`<=@FAK_DataSprzedazyDO)))";
                cmd.Parameters.Add("@FAK_FromDayOD", DbType.Date);
                cmd.Parameters["@FAK_FromDayOD"].Value = dataOd.Date;
                cmd.Parameters.Add("@FAK_FromDayDO", DbType.Date);
                // The upper bound is midnight of the day after dataDo with <=, so an invoice
                // issued at any time on day dataDo still matches, as does one stamped exactly at
                // midnight of the next day.
                cmd.Parameters["@FAK_FromDayDO"].Value = dataDo.Date.AddDays(1);
                cmd.Parameters.Add("@FAK_DataSprzedazyOD", DbType.Date);
                cmd.Parameters["@FAK_DataSprzedazyOD"].Value = dataOd.Date;
                cmd.Parameters.Add("@FAK_DataSprzedazyDO", DbType.Date);
                cmd.Parameters["@FAK_DataSprzedazyDO"].Value = dataDo.Date.AddDays(1);
            }
            else if (dataOd != DateTime.MinValue)
            {
                if (where.Length > 0)
                    where += " AND ";
                where += "((`FAK_FromDay`>=@FAK_FromDayOD) OR (`FAK_DataSprzedazy`>=@FAK_DataSprzedazyOD))";
                cmd.Parameters.Add("@FAK_FromDayOD", DbType.Date);
                cmd.Parameters["@FAK_FromDayOD"].Value = dataOd.Date;
                cmd.Parameters.Add("@FAK_DataSprzedazyOD", DbType.Date);
                cmd.Parameters["@FAK_DataSprzedazyOD"].Value = dataOd.Date;
            }
            else if (dataDo != DateTime.MinValue)
            {
                if (where.Length > 0)
                    where += " AND ";
                where += "((`FAK_FromDay`<=@FAK_FromDayDO) OR (`FAK_DataSprzedazy`<=@FAK_DataSprzedazyDO))";
                cmd.Parameters.Add("@FAK_FromDayDO", DbType.Date);
                cmd.Parameters["@FAK_FromDayDO"].Value = dataDo.Date.AddDays(1);
                cmd.Parameters.Add("@FAK_DataSprzedazyDO", DbType.Date);
                cmd.Parameters["@FAK_DataSprzedazyDO"].Value = dataDo.Date.AddDays(1);
            }
            if (where.Length > 0)
            {
                cmd.CommandText += " WHERE (" + where + ")";
            }
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
            // The comparisons assume stored dates and bound parameters share the provider's date
            // text format, so that text order matches date order.
            da.Fill(returnValue);
            da.Dispose();
            return returnValue;
        }

        /// <summary>
        /// Add selected invoice to database
        /// </summary>
        public void DodanieFaktury(ClassDaneFaktury dane)
        {
            //rozpoczęcie procesu wpisywania danych
            this.BeginTransaction();
            //sprawdzenie czy istnieje już taka faktura, jeśli tak to ją usuwamy
            Program.bazaDanych.bazaFaktur.DeleteFaktura(dane.numerFaktury.ToString(),dane.year.ToString());
            //wpisanie danych do bazy
            try
            {
                Int64 newID;
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = this.connection;
                // The trailing SELECT returns the id of the new row; the INSERT produces no result
                // set, so ExecuteScalar yields that id.
                cmd.CommandText = "INSERT INTO `FAKTURY`(`FAK_Sprzedawca`,`FAK_Nabywca`,`FAK_Numer`,`FAK_Year`,`FAK_FromDay`,`FAK_DataSprzedazy`,`FAK_FormaPlatnosci`,`FAK_TerminPlatnosci`,`FAK_SumaNetto`,`FAK_Protocol`) VALUES (@FAK_Sprzedawca,@FAK_Nabywca,@FAK_Numer,@FAK_Year,@FAK_FromDay,@FAK_DataSprzedazy,@FAK_FormaPlatnosci,@FAK_TerminPlatnosci,@FAK_SumaNetto,@FAK_Protocol);SELECT last_insert_rowid();";
                cmd.Parameters.Add("@FAK_Sprzedawca", DbType.String, dane.sprzedawca.Length);
                cmd.Parameters["@FAK_Sprzedawca"].Value = dane.sprzedawca;
                cmd.Parameters.Add("@FAK_Nabywca", DbType.String, dane.nabywca.Length);
                cmd.Parameters["@FAK_Nabywca"].Value = dane.nabywca;
                cmd.Parameters.Add("@FAK_Numer", DbType.Int64);
                // The Int64 number and year land in TEXT columns and are stored as their decimal
                // text, which the lookup by number and year and the joined "number/year" filters
                // rely on.
                cmd.Parameters["@FAK_Numer"].Value = dane.numerFaktury;
                cmd.Parameters.Add("@FAK_Year", DbType.Int64);
                cmd.Parameters["@FAK_Year"].Value = dane.year;
                cmd.Parameters.Add("@FAK_FromDay", DbType.Date);
                cmd.Parameters["@FAK_FromDay"].Value = dane.dataWystawienia;
                cmd.Parameters.Add("@FAK_DataSprzedazy", DbType.Date);
                cmd.Parameters["@FAK_DataSprzedazy"].Value = dane.dataSprzedazy;
                cmd.Parameters.Add("@FAK_FormaPlatnosci", DbType.String, dane.formaPlatnosci.Length);
                cmd.Parameters["@FAK_FormaPlatnosci"].Value = dane.formaPlatnosci;
                cmd.Parameters.Add("@FAK_TerminPlatnosci", DbType.String, dane.terminPlatnosci.Length);
                cmd.Parameters["@FAK_TerminPlatnosci"].Value = dane.terminPlatnosci;
                cmd.Parameters.Add("@FAK_SumaNetto", DbType.String);
                cmd.Parameters["@FAK_SumaNetto"].Value = dane.sumaNetto;
                cmd.Parameters.Add("@FAK_Protocol", DbType.String);
                cmd.Parameters["@FAK_Protocol"].Value = dane.numerProtokolu;
                Object tmpo = cmd.ExecuteScalar();
                // A non-Int64 result aborts the save. The catch block logs it, rolls back the
                // deletion above and rethrows.
                if (tmpo is Int64)
                    newID = (Int64)tmpo;
                else
                {
                    cmd.Dispose();
                    cmd = null;
                    throw new Exception("No create newID");
                }
                // The header parameters are dropped so the same command can be reused with the
                // line-item parameters.
                cmd.Parameters.Clear();
                //
                //towary
                //
                cmd.CommandText = "DELETE FROM `FAKTURA_TOWARY` WHERE `FAK_ID` = " + newID.ToString();
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO `FAKTURA_TOWARY` (`FAK_ID`,`FAT_Towar`,`FAT_PKWiU`,`FAT_Ilosc`,`FAT_JM`,`FAT_Cena`,`FAT_Wartosc`,`FAT_VAT`) VALUES (@FAK_ID,@FAT_Towar,@FAT_PKWiU,@FAT_Ilosc,@FAT_JM,@FAT_Cena,@FAT_Wartosc,@FAT_VAT)";
                // The parameters are created once and only their values change per row; the row
                // values are read by the column names that ClassDaneFaktury defines.
                cmd.Parameters.Add("@FAK_ID", DbType.Int64);
                cmd.Parameters.Add("@FAT_Towar", DbType.String);
                cmd.Parameters.Add("@FAT_PKWiU", DbType.String);
                cmd.Parameters.Add("@FAT_Ilosc", DbType.String);
                cmd.Parameters.Add("@FAT_JM", DbType.String);
                cmd.Parameters.Add("@FAT_Cena", DbType.String);
                cmd.Parameters.Add("@FAT_Wartosc", DbType.String);
                cmd.Parameters.Add("@FAT_VAT", DbType.String);
                for (int i = 0; i < dane.towary.Rows.Count; i++)
                {
                    cmd.Parameters["@FAK_ID"].Value = newID;
                    cmd.Parameters["@FAT_Towar"].Value = dane.towary.Rows[i]["FAT_Towar"];
                    cmd.Parameters["@FAT_PKWiU"].Value = dane.towary.Rows[i]["FAT_PKWiU"];
                    cmd.Parameters["@FAT_Ilosc"].Value = dane.towary.Rows[i]["FAT_Ilosc"];
                    cmd.Parameters["@FAT_JM"].Value = dane.towary.Rows[i]["FAT_JM"];
                    cmd.Parameters["@FAT_Cena"].Value = dane.towary.Rows[i]["FAT_Cena"];
                    cmd.Parameters["@FAT_Wartosc"].Value = dane.towary.Rows[i]["FAT_Wartosc"];
                    cmd.Parameters["@FAT_VAT"].Value = dane.towary.Rows[i]["FAT_VAT"];
                    cmd.ExecuteNonQuery();
                }
                cmd.Dispose();
                cmd = null;
                // The old invoice's removal and the new header and items become visible together
                // only here.
                this.CommitTransaction();
            }
            catch (Exception ex)
            {
                Logger.WriteError("classBazaFaktur.DodanieFaktury:" + ex.Message);
                // Undoes the deletion, the header and any items already inserted, then rethrows so
                // the caller sees the original exception.
                this.RollBackTransaction();
                throw;
            }
        }
        /// <summary>
        /// Delete selected invoiece
        /// </summary>
        public void DeleteFaktura(Int64 id)
        {
            // Deletes by primary key; the trigger removes the line items. An unknown id deletes
            // nothing.
            new SQLiteCommand() { Connection = this.connection, CommandText = "DELETE FROM `FAKTURY` WHERE `FAKk_1_ID`=" + id.ToString() }.ExecuteNonQuery();
        }
        /// <summary>
        /// Delete selected invoiece
        /// </summary>
        /// <param name="numer">number of invoice</param>
        /// <param name="year">year of invoice</param>
        public void DeleteFaktura(string numer,string year)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = this.connection;
            // Number and year are compared as text, so they must be given in the same form in
            // which they were stored, for example "12" and "3".
            cmd.CommandText = "SELECT `FAKk_1_ID` FROM `FAKTURY` WHERE (`FAK_Numer`=@FAK_Numer) AND (`FAK_Year`=@FAK_Year) LIMIT 1";
            cmd.Parameters.Add("@FAK_Numer", DbType.String);
            cmd.Parameters["@FAK_Numer"].Value = numer;
            cmd.Parameters.Add("@FAK_Year", DbType.String);
            cmd.Parameters["@FAK_Year"].Value = year;
            Object tmp = cmd.ExecuteScalar();
            Int64 id;
            // No matching invoice leaves the method without changes; with LIMIT 1 at most one
            // matching row is removed per call.
            if (tmp is Int64)
                id = (Int64)tmp;
            else
                return;
            cmd.Parameters.Clear();
            cmd.CommandText = "DELETE FROM `FAKTURY` WHERE `FAKk_1_ID`=" + id.ToString();
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Get selected invoice
        /// </summary>
        public ClassDaneFaktury GetFaktura(Int64 id)
        {
            // The towary table of the new object already has the typed line-item columns, which
            // the adapter fills by matching column names.
            ClassDaneFaktury faktura = new ClassDaneFaktury();
            //
            //wystwietlenie faktury
            //
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = this.connection;
            cmd.CommandText = "SELECT * FROM `FAKTURY` WHERE `FAKk_1_ID`=" + id.ToString();
            SQLiteDataReader dtReader = cmd.ExecuteReader();
            // An unknown id returns null instead of an empty invoice.
            if (!dtReader.Read())
                return null;
            faktura.sprzedawca = dtReader["FAK_Sprzedawca"].ToString();
            faktura.nabywca = dtReader["FAK_Nabywca"].ToString();
            // The TryParse calls leave 0 or DateTime.MinValue in a field whose stored text does
            // not parse, while the decimal.Parse for sumaNetto throws on such text.
            Int64.TryParse(dtReader["FAK_Numer"].ToString(), out faktura.numerFaktury);
            int.TryParse(dtReader["FAK_Year"].ToString(), out faktura.year);
            DateTime.TryParse(dtReader["FAK_FromDay"].ToString(), out faktura.dataWystawienia);
            DateTime.TryParse(dtReader["FAK_DataSprzedazy"].ToString(), out faktura.dataSprzedazy);
            faktura.formaPlatnosci = dtReader["FAK_FormaPlatnosci"].ToString();
            faktura.terminPlatnosci = dtReader["FAK_TerminPlatnosci"].ToString();
            faktura.sumaNetto = decimal.Parse(dtReader["FAK_SumaNetto"].ToString());
            faktura.numerProtokolu = dtReader["FAK_Protocol"].ToString();
            dtReader.Close();
            dtReader.Dispose();
            dtReader = null;
            // The same command is reused for the line items once the header reader has been
            // closed.
            cmd.CommandText = "SELECT * FROM `FAKTURA_TOWARY` WHERE `FAK_ID`=" + id.ToString();
            SQLiteDataAdapter da = new SQLiteDataAdapter(cmd);
            da.Fill(faktura.towary);
            da.Dispose();
            return faktura;
        }
        /// <summary>
        /// Chek if is exist invoiece
        /// </summary>
        public bool CheckExistFaktura(string numer)
        {
            // The given text is compared with the stored number and year joined by '/', so "12/3"
            // finds number 12 of year 3, and only an exact match counts.
            SQLiteCommand cmd = new SQLiteCommand() { Connection = this.connection, CommandText = "SELECT * FROM `FAKTURY` WHERE (`FAK_Numer`||'/'||`FAK_Year`)=@numer", Parameters = { { "@numer", DbType.String, numer.Length } } };
            cmd.Parameters["@numer"].Value = numer;
            // ExecuteScalar returns the first column of the first matching row, which is the
            // FAKk_1_ID id, and null when nothing matches.
            Object tmp = cmd.ExecuteScalar();
            cmd.Dispose();
            // A match gives true because stored ids are positive integers; no match gives null and
            // therefore false.
            return (tmp is Int64 && (Int64)tmp > 0);
        }
    }
    /// <summary>
    /// Carries one invoice between the database and the rest of the program: GetFaktura fills it
    /// and DodanieFaktury writes it back.
    /// </summary>
    public class ClassDaneFaktury
    {
        public string sprzedawca;
        public string nabywca;
        public Int64 numerFaktury;
        public int year;
        public DateTime dataWystawienia;
        public DateTime dataSprzedazy;
        public string formaPlatnosci;
        public string terminPlatnosci;
        public decimal sumaNetto;
        public string numerProtokolu;
        /// <summary>
        /// Its columns carry the names of the FAKTURA_TOWARY columns, so the adapter in GetFaktura
        /// fills it directly, and DodanieFaktury reads its rows by those same names.
        /// </summary>
        public DataTable towary = new DataTable();
        public ClassDaneFaktury()
        {
            this.towary = new DataTable();
            this.towary.Columns.Add("FATk_1_ID", typeof(Int64));
            this.towary.Columns.Add("FAK_ID", typeof(Int64));
            this.towary.Columns.Add("FAT_Towar", typeof(string));
            this.towary.Columns.Add("FAT_PKWiU", typeof(string));
            this.towary.Columns.Add("FAT_Ilosc", typeof(decimal));
            this.towary.Columns.Add("FAT_JM", typeof(string));
            this.towary.Columns.Add("FAT_Cena", typeof(decimal));
            this.towary.Columns.Add("FAT_Wartosc", typeof(decimal));
            this.towary.Columns.Add("FAT_VAT", typeof(decimal));
        }
    }
}
