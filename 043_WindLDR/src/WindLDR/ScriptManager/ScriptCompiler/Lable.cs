/*
 * Holds a byte-array start index, 0 when new, and a list of byte-code indexes that starts empty.
 */
using System.Collections.Generic;

namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class Lable
    {
        public Lable()
        {
            m_iStartIndexInByteArray = 0;
        }
        public int m_iStartIndexInByteArray;
        public List<int> m_ArrByteCodeIndex = new List<int>();
    }
}
