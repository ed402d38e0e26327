/// <summary>
/// Unit symbols and metric prefixes; prefixes carry exponents such as k = 3.
/// </summary>
enum EnumUnit
{
    A,
    V,
    m,
    s,
    Ω,
    W,
    VA,
    Hz,
    var,
    lx,
    NaN
};
enum EnumPrefix
{
    T = 12,
    G = 9,
    M = 6,
    k = 3,
    d = 2,
    NaN = 0,
    m = -3,
    n = -9,
    μ = -6,
    p = -12
};
