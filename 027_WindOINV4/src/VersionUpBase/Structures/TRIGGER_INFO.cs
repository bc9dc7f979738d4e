namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Header written ahead of a trigger condition: the size of the condition data that follows
    /// and a padding word.
    /// </summary>
    public struct TRIGGER_INFO
    {
        public short SizeOfTriggerCondition;
        public short Dummy;

        public TRIGGER_INFO(bool dummy)
        {
            SizeOfTriggerCondition = 0;
            Dummy = 0;
        }
    }
}
