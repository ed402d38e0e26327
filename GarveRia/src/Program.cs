/*
 * Starts a Windows Forms reader application: it applies visual styles and a Krypton palette,
 * builds reader settings that search by meter group with only Telbetor listed, then runs
 * ReaderForm with the first command-line argument or an empty string. One static PIN is shared by
 * every serial.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader5;



namespace GarveRia
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);

			ComponentFactory.Krypton.Toolkit.KryptonManager manager = new ComponentFactory.Krypton.Toolkit.KryptonManager();
			manager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black;

			ReaderSettings settings = new ReaderSettings();
            settings.SearchType = ReaderSettings.DetectionType.Group;
            settings.SearchGroup = new List<ReaderSettings.MeterGroup>();
            
            settings.SearchGroup.Add(ReaderSettings.MeterGroup.Telbetor);
            
            settings.SearchList = new List<ReaderSettings.MeterModel>();
            
            settings.DefaultOutputDirectory = "";

			ReaderForm window = null;

			// Only args[0] is forwarded, and any further arguments are ignored.
			if (args.Length > 0)
			{
				window = new ReaderForm(null, manager, CultureInfo.CurrentCulture.TwoLetterISOLanguageName, null, settings,args[0]);
				
			}
			else
			{
				window = new ReaderForm(null, manager, CultureInfo.CurrentCulture.TwoLetterISOLanguageName, null, settings, "");				
			}

			Dictionary<string,string> pins = new Dictionary<string,string>();

            Application.Run(window);
        }

		static private string _currentPin = "123";

		/// <summary>
		/// The serial is ignored, so every meter gets the same PIN.
		/// </summary>
		static private string GetPin( string serial )
		{
			return _currentPin;
		}
		static private void SetPin( string serial, string pin )
		{
			// A null pin is stored as an empty string, so GetPin never returns null.
			if (pin == null)
			{
				_currentPin = string.Empty;
				return;
			}

			_currentPin = pin;
		}
	}
}
