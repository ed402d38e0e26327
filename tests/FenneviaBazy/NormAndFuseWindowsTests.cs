/*
 * Runs the program's norm editor, the norms copy between program and protocol, the measuring
 * points picker and the autofill's fuse picker against the same globals Program.Main fills, and
 * asserts what ends in the stores. Every test gets a fresh temporary folder that holds both the
 * norms store and a new protocol file, built in the constructor and closed in Dispose. Dialogs are
 * driven through the imported helpers: answers are set up before the click or call that opens
 * them, and private handlers and fields are reached by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.BazaDanych.Fuses;
using Fennevia.DastawcyDanych.BazaDanych.NormsData;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.KontrolkiGlowne.NormEditor;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.Pomocnicze;
using Xunit;
using static Tests.FenneviaBazy.DatabaseWindowsTests;

namespace Tests.FenneviaBazy
{
    /// <summary>
    /// The norm editor and the autofill's fuse choice, with the program started as Program.Main starts
    /// it and a new protocol; the norms store is a fresh one in a temporary folder.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class NormAndFuseWindowsTests : IDisposable
    {
        public NormAndFuseWindowsTests()
        {
            // A GUID in the folder name keeps each test's norms store and protocol apart from any
            // other run.
            string dir = Path.Combine(Path.GetTempPath(), "fenneviaNormy" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Program.katalogEXE = Path.GetDirectoryName(typeof(Program).Assembly.Location) + "\\";
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            // The language path is read from the settings of the freshly built bazaDanych, so that
            // object must exist before interfaceLang.
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            // Both norms folders point at the temporary one, and this is set before MainFormClass
            // is built, so the windows created later see only this store.
            Program.bazaDanych.normsDatabase = new ProgramNormsDataHandler(dir, dir);
            Program.mainForm = new MainFormClass();
            Program.kryptonManager = Program.mainForm.kryptonManager;
            Program.protokol = new classProtokol(Path.Combine(dir, "p.dsf2"));
            // CreateNew must succeed or every test here would work on no protocol.
            Assert.True(Program.protokol.CreateNew(false, true));
        }

        public void Dispose()
        {
            Program.protokol.Close(false);
            // The global is cleared because the collection shares Program's statics across tests,
            // which xUnit runs one after another within a collection.
            Program.protokol = null;
        }

        [Fact]
        public void NormIsAddedThroughTheEditorAndAProtocolHoldsEachNormOnce()
        {
            using (NormSelectionForm okno = new NormSelectionForm())
            {
                okno.Show();
                // The second entry of the list is picked before the name dialog, and the norm's
                // stored type comes out as "2" below.
                Odpowiedz<comboBoxForm>(d => { Pole<ListBox>(d, "listBoxWartosci").SelectedIndex = 1; d.DialogResult = DialogResult.OK; });
                Odpowiedz<EditNormForm>(d => { Pole<TextBox>(d, "textNazwa").Text = "Norma Y"; Wywolaj(d, "buttonOK_Click"); });
                Wywolaj(okno, "OnAddProgramNormButtonClick");
            }
            // Assert.Single also proves the editor added the norm exactly once.
            DataRow norma = Assert.Single(Program.bazaDanych.normsDatabase.NormsData_GetNormsList().Select("NOR_Name = 'Norma Y'"));
            Assert.Equal("2", norma["NOR_Type"]);
            // Opened again, as the protocol is when it is opened, its norms stay as they were copied.
            Assert.Single(new ProtocolNormsDataHandler(Program.protokol, false).NormsData_GetNormsList().Select("NOR_Name = 'PN-EN 13201:2016'"));
        }

        [Fact]
        public void NormListedBeforeTheSelectedProtocolNormIsNotCopiedAgain()
        {
            // Both norms get type "1" so they appear in the program list the form fills.
            Program.bazaDanych.normsDatabase.NormsData_InsertIntoNorms("Norma A", "1", false);
            Program.bazaDanych.normsDatabase.NormsData_InsertIntoNorms("Norma B", "1", false);
            using (NormSelectionForm okno = new NormSelectionForm())
            {
                okno.Show();
                KryptonListBox program = Pole<KryptonListBox>(okno, "programNormsListBox");
                KryptonListBox protokol = Pole<KryptonListBox>(okno, "protocolNormsListBox");
                foreach (string nazwa in new[] { "Norma A", "Norma B" })
                {
                    // FindStringExact gives the row by its text, so the order the list sorts the
                    // norms in does not matter.
                    program.SelectedIndex = program.FindStringExact(nazwa);
                    Wywolaj(okno, "OnCopyToProtocolNormsButtonClick");
                }
                program.SelectedIndex = program.FindStringExact("Norma A");
                protokol.SelectedIndex = protokol.FindStringExact("Norma B");
                // Norma A is already in the protocol; the prompt that copying it again raises is
                // answered OK, yet the copy must still not be repeated.
                Odpowiedz<Form>(m => m.DialogResult = DialogResult.OK, okno);
                Wywolaj(okno, "OnCopyToProtocolNormsButtonClick");
                // The protocol list keeps Norma B selected after the refused copy.
                Assert.Equal("Norma B", protokol.ContainedControl.Text);
            }
            Assert.Single(new ProtocolNormsDataHandler(Program.protokol, false).NormsData_GetNormsList().Select("NOR_Name = 'Norma A'"));
        }

        [Fact]
        public void SubtypeAddedInTheEditorGetsTheTemplatesRequiredValues()
        {
            string normId = Program.bazaDanych.normsDatabase.NormsData_InsertIntoNorms("Norma Z", "1", false);
            using (EditNormForm okno = new EditNormForm(normId, EditNormForm.NormSource.Program))
            {
                okno.Show();
                Pole<Control>(okno, "textNowyTyp").Text = "T";
                // Adding the subtype needs its type first, since the subtype goes under the type
                // just created.
                Wywolaj(okno, "buttonDodajTyp_Click");
                Pole<Control>(okno, "textNowyPodtyp").Text = "S";
                Wywolaj(okno, "buttonDodajPodtyp_Click");
                DataTable wartosci = (DataTable)Pole<DataGridView>(okno, "dataGridWartosci").DataSource;
                // The new subtype's required values come from the program template, and
                // ROW_AverageE carries the "≥" sign.
                Assert.Equal("≥", Assert.Single(wartosci.Select("REQ_TagName = 'ROW_AverageE'"))["REQ_Sign"]);
            }
        }

        [Fact]
        public void NormEditorShowsAndTakesConditionsAsSigns()
        {
            string normId = Program.bazaDanych.normsDatabase.NormsData_InsertIntoNorms("Norma W", "1", false);
            string podtyp = Program.bazaDanych.normsDatabase.NormsData_InsertIntoSubTypes(Program.bazaDanych.normsDatabase.NormsData_InsertIntoTypes(normId, "T"), "S");
            // Template "1" fills the subtype's required values before the editor opens, so the
            // grid has rows to show.
            Program.bazaDanych.normsDatabase.NormsData_GenerateRequiredValuesFromProgramTemplate(podtyp, "1");
            using (EditNormForm okno = new EditNormForm(normId, EditNormForm.NormSource.Program))
            {
                okno.Show();
                DataGridView siatka = Pole<DataGridView>(okno, "dataGridWartosci");
                DataGridViewRow wiersz = siatka.Rows.Cast<DataGridViewRow>().Single(w => ((DataRowView)w.DataBoundItem)["REQ_TagName"].ToString() == "ROW_AverageE");
                // The stored sign is a code, and the grid shows it as a symbol through its
                // formatted value.
                Assert.Equal("≥", wiersz.Cells["REQ_Sign"].FormattedValue);
                // The sign column is placed right after the description column.
                Assert.Equal(siatka.Columns["REQ_Description"].DisplayIndex + 1, siatka.Columns["REQ_Sign"].DisplayIndex);
                siatka.CurrentCell = wiersz.Cells["REQ_Sign"];
                siatka.BeginEdit(true);
                ((ComboBox)siatka.EditingControl).SelectedItem = "≤";
                siatka.EndEdit();
            }
            // After the form closes, choosing "≤" is stored as code "3".
            Assert.Equal("3", Program.bazaDanych.normsDatabase.NormsData_GetRequiredValuesForSubtype(podtyp).Select("REQ_TagName = 'ROW_AverageE'")[0]["REQ_Sign"]);
        }

        [Fact]
        public void NewPointNameTypedForAnEmergencyLightingTableIsTaken()
        {
            long room = Program.protokol.ObiectTree.AddChild(0, "Room", 0, TreeElements.Room, "");
            Exception blad = null;
            classPunktyPomiarowe.CallbackPunktyPomiarowe wynik;
            using (Form okno = new Form())
            {
                tableR02eForm tabela = new tableR02eForm(room) { Dock = DockStyle.Fill };
                okno.Controls.Add(tabela);
                okno.Show();
                // The table gets a row and its name cell becomes current, so the picker is opened
                // for that cell.
                tabela.AddNewDataRowInEndTable(1);
                tabela.dataGridView.CurrentCell = tabela.dataGridView.Rows[0].Cells["TAB_Name"];
                Program.mainForm.ShowZakladkaEditProtocolTable(tabela);
                // The typed name matches no point, so the grid is empty; No in the prompt takes the name without storing it.
                Odpowiedz<frmPunktyPomiarowe>(d =>
                {
                    // A key-up with the 7 key fires the search filter on the typed text.
                    d.GetType().GetMethod("textBoxSearchPunkt_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(d, new object[] { null, new KeyEventArgs(Keys.D7) });
                    Odpowiedz<Form>(m => m.DialogResult = DialogResult.No, d);
                    // Reflection wraps any exception of the handler in TargetInvocationException;
                    // its inner exception is kept and the dialog is cancelled so it still closes
                    // and the assertions can run.
                    try { Wywolaj(d, "buttonOK_Click"); }
                    catch (TargetInvocationException e) { blad = e.InnerException; d.DialogResult = DialogResult.Cancel; }
                });
                // The picker is opened with "Punkt Q7" as the typed name, which the answer above
                // then confirms.
                wynik = Program.bazaDanych.PunktyPomiarowe.PunktyPomiarowe_ShowSelectPunkty(classPunktyPomiarowe.enumFiltryPunktowPomirowych.PunktyOdbiorcze, "Punkt Q7", (i, p) => { }, Rectangle.Empty, true);
                // The edit tab and the table are closed before the form is disposed.
                Program.mainForm.CloseZakladkaEditionProtocolTable();
                tabela.Zamknij();
            }
            Assert.Null(blad);
            Assert.Equal("Punkt Q7", wynik.punktName);
        }

        [Fact]
        public void FusesWindowFromTheAutofillShowsNoNameInItsTitleOrRibbon()
        {
            List<string> nazwy = new List<string>();
            using (frmAutoWypelnienie okno = new frmAutoWypelnienie())
            {
                okno.Show();
                Odpowiedz<frmFuses>(d =>
                {
                    List<object> elementy = new List<object>();
                    // Only tabs, groups and the items of triples are gathered; other kinds of
                    // group items are not checked.
                    foreach (KryptonRibbonTab zakladka in Pole<KryptonRibbon>(d, "kryptonRibbon1").RibbonTabs)
                    {
                        elementy.Add(zakladka);
                        foreach (KryptonRibbonGroup grupa in zakladka.Groups)
                        {
                            elementy.Add(grupa);
                            foreach (KryptonRibbonGroupTriple trojka in grupa.Items.OfType<KryptonRibbonGroupTriple>())
                                elementy.AddRange(trojka.Items);
                        }
                    }
                    foreach (object e in elementy)
                    {
                        // Buttons show their caption in TextLine1, tabs and groups in Text, so the
                        // first property found is used.
                        PropertyInfo tekst = e.GetType().GetProperty("TextLine1") ?? e.GetType().GetProperty("Text");
                        // An element whose caption equals its Tag counts as showing a name, and so
                        // does a form whose title equals its Name.
                        if (Equals(tekst.GetValue(e), e.GetType().GetProperty("Tag").GetValue(e)))
                            nazwy.Add(tekst.GetValue(e).ToString());
                    }
                    if (d.Text == d.Name)
                        nazwy.Add(d.Name);
                    // Cancel closes the picker without touching the autofill's fuse.
                    d.DialogResult = DialogResult.Cancel;
                });
                Wywolaj(okno, "buttonFuse_Click");
            }
            Assert.Empty(nazwy);
        }

        [Fact]
        public void AutofillWithNoFuseColumnOffersOvercurrentDevices()
        {
            using (frmAutoWypelnienie okno = new frmAutoWypelnienie())
            {
                okno.Show();
                // OK with nothing chosen in the picker still leaves a fuse of the overcurrent
                // type.
                Odpowiedz<frmFuses>(d => d.DialogResult = DialogResult.OK);
                Wywolaj(okno, "buttonFuse_Click");
                Assert.Equal(FuseType.Przetezeniowy, Pole<Fuse>(okno, "fuse").Typ);
            }
        }

        [Fact]
        public void FusePickerOpensOnTheFuseChosenBefore()
        {
            // A separate fuse base in its own temporary folder, with a trailing separator on the
            // path, replaces the program's so the test knows every fuse in it.
            bazaFuses baza = Program.bazaDanych.Bezpieczniki = new bazaFuses(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenneviaFuses" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar);
            long b, c;
            // Both characteristics get the same two currents, so C at 16 is one choice among four.
            baza.AddCharacteristic("B", FuseType.Przetezeniowy, out b);
            baza.AddCharacteristic("C", FuseType.Przetezeniowy, out c);
            foreach (long id in new[] { b, c })
                foreach (decimal prad in new[] { 10m, 16m })
                    baza.AddCharacteristicValue(id, prad, new List<decimal>());
            baza.AddFuse("S301", FuseType.Przetezeniowy, new List<long> { b, c });
            string wybor = null;
            using (frmAutoWypelnienie okno = new frmAutoWypelnienie())
            {
                okno.Show();
                // The first opening stores C at 16 A as the choice.
                Odpowiedz<frmFuses>(d => { Pole<controlFusesTable>(d, "kontrolkaChild").selectedCharName = "C"; Pole<controlFusesTable>(d, "kontrolkaChild").selectedIn = 16m; d.DialogResult = DialogResult.OK; });
                Wywolaj(okno, "buttonFuse_Click");
                // The second opening must come up with that choice selected: 16m formats as "16",
                // giving "S301 C 16".
                Odpowiedz<frmFuses>(d => { controlFusesTable t = Pole<controlFusesTable>(d, "kontrolkaChild"); wybor = t.selectedFuseName + " " + t.selectedCharName + " " + t.selectedIn; d.DialogResult = DialogResult.Cancel; });
                Wywolaj(okno, "buttonFuse_Click");
            }
            Assert.Equal("S301 C 16", wybor);
        }

        [Fact]
        public void FusePickerShowsTheGivenTrippingTimeInSecondsWithItsTrippingCurrent()
        {
            bazaFuses baza = Program.bazaDanych.Bezpieczniki = new bazaFuses(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenneviaFuses" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar);
            long b;
            baza.AddCharacteristic("B", FuseType.Przetezeniowy, out b);
            // Three current values are given for the 10 A rating; the picker reports 50 A as the
            // tripping current for the given time.
            baza.AddCharacteristicValue(b, 10m, new List<decimal> { 70m, 60m, 50m });
            baza.AddFuse("S301", FuseType.Przetezeniowy, new List<long> { b });
            string opis = null;
            Odpowiedz<frmFuses>(d => { opis = Pole<KryptonLabel>(d, "labelInfo").Text; d.DialogResult = DialogResult.Cancel; });
            baza.Fuse_SelectFuse(new Fuse { Name = "S301", Characteristic = "B", In = 10m, ta = 0.4m }, null, Rectangle.Empty, false, true);
            // 0.4m is formatted with the current culture, the same way the label builds its text,
            // so the decimal separator matches on any culture.
            Assert.EndsWith("ta[s]=" + 0.4m + "; Ia[A]=50", opis);
        }

        [Fact]
        public void FuseBaseClearDialogLeftWithItsStandardButtonKeepsTheFuses()
        {
            bazaFuses baza = Program.bazaDanych.Bezpieczniki = new bazaFuses(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "fenneviaFuses" + Guid.NewGuid().ToString("N"))).FullName + Path.DirectorySeparatorChar);
            long b;
            baza.AddCharacteristic("B", FuseType.Przetezeniowy, out b);
            baza.AddFuse("S301", FuseType.Przetezeniowy, new List<long> { b });
            Odpowiedz<frmFuses>(d =>
            {
                // The common button is the dialog's last one, after its two commands.
                Odpowiedz<Form>(m => m.Controls[0].Controls.OfType<Button>().Last().PerformClick(), d);
                Wywolaj(d, "itemClear_Click");
                d.DialogResult = DialogResult.Cancel;
            });
            // The fuse list opens, runs the answer above, and after it the fuse must still be
            // there.
            baza.Fuse_ShowFuseList();
            Assert.True(baza.checkFuseExist("S301", FuseType.Przetezeniowy));
        }
    }
}
