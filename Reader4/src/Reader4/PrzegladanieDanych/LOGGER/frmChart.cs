/*
 * Shows one of four chart kinds in a modal Krypton form with ZedGraph: oscillogram lines, harmonic
 * bars, time plots taken from grid columns, and X-Y series. Each static Show method creates the
 * form and sets the chart kind, the language and the raw input, which goes into one untyped field.
 * It also sets the title, runs localisation on the controls, shows the dialog and disposes the
 * form when the dialog returns. When the form is shown, BuildData turns the raw input into named
 * series in a dictionary and adds a checked ribbon checkbox for each one. PrepareChart then draws
 * those series, each with its own Y axis. After the first build, toggling checkboxes redraws from
 * the dictionary alone, because BuildData drops the raw input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using Reader4.PrzegladanieDanych;
using Reader4Helper;

namespace Reader4.PrzegladanieDanych.LOGGER
{
    /**
     * 
     * This class shows oscylogram or harmonic bar native dlg.
     * 
     */
    internal class frmChart : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Input from callers. The name becomes the dictionary key and the checkbox Tag. The text
        /// is the label, with sub tags stripped in BuildData. For Series charts, the dataY of the
        /// first item is used as the shared X data.
        /// </summary>
        internal class chartSeries
        {
            /// <summary>
            /// Used both as the key into _NormalisedSeries and as the checkbox Tag, so
            /// button_CheckedChanged can find the series again from the checkbox.
            /// </summary>
            internal string name;
            internal string text;
            internal double[] dataY;
        }
        /// <summary>
        /// The form of a series that BuildData prepares and PrepareChart draws. Each time
        /// PrepareChart runs, it reads the same point list again and never changes it.
        /// </summary>
        private class chartNormalisedSeries
        {
            internal string name;
            internal string text;
            internal Color color;
            /// <summary>
            /// BuildData assigns a new list to this field before filling it, so the initial list
            /// here is replaced.
            /// </summary>
            internal ZedGraph.PointPairList point = new ZedGraph.PointPairList();
        }

        #region Members
        /// <summary>
        /// Holds a List of chartSeries for Oscylogram, HarmonicBar and Series charts, and a List of
        /// object for Plot charts. BuildData checks the type for the current chart kind, and the
        /// field is null once BuildData has read it.
        /// </summary>
        object _listaSerii;
        /// <summary>
        /// Filled by BuildData and keyed by series name. The Shown handler reads its Values for the
        /// first draw, and the checkbox handler looks up each checked series by name.
        /// </summary>
        Dictionary<string, chartNormalisedSeries> _NormalisedSeries;
        private Lang _lang;
        /// <summary>
        /// Set by the Show methods and written into the pane title text on each PrepareChart call.
        /// </summary>
        private string _title;
        /// <summary>
        /// Chooses the branch taken in BuildData, PrepareChart and the auto-zoom button, so it must
        /// be set before the form is shown.
        /// </summary>
        private chartType typWykresu;
        /// <summary>
        /// Stays null until the first help click creates it.
        /// </summary>
        private PopupControl.Popup functionListPopup;

        /// <summary>
        /// Seven palette colours that getColor picks from by series position.
        /// </summary>
        private static Color[] listaKolorow =
         {
             Color.Blue,
             Color.Red,
             Color.SkyBlue,
             Color.Gold,
             Color.Chocolate,
             Color.Green,
             Color.Black
         };
        #endregion

        #region Designer
        /// <summary>
        /// Designer container, released in Dispose when the form is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbon kryptonRibbon1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonTab tabMain;
        private ZedGraph.ZedGraphControl zedGraphControl1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupExport;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonSave;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonPrint;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton copyToClipboard;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupView;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton buttonAutoZoomCenter;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup groupChartElements;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines groupChartElementsGallery;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator separatorGroupOptions;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines groupOptions;
        private ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox checkBoxShowFirstHarmonic;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonHelp;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a ribbon with three groups. The export group has save, print and copy buttons.
        /// The view group has the auto-zoom button. The chart-elements group has a gallery that
        /// BuildData fills at run time and an options group that stays hidden until a harmonic
        /// chart shows it. Below the ribbon, a ZedGraph control fills the form, and the method
        /// wires all click, check, Shown and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChart));
            this.kryptonRibbon1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbon();
            this.tabMain = new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab();
            this.groupExport = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple1 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonSave = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.buttonPrint = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.copyToClipboard = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupView = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.kryptonRibbonGroupTriple2 = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupTriple();
            this.buttonAutoZoomCenter = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton();
            this.groupChartElements = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup();
            this.groupChartElementsGallery = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.separatorGroupOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupSeparator();
            this.groupOptions = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupLines();
            this.checkBoxShowFirstHarmonic = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
            this.zedGraphControl1 = new ZedGraph.ZedGraphControl();
            this.buttonHelp = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).BeginInit();
            this.SuspendLayout();

            this.kryptonRibbon1.InDesignHelperMode = true;
            this.kryptonRibbon1.Name = "kryptonRibbon1";
            this.kryptonRibbon1.QATLocation = ComponentFactory.Krypton.Ribbon.QATLocation.Below;
            this.kryptonRibbon1.RibbonAppButton.AppButtonVisible = false;
            this.kryptonRibbon1.RibbonTabs.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonTab[] {
            this.tabMain});
            this.kryptonRibbon1.SelectedContext = null;
            this.kryptonRibbon1.SelectedTab = this.tabMain;
            this.kryptonRibbon1.Size = new System.Drawing.Size(805, 115);
            this.kryptonRibbon1.TabIndex = 0;

            this.tabMain.Groups.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroup[] {
            this.groupExport,
            this.groupView,
            this.groupChartElements});
            this.tabMain.Tag = "tabMain";
            this.tabMain.Text = "tabMain";

            this.groupExport.DialogBoxLauncher = false;
            this.groupExport.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple1});
            this.groupExport.Tag = "groupExport";
            this.groupExport.TextLine1 = "groupExport";

            this.kryptonRibbonGroupTriple1.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonSave,
            this.buttonPrint,
            this.copyToClipboard});

            this.buttonSave.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonSave.ImageLarge")));
            this.buttonSave.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonSave.ImageSmall")));
            this.buttonSave.Tag = "buttonSave";
            this.buttonSave.TextLine1 = "buttonSave";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);

            this.buttonPrint.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageLarge")));
            this.buttonPrint.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonPrint.ImageSmall")));
            this.buttonPrint.Tag = "buttonPrint";
            this.buttonPrint.TextLine1 = "buttonPrint";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);

            this.copyToClipboard.ImageLarge = ((System.Drawing.Image)(resources.GetObject("copyToClipboard.ImageLarge")));
            this.copyToClipboard.ImageSmall = ((System.Drawing.Image)(resources.GetObject("copyToClipboard.ImageSmall")));
            this.copyToClipboard.Tag = "copyToClipboard";
            this.copyToClipboard.TextLine1 = "copyToClipboard";
            this.copyToClipboard.Click += new System.EventHandler(this.copyToClipboard_Click);

            this.groupView.DialogBoxLauncher = false;
            this.groupView.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.kryptonRibbonGroupTriple2});
            this.groupView.Tag = "groupView";
            this.groupView.TextLine1 = "groupView";

            this.kryptonRibbonGroupTriple2.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.buttonAutoZoomCenter});

            this.buttonAutoZoomCenter.ImageLarge = ((System.Drawing.Image)(resources.GetObject("buttonAutoZoomCenter.ImageLarge")));
            this.buttonAutoZoomCenter.ImageSmall = ((System.Drawing.Image)(resources.GetObject("buttonAutoZoomCenter.ImageSmall")));
            this.buttonAutoZoomCenter.Tag = "buttonAutoZoomCenter";
            this.buttonAutoZoomCenter.TextLine1 = "buttonAutoZoomCenter";
            this.buttonAutoZoomCenter.Click += new System.EventHandler(this.buttonAutoZoomCenter_Click);

            this.groupChartElements.AllowCollapsed = false;
            this.groupChartElements.DialogBoxLauncher = false;
            this.groupChartElements.Image = null;
            this.groupChartElements.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupContainer[] {
            this.groupChartElementsGallery,
            this.separatorGroupOptions,
            this.groupOptions});
            this.groupChartElements.Tag = "groupChartElements";
            this.groupChartElements.TextLine1 = "groupChartElements";

            this.groupChartElementsGallery.MinimumSize = ComponentFactory.Krypton.Ribbon.GroupItemSize.Large;

            this.separatorGroupOptions.Visible = false;

            this.groupOptions.Items.AddRange(new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupItem[] {
            this.checkBoxShowFirstHarmonic});
            this.groupOptions.Visible = false;

            this.checkBoxShowFirstHarmonic.Checked = true;
            this.checkBoxShowFirstHarmonic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowFirstHarmonic.Tag = "checkBoxShowFirstHarmonic";
            this.checkBoxShowFirstHarmonic.TextLine1 = "checkBoxShowFirstHarmonic";
            this.checkBoxShowFirstHarmonic.CheckedChanged += new System.EventHandler(this.checkBoxShowFirstHarmonic_CheckedChanged);

            this.zedGraphControl1.AutoSize = true;
            this.zedGraphControl1.BackColor = System.Drawing.Color.White;
            this.zedGraphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zedGraphControl1.IsAutoScrollRange = true;
            this.zedGraphControl1.IsEnableHEdit = true;
            this.zedGraphControl1.IsEnableSelection = true;
            this.zedGraphControl1.IsEnableVEdit = true;
            this.zedGraphControl1.IsPrintKeepAspectRatio = false;
            this.zedGraphControl1.IsPrintScaleAll = false;
            this.zedGraphControl1.IsScrollY2 = true;
            this.zedGraphControl1.IsShowContextMenu = false;
            this.zedGraphControl1.IsSynchronizeXAxes = true;
            this.zedGraphControl1.IsSynchronizeYAxes = true;
            this.zedGraphControl1.LinkButtons = System.Windows.Forms.MouseButtons.None;
            this.zedGraphControl1.LinkModifierKeys = System.Windows.Forms.Keys.None;
            this.zedGraphControl1.Location = new System.Drawing.Point(0, 115);
            this.zedGraphControl1.Name = "zedGraphControl1";
            this.zedGraphControl1.PanButtons2 = System.Windows.Forms.MouseButtons.Right;
            this.zedGraphControl1.ScrollGrace = 0D;
            this.zedGraphControl1.ScrollMaxX = 0D;
            this.zedGraphControl1.ScrollMaxY = 0D;
            this.zedGraphControl1.ScrollMaxY2 = 0D;
            this.zedGraphControl1.ScrollMinX = 0D;
            this.zedGraphControl1.ScrollMinY = 0D;
            this.zedGraphControl1.ScrollMinY2 = 0D;
            this.zedGraphControl1.SelectButtons = System.Windows.Forms.MouseButtons.Right;
            this.zedGraphControl1.Size = new System.Drawing.Size(805, 588);
            this.zedGraphControl1.TabIndex = 1;

            this.buttonHelp.Image = ((System.Drawing.Image)(resources.GetObject("buttonHelp.Image")));
            this.buttonHelp.Style = ComponentFactory.Krypton.Toolkit.PaletteButtonStyle.Standalone;
            this.buttonHelp.Tag = "buttonHelp";
            this.buttonHelp.UniqueName = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonHelp});
            this.ClientSize = new System.Drawing.Size(805, 703);
            this.Controls.Add(this.zedGraphControl1);
            this.Controls.Add(this.kryptonRibbon1);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmChart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "frmChart";
            this.Text = "frmChart";
            this.Shown += new System.EventHandler(this.frmOscylogram_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChart_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonRibbon1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        //------------------------------------------------------------------------------------
        //  Partial: enum
        //------------------------------------------------------------------------------------
        #region Enumerations
        internal enum chartType
        {
            /// <summary>
            /// Line curves drawn against sample position, on an X axis fixed from 0 to 129 with its
            /// scale hidden.
            /// </summary>
            Oscylogram,
            /// <summary>
            /// Bar series on an X axis fixed from 0 to 41, with an option to leave out each series'
            /// first point.
            /// </summary>
            HarmonicBar,
            /// <summary>
            /// Line curves from grid columns against a date-time X axis built from a time column.
            /// </summary>
            Plot,
            /// <summary>
            /// Line curves that share one X array, which is the first series passed in.
            /// </summary>
            Series,
        }
        #endregion


        //------------------------------------------------------------------------------------
        //  Partial: method
        //------------------------------------------------------------------------------------
        #region Static_Initialize
        internal static void ShowOscylogram(Form owner, List<chartSeries> listaSerii, Lang lang, string meterName,string time)
        {
            // The constructor already clears the default axes, so the new form starts with an
            // empty pane.
            frmChart frm = new frmChart();

            frm.typWykresu = chartType.Oscylogram;
            frm._lang = lang;
            // The caller's list object itself is stored, and BuildData calls Clear on it, so the
            // caller's list is empty after the dialog closes.
            frm._listaSerii = listaSerii;
            // In the localised title, %1% is replaced by the meter name and %2% by the time.
            frm._title = frm._lang.ReadString("frmChart", "chartOscylogram", "chartOscylogram").Replace("%1%",meterName).Replace("%2%", time);

            // Localisation runs on the controls before ShowDialog, so it runs before the Shown
            // handler reads the form title.
            frm._lang.WczytajAutoDlaKontenera(frm.Controls, true, frm.Name);
            // ShowDialog blocks until the form closes. The chart is built and drawn inside this
            // call, by the Shown handler.
            frm.ShowDialog(owner);
            // A form shown with ShowDialog is not disposed on close, so it is disposed here once
            // the dialog returns.
            frm.Dispose();
        }

        /**
         * Harmonic
         * **/
        internal static void ShowHarmonicBar(Form owner, List<chartSeries> listaSerii, Lang lang,string meterName,string time)
        {
            frmChart frm = new frmChart();

            // Apart from the chart kind and the title key, this setup matches ShowOscylogram,
            // including the clearing of the caller's list by BuildData.
            frm.typWykresu = chartType.HarmonicBar;
            frm._lang = lang;
            frm._listaSerii = listaSerii;
            // Both placeholders are replaced as in the oscillogram title, here under the harmonic
            // title key.
            frm._title = frm._lang.ReadString("frmChart", "chartHarmonoicBar", "chartHarmonoicBar").Replace("%1%", meterName).Replace("%2%", time);

            frm._lang.WczytajAutoDlaKontenera(frm.Controls, true, frm.Name);
            frm.ShowDialog(owner);
            frm.Dispose();
        }

        /**
         * Plot
         * */
        string timeColumn = "";
        /// <summary>
        /// timeColumns names the grid column that holds the times and is used as a cell key.
        /// selectedColumns holds the indexes of the columns to plot, one series each. The grid is
        /// read but not changed.
        /// </summary>
        internal static void ShowPlotChar(Form owner,DataGridView dgv,List<int> selectedColumns,string timeColumns,Lang lang, string meterName)
        {
            frmChart frm = new frmChart();

            // Unlike the other kinds, this kind reads its data from the grid while the form is
            // being shown, so the grid must still hold its rows at that point.
            frm.typWykresu = chartType.Plot;
            frm._lang = lang;

            // Plot data is passed as a list of objects in a fixed order of time column, column
            // indexes and grid, which BuildData reads back by position.
            frm._listaSerii = new List<object>();
            ((List<object>)frm._listaSerii).Add(timeColumns);
            ((List<object>)frm._listaSerii).Add(selectedColumns);
            ((List<object>)frm._listaSerii).Add(dgv);

            // Only the meter name is inserted here, since this title has no time placeholder.
            frm._title = frm._lang.ReadString("frmChart", "chartPlot", "chartPlot").Replace("%1%", meterName);

            frm._lang.WczytajAutoDlaKontenera(frm.Controls, true, frm.Name);
            frm.ShowDialog(owner);
            frm.Dispose();
        }

        /**
         * series
         * */
        internal static void ShowSerierChar(Form owner,List<chartSeries> serie, chartSeries seriaX, Lang lang, string title)
        {
            frmChart frm = new frmChart();

            // The caller's serie list is copied into a new list, so only that new list is cleared
            // later. The X series object is not changed.
            frm.typWykresu = chartType.Series;
            frm._lang = lang;

            // The X series is stored first and the Y series after it, which BuildData relies on in
            // the Series case.
            frm._listaSerii = new List<chartSeries>();
            ((List<chartSeries>)frm._listaSerii).Add(seriaX);
            ((List<chartSeries>)frm._listaSerii).AddRange(serie);
            // The title is used exactly as given, without a lookup in the language file.
            frm._title = title;

            frm._lang.WczytajAutoDlaKontenera(frm.Controls, true, frm.Name);
            frm.ShowDialog(owner);
            frm.Dispose();
        }
        #endregion

        #region Initialize
        /// <summary>
        /// Builds the designer controls and hides the pane title. Nothing is drawn until the Shown
        /// event runs BuildData and PrepareChart.
        /// </summary>
        internal frmChart()
        {
            InitializeComponent();

            // The designer's default Y axes are removed so PrepareChart adds one axis per series.
            zedGraphControl1.GraphPane.Title.IsVisible = false;
            zedGraphControl1.GraphPane.YAxisList.Clear();
            zedGraphControl1.GraphPane.Y2AxisList.Clear();
        }

        #endregion

        #region Local_Methods
        /// <summary>
        /// The index must not be negative. A negative index gives a negative remainder, which is
        /// outside the array bounds.
        /// </summary>
        private Color getColor(int index)
        {
            // The colour index wraps around the seven colours, so series 7 gets the same colour as
            // series 0.
            return listaKolorow[index % listaKolorow.Length];
        }

        /// <summary>
        /// Called once from the Shown handler. It turns the raw input for the current chart kind
        /// into entries in _NormalisedSeries and adds one checked gallery checkbox per entry, wired
        /// to button_CheckedChanged. It then drops the raw input. If the input type does not match
        /// the chart kind, no case builds anything and the dictionary stays empty.
        /// </summary>
        private void BuildData()
        {
            // The gallery is emptied before the null check, so it never keeps checkboxes from an
            // earlier build.
            groupChartElementsGallery.Items.Clear();

            // Null input returns before the dictionary is created.
            if (_listaSerii == null)
                return;

            // The dictionary is created only after the null check, so a null _listaSerii leaves it
            // null and the Shown handler will fail when it reads its Values.
            _NormalisedSeries = new Dictionary<string, chartNormalisedSeries>();

            /**
             * buduj dane
             * */
            switch(typWykresu)
            {
                // For a mismatched input type this case does nothing, leaving an empty dictionary,
                // and PrepareChart then leaves the pane blank.
                case chartType.Oscylogram:
                    if(_listaSerii is List<chartSeries>)
                    {
                        for(int i=0;i<((List<chartSeries>)_listaSerii).Count;i++)
                        {
                            chartNormalisedSeries serie = new chartNormalisedSeries();

                            serie.name = ((List<chartSeries>)_listaSerii)[i].name;
                            // Sub tags are flattened for the ribbon and legend; e.g.
                            // "U<sub>1</sub>" becomes "U 1", because the opening tag turns into a
                            // space and the closing tag is removed.
                            serie.text = ((List<chartSeries>)_listaSerii)[i].text.Replace("<sub>", " ").Replace("</sub>",null);
                            // The colour follows the position in the input list; e.g. the third
                            // series gets SkyBlue.
                            serie.color = getColor(i);
                            serie.point = new ZedGraph.PointPairList();

                            double[] dane = ((List<chartSeries>)_listaSerii)[i].dataY;
                            // A null X array makes the point list use each sample's position as X,
                            // so the sample index becomes the X value.
                            serie.point.Add(null, dane);

                            // Dictionary.Add throws on a repeated name, so series names must be
                            // unique within one chart.
                            _NormalisedSeries.Add(serie.name, serie);

                            // Every checkbox starts checked, so the first draw in the Shown
                            // handler shows every series.
                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox buttonCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
                            buttonCheckBox.Checked = true;
                            buttonCheckBox.TextLine1 = serie.text;
                            // The Tag holds the series name, which the checkbox handler uses to
                            // look the series up in the dictionary.
                            buttonCheckBox.Tag = serie.name;
                            buttonCheckBox.CheckedChanged += button_CheckedChanged;
                            groupChartElementsGallery.Items.Add(buttonCheckBox);

                        }
                        ((List<chartSeries>)_listaSerii).Clear();
                        // The caller's list has just been cleared, and the reference is dropped so
                        // only _NormalisedSeries holds data from now on.
                        _listaSerii = null;
                    }
                    break;

                // Built the same way as the oscillogram series. The only difference is that the
                // options group is shown afterwards.
                case chartType.HarmonicBar:
                    if (_listaSerii is List<chartSeries>)
                    {
                        for (int i = 0; i < ((List<chartSeries>)_listaSerii).Count; i++)
                        {
                            chartNormalisedSeries serie = new chartNormalisedSeries();

                            serie.name = ((List<chartSeries>)_listaSerii)[i].name;
                            serie.text = ((List<chartSeries>)_listaSerii)[i].text.Replace("<sub>", " ").Replace("</sub>", null);
                            serie.color = getColor(i);
                            serie.point = new ZedGraph.PointPairList();

                            double[] dane = ((List<chartSeries>)_listaSerii)[i].dataY;
                            serie.point.Add(null, dane);

                            _NormalisedSeries.Add(serie.name, serie);

                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox buttonCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
                            buttonCheckBox.Checked = true;
                            buttonCheckBox.TextLine1 = serie.text;
                            buttonCheckBox.Tag = serie.name;
                            buttonCheckBox.CheckedChanged += button_CheckedChanged;
                            groupChartElementsGallery.Items.Add(buttonCheckBox);

                        }
                        ((List<chartSeries>)_listaSerii).Clear();
                        _listaSerii = null;

                        /**
                         * show options
                         * **/
                        separatorGroupOptions.Visible = true;
                        groupOptions.Visible = true;
                    }
                    break;

                case chartType.Plot:
                    if(_listaSerii is List<object>)
                    {
                        // The Plot list holds time column name, selected column indexes and grid,
                        // in that order, as ShowPlotChar adds them; the casts rely on that order.
                        timeColumn = (string)((List<object>)_listaSerii)[0];
                        List<int> columns = (List<int>)((List<object>)_listaSerii)[1];
                        DataGridView dgv = (DataGridView)((List<object>)_listaSerii)[2];

                        // One series per selected column, named after the grid column's Name.
                        for (int i = 0; i < columns.Count; i++)
                        {
                            chartNormalisedSeries serie = new chartNormalisedSeries();

                            serie.name = dgv.Columns[columns[i]].Name;
                            // A header Tag of HeaderDataClass supplies the label from its
                            // whiteText; any other header falls back to the visible header text.
                            if (dgv.Columns[columns[i]].HeaderCell.Tag is dataViewFromMeterControl.HeaderDataClass)
                                serie.text = ((dataViewFromMeterControl.HeaderDataClass)dgv.Columns[columns[i]].HeaderCell.Tag).whiteText;
                            else
                                serie.text = dgv.Columns[columns[i]].HeaderText;
                            serie.color = getColor(i);
                            serie.point = new ZedGraph.PointPairList();

                            DateTime dt;
                            double val;

                            // With two or more rows selected only those rows are plotted;
                            // otherwise every row of the grid is. Rows whose time or value does
                            // not parse are skipped, so a series may be empty.
                            if (dgv.SelectedRows.Count > 1)
                            {
                                for (int k = 0; k < dgv.SelectedRows.Count; k++)
                                {
                                    // The time and value cells must hold values, since a null cell
                                    // Value makes ToString throw here.
                                    if (DateTime.TryParse(dgv.SelectedRows[k].Cells[this.timeColumn].Value.ToString(), out dt))
                                    {
                                        if (BraroraUnit.ParseToDefaultUnit(dgv.SelectedRows[k].Cells[columns[i]].Value.ToString(),out val))
                                        {
                                            // XDate turns the DateTime into ZedGraph's numeric
                                            // date, which the date X axis set in PrepareChart
                                            // formats back into date and time.
                                            serie.point.Add(new ZedGraph.XDate(dt), val);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // Every grid row is read here, including rows that are not
                                // selected.
                                for (int k = 0; k < dgv.Rows.Count; k++)
                                {
                                    if (DateTime.TryParse(dgv.Rows[k].Cells[this.timeColumn].Value.ToString(), out dt))
                                    {
                                        // The raw cell text is kept so that a leading marker can
                                        // be removed before the value is parsed.
                                        string dataString = dgv.Rows[k].Cells[columns[i]].Value.ToString();

                                        // In the all-rows branch a leading '>' is removed before
                                        // the value is parsed, so a value such as ">12" plots as
                                        // 12; the selected-rows branch does not strip it.
                                        if (dataString.StartsWith(">"))
                                            dataString = dataString.TrimStart('>');

                                        if (BraroraUnit.ParseToDefaultUnit(dataString, out val))
                                        {
                                            serie.point.Add(new ZedGraph.XDate(dt), val);
                                        }
                                    }

                                }
                            }

                            // parse unit
                            string unitOfThisParam = BraroraUnit.ParseUnitFromValue((dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0] : dgv.Rows[0]).Cells[columns[i]].Value.ToString()).ToString();
                            // The unit is read from the first selected row if any row is selected,
                            // otherwise from the first grid row, and an empty grid throws there. A
                            // non-empty unit is added to the label; e.g. "Voltage" with unit "V"
                            // becomes "Voltage [V]".
                            if (unitOfThisParam.Length > 0)
                            {
                                serie.text = serie.text + " [" + unitOfThisParam + "]";
                            }

                            // The grid column Name is the key, so the same column cannot be
                            // selected twice.
                            _NormalisedSeries.Add(serie.name, serie);

                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox buttonCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
                            buttonCheckBox.Checked = true;
                            buttonCheckBox.TextLine1 = serie.text;
                            buttonCheckBox.Tag = serie.name;
                            buttonCheckBox.CheckedChanged += button_CheckedChanged;
                            groupChartElementsGallery.Items.Add(buttonCheckBox);
                        }
                        // Only the reference is dropped. The grid and the column list passed in
                        // are left unchanged.
                        _listaSerii = null;
                        // timeColumn changes here from the column Name, which was used to read
                        // cells, to its header text, which PrepareChart puts in the X axis title;
                        // e.g. header "Time" gives "Time[s]".
                        timeColumn = dgv.Columns[this.timeColumn].HeaderText;
                    }
                    break;

                // This case needs at least one item, because index 0 is read without a count
                // check.
                case chartType.Series:
                    if(_listaSerii is List<chartSeries>)
                    {
                        // The first list item is the shared X data and gets no series or checkbox;
                        // the loop starts at 1 so the remaining series pair their dataY with it.
                        double[] dataX = ((List<chartSeries>)_listaSerii)[0].dataY;

                        for (int i = 1; i < ((List<chartSeries>)_listaSerii).Count; i++)
                        {
                            chartNormalisedSeries serie = new chartNormalisedSeries();

                            serie.name = ((List<chartSeries>)_listaSerii)[i].name;
                            serie.text = ((List<chartSeries>)_listaSerii)[i].text.Replace("<sub>", " ").Replace("</sub>", null);
                            // Colours start at index 1 here, because index 0 was the X series, so
                            // the first plotted series gets the second palette colour.
                            serie.color = getColor(i);
                            serie.point = new ZedGraph.PointPairList();

                            double[] dataY = ((List<chartSeries>)_listaSerii)[i].dataY;
                            // Each X value is paired with the Y value at the same position; e.g. X
                            // {0, 0.1, 0.2} with Y {5, 6, 7} gives the points (0,5), (0.1,6) and
                            // (0.2,7).
                            serie.point.Add(dataX, dataY);

                            _NormalisedSeries.Add(serie.name, serie);

                            ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox buttonCheckBox = new ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox();
                            buttonCheckBox.Checked = true;
                            buttonCheckBox.TextLine1 = serie.text;
                            buttonCheckBox.Tag = serie.name;
                            buttonCheckBox.CheckedChanged += button_CheckedChanged;
                            groupChartElementsGallery.Items.Add(buttonCheckBox);
                        }
                        ((List<chartSeries>)_listaSerii).Clear();
                        // The list cleared here is the copy made in ShowSerierChar, not the
                        // caller's list.
                        _listaSerii = null;
                    }
                    break;
            }
        }


        /// <summary>
        /// Rebuilds the whole pane from the given series. It clears the curves and axes, adds one
        /// curve or bar set per series with its own Y axis, sets up the X axis for the chart kind,
        /// recomputes the scales and sets a minimum form size. It is called from the Shown handler
        /// with all series and from the checkbox handler with only the checked ones.
        /// </summary>
        private void PrepareChart(List<chartNormalisedSeries> serie)
        {
            // Layout is suspended while the pane is rebuilt and resumed in both the empty and the
            // non-empty branch.
            zedGraphControl1.SuspendLayout();

            ZedGraph.GraphPane graphPane1 = zedGraphControl1.GraphPane;

            // The pane is cleared first so repeated calls from the checkbox handlers do not stack
            // curves or axes.
            graphPane1.CurveList.Clear();
            graphPane1.Y2AxisList.Clear();
            graphPane1.YAxisList.Clear();

            // With no series the pane is redrawn blank, and the X axis and minimum form size are
            // left as they were.
            if (serie.Count == 0)
            {
                zedGraphControl1.ResumeLayout();
                zedGraphControl1.Invalidate();
            }
            else
            {

                ZedGraph.CurveItem ci1 = null;
                switch (typWykresu)
                {
                    // Thick anti-aliased lines with no point symbols. Each curve gets its own Y
                    // axis, coloured like its series.
                    case chartType.Oscylogram:
                        for (int licznikKolorow = 0; licznikKolorow < serie.Count; licznikKolorow++)
                        {
                            ci1 = graphPane1.AddCurve(serie[licznikKolorow].text, serie[licznikKolorow].point, serie[licznikKolorow].color, ZedGraph.SymbolType.None);
                            ((ZedGraph.LineItem)ci1).Line.Width = 2;
                            ((ZedGraph.LineItem)ci1).Line.IsOptimizedDraw = true;
                            ((ZedGraph.LineItem)ci1).Line.IsAntiAlias = true;

                            // Series alternate sides by index: even indices get a left Y axis, odd
                            // ones a right Y2 axis, each curve bound to the axis just added
                            // through YAxisIndex = list count - 1.
                            if (licznikKolorow % 2 == 1)
                            {
                                ci1.IsY2Axis = true;
                                ZedGraph.Y2Axis y2 = new ZedGraph.Y2Axis(serie[licznikKolorow].text);
                                y2.IsVisible = true;
                                graphPane1.Y2AxisList.Add(y2);
                                y2.Color = getColor(licznikKolorow);
                                y2.Scale.FontSpec.FontColor = getColor(licznikKolorow);
                                y2.Title.FontSpec.FontColor = getColor(licznikKolorow);
                                y2.MajorTic.Color = getColor(licznikKolorow);
                                y2.MinorTic.Color = getColor(licznikKolorow);
                                y2.MajorTic.IsInside = false;
                                y2.MinorTic.IsInside = false;
                                y2.MajorTic.IsOpposite = false;
                                y2.MinorTic.IsOpposite = false;
                                y2.Scale.Align = ZedGraph.AlignP.Inside;

                                // The index must be taken after the Add, so the axis count already
                                // includes the new axis; e.g. the second Y2 axis added gets index
                                // 1.
                                ci1.YAxisIndex = graphPane1.Y2AxisList.Count - 1;
                            }
                            else
                            {
                                ZedGraph.YAxis yAxis = new ZedGraph.YAxis(serie[licznikKolorow].text);
                                graphPane1.YAxisList.Add(yAxis);
                                yAxis.Color = getColor(licznikKolorow);
                                yAxis.Scale.FontSpec.FontColor = serie[licznikKolorow].color;
                                yAxis.Title.FontSpec.FontColor = serie[licznikKolorow].color;
                                yAxis.MajorTic.Color = serie[licznikKolorow].color;
                                yAxis.MinorTic.Color = serie[licznikKolorow].color;
                                yAxis.MajorTic.IsInside = false;
                                yAxis.MinorTic.IsInside = false;
                                yAxis.MajorTic.IsOpposite = false;
                                yAxis.MinorTic.IsOpposite = false;
                                yAxis.Scale.Align = ZedGraph.AlignP.Inside;

                                ci1.YAxisIndex = graphPane1.YAxisList.Count - 1;
                            }
                        }
                        break;
                    // The same axis layout as the line charts, drawn as bars. The first-harmonic
                    // checkbox decides whether each bar series keeps its first point.
                    case chartType.HarmonicBar:
                        for (int licznikKolorow = 0; licznikKolorow < serie.Count; licznikKolorow++)
                        {
                            // The option checkbox is read on every redraw, so toggling it calls
                            // this method again through the shared handler.
                            if(checkBoxShowFirstHarmonic.Checked)
                                ci1 = graphPane1.AddBar(serie[licznikKolorow].text, serie[licznikKolorow].point, serie[licznikKolorow].color );
                            else
                            {
                                // With the first harmonic hidden, each bar series drops only its
                                // first point: GetRange(1, Count - 1) on harmonics 1 to 39 keeps
                                // harmonics 2 to 39. An empty series throws here.
                                List<ZedGraph.PointPair> dane = serie[licznikKolorow].point.GetRange(1, serie[licznikKolorow].point.Count - 1);

                                // The shortened points go into a new list, so the stored series
                                // keeps all its points for later redraws.
                                ZedGraph.PointPairList nowaLista = new ZedGraph.PointPairList();
                                nowaLista.AddRange(dane);
                                ci1 = graphPane1.AddBar(serie[licznikKolorow].text, nowaLista, serie[licznikKolorow].color);
                            }

                            // Declared as the base Axis type so the shared styling below applies
                            // to both left and right axes.
                            ZedGraph.Axis yAxis;
                            if (licznikKolorow % 2 == 1)
                            {
                                ci1.IsY2Axis = true;
                                yAxis = new ZedGraph.Y2Axis(serie[licznikKolorow].text);
                                yAxis.IsVisible = true;
                                graphPane1.Y2AxisList.Add((ZedGraph.Y2Axis)yAxis);
                                ci1.YAxisIndex = graphPane1.Y2AxisList.Count - 1;
                            }
                            else
                            {
                                yAxis = new ZedGraph.YAxis(serie[licznikKolorow].text);
                                graphPane1.YAxisList.Add((ZedGraph.YAxis)yAxis);
                                ci1.YAxisIndex = graphPane1.YAxisList.Count - 1;
                            }

                            yAxis.IsVisible = true;
                            yAxis.Color = serie[licznikKolorow].color;
                            yAxis.Scale.FontSpec.FontColor = serie[licznikKolorow].color;
                            yAxis.Title.FontSpec.FontColor = serie[licznikKolorow].color;
                            yAxis.MajorGrid.IsVisible = true;
                            yAxis.MajorGrid.Color = Color.LightGray;
                            yAxis.MajorTic.Color = serie[licznikKolorow].color;
                            yAxis.MinorTic.Color = serie[licznikKolorow].color;
                            yAxis.MajorTic.IsInside = false;
                            yAxis.MinorTic.IsInside = false;
                            yAxis.MajorTic.IsOpposite = false;
                            yAxis.MinorTic.IsOpposite = false;
                            yAxis.Scale.Align = ZedGraph.AlignP.Inside;
                            // Bars start at zero, and the top of the scale leaves 5% of the data
                            // range above the tallest bar before the automatic step rounding.
                            yAxis.Scale.MaxGrace = 0.05;
                            yAxis.Scale.Min = 0;
                            yAxis.Scale.MaxAuto = true;
                            yAxis.Scale.MagAuto = true;
                            yAxis.Scale.MajorStepAuto = true;
                            yAxis.Scale.MinorStepAuto = true;
                        }
                        break;
                    // Line curves like the oscillogram, but each Y axis also gets a light grid and
                    // a fully automatic range.
                    case chartType.Plot:
                        for (int licznikKolorow = 0; licznikKolorow < serie.Count; licznikKolorow++)
                        {
                            ci1 = graphPane1.AddCurve(serie[licznikKolorow].text, serie[licznikKolorow].point, serie[licznikKolorow].color, ZedGraph.SymbolType.None);
                            ((ZedGraph.LineItem)ci1).Line.Width = 2;
                            ((ZedGraph.LineItem)ci1).Line.IsOptimizedDraw = true;
                            ((ZedGraph.LineItem)ci1).Line.IsAntiAlias = true;

                            ZedGraph.Axis yAxis;
                            if (licznikKolorow % 2 == 1)
                            {
                                ci1.IsY2Axis = true;
                                yAxis = new ZedGraph.Y2Axis(serie[licznikKolorow].text);
                                yAxis.IsVisible = true;
                                graphPane1.Y2AxisList.Add((ZedGraph.Y2Axis)yAxis);
                                ci1.YAxisIndex = graphPane1.Y2AxisList.Count - 1;
                            }
                            else
                            {
                                yAxis = new ZedGraph.YAxis(serie[licznikKolorow].text);
                                graphPane1.YAxisList.Add((ZedGraph.YAxis)yAxis);
                                ci1.YAxisIndex = graphPane1.YAxisList.Count - 1;
                            }
                            yAxis.Color = serie[licznikKolorow].color;
                            yAxis.Scale.FontSpec.FontColor = serie[licznikKolorow].color;
                            yAxis.Title.FontSpec.FontColor = serie[licznikKolorow].color;
                            yAxis.MajorGrid.IsVisible = true;
                            yAxis.MajorGrid.Color = Color.LightGray;
                            yAxis.MajorTic.Color = serie[licznikKolorow].color;
                            yAxis.MinorTic.Color = serie[licznikKolorow].color;
                            yAxis.MajorTic.IsInside = false;
                            yAxis.MinorTic.IsInside = false;
                            yAxis.MajorTic.IsOpposite = false;
                            yAxis.MinorTic.IsOpposite = false;
                            yAxis.Scale.Align = ZedGraph.AlignP.Inside;

                            // The Y range follows the data in both directions, since plotted
                            // values may be negative.
                            yAxis.Scale.MinAuto = true;
                            yAxis.Scale.MaxAuto = true;
                            yAxis.Scale.MajorStepAuto = true;
                            yAxis.Scale.MinorStepAuto = true;

                        }
                        break;
                    // Line curves over the shared X data, with the same left and right axis layout
                    // as the oscillogram.
                    case chartType.Series:
                        for (int licznikKolorow = 0; licznikKolorow < serie.Count; licznikKolorow++)
                        {
                            ci1 = graphPane1.AddCurve(serie[licznikKolorow].text, serie[licznikKolorow].point, serie[licznikKolorow].color, ZedGraph.SymbolType.None);
                            ((ZedGraph.LineItem)ci1).Line.Width = 2;
                            ((ZedGraph.LineItem)ci1).Line.IsOptimizedDraw = true;
                            ((ZedGraph.LineItem)ci1).Line.IsAntiAlias = true;

                            if (licznikKolorow % 2 == 1)
                            {
                                ci1.IsY2Axis = true;
                                ZedGraph.Y2Axis y2 = new ZedGraph.Y2Axis(serie[licznikKolorow].text);
                                y2.IsVisible = true;
                                graphPane1.Y2AxisList.Add(y2);
                                y2.Color = serie[licznikKolorow].color;
                                y2.Scale.FontSpec.FontColor = serie[licznikKolorow].color;
                                y2.Title.FontSpec.FontColor = serie[licznikKolorow].color;
                                y2.MajorTic.Color = serie[licznikKolorow].color;
                                y2.MinorTic.Color = serie[licznikKolorow].color;
                                y2.MajorTic.IsInside = false;
                                y2.MinorTic.IsInside = false;
                                y2.MajorTic.IsOpposite = false;
                                y2.MinorTic.IsOpposite = false;
                                y2.Scale.Align = ZedGraph.AlignP.Inside;

                                ci1.YAxisIndex = graphPane1.Y2AxisList.Count - 1;
                            }
                            else
                            {
                                ZedGraph.YAxis yAxis = new ZedGraph.YAxis(serie[licznikKolorow].text);
                                graphPane1.YAxisList.Add(yAxis);
                                yAxis.Color = serie[licznikKolorow].color;
                                yAxis.Scale.FontSpec.FontColor = serie[licznikKolorow].color;
                                yAxis.Title.FontSpec.FontColor = serie[licznikKolorow].color;
                                yAxis.MajorTic.Color = serie[licznikKolorow].color;
                                yAxis.MinorTic.Color = serie[licznikKolorow].color;
                                yAxis.MajorTic.IsInside = false;
                                yAxis.MinorTic.IsInside = false;
                                yAxis.MajorTic.IsOpposite = false;
                                yAxis.MinorTic.IsOpposite = false;
                                yAxis.Scale.Align = ZedGraph.AlignP.Inside;

                                ci1.YAxisIndex = graphPane1.YAxisList.Count - 1;
                            }
                        }
                        break;
                }


                // Fonts keep their size when the pane is resized, while pen widths scale with it.
                graphPane1.IsFontsScaled = false;
                // IsIgnoreInitial is on only while axes are set up and is turned off again below,
                // so later scaling counts every point.
                graphPane1.IsIgnoreInitial = true;
                graphPane1.IsPenWidthScaled = true;
                // The title text is set on every redraw, but the pane title stays hidden because
                // the constructor turned it off.
                graphPane1.Title.Text = _title;
                graphPane1.XAxis.MajorGrid.IsVisible = true;
                graphPane1.XAxis.MajorGrid.Color = Color.LightGray;

                // The X axis setup depends on the chart kind; every kind shows vertical grid
                // lines.
                if (typWykresu == chartType.Oscylogram)
                {
                    graphPane1.XAxis.Title.IsVisible = false;
                    graphPane1.XAxis.Scale.IsVisible = false;
                    graphPane1.XAxis.Scale.MaxGrace = 0;
                    graphPane1.XAxis.Scale.Min = 0;
                    // The oscillogram X axis is fixed from 0 to 129 with its scale hidden, since X
                    // here is a sample position.
                    graphPane1.XAxis.Scale.Max = 129;
                }
                else if (typWykresu == chartType.HarmonicBar)
                {
                    graphPane1.XAxis.Title.IsVisible = false;
                    graphPane1.XAxis.MajorGrid.IsVisible = true;
                    graphPane1.XAxis.Scale.MajorStep = 1;
                    graphPane1.XAxis.Scale.MinorStep = 1;
                    // Harmonic bars use a fixed 0 to 41 X range with a step of 1, so each harmonic
                    // order gets its own tick.
                    graphPane1.XAxis.Scale.Max = 41;
                    graphPane1.XAxis.Scale.Min = 0;
                    graphPane1.XAxis.Scale.MaxGrace = 0;
                }
                else if (typWykresu == chartType.Plot)
                {
                    // A date axis is needed because the points carry XDate values from BuildData.
                    graphPane1.XAxis.Type = ZedGraph.AxisType.Date;
                    // The label shows the short date above the long time, on two lines, in the
                    // current culture's format.
                    graphPane1.XAxis.Scale.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + "\n" + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                    graphPane1.XAxis.Scale.FontSpec.Angle = 90;
                    graphPane1.XAxis.MinSpace = 1;
                    graphPane1.XAxis.Scale.MajorStep = 1;
                    // Major ticks come every minute and minor ticks every second, while the start
                    // of the range follows the data.
                    graphPane1.XAxis.Scale.MajorUnit = ZedGraph.DateUnit.Minute;
                    graphPane1.XAxis.Scale.MinorStep = 1;
                    graphPane1.XAxis.Scale.MinorUnit = ZedGraph.DateUnit.Second;
                    graphPane1.XAxis.Scale.MinAuto = true;
                    graphPane1.XAxis.Title.Text = this.timeColumn+"[s]";
                }
                else if(typWykresu== chartType.Series)
                {
                    // A linear axis with a fixed title, since the X data is taken to be time in
                    // seconds.
                    graphPane1.XAxis.Type = ZedGraph.AxisType.Linear;
                    graphPane1.XAxis.Title.Text = "t[s]";
                }

                graphPane1.IsIgnoreInitial = false;
                
                zedGraphControl1.ResumeLayout();
                // An exception from the axis recalculation is caught and ignored so the chart is
                // still invalidated and drawn.
                try
                {
                    // AxisChange recalculates every scale from the current curves, so it must run
                    // after all curves and axes are added.
                    zedGraphControl1.AxisChange();
                }
                catch(Exception)
                {
                }
                // Forces a repaint so the rebuilt pane appears at once.
                zedGraphControl1.Invalidate();

                // The minimum window size is four fifths of the screen's working area; e.g. on
                // 1920x1040 it is 1536x832. Below 600x400 the form scrolls instead of shrinking
                // further.
                this.MinimumSize = new Size(Screen.FromControl(this).WorkingArea.Width * 4 / 5, Screen.FromControl(this).WorkingArea.Height*4/5);
                if (this.MinimumSize.Width < 600 || this.MinimumSize.Height < 400)
                {
                    this.AutoScroll = true;
                    this.AutoScrollMinSize = new Size(600, 400);
                }
            }
        }
        #endregion

        #region GUI_Events
        /// <summary>
        /// Runs once when the form first appears. It localises the title, then builds and draws the
        /// chart.
        /// </summary>
        private void frmOscylogram_Shown(object sender, EventArgs e)
        {
            // Reads the title from the language file under this form's name, and keeps the current
            // text if no entry is found.
            this.Text = _lang.ReadString(this.Name, "title", this.Text);
            _lang.LoadGlobalString(null, this.Name);
            // The form is disabled while data is built and drawn so the user cannot click ribbon
            // controls before _NormalisedSeries exists.
            this.Enabled = false;
            // Refresh paints the disabled form at once, before the slow build starts.
            this.Refresh();

            BuildData();
            // The dictionary values are copied into a list because PrepareChart takes a list.
            List<chartNormalisedSeries> serie = new List<chartNormalisedSeries>(_NormalisedSeries.Values);
            PrepareChart(serie);

            this.Enabled = true;
            this.Refresh();
        }

        /// <summary>
        /// Copies the chart image to the clipboard without showing a confirmation message.
        /// </summary>
        private void copyToClipboard_Click(object sender, EventArgs e)
        {
            zedGraphControl1.Copy(false);
        }

        /// <summary>
        /// The printer chosen in the dialog is applied, and a print preview opens instead of
        /// printing at once.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                zedGraphControl1.PrintDocument.PrinterSettings = dlg.PrinterSettings;
                zedGraphControl1.DoPrintPreview();
            }
        }

        /// <summary>
        /// The save goes through ZedGraph's own file dialog, which returns without saving if the
        /// user cancels.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The file name offered for saving is the product name with a .png extension.
            zedGraphControl1.SaveAs(Application.ProductName + ".png");
        }

        /// <summary>
        /// Undoes any zoom or pan back to the full scale. It then puts back the axis settings that
        /// harmonic and plot charts need.
        /// </summary>
        private void buttonAutoZoomCenter_Click(object sender, EventArgs e)
        {
            // RestoreScale brings back the scale saved before the user's first zoom or pan.
            zedGraphControl1.RestoreScale(zedGraphControl1.GraphPane);
            if (typWykresu == chartType.HarmonicBar)
            {
                // RestoreScale resets the harmonic axis steps, so they are set back to 1 and the
                // axes recomputed.
                zedGraphControl1.GraphPane.XAxis.Scale.MajorStep = 1;
                zedGraphControl1.GraphPane.XAxis.Scale.MinorStep = 1;
                zedGraphControl1.AxisChange();
                zedGraphControl1.Invalidate();
            }else if(typWykresu== chartType.Plot)
            {
                // The date format of the X axis is set again after RestoreScale so both date and
                // time keep showing.
                zedGraphControl1.GraphPane.XAxis.Scale.Format = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + "\n" + CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
                zedGraphControl1.GraphPane.AxisChange();
                
                zedGraphControl1.Invalidate(true);
            }
        }

        /// <summary>
        /// Shares the series handler, so the chart is redrawn with the checked series and the new
        /// first-harmonic setting.
        /// </summary>
        private void checkBoxShowFirstHarmonic_CheckedChanged(object sender, EventArgs e)
        {
            button_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Collects the checked gallery series in gallery order and redraws only those, and never
        /// leaves the chart empty.
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            // A wait cursor is shown and layout suspended while the chart is rebuilt, and both are
            // restored at the end.
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();

            List<chartNormalisedSeries> listaWykresow = new List<chartNormalisedSeries>();
            for (int i = 0; i < groupChartElementsGallery.Items.Count; i++)
            {
                // Items that are not checkboxes are skipped, so only the series checkboxes count.
                if (groupChartElementsGallery.Items[i] is ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox)
                {
                    if (((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox)groupChartElementsGallery.Items[i]).Checked)
                    {
                        // The checkbox Tag holds the series name and is the dictionary key, so
                        // every gallery checkbox must have been built by BuildData from a series
                        // in _NormalisedSeries.
                        listaWykresow.Add(_NormalisedSeries[((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox)groupChartElementsGallery.Items[i]).Tag.ToString()]);
                    }
                }
            }

            // At least one series always stays on screen: unchecking the last checked box sets
            // that box back to checked, which raises this handler again and redraws with that one
            // series.
            if (listaWykresow.Count > 0)
                PrepareChart(listaWykresow);
            else
                ((ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox)sender).Checked = true;

            this.ResumeLayout();
            this.Cursor = Cursors.Default;
        }
        #endregion

        /// <summary>
        /// KeyPreview is set on the form, so this handler sees key presses even when the chart
        /// control has focus.
        /// </summary>
        private void frmChart_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult closes the modal form, so Escape closes the chart.
            if(e.KeyCode== Keys.Escape)
                this.DialogResult= System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Shows the chart navigation help in a popup just below the help button.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            if (functionListPopup == null)
            {
                // The help popup is created once and reused on later clicks.
                functionListPopup = new PopupControl.Popup(new SuperToolTip(Helper.ChartNavigationHelp));
            }

            // ClientLocation is the button's position within the form, and it is offset below
            // before the popup opens.
            Point p = buttonHelp.GetView().ClientLocation;
            // The button position is relative to the form, so it is moved by the form location and
            // then by the button height to open just below the button.
            p.Offset(this.Location);
            p.Offset(0, buttonHelp.GetView().ClientHeight);
            // Show opens the same popup instance at the computed screen point each time the button
            // is clicked.
            functionListPopup.Show(p);
        }
    }
}
