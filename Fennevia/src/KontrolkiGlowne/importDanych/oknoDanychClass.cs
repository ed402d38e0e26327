using System;
using Reader5;

namespace Fennevia.KontrolkiGlowne.importDanych
{
    /// <summary>
    /// Where meter readings are handed over: the open table puts its receivers in the funckja_*
    /// slots, and the reader window calls them with the rows it sends.
    /// </summary>
    public class oknoDanychClass
    {
        public Func<bool> funckcja_CzyMoznaWyslacDane;
        public Action<EventArgDaneZmiernika> funckja_DodajPomiarClick;
        public Action<EventArgDaneZmiernika> funckja_WstawPomiarClick;
        public Action<EventArgDaneZmiernika> funckja_NadpiszPomiarClick;
        public Action<EventArgDaneZmiernika> funckja_KopiujKomorkeClick;
    }
}
