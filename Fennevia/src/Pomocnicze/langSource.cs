/*
 * Finds per-language resources in the Data folder under the executable's directory. Each subfolder
 * there is named after a language and holds lang.xml and flag.png. GenerateLangList scans these
 * subfolders and fills the menu group tagged ItemsLangMenu with one item per language, labelled
 * with the folder name and showing its flag. GetLangFlag and PathToLangXML build paths for a
 * language name. The XML path falls back to the PL folder.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using System.IO;
using System.Drawing;

namespace Fennevia.Pomocnicze
{
    public class langSource
    {
        public enum typJezyka
        {
            /// <summary>
            /// plik tłumaczenia interfejsu lang.xml
            /// </summary>
            Interfejs,
            /// <summary>
            /// Plik tłumaczenia flaga flag.png
            /// </summary>
            Flag
        }

        private static string plik(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs: return "lang.xml";
                case typJezyka.Flag: return "flag.png";
            }

            return null;
        }

        private static string katalog(typJezyka element)
        {
            switch (element)
            {
                case typJezyka.Interfejs:
                case typJezyka.Flag: return (Program.katalogEXE + @"Data\").Replace('\\', Path.DirectorySeparatorChar);
            }

            return null;
        }

        /// <summary>
        /// The menu is changed only through its items. Nothing happens when no item is tagged
        /// ItemsLangMenu. Otherwise that group is cleared first, so repeated calls do not duplicate
        /// entries.
        /// </summary>
        public static void GenerateLangList(typJezyka element, ref KryptonContextMenu menu, FuncSelectLangWithMenuItemsDelegate onClick)
        {
            string[] katalogi = Directory.GetDirectories(katalog(element));

            KryptonContextMenuItems menuJezyki = null;
            for (int i = 0; i < menu.Items.Count; i++)
            {
                if (menu.Items[i].Tag != null && menu.Items[i].Tag.ToString() == "ItemsLangMenu")
                {
                    menuJezyki = (KryptonContextMenuItems)menu.Items[i];
                    break;
                }
            }

            if (menuJezyki == null)
                return;

            menuJezyki.Items.Clear();

            for (int i = 0; i < katalogi.Length; i++)
            {
                // For the Flag kind, both checks test the same flag.png.
                if (File.Exists(katalogi[i] + @"\flag.png") && File.Exists(katalogi[i] + @"\" + plik(element)))
                {
                    KryptonContextMenuItem menuItem = new KryptonContextMenuItem();
                    // The parent of the flag path is the language folder, so a folder Data\EN
                    // gives the label EN.
                    menuItem.Text = Directory.GetParent(katalogi[i] + Path.DirectorySeparatorChar + "flag.png").Name;
                    menuItem.Image = Image.FromFile(katalogi[i] + Path.DirectorySeparatorChar + "flag.png");
                    if (onClick != null)
                        menuItem.Click += new EventHandler(onClick);

                    menuJezyki.Items.Add(menuItem);
                }
            }
        }

        public static Image GetLangFlag(string lang)
        {
            if (File.Exists(katalog(typJezyka.Flag) + lang + @"\" + plik(typJezyka.Flag)))
                return Image.FromFile(Path.Combine(katalog(typJezyka.Flag) + lang, plik(typJezyka.Flag)));

            return null;
        }

        public static string PathToLangXML(string lang)
        {
            // Example: for DE with no Data\DE\lang.xml, the PL path is returned, and that fallback
            // path is not checked for existence.
            if (File.Exists(katalog(typJezyka.Interfejs) + lang + @"\" + plik(typJezyka.Interfejs)))
                return katalog(typJezyka.Interfejs) + lang + @"\" + plik(typJezyka.Interfejs);

            return katalog(typJezyka.Interfejs) + @"PL\" + plik(typJezyka.Interfejs);
        }

        /// <summary>
        /// Has the same signature as EventHandler, which lets GenerateLangList wrap it in one.
        /// </summary>
        public delegate void FuncSelectLangWithMenuItemsDelegate(object sender, EventArgs e);
    }
}
