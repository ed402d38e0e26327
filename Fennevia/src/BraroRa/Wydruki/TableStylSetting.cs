using System.Drawing;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Fonts and colours of a printed measurement table: its header, its title rows and its
    /// measurement rows, the latter by verdict (OK, not OK, warning).
    /// </summary>
    public class TableStylSetting
    {
        public Font CzcionkaNaglowka = new Font("Arial", 8, FontStyle.Bold);
        public Font CzcionkaTytul = new Font("Arial", 8, FontStyle.Bold);
        public Font CzcionkaPomiarow = new Font("Arial", 8, FontStyle.Regular);
        public Color KolorNaglowkaText = Color.Black;
        public Color KolorNagowkaTlo = Color.LightGray;
        public Color KolorTitleText = Color.Black;
        public Color KolorTitleTlo = Color.WhiteSmoke;
        public Color KolorPomiarowTextOK = Color.Black;
        public Color KolorPomiarowTloOK = Color.White;
        public Color KolorPomiarowTextNOK = Color.Red;
        public Color KolorPomiarowTloNOK = Color.White;
        public Color KolorPomiarowTextWorning = Color.DarkOrange;
        public Color KolorPomiarowTloWorning = Color.White;
    }
}
