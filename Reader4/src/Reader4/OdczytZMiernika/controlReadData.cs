/*
 * Shows one progress row per memory area in the read configuration and imports the areas one after
 * another. The head area of Storage is read from the meter, and its XML file is parsed into the
 * form's data file. The head is then removed and the next area starts, until Storage is empty and
 * the form's DialogResult becomes OK. Meter and parser callbacks go through Invoke onto the
 * control's thread, so the chain runs there as nested calls. A DataTree area is read once per
 * client, and each client's file is queued before parsing. BreakAllAction sets breakFlag, which
 * the step handlers check.
 */
using ComponentFactory.Krypton.Toolkit;
using Reader4.DostawcaDanych;
using Reader4.OdczytZMiernika;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Reader4.OdczytZMiernika
{
	internal class controlReadData : baseControlReadFromMeter
	{
		public controlReadData()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Takes the shared services and the read configuration, builds one row per area and sets
		/// the title. Call StartRead afterwards to begin.
		/// </summary>
		internal controlReadData(KryptonManager managerKryptona, Lang lang, ClassManagerFietchera managerFietchera, ClassManagerFietchera.readConfigClass readConfig)
		{
			this.InitializeComponent();
			// In the designer the services are not supplied, so all the wiring is skipped there.
			bool flag = LicenseManager.UsageMode != LicenseUsageMode.Designtime;
			if (flag)
			{
				this._kryptonManager = managerKryptona;
				base.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
				this.tableLayoutPanel1.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
				this._managerFietchera = managerFietchera;
				this._lang = lang;
				this._lang.WczytajAutoDlaKontenera(base.Controls, true, base.Name);
				this._readConfig = readConfig;
				this.ConfigoreForm();
				// The %1% marker becomes the meter name and its port in brackets, for example
				// "Name (COM3)".
				base._titleLabel = this._lang.ReadString("controlReadData", "labelTitle", "labelTitle").Replace("%1%", readConfig.Meter.MeterName + " (" + readConfig.Meter.comPort.PortName + ")");
				this.breakFlag = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds three fixed auto-size rows, then one row per Storage entry in queue order, then
		/// one trailing row. With two areas the progress controls go into rows 3 and 4, and
		/// RowCount ends at 6. Rows are keyed by memory type, so a type listed twice makes
		/// Dictionary.Add throw.
		/// </summary>
		private void ConfigoreForm()
		{
			base.SuspendLayout();
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Clear();
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));

			foreach (KeyValuePair<Telbetor.MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult> keyValuePair in this._readConfig.Storage)
			{
				switch (keyValuePair.Key)
				{
					// Test data and test-event data share one label text but get separate rows and
					// dictionary keys.
					case Telbetor.MemoryType.TestData:
					case Telbetor.MemoryType.TestEventData:
						{
							progressControlClass progressControlClass = new progressControlClass(this._kryptonManager);
							progressControlClass.SetInfoState(this._lang.ReadString("controlReadData", "testData", "testData"), this._lang.ReadString("controlReadData", "wchaiting", "wchaiting"), false, 2);
							this.tableLayoutPanel1.RowCount++;
							this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
							this.tableLayoutPanel1.Controls.Add(progressControlClass, 0, this.tableLayoutPanel1.RowCount - 1);
							this._readControlProgres.Add(keyValuePair.Key, progressControlClass);
							progressControlClass.Resize += new EventHandler(this.progresControl_Resize);
							break;
						}
					case Telbetor.MemoryType.LoggerData:
						{
							progressControlClass progressControlClass2 = new progressControlClass(this._kryptonManager);
							progressControlClass2.SetInfoState(this._lang.ReadString("controlReadData", "loggerData", "loggerData"), this._lang.ReadString("controlReadData", "wchaiting", "wchaiting"), false, 2);
							this.tableLayoutPanel1.RowCount++;
							this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
							this.tableLayoutPanel1.Controls.Add(progressControlClass2, 0, this.tableLayoutPanel1.RowCount - 1);
							this._readControlProgres.Add(keyValuePair.Key, progressControlClass2);
							progressControlClass2.Resize += new EventHandler(this.progresControl_Resize);
							break;
						}
					case Telbetor.MemoryType.DataSnapShot:
						{
							progressControlClass progressControlClass3 = new progressControlClass(this._kryptonManager);
							progressControlClass3.SetInfoState(this._lang.ReadString("controlReadData", "dataSnapShot", "dataSnapShot"), this._lang.ReadString("controlReadData", "wchaiting", "wchaiting"), false, 2);
							this.tableLayoutPanel1.RowCount++;
							this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
							this.tableLayoutPanel1.Controls.Add(progressControlClass3, 0, this.tableLayoutPanel1.RowCount - 1);
							this._readControlProgres.Add(keyValuePair.Key, progressControlClass3);
							progressControlClass3.Resize += new EventHandler(this.progresControl_Resize);
							break;
						}
					// For a tree area, the client counter is reset and clientCount is set to the
					// number of clients to read.
					case Telbetor.MemoryType.DataTree:
						{
							progressControlClass progressControlClass4 = new progressControlClass(this._kryptonManager);
							this.clientProgres = 0;
							this.clientCount = keyValuePair.Value.clients.Count;
							progressControlClass4.SetInfoState(this._lang.ReadString("controlReadData", "dataTree", "dataTree").Replace("%1%", "-").Replace("%2%", this.clientProgres.ToString()), this._lang.ReadString("controlReadData", "wchaiting", "wchaiting"), false, 2);
							this.tableLayoutPanel1.RowCount++;
							this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
							this.tableLayoutPanel1.Controls.Add(progressControlClass4, 0, this.tableLayoutPanel1.RowCount - 1);
							this._readControlProgres.Add(keyValuePair.Key, progressControlClass4);
							progressControlClass4.Resize += new EventHandler(this.progresControl_Resize);
							break;
						}
					default:
						MessageBox.Show("Tu!");
						break;
				}
			}

			this.tableLayoutPanel1.RowCount++;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
			base.ResumeLayout();
		}



		/// <summary>
		/// Repaints the whole control whenever any progress row changes size.
		/// </summary>
		private void progresControl_Resize(object sender, EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// This is the entry point for each read step. Invoke runs _StartRead_Invoke on the
		/// control's thread, directly if the caller is already on it.
		/// </summary>
		internal void StartRead()
		{
			controlReadData.startReadDelegat method = this._StartRead_Invoke;
			base.Invoke(method);
		}

		private void _StartRead_Invoke()
		{
			if (this.breakFlag)
			{
				this.PernamentEndByUser();
			}
			// Storage is consumed from index 0. An empty queue means every area has been handled,
			// and the dialog ends with OK.
			if (this._readConfig.Storage.Count > 0)
			{
				base.isBusy = true;
				Application.DoEvents();
				KeyValuePair<Telbetor.MemoryType, ClassManagerFietchera.AnalisingMemoryMeterResult> keyValuePair = this._readConfig.Storage[0];
				// Each call for a tree area reads one client, so the label shows the 1-based
				// client number over clientCount. On the second call with three clients this is 2
				// and 3.
				if (keyValuePair.Key == Telbetor.MemoryType.DataTree)
				{
					this.clientProgres++;
					this._readControlProgres[this._readConfig.Storage[0].Key].SetInfoState(this._lang.ReadString("controlReadData", "dataTree", "dataTree").Replace("%1%", this.clientProgres.ToString()).Replace("%2%", this.clientCount.ToString()), this._lang.ReadString("controlReadData", "readind", "readind"), false, 2);
				}
				else
				{
					this._readControlProgres[this._readConfig.Storage[0].Key].SetInfoState(this._lang.ReadString("controlReadData", "readind", "readind"), false, 2);
				}
				this._readControlProgres[this._readConfig.Storage[0].Key].SetProgresState(0, 100, 0);
				// Progress and completion come back through the two callbacks. A false return
				// means the read did not start, and it is reported as error code 0, which shows
				// the parameter error.
				if (!this._managerFietchera.readDataFromMeter(this._readConfig.Meter, this._readConfig.Storage[0], new ClassManagerFietchera.eventReadProgres(this.progresSetTestData), new ClassManagerFietchera.eventReadEnd(this.EndReadTestData)))
				{
					this.EndReadTestData(0, null);
				}
			}
			else
			{
				this.PernamentEnd();
			}
		}

		/// <summary>
		/// Meter reads and the parser both report progress here, always to the row of the head
		/// area.
		/// </summary>
		private void progresSetTestData(int progress)
		{
			this._readControlProgres[this._readConfig.Storage[0].Key].UpdateProgressBar(progress);
		}

		/// <summary>
		/// Invoke throws if the control is already disposed or has no handle. Such exceptions are
		/// ignored, so a late completion is dropped.
		/// </summary>
		private void EndReadTestData(int errorCode, string xmlFilePath)
		{
			try
			{
				controlReadData.DelegatEndReadTestData method = new controlReadData.DelegatEndReadTestData(this._endReadTestData);
				base.Invoke(method, new object[]
				{
					errorCode,
					xmlFilePath
				});
			}
			catch (Exception)
			{
			}
		}

		private void _endReadTestData(int errorCode, string xmlFilePath)
		{
			if (this.breakFlag)
			{
				this.PernamentEndByUser();
			}
			else
			{
				// A code of -1 means the read succeeded and produced xmlFilePath.
				if (errorCode == -1)
				{
					// The finished client is removed first. While clients remain, its file is
					// queued and the next client is read, so parsing starts only after the last
					// client.
					if (this._readConfig.Storage[0].Key == Telbetor.MemoryType.DataTree)
					{
						this._readConfig.Storage[0].Value.clients.RemoveAt(0);
						if (this._readConfig.Storage[0].Value.clients.Count > 0)
						{
							if (this.xmlFileListToParse == null)
							{
								this.xmlFileListToParse = new List<string>();
							}
							this.xmlFileListToParse.Add(xmlFilePath);
							// Waits one second and lets pending UI messages run before reading the
							// next client.
							Thread.Sleep(1000);
							Application.DoEvents();
							this.StartRead();
							return;
						}
					}
					if (this.xmlFileListToParse == null)
					{
						this.xmlFileListToParse = new List<string>();
					}
					this.xmlFileListToParse.Add(xmlFilePath);
					this._readControlProgres[this._readConfig.Storage[0].Key].SetInfoState(this._lang.ReadString("controlReadData", "analising", "analising"), false, 2);
					this._readControlProgres[this._readConfig.Storage[0].Key].SetProgresState(0, 100, 0);
					// The parser is told which memory type it imports. If the file cannot be
					// opened, an Empty result is raised instead, so the row reports an empty meter
					// and the chain goes on.
					Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ReadDataInfo readDataInfo = new Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ReadDataInfo();
					readDataInfo.analiseStoryedType = this._readConfig.Storage[0].Key;
					Reader4.DostawcaDanych.xmlTelbetorFietcherParser xmlTelbetorFietcherParser = this.AnaliseReadDataFromXML(readDataInfo);
					if (xmlTelbetorFietcherParser != null)
					{
						xmlTelbetorFietcherParser.StartParse(new Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ParserEventProgress(this.progresSetTestData), new Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ParserEventEnd(this.AnaliseTestDataEnd));
					}
					else
					{
						Reader4.DostawcaDanych.xmlTelbetorFietcherParser.EndAnaliseResult e = new Reader4.DostawcaDanych.xmlTelbetorFietcherParser.EndAnaliseResult(null, Reader4.DostawcaDanych.xmlTelbetorFietcherParser.endResultEnum.Empty, null);
						this.AnaliseTestDataEnd(e);
					}
				}
				else
				{
					this._readControlProgres[this._readConfig.Storage[0].Key].SetInfoState(this._lang.ReadString("controlReadData", "readError", "readError"), false, -1);
					// Any other code is a failure. After the message is set, the queued files and
					// all remaining areas are discarded and isBusy is cleared without setting
					// DialogResult, so no further area is read.
					switch (errorCode)
					{
						case 2:
						case 5:
							this._readControlProgres[this._readConfig.Storage[0].Key].SetErrorInfo(this._lang.ReadString("controlReadData", "readErrorConnection", "readErrorConnection").Replace("%1%", errorCode.ToString()));
							break;
						// Code 4 is a cancellation, so every row is also marked as cancelled.
						case 4:
							this._readControlProgres[this._readConfig.Storage[0].Key].SetErrorInfo(this._lang.ReadString("controlReadData", "readCancel", "readCancel"));
							if (this.xmlFileListToParse != null)
							{
								this.xmlFileListToParse.Clear();
							}
							this.xmlFileListToParse = null;
							this._readConfig.Storage.Clear();
							this.PernamentEndByUser();
							break;
						case 0:
							this._readControlProgres[this._readConfig.Storage[0].Key].SetErrorInfo(this._lang.ReadString("controlReadData", "readErrorParametr", "readErrorParametr"));
							break;
						case 7:
							this._readControlProgres[this._readConfig.Storage[0].Key].SetErrorInfo(this._lang.ReadString("controlReadData", "readErrorFileStructure", "readErrorFileStructure"));
							break;
						default:
							this._readControlProgres[this._readConfig.Storage[0].Key].SetErrorInfo(this._lang.ReadString("controlReadData", "readErrorFatalError", "readErrorFatalError").Replace("%1%", errorCode.ToString()));
							break;
					}
					if (this.xmlFileListToParse != null)
					{
						this.xmlFileListToParse.Clear();
					}
					this.xmlFileListToParse = null;
					this._readConfig.Storage.Clear();
					base.isBusy = false;
				}
			}
		}

		/// <summary>
		/// Runs the file opening on the control's thread and returns the parser, or null.
		/// </summary>
		private Reader4.DostawcaDanych.xmlTelbetorFietcherParser AnaliseReadDataFromXML(Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ReadDataInfo readDataInfo)
		{
			controlReadData.analiseReadDataFromXMLDelegat method = this._AnaliseReadDataFromXML;
			return (Reader4.DostawcaDanych.xmlTelbetorFietcherParser)base.Invoke(method, new object[]
			{
				readDataInfo
			});
		}

		/// <summary>
		/// Takes the oldest queued file and removes it from the queue whether or not it opens. On
		/// success, the parser gets a temporary data file that the form creates for
		/// readDataInfo.miernik. On failure, the parser is disposed and null is returned. parserXML
		/// is kept so that BreakAllAction can stop a running parse.
		/// </summary>
		private Reader4.DostawcaDanych.xmlTelbetorFietcherParser _AnaliseReadDataFromXML(Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ReadDataInfo readDataInfo)
		{
			Reader4.DostawcaDanych.xmlTelbetorFietcherParser result;
			if (this.breakFlag)
			{
				this.PernamentEndByUser();
				result = null;
			}
			else
			{
				string path = this.xmlFileListToParse[0];
				this.parserXML = new Reader4.DostawcaDanych.xmlTelbetorFietcherParser(path, ((frmReadFromMeter)base.FindForm()).PlikDanych, readDataInfo);
				this.xmlFileListToParse.RemoveAt(0);
				if (this.parserXML.OpenFileTestData())
				{
					this.parserXML.Baza = ((frmReadFromMeter)base.FindForm()).CreateTMP_PlikDanych(readDataInfo.miernik);
					result = this.parserXML;
				}
				else
				{
					this.parserXML.Dispose();
					this.parserXML = null;
					result = null;
				}
			}
			return result;
		}

		/// <summary>
		/// Runs when one file's parse ends. Ok, Empty and any other result each set the row text,
		/// while BreakByUser discards all queued work and stops the chain.
		/// </summary>
		private void AnaliseTestDataEnd(Reader4.DostawcaDanych.xmlTelbetorFietcherParser.EndAnaliseResult e)
		{
			if (this.breakFlag)
			{
				this.PernamentEndByUser();
			}
			else
			{
				if (e.endResult == Reader4.DostawcaDanych.xmlTelbetorFietcherParser.endResultEnum.Ok)
				{
					this._readControlProgres[this._readConfig.Storage[0].Key].SetInfoState(this._lang.ReadString("controlReadData", "importOK", "importOK"), false, 1);
				}
				else
				{
					if (e.endResult == Reader4.DostawcaDanych.xmlTelbetorFietcherParser.endResultEnum.Empty)
					{
						this._readControlProgres[this._readConfig.Storage[0].Key].SetInfoState(this._lang.ReadString("controlReadData", "meterIsEmpty", "meterIsEmpty"), false, 2);
					}
					else
					{
						if (e.endResult == Reader4.DostawcaDanych.xmlTelbetorFietcherParser.endResultEnum.BreakByUser)
						{
							this._readControlProgres[this._readConfig.Storage[0].Key].SetErrorInfo(this._lang.ReadString("controlReadData", "readCancel", "readCancel"));
							this.xmlFileListToParse.Clear();
							this.xmlFileListToParse = null;
							this._readConfig.Storage.Clear();
							this.PernamentEndByUser();
							return;
						}
						this._readControlProgres[this._readConfig.Storage[0].Key].SetInfoState(this._lang.ReadString("controlReadData", "importError", "importError"), false, -1);
					}
				}
				// The form's data file closes the current meter test after every parsed file,
				// whatever its result.
				if (((frmReadFromMeter)base.FindForm()).PlikDanych != null)
				{
					((frmReadFromMeter)base.FindForm()).PlikDanych.EndAddMeterTest();
				}
				if (this.xmlFileListToParse.Count > 0)
				{
					// The next file reuses the same ReadDataInfo, or a new one of the head area's
					// type when there is no sender, so it is imported as the same memory type.
					Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ReadDataInfo nextReadDataInfo = e.sender != null ? e.sender.readDataInfo : new Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ReadDataInfo { analiseStoryedType = this._readConfig.Storage[0].Key };
					Reader4.DostawcaDanych.xmlTelbetorFietcherParser xmlTelbetorFietcherParser = this.AnaliseReadDataFromXML(nextReadDataInfo);
					if (xmlTelbetorFietcherParser != null)
					{
						xmlTelbetorFietcherParser.StartParse(new Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ParserEventProgress(this.progresSetTestData), new Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ParserEventEnd(this.AnaliseTestDataEnd));
						return;
					}
				}
				// No file is left, or the next one did not open, so the head area is finished and
				// the next one starts.
				this._readConfig.Storage.RemoveAt(0);
				this.StartRead();
			}
		}

		private void PernamentEnd()
		{
			controlReadData.invokeDelegatPernamentEnd method = this.PernamentEnd_Invoked;
			base.Invoke(method);
		}

		/// <summary>
		/// Setting DialogResult on a form shown modally closes that form.
		/// </summary>
		private void PernamentEnd_Invoked()
		{
			base.isBusy = false;
			((frmReadFromMeter)base.FindForm()).DialogResult = DialogResult.OK;
		}

		private void PernamentEndByUser()
		{
			controlReadData.invokeDelegatPernamentEnd method = this.PernamentEndByUser_Invoked;
			base.Invoke(method);
		}

		/// <summary>
		/// Marks every row, including finished ones, as cancelled and clears isBusy. Storage is not
		/// changed here.
		/// </summary>
		private void PernamentEndByUser_Invoked()
		{
			foreach (KeyValuePair<Telbetor.MemoryType, progressControlClass> keyValuePair in this._readControlProgres)
			{
				keyValuePair.Value.SetErrorInfo(this._lang.ReadString("controlReadData", "readCancel", "readCancel"));
			}
			base.isBusy = false;
		}

		protected override void DestroyHandle()
		{
			base.DestroyHandle();
		}

		/// <summary>
		/// Lays out a group box holding a two-column table, with labelToDo spanning both columns in
		/// row 0. ConfigoreForm later replaces the table's row styles.
		/// </summary>
		private void InitializeComponent()
		{
			this.kryptonGroup1 = new KryptonGroup();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.labelToDo = new KryptonLabel();
			((ISupportInitialize)this.kryptonGroup1).BeginInit();
			((ISupportInitialize)this.kryptonGroup1.Panel).BeginInit();
			this.kryptonGroup1.Panel.SuspendLayout();
			this.kryptonGroup1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.kryptonGroup1.Dock = DockStyle.Fill;
			this.kryptonGroup1.GroupBorderStyle = PaletteBorderStyle.ControlGroupBox;
			this.kryptonGroup1.Location = new Point(0, 5);
			this.kryptonGroup1.Name = "kryptonGroup1";
			this.kryptonGroup1.Panel.Controls.Add(this.tableLayoutPanel1);
			this.kryptonGroup1.Size = new Size(700, 544);
			this.kryptonGroup1.TabIndex = 0;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.labelToDo, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(696, 540);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel1.SetColumnSpan(this.labelToDo, 2);
			this.labelToDo.Location = new Point(3, 3);
			this.labelToDo.Name = "labelToDo";
			this.labelToDo.Size = new Size(66, 20);
			this.labelToDo.TabIndex = 2;
			this.labelToDo.Tag = "labelToDo";
			this.labelToDo.Values.Text = "labelToDo";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.kryptonGroup1);
			base.Name = "controlReadData";
			base.Padding = new Padding(0, 5, 0, 0);
			base.Size = new Size(700, 549);
			((ISupportInitialize)this.kryptonGroup1.Panel).EndInit();
			this.kryptonGroup1.Panel.ResumeLayout(false);
			((ISupportInitialize)this.kryptonGroup1).EndInit();
			this.kryptonGroup1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Can be called while a read or parse is running. It only sets the flag and passes the
		/// break to the active parser, and the next step handler then acts on breakFlag.
		/// </summary>
		internal override void BreakAllAction()
		{
			this.breakFlag = true;
			if (this.parserXML != null)
			{
				this.parserXML.BreakAllAction();
			}
		}

		private IContainer components;

		private KryptonGroup kryptonGroup1;

		private Lang _lang;

		private ClassManagerFietchera _managerFietchera;

		private KryptonManager _kryptonManager;

		private ClassManagerFietchera.readConfigClass _readConfig;

		/// <summary>
		/// Once set, this flag stays true for the life of the control, since nothing shown resets
		/// it after the constructor.
		/// </summary>
		private bool breakFlag;

		/// <summary>
		/// Counts tree clients whose reads have started. It is shown in the label and reset in
		/// ConfigoreForm.
		/// </summary>
		private int clientProgres;

		/// <summary>
		/// Holds the client count of the tree area, taken when the rows are built.
		/// </summary>
		private int clientCount;

		/// <summary>
		/// Maps each memory area to its progress row. All status and error text goes through the
		/// row of the head area of Storage.
		/// </summary>
		private Dictionary<Telbetor.MemoryType, progressControlClass> _readControlProgres = new Dictionary<Telbetor.MemoryType, progressControlClass>();

		/// <summary>
		/// Holds the XML files from finished reads that still wait to be parsed, oldest first. It
		/// is null until the first success and is reset to null on cancel or error.
		/// </summary>
		private List<string> xmlFileListToParse;

		/// <summary>
		/// Holds the most recently opened parser, kept so that BreakAllAction can reach it.
		/// </summary>
		private xmlTelbetorFietcherParser parserXML;

		private TableLayoutPanel tableLayoutPanel1;

		private KryptonLabel labelToDo;

		private delegate void startReadDelegat();

		private delegate void DelegatEndReadTestData(int errorCode, string xmlFilePath);

		private delegate Reader4.DostawcaDanych.xmlTelbetorFietcherParser analiseReadDataFromXMLDelegat(Reader4.DostawcaDanych.xmlTelbetorFietcherParser.ReadDataInfo readDataInfo);

		private delegate void invokeDelegatPernamentEnd();
	}
}
