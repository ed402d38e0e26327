/*
 * Reproduces the program's start-up and shutdown for tests, then checks the first run, the main
 * window, protocol save and reopen cycles, the undo engine and texts left untranslated. The
 * collection fixture points XDG_DATA_HOME at a fresh temporary folder once per run of the
 * collection, so the settings and stores that Start creates land there. Start clears Program's
 * static state and then builds, in order, the settings, the database, the language, the
 * registration and the main form, answering the first-run wizard when it appears. End disposes
 * what Start built, and each test here pairs the two calls. Raw walks a control tree and collects
 * texts that look like keys.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.KontrolkiGlowne;
using Fennevia.KontrolkiGlowne.FirstStart;
using Fennevia.KontrolkiGlowne.badania;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.KontrolkiGlowne.definitinControl;
using Fennevia.KontrolkiGlowne.importDanych;
using Fennevia.KontrolkiGlowne.ImportOldFiles;
using Fennevia.KontrolkiGlowne.NormEditor;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.Pomocnicze;
using Xunit;

namespace Tests.Fennevia
{
    /// <summary>
    /// The tests that set Program's fields run one after another, on a data folder of their own
    /// (XDG_DATA_HOME, under which Mono keeps the program's settings), so the user's is left alone.
    /// </summary>
    [CollectionDefinition("Fennevia.Program")]
    public class FenneviaProgramCollection : ICollectionFixture<FenneviaProgramCollection.OwnDataFolder>
    {
        /// <summary>
        /// xUnit creates one instance of a collection fixture before the collection's first test,
        /// so the variable is set once and every test in the collection shares that folder.
        /// </summary>
        public class OwnDataFolder
        {
            public OwnDataFolder()
            {
                // The "N" format gives 32 hex digits without hyphens, so each run gets a folder
                // name no earlier run used; the folder itself is not created here.
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "fennevia-tests-" + Guid.NewGuid().ToString("N")));
            }
        }
    }

    /// <summary>
    /// The program started as Program.Main starts it, in the settings folder of the test host.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class StartTests
    {
        /// <summary>
        /// Path of the all-users settings file; whether it exists is how Start tells a first run
        /// from a later one, and the first-run test deletes the files beside it.
        /// </summary>
        static string Settings { get { return defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser); } }

        /// <summary>
        /// Program.Main's steps up to Application.Run: the first-run wizard, when it shows, is
        /// answered OK. Returns whether it showed.
        /// </summary>
        internal static bool Start()
        {
            // A start has no protocol and no window open (other tests in this process may leave theirs).
            Program.protokol = null;
            // The open forms are copied into an array before any is disposed, because disposing a
            // form removes it from Application.OpenForms and enumerating a collection while it
            // changes fails.
            Form[] otwarte = new Form[Application.OpenForms.Count];
            ((System.Collections.ICollection)Application.OpenForms).CopyTo(otwarte, 0);
            foreach (Form otwarta in otwarte)
                otwarta.Dispose();
            // The assembly's folder, with a backslash appended so that file names can be
            // concatenated onto it.
            Program.katalogEXE = Path.GetDirectoryName(typeof(Program).Assembly.Location) + "\\";
            // Read before anything below is constructed, so the answer reflects the state on entry
            // rather than files the constructors may write.
            bool first = !File.Exists(Settings);
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            // A non-zero errorCode stops the test here instead of letting it fail later with less
            // detail.
            Assert.Equal(0, Program.bazaDanych.errorCode);
            // The order matters here: the language path comes from the user settings inside
            // bazaDanych, so the database must exist first, and the next line loads its data for
            // the language just read.
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            Registration.Initialise(262144u, false, Program.Lang.WczytajJezyk());
            Program.mainForm = new MainFormClass();
            // An empty array, not null, since nothing is passed on a command line.
            Program.mainForm.startArguments = new string[0];
            Program.kryptonManager = Program.mainForm.kryptonManager;
            if (first)
            {
                using (frmFirstStart kreator = new frmFirstStart())
                {
                    // ShowDialog blocks until the wizard closes, so its OK button is clicked from
                    // the Shown event; Controls.Find searches every descendant, and [0] takes the
                    // first match.
                    kreator.Shown += (s, e) => ((IButtonControl)kreator.Controls.Find("buttonOk", true)[0]).PerformClick();
                    Assert.Equal(DialogResult.OK, kreator.ShowDialog());
                }
            }
            // True only when no settings file existed on entry.
            return first;
        }

        /// <summary>
        /// What Program.Main does once the main window has closed.
        /// </summary>
        internal static void End()
        {
            // The main form goes first, then the settings, then the database.
            Program.mainForm.Dispose();
            Program.adminProgramSetting.Dispose();
            Program.bazaDanych.Dispose();
        }

        /// <summary>
        /// Deleting the settings and every store forces the first-run path; the second Start must
        /// then find the settings file and skip the wizard.
        /// </summary>
        [Fact]
        public void FirstStartCreatesTheSettingsAndDatabases()
        {
            // The settings folder, found by cutting "setting.xml" off the end of the path, so this
            // relies on that file name.
            string katalog = Settings.Remove(Settings.Length - "setting.xml".Length);
            foreach (string plik in new[] { "setting.xml", "setting.db", "uniwersalData.db5", "Faktury.db5", "Fuses.db5", "point.db5", "norms.db5" })
                File.Delete(katalog + plik);
            Assert.True(Start());
            foreach (string plik in new[] { "setting.db", "uniwersalData.db5", "Faktury.db5", "Fuses.db5", "point.db5", "norms.db5" })
                Assert.True(File.Exists(katalog + plik), plik);
            End();
            // The settings file must exist after End, or the next start would again count as a
            // first one.
            Assert.True(File.Exists(Settings));
            Assert.False(Start());
            End();
        }

        [Fact]
        public void MainWindowOpensOnTheStartPageWithTheLanguagesUnderData()
        {
            Start();
            Program.mainForm.Show();
            // Pumps messages for at most 100 rounds until the start page control has been added,
            // and stops early once it appears.
            for (int i = 0; i < 100 && !Program.mainForm.Controls.ContainsKey("startControlClass"); i++)
                Application.DoEvents();
            Assert.True(Program.mainForm.Controls["startControlClass"].Visible);
            // ItemsLangMenu is private, so it is read by reflection; its first item must show the
            // text "PL".
            KryptonContextMenuItems jezyki = (KryptonContextMenuItems)typeof(MainFormClass).GetField("ItemsLangMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.mainForm);
            Assert.Equal("PL", ((KryptonContextMenuItem)jezyki.Items[0]).Text);
            End();
        }

        [Fact]
        public void NewProtocolIsSavedClosedAndOpenedAgain()
        {
            Start();
            string plik = Path.Combine(Path.GetTempPath(), "start-test.dsf2");
            File.Delete(plik);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            Program.protokol.mainInformationData.TytulProtokolu = "Hala A";
            // An older settings version, so the opening upgrades it: a rounding of "0" is the user's.
            Program.protokol.ustawienia.SetValue("TableR01.TAB_Em.round", "0");
            Program.protokol.ustawienia.SetValue("VersionSettin", "11");
            Program.protokol.Save();
            Assert.True(Program.mainForm.ZamknijProtokol());
            Assert.Null(Program.protokol);
            // Closing must have put the file first in the list of recently opened protocols.
            Assert.Equal(plik, Program.bazaDanych.ListaOstatnioOtwartychGet[0].path);
            Assert.True(Program.mainForm.OtworzProtokol(plik));
            Assert.Equal("Hala A", Program.protokol.mainInformationData.TytulProtokolu);
            Assert.Equal("0", Program.protokol.ustawienia.GetValue("TableR01.TAB_Em.round"));
            // The timer is armed before the close, because the close blocks while its modal
            // question is open; any modal form other than the main form is answered No.
            Tests.FenneviaBazy.DatabaseWindowsTests.Odpowiedz<Form>(m => m.DialogResult = DialogResult.No, Program.mainForm);
            Program.mainForm.ZamknijProtokol();
            End();
        }

        [Fact]
        public void ClosingUnsavedEndsTheUndoTransaction()
        {
            // Runs without Start, on an in-memory SQLite connection, so it touches no files and no
            // Program state.
            using (System.Data.SQLite.SQLiteConnection polaczenie = new System.Data.SQLite.SQLiteConnection("Data Source=:memory:"))
            {
                polaczenie.Open();
                UndoEngine cofnij = new UndoEngine(polaczenie);
                Assert.True(cofnij.CreateNewUndoPoint("a"));
                cofnij.Close(false);
                // AutoCommit true means that no transaction is open on the connection anymore, so
                // Close(false) ended the one left open by the undo point.
                Assert.True(polaczenie.AutoCommit);
            }
        }

        [Fact]
        public void ProtocolSavedAsANewNameKeepsItsContentThroughLaterSaves()
        {
            Start();
            string plik = Path.Combine(Path.GetTempPath(), "start-test.dsf2"), nowy = Path.Combine(Path.GetTempPath(), "start-test-as.dsf2");
            File.Delete(plik);
            File.Delete(nowy);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            Program.protokol.mainInformationData.TytulProtokolu = "Hala A";
            Program.protokol.isModified = true;
            // After SaveAs, Save must write to the new name: reopening nowy must show both the
            // title set before the rename and the weather set after it.
            Program.protokol.SaveAs(nowy);
            Program.protokol.mainInformationData.Pogoda = "Sun";
            Program.protokol.Save();
            Assert.Equal("Hala A", Program.protokol.mainInformationData.TytulProtokolu);
            Assert.True(Program.mainForm.ZamknijProtokol());
            Assert.True(Program.mainForm.OtworzProtokol(nowy));
            Assert.Equal(new[] { "Hala A", "Sun" }, new[] { Program.protokol.mainInformationData.TytulProtokolu, Program.protokol.mainInformationData.Pogoda });
            Program.mainForm.ZamknijProtokol();
            End();
        }

        /// <summary>
        /// Texts still raw: a visible label, button, box, page, menu item, column header or window title that shows
        /// its own name or a key (no space; a_b, a lower-case letter before a capital, or a group number);
        /// columns are checked in every grid.
        /// </summary>
        static void Raw(Control kontrolka, List<string> surowe)
        {
            // Holds only this control's own texts; its children are handled by the recursion at
            // the end.
            List<string> teksty = new List<string>();
            if (kontrolka is Label || kontrolka is ButtonBase || kontrolka is GroupBox || kontrolka is TabPage || kontrolka is Form)
                teksty.Add(kontrolka.Text);
            if (kontrolka.ContextMenuStrip != null)
                foreach (ToolStripItem pozycja in kontrolka.ContextMenuStrip.Items) teksty.Add(pozycja.Text);
            if (kontrolka is DataGridView)
                foreach (DataGridViewColumn kolumna in ((DataGridView)kontrolka).Columns) if (kolumna.Visible) teksty.Add(kolumna.HeaderText);
            // Because && binds tighter than ||, a text is raw if it equals the control's non-empty
            // name, or if it has no space and matches the pattern. For example, "TAB_Em" matches
            // \w_\w, "buttonOk" matches [a-z][A-Z] and "Group3" matches ^Group\d, while any text
            // containing a space passes.
            foreach (string tekst in teksty)
                if (kontrolka.Visible && (tekst == kontrolka.Name && tekst != "" || !tekst.Contains(" ") && Regex.IsMatch(tekst, @"\w_\w|[a-z][A-Z]|^Group\d")))
                    surowe.Add(kontrolka.Name + ": " + tekst);
            // Recurses into every child whatever its visibility; the visibility test above applies
            // to each control on its own.
            foreach (Control dziecko in kontrolka.Controls)
                Raw(dziecko, surowe);
        }

        /// <summary>
        /// Scans the start page, the definition and room views, an open table and ten dialogs, then
        /// asserts that nothing raw was found.
        /// </summary>
        [Fact]
        public void WindowsDialogsAndTablesShowTextsNotKeys()
        {
            Start();
            List<string> surowe = new List<string>();
            Program.mainForm.Show();
            for (int i = 0; i < 100 && !Program.mainForm.Controls.ContainsKey("startControlClass"); i++)
                Application.DoEvents();
            Raw(Program.mainForm, surowe);
            string plik = Path.Combine(Path.GetTempPath(), "lang-test.dsf2");
            File.Delete(plik);
            Assert.True(Program.mainForm.CreateNew(plik, true));
            // Adds a room under node 0; the returned id is used below to select it.
            int pokoj = Program.protokol.ObiectTree.AddChild(0, "Pokój", 0, TreeElements.Room, "");
            foreach (string wezel in new[] { "DEFINITION", pokoj.ToString() })
            {
                // Setting the current node switches the view, and DoEvents lets it be built before
                // it is scanned.
                Program.protokol.ObiectTree.CurrentTREk_1_ID = wezel;
                Application.DoEvents();
                Raw(Program.mainForm, surowe);
            }
            // TryOpenTable is private on the child window, so it is invoked by reflection to open
            // table R01.
            typeof(mainObiectBadania).GetMethod("TryOpenTable", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.mainForm.kontrolkaChild.oknoDziecka, new object[] { TableAndElements.TableR01 });
            Raw(Program.mainForm, surowe);
            foreach (Form okno in new Form[] { new frmCalc(), new frmIlosc(), new frmAutoWypelnienie(), new frmWorning(), new frmImportFromSchematic(),
                new frmPunktyPomiarowe(), new NormSelectionForm(), new frmProgramOptions(), new frmAktyPrawnePreview(), new frmOldFoton() })
            {
                okno.Show();
                Raw(okno, surowe);
                // Each window is disposed before the next one is created, so only one extra window
                // is open at a time.
                okno.Dispose();
            }
            Program.mainForm.kontrolkaChild.ZamknijOknoDziecka();
            Program.protokol.Save();
            Program.mainForm.ZamknijProtokol();
            End();
            // Asserted after End so that the program is torn down even when raw texts were found;
            // the failure message lists each one as "name: text".
            Assert.True(surowe.Count == 0, string.Join("\n", surowe));
        }
    }
}
