/*
 * Simulates a bit shift register held in consecutive PLC bit operands. Execute reads four input
 * connectors. Connector one clears the register. Otherwise a rising edge on connector zero makes
 * ShiftData move every bit one place, insert connector two's state at the vacated end and output
 * the bit that falls off. Connector three selects the direction. WriteToShiftRegister writes a
 * list of bits back from the register's start address upward, and PrevInput keeps the edge memory
 * between scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FBCommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.MonitorSimulationManager.Simulation;
using WindLDR.DataClasses.Online;

namespace MonitorSimulationManager.FBDSimulationMonitor.Simulation.ShiftRegister
{
    public class SimSFRFunctionBlock : InstructionImpl
    {
        /// <summary>
        /// State of connector zero on the previous scan, so that a shift happens only on its
        /// false-to-true transition.
        /// </summary>
        bool PrevInput;

        public SimSFRFunctionBlock(Parameter parameter, IFunctionBlock block)
            : base(parameter)
        {
            functionBlock = block;
        }
        //0 RR address
        //1 Bit Number
        public override void Execute(SimPLC simPLC)
        {
            // On the first scan the edge memory is cleared, so a connector zero that is already
            // true at start triggers a shift.
            if (simPLC.ReadOneBitOperand(EnumOperandTypes.SpecialInternalRelay, (int)8120)) // 8120 is "First program execution" relay
            {
                PrevInput = false;
            }

            bool dataInput = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[0], false);
            bool clear = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[1], false);
            bool set = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[2], false);
            bool directionInput = GetStateOfSourceConnector(simPLC, functionBlock.InputConnectors[3], false);

            string shiftRegister = GetOperandStruct(functionBlock, 0).AllocationNumber;
            uint bitNumber = 0;
            // If the bit count does not parse, bitNumber stays 0. A clear then writes nothing and
            // the shift branch is skipped.
            UInt32.TryParse(GetOperandStruct(functionBlock, 1).AllocationNumber, out bitNumber);

            // Clear takes priority over shifting. No shift happens on a scan with clear true, even
            // on a rising edge, but PrevInput is still updated below.
            if (clear == true)
            {
                List<bool> data = new List<bool>();
                for (int i = 0; i < bitNumber; i++)
                {
                    data.Add(false);
                }
                WriteToShiftRegister(simPLC, shiftRegister, data);
            }
            else if (PrevInput == false)
            {
                // The bitNumber > 0 check keeps zero-length registers out of ShiftData.
                if (dataInput && bitNumber > 0)
                    ShiftData(simPLC, shiftRegister, bitNumber, directionInput, set);
            }

            PrevInput = dataInput;


        }


        /// <summary>
        /// Reads the current bits, builds the shifted list in memory, writes it back from the start
        /// address and then passes the ejected bit to SetOneBitValue. The parameter named dataInput
        /// receives the set connector's state, which is the bit inserted.
        /// </summary>
        void ShiftData(SimPLC simPLC, String shiftRegister, UInt32 bitNumber, bool directionInput, bool dataInput)
        {
            List<bool> data = new List<bool>();
            bool output = false;
            // Forward shift: example with 3 bits a, b, c and an inserted bit 1. The list becomes
            // 1, a, b, and c is output.
            if (!directionInput)
            {
               
                data.Add(dataInput);
                MonitorOperand sFRegister = new MonitorOperand(shiftRegister);

                // Callers pass bitNumber above 0; with 0, bitNumber - 1 would wrap to uint.MaxValue
                // and this loop would read far past the register.
                for (UInt32 i = 0; (i < (bitNumber - 1)); i++)
                {
                    data.Add(simPLC.ReadBitOperand(sFRegister.OperandType, sFRegister.AllocationNumber));
                    sFRegister.IncrementOperand(1);
                }

                // After the loop the operand points at the last bit, position bitNumber - 1, so
                // the bit read here is the one pushed out.
                output = simPLC.ReadBitOperand(sFRegister.OperandType, sFRegister.AllocationNumber);
            }
            else
            {
                MonitorOperand sFRegister = new MonitorOperand(shiftRegister);

                // Reverse shift: the first bit is output and bits 1 to n-1 move down one place.
                // Example: a, b, c with an inserted bit 1 becomes b, c, 1, and a is output.
                output = simPLC.ReadBitOperand(sFRegister.OperandType, sFRegister.AllocationNumber);
                for (UInt32 i = 0; (i < (bitNumber - 1)); i++)
                {
                    sFRegister.IncrementOperand(1);
                     data.Add(simPLC.ReadBitOperand(sFRegister.OperandType, sFRegister.AllocationNumber));
                }
                
                data.Add(dataInput);
            }
                

            // The list always holds exactly bitNumber entries, so the write-back covers the whole
            // register and nothing beyond it.
            WriteToShiftRegister(simPLC, shiftRegister, data);
            SetOneBitValue(output, simPLC, functionBlock);

        }

        /// <summary>
        /// Writes dataList[k] to the operand k places after the register's start address. An empty
        /// list writes nothing.
        /// </summary>
        void WriteToShiftRegister(SimPLC simPLC, String shiftRegister, List<bool> dataList)
        {
            MonitorOperand sFRegister = new MonitorOperand(shiftRegister);
            for (UInt32 i = 0; (i < dataList.Count); i++)
            {
              simPLC.WriteBitOperand(sFRegister.OperandType, sFRegister.AllocationNumber, dataList[(int)i]);
                sFRegister.IncrementOperand(1);
            }
        }

    }
}
