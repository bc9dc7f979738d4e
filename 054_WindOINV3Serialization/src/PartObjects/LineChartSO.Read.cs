/*
 * Writes individual blocks of a line chart's binary record and reads the whole record back, field
 * by field in a fixed positional order with no tags. Read walks the stream from the base data
 * through the header, action and primary ranges, display and scale ranges, cursor and time-stamp
 * blocks, and finally the Y axes, each reader starting where the previous one stopped. Flag bits
 * read earlier decide the shape of later data: DataTypeFlag picks device records or plain values
 * in the primary range, font type decides how two font bytes are taken, and per-axis DataType,
 * DeviceFlag and StyleType bits pick singles, uints or device records. Counts read earlier bound
 * the later loops, and each Write method's field order and widths must match what its reader
 * consumes.
 */
using System.Text;
using WindOINV3.Common.HelperClasses;
using System.Drawing.Drawing2D;
using System.Drawing;
using WindOINV3.Common;
using System.Xml.Serialization;
using CDCHelpers = WindOINV3.CDC;

namespace WindOINV3.Serialization.PartObjects
{
    public partial class LineChartSO : PDContact2SO
    {
        #region V3Format Serialize

        // FontInfoSerializeX
        void WriteXAxisLabelData(BinaryWriterEx bw)
        {
            // Writes the X-axis label block, then the label text, then its font-info block, in a
            // fixed order with no tags, so any reordering or change of width shifts every later
            // field in the stream.
            bw.WriteShort(xAxisLabelDataStruct.TotalByte);
            bw.WriteByte(xAxisLabelDataStruct.DisplayPosition);
            bw.WriteByte(xAxisLabelDataStruct.Justification);
            bw.WriteByte(xAxisLabelDataStruct.ArrDummy[0]);
            bw.WriteByte(xAxisLabelDataStruct.ArrDummy[1]);
            bw.WriteByte(xAxisLabelDataStruct.ArrDummy[2]);
            bw.WriteByte(xAxisLabelDataStruct.ArrDummy[3]);
            bw.WriteShort(xAxisLabelDataStruct.Dummy1);
            bw.WriteShort(xAxisLabelDataStruct.Dummy2);
            bw.WriteByte(xAxisLabelDataStruct.LabelColor);
            bw.WriteByte(xAxisLabelDataStruct.Dummy3);
            bw.WriteByte(xAxisLabelDataStruct.Dummy4);
            bw.WriteByte(xAxisLabelDataStruct.Size);
            bw.WriteByte(xAxisLabelDataStruct.FontType);
            bw.WriteByte(xAxisLabelDataStruct.Dummy5);

            // For an outline font a single short holding the constant 16 is written in place of
            // the two bytes Dummy6 and Dummy7. Other fonts write both bytes as stored, so either
            // branch fills the same slot and the fields after it keep their offsets.
            if (CDCHelpers.Helper.IsOutLineFont(xAxisLabelDataStruct.FontType))
            {
                bw.WriteShort((short)16); // Dummy 6, Dummy 7
            }
            else
            {
                bw.WriteByte(xAxisLabelDataStruct.Dummy6); // Height Magnify
                bw.WriteByte(xAxisLabelDataStruct.Dummy7); // Width Magnify
            }

            bw.WriteByte(xAxisLabelDataStruct.Dummy8);
            bw.WriteByte(xAxisLabelDataStruct.Dummy9); // AlignText
            bw.WriteByte(xAxisLabelDataStruct.Rotation);
            bw.WriteByte(xAxisLabelDataStruct.Dummy10); // FloatingDigits
            bw.WriteByte(xAxisLabelDataStruct.SwitchLanguage); //Digit
            bw.WriteByte(xAxisLabelDataStruct.Dummy11);          // Dummy 
            bw.WriteShort(xAxisLabelDataStruct.TextID);
            // The text is written with whatever xEnc currently holds and a font index derived from
            // the label's font type. Unlike ReadYAxisLabelData, which recomputes yEnc from the
            // font type before reading, nothing here derives xEnc.
            bw.WriteString(xAxisLabelText, xEnc, CDCHelpers.Helper.GetFontIndexByFontType(xAxisLabelDataStruct.FontType), false);

            // This is for fontinfo
            bw.WriteShort(fontInfoXAxisStruct.Dummy1);
            bw.WriteShort(fontInfoXAxisStruct.Dummy2);

            bw.WriteByte(fontInfoXAxisStruct.ColorId);
            bw.WriteByte(fontInfoXAxisStruct.Dummy3);
            bw.WriteByte(fontInfoXAxisStruct.Dummy4);
            bw.WriteByte(fontInfoXAxisStruct.Size);
            bw.WriteByte(fontInfoXAxisStruct.fontType);
            bw.WriteByte(fontInfoXAxisStruct.Style);

            // The two magnify bytes are written for every font type here, while ReadYAxisLabelData
            // reads the same slot of a Y-axis font-info block as one short when the font is an
            // outline font.
            bw.WriteByte(fontInfoXAxisStruct.HightMagnify);
            bw.WriteByte(fontInfoXAxisStruct.WidthMagnify);

            bw.WriteByte(fontInfoXAxisStruct.Dummy5);
            bw.WriteByte(fontInfoXAxisStruct.AlignText);
            bw.WriteByte(fontInfoXAxisStruct.Rotation);

            bw.WriteByte(fontInfoXAxisStruct.Dummy6);

            bw.WriteByte(fontInfoXAxisStruct.FloatingDigits);
            bw.WriteByte(fontInfoXAxisStruct.Digits);
            bw.WriteByte(fontInfoXAxisStruct.SuppressZeros);
            bw.WriteByte(fontInfoXAxisStruct.DateFormat);
            bw.WriteByte(fontInfoXAxisStruct.TimeFormat);

            // The whole ArrDummy7 array is written, so its length fixes the size of the block's
            // tail.
            for (int i = 0; i < fontInfoXAxisStruct.ArrDummy7.Length; i++) bw.WriteByte(fontInfoXAxisStruct.ArrDummy7[i]);
        }

        /// <summary>
        /// Writes the X-axis scale block. Max and min are always written as two raw uint halves
        /// each, max before min. There is no float branch, unlike ReadYAxisScaleData, which chooses
        /// singles or uints from the axis data type.
        /// </summary>
        void WriteXAxisScaleData(BinaryWriterEx bw)
        {
            bw.WriteShort(xAxisScaleDataStruct.TotalByte);
            bw.WriteByte(xAxisScaleDataStruct.DisplayScale);
            bw.WriteByte(xAxisScaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(xAxisScaleDataStruct.NoOfSubDivision);
            bw.WriteByte(xAxisScaleDataStruct.ScaleColor);
            bw.WriteByte(xAxisScaleDataStruct.TextSize);
            bw.WriteByte(xAxisScaleDataStruct.RevisionNo);

            bw.WriteUInt(xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0]);
            bw.WriteUInt(xAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1]);

            bw.WriteUInt(xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0]);
            bw.WriteUInt(xAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1]);

            bw.WriteByte(xAxisScaleDataStruct.GridType);
            bw.WriteByte(xAxisScaleDataStruct.GridColor);

            bw.WriteByte(xAxisScaleDataStruct.NoOfLabel);

            //For buffer alignment
            bw.WriteByte(xAxisScaleDataStruct.Dummy2);
        }


        /// <summary>
        /// Writes the size and library fields, then OffLibraryNo four-byte layer records, then
        /// OnLibraryNo records. The counts just written drive the loops, so m_arrOffLayerData and
        /// m_arrOnLayerData must hold at least that many entries or indexing throws. A count of 0
        /// writes no records. Example: OffLibraryNo 2 and OnLibraryNo 1 add 12 bytes of layer data
        /// after the fixed fields.
        /// </summary>
        void WriteDisplayDataRangeStruct(BinaryWriterEx bw)
        {
            bw.WriteShort(displayDataRangeStruct.Width);
            bw.WriteShort(displayDataRangeStruct.Height);
            bw.WriteShort(displayDataRangeStruct.PartsLibraryID);
            bw.WriteShort(displayDataRangeStruct.Dummy);
            bw.WriteByte(displayDataRangeStruct.KindOFFLibrary);
            bw.WriteByte(displayDataRangeStruct.KindONLibrary);
            bw.WriteByte(displayDataRangeStruct.OffLibraryNo);
            bw.WriteByte(displayDataRangeStruct.OnLibraryNo);
            for (int i = 0; i < displayDataRangeStruct.OffLibraryNo; i++)
            {
                bw.WriteByte(m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOffLayerData[i].m_byPattern);
            }
            for (int i = 0; i < displayDataRangeStruct.OnLibraryNo; i++)
            {
                bw.WriteByte(m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(m_arrOnLayerData[i].m_byPattern);
            }
        }



        /// <summary>
        /// The layout is chosen by primaryDataRange1Struct.DataTypeFlag, not by this struct. Bit 4
        /// makes ScrollSize a device record and bit 3 does the same for DisplayPoint. A clear bit
        /// writes four shorts instead. The flag must therefore describe the data actually held
        /// here. Example: only bit 3 set gives four shorts for ScrollSize, then a device record for
        /// DisplayPoint.
        /// </summary>
        void WritePrimaryDataRange2Struct(BinaryWriterEx bw)
        {
            if (BitOperations.GetBitAtPosition((ushort)primaryDataRange1Struct.DataTypeFlag, 4))
            {
                WriteDeviceData(ref bw, primaryDataRange2Struct.ScrollSize.DeviceInfo);
            }
            else
            {
                bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[0]);
                bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[1]);
                bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[2]);
                bw.WriteShort(primaryDataRange2Struct.ScrollSize.Value[3]);
            }
            if (BitOperations.GetBitAtPosition((ushort)primaryDataRange1Struct.DataTypeFlag, 3))
            {
                WriteDeviceData(ref bw, primaryDataRange2Struct.DisplayPoint.DeviceInfo);
            }
            else
            {
                bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[0]);
                bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[1]);
                bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[2]);
                bw.WriteShort(primaryDataRange2Struct.DisplayPoint.Value[3]);
            }
            bw.WriteShort(primaryDataRange2Struct.ChartPoint1X);
            bw.WriteShort(primaryDataRange2Struct.ChartPoint1Y);
            bw.WriteShort(primaryDataRange2Struct.ChartPoint2X);
            bw.WriteShort(primaryDataRange2Struct.ChartPoint2Y);
            bw.WriteShort(primaryDataRange2Struct.Dummy);
            bw.WriteByte(primaryDataRange2Struct.FlagCheckState);
            // The Dummy2 and Dummy3 padding arrays are written in full, so their lengths fix the
            // offsets of PasswordDisplay and of the device list after it.
            for (int i = 0; i < primaryDataRange2Struct.Dummy2.Length; i++) bw.WriteByte(primaryDataRange2Struct.Dummy2[i]);

            bw.WriteUShort(primaryDataRange2Struct.PasswordDisplay);

            for (int i = 0; i < primaryDataRange2Struct.Dummy3.Length; i++) bw.WriteByte(primaryDataRange2Struct.Dummy3[i]);

            // The trailing device records and scrollNumber follow in a fixed sequence with no
            // count or tag, so a reader has to take them in exactly this order.
            WriteDeviceData(ref bw, usableScrollDeviceStruct);
            WriteDeviceData(ref bw, rightScrollDeviceStruct);
            WriteDeviceData(ref bw, leftScrollDeviceStruct);
            bw.WriteInt(scrollNumber);
            WriteDeviceData(ref bw, setScrollNumberByDevice);
            WriteDeviceData(ref bw, displaySpecifiedDateDevice);
            WriteDeviceData(ref bw, startDateDevice);
            WriteDeviceData(ref bw, specifyDisplayingPeriodDevice);
            WriteDeviceData(ref bw, endDateDevice);
            WriteDeviceData(ref bw, displayDataAtCenterDevice);
            WriteDeviceData(ref bw, dateTimeAtCenterDevice);
        }
        /// <summary>
        /// DataTypeFlag written here is the same flag that WritePrimaryDataRange2Struct tests to
        /// choose between device records and plain shorts.
        /// </summary>
        void WritePrimaryDataRange1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(primaryDataRange1Struct.Dummy[0]);
            bw.WriteByte(primaryDataRange1Struct.Dummy[1]);
            bw.WriteByte(primaryDataRange1Struct.LayerFlg);
            bw.WriteByte(primaryDataRange1Struct.DataTypeFlag);
            bw.WriteByte(primaryDataRange1Struct.TrendType);
            bw.WriteShort(primaryDataRange1Struct.ComplexID);
            bw.WriteByte(primaryDataRange1Struct.PlateColor);
        }
        /// <summary>
        /// Writes the action range in order: display pointer, a spare int, advanced pointer and
        /// group number.
        /// </summary>
        void WriteActionDataRange(BinaryWriterEx bw)
        {
            bw.WriteInt(actionDataRangeStruct.DisplayDataPointer);
            bw.WriteInt(actionDataRangeStruct.Dummy1);
            bw.WriteInt(actionDataRangeStruct.AdvancedDataPointer);
            bw.WriteUInt(actionDataRangeStruct.GroupNumber);
        }
        /// <summary>
        /// Writes the header as two bytes followed by three shorts.
        /// </summary>
        void WriteHeaderRangeData(BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.HeaderSize);
            bw.WriteByte(headerRangeStruct.PartID);
            bw.WriteShort(headerRangeStruct.PartNo);
            bw.WriteShort(headerRangeStruct.CurrentMode);
            bw.WriteShort(headerRangeStruct.RevisionNo);
        }


        /// <summary>
        /// Each step starts where the previous one stopped, so this order must match the stream
        /// layout exactly. ReadScaleDataRangeStruct has to run before ReadYAxesData because it sets
        /// advancedDataRangeStruct.YAxisCount, which bounds the axis loop.
        /// </summary>
        public override void Read(ref BinaryReaderEx rw)
        {
            base.Read(ref rw);
            // The trigger data lies between the base data and the header, so it has to be consumed
            // here before the header can be found.
            objTriggerConditionManagerSO.ReadTriggerData(ref rw, "");
            ReadHeaderRangeData(rw);
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
            ReadActionDataRange(rw);
            ReadPrimaryDataRange1Struct(rw);
            // A single device record, kept in registerDeviceStruct, sits between the two primary
            // range blocks.
            registerDeviceStruct = ReadDeviceData(rw);
            ReadPrimaryDataRange2Struct(rw);
            ReadDisplayDataRangeStruct(rw);
            ReadScaleDataRangeStruct(rw);
            ReadDateTimeCursorData(rw);
            ReadDateAndTimeStampData(rw);
            ReadYAxesData(rw);
        }

        void ReadYAxesData(BinaryReaderEx rw)
        {
            // Both lists are cleared, and each axis then adds one entry to each list:
            // fontInfoYStruct through ReadYAxisLabelData and yAxesDataStructList at the end of the
            // loop. After reading, index i in one list therefore matches index i in the other. A
            // YAxisCount of 0 leaves both lists empty.
            yAxesDataStructList.Clear();
            fontInfoYStruct.Clear();

            for (int i = 0; i < advancedDataRangeStruct.YAxisCount; i++)
            {
                YAXIS_STRUCT yAxisStruct = new YAXIS_STRUCT(true);

                yAxisStruct.TotalByte = rw.ReadUInt32();
                yAxisStruct.AxisNo = rw.ReadByte();
                yAxisStruct.DataType = rw.ReadByte();
                yAxisStruct.DeviceFlag = rw.ReadByte();
                yAxisStruct.DataOverFlag = rw.ReadByte();

                // floatDataType is true only when all three bits are set. Example:
                // FLOAT_POWER_VALUE and BLOCK_DATA set but CONTINUOUS_DATA clear gives false, so
                // every value pair for this axis below, including the scale block, is read as
                // uints.
                bool floatDataType = BitOperations.GetBitAtPosition((ushort)yAxisStruct.DataType, (int)YAxisDataType.FLOAT_POWER_VALUE);
                floatDataType &= BitOperations.GetBitAtPosition((ushort)yAxisStruct.DataType, (int)YAxisDataType.BLOCK_DATA);
                floatDataType &= BitOperations.GetBitAtPosition((ushort)yAxisStruct.DataType, (int)YAxisDataType.CONTINUOUS_DATA);

                // The device bit takes priority. When it is set, the minimum is a device record
                // whatever floatDataType says. Otherwise it is a pair of singles or a pair of
                // uints. The maximum follows the same rule with its own bit, so the two can differ
                // in form. Example: min bit set, max bit clear, float type gives a device record,
                // then two singles.
                if (BitOperations.GetBitAtPosition((ushort)yAxisStruct.DeviceFlag, (int)YAxisDevice.BIT_FOR_MINIMUM_DEVICE))
                {
                    yAxisStruct.minimumStruct.MinUnionData.MinDeviceInfo = ReadDeviceData(rw);
                }
                else if (floatDataType)
                {
                    yAxisStruct.minimumStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                    yAxisStruct.minimumStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle(); // Extra for float type
                }
                else
                {
                    yAxisStruct.minimumStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                    yAxisStruct.minimumStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt(); // Extra for float type
                }

                if (BitOperations.GetBitAtPosition((ushort)yAxisStruct.DeviceFlag, (int)YAxisDevice.BIT_FOR_MAXIMUM_DEVICE))
                {
                    yAxisStruct.maximumStruct.MaxUnionData.MaxDeviceInfo = ReadDeviceData(rw);
                }
                else if (floatDataType)
                {
                    yAxisStruct.maximumStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                    yAxisStruct.maximumStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle(); // Extra for float type
                }
                else
                {
                    yAxisStruct.maximumStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                    yAxisStruct.maximumStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt(); // Extra for float type
                }

                // minData and maxData have no device option. They are always value pairs, float or
                // uint according to floatDataType, with the min pair first.
                if (floatDataType)
                {
                    yAxisStruct.minData.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                    yAxisStruct.minData.MinUnionData.FloatMinValue[1] = rw.ReadSingle(); // Extra for float type

                    yAxisStruct.maxData.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                    yAxisStruct.maxData.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle(); // Extra for float type
                }
                else
                {
                    yAxisStruct.minData.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                    yAxisStruct.minData.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt(); // Extra for float type

                    yAxisStruct.maxData.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                    yAxisStruct.maxData.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt(); // Extra for float type
                }

                // LogDataCount is read here, before the scale and label blocks, but it bounds the
                // pen loop that comes after them.
                yAxisStruct.LogDataCount = rw.ReadUInt32();

                // The same floatDataType decides how the scale block's limits are read. The label
                // reader's result is assigned back to yAxisStruct so the label values it filled in
                // are kept.
                ReadYAxisScaleData(rw, yAxisStruct.yAxisScaleDataStruct, floatDataType);
                yAxisStruct = ReadYAxisLabelData(yAxisStruct, rw);

                // Each pen record holds the channel, device number, padding and two flag bytes.
                // StyleType bits then decide, for color, type and size, whether a device record or
                // the fixed-length byte array follows. Example: only filterOn_LINECOLOR set gives
                // a color device record followed by the LineType and LineSize byte arrays.
                yAxisStruct.PenDataStructVTypeList.Clear();
                for (int j = 0; j < yAxisStruct.LogDataCount; j++)
                {
                    PENDATAFORCHANNEL_STRUCT objPenDataStructV = new PENDATAFORCHANNEL_STRUCT(true);
                    objPenDataStructV.ChannelNo = rw.ReadByte();
                    objPenDataStructV.Dummy = rw.ReadByte();
                    objPenDataStructV.DeviceNo = rw.ReadShort();

                    for (int k = 0; k < objPenDataStructV.Dummy1.Length; k++)
                    {
                        objPenDataStructV.Dummy1[k] = rw.ReadByte();
                    }

                    objPenDataStructV.ChannelFlag = rw.ReadByte(); // This is a bit flag
                    objPenDataStructV.StyleType = rw.ReadByte(); // This is a bit flag
                    // corresponding color for device
                    if (BitOperations.GetBitAtPosition((ushort)objPenDataStructV.StyleType, (int)PenDataBitSetter.filterOn_LINECOLOR))
                    {
                        // Pen device records are read through SerializationManager.Default rather
                        // than through this class's own ReadDeviceData.
                        objPenDataStructV.LineColorDevice = SerializationManager.Default.ReadDeviceData(rw);
                    }
                    else
                    {
                        for (int k = 0; k < objPenDataStructV.LineColor.Length; k++)
                        {
                            objPenDataStructV.LineColor[k] = rw.ReadByte();
                        }
                    }
                    // corresponding line type for device
                    if (BitOperations.GetBitAtPosition((ushort)objPenDataStructV.StyleType, (int)PenDataBitSetter.filterOn_LINETYPE))
                    {
                        objPenDataStructV.LineTypeDevice = SerializationManager.Default.ReadDeviceData(rw);
                    }
                    else
                    {
                        for (int k = 0; k < objPenDataStructV.LineType.Length; k++)
                        {
                            objPenDataStructV.LineType[k] = rw.ReadByte();
                        }
                    }
                    // corresponding line size for device
                    if (BitOperations.GetBitAtPosition((ushort)objPenDataStructV.StyleType, (int)PenDataBitSetter.filterOn_LINETHICKNESS))
                    {
                        objPenDataStructV.LineSizeDevice = SerializationManager.Default.ReadDeviceData(rw);
                    }
                    else
                    {
                        for (int k = 0; k < objPenDataStructV.LineSize.Length; k++)
                        {
                            objPenDataStructV.LineSize[k] = rw.ReadByte();
                        }
                    }
                    // display/hide corresponding to device enable/Disable
                    objPenDataStructV.DisplayChannelDevice = SerializationManager.Default.ReadDeviceData(rw);

                    yAxisStruct.PenDataStructVTypeList.Add(objPenDataStructV);
                }
                // The axis name comes after all pen records and is always UTF-8, independent of
                // the label encoding yEnc.
                yAxisStruct.YAxisName = rw.ReadString(Encoding.UTF8);
                yAxesDataStructList.Add(yAxisStruct);
            }
        }

        /// <summary>
        /// Reads the cursor block: fixed settings, then font bytes whose use depends on the font
        /// type, then the cursor line settings, three device records and a trailing int.
        /// </summary>
        void ReadDateTimeCursorData(BinaryReaderEx rw)
        {
            cursorDateAndTimeDataStruct.Totalbyte = rw.ReadShort();
            cursorDateAndTimeDataStruct.DisplayType = rw.ReadByte();
            cursorDateAndTimeDataStruct.DateFormat = rw.ReadByte();
            cursorDateAndTimeDataStruct.TimeFormat = rw.ReadByte();
            cursorDateAndTimeDataStruct.ShowDateAndTimeUnderCursor = rw.ReadByte(); // Default value is for show 

            cursorDateAndTimeDataStruct.Dummy1 = rw.ReadShort(); // For buffer alignment:Firmware

            cursorDateAndTimeDataStruct.Dummy2 = rw.ReadShort(); // For buffer alignment: Firmware
            cursorDateAndTimeDataStruct.Dummy3 = rw.ReadShort(); // For buffer alignment

            cursorDateAndTimeDataStruct.TextColor = rw.ReadByte();
            cursorDateAndTimeDataStruct.BGTextColor = rw.ReadByte();
            cursorDateAndTimeDataStruct.Dummy4 = rw.ReadByte();  // Font info
            cursorDateAndTimeDataStruct.Size = rw.ReadByte();
            cursorDateAndTimeDataStruct.FontType = rw.ReadByte();
            cursorDateAndTimeDataStruct.FontStyle = rw.ReadByte();

            // For an outline font the two bytes are taken as one short into m_byOTFontSize, and
            // HeightMagnify and WidthMagnify are not assigned, so they keep their earlier values.
            // For other fonts the same two bytes go to the magnify fields.
            if (CDCHelpers.Helper.IsOutLineFont(cursorDateAndTimeDataStruct.FontType))
            {
                m_byOTFontSize = rw.ReadShort();   // Dummy 7 and dummy 8
            }
            else
            {
                cursorDateAndTimeDataStruct.HeightMagnify = rw.ReadByte();
                cursorDateAndTimeDataStruct.WidthMagnify = rw.ReadByte();
            }

            cursorDateAndTimeDataStruct.Dummy5 = rw.ReadByte();
            cursorDateAndTimeDataStruct.Align = rw.ReadByte();
            cursorDateAndTimeDataStruct.Dummy6 = rw.ReadByte();
            cursorDateAndTimeDataStruct.Dummy7 = rw.ReadByte();
            cursorDateAndTimeDataStruct.CursorLineType = rw.ReadByte();
            cursorDateAndTimeDataStruct.CursorLineSize = rw.ReadByte();
            cursorDateAndTimeDataStruct.CursorColor = rw.ReadByte();
            cursorDateAndTimeDataStruct.StoreDataAndDateCheck = rw.ReadByte();

            // The three device records follow in this fixed order, and a closing int32 is stored
            // in Dummy8.
            cursorDateAndTimeDataStruct.CursorPositionControlDevice = ReadDeviceData(rw);
            cursorDateAndTimeDataStruct.DataLogDataDevice = ReadDeviceData(rw);
            cursorDateAndTimeDataStruct.DateAndTimeDevice = ReadDeviceData(rw);
            cursorDateAndTimeDataStruct.Dummy8 = rw.ReadInt32(); //Extra
        }

        /// <summary>
        /// The time-stamp block starts directly at padding, with no total-byte or display fields,
        /// and it ends after the font bytes with no device records.
        /// </summary>
        void ReadDateAndTimeStampData(BinaryReaderEx rw)
        {
            dateAndTimeDataStampStruct.Dummy2 = rw.ReadShort(); // For buffer alignment: Firmware
            dateAndTimeDataStampStruct.Dummy3 = rw.ReadShort();

            dateAndTimeDataStampStruct.TextColor = rw.ReadByte();
            dateAndTimeDataStampStruct.BGTextColor = rw.ReadByte();
            dateAndTimeDataStampStruct.Dummy4 = rw.ReadByte();
            dateAndTimeDataStampStruct.Size = rw.ReadByte();
            dateAndTimeDataStampStruct.FontType = rw.ReadByte();
            dateAndTimeDataStampStruct.FontStyle = rw.ReadByte();

            // This branch follows the cursor block's rule: for an outline font one short goes into
            // dateAndTimeDataStampFontType and the magnify fields are left unchanged, otherwise
            // the two bytes are read into them.
            if (CDCHelpers.Helper.IsOutLineFont(dateAndTimeDataStampStruct.FontType))
            {
                dateAndTimeDataStampFontType = rw.ReadShort();   // Dummy 7 and Dumy8
            }
            else
            {
                dateAndTimeDataStampStruct.HeightMagnify = rw.ReadByte();
                dateAndTimeDataStampStruct.WidthMagnify = rw.ReadByte();
            }

            dateAndTimeDataStampStruct.Dummy5 = rw.ReadByte();
            dateAndTimeDataStampStruct.Align = rw.ReadByte();
            dateAndTimeDataStampStruct.Dummy6 = rw.ReadByte();
            dateAndTimeDataStampStruct.Dummy7 = rw.ReadByte();
        }

        /// <summary>
        /// Reads five single-byte settings, then skips padding, then reads the report device and
        /// the X-axis scale and label blocks. YAxisCount is a byte, so 0 to 255 axes, and
        /// ReadYAxesData later loops on it.
        /// </summary>
        void ReadScaleDataRangeStruct(BinaryReaderEx rw)
        {
            advancedDataRangeStruct.Dummy = rw.ReadByte(); // Extra
            advancedDataRangeStruct.ResetAction = rw.ReadByte(); // Extra
            advancedDataRangeStruct.BehaviorDisplay = rw.ReadByte();
            advancedDataRangeStruct.NoOfDisplayDateAndTime = rw.ReadByte(); // Extra
            advancedDataRangeStruct.YAxisCount = rw.ReadByte();

            // These bytes are read and discarded. Only the length of Dummy1 is used, and its
            // contents are left as they were.
            for (int i = 0; i < advancedDataRangeStruct.Dummy1.Length; i++)
            {
                rw.ReadByte(); // 1-11 Extra
            }

            reportDeviceStruct = ReadDeviceData(rw);

            ReadXAxisScaleData(rw);
            ReadXAxisLabelData(rw);
        }

        /// <summary>
        /// Fills yAxis.yAxisLabelDataStruct, then the label text, then a font-info block in a new
        /// SCALEDATA2_STRUCT that is appended to fontInfoYStruct. It returns yAxis so the caller
        /// keeps the updated label. Dummy6 and Dummy7 are read as two bytes for every font type
        /// here, while the X-axis writer puts a short 16 in that slot for outline fonts.
        /// </summary>
        YAXIS_STRUCT ReadYAxisLabelData(YAXIS_STRUCT yAxis, BinaryReaderEx rw)
        {
            yAxis.yAxisLabelDataStruct.TotalByte = rw.ReadShort();
            yAxis.yAxisLabelDataStruct.DisplayPosition = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Justification = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[0] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[1] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[2] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.ArrDummy[3] = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy1 = rw.ReadShort();
            yAxis.yAxisLabelDataStruct.Dummy2 = rw.ReadShort();
            yAxis.yAxisLabelDataStruct.LabelColor = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy3 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy4 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Size = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.FontType = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy5 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy6 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy7 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy8 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy9 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Rotation = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy10 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.SwitchLanguage = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.Dummy11 = rw.ReadByte();
            yAxis.yAxisLabelDataStruct.TextID = rw.ReadShort();

            // The encoding comes from the label's font type through its language index.
            // Encoding.GetEncoding throws if the name is not a known encoding. Because yEnc is a
            // field, after ReadYAxesData it holds the encoding of the last axis read.
            int text_LangIndex = CDCHelpers.Helper.GetFontIndexByFontType(yAxis.yAxisLabelDataStruct.FontType);
            yEnc = Encoding.GetEncoding(CDCHelpers.Helper.GetEncodingNameByLanguage(text_LangIndex));
            yAxis.yAxisLabelText = rw.ReadString(yEnc);

            // This is For FontInfo

            SCALEDATA2_STRUCT _2Struct = new SCALEDATA2_STRUCT(true);

            _2Struct.Dummy1 = rw.ReadShort();
            _2Struct.Dummy2 = rw.ReadShort();

            _2Struct.ColorId = rw.ReadByte();
            _2Struct.Dummy3 = rw.ReadByte();
            _2Struct.Dummy4 = rw.ReadByte();
            _2Struct.Size = rw.ReadByte();
            _2Struct.fontType = rw.ReadByte();

            _2Struct.Style = rw.ReadByte();

            // If it is an outline font, the values of these items (HeightMagnify, WidthMagnify) are unavailable (= 0)
            if (CDCHelpers.Helper.IsOutLineFont(_2Struct.fontType))
            {
                // AxisNo read earlier from the stream is used as the index into
                // yAxisOutlineFontSizeIndex, and the short is widened to int. HightMagnify and
                // WidthMagnify then keep the values set by the SCALEDATA2_STRUCT(true)
                // constructor.
                yAxisOutlineFontSizeIndex[yAxis.AxisNo] = (int)rw.ReadShort();
            }
            else
            {
                _2Struct.HightMagnify = rw.ReadByte();
                _2Struct.WidthMagnify = rw.ReadByte();
            }

            _2Struct.Dummy5 = rw.ReadByte();

            _2Struct.AlignText = rw.ReadByte();
            _2Struct.Rotation = rw.ReadByte();

            _2Struct.Dummy6 = rw.ReadByte();
            _2Struct.FloatingDigits = rw.ReadByte();
            _2Struct.Digits = rw.ReadByte();
            _2Struct.SuppressZeros = rw.ReadByte();
            _2Struct.DateFormat = rw.ReadByte();
            _2Struct.TimeFormat = rw.ReadByte();

            // The length of ArrDummy7 decides how many trailing bytes the block consumes, and it
            // must match the writer's array length.
            for (int i = 0; i < _2Struct.ArrDummy7.Length; i++)
            {
                _2Struct.ArrDummy7[i] = rw.ReadByte();
            }

            fontInfoYStruct.Add(_2Struct);
            return yAxis;
        }

        /// <summary>
        /// Reads a scale block into the given struct, with bitForDataType choosing singles or
        /// uints. The max pair is read before the min pair, which is the reverse of the
        /// min-then-max order of the axis limits in ReadYAxesData. Example: true reads four singles
        /// in the order max[0], max[1], min[0], min[1].
        /// </summary>
        void ReadYAxisScaleData(BinaryReaderEx rw, SCALEDATA_STRUCT yAxisScaleDataStruct, bool bitForDataType)
        {
            yAxisScaleDataStruct.TotalByte = rw.ReadShort();
            yAxisScaleDataStruct.DisplayScale = rw.ReadByte();
            yAxisScaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            yAxisScaleDataStruct.NoOfSubDivision = rw.ReadByte();
            yAxisScaleDataStruct.ScaleColor = rw.ReadByte();
            yAxisScaleDataStruct.TextSize = rw.ReadByte();
            yAxisScaleDataStruct.RevisionNo = rw.ReadByte();

            if (bitForDataType)
            {
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0] = rw.ReadSingle();
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[1] = rw.ReadSingle();
                yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0] = rw.ReadSingle();
                yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[1] = rw.ReadSingle();
            }
            else
            {
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
                yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
                yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
                yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
            }

            // The block closes with grid type, grid color, label count and one alignment byte, the
            // same four trailing fields that WriteXAxisScaleData emits.
            yAxisScaleDataStruct.GridType = rw.ReadByte();
            yAxisScaleDataStruct.GridColor = rw.ReadByte();
            yAxisScaleDataStruct.NoOfLabel = rw.ReadByte();
            yAxisScaleDataStruct.Dummy2 = rw.ReadByte();
        }
        #endregion // V3Format Serialize
    }
}
