using System.Data;
using System.IO;
using Fennevia.DastawcyDanych.ClassDaneZTelbetorSchematic;

namespace Fennevia.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Owns the schematic data window and hands what it sends to the open table through the
    /// funckja_* slots; the window is made again after it was closed.
    /// </summary>
    public class oknoDanychSSClass
    {
        public frmImportFromSchematic.CzyMoznaWyslacDaneDelegat funckcja_CzyMoznaWyslacDane;
        public frmImportFromSchematic.OnDodajPomiarEventHendler funckja_DodajPomiarClick;
        public frmImportFromSchematic.OnWstawPomiarEventHendler funckja_WstawPomiarClick;
        public frmImportFromSchematic.OnNadpiszPomiarEventDelegate funckja_NadpiszPomiarClick;
        public frmImportFromSchematic.OnCellCopyEventDelegate funckja_KopiujKomorkeClick;
        private DataTable _kolumnyDoceloweDlaValue;
        private frmImportFromSchematic okno;

        /// <summary>
        /// Set last when a table logs in or out, so the open window takes the new state here.
        /// </summary>
        public DataTable kolumnyDoceloweDlaValue
        {
            get { return _kolumnyDoceloweDlaValue; }
            set
            {
                _kolumnyDoceloweDlaValue = value;
                if (okno == null || okno.IsDisposed) return;
                okno.SetKolumnyDoceloweDlaValue(value);
                okno.UstawAktywnosciPrzyciskow();
            }
        }

        /// <summary>
        /// Reads a schematic data file (.edd): one entry a line, with the symbol, the measurement
        /// point and the value separated by tabs.
        /// </summary>
        public DataTable LoadFile(string sciezka)
        {
            using (StreamReader plik = new StreamReader(sciezka))
                return ImporterSS1.Wczytaj(plik, "symbol", "measurementPoint", "value");
        }

        public void Show()
        {
            if (okno == null || okno.IsDisposed)
            {
                okno = new frmImportFromSchematic();
                okno.CzyMoznaWyslacDane += () => funckcja_CzyMoznaWyslacDane != null && funckcja_CzyMoznaWyslacDane();
                okno.DodajPomiarClick += e => { if (funckja_DodajPomiarClick != null) funckja_DodajPomiarClick(e); };
                okno.WstawPomiarClick += e => { if (funckja_WstawPomiarClick != null) funckja_WstawPomiarClick(e); };
                okno.NadpiszPomiarClick += e => { if (funckja_NadpiszPomiarClick != null) funckja_NadpiszPomiarClick(e); };
                okno.CellCopyClick += e => { if (funckja_KopiujKomorkeClick != null) funckja_KopiujKomorkeClick(e); };
                okno.SetKolumnyDoceloweDlaValue(_kolumnyDoceloweDlaValue);
                okno.Show(Program.mainForm);
            }
            okno.Show();
            okno.UstawAktywnosciPrzyciskow();
        }

        public void Hide()
        {
            if (okno != null && !okno.IsDisposed) okno.Hide();
        }
    }
}
