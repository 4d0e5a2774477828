/*
 * Declares the byte codes, reply bit masks and fields of the partial FrmMain form, a Windows Forms
 * window that implements IFormAdministrator. The command codes form a tree: a group byte (1 get
 * local node, 2 set local node, 3 get network node, 4 set network node), then a sub-group byte, a
 * command byte and sometimes a value byte. Numbers are reused at each level, so a code is only
 * distinct among its siblings. A second set of codes holds MSP BSL commands, reply headers and
 * status bytes, which sit beside the BSL buffer, address and file fields. The mask_bits and
 * MasterControls enums pick flags out of poll reply bytes, and the remaining fields hold the state
 * kept between calls and the form's controls.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;
using Northwoods.Go;
using Northwoods.Go.Layout;
using Iocomp;
using Microsoft.Win32.SafeHandles;
using System.Runtime.Serialization.Formatters.Binary;

namespace MeldeVex
{
    partial class FrmMain : Form, IFormAdministrator
    {
        //************************************************* AR V2.7 Specific Defines and Customizations ***********************************//


        bool DEMO = false;

        //*****************************************************************************************************************************//

        const byte NO_RESPONSE_MSP = 254;
        /// <summary>
        /// Both no-response markers are 254, the same number as DSP_LOOPBACK and
        /// SET_NETWORK_NODE_ASSIGN_NODE_ID. A byte of 254 can only be read by knowing which field
        /// or reply it came from.
        /// </summary>
        const byte NO_RESPONSE_DSP = 254;

        //GET COMMANDS

        //GROUP 1 - GET_LOCAL_NODE

        const byte GET_LOCAL_NODE = 1;

        //Sub-group GET_LOCAL_NODE_SYSTEM
        const byte GET_LOCAL_NODE_SYSTEM = 1;
        /// <summary>
        /// System sub-group values under GET_LOCAL_NODE are 1, 2, 4, 5 and 6, with 3 declared
        /// further down as GET_GUID_AND_FIRMWARE_VERSION. POLL1 and POLL2 sit one level below POLL,
        /// which is why they restart at 1.
        /// </summary>
        const byte GET_LOCAL_NODE_SYSTEM_MSP_CONFIG = 1;
        const byte GET_LOCAL_NODE_SYSTEM_DSP_FW_VER = 2;
        const byte GET_LOCAL_NODE_SYSTEM_POLL = 4;
        const byte GET_LOCAL_NODE_SYSTEM_POLL1 = 1;
        const byte GET_LOCAL_NODE_SYSTEM_POLL2 = 2;
        const byte GET_LOCAL_NODE_SYSTEM_UCC_BUFFER = 5;
        const byte GET_LOCAL_NODE_SYSTEM_TEMPERATURE = 6;
        /// <summary>
        /// Value 3 of the system sub-group: the GUID (reply bytes 2 to 9) and the MSP firmware
        /// version (bytes 10 and 11).
        /// </summary>
        const byte GET_GUID_AND_FIRMWARE_VERSION = 3;

        //Sub-group GET_LOCAL_NODE_RADIO
        const byte GET_LOCAL_NODE_RADIO = 2;
        /// <summary>
        /// Radio sub-group values under GET_LOCAL_NODE run 1 to 8 with no gaps. The matching set
        /// commands for FEM gain and antenna select mode are SET_LOCAL_NODE_RADIO_FEM_GAIN (14) and
        /// SET_LOCAL_NODE_RADIO_ANT_SEL_MODE (15).
        /// </summary>
        const byte GET_LOCAL_NODE_RADIO_CHANNEL_SCAN = 1;
        const byte GET_LOCAL_NODE_RADIO_TX_REGS = 2;
        const byte GET_LOCAL_NODE_RADIO_RX_REGS = 3;
        const byte GET_LOCAL_NODE_RADIO_TX_REGLIST = 4;
        const byte GET_LOCAL_NODE_RADIO_RX_REGLIST = 5;
        const byte GET_LOCAL_NODE_RADIO_FEM_GAIN = 6;
        const byte GET_LOCAL_NODE_RADIO_ANT_SEL_MODE = 7;
        const byte GET_LOCAL_NODE_RADIO_CURRENT_ANT = 8;


        //SET COMMANDS

        //GROUP 2 - SET_LOCAL_NODE

        const byte SET_LOCAL_NODE = 2;

        //Sub-group SET_LOCAL_NODE_SYSTEM
        const byte SET_LOCAL_NODE_SYSTEM = 1;
        /// <summary>
        /// MSP_FIRMWARE_UPDATE_MODE and DSP_FIRMWARE_UPDATE are system commands 1 and 2. The four
        /// constants after them (1, 2, 3 and 253) are one level lower, beneath DSP_FIRMWARE_UPDATE,
        /// so they do not clash with system command values that use the same numbers.
        /// </summary>
        const byte SET_LOCAL_NODE_SYSTEM_MSP_FIRMWARE_UPDATE_MODE = 1;
        const byte SET_LOCAL_NODE_SYSTEM_DSP_FIRMWARE_UPDATE = 2;
        const byte SET_LOCAL_NODE_SYSTEM_DSP_FIRMWARE_UPDATE_MODE = 1;
        const byte SET_LOCAL_NODE_SYSTEM_FIRMWARE_UPDATE_FILE_POINTER = 2;
        const byte SET_LOCAL_NODE_SYSTEM_DSP_FIRMWARE_UPDATE_COMPLETED = 3;
        const byte SET_LOCAL_NODE_SYSTEM_DSP_FIRMWARE_UPDATE_BLOCK = 253;
        const byte DSP_LOOPBACK = 254;
        /// <summary>
        /// The system command numbering continues here at 3, after the DSP update values nested
        /// under 2.
        /// </summary>
        const byte SET_LOCAL_NODE_SYSTEM_RESET_UCC = 3;
        const byte SET_LOCAL_NODE_SYSTEM_DSP_GUID = 4;
        /// <summary>
        /// OP_MODE takes a value byte from the OPMODE constants that follow. mask_bits reuses those
        /// same numbers to decode the mode from a poll reply.
        /// </summary>
        const byte SET_LOCAL_NODE_SYSTEM_OP_MODE = 5;
        const byte OPMODE_MASTER = 1;
        const byte OPMODE_RELAY = 3;
        const byte OPMODE_SPECTRUM_ANALYZER = 4;
        const byte OPMODE_SET_UP = 5;
        /// <summary>
        /// NETWORK_TYPE, NETWORK_SECURITY and ALO each take a value byte. Their OFF/ON or
        /// UNMANAGED/MANAGED values are 0 and 1. ALO also has THRESHOLD as 2, which in turn takes a
        /// threshold byte.
        /// </summary>
        const byte SET_LOCAL_NODE_SYSTEM_NETWORK_TYPE = 6;
        const byte SET_LOCAL_NODE_SYSTEM_NETWORK_TYPE_UNMANAGED = 0;
        const byte SET_LOCAL_NODE_SYSTEM_NETWORK_TYPE_MANAGED = 1;
        const byte SET_LOCAL_NODE_SYSTEM_NETWORK_SECURITY = 7;
        const byte SET_LOCAL_NODE_SYSTEM_NETWORK_SECURITY_OPEN = 0;
        const byte SET_LOCAL_NODE_SYSTEM_NETWORK_SECURITY_SECURE = 1;
        const byte SET_LOCAL_NODE_SYSTEM_POLL_LIST = 9;
        const byte SET_LOCAL_NODE_SYSTEM_ALO = 10;
        const byte SET_LOCAL_NODE_SYSTEM_ALO_OFF = 0;
        const byte SET_LOCAL_NODE_SYSTEM_ALO_ON = 1;
        const byte SET_LOCAL_NODE_SYSTEM_ALO_THRESHOLD = 2;


        const byte SET_LOCAL_NODE_SYSTEM_RESET_PARAMS = 12;

        /// <summary>
        /// TX_DIVERSITY has its own OFF/ON values. RX_DIVERSITY (14) declares none here; the
        /// RXDiversityMode field holds the form's RX diversity state.
        /// </summary>
        const byte SET_LOCAL_NODE_SYSTEM_TX_DIVERSITY = 13;
        const byte SET_LOCAL_NODE_SYSTEM_TX_DIVERSITY_OFF = 0;
        const byte SET_LOCAL_NODE_SYSTEM_TX_DIVERSITY_ON = 1;
        const byte SET_LOCAL_NODE_SYSTEM_RX_DIVERSITY = 14;
        const byte SET_LOCAL_NODE_SYSTEM_MCLK = 15;


        //Sub-group SET_LOCAL_NODE_RADIO

        const byte SET_LOCAL_NODE_RADIO = 2;
        /// <summary>
        /// Channel setting is nested two levels deep: TX_CHANNEL, then TX_CHANNEL1 or TX_CHANNEL2,
        /// then DN (0) or UP (1). Channels step relative to the current one rather than being given
        /// as numbers.
        /// </summary>
        const byte SET_LOCAL_NODE_RADIO_TX_CHANNEL = 1;
        const byte SET_LOCAL_NODE_RADIO_TX_CHANNEL1 = 1;
        const byte SET_LOCAL_NODE_RADIO_TX_CHANNEL1_DN = 0;
        const byte SET_LOCAL_NODE_RADIO_TX_CHANNEL1_UP = 1;
        const byte SET_LOCAL_NODE_RADIO_TX_CHANNEL2 = 2;
        const byte SET_LOCAL_NODE_RADIO_TX_CHANNEL2_DN = 0;
        const byte SET_LOCAL_NODE_RADIO_TX_CHANNEL2_UP = 1;

        /// <summary>
        /// RX_CHANNEL only steps up or down. SET_RADIO_UCC_CHANNEL below is the one radio command
        /// that sets a channel to an absolute number.
        /// </summary>
        const byte SET_LOCAL_NODE_RADIO_RX_CHANNEL = 2;
        const byte SET_LOCAL_NODE_RADIO_RX_CHANNEL_DN = 0;
        const byte SET_LOCAL_NODE_RADIO_RX_CHANNEL_UP = 1;


        /// <summary>
        /// PA_POWER is a single local command. The network-node group uses two commands instead,
        /// SET_NETWORK_NODE_RADIO_PA_POWER_UP and _DOWN.
        /// </summary>
        const byte SET_LOCAL_NODE_RADIO_PA_POWER = 3;

        /// <summary>
        /// MOD_CW and MOD_PACKETS are separate commands, as are TX_ON/TX_OFF and ANT1/ANT2. Each of
        /// these choices is made by picking the command byte, with no value byte.
        /// </summary>
        const byte SET_LOCAL_NODE_RADIO_MOD_CW = 4;
        const byte SET_LOCAL_NODE_RADIO_MOD_PACKETS = 5;

        const byte SET_LOCAL_NODE_RADIO_TX_ON = 6;
        const byte SET_LOCAL_NODE_RADIO_TX_OFF = 7;

        const byte SET_LOCAL_NODE_RADIO_ANT1 = 8;
        const byte SET_LOCAL_NODE_RADIO_ANT2 = 9;
        const byte SET_LOCAL_NODE_RADIO_TXENABLE = 10;
        const byte SET_LOCAL_NODE_RADIO_CHANNEL_SEL_MODE = 11;
        const byte SET_LOCAL_NODE_RADIO_RX_RESCAN = 12;
        const byte SET_LOCAL_NODE_RADIO_ALO_RESCAN = 13;

		/// <summary>
		/// Radio command numbers run 1 to 17 in a row, so a new radio command has to take an unused
		/// number.
		/// </summary>
		const byte SET_LOCAL_NODE_RADIO_FEM_GAIN = 14;
		const byte SET_LOCAL_NODE_RADIO_ANT_SEL_MODE = 15;

		const byte SET_LOCAL_NODE_RADIO_FHSS = 16;
		/// <summary>
		/// Sets the UCC channel to the absolute value that follows, not up or down like RX_CHANNEL.
		/// </summary>
		const byte SET_RADIO_UCC_CHANNEL = 17;

        //Sub-group SET_LOCAL_NODE_AUDIO

        const byte SET_LOCAL_NODE_AUDIO = 3;
        /// <summary>
        /// Audio commands are numbered 1 to 5, then 7 and 8. AGC, MUTE and OUT_MODE each take the
        /// value byte listed under them.
        /// </summary>
        const byte SET_LOCAL_NODE_AUDIO_INPUT_GAIN = 1;
        const byte SET_LOCAL_NODE_AUDIO_OUTPUT_GAIN = 2;
        const byte SET_LOCAL_NODE_AUDIO_DELAY = 3;
        const byte SET_LOCAL_NODE_AUDIO_AGC = 4;
        const byte SET_LOCAL_NODE_AUDIO_AGC_OFF = 0;
        const byte SET_LOCAL_NODE_AUDIO_AGC_ON = 1;
        const byte SET_LOCAL_NODE_AUDIO_MUTE = 5;
        const byte SET_LOCAL_NODE_AUDIO_MUTE_OFF = 0;
        const byte SET_LOCAL_NODE_AUDIO_MUTE_ON = 1;
        const byte SET_LOCAL_NODE_AUDIO_OUT_MODE = 7;
        /// <summary>
        /// The OUT_MODE values 1 to 3 also decode the audio out mode bits of the poll 1 reply,
        /// through the relay-mode members of mask_bits.
        /// </summary>
        const byte SET_LOCAL_NODE_AUDIO_OUT_MODE_LEFT_AND_RIGHT = 1;
        const byte SET_LOCAL_NODE_AUDIO_OUT_MODE_LEFT = 2;
        const byte SET_LOCAL_NODE_AUDIO_OUT_MODE_RIGHT = 3;
        const byte SET_LOCAL_NODE_AUDIO_MODE = 8;

        //Remote Node Commands

        //GROUP 3 - GET_NETWORK_NODE

        const byte GET_NETWORK_NODE = 3;

        //GROUP 4 - SET_NETWORK_NODE
        public const byte SET_NETWORK_NODE = 4;
        /// <summary>
        /// These network-node constants are public, unlike the other command codes. A public const
        /// is compiled into any code that reads it, so a changed value only reaches that code once
        /// it is rebuilt. ASSIGN_NODE_ID (254) sits outside the 1 to 6 range used by the other
        /// commands of this group.
        /// </summary>
        public const byte SET_NETWORK_NODE_ASSIGN_NODE_ID = 254;
        public const byte SET_NETWORK_NODE_UPDATE_DSP_LIST = 1;
        public const byte SET_NETWORK_NODE_POLL = 2;
        /// <summary>
        /// POLL_1 and POLL_2 are 1 and 2, while the three RSA channel scan polls are 4 to 6. All
        /// five are values under SET_NETWORK_NODE_POLL.
        /// </summary>
        public const byte SET_NETWORK_NODE_POLL_1 = 1;
        public const byte SET_NETWORK_NODE_POLL_2 = 2;
        public const byte SET_RSA_CHANNEL_SCAN_POLL_1 = 4;
        public const byte SET_RSA_CHANNEL_SCAN_POLL_2 = 5;
        public const byte SET_RSA_CHANNEL_SCAN_POLL_3 = 6;
        /// <summary>
        /// Under SET_NETWORK_NODE_ALO, OFF and ON are 0 and 1, THRESHOLD is 2 and RESCAN_REQUEST is
        /// 3. These mirror the local ALO values, adding the rescan request.
        /// </summary>
        public const byte SET_NETWORK_NODE_ALO = 3;
        public const byte SET_NETWORK_NODE_ALO_OFF = 0;
        public const byte SET_NETWORK_NODE_ALO_ON = 1;
        public const byte SET_NETWORK_NODE_ALO_THRESHOLD = 2;
        public const byte SET_NETWORK_NODE_ALO_RESCAN_REQUEST = 3;
        public const byte SET_NETWORK_NODE_AUDIO = 4;
        public const byte SET_NETWORK_NODE_AUDIO_GAIN = 1;
        public const byte SET_NETWORK_NODE_AUDIO_DELAY = 2;
        /// <summary>
        /// IN_MODE and OUT_MODE each take one of the three values listed under them. The out mode
        /// values 1 to 3 match the local SET_LOCAL_NODE_AUDIO_OUT_MODE values.
        /// </summary>
        public const byte SET_NETWORK_NODE_AUDIO_IN_MODE = 3;
        public const byte SET_NETWORK_NODE_AUDIO_IN_MODE_BALANCED_MONO = 1;
        public const byte SET_NETWORK_NODE_AUDIO_IN_MODE_UNBALANCED_MONO = 2;
        public const byte SET_NETWORK_NODE_AUDIO_IN_MODE_UNBALANCED_STEREO = 3;
        public const byte SET_NETWORK_NODE_AUDIO_OUT_MODE = 4;
        public const byte SET_NETWORK_NODE_AUDIO_OUT_LEFT_AND_RIGHT = 1;
        public const byte SET_NETWORK_NODE_AUDIO_OUT_LEFT = 2;
        public const byte SET_NETWORK_NODE_AUDIO_OUT_RIGHT = 3;
        public const byte SET_NETWORK_NODE_AUDIO_DELAY_MODE = 5;
        public const byte SET_NETWORK_NODE_RADIO = 5;
        /// <summary>
        /// Remote radio control works in steps: PA power and TX channel each have separate up and
        /// down commands, numbered 1 to 4.
        /// </summary>
        public const byte SET_NETWORK_NODE_RADIO_PA_POWER_UP = 1;
        public const byte SET_NETWORK_NODE_RADIO_PA_POWER_DOWN = 2;
        public const byte SET_NETWORK_NODE_RADIO_TX_CHAN_UP = 3;
        public const byte SET_NETWORK_NODE_RADIO_TX_CHAN_DOWN = 4;
        public const byte SET_NETWORK_NODE_RADIO_RX_RESCAN = 5;
        public const byte SET_NETWORK_NODE_RADIO_TX_ENABLE = 6;
        public const byte SET_NETWORK_NODE_RADIO_RSA_SCAN = 7;
        public const byte SET_NETWORK_NODE_RADIO_CHAN_SELECT_MODE = 8;
        public const byte SET_NETWORK_NODE_RADIO_RX_DIVERSITY= 9;
        /// <summary>
        /// The remote system sub-group has only RESET_PARAMS (1) and RPT (2).
        /// </summary>
        public const byte SET_NETWORK_NODE_SYSTEM = 6;
        public const byte SET_NETWORK_NODE_SYSTEM_RESET_PARAMS = 1;
        public const byte SET_NETWORK_NODE_SYSTEM_RPT = 2;

        /// <summary>
        /// Bits of the local poll 1 reply. Byte 2: the operating mode in the low three bits (the
        /// OPMODE values), then antenna 2, frame locked, network poll, managed network and stereo.
        /// Byte 15: the audio out mode (1 to 3, as SET_LOCAL_NODE_AUDIO_OUT_MODE) in bits 4 and 5.
        /// Byte 16: TX_CHANNEL_HIGH (second RX channel in use) next to the MasterControls bits.
        /// </summary>
        enum mask_bits : byte
        {
            /// <summary>
            /// The operating mode is read as reply byte &amp; 0x07. For example, 0x2B &amp; 0x07 =
            /// 3, which is OP_MODE_RELAY. The same byte also has POLL (0x20) and ANT (0x08) set.
            /// </summary>
            OP_MODE_SELECT = 0x07,
            OP_MODE_MASTER = OPMODE_MASTER,
            OP_MODE_RELAY = OPMODE_RELAY,
            OP_MODE_INSTRUMENT = OPMODE_SPECTRUM_ANALYZER,
            OP_MODE_TX = OPMODE_SET_UP,
            /// <summary>
            /// ANT through AUDIO_SELECT are single bits 3 to 7, above the three mode bits, so each
            /// is tested on its own with a bitwise AND.
            /// </summary>
            ANT = 0x08,
            ALO = 0x10,
            POLL = 0x20,
            NW_SELECT = 0x40,
            AUDIO_SELECT = 0x80,
            /// <summary>
            /// The audio out mode sits in bits 4 and 5, while the three relay-mode members hold 1
            /// to 3. A masked value therefore has to be shifted right by four before it compares
            /// with them: 0x20 &amp; 0x30 is 0x20, and shifted it gives 2, LEFT_RELAY_MODE.
            /// </summary>
            LEFT_RIGHT_MASK = 0x30,
            LEFT_AND_RIGHT_RELAY_MODE = SET_LOCAL_NODE_AUDIO_OUT_MODE_LEFT_AND_RIGHT,
            LEFT_RELAY_MODE = SET_LOCAL_NODE_AUDIO_OUT_MODE_LEFT,
            RIGHT_RELAY_MODE = SET_LOCAL_NODE_AUDIO_OUT_MODE_RIGHT,
            /// <summary>
            /// Several members share the value 1 (OP_MODE_MASTER, LEFT_AND_RIGHT_RELAY_MODE,
            /// TX_CHANNEL_HIGH), which C# allows. Each one only has meaning together with the byte
            /// and mask it belongs to, and the enum name printed for 1 can be any of them.
            /// </summary>
            TX_CHANNEL_HIGH = 0x01
        };

        /// <summary>
        /// Byte 16 of the local poll 1 reply, in the same bit places as the flag byte of a remote
        /// node's poll reply.
        /// </summary>
        enum MasterControls : byte
        {
            /// <summary>
            /// Bit 0x01 of this byte is TX_CHANNEL_HIGH from mask_bits, and 0x08 and 0x80 have no
            /// member. As an example, 0x52 = 0x40 | 0x10 | 0x02 means ALO, TX and TX diversity are
            /// enabled, while RX diversity and CH_SEL are clear.
            /// </summary>
            TX_DIV_ENABLE_MASK = 0x02,
            RX_DIV_ENABLE_MASK = 0x04,
            TX_ENABLE_MASK = 0x10,
            CH_SEL_MASK = 0x20,
            ALO_ENABLE_MASK = 0x40
        };


        /// <summary>
        /// Size of the UCC buffer, in the same units as the UCC_BUFFER get command.
        /// unread_ucc_packet_count counts packets not yet read.
        /// </summary>
        const byte UCC_BUFFER_SIZE = 50;

        /// <summary>
        /// Counts for missed polls, channels, matching and downstream nodes.
        /// </summary>
        const int MAX_MISSED_POLLS_ALLOWED = 10;
        /// <summary>
        /// At most 10 channels and 12 downstream nodes are allowed. Arrays sized from these
        /// constants hold valid indices 0 to 9 and 0 to 11.
        /// </summary>
        const int MAX_CHANNELS = 10;
        const int MATCH_THRESHOLD = 3;
        const int MAX_DOWNSTREAM_NODES = 12;

        /// <summary>
        /// Tab positions numbered 0 to 6 in the order listed. PreviousTab holds a value from this
        /// range.
        /// </summary>
        const int STARTUP_MODE_TAB = 0;
        const int MASTER_MODE_TAB = 1;
        const int MASTER_SUMMARY_TAB = 2;
        const int RELAY_MODE_TAB = 3;
        const int SPECTRUM_ANALYZER_TAB = 4;
        const int SYSTEM_SETUP_TAB = 5;
        const int FACTORY_TEST_TAB = 6;

        //Define all MSP BSL commands

        const byte RX_DATA_BLOCK = 0x10;
        /// <summary>
        /// The BSL command codes are consecutive, from 0x10 (RX_DATA_BLOCK) to 0x1B
        /// (RX_DATA_BLOCK_FAST), one per BSL command.
        /// </summary>
        const byte RX_PASSWORD = 0x11;
        const byte ERASE_SEGMENT = 0x12;
        const byte TOGGLE_INFO = 0x13;
        const byte ERASE_BLOCK = 0x14;
        const byte MASS_ERASE = 0x15;
        const byte CRC_CHECK = 0x16;
        const byte LOAD_PC = 0x17;
        const byte TX_DATA_BLOCK = 0x18;
        const byte TX_BSL_VERSION = 0x19;
        const byte TX_BUFFER_SIZE = 0x1A;
        const byte RX_DATA_BLOCK_FAST = 0x1B;

        /// <summary>
        /// Reply headers: 0x3A starts a reply that carries data, and 0x3B starts a reply that
        /// carries a message byte.
        /// </summary>
        const byte BSL_DATA_REPLY = 0x3A;
        const byte BSL_MESSAGE_REPLY = 0x3B;


        /// <summary>
        /// FLASH_ACK, BSL_ACK, SUCCESSFUL_OPERATION and NO_EXCEPTIONS are all 0x00. A zero status
        /// byte counts as success under any of these names.
        /// </summary>
        const byte FLASH_ACK = 0x00;
        const byte BSL_ACK = 0x00;

        const byte SUCCESSFUL_OPERATION = 0x00;
        const byte NO_EXCEPTIONS = 0x00;
        /// <summary>
        /// Core status codes run 0x01 to 0x08. Codes for packet problems form a separate range,
        /// 0x51 to 0x55, so a single status byte can belong to either range.
        /// </summary>
        const byte FLASH_WRITE_CHECK_FAILED = 0x01;
        const byte FLASH_FAIL_BIT_SET = 0x02;
        const byte VOLTAGE_CHANGE_DURING_PROGRAM = 0x03;
        const byte BSL_LOCKED = 0x04;
        const byte BSL_PASSWORD_ERROR = 0x05;
        const byte BYTE_WRITE_FORBIDDEN = 0x06;
        const byte UNKNOWN_COMMAND = 0x07;
        const byte LENGTH_TOO_BIG_FOR_BUFFER = 0x08;
        const byte HEADER_INCORRECT = 0x51;
        const byte CHECKSUM_INCORRECT = 0x52;
        const byte PACKET_SIZE_ZERO = 0x53;
        const byte PACKET_SIZE_TOO_BIG = 0x54;
        const byte UNKNOWN_ERROR = 0x55;

        /// <summary>
        /// File names of three RAM BSL images, told apart by the v5, v6 and v7 endings of the
        /// constant names.
        /// </summary>
        const string RAM_BSL_v7 = "RAM_BSL.00.07.87.37.txt";
        const string RAM_BSL_v5 = "RAM_BSL.00.05.04.34.txt";
        const string RAM_BSL_v6 = "RAM_BSL.00.06.05.34.txt";

        /// <summary>
        /// The BSL buffer holds 40000 bytes, and each packet carries 64 bytes, so a full buffer
        /// takes 40000 / 64 = 625 packets.
        /// </summary>
        const int BSL_BUFFER_SIZE = 40000;
        const byte BSL_PACKET_LENGTH = 64;

        /// <summary>
        /// Diagram nodes: ARLIconicNode is the type for the master and for a newly added relay, and
        /// GoIconicNode is the type for the PC node. selected_node keeps an int that picks one
        /// node.
        /// </summary>
        private ARLIconicNode new_relay_node;
        private ARLIconicNode node_master;
        private GoIconicNode node_pc;
        private int selected_node;


        /// <summary>
        /// Flag recording that the node description text has been edited.
        /// </summary>
        private bool NodeDescriptionChanged;


        bool fwstatus = false;


        /// <summary>
        /// RX diversity starts as DISABLED until set otherwise.
        /// </summary>
        RXDiversity RXDiversityMode = RXDiversity.DISABLED;

        /// <summary>
        /// Index of the node being polled now. NumberOfActiveNodes bounds how many nodes are
        /// counted as active.
        /// </summary>
        int current_polled_node = 0;

        int unread_ucc_packet_count = 0;

        bool new_node = false;
        /// <summary>
        /// missed_polls is a float, so a share of missed polls can be worked out without integer
        /// division; missed_polls_percent holds such a share.
        /// </summary>
        float missed_polls = 0;

        int NumberOfActiveNodes = 0;


        /// <summary>
        /// The channel counts seen last time, kept so that a change in count can be detected
        /// against them.
        /// </summary>
        int previous_rx_channels = 0;
        int previous_tx_channels = 0;


        FirmwareUpgradeMSPDownload mspDownloadWindow;

        /// <summary>
        /// alo_threshold_command_pending marks that an ALO threshold command is waiting.
        /// temp_alo_threshold keeps the threshold byte meant for it until that command goes out.
        /// </summary>
        bool alo_threshold_command_pending = false;

        float missed_polls_percent;

        byte temp_alo_threshold;

        /// <summary>
        /// Position within an array of node configurations.
        /// </summary>
        int NodeConfigArrayPointer;
        
        
        /// <summary>
        /// Static, so a single value is shared by every FrmMain instance and by any code that reads
        /// FrmMain.ClosingAllWindows.
        /// </summary>
        public static bool ClosingAllWindows;

        //Color schemes

        Color GBBackgroundColor = Color.FromArgb(205, 231, 253);
        /// <summary>
        /// GBBackgroundColor above is built with FromArgb(205, 231, 253), which sets alpha to 255,
        /// so the colour is opaque. Text colour stays black on it.
        /// </summary>
        Color GBTextColor = Color.Black;

        Size SummaryScreenSize;

        /// <summary>
        /// The file size is stored as three separate bytes, which together can hold sizes up to
        /// 16,777,215.
        /// </summary>
        byte FileSize1;
        byte FileSize2;
        byte FileSize3;

        /// <summary>
        /// The file pointer takes four bytes, enough for any 32-bit offset. It goes with
        /// SET_LOCAL_NODE_SYSTEM_FIRMWARE_UPDATE_FILE_POINTER.
        /// </summary>
        byte FilePointer1;
        byte FilePointer2;
        byte FilePointer3;
        byte FilePointer4;

        byte[] byteArray;

        /// <summary>
        /// deviceNotificationHandle is a raw IntPtr. Unlike the SafeFileHandle fields, nothing
        /// releases it when the form is collected.
        /// </summary>
        IntPtr deviceNotificationHandle;

        /// <summary>
        /// SafeFileHandle closes the handle it wraps when it is disposed or finalized. The separate
        /// read and write handles below are kept apart so that reading and writing each have their
        /// own handle.
        /// </summary>
        private SafeFileHandle hidHandle;

        /// <summary>
        /// Device counters for the three kinds of search the form makes.
        /// </summary>
        int NumberOfWeldaRiaDevicesFound;


        /// <summary>
        /// Static, so every FrmMain instance shares whether the device has been found.
        /// myDevicePathName holds the path of the device that was found.
        /// </summary>
        public static bool myDeviceDetected;
        string myDevicePathName;
        SafeFileHandle readHandle;
        SafeFileHandle writeHandle;
        int NumberOfMSPBSLDevicesFound;
        int NumberOfUSBDevicesFound;

        /// <summary>
        /// Result flags for the last USB transfer and the last transaction.
        /// timerUSBTransactionTimeout is the timer bound up with these transfers.
        /// </summary>
        bool USBTransactionSuccessful;
        bool transaction_successful;

        /// <summary>
        /// Iocomp plot fills and an annotation used to draw signal, noise and interference density
        /// on the plots.
        /// </summary>
        private Iocomp.Classes.PlotFill SignalPlotFill;
        private Iocomp.Classes.PlotFill NoisePlotFill;
        private Iocomp.Classes.PlotFill InterferenceDensityFill;
        private Iocomp.Classes.AnnotationText PlotText;
        /// <summary>
        /// first_pass_sa marks the first spectrum analyzer pass. ScanArrayPointer and ArrayOffset
        /// index into the scan data.
        /// </summary>
        private bool first_pass_sa;
        private int i;
        private int ScanArrayPointer;
        private int ArrayOffset;


        /// <summary>
        /// Static TCP settings, shared by all instances in the same way as IPAddrString below.
        /// </summary>
        public static TCPConfig myTCPConfig;


        /// <summary>
        /// transaction_in_progress marks a transaction as under way.
        /// </summary>
        private bool transaction_in_progress;
        private bool mod_cw;
        /// <summary>
        /// mod_cw and mod_packets mirror the two modulation commands, SET_LOCAL_NODE_RADIO_MOD_CW
        /// and MOD_PACKETS.
        /// </summary>
        private bool mod_packets;

        /// <summary>
        /// previous_op_mode keeps the last mode so that a change in my_op_mode can be detected.
        /// </summary>
        op_mode my_op_mode;
        op_mode previous_op_mode;

        int MyNetID;

        /// <summary>
        /// BSL write speed, starting at SLOW.
        /// </summary>
        FastSlow WriteSpeed = FastSlow.SLOW;

        int current_antenna;
        /// <summary>
        /// current_temperature is an sbyte, so it holds -128 to 127, including readings below zero.
        /// </summary>
        public sbyte current_temperature;

        /// <summary>
        /// Static network type, the same for every instance. It corresponds to the
        /// SET_LOCAL_NODE_SYSTEM_NETWORK_TYPE values.
        /// </summary>
        public static network_type my_network_type;

        /// <summary>
        /// IPAddrString is static, but port is an instance field.
        /// </summary>
        public static string IPAddrString;
        public int port;

        /// <summary>
        /// The GUID of the current node, kept as text.
        /// </summary>
        string current_guid;

        /// <summary>
        /// Static, so a description set through one instance is seen by all.
        /// </summary>
        public static string current_description;

        /// <summary>
        /// Public version strings for the MSP and DSP firmware.
        /// </summary>
        public string MSPFWVersionString;
        public string DSPFWVersionString;

        /// <summary>
        /// The poll list kept as text, alongside textBoxPollList1.
        /// </summary>
        string PollListString;

        int PreviousTab;

        /// <summary>
        /// Audio volume and delay targets. audio_delay_target_value is a separate field from
        /// audio_delay_target.
        /// </summary>
        int audio_volume_target;
        int audio_delay_target;

        int audio_delay_target_value;

        /// <summary>
        /// Set from switchLedAllowUnregistered, the control for allowing unregistered nodes.
        /// </summary>
        bool UnregisteredNodesAllowed;

        /// <summary>
        /// The ALO threshold in PER units, stored as a float.
        /// </summary>
        float ALO_PERthreshold;

        AudioMode LocalAudioMode;

        /// <summary>
        /// Logging and Playback flags, the count of log records and the log file stream. The stream
        /// holds its file open until it is closed.
        /// </summary>
        private bool Logging;
        private bool Playback;
        private int NumberOfLogRecords;
        private FileStream LogFileStream;
        /// <summary>
        /// Three public BSL address bytes; together they give 24 bits, up to 0xFFFFFF.
        /// </summary>
        public byte BSLAddrL;
        public byte BSLAddrM;
        public byte BSLAddrH;

        /// <summary>
        /// Line is a byte buffer read through with LinePointer as its index.
        /// </summary>
        byte[] Line;
        int LinePointer;

        /// <summary>
        /// BSLBlock is filled at BSLBlockPointer up to BSLBlockLength and belongs at
        /// BSLBlockAddress. AddressBlock is a separate buffer.
        /// </summary>
        int BSLBlockPointer;
        byte[] BSLBlock;
        
        private byte[] AddressBlock;
        
        private int BSLBlockLength;

        int BSLBlockAddress;

        /// <summary>
        /// BSLFile keeps its file open until it is closed. BSLByteArray is a byte buffer next to
        /// it.
        /// </summary>
        private FileStream BSLFile;

        byte[] BSLByteArray;

        /// <summary>
        /// Container for components that the form adds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Timers of type System.Windows.Forms.Timer raise Tick on the UI thread, so their handlers
        /// can use these controls directly, but the form does not respond while a handler runs.
        /// </summary>
        private System.Windows.Forms.Timer timerUSBTransactionTimeout;
        private Iocomp.Instrumentation.Standard.LedBar ledBarAudioPeakRelay;
        private Iocomp.Instrumentation.Standard.Led ledRightOnlyRelay;
        private Iocomp.Instrumentation.Standard.Led ledLeftOnlyRelay;
        private Iocomp.Instrumentation.Standard.Led ledLeftAndRightRelay;
        private GroupBox groupBox9;
        private Iocomp.Instrumentation.Standard.Label labelDSPFWVersion;
        private Iocomp.Instrumentation.Standard.Label labelMSPFWVersion;
        private Iocomp.Instrumentation.Standard.Label label13;
        private Label labelPollList;
        private TextBox textBoxPollList1;
        /// <summary>
        /// The context menu that holds the delete-node item.
        /// </summary>
        private ContextMenuStrip deleteNodeContextMenu;
        private ToolStripMenuItem deleteNodeMenuItem;
        private Label labelTemp;
        private Label label19;
        private Label label28;
        private RadioButton radioButtonPollingOn;
        private RadioButton radioButtonPollingOff;
        private Label label30;
        private Label label29;
        private Label label35;
        private Label label34;
        private Label label31;
        private RadioButton radioButtonAutoChanSel;
        private RadioButton radioButtonManualChanSel;
        private Button buttonUCCChanUP;
        private Button buttonUCCChanDN;
        private Label label18;
        private Label label41;
        private Label label42;
        private Label labelRelayTemp;
        private GroupBox groupBox10;
        private Button buttonChSelModeManual;
        private Button buttonChSelModeAuto;
        private Label label45;
        private Iocomp.Instrumentation.Standard.Led ledChSelAuto;
        private Iocomp.Instrumentation.Standard.Led ledChSelManual;
        private Button buttonTXEnable;
        private Iocomp.Instrumentation.Standard.Led ledTXEnable;
        private Iocomp.Instrumentation.Standard.Label label46;
        private Button buttonRescan;
        private Button buttonALO_RescanReq;
        private TextBox textBoxALOthresholdSet;
        private Iocomp.Instrumentation.Standard.SevenSegmentAnalog sevenSegmentAnalogALOThreshold;
        private Iocomp.Instrumentation.Standard.Label label48;
        private Iocomp.Instrumentation.Standard.Led ledRelayAudioClip;
        private GroupBox groupBox11;
        private Label label57;
        private Iocomp.Instrumentation.Standard.Led ledRXDiversitySetup;
        private Button buttonRightOnlyRelay;
        private Button buttonLeftOnlyRelay;
        private Button buttonLeftAndRightRelay;
        private Button buttonDiversitySetup;
        private RadioButton radioButtonMono;
        private Iocomp.Instrumentation.Standard.Led ledMono;
        private GroupBox groupBoxResetParameters;
        private Button buttonResetParams;
        private Label label10;
        private Label label9;
        private Button buttonRxDiversityRelay;
        private Iocomp.Instrumentation.Standard.Led ledRxDiversity;
        private Iocomp.Instrumentation.Standard.Led ledStereo;
        private RadioButton radioButtonStereo;
        private Iocomp.Instrumentation.Standard.Led ledTXDiversity;
        private Button buttonTXDiversity;
        private Button buttonTxCh2UpMaster;
        private Button buttonTxCh2DnMaster;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerTxCh2Master;
        private Button buttonTxCh1UpMaster;
        private Button buttonTxCh1DnMaster;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerTXchannel2;
        private Label label11;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRXchannel2;
        private Label labelGUIDMaster;
        private Iocomp.Instrumentation.Standard.Label label14;
        private Button buttonTXchan2UP;
        private Button buttonTXchan2DN;
        private Button buttonTXDiversityRelay;
        private Iocomp.Instrumentation.Standard.Led ledTXDiversityRelay;
        private Iocomp.Instrumentation.Standard.Label label15;
        private System.Windows.Forms.Timer timerConnectRequestDelay;
        private GroupBox groupBoxLogging;
        private Iocomp.Instrumentation.Standard.Led ledPlaybackSession;
        private Iocomp.Instrumentation.Standard.Led ledRecordingSession;
        private Button buttonPlaybackSession;
        private Button buttonRecordSession;
        private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private GroupBox groupBox5;
        private Label label39;
        private Label label38;
        private Iocomp.Instrumentation.Standard.Led ledLogFilePlayback;
        private Iocomp.Instrumentation.Standard.Led ledLogFileRecord;
        private Label labelRecordCount;
        private TextBox textBoxMaxRecords;
        private Label label40;
        private ToolTip toolTip1;
        private Label label43;
        private TabPage MasterSummary;
        private Label labelNight;
        private Label labelDay;
        private RadioButton radioButtonNight;
        private RadioButton radioButtonDay;
        private GroupBox groupBoxNetPollingRate;
        private RadioButton radioButtonPPS3;
        private RadioButton radioButtonPPS5;
        private RadioButton radioButtonPPS10;
        private System.Windows.Forms.Timer RAServerTimer;
        private GroupBox groupBoxRemoteAccess;
        private Button buttonEnableServer;
        private GroupBox groupBox6;
        private Iocomp.Instrumentation.Standard.Led ledConnectToServer;
        private Button buttonConnectToServer;
        private Label label47;
        private TextBox textBoxPublicIPAddress;
        private Label label50;
        private TextBox textBoxServerPort;
        private Label label44;
        private TextBox textBoxServerPassword;
        private Label label49;
        private TextBox textBoxServerIPAddress;
        private TextBox textBoxConnectionStatus;
        private System.Windows.Forms.Timer timerPollDeviceTimer;
        /// <summary>
        /// Iocomp Plot controls for RSSI, PER, the spectrum analyzer, the master plots and missed
        /// polls.
        /// </summary>
        private Iocomp.Instrumentation.Plotting.Plot plotRSSI;
        private TabControl MainTabs;
        private TabPage RelayMode;
        private TabPage SpectrumMonitor;
        private System.Windows.Forms.Timer timerSweepTimer;
        private Iocomp.Instrumentation.Plotting.Plot plotPER;
        private TabPage SystemSetup;
        private Iocomp.Instrumentation.Plotting.Plot plot1SpectrumAnalyzer;
        private TabPage MasterMap;
        private GroupBox groupBox4;
        private Label label21;
        private Label label22;
        private Button buttonPAPowUpMaster;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerTxCh1Master;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerPAPowMaster;
        private Button buttonPAPowDnMaster;
        private Label label25;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerUCC_master;
        internal Label label12;
        private System.Windows.Forms.Timer timerPollNetworkTimer;
        /// <summary>
        /// GoLayoutForceDirected is the Northwoods force-directed layout. myView and startupView
        /// are the GoView diagram views.
        /// </summary>
        private GoLayoutForceDirected goLayoutForceDirected;
        private GoView myView;
        private TabPage StartPage;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Panel panel5;
        private GoView startupView;
        private Label labelVersion;
        private System.Windows.Forms.Timer timerUSBScan;
        private Iocomp.Instrumentation.Plotting.Plot plotMasterPER;
        private Iocomp.Instrumentation.Plotting.Plot plotMasterRSSI;
        private System.Windows.Forms.Timer timerLayout;
        private Iocomp.Instrumentation.Plotting.Plot plotMissedPolls;
        private Iocomp.Instrumentation.Standard.Label labelNodeID;
        private Panel panel8;
        private GroupBox groupBox3;
        internal Label lblVendorID;
        internal TextBox txtVendorID;
        internal Label lblProductID;
        internal TextBox txtProductID;
        private Label label33;
        private Label label32;
        private GroupBox groupBox7;
        internal Label label51;
        internal Label label26;
        private Iocomp.Instrumentation.Standard.Led ledPoll;
        private Iocomp.Instrumentation.Standard.Led ledUSBConnected;
        private Label label52;
        private Label label53;
        private GroupBox groupBox8;
        private Label label56;
        private Iocomp.Instrumentation.Standard.Led ledNetworkPoll;
        private Label label24;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerNetID;
        private Label label54;
        private TextBox textBoxDescription;
        private Label labelGUIDRelay;
        private GroupBox groupBox2;
        private Iocomp.Instrumentation.Standard.Label label5;
        private Iocomp.Instrumentation.Standard.Label label6;
        private Button buttonPApowerUP;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerTXchannel1;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerPApower;
        private Button buttonPApowerDN;
        private Button buttonTXchan1UP;
        private Button buttonTXchan1DN;
        private GroupBox groupBoxAudio;
        private Label label36;
        private Iocomp.Instrumentation.Standard.Slider sliderAudioVolume;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerAudioVolume;
        private Iocomp.Instrumentation.Standard.Slider sliderAudioDelay;
        private Label label23;
        private Label label17;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerAudioDelay;
        private GroupBox groupBox1;
        private Iocomp.Instrumentation.Standard.Label label7;
        private Iocomp.Instrumentation.Standard.Label label4;
        private Iocomp.Instrumentation.Standard.Label label1;
        private Iocomp.Instrumentation.Standard.Label label2;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerUCC;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRSSI2;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRSSI1;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerDroppedPackets;
        private Iocomp.Instrumentation.Standard.SevenSegmentAnalog sevenSegmentAnalogPER;
        private Button buttonRXchanUP;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerRXchannel1;
        private Button buttonRXchanDN;
        private Label label3;
        private Iocomp.Instrumentation.Standard.GaugeLinear gaugeRSSI_Ant2;
        private Iocomp.Instrumentation.Standard.Led ledFrameLocked;
        private Label label8;
        private Iocomp.Instrumentation.Standard.GaugeLinear gaugeRSSI_Ant1;
        private Label label16;
        private Iocomp.Instrumentation.Standard.Led ledAnt1_sel;
        private Iocomp.Instrumentation.Standard.Led ledAnt2_sel;
        /// <summary>
        /// SwitchLed controls are toggles, for example auto layout, AGC, mute, firmware upgrade and
        /// allowing unregistered nodes.
        /// </summary>
        private Iocomp.Instrumentation.Standard.SwitchLed switchLedAutoLayout;
        private Iocomp.Instrumentation.Standard.Label label27;
        private Iocomp.Instrumentation.Standard.Slider sliderMasterAudioGain;
        private GroupBox groupBoxMasterAudio;
        private Iocomp.Instrumentation.Standard.Led ledMasterAudioClip;
        private Iocomp.Instrumentation.Standard.Label label37;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerUplinkNode;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerMasterAudioGain;
        private Iocomp.Instrumentation.Standard.SwitchLed switchLedAGC;
        private Iocomp.Instrumentation.Standard.SwitchLed switchLedMasterAudioMute;
        private Iocomp.Instrumentation.Standard.Led ledAudioMute;
        private Iocomp.Instrumentation.Standard.SwitchLed switchLedCreateMonitorWindow;
        private Iocomp.Instrumentation.Standard.Label label20;
        private Iocomp.Instrumentation.Standard.SwitchLed switchLedDSPFirmwareUpgrade;
        private Iocomp.Instrumentation.Standard.SwitchLed switchLedAllowUnregistered;
        private Iocomp.Instrumentation.Standard.LedBar ledBarAudioLevel;
        private Button buttonResetPeaks;
        private Iocomp.Instrumentation.Standard.SwitchLed switchLedMSPFirmwareUpgrade;

        /// <summary>
        /// A name and value pair of strings.
        /// </summary>
        internal class my_label
        {
            public string name;
            public string value;
        }

        //*******************************************************

        
    }
}
