using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// Works out the least number of illuminance measurement points of a room from its length,
    /// width and the height of the luminaires above the working plane (room index method).
    /// </summary>
    public partial class frmCalc : KryptonForm
    {
        public frmCalc()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Text = Program.interfaceLang.ReadString(Name, "Title", Text);
            Przelicz(null, null);
        }

        /// <summary>
        /// Shows opis above the inputs. On OK ilosc holds the least number of points.
        /// </summary>
        public static bool SetIlosc(ref int ilosc, string opis)
        {
            using (frmCalc okno = new frmCalc())
            {
                okno.labelOpis.Text = opis;
                if (okno.ShowDialog(Program.mainForm) != DialogResult.OK) return false;
                ilosc = MinimalnaIloscPunktow((double)okno.numericDlugosc.Value, (double)okno.numericSzerokosc.Value, (double)okno.numericWysokosc.Value);
                return true;
            }
        }

        /// <summary>
        /// Room index k = a·b / (h·(a + b)); x is k rounded up, and 4 from k = 3 on; the room needs
        /// (x + 2)² points. Example: 6 m × 4 m at 2 m gives k = 1.2, x = 2, 16 points.
        /// </summary>
        public static int MinimalnaIloscPunktow(double dlugosc, double szerokosc, double wysokosc)
        {
            double k = WskaznikPomieszczenia(dlugosc, szerokosc, wysokosc);
            int x = k >= 3 ? 4 : (int)Math.Ceiling(k);
            return (x + 2) * (x + 2);
        }

        public static double WskaznikPomieszczenia(double dlugosc, double szerokosc, double wysokosc)
        {
            return dlugosc * szerokosc / (wysokosc * (dlugosc + szerokosc));
        }

        private void Przelicz(object sender, EventArgs e)
        {
            double a = (double)numericDlugosc.Value, b = (double)numericSzerokosc.Value, h = (double)numericWysokosc.Value;
            labelWynik.Text = "k = " + WskaznikPomieszczenia(a, b, h).ToString("0.00") + "   n = " + MinimalnaIloscPunktow(a, b, h);
        }
    }
}
