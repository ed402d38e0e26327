using System.Windows.Forms;

namespace Reader4.SendStructure
{
    /// <summary>
    /// A page of the structure-sending wizard; frmSender shows Title above it.
    /// </summary>
    internal class baseControlSendToMeter : UserControl
    {
        protected string titleText = "";

        public baseControlSendToMeter()
        {
        }

        internal string Title { get { return titleText; } }
    }
}
