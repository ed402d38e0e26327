/*
 * Models a header table as rows of cells with widths and heights, and computes its layout: the top
 * of a row, the height of a cell spanning several rows, the total height, and the width of the
 * widest row. Rows are held in wiersze, and each Wiersz holds its cells in kolumny. Both lists
 * must be assigned before any measurement is used.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

internal class TabelaNaglowek
{
    /// <summary>
    /// zwraca pozycje top (Y) w danym wierszu.
    /// </summary>
    /// <param name="numerwiersza"></param>
    /// <returns></returns>
    public int DajPozycjeTop(int numerwiersza)
    {
        // Sums the heights of the rows above the given row; for example, heights 10, 20 and 15
        // give 30 for row 2. An index at or past the row count returns 0.
        int y = 0;
        if (numerwiersza < wiersze.Count)
        {
            for (int i = 0; i < numerwiersza; i++)
            {
                y += wiersze[i].Wysokosc_wiersza;
            }
        }
        return y;
    }

    /// <summary>
    /// zwraca wysokość wielowierszowej komórki. (połączonych wierszy)
    /// </summary>
    /// <param name="hspan"></param>
    /// <param name="numer_wiersza"></param>
    /// <returns></returns>
    public int DajWysokoscKolumny(int hspan, int numer_wiersza)
    {
        // Sums the heights of hspan rows starting at numer_wiersza, clipped at the last row. For
        // example, with heights 10, 20 and 15, row 0 and hspan 5, last_element becomes 3 and the
        // result is 45. A span of 0 or less returns 0.
        int szerokosc = 0;
        if (hspan <= 0)
            return 0;
        // A single-row span, or a start at the last row, returns that row's own height without
        // summing.
        if (hspan == 1 || numer_wiersza > wiersze.Count - 2)
            return wiersze[numer_wiersza].Wysokosc_wiersza;
        int last_element = 0;
        if (numer_wiersza + hspan <= wiersze.Count)
            last_element = numer_wiersza + hspan;
        else
            last_element = wiersze.Count;
        for (int i = numer_wiersza; i < last_element; i++)
        {
            szerokosc += wiersze[i].Wysokosc_wiersza;
        }
        return szerokosc;
    }

    /// <summary>
    /// Total height is the sum of all row heights, and 0 when there are no rows.
    /// </summary>
    public int Wysokosc
    {
        get
        {
            int y = 0;
            foreach (Wiersz wiersz in wiersze)
            {
                y += wiersz.Wysokosc_wiersza;
            }
            return y;
        }
    }

    /// <summary>
    /// The header is as wide as its widest row, and 0 when there are no rows.
    /// </summary>
    public int Szerokosc
    {
        get
        {
            int x = 0;
            int _x;
            foreach (Wiersz wiersz in wiersze)
            {
                _x = wiersz.Szerokosc_wiersza;
                if (_x > x)
                    x = _x;
            }
            return x;
        }
    }

    public class Wiersz
    {
        public List<Kolumna> kolumny;

        /// <summary>
        /// Sum of the widths of the cells in this row.
        /// </summary>
        public int Szerokosc_wiersza
        {
            get
            {
                int szerokosc = 0;
                foreach (Kolumna kolumna in kolumny)
                {
                    szerokosc += kolumna.width;
                }
                return szerokosc;
            }
        }

        /// <summary>
        /// Default height for rows whose height is never set.
        /// </summary>
        public int Wysokosc_wiersza = 10;

        public class Kolumna
        {
            public int width; //szerokość
            public int hspan; //ile kolumn obejmuje
            public int vspan; //ile wierszy obejmuje

            /// <summary>
            /// czy druk pionowo
            /// </summary>
            public bool pionowo;

            public string symbol = "";
            public string opis = "";
            public string name = "";
            public string db_value = "";
            public float fontSize = 12F;
        }
    }

    public List<Wiersz> wiersze;
    public List<int> szerokosci_kolumn;
}
