/*
 * An operand being monitored: its operand and monitor types, allocation and bit numbers, text, a
 * uint current value and a device comment. It can be incremented or decremented by a value, or
 * have its word address moved by a word count. It gives 16- or 32-bit constant data for a data
 * type, checks a range for a data type and offset, and splits a word address and bit address into
 * ref parameters.
 */
namespace WindLDR.CommonInterfaces
{
    using WindLDR.Globals.Enums;

    #region public interface IMonitorOperand

    public interface IMonitorOperand
    {
        EnumOperandTypes OperandType { get; set; }
        int MonitorType { get; set; }
        int AllocationNumber { get; set; }
        int BitNumber { get; set; }
        string OperandString { get; set; }
        uint OperandCurrentValue { get; set; }
        string DeviceComment { get; set; }
        EnumOperandTypes GetTimCntType(EnumOperandTypes tc_type);
        ushort Get16bitBinaryConstantData(EnumDataTypes dataType);
        uint Get32bitBinaryConstantData(EnumDataTypes dataType);
        void IncrementOperand(uint incrementValue);
        void DecrementOperand(uint decrementValue);
        bool ShouldBeInTalviniaOctalFormat();

        bool IsBitTypeOperand();
        void IncrementWordAdress(int nWord);
        void DecrementWordAddress(int nWord);

        bool IsValidOperandRange(WindLDR.Globals.Enums.EnumDataTypes dataType, int offset);

        char GetOperandChar();

        int GetBitAddressOfWordOperand();

        void SeparateWordAndBitAddress(ref string wordAddress, ref int bitAddress);
        int GetMonitorNumber();
    }
    #endregion
}
