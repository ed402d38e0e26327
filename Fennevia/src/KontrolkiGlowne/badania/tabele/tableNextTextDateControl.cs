/*
 * Shows, edits and stores the next-test date for the protocol table of the owning parentTableForm,
 * using a check box to turn the date on or off and a text box that holds either one date or a
 * range written as "start - end". setOwner loads the stored value from
 * Program.protokol.ustawienia, keyed by the table's TREk_1_ID and TypProtokolu, and clears the
 * modified flag. Text and check box changes set that flag again, and Save writes back only when it
 * is set. The text box's context menu fills the date as 1, 3 or 5 years after the last measurement
 * date, or from a calendar selection. buttonAddToHarmonogram turns the date into a schedule task.
 * setOwner (or the owner constructor) must run before Save, the schedule button or
 * nextTestDateAsParent_Click, because they dereference _owner.
 */
using Fennevia.KontrolkiGlowne.Harmonogram;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Fennevia.KontrolkiGlowne.badania.tabele
{
    public partial class tableNextTextDateControl : UserControl
    {
        /// <summary>
        /// Set once in the parameterless constructor; when true, the steps that read the Program
        /// globals are skipped.
        /// </summary>
        bool designTime = false;
        private parentTableForm _owner;
        /// <summary>
        /// Raised by any text change, including programmatic ones, and by check box changes;
        /// cleared only at the end of setOwner.
        /// </summary>
        private Boolean   isModified;
        /// <summary>
        /// Section name under which the menu and button captions are looked up in
        /// Program.interfaceLang.
        /// </summary>
        private String controlClassName = "tableNextTextDateControl";

        public tableNextTextDateControl()
        {
            InitializeComponent();
            this.designTime = (LicenseManager.UsageMode == LicenseUsageMode.Designtime);

            if (!designTime)
            {
                Program.Lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);
            }

        }

        /// <summary>
        /// Chains to the parameterless constructor, so the container is translated before the menu
        /// captions are set. Unlike setOwner, it does not load the stored date.
        /// </summary>
        public tableNextTextDateControl(parentTableForm owner) : this()
        {
            _owner = owner;
            if (!designTime)
            {
                this.LoadTextContextMenuNextData();
            }
        }

        public void setOwner(parentTableForm owner)
        {
            _owner = owner;
            if (!designTime)
            {
                this.LoadTextContextMenuNextData();
                // A null or empty result means no next date is stored for this table and protocol
                // type.
                string NextDataBadania = Program.protokol.ustawienia.GetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu);
                if (String.IsNullOrEmpty(NextDataBadania))
                {
                    // Unchecking raises labelNextTestDate_CheckedChanged, which also disables the
                    // text box and the schedule button.
                    this.labelNextTestDate.Checked = false;
                    this.textBoxNextTestDate.Text = null;
                    this.textBoxNextTestDate.Enabled = false;
                }
                else
                {
                    // Checking raises labelNextTestDate_CheckedChanged, which enables the text box
                    // and the schedule button.
                    this.labelNextTestDate.Checked = true;
                    this.textBoxNextTestDate.Text = NextDataBadania;
                }
                // Must stay after the assignments above, because they raise TextChanged and
                // CheckedChanged, and both set the flag.
                isModified = false;
            }
        }


        public Boolean IsModified
        {
            get
            {
                return isModified;
            }
        }


        /// <summary>
        /// Returns null whenever the check box is off, even if the text box still holds text.
        /// </summary>
        public String nextTestDate
        {
            get
            {
                if (labelNextTestDate.Checked)
                {
                    return textBoxNextTestDate.Text;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Does nothing when unmodified. When the box is unchecked, it stores null, so the stored
        /// date is cleared rather than left unchanged.
        /// </summary>
        public void Save()
        {
            if (IsModified)
            {
                if (labelNextTestDate.Checked)
                {
                    Program.protokol.ustawienia.SetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu, textBoxNextTestDate.Text);
                }
                else
                {
                    Program.protokol.ustawienia.SetNextDataTestForTable(_owner.protocolTable.TREk_1_ID, _owner.protocolTable.TypProtokolu, null);
                }
            }
        }

        #region Context Menu

        private void tableNextTextDateControl_Load(object sender, EventArgs e)
        {
            if (!designTime)
            {
                // PreferredSize goes through the GetPreferredSize override below, which supplies a
                // height when the base reports zero.
                this.Size = this.PreferredSize;
                this.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
                this.tableLayoutPanel1.BackColor = Program.mainForm.kryptonManager.GlobalPalette.GetBackColor1(ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient, ComponentFactory.Krypton.Toolkit.PaletteState.Normal);
            }
        }

        private void LoadTextContextMenuNextData()
        {
            this.buttonAcceptKalendar1.Text = Program.interfaceLang.ReadString(controlClassName, "buttonAcceptKalendar", "buttonAcceptKalendar");

            // %1% is replaced with the raw measurement date text, which may be a range.
            this.nextDateHeaderFor.Text = Program.interfaceLang.ReadString(controlClassName, "nextDateHeaderFor", "nextDateHeaderFor").Replace("%1%", Program.protokol.mainInformationData.DataPomiarow);
            this.nextTextOn1Year.Text = Program.interfaceLang.ReadString(controlClassName, "nextTextOn1Year", "nextTextOn1Year");
            this.nextTextOn3Year.Text = Program.interfaceLang.ReadString(controlClassName, "nextTextOn3Year", "nextTextOn3Year");
            this.nextTextOn5Year.Text = Program.interfaceLang.ReadString(controlClassName, "nextTextOn5Year", "nextTextOn5Year");
        }

        private void nextTestDateAsParent_Click(object sender, EventArgs e)
        {
            // Fills the text box with the next date that the object tree gives for this table's
            // node.
            textBoxNextTestDate.Text= Program.protokol.ObiectTree.GetNextDataTestFromTree(_owner.protocolTable.TREk_1_ID);
        }

        private void nextTextOn1Year_Click(object sender, EventArgs e)
        {
            DateTime dataNextPomiarow = DateTime.Now;
            // A value such as "A - B" becomes the parts A and B, and the last part, B, is parsed
            // as the base date. The current culture decides the parse and the ToShortDateString
            // output. The Opening handler disables this item when that last part does not parse.
            String[] DataWykonania = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (DataWykonania != null && DataWykonania.Length > 0)
            {
                DateTime.TryParse(DataWykonania[DataWykonania.Length - 1], out dataNextPomiarow);
            }
            textBoxNextTestDate.Text = dataNextPomiarow.AddYears(1).ToShortDateString();
        }

        private void nextTextOn3Year_Click(object sender, EventArgs e)
        {
            DateTime dataNextPomiarow = DateTime.Now;
            String[] DataWykonania = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (DataWykonania != null && DataWykonania.Length > 0)
            {
                DateTime.TryParse(DataWykonania[DataWykonania.Length - 1], out dataNextPomiarow);
            }
            // Same as the one-year item, with three years added to the last measurement date.
            textBoxNextTestDate.Text = dataNextPomiarow.AddYears(3).ToShortDateString();
        }

        private void nextTextOn5Year_Click(object sender, EventArgs e)
        {
            DateTime dataNextPomiarow = DateTime.Now;
            String[] DataWykonania = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (DataWykonania != null && DataWykonania.Length > 0)
            {
                DateTime.TryParse(DataWykonania[DataWykonania.Length - 1], out dataNextPomiarow);
            }
            // Same as the one-year item, with five years added to the last measurement date.
            textBoxNextTestDate.Text = dataNextPomiarow.AddYears(5).ToShortDateString();
        }

        private void buttonAcceptKalendar1_Click(object sender, EventArgs e)
        {
            string newDateText = "";
            newDateText = this.kalendarz1.SelectionStart.ToShortDateString();
            // MaxSelectionCount allows a range. A multi-day pick is written as "start - end", the
            // same form the Opening handler splits to preload the calendar.
            if (this.kalendarz1.SelectionStart != this.kalendarz1.SelectionEnd)
            {
                newDateText = newDateText + " - " + this.kalendarz1.SelectionEnd.ToShortDateString();
            }
            this.textBoxNextTestDate.Text = newDateText;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size s = base.GetPreferredSize(proposedSize);
            // Fallback for a zero height: take the taller of the check box and the text box
            // preferred heights.
            if (s.Height == 0)
            {
                s.Height = this.labelNextTestDate.PreferredSize.Height;
                if (s.Height < this.textBoxNextTestDate.PreferredSize.Height)
                {
                    s.Height = this.textBoxNextTestDate.PreferredSize.Height;
                }
            }
            return s;
        }

        #endregion


        private void labelNextTestDate_CheckedChanged(object sender, EventArgs e)
        {
            textBoxNextTestDate.Enabled = labelNextTestDate.Checked;
            this.buttonAddToHarmonogram.Enabled = labelNextTestDate.Checked;
            // Unchecking always marks the control modified, so Save stores null. Checking marks it
            // modified only when text is already present, so re-enabling an empty box alone saves
            // nothing.
            if (!labelNextTestDate.Checked)
            {
                isModified = true;
            }
            else
            {
                if (!String.IsNullOrEmpty(this.textBoxNextTestDate.Text)) isModified = true;
            }

        }

        private void tableNextTextDateControl_BackColorChanged(object sender, EventArgs e)
        {
            // Keeps the check box background in step with the control's background, which the Load
            // handler sets from the Krypton palette.
            this.labelNextTestDate.BackColor = this.BackColor;
        }

        private void kryptonContextMenu1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DateTime DataPomiaru;
            // The year items are usable only if the last part of the measurement date text parses.
            // Otherwise the click handlers would have no parsed base date.
            string[] DataWykonania = Program.protokol.mainInformationData.DataPomiarow.Replace(" - ", "\n").Split('\n');
            if (DataWykonania != null && DataWykonania.Length > 0 && DateTime.TryParse(DataWykonania[DataWykonania.Length - 1], out DataPomiaru))
            {
                nextTextOn1Year.Enabled = true;
                nextTextOn3Year.Enabled = true;
                nextTextOn5Year.Enabled = true;
            }
            else
            {
                nextTextOn1Year.Enabled = false;
                nextTextOn3Year.Enabled = false;
                nextTextOn5Year.Enabled = false;
            }
            // Preloads the calendar from the current text. The first part sets SelectionStart,
            // falling back to now. The end is set only when the text has exactly two parts, so "A
            // - B" selects A through B.
            string[] DataBadania = this.textBoxNextTestDate.Text.Replace(" - ", "\n").Split('\n');
            if (DataBadania != null && DataBadania.Length > 0)
            {
                if (DateTime.TryParse(DataBadania[0], out DataPomiaru))
                {
                    this.kalendarz1.SelectionStart = DataPomiaru;
                }
                else
                {
                    this.kalendarz1.SelectionStart = DateTime.Now;
                }
            }
            if (DataBadania != null && DataBadania.Length == 2)
            {
                if (DateTime.TryParse(DataBadania[1], out DataPomiaru))
                {
                    this.kalendarz1.SelectionEnd = DataPomiaru;
                }
                else
                {
                    this.kalendarz1.SelectionEnd = DateTime.Now;
                }
            }

        }

        private void textBoxNextTestDate_TextChanged(object sender, EventArgs e)
        {
            // Also fires for programmatic changes, so the menu handlers and setOwner's loading
            // both count as edits until setOwner resets the flag.
            isModified = true;
        }

        private void buttonAddToHarmonogram_Click(object sender, EventArgs e)
        {
            string Kogo = Program.protokol.mainInformationData.Wlasciciel;
            string Obiekt = Program.protokol.mainInformationData.Obiekt;

            string TemplateTranslateClass = "frmHarmonogram";
            string TemplateTranslateTag = "tastTitle_NextProtocolDateForObject";
            string TemplateTranslateTagDefValue = TemplateTranslateTag;

            String NumerProtokolu = Program.protokol.mainInformationData.NumerProtokoluValue;
            // %1% becomes the protocol number, and %2% becomes the object tree path to this table,
            // a backslash, and the table title.
            string Temat = Program.interfaceLang.ReadString(TemplateTranslateClass, TemplateTranslateTag, TemplateTranslateTagDefValue).Replace("%1%", NumerProtokolu).Replace("%2%", Program.protokol.ObiectTree.GetFullStringPathTo(_owner.protocolTable.TREk_1_ID) + "\\" + _owner.protocolTable.ProtocolTitle);
            string pathToFile = Program.protokol.FileName;

            DateTime dataWykonania;
            String dataWykonaniaString = textBoxNextTestDate.Text;
            // An empty text box falls back to the protocol's DataKolejnychPomiarow value.
            if (String.IsNullOrEmpty(dataWykonaniaString))
            {
                dataWykonaniaString = Program.protokol.mainInformationData.DataKolejnychPomiarow;
            }
            // A range such as "A - B" does not parse as a whole, so it is cut to A and retried. If
            // that also fails, the task is dated now.
            if (!DateTime.TryParse(dataWykonaniaString, out dataWykonania))
            {
                int indexOf = dataWykonaniaString.IndexOf(" - ");
                if (indexOf > -1 && indexOf < dataWykonaniaString.Length)
                {
                    dataWykonaniaString = dataWykonaniaString.Substring(0, indexOf);
                }
                if (!DateTime.TryParse(dataWykonaniaString, out dataWykonania))
                {
                    dataWykonania = DateTime.Now;
                }
            }

            // The notification refresh runs only when AddNewTaskProtocolTest returns true.
            if (frmEditTask.AddNewTaskProtocolTest(this.FindForm(), dataWykonania, Kogo, Obiekt, Temat, "", pathToFile))
            {
                Program.mainForm.UpdateHarmonogramNotification();
            }
        }
    }
}
