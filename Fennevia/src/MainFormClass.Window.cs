/*
 * Wires the main window's ribbon, application-menu and keyboard handlers to the open protocol
 * (Program.protokol) and to the table form (formaZTabela); most handlers do nothing while either
 * is null. On first show the window checks registration, tries to open a file passed as a "/o:"
 * start argument, falls back to the start page, picks the instance type and starts an update check
 * whose callback is UpdateWindowShow. SetEnableState and SetCheckedState let other code change
 * ribbon buttons by their Tag string, and the status-bar methods give a small progress API.
 * Autosave is a two-stage chain: timer1 ticks at the configured interval, and each tick subscribes
 * Application_Idle, which unsubscribes itself and saves a modified protocol once the UI is idle.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

using Fennevia.Pomocnicze;

using Fennevia;
using Fennevia.KontrolkiGlowne;
using Fennevia.KontrolkiGlowne.kontrolki;
using Fennevia.DastawcyDanych;
using Fennevia.DastawcyDanych.BazaDanych;
using Fennevia.DastawcyDanych.BazaDanych.UniwersalData;
using Fennevia.KontrolkiGlowne.FirstStart;

namespace Fennevia
{
	public partial class MainFormClass : KryptonForm
	{
#region   aktualizacj¹ okna gdy wczytano nowy detal
		/// <summary>
		/// Asks for a row count before duplicating; the sender is cast to KryptonContextMenuItem,
		/// so this handler must only be attached to context-menu items, whose text becomes the
		/// dialog caption.
		/// </summary>
		public void doubleManyOnEnd_Click(object sender, EventArgs e)
		{
			if (formaZTabela == null) return;

			// Starts at 2 and is passed by ref, so the dialog shows 2 as its initial value and
			// writes back the chosen count; rows are duplicated only when SetIlosc returns true.
			int Ilosc = 2;
			if (KontrolkiGlowne.frmIlosc.SetIlosc(ref Ilosc, ((KryptonContextMenuItem)sender).Text, false))
				formaZTabela.DoubleRow(Ilosc, true, true, false);
		}
		/// <summary>
		/// Same duplication as the handler above with a fixed count of 1 and the same flags.
		/// </summary>
		public void doubleToEnd_Click(object sender, EventArgs e)
		{
			if (formaZTabela == null) return;

			formaZTabela.DoubleRow(1, true, true, false);
		}
		private void autoFillButton_Click(object sender, EventArgs e)
		{
			if (formaZTabela == null) return;

			formaZTabela.AutoFill();
		}
		private void buttonRemark_Click(object sender, EventArgs e)
		{
			if (formaZTabela == null) return;

			formaZTabela.Uwagi();
		}
		private void buttonTableConfig_Click(object sender, EventArgs e)
		{
			if (formaZTabela == null) return;

			Cursor = Cursors.WaitCursor;

			formaZTabela.EditTableColumnOptions();

			Cursor = Cursors.Default;
		}
		private void autoSymbolFillButton_Click(object sender, EventArgs e)
		{
			if (formaZTabela == null) return;

			formaZTabela.AutoSymbolRename();
		}
		private void buttonRowInfo_Click(object sender, EventArgs e)
		{
			// The setting is stored even with no table open, so a table opened later can read it;
			// the table itself is updated only when the click came from a ribbon button.
			Program.bazaDanych.userProgramSetting.showInfoRowEnable = buttonRowInfo.Checked;
			if (formaZTabela == null) return;
			if (sender is KryptonRibbonGroupButton)
			{ formaZTabela.ColumnRowInfoEnable(buttonRowInfo.Checked); }
		}

		private void MainFormClass_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the close when ZamknijProtokol returns false keeps the window open.
			if (!ZamknijProtokol())
				e.Cancel = true;
		}

		/// <summary>
		/// Registration must be checked before the instance type is chosen, because the choice
		/// reads Registration.UserName.
		/// </summary>
		private void MainFormClass_Shown(object sender, EventArgs e)
		{
			Program.FixDisplay(this);

			//Sprawdzanie danych rejestracyjnych
			Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));

			// The start page appears only when no file was opened from the start arguments.
			if (!AnaliseAndRunStartTask())
			{
				ShowStartControlChild(); //pokazywanie strony pocz¹tkowej
			}

			// The user name is lowercased before the substring test, so the match ignores case;
			// every other name gives the Normal instance.
			if (Registration.UserName.ToLower().Contains("meldanex"))
			{
				Program.SetInstanceType(Program.ProgramInstances.RoadLighting);
			}
			else
			{
				Program.SetInstanceType(Program.ProgramInstances.Normal);
			}

			//Aktualizacja
			About.About.CheckExistsNewWersion(About.About.Programs.PomiaryCzasu, Application.ProductVersion, Program.interfaceLang.WczytajJezyk(), UpdateWindowShow);
		}

		private void MainFormClass_Load(object sender, EventArgs e)
		{
			// The form background follows the Krypton global palette's client colour, so it
			// matches the current theme.
			BackColor = Program.kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
			groupMPI530.Visible = Program.ShowMPI530;
		}
#endregion
#region Navigation bar
		private void MainFormClass_KeyDown(object sender, KeyEventArgs e)
		{
			// Modifiers must equal Control exactly, so Ctrl+Shift+Z or Ctrl+Alt+V do not match.
			// The key press is suppressed even when no protocol is open; only Ctrl+V also sets
			// Handled.
			if (e.Modifiers == (Keys.Control))
			{//CTRL
				switch (e.KeyCode)
				{
					case Keys.Z:
						if (Program.protokol != null) buttonUndo_Click(buttonUndo, new EventArgs());
						e.SuppressKeyPress = true;
						break;
					case Keys.V:
						if (Program.protokol != null) buttonPast_Click(buttonPast, new EventArgs());
						e.SuppressKeyPress = true;
						e.Handled = true;
						break;
				}
			}
		}
		private void NavigationBarUndoRefresch()
		{
			if (navigator != null) navigator.ReloadAfterUndo();
		}
		/// <summary>
		/// The navigation bar is created once and kept; later calls only re-apply the collapsed
		/// state of Panel1 from the tree-view setting.
		/// </summary>
		private void ShowNavigationBar()
		{
			if (navigator == null)
			{
				navigator = new KontrolkiGlowne.navigationBar.navigationControlClass();
				navigator.Dock = DockStyle.Fill;
				navigator.ShowPage();
				obszarRoboczy.Panel1.Controls.Add(navigator);

				// The toggle button is synchronised with the setting only when the bar is created.
				buttonShowTableNavigationBar.Checked = Program.bazaDanych.userProgramSetting.treeViewShow;
			}

			obszarRoboczy.Panel1Collapsed = !Program.bazaDanych.userProgramSetting.treeViewShow;
		}
		/// <summary>
		/// Nulling the field after Dispose makes the next ShowNavigationBar build a fresh bar.
		/// </summary>
		private void DisposeNavigationBar()
		{
			if (navigator != null)
			{
				navigator.Dispose();
				navigator = null;
			}
		}
#endregion
#region  menu Start
		private void buttonProgramOptions_Click(object sender, EventArgs e)
		{
			frmProgramOptions.ShowOptions();

			// The autosave interval may have changed in the options dialog, so the timer is
			// reconfigured, but only while a protocol is open.
			if (Program.protokol != null) InitialiseAutoSave();
		}
		private void startMenuRegistration_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			Registration.ShowRegistrationForm();
			// Registration is re-read after the dialog so that details entered there take effect
			// at once.
			Registration.CheckRegisterData(Program.Lang.ReadString("MainFormClass", "RegisterFor", "RegisterFor"));

			Cursor = Cursors.Default;
		}
        public void UpdateWindowShow()
        {
            // When RunFrmUpdate returns true the main window closes, which still passes through
            // FormClosing and can be cancelled by ZamknijProtokol.
            if (About.About.RunFrmUpdate(Program.bazaDanych.userProgramSetting.interfaceLang, About.About.Programs.PomiaryCzasu, Application.ProductVersion))
                Close();
        }
        private void startMenuUpdate_Click(object sender, EventArgs e)
        {
            UpdateWindowShow();
        }
		private void startMenuHelp_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			try
			{
				// The help file sits beside the current language XML: a language file at
				// X\lang\en.xml gives X\lang\help.pdf.
				string Path = langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang);
				Path = System.IO.Path.GetDirectoryName(Path);
				Path += "\\help.pdf";

				if (System.IO.File.Exists(Path))
				{
					System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path));
					// Blocks the UI thread for three seconds, keeping the wait cursor visible
					// while the PDF viewer starts.
					System.Threading.Thread.Sleep(3000);
				}
				else
					KryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "helpIsnt", "helpIsnt"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch { }

			// Any exception from building the path or starting the viewer is swallowed, and the
			// cursor is restored either way.
			Cursor = Cursors.Default;
		}
		private void startMenuAboutWelcome_Click(object sender, EventArgs e)
		{
			frmFirstStart frm = new frmFirstStart();
			if (frm.ShowDialog() == DialogResult.Cancel) return;


			// The import runs only when the dialog was not cancelled and its import flag is set.
			if (frm.importFromPE4)
			{//import danych z PE4
				KontrolkiGlowne.importDanych.frmImportDataFromPE4.importDataFromPE4();
			}

			frm.Dispose();
		}
		private void startMenuAbout_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			string registrationInfo = Registration.GetFullInfo();
			About.About.RunFrmAbout(Program.interfaceLang.WczytajJezyk(), About.About.Programs.PomiaryCzasu, Application.ProductVersion, registrationInfo);

			Cursor = Cursors.Default;
		}
		private void startMenuNew_Click(object sender, EventArgs e)
		{
			CreateNew(null);
		}
		private void startMenuOpen_Click(object sender, EventArgs e)
		{
			OtworzProtokol(null);
		}
		private void startMenuSave_Click(object sender, EventArgs e)
		{
			buttonSave_Click(buttonSave, new EventArgs());
		}
		private void startMenuSaveAs_Click(object sender, EventArgs e)
		{
			buttonSaveAs_Click(buttonSaveAs, new EventArgs());
		}
		private void startMenuPrint_Click(object sender, EventArgs e)
		{
			// This entry is guarded, while the preview entry below is not, because
			// kryptonRibbon_AppButtonMenuOpening disables the preview whenever no protocol is
			// open.
			if (Program.protokol != null) buttonPrint_Click(buttonPrint, new EventArgs());
		}
		private void startMenuPrint_PreviewProtocol_Click(object sender, EventArgs e)
		{
			buttonPrint_Click(buttonPrint, new EventArgs());
		}
		private void startMenuPrint_Controls_Click(object sender, EventArgs e)
		{
			buttonKontrolki_Click(buttonKontrolki, new EventArgs());
		}
		/// <summary>
		/// The recent list is rebuilt each time the menu opens; each entry's Tag holds the path
		/// that recentDocument_Click reads back.
		/// </summary>
		private void kryptonRibbon_AppButtonMenuOpening(object sender, CancelEventArgs e)
		{
			//Wczytywanie ostatnio otwartych
			kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Clear();

			List<bazaDanychClass.ostatnioOtwartyPlik> ListaOstatnio = Program.bazaDanych.ListaOstatnioOtwartychGet;
			for (int i = 0; i < ListaOstatnio.Count; i++)
			{
				KryptonRibbonRecentDoc doc = new KryptonRibbonRecentDoc();
				doc.Text = ListaOstatnio[i].path;
				doc.Tag = ListaOstatnio[i].path;
				doc.Click += new EventHandler(recentDocument_Click);

				kryptonRibbon.RibbonAppButton.AppButtonRecentDocs.Add(doc);
			}

			// The protocol-dependent entries are re-enabled on every opening, so they follow
			// whether a protocol is currently loaded.
			startMenuSave.Enabled = Program.protokol != null;
			startMenuSaveAs.Enabled = Program.protokol != null;
			startMenuPrint_PreviewProtocol.Enabled = Program.protokol != null;
			startMenuPrint.SplitSubMenu = Program.protokol != null;
			startMenuCloseProtocol.Enabled = Program.protokol != null;
		}
		private void startMenuHarmonogram_Click(object sender, EventArgs e)
		{
			buttonHarmonogram_Click(buttonHarmonogram, new EventArgs());
		}
		private void buttonCloseApplication_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void startMenuCloseProtocol_Click(object sender, EventArgs e)
		{
			// Passes null sender and arguments, so buttonCloseProtocol_Click must not depend on
			// either.
			if (Program.protokol != null) buttonCloseProtocol_Click(null, null);
		}
		private void startMenuIportFromPE4_Click(object sender, EventArgs e)
		{
			KontrolkiGlowne.importDanych.frmImportDataFromPE4.importDataFromPE4();
		}
		private void recentDocument_Click(object sender, EventArgs e)
		{
			if (sender is KryptonRibbonRecentDoc)
			{
				// A recent entry whose file no longer exists is ignored without a message.
				if (!File.Exists(((KryptonRibbonRecentDoc)sender).Tag.ToString())) return;

				Program.mainForm.OtworzProtokol(((KryptonRibbonRecentDoc)sender).Tag.ToString());
			}
		}
#endregion
		/// <summary>
		/// Finds a ribbon button by its Tag string and sets Enabled. buttonDelete is tested first
		/// and needs a non-null Tag. Only buttons inside Triple and Lines containers are searched;
		/// the walk stops at the first match, so duplicate tags affect only the first button, and a
		/// name with no match does nothing.
		/// </summary>
		public void SetEnableState(string controlName, bool enable)
		{
			if (controlName == buttonDelete.Tag.ToString())
			{
				buttonDelete.Enabled = enable;
				return;
			}

			for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
			{
				for (int j = 0; j < kryptonRibbon.RibbonTabs[i].Groups.Count; j++)
				{
					for (int k = 0; k < kryptonRibbon.RibbonTabs[i].Groups[j].Items.Count; k++)
					{
						if (kryptonRibbon.RibbonTabs[i].Groups[j].Items[k] is KryptonRibbonGroupTriple)
						{
							KryptonRibbonGroupTriple _grup = (KryptonRibbonGroupTriple)kryptonRibbon.RibbonTabs[i].Groups[j].Items[k];

							for (int l = 0; l < _grup.Items.Count; l++)
							{
								if (_grup.Items[l] is KryptonRibbonGroupButton && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag != null && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag.ToString() == controlName)
								{
									((KryptonRibbonGroupButton)_grup.Items[l]).Enabled = enable;
									return;
								}
							}
						}
						else if (kryptonRibbon.RibbonTabs[i].Groups[j].Items[k] is KryptonRibbonGroupLines)
						{
							KryptonRibbonGroupLines _grup = (KryptonRibbonGroupLines)kryptonRibbon.RibbonTabs[i].Groups[j].Items[k];

							for (int l = 0; l < _grup.Items.Count; l++)
							{
								if (_grup.Items[l] is KryptonRibbonGroupButton && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag != null && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag.ToString() == controlName)
								{
									((KryptonRibbonGroupButton)_grup.Items[l]).Enabled = enable;
									return;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same search as SetEnableState but sets Checked, and without the buttonDelete shortcut.
		/// </summary>
		public void SetCheckedState(string controlName, bool enable)
		{
			for (int i = 0; i < kryptonRibbon.RibbonTabs.Count; i++)
			{
				for (int j = 0; j < kryptonRibbon.RibbonTabs[i].Groups.Count; j++)
				{
					for (int k = 0; k < kryptonRibbon.RibbonTabs[i].Groups[j].Items.Count; k++)
					{
						if (kryptonRibbon.RibbonTabs[i].Groups[j].Items[k] is KryptonRibbonGroupTriple)
						{
							KryptonRibbonGroupTriple _grup = (KryptonRibbonGroupTriple)kryptonRibbon.RibbonTabs[i].Groups[j].Items[k];

							for (int l = 0; l < _grup.Items.Count; l++)
							{
								if (_grup.Items[l] is KryptonRibbonGroupButton && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag != null && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag.ToString() == controlName)
								{
									((KryptonRibbonGroupButton)_grup.Items[l]).Checked = enable;
									return;
								}
							}
						}
						else if (kryptonRibbon.RibbonTabs[i].Groups[j].Items[k] is KryptonRibbonGroupLines)
						{
							KryptonRibbonGroupLines _grup = (KryptonRibbonGroupLines)kryptonRibbon.RibbonTabs[i].Groups[j].Items[k];

							for (int l = 0; l < _grup.Items.Count; l++)
							{
								if (_grup.Items[l] is KryptonRibbonGroupButton && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag != null && ((KryptonRibbonGroupButton)_grup.Items[l]).Tag.ToString() == controlName)
								{
									((KryptonRibbonGroupButton)_grup.Items[l]).Checked = enable;
									return;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Passes the two-argument overload as the callback that receives the off and on times.
		/// </summary>
		public void UpdateHarmonogramNotification()
		{
			Program.bazaDanych.Harmonogram.RuncheckNotification(UpdateHarmonogramNotification);
		}
		/// <summary>
		/// With both times zero the status item shows the normal text in the palette colour.
		/// Otherwise the template's %1% and %2% are filled, e.g. offTime 3 and inTime 5 become "3"
		/// and "5", and a new notification window is created and stored in tip on each call.
		/// </summary>
		private void UpdateHarmonogramNotification(long offTime, long inTime)
		{
			if (offTime == 0 && inTime == 0)
			{
				toolStripHarmonogramState.Text = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotification1", "HarmonogramNotification1");
                toolStripHarmonogramState.ForeColor = Program.kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.StatusStripItemNormal, PaletteState.Normal);
				return;
			}

			toolStripHarmonogramState.ToolTipText = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotification2", "HarmonogramNotification2")
				.Replace("%1%", offTime.ToString())
				.Replace("%2%", inTime.ToString());
			// Replacing "\n-" with a space turns the multi-line tooltip into a single status-bar
			// line.
			toolStripHarmonogramState.Text = toolStripHarmonogramState.ToolTipText.Replace("\n-", " ");
			toolStripHarmonogramState.ForeColor = Color.Red;
			toolStripHarmonogramState.AutoToolTip = true;

			tip = new frmHarmonogramNotification();
			tip.Title = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotificationTitle", "HarmonogramNotificationTitle");
			tip.InfoText = Program.interfaceLang.ReadString(this.Name, "HarmonogramNotification2", "HarmonogramNotification2");
			tip.SetTexst(offTime, inTime);
			tip.Show(this);
		}
		private void statusStrip_Resize(object sender, EventArgs e)
		{
		}
		private void toolStripHarmonogramState_Click(object sender, EventArgs e)
		{
			buttonHarmonogram_Click(sender, e);
		}

        public void ShowProgresBar(string text, int maxValue)
        {
            statusLabel.Text = text;
            statusPogressBar.Value = 0;
            statusPogressBar.Maximum = maxValue;

            statusPogressBar.Visible = true;

            statusLabel.Visible = true;

            statusStrip.Refresh();
        }
        public void ShowStatusBarText(string text)
        {
            statusLabel.Text = text;

            statusLabel.Visible = true;

            statusStrip.Refresh();
        }
        public void SetProgresBar(int value)
        {
            // Values above Maximum are clamped to it; values below Minimum are not clamped.
            if (statusPogressBar.Maximum < value) value = statusPogressBar.Maximum;
            
            statusPogressBar.Value = value;
        }
        public void HideProgresBar()
        {
            statusLabel.Visible = false;
            statusPogressBar.Visible = false;
        }

		private bool AnaliseAndRunStartTask()
		{
			if (startArguments.Length > 0)
			{
				for (int i = 0; i < startArguments.Length; i++)
				{
					if (startArguments[i].StartsWith("/o:"))
					{//wczytywanie pliku
						// For /o:"C:\a b.prt", Substring(3) removes the prefix, Trim removes the
						// quotes and GetFullPath resolves a relative path against the current
						// directory; a missing file is skipped and the next argument tried.
						string Path = System.IO.Path.GetFullPath(startArguments[i].Substring(3).Trim('"'));

						if (File.Exists(Path))
						{
							OtworzProtokol(Path);
							startArguments = null;
							return true;
						}
					}

				}
			}

			// startArguments is nulled on both paths, so a second call would fail on Length; this
			// method suits a single call at first show.
			startArguments = null;
			return false;
		}

		private void InitialiseAutoSave()
		{
			// A value of -1, also the default, turns autosave off; otherwise minutes become
			// milliseconds, e.g. 5 gives 300000.
			int minute = Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.AutoSaveInterval, -1);

			if (minute == -1)
			{
				timer1.Enabled = false;
			}
			else
			{
				timer1.Interval = minute * 60 * 1000;
				timer1.Enabled = true;
			}
		}
		/// <summary>
		/// Also removes a pending idle handler, so a tick that already fired does not save after
		/// autosave is switched off.
		/// </summary>
		private void OffAutoSave()
		{
			timer1.Enabled = false;
			Application.Idle -= Application_Idle;
		}
		/// <summary>
		/// The tick does not save directly; it defers to Application_Idle so the save runs when the
		/// message queue is empty. With no protocol open the timer stops itself.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (Program.protokol == null)
			{
				timer1.Enabled = false;
				return;
			}

			Application.Idle += Application_Idle;
		}
		/// <summary>
		/// Synchronized locks on this form instance. The handler unsubscribes first, so one
		/// subscription leads to at most one save, and saves only a protocol marked modified.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		private void Application_Idle(object sender, EventArgs e)
		{
			Application.Idle -= Application_Idle;

			if (Program.protokol != null && Program.protokol.isModified)
			{
				Cursor = Cursors.WaitCursor;

				ShowStatusBarText(Program.interfaceLang.ReadString(this.Name, "AutoSave", "AutoSave"));
				// Layout is suspended on every open form during the save and resumed afterwards;
				// HideProgresBar then hides the autosave text.
				for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++) System.Windows.Forms.Application.OpenForms[i].SuspendLayout();
				Program.protokol.Save();
				for (int i = 0; i < System.Windows.Forms.Application.OpenForms.Count; i++) System.Windows.Forms.Application.OpenForms[i].ResumeLayout();
				HideProgresBar();

				Cursor = Cursors.Default;
			}
		}
	}
}
