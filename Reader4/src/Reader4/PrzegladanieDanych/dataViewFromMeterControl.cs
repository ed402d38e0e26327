/*
 * Shows measurement data from a loaded meter file in a grid and turns the user's selection into
 * data for protocols, exports, printouts and charts. For VAL5 files the constructor fills a tree
 * of meters and memory elements. Selecting a node raises onSelectMeter with that element's
 * function list, and LoadDataForFunction then fills dataGridView1 for the node and the chosen
 * functions. DPE files skip the tree and load one flat table at once. Column header cells carry
 * HeaderDataClass tags: their text may hold <sub> markers that the custom painters draw as
 * subscripts, and their check flag picks the columns for logger charts. The Get* methods copy
 * selected rows or cells into lists of column-to-text dictionaries, and LoadLANGTranslation must
 * run before the grid formats cells so that ParsingText has its translated words.
 */
#region using
using ComponentFactory.Krypton.Toolkit;
using BraroRa;
using BraroRa.Wydruki;
using Reader4.DostawcaDanych;
using Reader4.PrzegladanieDanych.LOGGER;
using Reader4.SendStructure;
using Reader4.Wydruki;
using Reader5;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

#endregion

namespace Reader4.PrzegladanieDanych
{
	internal partial class dataViewFromMeterControl : UserControl
	{
		/// <summary>
		/// Source of every palette colour, check-box image and sort glyph used by the painters
		/// below. It is only assigned outside design time, so the painting code relies on the
		/// three-argument constructor having run.
		/// </summary>
		private KryptonManager _kryptonManager = null;
		Lang _lang = null;
		private ReaderForm _owner = null;
		/// <summary>
		/// Function codes last passed to LoadDataForFunction. GetFaza, GetSelectedCells, the print
		/// table and the chart methods all read it, so they depend on that call having happened
		/// first.
		/// </summary>
		private string[] currentFunctions = null;
		/// <summary>
		/// True while a logger node (RMS or flicker) is shown; the header painter then draws a
		/// check box in every non-frozen column header.
		/// </summary>
		private bool showCheckBoxOnColumnHeader = false;
		/// <summary>
		/// Models for which CanSendFazaData can return true; any other model always gets false.
		/// </summary>
		private static List<Telbetor.MeterModel> fazoweModele = new List<Telbetor.MeterModel>(new Telbetor.MeterModel[] { Telbetor.MeterModel.MPI500, Telbetor.MeterModel.MWAE, Telbetor.MeterModel.MMAC, Telbetor.MeterModel.MIC_2907601, Telbetor.MeterModel.MIC_2907602, Telbetor.MeterModel.MRU_200, Telbetor.MeterModel.MRU_200_GPS, Telbetor.MeterModel.MPI_530, Telbetor.MeterModel.MPI_530_IT, Telbetor.MeterModel.MMA, Telbetor.MeterModel.MZC_310S });
		#region definicje zdarzen


		/// <summary>
		/// functions is null when nothing is selected or a DPE file is shown. showLoggerChart is
		/// true for Logger and SnapShot nodes; showLogger2Chart only for MRU_200_GPS RMS or flicker
		/// memories.
		/// </summary>
		internal delegate void DelegatSelectMeter(string[] functions, bool showLoggerChart, bool showLogger2Chart);
		internal event DelegatSelectMeter onSelectMeter;
		/// <summary>
		/// Raised from SelectionChanged with the number of fully selected rows and the number of
		/// selected cells.
		/// </summary>
		internal delegate void DelegatSelectRowChange(int rocCount, int cellCount);
		internal event DelegatSelectRowChange onSelectRowChange;
		#endregion
		/// <summary>
		/// Builds the controls only; the manager, language, owner and data stay null, so this form
		/// of the control cannot load or paint data.
		/// </summary>
		internal dataViewFromMeterControl()
		{
			InitializeComponent();
		}

		internal dataViewFromMeterControl(ReaderForm owner, KryptonManager manager, Lang lang)
		{
			InitializeComponent();
			// The designer runs this constructor without a real owner or language object, so all
			// data loading is skipped at design time.
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				_kryptonManager = manager;
				this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
				_lang = lang;
				// Loads the texts for every child control from the "dataViewFromMeterControl"
				// section.
				_lang.WczytajAutoDlaKontenera(this.Controls, false, "dataViewFromMeterControl");
				_owner = owner;
				// When the OS major version is 5, the header painter is reached through the second
				// handler instead; both handlers send header cells to dataGridView_PaintHeader.
				if (Environment.OSVersion.Version.Major == 5) //XP
				{
					this.dataGridView1.CellPainting -= new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
					this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting_forWinXP);
				}
				// The file type is compared exactly, so a subclass of either data class loads
				// nothing here.
				if (_owner.plikDanych.GetType() == typeof(DataMeterVAL5Class))  //dane z formatu VAL5
				{
					// Tree repaint is held off while the icon list is rebuilt and the nodes are
					// added, then drawn once.
					treeView.BeginUpdate();
					LoadImage();
					LoadTreeData();
					treeView.EndUpdate();
				}
				else if (_owner.plikDanych.GetType() == typeof(DataMeterDPEClass)) //dane z formatu DPE
				{
					// DPE data has no tree and no group header; the grid takes the whole control
					// and is filled straight away.
					kryptonSplitContainer1.Panel1Collapsed = true;
					this.groupHeader.Visible = false;
					LoadDPEData();
				}
			}
		}

		/// <summary>
		/// Fills the tree from the data file, opens the first root, and decides whether the tree
		/// panel and the protocol export button are useful.
		/// </summary>
		private void LoadTreeData()
		{

			_owner.plikDanych.GetTree(treeView);

			if (treeView.Nodes.Count > 0)
			{
				treeView.Nodes[0].Expand();
			}
			// GetNodeCount(true) counts nodes at every depth, so a file with one root and no
			// children gives 1; the tree is then hidden and the export to protocol is turned off.
			if (treeView.GetNodeCount(true) == 1)
			{
				kryptonSplitContainer1.Panel1Collapsed = true;
				_owner.buttonExportToProtocol.Enabled = false;
			}
			else
			{
				kryptonSplitContainer1.Panel1Collapsed = false;
				// The protocol export is only enabled when the first root's tag is an MRU_200_GPS
				// meter.
				if (treeView.Nodes.Count > 0 && treeView.Nodes[0].Tag is DataMeterVAL5Class.TreeMeter && ((DataMeterVAL5Class.TreeMeter)treeView.Nodes[0].Tag).model == Telbetor.MeterModel.MRU_200_GPS)
				{
					_owner.buttonExportToProtocol.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Rebuilds the tree icons and node font for the size chosen on the track bar, then sets
		/// the row height to match the icon height.
		/// </summary>
		private void LoadImage()
		{
			treeViewImageList.Images.Clear();
			int fontSize = 8;
			// Value 0 gives 16-pixel icons and a 6-point font, 1 gives 24 pixels and 8 points, 2
			// gives 32 pixels and 10 points; any other value falls back to the middle size.
			switch (kryptonTrackBar1.Value)
			{
				case 0:
					treeViewImageList.ImageSize = new Size(16, 16);
					treeView.StateCommon.Node.Content.ShortText.Font = new Font(treeView.Font.FontFamily, fontSize - 2);
					break;
				case 1:
					treeViewImageList.ImageSize = new Size(24, 24);
					treeView.StateCommon.Node.Content.ShortText.Font = new Font(treeView.Font.FontFamily, fontSize);
					break;
				case 2:
					treeViewImageList.ImageSize = new Size(32, 32);
					treeView.StateCommon.Node.Content.ShortText.Font = new Font(treeView.Font.FontFamily, fontSize + 2);
					break;
				default:
					treeViewImageList.ImageSize = new Size(24, 24);
					treeView.StateCommon.Node.Content.ShortText.Font = new Font(treeView.Font.FontFamily, fontSize);
					break;
			}
			// Embedded icons are looked up by a name prefix that includes the pixel width, e.g.
			// "Reader4.Image.MeterIcon.Size_24." for the middle size.
			string resNamePrefix = "Reader4.Image.MeterIcon.Size_" + treeViewImageList.ImageSize.Width.ToString() + ".";
			string[] allNames = Zasoby.LoadElementList(resNamePrefix);
			for (int i = 0; i < allNames.Length; i++)
			{
				// The key is what is left after the prefix, with the width plus ".png" and every
				// hyphen removed; a resource ending in "client-24.png" gives the key "client",
				// matching the keys the tree nodes use.
				string key = allNames[i].Substring(resNamePrefix.Length).Replace(treeViewImageList.ImageSize.Width.ToString() + ".png", null).Replace("-", null);
				this.treeViewImageList.Images.Add(key, Zasoby.LoadImage(allNames[i]));
			}
			this.treeView.ImageList = this.treeViewImageList;
			treeView.ItemHeight = treeViewImageList.ImageSize.Height;
		}

		/// <summary>
		/// Called after construction to show the first data set: for VAL5 it selects the first
		/// root, for DPE it tells the listener with no functions.
		/// </summary>
		internal void SelectFirst()
		{
			if (_owner.plikDanych.GetType() == typeof(DataMeterVAL5Class))
			{
				if (treeView.Nodes.Count > 0)
				{
					treeView.SelectedNode = treeView.Nodes[0];
				}
				// Translations are read here, before the grid is filled, so ParsingText already
				// has its words when the first cells are formatted.
				LoadLANGTranslation();
				if (kryptonSplitContainer1.Panel1Collapsed)
				{
					// With the tree panel collapsed the selection handler is called directly
					// instead of waiting for the tree's own event, so onSelectMeter still fires
					// for the single node.
					treeView_AfterSelect(null, null);
				}
			}
			else if (_owner.plikDanych.GetType() == typeof(DataMeterDPEClass))
			{
				// DPE data has no element functions, so the listener gets null and both chart
				// flags false.
				if(onSelectMeter != null)
				onSelectMeter.Invoke(null, false, false);
				LoadLANGTranslation();
			}
		}

		/// <summary>
		/// Drops every subscriber before the handle goes away, so a late AfterSelect finds no
		/// listener and does nothing.
		/// </summary>
		protected override void DestroyHandle()
		{
			onSelectMeter = null;
			base.DestroyHandle();
		}

		#region pobieranie wybranych danych
		/// <summary>
		/// Reconfigures the grid for the chosen element and raises onSelectMeter with its function
		/// list; nothing happens when no one listens.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (onSelectMeter != null)
			{
				if (treeView.SelectedNode == null)
				{
					onSelectMeter.Invoke(null, false, false);
					return;
				}
				// Every node created by GetTree is expected to carry a TreeMeter tag; any other
				// tag type throws on this cast.
				DataMeterVAL5Class.TreeMeter node = (DataMeterVAL5Class.TreeMeter)treeView.SelectedNode.Tag;
				LoadGroupHeader(node);
				// The handler is removed first so that re-adding it below for non-logger nodes
				// never leaves it attached twice after several selections.
				this.dataGridView1.CellMouseDown -= new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);
				showCheckBoxOnColumnHeader = true;
				dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				dataGridView1.RowHeadersWidth = 4;
				// Only RMS and flicker loggers keep full-row selection, narrow row headers and the
				// header check boxes; every other memory type gets cell selection and the
				// mode-switching mouse handler.
				if (node.memoryTyp != Telbetor.MemoryType.LogerRMS && node.memoryTyp != Telbetor.MemoryType.LoggerFlicker)
				{
					showCheckBoxOnColumnHeader = false;
					this.dataGridView1.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseDown);
					dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
					dataGridView1.RowHeadersWidth = 20;
				}
				// The second flag is true for any Logger or SnapShot node; the third only for RMS
				// or flicker memory of an MRU_200_GPS meter.
				onSelectMeter.Invoke(_owner.plikDanych.getFunctionList(node.ID), node.typ == DataMeterVAL5Class.treeTypElement.Logger || node.typ == DataMeterVAL5Class.treeTypElement.SnapShot, node.model == Telbetor.MeterModel.MRU_200_GPS && (node.memoryTyp == Telbetor.MemoryType.LogerRMS || node.memoryTyp == Telbetor.MemoryType.LoggerFlicker));
			}
		}

        /// <summary>
        /// Returns the root meter of the current selection by climbing to level 0, or null when
        /// nothing is selected. DPE files get a placeholder node named TelbetorPAT with default
        /// field values.
        /// </summary>
        private DataMeterVAL5Class.TreeMeter GetCurrentMeter()
        {
            if (_owner.plikDanych is DataMeterDPEClass)
            {
                DataMeterVAL5Class.TreeMeter node = new DataMeterVAL5Class.TreeMeter();
                node.name = "TelbetorPAT";
                node.Text = "TelbetorPAT";
                return node;
            }
            TreeNode selectedNode = treeView.SelectedNode;
            if (selectedNode == null)
            {
                return null;
            }
            // Level 0 is a tree root; each pass moves one level up until the root is reached and
            // its tag is a TreeMeter.
            while (true)
            {
                if (selectedNode.Level > 0)
                {
                    selectedNode = selectedNode.Parent;
                }
                else if (selectedNode.Tag is DataMeterVAL5Class.TreeMeter)
                {
                    break;
                }
            }
            return ((DataMeterVAL5Class.TreeMeter)selectedNode.Tag);
        }

        /// <summary>
        /// Returns the TreeMeter of the selected node itself, without climbing, or null when
        /// nothing is selected or its tag is another type. DPE files get the same placeholder as
        /// GetCurrentMeter.
        /// </summary>
        private DataMeterVAL5Class.TreeMeter GetCurrentElement()
        {
            if (_owner.plikDanych is DataMeterDPEClass)
            {
                DataMeterVAL5Class.TreeMeter node = new DataMeterVAL5Class.TreeMeter();
                node.name = "TelbetorPAT";
                node.Text = "TelbetorPAT";
                return node;
            }
            TreeNode selectedNode = treeView.SelectedNode;
            if (selectedNode == null)
            {
                return null;
            }
            if (selectedNode.Tag is DataMeterVAL5Class.TreeMeter)
            {
                return ((DataMeterVAL5Class.TreeMeter)selectedNode.Tag);
            }
            return null;
        }

        /// <summary>
        /// Fills dataGridView1 with the selected element's data for the given functions and sets up
        /// its headers. Returns -1 when there are no functions or no data, otherwise the number of
        /// selected cells after the first visible cell has been selected.
        /// </summary>
        internal int LoadDataForFunction(string[] functions)
        {
            // The wait cursor is set on the form, and each return path below puts the default
            // cursor back.
            FindForm().Cursor = Cursors.WaitCursor;
            currentFunctions = functions;
            // A null or empty function list empties the grid and reports -1.
            if (currentFunctions == null || currentFunctions.Length == 0)
            {
                dataGridView1.DataSource = null;
                FindForm().Cursor = Cursors.Default;
                return -1;
            }
            if (treeView.SelectedNode != null && treeView.SelectedNode.Tag is DataMeterVAL5Class.TreeMeter)
            {
                DataMeterVAL5Class.TreeMeter node = (DataMeterVAL5Class.TreeMeter)treeView.SelectedNode.Tag;
                dataGridView1.SuspendLayout();
                // Old columns are removed before the new source is bound, so columns from the
                // previous element do not stay behind.
                dataGridView1.Columns.Clear();
                dataGridView1.DataSource = _owner.plikDanych.GetData(node, currentFunctions);
                if (dataGridView1.DataSource == null)
                {
                    dataGridView1.ResumeLayout();
                    FindForm().Cursor = Cursors.Default;
                    return -1;
                }
                // The two id columns are hidden but kept, because ShowOscylogram and
                // ShowHarmonicBar read METk_1_ID from the current row.
                dataGridView1.Columns["METk_1_ID"].Visible = false;
                dataGridView1.Columns["TRE_ID"].Visible = false;
                dataGridView1.Columns["MIE_Lp"].HeaderText = _lang.ReadString("columnName", "MIE_Lp", "MIE_Lp");
                // The Lp column's tag holds the plain "Lp" text as a HeaderDataClass with its
                // check flag off.
                dataGridView1.Columns["MIE_Lp"].Tag = new HeaderDataClass("Lp", false);
                if (dataGridView1.Columns.Contains("MIE_Name"))
                {
                    dataGridView1.Columns["MIE_Name"].Visible = false;
                }
                if (dataGridView1.Columns.Contains("MIE_Function"))
                {
                    dataGridView1.Columns["MIE_Function"].Visible = false;
                }
                // Number of leading identifying columns, which are frozen and never get a header
                // check box; e.g. ImpendanceNAL memory freezes 5 columns, REFAutomatic 3, and
                // types not listed freeze none.
                int headerColCount = 0;
                switch (node.memoryTyp)
                {
                    case Telbetor.MemoryType.ImpendanceNAL:
                        dataGridView1.Columns["MIE_Bank"].HeaderText = "Bank";
                        dataGridView1.Columns["MIE_Bank"].Tag = new HeaderDataClass( _lang.ReadString("columnName", "MIE_Bank", "MIE_Bank"), false);
                        dataGridView1.Columns["MIE_Cell"].HeaderText = "Cell";
                        dataGridView1.Columns["MIE_Cell"].Tag = new HeaderDataClass( _lang.ReadString("columnName", "MIE_Cell", "MIE_Cell"), false);
                        headerColCount = 5;
                        break;
                    case Telbetor.MemoryType.LoggerInsulationResistance:
                        dataGridView1.Columns["MIE_Cell"].HeaderText = "Cell";
                        dataGridView1.Columns["MIE_Cell"].Tag = new HeaderDataClass( _lang.ReadString("columnName", "MIE_Cell", "MIE_Cell"), false);
                        headerColCount = 4;
                        break;
                    case Telbetor.MemoryType.REFAutomatic:
                        headerColCount = 3;
                        break;
                    case Telbetor.MemoryType.LogerRMS:
                    case Telbetor.MemoryType.LoggerFlicker:
                        headerColCount = 4;
                        break;
                    default:
                        break;
                }

                // Frozen columns size to all their cells, and a header text is only built when the
                // header cell has no tag yet.
                for (int i = 0; i < headerColCount; i++)
                {
                    dataGridView1.Columns[i].Frozen = true;
                    dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    if (dataGridView1.Columns[i].HeaderCell.Tag == null)
                    {
                        string headerText = _owner.plikDanych.getColumnHeaderText(dataGridView1.Columns[i].Name);
                        // The translation key is the header text without "!", the subscript
                        // markers and spaces, in lower case; e.g. "U<sub>ISO</sub>" is looked up
                        // as "uiso", and the raw text is used when no translation exists.
                        headerText = _lang.ReadString("columnName", headerText.Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).ToLower(), headerText);
                        dataGridView1.Columns[i].HeaderCell.Tag = new HeaderDataClass(headerText, false);
                        dataGridView1.Columns[i].HeaderText = ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).whiteText;
                        dataGridView1.Columns[i].Width = dataGridView1.Columns[i].GetPreferredWidth(DataGridViewAutoSizeColumnMode.ColumnHeader, false);
                        dataGridView1.AutoResizeColumn(i);
                    }
                }
                // The remaining columns hold measured values; they are never sortable and are
                // sized once from the displayed cells.
                for (int i = headerColCount; i < dataGridView1.Columns.Count; i++)
                {
                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    string headerText = _owner.plikDanych.getColumnHeaderText(dataGridView1.Columns[i].Name);
                    // The key rules here also turn "+" into "_plus" and each parenthesis into "_",
                    // so "I<sub>L+</sub> (A)" becomes "il_plus_a_".
                    headerText = _lang.ReadString("columnName", headerText.Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).Replace("+", "_plus").Replace("(", "_").Replace(")", "_").ToLower(), headerText);
                    // Only the first 12 value columns start checked: with headerColCount 4,
                    // columns 4 to 15 are checked and column 16 onward are not.
                    dataGridView1.Columns[i].HeaderCell.Tag = new HeaderDataClass(headerText, i - headerColCount < 12);
                    dataGridView1.Columns[i].HeaderText = ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).whiteText;
                    dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView1.AutoResizeColumn(i, DataGridViewAutoSizeColumnMode.DisplayedCells);
                    // Each value column gets 15 pixels beyond the width measured from its
                    // displayed cells.
                    dataGridView1.Columns[i].Width += 15;
                }
                dataGridView1.AutoResizeColumnHeadersHeight();
                dataGridView1.ResumeLayout();
                // The first displayed cell becomes current; in full-row mode its whole row is
                // selected instead of just the cell.
                if (dataGridView1.Rows.Count > 0)
                {
                    this.dataGridView1.CurrentCell = this.dataGridView1.FirstDisplayedCell;
                    if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                    {
                        dataGridView1.CurrentCell.Selected = true;
                    }
                    else
                    {
                        dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Selected = true;
                    }
                    dataGridView1.Update();
                }
            }
            FindForm().Cursor = Cursors.Default;
            return dataGridView1.SelectedCells.Count;
        }

        /// <summary>
        /// Fills the header band above the grid with a small read-only grid of "name= value" pairs
        /// for MRU_200_GPS loggers, and hides the band in every other case.
        /// </summary>
        private void LoadGroupHeader(DataMeterVAL5Class.TreeMeter meter)
        {
            groupHeader.Panel.Controls.Clear();
            List<DataMeterVAL5Class.newValue> values = null;
            // Other models hide the band at once; MRU_200_GPS nodes that are not loggers keep
            // values null and are hidden by the next check.
            if (meter.model != Telbetor.MeterModel.MRU_200_GPS)
            {
                groupHeader.Visible = false;
                return;
            }
            else if (meter.typ == DataMeterVAL5Class.treeTypElement.Logger)
            {
                values = _owner.plikDanych.getHeaderGroupForLogger(meter.ID);
            }
            if (values == null || values.Count == 0)
            {
                groupHeader.Visible = false;
                return;
            }

            groupHeader.Visible = true;
            // A new grid is made on each call; the earlier one was removed by the Controls.Clear
            // at the top.
            KryptonDataGridView dgv = new KryptonDataGridView();
            dgv.RowHeadersVisible = false;
            dgv.ColumnHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
            dgv.ReadOnly = true;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.ScrollBars = ScrollBars.None;
            // Values fill the grid column by column, three rows per column: index i goes to column
            // i / 3, row i % 3, so 7 values make 3 columns with only the top cell of the last
            // column filled.
            for (int i = 0; i < values.Count; i++)
            {
                int columnIndex = i / 3;
                int rowIndex = i % 3;
                if (!dgv.Columns.Contains("Column" + columnIndex.ToString()))
                {
                    dgv.Columns.Add("Column" + columnIndex.ToString(), "Column" + columnIndex.ToString());
                    // The three rows are added once, when the first column is created; later
                    // columns reuse them.
                    if (dgv.Rows.Count < 3)
                    {
                        dgv.Rows.Add(3 - dgv.Rows.Count);
                    }
                }
                string textHeader = values[i].text;
                // The key drops the subscript markers and spaces but keeps case, and the original
                // text with its markers is kept when no translation exists, so rtf_CellPainting
                // can still draw subscripts.
                textHeader = _lang.ReadString("columnName", textHeader.Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null), textHeader);
                dgv.Rows[rowIndex].Cells[columnIndex].Value = textHeader + "= " + values[i].value;
            }
            dgv.Dock = DockStyle.Top;
            dgv.GridStyles.StyleBackground = PaletteBackStyle.FormMain;
            dgv.HideOuterBorders = true;
            dgv.CellPainting += new DataGridViewCellPaintingEventHandler(rtf_CellPainting);
            dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(dgv_CellFormatting);
            // The grid is sized to its preferred width and exactly three rows, since its scroll
            // bars are off.
            dgv.ClientSize = new Size(dgv.PreferredSize.Width, dgv.Rows[0].Height * 3);
            groupHeader.Panel.Controls.Add(dgv);
            groupHeader.Visible = true;
        }

        /// <summary>
        /// Strips the subscript markers from the formatted value of the header band grid; the
        /// painter reads the unformatted value, which still has them.
        /// </summary>
        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            e.Value = e.Value.ToString().Replace("<sub>", null).Replace("</sub>", null);
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Draws a header band cell as a flat box in the form colour and writes its text with
        /// &lt;sub&gt; parts as smaller, lowered text.
        /// </summary>
        private void rtf_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                Rectangle bounds = e.CellBounds;
                bounds.Offset(-1, 0);//przesowam w lewo...
                bounds.Height = bounds.Height - 1;//....i zmniejszam wysokosc
                PaletteState state = PaletteState.Normal;
                Color bordersColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, PaletteState.Normal);
                Brush backgroundColor = new SolidBrush(_kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.FormMain, state));
                //rysowanie boxa
                e.Graphics.FillRectangle(backgroundColor, bounds);
                e.Graphics.DrawRectangle(new Pen(bordersColor), bounds);
                if (e.Value == null)
                {
                    return;
                }
                string textData = e.Value.ToString();
                // Splits the text into (0, normal) and (1, subscript) parts; "U<sub>L1</sub> [V]"
                // gives (0,"U"), (1,"L1"), (0," [V]").
                List<KeyValuePair<byte, string>> parsingData = new List<KeyValuePair<byte, string>>();
                string seperator = "<sub>";
                int end;
                do
                {
                    end = textData.IndexOf(seperator);
                    // Only a marker found after the first character splits the text; when none is
                    // found, or one sits at index 0, the rest is kept as one normal part and the
                    // loop ends.
                    if (end > 0)
                    {
                        if (seperator == "<sub>")
                        {
                            parsingData.Add(new KeyValuePair<byte, string>(0, textData.Substring(0, end)));
                            textData = textData.Substring(end + seperator.Length);
                            seperator = "</sub>";
                        }
                        else if (seperator == "</sub>")
                        {
                            parsingData.Add(new KeyValuePair<byte, string>(1, textData.Substring(0, end)));
                            textData = textData.Substring(end + seperator.Length);
                            seperator = "<sub>";
                        }
                    }
                    else
                    {
                        parsingData.Add(new KeyValuePair<byte, string>(0, textData));
                        break;
                    }
                }
                while (textData.Length != 0);
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                //rysowanie tresci komorki
                float startX = e.CellBounds.Left + 2;
                // The text baseline is centred using the height of "A" in the cell font, so every
                // part shares one top line.
                float startY = e.CellBounds.Top + (e.CellBounds.Height - e.Graphics.MeasureString("A", e.CellStyle.Font).Height) / 2;
                for (int i = 0; i < parsingData.Count; i++)
                {
                    Font font = e.CellStyle.Font;
                    int offsetY = 0;
                    if (parsingData[i].Key == 1)
                    {
                        // Subscript parts use a font 2 points smaller, moved 4 pixels down.
                        font = new Font(font.Name, font.Size - 2);
                        offsetY = 4;
                    }
                    float textWidth = e.Graphics.MeasureString(parsingData[i].Value, font).Width;
                    e.Graphics.DrawString(parsingData[i].Value, font, new SolidBrush(e.CellStyle.ForeColor), startX, startY + offsetY);
                    // Each part starts 1 pixel left of the previous part's measured end, so the
                    // pieces sit close together.
                    startX += textWidth - 1;
                }
                // When the text ran past the cell's right edge, the column is widened to the drawn
                // width plus 2 pixels and stops auto-sizing; the resize repaints the cell at the
                // new width.
                if (e.CellBounds.Right < startX)
                {
                    dataGridView.Columns[e.ColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    dataGridView.Columns[e.ColumnIndex].Width = Convert.ToInt32(startX - e.CellBounds.Left + 2);
                    e.Handled = true;
                }
                else
                {
                    e.Graphics.Flush();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Loads the whole DPE table into the grid with no tree, no header check boxes and no
        /// frozen columns.
        /// </summary>
        private void LoadDPEData()
        {
            dataGridView1.SuspendLayout();
            dataGridView1.Columns.Clear();
            // Header clicks are unhooked, so DPE headers never toggle check boxes or open the
            // header menu.
            this.dataGridView1.CellMouseClick -= new DataGridViewCellMouseEventHandler(dataGridView1_CellMouseClick);
            dataGridView1.DataSource = _owner.plikDanych.GetData(null, null);
            if (dataGridView1.DataSource == null || dataGridView1.Columns.Count == 0)
            {
                dataGridView1.ResumeLayout();
                return;
            }
            // The record id is kept in the data but not shown.
            dataGridView1.Columns["WYNk_1_ID"].Visible = false;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // The data class marks subscripts with "/w/" and "/m/"; these are turned into
                // <sub> and </sub> for the header painter, and the tooltip shows the text with no
                // markers.
                dataGridView1.Columns[i].HeaderText = _owner.plikDanych.getColumnHeaderText(dataGridView1.Columns[i].Name).Replace("/w/", "<sub>").Replace("/m/", "</sub>");
                dataGridView1.Columns[i].ToolTipText = dataGridView1.Columns[i].HeaderText.Replace("<sub>", null).Replace("</sub>", null);
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // Width comes from the cell contents only, not the header, plus 15 pixels.
                dataGridView1.Columns[i].Width = dataGridView1.Columns[i].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCellsExceptHeader, false) + 15;
            }
            dataGridView1.AutoResizeColumnHeadersHeight();
            dataGridView1.ResumeLayout();
            if (dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.CurrentCell = this.dataGridView1.FirstDisplayedCell;
                if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    dataGridView1.CurrentCell.Selected = true;
                }
                else
                {
                    dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Selected = true;
                }
                dataGridView1.Update();
            }
        }

        /// <summary>
        /// True when the grid has at least one row, whatever is selected.
        /// </summary>
        internal bool CanSendData()
        {
            return dataGridView1.Rows.Count > 0;
        }

        /// <summary>
        /// True only when one function whose code contains "ISO" is shown for a model in
        /// fazoweModele, and the selection can give groups of minCount rows.
        /// </summary>
        internal bool CanSendFazaData(int minCount)
        {
            // A second function, or none, rules out phase data.
            if (currentFunctions.Length != 1) return false;
            bool riso = false;
            for (int i = 0; i < currentFunctions.Length; i++)
            {
                if (currentFunctions[i].Contains("ISO"))
                {
                    riso = true;
                    break;
                }
            }
            if (!riso) return false;
            DataMeterVAL5Class.TreeMeter node = GetCurrentElement();
            if (fazoweModele.Contains(node.model))
            {
                if (minCount > 0)
                {
                    // With minCount 3: no selected rows needs more than 3 rows; one selected row
                    // at index 5 of 8 rows passes (8 - 5 = 3); six selected rows pass since 6 % 3
                    // is 0, seven do not.
                    if (dataGridView1.SelectedRows.Count == 0)
                    {
                        return dataGridView1.Rows.Count > minCount;
                    }
                    else if (dataGridView1.SelectedRows.Count == 1)
                    {
                        return (dataGridView1.Rows.Count - dataGridView1.SelectedRows[0].Index) >= minCount;
                    }
                    else
                    {
                        return (dataGridView1.SelectedRows.Count % minCount) == 0;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Wraps every selected row, with all its non-empty cells, together with the element's
        /// model name and the comma-joined function codes.
        /// </summary>
        internal EventArgDaneZmiernika GetSelectedRow()
        {
            EventArgDaneZmiernika ret = new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), WyznaczDaneDowyslania(), string.Join(",", currentFunctions));
            return ret;
        }

        /// <summary>
        /// In cell mode returns only the selected cells, grouped by row; in full-row mode it gives
        /// the same result as GetSelectedRow.
        /// </summary>
        internal EventArgDaneZmiernika GetSelectedCells()
        {
            SortedDictionary<int, List<int>> selectedRowAndCell = new SortedDictionary<int, List<int>>();
            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                return GetSelectedRow();
            }
            // Row indexes become sorted keys, and each key collects the column indexes selected in
            // that row.
            for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
            {
                if (!selectedRowAndCell.ContainsKey(dataGridView1.SelectedCells[i].RowIndex))
                {
                    selectedRowAndCell.Add(dataGridView1.SelectedCells[i].RowIndex, new List<int>());
                }
                selectedRowAndCell[dataGridView1.SelectedCells[i].RowIndex].Add(dataGridView1.SelectedCells[i].ColumnIndex);
            }
            foreach (int key in selectedRowAndCell.Keys)
            {
                selectedRowAndCell[key].Sort();
            }
            // One dictionary per touched row, keyed by the column's DataPropertyName; a row whose
            // selected cells are all empty still adds an empty dictionary.
            List<Dictionary<string, string>> redukowanaListaZaznaczenia = new List<Dictionary<string, string>>();
            foreach (KeyValuePair<int, List<int>> pair in selectedRowAndCell)
            {
                Dictionary<string, string> newRow = new Dictionary<string, string>();
                DataGridViewRow row = dataGridView1.Rows[pair.Key];
                for (int i = 0; i < pair.Value.Count; i++)
                {
                    // Null and empty cell values are left out, so a key missing from a row means
                    // that cell had no text.
                    if (row.Cells[pair.Value[i]].Value != null && !string.IsNullOrEmpty(row.Cells[pair.Value[i]].Value.ToString()))
                    {
                        newRow.Add(row.Cells[pair.Value[i]].OwningColumn.DataPropertyName, row.Cells[pair.Value[i]].Value.ToString());
                    }
                }
                redukowanaListaZaznaczenia.Add(newRow);
            }
            selectedRowAndCell.Clear();
            selectedRowAndCell = null;
            EventArgDaneZmiernika ret = new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), redukowanaListaZaznaczenia, string.Join(",", currentFunctions));
            return ret;
        }

        /// <summary>
        /// Collects the indexes of rows that are selected or hold a selected cell, sorts them, and
        /// copies every non-empty cell of each row into a dictionary keyed by DataPropertyName.
        /// </summary>
        private List<Dictionary<string, string>> WyznaczDaneDowyslania()
        {
            List<int> selectedRow = new List<int>();
            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                {
                    selectedRow.Add(dataGridView1.SelectedRows[i].Index);
                }
            }
            else
            {
                // Several selected cells in one row add that row only once.
                for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                {
                    if (selectedRow.IndexOf(dataGridView1.SelectedCells[i].RowIndex) < 0)
                    {
                        selectedRow.Add(dataGridView1.SelectedCells[i].RowIndex);
                    }
                }
            }
            selectedRow.Sort();
            List<Dictionary<string, string>> redukowanaListaZaznaczenia = new List<Dictionary<string, string>>();
            for (int i = 0; i < selectedRow.Count; i++)
            {
                Dictionary<string, string> newRow = new Dictionary<string, string>();
                DataGridViewRow row = dataGridView1.Rows[selectedRow[i]];
                // All cells of the row are taken here, not just the selected ones.
                for (int col = 0; col < row.Cells.Count; col++)
                {
                    if (row.Cells[col].Value != null && !string.IsNullOrEmpty(row.Cells[col].Value.ToString()))
                    {
                        newRow.Add(row.Cells[col].OwningColumn.DataPropertyName, row.Cells[col].Value.ToString());
                    }
                }
                redukowanaListaZaznaczenia.Add(newRow);
            }
            selectedRow.Clear();
            selectedRow = null;
            return redukowanaListaZaznaczenia;
        }

        /// <summary>
        /// Phase target asked for by GetFaza; the three single phases lead to the same row
        /// selection as the three-phase circuit.
        /// </summary>
        internal enum fazy
        {
            Faza1,
            Faza2,
            Faza3,
            Obwod3Fazy
        }

        /// <summary>
        /// Picks rows for a phase export in whole groups of wymaganaIloscWierszy and copies the
        /// RISO fields of each; lastRow gives the last row used. Returns null when more than one
        /// function is shown or too few rows can be found.
        /// </summary>
        private List<Dictionary<string, string>> WyznaczDaneDowyslaniaDlaFaz(bool trzyFazowy, int wymaganaIloscWierszy, out int lastRow)
        {
            lastRow = -1;
            List<Dictionary<string, string>> redukowanaListaZaznaczenia = new List<Dictionary<string, string>>();

            if (currentFunctions.Length != 1) return null;
            List<int> selectedRow = new List<int>();
            if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                // A single selected cell pulls in that row and the rows after it, up to the
                // required count and never past the last row.
                if (dataGridView1.SelectedCells.Count == 1)
                {
                    for (int i = 0; i < wymaganaIloscWierszy; i++)
                    {
                        if ((dataGridView1.SelectedCells[0].RowIndex + i) < dataGridView1.RowCount)
                        {
                            selectedRow.Add(dataGridView1.SelectedCells[0].RowIndex + i);
                        }
                    }
                }
                else if (dataGridView1.SelectedCells.Count > 1)
                {
                    for (int i = 0; i < dataGridView1.SelectedCells.Count; i++)
                    {
                        if (!selectedRow.Contains(dataGridView1.SelectedCells[i].RowIndex))
                        {
                            selectedRow.Add(dataGridView1.SelectedCells[i].RowIndex);
                        }
                    }
                    selectedRow.Sort();
                }
            }
            else if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                if (dataGridView1.SelectedRows.Count == 1)
                {
                    for (int i = 0; i < wymaganaIloscWierszy; i++)
                    {
                        if ((dataGridView1.SelectedRows[0].Index + i) < dataGridView1.RowCount)
                        {
                            selectedRow.Add(dataGridView1.SelectedRows[0].Index + i);
                        }
                    }
                }
                else if (dataGridView1.SelectedRows.Count > 1)
                {

                    for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                    {
                        selectedRow.Add(dataGridView1.SelectedRows[i].Index);
                    }
                    selectedRow.Sort();
                }
            }
            // e.g. with 3 rows required, a lone cell at row 4 of 6 rows yields only rows 4 and 5
            // and returns null; seven selected rows are cut to the first six.
            if (selectedRow.Count < wymaganaIloscWierszy) return null;
            while ((selectedRow.Count % wymaganaIloscWierszy) > 0) selectedRow.RemoveAt(selectedRow.Count - 1);

            // Row indexes are sorted by now, so this is the furthest row taken.
            lastRow = selectedRow[selectedRow.Count - 1];

            // Only the RISO function produces entries; any other single function returns an empty
            // list, which GetFaza turns into null.
            switch (currentFunctions[0])
            {
                case "RISO":
                    for (int i = 0; i < selectedRow.Count; i++)
                    {
                        Dictionary<string, string> newRow = new Dictionary<string, string>();
                        if (dataGridView1.Columns.Contains("MIE_Description") && dataGridView1.Rows[selectedRow[i]].Cells["MIE_Description"].Value != null && dataGridView1.Rows[selectedRow[i]].Cells["MIE_Description"].Value.ToString().Length > 0)
                        {
                            newRow.Add("MIE_Description", dataGridView1.Rows[selectedRow[i]].Cells["MIE_Description"].Value.ToString());
                        }
                        if (dataGridView1.Columns.Contains("MIE_RISO_UISO") && dataGridView1.Rows[selectedRow[i]].Cells["MIE_RISO_UISO"].Value != null && dataGridView1.Rows[selectedRow[i]].Cells["MIE_RISO_UISO"].Value.ToString().Length > 0)
                        {
                            newRow.Add("MIE_RISO_UISO", dataGridView1.Rows[selectedRow[i]].Cells["MIE_RISO_UISO"].Value.ToString());
                        }
                        // The RISO value is always written under MIE_RISO_R1, empty when missing,
                        // so every row adds a dictionary.
                        if (dataGridView1.Columns.Contains("MIE_RISO_RISO") && dataGridView1.Rows[selectedRow[i]].Cells["MIE_RISO_RISO"].Value != null && dataGridView1.Rows[selectedRow[i]].Cells["MIE_RISO_RISO"].Value.ToString().Length > 0)
                        {
                            newRow.Add("MIE_RISO_R1", dataGridView1.Rows[selectedRow[i]].Cells["MIE_RISO_RISO"].Value.ToString());
                        }
                        else
                        {
                            newRow.Add("MIE_RISO_R1", "");
                        }
                        if (dataGridView1.Columns.Contains("MIE_Cell") && dataGridView1.Rows[selectedRow[i]].Cells["MIE_Cell"].Value != null && dataGridView1.Rows[selectedRow[i]].Cells["MIE_Cell"].Value.ToString().Length > 0)
                        {
                            newRow.Add("MIE_Cell", dataGridView1.Rows[selectedRow[i]].Cells["MIE_Cell"].Value.ToString());
                        }
                        if (dataGridView1.Columns.Contains("MIE_Bank") && dataGridView1.Rows[selectedRow[i]].Cells["MIE_Bank"].Value != null && dataGridView1.Rows[selectedRow[i]].Cells["MIE_Bank"].Value.ToString().Length > 0)
                        {
                            newRow.Add("MIE_Bank", dataGridView1.Rows[selectedRow[i]].Cells["MIE_Bank"].Value.ToString());
                        }
                        if (newRow.Count > 0)
                        {
                            redukowanaListaZaznaczenia.Add(newRow);
                        }
                    }
                    break;
                default:
                    break;
            }
            return redukowanaListaZaznaczenia;
        }



        /// <summary>
        /// Builds the phase data for the current selection, then moves the selection to the row
        /// after the rows used so that the next call takes the next group.
        /// </summary>
        internal EventArgDaneZmiernika GetFaza(fazy faza, int ilosc)
        {
            List<Dictionary<string, string>> redukowanaListaZaznaczenia = null;
            int lastRow = -1;
            switch (faza)
            {
                case fazy.Faza1:
                case fazy.Faza2:
                case fazy.Faza3:
                    redukowanaListaZaznaczenia = WyznaczDaneDowyslaniaDlaFaz(false, ilosc, out lastRow);
                    break;
                case fazy.Obwod3Fazy:
                    redukowanaListaZaznaczenia = WyznaczDaneDowyslaniaDlaFaz(true, ilosc, out lastRow);
                    break;
                default:
                    break;
            }
            if (redukowanaListaZaznaczenia == null) return null;
            if (redukowanaListaZaznaczenia.Count == 0) return null;
            // e.g. when rows 3 to 5 of 10 were used, row 6 becomes current; when the last row was
            // used, the selection stays on it.
            if (lastRow > -1)
            {
                if (lastRow < (dataGridView1.RowCount - 1))
                {
                    lastRow++;
                }
                if (dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
                {
                    // In cell mode the current column is kept and only the row changes.
                    Point currentPosition = new Point(dataGridView1.CurrentCell.ColumnIndex, dataGridView1.CurrentCell.RowIndex);
                    dataGridView1.ClearSelection();
                    currentPosition.Y = lastRow;
                    dataGridView1.CurrentCell = dataGridView1.Rows[currentPosition.Y].Cells[currentPosition.X];
                    dataGridView1.CurrentCell.Selected = true;
                }
                else if (dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
                {
                    dataGridView1.ClearSelection();
                    // In full-row mode the new current cell is in the first displayed column, and
                    // the whole row is selected.
                    dataGridView1.CurrentCell = dataGridView1.Rows[lastRow].Cells[dataGridView1.FirstDisplayedCell.ColumnIndex];
                    dataGridView1.CurrentCell.Selected = true;
                }
            }
            EventArgDaneZmiernika ret = new EventArgDaneZmiernika(GetCurrentElement().model.ToString(), redukowanaListaZaznaczenia, string.Join(",", currentFunctions));
            return ret;
        }

        /// <summary>
        /// Opens the protocol export dialog listing each child of the first root that carries a
        /// TreeMeter tag and has children of its own, with its name and address; the dialog calls
        /// buildProtocol.
        /// </summary>
        internal void BuildProtocol(ReaderForm.OnDataFromMeterSendEventDelegate buildProtocol)
        {
            frmExportToProtocol protFazy = new frmExportToProtocol(_owner, _kryptonManager, _lang);
            TreeNode parent = treeView.Nodes[0];
            for (int i = 0; i < parent.Nodes.Count; i++)
            {
                // The first root is read without a check, so the tree must have at least one node.
                if (parent.Nodes[i].Tag is DataMeterVAL5Class.TreeMeter && parent.Nodes[i].Nodes.Count > 0)
                {
                    DataMeterVAL5Class.TreeMeter meter = (DataMeterVAL5Class.TreeMeter)parent.Nodes[i].Tag;
                    protFazy.AddKlient(meter.Text, meter.adres + "\n" + meter.city + " " + meter.zipCode, parent.Nodes[i].IsSelected, parent.Nodes[i]);
                }
            }
            // The callback is set before the modal dialog opens, and the dialog is disposed when
            // it closes.
            protFazy.callbackFunction = buildProtocol;
            protFazy.ShowDialog(_owner);
            protFazy.Dispose();
        }
        #endregion

        #region customizacja datagridview
        /// <summary>
        /// Draws a column header as a palette-coloured button box with an optional sort glyph and
        /// check box, and centres the text, drawing &lt;sub&gt; parts as smaller lowered text.
        /// </summary>
        private void dataGridView_PaintHeader(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.Value == null)
            {
                return;
            }
            HeaderDataClass header = null;
            // Headers without a HeaderDataClass tag use their formatted value, unchecked.
            if (dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag is HeaderDataClass)
            {
                header = (HeaderDataClass)dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag;
            }
            else
            {
                header = new HeaderDataClass(e.FormattedValue.ToString(), false);
            }
            string textData = header.text;
            List<KeyValuePair<byte, string>> parsingData = new List<KeyValuePair<byte, string>>();
            string seperator = "<sub>";
            int end;
            do
            {
                end = textData.IndexOf(seperator);
                if (end > 0)
                {
                    if (seperator == "<sub>")
                    {
                        parsingData.Add(new KeyValuePair<byte, string>(0, textData.Substring(0, end)));
                        textData = textData.Substring(end + seperator.Length);
                        seperator = "</sub>";
                    }
                    else if (seperator == "</sub>")
                    {
                        parsingData.Add(new KeyValuePair<byte, string>(1, textData.Substring(0, end)));
                        textData = textData.Substring(end + seperator.Length);
                        seperator = "<sub>";
                    }
                }
                else
                {
                    parsingData.Add(new KeyValuePair<byte, string>(0, textData));
                    break;
                }
            }
            while (textData.Length != 0);
            Rectangle bounds = e.CellBounds;
            bounds.Offset(-1, 0);//przesowam w lewo...
            bounds.Height = bounds.Height - 1;//....i zmniejszam wysokosc
            PaletteState state = PaletteState.Normal;
            // The hover look is only used for sortable columns; all value columns are set not
            // sortable.
            if (dataGridView1.Columns[e.ColumnIndex].SortMode != DataGridViewColumnSortMode.NotSortable)
            {
                if (e.CellBounds.Contains(dataGridView1.PointToClient(Cursor.Position)))
                {
                    state = PaletteState.Tracking;
                }
            }
            Color bordersColor = _kryptonManager.GlobalPalette.GetBorderColor1(PaletteBorderStyle.ButtonStandalone, PaletteState.Normal);
            Brush backgroundColor = new LinearGradientBrush(e.CellBounds, _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonStandalone, state), _kryptonManager.GlobalPalette.GetBackColor2(PaletteBackStyle.ButtonStandalone, state), LinearGradientMode.Vertical);
            //rysowanie boxa
            e.Graphics.FillRectangle(backgroundColor, bounds);
            e.Graphics.DrawRectangle(new Pen(bordersColor), bounds);
            //rysowanie opisu
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            int endPosition = e.CellBounds.Right;
            // A sort glyph takes room on the right, and endPosition shrinks so the text is centred
            // in the space left.
            if (dataGridView1.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
            {
                Image img = _kryptonManager.GlobalPalette.GetGalleryButtonImage(PaletteRibbonGalleryButton.Down, PaletteState.Normal);
                e.Graphics.DrawImage(img, bounds.Right - img.Width - 1, bounds.Top + (bounds.Height - img.Height) / 2);
                endPosition -= img.Width;
            }
            else if (dataGridView1.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Descending)
            {
                Image img = _kryptonManager.GlobalPalette.GetGalleryButtonImage(PaletteRibbonGalleryButton.Up, PaletteState.Normal);
                e.Graphics.DrawImage(img, bounds.Right - img.Width - 1, bounds.Top + (bounds.Height - img.Height) / 2);
                endPosition -= img.Width + 1;
            }
            // Frozen leading columns never show a check box, even for logger nodes.
            if (showCheckBoxOnColumnHeader && !dataGridView1.Columns[e.ColumnIndex].Frozen)
            {
                Image img;
                if (header.check)
                {
                    img = _kryptonManager.GlobalPalette.GetCheckBoxImage(true, CheckState.Checked, false, false);
                }
                else
                {
                    img = _kryptonManager.GlobalPalette.GetCheckBoxImage(true, CheckState.Unchecked, false, false);
                }
                // The box sits 2 pixels left of the remaining right edge; the click handler tests
                // the same place.
                Point position = new Point(endPosition - 2 - img.Width, (e.CellBounds.Height - img.Height) / 2);
                e.Graphics.DrawImage(img, position);
                endPosition -= img.Width + 2;
            }

            Brush textColor = new SolidBrush(e.CellStyle.ForeColor);
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.None;
            sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            // First pass adds up the part widths, each less 1 pixel, exactly as they are advanced
            // when drawn.
            float textWidth = 0f;
            for (int i = 0; i < parsingData.Count; i++)
            {
                Font font = e.CellStyle.Font;
                if (parsingData[i].Key == 1)
                    font = new Font(font.Name, font.Size - 2);
                textWidth += e.Graphics.MeasureString(parsingData[i].Value, font).Width - 1;
            }
            // e.g. Left 100, endPosition 200 and text width 60 put the text at 100 + 2 + (200 -
            // 100 - 60) / 2 = 122.
            float startX = e.CellBounds.Left + 2 + (endPosition - e.CellBounds.Left - textWidth) / 2;
            float startY = e.CellBounds.Top + (e.CellBounds.Height - e.Graphics.MeasureString("A", e.CellStyle.Font).Height) / 2;
            for (int i = 0; i < parsingData.Count; i++)
            {
                Font font = e.CellStyle.Font;
                int offsetY = 0;
                if (parsingData[i].Key == 1)
                {
                    font = new Font(font.Name, font.Size - 2);
                    offsetY = 4;
                }
                float textWidthPart = e.Graphics.MeasureString(parsingData[i].Value, font, 0, sf).Width;
                // NoWrap and NoClip keep each part on one line even when it is wider than the
                // space left.
                RectangleF rect = new RectangleF(startX, startY + offsetY, e.CellBounds.Right - startX, e.CellBounds.Bottom - offsetY);
                e.Graphics.DrawString(parsingData[i].Value, font, textColor, rect, sf);
                startX += textWidthPart - 1;
            }
            e.Graphics.Flush();
            // Marking the event handled stops the grid from drawing its own header over this one.
            e.Handled = true;
        }

        /// <summary>
        /// Only header cells (row -1) are drawn by hand; data cells keep default painting.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                dataGridView_PaintHeader(sender, e);
            }
        }

        /// <summary>
        /// Handler hooked in place of the one above when the OS major version is 5; it does the
        /// same thing.
        /// </summary>
        private void dataGridView1_CellPainting_forWinXP(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                dataGridView_PaintHeader(sender, e);
            }
        }

        //zaznaczanie/odznaczanie calej kolumny
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A left click on the check box of a non-frozen header toggles that column's chart
            // flag; a right click on any header opens the check-all menu.
            if (e.Button == MouseButtons.Left)
            {
                if (e.RowIndex == -1 && e.ColumnIndex > -1 && !dataGridView1.Columns[e.ColumnIndex].Frozen)
                {
                    Rectangle rectHeader = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    Rectangle rectImage = new Rectangle(new Point(0, 0), _kryptonManager.GlobalPalette.GetCheckBoxImage(true, CheckState.Checked, false, false).Size);
                    // The hit area mirrors where dataGridView_PaintHeader draws the box when no
                    // sort glyph is shown: 2 pixels from the right edge, centred vertically, in
                    // the cell coordinates of e.Location.
                    rectImage.Offset(rectHeader.Width - rectImage.Width - 2, (rectHeader.Height - rectImage.Height) / 2);
                    if (rectImage.Contains(e.Location))
                    {
                        bool val = !((HeaderDataClass)dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag).check;
                        // Checking is refused with a message once 12 columns are already checked,
                        // so a 13th cannot be added this way; unchecking is always allowed.
                        if (val == true)
                        {
                            int columnCountForCsv = 0;
                            for (int i = 0; i < dataGridView1.Columns.Count; i++)
                            {
                                if (dataGridView1.Columns[i].HeaderCell.Tag is HeaderDataClass && ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).check)
                                {
                                    columnCountForCsv++;
                                }
                            }
                            if (columnCountForCsv >= 12)
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "aLotOfCheckedColumns", "aLotOfCheckedColumns"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        ((HeaderDataClass)dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag).check = val;
                        dataGridView1.InvalidateCell(e.ColumnIndex, e.RowIndex);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right && e.RowIndex == -1)
            {
                // The menu is shown at the cursor position.
                this.contextMenuHeader.Show(dataGridView1, Cursor.Position);
            }
        }

        /// <summary>
        /// For non-logger data a press on a row header switches to full-row selection, and a press
        /// on any cell switches back to cell selection.
        /// </summary>
        private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == -1 && dataGridView1.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else if (e.ColumnIndex > -1 && dataGridView1.SelectionMode == DataGridViewSelectionMode.FullRowSelect)
            {
                dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        /// <summary>
        /// Lets the owner update its controls from the selection counts.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (onSelectRowChange != null)
            {
                onSelectRowChange(dataGridView1.SelectedRows.Count, dataGridView1.SelectedCells.Count);
            }
        }

        /// <summary>
        /// Text values such as "YES" or "BAD" are replaced with words read by LoadLANGTranslation.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if(e.Value is string)
            e.Value = ParsingText((string)e.Value);
        }

        /// <summary>
        /// Checks visible columns with a HeaderDataClass tag, from the left, and stops as soon as
        /// thirteen have been checked.
        /// </summary>
        private void contextItemCheckedAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            dataGridView1.SuspendLayout();
            int columnCountForCsv = 0;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                if (dataGridView1.Columns[i].Visible)
                {
                    if (dataGridView1.Columns[i].HeaderCell.Tag is HeaderDataClass)
                    {
                        ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).check = true;
                        columnCountForCsv++;
                    }
                }
                if(columnCountForCsv>=13)
                {
                    dataGridView1.ResumeLayout();
                    dataGridView1.Refresh();
                    this.Cursor = Cursors.Default;
                    return;
                }
            }
            dataGridView1.ResumeLayout();
            dataGridView1.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clears the check flag of every visible tagged column, then repaints the grid.
        /// </summary>
        private void contextItemUncheckedAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            dataGridView1.SuspendLayout();
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                if (dataGridView1.Columns[i].Visible)
                {
                    if (dataGridView1.Columns[i].HeaderCell.Tag is HeaderDataClass)
                    {
                        ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).check = false;
                    }
                }
            }
            dataGridView1.ResumeLayout();
            dataGridView1.Refresh();
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The buttons move the track bar one step within its range; the change then reaches
        /// kryptonTrackBar1_ValueChanged.
        /// </summary>
        private void kryptonButtonMinus_Click(object sender, EventArgs e)
        {
            if (kryptonTrackBar1.Value > kryptonTrackBar1.Minimum) kryptonTrackBar1.Value -= 1;
        }
        private void kryptonButtonPlus_Click(object sender, EventArgs e)
        {
            if (kryptonTrackBar1.Value < kryptonTrackBar1.Maximum) kryptonTrackBar1.Value += 1;
        }

        /// <summary>
        /// Rebuilds the icon list and node font for the new size, with tree redraw held off until
        /// done.
        /// </summary>
        private void kryptonTrackBar1_ValueChanged(object sender, EventArgs e)
        {
            treeView.SuspendLayout();
            treeView.BeginUpdate();
            LoadImage();
            treeView.EndUpdate();
            treeView.ResumeLayout();
            treeView.Refresh();
        }
        #endregion

        /// <summary>
        /// Header state: the text keeps its &lt;sub&gt; markers for painting, and check marks the
        /// column for logger charts.
        /// </summary>
        internal class HeaderDataClass
        {
            internal string text;
            internal bool check;

            internal HeaderDataClass(string _tekst, bool _check)
            {
                text = _tekst;
                check = _check;
            }

            /// <summary>
            /// Header text with the subscript markers removed, used as the grid's plain HeaderText.
            /// </summary>
            internal string whiteText
            {
                get
                {
                    return text.Replace("<sub>", null).Replace("</sub>", null);
                }
            }
        }

        #region exporty

        /// <summary>
        /// Writes the visible columns as tab-separated UTF-8 text, headers first, to a file named
        /// after the data file and the meter model; a message reports success or the error.
        /// </summary>
        internal void ExportToTxtFile()
        {
            StreamWriter sw = null;
            try
            {
                DataMeterVAL5Class.TreeMeter node = GetCurrentMeter();
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.DefaultExt = "*.txt";
                savefile.FileName = Path.GetFileNameWithoutExtension(_owner.plikDanych.filePath) + "_" + node.model.ToString() + ".txt";
                savefile.Filter = "TXT file (*.txt)|*.txt";
                if (savefile.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // An existing file is deleted and, after half a second of message pumping,
                    // checked again; if it is still there an exception goes to the error message
                    // below.
                    if (File.Exists(savefile.FileName))
                    {
                        File.Delete(savefile.FileName);
                    }
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                    if (File.Exists(savefile.FileName))
                    {
                        throw new Exception("I can`t owerride file `" + savefile.FileName + "`");
                    }
                    sw = new StreamWriter(savefile.FileName, false, Encoding.UTF8);
                    StringBuilder oneLine = new StringBuilder("");
                    int i = 0;
                    // Header line: visible columns only, with line breaks in headers turned into
                    // spaces.
                    for (int col = 0; col < dataGridView1.Columns.Count; col++)
                    {
                        if (dataGridView1.Columns[col].Visible)
                        {
                            if (i > 0)
                            {
                                oneLine.Append("\t");
                            }
                            oneLine.Append(dataGridView1.Columns[col].HeaderText.Replace("\n", " "));
                            i++;
                        }
                    }
                    sw.WriteLine(oneLine);
                    for (int row = 0; row < dataGridView1.Rows.Count; row++)
                    {
                        i = 0;
                        oneLine = new StringBuilder("");
                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                        {
                            if (dataGridView1.Columns[col].Visible)
                            {
                                if (i > 0)
                                {
                                    oneLine.Append("\t");
                                }
                                // Line breaks inside values are removed so each grid row stays on
                                // one line.
                                oneLine.Append(dataGridView1.Rows[row].Cells[col].Value.ToString().Replace("\n", ""));
                                i++;
                            }
                        }
                        sw.WriteLine(oneLine);
                    }
                    sw.Close();
                    sw.Dispose();
                    sw = null;
                    KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "exportToOK", "exportToOK").Replace("%1%", Path.GetFileName(savefile.FileName)), this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }catch(Exception e)
            {
                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "exportToNoOK", "exportToNoOK").Replace("%1%", e.Message), this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteError(e.Message);
            }
            // Closes the writer when an exception skipped the normal close.
            if (sw != null)
            {
                sw.Close();
                sw.Dispose();
                sw = null;
            }
        }

        /// <summary>
        /// Writes the visible columns into a new .xls sheet named after the meter model through the
        /// Jet OLE DB provider, with one text field per column.
        /// </summary>
        internal void ExportToExcell()
        {
            OleDbConnection conn = null;
            try
            {
                DataMeterVAL5Class.TreeMeter node = GetCurrentMeter();
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.DefaultExt = "*.xls";
                savefile.FileName = Path.GetFileNameWithoutExtension(_owner.plikDanych.filePath) + "_" + node.model.ToString() + ".xls";
                savefile.Filter = "Excel file (*.xls)|*.xls";
                if (savefile.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    if (File.Exists(savefile.FileName))
                    {
                        File.Delete(savefile.FileName);
                    }
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(500);
                    if (File.Exists(savefile.FileName))
                    {
                        throw new Exception("I can`t owerride file `" + savefile.FileName + "`");
                    }
                    // HDR=YES makes the first row of the sheet hold the field names from CREATE
                    // TABLE.
                    conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + savefile.FileName + ";Extended Properties=\"Excel 8.0;HDR=YES;\"");
                    conn.Open();
                    StringBuilder oneLine = new StringBuilder("CREATE TABLE [" + node.model.ToString() + "] (");
                    List<string> existsHeaderText = new List<string>();
                    int j = 0;
                    for (int col = 0; col < dataGridView1.Columns.Count; col++)
                    {
                        if (dataGridView1.Columns[col].Visible)
                        {
                            if (j > 0)
                            {
                                oneLine.Append(",");
                            }
                            // Square brackets would end the bracketed field name, so they become
                            // parentheses, and "!" is removed.
                            string fieldName = dataGridView1.Columns[col].HeaderText.Replace("\n", " ").Replace("[", "(").Replace("]", ")").Replace("!","");
                            // Repeated headers get trailing spaces until unique: a second "U"
                            // becomes "U " and a third "U  ".
                            while (existsHeaderText.Contains(fieldName))
                            {
                                fieldName += " ";
                            }
                            oneLine.Append("[" + fieldName + "]  string");
                            existsHeaderText.Add(fieldName);
                            j++;
                        }
                    }
                    oneLine.Append(")");
                    OleDbCommand cmd = new OleDbCommand(oneLine.ToString(), conn);
                    cmd.ExecuteNonQuery();
                    for (int row = 0; row < dataGridView1.Rows.Count; row++)
                    {
                        j = 0;
                        oneLine = new StringBuilder("INSERT INTO [" + node.model.ToString() + "] values(");
                        cmd = new OleDbCommand();
                        cmd.Connection = conn;
                        for (int col = 0; col < dataGridView1.Columns.Count; col++)
                        {
                            if (dataGridView1.Columns[col].Visible)
                            {
                                if (j > 0)
                                {
                                    oneLine.Append(",");
                                }
                                // OLE DB binds "?" placeholders by position, so the parameters are
                                // added in the same order as the visible columns.
                                oneLine.Append("?");
                                cmd.Parameters.AddWithValue("@p" + j.ToString(), dataGridView1.Rows[row].Cells[col].Value.ToString().Replace("\n", "\n").Replace("[", "").Replace("]", ""));
                                j++;
                            }
                        }
                        oneLine.Append(")");
                        cmd.CommandText = oneLine.ToString();
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                    KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "exportToOK", "exportToOK").Replace("%1%", Path.GetFileName(savefile.FileName)), this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "exportToNoOK", "exportToNoOK").Replace("%1%", e.Message), this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.WriteError(e.Message);
            }
            // Closes the connection when an exception skipped the normal close.
            if (conn != null)
            {
                conn.Close();
                conn.Dispose();
                conn = null;
            }
        }
        #endregion
        #region wydruki

        /// <summary>
        /// Asks for a title, object and contractor, then opens a print preview of the whole grid
        /// built by buildCurrentDataTableView with the default printer's settings.
        /// </summary>
        internal void PrintSelectData()
        {
            frmPrintTitle frm = new frmPrintTitle(_kryptonManager, _lang);
            DataMeterVAL5Class.TreeMeter node = GetCurrentMeter();
            frm.Title = _lang.ReadString("frmPrintTitle", "defaultTitle", "defaultTitle");
            if (node != null)
            {
                // The proposed object text is the meter name, address, then postcode and city,
                // each on its own line.
                frm.ObiectName = node.name + "\n" + node.adres + "\n" + node.zipCode + " " + node.city;
            }
            frm.Wykonawca = "";
            if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                parametryWydruku_PrintSelectData drukPT = new parametryWydruku_PrintSelectData();
                drukPT.title = frm.Title;
                drukPT.obiectName = frm.ObiectName;
                drukPT.wykonawca = frm.Wykonawca;
                drukPT.dataGridviewtoPrint = buildCurrentDataTableView(false);
                drukPT.meterName = node.Text;
                drukPT.fileName = _owner.plikDanych.filePath;
                drukPT.data = node.readData;
                // The language and table style are stored in static fields of PrintInstruction
                // before the preview is built.
                PrintInstruction.printLang = _lang;
                drukPT.ustawieniaDrukarki = new PrinterSettings();
                drukPT.ustawieniaStrony = drukPT.ustawieniaDrukarki.DefaultPageSettings;
                PrintInstruction.staticTableStyle = new classTableStyle();
                frmPrintPrewiew dlg = new frmPrintPrewiew(drukPT, _lang, _kryptonManager);
                dlg.PageSettinButtonVisible = true;
                dlg.SelectPrinterButtonVisible = true;
                dlg.ButtonBackAndChangePreferensVisible = false;
                dlg.ShowDialog(this);
                dlg.Dispose();
            }
            frm.Dispose();
        }

        /// <summary>
        /// Builds a one-text-column table for printing, where RowType tells the printer how to lay
        /// out each line: 0 the tree path, 1 a measuring point label, 2 a function name, 3 the
        /// "name = value;" list for that function.
        /// </summary>
        private DataTable buildCurrentDataTableView(bool selectedRows)
        {
            DataTable table = new DataTable();
            table.Columns.Add("RowType", System.Type.GetType("System.Int32"));
            table.Columns.Add("Col0", System.Type.GetType("System.String"));

            DataMeterVAL5Class.TreeMeter node = GetCurrentElement();
            DataMeterVAL5Class.TreeMeter nodeZM = GetCurrentMeter();
            DataRow dr = table.NewRow();
            dr["RowType"] = 0;
            // The first line is the selected node's full tree path, or "---" when nothing is
            // selected.
            if (treeView.SelectedNode != null)
            {
                dr["Col0"] = treeView.SelectedNode.FullPath;
            }
            else
            {
                dr["Col0"] = "---";
            }
            table.Rows.Add(dr);
            // Only false fills measurement lines; true returns just the path line.
            if (!selectedRows)
            {
                DataTable source = _owner.plikDanych.GetData(node, currentFunctions);
                Dictionary<string, string> columnSorting = new Dictionary<string, string>();
                // Each function code maps to its comma-separated column list from the data file.
                if (currentFunctions != null)
                {
                    for (int i = 0; i < currentFunctions.Length; i++)
                    {
                        columnSorting.Add(currentFunctions[i], _owner.plikDanych.getFunctionColumn(node.ID, currentFunctions[i]));
                    }
                }
                else
                {

                    // With no functions, every source column is listed under the "N14" key.
                    string allColumn = "";
                    for (int j = 0; j < source.Columns.Count; j++)
                    {
                        allColumn += source.Columns[j].ColumnName + ",";
                    }
                    columnSorting.Add("N14", allColumn);
                }
                // Loops over grid rows but reads source rows by the same index, so the grid must
                // show the source rows in their original order.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Only the first matching label is used, in this order: description, bank and
                    // cell, cell, Lp, test number.
                    if (source.Columns.Contains("MIE_Description"))
                    {
                        dr = table.NewRow();
                        dr["RowType"] = 1;
                        dr["Col0"] = _lang.ReadString("print", "testPoint", "testPoint") + source.Rows[i]["MIE_Description"].ToString();
                        table.Rows.Add(dr);
                    }
                    else if (source.Columns.Contains("MIE_Bank") && source.Columns.Contains("MIE_Cell"))
                    {
                        dr = table.NewRow();
                        dr["RowType"] = 1;
                        dr["Col0"] = _lang.ReadString("print", "BankCell", "BankCell").Replace("%1%", source.Rows[i]["MIE_Bank"].ToString()).Replace("%2%", source.Rows[i]["MIE_Cell"].ToString());
                        table.Rows.Add(dr);
                    }
                    else if (source.Columns.Contains("MIE_Cell"))
                    {
                        dr = table.NewRow();
                        dr["RowType"] = 1;
                        dr["Col0"] = _lang.ReadString("print", "Cell", "Cell") + source.Rows[i]["MIE_Cell"].ToString();
                        table.Rows.Add(dr);
                    }
                    else if (source.Columns.Contains("MIE_Lp"))
                    {
                        dr = table.NewRow();
                        dr["RowType"] = 1;
                        dr["Col0"] = _lang.ReadString("print", "testLp", "testLp") + source.Rows[i]["MIE_Lp"].ToString();
                        table.Rows.Add(dr);
                    }
                    else if (source.Columns.Contains("POM_NR_BADANIA"))
                    {
                        dr = table.NewRow();
                        dr["RowType"] = 1;
                        dr["Col0"] = _lang.ReadString("print", "testNr", "testNr") + source.Rows[i]["POM_NR_BADANIA"].ToString();
                        table.Rows.Add(dr);
                    }
                    foreach (KeyValuePair<string, string> splitType in columnSorting)
                    {
                        // A trailing comma is dropped before splitting, so "A,B," gives the two
                        // names A and B.
                        string[] columnList = splitType.Value.Trim().TrimEnd(',').Split(',');
                        List<string> colToPrint = new List<string>();
                        for (int j = 0; j < columnList.Length; j++)
                        {
                            if (source.Columns.Contains(columnList[j]) && source.Rows[i][columnList[j]] != null && source.Rows[i][columnList[j]].ToString().Length>0)
                            {
                                // Each value is labelled with its translated header and turned
                                // into a translated word by ParsingText; missing or empty values
                                // print as "---".
                                colToPrint.Add(_lang.ReadString("columnName", _owner.plikDanych.getColumnHeaderText(columnList[j]).Replace("!", null).Replace("<sub>", null).Replace("</sub>", null).Replace(" ", null).Replace("+", "_plus").Replace("(", "_").Replace(")", "_").ToLower(), _owner.plikDanych.getColumnHeaderText(columnList[j])) + " = " + ParsingText(source.Rows[i][columnList[j]].ToString()));
                            }
                            else
                            {
                                colToPrint.Add(_owner.plikDanych.getColumnHeaderText(columnList[j]) + " = ---");
                            }
                        }
                        if (colToPrint.Count > 0)
                        {
                            // RCD and EMPTY lists are printed without a function heading line.
                            if (splitType.Key != "RCD" && splitType.Key != "EMPTY")
                            {
                                dr = table.NewRow();
                                dr["RowType"] = 2;
                                dr["Col0"] = _lang.ReadString("functionTranslate", splitType.Key, splitType.Key);
                                table.Rows.Add(dr);
                            }
                            dr = table.NewRow();
                            dr["RowType"] = 3;
                            // Entries are joined with a ";" after each one, including the last.
                            StringBuilder dataTable = new StringBuilder();
                            for (int j = 0; j < colToPrint.Count; j++)
                            {
                                dataTable.Append(colToPrint[j] + ";");
                            }
                            dr["Col0"] = dataTable.ToString();
                            table.Rows.Add(dr);
                        }
                    }
                }
            }
            System.GC.Collect();
            return table;
        }
        #endregion

        /// <summary>
        /// For the current row of an MRU_200_GPS RMS or flicker logger, shows its voltage and
        /// current oscillograms; every other case ends in the no-data message at the bottom.
        /// </summary>
        internal void ShowOscylogram()
        {
            DataMeterVAL5Class.TreeMeter node = GetCurrentElement();
            if (dataGridView1.CurrentRow != null)
            {
                if (node.memoryTyp == Telbetor.MemoryType.LoggerFlicker || node.memoryTyp == Telbetor.MemoryType.LogerRMS)
                {
                    if (node.model == Telbetor.MeterModel.MRU_200_GPS)
                    {
                        List<string> namesColumns = new List<string>();
                        if (node.model == Telbetor.MeterModel.MRU_200_GPS)
                        {
                            if (node.memoryTyp == Telbetor.MemoryType.LogerRMS)
                            {
                                namesColumns.Add("MIE_ShowAlways_TimeSample");
                                namesColumns.Add("MIE_HideAlways_UOSC");
                                namesColumns.Add("MIE_HideAlways_IOSC");

                            }
                            else if (node.memoryTyp == Telbetor.MemoryType.LoggerFlicker)
                            {
                                namesColumns.Add("MIE_ShowAlways_TIME_SAMPLE");
                                namesColumns.Add("MIE_HideAlways_UOSC");
                                namesColumns.Add("MIE_HideAlways_IOSC");
                            }
                            else
                            {
                                return;
                            }
                        }

                        // The row id must be a long; otherwise nothing is drawn and the no-data
                        // message is shown.
                        if (dataGridView1.CurrentRow.Cells["METk_1_ID"].Value is long)
                        {
                            string timeOsc = "";
                            // The first name is the time column; it is read for the chart title
                            // and removed, leaving UOSC and IOSC for the data call.
                            if (dataGridView1.Columns.Contains(namesColumns[0]))
                            {
                                timeOsc = dataGridView1.CurrentRow.Cells[namesColumns[0]].Value.ToString();
                                namesColumns.RemoveAt(0);
                            }
                            long idMeter = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;
                            List<frmChart.chartSeries> seriers = new List<frmChart.chartSeries>();
                            // One array per remaining column, in that order, so each series takes
                            // its name and header from the same index.
                            List<double[]> retData = _owner.plikDanych.getOscylogramData(node.dataTable, idMeter, namesColumns);
                            if (retData == null)
                            {
                                return;
                            }
                            for (int i = 0; i < retData.Count; i++)
                            {
                                frmChart.chartSeries serier = new frmChart.chartSeries();
                                serier.name = namesColumns[i];
                                serier.text = _owner.plikDanych.getColumnHeaderText(namesColumns[i]);
                                serier.dataY = retData[i];
                                seriers.Add(serier);
                            }
                            if (seriers.Count == 0)
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noOscilogramDataToDraw", "noOscilogramDataToDraw"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            frmChart.ShowOscylogram(this.FindForm(), seriers, _lang, GetCurrentMeter().Text, timeOsc);
                            return;
                        }
                    }
                }
            }
            // Reached whenever one of the conditions above fails.
            KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// For the current row of an MRU_200_GPS RMS or flicker logger, draws bar charts of voltage
        /// and current harmonics 1 to 39.
        /// </summary>
        internal void ShowHarmonicBar()
        {
            DataMeterVAL5Class.TreeMeter node = GetCurrentElement();
            if (dataGridView1.CurrentRow != null)
            {
                if (node.memoryTyp == Telbetor.MemoryType.LoggerFlicker || node.memoryTyp == Telbetor.MemoryType.LogerRMS)
                {
                    if (node.model == Telbetor.MeterModel.MRU_200_GPS)
                    {
                        List<string[]> columnLists = new List<string[]>();
                        List<string> uColumns = new List<string>();
                        // Column names end in 1 to 39, so each list has 39 names.
                        for (int i = 1; i < 40; i++)
                        {
                            uColumns.Add("MIE_LOGGERUHARM_UHARM" + i.ToString());
                        }
                        columnLists.Add(uColumns.ToArray());
                        uColumns.Clear();
                        for (int i = 1; i < 40; i++)
                        {
                            uColumns.Add("MIE_LOGGERIHARM_IHARM" + i.ToString());
                        }
                        columnLists.Add(uColumns.ToArray());
                        if (dataGridView1.CurrentRow.Cells["METk_1_ID"].Value is long)
                        {
                            long idMeter = (long)dataGridView1.CurrentRow.Cells["METk_1_ID"].Value;
                            string timeName = null;
                            if (node.memoryTyp == Telbetor.MemoryType.LogerRMS)
                            {
                                timeName = "MIE_ShowAlways_TimeSample";
                            }
                            else if (node.memoryTyp == Telbetor.MemoryType.LoggerFlicker)
                            {
                                timeName = "MIE_ShowAlways_TIME_SAMPLE";
                            }
                            // timeName goes in as the time column name and is replaced by the
                            // value returned through the out parameter, which becomes the chart's
                            // time label.
                            List<double[]> retData = _owner.plikDanych.getHarmonicData(node.dataTable, idMeter, timeName, columnLists, out timeName);
                            // Exactly two arrays, voltage then current, are expected; any other
                            // count ends without a chart or message.
                            if (retData.Count != 2)
                            {
                                return;
                            }
                            List<frmChart.chartSeries> seriers = new List<frmChart.chartSeries>();
                            if (retData[0] != null)
                            {
                                frmChart.chartSeries serier = new frmChart.chartSeries();
                                serier.name = "Harm_U";
                                serier.text = "U [V]";
                                serier.dataY = retData[0];
                                seriers.Add(serier);
                            }
                            if (retData[1] != null)
                            {
                                frmChart.chartSeries serier = new frmChart.chartSeries();
                                serier.name = "Harm_I";
                                serier.text = "I [A]";
                                serier.dataY = retData[1];
                                seriers.Add(serier);
                            }
                            if (seriers.Count == 0)
                            {
                                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noHarmonicDataToDraw", "noHarmonicDataToDraw"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                            frmChart.ShowHarmonicBar(this.FindForm(), seriers, _lang, GetCurrentMeter().Text, timeName);
                            return;
                        }
                    }
                }
            }
            KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("dataViewFromMeterControl", "noDataToShowOnOscylogramt", "noDataToShowOnOscylogramt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
 
        /// <summary>
        /// MPI500 with a RISOCHAR function gets the RISO curve; RMS, flicker and any Logger node
        /// get the checked-column chart; other elements do nothing.
        /// </summary>
        internal void ShowPlotChart(){
            DataMeterVAL5Class.TreeMeter node = GetCurrentElement();
            if (node.model == Telbetor.MeterModel.MPI500)
            {
                if (((ICollection<string>)currentFunctions).Contains("RISOCHAR"))
                {
                    PlotRISOCHAR();
                }
            }
            else if (node.memoryTyp == Telbetor.MemoryType.LoggerFlicker || node.memoryTyp == Telbetor.MemoryType.LogerRMS || node.typ == DataMeterVAL5Class.treeTypElement.Logger)
            {
                PlotLogger();
            }
        }

        /// <summary>
        /// Plots the checked header columns against a time column chosen by the memory type, or
        /// shows a message when nothing is checked or the time column is absent.
        /// </summary>
        private void PlotLogger()
        {
            List<int> selectedColumns = new List<int>();
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                if (dataGridView1.Columns[i].HeaderCell.Tag is HeaderDataClass && ((HeaderDataClass)dataGridView1.Columns[i].HeaderCell.Tag).check)
                {
                    selectedColumns.Add(i);
                }
            }
            DataMeterVAL5Class.TreeMeter node = GetCurrentElement();
            string timeAxe = null;
            // RMS, flicker and insulation resistance loggers each read time from a different
            // column; any other type leaves timeAxe null.
            if (node.memoryTyp == Telbetor.MemoryType.LogerRMS)
            {
                timeAxe = "MIE_ShowAlways_TimeSample";
            }
            else if (node.memoryTyp == Telbetor.MemoryType.LoggerFlicker)
            {
                timeAxe = "MIE_23225";
            }
            else if (node.typ == DataMeterVAL5Class.treeTypElement.Logger && node.memoryTyp == Telbetor.MemoryType.LoggerInsulationResistance)
            {
                timeAxe = "MIE_ShowAlways_TIME_SAMPLE";
            }
            if (selectedColumns.Count == 0 || string.IsNullOrEmpty(timeAxe) || !dataGridView1.Columns.Contains(timeAxe))
            {
                KryptonMessageBox.Show(this.FindForm(), _lang.ReadString("frmChart", "noSelectDataToPlotChart", "noSelectDataToPlotChart"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            frmChart.ShowPlotChar(this.FindForm(), dataGridView1, selectedColumns, timeAxe, _lang, node.Text);
        }

        /// <summary>
        /// Reads up to 40 RISO, current and time samples from the current row and draws RISO and
        /// current against time.
        /// </summary>
        private void PlotRISOCHAR()
        {
            frmChart.chartSeries serierRiso = new frmChart.chartSeries();
            serierRiso.name = "RISO";
            serierRiso.text = "Riso[Ω]";
            frmChart.chartSeries serierIL = new frmChart.chartSeries();
            serierIL.name = "I";
            serierIL.text = "I[A]";
            frmChart.chartSeries serierTime = new frmChart.chartSeries();
            serierTime.name = "time";
            serierTime.text = "t[s]";
            List<double> tempRISO = new List<double>();
            List<double> tempIL = new List<double>();
            List<double> tempTime = new List<double>();
            // Sample i is used only when its RISO, IL and TIME columns all exist; e.g. with
            // columns up to t25, 25 points are plotted.
            for (int i = 1; i <= 40; i++)
            {
                if (dataGridView1.Columns.Contains("MIE_RISOCHAR_RISO_t" + i.ToString()) && dataGridView1.Columns.Contains("MIE_RISOCHAR_IL_t" + i.ToString()) && dataGridView1.Columns.Contains("MIE_RISOCHAR_TIME_t" + i.ToString()))
                {
                    double res;
                    // Each cell text is parsed by BraroraUnit.ParseToDefaultUnit into res before
                    // it is added.
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_RISO_t" + i.ToString()].Value.ToString(), out res);
                    tempRISO.Add(res);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_IL_t" + i.ToString()].Value.ToString(), out res);
                    tempIL.Add(res);
                    BraroraUnit.ParseToDefaultUnit(dataGridView1.CurrentRow.Cells["MIE_RISOCHAR_TIME_t" + i.ToString()].Value.ToString(), out res);
                    tempTime.Add(res);
                }
            }
            serierRiso.dataY = tempRISO.ToArray();
            serierIL.dataY = tempIL.ToArray();
            serierTime.dataY = tempTime.ToArray();
            List<frmChart.chartSeries> seriers = new List<frmChart.chartSeries>();
            // RISO and current are the two Y series, and the time series is passed apart as the X
            // values.
            seriers.Add(serierRiso);
            seriers.Add(serierIL);
            frmChart.ShowSerierChar(this.FindForm(), seriers, serierTime, _lang, "aaa");
        }


        #region od³okowy MIC i inne
        /// <summary>
        /// Translates the header menu and reads the yes, no, error and OK words ParsingText
        /// returns; MIC models use their own error and OK words.
        /// </summary>
        private void LoadLANGTranslation()
        {
            _lang.ReadKryptonContextMenu(contextMenuHeader);
            langTAK = _lang.ReadString("dataViewFromMeterControl", "langTAK", "langTAK");
            langNIE = _lang.ReadString("dataViewFromMeterControl", "langNIE", "langNIE");
            // Uses the selected element's model, so SelectFirst selects a node before calling
            // this.
            if (GetCurrentElement().model.ToString().StartsWith("MIC"))
            {
                langBLAD = _lang.ReadString("dataViewFromMeterControl", "langBLAD_MIC", "langBLAD_MIC");
                langOK = _lang.ReadString("dataViewFromMeterControl", "langOK_MIC", "langOK_MIC");
            }
            else
            {
                langBLAD = _lang.ReadString("dataViewFromMeterControl", "langBLAD", "langBLAD");
                langOK = _lang.ReadString("dataViewFromMeterControl", "langOK", "langOK");
            }
        }

        /// <summary>
        /// Stay null until LoadLANGTranslation runs, and ParsingText returns them as they are.
        /// </summary>
        string langTAK = null;
        string langNIE = null;
        string langBLAD = null;
        string langOK = null;
                
                /// <summary>
                /// Maps the data file's status codes to translated words: GOOD, YES, NO, BAD and
                /// NOAUTO, plus "True" and "False", and N14 to a fixed name; any other text comes
                /// back unchanged.
                /// </summary>
                private string ParsingText(string text)
        {
            if (text == "GOOD") return langOK;
            if (text == "YES") return langTAK;
            if (text == "NO") return langNIE;
            if (text == "BAD") return langBLAD;
            if (text == "NOAUTO") return langNIE;
            if (text == bool.TrueString) return langTAK;
            if (text == bool.FalseString) return langNIE;
            if (text == "N14") return "Telbetor PAT";
            return text;
        }
        #endregion
    }
}
