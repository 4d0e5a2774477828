using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MeldeVex.Tests
{
    /// <summary>
    /// Firmware upgrades from the System Setup switches, through their dialogs.
    /// </summary>
    public class FirmwareTests
    {
        /// <summary>
        /// A TI-TXT file with the given (address, bytes) blocks.
        /// </summary>
        static string TiTxt(string name, params object[] blocks)
        {
            var sb = new StringBuilder();
            for (int b = 0; b < blocks.Length; b += 2)
            {
                sb.Append("@" + ((int)blocks[b]).ToString("X4") + "\n");
                byte[] data = (byte[])blocks[b + 1];
                for (int i = 0; i < data.Length; i++)
                    sb.Append(data[i].ToString("X2") + (i % 16 == 15 || i == data.Length - 1 ? "\n" : " "));
            }
            sb.Append("q\n");
            string path = Path.Combine(Ui.ConfigHome, name);
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        static byte[] Bytes(int n, params byte[] head)
        {
            var b = new byte[n];
            new Random(n).NextBytes(b);
            Array.Copy(head, b, head.Length);
            return b;
        }

        /// <summary>
        /// The MSP switch: confirm, pick the file, Upgrade, and give what the dialog reported.
        /// </summary>
        static string MspUpgrade(Program p, string file)
        {
            string status = null;
            Ui.WhenShown<FirmwareUpgradeMSP>(f => ((Button)Ui.Get(f, "buttonOK")).PerformClick());
            Ui.WhenShown<FirmwareUpgradeMSPDownload>(f =>
            {
                ((TextBox)Ui.Get(f, "filenameTextBox")).Text = file;
                Ui.Call(f, "btnUpgrade_Click", null, EventArgs.Empty);
                status = ((TextBox)Ui.Get(f, "statusBox")).Text;
                Ui.Call(f, "btnClose_Click", null, EventArgs.Empty);
            });
            p.Call("switchLedMSPFirmwareUpgrade_ValueChanged", null, null);
            return status;
        }

        [Fact]
        public void AnMspUpgradeLoadsTheFileAndTheRadioAnswersAgain()
        {
            string loader = Path.Combine(Ui.ConfigHome, "WeldaRia");
            Directory.CreateDirectory(loader);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WeldaRia", "RAM_BSL.00.06.05.34.txt"), Path.Combine(loader, "RAM_BSL.00.06.05.34.txt"), true);
            using (var p = new Program())
            {
                p.Scan();
                Assert.Contains("Firmware file format error", MspUpgrade(p, TiTxt("bad.txt", 0x4400, Bytes(40))));

                string status = MspUpgrade(p, TiTxt("good.txt", 0x1800, Bytes(150, 0x02, 0x08), 0x4400, Bytes(40)));
                Assert.Contains("Firmware loaded successfully.", status);
                Assert.DoesNotContain("error", status);
                Ui.Pump(1000);
                p.Scan();
                Assert.True((bool)p["myDeviceDetected"]);
                p.Call("Get_MSP_GUID");
                Assert.Equal("V02.08", (string)p["MSPFWVersionString"]);
            }
        }

        /// <summary>
        /// The DSP switch: confirm, pick the file, Upgrade (optionally Close half way), and give
        /// what the dialog reported.
        /// </summary>
        static string DspUpgrade(Program p, string file, bool abort)
        {
            string status = null;
            Ui.WhenShown<FirmwareUpgradeDSP>(f => ((Button)Ui.Get(f, "buttonOK")).PerformClick());
            Ui.WhenShown<FirmwareUpgradeDSPDownload>(f =>
            {
                ((TextBox)Ui.Get(f, "filenameTextBox")).Text = file;
                if (abort)
                {
                    var close = new Timer { Interval = 10 };
                    close.Tick += (s, e) =>
                    {
                        if (((ProgressBar)Ui.Get(f, "progressBar")).Value > 0)
                        {
                            close.Dispose();
                            Ui.Call(f, "btnClose_Click", null, EventArgs.Empty);
                        }
                    };
                    close.Start();
                }
                Ui.Call(f, "btnUpgrade_Click", null, EventArgs.Empty);
                status = ((TextBox)Ui.Get(f, "statusBox")).Text;
                if (!abort)
                    Ui.Call(f, "btnClose_Click", null, EventArgs.Empty);
            });
            p.Call("switchLedDSPFirmwareUpgrade_ValueChanged", null, null);
            return status;
        }

        static string DspVersion(Program p)
        {
            p.SelectTab(5);
            string version = (string)p["DSPFWVersionString"];
            p.SelectTab(0);
            return version;
        }

        [Fact]
        public void ADspUpgradeSendsTheFileAndAnAbortStopsIt()
        {
            using (var p = new Program())
            {
                p.Scan();
                string file = Path.Combine(Ui.ConfigHome, "dsp.bin");
                string before = DspVersion(p);

                File.WriteAllBytes(file, Bytes(300000));
                Assert.Contains("DSP firmware upgrade aborted.", DspUpgrade(p, file, true));
                Assert.Equal(before, DspVersion(p));

                File.WriteAllBytes(file, Bytes(1000));
                Assert.Contains("DSP firmware upgrade completed.", DspUpgrade(p, file, false));
                Assert.NotEqual(before, DspVersion(p));
            }
        }
    }
}
