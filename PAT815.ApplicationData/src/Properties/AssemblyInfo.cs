using System.Runtime.CompilerServices;

// The application that created ApplicationSettingClass is not in this repository; the example and
// the tests play its part.
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("PAT815Example")]
