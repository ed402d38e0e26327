/*
 * Shows a print preview of a document built from a print-parameter object, with a ribbon for
 * printing, PDF export, zoom and paging. The three-argument constructor chains to the one that
 * applies language strings and palette colours, then adds an "Auto" zoom entry. The document is
 * only generated once the form is Shown: the preview control renders it, and the EndPrint handler
 * fills in the page count and re-enables the ribbon. Paging state lives in the preview's StartPage
 * and zoom state in the combo box's SelectedIndex, and the buttons, spin box and wheel handler
 * only move those two values. DialogResult reports how the form ended: OK after printing, Cancel
 * on close, Retry to change options, Yes after a PDF export when lastGenerateIsOK is set.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace BraroRa.Wydruki
{
    public partial class frmPrintPrewiew : KryptonForm
    {
        /// <summary>
        /// Supplies the document generator and the printer and page settings; only the
        /// three-argument constructor sets it, and prepareDocument needs it.
        /// </summary>
        private ParametryDrukuClass parametry;
        private Lang lang;
        private KryptonManager kryptonManager;
        /// <summary>
        /// Null until prepareDocument runs on Shown; the paging and PDF handlers read PageCount
        /// from it.
        /// </summary>
        private BraroRaPrintDocument document;
        private bool lastGenerateIsOK;

        internal  frmPrintPrewiew()
        {
        }

        /// <summary>
        /// The palette is read before InitializeComponent, so kryptonManager must not be null; lang
        /// then replaces the designer texts of all controls, keyed by this form's name.
        /// </summary>
        internal frmPrintPrewiew(Lang _lang, KryptonManager _kryptonManager)
        {
            lang = _lang;
            kryptonManager = _kryptonManager;
            this.BackColor = this.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            InitializeComponent();
            lang.WczytajAutoDlaKontenera(Controls, true, this.Name);
            lang.LoadGlobalString(kryptonManager, this.Name);
            this.Text = lang.ReadString(this.Name, "title", this.Text);
            // Copies the window state of the first open form, so at least one other form must
            // already be open.
            this.WindowState = Application.OpenForms[0].WindowState;

            this.printPreviewControl1.BackColor = kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelAlternate, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.printPreviewControl1.ForeColor = kryptonManager.GlobalPalette.GetContentShortTextColor1(ComponentFactory.Krypton.Toolkit.PaletteContentStyle.LabelNormalControl, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            this.printPreviewControl1.Font = this.kryptonManager.GlobalPalette.GetContentShortTextFont(ComponentFactory.Krypton.Toolkit.PaletteContentStyle.LabelNormalControl, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);

            this.tableLayoutPanel2.BackColor = this.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GroupPanelClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
        }

        public frmPrintPrewiew(ParametryDrukuClass _parametry, Lang _lang, KryptonManager _kryptonManager)
            : this(_lang, _kryptonManager)
        {
            // Inserting "Auto" at index 0 shifts the fifteen percentages to indexes 1 to 15; the
            // zoom handlers treat index 0 as auto and index 1 (600%) as the largest zoom.
            // Selecting it fires SelectedIndexChanged, which turns on AutoZoom.
            this.comboBoxZoomList.Items.Insert(0, lang.ReadString(this.Name, "Auto", "Auto"));
            this.comboBoxZoomList.SelectedIndex = 0;

            parametry = _parametry;

            // Wheel events reach the form rather than the preview, so they are handled here.
            this.MouseWheel += new MouseEventHandler(frmPrintPrewiew_MouseWheel);
        }

        void frmPrintPrewiew_MouseWheel(object sender, MouseEventArgs e)
        {
            // Only plain wheel events whose position falls inside the preview's bounds change the
            // page: a positive delta goes to the next page, a negative one to the previous page,
            // and zero does nothing.
            if (e.Button == MouseButtons.None && e.Clicks == 0 && printPreviewControl1.Bounds.Contains(e.Location))
            {
                if (e.Delta > 0)
                    buttonGoToNext_Click(this.buttonGoToNext, new EventArgs());
                else if (e.Delta < 0)
                    buttonGoToPrevious_Click(this.buttonGoToPrevious, new EventArgs());
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonChangeOptions_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; Retry asks the caller to return to the
            // print options.
            this.DialogResult = DialogResult.Retry;
        }

        private void frmPrintPrewiew_Shown(object sender, EventArgs e)
        {
            // Generating here rather than in the constructor lets the form appear before rendering
            // starts.
            prepareDocument();
        }

        private void prepareDocument()
        {
            this.label1.Text = lang.ReadString(this.Name, this.label1.Name, this.label1.Name);

            document = parametry.GenerateDocumentRenderer();
            document.PrinterSettings = parametry.ustawieniaDrukarki;
            document.DefaultPageSettings = parametry.ustawieniaStrony;

            // Both events fire on each preview render as well as on Print, so the ribbon lock and
            // the page-count refresh repeat every time the preview is regenerated, for example
            // after InvalidatePreview.
            document.BeginPrint += new PrintEventHandler(document_BeginPrint);
            document.EndPrint += new PrintEventHandler(document_EndPrint);

            printPreviewControl1.ForeColor = System.Drawing.Color.White;
            // Assigning the document makes the preview control render it.
            printPreviewControl1.Document = document;
        }

        void document_EndPrint(object sender, PrintEventArgs e)
        {
            // The layout comes from the document: X pages across and Y pages down.
            printPreviewControl1.Columns = document.multiPageView.X;
            printPreviewControl1.Rows = document.multiPageView.Y;
            label2.Text = "/" + document.PageCount;
            // Called with nulls to re-sync the spin box and the paging buttons with the new page
            // count.
            printPreviewControl1_StartPageChanged(null, null);

            this.kryptonRibbon.Enabled = true;
            this.Cursor = Cursors.Default;
            lastGenerateIsOK = e.Cancel;
        }

        /// <summary>
        /// Rendering runs on the UI thread, so the ribbon is locked until EndPrint re-enables it.
        /// The preview stays enabled: under Mono a change of its Enabled repaints it at once, which
        /// would start the rendering again from inside itself.
        /// </summary>
        void document_BeginPrint(object sender, PrintEventArgs e)
        {
            this.kryptonRibbon.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
        }

        private void printPreviewControl1_StartPageChanged(object sender, EventArgs e)
        {
            // The handler is detached while writing so that this update does not feed back into
            // StartPage.
            numericUpDownCurrentPage.ValueChanged -= numericUpDownCurrentPage_ValueChanged;
            numericUpDownCurrentPage.Value = (decimal)printPreviewControl1.StartPage + 1;
            numericUpDownCurrentPage.ValueChanged += numericUpDownCurrentPage_ValueChanged;
            // With five pages and StartPage 4, Next and Last are disabled; with a single page all
            // four paging buttons are disabled.
            buttonGoToFirst.Enabled = printPreviewControl1.StartPage > 0;
            buttonGoToPrevious.Enabled = printPreviewControl1.StartPage > 0;
            buttonGoToNext.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
            buttonGoToLast.Enabled = printPreviewControl1.StartPage < document.PageCount - 1;
        }

        private void numericUpDownCurrentPage_ValueChanged(object sender, EventArgs e)
        {
            // The spin box counts from 1 and StartPage from 0: a value of 3 shows page index 2.
            // The spin box minimum of 1 keeps the result at 0 or above.
            printPreviewControl1.StartPage = Convert.ToInt32(numericUpDownCurrentPage.Value) - 1;
        }

        private void buttonGoToFirst_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = 0;
        }

        private void buttonGoToPrevious_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.StartPage > 0)
                printPreviewControl1.StartPage--;
        }

        private void buttonGoToNext_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.StartPage < document.PageCount - 1)
                printPreviewControl1.StartPage++;
        }

        private void buttonGoToLast_Click(object sender, EventArgs e)
        {
            printPreviewControl1.StartPage = document.PageCount - 1;
        }

        private void comboBoxZoomList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Zoom100 is checked only when "100%" is selected, and Fill is checked only for the
            // Auto entry.
            this.buttonZoom100.Checked = comboBoxZoomList.SelectedItem.ToString() == "100%";
            this.buttonZoomFill.Checked = comboBoxZoomList.SelectedIndex == 0;

            // Lower indexes mean larger zoom. Zoom in stops at index 1 (600%), and zoom out is off
            // at the last entry (10%) and at Auto.
            buttonZoomIn.Enabled = comboBoxZoomList.SelectedIndex > 1;
            buttonZoomOut.Enabled = comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1 && comboBoxZoomList.SelectedIndex != 0;

            string zoom = comboBoxZoomList.SelectedItem.ToString();
            // "200%" parses to 200 and becomes a zoom factor of 2.0, which also turns AutoZoom
            // off; text that does not parse, such as the Auto entry, switches AutoZoom on.
            if (double.TryParse(zoom.Trim(new char[] { '%' }).Trim(), out double value))
            {
                value = value / 100;
                printPreviewControl1.Zoom = value;
            }
            else
            {
                printPreviewControl1.AutoZoom = true;
            }
        }

        private void buttonZoomFill_Click(object sender, EventArgs e)
        {
            comboBoxZoomList.SelectedIndex = 0;
        }

        private void buttonZoom100_Click(object sender, EventArgs e)
        {
            // Falls back to Auto when no "100%" entry exists.
            int index = comboBoxZoomList.Items.IndexOf("100%");
            if (index > -1)
                comboBoxZoomList.SelectedIndex = index;
            else
                comboBoxZoomList.SelectedIndex = 0;
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            // Zooming in moves up the list, and it never steps from index 1 onto Auto.
            if (comboBoxZoomList.SelectedIndex > 1)
                comboBoxZoomList.SelectedIndex--;
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            if (comboBoxZoomList.SelectedIndex < comboBoxZoomList.Items.Count - 1)
                comboBoxZoomList.SelectedIndex++;
        }

        /// <summary>
        /// These write-only properties let the caller show buttons that the designer hides or shows
        /// by default; select printer and page setting start hidden.
        /// </summary>
        public bool SelectPrinterButtonVisible
        {
            set { buttonSelectPrinter.Visible = value; }
        }

        public bool PageSettinButtonVisible
        {
            set { buttonPageSetting.Visible = value; }
        }

        public bool ButtonBackAndChangePreferensVisible
        {
            set { buttonChangeOptions.Visible = value; }
        }

        /// <summary>
        /// When true, Print first shows the printer dialog; when false, it prints with the
        /// document's current settings.
        /// </summary>
        internal bool askAsPrinterBodelBeforPrint = true;
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (askAsPrinterBodelBeforPrint == true)
                {
                    printDialog1.AllowCurrentPage = true;
                    printDialog1.AllowPrintToFile = false;
                    printDialog1.AllowSelection = true;
                    printDialog1.AllowSomePages = true;
                    // The dialog edits the document's own PrinterSettings, so the range chosen
                    // there is what the code below reads.
                    printDialog1.PrinterSettings = document.PrinterSettings;
                    if (printDialog1.ShowDialog(this) != DialogResult.OK)
                        return;
                }

                // Current page and selection are both turned into a one-page range at the page on
                // view: StartPage 2 prints from page 3 to page 3.
                if (printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.CurrentPage ||
                    printPreviewControl1.Document.PrinterSettings.PrintRange == PrintRange.Selection)
                {
                    printPreviewControl1.Document.PrinterSettings.PrintRange = PrintRange.SomePages;
                    printPreviewControl1.Document.PrinterSettings.FromPage = printPreviewControl1.StartPage + 1;
                    printPreviewControl1.Document.PrinterSettings.ToPage = printPreviewControl1.StartPage + 1;
                }

                // Mono's preview leaves its own print controller on the document: the printer
                // gets the standard one.
                if (printPreviewControl1.Document.PrintController.IsPreview)
                    printPreviewControl1.Document.PrintController = new StandardPrintController();
                printPreviewControl1.Document.Print();
                // Closes the form only when Print returns without throwing; on an error the form
                // stays open and shows a message.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.LogError("frmPrintPrewiew:buttonPrint_Click:" + ex.Message);
                KryptonMessageBox.Show(lang.ReadString(this.Name, "PrintError", "PrintError"));
            }
        }

        protected override void DestroyHandle()
        {
            // The loop runs backwards because Dispose removes forms from OpenForms while it is
            // iterating.
            if (document != null)
                document.Dispose();
            // Mono's preview shows its progress in a "Printing" window that it only hides; that
            // window goes with the preview.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                if (Application.OpenForms[i].Name == "PrintingDialog" && !Application.OpenForms[i].Visible) Application.OpenForms[i].Dispose();
            base.DestroyHandle();
            System.GC.Collect();
        }

        /// <summary>
        /// Starts at the user's Personal folder; after each export it takes the path that
        /// MyPrintController reports, so the next export starts there.
        /// </summary>
        private string _defaultPDFLocalisation = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        internal string defaultPDFLocalisation
        {
            get
            {
                return System.IO.Path.GetDirectoryName(_defaultPDFLocalisation);
            }
            set
            {
                _defaultPDFLocalisation = value;
            }
        }

        /// <summary>
        /// Invoked by MyPrintController for each exported page. The export blocks the UI thread, so
        /// Refresh forces the repaint; with a Maximum of 10 and a value of 3 the label reads "3 /
        /// 10". Values above Maximum are ignored.
        /// </summary>
        private void SetProgres(int value)
        {
            if (groupExportToPDF.Visible &&
                progressBar1.Maximum >= value)
            {
                progressBar1.Value = value;
                labelExportPage.Text = value.ToString() + " / " + progressBar1.Maximum.ToString();
                progressBar1.Refresh();
                labelExportPage.Refresh();
            }
        }
        private void buttonPDF_Click(object sender, EventArgs e)
        {
            // Centres the overlay over the preview: with a preview 244 high at top 115 and a group
            // 127 high, the top is 115 + 117 / 2 = 173.
            this.groupExportToPDF.Top = this.printPreviewControl1.Top + (this.printPreviewControl1.Height - this.groupExportToPDF.Height) / 2;
            this.groupExportToPDF.Left = this.printPreviewControl1.Left + (this.printPreviewControl1.Width - this.groupExportToPDF.Width) / 2;
            progressBar1.Value = 0;
            progressBar1.Maximum = ((printPreviewControl1.Document as BraroRaPrintDocument)).PageCount;
            labelExportPage.Text = "1 / " + document.PageCount;
            this.groupExportToPDF.Enabled = true;
            this.groupExportToPDF.Visible = true;
            this.groupExportToPDF.Refresh();

            // The export prints through this controller, which reports each page to SetProgres;
            // the document's own controller comes back after it.
            PrintController wydruk = document.PrintController;
            document.PrintController = new MyPrintController(_defaultPDFLocalisation, new MyPrintController.ProgresCallbackFunction(this.SetProgres));
            document.Print();

            // The path is read back from the export controller before the saved controller is
            // restored.
            _defaultPDFLocalisation = (document.PrintController as MyPrintController).defaultPath;
            document.PrintController = wydruk;

            this.groupExportToPDF.Visible = false;
            // Yes, which closes the form, depends on the flag written by the last EndPrint.
            if (lastGenerateIsOK)
                this.DialogResult = DialogResult.Yes;
        }


        private void printPreviewControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the preview gives it focus.
            printPreviewControl1.Select();
        }

        private void buttonPageSetting_Click(object sender, EventArgs e)
        {
            PageSetupDialog setupDialog = new PageSetupDialog();
            // Assign the PrinterSettings and the PageSettings to the PageSetupDialog.
            setupDialog.PrinterSettings = parametry.ustawieniaDrukarki;
            // The dialog works directly on the parameters' printer and page settings.
            setupDialog.PageSettings = parametry.ustawieniaStrony;
            // Keeps the margins object held before any conversion, so Cancel can put it back.
            Margins originalMargins = parametry.ustawieniaStrony.Margins;

            // In metric regions, the margins are converted from display units (hundredths of an
            // inch) to tenths of a millimetre before the dialog shows them.
            if (System.Globalization.RegionInfo.CurrentRegion.IsMetric)
                setupDialog.PageSettings.Margins = PrinterUnitConvert.Convert(
                    parametry.ustawieniaStrony.Margins,
                    PrinterUnit.Display,
                    PrinterUnit.TenthsOfAMillimeter);

            if (setupDialog.ShowDialog(this) == DialogResult.OK)
            {
                // On OK the preview is regenerated, which fires BeginPrint and EndPrint again.
                printPreviewControl1.InvalidatePreview();
            }
            else
                setupDialog.PageSettings.Margins = originalMargins;
            setupDialog.Dispose();
        }

        private void buttonSelectPrinter_Click(object sender, EventArgs e)
        {
            printDialog1.AllowCurrentPage = false;
            printDialog1.AllowSelection = false;
            printDialog1.AllowSomePages = false;
            // Only whole-document printing is offered here, because this dialog picks a printer
            // and does not choose a range.
            printDialog1.PrinterSettings = parametry.ustawieniaDrukarki;
            if (printDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The chosen settings are stored back in the parameters, and the preview is
                // regenerated with them.
                parametry.ustawieniaDrukarki = printDialog1.PrinterSettings;
                printPreviewControl1.InvalidatePreview();
            }
        }
    }
}
