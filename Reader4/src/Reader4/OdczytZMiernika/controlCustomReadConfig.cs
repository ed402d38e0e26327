/*
 * Builds one check button per memory area in the given read configuration. Every button starts
 * ticked and keeps its area pair in Tag, and its caption shows that area's client count. Clicking
 * read replaces the configuration's Storage with the pairs that are still ticked, then asks the
 * form to open the read page with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Telbetor;

namespace Reader4.OdczytZMiernika
{
    /// <summary>
    /// Read wizard page for a meter with several memory areas: the user ticks the areas to read,
    /// and the read starts with those.
    /// </summary>
    internal partial class controlCustomReadConfig : baseControlReadFromMeter
    {
        /// <summary>
        /// Kept from the constructor for the click handler, which overwrites its Storage in place,
        /// so whoever holds the same object also sees the narrowed list.
        /// </summary>
        private ClassManagerFietchera.readConfigClass _readConfig;

        public controlCustomReadConfig()
        {
            InitializeComponent();
        }

        internal controlCustomReadConfig(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, ClassManagerFietchera.readConfigClass readConfig)
        {
            InitializeComponent();
            // Setup runs only outside design time.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                l = managerKryptona;
                BackColor = l.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
                j = managerFietchera;
                i = lang;
                i.WczytajAutoDlaKontenera(this.Controls, false, "controlCustomReadConfig");
                // %1% becomes the meter name followed by its port in brackets, for example "name
                // (COM3)".
                _titleLabel = i.ReadString("controlCustomReadConfig", "labelTitle", "labelTitle").Replace("%1%", readConfig.Meter.MeterName + " (" + readConfig.Meter.comPort.PortName + ")");
                _readConfig = readConfig;
                foreach (KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult> area in readConfig.Storage)
                {
                    KryptonCheckButton button = new KryptonCheckButton();
                    button.AutoSize = true;
                    button.Checked = true;
                    button.Tag = area;
                    // The caption template comes from the controlReadData section under the key
                    // from AreaKey; %1% becomes "-" and %2% the client count, so an area with 4
                    // clients puts "4" where %2% stood.
                    button.Values.Text = i.ReadString("controlReadData", AreaKey(area.Key), AreaKey(area.Key)).Replace("%1%", "-").Replace("%2%", area.Value.clients.Count.ToString());
                    areaPanel.Controls.Add(button);
                }
            }
        }

        /// <summary>
        /// Any value not listed, Measures among them, falls back to "testData".
        /// </summary>
        private static string AreaKey(MemoryType area)
        {
            switch (area)
            {
                case MemoryType.LoggerData: return "loggerData";
                case MemoryType.DataSnapShot: return "dataSnapShot";
                case MemoryType.DataTree: return "dataTree";
                default: return "testData";
            }
        }

        private void buttonRead_Click(object sender, EventArgs e)
        {
            // Buttons are read in panel order, which is the order the constructor added them, so
            // the kept areas stay in their original order and unticked ones are dropped.
            _readConfig.Storage = areaPanel.Controls.OfType<KryptonCheckButton>().Where(b => b.Checked)
                .Select(b => (KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>)b.Tag).ToList();
            // With nothing ticked the click does nothing and the page stays as it is.
            if (_readConfig.Storage.Count > 0)
                ((frmReadFromMeter)FindForm()).LoadReadDataControl(_readConfig);
        }
    }
}
