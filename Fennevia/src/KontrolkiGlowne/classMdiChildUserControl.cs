using System;
using System.Windows.Forms;

namespace Fennevia.KontrolkiGlowne
{
    /// <summary>
    /// Hosts the main window's current child view (protocol definitions, object tests) in its
    /// MDIPanel. Every change of the view, closing included, is reported through
    /// oknoDzieckaChange.
    /// </summary>
    public class classMdiChildUserControl
    {
        public delegate void OknoDzieckaChangeHandler(Type thisControletype, childUserControl oknoDziecka);
        public event OknoDzieckaChangeHandler oknoDzieckaChange;

        private MainFormClass _owner;
        private childUserControl _oknoDziecka;

        public classMdiChildUserControl(MainFormClass owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Setting a view closes the one shown before and fills MDIPanel with the new one.
        /// </summary>
        public childUserControl oknoDziecka
        {
            get { return _oknoDziecka; }
            set
            {
                ZamknijOknoDziecka();
                _oknoDziecka = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    _owner.MDIPanel.Controls.Add(value);
                    value.Show();
                }
                if (oknoDzieckaChange != null) oknoDzieckaChange(GetTypOknoDziecka, value);
            }
        }

        /// <summary>
        /// Type of the view shown now; null while none is shown.
        /// </summary>
        public Type GetTypOknoDziecka
        {
            get { return _oknoDziecka == null ? null : _oknoDziecka.GetType(); }
        }

        /// <summary>
        /// Lets the view finish its work (Zamknij), then takes it out of MDIPanel and disposes it.
        /// </summary>
        public void ZamknijOknoDziecka()
        {
            if (_oknoDziecka == null) return;
            childUserControl okno = _oknoDziecka;
            _oknoDziecka = null;
            okno.Zamknij();
            _owner.MDIPanel.Controls.Remove(okno);
            okno.Dispose();
            if (oknoDzieckaChange != null) oknoDzieckaChange(null, null);
        }
    }
}
