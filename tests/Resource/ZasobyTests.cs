/*
 * Checks resources embedded in the assembly, read through Zasoby, and ClassImporter's detection of
 * older program data files in a folder. Each file test works in a TempDir that its using block
 * disposes.
 */
using System.IO;
using fennevia.resource;
using Importer;
using Tests.SharedToolsTests;
using Xunit;

namespace Tests.Resource
{
    public class ZasobyTests
    {
        [Fact]
        public void LogoAndLegalActsComeFromTheAssembly()
        {
            Assert.NotNull(Zasoby.LoadDefaultLogo());
            Assert.NotNull(Zasoby.LoadImage("fennevia.resource.Other.Past.past_32_cell.png"));
            // A name with no matching embedded resource gives null, not an exception.
            Assert.Null(Zasoby.LoadImage("Other.none.png"));
            using (TempDir dir = new TempDir())
            {
                string plik = Path.Combine(dir.Path, "AktyPrawne.rtf");
                // The call returns the path it wrote, with RTF content. For a folder that does not
                // exist it returns null.
                Assert.Equal(plik, Zasoby.backUpDefaultAktyPrawne(plik));
                Assert.StartsWith("{\\rtf1", File.ReadAllText(plik));
                Assert.Null(Zasoby.backUpDefaultAktyPrawne(Path.Combine(dir.Path, "no", "such", "dir.rtf")));
            }
        }

        [Fact]
        public void OldProgramDataFilesAreDetected()
        {
            using (TempDir dir = new TempDir())
            {
                Assert.Empty(ClassImporter.DetectDataFileInPath(dir.Path));
                File.WriteAllText(Path.Combine(dir.Path, "data.mdb"), "");
                File.WriteAllText(Path.Combine(dir.Path, "slownik.xml"), "");
                // Two empty files suffice, so only their presence under these names counts. They
                // yield these six elements in this order, while the empty folder yielded none.
                Assert.Equal(new[] { ClassImporter.enumImportElements.Meter, ClassImporter.enumImportElements.ObjectAndOwner, ClassImporter.enumImportElements.TestPoint, ClassImporter.enumImportElements.Users, ClassImporter.enumImportElements.Harmonogram, ClassImporter.enumImportElements.Dictionary },
                    ClassImporter.DetectDataFileInPath(dir.Path).ToArray());
            }
        }
    }
}
