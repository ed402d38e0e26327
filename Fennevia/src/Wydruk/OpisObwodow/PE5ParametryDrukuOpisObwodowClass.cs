/*
 * Holds the shared state of one print job: the circuit descriptions to print, the first label
 * cell, the background colour and a running count of printed entries. HasMoreElements reports more
 * while that count is below the list size.
 */
using System;
using System.Collections.Generic;
using BraroRa.Wydruki;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;


namespace Fennevia.Wydruk.OpisObwodow
{
    class PE5ParametryDrukuOpisObwodowClass : ParametryDrukuClass
    {
        public List<List<String>> obowdy = new List<List<string>>();
        public int startCell = 1;
        public Color kolorTla = Color.White;

        public int wydrukowanoIlosc;

        public override bool HasMoreElements()
        {
            return wydrukowanoIlosc < obowdy.Count;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new opisObwodowPE5PrintDocument(this); 
        }
    }
}
