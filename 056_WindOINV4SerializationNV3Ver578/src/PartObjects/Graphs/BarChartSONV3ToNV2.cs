/*
 * Parses a bar chart part from a binary stream into the structures inherited from BarChartSOBase,
 * one section at a time in the byte order of the record: base header, header, action data, flange,
 * per-graph data, scale and label. ReadData is the only public method that reads, and it fixes
 * that order, because each reader starts where the previous one stopped. A range-type bit found
 * during the action data pass is carried into the scale pass, where it clears the scale limits.
 * Some fields are read and then overwritten. A second scale block that the stream does not contain
 * is filled with constants and counted into the scale size.
 */
using System.Text; 
using System.Runtime.InteropServices;
using WindLDR.Globals;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects; 
using WindOINV3.ProjectDB;
using WindOINV3.CDC;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Graphs
{
    /// <summary>
    /// Reads a bar chart part record into the structures and fields inherited from BarChartSOBase;
    /// the parameterless constructor does nothing, so all state comes from ReadData.
    /// </summary>
    public class BarChartSONV3ToNV2 : BarChartSOBase
    {
        private const byte FONT_SIZE_8X16 = 2;
        private const byte ALIGN_TEXT_CENTERCENTER = 17;
        /// <summary>
        /// Digits and floating digits for the constant scale block, which has no source bytes to
        /// take them from.
        /// </summary>
        private const int DIGITS_DEFAULT_VALUE = 6;
        private const int FLOATING_DIGITS_DEFAULT_VALUE = 3;

        public BarChartSONV3ToNV2()
        {
        }

        /// <summary>
        /// Each Read call consumes its own section and leaves the reader at the next one, so
        /// reordering these calls would misalign every field after the change; rangeTypeFlag starts
        /// false and only ReadActionDataRangeData can set it.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            ReadBaseHeaderRangeData(rw);
            ReadHeaderRangeData(rw);
            bool rangeTypeFlag = false;
            ReadActionDataRangeData(rw, ref rangeTypeFlag);
            ReadFlangeData(rw);
            ReadGraphData(rw);
            ReadScaleData(rw, rangeTypeFlag);
        }

        private void ReadBaseHeaderRangeData(BinaryReaderEx rw)
        {
            // The dummy ints are still read so that the position is aligned when ReadTriggerData
            // takes over.
            baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
            baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();
            baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
            baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();

            ReadTriggerData(ref rw);
        }

        private void ReadHeaderRangeData(BinaryReaderEx rw)
        {
            headerRangeStruct.HeaderSize = rw.ReadByte();
            headerRangeStruct.PartID = rw.ReadByte();
            headerRangeStruct.PartNo = rw.ReadShort();
            headerRangeStruct.CurrentMode = rw.ReadShort();
            headerRangeStruct.RevisionNo = rw.ReadShort();
            headerRangeStruct.Dummy = rw.ReadByte();
            // The three padding bytes are consumed only to reach the two strings at the right
            // position.
            headerRangeStruct.ArrDummy[0] = rw.ReadByte();
            headerRangeStruct.ArrDummy[1] = rw.ReadByte();
            headerRangeStruct.ArrDummy[2] = rw.ReadByte();
            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();
        }

        /// <summary>
        /// Several values in this section change length depending on flag bits read earlier in the
        /// same section; rangeTypeFlag is handed back through ref for ReadScaleData.
        /// </summary>
        private void ReadActionDataRangeData(BinaryReaderEx rw, ref bool rangeTypeFlag)
        {
            actionDataRange1Struct.FlangeDataPtr = rw.ReadInt32();
            actionDataRange1Struct.Dummy2 = rw.ReadInt32();
            actionDataRange1Struct.AdvanceDataPtr = rw.ReadInt32();
            actionDataRange1Struct.Dummy3 = rw.ReadInt32();
            actionDataRange1Struct.Dummy4 = rw.ReadByte();
            actionDataRange1Struct.Dummy5 = rw.ReadByte();
            actionDataRange1Struct.LayerFlg = rw.ReadByte();
            actionDataRange1Struct.DataTypeFlag = rw.ReadByte();

            // The range-type flag comes from bit 5 of the byte PeekByte returns for offset 36; the
            // next value taken from the reader is GraphNo.
            byte bData = rw.PeekByte(36);
            rangeTypeFlag = BitOperations.GetBitAtPosition(bData, 5);
            byte dataTypeFlag = actionDataRange1Struct.DataTypeFlag;
            // When the range-type bit is set, bits 0 to 2 of DataTypeFlag are forced on, so max,
            // min and origin below are all read as device data instead of two unsigned values
            // each; other bits keep their stored value.
            if (rangeTypeFlag)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 0, true);
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 1, true);
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 2, true);
            }
            actionDataRange1Struct.DataTypeFlag = dataTypeFlag;

            actionDataRange1Struct.GraphNo = rw.ReadByte();
            actionDataRange1Struct.GraphType = rw.ReadByte();
            actionDataRange1Struct.DataType = rw.ReadByte();
            actionDataRange1Struct.PlateColor = rw.ReadByte();
            // Bit 1 selects the format of max, bit 0 that of min and bit 2 that of origin, while
            // the stream order stays max, min, origin; for example DataTypeFlag 0x02 reads max
            // through ReadDeviceData and reads min and origin as two unsigned values each.
            bool lowValFloatFlag = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataTypeFlag, 0);
            bool highValFloatFlag = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataTypeFlag, 1);
            bool originValFloatFlag = BitOperations.GetBitAtPosition(actionDataRange1Struct.DataTypeFlag, 2);
            if (highValFloatFlag)
            {
                actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt();
                actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt();
            }
            if (lowValFloatFlag)
            {
                actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt();
                actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt();
            }
            if (originValFloatFlag)
            {
                actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0] = rw.ReadUInt();
                actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[1] = rw.ReadUInt();
            }
            actionDataRange1Struct.GraphPointX1 = rw.ReadShort();
            actionDataRange1Struct.GraphPointY1 = rw.ReadShort();
            actionDataRange1Struct.GraphPointX2 = rw.ReadShort();
            actionDataRange1Struct.GraphPointY2 = rw.ReadShort();

            actionDataRange1Struct.SetMaxMinRptBlink = rw.ReadByte();
            actionDataRange1Struct.PasswordGroup = rw.ReadByte();
            actionDataRange1Struct.ArrDummy[0] = rw.ReadByte();
            actionDataRange1Struct.ArrDummy[1] = rw.ReadByte();
            // Bit 2 of SetMaxMinRptBlink chooses the format of the max and min unions together:
            // device data for both, or two unsigned values for each.
            if (BitOperations.GetBitAtPosition(actionDataRange1Struct.SetMaxMinRptBlink, 2))
            {
                actionDataRange1Struct.MaxUnion.MaxDeviceInfo = ReadDeviceData(rw);
                actionDataRange1Struct.MinUnion.MinDeviceInfo = ReadDeviceData(rw);
            }
            else
            {
                actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0] = rw.ReadUInt();
                actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1] = rw.ReadUInt();
                actionDataRange1Struct.MinUnion.NonFloatMinVal[0] = rw.ReadUInt();
                actionDataRange1Struct.MinUnion.NonFloatMinVal[1] = rw.ReadUInt();
            }

            // The report device, bar spacing and graph height close the action data, and
            // ReadFlangeData expects the reader to be past them.
            reportDeviceStruct = ReadDeviceData(rw);
            actionDataRange2Struct.SpaceBetweenBars = rw.ReadShort();
            actionDataRange2Struct.GraphHeight = rw.ReadShort();
        }

        private void ReadFlangeData(BinaryReaderEx rw)
        {
            flangeDataStruct.StructureSize = rw.ReadByte();
            flangeDataStruct.ArrDummy[0] = rw.ReadByte();
            flangeDataStruct.ArrDummy[1] = rw.ReadByte();
            flangeDataStruct.ArrDummy[2] = rw.ReadByte();
            flangeDataStruct.Width = rw.ReadShort();
            flangeDataStruct.Height = rw.ReadShort();
            flangeDataStruct.PartsLibraryID = rw.ReadShort();
            flangeDataStruct.ArrDummy2[0] = rw.ReadShort();
            flangeDataStruct.KindOFFLibrary = rw.ReadByte();
            flangeDataStruct.KindONLibrary = rw.ReadByte();
            flangeDataStruct.OffLibraryNo = rw.ReadByte();
            flangeDataStruct.OnLibraryNo = rw.ReadByte();

            // ReadLayerData receives the off and on library numbers just read, so they must be
            // read before this call.
            ReadLayerData(ref rw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        }

        private void ReadGraphData(BinaryReaderEx rw)
        {
            // The three lists are recreated on each call, so any earlier contents are discarded.
            lstGraphData1Struct = new System.Collections.Generic.List<GRAPHDATA1_STRUCT>();
            lstReferenceDevice = new System.Collections.Generic.List<DEVICE_STRUCT>();
            lstGraphData2Struct = new System.Collections.Generic.List<GRAPHDATA2_STRUCT>();
            // Each iteration handles one graph and adds exactly one entry to every list, so index
            // i in the three lists refers to the same graph; a GraphNo of 0 leaves all three empty
            // and reads nothing.
            for (int i = 0; i < actionDataRange1Struct.GraphNo; i++)
            {
                GRAPHDATA1_STRUCT graphData1Struct = new GRAPHDATA1_STRUCT(true);
                graphData1Struct.StructureSize = rw.ReadByte();
                graphData1Struct.ArrDummy[0] = rw.ReadByte();
                graphData1Struct.ArrDummy[1] = rw.ReadByte();
                graphData1Struct.ArrDummy[2] = rw.ReadByte();
                lstGraphData1Struct.Add(graphData1Struct);
                lstReferenceDevice.Add(ReadDeviceData(rw));
                GRAPHDATA2_STRUCT graphData2Struct = new GRAPHDATA2_STRUCT(true);
                graphData2Struct.DisplayPointX = rw.ReadShort();
                graphData2Struct.DisplayPointY = rw.ReadShort();
                graphData2Struct.NormalFgColor = rw.ReadByte();
                graphData2Struct.NormalBgColor = rw.ReadByte();
                graphData2Struct.Dummy1 = rw.ReadByte();
                graphData2Struct.NormalPattern = rw.ReadByte();
                graphData2Struct.Dummy1Struct = rw.ReadUInt();
                graphData2Struct.DataOverFgColor = rw.ReadByte();
                graphData2Struct.DataOverBgColor = rw.ReadByte();
                graphData2Struct.Dummy2 = rw.ReadByte();
                graphData2Struct.DataOverPattern = rw.ReadByte();
                graphData2Struct.Dummy2Struct = rw.ReadUInt();
                lstGraphData2Struct.Add(graphData2Struct);
            }
        }

        /// <summary>
        /// rangeTypeFlag is the value produced by ReadActionDataRangeData in the same ReadData
        /// pass.
        /// </summary>
        private void ReadScaleData(BinaryReaderEx rw, bool rangeTypeFlag)
        {
            scaleDataStruct.TotalByte = rw.ReadShort();
            scaleDataStruct.DisplayScale = rw.ReadByte();
            scaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            scaleDataStruct.NoOfSubDivision = rw.ReadByte();
            scaleDataStruct.ScaleColor = rw.ReadByte();
            scaleDataStruct.TextSize = rw.ReadByte();
            // RevisionNo is read only to advance the stream, then replaced by 1.
            scaleDataStruct.RevisionNo = rw.ReadByte();
            scaleDataStruct.RevisionNo = 1;
            scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
            scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();
            scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
            scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
            // The scale limits are always read so that the position stays correct, and they are
            // cleared to zero when the action data set the range-type bit.
            if (rangeTypeFlag)
            {
                scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = 0;
                scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = 0;
                scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = 0;
                scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = 0;
            }
            scaleDataStruct.GridType = rw.ReadByte();
            scaleDataStruct.GridColor = rw.ReadByte();
            scaleDataStruct.NoOfLabel = rw.ReadByte();
            scaleDataStruct.Dummy2 = rw.ReadByte();

            // Label data follows the scale fields directly in the stream and is read before the
            // constant block below, which consumes no bytes.
            ReadLabelData(rw);

            #region Resolve From BinaryId (8X16) ScaleData-2, Fixed Values

            // Every field of scaleData2Struct is set from constants rather than from the reader,
            // because the source record has no bytes for this block.
            scaleData2Struct.Dummy1 = 0;// fixed = 0
            scaleData2Struct.Dummy2 = 0;// fixed = 0
            scaleData2Struct.ColorId = 0;// WHITE = 0 
            scaleData2Struct.Dummy3 = 0xF8;
            scaleData2Struct.Dummy4 = 0;// fixed = 0
            scaleData2Struct.Size = 2;// FONT_SIZE_8X16 = 2
            scaleData2Struct.FontType = 1;// Font_8X16
            scaleData2Struct.Style = 0;// Normal
            scaleData2Struct.HightMagnify = 0;// fixed = 0
            scaleData2Struct.WidthMagnify = 1;// fixed = 1
            scaleData2Struct.Dummy5 = 0;// fixed = 0
            scaleData2Struct.AlignText = ALIGN_TEXT_CENTERCENTER;// Center-Center = 17
            scaleData2Struct.Rotation = 0;// No rotation
            scaleData2Struct.Dummy6 = 0;// fixed = 0
            scaleData2Struct.FloatingDigits = FLOATING_DIGITS_DEFAULT_VALUE;// default = 3
            scaleData2Struct.Digits = DIGITS_DEFAULT_VALUE;// default = 6
            scaleData2Struct.SuppressZeros = 0; // fixed = 0
            scaleData2Struct.Dummy7 = 0;// fixed = 0
            scaleData2Struct.Dummy8 = 0; //No 4Byte in previous version so putting it to 0;

            // TotalByte grows by the marshaled size of each field set above, so the scale size
            // covers the added block; the sum depends on each field's declared type and is cast to
            // short before it is added.
            scaleDataStruct.TotalByte +=
                (short)(Marshal.SizeOf(scaleData2Struct.Dummy1) + Marshal.SizeOf(scaleData2Struct.Dummy2) +
                Marshal.SizeOf(scaleData2Struct.ColorId) + Marshal.SizeOf(scaleData2Struct.Dummy3) +
                Marshal.SizeOf(scaleData2Struct.Dummy4) + Marshal.SizeOf(scaleData2Struct.Size) +
                Marshal.SizeOf(scaleData2Struct.FontType) + Marshal.SizeOf(scaleData2Struct.Style) +
                Marshal.SizeOf(scaleData2Struct.HightMagnify) + Marshal.SizeOf(scaleData2Struct.WidthMagnify) +
                Marshal.SizeOf(scaleData2Struct.Dummy5) + Marshal.SizeOf(scaleData2Struct.AlignText) +
                Marshal.SizeOf(scaleData2Struct.Rotation) + Marshal.SizeOf(scaleData2Struct.Dummy6) +
                Marshal.SizeOf(scaleData2Struct.FloatingDigits) + Marshal.SizeOf(scaleData2Struct.Digits) +
                Marshal.SizeOf(scaleData2Struct.SuppressZeros) + Marshal.SizeOf(scaleData2Struct.Dummy7) +
                Marshal.SizeOf(scaleData2Struct.Dummy8));
            #endregion
        }

        /// <summary>
        /// Called by ReadScaleData right after the grid and label-count bytes.
        /// </summary>
        private void ReadLabelData(BinaryReaderEx rw)
        {
            labelDataStruct.TotalByte = rw.ReadShort();
            labelDataStruct.DisplayPosition = rw.ReadByte();
            labelDataStruct.Justification = rw.ReadByte();
            // Justification is read to keep the reader aligned and is then forced to 1.
            labelDataStruct.Justification = 1;// LEFT alignment, not used in PC Button (Hardcoding as per static value)
            labelDataStruct.ArrDummy[0] = rw.ReadByte();
            labelDataStruct.ArrDummy[1] = rw.ReadByte();
            labelDataStruct.ArrDummy[2] = rw.ReadByte();
            labelDataStruct.ArrDummy[3] = rw.ReadByte();
            labelDataStruct.Dummy1 = rw.ReadShort();
            labelDataStruct.Dummy2 = rw.ReadShort();
            labelDataStruct.LabelColor = rw.ReadByte();
            labelDataStruct.Dummy3 = rw.ReadByte();
            labelDataStruct.Dummy4 = rw.ReadByte();
            labelDataStruct.Size = rw.ReadByte();
            labelDataStruct.FontType = rw.ReadByte();
            labelDataStruct.Dummy5 = rw.ReadByte();
            labelDataStruct.Dummy6 = rw.ReadByte();
            labelDataStruct.Dummy7 = rw.ReadByte();
            labelDataStruct.Dummy8 = rw.ReadByte();
            labelDataStruct.Dummy9 = rw.ReadByte();
            labelDataStruct.Rotation = rw.ReadByte();
            labelDataStruct.Dummy10 = rw.ReadByte();
            labelDataStruct.SwitchLanguage = rw.ReadByte();
            labelDataStruct.Dummy11 = rw.ReadByte();
            labelDataStruct.TextID = rw.ReadShort();
            // The label string's encoding depends on the font: FontType, read above, maps to a
            // font index for the bar chart entity, that index maps to an encoding name, and the
            // text is decoded with that encoding; if the name is not a known encoding,
            // Encoding.GetEncoding throws before labelText is read.
            int fontCount = ConfigurationDataBase.Default.GetFontIndex(labelDataStruct.FontType, eEntityType.ENTY_FT_BARCHART);
            enc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage((int)fontCount));
            labelText = rw.ReadString(enc);
        }
    }
}
