using System;
using Iocomp.Instrumentation.Standard;

namespace MeldeVex
{
    /// <summary>
    /// The class interface for the Relay Monitor window
    /// </summary>
    public partial class RelayMonitorForm : System.Windows.Forms.Form
    {
        public int window_number; // used to uniquely identify my window so that DG can update me with stuff.
        private System.ComponentModel.IContainer components = null;
        private int myNodeID;
        private readonly IFormAdministrator FrmMy;

        const int MATCH_THRESHOLD = 2;
        const int MAX_CHANNELS = 10;
         
        /// <summary>
        /// Default constructor - this should never get called, as FrmMain creates it...
        /// </summary>
        public RelayMonitorForm()
        {
            // This constructor skips InitRSA and leaves FrmMy null, so any button that calls FrmMy
            // throws on a form built this way.
            InitializeComponent();
	        CurrentOutputConnectorState = OutputConnectorState.AUDIO_OUT_LEFT_AND_RIGHT;
        }
        /// <summary>
        /// form constructor, creates form after initialization component
        /// </summary>
        public RelayMonitorForm(IFormAdministrator FrmMy) // Constructor
        {
            // initialize this object's reference to the parent object
            this.FrmMy = FrmMy;
            // initialize this object
            InitializeComponent();
            // initialize the RSA plot
            InitRSA();
        }

        /// <summary>
        /// Sets the node ID
        /// </summary>
        public int NodeID
        {
            set
            {
                // Only changes the Net ID display; no field keeps the value.
                sevenSegmentIntegerNetID.Value.AsInteger = value;
            }
        }
        public string NodeGUID
        {
            get
            {
                return labelGUID.Text;
            }
            set
            {
                labelGUID.Text = value;
            }
        }

        /// <summary>
        /// sets the node description
        /// </summary>
        public string NodeDescription
        {
            get
            {
                return textBoxNodeDescription.Text;
            }
            set
            {
                textBoxNodeDescription.Text = value;
            }
        }

        /// <summary>
        /// return the node number
        /// </summary>
        public int NodeNumber
        {
            get //accessor for private var
            {
                // The node number lives in the designer field nodeNumber and is what every network request
                // is sent with.
                return nodeNumber;
            }
            set
            {
                nodeNumber = value;
            }

        }

        /// <summary>
        /// Handles window closing event - to ensure stable shutdown
        /// </summary>
        /// <param name="sender">Sender/Caller of the function</param> 
        /// <param name="e">Standard event arg</param>
        public void relay_monitor_window_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // When all windows are being closed together, this window is not removed individually.
            if (!FrmMain.ClosingAllWindows)
            {
                // The sender is assumed to be this form itself; the cast throws if the handler is
                // hooked to anything else.
                RelayMonitorForm rmw = (RelayMonitorForm)sender;
                FrmMain.RemoveRelayMonitorWindow(rmw);
            }
        }


        /// <summary>
        /// Sets the temperature on the relay monitor window
        /// </summary>
        public string Temperature
        {
            set
            {
                labelTemp.Text = value;
            }
        }

        /// <summary>
        /// Displays the node's tx channel on the relay monitor window
        /// </summary>
        public void DisplayTXChannel(int channel, int value)
        {
            if (channel == 1)
                sevenSegmentIntegerTXchannel1.Value.AsInteger = value;
            else
                sevenSegmentIntegerTXchannel2.Value.AsInteger = value;
            // Only TX channel 1 is recoloured here; channel 2's colour is set by
            // DisplayTXDiversity.
            if (TxEnabled)
                sevenSegmentIntegerTXchannel1.Segment.ColorOn = System.Drawing.Color.Lime;
            else
                sevenSegmentIntegerTXchannel1.Segment.ColorOn = System.Drawing.Color.DimGray;
        }

        /// <summary>
        /// Displays the node's TX power on the primary relay window
        /// </summary>
        public void DisplayTXPower(int value)
        {
            sevenSegmentIntegerPApower.Value.AsInteger = value;
        }

        /// <summary>
        /// Displays the node's rx channel on the relay monitor window
        /// </summary>
        public void DisplayRXChannel(int channel, int value)
        {
            if (channel == 1)
                sevenSegmentIntegerRXchannel1.Value.AsInteger = value;
            else
                sevenSegmentIntegerRXchannel2.Value.AsInteger = value;
        }

        /// <summary>
        /// Displays the node's uplink control channel on the relay monitor window
        /// </summary>
        public void DisplayUCCChannel(int value)
        {
            sevenSegmentIntegerUCC.Value.AsInteger = value;
        }

        /// <summary>
        /// Sets the UCC Master Node ID
        /// </summary>
        public void DisplayUplinkNodeID(int value)
        {
            // An uplink ID of 255 is shown as 0.
            if (value == 255) value = 0;
            sevenSegmentIntegerUplinkNode.Value.AsInteger = value;
        }

        /// <summary>
        /// Displays the node's RSSI values on the relay monitor window and the chart
        /// </summary>
        public void DisplayRSSIValues(int ant1, int ant2)
        {
            // RSSI arrives as a positive magnitude and is negated to dBm for the gauges and plot.
            // Example: 70 shows as -70.
            gaugeRSSI_Ant1.Value.AsDouble = -ant1;
            sevenSegmentIntegerRSSI1.Value.AsInteger = -ant1;
            gaugeRSSI_Ant2.Value.AsDouble = -ant2;
            sevenSegmentIntegerRSSI2.Value.AsInteger = -ant2;
            plotRSSI.Channels.Trace[0].AddXY(counter, -ant1);
            plotRSSI.Channels.Trace[1].AddXY(counter, -ant2);
            // One shared X index for both RSSI traces and the PER plot; it only ever grows.
            counter++;
        }

        /// <summary>
        /// Displays the node's PER and PER_THRESHOLD values on the relay monitor window
        /// </summary>
        public void DisplayPER(int per, int thresh)
        {
            float f;
            float g;
            float dec; // decimal part
            // Each PER byte is packed BCD: high nibble is the whole part, low nibble tenths.
            // Example 0x15 gives 1 + 0.5 = 1.5. The threshold byte below uses the same packing,
            // and both traces share the counter with the RSSI plot.
            f = (float)((per & 0xF0) >> 4);
            dec = (float)(per & 0x0F); dec *= 0.1f;
            f += dec;

            g = (float)((thresh & 0xF0) >> 4);
            dec = (float)(thresh & 0x0F); dec *= 0.1f;
            g += dec;

            // No counter++ here; the X position is whatever DisplayRSSIValues last left, so PER
            // points line up with RSSI points only if RSSI is updated once per PER update.
            plotPER.Channels.Trace[0].AddXY(counter, f);
            plotPER.Channels.Trace[1].AddXY(counter, g);
            sevenSegmentAnalogALOThreshold.Value = g;
            sevenSegmentAnalogPER.Value = f;
        }

        /// <summary>
        /// Displays the node's audio level
        /// </summary>
        public void DisplayAudioLevel(int audioLevel)
        {
            ledBarAudioLevel.Value.AsInteger = audioLevel;
        }

        /// <summary>
        /// Displays the selected antennae LED on the relay monitor window
        /// </summary>
        public void DisplayAnt(int selected_ant)
        {
            // Any value other than 0 is shown as antenna 2.
            if (selected_ant == 0)
            {
                ledAnt1_sel.Value = true;
                ledAnt2_sel.Value = false;
            }
            else
            {
                ledAnt1_sel.Value = false;
                ledAnt2_sel.Value = true;
            }
        }

        /// <summary>
        /// Displays the Audio Clip LED on the relay monitor window
        /// </summary>
        public void DisplayAudioClipLED(bool clip)
        {
            if (clip)
                ledAudioClip.Value = true;
            else ledAudioClip.Value = false;
        }

        /// <summary>
        /// Displays the user's selected audio gain on the relay monitor window
        /// </summary>
        public void DisplayAudioVolume(int volume)
        {
            // Gain arrives as an int holding a signed byte; casting through sbyte turns 0xF6 into
            // -10 instead of 246, matching the slider's -10..20 dB range.
            sevenSegmentIntegerAudioVolume.Value.AsInteger = (sbyte)volume;
        }

        /// <summary>
        /// Displays the user's selected audio delay value
        /// </summary>
        public void DisplayAudioDelay(int delay)
        {
            // The node reports half the delay; the display doubles it. The slider handlers below
            // halve before sending, so slider, display and node stay in the same scale. Example:
            // node value 120 shows as 240.
            sevenSegmentIntegerAudioDelay.Value = delay * 2;
        }

        /// <summary>
        /// Displays the user's cumulative/non-cumulative setting 
        /// </summary>
        public void DisplayAudioDelayMode(int mode)
        {
            // Modes other than 0 and 1 leave the button and LED as they were.
            if (mode == 0)
            {
                buttonDelayMode.Text = "Non-cumulative";
                ledDelayMode.Value = false;
            }
            else if (mode == 1)
            {
                buttonDelayMode.Text = "Cumulative";
                ledDelayMode.Value = true;
            }

        }

        /// <summary>
        /// Displays the LED checkboxes for the Audio AV/Switch settings
        /// </summary>
        public void DisplayAudioOutputConnectorMode(int mode)
        {
            // Codes 1..3 match those sent by the audio output buttons; any other value leaves the
            // LEDs unchanged.
            switch (mode)
            {
                case FrmMain.SET_NETWORK_NODE_AUDIO_OUT_LEFT_AND_RIGHT:
                    {
                        ledAudioOutLeftAndRight.Value = true;
                        ledAudioOutLeft.Value = false;
                        ledAudioOutRight.Value = false;
                        break;
                    }
                case FrmMain.SET_NETWORK_NODE_AUDIO_OUT_LEFT:
                    {
                        ledAudioOutLeftAndRight.Value = false;
                        ledAudioOutLeft.Value = true;
                        ledAudioOutRight.Value = false;
                        break;
                    }
                case FrmMain.SET_NETWORK_NODE_AUDIO_OUT_RIGHT:
                    {
                        ledAudioOutLeftAndRight.Value = false;
                        ledAudioOutLeft.Value = false;
                        ledAudioOutRight.Value = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// Sets the user's audio gain
        /// </summary>
        public void SetAudioVolume(sbyte volume)
        {
            sliderAudioVolume.Value = volume;
        }
        /// <summary>
        /// Sets the user's audio delay
        /// </summary>
        public void SetAudioDelay(int delay)
        {
            sliderAudioDelay.Value = delay;
        }
        /// <summary>
        /// Displays the state of the ALO checkbox on the relay monitor window
        /// </summary>
        public void DisplayALO(int mode)
        {
        }
        /// <summary>
        /// Displays the node's poll list on the relay monitor window
        /// </summary>
        public void DisplayPollList(string list)
        {
            textBoxPollList1.Text = list;
        }
        /// <summary>
        /// Displays whether or not the transmit is enabled on the relay monitor window
        /// </summary>
        public void DisplayTxEnable(bool enabled)
        {
            if (enabled)
            {
                ledTXEnable.Value = true;
                TxEnabled = true;
                buttonTXEnable.Text = "ON";
            }
            else
            {
                ledTXEnable.Value = false;
                TxEnabled = false;
                buttonTXEnable.Text = "OFF";
            }
        }
        /// <summary>
        /// Displays the channel selection
        /// </summary>
        public void DisplayChannelSelectMode(int mode)
        {
            // Mode 0 is manual and anything else is auto, matching the codes the Auto and Manual
            // buttons send.
            if (mode == 0)
            {
                ledChSelManual.Value = true;
                ledChSelAuto.Value = false;
            }
            else
            {
                ledChSelAuto.Value = true;
                ledChSelManual.Value = false;
            }
        }

        /// <summary>
        /// Displays the RSA plot for the node of interest
        /// </summary>
        public void DisplayRSAPlot(int node)
        {
            PlotRSA(node);
            // Green, steady LED marks the scan as received; the Update button sets it blinking red
            // while waiting.
            ledRSAWait.Indicator.ColorActive = System.Drawing.Color.LimeGreen;
            ledRSAWait.BlinkerEnabled = false;
            ledRSAWait.Value = true;

        }
        /// <summary>
        /// Redisplays the plot when the MyTX button is pressed
        /// </summary>
        public void ReDisplayRSAPlot(int node)
        {
            PlotRSA(node);
        }
        public void DisplayRxDiversity(bool Enabled)
        {
            if (Enabled)
            {
                RxDiversityEnabled = true;
                ledRxDiversity.Value = true;
                buttonRxDiversity.Text = "RX Diversity ON";
            }
            else
            {
                RxDiversityEnabled = false;
                ledRxDiversity.Value = false;
                buttonRxDiversity.Text = "RX Diversity OFF";
            }
        }
        public void DisplayTXDiversity(bool Enabled)
        {
            // TX diversity shows as on only while TX itself is enabled, so DisplayTxEnable must
            // run first for an accurate display.
            if (Enabled && ledTXEnable.Value == true)
            {
                ledRPT.Value = true;
                buttonRPT.Text = "ON";
                sevenSegmentIntegerTXchannel2.Segment.ColorOn = System.Drawing.Color.Lime;
            }
            else
            {
                ledRPT.Value = false;
                buttonRPT.Text = "OFF";
                sevenSegmentIntegerTXchannel2.Segment.ColorOn = System.Drawing.Color.DimGray;
            }
        }
        public void DisplayULTXDiversity(bool enabled)
        {
            if (enabled)
                sevenSegmentIntegerRXchannel2.Segment.ColorOn = System.Drawing.Color.Lime;
            else
                sevenSegmentIntegerRXchannel2.Segment.ColorOn = System.Drawing.Color.DimGray;
        }
        public void DisplayMonoStereo(int mode)
        {
            // In mono only the left-and-right output is allowed, so the single-side buttons are
            // disabled and the combined LED is forced on.
            if (mode == (int)AudioMode.MONO)
            {
                ledStereo.Value = false;
                ledMono.Value = true;
                ledAudioOutLeftAndRight.Enabled = true;
                ledAudioOutLeftAndRight.Value = true;
                ledAudioOutLeft.Enabled = false;
                ledAudioOutLeft.Value = false;
                ledAudioOutRight.Enabled = false;
                ledAudioOutRight.Value = false;
                buttonAudioOutLeft.Enabled = false;
                buttonAudioOutRight.Enabled = false;
                buttonAudioOutLeftAndRight.Enabled = true;
            }
            else
            {
                ledStereo.Value = true;
                ledMono.Value = false;
                ledAudioOutLeftAndRight.Enabled = true;
                ledAudioOutLeft.Enabled = true;
                ledAudioOutRight.Enabled = true;
                buttonAudioOutLeftAndRight.Enabled = true;
                buttonAudioOutLeft.Enabled = true;
                buttonAudioOutRight.Enabled = true;
            }
        }

        /// <summary>
        /// Callback for PAPowerUP Button - handles a press of the PAPowerUP Button
        /// </summary>
        private void buttonPApowerUP_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkPAPowerUP(NodeNumber);
        }
        /// <summary>
        /// Callback for PAPowerDN Button - handles a press of the PAPowerDN Button
        /// </summary>
        private void buttonPApowerDN_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkPAPowerDN(NodeNumber);
        }

	    /// <summary>
	    /// Handles the Audio Gain Sliders
	    /// </summary>
        private void sliderAudioVolume_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            FrmMy.SetNetworkAudioGain(sliderAudioVolume.Value.AsInteger, NodeNumber);
        }

        private void sliderAudioVolume_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FrmMy.SetNetworkAudioGain(sliderAudioVolume.Value.AsInteger, NodeNumber);
        }
	    /// <summary>
	    /// Handles the Audio Delay Sliders
	    /// </summary>
        private void sliderAudioDelay_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Halved to match the scale the node uses; see DisplayAudioDelay. Odd slider values
            // lose one through integer division.
            FrmMy.SetNetworkAudioDelay(sliderAudioDelay.Value.AsInteger/2,NodeNumber);
        }

        private void sliderAudioDelay_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            FrmMy.SetNetworkAudioDelay(sliderAudioDelay.Value.AsInteger/2,NodeNumber);
        }

        private void buttonTXchan1UP_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkTXChanUP(1,NodeNumber);
        }

        private void buttonTXchan1DN_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkTXChanDOWN(1,NodeNumber);
        }

        private void buttonTXchan2UP_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkTXChanUP(2, NodeNumber);
        }

        private void buttonTXchan2DN_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkTXChanDOWN(2, NodeNumber);
        }
        /// <summary>
        /// Used to fire off a manual rescan request
        /// </summary>
        private void buttonRescan_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkReScan(NodeNumber);
			return;
        }

        /// <summary>
        /// Used to set the Audio Out Connector to Mono/Stereo and Audio Channel Selection (A/V Switch) Modes
        /// </summary>

        private void buttonAudioOutLeftAndRight_Click(object sender, System.EventArgs e)
        {
            CurrentOutputConnectorState = OutputConnectorState.AUDIO_OUT_LEFT_AND_RIGHT;
            FrmMy.SetNetworkAudioOutConnector(FrmMain.SET_NETWORK_NODE_AUDIO_OUT_LEFT_AND_RIGHT, NodeNumber);
        }
        private void buttonAudioOutLeft_Click(object sender, System.EventArgs e)
        {
             CurrentOutputConnectorState = OutputConnectorState.AUDIO_OUT_LEFT;
             FrmMy.SetNetworkAudioOutConnector(FrmMain.SET_NETWORK_NODE_AUDIO_OUT_LEFT, NodeNumber);

        }

        private void buttonAudioOutRight_Click(object sender, System.EventArgs e)
        {
             CurrentOutputConnectorState = OutputConnectorState.AUDIO_OUT_RIGHT;
             FrmMy.SetNetworkAudioOutConnector(FrmMain.SET_NETWORK_NODE_AUDIO_OUT_RIGHT, NodeNumber);
        }

        private void buttonALO_Click(object sender, System.EventArgs e)
        {
            
            if (ALO_Active)
	            FrmMy.SetNetworkALO_OFF(NodeNumber);
            else
                FrmMy.SetNetworkALO_ON(NodeNumber);
        }

        /// <summary>
        /// Inverse of Float2BCD: 0x15 gives 1.5. A low nibble above 9 yields more than a full extra
        /// tenth, e.g. 0x1A gives 2.0.
        /// </summary>
        private float BCD2Float(int bcd)
        {
            int whole;
            float dec;

            whole = bcd >> 4;

            dec = (float) (bcd & 0x0F);
            dec *= 0.1f;

            return (float)whole + dec;
        }

        /// <summary>
        /// Packs a value into one BCD byte: whole part in the high nibble, first decimal digit in
        /// the low nibble. Example 1.5 gives 0x15. Further decimals round to the nearest tenth, and
        /// a whole part above 15 spills past the byte and is lost in the cast.
        /// </summary>
        private byte Float2BCD(float number)
        {
            int whole;
            int deci;
            int bcd;
            deci = (int)Math.Round(number * 10);
            whole = deci / 10;
            deci %= 10;

            whole = whole << 4;
            bcd = whole | deci;
            return (byte)bcd;
        }

        private void textBoxALOthresholdSet_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Input is clamped to 0.1..2.0 before packing, so the BCD byte stays within
                // 0x01..0x20. A text that does not parse throws, and the catch leaves the node
                // unchanged and puts the threshold last sent back in the box.
                ALO_PERthreshold = System.Convert.ToSingle(textBoxALOthresholdSet.Text);
                if (ALO_PERthreshold < 0.1f)
                    ALO_PERthreshold = 0.1f;
                else if (ALO_PERthreshold > 2.0f)
                    ALO_PERthreshold = 2.0f;
                // Writes the clamped value back so the box shows what was actually sent.
                textBoxALOthresholdSet.Text = System.Convert.ToString(ALO_PERthreshold);
                FrmMy.SetNetworkALO_threshold(Float2BCD(ALO_PERthreshold),NodeNumber);

            }
            catch (Exception)
            {
                textBoxALOthresholdSet.Text = ALO_PERthreshold > 0 ? System.Convert.ToString(ALO_PERthreshold) : "";
            }
        }

        private void textBoxALOthresholdSet_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Enter moves focus to the next control, which raises Validating and so sends the
                // threshold; Handled stops the key from reaching the box.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
	        }
        }

        private void buttonALO_RescanReq_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkALO_RescanRequest(NodeNumber);
        }

        private void buttonRegisterNode_Click(object sender, System.EventArgs e)
        {
            string GUID;
            string Description;
            GUID = NodeGUID;
            Description = NodeDescription;
            FrmMy.SetNetworkRegisterNode(GUID, Description);

        }

        private void buttonTXEnable_Click(object sender, System.EventArgs e)
        {
          // Requests the opposite of the last reported state; the field changes only when the node
          // answers through DisplayTxEnable.
          if (TxEnabled)
                FrmMy.SetNetworkTXEnable(false, NodeNumber);
          else
                FrmMy.SetNetworkTXEnable(true, NodeNumber);
        }

        private void buttonRSAScanRequest_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkRSAScanRequest(NodeNumber);
            ledRSAWait.Indicator.ColorActive = System.Drawing.Color.Red;
            ledRSAWait.BlinkerEnabled = true;
            ledRSAWait.Value = true;
        }

        private void buttonChSelModeAuto_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkChannelSelectMode(NodeNumber, 1);   
        }

        private void buttonChSelModeManual_Click(object sender, System.EventArgs e)
        {
            FrmMy.SetNetworkChannelSelectMode(NodeNumber, 0);
        }

        private void TabChange(object sender, System.EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0: // PER tab
                    break;
                case 1: // RSA tab
                    // Switching to the RSA tab requests a fresh scan, the same as pressing Update,
                    // and sets the wait LED blinking red until DisplayRSAPlot turns it green.
                    buttonRSAScanRequest_Click(sender, e);
                    break;
                default:
                    break;
            }
        }

        private void buttonMyTX_Click(object sender, System.EventArgs e)
        {
            if (MyTX)
                MyTX = false;
            else
                MyTX = true;
            // Only redraws with the stored data; no new scan is requested.
            ReDisplayRSAPlot(NodeNumber);
        }

        private void buttonResetParams_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.DialogResult result;

            // Only Yes sends the reset; No and Cancel both do nothing.
            result = System.Windows.Forms.MessageBox.Show(" Are you sure you want to reset all parameter? ", "Reset Parameters",
                                     System.Windows.Forms.MessageBoxButtons.YesNoCancel,
                                     System.Windows.Forms.MessageBoxIcon.Exclamation);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                FrmMy.SetNetworkResetParams(NodeNumber);
            }
        }

        private void buttonRxDiversity_Click(object sender, System.EventArgs e)
        {
      
            // Same pattern as TX enable: the request flips RxDiversityEnabled, which changes only
            // when DisplayRxDiversity reports back.
            if (RxDiversityEnabled)
                FrmMy.SetNetworkRxDiversity(NodeNumber, false);
            else
                FrmMy.SetNetworkRxDiversity(NodeNumber, true);
        }

        private void buttonRPT_Click(object sender, System.EventArgs e)
        {
      
            // The toggle reads the LED, not a field, so it follows the last state the node
            // reported, as DisplayTXDiversity set it.
            if (ledRPT.Value == true)
                FrmMy.SetNetworkRPT(NodeNumber, false);
            else
                FrmMy.SetNetworkRPT(NodeNumber, true);
        }

        private void buttonLocate_Click(object sender, System.EventArgs e)
        {
            if (!Locating)
            {
                Locating = true;
                FlashBright = true;
                // Removing before adding keeps exactly one handler attached however many times
                // Locate is pressed.
                LocateTimer.Tick -= new EventHandler(LocateTimer_Tick);
                LocateTimer.Tick += new EventHandler(LocateTimer_Tick);
                // Locating stops by itself after 10 seconds unless pressed again first.
                LocateTimer.Interval = 10000;
                LocateTimer.Start();
                StartFlashTimer();
            }
            else
            {
                Locating = false;
                // Resets the blink phase so the next locate starts from the bright colour.
                FlashBright = true;
                LocateTimer.Stop();
                FlashTimer.Stop();
                sevenSegmentIntegerNetID.Segment.ColorOn = System.Drawing.Color.Lime;
            }

        }
        private void LocateTimer_Tick(Object source, EventArgs e)
        {
            Locating = false;
            LocateTimer.Stop();
            FlashTimer.Stop();
            sevenSegmentIntegerNetID.Segment.ColorOn = System.Drawing.Color.Lime;
        
        }
        private void StartFlashTimer()
        {
            // Same detach-then-attach guard as for the locate timer, so each tick toggles the
            // colour once.
            FlashTimer.Tick -= new EventHandler(LocateTimerFlash_Tick);
            FlashTimer.Tick += new EventHandler(LocateTimerFlash_Tick);
            FlashTimer.Interval = 500;
            FlashTimer.Start();
        }

        private void LocateTimerFlash_Tick(object sender, EventArgs e)
        {
            // Alternates the Net ID colour every 500 ms while locating.
            if (FlashBright)
            {
                FlashBright = false;
                sevenSegmentIntegerNetID.Segment.ColorOn = System.Drawing.Color.DarkGreen;
            }
            else
            {
                FlashBright = true;
                sevenSegmentIntegerNetID.Segment.ColorOn = System.Drawing.Color.Lime;
            }
        }

        private void buttonDelayMode_Click(object sender, System.EventArgs e)
        {
            // The button text changes at once, but the LED changes only when the node reports the
            // mode through DisplayAudioDelayMode.
            if (ledDelayMode.Value == true)
            {

                buttonDelayMode.Text = "Non-cumulative";
                FrmMy.SetNetworkDelayMode(0, NodeNumber);
            }
            else
            {
                buttonDelayMode.Text = "Cumulative";
               FrmMy.SetNetworkDelayMode(1, NodeNumber);
            }
        }

    } //end-class
} //end-namespace
