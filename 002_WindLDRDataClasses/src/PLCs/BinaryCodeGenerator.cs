/*
 * Forwards instruction-operand processing, machine-code operand reading and program conversion
 * calls to an IBinaryCodeGenerator supplied at construction. The constructor stores that generator
 * in a single field. Every method then passes its arguments unchanged, and in the same order, to
 * the member of the same name on it, and returns that result as is. No other state is kept, so the
 * caller controls call order and any values carried between calls through the ref and out
 * parameters, which reach the wrapped generator by reference.
 */
using System.Collections.Generic;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.Structures;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Holds no logic of its own, so changing how any operand is handled means changing the
    /// IBinaryCodeGenerator implementation passed in, not this class. Adding a method here that
    /// forwards a new call also requires a matching member on that interface, or the call will not
    /// compile.
    /// </summary>
    public class BinaryCodeGenerator
    {
        #region Declarations
        /// <summary>
        /// This field is the class's only state. It is assigned in the constructor and never
        /// reassigned in this class, so one instance forwards to the same generator for its whole
        /// lifetime.
        /// </summary>
        private IBinaryCodeGenerator codeGenerator;
        #endregion

        #region Constructors
        /// <summary>
        /// There is no null check. A null argument is stored as is, and the first forwarded call
        /// then throws NullReferenceException rather than failing here at construction.
        /// </summary>
        public BinaryCodeGenerator(IBinaryCodeGenerator binaryGenerator)
        {
            this.codeGenerator = binaryGenerator;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The int returned is whatever the wrapped generator returns for the mnemonic at position
        /// ithCommand. operatorID is forwarded as a ushort, while several other methods here take
        /// their operator id as an int, so callers must match each signature.
        /// </summary>
        public int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            return codeGenerator.ProcessLODTypeInstructionOperand(mnemonicList, ithCommand, operatorID);
        }
        public int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessTADDTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            return codeGenerator.ProcessFIEXTypeInstructionOperand(mnemonicList, commandIndex, operatorID);
        }
        public int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessFIFOFTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessNDSRCTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessPINGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessPINGTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessScriptTypeInstructionOperand(mnemonicList, commandIndex);
        }
        /// <summary>
        /// timerInformationData and counterInformationData are ref lists, so the generator can add
        /// to them or replace them, and the caller sees either change. Passing the same two lists
        /// across successive calls lets data from several instructions gather in one place.
        /// isEndianUpperWord is only passed on, because this class makes no byte-order choice
        /// itself.
        /// </summary>
        public int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID,
            ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord)
        {
            return codeGenerator.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, OperatorID, ref timerInformationData, ref counterInformationData, isEndianUpperWord);
        }
        /// <summary>
        /// nextSotNumber is ref, so any value the generator writes back reaches the caller's
        /// variable. For example, if the caller holds 0 and the generator sets it to 1, the
        /// caller's variable is 1 before the next call. Reusing one variable across calls therefore
        /// keeps the numbering continuous, while a fresh variable per call would restart it.
        /// </summary>
        public int ProcessSOTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ref int nextSotNumber)
        {
            return codeGenerator.ProcessSOTTypeInstructionOperand(mnemonicList, ithCommand, ref nextSotNumber);
        }
        public int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessCCTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessDCTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID)
        {
            return codeGenerator.ProcessMOVTypeInstructionOperand(mnemonicList, ithCommand, operationID);
        }
        public int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessIMOVTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessICMPTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessCMPTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessSFTLTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessROTLTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessHexToBCDTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessBCDLSTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessNDataSetTypeInstructionOperand(mnemonicList, ithCommand);
        }

        public int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            return codeGenerator.ProcessHexToASCIITypeInstructionOperand(mnemonicList, ithCommand, operatorID);
        }
        public int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessCVDTTypeInstructionOperand(mnemonicList, ithCommand);
        }
        /// <summary>
        /// The symbol table is handed over as an interface reference, so any lookups against it
        /// happen inside the generator, and this method adds no filtering of its own.
        /// </summary>
        public int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ISymbolTable symbolTable)
        {
            return codeGenerator.ProcessDISPTypeInstructionOperand(mnemonicList, ithCommand, symbolTable);
        }
        public int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessDGRDTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessLabelTypeInstructionOperand(mnemonicList, ithCommand);
        }
        public int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            return codeGenerator.ProcessLJMPTypeInstructionOperand(mnemonicList, ithCommand);
        }
        /// <summary>
        /// OperatorID arrives here as an int and goes through without any narrowing. Any range
        /// check on it is left to the generator.
        /// </summary>
        public int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return codeGenerator.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, OperatorID);
        }
        public int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessENCOTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessIOREFTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessWKTBLTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessHourTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessSTOHTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessDTIMTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessWKTIMTypeInstructionOperand(mnemonicList, commandIndex);
        }
        /// <summary>
        /// ProcessPulsTypeInstructions further down takes the same three arguments but calls a
        /// different member on the generator, so the two are not interchangeable.
        /// </summary>
        public int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return codeGenerator.ProcessPulsTypeInstructionOperand(mnemonicList, commandIndex, OperatorID);
        }
        public int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessEITypeInstructionOperand(mnemonicList, commandIndex);

        }
        public int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessZRNTypeInstructionOperand(mnemonicList, commandIndex);

        }
        /// <summary>
        /// This method takes a symbol table like ProcessDISPTypeInstructionOperand, and passes it
        /// unchanged for the generator to consult.
        /// </summary>
        public int ProcessRUNATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ISymbolTable symbolTable)
        {
            return codeGenerator.ProcessRUNATypeInstructionOperand(mnemonicList, commandIndex, symbolTable);
        }
        public int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessPIDTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessAVRGTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessXYFSTypeInstructionOperand(mnemonicList, commandIndex);
        }
        public int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessHSCRFTypeInstructionOperand(mnemonicList, commandIndex);
        }
        /// <summary>
        /// nInstID and isFC5A are forwarded unchanged, so any choice that depends on them is made
        /// inside the generator, not in this class.
        /// </summary>
        public int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID, bool isFC5A)
        {
            return codeGenerator.ProcessMACROTypeInstructionOperand(mnemonicList, commandIndex, nInstID, isFC5A);
        }
        public int ProcessKYMTXInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessKYMTXInstructionOperand(mnemonicList, commandID);
        }
        public int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessTemparetureControlModuleInstructionOperand(mnemonicList, commandID);
        }
        public int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessLoggingInstructionOperand(mnemonicList, commandID);
        }

        public int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessYearlyInstructionOperand(mnemonicList, commandID);

        }

        public int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessLCTypeInstructionOperand(mnemonicList, commandID);
        }
        public int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessARAMPInstructionOperand(mnemonicList, commandID);
        }
        /// <summary>
        /// characterSetString is passed on as given. How a null or empty value is treated is
        /// decided by the generator alone.
        /// </summary>
        public int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandID, string characterSetString)
        {
            return codeGenerator.ProcessMSGInstructionOperand(mnemonicList, commandID, characterSetString);
        }
        public int ProcessPIDTOUCHInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessPIDTOUCHInstructionOperand(mnemonicList, commandID);
        }
        public int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return codeGenerator.ProcessWeeklyTimerInstructionOperand(mnemonicList, commandID);
        }

        public int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessSumTypeInstructionOprand(mnemonicList, commandIndex);
        }

        /// <summary>
        /// This method reads in the opposite direction from the Process methods: it takes machine
        /// code and a starting index, and returns a string. Because addSize is ref, any value the
        /// generator writes into it reaches the caller. When datatype is omitted, the default 0 is
        /// supplied at the call site and then forwarded explicitly.
        /// </summary>
        public string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype = 0)
        {
            return codeGenerator.GetMnemonicOperand(machineCode, index, ref addSize, datatype);
        }

        /// <summary>
        /// The global:: qualifier makes CommonInterfaces resolve from the root namespace. Without
        /// it, the name inside WindLDR.DataClasses.PLCs would bind to WindLDR.CommonInterfaces.
        /// Because the array is a reference type, any elements the generator sets in
        /// IsModbusMaserUsed are visible to the caller after the bool result returns.
        /// </summary>
        public bool ConvertModbusMasterInstruction(global::CommonInterfaces.IProgramEditor program, bool[] IsModbusMaserUsed)
        {
            return codeGenerator.ConvertModbusMasterInstruction(program, IsModbusMaserUsed);
        }
        /// <summary>
        /// This is a different target member from ProcessPulsTypeInstructionOperand despite taking
        /// identical arguments. Callers must pick the one the generator expects for their case.
        /// </summary>
        public int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return codeGenerator.ProcessPulsTypeInstructions(mnemonicList, commandIndex, OperatorID);
        }
        /// <summary>
        /// Like most methods here, this one receives the mnemonic list and an index. The generator
        /// reads the command at that index, and the int it returns passes straight back.
        /// </summary>
        public int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return codeGenerator.ProcessLRETTypeInstructionOperand(mnemonicList, commandIndex);
        }
        /// <summary>
        /// Unlike the other Process methods, this one takes a single OperandStruct instead of a
        /// mnemonic list and index. Because mCode is out, it is definitely assigned whenever the
        /// wrapped call returns normally, so the caller receives the byte array together with the
        /// int result.
        /// </summary>
        public int ProcessFunctionBlockOperand(OperandStruct operand, out byte[] mCode)
        {
            return codeGenerator.ProcessFunctionBlockOperand(operand, out mCode);
        }


        #endregion
    }
}
