using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;

/// <summary>
/// Plik językowy: dokument Napisy (&lt;Settings&gt;&lt;Sekcja&gt;&lt;klucz value=".."/&gt;&lt;/Sekcja&gt;&lt;/Settings&gt;),
/// którego sekcje noszą nazwy formatek i kontrolek, a klucze nazwy ich elementów.
/// </summary>
public class Lang : Napisy
{
    private string fileName;
    /// <summary>
    /// Wstążki spotkane przez WczytajAutoDlaKontenera; ich elementy tłumaczy LoadGlobalString.
    /// </summary>
    private List<KryptonRibbon> wstazki = new List<KryptonRibbon>();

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
            if (kontrolka is KryptonRibbon && !wstazki.Contains((KryptonRibbon)kontrolka))
            {
                wstazki.Add((KryptonRibbon)kontrolka);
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

    /// <summary>
    /// Wpisy globalne: zakładki, grupy i przyciski wstążek oraz menu aplikacji (pozycje i przyciski, te bez Tag po UniqueName),
    /// tłumaczone po Tag z sekcji section. Każda wstążka jest tłumaczona raz, z sekcji pierwszego wywołania po jej
    /// spotkaniu, więc okno otwarte później z tym samym plikiem nie zmienia wstążki okna, które je otworzyło.
    /// </summary>
    public void LoadGlobalString(KryptonManager manager, string section)
    {
        foreach (KryptonRibbon wstazka in wstazki)
        {
            ReadKryptonContextMenuItems(wstazka.RibbonAppButton.AppButtonMenuItems, section);
            foreach (ButtonSpecAppMenu przycisk in wstazka.RibbonAppButton.AppButtonSpecs)
                przycisk.Text = ReadString(section, przycisk.Tag as string ?? przycisk.UniqueName ?? "", przycisk.Text);
            foreach (KryptonRibbonTab zakladka in wstazka.RibbonTabs)
            {
                zakladka.Text = ReadString(section, zakladka.Tag as string ?? "", zakladka.Text);
                foreach (KryptonRibbonGroup grupa in zakladka.Groups)
                {
                    grupa.TextLine1 = ReadString(section, grupa.Tag as string ?? "", grupa.TextLine1);
                    foreach (KryptonRibbonGroupItem element in grupa.Items)
                    {
                        ReadRibbonItem(element, section);
                    }
                }
            }
        }
        wstazki.Clear();
    }

    private void ReadRibbonItem(KryptonRibbonGroupItem element, string section)
    {
        string klucz = element.Tag as string ?? "";
        if (element is KryptonRibbonGroupButton)
            ((KryptonRibbonGroupButton)element).TextLine1 = ReadString(section, klucz, ((KryptonRibbonGroupButton)element).TextLine1);
        else if (element is KryptonRibbonGroupCheckBox)
            ((KryptonRibbonGroupCheckBox)element).TextLine1 = ReadString(section, klucz, ((KryptonRibbonGroupCheckBox)element).TextLine1);
        else if (element is KryptonRibbonGroupLabel)
            ((KryptonRibbonGroupLabel)element).TextLine1 = ReadString(section, klucz, ((KryptonRibbonGroupLabel)element).TextLine1);
        System.Collections.IEnumerable podelementy = element is KryptonRibbonGroupTriple ? ((KryptonRibbonGroupTriple)element).Items
            : element is KryptonRibbonGroupLines ? ((KryptonRibbonGroupLines)element).Items
            : element is KryptonRibbonGroupCluster ? (System.Collections.IEnumerable)((KryptonRibbonGroupCluster)element).Items : null;
        if (podelementy != null)
        {
            foreach (KryptonRibbonGroupItem podelement in podelementy)
            {
                ReadRibbonItem(podelement, section);
            }
        }
    }

    /// <summary>
    /// Tłumaczy pozycje menu po ich Tag z sekcji nazwanej Tag-iem samego menu.
    /// </summary>
    public void ReadKryptonContextMenu(KryptonContextMenu menu)
    {
        ReadKryptonContextMenuItems(menu.Items, menu.Tag as string ?? "");
    }

    private void ReadKryptonContextMenuItems(KryptonContextMenuCollection pozycje, string section)
    {
        foreach (KryptonContextMenuItemBase pozycja in pozycje)
        {
            string klucz = pozycja.Tag as string ?? "";
            if (pozycja is KryptonContextMenuItem)
            {
                ((KryptonContextMenuItem)pozycja).Text = ReadString(section, klucz, ((KryptonContextMenuItem)pozycja).Text);
                ReadKryptonContextMenuItems(((KryptonContextMenuItem)pozycja).Items, section);
            }
            else if (pozycja is KryptonContextMenuHeading)
                ((KryptonContextMenuHeading)pozycja).Text = ReadString(section, klucz, ((KryptonContextMenuHeading)pozycja).Text);
            else if (pozycja is KryptonContextMenuItems)
                ReadKryptonContextMenuItems(((KryptonContextMenuItems)pozycja).Items, section);
        }
    }
}
