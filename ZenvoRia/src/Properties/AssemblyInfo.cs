using System.Runtime.CompilerServices;

// The tests and the example open the link on the simulated meter through the internal constructor.
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("ZenvoRiaExample")]
