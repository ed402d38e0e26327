/*
 * Wraps an XmlDocument as a settings store. The document element is named rootName, sections are
 * child elements addressed by slash-separated paths, and entries are elements whose attributes
 * (usually "value") hold the data. The constructors load the tree from a file, a stream or an
 * existing document, and some can build an empty root instead. The read methods query absolute
 * XPaths of the form "/root/section/name" and mostly return a default, an empty list, null or 0
 * when a node is missing. The write methods create missing path elements and set attributes in
 * memory only; nothing reaches disk until Flush or Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

class Napisy
{
    /// <summary>
    /// The single in-memory tree that every read and write method works on.
    /// </summary>
    private XmlDocument doc;
    /// <summary>
    /// The path that Flush saves to. Only the file-based constructors set it, so instances built
    /// from a stream or an XmlDocument have none.
    /// </summary>
    private string fileName;
    /// <summary>
    /// Name of the document element and the first step of every absolute XPath, for example
    /// "/Settings/Section/Name". The shorter constructors fix it to "Settings".
    /// </summary>
    private string rootName;

    /// <summary>
    /// Serialises the current tree into a new MemoryStream. Saving leaves the stream's position at
    /// the end of the data, so the caller must seek to 0 before reading it, and the caller owns and
    /// disposes it.
    /// </summary>
    internal MemoryStream CreateMemoryStream()
    {
        MemoryStream memoryStream = new MemoryStream();
        doc.Save(memoryStream);
        return memoryStream;
    }

    // Constructors
    internal Napisy(string fileName, string rootSectionName, bool canCreateNew)
    {
        // Loops until a load succeeds or ends in the IOException branch. Any other load error,
        // such as malformed XML, pumps pending Windows messages and tries again. When canCreateNew
        // is true the broken file is deleted first, so the next pass fails with a missing-file
        // IOException and gets a fresh empty root.
        while (true)
        {
            this.fileName = fileName;
            rootName = rootSectionName;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            settings.IgnoreComments = true;
            doc = new XmlDocument();
            try
            {
                doc.Load(fileName);
            }
            catch (IOException)
            {
                // For a missing or unreadable file, canCreateNew builds an empty root in memory
                // only, and nothing is written until Flush. Otherwise it throws, except at design
                // time, where the object keeps an empty document with no root element.
                if (canCreateNew)
                    CreateSettingsDocument();
                else if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                    throw (new Exception("File [" + fileName + "] not found or is damage"));
            }
            catch
            {
                if (canCreateNew)
                    File.Delete(fileName);
                Application.DoEvents();
                continue;
            }
            break;
        }
    }

    /// <summary>
    /// Loads once, with no retry. When readOnly is true the file is read through an XmlReader that
    /// skips comments and closes the file when done. Otherwise the document loads straight from the
    /// path. Any failure ends in an exception that names the file.
    /// </summary>
    internal Napisy(string fileName, string rootSectionName, bool readOnly, bool canCreateNew)
    {
        this.fileName = fileName;
        rootName = rootSectionName;
        XmlReaderSettings settings = new XmlReaderSettings();
        settings.CloseInput = true;
        settings.IgnoreComments = true;
        doc = new XmlDocument();
        XmlReader reader = null;
        try
        {
            if (readOnly)
            {
                reader = XmlReader.Create(fileName, settings);
                doc.Load(reader);
            }
            else
                doc.Load(fileName);
        }
        catch (FileNotFoundException)
        {
            // A missing file still ends in the exception below, even after canCreateNew has built
            // the empty root, so the caller never receives this instance.
            if (canCreateNew)
                CreateSettingsDocument();
            throw (new Exception("File [" + fileName + "] not found or is damage"));
        }
        catch (Exception ex)
        {
            // Any other load error is logged twice, first the message and then the full exception,
            // and is rethrown wrapped with the original message appended.
            Logger.LogError("Problem z utworzeniem Napisów\n" + ex.Message);
            Logger.LogError(ex);
            throw (new Exception("Can't laod [" + fileName + "] error:" + ex.Message));
        }
        // Reached only after a successful load. It releases the file handle held by the read-only
        // reader; when readOnly is false the reader is still null here.
        if (reader != null)
        {
            reader.Close();
            reader = null;
        }
    }

    /// <summary>
    /// doc is created before the null check, so a null stream still leaves an empty XmlDocument
    /// with no DocumentElement. ReadString and GetSectionCount answer that case with their default
    /// or 0.
    /// </summary>
    internal Napisy(Stream stream, string rootName)
    {
        this.rootName = rootName;
        // Wczytujemy stream
        doc = new XmlDocument();

        if (null == stream)
            return;

        try
        {
            doc.Load(stream);
        }
        catch (FileNotFoundException)
        {
            CreateSettingsDocument();
        }
    }

    //Konstruktor dla Plikowania jak kto nowy to tworzy
    internal Napisy(string fileName, bool canCreateNew)
        : this(fileName, "Settings", canCreateNew)
    {
    }

    internal Napisy(Stream stream)
        : this(stream, "Settings")
    {
    }

    /// <summary>
    /// Keeps a reference to the caller's document rather than a copy, so writes through this object
    /// show up in that XmlDocument and the other way round. fileName stays unset.
    /// </summary>
    internal Napisy(XmlDocument documentXML)
    {
        try
        {
            rootName = "Settings";
            doc = documentXML;
        }
        catch (FileNotFoundException)
        {
            CreateSettingsDocument();
        }
    }
    /// <summary>
    /// Replaces newlines, tabs and each of the /w/, /k/ and /m/ markers with separator. For
    /// example, "a/w/b\nc" with ";" gives "a;b;c".
    /// </summary>
    internal static string BezFormatowania(string tekst, string separator)
    {
        tekst = tekst.Replace("\n", separator);
        tekst = tekst.Replace("\t", separator);
        tekst = tekst.Replace("/w/", separator);
        tekst = tekst.Replace("/k/", separator);
        tekst = tekst.Replace("/m/", separator);
        return tekst;
    }

    /// <summary>
    /// Newlines and tabs become a space, while the three markers are dropped entirely, so
    /// "x/k/y\tz" becomes "xy z".
    /// </summary>
    internal static string BezFormatowania(string tekst)
    {
        tekst = tekst.Replace("\n", " ");
        tekst = tekst.Replace("\t", " ");
        tekst = tekst.Replace("/w/", "");
        tekst = tekst.Replace("/k/", "");
        tekst = tekst.Replace("/m/", "");
        return tekst;
    }

    /// <summary>
    /// Newlines get their own separator, and tabs and markers get the other one. "/n/" is replaced
    /// last, by a single slash. For example, "a\nb/m/c/n/d" with "|" and " " becomes "a|b c/d".
    /// </summary>
    internal static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
    {
        tekst = tekst.Replace("\n", separator_dla_nowejlini);

        tekst = tekst.Replace("\t", separator_dla_pozostalych);
        tekst = tekst.Replace("/w/", separator_dla_pozostalych);
        tekst = tekst.Replace("/k/", separator_dla_pozostalych);
        tekst = tekst.Replace("/m/", separator_dla_pozostalych);
        tekst = tekst.Replace("/n/", "/");

        return tekst;
    }

    /// <summary>
    /// Returns true when the text holds any of /w/, /k/ or /m/. Newlines, tabs and "/n/" on their
    /// own do not count, so "a\tb" gives false.
    /// </summary>
    internal static bool CzyZawieraFormatowanie(string tekst)
    {
        bool flaga = false;
        if (tekst.Contains("/w/"))
        {
            flaga = true;
            return flaga;
        }
        if (tekst.Contains("/k/"))
        {
            flaga = true;
            return flaga;
        }
        if (tekst.Contains("/m/"))
        {
            flaga = true;
            return flaga;

        }
        return flaga;
    }

    /// <summary>
    /// Empties the section but keeps it. XmlNode.RemoveAll on an element drops its children and its
    /// attributes, so ExistsSection still finds the section afterwards. A missing section is
    /// ignored.
    /// </summary>
    internal void ClearSection(string section)
    {
        XmlNode root = doc.DocumentElement;
        // The section text goes into the XPath unchanged, so it can be a nested path such as
        // "A/B". Text that is not valid XPath makes SelectSingleNode throw.
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
            return;

        s.RemoveAll();
    }

    /// <summary>
    /// Removes the first child named pole under the section, if both exist. The section element
    /// itself stays.
    /// </summary>
    internal void DeletePoleWSekcji(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
            return;
        XmlNode node = s.SelectSingleNode(pole);
        if (node != null)
            s.RemoveChild(node);
    }

    /// <summary>
    /// Adds an XML declaration and an empty root element named rootName. It must run only on a
    /// document that has no root yet, because an XmlDocument allows a single document element.
    /// </summary>
    protected void CreateSettingsDocument()
    {
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
        doc.AppendChild(doc.CreateElement(rootName));
    }

    /// <summary>
    /// Writes the whole tree to fileName, replacing the file. Save errors are logged and swallowed,
    /// so callers get no sign that the file on disk is unchanged.
    /// </summary>
    internal void Flush()
    {
        try
        {
            doc.Save(fileName);
        }
        catch (Exception ex)
        {
            Logger.LogError("Can not save xml file. Exception is: " + ex.Message);
            Logger.LogError(ex);
        }
    }

    /// <summary>
    /// Detaches the section element together with everything under it. A missing section is
    /// ignored.
    /// </summary>
    internal void RemoveSection(string section)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s != null)
        {
            try
            {
                // root.RemoveChild accepts only a direct child and throws for a nested path such
                // as "A/B". The fallback removes the node from its actual parent.
                root.RemoveChild(s);
            }
            catch
            {
                s.ParentNode.RemoveChild(s);
            }
        }
    }

    // zapisuje aktualne ustawienia do pliku
    internal void Save()
    {
        // The Write methods change only the in-memory tree; this call is what persists them.
        Flush();
    }

    // Wyszukuje wartość w sekcji opcjew formie 
    // <Settings >
    // <opcje NazwaOpcji = "wartość" />
    // </Settings>
    internal string ReadSectionOpcje(string section, string nazwaOpcji, string defaultValue)
    {
        // Unlike ReadString, this reads an attribute of the section element itself, not of a child
        // entry. A missing section, a missing attribute or an empty nazwaOpcji all give
        // defaultValue.
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);

        if (rootSection == null)
            return defaultValue;
        if (String.IsNullOrEmpty(nazwaOpcji))
            return defaultValue;

        XmlAttribute xmlAttribute = rootSection.Attributes[nazwaOpcji];
        if (xmlAttribute != null)
        {
            return xmlAttribute.Value;
        }

        return defaultValue;

    }

    /// <summary>
    /// Picks the root's child by position instead of by name. An index outside 0..Count-1 returns
    /// defaultValue, and an empty nazwaOpcji falls back to the "value" attribute. Positions count
    /// every child node, so comments kept in a loaded file shift the numbering.
    /// </summary>
    internal string ReadSectionOpcje(int numberSection, string nazwaOpcji, string defaultValue)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName);
        string temp;
        temp = defaultValue;
        if (rootSection.ChildNodes.Count > numberSection && numberSection > -1)
        {
            rootSection = rootSection.ChildNodes[numberSection];

            if (rootSection == null)
                return defaultValue;
            if (String.IsNullOrEmpty(nazwaOpcji))
                nazwaOpcji = "value";

            XmlAttribute xmlAttribute = rootSection.Attributes[nazwaOpcji];
            if (xmlAttribute == null)
                return defaultValue;
            temp = xmlAttribute.Value;
            if (temp == null)
                return defaultValue;
        }

        return temp;

    }

    /// <summary>
    /// Returns the element name of the root's child at that index. XmlNodeList gives null for an
    /// index out of range, and the result is then null.
    /// </summary>
    internal string GetSectionName(int numberSection)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName);
        {
            rootSection = rootSection.ChildNodes[numberSection];
        }
        if (rootSection != null)
            return rootSection.Name;
        else
            return null;
    }

    // Read from file
    internal string ReadString(string section, string name)
    {
        // With no default given, the entry name itself comes back when nothing is found.
        return ReadString(section, name, name);
    }

    internal string ReadString(string section, string name, string defaultValue)
    {
        return ReadString(section, name, defaultValue, true);
    }

    /// <summary>
    /// Resolves /rootName/section/name and returns that element's "value" attribute. Any exception
    /// inside, including one from a null argument or invalid XPath, is caught and turned into
    /// defaultValue.
    /// </summary>
    internal string ReadString(string section, string name, string defaultValue, bool replaceSpecialSymbols)
    {

        try
        {
            // An XML element name cannot contain a comma or start with a digit, so "1,5" is looked
            // up as "_1_5". ReadRGB, ReadStringExactValue, ReadSubSectionStringExactValue and
            // ReadAllValues normalise names the same way.
            if (name.Contains(","))
                name = name.Replace(",", "_");

            if (name.Length > 0 && char.IsDigit(name, 0))
                name = "_" + name;

            XmlNode root = doc.DocumentElement;

            if (root == null)
                return defaultValue;
            // An empty section would produce the path "/Settings/", which is not valid XPath, so
            // the default is returned first.
            if (section == "")
                return defaultValue;

            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            if (s == null)
                return defaultValue;

            if (name.Length == 0)
                return defaultValue;

            XmlNode node = s.SelectSingleNode(name);

            if (node == null)
                return defaultValue;

            XmlAttributeCollection attributes = node.Attributes;

            foreach (XmlAttribute attribute in attributes)
            {
                //To jest ustalone na sztywno. Ale wartość może nazyskać jakąkolwiek nazwę
                if (attribute.Name == "value")
                {
                    // Escapes are stored as two characters each. The file text A\n B (a backslash
                    // followed by n) reads back as a real newline, and backslash-t becomes eight
                    // spaces. Passing false returns the raw attribute text instead.
                    if (replaceSpecialSymbols)
                        return attribute.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                    else
                        return attribute.Value;
                }
            }

            return defaultValue;
        }
        catch (Exception)
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Returns the R, G and B attributes as three integers. A missing section or entry gives
    /// {0,0,0}. A missing or unparsable component stays 0, because TryParse writes 0 on failure.
    /// Values are not clamped, so "300" comes back as 300.
    /// </summary>
    internal Int32[] ReadRGB(string section, string name)
    {
        Int32[] result = new Int32[3];
        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;


        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
            return result;

        if (name.Length == 0)
            return result;

        XmlNode node = s.SelectSingleNode(name);

        if (node == null)
            return result;

        XmlAttributeCollection attributes = node.Attributes;

        foreach (XmlAttribute attribute in attributes)
        {
            //To jest ustalone na sztywno. Ale wartość może nazyskać jakąkolwiek nazwę
            if (attribute.Name == "R")
            {
                Int32 temp_r = 0;
                Int32.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp_r);
                result[0] = temp_r;
            }
            if (attribute.Name == "G")
            {
                Int32 temp_g = 0;

                Int32.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp_g);
                result[1] = temp_g;
            }
            if (attribute.Name == "B")
            {
                Int32 temp_b = 0;
                Int32.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp_b);
                result[2] = temp_b;
            }
        }

        return result;

    }

    /// <summary>
    /// Does the same lookup but builds a Color. defaultValue is overwritten at the end of every
    /// pass, and each pass starts from it, so components accumulate. For example, default
    /// (10,20,30) with R="200" and G="x" gives (200,20,30). An entry with no attributes returns the
    /// default untouched.
    /// </summary>
    internal Color ReadRGB(string section, string name, Color defaultValue)
    {

        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
            return defaultValue;

        if (name.Length == 0)
            return defaultValue;

        XmlNode node = s.SelectSingleNode(name);

        if (node == null)
            return defaultValue;

        XmlAttributeCollection attributes = node.Attributes;

        foreach (XmlAttribute attribute in attributes)
        {
            Int32 r = defaultValue.R;
            Int32 g = defaultValue.G;
            Int32 b = defaultValue.B;
            //To jest ustalone na sztywno. Ale wartość może nazyskać jakąkolwiek nazwę
            if (attribute.Name == "R")
            {
                Int32 temp_r = 0;
                if (Int32.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp_r))
                    r = temp_r;
            }
            if (attribute.Name == "G")
            {
                Int32 temp_g = 0;
                if (Int32.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp_g))
                    g = temp_g;
            }
            if (attribute.Name == "B")
            {
                Int32 temp_b = 0;
                if (Int32.TryParse(attribute.Value.Replace("\\n", "\n").Replace("\\t", "        "), out temp_b))
                    b = temp_b;
            }
            // The three-argument Color.FromArgb sets alpha to 255, which drops any alpha in the
            // default. It throws ArgumentException for a component outside 0–255.
            defaultValue = Color.FromArgb(r, g, b);
        }

        return defaultValue;
    }

    internal string ReadStringExactValue(string section, string name, string which_value)
    {
        // With no default given, the entry name is returned when nothing is found.
        return ReadStringExactValue(section, name, which_value, name);
    }

    /// <summary>
    /// Works like ReadString, but reads the attribute named which_value instead of "value" and
    /// always applies the escape replacement.
    /// </summary>
    internal string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
    {

        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
            return defaultValue;

        if (name.Length == 0)
            return defaultValue;

        XmlNode node = s.SelectSingleNode(name);

        if (node == null)
            return defaultValue;

        XmlAttributeCollection attributes = node.Attributes;

        foreach (XmlAttribute attribute in attributes)
        {
            //To jest ustalone na sztywno. Ale wartość może nazyskać jakąkolwiek nazwę
            if (attribute.Name == which_value)
            {
                return attribute.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }
        }

        return defaultValue;
    }

    /// <summary>
    /// Looks the entry up one level deeper, under section/subsection. Both parts go into the XPath
    /// unchanged; only name is normalised.
    /// </summary>
    internal string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
    {

        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && char.IsDigit(name, 0))
            name = "_" + name;

        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);
        if (s == null)
            return defaultValue;

        if (name.Length == 0)
            return defaultValue;

        XmlNode node = s.SelectSingleNode(name);

        if (node == null)
            return defaultValue;

        XmlAttributeCollection attributes = node.Attributes;

        foreach (XmlAttribute attribute in attributes)
        {
            //To jest ustalone na sztywno. Ale wartość może nazyskać jakąkolwiek nazwę
            if (attribute.Name == which_value)
            {
                return attribute.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }
        }

        return defaultValue;
    }
    /// <summary>
    /// Metoda służy odczytu wszystkich atrybutów elementu z sekcji
    /// </summary>
    /// <param name="section">Sekcja</param>
    /// <param name="name">Element sekcji</param>
    /// <returns>Zwraca wszystkie wartości elementu w postaci listy</returns>
    internal List<string> ReadAllValues(string section, string name)
    {

        if (name.Contains(","))
            name = name.Replace(",", "_");

        if (name.Length > 0 && char.IsDigit(name, 0))
            name = "_" + name;

        List<string> result = new List<string>();
        XmlNode root = doc.DocumentElement;


        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
            return result;

        if (name.Length == 0)
            return result;

        XmlNode node = s.SelectSingleNode(name);

        if (node == null)
            return result;

        XmlAttributeCollection attributes = node.Attributes;

        // Values come back in attribute order and without their names, so the caller must know the
        // layout, for example WriteAllValues' order of value, value1, value2.
        foreach (XmlAttribute attribute in attributes)
        {
            result.Add(attribute.Value);
        }

        return result;

    }
    /// <summary>
    /// Metoda służy zczytywaniu całej sekcji. Pobiera wybrane atrybuty.
    /// </summary>
    /// <param name="sortKey">Atrybut po którym sortuję</param>
    /// <param name="attributList">Lista atrybutów do pobrania</param>
    /// <param name="section">sekcja która ma być odczytana</param>
    /// <returns>Zwraca wartości każdego elementu w sekcji. Zwraca listę ciągów</returns>
    internal SortedList<object, List<string>> ReadSectionValues(string sortKey, List<string> attributList, string section, List<string> nods, string notThis)
    {

        // For each name in nods that exists in the section, builds a list holding the element name
        // followed by the values of the attributes named in attributList, in the element's
        // attribute order. The attribute named sortKey supplies the key, converted to Int16. For
        // example, nods ["a"], attributList ["name"], sortKey "order" and <a order="2" name="X"/>
        // give key 2 mapped to ["a","X"].
        SortedList<object, List<string>> result = new SortedList<object, List<string>>();
        XmlNode root = doc.DocumentElement;


        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        foreach (string nod in nods)
        {
            List<string> tempResult = new List<string>();
            XmlNode node = s.SelectSingleNode(nod);

            if (node != null)
            {
                tempResult.Add(nod);
                XmlAttributeCollection attributes = node.Attributes;
                object tempKloucz = null;

                foreach (XmlAttribute attribute in attributes)
                {
                    foreach (string atr in attributList)
                    {
                        // A name listed twice in attributList adds the same value twice.
                        if (attribute.Name == atr)
                        {
                            tempResult.Add(attribute.Value);
                        }
                        else if (attribute.Name == sortKey)
                        {
                            tempKloucz = attribute.Value;
                        }
                    }
                }
                // Entries whose key text equals notThis are left out. Two entries with the same
                // numeric key make SortedList.Add throw.
                if (tempKloucz.ToString() != notThis)
                    result.Add(Convert.ToInt16(tempKloucz), tempResult);
            }
        }
        return result;

    }


    /// <summary>
    /// Metoda omija wszytko inne oprócz wartości nachylającej się pod sekcjami
    /// </summary>
    /// <returns>Lista SortedList </returns>
    internal SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
    {
        // Maps each child's sortKey attribute to the child's element name, sorted by key. A
        // missing section gives null, not an empty list.
        SortedList<object, string> result = new SortedList<object, string>();
        XmlNode root = doc.DocumentElement;

        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null)
            return null;

        foreach (XmlNode node in s.ChildNodes)
        {
            XmlAttributeCollection attributes = node.Attributes;
            object tempKloucz = null;
            foreach (XmlAttribute attribute in attributes)
            {
                if (attribute.Name == sortKey)
                {
                    tempKloucz = attribute.Value;
                }
            }
            try
            {
                // Convert.ToInt32 throws on non-numeric text, and the empty catch drops that
                // child, so only numeric keys are kept. The Contains check keeps the first child
                // for a repeated key. For example, children a(k="2"), b(k="1") and c(k="2") give
                // {1:b, 2:a}.
                if (tempKloucz != null && !result.Keys.Contains(Convert.ToInt32(tempKloucz)))
                {
                    Int32 temp_rt = 0;
                    if (Int32.TryParse(tempKloucz.ToString(), out temp_rt))
                        result.Add(Convert.ToInt32(tempKloucz), node.Name);
                    else
                        result.Add(Convert.ToString(tempKloucz), node.Name);
                }
            }
            catch { }
        }
        return result;

    }



    /// <summary>
    /// Returns one "name=value" string per child, or "name=" when the value attribute is missing.
    /// For example, &lt;Port value="80"/&gt; gives "Port=80".
    /// </summary>
    internal List<string> ReadeSectionAndValues(string section)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> result = new List<string>();

        if (rootSection == null)
            return result;

        foreach (XmlNode node in rootSection.ChildNodes)
        {
            XmlAttributeCollection attributes = node.Attributes;
            String innerTekst = "";
            foreach (XmlAttribute attribute in attributes)
            {
                if (attribute.Name == "value")
                {
                    innerTekst = attribute.Value;
                }
            }
            result.Add(node.Name + "=" + innerTekst);
        }

        return result;

    }

    internal bool ExistsSection(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        return s != null;
    }


    /// <summary>
    /// Returns the element names of the section's direct children in document order, or an empty
    /// list when the section is missing.
    /// </summary>
    internal List<string> ReadeSection(string section)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> result = new List<string>();

        if (rootSection == null)
            return result;

        foreach (XmlNode node in rootSection.ChildNodes)
        {
            result.Add(node.Name);
        }

        return result;
    }
    /// <summary>
    /// Does the same as ReadeSection, one level deeper at section/subsection.
    /// </summary>
    internal List<string> ReadSubSection(string section, string subsection)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);

        List<string> result = new List<string>();

        if (rootSection == null)
            return result;

        foreach (XmlNode node in rootSection.ChildNodes)
        {
            result.Add(node.Name);
        }

        return result;
    }


    /// <summary>
    /// Maps child element names to their valueName attribute and leaves out empty values. A missing
    /// subsection gives null. Two children with the same name make Dictionary.Add throw.
    /// </summary>
    internal Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subsection, string valueName)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);
        Dictionary<string, string> results = new Dictionary<string,string>();

        if (rootSection == null)
            return null;

        foreach (XmlNode node in rootSection.ChildNodes)
        {
            XmlAttributeCollection attributes = node.Attributes;
            string innerTekst = attributes[valueName].InnerText;
            if (!string.IsNullOrEmpty(innerTekst))
                results.Add(node.Name,innerTekst);
            
        }
        
        return results;
    }

    /// <summary>
    /// Counts all child nodes of the root. A null doc, a document with no root, or a root not named
    /// rootName each give 0, because the resulting null dereference is caught.
    /// </summary>
    internal int GetSectionCount()
    {
        if (doc != null)
        {
            XmlNode root = doc.DocumentElement;
            try
            {
                XmlNode rootSection = root.SelectSingleNode("/" + rootName);
                int tempNumberChilds = rootSection.ChildNodes.Count;
                return tempNumberChilds;
            }
            catch
            {
                return 0;
            }
        }
        else
            return 0;
    }

    /// <summary>
    /// Counts the child nodes of the named section; a missing section gives 0 through the caught
    /// exception.
    /// </summary>
    internal int GetSectionItemsCount(string section)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);
            int tempNumberChilds = rootSection.ChildNodes.Count;
            return tempNumberChilds;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Takes the root's child by index; an index out of range gives 0.
    /// </summary>
    internal int GetSectionItemsCount(int sectionNumber)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode rootSection = root.SelectSingleNode("/" + rootName);
            rootSection = rootSection.ChildNodes[sectionNumber];
            if (rootSection == null)
                return 0;
            int tempNumberChilds = rootSection.ChildNodes.Count;
            return tempNumberChilds;
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Returns the attribute names of the element at section/pole in attribute order, or null when
    /// it is missing or the lookup fails.
    /// </summary>
    internal List<string> ReadeNameAllExternValues(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (rootSection == null)
                return null;
            List<string> result = new List<string>();

            for (int i = 0; i < rootSection.Attributes.Count; i++)
            {
                result.Add(rootSection.Attributes[i].Name);
            }

            return result;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Returns a name-to-value map of every attribute on section/pole, or null when it is missing
    /// or on any error.
    /// </summary>
    internal Dictionary<string, string> ReadeAllValues(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (rootSection == null)
                return null;
            Dictionary<string, string> result = new Dictionary<string, string>();

            for (int i = 0; i < rootSection.Attributes.Count; i++)
            {
                result.Add(rootSection.Attributes[i].Name, rootSection.Attributes[i].Value);
            }

            return result;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Same as the overload above, for an element directly under the root.
    /// </summary>
    internal Dictionary<string, string> ReadeAllValues(string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {

            XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + pole);
            if (rootSection == null)
                return null;
            Dictionary<string, string> result = new Dictionary<string, string>();

            for (int i = 0; i < rootSection.Attributes.Count; i++)
            {
                result.Add(rootSection.Attributes[i].Name, rootSection.Attributes[i].Value);
            }

            return result;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Maps each child's element name to its "value" attribute and skips children without one. A
    /// repeated child name makes Add throw, and the catch turns the whole result into null.
    /// </summary>
    internal Dictionary<string, string> ReadAllSetcionElements(string sekcja, string valueName)
    {
        XmlNode root = doc.DocumentElement;
        Dictionary<string, string> resoult = new Dictionary<string, string>();
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + sekcja);
            if (s == null)
                return null;
            foreach (XmlNode node in s.ChildNodes)
            {
                XmlAttributeCollection attributes = node.Attributes;
                String innerTekst = null;
                foreach (XmlAttribute attribute in attributes)
                {
                    if (attribute.Name == "value")
                    {
                        innerTekst = attribute.Value;
                    }
                }
                if (innerTekst != null)
                    resoult.Add(node.Name, innerTekst);
            }
            return resoult;
        }
        catch
        {
            return null;

        }
    }
    /// <summary>
    /// Reads every attribute of the child at position numerPola in the section. An index out of
    /// range or a missing section gives null.
    /// </summary>
    internal Dictionary<string, string> ReadeAllValues(string section, int numerPola)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);
            if (rootSection == null)
                return null;
            rootSection = rootSection.ChildNodes[numerPola];
            if (rootSection == null)
                return null;
            Dictionary<string, string> result = new Dictionary<string, string>();

            for (int i = 0; i < rootSection.Attributes.Count; i++)
            {
                result.Add(rootSection.Attributes[i].Name, rootSection.Attributes[i].Value);
            }

            return result;
        }
        catch
        {
            return null;
        }
    }


    /// <summary>
    /// Returns the element name of the child at position numerPola, or null.
    /// </summary>
    internal String ReadeNameField(string section, int numerPola)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);
            if (rootSection == null)
                return null;
            rootSection = rootSection.ChildNodes[numerPola];
            if (rootSection == null)
                return null;
            return rootSection.Name;
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// pole is appended through its ToString, so a number or any other object can name the element.
    /// The node returned is the live node inside doc, so changing it changes the settings, unlike
    /// the copy from ZwrocNode.
    /// </summary>
    internal XmlNode GetXmlNode(string section, object pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (s == null)
                return null;
            return s;
        }
        catch
        {
            return null;
        }


    }

    /// <summary>
    /// Produces one entry per child, "" when it has no value, so the indexes line up with the names
    /// ReadeSection returns for the same section.
    /// </summary>
    internal List<string> ReadeSectionValues(string section)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> result = new List<string>();

        if (rootSection == null)
            return result;

        foreach (XmlNode node in rootSection.ChildNodes)
        {
            XmlAttributeCollection attributes = node.Attributes;
            String innerTekst = "";
            foreach (XmlAttribute attribute in attributes)
            {
                if (attribute.Name == "value")
                {
                    innerTekst = attribute.Value;
                }
            }
            result.Add(innerTekst);
        }

        return result;
    }
    internal List<string> ReadeSectionValues(string section, string valueName)
    {
        return ReadeSectionValues(section, valueName, "");
    }
    /// <summary>
    /// An empty valueName falls back to "value". Children without the attribute contribute
    /// defaultValue, so the list holds one entry per child.
    /// </summary>
    internal List<string> ReadeSectionValues(string section, string valueName, string defaultValue)
    {

        XmlNode root = doc.DocumentElement;
        if (string.IsNullOrEmpty(valueName))
            valueName = "value";
        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);

        List<string> result = new List<string>();

        if (rootSection == null)
            return result;

        foreach (XmlNode node in rootSection.ChildNodes)
        {
            XmlAttributeCollection attributes = node.Attributes;
            String innerTekst = defaultValue;
            foreach (XmlAttribute attribute in attributes)
            {
                if (attribute.Name == valueName)
                {
                    innerTekst = attribute.Value;
                }
            }
          
            result.Add(innerTekst);
        }

        return result;
        
    }
    
    /// <summary>
    /// A null or empty _sekcja lists the root's own children. Lookup errors are swallowed, and
    /// whatever was collected is returned.
    /// </summary>
    internal List<string> ReadAllSectionName(string _sekcja)
    {
        List<string> result = new List<string>();

        XmlNode root = doc.DocumentElement;

        string fullSectionName = "/" + rootName;

        if (_sekcja != null && _sekcja.Length >0)
            fullSectionName = fullSectionName + "/" + _sekcja;

        try
        {
            XmlNode rootSection = root.SelectSingleNode(fullSectionName);
            if (rootSection != null)
            {
                for (int i = 0; i < rootSection.ChildNodes.Count; i++)
                {
                    result.Add(rootSection.ChildNodes[i].Name);
                }
            }
        }
        catch { }
        return result;
    }

    /// <summary>
    /// Each inner list holds one child's attribute values in attribute order; element names are not
    /// included.
    /// </summary>
    internal List<List<String>> ReadeSectionNamesAndAllValues(string section)
    {
        XmlNode root = doc.DocumentElement;

        XmlNode rootSection = root.SelectSingleNode("/" + rootName + "/" + section);

        List<List<string>> result = new List<List<string>>();

        if (rootSection == null)
            return result;

        foreach (XmlNode node in rootSection.ChildNodes)
        {
            XmlAttributeCollection attributes = node.Attributes;
            List<string> temp = new List<string>();
            foreach (XmlAttribute attribute in attributes)
            {
                temp.Add(attribute.Value);
            }
            result.Add(temp);

        }

        return result;

    }

    internal TabelaNaglowek StworzTabelaNaglowek(string section)
    {
        // Uses the absolute width attributes. max_szerokosc matters only in percent mode.
        return StworzTabelaNaglowek(section, false, 1);
    }

    /// <summary>
    /// Expects the section's first child to hold the column definitions and its second child the
    /// header rows. A missing or empty section gives null.
    /// </summary>
    internal TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode _section = root.SelectSingleNode("/" + rootName + "/" + section);

        if (_section == null)
            return null;
        if (!_section.HasChildNodes)
            return null;

        XmlNode kolumny = _section.ChildNodes[0];

        List<int> szerokosci_kolumn = new List<int>();
        for (int i = 0; i < kolumny.ChildNodes.Count; i++)
        {
            XmlNode node = kolumny.ChildNodes.Item(i);
            XmlAttributeCollection attributes = node.Attributes;
            int temp = 0;
            Boolean visible = false;

            // A column's width comes from percentwidth when procentowo is true, otherwise from
            // width. Unparsable text becomes 0.
            foreach (XmlAttribute attribute in attributes)
            {
                if (procentowo)
                {
                    if (attribute.Name == "percentwidth")
                    {
                        Int32 temp2 = 0;
                        Int32.TryParse(attribute.Value, out temp2);
                        temp = temp2;
                    }
                }
                else
                {
                    if (attribute.Name == "width")
                    {
                        Int32 temp22 = 0;
                        Int32.TryParse(attribute.Value, out temp22);
                        temp = temp22;
                    }
                }

                if (attribute.Name == "visible")
                {
                    Boolean temp23 = false;
                    Boolean.TryParse(attribute.Value, out temp23);
                    visible = temp23;
                }
            }
            // Only columns whose visible attribute parses as true are kept, so later indexes into
            // szerokosci_kolumn count visible columns only.
            if (visible)
            {
                szerokosci_kolumn.Add(temp);
            }
        }
        TabelaNaglowek TH = new TabelaNaglowek();
        TH.szerokosci_kolumn = szerokosci_kolumn;

        XmlNode wiersze = _section.ChildNodes[1];

        List<TabelaNaglowek.Wiersz> wiersz = new List<TabelaNaglowek.Wiersz>();

        for (int i = 0; i < wiersze.ChildNodes.Count; i++)
        {
            TabelaNaglowek.Wiersz wier = new TabelaNaglowek.Wiersz();
            XmlNode node = wiersze.ChildNodes.Item(i);
            XmlAttributeCollection attributes = node.Attributes;

            // A height that is 0 or less, or unparsable, leaves the row's initial
            // Wysokosc_wiersza.
            foreach (XmlAttribute attribute in attributes)
            {
                if (attribute.Name == "height")
                {
                    Int32 temp = 0;
                    Int32.TryParse(attribute.Value, out temp);
                    if (temp > 0)
                        wier.Wysokosc_wiersza = temp;
                }
            }

            List<TabelaNaglowek.Wiersz.Kolumna> kol = new List<TabelaNaglowek.Wiersz.Kolumna>();

            int number = 0;
            for (int z = 0; z < node.ChildNodes.Count; z++)
            {
                TabelaNaglowek.Wiersz.Kolumna kolumn = new TabelaNaglowek.Wiersz.Kolumna();
                XmlNode node2 = node.ChildNodes.Item(z);
                kolumn.name = node2.Name;
                kolumn.pionowo = false;
                XmlAttributeCollection attributes2 = node2.Attributes;
                // Each cell takes its name from its element name and its hspan, vspan,
                // verticalheader and fontsize from attributes. Unparsable numbers become 0 through
                // TryParse.
                foreach (XmlAttribute attribute in attributes2)
                {
                    if (attribute.Name == "hspan")
                    {
                        Int32 temp24 = 0;
                        Int32.TryParse(attribute.Value, out temp24);
                        kolumn.hspan = temp24;
                    }
                    if (attribute.Name == "vspan")
                    {
                        Int32 temp25 = 0;
                        Int32.TryParse(attribute.Value, out temp25);
                        kolumn.vspan = temp25;
                    }
                    if (attribute.Name == "verticalheader")
                    {
                        Boolean pionowo;
                        Boolean.TryParse(attribute.Value, out pionowo);
                        kolumn.pionowo = pionowo;
                    }
                    if (attribute.Name == "fontsize")
                    {
                        float fontsize = 0;
                        float.TryParse(attribute.Value, out fontsize);

                        kolumn.fontSize = fontsize;
                    }
                }


                int wid = 0;

                // A cell's width is the sum of vspan consecutive visible columns, starting where
                // the previous cell in the row ended. For example, with percent widths [20,30,50]
                // and max_szerokosc 400, a first cell with vspan 2 gets 80+120=200 and a next cell
                // with vspan 1 gets 200. The spans in a row must not reach past the visible
                // columns, or the list index throws.
                for (int q = number; q < number + kolumn.vspan; q++)
                {

                    if (procentowo)
                    {
                        wid = wid + PrzeliczZProcentow(TH.szerokosci_kolumn[q], max_szerokosc);
                    }
                    else
                    {
                        wid = wid + TH.szerokosci_kolumn[q];
                    }
                }
                number = number + kolumn.vspan;
                kolumn.width = wid;

                kol.Add(kolumn);
            }
            wier.kolumny = kol;
            wiersz.Add(wier);
        }

        if (procentowo)
        {
            foreach (TabelaNaglowek.Wiersz wi in wiersz)
            {
                // In percent mode, the difference between max_szerokosc and the row's
                // Szerokosc_wiersza is added to the row's last cell. A negative difference narrows
                // that cell.
                int za_duzo = (max_szerokosc) - wi.Szerokosc_wiersza;

                wi.kolumny[wi.kolumny.Count - 1].width = wi.kolumny[wi.kolumny.Count - 1].width + za_duzo;
            }
        }
        TH.wiersze = wiersz;
        return TH;
    }


    internal static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
    {
        // Computes the percentage in decimal and truncates toward zero. For example, 33 of 250 is
        // 82.5 and returns 82.
        int przeliczona = (int)((decimal)((decimal)procentowo / (decimal)100) * szerokosc_max);
        return przeliczona;
    }

    #region CheckHachStuff

    internal XmlNode ZwrocNode(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        // Clone copies the whole subtree into a node detached from doc, so edits to the result do
        // not touch the settings.
        return s.Clone();

    }
    #endregion

    /// <summary>
    /// Walks the section path one '/' segment at a time from the root, creating each missing
    /// element, then finds or creates the entry and sets its "value" attribute. For example,
    /// ("A/B","Port","80") on an empty root yields &lt;A&gt;&lt;B&gt;&lt;Port
    /// value="80"/&gt;&lt;/B&gt;&lt;/A&gt;. Every error is swallowed and nothing is logged.
    /// </summary>
    internal void WriteString(string section, string name, string value)
    {
        try
        {
            section = section.Trim();
            XmlNode root = doc.DocumentElement;
            XmlNode s = root.SelectSingleNode("/" + rootName);

            foreach (string item in section.Split('/'))
            {
                if (s.SelectSingleNode(item) != null)
                {
                    s = s.SelectSingleNode(item);
                }
                else
                {
                    s = s.AppendChild(doc.CreateElement(item));
                }
            }
            XmlNode node = null;
            try
            {
                // A name that is not valid XPath makes the lookup throw, and the catch then tries
                // to create the element directly.
                node = s.SelectSingleNode(name);
            }
            catch
            {
                node = s.AppendChild(doc.CreateElement(name));
            }
            if (node == null)
                node = s.AppendChild(doc.CreateElement(name));
            {
                // Runs for both existing and new entries, so any earlier value is overwritten.
                XmlAttribute attribute = ((XmlElement)node).SetAttributeNode("value", "");
                attribute.Value = value;
            }
        }
        catch (Exception)
        {
        }

    }

    /// <summary>
    /// Same path walk as WriteString, but the caller chooses the attribute name and nothing is
    /// caught. Invalid names or a missing root surface as exceptions. section is not trimmed here.
    /// </summary>
    internal void WriteExString(string section, string name, string valueName, string value)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName);

        foreach (string item in section.Split('/'))
        {
            if (s.SelectSingleNode(item) != null)
            {
                s = s.SelectSingleNode(item);
            }
            else
            {
                s = s.AppendChild(doc.CreateElement(item));
            }
        }
        XmlNode node = null;
        try
        {
            node = s.SelectSingleNode(name);
        }
        catch
        {
            node = s.AppendChild(doc.CreateElement(name));
        }
        if (node == null)
            node = s.AppendChild(doc.CreateElement(name));
        {
            XmlAttribute attribute = ((XmlElement)node).SetAttributeNode(valueName, "");
            attribute.Value = value;
        }
    }

    internal void WriteAllValues(String section, String name, List<string> lista)
    {
        WriteAllValues(section, name, lista, false);
    }

    internal void WriteAllValues(string section, string name, List<string> lista, bool clearOldValues)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);

        if (s == null)
        {
            // Creates the missing path and looks it up again. If creation returned a negative
            // code, s stays null and the call returns silently.
            CreateXMLSection(section);
            s = root.SelectSingleNode("/" + rootName + "/" + section);
        }
        if (s == null)
            return;
        XmlNode node = s.SelectSingleNode(name);
        if (node == null)
            node = s.AppendChild(doc.CreateElement(name));
        // Clearing removes every attribute of the entry, not only the numbered ones. Without it,
        // numbered attributes left from a longer earlier list remain.
        if (clearOldValues)
            node.Attributes.RemoveAll();
        // The first item goes to "value" and the rest to "value1", "value2" and so on. For
        // example, [a,b,c] gives value="a" value1="b" value2="c".
        int time = 0;
        foreach (string tekst in lista)
        {
            if (time == 0)
            {
                XmlAttribute attribute = ((XmlElement)node).SetAttributeNode("value", "");
                attribute.Value = tekst;
            }
            else
            {
                XmlAttribute attribute = ((XmlElement)node).SetAttributeNode("value" + time, "");
                attribute.Value = tekst;
            }
            time++;
        }
    }

    /// <summary>
    /// Writes an entry directly under the root and numbers from 1. For example, [a,b] gives
    /// value1="a" value2="b", with no plain "value" attribute, unlike the overload above.
    /// </summary>
    internal void WriteAllValues(string name, List<string> lista, bool clearOldValues)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName);

        if (s == null)
        {
            s = root.SelectSingleNode("/" + rootName);
        }
        if (s == null)
        {
            Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
            return;
        }
        XmlNode node = s.SelectSingleNode(name);
        if (node == null)
            node = s.AppendChild(doc.CreateElement(name));
        int time = 1;
        if (clearOldValues)
            node.Attributes.RemoveAll();
        foreach (string tekst in lista)
        {

            XmlAttribute attribute = ((XmlElement)node).SetAttributeNode("value" + time, "");
            attribute.Value = tekst;

            time++;
        }
    }

    /// <summary>
    /// Creates any missing elements of a section path under the root. Returns 0 on success, -2 for
    /// an empty first segment and -1 when the lookup fails.
    /// </summary>
    internal int CreateXMLSection(string section)
    {
        return CreateXMLSection("/" + rootName, section);
    }

    /// <summary>
    /// Handles the first segment under rootSection, creating it if absent, then recurses on the
    /// rest with the new element's path as the root. For example, ("/Settings","A/B") creates
    /// /Settings/A and then calls ("/Settings/A","B"). The recursive result is discarded, so the
    /// return value reports the first level only.
    /// </summary>
    internal int CreateXMLSection(string rootSection, string section)
    {
        XmlNode rootNode = null;
        XmlNode node = null;
        // Leading and trailing slashes are trimmed, so "/A/B/" is handled as "A/B". An empty or
        // all-slash input leaves an empty first segment and returns -2.
        section = section.Trim(new char[] { '/' });
        string[] tablicaXML = section.Split('/');
        if (tablicaXML[0].ToString() == null || tablicaXML[0].ToString() == "")
            return -2;
        // A rootSection that does not exist leaves node null. The dereference below then throws
        // inside the try and gives -1, as invalid XPath does.
        node = doc.SelectSingleNode(rootSection);
        try
        {
            rootNode = node.SelectSingleNode(rootSection + '/' + tablicaXML[0].ToString());
        }
        catch (Exception)
        {
            return -1;
        }
        if (rootNode == null)
            rootNode = node.AppendChild(doc.CreateElement(tablicaXML[0].ToString()));

        if (tablicaXML.Length > 1)
        {
            String newRootSection = rootSection + '/' + tablicaXML[0].ToString();
            // Cuts off the first segment and its slash, so "A/B/C" becomes "B/C".
            String newSection = section.Substring(tablicaXML[0].Length + 1);
            CreateXMLSection(newRootSection, newSection);
        }
        return 0;
    }
}
