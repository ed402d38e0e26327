namespace Fennevia.Wydruk.WzorceTabel
{
    /// <summary>
    /// Comparison sign of a required value, as stored in REQ_SIGN: 0 &gt;, 1 ≥, 2 &lt;, 3 ≤.
    /// </summary>
    public enum EnumSign
    {
        More,
        MoreOrEqual,
        Less,
        LessOrEqual
    }
}
