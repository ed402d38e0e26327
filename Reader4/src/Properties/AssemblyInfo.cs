using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]
// The main program prints through the same print classes (BraroRaPrintDocument, PrintInstruction).
[assembly: InternalsVisibleTo("Fennevia")]
