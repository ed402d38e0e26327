/*
 * Stores meter measurement results in an Access database file through the Jet OLE DB provider, and
 * reads them back. Open either copies an embedded template database to the target path or opens an
 * existing file, and it keeps one connection open until Close. StartAddMeterTest stores the meter
 * description, and each AddRow then turns a row's values into one parameterized INSERT into the
 * Wyniki table, using a static table that maps numeric value IDs to column names. GetData reads
 * the whole table and drops columns that hold no data; copyDataToFile writes those rows into
 * another database file. The expected call order is Open, StartAddMeterTest, AddRow for each row,
 * then Close; the transaction members do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Data.OleDb;
using Reader4.OdczytZMiernika;
using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace Reader4.DostawcaDanych
{
    /// <summary>
    /// Obsługa bazy typu dpe
    /// Obsługa bazy z wynikami pomiarów z PAT80
    /// </summary>
    class DataMeterDPEClass : DataMeterVAL5Class
    {

        /// <summary>
        /// Path of the database file, set only by the two-argument constructor and used by Open to
        /// create or open the file.
        /// </summary>
        string _dpeFilePath;
        /// <summary>
        /// Returns the database path, so callers of the base type get this file's path.
        /// </summary>
        internal override string filePath { get{ return _dpeFilePath; } }
        /// <summary>
        /// Shared connection created and opened in Open, used by addDataRow and GetData, and closed
        /// and released in Close; it is null before Open and after Close.
        /// </summary>
        OleDbConnection _Connection = null;
        internal DataMeterDPEClass()
        {
        }
        /// <summary>
        /// Only stores the path and language; nothing is opened or created until Open is called.
        /// </summary>
        internal DataMeterDPEClass(string _plik, Lang lang)
        {
            _dpeFilePath = _plik;
            _lang = lang;
        }
        /// <summary>
        /// kolejność wpisywania i przekierowanie wartości pomiarów
        /// </summary>
        static Dictionary<int, string> przekierowanie = new Dictionary<int, string>();

        /// <summary>
        /// Columns whose text values pass, yes, fail and no are rewritten to the Boolean strings
        /// True and False before insertion; filled once by the static constructor.
        /// </summary>
        static List<string> polaPASS = new List<string>();
        /// <summary>
        /// inicjacja słownika przekierowań pomiarów
        /// </summary>
        static DataMeterDPEClass()
        {
            #region przekierowanie pomiarów
            // Each entry maps a value ID to a column text: the part before ';' is the column name
            // and the part after it is prefixed to the stored value. For example, ID 20010 with a
            // text value of 0.30 writes "<0.30" into POM_GW_RSL, and an entry without ';' stores
            // the value unchanged.
            przekierowanie.Add(20000, "POM_TESTTYPE");
            przekierowanie.Add(20001, "POM_TF_TUZWP");
            przekierowanie.Add(20002, "POM_MW_RLN");
            przekierowanie.Add(20004, "POM_TF_NOPEN");
            przekierowanie.Add(20006, "POM_TF_LNSWAP");
            przekierowanie.Add(20008, "POM_MW_RSL");
            przekierowanie.Add(20010, "POM_GW_RSL;<");
            przekierowanie.Add(20011, "POM_MW_RSL_INOM");
            przekierowanie.Add(20013, "POM_MW_RISO");
            przekierowanie.Add(20014, "POM_GW_RISO;>");
            przekierowanie.Add(20015, "POM_MW_RISO_UNOM");

            przekierowanie.Add(20017, "POM_MW_SubLeakageTestProbe");
            przekierowanie.Add(20018, "POM_GW_SubLeakageTestProbe;<");

            przekierowanie.Add(20020, "POM_MW_IEANC");
            przekierowanie.Add(20021, "POM_GW_IEANC;<");
            przekierowanie.Add(20023, "POM_MW_IDELTASONEL");
            przekierowanie.Add(20024, "POM_GW_IDELTASONEL;<");
            przekierowanie.Add(20026, "POM_MW_IT");
            przekierowanie.Add(20027, "POM_GW_IT;<");

            przekierowanie.Add(20028, "POM_TF_TFUP");
            przekierowanie.Add(20029, "POM_MW_VA");
            przekierowanie.Add(20030, "POM_MW_IMAX");
            przekierowanie.Add(20031, "POM_MW_PSPG");

            przekierowanie.Add(20032, "POM_DataPomiaru");
            // A '|' in the column text splits it into several columns that each receive the same
            // value, so ID 20033 fills both POM_NrIdentUrzadenia and POM_BarCode.
            przekierowanie.Add(20033, "POM_NrIdentUrzadenia|POM_BarCode");
            #endregion

            #region przekierowanie pomiarów dla PATa- jakoś się rozeszło
            // The 25000 range maps to mostly the same columns as the 20000 range under different
            // IDs, so rows using either numbering land in the same table layout.
            przekierowanie.Add(25000, "POM_TESTTYPE");
            przekierowanie.Add(25001, "POM_TF_TUZWP");
            przekierowanie.Add(25002, "POM_MW_RLN");
            przekierowanie.Add(25004, "POM_TF_NOPEN");
            przekierowanie.Add(25006, "POM_TF_LNSWAP");
            
            przekierowanie.Add(25008, "POM_MW_RSL");
            przekierowanie.Add(25010, "POM_GW_RSL;<");
            przekierowanie.Add(25011, "POM_MW_RSL_INOM");
            
            przekierowanie.Add(25013, "POM_MW_RISO");
            przekierowanie.Add(25014, "POM_GW_RISO;>");
            przekierowanie.Add(25015, "POM_MW_RISO_UNOM");

            przekierowanie.Add(25027, "POM_MW_SubLeakageTestProbe");
            przekierowanie.Add(25028, "POM_GW_SubLeakageTestProbe;<");

            przekierowanie.Add(25030, "POM_MW_IEANC");
            przekierowanie.Add(25031, "POM_GW_IEANC;<");
            
            przekierowanie.Add(25033, "POM_MW_IDELTASONEL");
            przekierowanie.Add(25034, "POM_GW_IDELTASONEL;<");
            
            przekierowanie.Add(25036, "POM_MW_IT");
            przekierowanie.Add(25037, "POM_GW_IT;<");

            przekierowanie.Add(25050, "POM_TF_TFUP");
            przekierowanie.Add(25051, "POM_MW_VA");
            przekierowanie.Add(25052, "POM_MW_IMAX");
            przekierowanie.Add(25053, "POM_MW_PSPG");

            przekierowanie.Add(25054, "POM_DataPomiaru");
            przekierowanie.Add(25055, "POM_NrIdentUrzadenia|POM_BarCode");

            // 25043 has no ';', so its limit value is stored without an operator prefix, unlike
            // the other limit columns.
            przekierowanie.Add(25042, "POM_MW_IPE");
            przekierowanie.Add(25043, "POM_GW_IPE");

            przekierowanie.Add(25017, "POM_MW_InsulationTestProbe");
            przekierowanie.Add(25018, "POM_GW_InsulationTestProbe;>");

            przekierowanie.Add(25020, "POM_MW_RISO1000");
            przekierowanie.Add(25021, "POM_GW_RISO1000;>");

            przekierowanie.Add(25023, "POM_MW_RISO500");
            przekierowanie.Add(25024, "POM_GW_RISO500;>");
            #endregion
            #region przekierowanie pomiarów dla PATa minitest 3- jakoś się rozeszło
            // These IDs exist only in the 25000 range; rows that use only 20000-range IDs never
            // fill these columns.
            przekierowanie.Add(25039, "POM_MW_IPESPAWARKI3");
            przekierowanie.Add(25040, "POM_GW_IPESPAWARKI3;<");

            przekierowanie.Add(25045, "POM_MW_UR");
            przekierowanie.Add(25046, "POM_GW_UR;<");
            
            przekierowanie.Add(25048, "POM_MW_UP");
            przekierowanie.Add(25049, "POM_GW_UP;<");
            #endregion

            // Only these six columns get the pass, yes, fail and no to Boolean text conversion in
            // addDataRow; all other columns keep such words as they are.
            polaPASS.Add("POM_TF_TUZWP");
            polaPASS.Add("POM_MW_RLN");
            polaPASS.Add("POM_MW_RSL_INOM");
            polaPASS.Add("POM_TF_TFUP");
            polaPASS.Add("POM_TF_LNSWAP");
            polaPASS.Add("POM_TF_NOPEN");
        }

        /// <summary>
        /// Meter description stored by StartAddMeterTest and read by addDataRow for the POM_MIERNIK
        /// column and the serial number suffix.
        /// </summary>
        xmlTelbetorFietcherParser.ReadDataInfo meterModel;
        /// <summary>
        /// Built lazily by the first GetData call on this instance: the key and header columns
        /// followed by every mapped column text with ';', '&lt;' and '&gt;' removed.
        /// </summary>
        List<string> kolumnyUzywanePrzezTelbetorPAT;
        /// <summary>
        /// Otwiera plik bazy z wynikami
        /// </summary>
        /// <param name="createNew">informacja czy utworzyc nowy plik bazy wynikow</param>
        /// <returns></returns>
        internal override bool Open(bool createNew)
        {
            #region utworzenie nowego pliku
            // With createNew an existing file is deleted first, so the FileMode.CreateNew copy
            // below does not fail on an existing file.
            if (createNew && File.Exists(_dpeFilePath))
            {
                File.Delete(_dpeFilePath);
            }
            else if (createNew && !Directory.Exists( Path.GetDirectoryName(_dpeFilePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_dpeFilePath));
            }
            else if (!createNew && !File.Exists(_dpeFilePath))
            {
                return false;
            }

            if (createNew)
            {
                // The empty template database comes from an embedded resource; when it cannot be
                // extracted, Open returns false and no file is written.
                BinaryReader outFile = Zasoby.extractBinaryFile("Reader4.Image.dpe.mdb");

                if (outFile != null)
                {
                    FileStream inFile = new FileStream(_dpeFilePath, FileMode.CreateNew, FileAccess.Write);

                    int count;
                    byte[] buffer = new byte[1024];

                    // Copies the template in 1024-byte blocks until Read returns 0 at end of
                    // stream; the last block may be shorter, so only count bytes are written.
                    while ((count = outFile.Read(buffer, 0, buffer.Length)) != 0)
                    {
                        inFile.Write(buffer, 0, count);
                    }

                    inFile.Close();
                    inFile.Dispose();
                    inFile = null;
                    outFile.Close();
                    outFile = null;
                }
                else
                {
                    return false;
                }
                // Checks that the copied file actually exists before attributes are set and a
                // connection is opened on it.
                if (!File.Exists(_dpeFilePath))
                {
                    return false;
                }
                ApplicationDataAndAccesInSystem.SetFileAttributes(_dpeFilePath);
            }
            #endregion
            // The connection is opened here and stays open for all later AddRow and GetData calls,
            // so Close must be called to release the file.
            _Connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + _dpeFilePath);
            _Connection.Open();
            return true;
        }

        /// <summary>
        /// dane miernika
        /// </summary>
        /// <param name="miernik">miernik</param>
        internal override AdresDocelowy StartAddMeterTest(xmlTelbetorFietcherParser.ReadDataInfo miernik)
        {
           
            //dane miernika 
            meterModel = miernik;
            // No destination address is produced for this storage type; the method only remembers
            // the meter so the following AddRow calls can fill the meter column.
            return null;
        }
        internal override bool AddRow(newRow wiersz)
        {
            // Adds one row through addDataRow and returns its success flag; failures come back as
            // false, not as exceptions.
            return addDataRow(wiersz);
        }
        /// <summary>
        /// dodawanie wiersza z danymi do tabeli wyniki
        /// </summary>
        /// <param name="wiersz">wiersz z danymi</param>
        bool addDataRow(newRow wiersz)
        {
            // Builds the column list in sb and the matching parameter list in sb2 side by side, so
            // each column name and its @-parameter stay in the same position.
            try
            {
                OleDbCommand query = new OleDbCommand();
                StringBuilder sb = new StringBuilder();
                StringBuilder sb2 = new StringBuilder();
                sb.Append("INSERT INTO `Wyniki`(`POM_NR_BADANIA`,`POM_Norma`,`POM_MIERNIK`");
                sb2.Append("VALUES (@POM_NR_BADANIA,@POM_Norma,@POM_MIERNIK");

                //wstawienei informacji o banku pomiarowym i komórce
                query.Parameters.Add("@POM_NR_BADANIA", OleDbType.LongVarWChar);
                // Test number is bank and cell joined by '/', with the cell padded to two digits:
                // bank 3, cell 7 gives "3/07".
                query.Parameters["@POM_NR_BADANIA"].Value = wiersz.bank.ToString() + "/" + wiersz.cell.ToString("00");
                query.Parameters.Add("@POM_Norma", OleDbType.LongVarWChar);
                // Every row is written with the fixed norm N14, the same single entry that
                // getFunctionList returns.
                query.Parameters["@POM_Norma"].Value = "N14";
                //informacja o mierniku
                query.Parameters.Add("@POM_MIERNIK", OleDbType.LongVarWChar);
                // meterModel is set by StartAddMeterTest; that call must come before AddRow,
                // otherwise this line throws and the row is logged as not stored.
                query.Parameters["@POM_MIERNIK"].Value = ClassManagerFietchera.fietcher.GetMeterNameFromID((int)meterModel.miernik);
                
                // + dodatkowa informacja z numerem seryjnym
                if (!String.IsNullOrEmpty(meterModel.serial))
                {
                    // The serial number is appended to the meter name, giving text such as "name
                    // (SN: 1234)"; with a null or empty serial the name is stored alone.
                    query.Parameters["@POM_MIERNIK"].Value += " (SN: " + meterModel.serial + ")";
                }
                
                //dodawanie wyników
                foreach (KeyValuePair<string, List<newValue>> linia in wiersz.dane)//kolejna linia
                {
                    for (int j = 0; j < linia.Value.Count; j++)//kolejna wartość
                    {
                        if (przekierowanie.ContainsKey(linia.Value[j].ID))
                        {
                            List<string> colList = new List<string>();
                            // A mapping with '|' yields several columns; each iteration of the
                            // loop below handles the first one and then removes it, until the list
                            // is empty.
                            colList.AddRange(przekierowanie[linia.Value[j].ID].Split('|'));
                            while (colList.Count > 0)
                            {
                                // Split always returns at least one element, so the first part is
                                // the column name and an optional second part is the operator.
                                string[] colANDInsertData = colList[0].Split(';');

                                if (colANDInsertData.Length > 0)
                                {
                                    string col = colANDInsertData[0]; //wstawiana kolumna
                                    string operatorZ = "";
                                    if (colANDInsertData.Length > 1)
                                    {
                                        operatorZ = colANDInsertData[1]; //operator logiczny do ograniczenia
                                    }

                                    #region dodawanie kolumny i przekierowania wartości
                                    sb.Append(",`" + col + "`");
                                    sb2.Append(",@" + col);
                                    #region dodatkowe sprawdzanie danych na typ PASS FAIL YES NO
                                    // The conversion writes the Boolean text back into the row's
                                    // own value object, so the caller's row also holds True or
                                    // False afterwards.
                                    if (polaPASS.Contains(col) && linia.Value[j].value is string)
                                    {
                                        // The comparison ignores case, so PASS and Yes both become
                                        // True; any other text, such as a number, is left
                                        // unchanged.
                                        if (linia.Value[j].value.ToString().ToLower() == "pass" || linia.Value[j].value.ToString().ToLower() == "yes")
                                        {
                                            linia.Value[j].value = Boolean.TrueString;
                                        }
                                        if (linia.Value[j].value.ToString().ToLower() == "fail" || linia.Value[j].value.ToString().ToLower() == "no")
                                        {
                                            linia.Value[j].value = Boolean.FalseString;
                                        }
                                    }
                                    #endregion
                                    if (linia.Value[j].value is string)
                                    {
                                        // Text values get the operator in front, so a value of 2.5
                                        // for a limit column mapped with '>' is stored as ">2.5".
                                        string val = operatorZ + linia.Value[j].value;
                                        query.Parameters.Add("@" + col, OleDbType.LongVarWChar, val.Length);
                                        query.Parameters["@" + col].Value = val;
                                    }
                                    else if (linia.Value[j].value is DateTime)
                                    {
                                        // Only ID 20032 gets this split; 25054, also mapped to
                                        // POM_DataPomiaru, takes the else branch and is stored
                                        // with the default DateTime text.
                                        if (linia.Value[j].ID == 20032)//data pomiaru - bo fat nie wypełnia pola owego
                                        {
                                            query.Parameters.Add("@" + col, OleDbType.LongVarWChar);
                                            // The date is stored as text in
                                            // day.month.two-digit-year form, in both
                                            // POM_DataPomiaru and POM_DataPomiaru2 below.
                                            query.Parameters["@" + col].Value = ((DateTime)linia.Value[j].value).ToString("dd.MM.yy");
                                            //date
                                            sb.Append(",`POM_DataPomiaru2`");
                                            sb2.Append(",@POM_DataPomiaru2");
                                            query.Parameters.Add("@POM_DataPomiaru2", OleDbType.LongVarWChar);
                                            query.Parameters["@POM_DataPomiaru2"].Value = ((DateTime)linia.Value[j].value).ToString("dd.MM.yy");
                                            //time
                                            sb.Append(",`POM_CzasPomiarow`");
                                            sb2.Append(",@POM_CzasPomiarow");
                                            query.Parameters.Add("@POM_CzasPomiarow", OleDbType.LongVarWChar);
                                            query.Parameters["@POM_CzasPomiarow"].Value = ((DateTime)linia.Value[j].value).ToString("HH:mm:ss");
                                            //time
                                            sb.Append(",`POM_CzasPomiaru2`");
                                            sb2.Append(",@POM_CzasPomiaru2");
                                            query.Parameters.Add("@POM_CzasPomiaru2", OleDbType.LongVarWChar);
                                            query.Parameters["@POM_CzasPomiaru2"].Value = ((DateTime)linia.Value[j].value).ToString("HH:mm:ss");
                                        }
                                        else
                                        {
                                            // Date values with other IDs are stored with their
                                            // default string form and get no operator prefix.
                                            query.Parameters.Add("@" + col, OleDbType.LongVarWChar);
                                            query.Parameters["@" + col].Value = linia.Value[j].value.ToString();
                                        }
                                    }
                                    else
                                    {
                                        query.Parameters.Add("@" + col, OleDbType.LongVarWChar);
                                        // A null value becomes a database NULL; anything else is
                                        // stored as operator plus its ToString text, so a number's
                                        // decimal separator follows the current culture.
                                        query.Parameters["@" + col].Value = linia.Value[j].value == null ? (object)DBNull.Value : operatorZ + linia.Value[j].value.ToString();
                                    }
                                    #endregion
                                }

                                //usunięcie przekierowania
                                colList.RemoveAt(0);
                            }
                        }
                    }
                }
                // Both lists are closed here and then joined, so the final command is INSERT INTO
                // Wyniki(columns) VALUES (parameters).
                sb.Append(")");
                sb2.Append(")");
                // If the same column arrives twice in one row, the INSERT names it twice and the
                // Add for the second parameter name may fail; the exception is logged and the row
                // is reported as not stored.
                query.CommandText = sb.ToString() + sb2.ToString();
                // Uses the connection opened by Open; if Open was not called or failed, the
                // execution throws and the row is reported as not stored.
                query.Connection = _Connection;
                query.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                // Every failure, whether building the command or executing it, is logged and
                // turned into a false result for AddRow.
                Logger.WriteError(e);
                return false;
            }
        }
        /// <summary>
        /// kopiowanie danych z bazy podręcznej S2 do pliku PAT
        /// </summary>
        /// <param name="destinationFile">oscylogramy nie są kopiowane</param>
        internal void copyDataToFile(string destinationFile)
        {
            // The destination is a separate database file with its own connection; the source rows
            // come from this instance's open connection through GetData.
            OleDbConnection destinationDB = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + destinationFile);

            try
            {
                destinationDB.Open();
                // GetData ignores both arguments and returns all rows, already without the columns
                // that are empty in every row.
                DataTable taData = GetData(null, null);

                for (int i = 0; i < taData.Rows.Count; i++)
                {
                    OleDbCommand query = new OleDbCommand();
                    query.Connection = destinationDB;
                    query.Parameters.Clear();

                    StringBuilder sb = new StringBuilder();
                    StringBuilder sb2 = new StringBuilder();
                    for (int j = 0; j < taData.Columns.Count; j++)
                    {
                        // Null and empty values are left out, and so is the key column WYNk_1_ID,
                        // so the destination assigns its own keys; each row therefore lists only
                        // its own non-empty columns.
                        if (taData.Rows[i][j] != null && !String.IsNullOrEmpty(taData.Rows[i][j].ToString()) && taData.Columns[j].ColumnName != "WYNk_1_ID")
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(",");
                            }
                            sb.Append("`" + taData.Columns[j].ColumnName + "`");
                            if (sb2.Length > 0)
                            {
                                sb2.Append(",");
                            }
                            sb2.Append("@" + taData.Columns[j].ColumnName);
                            // Every copied value is sent as text, whatever type the column had in
                            // the source table.
                            query.Parameters.Add("@" + taData.Columns[j].ColumnName, OleDbType.VarWChar);
                            query.Parameters["@" + taData.Columns[j].ColumnName].Value = taData.Rows[i][j].ToString();
                        }
                    }
                    // Each source row becomes one INSERT into the destination's Wyniki table,
                    // executed immediately with no transaction.
                    query.CommandText = "INSERT INTO `Wyniki` (" + sb.ToString() + ") VALUES (" + sb2 + ");";

                    query.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Logger.WriteError(e);
                // Any failure is logged and then rethrown as an ArgumentException carrying a
                // localized message, so callers must catch it.
                throw new ArgumentException(_lang.ReadString("frmReadFromMeter", "errorOnCopyRow", "errorOnCopyRow"));
            }

            // After all rows are copied the destination connection is closed and released here.
            if (destinationDB != null && destinationDB.State == ConnectionState.Open)
            {
                destinationDB.Close();
                destinationDB.Dispose();
                destinationDB = null;
            }
        }
        /// <summary>
        /// Zamknięcie otwartej bazy
        /// </summary>
        internal override void Close()
        {
            // A second call finds _Connection already null and skips straight to the collection.
            if (_Connection != null)
            {
                _Connection.Close();
                _Connection.Dispose();
                _Connection = null;
            }
            // Forces a garbage collection after the connection is released.
            GC.Collect();
        }
        /// <summary>
        /// informacja o tym czy transakcja jest aktywna
        /// </summary>
        internal override bool TransactionActive
        {
            get
            {
                // Always reports an active transaction, although the transaction methods below do
                // nothing and each INSERT is applied as soon as it runs.
                return true;
            }
        }
        /// <summary>
        /// Rozpoczęcie ciągu fizycznych operacji bazodanowych
        /// </summary>
        internal override void TransactionStart()
        {
        }
        /// <summary>
        /// Zakończenie ciągu fizycznych operacji bazodanowych
        /// </summary>
        internal override void TransactionStop()
        {
        }
        /// <summary>
        /// Does nothing, so rows already written by AddRow are not removed.
        /// </summary>
        internal override void TransactionRolback()
        {
        }
        /// <summary>
        /// metoda zwraca datatable z szukanymi pomiarami- z meteru
        /// </summary>
        /// <param name="meter">wezel</param>
        /// <param name="functionList">lista funkcji</param>
        /// <returns></returns>
        internal override DataTable GetData(TreeMeter meter, string[] functionList)
        {
            DataTable pomiary = new DataTable();
            try
            {
                // The column list is built only on the first call and kept for later calls on this
                // instance.
                if (kolumnyUzywanePrzezTelbetorPAT == null)
                {
                    kolumnyUzywanePrzezTelbetorPAT = new List<string>();
                    //konieczne do generowania kluczy głównych
                    kolumnyUzywanePrzezTelbetorPAT.Add("WYNk_1_ID");
                    kolumnyUzywanePrzezTelbetorPAT.Add("POM_NR_BADANIA");
                    kolumnyUzywanePrzezTelbetorPAT.Add("POM_Norma");
                    kolumnyUzywanePrzezTelbetorPAT.Add("POM_MIERNIK");
                    foreach (var pole in przekierowanie)
                    {
                        if (!kolumnyUzywanePrzezTelbetorPAT.Contains(pole.Value))
                        {
                            // The Contains check compares the raw mapping text, while the added
                            // name has ';', '<' and '>' removed.
                            kolumnyUzywanePrzezTelbetorPAT.Add(pole.Value.Replace(";", null).Replace("<", null).Replace(">", null));
                        }
                    }
                }

                StringBuilder columns = new StringBuilder();

                for (int i = 0; i < kolumnyUzywanePrzezTelbetorPAT.Count; i++)
                {
                    if (columns.Length > 0)
                        columns.Append(",");
                    columns.Append("`Wyniki`.[" + kolumnyUzywanePrzezTelbetorPAT[i] + "]");
                }
                //odczyt danych tabeli pomiarów
                OleDbCommand query = new OleDbCommand();
                // Reads every column of every row ordered by the key WYNk_1_ID; the meter and
                // functionList arguments do not filter anything.
                query.CommandText = "SELECT * FROM `Wyniki` ORDER BY (`WYNk_1_ID`)";

                query.Connection = _Connection;
                OleDbDataAdapter adp = new OleDbDataAdapter(query);
                adp.Fill(pomiary);
                adp.Dispose();
                adp = null;
                query.Dispose();
                query = null;
                #region czyszczenie danych
                // Walks the columns from last to first so RemoveAt does not shift columns that are
                // still to be checked. A column is kept as soon as one row holds a non-NULL value;
                // with no rows at all, every column is removed.
                for (int i = pomiary.Columns.Count - 1; i > -1; i--)
                {
                    bool isData = false;
                    for (int j = 0; j < pomiary.Rows.Count; j++)
                    {
                        if (!(pomiary.Rows[j][i] is DBNull))
                        {
                            isData = true;
                            break;
                        }
                    }
                    if (!isData)
                    {
                        pomiary.Columns.RemoveAt(i);
                    }
                }
                #endregion
            }
            catch (Exception w)
            {
                // On failure the error is only logged and the table is returned as filled so far,
                // which may be empty.
                Logger.WriteError(w);
            }
            return pomiary;
        }
        /// <summary>
        /// Pobieranie listy funkcji
        /// </summary>
        /// <param name="MIEk_1_ID">numer ID miernika (nie uzywane)</param>
        /// <returns>lista funkcji w tablicy</returns>
        internal override string[] getFunctionList(long MIEk_1_ID)
        {
            // Returns the single function N14, matching the norm written into every row by
            // addDataRow.
            string[] functionList = new string[1];
            functionList[0] = "N14";
            return functionList;
        }
        /// <summary>
        /// Zwraca tekst nagłówka kolumny
        /// </summary>
        /// <param name="column">Nazwa kolumny</param>
        /// <returns></returns>
        internal override string getColumnHeaderText(string column)
        {
            // The header comes from the language table DPETableColumnName, with the column name
            // itself as the fallback, and line breaks are turned into spaces.
            string txt = _lang.ReadStringFromValue("DPETableColumnName", column, "symbol", column).Replace("\n", " ");

            // "/w/" and "/m/" mark a subscript, so "R/w/ISO/m/" becomes "R<sub>ISO</sub>".
            txt = txt.Replace("/w/", "<sub>").Replace("/m/", "</sub>");
            return txt;
        }
        /// <summary>
        /// Method retrun list of double[0] = oscylogram value, double[1] = tiem in s
        /// </summary>
        /// <param name="tabelName">Nazwa tabeli</param>
        /// <param name="METk_1_ID">ID pomiaru</param>
        /// <param name="columns">lista kolumn oraz ich osi</param>
        /// <returns>oscylogramy w double</returns>
        internal override List<double[]> getOscylogramData(string tabelName, long METk_1_ID, List<string> columns)
        {
            // No waveform data is stored in this database, so the result is always null.
            return null;
        }
        internal override List<double[]> getHarmonicData(string tabelName, long METk_1_ID, string dataTimeColumn, List<string[]> columns, out string stringTime)
        {
            // No harmonic data exists here; the time is set to null and the result is null.
            stringTime = null;
            return null;
        }
        /// <summary>
        /// pobiera grupę informacji o stacji aby oprócz nich dodac pole wstawienia godziny wykonania pomiaru
        /// </summary>
        /// <param name="METk_1_ID">METk_1_ID</param>
        /// <returns></returns>
        internal override List<newValue> getHeaderGroupForLogger(long METk_1_ID)
        {
            // No header group is provided for this storage type; the result is always null.
            return null;
        }
        internal override void GetTree(KryptonTreeView tree)
        {
            // The tree is only cleared and no nodes are added, so no meter tree is shown for this
            // database.
            tree.Nodes.Clear();
        }
    }
}
