/*
 * Holds a fixed 255-byte machine-code buffer and a separate byte count, marked serializable;
 * callers write and read single bytes by index and set the count themselves, because writing a
 * byte never changes the count.
 */
using ScriptManager.ScriptInterfaces;

namespace ScriptManager.CommonClasses
{
    [System.Serializable]
    public class ScriptBinaryCode : IScriptBinaryCode
    {
        const int MAX_MACHINE_CODE_BYTES = 255;
        short machineCodeBytesCount;
        byte[] machineCode = new byte[MAX_MACHINE_CODE_BYTES];
        public ScriptBinaryCode()
        {
            for (int i = 0; i < MAX_MACHINE_CODE_BYTES; i++)
            {
                machineCode[i] = 0;
            }
            // The count starts at 4, not 0, so a fresh object reports four bytes, all zero.
            machineCodeBytesCount = 4;
        }

        public short MachineCodeBytesCount
        {
            get
            {
                return machineCodeBytesCount;
            }

            set
            {
                machineCodeBytesCount = value;
            }
        }

        /// <summary>
        /// Valid indexes are 0 to 254; anything else throws IndexOutOfRangeException.
        /// </summary>
        public void SetMachineCodeAtIndex(int byteNumber, byte byValue)
        {
            machineCode[byteNumber] = byValue;
        }

        public byte GetMachineCodeAtIndex(int index)
        {
            return machineCode[index];
        }
    }
}
