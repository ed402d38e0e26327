/*
 * Reads a newer protocol format, also a Jet database accessed over OLE DB, with the same public
 * methods as the Tb_00-based reader but a different table layout. Header values are key/value rows
 * in table GLOBALNE, selected by data type and name with one parameterised query per call. The
 * column options XML is stored as bytes inside table USTAWIENIA. TestBase must run before
 * GetTable, because besides checking the fixed tables it loads that XML into opcjeKolumn, where
 * NormaliseTable looks up each column's defaultUnit.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Importer
{
    /// <summary>
    /// Klasa używana do odczytytwania pliku *.pe4, przygotowanego przez program TELBETOR Report lub TELBETOR PE4
    /// </summary>
    public class telbetorPE4Protocol : IDisposable
    {
        #region Constructor

        /// <summary>
        /// Opening failures are swallowed and leave connection null, which TestBase reports as
        /// false. The embedded links XML is optional; when it is missing, powiazaniaXML stays null.
        /// </summary>
        public telbetorPE4Protocol(string plik)
        {
            try
            {
                this.connection = new OleDbConnection();
                connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source =" + plik;
                connection.Open();

                string manifesteResourceName = "Importer.linksPE4.xml";
                Stream imageStream = null;
                imageStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(manifesteResourceName);
                if (imageStream != null)
                    powiazaniaXML = new Napisy(imageStream);
            }
            catch (Exception)
            {
                connection = null;
            }
        }

        #endregion

        #region TestBase

        /// <summary>
        ///  Sprated czy baza danych pasuje do wzorca
        /// </summary>
        public bool TestBase()
        {
            bool test_pomyslny = true;
            if (connection == null)
                return false;
            // The TABLE restriction excludes system tables and views; column 2 of each schema row
            // is TABLE_NAME.
            DataTable tabela = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

            ArrayList ar = new ArrayList();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                ar.Add(tabela.Rows[i].ItemArray[2].ToString());
            }

            if (!ar.Contains("GLOBALNE"))
                test_pomyslny = false;
            if (!ar.Contains("MIERNIKI"))
                test_pomyslny = false;
            if (!ar.Contains("OSOBY"))
                test_pomyslny = false;
            if (!ar.Contains("SCHEMATY"))
                test_pomyslny = false;
            if (!ar.Contains("TITLE"))
                test_pomyslny = false;
            if (!ar.Contains("USTAWIENIA"))
                test_pomyslny = false;

            // This check runs last, so it is reached even when a table check has already failed.
            // Its success is also what makes opcjeKolumn available to GetTable.
            if (!DajColumnsSetupZRaportu())
                test_pomyslny = false;

            return test_pomyslny;
        }

        #endregion

        #region Destructor

        /// <summary>
        /// A second call does nothing, because the connection field is set to null on the first
        /// call.
        /// </summary>
        public void Dispose()
        {
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
                GC.Collect();
            }
        }

        #endregion

        #region Get parametry

        /// <summary>
        /// Pobeira numer protokołu i uwzględnia rodzaj sumowania
        /// </summary>
        /// <returns></returns>
        public string getNumerProtokolu()
        {
            string numer1 = GetFromGLOBALNE("TITLE", "numer1");
            string numer2 = GetFromGLOBALNE("TITLE", "numer2");
            string numer3 = GetFromGLOBALNE("TITLE", "numer3");

            // The position of each part in the final number is read from TITLE rows. A missing row
            // gives null, which TryParse rejects, so the default position 0, 1 or 2 is used.
            int indexNumer1, indexNumer2, indexNumer3;
            string value = GetFromGLOBALNE("TITLE", "numer1Index");
            if (!int.TryParse(value, out indexNumer1))
                indexNumer1 = 0;
            value = GetFromGLOBALNE("TITLE", "numer2Index");
            if (!int.TryParse(value, out indexNumer2))
                indexNumer2 = 1;
            value = GetFromGLOBALNE("TITLE", "numer3Index");
            if (!int.TryParse(value, out indexNumer3))
                indexNumer3 = 2;
            // A position above 2 would fall outside the three-element array, so in that case all
            // three positions fall back to the default order together.
            if (indexNumer1 > 2 || indexNumer2 > 2 || indexNumer3 > 2)
            {
                indexNumer1 = 0;
                indexNumer2 = 1;
                indexNumer3 = 2;
            }
            string[] numer = new string[3];
            numer[indexNumer1] = numer1;
            numer[indexNumer2] = numer2;
            numer[indexNumer3] = numer3;
            // For example, parts "12", "A" and "7" with positions 2, 0 and 1 fill numer as "A",
            // "7", "12" and give "A/7/12". A part missing from the table joins as an empty
            // segment, as in "A//12".
            string nrProtokolu = numer[0] + "/" + numer[1] + "/" + numer[2];

            return nrProtokolu;
        }

        public string getTytul()
        {
            // Every header getter reads a row with data type "TITLE" and returns null when no row
            // matches.
            return GetFromGLOBALNE("TITLE", "TytulProtokolu");
        }

        public string getPogoda()
        {
            return GetFromGLOBALNE("TITLE", "Pogoda");
        }

        public string getPrzyczynaPomiarow()
        {
            return GetFromGLOBALNE("TITLE", "PrzyczynaPomiarow");
        }

        public string getWlasiciel()
        {
            return GetFromGLOBALNE("TITLE", "Wlasiciel");
        }

        public string getObiekt()
        {
            return GetFromGLOBALNE("TITLE", "NazwaObiektu");
        }

        public string getOrzeczenie()
        {
            return GetFromGLOBALNE("TITLE", "Orzeczenie");
        }

        public string getUwagiGlobalne()
        {
            return GetFromGLOBALNE("TITLE", "UwagiGlobalne");
        }

        #endregion

        #region Get tables

        /// <summary>
        /// Zwraca wszystkie mierniki z tabeli
        /// </summary>
        /// <returns></returns>
        public DataTable GetFromMierniki()
        {
            // Returns every row and column of MIERNIKI as stored, without the unit conversion done
            // by GetTable. Unlike GetTable, this method lets a query error propagate.
            OleDbCommand command = new OleDbCommand();
            command.CommandText = "SELECT * FROM `MIERNIKI`";
            command.Connection = connection;

            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            DataTable tablica = new DataTable();
            adapter.Fill(tablica);

            adapter.Dispose();

            return tablica;
        }

        /// <summary>
        /// Zwraca wszystkie osoby
        /// </summary>
        /// <returns></returns>
        public DataTable GetFromOsoby()
        {
            // Works the same way as GetFromMierniki, for table OSOBY.
            OleDbCommand command = new OleDbCommand();
            command.CommandText = "SELECT * FROM `OSOBY`";
            command.Connection = connection;

            OleDbDataAdapter adapter = new OleDbDataAdapter(command);
            DataTable tablica = new DataTable();
            adapter.Fill(tablica);

            adapter.Dispose();

            return tablica;
        }

        private string GetFromGLOBALNE(string dataType, string name)
        {
            // OLE DB binds parameters by position, not by name, so the two Add calls below must
            // stay in the same order as the placeholders in this text.
            String querySelectField = "SELECT `R00_Dane` FROM `GLOBALNE` WHERE `R00_DataType`=@R00_DataType AND `R00_Name`=@R00_Name";
            OleDbCommand sqlQuerySelect = new OleDbCommand(querySelectField, this.connection);
            // Each parameter's size is set to the length of its value.
            sqlQuerySelect.Parameters.Add("@R00_DataType", OleDbType.VarWChar, dataType.Length);
            sqlQuerySelect.Parameters["@R00_DataType"].Value = dataType;
            sqlQuerySelect.Parameters.Add("@R00_Name", OleDbType.VarWChar, name.Length);
            sqlQuerySelect.Parameters["@R00_Name"].Value = name;
            // ExecuteScalar returns the first column of the first matching row, or null when no
            // row matches; when several rows match, only the first is used. A stored database null
            // comes back as DBNull, whose ToString is an empty string.
            object wynik = sqlQuerySelect.ExecuteScalar();
            if (wynik != null)
                return wynik.ToString();

            return null;
        }

        /// <summary>
        /// Zwraca nazwy tabel z programu TELBETOR PE3.4 Series
        /// </summary>
        /// <returns></returns>
        public List<string> GetTabelePomiarowe()
        {
            // Lists every user table except the nine names excluded below, in the order the
            // provider returns them.
            DataTable tabela = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            List<string> nazwyTabel = new List<string>();

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                if (tabela.Rows[i].ItemArray[2].ToString() != "GLOBALNE" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "MIERNIKI" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "OSOBY" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "SCHEMATY" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "TITLE" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "USTAWIENIA" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "ZALACZNIK" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "LISTABADAN" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "UWAGI")
                    nazwyTabel.Add(tabela.Rows[i].ItemArray[2].ToString());
            }

            return nazwyTabel;
        }

        /// <summary>
        /// Pobiera tabelę o zadanej nazwie z pliku Telbetor PE4 lub Telbetor Report. Zwraca pustą tabelę, jeżeli nastąpi błąd
        /// </summary>
        /// <param name="tableName">Nazwa tabeli</param>
        /// <returns></returns>
        public DataTable GetTable(string tableName)
        {
            DataTable youngTable = new DataTable();
            try
            {
                // A backtick in the name would close the quoted identifier early, so such a name
                // returns the empty table without running a query.
                if (tableName.IndexOf('`') >= 0)
                    return youngTable;

                OleDbCommand command = new OleDbCommand();
                command.Connection = connection;
                // Rows are sorted by group and then by position within the group. If the table
                // lacks either column, the query fails and the empty table is returned.
                command.CommandText = "SELECT * FROM `" + tableName + "` ORDER BY `R00_Grupa`,`R00_idLP`";

                OleDbDataAdapter adapter = new OleDbDataAdapter(command);

                adapter.Fill(youngTable);

                adapter.Dispose();
                adapter = null;
                command.Dispose();
                command = null;

                //poprawia wartości w tabeli na standardowe jednoski, na prykład: z mm, cm na m, z W, kW na W
                NormaliseTable(youngTable, tableName);
            }
            catch
            {
            }

            // Exceptions from the query or from normalisation are swallowed. A table can therefore
            // come back filled but not converted, for example when TestBase was not called and
            // opcjeKolumn is still null.
            return youngTable;
        }

        /// <summary>
        /// Column options are looked up in the section "&lt;table&gt;/kolumny" by column name and
        /// the defaultUnit attribute. For a non-empty unit, each non-empty cell's text has the unit
        /// appended, for example "3" + "kW" gives "3kW", and is parsed. On success the cell is
        /// replaced with the converted decimal; otherwise it keeps its value.
        /// </summary>
        void NormaliseTable(DataTable tabela, string tableName)
        {
            for (int x = 0; x < tabela.Columns.Count; x++)
            {
                string defaultUnit = opcjeKolumn.ReadStringExactValue(tableName + @"/kolumny",
                                                                        tabela.Columns[x].ColumnName,
                                                                        "defaultUnit", "");
                if (!string.IsNullOrEmpty(defaultUnit))
                {
                    for (int i = 0; i < tabela.Rows.Count; i++)
                    {
                        object ob = tabela.Rows[i][x];
                        decimal outValue;
                        if (ob != null && ob.ToString().Length > 0 && BraroraUnit.ParseToDefaultUnit(ob.ToString() + defaultUnit, out outValue))
                            tabela.Rows[i][x] = outValue;
                    }
                }
            }
        }

        /// <summary>
        /// Zwraca słownik powiązań kolumn w bazie Pe4 oraz WList
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetPowiazania(string tableName)
        {
            // The empty dictionary is replaced by the one read from the table's section of the
            // links XML, using the "value" attribute.
            Dictionary<string, string> dane = new Dictionary<string, string>();
            dane = powiazaniaXML.ReadAllSetcionElements(tableName, "value");
            return dane;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Obiekt połączenia
        /// </summary>
        private OleDbConnection connection;
        Napisy powiazaniaXML;
        /// <summary>
        /// Column options XML loaded from USTAWIENIA by DajColumnsSetupZRaportu. It stays null
        /// until TestBase has loaded it successfully.
        /// </summary>
        private Napisy opcjeKolumn;

        #endregion

        #region DajColumnsSetupZRaportu

        /// <summary>
        /// Returns true only when the ColumnsSetup.xml row exists and its value could be turned
        /// into a Napisy instance. A missing USTAWIENIA table, a missing row (a null result
        /// reaching MemoryStream) or a value that is not a byte array makes a step throw, and the
        /// catch turns that into false.
        /// </summary>
        bool DajColumnsSetupZRaportu()
        {
            try
            {
                OleDbCommand command = new OleDbCommand("SELECT `UST_Value` FROM `USTAWIENIA` WHERE `UST_Name`='ColumnsSetup.xml'", connection);

                object value = command.ExecuteScalar();

                // A stored database null skips loading and leaves opcjeKolumn as it was, so the
                // method then returns false unless an earlier call already loaded it.
                if (!(value is DBNull))
                   opcjeKolumn = new Napisy(new MemoryStream((byte[])value));

                return (opcjeKolumn != null);
            }
            catch { return false; }
        }
        #endregion
    }
}
