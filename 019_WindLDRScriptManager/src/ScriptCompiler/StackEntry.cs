/*
 * Pairs a type byte with a double value. The ref constructor leaves both at zero when given null,
 * while CopyFrom itself needs a non-null entry.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class StackEntry
    {
        public byte m_nType;
        public double m_Info;

        public StackEntry()
        {
            m_nType = 0;
            m_Info = 0d;
        }

        public StackEntry(ref StackEntry entry)
        {
            if (entry != null)
            {
                CopyFrom(ref entry);
            }
        }

        public StackEntry CopyFrom(ref StackEntry entry)
        {
            m_nType = entry.m_nType;
            m_Info = entry.m_Info;
            return this;
        }
    }
}
