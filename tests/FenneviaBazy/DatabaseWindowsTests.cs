/*
 * Drives the database windows for inspectors, meters, firms and places, invoices, fuses and
 * characteristics, norms, measuring points and a combo list as a user would. Before each test the
 * constructor builds a bazaDanychClass without running its constructor, fills only its five stores
 * over a fresh temporary folder with a minimal language file, and installs it in Program. Pole and
 * Wywolaj reach private fields and click handlers by reflection. Odpowiedz arms a timer before the
 * call that opens a modal dialog, and the dialog's own message loop fires the tick that answers
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.BazaDanych.NormsData;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Faktury;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData.Fuses;
using Fennevia.KontrolkiGlowne.NormEditor;
using Fennevia.KontrolkiGlowne.badania.tabele;
using Fennevia.Pomocnicze;
using Xunit;
using EditPunkt = Fennevia.DastawcyDanych.BazaDanych.LangData.PunktyPomiarowe.frmEditPunktPomiarowy;

namespace Tests.FenneviaBazy
{
    /// <summary>
    /// The database windows over fresh stores in a temporary data folder, each driven as a user
    /// would: a timer answers the modal dialog the window opens.
    /// </summary>
    [Collection("Fennevia.Program")]
    public class DatabaseWindowsTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder and empty
        /// stores.
        /// </summary>
        public DatabaseWindowsTests()
        {
            // Ends with a separator because the file names below are concatenated directly onto
            // it.
            string dir = Path.Combine(Path.GetTempPath(), "fenneviaBazy" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            File.WriteAllText(dir + "lang.xml", "<Settings><Lang><Code value=\"PL\"/></Lang></Settings>");
            Program.katalogEXE = dir;
            Program.interfaceLang = new myLang3(dir + "lang.xml", "Settings");
            // GetUninitializedObject skips the class's constructor and field initialisers, so only
            // the five stores assigned below are set and every other field keeps its default
            // value.
            bazaDanychClass baza = (bazaDanychClass)FormatterServices.GetUninitializedObject(typeof(bazaDanychClass));
            baza.Zasoby = new classUniwersalDataBase(dir);
            baza.bazaFaktur = new classBazaFaktur(dir);
            baza.Bezpieczniki = new bazaFuses(dir);
            baza.PunktyPomiarowe = new classPunktyPomiarowe(dir, dir);
            baza.normsDatabase = new ProgramNormsDataHandler(dir, dir);
            Program.bazaDanych = baza;
        }

        /// <summary>
        /// Looks the field up on the object's runtime type, public or not; an unknown name makes
        /// GetField return null, so the call then throws NullReferenceException.
        /// </summary>
        internal static T Pole<T>(object o, string nazwa)
        {
            return (T)o.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        internal static void Wywolaj(object o, string metoda)
        {
            // Calls a non-public instance handler with a null sender and EventArgs.Empty, the way
            // a click would, without needing the button.
            o.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs odpowiedz on the next modal dialog of type T, other than pomin, once it shows.
        /// </summary>
        internal static void Odpowiedz<T>(Action<T> odpowiedz, Form pomin = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which includes the loop
            // of a running ShowDialog, so it can reach a dialog while the caller is blocked.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Modal is true only for a form shown with ShowDialog; pomin excludes a form
                    // that would otherwise match, for example when T is Form.
                    if (f is T && f != pomin && f.Visible && f.Modal)
                    {
                        // Stopped before the answer runs, so one timer answers one dialog, and an
                        // answer that opens a further dialog can arm its own timer.
                        t.Stop();
                        // Setting DialogResult on a modal form closes it, and the blocked
                        // ShowDialog returns that value.
                        odpowiedz((T)f);
                        return;
                    }
                }
            };
            // Must be started before the call that shows the dialog, because that call does not
            // return until the dialog closes.
            t.Start();
        }

        [Fact]
        public void InspectorIsAddedEditedAndFound()
        {
            using (frmPomiarowcy okno = new frmPomiarowcy())
            {
                okno.Show();
                Odpowiedz<frmDodajPomiarowca>(d => { d.imie = "Jan"; d.nazwisko = "Kowalski"; d.dataWaznosciUprawnien = new DateTime(2030, 1, 2); d.DialogResult = DialogResult.OK; });
                Wywolaj(okno, "buttonDodaj_Click");
                // Edit reopens the dialog on the saved inspector: the expiry date must come back
                // unchanged, and only the position is altered.
                Odpowiedz<frmDodajPomiarowca>(d => { Assert.Equal(new DateTime(2030, 1, 2), d.dataWaznosciUprawnien); d.stanowisko = "Kierownik"; d.DialogResult = DialogResult.OK; });
                Wywolaj(okno, "buttonEdytuj_Click");
                // Filtering by the new position "Kierownik" must find the edited person.
                Assert.Equal("Kowalski", Program.bazaDanych.Zasoby.DajOsoby("Kierownik").Rows[0]["OSO_Nazwisko"]);
                Pole<TextBox>(okno, "textSzukaj").Text = "Nowak";
                // The grid follows the search box without a click, and a name no one has leaves it
                // empty.
                Assert.Empty(Pole<DataGridView>(okno, "dataGridOsoby").Rows);
            }
        }

        [Fact]
        public void MeterIsAddedAndEditedThroughTheStoresOwnDialogCall()
        {
            classUniwersalDataBase zasoby = Program.bazaDanych.Zasoby;
            using (frmMierniki okno = new frmMierniki())
            {
                okno.Show();
                Odpowiedz<frmDodajMiernik>(d => { d.producent = "Telbetor"; d.nazwa = "MPI-530"; d.SN = "A100"; d.DialogResult = DialogResult.OK; });
                Wywolaj(okno, "buttonDodaj_Click");
                // The dialog's save button stays disabled until a PIN is given.
                Odpowiedz<frmDodajMiernik>(d => { Assert.False(d.ribbonButton1.Enabled); d.PIN = "1234"; Assert.True(d.ribbonButton1.Enabled); d.DialogResult = DialogResult.OK; });
                // The store method itself opens the edit dialog, with the window as owner, and a
                // positive result is expected.
                Assert.True(zasoby.UpdateMeterInMainBase(okno, "Telbetor", "MPI-530", "A100") > 0);
                Assert.Equal("1234", zasoby.DajMierniki(null).Rows[0]["MIE_PIN"]);
            }
        }

        [Fact]
        public void FirmsAndPlacesAreAddedEditedDeletedAndReopened()
        {
            using (frmFirmy okno = new frmFirmy())
            {
                okno.Show();
                foreach (string nazwa in new[] { "Firma A", "Firma B", "Hala", "Biuro" })
                {
                    // The name's prefix chooses both the column the indexer fills and the add
                    // button clicked below, giving two firms and two places.
                    Odpowiedz<frmDaneFirmy>(d => { d[nazwa.StartsWith("Firma") ? "WLA_Nazwa" : "MIE_Nazwa"] = nazwa; d.DialogResult = DialogResult.OK; });
                    Wywolaj(okno, nazwa.StartsWith("Firma") ? "buttonDodajFirme_Click" : "buttonDodajMiejsce_Click");
                }
                // Edit acts on the current firm, the first row, so the dialog must show "Firma A".
                Odpowiedz<frmDaneFirmy>(d => { Assert.Equal("Firma A", d["WLA_Nazwa"]); d["WLA_NIP"] = "123"; d.DialogResult = DialogResult.OK; });
                Wywolaj(okno, "buttonEdytujFirme_Click");
                // Answers the delete confirmation; any modal form counts except the window itself.
                Odpowiedz<Form>(m => m.DialogResult = DialogResult.Yes, okno);
                // Deletes the current place; the reopened window later shows only "Biuro".
                Wywolaj(okno, "buttonUsunMiejsce_Click");
                DataGridView firmy = Pole<DataGridView>(okno, "dataGridFirmy");
                // Selects the second firm so that it is the one deleted.
                firmy.CurrentCell = firmy.Rows[1].Cells["WLA_Nazwa"];
                Odpowiedz<Form>(m => m.DialogResult = DialogResult.Yes, okno);
                Wywolaj(okno, "buttonUsunFirme_Click");
            }
            // A new window reloads from the store, so the checks below see what was saved, not the
            // first window's grids.
            using (frmFirmy okno = new frmFirmy())
            {
                okno.Show();
                DataGridView firmy = Pole<DataGridView>(okno, "dataGridFirmy");
                Assert.Single(firmy.Rows);
                Assert.Equal("123", firmy.Rows[0].Cells["WLA_NIP"].Value);
                // The id column must be hidden.
                Assert.False(firmy.Columns["WLAk_1_ID"].Visible);
                DataGridViewRow miejsce = (DataGridViewRow)Assert.Single(Pole<DataGridView>(okno, "dataGridMiejsca").Rows);
                Assert.Equal("Biuro", miejsce.Cells["MIE_Nazwa"].Value);
            }
        }

        [Fact]
        public void AFailedUpgradeStepIsShown()
        {
            string dir = Program.katalogEXE;
            // The test's store is closed so that its file can be copied and a store opened again
            // on the same folder.
            Program.bazaDanych.Zasoby.Dispose();
            Directory.CreateDirectory(dir + "Data");
            // The fresh store file is copied into a Data subfolder before the store is reopened on
            // dir.
            File.Copy(dir + "uniwersalData.db5", dir + "Data/uniwersalData.db5");
            using (classUniwersalDataBase zasoby = new classUniwersalDataBase(dir))
            {
                zasoby.DodajWlasciciel("Firma A", "", "", "", "", "", "", "", "", "");
                // Marked version 4 though it has the tax-number column already, so the step to 5 fails.
                new SQLiteCommand("UPDATE `Config` SET `CON_Value` = '4'", Pole<SQLiteConnection>(zasoby, "_connection")).ExecuteNonQuery();
            }
            // Set by the answer, which accepts any modal form, so the assertion only proves that
            // some dialog appeared while the store was opened.
            bool pokazano = false;
            Odpowiedz<Form>(m => { pokazano = true; m.DialogResult = DialogResult.OK; });
            new classUniwersalDataBase(dir).Dispose();
            Assert.True(pokazano);
        }

        [Fact]
        public void InvoiceListFiltersByBuyer()
        {
            // A complete invoice, unlike the next one, which leaves its dates and payment fields
            // unset.
            Program.bazaDanych.bazaFaktur.DodanieFaktury(new ClassDaneFaktury { sprzedawca = "S", nabywca = "Nabywca X", numerFaktury = 7, year = 2026, dataWystawienia = DateTime.Today, dataSprzedazy = DateTime.Today, formaPlatnosci = "", terminPlatnosci = "", numerProtokolu = "" });
            // An invoice with no payment form given is not saved, and the caller is told.
            Assert.Throws<NullReferenceException>(() => Program.bazaDanych.bazaFaktur.DodanieFaktury(new ClassDaneFaktury { sprzedawca = "S", nabywca = "Nabywca Y", numerFaktury = 8, year = 2026 }));
            using (frmBazaFaktur okno = new frmBazaFaktur())
            {
                okno.Show();
                // One invoice is listed; the buyer filter "Q" matches none.
                Assert.Single(Pole<DataGridView>(okno, "dataGridFaktury").Rows);
                Pole<TextBox>(okno, "textNabywca").Text = "Q";
                Assert.Empty(Pole<DataGridView>(okno, "dataGridFaktury").Rows);
            }
        }

        [Fact]
        public void FuseWithItsCharacteristicIsBuiltAndSelected()
        {
            bazaFuses baza = Program.bazaDanych.Bezpieczniki;
            // The answer clicks the dialog's own OK handler instead of setting DialogResult, so
            // the dialog's saving code runs.
            Odpowiedz<frmNameCharacteristicEdit>(d => { Pole<TextBox>(d, "textNazwa").Text = "gG"; Wywolaj(d, "buttonOK_Click"); });
            long id;
            FuseType typ;
            // The static call shows the dialog and returns the new characteristic's id and type
            // through its out parameters.
            Assert.True(frmNameCharacteristicEdit.AddNewCharacteristic(null, out id, out typ));
            using (Form okno = new Form())
            {
                controlCharacteristicFuseTable wartosci = new controlCharacteristicFuseTable();
                controlFusesTable bezpieczniki = new controlFusesTable();
                okno.Controls.Add(wartosci);
                okno.Controls.Add(bezpieczniki);
                okno.Show();
                wartosci.LoadCharacteristic(id, typ);
                wartosci.AddNewRow();
                ((DataTable)Pole<DataGridView>(wartosci, "dataGridWartosci").DataSource).Rows[0]["CHA_400"] = 80.0;
                Assert.Equal(80m, baza.GetIa("gG", 1m, "400"));

                string wybor = null;
                // The handler records its four arguments joined by spaces.
                bezpieczniki.selectedFuseChange += (t, f, c, In) => wybor = t + " " + f + " " + c + " " + In;
                bezpieczniki.SetTyp(FuseType.Przetezeniowy);
                bezpieczniki.AddNewFuse();
                Pole<TextBox>(bezpieczniki, "textNazwa").Text = "WTN";
                Pole<CheckedListBox>(bezpieczniki, "checkedListChar").SetItemChecked(0, true);
                Wywolaj(bezpieczniki, "buttonZapisz_Click");
                // Choosing the characteristic and then the current must raise the event once more,
                // giving "Przetezeniowy WTN gG 1".
                bezpieczniki.selectedCharName = "gG";
                bezpieczniki.selectedIn = 1m;
                Assert.Equal("Przetezeniowy WTN gG 1", wybor);
            }
        }

        [Fact]
        public void CharacteristicNameMustBeNew()
        {
            long id;
            // "gG" exists already, so typing it again below must be refused.
            Program.bazaDanych.Bezpieczniki.AddCharacteristic("gG", FuseType.Przetezeniowy, out id);
            string nazwa = "aM";
            Odpowiedz<frmNameCharacteristicEdit>(d =>
            {
                Pole<TextBox>(d, "textNazwa").Text = "gG";
                // Answers the message the duplicate name raises; d is excluded because the
                // characteristic dialog is itself modal and would otherwise match.
                Odpowiedz<Form>(m => m.DialogResult = DialogResult.OK, d);
                Wywolaj(d, "buttonOK_Click");
                // None means the dialog stayed open after refusing the name.
                Assert.Equal(DialogResult.None, d.DialogResult);
                d.DialogResult = DialogResult.Cancel;
            });
            // Cancelling makes EditCharacteristic return false.
            Assert.False(frmNameCharacteristicEdit.EditCharacteristic(null, ref nazwa, FuseType.Przetezeniowy));
        }

        [Fact]
        public void FuseListFiltersByNameAndAReimportedCurrentWithADecimalCommaKeepsOneRow()
        {
            bazaFuses baza = Program.bazaDanych.Bezpieczniki;
            long id;
            baza.AddCharacteristic("gG", FuseType.Przetezeniowy, out id);
            baza.AddFuse("WTS", FuseType.Przetezeniowy, new List<long> { id });
            baza.AddFuse("S301", FuseType.Przetezeniowy, new List<long> { id });
            baza.AddFuse("WTN", FuseType.Przetezeniowy, new List<long> { id });
            using (Form okno = new Form())
            {
                controlFusesTable bezpieczniki = new controlFusesTable();
                okno.Controls.Add(bezpieczniki);
                okno.Show();
                bezpieczniki.SetTyp(FuseType.Przetezeniowy);
                // "WT" keeps WTN and WTS and drops S301; the expected order is by name, although
                // WTS was added first.
                Pole<Control>(bezpieczniki, "textFiltr").Text = "WT";
                ListBox lista = Pole<ListBox>(bezpieczniki, "listBoxFuses");
                Assert.Equal(new[] { "WTN", "WTS" }, lista.Items.Cast<DataRowView>().Select(w => w["FUS_Name"]));
            }
            // The program runs in the Polish culture; importing the same characteristic again replaces its 2,5 A row.
            DataTable dane = new DataTable();
            // A single row for 2.5 A, with the six time columns as decimals.
            foreach (string kolumna in new[] { "Cha_In", "Cha_100", "Cha_200", "Cha_400", "Cha_500", "Cha_1000", "Cha_5000" })
                dane.Columns.Add(kolumna, typeof(decimal));
            dane.Rows.Add(2.5m, 12.5m, 10m, 7.5m, 5m, 2.5m, 1.25m);
            CultureInfo przed = System.Threading.Thread.CurrentThread.CurrentCulture;
            // In pl-PL the decimal separator is a comma; the finally block below restores the
            // earlier culture so later tests keep the host's.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                // The same data is imported twice in Update mode, and the assertion below requires
                // one row after both imports.
                baza.AddCharacteristic("gG", FuseType.Przetezeniowy, dane, bazaFuses.FuseEditMode.Update);
                baza.AddCharacteristic("gG", FuseType.Przetezeniowy, dane, bazaFuses.FuseEditMode.Update);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = przed;
            }
            Assert.Single(baza.GetIn(id, decimal.MinValue).Rows);
        }

        [Fact]
        public void NormGetsTypeSubtypeValueAndNewName()
        {
            ProgramNormsDataHandler normy = Program.bazaDanych.normsDatabase;
            // A norm inserted directly, which the window then renames.
            string id = normy.NormsData_InsertIntoNorms("!!!", "1", true);
            using (EditNormForm okno = new EditNormForm(id, EditNormForm.NormSource.Program))
            {
                okno.Show();
                Pole<TextBox>(okno, "textNowyTyp").Text = "Typ A";
                Wywolaj(okno, "buttonDodajTyp_Click");
                Pole<TextBox>(okno, "textNowyPodtyp").Text = "Podtyp 1";
                Wywolaj(okno, "buttonDodajPodtyp_Click");
                // Reads back the ids of the type and subtype that the two clicks added.
                string typ = normy.NormsData_GetTypesForNorm(id).Rows[0]["TYPk_1_ID"].ToString();
                string podtyp = normy.NormsData_GetSubtypesForType(typ).Rows[0]["SUBk_1_ID"].ToString();
                // A required value inserted through the store's private connection, with the
                // subtype id passed as a parameter.
                SQLiteCommand wstaw = new SQLiteCommand("INSERT INTO REQUIREDVALUES (REQ_SubtypeID, REQ_TagName, REQ_Description, REQ_Sign, REQ_Value) VALUES (@podtyp,'ROW_AverageE','Em','1','100')", Pole<SQLiteConnection>(normy, "_connection"));
                wstaw.Parameters.AddWithValue("@podtyp", podtyp);
                wstaw.ExecuteNonQuery();
                // Calling the selection handler loads that subtype's values into the grid edited
                // next.
                Wywolaj(okno, "listBoxPodtypy_SelectedIndexChanged");
                ((DataTable)Pole<DataGridView>(okno, "dataGridWartosci").DataSource).Rows[0]["REQ_Value"] = "300";
                Pole<TextBox>(okno, "textNazwa").Text = "Norma X";
                // OK saves the name and the edited value; both are checked after the window is
                // disposed.
                Wywolaj(okno, "buttonOK_Click");
            }
            DataRow[] norma = normy.NormsData_GetNormsList().Select("NOR_Name = 'Norma X'");
            Assert.Single(norma);
            Assert.Equal("300", normy.NormsData_GetRequiredValues(norma[0]["NORk_1_ID"].ToString()).Rows[0]["REQ_Value"]);
        }

        [Fact]
        public void PointIsRenamedAndCancelKeepsIt()
        {
            classPunktyPomiarowe punkty = Program.bazaDanych.PunktyPomiarowe;
            punkty.PunktyPomiarowe_DodajPunkt(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, "P1");
            long id = (long)punkty.PunktyPomiarowe_DajPunkty(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, true).Rows[0]["PUNk_1_ID"];
            Odpowiedz<EditPunkt>(d => d.DialogResult = DialogResult.Cancel);
            // Cancel returns null and leaves the point as it was.
            Assert.Null(EditPunkt.EditPunkt(null, id, "P1"));
            Odpowiedz<EditPunkt>(d => { Pole<TextBox>(d, "textNazwa").Text = "P2"; d.DialogResult = DialogResult.OK; });
            Assert.Equal("P2", EditPunkt.EditPunkt(null, id, "P1"));
            // The rename must reach the store.
            Assert.Equal("P2", punkty.PunktyPomiarowe_DajPunkty(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, true).Rows[0]["PUN_Name"]);
        }

        [Fact]
        public void ComboListReturnsTheKeyOrNullOnEscape()
        {
            DataTable lista = new DataTable();
            lista.Columns.Add("Key");
            lista.Columns.Add("Value");
            lista.Rows.Add("1", "jeden");
            lista.Rows.Add("2", "dwa");
            Odpowiedz<comboBoxForm>(d => { Pole<ListBox>(d, "listBoxWartosci").SelectedIndex = 1; d.DialogResult = DialogResult.OK; });
            // Selecting the second row returns its key "2", not the preselected "1".
            Assert.Equal("2", comboBoxForm.ShowComboBoxForm(null, new System.Drawing.Rectangle(10, 10, 100, 20), lista, "1"));
            Odpowiedz<comboBoxForm>(d => d.DialogResult = DialogResult.Cancel);
            // Cancel returns null, and an empty rectangle is accepted as the position.
            Assert.Null(comboBoxForm.ShowComboBoxForm(null, System.Drawing.Rectangle.Empty, lista, "1"));
        }
    }
}
