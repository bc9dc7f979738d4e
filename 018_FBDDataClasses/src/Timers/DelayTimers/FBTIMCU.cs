/*
 * Implements the TIMCU timer, the only delay timer with two presets: an on-delay setting and an
 * off-delay setting. Its constructor creates both secondary operands,
 * GetFunctionBlockSpecificBinaryData writes them as four bytes in list order, and
 * GetParameterDisplayString labels them. The header, validation and reading back come from
 * FBDelayTimers.
 */
namespace FBDDataClasses.Timers.DelayTimers
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using FBCommonInterfaces;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;

    [Serializable]
    public class FBTIMCU : FBDelayTimers
    {
        /// <summary>
        /// BlockType is set after the base constructor has initialized the shared timer fields. Two
        /// secondary operands are created, one per preset.
        /// </summary>
        public FBTIMCU(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            this.BlockType = 0x0F;
            this.InitSecondryOperandList(2);
        }

        #region FBTIMCU Public Methods

        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            var data = new byte[2];
            var index = 0;
            byte[] operandDataBuffer = null;
            Dictionary<int, byte[]> opDataBuffer = null;
            Dictionary<string, Dictionary<int, byte[]>> dataOpBuffer = null;
            if (parameters.Count() > 0)
            {
                dataOpBuffer = parameters[0] as Dictionary<string, Dictionary<int, byte[]>>;
            }

            // The two-byte buffer is replaced by four bytes: operand 0 goes in bytes 0 and 1, and
            // operand 1 in bytes 2 and 3.
            data = new byte[4];
            var dataIndex = 0;
            while (index < this.ListOfSecondryOperands.Count)
            {
                // A fresh two-byte buffer is made on each pass. An indirect-register preset takes
                // its bytes from the table passed as the first parameter, looked up by this
                // block's allocation number and then by operand index. Any other preset is encoded
                // by ProcessAllocationNumber.
                operandDataBuffer = new byte[2];
                //// [UFO 8] While downloading, build exception is thrown while processing the TIMC FB instructions that has indirect TP values
                if (GlobalFunctions.GetOperandType(this.GetOperandStruct(index).AllocationNumber) == EnumOperandTypes.IndirectRegister)
                {
                    dataOpBuffer.TryGetValue(this.OperandStructure.AllocationNumber, out opDataBuffer);
                    opDataBuffer.TryGetValue(index, out operandDataBuffer);
                }
                else
                {
                    this.ProcessAllocationNumber(this.GetOperandStruct(index), 0, -1, ref operandDataBuffer);
                }

                ////while downloading ON Delay Timer (TIMCU), TP parameters are downloaded swapped, hence to avoid this downloading process is changed
                data[dataIndex] = operandDataBuffer[0];
                dataIndex++;
                data[dataIndex] = operandDataBuffer[1];
                dataIndex++;
                index++;
            }

            return data;
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // Reports on only when CurrentValue has a first entry equal to 1; an empty list
                // gives false.
                if ((this.CurrentValue.Count != 0)
                   && (this.CurrentValue[0] == 1))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Index 0 is the on-delay preset and 1 the off-delay preset, the same order as in the
        /// binary data. Other indexes give an empty string.
        /// </summary>
        public override string GetParameterDisplayString(int index)
        {
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("ON_DELAY_SETTING");
                case 1:
                    return XMLResourceManager.Default.GetMLString("OFF_DELAY_SETTING");
                default:
                    return "";
            }
        }

        #endregion
    }
}
