using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment C: the markings, their presence, placing and wording (Table_C).
    /// </summary>
    public class ControlZalacznik3 : ControlZalacznik
    {
        public ControlZalacznik3(int TRE_ID) : base(TRE_ID, ZalcznikiType.Zalacznik3, "Table_C")
        {
        }
    }
}
