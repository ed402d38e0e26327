/*
 * Maps members of the TableAndElements enumeration onto SQLite tables of one protocol, and counts,
 * loads, inserts, updates, deletes and reorders their rows, which belong to a tree object through
 * TAB_TreID and are ordered by TAB_Index. Every SQL command runs through the owning classProtokol,
 * which also records undo points; most writes then set its isModified flag. Grid column layouts
 * come from the owner's settings under "table.column.key" names, and combo-box item lists come
 * from the language file and are cached in a static dictionary shared by every instance. Table
 * titles and descriptions fall back from protocol settings to user program settings to the
 * language file. Comments (uwagi) are collected by walking the object tree recursively, starting
 * from the children of id 0. The constructor groups tables by their "group" option and ensures the
 * ZalacznikE table exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Text;

namespace Fennevia.DastawcyDanych.Protocol
{
    /// <summary>
    /// One instance serves one classProtokol passed to the constructor. Every instance method
    /// except the static helpers and the combo-box cache uses that owner's connection, settings or
    /// undo list.
    /// </summary>
    public class ProtocolClassTableAndElements
    {
        #region static
        /// <summary>
        /// Zwraca nazwę tabeli odpowiadającą okreslonemu elemntowi
        /// </summary>
        /// <param name="element">element dla którego chcemy znaleść nazwę tablicy</param>
        /// <returns>nazwa tabeli</returns>
        public static string TableName(TableAndElements element)
        {
            // The enum member name doubles as the SQLite table name used in every query below.
            // Enum.GetName returns null for a value that is not a defined member.
            return Enum.GetName(typeof(TableAndElements), element);
        }
        /// <summary>
        /// Tablica tablic protokołu (bez dodatków)
        /// </summary>
        /// <returns>Tablica tablic protokołu</returns>
        public static TableAndElements[] GetOnlyTable()
        {
            // Collects every member except eight: DEFINITION, MainInfo, NoTableTyp and ZalacznikA
            // to ZalacznikE. The rest are treated as measurement tables, for grouping and for the
            // comment search.
            List<TableAndElements> lista = new List<TableAndElements>();
            // Enum.GetValues yields members ordered by their underlying value, so the returned
            // array keeps that order.
            foreach (TableAndElements elemen in Enum.GetValues(typeof(TableAndElements)))
            {
                if ((elemen != TableAndElements.DEFINITION) &&
                    (elemen != TableAndElements.MainInfo) &&
                    (elemen != TableAndElements.NoTableTyp) &&
                    (elemen != TableAndElements.ZalacznikA) &&
                    (elemen != TableAndElements.ZalacznikB) &&
                    (elemen != TableAndElements.ZalacznikC) &&
                    (elemen != TableAndElements.ZalacznikD) &&
                    (elemen != TableAndElements.ZalacznikE))
                {
                    lista.Add(elemen);
                }
            }
            // An enum with only the eight excluded members would give an empty array, not null.
            return lista.ToArray();
        }
        /// <summary>
        /// Konwertuje TableAndElements na ZalcznikiType
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public static ZalcznikiType ConvertToZalacznikTyp(TableAndElements typ)
        {
            // Only the five appendix members have a counterpart. Every other member, including all
            // measurement tables, maps to ZalcznikiType.Empty, which callers can use as a "not an
            // appendix" test.
            switch (typ)
            {
                case TableAndElements.ZalacznikA:
                    return ZalcznikiType.Ogledziny;
                case TableAndElements.ZalacznikB:
                    return ZalcznikiType.Zalacznik2;
                case TableAndElements.ZalacznikC:
                    return ZalcznikiType.Zalacznik3;
                case TableAndElements.ZalacznikD:
                    return ZalcznikiType.Zalacznik4;
                case TableAndElements.ZalacznikE:
                    return ZalcznikiType.Zalacznik5;
                default:
                    return ZalcznikiType.Empty;
            }
        }
        #endregion

        /// <summary>
        /// PrepareProtocolGroup reads only program-wide settings and the language file, so it can
        /// run before the owner check. TableExists and ExecuteNonQuery below need a non-null owner.
        /// </summary>
        public ProtocolClassTableAndElements(classProtokol _owner)
        {
            owner = _owner;

            PrepareProtocolGroup();

            // A null owner is rejected here with a plain Exception. The grouping work done just
            // above is then discarded along with the object.
            if (owner == null)
                throw new Exception("ProtocolClassTableAndObject:Owner is null!");

            // The appendix E table is read (attachments, printing) before its window first creates
            // it (ProtocolTableE), so it is created here with the same columns, leaving the protocol unmodified.
            if (!TableExists(TableAndElements.ZalacznikE))
            {
                // The title, rating and remarks column names come from SpecificColumnNameClass for
                // ZalacznikE, so they match what readers of that table expect. The fixed TAB_
                // columns are the ones the row methods here filter and sort on.
                Table.SpecificColumnNameClass kolumny = new Table.SpecificColumnNameClass(TableAndElements.ZalacznikE);
                // IF NOT EXISTS makes the statement harmless if the table appears between the
                // check and the create. Calling owner.ExecuteNonQuery directly, rather than
                // CreateTable, is what keeps isModified untouched.
                owner.ExecuteNonQuery(new System.Data.SQLite.SQLiteCommand("CREATE TABLE IF NOT EXISTS `ZalacznikE`(TABk_1_ID INTEGER PRIMARY KEY,TAB_TreID INTEGER,TAB_RowTyp INTEGER,TAB_Index INTEGER,TAB_1 INTEGER,TAB_ImportFrom TEXT,"
                    + kolumny.ColumnTitleText + " TEXT,TAB_Description TEXT," + kolumny.ColumnOcena + " TEXT," + kolumny.ColumnUwagi + " TEXT)"));
            }
        }

        /// <summary>
        /// Reports success for any version number without reading or changing the schema.
        /// </summary>
        public bool UpdateStructure(int currentVersion)
        {
            return true;
        }

        #region  właściowości i inne dane

        /// <summary>
        /// Static, so one cache is shared by every instance and every open protocol, keyed by
        /// language-file section name. The shown code only adds entries, so each section is built
        /// once for the process lifetime, and callers all get the same DataTable object.
        /// </summary>
        private static Dictionary<string, DataTable> tabeleComboBox = new Dictionary<string, System.Data.DataTable>();

        /// <summary>
        /// Set once in the constructor. Every SQL call, settings lookup and undo operation in the
        /// instance methods goes through it.
        /// </summary>
        private classProtokol owner;
        /// <summary>
        /// Language-file section in which table titles and descriptions are looked up by enum
        /// member name.
        /// </summary>
        private const string Key = "TableAndElements";

        /// <summary>
        /// Grupy pomiarów
        /// </summary>
        public SortedDictionary<int, Group> grupyPomiarow;

        /// <summary>
        /// Builds grupyPomiarow from scratch, keyed by group number and therefore sorted ascending.
        /// A table whose "group" option is missing gets the default "-1" and lands in group -1,
        /// which sorts first. Tables sharing a number share one Group. Example: two tables with
        /// group 2 create Group 2 once and add both to its elementy. A group "Other" keyed
        /// int.MaxValue is always appended last, with no elements.
        /// </summary>
        private void PrepareProtocolGroup()
        {
            grupyPomiarow = new SortedDictionary<int, Group>();
            
            // pobranie grup z pliku programu
            foreach (TableAndElements elem in GetOnlyTable())
            {
                int grupNo;
                // The option is read from the program's default settings under a section named
                // after the table. A value that is not an integer fails TryParse, and that table
                // is put into no group at all.
                if (int.TryParse(Program.bazaDanych.defaultSetting.ReadSectionOpcje(elem.ToString(), "group", "-1"), out grupNo))
                {
                    if (grupyPomiarow.ContainsKey(grupNo))
                    {
                        grupyPomiarow[grupNo].elementy.Add(elem);
                    }
                    else
                    {
                        // The display name is read from the language file section "Group", key
                        // "GroupN", falling back to the literal "GroupN". Example: grupNo 3 gives
                        // key "Group3".
                        Group grup = new Group(grupNo, Program.interfaceLang.ReadString("Group", "Group" + grupNo.ToString(), "Group" + grupNo.ToString()));
                        grup.elementy.Add(elem);
                        grupyPomiarow.Add(grupNo, grup);
                    }
                }
            }
            // dodanie grupy "pozostałe"
            grupyPomiarow.Add(int.MaxValue  , new Group ( int.MaxValue, Program.interfaceLang.ReadString ( "Group", "GroupOther", "Other") ));
        }
        #endregion

        #region Podstawowe funkcje
        /// <summary>
        /// Sprawdzenie dla wybranej tableli certyfikatu policzy ilość rekordów dla wybranego obietu (idTREk_1)
        /// </summary>
        /// <param name="element">Element</param>
        /// <param name="TREk_1_ID">idTREk_1 wybranego obietu (z tabeli TREE)</param>
        /// <returns>Ilość rekordów</returns>
        public int CheckCountDataInTableForTRE_ID(TableAndElements element, long TREk_1_ID)
        {
            // Any exception, for instance a table that does not exist, is swallowed and the method
            // returns 0. A null result or text that does not parse as int also yields 0, so 0
            // cannot tell "no rows" from "query failed".
            try
            {
                StringBuilder zapytanie = new StringBuilder("SELECT COUNT(*) ");
                // The table name is inlined because SQL parameters cannot name tables. The object
                // id is bound as an Int64 parameter.
                zapytanie.Append("FROM `" + TableName(element) + "` ");
                zapytanie.Append("WHERE `TAB_TreID`=@TAB_TreID");
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
                command.CommandText = zapytanie.ToString();
                command.Parameters.Add("@TAB_TreID", DbType.Int64);
                command.Parameters["@TAB_TreID"].Value = TREk_1_ID;

                object ret = owner.ExecuteScalar(command, true);
                command.Dispose();
                if (ret != null)
                {
                    int iRet = 0;
                    if (!int.TryParse(ret.ToString(), out iRet))
                        return 0;
                    return iRet;
                    
                }
            }
            catch
            {
            }
            return 0;
        }
        /// <summary>
        /// Tworzenie tabeli zgodnie z przekazana komendar
        /// </summary>
        /// <param name="commandText">Polecenie tworzenia tabeli</param>
        /// <returns>true-jeżeli się skomponowało</returns>
        public bool CreateTable(string commandText)
        {
            // The command text is executed exactly as given. isModified is set only when the owner
            // reports success, so a failed CREATE leaves the protocol unmodified.
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = commandText;

            bool wykonano = owner.ExecuteNonQuery(command);
            if (wykonano)
                owner.isModified = true;

            return wykonano;
        }
        #endregion

        #region tableExist
        /// <summary>
        /// Looks the enum name up in sqlite_master. The returned name must equal the enum name
        /// exactly (ordinal, case-sensitive C# comparison) to count. Any exception or a null result
        /// gives false.
        /// </summary>
        public bool TableExists(TableAndElements tabela)
        {
            try
            {
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
                command.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' AND `name`=@name;";
                // The parameter size is set to the name's length, so the bound string carries
                // exactly the enum name.
                command.Parameters.Add("@name", DbType.String, tabela.ToString().Length);
                command.Parameters["@name"].Value = tabela.ToString();
                object value = owner.ExecuteScalar(command);
                command.Dispose();
                
                if ((value != null) && (value .ToString () == tabela.ToString ()))
                    return true;
            }
            catch
            {
            }
            return false;

        }
        #endregion


        /// <summary>
        /// Identifies one grid row slated for deletion. Equals and CompareTo look only at rowIndex,
        /// so List.Sort orders entries by grid row, and Contains or IndexOf treat two entries with
        /// the same rowIndex as equal even if their id, index or typ differ.
        /// </summary>
        public struct paraIdTypWiersza : IEquatable<paraIdTypWiersza>, IComparable<paraIdTypWiersza>
        {
            public int rowIndex;
            /// <summary>
            /// In DeleteRows, id is matched against TABk_1_ID and index against TAB_Index; typ
            /// decides whether the row is handled as a title row or a data row.
            /// </summary>
            public long id;
            public long index;
            public Table.ProtocolTableBase.rowType typ;

            public paraIdTypWiersza(int _rowIndex, long _id, long _index, Table.ProtocolTableBase.rowType _typ)
            {
                rowIndex = _rowIndex;
                id = _id;
                typ = _typ;
                index = _index;
            }

            #region IEquatable<paraIdTypWiersza> Members

            public bool Equals(paraIdTypWiersza other)
            {
                return other.rowIndex == this.rowIndex;
            }

            #endregion

            #region IComparable<paraIdTypWiersza> Members

            public int CompareTo(paraIdTypWiersza other)
            {
                return rowIndex.CompareTo(other.rowIndex);
            }

            #endregion
        }
        /// <summary>
        /// Describes one block of rows that MoveRows shifts past a single neighbour row. The ids
        /// are kept as ready-made SQL text so they can be spliced into an IN list.
        /// </summary>
        public class moveSegment
        {
            /// <summary>
            /// sąsiad do którego robimy miejsce
            /// </summary>
            public long idSasiada = -1;
            /// <summary>
            /// When this is DataRow, MoveRows also shifts the ColumnNo numbering of the moved rows
            /// and of the neighbour. For other types, only TAB_Index changes.
            /// </summary>
            public Table.ProtocolTableBase.rowType typSasiada;
            /// <summary>
            /// lista wierszy które przenosimy (_MAX_ABS_PARAM jest ogniczeniem)
            /// </summary>
            public string idMoveRowList = "";
            /// <summary>
            /// Filled by the caller. MoveRows shifts the neighbour's ColumnNo by this amount,
            /// unlike its TAB_Index, which shifts by moveRowsCount.
            /// </summary>
            public int testRowCount;
            /// <summary>
            /// Counts the ids added through AddMovedIDList. MoveRows shifts the neighbour's
            /// TAB_Index by this amount.
            /// </summary>
            public int moveRowsCount = 0;

            /// <summary>
            /// Appends an id with a comma separator and counts it. Example: AddMovedIDList(5) then
            /// AddMovedIDList(7) leaves "5,7" and moveRowsCount 2. An empty list would give "IN ()"
            /// in MoveRows.
            /// </summary>
            public void AddMovedIDList(long id)
            {
                if (idMoveRowList.Length > 0)
                    idMoveRowList += ",";
                idMoveRowList += id.ToString();
                moveRowsCount++;
            }
        }

        #region TableAndObject region

        #region tableAndObject Desription
        /// <summary>
        /// Zwraca nazwe (tekst) tablicy i obiektu wg enumeratora
        /// </summary>
        /// <param name="typ">wartość enumeratora</param>
        /// <returns>nazwa</returns>
        public string TableAndObjectElements_Title( TableAndElements element )
        {
            // Looks up the key "TableAndElements.<member>.Title" in three places: first the
            // protocol's own settings, then the user program settings, then the language file
            // section Key under the member name. The final fallback is the member name itself, so
            // the result is never empty for a defined member.
            string name = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Title";
            string title = owner.ustawienia.GetValue ( name );
            if ( string.IsNullOrEmpty (  title ))
            {
                title = Program.bazaDanych.userProgramSetting.GetValue(name, null);
                if (string.IsNullOrEmpty(title))
                    title = Program.interfaceLang.ReadString(Key, Enum.GetName(typeof (TableAndElements), element), Enum.GetName(typeof(TableAndElements), element));
            }
            return title;
        }
        /// <summary>
        /// Ustala nazwę Tabeli Tablicy
        /// </summary>
        /// <param name="element">Element</param>
        public void TableAndObjectElements_SetTitle(TableAndElements element, string newTitle)
        {
            string name = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Title";
            // Writes only to the protocol's settings, which TableAndObjectElements_Title checks
            // first. A title set here therefore overrides the program and language values for this
            // protocol only.
            owner.ustawienia.SetValue( name, newTitle );
        }
        /// <summary>
        /// Zwraca opis szczegółowy (tekst) tablicy i obiektu wg enumeratora
        /// </summary>
        /// <param name="typ">wartość enumeratora</param>
        /// <returns>nazwa</returns>
        public string TableAndObjectElements_Description(TableAndElements element)
        {
            // Uses the same fallback chain as the title, but reads the protocol value through
            // SettingShortStringGet and takes the language-file entry's "description" value. The
            // member name is again the last resort.
            string name = "TableAndElements." + Enum.GetName(typeof(TableAndElements), element) + ".Description";
            string description = owner.SettingShortStringGet(name, null);
            if ( string.IsNullOrEmpty (  description ))
            {
                description = Program.bazaDanych.userProgramSetting.GetValue(name, null);
                if ( string.IsNullOrEmpty (  description ))
                    description = Program.interfaceLang.ReadStringFromValue(Key, Enum.GetName(typeof(TableAndElements), element), "description", Enum.GetName(typeof(TableAndElements), element));
            }
           
            
            return description;
        }
        #endregion

        /// <summary>
        /// Zwraca listę tabel istniejących w bazie danych
        /// </summary>
        /// <returns>lista tabel</returns>
        public TableAndElements[] TableList()
        {
            // Lists the tables actually present, sorted by name. sqlite_master names with no
            // matching enum member (Enum.IsDefined with a string is case-sensitive) are skipped.
            // An exception stops the scan but keeps what was collected so far.
            List<TableAndElements> lista = new List<TableAndElements>();
            try
            {
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
                command.CommandText = "SELECT `name` FROM `sqlite_master` WHERE `type`='table' ORDER BY `name`;";
                DataTable tabela = new DataTable();
                owner.Execute(command, tabela);
                command.Dispose();

                for (int i = 0; i < tabela.Rows.Count; i++)
                {
                    string tabelaName = tabela.Rows[i]["name"].ToString();
                    if (Enum.IsDefined(typeof(TableAndElements), tabelaName))
                        lista.Add((TableAndElements)Enum.Parse(typeof(TableAndElements), tabelaName));
                }
            }
            catch
            {
            }

            // ZalacznikE is dropped from the result even though the constructor guarantees the
            // table exists.
            if (lista.Contains(TableAndElements.ZalacznikE))
                lista.Remove(TableAndElements.ZalacznikE);

            return lista.ToArray();
        }
        #endregion

        #region Podstawowe operacje na danych w Bazie Danych
        /// <summary>
        /// Tablica uniqueRowId z tabeli
        /// </summary>
        /// <param name="element">Element</param>
        /// <param name="TRE_Id">TRE_Id</param>
        /// <returns>Zawartość tabeli</returns>
        public DataTable LoadRowsLinkTable(TableAndElements element, long TRE_Id)
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            // Returns only the row ids, in TAB_Index order, as one integer column. The CAST forces
            // an integer type for the id column in the returned DataTable.
            command.CommandText = "SELECT CAST(`TABk_1_ID` AS INTEGER) AS 'TABk_1_ID' FROM `" + element.ToString() +
                "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;
            DataTable tabela = new DataTable();
            owner.Execute(command, tabela);
            return tabela;

        }
        /// <summary>
        /// Ładuje te dane do tabeli
        /// </summary>
        /// <param name="element">element (nazwa tabeli)</param>
        /// <param name="TRE_Id">Identyfikator wiersza TRE (obiektu)</param>
        /// <returns>Zawartość tabeli</returns>
        public DataTable LoadFullTable(TableAndElements element, long TRE_Id )
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            // Returns every column of the object's rows in display order. An unknown object id
            // simply gives an empty table.
            command.CommandText = "SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;
            DataTable tabela = new DataTable();
            owner.Execute(command, tabela);
            return tabela;
        }
        /// <summary>
        /// Ładuje te dane do tabeli
        /// </summary>
        /// <param name="element">element (nazwa tabeli)</param>
        /// <param name="TRE_Id">Identyfikator wiersza TRE (obiektu)</param>
        /// <param name="tablicaIndexow">Tablica uniqueRowId wierszy</param>
        /// <returns>Wczytana tablica. Podane pola mają wartoscl "null" wszystkie z tabeli</returns>
        public DataTable LoadRows(TableAndElements element, long TRE_Id, int []tablicaIndexow)
        {
            // Selects the object's rows whose ids are in tablicaIndexow, in TAB_Index order. The
            // ids are written into the IN list as text. Example: {4,9} gives "IN (4,9)". An empty
            // array leaves an empty list, which SQLite accepts and which matches no row.
            DataTable tabela = new DataTable();
            StringBuilder zapytanie = new StringBuilder();

            zapytanie.Append("SELECT * FROM `" + element.ToString() + "` WHERE `TAB_TreID`=@TAB_TreID AND `TABk_1_ID` IN (");


            for (int i = 0; i < tablicaIndexow.Length; i++)
            {
                if (i > 0)
                    zapytanie.Append(",");
                zapytanie.Append (tablicaIndexow[i].ToString ());
            }
            zapytanie.Append(") ORDER BY `TAB_Index`");

            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand ();
            command.CommandText = zapytanie.ToString();
            zapytanie = null;
            command.Parameters.Add("@TAB_TreID", DbType.Int32);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;
            owner.Execute(command, tabela);
            return tabela;
        }
        /// <summary>
        /// Pobranie wierszy tytułowych
        /// </summary>
        /// <param name="element">element (nazwa tabeli)</param>
        /// <param name="TRE_Id">Identyfikator wiersza TRE (obiektu)</param>
        /// <returns>Wczytana tablica. Podane pola mają wartoscl "null" wszystkie z tabeli</returns>
        public DataTable LoadTitleRows(TableAndElements element, long TRE_Id, Table.ProtocolTableBase.rowType titleTypSymbol)
        {
            DataTable tabela = new DataTable();
            StringBuilder zapytanie = new StringBuilder();

            Table.SpecificColumnNameClass SpecColNames = new Table.SpecificColumnNameClass(element);

            // The row-type value is written into the SQL as its number, and the row-type and index
            // column names come from SpecificColumnNameClass, so this works for tables whose
            // columns are named differently.
            zapytanie.AppendFormat("SELECT * FROM `{0}` WHERE `TAB_TreID`=@TAB_TreID AND `{1}`={2} ORDER BY `{3}`", element.ToString(), SpecColNames.ColumnNameRowTyp, (long)titleTypSymbol,SpecColNames .ColumnNameTAB_Index);
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = zapytanie.ToString();
            command.Parameters.Add("@TAB_TreID", DbType.Int32);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;
            owner.Execute(command, tabela);
            return tabela;
        }
        public DataTable LoadFullTableForSendStrucutre(TableAndElements element, long TRE_Id)
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            Table.SpecificColumnNameClass scnc = new Table.SpecificColumnNameClass(element);
            // Only the row type and the table's own title column are returned, the title aliased
            // as TAB_Name. Tables with different title column names therefore give identically
            // shaped results.
            command.CommandText = "SELECT `TAB_RowTyp`,`" + scnc.ColumnTitleText + "` AS 'TAB_Name' FROM `" + element.ToString() + "` WHERE `TAB_TreID` = @TAB_TreID ORDER BY `TAB_Index`";
            command.Parameters.Add("@TAB_TreID", DbType.Int64);
            command.Parameters["@TAB_TreID"].Value = TRE_Id;
            DataTable tabela = new DataTable();
            owner.Execute(command, tabela);
            return tabela;
        }
        #endregion


        public void GetStatystykiForFaktura(TableAndElements typ, DataTable tabela)
        {
            // Only forwards to the static filler in ProtocolTableBase, which writes into the given
            // DataTable. Nothing from this instance is used.
            Table.ProtocolTableBase.FillStatisticForFactura(typ, tabela);
        }
        public void GetStatystykiProtocol(TableAndElements typ, DataTable tabela)
        {
            Table.ProtocolTableBase.FillStatisticProtocol(typ, tabela);
        }


        #region Load columns

        public string[] GetColumnsList(string table)
        {
            // Reads the setting "<table>..ColumnList"; the empty column name yields the double
            // dot. Names are separated by '\n'. Example: "A\nB\n" gives ["A","B",""]. A missing
            // setting gives a single empty string, and the loops that call this skip empty
            // entries.
            return LoadTableConfigValue(table, "", "ColumnList", "").Split('\n');
        }
        /// <summary>
        /// Builds a three-column table from a language-file section. Key is the item's position i
        /// in the section, so grid cells bound to it store that position. Items for which
        /// ReadeAllValues returns null are skipped, which leaves a gap in the Key sequence. An item
        /// lacking a "value" or "description" entry makes the dictionary indexer throw.
        /// </summary>
        public DataTable LoadTableFunctionToComboBox(string Name)
        {
            if (!tabeleComboBox.ContainsKey(Name))
            {
                DataTable tabela = new DataTable();
                tabela.Columns.Add("Key");
                tabela.Columns.Add("Value");
                tabela.Columns.Add("Description");

                int itemCount = Program.interfaceLang.langfile.GetSectionItemsCount(Name);
                for (int i = 0; i < itemCount; i++)
                {
                    DataRow wiersz = tabela.NewRow();
                    System.Collections.Generic.Dictionary<string, string> tablica = Program.interfaceLang.langfile.ReadeAllValues(Name, i);
                    if (tablica != null)
                    {
                        wiersz["Key"] = i;
                        wiersz["Value"] = tablica["value"];
                        wiersz["Description"] = tablica["description"];
                        tabela.Rows.Add(wiersz);
                    }
                }
                // Cached after the first build. Every later call, and every grid column bound
                // through SetFieldToComboBox, shares this one DataTable.
                tabeleComboBox.Add(Name, tabela);
            }
            return tabeleComboBox[Name];
        }
        /// <summary>
        /// Compares each Key's text with value. Example: value "2" returns the Value of the item at
        /// position 2, if that item was loaded. An unmatched key, or an empty section, yields "".
        /// </summary>
        public string GetValueForComboBoxColumn(string comboBoxName, string value)
        {
            DataTable Tabela = LoadTableFunctionToComboBox(comboBoxName);
            for (int i = 0; i < Tabela.Rows.Count; i++)
            {
                if (Tabela.Rows[i]["Key"].ToString() == value)
                    return Tabela.Rows[i]["Value"].ToString();
            }
            return "";
        }
        /// <summary>
        /// Binds the cached list so the cell value is the Key (item position) and the displayed
        /// text is the Value.
        /// </summary>
        public void SetFieldToComboBox(string Name, DataGridViewComboBoxColumn kolumna)
        {
            DataTable tabela = LoadTableFunctionToComboBox(Name);
            kolumna.DataSource = tabela;
            kolumna.ValueMember = "Key";
            kolumna.DisplayMember = "Value";
        }

        /// <summary>
        /// Builds one ColumnSetup per non-empty name in the table's ColumnList setting. lista.Count
        /// is passed as the default position, so the nth non-empty name defaults to position n
        /// before lista.Sort applies ColumnSetup's own ordering.
        /// </summary>
        public List<ColumnSetup> LoadColumnsOptions(TableAndElements table)
        {
            List<ColumnSetup> lista = new List<ColumnSetup>();
            string tableName = table.ToString();
            string[] kolumny = GetColumnsList(tableName);
            for (int i = 0; i < kolumny.Length; i++)
            {
                if (!string.IsNullOrEmpty(kolumny[i]))
                {
                    ColumnSetup setup = owner.ustawienia.GetColumnSetup(tableName, kolumny[i], lista.Count);
                    lista.Add(setup);
                }
            }
            lista.Sort();
            return lista;
        }

        /// <summary>
        /// Builds grid columns straight from per-column settings (typ, source, fusesTyp, readOnly,
        /// unit, prefix, round, visible, text, hint, width) and attaches a ColumnSetup as each
        /// column's Tag. Returns the summed pixel width of the visible columns only.
        /// </summary>
        public int LoadColumns_old(DataGridView dgv, string tableName)
        {
            int width = 0;
            dgv.Columns.Clear();
            string[] kolumny = GetColumnsList(tableName);
            for (int i = 0; i < kolumny.Length; i++)
            {
                if (!string.IsNullOrEmpty(kolumny[i]))
                {
                    // DataGridViewColumn -- definicja kolumny
                    DataGridViewColumn kolumna = null;
                    ColumnSetup ustawienia = new ColumnSetup();
                    string typKolumnyStr = LoadTableConfigValue(tableName, kolumny[i], "typ", "");
                    switch (typKolumnyStr)
                    {
                        case "ComboBox":
                            kolumna = new DataGridViewComboBoxColumn();
                            ((DataGridViewComboBoxColumn)kolumna).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            ((DataGridViewComboBoxColumn)kolumna).DisplayStyleForCurrentCellOnly = true;
                            // A ComboBox column without a "source" setting gets no item list at
                            // all.
                            string schematTyp = LoadTableConfigValue(tableName, kolumny[i], "source", "");
                            if (!string.IsNullOrEmpty(schematTyp))
                                SetFieldToComboBox(schematTyp, (DataGridViewComboBoxColumn)kolumna);
                            ustawienia.typ = ColumnSetup.EnumTypKolumny.ComboBox;
                            ustawienia.dataSource = schematTyp;
                            break;
                        case "PunktyPomiarowe":
                            kolumna = new DataGridViewTextBoxColumn();
                            ustawienia.typ = ColumnSetup.EnumTypKolumny.PunktPomirowy;
                            break;
                        case "Fuses":
                            kolumna = new DataGridViewTextBoxColumn();
                            ustawienia.typ = ColumnSetup.EnumTypKolumny.Fuses;
                            // Each FuseType whose numeric value appears as text inside the setting
                            // is added. The default "1;2;" selects the members with values 1 and
                            // 2.
                            string fusesKolumnaTyp = LoadTableConfigValue(tableName, kolumny[i], "fusesTyp", "1;2;");
                            foreach (BazaDanych.FuseType fusesTyp in Enum.GetValues(typeof(BazaDanych.FuseType)))
                            {
                                if (fusesKolumnaTyp.Contains(((int)fusesTyp).ToString()))
                                    ustawienia.fuseTyp.Add(fusesTyp);
                            }
                            break;
                        case "CheckBox":
                            kolumna = new DataGridViewTextBoxColumn();
                            ustawienia.typ = ColumnSetup.EnumTypKolumny.CheckBox;
                            break;
                        default:
                            kolumna = new DataGridViewTextBoxColumn();
                            if (string.IsNullOrEmpty(typKolumnyStr))
                                typKolumnyStr = ColumnSetup.EnumTypKolumny.NaN.ToString();
                            // Any other type text is parsed case-insensitively into
                            // EnumTypKolumny. An empty value becomes NaN, and text naming no
                            // member makes Enum.Parse throw ArgumentException.
                            ustawienia.typ = (ColumnSetup.EnumTypKolumny)Enum.Parse(typeof(ColumnSetup.EnumTypKolumny), typKolumnyStr, true);
                            break;
                    }
                    kolumna.Name = kolumny[i];
                    ustawienia.columnName = kolumna.Name;
                    kolumna.DataPropertyName = kolumna.Name;
                    kolumna.Tag = ustawienia;
                    typKolumnyStr = LoadTableConfigValue(tableName, kolumna.Name, "readOnly", bool.FalseString);
                    // Only the exact string "True" makes the column read-only. Any other text,
                    // including lowercase "true", leaves it editable.
                    ustawienia.canEdit = (typKolumnyStr != bool.TrueString);
                    ustawienia.unit = SharedTools.LocalBraroraUnit.ParseUnit(LoadTableConfigValue(tableName, kolumna.Name, "unit", null));
                    ustawienia.prefix = SharedTools.LocalBraroraUnit.ParsePrefix( LoadTableConfigValue(tableName, kolumna.Name, "prefix", null));
                    ustawienia.round = LoadTableConfigValue(tableName, kolumna.Name, "round", null);
                    // Same exact "True" comparison; the default is hidden.
                    kolumna.Visible = LoadTableConfigValue(tableName, kolumna.Name, "visible", bool.FalseString) == bool.TrueString;
                    // Must follow the unit and prefix assignments, because SetColumnName_old reads
                    // them from the Tag to build the header suffix.
                    SetColumnName_old(tableName, kolumna);
                    int w = 0;
                    int.TryParse(LoadTableConfigValue(tableName, kolumna.Name, "width", "0"), out w);
                    // Stored widths are converted to pixels; a missing or non-numeric width stays
                    // 0.
                    kolumna.Width = SharedTools.LocalBraroRaTools.ConvertToPixelX(w);
                    if (kolumna.Visible)
                        width += kolumna.Width;
                    dgv.Columns.Add(kolumna);
                }
            }
            return width;
        }

        /// <summary>
        /// Unzoomed layout: stored widths are used as they are.
        /// </summary>
        public int LoadColumns(DataGridView dgv, Table.ProtocolTableBase protocolBase)
        {
          return  LoadColumns(dgv, protocolBase, 1.0);
        }
        /// <summary>
        /// Clears rows before columns, since the grid holds no rows once its columns are gone. It
        /// then rebuilds the columns from LoadColumnsOptions inside SuspendLayout and ResumeLayout,
        /// so the grid does not relayout once per added column. protocolBase.columnOptions is
        /// replaced with a fresh dictionary keyed by column name.
        /// </summary>
        public int LoadColumns(DataGridView dgv, Table.ProtocolTableBase protocolBase, double zoom   )
        {
            int width = 0;// szerokość w pikselach
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.SuspendLayout();

            List<ColumnSetup> lista = LoadColumnsOptions(protocolBase.TypProtokolu);

            ColumnSetup ustawienia;
            protocolBase.columnOptions = new Dictionary<string, ColumnSetup>();
            for (int i = 0; i < lista.Count; i++)
            {
                ustawienia = lista[i];

                // DataGridViewColumn -- definicja kolumny
                DataGridViewColumn kolumna = null;
                // Only ComboBox gets a distinct column class. PunktPomirowy, Fuses, CheckBox and
                // any other type all become text-box columns; their differences travel in the
                // ColumnSetup Tag.
                switch (ustawienia.typ)
                {
                    case ColumnSetup.EnumTypKolumny.ComboBox:
                        // definicja kolumny jako ComboBox
                        kolumna = new DataGridViewComboBoxColumn();
                        ((DataGridViewComboBoxColumn)kolumna).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                        ((DataGridViewComboBoxColumn)kolumna).DisplayStyleForCurrentCellOnly = true;

                        if (!string.IsNullOrEmpty(ustawienia.dataSource))
                            SetFieldToComboBox(ustawienia.dataSource, (DataGridViewComboBoxColumn)kolumna);
                        break;
                    case ColumnSetup.EnumTypKolumny.PunktPomirowy:
                        // definicja kolumny jako PuktPomiarowy
                        kolumna = new DataGridViewTextBoxColumn();
                        break;
                    case ColumnSetup.EnumTypKolumny.Fuses:
                        // definicja kolumny jako Fuses
                        kolumna = new DataGridViewTextBoxColumn();
                        break;
                    case ColumnSetup.EnumTypKolumny.CheckBox:
                    default:
                        kolumna = new DataGridViewTextBoxColumn();
                        break;
                }
                kolumna.Tag = ustawienia;
                kolumna.Name = ustawienia.columnName;
                kolumna.DataPropertyName = ustawienia.columnName;
                kolumna.Visible = ustawienia.visible;
                kolumna.HeaderText = ustawienia.headerText;
                kolumna.ToolTipText = ustawienia.hint;
                // Convert.ToInt32 rounds half to even. Example: width 75 at zoom 1.5 is 112.5,
                // which becomes 112; width 77 gives 115.5, which becomes 116.
                kolumna.Width = Convert.ToInt32(ustawienia.width * zoom);
                if (kolumna.Visible)
                    width += kolumna.Width;
                dgv.Columns.Add(kolumna);
                // Dictionary.Add throws if two setups share a column name, which leaves the grid
                // partly built and layout still suspended.
                protocolBase.columnOptions.Add(ustawienia.columnName, ustawienia);
            }
            dgv.ResumeLayout();
            return width;
        }
        /// <summary>
        /// Joins the key as "table.column.key". Example: ("Pom","U","width","0") reads
        /// "Pom.U.width", returning "0" when the setting is absent.
        /// </summary>
        public string LoadTableConfigValue(string tableName, string columnsName, string key, string defaultValue)
        {
            return owner.ustawienia.GetValue(tableName + "." + columnsName + "." + key, defaultValue);
        }



        /// <summary>
        /// Ustawia opis dla kolumn, pamietając o ich jednoście jeżeli nalezy
        /// </summary>
        /// <param name="tableName">Nazwa tabeli</param>
        /// <param name="kolumna">opis - kolumna do ustawienia</param>
        public void SetColumnName_old(string tableName, DataGridViewColumn kolumna)
        {
            // The header text defaults to the column's DataPropertyName. When a unit is set, the
            // suffix " [<prefix><unit>]" is built from the enum names, omitting the prefix when it
            // is NaN. The same suffix is added to the tooltip, and the tooltip is copied into
            // ColumnSetup.hint.
            string prefix = "";
            kolumna.HeaderText = LoadTableConfigValue(tableName, kolumna.DataPropertyName, "text", kolumna.DataPropertyName);
            if (((ColumnSetup)kolumna.Tag).unit != SharedTools.EnumUnit.NaN)
            {
                prefix += " [";
                if (((ColumnSetup)kolumna.Tag).prefix != SharedTools.EnumPrefix.NaN)
                    prefix += ((ColumnSetup)kolumna.Tag).prefix.ToString();
                prefix += ((ColumnSetup)kolumna.Tag).unit.ToString() + "]";
                kolumna.HeaderText += prefix;
            }
            kolumna.HeaderCell.ToolTipText = LoadTableConfigValue(tableName, kolumna.DataPropertyName, "hint", kolumna.DataPropertyName) + prefix;
            ((ColumnSetup)kolumna.Tag).hint = kolumna.HeaderCell.ToolTipText;
        }

        public void SetColumnName(string tableName, ColumnSetup kolumna)
        {
            string prefix = "";

            // text keeps the bare caption, while headerText below also receives the unit suffix,
            // so both forms stay available on the ColumnSetup.
            kolumna.text = LoadTableConfigValue(tableName, kolumna.columnName, "text", kolumna.columnName);

            kolumna.headerText = kolumna.text;
            if (kolumna.unit != SharedTools.EnumUnit.NaN)
            {
                prefix += " [";
                if (kolumna.prefix != SharedTools.EnumPrefix.NaN)
                    prefix += kolumna.prefix.ToString();
                prefix += kolumna.unit.ToString() + "]";
                kolumna.headerText += prefix;
            }
            // The hint default is the column name, and it always ends with the unit suffix; the
            // suffix is empty when no unit is set.
            kolumna.hint = LoadTableConfigValue(tableName, kolumna.columnName, "hint", kolumna.columnName) + prefix;
        }
 
        #endregion
        #region Operacje na Protokole

        /// <summary>
        /// Returns the largest value of field among the object's rows. Example: values 3 and 7 give
        /// 7. With no rows MAX yields NULL, whose text does not parse, so int.MinValue is returned;
        /// non-integer maxima return int.MinValue too.
        /// </summary>
        public int GetLastIntValue(int TREk_1_ID, TableAndElements typ, string field)
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = "SELECT MAX(`" + field + "`) FROM `" + typ.ToString() + "` WHERE (`TAB_TreID`=" + TREk_1_ID.ToString() + ")";

            object tmp = owner.ExecuteScalar(command);
            int iRet;
            if (tmp != null)
                if (int.TryParse(tmp.ToString(), out iRet))
                    return iRet;
            return int.MinValue;
        }

        /// <summary>
        /// Dodaje nowe wiersze do tabeli
        /// </summary>
        /// <param name="typ">Typ tabeli (certyfikat lub protokół)</param>
        /// <param name="TREk_1_ID">IdTREK_1 wiersza zawierającego obiekt w TREE</param>
        /// <param name="dane">Lista danych dla nowych wierszy</param>
        /// <param name="undoText">opis UNDO</param>
        public void AddRow(long TREk_1_ID, TableAndElements typ, List<Dictionary<string, object>> dane, string undoText)
        {
            // ustalenie punktu powrotu
            if (!string.IsNullOrEmpty(undoText))
                owner.UNDOSetNewPoint(undoText);
            // Each dictionary becomes a separate INSERT, so a failure stops only that row and the
            // loop continues with the next one.
            for (int i = 0; i < dane.Count; i++)
            {
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
                // TABk_1_ID is dropped so the table assigns the key itself (in the ZalacznikE
                // schema above it is the INTEGER PRIMARY KEY). TAB_TreID is dropped because it is
                // always written first from TREk_1_ID, and naming the same column twice in an
                // INSERT fails. Both removals change the caller's dictionaries.
                if (dane[i].ContainsKey("TABk_1_ID"))
                    dane[i].Remove("TABk_1_ID"); // nie wiem po co to było
                
                if (dane[i].ContainsKey("TAB_TreID"))
                    dane[i].Remove("TAB_TreID"); // nie wiem po co to było
                
                command.CommandText = "INSERT INTO `" + typ.ToString() + "`";

                StringBuilder kolumny = new StringBuilder("`TAB_TreID`");
                // The object id goes in as a literal; every other value is a parameter named after
                // its column.
                StringBuilder wartosci = new StringBuilder(TREk_1_ID.ToString());
                foreach (KeyValuePair<string, object> parametr in dane[i])
                {
                    kolumny.Append(",`" + parametr.Key + "`");
                    wartosci.Append(",@" + parametr.Key);
                    // ustawianie parametru
                    if ((parametr.Value != null) &&
                        ((parametr.Value.GetType() == typeof(int)) ||
                           (parametr.Value.GetType() == typeof(long))))
                    {
                        // Boxed int and long values bind as Int64. Null or DBNull binds as an
                        // empty string, not SQL NULL, and anything else binds as a string.
                        // Example: {"TAB_Index":3,"X":null} gives "(`TAB_TreID`,`TAB_Index`,`X`)
                        // VALUES (42,@TAB_Index,@X)" with @X set to ''.
                        command.Parameters.Add("@" + parametr.Key, DbType.Int64);
                        command.Parameters["@" + parametr.Key].Value = parametr.Value;
                    }
                    else
                        if ((parametr.Value == null) ||
                            (parametr.Value is DBNull))
                    {
                        command.Parameters.Add("@" + parametr.Key, DbType.String);
                        command.Parameters["@" + parametr.Key].Value = "";
                    }
                    else
                    {
                        command.Parameters.Add("@" + parametr.Key, DbType.String);
                        command.Parameters["@" + parametr.Key].Value = parametr.Value;
                    }
                }
                // An empty dictionary produces no INSERT, but isModified is still set below.
                if (command.Parameters.Count > 0)
                {
                    command.CommandText += "(" + kolumny + ") VALUES (" + wartosci + ")";
                    // On failure the owner rolls back to the last entry of UNDOList, but only when
                    // this call created an undo point; without undoText earlier inserted rows
                    // stay. The error is logged either way.
                    if (!owner.ExecuteNonQuery(command))
                    {
                        //ststemy niepowodzenia UNDO
                        if (!string.IsNullOrEmpty(undoText))
                            owner.UNDORollbackTo(owner.UNDOList.Count - 1);

                        Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count + ") - nie udało się wykonać.");
                    }
                }
                command.Dispose();
                owner.isModified = true;
            }
        }
        public void AddRow(long TREk_1_ID, TableAndElements typ, System.Data.DataTable dane, string undoText)
        {
            // ustalenie punktu powrotu
            if (!string.IsNullOrEmpty(undoText))
                owner.UNDOSetNewPoint(undoText);

            // Removes the two columns from the caller's DataTable itself, for the same reasons as
            // in the dictionary overload, before any row is read.
            if (dane.Columns.IndexOf("TABk_1_ID") > -1)
                dane.Columns.Remove("TABk_1_ID"); // nie wiem po co to było

            if (dane.Columns.IndexOf("TAB_TreID") > -1)
                dane.Columns.Remove("TAB_TreID"); // nie wiem po co to było

            for (int i = 0; i < dane.Rows.Count; i++)
            {
                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
                command.CommandText = "INSERT INTO `" + typ.ToString() + "`";

                StringBuilder kolumny = new StringBuilder("`TAB_TreID`");
                StringBuilder wartosci = new StringBuilder(TREk_1_ID.ToString());

                for (int c = 0; c < dane.Columns.Count; c++)
                {

                    string columName = dane.Columns[c].ColumnName;
                    // DataTable cells hold DBNull rather than null, so the GetType call below is
                    // always reached with an object. Only int and long bind as Int64; other
                    // numeric types such as double or decimal bind as strings.
                    object value = dane.Rows[i][c];
              
                    kolumny.Append(",`" + columName + "`");
                    wartosci.Append(",@" + columName);
                    // ustawianie parametru
                    if ((value.GetType() == typeof(int)) ||
                           (value.GetType() == typeof(long)))
                    {
                        command.Parameters.Add("@" + columName, DbType.Int64);
                        command.Parameters["@" + columName].Value = value;
                    }
                    else
                        if ((value == null) ||
                            (value is DBNull))
                    {
                        command.Parameters.Add("@" + columName, DbType.String);
                        command.Parameters["@" + columName].Value = "";
                    }
                    else
                    {
                        command.Parameters.Add("@" + columName, DbType.String);
                        command.Parameters["@" + columName].Value = value;
                    }
                }
                // Each row is inserted on its own; a failed row triggers the rollback and logging,
                // and the loop then moves on.
                if (command.Parameters.Count > 0)
                {
                    command.CommandText += "(" + kolumny + ") VALUES (" + wartosci + ")";
                    if (!owner.ExecuteNonQuery(command))
                    {
                        //ststemy niepowodzenia UNDO
                        if (!string.IsNullOrEmpty(undoText))
                            owner.UNDORollbackTo(owner.UNDOList.Count - 1);

                        Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Rows.Count + ") - nie udało się wykonać.");
                    }
                }
                command.Dispose();
                owner.isModified = true;
            }
        }
        /// <summary>
        /// Wstawianie wierszy danych (relacja dla opisu sprawdzania)
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="TREk_1_ID"></param>
        /// <param name="fieldToRecalculate">Lista tablic, które muszą zostać przeliczone</param>
        /// <param name="dane"></param>
        /// <param name="undoText"></param>
        public void InsertRow(long TREk_1_ID, TableAndElements typ, List<string> fieldToRecalculate, List<Dictionary<string, object>> dane, string undoText)
        {
            if (!string.IsNullOrEmpty(undoText))
                owner.UNDOSetNewPoint(undoText);
            // The first row's TAB_Index and TAB_TreID mark the insertion point, so dane must be
            // non-empty and its first dictionary must contain both keys. They are read here
            // because both keys are removed further down.
            object insertIndex = dane[0]["TAB_Index"];
            object insertTreId = dane[0]["TAB_TreID"];

            // ustalenie przesunięć
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            // Opens a gap by moving every row of the object at or after the insertion index down
            // by the number of inserted rows. Example: inserting 2 rows at index 5 moves the old 5
            // and 6 to 7 and 8. This happens before the INSERTs so the new rows are not shifted
            // themselves. The result is not checked.
            command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`+" + dane.Count.ToString() +
                " WHERE ((TAB_TreID = @insertTreId) AND (TAB_Index>= @insertIndex))";
            command.Parameters.AddWithValue("@insertTreId", insertTreId);
            command.Parameters.AddWithValue("@insertIndex", insertIndex);
            owner.ExecuteNonQuery(command);
            command.Dispose();
            command = null;
            if (fieldToRecalculate == null)
                fieldToRecalculate = new List<string>();

            int addRowsNo_byElementNo = 0;
            // ustalenie liczby wstawianych wierszy z elementami
            for (int i = 0; i < dane.Count; i++)
            {
                // Counts only rows whose TAB_RowTyp text equals the DataRow number; title rows
                // take a TAB_Index slot but no place in the numbering columns.
                if (dane[i]["TAB_RowTyp"].ToString() == ((int)Table.ProtocolTableBase.rowType.DataRow).ToString())
                    addRowsNo_byElementNo++;
            }

            // Ustalenie przesunięcie pozostałych tabel
            for (int i = 0; i < fieldToRecalculate.Count; i++)
            {
                command = new System.Data.SQLite.SQLiteCommand();
                // Each listed numbering column grows by the count of data rows, only where it is
                // not NULL. After the first update the shifted rows still satisfy TAB_Index >=
                // insertIndex. Example: inserting 3 rows of which 2 are data rows moves TAB_Index
                // by 3 and these columns by 2.
                command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[i] + "`=`" + fieldToRecalculate[i] +
                    "`+" + addRowsNo_byElementNo.ToString() + " WHERE ((TAB_TreID = @insertTreId) AND (TAB_Index>= @insertIndex" +
                    ") AND (`" + fieldToRecalculate[i] + "` IS NOT NULL))";
                command.Parameters.AddWithValue("@insertTreId", insertTreId);
                command.Parameters.AddWithValue("@insertIndex", insertIndex);
              owner.ExecuteNonQuery(command);
                command.Dispose();
                command = null;
            }

            // wpisanie wiesza
            for (int i = 0; i < dane.Count; i++)
            {
                command = new System.Data.SQLite.SQLiteCommand();
                command.CommandText = "INSERT INTO `" + typ.ToString() + "` ";

                // Same key removal and value typing as AddRow. Here the type tests use "is", so a
                // null value falls through to the empty-string branch.
                if (dane[i].ContainsKey("TABk_1_ID"))
                    dane[i].Remove("TABk_1_ID");// nie wiem po co to bylo

                if (dane[i].ContainsKey("TAB_TreID"))
                    dane[i].Remove("TAB_TreID");// nie wiem po co to bylo

                StringBuilder kolumny = new StringBuilder("`TAB_TreID`");
                StringBuilder wartosci = new StringBuilder(TREk_1_ID.ToString());
                foreach (KeyValuePair<string, object> parametr in dane[i])
                {
                    kolumny.Append(",`" + parametr.Key + "`");
                    wartosci.Append(",@" + parametr.Key);
                  
                    // ustawianie parametru
                    if ((parametr.Value is int) ||
                        (parametr.Value is long))
                    {
                        command.Parameters.Add("@" + parametr.Key, DbType.Int64);
                        command.Parameters["@" + parametr.Key].Value = parametr.Value;
                    }
                    else
                        if ((parametr.Value == null) ||
                            (parametr.Value is DBNull))
                    {
                        command.Parameters.Add("@" + parametr.Key, DbType.String);
                        command.Parameters["@" + parametr.Key].Value = "";
                    }
                    else
                    {
                        command.Parameters.Add("@" + parametr.Key, DbType.String);
                        command.Parameters["@" + parametr.Key].Value = parametr.Value;
                    }
                }
                if (command.Parameters.Count > 0)
                {
                    command.CommandText += "(" + kolumny + ") VALUES (" + wartosci + ")";
                    // A failed INSERT rolls back to the last undo entry when one was created. The
                    // index shifts made above are part of that same undo span.
                    if (!owner.ExecuteNonQuery(command))
                    {
                        //ststemy niepowodzenia UNDO
                        if (!string.IsNullOrEmpty(undoText))
                            owner.UNDORollbackTo(owner.UNDOList.Count - 1);

                        Logger.WriteError("ProtocolClassTableAndElements.InsertRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count + ") - nie udało się wykonać.");
                    }
                }
                command.Dispose();
                owner.isModified = true;
            }
        }
        /// <summary>
        /// Uaktualnia wszystkie pola wg tablicy
        /// </summary>
        /// <param name="typ"></param>
        /// <param name="TREk_1_ID"></param>
        /// <param name="TABk_1_ID"></param>
        /// <param name="dane">dane do uaktualnienia</param>
        /// <param name="undoText"></param>
        public void UpdateRow(long TREk_1_ID, TableAndElements typ, int TABk_1_ID, Dictionary<string, object> dane, string undoText)
        {
            // ustalenie punktu powrotu
            if (!string.IsNullOrEmpty(undoText))
                owner.UNDOSetNewPoint(undoText);

            // Builds "SET `col`=@col,..." from the dictionary. int binds as Int32, long as Int64,
            // and everything else as a string, with null written as "". The row is matched by both
            // object id and row id.
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = "UPDATE `" + typ.ToString() + "` SET ";

            StringBuilder wartosci = new StringBuilder();

            foreach (KeyValuePair<string, object> parametr in dane)
            {
                if (wartosci.Length > 0)
                    wartosci.Append(",");
                wartosci.Append("`" + parametr.Key + "`=@" + parametr.Key);
                // ustawianie parametru
                if ((parametr.Value != null) && (parametr.Value.GetType() == typeof(int)))
                {
                    command.Parameters.Add("@" + parametr.Key, DbType.Int32);
                    command.Parameters["@" + parametr.Key].Value = parametr.Value;
                }
                else
                    if ((parametr.Value != null) && (parametr.Value.GetType() == typeof(long)))
                {
                    command.Parameters.Add("@" + parametr.Key, DbType.Int64);
                    command.Parameters["@" + parametr.Key].Value = parametr.Value;

                }
                else
                {
                    command.Parameters.Add("@" + parametr.Key, DbType.String);
                    command.Parameters["@" + parametr.Key].Value = parametr.Value ?? "";
                }
            }
            // An empty dictionary builds no statement, yet isModified is still set.
            if (command.Parameters.Count > 0)
            {
                command.CommandText += wartosci + " WHERE ((`TAB_TreID` = " + TREk_1_ID.ToString() +
                ") AND (`TABk_1_ID`=" + TABk_1_ID.ToString() + "))";
                if (!owner.ExecuteNonQuery(command))
                {
                    //ststemy niepowodzenia UNDO
                    if (!string.IsNullOrEmpty(undoText))
                        owner.UNDORollbackTo(owner.UNDOList.Count - 1);

                    Logger.WriteError("ProtocolClassTableAndElements.AddRow(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",DaneCount:" + dane.Count + ") - nie udało się wykonać.");
                }
            }
            command.Dispose();
            owner.isModified = true;
        }

        /// <summary>
        /// Writes one column as a string value; the row is matched by TABk_1_ID alone, and
        /// TREk_1_ID does not enter the query. Undo handling is left to owner.Execute with
        /// undoString.
        /// </summary>
        public void InsertValue(long TREk_1_ID, TableAndElements typ, long TABk_1_ID, string columnName, string value, string undoString)
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + columnName + "` = @" + columnName + " WHERE `TABk_1_ID` = " + TABk_1_ID.ToString();
            command.Parameters.Add("@" + columnName, DbType.String);
            command.Parameters["@" + columnName].Value = value;
            owner.Execute(command, undoString);
            owner.isModified = true;
        }
        /// <summary>
        /// Usunięcie wierszy tabeli z pomiarami
        /// </summary>
        /// <param name="TREk_1_ID">Id obietu 1</param>
        /// <param name="typ">Tablice</param>
        /// <param name="listaDoUsuniecia">Usuwane wiersze. Format: rowIndex,id (rowIndex-index wiersza, id)</param>
        /// <param name="fieldToRecalculate">Lista kolumn do przeliczenia</param>
        /// <param name="UndoString">opis UNDO</param>
        public void DeleteRows(long TREk_1_ID, TableAndElements typ, List<paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string UndoString)
        {
            // Adds TAB_Index to the caller's list itself, so the data-row pass below renumbers the
            // display index together with the listed numbering columns. The caller's
            // listaDoUsuniecia is also changed, as title entries are removed from it. The pass
            // expects entries in ascending index order.
            if (fieldToRecalculate == null)
                fieldToRecalculate = new List<string>();
            fieldToRecalculate.Add("TAB_Index");



            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();

            // usunięcie wierszy tytułowych 
            List<long> indeksyTytulowe = new List<long>();
            // Title rows are handled from the end of the list backwards, so RemoveAt(i) does not
            // disturb the entries still to be visited, and each title's index is applied before
            // any lower title has shifted the rows. Only the first executed statement carries
            // UndoString; later ones get null.
            for (int i = listaDoUsuniecia.Count - 1; i >= 0; i--)
            {
                if (listaDoUsuniecia[i].typ == Table.ProtocolTableBase.rowType.TitleRow)
                {
                    command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString() +
                        " AND `TAB_RowTyp` = " + ((int)Table.ProtocolTableBase.rowType.TitleRow).ToString() +
                        " AND `TABk_1_ID` = " + listaDoUsuniecia[i].id.ToString();
                    owner.Execute(command, UndoString);
                    UndoString = null;

                    //przesuwanie indexów w tabeli po usunięcia zadania i jego badań typu INTEGER tab = tab-1
                    command = new System.Data.SQLite.SQLiteCommand();
                    // Deleting one title row closes its gap by moving every later row up one
                    // place. Only TAB_Index is shifted here; the numbering columns do not count
                    // title rows.
                    command.CommandText = "UPDATE `" + typ.ToString() + "` SET `TAB_Index`=`TAB_Index`-1 WHERE ((TAB_TreID = " +
                        TREk_1_ID + ") AND (TAB_Index>= " + listaDoUsuniecia[i].index + ") AND (`TAB_Index` IS NOT NULL))";
                    owner.ExecuteNonQuery(command);
                    // usuniecie wiersza z tablicy
                    indeksyTytulowe.Add(listaDoUsuniecia[i].index);
                    listaDoUsuniecia.RemoveAt(i);
                }
            }

            List<paraIdTypWiersza> usuwanieZRzedu = new List<paraIdTypWiersza>();
            // Counts data rows already deleted in earlier runs; their deletion already lowered
            // later indexes, so it is subtracted from each run's stored start index.
            long przesuniecie = 0;
            for (int i = 0; i < listaDoUsuniecia.Count; i++)
            {
                usuwanieZRzedu.Add(listaDoUsuniecia[i]);
                // The i >= Count-1 test comes first, which keeps [i+1] from being read past the
                // end. A run closes at the last entry or wherever the next index is not
                // consecutive.
                if ((i >= listaDoUsuniecia.Count - 1) ||
                    ((listaDoUsuniecia[i].index + 1) != listaDoUsuniecia[i + 1].index))
                {
                    // usunięcie wierzy z RowTyp=0 danych
                    command = new System.Data.SQLite.SQLiteCommand();
                    // Deletes the whole run of data rows in one statement. The TAB_RowTyp
                    // condition keeps a title row with a listed id from being removed here.
                    StringBuilder cmdString = new StringBuilder("DELETE FROM `" + typ.ToString() + "` WHERE");
                    cmdString.Append("`TAB_TreID` = " + TREk_1_ID.ToString() );
                    cmdString.Append(" AND `TAB_RowTyp` = " + ((int)Table.ProtocolTableBase.rowType.DataRow).ToString());
                    cmdString.Append(" AND `TABk_1_ID` IN (");
                    for (int j = 0; j < usuwanieZRzedu.Count; j++)
                    {
                        if (j > 0)
                            cmdString.Append(",");
                        cmdString.Append(usuwanieZRzedu[j].id.ToString());
                    }
                    cmdString.Append(")");
                    command.CommandText = cmdString.ToString();
                    owner.Execute(command, UndoString);
                    UndoString = null;

                    //przesuwanie indexów w tabeli po usunięcia zadania i jego badań typu INTEGER tab = tab-1
                    long indexPoczatku = usuwanieZRzedu[0].index - przesuniecie;
                    // Each title deleted above that sat before this run lowers the run's start by
                    // one. Example: data rows 3,4,7 with no titles: run [3,4] starts at 3 and
                    // shifts rows >= 3 by 2; run [7] starts at 7-2 = 5 and shifts rows >= 5 by 1.
                    // A title at 2 would make the first start 2.
                    foreach (long indeksTytulu in indeksyTytulowe)
                        if (indeksTytulu < usuwanieZRzedu[0].index)
                            indexPoczatku--;
                    string IndexZacznijOd = indexPoczatku.ToString();

                    // przesuwanie zadan i badan

                    for (int j = 0; j < fieldToRecalculate.Count; j++)
                    {
                        command = new System.Data.SQLite.SQLiteCommand();
                        // Subtracts the run length from each listed column, TAB_Index included,
                        // for rows at or after the computed start, skipping NULLs.
                        command.CommandText = "UPDATE `" + typ.ToString() + "` SET `" + fieldToRecalculate[j] + "`=`"
                            + fieldToRecalculate[j] + "`-" + usuwanieZRzedu.Count.ToString() + " WHERE ((`TAB_TreID` = "
                            + TREk_1_ID.ToString() + ") AND (`TAB_Index`>= " + IndexZacznijOd + ") AND (`" + fieldToRecalculate[j] +
                            "` IS NOT NULL))";
                        owner.ExecuteNonQuery(command);
                    }
                    przesuniecie += usuwanieZRzedu.Count;
                    usuwanieZRzedu.Clear();
                }
            }

            owner.isModified = true;
        }
        /// <summary>
        /// Removes every row of the object from the given table in one statement, handing undo to
        /// owner.Execute.
        /// </summary>
        public void DeleteRows(long TREk_1_ID, TableAndElements typ, string UndoString)
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
            owner.Execute(command, UndoString);
            owner.isModified = true;
        }

        /// <summary>
        /// Performs the same statement as DeleteRows(long, TableAndElements, string).
        /// </summary>
        public void DeleteElement(long TREk_1_ID, TableAndElements typ, string UndoString)
        {
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
            command.CommandText = "DELETE FROM `" + typ.ToString() + "` WHERE `TAB_TreID` = " + TREk_1_ID.ToString();
            owner.Execute(command, UndoString);
            owner.isModified = true;
        }
        /// <summary>
        /// For each segment it shifts the moved rows' TAB_Index by one toward the neighbour, then
        /// moves the neighbour the other way by moveRowsCount. Example: up, ids 10,11 at 5,6 with
        /// neighbour id 9 at 4 end at 4,5 and 6. Rows are matched by id only. On the first failed
        /// step it rolls back when undoText was given, logs, returns false, and skips the remaining
        /// segments.
        /// </summary>
        public bool MoveRows(long TREk_1_ID, TableAndElements typ, bool up, List<moveSegment> segmenty,
            Table.SpecificColumnNameClass specyficzneKolumny, string undoText)
        {
            // ustalenie punktu powrotu
            if (!string.IsNullOrEmpty(undoText))
                owner.UNDOSetNewPoint(undoText);

            // One command object is reused for every statement; each step overwrites CommandText
            // before executing.
            System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();

            for (int i = 0; i < segmenty.Count; i++)
            {
                StringBuilder zapytanie = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
                if (up)
                    zapytanie.Append("`" + specyficzneKolumny.ColumnNameTAB_Index + "` = `" + specyficzneKolumny.ColumnNameTAB_Index + "`- 1 ");
                else
                    zapytanie.Append("`" + specyficzneKolumny.ColumnNameTAB_Index + "` = `" + specyficzneKolumny.ColumnNameTAB_Index + "`+ 1 ");

                zapytanie.Append(" WHERE `" + specyficzneKolumny.ColumnNameTABk_1_ID + "` IN (" + segmenty[i].idMoveRowList + ")");
                command.CommandText = zapytanie.ToString();

                if (!owner.ExecuteNonQuery(command))
                {
                    if (!string.IsNullOrEmpty(undoText))
                        owner.UNDORollbackLast();
                    
                    Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:"
                        + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok1.");
                    command.Dispose();
                    return false;
                }

                // odłączam kolumnę nr porządkowy gdy jest to tablica, tzn wierszTytułowy 
                if (segmenty[i].typSasiada == Table.ProtocolTableBase.rowType.DataRow)
                {
                    // Only moved rows that are data rows get their ColumnNo shifted by one; moved
                    // title rows keep theirs.
                    zapytanie = new StringBuilder("UPDATE `" + typ.ToString() + "` SET ");
                    if (up)
                        zapytanie.Append("`" + specyficzneKolumny.ColumnNo + "` = `" + specyficzneKolumny.ColumnNo + "`- 1 ");
                    else
                        zapytanie.Append("`" + specyficzneKolumny.ColumnNo + "` = `" + specyficzneKolumny.ColumnNo + "`+ 1 ");
                    zapytanie.Append(" WHERE `" + specyficzneKolumny.ColumnNameTABk_1_ID + "` IN (" + segmenty[i].idMoveRowList + ")");
                    zapytanie.Append(" AND `" + specyficzneKolumny.ColumnNameRowTyp + "`=" + ((long)Table.ProtocolTableBase.rowType.DataRow));
                    command.CommandText = zapytanie.ToString();
                    if (!owner.ExecuteNonQuery(command))
                    {
                        if (!string.IsNullOrEmpty(undoText))
                            owner.UNDORollbackLast();
                        Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:"
                            + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok1A.");
                        command.Dispose();
                        return false;
                    }
                }


                // Step 2 pushes the neighbour past the whole moved block, in the direction
                // opposite to step 1.
                command.CommandText = "UPDATE `" + typ.ToString() + "` SET " +
                    "`TAB_Index`= " +
                    "`TAB_Index`";

                if (up)
                {
                    command.CommandText += "+";
                }
                else
                {
                    command.CommandText += "-";
                }
                command.CommandText += segmenty[i].moveRowsCount.ToString();
                command.CommandText += " WHERE `TABk_1_ID`=" + segmenty[i].idSasiada.ToString();

                if (!owner.ExecuteNonQuery(command))
                {
                    if (!string.IsNullOrEmpty(undoText))
                        owner.UNDORollbackLast();

                    Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:"
                        + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok2.");
                    command.Dispose();
                    return false;
                }


                // odłączam kolumnę nr porządkowy gdy jest to tablica tzn wiersz tytułowy
                if (segmenty[i].typSasiada == Table.ProtocolTableBase.rowType.DataRow)
                {
                    // The neighbour's ColumnNo moves by testRowCount rather than by moveRowsCount,
                    // since title rows in the block take TAB_Index slots but no numbers.
                    command.CommandText = "UPDATE `" + typ.ToString() + "` SET " +
                        "`" + specyficzneKolumny.ColumnNo + "`= `" + specyficzneKolumny.ColumnNo + "`";
                    if (up)
                    {
                        command.CommandText += "+";
                    }
                    else
                    {
                        command.CommandText += "-";
                    }
                    command.CommandText += segmenty[i].testRowCount.ToString();
                    command.CommandText += " WHERE `" + specyficzneKolumny.ColumnNameTABk_1_ID + "`=" + segmenty[i].idSasiada.ToString();

                    if (!owner.ExecuteNonQuery(command))
                    {
                        if (!string.IsNullOrEmpty(undoText))
                            owner.UNDORollbackLast();

                        Logger.WriteError("ProtocolClassTableAndElements.MoveRows(" + TREk_1_ID.ToString() + "," + typ.ToString() + ",up:" + up.ToString() + ",opositeRow:" + segmenty[i].idSasiada.ToString() + ",rowToMove:"
                            + segmenty[i].idMoveRowList + ") - nie udało się przesunać - krok2A.");
                        command.Dispose();
                        return false;
                    }
                }
            }
            owner.isModified = true;
            return true;
        }
        #endregion


        public void SaveData(TableAndElements typ, long TREk_1_ID, string name, string value)
        {
            // Stores a value per object under "TableAndElements.<member>.<id>.<name>" in the
            // owner's short-string settings. Example: ZalacznikA, 12, "x" gives
            // "TableAndElements.ZalacznikA.12.x".
            owner.SettingShortStringZapisz("TableAndElements." + typ + "." + TREk_1_ID.ToString() + "." + name, value);
        }
        public string LoadData(TableAndElements typ, long TREk_1_ID, string name)
        {
            // Reads the key built by SaveData; the null default means a value that was never saved
            // comes back as null.
            return owner.SettingShortStringGet("TableAndElements." + typ + "." + TREk_1_ID.ToString() + "." + name, null);
        }

        #region Pobieranie uwag 

        /// <summary>
        /// Pobiera wszystkie uwagi z dostarczonych tabel
        /// </summary>
        /// <param name="tabele">podana tabale, w przypadku null brane sa wszystkie tabele</param>
        /// <returns>Tabela wypelniona odpowiednio</returns>
        public DataTable GetUwagiFromTestRow(List<TableAndElements> tabele)
        {
            

            // Every column is added without a type, so each holds strings. Numbers written later,
            // such as UWA_No -1, are stored as their text.
            System.Data.DataTable tabelaUwagi = new System.Data.DataTable();
            tabelaUwagi.BeginInit();
            tabelaUwagi.Columns.Add("TAB_TreID");
            tabelaUwagi.Columns.Add("UWA_TableTyp");
            tabelaUwagi.Columns.Add("UWA_RowTyp");
            tabelaUwagi.Columns.Add("UWA_No");
            tabelaUwagi.Columns.Add("UWA_Symbol");
            tabelaUwagi.Columns.Add("UWA_Name");
            tabelaUwagi.Columns.Add("UWA_Comments");
            tabelaUwagi.EndInit();

            // A null list stands for all measurement tables. A list passed in is itself shortened
            // below by the missing tables and by ZalacznikE.
            if (tabele == null)
            {
                tabele = new List<TableAndElements>();
                tabele.AddRange(GetOnlyTable());
                tabele.Remove(TableAndElements.ZalacznikE);
            }

            // pominięcie tych tabel, których nie ma w bazie danych;
            for (int i = tabele.Count - 1; i > -1; i--)
            {
                // Missing tables are removed in reverse order so RemoveAt does not skip entries;
                // the check uses owner.TableExist by name.
                if (!owner.TableExist(tabele[i].ToString()))
                    tabele.RemoveAt(i);
            }

            // ZalacznikE is excluded even when the caller asked for it explicitly.
            if (tabele.Contains(TableAndElements.ZalacznikE))
                tabele.Remove(TableAndElements.ZalacznikE); // pominięcie Elementów

            // BeginLoadData suspends notifications and constraint checks while the recursive walk
            // adds rows.
            tabelaUwagi.BeginLoadData();
            // The walk starts from the children of node id 0 in Program.protokol's object tree.
            TreeNode[] nody = Program.protokol.ObiectTree.GetNodsChildFor(0);
            AnalizeUwagiForChildren(nody, tabelaUwagi, tabele);
            tabelaUwagi.EndLoadData();
            return tabelaUwagi;
        }
        /// <summary>
        /// Analizuje od najniższego obietu do głownego szukając uwag,
        /// </summary>
        /// <param name="dzieci">Wezły które analizujemy</param>
        /// <param name="tabelaUwagi">tabela do dopisania uwag</param>
        /// <param name="tabele">Podane tabele do wyszukania</param>
        private void AnalizeUwagiForChildren(TreeNode[] dzieci, DataTable tabelaUwagi, List<TableAndElements> tabele)
        {
            // Depth-first pre-order: each object's comments are appended before its children's, so
            // the output follows the tree order. Each node's Tag must be a
            // ProtocolClassTree.TreeObject, or the cast throws.
            for (int i = 0; i < dzieci.Length; i++)
            {
                GetUwagiDlaObiektu((ProtocolClassTree.TreeObject)dzieci[i].Tag, tabelaUwagi, tabele);
                TreeNode[] childNode = Program.protokol.ObiectTree.GetNodsChildFor(((ProtocolClassTree.TreeObject)dzieci[i].Tag).TREk_1_ID);
                AnalizeUwagiForChildren(childNode, tabelaUwagi, tabele);
            }
        }
        /// <summary>
        /// Wczytuje wszystkie uwagi dla wybranego obietu z podanych tabli
        /// </summary>
        /// <param name="objekt">objekt</param>
        /// <param name="tabelaUwag">tabela przechowujaca uwagi</param>
        /// <param name="tabele">Tabele, w których mają zostać znalezione uwagi</param>
        private void GetUwagiDlaObiektu(ProtocolClassTree.TreeObject objekt, DataTable tabelaUwag, List<TableAndElements> tabele)
        {
            // For each table it adds the rows of this object whose comments column is not empty,
            // ordered by ColumnNo. NULL comments also drop out, because NULL<>'' is not true.
            // Objects with no such rows add nothing.
            bool objektAdded = false;
            for (int i = 0; i < tabele.Count; i++)
            {
                Table.SpecificColumnNameClass columNames = new Table.SpecificColumnNameClass(tabele[i]);

                System.Data.SQLite.SQLiteCommand command = new System.Data.SQLite.SQLiteCommand();
                // The table number and the title-row number are written as literal text columns,
                // so every imported row is tagged with its source table and with the title row
                // type.
                command.CommandText = "SELECT `TAB_TreID`,'" + (((int)tabele[i]).ToString()) + "' AS `UWA_TableTyp`,'" + (((int)Table.ProtocolTableBase.rowType.TitleRow).ToString()) + "' AS `UWA_RowTyp`,`" + columNames.ColumnNo + "` AS `UWA_No`,`" + columNames.ColumnSymbol + "` AS `UWA_Symbol`,`" + columNames.ColumnTitleText + "` AS `UWA_Name`,`" + columNames.ColumnUwagi + "` AS `UWA_Comments` FROM `" + tabele[i].ToString() + "` WHERE `" + columNames.ColumnTreeID + "`=" +
                    objekt.TREk_1_ID.ToString() + " AND `" + columNames.ColumnUwagi + "`<>'' ORDER BY `" + columNames.ColumnNo + "`";
                System.Data.DataTable result = new System.Data.DataTable();
                if (owner.Execute(command, result) && result.Rows.Count > 0)
                {
                    // The object header row is added once, before the first table with hits, so
                    // its UWA_TableTyp is that first table. It carries UWA_RowTyp "0", UWA_No -1
                    // and the object's full tree path.
                    if (!objektAdded)
                    {
                        // dodanie nagłówku obiektu
                        System.Data.DataRow row = tabelaUwag.NewRow();
                        row["TAB_TreID"] = objekt.TREk_1_ID;
                        row["UWA_TableTyp"] = (int)tabele[i];
                        row["UWA_RowTyp"] = "0";
                        row["UWA_No"] = -1;
                        row["UWA_Name"] = owner.ObiectTree.GetFullStringPathTo(objekt.TREk_1_ID);
                        tabelaUwag.Rows.Add(row);
                        objektAdded = true;
                    }

                    // dodanie nagłówku tabeli
                    DataRow newrow = tabelaUwag.NewRow();
                    newrow["TAB_TreID"] = objekt.TREk_1_ID;
                    newrow["UWA_TableTyp"] = (int)tabele[i];
                    newrow["UWA_RowTyp"] = ((int)Table.ProtocolTableBase.rowType.DataRow).ToString();
                    newrow["UWA_No"] = 0;
                    newrow["UWA_Name"] = TableAndObjectElements_Title(tabele[i]);
                    tabelaUwag.Rows.Add(newrow);
                    for (int j = 0; j < result.Rows.Count; j++)
                    {
                        // ImportRow copies values by matching column names, which is why the
                        // SELECT aliases every column to a UWA_ name or TAB_TreID.
                        tabelaUwag.ImportRow(result.Rows[j]);
                    }
                }
            }
        }
        #endregion

        #region Next date tests
        /// <summary>
        /// Sprawdz czy jest jakaś następna data
        /// </summary>
        /// <param name="tabele">Koncertuje po obietach wchodzacych w te tabele</param>
        /// <returns>Czy istnieje jakaś data sprawdzenia, ktorej kolejny termin jest wpisany</returns>
        public bool HasAnyNextSpecificTestDate(List<TableAndElements> tabele)
        {
            // Answers false for any list, null included, without querying any table.
            return false;
        }
        #endregion
    }
}
