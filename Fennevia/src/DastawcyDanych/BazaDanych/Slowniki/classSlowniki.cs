/*
 * Keeps named lookup lists and a Kg list of number/text pairs in an SQLite file called
 * dictionary.db5 inside a given folder. It seeds and upgrades them from dictionary.xml in the
 * current interface language's data folder. When the file is new, the constructor creates the
 * tables and fills them from the XML. It then compares the stored version with the XML's and lets
 * Update apply the missing steps. The stored version is itself an ordinary list entry named
 * "Version". A flag makes the transaction methods tolerate repeated calls, and Dispose commits any
 * open transaction, runs VACUUM and closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SQLite;

namespace Fennevia.DastawcyDanych.BazaDanych.Slowniki
{
    public class classSlowniki : IDisposable
    {
        /// <summary>
        /// The single connection used by every query; it is null after Dispose.
        /// </summary>
        SQLiteConnection connection; //połączenie z bazą danych
        string _PlikSlownika;//ścieżka do pliku z danymi
        const string nazwaPliku = "dictionary.db5"; //nazwa pliku
        /// <summary>
        /// True between BeginTransaction and CommitTransaction or RollBackTransaction. The
        /// transaction methods read it to avoid issuing a second BEGIN.
        /// </summary>
        bool transactionIsOn; //czyTransakcjaPoczęta
        /// <summary>
        /// Version read from the database's "Version" list; -1 means none has been read.
        /// </summary>
        int currentVersion = -1;
        /// <summary>
        /// Version read from dictionary.xml; -1 means the file is missing or its version is not a
        /// number.
        /// </summary>
        int xmlVersion = -1;
        /// <summary>
        /// struktura bazy danych
        /// Tabele: Dictionary, KgTable
        /// </summary>
        /// <param name="katalog"></param>
        public classSlowniki(string katalog)
        {
            bool createAll = false;
            // Normalises the folder, so "C:\dane" and "C:\dane\" both give
            // "C:\dane\dictionary.db5".
            if (!katalog.EndsWith("\\")) katalog += "\\";
            _PlikSlownika = katalog + nazwaPliku;
            // Checked before Open, because opening a missing SQLite file creates it.
            if (!File.Exists(_PlikSlownika)) createAll = true;
            connection = new SQLiteConnection("Data Source=" + _PlikSlownika + ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";PRAGMA locking_mode = EXCLUSIVE;");
            connection.Open();
            if (createAll)
            {
                // A new file is closed, given its attributes by
                // ApplicationDataAndAccesInSystem.SetFileAttributes, and reopened before the
                // tables are created.
                connection.Close();
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(_PlikSlownika);
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                connection.Open();
                CreateStructure();
                restoreDefault();
            }
            // versionDetect must run before Update, which compares the two versions it sets.
            versionDetect();
            Update();
        }
        /// <summary>
        /// tworzy strukturę bazy danych
        /// </summary>
        void CreateStructure()
        {
            // IF NOT EXISTS makes the call harmless on a file that already has the tables.
            string ss = "CREATE TABLE IF NOT EXISTS `Dictionary` (DICk_1_ID INTEGER PRIMARY KEY,DIC_DictionaryName TEXT,DIC_Value TEXT);";
            SQLiteCommand cs2 = new SQLiteCommand(connection) { CommandText = ss };
            cs2.ExecuteNonQuery();
            // KgTable stores each number as text next to its description.
            cs2.CommandText = "CREATE TABLE IF NOT EXISTS `KgTable` (KGTk_1_ID INTEGER PRIMARY KEY,KGT_Value TEXT,KGT_Text TEXT);";
            cs2.ExecuteNonQuery();
            cs2.Dispose();
        }
        /// <summary>
        /// zwalnia zasoby
        /// </summary>
        public void Dispose()
        {
            // Pending work is committed before VACUUM, because SQLite refuses VACUUM inside an
            // open transaction. The null check makes a second Dispose do nothing.
            if (connection != null)
            {
                this.CommitTransaction();
                Defragmentacja();
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }
        /// <summary>
        /// tworzy transakcję
        /// </summary>
        public void BeginTransaction()
        {
            // SQLite rejects a nested BEGIN, so a call made while a transaction is open is
            // ignored. The new work joins the outer transaction, which the first CommitTransaction
            // then ends.
            if (!transactionIsOn)
            {
                SQLiteCommand cs = new SQLiteCommand("BEGIN TRANSACTION", connection);
                cs.ExecuteNonQuery();
                cs.Dispose();
                transactionIsOn = true;
            }
        }
        /// <summary>
        /// zakończenie transakcji
        /// </summary>
        public void CommitTransaction()
        {
            // Does nothing when no transaction is open, so Dispose can call it unconditionally.
            if (transactionIsOn)
            {
                SQLiteCommand cs = new SQLiteCommand("COMMIT TRANSACTION", connection);
                cs.ExecuteNonQuery();
                cs.Dispose();
                transactionIsOn = false;
            }
        }
        /// <summary>
        /// wycofanie zmian
        /// </summary>
        public void RollBackTransaction()
        {
            // Rolls back only a transaction started through BeginTransaction; with none open it
            // does nothing.
            if (transactionIsOn)
            {
                SQLiteCommand cs = new SQLiteCommand("ROLLBACK TRANSACTION", connection);
                cs.ExecuteNonQuery();
                cs.Dispose();
                transactionIsOn = false;
            }
        }
        /// <summary>
        /// defragmentacja bazy danych
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                // VACUUM rebuilds the file to reclaim space left by deleted rows. Any error it
                // raises is logged and ignored.
                SQLiteCommand cs = new SQLiteCommand() { CommandText = "VACUUM;", Connection = connection };
                cs.ExecuteNonQuery();
                cs.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }
        /// <summary>
        /// czyszczenie bazy danych, wszystkich elementów
        /// </summary>
        private void ClearAll()
        {
            // Both Dictionary and KgTable are cleared here, so a reset that reseeds the Kg list
            // starts from an empty table.
            SQLiteCommand cs = new SQLiteCommand() { Connection = connection, CommandText = "DELETE FROM `Dictionary`" };
            cs.ExecuteNonQuery();
            cs.CommandText = "DELETE FROM `KgTable`";
            cs.ExecuteNonQuery();
            cs.Dispose();
            Defragmentacja();
        }
        private void versionDetect()
        {
            // The stored version is read only when "Version" holds exactly one entry. With zero or
            // several entries, currentVersion keeps its previous value.
            string[] x = this.DajSlownik("Version");
            if (x.Length == 1)
            {
                if (int.TryParse(x[0], out currentVersion) == false)
                {
                    currentVersion = -1;
                }
            }
            // The XML path is built from the executable folder and the language, e.g. language PL
            // gives Data\PL\dictionary.xml under Program.katalogEXE.
            string xmlFile = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
            if (File.Exists(xmlFile))
            {
                Napisy n = new Napisy(xmlFile, false);
                // The version comes from field value1 of the XML's Version section and defaults to
                // "0" when absent.
                if (int.TryParse(n.ReadString("Version", "value1", "0"), out xmlVersion) == false)
                {
                    xmlVersion = -1;
                }
                return;
            }
            // Without an XML file, xmlVersion is -1, so Update never finds it newer than the
            // database.
            xmlVersion = -1;
        }
        private void versionSet(int newVersion)
        {
            // Deleting before adding leaves exactly one Version entry, which versionDetect needs.
            // If the caller already has a transaction open, the Begin here is ignored and the
            // Commit here ends the caller's transaction, so the caller's own Commit then does
            // nothing.
            this.BeginTransaction();
            this.UsunSlownik("Version");
            this.DodajDoSlownika("Version", newVersion.ToString());
            this.CommitTransaction();
        }
        private void Update()
        {
            // Nothing happens unless the XML is newer than the database.
            if (xmlVersion > currentVersion)
            {
                // With no stored version, the whole database is rebuilt from the XML and both
                // versions are read again. The steps below then compare against whatever version
                // the rebuild stored.
                if (currentVersion == -1)
                {
                    restoreDefault();
                    versionDetect();
                }
                // Each step applies when the XML is at least that version. For example, an XML
                // at version 5 with a database at 2 runs the Kg, Metryka and version 5 steps in
                // order.
                if (xmlVersion >= 3 && currentVersion <= 2)
                {
                    string xmlFile = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
                    if (File.Exists(xmlFile))
                    {
                        Napisy n = new Napisy(xmlFile, false);
                        // Values and texts are paired by index, so both lists must have the same
                        // length. A value that does not parse as a decimal is skipped along with
                        // its text.
                        List<string> Kgvalue = n.ReadeSectionValues("Kg", "value");
                        List<string> Kgtext = n.ReadeSectionValues("Kg", "text");
                        this.BeginTransaction();
                        for (int i = 0; i < Kgvalue.Count; i++)
                        {
                            decimal s;
                            if (decimal.TryParse(Kgvalue[i], out s) == true)
                            {
                                // Kg rows are appended, not replaced, so the version check is what
                                // keeps this step from running twice.
                                this.KgAddElement(s, Kgtext[i]);
                            }
                        }
                        this.CommitTransaction();
                        // The version is set and read again after the step, so the next condition
                        // sees 3.
                        versionSet(3);
                        versionDetect();
                    }
                }
                if (xmlVersion >= 4 && currentVersion <= 3)
                {
                    string xmlFile = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
                    if (File.Exists(xmlFile))
                    {
                        Napisy n = new Napisy(xmlFile, false);
                        try
                        {
                            this.BeginTransaction();
                            // DodajDoSlownika deletes an equal value before inserting, so Metryka
                            // values already present are not duplicated.
                            List<string> l = n.ReadeSectionValues("Metryka1a", "value");
                            for (int i = 0; i < l.Count; i++)
                            {
                                this.DodajDoSlownika("Metryka1a", l[i]);
                            }
                            l = n.ReadeSectionValues("Metryka1b", "value");
                            for (int i = 0; i < l.Count; i++)
                            {
                                this.DodajDoSlownika("Metryka1b", l[i]);
                            }
                            l = n.ReadeSectionValues("Metryka1c", "value");
                            for (int i = 0; i < l.Count; i++)
                            {
                                this.DodajDoSlownika("Metryka1c", l[i]);
                            }
                            l = n.ReadeSectionValues("Metryka1d", "value");
                            for (int i = 0; i < l.Count; i++)
                            {
                                this.DodajDoSlownika("Metryka1d", l[i]);
                            }
                            this.versionSet(4);
                            this.CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            // If a list insert fails, the rollback leaves the stored version
                            // unchanged, so the step runs again on the next start.
                            this.RollBackTransaction();
                            Logger.WriteError(ex);
                        }
                        versionDetect();
                    }
                }
                if (xmlVersion >= 5 && currentVersion <= 4)
                {
                    string xmlFile = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
                    if (File.Exists(xmlFile))
                    {
                        Napisy n = new Napisy(xmlFile, false);
                        try
                        {
                            this.BeginTransaction();
                            List<string> l = n.ReadeSectionValues("ControlZalacznik5.DefaultSetting.DataTable1", "value");
                            for (int i = 0; i < l.Count; i++)
                            {
                                this.DodajDoSlownika("ControlZalacznik5.DefaultSetting.DataTable1", l[i]);
                            }
                            // The version is set to xmlVersion rather than 5, so an XML at 7 over
                            // a database at 4 is stamped 7 after this step.
                            this.versionSet(xmlVersion);
                            this.CommitTransaction();
                        }
                        catch (Exception ex)
                        {
                            this.RollBackTransaction();
                            Logger.WriteError(ex);
                        }
                        versionDetect();
                    }
                }
            }
        }
        /// <summary>
        /// Replaces one list with the XML's values for that section and stamps the database with
        /// the XML version.
        /// </summary>
        public void RestoreFabrical(string section)
        {
            string xmlFile = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
            if (File.Exists(xmlFile))
            {
                Napisy n = new Napisy(xmlFile, false);
                try
                {
                    this.BeginTransaction();
                    List<string> l = n.ReadeSectionValues(section, "value");
                    // Existing entries are removed only when the XML has at least one value, so a
                    // section missing from the XML leaves the stored list unchanged.
                    if (l.Count > 0)
                    {
                        this.UsunSlownik(section);
                    }
                    for (int i = 0; i < l.Count; i++)
                    {
                        this.DodajDoSlownika(section, l[i]);
                    }
                    this.versionSet(xmlVersion);
                    this.CommitTransaction();
                }
                catch (Exception ex)
                {
                    this.RollBackTransaction();
                    Logger.WriteError(ex);
                }
            }
        }
        /// <summary>
        /// przywraca wartości domyślne
        /// </summary>
        public void restoreDefault()
        {
            // Clears both tables, then copies every XML section except Kg as a plain list and Kg
            // as number/text pairs. With no XML file, the tables are left empty.
            this.BeginTransaction();
            this.ClearAll();
            string xmlFile = Program.katalogEXE + "Data\\" + Program.interfaceLang.WczytajJezyk() + "\\dictionary.xml";
            if (File.Exists(xmlFile))
            {
                Napisy n = new Napisy(xmlFile, false);
                //słowniki ogólne
                int count = n.GetSectionCount();
                for (int i = 0; i < count; i++)
                {
                    string sName = n.GetSectionName(i);
                    if (sName != "Kg")
                    {
                        // Called without a field name, unlike the Kg reads below, which pick the
                        // value and text fields.
                        List<string> l = n.ReadeSectionValues(sName);
                        for (int j = 0; j < l.Count; j++)
                        {
                            this.DodajDoSlownika(sName, l[j]);
                        }
                    }
                }
                //słownik KG
                List<string> Kgvalue = n.ReadeSectionValues("Kg", "value");
                List<string> Kgtext = n.ReadeSectionValues("Kg", "text");
                for (int i = 0; i < Kgvalue.Count; i++)
                {
                    decimal s;
                    if (decimal.TryParse(Kgvalue[i], out s) == true)
                    {
                        this.KgAddElement(s, Kgtext[i]);
                    }
                }
            }
            this.CommitTransaction();
            // Runs after the commit, so VACUUM is outside the transaction.
            this.Defragmentacja();
        }
        /// <summary>
        /// daj jeden słownik by elementy prezentować w combobox lub innej liście
        /// </summary>
        /// <param name="slownikName"></param>
        /// <returns></returns>
        public string[] DajSlownik(string slownikName)
        {
            // A null or empty name returns null; an unknown name returns an empty array.
            if (String.IsNullOrEmpty(slownikName))
            {
                return null;
            }
            List<string> l = new List<string>();
            SQLiteCommand cs = new SQLiteCommand() { Connection = connection, CommandText = " SELECT `DIC_Value` FROM `Dictionary` WHERE `DIC_DictionaryName`=@DIC_DictionaryName ORDER BY `DIC_Value`", Parameters = { { "@DIC_DictionaryName", DbType.String } } };
            cs.Parameters["@DIC_DictionaryName"].Value = slownikName;
            SQLiteDataReader r = cs.ExecuteReader();
            if (r != null)
            {
                while (r.Read())
                {
                    l.Add(r.GetString(0));
                }
                r.Close();
                r.Dispose();
                r = null;
            }
            return l.ToArray();
        }
        /// <summary>
        /// daj jeden słownik na podstawie wprowadzonych fraz, by elementy prezentować w combobox lub innej liście
        /// </summary>
        /// <param name="slownikName"></param>
        /// <returns></returns>
        public DataTable DajSlownik(string slownikName, string fraza)
        {
            // Returns null for a null or empty name; otherwise it returns a table with one
            // DIC_Value column, sorted by value.
            if (String.IsNullOrEmpty(slownikName))
            {
                return null;
            }
            DataTable df = new DataTable();
            SQLiteCommand cs = new SQLiteCommand();
            cs.Connection = connection;
            cs.CommandText = " SELECT `DIC_Value` FROM `Dictionary` WHERE ((`DIC_DictionaryName`=@DIC_DictionaryName)";
            cs.Parameters.Add("@DIC_DictionaryName", DbType.String);
            cs.Parameters["@DIC_DictionaryName"].Value = slownikName;
            if (!String.IsNullOrEmpty(fraza))
            {
                // The phrase is wrapped in %, so it matches anywhere in the value, e.g. "ab" finds
                // "xaby". A % or _ typed in the phrase also acts as a wildcard.
                cs.CommandText += " AND (`DIC_Value` LIKE @DIC_Value)";
                cs.Parameters.Add("@DIC_Value", DbType.String);
                cs.Parameters["@DIC_Value"].Value = "%" + fraza + "%";
            }
            // Closes the outer parenthesis opened above; without a phrase the condition reads
            // ((`DIC_DictionaryName`=@DIC_DictionaryName)).
            cs.CommandText += ")ORDER BY `DIC_Value`";

            SQLiteDataAdapter da = new SQLiteDataAdapter(cs);
            da.Fill(df);
            da.Dispose();
            return df;
        }
        /// <summary>
        /// dodaje element do słownika
        /// </summary>
        /// <param name="slownikName"></param>
        /// <param name="value"></param>
        public void DodajDoSlownika(string slownikName, string value)
        {
            if (String.IsNullOrEmpty(slownikName))
            {
                return;
            }
            if (String.IsNullOrEmpty(value))
            {
                return;
            }
            // Values are trimmed before storing and blank ones are dropped, so " abc " is saved as
            // "abc".
            value = value.Trim();
            if (String.IsNullOrEmpty(value))
            {
                return;
            }
            //najpierw usuń istniejący element
            SQLiteCommand cs1 = new SQLiteCommand() { Connection = connection, CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName) AND (`DIC_Value` = @DIC_Value)", Parameters = { { "@DIC_DictionaryName", DbType.String } } };
            cs1.Parameters["@DIC_DictionaryName"].Value = slownikName;
            cs1.Parameters.Add("@DIC_Value", DbType.String);
            cs1.Parameters["@DIC_Value"].Value = value;
            cs1.ExecuteNonQuery();

            // The insert reuses the same command and parameters.
            cs1.CommandText = "INSERT INTO `Dictionary` (`DIC_DictionaryName`,`DIC_Value`) VALUES (@DIC_DictionaryName,@DIC_Value)";
            cs1.ExecuteNonQuery();
            cs1.Dispose();
        }
        /// <summary>
        /// usuwanie elementu ze słownika
        /// </summary>
        /// <param name="slownikName"></param>
        /// <param name="value"></param>
        public void UsunZeSlownika(string slownikName, string value)
        {
            if (String.IsNullOrEmpty(slownikName))
            {
                return;
            }
            if (String.IsNullOrEmpty(value))
            {
                return;
            }
            // The value is not trimmed here, so it must match the stored, trimmed text exactly.
            SQLiteCommand cs1 = new SQLiteCommand() { Connection = connection, CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName) AND (`DIC_Value` = @DIC_Value)", Parameters = { { "@DIC_DictionaryName", DbType.String } } };
            cs1.Parameters["@DIC_DictionaryName"].Value = slownikName;
            cs1.Parameters.Add("@DIC_Value", DbType.String);
            cs1.Parameters["@DIC_Value"].Value = value;
            cs1.ExecuteNonQuery();

            cs1.Dispose();
        }
        /// <summary>
        /// usuwanie całego słownika
        /// </summary>
        public void UsunSlownik(string slownikName)
        {
            if (String.IsNullOrEmpty(slownikName))
            {
                return;
            }
            // Removes every entry of the named list, including the stored version when the name is
            // "Version".
            SQLiteCommand cs1 = new SQLiteCommand() { Connection = connection, CommandText = "DELETE FROM `Dictionary` WHERE (`DIC_DictionaryName` = @DIC_DictionaryName)", Parameters = { { "@DIC_DictionaryName", DbType.String } } };
            cs1.Parameters["@DIC_DictionaryName"].Value = slownikName;
            cs1.ExecuteNonQuery();
            cs1.Dispose();
        }


        /// <summary>
        /// daj listę KG
        /// </summary>
        /// <returns></returns>
        public DataTable KgGetLista()
        {
            DataTable d = new DataTable();
            // Adds a computed KGT_View column that joins value and text, e.g. 1.5 and "abc" give
            // "1.5 - abc". There is no ORDER BY, so rows come back in whatever order SQLite
            // returns them.
            SQLiteCommand cs = new SQLiteCommand(connection) { CommandText = "SELECT *,`KGT_Value`||' - '||`KGT_Text` AS `KGT_View`  FROM `KgTable`" };
            SQLiteDataAdapter das = new SQLiteDataAdapter(cs);
            das.Fill(d);
            das.Dispose();
            cs.Dispose();
            return d;
        }
        /// <summary>
        /// dodaj element KG
        /// </summary>
        /// <param name="value"></param>
        /// <param name="tekst"></param>
        public void KgAddElement(decimal value, string tekst)
        {
            SQLiteCommand cs = new SQLiteCommand(connection) { CommandText = "INSERT INTO `KgTable` (`KGT_Value`,`KGT_Text`) VALUES (@KGT_Value,@KGT_Text);", Parameters = { { "@KGT_Value", DbType.String } } };
            // decimal.ToString uses the current culture, so the stored text may use a comma as the
            // decimal separator.
            cs.Parameters["@KGT_Value"].Value = value.ToString();
            cs.Parameters.Add("@KGT_Text", DbType.String);
            cs.Parameters["@KGT_Text"].Value = tekst;
            cs.ExecuteNonQuery();
            cs.Dispose();
        }
        /// <summary>
        /// edytuj element KG
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="tekst"></param>
        public void KgEditElement(long id, decimal value, string tekst)
        {
            // Rows are matched by KGTk_1_ID; an id with no row changes nothing.
            SQLiteCommand cs = new SQLiteCommand(connection) { CommandText = "UPDATE `KgTable` SET `KGT_Value`=@KGT_Value,`KGT_Text`=@KGT_Text WHERE `KGTk_1_ID`=@KGTk_1_ID;", Parameters = { { "@KGT_Value", DbType.String } } };
            cs.Parameters["@KGT_Value"].Value = value.ToString();
            cs.Parameters.Add("@KGT_Text", DbType.String);
            cs.Parameters["@KGT_Text"].Value = tekst;
            cs.Parameters.Add("@KGTk_1_ID", DbType.Int64);
            cs.Parameters["@KGTk_1_ID"].Value = id;
            cs.ExecuteNonQuery();
            cs.Dispose();
        }
        /// <summary>
        /// usuń element KG
        /// </summary>
        /// <param name="id"></param>
        public void KgDeleteElement(long id)
        {
            // Deletes by id only; an unknown id leaves the table unchanged.
            SQLiteCommand cs = new SQLiteCommand(connection) { CommandText = "DELETE FROM `KgTable` WHERE `KGTk_1_ID`=@KGTk_1_ID", Parameters = { { "@KGTk_1_ID", DbType.Int64 } } };
            cs.Parameters["@KGTk_1_ID"].Value = id;
            cs.ExecuteNonQuery();
            cs.Dispose();
        }
    }
}
