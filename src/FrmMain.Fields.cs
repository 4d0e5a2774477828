/*
 * Holds the state of the main form and its constructor and Dispose override. Among its fields are
 * a fixed table of radio register entries (value, address, name and description strings), diagram
 * layout flags, per-node link records and description text boxes, three colour schemes, and
 * remote-access and USB HID helpers. Channel-scan result arrays, polling and transmit flags, and
 * the counters and buffers for log-file and firmware-transfer progress are also kept here. All
 * field initializers run before the constructor body. The constructor then sets the diagram
 * library's static license key, builds the designer controls and centres the window. Dispose
 * releases the designer's component container before the base form's resources.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.InteropServices;
using Iocomp.Instrumentation;
using System.IO.Ports;
using Northwoods.Go;
using Northwoods.Go.Layout;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace MeldeVex
{
    partial class FrmMain : Form, IFormAdministrator
    {
        //////////////////  variable declarations  ////////////////////

        private string[,] regs_array ={{"0x00","0x100 ","ext_ctrl ","External LNA/PA and internal PA control config"},
                                       {"0x09","0x102 ","fsk_preamble ","GFSK/FSK preamble length configuration "},
                                       {"0xab","0x105 ","cca1 ","RSSI threshold for CCA "},
                                       {"0x00","0x106 ","cca2 ","CCA mode configuration "},
                                       {"0x01","0x107 ","buffercfg ","RX and TX Buffer configuration "},
                                       {"0x04","0x108 ","pkt_cfg ","Firmware download module enable/FCS/CRC c"},
                                       {"0xc0","0x109 ","delaycfg0 ","RC_RX command to SFD or SWD search delay "},
                                       {"0xc0","0x10A ","delaycfg1 ","RC_TX command to TX state delay "},
                                       {"0x00","0x10B ","delaycfg2 ","MAC delay extension "},
                                       {"0x31","0x10C ","sync_word0 ","Sync Word Bits[7:0] of [23:0]  "},
                                       {"0x7f","0x10D ","sync_word1  ","Sync Word Bits[15:8] of [23:0]  "},
                                       {"0xaa","0x10E ","sync_word2  ","Sync Word Bits[23:16] of [23:0]  "},
                                       {"0x10","0x10F ","sync_config ","Sync word configuration "},
                                       {"0x0b","0x111 ","fsk_preamble_c","GFSK/FSK preamble configuration "},
                                       {"0x04","0x13E ","rc_cfg ","Packet/SPORT mode configuration "},
                                       {"0xc0","0x300 ","ch_freq0 ","Channel frequency settings—low byte "},
                                       {"0xc8","0x301 ","ch_freq1 ","Channel frequency settings—middle byte "},
                                       {"0x03","0x302 ","ch_freq2 ","Channel frequency settings—two MSBs "},
                                       {"0x32","0x304 ","tx_fd ","Transmit frequency deviation register "},
                                       {"0x06","0x305 ","dm_cfg0 ","Receive discriminator bandwidth reg "},
                                       {"0x03","0x306 ","tx_m ","Gaussian and preemphasis filter configuration "},
                                       {"0x9d","0x30C ","rrb ","RSSI readback register "},
                                       {"0x00","0x30D ","lrb ","Signal quality indicator quality readback registe"},
                                       {"0x4e","0x30E ","dr0 ","Data rate [bps/100], Bits[15:8] of [15:0]  "},
                                       {"0x20","0x30F ","dr1 ","Data rate [bps/100], Bits[7:0] of [15:0]  "},
                                       {"0x00","0x313 ","prampg ","PRAM page "},
                                       {"0x80","0x314 ","txpb ","Transmit packet storage base address "},
                                       {"0x00","0x315 ","rxpb ","Receive packet storage base address "},
                                       {"0x00","0x316 ","tmr_cfg0 ","Wake-up timer configuration register—high by"},
                                       {"0x00","0x317 ","tmr_cfg1 ","Wake-up timer configuration register—low byt"},
                                       {"0x00","0x318 ","tmr_rld0 ","Wake-up timer value register—high byte "},
                                       {"0x00","0x319 ","tmr_rld1 ","Wake-up timer value register—low byte "},
                                       {"0x00","0x31A ","tmr_ctrl ","Wake-up timer timeout flag configuration regis"},
                                       {"0x10","0x31B ","wuc_32khzosc_","32 kHz oscillator/WUC status "},
                                       {"0x07","0x31E ","pd_aux ","Battery monitor and external PA bias enable "},
                                       {"0x00","0x32C ","gp_cfg ","GPIO configuration "},
                                       {"0x00","0x32D ","gp_out ","GPIO configuration "},
                                       {"0x28","0x335 ","synt ","Synthesizer lock time "},
                                       {"0x3c","0x33D ","rc_cal_cfg  ","RC calibration setting "},
                                       {"0x00","0x353 ","vco_band_ovrw","Overwrite value for the VCO frequency band. "},
                                       {"0x00","0x354 ","vco_idac_ovrw ","Overwrite value for the VCO bias current DAC. "},
                                       {"0x08","0x355 ","vco_ovwr_cfg ","VCO calibration settings overwrite enable "},
                                       {"0x7f","0x36E ","pa_bias ","PA bias control "},
                                       {"0x09","0x36F ","vco_cal_cfg ","VCO calibration parameters "},
                                       {"0x20","0x371 ","xto26_trim_cal ","26 MHz crystal oscillator configuration "},
                                       {"0x3d","0x380 ","vco_band_rb ","Readback VCO band after calibration "},
                                       {"0x4b","0x381 ","vco_idac_rb ","Readback of the VCO bias current DAC"},
                                       {"0x05","0x389 ","iirf_cfg ","BB filter decimation rate "},
                                       {"0xaa","0x38B ","dm_cfg1 ","Postdemodulator filter bandwidth "},
                                       {"0x00","0x395 ","rxcal0 ","Receiver baseband filter calibration w"},
                                       {"0x08","0x396 ","rxcal1 ","Receiver baseband filter calibration w"},
                                       {"0x1d","0x39B ","rxfe_cfg ","Receive baseband filter bandwidth an"},
                                       {"0x07","0x3A7 ","pa_rr ","PA ramp rate "},
                                       {"0x4d","0x3A8 ","pa_cfg ","PA output stage current control "},
                                       {"0x00","0x3A9 ","extpa_cfg ","External PA bias DAC configuration "},
                                       {"0xf1","0x3AA ","extpa_msc ","External PA interface circuit configurat"},
                                       {"0x3e","0x3AE ","adc_rbk ","ADC readback "},
                                       {"0x34","0x3B2 ","agc_cfg1 ","AGC configuration parameters "},
                                       {"0x80","0x3B4 ","agc_max ","AGC configuration parameters "},
                                       {"0x37","0x3B6 ","agc_cfg2 ","AGC configuration parameters "},
                                       {"0x2a","0x3B7 ","agc_cfg3 ","AGC configuration parameters "},
                                       {"0x1d","0x3B8 ","agc_cfg4 ","AGC configuration parameters "},
                                       {"0x13","0x3B9 ","agc_cfg5 ","AGC configuration parameters "},
                                       {"0x24","0x3BA ","agc_cfg6 ","AGC configuration parameters "},
                                       {"0x7b","0x3BC ","agc_cfg7 ","AGC configuration parameters "},
                                       {"0x00","0x3BF ","ocl_cfg0 ","OCL system parameters "},
                                       {"0x07","0x3C4 ","ocl_cfg1 ","OCL system parameters "},
                                       {"0x00","0x3C7 ","irq1_en0 ","Interrupt Mask Set Bits[7:0] of [15:0] fo"},
                                       {"0x00","0x3C8 ","irq1_en1 ","Interrupt Mask Set Bits[15:8] of [15:0] f"},
                                       {"0x00","0x3C9 ","irq2_en0 ","Interrupt Mask Set Bits[7:0] of [15:0] fo"},
                                       {"0x00","0x3CA ","irq2_en1 ","Interrupt Mask Set Bits[15:8] of [15:0] f"},
                                       {"0x48","0x3CB ","irq1_src0 ","Interrupt Source Bits[7:0] of [15:0] for I"},
                                       {"0x00","0x3CC ","irq1_src1 ","Interrupt Source Bits[15:8] of [15:0] for"},
                                       {"0x1a","0x3D2 ","ocl_bw0 ","OCL system parameters "},
                                       {"0x19","0x3D3 ","ocl_bw1 ","OCL system parameters "},
                                       {"0x1e","0x3D4 ","ocl_bw2 ","OCL system parameters "},
                                       {"0x1e","0x3D5 ","ocl_bw3 ","OCL system parameters "},
                                       {"0x1e","0x3D6 ","ocl_bw4 ","OCL system parameters "},
                                       {"0x00","0x3D7 ","ocl_bws ","OCL system parameters "},
                                       {"0xf1","0x3E0 ","ocl_cfg13 ","OCL system parameters "},
                                       {"0x00","0x3E3 ","gp_drv ","GPIO and SPI I/O pads drive strength c"},
                                       {"0x00","0x3E6 ","bm_cfg ","Battery monitor threshold voltage set"},
                                       {"0x20","0x3F0 ","tx_fsk_test ","TX GFSK/FSK SPORT test mode config"},
                                       {"0x01","0x3F3 ","preamble_num_va","Preamble validation "},
                                       {"0xa7","0x3F4 ","sfd_15_4 ","Option to set nonstandard SFD "},
                                       {"0x07","0x3F7 ","afc_cfg ","AFC mode and polarity configuration "},
                                       {"0x99","0x3F8 ","afc_ki_kp ","AFC ki and kp "},
                                       {"0x50","0x3F9 ","afc_range ","AFC range "},
                                       {"0xf7","0x3FA ","afc_read ","AFC frequency error readback "}
                                       };

        /// <summary>
        /// The table's size is kept as plain integers, separate from the length of regs_array, so
        /// code that sizes loops or grids from them does not follow changes to the register table
        /// automatically.
        /// </summary>
        int rows = 45;
        int columns = 4;
        /// <summary>
        /// One label slot per record and column, sized by no_records; the second dimension of 4
        /// matches the four strings in each regs_array row, and every slot is null until a label is
        /// created and stored.
        /// </summary>
        my_labels[,] l_array = new my_labels[no_records, 4];
        /// <summary>
        /// A 6 by 3 integer table that starts at all zeros, so any row not yet written reads as
        /// zero in every column.
        /// </summary>
        int[,] selectedReglist = new int[6,3];
        /// <summary>
        /// The layout object is created together with the form, so it already exists before
        /// InitializeComponent runs.
        /// </summary>
        WeldaRiaFDAL myLayout = new WeldaRiaFDAL();
        /// <summary>
        /// This flag and the one below both start false, so no layout is treated as running or
        /// pending until code sets them.
        /// </summary>
        private bool myPerformingLayout = false;
        private bool myNeedsLayout = false;
        bool InitializingSystem = false;
        bool NodeDescriptionWindowOpen = false;
        bool FWUpgradeWarningPending = false; 
        string ARX200Image = "ARX_200";
        /// <summary>
        /// Starts at the default point (0, 0) until a location is stored in it.
        /// </summary>
        System.Drawing.Point old_location = new System.Drawing.Point();
        /// <summary>
        /// Public and created with the form, so other classes holding a FrmMain reference can read
        /// or change this diagram text object.
        /// </summary>
        public GoText MainLabel = new GoText();
        
        /// <summary>
        /// A single node identifier object held for the node that is joining, created once with the
        /// form rather than per join.
        /// </summary>
        NodeID joining_node = new NodeID();
        bool network_full = false;
        /// <summary>
        /// Kept as a float, so arithmetic that combines it with integer counts gives a fractional
        /// result instead of truncating.
        /// </summary>
        float frame_count = 320;
        int WaitCount = 5;
        bool previous_tx_diversity_state = false;
        int PollCounter = 0;


        /// <summary>
        /// Allocated with MAX_NETWORK_NODES slots; no LinkRecord constructor is called for the
        /// elements here, only for current_link and previous_link below.
        /// </summary>
        LinkRecord[] link_db = new LinkRecord[MAX_NETWORK_NODES];
        bool LinkChanged = false;
        /// <summary>
        /// current_link and previous_link are two separate objects, so a reading can be kept in one
        /// while the other is filled and the two compared.
        /// </summary>
        LinkRecord current_link = new LinkRecord();
        LinkRecord previous_link = new LinkRecord();
        /// <summary>
        /// Two double-buffered table panels, each created once with the form; the double buffering
        /// cuts flicker when many cells repaint.
        /// </summary>
        DoubleBufferedTableLayoutPanel NodeDescriptions1 = new DoubleBufferedTableLayoutPanel();
        DoubleBufferedTableLayoutPanel NodeDescriptions2 = new DoubleBufferedTableLayoutPanel();
        /// <summary>
        /// One row of three text boxes per possible node; every element is null until a TextBox is
        /// created and assigned, so code must fill a row before reading it.
        /// </summary>
        TextBox[,] NodeDescriptionArray= new TextBox[MAX_NETWORK_NODES, 3];
        int array_rows = 18;
        private System.Windows.Forms.TableLayoutPanel SummaryGrid = new System.Windows.Forms.TableLayoutPanel();
        /// <summary>
        /// Public, so another form can choose the active scheme; it starts at 3, while exactly
        /// three ColorScheme objects (Daylight, Dusk, Midnight) are created below.
        /// </summary>
        public int ColorSchemeIndex = 3;
        public ColorScheme Daylight = new ColorScheme();
        public ColorScheme Dusk = new ColorScheme();
        public ColorScheme Midnight = new ColorScheme();
        /// <summary>
        /// A 16-byte public buffer; its name differs only in case from the float counter BytesSent
        /// further down, so the two are easy to confuse.
        /// </summary>
        public byte[] bytesSent = new byte[16];
        int startPointer = 0;
        
        /// <summary>
        /// The remote-access server and client objects are both created with the form, whether or
        /// not either one is used.
        /// </summary>
        RemoteAccessServer RAServer = new RemoteAccessServer();
        RemoteAccessClient RAClient = new RemoteAccessClient();
       
        /// <summary>
        /// devicePathName holds 128 path strings and myWeldaRiaDevice holds 100 device slots; the
        /// two sizes differ, so one index cannot safely walk both arrays to the larger bound.
        /// </summary>
        string[] devicePathName = new string[128];
        WeldaRiaDevice[] myWeldaRiaDevice = new WeldaRiaDevice[100];
        /// <summary>
        /// Starts as Guid.Empty and holds no interface identifier until another value is assigned.
        /// </summary>
        Guid hidGuid = Guid.Empty;
        /// <summary>
        /// PlotValues, the first dimension of ChannelScanArray and the three result arrays all have
        /// MAX_CHANNELS entries, and a loop bounded by one of them indexes the others.
        /// </summary>
        Byte[] PlotValues = new Byte[MAX_CHANNELS];
        /// <summary>
        /// Four bytes are stored for each channel, in the same channel order as the other scan
        /// arrays.
        /// </summary>
        byte[,] ChannelScanArray = new byte[MAX_CHANNELS, 4];
        /// <summary>
        /// These double arrays start at zero, so a channel that was never scanned reads as a zero
        /// peak, average and density.
        /// </summary>
        double[] ChannelScanPeakValues = new double[MAX_CHANNELS];
        double[] ChannelScanAverageValues = new double[MAX_CHANNELS];
        double[] InterferenceDensity = new Double[MAX_CHANNELS];
        /// <summary>
        /// GraphicsUnit.Pixel fixes the size at 9 device pixels instead of points, so the text does
        /// not grow with display DPI scaling.
        /// </summary>
        Font LabelFont = new Font("Arial", 9,FontStyle.Bold, GraphicsUnit.Pixel);
        /// <summary>
        /// The device-management and HID helper objects are created once with the form and shared
        /// by all its methods.
        /// </summary>
        DeviceManagement MyDeviceManagement = new DeviceManagement();
        Hid MyHid = new Hid();
        
        /// <summary>
        /// One row per network node, with a column for each possible downstream node, and all
        /// entries start at zero.
        /// </summary>
        int[,] dsp_list = new int[MAX_NETWORK_NODES,MAX_DOWNSTREAM_NODES];
        /// <summary>
        /// Starts null and is not allocated here, so any code that reads it before it is assigned
        /// must check for null.
        /// </summary>
        byte[] active_channel_mask = null;
        /// <summary>
        /// Device polling starts enabled and radio polling starts disabled, so the first poll cycle
        /// targets the device.
        /// </summary>
        bool PollingDevice = true;
        bool PollingRadio = false;
        int relayPlotX = 0;
        int masterPlotX = 0;
        int counterMissedPolls = 0;
        bool first_pass = true;
        bool AutoLayoutEnabled = true;
        int antenna_selected = 1;
        /// <summary>
        /// Volatile, so a loop that keeps reading this flag sees a write made on another thread
        /// instead of a cached value.
        /// </summary>
        volatile bool WaitTimerTimeout = false;
        int LocalNodePollCounter = 0;
        int poll_no = 1;
        int count = 0;
        bool audio_delay_mode_command_pending = false;
        bool NodeDescriptionSaved = false;
        bool FWUpgradeInProgress = false;
        bool USBTransactionTimeout = false;  
        bool Master_ALO_Enabled = false;
        bool PollListActive = false;
        bool AutoChannelSelect = true;
        bool TXEnabled = true;
        bool ALOEnabled = true;
        /// <summary>
        /// A long holding the record limit, which starts at 200.
        /// </summary>
        long maxRecords = 200;
        /// <summary>
        /// A single formatter instance created with the form and reused, rather than a new one made
        /// for each use.
        /// </summary>
        BinaryFormatter logFormatter = new BinaryFormatter();
        /// <summary>
        /// A fixed 64-byte buffer for one log record, reused for each record rather than
        /// reallocated.
        /// </summary>
        byte[] LogRecord = new byte[64];
        /// <summary>
        /// These four flags all start false, so a read starts with no file open and no block, line
        /// or end-of-file detected.
        /// </summary>
        bool LogFileOpen = false;
        bool EndOfFile = false;
        bool StartOfBlock = false;
        bool EndOfLine = false;
        /// <summary>
        /// The transfer counters start at zero. BytesSent and percentComplete are floats, so a
        /// ratio computed from them keeps its fraction, while the other three counters are ints.
        /// </summary>
        float BytesSent = 0;
        float percentComplete = 0;
        int NumberOfBytesRead = 0;
        int fileSize = 0;
        int NumberOfBytesToRead = 0;
        //////////////////  constructor definition  ///////////////////////

        public FrmMain()
        {
               
            // Sets a static property on GoView before InitializeComponent, so the key is already
            // in place when the designer code creates the form's diagram views.
            Northwoods.Go.GoView.LicenseKey =
                "YOUR_GODIAGRAM_LICENSE_KEY";
            // Builds the designer-defined controls. It must come before any code that touches
            // those controls.
            InitializeComponent();
            
            // Set after InitializeComponent, so it overrides any start position the designer
            // assigned. It takes effect when the form is first shown.
            this.StartPosition = FormStartPosition.CenterScreen;
            


        }
        
        /// <summary>
        /// Clean up any resources being used for control/form.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            // Managed components are released only on an explicit Dispose, when Disposing is true.
            // The null check covers a form whose designer created no component container.
            if(Disposing){
                if (components != null) components.Dispose();
            }
            // Called on both paths, so the base form always frees its window handle and controls.
            base.Dispose(Disposing);
        }

        

    }
}
