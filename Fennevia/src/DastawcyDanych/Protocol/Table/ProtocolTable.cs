/*
 * Defines three protocol tables on top of ProtocolTableBase. Each one adds its own text columns to
 * the base table definition and creates the table if needed when it is constructed, throwing if
 * that fails. R01 and R02 can be bound to a parent form, and CalculateField hands row
 * recalculation to that form. R02 also builds the value dictionaries for rows added at the end,
 * after a row or before a row, setting the tree id, row type 1, a position index and empty
 * TAB_Middle and TAB_Center values. The E table has no symbol column and reports no symbols.
 */
using System;
using System.Collections.Generic;
using Fennevia.KontrolkiGlowne.badania;
using Fennevia.KontrolkiGlowne.badania.tabele;

namespace Fennevia.DastawcyDanych.Protocol.Table
{
    public class ProtocolTableR02 : ProtocolTableBase
    {
        /// <summary>
        /// Null unless the two-argument constructor is used; CalculateField then does nothing.
        /// </summary>
        Fennevia.KontrolkiGlowne.badania.tabele.parentTableForm _parentTable;


        protected override string createString()
        {
            string d = base.createString();
            // Appends six TEXT columns, including the R02-only TAB_Middle and TAB_Center, to the
            // base definition, then closes it with ")". The result ends like ",TAB_Middle
            // TEXT,TAB_Center TEXT,<Ocena> TEXT,<Uwagi> TEXT)".
            d += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT,TAB_Middle TEXT,TAB_Center TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            d += ")";
            return d;

        }

        /// <summary>
        /// The chained constructor runs first, so the table already exists when the parent form is
        /// stored.
        /// </summary>
        public ProtocolTableR02(Fennevia.KontrolkiGlowne.badania.tabele.parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;

        }

        /// <summary>
        /// Create instance of protocol table wiht standare kolumns.
        /// </summary>
        public ProtocolTableR02(long TREk_1_ID) : base(TREk_1_ID)
        {
            // The protocol type is set before TRECreateTable is called.
            TypProtokolu = TableAndElements.TableR02;

            //create table if not exist

            if ( !TRECreateTable())
            {
                throw new Exception("ProtocolTableR02: Table not exist and can't create.");
            }

            

           
        }


        /// <summary>
        /// The cast through object compiles whatever type the parent has. If the parent is not a
        /// tableR02Form, an InvalidCastException is raised at run time; it is caught and only
        /// logged, like any error from RecalculateSumUpForms.
        /// </summary>
        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (_parentTable != null)
                {
                    ((tableR02Form)(object)_parentTable).RecalculateSumUpForms(rowIndex, dane);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR02Form.CalculateField:" + ex.Message);
            }
        }


        /// <summary>
        /// Works on a copy, so the caller's dictionary is left unchanged.
        /// </summary>
        protected override Dictionary<string, object> DictionaryForDataRowOnEnd(Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> specialAdded;
            if (startDictionary == null)
                specialAdded = new Dictionary<string, object>();
            else
                specialAdded = new Dictionary<string, object>(startDictionary);


            // Add throws on a duplicate key, so startDictionary must not already hold the tree id,
            // TAB_Index, TAB_Middle or TAB_Center.
            specialAdded.Add(SpecyficzneKolumny.ColumnTreeID, TREk_1_ID);
            if (specialAdded.ContainsKey(SpecyficzneKolumny.ColumnNameRowTyp))
            {
                specialAdded.Remove(SpecyficzneKolumny.ColumnNameRowTyp);
            }
            // Any incoming row type is replaced, so appended rows always get type 1.
            specialAdded.Add(SpecyficzneKolumny.ColumnNameRowTyp, 1L);
            // An appended row takes the next index. For example, a LastIndex of 4 gives TAB_Index
            // 5.
            specialAdded.Add(SpecyficzneKolumny.ColumnNameTAB_Index, LastIndex + 1L);
            specialAdded.Add("TAB_Middle", "");
            specialAdded.Add("TAB_Center", "");

            return specialAdded;
        }




        /// <summary>
        /// Clears the row type, TAB_TreID and index keys before setting them again, so those three
        /// may already be present in startDictionary. TAB_Middle and TAB_Center are not cleared.
        /// </summary>
        protected override Dictionary<string, object> DictionaryForDataRowOnAfter(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> specialAdded;
            if (startDictionary == null)
                specialAdded = new Dictionary<string, object>();
            else
                specialAdded = new Dictionary<string, object>(startDictionary);

            if (specialAdded.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {
                specialAdded.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }
            if (specialAdded.ContainsKey("TAB_TreID"))
            {
                specialAdded.Remove("TAB_TreID");
            }
            if (specialAdded.ContainsKey(specyficzneKolumny.ColumnNameTAB_Index))
            {
                specialAdded.Remove(specyficzneKolumny.ColumnNameTAB_Index);
            }

            specialAdded.Add("TAB_TreID", TREk_1_ID);
            specialAdded.Add(specyficzneKolumny.ColumnNameRowTyp, 1L);
            // The new row takes the TAB_Index of the row at currentRowIndex. The unboxing cast
            // throws unless ValueNeed returns a boxed long.
            specialAdded.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));
            specialAdded.Add("TAB_Middle", "");
            specialAdded.Add("TAB_Center", "");

            return specialAdded;
        }


        /// <summary>
        /// Only the row type key is cleared here. TAB_TreID, TAB_Index, TAB_Middle and TAB_Center
        /// are added directly, so startDictionary must not contain them.
        /// </summary>
        protected override Dictionary<string, object> DictionaryForDataRowOnBefore(int currentRowIndex, Dictionary<string, object> startDictionary)
        {
            Dictionary<string, object> specialAdded;
            if (startDictionary == null)
                specialAdded = new Dictionary<string, object>();
            else
                specialAdded = new Dictionary<string, object>(startDictionary);


            specialAdded.Add("TAB_TreID", TREk_1_ID);
            if (specialAdded.ContainsKey(specyficzneKolumny.ColumnNameRowTyp))
            {
                specialAdded.Remove(specyficzneKolumny.ColumnNameRowTyp);
            }
            // The row type is written under the literal "TAB_RowTyp", not under
            // specyficzneKolumny.ColumnNameRowTyp.
            specialAdded.Add("TAB_RowTyp", 1L);
            // Like the after case, the new row takes the current row's TAB_Index.
            specialAdded.Add("TAB_Index", (long)ValueNeed(currentRowIndex, "TAB_Index"));
            specialAdded.Add("TAB_Middle", "");
            specialAdded.Add("TAB_Center", "");


            return specialAdded;
        }

    }

    /// <summary>
    /// Table for ZalacznikE. Unlike R01 and R02, it has no symbol column and no parent form.
    /// </summary>
    class ProtocolTableE : ProtocolTableBase
    {
        
        
        protected override string createString()
        {
            string d = base.createString();
            // There is no symbol column here, which matches the symbol getters returning null.
            d += "," + SpecyficzneKolumny.ColumnTitleText + " TEXT,TAB_Description TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            d += ")";
            return d;

        }

        
        /// <summary>
        /// Create instance of protocol table wiht standare kolumns.
        /// </summary>
        public ProtocolTableE(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.ZalacznikE;
            // The E column name set is assigned before TRECreateTable is called.
            specyficzneKolumny = new SpecificColumnNameClass(TableAndElements.ZalacznikE);
           

            //create table if not exist

            if (!TRECreateTable())
            {
                throw new Exception("ZalacznikE: Table not exist and can't create.");
            }
        }




        protected override string GetLastSybol()
        {
            // brak symboli w tabeliE
            return null;
        }

        protected override string GetSybolForElement(int rowIndex)
        {
            // brak symboli w tabeliE
            return null;
        }



    }



    /// <summary>
    /// Same pattern as R02, with a single extra TAB_Em column and no custom row dictionaries.
    /// </summary>
    public class ProtocolTableR01 : ProtocolTableBase
    {
        Fennevia.KontrolkiGlowne.badania.tabele.parentTableForm _parentTable;


        protected override string createString()
        {
            string d = base.createString();
            d += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT,TAB_Em TEXT," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";

            d += ")";
            return d;

        }

        /// <summary>
        /// The table is created by the chained constructor before the parent form is stored.
        /// </summary>
        public ProtocolTableR01(Fennevia.KontrolkiGlowne.badania.tabele.parentTableForm parentTable, long TREk_1_ID) : this(TREk_1_ID)
        {
            _parentTable = parentTable;

        }

        /// <summary>
        /// Create instance of protocol table wiht standare kolumns.
        /// </summary> 
        public ProtocolTableR01(long TREk_1_ID) : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR01;

            //create table if not exist

            if (!TRECreateTable())
            {
                throw new Exception("ProtocolTableR01: Table not exist and can't create.");
            }

        }


        /// <summary>
        /// Hands recalculation to a tableR01Form parent. If the cast or the recalculation fails,
        /// the error is logged and not rethrown.
        /// </summary>
        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                if (_parentTable != null)
                {
                    ((tableR01Form)(object)_parentTable).RecalculateSumUpForms(rowIndex, dane);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteError("tableR01Form.CalculateField:" + ex.Message);
            }
        }

    }

}
