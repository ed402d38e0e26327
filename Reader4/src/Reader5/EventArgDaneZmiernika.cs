using System;
using System.Collections.Generic;

namespace Reader5
{
    /// <summary>
    /// Readings handed to the main program: the meter model and one dictionary of column values
    /// per row.
    /// </summary>
    public class EventArgDaneZmiernika : EventArgs
    {
        public string miernik;
        public List<Dictionary<string, string>> dane;
        public string funkcje;

        public EventArgDaneZmiernika(string model, List<Dictionary<string, string>> rows, string functions)
        {
            miernik = model;
            dane = rows;
            funkcje = functions;
        }
    }
}
