/*
 * Starts the application and drives the main form's link to a USB device. On load it builds the
 * in-memory link and device tables and starts USB scanning, after which timer ticks poll the local
 * device and repaint the controls from the 64-byte inputReportBuffer. Every exchange zeroes the
 * input buffer and rebuilds the output buffer from command_buffer before reading and writing the
 * device. Display methods therefore only make sense right after the poll call that filled the
 * buffer. Channel and power buttons disable the poll timer, poll once, send their change and
 * re-enable it, and tab changes switch modes after warning when a master session would be left.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Iocomp.Instrumentation;
using System.Timers;
using Timer = System.Timers.Timer;
using SWF = System.Windows.Forms;

namespace MeldeVex
{
    internal partial class FrmMain : Form, IFormAdministrator
    {
        public bool PollingActiveNodes { get; set; }

        #region "Method - Main Application Start Up and Shut Down Sequence
        /// <summary>
        /// Entry point. Windows Forms needs the single-threaded apartment for its dialogs and
        /// COM-based controls, and Run blocks on the message loop until the form closes.
        /// </summary>
        [STAThreadAttribute()]
        internal static void Main()
        {
            SWF.Application.Run(new FrmMain());
        }

        /// <summary>
        /// Closed handler: runs Shutdown, shows any exception under the form's name, then rethrows
        /// it so the failure still propagates instead of being swallowed here.
        /// </summary>
        private void frmMain_Closed(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                Shutdown();
            }

            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }

        /// <summary>
        /// Load handler: all setup runs in Startup once the form and its controls exist; failures
        /// are shown and then rethrown.
        /// </summary>
        private void frmMain_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                Startup();
            }

            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }
        #endregion

        #region "Method - Initialize USB Variables, Classes, and Structures"
        /// <summary>
        /// Zeros one row of the two-dimensional dsp_list, the downstream slots of a single network
        /// node, leaving every other node's entries untouched. node must be below the table's first
        /// dimension or the index throws.
        /// </summary>
        private void InitializeRemoteNodeDSPList(int node)
        {
            for(int r=0; r<MAX_DOWNSTREAM_NODES; r++)
            {
               dsp_list[node, r] = 0;
            }
        }
        /// <summary>
        /// Zeros the whole dsp_list, every network node by every downstream slot; Startup_mode runs
        /// it just before sending poll list 0.
        /// </summary>
        private void InitializeDSPList()
        {
            for (int r = 0; r < MAX_NETWORK_NODES; r++)
            {
                for (int c = 0; c < MAX_DOWNSTREAM_NODES; c++)
                {
                    dsp_list[r, c] = 0;
                }
            }
        }
        /// <summary>
        /// Builds the 64-byte output report from two header bytes followed by the 62-byte command
        /// payload, so command_buffer must hold at least 62 bytes and outputReportBuffer at least
        /// 64.
        /// </summary>
        private void InitializeOutputReportBuffer()
        {
            outputReportBuffer[0] = 0x3F; // report descriptor
            outputReportBuffer[1] = 0x3E; // 62 bytes for command report

            // fill the report bytes
            for (int x = 0; x < 62; x++)
            {
                // The offset of 2 skips the header, so command_buffer[0] lands in
                // outputReportBuffer[2] and command_buffer[61] in outputReportBuffer[63].
                outputReportBuffer[x + 2] = command_buffer[x];
            }
        }
        /// <summary>
        /// Clears all 64 input bytes before an exchange, so any byte the following read does not
        /// overwrite reads as zero instead of the previous poll's value.
        /// </summary>
        private void InitializeInputReportBuffer()
        {
            // fill the report bytes
            for (int x = 0; x < 64; x++)
            {
                inputReportBuffer[x] = 0;
            }
        }

        /// <summary>
        /// Allocates a new LinkRecord for every network node and marks it as having no link;
        /// Startup calls this once, while ClearLinkDatabase resets the same three fields without
        /// allocating.
        /// </summary>
        private void CreateLinkDatabase()
        {
            for (int r = 0; r < MAX_NETWORK_NODES; r++)
            {
                link_db[r] = new LinkRecord();
                link_db[r].UplinkNode = 0;
                link_db[r].DownlinkNode = 0;
                link_db[r].LinkType = LinkType.NONE;
            }
        }
        private void ClearLinkDatabase()
        {
            for (int r = 0; r < MAX_NETWORK_NODES; r++)
            {
                link_db[r].UplinkNode = 0;
                link_db[r].DownlinkNode = 0;
                link_db[r].LinkType = LinkType.NONE;
            }
        }

        /// <summary>
        /// Resets each net_db entry to defaults: zero identifiers, radio and audio figures, a NONE
        /// node role, a placeholder temperature string and a PollCounter of 100.
        /// </summary>
        private void InitNetDB()
        {
            for (int nets = 0; nets < MAX_NETWORK_NODES; nets++)
            {
                net_db[nets].net_name = "AR Test Netork";
                net_db[nets].net_id = 0x00;
                net_db[nets].guid_byte0 = 0x00;
                net_db[nets].guid_byte1 = 0x00;
                net_db[nets].guid_byte2 = 0x00;
                net_db[nets].guid_byte3 = 0x00;
                net_db[nets].guid_byte4 = 0x00;
                net_db[nets].guid_byte5 = 0x00;
                net_db[nets].guid_byte6 = 0x00;
                net_db[nets].guid_byte7 = 0x00;
                net_db[nets].missed_polls = 0x00;
                net_db[nets].node_role = node_role.NONE;
                net_db[nets].tx_dl_channel1 = 0;
                net_db[nets].tx_dl_power = 0;
                net_db[nets].rx_channel1 = 0;
                net_db[nets].rx_rssi_ant1 = 0;
                net_db[nets].rx_rssi_ant2 = 0;
                net_db[nets].dropped_packets = 0;
                net_db[nets].tx_ul_channel = 0;
                net_db[nets].tx_ul_power = 0;
                net_db[nets].ul_node_id = 0;
                net_db[nets].audio_delay = 0;
                net_db[nets].audio_output_gain = 0;
                net_db[nets].audio_clip = 0;
                net_db[nets].audio_peak = 0;
                net_db[nets].Temperature = "00.0";
                // Each entry gets its own 11-by-2 array, so plot data written for one node never
                // appears under another.
                net_db[nets].RSAPlotData = new byte[11, 2];
                net_db[nets].PollCounter = 100;
            }
        }
        #endregion

        #region "Method - USB Mode Sequencer"

        /// <summary>
        /// Runs once from the Load handler, ordered so later steps find their data ready. The
        /// config file is loaded and the link table built first, then every timer is stopped while
        /// analyser, descriptions and device objects are set up. Only at the end is the USB scan
        /// timer enabled, so the first scan tick sees myDeviceDetected cleared and a drawn startup
        /// view.
        /// </summary>
        private void Startup()
        {
            try
            {
                // When DEMO is set, the session recording button and its LED are disabled.
                if( DEMO)
                {
                    buttonRecordSession.Enabled = false;
                    ledRecordingSession.Enabled = false;
                }
                textBoxMaxRecords.Text = maxRecords.ToString();
                // The handler is attached here only once; running Startup a second time would
                // attach it again and each elapse would then call timerWaitTimer_Tick twice.
                timerWaitTimer.Elapsed += new ElapsedEventHandler(this.timerWaitTimer_Tick);
                UnregisteredNodesAllowed = true;  // allow remote nodes that are unregistered or have the DS latch set
                ABconfig.LoadConfigFile();
                CreateLinkDatabase();
                // Stops the poll, sweep, network, scan and layout timers so none fires while the
                // tables below are still being built.
                TimersOff();
                InitSpectrumAnalyzer();
                InitializeNodeDescriptions();
                // NONE means no master session has been seen yet; MainTabs_Selecting reads
                // previous_op_mode to decide whether leaving a tab needs a warning.
                previous_op_mode = op_mode.NONE;
                // Fills every slot of the preallocated array with a fresh device object; the array
                // length is fixed where the array is created.
                for(int n=0; n< myWeldaRiaDevice.Length; n++)
                {
                    myWeldaRiaDevice[n] = new WeldaRiaDevice();
                }

                labelVersion.Text = ("MeldeVex NMS Version: " + Application.ProductVersion.ToString());

                // A fresh zeroed three-byte mask replaces any earlier one.
                active_channel_mask = new byte[3];

                //  Default for my device, you can remove and let user enter if you wish
                txtVendorID.Text = "29F5";
                txtProductID.Text = "900";
                // Cleared before the scan timer starts, so display and poll code treat the device
                // as absent until a scan marks it detected.
                myDeviceDetected = false;
                InitStartupView();
                // Enabled last; from here each tick redraws the startup view through
                // timerUSBScan_Tick.
                timerUSBScan.Enabled = true;
                FWUpgradeInProgress = false;
                // Kept for Master_summary_mode, which applies it after TabChange has reset the
                // form to 1200 by 750.
                SummaryScreenSize = new System.Drawing.Size(1200, 750);
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }
        }
        /// <summary>
        /// Each scan tick only calls RefreshStartupView; anything detection-related happens inside
        /// that method.
        /// </summary>
        private void timerUSBScan_Tick(object sender, EventArgs e)
        {
           RefreshStartupView();
        }
        #endregion

        #region Method - Update Display
        // This routine reads the input buffer and then sets the LEDs and Parameters accordingly
        private void UpdateDisplay()
        {
            sbyte RSSI1, RSSI2;
            int shownValue;
            float flp1, flp2, flp3, flp4;
            bool frameLocked, networkPollActive;
            double Temperature;

            // Live values are drawn only when a device is present and playback is off; otherwise
            // the final else turns the status LEDs red and resets the numeric displays.
            if (myDeviceDetected & !Playback)
            {
                ledUSBConnected.Indicator.ColorActive = Color.Lime;
                ledUSBConnected.Value = true;
                // The shared x position of the RSSI and PER plots advances on every live update,
                // even when no point is added this time.
                relayPlotX += 1;

                // A status byte of 0xFF marks the report as unusable: only the poll LED turns red
                // and every other control keeps its last value.
                if (inputReportBuffer[2] != 0xFF)
                {
                    // Byte 17 is read as signed and converted with the Celsius-to-Fahrenheit
                    // formula; 0xE7 casts to -25, giving -25 * 1.8 + 32 = -13.0.
                    current_temperature = (sbyte)inputReportBuffer[17];
                    Temperature = current_temperature * 1.8 + 32;
                    // The same one-decimal text goes to both the master and the relay temperature
                    // labels.
                    labelTemp.Text = labelRelayTemp.Text = String.Format("{0:N1}", Temperature);
                    // Byte 2 is a bit field; each test below isolates one flag with its mask, and
                    // a zero bit selects the first branch.
                    if ((inputReportBuffer[2] & (byte)mask_bits.ANT) == 0)
                    {
                        current_antenna = 0;
                        ledAnt1_sel.Value = true;
                        ledAnt2_sel.Value = false;
                    }
                    else
                    {
                        current_antenna = 1;
                        ledAnt1_sel.Value = false;
                        ledAnt2_sel.Value = true;
                    }
                    if ((inputReportBuffer[2] & (byte)mask_bits.ALO) == 0)
                    {
                        frameLocked = false;
                    }
                    else
                    {
                        frameLocked = true;
                    }
                    if ((inputReportBuffer[2] & (byte)mask_bits.POLL) == 0)
                    {
                        networkPollActive = false;
                    }
                    else
                    {
                        networkPollActive = true;
                    }
                    if ((inputReportBuffer[2] & (byte)mask_bits.NW_SELECT) == 0)
                    {
                        my_network_type = network_type.UNMANAGED;
                    }
                    else
                    {
                        my_network_type = network_type.MANAGED;
                    }
                    if ((inputReportBuffer[2] & (byte)mask_bits.AUDIO_SELECT) == 0)
                    {
                        LocalAudioMode = AudioMode.MONO;
                        ledMono.Value = true;
                        ledStereo.Value = false;
                        radioButtonMono.Checked = true;
                    }
                    else
                    {
                        LocalAudioMode = AudioMode.STEREO;
                        ledMono.Value = false;
                        ledStereo.Value = true;
                        radioButtonStereo.Checked = true;
                    }
                    // The op-mode bits select one of four modes, and only MASTER also updates
                    // previous_op_mode, which the tab logic uses. A value matching no case leaves
                    // my_op_mode as it was.
                    switch (inputReportBuffer[2] & (byte)mask_bits.OP_MODE_SELECT)
                    {
                        case (byte)mask_bits.OP_MODE_MASTER:
                            {
                                previous_op_mode = my_op_mode = op_mode.MASTER;
                                break;
                            }
                        case (byte)mask_bits.OP_MODE_RELAY:
                            {
                                my_op_mode = op_mode.RELAY;
                                break;
                            }
                        case (byte)mask_bits.OP_MODE_INSTRUMENT:
                            {
                                my_op_mode = op_mode.INTRUMENTATION;
                                break;
                            }
                        case (byte)mask_bits.OP_MODE_TX:
                            {
                                my_op_mode = op_mode.TX_TEST;
                                break;
                            }
                    }
                    // The left/right field sits in the high nibble of byte 15, so it is masked and
                    // shifted down 4 before comparing with the mode constants; an unmatched value
                    // leaves all three LEDs unchanged.
                    switch ((inputReportBuffer[15] & (byte)mask_bits.LEFT_RIGHT_MASK) >> 4)
                    {
                        case (byte)mask_bits.LEFT_AND_RIGHT_RELAY_MODE:
                            {
                                ledLeftAndRightRelay.Value = true;
                                ledLeftOnlyRelay.Value = false;
                                ledRightOnlyRelay.Value = false;
                                break;
                            }
                        case (byte)mask_bits.LEFT_RELAY_MODE:
                            {
                                ledLeftAndRightRelay.Value = false;
                                ledLeftOnlyRelay.Value = true;
                                ledRightOnlyRelay.Value = false;
                                break;
                            }
                        case (byte)mask_bits.RIGHT_RELAY_MODE:
                            {
                                ledLeftAndRightRelay.Value = false;
                                ledLeftOnlyRelay.Value = false;
                                ledRightOnlyRelay.Value = true;
                                break;
                            }
                    }
                    // Byte 16 carries the master control flags, tested one at a time below.
                    if ((inputReportBuffer[16] & (byte)MasterControls.TX_ENABLE_MASK) == 0)
                    {
                        TXEnabled = false;
                        ledTXEnable.Value = false;
                        buttonTXEnable.Text = "OFF";
                        // The TX channel digits are greyed while transmit is off and lit while it
                        // is on.
                        sevenSegmentIntegerTXchannel1.Segment.ColorOn = Color.DimGray;
                    }
                    else
                    {
                        TXEnabled = true;
                        ledTXEnable.Value = true;
                        buttonTXEnable.Text = "ON";
                        sevenSegmentIntegerTXchannel1.Segment.ColorOn = Color.Lime;
                    }
                    if ((inputReportBuffer[16] & (byte)MasterControls.CH_SEL_MASK) == 0)
                    {
                        AutoChannelSelect = false;
                        ledChSelAuto.Value = false;
                        ledChSelManual.Value = true;
                        radioButtonManualChanSel.Checked = true;
                        radioButtonAutoChanSel.Checked = false;
                    }
                    else
                    {
                        AutoChannelSelect = true;
                        ledChSelAuto.Value = true;
                        ledChSelManual.Value = false;
                        radioButtonManualChanSel.Checked = false;
                        radioButtonAutoChanSel.Checked = true;
                    }
                    if ((inputReportBuffer[16] & (byte)MasterControls.ALO_ENABLE_MASK) == 0)
                    {
                        ALOEnabled = false;
                    }
                    else
                    {
                        ALOEnabled = true;
                    }
                    if ((inputReportBuffer[16] & (byte)MasterControls.RX_DIV_ENABLE_MASK) == 0)
                    {
                        ledRXDiversitySetup.Value = false;
                        ledRxDiversity.Value = false;
                        buttonDiversitySetup.Text = "OFF";
                        buttonRxDiversityRelay.Text = "Rx Diversity OFF";
                    }
                    else
                    {
                        ledRXDiversitySetup.Value = true;
                        ledRxDiversity.Value = true;
                        buttonDiversitySetup.Text = "ON";
                        buttonRxDiversityRelay.Text = "Rx Diversity ON";
                    }
                    // TX diversity shows off when its flag is clear or when the TX LED, set just
                    // above, is off, so this test must stay after the TX enable block.
                    if (((inputReportBuffer[16] & (byte)MasterControls.TX_DIV_ENABLE_MASK) == 0) || (ledTXEnable.Value == false))
                    {
                        ledTXDiversity.Value = false;
                        ledTXDiversityRelay.Value = false;
                        buttonTXDiversity.Text = "TX Diversity OFF";
                    }
                    else if (((inputReportBuffer[16] & (byte)MasterControls.TX_DIV_ENABLE_MASK) != 0) || (ledTXEnable.Value == true))
                    {
                        ledTXDiversity.Value = true;
                        ledTXDiversityRelay.Value = true;
                        buttonTXDiversity.Text = "TX Diversity ON";
                    }
                    // This flag only changes the colour of the second RX channel digit, not its
                    // value.
                    if ((inputReportBuffer[16] & (byte)mask_bits.TX_CHANNEL_HIGH) == 0)
                    {
                        sevenSegmentIntegerRXchannel2.Segment.ColorOn = Color.DimGray;
                    }
                    else
                    {
                        sevenSegmentIntegerRXchannel2.Segment.ColorOn = Color.Lime;
                    }
                    //UPLINK USB NODE
                    if (inputReportBuffer[13] == MASTER_NODE_NUMBER) shownValue = 0;
                    else shownValue = inputReportBuffer[13];
                    // The master as uplink node (MASTER_NODE_NUMBER) is shown as 0.
                    sevenSegmentIntegerUplinkNode.Value.AsInteger = shownValue;
                    MyNetID = inputReportBuffer[14];  // update my net id
                    textBoxDescription.Text = current_description;
                    labelGUIDRelay.Text = "GUID: " + current_guid;
                    labelGUIDMaster.Text = "GUID: " + current_guid;
                    ledPoll.Indicator.ColorActive = Color.Lime;
                    ledPoll.Value = true;
                    // PA power from byte 5 reaches both the relay and the master display through
                    // shownValue.
                    sevenSegmentIntegerPApower.Value.AsInteger = shownValue = inputReportBuffer[5];
                    sevenSegmentIntegerPAPowMaster.Value.AsInteger = shownValue;
                    // Byte 7 packs two RX channels as nibbles; 0x3A shows 3 on the first display
                    // and 10 on the second.
                    sevenSegmentIntegerRXchannel1.Value.AsInteger = (int)inputReportBuffer[7] >> 4;
                    sevenSegmentIntegerRXchannel2.Value.AsInteger = inputReportBuffer[7] & 0x0F;
                    // Byte 6 packs the two TX channels the same way, with the high nibble for
                    // channel 1.
                    sevenSegmentIntegerTXchannel1.Value.AsInteger = shownValue = (int)inputReportBuffer[6] >> 4;
                    sevenSegmentIntegerTxCh1Master.Value.AsInteger = shownValue;
                    
                    // Both branches show the low nibble of byte 6 as the second TX channel;
                    // diversity only decides whether those digits are lit or greyed.
                    if (ledTXDiversity.Value == true)
                    {
                        sevenSegmentIntegerTXchannel2.Value.AsInteger = shownValue = inputReportBuffer[6] & 0x0F;
                        sevenSegmentIntegerTxCh2Master.Value.AsInteger = shownValue;
                        sevenSegmentIntegerTxCh2Master.Segment.ColorOn = sevenSegmentIntegerTXchannel2.Segment.ColorOn = System.Drawing.Color.Lime;
                    }
                    else
                    {
                        sevenSegmentIntegerTXchannel2.Value.AsInteger = shownValue = inputReportBuffer[6] & 0x0F;
                        sevenSegmentIntegerTxCh2Master.Value.AsInteger = shownValue;
                        sevenSegmentIntegerTxCh2Master.Segment.ColorOn = sevenSegmentIntegerTXchannel2.Segment.ColorOn = System.Drawing.Color.DimGray;
                    }
                    // Byte 10 is doubled for display, so 15 shows as 30.
                    sevenSegmentIntegerAudioDelay.Value.AsInteger = inputReportBuffer[10]*2;
                    sevenSegmentIntegerUCC.Value.AsInteger = shownValue = inputReportBuffer[11];
                    sevenSegmentIntegerUCC_master.Value.AsInteger = shownValue;
                    // Byte 18 is read as signed, so 0xFA shows as -6 on both gain displays.
                    sevenSegmentIntegerAudioVolume.Value.AsInteger = (sbyte)inputReportBuffer[18];
                    sevenSegmentIntegerMasterAudioGain.Value.AsInteger = (sbyte)inputReportBuffer[18];
                    // Scales the peak byte from a 0 to 121 range onto the 0 to 100 bar: 121 gives
                    // 100, while 60 gives about 49.6 and truncates to 49.
                    flp1 = inputReportBuffer[9];  // isolate Audio peak
                    flp2 = 100;  // max of ledBarDisplay
                    flp3 = 121;  // max of PeakInput
                    flp4 = flp2 / flp3;
                    flp1 = flp1 * flp4;
                    ledBarAudioLevel.Value.AsInteger = (int)flp1;
                    ledBarAudioPeakRelay.Value.AsInteger = (int)flp1;
                    // A scaled level of 99 or more, meaning a raw peak of 120 or above, lights
                    // both clip LEDs.
                    if (flp1 >= 99)
                    {
                        ledMasterAudioClip.Value = ledRelayAudioClip.Value = true;
                    }
                    else
                    {
                        ledMasterAudioClip.Value = ledRelayAudioClip.Value = false;
                    }
                    // While frame locked, RSSI, dropped packets and PER are drawn and plotted.
                    // first_pass is re-armed so the next loss of lock sets the red blinking LED
                    // once.
                    if (frameLocked || Playback)
                    {
                        first_pass = true;
                        ledFrameLocked.BlinkerEnabled = false;
                        ledFrameLocked.Indicator.ColorActive = Color.Lime;
                        ledFrameLocked.Value = true;
                        // Bytes 3 and 4 are signed RSSI values, so 0xB5 reads as -75.
                        RSSI1 = (sbyte)inputReportBuffer[3];
                        RSSI2 = (sbyte)inputReportBuffer[4];
                        gaugeRSSI_Ant1.Value.AsInteger = RSSI1;
                        gaugeRSSI_Ant2.Value.AsInteger = RSSI2;
                        sevenSegmentIntegerRSSI1.Value.AsInteger = RSSI1;
                        sevenSegmentIntegerRSSI2.Value.AsInteger = RSSI2;
                        plotRSSI.Channels.Trace[0].AddXY(relayPlotX, RSSI1);
                        plotRSSI.Channels.Trace[1].AddXY(relayPlotX, RSSI2);
                        sevenSegmentIntegerDroppedPackets.Value.AsInteger = inputReportBuffer[8];
                        // PER is byte 8 as a percentage of 320; 64 dropped gives 64 / 320 * 100 =
                        // 20.0, which is plotted at the same x as the RSSI points.
                        flp1 = inputReportBuffer[8];  // isolate
                        flp2 = 320;//  max of PER Index
                        flp3 = 100.0f;  // Scale PER
                        flp4 = flp1 / flp2;
                        sevenSegmentAnalogPER.Value.AsDouble = (flp3 * flp4);
                        plotPER.Channels.Trace[0].AddXY(relayPlotX, (flp3 * flp4));
                        sevenSegmentIntegerNetID.Value.AsInteger = MyNetID;
                        if (networkPollActive == true) ledNetworkPoll.Value = true;
                        else ledNetworkPoll.Value = false;
                    }
                    else
                    {
                        // The red blinking LED is set only on the first unlocked update after a
                        // lock; later unlocked updates leave it blinking without setting it again.
                        if (first_pass == true)
                        {
                            first_pass = false;
                            ledFrameLocked.BlinkerEnabled = true;
                            ledFrameLocked.Indicator.ColorActive = Color.Red;
                            ledFrameLocked.Value = true;
                        }
                        // Without lock, the antenna LEDs go off, the gauges drop to -95, the
                        // digits to -99 and the net ID to 0.
                        ledAnt1_sel.Value = false;
                        ledAnt2_sel.Value = false;
                        gaugeRSSI_Ant1.Value.AsInteger = -95;
                        gaugeRSSI_Ant2.Value.AsInteger = -95;
                        sevenSegmentIntegerRSSI1.Value.AsInteger = -99;
                        sevenSegmentIntegerRSSI2.Value.AsInteger = -99;
                        sevenSegmentIntegerNetID.Value.AsInteger = 0;
                    }
                }
                else
                {
                    ledPoll.Indicator.ColorActive = Color.Red;
                    ledPoll.Value = true;
                }
            }
            else
            {
                // No device, or playback running: status LEDs turn red and the numeric displays
                // are reset so stale readings do not stay on screen.
                ledUSBConnected.Indicator.ColorActive = Color.Red;
                ledUSBConnected.Value = true;
                ledPoll.Indicator.ColorActive = Color.Red;
                ledPoll.Value = true;
                ledAnt1_sel.Value = false;
                ledAnt2_sel.Value = false;
                gaugeRSSI_Ant1.Value.AsInteger = -95;
                gaugeRSSI_Ant2.Value.AsInteger = -95;
                sevenSegmentIntegerRSSI1.Value.AsInteger = -99;
                sevenSegmentIntegerRSSI2.Value.AsInteger = -99;
                sevenSegmentIntegerNetID.Value.AsInteger = 0;
                sevenSegmentIntegerPApower.Value.AsInteger = sevenSegmentIntegerPAPowMaster.Value.AsInteger = 0;
                sevenSegmentIntegerRXchannel1.Value.AsInteger = 0;
                sevenSegmentIntegerTXchannel1.Value.AsInteger = sevenSegmentIntegerTxCh2Master.Value.AsInteger = 0;
                sevenSegmentIntegerTXchannel2.Value.AsInteger = sevenSegmentIntegerTxCh1Master.Value.AsInteger = 0;
                sevenSegmentIntegerUCC.Value.AsInteger = sevenSegmentIntegerUCC_master.Value.AsInteger = 0;
                sevenSegmentIntegerAudioVolume.Value.AsInteger = 0;
            }
        }
        /// <summary>
        /// Reads the threshold from byte 2 of the second poll's reply as two nibbles, whole part
        /// high and tenths low, so 0x47 gives 4 + 7 * 0.1 = 4.7. PollLocalDevice calls it right
        /// after the POLL2 request, which put that reply in the buffer.
        /// </summary>
        private void UpdateDisplay2()
        {
            float flp1, flp2;
            int Ualo;

            if (myDeviceDetected)
            {
                Ualo = (int)inputReportBuffer[2];
                flp1 = (Ualo & 0xF0) >> 4;
                flp2 = Ualo & 0x0F;
                flp2 *= 0.1f;
                flp1 += flp2;
                sevenSegmentAnalogALOThreshold.Value = (double)flp1;
            }
        }
        #endregion

        #region "Method - Get MSP GUID and Firmware Version
        /// <summary>
        /// Requests the device's GUID and firmware version, then formats the reply still held in
        /// inputReportBuffer. Bytes 2 to 9 become four dash-separated groups of two hex bytes, and
        /// bytes 10 and 11 become the version string.
        /// </summary>
        private void Get_MSP_GUID()
        {
           
            GetMSPGUIDandFirmwareVersion();
         
            // For example, bytes 01 23 45 67 89 AB CD EF give 0123-4567-89AB-CDEF.
            current_guid = inputReportBuffer[2].ToString("X2") + inputReportBuffer[3].ToString("X2") + "-" + inputReportBuffer[4].ToString("X2") + inputReportBuffer[5].ToString("X2") + "-" +
                                     inputReportBuffer[6].ToString("X2") + inputReportBuffer[7].ToString("X2") + "-" + inputReportBuffer[8].ToString("X2") + inputReportBuffer[9].ToString("X2");

            // Bytes 0x02 and 0x10 give V02.10, each printed as two hex digits.
            MSPFWVersionString = "V" + inputReportBuffer[10].ToString("X2") + "." + inputReportBuffer[11].ToString("X2");
            labelMSPFWVersion.Text = MSPFWVersionString;

            
        }
        #endregion

        #region "Method - Send/Receive USB Transactions
        // this routine sends an output report to the MSP430
        // and reads an input report
        public void SendReceiveUSBTransaction()
        {
            // Nothing is exchanged during playback or without a device, so inputReportBuffer then
            // keeps its earlier contents.
            if (!Playback)
            {
                if (myDeviceDetected)
                {
                    // Zeroing the input buffer and rebuilding the output buffer on each call means
                    // callers fill command_buffer before the call and read inputReportBuffer after
                    // it.
                    InitializeInputReportBuffer();
                    InitializeOutputReportBuffer();
                    ReadAndWriteToDevice();
                }
            }
        }
        #endregion
        #region "Method - Polls"
        /// <summary>
        /// Builds a six-line list from bytes 3 to 8 of the current reply, each a decimal number
        /// followed by CRLF. It is called straight after the second poll, so these bytes come from
        /// that reply.
        /// </summary>
        private void UpdatePollListString()
        {
            PollListString = inputReportBuffer[3].ToString() + "\r\n"
                    + inputReportBuffer[4].ToString() + "\r\n"
                    + inputReportBuffer[5].ToString() + "\r\n"
                    + inputReportBuffer[6].ToString() + "\r\n"
                    + inputReportBuffer[7].ToString() + "\r\n"
                    + inputReportBuffer[8].ToString() + "\r\n";
            textBoxPollList1.Text = PollListString;
        }

        #endregion

        #region "Method - Poll Local Device"
        /// <summary>
        /// Every call fetches poll 1 and redraws. When the counter reaches 5, poll 2 is also
        /// fetched and the counter drops to 0, then the increment makes it 1. From then on, poll 2
        /// runs on every fifth call.
        /// </summary>
        private void PollLocalDevice()
        {

                GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
                // UpdateDisplay must follow the poll 1 request directly, because the poll 2
                // request below overwrites the same input buffer.
                UpdateDisplay();
                if (LocalNodePollCounter == 5)
                {
                    GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL2);
                    UpdateDisplay2();
                    // When the list is inactive, the box shows a single space instead of old
                    // values.
                    if (PollListActive)
                        UpdatePollListString();
                    else
                        textBoxPollList1.Text = " ";
                    LocalNodePollCounter = 0;
                }
                LocalNodePollCounter++;
        }

        // this routine sends the polls the device
        private void timerPollDeviceTimer_Tick(System.Object sender, System.EventArgs e)
        {
            // Ticks poll only while a device is present and PollingDevice is set. Otherwise
            // polling is switched off and stays off until PollingDevice is set true again.
            if (myDeviceDetected && PollingDevice)
                PollLocalDevice();
            else
            {
                ledPoll.Value = false;
                PollingDevice = false;
            }
        }

        #endregion

        #region "Method - Set the local channel"
        /// <summary>
        /// Manual channel steps are ignored under auto channel select. The poll timer is disabled
        /// around a fresh poll and the channel command, so the two run back to back, and it is
        /// re-enabled even when no device is present.
        /// </summary>
        private void buttonTXchan1UP_Click(object sender, System.EventArgs e)
        {
            if (!AutoChannelSelect)
            {
                timerPollDeviceTimer.Enabled = false;
                if (myDeviceDetected)
                {
                    PollLocalDevice();
                    SetLocalRadioTXChannel1UP();
                }
                timerPollDeviceTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Same sequence as the channel 1 up button, stepping channel 1 down.
        /// </summary>
        private void buttonTXchan1DN_Click(object sender, System.EventArgs e)
        {
            if (!AutoChannelSelect)
            {
                timerPollDeviceTimer.Enabled = false;
                if (myDeviceDetected)
                {
                    PollLocalDevice();
                    SetLocalRadioTXChannel1DN();
                }
                timerPollDeviceTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Same sequence, stepping the second TX channel up.
        /// </summary>
        private void buttonTXchan2UP_Click(object sender, System.EventArgs e)
        {
            if (!AutoChannelSelect)
            {
                timerPollDeviceTimer.Enabled = false;
                if (myDeviceDetected)
                {
                    PollLocalDevice();
                    SetLocalRadioTXChannel2UP();
                }
                timerPollDeviceTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Same sequence, stepping the second TX channel down.
        /// </summary>
        private void buttonTXchan2DN_Click(object sender, System.EventArgs e)
        {
            if (!AutoChannelSelect)
            {
                timerPollDeviceTimer.Enabled = false;
                if (myDeviceDetected)
                {
                    PollLocalDevice();
                    SetLocalRadioTXChannel2DN();
                }
                timerPollDeviceTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Same sequence, stepping the RX channel up.
        /// </summary>
        private void buttonRXchanUP_Click(object sender, System.EventArgs e)
        {
            if (!AutoChannelSelect)
            {
                timerPollDeviceTimer.Enabled = false;
                if (myDeviceDetected)
                {
                    PollLocalDevice();
                    SetLocalRadioRXChannelUP();
                }
                timerPollDeviceTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Same sequence, stepping the RX channel down.
        /// </summary>
        private void buttonRXchanDN_Click(object sender, System.EventArgs e)
        {
            if (!AutoChannelSelect)
            {
                timerPollDeviceTimer.Enabled = false;
                if (myDeviceDetected)
                {
                    PollLocalDevice();
                    SetLocalRadioRXChannelDN();
                }
                timerPollDeviceTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Power steps use the same disable, poll, send and re-enable order, but unlike the channel
        /// buttons they are allowed under auto channel select.
        /// </summary>
        private void buttonPApowerUP_Click(object sender, System.EventArgs e)
        {
            timerPollDeviceTimer.Enabled = false;
            if (myDeviceDetected)
            {
                PollLocalDevice();
                SetLocalRadioPAPowerUP();
            }
            timerPollDeviceTimer.Enabled = true;
        }
        /// <summary>
        /// Same sequence as power up, stepping PA power down.
        /// </summary>
        private void buttonPApowerDN_Click(object sender, System.EventArgs e)
        {
            timerPollDeviceTimer.Enabled = false;
            if (myDeviceDetected)
            {
                PollLocalDevice();
                SetLocalRadioPAPowerDN();
            }
            timerPollDeviceTimer.Enabled = true;
        }

        #endregion

        #region "Method - Sweep Display Mode"
        /// <summary>
        /// Requests scan data for the current poll_no, then advances a cycle. 1 goes to 2, and 2
        /// returns to 1 except when count reaches 10, when it goes to 3; 3 resets count and returns
        /// to 1. Poll 3 thus follows ten rounds of polls 1 and 2, and any other poll_no is
        /// requested on every tick without advancing.
        /// </summary>
        private void timerSweepTimer_Tick(System.Object sender, System.EventArgs e)
        {
           
            // tell slave to get channel list
            Get_channel_scan(poll_no);
            switch (poll_no)
            {
                case 1:
                    {
                        poll_no = 2;
                        break;
                    }
                case 2:
                    {
                        count++;
                        if (count == 10)
                        {
                            poll_no = 3;
                        }
                        else
                        {
                            poll_no = 1;
                        }
                        break;
                    }
                case 3:
                    {
                        count = 0;
                        poll_no = 1;
                        break;
                    }
            }
        }

        #endregion

        #region "Switching Between My Tabs"
        /// <summary>
        /// Runs before a tab change is committed. The warning appears only after a master session
        /// has been seen, with a device present, when SelectedIndex is neither the master nor the
        /// master summary tab. No or Cancel sets e.Cancel and keeps the current tab; Yes stops
        /// logging and playback and clears the logger LEDs.
        /// </summary>
        private void MainTabs_Selecting(System.Object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            // determine what state we are in
            // if we are in a mode other than the start up mode check if the user is
            // attempting to change.
            if (previous_op_mode == op_mode.MASTER || previous_op_mode == op_mode.MASTER_SUMMARY)
            {
                if ((myDeviceDetected && (MainTabs.SelectedIndex != MASTER_MODE_TAB)) && (MainTabs.SelectedIndex != MASTER_SUMMARY_TAB))
                {
                    DialogResult results;
                    // if usb is present and user is trying to change any tab but startup or the same tab (which do nothing) alert user
                    results = System.Windows.Forms.MessageBox.Show("                            ** CAUTION **\n" + "*** CHANGING TABS WILL SHUT DOWN THE NETWORK ***\nIs this really what you want to do?\nHit No or Cancel to remain in Master Mode", "** Warning **", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (results == System.Windows.Forms.DialogResult.No || results == System.Windows.Forms.DialogResult.Cancel)
                        e.Cancel = true;  // return back to where we are
                    else
                    {
                        if (Logging)
                            StopLogging();
                        if (Playback)
                            StopPlayback();
                        ClearLoggerLEDs();
                    }
                }
            }
        }

        // determines what mode to set
        private void TabChange(System.Object sender, System.EventArgs e)
        {
            // Every switch resets the form to 1200 by 750 and calls FirmwareUpgradeAbortDSP, then
            // enters the selected tab's mode and records it in PreviousTab; an index matching no
            // tab constant does neither.
            Size = new System.Drawing.Size(1200,750);
            FirmwareUpgradeAbortDSP();
            switch (MainTabs.SelectedIndex)
            {
                case STARTUP_MODE_TAB:
                    {
                        Startup_mode();
                        PreviousTab = STARTUP_MODE_TAB; 
                        break;
                    }
                case MASTER_MODE_TAB:
                    {
                        Master_mode();
                        PreviousTab = MASTER_MODE_TAB;
                        break;
                    }
                case MASTER_SUMMARY_TAB:
                    {
                        // Master_summary_mode then replaces the size set above with
                        // SummaryScreenSize.
                        Master_summary_mode();
                        PreviousTab = MASTER_SUMMARY_TAB;
                        break;
                    }
                case RELAY_MODE_TAB:
                    {
                        Relay_mode();
                        PreviousTab = RELAY_MODE_TAB;
                        break;
                    }
                case SPECTRUM_ANALYZER_TAB:
                    {
                        
                        SpectrumAnalyzer_mode();
                        PreviousTab = SPECTRUM_ANALYZER_TAB;
                        break;
                    }
                case SYSTEM_SETUP_TAB:
                    {
                        SystemSetupMode();
                        PreviousTab = SYSTEM_SETUP_TAB;
                        break;
                    }
                case FACTORY_TEST_TAB:
                    {
                        FactoryTestMode();
                        PreviousTab = FACTORY_TEST_TAB;
                        break;
                    }

            }
        }
        #endregion

        #region "Method - Timer Controls"
        // subroutine to turn off timers
        private void TimersOff()
        {
            // The poll timer is both stopped and disabled, the others only disabled. Startup and
            // Startup_mode call this first, so timed polls and scans pause while state is reset.
            timerPollDeviceTimer.Stop();
            timerPollDeviceTimer.Enabled = false;
            timerSweepTimer.Enabled = false;
            timerPollNetworkTimer.Enabled = false;
            timerUSBScan.Enabled = false;
            timerLayout.Enabled = false;
        }
        #endregion
        #region "Method - Start Page Mode"
        /// <summary>
        /// Going back to the start page stops all timers and closes the relay monitor windows. It
        /// also clears previous_op_mode, so later tab changes raise no master warning until a
        /// device reports master mode again.
        /// </summary>
        private void Startup_mode()
        {
            TimersOff();
            CloseAllRelayMonitorWindows();
            previous_op_mode = op_mode.NONE;
            ledPoll.Value = false;
            // force local node to do nothing if something else was going on
            InitializeDSPList();      
            SendDSPPollList(0);
            // One status poll with the timer off refreshes inputReportBuffer with the node's state
            // after the zeroed list is sent.
            GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
            // Returning to startup redraws the startup view with the current descriptions and
            // resumes USB scanning, which refreshes it.
            InitStartupView();
            // Redraws the view immediately rather than waiting for the first scan tick.
            RefreshStartupView();
            timerUSBScan.Enabled = true;
        }
        #endregion
        /// <summary>
        /// The summary tab uses the larger stored size. previous_op_mode becomes MASTER only when a
        /// device report shows master mode, so the check below follows the device rather than the
        /// last tab shown.
        /// </summary>
        private void Master_summary_mode()
        {
            Size = SummaryScreenSize;
            
            if(previous_op_mode != op_mode.MASTER)  // not from Master so need all the poll stuff
            {
            Master_mode();
            }
        }
    }
}
