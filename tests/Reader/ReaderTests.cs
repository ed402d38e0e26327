/*
 * Runs the Reader path end to end against a folder of simulated meters. MeterFolder writes one
 * meter's XML and points READER_METERS at it, ClassManagerFietchera finds and tests that meter and
 * reads one memory area into a file, and the parser turns the file into a .val5 database that
 * DataMeterVAL5Class reads back. Wait turns every start-with-callback call into a blocking one
 * that returns the callback's value. Other tests parse hand-written XML into one open .val5 file,
 * check that the parser refuses files, check the error codes of reads and uploads, and render the
 * selected-data print through a preview controller to compare pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Reader4.DostawcaDanych;
using Reader4.Konfiguracja;
using Reader4.OdczytZMiernika;
using Reader4.SendStructure;
using Reader4.Wydruki;
using Reader5;
using Reader5.SendStructure;
using Telbetor;
using Xunit;
using Parser = Reader4.DostawcaDanych.xmlTelbetorFietcherParser;

namespace Tests.Reader
{
    /// <summary>A folder of simulated meters holding one meter, for the tests of one class at a time.</summary>
    public class MeterFolder : IDisposable
    {
        /// <summary>
        /// A new folder for each instance under the temp path, so each test gets its own meter
        /// file.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "meters-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Full path of the one meter file; a test deletes it to make the meter vanish after the
        /// search.
        /// </summary>
        public readonly string File;

        /// <summary>
        /// One MPI_530 meter with serial A100 that holds each area the tests read: two banks, a
        /// registration with start and end times and two records, a client tree with one object and
        /// one point, and a settings set. The &gt; in the Riso value is written as &amp;gt; so the
        /// XML stays well formed.
        /// </summary>
        public const string Meter =
            "<meter xmlns='http://www.telbetor.pl/TelbetorFetcher.xsd' port='COM7' model='MPI_530' SN='A100' soft='1.10'>" +
            "<bank number='1'>" +
            "<cell number='1'><group><numericResult><resultID>1000</resultID><name>Zs</name><unit>Ohm</unit><value>0.52</value></numericResult>" +
            "<logicalResult><resultID>1003</resultID><name>OK</name><value>1</value></logicalResult></group></cell>" +
            "<cell number='2'><group><numericResult><resultID>1000</resultID><name>Zs</name><unit>Ohm</unit><value>0.61</value></numericResult></group></cell>" +
            "</bank>" +
            "<bank number='2'><cell number='1'><group><numericResult><resultID>1101</resultID><name>Riso</name><unit>MOhm</unit><value>&gt;500</value></numericResult></group></cell></bank>" +
            "<registration number='0' recordsCount='2'><resultSet><timeResult><resultID>23256</resultID><value>3600</value></timeResult><timeResult><resultID>23257</resultID><value>3720</value></timeResult></resultSet>" +
            "<record><group><numericResult><resultID>1300</resultID><unit>V</unit><value>230</value></numericResult></group></record>" +
            "<record><group><numericResult><resultID>1300</resultID><unit>V</unit><value>231</value></numericResult></group></record></registration>" +
            "<client number='1' name='Shop' description='' address='Main 1' city='Town' zipcode='00-001'><measurementObject path='Object_000' name='Room'>" +
            "<measurementPoint path='point_000.arch' name='Socket'><group><numericResult><resultID>1000</resultID><unit>Ohm</unit><value>0.4</value></numericResult></group></measurementPoint></measurementObject></client>" +
            "<settingSet><name>MeasurementObjectNames</name><textSetting><name>0</name><minLength>1</minLength><maxLength>20</maxLength><text>Kitchen</text><settingID>0</settingID></textSetting></settingSet>" +
            "</meter>";

        public MeterFolder()
        {
            Directory.CreateDirectory(Path);
            File = System.IO.Path.Combine(Path, "mpi530.xml");
            System.IO.File.WriteAllText(File, Meter);
            // The environment variable applies to the whole process, so the manager of any test
            // sees this folder; the meters collection keeps these tests from running at the same
            // time.
            Environment.SetEnvironmentVariable("READER_METERS", Path);
        }

        public void Dispose()
        {
            // The variable is cleared first, so no later search uses a folder that is gone, and a
            // failed delete is ignored so it cannot fail the test.
            Environment.SetEnvironmentVariable("READER_METERS", null);
            try { Directory.Delete(Path, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// The tests in this collection run one after another, because they share the environment
    /// variable and the static printLang.
    /// </summary>
    [Collection("meters")]
    public class ReaderTests
    {
        /// <summary>
        /// One Lang for all tests, built with no XML document and passed to every .val5 file and to
        /// the print.
        /// </summary>
        private static readonly Lang lang = new Lang((XmlDocument)null);

        /// <summary>
        /// Turns a start-with-callback call into a blocking one. The callback stores its value and
        /// sets the event, and the caller waits up to 20 seconds before failing with "no answer";
        /// the stored value is read only after the wait.
        /// </summary>
        internal static T Wait<T>(Action<Action<T>> start)
        {
            T result = default(T);
            ManualResetEvent done = new ManualResetEvent(false);
            // start must pass this lambda on as the completion callback of the call it begins, or
            // the wait times out.
            start(r => { result = r; done.Set(); });
            Assert.True(done.WaitOne(20000), "no answer");
            return result;
        }

        internal static ClassManagerFietchera.MeterDevice FindMeter(ClassManagerFietchera manager)
        {
            // Searches for any model on the automatic port and expects exactly the one meter that
            // MeterFolder wrote.
            List<ClassManagerFietchera.MeterDevice> found = Wait<List<ClassManagerFietchera.MeterDevice>>(end => manager.FindStart((s, e) => end(e), MeterModel.UnKnown, new ClassManagerFietchera.ComPort("Auto", "")));
            Assert.Single(found);
            // The connection test comes after the search, on the device it found, and must report
            // OK before that meter is used.
            ClassManagerFietchera.TestConnectionResult test = Wait<ClassManagerFietchera.TestConnectionResult>(end => manager.TestMeterConnection(found[0], (s, e) => end(e)));
            Assert.True(test.connectionIsOK);
            return found[0];
        }

        /// <summary>Reads one memory area from the meter and parses it into a new .val5 file, as the read page does.</summary>
        internal static string ReadIntoVal5(ClassManagerFietchera manager, ClassManagerFietchera.MeterDevice meter, MemoryType area, string dir)
        {
            // Memory analysis runs before the read; its result pairs each area with its layout,
            // and the pair of the wanted area is handed to readDataFromMeter.
            List<KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>> memory = Wait<List<KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>>>(end => manager.AnalisingMeterMemory(meter, (s, e) => end(e)));
            // The read must return true to start, and its callback gives -1 with the written
            // file's path on success. Any other code becomes an "error" text, which makes
            // OpenFileTestData fail below.
            string xml = Wait<string>(end => Assert.True(manager.readDataFromMeter(meter, memory.First(m => m.Key == area), null, (code, path) => end(code == -1 ? path : "error " + code))));
            Parser.ReadDataInfo info = new Parser.ReadDataInfo();
            // The parser is told which area the file holds, and OpenFileTestData refuses a file
            // that does not match it.
            info.analiseStoryedType = area;
            Parser parser = new Parser(xml, null, info);
            Assert.True(parser.OpenFileTestData());
            string val5 = Path.Combine(dir, "read.val5");
            DataMeterVAL5Class file = new DataMeterVAL5Class(val5, lang);
            // Open(true) makes a new .val5 file, and the tests later reopen the same path with
            // Open(false) to read it.
            file.Open(true);
            // The target database must be set before StartParse.
            parser.Baza = file;
            Parser.EndAnaliseResult result = Wait<Parser.EndAnaliseResult>(end => parser.StartParse(null, r => end(r)));
            Assert.Equal(Parser.endResultEnum.Ok, result.endResult);
            // The file is closed before returning so that the test can open the path again.
            file.Close();
            return val5;
        }

        /// <summary>Parses a meter's file of one memory area into an open .val5 file, as the read page does with each queued file.</summary>
        private static Parser.endResultEnum ParseInto(DataMeterVAL5Class file, string dir, MemoryType area, string meter)
        {
            // Each area gets its own .out file in the folder, and a later call for the same area
            // overwrites it.
            string xml = Path.Combine(dir, area + ".out");
            File.WriteAllText(xml, meter);
            Parser.ReadDataInfo info = new Parser.ReadDataInfo();
            info.analiseStoryedType = area;
            Parser parser = new Parser(xml, null, info);
            Assert.True(parser.OpenFileTestData());
            // The .val5 file stays open across calls, so several parses add to the same database.
            parser.Baza = file;
            return Wait<Parser.EndAnaliseResult>(end => parser.StartParse(null, r => end(r))).endResult;
        }

        [Fact]
        public void BankMemoryOfAMeterIsReadIntoAVal5FileAndBack()
        {
            using (MeterFolder meters = new MeterFolder())
            {
                ClassManagerFietchera manager = new ClassManagerFietchera(ReaderForm.MeterTyp.PAT);
                string val5 = ReadIntoVal5(manager, FindMeter(manager), MemoryType.Bank, meters.Path);

                DataMeterVAL5Class file = new DataMeterVAL5Class(val5, lang);
                Assert.True(file.Open(false));
                // The first tree row is the meter, with the model as its name and the serial
                // number as its description.
                DataRow meter = file.GetTreeTable().Rows[0];
                Assert.Equal("MPI_530", meter["MIE_Name"]);
                Assert.Equal("A100", meter["MIE_Description"]);
                long id = (long)meter["MIEk_1_ID"];
                // Bank results give two functions, ZS and RISO, sorted here because their order is
                // not asserted.
                Assert.Equal(new[] { "RISO", "ZS" }, file.getFunctionList(id).OrderBy(f => f));
                DataTable rows = file.GetData((string)meter["MIE_TableName"], id);
                // Each row is bank/cell, the Zs value with its unit, then the result flag. Cell
                // 1/1 has a logical result of 1, cell 1/2 has none, and cell 2/1 has only a Riso
                // value, so both its Zs fields are empty.
                Assert.Equal(new[] { "1/1 0.52 Ohm 1", "1/2 0.61 Ohm ", "2/1  " }, rows.Rows.Cast<DataRow>().Select(r => r["MIE_Bank"] + "/" + r["MIE_Cell"] + " " + r["MIE_ZS_Zs"] + " " + r["MIE_ZS_Result"]));
                // The Riso value keeps its > sign and its unit as text.
                Assert.Equal(">500 MOhm", rows.Rows[2]["MIE_RISO_RISO"]);
                file.Close();
            }
        }

        [Fact]
        public void LoggerRecordsAreTimedEvenlyBetweenTheRegistrationStartAndEnd()
        {
            using (MeterFolder meters = new MeterFolder())
            {
                ClassManagerFietchera manager = new ClassManagerFietchera(ReaderForm.MeterTyp.PAT);
                string val5 = ReadIntoVal5(manager, FindMeter(manager), MemoryType.LoggerData, meters.Path);

                DataMeterVAL5Class file = new DataMeterVAL5Class(val5, lang);
                file.Open(false);
                // The registration is the last row of the tree.
                DataRow registration = file.GetTreeTable().Rows.Cast<DataRow>().Last();
                DataTable rows = file.GetData((string)registration["MIE_TableName"], (long)registration["MIEk_1_ID"]);
                // Start and end are seconds from 1970, 3600 and 3720. The 120 seconds between them
                // split over two records give 60 seconds each, so the records land at start+60 and
                // start+120, the second one at the end.
                DateTime start = new DateTime(1970, 1, 1).AddSeconds(3600);
                Assert.Equal(new[] { start.AddSeconds(60), start.AddSeconds(120) }, rows.Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["MIE_ShowAlways_TimeSample"])));
                // The first record's voltage is stored with its unit.
                Assert.Equal("230 V", rows.Rows[0]["MIE_LOGGER_U"]);
                file.Close();
            }
        }

        [Fact]
        public void ClientTreeIsReadIntoObjectsAndPoints()
        {
            using (MeterFolder meters = new MeterFolder())
            {
                ClassManagerFietchera manager = new ClassManagerFietchera(ReaderForm.MeterTyp.PAT);
                string val5 = ReadIntoVal5(manager, FindMeter(manager), MemoryType.DataTree, meters.Path);

                DataMeterVAL5Class file = new DataMeterVAL5Class(val5, lang);
                file.Open(false);
                DataTable tree = file.GetTreeTable();
                // The tree lists meter, client and object in that order; the client is named by
                // its number and the object by its path, not by Shop and Room.
                Assert.Equal(new[] { "MPI_530", "Client_1", "Object_000" }, tree.Rows.Cast<DataRow>().Select(r => r["MIE_Name"].ToString()));
                DataRow room = tree.Rows[2];
                DataTable points = file.GetData((string)room["MIE_TableName"], (long)room["MIEk_1_ID"]);
                // The object's table holds its one point with that point's Zs value.
                Assert.Equal("0.4 Ohm", points.Rows.Cast<DataRow>().Single()["MIE_ZS_Zs"]);
                file.Close();
            }
        }

        [Fact]
        public void ResultsOfAnUnknownIdAndFlagsWithoutAValidIdAreSkippedAndTheRestIsStored()
        {
            using (MeterFolder meters = new MeterFolder())
            {
                DataMeterVAL5Class file = new DataMeterVAL5Class(Path.Combine(meters.Path, "bank.val5"), lang);
                Assert.True(file.Open(true));
                // One flag of the first result has an id that is not a number and the other has no
                // id, and the second result has an id the parser does not know. All three are
                // skipped, yet the parse ends Ok.
                Assert.Equal(Parser.endResultEnum.Ok, ParseInto(file, meters.Path, MemoryType.Bank,
                    "<meter model='MPI_530' SN='A100'><bank number='1'><cell number='1'><group>" +
                    "<numericResult><resultID>1000</resultID><unit>Ohm</unit><value>0.52</value><flag><resultID>x</resultID><value>1</value></flag><flag><value>1</value></flag></numericResult>" +
                    "<numericResult><resultID>99999</resultID><unit>V</unit><value>12</value></numericResult></group></cell></bank></meter>"));
                DataRow meter = file.GetTreeTable().Rows[0];
                // Only the known result is stored, as a single row.
                Assert.Equal("0.52 Ohm", file.GetData((string)meter["MIE_TableName"], (long)meter["MIEk_1_ID"]).Rows.Cast<DataRow>().Single()["MIE_ZS_Zs"]);
                // A row the file refuses (here a database error from a trigger) ends the parse with Error.
                new System.Data.SQLite.SQLiteCommand("CREATE TRIGGER refuse BEFORE INSERT ON METER_MPI_530 BEGIN SELECT RAISE(ABORT, 'disk full'); END", (System.Data.SQLite.SQLiteConnection)Tests.GarveRia.Answers.Field(file, "_Connection")).ExecuteNonQuery();
                // Cell 2 would add a row, so the trigger fires.
                Assert.Equal(Parser.endResultEnum.Error, ParseInto(file, meters.Path, MemoryType.Bank, "<meter model='MPI_530' SN='A100'><bank number='1'><cell number='2'><group><numericResult><resultID>1000</resultID><unit>Ohm</unit><value>0.61</value></numericResult></group></cell></bank></meter>"));
                file.Close();
            }
        }

        [Fact]
        public void EachObjectOfAClientTreeListsTheColumnsItsPointsGave()
        {
            using (MeterFolder meters = new MeterFolder())
            {
                DataMeterVAL5Class file = new DataMeterVAL5Class(Path.Combine(meters.Path, "tree.val5"), lang);
                Assert.True(file.Open(true));
                // The Hall's first point has no assessment; the Room gave that column to the table before.
                string zs = "<numericResult><resultID>1000</resultID><unit>Ohm</unit><value>0.4</value></numericResult>", ok = "<logicalResult><resultID>1003</resultID><value>1</value></logicalResult>";
                Assert.Equal(Parser.endResultEnum.Ok, ParseInto(file, meters.Path, MemoryType.DataTree,
                    "<meter model='MPI_530' SN='A100'><client number='1' name='Shop' description='' address='Main 1' city='Town' zipcode='00-001'>" +
                    "<measurementObject path='Object_000' name='Room'><measurementPoint path='p0' name='Socket'><group>" + zs + ok + "</group></measurementPoint></measurementObject>" +
                    "<measurementObject path='Object_001' name='Hall'><measurementPoint path='p1' name='Lamp'><group>" + zs + "</group></measurementPoint>" +
                    "<measurementPoint path='p2' name='Switch'><group>" + zs + ok + "</group></measurementPoint></measurementObject></client></meter>"));
                // The Hall is the last row of the tree.
                DataRow hall = file.GetTreeTable().Rows.Cast<DataRow>().Last();
                // A tree node built by hand for the Hall's table, with no memory type, lets
                // GetData be asked for the ZS columns only.
                DataMeterVAL5Class.TreeMeter node = new DataMeterVAL5Class.TreeMeter { ID = (long)hall["MIEk_1_ID"], memoryTyp = MemoryType.Emtpy, dataTable = (string)hall["MIE_TableName"] };
                // The Lamp's Result field is empty and the Switch's is 1.
                Assert.Equal(new[] { "Lamp ", "Switch 1" }, file.GetData(node, new[] { "ZS" }).Rows.Cast<DataRow>().Select(r => r["MIE_Description"] + " " + r["MIE_ZS_Result"]));
                file.Close();
            }
        }

        /// <summary>The page of the selected-data print, as its preview shows it.</summary>
        private static Bitmap PrintSelectData(string obiect, string meter)
        {
            // A single header row of type 0, holding the meter and client path, is all the print
            // needs for its head.
            DataTable rows = new DataTable();
            rows.Columns.Add("RowType", typeof(int));
            rows.Columns.Add("Col0", typeof(string));
            rows.Rows.Add(0, "MPI_530\\Shop");
            parametryWydruku_PrintSelectData druk = new parametryWydruku_PrintSelectData { title = "Results", obiectName = obiect, wykonawca = "", meterName = meter, fileName = "a.val5", dataGridviewtoPrint = rows };
            // The page is laid out with the default printer settings and their default page
            // settings.
            druk.ustawieniaDrukarki = new PrinterSettings();
            druk.ustawieniaStrony = druk.ustawieniaDrukarki.DefaultPageSettings;
            // The print reads its texts from a static Lang, which must be set before the document
            // is made.
            BraroRa.Wydruki.PrintInstruction.printLang = lang;
            PrintDocument document = druk.GenerateDocumentRenderer();
            // PreviewPrintController draws each page to an image instead of a printer, and the
            // first page's image is returned.
            PreviewPrintController preview = new PreviewPrintController();
            document.PrintController = preview;
            document.Print();
            return (Bitmap)preview.GetPreviewPageInfo()[0].Image;
        }

        /// <summary>The first and last pixel rows of the page's top third in which two pages differ.</summary>
        private static (int top, int bottom) Difference(Bitmap a, Bitmap b)
        {
            // top starts past the last row and bottom at -1, so two equal pages give (Height, -1).
            int top = a.Height, bottom = -1;
            // Only the top third of the page is scanned, and b must be at least as large as a for
            // GetPixel.
            for (int y = 0; y < a.Height / 3; y++)
                for (int x = 0; x < a.Width; x++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) { top = Math.Min(top, y); bottom = y; }
            return (top, bottom);
        }

        [Fact]
        public void TheSelectedDataPrintPutsTheMeterLineBelowAThreeLineObject()
        {
            // An object text of three lines, the last one ending with the town.
            string obiect = "Shop\nMain 1\n00-001 Town";
            Bitmap page = PrintSelectData(obiect, "MPI_530");
            // Each line lies where the page differs from one with another text in it.
            (int top, int bottom) lastLine = Difference(page, PrintSelectData(obiect.Replace("Town", "City"), "MPI_530"));
            (int top, int bottom) meterLine = Difference(page, PrintSelectData(obiect, "PQM_701"));
            // The meter line must start below the bottom of the object's last line, so the two
            // never overlap.
            Assert.True(meterLine.top > lastLine.bottom, "meter line " + meterLine + ", object's last line " + lastLine);
        }

        /// <summary>
        /// A result row longer than a page goes on on the next page, and laying the print out again
        /// (the preview, then the printer or the PDF) gives its cells again.
        /// </summary>
        [Fact]
        public void TheSelectedDataPrintGivesTheSamePagesEachTime()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("RowType", typeof(int));
            rows.Columns.Add("Col0", typeof(string));
            rows.Rows.Add(0, "MPI_530\\Shop");
            // Two hundred Riso entries in one row make a row longer than a page.
            rows.Rows.Add(3, string.Concat(Enumerable.Range(1, 200).Select(i => "Riso " + i + " = 310 MOhm;")));
            parametryWydruku_PrintSelectData druk = new parametryWydruku_PrintSelectData { title = "Results", obiectName = "Shop", wykonawca = "", meterName = "MPI_530", fileName = "a.val5", dataGridviewtoPrint = rows };
            druk.ustawieniaDrukarki = new PrinterSettings();
            druk.ustawieniaStrony = druk.ustawieniaDrukarki.DefaultPageSettings;
            BraroRa.Wydruki.PrintInstruction.printLang = lang;
            PrintDocument document = druk.GenerateDocumentRenderer();
            // Holds the page count of each of the two layouts of the same document.
            int[] pages = new int[2];
            for (int i = 0; i < 2; i++)
            {
                // Each pass uses a new preview controller but reuses the document and its data, so
                // the second layout depends on the document starting afresh.
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                pages[i] = preview.GetPreviewPageInfo().Length;
            }
            // The long row must run over more than one page, and the second layout must give as
            // many pages as the first.
            Assert.True(pages[0] > 1);
            Assert.Equal(pages[0], pages[1]);
        }

        [Fact]
        public void ParserRejectsAFileOfAnotherAreaOrAnUnknownModel()
        {
            using (MeterFolder meters = new MeterFolder())
            {
                string bankFile = Path.Combine(meters.Path, "bank.out");
                File.WriteAllText(bankFile, "<meter model='MPI_530' SN='1'><bank number='1'/></meter>");
                Parser.ReadDataInfo info = new Parser.ReadDataInfo();
                // Asked for logger data, the parser refuses a file that holds a bank.
                info.analiseStoryedType = MemoryType.LoggerStored;
                Assert.False(new Parser(bankFile, null, info).OpenFileTestData());
                info.analiseStoryedType = MemoryType.BankStored;
                // The same file is accepted for the BankStored area.
                Assert.True(new Parser(bankFile, null, info).OpenFileTestData());
                File.WriteAllText(bankFile, "<meter model='XYZ-1' SN='1'><bank number='1'/></meter>");
                // A model the parser does not know is refused even for the right area.
                Assert.False(new Parser(bankFile, null, info).OpenFileTestData());
            }
        }

        [Fact]
        public void ReadsAndUploadsEndWithTheirErrorCodes()
        {
            using (MeterFolder meters = new MeterFolder())
            {
                ClassManagerFietchera manager = new ClassManagerFietchera(ReaderForm.MeterTyp.PAT);
                ClassManagerFietchera.MeterDevice meter = FindMeter(manager);

                // An upload made for another meter is refused as a wrong file.
                string upload = Path.Combine(meters.Path, "other.upload");
                // The upload names serial B200 while the meter that was found is A100, and code 7
                // comes back through the callback.
                File.WriteAllText(upload, "<meter model='MPI_530' SN='B200'><settingSet><name>x</name></settingSet></meter>");
                Assert.Equal(7, Wait<int>(end => manager.StartSendConfigurationToMeter(meter, upload, null, code => end(code))));

                // A meter unplugged after the search is a lost connection.
                File.Delete(meters.File);
                // The bank layout is built by hand, with bank 1 and cell 1 only, and no memory
                // analysis is run.
                ClassManagerFietchera.AnalisingMemoryMeterResult banks = new ClassManagerFietchera.AnalisingMemoryMeterResult { banks = new[] { 1 }, firstCell = new[] { 1 }, lastCell = new[] { 1 } };
                // The read ends with code 2.
                Assert.Equal(2, Wait<int>(end => manager.readDataFromMeter(meter, new KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>(MemoryType.Bank, banks), null, (code, path) => end(code))));
                // A fresh connection test on the same device now fails too.
                Assert.False(Wait<ClassManagerFietchera.TestConnectionResult>(end => manager.TestMeterConnection(meter, (s, e) => end(e))).connectionIsOK);
            }
        }
    }
}
