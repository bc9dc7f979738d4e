namespace Common.Utility
{
    /// <summary>
    /// A run of nibbles that CNibbleValidation counts as one number between m_Min and m_Max. A
    /// new link has no start (-1), which marks a free slot.
    /// </summary>
    public struct NIBBLELINK_DATA
    {
        public int m_iStartNibble;
        public int m_iCountOfNibbles;
        public uint m_Min;
        public uint m_Max;

        public NIBBLELINK_DATA()
        {
            m_iStartNibble = -1;
            m_iCountOfNibbles = 0;
            m_Min = 0;
            m_Max = 0;
        }
    }
}
