using System;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.SendStructure
{
    /// <summary>
    /// The structure-sending wizard under the name the main program uses.
    /// </summary>
    public class SenderForm : Reader4.SendStructure.frmSender
    {
        public SenderForm(KryptonManager kryptonManager, string language, Klient klient, Func<string, List<string>> testPointsOfObject, ReaderSettings settings)
            : base(kryptonManager, language, klient, testPointsOfObject, settings)
        {
        }
    }
}
