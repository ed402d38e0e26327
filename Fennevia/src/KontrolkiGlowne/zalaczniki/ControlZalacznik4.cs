/*
 * Attachment D passes no table name, so the base hides the grid and shows only the remarks.
 */
using Fennevia.DastawcyDanych.Protocol;

namespace Fennevia.KontrolkiGlowne.zalaczniki
{
    /// <summary>
    /// Attachment D: remarks only.
    /// </summary>
    public class ControlZalacznik4 : ControlZalacznik
    {
        public ControlZalacznik4(int TRE_ID) : base(TRE_ID, ZalcznikiType.Zalacznik4, null)
        {
        }
    }
}
