/*
 * Models a table header as rows of cells, where each row has a height and each cell a width. From
 * these numbers it derives the header's total height, its widest row, and the top offset and
 * combined height of spanned rows. Height adds up all rows, while width takes the largest row sum
 * rather than adding rows together.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public class TabelaNaglowek
{
    #region Properties

    public int Wysokosc
    {
        get 
        {
            int wys = 0;
            foreach (Wiersz w in wiersze)
                wys += w.Wysokosc_wiersza;
            return wys;
        }
    }
    public int Szerokosc
    {
        get 
        {
            int szer = 0;
            foreach (Wiersz w in wiersze)
            {
                int szerWiersza = w.Szerokosc_wiersza;
                if (szerWiersza > szer)
                    szer = szerWiersza;
            }
            return szer;
        }
    }

    #endregion Properties

    #region Fields

    public List<Wiersz> wiersze = new List<Wiersz>();

    #endregion Fields

    #region Methods

    /// <summary>
    /// Adds the heights of the rows above the given index. Index 0, or any index at or past the row
    /// count, returns 0. For example, heights 10, 20, 15 with index 2 give 30.
    /// </summary>
    public int DajPozycjeTop(int numerwiersza)
    {
        int top = 0;
        if (numerwiersza < wiersze.Count)
        {
            for (int i = 0; i < numerwiersza; i++)
            {
                top += wiersze[i].Wysokosc_wiersza;
            }
        }
        return top;
    }


    public List<int> szerokosci_kolumn = new List<int>();

    /// <summary>
    /// Returns the combined height of hspan rows starting at numer_wiersza, cut off at the last
    /// row. hspan 1, or a start in the last row, gives that row's own height, and hspan ≤ 0 gives
    /// 0. For example, heights 10, 20, 15 with start 1 and hspan 5 sum rows 1–2, giving 35.
    /// </summary>
    public int DajWysokoscKolumny(int hspan, int numer_wiersza)
    {
        int szer = 0;
        if (hspan <= 0)
            return 0;
        else if (hspan == 1 || numer_wiersza > wiersze.Count - 2)
            return wiersze[numer_wiersza].Wysokosc_wiersza;
        else
        {
            int koniecIndex = 0;
            if (numer_wiersza + hspan <= wiersze.Count)
                koniecIndex = numer_wiersza + hspan;
            else
                koniecIndex = wiersze.Count;
            for (int i = numer_wiersza; i < koniecIndex; i++)
            {
                szer += wiersze[i].Wysokosc_wiersza;
            }
        }
        return szer;
    }

    #endregion Methods

    #region Nested Types

    public class Wiersz
    {
        #region Properties

        public int Szerokosc_wiersza
        {
            get 
            {
                int szer = 0;
                foreach (Kolumna k in kolumny)
                {
                    szer += k.width;
                }
                return szer;
            }
        }

        #endregion Properties

        #region Fields

        /// <summary>
        /// Each row counts as 10 until this is set. Wysokosc and DajPozycjeTop add these values.
        /// </summary>
        public int Wysokosc_wiersza = 10;
        public List<Kolumna> kolumny = new List<Kolumna>();

        #endregion Fields

        // klasa przechowywujaca wierszy tabeli 
        // posiada listę kolumn i wysokość kolumny 


        #region Nested Types

        public class Kolumna
        {
            #region Fields

            public string symbol = "";
            public string opis = "";
            public string name = "";
            public string db_value = "";

            /// <summary>
            /// Szerokosc_wiersza sums only this field, so a row's width does not depend on hspan or
            /// vspan.
            /// </summary>
            public int width = 0;
            public int hspan = 0;
            public int vspan = 0;
            public bool pionowo = false;
            public float fontSize = 12;

            #endregion Fields

            // Klasa przechowywujaca definicje komurek tabeli 
            // info o symbolu i opisie wartosci 
            // oraz rozmiar kolumny w osiach X i Y 
            // elemnt odpowiadajacy za zosabanie kolumny w pionie względem kolumn w tym samym wierwszu 
        }

        #endregion Nested Types
    }

    #endregion Nested Types
    // klasa przechowujaca naglowek tabeli 
    // jellementy to lita wierszy i szerko
}
