/*
 * Keeps a sorted count of 16-bit IDs and stores them as a list of shorts closed by an all-ones
 * 32-bit terminator. Read splits each 32-bit word into two halves, skips 0xFFFF halves, and passes
 * the rest to AddID, which counts repeats. Write emits each key once in ascending order, then 0xFF
 * padding, then the terminator, and GetSize gives the matching byte count.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.VersionUpBase.Core
{
    public class ScriptTableSOBase
    {
        /// <summary>
        /// Maps each ID to how many times it was added; only the keys reach the file.
        /// </summary>
        private SortedDictionary<short, short> scriptTable;      
        uint scriptTableTerminate;

        public ScriptTableSOBase()
        {
            scriptTable = new SortedDictionary<short, short>();
            // Starting at all ones means Write still ends with a valid terminator when Read was
            // never called.
            scriptTableTerminate = uint.MaxValue;
        }

        // reads the data and adds all IDs which are used by the script (by other scripts or I/Os).
        public void Read(BinaryReaderEx br)
        {
            scriptTableTerminate = br.ReadUInt();
            // Each word before the terminator holds two IDs, so 0xFFFF padding halves are dropped
            // rather than added.
            while (uint.MaxValue != scriptTableTerminate)
            {
                ushort wLoWord = LoWord(scriptTableTerminate);
                ushort wHiWord = HiWord(scriptTableTerminate);

                if (0xFFFF != wLoWord)
                    AddID((short)wLoWord);

                if (0xFFFF != wHiWord)
                    AddID((short)wHiWord);

                scriptTableTerminate = br.ReadUInt();
            }
        }

        public void Write(BinaryWriterEx bw)
        {
            // Pads to a multiple of four, e.g. 3 IDs: 6 + 4 = 10, 10 % 4 = 2 pad bytes, giving 12.
            int iPadValue = (((scriptTable.Count * 2) + Marshal.SizeOf(scriptTableTerminate)) % 4);

            foreach (short item in scriptTable.Keys)
            {
                bw.WriteShort(item); 
            }

            for (int i = 0; i < iPadValue; i++)
            {
                bw.WriteByte(0xFF); 
            }

            bw.WriteUInt(scriptTableTerminate);
        }

        public void AddID(short newID)
        {
            // ID zero is never stored.
            if (0 != newID)
            {
                short currentCount = 0;
                if (scriptTable.TryGetValue(newID, out currentCount))
                {
                    ++currentCount;
                    scriptTable[newID] = currentCount;
                }
                else
                {
                    scriptTable[newID] = 1;
                }
            }
        }

        public int GetSize()
        {
            int iSize = ((scriptTable.Count * 2) +
                        Marshal.SizeOf(scriptTableTerminate));
            // Same rounding as Write, e.g. 3 IDs: 10 + 2 = 12.
            int iMod = iSize % 4;

            return (iSize + iMod);
        }

        public static ushort LoWord(uint nValue)
        {
            return (ushort)(nValue & ushort.MaxValue);
        }

        public static ushort HiWord(uint nValue)
        {
            return (ushort)(nValue >> 16);
        }
    }
}
