using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Fennevia;

namespace BraroRa.Wydruki
{
    /// <summary>
    /// Print style of the protocol: three heading levels and the measurement table. The user's
    /// own style is kept in the user settings under "UserPrintStyle.&lt;part&gt;.&lt;field&gt;".
    /// </summary>
    public class ColorSchematClass : ColorSchematClassBase
    {
        private const string klucz = "UserPrintStyle.";

        public Styl Header1 = new Styl() { font = new Font("Arial", 14, FontStyle.Bold) };
        public Styl Header2 = new Styl() { font = new Font("Arial", 12, FontStyle.Bold) };
        public Styl Header3 = new Styl() { font = new Font("Arial", 10, FontStyle.Bold) };
        public TableStylSetting TabelaPomiarowa = new TableStylSetting();
        /// <summary>
        /// The general conditions printed above a measurement table.
        /// </summary>
        public Styl WstepDoTabeli = new Styl() { font = new Font("Arial", 8) };

        /// <summary>
        /// With userStyle the stored user style replaces the defaults wherever a value is stored.
        /// </summary>
        public ColorSchematClass(bool blackEndWhiteMode, bool userStyle)
            : base(blackEndWhiteMode)
        {
            if (userStyle)
            {
                foreach (var czesc in Czesci())
                    foreach (FieldInfo pole in czesc.Value.GetType().GetFields())
                    {
                        string wartosc = Program.bazaDanych.userProgramSetting.GetValue(klucz + czesc.Key + "." + pole.Name, null);
                        if (wartosc != null)
                            pole.SetValue(czesc.Value, TypeDescriptor.GetConverter(pole.FieldType).ConvertFromInvariantString(wartosc));
                    }
            }
            if (blackEndWhiteMode) setBlackEndWhiteMode();
        }

        private System.Collections.Generic.Dictionary<string, object> Czesci()
        {
            return new System.Collections.Generic.Dictionary<string, object>() { { "Header1", Header1 }, { "Header2", Header2 }, { "Header3", Header3 }, { "TabelaPomiarowa", TabelaPomiarowa }, { "WstepDoTabeli", WstepDoTabeli } };
        }

        /// <summary>
        /// Every measurement table prints in the one table style.
        /// </summary>
        public TableStylSetting getStylTabel(Fennevia.DastawcyDanych.Protocol.TableAndElements typ)
        {
            return TabelaPomiarowa;
        }

        /// <summary>
        /// Text black and backgrounds white everywhere.
        /// </summary>
        protected override void setBlackEndWhiteMode()
        {
            foreach (object czesc in Czesci().Values)
                foreach (FieldInfo pole in czesc.GetType().GetFields())
                    if (pole.FieldType == typeof(Color))
                        pole.SetValue(czesc, pole.Name.Contains("Tlo") || pole.Name == "backgroundColor" ? Color.White : Color.Black);
        }

        public void SaveAsUserStyle()
        {
            foreach (var czesc in Czesci())
                foreach (FieldInfo pole in czesc.Value.GetType().GetFields())
                    Program.bazaDanych.userProgramSetting.SetValue(klucz + czesc.Key + "." + pole.Name, TypeDescriptor.GetConverter(pole.FieldType).ConvertToInvariantString(pole.GetValue(czesc.Value)));
        }

        /// <summary>
        /// Deletes the stored user style, so the defaults apply again.
        /// </summary>
        public static void ClearUserStylSetting()
        {
            foreach (var czesc in new ColorSchematClass(false, false).Czesci())
                foreach (FieldInfo pole in czesc.Value.GetType().GetFields())
                    Program.bazaDanych.userProgramSetting.DeleteValue(klucz + czesc.Key + "." + pole.Name);
        }
    }
}
