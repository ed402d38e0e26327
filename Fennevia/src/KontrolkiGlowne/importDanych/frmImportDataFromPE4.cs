/*
 * Copies data from an installed PE4 into the program's databases. importDataFromPE4 finds the PE4
 * executable and opens the dialog on its folder. The constructor lists the elements detected
 * there, each ticked. Import runs the ticked elements in list order through Importuj. Importuj
 * sets the logo, hands fuses to ImportujBezpieczniki, or opens data.mdb afresh for the other
 * elements. The first exception stops the remaining elements, and elements already imported stay
 * in the databases. It is logged and shown while the dialog stays open, and only a full run sets
 * DialogResult to OK and closes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Importer;
using Importer.ImportDataFromMDB;
using Importer.ImportFusesFromMDB;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;

namespace Fennevia.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Takes the data of an installed PE4 (data.mdb, Fuses.mdb, logo.png in its folder) into the
    /// program's databases; the user ticks what to take.
    /// </summary>
    public partial class frmImportDataFromPE4 : KryptonForm
    {
        /// <summary>
        /// Folder path ending in a backslash, because file names are appended by plain
        /// concatenation.
        /// </summary>
        private string katalog;

        public static void importDataFromPE4()
        {
            string exe = ClassImporter.DetectPE4Path();
            if (exe == null)
            {
                KryptonMessageBox.Show(Program.interfaceLang.ReadString("frmImportDataFromPE4", "PE4NotFound", "PE4NotFound"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (frmImportDataFromPE4 okno = new frmImportDataFromPE4(Path.GetDirectoryName(exe) + @"\"))
            {
                okno.ShowDialog();
            }
        }

        public frmImportDataFromPE4(string katalog)
        {
            InitializeComponent();
            this.katalog = katalog;
            Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, Name);
            // Dictionary is never listed, so it can never be imported from this dialog.
            foreach (ClassImporter.enumImportElements element in ClassImporter.DetectDataFileInPath(katalog))
                if (element != ClassImporter.enumImportElements.Dictionary)
                    listaElementow.Items.Add(element, true);
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (ClassImporter.enumImportElements element in listaElementow.CheckedItems)
                    Importuj(element);
                // Setting DialogResult closes the modal dialog, and this is reached only when
                // every ticked element succeeded.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.WriteError("frmImportDataFromPE4: " + ex.Message);
                KryptonMessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Reached after both success and a caught error, so the wait cursor is always reset.
            Cursor = Cursors.Default;
        }

        private static string T(DataRow wiersz, string kolumna)
        {
            // A missing column gives "" instead of an exception, as does a DBNull value, whose
            // ToString is empty.
            return wiersz.Table.Columns.Contains(kolumna) ? wiersz[kolumna].ToString() : "";
        }

        private void Importuj(ClassImporter.enumImportElements element)
        {
            bazaDanychClass baza = Program.bazaDanych;
            if (element == ClassImporter.enumImportElements.Logo)
            {
                // Only the path is passed on; nothing here checks that logo.png exists.
                baza.userProgramSetting.SetManualLogo(katalog + "logo.png");
                return;
            }
            if (element == ClassImporter.enumImportElements.Fuses)
            {
                ImportujBezpieczniki();
                return;
            }
            using (ClassImportDataFromMDB mdb = ClassImporter.ImportDataFromMDA(katalog + "data.mdb"))
            {
                // A missing or failed database throws, which the click handler catches and shows.
                if (mdb == null || !mdb.TestBase()) throw new Exception(Program.interfaceLang.ReadString(Name, "cannotImportData_BadFile", "cannotImportData_BadFile"));
                switch (element)
                {
                    case ClassImporter.enumImportElements.Meter:
                        foreach (DataRow r in mdb.GetMeterList().Rows)
                        {
                            DateTime data;
                            // A date that fails to parse leaves DateTime.MinValue, and the meter
                            // is still added.
                            DateTime.TryParse(T(r, "MIE_DateCalibration"), out data);
                            baza.Zasoby.DodajMiernik(T(r, "MIE_Producent"), T(r, "MIE_Nazwa"), T(r, "MIE_SN"), T(r, "MIE_PIN"), data, null);
                        }
                        break;
                    case ClassImporter.enumImportElements.Users:
                        foreach (DataRow r in mdb.GetPomiarowcyList().Rows)
                            baza.Zasoby.DodajOsobe(T(r, "OSO_Nazwisko"), T(r, "OSO_Imie"), T(r, "OSO_Adres"), T(r, "OSO_NrUprawnien"), T(r, "OSO_Stanowisko"), r.Table.Columns.Contains("OSO_Podpis") ? r["OSO_Podpis"] as byte[] : null, DateTime.MaxValue, null);
                        break;
                    case ClassImporter.enumImportElements.ObjectAndOwner:
                        foreach (DataRow r in mdb.GetOwner().Rows)
                        {
                            // Places are read by the owner's PE4 id but stored under the new id
                            // returned here; long.Parse throws if WLAk_1_ID is missing or empty.
                            long id = baza.Zasoby.DodajWlasciciel(T(r, "WLA_Nazwa"), T(r, "WLA_ShortNazwa"), T(r, "WLA_Adres"), T(r, "WLA_MiastoIKod"), T(r, "WLA_Telefon"), T(r, "WLA_FAX"), T(r, "WLA_Email"), T(r, "WLA_WWW"), T(r, "WLA_Opis"), "");
                            foreach (DataRow m in mdb.GetObjectOfOwner(long.Parse(T(r, "WLAk_1_ID"))).Rows)
                                baza.Zasoby.DodajMiejsce(id.ToString(), T(m, "MIE_Nazwa"), T(m, "MIE_ShortNazwa"), T(m, "MIE_Adres"), T(m, "MIE_MiastoIKod"), T(m, "MIE_Telefon"), T(m, "MIE_FAX"), T(m, "MIE_Email"), T(m, "MIE_WWW"), T(m, "MIE_Opis"));
                        }
                        break;
                    case ClassImporter.enumImportElements.TestPoint:
                        // All points are added before the groups, and group items refer to points
                        // by name.
                        foreach (DataRow r in mdb.GetPunktyPomiarowe().Rows)
                            baza.PunktyPomiarowe.PunktyPomiarowe_DodajPunkt(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, T(r, "ITE_Nazwa"));
                        foreach (DataRow g in mdb.GetGropy().Rows)
                        {
                            // The new group id receives the items listed under the PE4 group id
                            // GRUk_1_ID.
                            long grupa = baza.PunktyPomiarowe.PunktyPomiarowe_DodajGrupe(classPunktyPomiarowe.enumFiltryPunktowPomirowych.All, T(g, "GRU_Nazwa"), false);
                            foreach (DataRow r in mdb.GetGropItems(int.Parse(T(g, "GRUk_1_ID"))).Rows)
                                baza.PunktyPomiarowe.PunktyPomiarowe_DodajElementDoGrupy(grupa, T(r, "ITE_Nazwa"));
                        }
                        break;
                    case ClassImporter.enumImportElements.Harmonogram:
                        foreach (DataRow r in mdb.GetHarmonogram().Rows)
                        {
                            DateTime data;
                            // Unlike meters, entries whose date fails to parse are skipped.
                            if (DateTime.TryParse(T(r, "HAR_Date"), out data))
                                baza.Harmonogram.ZapiszZadanie(-1, data, T(r, "HAR_Firma"), T(r, "HAR_Obiekt"), T(r, "HAR_Title"), T(r, "HAR_Opis"), T(r, "HAR_File"), T(r, "HAR_Done") == bool.TrueString);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Characteristics first (coefficients times the rated current), then the fuses that name
        /// them, as the fuse window's own import does.
        /// </summary>
        private void ImportujBezpieczniki()
        {
            using (ClassImportFusesFromMDB mdb = ClassImporter.ImportFusesFromMDA(katalog + "Fuses.mdb"))
            {
                if (mdb == null || !mdb.TestBase()) throw new Exception(Program.interfaceLang.ReadString(Name, "cannotImportData_BadFile", "cannotImportData_BadFile"));
                foreach (DataRow r in mdb.GetCharacteristicList().Rows)
                {
                    // Each characteristic's table is edited in place before AddCharacteristic
                    // stores it.
                    DataTable dane = mdb.GetCharacteristicData(int.Parse(T(r, "Namk_1_ID")));
                    foreach (DataRow d in dane.Rows)
                    {
                        decimal prad, wspolczynnik;
                        // A row whose Cha_In does not parse is left unchanged.
                        if (!decimal.TryParse(T(d, "Cha_In"), out prad)) continue;
                        foreach (DataColumn k in dane.Columns)
                            if (k.ColumnName.StartsWith("Cha_") && k.ColumnName != "Cha_In")
                            {
                                decimal.TryParse(d[k].ToString(), out wspolczynnik);
                                // Every other Cha_ column becomes coefficient times rated current:
                                // Cha_In 16 with 5 gives 80, and an unparsable coefficient becomes
                                // 0.
                                d[k] = prad * wspolczynnik;
                            }
                    }
                    // Nam_RCD equal to "True" gives RCD; any other value gives Przetezeniowy.
                    Program.bazaDanych.Bezpieczniki.AddCharacteristic(T(r, "Nam_Char"), T(r, "Nam_RCD") == bool.TrueString ? FuseType.RCD : FuseType.Przetezeniowy, dane, bazaFuses.FuseEditMode.Update);
                }
                // Fuses come after all characteristics because each fuse lists its characteristics
                // by name.
                foreach (DataRow r in mdb.GetFuseList().Rows)
                {
                    int id = int.Parse(T(r, "Fusk_1_ID"));
                    List<string> charakterystyki = new List<string>();
                    foreach (DataRow c in mdb.GetFuseMergedCharacteristic(id).Rows)
                        charakterystyki.Add(T(c, "Nam_Char"));
                    Program.bazaDanych.Bezpieczniki.AddFuse(T(r, "Fus_Name"), mdb.GetFuseIsRCD(id) ? FuseType.RCD : FuseType.Przetezeniowy, charakterystyki);
                }
            }
        }
    }
}
