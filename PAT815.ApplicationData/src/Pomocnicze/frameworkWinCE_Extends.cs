using System;

namespace PAT815.Pomocnicze
{
    internal static class frameworkWinCE_Extends
    {
        /// <summary>
        /// The folder of the running application, ending with a separator.
        /// </summary>
        internal static string GetApplicationPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
