/*
 * Converts a measurement report stored in an old Access database into the program's SQLite
 * protocol format, and separately copies meters, measuring staff and owners with their places from
 * a legacy Data.mdb into the program's resource store. The Convert button asks for the old file
 * and creates a new protocol file beside it. getOldData then copies norm types from a per-language
 * norm database, rebuilds the object tree, creates the result tables and fills them row by row
 * along with their Settings entries. Recalculate opens each filled table through its form so
 * derived values get computed, and the protocol is then saved, closed and reopened from the path
 * kept in plik. The Import button runs whichever of the three resource importers is checked and
 * enabled, and all three read the same legacy file.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using System.Data;
using System.Data.SQLite;

using Fennevia.Pomocnicze;
using Fennevia.KontrolkiGlowne.badania.tabele;
namespace Fennevia.KontrolkiGlowne.ImportOldFiles
{
    public partial class frmOldFoton : KryptonForm
    {

        /// <summary>
        /// Path of the new protocol file, derived from the live SQLite connection in
        /// buttonOpenFile_Click; getOldData reopens the protocol from it once the conversion ends.
        /// </summary>
        string plik;
        public frmOldFoton()
        {

            InitializeComponent();
            // Applies interface-language texts to all child controls, using the form's Name as the
            // lookup section.
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            // The title comes from the "Title" key and falls back to the designer text when that
            // key is absent.
            this.Text = Program.interfaceLang.ReadString(this.Name, "Title", this.Text);

            // Caps the form at its laid-out size, so the designer's AutoSize setting cannot grow
            // it any further.
            this.MaximumSize = this.Size;
        }

        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the dialog returns OK. getOldData catches and logs its own
            // failures, so only errors from creating the file or deriving plik reach the empty
            // catch below, and that catch shows nothing.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                try
                {
                    string path = openFileDialog1.FileName; 
                    // Every "dsf" in the chosen path becomes "dsf2", so "C:\old\hall.dsf" gives
                    // "C:\old\hall.dsf2". CreateNew makes that file, and the next lines read its
                    // path back from Program.protokol's connection.
                    Program.mainForm.CreateNew(path.Replace("dsf", "dsf2"));
                    // Strips the "Data Source=" prefix and then cuts everything after the first
                    // "dsf2". For example, "Data Source=C:\old\hall.dsf2;Version=3" becomes
                    // "C:\old\hall.dsf2".
                    plik = Program.protokol.Conneciton.ConnectionString.Replace("Data Source=", "");
                    plik = plik.Remove(plik.IndexOf("dsf2") + 4);
                    // Reads from the chosen old file and writes into the protocol whose path is
                    // plik.
                    getOldData(path,plik);

                }
                catch
                {

                }

        }
        /// <summary>
        /// String codes compared against the WYN_Typ column of old WYNIKI rows. Only four of them
        /// are checked in this file: the norm code, the surrounding-area title code and the two
        /// point codes.
        /// </summary>
        public static class TypyPol
        {
            public static string TytulGrupy = "100";
            public static string TytulStanowiskaPracy = "101";
            public static string TytulOtoczenia = "102";
            public static string NormaStanowiskaPracy = "200";
            public static string WymaganiaStanowiskaPracy = "201";
            public static string WymaganiaOtoczenia = "202";
            public static string PunktyStanowiskaPracy = "300";
            public static string PunktyOtoczenia = "301";
            public static string SredniaEMStanowiska = "400";
            public static string RownomiernoscEMStanowiska = "401";
            public static string OcenaNatezenieOswietleniaAwaryjne200 = "402";
            public static string OcenaEmaxEminAwaryjne200 = "403";
            public static string SredniaEmOtoczenia = "404";
            public static string RownomiernoscEmOtoczenia = "405";
            public static string UGRStanowiska = "406";
            public static string RaStanowiska = "407";
            public static string LOOStanowiska = "408";
            public static string UGROtoczenia = "409";
            public static string RaOtoczenia = "410";
            public static string LOOOtoczenia = "411";
            public static string OcenaCzasuAwaryjnegoDzialania = "412";
            public static string OcenaStanowiska = "500";
            public static string OcenaOtoczenia = "501";
            public static string OcenaAwaryjna100 = "502";
            public static string OcenaAwaryjna200 = "503";
            public static string PorownanieSredniejNatezenia = "600";
            public static string OcenaKoncowa = "700";

        }
        /// <summary>
        /// Values of DRZ_TYP in the old drzewo table. Pomiar_1, Pomiar_3 and Pomiar_4 are const
        /// because getOldData uses them as switch case labels; the others are static fields
        /// compared with Equals.
        /// </summary>
        public class TypyObiektowDrzewa
        {
            public const string Pomiar_1 = "Pomiar_1";
            public const string Pomiar_3 = "Pomiar_3";
            public const string Pomiar_4 = "Pomiar_4";
            public static string ROOT = "ROOT";
            public static string Ustawienia = "Ustawienia";
            public static string Zbior = "Zbior";
            public static string PomieszczeniePomiarowe = "PomieszczeniePomiarowe";
        }

        /// <summary>
        /// Doubles single quotes so that text can sit inside '...' literals in SQL and
        /// DataTable.Select filters; "O'Hara" becomes "O''Hara". Null stays null, and string
        /// concatenation then renders it as nothing.
        /// </summary>
        private static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills the new protocol from the old report in ordered phases: clear tables, copy norm
        /// types, rebuild the tree, create the result tables, convert result rows, recalculate,
        /// then save and reopen. Any exception outside the recalculation lands in the outer catch.
        /// That catch closes the connections and the wait window and logs the message.
        /// </summary>
        private void getOldData(string filePathOld, string filePathNew)
        {

            // Distinct result-table names that received rows; this list is passed to Recalculate.
            List<string> Tabele = new List<string>();

            OleDbConnection c = new OleDbConnection();
            OleDbConnection myConnection = new OleDbConnection();
            // Wait window shown for the whole conversion; it is closed on both the success path
            // and the failure path.
            frmWaitToEndProcess form = new frmWaitToEndProcess("Raport");
            form.Show();
            // Norm source is NormyOld.mdb under ./Data/, in a folder named after the current
            // interface language. This relative path resolves against the working directory.
            c.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= ./Data/" + Program.interfaceLang.WczytajJezyk() + "/NormyOld.mdb";
            myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + filePathOld;
            // cn is the protocol's own connection, shared with Program.protokol; it is opened here
            // only if it is closed.
            SQLiteConnection cn = Program.protokol.Conneciton;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                c.Open();
                myConnection.Open();
                if (cn.State == ConnectionState.Closed){ cn.Open();}
             
                // Empties the four norm and tree tables in the new file. The import then starts
                // from empty tables, and the copied TYPk_1_ID values can be inserted as they are.
                string Sql = "DELETE FROM TYPES";
                SQLiteCommand cmd = cn.CreateCommand();
                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();
                Sql = "DELETE FROM SUBTYPES";
                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();
                Sql = "DELETE FROM REQUIREDVALUES";
                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();
                Sql = "DELETE FROM TREE";
                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();

                // Loads all norm types. NormyBazaDanych keeps referring to this same table after
                // ds is reassigned, and later Select calls on it map type names to TYPk_1_ID.
                Sql = "Select * from TYPY;";
                OleDbDataAdapter da = new OleDbDataAdapter(Sql, c);
                DataTable ds = new DataTable();
                da.Fill(ds);

                DataTable NormyBazaDanych = ds;

                // Explicit transaction around the bulk inserts that follow on cmd.
                Sql = "BEGIN TRANSACTION";

                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();
                for (int i = 0; i < ds.Rows.Count; i++)
                {

                    // Keeps the source TYPk_1_ID as the new type key and stores TYP_NormID as
                    // NOR_ID plus 2, so NOR_ID 1 gives 3. A non-numeric NOR_ID makes int.Parse
                    // throw and aborts the import.
                    Sql = "Insert into TYPES (`TYPk_1_ID`, `TYP_NormID`,`TYP_Name`)values ('" +
                    ds.Rows[i]["TYPk_1_ID"].ToString() + "','" + (int.Parse(ds.Rows[i]["NOR_ID"].ToString()) + 2) + "','" + Escape(ds.Rows[i]["TYP_Nazwa"].ToString())
                    + "');";
                    cmd.CommandText = Sql;
                    cmd.ExecuteNonQuery();


                    // Subtypes of this type in the norm database; the numeric id is concatenated
                    // into the query unquoted.
                    Sql = "Select * from PODTYPY where TYP_ID =" + ds.Rows[i]["TYPk_1_ID"].ToString() + ";";
                    DataTable dsPodTyp = new DataTable();
                    da = new OleDbDataAdapter(Sql, c);
                    da.Fill(dsPodTyp);

                    // A type with no subtypes still gets one SUBTYPES row named after the type,
                    // plus four required values all set to 0. Every imported type therefore has at
                    // least one subtype with requirements.
                    if (dsPodTyp.Rows.Count == 0)
                    {

                        Sql = "Insert into SUBTYPES (`SUB_TypeID`,`SUB_Name`) values('" + ds.Rows[i]["TYPk_1_ID"].ToString() + "','" + Escape(ds.Rows[i]["TYP_Nazwa"].ToString()) + "');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        // last_insert_rowid is tracked per connection, so it returns the SUBk_1_ID
                        // just created through cmd on cn.
                        Sql = "SELECT last_insert_rowid();";
                        cmd.CommandText = Sql;

                        string tempSubTypId = cmd.ExecuteScalar().ToString();
                        
                        // Each subtype gets four required values tagged ROW_AverageE, ROW_Uy,
                        // ROW_UGR and ROW_Ra. Their descriptions come from the ImportOld language
                        // section, and their REQ_Order values are 1, 2, 5 and 5.
                        Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_AverageE','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_AverageE","")) + "','1','" +0 + "','1');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                         Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_Uy','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_Uy","")) + "','1','" + 0 + "','2');";
                         cmd.CommandText = Sql;
                         cmd.ExecuteNonQuery();
                         Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_UGR','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_UGR","")) + "','1','" + 0 + "','5');";
                         cmd.CommandText = Sql;
                         cmd.ExecuteNonQuery();
                         Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_Ra','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_Ra","")) + "','1','" + 0 + "','5');";
                         cmd.CommandText = Sql;
                         cmd.ExecuteNonQuery();
                    }

                    // Creates one SUBTYPES row per PODTYPY row, linked by the source type id. Its
                    // required values come from POD_Em, POD_UyOtoczenia, POD_UGR and POD_Ra.
                    for (int n = 0; n < dsPodTyp.Rows.Count; n++)
                    {

                        Sql = "Insert into SUBTYPES (`SUB_TypeID`,`SUB_Name`) values('" + ds.Rows[i]["TYPk_1_ID"].ToString() + "','" + Escape(dsPodTyp.Rows[n]["POD_Nazwa"].ToString()) + "');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        Sql = "SELECT last_insert_rowid();";
                        cmd.CommandText = Sql;

                        string tempSubTypId = cmd.ExecuteScalar().ToString();
                        Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_AverageE','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_AverageE", "")) + "','1','" + Escape(dsPodTyp.Rows[n]["POD_Em"].ToString()) + "','1');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_Uy','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_Uy", "")) + "','1','" + Escape(dsPodTyp.Rows[n]["POD_UyOtoczenia"].ToString()) + "','2');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        // Unlike the other three requirements, UGR is stored with REQ_Sign 3.
                        Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_UGR','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_UGR", "")) + "','3','" + Escape(dsPodTyp.Rows[n]["POD_UGR"].ToString()) + "','5');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        Sql = "Insert into REQUIREDVALUES (`REQ_SUBTYPEID`,`REQ_TagName`,`REQ_Description`,`REQ_Sign`,`REQ_Value`,`REQ_Order`) values('" + tempSubTypId + "','ROW_Ra','" + Escape(Program.interfaceLang.ReadString("ImportOld", "ROW_Ra", "")) + "','1','" + Escape(dsPodTyp.Rows[n]["POD_Ra"].ToString()) + "','5');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                    }



                }

                // Rebuilds the tree from the old report in table order. Each Zbior row becomes a
                // top-level Contener node. Each PomieszczeniePomiarowe row becomes a HOME node
                // under the most recent Contener before it, or under 0 if no Contener came first.
                Sql = "select * from drzewo;";

                OleDbDataAdapter daDrzewo = new OleDbDataAdapter(Sql, myConnection);
                ds = new DataTable();
                daDrzewo.Fill(ds);

                // idStareBD and idNoweBD are parallel lists: entry k holds a room's old DRZk_1_ID
                // and the TREE rowid it received, in the order the rooms were read.
                List<string> idStareBD = new List<string>();
                List<string> idNoweBD = new List<string>();
                List<string> includedTypes = new List<string>();

                // TREE rowid of the latest Contener node; further down the same variable holds the
                // ids of new Stand nodes.
                string lastRoot = "0";

                for (int i = 0; i < ds.Rows.Count; i++)
                {
                    if (ds.Rows[i]["DRZ_TYP"].ToString().Equals(TypyObiektowDrzewa.Zbior))
                    {
                        //===========================================================DRZEWO
                        Sql = "Insert into Tree (`TRE_Parent`,`TRE_No`,`TRE_Typ`,`TRE_Name`,`TRE_Description`,`TRE_NextTestDate`) values ('0','0','Contener','" + Escape(ds.Rows[i]["DRZ_tekst"].ToString()) + "',' ',' ');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        Sql = "SELECT last_insert_rowid();";
                        cmd.CommandText = Sql;
                        lastRoot = cmd.ExecuteScalar().ToString();
                    }


                    if (ds.Rows[i]["DRZ_TYP"].ToString().Equals(TypyObiektowDrzewa.PomieszczeniePomiarowe))
                    {
                        //===========================================================DRZEWO
                        Sql = "Insert into Tree (`TRE_Parent`,`TRE_No`,`TRE_Typ`,`TRE_Name`,`TRE_Description`,`TRE_NextTestDate`) values ('" + lastRoot + "','0','HOME','" + Escape(ds.Rows[i]["DRZ_tekst"].ToString()) + "',' ',' ');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        idStareBD.Add(ds.Rows[i]["DRZk_1_ID"].ToString());
                        Sql = "SELECT last_insert_rowid();";
                        cmd.CommandText = Sql;
                        idNoweBD.Add(cmd.ExecuteScalar().ToString());
                        includedTypes.Add(ds.Rows[i]["DRZ_PomieszczenieTyp"].ToString());
                        includedTypes.Add(ds.Rows[i]["DRZ_PomieszczeniePodTyp"].ToString());
                    }
                }

                // child keeps the drzewo rows so that result rows can still find their tree node,
                // and its parent room, by DRZk_1_ID after ds is reused for WYNIKI.
                DataTable child = new DataTable();
                child = ds;


                Sql = "select * from WYNIKI";
                daDrzewo = new OleDbDataAdapter(Sql, myConnection);
                ds = new DataTable();
                daDrzewo.Fill(ds);
                // tabIndex is the TAB_TreID, and the middle part of the Settings keys, for the row
                // being converted. It persists across iterations, so rows that don't reassign it
                // reuse the value left by earlier rows.
                int tabIndex = 0;





                // All seven result tables are created in one batched command. The target file must
                // not already contain any of them; otherwise the command throws and the outer
                // catch ends the import.
                Sql = "CREATE TABLE `TableR01`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                Sql += "CREATE TABLE `TableR02`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Middle TEXT,TAB_Center TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                Sql += "CREATE TABLE `TableR02b`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_EM TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                Sql += "CREATE TABLE `TableR02c`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                Sql += "CREATE TABLE `TableR02d`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                Sql += "CREATE TABLE `TableR02e`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Note TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                Sql += "CREATE TABLE `TableR03`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Area TEXT,TAB_Post TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                cmd.CommandText = Sql;
                cmd.ExecuteNonQuery();
                // tableTempName, lastReport and reportId persist across result rows, so a row
                // whose node type sets no table keeps writing into the previous row's table.
                // lastId is the running TAB_Index and is never reset, so indexes keep rising
                // across all tables.
                string tableTempName = "";
                int lastId = 0;
                string lastReport = "";
                string reportId = "";


                for (int i = 0; i < ds.Rows.Count; i++)
                {

                    // Ties each WYNIKI row to its drzewo node through DRZ_ID; the node's DRZ_TYP
                    // then picks the target table.
                    DataRow[] tak = child.Select("DRZk_1_ID =" + ds.Rows[i]["DRZ_ID"].ToString());

                    switch (tak[0]["DRZ_TYP"].ToString())
                    {
                        case TypyObiektowDrzewa.Pomiar_1:
                            tableTempName = "TableR01";

                            // Insert or ignore keeps the first value written for each Settings
                            // key, so repeated result rows of the same measurement leave the
                            // earlier entries in place.
                            Sql = "Insert or ignore into `Settings` (`SET_Key`,`SET_Value`) values ('" + tableTempName + "." + tabIndex + ".BasicSettingNormId','4');";
                            cmd.CommandText = Sql;
                            cmd.ExecuteNonQuery();


                            DataRow[] dr = child.Select("DRZk_1_ID = "+ds.Rows[i]["DRZ_ID"].ToString());
                            // Moves from the measurement node to its parent room through DRZ_ROOT.
                            // The room's type and subtype names identify the norm entries.
                            tak = child.Select("DRZk_1_ID =" + dr[0]["DRZ_ROOT"].ToString());


                            string pomieszczeniePodTyp = tak[0]["DRZ_PomieszczeniePodTyp"].ToString();
                            string pomieszczenieTyp = tak[0]["DRZ_PomieszczenieTyp"].ToString();




                            // Matches the type name exactly in the norm table. Its TYPk_1_ID
                            // equals the TYPES key copied earlier, so the same id serves as
                            // SUB_TypeID below.
                            tak = NormyBazaDanych.Select("TYP_Nazwa = '"+Escape(pomieszczenieTyp)+"'");

                            Sql = "Insert or ignore into `Settings` (`SET_Key`,`SET_Value`) values ('" + tableTempName + "." + tabIndex;
                            Sql += ".BasicSettingTypeId','" + tak[0]["TYPk_1_ID"].ToString() + "');";
                            cmd.CommandText = Sql;
                            cmd.ExecuteNonQuery();


                            SQLiteCommand command = cn.CreateCommand();
                            // Looks the subtype up by type id and exact name among the subtypes
                            // created above.
                            command.CommandText = "Select SUBk_1_ID from SUBTYPES where SUB_TypeID =" + tak[0]["TYPk_1_ID"].ToString() + " and SUB_Name ='" + Escape(pomieszczeniePodTyp) + "';";

                            pomieszczeniePodTyp = command.ExecuteScalar().ToString();

                            Sql = "Insert or ignore into `Settings` (`SET_Key`,`SET_Value`) values ('" + tableTempName + "." + tabIndex + ".BasicSettingSubtypeId','" + pomieszczeniePodTyp + "');";

                            cmd.CommandText = Sql;
                            cmd.ExecuteNonQuery();

                            break;
                        case TypyObiektowDrzewa.Pomiar_3:

                            // For Pomiar_3, the parent room's emergency-area text is compared with
                            // localized strings from the ImportOld section to pick TableR02b,
                            // TableR02, TableR02c or TableR02d. An empty or unmatched value leaves
                            // tableTempName as it was.
                            tak = child.Select("DRZk_1_ID =" + tak[0]["DRZ_ROOT"].ToString());


                            if (!string.IsNullOrEmpty(tak[0]["DRZ_PomieszczeniePodTypAwaryjnych"].ToString()))
                                if (tak[0]["DRZ_PomieszczeniePodTypAwaryjnych"].ToString().Equals(Program.interfaceLang.ReadString("ImportOld", "strefaotwarta", "")))
                                {
                                    tableTempName = "TableR02b";
                                }
                                else if (tak[0]["DRZ_PomieszczeniePodTypAwaryjnych"].ToString().Equals(Program.interfaceLang.ReadString("ImportOld", "drogiewakuacyjne", "")))
                                {
                                    tableTempName = "TableR02";

                                }
                                else if (tak[0]["DRZ_PomieszczeniePodTypAwaryjnych"].ToString().Equals(Program.interfaceLang.ReadString("ImportOld", "wysokiegoryzyka", "")))
                                {
                                    tableTempName = "TableR02c";
                                }
                                else if (tak[0]["DRZ_PomieszczenieTypAwaryjnych"].ToString().Equals(Program.interfaceLang.ReadString("ImportOld", "awaryjnezapasowe", "")))
                                {
                                    tableTempName = "TableR02d";
                                }
                                
                            break;
                        case TypyObiektowDrzewa.Pomiar_4:
                            tableTempName = "TableR03";
                            // When a new Pomiar_4 node starts (a different DRZk_1_ID), the current
                            // tabIndex is recorded in reportId. Stand nodes created later for this
                            // report are parented to that id.
                            if (lastReport != tak[0]["DRZk_1_ID"].ToString())
                            {
                                lastReport = tak[0]["DRZk_1_ID"].ToString();
                                reportId = tabIndex.ToString();
                            }
                            break;
                        default:
                            break;
                    }

                    // Adds each table name only once, so Recalculate visits each table once.
                    if (Tabele.IndexOf(tableTempName) == -1)
                        Tabele.Add(tableTempName);
                        

                    // Maps the result row to a room's new tree id. The search stops at the first
                    // room whose old id exceeds DRZ_ID and uses the previous room's new id; past
                    // the last room, the last new id is used. For example, with old ids [10,20,30]
                    // and new ids [5,6,7], DRZ_ID 25 gives 6 and DRZ_ID 35 gives 7. A DRZ_ID below
                    // the first room's id indexes idNoweBD[-1] and throws. With zero or one room,
                    // non-TableR03 rows use tree id 1.
                    if (idStareBD.Count > 1 && tableTempName != "TableR03")
                    {
                        int temp = 0;
                        for (int k = 0; k < idStareBD.Count + 1; k++)
                        {
                            if (k == idStareBD.Count)
                            {
                                tabIndex = int.Parse(idNoweBD[idStareBD.Count - 1]);
                                break;
                            }
                            else
                                if (int.TryParse(ds.Rows[i]["DRZ_ID"].ToString(), out temp))
                                    if (temp < int.Parse(idStareBD[k]))
                                    {
                                        tabIndex = int.Parse(idNoweBD[k - 1]);
                                        break;
                                    }

                        }
                    }
                    else if (tableTempName != "TableR03")
                        tabIndex = 1;





                    // A norm row (code 200) opens a new work stand. It creates a Stand tree node
                    // under reportId, switches tabIndex to the new node's id, writes an area1Title
                    // header row, and writes the norm, type and subtype Settings. The node name
                    // comes from the WYNIKI row two places above, so such a row cannot be among
                    // the first two.
                    if (ds.Rows[i]["WYN_Typ"].ToString().Equals(TypyPol.NormaStanowiskaPracy))
                    {
                        Sql = "Insert into Tree (`TRE_Parent`,`TRE_No`,`TRE_Typ`,`TRE_Name`,`TRE_Description`,`TRE_NextTestDate`) values ('" + reportId + "','0','Stand','" + Escape(ds.Rows[i - 2]["WYN_Punkt"].ToString()) + "',' ',' ');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();

                        Sql = "SELECT last_insert_rowid();";
                        cmd.CommandText = Sql;
                        lastRoot = cmd.ExecuteScalar().ToString();
                        tabIndex = int.Parse(lastRoot);
                        
                        // TAB_RowTyp 2 marks header rows in these tables; point rows below use 1.
                        Sql = "Insert into `" + tableTempName + "` (`TAB_TreID`, `TAB_RowTyp`,`TAB_Index`,`TAB_Name`) values (" + tabIndex + ",2," + lastId + ",'" + Escape(Program.interfaceLang.ReadString("tableR03Form", "area1Title")) + "');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();


                        // Plain Insert here, not Insert or ignore, with norm id '3'.
                        Sql = "Insert into `Settings` (`SET_Key`,`SET_Value`) values ('" + tableTempName + "." + tabIndex + ".BasicSettingNormId','3');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();


                        // Splits WYN_Punkt into type and subtype names. It removes triple spaces,
                        // drops everything through the colon and the character after it, and cuts
                        // before the character preceding the last hyphen. The subtype is what
                        // remains once the type text is removed and three leading characters are
                        // dropped. For example, "Norm: Office - Reading" gives typ[0] "Office" and
                        // typ[1] "Reading".
                        string typPod = ds.Rows[i]["WYN_Punkt"].ToString().Replace("   ", ""); ;
                        typPod = typPod.Remove(0, typPod.IndexOf(':') + 2);
                        var typ = new string[2];


                        typ[0] = typPod.Remove(typPod.LastIndexOf("-") - 1);
                        typ[1] = typPod.Replace(typ[0], "");
                        typ[1] = typ[1].Remove(0, typ[1].IndexOf(" ") + 3);

                        // With no wildcard in the pattern, LIKE acts as a name comparison. With
                        // the DataTable's default settings, and in SQLite for ASCII letters, that
                        // comparison ignores case.
                        DataRow[] red = NormyBazaDanych.Select("TYP_NAZWA like  '" + Escape(typ[0]) + "'");

                        Sql = "Insert into `Settings` (`SET_Key`,`SET_Value`) values ('" + tableTempName + "." + tabIndex + ".BasicSettingTypeId','" + red[0]["TYPk_1_ID"].ToString() + "');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();

                        SQLiteCommand c2 = cmd.Connection.CreateCommand();
                        c2.CommandText = "SELECT SUBk_1_ID FROM SUBTYPES where SUB_TYPEID =" + red[0]["TYPk_1_ID"].ToString() + " and SUB_Name like '" + Escape(typ[1]) + "';";

                        string idSubT = c2.ExecuteScalar().ToString();

                        Sql = "Insert into `Settings` (`SET_Key`,`SET_Value`) values ('" + tableTempName + "." + tabIndex + ".BasicSettingSubtypeId','" + idSubT + "');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        lastId++;
                    }
                    else if (ds.Rows[i]["WYN_Typ"].ToString().Equals(TypyPol.TytulOtoczenia))
                    {
                        // A surrounding-area title row (code 102) adds an area2Title header to the
                        // current table and tree node.
                        Sql = "Insert into `" + tableTempName + "` (`TAB_TreID`, `TAB_RowTyp`,`TAB_Index`,`TAB_Name`) values (" + tabIndex + ",2," + lastId + ",'" + Escape(Program.interfaceLang.ReadString("tableR03Form", "area2Title")) + "');";
                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        lastId++;
                    }


                    // Point rows (codes 300 or 301) become data rows with TAB_Index lastId and
                    // TAB_1 lastId+1. TableR02 stores WYN_Wartosc1 and WYN_Wartosc2 as its middle
                    // and center values; the other tables store WYN_Wartosc1 as TAB_Em.
                    if (ds.Rows[i]["WYN_Typ"].ToString().Equals(TypyPol.PunktyOtoczenia) || ds.Rows[i]["WYN_Typ"].ToString().Equals(TypyPol.PunktyStanowiskaPracy))
                    {
                        if (tableTempName.Equals("TableR02"))
                            Sql = "Insert into `" + tableTempName + "` (`TAB_TreID`, `TAB_RowTyp`,`TAB_Index`,`TAB_1`,`TAB_Name`,`TAB_Middle`,`TAB_Center`) values (" + tabIndex + ",1," + lastId + "," + (lastId + 1) + ",'" + Escape(ds.Rows[i]["WYN_Punkt"].ToString()) + "','" + Escape(ds.Rows[i]["WYN_Wartosc1"].ToString()) + "','" + Escape(ds.Rows[i]["WYN_Wartosc2"].ToString()) + "');";
                        else
                            Sql = "Insert into `" + tableTempName + "` (`TAB_TreID`, `TAB_RowTyp`,`TAB_Index`,`TAB_1`,`TAB_Name`,`TAB_Em`) values (" + tabIndex + ",1," + lastId + "," + (lastId + 1) + ",'" + Escape(ds.Rows[i]["WYN_Punkt"].ToString()) + "','" + Escape(ds.Rows[i]["WYN_Wartosc1"].ToString()) + "');";

                        cmd.CommandText = Sql;
                        cmd.ExecuteNonQuery();
                        lastId++;
                    }



                }

                // Saves before recalculating. Recalculate runs in its own try, so a failure there
                // is only logged, and the protocol is still saved, closed and reopened.
                Program.protokol.Save();

                try
                {
                    Recalculate(Tabele, ds, cmd);
                }
                catch (Exception e)
                {
                    Logger.WriteError("Coś nie tak z przeliczaniem wartości ze starego raportu\n" + e.Message + " Source:\n" + e.Source);
                }

                Program.protokol.Save();

                // Closes the protocol and has the main form reopen it from plik.
                Program.protokol.Close(false);
                Program.mainForm.OtworzProtokol(plik);

                form.Close();
                myConnection.Close();
                c.Close();
                cn.Clone();
               

                Program.mainForm.Cursor = Cursors.Default;
                this.Cursor = Cursors.Default;
                NormyBazaDanych.Dispose();
                ds.Dispose();
                this.Close();
             
            }
            catch (Exception e)
            {
                // On failure, the connections and the wait window are closed and the message is
                // logged. This form stays open and the protocol is not reopened.
                myConnection.Close();
                c.Close();
                cn.Clone();
                form.Close();
                Logger.WriteError("Problem z odczytem raportu.\nMESSAGE:" + e.Message + "\nSOURCE:" + e.Source);
            }

        }

        /// <summary>
        /// For each table name that received rows, reads that table's distinct TAB_TREID values.
        /// For each one, it builds the matching table form on that tree id, runs
        /// RecalculateSumUpForms(-2, null) and CalculateValues, then calls Zamknij. The incoming ds
        /// is replaced for each table and cmd's CommandText is overwritten, so cmd must still be
        /// attached to the protocol connection. Names other than the six handled here are skipped.
        /// </summary>
        public void Recalculate(List<string> Tabele,DataTable ds,SQLiteCommand cmd)
        {
            foreach (string t in Tabele)
            {
                cmd.CommandText = "Select DISTINCT TAB_TREID from `" + t + "`";
                ds = new DataTable();
                SQLiteDataAdapter asda = new SQLiteDataAdapter(cmd);
                asda.Fill(ds);
                for (int i = 0; i < ds.Rows.Count; i++)
                {
                
                    if (t.Equals("TableR01"))
                    {
                        tableR01Form tabelka = new tableR01Form(long.Parse(ds.Rows[i]["TAB_TREID"].ToString()));
                        tabelka.RecalculateSumUpForms(-2, null);
                        // TableR01, TableR02c and TableR02d pass int.MaxValue to CalculateValues;
                        // the other three call the parameterless overload.
                        tabelka.CalculateValues(int.MaxValue);
                        tabelka.Zamknij();
                    }
                    else if (t.Equals("TableR02"))
                    {

                        tableR02Form tabelka = new tableR02Form(long.Parse(ds.Rows[i]["TAB_TREID"].ToString()));
                        tabelka.RecalculateSumUpForms(-2, null);
                        tabelka.CalculateValues();
                        tabelka.Zamknij();
                    }
                    else if (t.Equals("TableR02b"))
                    {

                        tableR02bForm tabelka = new tableR02bForm(long.Parse(ds.Rows[i]["TAB_TREID"].ToString()));
                        tabelka.RecalculateSumUpForms(-2, null);
                        tabelka.CalculateValues();
                        tabelka.Zamknij();
                    }
                    else if (t.Equals("TableR02c"))
                    {

                        tableR02cForm tabelka = new tableR02cForm(long.Parse(ds.Rows[i]["TAB_TREID"].ToString()));
                        tabelka.RecalculateSumUpForms(-2, null);
                        tabelka.CalculateValues(int.MaxValue);
                        tabelka.Zamknij();
                    }
                    else if (t.Equals("TableR02d"))
                    {

                        tableR02dForm tabelka = new tableR02dForm(long.Parse(ds.Rows[i]["TAB_TREID"].ToString()));
                        tabelka.RecalculateSumUpForms(-2, null);
                        tabelka.CalculateValues(int.MaxValue);
                        tabelka.Zamknij();
                    }
                    else if (t.Equals("TableR03"))
                    {

                        tableR03Form tabelka = new tableR03Form(long.Parse(ds.Rows[i]["TAB_TREID"].ToString()));
                        tabelka.RecalculateSumUpForms(-2, null);
                        tabelka.CalculateValues();
                        tabelka.Zamknij();
                    }
                }
            }
        }

        public void DodajMiernik(string producent, string nazwa, string SN, string PIN, DateTime dataKolejnegoWzorcowania, byte[] swiadectwo)
        {
            // Passes the meter straight to the resource store.
            Program.bazaDanych.Zasoby.DodajMiernik(producent, nazwa,SN,PIN,dataKolejnegoWzorcowania,swiadectwo);

        }



        private void buttonImport_Click(object sender, EventArgs e)
        {
            // Runs the meters import, then staff, then owners and places, each only when its box
            // is both checked and enabled. count is the number of imports started. Each importer
            // catches and logs its own errors, so count does not reflect failures.
            int count=0;

           if (checkBoxMierniki.Checked && checkBoxMierniki.Enabled)
           {
              ImportujMirniki();
              count++;
           }

           if (checkBoxPomiarowcy.Checked && checkBoxPomiarowcy.Enabled)
           {
              ImportujPomiarowcow();
              count++;
            
           }

           if (checkBoxObiekty.Checked && checkBoxObiekty.Enabled)
           {
               ImportujDaneoObiektach();
               count++;
           }

            if (count > 0)
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmOldFoton", "Message"));
            else
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmOldFoton", "MessageError"));

        }

        /// <summary>
        /// Reads owners first and maps each old Wlak_1_ID to the id that DodajWlasciciel returns.
        /// Each place is then added under the new id of its Wla_ID owner. A place with an unknown
        /// owner id, or a duplicate owner id, throws and ends the import in the catch; records
        /// added before that point remain.
        /// </summary>
        public void ImportujDaneoObiektach()
        {
            // Legacy database path: DataLocation with one path name replaced by another, plus
            // "Data.mdb". The other importers and MoznaImportowac build the same path.
            string ldb = Program.adminProgramSetting.DataLocation.Replace("Fennevia", "Foton12464") + "Data.mdb";

            OleDbConnection myConnection = new OleDbConnection();
            myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + ldb;
            try
            {
                myConnection.Open();
                OleDbDataAdapter da = new OleDbDataAdapter("Select * from Wlasciciel;", myConnection);
                DataTable ds = new DataTable();
                da.Fill(ds);
                Dictionary<string, Int64> wspolnota = new Dictionary<string, long>();
                foreach (DataRow d in ds.Rows)
                {
                    // City and postal code are joined with no separator, so "Springfield" and
                    // "12345" become "Springfield12345".
                    wspolnota.Add(d["Wlak_1_ID"].ToString(), Program.bazaDanych.Zasoby.DodajWlasciciel(d["WLA_Nazwa"].ToString(), d["WLA_KrotkaNazwa"].ToString(), d["WLA_Adres"].ToString(), d["WLA_Miasto"].ToString() + d["WLA_Kod"].ToString(), d["WLA_Tel1"].ToString(), d["WLA_FAX"].ToString(), d["WLA_Email"].ToString(), d["WLA_WWW"].ToString(), "", ""));
                }

                ds = new DataTable();
                da = new OleDbDataAdapter("Select * from Mpomiaru;", myConnection);
                da.Fill(ds);
                foreach (DataRow d in ds.Rows)
                {
                    Program.bazaDanych.Zasoby.DodajMiejsce(wspolnota[d["Wla_ID"].ToString()].ToString(),d["Mpo_Nazwa"].ToString(), d["Mpo_KrotkaNazwa"].ToString(), d["Mpo_Adres"].ToString(), d["Mpo_Miasto"].ToString()+d["Mpo_Kod"].ToString(), d["Mpo_Tel1"].ToString(), d["Mpo_Fax"].ToString(), d["Mpo_Email"].ToString(), d["Mpo_WWW"].ToString(), "");
                }



            }
            catch (Exception exc)
            {
                myConnection.Close();
                Logger.WriteError("Coś nie tak z Importem Adresów \n" + exc.Message + "\nSource:\n" + exc.Source);
            }
        }

        /// <summary>
        /// Adds one person per Pomiarowcy row through DodajPomiarowcow. On an exception the
        /// connection is closed and the error is logged; people already added stay.
        /// </summary>
        public void ImportujPomiarowcow()
        {
             string ldb = Program.adminProgramSetting.DataLocation.Replace("Fennevia","Foton12464")+ "Data.mdb";

             OleDbConnection myConnection = new OleDbConnection();
             myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + ldb;
            try
            {
                myConnection.Open();
                OleDbDataAdapter da = new OleDbDataAdapter("Select * from Pomiarowcy;", myConnection);
                DataTable ds = new DataTable();
                da.Fill(ds);
                foreach (DataRow d in ds.Rows)
                {
                    DodajPomiarowcow(d["POM_Imie"].ToString(), d["POM_Nazwisko"].ToString(), d["POM_Uprawnienia"].ToString());
                }



            }
            catch (Exception exc)
            {
                myConnection.Close();
                Logger.WriteError("Coś nie tak z Importem Pomiarowców\n" + exc.Message + "\nSource:\n" + exc.Source);
            }
        }
        public void DodajPomiarowcow(string nazwisko, string imie, string nrUprawnien)
        {
            // Fills the fields the old table lacks with " " or null, and passes DateTime.MaxValue
            // as the date argument.
            Program.bazaDanych.Zasoby.DodajOsobe(nazwisko, imie, " ", nrUprawnien, " ",null, DateTime.MaxValue,null);
        }

        /// <summary>
        /// Each Miernik row becomes a meter with PIN "0", the current time as
        /// dataKolejnegoWzorcowania and no certificate. On an exception, earlier meters stay and
        /// the error is logged.
        /// </summary>
        public void ImportujMirniki() 
        {
            string ldb = Program.adminProgramSetting.DataLocation.Replace("Fennevia", "Foton12464") + "Data.mdb";

            OleDbConnection myConnection = new OleDbConnection();
            myConnection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= " + ldb;
            try
            {
                myConnection.Open();
                OleDbDataAdapter da = new OleDbDataAdapter("Select * from Miernik;", myConnection);
                DataTable ds = new DataTable();
                da.Fill(ds);
                foreach (DataRow d in ds.Rows)
                {
                    DodajMiernik(d["Mie_Producent"].ToString(), d["Mie_Nazwa"].ToString(), d["Mie_NrSeryjny"].ToString(), "0", DateTime.Now,null);
                }



            }
            catch (Exception exc)
            {
                myConnection.Close();
                Logger.WriteError("Coś nie tak z Importem Mierników\n" + exc.Message + "\nSource:\n" + exc.Source);
            }
        }

        /// <summary>
        /// True when the legacy Data.mdb exists at the path the importers use.
        /// </summary>
        private bool MoznaImportowac()
        {
            if (System.IO.File.Exists(Program.adminProgramSetting.DataLocation.Replace("Fennevia", "Foton12464") + "Data.mdb"))
                return true;
            else
                return false;
        }

        private void checkBoxMierniki_CheckedChanged(object sender, EventArgs e)
        {

        }


    }
}
