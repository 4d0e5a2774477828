// Stand-in for the radio device behind the HID layer: one emulated radio (vendor 0x29F5, product
// 0x0900) that answers each 64-byte output report with a 64-byte input report computed from the
// command and its own state, in the layout FrmMain's parsers read.
using System;
using System.Collections.Generic;

namespace MeldeVex
{
    /// <summary>
    /// Firmware the radio runs: its application or, after the enter-BSL command, the MSP
    /// bootloader (Bootloader.cs).
    /// </summary>
    public enum RadioState { Application, Bootloader }

    /// <summary>
    /// Modulation of the transmitter, set by the TX on/off and factory test commands.
    /// </summary>
    public enum RadioModulation { Off, Packets, Cw, Fhss }

    /// <summary>
    /// The emulated radio, one per process (Instance). The relay network (RelayNetwork.cs), the
    /// bootloader and the DSP update (Bootloader.cs) hang on the partial methods below.
    /// </summary>
    public partial class EmulatedRadio
    {
        const int ApplicationVendorId = 0x29F5;
        const int ApplicationProductId = 0x0900;
        public const int ReportLength = 64;
        internal const int Channels = 10;
        const int MaxPaPower = 10;

        // Command numbering: group, sub-group, command, arguments (command buffer bytes 0, 1, 2, 3..).
        const byte GET_LOCAL_NODE = 1, SET_LOCAL_NODE = 2, SET_NETWORK_NODE = 4;
        const byte SYSTEM = 1, RADIO = 2, AUDIO = 3;
        const byte DSP_LOOPBACK = 254, NO_RESPONSE = 254, NO_SCAN_DATA = 0xAA;
        const byte OPMODE_MASTER = 1, OPMODE_RELAY = 3, OPMODE_SPECTRUM_ANALYZER = 4, OPMODE_SET_UP = 5;

        static readonly Random rnd = new Random();

        public static readonly EmulatedRadio Instance = new EmulatedRadio();

        // Bus side: which firmware answers, whether the radio is plugged in, and a session number
        // that changes when it re-enumerates (handles of an older session are dead).
        RadioState State = RadioState.Application;
        public int VendorId = ApplicationVendorId, ProductId = ApplicationProductId;
        public bool Attached = true;
        public int Session;
        public int InputBuffers = 32;
        readonly Queue<byte[]> replies = new Queue<byte[]>();

        // Identity
        byte[] Guid = { 0x29, 0xF5, 0x4D, 0x56, 0x00, 0x01, 0x3A, 0x7C };
        byte[] MspVersion = { 0x02, 0x07 };
        byte[] DspVersion = { 0x01, 0x04 };

        // System
        int OpMode = OPMODE_RELAY;
        bool Managed = true;
        byte[] PollList = new byte[12];
        bool AloEnabled, TxDiversity, RxDiversity;
        byte AloThreshold;
        int NetId, UplinkNode = MASTER_UPLINK;
        readonly Queue<byte[]> ucc = new Queue<byte[]>();

        // Radio
        int TxChannel1, TxChannel2, RxChannel1, RxChannel2, UccChannel, PaPower, FemGain, Antenna;
        bool TxEnabled, AutoChannel;
        RadioModulation Modulation = RadioModulation.Packets;
        int relock, loopbacks;

        // Audio
        int InputGain, OutputGain, Delay, OutMode;
        bool Agc, Mute, Stereo;

        EmulatedRadio()
        {
            ResetParams();
        }

        /// <summary>
        /// Factory defaults of everything the user can set (reset-parameters command).
        /// </summary>
        void ResetParams()
        {
            TxChannel1 = 1; TxChannel2 = 6; RxChannel1 = 1; RxChannel2 = 0; UccChannel = 0;
            PaPower = 5; FemGain = 10; Antenna = 0; TxEnabled = true; AutoChannel = false;
            AloEnabled = false; AloThreshold = 0x05; TxDiversity = false; RxDiversity = false;
            InputGain = 24; OutputGain = 10; Delay = 0; OutMode = 1; Agc = false; Mute = false; Stereo = false;
        }

        public string PathName
        {
            get { return string.Format(@"\\?\hid#vid_{0:x4}&pid_{1:x4}#emulated-radio#0", VendorId, ProductId); }
        }

        bool Locked
        {
            get { return OpMode == OPMODE_MASTER || (OpMode == OPMODE_RELAY && relock == 0); }
        }

        int Temperature
        {
            get { return 24 + PaPower / 2 + (Modulation != RadioModulation.Off && TxEnabled ? 3 : 0); }
        }

        #region Bus
        /// <summary>
        /// Takes the radio off the bus (unplugged, or restarting) and tells the registered windows.
        /// </summary>
        void Detach()
        {
            string path;
            lock (this)
            {
                if (!Attached) return;
                Attached = false;
                Session++;
                replies.Clear();
                path = PathName;
            }
            DeviceManagement.Notify(DeviceManagement.DBT_DEVICEREMOVECOMPLETE, path);
        }

        void Attach()
        {
            string path;
            lock (this)
            {
                if (Attached) return;
                Attached = true;
                path = PathName;
            }
            DeviceManagement.Notify(DeviceManagement.DBT_DEVICEARRIVAL, path);
        }

        /// <summary>
        /// Takes one output report and queues the reply (oldest replies drop when the host does
        /// not read, as a HID input ring buffer does).
        /// </summary>
        internal void Write(byte[] report)
        {
            lock (this)
            {
                byte[] reply = Answer(report);
                if (reply == null) return;
                replies.Enqueue(reply);
                while (replies.Count > InputBuffers) replies.Dequeue();
            }
        }

        internal bool Read(byte[] report)
        {
            lock (this)
            {
                if (replies.Count == 0) return false;
                byte[] reply = replies.Dequeue();
                Array.Copy(reply, report, Math.Min(reply.Length, report.Length));
                return true;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Output report: 0x3F, 0x3E, command bytes 0 to 61. Input report: 0x3F, 0x3E, reply bytes.
        /// Every set command is answered with the poll 1 status after it, so a display update
        /// right after a set command shows the new state.
        /// </summary>
        internal byte[] Answer(byte[] report)
        {
            var r = new byte[ReportLength];
            if (State == RadioState.Bootloader)
            {
                BootloaderReport(report, ref r);
                return r;
            }
            var c = new byte[ReportLength - 2];
            Array.Copy(report, 2, c, 0, Math.Min(c.Length, report.Length - 2));
            r[0] = 0x3F;
            r[1] = 0x3E;
            bool known;
            if (c[0] == DSP_LOOPBACK) { Loopback(c, r); return r; }
            else if (c[0] == GET_LOCAL_NODE) { Get(c, r); return r; }
            else if (c[0] == SET_LOCAL_NODE && c[1] == SYSTEM && c[2] == DSP_UPDATE) { DspUpdate(c, r); return r; }
            else if (c[0] == SET_LOCAL_NODE) known = c[1] == SYSTEM ? SetSystem(c) : c[1] == RADIO ? SetRadio(c) : c[1] == AUDIO && SetAudio(c);
            else if (c[0] == SET_NETWORK_NODE) { NetworkCommand(c); known = true; }
            else known = false;
            if (known) Poll1(r); else r[2] = NO_RESPONSE;
            return r;
        }

        void Get(byte[] c, byte[] r)
        {
            int cmd = c[1] << 8 | c[2];
            switch (cmd)
            {
                case SYSTEM << 8 | 1:   // MSP config
                    Array.Copy(Guid, 0, r, 2, 8);
                    Array.Copy(MspVersion, 0, r, 10, 2);
                    Array.Copy(DspVersion, 0, r, 12, 2);
                    break;
                case SYSTEM << 8 | 2:   // DSP firmware version
                    Array.Copy(DspVersion, 0, r, 2, 2);
                    break;
                case SYSTEM << 8 | 3:   // GUID and MSP firmware version
                    Array.Copy(Guid, 0, r, 2, 8);
                    Array.Copy(MspVersion, 0, r, 10, 2);
                    break;
                case SYSTEM << 8 | 4:   // poll, selector 1 or 2
                    if (c[3] == 1) Poll1(r); else if (c[3] == 2) Poll2(r); else r[2] = NO_RESPONSE;
                    break;
                case SYSTEM << 8 | 5:   // UCC buffer: byte 2 counts the packets waiting, this one included
                    BeforeUccRead();
                    r[2] = (byte)Math.Min(ucc.Count, 255);
                    if (ucc.Count > 0)
                    {
                        byte[] p = ucc.Dequeue();
                        Array.Copy(p, 0, r, 3, Math.Min(p.Length, ReportLength - 3));
                    }
                    break;
                case SYSTEM << 8 | 6:   // temperature, signed Celsius
                    r[2] = (byte)(Temperature + rnd.Next(0, 2));
                    break;
                case RADIO << 8 | 1:
                    ChannelScan(c[3], r);
                    break;
                case RADIO << 8 | 6:
                    r[2] = (byte)FemGain;
                    break;
                case RADIO << 8 | 7:    // antenna select mode: 0 fixed, 1 diversity
                    r[2] = (byte)(RxDiversity ? 1 : 0);
                    break;
                case RADIO << 8 | 8:
                    r[2] = (byte)Antenna;
                    break;
                default:
                    r[2] = NO_RESPONSE;
                    break;
            }
        }

        bool SetSystem(byte[] c)
        {
            byte a = c[3];
            switch (c[2])
            {
                case 1: EnterBootloader(); break;
                case 3: ucc.Clear(); break;
                case 5:
                    if (a != OPMODE_MASTER && a != OPMODE_RELAY && a != OPMODE_SPECTRUM_ANALYZER && a != OPMODE_SET_UP) return false;
                    OpMode = a;
                    Modulation = a == OPMODE_MASTER || a == OPMODE_RELAY ? RadioModulation.Packets : RadioModulation.Off;
                    OpModeSet();
                    break;
                case 6: Managed = a == 1; break;
                case 7: break;      // security: the relay nodes ask to join either way
                case 9: Array.Copy(c, 3, PollList, 0, PollList.Length); break;
                case 10:
                    if (a == 2) AloThreshold = c[4]; else AloEnabled = a == 1;
                    break;
                case 12: ResetParams(); break;
                case 13: TxDiversity = a == 1; break;
                case 14: RxDiversity = a == 1; break;
                case 15: break;     // MCLK output: no audio clock here
                default: return false;
            }
            return true;
        }

        bool SetRadio(byte[] c)
        {
            byte a = c[3];
            switch (c[2])
            {
                case 1:     // TX channel 1 or 2, then 0 down or 1 up
                    int step = c[4] == 1 ? 1 : -1;
                    if (a == 1) TxChannel1 = Wrap(TxChannel1 + step);
                    else if (a == 2) TxChannel2 = Wrap(TxChannel2 + step);
                    else return false;
                    break;
                case 2: RxChannel1 = Wrap(RxChannel1 + (a == 1 ? 1 : -1)); break;
                case 3: PaPower = Math.Max(0, Math.Min(MaxPaPower, (int)(sbyte)a)); break;
                case 4: Modulation = RadioModulation.Cw; break;
                case 5: Modulation = RadioModulation.Packets; break;
                case 6: Modulation = RadioModulation.Packets; break;
                case 7: Modulation = RadioModulation.Off; break;
                case 8: Antenna = 0; RxDiversity = false; break;
                case 9: Antenna = 1; RxDiversity = false; break;
                case 10: TxEnabled = a == 1; break;
                case 11: AutoChannel = a == 1; break;
                case 12: case 13: relock = 2; break;    // RX / ALO rescan: the link drops and locks again
                case 14: FemGain = a; break;
                case 16: Modulation = RadioModulation.Fhss; break;
                case 17: UccChannel = Wrap((sbyte)a); break;
                default: return false;
            }
            return true;
        }

        bool SetAudio(byte[] c)
        {
            byte a = c[3];
            switch (c[2])
            {
                case 1: InputGain = a; break;
                case 2: OutputGain = a; break;
                case 3: Delay = a; break;
                case 4: Agc = a == 1; break;
                case 5: Mute = a == 1; break;
                case 7:
                    if (a < 1 || a > 3) return false;
                    OutMode = a;
                    break;
                case 8: Stereo = a == 1; break;
                default: return false;
            }
            return true;
        }

        static int Wrap(int channel)
        {
            return (channel % Channels + Channels) % Channels;
        }

        static int Noise(int spread)
        {
            return rnd.Next(-spread, spread + 1);
        }
        #endregion

        #region Replies
        /// <summary>
        /// Poll 1: status flags, RSSI, power, channels, link and audio figures, temperature.
        /// </summary>
        void Poll1(byte[] r)
        {
            bool locked = Locked;
            int rssi1 = locked ? -58 + Noise(4) : -95;
            int rssi2 = locked ? -61 + Noise(4) : -95;
            if (RxDiversity && locked) Antenna = rssi2 > rssi1 ? 1 : 0;
            bool pollList = Array.Exists(PollList, b => b != 0);
            int gain = OpMode == OPMODE_MASTER ? InputGain : OutputGain;
            int peak = Mute || !locked ? 0 : Agc ? 70 + Noise(4) : 40 + (sbyte)gain + Noise(10);

            r[2] = (byte)(OpMode | (Antenna == 1 ? 0x08 : 0) | (locked ? 0x10 : 0) | (pollList ? 0x20 : 0) | (Managed ? 0x40 : 0) | (Stereo ? 0x80 : 0));
            r[3] = (byte)rssi1;
            r[4] = (byte)rssi2;
            r[5] = (byte)PaPower;
            r[6] = (byte)(TxChannel1 << 4 | TxChannel2);
            r[7] = (byte)(RxChannel1 << 4 | RxChannel2);
            r[8] = (byte)(locked ? rnd.Next(0, RxDiversity ? 3 : 7) : 0);
            r[9] = (byte)Math.Max(0, Math.Min(121, peak));
            r[10] = (byte)Delay;
            r[11] = (byte)UccChannel;
            r[12] = (byte)gain;
            r[13] = (byte)UplinkNode;
            r[14] = (byte)NetId;
            r[15] = (byte)(OutMode << 4);
            r[16] = (byte)((TxDiversity ? 0x02 : 0) | (RxDiversity ? 0x04 : 0) | (TxEnabled ? 0x10 : 0) | (AutoChannel ? 0x20 : 0) | (AloEnabled ? 0x40 : 0));
            r[17] = (byte)Temperature;
            r[18] = (byte)gain;
            if (relock > 0) relock--;
        }

        /// <summary>
        /// Poll 2: ALO threshold (BCD, whole part in the high nibble) and the DSP poll list.
        /// </summary>
        void Poll2(byte[] r)
        {
            r[2] = AloThreshold;
            Array.Copy(PollList, 0, r, 3, PollList.Length);
        }

        /// <summary>
        /// Spectrum scan, only in spectrum analyzer mode. Polls 1 and 2 give channels 0-4 and 5-9 as
        /// (level, status) pairs, level in -dBm (lower is stronger), status 0xFF where a master
        /// sends: the radio's own TX channels. Poll 3 gives the network type and the burst bits
        /// (the channel of the second TX stream: channels 0-7 in byte 3, channels 8 and 9 in bits 0
        /// and 1 of byte 4).
        /// </summary>
        void ChannelScan(int poll, byte[] r)
        {
            if (OpMode != OPMODE_SPECTRUM_ANALYZER || poll < 1 || poll > 3)
            {
                r[2] = NO_SCAN_DATA;
                return;
            }
            if (poll == 3)
            {
                int burst = TxEnabled && TxDiversity ? 1 << TxChannel2 : 0;
                r[2] = (byte)(Managed ? 1 : 0);
                r[3] = (byte)burst;
                r[4] = (byte)(burst >> 8);
                return;
            }
            for (int i = 0; i < 5; i++)
            {
                int ch = (poll - 1) * 5 + i;
                bool master = TxEnabled && (ch == TxChannel1 || (TxDiversity && ch == TxChannel2));
                r[2 + 2 * i] = (byte)(master ? 40 - 2 * PaPower + Noise(3) : 88 + Noise(5));
                r[3 + 2 * i] = (byte)(master ? 0xFF : 0);
            }
        }

        /// <summary>
        /// DSP loopback: the frame comes back as sent. While MELDEVEX_RADIO_CORRUPT_LOOPBACK=1 is
        /// set, the third frame echoed since it was set is spoiled.
        /// </summary>
        void Loopback(byte[] c, byte[] r)
        {
            Array.Copy(c, 0, r, 2, c.Length);
            if (Environment.GetEnvironmentVariable("MELDEVEX_RADIO_CORRUPT_LOOPBACK") != "1")
                loopbacks = 0;
            else if (++loopbacks == 3)
                r[5] ^= 0xFF;
        }
        #endregion

        // Hooks for RelayNetwork.cs and Bootloader.cs.
        partial void EnterBootloader();
        partial void BootloaderReport(byte[] report, ref byte[] reply);    // reply null: no answer
        partial void NetworkCommand(byte[] command);
        partial void BeforeUccRead();
        partial void OpModeSet();
    }
}
