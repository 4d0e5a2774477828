using System;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using Northwoods.Go;

namespace MeldeVex
{
    internal partial class FrmMain : Form, IFormAdministrator
    {
        /// <summary>
        /// The MSP bootloader answers under its own vendor and product IDs once the radio has been
        /// told to enter it.
        /// </summary>
        const int MSP_BSL_VENDOR_ID = 0x2047;
        const int MSP_BSL_PRODUCT_ID = 0x0200;

        #region USB device access
        /// <summary>
        /// Looks for attached HID devices with the given IDs. The first match is opened and becomes
        /// the device that every report goes to; returns the number of matches.
        /// </summary>
        private int FindHidDevices(int vendorID, int productID)
        {
            int found = 0;
            int vid, pid;
            if (!MyDeviceManagement.FindDevices(ref devicePathName))
                return 0;
            foreach (string path in devicePathName)
            {
                if (path == null)
                    continue;
                SafeFileHandle handle = MyHid.OpenDevice(path);
                if (handle.IsInvalid)
                    continue;
                if (MyHid.GetAttributes(handle, out vid, out pid) && vid == vendorID && pid == productID)
                {
                    if (found++ == 0)
                    {
                        CloseDeviceHandles();
                        myDevicePathName = path;
                        hidHandle = readHandle = writeHandle = handle;
                        myDeviceDetected = true;
                        MyDeviceManagement.RegisterForDeviceNotifications(myDevicePathName, this.Handle, ref deviceNotificationHandle);
                        SetInputReportBufferSize();
                        continue;
                    }
                }
                handle.Close();
            }
            return found;
        }

        private void CloseDeviceHandles()
        {
            if (hidHandle != null && !hidHandle.IsInvalid)
                hidHandle.Close();
            hidHandle = readHandle = writeHandle = null;
            myDeviceDetected = false;
        }

        /// <summary>
        /// Finds the radio by the vendor and product IDs typed on System Setup (hexadecimal).
        /// </summary>
        private bool FindTheHid()
        {
            int vendorID, productID;
            if (!int.TryParse(txtVendorID.Text, NumberStyles.HexNumber, null, out vendorID) ||
                !int.TryParse(txtProductID.Text, NumberStyles.HexNumber, null, out productID))
                return false;
            NumberOfUSBDevicesFound = FindHidDevices(vendorID, productID);
            return myDeviceDetected;
        }

        /// <summary>
        /// Finds the radio once it has restarted in its MSP bootloader.
        /// </summary>
        public bool FindMSPBSLDevices()
        {
            Application.DoEvents();
            NumberOfMSPBSLDevicesFound = FindHidDevices(MSP_BSL_VENDOR_ID, MSP_BSL_PRODUCT_ID);
            return NumberOfMSPBSLDevicesFound > 0;
        }

        /// <summary>
        /// A new vendor or product ID drops the open device; the next USB scan looks again.
        /// </summary>
        private void DeviceHasChanged()
        {
            if (myDeviceDetected)
                MyDeviceManagement.StopReceivingDeviceNotifications(deviceNotificationHandle);
            CloseDeviceHandles();
            RefreshStartupView();
            // A radio found again is polled where the tab polls; none is shown as unconnected now.
            PollingDevice = myDeviceDetected;
            if (!myDeviceDetected)
                UpdateDisplay();
        }

        private void GetInputReportBufferSize()
        {
            Int32 numberOfInputBuffers = 0;
            MyHid.GetNumberOfInputBuffers(hidHandle, ref numberOfInputBuffers);
        }

        /// <summary>
        /// Writes outputReportBuffer and reads the reply into inputReportBuffer. A device that
        /// does not take the report is treated as gone.
        /// </summary>
        private void ExchangeInputAndOutputReports()
        {
            SendOutputReport();
            if (transaction_successful)
                transaction_successful = MyHid.ReadInputReport(readHandle, inputReportBuffer);
            USBTransactionSuccessful = transaction_successful;
            if (!transaction_successful)
                myDeviceDetected = false;
        }

        private void SendOutputReport()
        {
            transaction_successful = writeHandle != null && MyHid.WriteOutputReport(writeHandle, outputReportBuffer);
            USBTransactionSuccessful = transaction_successful;
        }
        #endregion

        #region Start page
        /// <summary>
        /// The start page shows the PC and, linked to it, each radio found on USB.
        /// </summary>
        private void InitStartupView()
        {
            startupView.Document.Clear();
            node_pc = new GoIconicNode();
            node_pc.Initialize(null, 0, "PC");
            node_pc.Location = new System.Drawing.PointF(100, startupView.Height / 2);
            node_pc.Selectable = false;
            startupView.Document.Add(node_pc);
            NumberOfWeldaRiaDevicesFound = 0;
        }

        /// <summary>
        /// USB scan: looks for the radio while none is open, and redraws the start page when what
        /// is attached has changed.
        /// </summary>
        private void RefreshStartupView()
        {
            if (NodeDescriptionWindowOpen || FWUpgradeInProgress)
                return;
            bool opened = !myDeviceDetected && !RAClient.Connected && FindTheHid();
            int radios = myDeviceDetected ? 1 : 0;
            if (!opened && radios == NumberOfWeldaRiaDevicesFound)
                return;
            InitStartupView();
            NumberOfWeldaRiaDevicesFound = radios;
            if (radios == 0)
                return;
            Get_MSP_GUID();
            myWeldaRiaDevice[0].PathName = myDevicePathName;
            myWeldaRiaDevice[0].GUID = current_guid;
            myWeldaRiaDevice[0].Version = MSPFWVersionString;
            myWeldaRiaDevice[0].Node_no = 0;
            USBIconicNode radio = new USBIconicNode();
            radio.Initialize(null, 0, GUIDexists(current_guid) ? current_description : "Unregistered");
            radio.node_number = 0;
            radio.UserObject = current_guid;
            radio.Location = new System.Drawing.PointF(350, startupView.Height / 2);
            startupView.Document.Add(radio);
            GoLabeledLink link = new GoLabeledLink();
            link.FromPort = node_pc.Port;
            link.ToPort = radio.Port;
            GoText label = new GoText();
            label.Text = "GUID: " + current_guid;
            link.MidLabel = label;
            startupView.Document.Add(link);
        }

        /// <summary>
        /// Choosing a radio opens its description; what the user enters is registered under its
        /// GUID in the configuration file.
        /// </summary>
        private void startupView_ObjectGotSelection(object sender, GoSelectionEventArgs e)
        {
            USBIconicNode radio = e.GoObject as USBIconicNode;
            if (radio == null || NodeDescriptionWindowOpen)
                return;
            string guid = (string)radio.UserObject;
            NodeDescriptionForm form = new NodeDescriptionForm();
            form.NodeFound = GUIDexists(guid);
            form.DisplayGUID(guid);
            form.DisplayDescription(form.NodeFound ? current_description : "");
            form.DisplayLabel();
            form.NodeDescriptionChanged = false;
            NodeDescriptionList.Add(form);
            NodeDescriptionWindowOpen = true;
            current_description = null;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);
            NodeDescriptionWindowOpen = false;
            NodeDescriptionList.Remove(form);
            if (current_description != null)
            {
                SetNetworkRegisterNode(guid, current_description);
                radio.Text = current_description;
            }
            startupView.Selection.Clear();
        }
        #endregion
    }
}
