/*
 * Declares the contract for reading PLC configuration data: instruction, cursor, icon and
 * tag-range sets, per-PLC instruction lists and XML file names, error and help details, and checks
 * of coil and data types against a PLC.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using WindLDR.Globals;
using Common;
using WindLDR;

namespace WindLDR.ConfigurationManagement
{
    public interface IConfigurationManager
    {
        InstructionList GetInstructionsList(string plcName);
        DSCursorSet GetCursorSet();
        DSIconList GetIconSet();
        DSInstructionList GetInstructionSet();
        DSPLCInstructions GetPLCInstructionList(string plcName);
        TagRangeList GetTagRange();
        List<PLCRange> GetTagRangeList(string tagRangeFileName);
        DSInstructionTagRange.InstructionRow GetInstructionRow(string instructionName);
        ArrayList GetInstructionName(int cursorId);
        ErrorInfo GetErrorInformation(string fileName, int errorId);
        int GetHelpID(int coilType);
        Hashtable InstructionSet { get; set; }
        /// <summary>
        /// Returns all three results through out parameters, so a caller must pass variables for
        /// the instruction file name, schema name and schema file.
        /// </summary>
        void GetXMLFileNameInformation(string plcName, out string plcInstructionFileName, out string schemaName, out string schemaFile);
        int GetPLCID(string plcName);
        List<InstructionInfo> GetInstructionInfoList();
        List<PLCRange> GetTagRangeForCurrentPLC();
        bool ValidateCoil(string PLC, int coilType);
        bool ValidateDataType(string plcName, int coilType, Globals.Enums.EnumDataTypes dataType);
        int GetMaxQuantity(int coilType);
        int GetNoOfOutputs(int coilType);
        Globals.Enums.EnumOperandTypes GetValidTimerCounterType(string instructionID, string operandID, Globals.Enums.EnumDataTypes dataType, Globals.Enums.EnumOperandTypes operandType);
    }
}
