/*
 * Keeps the user's program settings as text key/value entries through methods inherited from
 * defaultSettingSQLite, adding typed access on top. Settings named by settingElement are keyed as
 * "THIS." plus the member name, and per-table constants as "THIS." plus the table text, a dot and
 * the ConstansValue name. Properties wrap these calls with their own defaults. A few of them cache
 * the value in a field, so writing through the property updates both the cache and the stored
 * entry. The logo methods copy a chosen image into the data directory and keep a LogoEmpty flag
 * that, when set, overrides any stored logo path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Fennevia.DastawcyDanych.Protocol;
using fennevia.resource;
using System.Drawing;
using System.Data;

namespace Fennevia.DastawcyDanych.BazaDanych.UniwersalData
{
    public class userProgramSettingClass : defaultSettingSQLite
    {
        #region Klasy i Delegaty
		
		/// <summary>
		/// Keys are built from key.ToString(), so the member name is what gets stored. Renaming a
		/// member orphans its saved value, while reordering members or inserting new ones changes
		/// nothing.
		/// </summary>
		public enum settingElement
		{
			privateCustomDataPath,
			lastOpenDirectory,
			lastOpenFile,
            lastPDFSaveDirectory,
			
			interfaceLang,
			dataLang,
			
			NavigationBarShow,
			navigationBarTreeViewShow,
			navigationBarProtocolListShow,
			
			
			frmPunktyPomiarowe_SelectedPageIndex,
			frmPunktyPomiarowe_SelectenName,
			
			frmPunktyPomiarowe_Punkty_InsertCount,
			
			frmPunktyPomiarowe_Punkty_NumericStartWith,
			frmPunktyPomiarowe_Punkty_NumericOn,
			
			frmPunktyPomiarowe_Punkty_Create_Standard_Row,
			frmPunktyPomiarowe_Punkty_Opcje_AskIfNew,
			frmPunktyPomiarowe_Punkty_Opcje_AddAutomaticIfNew,
			frmPunktyPomiarowe_Punkty_Opcje_InteligentFilterPoint,
			frmPunktyPomiarowe_Punkty_Opcje_PanelCollaps,

            frmPunktyPomiarowe_Punkty_AddAsNewRow,
            frmPunktyPomiarowe_Punkty_FillOnlyEmpty,

			frmPunktyPomiarowe_Grupa_Create_Standard_Row,

			frmEditTitleRow_Tytuly_Opcje_AskIfNew,
			frmEditTitleRow_tytuly_Opcje_AddAutomaticIfNew,

			mainForm_PastOnlyIfEmpty,

			NumberProtocolMask,
			NumberNextProtocol,
			NumberPrzedrostekProtocol,
			
			DefaultLogoCompany,
            LogoEmpty,
			
			StatystykiProtocolAutoObiectList,
			StatystykiProtocolTreeObiectList,
			StatystykiProtocolTitleRowObiectList,
			
			showInfoRowEnable,
			
			

			fakturaNIP,
			fakturaKonto,

			frmAutoFillTextBox_Text,
			frmAutoFillTextBox_Number,
			frmAutoFillTextBox_Numering,
			frmAutoFillTextBox_Value,
			frmAutoFillTextBox_Value_Offset,
			frmAutoFillTextBox_Value_Unit,
			frmAutoFillTextBox_Value_Offseting,

			frmAutoFillTextBox_PunktPomiarowy,
			frmAutoFillTextBox_PunktPomiarowy_Number,
			frmAutoFillTextBox_PunktPomiarowy_Numering,

			frmAutoFillTextBox_Fuse,

			frmAutoFill_cellFillMetod,
			frmAutoFill_columnFillMetod,
			frmAutoFill_numeringFillMetod,


			doubleRowAsNewRow,
			doubleRowFillOnlyEmptyCell,


			FazaGeneratorValue,
			FazaGeneratorValueUnit,
			FazaGeneratorDelta,
			FazaGeneratorDeltaUnit,
			FazaGeneratorFillName,
			FazaGeneratorAddAsNewRow,
			FazaGeneratorAddOnEnd,
			FazaGeneratorAddCount,

			obiectBadaniaControl_CascadeMenu,
			
			AutoSaveInterval,
            UseUserPrintStyle,
			compatibleWithMPI530
		}
		/// <summary>
		/// Member names become the last part of constant keys, so the same renaming rule as for
		/// settingElement applies.
		/// </summary>
		public enum ConstansValue
		{
			Un,
			Ul,
			Uo,
			ta,
			Ko,
			Ra,
			Ra1,
			Uiso,
			Kg,
			Roa,
			Rpoa,
			Rra,
			Rpea,
			temp,
			wilg,
			s,
			l,
			izolacja
			
		}	
		/// <summary>
		/// Plain holder for three flags. The initializers only matter for instances created
		/// directly, because the autoFinger getter overwrites all three from storage.
		/// </summary>
		public class autoFingerOptions
		{
			public bool enable = true;
			public bool goToOnlyEmpty = true;
			public bool autoEdit = false;
		}
        #endregion

        private Napisy _defaultSetting;

        public userProgramSettingClass(string manualLoacalisation, Napisy defaultSetting)
            : base(false, manualLoacalisation)
        {
            this._defaultSetting = defaultSetting;
            this.ustawieniaEtykiet = new BraroRa.Wydruki.ClassPrintControlkiTools.wymiaryEtykietyClass(this);
            // Runs after the base constructor, so the store is already usable when the
            // cascade-menu flag is read.
            PreloadPopularSetting();
        }
        /// <summary>
        /// No defaults are written to storage. Every getter supplies its own fallback instead, so a
        /// missing entry never needs to exist.
        /// </summary>
        public override void FillDefaultSetting()
        {
        }

		#region WczytaniePopularnychWartosci
		/// <summary>
		/// Copies the stored cascade-menu flag into a plain field once. Later changes to the stored
		/// entry are not seen unless this is called again, and assigning the field does not persist
		/// anything.
		/// </summary>
		public void PreloadPopularSetting()
		{

			this.obiectBadanie_ContekstMenuKaskada = GetValue(settingElement.obiectBadaniaControl_CascadeMenu, false);
 
		}
		#endregion

		#region POPULARNE GetValue
		/// <summary>
		/// For example, settingElement.lastOpenFile is read from the key "THIS.lastOpenFile".
		/// </summary>
		public string GetValue(settingElement key, string defaultValue)
		{
			return GetValue(popularelementKey + key.ToString(), defaultValue);
		}




		/// <summary>
		/// Parsing and the fallback on bad text are left to the base typed getters.
		/// </summary>
		public int GetValue(settingElement key, int defaultValue)
		{
			return GetIntValue(popularelementKey + key.ToString(), defaultValue);
		}
		public bool GetValue(settingElement key, bool defaultValue)
		{
			return GetBoolValue(popularelementKey + key.ToString(), defaultValue);
		}
		#endregion

		#region POPULARNE SetValue
		public void SetValue(settingElement key, string value)
		{
			SetValue(popularelementKey + key.ToString(), value);
		}
		/// <summary>
		/// The int, decimal and bool setters write through AddValue with true, while the string
		/// setter goes through SetValue. A bool is stored as "True" or "False", which the
		/// TrueString comparisons and bool.TryParse calls in this class read back.
		/// </summary>
		public void SetValue(settingElement key, int value)
		{
			AddValue(popularelementKey + key.ToString(), value.ToString(), true);
		}
		/// <summary>
		/// decimal.ToString() formats with the current culture, so the stored text can use a comma
		/// as the decimal separator.
		/// </summary>
		public void SetValue(settingElement key, decimal value)
		{
			AddValue(popularelementKey + key.ToString(), value.ToString(), true);
		}
		public void SetValue(settingElement key, bool value)
		{
			AddValue(popularelementKey + key.ToString(), value.ToString(), true);
		}
		#endregion

		public void DeleteValue(settingElement key)
		{
			DeleteValue(popularelementKey + key.ToString());
		}

		#region Stale
		/// <summary>
		/// Key example: if tablica converts to the text "X", asking for Un reads "THIS.X.Un".
		/// </summary>
		public decimal GetConstansValue(TableAndElements tablica, ConstansValue wartoscName, decimal defaultValue)
		{
			return GetDecimalValue(popularelementKey + tablica + "." + wartoscName.ToString(), defaultValue);
		}
		public string GetConstansValue(TableAndElements tablica, ConstansValue wartoscName, string defaultValue)
		{
			return GetValue(popularelementKey + tablica + "." + wartoscName.ToString(), defaultValue);
		}
		/// <summary>
		/// Unlike SetValue(settingElement, decimal), this goes through the string SetValue, not
		/// AddValue.
		/// </summary>
		public void SetConstansValue(TableAndElements tablica, ConstansValue wartoscName, decimal value)
		{
			SetValue(popularelementKey + tablica + "." + wartoscName.ToString(), value.ToString());
		}
		public void SetConstansValue(TableAndElements tablica, ConstansValue wartoscName, string value)
		{
			SetValue(popularelementKey + tablica + "." + wartoscName.ToString(), value);
		}
		#endregion

		/// <summary>
		/// Shared prefix of every enum-based key. Changing it would hide all previously saved
		/// values. The raw keys "autoFinger.*" and "autoSymbol" do not use it.
		/// </summary>
		const string popularelementKey = "THIS.";

		#region Wartoœci:
		
        #region interfaceLang
        public string interfaceLang
        {
            get
            {
                return GetValue(settingElement.interfaceLang, "PL");
            }
            set
            {
                SetValue(settingElement.interfaceLang, value);
            }
        }
        #endregion

        #region lastOpenDirectory
        public string lastOpenDirectory
        {
            get
            {
                // The fallback is the user's Personal (Documents) folder.
                return GetValue(settingElement.lastOpenDirectory, Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            }
            set
            {
                SetValue(settingElement.lastOpenDirectory, value);
            }
        }
        #endregion

		#region lastOpenFile
		public string lastOpenFile
		{
			get
			{
				return GetValue(settingElement.lastOpenFile, "");
			}
			set
			{
				SetValue(settingElement.lastOpenFile, value);
			}
		}
		#endregion

        #region AktywacjaDrzaweUstawien - TreeViev
		/// <summary>
		/// Backed by the NavigationBarShow entry, not by navigationBarTreeViewShow.
		/// </summary>
		public bool treeViewShow
		{
			get
			{
				return GetValue(settingElement.NavigationBarShow, true);
			}
			set
			{
				SetValue(settingElement.NavigationBarShow, value);
			}
		}
        #endregion

        #region AktywacjaCzêœci W NavigationBar formy g³ównej
        public bool navigationBarTreeViewShow
        {
            get
            {
                bool tryOut;
                // Read as text with "True" as default. Text that bool.TryParse rejects also falls
                // back to true.
                if (!bool.TryParse(GetValue(settingElement.navigationBarTreeViewShow, bool.TrueString), out tryOut))
                {
                    tryOut = true;
                }
                return tryOut;
            }
            set
            {
                SetValue(settingElement.navigationBarTreeViewShow, value.ToString());
            }
        }

        public bool navigationBarProtocolListShow
        {
            get
            {
                bool tryOut;
                if (!bool.TryParse(GetValue(settingElement.navigationBarProtocolListShow, bool.TrueString), out tryOut))
                {
                    tryOut = true;
                }
                return tryOut;
            }
            set
            {
                SetValue(settingElement.navigationBarProtocolListShow, value.ToString());
            }
        }
        #endregion


      


        #region UstawOdczytajLogo
        /// <summary>
        /// Has three outcomes. With the empty flag set it returns null, sciezka null and
        /// isProgramLogo false. If the stored path exists, it loads that file and returns the path.
        /// Otherwise it returns the built-in resource, sciezka "" and isProgramLogo true.
        /// Image.FromFile keeps the file open until the returned image is disposed.
        /// </summary>
        public Image LoadLogo(out bool isProgramLogo, out string sciezka)
        {
            Image image = null;
            if (LogoIsEmpty())
            {
                isProgramLogo = false;
                sciezka = null;
                return null;
            }
            string path = GetValue(settingElement.DefaultLogoCompany, "");
            if (File.Exists(path))
            {
                sciezka = path;
                image = Image.FromFile(path);
                isProgramLogo = false;
            }
            else
            {
                sciezka = "";
                image = Zasoby.LoadImage("Other.defaultLogo.png");
                isProgramLogo = true;
            }
            return image;
        }

        /// <summary>
        /// Copies the chosen file over "logo.png" in the data directory and stores that copy's path
        /// through the global Program.bazaDanych.userProgramSetting instance. A missing source or
        /// any exception leaves the settings as they were.
        /// </summary>
        public void SetManualLogo(string path)
        {
            if (File.Exists(path))
            {
                try
                {
                    string backup = Program.bazaDanych.katalogDanychNoLang + "logo.png";
                    File.Copy(path, backup, true);
                    Program.bazaDanych.userProgramSetting.SetValue(settingElement.DefaultLogoCompany, backup);
                    SetValue(settingElement.LogoEmpty, false);
                }
                catch { }
            }
        }

        public void SetEmptyLogo()
        {
            // Order matters: DeleteManualLogo clears LogoEmpty, so the flag must be set
            // afterwards.
            DeleteManualLogo();
            SetValue(settingElement.LogoEmpty, true);
        }

        public bool LogoIsEmpty()
        {
            return GetValue(settingElement.LogoEmpty, false);
        }

        public void DeleteManualLogo()
        {
            string path = Program.bazaDanych.userProgramSetting.GetValue(settingElement.DefaultLogoCompany, "");
            Program.bazaDanych.userProgramSetting.DeleteValue(settingElement.DefaultLogoCompany);
            // The file is deleted only when it lies under the data directory. A stored path
            // pointing elsewhere is just forgotten.
            if (File.Exists(path) && path.StartsWith(Program.bazaDanych.katalogDanychNoLang))
            {
                File.Delete(path);
            }
            // With no path and the flag cleared, the next load falls back to the built-in logo.
            SetValue(settingElement.LogoEmpty, false);
        }

        /// <summary>
        /// Same decision as the overload with out parameters, but the fallback comes from
        /// Zasoby.LoadDefaultLogo.
        /// </summary>
        public Image LoadLogo()
        {
            Image image = null;
            if (LogoIsEmpty())
            {
                return null;
            }
            string path = Program.bazaDanych.userProgramSetting.GetValue(settingElement.DefaultLogoCompany, "");
            if (File.Exists(path))
            {
                image = Image.FromFile(path);
            }
            else
            {
                image = Zasoby.LoadDefaultLogo();
            }
            return image;
        }
        #endregion


        #region uchwyt Móc AutoPalcem
		/// <summary>
		/// Null until the first read of autoFinger loads it.
		/// </summary>
		protected autoFingerOptions _autoFinger;
		public autoFingerOptions autoFinger
		{
			get
			{
				if (_autoFinger == null) 
				{
					_autoFinger = new autoFingerOptions();
					// Comparison with TrueString is exact and case-sensitive, so stored text such
					// as "true" reads as false.
					_autoFinger.enable = GetValue("autoFinger.Enable", bool.TrueString) == bool.TrueString;
					_autoFinger.goToOnlyEmpty = GetValue("autoFinger.goToOnlyEmpty", bool.TrueString) == bool.TrueString;
					_autoFinger.autoEdit = GetValue("autoFinger.autoEdit", bool.FalseString) == bool.TrueString;
					
				}
				return _autoFinger;
			}
			set
			{
				// The given object becomes the cache. Changing its fields later is not saved until
				// it is assigned again, and a null value throws on the next line.
				_autoFinger = value;
				SetValue("autoFinger.Enable", _autoFinger.enable.ToString());
				SetValue("autoFinger.goToOnlyEmpty", _autoFinger.goToOnlyEmpty.ToString());
				SetValue("autoFinger.autoEdit", _autoFinger.autoEdit.ToString());
			}
		}
        #endregion

        #region AutoSymbol - metoda za³¹czania symbolu elementu automatycznie
		/// <summary>
		/// Null until first read. Stored under the unprefixed key "autoSymbol", with a missing
		/// entry meaning true.
		/// </summary>
		protected bool? autoSymbol;
		public bool AutoSymbol
		{
			get
			{
				if (!autoSymbol.HasValue) autoSymbol = GetValue("autoSymbol", bool.TrueString) == bool.TrueString;
				return autoSymbol.Value;
			}
			set
			{
				autoSymbol = value;
				SetValue("autoSymbol", autoSymbol.Value.ToString());
			}

		}
        #endregion

        #region wsteczna kompatybilnoœæ z MPI530
        protected bool? compatibleWithMPI530;
        public bool CompatibleWithMPI530
        {
            get
            {
                // Uses the prefixed enum key but reads it as text, so only the exact text "True"
                // gives true. A missing entry gives false.
                if (!compatibleWithMPI530.HasValue) compatibleWithMPI530 = GetValue(settingElement.compatibleWithMPI530, bool.FalseString) == bool.TrueString;
                return compatibleWithMPI530.Value;
            }
            set
            {
                compatibleWithMPI530 = value;
                SetValue(settingElement.compatibleWithMPI530, compatibleWithMPI530.Value.ToString());
            }

        }
        #endregion
        public bool showInfoRowEnable
        {
            get
            {
                bool tryOut;
                // A missing entry gives true, but unparsable text gives false, unlike the
                // navigation bar getters.
                if (!bool.TryParse(GetValue(settingElement.showInfoRowEnable, bool.TrueString), out tryOut))
                {
                    tryOut = false;
                }
                return tryOut;
            }
            set
            {
                SetValue(settingElement.showInfoRowEnable, value.ToString());
            }
        }


        #region Statystyki protokolu przy ObiekcieBadania
        public bool StatystykiProtocolAutoObiectList
        {
            get
            {
                // These three use the base bool getter with true as the default.
                return GetValue(settingElement.StatystykiProtocolAutoObiectList, true);
            }
            set
            {
                SetValue(settingElement.StatystykiProtocolAutoObiectList, value);
            }
        }
        public bool StatystykiProtocolTreeObiectList
        {
            get
            {
                return GetValue(settingElement.StatystykiProtocolTreeObiectList, true);
            }
            set
            {
                SetValue(settingElement.StatystykiProtocolTreeObiectList, value);
            }
        }
        public bool StatystykiProtocolTitleRowObiectList
        {
            get
            {
                return GetValue(settingElement.StatystykiProtocolTitleRowObiectList, true);
            }
            set
            {
                SetValue(settingElement.StatystykiProtocolTitleRowObiectList, value);
            }
        }
        #endregion

        #region Ustawienia Wydruków
        /// <summary>
        /// Filled only by PreloadPopularSetting. Writing this field does not persist it.
        /// </summary>
        public bool obiectBadanie_ContekstMenuKaskada;
        /// <summary>
        /// Created in the constructor with this instance passed in.
        /// </summary>
        public BraroRa.Wydruki.ClassPrintControlkiTools.wymiaryEtykietyClass ustawieniaEtykiet;
        #endregion

		#endregion
    }
}
