using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraroRa;
using BraroRa.Wydruki;
using Fennevia;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.Protocol;
using Fennevia.DastawcyDanych.Protocol.Table;
using Fennevia.KontrolkiGlowne.kontrolki;
using Fennevia.Pomocnicze;
using Fennevia.Wydruk;
using SharedTools;
using Tests.GarveRia;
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
        static PreviewPageInfo[] Drukuj(Foton2ParametryDrukuClass parametry)
        {
            PrintDocument dokument = parametry.GenerateDocumentRenderer();
            PreviewPrintController podglad = new PreviewPrintController();
            dokument.PrintController = podglad;
            dokument.Print();
            return podglad.GetPreviewPageInfo();
        }

        /// <summary>
        /// The program's globals as Program.Main sets them, with a new protocol open.
        /// </summary>
        static void Otworz()
        {
            Program.katalogEXE = Path.GetDirectoryName(typeof(Program).Assembly.Location) + "\\";
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            Program.mainForm = new MainFormClass();
            Program.protokol = new classProtokol(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dsf2"));
            Assert.True(Program.protokol.CreateNew(false, true));
            PrintInstruction.printLang = Program.interfaceLang;
        }

        [Fact]
        public void ProtocolPrintsTheChosenPartsAndTheContentsGivesTheirPages()
        {
            Otworz();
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
            parametry.PrepareSpisTresci();
            int strony = Drukuj(parametry).Length;
            // Title, contents, information, two pages of table rows with the attachment after them, the legend.
            Assert.Equal(6, strony);
            Assert.Equal(strony, Drukuj(parametry).Length);
            PrintSpisTresci.classSpisTresciElement tabele = PrintSpisTresci.DrzewoSpisuTresci.node[1];
            Assert.Equal(4, tabele.page);
            Assert.Equal(4, tabele.node[0].page);
            Assert.Equal(6, PrintSpisTresci.DrzewoSpisuTresci.node[2].page);
            Program.protokol.Close(false);
            Program.protokol = null;
        }

        /// <summary>
        /// Presses a print button of the labels window, as filled from the open protocol, and
        /// returns the pages of the document its preview shows, each as PNG bytes.
        /// </summary>
        static List<byte[]> Kontrolki(string przycisk, Action<frmSetKontrolki> wpisz)
        {
            List<byte[]> strony = new List<byte[]>();
            using (frmSetKontrolki okno = new frmSetKontrolki())
            using (new Answers(("PrintPreviewDialog", form =>
            {
                PreviewPrintController podglad = new PreviewPrintController();
                ((PrintPreviewDialog)form).Document.PrintController = podglad;
                ((PrintPreviewDialog)form).Document.Print();
                foreach (PreviewPageInfo strona in podglad.GetPreviewPageInfo())
                    using (MemoryStream png = new MemoryStream())
                    {
                        strona.Image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        strony.Add(png.ToArray());
                    }
                form.Close();
                return true;
            })))
            {
                okno.Show();
                wpisz(okno);
                ((Button)okno.Controls.Find(przycisk, true)[0]).PerformClick();
            }
            return strony;
        }

        [Fact]
        public void LabelsAndCircuitsPrintTheirDataAndTheProtocolPrintsAfterThem()
        {
            Otworz();
            Program.protokol.mainInformationData.Obiekt = "Hall 7";
            Program.protokol.mainInformationData.Inspektor = "J. Smith";
            List<byte[]> etykiety = Kontrolki("buttonPrint", okno => { });
            // The same labels without the object from the protocol give other pages.
            Assert.NotEqual(etykiety.Single(), Kontrolki("buttonPrint", okno => okno.Controls.Find("textBoxWykonano", true)[0].Text = "").Single());
            List<byte[]> obwody = Kontrolki("buttonPrintObwody", okno => okno.Controls.Find("textBoxObwody", true)[0].Text = "Circuit 1\nFuse\tB16");
            Assert.NotEqual(obwody.Single(), Kontrolki("buttonPrintObwody", okno => okno.Controls.Find("textBoxObwody", true)[0].Text = "Circuit 1\nFuse\tC20").Single());
            Foton2ParametryDrukuClass parametry = new frmPrintOptions().GetParametry();
            parametry.PrepareSpisTresci();
            Assert.True(Drukuj(parametry).Length > 0);
            Program.protokol.Close(false);
            Program.protokol = null;
        }

        [Fact]
        public void PreviewPrintsToThePrinterAlsoAfterAPdfExport()
        {
            Otworz();
            Program.kryptonManager = Program.mainForm.kryptonManager;
            string pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            List<PrintController> wydruki = new List<PrintController>();
            // The preview takes its window state from the first open window, the main window.
            using (Form glowne = new Form())
            using (new Answers(("frmPrintOptions", Answers.Ok), ("frmPrintPrewiew", form =>
            {
                BraroRaPrintDocument dokument = (BraroRaPrintDocument)Answers.Field(form, "document");
                if (dokument == null || dokument.PageCount == 0)
                    return false;
                dokument.BeginPrint += (s, e) => wydruki.Add(dokument.PrintController);
                form.BeginInvoke((Action)(() => { Answers.Press(form, "buttonPDF"); Answers.Press(form, "buttonPrint"); }));
                return true;
            }), ("DialogForm", Answers.FileName(pdf)), ("DialogForm", Answers.Clicks("OK"))))
            {
                glowne.Show();
                frmPrintOptions.ShowPrintDialog();
            }
            Assert.True(File.Exists(pdf));
            File.Delete(pdf);
            // The PDF export, then the print through a controller that sends the pages to the printer.
            Assert.IsType<MyPrintController>(wydruki[0]);
            Assert.False(wydruki[1].IsPreview || wydruki[1] is MyPrintController);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => !f.Visible && f.Text == "Printing");
            Program.protokol.Close(false);
            Program.protokol = null;
        }

        /// <summary>
        /// The box of a page's dark pixels above its footer, and those pixels.
        /// </summary>
        static Rectangle Tusz(Bitmap strona, out bool[,] ciemne)
        {
            int l = strona.Width, t = strona.Height, r = 0, b = 0;
            ciemne = new bool[strona.Width, strona.Height - 140];
            for (int y = 0; y < strona.Height - 140; y++)
                for (int x = 0; x < strona.Width; x++)
                    if (strona.GetPixel(x, y).GetBrightness() < 0.5f) { l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); b = Math.Max(b, y); ciemne[x, y] = true; }
            return Rectangle.FromLTRB(l, t, r, b);
        }

        /// <summary>
        /// The pages a printer gets (under Mono a PostScript file of libgdiplus) carry their ink where
        /// the preview's pages do, the legal acts' text, the information page's table headers, a table's
        /// two-line header and its summary included.
        /// </summary>
        [Fact]
        public void PrinterPagesLieWhereThePreviewShowsThem()
        {
            Otworz();
            string akty = Path.GetTempFileName();
            File.WriteAllText(akty, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs20 " + string.Join(" ", Enumerable.Repeat("Act on the technical conditions that buildings must meet.", 30)) + @"\par\par End.\par}");
            Program.protokol.Zasoby.AktyPrawneInsert(akty);
            File.Delete(akty);
            Tabela(pokoj => new ProtocolTableR02(pokoj), TableAndElements.TableR02);
            Foton2ParametryDrukuClass parametry = new frmPrintOptions().GetParametry();
            parametry.PrepareSpisTresci();
            PreviewPageInfo[] strony = Drukuj(parametry);
            // The same pages through the standard controller to the printer, kept in a PostScript
            // file and rendered at the preview's 100 dpi.
            string ps = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            PrintDocument dokument = parametry.GenerateDocumentRenderer();
            dokument.PrinterSettings.PrintToFile = true;
            dokument.PrinterSettings.PrintFileName = ps + ".ps";
            dokument.PrintController = new StandardPrintController();
            dokument.Print();
            using (System.Diagnostics.Process gs = System.Diagnostics.Process.Start("gs", "-q -dNOPAUSE -dBATCH -sDEVICE=pnggray -r100 -sOutputFile=" + ps + "-%d.png " + ps + ".ps"))
                gs.WaitForExit();
            for (int i = 0; i < strony.Length; i++)
                using (Bitmap wydruk = new Bitmap(ps + "-" + (i + 1) + ".png"))
                {
                    bool[,] w1, w2;
                    Rectangle oczekiwany = Tusz((Bitmap)strony[i].Image, out w1), wydrukowany = Tusz(wydruk, out w2);
                    Assert.True(Math.Abs(oczekiwany.Left - wydrukowany.Left) < 4 && Math.Abs(oczekiwany.Top - wydrukowany.Top) < 4
                        && Math.Abs(oczekiwany.Right - wydrukowany.Right) < 4 && Math.Abs(oczekiwany.Bottom - wydrukowany.Bottom) < 4, "page " + (i + 1) + ": " + oczekiwany + " printed " + wydrukowany);
                    // On the information and the table's pages each dark pixel of the preview, the
                    // headers' accents and second line and the summary's values too, has one on the printed
                    // page within 2 pixels across and 1 up or down, ruled lines left out.
                    Func<bool[,], int, int, bool> linia = (c, x, y) => Enumerable.Range(-5, 11).All(k => c[x + k, y]);
                    Func<bool[,], int, int, bool> blisko = (c, x, y) => Enumerable.Range(0, 15).Any(k => c[x - 2 + k % 5, y - 1 + k / 5] && !linia(c, x - 2 + k % 5, y - 1 + k / 5));
                    for (int y = 2; (i == 2 || i == 3) && y < w1.GetLength(1) - 2; y++)
                        for (int x = 7; x < Math.Min(w1.GetLength(0), w2.GetLength(0)) - 7; x++)
                            Assert.False(w1[x, y] && !linia(w1, x, y) && !blisko(w2, x, y), "page " + (i + 1) + ": " + x + ", " + y);
                }
            Assert.False(File.Exists(ps + "-" + (strony.Length + 1) + ".png"));
            foreach (string plik in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(ps) + "*"))
                File.Delete(plik);
            Program.protokol.Close(false);
            Program.protokol = null;
        }

        /// <summary>
        /// A room with a table of one row under PN-EN 13201:2016, class C, C0, whose summary lists Eśr,
        /// fTi and Uo: Eśr and Uo have measured values, fTi has none, the luminaires' luminance is Tak.
        /// </summary>
        static void Tabela(Func<long, ProtocolTableBase> nowa, TableAndElements typTabeli)
        {
            int pokoj = Program.protokol.ObiectTree.AddChild(0, "Room", 0, TreeElements.Room, "");
            nowa(pokoj).AddDataRowToEnd(new Dictionary<string, object> { { "TAB_Symbol", "S1" } });
            DataRow norma = Program.protokol.norms.NormsData_GetNormsList().Select("NOR_Name = 'PN-EN 13201:2016'")[0];
            DataRow typ = Program.protokol.norms.NormsData_GetTypesForNorm(norma["NORk_1_ID"].ToString()).Select("TYP_Name = 'Klasa C'")[0];
            DataRow podtyp = Program.protokol.norms.NormsData_GetSubtypesForType(typ["TYPk_1_ID"].ToString()).Select("SUB_Name = 'C0'")[0];
            foreach (KeyValuePair<string, object> w in new Dictionary<string, object> { { "BasicSettingNormId", norma["NORk_1_ID"] }, { "BasicSettingTypeId", typ["TYPk_1_ID"] },
                { "BasicSettingSubtypeId", podtyp["SUBk_1_ID"] }, { "ROW_AverageE", "52,5" }, { "ROW_Uy", "0,76" }, { "ROW_LumOpr", "Tak" } })
                Program.protokol.ustawienia.SetCustomControlValue(pokoj, typTabeli, w.Key, w.Value.ToString());
        }

        /// <summary>
        /// The table's summary prints each value on its requirement's line, the luminance after them.
        /// </summary>
        [Fact]
        public void SummaryValuesStandBesideTheirRequirements()
        {
            Otworz();
            Tabela(pokoj => new ProtocolTableR01(pokoj), TableAndElements.TableR01);
            Foton2ParametryDrukuClass parametry = new frmPrintOptions().GetParametry();
            parametry.PrepareSpisTresci();
            // The middles of the last three runs of ink in the values' half of the table's page
            // (border lines left out): Eśr's value, then two lines lower Uo's, then the luminance.
            Bitmap strona = (Bitmap)Drukuj(parametry)[3].Image;
            List<int> od = new List<int>(), srodki = new List<int>();
            for (int y = 0; y < strona.Height - 140; y++)
            {
                int tusz = Enumerable.Range(strona.Width / 2, strona.Width / 2 - 100).Count(x => strona.GetPixel(x, y).GetBrightness() < 0.5f);
                if (tusz > 0 && tusz < 100 && od.Count == srodki.Count) od.Add(y);
                else if ((tusz == 0 || tusz >= 100) && od.Count > srodki.Count) srodki.Add((od[od.Count - 1] + y) / 2);
            }
            int[] v = srodki.Skip(srodki.Count - 3).ToArray();
            Assert.True(Math.Abs(v[1] - v[0] - 2 * (v[2] - v[1])) <= 2, string.Join(", ", v));
            Program.protokol.Close(false);
            Program.protokol = null;
        }

        /// <summary>
        /// A contents entry too long for one line wraps before its page number and the dotted
        /// leader, inside the print area.
        /// </summary>
        [Fact]
        public void ContentsEntriesWrapBeforeTheirPageNumbers()
        {
            Otworz();
            int pokoj = Program.protokol.ObiectTree.AddChild(0, string.Join(" ", Enumerable.Repeat("Corridor by the north stairs", 6)), 0, TreeElements.Room, "");
            new ProtocolTableR01(pokoj).AddDataRowToEnd(new Dictionary<string, object> { { "TAB_Symbol", "S1" } });
            Foton2ParametryDrukuClass parametry = new frmPrintOptions().GetParametry();
            parametry.PrepareSpisTresci();
            PreviewPageInfo[] strony = Drukuj(parametry);
            bool[,] ciemne;
            Rectangle tusz = Tusz((Bitmap)strony[1].Image, out ciemne);
            Assert.True(tusz.Right <= PrintInstruction.obszarZadruku.Right + 1, tusz + " in " + PrintInstruction.obszarZadruku);
            Program.protokol.Close(false);
            Program.protokol = null;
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
