namespace Fennevia.Wydruk.WzorceTabel
{
    /// <summary>
    /// Comparison sign of a required value, as stored in REQ_SIGN: 0 &lt;, 1 &gt;, 2 ≥, 3 ≤ (the seeded
    /// norms store their minimum values with 2 and their maximum values with 3).
    /// </summary>
    public enum EnumSign
    {
        Less,
        More,
        MoreOrEqual,
        LessOrEqual
    }
}
