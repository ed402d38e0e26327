using System.Collections.Generic;
using System.Xml;

namespace Reader4.DostawcaDanych
{
    /// <summary>
    /// Reads the MPI-530 settings file: one settingSet per name list, each textSetting one entry
    /// (the layout sendConfigurationXMLCreator writes back).
    /// </summary>
    internal class xmlTelbetorFietcherMPI530ConfigurationParser
    {
        internal const string typDanychObiekty = "MeasurementObjectNames";
        internal const string typDanychPunktyPomiarowe = "MeasurementPointNames";

        public class NameList
        {
            /// <summary>The limits of the names last read from a meter, which a name added in the editor takes.</summary>
            internal static int readMinValue, readMaxValue;
            public string Text { get; set; } = "";
            public int nr { get; set; }
            public int MinValue { get; set; } = readMinValue;
            public int MaxValue { get; set; } = readMaxValue;
        }

        private string _plik;

        internal xmlTelbetorFietcherMPI530ConfigurationParser(string plik)
        {
            _plik = plik;
        }

        /// <summary>Name lists by settingSet name; sets with other names are left out.</summary>
        internal Dictionary<string, object> ReadNameLists()
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(_plik);
            Dictionary<string, object> wynik = new Dictionary<string, object>();
            foreach (XmlNode set in xml.DocumentElement.ChildNodes)
            {
                string name = set["name"] == null ? null : set["name"].InnerText;
                if (set.LocalName != "settingSet" || (name != typDanychObiekty && name != typDanychPunktyPomiarowe))
                    continue;
                List<NameList> lista = new List<NameList>();
                foreach (XmlNode setting in set.ChildNodes)
                {
                    if (setting.LocalName != "textSetting")
                        continue;
                    NameList element = new NameList();
                    element.nr = int.Parse(setting["settingID"].InnerText);
                    element.MinValue = int.Parse(setting["minLength"].InnerText);
                    element.MaxValue = int.Parse(setting["maxLength"].InnerText);
                    element.Text = setting["text"].InnerText;
                    NameList.readMinValue = element.MinValue;
                    NameList.readMaxValue = element.MaxValue;
                    lista.Add(element);
                }
                wynik[name] = lista;
            }
            return wynik;
        }
    }
}
