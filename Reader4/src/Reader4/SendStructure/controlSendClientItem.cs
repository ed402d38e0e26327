/*
 * Builds an XML description of the parent form's client, with its element tree and test points,
 * and then sends that file to one meter while a progress panel shows each stage. Start runs
 * StartCommpilingXML on a BackgroundWorker. That calls CompilingXML, which walks the elements
 * through the recursive TransferinfElement, and then StartSendingXML and SendingXML hand the file
 * path to ClassManagerFietchera. Results come back through SendEnding, either from the manager's
 * callback or directly when the build is declined or fails. Confirmation dialogs are marshalled to
 * the UI thread with Invoke, and their answers are kept in flags that are reset at the start of
 * each run.
 */
namespace Reader4.SendStructure
{
    using ComponentFactory.Krypton.Toolkit;
    using Reader4.OdczytZMiernika;
    using Reader5.SendStructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The titleText used as every dialog caption is inherited from baseControlSendToMeter and is
    /// set in the constructor.
    /// </summary>
    internal class controlSendClientItem : baseControlSendToMeter
    {
        private IContainer components;
        private KryptonGroup kryptonGroup1;
        private TableLayoutPanel tableLayoutPanel1;
        private progressControlClass progresControl;
        private Lang _lang;
        private ClassManagerFietchera _managerFietchera;
        private KryptonManager _kryptonManager;
        private ClassManagerFietchera.MeterDevice _meter;
        private BackgroundWorker worker;
        /// <summary>
        /// This index becomes the client's Number in the XML and is passed again to
        /// StartSendStrucuture.
        /// </summary>
        private int _updateclientIndex;
        /// <summary>
        /// Set when the user answers No to a trimming dialog; it stops the recursion and makes
        /// CompilingXML report code 4 instead of sending.
        /// </summary>
        private bool brekWithError;
        /// <summary>
        /// Each flag records that the user already answered one kind of trimming dialog during this
        /// run, so it is not asked again.
        /// </summary>
        private bool canCutStructure;
        private bool canCutSubObjectCount;
        private bool canCutTestPointCount;

        public controlSendClientItem()
        {
            this.InitializeComponent();
        }

        public controlSendClientItem(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, int updateClientIndex, ClassManagerFietchera.MeterDevice meter)
        {
            this.InitializeComponent();
            // At design time no manager, language or meter exists, so everything that depends on
            // them is skipped.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this._kryptonManager = managerKryptona;
                this.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonNavigatorStack, PaletteState.Pressed);
                this.tableLayoutPanel1.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ButtonRibbonGroupStack, PaletteState.Pressed);
                this._updateclientIndex = updateClientIndex;
                this.progresControl.BackColor = this.tableLayoutPanel1.BackColor;
                this._managerFietchera = managerFietchera;
                this._meter = meter;
                this._lang = lang;
                this._lang.WczytajAutoDlaKontenera(this.Controls, false, base.Name);
                this._updateclientIndex = updateClientIndex;
                // The "%1%" placeholder gets the meter name with its port in parentheses, so a
                // meter "A" on "COM3" yields "A(COM3)".
                this.titleText = this._lang.ReadString(base.Name, "labelTitle", "labelTitle").Replace("%1%", this._meter.MeterName + "(" + meter.comPort + ")");
                this.worker = new BackgroundWorker();
            }
        }

        private void CompilingXML()
        {
            mpi530UploadXMLStructureCreator creator = new mpi530UploadXMLStructureCreator();
            creator.CreateMeter(this._meter);
            ((frmSender)base.Parent.FindForm()).Klient.Number = this._updateclientIndex.ToString();
            creator.CreateClient(((frmSender)base.Parent.FindForm()).Klient);
            this.TransferinfElement(creator, ((frmSender)base.Parent.FindForm()).Klient.elementy);
            creator.CloseAllContainer();
            // The path is read before Dispose, because the creator is released and nulled
            // immediately afterwards.
            string xMLFilePath = creator.XMLFilePath;
            creator.Dispose();
            creator = null;
            GC.Collect();
            Application.DoEvents();
            Thread.Sleep(500);
            // A No answer in TransferinfElement leaves a partial file, which is reported as
            // cancelled (4) and never sent.
            if (this.brekWithError)
            {
                this.SendEnding(4);
            }
            else
            {
                this.StartSendingXML(xMLFilePath);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.kryptonGroup1 = new KryptonGroup();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.progresControl = new progressControlClass();
            this.kryptonGroup1.BeginInit();
            this.kryptonGroup1.Panel.BeginInit();
            this.kryptonGroup1.Panel.SuspendLayout();
            this.kryptonGroup1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.kryptonGroup1.Dock = DockStyle.Fill;
            this.kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.HeaderPrimary;
            this.kryptonGroup1.Location = new Point(0, 0);
            this.kryptonGroup1.Name = "kryptonGroup1";
            this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
            this.kryptonGroup1.Size = new Size(0x2b1, 0x1c3);
            this.kryptonGroup1.TabIndex = 0;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.progresControl, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 447f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 447f));
            this.tableLayoutPanel1.Size = new Size(0x2ad, 0x1bf);
            this.tableLayoutPanel1.TabIndex = 0;
            this.progresControl.Anchor = AnchorStyles.None;
            this.progresControl.AutoSize = true;
            this.progresControl.Location = new Point(0x4f, 0xa7);
            this.progresControl.MinimumSize = new Size(0x20e, 0);
            this.progresControl.Name = "progresControl";
            this.progresControl.Size = new Size(0x20e, 0x70);
            this.progresControl.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.kryptonGroup1);
            base.Name = "controlSendClientItem";
            base.Size = new Size(0x2b1, 0x1c3);
            this.kryptonGroup1.Panel.EndInit();
            this.kryptonGroup1.Panel.ResumeLayout(false);
            this.kryptonGroup1.Panel.PerformLayout();
            this.kryptonGroup1.EndInit();
            this.kryptonGroup1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }

        private void progressUpdate(int value)
        {
            this.progresControl.UpdateProgressBar(value);
        }

        /// <summary>
        /// -1 means success; 2 and 5 show a connection error carrying the code, 4 shows
        /// cancellation, 0 a parameter error, and any other value, including the local 10, a fatal
        /// error carrying the code.
        /// </summary>
        private void SendEnding(int result)
        {
            if (result == -1)
            {
                this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "sendEndOK", "Text", "sendEndOK"), this._lang.ReadStringFromValue("controlSendClientItem", "sendEndOK", "Text2", "sendEndOK"), false, 1);
            }
            else
            {
                this.progresControl.SetInfoState(this._lang.ReadString("controlSendClientItem", "sendCancel", "sendCancel"), "", false, -1);
                switch (result)
                {
                    case 2:
                    case 5:
                        this.progresControl.SetErrorInfo(this._lang.ReadString("controlSendClientItem", "sendErrorConnection", "sendErrorConnection").Replace("%1%", result.ToString()));
                        break;

                    case 4:
                        this.progresControl.SetErrorInfo(this._lang.ReadString("controlSendClientItem", "sendCancel", "sendCancel"));
                        break;

                    case 0:
                        this.progresControl.SetErrorInfo(this._lang.ReadString("controlSendClientItem", "sendErrorParametr", "sendErrorParametr"));
                        break;

                    default:
                        this.progresControl.SetErrorInfo(this._lang.ReadString("controlSendClientItem", "readErrorFatalError", "readErrorFatalError").Replace("%1%", result.ToString()));
                        break;
                }
            }
        }

        /// <summary>
        /// Removing each handler before adding it keeps repeated Start calls from attaching it
        /// twice; RunWorkerAsync still throws if the worker is busy.
        /// </summary>
        public void Start()
        {
            this.worker.DoWork -= new DoWorkEventHandler(this.StartCommpilingXML);
            this.worker.DoWork += new DoWorkEventHandler(this.StartCommpilingXML);
            this.worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            this.worker.RunWorkerAsync();
        }

        /// <summary>
        /// Only an exception is handled here, because a normal finish has already been reported
        /// through SendEnding.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.SendEnding(10);
            }
        }

        /// <summary>
        /// Runs on the worker thread, so the trimming dialogs further down must go through Invoke.
        /// </summary>
        private void StartCommpilingXML(object sender, DoWorkEventArgs e)
        {
            this.brekWithError = false;
            this.canCutStructure = false;
            this.canCutSubObjectCount = false;
            this.canCutTestPointCount = false;
            this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "prepareXML", "Text", "prepareXML"), this._lang.ReadStringFromValue("controlSendClientItem", "prepareXML", "Text2", "prepareXML"), true, 2);
            Application.DoEvents();
            this.CompilingXML();
        }

        private void StartSendingXML(string path)
        {
            this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "sendXML", "Text", "sendXML"), this._lang.ReadStringFromValue("controlSendClientItem", "sendXML", "Text2", "sendXML"), true, 2);
            this.progresControl.SetProgresState(0, 100, 0);
            Application.DoEvents();
            this.SendingXML(path);
        }

        private void SendingXML(string path)
        {
            // A missing file or a false return from the manager ends with code 10; otherwise the
            // manager reports progress and the final result through the two callbacks.
            if (!File.Exists(path) || !this._managerFietchera.StartSendStrucuture(this._meter, path, this._updateclientIndex, new ClassManagerFietchera.eventReadProgres(this.progressUpdate), new ClassManagerFietchera.EndSendStructureToMeterEventHandler(this.SendEnding)))
            {
                this.SendEnding(10);
            }
        }

        /// <summary>
        /// Writes each element as a container, with its child elements nested first and its test
        /// points after them, and closes the section afterwards.
        /// </summary>
        private void TransferinfElement(mpi530UploadXMLStructureCreator creator, List<StructureElement> dzieci)
        {
            int num;
            // A list whose first element lies below level 3 is never written; the user is asked
            // once whether to drop such levels, and No cancels the whole send.
            if ((dzieci.Count > 0) && (dzieci[0].Level > 3))
            {
                if (this.canCutStructure)
                {
                    return;
                }
                if ((DialogResult)base.Invoke(new Func<DialogResult>(() => KryptonMessageBox.Show(this._lang.ReadString("controlSendClientItem", "dialogConfirmCutStructure", "dialogConfirmCutStructure"), this.titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))) == DialogResult.No)
                {
                    this.brekWithError = true;
                }
                this.canCutStructure = true;
            }
            else
            {
                // If the list holds more than 999 entries, it is cut to the first 999 after one
                // confirmation.
                for (num = 0; num < dzieci.Count; num++)
                {
                    if (dzieci.Count > 0x3e7)
                    {
                        // After one Yes, a later list over 999 is trimmed without asking again.
                        if (!this.canCutSubObjectCount && (DialogResult)base.Invoke(new Func<DialogResult>(() => KryptonMessageBox.Show(this._lang.ReadString("controlSendClientItem", "dialogConfirmCutSubObject", "dialogConfirmCutSubObject"), this.titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))) == DialogResult.No)
                        {
                            this.brekWithError = true;
                            return;
                        }
                        // The list is trimmed in place, so the form's own element list also loses
                        // the extra entries.
                        dzieci.RemoveRange(0x3e7, dzieci.Count - 0x3e7);
                        this.canCutSubObjectCount = true;
                        break;
                    }
                }
                // brekWithError is checked after each child recursion so that a No given deep in
                // the tree stops every level above it.
                for (num = 0; num < dzieci.Count; num++)
                {
                    creator.CreateContainer(dzieci[num].Text, dzieci[num].Level);
                    if ((dzieci[num].children != null) && (dzieci[num].children.Count > 0))
                    {
                        this.TransferinfElement(creator, dzieci[num].children);
                    }
                    if (this.brekWithError)
                    {
                        return;
                    }
                    // The form supplies the test points for each element by its key; more than 999
                    // are cut to 999 after the same kind of one-time confirmation.
                    List<string> list = ((frmSender)base.Parent.FindForm()).getElementTestPoint(dzieci[num].Key);
                    if (list.Count > 0x3e7)
                    {
                        if (!this.canCutTestPointCount && (DialogResult)base.Invoke(new Func<DialogResult>(() => KryptonMessageBox.Show(this._lang.ReadString("controlSendClientItem", "dialogConfirmCutTestPointList", "dialogConfirmCutTestPointList"), this.titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))) == DialogResult.No)
                        {
                            this.brekWithError = true;
                            return;
                        }
                        list.RemoveRange(0x3e7, list.Count - 0x3e7);
                        this.canCutTestPointCount = true;
                    }
                    for (int i = 0; i < list.Count; i++)
                    {
                        creator.CreateTestPoint(list[i]);
                    }
                    // Closes the container opened for this element, keeping its test points inside
                    // it.
                    creator.CloaseCurrentSection();
                }
            }
        }
    }
}
