/*
 * Reads an XML export of meter results and writes its contents into the database object
 * DataMeterVAL5Class, or lists only the clients it holds. The caller builds the parser with a
 * ReadDataInfo, calls OpenFileTestData to load the document and the static ID-to-column table, and
 * then calls StartParse. StartParse chooses a worker method by the name of the root's first child
 * and runs it on a new thread. The worker walks the nodes, turns each result element into a
 * newValue grouped by function, stores rows through AddRow, and reports progress and one end
 * result through the callbacks. The loaded XmlDocument, the break flag and the callbacks are
 * shared between the caller's thread and the worker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.CompilerServices;
using Reader4.OdczytZMiernika;

namespace Reader4.DostawcaDanych
{
    class xmlTelbetorFietcherParser : IDisposable
    {
        /// <summary>
        /// Path of the XML file given to either constructor; every loader checks that it exists
        /// before opening it.
        /// </summary>
        private string _plik;
        /// <summary>
        /// Document loaded by AnaliseClientsList or OpenFileTestData and read later by the worker
        /// thread; it is set to null when loading fails or on Dispose.
        /// </summary>
        private XmlDocument plikXML;

        /// <summary>
        /// Target for all inserts; StartParse and the worker methods need it, so only the
        /// three-argument constructor or this setter prepares the parser for import.
        /// </summary>
        private DataMeterVAL5Class _baza;
        internal DataMeterVAL5Class Baza { set { _baza = value; } }

        /// <summary>
        /// Polled by every worker loop between elements; OpenFileTestData clears it before each new
        /// analysis.
        /// </summary>
        private bool breakByUser = false;
        // Set when the data file does not store a row, so the parse ends with Error, not Ok.
        private bool rowNotStored = false;

        /// <summary>
        /// Carries the storage type chosen by the caller in, and the model, serial and root element
        /// name found in the file out.
        /// </summary>
        private ReadDataInfo _readDataInfo;

        /// <summary>
        /// Worker thread created by StartParse; it stays null when the root structure is not
        /// recognised, which makes StartParse return false.
        /// </summary>
        Thread watekParsera;

        /// <summary>
        /// Progress callback, raised from the worker thread with a percentage only when it grows.
        /// </summary>
        ParserEventProgress ae;
        /// <summary>
        /// End callback, raised once from the worker thread when parsing finishes or is broken off.
        /// </summary>
        ParserEventEnd af;

        /// <summary>
        /// Result ID to {function group, column name} table, filled once per process from an
        /// embedded CSV by LoadTelbetorConnectionLink; AnaliseResultSet reads it, so
        /// OpenFileTestData must have run before any parse.
        /// </summary>
        private static Dictionary<int, string[]> powiazaniaDoFunkcji;
        /// <summary>
        /// Konstruktor intersujący przeznaczony do parsowania danych
        /// </summary>
        /// <param name="plik">adres pliku z danymi</param>
        internal xmlTelbetorFietcherParser(string plik, DataMeterVAL5Class baza, ReadDataInfo readDataInfo)
        {
            // The three-argument constructor prepares the full import path: file, database target
            // and the info record that AnaliseFile reads and fills.
            _plik = plik;
            _baza = baza;
            _readDataInfo = readDataInfo;
        }

        /// <summary>
        /// Przerywa aktualną akcję (odczyt z pliku lub nakładanie danych do bazy danych
        /// </summary>
        internal void BreakAllAction()
        {
            // Only sets the flag; a running worker stops at its next check, which in ParseBank is
            // between banks and in ParseLogger between records.
            breakByUser = true;
        }

        /// <summary>
        /// Konstruktor inersujący służacy tylko do analizy pliku
        /// </summary>
        /// <param name="plik">adres pliku z danymi</param>
        internal xmlTelbetorFietcherParser(string plik)
        {
            // With only the path set, AnaliseClientsList is the only member that can run; the
            // analysis and parse methods need the database and the ReadDataInfo.
            _plik = plik;
        }

        /// <summary>
        /// Metoda wczytujaca wyłącznie listę klientów
        /// </summary>
        /// <returns></returns>
        internal List<Dictionary<ClassManagerFietchera.ClientsParameter, string>> AnaliseClientsList()
        {
            // A missing file, an empty document or any exception during loading gives null rather
            // than an empty list.
            if (File.Exists(_plik))
            {
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // CloseInput makes closing the reader also close the file stream it opened.
                    settings.CloseInput = true;
                    settings.IgnoreComments = true;
                    XmlReader xmlFile = XmlReader.Create(_plik, settings);
                    plikXML = new XmlDocument();
                    plikXML.Load(xmlFile);
                    xmlFile.Close();

                    List<Dictionary<ClassManagerFietchera.ClientsParameter, string>> wyniki = new List<Dictionary<ClassManagerFietchera.ClientsParameter, string>>();

                    XmlNode rootNode = plikXML.DocumentElement;
                    if (rootNode == null)
                        return null;

                    // Each child of the root becomes one dictionary; a child with none of the
                    // known attributes still adds an empty dictionary, so the list length equals
                    // the child count.
                    for (int i = 0; i < rootNode.ChildNodes.Count; i++)
                    {
                        XmlNode subNode = rootNode.ChildNodes[i];
                        Dictionary<ClassManagerFietchera.ClientsParameter, string> wynikClient = new Dictionary<ClassManagerFietchera.ClientsParameter, string>();
                        for (int j =0; j < subNode.Attributes.Count; j++)
                        {
                            // Attribute names are matched exactly and case-sensitively; any other
                            // attribute is ignored.
                            switch (subNode.Attributes[j].Name)
                            {
                                case "number":
                                    wynikClient.Add(ClassManagerFietchera.ClientsParameter.number, subNode.Attributes[j].Value);
                                    break;
                                case "path":
                                    wynikClient.Add(ClassManagerFietchera.ClientsParameter.path, subNode.Attributes[j].Value);
                                    break;
                                case "name":
                                    wynikClient.Add(ClassManagerFietchera.ClientsParameter.name, subNode.Attributes[j].Value);
                                    break;
                                case "address":
                                    wynikClient.Add(ClassManagerFietchera.ClientsParameter.address, subNode.Attributes[j].Value);
                                    break;
                                case "city":
                                    wynikClient.Add(ClassManagerFietchera.ClientsParameter.city, subNode.Attributes[j].Value);
                                    break;
                                case "zipcode":
                                    wynikClient.Add(ClassManagerFietchera.ClientsParameter.zipcode, subNode.Attributes[j].Value);
                                    break;
                            }
                        }
                        wyniki.Add(wynikClient);
                    }
                    return wyniki;
                }
                catch (Exception ex)
                {
                    // The error is logged and the half-loaded document is dropped, so later calls
                    // do not see a partial state.
                    Logger.WriteError(ex);
                    plikXML = null;
                }
            }
            return null;
        }

        #region Uruchamianie analizy

        /// <summary>
        /// Rozpoczyna umieszczanie danych w bazie danych
        /// </summary>
        /// <returns></returns>
        internal bool OpenFileTestData()
        {
            // Returns false when the file is missing, the XML or the CSV table cannot be loaded,
            // or AnaliseFile rejects the structure.
            if (File.Exists(_plik))
            {
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.CloseInput = true;
                    settings.IgnoreComments = true;
                    XmlReader xmlFile = XmlReader.Create(_plik, settings);
                    plikXML = new XmlDocument();
                    plikXML.Load(xmlFile);
                    xmlFile.Close();
                    // The function table must be loaded before the worker parses any result, since
                    // AnaliseResultSet looks up every ID in it.
                    LoadTelbetorConnectionLink();

                    // Clearing the flag here lets a parser that was broken off once be reused for
                    // a new analysis.
                    breakByUser = false;
                    return AnaliseFile();
                }
                catch (Exception ex)
                {
                    Logger.WriteError(ex);
                    plikXML = null;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Sprawdza zawartość plu
        /// </summary>
        /// <returns></returns>
        internal bool AnaliseFile()
        {
            // Reads the model and serial from the root, records the name of the first child as the
            // structure, and accepts it only if it fits the storage type the caller set.
            XmlNode rootNode = plikXML.DocumentElement;
            if (rootNode == null)
                return false;
            for (int i = 0; i < rootNode.Attributes.Count; i++)
            {
                if (rootNode.Attributes[i].Name == "model")
                {
                    // Hyphens are removed before parsing, so "AB-12" is looked up as AB12; a value
                    // that is not a member makes Enum.Parse throw, which OpenFileTestData catches
                    // and turns into false.
                    object found = Enum.Parse(typeof(Telbetor.MeterModel), rootNode.Attributes[i].Value.Trim().Replace("-",null));
                    if (found != null)
                        _readDataInfo.miernik = (Telbetor.MeterModel)found;
                }else if (rootNode.Attributes[i].Name == "SN")
                {
                    _readDataInfo.serial = rootNode.Attributes[i].Value;
                }
            }

            if (rootNode.ChildNodes.Count > 0)
            {
                // Only the first child decides the structure; it is lowercased so the later switch
                // statements can compare with lowercase literals.
                string rootNodeName = rootNode.ChildNodes[0].Name;
                rootNodeName = rootNodeName.ToLower().Trim();
                // rootStructure is stored even when the switch below rejects it, and StartParse
                // and GetElementCount later branch on this value.
                _readDataInfo.rootStructure = rootNodeName;
                switch (_readDataInfo.analiseStoryedType)
                {
                    case Telbetor.MemoryType.BankStored: // bank
                        if (rootNodeName == "bank")
                            return true;
                        break;
                    case Telbetor.MemoryType.CellStored: // cell
                        if (rootNodeName == "cell")
                            return true;
                        break;
                    // Logger storage accepts both a cell layout and a registration layout;
                    // StartParse then picks ParseCell or ParseLogger by the name itself.
                    case Telbetor.MemoryType.LoggerStored: // cell
                        if (rootNodeName == "cell")
                            return true;
                        if (rootNodeName == "registration")
                            return true;
                        break;
                    case Telbetor.MemoryType.TreeStored:// tree
                        if (rootNodeName == "client")
                            return true;
                        break;
                    case Telbetor.MemoryType.CellInfoStored: // cell info
                        if (rootNodeName == "snapshot")
                            return true;
                        break;
                    case Telbetor.MemoryType.ProfileStored:
                        if (rootNodeName == "settingset")
                            return true;
                        break;
                }
            }

            return false;
        }
        #endregion

        #region Inne metody
        /// <summary>
        /// Zcztaje zwartość elementu
        /// </summary>
        /// <returns></returns>
        private int GetElementCount()
        {
            // Gives the total number of progress steps for the current structure, so each worker's
            // step count and this total use the same unit.
            XmlNode rootNode = plikXML.DocumentElement;
            switch(_readDataInfo.rootStructure)
            {
                // A bank file counts its cells: the children of every bank child of the root, e.g.
                // two banks with 3 and 5 cells give 8.
                case "bank":
                    {
                        int count = 0;
                        for (int se = 0; se < rootNode.ChildNodes.Count; se++ )
                        {
                            count += rootNode.ChildNodes[se].ChildNodes.Count;
                        }
                        return count;
                    }
                case "cell":
                case "snapshot":
                    return rootNode.ChildNodes.Count;
                case "client":
                    return ScanNodeCountOnTree(rootNode);
                // A registration file counts the recordsCount attribute of each registration; a
                // value that does not parse as an integer adds nothing.
                case "registration":
                    {
                        int count = 0;
                        for (int se = 0; se < rootNode.ChildNodes.Count; se++)
                        {
                            int rc;
                            if(int.TryParse(rootNode.ChildNodes[se].Attributes["recordsCount"].Value, out rc))
                                count += rc;
                        }
                        return count;
                    }
            }
            // An unknown structure gives -1, which Percent treats as finished and maps to 100.
            return -1;
        }

        /// <summary>
        /// Skanuje wezeł nadrzędny i zwraca ilość węzłów końcowych
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private int ScanNodeCountOnTree(XmlNode node)
        {
            // Counts measurementPoint nodes at any depth, descending into every other child, so it
            // matches the 1 that AnaliseTestPoint returns per point.
            int count =0;
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                if (node.ChildNodes[i].Name == "measurementPoint")
                    count++;
                else
                    count += ScanNodeCountOnTree(node.ChildNodes[i]);
            }
            return count;
        }

        #endregion

        #region Parsery

        internal ReadDataInfo readDataInfo { get { return _readDataInfo; } }

        /// <summary>
        /// Runs on the caller's thread and returns as soon as the worker starts; all results arrive
        /// later through the two callbacks.
        /// </summary>
        internal bool StartParse(ParserEventProgress callBackProgres, ParserEventEnd callBackEnd)
        {
            // A break requested before the start is reported at once through the end callback on
            // the calling thread, and true is returned without creating a thread.
            if (breakByUser)
            {
                callBackEnd.Invoke(new EndAnaliseResult(null, endResultEnum.BreakByUser,null));
                return true;
            }

            bool success = true;
            ae = callBackProgres;
            af = callBackEnd;
            // The meter test record is created before the worker starts; logger and snapshot data
            // get one more logger level under it, and that address is passed on to the worker.
            DataMeterVAL5Class.AdresDocelowy destination = _baza.StartAddMeterTest(_readDataInfo);
            if (_readDataInfo.analiseStoryedType == Telbetor.MemoryType.LoggerStored ||
                _readDataInfo.analiseStoryedType == Telbetor.MemoryType.CellInfoStored)
            {
                destination = _baza.AddNewLoggetToMeterInTree(destination.treeID, _readDataInfo);
            }
            // The worker is chosen by the structure found in the file, not by the storage type, so
            // a logger file with a cell root is parsed by ParseCell.
            switch (_readDataInfo.rootStructure)
            {
                case "bank":
                    watekParsera = new Thread(new ParameterizedThreadStart(ParseBank));
                    break;
                case "cell":
                    watekParsera = new Thread(new ParameterizedThreadStart(ParseCell));
                    break;
                case "client":
                    watekParsera = new Thread(new ParameterizedThreadStart(ParseTreeData));
                    break;
                case "snapshot":
                    watekParsera = new Thread(new ParameterizedThreadStart(ParseSnapShot));
                    break;
                case "registration":
                    watekParsera = new Thread(new ParameterizedThreadStart(ParseLogger));
                    break;
                // For an unknown structure the callbacks are cleared and no thread starts, so no
                // end callback is raised.
                default:
                    success = false;
                    ae = null;
                    af = null;
                    break;
            }

            if (watekParsera != null)
            {
                // The destination address is handed to the worker as its single object argument.
                watekParsera.Start(destination);
            }
            else
            {
                success = false;
            }

            return success;
        }

        private void ParseBank(object parametr)
        {
            Application.DoEvents();
            Thread.Sleep(500); // to wait a bit for dispos datebase
            // The address stays null if the thread argument has another type.
            DataMeterVAL5Class.AdresDocelowy adresDocelowy = null;
            if (parametr is DataMeterVAL5Class.AdresDocelowy)
                adresDocelowy = (DataMeterVAL5Class.AdresDocelowy)parametr;
            int countElement = GetElementCount();
            int progressPercentage = 0;
            int currentProgres = 0;
            XmlNode rootNode = plikXML.DocumentElement;

            // Each bank child of the root is one bank; the break flag is checked only before each
            // bank, so a bank already started is finished first.
            for (int bankIndex = 0, banksCount = rootNode.ChildNodes.Count; bankIndex < banksCount; bankIndex++)
            {
                if (breakByUser)
                {
                    if (af != null)
                        af.Invoke(new EndAnaliseResult(null, endResultEnum.BreakByUser, null));
                    return;
                }
                XmlNode bank = rootNode.ChildNodes[bankIndex];
                int bankNumber;
                // A bank number that does not parse becomes -1 and is still passed to every cell
                // row of that bank.
                if (!int.TryParse(bank.Attributes["number"].Value, out bankNumber))
                    bankNumber = -1;

                // Cell numbering restarts at 1 in every bank, while currentProgres keeps counting
                // across banks.
                int cellIndex = 0;
                for (int cellIndexChild = 0; cellIndexChild < bank.ChildNodes.Count; cellIndexChild++)
                {
                    cellIndex++;
                    AnalizeCell(adresDocelowy, bankNumber, bank.ChildNodes[cellIndexChild], cellIndex);
                    currentProgres++;
                    if (ae != null)
                    {
                        int nowyProcent = Percent(currentProgres, countElement);
                        // Progress is reported only when the rounded percentage grows, so a file
                        // with many cells fires at most about one hundred callbacks.
                        if (nowyProcent > progressPercentage)
                        {
                            progressPercentage = nowyProcent;
                            ae.Invoke(nowyProcent);
                        }
                    }
                }
            }

            // The sender is this parser, and the result is Error if any AddRow call in the run
            // returned false.
            if (af != null)
                af.Invoke(new EndAnaliseResult(this, rowNotStored ? endResultEnum.Error : endResultEnum.Ok, null));
        }

        /// <summary>
        /// Handles a flat layout where every root child is one cell; rows get bank -1 and a running
        /// position starting at 1.
        /// </summary>
        private void ParseCell(object parametr)
        {
            Application.DoEvents();
            Thread.Sleep(500); // to wait a bit for dispos datebase
            DataMeterVAL5Class.AdresDocelowy adresDocelowy = null;
            if (parametr is DataMeterVAL5Class.AdresDocelowy)
                adresDocelowy = (DataMeterVAL5Class.AdresDocelowy)parametr;
            int countElement = GetElementCount();
            int progressPercentage = 0;
            int currentProgres = 0;
            XmlNode rootNode = plikXML.DocumentElement;

            int cellIndex = 0;
            for (int rootChild = 0; rootChild < rootNode.ChildNodes.Count; rootChild++)
            {
                if (breakByUser)
                {
                    if (af != null)
                        af.Invoke(new EndAnaliseResult(null, endResultEnum.BreakByUser, null));
                    return;
                }
                cellIndex++;
                AnalizeCell(adresDocelowy, -1, rootNode.ChildNodes[rootChild], cellIndex);
                currentProgres++;
                if (ae != null)
                {
                    int nowyProcent = Percent(currentProgres, countElement);
                    if (nowyProcent > progressPercentage)
                    {
                        progressPercentage = nowyProcent;
                        ae.Invoke(nowyProcent);
                    }
                }
            }

            if (af != null)
                af.Invoke(new EndAnaliseResult(this, rowNotStored ? endResultEnum.Error : endResultEnum.Ok, null));
        }

        /// <summary>
        /// Each client under the root is created in the database tree under the destination, and
        /// then its measurement objects and points are added below it.
        /// </summary>
        private void ParseTreeData(object parametr)
        {
            Application.DoEvents();
            Thread.Sleep(500); // to wait a bit for dispos datebase
            DataMeterVAL5Class.AdresDocelowy adresDocelowy = null;
            if (parametr is DataMeterVAL5Class.AdresDocelowy)
                adresDocelowy = (DataMeterVAL5Class.AdresDocelowy)parametr;
            int countElement = GetElementCount();
            int progressPercentage = 0;
            int currentProgres = 0;
            XmlNode rootNode = plikXML.DocumentElement;
            int rootChildNodeCount = rootNode.ChildNodes.Count;
            for (int rootIndexChild = 0; rootIndexChild < rootChildNodeCount; rootIndexChild++)
            {
                if (breakByUser)
                {
                    if (af != null)
                        af.Invoke(new EndAnaliseResult(null, endResultEnum.BreakByUser, null));
                    return;
                }

                XmlNode client = rootNode.ChildNodes[rootIndexChild];
                // Each of the six attributes is read as given; the returned address becomes the
                // parent for the client's measurement objects.
                DataMeterVAL5Class.AdresDocelowy nowyAdres = _baza.AddNewClientInTree(adresDocelowy.treeID, _readDataInfo,
                    client.Attributes["number"].Value,
                    client.Attributes["name"].Value,
                    client.Attributes["description"].Value,
                    client.Attributes["address"].Value,
                    client.Attributes["city"].Value,
                    client.Attributes["zipcode"].Value
                    );
                // When the database does not return a client address, the client's points are
                // skipped and progress does not advance for them.
                if (nowyAdres != null)
                    currentProgres += AnaliseMeasurmentObiect(nowyAdres, rootNode.ChildNodes[rootIndexChild]);
                if (ae != null)
                {
                    int noweOkreslenieProcentu = Percent(currentProgres, countElement);
                    if (noweOkreslenieProcentu > progressPercentage)
                    {
                        progressPercentage = noweOkreslenieProcentu;
                        ae.Invoke(noweOkreslenieProcentu);
                    }
                }
            }
            if (af != null)
                af.Invoke(new EndAnaliseResult(this, rowNotStored ? endResultEnum.Error : endResultEnum.Ok, null));
        }

        /// <summary>
        /// Same loop as ParseCell, but each root child goes through AnalizeSnapShotRegistration,
        /// which stores any row that has results without checking a cell number.
        /// </summary>
        private void ParseSnapShot(object parametr)
        {
            Application.DoEvents();
            Thread.Sleep(500); // to wait a bit for dispos datebase
            DataMeterVAL5Class.AdresDocelowy adresDocelowy = null;
            if (parametr is DataMeterVAL5Class.AdresDocelowy)
                adresDocelowy = (DataMeterVAL5Class.AdresDocelowy)parametr;
            int countElement = GetElementCount();
            int progressPercentage = 0;
            int currentProgres = 0;
            XmlNode rootNode = plikXML.DocumentElement;

            int cellIndex = 0;
            for (int rootChild = 0; rootChild < rootNode.ChildNodes.Count; rootChild++)
            {
                if (breakByUser)
                {
                    if (af != null)
                        af.Invoke(new EndAnaliseResult(null, endResultEnum.BreakByUser, null));
                    return;
                }
                cellIndex++;
                AnalizeSnapShotRegistration(adresDocelowy, -1, rootNode.ChildNodes[rootChild], cellIndex);
                currentProgres++;
                if (ae != null)
                {
                    int nowyProcent = Percent(currentProgres, countElement);
                    if (nowyProcent > progressPercentage)
                    {
                        progressPercentage = nowyProcent;
                        ae.Invoke(nowyProcent);
                    }
                }
            }
            if (af != null)
                af.Invoke(new EndAnaliseResult(this, rowNotStored ? endResultEnum.Error : endResultEnum.Ok, null));
        }

        /// <summary>
        /// Each registration gets its own tree node under the logger, then its resultSet header
        /// gives the start and end times, and every record is stored with a time spread evenly over
        /// that range.
        /// </summary>
        private void ParseLogger(object parametr)
        {
            Application.DoEvents();
            Thread.Sleep(500); // to wait a bit for dispos datebase
            DataMeterVAL5Class.AdresDocelowy adresDocelowy = null;
            if (parametr is DataMeterVAL5Class.AdresDocelowy)
                adresDocelowy = (DataMeterVAL5Class.AdresDocelowy)parametr;
            int countElement = GetElementCount();
            int progressPercentage = 0;
            int currentProgres = 0;

            XmlNode rootNode = plikXML.DocumentElement;
            for (int nodeIndexChild = 0; nodeIndexChild < rootNode.ChildNodes.Count; nodeIndexChild++)
            {
                if (breakByUser)
                {
                    if (af != null)
                        af.Invoke(new EndAnaliseResult(null, endResultEnum.BreakByUser, null));
                    return;
                }
                XmlNode registration = rootNode.ChildNodes[nodeIndexChild];
                int recordCount,recordIDModbus;
                // A registration whose recordsCount or number does not parse is skipped entirely,
                // together with its records.
                if (int.TryParse(registration.Attributes["recordsCount"].Value, out recordCount) &&
                    int.TryParse(registration.Attributes["number"].Value, out recordIDModbus))
                {
                    // The node name and label are built from the registration number; the label
                    // uses number + 1, so registration 0 is shown as 1.
                    DataMeterVAL5Class.AdresDocelowy NewRegistrationAdres = _baza.AddNewRegistrationInLoggerInTree(adresDocelowy.treeID, _readDataInfo, "Registration_" + recordIDModbus.ToString(), "%2% "+(recordIDModbus+1).ToString());
                    // Until a resultSet is read, records start from DateTime.MinValue with a zero
                    // step, so they all get the same time.
                    DateTime actualTime = DateTime.MinValue;
                    DateTime finishTime;
                    TimeSpan intervalBetwenCell = new TimeSpan();
                    int cellIndex = 0;
                    for (int nodeSubIndexChild = 0; nodeSubIndexChild < registration.ChildNodes.Count; nodeSubIndexChild++)
                    {
                        if (breakByUser)
                        {
                            if (af != null)
                                af.Invoke(new EndAnaliseResult(null, endResultEnum.BreakByUser, null));
                            return;
                        }
                        XmlNode oneLogElement = registration.ChildNodes[nodeSubIndexChild];
                        if (oneLogElement.Name.ToLower().Trim() == "resultset")
                        {
                            AnalizeRegistrationSummary(NewRegistrationAdres, oneLogElement, out actualTime, out finishTime);
                            // With start 10:00, end 10:10 and 10 records the step is one minute; a
                            // count of 0 leaves the step at zero.
                            if (recordCount != 0)
                                intervalBetwenCell = new TimeSpan((finishTime.Ticks - actualTime.Ticks) / recordCount);
                        }
                        else if (oneLogElement.Name.ToLower().Trim() == "record")
                        {
                            // The step is added before the record is stored, so the first record
                            // gets start + step and the last gets the end time, e.g. 10:01 to
                            // 10:10 above.
                            actualTime = actualTime.Add(intervalBetwenCell);
                            cellIndex++;
                            AnalizeRecord(NewRegistrationAdres, oneLogElement, actualTime, cellIndex);

                            currentProgres++;
                            if (ae != null)
                            {
                                int nowyProcent = Percent(currentProgres, countElement);
                                if (nowyProcent > progressPercentage)
                                {
                                    progressPercentage = nowyProcent;
                                    ae.Invoke(nowyProcent);
                                }
                            }
                        }
                    }
                }
            }

            if (af != null)
                af.Invoke(new EndAnaliseResult(this, rowNotStored ? endResultEnum.Error : endResultEnum.Ok, null));
        }
        #endregion

        #region Parsowanie danych z instruemntu
        /// <summary>
        /// Obsługa pojdeycznej komórki
        /// </summary>
        /// <param name="adresDocelowy"></param>
        /// <param name="node"></param>
        private void AnalizeCell(DataMeterVAL5Class.AdresDocelowy adresDocelowy, int bank, XmlNode node, long testLp)
        {
            // Builds one row for a cell node from all its result sets, and stores it only when the
            // cell number parsed and at least one result was kept.
            DataMeterVAL5Class.newRow nowyWiersz = new DataMeterVAL5Class.newRow();
            nowyWiersz.adres = adresDocelowy;
            nowyWiersz.bank = bank;
            nowyWiersz.Lp = testLp;
            for (int resultID = 0; resultID < node.ChildNodes.Count; resultID++)
            {
                // The cell number comes from the node's number attribute; if it does not parse,
                // nothing is stored and the row is dropped.
                if (!int.TryParse(node.Attributes["number"].Value, out nowyWiersz.cell))
                    return;
                AnaliseResultSet(node.ChildNodes[resultID], nowyWiersz.dane);
            }
            // A failed AddRow only sets rowNotStored; parsing goes on with the next element.
            if (nowyWiersz.cell > -1 && nowyWiersz.dane.Count > 0)
                rowNotStored |= !_baza.AddRow(nowyWiersz);
        }

        /// <summary>
        /// Analiza nagłówka rejestracji
        /// </summary>
        /// <param name="adresDocelowy"></param>
        /// <param name="node"></param>
        private void AnalizeRegistrationSummary(DataMeterVAL5Class.AdresDocelowy adresDocelowy, XmlNode node, out DateTime startTime, out DateTime endTime)
        {
            // The out values stay DateTime.MinValue unless the header holds DateTime values with
            // the start and end IDs.
            startTime = DateTime.MinValue;
            endTime = DateTime.MinValue;
            Dictionary<string, List<DataMeterVAL5Class.newValue>> dane = new Dictionary<string, List<DataMeterVAL5Class.newValue>>();
            AnaliseResultSet(node, dane);
            // The ShowAlways group gets one extra value: the time between the start and end
            // values, stored as a TimeSpan with ID -1.
            if (dane.ContainsKey(DataMeterVAL5Class.specificFunction.ShowAlways.ToString()))
            {
                // If only one of the two IDs is present, the other side of the subtraction is the
                // current time taken here.
                DateTime start = DateTime.Now;
                DateTime end = DateTime.Now;
                for (int i = 0; i < dane[DataMeterVAL5Class.specificFunction.ShowAlways.ToString()].Count; i++)
                {
                    if (dane[DataMeterVAL5Class.specificFunction.ShowAlways.ToString()][i].ID == 23256)
                        start = (DateTime)dane[DataMeterVAL5Class.specificFunction.ShowAlways.ToString()][i].value;
                    if (dane[DataMeterVAL5Class.specificFunction.ShowAlways.ToString()][i].ID == 23257)
                        end = (DateTime)dane[DataMeterVAL5Class.specificFunction.ShowAlways.ToString()][i].value;
                }
                 TimeSpan ts = end - start;
                 DataMeterVAL5Class.newValue NowaDana = new DataMeterVAL5Class.newValue(); ;
                 NowaDana.columnName = DataMeterVAL5Class.specificFunction.ShowAlways.ToString() + "_" + "TIME_REGISTRATION_TimeSpan";
                 NowaDana.ID = -1;
                 NowaDana.text = "t";
                 NowaDana.value = ts; // -1 aby wykonało się specjalne potraktowanie danych
                 dane[DataMeterVAL5Class.specificFunction.ShowAlways.ToString()].Add(NowaDana);
            }
            // All groups are flattened into one list in dictionary order and stored as the header
            // of the registration node.
            List<DataMeterVAL5Class.newValue> caleDane = new List<DataMeterVAL5Class.newValue>();
            foreach (KeyValuePair<string, List<DataMeterVAL5Class.newValue>> para in dane)
            {
                caleDane.AddRange(para.Value);
            }
            if (caleDane.Count > 0)
            {
                _baza.AddGroupHeader(adresDocelowy,caleDane);
            }
            // The times are read back from the flattened list so the caller can spread record
            // times between them.
            for (int i = 0; i < caleDane.Count; i++)
            {
                if (caleDane[i].value is DateTime)
                {
                    if (caleDane[i].ID == 23256) // startTime
                        startTime = (DateTime)caleDane[i].value;
                    else if (caleDane[i].ID == 23257) // endTime
                        endTime = (DateTime)caleDane[i].value;
                }
            }
            
        }
        /// <summary>
        /// Analiza zawarotści rekordu dla rejestracji podglądowej
        /// </summary>
        /// <param name="adresDocelowy"></param>
        /// <param name="node"></param>
        private void AnalizeSnapShotRegistration(DataMeterVAL5Class.AdresDocelowy adresDocelowy, int bank, XmlNode node, long testLp)
        {
            // Unlike AnalizeCell it reads no number attribute; the row's position is the only
            // index it carries.
            DataMeterVAL5Class.newRow nowyWiersz = new DataMeterVAL5Class.newRow();
            nowyWiersz.adres = adresDocelowy;
            nowyWiersz.bank = bank;
            nowyWiersz.Lp = testLp;
            for (int resultID = 0; resultID < node.ChildNodes.Count; resultID++)
            {
                AnaliseResultSet(node.ChildNodes[resultID], nowyWiersz.dane);
            }
            if (nowyWiersz.dane.Count > 0)
                rowNotStored |= !_baza.AddRow(nowyWiersz);
        }

        /// <summary>
        /// Analiza zawarotości jednego rekordu
        /// </summary>
        /// <param name="adresDocelowy"></param>
        /// <param name="node"></param>
        private void AnalizeRecord(DataMeterVAL5Class.AdresDocelowy adresDocelowy, XmlNode node, DateTime time, int testLp)
        {
            // A record row holds its results plus a generated sample time under the ShowAlways
            // group, which is created if no result mapped into it.
            DataMeterVAL5Class.newRow nowyWiersz = new DataMeterVAL5Class.newRow();
            nowyWiersz.adres = adresDocelowy;
            nowyWiersz.bank = -1;
            nowyWiersz.Lp = testLp;
            for (int resulID = 0; resulID < node.ChildNodes.Count; resulID++)
            {
                AnaliseResultSet(node.ChildNodes[resulID], nowyWiersz.dane);
            }
            string kluczCzasu = DataMeterVAL5Class.specificFunction.ShowAlways.ToString();
            if (!nowyWiersz.dane.ContainsKey(kluczCzasu))
                nowyWiersz.dane.Add(kluczCzasu, new List<DataMeterVAL5Class.newValue>());
            DataMeterVAL5Class.newValue czasProbki = new DataMeterVAL5Class.newValue();
            // The sample time uses a fixed ID and the column name ShowAlways_TimeSample, so every
            // record gets that column.
            czasProbki.ID = 23258;
            czasProbki.text = "TimeSample";
            czasProbki.value = time;
            czasProbki.columnName = kluczCzasu + "_TimeSample";
            nowyWiersz.dane[kluczCzasu].Add(czasProbki);
            // The time value is always added above, so the count is at least 1 and every record
            // reaches AddRow.
            if (nowyWiersz.dane.Count > 0)
                rowNotStored |= !_baza.AddRow(nowyWiersz);
        }

        /// <summary>
        /// Analiza Measuremnt Object
        /// </summary>
        /// <param name="adresDocelowy"></param>
        /// <param name="node"></param>
        private int AnaliseMeasurmentObiect(DataMeterVAL5Class.AdresDocelowy adresDocelowy, XmlNode node)
        {
            // Walks one level of the client tree: objects and sub-objects become tree nodes and
            // are walked recursively, points become rows; the return value is the number of points
            // handled.
            int addedTest = 0;
            int mpDlp=0;
            for (int nodeIndex = 0, nodeChildCount = node.ChildNodes.Count; nodeIndex < nodeChildCount; nodeIndex++)
            {
                XmlNode oneNode = node.ChildNodes[nodeIndex];
                if (oneNode.Name == "measurementObject" || oneNode.Name == "measurementSubObject")
                {
                    string path = oneNode.Attributes["path"].Value;
                    // Only the last segment of a backslash path is kept, e.g. "A\B\C" becomes "C";
                    // a path without a backslash is used unchanged.
                    int pIndex = path.LastIndexOf('\\');
                    if(pIndex > -1)
                    {
                        string tempText = path.Substring(pIndex);
                        path = tempText.Trim('\\');
                    }

                    // If the database returns no node for the object, the whole subtree of that
                    // object is skipped and its points are not counted.
                    DataMeterVAL5Class.AdresDocelowy newTreeItem = _baza.AddNewMesaurmentObiectTree(adresDocelowy.treeID, _readDataInfo, path, oneNode.Attributes["name"].Value);
                    if (newTreeItem != null)
                    {
                        // The point counter restarts whenever a child object is added, so a point
                        // after a sub-object on the same level is numbered 1 again.
                        mpDlp = 0;
                        addedTest += AnaliseMeasurmentObiect(newTreeItem, oneNode);
                    }
                }
                else if (oneNode.Name == "measurementPoint")
                {
                    mpDlp++;
                    addedTest += AnaliseTestPoint(adresDocelowy, oneNode,mpDlp);
                }
            }

            return addedTest;
        }

        /// <summary>
        /// Przetwarza dane z jednego MeasurementObect
        /// </summary>
        /// <param name="adresDocelowy"></param>
        /// <param name="node"></param>
        private int AnaliseTestPoint(DataMeterVAL5Class.AdresDocelowy adresDocelowy, XmlNode node, long testPointLp)
        {
            // Any other node returns 0 so it does not count toward progress.
            if (node.Name != "measurementPoint") // takiego wezła nie przetwarzamy...
                return 0;
            DataMeterVAL5Class.newRow nowyWiersz = new DataMeterVAL5Class.newRow();
            nowyWiersz.adres = adresDocelowy;
            nowyWiersz.bank = -1;
            nowyWiersz.cell = -1;
            // Tree rows carry no bank or cell; they are identified by the path and name attributes
            // of the point.
            nowyWiersz.path = node.Attributes["path"].Value;
            nowyWiersz.name = node.Attributes["name"].Value;
            nowyWiersz.Lp = testPointLp;

            for (int childIndex = 0; childIndex < node.ChildNodes.Count; childIndex++)
            {
                AnaliseResultSet(node.ChildNodes[childIndex], nowyWiersz.dane);
            }

            if (nowyWiersz.dane == null)
                nowyWiersz.dane = new Dictionary<string, List<DataMeterVAL5Class.newValue>>();
            // A point without any mapped result still gets a row, with an empty EMPTY group, so it
            // is stored and counted.
            if (nowyWiersz.dane.Count == 0)
                nowyWiersz.dane.Add("EMPTY", new List<DataMeterVAL5Class.newValue>());
            if (nowyWiersz.dane != null && nowyWiersz.dane.Count > 0)
            {
                rowNotStored |= !_baza.AddRow(nowyWiersz);
            }
            // Returns 1 whether or not AddRow succeeded, matching the count from
            // ScanNodeCountOnTree.
            return 1;
        }

        /// <summary>
        /// Turns every typed result child of a node into a newValue and appends it to the group
        /// named by the function table, setting its column name on the way; dane may already hold
        /// groups, which are extended.
        /// </summary>
        private void AnaliseResultSet(XmlNode node, Dictionary<string, List<DataMeterVAL5Class.newValue>> dane)
        {
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                XmlNode oneNode = node.ChildNodes[i];
                DataMeterVAL5Class.newValue newRowData = null;

                // Element names are lowercased and trimmed before comparison, so numericResult and
                // NumericResult are treated alike; names that match no branch are ignored.
                if (oneNode.Name.ToLower().Trim() == "numericResult".ToLower())
                    newRowData = AnaliseNumericResult(node.ChildNodes[i]);
                else if (oneNode.Name.ToLower().Trim() == "logicalResult".ToLower())
                    newRowData = AnaliseLogicalResult(node.ChildNodes[i]);
                else if (oneNode.Name.ToLower().Trim() == "timeResult".ToLower())
                    newRowData = AnaliseTimeResult(node.ChildNodes[i]);
                else if (oneNode.Name.ToLower().Trim() == "barcodeResult".ToLower())
                    newRowData = AnaliseBarcodeResult(node.ChildNodes[i]);
                else if (oneNode.Name.ToLower().Trim() == "name") // ignorowane z powodu, że nazwa jest pobierana ze słownika connection factory
                { }
                else if (oneNode.Name.ToLower().Trim() == "waveformresult")
                    newRowData = AnaliseWaveFormResult(node.ChildNodes[i]);
                else if (oneNode.Name.ToLower().Trim() == "textresult")
                    newRowData = AnaliseTextResult(node.ChildNodes[i]);

                if (newRowData != null)
                {
                    // Every result ID read from the file is looked up in the function table. A
                    // result whose ID is not there is skipped, because this code runs on the parser
                    // thread.
                    string[] para;
                    if (!powiazaniaDoFunkcji.TryGetValue(newRowData.ID, out para))
                        continue;
                    // Example: if the table maps ID 42 to {"F", "F_X"}, the value goes into
                    // dane["F"] with column name F_X.
                    string funkcja = para[0];
                    newRowData.columnName = para[1];
                    if (!dane.ContainsKey(funkcja))
                        dane.Add(funkcja, new List<DataMeterVAL5Class.newValue>());
                    dane[funkcja].Add(newRowData);
                    // Sub-values such as the flags of a numeric result are mapped by their own IDs
                    // and may land in other groups; their parent's mapping does not carry over.
                    if (newRowData.subValue != null && newRowData.subValue.Count > 0)
                    {
                        for (int index = 0; index < newRowData.subValue.Count; index++)
                        {
                            if (!powiazaniaDoFunkcji.TryGetValue(newRowData.subValue[index].ID, out para))
                                continue;
                            funkcja = para[0];
                            newRowData.subValue[index].columnName = para[1];
                            if (!dane.ContainsKey(funkcja))
                                dane.Add(funkcja, new List<DataMeterVAL5Class.newValue>());
                            dane[funkcja].Add(newRowData.subValue[index]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Analia oraz wydobywanie wyników w wyniku liczbowym
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private DataMeterVAL5Class.newValue AnaliseNumericResult(XmlNode node)
        {
            // A result without a resultID child keeps ID -1 and is kept by AnaliseResultSet only
            // if the table has that key; a resultID that does not parse drops the whole result.
            int resultID = -1;
            string name ="";
            string unit="";
            string value="";
            List<DataMeterVAL5Class.newValue> podwartosci = new List<DataMeterVAL5Class.newValue>();
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                string nodeName = node.ChildNodes[i].Name;
                string text;
                switch (nodeName)
                {
                    case "resultID":
                        text = node.ChildNodes[i].InnerText;
                        if (!int.TryParse(text, out resultID))
                            return null;
                        break;
                    case "name":
                        // InnerXml is used, so the name may carry an xmlns declaration, which is
                        // stripped here.
                        text = node.ChildNodes[i].InnerXml;
                        name = text.Replace(" xmlns=\"http://www.telbetor.pl/TelbetorFetcher.xsd\"", null);
                        break;
                    case "unit":
                            text = node.ChildNodes[i].InnerXml;
                            unit = text;
                         break;
                    case "value":
                        text = node.ChildNodes[i].InnerXml;
                        // InnerXml keeps comparison signs escaped, so "&lt;0.5" is turned back
                        // into "<0.5".
                        value = text.Replace("&gt;", ">").Replace("&lt;", "<");
                        break;
                    case "flag":
                        // Each flag child is read like a logical result and kept as a sub-value,
                        // which AnaliseResultSet maps separately.
                        DataMeterVAL5Class.newValue flaga = AnaliseLogicalResult(node.ChildNodes[i]);
                        if (flaga != null)
                            podwartosci.Add(flaga);
                        break;
                }
            }

            DataMeterVAL5Class.newValue lista = new DataMeterVAL5Class.newValue();
            lista.ID = resultID;
            // The stored value is text, value and unit joined by a space, e.g. "230" and "V" give
            // "230 V"; with no unit it ends in a space.
            lista.value = value + " " + unit;
            lista.text = name;
            lista.subValue = podwartosci;
            return lista;
        }

        /// <summary>
        /// Anaiza i podział wyników wprognoziu logicznym
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private DataMeterVAL5Class.newValue AnaliseLogicalResult(XmlNode node)
        {
            // Reads ID, name and value as text; the value is kept as raw InnerXml without
            // unescaping.
            int resultID = -1;
            string name = "";
            string value = "";

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                string nodeName = node.ChildNodes[i].Name;
                string text;
                switch (nodeName)
                {
                    case "resultID":
                        text = node.ChildNodes[i].InnerText;
                        if (!int.TryParse(text, out resultID))
                            return null;
                        break;
                    case "name":
                        text = node.ChildNodes[i].InnerXml;
                        name = text.Replace(" xmlns=\"http://www.telbetor.pl/TelbetorFetcher.xsd\"", null);
                        break;
                    case "value":
                        text = node.ChildNodes[i].InnerXml;
                        value = text;
                        break;
                }
            }
            
            DataMeterVAL5Class.newValue lista = new DataMeterVAL5Class.newValue();
            lista.ID = resultID;
            lista.value = value;
            lista.text = name;
            return lista;
        }

        /// <summary>
        /// Odczyt wyników w formie czasu
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private DataMeterVAL5Class.newValue AnaliseTimeResult(XmlNode node)
        {
            int resultID = -1;
            string name = "";
            string value = "";
            string unit = "";

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                string nodeName = node.ChildNodes[i].Name;
                string text;
                switch (nodeName)
                {
                    case "resultID":
                        text = node.ChildNodes[i].InnerText;
                        if (!int.TryParse(text, out resultID))
                            return null;
                        break;
                    case "name":
                        text = node.ChildNodes[i].InnerXml;
                        name = text.Replace(" xmlns=\"http://www.telbetor.pl/TelbetorFetcher.xsd\"", null);
                        break;
                    case "unit":
                        text = node.ChildNodes[i].InnerXml;
                        unit = text;
                        break;
                    case "value":
                        text = node.ChildNodes[i].InnerXml;
                        value = text;
                        break;
                }
            }

            DataMeterVAL5Class.newValue lista = new DataMeterVAL5Class.newValue();
            lista.ID = resultID;
            // This ID is read as a whole number of seconds and stored as text, e.g. "90" gives
            // "00:01:30" followed by the unit.
            if (resultID == 5196) //  id dla czasu wycieku
            {
                int seconds;
                if (int.TryParse(value, out seconds))
                {
                    TimeSpan ts = new TimeSpan(0, 0, seconds);
                    lista.value = ts.ToString()+" "+unit;
                }
                else return null;
             }
            else
            {
                // Any other time result is read as seconds since 1970-01-01 00:00:00, e.g. 86400
                // gives 1970-01-02; the DateTime has unspecified kind.
                DateTime start = new DateTime(1970, 1, 1, 0, 0, 0);
                long valueTime;
                if (long.TryParse(value, out valueTime))
                {
                    start = start.AddSeconds(valueTime);
                    lista.value = start;
                }
                else return null;
            }
            lista.text = name;
            return lista;
        }

        /// <summary>
        /// Odczyt wyników jako kod paskowy
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private DataMeterVAL5Class.newValue AnaliseBarcodeResult(XmlNode node)
        {
            int resultID = -1;
            string name = "";
            string value = "";


            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                string nodeName = node.ChildNodes[i].Name;
                string text;
                switch (nodeName)
                {
                    case "resultID":
                        text = node.ChildNodes[i].InnerText;
                        if (!int.TryParse(text, out resultID))
                            return null;
                        break;
                    case "name":
                        text = node.ChildNodes[i].InnerXml;
                        name = text.Replace(" xmlns=\"http://www.telbetor.pl/TelbetorFetcher.xsd\"", null);
                        break;
                    case "value":
                        text = node.ChildNodes[i].InnerXml;
                        // Only the greater-than escape is undone here, unlike the numeric result,
                        // which also restores the less-than sign.
                        value = text.Replace("&gt;",">");
                        break;
                }
            }

            DataMeterVAL5Class.newValue lista = new DataMeterVAL5Class.newValue();
            lista.ID = resultID;
            lista.value = value;
            lista.text = name;

            return lista;
        }

        /// <summary>
        /// Odczytuje ciąg ważny
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private DataMeterVAL5Class.newValue AnaliseWaveFormResult(XmlNode node)
        {
            // The en-GB culture fixes '.' as the decimal separator, so samples parse the same
            // whatever the machine's culture.
            CultureInfo ci = CultureInfo.CreateSpecificCulture("en-GB");
            int resultID = -1;
            string name = "";
            string unit = "";
            List<double> podWartosc = new List<double>();

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                string nodeName = node.ChildNodes[i].Name;
                string text;
                switch (nodeName)
                {
                    case "resultID":
                        text = node.ChildNodes[i].InnerText;
                        if (!int.TryParse(text, out resultID))
                            return null;
                        break;
                    case "name":
                        text = node.ChildNodes[i].InnerXml;
                        name = text.Replace(" xmlns=\"http://www.telbetor.pl/TelbetorFetcher.xsd\"", null);
                        break;
                    case "unit":
                        unit = node.ChildNodes[i].InnerXml;
                        break;
                    case "sample":
                        text = node.ChildNodes[i].InnerXml;
                        double parsed;
                        // NumberStyles.Any also accepts exponents and group separators, e.g.
                        // "1.5e3" gives 1500; a sample that does not parse is left out, so the
                        // list can be shorter than the number of sample elements.
                        if (double.TryParse(text.ToLower(), NumberStyles.Any, ci, out parsed))
                            podWartosc.Add(parsed);
                        break;
                }
            }
            DataMeterVAL5Class.newValue lista = new DataMeterVAL5Class.newValue();
            lista.ID = resultID;
            // The value is the list of samples itself, and the unit is moved into the label as
            // "name [unit]".
            lista.value = podWartosc;
            lista.text = name + " ["+unit+"]";
            return lista;
        }

        /// <summary>
        /// Same as the logical result: ID, name and the raw InnerXml of the value as text.
        /// </summary>
        private DataMeterVAL5Class.newValue AnaliseTextResult(XmlNode node)
        {
            int resultID = -1;
            string name = "";
            string value = "";

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                string nodeName = node.ChildNodes[i].Name;
                string text;
                switch (nodeName)
                {
                    case "resultID":
                        text = node.ChildNodes[i].InnerText;
                        if (!int.TryParse(text, out resultID))
                            return null;
                        break;
                    case "name":
                        text = node.ChildNodes[i].InnerXml;
                        name = text.Replace(" xmlns=\"http://www.telbetor.pl/TelbetorFetcher.xsd\"", null);
                        break;
                    case "value":
                        text = node.ChildNodes[i].InnerXml;
                        value = text;
                        break;
                }
            }

            DataMeterVAL5Class.newValue lista = new DataMeterVAL5Class.newValue();
            lista.ID = resultID;
            lista.value = value;
            lista.text = name;

            return lista;
        }
        #endregion


        /// <summary>
        /// Analiza danych klienta
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private DataMeterVAL5Class.client AnaliseClient(XmlNode node)
        {
            // Any exception while reading attributes, such as a missing one, gives null, as does a
            // number that does not parse.
            try
            {
                int number;
                if (!int.TryParse(node.Attributes["number"].InnerText, out number)) 
                    return null;
                string path = node.Attributes["path"].InnerText;
                string name = node.Attributes["name"].InnerText;
                string address = node.Attributes["address"].InnerText;
                string city = node.Attributes["city"].InnerText;
                string zipCode = node.Attributes["zipcode"].InnerText;

                return new DataMeterVAL5Class.client(number, path, name, address, city, zipCode);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Shared between the caller, AnaliseFile and the workers: the caller sets the storage
        /// type, AnaliseFile fills the model, serial and structure, and StartParse passes it to the
        /// database calls.
        /// </summary>
        internal class ReadDataInfo
        {
            internal Telbetor.MeterModel miernik;
            internal string serial;
            internal Telbetor.MemoryType analiseStoryedType;
            internal string rootStructure;
        }

        #region Wywołania zwrotne
        internal delegate void ParserEventEnd(EndAnaliseResult result);
        /// <summary>
        /// Sent once when parsing ends. The sender is the parser when the file was parsed to its
        /// end (Ok, or Error when a row was not stored) and null after a break.
        /// </summary>
        internal class EndAnaliseResult
        {
            private xmlTelbetorFietcherParser _sender;
            private endResultEnum _endResult;
            /// <summary>
            /// Every end result raised by this parser passes null here.
            /// </summary>
            internal object resultData;

            internal EndAnaliseResult()
            {}
            internal EndAnaliseResult(xmlTelbetorFietcherParser sender, endResultEnum endResult, object _resultData)
            {
                _sender = sender;
                _endResult = endResult;
                resultData = _resultData;
            }

            internal xmlTelbetorFietcherParser sender { get { return _sender; } }
            internal endResultEnum endResult { get { return _endResult; } }
        }
        internal enum endResultEnum : int
        {
            /// <summary>
            /// Pomyślne zakończenie analizy pliku
            /// </summary>
            Ok = 0x00,
            /// <summary>
            /// Zakończono analizę pliku z błędem
            /// </summary>
            Error = 0x01,
            ClientList = 0x02,
            /// <summary>
            /// Pusty wynik
            /// </summary>
            Empty = 0x03,
            /// <summary>
            /// Przerwano operacje
            /// </summary>
            BreakByUser = 0x04
        }

        internal delegate void ParserEventProgress(int progres);

        /// <summary>
        /// The add and remove accessors are synchronized on the instance and combine handlers into
        /// the same fields that StartParse overwrites with its arguments.
        /// </summary>
        private event ParserEventProgress _parseProgresCallBack
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ae += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ae -= value;
            }
        }
        private event ParserEventEnd _parseEndCallBack
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                af += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                af -= value;
            }
        }

        #endregion

        #region Inne
        /// <summary>
        /// Rounds with Convert.ToInt32, which rounds halves to even: 1 of 8 gives 12.5 and then 12,
        /// 3 of 8 gives 37.5 and then 38; results above 100 are capped and a total of 0 or less
        /// gives 100.
        /// </summary>
        private int Percent(int element, int countElement)
        {
            if (countElement <= 0)
                return 100;
            int procent = Convert.ToInt32((Convert.ToDouble(element) / countElement) * 100);
            if (procent > 100)
                procent = 100;
            return procent;
        }

        /// <summary>
        /// Loads the table only when it is still null or empty, so the embedded CSV is read once
        /// per process and shared by all parser instances.
        /// </summary>
        private void LoadTelbetorConnectionLink()
        {
            if(powiazaniaDoFunkcji != null && powiazaniaDoFunkcji.Count >0 )
                return;
            StreamReader r = Zasoby.laodFile("Reader4.DostawcaDanych.Identyfikatory_wynikow.csv");
            // When the resource cannot be opened the table is left as it was, possibly null.
            if (r == null)
                return;
            powiazaniaDoFunkcji = new Dictionary<int, string[]>();
            while (!r.EndOfStream)
            {
                string linia = r.ReadLine();
                if(!string.IsNullOrEmpty(linia))
                {
                    // Each line needs at least three ';' fields; shorter lines only trigger a
                    // debug break and are skipped.
                    string[] wyniki = linia.Split(';');
                    if (wyniki.Length < 3)
                    {
                        Logger.BreakInDebugMode();
                    }
                    else
                    {
                        int number;
                        // The second field is the result ID; a line whose ID does not parse is
                        // skipped, while a repeated ID makes Add throw, which reaches the catch in
                        // OpenFileTestData.
                        if (int.TryParse(wyniki[1], out number))
                        {
                            // The first field is split on '_': "AA_BB_CC" gives the group "BB" and
                            // the column name "BB_CC"; a first field without '_' makes the index
                            // throw.
                            string[] parametry = wyniki[0].Split('_');
                            string[] para = new string[2];
                            para[0] = parametry[1].Trim('_');
                            para[1] = "";
                            for(int i =1; i < parametry.Length; i++)
                            {
                                para[1] += "_" + parametry[i];
                            }
                            para[1] = para[1].Trim('_');
                            powiazaniaDoFunkcji.Add(number, para);
                        }
                    }
                }
            }
            r.Close();
            r.Dispose();
            r = null;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Only drops the document reference; a worker thread that is still running is not
            // stopped by this.
            if (plikXML != null)
            {
                plikXML = null;
            }
        }

        #endregion
    }
}
