/*
 * Parameters for printing test labels: the filled-in texts, the number of labels, the first cell
 * on the sheet and the background colour. The label renderer counts wydrukowanoIlosc up until it
 * reaches ilosc.
 */
using BraroRa.Wydruki;
using System.Drawing;

namespace Fennevia.Wydruk.Etykiety
{
    class PE5ParametryDrukuEtykietyClass : ParametryDrukuClass
    {
        public string wykonano = "";
        public string nrProtokolu = "";
        public string wykonal = "";
        public string dataWykonania = "";
        public string dataKolejnegoBadania = "";
        public int ilosc = 1;
        public int wydrukowanoIlosc = 0;
        public int startCell = 1;
        public Color kolorTla = Color.White;

        public override bool HasMoreElements()
        {
            return wydrukowanoIlosc < ilosc;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new etykietyPE5PrintDocument(this);
        }
    }
}
