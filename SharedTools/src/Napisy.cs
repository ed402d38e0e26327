/*
 * Keeps an XML settings or text document in memory and gives keyed access to it. A section is an
 * element under the root named rootName, and an entry is a child element whose attributes, usually
 * "value", hold the data. A constructor loads the document from a file, a stream or an existing
 * XmlDocument, building an empty declaration-plus-root document when allowed. The instance methods
 * then all read or edit the one shared doc field, addressing nodes with absolute XPath strings of
 * the form "/root/section[/subsection]". Nothing reaches disk until Flush or Save writes doc back
 * to fileName. The static BezFormatowania and CzyZawieraFormatowanie helpers work on plain strings
 * and strip or detect the /w/, /k/ and /m/ markers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

public class Napisy
{
    /// <summary>
    /// The single in-memory document every instance method reads and edits; edits stay here until
    /// Flush or Save, GetXmlNode hands out live nodes of it, and ZwrocNode hands out copies.
    /// </summary>
    private XmlDocument doc;
    /// <summary>
    /// Target path for Flush; only the file-based constructors set it.
    /// </summary>
    private string fileName;
    /// <summary>
    /// Name of the document element and first step of every XPath built here; the overloads without
    /// a root name use "Settings".
    /// </summary>
    private string rootName;
    /// <summary>
    /// Serialises the current doc, unsaved edits included, into a new stream; the write leaves the
    /// position after the last byte, so a caller must rewind to zero before reading it.
    /// </summary>
    public MemoryStream CreateMemoryStream()
    {
        MemoryStream m = new MemoryStream();
        doc.Save(m);
        return m;
    }
    /// <summary>
    /// Loads fileName in a loop. A missing or unreadable file raises an IOException,
    /// FileNotFoundException included: with canCreateNew an empty declaration-plus-root document is
    /// built, otherwise the constructor throws, except at design time, where doc is left empty. Any
    /// other load error, such as malformed XML, deletes the file when canCreateNew is set and tries
    /// again, so the next pass meets a missing file and lands in the create branch. Example: a
    /// truncated file with canCreateNew true is deleted on pass one and replaced by an empty root
    /// in memory on pass two.
    /// </summary>
    public Napisy(string fileName, string rootSectionName, bool canCreateNew)
    {
        while (true)
        {
            this.fileName = fileName;
            rootName = rootSectionName;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.CloseInput = true;
            settings.IgnoreComments = true;
            doc = new XmlDocument();
            // With no resolver, the loader does not fetch external resources that the file
            // references.
            doc.XmlResolver = null;
            try
            {
                doc.Load(fileName);
            }
            catch (IOException)
            {
                if (canCreateNew)
                {
                    // Builds the declaration and root in memory only; the file on disk is written
                    // when Flush or Save runs.
                    CreateSettingsDocument();
                }
                else if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                {
                    throw new Exception("File [" + fileName + "] not found or is damage");
                }
            }
            catch
            {
                if (canCreateNew)
                {
                    // After the delete, the next Load throws FileNotFoundException, which is
                    // caught as an IOException above and creates a fresh document.
                    File.Delete(fileName);
                }
                // Lets queued window messages run before the next attempt.
                Application.DoEvents();

                continue;
            }

            // Reached after a successful load or after the IOException branch has handled a
            // missing file.
            break;
        }
    }

    /// <summary>
    /// Loads fileName once. The readOnly path reads through an XmlReader whose settings drop
    /// comments, so comment nodes do not take positions counted by the index-based methods; the
    /// other path keeps comments. Every load failure ends in an exception whose message names the
    /// file, and failures other than a missing file are logged first.
    /// </summary>
    public Napisy(string fileName, string rootSectionName, bool readOnly, bool canCreateNew)
    {
        this.fileName = fileName;
        rootName = rootSectionName;
        XmlReaderSettings settings = new XmlReaderSettings();
        settings.CloseInput = true;
        settings.IgnoreComments = true;
        doc = new XmlDocument();
        doc.XmlResolver = null;

        XmlReader reader = null;
        try
        {
            if (readOnly)
            {
                reader = XmlReader.Create(fileName, settings);

                doc.Load(reader);
            }
            else
            {
                doc.Load(fileName);
            }
        }
        catch (FileNotFoundException)
        {
            if (canCreateNew)
            {
                CreateSettingsDocument();
            }

            throw new Exception("File [" + fileName + "] not found or is damage");
        }
        catch (Exception E)
        {
            Logger.LogError("Problem z utworzeniem Napisów\n" + E.Message);
            Logger.LogError(E);
            throw new Exception("Can't laod [" + fileName + "] error:" + E.Message);
        }
        // Reached only after a successful load; closes the reader opened for the readOnly path.
        if (reader != null)
        {
            reader.Close();
            reader = null;
        }
    }

    /// <summary>
    /// Loads from a stream, with no file behind it, so fileName stays unset. A null stream leaves
    /// doc with no document element at all; methods that start from doc.DocumentElement then throw
    /// or, where they catch, return their fallback.
    /// </summary>
    public Napisy(Stream stream, string rootName)
    {
        this.rootName = rootName;
        doc = new XmlDocument();
        doc.XmlResolver = null;
        if (stream == null)
        {
            return;
        }
        try
        {
            doc.Load(stream);
        }
        catch (FileNotFoundException )
        {
            CreateSettingsDocument();
        }
    }

    public Napisy(string fileName, bool canCreateNew) : this(fileName, "Settings", canCreateNew)
    {
    }

    public Napisy(Stream stream) : this(stream, "Settings")
    {
    }
    /// <summary>
    /// Wraps the given document itself, not a copy, so edits made here show up in the caller's
    /// XmlDocument; fileName stays unset and the root name is "Settings".
    /// </summary>
    public Napisy(XmlDocument documentXML)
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
    /// Replaces newlines, tabs and the /w/, /k/ and /m/ markers each with separator. Example: A,
    /// tab, B, /k/, C with separator ";" gives "A;B;C". A null tekst throws NullReferenceException.
    /// </summary>
    public static string BezFormatowania(string tekst, string separator)
    {
        tekst = tekst.Replace("\n", separator);
        tekst = tekst.Replace("\t", separator);
        tekst = tekst.Replace("/w/", separator);
        tekst = tekst.Replace("/k/", separator);
        tekst = tekst.Replace("/m/", separator);
        return tekst;
    }

    /// <summary>
    /// Turns newlines and tabs into spaces and deletes the three markers outright, so "x/w/y",
    /// newline, "z" becomes "xy z".
    /// </summary>
    public static string BezFormatowania(string tekst)
    {
        tekst = tekst.Replace("\n", " ");
        tekst = tekst.Replace("\t", " ");
        tekst = tekst.Replace("/w/", "");
        tekst = tekst.Replace("/k/", "");
        tekst = tekst.Replace("/m/", "");
        return tekst;
    }

    /// <summary>
    /// Newlines get their own separator, while tabs and the markers share the second one; "/n/"
    /// collapses to a single slash last. Example: "a/w/b", newline, "c/n/d" with ("|", " ") becomes
    /// "a b|c/d".
    /// </summary>
    public static string BezFormatowania(string tekst, string separator_dla_nowejlini, string separator_dla_pozostalych)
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
    /// Returns true as soon as any of /w/, /k/ or /m/ occurs; newlines, tabs and "/n/" alone do not
    /// count.
    /// </summary>
    public static bool CzyZawieraFormatowanie(string tekst)
    {
        bool zawiera = false;
        if (tekst.Contains("/w/"))
        {
            zawiera = true;
            return zawiera;
        }
        if (tekst.Contains("/k/"))
        {
            zawiera = true;
            return zawiera;
        }
        if (tekst.Contains("/m/"))
        {
            zawiera = true;
            return zawiera;
        }
        return zawiera;
    }

    #region Funkcje opakowania dla: ReadString, ReadSectionOpcje

    /// <summary>
    /// Odczytuje wartość atrybutu sekcji
    /// </summary>
    /// <param name="section">Nazwa sekcji</param>
    /// <param name="nazwaOpcji">opis co oznacza value</param>
    /// <param name="defaultValue">jesli atrybutu nie ma, to zwracana jest wartosc domyślna</param>
    /// <returns>Wartosc parametru</returns>
    public string ReadSectionOpcje(string section, string nazwaOpcji, string defaultValue)
    {
        // Reads an attribute of the section element itself, not of a child entry. Section is
        // spliced into an absolute XPath, so "a/b" addresses the nested element b, and the
        // DocumentElement context does not change the result. An empty option name also yields
        // defaultValue.
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
        {
            return defaultValue;
        }

        if (string.IsNullOrEmpty(nazwaOpcji))
        {
            return defaultValue;
        }

        XmlAttribute attr = s.Attributes[nazwaOpcji];
        if (attr != null)
        {
            return attr.Value;
        }
        return defaultValue;
    }

    /// <summary>
    /// Picks the root's child at position numberSection. Positions count every child node, so a
    /// comment kept in the file takes a slot. An index outside 0..Count-1 returns defaultValue, and
    /// an empty option name falls back to the "value" attribute, unlike the section-name overload,
    /// which returns the default.
    /// </summary>
    public string ReadSectionOpcje(int numberSection, string nazwaOpcji, string defaultValue)
    {
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName);
        string stringToReturn = defaultValue;
        if (s.ChildNodes.Count > numberSection && numberSection > -1)
        {
            s = s.ChildNodes[numberSection];
            if (s == null)
            {
                return defaultValue;
            }

            if (string.IsNullOrEmpty(nazwaOpcji))
            {
                nazwaOpcji = "value";
            }

            XmlAttribute attr = s.Attributes[nazwaOpcji];
            if (attr == null)
            {
                return defaultValue;
            }

            stringToReturn = attr.Value;

            if (stringToReturn == null)
            {
                return defaultValue;
            }
        }

        return stringToReturn;
    }

    /// <summary>
    /// Position-based companion to ReadSectionOpcje(int); an index past the last child gives null
    /// through the XmlNodeList indexer.
    /// </summary>
    public string GetSectionName(int numberSection)
    {
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName);

        s = s.ChildNodes[numberSection];
        if (s != null)
        {
            return s.Name;
        }
        return null;
    }


    /// <summary>
    /// Uses the raw name as the fallback, so a missing entry reads back as its own key.
    /// </summary>
    public string ReadString(string section, string name)
    {
       return ReadString(section, name, name);
    }

    /// <summary>
    /// Applies the escape replacement done by the four-argument overload.
    /// </summary>
    public string ReadString(string section, string name, string defaultValue)
    {
        return ReadString(section, name, defaultValue, true);
    }

    /// <summary>
    /// Looks up /root/section/name and returns its "value" attribute. A missing root, an empty
    /// section or name, a missing node or attribute, and any exception all give defaultValue.
    /// </summary>
    public string ReadString(string section, string name, string defaultValue, bool replaceSpecialSymbols)
    {
        try
        {
            // XML element names allow neither commas nor a leading digit, so the key is rewritten:
            // "1,5" is looked up as "_1_5". The Write methods use the name unchanged, so stored
            // entries must already have this form for a write and a read to meet.
            if (name.Contains(","))
            {
                name = name.Replace(",", "_");
            }

            if (name.Length > 0 && char.IsDigit(name, 0))
            {
                name = "_" + name;
            }
            XmlNode node = doc.DocumentElement;
            if (node == null)
            {
                return defaultValue;
            }

            if(section == "")
            {
                return defaultValue;
            }

            XmlNode s = node.SelectSingleNode("/" + rootName + "/" + section);
          
            if (s == null)
            {
                return defaultValue;
            }
            if(name.Length == 0)
            {
                 return defaultValue;
            }
            // The XPath is relative, so only a direct child named name matches, and the first such
            // child is used.
            XmlNode n = s.SelectSingleNode(name);
           
            if (n == null)
            {
                return defaultValue;
            }
            foreach (XmlAttribute attr in n.Attributes)
            {
                if (attr.Name == "value")
                {
                    if (replaceSpecialSymbols)
                    {
                        // Stored text holds line breaks as the two characters backslash and n;
                        // these become a real newline, and backslash-t becomes eight spaces.
                        return attr.Value.Replace("\\n", "\n").Replace("\\t", "        ");
                    }
                    else
                    {
                        return attr.Value;
                    }
                }
            }
        }
        catch(Exception)
        {
            // Any failure, for example a section string that is not valid XPath, comes back as
            // defaultValue instead of being thrown.
            return defaultValue;
        }
        return defaultValue;
    }

    /// <summary>
    /// Returns {R, G, B} from the entry's R, G and B attributes. A missing or unparsable component
    /// stays 0, and values are not range-checked. Example: R="255" G="x" gives {255, 0, 0}. Unlike
    /// ReadString, there is no catch, so a missing root or a malformed path throws.
    /// </summary>
    public int[] ReadRGB(string section, string name)
    {
        int[] outputValueArray = new int[3];

        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }

        if (name.Length > 0 && char.IsDigit(name, 0))
        {
            name = "_" + name;
        }

        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
        {
            return outputValueArray;
        }
        if (name.Length == 0)
        {
            return outputValueArray;
        }
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
        {
            return outputValueArray;
        }
        foreach (XmlAttribute attr in n.Attributes)
        {
            if(attr.Name == "R")
            {
                int tmp = 0;
                int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out tmp);
                outputValueArray[0] = tmp;
            }

            if(attr.Name == "G")
            {
                int tmp = 0;
                int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out tmp);
                outputValueArray[1] = tmp;
            }

            if(attr.Name == "B")
            {
                int tmp = 0;
                int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out tmp);
                outputValueArray[2] = tmp;
            }
        }

        return outputValueArray;
    }

    /// <summary>
    /// Starts from defaultValue and overrides only the components whose attributes parse as
    /// integers. Because defaultValue is rebuilt after every attribute, the changes accumulate:
    /// default (10, 20, 30) with R="200" B="50" becomes (200, 20, 30) after the first attribute and
    /// (200, 20, 50) after the second. Color.FromArgb throws ArgumentException for a component
    /// outside 0..255.
    /// </summary>
    public Color ReadRGB(string section, string name, Color defaultValue)
    {
    

        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }

        if (name.Length > 0 && char.IsDigit(name, 0))
        {
            name = "_" + name;
        }

        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
        {
            return defaultValue;
        }
        if (name.Length == 0)
        {
            return defaultValue;
        }
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
        {
            return defaultValue;
        }
        foreach (XmlAttribute attr in n.Attributes)
        {
            int red = defaultValue.R;
            int green = defaultValue.G;
            int blue = defaultValue.B;

            if (attr.Name == "R")
            {
                int tmp = 0;

                if (int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out tmp))
                {
                    red = tmp;
                }
            }

            if (attr.Name == "G")
            {
                int tmp = 0;

                if (int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out tmp))
                {
                    green = tmp;
                }
            }

            if (attr.Name == "B")
            {
                int tmp = 0;
                
                if(int.TryParse(attr.Value.Replace("\\n", "\n").Replace("\\t", "        "), out tmp))
                {
                    blue = tmp;
                }
            }

            // Runs once per attribute, so the colour becomes fully opaque as soon as the entry has
            // any attribute, even one unrelated to colour.
            defaultValue = Color.FromArgb(red, green, blue);
        }



        return defaultValue;
    }

    #endregion Funkcje opakowania dla: ReadString, ReadSectionOpcje

    /// <summary>
    /// The fallback is the raw name, as in the two-argument ReadString.
    /// </summary>
    public string ReadStringExactValue(string section, string name, string which_value)
    {
        return ReadStringExactValue(section, name, which_value, name);
    }

    /// <summary>
    /// Works like ReadString but returns the attribute named which_value and always applies the
    /// backslash-n and backslash-t replacement. It has no catch, so a missing root or an invalid
    /// path throws instead of returning defaultValue.
    /// </summary>
    public string ReadStringExactValue(string section, string name, string which_value, string defaultValue)
    {
        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }

        if (name.Length > 0 && char.IsDigit(name, 0))
        {
            name = "_" + name;
        }

        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
        {
            return defaultValue;
        }
        if (name.Length == 0)
        {
            return defaultValue;
        }
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
        {
            return defaultValue;
        }
        foreach (XmlAttribute attr in n.Attributes)
        {
            if (attr.Name == which_value)
            {
                return attr.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }
        }
        return defaultValue;
    }

    /// <summary>
    /// Does the same lookup one level deeper, under /root/section/subsection. Subsection is spliced
    /// in unchanged, and only name is rewritten for commas and a leading digit.
    /// </summary>
    public string ReadSubSectionStringExactValue(string section, string subsection, string name, string which_value, string defaultValue)
    {
        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }

        if (name.Length > 0 && char.IsDigit(name, 0))
        {
            name = "_" + name;
        }

        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);
        if (s == null)
        {
            return defaultValue;
        }
        if (name.Length == 0)
        {
            return defaultValue;
        }
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
        {
            return defaultValue;
        }
        foreach (XmlAttribute attr in n.Attributes)
        {
            if (attr.Name == which_value)
            {
                return attr.Value.Replace("\\n", "\n").Replace("\\t", "        ");
            }
        }
        return defaultValue;
    }

    /// <summary>
    /// Collects every attribute value of the entry in document order, whatever the names are; for a
    /// fresh node written by WriteAllValues that is value, value1, value2 in turn. No escape
    /// replacement is done, and a missing section, name or node gives an empty list.
    /// </summary>
    public List<string> ReadAllValues(string section, string name)
    {
        if (name.Contains(","))
        {
            name = name.Replace(",", "_");
        }

        if (name.Length > 0 && char.IsDigit(name, 0))
        {
            name = "_" + name;
        }

        List<string> returnedValue = new List<string>();

        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
        {
            return returnedValue;
        }
        if (name.Length == 0)
        {
            return returnedValue;
        }
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
        {
            return returnedValue;
        }
        foreach (XmlAttribute attr in n.Attributes)
        {
            returnedValue.Add(attr.Value);
        }
        return returnedValue;
    }

    /// <summary>
    /// For each name in nods found under the section, builds a list of the node name followed by
    /// the values of the attributes named in attributList, in the element's attribute order, not
    /// attributList's. The sortKey attribute is only noticed while comparing against attributList
    /// entries, so attributList must not be empty. The section must exist, every found node needs a
    /// sort attribute holding a 16-bit integer, and keys must be distinct, otherwise the call
    /// throws.
    /// </summary>
    public SortedList<object, List<string>> ReadSectionValues(string sortKey, List<string> attributList, string section, List<string> nods, string notThis)
    {
        SortedList<object, List<string>> returnedList = new SortedList<object, List<string>>();

        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        foreach (string nodeName in nods)
        {
            List<string> tValue = new List<string>();
            XmlNode n = s.SelectSingleNode(nodeName);
            if (n != null)
            {
                tValue.Add(nodeName);
                XmlAttributeCollection Kolekcja = n.Attributes;
                object sortObject = null;
                foreach (XmlAttribute attr in Kolekcja)
                {
                    foreach (string attributeName in attributList)
                    {
                        if (attr.Name == attributeName)
                        {
                            tValue.Add(attr.Value);
                        }
                        else
                        {
                            if (attr.Name == sortKey)
                            {

                                sortObject = attr.Value;
                            }
                        }
                    }
                }
                // The comparison is on raw text, so a node whose sort value equals notThis is
                // dropped before any numeric conversion. Example: a name="X" order="2" and b
                // name="Y" order="1", with attributList ["name"] and sortKey "order", give {1: [b,
                // Y], 2: [a, X]}.
                if (sortObject.ToString() != notThis)
                {
                    returnedList.Add(Convert.ToInt16(sortObject), tValue);
                }


            }
        }

        return returnedList;
    }

    /// <summary>
    /// Maps each child's sortKey attribute to the child's name, ordered by key; a missing section
    /// yields null. Children without the attribute are skipped, and a key already present keeps its
    /// first child. A non-integer value is skipped too, because Convert.ToInt32 in the duplicate
    /// check throws and the empty catch swallows it. Example: A order="2", B order="1", C
    /// order="2", D order="x" give {1: B, 2: A}.
    /// </summary>
    public SortedList<object, string> GetSortedListFromSection(string sortKey, string section)
    {
        SortedList<object, string> returnSortedList = new SortedList<object, string>();

        XmlNode node = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        if (node == null)
        {
            return null;
        }

        int NumberOfItem = node.ChildNodes.Count;

        foreach (XmlNode n in node.ChildNodes)
        {
            XmlAttributeCollection Kolekcja = n.Attributes;
            object sortObject = null;
            foreach (XmlAttribute attr in Kolekcja)
            {
                
                if (attr.Name == sortKey)
                {
                    sortObject = attr.Value;
                }
            }

            try
            {
                if (sortObject != null && !returnSortedList.Keys.Contains(Convert.ToInt32(sortObject)))
                {
                    int number = 0;
                    if (int.TryParse(sortObject.ToString(), out number))
                    {
                        returnSortedList.Add(Convert.ToInt32(sortObject), n.Name);
                    }
                    else
                    {
                        returnSortedList.Add(Convert.ToString(sortObject), n.Name);
                    }
                }
            }
            catch { }
        }

        return returnSortedList;
    }

    /// <summary>
    /// XmlElement.RemoveAll drops the section's children and its own attributes but keeps the empty
    /// section element in place; a missing section is ignored.
    /// </summary>
    public void ClearSection(string section)
    {
        XmlNode sectionXmlNode = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);

        if (sectionXmlNode == null)
        {
            return;
        }
        sectionXmlNode.RemoveAll();
    }

    /// <summary>
    /// Removes only the first child matching pole; further duplicates remain, and a missing section
    /// or field does nothing.
    /// </summary>
    public void DeletePoleWSekcji(string section, string pole)
    {
        XmlNode node = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        if (node == null)
        {
            return;
        }

        XmlNode Pole = node.SelectSingleNode(pole);

        if (Pole != null)
        {
            node.RemoveChild(Pole);
        }
    }

    /// <summary>
    /// Adds the XML declaration and an empty root element named rootName. XmlDocument rejects a
    /// second document element, so this belongs on a doc that has none yet.
    /// </summary>
    protected void CreateSettingsDocument()
    {
        doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
        doc.AppendChild(doc.CreateElement(rootName));
    }

    /// <summary>
    /// Writes doc to fileName; failures are logged through Logger and not rethrown, so the caller
    /// gets no signal that the write failed.
    /// </summary>
    public void Flush()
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
    /// RemoveChild on the root succeeds only for a top-level section. For a nested path such as
    /// "a/b" it throws, because the node is not a child of the root, and the catch then removes it
    /// from its real parent.
    /// </summary>
    public void RemoveSection(string section)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
        {
            return;
        }

        try
        {
            root.RemoveChild(s);
        }
        catch
        {
            s.ParentNode.RemoveChild(s);
        }
    }

    /// <summary>
    /// Same log-and-continue behaviour as Flush.
    /// </summary>
    public void Save()
    {
        Flush();
    }

    /// <summary>
    /// Returns true when the path, nested ones included, selects a node.
    /// </summary>
    public bool ExistsSection(string section)
    {
        return doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section) != null;
    }

    /// <summary>
    /// Lists the names of the section's children in document order; repeated names appear
    /// repeatedly, and a missing section gives an empty list.
    /// </summary>
    public List<string> ReadeSection(string section)
    {
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        List<string> values = new List<string>();
        if (s == null)
        {
            return values;
        }
        XmlNodeList lista = s.ChildNodes;
        foreach (XmlNode n in lista)
        {
            XmlAttributeCollection Kolekcja = n.Attributes;
            values.Add(n.Name);
        }
        return values;
    }
    /// <summary>
    /// Read and recource given SubSection
    /// </summary>
    public List<string> ReadSubSection(string section, string subsection)
    {
        // Produces the same listing as ReadeSection, for /root/section/subsection.
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);
        List<string> values = new List<string>();
        if (s == null)
        {
            return values;
        }
        XmlNodeList lista = s.ChildNodes;
        foreach (XmlNode n in lista)
        {
            XmlAttributeCollection Kolekcja = n.Attributes;
            values.Add(n.Name);
        }
        return values;
    }

    /// <summary>
    /// Read section and all its node (names and values)
    /// returns: Key = node name, Value = node attribute of valueName
    /// </summary>
    public Dictionary<string, string> ReadSubSectionNameAndValue(string section, string subsection, string valueName)
    {
        // Returns null, not an empty dictionary, when the subsection is missing. Every child must
        // carry valueName, because a missing attribute makes the indexer return null and InnerText
        // throw. Child names must also be distinct for Dictionary.Add. Children whose attribute is
        // empty are left out.
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section + "/" + subsection);
        Dictionary<string, string> values = new Dictionary<string, string>();
        if (s == null)
        {
            return null;
        }
        XmlNodeList lista = s.ChildNodes;
        foreach (XmlNode n in lista)
        {
            string name = n.Attributes[valueName].InnerText;
            if (!string.IsNullOrEmpty(name))
            {
                values.Add(n.Name, name);
            }
        }
        return values;
    }

    /// <summary>
    /// Builds "name=value" strings from each child's "value" attribute; a child without one gives
    /// "name=", so &lt;a value="1"/&gt;&lt;b/&gt; becomes ["a=1", "b="].
    /// </summary>
    public List<string> ReadeSectionAndValues(string section)
    {
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        List<string> values = new List<string>();
        if (s == null)
        {
            return values;
        }
        XmlNodeList lista = s.ChildNodes;
        foreach (XmlNode n in lista)
        {
            XmlAttributeCollection Kolekcja = n.Attributes;
            string name = "";
            foreach (XmlAttribute attr in Kolekcja)
            {
                if (attr.Name == "value")
                {
                    name = attr.Value;
                }
            }
            values.Add(n.Name + "="+name);
        }
        return values;
    }


    /// <summary>
    /// Counts the root's child nodes; any failure, such as a document with no root, yields 0.
    /// </summary>
    public int GetSectionCount()
    {
        try
        {
            XmlNode root = doc.DocumentElement;
            int count = root.SelectSingleNode("/" + rootName).ChildNodes.Count;
            return count;
        }
        catch
        {
        }
        return 0;
    }
  
    /// <summary>
    /// A missing section selects null, and reading its ChildNodes throws; the catch turns that into
    /// 0.
    /// </summary>
    public int GetSectionItemsCount(string section)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            int count = root.SelectSingleNode("/" + rootName + "/" + section).ChildNodes.Count;
            return count;
        }
        catch { }
        return 0;
    }

    /// <summary>
    /// Counts the children of the root's child at position sectionNumber; a position past the end
    /// gives 0.
    /// </summary>
    public int GetSectionItemsCount(int sectionNumber)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode node = root.SelectSingleNode("/" + rootName);
            node = node.ChildNodes[sectionNumber];
            if (node == null)
            {
                return 0;
            }

            return node.ChildNodes.Count;
        }
        catch
        {
        }
        return 0;
    }

    /// <summary>
    /// Lists the attribute names of /root/section/pole in document order; null when the node is
    /// missing or the lookup throws.
    /// </summary>
    public List<string> ReadeNameAllExternValues(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (s == null)
            {
                return null;
            }
            List<string> Values = new List<string>();
            for (int i = 0; i < s.Attributes.Count; i++)
            {
                Values.Add(s.Attributes[i].Name);
            }
            return Values;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Maps attribute name to value for /root/section/pole; attribute names within one element are
    /// unique, so Add cannot collide. Null means a missing node or a failed lookup.
    /// </summary>
    public Dictionary<string,string> ReadeAllValues(string section, string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (s == null)
            {
                return null;
            }
            Dictionary<string, string> Values = new Dictionary<string, string>();
            for (int i = 0; i < s.Attributes.Count; i++)
            {
                Values.Add(s.Attributes[i].Name, s.Attributes[i].Value);
            }
            return Values;
        }
        catch{}
        return null;
    }

    /// <summary>
    /// Does the same as the two-argument overload for an element directly under the root.
    /// </summary>
    public Dictionary<string, string> ReadeAllValues(string pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + pole);
            if (s == null)
            {
                return null;
            }
            Dictionary<string, string> Values = new Dictionary<string, string>();
            for (int i = 0; i < s.Attributes.Count; i++)
            {
                Values.Add(s.Attributes[i].Name, s.Attributes[i].Value);
            }
            return Values;
        }
        catch { }
        return null;
    }

    /// <summary>
    /// Maps child names to their "value" attributes, skipping children without one. Duplicate child
    /// names make Dictionary.Add throw, and the catch then returns null, discarding everything
    /// gathered so far; a missing section also gives null.
    /// </summary>
    public Dictionary<string, string> ReadAllSetcionElements(string sekcja, string valueName)
    {
        XmlNode root = doc.DocumentElement;
        Dictionary<string, string> values = new Dictionary<string, string>();
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + sekcja);
            if (s == null)
            {
                return null;
            }
            foreach (XmlNode n in s.ChildNodes)
            {
                XmlAttributeCollection Kolekcja = n.Attributes;
                string value = null;
                foreach (XmlAttribute attr in Kolekcja)
                {
                    if (attr.Name == "value")
                    {
                        value = attr.Value;
                    }
                }
                if (value != null)
                {
                    values.Add(n.Name, value);
                }
            }

        }
        catch
        {
            return null;
        }
        return values;
    }

    /// <summary>
    /// Returns the attributes of the section's child at position numerPola; null for a missing
    /// section or an index past the end.
    /// </summary>
    public Dictionary<string, string> ReadeAllValues(string section, int numerPola)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            if (s == null)
            {
                return null;
            }

            s = s.ChildNodes[numerPola];

            if (s == null)
            {
                return null;
            }

            Dictionary<string, string> Values = new Dictionary<string, string>();
            for (int i = 0; i < s.Attributes.Count; i++)
            {
                Values.Add(s.Attributes[i].Name, s.Attributes[i].Value);
            }
            return Values;
        }
        catch
        {

        }
        return null;
    }

    /// <summary>
    /// Returns the name of the section's child at position numerPola, or null for a missing section
    /// or an index past the end.
    /// </summary>
    public string ReadeNameField(string section, int numerPola)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
            if (s == null)
            {
                return null;
            }

            s = s.ChildNodes[numerPola];

            if (s == null)
            {
                return null;
            }

            return s.Name;
        }
        catch
        {
        }

        return null;
    }

    /// <summary>
    /// Returns the live node, not a copy, so changes to it edit doc and are written by the next
    /// Flush; pole enters the path through its ToString text.
    /// </summary>
    public XmlNode GetXmlNode(string section, object pole)
    {
        XmlNode root = doc.DocumentElement;
        try
        {
            XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section + "/" + pole);
            if (s == null)
            {
                return null;
            }
            return s;
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Gives one entry per child in document order: the child's "value" attribute, or "" when
    /// absent, so positions line up with ReadeSection.
    /// </summary>
    public List<string> ReadeSectionValues(string section)
    {
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        List<string> values = new List<string>();
        if (s == null)
        {
            return values;
        }
        XmlNodeList lista = s.ChildNodes;
        foreach (XmlNode n in lista)
        {
            XmlAttributeCollection Kolekcja = n.Attributes;
            string name = "";
            foreach (XmlAttribute attr in Kolekcja)
            {
                if (attr.Name == "value")
                {
                    name = attr.Value;
                }
            }
            values.Add(name);
        }
        return values;
    }

    /// <summary>
    /// Children lacking the attribute contribute an empty string.
    /// </summary>
    public List<string> ReadeSectionValues(string section, string valueName)
    {
        return ReadeSectionValues(section, valueName, "");
    }

    /// <summary>
    /// It assumes that attribute can have one of the following names:
    /// "value", "value1", "value2", "value3", "value4", "value5", "value6", etc
    /// </summary>
    public List<string> ReadeSectionValues(string section, string valueName, string defaultValue)
    {
        // An empty name means "value", the first attribute written by the section overload of
        // WriteAllValues; later items there are value1, value2 and so on.
        if (string.IsNullOrEmpty(valueName))
        {
            valueName = "value";
        }
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        List<string> values = new List<string>();
        if (s == null)
        {
            return values;
        }

        XmlNodeList lista = s.ChildNodes;
        foreach (XmlNode n in lista)
        {
            XmlAttributeCollection Kolekcja = n.Attributes;
            string name = defaultValue;
            foreach (XmlAttribute attr in Kolekcja)
            {
                if (attr.Name == valueName)
                {
                    name = attr.Value;
                }
            }
            values.Add(name);
        }
        return values;
    }

    /// <summary>
    /// With a null or empty _sekcja this lists the names of the root's children, otherwise those of
    /// the given section; a bad path is swallowed and yields an empty list.
    /// </summary>
    public List<string> ReadAllSectionName(string _sekcja)
    {
        List<string> ListOfSection = new List<string>();

        XmlNode Root = doc.DocumentElement;
        string XPath = "/" + rootName;
        if (_sekcja != null && _sekcja.Length > 0)
        {
            XPath += "/" + _sekcja;
        }

        try
        {
            XmlNode SelectedSection = Root.SelectSingleNode(XPath);

            if (SelectedSection != null)
            {
                for (int i = 0; i < SelectedSection.ChildNodes.Count; i++)
                {
                    ListOfSection.Add(SelectedSection.ChildNodes[i].Name);
                }
            }

        }
        catch { }
        return ListOfSection;
    }

    /// <summary>
    /// Each inner list holds one child's attribute values in document order, without the child's
    /// name.
    /// </summary>
    public List<List<string>> ReadeSectionNamesAndAllValues(string section)
    {
        XmlNode s = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        List<List<string>> values = new List<List<string>>();
        if (s == null)
        {
            return values;
        }
        XmlNodeList lista = s.ChildNodes;
        foreach (XmlNode n in lista)
        {
            XmlAttributeCollection Kolekcja = n.Attributes;
            List<string> Value = new List<string>();
            foreach (XmlAttribute attr in Kolekcja)
            {
                Value.Add(attr.Value);
            }

            values.Add(Value);
        }
        return values;
    }
  
    /// <summary>
    /// Uses pixel widths from the "width" attribute; max_szerokosc then has no effect, because it
    /// only feeds the percent branches.
    /// </summary>
    public TabelaNaglowek StworzTabelaNaglowek(string section)
    {
        return StworzTabelaNaglowek(section, false, 1);
    }

    /// <summary>
    /// Tworzy obiekt na podstawie sekcji i innych parametrów
    /// </summary>
    /// <param name="section"> nazwa sekcji</param>
    /// <param name="procentowo"> sposób ustalania szerokości kolumn</param>
    /// <param name="max_szerokosc"> ile wynosi default szerokosc tabeli - dla przelicznika procentów -- default 1</param>
    public TabelaNaglowek StworzTabelaNaglowek(string section, bool procentowo, int max_szerokosc)
    {
        // Expects the section's first child to describe columns and its second to describe rows. A
        // missing or childless section gives null, and a section with only one child fails when
        // the row node is read.
        XmlNode section_node = doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section);
        if (section_node == null)
        {
            return null;
        }
        if (!section_node.HasChildNodes)
        {
            return null;
        }

        // wyciagamy parametry pojedynczych kolumn
        XmlNode header_node = section_node.ChildNodes[0];
        List<int> szerokosci_kolumn = new List<int>();
        for (int i = 0; i < header_node.ChildNodes.Count; i++)
        {
            //wyciagmy parametry -> width   -> visible
            XmlAttributeCollection Kolekcja = header_node.ChildNodes.Item(i).Attributes;
            int Value = 0;
            bool visible = false;
            foreach (XmlAttribute attr in Kolekcja)
            {
                // In percent mode the value comes from percentwidth, otherwise from width; an
                // unparsable number leaves 0.
                if (procentowo)
                {
                  
                    if (attr.Name == "percentwidth")
                    {
                        int tmp = 0;
                        int.TryParse(attr.Value, out tmp);
                        Value = tmp;
                    }
                }
                else
                {
                    if (attr.Name == "width")
                    {
                        int tmp = 0;
                        int.TryParse(attr.Value, out tmp);
                        Value = tmp;
                    }
                }

                if (attr.Name == "visible")
                {
                    bool tmp = false;
                    bool.TryParse(attr.Value, out tmp);
                    visible = tmp;
                }
            }
            // Only columns with visible="true" contribute, so the positions used later by vspan
            // count visible columns only, and a hidden column drops out completely.
            if (visible)
            {
                szerokosci_kolumn.Add(Value);
            }
        }

        // Tworzymy obiekt na podstawie wszystkich dotychczasowych danych
        TabelaNaglowek tabela = new TabelaNaglowek();
        tabela.szerokosci_kolumn = szerokosci_kolumn;

        // Tworzenie wierszy tabeli na podstawie danych z drugiego węzła sekcji
        XmlNode table_node = section_node.ChildNodes[1];
        List<TabelaNaglowek.Wiersz> wiersze = new List<TabelaNaglowek.Wiersz>();

        // po wierszach
        for (int i = 0; i < table_node.ChildNodes.Count; i++)
        {
            // sprawdzmy parametr height
            TabelaNaglowek.Wiersz wiersz = new TabelaNaglowek.Wiersz();
            XmlNode wiersz_node = table_node.ChildNodes.Item(i);
            foreach (XmlAttribute attr_wiersz in wiersz_node.Attributes)
            {
                if (attr_wiersz.Name == "height")
                {
                    int value = 0; 
                    int.TryParse(attr_wiersz.Value, out value);
                    // A zero, negative or unparsable height leaves Wysokosc_wiersza as the new row
                    // object had it.
                    if (value > 0)
                    {
                        wiersz.Wysokosc_wiersza = value;
                    }
                }
            }

            // sczytaj i stwórz wszystkie kolumny
            List<TabelaNaglowek.Wiersz.Kolumna> kolumny = new List<TabelaNaglowek.Wiersz.Kolumna>();

            // przechodzimy przez kolejne kolumny
            int przebyte_kolumny = 0;
            // przebyte_kolumny is the first visible column not yet claimed in this row; each cell
            // claims the next vspan of them.
            for (int j = 0; j < wiersz_node.ChildNodes.Count; j++)
            {
                TabelaNaglowek.Wiersz.Kolumna nowa_kolumna = new TabelaNaglowek.Wiersz.Kolumna();
                XmlNode kolumna_node = wiersz_node.ChildNodes.Item(j);
                nowa_kolumna.name = kolumna_node.Name;
                nowa_kolumna.pionowo = false;

                // przechodzimy przez kolejne atrybuty identyfikujące pojedynczą kolumnę
                foreach (XmlAttribute attr_kolumna in kolumna_node.Attributes)
                {
                    // rozszerzenie poziome
                    if (attr_kolumna.Name == "hspan")
                    {
                        int value = 0; 
                        int.TryParse(attr_kolumna.Value, out value);
                        // hspan is only stored on the cell and plays no part in the width computed
                        // below.
                        nowa_kolumna.hspan = value;
                    }

                    // rozszerzenie poionowe
                    if (attr_kolumna.Name == "vspan")
                    {
                        int value = 0; 
                        int.TryParse(attr_kolumna.Value, out value);
                        nowa_kolumna.vspan = value;
                    }

                    // sposób określania wielkości
                    if (attr_kolumna.Name == "verticalheader")
                    {
                        bool value = false;
                        bool.TryParse(attr_kolumna.Value, out value);
                        nowa_kolumna.pionowo = value;
                    }

                    // font size
                    if (attr_kolumna.Name == "fontsize")
                    {
                        float value = 0;
                        float.TryParse(attr_kolumna.Value, out value);
                        nowa_kolumna.fontSize = value;
                    }
                }

                // wylicz szerokość ile może obejmować kolumna w pionie
                int pionowo = 0;
                // A cell's width is the sum of the widths of the vspan visible columns starting at
                // przebyte_kolumny. Example: widths [50, 30, 20] and cells with vspan 2 and 1 get
                // widths 80 and 20. A missing vspan is 0, which gives width 0 and claims nothing;
                // a total span beyond the visible columns throws ArgumentOutOfRangeException.
                for (int k = przebyte_kolumny; k < przebyte_kolumny + nowa_kolumna.vspan; k++)
                {
                    if (procentowo)
                    {
                        // Each percentage becomes an absolute width against max_szerokosc and is
                        // truncated separately.
                        pionowo += PrzeliczZProcentow(tabela.szerokosci_kolumn[k], max_szerokosc);
                    }
                    else
                    {
                        pionowo += tabela.szerokosci_kolumn[k];
                    }
                }

                // uaktualnij przebyta droge
                przebyte_kolumny += nowa_kolumna.vspan;
                // ustaw szerokość kolumny w pionie
                nowa_kolumna.width = pionowo;

                // dodajemy do listy kolumn dla tej kolumny
                kolumny.Add(nowa_kolumna);
            }
            // dodajemy kolumny do wiersza
            wiersz.kolumny = kolumny;

            // dodajemy wiersz do listy wierszy
            wiersze.Add(wiersz);
        }

        if (procentowo)
        {
            foreach (TabelaNaglowek.Wiersz w in wiersze)
            {
                // The last cell of each row absorbs max_szerokosc minus the row's
                // Szerokosc_wiersza. For example, percentages 33, 33 and 34 with max_szerokosc 250
                // give 82, 82 and 85 before this step, 249 together. A row without cells makes the
                // index -1 and throws.
                int reszta = max_szerokosc - w.Szerokosc_wiersza;
                w.kolumny[w.kolumny.Count - 1].width += reszta; 
            }
        }

        // dodajemy wiersze do obiektu tabeli
        tabela.wiersze = wiersze;

        // zwracamy gotowy obiekt tabeli
        return tabela;
    }

    /// <summary>
    /// Divides in decimal and then casts, which truncates toward zero: 33 percent of 250 is 82.5
    /// and returns 82. In int arithmetic procentowo / 100 would be 0 for every value below 100.
    /// </summary>
    public static int PrzeliczZProcentow(int procentowo, int szerokosc_max)
    {
        const decimal szerokosc = 100;
        decimal procent = procentowo / szerokosc;
        return (int)(procent * szerokosc_max);
    }

    /// <summary>
    /// Returns a deep copy, children included, so edits to it do not reach doc; a missing section
    /// throws NullReferenceException.
    /// </summary>
    public XmlNode ZwrocNode(string section)
    {
        return doc.DocumentElement.SelectSingleNode("/" + rootName + "/" + section).Clone();
    }

    /// <summary>
    /// Walks the '/'-separated section path from the root, reusing the first existing element at
    /// each step or appending a new one. It then finds or appends the entry element name and sets
    /// its "value" attribute. Every exception is swallowed, so a failure such as an invalid element
    /// name simply writes nothing.
    /// </summary>
    public void WriteString(string section, string name, string value)
    {
        try
        {
            // Trim removes whitespace only; a leading, trailing or doubled '/' leaves an empty
            // segment, the empty XPath then throws, and nothing is written.
            section = section.Trim();
            XmlNode root = doc.DocumentElement.SelectSingleNode("/" + rootName);
            XmlNode s;
            string[] ssAll = section.Split('/');

            foreach (string ss in ssAll)
            {
                if (root.SelectSingleNode(ss) != null)
                {
                    root = root.SelectSingleNode(ss);
                }
                else
                {
                    root = root.AppendChild(doc.CreateElement(ss));
                }
            }
            {
                s = null;
                try
                {
                    // An invalid XPath in name goes to the catch and is tried as a new element;
                    // CreateElement rejects names that are not valid XML, and that exception
                    // reaches the outer catch.
                    s = root.SelectSingleNode(name);
                }
                catch
                {
                    s = root.AppendChild(doc.CreateElement(name));
                }

                if (s == null)
                {
                    s = root.AppendChild(doc.CreateElement(name));
                }
                XmlAttribute value_attr = ((XmlElement)s).SetAttributeNode("value", "");
                value_attr.Value = value;
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Does the same walk as WriteString but sets the attribute valueName and lets exceptions
    /// propagate; section is not trimmed.
    /// </summary>
    public void WriteExString(string section, string name, string valueName, string value)
    {
        XmlNode root = doc.DocumentElement.SelectSingleNode("/" + rootName);
        XmlNode s;
        string[] ss2 = section.Split('/');
        foreach (string ss in ss2)
        {
            if (root.SelectSingleNode(ss) != null)
            {
                root = root.SelectSingleNode(ss);
            }
            else
            {
                root = root.AppendChild(doc.CreateElement(ss));
            }
        }

        {
            s = null;
            try
            {
                s = root.SelectSingleNode(name);
            }
            catch
            {
                s = root.AppendChild(doc.CreateElement(name));
            }
            if (s == null)
            {
                s = root.AppendChild(doc.CreateElement(name));
            }
            XmlAttribute value_attr = ((XmlElement)s).SetAttributeNode(valueName, "");
            value_attr.Value = value;
        }
    }

    /// <summary>
    /// Keeps existing attributes, so a shorter list leaves values from an earlier, longer one in
    /// place.
    /// </summary>
    public void WriteAllValues(string section, string name, List<string> lista)
    {
        WriteAllValues(section, name, lista, false);
    }

    /// <summary>
    /// Stores the list as attributes of /root/section/name, creating the section through
    /// CreateXMLSection and the entry when missing. Item 0 goes to "value" and item i to "value"+i,
    /// so ["a", "b", "c"] becomes value="a" value1="b" value2="c"; ReadAllValues and
    /// ReadeSectionValues read these back.
    /// </summary>
    public void WriteAllValues(string section, string name, List<string> lista, bool clearOldValues)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName + "/" + section);
        if (s == null)
        {
            CreateXMLSection(section);
            s = root.SelectSingleNode("/" + rootName + "/" + section);
        }

        // Still null when the section could not be created, for example for an empty or malformed
        // path; nothing is written then.
        if (s == null)
        {
            return;
        }
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
        {
            n = s.AppendChild(doc.CreateElement(name));
        }

        if (clearOldValues)
        {
            // usuwa wszystkie atrybuty pojedynczej wartości (dzięki temu nie pojawi się np. value1, value2, value3)
            n.Attributes.RemoveAll();
        }

        int a = 0;
        foreach (string val in lista)
        {
            if(a == 0)
            {
                XmlAttribute value_attr = ((XmlElement)n).SetAttributeNode("value", "");
                value_attr.Value = val;
            }
            else
            {
                XmlAttribute value_attr = ((XmlElement)n).SetAttributeNode("value"+a, "");
                value_attr.Value = val;
            }

            a++;
        }
    }

    /// <summary>
    /// In this root-level variant the entry sits directly under the root, and numbering starts at
    /// value1, so ["a", "b"] becomes value1="a" value2="b" with no "value" attribute; readers that
    /// default to "value" find nothing here.
    /// </summary>
    public void WriteAllValues(string name, List<string> lista, bool clearOldValues)
    {
        XmlNode root = doc.DocumentElement;
        XmlNode s = root.SelectSingleNode("/" + rootName);

        if (s == null)
        {
            s = root.SelectSingleNode("/" + rootName);
            if (s == null)
            {
                Logger.LogError("Error: XmlNode s still  null in function Napicy.cs -> WriteAllValues -> CreateXMLSection(section); -> s = root.SelectSingleNode('/' + rootName + '/' + section);");
                return;
            }
        }
        XmlNode n = s.SelectSingleNode(name);
        if (n == null)
        {
            n = s.AppendChild(doc.CreateElement(name));
        }
        int i = 1;
        if (clearOldValues)
        {
            // usuwa wszystkie atrybuty pojedynczej wartości (dzięki temu nie pojawi się np. value1, value2, value3)
            n.Attributes.RemoveAll();
        }
        foreach (string val in lista)
        {
            XmlAttribute value_attr = ((XmlElement)n).SetAttributeNode("value" + i, "");
            value_attr.Value = val;
            i++;
        }
    }

    #region CreateSection

    /// <summary>
    /// Creates the section path under the document root; returns 0 on completion, -2 for an empty
    /// first segment and -1 when the path cannot be queried.
    /// </summary>
    public int CreateXMLSection(string section)
    {
        return CreateXMLSection("/" + rootName, section);
    }

    /// <summary>
    /// Create a subsection
    /// </summary>
    public int CreateXMLSection(string rootSection, string section)
    {
        XmlNode s = null;
        XmlNode root = null;
        // Outer slashes are trimmed; only the first segment is handled here, and the rest goes to
        // a recursive call with the extended parent path. Example with root Settings and "a//b":
        // the segments are a, "" and b; after /Settings/a is created, the remainder "/b" is
        // trimmed to "b" on the next call, so empty middle segments collapse.
        section = section.Trim('/');
        string[] sections = section.Split('/');
        if (sections[0].ToString() == null || sections[0].ToString() == "")
        {
            return -2;
        }
        // rootSection is an absolute path; if it selects nothing, root is null, the lookup below
        // throws into the catch, and the result is -1.
        root = doc.SelectSingleNode(rootSection);
        try
        {
            // Because rootSection is absolute, this path is absolute too and the context node does
            // not matter; an invalid segment makes the XPath throw.
            s = root.SelectSingleNode(rootSection + "/" + sections[0].ToString());
        }
        catch (Exception)
        {
            return -1;
        }


        if (s == null)
        {
            s = root.AppendChild(doc.CreateElement(sections[0].ToString()));
        }
         
        if (sections.Length > 1)
        {
            string RootSection = rootSection + "/" + sections[0].ToString();
            string _section = section.Substring(sections[0].Length + 1);

            CreateXMLSection(RootSection, _section);
        }


        return 0;
    }
    #endregion
}
