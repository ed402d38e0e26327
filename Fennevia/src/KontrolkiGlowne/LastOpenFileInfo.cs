using System;
using System.IO;
using System.Windows.Forms;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// One page of the start page's recent files: the file, its header data (owner, object,
    /// number, dates) and a button that opens it.
    /// </summary>
    public partial class LastOpenFileInfo : UserControl
    {
        private static readonly string[] klucze = { "Wlasciciel", "Obiekt", "NumerProtokolu", "DataPomiarow", "DataKolejnychPomiarow" };

        public bazaDanychClass.ostatnioOtwartyPlik plik;
        /// <summary>
        /// Header values read by FullLoadDane, in the order of klucze; null until then.
        /// </summary>
        private string[] dane;

        public LastOpenFileInfo(startControlClass owner)
        {
            InitializeComponent();
            BackColor = owner.BackColor;
        }

        /// <summary>
        /// Light load for every recent file: only what the file system tells.
        /// </summary>
        public void WstepneLadowanieDanych()
        {
            buttonOpen.Enabled = File.Exists(plik.path);
            LoadLang();
        }

        /// <summary>
        /// Reads the protocol's header from the file itself (fast open, no working copy), once.
        /// </summary>
        public void FullLoadDane()
        {
            if (dane != null || !File.Exists(plik.path)) return;
            classProtokol protokol = new classProtokol(plik.path);
            if (protokol.Open(false, false, true))
            {
                ProtocolClassMainSettings info = protokol.mainInformationData;
                string numer = String.IsNullOrEmpty(info.manualProtocolNumber) ? info.NumerProtokoluValue : info.manualProtocolNumber;
                dane = new string[] { info.Wlasciciel, info.Obiekt, numer, info.DataPomiarow, info.DataKolejnychPomiarow };
                protokol.Close(false);
            }
            Program.mainForm.Cursor = Cursors.Default;
            LoadLang();
        }

        public void LoadLang()
        {
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, false, Name);
            string tekst = plik.path + "\n";
            if (!File.Exists(plik.path))
                tekst += Program.interfaceLang.ReadString(Name, "fileNotExist", "fileNotExist");
            else
                tekst += Program.interfaceLang.ReadString(Name, "lastWriteTime", "lastWriteTime") + ": " + File.GetLastWriteTime(plik.path);
            for (int i = 0; dane != null && i < klucze.Length; i++)
                tekst += "\n" + Program.interfaceLang.ReadString(Name, klucze[i], klucze[i]) + ": " + dane[i];
            labelInfo.Text = tekst;
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            Program.mainForm.OtworzProtokol(plik.path);
        }
    }
}
