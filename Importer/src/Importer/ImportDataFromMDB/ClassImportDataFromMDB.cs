/*
 * Reads an Access (Jet) database through one OLE DB connection that the constructor opens. If the
 * open fails, the constructor leaves the connection null instead of throwing. TestBase then
 * returns false, and otherwise checks that eight expected tables exist, so callers should run it
 * before any Get method, because those methods use the connection without a null check. Each Get
 * method runs one SELECT, fills a new DataTable through a data adapter, disposes the command and
 * the adapter, and returns the table. Dispose closes and releases the connection, after which the
 * Get methods have nothing to query.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Data;

namespace Importer.ImportDataFromMDB
{
    public class ClassImportDataFromMDB: IDisposable
	{
        /// <summary>
        /// Shared by every query; it is null when opening failed or after Dispose.
        /// </summary>
        private OleDbConnection connection;

        public ClassImportDataFromMDB(string file)
        {
            try
            {
                connection = new OleDbConnection();
                // The Jet 4.0 OLE DB provider opens the given file path as the data source.
                connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source =" + file;
                connection.Open();
            }
            catch
            {
                // Any failure while creating or opening the connection ends here, so the caller
                // learns of it only through TestBase returning false.
                connection = null;
            }
        }
        public bool TestBase()
        {
            bool wyn = true;
            if (connection == null) return false;
            DataTable Description;
            // The restriction array limits the schema rows to user tables (fourth restriction,
            // table type "TABLE"); column 2 of each row holds the table name.
            Description = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" });
            ArrayList tabs = new ArrayList();
            for (int i = 0; i < Description.Rows.Count; i++)
                tabs.Add(Description.Rows[i].ItemArray[2].ToString());
            // Checking goes on after a missing table, and the result stays true only if all eight
            // names are present; names are compared with exact, case-sensitive string equality.
            if (tabs.Contains("MIERNIKI") == false) wyn = false;
            if (tabs.Contains("OSOBY") == false) wyn = false;
            if (tabs.Contains("Wlasciciele") == false) wyn = false;
            if (tabs.Contains("MiejscaPomiarowe") == false) wyn = false;
            if (tabs.Contains("Harmonogram") == false) wyn = false;
            if (tabs.Contains("Items") == false) wyn = false;
            if (tabs.Contains("Grupa") == false) wyn = false;
            if (tabs.Contains("GrupaItemsRelation") == false) wyn = false;

            return wyn;
        }
        public DataTable GetMeterList()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `MIERNIKI`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            // Fill has already copied the rows into d, so the returned DataTable stays usable
            // after the adapter and command are disposed.
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }
        public DataTable GetPomiarowcyList()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `OSOBY`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }
        public DataTable GetOwner()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `Wlasciciele`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }
        public DataTable GetObjectOfOwner(long idOwner)
        {
            DataTable d = new DataTable();
            // idOwner is written into the SQL as its decimal text, so an owner id of 42 gives
            // WHERE `WLA_ID`=42; an id with no places yields an empty table.
            OleDbCommand c = new OleDbCommand("SELECT * FROM `MiejscaPomiarowe` WHERE `WLA_ID`=" + idOwner.ToString(), connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }
        public DataTable GetPunktyPomiarowe()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `Items`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }
        public DataTable GetGropy()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `Grupa`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }
        public DataTable GetGropItems(int groupID)
        {
            DataTable d = new DataTable();
            // The WHERE clause joins the two tables and returns only the ITE_Nazwa names of items
            // linked to groupID, matching the item key ITEk_1_ID; an unknown group yields an empty
            // table.
            OleDbCommand c = new OleDbCommand("SELECT `Items`.`ITE_Nazwa` FROM `GrupaItemsRelation`,`Items` WHERE `GrupaItemsRelation`.`GRU_ID`=" + groupID.ToString()+" AND `GrupaItemsRelation`.`ITE_ID`= `Items`.`ITEk_1_ID`;", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }
        public DataTable GetHarmonogram()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `Harmonogram`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }

        #region Implementacja IDisposable
        /// <summary>
        /// A second call does nothing, because connection is already null after the first.
        /// </summary>
        public void Dispose()
        {
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
            }
            connection = null;
        }
        #endregion
	}
}
