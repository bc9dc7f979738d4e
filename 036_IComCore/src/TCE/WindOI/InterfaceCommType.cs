namespace TCE.WindOI.NV4.CommonDialog
{
    /// <summary>
    /// The host interface of a communication driver, the INTERFACE value of the HOSTIF section of
    /// its device table.
    /// </summary>
    public static class InterfaceCommType
    {
        public const byte eIFT_None = 0;
        public const byte eIFT_SerialHost = 1;
        public const byte eIFT_HostByEthernet = 2;
    }
}
