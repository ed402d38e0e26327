/*
 * Shows, read-only, a legal-acts RTF document and a set of per-element test-condition RTF
 * documents, each extracted by Program.protokol.Zasoby into a temporary file and loaded into the
 * rich text box according to the selected ribbon tab. Edits are never typed here: the user changes
 * a file in WordPad, copies in the default file, or gets a replacement file for a condition. Each
 * change is only recorded in saveNewWersion or the isUpdate column. SaveChange writes the recorded
 * changes back when either close button is used. FormClosing deletes every temporary file.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.Pomocnicze;
using fennevia.resource;

#endregion

namespace Fennevia.KontrolkiGlowne.definitinControl {
    #region Preview

    public partial class frmAktyPrawnePreview : KryptonForm {
        /// <summary>
        /// Path of the temporary legal-acts file; null until LoadAktyPrawne first extracts it,
        /// replaced by each refresh.
        /// </summary>
        private string rtfFile;
        /// <summary>
        /// Set when the temporary legal-acts file holds content not yet written back (WordPad edit
        /// or loaded default); cleared by refresh; read only by SaveChange.
        /// </summary>
        private bool saveNewWersion = false;
        /// <summary>
        /// One row per element that has stored test conditions: enum name, display title, temporary
        /// file path and an isUpdate flag kept as the string "True" or "False".
        /// </summary>
        private DataTable warunki;

        public frmAktyPrawnePreview() {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Program.interfaceLang.LoadGlobalString(Program.kryptonManager, "Ribbon");
            //post inicjalizacja 
            kryptonRibbon1.SelectedTab = tabMain;
            // Called directly so the preview is filled during construction; it runs before
            // PrepareListWarunkiProb, which is fine because the main tab needs only rtfFile.
            kryptonRibbon1_SelectedTabChanged(kryptonRibbon1, new EventArgs());
            PrepareListWarunkiProb();
        }

        private void kryptonRibbon1_SelectedTabChanged(object sender, EventArgs e) {
            if (kryptonRibbon1.SelectedTab == tabMain) {
                LoadAktyPrawne();
                return;
            }
            if (kryptonRibbon1.SelectedTab == pageWarunkiProb) {
                LoadWarunkiProby();
                return;
            }
        }

        /// <summary>
        /// Also removes files of rows whose path was replaced by an update, since rows hold the
        /// newest path.
        /// </summary>
        private void DestroyTmpFile() {
            if (!string.IsNullOrEmpty(rtfFile)) File.Delete(rtfFile);
            //jeżeli zmieniane by igły to zostają pliczki tmp
            for (int i = 0; i < warunki.Rows.Count; i++) {
                string towrm = warunki.Rows[i]["rtfFile"].ToString();
                if (!string.IsNullOrEmpty(towrm) && File.Exists(towrm)) File.Delete(towrm);
            }
        }

        /// <summary>
        /// Writes back only flagged content: the legal acts when saveNewWersion is set, and each
        /// condition row whose isUpdate equals "True". The enum column holds the value's name, so
        /// Enum.Parse turns it back into the same TableAndElements member.
        /// </summary>
        private void SaveChange() {
            if (saveNewWersion)
                Program.protokol.Zasoby.AktyPrawneInsert(rtfFile);
            for (int i = 0; i < warunki.Rows.Count; i++) {
                if (warunki.Rows[i]["isUpdate"].ToString() == true.ToString()) {
                    string rowen = warunki.Rows[i]["TableAndElements"].ToString();
                    string fileen = warunki.Rows[i]["rtfFile"].ToString();
                    TableAndElements typen = (TableAndElements)Enum.Parse(typeof(TableAndElements), rowen);
                    Program.protokol.Zasoby.InsertTeoriaPomiarowa(typen, fileen);
                }
            }
        }
        private void frmAktyPrawnePreview_FormClosing(object sender, FormClosingEventArgs e) {
            DestroyTmpFile();
        }


        private void frmAktyPrawnePreview_Shown(object sender, EventArgs e) {
            PerformNeedPaint(true);
        }

        /// <summary>
        /// Extraction happens once per form; later tab switches reload the same temporary file, so
        /// edits made in WordPad survive switching tabs.
        /// </summary>
        private void LoadAktyPrawne() {
            if (rtfFile == null)
                rtfFile = Program.protokol.Zasoby.AktyPrawneExtract();
            if (!string.IsNullOrEmpty(rtfFile) && File.Exists(rtfFile))
                kryptonRichTextBox1.LoadFile(rtfFile);


        }

         private void buttonClose_Click(object sender, EventArgs e) {
            SaveChange();
            DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Re-extracts from the store into a new file, discarding local changes, hence the flag is
        /// cleared.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            kryptonRichTextBox1.Enabled = false;
            rtfFile = Program.protokol.Zasoby.AktyPrawneExtract();
            kryptonRichTextBox1.LoadFile(rtfFile);
            saveNewWersion = false;//wczytaliśmy od nowa z bazy
            kryptonRichTextBox1.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Reloads only if the file's last write time differs after WordPad ends; e.g. closing
        /// WordPad without saving leaves both times equal, so nothing is flagged.
        /// </summary>
        private void buttonChange_Click(object sender, EventArgs e) {
            //monitorowanie 
            FileInfo finfo = new FileInfo(rtfFile);
            DateTime createTimeutc = finfo.LastWriteTimeUtc;//pierwszy raz czas zmiany pliku
            ProcessStartInfo infopr = new ProcessStartInfo("WordPad.exe", rtfFile);
            if (frmWaitToEndProcess.RunWaitWindow(infopr)) {
                finfo.Refresh();
                DateTime createTimeNow = finfo.LastWriteTimeUtc;
                finfo = null;
                if (createTimeutc != createTimeNow) {
                    Cursor = Cursors.WaitCursor;
                    kryptonRichTextBox1.Enabled = false;
                    kryptonRichTextBox1.LoadFile(rtfFile);
                    saveNewWersion = true;
                    kryptonRichTextBox1.Enabled = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Overwrites the temporary copy with the default file and marks it for saving on close.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            kryptonRichTextBox1.Enabled = false;
            File.Copy(Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath(), rtfFile, true);
            kryptonRichTextBox1.LoadFile(rtfFile);
            saveNewWersion = true;
            kryptonRichTextBox1.Enabled = true;
            Cursor = Cursors.Default;
        }


        /// <summary>
        /// Copies the current temporary content over the default file; it does not affect what
        /// SaveChange writes.
        /// </summary>
        private void buttonSaveAsDefault_Click(object sender, EventArgs e) {
            Cursor = Cursors.WaitCursor;
            kryptonRichTextBox1.Enabled = false;
            File.Copy(rtfFile, Program.bazaDanych.defaultProtocolSetting.GetAktyPrawnePath(), true);
            kryptonRichTextBox1.Enabled = true;
            Cursor = Cursors.Default;
        }


        #region warunki próby
        //baza danych jest dynamiczna, wiec i préba nowych zapisów działek powinna działać :
        //warunki tworzone i usuwane dla tabel i elementów, choć przyjęte, że są zawsze 
        private void LoadWarunkiProby() {
            if (warunki == null) PrepareListWarunkiProb();
            string select;
            // Falls back to the first row when nothing is selected; the tab is hidden when the
            // table has no rows.
            if (comboBoxWarunkiProb.SelectedItem != null)
                select = ((DataRowView)comboBoxWarunkiProb.SelectedItem)["rtfFile"].ToString();//nazwa pliku
            else
                select = warunki.Rows[0]["rtfFile"].ToString();
            if (!string.IsNullOrEmpty(select) && File.Exists(select))
                kryptonRichTextBox1.LoadFile(select);
            else
                kryptonRichTextBox1.Clear();

        }

        /// <summary>
        /// Rebuilds columns and rows each call, extracting one temporary file per element for which
        /// HasTeoriaPomiarowaFor is true.
        /// </summary>
        private void PrepareListWarunkiProb() {
            if (warunki == null) warunki = new DataTable();
            warunki.Clear();
            warunki.Columns.Clear();
            warunki.Columns.Add("TableAndElements");
            warunki.Columns.Add("Description");
            warunki.Columns.Add("rtfFile");
            warunki.Columns.Add("isUpdate");
            foreach (TableAndElements item in Enum.GetValues(typeof(TableAndElements))) {
                if (Program.protokol.Zasoby.HasTeoriaPomiarowaFor(item)) {
                    DataRow row = warunki.NewRow();
                    row["TableAndElements"] = item;
                    row["Description"] = Program.protokol.TableAndProtocolElements.TableAndObjectElements_Title(item);
                    row["rtfFile"] = Program.protokol.Zasoby.TeoriaPomiarowaExtract(item);//w bazie tabel jest tyle ile warunków globalnych
                    row["isUpdate"] = false.ToString();
                    warunki.Rows.Add(row);
                }
            }
            // Binding to the table makes SelectedItem a DataRowView, which the other handlers cast
            // to read and write row values.
            comboBoxWarunkiProb.DataSource = warunki;
            comboBoxWarunkiProb.DisplayMember = "Description";
            if (warunki.Rows.Count == 0)
                pageWarunkiProb.Visible = false;
        }
        #endregion

        /// <summary>
        /// Saves recorded changes and closes exactly as the main tab's close button does.
        /// </summary>
        private void buttonClose2_Click(object sender, EventArgs e) {
            //kontyunacja wspólnego kodu
            buttonClose_Click(sender, e);
        }

        private void comboBoxWarunkiProb_SelectionChangeCommitted(object sender, EventArgs e) {
            LoadWarunkiProby();
        }

        /// <summary>
        /// Asks Zasoby.GetTeoriaPomiarowa for a replacement file; a null or empty result leaves the
        /// row unchanged. Writing through the DataRowView updates the warunki row, so SaveChange
        /// later finds isUpdate set and the new path.
        /// </summary>
        private void buttonUpdateWarunki_Click(object sender, EventArgs e) {
            string fileold =  ((DataRowView)comboBoxWarunkiProb.SelectedItem)["rtfFile"].ToString();
            string rowen
               = ((DataRowView)comboBoxWarunkiProb.SelectedItem)["TableAndElements"].ToString();
            string filenew = Zasoby.GetTeoriaPomiarowa(fileold, rowen);
            if (!string.IsNullOrEmpty(filenew)) {
                ((DataRowView)comboBoxWarunkiProb.SelectedItem)["rtfFile"] = filenew;
                ((DataRowView)comboBoxWarunkiProb.SelectedItem)["isUpdate"] = true.ToString();
                LoadWarunkiProby();
            }
        }



    }

    #endregion

}
