/*
 * Runs the measurement tables against the program's real startup state. Program's public static
 * fields are filled through reflection, one protocol file is created in the temp folder, and a
 * Room node is added. NewProtocol does this only once: later calls return the existing protocol,
 * so every test shares one protocol, one database and the same room id. TableWithReadings
 * therefore clears the table's stored rows before each test. Tests drive tables through their
 * public methods, read private SumUpForm, settings and menu fields by reflection, and compare
 * stored values through protocolTable. Some tests use the clipboard, show real windows, or run
 * xdotool, so they need a desktop session.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.KontrolkiGlowne;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.KontrolkiGlowne.MiernikiOldFoton;
using Fennevia.KontrolkiGlowne.sumUp;
using Fennevia.Pomocnicze;
using MeterReader;
using Reader4.DostawcaDanych;
using Reader5;
using Xunit;
using static Tests.FenneviaBazy.DatabaseWindowsTests;

namespace Tests.Tables
{
    /// <summary>
    /// The measurement tables on a new protocol, started as Program.Main starts the program.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class TableTests
    {
        /// <summary>
        /// The Program type is found by name in the assembly that holds MainFormClass, and its
        /// static fields are read and written through reflection.
        /// </summary>
        private static readonly Type program = typeof(MainFormClass).Assembly.GetType("Fennevia.Program");
        /// <summary>
        /// The id of the Room node in the shared protocol. It is set on the first NewProtocol call
        /// and used by every table the tests create.
        /// </summary>
        private static int room;

        /// <summary>
        /// Only public static fields can be set. A wrong name gives a null FieldInfo and therefore
        /// a NullReferenceException.
        /// </summary>
        private static void Set(string name, object value)
        {
            program.GetField(name, BindingFlags.Static | BindingFlags.Public).SetValue(null, value);
        }

        /// <summary>
        /// Returns the protocol that already exists if Program.protokol is set, so only the first
        /// call builds anything. The steps follow their dependencies: the language path comes from
        /// the database's user settings, LoadDataForLang takes the code read from that language,
        /// and kryptonManager comes from the main form. CreateNew then creates the protocol that is
        /// read back.
        /// </summary>
        private static classProtokol NewProtocol()
        {
            classProtokol protokol = (classProtokol)program.GetField("protokol").GetValue(null);
            if (protokol != null)
                return protokol;
            // The folder is stored with a trailing backslash.
            Set("katalogEXE", Path.GetDirectoryName(typeof(MainFormClass).Assembly.Location) + "\\");
            Set("adminProgramSetting", new adminDefaultSettingClass(defaultSetting.Directory.AllUser));
            bazaDanychClass baza = new bazaDanychClass();
            Set("bazaDanych", baza);
            myLang3 lang = new myLang3(langSource.PathToLangXML(baza.userProgramSetting.interfaceLang));
            Set("interfaceLang", lang);
            baza.LoadDataForLang(lang.WczytajJezyk());
            MainFormClass main = new MainFormClass();
            Set("mainForm", main);
            Set("kryptonManager", main.kryptonManager);
            string plik = Path.Combine(Path.GetTempPath(), "tables-test.dsf2");
            // Any file left by an earlier run is removed first, and CreateNew must then report
            // success.
            File.Delete(plik);
            Assert.True(main.CreateNew(plik, true));
            protokol = (classProtokol)program.GetField("protokol").GetValue(null);
            // The Room is added under node 0. Its returned id is what every table constructor
            // below receives.
            room = protokol.ObiectTree.AddChild(0, "Room", 0, TreeElements.Room, "");
            return protokol;
        }

        /// <summary>
        /// Stored rows are cleared and LoadData runs again, so the grid and the table both start
        /// empty despite the shared protocol. Then one row per reading is added and each value is
        /// pushed into TAB_Em. With no readings, the table stays empty.
        /// </summary>
        private static tableR01Form TableWithReadings(params decimal[] readings)
        {
            NewProtocol();
            tableR01Form tabela = new tableR01Form(room);
            tabela.protocolTable.DeleteAllRows(null);
            tabela.LoadData();
            if (readings.Length > 0)
                tabela.AddNewDataRowInEndTable(readings.Length);
            for (int i = 0; i < readings.Length; i++)
                tabela.valuePush(i, "TAB_Em", readings[i]);
            return tabela;
        }

        /// <summary>
        /// Reads the stored value from protocolTable, not the grid cell text.
        /// </summary>
        private static string Reading(tableR01Form tabela, int row)
        {
            return tabela.protocolTable.ValueNeed(row, "TAB_Em").ToString();
        }

        [Fact]
        public void ReadingsGiveTheAverageAndUniformityAndClosingStoresThem()
        {
            // Readings 300, 200 and 400 give an average of 300. Uniformity is min over average:
            // 200 / 300 = 0.67 in "F" format.
            tableR01Form tabela = TableWithReadings(300m, 200m, 400m);
            tabela.RecalculateSumUpForms(-1, new Dictionary<string, object>());
            // The bottom results panel is a private field, so it is read by reflection.
            SumUpForm wyniki = (SumUpForm)typeof(tableR01Form).GetField("_sumUpFormBottom", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
            Assert.Equal(300.0.ToString("F"), wyniki.SumUpEntitiesCollection[0].Value);
            Assert.Equal((200.0 / 300).ToString("F"), wyniki.SumUpEntitiesCollection[1].Value);
            // Zamknij saves the average into the protocol settings under ROW_AverageE, which is
            // read back through the same shared protocol.
            tabela.Zamknij();
            Assert.Equal(300.0.ToString(), NewProtocol().ustawienia.GetCustomControlValue(room, TableAndElements.TableR01, "ROW_AverageE"));
        }

        [Fact]
        public void ResultsFollowAPasteOfSeveralRowsADuplicateAndADelete()
        {
            tableR01Form tabela = TableWithReadings(300m, 200m);
            SumUpForm wyniki = (SumUpForm)typeof(tableR01Form).GetField("_sumUpFormBottom", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Em"];
            Clipboard.SetText("400\r\n500\r\n");
            // Paste mode 3 keeps both readings and adds 400 and 500: four rows with an average of
            // 1400 / 4 = 350.
            tabela.Past(3);
            Assert.Equal(((300 + 200 + 400 + 500) / 4.0).ToString("F"), wyniki.SumUpEntitiesCollection[0].Value);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[3].Cells["TAB_Em"];
            // Duplicating the current row (500) gives five rows: 1900 / 5 = 380.
            tabela.DoubleRow(1, true, true, false);
            Assert.Equal(((300 + 200 + 400 + 500 + 500) / 5.0).ToString("F"), wyniki.SumUpEntitiesCollection[0].Value);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
            // Deleting row 0 (300) leaves 200, 400, 500 and 500. The average is 1600 / 4 = 400 and
            // the uniformity is 200 / 400 = 0.50.
            tabela.DeleteRows();
            Assert.Equal(((200 + 400 + 500 + 500) / 4.0).ToString("F"), wyniki.SumUpEntitiesCollection[0].Value);
            Assert.Equal((200 / 400.0).ToString("F"), wyniki.SumUpEntitiesCollection[1].Value);
        }

        [Fact]
        public void TextPastedIntoCellsRunsOnPastTheLastRow()
        {
            tableR01Form tabela = TableWithReadings(300m, 200m);
            for (int i = 0; i < 2; i++)
                tabela.valuePush(i, "TAB_Symbol", "L" + (i + 1));
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Symbol"];
            Clipboard.SetText("A7\r\nX1\r\n");
            // Paste mode 1 writes from the current cell downward. A7 replaces L2, and X1 runs past
            // the last row, so a third row is added: L1, A7, X1.
            tabela.Past(1);
            Assert.Equal(new[] { "L1", "A7", "X1" }, Enumerable.Range(0, tabela.protocolTable.ReLoadRow()).Select(i => tabela.protocolTable.ValueNeed(i, "TAB_Symbol").ToString()));
        }

        [Fact]
        public void RowsAreInsertedDeletedAndMovedInPlace()
        {
            tableR01Form tabela = TableWithReadings(300m, 200m, 400m);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Em"];
            // One empty row goes in before row 1, which pushes 200 to index 2.
            tabela.AddNewDataRowBeforeCurrentRow(1);
            Assert.Equal(4, tabela.dataGridView.Rows.Count);
            Assert.Equal("200", Reading(tabela, 2));

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Em"];
            // Deleting row 1, the inserted empty row, brings the table back to three rows.
            tabela.DeleteRows();
            Assert.Equal(3, tabela.protocolTable.ReLoadRow());

            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[2].Cells["TAB_Em"];
            // UpRow on row 2 (400) swaps it with the row above, giving 400 at index 1 and 200 at
            // index 2.
            tabela.UpRow();
            Assert.Equal("400", Reading(tabela, 1));
            Assert.Equal("200", Reading(tabela, 2));
        }

        [Fact]
        public void RowsDeletedInSeveralRunsLeaveTheRestInOrder()
        {
            tableR01Form tabela = TableWithReadings(100m, 200m, 300m, 400m, 500m, 600m);
            tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
            // Rows 0, 1 and 3 (100, 200, 400) are selected. This is two separate runs, so the
            // deletion handles a gap between selected rows.
            foreach (int i in new[] { 0, 1, 3 })
                tabela.dataGridView.Rows[i].Selected = true;
            tabela.DeleteRows();
            Assert.Equal(new[] { "300", "500", "600" }, Enumerable.Range(0, 3).Select(i => Reading(tabela, i)));
            // After the deletion, each remaining row must still have its own TAB_Index value.
            Assert.Equal(3, Enumerable.Range(0, 3).Select(i => tabela.protocolTable.ValueNeed(i, "TAB_Index")).Distinct().Count());
        }

        [Fact]
        public void RowsWithATitleAreDuplicatedPastTheEndOfTheTable()
        {
            tableR01Form tabela = TableWithReadings(300m);
            string tytul = tabela.protocolTable.SpecyficzneKolumny.ColumnTitleText;
            // A title row holding "Hala" is added straight to the stored table. The grid gets its
            // own row for it, so the two counts stay equal before the reading 200 is added as row
            // 2.
            tabela.protocolTable.AddDataRowToEnd(tabela.protocolTable.DictionaryForTitleRowOnEnd(new Dictionary<string, object> { { tytul, "Hala" } }));
            tabela.protocolTable.ReLoadRow();
            tabela.dataGridView.Rows.Add(1);
            tabela.AddNewDataRowInEndTable(1);
            tabela.valuePush(2, "TAB_Em", 200m);
            tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
            tabela.dataGridView.Rows[1].Selected = true;
            // Rows 0 and 1 (a reading and its title) are duplicated with mode 2. The table must
            // end with six rows, where rows 2 to 5 alternate 300 and Hala.
            tabela.DoubleRow(2, false, false, false);
            Assert.Equal(6, tabela.protocolTable.ReLoadRow());
            Assert.Equal(new[] { "300", "Hala", "300", "Hala" }, Enumerable.Range(2, 4).Select(i => tabela.protocolTable.ValueNeed(i, i % 2 == 0 ? "TAB_Em" : tytul).ToString()));
        }

        [Fact]
        public void EveryTableOpensWithItsColumnsAndTakesRows()
        {
            NewProtocol();
            // Each of the other table types must open on the shared room, add rows, and keep the
            // grid row count equal to the stored row count.
            foreach (parentTableForm tabela in new parentTableForm[] { new tableR02Form(room), new tableR03Form(room), new tableR04Form(room), new tableR05Form(room) })
            {
                int rows = tabela.dataGridView.Rows.Count;
                tabela.AddNewDataRowInEndTable(2);
                Assert.True(tabela.dataGridView.Rows.Count > rows);
                Assert.Equal(tabela.dataGridView.Rows.Count, tabela.protocolTable.ReLoadRow());
                tabela.Zamknij();
            }
        }

        [Fact]
        public void TableNormPanelAndOptionsButtonsHaveRoom()
        {
            NewProtocol();
            using (Form okno = new Form { ClientSize = new Size(1000, 600) })
            using (frmProgramOptions opcje = new frmProgramOptions())
            {
                tableR01Form tabela = new tableR01Form(room) { Dock = DockStyle.Fill };
                okno.Controls.Add(tabela);
                okno.Show();
                opcje.Show();
                // DoEvents lets layout run after Show, so the sizes read below are the ones laid
                // out on screen.
                Application.DoEvents();
                Control normy = tabela.Controls.Find("settingsGroupBox", true)[0];
                Assert.True(tabela.Controls.Find("sideGroupHeaderPanel", true)[0].Width > 300 && normy.Height > 100);
                Control ok = opcje.Controls.Find("buttonOk", true)[0];
                // The OK button's screen rectangle, mapped back into the options dialog, must lie
                // fully inside the dialog's client area.
                Assert.True(opcje.ClientRectangle.Contains(opcje.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle))));
                tabela.Zamknij();
            }
        }

        [Fact]
        public void AKeyTypedIntoACellGivesOneCharacter()
        {
            tableR01Form tabela = TableWithReadings(300m);
            using (Form okno = new Form { Text = "typing-test", ClientSize = new Size(900, 500) })
            {
                okno.Controls.Add(tabela);
                okno.Show();
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
                okno.ActiveControl = tabela.dataGridView;
                // xdotool finds the window by its title and types "1" and "2" 100 ms apart. The
                // loop pumps messages for 40 × 50 ms (about 2 s) so the keys reach the grid. The
                // using block disposes the process handle without waiting for it to exit.
                using (System.Diagnostics.Process uzytkownik = System.Diagnostics.Process.Start("xdotool", "search --sync --name typing-test windowfocus --sync type --delay 100 12"))
                    for (int i = 0; i < 40; i++, System.Threading.Thread.Sleep(50))
                        Application.DoEvents();
                // EndEdit commits the cell. A stored 12 means each key produced exactly one
                // character.
                tabela.dataGridView.EndEdit();
                Assert.Equal("12", Reading(tabela, 0));
            }
        }

        [Fact]
        public void AKeyTypedAfterEscapeReachesTheTable()
        {
            tableR01Form tabela = TableWithReadings(300m);
            using (Form okno = new Form { Text = "escape-test", ClientSize = new Size(900, 500) })
            using (Timer koniec = new Timer { Interval = 3000 })
            {
                okno.Controls.Add(tabela);
                okno.Shown += (s, e) =>
                {
                    tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
                    okno.ActiveControl = tabela.dataGridView;
                    // xdotool ends on an X error when another window closes while it searches: it tries again.
                    System.Diagnostics.Process.Start("sh", "-c \"for i in $(seq 5); do xdotool search --sync --name escape-test windowfocus --sync key --delay 300 3 5 Escape 4 && exit 0; done\"").Dispose();
                    // The timer starts only once the window is shown and the keys are on their
                    // way. After 3 s it commits the edit and closes the dialog, which ends
                    // ShowDialog.
                    koniec.Start();
                };
                koniec.Tick += (s, e) => { tabela.dataGridView.EndEdit(); okno.Close(); };
                okno.ShowDialog();
                Assert.Equal("4", Reading(tabela, 0));
            }
        }

        [Fact]
        public void TheCellMenuOpensWithAnEmptyClipboardAndReadsItsTexts()
        {
            tableR01Form tabela = TableWithReadings(300m);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
            Clipboard.Clear();
            // A right click on row 0 of the current column is raised by calling the grid's
            // protected OnCellMouseClick through reflection.
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabela.dataGridView, new object[] { new DataGridViewCellMouseEventArgs(tabela.dataGridView.CurrentCell.ColumnIndex, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)) });
            KryptonContextMenuItem[] pozycje = new[] { "contexMenuCopy", "contextMenuPast" }.Select(n => (KryptonContextMenuItem)typeof(parentTableForm).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela)).ToArray();
            ((KryptonContextMenu)typeof(parentTableForm).GetField("parentTableFormDataGridViewcontextMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela)).Close();
            // The menu item texts come from the Polish language data, and Paste is disabled
            // because the clipboard was cleared.
            Assert.Equal(new[] { "Kopiuj", "Wklej" }, pozycje.Select(p => p.Text));
            Assert.False(pozycje[1].Enabled);
        }

        [Fact]
        public void CutRowsArePastedBack()
        {
            tableR01Form tabela = TableWithReadings(300m, 200m, 400m);
            tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
            tabela.dataGridView.Rows[0].Selected = true;
            // Cutting the selected first row (300) leaves two rows.
            tabela.Cut();
            Assert.Equal(2, tabela.protocolTable.ReLoadRow());
            tabela.Past(2);
            // Paste mode 2 puts the cut row back as the third row.
            Assert.Equal("300", Reading(tabela, 2));
        }

        [Fact]
        public void AllRowsCutArePastedBackIntoTheEmptyTableByEachPaste()
        {
            // Each paste mode, run on a table emptied by cutting all rows, must restore 300 and
            // 200 in their order. The mode is part of both sides of the assertion, so a failure
            // names it.
            foreach (int wklej in new[] { 1, 2, 3 })
            {
                tableR01Form tabela = TableWithReadings(300m, 200m);
                tabela.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
                tabela.dataGridView.SelectAll();
                tabela.Cut();
                tabela.Past(wklej);
                Assert.Equal(wklej + ": 300 200", wklej + ": " + string.Join(" ", Enumerable.Range(0, tabela.protocolTable.ReLoadRow()).Select(i => Reading(tabela, i))));
            }
        }

        [Fact]
        public void NormRequirementIsReadWithItsSignAndJudgesBothSides()
        {
            tableR01Form tabela = TableWithReadings();
            // The norm, class and subtype are found by name in the norms data, and their ids are
            // stored as the room's TableR01 settings.
            DataRow norma = Program.protokol.norms.NormsData_GetNormsList().Select("NOR_Name = 'PN-EN 13201:2016'")[0];
            DataRow typ = Program.protokol.norms.NormsData_GetTypesForNorm(norma["NORk_1_ID"].ToString()).Select("TYP_Name = 'Klasa C'")[0];
            DataRow podtyp = Program.protokol.norms.NormsData_GetSubtypesForType(typ["TYPk_1_ID"].ToString()).Select("SUB_Name = 'C0'")[0];
            foreach (KeyValuePair<BasicSettingControls, object> w in new Dictionary<BasicSettingControls, object> { { BasicSettingControls.BasicSettingNormId, norma["NORk_1_ID"] }, { BasicSettingControls.BasicSettingTypeId, typ["TYPk_1_ID"] }, { BasicSettingControls.BasicSettingSubtypeId, podtyp["SUBk_1_ID"] } })
                Program.protokol.ustawienia.SetCustomControlValue(room, TableAndElements.TableR01, w.Key.ToString(), w.Value.ToString());
            // A new settings form reads those stored ids. Its average requirement is expected to
            // read as ≥, with 300 passing and 49 failing.
            RequiredValueCondition srednie = new BasicMeasurementSettingsForm(tabela.protocolTable).RequiredValuesCollection.Cast<RequiredValueCondition>().Single(w => w.TagName == "ROW_AverageE");
            Assert.Equal("≥", srednie.ConditionString);
            Assert.True(srednie.IsCorrect(300));
            Assert.False(srednie.IsCorrect(49));
        }

        [Fact]
        public void ASubtypeOtherThanTheFirstIsPickedAndItsRequirementsAreUsed()
        {
            NewProtocol();
            DataRow norma = Program.protokol.norms.NormsData_GetNormsList().Select("NOR_Name = 'PN-EN 13201:2016'")[0];
            DataRow typ = Program.protokol.norms.NormsData_GetTypesForNorm(norma["NORk_1_ID"].ToString()).Select("TYP_Name = 'Klasa C'")[0];
            DataTable podtypy = Program.protokol.norms.NormsData_GetSubtypesForType(typ["TYPk_1_ID"].ToString());
            // The first subtype is stored to start with. The picker below must move the selection
            // to the third subtype.
            foreach (KeyValuePair<BasicSettingControls, object> w in new Dictionary<BasicSettingControls, object> { { BasicSettingControls.BasicSettingNormId, norma["NORk_1_ID"] }, { BasicSettingControls.BasicSettingTypeId, typ["TYPk_1_ID"] }, { BasicSettingControls.BasicSettingSubtypeId, podtypy.Rows[0]["SUBk_1_ID"] } })
                Program.protokol.ustawienia.SetCustomControlValue(room, TableAndElements.TableR01, w.Key.ToString(), w.Value.ToString());
            using (Form okno = new Form { ClientSize = new Size(1000, 600) })
            using (Timer uzytkownik = new Timer { Interval = 200 })
            {
                tableR01Form tabela = new tableR01Form(room) { Dock = DockStyle.Fill };
                okno.Controls.Add(tabela);
                okno.Show();
                Application.DoEvents();
                BasicMeasurementSettingsForm ustawienia = (BasicMeasurementSettingsForm)typeof(tableR01Form).GetField("_basicSettingsForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                Button wybierz = (Button)ustawienia.Controls.Find("btnDataPicker", true)[0];
                // The picker button must be at least as tall as its font.
                Assert.True(wybierz.Height >= wybierz.Font.Height);
                // Every 200 ms the handler selects the third entry in any open comboBoxForm list
                // and closes it with OK. This answers the picker that PerformClick opens.
                uzytkownik.Tick += (s, e) =>
                {
                    foreach (comboBoxForm lista in Application.OpenForms.OfType<comboBoxForm>().ToList())
                    {
                        ((ListBox)lista.Controls.Find("listBoxWartosci", true)[0]).SelectedIndex = 2;
                        lista.DialogResult = DialogResult.OK;
                    }
                };
                uzytkownik.Start();
                wybierz.PerformClick();
                // The expected value is the third subtype's REQ_Value. Its decimal comma is
                // replaced so it parses under the invariant culture.
                string wymagane = Program.protokol.norms.NormsData_GetRequiredValuesForSubtype(podtypy.Rows[2]["SUBk_1_ID"].ToString()).Select("REQ_TagName = 'ROW_AverageE'")[0]["REQ_Value"].ToString();
                Assert.Equal(double.Parse(wymagane.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture), ustawienia.RequiredValuesCollection.Cast<RequiredValueCondition>().Single(w => w.TagName == "ROW_AverageE").ConditionValue);
                tabela.Zamknij();
            }
        }

        [Fact]
        public void NormChosenInATableIsSelectedAgainWhenTheTableIsReopened()
        {
            NewProtocol();
            // A copy of the first norm is added, so the list offers more than one norm to choose
            // from.
            Program.protokol.norms.AddNorm(Program.protokol.norms.NormsData_GetCopyOfNorm(Program.protokol.norms.NormsData_GetNormsList().Rows[0]["NORk_1_ID"].ToString()));
            object[] wybor = null;
            for (int i = 0; i < 2; i++)
            {
                tableR01Form tabela = TableWithReadings();
                ComboBox[] listy = new[] { "comboBox1", "comboBox2" }.Select(n => (ComboBox)tabela.Controls.Find(n, true)[0]).ToArray();
                // Only the first opening picks the last item in both lists. The second opening
                // must show the same values again after Zamknij stored them.
                if (i == 0)
                    foreach (ComboBox lista in listy)
                        lista.SelectedIndex = lista.Items.Count - 1;
                // The values are captured once, after the first opening's selection, and the
                // second opening is compared with them.
                wybor = wybor ?? listy.Select(l => l.SelectedValue).ToArray();
                Assert.Equal(wybor, listy.Select(l => l.SelectedValue).ToArray());
                tabela.Zamknij();
            }
        }

        [Fact]
        public void LightMeterReadingsFromAReadingsFileEndUpInTheTable()
        {
            tableR01Form tabela = TableWithReadings(300m);
            string odczyty = Path.Combine(Path.GetTempPath(), "tables-readings.txt"), plik = Path.Combine(Path.GetTempPath(), "tables-Luxmeter.val5");
            File.WriteAllLines(odczyty, new[] { "412.5;2024-05-06;10:15:02", "87;2024-05-06;10:16:55" });
            // The environment variable points LightMeter at a readings file holding two readings,
            // 412.5 and 87. It is cleared again once the results file is written.
            Environment.SetEnvironmentVariable("METERREADER_READINGS", odczyty);
            LightMeter miernik = new LightMeter();
            miernik.ManualSearch("COM1");
            Assert.True(miernik.ReadMeasurePointData());
            frmMiernikiWyb.UtworzPlikWynikow(plik, "Luxmeter");
            using (frmMiernikiOld okno = new frmMiernikiOld(plik))
            {
                okno.setMiernik("Luxmeter");
                okno.PobraneDane = miernik.ExportMeasurePointDataToListDictionary();
                // addDataToBase is private, so it is invoked by reflection to write the downloaded
                // readings into the val5 file.
                typeof(frmMiernikiOld).GetMethod("addDataToBase", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
            }
            Environment.SetEnvironmentVariable("METERREADER_READINGS", null);
            DataMeterVAL5Class wyniki = new DataMeterVAL5Class(plik, Program.Lang);
            Assert.True(wyniki.Open(false));
            KryptonTreeView drzewo = new KryptonTreeView();
            wyniki.GetTree(drzewo);
            // The first tree node is the meter whose rows are turned into column-name-to-text
            // dictionaries for the add-measurement handler.
            DataMeterVAL5Class.TreeMeter wezel = (DataMeterVAL5Class.TreeMeter)drzewo.Nodes[0].Tag;
            DataTable dane = wyniki.GetData(wezel, wyniki.getFunctionList(wezel.ID));
            wyniki.Close();
            List<Dictionary<string, string>> wiersze = dane.Rows.Cast<DataRow>().Select(r => dane.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => r[c].ToString())).ToList();
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Em"];
            // With the current cell on the only row (300), the readings go into the rows after it.
            // The expected 412.5 is formatted in the current culture.
            Program.bazaDanych.oknoDanych.funckja_DodajPomiarClick(new EventArgDaneZmiernika(wezel.model.ToString(), wiersze, ""));
            Assert.Equal(new[] { 412.5m.ToString(), "87" }, new[] { Reading(tabela, 1), Reading(tabela, 2) });
        }

        [Fact]
        public void MeterReadingsOverwriteUpToTheFirstRowAndRunOnPastTheEnd()
        {
            tableR01Form tabela = TableWithReadings(100m, 200m, 300m);
            tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[1].Cells["TAB_Em"];
            List<Dictionary<string, string>> odczyty = new[] { "11", "12", "13", "14" }.Select(v => new Dictionary<string, string> { { "MIE_LUX_LX", v } }).ToList();
            // With the current cell on row 1, four readings overwrite all three rows starting from
            // row 0, and the fourth reading adds a row.
            Program.bazaDanych.oknoDanych.funckja_NadpiszPomiarClick(new EventArgDaneZmiernika("UnKnown", odczyty, ""));
            Assert.Equal(new[] { "11", "12", "13", "14" }, Enumerable.Range(0, tabela.protocolTable.ReLoadRow()).Select(i => Reading(tabela, i)));
        }

        [Fact]
        public void OldLightMeterShowsItsNameAndItsAutoPortRunsTheAutomaticSearch()
        {
            NewProtocol();
            string plik = Path.Combine(Path.GetTempPath(), "tables-auto-Luxmeter.val5"), port = null, nazwa = null;
            frmMiernikiWyb.UtworzPlikWynikow(plik, "Luxmeter");
            Odpowiedz<frmMiernikiOld>(d =>
            {
                // The lambda receives the frmMiernikiOld dialog that showWindow opens. It selects
                // the first port entry, starts the read, and records the chosen port and the meter
                // label before cancelling.
                Pole<ComboBox>(d, "comboBoxCOM").SelectedIndex = 0;
                Wywolaj(d, "onButtonStart_Click");
                port = Pole<string>(d, "comPort");
                nazwa = Pole<Label>(d, "LabMeterName").Text;
                d.DialogResult = DialogResult.Cancel;
            });
            DialogResult wynik = DialogResult.None;
            frmMiernikiOld.showWindow("Luxmeter", plik, ref wynik);
            // The port picked by the automatic search must be one that SerialPort reports as
            // present.
            Assert.Contains(port, SerialPort.GetPortNames());
            Assert.Equal("Luxmeter", nazwa);
        }

        [Fact]
        public void OldLightMeterReadThatCannotBeSavedDoesNotEndAsStored()
        {
            NewProtocol();
            string plik = Path.Combine(Path.GetTempPath(), "tables-nosave-Luxmeter.val5");
            // The results file is written empty, so the readings cannot be stored in it.
            File.WriteAllText(plik, "");
            DialogResult poOdczycie = DialogResult.None, wynik = DialogResult.None;
            Odpowiedz<frmMiernikiOld>(d =>
            {
                Pole<ComboBox>(d, "comboBoxCOM").SelectedIndex = 0;
                Wywolaj(d, "onButtonStart_Click");
                // The dialog result is captured right after the read. It must not be OK when the
                // save could not happen.
                poOdczycie = d.DialogResult;
                d.DialogResult = DialogResult.Cancel;
            });
            frmMiernikiOld.showWindow("Luxmeter", plik, ref wynik);
            Assert.NotEqual(DialogResult.OK, poOdczycie);
        }

        [Fact]
        public void InspectorsAddedOnTheDefinitionsPageShowInItsListWithOrWithoutASignature()
        {
            NewProtocol();
            MemoryStream podpis = new MemoryStream();
            new Bitmap(20, 20).Save(podpis, System.Drawing.Imaging.ImageFormat.Bmp);
            // One person is added without a signature and one with a 20 × 20 bitmap saved as BMP.
            Program.bazaDanych.Zasoby.DodajOsobe("Kowalski", "Jan", "", "", "", null, DateTime.MaxValue, null);
            Program.bazaDanych.Zasoby.DodajOsobe("Nowak", "Anna", "", "", "", podpis.ToArray(), DateTime.MaxValue, null);
            using (Form okno = new Form())
            {
                controlDefinicje definicje = new controlDefinicje();
                okno.Controls.Add(definicje);
                okno.Show();
                ComboBox osoby = (ComboBox)definicje.Controls.Find("comboInstalatorzy", true)[0];
                foreach (string nazwisko in new[] { "Kowalski", "Nowak" })
                {
                    // The highest id with the given surname is taken, because the shared database
                    // may already hold people of that name.
                    osoby.SelectedValue = Program.bazaDanych.Zasoby.DajOsoby(null).Select("OSO_Nazwisko = '" + nazwisko + "'").Max(r => (long)r["OSOk_1_ID"]);
                    ((Button)definicje.Controls.Find("buttonAddInstalator", true)[0]).PerformClick();
                }
                // Only the last two grid rows are checked, since earlier tests may have added
                // inspectors to the list.
                DataGridViewRow[] lista = ((DataGridView)definicje.Controls.Find("gridInstalatorzy", true)[0]).Rows.Cast<DataGridViewRow>().Reverse().Take(2).Reverse().ToArray();
                Assert.Equal(new object[] { "Kowalski", "Nowak" }, lista.Select(w => w.Cells["OSO_Nazwisko"].FormattedValue));
                // Both signature cells must format as an Image, even for the person stored without
                // one.
                Assert.All(lista, w => Assert.IsAssignableFrom<Image>(w.Cells["OSO_Podpis"].FormattedValue));
            }
        }

        [Fact]
        public void NormConditionsCompareAsTheirSignSays()
        {
            RequiredValueCondition atLeast = new RequiredValueCondition { Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = 500 };
            RequiredValueCondition below = new RequiredValueCondition { Condition = RequiredValueCondition.ConditionType.Lesser, ConditionValue = 19 };
            // ≥ 500 accepts 500 and rejects 499.9. The strict < 19 rejects 19 itself.
            Assert.True(atLeast.IsCorrect(500));
            Assert.False(atLeast.IsCorrect(499.9));
            Assert.False(below.IsCorrect(19));
            Assert.Equal("≥", atLeast.ConditionString);
            RequiredTripleValueCondition areas = new RequiredTripleValueCondition { TagName = "ROW_AverageE", ConditionValue = 500 };
            // From a requirement of 500, the triple condition derives 300 for area 2 and 100 for
            // area 3.
            Assert.Equal(new[] { 300.0, 100.0 }, new[] { areas.Area2Value, areas.Area3Value });
        }

        [Fact]
        public void VerdictAgainstTheNormIsStoredAndTellsPassFromFail()
        {
            string[] oceny = new string[2];
            for (int i = 0; i < 2; i++)
            {
                // Readings 300, 280 and 290 average 290, with uniformity 280 / 290 = 0.97.
                // Readings 300, 280 and 20 average 200 (still ≥ 200), but their uniformity is 20 /
                // 200 = 0.1, below 0.6, so only the second fails.
                tableR01Form tabela = TableWithReadings(300m, 280m, i == 0 ? 290m : 20m);
                object norma = typeof(tableR01Form).GetField("_basicSettingsForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                List<RequiredValueCondition> wymagania = (List<RequiredValueCondition>)typeof(BasicMeasurementSettingsForm).GetField("requiredValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(norma);
                // The private requirements list is replaced, so the verdict depends only on the
                // two conditions added here.
                wymagania.Clear();
                wymagania.Add(new RequiredValueCondition { TagName = "ROW_AverageE", Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = 200 });
                wymagania.Add(new RequiredValueCondition { TagName = "ROW_Uy", Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = 0.6 });
                tabela.RecalculateSumUpForms(-1, new Dictionary<string, object>());
                tabela.Zamknij();
                // Zamknij stores the verdict under ROW_Evaluate, which is then read back from the
                // shared protocol.
                oceny[i] = NewProtocol().ustawienia.GetCustomControlValue(room, TableAndElements.TableR01, "ROW_Evaluate");
                Assert.False(string.IsNullOrEmpty(oceny[i]));
            }
            Assert.NotEqual(oceny[0], oceny[1]);
        }

        [Fact]
        public void ATopAnswerOfNoFailsTheVerdictOfTheIlluminanceTables()
        {
            NewProtocol();
            foreach (parentTableForm tabela in new parentTableForm[] { new tableR02Form(room), new tableR02dForm(room) })
            {
                Type typ = tabela.GetType();
                tabela.protocolTable.DeleteAllRows(null);
                tabela.LoadData();
                // Both rows get 300 and 280. The average of 290, the uniformity of 0.97 and the
                // other values all meet the requirements added below.
                tabela.AddNewDataRowInEndTable(2);
                foreach (string kolumna in tabela is tableR02Form ? new[] { "TAB_Middle", "TAB_Center" } : new[] { "TAB_Em" })
                    for (int i = 0; i < 2; i++)
                        tabela.valuePush(i, kolumna, i == 0 ? 300m : 280m);
                object norma = typ.GetField("_basicSettingsForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                List<RequiredValueCondition> wymagania = (List<RequiredValueCondition>)typeof(BasicMeasurementSettingsForm).GetField("requiredValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(norma);
                wymagania.Clear();
                foreach (KeyValuePair<string, double> w in new Dictionary<string, double> { { "ROW_AverageE", 200 }, { "ROW_Uy", 0.6 }, { "ROW_IntensityMiddle", 200 }, { "ROW_IntensityCenter", 0.5 }, { "ROW_EMaxOverMinMiddle", 0 } })
                    wymagania.Add(new RequiredValueCondition { TagName = w.Key, Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = w.Value });
                Func<string, SumUpForm> panel = n => (SumUpForm)typ.GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                string[] oceny = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    if (i == 1)
                        ((ComboBoxSumUpEntityForm)panel("_sumUpFormTop").SumUpEntitiesCollection[0]).SetChoiceByKey("2");
                    typ.GetMethod("RecalculateSumUpForms").Invoke(tabela, new object[] { -1, new Dictionary<string, object>() });
                    oceny[i] = panel("_sumUpFormBottom").SumUpEntitiesCollection.Cast<ValueSumUpEntityForm>().Single(e => e.ControlName == "ROW_Evaluate").Value;
                }
                Assert.NotEqual(oceny[0], oceny[1]);
                tabela.Zamknij();
            }
        }

        [Fact]
        public void AReadingEditedBesideAnOmittedRowChangesItsOwnResultInTheIlluminanceTables()
        {
            NewProtocol();
            foreach (parentTableForm tabela in new parentTableForm[] { new tableR01Form(room), new tableR02Form(room), new tableR02bForm(room), new tableR02cForm(room), new tableR02dForm(room), new tableR02eForm(room) })
            {
                Type typ = tabela.GetType();
                string kolumna = tabela is tableR02Form ? "TAB_Middle" : "TAB_Em";
                tabela.protocolTable.DeleteAllRows(null);
                tabela.LoadData();
                tabela.AddNewDataRowInEndTable(3);
                for (int i = 0; i < 3; i++)
                    foreach (string k in tabela is tableR02Form ? new[] { "TAB_Middle", "TAB_Center" } : new[] { kolumna })
                        tabela.valuePush(i, k, new[] { 300m, 200m, 400m }[i]);
                // Row 0 is given warning code 3 before the edits.
                tabela.protocolTable.SetWorningToRow(0, "", 3);
                SumUpForm wyniki = (SumUpForm)typ.GetField("_sumUpFormBottom", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                Func<string> pokazane = () => typ.Name + ": " + string.Join(" ", wyniki.SumUpEntitiesCollection.Cast<ValueSumUpEntityForm>().Select(w => w.Value));
                foreach (int wiersz in new[] { 1, 0, 2 })
                {
                    // Rows 1, 0 and 2 are edited to 500 plus their index. The results shown right
                    // after each edit must equal those from a full recalculation.
                    tabela.valuePush(wiersz, kolumna, 500m + wiersz);
                    string poEdycji = pokazane();
                    typ.GetMethod("RecalculateSumUpForms").Invoke(tabela, new object[] { -1, new Dictionary<string, object>() });
                    Assert.Equal(pokazane(), poEdycji);
                }
                tabela.Zamknij();
            }
        }

        [Fact]
        public void ASettingsChangeJudgesWithTheTopAnswersItReloads()
        {
            NewProtocol();
            foreach (parentTableForm tabela in new parentTableForm[] { new tableR01Form(room), new tableR05Form(room) })
            {
                Type typ = tabela.GetType();
                tabela.protocolTable.DeleteAllRows(null);
                tabela.LoadData();
                tabela.AddNewDataRowInEndTable(2);
                foreach (string kolumna in tabela is tableR05Form ? new[] { "TAB_EmLine1", "TAB_EmLine2", "TAB_EmLine3" } : new[] { "TAB_Em" })
                    for (int i = 0; i < 2; i++)
                        tabela.valuePush(i, kolumna, i == 0 ? 300m : 280m);
                object norma = typ.GetField("_basicSettingsForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                List<RequiredValueCondition> wymagania = (List<RequiredValueCondition>)typeof(BasicMeasurementSettingsForm).GetField("requiredValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(norma);
                wymagania.Clear();
                foreach (KeyValuePair<string, double> w in new Dictionary<string, double> { { "ROW_AverageE", 200 }, { "ROW_Uy", 0.6 }, { "ROW_Ul", 0.6 }, { "ROW_Uo", 0.6 }, { "ROW_Lsr", 200 } })
                    wymagania.Add(new RequiredValueCondition { TagName = w.Key, Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = w.Value });
                Func<string, SumUpForm> panel = n => (SumUpForm)typ.GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                ComboBoxSumUpEntityForm odpowiedz = (ComboBoxSumUpEntityForm)panel("_sumUpFormTop").SumUpEntitiesCollection[0];
                // The text for key 2 is stored as nie, and the answer is set back to key 1 before
                // the settings-change handler runs.
                odpowiedz.SetChoiceByKey("2");
                string nie = odpowiedz.Value;
                odpowiedz.SetChoiceByKey("1");
                Action zmiana = () => typ.GetMethod("OnBasicSettingsChanged", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabela, new object[] { null, EventArgs.Empty });
                string[] oceny = new string[2];
                for (int i = 0; i < 2; i++)
                {
                    // The stored answer that the settings change reloads: none (the default yes), then no.
                    Program.protokol.ustawienia.SetCustomControlValue(room, tabela.protocolTable.TypProtokolu, odpowiedz.ControlName, i == 0 ? "" : nie);
                    // OnBasicSettingsChanged is private and runs through reflection. It reloads
                    // the stored top answer before judging.
                    zmiana();
                    oceny[i] = panel("_sumUpFormBottom").SumUpEntitiesCollection.Single(e => e.ControlName == "ROW_Evaluate").Value;
                }
                if (tabela is tableR01Form)
                {
                    // The maintenance coefficient on a norm without an average requirement.
                    CheckBox wspolczynnik = (CheckBox)tabela.Controls.Find("checkBoxMaintenance", true)[0];
                    wspolczynnik.Checked = true;
                    // With the maintenance box checked and the average requirement removed, the
                    // verdict must still equal the one given for the stored no.
                    wymagania.RemoveAll(w => w.TagName == "ROW_AverageE");
                    zmiana();
                    Assert.Equal(oceny[1], panel("_sumUpFormBottom").SumUpEntitiesCollection.Single(e => e.ControlName == "ROW_Evaluate").Value);
                    wspolczynnik.Checked = false;
                }
                tabela.Zamknij();
                // The stored answer is reset to empty, so later tests on the shared room start
                // from the default.
                Program.protokol.ustawienia.SetCustomControlValue(room, tabela.protocolTable.TypProtokolu, odpowiedz.ControlName, "");
                Assert.NotEqual(oceny[0], oceny[1]);
            }
        }

        [Fact]
        public void TheSurroundingAreaLimitFollowsTheTaskAreaAverage()
        {
            NewProtocol();
            foreach (parentTableForm tabela in new parentTableForm[] { new tableR03Form(room), new tableR04Form(room) })
            {
                Type typ = tabela.GetType();
                BasicMeasurementSettingsFormTableR03 norma = (BasicMeasurementSettingsFormTableR03)typ.GetField("_basicSettingsForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tabela);
                List<RequiredValueCondition> wymagania = (List<RequiredValueCondition>)typeof(BasicMeasurementSettingsForm).GetField("requiredValues", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(norma);
                wymagania.Clear();
                // A task area below 200 lx asks of its surroundings what the task area measured.
                wymagania.Add(new RequiredTripleValueCondition { TagName = "ROW_AverageE", Condition = RequiredValueCondition.ConditionType.GreaterOrEqual, ConditionValue = 150 });
                // Readings 100 and 140 are passed to the private CalculateValues, which gives a
                // task area average of (100 + 140) / 2 = 120.
                typ.GetMethod("CalculateValues", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabela, new object[] { new List<string> { "100", "140" }, 1, -1 });
                typ.GetMethod("RecalculateSumUpForms").Invoke(tabela, new object[] { -1, new Dictionary<string, object>() });
                // The requirement of 150 exceeds that average, so the area 2 limit is expected to
                // equal the measured 120.
                Assert.Equal(typ.Name + " 120", typ.Name + " " + norma._requiredValuesCollection[0].Area2Value);
                tabela.Zamknij();
            }
        }
    }
}
