/*
 * Drives the local radio pages of the main window. Each test builds a Program, scans for the radio
 * and selects a tab. It then calls private handlers and PollLocalDevice by name and reads controls
 * or fields back. The tests keep the order change, then poll, then read, so each asserted display
 * value is the one a poll brought back.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Instrumentation.Standard;
using Xunit;

namespace MeldeVex.Tests
{
    /// <summary>
    /// Local radio and audio controls, relay mode, the spectrum monitor and system setup.
    /// </summary>
    public class LocalRadioTests
    {
        /// <summary>
        /// Reads a numeric display by control name. A SevenSegmentInteger is read directly and
        /// anything else is cast to LedBar, so the name of any other control type throws
        /// InvalidCastException.
        /// </summary>
        static int Display(Program p, string name)
        {
            return Ui.Run(() =>
            {
                object control = Ui.Get(p.Main, name);
                SevenSegmentInteger seg = control as SevenSegmentInteger;
                return seg != null ? seg.Value.AsInteger : ((LedBar)control).Value.AsInteger;
            });
        }

        [Fact]
        public void RelayVolumeAndMuteShowInTheNextPoll()
        {
            using (var p = new Program())
            {
                p.Scan();
                p.SelectTab(3);
                // Setting Value from code raises no mouse event, so the release handler is called
                // by hand to send the volume of 15.
                Ui.Run(() => ((Slider)p["sliderAudioVolume"]).Value.AsInteger = 15);
                p.Call("sliderAudioVolume_MouseUp", null, null);
                p.Call("PollLocalDevice");
                Assert.Equal(15, Display(p, "sevenSegmentIntegerAudioVolume"));
                // While unmuted, the level bar must read something other than 0. After the mute
                // switch is set and another poll runs, the same bar must read 0.
                Assert.NotEqual(0, Display(p, "ledBarAudioLevel"));

                Ui.Run(() => ((SwitchLed)p["switchLedMasterAudioMute"]).Value.AsBoolean = true);
                p.Call("PollLocalDevice");
                Assert.Equal(0, Display(p, "ledBarAudioLevel"));
            }
        }

        [Fact]
        public void TheRelayModeTabPutsTheRadioInRelayModeAndShowsWhatItReceives()
        {
            using (var p = new Program())
            {
                p.Scan();
                // Tab 3 is reached from tab 4 through a change of tab, and the poll after it must
                // report RELAY as the operating mode.
                p.SelectTab(4);
                p.SelectTab(3);
                p.Call("PollLocalDevice");
                Assert.Equal("RELAY", p["my_op_mode"].ToString());
                Assert.InRange(Display(p, "sevenSegmentIntegerRSSI1"), -62, -54);
                // A steady frame-locked LED is taken as a lock here, and the ALO test below takes
                // blinking as the lock lost.
                Assert.False(Ui.Run(() => ((Led)p["ledFrameLocked"]).BlinkerEnabled));
            }
        }

        [Fact]
        public void AnAloThresholdTypedReachesTheRadioAndARescanDropsTheLock()
        {
            using (var p = new Program())
            {
                p.Scan();
                p.SelectTab(3);
                var box = (TextBox)p["textBoxALOthresholdSet"];
                Ui.Run(() =>
                {
                    box.Text = "1.3";
                    Ui.Call(p.Main, "textBoxALOthresholdSet_Validating", box, new CancelEventArgs());
                    // Every fifth poll (the first after six) also reads the threshold.
                    for (int i = 0; i < 6; i++)
                        Ui.Call(p.Main, "PollLocalDevice");
                    // The values are compared to three decimal places, so a read-back such as
                    // 1.2999 rounds to 1.300 and still equals 1.3.
                    Assert.Equal(1.3, ((SevenSegmentAnalog)p["sevenSegmentAnalogALOThreshold"]).Value.AsDouble, 3);
                    // Polls run here with no timer tick between them.
                    Ui.Call(p.Main, "buttonALO_RescanReq_Click", null, EventArgs.Empty);
                    Ui.Call(p.Main, "PollLocalDevice");
                    // A single poll after the rescan request must already show the LED blinking.
                    Assert.True(((Led)p["ledFrameLocked"]).BlinkerEnabled);
                });
            }
        }

        [Fact]
        public void ResetParametersPutsTheRadioBackToItsDefaultsOnlyOnYes()
        {
            using (var p = new Program())
            {
                p.Scan();
                p.SelectTab(5);
                Func<int> power = () => { p.Call("PollLocalDevice"); return Display(p, "sevenSegmentIntegerPApower"); };
                // 5 is the value the reset must restore. If the power already reads 5, one step up
                // makes a change the reset can undo: for example, 5 becomes 6, No keeps 6 and Yes
                // gives 5 again.
                if (power() == 5)
                    p.Call("buttonPApowerUP_Click", null, EventArgs.Empty);
                int changed = power();
                // The answer is set before the click whose handler asks the question.
                Ui.AnswerMessageBox(DialogResult.No);
                p.Call("buttonResetParams_Click", null, EventArgs.Empty);
                Assert.Equal(changed, power());
                Ui.AnswerMessageBox(DialogResult.Yes);
                p.Call("buttonResetParams_Click", null, EventArgs.Empty);
                Assert.Equal(5, power());
            }
        }

        [Fact]
        public void TheSpectrumSweepShowsLevelsAndLabelsTheRadiosChannels()
        {
            using (var p = new Program())
            {
                p.Scan();
                // The radio's second TX stream on channel 8.
                p.Call("SetLocalSystemTXDiversity", true);
                p.Call("SetLocalRadioTXChannel2UP");
                p.Call("SetLocalRadioTXChannel2UP");
                p.SelectTab(4);
                // Nine seconds are given for the sweep to run on tab 4 before the averages are
                // read.
                Ui.Pump(9000);
                var plot = (Plot)p["plot1SpectrumAnalyzer"];
                var averages = (double[])p["ChannelScanAverageValues"];
                Assert.All(averages, level => Assert.True(level < 99));
                // Counts the visible annotations among the first ten whose text starts with
                // Master. The second of the two must be box 8, the channel set above.
                int masters = Ui.Run(() => Enumerable.Range(0, 10).Count(i => plot.Annotations.TextBox[i].Visible && plot.Annotations.TextBox[i].Text.StartsWith("Master")));
                Assert.Equal(2, masters);
                Assert.Equal("Master-2", Ui.Run(() => plot.Annotations.TextBox[8].Text));
                p.Call("buttonResetPeaks_Click", null, EventArgs.Empty);
                // Assert.Equal compares the arrays element by element, so after the reset every
                // peak must equal its channel's average.
                Assert.Equal(averages, (double[])p["ChannelScanPeakValues"]);
            }
        }

        [Fact]
        public void ADescriptionTypedInTheNodeGridIsSaved()
        {
            using (var p = new Program())
            {
                p.Scan();
                p.SelectTab(5);
                var grid = (TextBox[,])p["NodeDescriptionArray"];
                Ui.Run(() =>
                {
                    // Row 7 gets a GUID-shaped text in column 1 and a description in column 2.
                    // Return in the description box is the step that must write both to the
                    // configuration file.
                    grid[7, 1].Text = "AAAA-BBBB-CCCC-DDDD";
                    grid[7, 2].Text = "Balcony relay";
                    Ui.Call(p.Main, "NodeDescription_KeyDown", grid[7, 2], new KeyEventArgs(Keys.Return));
                });
                Assert.Contains("Balcony relay", File.ReadAllText(Ui.ConfigFile));
                Assert.Contains("AAAA-BBBB-CCCC-DDDD", File.ReadAllText(Ui.ConfigFile));
            }
        }

        [Fact]
        public void TheGuidMenuOfTheNodeGridDeletesTheNode()
        {
            using (var p = new Program())
            {
                p.Scan();
                p.SelectTab(5);
                var grid = (TextBox[,])p["NodeDescriptionArray"];
                var menu = (ContextMenuStrip)p["deleteNodeContextMenu"];
                Ui.Run(() =>
                {
                    grid[6, 1].Text = "1111-2222-3333-4444";
                    grid[6, 2].Text = "Attic relay";
                    Ui.Call(p.Main, "NodeDescription_KeyDown", grid[6, 2], new KeyEventArgs(Keys.Return));
                    // A right click: the box is sent WM_CONTEXTMENU.
                    Ui.Call(grid[6, 1], "WndProc", Message.Create(grid[6, 1].Handle, 0x7B, grid[6, 1].Handle, new IntPtr(-1)));
                    Assert.True(menu.Visible);
                    // The menu must report the GUID box as its source, which is the row its first
                    // item then deletes.
                    Assert.Same(grid[6, 1], menu.SourceControl);
                    menu.Items[0].PerformClick();
                });
                // The GUID must be gone both from the saved file and from every box of the grid.
                Assert.DoesNotContain("1111-2222-3333-4444", File.ReadAllText(Ui.ConfigFile));
                Assert.DoesNotContain("1111-2222-3333-4444", Ui.Run(() => grid.Cast<TextBox>().Select(t => t.Text).ToArray()));
            }
        }

        [Fact]
        public void AMaxRecordsValueOutOfRangeIsClamped()
        {
            using (var p = new Program())
            {
                var box = (TextBox)p["textBoxMaxRecords"];
                // Each pair is the typed text and the expected result: 3 is raised to 10, 50000 is
                // lowered to 10000, and text that is not a number becomes 10000.
                foreach (var typed in new[] { new[] { "3", "10" }, new[] { "50000", "10000" }, new[] { "many", "10000" } })
                {
                    Ui.Run(() => box.Text = typed[0]);
                    p.Call("textBoxMaxRecords_Validating", box, new CancelEventArgs());
                    Assert.Equal(long.Parse(typed[1]), (long)p["maxRecords"]);
                    // The box must be rewritten with the clamped value as well as the field.
                    Assert.Equal(typed[1], Ui.Run(() => box.Text));
                }
            }
        }
    }
}
