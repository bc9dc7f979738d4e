/*
 * Models a PWM function block, derived from FBPulseBase, that keeps four settings: output pulse
 * frequency, pulseWithRadio, a pulse-counting flag and a preset value. The settings move along
 * three paths. They are packed into a fixed 16-byte block when binary code is generated and parsed
 * back out of a DataBuffer when a code file is read. They are also mirrored into the string list
 * CommunicationData at fixed index positions. ReadFunctionBlockSpecificBinaryData ends by calling
 * LoadCommunicationData, so the fields and the list agree after a read, and SetCommunicationData
 * copies the list back into the fields. GetFunctionBlockSpecificBinaryData and
 * SetCommunicationData both reset the preset value to zero when pulse counting is off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using FBCommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.PLCs;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Structures;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.CommonInterfaces.TagManager;


namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.SpecialFunctionBlocks
{
    [Serializable]
    public class FBPWM : FBPulseBase
    {
        #region Private Variable

        /// <summary>
        /// When true, bit 0x02 of the option byte is set in the binary data and the preset value is
        /// kept; when false the preset is zeroed on write.
        /// </summary>
        bool pulseCounting = false;
        int outputPulseFrequency;
        /// <summary>
        /// The initial value 1 only holds until the constructor sets it to 50.
        /// </summary>
        int pulseWithRadio = 1;
        int presetValue;

        /// <summary>
        /// Positions inside CommunicationData: frequency at 0, pulseWithRadio at 1, the
        /// pulse-counting flag at 2 and the preset at 3; two "-1" entries follow them.
        /// </summary>
        const int pulseWithRadioIndex = 1;
        const int outputPulseFrequencyIndex = 0;
        const int pulseCountingIndex = 2;
        const int presetValueIndex = 3;

        #endregion Private Variable

        #region FBFunctionBlockPWM

        /// <summary>
        /// Creates two secondary operands, tags the block type as PWM and sets pulseWithRadio to
        /// 50; every input connector and the first output may be inverted.
        /// </summary>
        public FBPWM(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            InitSecondryOperandList(2);
            BlockType = (int)BlockTypeName.PWM;

            outputPulseFrequency = 100; //100 Hz
            pulseWithRadio = 50;

            foreach (IFBConnector connector in InputConnectors)
            {
                connector.IsInversionPossible = true;
            }

            OutputConnectors[0].IsInversionPossible = true;
        }

        #endregion FBFunctionBlockPWM

        #region Binary Conversion

        /// <summary>
        /// Layout with the two secondary operands: bytes 0-1 operand 0, 2-3 reserved zeros, 4-5
        /// operand 1, 6 option byte, 7 reserved, 8-9 frequency, 10-11 pulseWithRadio, 12-15 preset.
        /// The 16-byte size fits exactly this count of operands.
        /// </summary>
        public override byte[] GetFunctionBlockSpecificBinaryData(params  object[] parameters)
        {
            byte[] functionbockSpecificData = new byte[16];
            int tCnt = 0;
            byte[] byteArray = null;

            int k = 0;

            for (tCnt = 0; tCnt < ListOfSecondryOperands.Count; tCnt++)
            {
                byteArray = new byte[2];
                GlobalFunctions.GetOperandType(GetOperandStruct(tCnt).AllocationNumber);

                // Fills byteArray with the two-byte operand code for this operand.
                ProcessAllocationNumber(GetOperandStruct(tCnt), 0, -1, ref byteArray);

                functionbockSpecificData[k] = byteArray[0];
                k++;
                functionbockSpecificData[k] = byteArray[1];
                k++;

                // Only the first operand is followed by reserved bytes, which is why operand 1
                // starts at offset 4 and ReadFunctionBlockSpecificBinaryData drops four bytes
                // after operand 0 but two after operand 1.
                if (tCnt.Equals(0))
                {
                    byte[] reservedByteArray = new byte[2] { 0, 0 };
                    foreach (byte reservedByte in reservedByteArray)
                    {
                        functionbockSpecificData[k] = reservedByte;
                        k++;
                    }
                }
            }

            // Only bit 0x02 is used; every other bit of the option byte stays zero.
            byte optionBit = 0;

            if (pulseCounting == true)
            {
                optionBit |= 2;
            }

            functionbockSpecificData[k] = optionBit;
            k++;

            functionbockSpecificData[k] = 0; // reserved
            k++;

            // Only the two low bytes of the int are written, in BitConverter order, so a frequency
            // above 65535 loses its high part; 100 becomes 0x64, 0x00.
            byteArray = BitConverter.GetBytes(outputPulseFrequency);
            functionbockSpecificData[k] = byteArray[0];
            k++;
            functionbockSpecificData[k] = byteArray[1];
            k++;

            byteArray = BitConverter.GetBytes(pulseWithRadio);
            functionbockSpecificData[k] = byteArray[0];
            k++;
            functionbockSpecificData[k] = byteArray[1];
            k++;

            // The field itself is cleared, not just the written bytes, so the block keeps a preset
            // of 0 afterwards.
            if (pulseCounting == false)
            {
                presetValue = 0;
            }

            // The preset is written as two 16-bit words, swapped when IsEndianUpperWord is false;
            // 0x00012345 gives BitConverter bytes 45 23 01 00, written as 01 00 45 23.
            byte[] preset = BitConverter.GetBytes(presetValue);
            byteArray = new byte[preset.Length];
            if (GlobalFunctions.IsEndianUpperWord)
            {
                byteArray = preset;
            }
            else
            {
                byteArray[0] = preset[2];
                byteArray[1] = preset[3];
                byteArray[2] = preset[0];
                byteArray[3] = preset[1];
            }

            foreach (byte presetByte in byteArray)
            {
                functionbockSpecificData[k] = presetByte;
                k++;
            }

            return functionbockSpecificData;
        }

        /// <summary>
        /// Reads back the layout written by GetFunctionBlockSpecificBinaryData, consuming bytes
        /// from the front of codeFileData as each value is taken.
        /// </summary>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData,
                                                                                        ref IFunctionBlock block,
                                                                                        ISymbolTable symboltable)
        {
            // A separate copy is kept in step with codeFileData so that GetOperandFromBinaryData
            // can always decode from position 0.
            byte[] removeReservedByteArray = new byte[codeFileData.Size];
            Array.Copy(codeFileData.GetDataBuffer(), removeReservedByteArray, removeReservedByteArray.Length);

            for (int i = 0; i < ListOfSecondryOperands.Count; i++)
            {
                var position = 0;
                string mStr = GetOperandFromBinaryData(removeReservedByteArray, ref position);
                SetOperandStructValue(i, mStr);
                AddNewDeviceAddressToSymbolTable(symboltable, mStr);

                List<byte> byteList = removeReservedByteArray.ToList();
                // Operand 0 is followed by two reserved bytes, so four bytes are dropped after it
                // and two after later operands, from both the buffer and the copy.
                int remBytes = i == 0 ? 4 : 2;
                for (int j = 0; j < remBytes; j++)
                {
                    codeFileData.RemoveAt(0);
                    byteList.RemoveAt(0);
                }

                removeReservedByteArray = byteList.ToArray();
            }

            // Only bit 0x02 of the option byte is tested; the option byte and the reserved byte
            // after it are then removed together.
            if ((codeFileData[0] & 2).Equals(2))
            {
                pulseCounting = true;
            }
            else
            {
                pulseCounting = false;
            }

            RemoveBytes(codeFileData, 2);

            byte[] outputPulseBytes = new byte[2];
            outputPulseBytes[0] = codeFileData[0];
            outputPulseBytes[1] = codeFileData[1];
            // ToInt16 sign-extends, so stored values of 0x8000 and above come back as negative
            // ints.
            outputPulseFrequency = (int)BitConverter.ToInt16(outputPulseBytes, 0);

            RemoveBytes(codeFileData, 2);

            byte[] radioBytes = new byte[2];
            radioBytes[0] = codeFileData[0];
            radioBytes[1] = codeFileData[1];
            pulseWithRadio = (int)BitConverter.ToInt16(radioBytes, 0);

            RemoveBytes(codeFileData, 2);

            byte[] intBytesArray = new byte[4];

            // Undoes the word swap of the writer: with IsEndianUpperWord false, bytes 2-3 of the
            // stored preset hold the low word.
            if (GlobalFunctions.IsEndianUpperWord == false)
            {
                intBytesArray[0] = codeFileData[2];
                intBytesArray[1] = codeFileData[3];
                intBytesArray[2] = codeFileData[0];
                intBytesArray[3] = codeFileData[1];
            }
            else
            {
                intBytesArray[0] = codeFileData[0];
                intBytesArray[1] = codeFileData[1];
                intBytesArray[2] = codeFileData[2];
                intBytesArray[3] = codeFileData[3];
            }
            presetValue = BitConverter.ToInt32(intBytesArray, 0);

            RemoveBytes(codeFileData, 4);

            // Rebuilds CommunicationData from the fields just read, so both views of the settings
            // match.
            LoadCommunicationData();
        }
        #endregion Binary Conversion

        #region Additional Functions

        /// <summary>
        /// Inserts the four settings at their index constants and appends two "-1" entries, giving
        /// six entries when the list starts empty; because Insert shifts existing entries, the list
        /// must be empty beforehand for the indexes to line up. The preset is written as "0" when
        /// pulse counting is off.
        /// </summary>
        public override void LoadCommunicationData()
        {
            CommunicationData.Insert(outputPulseFrequencyIndex, outputPulseFrequency.ToString());
            CommunicationData.Insert(pulseWithRadioIndex, PulseWithRadio.ToString());
            CommunicationData.Insert(pulseCountingIndex, pulseCounting ? "1" : "0"); //pulse counting      
            CommunicationData.Insert(presetValueIndex, pulseCounting ? presetValue.ToString() : "0");

            CommunicationData.Add("-1");
            CommunicationData.Add("-1");
        }

        /// <summary>
        /// Parses the list back into the fields; Convert.ToInt32 throws FormatException on
        /// non-numeric text.
        /// </summary>
        public override void SetCommunicationData()
        {
            outputPulseFrequency = Convert.ToInt32(CommunicationData[outputPulseFrequencyIndex]);
            pulseWithRadio = Convert.ToInt32(CommunicationData[pulseWithRadioIndex]);

            // Pulse counting is turned on only by the exact string "1"; any other text turns it
            // off.
            if (CommunicationData[pulseCountingIndex].Equals("1"))
            {
                pulseCounting = true;
            }
            else
            {
                pulseCounting = false;
            }

            presetValue = pulseCounting ? Convert.ToInt32(CommunicationData[presetValueIndex]) : 0;
        }
        #endregion Additional Functions

        #region Clone

        /// <summary>
        /// Copies each secondary operand's allocation number onto the new block, then builds a
        /// fresh CommunicationData for it from this block's fields in the same order as
        /// LoadCommunicationData. The clone's own setting fields are not assigned here, and the
        /// preset is copied as it stands even when pulse counting is off.
        /// </summary>
        public override IFunctionBlock DeepCloneParameterAndAddtionalProperties(IFunctionBlock newFunctionBlock)
        {
            var pwmType = (FBPWM)newFunctionBlock;

            List<OperandStruct> opList = new List<OperandStruct>();
            opList.AddRange(ListOfSecondryOperands);

            for (int i = 0; i < opList.Count; i++)
            {
                newFunctionBlock.SetOperandStructValue(i, opList[i].AllocationNumber);
            }

            pwmType.OutputNumber = OutputNumber;
            pwmType.OutputNumber = OutputNumber;

            // A new list is assigned, so the clone never shares this block's CommunicationData and
            // the Insert calls land on an empty list.
            pwmType.CommunicationData = new List<string>();

            pwmType.CommunicationData.Insert(outputPulseFrequencyIndex, outputPulseFrequency.ToString());
            pwmType.CommunicationData.Insert(pulseWithRadioIndex, PulseWithRadio.ToString());
            pwmType.CommunicationData.Insert(pulseCountingIndex, pulseCounting ? "1" : "0"); //pulse counting  
            pwmType.CommunicationData.Insert(presetValueIndex, presetValue.ToString());

            pwmType.CommunicationData.Add("-1");
            pwmType.CommunicationData.Add("-1");

            return newFunctionBlock;
        }
        #endregion Clone

        #region Properties

        public int OutputPulseFrequency
        {
            get
            {
                return outputPulseFrequency;
            }
            set
            {
                outputPulseFrequency = value;
            }
        }

        public int PulseWithRadio
        {
            get
            {
                return pulseWithRadio;
            }
            set
            {
                pulseWithRadio = value;
            }
        }

        public bool PulseCounting
        {
            get
            {
                return pulseCounting;
            }
            set
            {
                pulseCounting = value;
            }
        }

        public int PresetValue
        {
            get
            {
                return presetValue;
            }
            set
            {
                presetValue = value;
            }
        }
        #endregion Properties

        #region Override methods

        /// <summary>
        /// ORs an output channel index of 0 to 3 (PULS1 to PULS4) into the low two bits of the
        /// option byte; PULS3 with 0x80 gives 0x82, and any other OutputNumber leaves the byte
        /// unchanged.
        /// </summary>
        public override byte GetOutputNumber(byte optionByte)
        {
            switch ((OutputNumberEnum)OutputNumber)
            {
                case OutputNumberEnum.PULS1:
                    {
                        optionByte |= (byte)(0x00);
                        break;
                    }
                case OutputNumberEnum.PULS2:
                    {
                        optionByte |= (byte)(0x01);
                        break;
                    }
                case OutputNumberEnum.PULS3:
                    {
                        optionByte |= (byte)(0x02);
                        break;
                    }
                case OutputNumberEnum.PULS4:
                    {
                        optionByte |= (byte)(0x03);
                        break;
                    }
            }
            return optionByte;
        }

        /// <summary>
        /// Input parameter indexes start at 1: 1 is EN and 2 is INI, and every other index gives an
        /// empty string.
        /// </summary>
        public override string GetParameterNameForInputConnector(int index)
        {
            string name = string.Empty;
            switch (index)
            {
                case 1:
                    {
                        name = "EN";
                        break;
                    }
                case 2:
                    {
                        name = "INI";
                        break;
                    }
            }
            return name;
        }

        public override string GetParameterNameForSecondaryOperands(int index)
        {
            switch (index)
            {
                case 0:
                    {
                        return "S1";
                    }
                case 1:
                    {
                        return "D1";
                    }
                default:
                    {
                        return "-";
                    }
            }
        }

        /// <summary>
        /// S1 spans 7 operands and D1 spans 3; any other index counts as one.
        /// </summary>
        public override int GetNumberOfOcupiedOperands(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    {
                        return 7;
                    }
                case 1:
                    {
                        return 3;
                    }
                default:
                    {
                        return 1;
                    }
            }
        }

        /// <summary>
        /// S1 is treated as a word operand and D1 as a bit operand.
        /// </summary>
        public override EnumDataTypes GetDataTypeOfEachOperand(int operandIndex)
        {
            switch (operandIndex)
            {
                case 0:
                    {
                        return EnumDataTypes.Word;
                    }
                case 1:
                    {
                        return EnumDataTypes.Bit;
                    }
                default:
                    {
                        return EnumDataTypes.NoDataType;
                    }
            }
        }
        #endregion Override methods

        /// <summary>
        /// Fills the two lists in parallel, one column name per value, starting with a section
        /// heading that has an empty value. Values are read from the given block rather than this
        /// one; the cast throws InvalidCastException if that block is not an FBPWM, and the preset
        /// shows "-" when pulse counting is off.
        /// </summary>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            string enabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string disabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            compareColumnsNames = new List<string>();
            compareData = new List<string>();

            //Function Data
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DATA_SETTINGS_01"));
            compareData.Add("");

            FBPWM fun = (FBPWM)functionBlock;
            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSE_OPF"));
            compareData.Add(fun.outputPulseFrequency.ToString());

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PWM_PWR"));
            compareData.Add(fun.pulseWithRadio.ToString());

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSE_PULSE_COUNTING"));
            compareData.Add(fun.pulseCounting ? enabled : disabled);

            compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("PULSE_PRE_VALUE"));
            compareData.Add(fun.pulseCounting ? fun.PresetValue.ToString() : "-");
        }
    }
}
