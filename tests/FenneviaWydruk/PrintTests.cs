using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using BraroRa;
using BraroRa.Wydruki;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.Pomocnicze;
using Fennevia.Wydruk;
using SharedTools;
using Xunit;
using static Fennevia.Wydruk.Foton2ParametryDrukuClass;

namespace Tests.FenneviaWydruk
{
    /// <summary>
    /// The printout of an open protocol, laid out page by page as the preview and the PDF export do.
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// Lays the pages out as the preview does; Mono needs an installed printer for it.
        /// </summary>
        static int Drukuj(Foton2ParametryDrukuClass parametry)
        {
            PrintDocument dokument = parametry.GenerateDocumentRenderer();
            PreviewPrintController podglad = new PreviewPrintController();
            dokument.PrintController = podglad;
            dokument.Print();
            return podglad.GetPreviewPageInfo().Length;
        }

        [Fact]
        public void ProtocolPrintsTheChosenPartsAndTheContentsGivesTheirPages()
        {
            Program.katalogEXE = Path.GetDirectoryName(typeof(Program).Assembly.Location) + "\\";
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            Program.mainForm = new MainFormClass();
            Program.protokol = new classProtokol(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dsf2"));
            Assert.True(Program.protokol.CreateNew(false, true));
            ProtocolTableR01 tabela = new ProtocolTableR01(1);
            for (int i = 0; i < 80; i++)
                tabela.AddDataRowToEnd(new Dictionary<string, object> { { "TAB_Symbol", "S" + i }, { "TAB_Name", "Lamp " + i } });
            DataTable ogledziny = new DataTable();
            foreach (string kolumna in new[] { "A_Name", "A_Value", "A_Description" }) ogledziny.Columns.Add(kolumna);
            ogledziny.Rows.Add("Insulation", "OK", "");
            Program.protokol.Zalaczniki.SaveAttachmentDataTable(ZalcznikiType.Ogledziny, 1, "Table_A", ogledziny);
            Program.protokol.Zalaczniki.SaveAttachmentDictionary(ZalcznikiType.Ogledziny, 1, new Dictionary<string, string> { { "Uwagi", "None." } });

            Foton2ParametryDrukuClass parametry = new frmPrintOptions().GetParametry();
            // Nothing stands under the global attachments, the gallery or the theory: they are left out.
            Assert.Equal(new[] { staleElementy.stronaTytulowa, staleElementy.spisTresci, staleElementy.informacjeDodatkowe, staleElementy.tabelePomiarowe, staleElementy.legenda }, parametry.elementy.ToArray());
            Assert.Equal(ZalcznikiType.Ogledziny, Assert.Single(parametry.protokoly).zalacznikiZNormy[0]);
            PrintInstruction.printLang = Program.interfaceLang;
            parametry.PrepareSpisTresci();
            int strony = Drukuj(parametry);
            // Title, contents, information, two pages of table rows with the attachment after them, the legend.
            Assert.Equal(6, strony);
            Assert.Equal(strony, Drukuj(parametry));
            PrintSpisTresci.classSpisTresciElement tabele = PrintSpisTresci.DrzewoSpisuTresci.node[1];
            Assert.Equal(4, tabele.page);
            Assert.Equal(4, tabele.node[0].page);
            Assert.Equal(6, PrintSpisTresci.DrzewoSpisuTresci.node[2].page);
            Program.protokol.Close(false);
        }

        [Fact]
        public void RichTextGoesOnWhereThePreviousPageStopped()
        {
            string plik = Path.GetTempFileName();
            File.WriteAllText(plik, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs20 {\b Title}\par " + string.Join(" ", new string('x', 40).ToCharArray()) + @" words that wrap over many lines of a narrow page.\par\par Last.\par}");
            using (RichTextImager rtf = new RichTextImager())
            using (Bitmap strona = new Bitmap(300, 300))
            using (Graphics g = Graphics.FromImage(strona))
            {
                rtf.LoadFile(plik);
                List<int> granice = new List<int> { 0 };
                while (granice[granice.Count - 1] < rtf.TextLength)
                    granice.Add(rtf.Print(false, g, new Rectangle(0, 0, 120, 40), granice[granice.Count - 1], rtf.TextLength));
                Assert.True(granice.Count > 3);
                // Measuring only gives the same break as drawing.
                Assert.Equal(granice[2], rtf.Print(true, g, new Rectangle(0, 0, 120, 40), granice[1], rtf.TextLength));
            }
        }
    }
}
