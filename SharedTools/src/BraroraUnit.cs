/// <summary>
/// Nazwa, pod którą części 003 i 006 wołają SharedTools.LocalBraroraUnit.
/// </summary>
public class BraroraUnit : SharedTools.LocalBraroraUnit
{
}
