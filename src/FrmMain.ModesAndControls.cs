/*
 * Switches the attached USB radio device between its operating modes (master, relay, spectrum
 * analyzer, setup and factory test) and forwards the form's buttons, switches and sliders to
 * device commands. Most handlers do nothing unless myDeviceDetected is set, and many follow a
 * command by reading fields of the shared 64-byte inputReportBuffer, so they depend on the
 * previous call leaving the device reply there. Session logging writes successive copies of
 * inputReportBuffer to a file, and playback reads them back into the same buffer. The BSL_ methods
 * fill outputReportBuffer with bootloader commands for the MSP firmware download and exchange them
 * with the device. The WaitTimer methods give a blocking or polled delay through the
 * WaitTimerTimeout flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Classes;

namespace MeldeVex
{
    internal partial class FrmMain : Form, IFormAdministrator
    {
        /// <summary>
        /// Enters master mode along one of two paths. During playback, unless the previous tab was
        /// already the summary tab, it resets the network and link databases and starts the poll
        /// timers without sending any device command. Otherwise it runs when a device is present
        /// and the previous mode was not master, or when RAClient is connected. It then also puts
        /// the device into master mode, sends the DSP poll list and seeds the gain slider from the
        /// device reply.
        /// </summary>
        private void Master_mode()
        {
            // The previous-tab test keeps playback from resetting the databases again when the
            // summary tab is re-entered.
            if (Playback && PreviousTab != MASTER_SUMMARY_TAB)
            {
                // Timers are stopped before the shared databases are cleared, so that no poll tick
                // sees them half reset.
                TimersOff();
                my_op_mode = op_mode.MASTER;
                previous_op_mode = op_mode.MASTER;
                InitSummaryScreen();
                // Sets the wait flag to expired, so that a caller polling WaitTimerTimeout is not
                // held on an old wait.
                WaitTimerTimeout = true;
                InitNetDB();
                ClearLinkDatabase();
                // Clears the 64-byte reply buffer, so that readers see no stale values from the
                // previous mode.
                for (int i = 0; i < 64; i++)
                    inputReportBuffer[i] = 0x00;
                NetworkMonitor_init();
                InitializeDSPList();
                // Zeroes the gain slider because no device reply exists during playback.
                sliderMasterAudioGain.Value = 0;
                PollingDevice = true;
                PollingActiveNodes = true;
                timerPollNetworkTimer.Enabled = true;
                timerLayout.Enabled = true;
                timerPollDeviceTimer.Enabled = true;
            }
            else if ((myDeviceDetected && (previous_op_mode != op_mode.MASTER)) || RAClient.Connected)
            {
                my_op_mode = op_mode.MASTER;
                previous_op_mode = op_mode.MASTER;
                current_polled_node = 0;
                mod_cw = false;
                sliderMasterAudioGain.Value = 0;
                InitSummaryScreen();
                TimersOff();
                WaitTimerTimeout = true;
                InitNetDB();
                ClearLinkDatabase();
                for (int i = 0; i < 64; i++)
                    inputReportBuffer[i] = 0x00;
                // Reads the local node's GUID and description into current_guid and
                // current_description. When the GUID is known, they become entry 0 of net_db.
                Get_MSP_GUID();
                if (GUIDexists(current_guid))
                {
                    net_db[0].node_description = current_description;
                    net_db[0].GUIDstring = current_guid;
                }
                NetworkMonitor_init();
                // Unlike the playback path, this path commands the device into master mode and
                // clears its UCC buffer before polling begins.
                SetOperatingMode(OPMODE_MASTER);
                SetClearUCCbuffer();
                InitializeDSPList();
                SendDSPPollList(0);
                GetLocalSystemPoll(GET_LOCAL_NODE_SYSTEM_POLL1);
                // Reads byte 12 of the reply left by the system poll just sent. This overwrites
                // the zero set a few lines earlier.
                sliderMasterAudioGain.Value = inputReportBuffer[12];
                PollingDevice = true;
                PollingActiveNodes = true;
                timerPollNetworkTimer.Enabled = true;
                timerLayout.Enabled = true;
                timerPollDeviceTimer.Enabled = true;
                GetLocalSystemTemperature();
            }
        }
        /// <summary>
        /// Enters relay mode by stopping the timers and closing every relay monitor window. If a
        /// device is present, it sets relay mode on the device and loads the volume and delay
        /// sliders from that reply. Without a device, it only turns the poll LED off.
        /// </summary>
        private void Relay_mode()
        {
            TimersOff();
            CloseAllRelayMonitorWindows();
            previous_op_mode = op_mode.RELAY;
            if (myDeviceDetected)
            {
                mod_cw = false;
                TimersOff();
                PollingDevice = true;
                SetOperatingMode(OPMODE_RELAY);
                // These reads rely on SetOperatingMode(OPMODE_RELAY) leaving the device reply in
                // inputReportBuffer.
                sliderAudioVolume.Value = inputReportBuffer[12];
                // The delay byte is doubled for the slider; a reply byte of 25 gives a slider
                // value of 50.
                sliderAudioDelay.Value = inputReportBuffer[10] << 1;
                Get_MSP_GUID();
                // The temperature is read only when the GUID just fetched is known.
                if (GUIDexists(current_guid))
                    GetLocalSystemTemperature();
                timerPollDeviceTimer.Enabled = true;
            }
            else
                ledPoll.Value = false;
        }
        /// <summary>
        /// Enters spectrum analyzer mode. It clears the channel scan array before the sweep timer
        /// starts, so that the first sweep begins from empty results.
        /// </summary>
        private void SpectrumAnalyzer_mode()
        {
            TimersOff();
            CloseAllRelayMonitorWindows();
            previous_op_mode = op_mode.INTRUMENTATION;
            if (myDeviceDetected)
            {
                TimersOff();
                mod_cw = false;
                ClearChannelScanArray();
                SetOperatingMode(OPMODE_SPECTRUM_ANALYZER); 
                timerSweepTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Enters setup mode. It loads the configuration file, reads the MSP and DSP firmware
        /// versions for display, then commands setup mode, reads the antenna select mode, turns the
        /// transmitter off and starts device polling.
        /// </summary>
        private void SystemSetupMode()
        {
            TimersOff();
            CloseAllRelayMonitorWindows();
            previous_op_mode = op_mode.TX_TEST;
            if (myDeviceDetected)
            {
                ABconfig.LoadConfigFile();
                mod_cw = false;
                mod_packets = false;
                TimersOff();
                GetMSPConfigInfo();
                // Each version byte is shown in hex with at least one digit; reply bytes 0x01 and
                // 0x05 give "V 1.5".
                MSPFWVersionString = "V " + inputReportBuffer[10].ToString("X1") + "." + inputReportBuffer[11].ToString("X1");
                labelMSPFWVersion.Text = MSPFWVersionString;
                GetDSPFWVersion();
                // Unlike GetMSPConfigInfo, the DSP version request needs this extra transaction
                // before bytes 2 and 3 of inputReportBuffer hold the reply.
                SendReceiveUSBTransaction();
                DSPFWVersionString = "V " + inputReportBuffer[2].ToString("X1") + "." + inputReportBuffer[3].ToString("X1");
                labelDSPFWVersion.Text = DSPFWVersionString;
                SetOperatingMode(OPMODE_SET_UP);
                GetLocalRadioAntSelMode();
                SetLocalRadioTXOFF();
                UpdateDisplay();
                PollingDevice = true;
                timerPollDeviceTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Does the same as setup mode without the device check, configuration load or version
        /// reads, and also reads the FEM gain.
        /// </summary>
        private void FactoryTestMode()
        {
            previous_op_mode = op_mode.TX_TEST;
            mod_cw = false;
            mod_packets = false;
            TimersOff();
            SetOperatingMode(OPMODE_SET_UP);
            GetLocalRadioFEMGain();
            GetLocalRadioAntSelMode();
            SetLocalRadioTXOFF();
            UpdateDisplay();
            PollingDevice = true;
            timerPollDeviceTimer.Enabled = true;
        }
        /// <summary>
        /// Polls the device first, then asks for CW modulation. The mod flags change only when the
        /// transaction reports success, so the display keeps following the device.
        /// </summary>
        private void buttonModCW_Click(object sender, EventArgs e)
        {
            if (myDeviceDetected)
            {
                PollLocalDevice();
                SetLocalRadioModulationCW();
                if (transaction_successful)
                {
                    mod_cw = true;
                    mod_packets = false;
                    UpdateDisplay();
                }
            }
        }
        private void buttonModPackets_Click(object sender, EventArgs e)
        {
            if (myDeviceDetected)
            {
                PollLocalDevice();
                SetLocalRadioModulationPackets();
                if (transaction_successful)
                {
                    mod_cw = false;
                    mod_packets = true;
                    UpdateDisplay();
                }
            }
        }
        /// <summary>
        /// Turning the transmitter on marks packet modulation as active in the display flags.
        /// </summary>
        private void buttonTxON_Click(object sender, EventArgs e)
        {
            if (myDeviceDetected)
            {
                PollLocalDevice();
                SetLocalRadioTXON();
                if (transaction_successful)
                {
                    mod_cw = false;
                    mod_packets = true;
                    UpdateDisplay();
                }
            }
        }
        /// <summary>
        /// Sends one more USB transaction after the TX-off command and then checks
        /// transaction_successful before clearing both modulation flags.
        /// </summary>
        private void buttonTX_OFF_Click(object sender, EventArgs e)
        {
            if (myDeviceDetected)
            {
                PollLocalDevice();
                SetLocalRadioTXOFF();
                SendReceiveUSBTransaction();
                if (transaction_successful)
                {
                    mod_cw = false;
                    mod_packets = false;
                    UpdateDisplay();
                }
            }
        }
        /// <summary>
        /// The master-tab channel and PA power buttons reuse the handlers of the matching buttons
        /// elsewhere on the form.
        /// </summary>
        private void buttonTxCh1UpMaster_Click(object sender, EventArgs e)
        {
            buttonTXchan1UP_Click(sender, e);
        }
        private void buttonTxCh1DnMaster_Click(object sender, EventArgs e)
        {
            buttonTXchan1DN_Click(sender, e);
        }
        private void buttonTxCh2UpMaster_Click(object sender, EventArgs e)
        {
            buttonTXchan2UP_Click(sender, e);
        }
        private void buttonTxCh2DnMaster_Click(object sender, EventArgs e)
        {
            buttonTXchan2DN_Click(sender, e);
        }
        private void buttonPAPowUpMaster_Click(object sender, EventArgs e)
        {
            buttonPApowerUP_Click(sender, e);
        }
        private void buttonPAPowDnMaster_Click(object sender, EventArgs e)
        {
            buttonPApowerDN_Click(sender, e);
        }
        private void UpdateMasterInputGainLocal()
        {
            if (myDeviceDetected)
                SetLocalAudioInputGain();
        }
        /// <summary>
        /// The input gain is sent once, when the mouse or key is released, and not on every slider
        /// step.
        /// </summary>
        private void sliderMasterAudioGain_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateMasterInputGainLocal();
        }
        private void sliderMasterAudioGain_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateMasterInputGainLocal();
        }
        private void UpdateAudioOutputVolumeLocal()
        {
            if (myDeviceDetected)
                SetLocalAudioOutputGain();
        }
        private void sliderAudioVolume_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateAudioOutputVolumeLocal();
        }

        private void sliderAudioVolume_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateAudioOutputVolumeLocal();
        }
        private void UpdateAudioDelayLocal()
        {
            if (myDeviceDetected)
                SetLocalAudioDelay();
        }
        private void sliderAudioDelay_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateAudioDelayLocal();
        }

        private void sliderAudioDelay_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateAudioDelayLocal();
        }

        /// <summary>
        /// Shows the demo node dialog; on OK it adds a relay node under a random number. The
        /// dialog's uplink value, with 0 taken as the master node number, is set after the node has
        /// been added.
        /// </summary>
        private void buttonAddDemoNode_Click(object sender, EventArgs e)
        {
            var NewNode = new DemoNodeForm();
            NewNode.StartPosition = FormStartPosition.CenterScreen;
            if (NewNode.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                var rnd = new Random();
                var range = 100;
                int demoNodeNumber = rnd.Next(range);
                AddNewRelayNode(demoNodeNumber, 1);
                // A random node number in 0 to 99 identifies the demo relay node; duplicates are possible.
                if (NewNode.UplinkNode == 0)
                    NewNode.UplinkNode = MASTER_NODE_NUMBER;
            }
        }

        /// <summary>
        /// Saves the configuration file whenever the form closes, whatever the close reason.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ABconfig.SaveConfigFile();
        }
        /// <summary>
        /// Marks the node description unsaved only for user edits on the startup tab, and not for
        /// text set while the system initializes.
        /// </summary>
        private void textBoxNodeDescription_TextChanged(object sender, EventArgs e)
        {
            if (!InitializingSystem && (MainTabs.SelectedIndex == STARTUP_MODE_TAB))
            {
                NodeDescriptionSaved = false;
            }
        }

        private void switchLedAGC_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            if (myDeviceDetected)
            {
                SetLocalAudioAGC();
            }
        }
        private void switchLedMasterAudioMute_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            if (myDeviceDetected)
                SetLocalAudioMute();
        }

        private void switchLedCreateMonitorWindow_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            CreateRelayMonitorWindow(selected_node);
        }

        /// <summary>
        /// The switch's off state opens the network to unregistered nodes, and its on state secures
        /// it. The label and the device security command follow the same choice.
        /// </summary>
        private void switchLedAllowUnregistered_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            if (switchLedAllowUnregistered.Value == false)
            {
                UnregisteredNodesAllowed = true;
                switchLedAllowUnregistered.Text = "Open \nNetwork";
                SetLocalSystemSecurity(SET_LOCAL_NODE_SYSTEM_NETWORK_SECURITY_OPEN);
            }
            else
            {
                UnregisteredNodesAllowed = false;
                switchLedAllowUnregistered.Text = "Secure Network";
                SetLocalSystemSecurity(SET_LOCAL_NODE_SYSTEM_NETWORK_SECURITY_SECURE);
            }
        }

        /// <summary>
        /// Runs the MSP firmware upgrade: confirm, command the device into its bootloader, wait for
        /// it to re-enumerate, then show the download dialog modally. Afterwards it reinitializes
        /// the network monitor and returns to the start tab, which re-runs the tab's mode setup.
        /// </summary>
        private void switchLedMSPFirmwareUpgrade_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            if (myDeviceDetected)
            {
                var result = DialogResult.None;
                TimersOff();
                var MSPConfirmWindow = new FirmwareUpgradeMSP();
                MSPConfirmWindow.StartPosition = FormStartPosition.CenterParent;
                // Any result other than Cancel goes ahead with the upgrade.
                result = MSPConfirmWindow.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    var MSPRestart = new USBConnectionRestart();
                    MSPRestart.StartPosition = FormStartPosition.CenterScreen;
                    MSPRestart.Show();
                    // Refresh paints the notice now, because the wait loops below keep the UI
                    // thread busy and no paint message would be handled.
                    MSPRestart.Refresh();
                    SetLocalSystemMSPFirmwareUpdateMode();
                    // Gives the device two seconds to leave the running firmware before bootloader
                    // detection starts.
                    WaitTimer(2000);
                    // Waits up to 30 s for the board to re-enumerate as a bootloader device;
                    // if it never appears, the upgrade is given up and the start page shown.
                    int bslWaits = 0;
                    do // wait for Device to restart in BSL mode
                    {
                        System.Threading.Thread.Sleep(100);
                    } while (!FindMSPBSLDevices() && ++bslWaits < 300);
                    MSPRestart.Close();
                    MSPRestart.Dispose();
                    if (NumberOfMSPBSLDevicesFound == 0)
                    {
                        MessageBox.Show("The device did not restart in its bootloader.", "MSP Firmware Upgrade");
                        MainTabs.SelectedIndex = STARTUP_MODE_TAB;
                        TabChange(this, EventArgs.Empty);
                        return;
                    }
                    var MSPFWDLWindow = new FirmwareUpgradeMSPDownload(this);
                    // Keeps the open download window in mspDownloadWindows so that
                    // FirmwareUpgradeAbortMSP can reach it while the dialog runs.
                    mspDownloadWindows.Add(MSPFWDLWindow);
                    MSPFWDLWindow.StartPosition = FormStartPosition.CenterParent;
                    TimersOff();
                    // FWUpgradeInProgress stays set only while the download dialog is open.
                    FWUpgradeInProgress = true;
                    MSPFWDLWindow.ShowDialog();
                    mspDownloadWindows.Remove(MSPFWDLWindow);
                    FWUpgradeInProgress = false;
                    NetworkMonitor_init();
                    MainTabs.SelectedIndex = STARTUP_MODE_TAB;
                    TabChange(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Runs the DSP firmware upgrade. After confirmation, it shows the download dialog modally
        /// and disposes it once closed. Unlike the MSP path, it neither restarts the device nor
        /// changes tabs.
        /// </summary>
        private void switchLedDSPFirmwareUpgrade_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            if (myDeviceDetected)
            {
                var result = DialogResult.None;
                TimersOff();
                var DSPConfirmWindow = new FirmwareUpgradeDSP();
                DSPConfirmWindow.StartPosition = FormStartPosition.CenterParent;
                result = DSPConfirmWindow.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    var DSPFWDLWindow = new FirmwareUpgradeDSPDownload(this);
                    dspDownloadWindows.Add(DSPFWDLWindow);
                    DSPFWDLWindow.StartPosition = FormStartPosition.CenterParent;
                    DSPFWDLWindow.ShowDialog();
                    dspDownloadWindows.Remove(DSPFWDLWindow);
                    DSPFWDLWindow.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes the first window from mspDownloadWindows. The break ends the foreach right after
        /// the collection changes, because moving on through a changed collection would throw.
        /// </summary>
        public void FirmwareUpgradeAbortMSP()
        {
            FirmwareUpgradeMSPDownload Child;
            foreach (var Item in mspDownloadWindows)
            {
                Child = Item;
                mspDownloadWindows.Remove(Child);
                break;
            }
        }

        /// <summary>
        /// Closes and removes the first DSP download window; the break stops the enumeration once
        /// the collection changes.
        /// </summary>
        public void FirmwareUpgradeAbortDSP()
        {
            FirmwareUpgradeDSPDownload Child;
            foreach (var Item in dspDownloadWindows)
            {
                Child = Item;
                Child.Close();
                dspDownloadWindows.Remove(Child);
                break;
            }
        }

        /// <summary>
        /// One-shot timeout: it raises USBTransactionTimeout and stops itself, so the flag is
        /// raised once per start.
        /// </summary>
        private void timerUSBTransactionTimeout_Tick(object sender, EventArgs e)
        {
            USBTransactionTimeout = true;
            timerUSBTransactionTimeout.Stop();
        }

        /// <summary>
        /// Toggles logging: a running log is stopped and its file closed; otherwise StartLogging
        /// asks for a new file.
        /// </summary>
        private void buttonLogging_Click(object sender, EventArgs e)
        {
            if (Logging)
            {
                Logging = false;
                StopLogging();
            }
            else
                StartLogging();
        }

        private void switchLedALO_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
        }

        /// <summary>
        /// PollListActive follows the polling-on radio button.
        /// </summary>
        private void radioButtonPollingOn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPollingOn.Checked)
                PollListActive = true;
            else
                PollListActive = false;
        }

        /// <summary>
        /// Manual UCC channel steps are ignored while automatic channel selection is active.
        /// </summary>
        private void buttonUCCChanUP_Click(object sender, EventArgs e)
        {
            if (!AutoChannelSelect)
                SetLocalRadioUCCChannelUP();
        }

        private void buttonUCCChanDN_Click(object sender, EventArgs e)
        {
            if (!AutoChannelSelect)
                SetLocalRadioUCCChannelDN();
        }

        /// <summary>
        /// Channel select mode 1 is automatic and 0 is manual, as in the radio button handlers
        /// further down.
        /// </summary>
        private void buttonChSelModeAuto_Click(object sender, EventArgs e)
        {
            SetLocalRadioChannelSelectMode(1);
        }

        private void buttonChSelModeManual_Click(object sender, EventArgs e)
        {
            SetLocalRadioChannelSelectMode(0);
        }

        private void buttonRXchanUP_Click_1(object sender, EventArgs e)
        {
            buttonRXchanUP_Click(sender, e);
        }

        private void buttonRXchanDN_Click_1(object sender, EventArgs e)
        {
            buttonRXchanDN_Click(sender, e);
        }

        /// <summary>
        /// Sends the opposite of the TXEnabled state, so each click toggles transmit enable.
        /// </summary>
        private void buttonTXEnable_Click(object sender, EventArgs e)
        {
            if (TXEnabled)
                SetLocalRadioTXEnable(0);
            else
                SetLocalRadioTXEnable(1);
        }

        private void buttonALO_Click(object sender, EventArgs e)
        {
            if (ALOEnabled)
                SetLocalSystemALO(SET_LOCAL_NODE_SYSTEM_ALO_OFF);
            else
                SetLocalSystemALO(SET_LOCAL_NODE_SYSTEM_ALO_ON);
        }

        private void buttonRescan_Click(object sender, EventArgs e)
        {
            SetLocalRadioRXRescan();
        }

        private void buttonALO_RescanReq_Click(object sender, EventArgs e)
        {
            if (myDeviceDetected)
                SetLocalRadioALORescan();
        }

        /// <summary>
        /// Packs a value into one BCD byte, with units in the high nibble and tenths in the low
        /// one. For example, 1.5 gives 15 tenths, 1 and 5, so 0x15; 0.1 gives 0x01 and 2 gives
        /// 0x20. It gives correct digits only while the value stays below 10.
        /// </summary>
        private byte Float2BCD(float number)
        {
            var tenths = (int)Math.Round(number * 10);
            var ll = tenths / 10;
            var lf = tenths % 10;
            ll <<= 4;
            return (byte)(ll | lf);
        }

        /// <summary>
        /// Parses the ALO threshold, clamps it to the range 0.1 to 2, writes the clamped value back
        /// to the box and sends it to the device as BCD. An entry of 3 becomes 2 and is sent as
        /// 0x20.
        /// </summary>
        private void textBoxALOthresholdSet_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                ALO_PERthreshold = Convert.ToSingle(textBoxALOthresholdSet.Text);
                if (ALO_PERthreshold < 0.1)
                    ALO_PERthreshold = 0.1f;
                else
                if (ALO_PERthreshold > 2)
                    ALO_PERthreshold = 2;
                textBoxALOthresholdSet.Text = Convert.ToString(ALO_PERthreshold);
                SetLocalSystemALOThreshold(Float2BCD(ALO_PERthreshold));
            }
            catch
            {
                // Text that is no number gives way to the threshold last sent.
                textBoxALOthresholdSet.Text = ALO_PERthreshold > 0 ? Convert.ToString(ALO_PERthreshold) : "";
            }
        }

        /// <summary>
        /// Return moves the focus to the next control, which raises Validating and so sends the
        /// threshold.
        /// </summary>
        private void textBoxALOthresholdSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Busy-waits until timerWaitTimer_Tick sets WaitTimerTimeout. The System.Timers timer raises
        /// it on a pool thread, so it runs while this loop holds the UI thread; the flag is volatile
        /// so that the loop reads each change.
        /// </summary>
        private void WaitTimer(int time)
        {
            timerWaitTimer.Interval = time;
            timerWaitTimer.Enabled = true;
            WaitTimerTimeout = false;
            timerWaitTimer.Start();
            do
            {
            } while (!WaitTimerTimeout);
        }

        /// <summary>
        /// Starts the same wait as WaitTimer but returns at once; the caller has to poll
        /// WaitTimerTimeout itself.
        /// </summary>
        private void WaitTimerStart(int time)
        {
            timerWaitTimer.Interval = time;
            timerWaitTimer.Enabled = true;
            WaitTimerTimeout = false;
            timerWaitTimer.Start();
        }

        /// <summary>
        /// Stops the timer before raising the flag, so each start ends one wait.
        /// </summary>
        private void timerWaitTimer_Tick(object sender, EventArgs e)
        {
            timerWaitTimer.Stop();
            WaitTimerTimeout = true;
        }

        private void buttonRxDiversityRelay_Click(object sender, EventArgs e)
        {
            buttonDiversitySetup_Click(sender, e);
        }

        /// <summary>
        /// Toggles receive diversity from the state shown by ledRxDiversity and labels the button
        /// with the new setting.
        /// </summary>
        private void buttonDiversitySetup_Click(object sender, EventArgs e)
        {
            if (myDeviceDetected)
            {
                if (ledRxDiversity.Value == true)
                {
                    SetLocalSystemRXDiversity(false);
                    buttonDiversitySetup.Text = "OFF";
                }
                else
                {
                    SetLocalSystemRXDiversity(true);
                    buttonDiversitySetup.Text = "ON";
                }
            }
        }

        /// <summary>
        /// Switches to the startup tab and runs its tab change before stopping timers and opening
        /// the factory test dialog modally. Modulation is turned off after the dialog closes,
        /// whatever its result.
        /// </summary>
        private void OpenFactoryTestForm()
        {
            MainTabs.SelectedIndex = STARTUP_MODE_TAB;
            TabChange(this, EventArgs.Empty);
            var FactoryTest = new FactoryTestForm(this);
            var result = DialogResult.None;
            TimersOff();
            FactoryTest.StartPosition = FormStartPosition.CenterParent;
            result = FactoryTest.ShowDialog();
            FT_SetModOff();
            if (result != DialogResult.Cancel) { }
        }

        /// <summary>
        /// Ctrl+F on the tab control opens the factory test dialog.
        /// </summary>
        private void MainTabs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
                OpenFactoryTestForm();
        }

        private void buttonLeftAndRightRelay_Click(object sender, EventArgs e)
        {
            SetLocalAudioOutMode(SET_LOCAL_NODE_AUDIO_OUT_MODE_LEFT_AND_RIGHT);
        }

        private void buttonLeftOnlyRelay_Click(object sender, EventArgs e)
        {
            SetLocalAudioOutMode(SET_LOCAL_NODE_AUDIO_OUT_MODE_LEFT);
        }

        private void buttonRightOnlyRelay_Click(object sender, EventArgs e)
        {
            SetLocalAudioOutMode(SET_LOCAL_NODE_AUDIO_OUT_MODE_RIGHT);
        }

        /// <summary>
        /// Sends the opposite of LocalAudioMode: 1 when mono, 0 when stereo. Any other mode sends
        /// nothing.
        /// </summary>
        private void switchLedStereoMono_ValueChanged(object sender, ValueBooleanEventArgs e)
        {
            if (LocalAudioMode == AudioMode.MONO)
                SetLocalAudioMode(1);
            else if (LocalAudioMode == AudioMode.STEREO)
                SetLocalAudioMode(0);
        }

        /// <summary>
        /// The mono radio button sends mode 0, and leaving it sends mode 1.
        /// </summary>
        private void radioButtonMono_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonMono.Checked)
                SetLocalAudioMode(0);
            else
                SetLocalAudioMode(1);
        }

        private void buttonResetParams_Click(object sender, EventArgs e)
        {
            SetLocalSystemResetParams();
        }

        /// <summary>
        /// Toggles transmit diversity from the state shown by ledTXDiversity.
        /// </summary>
        private void buttonTXDiversity_Click(object sender, EventArgs e)
        {
            if (myDeviceDetected)
            {
                if (ledTXDiversity.Value == true)
                    SetLocalSystemTXDiversity(false);
                else
                    SetLocalSystemTXDiversity(true);
            }
        }

        private void buttonTXDiversityRelay_Click(object sender, EventArgs e)
        {
            buttonTXDiversity_Click(sender, e);
        }

        private void radioButtonAutoChanSel_Click(object sender, EventArgs e)
        {
            SetLocalRadioChannelSelectMode(1);
        }

        private void radioButtonManualChanSel_Click(object sender, EventArgs e)
        {
            SetLocalRadioChannelSelectMode(0);
        }

        /// <summary>
        /// Recording and playback are exclusive: starting or stopping a recording first ends any
        /// playback.
        /// </summary>
        private void buttonRecordSession_Click(object sender, EventArgs e) 
        {
            if (Playback)
                StopPlayback();
            if (Logging)
                StopLogging();
            else
                StartLogging();
        }

        /// <summary>
        /// Playback likewise ends any running recording before it toggles.
        /// </summary>
        private void buttonPlaybackSession_Click(object sender, EventArgs e)
        {
            if (Logging)
                StopLogging();
            if (Playback)
                StopPlayback();
            else
                StartPlayback(); 
        }

        private void textBoxMaxRecords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Text that is not a number keeps the previous limit; the result is clamped to the range
        /// 10 to 10000 and written back. For example, "50000" becomes 10000 and "5" becomes 10.
        /// </summary>
        private void textBoxMaxRecords_Validating(object sender, CancelEventArgs e)
        {
            long parsedRecords;
            if (long.TryParse(textBoxMaxRecords.Text, out parsedRecords))
                maxRecords = parsedRecords;
            if (maxRecords > 10000)
                maxRecords = 10000;
            if (maxRecords < 10)
                maxRecords = 10;
            textBoxMaxRecords.Text = Convert.ToString(maxRecords);
        }

        /// <summary>
        /// Records the window size as the summary screen size only when the resize ends on the
        /// summary tab.
        /// </summary>
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            if (Size != SummaryScreenSize) // If form size changed
            {
                if (MainTabs.SelectedIndex == MASTER_SUMMARY_TAB)
                {
                    SummaryScreenSize = Size;
                }
            }
        }

        /// <summary>
        /// Sets the network poll interval: 300 ms gives about 3.3 ticks per second, 200 ms gives 5
        /// and 100 ms gives 10.
        /// </summary>
        private void radioButtonPPS3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPPS3.Checked)
            {
                timerPollNetworkTimer.Interval = 300;
            }
        }

        private void radioButtonPPS5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPPS5.Checked)
                timerPollNetworkTimer.Interval = 200;
        }

        private void radioButtonPPS10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonPPS10.Checked)
                timerPollNetworkTimer.Interval = 100; 
        }

        /// <summary>
        /// Asks for a log file name, then creates or empties the file and closes it again. This is
        /// needed because StartLogging opens it with FileMode.Open, which needs an existing file.
        /// It returns false when the dialog is cancelled or the name is empty.
        /// </summary>
        private bool CreateLogFile()
        {
            saveFileDialog1.Filter = "ARX Log File|*.arxlog";
            saveFileDialog1.Title = "Save a Log File";
            DialogResult result = saveFileDialog1.ShowDialog(); 
            if (result == DialogResult.OK && saveFileDialog1.FileName != "")
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(saveFileDialog1.FileName);
                System.IO.FileStream sr = fi.Create();
                sr.Dispose();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Appends the current 64-byte inputReportBuffer as one serialized record while the count
        /// is under maxRecords. The call that finds the limit reached stops logging instead of
        /// writing.
        /// </summary>
        private void LogPollRecord()
        {
            if (NumberOfLogRecords < maxRecords)
            {
                for (int i = 0; i < 64; i++)
                {
                    LogRecord[i] = inputReportBuffer[i];
                }
                logFormatter.Serialize(LogFileStream, LogRecord);
                NumberOfLogRecords++;
                labelRecordCount.Text = "Record " + NumberOfLogRecords.ToString() + " of " + maxRecords;
            }
            else
            {
                Logging = false;
                ledRecordingSession.Value = false;
                ledRecordingSession.BlinkerEnabled = false;
                StopLogging();
            }
        }

        /// <summary>
        /// Starting a log ends any playback first, because both share LogFileStream and
        /// LogFileOpen.
        /// </summary>
        private void StartLogging()
        {
            if (Playback)
                StopPlayback();
            if(CreateLogFile())
            {
                Logging = true;
                ledRecordingSession.Indicator.ColorActive = Color.Red;
                ledRecordingSession.Value = true;
                ledRecordingSession.BlinkerEnabled = true;
                ledLogFileRecord.Value = true;
                ledLogFileRecord.BlinkerEnabled = true;
                LogFileStream = new System.IO.FileStream(saveFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Write);
                NumberOfLogRecords = 0;
                labelRecordCount.Text = "Records: " + NumberOfLogRecords.ToString();
                LogFileOpen = true;
            }
        }

        /// <summary>
        /// Closes the file only when LogFileOpen is set, so stopping twice or stopping without a
        /// file is harmless.
        /// </summary>
        private void StopLogging()
        {
            Logging = false;
            ledRecordingSession.Value = false;
            ledRecordingSession.BlinkerEnabled = false;
            ledLogFileRecord.Value = false;
            ledLogFileRecord.BlinkerEnabled = false;
            if (LogFileOpen)
            {
                LogFileOpen = false;
                LogFileStream.Flush();
                LogFileStream.Close();
            }
        }

        /// <summary>
        /// Opens an existing log for reading and resets the record count that GetLogRecord
        /// advances; a cancelled dialog, empty name or missing file starts nothing.
        /// </summary>
        private void StartPlayback()
        {
            openFileDialog1.Filter = "ARX Log File|*.arxlog";
            openFileDialog1.Title = "Open an ARX Log File";
            if (openFileDialog1.ShowDialog() != DialogResult.OK || openFileDialog1.FileName == "")
                return;
            System.IO.FileInfo fi = new System.IO.FileInfo(openFileDialog1.FileName);
            if (fi.Exists)
            {
                Playback = true;
                LogFileStream = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                ledPlaybackSession.Value = true;
                ledLogFilePlayback.Value = true;
                ledLogFilePlayback.BlinkerEnabled = true;
                NumberOfLogRecords = 0;
                LogFileOpen = true;
            }
        }

        private void ClearLoggerLEDs()
        {
            ledPlaybackSession.Value = false;
            ledLogFilePlayback.Value = false;
            ledLogFilePlayback.BlinkerEnabled = false;
            labelRecordCount.Text = "Records: 0";
        }

        /// <summary>
        /// Shares the LogFileOpen guard with StopLogging, so whichever stops first closes the
        /// stream.
        /// </summary>
        private void StopPlayback()
        {
            Playback = false;
            ledPlaybackSession.Value = false;
            ledLogFilePlayback.Value = false;
            if (LogFileOpen)
            {
                LogFileOpen = false;
                LogFileStream.Flush();
                LogFileStream.Close();
            }
        }

        /// <summary>
        /// Loads the next logged record into inputReportBuffer, so that the code reading replies
        /// sees recorded data, and stops playback at the end of the file.
        /// </summary>
        private void GetLogRecord()
        {
            long file_length = LogFileStream.Length;
            if (LogFileStream.Position < LogFileStream.Length)
            {
                // Each record takes 92 bytes in the layout ReadLogRecord checks: 1 + 16 + 1 + 4 +
                // 4 + 1 + 64 + 1, for a 64-byte record.
                long totalRecords = file_length / 92;
                LogRecord = ReadLogRecord(LogFileStream);
                for (int i = 0; i < 64; i++)
                    inputReportBuffer[i] = LogRecord[i];
                NumberOfLogRecords++;
                labelRecordCount.Text = "Record " + NumberOfLogRecords.ToString() + " of " + totalRecords;
            }
            else
            {
                StopPlayback();
            }
        }

        /// <summary>
        /// Reads one record written by logFormatter and checks each marker byte, throwing
        /// SerializationException on any mismatch. The length is checked against the bytes left
        /// before it is read. The BinaryReader is not disposed, because disposing it would close
        /// the stream needed for the next record.
        /// </summary>
        private static byte[] ReadLogRecord(System.IO.Stream stream)
        {
            var reader = new System.IO.BinaryReader(stream);
            if (reader.ReadByte() != 0x00) // stream header
                throw new System.Runtime.Serialization.SerializationException("Invalid log record.");
            reader.ReadBytes(16);
            if (reader.ReadByte() != 0x0F) // single primitive array
                throw new System.Runtime.Serialization.SerializationException("Invalid log record.");
            reader.ReadInt32(); // object id
            int length = reader.ReadInt32();
            if (reader.ReadByte() != 0x02 || length < 0 || length > stream.Length - stream.Position) // byte array
                throw new System.Runtime.Serialization.SerializationException("Invalid log record.");
            byte[] record = reader.ReadBytes(length);
            if (reader.ReadByte() != 0x0B) // message end
                throw new System.Runtime.Serialization.SerializationException("Invalid log record.");
            return record;
        }

        /// <summary>
        /// Sends the bootloader password command with 32 password bytes of 0xFF. Byte 1 is the
        /// count of bytes after it, so 0x21 is 33: the function ID plus the 32 bytes. It returns
        /// transaction_successful, while the other BSL_ calls return USBTransactionSuccessful.
        /// </summary>
        public bool BSL_RXPassword()
        {
            outputReportBuffer[0] = 0x3F;
            outputReportBuffer[1] = 0x21;
            outputReportBuffer[2] = RX_PASSWORD; // Function ID
            for (int i = 0; i < 32; i++)
                outputReportBuffer[i+3] = 0xFF;
            InitializeInputReportBuffer();
            ExchangeInputAndOutputReports();
            return transaction_successful;
        }

        /// <summary>
        /// Single-byte bootloader commands put 0x01 in the count byte, because only the function ID
        /// follows it.
        /// </summary>
        public bool BSL_MassErase()
        {
            outputReportBuffer[0] = 0x3F;
            outputReportBuffer[1] = 0x01;
            outputReportBuffer[2] = MASS_ERASE; // Function ID
            InitializeInputReportBuffer();
            ExchangeInputAndOutputReports();
            return USBTransactionSuccessful;
        }

        public bool BSL_Version()
        {
            outputReportBuffer[0] = 0x3F;
            outputReportBuffer[1] = 0x01;
            outputReportBuffer[2] = TX_BSL_VERSION; // Function ID
            InitializeInputReportBuffer();
            ExchangeInputAndOutputReports();
            return USBTransactionSuccessful;
        }

        /// <summary>
        /// Splits a 16-bit address into low and middle bytes, with the high byte 0, and sends the
        /// erase command with the address low byte first. For example, 0x1234 is sent as 0x34,
        /// 0x12, 0x00. The count 0x04 covers the function ID and three address bytes.
        /// </summary>
        public bool BSL_EraseSegment(int address)
        {
            BSLAddrH = 0x00;
            BSLAddrM = (byte)((address & 0xFF00) >> 8);
            BSLAddrL = (byte)(address & 0x00FF);

            outputReportBuffer[0] = 0x3F;
            outputReportBuffer[1] = 0x04;
            outputReportBuffer[2] = ERASE_SEGMENT; // Function ID
            outputReportBuffer[3] = BSLAddrL; // Address byte 0
            outputReportBuffer[4] = BSLAddrM; // Address byte 1
            outputReportBuffer[5] = BSLAddrH; // Address byte 2
            InitializeInputReportBuffer();
            ExchangeInputAndOutputReports();
            return USBTransactionSuccessful;
        }

        /// <summary>
        /// Builds its address the same way as BSL_EraseSegment and leaves BSLAddrL/M/H set to it.
        /// </summary>
        public bool BSL_LoadPC(uint address)
        {
            BSLAddrH = 0x00;
            BSLAddrM = (byte)((address & 0xFF00) >> 8);
            BSLAddrL = (byte)(address & 0x00FF);

            outputReportBuffer[0] = 0x3F;
            outputReportBuffer[1] = 0x04;
            outputReportBuffer[2] = LOAD_PC; // Function ID
            outputReportBuffer[3] = BSLAddrL; // Address byte 0
            outputReportBuffer[4] = BSLAddrM; // Address byte 1
            outputReportBuffer[5] = BSLAddrH; // Address byte 2  
            InitializeInputReportBuffer();
            ExchangeInputAndOutputReports();
            return USBTransactionSuccessful;
        }

        public bool BSL_TXBufferSize()
        {
            outputReportBuffer[0] = 0x3F;
            outputReportBuffer[1] = 0x01;
            outputReportBuffer[2] = TX_BUFFER_SIZE; // Function ID
            InitializeInputReportBuffer();
            ExchangeInputAndOutputReports();
            return USBTransactionSuccessful;
        }

        public bool BSL_TXBSLVersion()
        {
            outputReportBuffer[0] = 0x3F;
            outputReportBuffer[1] = 0x01;
            outputReportBuffer[2] = TX_BSL_VERSION; // Function ID
            InitializeInputReportBuffer();
            ExchangeInputAndOutputReports();
            return USBTransactionSuccessful;
        }

        /// <summary>
        /// Sends BSLBlock in reports of up to 58 data bytes. The first report takes its address
        /// from BSLAddrL/M/H as the caller left them, and later ones from BSLBlockAddress advanced
        /// by 58. In slow mode each report waits for a reply and the progress bar is updated. In
        /// fast mode reports are only sent, so transaction_successful is not changed by the loop.
        /// The loop runs only while transaction_successful is already true on entry.
        /// </summary>
        public bool BSL_SendBlock(int length)
        {
            bool returnCode = false;
            BSLBlockLength = length;
            BSLBlockPointer = 0;
            byte Length = 0;
            outputReportBuffer[0] = 0x3F;
            if (WriteSpeed == FastSlow.FAST)
                outputReportBuffer[2] = RX_DATA_BLOCK_FAST; // Function ID - fast write
            else
                outputReportBuffer[2] = RX_DATA_BLOCK; // Function ID - slow write

            while (BSLBlockPointer < BSLBlockLength && this.transaction_successful)
            {
                outputReportBuffer[3] = BSLAddrL; // Address byte 0
                outputReportBuffer[4] = BSLAddrM; // Address byte 1
                outputReportBuffer[5] = BSLAddrH; // Address byte 2 
                // Copies data bytes until 58 have been taken or the block ends; for a 130-byte
                // block the reports carry 58, 58 and 14 bytes.
                for (i = 0; i < 58; i++)
                {
                    outputReportBuffer[i + 6] = BSLBlock[BSLBlockPointer];
                    BSLBlockPointer++;
                    Length++;
                    BytesSent++;
                    if (BSLBlockPointer >= BSLBlockLength)
                        break;
                }
                // The count byte adds the function ID and three address bytes to the data count;
                // 58 data bytes give 62, and the last 14 give 18.
                Length += 4;
                outputReportBuffer[1] = Length;
                Length = 0;
                // Send report
                if (WriteSpeed == FastSlow.FAST)
                    SendOutputReport();
                else
                {
                    InitializeInputReportBuffer();
                    ExchangeInputAndOutputReports();
                    // A slow write fails when reply byte 3 does not report success or when the USB
                    // exchange failed, which ends the loop.
                    if (inputReportBuffer[3] != SUCCESSFUL_OPERATION || !USBTransactionSuccessful)
                        this.transaction_successful = false;
                }
                if (this.transaction_successful)
                {
                    BSLBlockAddress += 58;
                    BSLAddrH = (byte)((BSLBlockAddress & 0xFF0000) >> 16);
                    BSLAddrM = (byte)((BSLBlockAddress & 0xFF00) >> 8);
                    BSLAddrL = (byte)(BSLBlockAddress & 0x00FF);

                    // Update file upgrade progress // 
                    if (WriteSpeed == FastSlow.SLOW)
                    {
                        // Progress is the share of the block sent so far; 58 of 130 bytes give
                        // about 44.6 percent.
                        percentComplete = (100f * BSLBlockPointer) / BSLBlockLength;
                        mspDownloadWindow.UpdateProgressBar(percentComplete);
                    }
                    returnCode = true;
                }
                else
                    returnCode = false;
            }
            BSLBlockPointer = 0;
            Application.DoEvents();
            return returnCode;
        }

        /// <summary>
        /// Turns one ASCII hex digit into its value. Letters above 'F' are moved down by 32, so
        /// lowercase works too. The value is then reduced by 48 and letters map from 17 to 22 onto
        /// 10 to 15: '7' gives 7, 'A' gives 17 and then 10, and 'a' gives 65, 17 and then 10.
        /// </summary>
        public byte Ascii2Hex(byte ascii)
        {
            if (ascii > 'F')
                ascii -= 32;
            ascii -= 48;
            if (ascii > 9)
            {
                switch (ascii)
                {
                    case 17: // 'A'
                        ascii = 10;
                        break;

                    case 18: // 'B'
                        ascii = 11;
                        break;

                    case 19: // 'C'
                        ascii = 12;
                        break;

                    case 20: // 'D'
                        ascii = 13;
                        break;

                    case 21: // 'E'
                        ascii = 14;
                        break;

                    case 22: // 'F'
                        ascii = 15;
                        break;
                }
            }
            return ascii;
        }

        /// <summary>
        /// Combines the two hex digits at NumberOfBytesRead in BSLByteArray into one byte, high
        /// digit first; "3C" gives 3 &lt;&lt; 4 | 12, so 0x3C.
        /// </summary>
        public byte BSL_ParseByte()
        {
            byte bb1 = BSLByteArray[NumberOfBytesRead];
            byte bb2 = BSLByteArray[NumberOfBytesRead+1];
            bb1 = Ascii2Hex(bb1);
            bb2 = Ascii2Hex(bb2);
            byte res = (byte)(bb1 << 4 | bb2);
            NumberOfBytesRead += 1;
            return res; 
        }
    }
}
