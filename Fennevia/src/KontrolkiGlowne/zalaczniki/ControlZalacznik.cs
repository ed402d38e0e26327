/*
 * Edits one attachment of a tree object. The constructor stores the object id, type and table
 * name, then calls LoadData, which fills the remarks box from the attachment's dictionary and the
 * grid from LoadTable. SaveData writes both back through Program.protokol.Zalaczniki. Between
 * loading and saving, the field tabela holds the DataTable bound to the grid, so cell edits land
 * in it directly. Subclasses choose the type and table name and may override LoadTable,
 * IsVisibleColumn and SaveTable.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// An attachment of an object of the protocol (A to E): its table of entries and its
    /// remarks, loaded and saved through ProtocolZalaczniki.
    /// </summary>
    public partial class ControlZalacznik : childUserControl
    {
        protected ZalcznikiType typ;
        /// <summary>
        /// Name under which ProtocolZalaczniki stores the entries (Table_A, Table_B, Table_C); null
        /// for an attachment without a table.
        /// </summary>
        protected string tableName;
        /// <summary>
        /// The grid's data source. When it is null, the grid is hidden and SaveData skips the
        /// table.
        /// </summary>
        private DataTable tabela;

        public ControlZalacznik()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields must be set before LoadData, which reads them. The change handlers are
        /// attached only after loading, so filling the controls here does not mark the attachment
        /// modified.
        /// </summary>
        protected ControlZalacznik(int TRE_ID, ZalcznikiType typ, string tableName) : this()
        {
            this._treeID = TRE_ID;
            this.typ = typ;
            this.tableName = tableName;
            this._TableTyp = ProtocolZalaczniki.ConvertToTableAndObjecElements(typ);
            this._label = ProtocolZalaczniki.ZalacznikLabel(typ);
            this.Name = GetType().Name;
            labelTitle.Text = _label;
            // Remarks are hidden for Zalacznik5, and SaveData likewise does not write its
            // dictionary.
            groupUwagi.Visible = typ != ZalcznikiType.Zalacznik5;
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
            LoadData();
            textBoxUwagi.TextChanged += delegate { isModified = true; };
            gridZalacznik.CellValueChanged += delegate { isModified = true; };
            gridZalacznik.UserDeletedRow += delegate { isModified = true; };
        }

        /// <summary>
        /// A new attachment counts as modified, so closing it stores it.
        /// </summary>
        public override void LoadData()
        {
            Dictionary<string, string> dane = Program.protokol.Zalaczniki.LoadAttachmentDictionary(typ, _treeID);
            string uwagi;
            // A missing "Uwagi" key leaves uwagi null, which the next line shows as an empty box.
            dane.TryGetValue("Uwagi", out uwagi);
            textBoxUwagi.Text = uwagi ?? "";
            tabela = LoadTable();
            gridZalacznik.Visible = tabela != null;
            gridZalacznik.DataSource = tabela;
            // Each column's header is read from the interface language under this control's name,
            // with the column name as fallback.
            foreach (DataGridViewColumn column in gridZalacznik.Columns)
            {
                column.Visible = IsVisibleColumn(column.Name);
                column.HeaderText = Program.interfaceLang.ReadString(this.Name, column.Name, column.Name);
            }
            // This is set last, so on a reload after undo it overrides the flag that the
            // TextChanged handler raised while the box was refilled.
            isModified = !Program.protokol.Zalaczniki.CzyDodanoZalacznik(typ, _treeID);
        }

        protected virtual DataTable LoadTable()
        {
            return tableName == null ? null : Program.protokol.Zalaczniki.LoadAttachmentDataTable(typ, _treeID, tableName);
        }

        protected virtual bool IsVisibleColumn(string name)
        {
            // The base class hides only columns whose name ends in "k_1_ID".
            return !name.EndsWith("k_1_ID");
        }

        public override void SaveData(bool autoCreateUndo)
        {
            // Commits the cell being edited, so its value is in tabela before it is saved.
            gridZalacznik.EndEdit();
            // The undo point is taken before anything is written, with the attachment label put in
            // place of %1%.
            if (autoCreateUndo)
                Program.protokol.UNDOSetNewPoint(Program.interfaceLang.ReadString("Undo", "ChangeAttachment", "ChangeAttachment").Replace("%1%", _label));
            if (typ != ZalcznikiType.Zalacznik5)
                Program.protokol.Zalaczniki.SaveAttachmentDictionary(typ, _treeID, new Dictionary<string, string> { { "Uwagi", textBoxUwagi.Text } });
            if (tabela != null)
                SaveTable(tabela);
            isModified = false;
        }

        protected virtual void SaveTable(DataTable dane)
        {
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(typ, _treeID, tableName, dane);
        }

        public override void RefreshAfterUndo()
        {
            LoadData();
        }
    }
}
