// Stand-in for the meter-access library and the meters on its serial/USB ports, which these
// machines lack. Each simulated meter is one XML file in the meter folder (READER_METERS, else
// "meters" beside the program): the root <meter port model SN soft> describes it, and its
// children are its memory, in the layout the meter sends: <bank>, <cell>, <registration>,
// <snapshot>, <client> and <settingSet>. Reads cut the requested part out of that memory, and
// uploads are written back into it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace TelbetorFetcher
{
    public class SimulatedMeter
    {
        public string Port, Model, SerialNumber, SoftVersion, Pin, File;

        public static string Folder
        {
            get { return Environment.GetEnvironmentVariable("READER_METERS") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "meters"); }
        }

        /// <summary>Every meter connected now, one per port.</summary>
        public static List<SimulatedMeter> Connected()
        {
            List<SimulatedMeter> meters = new List<SimulatedMeter>();
            if (Directory.Exists(Folder))
                foreach (string file in Directory.GetFiles(Folder, "*.xml").OrderBy(f => f))
                    meters.Add(Load(file));
            return meters;
        }

        public static SimulatedMeter Load(string file)
        {
            XmlElement root = Memory(file).DocumentElement;
            return new SimulatedMeter { File = file, Port = root.GetAttribute("port"), Model = root.GetAttribute("model"), SerialNumber = root.GetAttribute("SN"), SoftVersion = root.GetAttribute("soft"), Pin = root.GetAttribute("pin") };
        }

        static XmlDocument Memory(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            return doc;
        }

        /// <summary>Names of the memory areas that hold something.</summary>
        public List<string> Areas()
        {
            return Memory(File).DocumentElement.ChildNodes.OfType<XmlElement>().Select(e => e.LocalName).Distinct().ToList();
        }

        /// <summary>
        /// Connection test: answers with the soft version; throws when the meter is gone or a
        /// meter with a PIN gets another one.
        /// </summary>
        public string Test(string pin)
        {
            if (!System.IO.File.Exists(File))
                throw new IOException("No meter on " + Port);
            SimulatedMeter now = Load(File);
            if (now.Pin != "" && now.Pin != pin)
                throw new UnauthorizedAccessException("Wrong PIN for " + Port);
            return now.SoftVersion;
        }

        /// <summary>Banks in memory as {number, first cell, last cell}.</summary>
        public List<int[]> Banks()
        {
            return Elements("bank").Select(b => new[] { Number(b) }.Concat(Cells(b)).ToArray()).ToList();
        }

        /// <summary>First and last cell number of the cells kept straight in memory.</summary>
        public int[] RootCells()
        {
            return Cells(Memory(File).DocumentElement);
        }

        static int[] Cells(XmlElement parent)
        {
            List<int> n = parent.ChildNodes.OfType<XmlElement>().Where(c => c.LocalName == "cell").Select(Number).ToList();
            return n.Count == 0 ? new[] { 0, -1 } : new[] { n.Min(), n.Max() };
        }

        static int Number(XmlElement e)
        {
            int n;
            return int.TryParse(e.GetAttribute("number"), out n) ? n : -1;
        }

        List<XmlElement> Elements(string name)
        {
            return Memory(File).DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == name).ToList();
        }

        /// <summary>
        /// Sends one memory area as a file and returns its path: for "bank" the cells
        /// firstCell[i]..lastCell[i] of each bank banks[i]; for "cell" the cells firstCell[0]..
        /// lastCell[0]; for "client" the client with that number; the whole area otherwise.
        /// </summary>
        public string Read(string area, int[] banks, int[] firstCell, int[] lastCell, int client, Action<int> progress)
        {
            XmlDocument memory = Memory(File);
            XmlDocument answer = Answer(memory);
            List<XmlElement> parts = memory.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == area).ToList();
            for (int i = 0; i < parts.Count; i++)
            {
                XmlElement part = parts[i];
                if (area == "bank" && banks != null)
                {
                    int index = Array.IndexOf(banks, Number(part));
                    if (index < 0)
                        continue;
                    part = (XmlElement)part.CloneNode(true);
                    foreach (XmlElement cell in part.ChildNodes.OfType<XmlElement>().ToList())
                        if (Number(cell) < firstCell[index] || Number(cell) > lastCell[index])
                            part.RemoveChild(cell);
                }
                else if (area == "cell" && firstCell != null && (Number(part) < firstCell[0] || Number(part) > lastCell[0]))
                    continue;
                else if (area == "client" && Number(part) != client)
                    continue;
                answer.DocumentElement.AppendChild(answer.ImportNode(part, true));
                if (progress != null)
                    progress((i + 1) * 100 / parts.Count);
            }
            return Save(answer, area);
        }

        /// <summary>The client list: one element per client with its attributes, no content.</summary>
        public string ReadClientList()
        {
            XmlDocument memory = Memory(File);
            XmlDocument answer = Answer(memory);
            foreach (XmlElement client in Elements("client"))
            {
                XmlElement copy = (XmlElement)answer.ImportNode(client, false);
                answer.DocumentElement.AppendChild(copy);
            }
            return Save(answer, "clients");
        }

        /// <summary>The meter's settings as a file of settingSet elements.</summary>
        public string ReadSettings()
        {
            return Read("settingSet", null, null, null, 0, null);
        }

        /// <summary>Takes a configuration upload: each settingSet replaces the one of that name. A text
        /// setting shorter or longer than its own minLength/maxLength is refused, and nothing is taken.</summary>
        public void WriteSettings(string uploadFile)
        {
            foreach (XmlElement t in Memory(uploadFile).GetElementsByTagName("textSetting"))
                if (t["minLength"] != null && t["maxLength"] != null && t["text"] != null
                    && (t["text"].InnerText.Length < int.Parse(t["minLength"].InnerText) || t["text"].InnerText.Length > int.Parse(t["maxLength"].InnerText)))
                    throw new InvalidDataException("Setting " + t["name"].InnerText + " is outside its length limits");
            Write(uploadFile, "settingSet", e => e["name"] == null ? "" : e["name"].InnerText);
        }

        /// <summary>Takes a structure upload: the client replaces the client with its number.</summary>
        public void WriteClient(string uploadFile)
        {
            Write(uploadFile, "client", e => e.GetAttribute("number"));
        }

        void Write(string uploadFile, string area, Func<XmlElement, string> key)
        {
            XmlDocument upload = Memory(uploadFile);
            CheckModel(upload.DocumentElement);
            XmlDocument memory = Memory(File);
            foreach (XmlElement part in upload.DocumentElement.ChildNodes.OfType<XmlElement>().Where(e => e.LocalName == area))
            {
                XmlNode copy = memory.ImportNode(Rename(part, memory.DocumentElement.NamespaceURI), true);
                XmlElement old = memory.DocumentElement.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == area && key(e) == key(part));
                if (old != null)
                    memory.DocumentElement.ReplaceChild(copy, old);
                else
                    memory.DocumentElement.AppendChild(copy);
            }
            memory.Save(File);
        }

        void CheckModel(XmlElement root)
        {
            if (root.GetAttribute("model").Replace("-", "") != Model.Replace("-", "") || root.GetAttribute("SN") != SerialNumber)
                throw new InvalidDataException("Upload is for " + root.GetAttribute("model") + " " + root.GetAttribute("SN"));
        }

        /// <summary>Copies an element into the meter's namespace.</summary>
        static XmlElement Rename(XmlElement e, string ns)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement copy = doc.CreateElement(e.LocalName, ns);
            foreach (XmlAttribute a in e.Attributes)
                if (a.Name != "xmlns")
                    copy.SetAttribute(a.Name, a.Value);
            foreach (XmlNode child in e.ChildNodes)
                copy.AppendChild(child is XmlElement ? doc.ImportNode(Rename((XmlElement)child, ns), true) : doc.ImportNode(child, true));
            return copy;
        }

        static XmlDocument Answer(XmlDocument memory)
        {
            XmlDocument answer = new XmlDocument();
            XmlElement root = answer.CreateElement("meter", memory.DocumentElement.NamespaceURI);
            root.SetAttribute("model", memory.DocumentElement.GetAttribute("model"));
            root.SetAttribute("SN", memory.DocumentElement.GetAttribute("SN"));
            answer.AppendChild(root);
            return answer;
        }

        static string Save(XmlDocument answer, string area)
        {
            string path = Path.Combine(Path.GetTempPath(), "meter_" + area + "_" + Guid.NewGuid().ToString("N") + ".xml");
            answer.Save(path);
            return path;
        }
    }
}
