/*
 * Reads and writes a set of 16-bit script IDs stored as 32-bit words, each holding two IDs, ended
 * by an all-ones word. Read splits each word and passes both halves to AddID, skipping any 0xFFFF
 * half. Write emits each distinct ID once in ascending order, then 0xFF padding and the
 * terminator, and GetSize reports that same byte count.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;

namespace WindOINV3.Serialization.PartObjects
{
    internal class ScriptTableSO
    {
        /// <summary>
        /// Key is a script ID and value is how many times it was added; only the keys are written.
        /// </summary>
        private SortedDictionary<Int16, Int16> m_ScriptTable;
        private UInt32 m_uiScriptTableTerminate;
        public ScriptTableSO()
        {
            m_ScriptTable = new SortedDictionary<Int16, Int16>();
            m_uiScriptTableTerminate = UInt32.MaxValue;//0xFFFFFFFF terminator for ScriptTable
        }
        public void Read(ref BinaryReaderEx br)
        {
            //Read script ID Table as 32bit block
            m_uiScriptTableTerminate = br.ReadUInt();

            while (UInt32.MaxValue != m_uiScriptTableTerminate)
            {
                UInt16 uiID1 = LoWord(m_uiScriptTableTerminate);
                UInt16 uiID2 = HiWord(m_uiScriptTableTerminate);
                if (0xFFFF != uiID1) AddID((Int16)uiID1);
                if (0xFFFF != uiID2) AddID((Int16)uiID2);
                m_uiScriptTableTerminate = br.ReadUInt();
            }
        }
        public void Write(ref BinaryWriterEx bw)
        {
            // Yields 0 or 2 bytes of padding; for example, 3 IDs give (6 + 4) % 4 = 2, so the 0xFF
            // bytes fill the second word's upper half, which Read skips.
            int nFuncTableSize = (m_ScriptTable.Count * 2 + Marshal.SizeOf(m_uiScriptTableTerminate)) % 4;
            foreach (Int16 nID in m_ScriptTable.Keys) bw.WriteShort(nID);
            for (int ii = 0; ii < nFuncTableSize; ++ii) bw.WriteByte(0xFF);
            bw.WriteUInt(m_uiScriptTableTerminate);
        }
        public void AddID(Int16 a_nNewID)
        {
            // Zero is never stored, so it is neither counted nor written.
            if (0 == a_nNewID) return;
            Int16 nCount = 0;
            if (m_ScriptTable.TryGetValue(a_nNewID, out nCount))
            {
                m_ScriptTable[a_nNewID] = ++nCount;
                return;
            }
            m_ScriptTable[a_nNewID] = 1;

            return;
        }
        public int GetSize()
        {
            int nSize = m_ScriptTable.Count * 2 + Marshal.SizeOf(m_uiScriptTableTerminate);
            int nPadding = nSize % 4;
            // Matches Write; for example, 3 IDs give 10 bytes plus 2 padding bytes, which is 12.
            return nSize + nPadding;
        }
        static public ushort LoWord(uint nValue) { return (ushort)(nValue & 0xFFFF); }
        static public ushort HiWord(uint nValue) { return (ushort)((nValue>>16) & 0xFFFF); }
    }
}
