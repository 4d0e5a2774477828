/*
 * Runs the program in master mode against relay nodes whose behaviour the tests steer through
 * environment variables. The tests check the node table net_db, the map in myView, the summary
 * panels and the relay monitor windows. Small helpers read the table by field name and pump
 * messages until a condition holds. MasterWithNodes builds the usual starting point: the radio
 * found, the Master Map open and three nodes joined. Each test that sets a variable clears it in a
 * finally block, because the setting holds for the whole process and would carry into later tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Iocomp.Instrumentation.Standard;
using Northwoods.Go;
using Xunit;

namespace MeldeVex.Tests
{
    /// <summary>
    /// Master mode with the emulated relay nodes: the map, the summary panels and the relay
    /// monitor windows.
    /// </summary>
    public class NetworkTests
    {
        /// <summary>
        /// The table is read from the main form's type rather than from an instance, so it is not
        /// tied to any one Program.
        /// </summary>
        static Array NetDb()
        {
            return (Array)Ui.Get(Program.FrmMainType, "net_db");
        }

        /// <summary>
        /// node is a table index, the same number Joined returns and the map and panels compare as
        /// node_number and NodeNumber.
        /// </summary>
        static object Node(int node, string field)
        {
            return Ui.Run(() => Ui.Get(NetDb().GetValue(node), field));
        }

        /// <summary>
        /// Net IDs of the relay nodes the program holds.
        /// </summary>
        static int[] Joined()
        {
            // The range starts at 1, so entry 0 is never counted, and an entry whose net_id is 0
            // counts as free.
            return Ui.Run(() => Enumerable.Range(1, NetDb().Length - 1).Where(i => (byte)Ui.Get(NetDb().GetValue(i), "net_id") != 0).ToArray());
        }

        /// <summary>
        /// Pumps in 100 ms steps for at most seconds times 10 rounds, stopping early once done is
        /// true; 30 seconds gives up to 300 rounds. It checks done once more at the end, so a
        /// condition met on the last round still counts.
        /// </summary>
        static bool PumpUntil(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 10 && !done(); i++)
                Ui.Pump(100);
            return done();
        }

        /// <summary>
        /// The radio found, then the Master Map tab, until the three emulated nodes have joined.
        /// </summary>
        static Program MasterWithNodes()
        {
            var p = new Program();
            p.Scan();
            p.SelectTab(1);
            // The assert fails the test if three nodes have not joined within 30 s. The caller
            // owns the returned Program and disposes it through its using block.
            Assert.True(PumpUntil(() => Joined().Length == 3, 30));
            return p;
        }

        [Fact]
        public void MasterModePutsTheRelayNodesAndTheirLinksOnTheMap()
        {
            using (var p = MasterWithNodes())
            {
                // Waits up to 10 s for six ARLLink objects, then takes one snapshot of the map so
                // the checks below all see the same state.
                Assert.True(PumpUntil(() => Ui.Run(() => ((GoView)p["myView"]).Document.OfType<ARLLink>().Count()) == 6, 10));
                GoObject[] map = Ui.Run(() => ((GoView)p["myView"]).Document.ToArray());
                // The sorted non-master icons must match Joined exactly, and exactly one icon must
                // be the master.
                var relays = map.OfType<ARLIconicNode>().Where(n => !n.IsMaster).Select(n => n.node_number).OrderBy(n => n);
                Assert.Equal(Joined(), relays);
                Assert.Single(map.OfType<ARLIconicNode>(), n => n.IsMaster);
                foreach (int node in Joined())
                    Assert.InRange((int)Node(node, "rx_rssi_ant1"), 1, 127);
            }
        }

        [Fact]
        public void ANodeThatStopsAnsweringLeavesTheNetworkAndTheMap()
        {
            using (var p = MasterWithNodes())
            {
                int node = Joined()[1];
                // Putting a node number in this variable is how the test makes that node stop
                // answering. It is cleared in finally even if a wait fails.
                Environment.SetEnvironmentVariable("MELDEVEX_RADIO_SILENT_NODE", node.ToString());
                try
                {
                    // The node has up to 30 s to leave the table, and its icon must also be gone
                    // from the map.
                    Assert.True(PumpUntil(() => !Joined().Contains(node), 30));
                    Assert.DoesNotContain(node, Ui.Run(() => ((GoView)p["myView"]).Document.OfType<ARLIconicNode>().Select(n => n.node_number).ToArray()));
                }
                finally { Environment.SetEnvironmentVariable("MELDEVEX_RADIO_SILENT_NODE", null); }
            }
        }

        /// <summary>
        /// A command a node misses while others answer is sent again once it answers, and each
        /// node's out-mode target follows the mode it reports.
        /// </summary>
        [Fact]
        public void AGainANodeMissedIsSentAgainOnceItAnswers()
        {
            using (var p = MasterWithNodes())
            {
                // First waits until every node's target out-mode equals its reported mode, so the
                // gain command starts from a settled table.
                Assert.True(PumpUntil(() => Joined().All(n => (int)Node(n, "target_audio_out_mode") == (int)Node(n, "audio_out_mode")), 10));
                int node = Joined()[0];
                Environment.SetEnvironmentVariable("MELDEVEX_RADIO_SILENT_NODE", node.ToString());
                try
                {
                    // Gain 10 is sent while the node is silent, and one second of pumping lets
                    // that attempt go unanswered.
                    p.Call("SetNetworkAudioGain", 10, node);
                    Ui.Pump(1000);
                }
                finally { Environment.SetEnvironmentVariable("MELDEVEX_RADIO_SILENT_NODE", null); }
                // Once the variable is cleared, the node must report gain 10 within 10 s, which
                // the test takes as the command sent again.
                Assert.True(PumpUntil(() => (int)Node(node, "audio_output_gain") == 10, 10));
            }
        }

        /// <summary>
        /// Connection requests as the radio hands them on: a node stored after a freed slot is
        /// found again rather than added twice, and no node joins a full table.
        /// </summary>
        [Fact]
        public void AConnectionRequestFindsItsNodeAfterAGapAndNoneJoinsAFullTable()
        {
            using (var p = new Program())
            {
                // Builds a request in the input report buffer, clearing it first so no earlier
                // bytes remain, and hands it to ProcessConnectionRequest. The result counts table
                // entries whose first GUID byte is 0x29 and last is the given byte: 1 means stored
                // once and 0 means not admitted.
                Func<byte, int> request = last => Ui.Run(() =>
                {
                    byte[] r = (byte[])Ui.Get(Program.FrmMainType, "inputReportBuffer");
                    Array.Clear(r, 0, r.Length);
                    r[4] = 0x29; r[11] = last; r[12] = 255; // GUID, then the master as uplink
                    Ui.Set(p.Main, "WaitTimerTimeout", true);
                    Ui.Call(p.Main, "ProcessConnectionRequest");
                    return NetDb().Cast<object>().Count(n => (byte)Ui.Get(n, "guid_byte0") == 0x29 && (byte)Ui.Get(n, "guid_byte7") == last);
                });
                try
                {
                    // The table starts empty, and the finally block empties it again so the filled
                    // table does not reach later tests.
                    p.Call("InitNetDB");
                    request(1);
                    request(2);
                    // Freeing net ID 1 leaves a gap ahead of node 2's entry. A repeated request
                    // from node 2 must find that entry (count 1) rather than add a second one
                    // (count 2).
                    p.Call("DeAssignNetID", 1);
                    Assert.Equal(1, request(2));

                    Ui.Run(() =>
                    {
                        Array db = NetDb();
                        for (int i = 1; i < db.Length; i++)
                        {
                            object n = db.GetValue(i);
                            // Every slot from 1 up gets a net_id equal to its index, which fills
                            // the table. The entry is written back with SetValue, so the change
                            // holds even where GetValue returns a boxed copy.
                            Ui.Set(n, "net_id", (byte)i);
                            db.SetValue(n, i);
                        }
                    });
                    // With no free slot, node 3's request must leave no entry carrying its GUID.
                    Assert.Equal(0, request(3));
                }
                finally { p.Call("InitNetDB"); }
            }
        }

        [Fact]
        public void ASecureNetworkAdmitsNoUnregisteredNode()
        {
            using (var p = new Program())
            {
                p.Scan();
                Ui.Run(() => ((SwitchLed)p["switchLedAllowUnregistered"]).Value.AsBoolean = true);
                Assert.False((bool)p["UnregisteredNodesAllowed"]);
                // Only the node registered with this GUID may join, so the test waits up to 30 s
                // for exactly one joined node and checks its GUIDstring.
                p.Call("SetNetworkRegisterNode", "29F5-4D56-524C-0002", "Registered relay");
                p.SelectTab(1);
                Assert.True(PumpUntil(() => Joined().Length == 1, 30));
                Assert.Equal("29F5-4D56-524C-0002", Node(Joined()[0], "GUIDstring"));
                // The other two go on asking and are kept out.
                Assert.True(PumpUntil(() => (byte)Ui.Run(() => Ui.Get(p["joining_node"], "guid_byte7")) != 2, 10));
                Ui.Pump(3000);
                Assert.Single(Joined());
            }
        }

        /// <summary>
        /// When the program's file dialog opens, types the file name and presses its button, or
        /// cancels the dialog when there is no file name.
        /// </summary>
        static void ChooseFile(Program p, string dialog, string path)
        {
            // Only arms a handler, so it must be called before the click that opens the dialog.
            // The dialog is recognised by its form type's full name, and its buttons and file name
            // box are taken from fields of the FileDialog.
            var d = (FileDialog)p[dialog];
            Ui.WhenShown(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", f =>
            {
                if (path == null)
                {
                    ((Button)Ui.Get(d, "cancelButton")).PerformClick();
                    return;
                }
                ((ComboBox)Ui.Get(d, "fileNameComboBox")).Text = path;
                ((Button)Ui.Get(d, "openSaveButton")).PerformClick();
            });
        }

        [Fact]
        public void ARecordedSessionPlayedBackWithoutTheRadioPutsItsNodesOnTheMap()
        {
            // The log lies in ConfigHome, so the second Program can read the file the first one
            // wrote.
            string log = Path.Combine(Ui.ConfigHome, "session.arxlog");
            using (var p = new Program())
            {
                p.Scan();
                // A cancelled save dialog starts no log.
                ChooseFile(p, "saveFileDialog1", null);
                p.Call("buttonLogging_Click", null, EventArgs.Empty);
                Assert.False((bool)p["Logging"]);
                ChooseFile(p, "saveFileDialog1", log);
                p.Call("buttonRecordSession_Click", null, EventArgs.Empty);
                Assert.True((bool)p["Logging"]);
                p.SelectTab(1);
                Assert.True(PumpUntil(() => Joined().Length == 3, 30));
                // Two more seconds are recorded after the nodes join, then the same button ends
                // the log.
                Ui.Pump(2000);
                p.Call("buttonRecordSession_Click", null, EventArgs.Empty);
                Assert.False((bool)p["Logging"]);
            }
            using (var p = new Program())
            {
                // Product ID 0901 finds no radio, so the map can only be filled from the
                // played-back log.
                Ui.Run(() => ((TextBox)p["txtProductID"]).Text = "0901");
                p.Scan();
                Assert.False((bool)p["myDeviceDetected"]);
                ChooseFile(p, "openFileDialog1", log);
                p.Call("buttonPlaybackSession_Click", null, EventArgs.Empty);
                Assert.True((bool)p["Playback"]);
                p.SelectTab(1);
                // Playback has up to 60 s to bring three relay icons onto the map.
                Assert.True(PumpUntil(() => Ui.Run(() => ((GoView)p["myView"]).Document.OfType<ARLIconicNode>().Count(n => !n.IsMaster)) == 3, 60));
            }
        }

        /// <summary>
        /// The button on the Master Map adds a node that stays in view (no relays, so none has its net ID).
        /// </summary>
        [Fact]
        public void TheDemoButtonAddsADemoRelayNode()
        {
            // With the variable at 0 no relays answer, so the demo node is the only non-master
            // icon; the variable is cleared in finally.
            Environment.SetEnvironmentVariable("MELDEVEX_RADIO_RELAYS", "0");
            try
            {
                using (var p = new Program())
                {
                    p.Scan();
                    p.SelectTab(1);
                    // The OK press is armed before the click that opens the form.
                    Ui.WhenShown<DemoNodeForm>(f => ((Button)Ui.Get(f, "buttonOK")).PerformClick());
                    Ui.Run(() => ((Button)p["buttonAddDemoNode"]).PerformClick());
                    Ui.Pump(2000);
                    var view = (GoView)p["myView"];
                    ARLIconicNode demo = Ui.Run(() => view.Document.OfType<ARLIconicNode>().Single(n => !n.IsMaster));
                    // The demo node's bounds, rounded to whole pixels, must lie inside the view's
                    // client area.
                    Assert.True(Ui.Run(() => view.ClientRectangle.Contains(Rectangle.Round(demo.Bounds))));
                }
            }
            finally { Environment.SetEnvironmentVariable("MELDEVEX_RADIO_RELAYS", null); }
        }

        [Fact]
        public void TheSummaryHoldsAPanelPerNodeShowingItsRssiAndNightRecoloursIt()
        {
            using (var p = MasterWithNodes())
            {
                p.SelectTab(2);
                Ui.Pump(2000);
                // After two seconds on tab 2, SummaryNodeList must hold one panel per joined node
                // and no others.
                var panels = ((IEnumerable)Ui.Get(Program.FrmMainType, "SummaryNodeList")).Cast<DynGB>().ToArray();
                Assert.Equal(Joined(), panels.Select(d => d.NodeNumber).OrderBy(n => n));
                DynGB panel = panels[0];
                Ui.Run(() =>
                {
                    // The gauge shows the table RSSI negated, so a table value of 60 must show as
                    // -60.
                    Assert.Equal(-(int)Ui.Get(NetDb().GetValue(panel.NodeNumber), "rx_rssi_ant1"), ((GaugeLinear)Ui.Get(panel, "gaugeLinearSummaryNodeRSSI1")).Value.AsInteger);
                    // Colours are compared by ToArgb because Color equality also compares whether
                    // a colour is named. Night is the starting scheme, Day must change the panel
                    // from black, and Night must bring black back.
                    Assert.Equal(Color.Black.ToArgb(), ((GroupBox)Ui.Get(panel, "groupBoxNode")).BackColor.ToArgb());
                    ((RadioButton)p["radioButtonDay"]).Checked = true;
                    Assert.NotEqual(Color.Black.ToArgb(), ((GroupBox)Ui.Get(panel, "groupBoxNode")).BackColor.ToArgb());
                    ((RadioButton)p["radioButtonNight"]).Checked = true;
                    Assert.Equal(Color.Black.ToArgb(), ((GroupBox)Ui.Get(panel, "groupBoxNode")).BackColor.ToArgb());
                });
            }
        }

        [Fact]
        public void AMonitorWindowDrivesItsNodeAndClosesWithTheMode()
        {
            using (var p = MasterWithNodes())
            {
                int node = Joined()[0];
                // The test watches window_list to see which monitor windows are open.
                var windows = (List<RelayMonitorForm>)Ui.Get(Program.FrmMainType, "window_list");
                p.Call("CreateRelayMonitorWindow", node);
                RelayMonitorForm window = windows.Single();
                // Gives the window up to 10 s until the node's PollCounter rises above 0 before
                // tx_dl_power is read as the base value.
                Assert.True(PumpUntil(() => (int)Node(node, "PollCounter") > 0, 10));
                int power = (int)Node(node, "tx_dl_power");
                Ui.Call(window, "buttonPApowerUP_Click", null, EventArgs.Empty);
                // One press of the up button must raise the shown PA power by exactly one from
                // that base.
                Assert.True(PumpUntil(() => Ui.Run(() => ((SevenSegmentInteger)Ui.Get(window, "sevenSegmentIntegerPApower")).Value.AsInteger) == power + 1, 10));
                Ui.Run(() =>
                {
                    var box = (TextBox)Ui.Get(window, "textBoxALOthresholdSet");
                    box.Text = "1.3";
                    Ui.Call(window, "textBoxALOthresholdSet_Validating", box, new CancelEventArgs());
                });
                // The typed 1.3 must reach the node table as 0x13.
                Assert.True(PumpUntil(() => (int)Node(node, "ALO_threshold") == 0x13, 10));

                // Closing the window must remove it from the list. A reopened window must then
                // close when tab 0 is selected and Yes is answered.
                Ui.Run(() => window.Close());
                Assert.Empty(windows);
                p.Call("CreateRelayMonitorWindow", node);
                Assert.Single(windows);
                Ui.AnswerMessageBox(DialogResult.Yes);
                p.SelectTab(0);
                Assert.Empty(windows);
            }
        }
    }
}
