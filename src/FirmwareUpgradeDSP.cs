namespace MeldeVex
{
    /// <summary>
    /// Asks the user to confirm a DSP firmware upgrade: the MSP confirmation with its own text.
    /// </summary>
    public class FirmwareUpgradeDSP : FirmwareUpgradeMSP
    {
        public FirmwareUpgradeDSP()
        {
            this.labelWarning.Text = "New DSP firmware will be loaded into the attached unit.\r\n\r\n" +
    "Do not remove power or the USB cable until the upgrade has finished.\r\n\r\n" +
    "Press OK to continue, or Cancel to leave the firmware unchanged.";
            this.Name = "FirmwareUpgradeDSP";
            this.Text = "DSP Firmware Upgrade";
        }
    }
}
