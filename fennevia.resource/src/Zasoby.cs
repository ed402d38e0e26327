using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace fennevia.resource
{
    /// <summary>
    /// Klasa obsługująca wczytywanie zasobów z assambly
    /// </summary>
    public class Zasoby
    {
        /// <summary>
        /// Assembly, z którego wczytywane są zasoby
        /// </summary>
        private static Assembly assembly;
        
        static Zasoby()
        {
            assembly = Assembly.GetExecutingAssembly();
        }        

        /// <summary>
        /// Wczytuje defaultowe logo
        /// </summary>
        /// <returns>Logo</returns>
        public static Image LoadDefaultLogo()
        {
            //Wczytanie z zasobow logo FT2000
            return LoadImage("Other.defaultLogo.png");
        }

        /// <summary>
        /// Wczytuje obrazek z assembly
        /// </summary>
        /// <param name="nazwa">Nazwa zasoby</param>
        /// <returns>Obiekt Image</returns>
        public static Image LoadImage(string nazwa)
        {
            Image png = null;
            Stream str = null;
            //Dodaje nazwe assembly jesli uzytkownik nie dodal jej 
            if (!nazwa.StartsWith("fennevia.resource."))
            {
                nazwa = "fennevia.resource." + nazwa;                
            }
            str = assembly.GetManifestResourceStream(nazwa);

            if (str != null)
            {
                using (Image tmp = Image.FromStream(str))
                {
                    png = new Bitmap(tmp);
                }
                str.Close();
                str.Dispose();
            }
            return png;
        }

        /// <summary>
        /// Tworzy plik z default Akty Prawne w zadanej lokalziacji, 
        /// </summary>
        /// <param name="path">Lokalziacja docelowa pliku rtf
        /// </param>
        /// <returns>Lokalizacja odnosząca się do ostatniej konfiguracji</returns>
        public static string backUpDefaultAktyPrawne(string path)
        {
            try
            {
                string nazwa = "fennevia.resource.Other.aktyPrawne.rtf";

                Stream str = null;
                str = assembly.GetManifestResourceStream(nazwa);

                if (str != null)
                {                  
                    int rozmiar = 256;
                    int odczytano = 0;
                    Byte[] data = new Byte[rozmiar];

                    //Odczyt z assebmly
                    using (FileStream zapisDoPliku = new FileStream(path, FileMode.Create))
                    {
                        do
                        {
                            odczytano = str.Read(data, 0, rozmiar);
                            zapisDoPliku.Write(data, 0, odczytano);

                        }
                        while (odczytano == rozmiar);
                    }

                    str.Close();
                    str.Dispose();
                    return path;
                }
                else
                {
                    return Path.GetDirectoryName(Application.ExecutablePath) + @"\Data\PL\AktyPrawne.rtf";
                }
            }
            catch (Exception)
            {
                return null;
            }           
        }

        /// <summary>
        /// Wczytuje "resourcowy" plik XML
        /// </summary>
        /// <param name="xmlName">Nazwa XML od folderu Other</param>        
        /// <returns>
        /// Obiekt XML
        /// </returns>
        public static XmlDocument loadXML(string xmlName)
        {
            try
            {
                //Dodaje nazwe assembly
                string nazwa = "fennevia.resource.Other." + xmlName;

                Stream str = null;
                str = assembly.GetManifestResourceStream(nazwa);

                if (str != null)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(str);
                    str.Close();
                    str.Dispose();
                    return xmlDoc;
                }

            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }

        /// <summary>
        /// Wczytuje listę elementów w zadanej lokalizacji
        /// </summary>
        /// <param name="lokalizacja">Długa nazwa folderu</param>
        /// <returns>Nazwy zasobów zaczynające się od zadanej lokalizacji</returns>
        public static string[] LoadElementList(string lokalizacja)
        {
            string[] listaElementow = assembly.GetManifestResourceNames();
            List<string> wynik = new List<string>();

            for (int i = 0; i < listaElementow.Length; i++)
            {
                if (listaElementow[i].StartsWith(lokalizacja))
                {
                    wynik.Add(listaElementow[i]);
                }
            }
            return wynik.ToArray();
        }

        /// <summary>
        /// Wczytuje plik rtf o Teorii Pomiaru, zapisuje go w lokalizacji z ustawień
        /// </summary>
        /// <param name="path">Katalog komputera z ustawieniami</param>
        /// <param name="name">Nazwa pliku, .rtf zostaje dodane na zakończenie</param>
        /// <returns>Lokalizacja odnosząca się do ostatniej konfiguracji</returns>
        public static string GetTeoriaPomiarowa(string path,string name)
        {
            try
            {
            // oczyszczam lokalizacje do sekwencji 
            path=Path.GetDirectoryName(path) + @"\";

            string nazwa = "fennevia.resource.Other.TeoriaPomiarowa." + name+".rtf";

            Stream str = null;
            //Pobranie z assembly
            str = assembly.GetManifestResourceStream(nazwa);

            if (str != null)
            {
                int rozmiar = 256;
                int odczytano = 0;
                Byte[] data = new Byte[rozmiar];

                //Odczyt z assebmly
                using (FileStream zapisDoPliku = new FileStream(path +name+".rtf", FileMode.Create))
                {
                    do
                    {
                        odczytano = str.Read(data, 0, rozmiar);
                        zapisDoPliku.Write(data, 0, odczytano);

                    }
                    while (odczytano == rozmiar);
                }

                str.Close();
                str.Dispose();
                return path + name + ".rtf";
            }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
    }
}
