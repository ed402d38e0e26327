/// <summary>
/// Przedrosteki: G,M,k,m,μ,n
/// </summary>
enum EnumPrefix
{
    /// <summary>
    /// tera
    /// </summary>
    T = 12,

    /// <summary>
    /// giga
    /// </summary>
    G = 9,

    /// <summary>
    /// mega
    /// </summary>
    M = 6,

    /// <summary>
    /// kilo
    /// </summary>
    k = 3,

    /// <summary>
    /// deka
    /// </summary>
    d = 1,

    /// <summary>
    /// bez przedrostka
    /// </summary>
    NaN = 0,

    /// <summary>
    /// mili
    /// </summary>
    m = -3,

    /// <summary>
    /// nano
    /// </summary>
    n = -9,

    /// <summary>
    /// mikro
    /// </summary>
    μ = -6,

    /// <summary>
    /// piko
    /// </summary>
    p = -12,
}

/// <summary>
/// Jednostki: A,V,m,s,Ω
/// </summary>
enum EnumUnit
{
    /// <summary>
    /// amperów
    /// </summary>
    A,

    /// <summary>
    /// wolt
    /// </summary>
    V,

    /// <summary>
    /// metrów
    /// </summary>
    m,

    /// <summary>
    /// sekund
    /// </summary>
    s,

    /// <summary>
    /// Ω
    /// </summary>
    Ω,

    /// <summary>
    /// wat
    /// </summary>
    W,

    /// <summary>
    /// wolt-amper
    /// </summary>
    VA,

    /// <summary>
    /// herc
    /// </summary>
    Hz,

    /// <summary>
    /// wolt-amper reaktywny
    /// </summary>
    var,

    /// <summary>
    /// Lux, with the implicit value 9.
    /// </summary>
    lx,

    /// <summary>
    /// Here NaN gets the implicit value 10, not 0 as in EnumPrefix, so a zero-initialised EnumUnit
    /// is A. Members are numbered by position, so adding a unit before NaN changes its value.
    /// </summary>
    NaN
}
