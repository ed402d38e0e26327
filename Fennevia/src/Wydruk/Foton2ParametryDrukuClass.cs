using System.Collections.Generic;
using System.Drawing;
using BraroRa.Wydruki;
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.Wydruk
{
    /// <summary>
    /// Print parameters of the open protocol: the parts printed, in order, the objects with their
    /// tables and attachments, the additional information and the style.
    /// </summary>
    public class Foton2ParametryDrukuClass : ParametryDrukuClass
    {
        /// <summary>
        /// The parts of the printout, in the order they are printed.
        /// </summary>
        public enum staleElementy
        {
            stronaTytulowa,
            spisTresci,
            informacjeDodatkowe,
            tabelePomiarowe,
            zalacznikiZNormy,
            zalacznikiOgolne,
            legenda,
            teoriaPomiarowa
        }

        /// <summary>
        /// One object of the tree with the tables printed for it.
        /// </summary>
        public class Pomieszczenie
        {
            public ProtocolClassTree.TreeObject pomieszczenieInfo;
            public List<TableAndElements> badania = new List<TableAndElements>();
            public List<ZalcznikiType> zalacznikiZNormy = new List<ZalcznikiType>();
            public bool hasZalacznikiFromZasoby;
        }

        public class ListaPomieszczen : List<Pomieszczenie>
        {
            public Pomieszczenie GetPomieszczenie(int index)
            {
                return this[index];
            }
        }

        public class InformacjeDodatkowe
        {
            public bool opisInstalacji = true, instalatorzy = true, przyzady = true, uwagiDoOrzeczenia = true;
        }

        public class GlobalneRzeczy
        {
            public bool printZalacznikiFromDefinition = true;
        }

        public List<staleElementy> elementy = new List<staleElementy>();
        public ListaPomieszczen protokoly = new ListaPomieszczen();
        public InformacjeDodatkowe informacjeDodatkowe = new InformacjeDodatkowe();
        public GlobalneRzeczy globalneRzeczy = new GlobalneRzeczy();
        /// <summary>
        /// 0 starts each table on a new page, 1 lets the tables of one object share a page, 2 lets
        /// the objects share one too.
        /// </summary>
        public int pageDivider = 1;
        /// <summary>
        /// Printed beside the protocol number, e.g. "copy".
        /// </summary>
        public string CopyOryginalText;

        public ColorSchematClass style
        {
            get { return (ColorSchematClass)schematKolorow; }
        }

        public Foton2ParametryDrukuClass(bool blackAndWhite, bool userStyle)
        {
            schematKolorow = new ColorSchematClass(blackAndWhite, userStyle);
        }

        /// <summary>
        /// An object with its tables, the attachments of the standard stored for it and whether it
        /// has pictures; null when none of them is there.
        /// </summary>
        public static Pomieszczenie CreatePomieszczenie(ProtocolClassTree.TreeObject obiekt, IEnumerable<TableAndElements> badania)
        {
            Pomieszczenie pomieszczenie = new Pomieszczenie() { pomieszczenieInfo = obiekt };
            pomieszczenie.badania.AddRange(badania);
            foreach (ZalcznikiType typ in ProtocolZalaczniki.GetOnlyWorkAttachmet())
                if (Program.protokol.Zalaczniki.CzyDodanoZalacznik(typ, obiekt.TREk_1_ID)) pomieszczenie.zalacznikiZNormy.Add(typ);
            pomieszczenie.hasZalacznikiFromZasoby = Program.protokol.Zasoby.ZalacznikiCount(obiekt.TREk_1_ID) > 0;
            if (pomieszczenie.badania.Count == 0 && pomieszczenie.zalacznikiZNormy.Count == 0 && !pomieszczenie.hasZalacznikiFromZasoby) return null;
            return pomieszczenie;
        }

        /// <summary>
        /// The table of contents: the parts after it and, under the tables, each object. The page
        /// numbers are filled in as the pages are laid out.
        /// </summary>
        public void PrepareSpisTresci()
        {
            PrintSpisTresci.Clear();
            PrintSpisTresci.DrzewoSpisuTresci = new PrintSpisTresci.classSpisTresciElement();
            foreach (staleElementy element in elementy)
            {
                if (element == staleElementy.stronaTytulowa || element == staleElementy.spisTresci) continue;
                PrintSpisTresci.classSpisTresciElement pozycja = new PrintSpisTresci.classSpisTresciElement(element.ToString(), Program.interfaceLang.ReadString("frmPrintOptions", element.ToString(), element.ToString()), 0, 1, null);
                if (element == staleElementy.tabelePomiarowe)
                    foreach (Pomieszczenie pomieszczenie in protokoly)
                        pozycja.AddNode(new PrintSpisTresci.classSpisTresciElement(element + "." + pomieszczenie.pomieszczenieInfo.TREk_1_ID, Program.protokol.ObiectTree.GetFullStringPathTo(pomieszczenie.pomieszczenieInfo.TREk_1_ID), 0, 2, null));
                PrintSpisTresci.DrzewoSpisuTresci.AddNode(pozycja);
            }
        }

        public override bool HasMoreElements()
        {
            return currentElementIndex < elementy.Count;
        }

        public override BraroRaPrintDocument GenerateDocumentRenderer()
        {
            return new foton2PrintDocument(this);
        }

        /// <summary>
        /// The running head in the top margin: the protocol number and the object.
        /// </summary>
        public static void PrintHeader()
        {
            ProtocolClassMainSettings dane = Program.protokol.mainInformationData;
            string tekst = (string.IsNullOrEmpty(dane.manualProtocolNumber) ? dane.NumerProtokoluValue : dane.manualProtocolNumber) + "   " + dane.Obiekt;
            Font czcionka = new Font("Arial", 8);
            float wysokosc = PrintInstruction.kartka.Graphics.MeasureString(tekst, czcionka).Height;
            RectangleF obszar = PrintInstruction.obszarZadruku;
            PrintInstruction.kartka.Graphics.DrawString(tekst, czcionka, Brushes.DarkGray, new RectangleF(obszar.X, obszar.Y - wysokosc - 2, obszar.Width, wysokosc));
            PrintInstruction.kartka.Graphics.DrawLine(Pens.DarkGray, obszar.X, obszar.Y - 1, obszar.Right, obszar.Y - 1);
        }
    }
}
