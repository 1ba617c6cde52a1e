namespace WELRATRA
{
    /// <summary>
    /// Protocol states of a device, numbered as EMC_DEVICE_COM's states: IDLE is BOOTLOADER,
    /// COMMAND is INTERACTIVE and AUTO_FULL is AUTOREPORT.
    /// </summary>
    public enum MELLENEX_STATE
    {
        MELLENEX_IDLE = 1,
        MELLENEX_COMMAND = 2,
        MELLENEX_AUTO_FULL = 3,
        MELLENEX_AUTO_PMBUS = 4
    }
}
