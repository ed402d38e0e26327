using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// Plik językowy: dokument Napisy (&lt;Settings&gt;&lt;Sekcja&gt;&lt;klucz value=".."/&gt;&lt;/Sekcja&gt;&lt;/Settings&gt;),
/// którego sekcje noszą nazwy formatek i kontrolek, a klucze nazwy ich elementów.
/// </summary>
public class Lang : Napisy
{
    private string fileName;

    public Lang(string fileName, string rootName)
        : base(fileName, rootName, true, false)
    {
        this.fileName = fileName;
    }

    /// <summary>
    /// Bez pliku (brak zasobu) powstaje pusty dokument, z którego czytane są wartości domyślne.
    /// </summary>
    public Lang(Stream file, string rootName)
        : base(file, rootName)
    {
        if (file == null) CreateSettingsDocument();
    }

    public Lang(XmlDocument documentXML)
        : base(documentXML ?? new XmlDocument())
    {
        if (documentXML == null) CreateSettingsDocument();
    }

    /// <summary>
    /// Dostęp do samego pliku napisów
    /// </summary>
    public Napisy langfile
    {
        get { return this; }
    }

    public string ReadStringFromValue(string section, string name, string valueName, string defaultValue)
    {
        return ReadStringExactValue(section, name, valueName, defaultValue);
    }

    /// <summary>
    /// Kod języka: wpis Lang/Code pliku, a bez niego nazwa katalogu pliku (Data\PL\lang.xml daje "PL").
    /// </summary>
    public string WczytajJezyk()
    {
        string katalog = "PL";
        if (!string.IsNullOrEmpty(fileName))
        {
            katalog = Path.GetFileName(Path.GetDirectoryName(Path.GetFullPath(fileName.Replace('\\', Path.DirectorySeparatorChar))));
        }
        return ReadString("Lang", "Code", katalog);
    }

    public void WczytajAutoDlaKontenera(Control.ControlCollection kontrolki, bool wglab, string section)
    {
        WczytajAutoDlaKontenera(kontrolki, wglab, section, new List<string>());
    }

    /// <summary>
    /// Ustawia Text każdej kontrolki z wpisu section/&lt;Name&gt; (albo &lt;Tag&gt;, gdy nazwa jest pusta);
    /// bez wpisu tekst zostaje. Kontrolki z listy pominiętych i te, które tłumaczą się same, są pomijane.
    /// </summary>
    public void WczytajAutoDlaKontenera(Control.ControlCollection kontrolki, bool wglab, string section, List<string> pominiete)
    {
        foreach (Control kontrolka in kontrolki)
        {
            if (pominiete.Contains(kontrolka.Name) || CzyPominacBoWczytaSieSama(kontrolka))
            {
                continue;
            }
            string klucz = kontrolka.Name;
            if (string.IsNullOrEmpty(klucz) && kontrolka.Tag != null)
            {
                klucz = kontrolka.Tag.ToString();
            }
            if (!string.IsNullOrEmpty(klucz))
            {
                kontrolka.Text = ReadString(section, klucz, kontrolka.Text);
            }
            if (wglab && kontrolka.Controls.Count > 0)
            {
                WczytajAutoDlaKontenera(kontrolka.Controls, wglab, section, pominiete);
            }
        }
    }

    /// <summary>
    /// Kontrolki, które same wczytują swoje napisy, zwracają true i są pomijane przez WczytajAutoDlaKontenera.
    /// </summary>
    public virtual bool CzyPominacBoWczytaSieSama(Control kontrolka)
    {
        return false;
    }
}
