// Stand-in for the Windows HID API layer (open a HID device, read its attributes, exchange 64-byte
// reports): handles are numbers this class maps to the emulated radio, not file handles.
using System;
using System.Collections.Generic;
using Microsoft.Win32.SafeHandles;

namespace MeldeVex
{
    public class Hid
    {
        /// <summary>
        /// An open handle: the radio behind it and the bus session it was opened in.
        /// </summary>
        class OpenHandle
        {
            public EmulatedRadio Radio;
            public int Session;
        }

        static readonly Dictionary<long, OpenHandle> handles = new Dictionary<long, OpenHandle>();
        static long nextHandle = 0x1000;

        /// <summary>
        /// Opens the attached device with this path (case-insensitive); an invalid handle if none.
        /// </summary>
        public SafeFileHandle OpenDevice(string devicePathName)
        {
            EmulatedRadio radio = EmulatedRadio.Instance;
            lock (handles)
            {
                if (!radio.Attached || !string.Equals(devicePathName, radio.PathName, StringComparison.OrdinalIgnoreCase))
                    return new SafeFileHandle(new IntPtr(-1), false);
                nextHandle += 4;
                handles[nextHandle] = new OpenHandle { Radio = radio, Session = radio.Session };
                return new SafeFileHandle(new IntPtr(nextHandle), false);
            }
        }

        public bool GetAttributes(SafeFileHandle hidHandle, out int vendorId, out int productId)
        {
            EmulatedRadio radio = Device(hidHandle);
            vendorId = radio == null ? 0 : radio.VendorId;
            productId = radio == null ? 0 : radio.ProductId;
            return radio != null;
        }

        /// <summary>
        /// Sizes the input report ring buffer; like the driver, accepts 2 to 512 only.
        /// </summary>
        public bool SetNumberOfInputBuffers(SafeFileHandle hidHandle, int numberBuffers)
        {
            EmulatedRadio radio = Device(hidHandle);
            if (radio == null || numberBuffers < 2 || numberBuffers > 512) return false;
            radio.InputBuffers = numberBuffers;
            return true;
        }

        public bool GetNumberOfInputBuffers(SafeFileHandle hidHandle, ref int numberOfInputBuffers)
        {
            EmulatedRadio radio = Device(hidHandle);
            if (radio == null) return false;
            numberOfInputBuffers = radio.InputBuffers;
            return true;
        }

        /// <summary>
        /// Sends one 64-byte output report; false when the device is gone.
        /// </summary>
        public bool WriteOutputReport(SafeFileHandle writeHandle, byte[] outputReport)
        {
            EmulatedRadio radio = Device(writeHandle);
            if (radio == null || outputReport == null || outputReport.Length < EmulatedRadio.ReportLength) return false;
            radio.Write(outputReport);
            return true;
        }

        /// <summary>
        /// Fills inputReport with the next 64-byte input report; false when there is none or the
        /// device is gone.
        /// </summary>
        public bool ReadInputReport(SafeFileHandle readHandle, byte[] inputReport)
        {
            EmulatedRadio radio = Device(readHandle);
            return radio != null && inputReport != null && radio.Read(inputReport);
        }

        /// <summary>
        /// The radio behind a handle, or null when the handle is unknown, closed or from before the
        /// radio last left the bus.
        /// </summary>
        static EmulatedRadio Device(SafeFileHandle handle)
        {
            if (handle == null || handle.IsInvalid || handle.IsClosed) return null;
            OpenHandle h;
            lock (handles)
            {
                if (!handles.TryGetValue(handle.DangerousGetHandle().ToInt64(), out h)) return null;
            }
            return h.Radio.Attached && h.Session == h.Radio.Session ? h.Radio : null;
        }
    }
}
