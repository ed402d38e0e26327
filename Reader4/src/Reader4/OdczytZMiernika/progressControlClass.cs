/*
 * Provides a status panel with a message label, a marquee or continuous progress bar, a percentage
 * label and an error label inside a group whose border and background colours signal a state.
 * Every internal method may be called from any thread: it checks InvokeRequired and, when needed,
 * runs its private worker on the UI thread through a blocking Invoke. SetInfoState sets the
 * message and colours and hides the percentage and error labels. SetProgresState then switches the
 * bar to a fixed range, UpdateProgressBar moves it, and SetErrorInfo shows or hides the error
 * line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;


namespace Reader4.OdczytZMiernika
{
    public partial class progressControlClass : UserControl
    {
        public progressControlClass()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the table the palette's normal panel-client back colour and anchors the control
        /// left and right, so it stretches with its parent's width.
        /// </summary>
        public progressControlClass(KryptonManager _kryptonManager): this()
        {
            tableLayoutPanel.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(
                    PaletteBackStyle.PanelClient, PaletteState.Normal);
            Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Only the inner table's colour changes; the control's own surface and the group are left
        /// as they are.
        /// </summary>
        internal Color BackColor
        {
            set { tableLayoutPanel.BackColor = value; }
        }

        delegate void setInfoDelegat(string text, string extraText, bool showMarqueProgres, int state);
        internal void SetInfoState(string text, string extraText, bool showMarqueProgres, int state)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the worker, so the
                // caller continues only after the controls are updated.
                Invoke(new setInfoDelegat(_setInfoState), new object[]{text, extraText, showMarqueProgres, state});
                return;
            }
            _setInfoState(text, extraText, showMarqueProgres, state);
        }
        delegate void setInfoDelegat2(string extraText, bool showMarqueProgres, int state);
        /// <summary>
        /// This overload keeps the current main text and replaces only the extra text, the colours
        /// and the bar mode.
        /// </summary>
        internal void SetInfoState(string extraText, bool showMarqueProgres, int state)
        {
            if (InvokeRequired)
            {
                Invoke(new setInfoDelegat2(_setInfoState), new object[] { extraText, showMarqueProgres, state });
                return;
            }
            _setInfoState(extraText, showMarqueProgres, state);
        }

        private void _setInfoState(string text, string extraText, bool showMarqueProgres, int state)
        {
            labelSearching.Values.Text = text;
            labelSearching.Values.ExtraText = extraText;
            // Both side labels are hidden on every state change, so SetProgresState or
            // SetErrorInfo must be called afterwards to bring them back.
            labelPercent.Visible = false;
            labelErroInfo.Visible = false;

            if (showMarqueProgres)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                progressBar1.MarqueeAnimationSpeed = 10;
                progressBar1.Visible = true;
            }
            else
            {
                progressBar1.Visible = false;
            }
            // State -1 gives a red border and background, 0 a red border on pink, 1 green on
            // yellow-green, 2 orange on gold. Any other value leaves the colours from the previous
            // call.
            switch (state)
            {
                //error red color
                case -1:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color2 = Color.Red;
                    break;
                case 0:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Pink;
                    groupProgres.StateCommon.Back.Color2 = Color.Pink;
                    break;
                case 1:
                    groupProgres.StateCommon.Border.Color1 = Color.Green;
                    groupProgres.StateCommon.Back.Color1 = Color.GreenYellow;
                    groupProgres.StateCommon.Back.Color2 = Color.GreenYellow;
                    break;
                case 2:
                    groupProgres.StateCommon.Border.Color1 = Color.Orange;
                    groupProgres.StateCommon.Back.Color1 = Color.Gold;
                    groupProgres.StateCommon.Back.Color2 = Color.Gold;
                    break;
            }
            // Refresh repaints at once, so the new state shows even while the UI thread stays busy
            // right after this call.
            Refresh();
        }
        private void _setInfoState(string extraText, bool showMarqueProgres, int state)
        {
            labelSearching.Values.ExtraText = extraText;
            labelPercent.Visible = false;
            labelErroInfo.Visible = false;

            if (showMarqueProgres)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                progressBar1.MarqueeAnimationSpeed = 10;
                progressBar1.Visible = true;
            }
            else
            {
                progressBar1.Visible = false;
            }
           
            switch (state)
            {
                //error red color
                case -1:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color2 = Color.Red;
                    break;
                case 0:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Pink;
                    groupProgres.StateCommon.Back.Color2 = Color.Pink;
                    break;
                case 1:
                    groupProgres.StateCommon.Border.Color1 = Color.Green;
                    groupProgres.StateCommon.Back.Color1 = Color.GreenYellow;
                    groupProgres.StateCommon.Back.Color2 = Color.GreenYellow;
                    break;
                case 2:
                    groupProgres.StateCommon.Border.Color1 = Color.Orange;
                    groupProgres.StateCommon.Back.Color1 = Color.Gold;
                    groupProgres.StateCommon.Back.Color2 = Color.Gold;
                    break;
            }

            Refresh();
        }
        delegate void updateProgresBarDelegat(int value);
        internal void UpdateProgressBar(int value)
        {
            if (InvokeRequired)
            {
                Invoke(new updateProgresBarDelegat(_updateProgressBar), new object[] { value });
                return;
            }
            _updateProgressBar(value);
        }
        private void _updateProgressBar(int value)
        {
            // Values above Maximum are skipped; with a range of 0 to 100, 150 changes nothing
            // while 42 moves the bar and shows "42 %". Values below Minimum are not filtered, and
            // ProgressBar.Value throws for them.
            if (value <= progressBar1.Maximum)
            {
                progressBar1.Value = value;
                // The label shows the raw value, so it reads as a percentage only when the range
                // is 0 to 100.
                labelPercent.Text = value.ToString() + " %";
                // Update repaints only the bar and the label, which keeps per-step updates cheaper
                // than the full Refresh used for state changes.
                progressBar1.Update();
                labelPercent.Update();
            }
        }
        delegate void setProgresStateDelegat(int startValue, int maxValue, int value);
        internal void SetProgresState(int startValue, int maxValue, int value)
        {
            if (InvokeRequired)
            {
                Invoke(new setProgresStateDelegat(_setProgresState), new object[] { startValue, maxValue, value });
                return;
            }
            _setProgresState(startValue, maxValue, value);
        }
        private void _setProgresState(int startValue, int maxValue, int value)
        {
            // The range is set before Value, so the value is checked against the new bounds rather
            // than the old ones.
            progressBar1.Minimum = startValue;
            progressBar1.Maximum = maxValue;
            progressBar1.Value = value;
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.Visible = true;
            // "- %" stays until the first UpdateProgressBar call writes a number.
            labelPercent.Text = "- %";
            labelPercent.Visible = true;
        }

        delegate void setErrorInfooDelegat(string text);
        internal void SetErrorInfo(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new setErrorInfooDelegat(_setErrorInfo), new object[] { text });
                return;
            }
            _setErrorInfo(text);
        }
        private void _setErrorInfo(string text)
        {
            // Null or empty text hides the label and leaves its previous text in place.
            if (String.IsNullOrEmpty(text))
            {
                labelErroInfo.Visible = false;
                return;
            }
            labelErroInfo.Values.Text = text;
            labelErroInfo.Visible = true;
        }
    }
}
