namespace WindOINV3
{
    /// <summary>
    /// Slots of ProjectSettingCDC.LstCommunicationDriver (four drivers, one a slot).
    /// </summary>
    public static class eCommunicationDriverIndex
    {
        /// <summary> The driver of the option (communication cartridge) port: the last slot. </summary>
        public const int INDEX_OPTION = 3;
    }
}
