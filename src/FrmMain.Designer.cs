using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace MeldeVex
{
	partial class FrmMain: System.Windows.Forms.Form, IFormAdministrator
	{
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
			Iocomp.Classes.ColorSection ColorSection1 = new Iocomp.Classes.ColorSection();
			Iocomp.Classes.ColorSection ColorSection2 = new Iocomp.Classes.ColorSection();
			Iocomp.Classes.ColorSection ColorSection3 = new Iocomp.Classes.ColorSection();
			this.labelVersion = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.timerPollDeviceTimer = new System.Windows.Forms.Timer(this.components);
			this.MainTabs = new System.Windows.Forms.TabControl();
			this.StartPage = new System.Windows.Forms.TabPage();
			this.startupView = new Northwoods.Go.GoView();
			this.panel5 = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.MasterMap = new System.Windows.Forms.TabPage();
			this.myView = new Northwoods.Go.GoView();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.labelRecordCount = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.ledLogFilePlayback = new Iocomp.Instrumentation.Standard.Led();
			this.ledLogFileRecord = new Iocomp.Instrumentation.Standard.Led();
			this.labelGUIDMaster = new System.Windows.Forms.Label();
			this.radioButtonPollingOff = new System.Windows.Forms.RadioButton();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.radioButtonPollingOn = new System.Windows.Forms.RadioButton();
			this.label28 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.labelTemp = new System.Windows.Forms.Label();
			this.labelPollList = new System.Windows.Forms.Label();
			this.textBoxPollList1 = new System.Windows.Forms.TextBox();
			this.groupBoxMasterAudio = new System.Windows.Forms.GroupBox();
			this.ledStereo = new Iocomp.Instrumentation.Standard.Led();
			this.ledMono = new Iocomp.Instrumentation.Standard.Led();
			this.radioButtonStereo = new System.Windows.Forms.RadioButton();
			this.radioButtonMono = new System.Windows.Forms.RadioButton();
			this.ledBarAudioLevel = new Iocomp.Instrumentation.Standard.LedBar();
			this.sevenSegmentIntegerMasterAudioGain = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.label20 = new Iocomp.Instrumentation.Standard.Label();
			this.ledAudioMute = new Iocomp.Instrumentation.Standard.Led();
			this.switchLedMasterAudioMute = new Iocomp.Instrumentation.Standard.SwitchLed();
			this.switchLedAGC = new Iocomp.Instrumentation.Standard.SwitchLed();
			this.ledMasterAudioClip = new Iocomp.Instrumentation.Standard.Led();
			this.sliderMasterAudioGain = new Iocomp.Instrumentation.Standard.Slider();
			this.panel8 = new System.Windows.Forms.Panel();
			this.label27 = new Iocomp.Instrumentation.Standard.Label();
			this.labelNodeID = new Iocomp.Instrumentation.Standard.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.ledTXDiversity = new Iocomp.Instrumentation.Standard.Led();
			this.buttonTXDiversity = new System.Windows.Forms.Button();
			this.buttonTxCh2UpMaster = new System.Windows.Forms.Button();
			this.buttonTxCh2DnMaster = new System.Windows.Forms.Button();
			this.sevenSegmentIntegerTxCh2Master = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.buttonUCCChanUP = new System.Windows.Forms.Button();
			this.buttonUCCChanDN = new System.Windows.Forms.Button();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.radioButtonAutoChanSel = new System.Windows.Forms.RadioButton();
			this.radioButtonManualChanSel = new System.Windows.Forms.RadioButton();
			this.label21 = new System.Windows.Forms.Label();
			this.sevenSegmentIntegerUCC_master = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.label22 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.buttonTxCh1UpMaster = new System.Windows.Forms.Button();
			this.sevenSegmentIntegerTxCh1Master = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.buttonTxCh1DnMaster = new System.Windows.Forms.Button();
			this.buttonPAPowUpMaster = new System.Windows.Forms.Button();
			this.buttonPAPowDnMaster = new System.Windows.Forms.Button();
			this.sevenSegmentIntegerPAPowMaster = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.switchLedAllowUnregistered = new Iocomp.Instrumentation.Standard.SwitchLed();
			this.switchLedCreateMonitorWindow = new Iocomp.Instrumentation.Standard.SwitchLed();
			this.switchLedAutoLayout = new Iocomp.Instrumentation.Standard.SwitchLed();
			this.plotMasterPER = new Iocomp.Instrumentation.Plotting.Plot();
			this.plotMissedPolls = new Iocomp.Instrumentation.Plotting.Plot();
			this.plotMasterRSSI = new Iocomp.Instrumentation.Plotting.Plot();
			this.MasterSummary = new System.Windows.Forms.TabPage();
			this.labelNight = new System.Windows.Forms.Label();
			this.labelDay = new System.Windows.Forms.Label();
			this.radioButtonNight = new System.Windows.Forms.RadioButton();
			this.radioButtonDay = new System.Windows.Forms.RadioButton();
			this.RelayMode = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.buttonChSelModeManual = new System.Windows.Forms.Button();
			this.buttonChSelModeAuto = new System.Windows.Forms.Button();
			this.label45 = new System.Windows.Forms.Label();
			this.ledChSelAuto = new Iocomp.Instrumentation.Standard.Led();
			this.ledChSelManual = new Iocomp.Instrumentation.Standard.Led();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.sevenSegmentIntegerRXchannel2 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.buttonRxDiversityRelay = new System.Windows.Forms.Button();
			this.ledRxDiversity = new Iocomp.Instrumentation.Standard.Led();
			this.buttonALO_RescanReq = new System.Windows.Forms.Button();
			this.textBoxALOthresholdSet = new System.Windows.Forms.TextBox();
			this.sevenSegmentAnalogALOThreshold = new Iocomp.Instrumentation.Standard.SevenSegmentAnalog();
			this.label48 = new Iocomp.Instrumentation.Standard.Label();
			this.buttonRescan = new System.Windows.Forms.Button();
			this.label37 = new Iocomp.Instrumentation.Standard.Label();
			this.sevenSegmentIntegerUplinkNode = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.label7 = new Iocomp.Instrumentation.Standard.Label();
			this.label4 = new Iocomp.Instrumentation.Standard.Label();
			this.label1 = new Iocomp.Instrumentation.Standard.Label();
			this.label2 = new Iocomp.Instrumentation.Standard.Label();
			this.sevenSegmentIntegerUCC = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.sevenSegmentIntegerRSSI2 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.sevenSegmentIntegerRSSI1 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.sevenSegmentIntegerDroppedPackets = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.sevenSegmentAnalogPER = new Iocomp.Instrumentation.Standard.SevenSegmentAnalog();
			this.buttonRXchanUP = new System.Windows.Forms.Button();
			this.sevenSegmentIntegerRXchannel1 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.buttonRXchanDN = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.gaugeRSSI_Ant2 = new Iocomp.Instrumentation.Standard.GaugeLinear();
			this.ledFrameLocked = new Iocomp.Instrumentation.Standard.Led();
			this.label8 = new System.Windows.Forms.Label();
			this.gaugeRSSI_Ant1 = new Iocomp.Instrumentation.Standard.GaugeLinear();
			this.label16 = new System.Windows.Forms.Label();
			this.ledAnt1_sel = new Iocomp.Instrumentation.Standard.Led();
			this.ledAnt2_sel = new Iocomp.Instrumentation.Standard.Led();
			this.groupBoxAudio = new System.Windows.Forms.GroupBox();
			this.buttonRightOnlyRelay = new System.Windows.Forms.Button();
			this.buttonLeftOnlyRelay = new System.Windows.Forms.Button();
			this.buttonLeftAndRightRelay = new System.Windows.Forms.Button();
			this.ledRelayAudioClip = new Iocomp.Instrumentation.Standard.Led();
			this.ledRightOnlyRelay = new Iocomp.Instrumentation.Standard.Led();
			this.ledBarAudioPeakRelay = new Iocomp.Instrumentation.Standard.LedBar();
			this.ledLeftOnlyRelay = new Iocomp.Instrumentation.Standard.Led();
			this.label36 = new System.Windows.Forms.Label();
			this.sliderAudioVolume = new Iocomp.Instrumentation.Standard.Slider();
			this.ledLeftAndRightRelay = new Iocomp.Instrumentation.Standard.Led();
			this.sevenSegmentIntegerAudioVolume = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.sliderAudioDelay = new Iocomp.Instrumentation.Standard.Slider();
			this.label23 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.sevenSegmentIntegerAudioDelay = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.buttonTXDiversityRelay = new System.Windows.Forms.Button();
			this.ledTXDiversityRelay = new Iocomp.Instrumentation.Standard.Led();
			this.label15 = new Iocomp.Instrumentation.Standard.Label();
			this.label14 = new Iocomp.Instrumentation.Standard.Label();
			this.buttonTXchan2UP = new System.Windows.Forms.Button();
			this.buttonTXchan2DN = new System.Windows.Forms.Button();
			this.sevenSegmentIntegerTXchannel2 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.buttonTXEnable = new System.Windows.Forms.Button();
			this.ledTXEnable = new Iocomp.Instrumentation.Standard.Led();
			this.label46 = new Iocomp.Instrumentation.Standard.Label();
			this.label5 = new Iocomp.Instrumentation.Standard.Label();
			this.label6 = new Iocomp.Instrumentation.Standard.Label();
			this.buttonPApowerUP = new System.Windows.Forms.Button();
			this.sevenSegmentIntegerTXchannel1 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.sevenSegmentIntegerPApower = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.buttonPApowerDN = new System.Windows.Forms.Button();
			this.buttonTXchan1UP = new System.Windows.Forms.Button();
			this.buttonTXchan1DN = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.labelRelayTemp = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.ledNetworkPoll = new Iocomp.Instrumentation.Standard.Led();
			this.label24 = new System.Windows.Forms.Label();
			this.sevenSegmentIntegerNetID = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
			this.label54 = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelGUIDRelay = new System.Windows.Forms.Label();
			this.plotPER = new Iocomp.Instrumentation.Plotting.Plot();
			this.plotRSSI = new Iocomp.Instrumentation.Plotting.Plot();
			this.SpectrumMonitor = new System.Windows.Forms.TabPage();
			this.buttonResetPeaks = new System.Windows.Forms.Button();
			this.plot1SpectrumAnalyzer = new Iocomp.Instrumentation.Plotting.Plot();
			this.SystemSetup = new System.Windows.Forms.TabPage();
			this.textBoxConnectionStatus = new System.Windows.Forms.TextBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label47 = new System.Windows.Forms.Label();
			this.textBoxPublicIPAddress = new System.Windows.Forms.TextBox();
			this.label50 = new System.Windows.Forms.Label();
			this.textBoxServerPort = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.textBoxServerPassword = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.textBoxServerIPAddress = new System.Windows.Forms.TextBox();
			this.ledConnectToServer = new Iocomp.Instrumentation.Standard.Led();
			this.buttonConnectToServer = new System.Windows.Forms.Button();
			this.groupBoxRemoteAccess = new System.Windows.Forms.GroupBox();
			this.buttonEnableServer = new System.Windows.Forms.Button();
			this.groupBoxNetPollingRate = new System.Windows.Forms.GroupBox();
			this.radioButtonPPS3 = new System.Windows.Forms.RadioButton();
			this.radioButtonPPS5 = new System.Windows.Forms.RadioButton();
			this.radioButtonPPS10 = new System.Windows.Forms.RadioButton();
			this.groupBoxLogging = new System.Windows.Forms.GroupBox();
			this.label43 = new System.Windows.Forms.Label();
			this.textBoxMaxRecords = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.ledPlaybackSession = new Iocomp.Instrumentation.Standard.Led();
			this.ledRecordingSession = new Iocomp.Instrumentation.Standard.Led();
			this.buttonPlaybackSession = new System.Windows.Forms.Button();
			this.buttonRecordSession = new System.Windows.Forms.Button();
			this.groupBoxResetParameters = new System.Windows.Forms.GroupBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.buttonResetParams = new System.Windows.Forms.Button();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label57 = new System.Windows.Forms.Label();
			this.ledRXDiversitySetup = new Iocomp.Instrumentation.Standard.Led();
			this.buttonDiversitySetup = new System.Windows.Forms.Button();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.labelDSPFWVersion = new Iocomp.Instrumentation.Standard.Label();
			this.labelMSPFWVersion = new Iocomp.Instrumentation.Standard.Label();
			this.label13 = new Iocomp.Instrumentation.Standard.Label();
			this.switchLedDSPFirmwareUpgrade = new Iocomp.Instrumentation.Standard.SwitchLed();
			this.switchLedMSPFirmwareUpgrade = new Iocomp.Instrumentation.Standard.SwitchLed();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label53 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label51 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.ledPoll = new Iocomp.Instrumentation.Standard.Led();
			this.ledUSBConnected = new Iocomp.Instrumentation.Standard.Led();
			this.lblVendorID = new System.Windows.Forms.Label();
			this.txtVendorID = new System.Windows.Forms.TextBox();
			this.lblProductID = new System.Windows.Forms.Label();
			this.txtProductID = new System.Windows.Forms.TextBox();
			this.timerSweepTimer = new System.Windows.Forms.Timer(this.components);
			this.timerPollNetworkTimer = new System.Windows.Forms.Timer(this.components);
			this.goLayoutForceDirected = new Northwoods.Go.Layout.GoLayoutForceDirected();
			this.timerUSBScan = new System.Windows.Forms.Timer(this.components);
			this.timerLayout = new System.Windows.Forms.Timer(this.components);
			this.timerUSBTransactionTimeout = new System.Windows.Forms.Timer(this.components);
			this.deleteNodeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteNodeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.timerConnectRequestDelay = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.RAServerTimer = new System.Windows.Forms.Timer(this.components);
			this.MainTabs.SuspendLayout();
			this.StartPage.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.MasterMap.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBoxMasterAudio.SuspendLayout();
			this.panel8.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.MasterSummary.SuspendLayout();
			this.RelayMode.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBoxAudio.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.SpectrumMonitor.SuspendLayout();
			this.SystemSetup.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBoxRemoteAccess.SuspendLayout();
			this.groupBoxNetPollingRate.SuspendLayout();
			this.groupBoxLogging.SuspendLayout();
			this.groupBoxResetParameters.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.deleteNodeContextMenu.SuspendLayout();
			this.SuspendLayout();
			//
			//labelVersion
			//
			this.labelVersion.AutoSize = true;
			this.labelVersion.ForeColor = System.Drawing.Color.White;
			this.labelVersion.Location = new System.Drawing.Point(977, 106);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(43, 14);
			this.labelVersion.TabIndex = 18;
			this.labelVersion.Text = "version";
			//
			//label12
			//
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Location = new System.Drawing.Point(11, 355);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(232, 32);
			this.label12.TabIndex = 15;
			this.label12.Text = "After registering MeldeVex devices,\r\nselect an operating mode tab above.";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//timerPollDeviceTimer
			//
			this.timerPollDeviceTimer.Interval = 400;
			this.timerPollDeviceTimer.Tick += new System.EventHandler(timerPollDeviceTimer_Tick);
			//
			//MainTabs
			//
			this.MainTabs.Controls.Add(this.StartPage);
			this.MainTabs.Controls.Add(this.MasterMap);
			this.MainTabs.Controls.Add(this.MasterSummary);
			this.MainTabs.Controls.Add(this.RelayMode);
			this.MainTabs.Controls.Add(this.SpectrumMonitor);
			this.MainTabs.Controls.Add(this.SystemSetup);
			this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainTabs.Location = new System.Drawing.Point(0, 0);
			this.MainTabs.Name = "MainTabs";
			this.MainTabs.SelectedIndex = 0;
			this.MainTabs.Size = new System.Drawing.Size(1184, 712);
			this.MainTabs.TabIndex = 120;
			this.MainTabs.SelectedIndexChanged += new System.EventHandler(TabChange);
			this.MainTabs.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(MainTabs_Selecting);
			this.MainTabs.KeyDown += new System.Windows.Forms.KeyEventHandler(MainTabs_KeyDown);
			//
			//StartPage
			//
			this.StartPage.BackColor = System.Drawing.Color.Black;
			this.StartPage.Controls.Add(this.label12);
			this.StartPage.Controls.Add(this.startupView);
			this.StartPage.Controls.Add(this.panel5);
			this.StartPage.Controls.Add(this.pictureBox1);
			this.StartPage.Location = new System.Drawing.Point(4, 23);
			this.StartPage.Name = "StartPage";
			this.StartPage.Size = new System.Drawing.Size(1176, 685);
			this.StartPage.TabIndex = 4;
			this.StartPage.Text = "Start Page";
			//
			//startupView
			//
			this.startupView.ArrowMoveLarge = 10f;
			this.startupView.ArrowMoveSmall = 1f;
			this.startupView.BackColor = System.Drawing.Color.DimGray;
			this.startupView.Location = new System.Drawing.Point(253, 174);
			this.startupView.Name = "startupView";
			this.startupView.ShadowColor = System.Drawing.Color.Black;
			this.startupView.ShadowWidth = 7f;
			this.startupView.Size = new System.Drawing.Size(698, 456);
			this.startupView.TabIndex = 4;
			this.startupView.Text = "goView1";
			this.startupView.ObjectGotSelection += new Northwoods.Go.GoSelectionEventHandler(startupView_ObjectGotSelection);
			//
			//panel5
			//
			this.panel5.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.panel5.Controls.Add(this.labelVersion);
			this.panel5.Controls.Add(this.pictureBox2);
			this.panel5.Controls.Add(this.pictureBox3);
			this.panel5.Location = new System.Drawing.Point(4, 47);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(1175, 123);
			this.panel5.TabIndex = 3;
			//
			//pictureBox2
			//
			this.pictureBox2.Image = (System.Drawing.Image)resources.GetObject("pictureBox2.Image");
			this.pictureBox2.Location = new System.Drawing.Point(393, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(389, 90);
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			//
			//pictureBox3
			//
			this.pictureBox3.Image = (System.Drawing.Image)resources.GetObject("pictureBox3.Image");
			this.pictureBox3.Location = new System.Drawing.Point(393, 89);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(389, 30);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox3.TabIndex = 2;
			this.pictureBox3.TabStop = false;
			//
			//pictureBox1
			//
			this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.pictureBox1.Image = (System.Drawing.Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.InitialImage = (System.Drawing.Image)resources.GetObject("pictureBox1.InitialImage");
			this.pictureBox1.Location = new System.Drawing.Point(4, 3);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(1175, 38);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			//
			//MasterMap
			//
			this.MasterMap.BackColor = System.Drawing.SystemColors.Control;
			this.MasterMap.Controls.Add(this.myView);
			this.MasterMap.Controls.Add(this.groupBox5);
			this.MasterMap.Controls.Add(this.labelGUIDMaster);
			this.MasterMap.Controls.Add(this.radioButtonPollingOff);
			this.MasterMap.Controls.Add(this.label30);
			this.MasterMap.Controls.Add(this.label29);
			this.MasterMap.Controls.Add(this.radioButtonPollingOn);
			this.MasterMap.Controls.Add(this.label28);
			this.MasterMap.Controls.Add(this.label19);
			this.MasterMap.Controls.Add(this.labelTemp);
			this.MasterMap.Controls.Add(this.labelPollList);
			this.MasterMap.Controls.Add(this.textBoxPollList1);
			this.MasterMap.Controls.Add(this.groupBoxMasterAudio);
			this.MasterMap.Controls.Add(this.panel8);
			this.MasterMap.Controls.Add(this.groupBox4);
			this.MasterMap.Controls.Add(this.switchLedAllowUnregistered);
			this.MasterMap.Controls.Add(this.switchLedCreateMonitorWindow);
			this.MasterMap.Controls.Add(this.switchLedAutoLayout);
			this.MasterMap.Controls.Add(this.plotMasterPER);
			this.MasterMap.Controls.Add(this.plotMissedPolls);
			this.MasterMap.Controls.Add(this.plotMasterRSSI);
			this.MasterMap.Location = new System.Drawing.Point(4, 22);
			this.MasterMap.Name = "MasterMap";
			this.MasterMap.Size = new System.Drawing.Size(1176, 686);
			this.MasterMap.TabIndex = 3;
			this.MasterMap.Text = "Master Map";
			//
			//myView
			//
			this.myView.ArrowMoveLarge = 10f;
			this.myView.ArrowMoveSmall = 1f;
			this.myView.BackColor = System.Drawing.Color.DimGray;
			this.myView.DragsRealtime = true;
			this.myView.Location = new System.Drawing.Point(160, 3);
			this.myView.Name = "myView";
			this.myView.PrimarySelectionColor = System.Drawing.Color.Magenta;
			this.myView.SecondarySelectionColor = System.Drawing.Color.Magenta;
			this.myView.ShadowColor = System.Drawing.Color.Black;
			this.myView.Size = new System.Drawing.Size(685, 589);
			this.myView.TabIndex = 141;
			this.myView.Text = "goView1";
			this.myView.ObjectGotSelection += new Northwoods.Go.GoSelectionEventHandler(myView_ObjectGotSelection);
			this.myView.ObjectLostSelection += new Northwoods.Go.GoSelectionEventHandler(myView_ObjectLostSelection);
			this.myView.DocumentChanged += new Northwoods.Go.GoChangedEventHandler(myView_DocumentChanged);
			this.myView.ObjectDoubleClicked += new Northwoods.Go.GoObjectEventHandler(myViewObjectDoubleClicked);
			this.myView.KeyDown += new System.Windows.Forms.KeyEventHandler(myView_KeyDown);
			//
			//groupBox5
			//
			this.groupBox5.Controls.Add(this.labelRecordCount);
			this.groupBox5.Controls.Add(this.label39);
			this.groupBox5.Controls.Add(this.label38);
			this.groupBox5.Controls.Add(this.ledLogFilePlayback);
			this.groupBox5.Controls.Add(this.ledLogFileRecord);
			this.groupBox5.Location = new System.Drawing.Point(548, 598);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(116, 82);
			this.groupBox5.TabIndex = 179;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Log File";
			this.toolTip1.SetToolTip(this.groupBox5, "See \"Systemp Setup\" screen for Record/Playback controls");
			//
			//labelRecordCount
			//
			this.labelRecordCount.AutoSize = true;
			this.labelRecordCount.Location = new System.Drawing.Point(12, 15);
			this.labelRecordCount.Name = "labelRecordCount";
			this.labelRecordCount.Size = new System.Drawing.Size(60, 14);
			this.labelRecordCount.TabIndex = 8;
			this.labelRecordCount.Text = "Records: 0";
			//
			//label39
			//
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(47, 56);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(50, 14);
			this.label39.TabIndex = 5;
			this.label39.Text = "Playback";
			//
			//label38
			//
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(47, 36);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(56, 14);
			this.label38.TabIndex = 4;
			this.label38.Text = "Recording";
			//
			//ledLogFilePlayback
			//
			((Iocomp.Classes.ControlBase)this.ledLogFilePlayback).LoadingBegin();
			((Iocomp.Classes.Indicator)this.ledLogFilePlayback.Indicator).ColorActive = System.Drawing.Color.FromArgb(0, 255, 0);
			((Iocomp.Classes.Indicator)this.ledLogFilePlayback.Indicator).ColorInactive = System.Drawing.Color.FromArgb(0, 64, 0);
			this.ledLogFilePlayback.Location = new System.Drawing.Point(15, 53);
			this.ledLogFilePlayback.Name = "ledLogFilePlayback";
			((Iocomp.Classes.ControlBase)this.ledLogFilePlayback).Size = new System.Drawing.Size(25, 25);
			((Iocomp.Classes.ControlBase)this.ledLogFilePlayback).LoadingEnd();
			//
			//ledLogFileRecord
			//
			((Iocomp.Classes.ControlBase)this.ledLogFileRecord).LoadingBegin();
			((Iocomp.Classes.Indicator)this.ledLogFileRecord.Indicator).ColorActive = System.Drawing.Color.Red;
			((Iocomp.Classes.Indicator)this.ledLogFileRecord.Indicator).ColorInactive = System.Drawing.Color.FromArgb(0, 64, 0);
			this.ledLogFileRecord.Location = new System.Drawing.Point(15, 29);
			this.ledLogFileRecord.Name = "ledLogFileRecord";
			((Iocomp.Classes.ControlBase)this.ledLogFileRecord).Size = new System.Drawing.Size(25, 25);
			((Iocomp.Classes.ControlBase)this.ledLogFileRecord).LoadingEnd();
			//
			//labelGUIDMaster
			//
			this.labelGUIDMaster.AutoSize = true;
			this.labelGUIDMaster.Font = new System.Drawing.Font("Arial", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.labelGUIDMaster.Location = new System.Drawing.Point(11, 210);
			this.labelGUIDMaster.Name = "labelGUIDMaster";
			this.labelGUIDMaster.Size = new System.Drawing.Size(101, 12);
			this.labelGUIDMaster.TabIndex = 178;
			this.labelGUIDMaster.Text = "GUID: 1234-5678-9012";
			//
			//radioButtonPollingOff
			//
			this.radioButtonPollingOff.AutoSize = true;
			this.radioButtonPollingOff.Checked = true;
			this.radioButtonPollingOff.Location = new System.Drawing.Point(689, 660);
			this.radioButtonPollingOff.Name = "radioButtonPollingOff";
			this.radioButtonPollingOff.Size = new System.Drawing.Size(14, 13);
			this.radioButtonPollingOff.TabIndex = 177;
			this.radioButtonPollingOff.TabStop = true;
			this.radioButtonPollingOff.UseVisualStyleBackColor = true;
			//
			//label30
			//
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(683, 644);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(27, 14);
			this.label30.TabIndex = 176;
			this.label30.Text = "OFF";
			//
			//label29
			//
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(685, 609);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(22, 14);
			this.label29.TabIndex = 175;
			this.label29.Text = "ON";
			//
			//radioButtonPollingOn
			//
			this.radioButtonPollingOn.AutoSize = true;
			this.radioButtonPollingOn.Location = new System.Drawing.Point(689, 625);
			this.radioButtonPollingOn.Name = "radioButtonPollingOn";
			this.radioButtonPollingOn.Size = new System.Drawing.Size(14, 13);
			this.radioButtonPollingOn.TabIndex = 174;
			this.radioButtonPollingOn.UseVisualStyleBackColor = true;
			this.radioButtonPollingOn.CheckedChanged += new System.EventHandler(radioButtonPollingOn_CheckedChanged);
			//
			//label28
			//
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(768, 662);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(57, 14);
			this.label28.TabIndex = 173;
			this.label28.Text = "Degrees F";
			//
			//label19
			//
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(765, 616);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(62, 14);
			this.label19.TabIndex = 172;
			this.label19.Text = "Radio Temp";
			//
			//labelTemp
			//
			this.labelTemp.AutoSize = true;
			this.labelTemp.Font = new System.Drawing.Font("Arial", 20.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.labelTemp.Location = new System.Drawing.Point(757, 629);
			this.labelTemp.Name = "labelTemp";
			this.labelTemp.Size = new System.Drawing.Size(68, 32);
			this.labelTemp.TabIndex = 171;
			this.labelTemp.Text = "00.0";
			//
			//labelPollList
			//
			this.labelPollList.AutoSize = true;
			this.labelPollList.Location = new System.Drawing.Point(706, 597);
			this.labelPollList.Name = "labelPollList";
			this.labelPollList.Size = new System.Drawing.Size(43, 14);
			this.labelPollList.TabIndex = 170;
			this.labelPollList.Text = "Poll List";
			//
			//textBoxPollList1
			//
			this.textBoxPollList1.Location = new System.Drawing.Point(714, 614);
			this.textBoxPollList1.Multiline = true;
			this.textBoxPollList1.Name = "textBoxPollList1";
			this.textBoxPollList1.Size = new System.Drawing.Size(28, 66);
			this.textBoxPollList1.TabIndex = 169;
			//
			//groupBoxMasterAudio
			//
			this.groupBoxMasterAudio.Controls.Add(this.ledStereo);
			this.groupBoxMasterAudio.Controls.Add(this.ledMono);
			this.groupBoxMasterAudio.Controls.Add(this.radioButtonStereo);
			this.groupBoxMasterAudio.Controls.Add(this.radioButtonMono);
			this.groupBoxMasterAudio.Controls.Add(this.ledBarAudioLevel);
			this.groupBoxMasterAudio.Controls.Add(this.sevenSegmentIntegerMasterAudioGain);
			this.groupBoxMasterAudio.Controls.Add(this.label20);
			this.groupBoxMasterAudio.Controls.Add(this.ledAudioMute);
			this.groupBoxMasterAudio.Controls.Add(this.switchLedMasterAudioMute);
			this.groupBoxMasterAudio.Controls.Add(this.switchLedAGC);
			this.groupBoxMasterAudio.Controls.Add(this.ledMasterAudioClip);
			this.groupBoxMasterAudio.Controls.Add(this.sliderMasterAudioGain);
			this.groupBoxMasterAudio.Location = new System.Drawing.Point(5, 233);
			this.groupBoxMasterAudio.Name = "groupBoxMasterAudio";
			this.groupBoxMasterAudio.Size = new System.Drawing.Size(153, 450);
			this.groupBoxMasterAudio.TabIndex = 161;
			this.groupBoxMasterAudio.TabStop = false;
			this.groupBoxMasterAudio.Text = "Master Audio";
			//
			//ledStereo
			//
			((Iocomp.Classes.ControlBase)this.ledStereo).LoadingBegin();
			((Iocomp.Classes.Indicator)this.ledStereo.Indicator).ColorActive = System.Drawing.Color.FromArgb(0, 255, 0);
			((Iocomp.Classes.Indicator)this.ledStereo.Indicator).ColorInactive = System.Drawing.Color.FromArgb(0, 64, 0);
			this.ledStereo.Location = new System.Drawing.Point(1, 345);
			this.ledStereo.Name = "ledStereo";
			((Iocomp.Classes.ControlBase)this.ledStereo).Size = new System.Drawing.Size(25, 25);
			this.ledStereo.Visible = false;
			((Iocomp.Classes.ControlBase)this.ledStereo).LoadingEnd();
			//
			//ledMono
			//
			((Iocomp.Classes.ControlBase)this.ledMono).LoadingBegin();
			((Iocomp.Classes.Indicator)this.ledMono.Indicator).ColorActive = System.Drawing.Color.FromArgb(0, 255, 0);
			((Iocomp.Classes.Indicator)this.ledMono.Indicator).ColorInactive = System.Drawing.Color.FromArgb(0, 64, 0);
			this.ledMono.Location = new System.Drawing.Point(1, 317);
			this.ledMono.Name = "ledMono";
			((Iocomp.Classes.ControlBase)this.ledMono).Size = new System.Drawing.Size(25, 25);
			this.ledMono.Visible = false;
			((Iocomp.Classes.ControlBase)this.ledMono).LoadingEnd();
			//
			//radioButtonStereo
			//
			this.radioButtonStereo.AutoSize = true;
			this.radioButtonStereo.Location = new System.Drawing.Point(38, 348);
			this.radioButtonStereo.Name = "radioButtonStereo";
			this.radioButtonStereo.Size = new System.Drawing.Size(57, 18);
			this.radioButtonStereo.TabIndex = 165;
			this.radioButtonStereo.Text = "Stereo";
			this.radioButtonStereo.UseVisualStyleBackColor = true;
			this.radioButtonStereo.Visible = false;
			//
			//radioButtonMono
			//
			this.radioButtonMono.AutoSize = true;
			this.radioButtonMono.Location = new System.Drawing.Point(38, 320);
			this.radioButtonMono.Name = "radioButtonMono";
			this.radioButtonMono.Size = new System.Drawing.Size(51, 18);
			this.radioButtonMono.TabIndex = 164;
			this.radioButtonMono.Text = "Mono";
			this.radioButtonMono.UseVisualStyleBackColor = true;
			this.radioButtonMono.Visible = false;
			this.radioButtonMono.CheckedChanged += new System.EventHandler(radioButtonMono_CheckedChanged);
			//
			//ledBarAudioLevel
			//
			((Iocomp.Classes.ControlBase)this.ledBarAudioLevel).LoadingBegin();
			((Iocomp.Classes.ControlBase)this.ledBarAudioLevel).Border.Style = (Iocomp.Types.BorderStyleControl)10;
			((Iocomp.Classes.ControlBase)this.ledBarAudioLevel).Border.ThicknessDesired = 4;
			ColorSection1.Color = System.Drawing.Color.Lime;
			ColorSection1.Stop = 75d;
			ColorSection2.Color = System.Drawing.Color.Yellow;
			ColorSection2.Start = 75d;
			ColorSection2.Stop = 90d;
			ColorSection3.Start = 90d;
			ColorSection3.Stop = 100d;
			this.ledBarAudioLevel.ColorSections.Add(ColorSection1);
			this.ledBarAudioLevel.ColorSections.Add(ColorSection2);
			this.ledBarAudioLevel.ColorSections.Add(ColorSection3);
			this.ledBarAudioLevel.Location = new System.Drawing.Point(24, 45);
			this.ledBarAudioLevel.Name = "ledBarAudioLevel";
			this.ledBarAudioLevel.Segments.CountDesired = 128;
			this.ledBarAudioLevel.Segments.Style = (Iocomp.Types.SegmentsLedStyle)1;
			this.ledBarAudioLevel.Segments.Width = 19;
			((Iocomp.Classes.ControlBase)this.ledBarAudioLevel).Size = new System.Drawing.Size(31, 268);
			((Iocomp.Classes.Value)this.ledBarAudioLevel.Value).EventsEnabled = false;
			((Iocomp.Classes.ControlBase)this.ledBarAudioLevel).LoadingEnd();
			//
			//sevenSegmentIntegerMasterAudioGain
			//
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerMasterAudioGain).LoadingBegin();
			this.sevenSegmentIntegerMasterAudioGain.DigitCount = 2;
			this.sevenSegmentIntegerMasterAudioGain.Location = new System.Drawing.Point(69, 49);
			this.sevenSegmentIntegerMasterAudioGain.Name = "sevenSegmentIntegerMasterAudioGain";
			((Iocomp.Classes.SevenSegmentBase)this.sevenSegmentIntegerMasterAudioGain).Segment.ShowOffSegments = false;
			this.sevenSegmentIntegerMasterAudioGain.ShowSign = false;
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerMasterAudioGain).Size = new System.Drawing.Size(40, 31);
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerMasterAudioGain).LoadingEnd();
			//
			//label20
			//
			((Iocomp.Classes.ControlBase)this.label20).LoadingBegin();
			this.label20.AutoSize = false;
			this.label20.Location = new System.Drawing.Point(67, 12);
			this.label20.Name = "label20";
			((Iocomp.Classes.ControlBase)this.label20).Size = new System.Drawing.Size(53, 41);
			this.label20.Text = "Master Audio Gain";
			((Iocomp.Classes.ControlBase)this.label20).LoadingEnd();
			//
			//ledAudioMute
			//
			((Iocomp.Classes.ControlBase)this.ledAudioMute).LoadingBegin();
			((Iocomp.Classes.Indicator)this.ledAudioMute.Indicator).ColorActive = System.Drawing.Color.Red;
			this.ledAudioMute.Location = new System.Drawing.Point(1, 376);
			this.ledAudioMute.Name = "ledAudioMute";
			((Iocomp.Classes.ControlBase)this.ledAudioMute).Size = new System.Drawing.Size(25, 25);
			((Iocomp.Classes.ControlBase)this.ledAudioMute).LoadingEnd();
			//
			//switchLedMasterAudioMute
			//
			((Iocomp.Classes.ControlBase)this.switchLedMasterAudioMute).LoadingBegin();
			this.switchLedMasterAudioMute.Location = new System.Drawing.Point(31, 371);
			this.switchLedMasterAudioMute.Name = "switchLedMasterAudioMute";
			((Iocomp.Classes.ControlBase)this.switchLedMasterAudioMute).Size = new System.Drawing.Size(114, 35);
			this.switchLedMasterAudioMute.TabIndex = 162;
			this.switchLedMasterAudioMute.Text = "Audio Mute";
			this.switchLedMasterAudioMute.ValueChanged += new Iocomp.Delegates.ValueBooleanEventHandler(switchLedMasterAudioMute_ValueChanged);
			((Iocomp.Classes.ControlBase)this.switchLedMasterAudioMute).LoadingEnd();
			//
			//switchLedAGC
			//
			((Iocomp.Classes.ControlBase)this.switchLedAGC).LoadingBegin();
			this.switchLedAGC.Location = new System.Drawing.Point(31, 408);
			this.switchLedAGC.Name = "switchLedAGC";
			((Iocomp.Classes.ControlBase)this.switchLedAGC).Size = new System.Drawing.Size(114, 35);
			this.switchLedAGC.TabIndex = 161;
			this.switchLedAGC.Text = "Compressor On/Off";
			this.switchLedAGC.ValueChanged += new Iocomp.Delegates.ValueBooleanEventHandler(switchLedAGC_ValueChanged);
			((Iocomp.Classes.ControlBase)this.switchLedAGC).LoadingEnd();
			//
			//ledMasterAudioClip
			//
			((Iocomp.Classes.ControlBase)this.ledMasterAudioClip).LoadingBegin();
			((Iocomp.Classes.Indicator)this.ledMasterAudioClip.Indicator).ColorActive = System.Drawing.Color.Red;
			this.ledMasterAudioClip.Location = new System.Drawing.Point(27, 17);
			this.ledMasterAudioClip.Name = "ledMasterAudioClip";
			((Iocomp.Classes.ControlBase)this.ledMasterAudioClip).Size = new System.Drawing.Size(25, 25);
			((Iocomp.Classes.ControlBase)this.ledMasterAudioClip).LoadingEnd();
			//
			//sliderMasterAudioGain
			//
			((Iocomp.Classes.ControlBase)this.sliderMasterAudioGain).LoadingBegin();
			this.sliderMasterAudioGain.Location = new System.Drawing.Point(67, 86);
			this.sliderMasterAudioGain.Name = "sliderMasterAudioGain";
			((Iocomp.Classes.TextFormatDouble)((Iocomp.Classes.ScaleDisplay)this.sliderMasterAudioGain.ScaleDisplay).TextFormatting).Precision = 0;
			((Iocomp.Classes.TextFormatDouble)((Iocomp.Classes.ScaleDisplay)this.sliderMasterAudioGain.ScaleDisplay).TextFormatting).UnitsText = "db";
			((Iocomp.Classes.ScaleRange)this.sliderMasterAudioGain.ScaleRange).Span = 47d;
			((Iocomp.Classes.ControlBase)this.sliderMasterAudioGain).Size = new System.Drawing.Size(60, 227);
			this.sliderMasterAudioGain.TabIndex = 0;
			this.sliderMasterAudioGain.KeyUp += new System.Windows.Forms.KeyEventHandler(sliderMasterAudioGain_KeyUp);
			this.sliderMasterAudioGain.MouseUp += new System.Windows.Forms.MouseEventHandler(sliderMasterAudioGain_MouseUp);
			((Iocomp.Classes.ControlBase)this.sliderMasterAudioGain).LoadingEnd();
			//
			//panel8
			//
			this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel8.Controls.Add(this.label27);
			this.panel8.Controls.Add(this.labelNodeID);
			this.panel8.Location = new System.Drawing.Point(164, 607);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(103, 66);
			this.panel8.TabIndex = 157;
			//
			//label27
			//
			((Iocomp.Classes.ControlBase)this.label27).LoadingBegin();
			this.label27.AutoSize = false;
			this.label27.Dock = System.Windows.Forms.DockStyle.Top;
			((Iocomp.Classes.ControlBase)this.label27).Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.label27.Location = new System.Drawing.Point(0, 0);
			this.label27.Name = "label27";
			((Iocomp.Classes.ControlBase)this.label27).Size = new System.Drawing.Size(99, 18);
			this.label27.Text = "Monitoring";
			((Iocomp.Classes.ControlBase)this.label27).LoadingEnd();
			//
			//labelNodeID
			//
			((Iocomp.Classes.ControlBase)this.labelNodeID).LoadingBegin();
			this.labelNodeID.AutoSize = false;
			((Iocomp.Classes.ControlBase)this.labelNodeID).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
			this.labelNodeID.Location = new System.Drawing.Point(3, 22);
			this.labelNodeID.Name = "labelNodeID";
			((Iocomp.Classes.ControlBase)this.labelNodeID).Size = new System.Drawing.Size(94, 23);
			this.labelNodeID.Text = "Node";
			((Iocomp.Classes.ControlBase)this.labelNodeID).LoadingEnd();
			//
			//groupBox4
			//
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.ledTXDiversity);
			this.groupBox4.Controls.Add(this.buttonTXDiversity);
			this.groupBox4.Controls.Add(this.buttonTxCh2UpMaster);
			this.groupBox4.Controls.Add(this.buttonTxCh2DnMaster);
			this.groupBox4.Controls.Add(this.sevenSegmentIntegerTxCh2Master);
			this.groupBox4.Controls.Add(this.buttonUCCChanUP);
			this.groupBox4.Controls.Add(this.buttonUCCChanDN);
			this.groupBox4.Controls.Add(this.label35);
			this.groupBox4.Controls.Add(this.label34);
			this.groupBox4.Controls.Add(this.label31);
			this.groupBox4.Controls.Add(this.radioButtonAutoChanSel);
			this.groupBox4.Controls.Add(this.radioButtonManualChanSel);
			this.groupBox4.Controls.Add(this.label21);
			this.groupBox4.Controls.Add(this.sevenSegmentIntegerUCC_master);
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.label25);
			this.groupBox4.Controls.Add(this.buttonTxCh1UpMaster);
			this.groupBox4.Controls.Add(this.sevenSegmentIntegerTxCh1Master);
			this.groupBox4.Controls.Add(this.buttonTxCh1DnMaster);
			this.groupBox4.Controls.Add(this.buttonPAPowUpMaster);
			this.groupBox4.Controls.Add(this.buttonPAPowDnMaster);
			this.groupBox4.Controls.Add(this.sevenSegmentIntegerPAPowMaster);
			this.groupBox4.Location = new System.Drawing.Point(6, 8);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(152, 219);
			this.groupBox4.TabIndex = 118;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Master TX/RX";
			//
			//label11
			//
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(84, 53);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 14);
			this.label11.TabIndex = 161;
			this.label11.Text = "Tx Ch 2";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//ledTXDiversity
			//
			((Iocomp.Classes.ControlBase)this.ledTXDiversity).LoadingBegin();
			((Iocomp.Classes.Indicator)this.ledTXDiversity.Indicator).ColorActive = System.Drawing.Color.FromArgb(0, 255, 0);
			((Iocomp.Classes.Indicator)this.ledTXDiversity.Indicator).ColorInactive = System.Drawing.Color.FromArgb(0, 64, 0);
			this.ledTXDiversity.Location = new System.Drawing.Point(6, 112);
			this.ledTXDiversity.Name = "ledTXDiversity";
			((Iocomp.Classes.ControlBase)this.ledTXDiversity).Size = new System.Drawing.Size(25, 25);
			((Iocomp.Classes.ControlBase)this.ledTXDiversity).LoadingEnd();
			//
			//buttonTXDiversity
			//
			this.buttonTXDiversity.Location = new System.Drawing.Point(35, 113);
			this.buttonTXDiversity.Name = "buttonTXDiversity";
			this.buttonTXDiversity.Size = new System.Drawing.Size(103, 23);
			this.buttonTXDiversity.TabIndex = 156;
			this.buttonTXDiversity.Text = "TX Diversity";
			this.buttonTXDiversity.UseVisualStyleBackColor = true;
			this.buttonTXDiversity.Click += new System.EventHandler(this.buttonTXDiversity_Click);
			//
			//buttonTxCh2UpMaster
			//
			this.buttonTxCh2UpMaster.Font = new System.Drawing.Font("Arial", 6f);
			this.buttonTxCh2UpMaster.Location = new System.Drawing.Point(125, 68);
			this.buttonTxCh2UpMaster.Name = "buttonTxCh2UpMaster";
			this.buttonTxCh2UpMaster.Size = new System.Drawing.Size(20, 20);
			this.buttonTxCh2UpMaster.TabIndex = 154;
			this.buttonTxCh2UpMaster.Text = "/\\";
			this.buttonTxCh2UpMaster.UseVisualStyleBackColor = true;
			this.buttonTxCh2UpMaster.Click += new System.EventHandler(buttonTxCh2UpMaster_Click);
			//
			//buttonTxCh2DnMaster
			//
			this.buttonTxCh2DnMaster.Font = new System.Drawing.Font("Arial", 6f);
			this.buttonTxCh2DnMaster.Location = new System.Drawing.Point(125, 88);
			this.buttonTxCh2DnMaster.Name = "buttonTxCh2DnMaster";
			this.buttonTxCh2DnMaster.Size = new System.Drawing.Size(20, 20);
			this.buttonTxCh2DnMaster.TabIndex = 155;
			this.buttonTxCh2DnMaster.Text = "\\/";
			this.buttonTxCh2DnMaster.UseVisualStyleBackColor = true;
			this.buttonTxCh2DnMaster.Click += new System.EventHandler(buttonTxCh2DnMaster_Click);
			//
			//sevenSegmentIntegerTxCh2Master
			//
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerTxCh2Master).LoadingBegin();
			this.sevenSegmentIntegerTxCh2Master.DigitCount = 2;
			this.sevenSegmentIntegerTxCh2Master.Location = new System.Drawing.Point(83, 73);
			this.sevenSegmentIntegerTxCh2Master.Name = "sevenSegmentIntegerTxCh2Master";
			((Iocomp.Classes.SevenSegmentBase)this.sevenSegmentIntegerTxCh2Master).Segment.ShowOffSegments = false;
			this.sevenSegmentIntegerTxCh2Master.ShowSign = false;
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerTxCh2Master).Size = new System.Drawing.Size(40, 31);
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerTxCh2Master).LoadingEnd();
			//
			//buttonUCCChanUP
			//
			this.buttonUCCChanUP.Font = new System.Drawing.Font("Arial", 6f);
			this.buttonUCCChanUP.Location = new System.Drawing.Point(53, 159);
			this.buttonUCCChanUP.Name = "buttonUCCChanUP";
			this.buttonUCCChanUP.Size = new System.Drawing.Size(20, 20);
			this.buttonUCCChanUP.TabIndex = 147;
			this.buttonUCCChanUP.Text = "/\\";
			this.buttonUCCChanUP.UseVisualStyleBackColor = true;
			this.buttonUCCChanUP.Visible = false;
			this.buttonUCCChanUP.Click += new System.EventHandler(buttonUCCChanUP_Click);
			//
			//buttonUCCChanDN
			//
			this.buttonUCCChanDN.Font = new System.Drawing.Font("Arial", 6f);
			this.buttonUCCChanDN.Location = new System.Drawing.Point(53, 178);
			this.buttonUCCChanDN.Name = "buttonUCCChanDN";
			this.buttonUCCChanDN.Size = new System.Drawing.Size(20, 20);
			this.buttonUCCChanDN.TabIndex = 148;
			this.buttonUCCChanDN.Text = "\\/";
			this.buttonUCCChanDN.UseVisualStyleBackColor = true;
			this.buttonUCCChanDN.Visible = false;
			this.buttonUCCChanDN.Click += new System.EventHandler(buttonUCCChanDN_Click);
			//
			//label35
			//
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(5, 16);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(94, 14);
			this.label35.TabIndex = 146;
			this.label35.Text = "Chan Select Mode";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//label34
			//
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(75, 34);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(41, 14);
			this.label34.TabIndex = 145;
			this.label34.Text = "Manual";
			//
			//label31
			//
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(23, 34);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(30, 14);
			this.label31.TabIndex = 144;
			this.label31.Text = "Auto";
			//
			//radioButtonAutoChanSel
			//
			this.radioButtonAutoChanSel.AutoSize = true;
			this.radioButtonAutoChanSel.Checked = true;
			this.radioButtonAutoChanSel.Location = new System.Drawing.Point(10, 34);
			this.radioButtonAutoChanSel.Name = "radioButtonAutoChanSel";
			this.radioButtonAutoChanSel.Size = new System.Drawing.Size(14, 13);
			this.radioButtonAutoChanSel.TabIndex = 143;
			this.radioButtonAutoChanSel.TabStop = true;
			this.radioButtonAutoChanSel.UseVisualStyleBackColor = true;
			this.radioButtonAutoChanSel.Click += new System.EventHandler(radioButtonAutoChanSel_Click);
			//
			//radioButtonManualChanSel
			//
			this.radioButtonManualChanSel.AutoSize = true;
			this.radioButtonManualChanSel.Location = new System.Drawing.Point(62, 34);
			this.radioButtonManualChanSel.Name = "radioButtonManualChanSel";
			this.radioButtonManualChanSel.Size = new System.Drawing.Size(14, 13);
			this.radioButtonManualChanSel.TabIndex = 142;
			this.radioButtonManualChanSel.UseVisualStyleBackColor = true;
			this.radioButtonManualChanSel.Click += new System.EventHandler(radioButtonManualChanSel_Click);
			//
			//label21
			//
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(79, 142);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(54, 14);
			this.label21.TabIndex = 73;
			this.label21.Text = "Tx Power";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//sevenSegmentIntegerUCC_master
			//
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerUCC_master).LoadingBegin();
			this.sevenSegmentIntegerUCC_master.DigitCount = 2;
			this.sevenSegmentIntegerUCC_master.Location = new System.Drawing.Point(10, 163);
			this.sevenSegmentIntegerUCC_master.Name = "sevenSegmentIntegerUCC_master";
			((Iocomp.Classes.SevenSegmentBase)this.sevenSegmentIntegerUCC_master).Segment.ShowOffSegments = false;
			this.sevenSegmentIntegerUCC_master.ShowSign = false;
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerUCC_master).Size = new System.Drawing.Size(40, 31);
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerUCC_master).LoadingEnd();
			//
			//label22
			//
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(10, 53);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(44, 14);
			this.label22.TabIndex = 72;
			this.label22.Text = "Tx Ch 1";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//label25
			//
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 142);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(56, 14);
			this.label25.TabIndex = 139;
			this.label25.Text = "UCC Chan";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//buttonTxCh1UpMaster
			//
			this.buttonTxCh1UpMaster.Font = new System.Drawing.Font("Arial", 6f);
			this.buttonTxCh1UpMaster.Location = new System.Drawing.Point(53, 69);
			this.buttonTxCh1UpMaster.Name = "buttonTxCh1UpMaster";
			this.buttonTxCh1UpMaster.Size = new System.Drawing.Size(20, 20);
			this.buttonTxCh1UpMaster.TabIndex = 42;
			this.buttonTxCh1UpMaster.Text = "/\\";
			this.buttonTxCh1UpMaster.UseVisualStyleBackColor = true;
			this.buttonTxCh1UpMaster.Click += new System.EventHandler(buttonTxCh1UpMaster_Click);
			//
			//sevenSegmentIntegerTxCh1Master
			//
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerTxCh1Master).LoadingBegin();
			this.sevenSegmentIntegerTxCh1Master.DigitCount = 2;
			this.sevenSegmentIntegerTxCh1Master.Location = new System.Drawing.Point(10, 73);
			this.sevenSegmentIntegerTxCh1Master.Name = "sevenSegmentIntegerTxCh1Master";
			((Iocomp.Classes.SevenSegmentBase)this.sevenSegmentIntegerTxCh1Master).Segment.ShowOffSegments = false;
			this.sevenSegmentIntegerTxCh1Master.ShowSign = false;
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerTxCh1Master).Size = new System.Drawing.Size(40, 31);
			((Iocomp.Classes.ControlBase)this.sevenSegmentIntegerTxCh1Master).LoadingEnd();
			//
			//buttonTxCh1DnMaster
			//
			this.buttonTxCh1DnMaster.Font = new System.Drawing.Font("Arial", 6f);
			this.buttonTxCh1DnMaster.Location = new System.Drawing.Point(53, 89);
			this.buttonTxCh1DnMaster.Name = "buttonTxCh1DnMaster";
			this.buttonTxCh1DnMaster.Size = new System.Drawing.Size(20, 20);
			this.buttonTxCh1DnMaster.TabIndex = 43;
			this.buttonTxCh1DnMaster.Text = "\\/";
			this.buttonTxCh1DnMaster.UseVisualStyleBackColor = true;
			this.buttonTxCh1DnMaster.Click += new System.EventHandler(buttonTxCh1DnMaster_Click);
			//
			//buttonPAPowUpMaster
			//
			this.buttonPAPowUpMaster.Font = new System.Drawing.Font("Arial", 6f);
			this.InitializeMasterTabsAndRelayReceive();
			this.InitializeRelayModeAndSpectrumTab();
			this.InitializeSpectrumPlotAndSystemSetup();
			this.InitializeSystemSetupTimersAndForm();
		}
	}
}
