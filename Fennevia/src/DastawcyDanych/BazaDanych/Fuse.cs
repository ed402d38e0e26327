using System;

namespace Fennevia.DastawcyDanych.BazaDanych
{
    /// <summary>
    /// Wêkadki topikowe
    /// </summary>
    public class Fuse
    {
        /// <summary>
        /// Tafi wzorcowana
        /// </summary>
        public string Name;
        /// <summary>
        /// Charakterystyka bezpiecznika
        /// </summary>
        public string Characteristic;
        /// <summary>
        /// Npoóraniowy
        /// </summary>
        public decimal In;
        /// <summary>
        /// Test Idn
        /// </summary>
        public decimal Idn;

        /// <summary>
        /// Set only through ta, so tams stays null until ta is first assigned.
        /// </summary>
        private decimal _ta;
        private string tams;

        /// <summary>
        /// Czs topienia
        /// </summary>
        public decimal ta
        {
            get { return _ta; }
            set{
                _ta = value;
                // Keeps the lookup key in step with ta: seconds become whole milliseconds as text,
                // e.g. 0.4 gives "400". Convert.ToInt32 rounds half to even, so 0.0025 gives "2".
                tams = Convert.ToInt32(_ta * 1000).ToString();
            }
        }
        /// <summary>
        /// Wyliczony Ia
        /// </summary>
        public decimal Ia { get { return Program.bazaDanych.Bezpieczniki.GetIa(Characteristic, In, tams); } }

        /// <summary>
        /// Wyliczony Ia w postaci stringa
        /// </summary>
        public string IaString 
        { 
            get
            {
                // Read Ia once, since each read repeats the database lookup.
                decimal ia = Ia;
                // A negative Ia is shown as "-", meaning no value is available.
                if (ia < 0)
                    return "-";
                else
                    return ia.ToString();
            }
        }

        /// <summary>
        /// Typ bezpiecznika
        /// </summary>
        public FuseType Typ = FuseType.Przetezeniowy;

        public Fuse()
        {
        }
    }
}
