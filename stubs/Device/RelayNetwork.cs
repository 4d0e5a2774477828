// Stand-in for the relay network behind the radio: emulated relay nodes that ask to join when the
// radio is the master, answer the network polls and commands FrmMain sends through it, and put
// their packets in the radio's UCC buffer in the layout FrmMain's UCC parsers read.
// MELDEVEX_RADIO_RELAYS: number of relay nodes (default 3, 0 allowed), read again whenever the
// radio's operating mode is set (the network restarts). Node n has the GUID 29F5-4D56-524C-00nn
// (n in hex); net IDs follow the random join order.
// MELDEVEX_RADIO_SILENT_NODE: a net ID. The node holding it answers nothing (read at each command,
// so it may be set while the program runs), and FrmMain drops it after its missed polls; the node
// does not learn of that, so it keeps its net ID and stays silent.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVex
{
    /// <summary>
    /// One emulated relay node. Its uplink is always the master.
    /// </summary>
    public class EmulatedRelay
    {
        internal readonly int Index;
        internal readonly byte[] Guid;
        internal int NetId;                   // 0: not in the network
        internal int TxChannel1, TxChannel2, PaPower, OutputGain, Delay, OutMode, Antenna;
        internal bool TxEnabled, AutoChannel, RxDiversity, TxDiversity, DelayCumulative;
        internal byte AloThreshold;
        internal byte[] PollList = new byte[12];
        internal int relock;

        internal EmulatedRelay(int index)
        {
            Index = index;
            // Same maker prefix as the radio, then "RL" and the node number.
            Guid = new byte[] { 0x29, 0xF5, 0x4D, 0x56, 0x52, 0x4C, (byte)(index >> 8), (byte)index };
            ResetParams();
        }

        internal void ResetParams()
        {
            TxChannel1 = (1 + 2 * Index) % EmulatedRadio.Channels;
            TxChannel2 = (2 + 2 * Index) % EmulatedRadio.Channels;
            PaPower = 5; OutputGain = 0; Delay = 0; OutMode = 1; Antenna = 0;
            TxEnabled = true; AutoChannel = false; RxDiversity = false; TxDiversity = false;
            DelayCumulative = false; AloThreshold = 0x05;
        }
    }

    public partial class EmulatedRadio
    {
        // UCC packet codes and the network command numbering (command bytes 1 to 4).
        const byte UCC_CONNECT = 1, UCC_POLL1 = 2, UCC_POLL2 = 3, UCC_RSA1 = 4, UCC_RSA2 = 5;
        const byte NET_ASSIGN_ID = 254, NET_DSP_LIST = 1, NET_POLL = 2, NET_ALO = 3, NET_AUDIO = 4, NET_RADIO = 5, NET_SYSTEM = 6;
        const byte MASTER_UPLINK = 255;
        static readonly TimeSpan RequestInterval = TimeSpan.FromMilliseconds(250);

        List<EmulatedRelay> Relays = CreateRelays();
        DateTime nextRequest = DateTime.MinValue;

        static List<EmulatedRelay> CreateRelays()
        {
            int count;
            if (!int.TryParse(Environment.GetEnvironmentVariable("MELDEVEX_RADIO_RELAYS"), out count)) count = 3;
            var relays = new List<EmulatedRelay>();
            for (int i = 1; i <= Math.Min(Math.Max(count, 0), 99); i++)
                relays.Add(new EmulatedRelay(i));
            return relays;
        }

        /// <summary>
        /// Setting the operating mode restarts the network: the nodes start afresh, outside it,
        /// and in master mode ask to join again.
        /// </summary>
        partial void OpModeSet()
        {
            Relays = CreateRelays();
        }

        /// <summary>
        /// In master mode every node outside the network asks to join, at most every 250 ms. The
        /// host takes one request per wait period and drops the rest, so the nodes ask in a random
        /// order, as independent radios would: a node the host refuses cannot keep the others out.
        /// </summary>
        partial void BeforeUccRead()
        {
            if (OpMode != OPMODE_MASTER || DateTime.UtcNow < nextRequest) return;
            nextRequest = DateTime.UtcNow + RequestInterval;
            foreach (EmulatedRelay n in Relays.FindAll(r => r.NetId == 0).OrderBy(r => rnd.Next()))
            {
                var p = new byte[11];
                p[0] = UCC_CONNECT;
                Array.Copy(n.Guid, 0, p, 1, 8);
                p[9] = MASTER_UPLINK;
                p[10] = n.AloThreshold;
                ucc.Enqueue(p);
            }
        }

        /// <summary>
        /// Network command: byte 1 is the node's net ID (or the assign command, which carries the
        /// net ID in byte 2 and the GUID in bytes 3-10), byte 2 the group, 3 the command, 4 its
        /// argument. A poll or scan request is answered in the UCC buffer.
        /// </summary>
        partial void NetworkCommand(byte[] c)
        {
            if (OpMode != OPMODE_MASTER) return;
            if (c[1] == NET_ASSIGN_ID)
            {
                foreach (EmulatedRelay r in Relays)
                {
                    if (r.NetId == c[2]) r.NetId = 0;
                    bool match = true;
                    for (int i = 0; i < 8; i++) match &= r.Guid[i] == c[3 + i];
                    if (match) r.NetId = c[2];
                }
                return;
            }
            EmulatedRelay n = c[1] == 0 ? null : Relays.Find(r => r.NetId == c[1]);
            if (n == null || Environment.GetEnvironmentVariable("MELDEVEX_RADIO_SILENT_NODE") == n.NetId.ToString()) return;
            byte a = c[4];
            switch (c[2] << 8 | c[3])
            {
                case NET_POLL << 8 | 1: ucc.Enqueue(RelayPoll1(n)); break;
                case NET_POLL << 8 | 2: ucc.Enqueue(RelayPoll2(n)); break;
                case NET_ALO << 8 | 2: n.AloThreshold = a; break;
                case NET_ALO << 8 | 3: n.relock = 2; break;
                case NET_AUDIO << 8 | 1: n.OutputGain = (sbyte)a; break;
                case NET_AUDIO << 8 | 2: n.Delay = a; break;
                case NET_AUDIO << 8 | 4: if (a >= 1 && a <= 3) n.OutMode = a; break;
                case NET_AUDIO << 8 | 5: n.DelayCumulative = a == 1; break;
                case NET_RADIO << 8 | 1: n.PaPower = Math.Min(MaxPaPower, n.PaPower + 1); break;
                case NET_RADIO << 8 | 2: n.PaPower = Math.Max(0, n.PaPower - 1); break;
                case NET_RADIO << 8 | 3:
                case NET_RADIO << 8 | 4:
                    int step = c[3] == 3 ? 1 : -1;
                    if (a == 1) n.TxChannel1 = Wrap(n.TxChannel1 + step);
                    else if (a == 2) n.TxChannel2 = Wrap(n.TxChannel2 + step);
                    break;
                case NET_RADIO << 8 | 5: n.relock = 2; break;
                case NET_RADIO << 8 | 6: n.TxEnabled = a == 1; break;
                case NET_RADIO << 8 | 7:
                    ucc.Enqueue(RelayScan(n, 0, 5));
                    ucc.Enqueue(RelayScan(n, 5, 6));
                    break;
                case NET_RADIO << 8 | 8: n.AutoChannel = a == 1; break;
                case NET_RADIO << 8 | 9: n.RxDiversity = a == 1; break;
                case NET_SYSTEM << 8 | 1: n.ResetParams(); break;
                case NET_SYSTEM << 8 | 2: n.TxDiversity = a == 1; break;   // RPT: repeat on TX channel 2
                default:
                    if (c[2] == NET_DSP_LIST) Array.Copy(c, 3, n.PollList, 0, n.PollList.Length);
                    break;
            }
        }

        /// <summary>
        /// RSSI magnitude (positive, e.g. 58 for -58 dBm) of the master at node n: weaker further
        /// down the list and with less master power, much weaker while the node relocks.
        /// </summary>
        int RelayRssi(EmulatedRelay n)
        {
            int rssi = 48 + 7 * ((n.Index - 1) % 6) + 2 * (MaxPaPower / 2 - PaPower) + Noise(3);
            return Math.Max(30, Math.Min(99, n.relock > 0 ? rssi + 25 : rssi));
        }

        /// <summary>
        /// Poll 1 answer (code 2): node id, flags, RSSI, power, channels, PER, audio, uplink.
        /// </summary>
        byte[] RelayPoll1(EmulatedRelay n)
        {
            int rssi1 = RelayRssi(n), rssi2 = RelayRssi(n) + 3;
            if (n.RxDiversity) n.Antenna = rssi2 < rssi1 ? 1 : 0;
            int rssi = n.Antenna == 1 ? rssi2 : rssi1;
            int per = Math.Max(0, (rssi - 55) / 3 + rnd.Next(0, n.RxDiversity ? 2 : 4));     // tenths of a percent
            int peak = Mute ? 0 : 45 + n.OutputGain + Noise(8);
            var p = new byte[15];
            p[0] = UCC_POLL1;
            p[1] = (byte)n.NetId;
            p[2] = (byte)((n.Antenna == 1 ? 0x80 : 0) | (n.DelayCumulative ? 0x40 : 0) | (n.AutoChannel ? 0x20 : 0) | (n.TxEnabled ? 0x10 : 0)
                | (Stereo ? 0x08 : 0) | (n.RxDiversity ? 0x04 : 0) | (n.TxDiversity ? 0x02 : 0) | (TxDiversity ? 0x01 : 0));
            p[3] = (byte)rssi1;
            p[4] = (byte)rssi2;
            p[5] = (byte)n.PaPower;
            p[6] = (byte)(n.TxChannel1 << 4 | n.TxChannel2);
            p[7] = (byte)(TxChannel1 << 4 | TxChannel2);
            p[8] = (byte)(Math.Min(per / 10, 9) << 4 | per % 10);
            p[9] = (byte)Math.Max(0, Math.Min(122, peak));
            p[10] = (byte)n.Delay;
            p[11] = (byte)UccChannel;
            p[12] = (byte)n.OutputGain;
            p[13] = MASTER_UPLINK;
            p[14] = (byte)(n.OutMode << 4);
            if (n.relock > 0) n.relock--;
            return p;
        }

        /// <summary>
        /// Poll 2 answer (code 3): ALO threshold (BCD), DSP poll list DS1-DS11, temperature.
        /// </summary>
        byte[] RelayPoll2(EmulatedRelay n)
        {
            var p = new byte[15];
            p[0] = UCC_POLL2;
            p[1] = (byte)n.NetId;
            p[2] = n.AloThreshold;
            Array.Copy(n.PollList, 0, p, 3, 11);
            p[14] = (byte)(22 + n.PaPower / 2 + n.Index % 4 + rnd.Next(0, 2));
            return p;
        }

        /// <summary>
        /// Spectrum scan at node n, rows first..first+count-1 of its 11 rows as (level, id) pairs:
        /// rows 0-9 are channels, level in -dBm, id 255 for the master, the net ID of the relay
        /// sending there, or 0 for noise; row 10 holds the node's own TX and UCC channels.
        /// </summary>
        byte[] RelayScan(EmulatedRelay n, int first, int count)
        {
            var p = new byte[2 + 2 * count];
            p[0] = (byte)(first == 0 ? UCC_RSA1 : UCC_RSA2);
            p[1] = (byte)n.NetId;
            for (int i = 0; i < count; i++)
            {
                int ch = first + i, level = 88 + Noise(5), id = 0;
                if (ch == Channels)
                {
                    level = n.TxChannel1;
                    id = UccChannel;
                }
                else if (TxEnabled && (ch == TxChannel1 || (TxDiversity && ch == TxChannel2)))
                {
                    level = RelayRssi(n);
                    id = MASTER_UPLINK;
                }
                else
                {
                    EmulatedRelay r = Relays.Find(x => x.NetId != 0 && x.TxEnabled && (ch == x.TxChannel1 || (x.TxDiversity && ch == x.TxChannel2)));
                    if (r != null)
                    {
                        level = r == n ? 20 : 55 + 4 * Math.Abs(r.Index - n.Index) + Noise(3);
                        id = r.NetId;
                    }
                }
                p[2 + 2 * i] = (byte)level;
                p[3 + 2 * i] = (byte)id;
            }
            return p;
        }
    }
}
