/*
 * Converts each kind of MSG instruction parameter to and from bytes. Every Write method starts
 * with the same header: parameter type ID, size and four corner coordinates. It then appends
 * fields specific to the type. SerializerMSG reads that header itself, so each Read method starts
 * just after it. For bar graph, bit device and word device parameters, SerializerMSG also reads
 * the device name and passes in the object built from it, and the Read method fills that object.
 * Every field must be read back in the same order and width it was written.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using CommonInterfaces;

namespace FBDSerialization.FunctionBlocks
{
    /// <summary>
    /// Has no fields, so one instance can handle every parameter of a block.
    /// </summary>
    [Serializable]
    public class MSGParameterSeralizer
    {
        public MSGParameterSeralizer()
        {
        }

        /// <summary>
        /// ParameterData must be a PlainTextParameter. After a flag byte that chooses
        /// special-character bytes or UTF-8 text, only the chosen value is stored as an int count
        /// plus that many bytes, so the other value comes back unset from ReadPlainTextParameter.
        /// The count is in bytes, not characters: the text 'Ä1' is stored as 3 bytes.
        /// </summary>
        public void WritePlainTextParameter(DataBuffer buffer, MSGParameter parameter)
        {
            PlainTextParameter plainText = parameter.ParameterData as PlainTextParameter;
            ParameterType paraType = parameter.ParaType;

            buffer.Add((int)paraType.ParameterTypeID);
            buffer.Add(paraType.ParameterSize);
            buffer.Add(paraType.TopLeftX);
            buffer.Add(paraType.TopLeftY);
            buffer.Add(paraType.BottomRightX);
            buffer.Add(paraType.BottomRightY);

            int i = 0;
            if (plainText.IsSpecialCharacter)
            {
                buffer.Add(Convert.ToByte(true));
                buffer.Add(plainText.SpecialCharacter.Length);
                // SpecialCharacter holds bytes, since the reader fills it with ReadBytes. The
                // count written above is therefore also the number of bytes that follow.
                for (i = 0; i < plainText.SpecialCharacter.Length; i++)
                {
                    buffer.Add(plainText.SpecialCharacter[i]);
                }
            }
            else
            {
                buffer.Add(Convert.ToByte(false));
                byte[] message = Encoding.UTF8.GetBytes(plainText.PlainText);
                buffer.Add(message.Length);
                for (int index = 0; index < message.Length; index++)
                {
                    buffer.Add(message[index]);
                }
            }
        }

        /// <summary>
        /// Date and time parameters carry only the common header, so ReadDateTimeParameter reads
        /// nothing further.
        /// </summary>
        public void WriteDateTimeParameter(DataBuffer buffer, MSGParameter parameter)
        {
            ParameterType paraType = parameter.ParaType;

            buffer.Add((int)paraType.ParameterTypeID);
            buffer.Add(paraType.ParameterSize);
            buffer.Add(paraType.TopLeftX);
            buffer.Add(paraType.TopLeftY);
            buffer.Add(paraType.BottomRightX);
            buffer.Add(paraType.BottomRightY);
        }

        /// <summary>
        /// After the header come the device name length and UTF-8 bytes, an alarm flag byte, a data
        /// type code, five values, and the display string length and bytes.
        /// SerializerMSG.ReadString reads the device name; ReadBarGraphParameter reads the rest.
        /// </summary>
        public void WriteBarGraphParameter(DataBuffer buffer, MSGParameter parameter)
        {
            BarGraphParameter barGraph = parameter.ParameterData as BarGraphParameter;
            ParameterType paramType = parameter.ParaType;

            buffer.Add((int)paramType.ParameterTypeID);
            buffer.Add(paramType.ParameterSize);
            buffer.Add(paramType.TopLeftX);
            buffer.Add(paramType.TopLeftY);
            buffer.Add(paramType.BottomRightX);
            buffer.Add(paramType.BottomRightY);

            buffer.Add(Encoding.UTF8.GetBytes(barGraph.Device).Length);
            buffer.Add(Encoding.UTF8.GetBytes(barGraph.Device));

            bool alarmSetting = barGraph.AlarmSettingEnabled ? true : false;
            buffer.Add(Convert.ToByte(alarmSetting));

            // Integer, Long, Double and Float map to codes 1 to 4; any other type is stored as its
            // raw enum value. ReadBarGraphParameter turns that raw value into Word unless it
            // happens to fall in 1 to 4. For example, Double is stored as 3 and read back as
            // Double.
            int dataType = barGraph.DataType == EnumDataTypes.Integer ? 1 : barGraph.DataType == EnumDataTypes.Long ? 2 :
                barGraph.DataType == EnumDataTypes.Double ? 3 : barGraph.DataType == EnumDataTypes.Float ? 4 : (int)barGraph.DataType;

            buffer.Add(dataType);
            // Order matters: the reader assigns max, min, origin, upper limit and lower limit from
            // five consecutive ReadDouble calls.
            buffer.Add(BitConverter.GetBytes(barGraph.MaxValue));
            buffer.Add(BitConverter.GetBytes(barGraph.MinValue));
            buffer.Add(BitConverter.GetBytes(barGraph.OriginValue));
            buffer.Add(BitConverter.GetBytes(barGraph.UpperLimitValue));
            buffer.Add(BitConverter.GetBytes(barGraph.LowerLimitValue));
            buffer.Add(Encoding.UTF8.GetBytes(barGraph.DisplayString).Length);
            buffer.Add(Encoding.UTF8.GetBytes(barGraph.DisplayString));
        }

        /// <summary>
        /// Writes the header, device name, two option bytes and the ON text size, then the ON and
        /// OFF text lists. Each list is an int count followed, for each entry, by the UTF-8 text
        /// length and bytes, then the special-character length and bytes. Both parts are written
        /// for every entry, so each entry needs a non-null PlainText and SpecialCharacter.
        /// </summary>
        public void WriteBitDeviceParameter(DataBuffer buffer, MSGParameter parameter)
        {
            BitDeviceParameter bitDevice = parameter.ParameterData as BitDeviceParameter;
            ParameterType paraType = parameter.ParaType;

            buffer.Add((int)paraType.ParameterTypeID);
            buffer.Add(paraType.ParameterSize);
            buffer.Add(paraType.TopLeftX);
            buffer.Add(paraType.TopLeftY);
            buffer.Add(paraType.BottomRightX);
            buffer.Add(paraType.BottomRightY);

            buffer.Add(Encoding.UTF8.GetBytes(bitDevice.Device).Length);
            buffer.Add(Encoding.UTF8.GetBytes(bitDevice.Device));

            // Blink is stored as 1 and invert as 2. The reader uses ReadBoolean, which treats any
            // nonzero byte as true, so both read back as true when set.
            buffer.Add((byte)(bitDevice.IsBlinkOptionSelected ? 1 : 0));
            buffer.Add(bitDevice.IsInvertOptionSelected ? (byte)2 : (byte)0);

            buffer.Add(bitDevice.SizeOfONText);

            buffer.Add(bitDevice.OnTextParameterList.Count);
            foreach (MSGParameter paraParameter in bitDevice.OnTextParameterList)
            {
                PlainTextParameter plainTextPara = paraParameter.ParameterData as PlainTextParameter;
                buffer.Add(Encoding.UTF8.GetBytes(plainTextPara.PlainText).Length);
                buffer.Add(Encoding.UTF8.GetBytes(plainTextPara.PlainText));
                buffer.Add(plainTextPara.SpecialCharacter.Length);
                buffer.Add(plainTextPara.SpecialCharacter);
            }

            buffer.Add(bitDevice.OffTextParameterList.Count);
            foreach (MSGParameter paraParameter in bitDevice.OffTextParameterList)
            {
                PlainTextParameter plainTextPara = paraParameter.ParameterData as PlainTextParameter;
                buffer.Add(Encoding.UTF8.GetBytes(plainTextPara.PlainText).Length);
                buffer.Add(Encoding.UTF8.GetBytes(plainTextPara.PlainText));
                buffer.Add(plainTextPara.SpecialCharacter.Length);
                buffer.Add(plainTextPara.SpecialCharacter);
            }
        }

        /// <summary>
        /// Besides the header, writes the blink, invert and scroll option bytes (1, 2 and 0x80 when
        /// set), the direct-text flag and the formatted text ID. When the ID allows it, the inline
        /// text list follows, using the same entry format as the bit device lists.
        /// </summary>
        public void WriteFormattedTextParameter(DataBuffer buffer, MSGParameter parameter)
        {
            FormattedTextParameter formattedText = parameter.ParameterData as FormattedTextParameter;
            ParameterType paraType = parameter.ParaType;

            buffer.Add((int)paraType.ParameterTypeID);
            buffer.Add(paraType.ParameterSize);
            buffer.Add(paraType.TopLeftX);
            buffer.Add(paraType.TopLeftY);
            buffer.Add(paraType.BottomRightX);
            buffer.Add(paraType.BottomRightY);

            buffer.Add((byte)(formattedText.IsBlinkOptionSelected ? 1 : 0));
            buffer.Add(formattedText.IsInvertOptionSelected ? (byte)2 : (byte)0);
            buffer.Add(formattedText.IsScrollSelected ? (byte)0x80 : (byte)0);

            buffer.Add(Convert.ToByte(formattedText.IsDirectText));
            // The list is written only when the ID is 0, and ReadFormattedTextParameter decides on
            // the ID as well. The two conditions must agree, or the reader and writer fall
            // out of step.
            buffer.Add(formattedText.FormattedTextID);

            if (formattedText.FormattedTextID == 0)
            {
                buffer.Add(formattedText.FormattedTextList.Count);
            
                foreach (MSGParameter paraParameter in formattedText.FormattedTextList)
                {
                    PlainTextParameter plainTextPara = paraParameter.ParameterData as PlainTextParameter;
                    buffer.Add(Encoding.UTF8.GetBytes(plainTextPara.PlainText).Length);
                    buffer.Add(Encoding.UTF8.GetBytes(plainTextPara.PlainText));
                    buffer.Add(plainTextPara.SpecialCharacter.Length);
                    buffer.Add(plainTextPara.SpecialCharacter);
                }
            }
        }

        /// <summary>
        /// The device name is read back by SerializerMSG.ReadString. The four fields after it are
        /// single bytes, matching the ReadBoolean, ReadBoolean, ReadByte, ReadByte sequence in
        /// ReadWordDeviceParameter.
        /// </summary>
        public void WriteWordDeviceParameter(DataBuffer buffer, MSGParameter parameter)
        {
            WordDeviceParameter wordDevice = parameter.ParameterData as WordDeviceParameter;
            ParameterType paraType = parameter.ParaType;

            buffer.Add((int)paraType.ParameterTypeID);
            buffer.Add(paraType.ParameterSize);
            buffer.Add(paraType.TopLeftX);
            buffer.Add(paraType.TopLeftY);
            buffer.Add(paraType.BottomRightX);
            buffer.Add(paraType.BottomRightY);

            buffer.Add(Encoding.UTF8.GetBytes(wordDevice.Device).Length);
            buffer.Add(Encoding.UTF8.GetBytes(wordDevice.Device));

            buffer.Add((byte)(wordDevice.BlinkSelected ? 1 : 0));
            buffer.Add(wordDevice.InvertSelected ? (byte)2 : (byte)0);
            // Data type and conversion type are each cut to one byte, so only values 0 to 255 keep
            // their value across a save and load.
            buffer.Add((byte)wordDevice.DataType);
            buffer.Add((byte)wordDevice.ConversionType);
        }


        /// <summary>
        /// Returns null without reading, because the writer stores nothing past the header for
        /// these types. The stream is left at the start of the next parameter.
        /// </summary>
        public IMSGInstructionParaData ReadDateTimeParameter(BinaryReader binaryReader, int parameterSize)
        {
            IMSGInstructionParaData paraData = null;
            return paraData;
        }
        
        /// <summary>
        /// Continues a bit device parameter whose device name SerializerMSG.ReadString has already
        /// read. The object arrives through wordparameterData and gets its options and both text
        /// lists, and then it is returned. List entries are appended with Add.
        /// </summary>
        public IMSGInstructionParaData ReadBitDeviceParameter(BinaryReader binaryReader, Int32 parameterSize, ref IMSGInstructionParaData wordparameterData)
        {
            BitDeviceParameter bitDeviceData = (BitDeviceParameter)wordparameterData;
            bitDeviceData.IsBlinkOptionSelected = binaryReader.ReadBoolean();
            bitDeviceData.IsInvertOptionSelected = binaryReader.ReadBoolean();
            bitDeviceData.SizeOfONText = binaryReader.ReadInt32();

            // The two blocks below share these variables and must read the ON list first, matching
            // WriteBitDeviceParameter.
            int nCount;
            int indexCounter;
            {
                nCount = binaryReader.ReadInt32();
                for (indexCounter = 0; indexCounter < nCount; ++indexCounter)
                {
                    // Each entry is rebuilt as a plain-text parameter holding both its text and
                    // its special-character bytes, since the writer stores both for every entry.
                    MSGParameter onParamter = new MSGParameter();
                    onParamter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                    onParamter.ParameterData = new PlainTextParameter();

                    int onLabelLength = binaryReader.ReadInt32();
                    byte[] onLabelBytes = binaryReader.ReadBytes(onLabelLength);
                    (onParamter.ParameterData as PlainTextParameter).PlainText = Encoding.UTF8.GetString(onLabelBytes);

                    int onSpecialCharlength = binaryReader.ReadInt32();
                    (onParamter.ParameterData as PlainTextParameter).SpecialCharacter = binaryReader.ReadBytes(onSpecialCharlength);

                    bitDeviceData.OnTextParameterList.Add(onParamter);
                }
            }

            {
                nCount = binaryReader.ReadInt32();
                for (indexCounter = 0; indexCounter < nCount; ++indexCounter)
                {
                    MSGParameter offParamter = new MSGParameter();
                    offParamter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                    offParamter.ParameterData = new PlainTextParameter();

                    int offLabelLength = binaryReader.ReadInt32();
                    byte[] offLabelBytes = binaryReader.ReadBytes(offLabelLength);
                    (offParamter.ParameterData as PlainTextParameter).PlainText = Encoding.UTF8.GetString(offLabelBytes);
                    
                    int offSpecialCharlength = binaryReader.ReadInt32();
                    (offParamter.ParameterData as PlainTextParameter).SpecialCharacter = binaryReader.ReadBytes(offSpecialCharlength);

                    bitDeviceData.OffTextParameterList.Add(offParamter);
                }
            }

            return bitDeviceData;
        }

        /// <summary>
        /// Reads into a new object the fields that WriteFormattedTextParameter writes after the
        /// header. Scroll is written as 0x80 and read with ReadBoolean, so any nonzero byte reads
        /// back as true.
        /// </summary>
        public IMSGInstructionParaData ReadFormattedTextParameter(BinaryReader binaryReader, Int32 parameterSize)
        {
            FormattedTextParameter formatedTextData = new FormattedTextParameter();
            
            formatedTextData.IsBlinkOptionSelected = binaryReader.ReadBoolean();
            formatedTextData.IsInvertOptionSelected = binaryReader.ReadBoolean();
            formatedTextData.IsScrollSelected = binaryReader.ReadBoolean();
            formatedTextData.IsDirectText = binaryReader.ReadBoolean();
            formatedTextData.FormattedTextID = binaryReader.ReadInt32();

            // The text list is present only when the ID is 0; otherwise the stream
            // ends after the ID.
            if (formatedTextData.FormattedTextID == 0)
            {
                int nCount = 0;
                nCount = binaryReader.ReadInt32();

                for (int indexCounter = 0; indexCounter < nCount; ++indexCounter)
                {
                    MSGParameter formattedTextParamter = new MSGParameter();
                    formattedTextParamter.ParaType = new ParameterType(MSGInstructionParametersType.PlainText);
                    formattedTextParamter.ParameterData = new PlainTextParameter();

                    int labelLength = binaryReader.ReadInt32();
                    byte[] labelBytes = binaryReader.ReadBytes(labelLength);
                    (formattedTextParamter.ParameterData as PlainTextParameter).PlainText = Encoding.UTF8.GetString(labelBytes);

                    int specialCharlength = binaryReader.ReadInt32();
                    (formattedTextParamter.ParameterData as PlainTextParameter).SpecialCharacter = binaryReader.ReadBytes(specialCharlength);

                    formatedTextData.FormattedTextList.Add(formattedTextParamter);
                }
            }
            return formatedTextData;
        }

        /// <summary>
        /// Reads the four one-byte fields that follow the device name into the object passed in
        /// through wordparameterData, and returns that object. The data type byte is cast straight
        /// back to EnumDataTypes.
        /// </summary>
        public IMSGInstructionParaData ReadWordDeviceParameter(BinaryReader binaryReader, Int32 parameterSize, ref IMSGInstructionParaData wordparameterData)
        {
            WordDeviceParameter wordDeviceData = (WordDeviceParameter)wordparameterData;

            wordDeviceData.BlinkSelected = binaryReader.ReadBoolean();
            wordDeviceData.InvertSelected = binaryReader.ReadBoolean();
            wordDeviceData.DataType = (EnumDataTypes)binaryReader.ReadByte();
            wordDeviceData.ConversionType = binaryReader.ReadByte();

            return wordDeviceData;
        }

        /// <summary>
        /// Reads the flag and byte count written by WritePlainTextParameter. A true flag stores the
        /// bytes as SpecialCharacter; otherwise they are decoded as UTF-8 into PlainText. For
        /// example, flag 0 and count 3 followed by the bytes of 'Ä1' gives PlainText 'Ä1'.
        /// </summary>
        public IMSGInstructionParaData ReadPlainTextParameter(BinaryReader binaryReader, Int32 parameterSize)
        {
            PlainTextParameter plainTextData = new PlainTextParameter();

            bool specialCharacter = binaryReader.ReadBoolean();
            int plainTextLength = binaryReader.ReadInt32();
            if (specialCharacter)
            {
                plainTextData.SpecialCharacter = binaryReader.ReadBytes(plainTextLength);
            }
            else
            {
                byte[] plainText = binaryReader.ReadBytes(plainTextLength);
                plainTextData.PlainText = Encoding.UTF8.GetString(plainText);
            }

            return plainTextData;
        }

        /// <summary>
        /// Fills the bar graph object created by SerializerMSG.ReadString, which has already read
        /// the device name, and returns it.
        /// </summary>
        public IMSGInstructionParaData ReadBarGraphParameter(BinaryReader binaryReader, Int32 parameterSize, ref IMSGInstructionParaData wordparameterData)
        {
            BarGraphParameter barGraphData = (BarGraphParameter)wordparameterData;

            barGraphData.AlarmSettingEnabled = binaryReader.ReadBoolean();
            int intDataType = binaryReader.ReadInt32();
            // Reverses the writer's codes 1 to 4. Every other code, including raw enum values the
            // writer stored unchanged, becomes Word.
            barGraphData.DataType = intDataType == 4 ? EnumDataTypes.Float : intDataType == 3 ? EnumDataTypes.Double :
                        intDataType == 2 ? EnumDataTypes.Long : intDataType == 1 ? EnumDataTypes.Integer : EnumDataTypes.Word;

            barGraphData.MaxValue = binaryReader.ReadDouble();
            barGraphData.MinValue = binaryReader.ReadDouble();
            barGraphData.OriginValue = binaryReader.ReadDouble();
            barGraphData.UpperLimitValue = binaryReader.ReadDouble();
            barGraphData.LowerLimitValue = binaryReader.ReadDouble();

            int displayStringLength = binaryReader.ReadInt32();
            byte[] displayString = binaryReader.ReadBytes(displayStringLength);
            barGraphData.DisplayString = Encoding.UTF8.GetString(displayString);

            return barGraphData;
        }
    }
}
