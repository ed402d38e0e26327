/// <summary>
/// Nazwa, pod którą część 006 woła SharedTools.LocalBraroRaTools.
/// </summary>
public class BraroRaTools : SharedTools.LocalBraroRaTools
{
}
