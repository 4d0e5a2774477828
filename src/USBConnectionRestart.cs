namespace MeldeVex
{
    /// <summary>
    /// Notice shown (modeless, with no close box) while the unit drops off USB and comes back as its
    /// bootloader; the owner closes it once the bootloader is found.
    /// </summary>
    public class USBConnectionRestart : ScanningWaitForm
    {
        public USBConnectionRestart()
        {
            this.labelMessage.Text = "The unit is restarting in firmware upgrade mode.\r\nPlease wait for the USB connection to come back...";
            this.Name = "USBConnectionRestart";
            this.Text = "USB Connection Restart";
        }
    }
}
