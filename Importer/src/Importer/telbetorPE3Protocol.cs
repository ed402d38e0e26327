/*
 * Reads a measurement protocol stored as a Jet (Access) database through OLE DB. The constructor
 * opens the connection and loads an embedded XML resource of column links and units; on any
 * failure the connection is left null, and TestBase then reports false. Header values come from
 * the first row of table Tb_00, which is read once and cached for all later calls. The other user
 * tables are treated as measurement tables, which GetTable loads in idLp order and converts to
 * default units using each column's unit attribute from the XML.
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
    /// Klasa używana do odczytytwania pliku *.pe3, przygotowanego przez program TELBETOR Report
    /// </summary>
    public class telbetorPE3Protocol : IDisposable
    {
        #region Constructor

        /// <summary>
        /// A failure to open the file, for example a missing path or an unavailable Jet provider,
        /// is swallowed here; callers find out only through TestBase.
        /// </summary>
        public telbetorPE3Protocol(string plik)
        {
            try
            {
                this.connection = new OleDbConnection();
                connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source =" + plik;
                connection.Open();

                // The resource is optional at this point: when it is not embedded, powiazaniaXML
                // stays null, and both GetTable's unit conversion and GetPowiazania read that
                // field.
                string manifesteResourceName = "Importer.linksPE3.xml";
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
            // The restriction array filters the OLE DB Tables schema on TABLE_TYPE = "TABLE",
            // which leaves out system tables and views; column 2 of each row is TABLE_NAME.
            DataTable tabela = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

            ArrayList ar = new ArrayList();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                ar.Add(tabela.Rows[i].ItemArray[2].ToString());
            }

            // All four fixed tables must be present. A missing one makes the result false, but the
            // remaining checks still run.
            if (!ar.Contains("Tb_00"))
                test_pomyslny = false;
            if (!ar.Contains("Tb_01"))
                test_pomyslny = false;
            if (!ar.Contains("Tb_Data"))
                test_pomyslny = false;
            if (!ar.Contains("Tb_TN"))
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
            // Returns the NoRep column of the cached header row as text, or null when the header
            // table is empty or has no such column.
            return GetFromGLOBALNE("NoRep");
        }

        public string getPogoda()
        {
            return GetFromGLOBALNE("Weather");
        }

        public string getPrzyczynaPomiarow()
        {
            return GetFromGLOBALNE("KindMsr");
        }

        /// <summary>
        /// Joins the non-empty owner fields with newlines in a fixed order; for example, pl1_Name
        /// "A" and pl1_City "B" with the other fields empty give "A\nB". When every field is empty
        /// or missing, null is returned instead of an empty string.
        /// </summary>
        public string getWlasiciel()
        {
            string text = "";
            // Each field is read twice, once for the check and once for the append. Both reads use
            // the cached header row, not the database.
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl1_Name")))
                text += GetFromGLOBALNE("pl1_Name");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl1_Sname")))
                text += "\n" + GetFromGLOBALNE("pl1_Sname");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl1_Adress")))
                text += "\n" + GetFromGLOBALNE("pl1_Adress");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl1_City")))
                text += "\n" + GetFromGLOBALNE("pl1_City");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl1_Code")))
                text += "\n" + GetFromGLOBALNE("pl1_Code");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl1_Tel1")))
                text += "\n" + GetFromGLOBALNE("pl1_Tel1");
            if (text.Length == 0) return null;
            return text;
        }

        /// <summary>
        /// Same joining rule as getWlasiciel, applied to the pl2_ fields.
        /// </summary>
        public string getObiekt()
        {
            string text = "";
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl2_Name")))
                text += GetFromGLOBALNE("pl2_Name");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl2_Sname")))
                text += "\n" + GetFromGLOBALNE("pl2_Sname");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl2_Adress")))
                text += "\n" + GetFromGLOBALNE("pl2_Adress");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl2_City")))
                text += "\n" + GetFromGLOBALNE("pl2_City");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl2_Code")))
                text += "\n" + GetFromGLOBALNE("pl2_Code");
            if (!string.IsNullOrEmpty(GetFromGLOBALNE("pl2_Tel1")))
                text += "\n" + GetFromGLOBALNE("pl2_Tel1");
            if (text.Length == 0) return null; 
            return text;
        }

        public string getOrzeczenie()
        {
            return GetFromGLOBALNE("Evaluate");
        }

        #endregion

        #region Get tables

        /// <summary>
        /// Zwraca wszystkie mierniki z tabeli
        /// </summary>
        /// <returns></returns>
        public DataTable GetFromMierniki()
        {
            // Builds up to four rows from the numbered header columns i1_ to i4_. A slot is kept
            // when at least one of its three values is non-empty, so blank slots are skipped and
            // rows follow the slot order.
            DataTable zwrot = new DataTable();
            zwrot.Columns.Add("MIE_Producent");
            zwrot.Columns.Add("MIE_Nazwa");
            zwrot.Columns.Add("MIE_SN");
            for (int i = 1; i <= 4; i++)
            {
                string MIE_Producent = GetFromGLOBALNE("i" + i + "_MadeBy");
                string MIE_Nazwa = GetFromGLOBALNE("i" + i + "_Name");
                string MIE_SN = GetFromGLOBALNE("i" + i + "_Serial");
                if (!string.IsNullOrEmpty(MIE_Producent) || !string.IsNullOrEmpty(MIE_Nazwa) || !string.IsNullOrEmpty(MIE_SN))
                {
                    DataRow row = zwrot.NewRow();
                    row["MIE_Producent"] = MIE_Producent;
                    row["MIE_Nazwa"] = MIE_Nazwa;
                    row["MIE_SN"] = MIE_SN;
                    zwrot.Rows.Add(row);
                }
            }

            return zwrot;
        }

        /// <summary>
        /// Zwraca wszystkie osoby
        /// </summary>
        /// <returns></returns>
        public DataTable GetFromOsoby()
        {
            // Uses the same slot scheme as GetFromMierniki for pe1_ to pe4_, with the pe{n}_P1
            // column filling OSO_NrUprawnien.
            DataTable zwrot = new DataTable();
            zwrot.Columns.Add("OSO_Imie");
            zwrot.Columns.Add("OSO_Nazwisko");
            zwrot.Columns.Add("OSO_NrUprawnien");
            for (int i = 1; i <= 4; i++)
            {
                string OSO_Imie = GetFromGLOBALNE("pe" + i + "_Fname");
                string OSO_Nazwisko = GetFromGLOBALNE("pe" + i + "_Sname");
                string OSO_NrUprawnien = GetFromGLOBALNE("pe" + i + "_P1");
                if (!string.IsNullOrEmpty(OSO_Imie) || !string.IsNullOrEmpty(OSO_Nazwisko) || !string.IsNullOrEmpty(OSO_NrUprawnien))
                {
                    DataRow row = zwrot.NewRow();
                    row["OSO_Imie"] = OSO_Imie;
                    row["OSO_Nazwisko"] = OSO_Nazwisko;
                    row["OSO_NrUprawnien"] = OSO_NrUprawnien;
                    zwrot.Rows.Add(row);
                }
            }

            return zwrot;
        }

        /// <summary>
        /// Cache of the first Tb_00 row. It is filled on the first GetFromGLOBALNE call and never
        /// refreshed, so every header getter sees the same snapshot.
        /// </summary>
        DataTable globalneTable;

        private string GetFromGLOBALNE(string columnName)
        {
            // The query runs only once per instance. There is no catch, so a failure here
            // propagates to the calling getter.
            if (globalneTable == null)
            {
                globalneTable = new DataTable();
                OleDbCommand command = new OleDbCommand("SELECT TOP 1 * FROM `Tb_00`;", connection);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                adapter.Fill(globalneTable);
                adapter.Dispose();
                command.Dispose();
            }

            if (globalneTable.Rows.Count == 0)
                return null;

            // The column is looked up by name. A database null in the column becomes an empty
            // string through ToString, which the getters treat as empty.
            if(globalneTable.Columns.Contains(columnName))
                return globalneTable.Rows[0][columnName].ToString();

            return null;
        }

        /// <summary>
        /// Zwraca nazwy tabel z programu TELBETOR PE3.4 Series
        /// </summary>
        /// <returns></returns>
        public List<string> GetTabelePomiarowe()
        {
            // Lists every user table except the eight names excluded below, in the order the
            // provider reports them.
            DataTable tabela = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            List<string> nazwyTabel = new List<string>();

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                if (tabela.Rows[i].ItemArray[2].ToString() != "Tb_00" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "Tb_01" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "Tb_Data" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "Tb_TN" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "Tbx13" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "Tbx60" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "Tbx70" &&
                    tabela.Rows[i].ItemArray[2].ToString() != "Tbx99")
                    nazwyTabel.Add(tabela.Rows[i].ItemArray[2].ToString());
            }

            return nazwyTabel;
        }

        /// <summary>
        /// Pobiera tabelę o zadanej nazwie z pliku Telbetor PE3 lub Telbetor Report. Zwraca pustą tabelę, jeżeli nastąpi błąd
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
                // Each measurement table is expected to have an idLp column. If it is missing, the
                // query throws, and the catch below returns the still-empty table.
                command.CommandText = "SELECT * FROM `" + tableName + "` ORDER BY `idLp`";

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

            // Every exception is swallowed, including one raised during normalisation after the
            // fill, so the table can come back filled but only partly converted.
            return youngTable;
        }

        /// <summary>
        /// Converts columns to default units. For each column whose entry in the table's XML
        /// section has a non-empty unit attribute, each non-empty cell's text is suffixed with that
        /// unit and parsed, so a cell "250" in a column with unit "mm" is parsed as "250mm". On
        /// success the cell is replaced with the resulting decimal; otherwise it keeps its original
        /// value.
        /// </summary>
        void NormaliseTable(DataTable tabela, string tableName)
        {
            for (int x = 0; x < tabela.Columns.Count; x++)
            {
                string unit = powiazaniaXML.ReadStringExactValue(tableName, tabela.Columns[x].ColumnName, "unit", "");
                if (!string.IsNullOrEmpty(unit))
                {
                    for (int i = 0; i < tabela.Rows.Count; i++)
                    {
                        object ob = tabela.Rows[i][x];
                        decimal outValue;
                        if (ob != null && ob.ToString().Length > 0 && BraroraUnit.ParseToDefaultUnit(ob.ToString() + unit, out outValue))
                            tabela.Rows[i][x] = outValue;
                    }
                }
            }
        }

        /// <summary>
        /// Zwraca słownik powiązań kolumn w bazie Pe3 oraz WList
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
        /// <summary>
        /// Parsed links XML from the embedded resource. It is null when the resource was not found
        /// or when the constructor failed before loading it.
        /// </summary>
        Napisy powiazaniaXML;

        #endregion
    }
}
