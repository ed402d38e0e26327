/*
 * A Lang subclass built from a file path or stream, with the root name defaulting to "Settings";
 * its override lets two control types reload their own language and report it.
 */
using System.Windows.Forms;
using SharedTools;
using System.IO;

namespace Fennevia.Pomocnicze
{
    /// <summary>
    /// obiekt wyposażony w funkcje tłumaczenia z baza rootName
    /// zapewnia jednoczesny dostęp do wszystkich domyslnych wlaściwości klasy Lang
    /// </summary>
    public class myLang3 : Lang
    {
        public myLang3(string fileName, string rootName)
            : base(fileName, rootName)
        {
        }

        /// <summary>
        /// The path-only and stream-only overloads pass "Settings" as the root name to the
        /// two-argument constructors.
        /// </summary>
        public myLang3(string fileName)
            : this(fileName, "Settings")
        {
        }

        public myLang3(Stream file, string rootName)
            : base(file, rootName)
        {
        }

        public myLang3(Stream file)
            : this(file, "Settings")
        {
        }

        /// <summary>
        /// Returns true only for childUserControl or navigationControlClass, after calling that
        /// control's own reload method; every other control gets false.
        /// </summary>
        public override bool CzyPominacBoWczytaSieSama(Control kontrolka)
        {
            if (kontrolka is KontrolkiGlowne.childUserControl)
            {
                ((KontrolkiGlowne.childUserControl)kontrolka).ReloadLang();
                return true;
            }
            else if (kontrolka is KontrolkiGlowne.navigationBar.navigationControlClass)
            {
                ((KontrolkiGlowne.navigationBar.navigationControlClass)kontrolka).RealodLang();
                return true;
            }
            else
                return false;
        }
    }

}
