/*
 * Manages a USB HID device and a channel-scan spectrum display on the main form.
 * ReadAndWriteToDevice sends each exchange to the network client when it is connected and to the
 * HID device otherwise. WndProc passes device-change messages to OnDeviceChange, which resets the
 * form when the tracked device is removed; Shutdown closes the handles and stops notifications.
 * Get_channel_scan polls the device, smooths each channel's reading into ChannelScanArray and the
 * average and peak arrays, and redraws the plot once channel 9 is written. InitSpectrumAnalyzer
 * must run first, because it seeds those arrays and creates the fill objects the redraw assigns.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Types;
using Microsoft.Win32.SafeHandles;

namespace MeldeVex
{
    internal partial class FrmMain : Form, IFormAdministrator
    {
        #region PrivateMethods
        /// <summary>
        /// Runs one exchange. A connected network client takes priority even when the HID device is
        /// also detected, so the HID reports are exchanged only when there is no client.
        /// </summary>
        private void ReadAndWriteToDevice()
        {

            try
            {
                // Notifications are stopped on every call made while no device is detected, not
                // only on the first one.
                if (!myDeviceDetected)
                {
                    MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
                }

                if (RAClient.Connected)
                {
                    ExchangeClientTransaction();
                }

                else if (myDeviceDetected)
                {
                    ExchangeInputAndOutputReports();
                }

            }
            catch (Exception e)
            {
                // The error is shown to the user and then rethrown, so the caller still sees the
                // failure; the other handlers in this file follow the same pattern.
                DisplayException(this.Name, e);
                throw;
            }
        }

        /// <summary>
        /// Asks the driver for zero input report buffers on hidHandle and then calls
        /// GetInputReportBufferSize, so that call runs after the change.
        /// </summary>
        private void SetInputReportBufferSize()
        {
            Int32 bufferSize = 0;

            try
            {
                // Set the size of the Input report buffer. 
                MyHid.SetNumberOfInputBuffers(hidHandle, bufferSize);

                GetInputReportBufferSize();

            }
            catch (Exception e)
            {
                DisplayException(this.Name, e);
                throw;
            }
        }
        // --------------------------------------------------------------------------------------
        /// <summary>
        ///This method closes open handles and unregisters for device notifications.
        /// </summary>
        // --------------------------------------------------------------------------------------
        private void Shutdown()
        {
            // Each handle is closed only if it exists and is valid, so Shutdown can run when some
            // handles were never opened. Notifications are stopped after the handles are closed.
            try
            {
                //Close open handles.
                if ((hidHandle != null))
                {
                    if (!(hidHandle.IsInvalid))
                    {
                        hidHandle.Close();
                    }
                }

                if ((readHandle != null))
                {
                    if (!(readHandle.IsInvalid))
                    {
                        readHandle.Close();
                    }
                }

                if ((writeHandle != null))
                {
                    if (!(writeHandle.IsInvalid))
                    {
                        writeHandle.Close();
                    }
                }

                //Stop receiving notifications
                MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
            }

            catch (Exception e)
            {
                DisplayException(this.Name, e);
                throw;
            }
        }
        // --------------------------------------------------------------------------------------
        /// <summary>
        ///Resets the device if a different VID or PID is entered in the text boxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // --------------------------------------------------------------------------------------
        private void txtProductID_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Both ID text boxes send every edit to DeviceHasChanged, so each typed character
                // counts as a device change.
                DeviceHasChanged();
            }

            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }

        }
        // --------------------------------------------------------------------------------------
        /// <summary>
        /// Resets the device if a different VID or PID is entered in the text boxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        // --------------------------------------------------------------------------------------
        private void txtVendorID_TextChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                DeviceHasChanged();
            }
            catch (Exception ex)
            {
                DisplayException(this.Name, ex);
                throw;
            }

        }
        // --------------------------------------------------------------------------------------
        /// <summary>
        /// Form destructor.
        /// </summary>
        // --------------------------------------------------------------------------------------
        ~FrmMain()
        {
        }
        // --------------------------------------------------------------------------------------
        /// <summary>
        /// Processes Windows messages.
        /// </summary>
        /// <remarks>
        ///Passes device change messages on to OnDeviceChange.
        /// </remarks>
        // --------------------------------------------------------------------------------------
        protected override void WndProc(ref Message m)
        {
            // OnDeviceChange runs before base.WndProc, and base processing still happens for
            // device-change messages, so default handling is kept.
            try
            {
                //The OnDeviceChange routine processes WM_DEVICECHANGE messages.
                if (m.Msg == DeviceManagement.WM_DEVICECHANGE)
                {
                    OnDeviceChange(m);
                }

                //General message processing.
                base.WndProc(ref m);
            }
            catch (Exception e)
            {
                DisplayException(this.Name, e);
                throw;
            }
        }

        //! <summary>
        //This routine displays information about an exception.
        //</summary>
        //    !<param name="moduleName">The name of the module in which the exception occurred.</param>
        //    !<param name="e">An exception object.</param>
        internal static void DisplayException(string moduleName, Exception e)
        {
            string message = null;
            string caption = null;

            // The text combines the exception message, the module name passed in and the name of
            // the method that threw. The same text goes to a modal box and to the debug output.
            message = ("Exception: " + e.Message + ("\nModule: " + (moduleName + ("\nMethod: " + e.TargetSite.Name))));
            caption = "Unexpected Exception";

            MessageBox.Show(message, caption, MessageBoxButtons.OK);
            Debug.Write(message);
        }

        //!<summary>
        //This routine handles WM_DEVICECHANGE messages. An application sends this message to notify a device or 
        //its driver of changes to the device. The WM_DEVICECHANGE message can also be sent by a service application.
        //</summary>
        //<param name="m">A Windows Message</param>
        internal void OnDeviceChange(System.Windows.Forms.Message m)
        {
            // Only a removal whose device path matches myDevicePathName has any effect; removal of
            // any other device is ignored.
            try
            {
                // The WParam value identifies what is occurring.
                // WParam  contains DBT_DEVICEARRIVAL when a device has been attached
                // WParam  contains DBT_DEVICEREMOVECOMPLETE when a device has been removed.
                // Type of event: DBT_DEVICEREMOVECOMPLETE
                if (m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEREMOVECOMPLETE)
                {

                    if (MyDeviceManagement.DeviceNameMatch(m, myDevicePathName))
                    {
                        // The flag is cleared first, so calls made later in this handler already
                        // see the device as gone.
                        myDeviceDetected = false;


                        //Stop receiving device notifications.

                        MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);

                        NetworkMonitor_init();

                        // TabChange is called directly so the tab handling runs even when the start
                        // tab was already selected.
                        MainTabs.SelectedIndex = STARTUP_MODE_TAB;
                        TabChange(this, System.EventArgs.Empty);


                    }
                }

                //Type of event: DBT_DEVICEARRIVAL
                if (m.WParam.ToInt32() == DeviceManagement.DBT_DEVICEARRIVAL)
                {

                }
            }
            catch (Exception e)
            {
                DisplayException(this.Name, e);
                throw;
            }
        }

        /// <summary>
        /// Sets up the plot and the per-channel state. Each bar channel gets points for x = 0
        /// through MAX_CHANNELS at -100; channel i is drawn at x = i + 1, so point 0 is not tied to
        /// any channel.
        /// </summary>
        public void InitSpectrumAnalyzer()
        {
            first_pass_sa = true;
            ScanArrayPointer = 0;

            for (int i = 0; i <= MAX_CHANNELS; i++)    // initialize plot channels
                (plot1SpectrumAnalyzer.Channels.Bar[0]).AddXY(i, -100);

            for (int i = 0; i <= MAX_CHANNELS; i++)    // initialize plot channels
                (plot1SpectrumAnalyzer.Channels.Bar[1]).AddXY(i, -100);

            for (int i = 0; i < MAX_CHANNELS; i++)
            {

                // Readings are stored as positive magnitudes and plotted negated, so 99 draws at
                // -99. A smaller stored value means a stronger signal.
                ChannelScanArray[i, 0] = 99;          // initial value - below plot 
                ChannelScanArray[i, 1] = 0;
                ChannelScanArray[i, 2] = 0;
                ChannelScanArray[i, 3] = 0;
                ChannelScanPeakValues[i] = 99;
                ChannelScanAverageValues[i] = 99;
                // Each label sits at the same x as its channel's bar (i + 1), near the bottom at y
                // = -95, and stays hidden until a scan finds a master or network on that channel.
                plot1SpectrumAnalyzer.Annotations.TextBox[i].X = (i + 1);
                plot1SpectrumAnalyzer.Annotations.TextBox[i].Y = -95;
                plot1SpectrumAnalyzer.Annotations.TextBox[i].Font = LabelFont;
                (plot1SpectrumAnalyzer.Annotations.TextBox[i]).Visible = false;



                PlotText = new AnnotationText();
                // The fills are assigned during the redraw: the green gradient marks a channel
                // with a master or network, and red/black and firebrick/red mark bars 0 and 1 of a
                // channel without one.
                SignalPlotFill = new PlotFill();
                NoisePlotFill = new PlotFill();
                InterferenceDensityFill = new PlotFill();

                SignalPlotFill.Brush.Style = PlotBrushStyle.Linear;
                SignalPlotFill.Brush.GradientStartColor = Color.LimeGreen;
                SignalPlotFill.Brush.GradientStopColor = Color.Aquamarine;
                SignalPlotFill.Pen.Color = Color.Black;

                NoisePlotFill.Brush.Style = PlotBrushStyle.Linear;
                NoisePlotFill.Brush.GradientStartColor = Color.Red;
                NoisePlotFill.Brush.GradientStopColor = Color.Black;
                NoisePlotFill.Pen.Color = Color.Black;

                InterferenceDensityFill.Brush.Style = PlotBrushStyle.Linear;
                InterferenceDensityFill.Brush.GradientStartColor = Color.Firebrick;
                InterferenceDensityFill.Brush.GradientStopColor = Color.Red;
                InterferenceDensityFill.Pen.Color = Color.Black;


            }

        }

        /// <summary>
        /// Resets the same scan state as InitSpectrumAnalyzer but leaves the plot points, labels
        /// and fills unchanged.
        /// </summary>
        public void ClearChannelScanArray()
        {
            for (int i = 0; i < MAX_CHANNELS; i++)
            {
                ChannelScanArray[i, 0] = 99;
                ChannelScanArray[i, 1] = 0;
                ChannelScanArray[i, 2] = 0;
                ChannelScanArray[i, 3] = 0;
                ChannelScanAverageValues[i] = 99;
                ChannelScanPeakValues[i] = 99;
            }
        }

        /// <summary>
        /// Polls 1 and 2 each return five channels. Poll 3 returns the network type and two burst
        /// bitmask bytes.
        /// </summary>
        public void Get_channel_scan(int poll_no)
        {
            byte index = 0;
            byte str_len = 0;

            // The sweep timer is stopped while the USB transaction runs, so no other poll can
            // start midway, and it is restarted at the end.
            timerSweepTimer.Enabled = false;

            // Poll 1 fills channels 0–4 (offset 0) and poll 2 fills channels 5–9 (offset 5).
            ArrayOffset = (poll_no - 1) * 5;

            // channel_scan command
            command_buffer[0] = GET_LOCAL_NODE;
            command_buffer[1] = GET_LOCAL_NODE_RADIO;
            command_buffer[2] = GET_LOCAL_NODE_RADIO_CHANNEL_SCAN;
            command_buffer[3] = (byte)poll_no;
            SendReceiveUSBTransaction();



            // copy info to global array
            if ((inputReportBuffer[2] != 0xAA) && USBTransactionSuccessful)
            {

                // This block runs only if the transaction succeeded and reply byte 2 is not 0xAA;
                // otherwise no stored state changes.
                if (poll_no == 3)   // Poll 3 contains the burst_mode array
                {
                    // A zero byte 2 means unmanaged and any other value means managed. The labels
                    // drawn at the next redraw use this setting.
                    if (inputReportBuffer[2] == 0)
                        my_network_type = network_type.UNMANAGED;
                    else if (inputReportBuffer[2] != 0)
                        my_network_type = network_type.MANAGED;

                    burst_array[0] = inputReportBuffer[3];
                    burst_array[1] = inputReportBuffer[4];

                }
                else
                {

                    // Each channel uses two reply bytes: level at index + 2 and status at index +
                    // 3. Since index steps by 2, the fifth channel of a poll reads bytes 10 and
                    // 11.
                    for (i = 0; i < 5; i++)
                    {
                        ScanArrayPointer = i + ArrayOffset;
                        ChannelScanArray[ScanArrayPointer, 0] = inputReportBuffer[(index + 2)]; //channel db
                        ChannelScanArray[ScanArrayPointer, 1] = inputReportBuffer[(index + 3)];  // channel status
                                                                             // do some data smoothing
                        if ((ChannelScanArray[ScanArrayPointer, 1] == ChannelScanArray[ScanArrayPointer, 2]) && (ChannelScanArray[ScanArrayPointer, 3] < 3))
                            ChannelScanArray[ScanArrayPointer, 3]++;
                        // Column 3 is a counter kept in the range 0..3. It rises while the new
                        // status (column 1) matches the accepted status (column 2) and falls while
                        // they differ.
                        if (!(ChannelScanArray[ScanArrayPointer, 1] == ChannelScanArray[ScanArrayPointer, 2]) && (ChannelScanArray[ScanArrayPointer, 3] > 0))
                            ChannelScanArray[ScanArrayPointer, 3]--;
                        // The accepted status changes only when the counter is at 0 or 3. Example:
                        // accepted 5, counter 3, then status 7 arrives three times; the counter
                        // goes 2, 1, 0 and column 2 becomes 7.
                        if ((ChannelScanArray[ScanArrayPointer, 3] == 3) || (ChannelScanArray[ScanArrayPointer, 3] == 0))
                            ChannelScanArray[ScanArrayPointer, 2] = ChannelScanArray[ScanArrayPointer, 1];

                        // The average moves 20% of the gap toward a stronger (smaller) reading and
                        // 5% toward a weaker one, so it rises fast and decays slowly. Example:
                        // average 99, reading 49 gives 99 − 0.2×50 = 89; average 50, reading 60
                        // gives 50.5.
                        if (ChannelScanArray[ScanArrayPointer, 0] < ChannelScanAverageValues[ScanArrayPointer])
                            ChannelScanAverageValues[ScanArrayPointer] -= 0.2 * (ChannelScanAverageValues[ScanArrayPointer] - ChannelScanArray[ScanArrayPointer, 0]);
                        else if (ChannelScanArray[ScanArrayPointer, 0] > ChannelScanAverageValues[ScanArrayPointer])
                            ChannelScanAverageValues[ScanArrayPointer] += 0.05 * (ChannelScanArray[ScanArrayPointer, 0] - ChannelScanAverageValues[ScanArrayPointer]);
                        // The peak keeps the smallest average seen, which is the strongest signal,
                        // until buttonResetPeaks_Click or a clear resets it.
                        if (ChannelScanAverageValues[ScanArrayPointer] < ChannelScanPeakValues[ScanArrayPointer])
                            ChannelScanPeakValues[ScanArrayPointer] = ChannelScanAverageValues[ScanArrayPointer];
                        index += 2;
                        // The redraw runs when channel 9 is written, which is the last channel of
                        // poll 2, and it then covers channels 0 through MAX_CHANNELS − 1.
                        if (ScanArrayPointer == 9)      // plot all the data and process it
                        {
                            index = 0;
                            for (; index < MAX_CHANNELS; index++)     // process each channel
                            {

                                str_len = ChannelScanArray[index, 1];
                                // A label is shown only for a nonzero raw status whose counter has
                                // reached 3, so a brief status does not show a label.
                                if ((str_len != 0) && (ChannelScanArray[index, 3] >= 3))    // master or network detected
                                {


                                    if (str_len == 0xFF)     // Master detected
                                    {
                                        byte burst_bit;
                                        if (index < 8)
                                        {
                                            // A set burst bit labels the master "Master-2" and a
                                            // clear bit labels it "Master-1". Channels 8 and 9 take
                                            // their bits from burst_array[1].
                                            burst_bit = (byte)(1 << index);

                                            if ((burst_bit & burst_array[0]) == 0)
                                                plot1SpectrumAnalyzer.Annotations.TextBox[index].Text = "Master-1";
                                            else
                                                plot1SpectrumAnalyzer.Annotations.TextBox[index].Text = "Master-2";
                                        }
                                        else
                                        {
                                            // Channel 8 uses bit 0 and channel 9 uses bit 1 of the
                                            // second burst byte.
                                            burst_bit = (byte)(1 << (index - 8));

                                            if ((burst_bit & burst_array[1]) == 0)
                                                plot1SpectrumAnalyzer.Annotations.TextBox[index].Text = "Master-1";
                                            else
                                                plot1SpectrumAnalyzer.Annotations.TextBox[index].Text = "Master-2";

                                        }

                                    }
                                    else if (str_len != 0xFF)
                                    {
                                        // A status of 0xFE is shown as 0 in the label text.
                                        if (str_len == 0xFE) str_len = 0;

                                        // The label reads "PID" for an unmanaged network and "Net
                                        // ID" for a managed one, using the type from the most
                                        // recent poll 3.
                                        if (my_network_type == network_type.UNMANAGED)
                                            plot1SpectrumAnalyzer.Annotations.TextBox[index].Text = "PID " + str_len.ToString();
                                        else plot1SpectrumAnalyzer.Annotations.TextBox[index].Text = "Net ID " + str_len.ToString();


                                    }
                                    plot1SpectrumAnalyzer.Annotations.TextBox[index].Visible = true;
                                    // Bar points are indexed by channel + 1, matching the x
                                    // positions set in InitSpectrumAnalyzer.
                                    plot1SpectrumAnalyzer.Channels.Bar[0][index + 1].Fill = SignalPlotFill;
                                    plot1SpectrumAnalyzer.Channels.Bar[1][index + 1].Fill = SignalPlotFill;
                                }
                                else if ((ChannelScanArray[index, 3] == 3))
                                {

                                    // This branch handles a zero status whose counter is 3. With a
                                    // counter of 1 or 2 and no label shown, the fills and label
                                    // visibility stay as they were.
                                    plot1SpectrumAnalyzer.Annotations.TextBox[index].Visible = false;
                                    plot1SpectrumAnalyzer.Channels.Bar[0][index + 1].Fill = NoisePlotFill;
                                    plot1SpectrumAnalyzer.Channels.Bar[1][index + 1].Fill = InterferenceDensityFill;
                                }
                                // Only bar channel 0 gets a new height (the negated average); bar
                                // channel 1 only changes its fill.
                                plot1SpectrumAnalyzer.Channels.Bar[0].SetY((index + 1), -ChannelScanAverageValues[index]);

                                // PEAK 
                                plot1SpectrumAnalyzer.Annotations.Line[index + 16].Point1X = index + 1 - 0.44;
                                plot1SpectrumAnalyzer.Annotations.Line[index + 16].Point2X = index + 1 + 0.44;
                                plot1SpectrumAnalyzer.Annotations.Line[index + 16].Point1Y = -ChannelScanPeakValues[index];
                                plot1SpectrumAnalyzer.Annotations.Line[index + 16].Point2Y = -ChannelScanPeakValues[index];

                                //AVERAGE
                                plot1SpectrumAnalyzer.Annotations.Line[index + 32].Point1X = index + 1 - 0.44;
                                plot1SpectrumAnalyzer.Annotations.Line[index + 32].Point2X = index + 1 + 0.44;
                                plot1SpectrumAnalyzer.Annotations.Line[index + 32].Point1Y = -ChannelScanAverageValues[index];
                                plot1SpectrumAnalyzer.Annotations.Line[index + 32].Point2Y = -ChannelScanAverageValues[index];

                            }



                        }
                    }

                }

            }

            // The timer restarts even when the reply was rejected, but not when an exception
            // leaves the method.
            timerSweepTimer.Enabled = true;
        }
        #endregion

        private void buttonResetPeaks_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < MAX_CHANNELS; i++)
            {
                // Each peak drops back to the current average, so the peak markers restart from
                // where the bars are now.
                ChannelScanPeakValues[i] = ChannelScanAverageValues[i];
            }
        }

        #region PublicMethods

        public bool DSPDeviceDetected()
        {
            // Returns the same flag that OnDeviceChange clears when the tracked device is removed.
            if (myDeviceDetected)
                return true;
            else return false;
        }
        #endregion
    }
}
