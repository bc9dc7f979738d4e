/*
 * Reads, sizes and writes the binary record of a bar-chart part, so that a record stored in either
 * the pre-1.8.0 or the 1.8.0 layout is always written back in the 1.8.0 layout. The version string
 * captured at construction picks the reading path and, inside WriteActionDataRange1Struct, which
 * of the two action-range structs supplies each value. WriteData emits the sections in the order
 * ReadDataRange reads them. Seven private bit fields are refreshed while the action range is read
 * or written and are then reused for the scale values, so the action range must be handled before
 * the advanced range in each pass. GetSize also recomputes the two data pointers the writer emits,
 * so the written offsets are those from the last GetSize call, or the values read if GetSize has
 * not run since.
 */
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.ProjectDB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Bar-chart part converter for layouts on either side of version 1.8.0. The version captured
    /// at construction decides which struct is the source. Records older than 1.8.0 go through the
    /// base reader and keep actionDataRange1Struct. Newer records are parsed here straight into
    /// actionDataRange1StructNew, which already has the 1.8.0 password and padding fields.
    /// </summary>
    public class BarChartSOBaseV180 : BarChartSOBase
    {
        #region Public Variables

        /// <summary>
        /// Holds the 1.8.0-style action range. On the new-layout path it is the only copy. On the
        /// older path only GraphNo, the password display group, the two data pointers and Dummy6 /
        /// Dummy7 are taken from it when writing.
        /// </summary>
        protected ACTIONDATARANGE1_STRUCT_NEW actionDataRange1StructNew;

        /// <summary>
        /// Version string taken from the serialization manager when the object is built. Every
        /// version branch in this class compares it with 1.8.0, so changing the manager's version
        /// afterwards does not change how this object reads, sizes or writes.
        /// </summary>
        protected string oldVersionNo;

        /// <summary>
        /// Bits 1, 0 and 2 of DataTypeFlag, which govern the max, min and origin slots in that
        /// order. When set, the slot is a device record instead of a float or uint pair.
        /// ReadActionDataRange1Struct refreshes them, and so does each branch of
        /// WriteActionDataRange1Struct.
        /// </summary>
        private bool bit0DataTypeFlag;
        private bool bit1DataTypeFlag;
        private bool bit2DataTypeFlag;

        /// <summary>
        /// Bits 0 to 3 of DataType. Only bits 0, 2 and 3 set with bit 1 clear selects float pairs;
        /// that is a low nibble of 1101, or 13, so 0x0D and 0x1D both give floats. Any other low
        /// nibble, such as 5, gives uint pairs. The scale-data reader and writer reuse these
        /// fields, so the action-range step of the same pass must set them first.
        /// </summary>
        private bool bit0DataType;
        private bool bit1DataType;
        private bool bit2DataType;
        private bool bit3DataType;

        #endregion Public Variables

        #region Constructor

        /// <summary>
        /// The new struct starts from its own initialiser. On the older path, every field that
        /// ReadData does not copy into it keeps that initial value, and Dummy6 and Dummy7 are
        /// written from it as they are.
        /// </summary>
        public BarChartSOBaseV180()
        {
            //init
            actionDataRange1StructNew = new ACTIONDATARANGE1_STRUCT_NEW(true);
            oldVersionNo = SerializationManagerBase.Default.VersionNo;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// The comparison must return IsLess, so a version equal to 1.8.0 takes the else branch
        /// and is parsed by ReadDataRange here.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            //Old version
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                //Read data older than v1.8.0
                base.ReadData(rw);

                //Create ACTIONDATARANGE1_STRUCT_NEW from ACTIONDATARANGE1_STRUCT
                actionDataRange1StructNew.GraphNo = actionDataRange1Struct.GraphNo;

                //Create PasswordGroupDisplay
                ushort passwordGroupDisplay = actionDataRange1StructNew.PasswordGroupDisplay;
                // The current PasswordGroupDisplay, still the initial value from the constructor,
                // is passed by reference along with the old PasswordGroup. Whatever the helper
                // leaves in it becomes the display group that the writer emits for this older
                // record.
                GetDisplayOrInputPasswordGroupID(actionDataRange1Struct.PasswordGroup, ref passwordGroupDisplay);
                actionDataRange1StructNew.PasswordGroupDisplay = passwordGroupDisplay;
            }
            else
            {
                // This path never calls base.ReadData, so actionDataRange1Struct keeps whatever it
                // already held. Only the new struct and the other section fields are filled from
                // the stream.
                ReadDataRange(rw);
            }
        }

        /// <summary>
        /// Reads the sections in exactly the order WriteData writes them: header range, action
        /// range 1, report device, the two spacing shorts, flange and graph data, then the scale,
        /// label and second scale blocks. The action range must come first. It sets the DataType
        /// bits that choose float or uint scale values, and GraphNo, which sets how many graph
        /// entries the flange step reads.
        /// </summary>
        public virtual void ReadDataRange(BinaryReaderEx rw)
        {
            ReadHeaderRange(ref rw);
            ReadActionDataRange1Struct(ref rw);
            this.reportDeviceStruct = ReadDeviceData(rw);

            this.actionDataRange2Struct.SpaceBetweenBars = rw.ReadShort();
            this.actionDataRange2Struct.GraphHeight = rw.ReadShort();

            ReadFlangeAndGraphDataRange(ref rw);
            ReadAdvancedDataRange(ref rw);
        }

        /// <summary>
        /// Fills the base header (two bytes, a short and two ints), then the trigger data, then the
        /// 12 fixed bytes of the header range (1+1+2+2+2+1+3), and finally the part name and
        /// comment strings. Those 12 bytes are the constant 12 that GetSize and both pointer
        /// methods add.
        /// </summary>
        public virtual void ReadHeaderRange(ref BinaryReaderEx rw)
        {
            //BASE_HEADER_RANGE_STRUCT
            this.baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            this.baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
            this.baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();
            this.baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
            this.baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();

            //TRIGGER_DATA
            ReadTriggerData(ref rw);

            //HEADER_RANGE_STRUCT
            this.headerRangeStruct.HeaderSize = rw.ReadByte();
            this.headerRangeStruct.PartID = rw.ReadByte();
            this.headerRangeStruct.PartNo = rw.ReadShort();
            this.headerRangeStruct.CurrentMode = rw.ReadShort();
            this.headerRangeStruct.RevisionNo = rw.ReadShort();
            this.headerRangeStruct.Dummy = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[0] = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[1] = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[2] = rw.ReadByte();

            // The sizing code pads the name to a 4-byte boundary together with Dummy and ArrDummy,
            // while the comment is counted through Get4nAlignedTextLength.
            this.m_sPartsName = rw.ReadString();

            this.m_sComment = rw.ReadString();
        }

        /// <summary>
        /// Parses the 1.8.0 action range straight into the new struct and caches the flag and type
        /// bits. Three value slots follow (max, min, origin), each either a device record or two
        /// 4-byte values. After them come the graph rectangle, the blink byte, Dummy6, the 1.8.0
        /// password display group with its padding, and last the max/min union pair, whose form
        /// depends on bit 2 of SetMaxMinRptBlink.
        /// </summary>
        public virtual void ReadActionDataRange1Struct(ref BinaryReaderEx rw)
        {
            //ACTIONDATARANGE1_STRUCT
            this.actionDataRange1StructNew.FlangeDataPtr = rw.ReadInt32();
            this.actionDataRange1StructNew.Dummy2 = rw.ReadInt32();
            this.actionDataRange1StructNew.AdvanceDataPtr = rw.ReadInt32();
            this.actionDataRange1StructNew.Dummy3 = rw.ReadInt32();
            this.actionDataRange1StructNew.Dummy4 = rw.ReadByte();
            this.actionDataRange1StructNew.Dummy5 = rw.ReadByte();
            this.actionDataRange1StructNew.LayerFlg = rw.ReadByte();
            this.actionDataRange1StructNew.DataTypeFlag = rw.ReadByte();
            this.actionDataRange1StructNew.GraphNo = rw.ReadByte();
            this.actionDataRange1StructNew.GraphType = rw.ReadByte();
            this.actionDataRange1StructNew.DataType = rw.ReadByte();
            this.actionDataRange1StructNew.PlateColor = rw.ReadByte();

            //Get Flag Status and data type of previous data
            this.bit0DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataTypeFlag, 0);
            this.bit1DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataTypeFlag, 1);
            this.bit2DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataTypeFlag, 2);

            // These bits stay in the fields after this method returns. ReadAdvancedDataRange tests
            // the same four DataType bits to decide how to read the scale max and min.
            this.bit0DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 0);
            this.bit1DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 1);
            this.bit2DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 2);
            this.bit3DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 3);

            // Max slot: DataTypeFlag bit 1 takes priority over the data type, so a float DataType
            // still yields a device here when bit 1 is set. Example: DataTypeFlag 0x02 with
            // DataType 0x0D reads a device for max, then float pairs for min and origin.
            if (this.bit1DataTypeFlag)
            {
                this.actionDataRange1StructNew.MaxStruct.MaxData.MaxDeviceInfo = ReadDeviceData(rw);
            }
            else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
            {
                this.actionDataRange1StructNew.MaxStruct.MaxData.FloatMaxVal[0] = rw.ReadSingle();
                this.actionDataRange1StructNew.MaxStruct.MaxData.FloatMaxVal[1] = rw.ReadSingle();
            }
            else
            {
                // Non-float values are kept as raw 32-bit uints, and the writer emits them with
                // WriteUInt, so the bit pattern is carried through without conversion.
                this.actionDataRange1StructNew.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt();
                this.actionDataRange1StructNew.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt();
            }

            // The min slot is governed by bit 0, not bit 1, of DataTypeFlag. Both writer branches
            // use the same mapping, and reading and writing must keep it identical for the byte
            // stream to line up.
            if (this.bit0DataTypeFlag)
            {
                this.actionDataRange1StructNew.MinStruct.MinData.MinDeviceInfo = ReadDeviceData(rw);
            }
            else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
            {
                this.actionDataRange1StructNew.MinStruct.MinData.FloatMinVal[0] = rw.ReadSingle();
                this.actionDataRange1StructNew.MinStruct.MinData.FloatMinVal[1] = rw.ReadSingle();
            }
            else
            {
                this.actionDataRange1StructNew.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt();
                this.actionDataRange1StructNew.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt();
            }

            // The origin slot uses bit 2 of DataTypeFlag, with the same float-or-uint fallback as
            // max and min.
            if (this.bit2DataTypeFlag)
            {
                this.actionDataRange1StructNew.OriginStruct.OriginData.OriginDeviceInfo = ReadDeviceData(rw);
            }
            else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
            {
                this.actionDataRange1StructNew.OriginStruct.OriginData.FloatOriginVal[0] = rw.ReadSingle();
                this.actionDataRange1StructNew.OriginStruct.OriginData.FloatOriginVal[1] = rw.ReadSingle();
            }
            else
            {
                this.actionDataRange1StructNew.OriginStruct.OriginData.NonFloatOriginVal[0] = rw.ReadUInt();
                this.actionDataRange1StructNew.OriginStruct.OriginData.NonFloatOriginVal[1] = rw.ReadUInt();
            }

            this.actionDataRange1StructNew.GraphPointX1 = rw.ReadShort();
            this.actionDataRange1StructNew.GraphPointY1 = rw.ReadShort();
            this.actionDataRange1StructNew.GraphPointX2 = rw.ReadShort();
            this.actionDataRange1StructNew.GraphPointY2 = rw.ReadShort();
            this.actionDataRange1StructNew.SetMaxMinRptBlink = rw.ReadByte();
            this.actionDataRange1StructNew.Dummy6 = rw.ReadByte();

            //v1.8.0 and newer
            this.actionDataRange1StructNew.PasswordGroupDisplay = rw.ReadUShort();
            // PasswordGroupDisplay, read just above, and these two Dummy7 bytes exist only in the
            // 1.8.0 layout. GetActionDataRange1StructNewSize counts them as 2 + 2 bytes.
            this.actionDataRange1StructNew.Dummy7 = new byte[2];
            this.actionDataRange1StructNew.Dummy7 = rw.ReadBytes(2);

            this.actionDataRange1StructNew.ArrDummy[0] = rw.ReadByte();
            this.actionDataRange1StructNew.ArrDummy[1] = rw.ReadByte();

            // When bit 2 of SetMaxMinRptBlink is set, both union values are device records, read
            // max then min, whatever DataType says. Otherwise the same DataType test picks four
            // floats or four uints, max pair first. Example: a blink byte of 0x04 reads two
            // devices even when DataType is 0x0D.
            if (BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.SetMaxMinRptBlink, 2))
            {
                this.actionDataRange1StructNew.MaxUnion.MaxDeviceInfo = ReadDeviceData(rw);
                this.actionDataRange1StructNew.MinUnion.MinDeviceInfo = ReadDeviceData(rw);
            }
            else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
            {
                this.actionDataRange1StructNew.MaxUnion.FloatMaxVal[0] = rw.ReadSingle();
                this.actionDataRange1StructNew.MaxUnion.FloatMaxVal[1] = rw.ReadSingle();
                this.actionDataRange1StructNew.MinUnion.FloatMinVal[0] = rw.ReadSingle();
                this.actionDataRange1StructNew.MinUnion.FloatMinVal[1] = rw.ReadSingle();
            }
            else
            {
                this.actionDataRange1StructNew.MaxUnion.NonFloatMaxVal[0] = rw.ReadUInt();
                this.actionDataRange1StructNew.MaxUnion.NonFloatMaxVal[1] = rw.ReadUInt();
                this.actionDataRange1StructNew.MinUnion.NonFloatMinVal[0] = rw.ReadUInt();
                this.actionDataRange1StructNew.MinUnion.NonFloatMinVal[1] = rw.ReadUInt();
            }
        }

        /// <summary>
        /// Reads the 16 fixed flange bytes (1+3+2+2+2+2+1+1+1+1), the layer data, then one entry
        /// per graph. The three lists are replaced, not appended to, and are kept parallel: index i
        /// in each describes the same bar, and WriteFlangeAndGraphDataRange relies on that when it
        /// indexes all three with one counter.
        /// </summary>
        public virtual void ReadFlangeAndGraphDataRange(ref BinaryReaderEx rw)
        {
            //FLANGE_DATA_STRUCT
            this.flangeDataStruct.StructureSize = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[0] = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[1] = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[2] = rw.ReadByte();
            this.flangeDataStruct.Width = rw.ReadShort();
            this.flangeDataStruct.Height = rw.ReadShort();
            this.flangeDataStruct.PartsLibraryID = rw.ReadShort();
            this.flangeDataStruct.ArrDummy2[0] = rw.ReadShort();
            this.flangeDataStruct.KindOFFLibrary = rw.ReadByte();
            this.flangeDataStruct.KindONLibrary = rw.ReadByte();
            this.flangeDataStruct.OffLibraryNo = rw.ReadByte();
            this.flangeDataStruct.OnLibraryNo = rw.ReadByte();

            // GetSize counts OffLibraryNo and OnLibraryNo layer records of LAYERDATA_STRUCT size,
            // so these two bytes also size the layer section that follows.
            ReadLayerData(ref rw, this.flangeDataStruct.OffLibraryNo, this.flangeDataStruct.OnLibraryNo);

            this.lstGraphData1Struct = new List<GRAPHDATA1_STRUCT>();
            this.lstReferenceDevice = new List<DEVICE_STRUCT>();
            this.lstGraphData2Struct = new List<GRAPHDATA2_STRUCT>();
            // GraphNo was read earlier in ReadActionDataRange1Struct, and a value of zero leaves
            // all three lists empty. Each entry is 4 bytes of GRAPHDATA1, one reference device,
            // then 20 bytes of GRAPHDATA2.
            for (int i = 0; i < this.actionDataRange1StructNew.GraphNo; i++)
            {
                //GRAPHDATA1_STRUCT
                GRAPHDATA1_STRUCT graphData1Struct = new GRAPHDATA1_STRUCT(true);
                graphData1Struct.StructureSize = rw.ReadByte();
                graphData1Struct.ArrDummy[0] = rw.ReadByte();
                graphData1Struct.ArrDummy[1] = rw.ReadByte();
                graphData1Struct.ArrDummy[2] = rw.ReadByte();
                this.lstGraphData1Struct.Add(graphData1Struct);

                // The reference device goes into lstReferenceDevice at the same index as the
                // GRAPHDATA1 entry just added.
                this.lstReferenceDevice.Add(ReadDeviceData(rw));

                //GRAPHDATA2_STRUCT
                GRAPHDATA2_STRUCT graphData2Struct = new GRAPHDATA2_STRUCT(true);
                graphData2Struct.DisplayPointX = rw.ReadShort();
                graphData2Struct.DisplayPointY = rw.ReadShort();
                graphData2Struct.NormalFgColor = rw.ReadByte();
                graphData2Struct.NormalBgColor = rw.ReadByte();
                graphData2Struct.Dummy1 = rw.ReadByte();
                graphData2Struct.NormalPattern = rw.ReadByte();
                // Dummy1Struct and Dummy2Struct are carried as uints and written back unchanged by
                // the writer.
                graphData2Struct.Dummy1Struct = rw.ReadUInt();
                graphData2Struct.DataOverFgColor = rw.ReadByte();
                graphData2Struct.DataOverBgColor = rw.ReadByte();
                graphData2Struct.Dummy2 = rw.ReadByte();
                graphData2Struct.DataOverPattern = rw.ReadByte();
                graphData2Struct.Dummy2Struct = rw.ReadUInt();
                this.lstGraphData2Struct.Add(graphData2Struct);
            }
        }

        /// <summary>
        /// Reads the scale, label and second scale blocks. The choice between floats and uints for
        /// the scale max and min reuses the DataType bits cached by ReadActionDataRange1Struct, so
        /// this method must run after it in the same pass.
        /// </summary>
        public virtual void ReadAdvancedDataRange(ref BinaryReaderEx rw)
        {
            //SCALE_DATA_STRUCT
            this.scaleDataStruct.TotalByte = rw.ReadShort();
            this.scaleDataStruct.DisplayScale = rw.ReadByte();
            this.scaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            this.scaleDataStruct.NoOfSubDivision = rw.ReadByte();
            this.scaleDataStruct.ScaleColor = rw.ReadByte();
            this.scaleDataStruct.TextSize = rw.ReadByte();
            this.scaleDataStruct.RevisionNo = rw.ReadByte();

            // Only two pairs are read here, max then min. Unlike the action range, the scale
            // values have no device option.
            if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
            {
                this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[0] = rw.ReadSingle();
                this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[1] = rw.ReadSingle();

                this.scaleDataStruct.MinStruct.MinData.FloatMinVal[0] = rw.ReadSingle();
                this.scaleDataStruct.MinStruct.MinData.FloatMinVal[1] = rw.ReadSingle();
            }
            else
            {
                this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
                this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();

                this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
            }

            this.scaleDataStruct.GridType = rw.ReadByte();
            this.scaleDataStruct.GridColor = rw.ReadByte();
            this.scaleDataStruct.NoOfLabel = rw.ReadByte();
            this.scaleDataStruct.Dummy2 = rw.ReadByte();

            //LABEL_DATA_STRUCT
            this.labelDataStruct.TotalByte = rw.ReadShort();
            this.labelDataStruct.DisplayPosition = rw.ReadByte();
            this.labelDataStruct.Justification = rw.ReadByte();
            this.labelDataStruct.ArrDummy[0] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[1] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[2] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[3] = rw.ReadByte();
            this.labelDataStruct.Dummy1 = rw.ReadShort();
            this.labelDataStruct.Dummy2 = rw.ReadShort();
            this.labelDataStruct.LabelColor = rw.ReadByte();
            this.labelDataStruct.Dummy3 = rw.ReadByte();
            this.labelDataStruct.Dummy4 = rw.ReadByte();
            this.labelDataStruct.Size = rw.ReadByte();
            this.labelDataStruct.FontType = rw.ReadByte();
            this.labelDataStruct.Dummy5 = rw.ReadByte();
            this.labelDataStruct.Dummy6 = rw.ReadByte();
            this.labelDataStruct.Dummy7 = rw.ReadByte();
            this.labelDataStruct.Dummy8 = rw.ReadByte();
            this.labelDataStruct.Dummy9 = rw.ReadByte();
            this.labelDataStruct.Rotation = rw.ReadByte();
            this.labelDataStruct.Dummy10 = rw.ReadByte();
            this.labelDataStruct.SwitchLanguage = rw.ReadByte();
            this.labelDataStruct.Dummy11 = rw.ReadByte();
            this.labelDataStruct.TextID = rw.ReadShort();

            //LabelText
            int fontTypeIndex = ConfigurationDataBase.Default.GetFontIndex(this.labelDataStruct.FontType, eEntityType.LabelParts);
            // The label text's encoding follows the label's font type: FontType maps to a font
            // index for label parts, and that index to an encoding name. The encoding is kept in
            // enc so that WriteAdvancedDataRange writes the text back with the same encoding.
            this.enc = Encoding.GetEncoding(WindOINV3.CDC.Helper.GetEncodingNameByLanguage(fontTypeIndex));
            this.labelText = rw.ReadString(this.enc);

            //SCALEDATA2_STRUCT
            this.scaleData2Struct.Dummy1 = rw.ReadShort();
            // The second scale block totals 24 bytes: two shorts, sixteen single bytes and a final
            // int. GetSize adds it as the constant 24.
            this.scaleData2Struct.Dummy2 = rw.ReadShort();
            this.scaleData2Struct.ColorId = rw.ReadByte();
            this.scaleData2Struct.Dummy3 = rw.ReadByte();
            this.scaleData2Struct.Dummy4 = rw.ReadByte();
            this.scaleData2Struct.Size = rw.ReadByte();
            this.scaleData2Struct.FontType = rw.ReadByte();
            this.scaleData2Struct.Style = rw.ReadByte();
            this.scaleData2Struct.HightMagnify = rw.ReadByte();
            this.scaleData2Struct.WidthMagnify = rw.ReadByte();
            this.scaleData2Struct.Dummy5 = rw.ReadByte();
            this.scaleData2Struct.AlignText = rw.ReadByte();
            this.scaleData2Struct.Rotation = rw.ReadByte();
            this.scaleData2Struct.Dummy6 = rw.ReadByte();
            this.scaleData2Struct.FloatingDigits = rw.ReadByte();
            this.scaleData2Struct.Digits = rw.ReadByte();
            this.scaleData2Struct.SuppressZeros = rw.ReadByte();
            this.scaleData2Struct.Dummy7 = rw.ReadByte();
            this.scaleData2Struct.Dummy8 = rw.ReadInt32();
        }

        /// <summary>
        /// Older records keep the layer order in the base representation. Newer ones keep it in the
        /// LayerFlg byte that this class writes.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                //Process logic older than v1.8.0
                base.UpdateLayerOrder(layer);
            }
            else
            {
                //Update low version
                actionDataRange1StructNew.LayerFlg = (byte)layer;
            }
        }

        /// <summary>
        /// Mirrors UpdateLayerOrder. On the new path, the stored LayerFlg byte is cast straight
        /// back to the enum, so a byte with no matching enum member is returned as that raw value
        /// without error.
        /// </summary>
        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                return base.GetLayerOrder();
            }
            else
            {
                return (LayerOrderFrontBackBase)actionDataRange1StructNew.LayerFlg;
            }
        }

        #endregion Public Methods

        #region Writing

        /// <summary>
        /// Writes with no version branch at this level, so the output always has the 1.8.0 layout;
        /// only WriteActionDataRange1Struct chooses between the two source structs. That call also
        /// refreshes the DataType bits that WriteAdvancedDataRange depends on, so the two calls
        /// must stay in this order.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            WriteHeaderRange(ref bw);
            WriteActionDataRange1Struct(ref bw);
            // On the new path this is the device ReadDataRange stored; on the older path it is
            // whatever the base reader left in reportDeviceStruct.
            WriteDeviceData(ref bw, this.reportDeviceStruct);

            bw.WriteShort(this.actionDataRange2Struct.SpaceBetweenBars);
            bw.WriteShort(this.actionDataRange2Struct.GraphHeight);

            WriteFlangeAndGraphDataRange(ref bw);
            WriteAdvancedDataRange(ref bw);
        }

        /// <summary>
        /// Exact inverse of ReadHeaderRange. A field added to one must be added to the other at the
        /// same position. If it lies in the header-range block, the constant 12 in GetSize and both
        /// pointer methods changes with it.
        /// </summary>
        public virtual void WriteHeaderRange(ref BinaryWriterEx bw)
        {
            //BASE_HEADER_RANGE_STRUCT
            bw.WriteByte(this.baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.baseHeaderRangeStruct.m_nPartNo);
            bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy1);
            bw.WriteInt(this.baseHeaderRangeStruct.m_iDummy2);

            //TRIGGER_DATA
            WriteTriggerData(ref bw);

            //HEADER_RANGE_STRUCT
            bw.WriteByte(this.headerRangeStruct.HeaderSize);
            bw.WriteByte(this.headerRangeStruct.PartID);
            bw.WriteShort(this.headerRangeStruct.PartNo);
            bw.WriteShort(this.headerRangeStruct.CurrentMode);
            bw.WriteShort(this.headerRangeStruct.RevisionNo);
            bw.WriteByte(this.headerRangeStruct.Dummy);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[0]);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[1]);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[2]);

            bw.WriteString(this.m_sPartsName);

            bw.WriteString(this.m_sComment);
        }

        public virtual void WriteActionDataRange1Struct(ref BinaryWriterEx bw)
        {
            // For older sources, most fields come from the older struct filled by the base reader.
            // The pointers come from the new struct because GetSize updates them there, and
            // GraphNo and the password display group because ReadData copied them there.
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                //Save with low version
                bw.WriteInt(this.actionDataRange1StructNew.FlangeDataPtr);
                bw.WriteInt(this.actionDataRange1Struct.Dummy2);
                bw.WriteInt(this.actionDataRange1StructNew.AdvanceDataPtr);
                bw.WriteInt(this.actionDataRange1Struct.Dummy3);
                bw.WriteByte(this.actionDataRange1Struct.Dummy4);
                bw.WriteByte(this.actionDataRange1Struct.Dummy5);
                bw.WriteByte(this.actionDataRange1Struct.LayerFlg);
                bw.WriteByte(this.actionDataRange1Struct.DataTypeFlag);
                bw.WriteByte(this.actionDataRange1StructNew.GraphNo);
                bw.WriteByte(this.actionDataRange1Struct.GraphType);
                bw.WriteByte(this.actionDataRange1Struct.DataType);
                bw.WriteByte(this.actionDataRange1Struct.PlateColor);

                //Get Flag Status and data type of previous data
                this.bit0DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataTypeFlag, 0);
                this.bit1DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataTypeFlag, 1);
                this.bit2DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataTypeFlag, 2);

                // Recomputed here from the older struct, because on this path ReadData went
                // through the base reader and never set these fields. WriteAdvancedDataRange
                // reuses them later in the same WriteData call.
                this.bit0DataType = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 0);
                this.bit1DataType = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 1);
                this.bit2DataType = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 2);
                this.bit3DataType = BitOperations.GetBitAtPosition(this.actionDataRange1Struct.DataType, 3);

                if (this.bit1DataTypeFlag)
                {
                    WriteDeviceData(ref bw, this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[1]);
                }

                if (this.bit0DataTypeFlag)
                {
                    WriteDeviceData(ref bw, this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[1]);
                }

                if (this.bit2DataTypeFlag)
                {
                    WriteDeviceData(ref bw, this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[1]);
                }

                bw.WriteShort(this.actionDataRange1Struct.GraphPointX1);
                bw.WriteShort(this.actionDataRange1Struct.GraphPointY1);
                bw.WriteShort(this.actionDataRange1Struct.GraphPointX2);
                bw.WriteShort(this.actionDataRange1Struct.GraphPointY2);
                bw.WriteByte(this.actionDataRange1Struct.SetMaxMinRptBlink);
                // Dummy6 comes from the new struct even on this path. ReadData does not set it for
                // older records, so it holds whatever the new struct has.
                bw.WriteByte(this.actionDataRange1StructNew.Dummy6);

                //v1.8.0 and newer
                bw.WriteUShort(this.actionDataRange1StructNew.PasswordGroupDisplay);
                // The older record has no password display group or Dummy7, so both come from the
                // new struct. The display group was converted from the old PasswordGroup in
                // ReadData.
                bw.Write(this.actionDataRange1StructNew.Dummy7);

                bw.WriteByte(this.actionDataRange1Struct.ArrDummy[0]);
                bw.WriteByte(this.actionDataRange1Struct.ArrDummy[1]);

                // The union form follows bit 2 of the older struct's SetMaxMinRptBlink, the same
                // byte written a few lines above, so a reader of the output makes the same choice.
                if (BitOperations.GetBitAtPosition(this.actionDataRange1Struct.SetMaxMinRptBlink, 2))
                {
                    WriteDeviceData(ref bw, this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo);
                    WriteDeviceData(ref bw, this.actionDataRange1Struct.MinUnion.MinDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MaxUnion.FloatMaxVal[1]);
                    bw.WriteFloat(this.actionDataRange1Struct.MinUnion.FloatMinVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MinUnion.FloatMinVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1]);
                    bw.WriteUInt(this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MinUnion.NonFloatMinVal[1]);
                }
            }
            else
            {
                //Save with new version
                bw.WriteInt(this.actionDataRange1StructNew.FlangeDataPtr);
                // Every field here comes from the new struct, written in the same order
                // ReadActionDataRange1Struct read it. The two pointers hold the values from the
                // last GetSize call, or the values read if GetSize has not run.
                bw.WriteInt(this.actionDataRange1StructNew.Dummy2);
                bw.WriteInt(this.actionDataRange1StructNew.AdvanceDataPtr);
                bw.WriteInt(this.actionDataRange1StructNew.Dummy3);
                bw.WriteByte(this.actionDataRange1StructNew.Dummy4);
                bw.WriteByte(this.actionDataRange1StructNew.Dummy5);
                bw.WriteByte(this.actionDataRange1StructNew.LayerFlg);
                bw.WriteByte(this.actionDataRange1StructNew.DataTypeFlag);
                bw.WriteByte(this.actionDataRange1StructNew.GraphNo);
                bw.WriteByte(this.actionDataRange1StructNew.GraphType);
                bw.WriteByte(this.actionDataRange1StructNew.DataType);
                bw.WriteByte(this.actionDataRange1StructNew.PlateColor);

                //Get Flag Status and data type of previous data
                this.bit0DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataTypeFlag, 0);
                this.bit1DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataTypeFlag, 1);
                this.bit2DataTypeFlag = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataTypeFlag, 2);

                // Recomputed from the new struct, so a DataType or DataTypeFlag changed since
                // reading is honoured both here and in WriteAdvancedDataRange.
                this.bit0DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 0);
                this.bit1DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 1);
                this.bit2DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 2);
                this.bit3DataType = BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.DataType, 3);

                if (this.bit1DataTypeFlag)
                {
                    WriteDeviceData(ref bw, this.actionDataRange1StructNew.MaxStruct.MaxData.MaxDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1StructNew.MaxStruct.MaxData.FloatMaxVal[0]);
                    bw.WriteFloat(this.actionDataRange1StructNew.MaxStruct.MaxData.FloatMaxVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1StructNew.MaxStruct.MaxData.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.actionDataRange1StructNew.MaxStruct.MaxData.NonFloatMaxVal[1]);
                }

                if (this.bit0DataTypeFlag)
                {
                    WriteDeviceData(ref bw, this.actionDataRange1StructNew.MinStruct.MinData.MinDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1StructNew.MinStruct.MinData.FloatMinVal[0]);
                    bw.WriteFloat(this.actionDataRange1StructNew.MinStruct.MinData.FloatMinVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1StructNew.MinStruct.MinData.NonFloatMinVal[0]);
                    bw.WriteUInt(this.actionDataRange1StructNew.MinStruct.MinData.NonFloatMinVal[1]);
                }

                if (this.bit2DataTypeFlag)
                {
                    WriteDeviceData(ref bw, this.actionDataRange1StructNew.OriginStruct.OriginData.OriginDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1StructNew.OriginStruct.OriginData.FloatOriginVal[0]);
                    bw.WriteFloat(this.actionDataRange1StructNew.OriginStruct.OriginData.FloatOriginVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1StructNew.OriginStruct.OriginData.NonFloatOriginVal[0]);
                    bw.WriteUInt(this.actionDataRange1StructNew.OriginStruct.OriginData.NonFloatOriginVal[1]);
                }

                bw.WriteShort(this.actionDataRange1StructNew.GraphPointX1);
                bw.WriteShort(this.actionDataRange1StructNew.GraphPointY1);
                bw.WriteShort(this.actionDataRange1StructNew.GraphPointX2);
                bw.WriteShort(this.actionDataRange1StructNew.GraphPointY2);
                bw.WriteByte(this.actionDataRange1StructNew.SetMaxMinRptBlink);
                bw.WriteByte(this.actionDataRange1StructNew.Dummy6);

                //v1.8.0 and newer
                bw.WriteUShort(this.actionDataRange1StructNew.PasswordGroupDisplay);
                bw.Write(this.actionDataRange1StructNew.Dummy7);

                bw.WriteByte(this.actionDataRange1StructNew.ArrDummy[0]);
                bw.WriteByte(this.actionDataRange1StructNew.ArrDummy[1]);

                if (BitOperations.GetBitAtPosition(this.actionDataRange1StructNew.SetMaxMinRptBlink, 2))
                {
                    WriteDeviceData(ref bw, this.actionDataRange1StructNew.MaxUnion.MaxDeviceInfo);
                    WriteDeviceData(ref bw, this.actionDataRange1StructNew.MinUnion.MinDeviceInfo);
                }
                else if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
                {
                    bw.WriteFloat(this.actionDataRange1StructNew.MaxUnion.FloatMaxVal[0]);
                    bw.WriteFloat(this.actionDataRange1StructNew.MaxUnion.FloatMaxVal[1]);
                    bw.WriteFloat(this.actionDataRange1StructNew.MinUnion.FloatMinVal[0]);
                    bw.WriteFloat(this.actionDataRange1StructNew.MinUnion.FloatMinVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1StructNew.MaxUnion.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.actionDataRange1StructNew.MaxUnion.NonFloatMaxVal[1]);
                    bw.WriteUInt(this.actionDataRange1StructNew.MinUnion.NonFloatMinVal[0]);
                    bw.WriteUInt(this.actionDataRange1StructNew.MinUnion.NonFloatMinVal[1]);
                }
            }
        }

        /// <summary>
        /// Loops over lstGraphData1Struct.Count rather than GraphNo. GetSize and the advanced
        /// pointer size this section by GraphNo, so when bars are added or removed, the list count
        /// and GraphNo have to move together for the sizes to match what is written.
        /// </summary>
        public virtual void WriteFlangeAndGraphDataRange(ref BinaryWriterEx bw)
        {
            //FLANGE_DATA_STRUCT
            bw.WriteByte(this.flangeDataStruct.StructureSize);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[0]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[1]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[2]);
            bw.WriteShort(this.flangeDataStruct.Width);
            bw.WriteShort(this.flangeDataStruct.Height);
            bw.WriteShort(this.flangeDataStruct.PartsLibraryID);
            bw.WriteShort(this.flangeDataStruct.ArrDummy2[0]);
            bw.WriteByte(this.flangeDataStruct.KindOFFLibrary);
            bw.WriteByte(this.flangeDataStruct.KindONLibrary);
            bw.WriteByte(this.flangeDataStruct.OffLibraryNo);
            bw.WriteByte(this.flangeDataStruct.OnLibraryNo);

            WriteLayerData(ref bw, this.flangeDataStruct.OffLibraryNo, this.flangeDataStruct.OnLibraryNo);

            for (int i = 0; i < this.lstGraphData1Struct.Count; i++)
            {
                //GRAPHDATA1_STRUCT
                bw.WriteByte(this.lstGraphData1Struct[i].StructureSize);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[0]);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[1]);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[2]);

                // Index i must also exist in lstReferenceDevice and lstGraphData2Struct; a shorter
                // list makes the List indexer throw ArgumentOutOfRangeException partway through
                // the write.
                WriteDeviceData(ref bw, this.lstReferenceDevice[i]);

                //GRAPHDATA2_STRUCT
                bw.WriteShort(this.lstGraphData2Struct[i].DisplayPointX);
                bw.WriteShort(this.lstGraphData2Struct[i].DisplayPointY);
                bw.WriteByte(this.lstGraphData2Struct[i].NormalFgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].NormalBgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].Dummy1);
                bw.WriteByte(this.lstGraphData2Struct[i].NormalPattern);
                bw.WriteUInt(this.lstGraphData2Struct[i].Dummy1Struct);
                bw.WriteByte(this.lstGraphData2Struct[i].DataOverFgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].DataOverBgColor);
                bw.WriteByte(this.lstGraphData2Struct[i].Dummy2);
                bw.WriteByte(this.lstGraphData2Struct[i].DataOverPattern);
                bw.WriteUInt(this.lstGraphData2Struct[i].Dummy2Struct);
            }
        }

        /// <summary>
        /// Inverse of ReadAdvancedDataRange. The float test uses the bits cached by the preceding
        /// WriteActionDataRange1Struct call, taken from whichever struct matched the source
        /// version.
        /// </summary>
        public virtual void WriteAdvancedDataRange(ref BinaryWriterEx bw)
        {
            //SCALE_DATA_STRUCT
            bw.WriteShort(this.scaleDataStruct.TotalByte);
            bw.WriteByte(this.scaleDataStruct.DisplayScale);
            bw.WriteByte(this.scaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(this.scaleDataStruct.NoOfSubDivision);
            bw.WriteByte(this.scaleDataStruct.ScaleColor);
            bw.WriteByte(this.scaleDataStruct.TextSize);
            bw.WriteByte(this.scaleDataStruct.RevisionNo);

            if (this.bit0DataType == true && this.bit1DataType == false && this.bit2DataType == true && this.bit3DataType == true)
            {
                bw.WriteFloat(this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[0]);
                bw.WriteFloat(this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[1]);

                bw.WriteFloat(this.scaleDataStruct.MinStruct.MinData.FloatMinVal[0]);
                bw.WriteFloat(this.scaleDataStruct.MinStruct.MinData.FloatMinVal[1]);

            }
            else
            {
                bw.WriteUInt(this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0]);
                bw.WriteUInt(this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1]);

                bw.WriteUInt(this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0]);
                bw.WriteUInt(this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1]);
            }

            bw.WriteByte(this.scaleDataStruct.GridType);
            bw.WriteByte(this.scaleDataStruct.GridColor);
            bw.WriteByte(this.scaleDataStruct.NoOfLabel);
            bw.WriteByte(this.scaleDataStruct.Dummy2);

            //LABEL_DATA_STRUCT
            bw.WriteShort(this.labelDataStruct.TotalByte);
            bw.WriteByte(this.labelDataStruct.DisplayPosition);
            bw.WriteByte(this.labelDataStruct.Justification);
            bw.WriteByte(this.labelDataStruct.ArrDummy[0]);
            bw.WriteByte(this.labelDataStruct.ArrDummy[1]);
            bw.WriteByte(this.labelDataStruct.ArrDummy[2]);
            bw.WriteByte(this.labelDataStruct.ArrDummy[3]);
            bw.WriteShort(this.labelDataStruct.Dummy1);
            bw.WriteShort(this.labelDataStruct.Dummy2);
            bw.WriteByte(this.labelDataStruct.LabelColor);
            bw.WriteByte(this.labelDataStruct.Dummy3);
            bw.WriteByte(this.labelDataStruct.Dummy4);
            bw.WriteByte(this.labelDataStruct.Size);
            bw.WriteByte(this.labelDataStruct.FontType);
            bw.WriteByte(this.labelDataStruct.Dummy5);
            bw.WriteByte(this.labelDataStruct.Dummy6);
            bw.WriteByte(this.labelDataStruct.Dummy7);
            bw.WriteByte(this.labelDataStruct.Dummy8);
            bw.WriteByte(this.labelDataStruct.Dummy9);
            bw.WriteByte(this.labelDataStruct.Rotation);
            bw.WriteByte(this.labelDataStruct.Dummy10);
            bw.WriteByte(this.labelDataStruct.SwitchLanguage);
            bw.WriteByte(this.labelDataStruct.Dummy11);
            bw.WriteShort(this.labelDataStruct.TextID);

            // The font index is recomputed from FontType for the string writer. The encoding
            // passed alongside it is the enc chosen when the label text was read.
            int fontTypeIndex = ConfigurationDataBase.Default.GetFontIndex(this.labelDataStruct.FontType, eEntityType.LabelParts);
            bw.WriteString(this.labelText, this.enc, fontTypeIndex, false);

            //SCALEDATA2_STRUCT
            bw.WriteShort(this.scaleData2Struct.Dummy1);
            bw.WriteShort(this.scaleData2Struct.Dummy2);
            bw.WriteByte(this.scaleData2Struct.ColorId);
            bw.WriteByte(this.scaleData2Struct.Dummy3);
            bw.WriteByte(this.scaleData2Struct.Dummy4);
            bw.WriteByte(this.scaleData2Struct.Size);
            bw.WriteByte(this.scaleData2Struct.FontType);
            bw.WriteByte(this.scaleData2Struct.Style);
            bw.WriteByte(this.scaleData2Struct.HightMagnify);
            bw.WriteByte(this.scaleData2Struct.WidthMagnify);
            bw.WriteByte(this.scaleData2Struct.Dummy5);
            bw.WriteByte(this.scaleData2Struct.AlignText);
            bw.WriteByte(this.scaleData2Struct.Rotation);
            bw.WriteByte(this.scaleData2Struct.Dummy6);
            bw.WriteByte(this.scaleData2Struct.FloatingDigits);
            bw.WriteByte(this.scaleData2Struct.Digits);
            bw.WriteByte(this.scaleData2Struct.SuppressZeros);
            bw.WriteByte(this.scaleData2Struct.Dummy7);
            bw.WriteInt(this.scaleData2Struct.Dummy8);
        }

        #endregion Writing

        #region Others

        /// <summary>
        /// Adds the byte length of every section in write order. As a side effect, it stores fresh
        /// FlangeDataPtr and AdvanceDataPtr values in the new struct, which both writer branches
        /// emit. The constants are the fixed blocks the reader takes: 12 for the header range, 16
        /// for the flange fields, 32 per graph entry and 24 for the second scale block. The
        /// variable parts are the padded part name, the aligned comment, the layer records and the
        /// padded label text.
        /// </summary>
        public override uint GetSize()
        {
            int headerRangeLength = WindOINV3.CDC.Helper.GetByteCount(this.m_sPartsName);
            // Together with the separate + 1 term in the sum, 3 - r yields 4 - r bytes of padding
            // after the name, Dummy and ArrDummy, where r is their total length mod 4. Example: a
            // 5-byte name, a 1-byte Dummy and a 3-element ArrDummy give 9, so r = 1 and the
            // padding is 2 + 1 = 3, for 12 bytes in all. When r is 0, the padding is a full 4
            // bytes.
            int headerRangePadLength = 3 - ((headerRangeLength + Marshal.SizeOf(this.headerRangeStruct.Dummy) + this.headerRangeStruct.ArrDummy.Length) % 4);
            // The label text is measured after conversion with the label's font index, so it is
            // counted in bytes of the converted array, not in characters.
            int labelTextLength = WindOINV3.CDC.Helper.ConvertStringToByteArray(this.labelText, ConfigurationDataBase.Default.GetFontIndex(this.labelDataStruct.FontType, eEntityType.LabelParts)).Length;
            // Same padding rule as the name: 6 bytes of text give 6 % 4 = 2, a pad of 1, plus the
            // + 1 term, for 8 bytes in all.
            int labelDataPadLength = 3 - (labelTextLength % 4);

            // The default instance is only used with Marshal.SizeOf, to get the size of one layer
            // record.
            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            uint sz = (uint)(GetBaseSize()
            + GetTriggerObjectSize()
            + 12
            + headerRangeLength
            + headerRangePadLength
            + 1
            + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sComment)
            + GetActionDataRange1StructNewSize()
            + Marshal.SizeOf(this.reportDeviceStruct)
            + Marshal.SizeOf(this.actionDataRange2Struct)
            + 16
            + this.flangeDataStruct.OffLibraryNo * Marshal.SizeOf(layerDataStruct)
            + this.flangeDataStruct.OnLibraryNo * Marshal.SizeOf(layerDataStruct)
            + this.actionDataRange1StructNew.GraphNo * 32
            + GetScaleDataStructSize()
            + GetLabelDataStructSize()
            + labelTextLength
            + labelDataPadLength
            + 1
            + 24);

            // Both pointers are computed from the current name, comment, layer counts and graph
            // count, so the next write emits offsets that reflect any edits made before this call.
            this.actionDataRange1StructNew.FlangeDataPtr = RecalculateFlangeDataPointer();
            this.actionDataRange1StructNew.AdvanceDataPtr = RecalculateAdvancedDataPointer();

            return sz;
        }

        /// <summary>
        /// Sums the padded header range, the aligned comment, the action range, the report device,
        /// actionDataRange2Struct, the 16 flange bytes and both sets of layer records. Unlike
        /// GetSize, it leaves out GetBaseSize and the trigger data.
        /// </summary>
        protected virtual int RecalculateFlangeDataPointer()
        {
            int flangeDataPtr = 0;
            int headerRangeLength = WindOINV3.CDC.Helper.GetByteCount(this.m_sPartsName);
            // Here the padding is the single term 4 - r, which equals GetSize's 3 - r plus 1. With
            // r = 1, both give 3.
            int headerRangePadLength = 4 - ((headerRangeLength + Marshal.SizeOf(this.headerRangeStruct.Dummy) + this.headerRangeStruct.ArrDummy.Count()) % 4);

            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            flangeDataPtr += (headerRangeLength
            + 12
            + headerRangePadLength
            + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sComment)
            + GetActionDataRange1StructNewSize()
            + Marshal.SizeOf(this.reportDeviceStruct)
            + Marshal.SizeOf(this.actionDataRange2Struct)
            + 16
            + this.flangeDataStruct.OffLibraryNo * Marshal.SizeOf(layerDataStruct)
            + this.flangeDataStruct.OnLibraryNo * Marshal.SizeOf(layerDataStruct));

            return flangeDataPtr;
        }

        /// <summary>
        /// Same sum as the flange pointer, plus 32 bytes per graph entry. On older sources GraphNo
        /// comes from the older struct; ReadData copied that same value into the new struct, so the
        /// two agree unless one of them is changed afterwards.
        /// </summary>
        protected virtual int RecalculateAdvancedDataPointer()
        {
            int advDataPtr = 0;
            int headerRangeLength = WindOINV3.CDC.Helper.GetByteCount(this.m_sPartsName);
            // Written as 3 - r with the separate + 1 below; together they equal the flange
            // pointer's 4 - r.
            int headerRangePadLength = 3 - ((headerRangeLength + Marshal.SizeOf(this.headerRangeStruct.Dummy) + this.headerRangeStruct.ArrDummy.Count()) % 4);

            byte graphNo = 0;
            if (WindOINV3.CDC.Helper.CompareVersion(this.oldVersionNo, "1.8.0") == WNVManagerConstants.VersionCompareResult.IsLess)
            {
                graphNo = this.actionDataRange1Struct.GraphNo;
            }
            else
            {
                graphNo = this.actionDataRange1StructNew.GraphNo;
            }

            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

            advDataPtr += (headerRangeLength
             + 12
             + headerRangePadLength
             + 1
             + WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sComment)
             + GetActionDataRange1StructNewSize()
             + Marshal.SizeOf(this.reportDeviceStruct)
             + Marshal.SizeOf(this.actionDataRange2Struct)
             + 16
             + this.flangeDataStruct.OffLibraryNo * Marshal.SizeOf(layerDataStruct)
             + this.flangeDataStruct.OnLibraryNo * Marshal.SizeOf(layerDataStruct)
             + graphNo * 32);

            return advDataPtr;
        }

        /// <summary>
        /// The fixed size of the 1.8.0 action range as this class lays it out. Max, min and origin
        /// each count 8 bytes, the size of two 4-byte floats or uints. The final 16 covers the max
        /// and min union pairs, and Dummy7 and ArrDummy count two elements each, matching the two
        /// bytes read for each.
        /// </summary>
        public virtual int GetActionDataRange1StructNewSize()
        {
            return Marshal.SizeOf(this.actionDataRange1StructNew.FlangeDataPtr)                 //FlangeDataPtr
                 + Marshal.SizeOf(this.actionDataRange1StructNew.Dummy2)                        //Dummy2
                 + Marshal.SizeOf(this.actionDataRange1StructNew.AdvanceDataPtr)                //AdvanceDataPtr
                 + Marshal.SizeOf(this.actionDataRange1StructNew.Dummy3)                        //Dummy3
                 + Marshal.SizeOf(this.actionDataRange1StructNew.Dummy4)                        //Dummy4
                 + Marshal.SizeOf(this.actionDataRange1StructNew.Dummy5)                        //Dummy5
                 + Marshal.SizeOf(this.actionDataRange1StructNew.LayerFlg)                      //LayerFlg
                 + Marshal.SizeOf(this.actionDataRange1StructNew.DataTypeFlag)                  //DataTypeFlag
                 + Marshal.SizeOf(this.actionDataRange1StructNew.GraphNo)                       //GraphNo
                 + Marshal.SizeOf(this.actionDataRange1StructNew.GraphType)                     //GraphType
                 + Marshal.SizeOf(this.actionDataRange1StructNew.DataType)                      //DataType
                 + Marshal.SizeOf(this.actionDataRange1StructNew.PlateColor)                    //PlateColor
                 + 8 + 8 + 8                                                             //SetMaxValue + SetMinValue + SetEvenScaleUpLimitValue
                 + Marshal.SizeOf(this.actionDataRange1StructNew.GraphPointX1)                  //GraphPointX1
                 + Marshal.SizeOf(this.actionDataRange1StructNew.GraphPointY1)                  //GraphPointY1
                 + Marshal.SizeOf(this.actionDataRange1StructNew.GraphPointX2)                  //GraphPointX2
                 + Marshal.SizeOf(this.actionDataRange1StructNew.GraphPointY2)                  //GraphPointY2
                 + Marshal.SizeOf(this.actionDataRange1StructNew.SetMaxMinRptBlink)             //SetMaxMinRptBlink
                 + Marshal.SizeOf(this.actionDataRange1StructNew.Dummy6)                        //Dummy6
                 + Marshal.SizeOf(this.actionDataRange1StructNew.PasswordGroupDisplay)          //PasswordGroup
                 + Marshal.SizeOf(this.actionDataRange1StructNew.Dummy7[0]) * 2                 //Dummy7
                 + Marshal.SizeOf(this.actionDataRange1StructNew.ArrDummy[0]) * 2               //ArrDummy
                 + 16;                                                                          //Max and min struct
        }

        /// <summary>
        /// Counts the fixed scale bytes that ReadAdvancedDataRange takes before the label block.
        /// The 16 is the max and min pairs, each made of two 4-byte values.
        /// </summary>
        public virtual uint GetScaleDataStructSize()
        {
            return (uint)(Marshal.SizeOf(this.scaleDataStruct.TotalByte)                        //TotalByte
                        + Marshal.SizeOf(this.scaleDataStruct.DisplayScale)                     //DisplayScale
                        + Marshal.SizeOf(this.scaleDataStruct.NoOfMajorDivision)                //NoOfMajorDivision
                        + Marshal.SizeOf(this.scaleDataStruct.NoOfSubDivision)                  //NoOfSubDivision
                        + Marshal.SizeOf(this.scaleDataStruct.ScaleColor)                       //ScaleColor
                        + Marshal.SizeOf(this.scaleDataStruct.TextSize)                         //TextSize
                        + Marshal.SizeOf(this.scaleDataStruct.RevisionNo)                       //RevisionNo
                        + 16                                                                    //Max and min struct
                        + Marshal.SizeOf(this.scaleDataStruct.GridType)                         //GridType
                        + Marshal.SizeOf(this.scaleDataStruct.GridColor)                        //GridColor
                        + Marshal.SizeOf(this.scaleDataStruct.NoOfLabel)                        //NoOfLabel
                        + Marshal.SizeOf(this.scaleDataStruct.Dummy2));                         //Dummy2
        }

        /// <summary>
        /// Counts the label fields in read order, with ArrDummy as four elements to match the four
        /// bytes read, plus the byte count of labelDataStruct.LabelString. GetSize adds labelText
        /// and its padding as separate terms.
        /// </summary>
        public virtual uint GetLabelDataStructSize()
        {
            return (uint)(Marshal.SizeOf(this.labelDataStruct.TotalByte)                      //TotalByte
                        + Marshal.SizeOf(this.labelDataStruct.DisplayPosition)                //DisplayPosition
                        + Marshal.SizeOf(this.labelDataStruct.Justification)                  //Justification
                        + Marshal.SizeOf(this.labelDataStruct.ArrDummy[0]) * 4                //ArrDummy
                        + Marshal.SizeOf(this.labelDataStruct.Dummy1)                         //Dummy1
                        + Marshal.SizeOf(this.labelDataStruct.Dummy2)                         //Dummy2
                        + Marshal.SizeOf(this.labelDataStruct.LabelColor)                     //LabelColor
                        + Marshal.SizeOf(this.labelDataStruct.Dummy3)                         //Dummy3
                        + Marshal.SizeOf(this.labelDataStruct.Dummy4)                         //Dummy4
                        + Marshal.SizeOf(this.labelDataStruct.Size)                           //Size
                        + Marshal.SizeOf(this.labelDataStruct.FontType)                       //FontType
                        + Marshal.SizeOf(this.labelDataStruct.Dummy5)                         //Dummy5
                        + Marshal.SizeOf(this.labelDataStruct.Dummy6)                         //Dummy6
                        + Marshal.SizeOf(this.labelDataStruct.Dummy7)                         //Dummy7
                        + Marshal.SizeOf(this.labelDataStruct.Dummy8)                         //Dummy8
                        + Marshal.SizeOf(this.labelDataStruct.Dummy9)                         //Dummy9
                        + Marshal.SizeOf(this.labelDataStruct.Rotation)                       //Rotation
                        + Marshal.SizeOf(this.labelDataStruct.Dummy10)                        //Dummy10
                        + Marshal.SizeOf(this.labelDataStruct.SwitchLanguage)                 //SwitchLanguage
                        + Marshal.SizeOf(this.labelDataStruct.Dummy11)                        //Dummy11
                        + Marshal.SizeOf(this.labelDataStruct.TextID)                         //TextID
                        + WindOINV3.CDC.Helper.GetByteCount(this.labelDataStruct.LabelString)); //LabelString
        }
        #endregion
    }
}
