/*
 * Implements the TIMU timer, which has one preset and, as set in FBDelayTimers, checks only its
 * trigger input. GetFunctionBlockSpecificBinaryData writes the preset as two bytes, and
 * IsFunctionBlockBitOn reads the output state from the first current value.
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
    using WindLDR.Globals.Structures;

    [Serializable]
    public class FBTIMU : FBDelayTimers
    {
        public FBTIMU(Point startPos , IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // BlockType is assigned after the base constructor runs, and a single secondary
            // operand holds the preset.
            this.BlockType = 0x1C;
            this.InitSecondryOperandList(1);
        }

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

            // Only operand 0 is written. An indirect-register preset takes its bytes from the
            // first parameter, keyed by this block's allocation number and then by operand index
            // 0. Other presets are encoded by ProcessAllocationNumber.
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

            data[0] = operandDataBuffer[0];
            data[1] = operandDataBuffer[1];
            return data;
        }

        public override bool IsFunctionBlockBitOn
        {
            get
            {
                // On only when CurrentValue has a first entry equal to 1; an empty list gives
                // false.
                if ((this.CurrentValue.Count != 0)
                   && (this.CurrentValue[0] == 1))
                {
                    return true;
                }

                return false;
            }
        }
    }
}
