/*
 * Encodes an MSG function block's display parameters into a byte frame, decodes such a frame back
 * into a block, and also validates and lists those parameters. GetFunctionBlockSpecificBinaryData
 * creates the shared byteBinaryparameters list and drives the Process* writers. Each writer
 * appends through SetByteMachineCode at a running startIndex passed by ref, so the list must exist
 * and the index must equal its count before any writer runs. Size bytes are first written as
 * placeholders and patched once a parameter's payload length is known.
 * ReadFunctionBlockSpecificBinaryData and its static readers follow the same layout, consuming the
 * DataBuffer from its front with RemoveAt(0), so every reader must remove exactly the bytes its
 * writer produced.
 */
namespace FBDDataClasses.BasicDrawing.FunctionalBlocks.BasicBlocks
{
    using CommonInterfaces;
    using FBCommonInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using WindLDR.CommonInterfaces.BinaryCodeGenerator;
    using WindLDR.CommonInterfaces.TagManager;
    using WindLDR.DataClasses.Instructions.AdvancedInstructions;
    using WindLDR.DataClasses.PLCs;
    using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
    using WindLDR.Globals;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.Functions;
    using WindLDR.Globals.ResourceManagement;
    using WindLDR.Globals.Structures;

    /// <summary>
    /// Represents the MSG function block.
    /// </summary>
    [Serializable]
    public class FBMSG : FunctionBlock
    {
        /// <summary>
        /// The acknowledgement.
        /// </summary>
        private bool acknowledgement;

        /// <summary>
        /// The byte list binary parameters.
        /// </summary>
        private List<byte> byteBinaryparameters;

        /// <summary>
        /// The parameter list
        /// </summary>
        private List<MSGParameter> parameterList = new List<MSGParameter>();

        /// <summary>
        /// Operand struct list
        /// </summary>
        private List<OperandStruct> operandStructList = new List<OperandStruct>();

        /// <summary>
        /// The word type constant
        /// </summary>
        private const ushort WordType = 0;

        /// <summary>
        /// The integer type constant.
        /// </summary>
        private const ushort IntegerType = 16;

        /// <summary>
        /// The double type constant.
        /// </summary>
        private const ushort DoubleType = 32;

        /// <summary>
        /// The long type constant.
        /// </summary>
        private const ushort LongType = 48;

        /// <summary>
        /// The float type constant.
        /// </summary>
        private const ushort FloatType = 112;

        /// <summary>
        /// The bit format constant.
        /// </summary>
        private const ushort BitType = 255;

        /// <summary>
        /// Number of output connection will have.
        /// </summary> 
        private int outputNumber = 0;


        /// <summary>
        /// Initializes a new instance of the <see cref="FBMSG"/> class.
        /// </summary>
        /// <param name="startPos">
        /// The start position.
        /// </param>
        /// <param name="fbInfo">
        /// The fb info.
        /// </param>
        public FBMSG(Point startPos, IFunctionBlockInfo fbInfo)
            : base(startPos, fbInfo)
        {
            this.displayString = XMLResourceManager.Default.GetMLString("MSG_0", "MSG");
            // Exactly two secondary operands are kept. Index 1, created here as the constant "0",
            // carries the priority: the binary writer turns it into the first two frame bytes, the
            // reader restores it, and duplicate checking compares it across MSG blocks.
            this.secondryOperandList.Clear();
            this.secondryOperandList.Add(new OperandStruct());
            this.secondryOperandList.Add(new OperandStruct(EnumOperandFieldType.ConstantType, false, "0"));
            this.fbType = FBD.CommonEnumerations.FBType.MSG;
            // The configuration starts as an empty MSGParameters. Binary generation, validation
            // and listing all read the parameters from this object by casting
            // fbElementConfiguration back to MSGParameters.
            this.fbElementConfiguration = new MSGParameters();

            // Inversion is enabled on the first input and the first output connector only.
            this.InputConnectors[0].IsInversionPossible = true;
            this.OutputConnectors[0].IsInversionPossible = true;
        }

        /// <summary>
        /// Checks input terminals under shot cut key
        /// </summary>
        /// <param name="block">
        /// Functional block object
        /// </param>   
        /// <returns>
        /// <c>True</c> if input is valid; otherwise <c>false</c>
        /// </returns>
        public override bool IsInputTerminalConnected(IFunctionBlock block)
        {
            bool isInputConnected = true;
            // Registers the single EN input, numbered 1 to match
            // GetParameterNameForInputConnector, before the shared validator checks whether it is
            // connected; the entry is appended to inputInfoList on every call.
            this.inputInfoList.Add(this.CreateInputInfoList("EN", 1, false));
            this.ValidateInputConnectorsUnconnectedState(block, ref isInputConnected, this.inputInfoList);
            return isInputConnected;
        }

        /// <summary>
        /// Gets or sets the parameter list.
        /// </summary>
        /// <value>
        /// The parameter list.
        /// </value>
        public List<MSGParameter> ParameterList
        {
            get
            {
                return this.parameterList;
            }

            set
            {
                // Clears the old list object in place before replacing the reference, so any other
                // holder of that old list sees it emptied.
                this.parameterList.Clear();
                this.parameterList = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether acknowledgement.
        /// </summary>
        /// <value>
        /// A value indicating whether acknowledgement.
        /// </value>
        public bool Acknowledgement
        {
            get
            {
                return this.acknowledgement;
            }

            set
            {
                this.acknowledgement = value;
            }
        }

        /// <summary>
        /// Deep clone for parameters
        /// </summary>
        /// <returns> parameters</returns>
        public IRungElementConfiguration DeepClone()
        {
            // Builds the clone from this instance's own acknowledgement and parameterList fields,
            // not from fbElementConfiguration, and calls DeepClone on each parameter rather than
            // copying the references.
            MSGParameters cloneParameters = new MSGParameters();
            cloneParameters.Acknowledgement = this.acknowledgement;
            foreach (MSGParameter para in this.parameterList)
            {
                cloneParameters.ParameterList.Add(para.DeepClone());
            }

            return cloneParameters as IRungElementConfiguration;
        }

        /// <summary>
        /// Assigns Reserved Data for Functional Block to write Binary Code file.
        /// </summary>
        /// <returns>
        /// Empty array, the block has no reserved data.
        /// </returns>
        public override byte[] GetReserveDataForFunctionBlock()
        {
            byte[] Reserve = new byte[0];
            return Reserve;
        }

        /// <summary>
        /// This function sets machine code for binary code geeration file
        /// </summary>
        /// <param name="byteNumber">
        /// byte number
        /// </param>
        /// <param name="byValue">
        /// value to set byte
        /// </param>
        private void SetByteMachineCode(int byteNumber, byte byValue)
        {
            // Insert at an index equal to the list count appends. Every caller passes the running
            // end index, so bytes land in order. An index past the count throws
            // ArgumentOutOfRangeException, and a call made before
            // GetFunctionBlockSpecificBinaryData has created the list throws
            // NullReferenceException.
            byteBinaryparameters.Insert(byteNumber, byValue);
        }

        /// <summary>
        /// Assigns data for machine code of MSG function block
        /// </summary>
        /// <param name="parameters">
        /// Parameters passed
        /// </param>
        /// <returns>
        /// Binary code for MSG function block in form of byte array
        /// </returns>
        public override byte[] GetFunctionBlockSpecificBinaryData(params object[] parameters)
        {
            // parameters[0] must give, through ToString, an encoding name that
            // Encoding.GetEncoding accepts; an unknown name throws ArgumentException. This
            // encoding is used for every text payload in the frame.
            Encoding encodingIDString = Encoding.GetEncoding(parameters[0].ToString());
            int byteIndex = 6; 
            // A fresh list is created on each call, so a frame never carries bytes from an earlier
            // generation.
            this.byteBinaryparameters = new List<byte>();

            int startIndex = 0;

            // The parameters come from fbElementConfiguration, not from the parameterList field.
            // If the configuration is not an MSGParameters, this is null and the first access in
            // ProcessMSGInstructionParameters throws.
            MSGParameters elementConfiguration = this.fbElementConfiguration as MSGParameters;

            byte[] Frame = new byte[0];

            byte[] MonitorBit = new byte[6];
            // The priority operand is converted to a monitor number, truncated to a 16-bit short,
            // and written as frame bytes 0 and 1 in BitConverter's machine byte order.
            MonitorBit = BitConverter.GetBytes((short)GlobalFunctions.GetMonitorNumber(this.secondryOperandList[1].AllocationNumber)); 
            for (int i = 0; i < MonitorBit.Length; i++)
            {
                this.SetByteMachineCode(i, MonitorBit[i]);
                startIndex = i;
            }

            // After the loop startIndex is 1, the last offset written, so the increment gives 2,
            // where the acknowledgement byte goes.
            startIndex++;
            startIndex += this.ProcessMSGInstructionParameters(elementConfiguration, ref startIndex, encodingIDString);

            // CopyTo copies the bytes into a new array, so later changes to byteBinaryparameters
            // do not affect the returned frame.
            Frame = new byte[this.byteBinaryparameters.Count];
            this.byteBinaryparameters.CopyTo(Frame);

            // The recorded total is the frame length plus six. A block with no parameters has a
            // six-byte frame (two priority bytes, acknowledgement, count and two size bytes),
            // which gives 12.
            this.binaryCodeTotalCodeBytes = (ushort)(byteIndex + this.byteBinaryparameters.Count);
            return Frame;
        }

        /// <summary>
        /// Processes the MSG instruction parameters.
        /// </summary>
        /// <param name="msgParametersList">The MSG parameters list.</param>
        /// <param name="startIndex">Start index</param>
        /// <param name="encoding">Encoding value</param>
        /// <returns>
        /// Updated data length
        /// </returns>
        private int ProcessMSGInstructionParameters(MSGParameters msgParametersList, ref int startIndex, Encoding encoding)
        {
            // Holds each parameter's total byte size, header included, in parameter order. At the
            // end their sum divided by four is patched into frame bytes 4 and 5.
            List<int> dataSizeList = new List<int>();

            bool acknowldgement = msgParametersList.Acknowledgement;
            int setAcknowldgement = 0;
            if (acknowldgement)
            {
                setAcknowldgement = 1;
            }
            else
            {
                setAcknowldgement = 0;
            }

            // Only the low byte of the int is written, at frame offset 2: 1 when acknowledgement
            // is set and 0 otherwise.
            byte[] byAcknowldgement = BitConverter.GetBytes(setAcknowldgement);
            this.SetByteMachineCode(startIndex, byAcknowldgement[0]);
            startIndex = startIndex + 1;
            // The parameter count is written as one byte at offset 3, so only its low eight bits
            // survive; 260 parameters would be recorded as 4.
            byte[] byParametersCount = BitConverter.GetBytes(msgParametersList.ParameterList.Count());
            this.SetByteMachineCode(startIndex, byParametersCount[0]);
            startIndex = startIndex + 1;
            // Two zero placeholders at offsets 4 and 5 reserve room for the total size in
            // four-byte units. They are patched after all parameters are written and stay zero
            // when there are none.
            byParametersCount = new byte[2];
            this.SetByteMachineCode(startIndex, byParametersCount[0]);
            startIndex = startIndex + 1;
            this.SetByteMachineCode(startIndex, byParametersCount[1]);
            startIndex = startIndex + 1;

            int index = 0;
            foreach (MSGParameter subParameter in msgParametersList.ParameterList)
            {
                int subParameterStart = 0;
                // Each parameter starts with an eight-byte header: type byte, size byte, two zero
                // bytes and four coordinate bytes. SpecialCharacter is written with the PlainText
                // type code through GetParameterType, so the reader tells the two apart by the
                // payload's content.
                int setSubParameterType = this.GetParameterType(subParameter.ParaType.ParameterTypeID);
                this.SetByteMachineCode(startIndex, BitConverter.GetBytes(setSubParameterType)[0]);

                startIndex = startIndex + 1;
                // The size byte first holds ParaType.ParameterSize. subParameterStart remembers
                // its offset so the switch below can overwrite it with the real size in four-byte
                // units.
                int subParameterType = subParameter.ParaType.ParameterSize;
                this.SetByteMachineCode(startIndex, BitConverter.GetBytes(subParameterType)[0]);
                subParameterStart = startIndex;
                startIndex = startIndex + 1;
                // These two zero bytes complete the header's fixed part; SetBasicParametersForMSG
                // removes them together with the size byte.
                this.byteBinaryparameters.Insert(startIndex, 0);
                startIndex = startIndex + 1;
                this.byteBinaryparameters.Insert(startIndex, 0);
                startIndex = startIndex + 1;
                int coordinateTopLeftX = Convert.ToInt32(subParameter.ParaType.TopLeftX);
                int coordinateTopLeftY = Convert.ToInt32(subParameter.ParaType.TopLeftY);
                int coordinateBottomRightX = Convert.ToInt32(subParameter.ParaType.BottomRightX);
                int coordinateBottomRightY = Convert.ToInt32(subParameter.ParaType.BottomRightY);
                // Coordinates are scaled into bytes: X by 8 and Y by 16, with 7 or 15 added to the
                // bottom-right values. Top-left (2, 1) and bottom-right (3, 1) give 16, 16, 31 and
                // 31. Only the low byte is written, so scaled values above 255 wrap.
                // SetBasicParametersForMSG reverses the scaling by dividing.
                byte[] byteCoordinateTopLeftX = BitConverter.GetBytes(8 * coordinateTopLeftX);
                byte[] byteCoordinateTopLeftY = BitConverter.GetBytes(16 * coordinateTopLeftY);
                byte[] byteCoordinateBottomRightX = BitConverter.GetBytes((8 * (coordinateBottomRightX) + 7));
                byte[] byteCoordinateBottomRightY = BitConverter.GetBytes((16 * (coordinateBottomRightY) + 15));
                this.SetByteMachineCode(startIndex, byteCoordinateTopLeftX[0]);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, byteCoordinateTopLeftY[0]);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, byteCoordinateBottomRightX[0]);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, byteCoordinateBottomRightY[0]);
                startIndex = startIndex + 1;
                byte[] byteData = new byte[2];
                // Each case writes its payload and overwrites the size byte with (payload + 8) /
                // 4, where 8 counts the header. A plain text "ABC" gets a terminator, giving a
                // four-byte payload, so the size byte is (4 + 8) / 4 = 3. Types without a case,
                // including the date and time types, write only the header and get size 2.
                switch (subParameter.ParaType.ParameterTypeID)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.SpecialCharacter:
                        int countBytes = this.ProcessPlainTextParameter(subParameter, ref startIndex, encoding);
                        dataSizeList.Insert(index, countBytes + 8);
                        byteData = BitConverter.GetBytes((countBytes + 8) / 4);
                        this.byteBinaryparameters[subParameterStart] = byteData[0];
                        break;
                    case MSGInstructionParametersType.FormattedText:
                        int countTextBytes = this.ProcessTextWithEffectParameter(subParameter, ref startIndex, encoding);
                        dataSizeList.Insert(index, countTextBytes + 8);
                        byteData = BitConverter.GetBytes((countTextBytes + 8) / 4);
                        this.byteBinaryparameters[subParameterStart] = byteData[0];
                        break;
                    // The bar graph entry has a fixed length of 36 bytes with the header, recorded
                    // as 9.
                    case MSGInstructionParametersType.BarGraph:
                        this.ProcessBarGraphParameter(subParameter, ref startIndex);
                        dataSizeList.Insert(index, 36);
                        byteData = BitConverter.GetBytes(9);
                        this.byteBinaryparameters[subParameterStart] = byteData[0];
                        break;
                    // A word device entry always totals 16 bytes, recorded as 4.
                    case MSGInstructionParametersType.WordDevice:
                        this.ProcessWordDeviceParameter(subParameter, ref startIndex);
                        dataSizeList.Insert(index, 16);
                        byteData = BitConverter.GetBytes(4);
                        this.byteBinaryparameters[subParameterStart] = byteData[0];
                        break;
                    // For bit devices the returned count already includes the fixed device bytes
                    // written ahead of the ON and OFF texts.
                    case MSGInstructionParametersType.BitDevice:
                        int countBitDeviceBytes = this.ProcessBitDeviceParameter(subParameter, ref startIndex, encoding);
                        dataSizeList.Insert(index, countBitDeviceBytes + 8);
                        byteData = BitConverter.GetBytes((countBitDeviceBytes + 8) / 4);
                        this.byteBinaryparameters[subParameterStart] = byteData[0];
                        break;

                    default:
                        dataSizeList.Insert(index, 8);
                        byteData = BitConverter.GetBytes(2);
                        this.byteBinaryparameters[subParameterStart] = byteData[0];
                        break;
                }

                index++;
            }


            // Sums the per-parameter sizes. Entries of 16 and 36 bytes give 52, stored as 13 in
            // bytes 4 and 5, with the low byte first on little-endian machines.
            int totalDataSize = 0;
            if (dataSizeList.Count != 0)
            {
                for (int conter = 0; conter < dataSizeList.Count; conter++)
                {
                    totalDataSize += Convert.ToInt32(dataSizeList[conter]);
                }

                byte[] Buffer = BitConverter.GetBytes(totalDataSize / 4);
                this.byteBinaryparameters[4] = Buffer[0];
                this.byteBinaryparameters[5] = Buffer[1];
            }

            // Returns the offset after the last written byte, which equals the list's count.
            return startIndex;
        }

        /// <summary>
        /// Processes the date time parameter.
        /// </summary>
        /// <param name="msgParameter">The MSG parameter.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="type">The type.</param>
        /// <returns>
        /// Data length
        /// </returns>
        private int ProcessDateTimeParameter(MSGParameter msgParameter, ref int startIndex, MSGInstructionParametersType type)
        {
            int length = 0;

            byte[] byteParameterType = BitConverter.GetBytes((int)type);
            byte[] byParameterSize = BitConverter.GetBytes(2);

            return length;
        }

        /// <summary>
        /// Processes the bit device parameter.
        /// </summary>
        /// <param name="msgParameter">The MSG parameter.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>
        /// Count of bytes
        /// </returns>
        private int ProcessBitDeviceParameter(MSGParameter msgParameter, ref int startIndex, Encoding encoding)
        {
            // ParameterData must be a BitDeviceParameter. Otherwise the as-cast yields null and
            // reading Device throws NullReferenceException.
            BitDeviceParameter bitDeviceParameter = msgParameter.ParameterData as BitDeviceParameter;
            OperandStruct operandStruct = new OperandStruct();
            operandStruct.AllocationNumber = bitDeviceParameter.Device;
            // The device is encoded through ProcessAllocationNumber with 4 as timcnt_type and
            // BitType (255) as the data type. The encoder decides how many operand bytes are
            // appended.
            this.ProcessAllocationNumber(operandStruct, startIndex, 0, 4, BitType, ref startIndex);
            byte[] reserve = new byte[2] { 0x00, 0x00 };
            foreach (byte b in reserve)
            {
                this.SetByteMachineCode(startIndex, b);
                // Two zero bytes separate the operand from the setting byte, and two more follow
                // the setting byte before the ON length byte.
                startIndex = startIndex + 1;
            }

            // In the setting byte, bit 0 marks blink and bit 1 marks invert, so both options give
            // 0x03. The reader tests for the values 1, 2 and 3.
            byte bitDeviceSetting = 0;
            if (bitDeviceParameter.IsBlinkOptionSelected)
            {
                bitDeviceSetting |= 0x01;
            }

            if (bitDeviceParameter.IsInvertOptionSelected)
            {
                bitDeviceSetting |= 0x02;
            }

            this.SetByteMachineCode(startIndex, bitDeviceSetting);
            startIndex = startIndex + 1;
            byte[] reserve1 = new byte[2] { 0x00, 0x00 };
            foreach (byte b in reserve1)
            {
                this.SetByteMachineCode(startIndex, b);
                startIndex = startIndex + 1;
            }

            /* Here size of ON Text parameter is calculated.
             */
            int numberoftextparameter = Convert.ToInt32(bitDeviceParameter.OnTextParameterList.Count);
            // The ON length byte is derived from SizeOfONText capped at 24. A value already
            // divisible by four gains 4, so 16 becomes 20 and is written as 5. Any other value
            // gains 4 minus the ON list count modulo four, so 17 with one ON text becomes 20. The
            // reader reverses this by multiplying by four and subtracting 3 for its single ON
            // text.
            int lengthoftext = bitDeviceParameter.SizeOfONText;
            if (lengthoftext > 24)
            {
                lengthoftext = 24;
            }
            
            if (lengthoftext % 4 != 0)
            {
                int ctr = 4 - (bitDeviceParameter.OnTextParameterList.Count()) % 4;
                lengthoftext += ctr;
            }
            else
            {
                lengthoftext += 4;
            }

            this.SetByteMachineCode(startIndex, (byte)(lengthoftext / 4));
            startIndex++;

            /* This is the binary code generation for the ON Text of the Bit-Device parameters and incrementing the 
             * size of the Onn text by calculating in bytes
             */
            int OntextSize = 0;
            int iterator = 0;

            // The coordinates are formatted as text so GetWidthFromCoodinate can parse the
            // horizontal span back out. Every ON and OFF text is then written at exactly that
            // width.
            string stringCoordinate = string.Format("({0}, {1}) ({2}, {3})", msgParameter.ParaType.TopLeftX, msgParameter.ParaType.TopLeftY, msgParameter.ParaType.BottomRightX, msgParameter.ParaType.BottomRightY);
            int Width = this.GetWidthFromCoodinate(stringCoordinate);
            // curIndex and the list count let SetByteMachineCodeOfTextParameter pad only after the
            // last text of a list. OntextSize accumulates every byte written, padding included.
            foreach (MSGParameter subparameter in bitDeviceParameter.OnTextParameterList)
            {
                this.SetByteMachineCodeOfTextParameter(subparameter, ref startIndex, ref OntextSize, iterator, numberoftextparameter, encoding, Width);
                iterator++;
            }

            /* This is the binary code generation for the OFF Text of the Bit-Device parameters and incrementing the 
             * size of the Off text by calculating in bytes
             */
            int numberoftextparameter1 = Convert.ToInt32(bitDeviceParameter.OffTextParameterList.Count);
            int OfftextSize = 0;
            iterator = 0;
            foreach (MSGParameter subparameter in bitDeviceParameter.OffTextParameterList)
            {
                this.SetByteMachineCodeOfTextParameter(subparameter, ref startIndex, ref OfftextSize, iterator, numberoftextparameter1, encoding, Width);
                iterator++;
            }

            // Returns 8 plus both text sizes. ProcessMSGInstructionParameters adds another 8 for
            // the header, and the reader derives the OFF text length from that total minus the ON
            // length.
            return 8 + OntextSize + OfftextSize;
        }

        /// <summary>
        /// Displays Width From Coodinate.
        /// </summary>
        /// <param name="coordinates1">
        /// Coordinates on display as per given maximum size of Width and Height.
        /// </param>
        /// <returns>
        /// width of display without any Commas, Brackets and Blankspaces.
        /// </returns>
        /// 
        private int GetWidthFromCoodinate(string coordinates1)
        {
            // Expects the exact "(x, y) (x, y)" shape produced by the callers' string.Format:
            // non-negative integers with one space after each comma. Width is bottomX - topX + 1,
            // so (2, 0) (9, 1) gives 8. A coordinate that formats with a sign or a decimal point
            // does not match, the groups stay empty, and Convert.ToInt32 then throws
            // FormatException.
            string pattern = @"\((?<topX>\d+),\s(?<topY>\d+)\)\s\((?<bottomX>\d+),\s(?<bottomY>\d+)\)";

            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(coordinates1, pattern);
            int topX = Convert.ToInt32(match.Groups["topX"].Value);
            int bottomX = Convert.ToInt32(match.Groups["bottomX"].Value);

            int Width = bottomX - topX + 1;

            return Width;
        }

        /// <summary>
        /// Processes the text plain parameter.
        /// </summary>
        /// <param name="mMSGParameterList">The MSG parameter list.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>
        /// Count of bytes
        /// </returns>
        private int ProcessPlainTextParameter(MSGParameter mMSGParameterList, ref int startIndex, Encoding encoding)
        {
            // Plain and special-character texts share ProcessTextParameter, with four-byte
            // alignment requested.
            int countOfBytes = this.ProcessTextParameter(mMSGParameterList, ref startIndex, true, encoding);
            return countOfBytes;
        }

        /// <summary>
        /// Processes the text with effect parameter.
        /// </summary>
        /// <param name="mMSGParameterList">The MSG parameter list.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>
        /// Count of bytes
        /// </returns>
        private int ProcessTextWithEffectParameter(MSGParameter mMSGParameterList, ref int startIndex, Encoding encoding)
        {
            // The formatted-text payload is four zero bytes and an effect byte. Then come either
            // three zero bytes followed by inline texts, or the marker 0x01, the text manager ID
            // and a zero byte.
            FormattedTextParameter textEffectParameters = mMSGParameterList.ParameterData as FormattedTextParameter;

            byte[] byteTextWithEffect = new byte[4] { 0x00, 0x00, 0x00, 0x00 };

            foreach (byte textWithEffect in byteTextWithEffect)
            {
                this.SetByteMachineCode(startIndex, textWithEffect);
                startIndex = startIndex + 1;
            }

            // Effect bits are 0x01 for blink, 0x02 for invert and 0x80 for scroll, so blink with
            // scroll gives 0x81. The reader masks each bit separately.
            byte effectBitsSetting = 0x00;

            if (textEffectParameters.IsBlinkOptionSelected)
            {
                effectBitsSetting |= 0x01;
            }

            if (textEffectParameters.IsInvertOptionSelected)
            {
                effectBitsSetting |= 0x02;
            }

            if (textEffectParameters.IsScrollSelected)
            {
                effectBitsSetting |= 0x80;
            }

            this.SetByteMachineCode(startIndex, Convert.ToByte(effectBitsSetting));
            startIndex = startIndex + 1;

            // Starts at 3 to count the three bytes that follow the effect byte in either branch.
            // With the four zeros and the effect byte, the final formattedTextSize + 5 equals the
            // payload length; the text manager branch returns 8.
            int formattedTextSize = 3;

            if (textEffectParameters.IsDirectText)
            {
                // Three zero bytes come before the inline texts. The reader treats a first byte
                // other than 1 as direct text and skips all three.
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
                // The text count and the width let each embedded text be written at the
                // parameter's width, with only the last one padded to a four-byte boundary.
                int formattedTextCount = Convert.ToInt32(textEffectParameters.FormattedTextList.Count());
                int iteration = 0;
                string stringCoordinate = string.Format("({0}, {1}) ({2}, {3})", mMSGParameterList.ParaType.TopLeftX, mMSGParameterList.ParaType.TopLeftY, mMSGParameterList.ParaType.BottomRightX, mMSGParameterList.ParaType.BottomRightY);
                int Width = this.GetWidthFromCoodinate(stringCoordinate);
                foreach (MSGParameter subParameter in textEffectParameters.FormattedTextList)
                {
                    this.SetByteMachineCodeOfTextParameter(subParameter, ref startIndex, ref formattedTextSize, iteration, formattedTextCount, encoding, Width);
                    iteration++;
                }
            }
            else
            {
                int formattedTextID = textEffectParameters.FormattedTextID;
                // The text manager ID is written as a single byte, so only IDs 0 to 255
                // round-trip; 300 would be stored as 44.
                int countofbytes = Convert.ToInt32(formattedTextID.ToString());

                this.SetByteMachineCode(startIndex, 0x01);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, (byte)countofbytes);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
            }

            int textEffectLength = formattedTextSize + 5;
            return textEffectLength;
        }

        /// <summary>
        /// Processes the bar graph parameter.
        /// </summary>
        /// <param name="msgParameter">The MSG parameter.</param>
        /// <param name="startIndex">The start index.</param>
        private void ProcessBarGraphParameter(MSGParameter msgParameter, ref int startIndex)
        {
            // The bar graph payload is the device operand, two zero bytes, the alarm setting byte,
            // the data type byte, two zero bytes and then five four-byte values.
            BarGraphParameter barGraphParameter = msgParameter.ParameterData as BarGraphParameter;

            // Picks the operand kind by searching the device text. A timer contact prefix selects
            // ETIMER; otherwise a counter contact prefix selects ECOUNTER; anything else selects
            // WORD. The timer test wins if both prefixes appear.
            int timeType = barGraphParameter.Device.Contains(WindLDR.Globals.Constants.OperandTypePrefix.TimerContact) == true ? Convert.ToInt32(EnumTimerCounterType.ETIMER) : barGraphParameter.Device.Contains(WindLDR.Globals.Constants.OperandTypePrefix.CounterContact) == true ? Convert.ToInt32(EnumTimerCounterType.ECOUNTER) : Convert.ToInt32(EnumTimerCounterType.WORD);

            OperandStruct operandStruct = new OperandStruct();
            operandStruct.AllocationNumber = barGraphParameter.Device;
            this.ProcessAllocationNumber(operandStruct, startIndex, 0, timeType, 0, ref startIndex);

            this.byteBinaryparameters.Insert(startIndex, 0);
            startIndex = startIndex + 1;
            this.byteBinaryparameters.Insert(startIndex, 0);
            startIndex = startIndex + 1;
            byte barGraphSetting = 0;

            // An enabled alarm sets 0x03, both low bits. The reader treats any nonzero byte as
            // enabled.
            if (barGraphParameter.AlarmSettingEnabled)
            {
                barGraphSetting |= 0x03;
            }

            this.SetByteMachineCode(startIndex, barGraphSetting);
            startIndex = startIndex + 1;
            // The data type enum is written as its numeric value cast to a byte. On the reading
            // side, GetBarGraphValue compares this byte with Word, Integer and Double.
            this.SetByteMachineCode(startIndex, (byte)barGraphParameter.DataType);
            startIndex = startIndex + 1;
            this.byteBinaryparameters.Insert(startIndex, 0);
            startIndex = startIndex + 1;
            this.byteBinaryparameters.Insert(startIndex, 0);
            startIndex = startIndex + 1;
            // The five values are written in the fixed order max, min, origin, upper limit, lower
            // limit, and BarGraphParameter reads them back in the same order. The mnemonic string
            // argument does not change the bytes.
            this.ProcessBarGraphValue(barGraphParameter.MaxValue, WindLDR.Globals.Constants.MSGInstructionMnemonicStrings.Max, barGraphParameter.DataType, ref startIndex);
            this.ProcessBarGraphValue(barGraphParameter.MinValue, WindLDR.Globals.Constants.MSGInstructionMnemonicStrings.Min, barGraphParameter.DataType, ref startIndex);
            this.ProcessBarGraphValue(barGraphParameter.OriginValue, WindLDR.Globals.Constants.MSGInstructionMnemonicStrings.Origin, barGraphParameter.DataType, ref startIndex);
            this.ProcessBarGraphValue(barGraphParameter.UpperLimitValue, WindLDR.Globals.Constants.MSGInstructionMnemonicStrings.Upper, barGraphParameter.DataType, ref startIndex);
            this.ProcessBarGraphValue(barGraphParameter.LowerLimitValue, WindLDR.Globals.Constants.MSGInstructionMnemonicStrings.Lower, barGraphParameter.DataType, ref startIndex);
        }

        /// <summary>
        /// Processes the bar graph value.
        /// </summary>
        /// <param name="barGraphParametervalue">The bar graph parametervalue.</param>
        /// <param name="item">The item.</param>
        /// <param name="dataType">The data type.</param>
        /// <param name="startIndex">The start index.</param>
        private void ProcessBarGraphValue(double barGraphParametervalue, string item, EnumDataTypes dataType, ref int startIndex)
        {
            // Convert.ToInt64 rounds the double to the nearest whole number, with halves going to
            // even, and throws OverflowException outside the long range. Each value takes four
            // bytes: Double and Long get the four low bytes, other types get the two low bytes
            // plus two zeros. On little-endian machines an Integer value of -1 is written FF FF 00
            // 00 and read back as -1 through ToInt16.
            byte[] maxbyte = BitConverter.GetBytes(Convert.ToInt64(barGraphParametervalue));

            this.SetByteMachineCode(startIndex, maxbyte[0]);
            startIndex = startIndex + 1;
            this.SetByteMachineCode(startIndex, maxbyte[1]);
            startIndex = startIndex + 1;

            if (dataType == EnumDataTypes.Double || dataType == EnumDataTypes.Long)
            {
                this.SetByteMachineCode(startIndex, maxbyte[2]);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, maxbyte[3]);
                startIndex = startIndex + 1;
            }
            else
            {
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
            }
        }

        /// <summary>
        /// Processes the word device parameter.
        /// </summary>
        /// <param name="msgParameter">The MSG parameter.</param>
        /// <param name="startIndex">The start index.</param>
        private void ProcessWordDeviceParameter(MSGParameter msgParameter, ref int startIndex)
        {
            // The word device payload is the device operand, two zero bytes, the blink/invert
            // byte, the base data type byte, the conversion type byte and one zero byte.
            WordDeviceParameter wordDeviceParameters = msgParameter.ParameterData as WordDeviceParameter;

            int timeType = wordDeviceParameters.Device.Contains(WindLDR.Globals.Constants.OperandTypePrefix.TimerContact) == true ? Convert.ToInt32(EnumTimerCounterType.ETIMER) : wordDeviceParameters.Device.Contains(WindLDR.Globals.Constants.OperandTypePrefix.CounterContact) == true ? Convert.ToInt32(EnumTimerCounterType.ECOUNTER) : Convert.ToInt32(EnumTimerCounterType.WORD);
            OperandStruct operandStruct = new OperandStruct();
            operandStruct.AllocationNumber = wordDeviceParameters.Device;
            this.ProcessAllocationNumber(operandStruct, startIndex, 0, timeType, 0, ref startIndex);
            this.SetByteMachineCode(startIndex, 0x00);
            startIndex = startIndex + 1;
            this.SetByteMachineCode(startIndex, 0x00);
            startIndex = startIndex + 1;
            // Blink sets bit 0 and invert sets bit 1, the same bits the bit device writer uses.
            byte wordDeviceSetting = 0;
            if (wordDeviceParameters.BlinkSelected)
            {
                wordDeviceSetting |= 0x01;
            }

            if (wordDeviceParameters.InvertSelected)
            {
                wordDeviceSetting |= 0x02;
            }

            this.SetByteMachineCode(startIndex, wordDeviceSetting);
            startIndex = startIndex + 1;
            EnumDataTypes enumDataType = EnumDataTypes.Word;

            ExpansionDataRegDataType decimalType = ExpansionDataRegDataType.Decimal;
            // The data type is matched by its enum name, so DECI and Integer both become Integer.
            // HEXW and unmatched names such as DECW become Word.
            this.GetDataType(wordDeviceParameters.DataType.ToString(), out enumDataType, out decimalType);
            this.SetByteMachineCode(startIndex, (byte)enumDataType);
            startIndex = startIndex + 1;
            // ConversionType is written unchanged. The reader treats 0 as decimal and any other
            // value as hexadecimal.
            this.SetByteMachineCode(startIndex, (byte)wordDeviceParameters.ConversionType);
            startIndex = startIndex + 1;
            this.SetByteMachineCode(startIndex, 0x00);
            startIndex = startIndex + 1;
        }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="enumDataType">Enum type of the data.</param>
        /// <param name="decimalType">Type of the decimal.</param>
        private void GetDataType(string dataType, out EnumDataTypes enumDataType, out ExpansionDataRegDataType decimalType)
        {
            // Returns at the first matching name. decimalType is Hexadecimal only for HEXD and
            // Decimal in every other case.
            decimalType = ExpansionDataRegDataType.Decimal;

            if (dataType == EnumDataTypes.DECI.ToString() || dataType == EnumDataTypes.Integer.ToString())
            {
                enumDataType = EnumDataTypes.Integer;
                return;
            }

            if (dataType == EnumDataTypes.DECD.ToString() || dataType == EnumDataTypes.Double.ToString())
            {
                enumDataType = EnumDataTypes.Double;
                return;
            }

            if (dataType == EnumDataTypes.DECL.ToString() || dataType == EnumDataTypes.Long.ToString())
            {
                enumDataType = EnumDataTypes.Long;
                return;
            }

            if (dataType == EnumDataTypes.DECF.ToString() || dataType == EnumDataTypes.Float.ToString())
            {
                enumDataType = EnumDataTypes.Float;
                return;
            }

            if (dataType == EnumDataTypes.HEXW.ToString())
            {
                enumDataType = EnumDataTypes.Word;
                decimalType = ExpansionDataRegDataType.Decimal;
                return;
            }

            if (dataType == EnumDataTypes.HEXD.ToString())
            {
                enumDataType = EnumDataTypes.Double;
                decimalType = ExpansionDataRegDataType.Hexadecimal;
                return;
            }

            enumDataType = EnumDataTypes.Word;
        }

        /// <summary>
        /// Processes the text parameter.
        /// </summary>
        /// <param name="msgParameter">The MSG parameter.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="isUnitOf4Byte">if set to <c>true</c> [is unit of 4 byte].</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>
        /// Count of bytes
        /// </returns>
        private int ProcessTextParameter(MSGParameter msgParameter, ref int startIndex, bool isUnitOf4Byte, Encoding encoding)
        {
            // ParameterData must be a PlainTextParameter. When IsSpecialCharacter is set, the raw
            // SpecialCharacter bytes are written unchanged, without encoding or terminator, and
            // padded with zeros to a multiple of four when isUnitOf4Byte is true.
            PlainTextParameter plainTextParameter = msgParameter.ParameterData as PlainTextParameter;
            int charactersSize = 0;
            if (plainTextParameter.IsSpecialCharacter)
            {
                for (int i = 0; i < plainTextParameter.SpecialCharacter.Length; i++)
                {
                    this.SetByteMachineCode(startIndex, plainTextParameter.SpecialCharacter[i]);
                    startIndex = startIndex + 1;
                }

                if (isUnitOf4Byte == true)
                {
                    int remainingByets = plainTextParameter.SpecialCharacter.Length % 4;
                    if (remainingByets != 0)
                    {
                        for (int j = 0; j < 4 - remainingByets; j++)
                        {
                            this.SetByteMachineCode(startIndex, 0x00);
                            startIndex = startIndex + 1;
                        }
                    }

                    charactersSize = plainTextParameter.SpecialCharacter.Length + remainingByets;
                }
                else
                {
                    charactersSize = plainTextParameter.SpecialCharacter.Length;
                }

                return charactersSize;
            }

            // Ordinary text goes through SetTextParameter, which encodes it, terminates it and
            // aligns it.
            string plainText = plainTextParameter.PlainText;

            charactersSize = this.SetTextParameter(msgParameter, plainText, isUnitOf4Byte, ref startIndex, encoding);

            return charactersSize;
        }

        /// <summary>
        /// Sets the text parameter.
        /// </summary>
        /// <param name="textparametrs">The textparametrs.</param>
        /// <param name="text">The text.</param>
        /// <param name="isUnitOf4Byte">if set to <c>true</c> [is unit of 4 byte].</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="encoding">The encoding.</param>
        /// <returns>
        /// Length of data
        /// </returns>
        private int SetTextParameter(MSGParameter textparametrs, string text, bool isUnitOf4Byte, ref int startIndex, Encoding encoding)
        {
            // A zero terminator is appended unless the encoded text already ends in zero, so an
            // empty string becomes a single zero byte.
            byte[] byText = encoding.GetBytes(text);

            if (byText.Length == 0 || byText[byText.Length - 1] != 0)
            {
                Array.Resize(ref byText, byText.Length + 1);
            }

            int size = byText.Length;
            for (int i = 0; i < byText.Length; i++)
            {
                this.SetByteMachineCode(startIndex, byText[i]);
                startIndex = startIndex + 1;
            }

            // The returned size is rounded up to four only when isUnitOf4Byte is true, while the
            // padding zeros below are always written. With the flag set, "ABCD" gives five bytes
            // plus three zeros and returns 8.
            if (size % 4 != 0 && isUnitOf4Byte == true)
            {
                size += 4 - size % 4;
            }
            
            int count = byText.Length;
            int remainingbytes = 0;

            if (count % 4 != 0)
            {
                remainingbytes = 4 - count % 4;
            }

            for (int i = 0; i < remainingbytes; i++)
            {
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
            }

            return size;
        }

        /// <summary>
        /// Sets the byte machine code of text parameter.
        /// </summary>
        /// <param name="subParameter">The sub parameter.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="textSize">Size of the text.</param>
        /// <param name="curIndex">The cur index.</param>
        /// <param name="maxIndex">The max index.</param>
        /// <param name="encoding">The encoding.</param>
        /// <param name="width">Width value</param>
        private void SetByteMachineCodeOfTextParameter(MSGParameter subParameter, ref int startIndex, ref int textSize, int curIndex, int maxIndex, Encoding encoding, int width)
        {
            // Each embedded text is written at exactly width bytes. Everything up to and including
            // the first double quote is dropped from PlainText. The encoded text and the
            // SpecialCharacter array are both truncated or zero-filled to width, and nonzero
            // special-character bytes then overwrite the text bytes at the same offsets. Without a
            // quote, IndexOf returns -1 and nothing is removed.
            PlainTextParameter plainTextParameter = subParameter.ParameterData as PlainTextParameter;
            string text = plainTextParameter.PlainText;
            text = text.Remove(0, text.IndexOf('"') + 1);
            byte[] unicodeText = encoding.GetBytes(text);
            byte[] specialCharacter = plainTextParameter.SpecialCharacter;

            // Array.Resize replaces the local arrays with resized copies, so the parameter's own
            // SpecialCharacter array keeps its length. A null SpecialCharacter becomes a
            // zero-filled array of width bytes.
            System.Array.Resize(ref unicodeText, width);
            System.Array.Resize(ref specialCharacter, width);

            // index remembers where this text began, so the special-character overlay writes over
            // the bytes just appended.
            int index = startIndex;
            for (int i = 0; i < unicodeText.Length; i++)
            {
                this.SetByteMachineCode(startIndex, unicodeText[i]);
                startIndex = startIndex + 1;
            }
          
            for (int j = 0; j < specialCharacter.Length; j++)
            {
                if (specialCharacter[j] != 0x00)
                {
                    this.byteBinaryparameters[index] = specialCharacter[j];
                }

                index++;
            }

            // After resizing, both arrays hold width bytes, so textsize equals width. A width
            // divisible by four gets one extra zero byte, so 16 becomes 17 bytes.
            int textsize = unicodeText.Length > specialCharacter.Length ? unicodeText.Length : specialCharacter.Length;

            if (textsize % 4 == 0)
            {
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
                textsize++;
            }

            textSize = textSize + textsize;
            int size = textsize;
            int remain = 0;
            // Only the last text of a list is padded to a four-byte boundary. Width 16 gives 17
            // bytes plus 3 zeros, 20 in all; width 10 gives 10 plus 2. Earlier texts add their
            // unpadded size to textSize.
            if (size % 4 != 0 && curIndex == (maxIndex - 1))
            {
                remain = 4 - size % 4;
                textSize = textSize + remain;
            }

            for (int i = 0; i < remain; i++)
            {
                this.SetByteMachineCode(startIndex, 0x00);
                startIndex = startIndex + 1;
            }
        }

        /// <summary>
        /// Processes the allocation number.
        /// </summary>
        /// <param name="operandStruct">The operand closure.</param>
        /// <param name="ithCommand">The ith command.</param>
        /// <param name="ithOperand">The ith operand.</param>
        /// <param name="timcnt_type">The timcnt_type.</param>
        /// <param name="dataType">The data type.</param>
        /// <param name="jump_size">The jump_size.</param>
        /// <returns>
        /// Operand byte
        /// </returns>
        private int ProcessAllocationNumber(OperandStruct operandStruct, int ithCommand, int ithOperand, int timcnt_type, int dataType, ref int jump_size)
        {
            // A new helper fills a six-byte buffer with the operand's encoding and reports how
            // many of its bytes are used. Only those bytes are appended, advancing jump_size.
            // ithCommand and ithOperand are not read here.
            BinaryCodeGeneratorHelper binaryCodeGeneratorHelper = new BinaryCodeGeneratorHelper();
            string allocationNumber = operandStruct.AllocationNumber;
            byte[] byOperObmelio = new byte[6];

            int operandByte = binaryCodeGeneratorHelper.GetOperandObmelioCode(ref byOperObmelio, (EnumDataTypes)dataType, timcnt_type, GlobalFunctions.GetOperandType(allocationNumber), allocationNumber);

            for (int i = 0; i < operandByte; i++)
            {
                this.SetByteMachineCode(jump_size, byOperObmelio[i]);
                jump_size = jump_size + 1;
            }

            return operandByte;
        }

        /// <summary>
        /// Gets header name of output parameter
        /// </summary>
        /// <returns>
        /// Returns output string parameter
        /// </returns>
        public override string GetParameterNameForOutPutConnector()
        {
            return "OUT";
        }

        /// <summary>
        /// Gets header name of input parameter
        /// </summary>
        /// <param name="index">
        /// input connector Index
        /// </param>
        /// <returns>
        /// input name
        /// </returns>
        public override string GetParameterNameForInputConnector(int index)
        {
            // Input indices are 1-based here: only 1 is named EN, and any other index gives an
            // empty string.
            string name = string.Empty;
            if (index == 1)
            {
                name = "EN";
            }

            return name;
        }

        /// <summary>
        /// Process list of secondaryOprands.
        /// </summary>
        /// <param name="symbolTable">
        /// symbol table
        /// </param>
        public override void ProcessSecondaryOperandList(ISymbolTable symbolTable)
        {
            base.ProcessSecondaryOperandList(symbolTable);
        }

        /// <summary>
        /// To read function block associated details from block.All the blocks have its own distinct binary details which are required to be fetched from block to circuit diagram.  
        /// </summary>
        /// <param name="codeFileData">
        /// Function block associated data, which is to be processed as per block type
        /// </param>
        /// <param name="block">
        /// Function block fetched from circuit diagram storage
        /// </param>
        /// <param name="symboltable">
        /// symbol table
        /// </param>
        /// <param name="circuitDiagram">
        /// Circuit diagram object.
        /// </param>
        public override void ReadFunctionBlockSpecificBinaryData(DataBuffer codeFileData, ref IFunctionBlock block, ISymbolTable symboltable, ICircuitDiagram circuitDiagram)
        {
            // Reading follows the writer's header: two priority bytes read as a signed 16-bit
            // value, the acknowledgement byte, the parameter count byte, and the two total-size
            // bytes, which are consumed.
            byte[] monitorbit = new byte[2] { codeFileData[0], codeFileData[1] };
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            int priority = BitConverter.ToInt16(monitorbit, 0);

            // The number read is stored, as text, directly in secondary operand 1.
            block.ListOfSecondryOperands[1].AllocationNumber = priority.ToString();

            MSGParameters msgFBConfiguration = block.IElementConfiguration as MSGParameters;

            // Only a byte of exactly 1 counts as acknowledged. The flag is set on the block's
            // configuration and on this instance's own field.
            msgFBConfiguration.Acknowledgement = codeFileData[0] == 1;
            ((MSGParameters)block.IElementConfiguration).Acknowledgement = msgFBConfiguration.Acknowledgement;
            this.Acknowledgement = msgFBConfiguration.Acknowledgement;
            codeFileData.RemoveAt(0);

            // The count byte bounds the loop below, so at most 255 entries are read.
            int ParameterListSize = Convert.ToInt32(codeFileData[0]);
            codeFileData.RemoveAt(0);

            int resevedfield = Convert.ToInt32(codeFileData[0]);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            // Texts are decoded with the character set from the PLC's LCD setting. circuitDiagram
            // must be an IProgramEditor and its function area settings an FAS_FT1A, or the casts
            // throw InvalidCastException.
            Encoding encoding = Encoding.GetEncoding(GlobalFunctions.CharacterSetString(((FAS_FT1A)((IProgramEditor)circuitDiagram).GetPlc().GetFunctionAreaSettings()).LCDSetting.CharacterSetting));
            // One parameter is read per counted entry, each beginning with its type byte. A type
            // code with no case consumes only that byte and adds no parameter, so the bytes of its
            // body are then read as the start of the next entry.
            for (int size = 0; size < ParameterListSize; size++)
            {
                // A new MSGParameter is built for each entry and added to the block's
                // configuration list once its reader has filled it.
                MSGParameter subParameter = new MSGParameter();
                int parameterType = codeFileData[0];
                codeFileData.RemoveAt(0);

                switch (parameterType)
                {
                    case (int)MSGInstructionParametersType.PlainText:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                        PlainTextParameter(ref codeFileData, ref subParameter, parameterType, encoding);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;

                    case (int)MSGInstructionParametersType.ActivitedDate:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.ActivitedDate);
                        DateTimeParameter(ref codeFileData, ref subParameter);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                    case (int)MSGInstructionParametersType.ActivatedTime:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.ActivatedTime);
                        DateTimeParameter(ref codeFileData, ref subParameter);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                    case (int)MSGInstructionParametersType.CurrentDate:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.CurrentDate);
                        DateTimeParameter(ref codeFileData, ref subParameter);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                    case (int)MSGInstructionParametersType.CurrentTime:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.CurrentTime);
                        DateTimeParameter(ref codeFileData, ref subParameter);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                    case (int)MSGInstructionParametersType.BarGraph:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.BarGraph);
                        BarGraphParameter(ref codeFileData, ref subParameter, symboltable);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                    case (int)MSGInstructionParametersType.WordDevice:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.WordDevice);
                        WordDeviceParameter(ref codeFileData, ref subParameter, symboltable);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                    case (int)MSGInstructionParametersType.BitDevice:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.BitDevice);
                        BitDeviceParameter(ref codeFileData, ref subParameter, symboltable, encoding);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                    case (int)MSGInstructionParametersType.FormattedText:
                        subParameter.ParaType = new ParameterType(MSGInstructionParametersType.FormattedText);
                        FormattedTextParameter(ref codeFileData, ref subParameter, symboltable, encoding);
                        ((MSGParameters)block.IElementConfiguration).ParameterList.Add(subParameter);
                        break;
                }
            }
        }

        /// <summary>
        /// Reading a plain text parameters.
        /// </summary>
        /// <param name="codeFileData"> Binary codedata list.</param>
        /// <param name="parameter">type of parameter.</param>
        /// <param name="parameterType">type of parameter.</param>
        /// <param name="encoding">Encoding parameter</param>
        private static void PlainTextParameter(ref DataBuffer codeFileData, ref MSGParameter parameter, int parameterType, Encoding encoding)
        {
            // The payload length is the size byte times four minus the eight header bytes, so size
            // 3 gives 4 bytes.
            PlainTextParameter plainTextParameter = new PlainTextParameter();
            parameter.ParameterData = plainTextParameter;
            byte[] byteParameter = new byte[SetBasicParametersForMSG(ref parameter, "Text", ref codeFileData) * 4 - 8];

            for (int i = 0; i < byteParameter.Length; i++)
            {
                byteParameter[i] = codeFileData[0];
                codeFileData.RemoveAt(0);
            }

            string resultText = string.Empty;

            // If the first two payload bytes form a special character, the whole payload is kept
            // as raw SpecialCharacter bytes and the type becomes SpecialCharacter. Otherwise the
            // payload is decoded and trailing zero padding is trimmed.
            if (GlobalFunctions.IsSpecialCharacter(byteParameter[1], byteParameter[0]))
            {
                plainTextParameter.SpecialCharacter = byteParameter;
                parameter.ParaType.ParameterTypeID = MSGInstructionParametersType.SpecialCharacter;
                return;
            }

            // Decoding uses the LCD character-set encoding passed in, the same one the writer was
            // given.
            resultText = encoding.GetString(byteParameter);
            resultText = resultText.TrimEnd(new char[] { '\0' });
            plainTextParameter.PlainText = resultText;

            parameter.ParaType.ParameterTypeID = MSGInstructionParametersType.PlainText;
        }

        /// <summary>
        /// Read binary code for MSG of DateTimeParameter type function block..
        /// </summary>
        /// <param name="codeFileData"> Binary codedata list.</param>
        /// <param name="parameter">function block parameter.</param>
        private static void DateTimeParameter(ref DataBuffer codeFileData, ref MSGParameter parameter)
        {
            // Date and time entries carry only the header, so reading it leaves the buffer at the
            // next entry.
            SetBasicParametersForMSG(ref parameter, "Text", ref codeFileData);
        }

        /// <summary>
        /// Read binary code for MSG of BarGraphParameter type function block..
        /// </summary>
        /// <param name="codeFileData"> Binary codedata list.</param>
        /// <param name="parameter">function block parameter.</param>
        /// <param name="symboltable">ISymbol Table</param>
        private static void BarGraphParameter(ref DataBuffer codeFileData, ref MSGParameter parameter, ISymbolTable symboltable)
        {
            BarGraphParameter barGraphParameter = new BarGraphParameter();
            parameter.ParameterData = barGraphParameter;

            // ParaType is replaced before SetBasicParametersForMSG, so the coordinates read next
            // land on the new object.
            parameter.ParaType = new ParameterType(MSGInstructionParametersType.BarGraph);

            SetBasicParametersForMSG(ref parameter, "Text", ref codeFileData);

            BinaryCodeGenerator binaryCodeGenerator = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            int len = 0;
            // The operand is decoded from the front of the buffer, and a nonempty operand is
            // registered in the symbol table. Four bytes are then removed whatever the operand's
            // length.
            string operand1 = binaryCodeGenerator.GetMnemonicOperand(codeFileData.GetDataBuffer(), 0, ref len, 255);
            if (operand1 != string.Empty)
            {
                symboltable.CheckAndAdd(operand1);
            }

            barGraphParameter.Device = operand1;
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            // Any nonzero setting byte enables the alarm, so the writer's 0x03 and a value of 0x01
            // read the same.
            int setting = Convert.ToInt32(new byte[1] { codeFileData[0] }[0]);
            barGraphParameter.AlarmSettingEnabled = (setting != 0);
            codeFileData.RemoveAt(0);

            // The data type byte selects the display type: Double, Integer and Word map to their
            // DEC forms, and any other byte maps to DEC(L). The type byte and the two zero bytes
            // after it are then removed.
            byte dataType = codeFileData[0];
            string type;

            switch (dataType)
            {
                case ((int)EnumDataTypes.Double):
                    type = "DEC(D)";
                    break;
                case ((int)EnumDataTypes.Integer):
                    type = "DEC(I)";
                    break;
                case ((int)EnumDataTypes.Word):
                    type = "DEC(W)";
                    break;
                default:
                    type = "DEC(L)";
                    break;
            }

            barGraphParameter.DataType = GetEnumDataType(type);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            // The raw data type byte, not the mapped enum, decides how each four-byte value is
            // decoded. double.Parse then receives a plain integer string.
            string maxValue = GetBarGraphValue(dataType, ref codeFileData);
            barGraphParameter.MaxValue = double.Parse(maxValue);
            string minValue = GetBarGraphValue(dataType, ref codeFileData);
            barGraphParameter.MinValue = double.Parse(minValue);
            string originValue = GetBarGraphValue(dataType, ref codeFileData);
            barGraphParameter.OriginValue = double.Parse(originValue);
            string upperLimit = GetBarGraphValue(dataType, ref codeFileData);
            barGraphParameter.UpperLimitValue = double.Parse(upperLimit);
            string lowerLimit = GetBarGraphValue(dataType, ref codeFileData);
            barGraphParameter.LowerLimitValue = double.Parse(lowerLimit);
        }

        /// <summary>
        /// Gets EnumDataType
        /// </summary>
        /// <param name="dataType">type of data</param>
        /// <returns> Enum type of datatype</returns>
        private static EnumDataTypes GetEnumDataType(string dataType)
        {
            // Unrecognised strings, including "HEX(W)", fall to HEXW.
            switch (dataType)
            {
                case "DEC(W)":
                    return EnumDataTypes.DECW;
                case "DEC(I)":
                    return EnumDataTypes.DECI;
                case "DEC(D)":
                    return EnumDataTypes.DECD;
                case "DEC(L)":
                    return EnumDataTypes.DECL;
                case "DEC(F)":
                    return EnumDataTypes.DECF;
                case "HEX(D)":
                    return EnumDataTypes.HEXD;
                default:
                    return EnumDataTypes.HEXW;
            }
        }

        /// <summary>
        /// Gets the bar graph value.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="codeFileData">The code file data.</param>
        /// <returns>
        /// Retunr the bar graph string
        /// </returns>
        private static string GetBarGraphValue(byte dataType, ref DataBuffer codeFileData)
        {
            // Reads four bytes and always removes four. Word uses the low two bytes unsigned,
            // Integer the low two signed, Double all four unsigned, and any other byte all four
            // signed. Bytes FF FF 00 00 give 65535 for Word and -1 for Integer.
            byte[] buffer = new byte[4];
            buffer[0] = codeFileData[0];
            buffer[1] = codeFileData[1];
            buffer[2] = codeFileData[2];
            buffer[3] = codeFileData[3];
            string barGraphValue = string.Empty;
            if (dataType == (int)EnumDataTypes.Word)
            {
                barGraphValue = BitConverter.ToUInt16(buffer, 0).ToString();
            }
            else if (dataType == (int)EnumDataTypes.Integer)
            {
                barGraphValue = BitConverter.ToInt16(buffer, 0).ToString();
            }
            else if (dataType == (int)EnumDataTypes.Double)
            {
                barGraphValue = BitConverter.ToUInt32(buffer, 0).ToString();
            }
            else
            {
                barGraphValue = BitConverter.ToInt32(buffer, 0).ToString();
            }

            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            return barGraphValue;
        }

        /// <summary>
        /// Sets the basic parameters for MSG.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <param name="type">The type.</param>
        /// <param name="codeFileData">The code file data.</param>
        /// <returns>
        /// Sets the parameter size
        /// </returns>
        private static int SetBasicParametersForMSG(ref MSGParameter parameter, string type, ref DataBuffer codeFileData)
        {
            // Consumes the size byte and the two zero bytes after it, then the four coordinate
            // bytes, undoing the writer's scaling: 16, 16, 31 and 31 give top-left (2, 1) and
            // bottom-right (3, 1). The type byte must already be removed. The returned size is in
            // four-byte units, and the type argument is not read.
            int paraSize = codeFileData[0];
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            int coordinateTopLeftX = codeFileData[0] / 8;
            codeFileData.RemoveAt(0);
            parameter.ParaType.TopLeftX = coordinateTopLeftX;

            int coordinateTopLeftY = codeFileData[0] / 16;
            codeFileData.RemoveAt(0);
            parameter.ParaType.TopLeftY = Convert.ToInt32(coordinateTopLeftY);

            int coordinateBottomRightX = ((codeFileData[0] - 7) / 8);
            codeFileData.RemoveAt(0);
            parameter.ParaType.BottomRightX = Convert.ToInt32(coordinateBottomRightX);

            int coordinateBottomRightY = (codeFileData[0] - 15) / 16;
            codeFileData.RemoveAt(0);
            parameter.ParaType.BottomRightY = Convert.ToInt32(coordinateBottomRightY);

            return paraSize;
        }

        /// <summary>
        /// Read binary code for MSG of WordDeviceParameter type function block..
        /// </summary>
        /// <param name="codeFileData"> Binary codedata list.</param>
        /// <param name="parameter">function block parameter.</param>
        /// <param name="symboltable">ISymbol Table</param>
        private static void WordDeviceParameter(ref DataBuffer codeFileData, ref MSGParameter parameter, ISymbolTable symboltable)
        {
            WordDeviceParameter wordDeviceParameter = new WordDeviceParameter();
            parameter.ParameterData = wordDeviceParameter;
            // A fresh ParaType is set before the header is read, so the coordinates are stored on
            // it.
            parameter.ParaType = new ParameterType(MSGInstructionParametersType.WordDevice);

            SetBasicParametersForMSG(ref parameter, "Word Device", ref codeFileData);
            BinaryCodeGenerator binaryCodeGenerator = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            int len = 0;
            // A nonempty operand is replaced by the symbol table's CheckAndAdd result. Four bytes
            // are removed afterwards whatever its length.
            string operand1 = binaryCodeGenerator.GetMnemonicOperand(codeFileData.GetDataBuffer(), 0, ref len, 255);
            if (operand1 != string.Empty)
            {
                operand1 = symboltable.CheckAndAdd(operand1);
            }

            wordDeviceParameter.Device = operand1;
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            // 3 means both blink and invert. The equality tests match the writer only when no
            // other bits are set.
            int bitDeviceSetting = Convert.ToInt32(new byte[1] { codeFileData[0] }[0]);
            wordDeviceParameter.BlinkSelected = (bitDeviceSetting == 1 || bitDeviceSetting == 3);
            codeFileData.RemoveAt(0);
            wordDeviceParameter.InvertSelected = (bitDeviceSetting == 2 || bitDeviceSetting == 3);

            // The data type and conversion bytes are read before they are removed. With conversion
            // 0, the data type byte picks a DEC form, and anything unmatched gives DEC(F). With a
            // nonzero conversion, Word gives HEX(W) and every other type gives HEX(D). All three
            // trailing bytes are then removed.
            byte reserved = codeFileData[0];
            byte conversion = codeFileData[1];
            string type = "DEC(W)";

            if (conversion == 0)
            {
                switch (reserved)
                {
                    case ((int)EnumDataTypes.Double):
                        type = "DEC(D)";
                        break;
                    case ((int)EnumDataTypes.Integer):
                        type = "DEC(I)";
                        break;
                    case ((int)EnumDataTypes.Long):
                        type = "DEC(L)";
                        break;
                    case ((int)EnumDataTypes.Word):
                        type = "DEC(W)";
                        break;
                    default:
                        type = "DEC(F)";
                        break;
                }
            }
            else
            {
                type = reserved == (int)EnumDataTypes.Word ? "HEX(W)" : "HEX(D)";
            }

            wordDeviceParameter.DataType = GetEnumDataType(type);
            codeFileData.RemoveAt(0);
            wordDeviceParameter.ConversionType = (int)conversion;
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
        }

        /// <summary>
        /// Read binary code for MSG of BitDeviceParameter type function block..
        /// </summary>
        /// <param name="codeFileData"> Binary codedata list.</param>
        /// <param name="parameter">function block parameter.</param>
        /// <param name="symboltable">ISymbol Table</param>
        /// <param name="encoding">Encoding parameter</param>
        private static void BitDeviceParameter(ref DataBuffer codeFileData, ref MSGParameter parameter, ISymbolTable symboltable, Encoding encoding)
        {
            BitDeviceParameter bitDeviceParameter = new BitDeviceParameter();
            parameter.ParameterData = bitDeviceParameter;

            parameter.ParaType = new ParameterType(MSGInstructionParametersType.BitDevice);
            // paraSize, in four-byte units, is kept to work out the OFF text length after the ON
            // text has been read.
            int paraSize = SetBasicParametersForMSG(ref parameter, "Word Device", ref codeFileData);

            BinaryCodeGenerator binaryCodeGenerator = new BinaryCodeGenerator(new FT1ABinaryCodeGenerator());
            int len = 0;
            string operand1 = binaryCodeGenerator.GetMnemonicOperand(codeFileData.GetDataBuffer(), 0, ref len, 255);

            if (operand1 != string.Empty)
            {
                operand1 = symboltable.CheckAndAdd(operand1);
            }

            bitDeviceParameter.Device = operand1;
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            byte[] bitDeviceSetting = new byte[1] { codeFileData[0] };
            int blinkInvert = Convert.ToInt32(bitDeviceSetting[0]);
            bitDeviceParameter.IsBlinkOptionSelected = (blinkInvert == 1 || blinkInvert == 3);
            codeFileData.RemoveAt(0);
            bitDeviceParameter.IsInvertOptionSelected = (blinkInvert == 2 || blinkInvert == 3);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            bitDeviceSetting = new byte[1] { codeFileData[0] };
            // The ON length byte is in four-byte units, so 5 means 20 bytes. SizeOfONText is then
            // reduced by 3 for the single ON text, giving 17, the value the writer rounds back up
            // to 20.
            int onTextCount = Convert.ToInt32(bitDeviceSetting[0]) * 4;
            int skipcounter = 0;
            codeFileData.RemoveAt(0);

            bitDeviceParameter.SizeOfONText = onTextCount;

            byte[] byonText = new byte[onTextCount];
            byte[] byspecialChar = new byte[onTextCount];
            byte[] buffer = new byte[byonText.Length];
            for (int i = 0; i < byonText.Length; i++)
            {
                buffer[i] = codeFileData[0];
                codeFileData.RemoveAt(0);
            }

            int index = 0;
            // Walks the ON bytes. A pair recognised as a special character is copied into
            // byspecialChar at the same offsets and skipped as a pair. The ON PlainText is decoded
            // from the whole ON buffer.
            for (int i = 0; i < buffer.Length; i++)
            {
                if (index < buffer.Length - 1 && GlobalFunctions.IsSpecialCharacter(buffer[index + 1], buffer[index]))
                {
                    byspecialChar[i] = buffer[index];
                    byspecialChar[i + 1] = buffer[index + 1];

                    i++;
                    index++;
                }
                else if (buffer[index] != 0)
                {
                    buffer[i] = buffer[index];
                }

                index++;
            }

            // The ON bytes become one PlainText entry, so after reading the ON list holds exactly
            // one entry.
            MSGParameter subParameter = new MSGParameter();

            subParameter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
            subParameter.ParameterData = new PlainTextParameter() as IMSGInstructionParaData;
            ((PlainTextParameter)subParameter.ParameterData).SpecialCharacter = byspecialChar;
            string plainText = encoding.GetString(buffer);

            ((PlainTextParameter)subParameter.ParameterData).PlainText = plainText;
            bitDeviceParameter.OnTextParameterList.Add(subParameter);
            skipcounter = 4 - bitDeviceParameter.OnTextParameterList.Count() % 4;
            bitDeviceParameter.SizeOfONText -= skipcounter;

            // The OFF length is the total parameter bytes minus 16 and minus the ON length. A size
            // byte of 12 with 20 ON bytes leaves 48 - 36 = 12 OFF bytes.
            int offTextCount1 = (paraSize * 4) - (16 + onTextCount);
            byonText = new byte[offTextCount1];
            byspecialChar = new byte[offTextCount1];
            buffer = new byte[byonText.Length];
            for (int i = 0; i < byonText.Length; i++)
            {
                buffer[i] = codeFileData[0];
                codeFileData.RemoveAt(0);
            }

            index = 0;
            // Same split for the OFF bytes, except that plain bytes go into a separate zero-filled
            // array. The OFF PlainText therefore holds zeros where special characters or padding
            // were.
            for (int i = 0; i < byonText.Length; i++)
            {
                if (index < buffer.Length - 1 && GlobalFunctions.IsSpecialCharacter(buffer[index + 1], buffer[index]))
                {
                    byspecialChar[i] = buffer[index];
                    byspecialChar[i + 1] = buffer[index + 1];

                    i++;
                    index++;
                }
                else if (buffer[index] != 0)
                {
                    byonText[i] = buffer[index];
                }

                index++;
            }

            string plainText1 = encoding.GetString(byonText);
            // The OFF bytes likewise become a single PlainText entry in the OFF list.
            MSGParameter subParameter1 = new MSGParameter();

            subParameter1.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
            subParameter1.ParameterData = new PlainTextParameter() as IMSGInstructionParaData;
            ((PlainTextParameter)subParameter1.ParameterData).SpecialCharacter = byspecialChar;
            ((PlainTextParameter)subParameter1.ParameterData).PlainText = plainText1;
            bitDeviceParameter.OffTextParameterList.Add(subParameter1);
        }

        /// <summary>
        /// Read binary code for MSG of FormattedTextParameter type function block..
        /// </summary>
        /// <param name="codeFileData"> Binary codedata list.</param>
        /// <param name="parameter">function block parameter.</param>
        /// <param name="symboltable">ISymbol Table</param>
        /// <param name="encoding">Encoding parameter</param>
        private static void FormattedTextParameter(ref DataBuffer codeFileData, ref MSGParameter parameter, ISymbolTable symboltable, Encoding encoding)
        {
           
            FormattedTextParameter formattedParameter = new FormattedTextParameter();
            parameter.ParameterData = formattedParameter; 

            parameter.ParaType = new ParameterType(MSGInstructionParametersType.FormattedText);
            // The inline text length is the parameter size in bytes minus 16: the eight header
            // bytes and the eight fixed payload bytes. The four zero bytes are removed next, then
            // the effect byte is read.
            int testSize = SetBasicParametersForMSG(ref parameter, "Text with Effect", ref codeFileData) * 4 - (8 + 8);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            byte[] effectSetting = new byte[1] { codeFileData[0] };
            int effectbits = Convert.ToInt32(effectSetting[0]);
            formattedParameter.IsBlinkOptionSelected = ((effectbits & 1) == 1);
            formattedParameter.IsInvertOptionSelected = ((effectbits & 2) == 2);
            formattedParameter.IsScrollSelected = ((effectbits & 128) == 128);
            codeFileData.RemoveAt(0);
            int skipcounter = 0;
            // A marker of 1 means a text manager reference: the marker, the ID byte and a zero are
            // consumed, and no inline text is read. Any other value means direct text, and its
            // three leading bytes are skipped.
            byte isTextData = codeFileData[0];
            formattedParameter.IsDirectText = (isTextData != 1);
            if (isTextData == 1)
            {
                codeFileData.RemoveAt(0);
                byte textData = codeFileData[skipcounter];
                formattedParameter.FormattedTextID = int.Parse(textData.ToString());
                parameter.ParameterData = formattedParameter;

                codeFileData.RemoveAt(0);
                codeFileData.RemoveAt(0);
                return;
            }

            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);
            codeFileData.RemoveAt(0);

            byte[] bytemessagetext = new byte[testSize];
            byte[] byspecialChar = new byte[testSize];
            byte[] buffer = new byte[bytemessagetext.Length];

            for (int i = 0; i < bytemessagetext.Length; i++)
            {
                buffer[i] = codeFileData[0];
                codeFileData.RemoveAt(0);
            }

            // Special-character pairs go to byspecialChar at their offsets, and other nonzero
            // bytes go to bytemessagetext. The decoded text therefore has zeros where special
            // characters were, and only trailing zeros are trimmed.
            for (int i = 0; i < buffer.Length; i++)
            {
                if (skipcounter < buffer.Length - 1 && GlobalFunctions.IsSpecialCharacter(buffer[skipcounter + 1], buffer[skipcounter]))
                {
                    byspecialChar[i] = buffer[skipcounter];
                    byspecialChar[i + 1] = buffer[skipcounter + 1];
                    i++;
                    skipcounter++;
                }
                else if (buffer[skipcounter] != 0)
                {
                    bytemessagetext[i] = buffer[skipcounter];
                }

                skipcounter++;
            }

            // Direct text is stored with ID 0 and a single PlainText entry holding both the text
            // and its special-character bytes.
            formattedParameter.FormattedTextID = 0;

            MSGParameter subParameter = new MSGParameter();

            subParameter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
            subParameter.ParameterData = new PlainTextParameter() as IMSGInstructionParaData;
            ((PlainTextParameter)subParameter.ParameterData).SpecialCharacter = byspecialChar;
            string plainText = encoding.GetString(bytemessagetext);

            char[] removeChar = new char[1];
            removeChar[0] = '\0';
            plainText = plainText.TrimEnd(removeChar);
            ((PlainTextParameter)subParameter.ParameterData).PlainText = plainText;

            formattedParameter.FormattedTextList.Add(subParameter);
            parameter.ParameterData = formattedParameter;
        }

        /// <summary>
        /// Get the data type.
        /// </summary>
        /// <param name="enumDataType">Enum datatype.</param>
        /// <param name="converstionType">The converstion type.</param>
        /// <returns>
        /// Return the data type
        /// </returns>
        private string GetDataTypeCharacer(EnumDataTypes enumDataType, int converstionType)
        {
            string data = string.Empty;
            if (converstionType == 0)
            {
                switch (enumDataType)
                {
                    case EnumDataTypes.Float:
                        data = "DEC(F)";
                        break;
                    case EnumDataTypes.Double:
                        data = "DEC(D)";
                        break;
                    case EnumDataTypes.Long:
                        data = "DEC(L)";
                        break;
                    case EnumDataTypes.Integer:
                        data = "DEC(I)";
                        break;
                    case EnumDataTypes.HEXD:
                        data = "HEX(D)";
                        break;
                    case EnumDataTypes.Word:
                        data = "DEC(W)";
                        break;
                    case EnumDataTypes.HEXW:
                        data = "HEX(W)";
                        break;
                    case EnumDataTypes.DECF:
                        data = "DEC(F)";
                        break;
                    case EnumDataTypes.DECD:
                        data = "DEC(D)";
                        break;
                    case EnumDataTypes.DECL:
                        data = "DEC(L)";
                        break;
                    case EnumDataTypes.DECI:
                        data = "DEC(I)";
                        break;
                    case EnumDataTypes.DECW:
                        data = "DEC(W)";
                        break;
                    default:
                        data = "DEC(W)";
                        break;
                }
            }
            else
            {
                switch (enumDataType)
                {
                    case EnumDataTypes.HEXD:                        
                        data = "HEX(D)";
                        break;
                    case EnumDataTypes.Word:
                        data = "HEX(W)";
                        break;
                    case EnumDataTypes.DECW:
                        data = "HEX(W)";
                        break;
                    case EnumDataTypes.HEXW:
                        data = "HEX(W)";
                        break;
                    default:
                        data = "HEX(D)";
                        break;
                }
            }

            return data;
        }

        /// <summary>
        /// Returns Diaplay String for LoopDetection Input Connector
        /// </summary>
        /// <param name="connectorNumber">
        /// Variable that can be used to identify signle connector of multiple inputs connector function blocks
        /// </param>
        /// <returns>
        /// Returns string from resource file
        /// </returns>
        public override string GetConnectortDisplayString(int connectorNumber)
        {
            // The same execution input label is returned for every connector number.
            return XMLResourceManager.Default.GetMLString("EXECUTION_INPUT_0");
        }

        /// <summary>
        /// Returns Parameter Data Display String 
        /// </summary>
        /// <param name="index">
        /// Variable can be used to identify index of a parameter 
        /// </param>
        /// <returns>
        /// Returns string from resource file
        /// </returns>
        public override string GetParameterDisplayString(int index)
        {
            // Index 0 is the priority and 1 the acknowledgement; any other index gives an empty
            // string.
            switch (index)
            {
                case 0:
                    return XMLResourceManager.Default.GetMLString("PRIORITY_1");
                case 1:
                    return XMLResourceManager.Default.GetMLString("ACKNOWLEDGMENT_1");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gets the parameter data for all instructions inside MSG Function Block.
        /// </summary>
        /// <param name="functionBlock">
        /// The function block.
        /// </param>
        /// <param name="compareColumnsNames">
        /// The compare columns names.
        /// </param>
        /// <param name="compareData">
        /// The compare data.
        /// </param>
        public override void GetParameterDataSpecificToFB(IFunctionBlock functionBlock, ref List<string> compareColumnsNames, ref List<string> compareData)
        {
            // Fills two parallel lists, one column name per value, replacing whatever lists the
            // caller passed in. functionBlock's configuration must be an MSGParameters. Each
            // parameter adds its top-left coordinate as "(x,y)" and its type label, then
            // type-specific pairs.
            string enabled = XMLResourceManager.Default.GetMLString("IDS_ENABLED");
            string disabled = XMLResourceManager.Default.GetMLString("IDS_DISABLED");
            compareColumnsNames = new List<string>();
            compareData = new List<string>();
            
            MSGParameters fbConfiguration = functionBlock.IElementConfiguration as MSGParameters; 

            foreach (MSGParameter singleParameter in fbConfiguration.ParameterList)
            {
                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_COORDINATE_1"));

                int x = Convert.ToInt32(singleParameter.ParaType.TopLeftX);
                int y = Convert.ToInt32(singleParameter.ParaType.TopLeftY);
                
                compareData.Add("(" + x.ToString() + "," + y.ToString() + ")");

                compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_PARAMETERTYPE_1"));

                switch (singleParameter.ParaType.ParameterTypeID)
                {
                    case MSGInstructionParametersType.PlainText:
                    case MSGInstructionParametersType.SpecialCharacter:

                        byte[] byteMessage = null;
                        string specialCharacter = string.Empty;
                        if ((singleParameter.ParaType.ParameterTypeID == MSGInstructionParametersType.PlainText))
                        {
                            compareData.Add(XMLResourceManager.Default.GetMLString("PLAINTEXT"));
                        }
                        else
                        {
                            compareData.Add(XMLResourceManager.Default.GetMLString("SPECIAL_CHARACTER_1"));
                        }

                        PlainTextParameter plainTextParameter = (PlainTextParameter)singleParameter.ParameterData;

                        // With IsSpecialCharacter set, the bytes are shown as one dot per two-byte
                        // pair whose first byte is nonzero; the loop steps two bytes each time.
                        // Otherwise PlainText is shown, which must not be null.
                        byteMessage = plainTextParameter.SpecialCharacter; 
                      
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("TEXT_MANAGER_HEADER_0"));

                        if (plainTextParameter.IsSpecialCharacter)
                        {
                            for (int j = 0; j < Enumerable.Count(byteMessage); j++)
                            {
                                if (byteMessage[j] != 0x00)
                                {
                                    specialCharacter += ".";
                                    j++;
                                }
                                else
                                {
                                    j++;
                                }
                            }
                        }
                        else
                        {
                            specialCharacter += plainTextParameter.PlainText.ToString();
                        }

                        compareData.Add(specialCharacter);

                        break;
                    case MSGInstructionParametersType.ActivitedDate:
                        compareData.Add(XMLResourceManager.Default.GetMLString("ACTIVATED_TIME_1"));
                        break;
                    case MSGInstructionParametersType.ActivatedTime:
                        compareData.Add(XMLResourceManager.Default.GetMLString("ACTIVATED_DATE_1"));
                        break;
                    case MSGInstructionParametersType.CurrentDate:
                        compareData.Add(XMLResourceManager.Default.GetMLString("MSG_PC_CURRENT_DATE"));
                        break;
                    case MSGInstructionParametersType.CurrentTime:
                        compareData.Add(XMLResourceManager.Default.GetMLString("MSG_PC_CURRENT_TIME"));
                        break;
                    case MSGInstructionParametersType.BarGraph:
                        compareData.Add(XMLResourceManager.Default.GetMLString("BAR_GRAPH_1"));
                        // Direct casts throw InvalidCastException when ParameterData does not
                        // match the parameter's type ID.
                        BarGraphParameter barParameter = (BarGraphParameter)singleParameter.ParameterData;
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("OPERAND_0"));                                                           
                        compareData.Add(barParameter.Device);

                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DATA_TYPE_CMPBLOCKS"));
                        compareData.Add(this.SelectDataType(barParameter.DataType));

                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("AI_MAXIMUM_VALUE_0"));                       
                        compareData.Add(barParameter.MaxValue.ToString());

                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("AI_MINIMUM_VALUE_0"));                        
                        compareData.Add(barParameter.MinValue.ToString());

                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_ORIGINALVALUE_1"));                       
                        compareData.Add(barParameter.OriginValue.ToString());

                        // BLINK_1 labels the alarm setting here. The upper and lower limits show "
                        // - " when the alarm is off.
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("BLINK_1"));                        
                        compareData.Add(barParameter.AlarmSettingEnabled ? enabled : disabled);
                        
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_UPPERLIMIT_1"));                       
                        compareData.Add(barParameter.AlarmSettingEnabled ? barParameter.UpperLimitValue.ToString() : " - ");

                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_LOWERLIMIT_1"));                      
                        compareData.Add(barParameter.AlarmSettingEnabled ? barParameter.LowerLimitValue.ToString() : " - ");
                        break;
                    case MSGInstructionParametersType.WordDevice:
                        compareData.Add(XMLResourceManager.Default.GetMLString("WORD_DEVICE_EXPECTED_0"));
                        WordDeviceParameter wordDeviceParameter = (WordDeviceParameter)singleParameter.ParameterData;
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("OPERAND_0"));                        
                        compareData.Add(wordDeviceParameter.Device);
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("DATA_TYPE_CMPBLOCKS"));
                        
                        // The conversion type is shown as decimal for 0 and hexadecimal for any
                        // other value, matching the reader's rule.
                        compareData.Add(this.SelectDataType(wordDeviceParameter.DataType));
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("CONVERSION_TYPE_0"));
                        compareData.Add(wordDeviceParameter.ConversionType == 0 ? XMLResourceManager.Default.GetMLString("DECIMAL_0") : XMLResourceManager.Default.GetMLString("IDS_HEXADECIMAL"));
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("BLINK_1"));                       
                        compareData.Add(wordDeviceParameter.BlinkSelected ? enabled : disabled);
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SWITCH_0"));                       
                        compareData.Add(wordDeviceParameter.InvertSelected ? enabled : disabled);
                        break;
                    case MSGInstructionParametersType.BitDevice:
                        compareData.Add(XMLResourceManager.Default.GetMLString("BIT_DEVICE_1"));
                        BitDeviceParameter bitDeviceParameter = singleParameter.ParameterData as BitDeviceParameter;
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("OPERAND_0"));                        
                        compareData.Add(bitDeviceParameter.Device);                       
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("BLINK_1"));                       
                        compareData.Add(bitDeviceParameter.IsBlinkOptionSelected ? enabled : disabled);                      
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SWITCH_0"));                        
                        compareData.Add(bitDeviceParameter.IsInvertOptionSelected ? enabled : disabled);
                        string value = string.Empty;
                        // One ON_TEXT column name is added, followed by one value per ON entry, so
                        // names and values stay paired only when the list holds exactly one entry.
                        // The same holds for OFF texts.
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("ON_TEXT_1"));
                        if (bitDeviceParameter.OnTextParameterList.Count > 0)
                        {
                            foreach (MSGParameter parameter in bitDeviceParameter.OnTextParameterList)
                            {
                                value = this.GetTextDataList(parameter);
                                compareData.Add(value);                               
                            }
                        }

                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("OFF_TEXT_1"));
                        if (bitDeviceParameter.OffTextParameterList.Count > 0)
                        {
                            foreach (MSGParameter parameter in bitDeviceParameter.OffTextParameterList)
                            {
                                value = this.GetTextDataList(parameter);
                                compareData.Add(value);                                
                            }
                        }

                        break;
                    case MSGInstructionParametersType.FormattedText:
                        FormattedTextParameter formattedParameter = (FormattedTextParameter)singleParameter.ParameterData;
                        compareData.Add(XMLResourceManager.Default.GetMLString("TEXT_WITH_EFFECT_1"));
                        
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SCROLL_1"));                        
                        compareData.Add(formattedParameter.IsScrollSelected ? enabled : disabled);
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("BLINK_1"));                        
                        compareData.Add(formattedParameter.IsBlinkOptionSelected ? enabled : disabled);
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("INVERT_2"));                       
                        compareData.Add(formattedParameter.IsInvertOptionSelected ? enabled : disabled);
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("SET_TEXT_TYPE_1"));                        
                        compareData.Add(formattedParameter.IsDirectText ? XMLResourceManager.Default.GetMLString("TAG_INPUT_TEXT_1") : XMLResourceManager.Default.GetMLString("TEXT_MANAGER"));
                        compareColumnsNames.Add(XMLResourceManager.Default.GetMLString("TEXT_MANAGER_HEADER_0"));
                        string textValue = string.Empty;
                        // Direct text lists each embedded text; a text manager reference shows its
                        // ID instead.
                        if (formattedParameter.IsDirectText)
                        {                            
                            foreach (MSGParameter variableParameter in formattedParameter.FormattedTextList)
                            {
                                textValue = this.GetTextDataList(variableParameter);
                                compareData.Add(textValue);                              
                            }
                        }
                        else
                        {
                            compareData.Add(formattedParameter.FormattedTextID.ToString());
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the text data list.
        /// </summary>
        /// <param name="subParameter">The sub parameter.</param>
        /// <returns>Return the text data list</returns>
        private string GetTextDataList(MSGParameter subParameter)
        {
            // Walks the PlainText as ASCII bytes alongside SpecialCharacter at the same offsets.
            // Every second nonzero special byte adds one dot, so a two-byte special character
            // appears once. Other positions add the character when its byte is nonzero.
            // SpecialCharacter must be at least as long as the encoded text.
            int count = 0;
            string specialCharacter = string.Empty;
            PlainTextParameter plainTextParameter = (PlainTextParameter)subParameter.ParameterData;            
            byte[] byteMessage = System.Text.Encoding.ASCII.GetBytes(plainTextParameter.PlainText);
            byte[] byteMessage1 = plainTextParameter.SpecialCharacter;
            char[] messageArray = plainTextParameter.PlainText.ToCharArray();
            for (int j = 0; j < byteMessage.Length; j++)
            {
                if (byteMessage1[j] != 0x00)
                {
                    count++;

                    if (count % 2 == 0)
                    {
                        specialCharacter += ".";
                    }
                }
                else if (byteMessage[j] != 0x00 || byteMessage[j] == 0x20)
                {
                    specialCharacter += messageArray[j].ToString();
                }
            }

            return specialCharacter;
        }
        /// <summary>
        /// Selects the data type.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <returns>
        /// Data type name
        /// </returns>
        private string SelectDataType(EnumDataTypes dataType)
        {
            // A base type and its DEC variant map to the same label. HEXD shares the Double label
            // and HEXW the Word label; types not listed give an empty string.
            XMLResourceManager resourceManager = XMLResourceManager.Default;
            string data = string.Empty;
            switch (dataType)
            {
                case EnumDataTypes.Float:
                    data = resourceManager.GetMLString("IDS_Float");
                    break;
                case EnumDataTypes.DECF:
                    data = resourceManager.GetMLString("IDS_Float");
                    break;
                case EnumDataTypes.Double:
                    data = resourceManager.GetMLString("IDS_Double");
                    break;
                case EnumDataTypes.DECD:
                    data = resourceManager.GetMLString("IDS_Double");
                    break;
                case EnumDataTypes.Long:
                    data = resourceManager.GetMLString("IDS_Long");
                    break;
                case EnumDataTypes.DECL:
                    data = resourceManager.GetMLString("IDS_Long");
                    break;
                case EnumDataTypes.Integer:
                    data = resourceManager.GetMLString("IDS_Integer");
                    break;
                case EnumDataTypes.DECI:
                    data = resourceManager.GetMLString("IDS_Integer");
                    break;
                case EnumDataTypes.HEXD:
                    data = resourceManager.GetMLString("IDS_Double");
                    break;
                case EnumDataTypes.Word:
                    data = resourceManager.GetMLString("IDS_Word");
                    break;
                case EnumDataTypes.DECW:
                    data = resourceManager.GetMLString("IDS_Word");
                    break;
                case EnumDataTypes.HEXW:
                    data = resourceManager.GetMLString("IDS_Word");
                    break;
                default:
                    data = string.Empty;
                    break;
            }

            return data;
        }

        /// <summary>
        /// Gets or sets Number of output originated from block
        /// </summary>
        public int OutputNumber
        {
            get
            {
                return this.outputNumber;
            }

            set
            {
                this.outputNumber = value;
            }
        }

        /// <summary>
        /// Check duplicated values.
        /// </summary>
        /// <param name="circuitDiagram">
        /// Program Editor
        /// </param>
        /// <param name="element">
        /// Function blocks to be checked.
        /// </param>
        /// <returns>
        /// Return whether the Duplicated values
        /// </returns>
        private bool CheckDuplicatedValues(ICircuitDiagram circuitDiagram, List<IFunctionBlock> element)
        {
            // Compares this block's priority, secondary operand 1, with each given block. Every
            // nonempty match adds one error and increments errorCount, so two other blocks with
            // the same priority give two errors and a false result.
            bool isValue = true;

            for (int i = 0; i < Enumerable.Count(element); i++)
            {
                if (!string.IsNullOrEmpty(element[i].ListOfSecondryOperands[1].AllocationNumber) && this.ListOfSecondryOperands[1].AllocationNumber == element[i].ListOfSecondryOperands[1].AllocationNumber)
                {
                    this.propertyName = XMLResourceManager.Default.GetMLString("MSG_0", "MSG");
                    string errorDesc = string.Format(xmlResourceManager.GetMLString("ERROR_PRIORITY_DUPLICATED_FB"), this.propertyName);
                    this.AddErrorToErrorMessageHandler(this.errorMessagetype, errorDesc, string.Empty);
                    this.errorCount++;

                    isValue = false;                  
                }
            }

            return isValue;
        }
        
        /// <summary>
        /// Validation of FBD function block while the Function block was added in the circuit diagram.
        /// </summary>
        /// <param name="circuitDiagram">Program Editor</param>
        /// <returns>Return whether the validation is success</returns>
        public override bool ValidateFBParameters(ICircuitDiagram circuitDiagram)
        {
            // The result is finally decided by errorCount, which includes errors counted before
            // this call as well as those added by both checks below.
            bool isvalid = true;
            int tempErrCount = errorCount;
           
            isvalid = this.IsFBParameterDataValid(circuitDiagram);           
            // Candidates are blocks of the same function block type whose OperandStructure differs
            // from this block's, which leaves this block out of its own comparison.
            var sameTypeBlocks = circuitDiagram.FBPElements.Where(entity => entity is IFunctionBlock && entity.FunctionBlockType == this.FunctionBlockType);
            List<IFunctionBlock> element = new List<IFunctionBlock>();
            foreach (IFunctionBlock fb in sameTypeBlocks)
            {
                if (fb.OperandStructure != this.OperandStructure)
                {
                    element.Add(fb);
                }
            }

            isvalid = CheckDuplicatedValues(circuitDiagram, element);

            if (errorCount > 0)
            {
                isvalid = false;
                // In Monitor mode errorCount is reset to its value from before the call, so
                // repeated validation while monitoring does not accumulate counts.
                if (errorCount > 0 && GlobalFunctions.EditorMode == EnumEditorMode.Monitor)
                {
                    errorCount = tempErrCount;
                }
            }

            // The outcome is also stored in IsValidParameterInSimulation.
            this.IsValidParameterInSimulation = isvalid;
            return isvalid;
        }

        /// <summary>
        /// Validates that every formatted text taken from the text manager exists.
        /// </summary>
        /// <param name="circuitDiagram">The circuit diagram.</param>
        /// <returns>
        /// true if the parameters are valid; otherwise false.
        /// </returns>
        private bool IsFBParameterDataValid(ICircuitDiagram circuitDiagram)
        {
            // Only formatted text that refers to the text manager is checked, and each ID for
            // which TextList.GetText returns null adds one error. circuitDiagram must be an
            // IProgramEditor. An errorCount already above zero also makes the result false.
            bool valid = true;
            List<MSGParameter> mSGParameters = (this.fbElementConfiguration as MSGParameters).ParameterList;
            for (int i = 0; i < mSGParameters.Count; i++)
            {
                if (mSGParameters[i].ParaType.ParameterTypeID == MSGInstructionParametersType.FormattedText)
                {
                    FormattedTextParameter message = (FormattedTextParameter)mSGParameters[i].ParameterData;
                    if (message.IsDirectText == false && ((IProgramEditor)circuitDiagram).TextList.GetText(message.FormattedTextID) == null)
                    {
                        this.propertyName = XMLResourceManager.Default.GetMLString("MSG_0", "MSG");
                        string errorDesc = string.Format(xmlResourceManager.GetMLString("PARAMETER_NOT_CONFIGURED_ERROR_0"), this.propertyName);
                        this.AddErrorToErrorMessageHandler(this.errorMessagetype, string.Empty, errorDesc);
                        this.errorCount++;
                        valid = false;
                    }
                }
            }

            if (errorCount > 0)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// Parameter type of Integer
        /// </returns>
        private int GetParameterType(MSGInstructionParametersType type)
        {
            // SpecialCharacter is encoded with the PlainText code; every other type uses its own
            // enum value.
            int parameterType = 0;

            if (type == MSGInstructionParametersType.SpecialCharacter)
            {
                parameterType = (int)MSGInstructionParametersType.PlainText;
            }
            else
            {
                parameterType = (int)type;
            }

            return parameterType;
        }
    }
}
