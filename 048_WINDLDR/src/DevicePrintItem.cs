namespace WINDLDR
{
    /// <summary>
    /// One row of a device table in the expansion module printout: the device address, its tag
    /// name and comment, and how often the program uses it.
    /// </summary>
    internal class DevicePrintItem
    {
        public string deviceaddress;
        public string tagName;
        public string comment;
        public string used;
    }
}
