using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using System.Data;

using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe
{
    /// <summary>
    /// Class pomocniczej do obsługi punktów pomiarowych
    /// </summary>
    public class classPunktyPomiarowe : IDisposable
    {
        /// <summary>
        /// Enum pomocniczy do filtracji punktów i grup pomiarowych
        /// </summary>
        [Flags]
        public enum enumFiltryPunktowPomirowych
        {
            /// <summary>
            /// All has the value 1, not 0, so a stored filter of 1 marks a point or group that
            /// belongs to no category; the Flags values are still compared as whole numbers in the
            /// queries, not bit by bit.
            /// </summary>
            All = 1,
            Obwody = 2,
            Kable = 4,
            Uziemienia = 8,
            MaszynyIUrzadzenia = 16,
            PunktyOdbiorcze = 32
        }

        /// <summary>
        /// Ścieżka do bazy punktow
        /// </summary>
        private string _PlikBazyPunktow = null;

        public string PlikBazyPunktow
        {
            get { return _PlikBazyPunktow; }
        }

        private SQLiteConnection _connection = null;
        /// <summary>
        /// Nazwa pliku z baza punktów
        /// </summary>
        private const string nazwaPliku = "point.db5";

        /// <summary>
        /// Wersja tego pliku
        /// </summary>
        private long thisFileVersion = 1;

        /// <summary>
        /// Wersja pliku z katalogu programu
        /// </summary>
        private long programFilesFileVersion = -1;
        /// <summary>
        /// Ścieżka do wzorca (katalog programu)
        /// </summary>
        private string plikWorcowy = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dataBaseLocalisation">Ściezka do lokalizacji bazy (katalogu)</param>
        /// <param name="wzorzecPath">Ścieżka gdzie przechowywane są pliki wzorcowe</param>
        public classPunktyPomiarowe(string dataBaseLocalisation, string wzorzecPath)
        {
            if (!dataBaseLocalisation.EndsWith(@"\"))
            {
                dataBaseLocalisation = dataBaseLocalisation + @"\";
            }
            if (!wzorzecPath.EndsWith(@"\"))
            {
                wzorzecPath = wzorzecPath + @"\";
            }
            this._PlikBazyPunktow = dataBaseLocalisation + nazwaPliku;
            this.plikWorcowy = wzorzecPath + nazwaPliku;

            // The structure is created only when there was neither a local file nor a template to
            // copy; opening a missing file makes SQLite create an empty one, which then needs the
            // tables.
            bool createStruct = false;
            if (!File.Exists(this._PlikBazyPunktow))
            {
                if (File.Exists(plikWorcowy))
                {
                    File.Copy(plikWorcowy, this._PlikBazyPunktow, true);
                    ApplicationDataAndAccesInSystem.SetFileAttributes(this._PlikBazyPunktow);
                }
                else
                {
                    createStruct = true;
                }
            }

            // Checked again after the copy so that a copy that did not produce the file still
            // leads to an empty database with the structure built.
            if (!File.Exists(this._PlikBazyPunktow))
            {
                createStruct = true;
            }

            this._connection = new SQLiteConnection("Data Source=" + this._PlikBazyPunktow +
                ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";" +
                "PRAGMA locking_mode = EXCLUSIVE;");
            this._connection.Open();

            // The connection is closed and reopened around setting the attributes, with short
            // pauses, so the newly created file is no longer held open when its attributes change.
            if (createStruct)
            {
                this._connection.Close();
                System.Threading.Thread.Sleep(100); Application.DoEvents();
                ApplicationDataAndAccesInSystem.SetFileAttributes(this._PlikBazyPunktow);
                System.Threading.Thread.Sleep(100); Application.DoEvents();
                this._connection.Open();
                CreateStructure();
            }
            // Version checking runs on every start, also right after CreateStructure, which has
            // just written thisFileVersion into Config.
            CheckVersion();
            UpateIfNeed();
        }

        /// <summary>
        /// Tworzy strukturę bazy punktów/grup pomiarowych (używane na starcie programu)
        /// </summary>
        private void CreateStructure()
        {
            string commandS;
            //Konfiguracja bazy punktów
            commandS = "CREATE TABLE IF NOT EXISTS `Config` (CONk_1_ID INTEGER PRIMARY KEY," +
                "CON_Key TEXT,CON_Value TEXT);";
            SQLiteCommand create = new SQLiteCommand(this._connection);
            create.CommandText = commandS;
            create.ExecuteNonQuery();
            // The version row is inserted without IF NOT EXISTS, so CreateStructure must run only
            // once per file or Config gets a second Version row.
            create.CommandText = "INSERT INTO `Config` (`CON_Key`,`CON_Value`) VALUES ('Version','" + 
                this.thisFileVersion + "')";
            create.ExecuteNonQuery();


            //Tabela punktów pomiarowych
            commandS = "CREATE TABLE IF NOT EXISTS `PUNKTYPOMIAROWE` (PUNk_1_ID INTEGER PRIMARY KEY," +
                "PUN_Filtr INTEGER,PUN_Name TEXT);";
            create = new SQLiteCommand(this._connection);
            create.CommandText = commandS;
            create.ExecuteNonQuery();

            //Tabela grup pomiarowych
            commandS = "CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE` (GRUk_1_ID INTEGER PRIMARY KEY," +
                "GRU_Filtr INTEGER,GRU_ShowTitle INTEGER,GRU_Name TEXT);";
            SQLiteCommand create2 = new SQLiteCommand(this._connection);
            create2.CommandText = commandS;
            create2.ExecuteNonQuery();

            //Tabela elementow grupy pomiarowej
            commandS = "CREATE TABLE IF NOT EXISTS `GRUPYPOMIAROWE_merge` (GRMk_1_ID INTEGER PRIMARY KEY," +
                "GRU_ID INTEGER,GRM_Index INTEGER,GRM_Name TEXT);";
            SQLiteCommand create3 = new SQLiteCommand(this._connection);
            create3.CommandText = commandS;
            create3.ExecuteNonQuery();


            //Triggery Dodatkowe
            commandS = "CREATE TRIGGER IF NOT EXISTS `ClearElementOnGrupaPunktow` " +
            "BEFORE DELETE ON `GRUPYPOMIAROWE` FOR EACH ROW BEGIN " +
            "DELETE FROM `GRUPYPOMIAROWE_merge` WHERE OLD.`GRUk_1_ID`=`GRUPYPOMIAROWE_merge`.`GRU_ID`; END";
            SQLiteCommand create4 = new SQLiteCommand(commandS, this._connection);
            create4.ExecuteNonQuery(); create4.Dispose();
        }

        private void CheckVersion()
        {
            SQLiteCommand commandCheckVersion = new SQLiteCommand("SELECT `CON_Value` FROM `Config` " +
                "WHERE `CON_Key`='Version';");
            commandCheckVersion.Connection = this._connection;
            object check = commandCheckVersion.ExecuteScalar();
            // CON_Value is a TEXT column, so the value normally comes back as a string and is
            // parsed; a missing row or an unparsable value leaves thisFileVersion at its field
            // default of 1.
            if (check is long)
            {
                this.thisFileVersion = (long)check;
            }
            else 
            {
                long _l;
                if (check != null && long.TryParse(check.ToString(), out _l))
                {
                    this.thisFileVersion = _l;
                }
            }

            // The template is opened on a second connection only to read its version; any failure
            // sets programFilesFileVersion to -1, which UpateIfNeed treats as "no update".
            SQLiteConnection pFilesConn = null;
            try
            {
                if (File.Exists(this.plikWorcowy))
                {
                    pFilesConn = new SQLiteConnection();
                    pFilesConn.ConnectionString = "Data Source=" + this.plikWorcowy +
                ";Version=3;PRAGMA count_changes=OFF;PRAGMA temp_store=MEMORY;PRAGMA encoding = \"UTF-8\";" +
                "PRAGMA locking_mode = EXCLUSIVE;";
                    pFilesConn.Open();
                    commandCheckVersion = new SQLiteCommand("SELECT `CON_Value` FROM `Config` " +
                        "WHERE `CON_Key`='Version';");
                    commandCheckVersion.Connection = pFilesConn;
                    // If the template has no readable Version the field keeps its start value of
                    // -1.
                    check = commandCheckVersion.ExecuteScalar();
                    if (check is long)
                    {
                        this.programFilesFileVersion = (long)check;
                    }
                    else
                    {
                        long _l;
                        if (check != null && long.TryParse(check.ToString(), out _l))
                        {
                            this.programFilesFileVersion = _l;
                        }
                    }
                    pFilesConn.Close(); pFilesConn.Dispose(); pFilesConn = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("classPunktyPomiarowe.CheckVersion:" + ex.Message);
                this.programFilesFileVersion = -1;
                if (pFilesConn != null)
                {
                    if (pFilesConn.State == ConnectionState.Open)
                    {
                        pFilesConn.Close();
                    }
                    pFilesConn.Dispose(); pFilesConn = null;
                }
                GC.Collect();
            }
        }
        private void UpateIfNeed()
        {
            // Equal versions need no update, and -1 means the template was missing or could not be
            // read, so the local file is kept.
            if (this.thisFileVersion == this.programFilesFileVersion)
            {
                return;
            }
            if (this.programFilesFileVersion == -1)
            {
                return;
            }
            // Any template version up to 2 that differs from the local one replaces the whole
            // local file, so local points and groups are lost; afterwards the local version is
            // recorded as 2.
            if (this.programFilesFileVersion <= 2)
            {
                try
                {
                    // The connection is closed before copying because it is opened with exclusive
                    // locking, which would keep the file in use; it is reopened on the same path
                    // afterwards.
                    this._connection.Close();
                    GC.Collect();
                    File.Copy(this.plikWorcowy, this._PlikBazyPunktow, true);
                    this._connection.Open();
                    this.thisFileVersion = 2;
                }
                catch (Exception ex)
                {
                    Logger.WriteError("classPunktyPomiarowe.UpateIfNeed:" + ex.Message);
                    KryptonMessageBox.Show("classPunktyPomiarowe.UpateIfNeed:" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Rozpoczyna transakcje do bazy punktow
        /// </summary>
        private void BeginTransaction()
        {
            // The flag stops a second BEGIN from being sent while a transaction is already open,
            // and stops COMMIT or ROLLBACK from being sent when none is open.
            if (!this.transactionIsOn)
            {
                SQLiteCommand transCom = new SQLiteCommand("BEGIN TRANSACTION", this._connection);
                transCom.ExecuteNonQuery(); transCom.Dispose();
                this.transactionIsOn = true;
            }
        }
        /// <summary>
        /// Zapisuje zmiany w bazie punktów
        /// </summary>
        private void CommitTransaction()
        {
            if (this.transactionIsOn)
            {
                SQLiteCommand transCom = new SQLiteCommand("COMMIT TRANSACTION", this._connection);
                transCom.ExecuteNonQuery(); transCom.Dispose();
                this.transactionIsOn = false;
            }
        }
        /// <summary>
        /// Wycofuje zmiany w bazie punktow
        /// </summary>
        private void RollBackTransaction()
        {
            if (this.transactionIsOn)
            {
                SQLiteCommand transCom = new SQLiteCommand("ROLLBACK TRANSACTION", this._connection);
                transCom.ExecuteNonQuery(); transCom.Dispose();
                this.transactionIsOn = false;
            }
        }

        /// <summary>
        /// Sprawdza czy trwa transakcja
        /// </summary>
        private bool transactionIsOn = false;

        /// <summary>
        /// Usuwa wszystkie dane z bazy punktow
        /// </summary>
        public void ClearAll()
        {
            try
            {
                SQLiteCommand sqlComm = new SQLiteCommand();
                sqlComm.Connection = this._connection;
                // Group elements are deleted before the groups, so the trigger has nothing left to
                // remove for each group row.
                sqlComm.CommandText = "DELETE FROM `GRUPYPOMIAROWE_merge`;";
                sqlComm.ExecuteNonQuery();
                sqlComm.CommandText = "DELETE FROM `GRUPYPOMIAROWE`;";
                sqlComm.ExecuteNonQuery();
                sqlComm.CommandText = "DELETE FROM `PUNKTYPOMIAROWE`;";
                sqlComm.ExecuteNonQuery();
                sqlComm.Dispose();
                // VACUUM after deleting everything shrinks the file; it is called while no
                // transaction is open.
                Defragmentacja();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }
        /// <summary>
        /// Defragmentacja bazy
        /// </summary>
        public void Defragmentacja()
        {
            try
            {
                //defragmentacja
                SQLiteCommand sqlComm = new SQLiteCommand();
                sqlComm.CommandText = "VACUUM;";
                sqlComm.Connection = this._connection;
                sqlComm.ExecuteNonQuery();
                sqlComm.Dispose();
            }
            catch (Exception ex)
            {
                Logger.WriteError("bazaDanychClass.Defragmentacja:" + ex.Message);
            }
        }

        /// <summary>
        /// Zwalnia zasoby i zamyka połączenie z bazą
        /// </summary>
        public void Dispose()
        {
            // The dialog is saved first, while the connection is still open.
            DisposePunktyPomiaroweForm();
            if (this._connection != null)
            {
                if (this._connection.State == ConnectionState.Open)
                {
                    // VACUUM runs on every close while the connection is open, so closing takes
                    // longer with a larger file.
                    this.Defragmentacja();
                    this._connection.Close();
                }
                this._connection.Dispose(); this._connection = null;
            }
        }

        /// <summary>
        /// Informacja jakie dane sa pobierane z punktów pomiarowych
        /// </summary>
        public class CallbackPunktyPomiarowe
        {
            /// <summary>
            /// Zawiera informację o metodzie wybranej przez użytkownika
            /// 1. Dane z jednego punktu:
            ///     1.1. jeden punkt - dane z pola punktName
            ///     1.2. sekwencja - dane z pola punktName z indeksem od 1 do count
            /// 2. Dane z listy wartości
            ///     2.1. wszystkie pasujące wartości - dane z pola groupElements
            ///     2.2. otwieraj listę wartości po naciśnięciu trzech kropek - zobacz 2.1.
            ///     2.3. kilka pasujących wartości - dane z pola groupElements z indeksem od 0 do count
            /// </summary>
            public int metodSelect;
            /// <summary>
            /// Nazwa punktu z punktów pomiarowych (metoda 1)
            /// </summary>
            public string punktName = null;
            /// <summary>
            /// Nazwa grupy punktów (metoda 2)
            /// </summary>
            public string groupName = null;
            /// <summary>
            /// Elementy grupy pomiarowej (metoda 2)
            /// </summary>
            public List<string> groupElements = null;
            /// <summary>
            /// Czy jako nowy wiersz (True) czy w miejsce aktualnego zaznaczonego?
            /// </summary>
            public bool addAsNewRow;
            /// <summary>
            /// Czy wypełniać tylko puste komórki
            /// </summary>
            public bool fillOnlyEmpty;
            /// <summary>
            /// Wypełnia brakujące kolumny standardowymi wartościami
            /// </summary>
            public bool createStandardRow;
            /// <summary>
            /// Liczba elementów do pobrania (-1 gdy nie ma ograniczeń) - dotyczy metod 1.2, 2.3
            /// </summary>
            public int count = -1;
            /// <summary>
            /// Numer pierwszego punktu do pobrania (dotyczy metody 1.2)
            /// </summary>
            public int numericStart = -1;
        }
        /// <summary>
        /// Otwiera okno wyboru punktów z punktow pomiarowych, gdy żaden
        /// z filtrow enumFiltryPunktow.. nie jest włączony wszystkie punkty są wyświetlane
        /// </summary>
        public CallbackPunktyPomiarowe PunktyPomiarowe_ShowSelectPunkty(
            enumFiltryPunktowPomirowych filtr,
            String defaultText,
            frmPunktyPomiarowe.DelegatAnimacji _funkcjaAnimacji,
            Rectangle cellRectangle,
            bool extendMode)
        {
            // Returns null when the user cancels the dialog.
            CallbackPunktyPomiarowe ret = null;
            // The dialog is created on first use and reused afterwards; it is saved and released
            // only in Dispose.
            if (oknoPunktowPomiarowych == null)
            {
                oknoPunktowPomiarowych = new frmPunktyPomiarowe();
            }
            if (this.oknoPunktowPomiarowych.SelectPunkt(filtr, defaultText, _funkcjaAnimacji, cellRectangle, extendMode))
            {
                ret = new CallbackPunktyPomiarowe();
                ret.metodSelect = this.oknoPunktowPomiarowych.CurrentMetodSelect;
                // Only method 1 fills punktName, numericStart and the row options; for the other
                // methods those fields keep their defaults.
                if (ret.metodSelect == 1)
                {
                    ret.punktName = this.oknoPunktowPomiarowych.CurrentPunktName;
                    ret.count = this.oknoPunktowPomiarowych.CurrentCount;
                    ret.numericStart = this.oknoPunktowPomiarowych.CurrentNumericStart;
                    ret.addAsNewRow = this.oknoPunktowPomiarowych.CurrentAddAsNewRow;
                    ret.fillOnlyEmpty = this.oknoPunktowPomiarowych.CurrentFillOnlyEmptyCell;
                    ret.createStandardRow = this.oknoPunktowPomiarowych.CurrentCreateStardardRow;
                }
                else
                {
                    ret.groupName = this.oknoPunktowPomiarowych.CurrentGroupName;
                    ret.groupElements = this.oknoPunktowPomiarowych.CurrentGroupElements;
                    // Here count is the number of returned group elements, while method 1 takes
                    // count from the dialog.
                    ret.count = ret.groupElements.Count;
                    ret.createStandardRow = this.oknoPunktowPomiarowych.CurrentCreateStardardRow;
                }
            }
            return ret;
        }
        /// <summary>
        /// Okno dialogowe do edyycji punktow pomiarowych
        /// </summary>
        public void PunktyPomiarowe_ShowToEditDataBase()
        {
            if (oknoPunktowPomiarowych == null)
            {
                oknoPunktowPomiarowych = new frmPunktyPomiarowe();
            }
            oknoPunktowPomiarowych.SetWindowToEditDataBase();
        }
        /// <summary>
        /// Zwalnia zasoby okna punktow pomiarowych
        /// </summary>
        private void DisposePunktyPomiaroweForm()
        {
            if (this.oknoPunktowPomiarowych != null)
            {
                this.oknoPunktowPomiarowych.SaveData();
                this.oknoPunktowPomiarowych.Dispose();
                this.oknoPunktowPomiarowych = null;
            }
        }
        /// <summary>
        /// Okno do wyboru i edycji punktów pomiarowych
        /// </summary>
        private frmPunktyPomiarowe oknoPunktowPomiarowych = null;
        /// <summary>
        /// Zwraca tabele punktów z punktow pomiarowych
        /// </summary>
        /// <param name="filtr">Typ filtra</param>
        /// <param name="showAll">Jeśli filtr nie jest wyłączony (1) - to pokaż rownież punkty bez przypisanych filtrów</param>
        /// <returns>Tablica punktów/null - przy błędzie</returns>
        public DataTable PunktyPomiarowe_DajPunkty(enumFiltryPunktowPomirowych filtr, bool showAll)
        {
            // Returns null after Dispose, because the connection is set to null there.
            if (this._connection == null)
            {
                return null;
            }
            try
            {
                DataTable ret = new DataTable();
                string filterSql = "SELECT * FROM `PUNKTYPOMIAROWE`";
                // The filter is matched for equality, so a combined value such as Obwody|Kable (6)
                // only returns rows stored with exactly 6. With showAll, rows stored as All (1)
                // are also returned.
                if (filtr != enumFiltryPunktowPomirowych.All)
                {
                    filterSql += " WHERE (PUN_Filtr='" + ((int)filtr).ToString() + "')";
                    if (showAll)
                    {
                        filterSql += " OR (PUN_Filtr='" + ((int)enumFiltryPunktowPomirowych.All).ToString() + "')";
                    }
                }
                filterSql += " ORDER BY `PUN_Name`";
                SQLiteDataAdapter sqlDataSelect = new SQLiteDataAdapter(new SQLiteCommand(filterSql, this._connection));
                sqlDataSelect.Fill(ret);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z punktow pomiarowych.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Dodaje punkt-filtr:NAME (tylko filtry z wartoscia ENUM - All nie moga byc dodawane) do punktow
        /// pomiarowych, zwraca TRUE przy powodzeniu
        /// </summary>
        /// <param name="filtr"></param>
        /// <param name="punkt"></param>
        /// <returns></returns>
        public bool PunktyPomiarowe_DodajPunkt(enumFiltryPunktowPomirowych filtr, string punkt)
        {
            try
            {
                SQLiteCommand sqlComm = new SQLiteCommand("INSERT  INTO `PUNKTYPOMIAROWE` " + 
                    "(`PUN_Filtr`,`PUN_Name`) VALUES (@PUN_Filtr,@PUN_Name)", this._connection);
                sqlComm.Parameters.Add("@PUN_Filtr", DbType.Int32);
                sqlComm.Parameters["@PUN_Filtr"].Value = (int)filtr;
                sqlComm.Parameters.Add("@PUN_Name", DbType.String, 255);
                sqlComm.Parameters["@PUN_Name"].Value = punkt;
                sqlComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }
        /// <summary>
        /// Edytuje punkt (1) w aktualnie edytowanej bazie punktow, zwraca TRUE przy powodzeniu
        /// </summary>
        /// <param name="id"></param>
        /// <param name="punkt"></param>
        /// <returns></returns>
        public bool PunktyPomiarowe_EditPunkt(long id,string punkt)
        {
            try
            {
                SQLiteCommand sqlComm = new SQLiteCommand("UPDATE  `PUNKTYPOMIAROWE`  SET `PUN_Name` = @PUN_Name " + 
                    "WHERE `PUNk_1_ID`=" + id.ToString(), this._connection);
                sqlComm.Parameters.Add("@PUN_Name", DbType.String, 255);
                sqlComm.Parameters["@PUN_Name"].Value = punkt;
                sqlComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z edycją punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }
        /// <summary>
        /// Usuwa punkt (id) z aktualnie edytowanej bazy punktow
        /// </summary>
        /// <param name="id"></param>
        public void PunktyPomiarowe_UsunPunkt(long id)
        {
            try
            {
                SQLiteCommand sqlComm = new SQLiteCommand("DELETE FROM `PUNKTYPOMIAROWE` WHERE PUNk_1_ID=" + id.ToString(), this._connection);
                sqlComm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
        }

        /// <summary>
        /// Zwraca tabele dostępnych grup pomiarowych, null- przy błędzie
        /// </summary>
        /// <param name="filtr">Typ filtra</param>
        /// <param name="showAll">Jeśli filtr nie jest wyłączony (1) - to pokaż rownież punkty bez przypisanych filtrów</param>
        /// <returns></returns>
        public DataTable PunktyPomiarowe_DajGrupyPomiarowe(enumFiltryPunktowPomirowych filtr, bool showAll)
        {
            if (this._connection == null)
            {
                return null;
            }
            try
            {
                DataTable ret = new DataTable();
                string filterSql = "SELECT * FROM `GRUPYPOMIAROWE`";
                // Same equality matching as for points: only rows with exactly this filter value,
                // plus rows stored as All (1) when showAll is set.
                if (filtr != enumFiltryPunktowPomirowych.All)
                {
                    filterSql += " WHERE (`GRU_Filtr`='" + ((int)filtr).ToString() + "')";
                    if (showAll)
                    {
                        filterSql += " OR (`GRU_Filtr`='" + ((int)enumFiltryPunktowPomirowych.All).ToString() + "')";
                    }
                }
                filterSql += " ORDER BY `GRU_Name`";

                SQLiteDataAdapter sqlDataSelect = new SQLiteDataAdapter(new SQLiteCommand(filterSql, this._connection));
                sqlDataSelect.Fill(ret);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem danych z grup pomiarowych.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }

        /// <summary>
        /// Zwraca wiersze z tbalicy GRUPYPOMIAROWE_merge reprezentujące elementy grupy, zwraca null przy błędzie
        /// Kolumna z nazwą elementu to "GRM_Name" -wartosci w kolumnie
        /// </summary>
        /// <param name="GRU_ID"></param>
        /// <returns></returns>
        public DataTable PunktyPomiarowe_DajElementyGrupy(long GRU_ID)
        {
            // Rows are ordered by GRM_Index, which is the order the elements were added, with gaps
            // closed when one is removed.
            if (this._connection == null)
            {
                return null;
            }
            try
            {
                DataTable ret = new DataTable();
                SQLiteDataAdapter sqlDataSelect = new SQLiteDataAdapter(new SQLiteCommand("SELECT * FROM `GRUPYPOMIAROWE_merge` WHERE (GRU_ID=" + GRU_ID.ToString() + ") ORDER BY `GRM_Index`", this._connection));
                sqlDataSelect.Fill(ret);
                return ret;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z odczytem elementów z grup pomiarowych.\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return null;
            }
        }
        /// <summary>
        /// Tworzy grupę z danym filtrem i na wejście przyjmuje wartość nazwy grupy i czy mają być poraz tytuł czy w normalnym miejscu..
        /// Zwraca ID grupy nowoutworzonej lub -1 przy niepowdoargniu
        /// </summary>
        /// <param name="filtr"></param>
        /// <param name="nazwaGrupy"></param>
        /// <param name="showAsTitle"></param>
        /// <returns></returns>
        public long PunktyPomiarowe_DodajGrupe(enumFiltryPunktowPomirowych filtr, string nazwaGrupy, bool showAsTitle)
        {
            try
            {
                SQLiteCommand sqlComm = new SQLiteCommand("INSERT  INTO `GRUPYPOMIAROWE` " +
                    "(`GRU_Filtr`,`GRU_Name`,`GRU_ShowTitle`) VALUES (@GRU_Filtr,@GRU_Name,@GRU_ShowTitle);Select last_insert_rowid();", this._connection);
                sqlComm.Parameters.Add("@GRU_Filtr", DbType.Int32);
                sqlComm.Parameters["@GRU_Filtr"].Value = (int)filtr;
                sqlComm.Parameters.Add("@GRU_Name", DbType.String, 255);
                sqlComm.Parameters["@GRU_Name"].Value = nazwaGrupy;
                sqlComm.Parameters.Add("@GRU_ShowTitle", DbType.Boolean);
                sqlComm.Parameters["@GRU_ShowTitle"].Value = showAsTitle;
                // The insert and last_insert_rowid() run as one command on the same connection, so
                // the id returned belongs to this row; -1 is returned if the result is not a long.
                object identifier = sqlComm.ExecuteScalar();
                if (identifier is long)
                {
                    return (long)identifier;
                }
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return -1;
            }
        }

        /// <summary>
        /// Edytuje nazwe grupy pomiarowej i to, czy wyswietlana jest jako tytul, czy jako wiersz zwraca TRUE przy powodzeniu
        /// </summary>
        /// <param name="newName"></param>
        /// <returns></returns>
        public bool PunktyPomiarowe_EdytujNameGrup(long GRUk_1_ID, string newName, bool showAsTitle)
        {
            try
            {
                SQLiteCommand sqlComm = new SQLiteCommand("UPDATE `GRUPYPOMIAROWE` SET `GRU_Name`=" +
                    "@GRU_Name,`GRU_ShowTitle`=@GRU_ShowTitle WHERE `GRUk_1_ID`=" + GRUk_1_ID.ToString(), this._connection);
                sqlComm.Parameters.Add("@GRU_Name", DbType.String, 255);
                sqlComm.Parameters["@GRU_Name"].Value = newName;
                sqlComm.Parameters.Add("@GRU_ShowTitle", DbType.Boolean);
                sqlComm.Parameters["@GRU_ShowTitle"].Value = showAsTitle;
                sqlComm.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem punktu pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return false;
            }
        }

        /// <summary>
        /// Dodaje element do grupy, jako ostatni na wejście przyjmuje identyfikator grupy i nazwę elementu, zwraca identyfikator elementu (tabela GRUPYPOMIAROWE_merge)
        /// lub -1 przy niepowodzeniu
        /// </summary>
        /// <param name="GRU_ID"></param>
        /// <param name="nazwaElementu"></param>
        /// <returns></returns>
        public long PunktyPomiarowe_DodajElementDoGrupy(long GRU_ID, string nazwaElementu)
        {
            //Dodawanie na końcu
            try
            {
                // Starts at 0 so an empty group gives its first element index 1; MAX returns NULL
                // for a group with no rows, which is not a long and leaves the 0 in place.
                // Example: indexes 1,2,3 give MAX 3 and the new element gets 4.
                long _IndexDoDodania = 0;
                object indexObj = new SQLiteCommand("SELECT MAX(`GRM_Index`) FROM `GRUPYPOMIAROWE_merge` WHERE" +
                    " `GRU_ID`=" + GRU_ID.ToString(), this._connection).ExecuteScalar();
                if (indexObj is long)
                {
                    _IndexDoDodania = (long)indexObj;
                }
                SQLiteCommand sqlComm = new SQLiteCommand("INSERT  INTO `GRUPYPOMIAROWE_merge` (`GRU_ID`,`GRM_Index`,`GRM_Name`) VALUES" +
                    " (@GRU_ID,@GRM_Index,@GRM_Name);Select last_insert_rowid();", this._connection);
                sqlComm.Parameters.Add("@GRU_ID", DbType.Int64);
                sqlComm.Parameters["@GRU_ID"].Value = GRU_ID;
                sqlComm.Parameters.Add("@GRM_Index", DbType.Int64);
                sqlComm.Parameters["@GRM_Index"].Value = _IndexDoDodania + 1;
                sqlComm.Parameters.Add("@GRM_Name", DbType.String, 255);
                sqlComm.Parameters["@GRM_Name"].Value = nazwaElementu;
                // Returns the new row id in GRUPYPOMIAROWE_merge, not the element's position
                // within the group.
                indexObj = sqlComm.ExecuteScalar();
                if (indexObj is long)
                {
                    return (long)indexObj;
                }
                return -1;
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z dodaniem elementu do grupy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
                return -1;
            }
        }

        /// <summary>
        /// Usuwa element z grupy, i wymusza na właściwych elementach grupy zmniejszenie indexu
        /// - na wejście przyjmuje ID usuwanego elementu z tabeli GRUPYPOMIAROWE_merge oraz ID grupy do której element ten należy
        /// </summary>
        /// <param name="GRU_ID"></param>
        /// <param name="GRMk_1_ID"></param>
        public void PunktyPomiarowe_UsunElementZGrupy(long GRU_ID, long GRMk_1_ID)
        {
            try
            {
                // The index must be read before the DELETE, because afterwards the row no longer
                // exists and the later elements could not be shifted down.
                long _IndexDoUsuniecia = -1;
                object indexObj = new SQLiteCommand("SELECT `GRM_Index` FROM `GRUPYPOMIAROWE_merge` WHERE" +
                    " `GRMk_1_ID`=" + GRMk_1_ID.ToString(), this._connection).ExecuteScalar();
                if (indexObj is long)
                {
                    _IndexDoUsuniecia = (long)indexObj;
                }

                new SQLiteCommand("DELETE FROM `GRUPYPOMIAROWE_merge` WHERE `GRMk_1_ID`=" +
                    GRMk_1_ID.ToString(), this._connection).ExecuteScalar();
                // Only renumbers when the element was found; if the id had no row the index stays
                // -1 and no other element is shifted. Example: deleting index 2 from 1,2,3,4 turns
                // 3,4 into 2,3, so indexes stay contiguous from 1.
                if (_IndexDoUsuniecia > -1)
                {
                    new SQLiteCommand("UPDATE `GRUPYPOMIAROWE_merge` SET `GRM_Index`=`GRM_Index`-1 WHERE " +
                        "`GRU_ID`=" + GRU_ID.ToString() + " AND `GRM_Index`>" + _IndexDoUsuniecia, this._connection).ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usunieciem elementu z grupy:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
        }

        /// <summary>
        /// Usuwa grupę pomiarową z aktualnie edytowanej bazy punktowej
        /// </summary>
        /// <param name="GRUk_1_ID"></param>
        public void PunktyPomiarowe_UsunGrupe(long GRUk_1_ID)
        {
            try
            {
                // Group elements are removed by the BEFORE DELETE trigger made in CreateStructure,
                // so this single statement clears the group's rows in GRUPYPOMIAROWE_merge as
                // well.
                new SQLiteCommand("DELETE FROM `GRUPYPOMIAROWE` WHERE `GRUk_1_ID`=" + GRUk_1_ID.ToString(), this._connection).ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.WriteError("Problem z usnięciem grupy punktuw pomiarowego:\nMESSAGE:" + ex.Message + "\nSOURCE:" + ex.Source);
            }
        }
    }
}
