/*
 * Runs an external process behind a modal wait dialog and reports how the process ended.
 * RunWaitWindow puts the start info on a new form before calling ShowDialog. The Shown handler
 * starts the process and a 500 ms timer, which closes the dialog with OK once the process has
 * exited. The end-wait button kills the process and closes with Cancel, so the returned bool is
 * true only when the process ended by itself.
 */
#region Using directives

using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using System.Diagnostics;

#endregion

namespace Fennevia.Pomocnicze
{
    public partial class frmWaitToEndProcess : KryptonForm
    {

        ProcessStartInfo _procesInfo;
        Process proces;

        public static bool RunWaitWindow(ProcessStartInfo procesInfo)
        {
            frmWaitToEndProcess f = new frmWaitToEndProcess();
            f._procesInfo = procesInfo;

            if (f.ShowDialog(Program.mainForm) == DialogResult.OK)
            {
                f.Dispose(); f = null;
                return true;
            }

            f.Dispose(); f = null;
            return false;
        }

        public frmWaitToEndProcess()
           : base()
        {
            InitializeComponent();
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
        }

        /// <summary>
        /// Shows the form at once as a plain notice. The Shown handler is detached so that no
        /// process starts, and the button is hidden.
        /// </summary>
        public frmWaitToEndProcess(string info)
        {
            InitializeComponent();
            this.Shown -= new EventHandler(frmWaitToEndProcess_Shown);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            Show();
            buttonEndWait.Visible = false;
        }

        private void frmWaitToEndProcess_Shown(object sender, EventArgs e)
        {
            PerformNeedPaint(true);

            // Process.Start can return null when it starts no new process. The tick handler then
            // closes the dialog with OK.
            proces = Process.Start(_procesInfo);
            timerdetectProces.Start();
        }

        private void timerdetectProces_Tick(object sender, EventArgs e)
        {
            if (proces == null || proces.HasExited)
            {
                timerdetectProces.Stop();

                if (proces != null)
                {
                    proces.Dispose();
                    proces = null;
                }

                this.DialogResult = DialogResult.OK;
            }
        }

        private void buttonEndWait_Click(object sender, EventArgs e)
        {
            timerdetectProces.Stop();

            if (proces != null)
            {
                proces.Kill();
                proces.Dispose();
                proces = null;
            }

            this.DialogResult = DialogResult.Cancel;
        }

    }
}
