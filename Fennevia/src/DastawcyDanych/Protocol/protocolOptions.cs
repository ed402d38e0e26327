/*
 * Stores and reads a report's settings as key/value rows in the `Settings` table of the report's
 * SQLite database, reached through the owning classProtokol's connection and execute helpers. The
 * constructor either rebuilds that table from the program's default settings or compares the
 * report's stored VersionSettin with the program's. An older report gets missing defaults merged
 * in and, below version 11, its TableR03 split into TableR03a, TableR03b and TableR03c. A newer
 * report leads to an update prompt. Keys are dotted paths such as "<table>.<column>.<property>",
 * "<table>.<treeID>.<control>" and "TableNextTestDate.<treeID>.<table>", and the typed getters and
 * higher-level setters all funnel into GetValue(string), SetValue and DeleteValue, which log
 * database errors instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Fennevia.DastawcyDanych.BazaDanych;
using Importer;
using SharedTools;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.Protocol
{
	public class protocolOptions
	{
		/// <summary>
		/// The report whose database holds the settings; every query here runs through its
		/// ExecuteNonQuery, ExecuteScalar, Execute or Conneciton.
		/// </summary>
		classProtokol owner;

		/// <summary>
		/// Set only by CreateStructure and read only by the bulk insert in
		/// importSettingsFromProgram; on the upgrade path it stays null, and the other queries name
		/// `Settings` directly.
		/// </summary>
		string tableName;

		/// <summary>
		/// The DROP removes every stored setting before the structure statement from
		/// defaultSettingSQLite runs. VersionSettin is written right afterwards so the rebuilt
		/// report counts as current, which requires the statement to create the table under the
		/// name `Settings` that SetValue writes to.
		/// </summary>
		private void CreateStructure()
		{
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandText = "DROP TABLE IF EXISTS `Settings`";
			owner.ExecuteNonQuery(cmd);

			cmd.CommandText = defaultSettingSQLite.polecenieStruktury;
			tableName = defaultSettingSQLite.tableName;
			owner.ExecuteNonQuery(cmd);

			SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
			cmd.Dispose();
			cmd = null;
		}

		/// <summary>
		/// With createNew true, whatever settings the report holds are replaced by the program
		/// defaults. With false, they are kept and the version check runs, which may merge
		/// defaults, migrate TableR03 or close the report.
		/// </summary>
		public protocolOptions(classProtokol _owner, bool createNew)
		{
			owner = _owner;

			if(createNew)
			{
				importSettingsFromProgram();
			}
			else
			{
				this.UpdateIfNeed();
			}
		}

		/// <summary>
		/// owner.UNDOSaveAllPoint is called before anything changes. The rebuild then runs in two
		/// transactions: the first drops and recreates the table holding only VersionSettin, and
		/// the second inserts one row per default setting.
		/// </summary>
		public void importSettingsFromProgram()
		{
			owner.UNDOSaveAllPoint();
			SQLiteCommand cmd = new SQLiteCommand();
			cmd.CommandText = "BEGIN TRANSACTION;";
			owner.ExecuteNonQuery(cmd);


			CreateStructure();

			cmd.CommandText = "END TRANSACTION;";
			owner.ExecuteNonQuery(cmd);

			cmd.CommandText = "BEGIN TRANSACTION;";
			owner.ExecuteNonQuery(cmd);

			DataTable tabelka = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();
			// When no defaults come back, the exception is thrown after the first transaction has
			// already left the table recreated with only VersionSettin.
			if (tabelka == null) { throw new Exception("Can't load default setting to protocol from program!"); }
			// This is a plain INSERT, unlike SetValue's INSERT OR REPLACE. Both parameters are
			// added once and only their values change per row, so one command serves the whole
			// loop.
			cmd.CommandText = "INSERT INTO `" + tableName + "` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
			cmd.Parameters.Add("@SET_Key", DbType.String);
			cmd.Parameters.Add("@SET_Value", DbType.String);
			for (int i = 0; i < tabelka.Rows.Count; i++)
			{
				cmd.Parameters["@SET_Key"].Value = tabelka.Rows[i]["SET_Key"].ToString();
				cmd.Parameters["@SET_Value"].Value = tabelka.Rows[i]["SET_Value"].ToString();
				owner.ExecuteNonQuery(cmd);
			}
			cmd.CommandText = "END TRANSACTION;";
			owner.ExecuteNonQuery(cmd);
		}

		/// <summary>
		/// A lower stored version leads to merging defaults, possibly migrating TableR03, then
		/// storing the program version and marking the report modified. A higher one asks the user
		/// to update the program, and an equal one does nothing.
		/// </summary>
		private void UpdateIfNeed()
		{
			// A missing, unreadable or non-numeric VersionSettin reads as 0, so such a report is
			// treated as older than any positive program version.
			int version = GetValue("VersionSettin", 0);

			if (version < Program.bazaDanych.defaultProtocolSetting.VersionSettin)
			{
				// The merge loop below runs inside this transaction. It is opened and closed
				// through separate short-lived commands on the owner's connection.
				using(SQLiteCommand cmd1 = owner.Conneciton.CreateCommand())
				{
					cmd1.CommandText = "BEGIN TRANSACTION;";
					owner.ExecuteNonQuery(cmd1);
				}


				//dodajemy brakujace parametry do poszczególnych elementów.
				DataTable tabelka = Program.bazaDanych.defaultProtocolSetting.GetAllDefaultSetting();

				// Progress text is the localized OpenDocumentStatus string with %1% replaced by
				// the report's file name.
				string tekstStatusuOtworzenia = Program.interfaceLang.ReadString(Program.mainForm.Name, "OpenDocumentStatus", "OpenDocumentStatus").Replace("%1%", System.IO.Path.GetFileName(owner.FileName));

				int updateInterfaceAfter = 0;
				for (int i = 0; i < tabelka.Rows.Count; i++)
				{
				    // When the report lacks a key, the program default is added. Keys ending in
				    // "lock" always take the default, and so does a key whose stored value is a
				    // whole part between dots in its name (a text still holding the column name,
				    // e.g. "TAB_Em" under "TableR01.TAB_Em.text"). All other stored values are kept.
				    var protSetting = GetValue(tabelka.Rows[i]["SET_Key"].ToString(), string.Empty);
				    // GetValue returns string.Empty for an absent key, so a key stored with an
				    // empty value is treated as missing and is overwritten with the default too.
				    if (protSetting == string.Empty)
				    {
                        string key = tabelka.Rows[i]["SET_Key"].ToString();
                        string value = tabelka.Rows[i]["SET_Value"].ToString();
                        SetValue(key, value);
                        
                    }
                    else if (tabelka.Rows[i]["SET_Key"].ToString().Contains("." + protSetting + "."))
				    {
                        string key = tabelka.Rows[i]["SET_Key"].ToString();
                        string value = tabelka.Rows[i]["SET_Value"].ToString();
                        SetValue(key, value);
                        
				    }
				    else
				    {
                        string key = tabelka.Rows[i]["SET_Key"].ToString();
                        if (key.EndsWith("lock"))
                        {
                            string value = tabelka.Rows[i]["SET_Value"].ToString();
                            SetValue(key, value);
                        }
                    }

                    // The counter resets only after exceeding 100, so progress shows once every
                    // 101 rows. The fraction i/Count is formatted with P0; for example, row 250 of
                    // 1000 shows about 25 percent.
                    updateInterfaceAfter++;
					if (updateInterfaceAfter > 100)
					{
						Program.mainForm.ShowStatusBarText(tekstStatusuOtworzenia + " - " + ((double)i / (double)tabelka.Rows.Count).ToString("P0"));
						updateInterfaceAfter = 0;
					}
				}

				using (SQLiteCommand cmd1 = owner.Conneciton.CreateCommand())
				{
					cmd1.CommandText = "END TRANSACTION;";
					owner.ExecuteNonQuery(cmd1);
				}



				// usunąć tabele 1 - teraz robimy z niej 3 tabele. wcześniej ją przepisać!


				SQLiteCommand command = owner.Conneciton.CreateCommand();
				// The split runs only if a table named TableR03 exists in this database. The count
				// is parsed from its string form, so the numeric type ExecuteScalar returns does
				// not matter.
				command.CommandText = "SELECT Count(*) FROM main.sqlite_master where type ='table' and name='TableR03';";
				object ret = command.ExecuteScalar();
				if (ret != null && int.TryParse(ret.ToString(), out int count) && count > 0)
				{
				    // Only reports stored below version 11 are migrated; at 11 or later TableR03
				    // is left as it is. The migration runs in its own transaction, after the merge
				    // transaction has ended.
				    if (version < 11)
				    {
                        command.CommandText = "BEGIN TRANSACTION";
                        command.ExecuteNonQuery();

                        // The three new tables share one column layout. IF NOT EXISTS lets these
                        // statements succeed when the tables are already present.
                        command.CommandText = @"CREATE TABLE IF NOT EXISTS `TableR03a`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                        command.ExecuteNonQuery();
                        command.CommandText = @"CREATE TABLE IF NOT EXISTS `TableR03b`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                        command.ExecuteNonQuery();
                        command.CommandText = @"CREATE TABLE IF NOT EXISTS `TableR03c`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,TAB_Symbol TEXT,TAB_Name TEXT,TAB_Em TEXT,TAB_Evaluate TEXT,TAB_Warnings TEXT);";
                        command.ExecuteNonQuery();


                        // Each distinct TAB_TreID is migrated on its own. Its rows are read in
                        // TAB_Index order, so the position counter below follows that order.
                        DataTable r3idy = new DataTable();
                        command.CommandText = "Select DISTINCT `TAB_TreID` from `TableR03`;";
                        {
                            SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                            adapter.Fill(r3idy);
                        }

                        foreach (DataRow r3id in r3idy.Rows)
                        {
                            DataTable el1 = new DataTable();
                            command.CommandText = "Select * from `TableR03` where `TAB_TreID` = " + r3id["TAB_TreID"].ToString() + " order by `TAB_Index`";
                            {
                                SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                                adapter.Fill(el1);
                            }

                            int index_1, index_2, index_3;
                            // The rows carrying these three TAB_Name labels mark where the
                            // sections start. Select(...)[0] needs every label in each group and
                            // throws when one is missing.
                            index_1 = int.Parse(el1.Select("TAB_Name = 'Obszar zadania'")[0]["TAB_Index"].ToString());
                            index_2 = int.Parse(el1.Select("TAB_Name ='Obszar bezp. otoczenia'")[0]["TAB_Index"].ToString());
                            index_3 = int.Parse(el1.Select("TAB_Name ='Obszar tła'")[0]["TAB_Index"].ToString());

                            // index_w is the new position, written to both TAB_Index and TAB_1. It
                            // grows by one for every row of the group, marker and uncopied rows
                            // included, and index_w_is2 records that it was already reset for the
                            // second section.
                            int index_w = 0;
                            bool index_w_is2 = false;

                            // The three BasicSetting keys of the old table are copied unchanged to
                            // each new table. ExecuteScalar returns null when a key is absent, and
                            // such a key is not copied.
                            command.CommandText = "Select `SET_Value` from `Settings` where `SET_Key` = 'TableR03." + r3id["TAB_TreID"].ToString() + ".BasicSettingNormId'";
                            ret = command.ExecuteScalar();
                            if (ret != null)
                            {
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".BasicSettingNormId", ret.ToString());
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".BasicSettingNormId", ret.ToString());
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".BasicSettingNormId", ret.ToString());
                            }

                            command.CommandText = "Select `SET_Value` from `Settings` where `SET_Key` = 'TableR03." + r3id["TAB_TreID"].ToString() + ".BasicSettingTypeId'";
                            ret = command.ExecuteScalar();
                            if (ret != null)
                            {
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".BasicSettingTypeId", ret.ToString());
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".BasicSettingTypeId", ret.ToString());
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".BasicSettingTypeId", ret.ToString());
                            }


                            command.CommandText = "Select `SET_Value` from `Settings` where `SET_Key` = 'TableR03." + r3id["TAB_TreID"].ToString() + ".BasicSettingSubtypeId'";
                            ret = command.ExecuteScalar();
                            if (ret != null)
                            {
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".BasicSettingSubtypeId", ret.ToString());
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".BasicSettingSubtypeId", ret.ToString());
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".BasicSettingSubtypeId", ret.ToString());
                            }

                            // Rows between the first and second markers go to TableR03a, rows
                            // between the second and third to TableR03b, and rows after the third
                            // to TableR03c; the markers and anything up to the first one are not
                            // copied. Trace with index 0 as marker, then 1 and 2, marker 3, then 4
                            // and 5, marker 6, then 7: TableR03a gets positions 1 and 2, TableR03b
                            // restarts with 0 and 1, and TableR03c restarts at 0.
                            foreach (System.Data.DataRow rowA in el1.Rows)
                            {
                                // Parameters are cleared per row because each branch adds its own
                                // set. TAB_RowTyp is fixed at 1, TAB_ImportFrom and TAB_Symbol are
                                // not copied, and TABk_1_ID is left for SQLite to assign.
                                command.Parameters.Clear();
                                Int64 tIdxl = (Int64)rowA["TAB_Index"];

                                if (tIdxl > index_1 && tIdxl < index_2)
                                {
                                    command.CommandText = "Insert into `TableR03a` (`TAB_TreID`,`TAB_RowTyp`,`TAB_Index`,`TAB_1` ,`TAB_Name`,`TAB_Em`,`TAB_Evaluate`,`TAB_Warnings`) values(@id,1," + index_w + ",@tab,@name,@em,@eval,@warnings);";
                                    command.Parameters.Add("@tab", DbType.Int64).Value = index_w;
                                    command.Parameters.Add("@id", DbType.Int64).Value = rowA["TAB_TreID"];
                                    command.Parameters.Add("@name", DbType.String).Value = rowA["TAB_Name"].ToString();
                                    command.Parameters.Add("@em", DbType.String).Value = rowA["TAB_Em"].ToString();
                                    command.Parameters.Add("@eval", DbType.String).Value = rowA["TAB_Evaluate"].ToString();
                                    command.Parameters.Add("@warnings", DbType.String).Value = rowA["TAB_Warnings"].ToString();
                                    command.ExecuteNonQuery();
                                }
                                else if (tIdxl > index_2 && tIdxl < index_3)
                                {
                                    // The counter resets on the first TableR03b row, so that
                                    // section numbers from 0.
                                    if (index_w > 0 && index_w_is2 == false)
                                    {
                                        index_w = 0;
                                        index_w_is2 = true;
                                    }
                                    command.CommandText = "Insert into `TableR03b` (`TAB_TreID`,`TAB_RowTyp`,`TAB_Index`,`TAB_1` ,`TAB_Name`,`TAB_Em`,`TAB_Evaluate`,`TAB_Warnings`) values(@id,1," + index_w + ",@tab,@name,@em,@eval,@warnings);";
                                    command.Parameters.Add("@id", DbType.Int64).Value = rowA["TAB_TreID"];
                                    command.Parameters.Add("@tab", DbType.Int64).Value = index_w;
                                    command.Parameters.Add("@name", DbType.String).Value = rowA["TAB_Name"].ToString();
                                    command.Parameters.Add("@em", DbType.String).Value = rowA["TAB_Em"].ToString();
                                    command.Parameters.Add("@eval", DbType.String).Value = rowA["TAB_Evaluate"].ToString();
                                    command.Parameters.Add("@warnings", DbType.String).Value = rowA["TAB_Warnings"].ToString();
                                    command.ExecuteNonQuery();
                                }
                                else if (tIdxl > index_3)
                                {
                                    // The reset for TableR03c happens only once a TableR03b row
                                    // has set index_w_is2. With no second-section rows, TableR03c
                                    // positions continue the group's running count.
                                    if (index_w > 0 & index_w_is2 == true)
                                    {
                                        index_w = 0;
                                        index_w_is2 = false;
                                    }

                                    command.CommandText = "Insert into `TableR03c` (`TAB_TreID`,`TAB_RowTyp`,`TAB_Index`,`TAB_1` ,`TAB_Name`,`TAB_Em`,`TAB_Evaluate`,`TAB_Warnings`) values(@id,1," + index_w + ",@tab,@name,@em,@eval,@warnings);";
                                    command.Parameters.Add("@id", DbType.Int64).Value = rowA["TAB_TreID"];
                                    command.Parameters.Add("@tab", DbType.Int64).Value = index_w;
                                    command.Parameters.Add("@name", DbType.String).Value = rowA["TAB_Name"].ToString();
                                    command.Parameters.Add("@em", DbType.String).Value = rowA["TAB_Em"].ToString();
                                    command.Parameters.Add("@eval", DbType.String).Value = rowA["TAB_Evaluate"].ToString();
                                    command.Parameters.Add("@warnings", DbType.String).Value = rowA["TAB_Warnings"].ToString();
                                    command.ExecuteNonQuery();
                                }
                                index_w += 1;
                            }
                            // Each per-area key of TableR03 becomes one key per new table: areaN
                            // maps to the Nth table, and the "areaNROW_X;" prefix is stripped from
                            // the value. For example, "area2ROW_Uy;abc" under
                            // TableR03.<id>.area2ROW_Uy becomes "abc" under TableR03b.<id>.ROW_Uy.
                            // The single-argument GetValue returns null for an absent key, so all
                            // eighteen keys are expected to be present.
                            string BasicSettingValue;
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area1ROW_AverageE");
                            BasicSettingValue = BasicSettingValue.Replace("area1ROW_AverageE;", "");
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".ROW_AverageE", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area2ROW_AverageE");
                            BasicSettingValue = BasicSettingValue.Replace("area2ROW_AverageE;", "");
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".ROW_AverageE", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area3ROW_AverageE");
                            BasicSettingValue = BasicSettingValue.Replace("area3ROW_AverageE;", "");
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".ROW_AverageE", BasicSettingValue);

                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area1ROW_Uy");
                            BasicSettingValue = BasicSettingValue.Replace("area1ROW_Uy;", "");
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".ROW_Uy", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area2ROW_Uy");
                            BasicSettingValue = BasicSettingValue.Replace("area2ROW_Uy;", "");
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".ROW_Uy", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area3ROW_Uy");
                            BasicSettingValue = BasicSettingValue.Replace("area3ROW_Uy;", "");
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".ROW_Uy", BasicSettingValue);

                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area1ROW_UGR");
                            BasicSettingValue = BasicSettingValue.Replace("area1ROW_UGR;", "");
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".ROW_UGR", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area2ROW_UGR");
                            BasicSettingValue = BasicSettingValue.Replace("area2ROW_UGR;", "");
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".ROW_UGR", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area3ROW_UGR");
                            BasicSettingValue = BasicSettingValue.Replace("area3ROW_UGR;", "");
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".ROW_UGR", BasicSettingValue);

                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area1ROW_Ra");
                            BasicSettingValue = BasicSettingValue.Replace("area1ROW_Ra;", "");
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".ROW_Ra", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area2ROW_Ra");
                            BasicSettingValue = BasicSettingValue.Replace("area2ROW_Ra;", "");
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".ROW_Ra", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area3ROW_Ra");
                            BasicSettingValue = BasicSettingValue.Replace("area3ROW_Ra;", "");
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".ROW_Ra", BasicSettingValue);

                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area1ROW_LumOpr");
                            BasicSettingValue = BasicSettingValue.Replace("area1ROW_LumOpr;", "");
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".ROW_LumOpr", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area2ROW_LumOpr");
                            BasicSettingValue = BasicSettingValue.Replace("area2ROW_LumOpr;", "");
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".ROW_LumOpr", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area3ROW_LumOpr");
                            BasicSettingValue = BasicSettingValue.Replace("area3ROW_LumOpr;", "");
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".ROW_LumOpr", BasicSettingValue);

                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area1ROW_Evaluate");
                            BasicSettingValue = BasicSettingValue.Replace("area1ROW_Evaluate;", "");
                            SetValue("TableR03a." + r3id["TAB_TreID"].ToString() + ".ROW_Evaluate", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area2ROW_Evaluate");
                            BasicSettingValue = BasicSettingValue.Replace("area2ROW_Evaluate;", "");
                            SetValue("TableR03b." + r3id["TAB_TreID"].ToString() + ".ROW_Evaluate", BasicSettingValue);
                            BasicSettingValue = GetValue("TableR03." + r3id["TAB_TreID"].ToString() + ".area3ROW_Evaluate");
                            BasicSettingValue = BasicSettingValue.Replace("area3ROW_Evaluate;", "");
                            SetValue("TableR03c." + r3id["TAB_TreID"].ToString() + ".ROW_Evaluate", BasicSettingValue);
                        }



                        // With every group copied, the old rows and table are removed and all
                        // TableR03.* settings are deleted. The pattern needs a dot right after
                        // TableR03, so the new TableR03a, b and c keys remain.
                        command.CommandText = "Delete From `TableR03`";
                        command.ExecuteNonQuery();

                        command.CommandText = "DROP TABLE `TableR03`";
                        command.ExecuteNonQuery();

                        command.CommandText = "Delete From `Settings` where `SET_Key` like 'TableR03.%'";
                        command.ExecuteNonQuery();

                        command.CommandText = "END TRANSACTION;";
                        command.ExecuteNonQuery();
                    }
				}


                // Written after the merge and any migration, so the next open with the same
                // program version compares equal and skips this branch.
                SetValue("VersionSettin", Program.bazaDanych.defaultProtocolSetting.VersionSettin.ToString());
				owner.isModified = true;
			}
            else if(version > Program.bazaDanych.defaultProtocolSetting.VersionSettin)
            {
                // For a report newer than the program, Yes opens the update window and No closes
                // the report through owner.Close(false). The settings are not changed in either
                // case.
                if (KryptonMessageBox.Show(Program.Lang.ReadString("Other", "neuerRaportenDetection", "Update required"), "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    About.About.RunFrmUpdate(Program.Lang.WczytajJezyk(), About.About.Programs.Fennevia, Application.ProductVersion);
                }
                else
                {
                    owner.Close(false);
                }
            }
		}


        /// <summary>
        /// Reads as -1 when the key is absent or not an integer; the setter stores the number as
        /// text.
        /// </summary>
        public int ProtocolVersionStructure
        {
            get
            {
                return GetValue("ProtocolVersionStructure", -1);
            }
            set
            {
                SetValue("ProtocolVersionStructure", value.ToString());
            }
        }

		/// <summary>
		/// This is the base lookup behind every typed overload. It returns the stored text, or null
		/// when owner.ExecuteScalar yields null or the query throws. The exception is only logged,
		/// so callers cannot tell a failure from an absent key.
		/// </summary>
		public string GetValue(string key)
		{
			SQLiteCommand cmd = null;
			try
			{
				cmd = new SQLiteCommand();
				cmd.CommandText = "SELECT `SET_Value` FROM `Settings` WHERE (`SET_Key`=@SET_Key)";
				cmd.Parameters.Add("@SET_Key", DbType.String);
				cmd.Parameters["@SET_Key"].Value = key;

				var odp = owner.ExecuteScalar(cmd);

				cmd.Dispose();
				cmd = null;
				if (odp != null) { return odp.ToString(); }
			}
			catch (Exception ex)
			{
				// The key is replaced only for the log text.
				if (key == null) key = "[null]";
				Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message);
			}
			return null;
		}

        /// <summary>
        /// Wyszukuje wszytkich użytkownika
        /// </summary>
	    public DataTable getAllCustomValues(string tabela,string id)
	    {
	        // Returns every column of each row whose key starts with "<tabela>.<id>."; for
	        // example, tabela TableR03a and id 5 give the pattern TableR03a.5.%. On any exception
	        // it logs and returns null rather than an empty table.
	        try
	        { 
                DataTable result = new DataTable();
                
                string s = tabela + "." + id + ".%";

                SQLiteCommand cmd = owner.Conneciton.CreateCommand();
	            cmd.CommandText = "Select * FROM `Settings` where `SET_KEY` LIKE @SET_Key;";
	            cmd.Parameters.Add("@SET_Key", DbType.String).Value = s;
	            
	            SQLiteDataAdapter odp = new SQLiteDataAdapter(cmd);
	            
	            odp.Fill(result);

                return result;

            }
            catch (Exception e)
	        {
	            Logger.WriteError("protocolOptions getAllCustomValues Fail :(" + e.Message);
	            return null;
	        }
	    }

		/// <summary>
		/// A null from the base lookup, whether the key is absent or the query failed, becomes
		/// defaultValue. A stored empty string is returned unchanged.
		/// </summary>
		public string GetValue(string key, string defaultValue)
		{
			string value = GetValue(key);

			if (value == null)
			{
				value = defaultValue;
			}

			return value;
		}

		/// <summary>
		/// Both an absent key and text that int.TryParse rejects, such as "12.5" or "abc", give
		/// defaultValue.
		/// </summary>
		public int GetValue(string key, int defaultValue)
		{
			string strValue = GetValue(key);

			if (strValue == null) return defaultValue;

			int value;
			if (int.TryParse(strValue, out value) == false) { return defaultValue; }

			return value;
		}

		/// <summary>
		/// bool.TryParse accepts "True" or "False" in any letter case, as the setters here write
		/// them; anything else gives defaultValue.
		/// </summary>
		public bool GetValue(string key, bool defaultValue)
		{
			string strValue = GetValue(key);

			if (strValue == null) { return defaultValue; }

			bool value;
			if (bool.TryParse(strValue, out value) == false) { return defaultValue; }

			return value;
		}

		/// <summary>
		/// INSERT OR REPLACE makes this an upsert, given that SET_Key is unique in the table
		/// schema. Errors are logged and swallowed, and owner.isModified is not touched; the
		/// higher-level setters set it themselves.
		/// </summary>
		public void SetValue(string key, string value)
		{
			SQLiteCommand cmd = null;
			try
			{
				cmd = new SQLiteCommand();

				cmd.CommandText = "INSERT OR REPLACE INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
				cmd.Parameters.Add("@SET_Key", DbType.String);
				cmd.Parameters["@SET_Key"].Value = key;
				cmd.Parameters.Add("@SET_Value", DbType.String);
				cmd.Parameters["@SET_Value"].Value = value;

				owner.Execute(cmd);
			}
			catch (Exception ex)
			{
				if (key == null) key = "[null]";
				Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message);
			}

			if (cmd != null) { cmd.Dispose(); cmd = null; }
		}

		/// <summary>
		/// Deleting an absent key changes nothing, and errors are logged, not thrown. After a
		/// delete, the getters fall back to their defaults for that key.
		/// </summary>
		public void DeleteValue(string key)
		{
			SQLiteCommand cmd = null;
			try
			{
				cmd = new SQLiteCommand();

				cmd.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` = @SET_Key";
				cmd.Parameters.Add("@SET_Key", DbType.String);
				cmd.Parameters["@SET_Key"].Value = key;

				owner.Execute(cmd);
			}
			catch (Exception ex)
			{
				if (key == null) key = "[null]";
				Logger.WriteError("defaultSettingSQLite.DeleteValue(" + key + "):" + ex.Message);
			}

			if (cmd != null) { cmd.Dispose(); cmd = null; }
		}

		/// <summary>
		/// Every property falls back when its key is missing. The defaults are type NaN, index
		/// defIndex, editable, not visible or printed, no legend, lock 0, no unit, prefix or round,
		/// and width converted from 0.
		/// </summary>
		public ColumnSetup GetColumnSetup(string tableName, string kolumnName, int defIndex)
		{
			ColumnSetup odp = new ColumnSetup();
			odp.columnName = kolumnName;

			string typ = GetValue(tableName + "." + kolumnName + ".typ", "");
			switch (typ)
			{
				// The case labels need the exact member name. A differently cased name such as
				// "combobox" reaches the default branch instead, which parses it ignoring case
				// without reading .source. The text "PunktyPomiarowe" maps to PunktPomirowy.
				case nameof(ColumnSetup.EnumTypKolumny.ComboBox):
					string dataSource = GetValue(tableName + "." + kolumnName + ".source", "");
					odp.typ = ColumnSetup.EnumTypKolumny.ComboBox;
					odp.dataSource = dataSource;
					break;
				case "PunktyPomiarowe":
					odp.typ = ColumnSetup.EnumTypKolumny.PunktPomirowy;
					break;
                case nameof(ColumnSetup.EnumTypKolumny.Fuses):
					odp.typ = ColumnSetup.EnumTypKolumny.Fuses;
					// Each FuseType whose integer appears as a substring of the stored text is
					// added, so the default "1;2;" selects the members numbered 1 and 2.
					string fuseValue = GetValue(tableName + "." + kolumnName + ".fusesTyp", "1;2;");
					foreach (FuseType item in Enum.GetValues(typeof(FuseType)))
					{
						if (fuseValue.Contains(((int)item).ToString()))
						{
							odp.fuseTyp.Add(item);
						}
					}
					break;
				case nameof(ColumnSetup.EnumTypKolumny.CheckBox):
					odp.typ = ColumnSetup.EnumTypKolumny.CheckBox;
					break;
				default:
					// An empty type becomes NaN. Any other name is parsed ignoring case, and
					// Enum.Parse throws for a name that is not an EnumTypKolumny member.
					if (string.IsNullOrEmpty(typ) == true)
					{
						typ = nameof(ColumnSetup.EnumTypKolumny.NaN);
					}
					odp.typ = (ColumnSetup.EnumTypKolumny) Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), typ, true);
					break;
			}

			// TryParse leaves index at 0 when the stored text is not an integer, so defIndex
			// applies only when the key is absent.
			int.TryParse(GetValue(tableName + "." + kolumnName + ".index", defIndex.ToString()), out int index);
			odp.index = index;
			typ = GetValue(tableName + "." + kolumnName + ".readOnly", bool.FalseString);
			// canEdit is false only for the exact text "True". SetColumnSetup stores the negation
			// of canEdit, so the two round-trip, and the next three flags likewise need exactly
			// "True".
			odp.canEdit = typ != "True";
			typ = GetValue(tableName + "." + kolumnName + ".visible", bool.FalseString);
			odp.visible = typ == "True";
			typ = GetValue(tableName + "." + kolumnName + ".print", bool.FalseString);
			odp.print = typ == "True";
			typ = GetValue(tableName + "." + kolumnName + ".print_legend", bool.FalseString);
			odp.printLegend = typ == "True";

			// Lock is an integer status, 0 when absent or unparsable. index is reused here and
			// again for width.
			int.TryParse(GetValue(tableName + "." + kolumnName + ".lock", "0"), out index);
			odp.lockStatus = index;

			odp.unit = LocalBraroraUnit.ParseUnit(GetValue(tableName + "." + kolumnName + ".unit", null));
			odp.prefix = LocalBraroraUnit.ParsePrefix(GetValue(tableName + "." + kolumnName + ".prefix", null));

			// Round stays null when absent. SetColumnSetup deletes the key for a null round, so
			// absence and null map onto each other.
			odp.round = GetValue(tableName + "." + kolumnName + ".round", null);

			string unit = "";
			// A text equal to the column name, including the default used when .text is absent,
			// means no custom text. The label and hint then come from the interface language;
			// otherwise the hint is read from settings, again defaulting to the column name.
			odp.text = GetValue(tableName + "." + kolumnName + ".text", odp.columnName);
			if (odp.text == odp.columnName)
			{
				odp.text = Program.interfaceLang.ReadString(tableName, kolumnName, odp.columnName);
				odp.hint = Program.interfaceLang.ReadStringFromValue(tableName, kolumnName, "hint", odp.columnName);
			}
			else
			{
				odp.hint = GetValue(tableName + "." + kolumnName + ".hint", odp.columnName);
			}
			// A unit suffix is appended: CandelaPerSquareMetre shows as "cd/m²" and any other unit
			// as its enum name, preceded by the prefix name unless that is NaN. For example, text
			// "L" with that unit and no prefix gives "L [cd/m²]".
			odp.headerText = odp.text;
			if (odp.unit == SharedTools.EnumUnit.CandelaPerSquareMetre)
			{
				unit += " [";
				if (odp.prefix != SharedTools.EnumPrefix.NaN) { unit += odp.prefix.ToString(); }
				unit += "cd/m²]";
				odp.headerText += unit;
			}
			else if (odp.unit != SharedTools.EnumUnit.NaN)
			{
				unit += " [";
				if (odp.prefix != SharedTools.EnumPrefix.NaN) { unit += odp.prefix.ToString(); }
				unit += odp.unit.ToString() + "]";
				odp.headerText += unit;
			}

			// Width is stored in the unit ConvertPixelXToMM produces and turned back into pixels
			// with ConvertToPixelX. A missing or non-integer value gives ConvertToPixelX(0).
			int.TryParse(GetValue(tableName + "." + kolumnName + ".width", "0"), out index);
			odp.width = LocalBraroRaTools.ConvertToPixelX(index);

			return odp;

		}

		/// <summary>
		/// Writes every property under "&lt;tableName&gt;.&lt;columnName&gt;.". Keys are deleted
		/// for a null dataSource, empty fuseTyp, NaN unit or prefix and null round, so
		/// GetColumnSetup falls back to its defaults. Exceptions are shown in a message box rather
		/// than rethrown.
		/// </summary>
		public void SetColumnSetup(TableAndElements tableName, ColumnSetup opcje)
		{
			try
			{
				// Set before any write, so the report counts as modified even if a later step
				// fails.
				owner.isModified = true;

				string keySetting = tableName.ToString() + "." + opcje.columnName + ".";

				SetValue(keySetting + "typ", opcje.typ.ToString());
				if (opcje.dataSource == null)
				{
					DeleteValue(keySetting + "source");
				}
				else
				{
					SetValue(keySetting + "source", opcje.dataSource.ToString());
				}

				if((opcje.fuseTyp != null) && (opcje.fuseTyp.Count > 0))
				{
					string value = "";
					for (int i = 0; i < opcje.fuseTyp.Count; i++)
					{
						// Each member is written as an integer followed by ";"; for example,
						// members 1 and 3 give "1;3;", the form GetColumnSetup's substring test
						// reads.
						value += ((int)opcje.fuseTyp[i]) + ";";
					}
					SetValue(keySetting + "fusesTyp", value);
				}
				else
				{
					DeleteValue(keySetting + "fusesTyp");
				}

				SetValue(keySetting + "index", opcje.index.ToString());

				SetValue(keySetting + "readOnly", (!opcje.canEdit).ToString());

				SetValue(keySetting + "visible", opcje.visible.ToString());

				SetValue(keySetting + "print", opcje.print.ToString());
				SetValue(keySetting + "print_legend", opcje.printLegend.ToString());

				SetValue(keySetting + "lock", opcje.lockStatus.ToString());

				if (opcje.unit == SharedTools.EnumUnit.NaN)
				{
					DeleteValue(keySetting + "unit");
				}
				else
				{
					SetValue(keySetting + "unit", opcje.unit.ToString());
				}
				if (opcje.prefix == SharedTools.EnumPrefix.NaN)
				{
					DeleteValue(keySetting + "prefix");
				}
				else
				{
					SetValue(keySetting + "prefix", opcje.prefix.ToString());
				}

				if(opcje.round == null)
				{
					DeleteValue(keySetting + "round");
				}
				else
				{
					SetValue(keySetting + "round", opcje.round.ToString());
				}

				// text and hint are always written. Storing the column name itself as text makes
				// GetColumnSetup use the localized label again.
				SetValue(keySetting + "text", opcje.text);
				SetValue(keySetting + "hint", opcje.hint);

				SetValue(keySetting + "width", LocalBraroRaTools.ConvertPixelXToMM(opcje.width).ToString());

			}
			catch (Exception ex)
			{
				KryptonMessageBox.Show("protocolOptions.SetColumnSetup: " + ex.Message);
			}
		}

		/// <summary>
		/// Only the width key changes, with the same pixel conversion that SetColumnSetup uses.
		/// </summary>
		public void SetColumnWidth(TableAndElements tableName, ColumnSetup opcje)
		{
			try
			{
				owner.isModified = true;

				string keySetting = tableName.ToString() + "." + opcje.columnName + ".";

				SetValue(keySetting + "width", LocalBraroRaTools.ConvertPixelXToMM(opcje.width).ToString());
			}
			catch (Exception ex)
			{
				KryptonMessageBox.Show("protocolOptions.SetColumnWidth: " + ex.Message);
			}
		}

		/// <summary>
		/// Resets one table to the program defaults. The DELETE removes every key starting with
		/// "&lt;tableName&gt;.", which includes per-element values that SetCustomControlValue
		/// stores under "&lt;tableName&gt;.&lt;treeID&gt;.". The table's defaults are then inserted
		/// and its title key is synced.
		/// </summary>
		public void ImportFromProgramSettingForTable(TableAndElements tableName)
		{
			DataTable tabelka = Program.bazaDanych.defaultProtocolSetting.GetDefaultSettingForTable(tableName);
			// This check runs outside the try, before isModified is set and before anything is
			// deleted.
			if (tabelka == null) { throw new Exception("Can't load default setting to protocol from program!"); }
			owner.isModified = true;
			SQLiteCommand cmd = new SQLiteCommand();
			try
			{
				cmd.CommandText = "DELETE FROM `Settings` WHERE `SET_Key` LIKE @SET_Key";
				cmd.Parameters.Add("@SET_Key", DbType.String);
				cmd.Parameters["@SET_Key"].Value = tableName.ToString() + ".%";
				// A false result is turned into an exception, so the catch below rewraps it and
				// the inserts never run.
				if (owner.ExecuteNonQuery(cmd) == false) { throw new Exception(); }

				// Clearing is needed because the insert declares @SET_Key again under the same
				// name.
				cmd.Parameters.Clear();

				cmd.CommandText = "INSERT INTO `Settings` (`SET_Key`,`SET_Value`) VALUES (@SET_Key,@SET_Value)";
				cmd.Parameters.Add("@SET_Key", DbType.String);
				cmd.Parameters.Add("@SET_Value", DbType.String);
				for (int i = 0; i < tabelka.Rows.Count; i++)
				{
					cmd.Parameters["@SET_Key"].Value = tabelka.Rows[i]["SET_Key"].ToString();
					cmd.Parameters["@SET_Value"].Value = tabelka.Rows[i]["SET_Value"].ToString();
					owner.ExecuteNonQuery(cmd);
				}

				// The title key starts with "TableAndElements." rather than the table name, so the
				// DELETE above misses it. It is copied when the program holds a non-empty value
				// and deleted otherwise.
				string controlName = "TableAndElements." + Enum.GetName(typeof(TableAndElements), tableName) + ".Title";
				string fromPS = Program.bazaDanych.defaultProtocolSetting.GetValue(controlName, null);
				if (string.IsNullOrEmpty(fromPS)) { this.DeleteValue(controlName); }
				else { this.SetValue(controlName, fromPS); }
			}
			catch (Exception ex)
			{
				// Any failure inside is rethrown as a new Exception carrying only the original
				// message text.
				throw new Exception("Error in ImportFromProgramSettingForTable: " + ex.Message);
			}
		}

		/// <summary>
		/// The key is "TableNextTestDate.&lt;treeID&gt;.&lt;tableName&gt;". The result is null when
		/// no date is stored, since empty dates are deleted rather than saved.
		/// </summary>
		public string GetNextDataTestForTable(long treeID, TableAndElements tableName)
		{
			string controlName = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();


			return this.GetValue(controlName, null);
		}
		/// <summary>
		/// An empty or null date deletes the key, so GetNextDataTestForTable then returns null. The
		/// report is marked modified either way.
		/// </summary>
		public void SetNextDataTestForTable(long treeID, TableAndElements tableName, string nextDate)
		{
			string controlName = "TableNextTestDate." + treeID.ToString() + "." + tableName.ToString();
			owner.isModified = true;
			if (string.IsNullOrEmpty(nextDate))
			{
				this.DeleteValue(controlName);
			}
			else
			{
				this.SetValue(controlName, nextDate);
			}

		}

		/// <summary>
		/// Follows the same delete-on-empty rule as the date setter, under
		/// "&lt;tableName&gt;.&lt;treeID&gt;.&lt;controlName&gt;"; for example, table TableR03a,
		/// tree 7 and control Note give TableR03a.7.Note.
		/// </summary>
		public void SetCustomControlValue(long treeID, TableAndElements tableName, string controlName, string value)
		{
			string key = tableName.ToString() + "." + treeID.ToString() + "." + controlName;
			owner.isModified = true;
			if (string.IsNullOrEmpty(value))
			{
				this.DeleteValue(key);
			}
			else
			{
				this.SetValue(key, value);
			}
		}

		/// <summary>
		/// Returns null when the control has no stored value.
		/// </summary>
		public string GetCustomControlValue(long treeID, TableAndElements tableName, string controlName)
		{
			string key = tableName.ToString() + "." + treeID.ToString() + "." + controlName;
			return this.GetValue(key, null);
		}

		/// <summary>
		/// Returns only the SET_Value column for every key under
		/// "&lt;tableName&gt;.&lt;treeID&gt;.", so callers get values without their keys and in no
		/// set order. On failure it logs and returns null.
		/// </summary>
		public DataTable GetAllCustomControlValue(long treeID, TableAndElements tableName)
		{
			string key = tableName.ToString() + "." + treeID.ToString() + ".%";
			try
			{
				var cmd = new SQLiteCommand()
				{
					CommandText = "SELECT `SET_Value` FROM `Settings` WHERE (`SET_Key` Like @SET_Key)",
					Parameters = { { "@SET_Key", DbType.String } }
				};
				cmd.Parameters["@SET_Key"].Value = key;
				cmd.Connection = owner.Conneciton;
				var da = new SQLiteDataAdapter(cmd);
				DataTable odp = new DataTable();
				da.Fill(odp);

				da.Dispose();
				cmd.Dispose();
				return odp;
			}
			catch (Exception ex)
			{
				if (key == null) key = "[null]";
				Logger.WriteError("defaultSettingSQLite.GetValue(" + key + "):" + ex.Message);
			}
			return null;
		}

		/// <summary>
		/// Returns true as soon as one listed table has a date stored for any tree ID, because % in
		/// the pattern matches every ID. An empty list, or a failing query for every table, gives
		/// false, because exceptions are swallowed and the loop moves on.
		/// </summary>
		public bool ExistsNextDataTestForAnyTableInTreeElement(List<TableAndElements> listaTabel)
		{
			SQLiteCommand cmd = null;

			for (int i = 0; i < listaTabel.Count; i++)
			{

				string NextTestParameter = "TableNextTestDate.%." + listaTabel[i].ToString();

				try
				{
					cmd = new SQLiteCommand();
					cmd.CommandText = "SELECT COUNT(*) FROM `Settings` WHERE (`SET_Key` LIKE @SET_Key)";
					cmd.Parameters.Add("@SET_Key", DbType.String);
					cmd.Parameters["@SET_Key"].Value = NextTestParameter;

					var odp = owner.ExecuteScalar(cmd);

					cmd.Dispose();
					cmd = null;
					// Only a long count above zero counts as a match; a result of any other type
					// is treated as none.
					if (odp is long && ((long)odp) > 0)
					{
						return true;
					}
				}
				catch (Exception)
				{

				}
			}
			return false;
		}
	}
}
