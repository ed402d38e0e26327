/*
 * Opens the program-wide stores in its constructor: user settings, then the data folder and each
 * SQLite-backed store in turn. LoadDataForLang adds the per-language defaults later and can run
 * again for another language. Other code reaches these stores through Program.bazaDanych. The
 * class also keeps the recent-files list as one newline-joined setting and builds grid columns
 * from defaultSetting sections. Dispose closes the stores in reverse order of opening.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.DastawcyDanych.BazaDanych.LangData;
using Fennevia.DastawcyDanych.BazaDanych.PunktyPomiarowe;
using Fennevia.DastawcyDanych.BazaDanych.NormsData;
using Fennevia.KontrolkiGlowne.importDanych;

namespace Fennevia.DastawcyDanych
{
    /// <summary>
    /// Opens the program's stores at start; the per-language ones come with LoadDataForLang.
    /// errorCode is 0 when every store opened.
    /// </summary>
    public class bazaDanychClass : IDisposable
    {
        public class ostatnioOtwartyPlik
        {
            public string path;
        }

        /// <summary>
        /// Length cap for the recent-files list.
        /// </summary>
        private const int maxOstatnioOtwartych = 10;
        private const string kluczOstatnioOtwartych = "THIS.ostatnioOtwartePliki";

        /// <summary>
        /// Set to 1 when any step of the constructor throws; stores after the failing step stay
        /// null.
        /// </summary>
        public int errorCode = 0;
        public string katalogDanychNoLang;
        public string katalogDanychLang;
        public userProgramSettingClass userProgramSetting;
        public userLangProgramSettingClass defaultProtocolSetting;
        public classUniwersalDataBase Zasoby;
        public classBazaFaktur bazaFaktur;
        public bazaFuses Bezpieczniki;
        public classPunktyPomiarowe PunktyPomiarowe;
        public ProgramNormsDataHandler normsDatabase;
        public classHarmonogram Harmonogram;
        /// <summary>
        /// Per-language protocol defaults: table groups, the sections copied into new protocols
        /// and the column definitions read by WczytajKolumny.
        /// </summary>
        public Napisy defaultSetting;
        /// <summary>
        /// Which meter values go to which table column (section table, subsection meter).
        /// </summary>
        public Napisy powiazania;
        public oknoDanychClass oknoDanych = new oknoDanychClass();
        public oknoDanychSSClass oknoDanychSS = new oknoDanychSSClass();

        public bazaDanychClass()
        {
            try
            {
                // The database path comes from the all-users settings file name, with .xml changed
                // to .db.
                userProgramSetting = new userProgramSettingClass(Fennevia.DastawcyDanych.defaultSetting.fileLocalisation(Fennevia.DastawcyDanych.defaultSetting.Directory.AllUser).Replace(".xml", ".db"), null);
                // Paths are appended to this folder directly, so they rely on it ending in a
                // separator.
                katalogDanychNoLang = Program.adminProgramSetting.DataLocation;
                Directory.CreateDirectory(katalogDanychNoLang);
                // Read-only template files come from the Data folder beside the executable.
                string wzorce = Program.katalogEXE + @"Data\";
                powiazania = new Napisy(wzorce + "powiazania.xml", "Settings", true, false);
                Zasoby = new classUniwersalDataBase(katalogDanychNoLang);
                bazaFaktur = new classBazaFaktur(katalogDanychNoLang);
                Bezpieczniki = new bazaFuses(katalogDanychNoLang);
                PunktyPomiarowe = new classPunktyPomiarowe(katalogDanychNoLang, wzorce);
                normsDatabase = new ProgramNormsDataHandler(katalogDanychNoLang, wzorce);
                Harmonogram = new classHarmonogram(katalogDanychNoLang);
            }
            catch (Exception ex)
            {
                // The error is logged and shown, and the constructor itself does not throw;
                // callers check errorCode instead.
                Logger.WriteError("bazaDanychClass: " + ex.Message);
                MessageBox.Show(ex.Message);
                errorCode = 1;
            }
        }

        /// <summary>
        /// Loads the defaults of a language (Data\LANG\defaultSetting.xml, else PL's) and the
        /// protocol settings store kept for it in the data folder.
        /// </summary>
        public void LoadDataForLang(string lang)
        {
            // For example, data folder D\ and lang EN give D\EN\.
            katalogDanychLang = katalogDanychNoLang + lang + @"\";
            Directory.CreateDirectory(katalogDanychLang);
            string plik = Program.katalogEXE + @"Data\" + lang + @"\defaultSetting.xml";
            // A language without its own defaults file falls back to the PL one.
            if (!File.Exists(plik)) plik = Program.katalogEXE + @"Data\PL\defaultSetting.xml";
            defaultSetting = new Napisy(plik, "Settings", true, false);
            // The previous language's store is disposed before it is replaced, so switching
            // language does not leave its file open.
            if (defaultProtocolSetting != null) defaultProtocolSetting.Dispose();
            defaultProtocolSetting = new userLangProgramSettingClass(katalogDanychLang + "defaultProtocol.db", defaultSetting);
        }

        /// <summary>
        /// Recently opened protocols, the latest first.
        /// </summary>
        public List<ostatnioOtwartyPlik> ListaOstatnioOtwartychGet
        {
            get
            {
                List<ostatnioOtwartyPlik> lista = new List<ostatnioOtwartyPlik>();
                // Empty entries are dropped, so a missing or empty value gives an empty list.
                foreach (string s in userProgramSetting.GetValue(kluczOstatnioOtwartych, "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                    lista.Add(new ostatnioOtwartyPlik() { path = s });
                return lista;
            }
        }

        public void ListaOstatnioOtwartychPlikowDodajNowy(string plik)
        {
            // Example: list a,b,c and opening b gives b,a,c; an eleventh new path drops the oldest
            // one.
            List<string> lista = new List<string>(userProgramSetting.GetValue(kluczOstatnioOtwartych, "").Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries));
            // Remove compares exactly, so paths that differ only in letter case are both kept.
            lista.Remove(plik);
            lista.Insert(0, plik);
            if (lista.Count > maxOstatnioOtwartych) lista.RemoveRange(maxOstatnioOtwartych, lista.Count - maxOstatnioOtwartych);
            userProgramSetting.SetValue(kluczOstatnioOtwartych, string.Join("\n", lista.ToArray()));
        }

        public void WczytajKolumny(ref KryptonDataGridView grid, string tabela, string sekcjaJezyka)
        {
            List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
            WczytajKolumny(kolumny, tabela, sekcjaJezyka, 0);
            // Replaces every column of the grid with the screen-style columns built for tabela.
            grid.Columns.Clear();
            grid.Columns.AddRange(kolumny.ToArray());
        }

        public void WczytajKolumny(List<DataGridViewColumn> kolumny, string tabela, string sekcjaJezyka)
        {
            WczytajKolumny(kolumny, tabela, sekcjaJezyka, 0);
        }

        /// <summary>
        /// Adds a column for each item of the section tabela in defaultSetting: the item name is
        /// the data field, the attributes typ (Text, Button, Image, CheckBox), width and visible
        /// shape it, the header comes from sekcjaJezyka. typKolumn 1 gives plain columns for print.
        /// </summary>
        public void WczytajKolumny(List<DataGridViewColumn> kolumny, string tabela, string sekcjaJezyka, int typKolumn)
        {
            for (int i = 0; i < defaultSetting.GetSectionItemsCount(tabela); i++)
            {
                string nazwa = defaultSetting.ReadeNameField(tabela, i);
                Dictionary<string, string> opcje = defaultSetting.ReadeAllValues(tabela, i);
                string typ, wartosc;
                // A missing typ leaves null, which falls through to a text column.
                opcje.TryGetValue("typ", out typ);
                DataGridViewColumn kolumna;
                // typKolumn 1 uses the standard column types instead of the Krypton ones; image
                // and check box columns are the same in both.
                if (typ == "Button") kolumna = typKolumn == 1 ? new DataGridViewButtonColumn() : new KryptonDataGridViewButtonColumn();
                else if (typ == "Image") kolumna = new DataGridViewImageColumn();
                else if (typ == "CheckBox") kolumna = new DataGridViewCheckBoxColumn();
                else kolumna = typKolumn == 1 ? new DataGridViewTextBoxColumn() : new KryptonDataGridViewTextBoxColumn();
                // Name and DataPropertyName match, so binding fills the column from the field of
                // the same name.
                kolumna.Name = kolumna.DataPropertyName = nazwa;
                kolumna.HeaderText = Program.interfaceLang.ReadString(sekcjaJezyka, nazwa, nazwa);
                // The width value sets both current and minimum width, and a non-numeric value
                // makes int.Parse throw.
                if (opcje.TryGetValue("width", out wartosc)) kolumna.MinimumWidth = kolumna.Width = int.Parse(wartosc);
                // Only the exact text "False" hides a column; a missing attribute or "false" in
                // lower case keeps it visible.
                kolumna.Visible = !opcje.TryGetValue("visible", out wartosc) || wartosc != bool.FalseString;
                kolumny.Add(kolumna);
            }
        }

        public void Dispose()
        {
            // Every store is null-checked, because a failed constructor or an unloaded language
            // leaves some of them unset.
            if (defaultProtocolSetting != null) defaultProtocolSetting.Dispose();
            if (Harmonogram != null) Harmonogram.Dispose();
            if (normsDatabase != null) normsDatabase.Dispose();
            if (PunktyPomiarowe != null) PunktyPomiarowe.Dispose();
            if (Bezpieczniki != null) Bezpieczniki.Dispose();
            if (bazaFaktur != null) bazaFaktur.Dispose();
            if (Zasoby != null) Zasoby.Dispose();
            if (userProgramSetting != null) userProgramSetting.Dispose();
        }
    }
}
