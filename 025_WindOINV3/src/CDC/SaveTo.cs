namespace WindOINV3.CDC
{
    ///<summary>
    ///   The save to enum for Data log, Alarm log and Operation log
    ///</summary>
    public enum SaveTo
    {
        /// <summary>
        /// -1 stands for no choice and lies outside the memory values 0 and 1.
        /// </summary>
        Unchecked =-1,
        InternalMemory = 0x00,
        ExternalMemoryDevice = 0x01,
        ExternalMemoryCard,
        Flash,
        ProgramRAM,
        Project,
        UnitMemory
    }
}
