using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment A: the inspection, its checked items (Table_A).
    /// </summary>
    public class ControlZalacznik1 : ControlZalacznik
    {
        public ControlZalacznik1(int TRE_ID) : base(TRE_ID, ZalcznikiType.Ogledziny, "Table_A")
        {
        }
    }
}
