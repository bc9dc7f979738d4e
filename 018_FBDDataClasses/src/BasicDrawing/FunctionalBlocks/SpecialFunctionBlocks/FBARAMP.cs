/*
 * Defines the ARAMP pulse function block. It holds an ARAMPConfiguration with a step-by-step ramp
 * table and three secondary operands (S1, D1, D2), and converts between them and a byte layout.
 * GetFunctionBlockSpecificBinaryData writes a word count, the three operand codes and a block of
 * status and step fields, then one 12-byte record per ramp step.
 * ReadFunctionBlockSpecificBinaryData consumes the same layout from the front of a DataBuffer and
 * rebuilds the configuration. LoadCommunicationData and SetCommunicationData move the
 * configuration to and from the base element configuration, and the other overrides supply
 * connector names, operand sizes and types, display strings and comparison rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using FBCommonInterfaces;
using CommonInterfaces;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Enums;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using WindLDR.DataClasses.PLCs;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals;

namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    /// <summary>
    /// This the class for the ARAMP function block 
    /// </summary>
#pragma warning disable CA1681 // Make field readonly
    [Serializable()]
#pragma warning restore CA1681 // Make field readonly
    public class FBARAMP : FBPulseBase
    {
        /// <summary>
        /// Configuration that drives both the binary layout and the operand sizes. It is replaced
        /// as a whole by SetCommunicationData, the property setter and the binary reader.
        /// </summary>
        private ARAMPConfiguration arampConfigData = new ARAMPConfiguration();
        /// <summary>
        /// The FBBox constructor.
        /// Custom Constructor to initialize custom properties
        /// </summary>
        /// <param name="startPos">The position to locate the function block control</param>
        /// <param name="fbInfo">The function block information</param>
        /// <returns>No return type</returns>
        public FBARAMP(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            // Creates the three secondary operands, S1, D1 and D2. The binary writer encodes them
            // in this order and sizes its header for exactly this count.
            InitSecondryOperandList(3);
            BlockType = (int)BlockTypeName.ARAMP;
            // Every input connector and the single output connector allow inversion.
            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }
            OutputConnectors[0].IsInversionPossible = true;
        }
        /// <summary>
        /// Method to extract the Function block specific binary details
        /// </summary>
        /// <param name="parameters">Parameters</param>
        /// <returns>Returns the binary code</returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // Fixed size that is added to the specific data length when the total code length is
            // reported in binaryCodeTotalCodeBytes.
            int Function_Block_code_size = 10;
            // Buffer size is 14 header bytes (2 for the word count, 6 for the operands, 6 for
            // status and step fields) plus 12 bytes per step, so 2 steps give 38.
            int fb_specific = 14 + 12 * arampConfigData.NoOfSteps;
            byte[] binary = new byte[fb_specific];
            int count = 0;
            byte[] temp = null;
            int i = 0;
            // The leading word count leaves out its own two bytes: (12 + 12 * steps) / 4, so 2
            // steps give 36 / 4 = 9. Only the two low bytes of the int are stored, low byte first.
            temp = BitConverter.GetBytes(((12 + 12 * arampConfigData.NoOfSteps) / 4));
            binary[i] = temp[0];
            i++;
            binary[i] = temp[1];
            i++;

            // Each operand is encoded to two bytes through ProcessAllocationNumber with
            // timer/counter type 0 and data type -1.
            for (count = 0; count < ListOfSecondryOperands.Count; count++)
            {
                temp = new byte[2];
                ProcessAllocationNumber(GetOperandStruct(count), 0, -1, ref temp);

                binary[i] = temp[0];
                i++;
                binary[i] = temp[1];
                i++;
            }
            byte tempDataByte = 0;

            // Status byte bits: reversible control 1 sets 0x04, reversible control 2 sets 0x08,
            // and operation mode 1 sets 0x01. Mode 1 with reversible control 2 therefore gives
            // 0x09, and the reader decodes these same combinations.
            if (arampConfigData.ReversibleControl.Equals(1))
            {
                tempDataByte |= 0x04;
            }
            else if (arampConfigData.ReversibleControl.Equals(2))
            {
                tempDataByte |= 0x08;
            }

            if (arampConfigData.OperationMode.Equals(1))
            {
                tempDataByte |= 0x01;
            }

            binary[i] = tempDataByte;
            i++;
            // Reserved byte after the status byte; the reader drops it.
            binary[i] = 0x00;
            i++;
            // Convert.ToByte throws OverflowException for values outside 0 to 255, so the step
            // count and both step numbers must fit in one byte.
            binary[i] = Convert.ToByte(arampConfigData.NoOfSteps);
            i++;
            binary[i] = Convert.ToByte(arampConfigData.StartStepNo);
            i++;
            binary[i] = Convert.ToByte(arampConfigData.InterruptStepNo);
            i++;
            // Reserved byte after the interrupt step number; the reader drops it.
            binary[i] = 0x00;
            i++;
            SortedList<int, RampTableSetting> settingList = arampConfigData.GetRampTableSettingList();
            // An empty ramp table still produces one default step record.
            if (settingList.Count.Equals(0))
            {
                settingList.Add(1, new RampTableSetting());
            }

            foreach (KeyValuePair<int, RampTableSetting> items in settingList)
            {
                // Frequency and change time are cast to Int16, which keeps their low 16 bits, and
                // are stored low byte first.
                temp = BitConverter.GetBytes((Int16)items.Value.SteadyPulsFreq);
                binary[i] = temp[0];
                i++;
                binary[i] = temp[1];
                i++;
                temp = BitConverter.GetBytes((Int16)items.Value.FreqChangeTime);
                binary[i] = temp[0];
                i++;
                binary[i] = temp[1];
                i++;
                // The 32-bit preset is written either in BitConverter order or with its two 16-bit
                // halves swapped, depending on IsEndianUpperWord. On a little-endian host,
                // 0x00012345 becomes 45 23 01 00, or 01 00 45 23 when swapped.
                byte[] changeValue = BitConverter.GetBytes((Int32)items.Value.PresetValue);
                temp = new byte[changeValue.Length];
                if (WindLDR.Globals.Functions.GlobalFunctions.IsEndianUpperWord)
                {
                    temp = changeValue;
                }
                else
                {
                    temp[0] = changeValue[2];
                    temp[1] = changeValue[3];
                    temp[2] = changeValue[0];
                    temp[3] = changeValue[1];
                }
                foreach (byte b in temp)
                {
                    binary[i] = b;
                    i++;
                }
                // Step flag word: deceleration control 1 sets 0x02 and control direction 1 sets
                // 0x01 in the low byte, and the high byte stays zero. The reader maps the values
                // 1, 2 and 3 back to these flags.
                byte[] variable = new byte[2];
                if (items.Value.AcceDecControl.Equals(1))
                {
                    variable[0] |= 0x02;
                }
                if (items.Value.ControlDirection.Equals(1))
                {
                    variable[0] |= 0x01;
                }
                binary[i] = variable[0];
                i++;
                binary[i] = variable[1];
                i++;
                // Only the low byte of the next step number is stored, and the following byte is
                // written as zero.
                temp = BitConverter.GetBytes((Int16)items.Value.NextStepNo);
                binary[i] = temp[0];
                i++;
                binary[i] = 0x00;
                i++;
            }
            // Total code bytes are 10 plus the specific data length, for example 48 for two steps.
            this.binaryCodeTotalCodeBytes = (UInt16)(Function_Block_code_size + fb_specific); 
            return binary;
        }
        /// <summary>
        /// it sets the configuration data of the FB
        /// </summary>
        /// <returns></returns>
        public override void LoadCommunicationData()
        {
            // Pushes the local configuration into the base element configuration.
            SetFBElementConfiguration(arampConfigData);
        }
        /// <summary>
        /// it gets all details of an FB
        /// </summary>
        /// <returns></returns>
        public override void SetCommunicationData()
        {
            // Pulls the base element configuration into the local field. The stored configuration
            // must be an ARAMPConfiguration, or the cast throws.
            arampConfigData = (ARAMPConfiguration)GetFBElementConfiguration();
        }
        /// <summary>
        /// This method is used to deep clone(Parameters and Additonal) details of function block
        /// </summary>
        /// <param name="newFunctionBlock"></param>
        /// <returns></returns>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            FBARAMP fbARAMP = (FBARAMP)newFunctionBlock as FBARAMP;
            List<OperandStruct> EQFBOperandList = new List<OperandStruct>();
            // Operand allocation numbers are copied into the new block by index, so the new block
            // must already hold at least as many secondary operands.
            EQFBOperandList.AddRange(ListOfSecondryOperands);
            for (int i = 0; i < EQFBOperandList.Count; i++)
            {
                newFunctionBlock.SetOperandStructValue(i, EQFBOperandList[i].AllocationNumber);
            }
            fbARAMP.OutputNumber = this.OutputNumber;
            // The configuration is copied through DeepClone rather than assigned by reference.
            fbARAMP.ARAMPConfigurationData = (ARAMPConfiguration)this.ARAMPConfigurationData.DeepClone();
            return newFunctionBlock;
        }
        public override byte GetOutputNumber(byte optionByte)
        {
            // PULS1 leaves the option byte unchanged and PULS2 sets bit 0. Any other output number
            // returns the byte as it was passed in.
            switch ((OutputNumberEnum)OutputNumber)
            {
                case OutputNumberEnum.PULS1:
                    {
                        optionByte |= 0x00;
                        break;
                    }
                case OutputNumberEnum.PULS2:
                    {
                        optionByte |= 0x01;
                        break;
                    }
                default:

                    break;
            }
            return optionByte;
        }
        /// <summary>
        /// A function that returns/sets the ARAMPConfigurationData.
        /// </summary>
        public ARAMPConfiguration ARAMPConfigurationData
        {
            get
            {
                return arampConfigData;
            }
            set
            {
                arampConfigData = value;
            }
        }

        public override void ReadFunctionBlockSpecificBinaryData(WindLDR.Globals.DataBuffer codeFileData, ref IFunctionBlock block, WindLDR.CommonInterfaces.TagManager.ISymbolTable symbolTable)
        {
            BinaryCodeGenerator bcg = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            // Drops the two-byte word count that starts the specific data.
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            // Decodes the three operand codes in the writer's order into S1, D1 and D2.
            // GetMnemonicOperand reads from the front of the buffer, and two bytes are removed
            // after each operand.
            for (int i = 0; i < 3; i++)
            {
                string operand = string.Empty;
                int TotalUtilized = 0;
                operand = bcg.GetMnemonicOperand(codeFileData.GetDataBuffer(), 0, ref TotalUtilized, 0xFF);
                OperandStruct newocs = new OperandStruct();
                newocs = AddNewDeviceAddressToSymbolTable(symbolTable, operand);
                ListOfSecondryOperands[i] = newocs;
                codeFileData.RemoveAt(0);
                codeFileData.RemoveAt(0);
            }
            // The status byte is only looked at here. It is consumed only when no configuration
            // exists; if one exists, the status byte and everything after it are left in the
            // buffer.
            int status = codeFileData[0];//1Byte
            if ((ARAMPConfiguration)this.fbElementConfiguration == null)
            {
                ARAMPConfiguration arampConfigData1 = new ARAMPConfiguration();
                codeFileData.RemoveAt(0);
                // These cases mirror the writer's status bits: 5 and 9 are the mode bit 0x01
                // combined with 0x04 or 0x08. Any other value leaves mode and reversible control
                // at their defaults.
                switch (status)
                {
                    case (int)(ARAMPOperationMode.SingleCycle):
                        arampConfigData1.OperationMode = 1;
                        break;

                    case (int)(ARAMPControl.Reversible):
                        arampConfigData1.ReversibleControl = 1;
                        break;

                    case (5):
                        arampConfigData1.OperationMode = 1;
                        arampConfigData1.ReversibleControl = 1;
                        break;

                    case (int)(ARAMPControl.ReversibleAccDec):
                        arampConfigData1.ReversibleControl = 2;
                        break;

                    case (9):
                        arampConfigData1.OperationMode = 1;
                        arampConfigData1.ReversibleControl = 2;
                        break;

                    default:
                        break;
                }
                // Drops the reserved byte that follows the status byte.
                codeFileData.RemoveAt(0);
                int noofSteps = Convert.ToInt32(codeFileData[0]);
                arampConfigData1.NoOfSteps = noofSteps;
                codeFileData.RemoveAt(0);
                arampConfigData1.StartStepNo = Convert.ToInt32(codeFileData[0]);
                codeFileData.RemoveAt(0);
                arampConfigData1.InterruptStepNo = Convert.ToInt32(codeFileData[0]);
                codeFileData.RemoveAt(0);
                // Drops the reserved byte after the interrupt step number.
                codeFileData.RemoveAt(0);
                // Steps are keyed from 1 to NoOfSteps, and each is read from a 12-byte record.
                // Zero steps give an empty table.
                SortedList<int, RampTableSetting> settingList = new SortedList<int, RampTableSetting>(noofSteps);
                for (int stepCount = 1; stepCount <= noofSteps; stepCount++)
                {
                    RampTableSetting rampTableSetting = new RampTableSetting();
                    int tmp1 = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    int tmpLow = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    // The two bytes arrive low byte first, so the second is shifted into the high
                    // byte. For example, 0x10 then 0x27 gives 0x2710, which is 10000.
                    int tmpConv = tmpLow << 8 | tmp1;
                    rampTableSetting.SteadyPulsFreq = Convert.ToInt32(tmpConv);

                    tmp1 = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    tmpLow = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    tmpConv = tmpLow << 8 | tmp1;
                    rampTableSetting.FreqChangeTime = Convert.ToInt32(tmpConv);
                    byte[] buff = new byte[4];
                    int longNumber = 0;
                    for (int index = 0; index < 4; index++)
                    {
                        buff[index] = codeFileData[0];
                        codeFileData.RemoveAt(0);
                    }
                    // Reverses the writer's byte order for the preset. In the swapped form, the
                    // bytes 01 00 45 23 rebuild 0x00012345.
                    if (WindLDR.Globals.Functions.GlobalFunctions.IsEndianUpperWord)
                    {
                        longNumber = (buff[3] << 24 | buff[2] << 16 | buff[1] << 8 | buff[0]);
                    }
                    else
                    {
                        longNumber = (buff[1] << 24 | buff[0] << 16 | buff[3] << 8 | buff[2]);
                    }
                    rampTableSetting.PresetValue = Convert.ToInt32(longNumber);

                    tmp1 = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    int tmpSecond = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    // Method word 1 sets the direction, 2 sets deceleration control, 3 sets both
                    // and 0 clears both. Any other value leaves the defaults.
                    int iRampMethod = tmpSecond << 8 | tmp1;
                    if (iRampMethod == 1)
                    {
                        rampTableSetting.ControlDirection = 1;
                    }
                    else if (iRampMethod == 2)
                    {
                        rampTableSetting.AcceDecControl = 1;
                    }
                    else if (iRampMethod == 3)
                    {
                        rampTableSetting.ControlDirection = 1;
                        rampTableSetting.AcceDecControl = 1;
                    }
                    else if (iRampMethod == 0)
                    {
                        rampTableSetting.ControlDirection = 0;
                        rampTableSetting.AcceDecControl = 0;
                    }

                    tmp1 = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    tmpSecond = codeFileData[0];
                    codeFileData.RemoveAt(0);
                    // The next step number is read as a full 16-bit value, although the writer
                    // always stores zero in its high byte.
                    tmpConv = tmpSecond << 8 | tmp1;
                    rampTableSetting.NextStepNo = Convert.ToInt32(tmpConv);
                    settingList.Add(stepCount, rampTableSetting);
                }
                arampConfigData1.SetRampTableSettingList(settingList);
                ((FBPulseBase)(block)).SetFBElementConfiguration(arampConfigData1);
                this.ARAMPConfigurationData = arampConfigData1;
            }
        }
        /// <summary>
        /// Get names of input connector to this function block
        /// </summary>
        /// <param name="index">index of input connector</param>
        /// <returns>string</returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            // Input connector names use 1-based indexes (1 is EN, 2 is INI, 3 is INT), while
            // GetConnectortDisplayString uses 0-based numbers. Any other index gives an empty
            // string.
            string name = string.Empty;
            if (index == 1)
            {
                name = "EN";
            }
            if (index == 2)
            {
                name = "INI";
            }
            if (index == 3)
            {
                name = "INT";
            }
            return name;
        }
        /// <summary>
        /// Get Name of Out Put Connector
        /// </summary>
        /// <returns>String</returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }
        /// <summary>
        /// Get Names that allownot te repeated
        /// </summary>
        /// <param name="index">index of input</param>
        /// <returns>string</returns>
        public override string GetParameterNameForSecondaryOperands(int index)
        {
            // Names follow the operand order created in the constructor and used by the binary
            // header.
            switch (index)
            {
                case 0:
                    return "S1";
                case 1:
                    return "D1";
                case 2:
                    return "D2";
                default:
                    return "-";
            }
        }
        /// <summary>
        /// this gives the number of operand occupy in symbol table 
        /// </summary>
        /// <param name="operandIndex">index of the operand in the list</param>
        /// <returns>number of table entry ocuppied</returns>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {

            // Symbol-table entries per operand: S1 grows with the ramp table at 2 plus 6 per step,
            // so two steps give 14. Six is the size of the 12-byte step record in 16-bit words. D1
            // spans 9 entries, D2 spans 5, and any other index counts as one.
            switch (operandIndex)
            {
                case 0:
                    return (2 + (6 * arampConfigData.NoOfSteps));
                case 1:
                    return 9;
                case 2:
                    return 5;
                default:
                    return 1;
            }

        }
        /// <summary>
        /// returns the datatype of the operand, it should be either 0x00 for WORD or 0xFF for BOOL
        /// </summary>
        /// <param name="operandIndex">the index of the operand in the ListOfSecondaryOperand</param>
        /// <returns>returns  the datatype of the operand, it should be either 0x00 for WORD or 0xFF for BOOL</returns>
        public override WindLDR.Globals.Enums.EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            // S1 and D1 are word operands and D2 is a bit operand; any other index has no data
            // type.
            switch (operandIndex)
            {
                case 0:
                    return EnumDataTypes.Word;
                case 1:
                    return EnumDataTypes.Word;
                case 2:
                    return EnumDataTypes.Bit;
                default:
                    return EnumDataTypes.NoDataType;
            }
        }
        /// <summary>
        /// the string to be displayed as the template for the comment
        /// </summary>
        /// <returns>string</returns>
        public override string GetParameterDisplayString(int index)
        {
            // Uses the same 0-based operand order as GetParameterNameForSecondaryOperands; indexes
            // beyond 2 give an empty string.
            switch (index)
            {
                case 0:
                    {
                        return XMLResourceManager.Default.GetMLString("CONTROL_REGISTER_01");
                    }
                case 1:
                    {
                        return XMLResourceManager.Default.GetMLString("MONITOR_REGISTER_01");
                    }
                case 2:
                    {
                        return XMLResourceManager.Default.GetMLString("OPERATION_STATUS_01");
                    }
                default:
                    {
                        return string.Empty; ;
                    }

            }
        }
        /// <summary>
        /// Method to get the ConnectorIndex
        /// </summary>      
        /// <returns></returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            switch (connectorNumber)
            {
                case 0:
                    {
                        return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
                    }
                case 1:
                    {
                        return XMLResourceManager.Default.GetMLString("INITIALIZATION_INPUT_0");
                    }
                case 2:
                    {
                        return XMLResourceManager.Default.GetMLString("IDS_INTERRUPT_INPUT");
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Gets the parameter data specific to this function block for comparison
        /// </summary>
        /// <param name="functionBlock">The function block</param>
        /// <param name="compareColumnsNames"> colume name which is to be compared</param>
        /// <param name="compareData"> comparing data of colume name</param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            // Both lists are replaced rather than appended to. They are filled in parallel so that
            // each column name lines up with its value, and group header rows get an empty value.
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01"));
            compareData.Add(""); //paramgroup
            // Values come from the passed block's configuration, not from this instance's, and
            // that configuration is expected to be an ARAMPConfiguration.
            ARAMPConfiguration fbConfigData = functionBlock.IElementConfiguration as ARAMPConfiguration;
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("OPERATION_MODE"));
            // The operation mode is shown as its number after the localized mode prefix.
            compareData.Add(XMLResourceManager.Default.GetMLString("MODE_0") + " " + fbConfigData.OperationMode);
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("RAMP_RCE"));
            // Reversible control 1 and 2 each have their own text; 0 and any other value use the
            // non-reversible text.
            switch (fbConfigData.ReversibleControl)
            {
                case 1:
                    compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE1"));
                    break;
                case 2:
                    compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE2"));
                    break;
                case 0:
                default:
                    compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_REVERSIBLE0"));
                    break;
            }

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ARAMP_NOS"));
            compareData.Add(fbConfigData.NoOfSteps.ToString());

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ARAMP_SSN"));
            compareData.Add(fbConfigData.StartStepNo.ToString());

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ARAMP_ISN"));
            compareData.Add(fbConfigData.InterruptStepNo.ToString());

            // Adds one group of rows per ramp step, each group headed by the step key with an
            // empty value.
            foreach (KeyValuePair<int, RampTableSetting> items in fbConfigData.GetRampTableSettingList())
            {
                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ARAMP_STEP") + " " + items.Key);
                compareData.Add("");

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("RAMP_SPF"));
                compareData.Add(items.Value.SteadyPulsFreq.ToString());

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("RAMP_FCR"));
                compareData.Add(items.Value.FreqChangeTime.ToString());

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSE_PRE_VALUE"));
                compareData.Add(items.Value.PresetValue.ToString());

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ARAMP_CD"));
                // Control direction is shown only when reversible control is on; otherwise a dash
                // is shown.
                if (fbConfigData.ReversibleControl != 0)
                {
                    if (items.Value.ControlDirection == 0)
                    {
                        compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_FORWARD"));
                    }
                    else
                    {
                        compareData.Add(XMLResourceManager.Default.GetMLString("IDS_RAMPST_DIRECTION_REVERSE"));
                    }
                }
                else
                {
                    compareData.Add("-");
                }

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ACCELERATIONCONTROL_1"));
                if (items.Value.AcceDecControl == 0)
                {
                    compareData.Add(XMLResourceManager.Default.GetMLString("ACC_DECC_FIRST"));
                }
                else
                {
                    compareData.Add(XMLResourceManager.Default.GetMLString("ACC_DECC_LATER"));
                }

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ARAMP_NSN"));
                compareData.Add(items.Value.NextStepNo.ToString());
            }
        }
    }
}
