namespace MeldeVex
{
    partial class RelayMonitorForm
    {
       
        #region Windows Form Designer generated code

        // variable to store PER data
        private byte[] PlotValues = new byte[MAX_CHANNELS];

        // variables needed to support drawing the RSA data
        private double[] ChannelScanPeakValues = new double[MAX_CHANNELS]; 
        private double[] ChannelScanAverageValues = new double[MAX_CHANNELS];
        private double[] InterferenceDensity = new double[MAX_CHANNELS];
        private System.Drawing.Font LabelFont = new System.Drawing.Font("Arial", 4, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);

        // counter for PER and RRSI plots
        int counter = 0;

        // whether ALO is active (vs not active)
        bool ALO_Active = false;

        // sets for the A/V Switch modes
        private enum AudioMode { MONO, STEREO };
        private enum NodalDelay { CUMULATIVE, NON_CUMULATIVE};
        private enum OutputConnectorState {AUDIO_OUT_LEFT_AND_RIGHT, AUDIO_OUT_LEFT, AUDIO_OUT_RIGHT };

        private NodalDelay CurrentNodalDelay = NodalDelay.NON_CUMULATIVE;
        private OutputConnectorState CurrentOutputConnectorState;
        private bool TxEnabled;
        private bool RPTEnabled;
        private bool RxDiversityEnabled;
        private bool MyTX = false;
        private bool Locating = false;
        private System.Windows.Forms.Timer LocateTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer FlashTimer = new System.Windows.Forms.Timer();
        private bool FlashBright = true;

        // Required code to get ALO to work - to pick default PER values
        float ALO_PERthreshold;
        int nodeNumber; 

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for initialization.
        /// </summary>
        public void InitializeComponent()
        {
            Iocomp.Classes.ColorSection colorSection1 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection2 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection3 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection4 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection5 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection6 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.PointerGaugeLinear pointerGaugeLinear1 = new Iocomp.Classes.PointerGaugeLinear();
            Iocomp.Classes.ColorSection colorSection7 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection8 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection9 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.PointerGaugeLinear pointerGaugeLinear2 = new Iocomp.Classes.PointerGaugeLinear();
            Iocomp.Classes.PlotChannelTrace plotChannelTrace1 = new Iocomp.Classes.PlotChannelTrace();
            Iocomp.Classes.PlotChannelTrace plotChannelTrace2 = new Iocomp.Classes.PlotChannelTrace();
            Iocomp.Classes.PlotDataCursorXY plotDataCursorXY1 = new Iocomp.Classes.PlotDataCursorXY();
            Iocomp.Classes.PlotDataView plotDataView1 = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotLabelBasic plotLabelBasic1 = new Iocomp.Classes.PlotLabelBasic();
            Iocomp.Classes.PlotLegendBasic plotLegendBasic1 = new Iocomp.Classes.PlotLegendBasic();
            Iocomp.Classes.PlotLimitBandY plotLimitBandY1 = new Iocomp.Classes.PlotLimitBandY();
            Iocomp.Classes.PlotXAxis plotXAxis1 = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis plotYAxis1 = new Iocomp.Classes.PlotYAxis();
            Iocomp.Classes.PlotChannelTrace plotChannelTrace3 = new Iocomp.Classes.PlotChannelTrace();
            Iocomp.Classes.PlotChannelTrace plotChannelTrace4 = new Iocomp.Classes.PlotChannelTrace();
            Iocomp.Classes.PlotDataCursorXY plotDataCursorXY2 = new Iocomp.Classes.PlotDataCursorXY();
            Iocomp.Classes.PlotDataView plotDataView2 = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotLabelBasic plotLabelBasic2 = new Iocomp.Classes.PlotLabelBasic();
            Iocomp.Classes.PlotLegendBasic plotLegendBasic2 = new Iocomp.Classes.PlotLegendBasic();
            Iocomp.Classes.PlotLimitBandY plotLimitBandY2 = new Iocomp.Classes.PlotLimitBandY();
            Iocomp.Classes.PlotXAxis plotXAxis2 = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis plotYAxis2 = new Iocomp.Classes.PlotYAxis();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText1 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText2 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText3 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText4 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText5 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText6 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText7 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText8 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText9 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText10 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText11 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText12 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText13 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText14 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText15 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotAnnotationText plotAnnotationText16 = new Iocomp.Classes.PlotAnnotationText();
            Iocomp.Classes.PlotChannelBar plotChannelBar1 = new Iocomp.Classes.PlotChannelBar();
            Iocomp.Classes.PlotChannelBar plotChannelBar2 = new Iocomp.Classes.PlotChannelBar();
            Iocomp.Classes.PlotDataCursorXY plotDataCursorXY3 = new Iocomp.Classes.PlotDataCursorXY();
            Iocomp.Classes.PlotDataView plotDataView3 = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotLabelBasic plotLabelBasic3 = new Iocomp.Classes.PlotLabelBasic();
            Iocomp.Classes.PlotLegendBasic plotLegendBasic3 = new Iocomp.Classes.PlotLegendBasic();
            Iocomp.Classes.PlotXAxis plotXAxis3 = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis plotYAxis3 = new Iocomp.Classes.PlotYAxis();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelayMonitorForm));
            this.groupBoxAudio = new System.Windows.Forms.GroupBox();
            this.ledDelayMode = new Iocomp.Instrumentation.Standard.Led();
            this.buttonDelayMode = new System.Windows.Forms.Button();
            this.label26 = new Iocomp.Instrumentation.Standard.Label();
            this.label25 = new Iocomp.Instrumentation.Standard.Label();
            this.label24 = new Iocomp.Instrumentation.Standard.Label();
            this.ledStereo = new Iocomp.Instrumentation.Standard.Led();
            this.ledMono = new Iocomp.Instrumentation.Standard.Led();
            this.ledAudioOutRight = new Iocomp.Instrumentation.Standard.Led();
            this.buttonAudioOutRight = new System.Windows.Forms.Button();
            this.ledAudioOutLeft = new Iocomp.Instrumentation.Standard.Led();
            this.buttonAudioOutLeft = new System.Windows.Forms.Button();
            this.ledAudioOutLeftAndRight = new Iocomp.Instrumentation.Standard.Led();
            this.buttonAudioOutLeftAndRight = new System.Windows.Forms.Button();
            this.label12 = new Iocomp.Instrumentation.Standard.Label();
            this.ledBarAudioLevel = new Iocomp.Instrumentation.Standard.LedBar();
            this.labelMonoStereo = new Iocomp.Instrumentation.Standard.Label();
            this.ledAudioClip = new Iocomp.Instrumentation.Standard.Led();
            this.sevenSegmentIntegerAudioVolume = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.sliderAudioVolume = new Iocomp.Instrumentation.Standard.Slider();
            this.sliderAudioDelay = new Iocomp.Instrumentation.Standard.Slider();
            this.label17 = new System.Windows.Forms.Label();
            this.sevenSegmentIntegerAudioDelay = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.groupBoxReceive = new System.Windows.Forms.GroupBox();
            this.labelRXCh2 = new Iocomp.Instrumentation.Standard.Label();
            this.sevenSegmentIntegerRXchannel2 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.label10 = new Iocomp.Instrumentation.Standard.Label();
            this.buttonRxDiversity = new System.Windows.Forms.Button();
            this.ledRxDiversity = new Iocomp.Instrumentation.Standard.Led();
            this.label15 = new Iocomp.Instrumentation.Standard.Label();
            this.buttonALO_RescanReq = new System.Windows.Forms.Button();
            this.textBoxALOthresholdSet = new System.Windows.Forms.TextBox();
            this.label7 = new Iocomp.Instrumentation.Standard.Label();
            this.sevenSegmentAnalogPER = new Iocomp.Instrumentation.Standard.SevenSegmentAnalog();
            this.sevenSegmentAnalogALOThreshold = new Iocomp.Instrumentation.Standard.SevenSegmentAnalog();
            this.buttonRescan = new System.Windows.Forms.Button();
            this.label37 = new Iocomp.Instrumentation.Standard.Label();
            this.sevenSegmentIntegerUplinkNode = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.label9 = new Iocomp.Instrumentation.Standard.Label();
            this.sevenSegmentIntegerUCC = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.sevenSegmentIntegerRSSI2 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.sevenSegmentIntegerRSSI1 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.sevenSegmentIntegerRXchannel1 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.gaugeRSSI_Ant2 = new Iocomp.Instrumentation.Standard.GaugeLinear();
            this.label2 = new System.Windows.Forms.Label();
            this.gaugeRSSI_Ant1 = new Iocomp.Instrumentation.Standard.GaugeLinear();
            this.label1 = new System.Windows.Forms.Label();
            this.ledAnt1_sel = new Iocomp.Instrumentation.Standard.Led();
            this.ledAnt2_sel = new Iocomp.Instrumentation.Standard.Led();
            this.label4 = new Iocomp.Instrumentation.Standard.Label();
            this.groupBoxTransmit = new System.Windows.Forms.GroupBox();
            this.label13 = new Iocomp.Instrumentation.Standard.Label();
            this.sevenSegmentIntegerTXchannel2 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.buttonTXchan2UP = new System.Windows.Forms.Button();
            this.buttonTXchan2DN = new System.Windows.Forms.Button();
            this.buttonRPT = new System.Windows.Forms.Button();
            this.ledRPT = new Iocomp.Instrumentation.Standard.Led();
            this.label3 = new Iocomp.Instrumentation.Standard.Label();
            this.buttonTXEnable = new System.Windows.Forms.Button();
            this.ledTXEnable = new Iocomp.Instrumentation.Standard.Led();
            this.label20 = new Iocomp.Instrumentation.Standard.Label();
            this.label5 = new Iocomp.Instrumentation.Standard.Label();
            this.label8 = new Iocomp.Instrumentation.Standard.Label();
            this.buttonPApowerUP = new System.Windows.Forms.Button();
            this.sevenSegmentIntegerTXchannel1 = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.sevenSegmentIntegerPApower = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.buttonPApowerDN = new System.Windows.Forms.Button();
            this.buttonTXchan1UP = new System.Windows.Forms.Button();
            this.buttonTXchan1DN = new System.Windows.Forms.Button();
            this.labelGUID = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.buttonLocate = new System.Windows.Forms.Button();
            this.buttonResetParams = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.buttonRegisterNode = new System.Windows.Forms.Button();
            this.labelTemp = new System.Windows.Forms.Label();
            this.labelPollList = new System.Windows.Forms.Label();
            this.textBoxPollList1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.sevenSegmentIntegerNetID = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxNodeDescription = new System.Windows.Forms.TextBox();
            this.ledChSelManual = new Iocomp.Instrumentation.Standard.Led();
            this.ledChSelAuto = new Iocomp.Instrumentation.Standard.Led();
            this.label21 = new System.Windows.Forms.Label();
            this.plotPER = new Iocomp.Instrumentation.Plotting.Plot();
            this.plotRSSI = new Iocomp.Instrumentation.Plotting.Plot();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPagePER = new System.Windows.Forms.TabPage();
            this.tabPageRSA = new System.Windows.Forms.TabPage();
            this.buttonMyTX = new System.Windows.Forms.Button();
            this.ledRSAWait = new Iocomp.Instrumentation.Standard.Led();
            this.buttonRSAScanRequest = new System.Windows.Forms.Button();
            this.plot1RSA = new Iocomp.Instrumentation.Plotting.Plot();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.buttonChSelModeManual = new System.Windows.Forms.Button();
            this.buttonChSelModeAuto = new System.Windows.Forms.Button();
            this.groupBoxAudio.SuspendLayout();
            this.groupBoxReceive.SuspendLayout();
            this.groupBoxTransmit.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPagePER.SuspendLayout();
            this.tabPageRSA.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAudio
            // 
            this.groupBoxAudio.Controls.Add(this.ledDelayMode);
            this.groupBoxAudio.Controls.Add(this.buttonDelayMode);
            this.groupBoxAudio.Controls.Add(this.label26);
            this.groupBoxAudio.Controls.Add(this.label25);
            this.groupBoxAudio.Controls.Add(this.label24);
            this.groupBoxAudio.Controls.Add(this.ledStereo);
            this.groupBoxAudio.Controls.Add(this.ledMono);
            this.groupBoxAudio.Controls.Add(this.ledAudioOutRight);
            this.groupBoxAudio.Controls.Add(this.buttonAudioOutRight);
            this.groupBoxAudio.Controls.Add(this.ledAudioOutLeft);
            this.groupBoxAudio.Controls.Add(this.buttonAudioOutLeft);
            this.groupBoxAudio.Controls.Add(this.ledAudioOutLeftAndRight);
            this.groupBoxAudio.Controls.Add(this.buttonAudioOutLeftAndRight);
            this.groupBoxAudio.Controls.Add(this.label12);
            this.groupBoxAudio.Controls.Add(this.ledBarAudioLevel);
            this.groupBoxAudio.Controls.Add(this.labelMonoStereo);
            this.groupBoxAudio.Controls.Add(this.ledAudioClip);
            this.groupBoxAudio.Controls.Add(this.sevenSegmentIntegerAudioVolume);
            this.groupBoxAudio.Controls.Add(this.sliderAudioVolume);
            this.groupBoxAudio.Controls.Add(this.sliderAudioDelay);
            this.groupBoxAudio.Controls.Add(this.label17);
            this.groupBoxAudio.Controls.Add(this.sevenSegmentIntegerAudioDelay);
            this.groupBoxAudio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAudio.Location = new System.Drawing.Point(12, 295);
            this.groupBoxAudio.Name = "groupBoxAudio";
            this.groupBoxAudio.Size = new System.Drawing.Size(301, 335);
            this.groupBoxAudio.TabIndex = 125;
            this.groupBoxAudio.TabStop = false;
            this.groupBoxAudio.Text = "Audio";
            // 
            // ledDelayMode
            // 
            this.ledDelayMode.LoadingBegin();
            this.ledDelayMode.Location = new System.Drawing.Point(38, 263);
            this.ledDelayMode.Name = "ledDelayMode";
            this.ledDelayMode.Size = new System.Drawing.Size(25, 25);
            this.ledDelayMode.LoadingEnd();
            // 
            // buttonDelayMode
            // 
            this.buttonDelayMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelayMode.Location = new System.Drawing.Point(6, 291);
            this.buttonDelayMode.Name = "buttonDelayMode";
            this.buttonDelayMode.Size = new System.Drawing.Size(91, 36);
            this.buttonDelayMode.TabIndex = 219;
            this.buttonDelayMode.Text = "Non-Cumulative";
            this.buttonDelayMode.UseVisualStyleBackColor = true;
            this.buttonDelayMode.Click += new System.EventHandler(this.buttonDelayMode_Click);
            // 
            // label26
            // 
            this.label26.LoadingBegin();
            this.label26.AutoSize = false;
            this.label26.Location = new System.Drawing.Point(231, 79);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 17);
            this.label26.Text = "Stereo";
            this.label26.Visible = false;
            this.label26.LoadingEnd();
            // 
            // label25
            // 
            this.label25.LoadingBegin();
            this.label25.AutoSize = false;
            this.label25.Location = new System.Drawing.Point(231, 53);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(35, 17);
            this.label25.Text = "Mono";
            this.label25.Visible = false;
            this.label25.LoadingEnd();
            // 
            // label24
            // 
            this.label24.LoadingBegin();
            this.label24.AutoSize = false;
            this.label24.Location = new System.Drawing.Point(200, 30);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(80, 17);
            this.label24.Text = "Audio Mode";
            this.label24.Visible = false;
            this.label24.LoadingEnd();
            // 
            // ledStereo
            // 
            this.ledStereo.LoadingBegin();
            this.ledStereo.Location = new System.Drawing.Point(200, 75);
            this.ledStereo.Name = "ledStereo";
            this.ledStereo.Size = new System.Drawing.Size(25, 25);
            this.ledStereo.Visible = false;
            this.ledStereo.LoadingEnd();
            // 
            // ledMono
            // 
            this.ledMono.LoadingBegin();
            this.ledMono.Location = new System.Drawing.Point(200, 49);
            this.ledMono.Name = "ledMono";
            this.ledMono.Size = new System.Drawing.Size(25, 25);
            this.ledMono.Visible = false;
            this.ledMono.LoadingEnd();
            // 
            // ledAudioOutRight
            // 
            this.ledAudioOutRight.LoadingBegin();
            this.ledAudioOutRight.Location = new System.Drawing.Point(186, 244);
            this.ledAudioOutRight.Name = "ledAudioOutRight";
            this.ledAudioOutRight.Size = new System.Drawing.Size(25, 25);
            this.ledAudioOutRight.LoadingEnd();
            // 
            // buttonAudioOutRight
            // 
            this.buttonAudioOutRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAudioOutRight.Location = new System.Drawing.Point(214, 238);
            this.buttonAudioOutRight.Name = "buttonAudioOutRight";
            this.buttonAudioOutRight.Size = new System.Drawing.Size(80, 36);
            this.buttonAudioOutRight.TabIndex = 210;
            this.buttonAudioOutRight.Text = "Right Only";
            this.buttonAudioOutRight.UseVisualStyleBackColor = true;
            this.buttonAudioOutRight.Click += new System.EventHandler(this.buttonAudioOutRight_Click);
            // 
            // ledAudioOutLeft
            // 
            this.ledAudioOutLeft.LoadingBegin();
            this.ledAudioOutLeft.Location = new System.Drawing.Point(186, 202);
            this.ledAudioOutLeft.Name = "ledAudioOutLeft";
            this.ledAudioOutLeft.Size = new System.Drawing.Size(25, 25);
            this.ledAudioOutLeft.LoadingEnd();
            // 
            // buttonAudioOutLeft
            // 
            this.buttonAudioOutLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAudioOutLeft.Location = new System.Drawing.Point(214, 196);
            this.buttonAudioOutLeft.Name = "buttonAudioOutLeft";
            this.buttonAudioOutLeft.Size = new System.Drawing.Size(80, 36);
            this.buttonAudioOutLeft.TabIndex = 207;
            this.buttonAudioOutLeft.Text = "Left Only";
            this.buttonAudioOutLeft.UseVisualStyleBackColor = true;
            this.buttonAudioOutLeft.Click += new System.EventHandler(this.buttonAudioOutLeft_Click);
            // 
            // ledAudioOutLeftAndRight
            // 
            this.ledAudioOutLeftAndRight.LoadingBegin();
            this.ledAudioOutLeftAndRight.Location = new System.Drawing.Point(186, 160);
            this.ledAudioOutLeftAndRight.Name = "ledAudioOutLeftAndRight";
            this.ledAudioOutLeftAndRight.Size = new System.Drawing.Size(25, 25);
            this.ledAudioOutLeftAndRight.LoadingEnd();
            // 
            // buttonAudioOutLeftAndRight
            // 
            this.buttonAudioOutLeftAndRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAudioOutLeftAndRight.Location = new System.Drawing.Point(214, 154);
            this.buttonAudioOutLeftAndRight.Name = "buttonAudioOutLeftAndRight";
            this.buttonAudioOutLeftAndRight.Size = new System.Drawing.Size(80, 36);
            this.buttonAudioOutLeftAndRight.TabIndex = 204;
            this.buttonAudioOutLeftAndRight.Text = "Left + Right";
            this.buttonAudioOutLeftAndRight.UseVisualStyleBackColor = true;
            this.buttonAudioOutLeftAndRight.Click += new System.EventHandler(this.buttonAudioOutLeftAndRight_Click);
            // 
            // label12
            // 
            this.label12.LoadingBegin();
            this.label12.AutoSize = false;
            this.label12.Location = new System.Drawing.Point(9, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 34);
            this.label12.Text = "Output Gain";
            this.label12.LoadingEnd();
            // 
            // ledBarAudioLevel
            // 
            this.ledBarAudioLevel.LoadingBegin();
            colorSection1.Color = System.Drawing.Color.Lime;
            colorSection1.Stop = 75D;
            colorSection2.Color = System.Drawing.Color.Yellow;
            colorSection2.Start = 75D;
            colorSection2.Stop = 90D;
            colorSection3.Start = 90D;
            colorSection3.Stop = 100D;
            this.ledBarAudioLevel.ColorSections.Add(colorSection1);
            this.ledBarAudioLevel.ColorSections.Add(colorSection2);
            this.ledBarAudioLevel.ColorSections.Add(colorSection3);
            this.ledBarAudioLevel.Location = new System.Drawing.Point(76, 39);
            this.ledBarAudioLevel.Name = "ledBarAudioLevel";
            this.ledBarAudioLevel.Segments.CountDesired = 64;
            this.ledBarAudioLevel.Segments.Width = 17;
            this.ledBarAudioLevel.Size = new System.Drawing.Size(21, 131);
            this.ledBarAudioLevel.LoadingEnd();
            // 
            // labelMonoStereo
            // 
            this.labelMonoStereo.LoadingBegin();
            this.labelMonoStereo.AutoSize = false;
            this.labelMonoStereo.ForeColor = System.Drawing.Color.Black;
            this.labelMonoStereo.Location = new System.Drawing.Point(214, 123);
            this.labelMonoStereo.Name = "labelMonoStereo";
            this.labelMonoStereo.Size = new System.Drawing.Size(80, 30);
            this.labelMonoStereo.Text = "Audio Output";
            this.labelMonoStereo.LoadingEnd();
            // 
            // ledAudioClip
            // 
            this.ledAudioClip.LoadingBegin();
            this.ledAudioClip.Indicator.ColorActive = System.Drawing.Color.Red;
            this.ledAudioClip.Indicator.ColorInactive = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ledAudioClip.Location = new System.Drawing.Point(72, 14);
            this.ledAudioClip.Name = "ledAudioClip";
            this.ledAudioClip.Size = new System.Drawing.Size(25, 25);
            this.ledAudioClip.LoadingEnd();
            // 
            // sevenSegmentIntegerAudioVolume
            // 
            this.sevenSegmentIntegerAudioVolume.LoadingBegin();
            this.sevenSegmentIntegerAudioVolume.DigitCount = 2;
            this.sevenSegmentIntegerAudioVolume.Location = new System.Drawing.Point(5, 101);
            this.sevenSegmentIntegerAudioVolume.Name = "sevenSegmentIntegerAudioVolume";
            this.sevenSegmentIntegerAudioVolume.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerAudioVolume.Size = new System.Drawing.Size(57, 31);
            this.sevenSegmentIntegerAudioVolume.Value.EventsEnabled = false;
            this.sevenSegmentIntegerAudioVolume.LoadingEnd();
            // 
            // sliderAudioVolume
            // 
            this.sliderAudioVolume.LoadingBegin();
            this.sliderAudioVolume.Location = new System.Drawing.Point(110, 10);
            this.sliderAudioVolume.Name = "sliderAudioVolume";
            this.sliderAudioVolume.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            this.sliderAudioVolume.ScaleDisplay.GeneratorAuto.MidIncluded = true;
            this.sliderAudioVolume.ScaleDisplay.GeneratorAuto.MinorCount = 3;
            this.sliderAudioVolume.ScaleDisplay.GeneratorFixed.MajorCount = 5;
            this.sliderAudioVolume.ScaleDisplay.GeneratorFixed.MidIncluded = true;
            this.sliderAudioVolume.ScaleDisplay.GeneratorFixed.MinorCount = 2;
            this.sliderAudioVolume.ScaleDisplay.Margin = 1;
            this.sliderAudioVolume.ScaleDisplay.TextAlignment = System.Drawing.StringAlignment.Center;
            this.sliderAudioVolume.ScaleDisplay.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.Decimals;
            this.sliderAudioVolume.ScaleDisplay.TextFormatting.UnitsText = "db";
            this.sliderAudioVolume.ScaleDisplay.TextWidthMinValue = 2D;
            this.sliderAudioVolume.ScaleRange.LimitMaxUpperValue = 500D;
            this.sliderAudioVolume.ScaleRange.Min = -10D;
            this.sliderAudioVolume.ScaleRange.Span = 30D;
            this.sliderAudioVolume.Size = new System.Drawing.Size(71, 160);
            this.sliderAudioVolume.TabIndex = 165;
            this.sliderAudioVolume.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sliderAudioVolume_KeyUp);
            this.sliderAudioVolume.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderAudioVolume_MouseUp);
            this.sliderAudioVolume.LoadingEnd();
            // 
            // sliderAudioDelay
            // 
            this.sliderAudioDelay.LoadingBegin();
            this.sliderAudioDelay.Location = new System.Drawing.Point(110, 193);
            this.sliderAudioDelay.Name = "sliderAudioDelay";
            this.sliderAudioDelay.ScaleDisplay.GeneratorAuto.FixedMinMaxMajors = true;
            this.sliderAudioDelay.ScaleDisplay.GeneratorAuto.MidIncluded = true;
            this.sliderAudioDelay.ScaleDisplay.GeneratorAuto.MinorCount = 3;
            this.sliderAudioDelay.ScaleDisplay.GeneratorFixed.MajorCount = 5;
            this.sliderAudioDelay.ScaleDisplay.GeneratorFixed.MidIncluded = true;
            this.sliderAudioDelay.ScaleDisplay.GeneratorFixed.MinorCount = 2;
            this.sliderAudioDelay.ScaleDisplay.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.Decimals;
            this.sliderAudioDelay.ScaleRange.LimitMaxUpperValue = 500D;
            this.sliderAudioDelay.ScaleRange.Span = 500D;
            this.sliderAudioDelay.Size = new System.Drawing.Size(59, 135);
            this.sliderAudioDelay.TabIndex = 120;
            this.sliderAudioDelay.KeyUp += new System.Windows.Forms.KeyEventHandler(this.sliderAudioDelay_KeyUp);
            this.sliderAudioDelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderAudioDelay_MouseUp);
            this.sliderAudioDelay.LoadingEnd();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(7, 199);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(90, 16);
            this.label17.TabIndex = 2;
            this.label17.Text = "Delay (mSec)";
            // 
            // sevenSegmentIntegerAudioDelay
            // 
            this.sevenSegmentIntegerAudioDelay.LoadingBegin();
            this.sevenSegmentIntegerAudioDelay.DigitCount = 3;
            this.sevenSegmentIntegerAudioDelay.Location = new System.Drawing.Point(19, 221);
            this.sevenSegmentIntegerAudioDelay.Name = "sevenSegmentIntegerAudioDelay";
            this.sevenSegmentIntegerAudioDelay.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerAudioDelay.ShowSign = false;
            this.sevenSegmentIntegerAudioDelay.Size = new System.Drawing.Size(57, 31);
            this.sevenSegmentIntegerAudioDelay.LoadingEnd();
            // 
            // groupBoxReceive
            // 
            this.groupBoxReceive.Controls.Add(this.labelRXCh2);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentIntegerRXchannel2);
            this.groupBoxReceive.Controls.Add(this.label10);
            this.groupBoxReceive.Controls.Add(this.buttonRxDiversity);
            this.groupBoxReceive.Controls.Add(this.ledRxDiversity);
            this.groupBoxReceive.Controls.Add(this.label15);
            this.groupBoxReceive.Controls.Add(this.buttonALO_RescanReq);
            this.groupBoxReceive.Controls.Add(this.textBoxALOthresholdSet);
            this.groupBoxReceive.Controls.Add(this.label7);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentAnalogPER);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentAnalogALOThreshold);
            this.groupBoxReceive.Controls.Add(this.buttonRescan);
            this.groupBoxReceive.Controls.Add(this.label37);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentIntegerUplinkNode);
            this.groupBoxReceive.Controls.Add(this.label9);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentIntegerUCC);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentIntegerRSSI2);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentIntegerRSSI1);
            this.groupBoxReceive.Controls.Add(this.sevenSegmentIntegerRXchannel1);
            this.groupBoxReceive.Controls.Add(this.gaugeRSSI_Ant2);
            this.groupBoxReceive.Controls.Add(this.label2);
            this.groupBoxReceive.Controls.Add(this.gaugeRSSI_Ant1);
            this.groupBoxReceive.Controls.Add(this.label1);
            this.groupBoxReceive.Controls.Add(this.ledAnt1_sel);
            this.groupBoxReceive.Controls.Add(this.ledAnt2_sel);
            this.groupBoxReceive.Controls.Add(this.label4);
            this.groupBoxReceive.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxReceive.Location = new System.Drawing.Point(323, 149);
            this.groupBoxReceive.Name = "groupBoxReceive";
            this.groupBoxReceive.Size = new System.Drawing.Size(254, 481);
            this.groupBoxReceive.TabIndex = 122;
            this.groupBoxReceive.TabStop = false;
            this.groupBoxReceive.Text = "Receive";
            // 
            // labelRXCh2
            // 
            this.labelRXCh2.LoadingBegin();
            this.labelRXCh2.AutoSize = false;
            this.labelRXCh2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRXCh2.Location = new System.Drawing.Point(61, 20);
            this.labelRXCh2.Name = "labelRXCh2";
            this.labelRXCh2.Size = new System.Drawing.Size(47, 17);
            this.labelRXCh2.Text = "RxCh2";
            this.labelRXCh2.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.labelRXCh2.LoadingEnd();
            // 
            // sevenSegmentIntegerRXchannel2
            // 
            this.sevenSegmentIntegerRXchannel2.LoadingBegin();
            this.sevenSegmentIntegerRXchannel2.DigitCount = 2;
            this.sevenSegmentIntegerRXchannel2.Location = new System.Drawing.Point(59, 38);
            this.sevenSegmentIntegerRXchannel2.Name = "sevenSegmentIntegerRXchannel2";
            this.sevenSegmentIntegerRXchannel2.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerRXchannel2.ShowSign = false;
            this.sevenSegmentIntegerRXchannel2.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerRXchannel2.LoadingEnd();
            // 
            // label10
            // 
            this.label10.LoadingBegin();
            this.label10.AutoSize = false;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(8, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 17);
            this.label10.Text = "RxCh1";
            this.label10.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.label10.LoadingEnd();
            // 
            // buttonRxDiversity
            // 
            this.buttonRxDiversity.Location = new System.Drawing.Point(125, 403);
            this.buttonRxDiversity.Name = "buttonRxDiversity";
            this.buttonRxDiversity.Size = new System.Drawing.Size(103, 41);
            this.buttonRxDiversity.TabIndex = 167;
            this.buttonRxDiversity.Text = "Rx Diversity ON";
            this.buttonRxDiversity.UseVisualStyleBackColor = true;
            this.buttonRxDiversity.Click += new System.EventHandler(this.buttonRxDiversity_Click);
            // 
            // ledRxDiversity
            // 
            this.ledRxDiversity.LoadingBegin();
            this.ledRxDiversity.Location = new System.Drawing.Point(159, 372);
            this.ledRxDiversity.Name = "ledRxDiversity";
            this.ledRxDiversity.Size = new System.Drawing.Size(28, 28);
            this.ledRxDiversity.LoadingEnd();
            // 
            // label15
            // 
            this.label15.LoadingBegin();
            this.label15.AutoSize = false;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(129, 347);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(84, 20);
            this.label15.Text = "RSSI (dBm)";
            this.label15.LoadingEnd();
            // 
            // buttonALO_RescanReq
            // 
            this.buttonALO_RescanReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonALO_RescanReq.Location = new System.Drawing.Point(11, 413);
            this.buttonALO_RescanReq.Name = "buttonALO_RescanReq";
            this.buttonALO_RescanReq.Size = new System.Drawing.Size(88, 24);
            this.buttonALO_RescanReq.TabIndex = 129;
            this.buttonALO_RescanReq.Text = "Rescan Req";
            this.buttonALO_RescanReq.UseVisualStyleBackColor = true;
            this.buttonALO_RescanReq.Click += new System.EventHandler(this.buttonALO_RescanReq_Click);
            // 
            // textBoxALOthresholdSet
            // 
            this.textBoxALOthresholdSet.Location = new System.Drawing.Point(20, 382);
            this.textBoxALOthresholdSet.Name = "textBoxALOthresholdSet";
            this.textBoxALOthresholdSet.Size = new System.Drawing.Size(25, 22);
            this.textBoxALOthresholdSet.TabIndex = 111;
            this.textBoxALOthresholdSet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxALOthresholdSet_KeyDown);
            this.textBoxALOthresholdSet.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxALOthresholdSet_Validating);
            // 
            // label7
            // 
            this.label7.LoadingBegin();
            this.label7.AutoSize = false;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(3, 276);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 17);
            this.label7.Text = "Packet Error Rate";
            this.label7.LoadingEnd();
            // 
            // sevenSegmentAnalogPER
            // 
            this.sevenSegmentAnalogPER.LoadingBegin();
            this.sevenSegmentAnalogPER.DigitCount = 2;
            this.sevenSegmentAnalogPER.Location = new System.Drawing.Point(35, 294);
            this.sevenSegmentAnalogPER.Name = "sevenSegmentAnalogPER";
            this.sevenSegmentAnalogPER.Segment.ShowOffSegments = false;
            this.sevenSegmentAnalogPER.ShowSign = false;
            this.sevenSegmentAnalogPER.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentAnalogPER.LoadingEnd();
            // 
            // sevenSegmentAnalogALOThreshold
            // 
            this.sevenSegmentAnalogALOThreshold.LoadingBegin();
            this.sevenSegmentAnalogALOThreshold.DigitCount = 2;
            this.sevenSegmentAnalogALOThreshold.Location = new System.Drawing.Point(48, 376);
            this.sevenSegmentAnalogALOThreshold.Name = "sevenSegmentAnalogALOThreshold";
            this.sevenSegmentAnalogALOThreshold.Segment.ShowOffSegments = false;
            this.sevenSegmentAnalogALOThreshold.ShowSign = false;
            this.sevenSegmentAnalogALOThreshold.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentAnalogALOThreshold.LoadingEnd();
            // 
            // buttonRescan
            // 
            this.buttonRescan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.buttonRescan.Location = new System.Drawing.Point(23, 77);
            this.buttonRescan.Margin = new System.Windows.Forms.Padding(1);
            this.buttonRescan.Name = "buttonRescan";
            this.buttonRescan.Size = new System.Drawing.Size(62, 39);
            this.buttonRescan.TabIndex = 93;
            this.buttonRescan.Text = "Manual Re-scan";
            this.buttonRescan.UseVisualStyleBackColor = true;
            this.buttonRescan.Click += new System.EventHandler(this.buttonRescan_Click);
            // 
            // label37
            // 
            this.label37.LoadingBegin();
            this.label37.AutoSize = false;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(8, 135);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(95, 17);
            this.label37.Text = "Uplink Node ID";
            this.label37.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.label37.LoadingEnd();
            // 
            // sevenSegmentIntegerUplinkNode
            // 
            this.sevenSegmentIntegerUplinkNode.LoadingBegin();
            this.sevenSegmentIntegerUplinkNode.DigitCount = 3;
            this.sevenSegmentIntegerUplinkNode.Location = new System.Drawing.Point(27, 152);
            this.sevenSegmentIntegerUplinkNode.Name = "sevenSegmentIntegerUplinkNode";
            this.sevenSegmentIntegerUplinkNode.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerUplinkNode.ShowSign = false;
            this.sevenSegmentIntegerUplinkNode.Size = new System.Drawing.Size(57, 31);
            this.sevenSegmentIntegerUplinkNode.LoadingEnd();
            // 
            // label9
            // 
            this.label9.LoadingBegin();
            this.label9.AutoSize = false;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(9, 197);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 33);
            this.label9.Text = "Uplink Control Channel";
            this.label9.LoadingEnd();
            // 
            // sevenSegmentIntegerUCC
            // 
            this.sevenSegmentIntegerUCC.LoadingBegin();
            this.sevenSegmentIntegerUCC.DigitCount = 2;
            this.sevenSegmentIntegerUCC.Location = new System.Drawing.Point(35, 231);
            this.sevenSegmentIntegerUCC.Name = "sevenSegmentIntegerUCC";
            this.sevenSegmentIntegerUCC.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerUCC.ShowSign = false;
            this.sevenSegmentIntegerUCC.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerUCC.LoadingEnd();
            // 
            // sevenSegmentIntegerRSSI2
            // 
            this.sevenSegmentIntegerRSSI2.LoadingBegin();
            this.sevenSegmentIntegerRSSI2.DigitCount = 2;
            this.sevenSegmentIntegerRSSI2.Location = new System.Drawing.Point(175, 315);
            this.sevenSegmentIntegerRSSI2.Name = "sevenSegmentIntegerRSSI2";
            this.sevenSegmentIntegerRSSI2.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerRSSI2.Size = new System.Drawing.Size(57, 31);
            this.sevenSegmentIntegerRSSI2.LoadingEnd();
            // 
            // sevenSegmentIntegerRSSI1
            // 
            this.sevenSegmentIntegerRSSI1.LoadingBegin();
            this.sevenSegmentIntegerRSSI1.DigitCount = 2;
            this.sevenSegmentIntegerRSSI1.Location = new System.Drawing.Point(113, 315);
            this.sevenSegmentIntegerRSSI1.Name = "sevenSegmentIntegerRSSI1";
            this.sevenSegmentIntegerRSSI1.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerRSSI1.Size = new System.Drawing.Size(57, 31);
            this.sevenSegmentIntegerRSSI1.LoadingEnd();
            // 
            // sevenSegmentIntegerRXchannel1
            // 
            this.sevenSegmentIntegerRXchannel1.LoadingBegin();
            this.sevenSegmentIntegerRXchannel1.DigitCount = 2;
            this.sevenSegmentIntegerRXchannel1.Location = new System.Drawing.Point(7, 38);
            this.sevenSegmentIntegerRXchannel1.Name = "sevenSegmentIntegerRXchannel1";
            this.sevenSegmentIntegerRXchannel1.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerRXchannel1.ShowSign = false;
            this.sevenSegmentIntegerRXchannel1.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerRXchannel1.LoadingEnd();
            // 
            // gaugeRSSI_Ant2
            // 
            this.gaugeRSSI_Ant2.LoadingBegin();
            colorSection4.Start = -100D;
            colorSection4.Stop = -82D;
            colorSection5.Color = System.Drawing.Color.Yellow;
            colorSection5.Start = -82D;
            colorSection5.Stop = -65D;
            colorSection6.Color = System.Drawing.Color.Lime;
            colorSection6.Start = -65D;
            colorSection6.Stop = 5D;
            this.gaugeRSSI_Ant2.ColorSections.Add(colorSection4);
            this.gaugeRSSI_Ant2.ColorSections.Add(colorSection5);
            this.gaugeRSSI_Ant2.ColorSections.Add(colorSection6);
            this.gaugeRSSI_Ant2.Location = new System.Drawing.Point(188, 72);
            this.gaugeRSSI_Ant2.Name = "gaugeRSSI_Ant2";
            this.gaugeRSSI_Ant2.Pointers.Add(pointerGaugeLinear1);
            this.gaugeRSSI_Ant2.ScaleDisplay.TextFormatting.Precision = 0;
            this.gaugeRSSI_Ant2.ScaleRange.LimitMaxUpperValue = 5D;
            this.gaugeRSSI_Ant2.ScaleRange.LimitMinLowerValue = -95D;
            this.gaugeRSSI_Ant2.ScaleRange.Min = -95D;
            this.gaugeRSSI_Ant2.ScaleRange.Span = 95D;
            this.gaugeRSSI_Ant2.Size = new System.Drawing.Size(47, 251);
            this.gaugeRSSI_Ant2.LoadingEnd();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(189, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 16);
            this.label2.TabIndex = 73;
            this.label2.Text = "Ant 2";
            // 
            // gaugeRSSI_Ant1
            // 
            this.gaugeRSSI_Ant1.LoadingBegin();
            colorSection7.Start = -100D;
            colorSection7.Stop = -82D;
            colorSection8.Color = System.Drawing.Color.Yellow;
            colorSection8.Start = -82D;
            colorSection8.Stop = -65D;
            colorSection9.Color = System.Drawing.Color.Lime;
            colorSection9.Start = -65D;
            colorSection9.Stop = 5D;
            this.gaugeRSSI_Ant1.ColorSections.Add(colorSection7);
            this.gaugeRSSI_Ant1.ColorSections.Add(colorSection8);
            this.gaugeRSSI_Ant1.ColorSections.Add(colorSection9);
            this.gaugeRSSI_Ant1.Location = new System.Drawing.Point(123, 72);
            this.gaugeRSSI_Ant1.Name = "gaugeRSSI_Ant1";
            this.gaugeRSSI_Ant1.Pointers.Add(pointerGaugeLinear2);
            this.gaugeRSSI_Ant1.ScaleDisplay.TextFormatting.Precision = 0;
            this.gaugeRSSI_Ant1.ScaleRange.LimitMaxUpperValue = 5D;
            this.gaugeRSSI_Ant1.ScaleRange.LimitMinLowerValue = -95D;
            this.gaugeRSSI_Ant1.ScaleRange.Min = -95D;
            this.gaugeRSSI_Ant1.ScaleRange.Span = 95D;
            this.gaugeRSSI_Ant1.Size = new System.Drawing.Size(47, 251);
            this.gaugeRSSI_Ant1.LoadingEnd();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(124, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "Ant 1";
            // 
            // ledAnt1_sel
            // 
            this.ledAnt1_sel.LoadingBegin();
            this.ledAnt1_sel.Location = new System.Drawing.Point(126, 44);
            this.ledAnt1_sel.Name = "ledAnt1_sel";
            this.ledAnt1_sel.Size = new System.Drawing.Size(28, 28);
            this.ledAnt1_sel.LoadingEnd();
            // 
            // ledAnt2_sel
            // 
            this.ledAnt2_sel.LoadingBegin();
            this.ledAnt2_sel.Location = new System.Drawing.Point(191, 44);
            this.ledAnt2_sel.Name = "ledAnt2_sel";
            this.ledAnt2_sel.Size = new System.Drawing.Size(28, 28);
            this.ledAnt2_sel.LoadingEnd();
            // 
            // label4
            // 
            this.label4.LoadingBegin();
            this.label4.AutoSize = false;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(22, 341);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 35);
            this.label4.Text = "ALO PER Threshold";
            this.label4.LoadingEnd();
            // 
            // groupBoxTransmit
            // 
            this.groupBoxTransmit.Controls.Add(this.label13);
            this.groupBoxTransmit.Controls.Add(this.sevenSegmentIntegerTXchannel2);
            this.groupBoxTransmit.Controls.Add(this.buttonTXchan2UP);
            this.groupBoxTransmit.Controls.Add(this.buttonTXchan2DN);
            this.groupBoxTransmit.Controls.Add(this.buttonRPT);
            this.groupBoxTransmit.Controls.Add(this.ledRPT);
            this.groupBoxTransmit.Controls.Add(this.label3);
            this.groupBoxTransmit.Controls.Add(this.buttonTXEnable);
            this.groupBoxTransmit.Controls.Add(this.ledTXEnable);
            this.groupBoxTransmit.Controls.Add(this.label20);
            this.groupBoxTransmit.Controls.Add(this.label5);
            this.groupBoxTransmit.Controls.Add(this.label8);
            this.groupBoxTransmit.Controls.Add(this.buttonPApowerUP);
            this.groupBoxTransmit.Controls.Add(this.sevenSegmentIntegerTXchannel1);
            this.groupBoxTransmit.Controls.Add(this.sevenSegmentIntegerPApower);
            this.groupBoxTransmit.Controls.Add(this.buttonPApowerDN);
            this.groupBoxTransmit.Controls.Add(this.buttonTXchan1UP);
            this.groupBoxTransmit.Controls.Add(this.buttonTXchan1DN);
            this.groupBoxTransmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxTransmit.Location = new System.Drawing.Point(10, 151);
            this.groupBoxTransmit.Name = "groupBoxTransmit";
            this.groupBoxTransmit.Size = new System.Drawing.Size(303, 138);
            this.groupBoxTransmit.TabIndex = 123;
            this.groupBoxTransmit.TabStop = false;
            this.groupBoxTransmit.Text = "Transmit";
            // 
            // label13
            // 
            this.label13.LoadingBegin();
            this.label13.AutoSize = false;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(106, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 17);
            this.label13.Text = "TX Ch 2";
            this.label13.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.label13.LoadingEnd();
            // 
            // sevenSegmentIntegerTXchannel2
            // 
            this.sevenSegmentIntegerTXchannel2.LoadingBegin();
            this.sevenSegmentIntegerTXchannel2.DigitCount = 2;
            this.sevenSegmentIntegerTXchannel2.Location = new System.Drawing.Point(116, 38);
            this.sevenSegmentIntegerTXchannel2.Name = "sevenSegmentIntegerTXchannel2";
            this.sevenSegmentIntegerTXchannel2.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerTXchannel2.ShowSign = false;
            this.sevenSegmentIntegerTXchannel2.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerTXchannel2.LoadingEnd();
            // 
            // buttonTXchan2UP
            // 
            this.buttonTXchan2UP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonTXchan2UP.Location = new System.Drawing.Point(160, 35);
            this.buttonTXchan2UP.Name = "buttonTXchan2UP";
            this.buttonTXchan2UP.Size = new System.Drawing.Size(20, 20);
            this.buttonTXchan2UP.TabIndex = 121;
            this.buttonTXchan2UP.Text = "/\\";
            this.buttonTXchan2UP.UseVisualStyleBackColor = true;
            this.buttonTXchan2UP.Click += new System.EventHandler(this.buttonTXchan2UP_Click);
            // 
            // buttonTXchan2DN
            // 
            this.buttonTXchan2DN.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonTXchan2DN.Location = new System.Drawing.Point(160, 54);
            this.buttonTXchan2DN.Name = "buttonTXchan2DN";
            this.buttonTXchan2DN.Size = new System.Drawing.Size(20, 20);
            this.buttonTXchan2DN.TabIndex = 122;
            this.buttonTXchan2DN.Text = "\\/";
            this.buttonTXchan2DN.UseVisualStyleBackColor = true;
            this.buttonTXchan2DN.Click += new System.EventHandler(this.buttonTXchan2DN_Click);
            // 
            // buttonRPT
            // 
            this.buttonRPT.Location = new System.Drawing.Point(242, 97);
            this.buttonRPT.Name = "buttonRPT";
            this.buttonRPT.Size = new System.Drawing.Size(43, 23);
            this.buttonRPT.TabIndex = 116;
            this.buttonRPT.Text = "OFF";
            this.buttonRPT.UseVisualStyleBackColor = true;
            this.buttonRPT.Click += new System.EventHandler(this.buttonRPT_Click);
            // 
            // ledRPT
            // 
            this.ledRPT.LoadingBegin();
            this.ledRPT.Location = new System.Drawing.Point(212, 96);
            this.ledRPT.Name = "ledRPT";
            this.ledRPT.Size = new System.Drawing.Size(25, 25);
            this.ledRPT.LoadingEnd();
            // 
            // label3
            // 
            this.label3.LoadingBegin();
            this.label3.AutoSize = false;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(156, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 32);
            this.label3.Text = "TX Diversity";
            this.label3.LoadingEnd();
            // 
            // buttonTXEnable
            // 
            this.buttonTXEnable.Location = new System.Drawing.Point(94, 97);
            this.buttonTXEnable.Name = "buttonTXEnable";
            this.buttonTXEnable.Size = new System.Drawing.Size(43, 23);
            this.buttonTXEnable.TabIndex = 105;
            this.buttonTXEnable.Text = "OFF";
            this.buttonTXEnable.UseVisualStyleBackColor = true;
            this.buttonTXEnable.Click += new System.EventHandler(this.buttonTXEnable_Click);
            // 
            // ledTXEnable
            // 
            this.ledTXEnable.LoadingBegin();
            this.ledTXEnable.Location = new System.Drawing.Point(62, 96);
            this.ledTXEnable.Name = "ledTXEnable";
            this.ledTXEnable.Size = new System.Drawing.Size(25, 25);
            this.ledTXEnable.LoadingEnd();
            // 
            // label20
            // 
            this.label20.LoadingBegin();
            this.label20.AutoSize = false;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(15, 91);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(46, 30);
            this.label20.Text = "TX Enable";
            this.label20.LoadingEnd();
            // 
            // label5
            // 
            this.label5.LoadingBegin();
            this.label5.AutoSize = false;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(197, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 17);
            this.label5.Text = "TX Power";
            this.label5.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.label5.LoadingEnd();
            // 
            // label8
            // 
            this.label8.LoadingBegin();
            this.label8.AutoSize = false;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(13, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 17);
            this.label8.Text = "TX Ch 1";
            this.label8.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;
            this.label8.LoadingEnd();
            // 
            // buttonPApowerUP
            // 
            this.buttonPApowerUP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonPApowerUP.Location = new System.Drawing.Point(254, 35);
            this.buttonPApowerUP.Name = "buttonPApowerUP";
            this.buttonPApowerUP.Size = new System.Drawing.Size(20, 20);
            this.buttonPApowerUP.TabIndex = 70;
            this.buttonPApowerUP.Text = "/\\";
            this.buttonPApowerUP.UseVisualStyleBackColor = true;
            this.buttonPApowerUP.Click += new System.EventHandler(this.buttonPApowerUP_Click);
            // 
            // sevenSegmentIntegerTXchannel1
            // 
            this.sevenSegmentIntegerTXchannel1.LoadingBegin();
            this.sevenSegmentIntegerTXchannel1.DigitCount = 2;
            this.sevenSegmentIntegerTXchannel1.Location = new System.Drawing.Point(23, 38);
            this.sevenSegmentIntegerTXchannel1.Name = "sevenSegmentIntegerTXchannel1";
            this.sevenSegmentIntegerTXchannel1.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerTXchannel1.ShowSign = false;
            this.sevenSegmentIntegerTXchannel1.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerTXchannel1.LoadingEnd();
            // 
            // sevenSegmentIntegerPApower
            // 
            this.sevenSegmentIntegerPApower.LoadingBegin();
            this.sevenSegmentIntegerPApower.DigitCount = 2;
            this.sevenSegmentIntegerPApower.Location = new System.Drawing.Point(210, 38);
            this.sevenSegmentIntegerPApower.Name = "sevenSegmentIntegerPApower";
            this.sevenSegmentIntegerPApower.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerPApower.ShowSign = false;
            this.sevenSegmentIntegerPApower.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerPApower.LoadingEnd();
            // 
            // buttonPApowerDN
            // 
            this.buttonPApowerDN.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonPApowerDN.Location = new System.Drawing.Point(254, 54);
            this.buttonPApowerDN.Name = "buttonPApowerDN";
            this.buttonPApowerDN.Size = new System.Drawing.Size(20, 20);
            this.buttonPApowerDN.TabIndex = 71;
            this.buttonPApowerDN.Text = "\\/";
            this.buttonPApowerDN.UseVisualStyleBackColor = true;
            this.buttonPApowerDN.Click += new System.EventHandler(this.buttonPApowerDN_Click);
            // 
            // buttonTXchan1UP
            // 
            this.buttonTXchan1UP.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonTXchan1UP.Location = new System.Drawing.Point(67, 35);
            this.buttonTXchan1UP.Name = "buttonTXchan1UP";
            this.buttonTXchan1UP.Size = new System.Drawing.Size(20, 20);
            this.buttonTXchan1UP.TabIndex = 42;
            this.buttonTXchan1UP.Text = "/\\";
            this.buttonTXchan1UP.UseVisualStyleBackColor = true;
            this.buttonTXchan1UP.Click += new System.EventHandler(this.buttonTXchan1UP_Click);
            // 
            // buttonTXchan1DN
            // 
            this.buttonTXchan1DN.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F);
            this.buttonTXchan1DN.Location = new System.Drawing.Point(67, 54);
            this.buttonTXchan1DN.Name = "buttonTXchan1DN";
            this.buttonTXchan1DN.Size = new System.Drawing.Size(20, 20);
            this.buttonTXchan1DN.TabIndex = 43;
            this.buttonTXchan1DN.Text = "\\/";
            this.buttonTXchan1DN.UseVisualStyleBackColor = true;
            this.buttonTXchan1DN.Click += new System.EventHandler(this.buttonTXchan1DN_Click);
            // 
            // labelGUID
            // 
            this.labelGUID.AutoSize = true;
            this.labelGUID.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGUID.Location = new System.Drawing.Point(301, 84);
            this.labelGUID.Name = "labelGUID";
            this.labelGUID.Size = new System.Drawing.Size(87, 14);
            this.labelGUID.TabIndex = 128;
            this.labelGUID.Text = "1234-5678-9012";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.buttonLocate);
            this.groupBox3.Controls.Add(this.buttonResetParams);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.buttonRegisterNode);
            this.groupBox3.Controls.Add(this.labelTemp);
            this.groupBox3.Controls.Add(this.labelPollList);
            this.groupBox3.Controls.Add(this.textBoxPollList1);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.sevenSegmentIntegerNetID);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.textBoxNodeDescription);
            this.groupBox3.Controls.Add(this.labelGUID);
            this.groupBox3.Location = new System.Drawing.Point(10, -1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(567, 111);
            this.groupBox3.TabIndex = 129;
            this.groupBox3.TabStop = false;
            // 
            // buttonLocate
            // 
            this.buttonLocate.Location = new System.Drawing.Point(3, 80);
            this.buttonLocate.Name = "buttonLocate";
            this.buttonLocate.Size = new System.Drawing.Size(65, 23);
            this.buttonLocate.TabIndex = 226;
            this.buttonLocate.Text = "Locate";
            this.buttonLocate.UseVisualStyleBackColor = true;
            this.buttonLocate.Click += new System.EventHandler(this.buttonLocate_Click);
            // 
            // buttonResetParams
            // 
            this.buttonResetParams.Location = new System.Drawing.Point(74, 80);
            this.buttonResetParams.Name = "buttonResetParams";
            this.buttonResetParams.Size = new System.Drawing.Size(85, 23);
            this.buttonResetParams.TabIndex = 224;
            this.buttonResetParams.Text = "Reset Params";
            this.buttonResetParams.UseVisualStyleBackColor = true;
            this.buttonResetParams.Click += new System.EventHandler(this.buttonResetParams_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(440, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 26);
            this.label19.TabIndex = 222;
            this.label19.Text = "Radio\r\nTemperature";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(445, 81);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 221;
            this.label18.Text = "Degrees F";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(263, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(40, 15);
            this.label16.TabIndex = 141;
            this.label16.Text = "GUID:";
            // 
            // buttonRegisterNode
            // 
            this.buttonRegisterNode.Location = new System.Drawing.Point(165, 80);
            this.buttonRegisterNode.Name = "buttonRegisterNode";
            this.buttonRegisterNode.Size = new System.Drawing.Size(85, 25);
            this.buttonRegisterNode.TabIndex = 139;
            this.buttonRegisterNode.Text = "Register Node";
            this.buttonRegisterNode.UseVisualStyleBackColor = true;
            this.buttonRegisterNode.Click += new System.EventHandler(this.buttonRegisterNode_Click);
            // 
            // labelTemp
            // 
            this.labelTemp.AutoSize = true;
            this.labelTemp.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTemp.Location = new System.Drawing.Point(436, 46);
            this.labelTemp.Name = "labelTemp";
            this.labelTemp.Size = new System.Drawing.Size(52, 31);
            this.labelTemp.TabIndex = 219;
            this.labelTemp.Text = "0.0";
            // 
            // labelPollList
            // 
            this.labelPollList.AutoSize = true;
            this.labelPollList.Location = new System.Drawing.Point(516, 10);
            this.labelPollList.Name = "labelPollList";
            this.labelPollList.Size = new System.Drawing.Size(43, 13);
            this.labelPollList.TabIndex = 136;
            this.labelPollList.Text = "Poll List";
            // 
            // textBoxPollList1
            // 
            this.textBoxPollList1.Location = new System.Drawing.Point(522, 23);
            this.textBoxPollList1.Multiline = true;
            this.textBoxPollList1.Name = "textBoxPollList1";
            this.textBoxPollList1.Size = new System.Drawing.Size(28, 85);
            this.textBoxPollList1.TabIndex = 135;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(14, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(73, 16);
            this.label11.TabIndex = 133;
            this.label11.Text = "Network ID";
            // 
            // sevenSegmentIntegerNetID
            // 
            this.sevenSegmentIntegerNetID.LoadingBegin();
            this.sevenSegmentIntegerNetID.DigitCount = 3;
            this.sevenSegmentIntegerNetID.Location = new System.Drawing.Point(18, 39);
            this.sevenSegmentIntegerNetID.Name = "sevenSegmentIntegerNetID";
            this.sevenSegmentIntegerNetID.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerNetID.ShowSign = false;
            this.sevenSegmentIntegerNetID.Size = new System.Drawing.Size(57, 31);
            this.sevenSegmentIntegerNetID.LoadingEnd();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(173, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 16);
            this.label6.TabIndex = 130;
            this.label6.Text = "Node Description/Location";
            // 
            // textBoxNodeDescription
            // 
            this.textBoxNodeDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNodeDescription.Location = new System.Drawing.Point(100, 37);
            this.textBoxNodeDescription.Name = "textBoxNodeDescription";
            this.textBoxNodeDescription.Size = new System.Drawing.Size(315, 35);
            this.textBoxNodeDescription.TabIndex = 129;
            this.textBoxNodeDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ledChSelManual
            // 
            this.ledChSelManual.LoadingBegin();
            this.ledChSelManual.Location = new System.Drawing.Point(303, 10);
            this.ledChSelManual.Name = "ledChSelManual";
            this.ledChSelManual.Size = new System.Drawing.Size(25, 25);
            this.ledChSelManual.LoadingEnd();
            // 
            // ledChSelAuto
            // 
            this.ledChSelAuto.LoadingBegin();
            this.ledChSelAuto.Location = new System.Drawing.Point(267, 10);
            this.ledChSelAuto.Name = "ledChSelAuto";
            this.ledChSelAuto.Size = new System.Drawing.Size(25, 25);
            this.ledChSelAuto.LoadingEnd();
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(32, 15);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(163, 15);
            this.label21.TabIndex = 224;
            this.label21.Text = "TX/RX Channel Select Mode:";
            // 
            // plotPER
            // 
            this.plotPER.LoadingBegin();
            this.plotPER.BackColor = System.Drawing.Color.MidnightBlue;
            plotChannelTrace1.CanFocus = false;
            plotChannelTrace1.Color = System.Drawing.Color.Red;
            plotChannelTrace1.ContextMenuEnabled = false;
            plotChannelTrace1.Name = "Channel 1";
            plotChannelTrace1.TitleText = "PER";
            plotChannelTrace1.Trace.Thickness = 2D;
            plotChannelTrace1.UserCanEdit = false;
            plotChannelTrace2.CanFocus = false;
            plotChannelTrace2.Color = System.Drawing.Color.Cyan;
            plotChannelTrace2.ContextMenuEnabled = false;
            plotChannelTrace2.Name = "PER Threshold";
            plotChannelTrace2.TitleText = "Thresh";
            plotChannelTrace2.Trace.Color = System.Drawing.Color.Gold;
            plotChannelTrace2.Trace.Thickness = 2D;
            plotChannelTrace2.UserCanEdit = false;
            this.plotPER.Channels.Add(plotChannelTrace1);
            this.plotPER.Channels.Add(plotChannelTrace2);
            plotDataCursorXY1.CanFocus = false;
            plotDataCursorXY1.ContextMenuEnabled = false;
            plotDataCursorXY1.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorXY1.Name = "Data-Cursor 1";
            plotDataCursorXY1.TitleText = "Data-Cursor 1";
            plotDataCursorXY1.UserCanEdit = false;
            this.plotPER.DataCursors.Add(plotDataCursorXY1);
            plotDataView1.AxesControlEnabled = false;
            plotDataView1.CanFocus = false;
            plotDataView1.ContextMenuEnabled = false;
            plotDataView1.FillInside.Brush.GradientStartColor = System.Drawing.Color.Red;
            plotDataView1.FillInside.Brush.GradientStopColor = System.Drawing.Color.MediumBlue;
            plotDataView1.FillInside.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
            plotDataView1.Name = "Data-View 1";
            plotDataView1.TitleText = "Data-View 1";
            plotDataView1.UserCanEdit = false;
            this.plotPER.DataViews.Add(plotDataView1);
            plotLabelBasic1.ContextMenuEnabled = false;
            plotLabelBasic1.DockMargin = -20;
            plotLabelBasic1.DockOrder = 0;
            plotLabelBasic1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic1.Name = "Label 1";
            plotLabelBasic1.Text = "PACKET ERROR RATE";
            plotLabelBasic1.TitleText = "Label 1";
            plotLabelBasic1.UserCanEdit = false;
            this.plotPER.Labels.Add(plotLabelBasic1);
            plotLegendBasic1.DockMargin = -17;
            plotLegendBasic1.DockOrder = 0;
            plotLegendBasic1.Name = "Legend 1";
            plotLegendBasic1.TitleText = "Legend 1";
            this.plotPER.Legends.Add(plotLegendBasic1);
            plotLimitBandY1.CanFocus = false;
            plotLimitBandY1.ContextMenuEnabled = false;
            plotLimitBandY1.Fill.Brush.GradientStartColor = System.Drawing.Color.Red;
            plotLimitBandY1.Fill.Brush.GradientStopColor = System.Drawing.Color.MidnightBlue;
            plotLimitBandY1.Fill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
            plotLimitBandY1.Fill.Pen.Visible = false;
            plotLimitBandY1.Name = "Limit 1";
            plotLimitBandY1.TitleText = "Limit 1";
            plotLimitBandY1.UserCanEdit = false;
            plotLimitBandY1.YStart = 1D;
            plotLimitBandY1.YStop = 2D;
            this.plotPER.Limits.Add(plotLimitBandY1);
            this.plotPER.Location = new System.Drawing.Point(0, 0);
            this.plotPER.Name = "plotPER";
            this.plotPER.Size = new System.Drawing.Size(400, 280);
            this.plotPER.TabIndex = 124;
            plotXAxis1.CanFocus = false;
            plotXAxis1.ContextMenuEnabled = false;
            plotXAxis1.ControlKeyToggleEnabled = false;
            plotXAxis1.DockOrder = 0;
            plotXAxis1.GridLines.ShowOnTop = true;
            plotXAxis1.MasterUISlave = false;
            plotXAxis1.Name = "X-Axis 1";
            plotXAxis1.ScaleDisplay.Visible = false;
            plotXAxis1.ScaleRange.Span = 50D;
            plotXAxis1.Title.Text = "X-Axis 1";
            plotXAxis1.UserCanEdit = false;
            this.plotPER.XAxes.Add(plotXAxis1);
            plotYAxis1.CanFocus = false;
            plotYAxis1.ContextMenuEnabled = false;
            plotYAxis1.ControlKeyToggleEnabled = false;
            plotYAxis1.DockOrder = 0;
            plotYAxis1.GridLines.ShowOnTop = true;
            plotYAxis1.MasterUISlave = false;
            plotYAxis1.Name = "Y-Axis 1";
            plotYAxis1.ScaleDisplay.TextFormatting.UnitsText = "%";
            plotYAxis1.ScaleRange.Span = 2D;
            plotYAxis1.Title.MarginSpacing = -1D;
            plotYAxis1.Title.Text = "PER";
            plotYAxis1.Title.TextLayout.AlignmentHorizontal.Margin = 0D;
            plotYAxis1.Title.Visible = true;
            plotYAxis1.Tracking.Enabled = false;
            plotYAxis1.Tracking.Style = Iocomp.Types.PlotTrackingStyle.None;
            plotYAxis1.UserCanEdit = false;
            this.plotPER.YAxes.Add(plotYAxis1);
            this.plotPER.LoadingEnd();
            // 
            // plotRSSI
            // 
            this.plotRSSI.LoadingBegin();
            this.plotRSSI.Background.SolidColor = System.Drawing.Color.MidnightBlue;
            this.plotRSSI.Background.Style = Iocomp.Types.PlotBrushStyle.Solid;
            this.plotRSSI.Background.Visible = true;
            plotChannelTrace3.CanFocus = false;
            plotChannelTrace3.Color = System.Drawing.Color.Red;
            plotChannelTrace3.ContextMenuEnabled = false;
            plotChannelTrace3.Name = "Channel 1";
            plotChannelTrace3.TitleText = "Ant 1";
            plotChannelTrace3.Trace.Thickness = 2D;
            plotChannelTrace3.UserCanEdit = false;
            plotChannelTrace4.CanFocus = false;
            plotChannelTrace4.Color = System.Drawing.Color.Lime;
            plotChannelTrace4.ContextMenuEnabled = false;
            plotChannelTrace4.Name = "Channel 2";
            plotChannelTrace4.TitleText = "Ant 2";
            plotChannelTrace4.Trace.Color = System.Drawing.Color.Gold;
            plotChannelTrace4.Trace.Thickness = 2D;
            plotChannelTrace4.UserCanEdit = false;
            this.plotRSSI.Channels.Add(plotChannelTrace3);
            this.plotRSSI.Channels.Add(plotChannelTrace4);
            plotDataCursorXY2.CanFocus = false;
            plotDataCursorXY2.ContextMenuEnabled = false;
            plotDataCursorXY2.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorXY2.Name = "Data-Cursor 1";
            plotDataCursorXY2.TitleText = "Data-Cursor 1";
            plotDataCursorXY2.UserCanEdit = false;
            this.plotRSSI.DataCursors.Add(plotDataCursorXY2);
            plotDataView2.AxesControlEnabled = false;
            plotDataView2.CanFocus = false;
            plotDataView2.ContextMenuEnabled = false;
            plotDataView2.Name = "Data-View 1";
            plotDataView2.TitleText = "Data-View 1";
            plotDataView2.UserCanEdit = false;
            this.plotRSSI.DataViews.Add(plotDataView2);
            plotLabelBasic2.ContextMenuEnabled = false;
            plotLabelBasic2.DockMargin = -10;
            plotLabelBasic2.DockOrder = 0;
            plotLabelBasic2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic2.MarginOuter = 0D;
            plotLabelBasic2.Name = "Label 1";
            plotLabelBasic2.Text = "RSSI MONITOR";
            plotLabelBasic2.TextLayout.AlignmentHorizontal.Margin = 0D;
            plotLabelBasic2.TextLayout.AlignmentVertical.Margin = 0D;
            plotLabelBasic2.TitleText = "Label 1";
            plotLabelBasic2.UserCanEdit = false;
            this.plotRSSI.Labels.Add(plotLabelBasic2);
            plotLegendBasic2.DockMargin = -19;
            plotLegendBasic2.DockOrder = 0;
            plotLegendBasic2.Name = "Legend 1";
            plotLegendBasic2.TitleText = "Legend 1";
            this.plotRSSI.Legends.Add(plotLegendBasic2);
            plotLimitBandY2.CanFocus = false;
            plotLimitBandY2.ClippingStyle = Iocomp.Types.PlotClippingStyle.ValueAndAxis;
            plotLimitBandY2.Color = System.Drawing.Color.MistyRose;
            plotLimitBandY2.ContextMenuEnabled = false;
            plotLimitBandY2.Fill.Brush.GradientStartColor = System.Drawing.Color.MidnightBlue;
            plotLimitBandY2.Fill.Brush.GradientStopColor = System.Drawing.Color.Red;
            plotLimitBandY2.Fill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
            plotLimitBandY2.Fill.Pen.Visible = false;
            plotLimitBandY2.Layer = 20;
            plotLimitBandY2.Name = "Limit 1";
            plotLimitBandY2.TitleText = "Limit 1";
            plotLimitBandY2.UserCanEdit = false;
            plotLimitBandY2.YStart = -80D;
            plotLimitBandY2.YStop = -100D;
            this.plotRSSI.Limits.Add(plotLimitBandY2);
            this.plotRSSI.Location = new System.Drawing.Point(583, 3);
            this.plotRSSI.Name = "plotRSSI";
            this.plotRSSI.Size = new System.Drawing.Size(400, 280);
            this.plotRSSI.TabIndex = 121;
            plotXAxis2.CanFocus = false;
            plotXAxis2.ContextMenuEnabled = false;
            plotXAxis2.ControlKeyToggleEnabled = false;
            plotXAxis2.DockOrder = 0;
            plotXAxis2.GridLines.ShowOnTop = true;
            plotXAxis2.MasterUISlave = false;
            plotXAxis2.Name = "X-Axis 1";
            plotXAxis2.ScaleDisplay.Visible = false;
            plotXAxis2.ScaleRange.Span = 50D;
            plotXAxis2.Title.MarginSpacing = 0D;
            plotXAxis2.Title.Text = "Elapsed Time";
            plotXAxis2.UserCanEdit = false;
            this.plotRSSI.XAxes.Add(plotXAxis2);
            plotYAxis2.CanFocus = false;
            plotYAxis2.ContextMenuEnabled = false;
            plotYAxis2.ControlKeyToggleEnabled = false;
            plotYAxis2.DockOrder = 0;
            plotYAxis2.GridLines.ShowOnTop = true;
            plotYAxis2.MasterUISlave = false;
            plotYAxis2.Name = "Y-Axis 1";
            plotYAxis2.ScaleDisplay.TextFormatting.Precision = 0;
            plotYAxis2.ScaleDisplay.TextFormatting.UnitsText = "dbm";
            plotYAxis2.ScaleRange.Min = -100D;
            plotYAxis2.Title.MarginSpacing = -1D;
            plotYAxis2.Title.Text = "RSSI";
            plotYAxis2.Title.TextLayout.AlignmentHorizontal.Margin = 0D;
            plotYAxis2.Title.Visible = true;
            plotYAxis2.Tracking.Enabled = false;
            plotYAxis2.UserCanEdit = false;
            this.plotRSSI.YAxes.Add(plotYAxis2);
            this.plotRSSI.LoadingEnd();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPagePER);
            this.tabControl1.Controls.Add(this.tabPageRSA);
            this.tabControl1.Location = new System.Drawing.Point(584, 282);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(412, 303);
            this.tabControl1.TabIndex = 130;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.TabChange);
            // 
            // tabPagePER
            // 
            this.tabPagePER.Controls.Add(this.plotPER);
            this.tabPagePER.Location = new System.Drawing.Point(4, 22);
            this.tabPagePER.Name = "tabPagePER";
            this.tabPagePER.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePER.Size = new System.Drawing.Size(404, 277);
            this.tabPagePER.TabIndex = 0;
            this.tabPagePER.Text = "PER";
            this.tabPagePER.UseVisualStyleBackColor = true;
            // 
            // tabPageRSA
            // 
            this.tabPageRSA.Controls.Add(this.buttonMyTX);
            this.tabPageRSA.Controls.Add(this.ledRSAWait);
            this.tabPageRSA.Controls.Add(this.buttonRSAScanRequest);
            this.tabPageRSA.Controls.Add(this.plot1RSA);
            this.tabPageRSA.Location = new System.Drawing.Point(4, 22);
            this.tabPageRSA.Name = "tabPageRSA";
            this.tabPageRSA.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRSA.Size = new System.Drawing.Size(404, 277);
            this.tabPageRSA.TabIndex = 1;
            this.tabPageRSA.Text = "RSA";
            this.tabPageRSA.UseVisualStyleBackColor = true;
            // 
            // buttonMyTX
            // 
            this.buttonMyTX.Location = new System.Drawing.Point(341, 9);
            this.buttonMyTX.Name = "buttonMyTX";
            this.buttonMyTX.Size = new System.Drawing.Size(50, 20);
            this.buttonMyTX.TabIndex = 129;
            this.buttonMyTX.Text = "My TX";
            this.buttonMyTX.UseVisualStyleBackColor = true;
            this.buttonMyTX.Click += new System.EventHandler(this.buttonMyTX_Click);
            // 
            // ledRSAWait
            // 
            this.ledRSAWait.LoadingBegin();
            this.ledRSAWait.BackColor = System.Drawing.Color.MidnightBlue;
            this.ledRSAWait.Location = new System.Drawing.Point(73, 10);
            this.ledRSAWait.Name = "ledRSAWait";
            this.ledRSAWait.Size = new System.Drawing.Size(20, 20);
            this.ledRSAWait.LoadingEnd();
            // 
            // buttonRSAScanRequest
            // 
            this.buttonRSAScanRequest.Location = new System.Drawing.Point(14, 9);
            this.buttonRSAScanRequest.Name = "buttonRSAScanRequest";
            this.buttonRSAScanRequest.Size = new System.Drawing.Size(50, 20);
            this.buttonRSAScanRequest.TabIndex = 128;
            this.buttonRSAScanRequest.Text = "Update";
            this.buttonRSAScanRequest.UseVisualStyleBackColor = true;
            this.buttonRSAScanRequest.Click += new System.EventHandler(this.buttonRSAScanRequest_Click);
            // 
            // plot1RSA
            // 
            this.plot1RSA.LoadingBegin();
            plotAnnotationText1.CanFocus = false;
            plotAnnotationText1.ContextMenuEnabled = false;
            plotAnnotationText1.Name = "Annotation 1";
            plotAnnotationText1.TitleText = "Annotation 1";
            plotAnnotationText1.UserCanEdit = false;
            plotAnnotationText2.Name = "Annotation 2";
            plotAnnotationText2.TitleText = "Annotation 2";
            plotAnnotationText3.Name = "Annotation 3";
            plotAnnotationText3.TitleText = "Annotation 3";
            plotAnnotationText4.Name = "Annotation 4";
            plotAnnotationText4.TitleText = "Annotation 4";
            plotAnnotationText5.Name = "Annotation 5";
            plotAnnotationText5.TitleText = "Annotation 5";
            plotAnnotationText6.Name = "Annotation 6";
            plotAnnotationText6.TitleText = "Annotation 6";
            plotAnnotationText7.Name = "Annotation 7";
            plotAnnotationText7.TitleText = "Annotation 7";
            plotAnnotationText8.Name = "Annotation 8";
            plotAnnotationText8.TitleText = "Annotation 8";
            plotAnnotationText9.Name = "Annotation 9";
            plotAnnotationText9.TitleText = "Annotation 9";
            plotAnnotationText10.Name = "Annotation 10";
            plotAnnotationText10.TitleText = "Annotation 10";
            plotAnnotationText11.Name = "Annotation 11";
            plotAnnotationText11.TitleText = "Annotation 11";
            plotAnnotationText12.Name = "Annotation 12";
            plotAnnotationText12.TitleText = "Annotation 12";
            plotAnnotationText13.Name = "Annotation 13";
            plotAnnotationText13.TitleText = "Annotation 13";
            plotAnnotationText14.Name = "Annotation 14";
            plotAnnotationText14.TitleText = "Annotation 14";
            plotAnnotationText15.Name = "Annotation 15";
            plotAnnotationText15.TitleText = "Annotation 15";
            plotAnnotationText16.Name = "Annotation 16";
            plotAnnotationText16.TitleText = "Annotation 16";
            this.plot1RSA.Annotations.Add(plotAnnotationText1);
            this.plot1RSA.Annotations.Add(plotAnnotationText2);
            this.plot1RSA.Annotations.Add(plotAnnotationText3);
            this.plot1RSA.Annotations.Add(plotAnnotationText4);
            this.plot1RSA.Annotations.Add(plotAnnotationText5);
            this.plot1RSA.Annotations.Add(plotAnnotationText6);
            this.plot1RSA.Annotations.Add(plotAnnotationText7);
            this.plot1RSA.Annotations.Add(plotAnnotationText8);
            this.plot1RSA.Annotations.Add(plotAnnotationText9);
            this.plot1RSA.Annotations.Add(plotAnnotationText10);
            this.plot1RSA.Annotations.Add(plotAnnotationText11);
            this.plot1RSA.Annotations.Add(plotAnnotationText12);
            this.plot1RSA.Annotations.Add(plotAnnotationText13);
            this.plot1RSA.Annotations.Add(plotAnnotationText14);
            this.plot1RSA.Annotations.Add(plotAnnotationText15);
            this.plot1RSA.Annotations.Add(plotAnnotationText16);
            this.plot1RSA.BackColor = System.Drawing.Color.MidnightBlue;
            this.plot1RSA.Background.Style = Iocomp.Types.PlotBrushStyle.Solid;
            this.plot1RSA.Background.Visible = true;
            this.plot1RSA.Border.Style = Iocomp.Types.BorderStyleControl.None;
            plotChannelBar1.CanFocus = false;
            plotChannelBar1.Color = System.Drawing.Color.Blue;
            plotChannelBar1.ContextMenuEnabled = false;
            plotChannelBar1.DrawCustomDataPointAttributes = true;
            plotChannelBar1.Fill.Brush.GradientStartColor = System.Drawing.Color.Red;
            plotChannelBar1.Fill.Brush.GradientStopColor = System.Drawing.Color.Black;
            plotChannelBar1.Fill.Brush.Style = Iocomp.Types.PlotBrushStyle.SeaShell;
            plotChannelBar1.Fill.Pen.Color = System.Drawing.Color.Black;
            plotChannelBar1.Name = "Channel 1";
            plotChannelBar1.Reference = -100D;
            plotChannelBar1.SendXAxisTrackingData = false;
            plotChannelBar1.SendYAxisTrackingData = false;
            plotChannelBar1.UserCanEdit = false;
            plotChannelBar1.Width = 0.9D;
            plotChannelBar2.CanFocus = false;
            plotChannelBar2.Color = System.Drawing.Color.Red;
            plotChannelBar2.ContextMenuEnabled = false;
            plotChannelBar2.DrawCustomDataPointAttributes = true;
            plotChannelBar2.Fill.Brush.GradientStartColor = System.Drawing.Color.Gold;
            plotChannelBar2.Fill.Brush.GradientStopColor = System.Drawing.Color.Black;
            plotChannelBar2.Fill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
            plotChannelBar2.Name = "Channel 2";
            plotChannelBar2.Reference = -100D;
            plotChannelBar2.SendXAxisTrackingData = false;
            plotChannelBar2.SendYAxisTrackingData = false;
            plotChannelBar2.UserCanEdit = false;
            plotChannelBar2.Width = 0.9D;
            this.plot1RSA.Channels.Add(plotChannelBar1);
            this.plot1RSA.Channels.Add(plotChannelBar2);
            this.plot1RSA.ContextMenusEnabled = false;
            plotDataCursorXY3.CanFocus = false;
            plotDataCursorXY3.ContextMenuEnabled = false;
            plotDataCursorXY3.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorXY3.Name = "Data-Cursor 1";
            plotDataCursorXY3.TitleText = "Data-Cursor 1";
            plotDataCursorXY3.UserCanEdit = false;
            this.plot1RSA.DataCursors.Add(plotDataCursorXY3);
            plotDataView3.AxesControlEnabled = false;
            plotDataView3.CanFocus = false;
            plotDataView3.ContextMenuEnabled = false;
            plotDataView3.Name = "Data-View 1";
            plotDataView3.TitleText = "Data-View 1";
            plotDataView3.UserCanEdit = false;
            this.plot1RSA.DataViews.Add(plotDataView3);
            this.plot1RSA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plot1RSA.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic3.ContextMenuEnabled = false;
            plotLabelBasic3.DockAutoSizeAlignment = Iocomp.Types.PlotDockAutoSizeAlignment.Left;
            plotLabelBasic3.DockMargin = 0;
            plotLabelBasic3.DockOrder = 0;
            plotLabelBasic3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotLabelBasic3.MarginOuter = 0D;
            plotLabelBasic3.Name = "Label 1";
            plotLabelBasic3.Text = "REMOTE SPECTRUM ANALYZER";
            plotLabelBasic3.TextLayout.AlignmentHorizontal.Margin = 4D;
            plotLabelBasic3.TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Near;
            plotLabelBasic3.TextLayout.AlignmentVertical.Margin = 0D;
            plotLabelBasic3.TitleText = "Label 1";
            plotLabelBasic3.UserCanEdit = false;
            this.plot1RSA.Labels.Add(plotLabelBasic3);
            plotLegendBasic3.CanFocus = false;
            plotLegendBasic3.ContextMenuEnabled = false;
            plotLegendBasic3.DockOrder = 0;
            plotLegendBasic3.Enabled = false;
            plotLegendBasic3.Name = "Legend 1";
            plotLegendBasic3.TitleText = "Legend 1";
            plotLegendBasic3.UserCanEdit = false;
            plotLegendBasic3.Visible = false;
            this.plot1RSA.Legends.Add(plotLegendBasic3);
            this.plot1RSA.Location = new System.Drawing.Point(3, 3);
            this.plot1RSA.Name = "plot1RSA";
            this.plot1RSA.PrintAdapter.ShowPrintDialog = false;
            this.plot1RSA.Size = new System.Drawing.Size(398, 271);
            this.plot1RSA.TabIndex = 127;
            plotXAxis3.CanFocus = false;
            plotXAxis3.ContextMenuEnabled = false;
            plotXAxis3.ControlKeyToggleEnabled = false;
            plotXAxis3.DockOrder = 0;
            plotXAxis3.Enabled = false;
            plotXAxis3.MasterUISlave = false;
            plotXAxis3.Name = "X-Axis 1";
            plotXAxis3.ScaleDisplay.StartRefEnabled = true;
            plotXAxis3.ScaleDisplay.StartRefValue = 1D;
            plotXAxis3.ScaleDisplay.TextFormatting.PrecisionStyle = Iocomp.Types.PrecisionStyle.Decimals;
            plotXAxis3.ScaleDisplay.TickMid.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            plotXAxis3.ScaleDisplay.TickMid.TextVisible = false;
            plotXAxis3.ScaleDisplay.TickMinor.Color = System.Drawing.Color.Transparent;
            plotXAxis3.ScaleRange.Min = 0.5D;
            plotXAxis3.ScaleRange.Span = 10D;
            plotXAxis3.Title.MarginSpacing = -1D;
            plotXAxis3.Title.Text = "Channel";
            plotXAxis3.Title.Visible = true;
            plotXAxis3.Tracking.Enabled = false;
            plotXAxis3.UserCanEdit = false;
            this.plot1RSA.XAxes.Add(plotXAxis3);
            plotYAxis3.CanFocus = false;
            plotYAxis3.ContextMenuEnabled = false;
            plotYAxis3.ControlKeyToggleEnabled = false;
            plotYAxis3.DockOrder = 0;
            plotYAxis3.MasterUISlave = false;
            plotYAxis3.Name = "Y-Axis 1";
            plotYAxis3.ScaleDisplay.TextFormatting.Precision = 0;
            plotYAxis3.ScaleDisplay.TextFormatting.UnitsText = "dbm";
            plotYAxis3.ScaleRange.LimitMaxUpperValue = 0D;
            plotYAxis3.ScaleRange.LimitMinLowerValue = -100D;
            plotYAxis3.ScaleRange.Min = -100D;
            plotYAxis3.Title.Text = "Y-Axis 1";
            plotYAxis3.UserCanEdit = false;
            this.plot1RSA.YAxes.Add(plotYAxis3);
            this.plot1RSA.LoadingEnd();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label23);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.buttonChSelModeManual);
            this.groupBox4.Controls.Add(this.buttonChSelModeAuto);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.ledChSelAuto);
            this.groupBox4.Controls.Add(this.ledChSelManual);
            this.groupBox4.Location = new System.Drawing.Point(10, 109);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(567, 42);
            this.groupBox4.TabIndex = 131;
            this.groupBox4.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(396, 23);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(163, 13);
            this.label23.TabIndex = 236;
            this.label23.Text = "Note current RX channel number";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(392, 10);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(69, 13);
            this.label22.TabIndex = 233;
            this.label22.Text = "*Use Caution";
            // 
            // buttonChSelModeManual
            // 
            this.buttonChSelModeManual.Location = new System.Drawing.Point(334, 11);
            this.buttonChSelModeManual.Name = "buttonChSelModeManual";
            this.buttonChSelModeManual.Size = new System.Drawing.Size(53, 23);
            this.buttonChSelModeManual.TabIndex = 232;
            this.buttonChSelModeManual.Text = "Manual";
            this.buttonChSelModeManual.UseVisualStyleBackColor = true;
            this.buttonChSelModeManual.Click += new System.EventHandler(this.buttonChSelModeManual_Click);
            // 
            // buttonChSelModeAuto
            // 
            this.buttonChSelModeAuto.Location = new System.Drawing.Point(207, 11);
            this.buttonChSelModeAuto.Name = "buttonChSelModeAuto";
            this.buttonChSelModeAuto.Size = new System.Drawing.Size(53, 23);
            this.buttonChSelModeAuto.TabIndex = 231;
            this.buttonChSelModeAuto.Text = "Auto";
            this.buttonChSelModeAuto.UseVisualStyleBackColor = true;
            this.buttonChSelModeAuto.Click += new System.EventHandler(this.buttonChSelModeAuto_Click);
            // 
            // RelayMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 632);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBoxAudio);
            this.Controls.Add(this.groupBoxReceive);
            this.Controls.Add(this.groupBoxTransmit);
            this.Controls.Add(this.plotRSSI);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RelayMonitorForm";
            this.Text = "RelayMonitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.relay_monitor_window_FormClosing);
            this.groupBoxAudio.ResumeLayout(false);
            this.groupBoxAudio.PerformLayout();
            this.groupBoxReceive.ResumeLayout(false);
            this.groupBoxReceive.PerformLayout();
            this.groupBoxTransmit.ResumeLayout(false);
            this.groupBoxTransmit.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPagePER.ResumeLayout(false);
            this.tabPagePER.PerformLayout();
            this.tabPageRSA.ResumeLayout(false);
            this.tabPageRSA.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Initializes default values for all RSA plot traces
        /// </summary>
        public void InitRSA()
        {
            // initialize the plot
            for (int i = 0; i < 11; i++)
                plot1RSA.Channels.Bar[0].AddXY(i, -100);
            for (int i = 0; i < 11; i++)
                plot1RSA.Channels.Bar[1].AddXY(i, -100);
            for (int i = 0; i < MAX_CHANNELS; i++)
            {
                ChannelScanPeakValues[i] = 99;
                ChannelScanAverageValues[i] = 99;               
                plot1RSA.Annotations.Text[i].X = i+1; // +1 to make room for the "0" slot for the master TX
                plot1RSA.Annotations.Text[i].Y = -95;
                plot1RSA.Annotations.Text[i].Font = LabelFont;
                plot1RSA.Annotations.Text[i].ForeColor = System.Drawing.Color.Black;
                plot1RSA.Annotations.Text[i].Visible = false;
                plot1RSA.Annotations.Text[i].Height = 6; // trick whereby only first few chars are displayed since vertical
                plot1RSA.Annotations.Text[i].Rotation = -90; // rotate text to vertical
                plot1RSA.Annotations.Text[i].TextLayout.AlignmentHorizontal.Style = System.Drawing.StringAlignment.Far;

                SignalPlotFill = new Iocomp.Classes.PlotFill();
                NoisePlotFill = new Iocomp.Classes.PlotFill();
                MyTXPlotFill = new Iocomp.Classes.PlotFill();
                UCCPlotFill = new Iocomp.Classes.PlotFill();
                InterferenceDensityFill = new Iocomp.Classes.PlotFill();

                SignalPlotFill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
                SignalPlotFill.Brush.GradientStartColor = System.Drawing.Color.LimeGreen;
                SignalPlotFill.Brush.GradientStopColor = System.Drawing.Color.Aquamarine;
                SignalPlotFill.Pen.Color = System.Drawing.Color.Black;

                NoisePlotFill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
                NoisePlotFill.Brush.GradientStartColor = System.Drawing.Color.Red;
                NoisePlotFill.Brush.GradientStopColor = System.Drawing.Color.Black;
                NoisePlotFill.Pen.Color = System.Drawing.Color.Black;

                MyTXPlotFill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
                MyTXPlotFill.Brush.GradientStartColor = System.Drawing.Color.LimeGreen;
                MyTXPlotFill.Brush.GradientStopColor = System.Drawing.Color.Aquamarine;
                MyTXPlotFill.Pen.Color = System.Drawing.Color.Black;

                UCCPlotFill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
                UCCPlotFill.Brush.GradientStartColor = System.Drawing.Color.LimeGreen;
                UCCPlotFill.Brush.GradientStopColor = System.Drawing.Color.Aquamarine;
                UCCPlotFill.Pen.Color = System.Drawing.Color.Black;

                InterferenceDensityFill.Brush.Style = Iocomp.Types.PlotBrushStyle.Angular;
                InterferenceDensityFill.Brush.GradientStartColor = System.Drawing.Color.Firebrick;
                InterferenceDensityFill.Brush.GradientStopColor = System.Drawing.Color.Red;
                InterferenceDensityFill.Pen.Color = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Updates the RSA plot with data collected over the air == super awesomesauce
        /// </summary>
        /// <param name="node">the node to pull data for</param>
        public void PlotRSA(int node)
        {
            // display all data on the RSA plot
            byte pid;
            byte net_id = 0;

            for (byte i = 0; i < MAX_CHANNELS; i++)
            {
                pid = FrmMain.net_db[node].RSAPlotData[i, 1];
                switch (pid)
                {
                    case 0:
                        plot1RSA.Annotations.Text[i].Visible = false;
                        plot1RSA.Channels.Bar[0][i + 1].Fill = NoisePlotFill;
                        plot1RSA.Channels.Bar[1][i + 1].Fill = InterferenceDensityFill;
                        break;
                    case 255: // set to Master DG PID value for the time being - 255 is a reserved PID
                        plot1RSA.Annotations.Text[i].Text = "Master";
                        plot1RSA.Annotations.Text[i].Visible = true;
                        plot1RSA.Channels.Bar[0][i + 1].Fill = SignalPlotFill;
                        plot1RSA.Channels.Bar[1][i + 1].Fill = SignalPlotFill;
                        break;
                    case 254:
                        net_id = 0;
                        if (FrmMain.my_network_type == FrmMain.network_type.UNMANAGED)
                            plot1RSA.Annotations.Text[i].Text = "PID " + net_id;
                        else
                            plot1RSA.Annotations.Text[i].Text = "Net ID " + net_id;
                        plot1RSA.Annotations.Text[i].Visible = true;
                        plot1RSA.Channels.Bar[0][i + 1].Fill = SignalPlotFill;
                        plot1RSA.Channels.Bar[1][i + 1].Fill = SignalPlotFill;
                        break;
                    default:
                        net_id = pid;
                        if (FrmMain.my_network_type == FrmMain.network_type.UNMANAGED)
                            plot1RSA.Annotations.Text[i].Text = "PID " + net_id;
                        else
                            plot1RSA.Annotations.Text[i].Text = "Net ID " + net_id;
                        plot1RSA.Annotations.Text[i].Visible = true;
                        plot1RSA.Channels.Bar[0][i + 1].Fill = SignalPlotFill;
                        plot1RSA.Channels.Bar[1][i + 1].Fill = SignalPlotFill;
                        break;
                }
                plot1RSA.Channels.Bar[0].SetY(i + 1, -FrmMain.net_db[node].RSAPlotData[i, 0]);

                // handle my own TX signal - if the data says it's my nodes ID, and my local relay also says it's RF blanking
                // ensuring that the network does indeed believe the local relay is operational
                if (FrmMain.net_db[node].RSAPlotData[MAX_CHANNELS, 0] == i && MyTX == true && FrmMain.net_db[node].TxEnabled == true)
                {
                    plot1RSA.Annotations.Text[i].Text = "Net ID " + FrmMain.net_db[node].net_id + " - My TX";
                    plot1RSA.Annotations.Text[i].Visible = true;
                    plot1RSA.Channels.Bar[0][i + 1].Fill = MyTXPlotFill;
                    plot1RSA.Channels.Bar[1][i + 1].Fill = MyTXPlotFill;
                    plot1RSA.Channels.Bar[0].SetY(i + 1, -20); // artificially set the signal level for visibility
                }

                // handle my own UCC signal - if the data says it's my nodes ID, and my local relay also says it's RF blanking
                // ensuring that the network does indeed believe the local relay is operational
                if (FrmMain.net_db[node].RSAPlotData[MAX_CHANNELS, 1] == i && MyTX == true && FrmMain.net_db[node].TxEnabled == true)
                {
                    plot1RSA.Annotations.Text[i].Text = "Net ID " + FrmMain.net_db[node].net_id + " - My UCC";
                    plot1RSA.Annotations.Text[i].Visible = true;
                    plot1RSA.Channels.Bar[0][i + 1].Fill = UCCPlotFill;
                    plot1RSA.Channels.Bar[1][i + 1].Fill = UCCPlotFill;
                    plot1RSA.Channels.Bar[0].SetY(i + 1, -20); // artificially set the signal level for visibility
                }
            }
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBoxAudio;
        private Iocomp.Instrumentation.Standard.Slider sliderAudioDelay;
        private System.Windows.Forms.Label label17;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerAudioDelay;
        private System.Windows.Forms.GroupBox groupBoxReceive;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerUCC;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRSSI2;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRSSI1;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRXchannel1;
        private Iocomp.Instrumentation.Standard.GaugeLinear gaugeRSSI_Ant2;
        private System.Windows.Forms.Label label2;
        private Iocomp.Instrumentation.Standard.GaugeLinear gaugeRSSI_Ant1;
        private System.Windows.Forms.Label label1;
        private Iocomp.Instrumentation.Standard.Led ledAnt1_sel;
        private Iocomp.Instrumentation.Standard.Led ledAnt2_sel;
        private System.Windows.Forms.GroupBox groupBoxTransmit;
        private System.Windows.Forms.Button buttonPApowerUP;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerTXchannel1;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerPApower;
        private System.Windows.Forms.Button buttonPApowerDN;
        private System.Windows.Forms.Button buttonTXchan1UP;
        private System.Windows.Forms.Button buttonTXchan1DN;
        private Iocomp.Instrumentation.Plotting.Plot plotPER;
        private Iocomp.Instrumentation.Plotting.Plot plotRSSI;
        private Iocomp.Instrumentation.Standard.Label label9;
        private Iocomp.Instrumentation.Standard.Label label5;
        private Iocomp.Instrumentation.Standard.Label label8;
        private System.Windows.Forms.Label labelGUID;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxNodeDescription;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerNetID;
        private Iocomp.Instrumentation.Standard.Slider sliderAudioVolume;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerAudioVolume;
        private Iocomp.Instrumentation.Standard.Label label37;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerUplinkNode;
        private Iocomp.Instrumentation.Standard.Led ledAudioClip;
        private System.Windows.Forms.Button buttonRescan;
        private Iocomp.Instrumentation.Standard.Label labelMonoStereo;
        private Iocomp.Instrumentation.Standard.LedBar ledBarAudioLevel;
        private Iocomp.Instrumentation.Standard.Label label12;
        private Iocomp.Instrumentation.Standard.Led ledAudioOutRight;
        private System.Windows.Forms.Button buttonAudioOutRight;
        private Iocomp.Instrumentation.Standard.Led ledAudioOutLeft;
        private System.Windows.Forms.Button buttonAudioOutLeft;
        private Iocomp.Instrumentation.Standard.Led ledAudioOutLeftAndRight;
        private System.Windows.Forms.Button buttonAudioOutLeftAndRight;
        private Iocomp.Instrumentation.Standard.SevenSegmentAnalog sevenSegmentAnalogALOThreshold;
        private Iocomp.Instrumentation.Standard.Label label4;
        private Iocomp.Instrumentation.Standard.Label label7;
        private Iocomp.Instrumentation.Standard.SevenSegmentAnalog sevenSegmentAnalogPER;
        private System.Windows.Forms.TextBox textBoxALOthresholdSet;
        private System.Windows.Forms.Button buttonALO_RescanReq;
        private Iocomp.Instrumentation.Standard.Label label15;
        private System.Windows.Forms.TextBox textBoxPollList1;
        private System.Windows.Forms.Label labelPollList;
        private System.Windows.Forms.Button buttonRegisterNode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label labelTemp;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private Iocomp.Instrumentation.Standard.Led ledTXEnable;
        private Iocomp.Instrumentation.Standard.Label label20;
        private Iocomp.Instrumentation.Standard.Led ledChSelManual;
        private Iocomp.Instrumentation.Standard.Led ledChSelAuto;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPagePER;
        private System.Windows.Forms.TabPage tabPageRSA;
        private System.Windows.Forms.Button buttonRSAScanRequest;
        private Iocomp.Instrumentation.Plotting.Plot plot1RSA;
        private Iocomp.Instrumentation.Standard.Led ledRSAWait;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Button buttonChSelModeManual;
        private System.Windows.Forms.Button buttonChSelModeAuto;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button buttonMyTX;
        private Iocomp.Instrumentation.Standard.Label label26;
        private Iocomp.Instrumentation.Standard.Label label25;
        private Iocomp.Instrumentation.Standard.Label label24;
        private Iocomp.Instrumentation.Standard.Led ledStereo;
        private Iocomp.Instrumentation.Standard.Led ledMono;
        private System.Windows.Forms.Button buttonResetParams;
        private System.Windows.Forms.Button buttonRxDiversity;
        private Iocomp.Instrumentation.Standard.Led ledRxDiversity;
        private System.Windows.Forms.Button buttonRPT;
        private Iocomp.Instrumentation.Standard.Led ledRPT;
        private Iocomp.Instrumentation.Standard.Label label3;
        private Iocomp.Instrumentation.Standard.Label label13;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerTXchannel2;
        private System.Windows.Forms.Button buttonTXchan2UP;
        private System.Windows.Forms.Button buttonTXchan2DN;
        private Iocomp.Instrumentation.Standard.Label label10;
        private Iocomp.Instrumentation.Standard.Label labelRXCh2;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRXchannel2;
        private System.Windows.Forms.Button buttonTXEnable;
        private System.Windows.Forms.Button buttonLocate;
        private Iocomp.Instrumentation.Standard.Led ledDelayMode;
        private System.Windows.Forms.Button buttonDelayMode;
        private Iocomp.Classes.PlotFill SignalPlotFill;
        private Iocomp.Classes.PlotFill NoisePlotFill;
        private Iocomp.Classes.PlotFill MyTXPlotFill;
        private Iocomp.Classes.PlotFill UCCPlotFill;
        private Iocomp.Classes.PlotFill InterferenceDensityFill;
    }
}
