using System.Collections.Generic;
using BraroRa.Wydruki;
using System.Data;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.BazaDanych;
using UniwersalData = Fennevia.DastawcyDanych.BazaDanych.UniwersalData;

namespace Fennevia.Wydruk.Faktura
{
    /// <summary>
    /// Print parameters for an invoice; one instance holds the data and the page counter for the
    /// whole job.
    /// </summary>
    class PE5ParametryDrukuFakturyClass : ParametryDrukuClass
    {
        public UniwersalData.ClassDaneFaktury daneDoFaktury = new UniwersalData.ClassDaneFaktury();
        public List<DataGridViewColumn> kolumnyTabeliPodumowania = new List<DataGridViewColumn>();
        public DataTable tabelaPodsumowania = new DataTable();
        public decimal suma = 0;
        public int nrStrony = 1;



        /// <summary>
        /// Pages 1 and 2 are printed, original and copy; nrStrony is advanced by the renderer.
        /// </summary>
        public override bool HasMoreElements()
        {
            return nrStrony <= 2;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new fakturaPE5PrintDocument(this);
        }
    }
}
