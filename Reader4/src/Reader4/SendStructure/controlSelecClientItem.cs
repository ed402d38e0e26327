/*
 * Wizard page that lists the meter's client slots found in the DataTree memory results, followed
 * by one free slot number. Clicking a slot creates a send page for that number, shows it in the
 * enclosing frmSender and starts the send. The constructor fills the fields that the click handler
 * passes on; in the designer they stay null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ComponentFactory.Krypton.Toolkit;
using Reader4.OdczytZMiernika;
using Telbetor;

namespace Reader4.SendStructure
{
    /// <summary>
    /// Lists the client slots of the meter (and a free one after them); the slot picked is
    /// overwritten by the structure, which the next page sends.
    /// </summary>
    internal partial class controlSelecClientItem : baseControlSendToMeter
    {
        private KryptonManager _kryptonManager;
        private Lang _lang;
        private ClassManagerFietchera _managerFietchera;
        private ClassManagerFietchera.MeterDevice _meter;

        public controlSelecClientItem()
        {
            InitializeComponent();
        }

        public controlSelecClientItem(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, List<KeyValuePair<MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult>> memory, ClassManagerFietchera.MeterDevice meter)
        {
            InitializeComponent();
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _kryptonManager = managerKryptona;
                BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
                _lang = lang;
                _managerFietchera = managerFietchera;
                _meter = meter;
                _lang.WczytajAutoDlaKontenera(Controls, false, "controlSelecClientItem");
                // "%1%" in the translated title is replaced by the meter name and its port.
                titleText = _lang.ReadString("controlSelecClientItem", "labelTitle", "labelTitle").Replace("%1%", meter.MeterName + " (" + meter.comPort + ")");
                // free ends one past the highest slot number read. With clients 1 and 3 it is 4;
                // with none it stays 1.
                int free = 1;
                foreach (Dictionary<ClassManagerFietchera.ClientsParameter, string> client in memory.Where(m => m.Key == MemoryType.DataTree).SelectMany(m => m.Value.clients))
                {
                    int number;
                    // A client without a number, or with text that is not an integer, gets no
                    // button and does not move free.
                    if (!client.ContainsKey(ClassManagerFietchera.ClientsParameter.number) || !int.TryParse(client[ClassManagerFietchera.ClientsParameter.number], out number))
                        continue;
                    string name;
                    // A missing name leaves null, so the button reads "2: ".
                    client.TryGetValue(ClassManagerFietchera.ClientsParameter.name, out name);
                    AddSlot(number, number + ": " + name);
                    free = Math.Max(free, number + 1);
                }
                AddSlot(free, free + ": " + _lang.ReadString("controlSelecClientItem", "newClient", "newClient"));
            }
        }

        private void AddSlot(int number, string text)
        {
            KryptonButton button = new KryptonButton();
            button.AutoSize = true;
            button.Values.Text = text;
            // The number is kept as a boxed int and cast back in slot_Click.
            button.Tag = number;
            button.Click += slot_Click;
            slotPanel.Controls.Add(button);
        }

        private void slot_Click(object sender, EventArgs e)
        {
            // FindForm must return a frmSender. AddControl replaces this page with the send page
            // before Start runs.
            controlSendClientItem send = new controlSendClientItem(_kryptonManager, _lang, _managerFietchera, (int)((KryptonButton)sender).Tag, _meter);
            ((frmSender)FindForm()).AddControl(send);
            send.Start();
        }
    }
}
