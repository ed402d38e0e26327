namespace Reader4.OdczytZMiernika
{
    /// <summary>
    /// The state argument of progressControlClass.SetInfoState: 2 busy, 1 done, -1 stopped.
    /// </summary>
    internal static class progressAnimationType
    {
        internal const int indeterminate = 2;
        internal const int okAnimation = 1;
        internal const int noAnimation = -1;
    }
}
