/*
 * Covers startup: the configuration file that holds node descriptions, finding the radio by USB
 * product ID, and the start page map that shows it. Most tests build a Program and scan. One test
 * runs the program's own Main on a separate STA thread and closes the window to check saving on
 * exit. Descriptions are read through the myNodeConfig array on the main form's type and checked
 * in the configuration file's text.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Northwoods.Go;
using Xunit;

namespace MeldeVex.Tests
{
    /// <summary>
    /// Start: the configuration file, finding the radio and the start page.
    /// </summary>
    public class StartPageTests
    {
        static GoObject[] StartPage(Program p)
        {
            return Ui.Run(() => ((GoView)p["startupView"]).Document.ToArray());
        }

        [Fact]
        public void MissingConfigGivesEmptyDescriptionsAndSavedOnesLoadBack()
        {
            // With the file deleted and ABconfig replaced by a fresh instance, the program starts
            // with no saved data.
            if (File.Exists(Ui.ConfigFile))
                File.Delete(Ui.ConfigFile);
            // As on a new machine: the configuration object has read nothing yet.
            Type abconfig = Program.FrmMainType.Assembly.GetType("MeldeVex.ABconfig");
            // Passing true lets Activator call a non-public parameterless constructor.
            Ui.Set(Program.FrmMainType, "ABconfig", Activator.CreateInstance(abconfig, true));
            using (var p = new Program())
            {
                var config = (object[])Ui.Get(Program.FrmMainType, "myNodeConfig");
                // Every description must be empty, and the missing file must have been created.
                Assert.All(config, r => Assert.Equal("", Ui.Get(r, "description")));
                Assert.True(File.Exists(Ui.ConfigFile));
                // Entry 3 is filled and saved, and the next Program must load both values back.
                Ui.Set(config[3], "GUID", "0102-0304-0506-0708");
                Ui.Set(config[3], "description", "Stage left");
                Ui.Run(() => Ui.Call(Ui.Get(Program.FrmMainType, "ABconfig"), "SaveConfigFile"));
            }
            using (var p = new Program())
            {
                var config = (object[])Ui.Get(Program.FrmMainType, "myNodeConfig");
                Assert.Equal("0102-0304-0506-0708", Ui.Get(config[3], "GUID"));
                Assert.Equal("Stage left", Ui.Get(config[3], "description"));
            }
        }

        [Fact]
        public void ClosingTheMainWindowSavesTheDescriptionsAndEndsTheProgram()
        {
            // Windows Forms needs an STA thread for Main, and the test thread stays free to wait
            // on it.
            var program = new Thread(() => Ui.Call(Program.FrmMainType, "Main"));
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            Form main = null;
            // Started: the USB scan runs once the window has loaded.
            Assert.True(SpinWait.SpinUntil(() => (main = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == Program.FrmMainType)) != null
                && ((System.Windows.Forms.Timer)Ui.Get(main, "timerUSBScan")).Enabled, 30000));
            // Invoke changes the description on the window's thread and waits for it before the
            // close is queued.
            main.Invoke((MethodInvoker)(() => Ui.Set(((object[])Ui.Get(Program.FrmMainType, "myNodeConfig"))[4], "description", "Loft relay")));
            // BeginInvoke queues the close without waiting. Join then allows 30 s for Main to
            // return, after which the file must hold the description.
            main.BeginInvoke((MethodInvoker)main.Close);
            Assert.True(program.Join(30000));
            Assert.Contains("Loft relay", File.ReadAllText(Ui.ConfigFile));
        }

        [Fact]
        public void TheRadioIsFoundAndShownWithItsGuid()
        {
            using (var p = new Program())
            {
                p.Scan();
                Assert.True((bool)p["myDeviceDetected"]);
                var guid = (string)p["current_guid"];
                Assert.Matches("^[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}$", guid);
                var objects = StartPage(p);
                Assert.Single(objects.OfType<USBIconicNode>());
                var link = objects.OfType<GoLabeledLink>().Single();
                // The link's middle label must read "GUID: " followed by the same text.
                Assert.Equal("GUID: " + guid, ((GoText)link.MidLabel).Text);
            }
        }

        [Fact]
        public void AWrongProductIdFindsNoRadio()
        {
            using (var p = new Program())
            {
                // Product ID 0901 finds nothing and leaves no radio icon, while 0900 finds the
                // radio again on a rescan.
                Ui.Run(() => ((TextBox)p["txtProductID"]).Text = "0901");
                p.Scan();
                Assert.False((bool)p["myDeviceDetected"]);
                Assert.Empty(StartPage(p).OfType<USBIconicNode>());
                Ui.Run(() => ((TextBox)p["txtProductID"]).Text = "0900");
                p.Scan();
                Assert.Single(StartPage(p).OfType<USBIconicNode>());
            }
        }

        [Fact]
        public void ADescriptionRegisteredFromTheStartPageIsSaved()
        {
            using (var p = new Program())
            {
                p.Scan();
                var radio = StartPage(p).OfType<USBIconicNode>().Single();
                // The form's OK step is armed before the selection that opens the form.
                Ui.WhenShown<NodeDescriptionForm>(f =>
                {
                    ((TextBox)Ui.Get(f, "textBoxNodeDescription")).Text = "Front of house";
                    Ui.Call(f, "buttonOK_Click", null, EventArgs.Empty);
                });
                Ui.Run(() => ((GoView)p["startupView"]).Selection.Select(radio));
                // OK must save the description together with the radio's GUID and label the icon
                // with it.
                Assert.Contains("Front of house", File.ReadAllText(Ui.ConfigFile));
                Assert.Contains((string)p["current_guid"], File.ReadAllText(Ui.ConfigFile));
                Assert.Equal("Front of house", Ui.Run(() => radio.Text));
            }
        }

        [Fact]
        public void ALocalTxChannelUpShowsInTheNextPoll()
        {
            using (var p = new Program())
            {
                p.Scan();
                // Manual channel selection is chosen first, and the channel is read before and
                // after one step up.
                p.Call("buttonChSelModeManual_Click", null, EventArgs.Empty);
                p.Call("PollLocalDevice");
                Func<int> channel = () => Ui.Run(() => ((Iocomp.Instrumentation.Standard.SevenSegmentInteger)Ui.Get(p.Main, "sevenSegmentIntegerTxCh1Master")).Value.AsInteger);
                int before = channel();
                p.Call("buttonTxCh1UpMaster_Click", null, EventArgs.Empty);
                p.Call("PollLocalDevice");
                // The channel wraps, so 9 steps up to (9 + 1) % 10 = 0.
                Assert.Equal((before + 1) % 10, channel());
            }
        }
    }
}
