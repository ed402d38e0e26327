/*
 * Shows a parentTableForm grid backed by a ProtocolTableVirtual that is built from a single-row
 * dictionary and that supplies cell values on demand. setWzorzec must run before the grid is used.
 * It creates the protocol table, wires its fuse events to the parent protocol, loads the columns
 * and copies header height and styles from a template grid. Reads go through ValueNeed, and
 * numeric columns are converted to their display prefix. Edits are converted back, stored with
 * ValuePush, and then the parent protocol recalculates its fields from that single row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using SharedTools;

namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public class tableWirtual:parentTableForm
    {
        /// <summary>
        /// Protokół, w którym jest osadzona tabela
        /// </summary>
        private ProtocolTableBase Rodzic = null;

        private IContainer components = null;

        /// <summary>
        /// Both header groups are hidden, so only the grid is shown.
        /// </summary>
        public tableWirtual() 
        {
            InitializeComponent();
            PanelGorny.HeaderVisiblePrimary = false;
            PanelGorny.HeaderVisibleSecondary = false;
            PanelGorny.Visible = false;
            this.kryptonHeaderGroup2.HeaderVisiblePrimary = false;
            this.kryptonHeaderGroup2.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup2.Visible = false;
        }

        public void setWzorzec(DataGridView wzorzec, Dictionary<string, object> _pierwszyWiersz,ProtocolTableBase protokolRodzic)
        {
            // The dictionary is handed to the new table as its one row, and PierwszyWiersz later
            // reads it back through that table.
            protocolTable = new ProtocolTableVirtual(_pierwszyWiersz);
            // Rodzic must be set here, because UpdateColumnListAndConfig passes it to LoadColumns
            // and every cell edit calls CalculateField on it.
            Rodzic = protokolRodzic;
            ((ProtocolTableVirtual)protocolTable).onGetFuseFromGroup += protokolRodzic.GetFuseFromGroup;
            ((ProtocolTableVirtual)protocolTable).onInsertFuseInfoField += protokolRodzic.InsertFuseIntoField;
            SetStylDataGridView();
            UpdateColumnListAndConfig();
            // Header height and styles are copied only after the columns are loaded, so the grid
            // matches the template grid.
            dataGridView.ColumnHeadersHeight = wzorzec.ColumnHeadersHeight;
            dataGridView.DefaultCellStyle = wzorzec.DefaultCellStyle;
            dataGridView.ColumnHeadersDefaultCellStyle = wzorzec.ColumnHeadersDefaultCellStyle;
        }

        public Dictionary<string, object> PierwszyWiersz
        {
            get
            {
                // Until setWzorzec has run, protocolTable is null and reading this property
                // throws.
                return ((ProtocolTableVirtual) protocolTable).PierwszyWiersz;
            }
        }

        protected override void kryptonDataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (protocolTable==null)
            {
                return;
            }
            ColumnSetup sampleColumn;
            // Each column's Tag is expected to hold its ColumnSetup, which carries the column
            // type, prefix and rounding format.
            sampleColumn = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
            object wartosc = ((ProtocolTableVirtual)protocolTable).ValueNeed(e.RowIndex, sampleColumn);
            if (wartosc == null)
            {
                e.Value = null;
                return;
            }
            // Only Value, Text and OnlyValue columns are formatted as numbers, and any other
            // column type falls through to plain text.
            if (sampleColumn.typ==ColumnSetup.EnumTypKolumny.Value|| sampleColumn.typ == ColumnSetup.EnumTypKolumny.Text || sampleColumn.typ == ColumnSetup.EnumTypKolumny.OnlyValue)
            {
                decimal ret;
                if (wartosc is decimal)
                {
                    // The stored value has no prefix (NaN), so it is converted to the column's
                    // prefix and then formatted with the column's round format string.
                    ret = LocalBraroraUnit.ConvertFromTo((decimal) wartosc, EnumPrefix.NaN, sampleColumn.prefix);
                    e.Value = ret.ToString(sampleColumn.round);
                    return;
                }
                else if (decimal.TryParse(wartosc.ToString(), out ret))
                {
                    ret = LocalBraroraUnit.ConvertFromTo(ret, EnumPrefix.NaN, sampleColumn.prefix);
                    e.Value=ret.ToString(sampleColumn.round);
                    return;
                }
            }
            // Values that do not parse, such as the string "abc" in a Value column, are shown as
            // their raw text.
            e.Value = wartosc.ToString();
        }

        protected override void kryptonDataGridView1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // The old value is looked up by column name, while the read path uses the column's
            // ColumnSetup.
            object wartosc = ((ProtocolTableVirtual)protocolTable).ValueNeed(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name);
            // Nothing is stored or recalculated when the edited text equals the stored value's
            // text.
            if (wartosc == null || string.Compare(e.Value.ToString(), wartosc.ToString()) != 0)
            {
                decimal walpush;
                // Parsable input is converted from the column's prefix back to the unprefixed
                // unit, the inverse of the read path, and anything else is stored as text.
                if (e.Value != null && decimal.TryParse(e.Value.ToString(), out walpush))
                {
                    ColumnSetup sampleColumn;
                    sampleColumn = (ColumnSetup)dataGridView.Columns[e.ColumnIndex].Tag;
                    walpush = LocalBraroraUnit.ConvertFromTo(walpush, sampleColumn.prefix, EnumPrefix.NaN);
                    ((ProtocolTableVirtual)protocolTable).ValuePush(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name, (object)walpush, null);
                }
                else
                {
                    ((ProtocolTableVirtual)protocolTable).ValuePush(e.RowIndex, dataGridView.Columns[e.ColumnIndex].Name, e.Value.ToString(), null);
                }

                // Every stored change makes the parent protocol recalculate, using the single-row
                // dictionary.
                Rodzic.CalculateField(-1, ((ProtocolTableVirtual)protocolTable).PierwszyWiersz);
            }
        }


        /// <summary>
        /// The header cell is filled with the column-header back colour and outlined in the grid
        /// colour, with the rectangle shifted up and left by one pixel so it meets the neighbouring
        /// borders.
        /// </summary>
        protected override void PaintNaglowekWiersza(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {
            Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, e.CellBounds.Width,
                                               e.CellBounds.Height);
            e.Graphics.FillRectangle(new SolidBrush(sender.ColumnHeadersDefaultCellStyle.BackColor), rect);
            e.Graphics.DrawRectangle(new Pen(sender.GridColor), rect);
        }

        /// <summary>
        /// Left empty, so the base form's tooltip logic does not run for this grid.
        /// </summary>
        protected override void dataGridView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
        }

        public override void UpdateColumnListAndConfig()
        {
            Program.protokol.TableAndProtocolElements.LoadColumns(dataGridView, Rodzic, zoom);
            // One row is added so the grid shows the table's single row.
            dataGridView.Rows.Add(1);
        }

        /// <summary>
        /// Left empty, so no rows are ever appended to this table.
        /// </summary>
        public override void AddNewDataRowInEndTable(int count)
        {
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only begins and ends initialisation of the inherited panels and sets scaling and the
        /// control name, and adds no controls of its own.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(this.PanelGorny)).BeginInit();
            ((ISupportInitialize)(this.PanelGorny.Panel)).BeginInit();
            this.PanelGorny.SuspendLayout();
            ((ISupportInitialize)(this.kryptonHeaderGroup2)).BeginInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).BeginInit();
            this.kryptonHeaderGroup2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelGorny
            // 
            this.PanelGorny.ValuesPrimary.Heading = "HeaderGroup";
            // 
            // tableWirtual
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "tableWirtual";
            ((ISupportInitialize)(this.PanelGorny.Panel)).EndInit();
            ((ISupportInitialize)(this.PanelGorny)).EndInit();
            this.PanelGorny.ResumeLayout(false);
            ((ISupportInitialize)(this.kryptonHeaderGroup2.Panel)).EndInit();
            ((ISupportInitialize)(this.kryptonHeaderGroup2)).EndInit();
            this.kryptonHeaderGroup2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
    }
}
