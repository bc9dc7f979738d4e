/*
 * Declares a machine-code byte store with a settable count and reads and writes by index.
 */
namespace ScriptManager.ScriptInterfaces
{
    public interface IScriptBinaryCode
    {
        short MachineCodeBytesCount { get; set; }

        void SetMachineCodeAtIndex(int byteNumber, byte byValue);

        byte GetMachineCodeAtIndex(int index);
    }
}
