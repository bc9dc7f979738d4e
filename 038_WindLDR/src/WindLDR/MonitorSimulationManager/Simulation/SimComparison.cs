/*
 * Evaluates a 16-bit equal or greater-or-equal comparison contact. Execute reads a source word
 * from an operand area chosen by the coil type. It takes the preset either from a logical-block
 * operand in PLC memory or from a constant. It compares the two as unsigned values and passes the
 * result to the calc register through LOD. The preset comes from presetOperands[0], so one must be
 * added before Execute runs.
 */
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    internal class SimComparison : BasicInstructionImpl
    {
        public SimComparison()
        {
        }

        public SimComparison(Parameter a_Parameter)
            : base(a_Parameter)
        {
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            int firstOperandAllocationNumber = m_Parameter.GetOperand(0).AllocationNumber; // Source block
            int presetOperandAllocationNumber = presetOperands[0].AllocationNumber;
            ushort firstWordData = 0;
            ushort presetWordData = 0;
            bool isMatch = false;

            // Data register comparisons read the WOutput area, counter comparisons read the
            // LogicalBlock area and timer comparisons read the WInput area. Any other coil type
            // leaves the source at 0.
            switch (m_Parameter.CoilType)
            {
                case (WindLDR.Globals.Constants.CoilTypes.DataRegisterEqual):
                case (WindLDR.Globals.Constants.CoilTypes.DataRegisterGreaterThan):
                    firstWordData = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.WOutput, firstOperandAllocationNumber), m_Parameter.GetOperand(0).OperandString);
                    break;

                case (WindLDR.Globals.Constants.CoilTypes.CounterEqual):
                case (WindLDR.Globals.Constants.CoilTypes.CounterGreaterThan):
                    firstWordData = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.LogicalBlock, firstOperandAllocationNumber), m_Parameter.GetOperand(0).OperandString);
                    break;

                case (WindLDR.Globals.Constants.CoilTypes.TimerEqual):
                case (WindLDR.Globals.Constants.CoilTypes.TimerGreaterThan):
                    firstWordData = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(EnumOperandTypes.WInput, firstOperandAllocationNumber), m_Parameter.GetOperand(0).OperandString);
                    break;
            }

            // A LogicalBlock preset is read from PLC memory on every scan, so a change to it takes
            // effect at once. Any other preset type is decoded as a 16-bit integer constant.
            if (presetOperands[0].OperandType == EnumOperandTypes.LogicalBlock)
            {
                presetWordData = GlobalFunctions.GetWordValue(a_SimPLC.ReadWordOperand(presetOperands[0].OperandType, presetOperandAllocationNumber), presetOperands[0].OperandString);
            }
            else
            {
                presetWordData = presetOperands[0].Get16bitBinaryConstantData(EnumDataTypes.Integer);
            }

            isMatch = false;

            // The GreaterThan cases match on greater or equal, compared unsigned: source 10
            // against preset 10 matches, and so does 0xFFFF against 1. The Equal cases need
            // identical values.
            switch (m_Parameter.CoilType)
            {
                case (WindLDR.Globals.Constants.CoilTypes.CounterEqual):
                case (WindLDR.Globals.Constants.CoilTypes.TimerEqual):
                case (WindLDR.Globals.Constants.CoilTypes.DataRegisterEqual):
                    if (firstWordData == presetWordData)
                    {
                        isMatch = true;
                    }

                    break;

                case (WindLDR.Globals.Constants.CoilTypes.CounterGreaterThan):
                case (WindLDR.Globals.Constants.CoilTypes.TimerGreaterThan):
                case (WindLDR.Globals.Constants.CoilTypes.DataRegisterGreaterThan):
                    if (firstWordData >= presetWordData)
                    {
                        isMatch = true;
                    }

                    break;

                default:
                    isMatch = false;
                    break;
            }

            // The result is loaded whether or not it matched, and an unknown coil type always
            // loads false.
            a_SimPLC.GetCalcRegister().LOD(isMatch);
        }
    }
}
