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
        /// MSP firmware: its version in info flash, the code at 0x4400 and the vector table at
        /// 0xFFE0, every vector pointing at the code.
        /// </summary>
        static string MspFirmware(string name, byte version, byte[] code)
        {
            var vectors = new byte[32];
            for (int i = 1; i < 32; i += 2)
                vectors[i] = 0x44;
            return TiTxt(name, 0x1800, Bytes(16, 0x02, version), 0x4400, code, 0xFFE0, vectors);
        }

        /// <summary>
        /// The MSP switch: confirm, then in the one dialog, for each file, Find Firmware File, pick
        /// it and Start Upgrade; gives what the dialog reported for each. Once the dialog is closed,
        /// lets the radio restart and finds it again.
        /// </summary>
        static string[] MspUpgrade(Program p, params string[] files)
        {
            string loader = Path.Combine(Ui.ConfigHome, "WeldaRia");
            Directory.CreateDirectory(loader);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WeldaRia", "RAM_BSL.00.06.05.34.txt"), Path.Combine(loader, "RAM_BSL.00.06.05.34.txt"), true);
            var status = new string[files.Length];
            Ui.WhenShown<FirmwareUpgradeMSP>(f => ((Button)Ui.Get(f, "buttonOK")).PerformClick());
            Ui.WhenShown<FirmwareUpgradeMSPDownload>(f =>
            {
                var browse = (FileDialog)Ui.Get(f, "openFileDialogBrowse");
                for (int i = 0; i < files.Length; i++)
                {
                    string file = files[i];
                    Ui.WhenShown(d => d.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", d =>
                    {
                        ((ComboBox)Ui.Get(browse, "fileNameComboBox")).Text = file;
                        ((Button)Ui.Get(browse, "openSaveButton")).PerformClick();
                    });
                    ((Button)Ui.Get(f, "btnBrowse")).PerformClick();
                    ((Button)Ui.Get(f, "btnUpgrade")).PerformClick();
                    status[i] = ((TextBox)Ui.Get(f, "statusBox")).Text;
                }
                Ui.Call(f, "btnClose_Click", null, EventArgs.Empty);
            });
            p.Call("switchLedMSPFirmwareUpgrade_ValueChanged", null, null);
            Ui.Pump(1000);
            p.Scan();
            return status;
        }

        [Fact]
        public void MspUpgradesLoadTheirFilesAfterAWrongOneAndTheRadioAnswersAgain()
        {
            using (var p = new Program())
            {
                p.Scan();
                string[] status = MspUpgrade(p, TiTxt("bad.txt", 0x4400, Bytes(40)), MspFirmware("a.txt", 0x08, Bytes(40)));
                Assert.Contains("Firmware file format error", status[0]);
                Assert.Contains("Flash programming completed", status[1]);
                Assert.DoesNotContain("error", status[1]);
                Assert.Equal("V 2.8", SetupVersion(p, "MSPFWVersionString"));

                // Other code at 0x4400: the old firmware must be erased for it.
                status = MspUpgrade(p, MspFirmware("b.txt", 0x09, Bytes(41)));
                Assert.Contains("Flash programming completed", status[0]);
                Assert.DoesNotContain("error", status[0]);
                Assert.Equal("V 2.9", SetupVersion(p, "MSPFWVersionString"));
            }
        }

        [Fact]
        public void AnMspBlockTheRadioRefusesFailsTheUpgrade()
        {
            using (var p = new Program())
            {
                p.Scan();
                // 0x1A00 is past info flash: the bootloader refuses the block. The right file then
                // loads in the same dialog.
                string[] status = MspUpgrade(p, TiTxt("refused.txt", 0x1800, Bytes(16, 0x02, 0x0A), 0x1A00, Bytes(40)), MspFirmware("c.txt", 0x0A, Bytes(42)));
                Assert.Contains("Firmware load error", status[0]);
                Assert.Contains("Flash programming completed", status[1]);
            }
        }

        /// <summary>
        /// The DSP switch: confirm, pick the file, Upgrade (optionally Close half way), and give
        /// what the dialog reported before it is closed.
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
                Ui.Call(f, "btnClose_Click", null, EventArgs.Empty);
            });
            p.Call("switchLedDSPFirmwareUpgrade_ValueChanged", null, null);
            return status;
        }

        /// <summary>
        /// A firmware version as System Setup shows it.
        /// </summary>
        static string SetupVersion(Program p, string name)
        {
            p.SelectTab(5);
            string version = (string)p[name];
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
                string before = SetupVersion(p, "DSPFWVersionString");

                File.WriteAllBytes(file, Bytes(300000));
                Assert.Contains("DSP firmware upgrade aborted.", DspUpgrade(p, file, true));
                Assert.Equal(before, SetupVersion(p, "DSPFWVersionString"));

                File.WriteAllBytes(file, Bytes(1000));
                Assert.Contains("DSP firmware upgrade completed.", DspUpgrade(p, file, false));
                Assert.NotEqual(before, SetupVersion(p, "DSPFWVersionString"));
            }
        }
    }
}
