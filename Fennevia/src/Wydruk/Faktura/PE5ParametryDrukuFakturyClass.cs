/*
 * Holds what the invoice renderer needs: the invoice data, a per-VAT-rate summary table with its
 * grid columns, the gross total and the page counter. The constructor does all the computing up
 * front, so the renderer only lays out the results. nrStrony goes from 1 to 2, and printing stops
 * after the second page.
 */
using System;
using System.Collections.Generic;
using BraroRa.Wydruki;
using System.Data;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.BazaDanych;
using UniwersalData = Fennevia.DastawcyDanych.BazaDanych.UniwersalData;

namespace Fennevia.Wydruk.Faktura
{
    class PE5ParametryDrukuFakturyClass : ParametryDrukuClass
    {
        public UniwersalData.ClassDaneFaktury daneDoFaktury = new UniwersalData.ClassDaneFaktury();
        public List<DataGridViewColumn> kolumnyTabeliPodumowania = new List<DataGridViewColumn>();
        public DataTable tabelaPodsumowania = new DataTable();
        public decimal suma = 0;
        public int nrStrony = 1;

        /// <summary>
        /// Prepares an invoice for printing: numbers its items and sums them by VAT rate into the
        /// summary table and the amount to pay.
        /// </summary>
        public PE5ParametryDrukuFakturyClass(UniwersalData.ClassDaneFaktury dane)
        {
            daneDoFaktury = dane;
            // LP is added to the caller's own item table, which the renderer later prints as its
            // first column.
            if (!dane.towary.Columns.Contains("LP"))
                dane.towary.Columns.Add("LP", typeof(int));
            foreach (string nazwa in new string[] { "VAT", "Netto", "KwotaVAT", "Brutto" })
            {
                tabelaPodsumowania.Columns.Add(nazwa);
                DataGridViewTextBoxColumn kolumna = new DataGridViewTextBoxColumn();
                kolumna.Name = kolumna.DataPropertyName = nazwa;
                kolumna.HeaderText = Program.interfaceLang.ReadString("frmEditFaktura", nazwa, nazwa);
                kolumna.Width = kolumna.MinimumWidth = 90;
                kolumnyTabeliPodumowania.Add(kolumna);
            }
            // Sorted by rate, so the summary rows come out in rising VAT order.
            SortedDictionary<decimal, decimal> nettoWgStawki = new SortedDictionary<decimal, decimal>();
            for (int i = 0; i < dane.towary.Rows.Count; i++)
            {
                decimal vat, wartosc, dotad;
                dane.towary.Rows[i]["LP"] = i + 1;
                // A value that fails to parse counts as 0, so such a row adds nothing to the net
                // sum or is filed under the 0% rate.
                decimal.TryParse(dane.towary.Rows[i]["FAT_VAT"].ToString(), out vat);
                decimal.TryParse(dane.towary.Rows[i]["FAT_Wartosc"].ToString(), out wartosc);
                nettoWgStawki.TryGetValue(vat, out dotad);
                nettoWgStawki[vat] = dotad + wartosc;
            }
            foreach (KeyValuePair<decimal, decimal> stawka in nettoWgStawki)
            {
                // Tax is computed once per rate on the summed net and rounded to 2 places. For
                // example, rows 23%/100, 23%/50 and 8%/10 give 150 net with 34.50 VAT and 10 net
                // with 0.80 VAT, so suma is 195.30.
                decimal kwotaVat = Math.Round(stawka.Value * stawka.Key / 100, 2);
                tabelaPodsumowania.Rows.Add(stawka.Key + "%", stawka.Value.ToString("C"), kwotaVat.ToString("C"), (stawka.Value + kwotaVat).ToString("C"));
                suma += stawka.Value + kwotaVat;
            }
        }


        public override bool HasMoreElements()
        {
            // Two pages are printed: the original and the copy, counted by the renderer.
            return nrStrony <= 2;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new fakturaPE5PrintDocument(this);
        }
    }
}
