using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader4.OdczytZMiernika
{
    /// <summary>
    /// A page of the read and configuration wizards. The window shows Title above it, calls
    /// isShowing/isHidding as pages change and BreakAllAction while IsBusy.
    /// </summary>
    internal class baseControlReadFromMeter : UserControl
    {
        protected string _titleLabel = "";
        protected bool isBusy;
        protected Lang _lang;
        protected ClassManagerFietchera _managerFietchera;
        protected KryptonManager _kryptonManager;

        protected Lang i { get { return _lang; } set { _lang = value; } }
        protected ClassManagerFietchera j { get { return _managerFietchera; } set { _managerFietchera = value; } }
        protected KryptonManager l { get { return _kryptonManager; } set { _kryptonManager = value; } }

        internal string Title { get { return _titleLabel; } }
        internal bool IsBusy { get { return isBusy; } }

        internal virtual void isShowing() { }
        internal virtual void isHidding() { }
        internal virtual void BreakAllAction() { }
    }
}
