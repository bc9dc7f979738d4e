/*
 * Declares the operand-processing contract for mnemonic instructions. Almost every member takes an
 * IMnemonicList and the int position of one command in it, and returns an int. Some also take an
 * operator ID, a symbol table, flags or buffers owned by the caller. GetMnemonicOperand works from
 * a byte array instead: it returns a string and reports a size through a ref argument.
 * ConvertModbusMasterInstruction works on a whole IProgramEditor, and ProcessFunctionBlockOperand
 * takes a single OperandStruct and hands back bytes through an out parameter.
 */
using System.Collections.Generic;
using CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.CommonInterfaces.BinaryCodeGenerator
{
    /// <summary>
    /// Members name the command argument differently (ithCommand, commandIndex, commandID), and the
    /// operator ID is a ushort in some members and an int in others, so callers must match each
    /// signature exactly as declared.
    /// </summary>
    public interface IBinaryCodeGenerator
    {
        int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID);
        int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID);
        int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessPINGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        /// <summary>
        /// Both information lists are passed by ref, so an implementation may add to them or assign
        /// new lists that the caller then holds. The OperatorID here is an int, unlike the ushort
        /// in ProcessLODTypeInstructionOperand.
        /// </summary>
        int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID, ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord); 
        /// <summary>
        /// nextSotNumber is passed by ref, so any value the implementation writes back replaces the
        /// caller's variable.
        /// </summary>
        int ProcessSOTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ref int nextSotNumber);
        int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID);
        int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID);
        int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        /// <summary>
        /// Like ProcessRUNATypeInstructionOperand, this member also receives an ISymbolTable, which
        /// most other members do not.
        /// </summary>
        int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ISymbolTable symbolTable);
        int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand);
        int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID);
        int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        /// <summary>
        /// ProcessPulsTypeInstructions has the same parameter list, so an implementation must
        /// provide both under their separate names.
        /// </summary>
        int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID);
        int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessRUNATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ISymbolTable symbolTable);
        int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        /// <summary>
        /// Takes an instruction ID and an isFC5A flag in addition to the usual list and index.
        /// </summary>
        int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int nInstID,bool isFC5A);
        int ProcessKYMTXInstructionOperand(IMnemonicList mnemonicList, int commandID);
        int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList, int commandID);
        int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID);
        int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        /// <summary>
        /// addSize is ref so the implementation can return a size to the caller alongside the
        /// string; datatype is passed as a plain int code.
        /// </summary>
        string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype);
        int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID);
        /// <summary>
        /// The bool array is a reference type, so elements the implementation sets are seen by the
        /// caller even though the array itself is not passed by ref.
        /// </summary>
        bool ConvertModbusMasterInstruction(IProgramEditor program, bool[] IsModbusMaserUsed);
        int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        /// <summary>
        /// Only this member receives a character set, passed as a string.
        /// </summary>
        int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandIndex, string characterSetString);
        int ProcessPIDTOUCHInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex);
        /// <summary>
        /// mCode is out, so every implementation must assign it before returning normally, whatever
        /// the int result.
        /// </summary>
        int ProcessFunctionBlockOperand(WindLDR.Globals.Structures.OperandStruct operand,out byte[] mCode);
    }
}
