/*
 * Drives a USB-attached radio unit from the main form. Each command method writes a category byte,
 * a subsystem byte, a command byte and any arguments into the shared command_buffer, then calls
 * SendReceiveUSBTransaction; getters then read their answer from inputReportBuffer, mostly byte 2.
 * Local commands address the attached unit, while network commands put a remote node's net_id from
 * net_db in byte 1. Nothing here clears command_buffer, so bytes past the ones a method writes
 * keep the previous command's values, and commands must not interleave. A polling timer walks the
 * node table one node per tick, FT_ helpers wrap the local commands for a factory test form, and a
 * second timer drives the diagram's auto layout.
 */
using System; 
using System.Drawing;
using System.Windows.Forms;

using Iocomp.Classes;
using Northwoods.Go;
using Northwoods.Go.Layout;

namespace MeldeVex
{
    internal partial class FrmMain : Form, IFormAdministrator
    {
        #region Timers

        /// <summary>
        /// Runs one layout pass per tick, but only when a relayout is pending, auto layout is on
        /// and not every document object is selected. SkipsUndoManager is set around PerformLayout
        /// so the node moves stay out of the undo history, and myPerformingLayout is raised only
        /// while the pass runs.
        /// </summary>
        private void timerLayout_Tick(object sender, EventArgs e)
        {
            if (myNeedsLayout == true && ((GoCollection)myView.Selection).Count != myView.Document.Count && AutoLayoutEnabled == true)
            {
                myPerformingLayout = true;
                myView.Document.SkipsUndoManager = true;
                this.myLayout.PerformLayout();
                myView.Document.SkipsUndoManager = false;
                // The pending flag stays set only when the pass used its whole iteration budget,
                // so the next tick carries on. With MaxIterations 50, a pass that reaches
                // iteration 50 keeps it true, while one that ends at 12 clears it. A budget of 1
                // always clears it.
                myNeedsLayout = (this.myLayout.CurrentIteration >= this.myLayout.MaxIterations && myLayout.MaxIterations > 1) ? true : false;
                myPerformingLayout = false;
            }

        }

        private void myView_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape only stops the layout timer. AutoLayoutEnabled and the switch caption stay as
            // they are, so the switch has to be turned off and on again to restart the timer.
            if (e.KeyData == Keys.Escape) timerLayout.Enabled = false;

           
        }

        /// <summary>
        /// Flips the mode from the AutoLayoutEnabled field rather than from the event's value, and
        /// updates caption, pending flag and timer together. Turning it on marks a layout as
        /// pending, so the next tick lays out at once.
        /// </summary>
        private void switchLedAutoLayout_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            if (AutoLayoutEnabled)
            {
                switchLedAutoLayout.Text = "Auto Layout OFF";
                AutoLayoutEnabled = false;
                myNeedsLayout = false;
                timerLayout.Enabled = false;
            }
            else
            {
                switchLedAutoLayout.Text = "Auto Layout ON";
                AutoLayoutEnabled = true;
                myNeedsLayout = true;
                timerLayout.Enabled = true;
            }
        }

        #endregion
        #region Public methods

        #region Send Receive USB Transactions

        
        public void SetLocalSystemResetParams()
        {
            // Only Yes sends the reset. No, Cancel and closing the box leave the unit untouched.
            DialogResult dr = MessageBox.Show(" Are you sure you want to reset all parameter? ", "Reset Parameters", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

            if (dr == DialogResult.Yes)
            {

                command_buffer[0] = SET_LOCAL_NODE;
                command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
                command_buffer[2] = SET_LOCAL_NODE_SYSTEM_RESET_PARAMS;

                SendReceiveUSBTransaction();
            }

        }

        /// <summary>
        /// Sends a four-byte set command selecting the managed network type; no other network type
        /// is set in this file.
        /// </summary>
        public void SetLocalSystemNetworkTypeManaged()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_NETWORK_TYPE;
            command_buffer[3] = SET_LOCAL_NODE_SYSTEM_NETWORK_TYPE_MANAGED;

            SendReceiveUSBTransaction();

        }

        public void GetMSPGUIDandFirmwareVersion()
        {
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = GET_GUID_AND_FIRMWARE_VERSION;

            SendReceiveUSBTransaction();
        }


        public void GetLocalSystemTemperature()
        {
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = GET_LOCAL_NODE_SYSTEM_TEMPERATURE;

            SendReceiveUSBTransaction();

            // The reply byte is read as signed, so 0xF6 gives -10 rather than 246. It is then
            // converted from Celsius to Fahrenheit: 25 gives 77 and -10 gives 14. The byte is read
            // even when the transaction failed, so a failed call shows whatever the buffer last
            // held.
            current_temperature = unchecked((sbyte)inputReportBuffer[2]);

            double temp = current_temperature * 1.8 + 32;
            labelTemp.Text = temp.ToString();

        }

        /// <summary>
        /// PollNo selects which status block the unit returns; SetOperatingMode reads the current
        /// mode from byte 2 of the POLL1 reply.
        /// </summary>
        public void GetLocalSystemPoll(byte PollNo)
        {
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = GET_LOCAL_NODE_SYSTEM_POLL;
            command_buffer[3] = PollNo;
            SendReceiveUSBTransaction();
        }

        public void GetLocalSystemUCC()
        {
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = GET_LOCAL_NODE_SYSTEM_UCC_BUFFER;

            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Sends the same three bytes as SetClearUCCbuffer.
        /// </summary>
        public void SetLocalSystemUCCReset()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_RESET_UCC;
            SendReceiveUSBTransaction();
        }


        /// <summary>
        /// Transmit channel steps use five bytes: the channel command, which of the two transmit
        /// channels, and the direction. No channel number is sent.
        /// </summary>
        public void SetLocalRadioTXChannel1UP()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_TX_CHANNEL;
            command_buffer[3] = SET_LOCAL_NODE_RADIO_TX_CHANNEL1;
            command_buffer[4] = SET_LOCAL_NODE_RADIO_TX_CHANNEL1_UP;

            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioTXChannel1DN()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_TX_CHANNEL;
            command_buffer[3] = SET_LOCAL_NODE_RADIO_TX_CHANNEL1;
            command_buffer[4] = SET_LOCAL_NODE_RADIO_TX_CHANNEL1_DN;
            SendReceiveUSBTransaction();

        }

        public void SetLocalRadioTXChannel2UP()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_TX_CHANNEL;
            command_buffer[3] = SET_LOCAL_NODE_RADIO_TX_CHANNEL2;
            command_buffer[4] = SET_LOCAL_NODE_RADIO_TX_CHANNEL2_UP;
            SendReceiveUSBTransaction();

        }

        public void SetLocalRadioTXChannel2DN()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_TX_CHANNEL;
            command_buffer[3] = SET_LOCAL_NODE_RADIO_TX_CHANNEL2;
            command_buffer[4] = SET_LOCAL_NODE_RADIO_TX_CHANNEL2_DN;
            SendReceiveUSBTransaction();

        }

        /// <summary>
        /// The receive channel has only one selector, so the direction goes in byte 3 and byte 4
        /// keeps the previous command's value.
        /// </summary>
        public void SetLocalRadioRXChannelUP()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_RX_CHANNEL;
            command_buffer[3] = SET_LOCAL_NODE_RADIO_RX_CHANNEL_UP;
            SendReceiveUSBTransaction();

        }

        public void SetLocalRadioRXChannelDN()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_RX_CHANNEL;
            command_buffer[3] = SET_LOCAL_NODE_RADIO_RX_CHANNEL_DN;
            SendReceiveUSBTransaction();


        }

        /// <summary>
        /// Unlike the channel commands, the target value is computed here from the seven-segment
        /// display, so a display of 5 sends 6. The byte cast wraps: 255 sends 0 going up, and 0
        /// sends 255 going down. The display must show the unit's current value, or the step starts
        /// from a stale number.
        /// </summary>
        public void SetLocalRadioUCCChannelUP()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_RADIO_UCC_CHANNEL;
            command_buffer[3] = (byte)(sevenSegmentIntegerUCC_master.Value.AsInteger + 1);
            SendReceiveUSBTransaction();

        }


        /// <summary>
        /// Same display-based step as above, one down; a display of 0 sends 255.
        /// </summary>
        public void SetLocalRadioUCCChannelDN()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_RADIO_UCC_CHANNEL;
            command_buffer[3] = (byte)(sevenSegmentIntegerUCC_master.Value.AsInteger - 1);
            SendReceiveUSBTransaction();

        }

        /// <summary>
        /// Same display-based stepping as the UCC channel, using the PA power display.
        /// FT_SetTXPowerUP and FT_SetTXPowerDN poll and refresh that display first for this reason.
        /// </summary>
        public void SetLocalRadioPAPowerUP()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_PA_POWER;
            command_buffer[3] = (byte)(sevenSegmentIntegerPApower.Value.AsInteger + 1);
            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioPAPowerDN()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_PA_POWER;
            command_buffer[3] = (byte)(sevenSegmentIntegerPApower.Value.AsInteger - 1);
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// mode goes out unchecked as byte 3.
        /// </summary>
        public void SetLocalRadioChannelSelectMode(byte mode)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_CHANNEL_SEL_MODE;
            command_buffer[3] = mode;
            SendReceiveUSBTransaction();

        }

        public void SetLocalRadioALORescan()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_ALO_RESCAN;
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Only the four known mode values are copied into byte 3. Any other value leaves byte 3 as
        /// the previous command left it, and the command is still sent.
        /// </summary>
        public void SendOperatingModeCommand(byte mode)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_OP_MODE;

            switch (mode)
            {
                case OPMODE_MASTER: command_buffer[3] = OPMODE_MASTER; break;
                case OPMODE_SPECTRUM_ANALYZER: command_buffer[3] = OPMODE_SPECTRUM_ANALYZER; break;
                case OPMODE_RELAY: command_buffer[3] = OPMODE_RELAY; break;
                case OPMODE_SET_UP: command_buffer[3] = OPMODE_SET_UP; break;
            }

            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Tries the mode change up to three times, confirming each try by polling the unit and
        /// comparing the low three bits of reply byte 2 with mode. For example, a reply byte 0x1A
        /// masks to 2, which confirms mode 2. A failed send goes straight to the next try without
        /// waiting. Because of the mask, a mode above 7 can never be confirmed. The method reports
        /// nothing: after three failed tries it just closes the wait form.
        /// </summary>
        public void SetOperatingMode(byte mode)
        {
            ScanningWaitForm waitform = new ScanningWaitForm();

            waitform.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            // Refresh paints the wait form now, since the retry loop below runs on the UI thread.
            waitform.Show();
            waitform.Refresh();

            for (int i = 0; i < 3; i++)
            {
                SendOperatingModeCommand(mode);
                if (USBTransactionSuccessful)
                {
                    // Pauses before the check poll so the reply reflects the mode change.
                    WaitTimer(500);

                    GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
                    if (USBTransactionSuccessful)
                    {
                        if ((inputReportBuffer[2] & 0x07) == mode) break;
                    }

                }
            }

            waitform.Close();

        }

        public void SetClearUCCbuffer()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_RESET_UCC;

            SendReceiveUSBTransaction();
        }

        public void GetMSPConfigInfo()
        {
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = GET_LOCAL_NODE_SYSTEM_MSP_CONFIG;

            SendReceiveUSBTransaction();
        }

        public void GetDSPFWVersion()
        {
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = GET_LOCAL_NODE_SYSTEM_DSP_FW_VER;

            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Returns 0 both when no device is detected and when the unit reports gain 0, so callers
        /// cannot tell these apart. Reply byte 2 is returned even if the transaction failed.
        /// </summary>
        public byte GetLocalRadioFEMGain()
        {
            if (myDeviceDetected)
            {
                command_buffer[0] = GET_LOCAL_NODE;
                command_buffer[1] = GET_LOCAL_NODE_RADIO;
                command_buffer[2] = GET_LOCAL_NODE_RADIO_FEM_GAIN;

                SendReceiveUSBTransaction();

                return inputReportBuffer[2];
            }
            else return 0;

        }

        /// <summary>
        /// Without a device, RXDiversityMode keeps its current value. Otherwise any nonzero reply
        /// byte counts as enabled.
        /// </summary>
        public void GetLocalRadioAntSelMode()
        {
            if (myDeviceDetected)
            {
                command_buffer[0] = GET_LOCAL_NODE;
                command_buffer[1] = GET_LOCAL_NODE_RADIO;
                command_buffer[2] = GET_LOCAL_NODE_RADIO_ANT_SEL_MODE;

                SendReceiveUSBTransaction();

                if (inputReportBuffer[2] == 0) RXDiversityMode = RXDiversity.DISABLED; else RXDiversityMode = RXDiversity.ENABLED;
            }
        }


        /// <summary>
        /// The reply stays in inputReportBuffer for the caller to read; nothing is decoded here.
        /// </summary>
        public void GetLocalRadioCurrentAnt()
        {
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_RADIO;
            command_buffer[2] = GET_LOCAL_NODE_RADIO_CURRENT_ANT;

            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioTXOFF()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_TX_OFF;
            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioTXON()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_TX_ON;
            SendReceiveUSBTransaction();

        }

        public void SetLocalRadioFEMGain(byte gain)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_FEM_GAIN;
            command_buffer[3] = gain;
            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioModulationCW()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_MOD_CW;
            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioModulationPackets()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_MOD_PACKETS;
            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioModulationFHSS()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_FHSS;
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Only 1 selects antenna 1; 0, 2 or any other value selects antenna 2.
        /// </summary>
        public void SetLocalRadioAntenna(byte ant)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            if (ant == 1) command_buffer[2] = SET_LOCAL_NODE_RADIO_ANT1; else command_buffer[2] = SET_LOCAL_NODE_RADIO_ANT2;

            SendReceiveUSBTransaction();
        }

        public void SetLocalRadioTXEnable(byte mode)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_TXENABLE;
            command_buffer[3] = mode;
            SendReceiveUSBTransaction();

        }

        public void SetLocalRadioRXRescan()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_RADIO;
            command_buffer[2] = SET_LOCAL_NODE_RADIO_RX_RESCAN;
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// The slider value is cast to byte, so any value over 255 wraps, and 256 sends 0.
        /// </summary>
        public void SetLocalAudioInputGain()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_AUDIO;
            command_buffer[2] = SET_LOCAL_NODE_AUDIO_INPUT_GAIN;
            command_buffer[3] = (byte)(sliderMasterAudioGain.Value.AsInteger);
            SendReceiveUSBTransaction();
        }

        public void SetLocalAudioOutputGain()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_AUDIO;
            command_buffer[2] = SET_LOCAL_NODE_AUDIO_OUTPUT_GAIN;
            command_buffer[3] = (byte)(sliderAudioVolume.Value.AsInteger);
            SendReceiveUSBTransaction();
        }

        public void SetLocalAudioDelay()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_AUDIO;
            command_buffer[2] = SET_LOCAL_NODE_AUDIO_DELAY;
            // The slider value is halved before sending: 200 sends 100, and an odd 7 sends 3, so
            // two slider steps make one step on the wire. Values of 512 and up wrap after the
            // cast.
            command_buffer[3] = (byte)(sliderAudioDelay.Value.AsInteger / 2);
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// The wire value follows the switch state, 1 for on and 0 for off. The caption is updated
        /// before the send, whether or not the send works.
        /// </summary>
        public void SetLocalAudioAGC()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_AUDIO;
            command_buffer[2] = SET_LOCAL_NODE_AUDIO_AGC;

            if (switchLedAGC.Value == true)
            {
                command_buffer[3] = 1;//AGC ON
                switchLedAGC.Text = "Compressor is ON";
            }
            else
            {
                command_buffer[3] = 0; //AGC OFF
                switchLedAGC.Text = "Compressor is OFF";
            }

            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Muting sends 1 and sets the LED blinking and lit; unmuting sends 0 and stops and clears
        /// it. Both branches set the switch's active colour to red.
        /// </summary>
        public void SetLocalAudioMute()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_AUDIO;
            command_buffer[2] = SET_LOCAL_NODE_AUDIO_MUTE;

            if (switchLedMasterAudioMute.Value == true)
            {
                switchLedMasterAudioMute.Indicator.ColorActive = Color.Red;
                command_buffer[3] = 1;
                ledAudioMute.BlinkerEnabled = true;
                ledAudioMute.Value = true;
            }
            else
            {
                switchLedMasterAudioMute.Indicator.ColorActive = Color.Red;
                ledAudioMute.BlinkerEnabled = false;
                ledAudioMute.Value = false;
                command_buffer[3] = 0;
            }

            SendReceiveUSBTransaction();
        }

        public void SetLocalAudioOutMode(byte type)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_AUDIO;
            command_buffer[2] = SET_LOCAL_NODE_AUDIO_OUT_MODE;
            command_buffer[3] = type;

            SendReceiveUSBTransaction();
        }

        public void SetLocalAudioMode(byte mode)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_AUDIO;
            command_buffer[2] = SET_LOCAL_NODE_AUDIO_MODE;
            command_buffer[3] = mode;

            SendReceiveUSBTransaction();
        }

        public void SetLocalSystemSecurity(byte type)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_NETWORK_SECURITY;
            command_buffer[3] = type;

            SendReceiveUSBTransaction();
        }

        public void SetLocalSystemMSPFirmwareUpdateMode()
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_MSP_FIRMWARE_UPDATE_MODE;

            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Both this and SetLocalSystemALOThreshold send SET_LOCAL_NODE_SYSTEM_ALO in byte 2. Here
        /// byte 3 carries mode directly; there it carries the threshold selector, with the value in
        /// byte 4.
        /// </summary>
        public void SetLocalSystemALO(byte mode)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_ALO;
            command_buffer[3] = mode;

            SendReceiveUSBTransaction();
        }

        public void SetLocalSystemALOThreshold(byte threshold)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_ALO;
            command_buffer[3] = SET_LOCAL_NODE_SYSTEM_ALO_THRESHOLD;
            command_buffer[4] = threshold;
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// true sends 1 and false sends 0 in byte 3.
        /// </summary>
        public void SetLocalSystemTXDiversity(bool state)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_TX_DIVERSITY;
            if (state) command_buffer[3] = 1; else command_buffer[3] = 0;

            SendReceiveUSBTransaction();
        }

        public void SetLocalSystemRXDiversity(bool state)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_RX_DIVERSITY;
            if (state) command_buffer[3] = 1; else command_buffer[3] = 0;


            SendReceiveUSBTransaction();
        }



        /// <summary>
        /// Registers the joining node at table slot node_number, making the slot index its net_id;
        /// Convert.ToByte throws OverflowException for numbers outside 0 to 255. Each GUID byte
        /// goes to the command and the table in one chained assignment, so the table is updated
        /// before the transaction and regardless of its result.
        /// </summary>
        private void AssignNetID(int node_number)
        {
            joining_node.net_id = Convert.ToByte(node_number);

            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = SET_NETWORK_NODE_ASSIGN_NODE_ID;

            command_buffer[2] = net_db[node_number].net_id = joining_node.net_id;

            command_buffer[3] = net_db[node_number].guid_byte0 = joining_node.guid_byte0;
            command_buffer[4] = net_db[node_number].guid_byte1 = joining_node.guid_byte1;
            command_buffer[5] = net_db[node_number].guid_byte2 = joining_node.guid_byte2;
            command_buffer[6] = net_db[node_number].guid_byte3 = joining_node.guid_byte3;
            command_buffer[7] = net_db[node_number].guid_byte4 = joining_node.guid_byte4;
            command_buffer[8] = net_db[node_number].guid_byte5 = joining_node.guid_byte5;
            command_buffer[9] = net_db[node_number].guid_byte6 = joining_node.guid_byte6;
            command_buffer[10] = net_db[node_number].guid_byte7 = joining_node.guid_byte7;

            // Threshold and uplink are copied from joining_node into the table entry without being
            // sent.
            net_db[node_number].ALO_threshold = joining_node.alo_threshold;

            net_db[node_number].ul_node_id = joining_node.uplink_node_number;


            // Builds the GUID text as four dash-separated pairs of upper-case hex bytes: bytes 01
            // 23 45 67 89 AB CD EF give "0123-4567-89AB-CDEF".
            net_db[node_number].GUIDstring =
            net_db[node_number].guid_byte0.ToString("X2") +
            net_db[node_number].guid_byte1.ToString("X2") + "-" +
            net_db[node_number].guid_byte2.ToString("X2") +
            net_db[node_number].guid_byte3.ToString("X2") + "-" +
            net_db[node_number].guid_byte4.ToString("X2") +
            net_db[node_number].guid_byte5.ToString("X2") + "-" +
            net_db[node_number].guid_byte6.ToString("X2") +
            net_db[node_number].guid_byte7.ToString("X2");


            // A GUID for which GUIDexists returns true gets current_description; any other gets a
            // null description.
            if (GUIDexists(net_db[node_number].GUIDstring)) net_db[node_number].node_description = current_description; else net_db[node_number].node_description = null;

            // Resetting the miss counter and the RSA flag lets PollActiveNodes poll the slot at
            // once, rather than dropping it or skipping it.
            net_db[node_number].missed_polls = 0;
            net_db[node_number].RSAScanRequestPending = false;


            // The frame is byte 0 SET_NETWORK_NODE, byte 1 the assign command, byte 2 the net_id
            // and bytes 3 to 10 the GUID.
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Sends one row of dsp_list, MAX_DOWNSTREAM_NODES entries starting at byte 3, each cast to
        /// a byte. Remote nodes are addressed by node_number itself, which is the value AssignNetID
        /// stores as net_id. Any exception, from an out-of-range row or from the transaction, is
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        private void SendDSPPollList(int node_number)
        {
            try
            {
                // 0 and the master node number both mean the local master: the list goes out as a
                // local parameter set, taken from row 0 of dsp_list.
                if (node_number == MASTER_NODE_NUMBER || node_number == 0)
                {
                    node_number = 0;
                    command_buffer[0] = SET_LOCAL_NODE;
                    command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
                    command_buffer[2] = SET_LOCAL_NODE_SYSTEM_POLL_LIST;
                }
                else
                {
                    command_buffer[0] = SET_NETWORK_NODE;
                    command_buffer[1] = (byte)node_number;
                    command_buffer[2] = SET_NETWORK_NODE_UPDATE_DSP_LIST;
                }

                for (int i = 0; i < MAX_DOWNSTREAM_NODES; i++) command_buffer[3 + i] = (byte)dsp_list[node_number, i];

                SendReceiveUSBTransaction();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Addresses whichever node current_polled_node points at, so callers must set that index
        /// first. A poll_no other than POLL_1 or POLL_2 leaves byte 3 as the previous command left
        /// it.
        /// </summary>
        private void PollNetworkDevice(int poll_no)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[current_polled_node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_POLL;

            switch (poll_no)
            {
                case SET_NETWORK_NODE_POLL_1:
                    command_buffer[3] = SET_NETWORK_NODE_POLL_1;
                    break;
                case SET_NETWORK_NODE_POLL_2:
                    command_buffer[3] = SET_NETWORK_NODE_POLL_2;
                    break;
            }

            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Records the requested gain as the node's target before sending, and raises the node's
        /// pending flag after the send whether or not it worked.
        /// </summary>
        public void SetNetworkAudioGain(int audio_volume, int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_AUDIO;
            command_buffer[3] = SET_NETWORK_NODE_AUDIO_GAIN;
            command_buffer[4] = (byte)audio_volume;

            net_db[node].target_audio_output_gain = audio_volume;
            SendReceiveUSBTransaction();

            if (net_db[node].audio_volume_command_pending == false)
            {
                net_db[node].audio_volume_command_pending = true;
            }
        }

        /// <summary>
        /// Unlike the other network audio setters, the pending flag here is one form-wide field,
        /// not per node, and no target value is stored. Only DelayMode 1 sends 1; anything else
        /// sends 0.
        /// </summary>
        public void SetNetworkDelayMode(int DelayMode, int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_AUDIO;
            command_buffer[3] = SET_NETWORK_NODE_AUDIO_DELAY_MODE;

            if (DelayMode == 1) command_buffer[4] = 1; else command_buffer[4] = 0;
            SendReceiveUSBTransaction();

            if (audio_delay_mode_command_pending == false)
            {
                audio_delay_mode_command_pending = true;
            }
        }

        /// <summary>
        /// The target is stored before the mode is checked. 1 maps to both outputs, 2 to left and 3
        /// to right; any other value is still sent, with byte 4 left over from the previous
        /// command.
        /// </summary>
        public void SetNetworkAudioOutConnector(int Mode, int node)
        {
            net_db[node].target_audio_out_mode = Mode;

            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_AUDIO;
            command_buffer[3] = SET_NETWORK_NODE_AUDIO_OUT_MODE;

            switch (Mode)
            {
                case 1:
                    command_buffer[4] = SET_NETWORK_NODE_AUDIO_OUT_LEFT_AND_RIGHT;
                    break;
                case 2:
                    command_buffer[4] = SET_NETWORK_NODE_AUDIO_OUT_LEFT;
                    break;
                case 3:
                    command_buffer[4] = SET_NETWORK_NODE_AUDIO_OUT_RIGHT;
                    break;
            }
            SendReceiveUSBTransaction();

            if (net_db[node].audio_out_connector_command_pending == false)
            {
                net_db[node].audio_out_connector_command_pending = true;
            }
        }

        /// <summary>
        /// audio_delay is cast to a byte on the wire but kept whole as the target, so 300 is sent
        /// as 44 while 300 is stored.
        /// </summary>
        public void SetNetworkAudioDelay(int audio_delay, int node)
        {
            net_db[node].target_audio_delay = audio_delay;
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_AUDIO;
            command_buffer[3] = SET_NETWORK_NODE_AUDIO_DELAY;
            command_buffer[4] = (byte)audio_delay;

            SendReceiveUSBTransaction();

            if (net_db[node].audio_delay_command_pending == false)
            {
                net_db[node].audio_delay_command_pending = true;
            }
        }

        /// <summary>
        /// Remote PA power steps by a command alone, with no value taken from a display.
        /// </summary>
        public void SetNetworkPAPowerUP(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_PA_POWER_UP;

            SendReceiveUSBTransaction();
        }

        public void SetNetworkPAPowerDN(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_PA_POWER_DOWN;

            SendReceiveUSBTransaction();
        }

        public void SetNetworkTXEnable(bool Enabled, int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_TX_ENABLE;
            if (Enabled) command_buffer[4] = 1; else command_buffer[4] = 0;

            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// TXchan names which transmit channel to step; no channel number is sent.
        /// </summary>
        public void SetNetworkTXChanUP(byte TXchan, int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_TX_CHAN_UP;
            command_buffer[4] = TXchan;
            SendReceiveUSBTransaction();

        }
        public void SetNetworkTXChanDOWN(byte TXchan, int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_TX_CHAN_DOWN;
            command_buffer[4] = TXchan;
            SendReceiveUSBTransaction();

        }

        public void SetNetworkReScan(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_RX_RESCAN;
            SendReceiveUSBTransaction();

        }

        public void SetNetworkALO_OFF(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_ALO;
            command_buffer[3] = SET_NETWORK_NODE_ALO_OFF;
            SendReceiveUSBTransaction();

        }

        public void SetNetworkALO_ON(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_ALO;
            command_buffer[3] = SET_NETWORK_NODE_ALO_ON;
            SendReceiveUSBTransaction();

        }

        /// <summary>
        /// Stores the requested threshold as the node's target, sends it in byte 4, and raises the
        /// node's ALO threshold pending flag after the send.
        /// </summary>
        public void SetNetworkALO_threshold(byte thresh, int node)
        {
            net_db[node].target_ALO_threshold = thresh;
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_ALO;
            command_buffer[3] = SET_NETWORK_NODE_ALO_THRESHOLD;
            command_buffer[4] = thresh;

            SendReceiveUSBTransaction();

            if (net_db[node].ALO_threshold_command_pending == false)
            {
                net_db[node].ALO_threshold_command_pending = true;
            }

        }

        public void SetNetworkALO_RescanRequest(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_ALO;
            command_buffer[3] = SET_NETWORK_NODE_ALO_RESCAN_REQUEST;
            SendReceiveUSBTransaction();

        }

        /// <summary>
        /// After the send, the node is marked RSA-scan pending. PollActiveNodes then skips it,
        /// without counting misses, until the flag is cleared; AssignNetID is one place that clears
        /// it. WaitCount is set to 5.
        /// </summary>
        public void SetNetworkRSAScanRequest(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_RSA_SCAN;
            SendReceiveUSBTransaction();
            net_db[node].RSAScanRequestPending = true;
            WaitCount = 5;
        }

        public void SetNetworkChannelSelectMode(int node, int mode)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_CHAN_SELECT_MODE;
            command_buffer[4] = (byte)mode;
            SendReceiveUSBTransaction();

        }

        public void SetNetworkResetParams(int node)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_SYSTEM;
            command_buffer[3] = SET_NETWORK_NODE_SYSTEM_RESET_PARAMS;
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// enabled sends 1 and disabled sends 0 in byte 4.
        /// </summary>
        public void SetNetworkRxDiversity(int node, bool enabled)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_RADIO;
            command_buffer[3] = SET_NETWORK_NODE_RADIO_RX_DIVERSITY;

            if (enabled) command_buffer[4] = 1; else command_buffer[4] = 0;
            SendReceiveUSBTransaction();
        }

        public void SetNetworkRPT(int node, bool enabled)
        {
            command_buffer[0] = SET_NETWORK_NODE;
            command_buffer[1] = net_db[node].net_id;
            command_buffer[2] = SET_NETWORK_NODE_SYSTEM;
            command_buffer[3] = SET_NETWORK_NODE_SYSTEM_RPT;
            if (enabled) command_buffer[4] = 1; else command_buffer[4] = 0;
            SendReceiveUSBTransaction();
        }

        /// <summary>
        /// Only state 1 turns the clock output on; any other value sends 0.
        /// </summary>
        private void SetMCLKOut(int state)
        {
            command_buffer[0] = SET_LOCAL_NODE;
            command_buffer[1] = SET_LOCAL_NODE_SYSTEM;
            command_buffer[2] = SET_LOCAL_NODE_SYSTEM_MCLK;
            if (state == 1) command_buffer[3] = 1; else command_buffer[3] = 0;
            SendReceiveUSBTransaction();
        }

        #endregion
        #region loopback

        /// <summary>
        /// Run flag for the loopback test: FT_SetDSPLoopbackTest runs while it is true, and
        /// FT_ToggleDSPLoopback clears it to stop a running test.
        /// </summary>
        public bool DSPLoopbackEnabled { get; set; }


        public void FT_StartUp()
        {
            MainTabs.SelectedIndex = SYSTEM_SETUP_TAB;
        }

        /// <summary>
        /// Turning the test on runs it synchronously, so this call returns only when the test ends.
        /// A second toggle during the run, delivered through DoEvents, clears the flag, and the
        /// loop exits after its current round.
        /// </summary>
        public void FT_ToggleDSPLoopback()
        {
            if (DSPLoopbackEnabled)
            {
                DSPLoopbackEnabled = false;
            }

            else
            {
                DSPLoopbackEnabled = true;
                FT_SetDSPLoopbackTest();
            }
        }

        public bool FT_GetDSPLoopbackEnabled()
        {
            return DSPLoopbackEnabled;
        }

        public void FT_SetDSPLoopbackTest()
        {
            // Form.ActiveForm must be the factory test form when this is called; otherwise
            // factoryTestForm is null and the first LED access throws.
            FactoryTestForm factoryTestForm = Form.ActiveForm as FactoryTestForm;

            int i = 0;
            int count_sent = 0;
            int count_received = 0;
            int count_dropped = 0;
            float percentage_difference = 0;
            bool Transaction = true;

            // Every pattern byte is 0x55. Byte 0 is replaced by the DSP_LOOPBACK opcode, so only
            // bytes 1 to 15 carry the pattern, and each is written to both command_buffer and
            // bytesSent.
            byte[] loopbackPattern = new byte[16];

            for (i = 0; i < 16; i++)
            {
                loopbackPattern[i] = 0x55;
            }

            // TimersOff runs before the loop, and nothing here turns the timers back on after the
            // test.
            TimersOff();

            factoryTestForm.ledDSPLoopback.Indicator.ColorActive = Color.Lime;

            // The loop stops after 10000 rounds or when DSPLoopbackEnabled is cleared.
            while ((count_sent < 10000) && (Transaction != false) && DSPLoopbackEnabled)
            {


                count_sent++;
                bytesSent[0] = command_buffer[0] = DSP_LOOPBACK;

                for (i = 1; i < 16; i++)
                {
                    bytesSent[i] = command_buffer[i] = loopbackPattern[i];
                }
                factoryTestForm.labelSent.Text = "Sent: " + count_sent.ToString();

                SendReceiveUSBTransaction();
                // A round counts only if the transaction succeeded and SendReceiveMatch returns
                // true. Once any round fails, the LED turns red and stays red for the rest of the
                // run, since nothing sets it back to lime.
                if (transaction_successful && SendReceiveMatch())
                {
                    count_received++;
                    DSPLoopbackEnabled = true;
                    factoryTestForm.ledDSPLoopback.Value = true;
                    factoryTestForm.labelReceived.Text = "Received: " + count_received.ToString();
                }
                else
                {
                    factoryTestForm.ledDSPLoopback.Indicator.ColorActive = Color.Red;
                }
                count_dropped = count_sent - count_received;
                factoryTestForm.labelDifference.Text = "Difference: " + count_dropped.ToString();

                // The dropped share is count_dropped divided by count_sent, shown as a percentage:
                // 3 dropped of 200 sent gives 0.015, about 1.50 % depending on culture. count_sent
                // is already at least 1 here, so the divisor is never zero.
                percentage_difference = ((float)count_dropped / (float)count_sent);
                factoryTestForm.labelPercentDiff.Text = "Dropped: " + percentage_difference.ToString("p");

                // DoEvents lets the form repaint the counters and handle clicks, including the
                // toggle that ends the run.
                Application.DoEvents();
            };

            DSPLoopbackEnabled = false;
            factoryTestForm.ledDSPLoopback.Value = false;
        }

        public void FT_SetAnt1()
        {
            SetLocalRadioAntenna(1);
        }

        public void FT_SetAnt2()
        {
            SetLocalRadioAntenna(2);
        }

        public void FT_SetChannelSelectMode(byte mode)
        {
            SetLocalRadioChannelSelectMode(mode);
        }

        public void FT_SetTXCHUp()
        {
            SetLocalRadioTXChannel1UP();
        }

        public void FT_SetTXCHDn()
        {
            SetLocalRadioTXChannel1DN();
        }

        /// <summary>
        /// Each getter polls the unit, refreshes the display through UpdateDisplay, then reads the
        /// value back from a display control or field. It therefore returns whatever UpdateDisplay
        /// wrote.
        /// </summary>
        public Int32 FT_GetTxCh()
        {
            GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
            UpdateDisplay();
            return sevenSegmentIntegerTXchannel1.Value.AsInteger;
        }

        /// <summary>
        /// The display is refreshed first because SetLocalRadioPAPowerUP computes the next power
        /// from it; the same holds for the step down below.
        /// </summary>
        public void FT_SetTXPowerUP()
        {
            GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
            UpdateDisplay();
            SetLocalRadioPAPowerUP();
        }

        public void FT_SetTXPowerDN()
        {
            GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
            UpdateDisplay();
            SetLocalRadioPAPowerDN();
        }

        public int FT_GetTXPower()
        {
            GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
            UpdateDisplay();
            return sevenSegmentIntegerPApower.Value.AsInteger;
        }

        public int FT_GetAnt()
        {
            GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
            UpdateDisplay();
            // current_antenna is read only after the poll and UpdateDisplay.
            return current_antenna;
        }

        public void FT_SetModCW()
        {
            SetLocalRadioModulationCW();
        }

        public void FT_SetModPackets()
        {
            SetLocalRadioModulationPackets();
        }

        public void FT_SetModFHSS()
        {
            SetLocalRadioModulationFHSS();
        }

        public void FT_SetModOff()
        {
            SetLocalRadioTXOFF();
        }

        public void FT_SetFEMGain(byte gain)
        {
            SetLocalRadioFEMGain(gain);
        }

        public byte FT_GetFEMGain()
        {
            return GetLocalRadioFEMGain();
        }

        /// <summary>
        /// The LED on the test form holds the state: a dark LED turns the clock output on, and a
        /// lit one turns it off. As in FT_SetDSPLoopbackTest, Form.ActiveForm must be the
        /// FactoryTestForm, or the LED access throws.
        /// </summary>
        public void FT_ToggleMCLKOut()
        {
            FactoryTestForm factoryTestForm = Form.ActiveForm as FactoryTestForm;
            if (factoryTestForm.ledMCLKOut.Value == false)
            {
                factoryTestForm.ledMCLKOut.Value = true;
                SetMCLKOut(1);
            }
            else
            {
                factoryTestForm.ledMCLKOut.Value = false;
                SetMCLKOut(0);
            }
        }
        #endregion
        #endregion
        #region Private methods


        /// <summary>
        /// Polls for UCC packets and then one network node per tick when a device is detected or
        /// Playback is set. The | evaluates both operands but gives the same result as ||.
        /// Otherwise it clears the poll LED and PollingDevice.
        /// </summary>
        private void timerPollNetworkTimer_Tick(object sender, EventArgs e)
        {
            if (myDeviceDetected | Playback == true)
            {
                PollForUCCPackets();
                PollActiveNodes();
            }
            else
            {
                ledPoll.Value = false;
                PollingDevice = false;
            }
        }

        // This should only be called within the timer tick event;

        void PollActiveNodes()
        {
            // Continues only when FindNextActiveNode returns a value below MAX_NETWORK_NODES. From
            // there it works on current_polled_node, not on the returned value.
            if (FindNextActiveNode() < MAX_NETWORK_NODES)
            {
                // A node that has reached MAX_MISSED_POLLS_ALLOWED is removed instead of polled. A
                // node with an RSA scan pending is neither polled nor charged a miss.
                if (net_db[current_polled_node].missed_polls < MAX_MISSED_POLLS_ALLOWED)
                {
                    if (net_db[current_polled_node].RSAScanRequestPending == false)
                    {

                        // perform poll 1
                        PollNetworkDevice(SET_NETWORK_NODE_POLL_1);

                        // perform poll 2 in following conditions:
                        // a) poll list handling is active, or
                        // b) the event every 100 polls is triggered
                        if (PollListActive || (net_db[current_polled_node].PollCounter > 100))
                            PollNetworkDevice(SET_NETWORK_NODE_POLL_2);

                        // update polling counter
                        if (net_db[current_polled_node].PollCounter > 100)
                            net_db[current_polled_node].PollCounter = 0;

                        // The selected node's parameters are refreshed right after its polls.
                        if (current_polled_node == selected_node) UpdateNodeParameters(current_polled_node);

                        // missed_polls rises by one for each round sent here, so it has to be
                        // cleared when the node replies, or the node is removed after
                        // MAX_MISSED_POLLS_ALLOWED rounds.
                        net_db[current_polled_node].missed_polls++;
                    }
                }
                else
                {
                    DeAssignNetID(current_polled_node);

                    // Moves past the removed slot. An index below MAX_NETWORK_NODES goes up by
                    // one, so it can reach MAX_NETWORK_NODES itself, and only from there does it
                    // wrap, to 1, never to 0.
                    if (current_polled_node < MAX_NETWORK_NODES) current_polled_node++; else current_polled_node = 1;
                }
            }
        }

        /// <summary>
        /// Counts occupied slots, those with a nonzero net_id, over indexes 1 to MAX_NETWORK_NODES
        /// - 2. Slot 0 and the last slot are never counted, so with MAX_NETWORK_NODES 32 only slots
        /// 1 to 30 are checked.
        /// </summary>
        private void GetNumberOfActiveNodes()
        {
            NumberOfActiveNodes = 0;

            for (int i = 1; i < MAX_NETWORK_NODES - 1; i++)
            {
                if (net_db[i].net_id != 0x00)
                    NumberOfActiveNodes++;
            }

        }
        #endregion
    }
}
