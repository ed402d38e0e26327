/*
 * Builds an in-memory XML tree describing a meter, its client and nested measurement objects,
 * subobjects and points, and writes it to a fixed temp file when disposed. Calls go in order:
 * CreateMeter sets the root, CreateClient adds the client under it and resets the depth, then
 * CreateContainer, CreateTestPoint and the closing methods move currentNode while levelIndex
 * counts containers open below the client. Dispose saves the document to XMLFilePath.
 */
using System;
using System.Xml;
using System.IO;
using Reader4;
using Reader5.SendStructure;
using Reader4.DostawcaDanych;
using Reader4.OdczytZMiernika;

namespace Reader4.SendStructure
{
    /// <summary>
    /// Klasa zajmuje się tworzeniem pliku do wysyłania do MPI-530
    /// </summary>
    internal class mpi530UploadXMLStructureCreator : IDisposable
    {
        /// <summary>
        /// Fixed name in the temp folder, so every instance writes to the same file.
        /// </summary>
        private String file;

        /// <summary>
        /// mpi530UploadXMLStructureCreator::XMLFilePath is the path for temporary XML upload
        /// file.
        /// </summary>
        internal string XMLFilePath
        {
            get
            {
                return file;
            }
        }

        private XmlDocument xml;
        /// <summary>
        /// currentNode is where the next element goes; levelIndex is how many containers are open
        /// below the client.
        /// </summary>
        private XmlNode currentNode;
        private int levelIndex;

        public mpi530UploadXMLStructureCreator()
        {
            file = Path.GetTempPath() + "MPI530_Upload.xml";

            xml = new XmlDocument();
            // Added first so the declaration heads the saved file.
            XmlDeclaration encoding = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(encoding);
        }

        /// <summary>
        /// Tworzy główny element pliku XML - miernik
        /// </summary>
        public void CreateMeter(ClassManagerFietchera.MeterDevice meter)
        {
            XmlElement newMeter = xml.CreateElement("meter");
            newMeter.SetAttribute("model", meter.MeterName);
            newMeter.SetAttribute("SN", meter.serialNumber);
            newMeter.SetAttribute("xmlns", "http://www.meter-vendor.example/TelbetorFetcher.xsd");
            // Becomes the document element; XmlDocument allows only one, so this is called once
            // per instance.
            currentNode = xml.AppendChild(newMeter);
        }

        public void CreateClient(Klient klient)
        {
            XmlElement newKlient = xml.CreateElement("client");
            newKlient.SetAttribute("number", klient.Number);
            newKlient.SetAttribute("name", klient.Name);
            newKlient.SetAttribute("description", klient.Description);
            newKlient.SetAttribute("address", klient.Adress);
            newKlient.SetAttribute("city", klient.City);
            newKlient.SetAttribute("zipcode", klient.ZipCode);

            // Moves into the client, so containers created next go under it.
            currentNode = currentNode.AppendChild(newKlient);
            levelIndex = 0;
        }

        /// <summary>
        /// Climbs until the open depth equals the requested level, then adds a container and
        /// descends. E.g. with levels 0, 1 and 2 open (levelIndex 3), level 1 climbs twice to the
        /// object and adds a subobject with level "0" beside the earlier one. A level deeper than
        /// levelIndex adds just one step, and the attribute still gets level - 1.
        /// </summary>
        public void CreateContainer(string text, int level)
        {
            while (level < levelIndex)
            {
                // At the document node nothing is above, so climbing stops and the depth resets.
                if(currentNode.ParentNode == null)
                {
                    levelIndex = 0;
                    break;
                }
                // A container left without children gets a marker comment before it is left.
                if (currentNode.ChildNodes.Count == 0)
                {
                    if (currentNode.Name == "measurementObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty object!"));
                    }
                    else if (currentNode.Name == "measurementSubObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty subobject!"));
                    }
                    else if (currentNode.Name == "measurementPoint")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty point!"));
                    }
                }
                currentNode = currentNode.ParentNode;
                levelIndex--;
            }

            string name = "";
            if (level == 0)
            {
                name = "measurementObject";
            }
            else
            {
                name = "measurementSubObject";
            }

            XmlElement section = xml.CreateElement(name);
            // Counts every child, including points and comments, so the third child gets
            // "Object_002".
            int counter = currentNode.ChildNodes.Count;
            switch (name)
            {
                case "measurementObject":
                    section.SetAttribute("path", "Object_" + counter.ToString("000"));
                    section.SetAttribute("name", text);
                    break;
                case "measurementSubObject":
                    section.SetAttribute("level", (level - 1).ToString());
                    section.SetAttribute("path", "Subobject_" + counter.ToString("000"));
                    section.SetAttribute("name", text);
                    break;
            }
            currentNode = currentNode.AppendChild(section);
            levelIndex++;
        }

        /// <summary>
        /// Adds a point to the current container without descending; with four children already it
        /// gets path "point_004.arch".
        /// </summary>
        public void CreateTestPoint(string text)
        {
            string name = "measurementPoint";
            XmlElement section = xml.CreateElement(name);
            int counter = currentNode.ChildNodes.Count;

            section.SetAttribute("path", "point_" + counter.ToString("000") + ".arch");
            section.SetAttribute("name", text);

            currentNode.AppendChild(section);
        }

        public void CloseAllContainer()
        {
            // The loop variable never changes; the loop ends because levelIndex falls to zero as
            // it climbs back to the client, commenting empty containers on the way.
            for (int loop = 0; loop < levelIndex; )
            {
                if (currentNode.ParentNode == null)
                {
                    levelIndex = 0;
                    break;
                }
                if (currentNode.ChildNodes.Count == 0)
                {
                    if (currentNode.Name == "measurementObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty object!"));
                    }
                    else if (currentNode.Name == "measurementSubObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty subobject!"));
                    }
                    else if (currentNode.Name == "measurementPoint")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty point!"));
                    }
                }
                currentNode = currentNode.ParentNode;
                levelIndex--;
            }
        }

        /// <summary>
        /// Goes up one container and lowers the depth by one.
        /// </summary>
        public void CloaseCurrentSection()
        {
            if (currentNode.ParentNode == null)
            {
                levelIndex = 0;
            }
            currentNode = currentNode.ParentNode;
            levelIndex--;
        }


        #region IDisposable Members

        public void Dispose()
        {
            // The file is written only here, so XMLFilePath has this content only after disposing.
            xml.Save(file);
            xml = null;
        }

        #endregion
    }
}
