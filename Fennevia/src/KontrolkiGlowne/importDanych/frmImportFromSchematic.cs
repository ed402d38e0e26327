/*
 * Lets the user open a schematic export file (.edd or .dcs), shows its rows in a read-only grid,
 * and passes the selected rows to subscribers through events. Opening a file rebuilds the columns
 * with LoadColumn, binds the loaded data, then calls UstawAktywnosciPrzyciskow, which asks the
 * host through CzyMoznaWyslacDane whether sending is allowed. The symbol, measurement point and
 * value columns carry a header checkbox whose state lives in the header cell's Tag as a bool;
 * CellPainting draws it, CellMouseClick toggles it, and ZbierzDaneDoWysylki reads it to choose
 * which fields go into each row's dictionary. Each of the four send buttons raises its own event
 * with the same kind of collected payload. A separate caption button shrinks and restores the
 * window, keeping the earlier bounds in obszarOkna.
 */
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.ClassDaneZTelbetorSchematic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace Fennevia.KontrolkiGlowne.importDanych
{
    public partial class frmImportFromSchematic : KryptonForm
    {
        /// <summary>
        /// When several handlers are attached, invoking this delegate returns only the last
        /// handler's result.
        /// </summary>
        public delegate bool CzyMoznaWyslacDaneDelegat();
        /// <summary>
        /// The four payload delegates share one signature; each send button raises its own event
        /// with a freshly collected EventArgDaneZSS.
        /// </summary>
        public delegate void OnDodajPomiarEventHendler(EventArgDaneZSS e);
        public delegate void OnWstawPomiarEventHendler(EventArgDaneZSS e);
        public delegate void OnNadpiszPomiarEventDelegate(EventArgDaneZSS e);
        public delegate void OnCellCopyEventDelegate(EventArgDaneZSS e);


        /// <summary>
        /// Queried by UstawAktywnosciPrzyciskow; with no handler attached, the send buttons stay
        /// disabled.
        /// </summary>
        public event CzyMoznaWyslacDaneDelegat CzyMoznaWyslacDane;
        public event OnDodajPomiarEventHendler DodajPomiarClick;
        public event OnWstawPomiarEventHendler WstawPomiarClick;
        public event OnNadpiszPomiarEventDelegate NadpiszPomiarClick;
        public event OnCellCopyEventDelegate CellCopyClick;

        /// <summary>
        /// Size of the header checkbox used both for drawing and for click hit-testing; it is set
        /// in LoadColumn and is only read for columns that LoadColumn creates.
        /// </summary>
        private Size rozmiarCheckbox;
        /// <summary>
        /// These names must match the Name values given in LoadColumn, because painting, clicking
        /// and data collection look columns up by these strings.
        /// </summary>
        private string columnSymbol = "symbol";
        private string columnPunktPomirowy = "measurementPoint";
        private string columnValue = "value";
        private string columnLibrary = "LibraryType";

        /// <summary>
        /// Control texts and the title are looked up in the language resources under this form's
        /// Name, with the designer Text as the fallback.
        /// </summary>
        public frmImportFromSchematic()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Program.interfaceLang.LoadGlobalString(Program.kryptonManager, "Ribbon");
        }

        /// <summary>
        /// Rebuilds all columns for each loaded file. SSversion 1 (the .dcs path) adds the
        /// LibraryType column and 2 (the .edd path) does not. AutoGenerateColumns is turned off so
        /// that binding a DataSource adds no columns beyond these; DataPropertyName links each
        /// column to the source field.
        /// </summary>
        private void LoadColumn(int SSversion)
        {
            dataGridView.Columns.Clear();
            dataGridView.AutoGenerateColumns = false;

            // Minimum widths of the checkbox columns add this 15 px so the box never covers the
            // header text, e.g. symbol gets 100 + 15 = 115.
            rozmiarCheckbox = new Size(15, 15);

            KryptonDataGridViewTextBoxColumn kolumna = new KryptonDataGridViewTextBoxColumn();
            kolumna.Name = "number";
            kolumna.DataPropertyName = "number";
            kolumna.HeaderText = Program.interfaceLang.ReadString("TableDaneZSS", kolumna.Name, kolumna.Name);
            // Programmatic sort mode means a header click does not sort by itself; CellMouseClick
            // performs the sort and sets the glyph.
            kolumna.SortMode = DataGridViewColumnSortMode.Programmatic;
            kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            kolumna.MinimumWidth = 40;
            kolumna.Width = 40;
            dataGridView.Columns.Add(kolumna);

            kolumna = new KryptonDataGridViewTextBoxColumn();
            kolumna.Name = "symbol";
            kolumna.DataPropertyName = "symbol";
            kolumna.HeaderText = Program.interfaceLang.ReadString("TableDaneZSS", kolumna.Name, kolumna.Name);
            kolumna.Width = 100;
            kolumna.MinimumWidth = 100 + rozmiarCheckbox.Width;
            // A true Tag means the header checkbox starts checked, so the column is included in
            // the sent data.
            kolumna.HeaderCell.Tag = true;
            kolumna.SortMode = DataGridViewColumnSortMode.Programmatic;
            dataGridView.Columns.Add(kolumna);

            kolumna = new KryptonDataGridViewTextBoxColumn();
            kolumna.Name = "measurementPoint";
            kolumna.DataPropertyName = "measurementPoint";
            kolumna.HeaderText = Program.interfaceLang.ReadString("TableDaneZSS", kolumna.Name, kolumna.Name);
            kolumna.SortMode = DataGridViewColumnSortMode.Programmatic;
            kolumna.Width = 250;
            kolumna.MinimumWidth = 250 + rozmiarCheckbox.Width;
            kolumna.HeaderCell.Tag = true;
            dataGridView.Columns.Add(kolumna);

            kolumna = new KryptonDataGridViewTextBoxColumn();
            kolumna.Name = "value";
            kolumna.DataPropertyName = "value";
            kolumna.HeaderText = Program.interfaceLang.ReadString("TableDaneZSS", kolumna.Name, kolumna.Name);
            kolumna.SortMode = DataGridViewColumnSortMode.Programmatic;
            kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            kolumna.Width = 100;
            kolumna.MinimumWidth = 100 + rozmiarCheckbox.Width;
            kolumna.HeaderCell.Tag = true;
            dataGridView.Columns.Add(kolumna);

            // This column also gets a true Tag, but it is not in the painted or clickable set, so
            // it shows no checkbox and ZbierzDaneDoWysylki never reads it.
            if (SSversion == 1)
            {
                kolumna = new KryptonDataGridViewTextBoxColumn();
                kolumna.Name = columnLibrary;
                kolumna.DataPropertyName = columnLibrary;
                kolumna.HeaderText = Program.interfaceLang.ReadString("TableDaneZSS", kolumna.Name, kolumna.Name);
                kolumna.SortMode = DataGridViewColumnSortMode.Programmatic;
                kolumna.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                kolumna.Width = 100;
                kolumna.MinimumWidth = 100 + rozmiarCheckbox.Width;
                kolumna.HeaderCell.Tag = true;
                dataGridView.Columns.Add(kolumna);
            }

        }

        private void frmImportFromSchematic_Shown(object sender, EventArgs e)
        {
            Program.FixDisplay(this);
        }

        /// <summary>
        /// The extension, compared in lower case, picks the loader. Any other extension leaves the
        /// previous columns and data in place, but grid and button states are still recomputed.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog OFD = new OpenFileDialog();
            OFD.Filter = Program.interfaceLang.ReadString(Name, "SSFileFilter", "SSFileFilter");
            DialogResult result = OFD.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                miniSplashForm.ShowSplasch(Program.interfaceLang.ReadString(Name, "WaitToImport", "WaitToImport"), this);
                // Forces a repaint before the blocking load so the splash and wait cursor are
                // visible during it.
                this.Refresh();
                if (System.IO.Path.GetExtension(OFD.FileName).ToLower() == ".edd")
                {
                    LoadColumn(2);
                    dataGridView.DataSource = Program.bazaDanych.oknoDanychSS.LoadFile(OFD.FileName);
                }
                else if (System.IO.Path.GetExtension(OFD.FileName).ToLower() == ".dcs")
                {
                    LoadColumn(1);
                    // A failed .dcs import clears the grid instead of propagating the exception;
                    // with zero rows the grid and the send buttons then end up disabled.
                    try
                    {
                        ImporterSS1 importerSS1 = new ImporterSS1(OFD.FileName);
                        dataGridView.DataSource = importerSS1.Importuj();
                        importerSS1.Dispose();
                    }
                    catch (Exception)
                    {
                        dataGridView.DataSource = null;
                    }
                }
                // The grid only accepts interaction when something was loaded.
                dataGridView.Enabled = dataGridView.Rows.Count > 0;
                UstawAktywnosciPrzyciskow();
                miniSplashForm.HideSplasch();
                Cursor = Cursors.Default;
            }

            OFD.Dispose();
        }

        /// <summary>
        /// The host supplies target columns as a DataTable with "Key" and "Value" columns. Key
        /// becomes the SelectedValue sent as valueToColumn, and Value is what the list shows. A
        /// null or empty table disables the combo.
        /// </summary>
        public void SetKolumnyDoceloweDlaValue(DataTable kolumny)
        {
            comboBoxValueToColumn.ComboBox.DataSource = kolumny;
            comboBoxValueToColumn.ComboBox.ValueMember = "Key";
            comboBoxValueToColumn.ComboBox.DisplayMember = "Value";
            comboBoxValueToColumn.Enabled = kolumny != null && kolumny.Rows.Count > 0;
        }

        private bool defaultCzyMoznaWyslacDane()
        {
            return false;
        }

        /// <summary>
        /// All four send buttons share one flag: the host's answer, forced to false when the grid
        /// is empty. Being public, it lets the host recompute the state when its own conditions
        /// change.
        /// </summary>
        public void UstawAktywnosciPrzyciskow()
        {
            bool warunek = false;
            if (CzyMoznaWyslacDane != null)
            {
                warunek = CzyMoznaWyslacDane();
            }

            if (dataGridView.Rows.Count == 0) { warunek = false; }

            buttonAdd.Enabled = warunek;
            buttonInsert.Enabled = warunek;
            buttonOverride.Enabled = warunek;
            buttonCopyCell.Enabled = warunek;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// For header cells (RowIndex -1) of the three checkbox columns, the default header is
        /// painted first and the checkbox is drawn over it, 5 px from the left and vertically
        /// centred. With a 25 px header, for example, the top is (25 - 15) / 2 = 5. Setting Handled
        /// stops the grid from painting the header again over the box.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                if (dataGridView.Columns[e.ColumnIndex].Name == columnPunktPomirowy || dataGridView.Columns[e.ColumnIndex].Name == columnSymbol || dataGridView.Columns[e.ColumnIndex].Name == columnValue)
                {
                    Rectangle gdzie = new Rectangle(new Point(e.CellBounds.Left + 5, (e.CellBounds.Height - 15) / 2), rozmiarCheckbox);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    // A Tag that is not a bool is drawn as unchecked.
                    if (dataGridView.Columns[e.ColumnIndex].HeaderCell.Tag is bool && (bool)dataGridView.Columns[e.ColumnIndex].HeaderCell.Tag)
                    {
                        ControlPaint.DrawCheckBox(e.Graphics, gdzie, ButtonState.Checked);
                    }
                    else
                    {
                        ControlPaint.DrawCheckBox(e.Graphics, gdzie, ButtonState.Normal);
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A click on a header's checkbox toggles that column's Tag and repaints only that header
        /// cell, then returns so that no sort happens. Any other header click sorts: the already
        /// sorted column flips direction, and any other column sorts ascending.
        /// </summary>
        private void dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                if (dataGridView.Columns[e.ColumnIndex].Name == columnPunktPomirowy || dataGridView.Columns[e.ColumnIndex].Name == columnSymbol || dataGridView.Columns[e.ColumnIndex].Name == columnValue)
                {
                    // e.Location is relative to the cell, so the hit rectangle is built in cell
                    // coordinates at x = 5, and only the height of the display rectangle is used.
                    Rectangle dim = dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    Rectangle gdzie = new Rectangle(new Point(5, (dim.Height - rozmiarCheckbox.Height) / 2), rozmiarCheckbox);
                    if (e.ColumnIndex > 0 && gdzie.Contains(e.Location))
                    {
                        if (dataGridView.Columns[e.ColumnIndex].HeaderCell.Tag is bool)
                        {
                            if ((bool)dataGridView.Columns[e.ColumnIndex].HeaderCell.Tag)
                            {
                                dataGridView.Columns[e.ColumnIndex].HeaderCell.Tag = false;
                            }
                            else
                            {
                                dataGridView.Columns[e.ColumnIndex].HeaderCell.Tag = true;
                            }
                        }
                        else
                        {
                            // A Tag that is not a bool is treated as unchecked, so the click sets
                            // it to checked.
                            dataGridView.Columns[e.ColumnIndex].HeaderCell.Tag = true;
                        }
                        dataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        return;
                    }
                }
                // The sort glyph is set by hand because programmatic columns do not update it
                // themselves.
                if (dataGridView.SortedColumn != null && dataGridView.SortedColumn.Index == e.ColumnIndex)
                {
                    if (dataGridView.SortOrder == SortOrder.Ascending)
                    {
                        dataGridView.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        dataGridView.Sort(dataGridView.Columns[e.ColumnIndex], ListSortDirection.Descending);
                    }
                    else
                    {
                        dataGridView.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        dataGridView.Sort(dataGridView.Columns[e.ColumnIndex], ListSortDirection.Ascending);
                    }
                }
                else
                {
                    dataGridView.Sort(dataGridView.Columns[e.ColumnIndex], ListSortDirection.Ascending);
                    // The glyph is set after Sort because SortedColumn may be null before the
                    // first sort.
                    dataGridView.SortedColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }

        }

        /// <summary>
        /// Selected row indices are sorted so the payload follows grid order rather than the order
        /// of selection; selecting rows 5 and then 2 yields 2 and 5. Each row adds a dictionary
        /// holding only the checked fields, so with every checkbox cleared an empty dictionary is
        /// still added per row. Cell values are taken with ToString.
        /// </summary>
        private EventArgDaneZSS ZbierzDaneDoWysylki()
        {
            EventArgDaneZSS dane = new EventArgDaneZSS();

            if (dataGridView.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                List<int> selecion = new List<int>();
                for (int i = 0; i < dataGridView.SelectedRows.Count; i++)
                {
                    selecion.Add(dataGridView.SelectedRows[i].Index);
                }
                selecion.Sort();

                for (int i = 0; i < selecion.Count; i++)
                {
                    Dictionary<EventArgDaneZSS.EnumValueType, string> wartosci = new Dictionary<EventArgDaneZSS.EnumValueType, string>();
                    if ((bool)dataGridView.Columns[columnSymbol].HeaderCell.Tag)
                    {
                        wartosci.Add(EventArgDaneZSS.EnumValueType.Symbol, dataGridView.Rows[selecion[i]].Cells[columnSymbol].Value.ToString());
                    }
                    if ((bool)dataGridView.Columns[columnPunktPomirowy].HeaderCell.Tag)
                    {
                        wartosci.Add(EventArgDaneZSS.EnumValueType.Punkt, dataGridView.Rows[selecion[i]].Cells[columnPunktPomirowy].Value.ToString());
                    }
                    if ((bool)dataGridView.Columns[columnValue].HeaderCell.Tag)
                    {
                        wartosci.Add(EventArgDaneZSS.EnumValueType.Value, dataGridView.Rows[selecion[i]].Cells[columnValue].Value.ToString());
                    }

                    dane.dane.Add(wartosci);
                }

                // valueToColumn is set only when the value column is checked and a target column
                // is selected; otherwise it is null.
                if ((bool)dataGridView.Columns[columnValue].HeaderCell.Tag && comboBoxValueToColumn.SelectedValue != null)
                {
                    dane.valueToColumn = comboBoxValueToColumn.SelectedValue.ToString();
                }
                else
                {
                    dane.valueToColumn = null;
                }
            }
            return dane;
        }

        /// <summary>
        /// Raises the event only when someone has subscribed; the payload is collected at the
        /// moment of the click.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (DodajPomiarClick != null)
            {
                DodajPomiarClick(ZbierzDaneDoWysylki());
            }
        }

        private void buttonInsert_Click(object sender, EventArgs e)
        {
            if (WstawPomiarClick != null)
            {
                WstawPomiarClick(ZbierzDaneDoWysylki());
            }
        }

        private void buttonOverride_Click(object sender, EventArgs e)
        {
            if (NadpiszPomiarClick != null)
            {
                NadpiszPomiarClick(ZbierzDaneDoWysylki());
            }
        }

        private void buttonCopyCell_Click(object sender, EventArgs e)
        {
            if (CellCopyClick != null)
            {
                CellCopyClick(ZbierzDaneDoWysylki());
            }
        }

        /// <summary>
        /// Empty means the window is at full size; otherwise it holds the bounds from before
        /// shrinking and is the toggle state for the button below.
        /// </summary>
        Rectangle obszarOkna = Rectangle.Empty;
        /// <summary>
        /// The first click stores the current bounds. If the window is wider than 250 px, it
        /// narrows to 250 px while keeping its right edge: Left 100 and Width 661 give Right 761
        /// and a new Left of 511. The button glyph becomes FormMax so the next click restores the
        /// window. When the window is 250 px or narrower, only the bounds are stored and the glyph
        /// changes.
        /// </summary>
        private void buttonMinimaliseWindow_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            if (obszarOkna.IsEmpty)
            {
                obszarOkna.X = this.Left;
                obszarOkna.Y = this.Top;
                obszarOkna.Width = this.Width;
                obszarOkna.Height = this.Height;
                int maxWidth = 250;
                if (this.Width > maxWidth)
                {
                    this.Left = this.Right - maxWidth;
                    this.Width = maxWidth;
                    this.Height = this.Width - this.ClientRectangle.Width;
                }
                buttonMinimaliseWindow.Type = PaletteButtonSpecStyle.FormMax;
            }
            else
            {
                // Restores the saved bounds and resets the field to Empty, so the next click
                // shrinks the window again.
                this.Left = obszarOkna.Left;
                this.Top = obszarOkna.Top;
                this.Width = obszarOkna.Width;
                this.Height = obszarOkna.Height;
                obszarOkna = Rectangle.Empty;
                buttonMinimaliseWindow.Type = PaletteButtonSpecStyle.FormMin;
            }
            this.ResumeLayout();
        }
    }
}
