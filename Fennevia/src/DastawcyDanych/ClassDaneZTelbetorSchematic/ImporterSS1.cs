using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Fennevia.DastawcyDanych.ClassDaneZTelbetorSchematic
{
    /// <summary>
    /// Reads a schematic data file (.dcs, version 1): one entry a line, with the symbol, the
    /// measurement point, the value and the library type separated by tabs.
    /// </summary>
    public class ImporterSS1 : IDisposable
    {
        private StreamReader plik;

        public ImporterSS1(string sciezka)
        {
            plik = new StreamReader(sciezka);
        }

        public DataTable Importuj()
        {
            return Wczytaj(plik, "symbol", "measurementPoint", "value", "LibraryType");
        }

        /// <summary>
        /// One row a non-empty line, numbered from 1 in the column number; missing fields stay
        /// empty and fields past the named columns are left out.
        /// </summary>
        internal static DataTable Wczytaj(TextReader plik, params string[] kolumny)
        {
            DataTable tabela = new DataTable();
            tabela.Columns.Add("number", typeof(int));
            foreach (string kolumna in kolumny) tabela.Columns.Add(kolumna);
            for (string linia = plik.ReadLine(); linia != null; linia = plik.ReadLine())
            {
                if (linia.Trim().Length == 0) continue;
                List<object> pola = new List<object> { tabela.Rows.Count + 1 };
                pola.AddRange(linia.Split('\t'));
                tabela.Rows.Add(pola.GetRange(0, Math.Min(pola.Count, tabela.Columns.Count)).ToArray());
            }
            return tabela;
        }

        public void Dispose()
        {
            plik.Dispose();
        }
    }
}
