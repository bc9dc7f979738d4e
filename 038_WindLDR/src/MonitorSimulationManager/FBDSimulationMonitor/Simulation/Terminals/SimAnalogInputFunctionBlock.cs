/*
 * Simulates an analog input block. Execute reads a raw value from a data register chosen by the
 * block number and clamps it to 0 to 1000. Unless a GlobalFunctions mode applies to blocks 2 to 5,
 * it scales the value linearly into the block's MinValue to MaxValue range. The result is written
 * to the block's AI special data register.
 */
using System;
using FBDDataClasses.BasicDrawing.FunctionalBlocks.AnalogFunctionBlocks;
using FBCommonInterfaces;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.Terminals
{
    public class SimAnalogInputFunctionBlock : InstructionImpl
    {

        /// <summary>
        /// Upper end of the raw input range; it is used both for clamping and as the divisor of the
        /// scaling.
        /// </summary>
        private const int AnalongInMax = 1000;

        private const int AnalongInMin = 0;

        /// <summary>
        /// Base registers for block numbers 0 to 9, 10 to 19, 20 to 29 and 30 to 39; block numbers
        /// of 40 or more would index past the array.
        /// </summary>
        private String[] aiBaseNumber = {"D8040", "D8149", "D8158", "D8167"};
       
        public SimAnalogInputFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }

        public override void Execute(SimPLC simPLC)
        {
            // Convert.ToInt16 throws an OverflowException if the configured limits fall outside
            // the Int16 range.
            int MaxValue = Convert.ToInt16(((AnalogInput)functionBlock).MaxValue);
            int MinValue = Convert.ToInt16(((AnalogInput)functionBlock).MinValue);

            int blockNumber = functionBlock.BlockNumber; // blockNumber 0 = Ai00
            // The tens digit of the block number picks the base register and the units digit the
            // offset. Example: block 13 reads the register three places after the second base.
            MonitorOperand ai = new MonitorOperand(aiBaseNumber[blockNumber / 10]);
            ai.IncrementOperand((uint)blockNumber % 10);

            // ai2 ai3 ai4 ai5 are corresponding to the AI2 ai3 AI4 AI5
            if ((GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) && (blockNumber >= 2 && blockNumber <= 5))
            {
                // In the GlobalFunctions mode tested here, blocks 2 and 3 read from offsets 0 and
                // 1 of one base, and blocks 4 and 5 from offsets 0 and 1 of another, replacing the
                // address chosen above.
                if (blockNumber == 2 || blockNumber == 3)
                {
                    ai = new MonitorOperand("D8176");
                    ai.IncrementOperand((UInt32)(blockNumber - 2));
                }
                if (blockNumber == 4 || blockNumber == 5)
                {
                    ai = new MonitorOperand("D8186");
                    ai.IncrementOperand((UInt32)(blockNumber - 4));
                }
            }

            // get value
            int value = (Int16)Get16BitValue(ai, EnumDataTypes.SIGNED256, simPLC, EnumOperandTypes.CUSTOM_DOUBLE);
            // Negative raw readings are clamped to 0.
            if (value < AnalongInMin)
            {
                value = AnalongInMin;
            }
            if (value > AnalongInMax)
            {
                // In that mode, blocks 2 to 5 keep raw values above 1000 unclamped, and below they
                // are passed on without scaling.
                if (!((GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) && (blockNumber >= 2 && blockNumber <= 5)))
                {
                    value = AnalongInMax;
                }
            }

            // convert value to desired range
            int convertedValue = 0;

            // ai2 ai3 ai4 ai5 are corresponding to the AI2 ai3 AI4 AI5
            if ((GlobalFunctions.IsEnhancedFT1ATouchAnalogSelected) && (blockNumber >= 2 && blockNumber <= 5))
            {
                convertedValue = value;
            }
            else
            {
                // The multiplication runs before the integer division, so precision is lost only
                // once. Example: Min 0, Max 4000 and raw 250 give 4000 * 250 / 1000 + 0 = 1000.
                convertedValue = (((MaxValue - MinValue) * value / AnalongInMax) + MinValue);
            }

            // write to special function block dataregister
            MonitorOperand aiOperand = new MonitorOperand("AI" + blockNumber.ToString());
            // The cast keeps the low 16 bits, so a negative result such as -100 is stored as the
            // bit pattern 65436.
            Set16BitValue(aiOperand, (ushort)convertedValue, simPLC, EnumOperandTypes.SPECIAL_FUNCTION_BLOCK_DATA_REGISTER);
        }
    }
}
