/*
 * Reads ANST macro elements. Operands that exactly match a known analog module name become
 * module-file symbols, and everything else goes through the shared symbol validation. For files
 * older than ladder version 140, Read then rebuilds the communication data.
 * UpdateCommunicationData walks the old list module slot by module slot, using each slot's type
 * code to skip that module's block of entries, and inserts two "0" entries after each Modbus TCP
 * client port module. The rebuilt list then replaces the element's communication data wholesale.
 */
using System;
using System.Collections.Generic;
using System.IO;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Structures;
using WindLDR.TagManager;

namespace WindLDR.Serialization.Instructions.MacroInstructions
{
    class ANSTSerializer: MacroInstructionSerializer
    {
        /// <summary>
        /// Built from the static name array when the instance is created. Contains does exact,
        /// case-sensitive matching.
        /// </summary>
        private List<string> moduleTypes = new List<string>(moduleTypeNames);

        public ANSTSerializer                       (           ISymbolTable symbolTable, int ladderFileVersion)
            :
            base                                    (                           symbolTable,  ladderFileVersion)
        {
        }

        protected override OperandStruct ReadOperand(BinaryReader binaryReader)
        {
            // Return if theres no data to process
            var dataLength = binaryReader.ReadInt32();
            // A zero length yields an empty operand, and no string bytes are consumed.
            if (dataLength == 0)
                return new OperandStruct();

            var operand = ReadString(binaryReader, dataLength);

            // Check if incoming string is a 'Module Option Field'
            // Use the new symbol type enum
            ISymbol symbol = null;
            if (IsOperandModuleType(operand))
            {
                // Lookup is by name and the AnalogModuleFile field type. A missing entry is
                // created and added, so later rungs reuse it.
                symbol = SymbolTable.Find(operand, EnumOperandFieldType.AnalogModuleFile, false);
                if (symbol == null)
                {
                    symbol = new Symbol(operand, string.Empty, operand, true);
                    symbol.SetSymbolType(EnumOperandFieldType.AnalogModuleFile);
                    SymbolTable.Add(symbol);
                }
                symbol.SetIsUsed(true);
            }
            // Otherwise use the basic method
            else
            {
                symbol = ValidateAndAddSymbol(operand, SymbolTable);
            }

            return CreateOperandStruct(symbol);
        }

        public override IRungElement Read(int coilType, BinaryReader binaryReader)
        {
            IRungElement rungElement = base.Read(coilType, binaryReader);

            // At ladderFileVersion 140, FloraCommData was reworked, so we need to
            // update ANST rungs from any older file to fit with newer version
            if (LadderFileVersion < 140)
            {
                List<string> fcdList = UpdateCommunicationData(rungElement);

                // Set new fcd values and destroy any unused ones
                rungElement.DestroyCommunicationDataContents();

                // Items are written back by position, so index i of the rebuilt list becomes
                // communication item i.
                for (int count = 0; count < fcdList.Count; count++)
                {
                    rungElement.SetCommunicationData(count, fcdList[count]);
                }
            }

            return rungElement;
        }

        // Check if incoming string is one of the recognised module type names
        private bool IsOperandModuleType(string operandString)
        {
            return moduleTypes.Contains(operandString);
        }

        // Method for updating the communication field data
        private List<string> UpdateCommunicationData(IRungElement rungElement)
        {
            int enabledModules = 0;
            string moduleData;

            int fcdListCounter = 0;
            int fcdListIndex = 0;
            // Caps how many slots may be enabled at one fewer than the element's operand count.
            int fcdListSize = rungElement.GetOperandList().Count - 1;
            int moduleGroup = 0;
            int totalModuleData = rungElement.GetCommunicationDataItemsInContainer();
            const int VALTEREN_AREA = 7;
            const int VALTEREN_RX_TX_AREA = 4;
            // The slot count depends on the PLC type: 4 for Flora_RX and Flora_TX, 7 otherwise.
            int totalModulesCurrentlyInSystem = VALTEREN_AREA;
            if (GlobalFunctions.PLCType == EnumPLCTypes.Flora_RX || GlobalFunctions.PLCType == EnumPLCTypes.Flora_TX)
            {
                totalModulesCurrentlyInSystem = VALTEREN_RX_TX_AREA;
            }
            ValterenAnalogModule[] valterenAnalogModulesOnPLCStack = new ValterenAnalogModule[totalModulesCurrentlyInSystem];

            // Create a list to hold all the current fcd items
            List<string> newFcdList = new List<string>();

            // The rebuilt list starts as a copy of the old items and changes only by insertion.
            // fcdListCounter indexes the old data, while fcdListIndex tracks the same position in
            // the new list.
            for (var i = 0; i < totalModuleData; i++)
            {
                string fcdItem = rungElement.GetCommunicationData(i);
                newFcdList.Add(fcdItem);
            }

            for (var loop_count = 0; loop_count < totalModulesCurrentlyInSystem; loop_count++)
            {
                valterenAnalogModulesOnPLCStack[loop_count] = new ValterenAnalogModule();
                moduleData = "-1";
                // Past the end of the old data, a slot reads as "-1" and is disabled.
                if (fcdListCounter < totalModuleData)
                {
                    moduleData = rungElement.GetCommunicationData(fcdListCounter++);
                    fcdListIndex++;
                }
                // Convert.ToInt32 throws FormatException on non-numeric text, so a malformed type
                // code aborts the read.
                var converted = Convert.ToInt32(moduleData);
                // A slot stays disabled when its code is -1 or the cap is reached. Its code entry,
                // if present, has already been consumed, so the next slot reads the following
                // item.
                if (converted != -1 && enabledModules < fcdListSize)
                {
                    valterenAnalogModulesOnPLCStack[loop_count].SetModuleFileType((ValterenAnalogModule.Analog_Module_Type_for_File)converted);
                    enabledModules++;
                }
                else
                {
                    valterenAnalogModulesOnPLCStack[loop_count].SetEnabled(false);
                    continue;

                }

                // Non-group modules skip 3 × 4 = 12 entries after their type code. They also take
                // the next group top operand in turn: the first such module gets group 0, the
                // second group 1.
                if (valterenAnalogModulesOnPLCStack[loop_count].IsModuleGroup() == 0)
                {
                    for (var count = 0; count < 3; count++)
                    {
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                    }

                    valterenAnalogModulesOnPLCStack[loop_count].SetDRallocation(
                            ValterenAnalogModules.GetGroupTopOperand(ValterenAnalogModule.Module_Group.GROUP_FIRST, moduleGroup++));
                }
                else
                {
                    // Group modules skip 2 + 8 × 6 = 50 entries, plus 2 × 5 = 10 more for Modbus
                    // network sending.
                    fcdListCounter++;
                    fcdListIndex++;
                    fcdListCounter++;
                    fcdListIndex++;

                    for (var count = 0; count < 8; count++)
                    {
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                        fcdListCounter++;
                        fcdListIndex++;
                    }
                    if (valterenAnalogModulesOnPLCStack[loop_count].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.Modbus_Network_Sending)
                    {
                        for (var count = 0; count < 2; count++)
                        {
                            fcdListCounter++;
                            fcdListIndex++;
                            fcdListCounter++;
                            fcdListIndex++;
                            fcdListCounter++;
                            fcdListIndex++;
                            fcdListCounter++;
                            fcdListIndex++;
                            fcdListCounter++;
                            fcdListIndex++;
                        }
                    }

                    if (valterenAnalogModulesOnPLCStack[loop_count].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.Modbus_TCP_C_Port1 ||
                        valterenAnalogModulesOnPLCStack[loop_count].GetModuleType() == ValterenAnalogModule.Analog_Module_Type.MODBUS_TCP_C_Port2)
                    {
                        // The two zeros go right after this module's block in the new list, so
                        // fcdListIndex moves two ahead of fcdListCounter. Example: a TCP client
                        // module in the first slot ends with counter and index at 51. Zeros are
                        // inserted at 51 and 52, and index becomes 53. The next slot then reads
                        // old item 51, which now sits at new index 53.
                        newFcdList.Insert(fcdListIndex++, "0");
                        newFcdList.Insert(fcdListIndex++, "0");
                    }
                }
            }

            return newFcdList;
        }

        // This is a list of the recognised module type names
        private static string[] moduleTypeNames = new string[] { "L03A1", "L03AP1", "J2A1", "K1A1", "J4CN1", "J8C1", "J8AT1", "K2C1", "K4A1" };
    }
}
