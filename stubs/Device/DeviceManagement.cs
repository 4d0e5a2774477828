// Stand-in for the Windows device-notification layer (find HID devices, register a window for
// WM_DEVICECHANGE, match the device a message is about): it lists the emulated radio and delivers
// arrival and removal messages to the registered windows through their WndProc.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MeldeVex
{
    public class DeviceManagement
    {
        public const int WM_DEVICECHANGE = 0x0219;
        public const int DBT_DEVICEARRIVAL = 0x8000;
        public const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        static readonly Dictionary<long, IntPtr> registrations = new Dictionary<long, IntPtr>();
        static long nextRegistration = 0x2000;
        static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Message).MakeByRefType() }, null);

        /// <summary>
        /// Path names of every attached HID device; true if there is any.
        /// </summary>
        public bool FindDevices(ref string[] devicePathNames)
        {
            EmulatedRadio radio = EmulatedRadio.Instance;
            devicePathNames = radio.Attached ? new[] { radio.PathName } : new string[0];
            return devicePathNames.Length > 0;
        }

        /// <summary>
        /// The window gets WM_DEVICECHANGE for every HID device arriving or leaving, whatever path
        /// it registered with; DeviceNameMatch tells which device a message is about.
        /// </summary>
        public bool RegisterForDeviceNotifications(string devicePathName, IntPtr formHandle, ref IntPtr deviceNotificationHandle)
        {
            if (formHandle == IntPtr.Zero) return false;
            lock (registrations)
            {
                nextRegistration += 4;
                registrations[nextRegistration] = formHandle;
                deviceNotificationHandle = new IntPtr(nextRegistration);
            }
            return true;
        }

        public void StopReceivingDeviceNotifications(IntPtr deviceNotificationHandle)
        {
            lock (registrations) registrations.Remove(deviceNotificationHandle.ToInt64());
        }

        /// <summary>
        /// m.LParam holds the device path as a Unicode string (see Notify).
        /// </summary>
        public bool DeviceNameMatch(Message m, string mydevicePathName)
        {
            if (m.LParam == IntPtr.Zero || mydevicePathName == null) return false;
            return string.Equals(Marshal.PtrToStringUni(m.LParam), mydevicePathName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Posts WM_DEVICECHANGE (WParam the event, LParam the device path) to each registered
        /// window on its own thread.
        /// </summary>
        internal static void Notify(int deviceEvent, string devicePathName)
        {
            var windows = new List<IntPtr>();
            lock (registrations) windows.AddRange(registrations.Values);
            foreach (IntPtr hwnd in windows)
            {
                Control window = Control.FromHandle(hwnd);
                if (window == null || window.IsDisposed || !window.IsHandleCreated) continue;
                window.BeginInvoke((MethodInvoker)delegate
                {
                    IntPtr path = Marshal.StringToHGlobalUni(devicePathName);
                    try
                    {
                        Message m = Message.Create(hwnd, WM_DEVICECHANGE, new IntPtr(deviceEvent), path);
                        wndProc.Invoke(window, new object[] { m });
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(path);
                    }
                });
            }
        }
    }
}
