using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment B: the devices, their choice and fitting (Table_B).
    /// </summary>
    public class ControlZalacznik2 : ControlZalacznik
    {
        public ControlZalacznik2(int TRE_ID) : base(TRE_ID, ZalcznikiType.Zalacznik2, "Table_B")
        {
        }
    }
}
