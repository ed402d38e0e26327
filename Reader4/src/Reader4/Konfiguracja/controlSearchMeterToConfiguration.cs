/*
 * Lets the user search serial ports for meters, pick one of the found meters, test the connection
 * to it and open its configuration screen. A one-second timer polls the port count and rebuilds
 * the port drop-down, which always offers an Auto entry first. A search locks the controls and
 * hands _managerFietchera_onEndFind to j.FindStart; that callback fills the result panel with one
 * check button per device. Clicking a device button chains RunTestConnection, EndTestConnection,
 * RunReadConfiguration and EndAnalisingMeter, each passing control on through a callback, and
 * curentMeter carries the chosen device between them. The chain ends by opening a model-specific
 * configuration control on the host frmKonfiguracja.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Reader4.OdczytZMiernika;
using Telbetor;

namespace Reader4.Konfiguracja
{
	/// <summary>
	/// Search-and-select page built on baseControlReadFromMeter; the l, i and j fields it uses are
	/// assigned in the constructor.
	/// </summary>
	internal class controlSearchMeterToConfiguration : baseControlReadFromMeter
	{
		private KryptonGroup kryptonGroup1;
		private TableLayoutPanel tableLayoutPanel1;
		private KryptonLabel labelCOMCount;
		private KryptonButton buttonStartSearch;
		private KryptonLabel labelFoundedMeter;
		private KryptonGroup kryptonGroup2;
		private FlowLayoutPanel foundListPanel;
		private System.Windows.Forms.Timer timer1;
		private ImageList meterIconList;
		private progressControlClass groupSearching;
        private KryptonLabel labelMeterModel;
        private KryptonComboBox comboBoxMeterModel;
        private KryptonDropButton buttonComPortList;
        private KryptonContextMenu menuComPortList;
        private KryptonContextMenuItems menuComPortListItems;
        /// <summary>
        /// Starts as "Auto" and is replaced by the localized text in the constructor; the port
        /// button shows this text whenever no concrete port is selected.
        /// </summary>
        private string autoText = "Auto";
        private string autoTextInfo = "";
        private string[] oldCOMPortList = new string[] { };
		/// <summary>
		/// -1 makes the first DetectCOMPortCount call always rebuild the port list, and item_Click
		/// resets it to force a rebuild.
		/// </summary>
		private int currentComPortCount = -1;
		/// <summary>
		/// Device of the last clicked result button; the test and analysis callbacks read it
		/// instead of their sender.
		/// </summary>
		private ClassManagerFietchera.MeterDevice curentMeter;
		#region initial
		/// <summary>
		/// Only builds the designer controls; l, i and j are not set and the timer is not started.
		/// </summary>
		public controlSearchMeterToConfiguration()
		{
			InitializeComponent();
		}

        public controlSearchMeterToConfiguration(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, System.Collections.Generic.Dictionary<MeterModel, string> mierniki)
        {
            // This call is required by the designer.
            InitializeComponent();
            // Palette, language and manager calls are skipped while the form designer hosts the
            // control.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                l = managerKryptona;

                BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                tableLayoutPanel1.BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelStandalone, PaletteState.Normal);
                groupSearching.BackColor = tableLayoutPanel1.BackColor;
                foundListPanel.BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelStandalone, PaletteState.Normal);

                j = managerFietchera;

                i = lang;
                i.WczytajAutoDlaKontenera(this.Controls, true, "controlSearchMeter");
                _titleLabel = i.ReadString("controlSearchMeter", "labelTitle", "labelTitle");
                autoText = i.ReadString("controlSearchMeter", "comPortAuto", "comPortAuto");
                autoTextInfo = i.ReadString("controlSearchMeter", "comPortAutoInfo", "comPortAutoInfo");
                // Fills the port list once before the timer's first tick, so the drop-down is
                // usable at once.
                DetectCOMPortCount();
                timer1.Start();
                System.Collections.Generic.List<ClassManagerFietchera.ModelMiernika> source = new System.Collections.Generic.List<ClassManagerFietchera.ModelMiernika>();
                ClassManagerFietchera.ModelMiernika miernikModel;
                foreach (System.Collections.Generic.KeyValuePair<MeterModel, string> ms in mierniki)
                {
                    miernikModel = new ClassManagerFietchera.ModelMiernika();
                    miernikModel.id = ms.Key;
                    miernikModel.nazwa = ms.Value;
                    source.Add(miernikModel);
                }
                // mierniki must not be empty, since setting SelectedIndex to 0 on an empty combo
                // box throws.
                source.Sort();
                comboBoxMeterModel.Items.AddRange(source.ToArray());
                comboBoxMeterModel.SelectedIndex = 0;
            }
        }

		protected override void DestroyHandle()
		{
			base.DestroyHandle();
		}
		#endregion
		#region Detekcja
		/// <summary>
		/// Builds the model list from j.SubportedMeters with an id-0 entry named Auto at the front,
		/// then selects that entry.
		/// </summary>
		private void DetectMeterList()
        {
            System.Collections.Generic.List<ClassManagerFietchera.ModelMiernika> source = j.SubportedMeters();
            source.Sort();
            ClassManagerFietchera.ModelMiernika miernikModel = new ClassManagerFietchera.ModelMiernika();
            miernikModel.id = 0;
            miernikModel.nazwa = "Auto";
            source.Insert(0, miernikModel);
            comboBoxMeterModel.Items.AddRange(source.ToArray());
            comboBoxMeterModel.SelectedIndex = 0;
        }
		/// <summary>
		/// Replaces each %n% placeholder in the meter description with a localized label; "%10%" to
		/// "%12%" are untouched by the "%1%" replacement because "%1%" does not occur inside them.
		/// </summary>
		private string ParseMeterInfo(string info)
		{
			return info
				.Replace("%1%", i.ReadString("meterInformation", "port", "port"))
				.Replace("%2%", i.ReadString("meterInformation", "serialNumber", "serialNumber"))
				.Replace("%3%", i.ReadString("meterInformation", "cellsCount", "cellsCount"))
				.Replace("%4%", i.ReadString("meterInformation", "bankCount", "bankCount"))
				.Replace("%5%", i.ReadString("meterInformation", "treeMemoryType", "treeMemoryType"))
				.Replace("%6%", i.ReadString("meterInformation", "noSubborted", "noSubborted"))
				.Replace("%7%", i.ReadString("meterInformation", "softVersion", "softVersion"))
				.Replace("%8%", i.ReadString("meterInformation", "softNotSubport", "softNotSubport"))
				.Replace("%9%", i.ReadString("meterInformation", "containsLogger", "containsLogger"))
                .Replace("%10%", i.ReadString("meterInformation", "connectionOn", "connectionOn"))
                .Replace("%11%", i.ReadString("meterInformation", "connectionOff", "connectionOff"))
                .Replace("%12%", i.ReadString("meterInformation", "containsSnapShot", "containsSnapShot"));
		}
        #endregion
        /// <summary>
        /// Does the port rebuild work only when j.COMPortCount differs from the stored count, so a
        /// tick with no change costs one call.
        /// </summary>
        private void DetectCOMPortCount()
		{
			int newValue = j.COMPortCount();
			if (newValue != currentComPortCount)
			{
				System.Collections.Generic.List<ClassManagerFietchera.ComPort> comL =j.GetCOMPortToSearch();
				// The count shown comes from comL before the Auto entry is inserted, so three
				// ports show 3, not 4.
				labelCOMCount.Text = i.ReadString("controlSearchMeter", "labelCOMCount", "labelCOMCount").Replace("%1%", comL.Count.ToString());
                comL.Insert(0, new ClassManagerFietchera.ComPort("Auto", autoTextInfo));
                // The drop-down handler reads the port list from the button's Tag, so the Tag must
                // be updated before the menu is reopened below.
                buttonComPortList.Tag = comL;
                // A selected port that vanished from the new list drops back to Auto, so a search
                // never targets a missing port.
                if (buttonComPortList.Text!= autoText && !j.COMPortExists(comL, buttonComPortList.Text))
                {
                    buttonComPortList.Text = autoText;
                    buttonComPortList.Values.ExtraText = autoTextInfo;
                }
                //zachowaj kontrolę otatrstego ustawienia
                if (menuComPortList.Tag is bool && (bool)menuComPortList.Tag)
                {
                    // Closing and reopening an open menu makes the DropDown handler rebuild its
                    // items from the new Tag list.
                    menuComPortList.Close();
                    buttonComPortList.PerformDropDown();
                }
				// Stored last, so a rebuild is only marked done once the label, list and menu are
				// updated.
				currentComPortCount = newValue;
			}
		}
		/// <summary>
		/// Runs every 1000 ms; disabling the timer only stops later ticks, and this tick still
		/// refreshes the ports.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			if (Parent == null)
			{
				timer1.Enabled = false;
			}
			if (!Visible)
			{
				timer1.Enabled = false;
			}
			DetectCOMPortCount();
		}

        /// <summary>
        /// Same item building as buttonComPortList_DropDown: one menu item per port, with the
        /// ComPort kept in the item's Tag.
        /// </summary>
        private void kryptonDropButton1_DropDown(object sender, ContextPositionMenuArgs e)
        {
            menuComPortListItems.Items.Clear();
            if (buttonComPortList.Tag is System.Collections.Generic.List<ClassManagerFietchera.ComPort>)
            {
                System.Collections.Generic.List<ClassManagerFietchera.ComPort> comL = (System.Collections.Generic.List<ClassManagerFietchera.ComPort>)buttonComPortList.Tag;
                for (int i = 0; i < comL.Count; i++)
                {
                    var item = new KryptonContextMenuItem();
                    item.Text = comL[i].PortName;
                    item.ExtraText = comL[i].FriendlyName;
                    item.Click += new EventHandler(this.item_Click);
                    item.Tag = comL[i];
                    menuComPortListItems.Items.Add(item);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Before accepting the choice the port list is rebuilt, so a port that disappeared since
        /// the menu opened is ignored.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            if (sender is KryptonContextMenuItem)
            {
                // Resetting to -1 makes DetectCOMPortCount rebuild now instead of waiting for the
                // count to change.
                currentComPortCount = -1;
                DetectCOMPortCount();
                System.Collections.Generic.List<ClassManagerFietchera.ComPort> comL = new System.Collections.Generic.List<ClassManagerFietchera.ComPort>();
                if (buttonComPortList.Tag is System.Collections.Generic.List<ClassManagerFietchera.ComPort>)
                {
                    comL = (System.Collections.Generic.List<ClassManagerFietchera.ComPort>)buttonComPortList.Tag;
                }
                // The item is taken only when its text equals autoText or j.COMPortExists finds it
                // in the refreshed list; otherwise the button keeps its previous port.
                if (((KryptonContextMenuItem)sender).Text != autoText && !j.COMPortExists(comL, ((KryptonContextMenuItem)sender).Text))
                {
                    return;
                }
                buttonComPortList.Text = ((KryptonContextMenuItem)sender).Text;
                buttonComPortList.Values.ExtraText = ((KryptonContextMenuItem)sender).ExtraText;
            }
        }

        private void menuComPortList_Opened(object sender, EventArgs e)
        {
            // The Tag flag set here and cleared on close tells DetectCOMPortCount whether the menu
            // must be reopened after a rebuild.
            menuComPortList.Tag = true;
        }

        private void menuComPortList_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            menuComPortList.Tag = false;
        }
        /// <summary>
        /// Refreshing ports before reading the selection lets a vanished port fall back to Auto
        /// first.
        /// </summary>
        private void buttonStartSearch_Click(object sender, EventArgs e)
		{
			timer1.Stop();
			this.SuspendLayout();
			DetectCOMPortCount();
			interfaceLock();
			groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text", "labelSearching"), i.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text2", "labelSearching"), true, 2);
			groupSearching.Visible = true;
			foundListPanel.Controls.Clear();
			meterIconList.Images.Clear();
			// Subscribed on every search and removed again in the callback, so repeated searches
			// do not build up handlers.
			j.onEndFind += _managerFietchera_onEndFind;
            MeterModel meterModel = ((ClassManagerFietchera.ModelMiernika)comboBoxMeterModel.SelectedItem).id;
            ClassManagerFietchera.ComPort comPort = new ClassManagerFietchera.ComPort(buttonComPortList.Text, buttonComPortList.Values.Text);
            this.ResumeLayout();
            // When FindStart refuses to start, the callback is run directly with null, which shows
            // the error and unlocks the controls.
            if (!j.FindStart(_managerFietchera_onEndFind, meterModel,comPort))
            {
                _managerFietchera_onEndFind(null, null);
            }
        }
		/// <summary>
		/// A null list shows the error text, an empty list shows the not-found text, and any other
		/// list adds result buttons; each path ends in interfaceUnlock.
		/// </summary>
		private void _managerFietchera_onEndFind(object sender, System.Collections.Generic.List<ClassManagerFietchera.MeterDevice> e)
		{
			j.onEndFind -= _managerFietchera_onEndFind;
			if (e == null)
			{
				groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"), false, -1);
			}
			else if (e.Count == 0)
			{
				groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text", "labelSearchingNoFound"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text2", "labelSearchingNoFound"), false, 0);
			}
			else
			{
				// %1% is e.Count, which also counts devices skipped below; with two devices, one
				// lacking Measures, the text says 2 but one button appears.
				groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text", "labelSearchingFound"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text2", "labelSearchingFound").Replace("%1%", e.Count.ToString()), false, 1);
				int index;
				KryptonCheckButton button;
				for (index = 0; index < e.Count; index++)
				{
					// Only devices whose MemoryType contains Measures get a button.
					if (e[index].MemoryType.Contains(MemoryType.Measures))
					{
						button = new KryptonCheckButton();
						button.AutoSize = true;
						button.Tag = e[index];
						button.Values.Text = e[index].MeterName;
						button.Values.ExtraText = ParseMeterInfo(e[index].meterFullInfo);
						// The icon is looked up by meter name, e.g. MeterName "X" gives
						// "Reader4.Image.MeterIcon.Size_32.X-32.png"; a missing resource falls
						// back to the generic meter icon.
						System.Drawing.Image image = Zasoby.LoadImage("Reader4.Image.MeterIcon.Size_32." + e[index].MeterName + "-32.png");
						if (image == null)
						{
							image = Zasoby.LoadImage("Reader4.Image.MeterIcon.Size_32.meter-32.png");
						}
						// Icons are keyed by MeterName; the image list is cleared at the start of
						// each search.
						meterIconList.Images.Add(e[index].MeterName, image);
						button.Values.Image = meterIconList.Images[e[index].MeterName];
						button.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
						button.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Near;
						// Derives a bold copy of the normal short-text font for the meter name.
						button.StateCommon.Content.ShortText.Font = new System.Drawing.Font(button.StateCommon.Content.GetContentShortTextFont(PaletteState.Normal), System.Drawing.FontStyle.Bold);
						button.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Far;
						button.StateCommon.Content.LongText.TextV = PaletteRelativeAlign.Near;
						button.StateCommon.Content.LongText.MultiLine = InheritBool.True;
						button.StateCommon.Content.LongText.MultiLineH = PaletteRelativeAlign.Near;
						button.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
						button.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Near;
						button.ButtonStyle = ButtonStyle.Standalone;
						foundListPanel.Controls.Add(button);
						button.Click += button_Click;
					}
				}
			}
			interfaceUnlock();
		}
		#region test Connection
		/// <summary>
		/// Stores the clicked button's device in curentMeter before testing it, because
		/// EndTestConnection and EndAnalisingMeter read that field.
		/// </summary>
		private void button_Click(object sender, EventArgs e)
		{
			if (sender is KryptonCheckButton)
			{
				if (((KryptonCheckButton)sender).Tag is ClassManagerFietchera.MeterDevice)
				{
					curentMeter = (ClassManagerFietchera.MeterDevice)((KryptonCheckButton)sender).Tag;
					RunTestConnection(curentMeter);
				}
			}
		}

		/// <summary>
		/// A null meter or any exception ends in EndTestConnection(null, null), which shows the
		/// error and unlocks; the return after TestMeterConnection skips that on the normal path.
		/// </summary>
		private void RunTestConnection(ClassManagerFietchera.MeterDevice meter)
		{
            try
            {
                if (meter != null)
                {
                    // A meter with a PIN is tested with it; a cancelled PIN dialog leaves the list as it is.
                    if (meter.pinRequired && (meter.pin = ((frmKonfiguracja)FindForm()).GetPin(meter.MeterName, meter.serialNumber)) == null)
                        return;
                    // Locking only after the PIN prompt leaves the controls usable when the prompt
                    // is cancelled.
                    interfaceLock();
                    this.SuspendLayout();
                    groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "testingConnectio", "Text", "testingConnectio"), i.ReadStringFromValue("controlSearchMeter", "testingConnectio", "Text2", "testingConnectio").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName), true, 2);
                    this.ResumeLayout();
                    j.TestMeterConnection(meter, EndTestConnection);
                    return;
                }
            }catch (Exception e) { Logger.WriteError(e); }
			EndTestConnection(null, null);
		}
        /// <summary>
        /// A null result shows the error. On a good connection with a supported software version,
        /// reading the configuration continues and the controls stay locked. Every other case marks
        /// the connection NoOK and unlocks.
        /// </summary>
        private void EndTestConnection(object sender, ClassManagerFietchera.TestConnectionResult result)
        {
            if (result == null)
            {
                groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"), false, -1);
            }
            else
            {
                ClassManagerFietchera.MeterDevice meter = curentMeter;
                // The reported software version is stored on the device before
                // softVersionIsSubbported is read.
                meter.softVersion = result.softVersion;
                if (result.connectionIsOK)
                {
                    if (meter.softVersionIsSubbported)
                    {
                        meter.connectionTest = ClassManagerFietchera.EnableState.OK;
                        RunReadConfiguration(meter);
                        return;
                    }
                    else
                    {
                        groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "testingConnectioOK_Worning", "Text", "testingConnectioOK_Worning"), i.ReadStringFromValue("controlSearchMeter", "testingConnectioOK_Worning", "Text2", "testingConnectioOK_Worning").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName), false, 2);
                        groupSearching.SetErrorInfo(i.ReadString("controlSearchMeter", "meterSoftIsOld", "meterSoftIsOld"));
                        meter.connectionTest = ClassManagerFietchera.EnableState.NoOK;
                    }
                }
                else
                {
                    groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "testingConnectioBad", "Text", "testingConnectioBad"), i.ReadStringFromValue("controlSearchMeter", "testingConnectioBad", "Text2", "testingConnectioBad").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName), false, 0);
                    meter.connectionTest = ClassManagerFietchera.EnableState.NoOK;
                }
            }
            interfaceUnlock();
        }
		#endregion
		#region Eead Configuration
		/// <summary>
		/// A device without a port, a false return from AnalisingMeterConfiguration, or an
		/// exception all end in EndAnalisingMeter(null, null).
		/// </summary>
		private void RunReadConfiguration(ClassManagerFietchera.MeterDevice meter)
		{
			try
            {
				interfaceLock();
                if (meter.comPort != null)
                {
					groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "analising", "Text", "analising"), i.ReadStringFromValue("controlSearchMeter", "analising", "Text2", "analising").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName), true, 2);
					this.ResumeLayout();
                    if (j.AnalisingMeterConfiguration(meter, EndAnalisingMeter))
                    {
						return;
					}
				}
			}
			catch (Exception e)
            {
				Logger.WriteError(e);
			}
			EndAnalisingMeter(null, null);
		}
		/// <summary>
		/// A null result or one holding an "Error" key counts as failure and unlocks; on success
		/// the controls stay locked and the configuration screen opens instead.
		/// </summary>
		private void EndAnalisingMeter(object sender, System.Collections.Generic.Dictionary<string, object> result)
		{
			if (result == null || result.ContainsKey("Error"))
			{
				groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text", "labelSearchingError"), i.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2", "labelSearchingError"), false, -1);
			}
			else
			{
                ClassManagerFietchera.MeterDevice meter = curentMeter;
				groupSearching.SetInfoState(i.ReadStringFromValue("controlSearchMeter", "analisingMeterOK", "Text", "analisingMeterOK"), i.ReadStringFromValue("controlSearchMeter", "analisingMeterOK", "Text2", "analisingMeterOK").Replace("%1%", meter.MeterName).Replace("%2%", meter.comPort.PortName), false, 1);
				// DoEvents paints the success message before the one-second pause that keeps it
				// visible ahead of the screen change.
				Application.DoEvents();
				Thread.Sleep(1000);
				OpenMeterConfiguration(meter, result);
				return;
			}
			interfaceUnlock();
		}
		/// <summary>
		/// Picks the configuration control by model: MPI_520, MPI_521 and MPI_525 share
		/// controlConfigurationPAT80X, MPI_530 gets controlConfigurationMPI530, and any other model
		/// or host form adds nothing.
		/// </summary>
		private void OpenMeterConfiguration(ClassManagerFietchera.MeterDevice meter, System.Collections.Generic.Dictionary<string, object> result)
		{
			if (Parent.FindForm() is frmKonfiguracja)
			{
				switch (meter.miernik)
				{
				case (MeterModel.MPI_520):
				case (MeterModel.MPI_521):
				case (MeterModel.MPI_525):
                    {
                        controlConfigurationPAT80X control = new controlConfigurationPAT80X(l, i, j, meter, result);
                        ((frmKonfiguracja)Parent.FindForm()).AddControl(control);
                        break;
                    }
				case (MeterModel.MPI_530):
                    {
                        controlConfigurationMPI530 control = new controlConfigurationMPI530(l, i, j, meter, result);
                        ((frmKonfiguracja)Parent.FindForm()).AddControl(control);
                        break;
                    }
				}
			}
		}
		#endregion

        /// <summary>
        /// Ties the polling timer to visibility, so ports are only polled while the page is shown.
        /// </summary>
        private void controlSearchMeter_VisibleChanged(object sender, EventArgs e)
        {
            timer1.Enabled = Visible;
 
        }

        /// <summary>
        /// Rebuilds the menu items from the list in the button's Tag each time it opens; without a
        /// list the drop-down is cancelled.
        /// </summary>
        private void buttonComPortList_DropDown(object sender, ContextPositionMenuArgs e)
        {
            menuComPortListItems.Items.Clear();
            if (buttonComPortList.Tag is System.Collections.Generic.List<ClassManagerFietchera.ComPort>)
            {
                System.Collections.Generic.List<ClassManagerFietchera.ComPort> comL = (System.Collections.Generic.List<ClassManagerFietchera.ComPort>)buttonComPortList.Tag;
                for (int i = 0; i < comL.Count; i++)
                {
                    var item = new KryptonContextMenuItem();
                    item.Text = comL[i].PortName;
                    item.ExtraText = comL[i].FriendlyName;
                    item.Click += new EventHandler(this.item_Click);
                    item.Tag = comL[i];
                    menuComPortListItems.Items.Add(item);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Unlocks the controls each time the page is shown, which also clears a lock left by a
        /// finished configuration read.
        /// </summary>
        internal override void isShowing()
        {
            base.isShowing();
            interfaceUnlock();
        }
        /// <summary>
        /// Stopping the timer keeps the port list from being rebuilt while a search, test or read
        /// is running.
        /// </summary>
        private void interfaceLock()
		{
			timer1.Stop();
			foundListPanel.Enabled = false;
			buttonStartSearch.Enabled = false;
            comboBoxMeterModel.Enabled = false;
            buttonComPortList.Enabled = false;
			FindForm().Cursor = Cursors.WaitCursor;
		}
		/// <summary>
		/// Undoes interfaceLock and restarts port polling.
		/// </summary>
		private void interfaceUnlock()
		{
			foundListPanel.Enabled = true;
			buttonStartSearch.Enabled = true;
            comboBoxMeterModel.Enabled = true;
            buttonComPortList.Enabled = true;
			FindForm().Cursor = Cursors.Default;
			Cursor = Cursors.Default;
			timer1.Start();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components owns timer1 and meterIconList, which InitializeComponent creates with it,
			// so they are disposed here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlSearchMeterToConfiguration));
            this.kryptonGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonComPortList = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.menuComPortList = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.menuComPortListItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.labelCOMCount = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelFoundedMeter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.groupSearching = new Reader4.OdczytZMiernika.progressControlClass();
            this.kryptonGroup2 = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.foundListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.labelMeterModel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.comboBoxMeterModel = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.buttonStartSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.meterIconList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).BeginInit();
            this.kryptonGroup2.Panel.SuspendLayout();
            this.kryptonGroup2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMeterModel)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonGroup1
            // 
            this.kryptonGroup1.AutoSize = true;
            this.kryptonGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderGroup;
            this.kryptonGroup1.Location = new System.Drawing.Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new System.Drawing.Size(665, 506);
            this.kryptonGroup1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonComPortList, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelCOMCount, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelFoundedMeter, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupSearching, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.kryptonGroup2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelMeterModel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxMeterModel, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonStartSearch, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(661, 502);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // buttonComPortList
            // 
            this.buttonComPortList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonComPortList.AutoSize = true;
            this.buttonComPortList.KryptonContextMenu = this.menuComPortList;
            this.buttonComPortList.Location = new System.Drawing.Point(113, 30);
            this.buttonComPortList.Name = "buttonComPortList";
            this.buttonComPortList.Size = new System.Drawing.Size(181, 42);
            this.buttonComPortList.Splitter = false;
            this.buttonComPortList.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonComPortList.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.buttonComPortList.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.buttonComPortList.TabIndex = 15;
            this.buttonComPortList.Tag = "buttonComPortList";
            this.buttonComPortList.Values.ExtraText = "aaa";
            this.buttonComPortList.Values.Text = "buttonComPortList";
            this.buttonComPortList.DropDown += new System.EventHandler<ComponentFactory.Krypton.Toolkit.ContextPositionMenuArgs>(this.buttonComPortList_DropDown);
            // 
            // menuComPortList
            // 
            this.menuComPortList.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.menuComPortListItems});
            // 
            // menuComPortListItems
            // 
            this.menuComPortListItems.StandardStyle = false;
            // 
            // labelCOMCount
            // 
            this.labelCOMCount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelCOMCount.Location = new System.Drawing.Point(9, 41);
            this.labelCOMCount.Name = "labelCOMCount";
            this.labelCOMCount.Size = new System.Drawing.Size(98, 20);
            this.labelCOMCount.TabIndex = 2;
            this.labelCOMCount.Tag = "labelCOMCount";
            this.labelCOMCount.Values.Text = "labelCOMCount";
            // 
            // labelFoundedMeter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelFoundedMeter, 3);
            this.labelFoundedMeter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.labelFoundedMeter.Location = new System.Drawing.Point(3, 196);
            this.labelFoundedMeter.Name = "labelFoundedMeter";
            this.labelFoundedMeter.Size = new System.Drawing.Size(183, 29);
            this.labelFoundedMeter.TabIndex = 5;
            this.labelFoundedMeter.Tag = "labelFoundedMeter";
            this.labelFoundedMeter.Values.Text = "labelFoundedMeter";
            // 
            // groupSearching
            // 
            this.groupSearching.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupSearching.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.groupSearching, 3);
            this.groupSearching.Location = new System.Drawing.Point(3, 78);
            this.groupSearching.MinimumSize = new System.Drawing.Size(526, 0);
            this.groupSearching.Name = "groupSearching";
            this.groupSearching.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.groupSearching.Size = new System.Drawing.Size(556, 112);
            this.groupSearching.TabIndex = 9;
            this.groupSearching.Visible = false;
            // 
            // kryptonGroup2
            // 
            this.kryptonGroup2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonGroup2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.kryptonGroup2, 3);
            this.kryptonGroup2.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderGroup;
            this.kryptonGroup2.Location = new System.Drawing.Point(3, 231);
            this.kryptonGroup2.Name = "kryptonGroup2";
            // 
            // kryptonGroup2.Panel
            // 
            this.kryptonGroup2.Panel.Controls.Add(this.foundListPanel);
            this.kryptonGroup2.Size = new System.Drawing.Size(655, 268);
            this.kryptonGroup2.TabIndex = 6;
            // 
            // foundListPanel
            // 
            this.foundListPanel.AutoScroll = true;
            this.foundListPanel.AutoSize = true;
            this.foundListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.foundListPanel.Location = new System.Drawing.Point(0, 0);
            this.foundListPanel.Name = "foundListPanel";
            this.foundListPanel.Size = new System.Drawing.Size(651, 264);
            this.foundListPanel.TabIndex = 0;
            // 
            // labelMeterModel
            // 
            this.labelMeterModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelMeterModel.Location = new System.Drawing.Point(3, 3);
            this.labelMeterModel.Name = "labelMeterModel";
            this.labelMeterModel.Size = new System.Drawing.Size(104, 20);
            this.labelMeterModel.TabIndex = 10;
            this.labelMeterModel.Tag = "labelMeterModel";
            this.labelMeterModel.Values.Text = "labelMeterModel";
            // 
            // comboBoxMeterModel
            // 
            this.comboBoxMeterModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMeterModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMeterModel.DropDownWidth = 181;
            this.comboBoxMeterModel.Location = new System.Drawing.Point(113, 3);
            this.comboBoxMeterModel.Name = "comboBoxMeterModel";
            this.comboBoxMeterModel.Size = new System.Drawing.Size(181, 21);
            this.comboBoxMeterModel.TabIndex = 11;
            // 
            // buttonStartSearch
            // 
            this.buttonStartSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonStartSearch.AutoSize = true;
            this.buttonStartSearch.Location = new System.Drawing.Point(300, 18);
            this.buttonStartSearch.Name = "buttonStartSearch";
            this.tableLayoutPanel1.SetRowSpan(this.buttonStartSearch, 2);
            this.buttonStartSearch.Size = new System.Drawing.Size(142, 38);
            this.buttonStartSearch.TabIndex = 4;
            this.buttonStartSearch.Tag = "buttonStartSearch";
            this.buttonStartSearch.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonStartSearch.Values.Image")));
            this.buttonStartSearch.Values.Text = "buttonStartSearch";
            this.buttonStartSearch.Click += new System.EventHandler(this.buttonStartSearch_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // meterIconList
            // 
            this.meterIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.meterIconList.ImageSize = new System.Drawing.Size(32, 32);
            this.meterIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // controlSearchMeterToConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.kryptonGroup1);
            this.Name = "controlSearchMeterToConfiguration";
            this.Size = new System.Drawing.Size(665, 506);
            this.VisibleChanged += new System.EventHandler(this.controlSearchMeter_VisibleChanged);
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup1)).EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.kryptonGroup2.Panel.ResumeLayout(false);
            this.kryptonGroup2.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroup2)).EndInit();
            this.kryptonGroup2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxMeterModel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
