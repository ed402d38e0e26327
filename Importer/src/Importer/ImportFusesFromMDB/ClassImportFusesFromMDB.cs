/*
 * Reads fuse and characteristic data from an Access (Jet) database over one OLE DB connection that
 * the constructor opens. If the open fails, the connection is left null, and TestBase reports that
 * or checks for four required tables. The Merge table links fuses to Name entries through Fus_ID
 * and Nam_ID. GetFuseIsRCD follows that link to count RCD-flagged names, and
 * GetFuseMergedCharacteristic follows it to return their Nam_Char values. The query methods do not
 * check the connection for null, so TestBase should succeed first; Dispose releases the
 * connection.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Data;

namespace Importer.ImportFusesFromMDB
{
    public class ClassImportFusesFromMDB: IDisposable
	{
        /// <summary>
        /// Used by every query; it is null when opening failed or after Dispose.
        /// </summary>
        private OleDbConnection connection;

        public ClassImportFusesFromMDB(string file)
        {
            try
            {                
                connection=new OleDbConnection();
                connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source =" + file;
                connection.Open();
            }
            catch
            {                
                // Open failures are swallowed here and surface only as TestBase returning false.
                connection = null;                
            }
        }

        public bool TestBase()
        {
            bool wyn = true;
            if (connection == null) return false;
            DataTable Description;
            Description = connection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new Object[] { null, null, null, "TABLE" });
            ArrayList tabs = new ArrayList();
            for (int i = 0; i < Description.Rows.Count; i++)
                tabs.Add(Description.Rows[i].ItemArray[2].ToString());

            // Each missing table clears the result but checking continues, so true means all four
            // names were found with exact, case-sensitive matching.
            if (tabs.Contains("Name") == false) wyn = false;
            if (tabs.Contains("Characteristic") == false) wyn = false;
            if (tabs.Contains("Fuse") == false) wyn = false;
            if (tabs.Contains("Merge") == false) wyn = false;

            return wyn;
        }
        public DataTable GetCharacteristicList()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `Name`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }

        public DataTable GetCharacteristicData(int charID)
        {
            DataTable d = new DataTable();
            // Returns the Characteristic rows of one Name entry; charID becomes the decimal text
            // of the Nam_ID filter.
            OleDbCommand c = new OleDbCommand("SELECT * FROM `Characteristic` WHERE `Nam_ID`=" + charID.ToString(), connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }

        public DataTable GetFuseList()
        {
            DataTable d = new DataTable();
            OleDbCommand c = new OleDbCommand("SELECT * FROM `Fuse`", connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }

        public bool GetFuseIsRCD(int fuseID)
        {
            OleDbCommand comm = new OleDbCommand();
            comm.Connection = connection;
            // Counts Name rows flagged Nam_RCD that Merge links to this fuse, joining on Name's
            // key Namk_1_ID.
            comm.CommandText = "SELECT COUNT(*) FROM `Name` ,`Merge` WHERE (`Name`.`Nam_RCD`=True) AND (`Merge`.`Fus_ID`=" + fuseID.ToString() + ") AND (`Merge`.`Nam_ID`=`Name`.`Namk_1_ID`)";
            object res = comm.ExecuteScalar();
            // Only a boxed int above zero gives true: a count of 2 returns true, while 0, null or
            // a value of another type returns false.
            if ((res is int) && ((int)res>0)) return true;
            else return false;
        }
        public DataTable GetFuseMergedCharacteristic(int fusID)
        {
            DataTable d = new DataTable();
            // The LEFT JOIN keeps every Merge row of the fuse, so a Nam_ID with no matching Name
            // row still yields a row, with a null Nam_Char.
            OleDbCommand c = new OleDbCommand("SELECT `Name`.`Nam_Char` FROM `Merge`  LEFT JOIN `Name` ON `Name`.`Namk_1_ID` = `Merge`.`Nam_ID` WHERE `Merge`.`Fus_ID`=" + fusID.ToString(), connection);
            OleDbDataAdapter a = new OleDbDataAdapter(c);
            a.Fill(d);
            a.Dispose(); a = null;
            c.Dispose(); c = null;
            return d;
        }




        #region Implementacja IDisposable
        /// <summary>
        /// Repeated calls are harmless, since connection is null after the first.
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
