/*
 * Defines a family of protocol table classes on top of ProtocolTableBase. They differ only in the
 * TEXT columns they add to the table definition, the TableAndElements value they assign to
 * TypProtokolu, and the form type they forward recalculation to. Construction runs the base
 * constructor with the record identifier, sets TypProtokolu, then calls TRECreateTable and throws
 * if it reports false. The two-argument constructor chains to the one-argument one and stores the
 * parent form only after that succeeds. CalculateField casts the stored form to its matching table
 * form and passes the row index and row data to RecalculateSumUpForms, logging any exception
 * instead of rethrowing it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Reader5;

namespace Fennevia.DastawcyDanych.Protocol.Table
{
    /// <summary>
    /// Variant with three numbered Em columns instead of a single TAB_Em, giving nine added
    /// columns: symbol, title text, TAB_Area, TAB_Post, TAB_EmLine1 to TAB_EmLine3, then the
    /// ColumnOcena and ColumnUwagi columns.
    /// </summary>
    public class ProtocolTableR05 : ProtocolTableBase
    {
        /// <summary>
        /// Form that receives recalculation requests. Only the two-argument constructor sets it, so
        /// it stays null when the one-argument constructor is used directly.
        /// </summary>
        parentTableForm _parentTable;

        /// <summary>
        /// Builds the table definition by taking the base text, appending comma-prefixed column
        /// definitions and then a closing parenthesis. Because the added text starts with a comma
        /// and ends the list, the base text is expected to stop inside an open column list that
        /// already holds at least one column.
        /// </summary>
        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Every added column is TEXT, and the order here is the column order of the created
            // table. Symbol, title, ColumnOcena and ColumnUwagi take their names from
            // SpecyficzneKolumny constants, while the TAB_ names are literals, so renaming one of
            // those means editing this string.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_EmLine1 TEXT" + ",TAB_EmLine2 TEXT" + ",TAB_EmLine3 TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            // Closes the column list, so every extra column has to be appended before this line.
            sql += ")";
            return sql;
        }

        /// <summary>
        /// Chains to the one-argument constructor first, so base setup, the TypProtokolu assignment
        /// and table creation all finish before the form is stored. If creation throws, the form is
        /// never kept.
        /// </summary>
        public ProtocolTableR05(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Builds the object for the given TREk_1_ID without a form. CalculateField then skips its
        /// work because of the null check.
        /// </summary>
        public ProtocolTableR05(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Assigned before TRECreateTable runs, so anything that call reads from TypProtokolu
            // already sees this variant's value.
            TypProtokolu = TableAndElements.TableR05;

            // A false result from TRECreateTable aborts construction with a plain Exception, so no
            // instance exists whose table could not be created.
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05: Table not exist and can't create.");
        }

        /// <summary>
        /// Receives a row index and that row's column values keyed by name. It computes nothing
        /// itself and hands both unchanged to the form's RecalculateSumUpForms.
        /// </summary>
        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // The null check lets objects built without a form ignore the call. If the stored
                // form is not a tableR05Form, the cast throws InvalidCastException, which the
                // catch below turns into a log entry.
                if (_parentTable != null)
                    ((tableR05Form)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                // Errors from the cast or from the form's recalculation are logged by message only
                // and not rethrown, so the caller carries on as if the call had succeeded.
                Logger.WriteError("tableR05bForm.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Same layout as the R05 variant but with a single TAB_Em column, giving seven added columns.
    /// It forwards recalculation to tableR05eForm.
    /// </summary>
    public class ProtocolTableR05e : ProtocolTableBase
    {
        /// <summary>
        /// Stays null unless the two-argument constructor supplied a form.
        /// </summary>
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Worked example of the added text: ",<symbol> TEXT,<title> TEXT,TAB_Area
            // TEXT,TAB_Post TEXT,TAB_Em TEXT,<ocena> TEXT,<uwagi> TEXT", followed on the next step
            // by ")".
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        /// <summary>
        /// Stores the form only after the chained constructor has created the table.
        /// </summary>
        public ProtocolTableR05e(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR05e(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Set before table creation so that TRECreateTable works with the R05e type.
            TypProtokolu = TableAndElements.TableR05e;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05e: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Guarded like the R05 variant: with no form nothing happens, and a form of
                // another type makes the cast throw into the catch.
                if (_parentTable != null)
                    ((tableR05eForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("TableR05eForm.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Column set identical to the R05e variant. It differs only in using TableR05d as its type and
    /// tableR05dForm as the recalculation target.
    /// </summary>
    public class ProtocolTableR05d : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Seven TEXT columns in the same order as the R05e variant, so rows from both tables
            // share column names.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR05d(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// Table creation runs inside construction, so creating an instance can fail with an
        /// exception rather than returning an unusable object.
        /// </summary>
        public ProtocolTableR05d(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR05d;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05d: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // No form means no recalculation. Any exception from the form's method is absorbed
                // by the catch and only logged.
                if (_parentTable != null)
                    ((tableR05dForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("TableR05dForm.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Another seven-column variant with the R05e layout, tied to TableR05c and to tableR05cForm
    /// for recalculation.
    /// </summary>
    public class ProtocolTableR05c : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // The same column list as the other single-Em R05 variants: symbol, title, area, post,
            // Em, then the ColumnOcena and ColumnUwagi columns.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR05c(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR05c(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TypProtokolu is assigned before TRECreateTable so the creation call sees TableR05c.
            TypProtokolu = TableAndElements.TableR05c;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05c: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Skipped when no form was given, and otherwise cast to tableR05cForm, throwing
                // InvalidCastException into the catch if the form is of another type.
                if (_parentTable != null)
                    ((tableR05cForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR05cForm.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Seven-column R05 variant bound to TableR05h and tableR05hForm.
    /// </summary>
    public class ProtocolTableR05h : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Produces the same seven TEXT columns as the R05c variant. Only TypProtokolu
            // distinguishes the two definitions here.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR05h(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR05h(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR05h;

            // Throws when TRECreateTable reports false, leaving the caller with no instance.
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05h: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Forwards to tableR05hForm only when a form was supplied through the two-argument
                // constructor.
                if (_parentTable != null)
                    ((tableR05hForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR05hForm.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Seven-column R05 variant bound to TableR05g, with recalculation forwarded to tableR05gForm.
    /// </summary>
    public class ProtocolTableR05g : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Column order matters to anything reading columns by position, and it matches the
            // other single-Em R05 variants.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR05g(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR05g(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Table type chosen before the creation attempt below.
            TypProtokolu = TableAndElements.TableR05g;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05g: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // The cast targets tableR05gForm. A null form skips the call, and a form of any
                // other type ends in the catch.
                if (_parentTable != null)
                    ((tableR05gForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                // Logs the exception message and returns normally, so a failed recalculation
                // leaves no trace other than this log line.
                Logger.WriteError("tableR05fForm.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Seven-column R05 variant bound to TableR05f and tableR05fForm.
    /// </summary>
    public class ProtocolTableR05f : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR05f(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        /// <summary>
        /// The one-argument constructor is also the base of the two-argument one, so its table
        /// creation always runs first.
        /// </summary>
        public ProtocolTableR05f(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR05f;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05f: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Same null-guarded forwarding as the other R05 variants, here to tableR05fForm.
                if (_parentTable != null)
                    ((tableR05fForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR05fForm.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Seven-column R05 variant bound to TableR05b and tableR05bForm.
    /// </summary>
    public class ProtocolTableR05b : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Same seven-column layout as the R05c to R05h variants.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Area TEXT" + ",TAB_Post TEXT" + ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR05b(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR05b(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Value used to identify this variant's table before TRECreateTable is called.
            TypProtokolu = TableAndElements.TableR05b;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR05b: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            try
            {
                // Forwards only when a form exists; the cast requires a tableR05bForm.
                if (_parentTable != null)
                    ((tableR05bForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR05bForm.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Five-column variant with symbol, title, TAB_Em, ColumnOcena and ColumnUwagi, with no area or
    /// post columns. Recalculation goes to tableR04bForm.
    /// </summary>
    public class ProtocolTableR04b : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Example of the added text: ",<symbol> TEXT,<title> TEXT,TAB_Em TEXT,<ocena>
            // TEXT,<uwagi> TEXT" and then ")", five columns in all.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR04b(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR04b(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR04b;

            // Throws when the table could not be created, so construction does not complete.
            if (!TRECreateTable())
                throw new Exception("ProtocolTableR01: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // There is no null check here. When no form was passed, the cast of null yields null
            // and calling RecalculateSumUpForms throws NullReferenceException, which the catch
            // logs, so the call still returns normally.
            try
            {
                ((tableR04bForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR04bForm.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Five-column variant with the same layout as R04b, bound to TableR04a and tableR04aForm.
    /// </summary>
    public class ProtocolTableR04a : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR04a(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR04a(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Set before TRECreateTable so creation targets the R04a type.
            TypProtokolu = TableAndElements.TableR04a;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR01: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Unguarded like the R04b variant: a missing form produces a logged
            // NullReferenceException instead of a silent skip.
            try
            {
                ((tableR04aForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR04aForm.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Five-column variant bound to TableR03c and tableR03cForm, sharing the R04a column layout.
    /// </summary>
    public class ProtocolTableR03c : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR03c(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR03c(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Assigned before the table is created or checked.
            TypProtokolu = TableAndElements.TableR03c;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR03c: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Every failure, including a missing form, is caught and logged instead of reaching
            // the caller.
            try
            {
                ((tableR03cForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR01Form.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Five-column variant bound to TableR03b and tableR03bForm.
    /// </summary>
    public class ProtocolTableR03b : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Symbol, title, TAB_Em, ColumnOcena and ColumnUwagi, in that order.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR03b(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR03b(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            TypProtokolu = TableAndElements.TableR03b;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR03b: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Casts to tableR03bForm without checking for null first, so both a missing and a
            // mistyped form end in the catch.
            try
            {
                ((tableR03bForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR01Form.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Five-column variant bound to TableR03a and tableR03aForm.
    /// </summary>
    public class ProtocolTableR03a : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR03a(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR03a(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // The TableR03a type is in place before TRECreateTable runs.
            TypProtokolu = TableAndElements.TableR03a;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR03a: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Any exception raised by the cast or the recalculation goes to the log and is not
            // rethrown.
            try
            {
                ((tableR03aForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR03aForm.CalculateField:" + e.Message);
            }
        }
    }

    /// <summary>
    /// Six-column variant that adds TAB_Note after TAB_Em. Recalculation goes to tableR02eForm.
    /// </summary>
    public class ProtocolTableR02e : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Example of the added text: ",<symbol> TEXT,<title> TEXT,TAB_Em TEXT,TAB_Note
            // TEXT,<ocena> TEXT,<uwagi> TEXT" followed by ")".
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + ",TAB_Note TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR02e(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR02e(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Variant type set ahead of table creation.
            TypProtokolu = TableAndElements.TableR02e;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR02e: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Without a null check, a form-less instance logs a NullReferenceException on every
            // call.
            try
            {
                ((tableR02eForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR02Form.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Seven-column variant with TAB_Em placed before TAB_Area and TAB_Post, the reverse of the R05
    /// variants' order. Bound to TableR04 and tableR04Form.
    /// </summary>
    public class ProtocolTableR04 : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Same columns as the single-Em R05 variants but in a different order, so code reading
            // by position cannot treat the two groups alike.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + ",TAB_Area TEXT" + ",TAB_Post TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR04(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR04(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // The TableR04 value is set before the creation check that follows.
            TypProtokolu = TableAndElements.TableR04;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR03: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Forwards to tableR04Form. A missing form or a form of another type throws, and the
            // catch logs it.
            try
            {
                ((tableR04Form)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR03Form.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Five-column variant bound to TableR02d and tableR02dForm.
    /// </summary>
    public class ProtocolTableR02d : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Adds symbol, title, TAB_Em, ColumnOcena and ColumnUwagi to the base definition.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR02d(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR02d(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Table type for this variant, read before TRECreateTable is attempted.
            TypProtokolu = TableAndElements.TableR02d;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR02d: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // An unguarded cast and call, so every error surfaces only through the catch below.
            try
            {
                ((tableR02dForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR02Form.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Five-column variant bound to TableR02c and tableR02cForm.
    /// </summary>
    public class ProtocolTableR02c : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR02c(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR02c(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Assigned before the table is created.
            TypProtokolu = TableAndElements.TableR02c;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR02c: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Any exception from the missing or mistyped form, or from the recalculation itself,
            // is logged and swallowed.
            try
            {
                ((tableR02cForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR02Form.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Five-column variant bound to TableR02b and tableR02bForm. Its Em column is written as
    /// TAB_EM.
    /// </summary>
    public class ProtocolTableR02b : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Symbol and title from SpecyficzneKolumny, then TAB_EM, then the ColumnOcena and
            // ColumnUwagi columns.
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" + 
               ",TAB_EM TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR02b(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR02b(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // Table type set before the creation check.
            TypProtokolu = TableAndElements.TableR02b;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR02b: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // Forwards to tableR02bForm, with all failures caught and logged.
            try
            {
                ((tableR02bForm)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR02Form.CalculateField:" + e.Message);
            }
        }

    }

    /// <summary>
    /// Seven-column variant with the same column order as the R04 variant (TAB_Em before TAB_Area
    /// and TAB_Post), bound to TableR03 and tableR03Form.
    /// </summary>
    public class ProtocolTableR03 : ProtocolTableBase
    {
        parentTableForm _parentTable;

        protected override string createString()
        {
            string sql;
            sql = base.createString();
            // Example of the added text: ",<symbol> TEXT,<title> TEXT,TAB_Em TEXT,TAB_Area
            // TEXT,TAB_Post TEXT,<ocena> TEXT,<uwagi> TEXT" then ")".
            sql += "," + SpecyficzneKolumny.ColumnSymbol + " TEXT," + SpecyficzneKolumny.ColumnTitleText + " TEXT" +
            ",TAB_Em TEXT" + ",TAB_Area TEXT" + ",TAB_Post TEXT" + "," + SpecyficzneKolumny.ColumnOcena + " TEXT," + SpecyficzneKolumny.ColumnUwagi + " TEXT";
            sql += ")";
            return sql;
        }

        public ProtocolTableR03(parentTableForm parentTable, long TREk_1_ID)
            : this(TREk_1_ID)
        {
            _parentTable = parentTable;
        }

        public ProtocolTableR03(long TREk_1_ID)
            : base(TREk_1_ID)
        {
            // TableR03 is assigned before TRECreateTable runs.
            TypProtokolu = TableAndElements.TableR03;

            if (!TRECreateTable())
                throw new Exception("ProtocolTableR03: Table not exist and can't create.");
        }

        public override void CalculateField(int rowIndex, Dictionary<string, object> dane)
        {
            // No null check: instances built without a form log a NullReferenceException each time
            // this runs, and callers see no error.
            try
            {
                ((tableR03Form)_parentTable).RecalculateSumUpForms(rowIndex, dane);
            }
            catch (Exception e)
            {
                Logger.WriteError("tableR03Form.CalculateField:" + e.Message);
            }
        }

    }

}
