using System;
using System.IO;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Threading;
using Northwoods.Go;
using Northwoods.Go.Layout;
using System.Windows.Forms;
using System.Timers;
using Iocomp.Instrumentation;
using System.Runtime.InteropServices.ComTypes;
using MeldeVex;
using Microsoft.Win32.SafeHandles;

namespace MeldeVex
{         
    internal partial class FrmMain : System.Windows.Forms.Form, IFormAdministrator
    {
        private class my_labels
        {
            public Label label;
            public bool selected;
       
        }
        #region Declarations
        public class DoubleBufferedTableLayoutPanel : System.Windows.Forms.TableLayoutPanel
        {
            public DoubleBufferedTableLayoutPanel()
            {
                this.DoubleBuffered = true;
            }
        };
        private static System.Collections.Generic.List<MeldeVex.NodeDescriptionForm> NodeDescriptionList = new System.Collections.Generic.List<MeldeVex.NodeDescriptionForm>();
        private static System.Collections.Generic.List<MeldeVex.RelayMonitorForm> window_list = new System.Collections.Generic.List<MeldeVex.RelayMonitorForm>();
        private static System.Collections.Generic.List<System.Windows.Forms.Control> SummaryNodeList = new System.Collections.Generic.List<System.Windows.Forms.Control>();
        private static string AppDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        public static byte[] inputReportBuffer = new byte[64];
        public static byte[] outputReportBuffer = new byte[64];

        public static int MAX_NETWORK_NODES = 100;

        private static int no_records = 89;

        public static ABconfig ABconfig = new ABconfig();
        public static NodeRecord[] net_db = new NodeRecord[MAX_NETWORK_NODES];

        private static int reglistPointer = 0;

        public static byte[] command_buffer = new byte[62];
        public static byte[] burst_array = new byte[2];

        public static ABconfig.NodeConfigRecord nodeConfigRecord = new ABconfig.NodeConfigRecord();
        public static ABconfig.NodeConfigRecord[] myNodeConfig = new ABconfig.NodeConfigRecord[MAX_NETWORK_NODES];

        private static System.Timers.Timer timerWaitTimer = new System.Timers.Timer();
        private static List<FirmwareUpgradeMSPDownload> mspDownloadWindows = new List<FirmwareUpgradeMSPDownload>();
        private static List<FirmwareUpgradeDSPDownload> dspDownloadWindows = new List<FirmwareUpgradeDSPDownload>();
        private static string LogDataPath = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        
        #endregion Declarations

        #region Enumerated Types
        enum AddRemove
        {
            ADD,
            REMOVE
        };

        enum node_type
        {
            MASTER,
            RELAY
        };

        public enum network_type
        {
            UNMANAGED,
            MANAGED
        };

        private enum op_mode
        {
            NONE,
            MASTER,
            MASTER_SUMMARY,
            SLAVE,
            RELAY,
            INTRUMENTATION,
            TX_TEST
        };

        public enum node_role
        {
            MASTER,
            RELAY,
            NONE
        };

        public enum LinkType
        {
            MR,
            RR,
            NONE
        }

        public enum node_status
        {
            ACTIVE,
            IDLE
        };

        private enum updown
        {
            UP,
            DOWN
        };

        private enum RXDiversity
        {                
            ENABLED,
            DISABLED  
        };

        public enum AudioMode
        {
            MONO,
            STEREO
        };

        public enum ChannelSelectMode
        {
            MANUAL,
            AUTO,
        }

        public enum FastSlow
        {
            FAST,
            SLOW
        }
        #endregion Enumerated Types



        #region Class Definitions
        public class LinkRecord
        {
            public int UplinkNode;
            public int DownlinkNode;
            public int Channel;
            public LinkType LinkType;
        }

        public struct NodeRecord
        {
            public string net_name;
            public byte net_id;
            public byte guid_byte0;
            public byte guid_byte1;
            public byte guid_byte2;
            public byte guid_byte3;
            public byte guid_byte4;
            public byte guid_byte5;
            public byte guid_byte6;
            public byte guid_byte7;
            public string GUIDstring;
            public string node_description;
            public int missed_polls;
            public node_role node_role;
            public bool TxEnabled;
            public int ChannelSelectMode;                      
            public int tx_dl_channel1;
            public int tx_dl_channel2;
            public int tx_dl_power;
            public int rx_channel1;
            public int rx_channel2;
            public int rx_rssi_ant1;
            public int rx_rssi_ant2;
            public int current_ant;
            public int dropped_packets;
            public int packet_error_rate;
            public int tx_ul_power;
            public int tx_ul_channel;
            public int ul_node_id;
            public int audio_delay;
            public int target_audio_delay;
            public bool audio_delay_command_pending;
            public int audio_delay_mode;  // added for USB&Link Audio
            public int audio_output_gain;
            public int target_audio_output_gain;            
            public bool audio_volume_command_pending;
            public int audio_clip;
            public int audio_peak;
            public int audio_out_mode;     // stereo/mono mode
            public int audio_mode;
            public int target_audio_out_mode;
            public bool audio_out_connector_command_pending;
            public int ALO_active;
            public int ALO_threshold;
            public int target_ALO_threshold;
            public bool ALO_threshold_command_pending;
            public byte DS1;
            public byte DS2;
            public byte DS3;
            public byte DS4;
            public byte DS5;
            public byte DS6;
            public byte DS7;
            public byte DS8;
            public byte DS9;
            public byte DS10;
            public byte DS11;
            public byte DS12;
            public string DSPListString;
            public string Temperature;
            public byte[,] RSAPlotData;
            public bool RSAScanRequestPending;
            public bool RSAPlotDataAvailable;
            public int PollCounter;
            public bool RxDiversityEnabled;
            public bool TXDiversityEnabled;
            public bool ULTXDiversityEnabled;
        };

        private class NodeID
        {
            public byte guid_byte0;
            public byte guid_byte1;
            public byte guid_byte2;
            public byte guid_byte3;
            public byte guid_byte4;
            public byte guid_byte5;
            public byte guid_byte6;
            public byte guid_byte7;
            public byte net_id;
            public byte alo_threshold;
            public byte uplink_node_number;
        }

        public class ColorScheme
        {
            public System.Drawing.Color TextColor;
            public System.Drawing.Color CanvasBackgroundColor;
            public System.Drawing.Color CBBackgroundColor;

        }

        public class WeldaRiaDevice
        {
            public string PathName;
            public string GUID;
            public string Version;
            public int Node_no;
        }

        #endregion Class Definitions
    

    #region Delegates
    delegate void ReadInputReportDelegate(SafeFileHandle hidHandle,
         SafeFileHandle readHandle,
         SafeFileHandle writeHandle,
         ref bool myDeviceDetected,
         ref byte[] readBuffer,
         ref bool success);
    #endregion Delegates

    #region Northwoods.Go layout

    public class WeldaRiaFDAL : Northwoods.Go.Layout.GoLayoutForceDirected
    {
        private float mygravfieldX = 0f;
        private float mygravfieldY = -0.40f;
        protected override bool IsFixed(GoLayoutForceDirectedNode pNode)
        {
            ARLIconicNode ARLNode = pNode.GoObject as ARLIconicNode;
            if (ARLNode != null)
            {
                return ARLNode.IsMaster;
            }
            return base.IsFixed(pNode);
        }
        protected override float GravitationalFieldX(PointF xy) { return mygravfieldX; }
        protected override float GravitationalFieldY(PointF xy) { return mygravfieldY; }

    }

    #endregion Northwoods.Go layout

    #region Program Data Storage
    [Serializable]
    public struct TCPConfig
    {
        public string IPAddrString;
        public int port;
    }

    #endregion Program Data Storage

    #region BSL Update

        //Methods
    public void BSL_ParseChar()
    {
        // Dispatches on the byte at NumberOfBytesRead. Every path advances one byte, so a caller
        // looping on this always makes progress while bytes remain. Only the default case stores
        // data, so markers and whitespace never reach BSLBlock.
        switch (BSLByteArray[NumberOfBytesRead])
            {
            case (byte)'@':                    // Start of new block.
                StartOfBlock = true;           
                break;
            case (byte)'\r':                   // Carriage Return (ignored).
                break;
            case (byte)'\t':                   // Tab (ignored).
                break;
            case (byte)'\n':                   // New Line.
                EndOfLine = true;              
                break;
            case (byte)' ':                    // Space (ignored).
                break;
            case (byte)'q':                    // 'q' is end of file.
                EndOfFile = true;              
                break;
            default:                           // Not a control character. Assume valid data.
                // Each data character is handed to BSL_ParseByte, which reads from the current
                // position. BSLBlockPointer counts the bytes collected for the block being built
                // and is later passed to BSL_SendBlock as its length.
                BSLBlock[BSLBlockPointer] = BSL_ParseByte();   
                BSLBlockPointer++;             
                break;
            }
            NumberOfBytesRead++;               
            NumberOfBytesToRead--;             
        }

    public void BSL_ParseLine()
    {
        // Stops on any of three markers. StartOfBlock and EndOfFile are left set so BSL_ParseBlock
        // can see why parsing stopped. Only EndOfLine is cleared afterwards.
        while (EndOfLine == false & StartOfBlock == false & EndOfFile == false)  // parse up to line, new block, EOF
        {
            BSL_ParseChar();                                                     // Once file line parsed, this function returns
        }
        EndOfLine = false;
    }
    public void BSL_ParseAddress()                          // Strips out the address where block of data is to be loaded      
    {
        byte tempByte;
        int i;
           
        int ptr = 0;                                        // Counter for address line.
            
        i = 0;                                              // Pointer to data array.

        // The '@' has already been consumed by BSL_ParseChar, so scanning starts at the first
        // address digit. AddressBlock holds six entries, so a line with more than six digits would
        // overrun it.
        while (!EndOfLine)
        {
            tempByte = BSLByteArray[NumberOfBytesRead];     // Get data to be parsed
            switch (tempByte)
            {
                case (byte)' ':                             // Strip spaces.
                    break;
                case (byte)'\r':                            // Strip Carriage Returns.
                    break;
                case (byte)'\n':                            // End of line (if address is not array size) 
                    EndOfLine = true;
                    break;
                default:                                    // Not a control character. Assume valid data.
                    AddressBlock[i] = Ascii2Hex(tempByte);  // Convert to hex
                    ptr++;                                  // Update pointers
                    i++;
                    break;
            }
            NumberOfBytesRead++;                            // Keep track of total bytes read
            NumberOfBytesToRead--;                          // Keeps track of bytes remaining to read
            if (EndOfLine) break;
        }

        // Shifts the digits right one place per pass until six are present. This right-aligns
        // short addresses so the last digit always lands in the low nibble of L_address.
        while (ptr < 6)                                     // If address is not full length, insert leading zero
        {
            for (i = 5; i > 0; i--)     
                AddressBlock[i] = AddressBlock[i - 1];

            AddressBlock[0] = 0;                      // Zero pad left of address
            ptr++;
        }
            
        // Each pair of hex digits forms one byte, high nibble first.
        int H_address = AddressBlock[0] << 4;               // High byte of address
        H_address = H_address | AddressBlock[1];

        int M_address =AddressBlock[2] << 4;                // Middle byte of address
        M_address = M_address | AddressBlock[3];

        int L_address = AddressBlock[4] << 4;               // Low byte of address
        L_address = L_address | AddressBlock[5];

        BSLAddrH = (byte)H_address;
        BSLAddrM = (byte)M_address;
        BSLAddrL = (byte)L_address;
        BSLBlockAddress = ((BSLAddrH << 16) | (BSLAddrM << 8) | BSLAddrL);  // Build full address
        // Resets the block pointer so the data lines that follow this address fill BSLBlock from
        // index zero.
        BSLBlockPointer = 0;                                                 // Set data buffer at zero
        EndOfLine = false;

     }

    /// <summary>
    /// Called repeatedly. One call either sends the data gathered since the last address line or,
    /// when nothing is gathered, parses the next address line. A file therefore alternates calls:
    /// the address call, then the send call.
    /// </summary>
    public bool BSL_ParseBlock()                            // Strips out address from data block and transmits
    {
        bool success = false;

        BSLBlockPointer = 0;                                // Data block pointer

        // Data lines accumulate into BSLBlock until the next '@' or the 'q' terminator.
        while(!StartOfBlock & !EndOfFile)                   // If not start of block or end of file, parse more lines
        {
            BSL_ParseLine();
        }
        // At this point, there is either a new start-of-block or end-of-file

        if ((StartOfBlock | EndOfFile) & (BSLBlockPointer != 0))  // If start of new block or end of file and pointer not zero, we have an entire block of data - Send to unit being loaded.
        {
                success = BSL_SendBlock(BSLBlockPointer);  // Send block
                // Steps back onto the '@' that ended this block. With StartOfBlock cleared below,
                // the next call re-reads that '@', finds an empty buffer and takes the address
                // branch, so the new block's address is not skipped.
                NumberOfBytesRead--; ;  
         }
        else                                              // If pointer is zero, it's not an entire block of data, so don't send
        {
                BSL_ParseAddress();                       // Get address of data block
                success = true;                           // This means that all is well so far.

        }

        // Cleared on both paths so the next call parses lines instead of returning immediately.
        StartOfBlock = false;
        return success;
    }

    /// <summary>
    /// Parses the whole buffer block by block and stops at the 'q' terminator or at the first
    /// failed send. It returns false if any block fails.
    /// </summary>
    public bool BSL_ParseFile()                           // Called from BSL_LoadFile, initializes parameters and pointers for processing data from .txt file
    {
        bool success = true; ;

        BytesSent = 0;
        EndOfFile = false;                                // Not yet at end of file
        StartOfBlock = false;                             // Not yet at start of new block

        BSLBlock = new byte[BSL_BUFFER_SIZE];             // Buffer (ram) for one block of data (40000 bytes max)
        AddressBlock = new byte[6];                       // Buffer (ram) for address line


        // The following loop creates blocks of data from BSLByteArray (filled in by the BSL_LoadFile function below)
        // if not logically complete, attempts to parse next block.  if there is something wrong with BSL block file data, it returns false
        while (!EndOfFile && success == true) 
        {
                    success = BSL_ParseBlock();
        }
        return success;
    }
    /// <summary>
    /// Reads the whole file into BSLByteArray, then parses and sends it. Any exception, including a
    /// missing file, is swallowed and reported only as a false return.
    /// </summary>
    public bool BSL_LoadFile(string filename, FastSlow Speed, bool restart)            // Sets up transfer type, begins the loading process
    {
        this.WriteSpeed = Speed;
        bool success = false;
        try
        {
            long fs_length;
            using (FileStream FS = new FileStream(filename, FileMode.Open, FileAccess.Read)) // Opens the selected file (e.g. RAM BSL .txt file)
            {
                FS.Flush();                        // Clears any residual in the file stream 
                BSLByteArray = new byte[FS.Length]; // Builds an array of size matching the file being loaded
                fs_length = FS.Length;
                NumberOfBytesToRead = fileSize = (int)FS.Length; // Total bytes to be read from the file

                NumberOfBytesRead = 0;             // Current position in the file
                int buffer_index;
                // FileStream.Read may return fewer bytes than requested, so reading repeats until
                // the length is met or Read returns 0.
                while (NumberOfBytesToRead > 0)    // Loop reads file data into buffer until EOF
                {
                    buffer_index = FS.Read(BSLByteArray, NumberOfBytesRead, NumberOfBytesToRead);
                    if (buffer_index == 0)         // End of file reached before the expected number of bytes was read
                        break;                     // Break out of read-to-buffer loop
                    NumberOfBytesRead += buffer_index;
                    NumberOfBytesToRead -= buffer_index;
                }
                // The read loop used these counters as a fill offset. They are reset so parsing
                // starts at byte zero of the buffer.
                NumberOfBytesToRead = fileSize;
                NumberOfBytesRead = 0;             // Reset these variables before the download process

                success = BSL_ParseFile();         // Signals the following file loading steps

                // Runs after parsing whether or not the parse succeeded, and does not affect the
                // returned result.
                BSL_Version();                     // Reads the version of FW before loading
                BSL_Version();

                Thread.Sleep(1000);


                FS.Flush();  // Note: This is already done in above using statement because Dispose() closes all streams 
                FS.Dispose();
            }
        }
        catch{ }
        return success;
    }


  #endregion BSL Update



    #region Firmware Load

    private bool VerifyFirmwareFile(string filename)
        {
        try
        {
            string line;
            StreamReader sr = new StreamReader(filename);
            line = sr.ReadLine();

            if (line != @"@1800")
                fwstatus = false;
            else
                fwstatus = true;
            sr.Close();
        }
        catch(Exception)
        {
            fwstatus = false;
        }
        return fwstatus;
        }
        /// <summary>
        /// Sequence per dialog: password/erase, load the RAM BSL, jump to it, wait for it to
        /// enumerate, erase segment 0x1800, then load the user file slowly. The steps depend on
        /// that order, and a failure at any step restarts the whole sequence. At most four attempts
        /// are made.
        /// </summary>
        public bool FirmwareUpgradeMSP(string filename)
        {
            int attempts = 0;
            bool status=false;
            string RAM_BSL_name = AppDataPath + "\\WeldaRia\\" + RAM_BSL_v6;

            // Timers are stopped first so no other traffic reaches the device while it is in the
            // bootloader.
            TimersOff();   // Stop all timers on the FrmMain page

            foreach (FirmwareUpgradeMSPDownload f in mspDownloadWindows)
            {
                mspDownloadWindow = f;   // Pointer to window form called from FrmMain
                mspDownloadWindow.UpdateTextBoxNL("Device found. Starting uprgrade process.");
                mspDownloadWindow.UpdateTextBoxNL("Verifying file.");
                status = VerifyFirmwareFile(filename);
                if (status)
                {
                    status = false;
                    attempts = 0;
                    while (attempts < 4 && status == false)
                    {
                        attempts++;
                        mspDownloadWindow.UpdateTextBoxNL("Transferring data to MSP. Please wait...");
                        // Sent twice with waits between them. The password is the vector table: the first
                        // send, wrong while firmware is in flash, mass-erases main flash; the second matches.
                        BSL_RXPassword();                                 // Password, erase  (MSP stuff)
                        WaitTimer(500);                              // This works with the timer below (both needed)
                        BSL_RXPassword();                                 // Just in case first password times out
                        mspDownloadWindow.UpdateTextBoxNL("Device erased...");
                        WaitTimer(500);                              // Keep waiting...
                        // The RAM BSL image must be in the application-data WeldaRia folder. The
                        // FAST speed is used for it, while the user file below uses SLOW.
                        status = BSL_LoadFile(RAM_BSL_name, FrmMain.FastSlow.FAST, false); // Reading RAM BSL file
                        mspDownloadWindow.UpdateTextBoxNL("RAM BSL loaded...");
                        if (status)
                        {
                            // Starts execution at the loaded RAM BSL. The existing comment
                            // requires the start address to be a multiple of four.
                            BSL_LoadPC(0x2504);                       // Address of RAM_BSL we just loaded - force program counter to start at multiple of four!!!
                            mspDownloadWindow.UpdateTextBoxNL("Waiting for BSL to start...");
                            mspDownloadWindow.UpdateTextBoxNL("");
                            WaitTimer(2000);                          // 1 second ok here, use 2 for a little more time
                            // Polls every 2 s. A RAM BSL that has not enumerated after 30 s fails
                            // this attempt, and the sequence starts again.
                            int bslPolls = 0;
                            while (status && !(FindMSPBSLDevices()))
                            {
                                mspDownloadWindow.UpdateTextBoxAppend(". ");
                                WaitTimer(2000);                      //  Keep waiting (2s)
                                status = ++bslPolls < 15;
                            }
                            mspDownloadWindow.UpdateTextBoxNL(status ? "BSL Device Found." : "BSL Device not found.");
                            if (status)
                            {
                                WaitTimer(500);   // Wait a little so BSL talks when we first send password (allows RAM BSL to come up to speed)
                                // The erase must happen after the RAM BSL is running and before
                                // the new image is loaded to 0x1800.
                                status = BSL_EraseSegment(0x1800);    // Erase segment with old firmware
                                WaitTimer(500);   // Wait for flash to erase and RAM BSL to get back to main
                                mspDownloadWindow.UpdateTextBoxNL("Segment Erased.");
                                if (status)
                                {
                                    mspDownloadWindow.UpdateTextBoxNL("BSL started. Loading new firmware...");
                                    status = BSL_LoadFile(filename, FastSlow.SLOW, true);
                                    if (status)
                                    {
                                            System.Media.SystemSounds.Exclamation.Play();
                                            mspDownloadWindow.UpdateTextBoxNL("Firmware loaded successfully.");
                                            mspDownloadWindow.UpdateTextBoxNL("Flash programming completed.\r\nPlease remove and re-apply power to unit.");
                                            mspDownloadWindow.UpdateTextBoxNL("Hit 'Close' to continue.");
                                    }
                                }
                            }
                        }
                    }
                    if (status == false)
                    {
                        System.Media.SystemSounds.Hand.Play();
                        mspDownloadWindow.UpdateTextBoxNL("Firmware load error. Please try again.");
                        // Another password attempt is made to return the device to its main boot
                        // after all attempts fail.
                        BSL_RXPassword();                             // Force MSP back to main boot
                    }
                    return status;
            }
                System.Media.SystemSounds.Hand.Play();
                mspDownloadWindow.UpdateTextBoxNL("Firmware file format error. Please verify your firmware file.");
            }
            return status;
        }
    #endregion Firmware Load
}
}
