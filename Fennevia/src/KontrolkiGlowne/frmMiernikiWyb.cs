/*
 * Lets the user pick a meter source, then opens the reader window for the open data table. The
 * list holds a fixed reader entry at index 0, followed by the meter name of each public class that
 * implements IMeterName in that interface's assembly. With an entry after index 0, showWindow
 * builds a fresh SQLite results file in the temp folder and has frmMiernikiOld fill it. It opens
 * the reader on that file only if that step ends with OK. The reader entry opens the reader with
 * an empty file path. The reader's send callbacks are forwarded to the data window current at that
 * moment.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.KontrolkiGlowne.importDanych;
using Fennevia.KontrolkiGlowne.MiernikiOldFoton;
using MeterReader;
using Reader5;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// Meter data for the open table. The first choice opens the reader window, which reads the
    /// meters itself; an old light meter is first read by frmMiernikiOld into a new results file,
    /// which the reader window then opens. What the reader window sends goes to the table that
    /// has logged in to bazaDanych.oknoDanych.
    /// </summary>
    public partial class frmMiernikiWyb : KryptonForm
    {
        public frmMiernikiWyb()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            // Index 0 is always the reader entry, and showWindow treats any index above 0 as an
            // old meter.
            listaMiernikow.Items.Add(Program.interfaceLang.ReadString(Name, "Reader", "Reader"));
            // Each matching class is created only to read its name, so each one needs a public
            // parameterless constructor or Activator.CreateInstance throws.
            foreach (Type typ in typeof(IMeterName).Assembly.GetTypes())
                if (typ.IsPublic && typ.IsClass && typeof(IMeterName).IsAssignableFrom(typ))
                    listaMiernikow.Items.Add(((IMeterName)Activator.CreateInstance(typ)).GetMeterName());
            // Preselects the reader, so OK with no other choice opens the reader on no file.
            listaMiernikow.SelectedIndex = 0;
        }

        public static void showWindow()
        {
            // Stays "" for the reader entry, and ReaderForm then gets an empty path.
            string plik = "";
            using (frmMiernikiWyb okno = new frmMiernikiWyb())
            {
                if (okno.ShowDialog(Program.mainForm) != DialogResult.OK) return;
                if (okno.listaMiernikow.SelectedIndex > 0)
                {
                    string miernik = okno.listaMiernikow.SelectedItem.ToString();
                    // For "Lux Meter 2" the path is <temp>\Lux_Meter_2.val5, so the same meter
                    // always reuses one file, which UtworzPlikWynikow deletes first.
                    plik = Path.Combine(Path.GetTempPath(), miernik.Replace(' ', '_') + ".val5");
                    UtworzPlikWynikow(plik, miernik);
                    DialogResult wynik = DialogResult.None;
                    frmMiernikiOld.showWindow(miernik, plik, ref wynik);
                    // Any result other than OK from the old-meter window abandons the whole flow.
                    if (wynik != DialogResult.OK) return;
                }
            }
            // The reader stays tied to this window, but the lambdas read its delegate fields at
            // each call, so handlers set later are still used.
            oknoDanychClass odbiorca = Program.bazaDanych.oknoDanych;
            ReaderForm czytnik = new ReaderForm(Program.mainForm, Program.kryptonManager, Program.Lang.WczytajJezyk(), null, new ReaderSettings(), plik);
            // A missing handler counts as "cannot send".
            czytnik.funckcja_CzyMoznaWyslacDane = () => odbiorca.funckcja_CzyMoznaWyslacDane != null && odbiorca.funckcja_CzyMoznaWyslacDane();
            // Each forwarded click does nothing when the data window has no handler for it.
            czytnik.funckja_DodajPomiarClick = e => { if (odbiorca.funckja_DodajPomiarClick != null) odbiorca.funckja_DodajPomiarClick(e); };
            czytnik.funckja_WstawPomiarClick = e => { if (odbiorca.funckja_WstawPomiarClick != null) odbiorca.funckja_WstawPomiarClick(e); };
            czytnik.funckja_NadpiszPomiarClick = e => { if (odbiorca.funckja_NadpiszPomiarClick != null) odbiorca.funckja_NadpiszPomiarClick(e); };
            czytnik.funckja_KopiujKomorkeClick = e => { if (odbiorca.funckja_KopiujKomorkeClick != null) odbiorca.funckja_KopiujKomorkeClick(e); };
            // Modeless: showWindow returns at once while the reader stays open.
            czytnik.Show(Program.mainForm);
        }

        /// <summary>
        /// A new results file in the reader's layout, with the table that frmMiernikiOld fills
        /// with the light meter's readings (METER_ and the meter name, spaces as '_').
        /// </summary>
        internal static void UtworzPlikWynikow(string plik, string miernik)
        {
            // Removes a results file left from an earlier run, so the CREATE TABLE statements do
            // not meet existing tables.
            File.Delete(plik);
            using (SQLiteConnection cnn = new SQLiteConnection("Data Source=" + plik))
            {
                cnn.Open();
                using (SQLiteCommand cmd = cnn.CreateCommand())
                {
                    // One ExecuteNonQuery runs all four statements. The meter table name has
                    // spaces turned into '_' and backticks doubled to stay inside the quoting, so
                    // "Lux Meter" gives `METER_Lux_Meter`.
                    cmd.CommandText = "CREATE TABLE `METERS`(MIEk_1_ID INTEGER PRIMARY KEY,MIE_Parent INTEGER,MIE_Typ INTEGER,MIE_Name TEXT,MIE_Description TEXT,MIE_ReadDataTime DataTime,MIE_Adress TEXT,MIE_City TEXT,MIE_ZipCode TEXT,MIE_MemoryTyp TEXT,MIE_TextName TEXT,MIE_TableName TEXT,MIE_MeterName TEXT);"
                        + "CREATE TABLE `FUNCTIONS`(FUNk_1_ID INTEGER PRIMARY KEY,MIE_ID INTEGER,FUN_Name TEXT,FUN_ColumnList TEXT,FUN_Text TEXT);"
                        + "CREATE TABLE `SETTINGS`(SETk_1_ID INTEGER PRIMARY KEY,SET_Key TEXT UNIQUE,SET_Value TEXT);"
                        + "CREATE TABLE `METER_" + miernik.Replace(" ", "_").Replace("`", "``") + "`(METk_1_ID INTEGER PRIMARY KEY,TRE_ID INTEGER,MIE_Function TEXT,MIE_Lp INTEGER,MIE_Cell INTEGER,MIE_Name TEXT,MIE_Description TEXT,"
                        + "MIE_LUX_LIMIT TEXT,MIE_LUX_VERDICT TEXT,MIE_LUX_LA TEXT,MIE_LUX_LX TEXT,MIE_LUX_MEASUREMENT_TIME_STAMP TEXT)";
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
