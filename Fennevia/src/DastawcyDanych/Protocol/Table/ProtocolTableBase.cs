using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Fennevia.DastawcyDanych.BazaDanych;
using System.Windows.Forms;

namespace Fennevia.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// klasa tabelki reprezentująca protokoly
    /// </summary>
    public class ProtocolTableBase
    {
        /// <summary>
        /// typ wiersza
        /// </summary>
        [Flags]
        public enum rowType : long
        {
            /// <summary>
            /// nie określony
            /// </summary>
            NaN = 0,
            /// <summary>
            /// wiersz danych - dane lub dane z ocena
            /// </summary>
            DataRow = 1,
            /// <summary>
            /// wiersz tytułu drzewa - tytuł drzewa obok może być pomiar oraz uwagi
            /// </summary>
            TitleRow = 2
        }

        protected long _TREk_1_ID = -1;
        /// <summary>
        /// gdyby przyszło czytać - to być może przyda się czytać z poziomu wiersza
        /// </summary>
        public long TREk_1_ID{get{return _TREk_1_ID;}}
        /// <summary>
        /// typ protokolu
        /// </summary>
        public TableAndElements TypProtokolu;

        /// <summary>
        /// tytuł protokolu
        /// </summary>
        public string ProtocolTitle
        {
            get
            {
                return Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(this.TypProtokolu);
            }
        }

        /// <summary>
        /// nazwy specyficznych kolumn
        /// </summary>
        protected SpecificColumnNameClass specyficzneKolumny;
        /// <summary>
        /// opcje kolumn
        /// </summary>
        public Dictionary<string, ColumnSetup> columnOptions;

        /// <summary>
        /// tabela powiązań pobiera wymagana szczegółowość
        /// </summary>
        protected DataTable tabelaPowiazan;
        /// <summary>
        /// cache gotowych wierszy
        /// </summary>
        protected List<DataRow> CacheRow;
        private const int delta = 100;

        #region fabryka_tabeli

        /// <summary>
        /// fabryka protokolow
        /// </summary>
        /// <param name="typ">typ</param>
        /// <param name="TREk_1_ID">identyfikator protokolu</param>
        public static ProtocolTableBase CreateProtocolTable(TableAndElements typ,long TREk_1_ID)
        {
            switch (typ)
            {
                case TableAndElements.TableR01:
                    return new ProtocolTableR01(TREk_1_ID);

                case TableAndElements.TableR02:
                    return new ProtocolTableR02(TREk_1_ID);

                case TableAndElements.TableR02b:
                    return new ProtocolTableR02b(TREk_1_ID);

                case TableAndElements.TableR02c:
                    return new ProtocolTableR02c(TREk_1_ID);
                case TableAndElements.TableR02d:
                    return new ProtocolTableR02d(TREk_1_ID);
                case TableAndElements.TableR03://Wymuszenie składowe zerowej WSN
                    return new ProtocolTableR03(TREk_1_ID);

                case TableAndElements.TableR03a:
                    return new ProtocolTableR03a(TREk_1_ID);

                case TableAndElements.TableR03b:
                    return new ProtocolTableR03b(TREk_1_ID);

                case TableAndElements.TableR03c:
                    return new ProtocolTableR03c(TREk_1_ID);

                case TableAndElements.TableR04:
                    return new ProtocolTableR04(TREk_1_ID);

                case TableAndElements.TableR04a:
                    return new ProtocolTableR04a(TREk_1_ID);

                case TableAndElements.TableR04b:
                    return new ProtocolTableR04b(TREk_1_ID);

                case TableAndElements.TableR05b:
                    return new ProtocolTableR05b(TREk_1_ID);

                case TableAndElements.TableR05f:
                    return new ProtocolTableR05f(TREk_1_ID);

                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// konstruktor
        /// </summary>
        public ProtocolTableBase()
        {
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="TREk_1_ID">id drzewa</param>
        public ProtocolTableBase(long TREk_1_ID)
        {
            _TREk_1_ID = TREk_1_ID;
            SetGroupField();
        }

        /// <summary>
        /// Kontruuje klase jeżeli nie istnieje
        /// </summary>
        public SpecificColumnNameClass SpecyficzneKolumny {
            get {
                if (specyficzneKolumny == null)
                {
                    specyficzneKolumny = new SpecificColumnNameClass(this.TypProtokolu);
                }
                return specyficzneKolumny;
            }
        }

        /// <summary>
        /// tworzy liste kolejnych dodatkowych informacji do pobrania podczas przeliczania
        /// </summary>
        /// <param name="lista">lista</param>
        protected virtual void GenerateExtraFieldToRecalculate(ref List<string> lista){
            if (lista == null)
            {
                lista = new List<string>();
            }

            lista.Add("TAB_1");
        }

        /// <summary>
        /// zwraca ostatni wpisany TAB_1 | jeżeli tabela pusta-> zwraca 0
        /// </summary>
        /// <returns></returns>
        protected long GetLastTAB_1()
        {
            // Assumes ReLoadRow has run; tabelaPowiazan is null before that.
            if (tabelaPowiazan.Rows.Count == 0)
            {
                return 0;
            }

            object obj = null;
            int i=0;
            // Walks backwards from the last row until a row holds a long TAB_1; title rows or rows
            // without a number are skipped.
            while (!(obj is long))
            {
                i++;
                //jeżeli i wkracza poza wiersze i dalej null -> oznacza ze nie ma ani jednego wiersza z TAB_1 i zwróć 0
                if (i > tabelaPowiazan.Rows.Count)
                {
                    obj = (long)0;
                    break;
                }
                obj = ValueNeed(tabelaPowiazan.Rows.Count - i, "TAB_1");
            }

            return (long)obj;
        }

        protected virtual string GetLastSybol() {

            if(tabelaPowiazan.Rows.Count == 0)
            {
                return null;
            }

            //jeżeli ostatni wiersz to tytuł protokolu to zwraca null
            if (GetRowType(tabelaPowiazan.Rows.Count - 1) == rowType.TitleRow)
            {
                return null;
            }

            object val = ValueNeed(tabelaPowiazan.Rows.Count - 1, this.SpecyficzneKolumny.ColumnSymbol);
            if (val != null)
            {
                return val.ToString();
            }
            return null;
        }

        protected virtual string GetSybolForElement(int rowIndex) {

            if (tabelaPowiazan.Rows.Count == 0)
            {
                return null;
            }

            //jeżeli poprzedni wiersz to tytuł protokolu to zwraca null
            if (GetRowType(rowIndex-1) == rowType.TitleRow)
            {
                return null;
            }

            object val = ValueNeed(rowIndex-1, this.SpecyficzneKolumny.ColumnSymbol);
            if (val != null)
            {
                return val.ToString();
            }
            return null;
        }


		/// <summary>
        /// generuje tere
        /// </summary>
        /// <returns></returns>
        protected virtual string createString()
        {
            // The column list is left open without a closing parenthesis so subclasses can append
            // their own columns and close it.
            return "CREATE TABLE IF NOT EXISTS `" + TypProtokolu.ToString() + 
                "`(TABk_1_ID INTEGER PRIMARY KEY," +
                "TAB_TreID INTEGER," +
                "TAB_RowTyp INTEGER," +
                "TAB_Index INTEGER," +
                "TAB_1 INTEGER" +
                ",TAB_ImportFrom TEXT";
        }

        /// <summary>
        /// zwraca informacje czy tabela już istnieje (do podpięcia w tworzeniu nowego protokolu)
        /// </summary>
        /// <returns></returns>
        protected bool TRECreateTable()
        {
            // An existing table counts as success, so calling this again for the same protocol
            // type is harmless.
            if (Program.protokol.TableExist(this.TypProtokolu.ToString()))
            {
                return true;
            }

            return Program.protokol.TableAndProtocolElements.CreateTable(this.createString());
        }

        /// <summary>
        /// czy załączyć normy do import pliku
        /// </summary>
        /// <returns></returns>
        protected bool IncludeNormsInProtocolFile()
        {
            return true;
        }

        /// <summary>
        /// załaduj normy z pliku do bazy danych
        /// </summary>
        protected void LoadNormsFromProtocolFile()
        {
        }

        /// <summary>
        /// porównaj normę z plików z normami z bazy danych
        /// sprawdza czy testy są zgodne pod względem norm!
        /// </summary>
        /// <returns></returns>
        protected bool CompareNorm()
        {
            return true;
        }

        /// <summary>
        /// przeładowuje protokol
        /// </summary>
        /// <returns></returns>
        public int ReLoadRow()
        {
            // The link table holds only the row keys; the full rows are loaded lazily into
            // CacheRow, which starts as one null slot per link row.
            tabelaPowiazan = Program.protokol.TableAndProtocolElements.LoadRowsLinkTable(TypProtokolu, _TREk_1_ID);
            CacheRow = new List<DataRow>();
            CacheRow.AddRange(new DataRow[tabelaPowiazan.Rows.Count]);

            return tabelaPowiazan.Rows.Count;
        }

        /// <summary>
        /// zwraca dane protokolu (pobiera wszystkie pola z bazy danych)
        /// </summary>
        /// <returns></returns>
        public DataTable ReLoadRowDataSource()
        {
            return Program.protokol.TableAndProtocolElements.LoadFullTable(TypProtokolu, _TREk_1_ID);
        }

        /// <summary>
        /// za komórk z cache
        /// </summary>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        protected void addToCache(int startIndex, int endIndex)
        {
            int[] idElementow =new int[endIndex - startIndex + 1];
            int j = 0;
            for (int i = startIndex; i <= endIndex; i++)
            {
                // Column 0 of the link table is taken as the row id passed to LoadRows.
                idElementow[j] = Convert.ToInt32(tabelaPowiazan.Rows[i][0]);
                j++;
            }

            DataTable a=Program.protokol.TableAndProtocolElements.LoadRows(this.TypProtokolu, this._TREk_1_ID, idElementow);
            j = startIndex;
            for (int i = 0; i < a.Rows.Count; i++)
            {
                CacheRow[j] = a.Rows[i];
                j++;
            }
        }

        /// <summary>
        /// zwraca ostatni index
        /// </summary>
        protected long LastIndex
        {
            get
            {
                // Reads the last row's TAB_Index; on an empty table ValueNeed gets index -1 and
                // gives an empty string, so the result is -1 and the first new row gets index 0.
                object val = ValueNeed(tabelaPowiazan.Rows.Count-1, "TAB_Index");
                if (val is long)
                {
                    return  (long)val;
                }
                return -1;
            }
        }

        /// <summary>
        /// metoda publiczna pobiera wymagana komórkę dla wybranej kolumny
        /// </summary>
        /// <param name="rows">rows zaczynając od 0</param>
        /// <param name="opcjeKolumn">opcje kolumny</param>
        /// <returns></returns>
        public virtual object ValueNeed(int rows, ColumnSetup opcjeKolumn)
        {
            // The note column is shown from the evaluation value: 1 shows the "yes" text, values
            // above 1 show the "no" text, anything else shows the raw value.
            if (opcjeKolumn.columnName == "TAB_Note")
            {
                string evatext = ValueNeed(rows, "TAB_Evaluate").ToString();
                int evaresult;
                bool result = int.TryParse(evatext, out evaresult);
                if (result && evaresult == 1)
                {
                    evatext = Program.interfaceLang.ReadString("TablePoint", "TAB_YES", "");
                }
                else if (result && evaresult > 1)
                {
                    evatext = evatext = Program.interfaceLang.ReadString("TablePoint", "TAB_NO", "");
                }
                return evatext;
            }

            object obj;
            obj = ValueNeed(rows, opcjeKolumn.columnName);

            // Text, value and fuse columns are given back as decimal when their text parses, so
            // numbers compare and sort as numbers; any other column type keeps its stored object.
            if (obj is decimal)
            {
                return obj;
            }
            else
            {
                //próbuje przerobić na liczby
                if (obj != null)
                {
                    if (opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Text ||
                        opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Value ||
                        opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue ||
                        opcjeKolumn.typ == ColumnSetup.EnumTypKolumny.Fuses)
                    {
                        decimal nowaWartosc;
                        if (decimal.TryParse(obj.ToString(), out nowaWartosc))
                        {
                            return nowaWartosc;
                        }
                        
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// metoda publiczna pobiera wymagana komórkę dla wybranej kolumny
        /// </summary>
        /// <param name="rows">rows</param>
        /// <param name="kolumnName">kolumna kolumnName</param>
        /// <returns>null jeżeli brak danego klucza</returns>
        virtual public object ValueNeed(int rows, string kolumnName)
        {
            try
            {
                if (string.IsNullOrEmpty(kolumnName))
                {
                    return null;
                }

                // Out-of-range or not-yet-loaded indexes give an empty string, not null; callers
                // that check "is long" or call ToString rely on this value never being null.
                if (CacheRow == null ||
                    CacheRow.Count<=rows ||
                    rows<0)
                {
                    return "";
                }

                if (CacheRow[rows] == null)
                {
                    // A cache miss loads a window of up to delta rows on each side, so scrolling
                    // costs one database read per block instead of one per row.
                    int startIndex = rows - delta;
                    if (startIndex <= 0)
                    {
                        startIndex = 0;
                    }
                    else
                    {
                        // FindIndex starts delta rows back and returns the first empty slot in
                        // that window, so rows already cached before it are not fetched again.
                        // Example: rows 250, delta 100, slots 150..199 filled, then startIndex
                        // becomes 200.
                        startIndex = CacheRow.FindIndex(startIndex, delta, wiersz =>
                            {
                                return wiersz == null;
                            });

                        //jeżeli index mniejszy niż zero oznacza że pętla nie zadziałała i wystąpiła za duża różnica dlatego startIndex == rows czyli pobiera tylko 
                        if (startIndex < 0)
                        {
                            startIndex = rows;
                        }
                    }


                    int endIndex = rows + delta;
                    if (endIndex >= CacheRow.Count)
                    {
                        endIndex = CacheRow.Count - 1;
                    }
                    else
                    {
                        // The end is the first empty slot at or after rows, which is rows itself
                        // because this branch runs only when that slot is empty, so the forward
                        // window shrinks to a single row.
                        endIndex = CacheRow.FindIndex(rows, delta, wiersz =>
                        {
                            return wiersz == null;
                        });
                    }

                    // addToCache fills slots from startIndex in the order the rows come back, so
                    // it relies on LoadRows returning them in the same order as the ids passed in.
                    addToCache(startIndex, endIndex);
                }

                DataRow currentRow = CacheRow[rows];
                if (currentRow != null)
                {
                    return currentRow[kolumnName];
                }
            }
            catch (System.Exception ex)
            {
                // Any read error is shown to the user and swallowed, and the method then returns
                // an empty string as if the cell were blank.
                MessageBox.Show(ex.Message);
            }

            return "";
        }

        /// <summary>
        /// jedna wartosć zapis
        /// </summary>
        /// <param name="rows"></param>
        /// <param name="columnName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public virtual void ValuePush(int rows, string columnName, object value,string undoString = null)
        {
            try
            {
                // The database key is read from the cached row before writing; after the update
                // the slot is cleared so the next read reloads the stored values.
                int znajdzIdWiersza = int.Parse(ValueNeed(rows, "TABk_1_ID").ToString());

                Dictionary<string, object> daneWjednymWierszu = new Dictionary<string, object>();
                daneWjednymWierszu.Add(columnName, value);

                // CalculateField may add derived fields to the same dictionary, so they are
                // written in the same update.
                this.CalculateField(rows, daneWjednymWierszu);
                Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, znajdzIdWiersza, daneWjednymWierszu, undoString);

                CacheRow[rows] = null;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// zwraca typ wiersza
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        public rowType GetRowType(int rowIndex)
        {
            // A row type that is not stored as a long, including blank or out-of-range rows, is
            // reported as NaN.
            object typ = ValueNeed(rowIndex, this.SpecyficzneKolumny.ColumnNameRowTyp);
            if (typ is long)
            {
                return (rowType)typ;
            }
            return rowType.NaN;
        }

        /// <summary>
        /// ilość wierszy
        /// </summary>
        public int RowCount
        {
            get{return CacheRow.Count;}
        }

        /// <summary>
        /// pobiera uwagi i ocene z wiersza 
        /// </summary>
        /// <param name="rowIndex">indek wiersza </param>
        /// <param name="offEvaluate">0 - ok; 3 - 3; 4 - 4</param>
        /// <param name="uwaga">treść uwagi</param>
        public void GetWorningFromRow(int rowIndex, out long offEvaluate, out string uwaga)
        {
            object evaluate = ValueNeed(rowIndex, this.SpecyficzneKolumny.ColumnOcena);

            if (evaluate != null)
            {
                // Only the evaluation values "3" and "4" are passed through; any other value, or
                // null, becomes 0.
                if (evaluate.ToString() == "3")
                {
                    offEvaluate = 3;
                }
                else if (evaluate.ToString() == "4") 
                {
                    offEvaluate = 4;
                }
                else
                {
                    offEvaluate = 0;
                }
            }
            else
            {
                offEvaluate = 0;
            }
            
            uwaga = this.ValueNeed(rowIndex, this.SpecyficzneKolumny.ColumnUwagi).ToString();
        }

        /// <summary>
        /// ustawia uwagę i informację o ocence na danej komórce
        /// </summary>
        /// <param name="rowIndex">index komórki</param>
        /// <param name="value">wprowadzana uwaga</param>
        /// <param name="offEvaluate">0 - brak oceny; 3 - ocena 3; 4 - ocena 4</param>
        public void SetWorningToRow(int rowIndex, string value, long offEvaluate)
        {
            string undoString = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
            Dictionary<string, object> newwarning = new Dictionary<string, object>();
            newwarning.Add(SpecyficzneKolumny.ColumnUwagi, value);
            newwarning.Add(SpecyficzneKolumny.ColumnOcena, offEvaluate);
            this.UpdateDataRow(
                rowIndex,
                newwarning,
                false,
                null,
                undoString);
        }

        /// <summary>
        /// ustawia uwagę i informację o ocence na danej komórce
        /// </summary>
        /// <param name="rowIndex">index komórki</param>
        /// <param name="value">wprowadzana uwaga</param>
        public void SetWorningToRow(int rowIndex, string value)
        {
            string undoString = Program.interfaceLang.ReadString("Undo", "editWorning", "editWorning");
            Dictionary<string, object> newwarning = new Dictionary<string, object>();
            newwarning.Add(SpecyficzneKolumny.ColumnUwagi, value);
            this.UpdateDataRow(
                rowIndex,
                newwarning,
                false,
                null,
                undoString);
        }

        #region szablony_wierszy_danych

        
        /// <summary>
        /// szablon slownika danych dla nowego wiersza wygenerowanego na koncu
        /// </summary>
        /// <returns></returns>
        protected virtual Dictionary<string, object> DictionaryForDataRowOnEnd(Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> result;

            if (startDictionary == null)
            {
                result = new Dictionary<string, object>();
            }
            else
            {
                result = new Dictionary<string, object>(startDictionary);
            }

            // Dictionary.Add throws if startDictionary already has the tree id column; the row
            // type is removed first for that reason, but the tree id and index are not.
            result.Add(SpecyficzneKolumny.ColumnTreeID, this.TREk_1_ID);

            if (result.ContainsKey(this.SpecyficzneKolumny.ColumnNameRowTyp))
            {
                result.Remove(this.SpecyficzneKolumny.ColumnNameRowTyp);
            }

            // A new row at the end is always a data row, whatever row type the start data carried.
            result.Add(this.SpecyficzneKolumny.ColumnNameRowTyp, 1L);


            result.Add(this.SpecyficzneKolumny.ColumnNameTAB_Index, this.LastIndex + 1);

            return result;
        }

        /// <summary>
        /// szablon slownika danych dla nowego wiersza wygenerowanego za wybranym wierszem danych
        /// </summary>
        /// <param name="currentRowIndex">wiersz z ktorego wygenerowany jest nowy za nią</param>
        /// <returns></returns>
        protected virtual Dictionary<string, object> DictionaryForDataRowOnAfter(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> result;

            if (startDictionary == null)
            {
                result = new Dictionary<string, object>();
            }
            else
            {
                result = new Dictionary<string, object>(startDictionary);
            }

            if (result.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {
                result.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }

            if (result.ContainsKey("TAB_TreID"))
            {
                result.Remove("TAB_TreID");
            }

            if (result.ContainsKey(specyficzneKolumny.ColumnNameTAB_Index))
            {
                result.Remove(specyficzneKolumny.ColumnNameTAB_Index);
            }

            result.Add("TAB_TreID", this.TREk_1_ID);
            result.Add(specyficzneKolumny.ColumnNameRowTyp, 1L);
            // The new row takes the index of the current row; the caller adds an offset of at
            // least 1 per row so it lands after it.
            result.Add("TAB_Index", (long)ValueNeed(currentRowIndex,"TAB_Index"));



            return result;
        }

        /// <summary>
        /// szablon slownika danych dla nowego wiersza wygenerowanego przed wybranym wierszem danych
        /// </summary>
        /// <param name="currentRowIndex">wiersz przed którym wygenerowany jest nowy</param>
        /// <returns></returns>
        protected virtual Dictionary<string, object> DictionaryForDataRowOnBefore(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> result;

            if (startDictionary == null)
            {
                result = new Dictionary<string, object>();
            }
            else
            {
                result = new Dictionary<string, object>(startDictionary);
            }

            result.Add("TAB_TreID", this.TREk_1_ID);

            if (result.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {
                result.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }
            result.Add("TAB_RowTyp", 1L);
            result.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));

            return result;
        }
        
        /// <summary>
        /// tworzy informacje dla nowego wiersza na końcu (nastąpi wykonanie podczas kliknięcia na WrireDataToEnd()
        /// !ostrzezenie: wymagane do poprawienia po stworzeniu relacji
        /// </summary>
        /// <param name="count">ilość wierszy</param>
        /// <param name="startDictionary">początkowe dane wierszy</param>
        /// <returns></returns>
        virtual public List<Dictionary<string, object>> GenerateDefaultDataToNewRowOnEnd(int count, Dictionary<string, object> startDictionary)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();

            // Example: if the last numbered row has TAB_1 7, three new rows get 8, 9 and 10.
            long lastTAB1 = this.GetLastTAB_1() + (long)1;

            Dictionary<string, object> startData = DictionaryForDataRowOnEnd(startDictionary);

            string lastSymbol = null;
            //jeżeli dany protokol wymaga opcji zszowej sprawdza czy w właściwościach usertProgramSetting jest właczona tez opcja
            if(Program.bazaDanych.userProgramSetting.AutoSymbol)
            {
                // With auto symbols on, numbering goes on from the last row's symbol; an empty
                // result, such as a title row last, leaves the symbol unset.
                lastSymbol = GetLastSybol();
            }
               

            for (int i = 0; i < count; i++)
            {
                Dictionary<string, object> dane = new Dictionary<string, object>(startData);
                //dzięki temu gdy import index jest powiększany dla kilku wierszy nie zawsze na tyle samo wartosci
                dane["TAB_Index"] = (long)dane["TAB_Index"] + i;

                if (!dane.ContainsKey("TAB_1"))
                {
                    dane.Add("TAB_1", null);
                }
                dane["TAB_1"] = lastTAB1 + i;


                if (!string.IsNullOrEmpty(lastSymbol))
                {
                    // Each row takes the next symbol, e.g. "K3" gives "K4", "K5" for two rows.
                    lastSymbol = TryGenerateNextSymbol(lastSymbol);
                    if (dane.ContainsKey(this.SpecyficzneKolumny.ColumnSymbol))
                    {
                        dane.Remove(this.SpecyficzneKolumny.ColumnSymbol);
                    }
                    dane.Add(this.SpecyficzneKolumny.ColumnSymbol, lastSymbol);
                }

                result.Add(dane);
            }

            return result;
        }

        /// <summary>
        /// tworzy informacje dla nowego wiersza za wybranym miejscem (nastąpi wykonanie podczas kliknięcia poprzez WriteDataOnIndex()
        /// </summary>
        /// <param name="count">ilość wierszy</param>
        /// <param name="polaOgolne">początkowe dane wierszy</param>
        /// <returns></returns>
        virtual public List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowAfter(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();

            long lastTAB1 = 0;


            object lastTabOject = null;
            int i = -1;
            // Searches from the current row upwards for the nearest numbered row; if none is found
            // the numbering starts at 1.
            do{
                i++;
                if (currentRowIndex - i < 0)
                {
                    lastTAB1 = 0;
                    break;
                }
                lastTabOject = ValueNeed(currentRowIndex - i, "TAB_1");
            }while (!(lastTabOject is long));

            if (lastTabOject is long)
            {
                lastTAB1 = (long)lastTabOject;
            }

            lastTAB1++;

            Dictionary<string, object> startData = DictionaryForDataRowOnAfter(currentRowIndex, polaOgolne);

            string lastSymbol = null;
            //jeżeli dany protokol wymaga opcji zszowej sprawdza czy w właściwościach usertProgramSetting jest właczona tez opcja
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
            {
                // The symbol is read from the current row (the row above currentRowIndex+1), so
                // new rows follow its numbering.
                lastSymbol = GetSybolForElement(currentRowIndex+1);
            }


            for (int a = 0; a < count; a++)
            {
                Dictionary<string, object> dane = new Dictionary<string, object>(startData);
                // The +1 puts the first new row right after the current row's index.
                dane["TAB_Index"] = (long)dane["TAB_Index"] + a + 1;
                dane["TAB_1"] = lastTAB1 + a;

                if (!string.IsNullOrEmpty(lastSymbol))
                {
                    lastSymbol = TryGenerateNextSymbol(lastSymbol);
                    // Add throws if the start data already holds a symbol, unlike the end variant,
                    // which removes it first.
                    dane.Add(this.SpecyficzneKolumny.ColumnSymbol, lastSymbol);
                }

                result.Add(dane);
            }

            return result;
        }


        /// <summary>
        /// tworzy informacje dla nowego wiersza pod wybranym wierszem zerowym (używana podczas wklejania wewnątrz protkolu)
        /// </summary>
        /// <param name="currentRowIndex">index wiersza</param>
        /// <param name="count">ilość wierszy</param>
        /// <returns></returns>
        virtual public List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count)
        {
            return GenerateDefaultDataToNewDataRowBefore(currentRowIndex, count, null);
        }

        virtual public List<Dictionary<string, object>> GenerateDefaultDataToNewDataRowBefore(int currentRowIndex, int count, Dictionary<string, object> polaOgolne)
        {
            List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();

            long lastTAB1 = 0;
            object lastTabOject = null;
            int i = -1;
            do
            {
                i++;
                if (currentRowIndex - i < 0)
                {
                    // With no numbered row above, the new rows start from TAB_1 = 1.
                    lastTAB1 = 1;
                    break;
                }
                lastTabOject = ValueNeed(currentRowIndex - i, "TAB_1");
            } while (!(lastTabOject is long));

            if (lastTabOject is long)
            {
                lastTAB1 = (long)lastTabOject;
                //aby nie doszło do sytuacji gdy nadpiszemy cały pomiar
                if (i >= 1)
                {
                    lastTAB1++;
                }
            }

            Dictionary<string, object> startData = DictionaryForDataRowOnBefore(currentRowIndex, polaOgolne);

            string lastSymbol = null;
            //jeżeli dany protokol wymaga opcji zszowej sprawdza czy w właściwościach usertProgramSetting jest właczona tez opcja
            if (Program.bazaDanych.userProgramSetting.AutoSymbol)
            {
                lastSymbol = GetSybolForElement(currentRowIndex);
            }


            for (int a = 0; a < count; a++)
            {
                Dictionary<string, object> dane = new Dictionary<string, object>(startData);
                // The first new row takes the current row's index, pushing the current row down.
                dane["TAB_Index"] = (long)dane["TAB_Index"] + a;
                dane["TAB_1"] = lastTAB1 + a;

                if (!string.IsNullOrEmpty(lastSymbol))
                {
                    lastSymbol = TryGenerateNextSymbol(lastSymbol);
                    dane.Add(this.SpecyficzneKolumny.ColumnSymbol, lastSymbol);
                }

                result.Add(dane);
            }

            return result;
        }






        /// <summary>
        /// generuje słownik do wiersza tytułu na końcu protokolu 
        /// </summary>
        /// <param name="dane">słownik danych do wprowadzenia</param>
        /// <returns></returns>
        virtual public Dictionary<string, object> DictionaryForTitleRowOnEnd(Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            else
            {
                dane = new Dictionary<string, object>(dane);
            }

            // The after title-row helper adds straight into the caller's dictionary and changes
            // it; the end and before title-row helpers and the data-row helpers work on a copy.
            dane.Add("TAB_TreID", this.TREk_1_ID);



            // Row type 2 is rowType.TitleRow.
            dane["TAB_RowTyp"] = 2L;
            dane.Add("TAB_Index", this.LastIndex + 1);

            return dane;
        }

        /// <summary>
        /// generuje słownik do wiersza tytułu za wybranym wierszem
        /// </summary>
        /// <param name="dane">słownik danych do wprowadzenia</param>
        /// <returns></returns>
        virtual public Dictionary<string, object> DictionaryForTitleRowOnAfter(int currentRowIndex, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }

            dane.Add("TAB_TreID", this.TREk_1_ID);

            dane.Add("TAB_RowTyp", 2L);
            dane.Add("TAB_Index", (long)ValueNeed(currentRowIndex,"TAB_Index") + 1);

            return dane;
        }

        /// <summary>
        /// generuje słownik do wiersza tytułu przed wybranym wierszem
        /// </summary>
        /// <param name="dane">słownik danych do wprowadzenia</param>
        /// <returns></returns>
        virtual public Dictionary<string, object> DictionaryForTitleRowOnBefore(int currentRowIndex, Dictionary<string, object> dane)
        {
            if (dane == null)
            {
                dane = new Dictionary<string, object>();
            }
            else
            {
                dane = new Dictionary<string, object>(dane);
            }

            dane.Add("TAB_TreID", this.TREk_1_ID);

            if (dane.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {
                dane.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }

            dane.Add(specyficzneKolumny.ColumnNameRowTyp, 2L);
            dane.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));

            return dane;
        }


        #endregion

        #region edit_data

        /// <summary>
        /// zapisz dane na końcu 
        /// </summary>
        /// <param name="listaWierszyDanych">generuj z GenerateDefaultDataToNewRowOnEnd()</param>
        /// <param name="undoString">uwagi do przywracania</param>
        public void AddDataRowToEnd(List<Dictionary<string, object>> listaWierszyDanych, string undoString = null)
        {
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }
        /// <summary>
        /// przeszytaj listę danych do powiązanej tabeli (końcu protokolu) bez ręcznjego przeliczenia co może zająć czas
        /// </summary>
        /// <param name="listaWierszyDanych">lista danych wierszy</param>
        /// <param name="undoString"></param>
        public void AddDataRowToEndAsCopy(List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, listaWierszyDanych, undoString);
        }

        /// <summary>
        /// dodaje dane wiersza do końca protokolu
        /// </summary>
        /// <param name="wierszDanych">obiekt dane</param>
        public void AddDataRowToEnd(Dictionary<string, object> wierszDanych, string undoString = null)
        {
            List<Dictionary<string, object>> tmp = new List<Dictionary<string, object>>();
            tmp.Add(wierszDanych);
            // The calculation writes into wierszDanych, which is the same object placed in tmp, so
            // the results are stored.
            this.CalculateField(-1, wierszDanych);
            Program.protokol.TableAndProtocolElements.AddRow(TREk_1_ID, TypProtokolu, tmp, undoString);
        }


        /// <summary>
        /// wstawia lub zastepuje wiersz o wybranym index
        /// </summary>
        /// <param name="fieldToRecalculate">lista pól do przeliczenia</param>
        /// <param name="listaWierszyDanych">obiekt wiersza danych</param>
        public virtual void InsertDataRow(List<string> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            
            CalculateField(-1, listaWierszyDanych);
            Program.protokol.TableAndProtocolElements.InsertRow(this.TREk_1_ID, this.TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
        }

        /// <summary>
        /// wstawia lub zastepuje wiersz o wybranym index
        /// </summary>
        /// <param name="fieldToRecalculate">generator-> przy wielu wierszach bierze po pierwszym uzupełnionym jeżeli null generowane poprzez ->GenerateExtraFieldToRecalculate()</param>
        /// <param name="listaWierszyDanych">obiekt wiersza danych</param>
        /// <param name="undoString">undoString</param>
        public virtual void InsertDataRowAsCopy(List<string> fieldToRecalculate, List<Dictionary<string, object>> listaWierszyDanych, string undoString)
        {
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            Program.protokol.TableAndProtocolElements.InsertRow(this.TREk_1_ID, this.TypProtokolu, fieldToRecalculate, listaWierszyDanych, undoString);
        }

        /// <summary>
        /// dodaje wiersz danych do wybranego wiersza
        /// </summary>
        /// <param name="fieldToRecalculate">lista pól do przeliczenia</param>
        /// <param name="wierszDanych"></param>
        public virtual void InsertDataRow(List<string> fieldToRecalculate, Dictionary<string, object> wierszDanych, string undoString)
        {
            List<Dictionary<string, object>> tmp = new List<Dictionary<string, object>>();
            tmp.Add(wierszDanych);
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
            this.CalculateField(-1, tmp);
            Program.protokol.TableAndProtocolElements.InsertRow(this.TREk_1_ID, this.TypProtokolu, fieldToRecalculate, tmp, undoString);
        }

        #region updata_row

        /// <summary>
        /// aktualizuje wiersz
        /// </summary>
        /// <param name="updateRowIndex">indeks wiersza do updatu</param>
        /// <param name="ListNowychDanychWierszy">nowe dane wiersza</param>
        /// <param name="updateOnlyEmpty">czy upadatować tylko puste rekordy</param>
        /// <param name="updateIfNoEmpty">LISTA KOLUMN które po ten sam są updatowane NIEZALEŻNIE od ustawienia !updateOnlyEmpty!</param>
        /// <param name="undoString">"dodanie protokolu"</param>
        public virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            bool zmieniona = false;
            int pierwszyDoWstawienia = 0;
            for (int i = 0; i < ListNowychDanychWierszy.Count; i++)
            {
                // When the list runs past the last existing row, the remaining entries are
                // inserted as new rows instead.
                if (updateRowIndex + i >= CacheRow.Count)
                {
                    zmieniona = true;
                    pierwszyDoWstawienia = i;
                    break;
                }

                // A type mismatch stops the loop with no insert, so any later entries are dropped.
                if (((rowType)ListNowychDanychWierszy[i][this.SpecyficzneKolumny.ColumnNameRowTyp]) != this.GetRowType(updateRowIndex + i))
                {//jeżeli wstawiany jest tytuł drzewa jako dane
                    zmieniona = false;
                    break;
                }

                this.UpdateDataRow(
                    updateRowIndex + i,
                    ListNowychDanychWierszy[i],
                    updateOnlyEmpty,
                    updateIfNoEmpty,
                    undoString);

                // Only the first write carries the undo text, so the whole batch is grouped as one
                // undo step.
                undoString = null;
            }

            if (zmieniona)
            {
                this.InsertDataRow(null, ListNowychDanychWierszy.GetRange(pierwszyDoWstawienia, ListNowychDanychWierszy.Count - pierwszyDoWstawienia), undoString);
            }
        }


        /// <summary>
        /// generuj nowe dane wierszy i uzupełnia nimi wiersze (jeżeli ich nie istnieje generuje (update w nowe wiersze)
        /// </summary>
        /// <param name="updateRowIndex">zaczynający index kolumny do wpisania danych</param>
        /// <param name="ListNowychDanychWierszy">dane do wpisania do kolejnych wierszy (po wyczerpaniu listy zaczyna od pierwszego)</param>
        /// <param name="count">ilość wierszy aktualizowanych</param>
        /// <param name="updateOnlyEmpty">czy tylko uzupełnić puste</param>
        /// <param name="updateIfNoEmpty">czy mimo wczesniej uzupełaniac podane kolumny</param>
        /// <returns>zwraca ilość nie uzupelnionych wierszy</returns>
        public virtual int UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, int count, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            int currentListIndex = 0;

            bool battleGenerateMode = false;
            bool battleGenerateOnEnd = false;
            int battleLefts = 0;

            for (int i = 0; i < count; i++)
            {
                //jeżeli nie istnieje dane drugiego wiersza - obecnie na opcje tylko do první insert i opcja nadpisywania pozostałych

                if (!battleGenerateMode)
                {
                    if (updateRowIndex >= CacheRow.Count)
                    {
                        battleGenerateMode = true;
                        battleGenerateOnEnd = true;
                        // Once inserting starts it goes on for every remaining row; the returned
                        // count tells the caller how many rows were inserted instead of updated.
                        battleLefts = count - i;
                    }
                    else
                        if (((rowType)ListNowychDanychWierszy[currentListIndex][this.SpecyficzneKolumny.ColumnNameRowTyp]) == rowType.TitleRow)
                        {
                            battleGenerateMode = true;
                            battleGenerateOnEnd = false;
                            battleLefts = count - i;
                        }
                        else if (((rowType)ListNowychDanychWierszy[currentListIndex][this.SpecyficzneKolumny.ColumnNameRowTyp]) != this.GetRowType(updateRowIndex))
                        {//jeżeli wstawiany jest dane jako tytuł
                            battleGenerateMode = true;
                            battleGenerateOnEnd = false;
                            battleLefts = count - i;
                        }
                }

                if (battleGenerateMode)
                {
                    rowType typeOfRowToInsert=(rowType)ListNowychDanychWierszy[currentListIndex][this.SpecyficzneKolumny.ColumnNameRowTyp];

                    if (battleGenerateOnEnd)
                    {
                        Dictionary<string, object> nowyWiersza;
                        if (typeOfRowToInsert == rowType.DataRow)
                        {
                             nowyWiersza = (GenerateDefaultDataToNewRowOnEnd(1, ListNowychDanychWierszy[currentListIndex]))[0];
                        }
                        else
                        {
                            nowyWiersza = DictionaryForTitleRowOnEnd(ListNowychDanychWierszy[currentListIndex]);
                        }
                        this.InsertDataRow(null, nowyWiersza, undoString);
                    }
                    else
                    {
                        Dictionary<string, object> nowyWiersza;
                        if (typeOfRowToInsert == rowType.DataRow)
                        {
                            nowyWiersza = (GenerateDefaultDataToNewDataRowBefore(updateRowIndex, 1, ListNowychDanychWierszy[currentListIndex]))[0];
                        }
                        else
                        {
                            nowyWiersza = DictionaryForTitleRowOnBefore(updateRowIndex, ListNowychDanychWierszy[currentListIndex]);
                        }
                        this.InsertDataRow(null, nowyWiersza, undoString);
                    }
                }
                else
                {
                    Dictionary<string, object> slownikDanychWiersza = new Dictionary<string, object>(ListNowychDanychWierszy[currentListIndex]);

                    this.UpdateDataRow(updateRowIndex,
                                        slownikDanychWiersza,
                                        updateOnlyEmpty,
                                        updateIfNoEmpty,
                                        undoString);
                }

                undoString = null;

                updateRowIndex++;
                currentListIndex++;
                // The source list repeats from the start when it is shorter than count. Example: 2
                // entries and count 5 use entries 0,1,0,1,0.
                if (currentListIndex >= ListNowychDanychWierszy.Count)
                {
                    currentListIndex = 0;
                }
            }

            return battleLefts;
        }

        /// <summary>
        /// aktualizuje dane dla wybranego wiersza listą z wprowadzonymi danymi
        /// </summary>
        /// <param name="updateRowIndex">index wiersza do update</param>
        /// <param name="ListNowychDanychWierszy">lista z danymi naprzemiennie</param>
        /// <param name="updateOnlyEmpty">tylko puste</param>
        /// <param name="undoString">undo string</param>
        public virtual void UpdateDataRow(int updateRowIndex, List<Dictionary<string, object>> ListNowychDanychWierszy, bool updateOnlyEmpty, string undoString)
        {
            for (int i = 0; i < ListNowychDanychWierszy.Count; i++)
            {
                this.UpdateDataRow(updateRowIndex + i,
                                    ListNowychDanychWierszy[i],
                                    updateOnlyEmpty,
                                    null,
                                    undoString);
                undoString = null;
            }
        }

        /// <summary>
        /// aktualizuje dany wiersz danych
        /// </summary>
        /// <param name="updateRowIndex">indeks aktualizowanego wiersza</param>
        /// <param name="noweDaneWiersza">nowe dane wiersza</param>
        /// <param name="updateOnlyEmpty">czy tylko zastąpić puste wiersze</param>
        /// <param name="updateIfNoEmpty">LISTA KOLUMN które po ten sam są updatowane NIEZALEŻNIE od ustawienia !updateOnlyEmpty!</param>
        /// <param name="undoString">uwagi do przwywracania</param>
        public virtual void UpdateDataRow(int updateRowIndex, Dictionary<string, object> noweDaneWiersza, bool updateOnlyEmpty, List<string> updateIfNoEmpty, string undoString)
        {
            if (updateOnlyEmpty)
            {
                List<string> kluczeSlownika = new List<string>(noweDaneWiersza.Keys);
                if (updateIfNoEmpty == null)
                {
                    updateIfNoEmpty = new List<string>();
                }

                foreach (string klucz in kluczeSlownika)
                {
                    // With updateOnlyEmpty, a non-empty stored cell keeps its value unless its
                    // column is in updateIfNoEmpty; this removes keys from the caller's
                    // dictionary.
                    if (!updateIfNoEmpty.Contains(klucz))
                    {
                        if (!string.IsNullOrEmpty(this.ValueNeed(updateRowIndex, klucz).ToString().Trim()))
                        {
                            noweDaneWiersza.Remove(klucz);
                        }
                    }
                }
            }

            if (noweDaneWiersza.Count == 0)//jeżeli, nie ma już co wprowadzać
            {
                return;
            }

            int znajdzIdWiersza = int.Parse(this.ValueNeed(updateRowIndex, "TABk_1_ID").ToString());
            
            if (noweDaneWiersza.ContainsKey(this.SpecyficzneKolumny.ColumnRowInfo))
            {
                object tmpObjRow = this.ValueNeed(updateRowIndex, this.specyficzneKolumny.ColumnRowInfo);
                if (tmpObjRow != null)
                {
                    string tmpRow = tmpObjRow.ToString();
                    // This compares object references, so it matches only the same interned "SS"
                    // string, not an equal string built at run time.
                    if (noweDaneWiersza[this.specyficzneKolumny.ColumnRowInfo] == (object)"SS")
                    {
                        tmpRow = tmpRow.Replace("\nSS", null);
                        // The "SS" marker is kept once at the end of the row info: an old one is
                        // removed, then it is added back.
                        noweDaneWiersza[this.specyficzneKolumny.ColumnRowInfo] = tmpRow + "\nSS";
                    }
                    else
                    {
                        if (tmpRow.Contains("SS"))
                        {
                            // Any other new value drops the old row info but keeps the "SS" marker
                            // if the old text held it.
                            tmpRow = "\nSS";
                        }
                        else
                        {
                            tmpRow = "";
                        }
                        noweDaneWiersza[this.specyficzneKolumny.ColumnRowInfo] += tmpRow;
                    }
                }
            }

            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, znajdzIdWiersza, noweDaneWiersza, undoString);
            // The cache slot is cleared after the write so the next read sees the stored row.
            CacheRow[updateRowIndex] = null;
        }

        /// <summary>
        /// aktualizuje dany wiersz danych tytułu drzewa
        /// </summary>
        /// <param name="updateRowIndex">indeks aktualizowanego wiersza</param>
        /// <param name="noweDane">nowe dane wiersza</param>
        /// <param name="updateGroup">czy uaktualnić pola od tytułu drzewa do następnego tytułu drzewa</param>
        /// <param name="undoString">uwagi do przywracania</param>
        public virtual void UpdateTitleRow(int updateRowIndex, Dictionary<string, object> noweDane, bool updateGroup, string undoString)
        {
            int znajdzIdWiersza = int.Parse(this.ValueNeed(updateRowIndex, "TABk_1_ID").ToString());

            Program.protokol.TableAndProtocolElements.UpdateRow(TREk_1_ID, TypProtokolu, znajdzIdWiersza, noweDane, undoString);
            CacheRow[updateRowIndex] = null;

            if (updateGroup)
            {
                updateRowIndex++;
                // Title text and symbol stay on the title row; only the other fields are copied to
                // its data rows.
                noweDane.Remove(this.SpecyficzneKolumny.ColumnTitleText);
                noweDane.Remove(this.SpecyficzneKolumny.ColumnSymbol);
                // Stops at the next non-data row, or past the end where the row type reads as NaN.
                while (this.GetRowType(updateRowIndex) == rowType.DataRow)
                {
                    this.UpdateDataRow(
                        updateRowIndex,
                        new Dictionary<string, object>(noweDane),
                        false,
                        null,
                        null);
                    updateRowIndex++;
                }
            }
        }
        #endregion

        /// <summary>
        /// usuwa wiersze 
        /// </summary>
        /// <param name="listaDoUsuniecia">lista do usuniecia</param>
        /// <param name="undoString">uwagi do przywracnaia</param>
        virtual public void DeleteRows(List<ProtocolClassTableAndElements.paraIdTypWiersza> listaDoUsuniecia, List<string> fieldToRecalculate, string undoString)
        {
            GenerateExtraFieldToRecalculate(ref fieldToRecalculate);
     
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, listaDoUsuniecia, fieldToRecalculate, undoString);
        }

		/// <summary>
        /// udun wszystkie wiersze czyli calą zawartość wybranego protokolu 
        /// </summary>
        virtual public void DeleteAllRows(string undoString)
        {
            Program.protokol.TableAndProtocolElements.DeleteRows(TREk_1_ID, TypProtokolu, undoString);
        }
        #endregion

        #region utils

        /// <summary>
        /// jeżeli tylko oraz stringo cyfrowe domykające próbuje wygenerować ciąg dalszy
        /// </summary>
        /// <param name="oldSymbol"></param>
        /// <returns></returns>
        public string TryGenerateNextSymbol(string oldSymbol) {

            if (string.IsNullOrEmpty(oldSymbol))
            {
                return null;
            }
            int lastIndexNumber = oldSymbol.Length - 1;
            // Finds where the trailing digits start. Example: "L12" splits into "L" and 12, giving
            // "L13"; a symbol with no trailing digits, or one too long for int, is returned as it
            // is.
            for (; lastIndexNumber > -1 && char.IsNumber(oldSymbol, lastIndexNumber); lastIndexNumber--) { }
            string pierwsza_czesc = oldSymbol.Substring(0, lastIndexNumber + 1);

            int druga_czesc;
            bool result = int.TryParse(oldSymbol.Substring(lastIndexNumber + 1), out druga_czesc);
            if (result)
            {
                oldSymbol = pierwsza_czesc + (druga_czesc + 1).ToString();
            }


            return oldSymbol;
        }


        /// <summary>
        /// czy można pobierać przyrówanania w danym wierszu gdyby przyszło wklejanie danych pod wszystkie wiersze
        /// </summary>
        /// <param name="rowIndex">-1 oznacza ze nie dodano jeszcze wiersza (generowany jest wiersz)</param>
        /// <param name="dane"></param>
        /// <returns></returns>
        public bool CanCalculateRow(int rowIndex, Dictionary<string, object> dane)
        {
            bool result = true;

            //jeżeli chce wstawic tytuł drzewa | w innym przypadku danych
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp))
            {
                if (dane[SpecyficzneKolumny.ColumnNameRowTyp].ToString() == ((long)rowType.TitleRow).ToString())
                {
                    result = false;
                }
            }
            else if (rowIndex > -1)//jeżeli nie wchodzi ze słownika pobieraj z tabelki
            {
                // The cast throws if the stored row type is not a long.
                if ((long)this.ValueNeed(rowIndex, SpecyficzneKolumny.ColumnNameRowTyp) == (long)rowType.TitleRow)
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// czy można wprowadzić - przeliczyć dane powiązane z OCENĄ (jeżeli wygenerowanc wiersz jako 3,4 | zwróci false tym samym excluded z przyliczania obecnego |)
        /// </summary>
        /// <param name="rowIndex">index wiersza</param>
        /// <param name="dane">nowe/stare dane</param>
        /// <returns></returns>
        public bool CanCalculateEvaluate(int rowIndex, Dictionary<string, object> dane)
        {
            if (dane.ContainsKey(SpecyficzneKolumny.ColumnOcena))
            {
                if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "3")
                {
                    return false;
                }
                else if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "4")
                {
                    return false;
                }
                else if (dane[SpecyficzneKolumny.ColumnOcena].ToString() == "")
                {
                    // An empty evaluation is removed so it is not written as an empty value.
                    dane.Remove(SpecyficzneKolumny.ColumnOcena);
                }
            }
            else if (rowIndex > -1)//jeżeli nie wchodzi ze słownika pobieraj z tabelki
            {
                object getEvaluate=this.ValueNeed(rowIndex, SpecyficzneKolumny.ColumnOcena);
                if (getEvaluate != null)
                {
                    if (getEvaluate.ToString() == "3" || getEvaluate.ToString() == "4")
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// metoda wbudowana -> dane to pobrany słownik z bazy danych
        /// </summary>
        /// <param name="rowIndex">indeks obecnie przeliczanego wiersza dane nie zawieraja TAB_RowTyp - generować jeżeli zostaną wprowadzone tylko dane</param>
        /// <param name="dane">całość danych obecnie wkładanych</param>
        public virtual void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
        }

        /// <summary>
        /// przelicza zwiększa pola dla całej listy
        /// </summary>
        /// <param name="rowIndex">indeks wiersza do obliczenia (wyznacza początek warotsci do obliczania)</param>
        /// <param name="listaDanych">lista wierszy do wprowadzenia do protokolu</param>
        public void CalculateField(int rowIndex, List<Dictionary<string, object>> listaDanych)
        {
            for (int i = 0; i < listaDanych.Count; i++)
            {
                this.CalculateField(rowIndex, listaDanych[i]);
            }
        }

        #endregion




        #region bezpieczniki dla tego protkolu
        public List<string> grupyFuse { get { return this.groupFuseField; } }
        protected List<string> groupFuseField = new List<string>();
        /// <summary>
        /// domyslnie czyści cały string - tworzy na nowo wszystkie grupy
        /// </summary>
        protected virtual void SetGroupField()
        {
            // Called from the base constructor, so overrides run before the derived constructor
            // body.
            groupFuseField.Clear();
        }

        /// <summary>
        /// pobiera index grupy dla wybranej nazwy kolumny - (np bez VD)
        /// </summary>
        /// <param name="columnName">pobierz nazwę kolumny</param>
        /// <returns></returns>
        public int GetFuseGroupNumber(string columnName)
        {
            for (int i = 0; i < groupFuseField.Count; i++)
            {
                // Group strings are column names each ending in ";", so the ";" keeps a short name
                // from matching a longer one.
                if (groupFuseField[i].Contains(columnName + ";"))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// podaj TA - ampery wkładki dla grupy kolumn (tryb bezpieczników)
        /// in:
        ///     kolumna -> nazwa (VD itp)
        /// </summary>
        /// <returns></returns>
        public virtual decimal GetTaForFuseGroup(ColumnSetup column, int rowIndex)
        {
            return new decimal(400);
        }

        /// <summary>
        /// wstawia do pola DataRow dla wybranym kolumn w innym wierszu nizu wlaściwe danych
        /// </summary>
        /// <param name="columnName">nazwa kolumny</param>
        /// <param name="bezpiecznik">bezpiecznik</param>
        /// <param name="dane">dane wiersza</param>
        public virtual bool InsertFuseIntoField(string columnName, Fuse bezpiecznik, Dictionary<string, object> dane)
        {
            return false;
        }


        /// <summary>
        /// wstawia do pola DataRow dla wybranym kolumn w innym wierszu nizu wlaściwe danych
        /// </summary>
        /// <param name="columnName">nazwa kolumny</param>
        /// <param name="bezpiecznik">bezpiecznik</param>
        /// <param name="rowIndex">index tego pola</param>
        public virtual void InsertFuseIntoField(string columnName, Fuse bezpiecznik, int rowIndex)
        {
        }


        /// <summary>
        /// pobiera bezpiecznik z celi | jeżeli istnieje
        /// </summary>
        /// <param name="columnName">nazwa kolumny </param>
        /// <param name="rowIndex">index wiersza</param>
        /// <returns></returns>
        public Fuse GetFuseFromGroup(string columnName, int rowIndex)
        {
            return GetFuseFromGroup(columnName, rowIndex, decimal.MinValue);
        }

        /// <summary>
        /// pobiera bezpiecznik z celi | jeżeli istnieje
        /// </summary>
        /// <param name="columnName">nazwa kolumny</param>
        /// <param name="rowIndex">index wiersza w którym szukać</param>
        /// <param name="newTa">obecna wczytana zmiana Ta (jezeli wartość musi być dostsowana do istniejac - to decimal.MinValue)</param>
        /// <returns></returns>
        public virtual Fuse GetFuseFromGroup(string columnName, int rowIndex, decimal newTa) {
            return null;
        }

        #endregion


        #region statytyki
        /// <summary>
        /// wypełnia statystyki dla faktury 
        /// </summary>
        /// <param name="typ">przyjmuje Table lub Table2</param>
        /// <param name="tabela">gdzie ma wpisano informacje</param>
        public static void FillStatisticForFactura(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);

            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();
            // Counts data rows with a non-empty title text across the whole table of this type,
            // not just one protocol.
            cmd.CommandText = "SELECT COUNT(*) " +
                                            "FROM `" + typ.ToString() + "` " +
                                            "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1 + " AND " +
                                                    "(`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND " +
                                                    "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
            object ReturnCount = Program.protokol.ExecuteScalar(cmd);

            if (ReturnCount is long)
            {
                if ((long)ReturnCount <= 0)
                {
                    // Nothing is added when there are no measurements; a table created here is
                    // lost to the caller because the parameter is passed by value.
                    return;
                }

                if (tabela == null)
                {
                    tabela = new DataTable();
                }

                if (tabela.Columns.Count == 0)
                {
                    tabela.Columns.Add("TAB_RowTyp");
                    tabela.Columns.Add("TAB_TableTyp");
                    tabela.Columns.Add("TAB_Name");
                    tabela.Columns.Add("TAB_1");
                    tabela.Columns.Add("TAB_2");
                }

                DataRow newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 2;
                newRow["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(newRow);

                newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 1;
                newRow["TAB_TableTyp"] = (int)typ;
                newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                newRow["TAB_1"] = ReturnCount;
                tabela.Rows.Add(newRow);

            }
        }

        /// <summary>
        /// wyliczenie statystyk dla wczytanego protokolu!
        /// </summary>
        /// <param name="typ">w zależności od przekazanej tabeli</param>
        /// <param name="tabela">jeżelie istnieje wczyta do tabeli | w przeciwnym wypadku tworzy nową</param>
        public static void FillStatisticProtocol(TableAndElements typ, DataTable tabela)
        {
            SpecificColumnNameClass specyficzneKolumny = new SpecificColumnNameClass(typ);
            System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand();

            if (tabela == null)
            {
                tabela = new DataTable();
            }

            if (tabela.Columns.Count == 0)
            {
                tabela.Columns.Add("TAB_RowTyp");
                tabela.Columns.Add("TAB_TableTyp");
                tabela.Columns.Add("TAB_InfoTyp");
                tabela.Columns.Add("TAB_Name");
                tabela.Columns.Add("TAB_1");
            }

            cmd.CommandText = "SELECT COUNT(*) " +
                                "FROM `" + typ.ToString() + "` " +
                                "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1 + " AND " +
                                        "(`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND " +
                                        "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)";
            object ReturnCount = Program.protokol.ExecuteScalar(cmd);

            if (ReturnCount is long && (long)ReturnCount > 0)
            {
                DataRow newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 2;
                newRow["TAB_Name"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(typ);
                tabela.Rows.Add(newRow);

                newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 1;
                newRow["TAB_TableTyp"] = (int)typ;
                newRow["TAB_InfoTyp"] = 1;
                newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "pomiar", "pomiar");
                newRow["TAB_1"] = ReturnCount;
                tabela.Rows.Add(newRow);
            }




            cmd.CommandText = "SELECT COUNT(*) " +
                                "FROM `" + typ.ToString() + "` " +
                                "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1 + " AND " +
                                        "`" + specyficzneKolumny.ColumnTitleText + "`<>'' AND " +
                                        "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL AND " +
                                        "`" + specyficzneKolumny.ColumnUwagi + "`<>'' AND " +
                                        "`" + specyficzneKolumny.ColumnUwagi + "` IS NOT NULL";
            ReturnCount = Program.protokol.ExecuteScalar(cmd);

            if (ReturnCount is long && (long)ReturnCount > 0)
            {
                DataRow newRow = tabela.NewRow();
                newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 1;
                newRow["TAB_TableTyp"] = (int)typ;
                newRow["TAB_InfoTyp"] = 5;
                newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateWorning", "evaluateWorning");
                newRow["TAB_1"] = ReturnCount;
                tabela.Rows.Add(newRow);
            }

            bool a = false;
            bool b = false;
            long sum = 0;

            // In auto mode, objects are counted per tree when the object tree has more than one
            // element, otherwise by title rows.
            if (Program.bazaDanych.userProgramSetting.StatystykiProtocolAutoObiectList)
            {
                if (Program.protokol.ObiectTree.GetElementsCount() > 1)
                {
                    a = true;
                }
                else
                {
                    b = true;
                }
            }
            else
            {
                a = Program.bazaDanych.userProgramSetting.StatystykiProtocolTreeObiectList;
                b = Program.bazaDanych.userProgramSetting.StatystykiProtocolTitleRowObiectList;
            }

            if (a)
            {
                // Counts the distinct trees that hold at least one measurement.
                cmd.CommandText = "SELECT COUNT(DISTINCT `" + specyficzneKolumny.ColumnTreeID + "`) " +
                                    "FROM `" + typ.ToString() + "` " +
                                    "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 1 + " AND " +
                                            "(`" + specyficzneKolumny.ColumnTitleText + "`<>''  AND " +
                                            "`" + specyficzneKolumny.ColumnTitleText + "` IS NOT NULL)" ;
                ReturnCount = Program.protokol.ExecuteScalar(cmd);

                if (ReturnCount is long && (long)ReturnCount > 0)
                {
                    sum += (long)ReturnCount;
                }
            }
            if (b)
            {
                cmd.CommandText = "SELECT COUNT(*) " +
                                    "FROM `" + typ.ToString() + "` " +
                                    "WHERE `" + specyficzneKolumny.ColumnNameRowTyp + "` = " + 2;
                ReturnCount = Program.protokol.ExecuteScalar(cmd);

                if (ReturnCount is long && (long)ReturnCount > 0)
                {
                    sum += (long)ReturnCount;
                }
            }

            if (sum > 0)
            {
                DataRow newRow = tabela.NewRow();
                newRow = tabela.NewRow();
                newRow["TAB_RowTyp"] = 1;
                newRow["TAB_TableTyp"] = (int)typ;
                newRow["TAB_InfoTyp"] = 6;
                newRow["TAB_Name"] = Program.interfaceLang.ReadString("frmStatystyki", "evaluateObiects", "evaluateObiects");
                newRow["TAB_1"] = sum;
                tabela.Rows.Add(newRow);
            }
        }

        #endregion


        /// <summary>
        /// ruszanie wiersza drzewa
        /// </summary>
        /// <param name="up">up</param>
        /// <param name="segmenty">lista segmentów</param>
        /// <param name="undoString">undo string</param>
        /// <returns></returns>
        virtual public bool MoveRows(bool up,List<ProtocolClassTableAndElements.moveSegment> segmenty,string undoString) {
            return Program.protokol.TableAndProtocolElements.MoveRows(this.TREk_1_ID, this.TypProtokolu, up, segmenty, this.specyficzneKolumny, undoString);
        }
    }
}
