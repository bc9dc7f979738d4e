/*
 * Converts one bar chart part between three forms: the editor model (a PartObjectComponent
 * carrying a BarChartCDC), a set of record objects held in fields, and a sequential binary stream.
 * SetData fills the records from the model and works out sizes, pointers and padding. Write emits
 * the records after the base part and trigger data, and Read takes them back in the same order.
 * GetData rebuilds a model from the records, while GetSize and the two pointer helpers count bytes
 * from them. Bits in DataTypeFlag, DataType and SetMaxMinRptBlink decide, in Read and Write alike,
 * whether each limit slot is a device record, two floats or two unsigned integers.
 */
namespace WindOINV3.Serialization.PartObjects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    using WindOINV3.CDC;
    using WindOINV3.Common;
    using WindOINV3.Common.HelperClasses;
    using WindOINV3.Data.DataObjects;
    using WindOINV3.ProjectDB;
    using WindOINV3.RepManager;
    using WindOINV3.RepManager.RepresentationClasses;

    /// <summary>
    /// Holds one chart's records between calls. SetData or Read fill them; Write, GetSize, GetData
    /// and the pointer helpers read them, so each later call sees what the last fill left. GraphNo,
    /// the three per-bar lists and the two flange layer counts have to agree before Write runs.
    /// Write walks the list contents, while GetSize and the pointer helpers multiply by the counts.
    /// </summary>
    public class BarChartSO : PDContact2SO
    {
        /// <summary>
        /// Used only as the starting RevisionNo of HEADERRANGE_STRUCT(true), so a fresh header
        /// carries revision 10. Read replaces it with the stored value; SetData does not touch it.
        /// </summary>
        private const int MAX_ROWS = 10;

        /// <summary>
        /// HEADER RANGE
        /// </summary>
        #region Structures

        private HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// Main action record. DataTypeFlag bits 0-2 mark minimum, maximum and origin as
        /// device-backed, the DataType low nibble picks the value type, and SetMaxMinRptBlink packs
        /// the data-over options. Read and Write branch on these bytes before each limit slot. The
        /// record is a class instance, so every holder of this reference sees the same data.
        /// </summary>
        private ACTIONDATARANGE1_STRUCT actionDataRange1Struct;
        private LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        /// <summary>
        /// Report device, always present in the stream after the data-over slots. GetData turns it
        /// into a ReportDevice address only when bit 3 of SetMaxMinRptBlink is set.
        /// GetData(ReadTableSO) adds it to the read table with length 1 and to the write table with
        /// the data length.
        /// </summary>
        private WindLDR.Globals.DEVICE_STRUCT reportDeviceStruct;
        /// <summary>
        /// Value-type pair written after the report device. Only SpaceBetweenBars gets a value from
        /// the model, and only for an ON_LINE chart; GraphHeight passes through Read and Write
        /// unchanged.
        /// </summary>
        private ACTIONDATARANGE2_STRUCT actionDataRange2Struct;
        /// <summary>
        /// Frame block: structure size, width, height, library kinds and the counts of OFF and ON
        /// layer records that follow it in the stream. OffLibraryNo and OnLibraryNo bound the layer
        /// loops in Read, Write and GetFlangeData, and they scale the layer terms in GetSize and
        /// both pointer sums.
        /// </summary>
        private FLANGEDATA_STRUCT flangeDataStruct;
        /// <summary>
        /// This is a dynamic array of the graph data, each row is 32 bytes.
        /// </summary>
        private List<GRAPHDATA1_STRUCT> lstGraphData1Struct;
        /// <summary>
        /// Runs parallel to lstGraphData1Struct and lstGraphData2Struct: entry i of each list
        /// belongs to bar i. Write indexes all three with the same i, so the lists must keep the
        /// same length, and Read and SetData rebuild all three together.
        /// </summary>
        private List<WindLDR.Globals.DEVICE_STRUCT> lstReferenceDevice;
        /// <summary>
        /// Per-bar display point, colors and patterns. SetData stores the model's single pattern in
        /// both NormalPattern and DataOverPattern, and GetData reads back only NormalPattern.
        /// </summary>
        private List<GRAPHDATA2_STRUCT> lstGraphData2Struct;
        /// <summary>
        /// Scale block. Its max and min slots hold either floats or unsigned integers, chosen by
        /// the same DataType test as the action limits, but never devices. DisplayScale bits 0-4
        /// carry the ticks, tick numbers, grid, dotted grid and label switches.
        /// </summary>
        private SCALEDATA_STRUCT scaleDataStruct;
        /// <summary>
        /// Axis label record. FontType decides the encoding used for labelText, and TotalByte
        /// counts the 28-byte record, the text, its padding and one more byte.
        /// </summary>
        private LABELDATA_STRUCT labelDataStruct;
        /// <summary>
        /// Label text kept outside the record. SetLabelData empties it when the text browser is
        /// checked and keeps the inline axis text otherwise; GetSize measures it in the label
        /// font's encoding.
        /// </summary>
        private string labelText;
        /// <summary>
        /// Second scale record for the tick number text: color, font, style, digits and formats.
        /// Its fontType decides whether a two-byte outline font size or two magnification bytes sit
        /// in the middle of the record.
        /// </summary>
        protected SCALEDATA2_STRUCT scaleData2Struct;

        #endregion Structures

        /// <summary>
        /// Different graph types will be represented by the following 
        /// numbers stored in graph type.
        /// </summary>
        #region Color Code Values

        private const byte GRAPH_TYPE_HORIZONTAL_BAR_DS = 1;
        /// <summary>
        /// Graph type codes 1 to 4, stored in GraphType. GetDataType and GetData(ReadTableSO) also
        /// compare the DataType low nibble against the first three, because those data-type codes
        /// share the values 1, 2 and 3.
        /// </summary>
        private const byte GRAPH_TYPE_VERTICAL_BAR_DS = 2;
        private const byte GRAPH_TYPE_HORIZONTAL_PEAK_DS = 3;
        private const byte GRAPH_TYPE_VERTICAL_PEAK_DS = 4;

        #endregion Color Code Values

        /// <summary>
        /// Encoding for labelText. Read sets it from the label FontType, and SetLabelData sets it
        /// when inline label text is present. Write uses whatever the last of these left, or the
        /// platform default encoding if neither has run.
        /// </summary>
        private System.Text.Encoding enc = System.Text.Encoding.Default;

        /// <summary>
        /// initializes the barchart data structures
        /// </summary>
        /// <param name="screenCountManager"></param>
        public BarChartSO(ScreenCountManager screenCountManager)
        {
            // Builds every record with its (true) constructor, so the byte arrays and nested limit
            // objects exist before Read assigns into them. A default HEADERRANGE_STRUCT, for
            // example, would have a null ArrDummy, and Read would throw when it stores the first
            // filler byte.
            this.headerRangeStruct = new HEADERRANGE_STRUCT(true);
            this.actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();
            this.reportDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            // The parameterless form is enough here because both fields of this struct are shorts
            // that start at zero.
            this.actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT();
            this.flangeDataStruct = new FLANGEDATA_STRUCT(true);
            // The three per-bar lists start empty, which matches GraphNo 0 in the fresh action
            // record.
            this.lstGraphData1Struct = new List<GRAPHDATA1_STRUCT>();
            this.lstGraphData2Struct = new List<GRAPHDATA2_STRUCT>();
            this.lstReferenceDevice = new List<WindLDR.Globals.DEVICE_STRUCT>();
            this.scaleDataStruct = new SCALEDATA_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            this.labelDataStruct = new LABELDATA_STRUCT(true);
            this.labelText = string.Empty;
            this.scaleData2Struct = new SCALEDATA2_STRUCT(true);
            // This constructor takes no component and never calls SetData, so the records stay at
            // their defaults until Read or SetData fills them. ScreenCountManager supplies the
            // counters that GetData and SetData increment.
            this.ScreenCountManager = screenCountManager;
        }

        /// <summary>
        /// Builds the same empty records and then fills them from the component. The field setup
        /// has to come first, because SetData writes into the nested arrays and objects these
        /// constructors create.
        /// </summary>
        public BarChartSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false)
            : base(component)
        {
            // IsPartLibrary gates both the device backup in GetBackupDeviceDataForPartLibrary and
            // the restore in SetBackupDeviceDataForPartLibrary.
            this.IsPartLibrary = isPartLib;
            this.m_sPartsName = string.Empty;
            this.headerRangeStruct = new HEADERRANGE_STRUCT(true);
            this.actionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT();
            this.reportDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            this.actionDataRange2Struct = new ACTIONDATARANGE2_STRUCT();
            this.flangeDataStruct = new FLANGEDATA_STRUCT(true);
            this.lstGraphData1Struct = new List<GRAPHDATA1_STRUCT>();
            this.lstGraphData2Struct = new List<GRAPHDATA2_STRUCT>();
            this.lstReferenceDevice = new List<WindLDR.Globals.DEVICE_STRUCT>();
            this.scaleDataStruct = new SCALEDATA_STRUCT(true);
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
            this.labelDataStruct = new LABELDATA_STRUCT(true);
            this.labelText = string.Empty;
            this.scaleData2Struct = new SCALEDATA2_STRUCT(true);
            // SetData increments ScreenCountManager.BarGraphSerialNo to number the part, so the
            // manager is assigned before the call below.
            this.ScreenCountManager = screenCountManager;
            ((ShapeDataSerializer)this).SetData(component);
        }

        #region Read

        /// <summary>
        /// This method reads all data from binary file
        /// </summary>
        /// <param name="rw">binary file object</param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // The base part comes first in the stream, then the trigger data. Every read below is
            // positional, so any change in order or width here must be mirrored in Write, and in
            // GetSize and the pointer sums.
            base.Read(ref rw);

            this.objTriggerConditionManagerSO.ReadTriggerData(ref rw, string.Empty);
            // Header fields are taken as stored. Read does not compare HeaderSize or PartID with
            // the values SetData would compute.
            this.headerRangeStruct.HeaderSize = rw.ReadByte();
            this.headerRangeStruct.PartID = rw.ReadByte();
            this.headerRangeStruct.PartNo = rw.ReadShort();
            this.headerRangeStruct.CurrentMode = rw.ReadShort();
            this.headerRangeStruct.RevisionNo = rw.ReadShort();
            this.headerRangeStruct.Dummy = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[0] = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[1] = rw.ReadByte();
            this.headerRangeStruct.ArrDummy[2] = rw.ReadByte();

            // Part name and comment follow the fixed header. GetSize and SetData count the name
            // with padding that brings the header section to a multiple of four bytes.
            this.m_sPartsName = rw.ReadString();

            this.m_sComment = rw.ReadString();


            #region Action Data

            /*********************** Action Data*******************************/

            //------Action data Range 1 struct------//

            //---POINTERS---//
            this.actionDataRange1Struct.FlangeDataPtr = rw.ReadInt32();
            // The two pointers are kept as read; only SetData recomputes them, from the name,
            // comment, action record, layer counts and GraphNo.
            this.actionDataRange1Struct.Dummy2 = rw.ReadInt32();
            this.actionDataRange1Struct.AdvanceDataPtr = rw.ReadInt32();
            this.actionDataRange1Struct.Dummy3 = rw.ReadInt32();

            this.actionDataRange1Struct.Dummy4 = rw.ReadByte();
            // ReverseAxis 1 and LayerFlg 1 become the checked axis and the front layer in GetData;
            // any other byte gives the opposite.
            this.actionDataRange1Struct.ReverseAxis = rw.ReadByte();
            this.actionDataRange1Struct.LayerFlg = rw.ReadByte();

            // DataTypeFlag and DataType are read before the limit slots because the branches below
            // pick each slot's layout from their bits.
            this.actionDataRange1Struct.DataTypeFlag = rw.ReadByte();

            // GraphNo sets how many bar rows are read further down. It is a single byte, so the
            // stream holds at most 255 bars.
            this.actionDataRange1Struct.GraphNo = rw.ReadByte();

            this.actionDataRange1Struct.GraphType = rw.ReadByte();
            this.actionDataRange1Struct.DataType = rw.ReadByte();
            this.actionDataRange1Struct.PlateColor = rw.ReadByte();

            //bit setting is not done correctly in header file
            //so these bits are used directly there.
            bool isMinDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 0);
            bool isMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 1);
            bool isOriginDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 2);


            // The float layout is chosen only when the DataType low nibble is exactly binary 1101,
            // that is 13: bits 0, 2 and 3 set and bit 1 clear. SetDataType produces 13 only for
            // E_DT_FLOAT32. DWORD_NEGATIVE, for example, gives 11, fails the test and takes the
            // two-uint layout.
            bool isMinFloat = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 0);
            bool isMaxFloat = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 1);
            bool isOriginFloat = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 2);
            bool isOriginSetMaxMin = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 3);

            // Slots come in the order maximum, minimum, origin, whatever the bit order of the
            // flags. A device-backed slot is read with ReadDeviceData; otherwise two floats or two
            // unsigned integers are read, so a value slot always spans eight bytes.
            if (isMaxDevice)
            {
                this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                // This four-bit test is repeated at every value slot and in the scale block, in
                // Read and in Write. Changing the float rule means changing every copy together,
                // or the two sides stop agreeing on slot widths.
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[0] = rw.ReadSingle();
                    this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[1] = rw.ReadSingle();
                }
                else
                {
                    this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt();
                    this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt();
                }
            }

            if (isMinDevice)
            {
                this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[0] = rw.ReadSingle();
                    this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[1] = rw.ReadSingle();
                }
                else
                {
                    this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt();
                    this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt();
                }
            }

            if (isOriginDevice)
            {
                this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[0] = rw.ReadSingle();
                    this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[1] = rw.ReadSingle();
                }
                else
                {
                    this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0] = rw.ReadUInt();
                    this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[1] = rw.ReadUInt();
                }
            }
            // Bounding box of the graph. SetData takes it from RepresentationManager's action box
            // rectangle for the model.
            this.actionDataRange1Struct.GraphPointX1 = rw.ReadShort();
            this.actionDataRange1Struct.GraphPointY1 = rw.ReadShort();
            this.actionDataRange1Struct.GraphPointX2 = rw.ReadShort();
            this.actionDataRange1Struct.GraphPointY2 = rw.ReadShort();

            // SetMaxMinRptBlink is read before MaxUnion and MinUnion because its bit 2 decides
            // their layout further down.
            this.actionDataRange1Struct.SetMaxMinRptBlink = rw.ReadByte();
            this.actionDataRange1Struct.Dummy6 = rw.ReadByte();
            // PasswordDisplay is unsigned. A fresh record holds 65535, and GetData passes the
            // stored value to Helper.GetSecurityGroup.
            this.actionDataRange1Struct.PasswordDisplay = rw.ReadUShort();

            // Reads as many bytes as the dummy7 array holds, two after the (true) constructor. The
            // bound comes from the array, not from anything in the stream.
            for (int i = 0; i < this.actionDataRange1Struct.dummy7.Length; i++)
            {
                this.actionDataRange1Struct.Dummy7[i] = rw.ReadByte();
            }

            //This is used for final bit alignment.
            this.actionDataRange1Struct.ArrDummy[0] = rw.ReadByte();
            this.actionDataRange1Struct.ArrDummy[1] = rw.ReadByte();

            // Bit 2 of SetMaxMinRptBlink makes the data-over maximum and minimum device-backed
            // together, unlike the separate flag bits for the main limits.
            bool isMinMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 2);

            // MaxUnion is read before MinUnion, even though bit 1 enables the maximum and bit 0
            // the minimum. Write keeps the same order.
            if (isMinMaxDevice)
            {
                this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0] = rw.ReadSingle();
                    this.actionDataRange1Struct.MaxUnion.FloatMaxVal[1] = rw.ReadSingle();
                }
                else
                {
                    this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0] = rw.ReadUInt();
                    this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1] = rw.ReadUInt();
                }
            }

            if (isMinMaxDevice)
            {
                this.actionDataRange1Struct.MinUnion.MinDeviceInfo = this.ReadDeviceData(rw);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    this.actionDataRange1Struct.MinUnion.FloatMinVal[0] = rw.ReadSingle();
                    this.actionDataRange1Struct.MinUnion.FloatMinVal[1] = rw.ReadSingle();
                }
                else
                {
                    this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0] = rw.ReadUInt();
                    this.actionDataRange1Struct.MinUnion.NonFloatMinVal[1] = rw.ReadUInt();
                }
            }            
            
            // The report device is read unconditionally, even when the report option bit 3 is off,
            // because Write always emits it.
            this.reportDeviceStruct = this.ReadDeviceData(rw);

            // SpaceBetweenBars comes before GraphHeight, matching Write.
            this.actionDataRange2Struct.SpaceBetweenBars = rw.ReadShort();
            this.actionDataRange2Struct.GraphHeight = rw.ReadShort();
            /*********************** Action Data*******************************/
            this.flangeDataStruct.StructureSize = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[0] = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[1] = rw.ReadByte();
            this.flangeDataStruct.ArrDummy[2] = rw.ReadByte();
            this.flangeDataStruct.Width = rw.ReadShort();
            this.flangeDataStruct.Height = rw.ReadShort();
            this.flangeDataStruct.PartsLibraryID = rw.ReadShort();
            this.flangeDataStruct.Dummy2 = rw.ReadShort();
            // Kinds first, then the OFF and ON record counts. A KindOFFLibrary of 0 makes
            // GetFlangeData set E_NO_IMAGE on the model.
            this.flangeDataStruct.KindOFFLibrary = rw.ReadByte();
            this.flangeDataStruct.KindONLibrary = rw.ReadByte();
            this.flangeDataStruct.OffLibraryNo = rw.ReadByte();
            this.flangeDataStruct.OnLibraryNo = rw.ReadByte();

            // The counts come from the two library-number bytes just read. OFF and ON layer
            // records are appended.
            for (int i = 0; i < this.flangeDataStruct.OffLibraryNo; i++)
            {
                // Each layer record is four bytes in the order foreground, background, filler,
                // pattern. The records are added to the end of the inherited lists.
                LayerDataCDC.LAYERDATA_STRUCT l = new LayerDataCDC.LAYERDATA_STRUCT();
                l.m_byFgColor = rw.ReadByte();
                l.m_byBgColor = rw.ReadByte();
                l.m_byDummy = rw.ReadByte();
                l.m_byPattern = rw.ReadByte();
                this.m_arrOffLayerData.Add(l);
            }

            // ON layer records follow all OFF records, in the same four-byte shape.
            for (int i = 0; i < this.flangeDataStruct.OnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT l = new LayerDataCDC.LAYERDATA_STRUCT();
                l.m_byFgColor = rw.ReadByte();
                l.m_byBgColor = rw.ReadByte();
                l.m_byDummy = rw.ReadByte();
                l.m_byPattern = rw.ReadByte();
                this.m_arrOnLayerData.Add(l);
            }


            // The per-bar lists are replaced rather than added to, so a second Read on the same
            // object does not keep the bars of the first.
            this.lstGraphData1Struct = new List<GRAPHDATA1_STRUCT>();
            this.lstReferenceDevice = new List<WindLDR.Globals.DEVICE_STRUCT>();
            this.lstGraphData2Struct = new List<GRAPHDATA2_STRUCT>();

            // Each bar row is a four-byte GRAPHDATA1 part, then a device record, then a
            // twenty-byte GRAPHDATA2 part. GetSize and CalculateAdvancedDataPointer count 32 bytes
            // per bar from GraphNo.
            for (int i = 0; i < this.actionDataRange1Struct.GraphNo; i++)
            {
                // Built with (true) so ArrDummy exists before the three filler bytes are stored
                // into it.
                GRAPHDATA1_STRUCT graphData1Structure = new GRAPHDATA1_STRUCT(true);
                graphData1Structure.StructureSize = rw.ReadByte();
                graphData1Structure.ArrDummy[0] = rw.ReadByte();
                graphData1Structure.ArrDummy[1] = rw.ReadByte();
                graphData1Structure.ArrDummy[2] = rw.ReadByte();

                this.lstGraphData1Struct.Add(graphData1Structure);

                // The bar's reference device sits between the two halves of its row and goes into
                // the parallel list at the same index.
                this.lstReferenceDevice.Add(this.ReadDeviceData(rw));

                GRAPHDATA2_STRUCT graphData2Structure = new GRAPHDATA2_STRUCT(true);

                graphData2Structure.DisplayPointX = rw.ReadShort();
                graphData2Structure.DisplayPointY = rw.ReadShort();

                // Normal colors and pattern use byte codes that GetData turns into RGB values
                // through the configuration database.
                graphData2Structure.NormalFgColor = rw.ReadByte();
                graphData2Structure.NormalBgColor = rw.ReadByte();
                graphData2Structure.Dummy1 = rw.ReadByte();
                graphData2Structure.NormalPattern = rw.ReadByte();

                // The four-byte fillers between the colour groups are kept so Write can emit them
                // unchanged.
                graphData2Structure.Dummy1Struct = rw.ReadUInt();

                graphData2Structure.DataOverFgColor = rw.ReadByte();
                graphData2Structure.DataOverBgColor = rw.ReadByte();
                graphData2Structure.Dummy2 = rw.ReadByte();
                graphData2Structure.DataOverPattern = rw.ReadByte();

                graphData2Structure.Dummy2Struct = rw.ReadUInt();

                this.lstGraphData2Struct.Add(graphData2Structure);
            }

            // Scale block: TotalByte, six single-byte settings, then max and min in the
            // float-or-uint layout. Device values never appear here.
            this.scaleDataStruct.TotalByte = rw.ReadShort();
            this.scaleDataStruct.DisplayScale = rw.ReadByte();
            this.scaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            this.scaleDataStruct.NoOfSubDivision = rw.ReadByte();
            this.scaleDataStruct.ScaleColor = rw.ReadByte();
            this.scaleDataStruct.TextSize = rw.ReadByte();
            this.scaleDataStruct.RevisionNo = rw.ReadByte();

            // Same float test as the action limits. Max comes before min here as well.
            if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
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
            // Grid type, grid color, label count and a filler close the scale block.
            this.scaleDataStruct.GridType = rw.ReadByte();
            this.scaleDataStruct.GridColor = rw.ReadByte();
            this.scaleDataStruct.NoOfLabel = rw.ReadByte();
            this.scaleDataStruct.Dummy2 = rw.ReadByte();


            // Label block: TotalByte, position, justification and four filler bytes, then the
            // single-byte settings and TextID.
            this.labelDataStruct.TotalByte = rw.ReadShort();
            this.labelDataStruct.DisplayPosition = rw.ReadByte();
            this.labelDataStruct.Justification = rw.ReadByte();

            this.labelDataStruct.ArrDummy[0] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[1] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[2] = rw.ReadByte();
            this.labelDataStruct.ArrDummy[3] = rw.ReadByte();

            // Two two-byte fillers, kept for Write.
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
            // SetLabelData stores Rotation as 0 for horizontal charts and 1 for vertical ones.
            this.labelDataStruct.Rotation = rw.ReadByte();
            this.labelDataStruct.Dummy10 = rw.ReadByte();
            // SwitchLanguage 1 means the label text comes from the text browser; GetLabelData maps
            // it to the checked state.
            this.labelDataStruct.SwitchLanguage = rw.ReadByte();
            this.labelDataStruct.Dummy11 = rw.ReadByte();
            this.labelDataStruct.TextID = rw.ReadShort();

            // The encoding is derived from the FontType just read, so FontType must come before
            // the text in the stream. Helper maps the font type to a font index and the index to
            // an encoding name, and the result stays in enc for a later Write.
            var encodingIndex = Helper.GetFontIndexByFontType(this.labelDataStruct.FontType);
            enc = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(encodingIndex));
            this.labelText = rw.ReadString(enc);

            // Second scale record for the tick numbers.
            this.scaleData2Struct.Dummy1 = rw.ReadShort();
            this.scaleData2Struct.Dummy2 = rw.ReadShort();
            this.scaleData2Struct.ColorId = rw.ReadByte();
            this.scaleData2Struct.Dummy3 = rw.ReadByte();
            this.scaleData2Struct.Dummy4 = rw.ReadByte();
            this.scaleData2Struct.Size = rw.ReadByte();
            this.scaleData2Struct.fontType = rw.ReadByte();
            this.scaleData2Struct.Style = rw.ReadByte();

            // An outline font stores a two-byte size in m_byOTFontSize; any other font stores
            // height and width magnification bytes. Both take two bytes, so the rest of the record
            // keeps the same offsets.
            if (Helper.IsOutLineFont(this.scaleData2Struct.fontType))
            {
                this.m_byOTFontSize = rw.ReadShort();
            }
            else
            {
                this.scaleData2Struct.HightMagnify = rw.ReadByte();
                this.scaleData2Struct.WidthMagnify = rw.ReadByte();
            }

            // Alignment, rotation, digit counts and date and time formats follow in the same order
            // in Write.
            this.scaleData2Struct.Dummy5 = rw.ReadByte();
            this.scaleData2Struct.AlignText = rw.ReadByte();
            this.scaleData2Struct.Rotation = rw.ReadByte();
            this.scaleData2Struct.Dummy6 = rw.ReadByte();
            this.scaleData2Struct.FloatingDigits = rw.ReadByte();
            this.scaleData2Struct.Digits = rw.ReadByte();
            this.scaleData2Struct.SuppressZeros = rw.ReadByte();
            this.scaleData2Struct.DateFormat = rw.ReadByte();
            this.scaleData2Struct.TimeFormat = rw.ReadByte();

            // Trailing filler bytes, as many as ArrDummy7 holds after the SCALEDATA2_STRUCT
            // constructor.
            for (int i = 0; i < this.scaleData2Struct.ArrDummy7.Length; i++)
            {
                this.scaleData2Struct.ArrDummy7[i] = rw.ReadByte();
            }

            #endregion Action Data
        }
        #endregion

        #region Wirte Binary File
        /// <summary>
        /// This method writes data to binary file
        /// </summary>
        /// <param name="bw">binary file object</param>
        public override void Write(ref BinaryWriterEx bw)
        {
            // Emits the same sequence Read consumes: base part, trigger data, header, name,
            // comment, action data, flange and layers, bars, scale, label and second scale record.
            // The layout switches are recomputed from the stored bytes, so DataType, DataTypeFlag
            // and SetMaxMinRptBlink must already be set by SetData or Read.
            base.Write(ref bw);

            // The trigger data goes right after the base part; SetPartsLinkData relies on this
            // when it advances the second link pointer past these two blocks.
            this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            bw.WriteByte(this.headerRangeStruct.HeaderSize);
            bw.WriteByte(this.headerRangeStruct.PartID);
            bw.WriteShort(this.headerRangeStruct.PartNo);
            bw.WriteShort(this.headerRangeStruct.CurrentMode);
            bw.WriteShort(this.headerRangeStruct.RevisionNo);
            bw.WriteByte(this.headerRangeStruct.Dummy);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[0]);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[1]);
            bw.WriteByte(this.headerRangeStruct.ArrDummy[2]);

            // Part name, then comment. The padding around them is counted by GetSize and SetData
            // through Helper.GetByteCount and Get4nAlignedTextLength.
            bw.WriteString(this.m_sPartsName);

            bw.WriteString(this.m_sComment);

            /*********************** Action Data*******************************/
            bw.WriteInt(this.actionDataRange1Struct.FlangeDataPtr);
            bw.WriteInt(this.actionDataRange1Struct.Dummy2);
            bw.WriteInt(this.actionDataRange1Struct.AdvanceDataPtr);
            bw.WriteInt(this.actionDataRange1Struct.Dummy3);

            bw.WriteByte(this.actionDataRange1Struct.Dummy4);
            bw.WriteByte(this.actionDataRange1Struct.ReverseAxis);
            bw.WriteByte(this.actionDataRange1Struct.LayerFlg);

            // Flag and type bytes are written before the slots they govern, so Read can choose the
            // layouts in the same order.
            bw.WriteByte(this.actionDataRange1Struct.DataTypeFlag);

            bw.WriteByte(this.actionDataRange1Struct.GraphNo);

            bw.WriteByte(this.actionDataRange1Struct.GraphType);
            bw.WriteByte(this.actionDataRange1Struct.DataType);
            bw.WriteByte(this.actionDataRange1Struct.PlateColor);

            //bit setting is not done correctly in header file
            //so these bits are used directly there.
            bool isMinDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 0);
            bool isMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 1);
            bool isOriginDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 2);


            bool isMinFloat = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 0);
            bool isMaxFloat = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 1);
            bool isOriginFloat = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 2);
            bool isOriginSetMaxMin = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataType), 3);

            // Each slot writes only one of its three stored forms; the other two stay in memory.
            // For example, with DataTypeFlag bit 1 clear and DataType nibble 2, the maximum writes
            // NonFloatMaxVal[0] and [1] as eight bytes and skips FloatMaxVal and MaxDeviceInfo.
            if (isMaxDevice)
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[1]);
                }
            }

            if (isMinDevice)
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[1]);
                }
            }

            if (isOriginDevice)
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[1]);
                }
            }
            // Bounding box shorts, set in SetData from the action box rectangle.
            bw.WriteShort(this.actionDataRange1Struct.GraphPointX1);
            bw.WriteShort(this.actionDataRange1Struct.GraphPointY1);
            bw.WriteShort(this.actionDataRange1Struct.GraphPointX2);
            bw.WriteShort(this.actionDataRange1Struct.GraphPointY2);

            bw.WriteByte(this.actionDataRange1Struct.SetMaxMinRptBlink);
            bw.WriteByte(this.actionDataRange1Struct.Dummy6);
            bw.WriteUShort(this.actionDataRange1Struct.PasswordDisplay);

            // The loop bound comes from Dummy7, the same array Read filled through dummy7.
            for (int i = 0; i < this.actionDataRange1Struct.Dummy7.Length; i++)
            {
                bw.WriteByte(this.actionDataRange1Struct.Dummy7[i]);
            }

            //This is used for final bit alignment.
            bw.WriteByte(this.actionDataRange1Struct.ArrDummy[0]);
            bw.WriteByte(this.actionDataRange1Struct.ArrDummy[1]);

            // Same bit 2 choice as in Read, for both the data-over maximum and minimum.
            bool isMinMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 2);

            if (isMinMaxDevice)
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MaxUnion.FloatMaxVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1]);
                }
            }

            if (isMinMaxDevice)
            {
                this.WriteDeviceData(ref bw, this.actionDataRange1Struct.MinUnion.MinDeviceInfo);
            }
            else
            {
                if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
                {
                    bw.WriteFloat(this.actionDataRange1Struct.MinUnion.FloatMinVal[0]);
                    bw.WriteFloat(this.actionDataRange1Struct.MinUnion.FloatMinVal[1]);
                }
                else
                {
                    bw.WriteUInt(this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0]);
                    bw.WriteUInt(this.actionDataRange1Struct.MinUnion.NonFloatMinVal[1]);
                }
            }
            
            // Written whether or not the report option is on, matching the unconditional read.
            this.WriteDeviceData(ref bw, this.reportDeviceStruct);

            // Same order as Read: spacing, then height.
            bw.WriteShort(this.actionDataRange2Struct.SpaceBetweenBars);
            bw.WriteShort(this.actionDataRange2Struct.GraphHeight);
            /*******************************************************************/
            /*************************Flange Data*******************************/
            bw.WriteByte(this.flangeDataStruct.StructureSize);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[0]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[1]);
            bw.WriteByte(this.flangeDataStruct.ArrDummy[2]);
            bw.WriteShort(this.flangeDataStruct.Width);
            bw.WriteShort(this.flangeDataStruct.Height);
            bw.WriteShort(this.flangeDataStruct.PartsLibraryID);
            bw.WriteShort(this.flangeDataStruct.Dummy2);
            bw.WriteByte(this.flangeDataStruct.KindOFFLibrary);
            bw.WriteByte(this.flangeDataStruct.KindONLibrary);
            bw.WriteByte(this.flangeDataStruct.OffLibraryNo);
            bw.WriteByte(this.flangeDataStruct.OnLibraryNo);

            // Writes the first OffLibraryNo entries of the inherited OFF layer list, then
            // OnLibraryNo ON entries. Each list must hold at least that many entries for the
            // indexing to succeed.
            for (int i = 0; i < this.flangeDataStruct.OffLibraryNo; i++)
            {
                bw.WriteByte(this.m_arrOffLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOffLayerData[i].m_byPattern);
            }

            for (int i = 0; i < this.flangeDataStruct.OnLibraryNo; i++)
            {
                bw.WriteByte(this.m_arrOnLayerData[i].m_byFgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byBgColor);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byDummy);
                bw.WriteByte(this.m_arrOnLayerData[i].m_byPattern);
            }

            // Loops over the list count, while GetSize multiplies by GraphNo, so the two must
            // match for the computed size to agree with what is written. lstReferenceDevice and
            // lstGraphData2Struct are indexed with the same i.
            for (int i = 0; i < this.lstGraphData1Struct.Count(); i++)
            {
                bw.WriteByte(this.lstGraphData1Struct[i].StructureSize);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[0]);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[1]);
                bw.WriteByte(this.lstGraphData1Struct[i].ArrDummy[2]);

                // The reference device sits between the two halves of the bar row, as in Read.
                this.WriteDeviceData(ref bw, this.lstReferenceDevice[i]);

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

            // Scale block in Read's order.
            bw.WriteShort(this.scaleDataStruct.TotalByte);
            bw.WriteByte(this.scaleDataStruct.DisplayScale);
            bw.WriteByte(this.scaleDataStruct.NoOfMajorDivision);
            bw.WriteByte(this.scaleDataStruct.NoOfSubDivision);
            bw.WriteByte(this.scaleDataStruct.ScaleColor);
            bw.WriteByte(this.scaleDataStruct.TextSize);
            bw.WriteByte(this.scaleDataStruct.RevisionNo);

            // Scale max and min use the same float test as the action limits.
            if (isMinFloat && !isMaxFloat && isOriginFloat && isOriginSetMaxMin)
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
            // Grid and label bytes close the scale block.
            bw.WriteByte(this.scaleDataStruct.GridType);
            bw.WriteByte(this.scaleDataStruct.GridColor);
            bw.WriteByte(this.scaleDataStruct.NoOfLabel);
            bw.WriteByte(this.scaleDataStruct.Dummy2);

            // Label block in Read's order.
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

            // For an outline label font a short 16 goes where Dummy6 and Dummy7 would be written.
            // Both branches emit two bytes, and Read always takes these two bytes back into Dummy6
            // and Dummy7, whatever the font.
            if (Helper.IsOutLineFont(this.labelDataStruct.FontType))
            {
                bw.WriteShort(16);
            }
            else
            {
                bw.WriteByte(this.labelDataStruct.Dummy6);
                bw.WriteByte(this.labelDataStruct.Dummy7);
            }

            // Remaining single bytes and TextID, matching Read.
            bw.WriteByte(this.labelDataStruct.Dummy8);
            bw.WriteByte(this.labelDataStruct.Dummy9);
            bw.WriteByte(this.labelDataStruct.Rotation);
            bw.WriteByte(this.labelDataStruct.Dummy10);
            bw.WriteByte(this.labelDataStruct.SwitchLanguage);
            bw.WriteByte(this.labelDataStruct.Dummy11);
            bw.WriteShort(this.labelDataStruct.TextID);

            // The font index from FontType is passed along with enc. enc itself comes from the
            // last Read or SetLabelData, not from this index.
            var encodingIndex = Helper.GetFontIndexByFontType(this.labelDataStruct.FontType);
            bw.WriteString(
                this.labelText,
                enc,
                encodingIndex,
                false);

            // Second scale record, in Read's order.
            bw.WriteShort(this.scaleData2Struct.Dummy1);
            bw.WriteShort(this.scaleData2Struct.Dummy2);
            bw.WriteByte(this.scaleData2Struct.ColorId);
            bw.WriteByte(this.scaleData2Struct.Dummy3);
            bw.WriteByte(this.scaleData2Struct.Dummy4);
            bw.WriteByte(this.scaleData2Struct.Size);
            bw.WriteByte(this.scaleData2Struct.fontType);
            bw.WriteByte(this.scaleData2Struct.Style);

            // Same outline-or-magnification choice as Read; both branches write two bytes.
            if (Helper.IsOutLineFont(this.scaleData2Struct.fontType))
            {
                bw.WriteShort(this.m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(this.scaleData2Struct.HightMagnify);
                bw.WriteByte(this.scaleData2Struct.WidthMagnify);
            }

            bw.WriteByte(this.scaleData2Struct.Dummy5);
            bw.WriteByte(this.scaleData2Struct.AlignText);
            bw.WriteByte(this.scaleData2Struct.Rotation);
            bw.WriteByte(this.scaleData2Struct.Dummy6);
            bw.WriteByte(this.scaleData2Struct.FloatingDigits);
            bw.WriteByte(this.scaleData2Struct.Digits);
            bw.WriteByte(this.scaleData2Struct.SuppressZeros);
            bw.WriteByte(this.scaleData2Struct.DateFormat);
            bw.WriteByte(this.scaleData2Struct.TimeFormat);

            // Trailing filler bytes from ArrDummy7.
            for (int i = 0; i < this.scaleData2Struct.ArrDummy7.Length; i++)
            {
                bw.WriteByte(this.scaleData2Struct.ArrDummy7[i]);
            }
            /*******************************************************************/
        }
        #endregion

        #region Get Size
        /// <summary>
        /// This method gets the Total size of object
        /// </summary>
        public override uint GetSize()
        {
            // The header section is the 12 bytes GetSizeOfHeaderRangeStruct sums, plus the name,
            // its padding and one byte. The padding is 3 - ((name + 1 + 3) % 4), which brings the
            // section to a multiple of four: a 5-byte name gives 3 - (9 % 4) = 2, and 12 + 5 + 2 +
            // 1 = 20.
            int textLen = Helper.GetByteCount(this.m_sPartsName);
            //Byte count being used for HeaderRangeStruct from Dummy till PartsName            

            int headerRangeStructSpaceFillerDummyByte = 3 - ((textLen + Marshal.SizeOf(this.headerRangeStruct.Dummy) + this.headerRangeStruct.ArrDummy.Count()) % 4);

            // Label text is measured in the label's own font encoding. The padding is 3 - (length
            // % 4), so length, padding and the extra byte added below always reach a multiple of
            // four: 6 bytes give 1 padding byte and 6 + 1 + 1 = 8, and empty text gives 0 + 3 + 1
            // = 4.
            int labelTextLen = Helper.ConvertStringToByteArray(this.labelText, Helper.GetFontIndexByFontType(this.labelDataStruct.FontType)).Length;
            int labelSpaceFillerDummyByte = 3 - (labelTextLen % 4);

            // Used only for its marshaled size, as the width of one layer record.
            LayerDataCDC.LAYERDATA_STRUCT LayerDataCDCStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            // Sums the parts in stream order. Every action limit slot is counted at device-record
            // width, the bars at 32 bytes each from GraphNo, and the layers from the two flange
            // counts, so those counts must match the lists Write walks.
            return (uint)(base.GetSize() +
                 this.objTriggerConditionManagerSO.GetTriggerObjectSize() +
                 this.GetSizeOfHeaderRangeStruct() +
                 textLen +
                 headerRangeStructSpaceFillerDummyByte +
                 1 + // One byte for comment length Value
                 Helper.Get4nAlignedTextLength(this.m_sComment) +
                 this.GetActionDataRange1StructSize() +
                 Marshal.SizeOf(this.reportDeviceStruct) +
                 Marshal.SizeOf(this.actionDataRange2Struct.GraphHeight) +
                 Marshal.SizeOf(this.actionDataRange2Struct.SpaceBetweenBars) +
                 Marshal.SizeOf(this.flangeDataStruct) +
                 (this.flangeDataStruct.OffLibraryNo * Marshal.SizeOf(LayerDataCDCStruct)) +
                 (this.flangeDataStruct.OnLibraryNo * Marshal.SizeOf(LayerDataCDCStruct)) +
                 (this.actionDataRange1Struct.GraphNo * 32) +
                 this.GetSizeOfScaleDataStruct() +
                 this.GetSizeOfLabelDataStruct() +
                 labelTextLen +
                 labelSpaceFillerDummyByte +
                 1 +
                 Marshal.SizeOf(this.scaleData2Struct));
        }

        private int GetSizeOfHeaderRangeStruct()
        {
            // Adds the field widths 1 + 1 + 2 + 2 + 2 + 1 and the ArrDummy length, which is 3
            // after the (true) constructor, for 12 bytes.
            return Marshal.SizeOf(this.headerRangeStruct.HeaderSize) +
                   Marshal.SizeOf(this.headerRangeStruct.PartID) +
                   Marshal.SizeOf(this.headerRangeStruct.PartNo) +
                   Marshal.SizeOf(this.headerRangeStruct.CurrentMode) +
                   Marshal.SizeOf(this.headerRangeStruct.RevisionNo) +
                   Marshal.SizeOf(this.headerRangeStruct.Dummy) +
                   this.headerRangeStruct.ArrDummy.Length;
        }

        /// <summary>
        /// This method gets the Size of the ScaleDataStruct
        /// </summary>
        private int GetSizeOfScaleDataStruct()
        {
            // Adds eight bytes of leading settings, one device-record width each for the max and
            // min slots, and four trailing single bytes.
            return Marshal.SizeOf(this.scaleDataStruct.TotalByte) +
                   Marshal.SizeOf(this.scaleDataStruct.DisplayScale) +
                   Marshal.SizeOf(this.scaleDataStruct.NoOfMajorDivision) +
                   Marshal.SizeOf(this.scaleDataStruct.NoOfSubDivision) +
                   Marshal.SizeOf(this.scaleDataStruct.ScaleColor) +
                   Marshal.SizeOf(this.scaleDataStruct.TextSize) +
                   Marshal.SizeOf(this.scaleDataStruct.RevisionNo) +
                   Marshal.SizeOf(this.scaleDataStruct.MaxStruct.MaxData.MaxDeviceInfo) +
                   Marshal.SizeOf(this.scaleDataStruct.MinStruct.MinData.MinDeviceInfo) +
                   Marshal.SizeOf(this.scaleDataStruct.GridType) +
                   Marshal.SizeOf(this.scaleDataStruct.GridColor) +
                   Marshal.SizeOf(this.scaleDataStruct.NoOfLabel) +
                   Marshal.SizeOf(this.scaleDataStruct.Dummy2);
        }

        /// <summary>
        /// This method gets the Size of the LabelDataStruct
        /// </summary>
        private int GetSizeOfLabelDataStruct()
        {
            // Sums to 28 bytes with the four-byte ArrDummy: 2 + 1 + 1 + 4 + 2 + 2, then fourteen
            // single bytes and the two-byte TextID. SetLabelData uses the same 28, written as
            // 0x1c, in TotalByte.
            return Marshal.SizeOf(this.labelDataStruct.TotalByte) +
                   Marshal.SizeOf(this.labelDataStruct.DisplayPosition) +
                   Marshal.SizeOf(this.labelDataStruct.Justification) +
                   this.labelDataStruct.ArrDummy.Length +
                   Marshal.SizeOf(this.labelDataStruct.Dummy1) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy2) +
                   Marshal.SizeOf(this.labelDataStruct.LabelColor) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy3) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy4) +
                   Marshal.SizeOf(this.labelDataStruct.Size) +
                   Marshal.SizeOf(this.labelDataStruct.FontType) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy5) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy6) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy7) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy8) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy9) +
                   Marshal.SizeOf(this.labelDataStruct.Rotation) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy10) +
                   Marshal.SizeOf(this.labelDataStruct.SwitchLanguage) +
                   Marshal.SizeOf(this.labelDataStruct.Dummy11) +
                   Marshal.SizeOf(this.labelDataStruct.TextID);
        }

        #endregion

        #region Get Data
        /// <summary>
        /// Maps the DataType low nibble to the model's data type, the inverse of SetDataType: 1
        /// BCD4, 2 INTEGER, 3 UNSIGNED_SHORT, 9 SHORT, 10 UNSIGNED_INTEGER, 11 DWORD_NEGATIVE, 13
        /// FLOAT32. Any other nibble leaves barChartCDC.DataType as it was.
        /// </summary>
        private void GetDataType(BarChartCDC barChartCDC)
        {
            byte dataType = 0;

            // Masking with 0x0f drops the upper four bits, so a stored 0x1D still reads as 13.
            dataType = (byte)(this.actionDataRange1Struct.DataType & 0x0f);

            switch(dataType)
            {
                // The first three cases reuse the graph-type constants for their values 1, 2 and
                // 3.
                case GRAPH_TYPE_HORIZONTAL_BAR_DS:
                    barChartCDC.DataType = eDataType.E_DT_BCD4;
                    break;
                case GRAPH_TYPE_VERTICAL_BAR_DS:
                    barChartCDC.DataType = eDataType.E_DT_INTEGER;
                    break;
                case GRAPH_TYPE_HORIZONTAL_PEAK_DS:
                    barChartCDC.DataType = eDataType.UNSIGNED_SHORT;
                    break;
                // 9, 10, 11 and 13 are the codes SetDataType builds from bits 0 and 3, bits 1 and
                // 3, bits 0, 1 and 3, and bits 0, 2 and 3.
                case 9:
                    barChartCDC.DataType = eDataType.SHORT;
                    break;
                case 10:
                    barChartCDC.DataType = eDataType.UNSIGNED_INTEGER;
                    break;
                case 11:
                    barChartCDC.DataType = eDataType.DWORD_NEGATIVE;
                    break;
                case 13:
                    barChartCDC.DataType = eDataType.E_DT_FLOAT32;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds DataType from zero, so bits 4-7 always end up clear. Each case sets the bits
        /// whose sum GetDataType reads back; UNSIGNED_INTEGER, for example, sets bits 1 and 3 for 2
        /// + 8 = 10. A data type not listed leaves the byte at 0, which GetDataType does not map.
        /// </summary>
        private void SetDataType(BarChartCDC barChartCDC)
        {
            byte data = 0;

            switch(barChartCDC.DataType)
            {
                case eDataType.E_DT_INTEGER:
                    BitOperations.SetBitAtPosition(ref data, 1, true);
                    BitOperations.SetBitAtPosition(ref data, 2, false);
                    break;

                case eDataType.UNSIGNED_SHORT:
                    BitOperations.SetBitAtPosition(ref data, 0, true);
                    BitOperations.SetBitAtPosition(ref data, 1, true);
                    break;

                case eDataType.UNSIGNED_INTEGER:
                    BitOperations.SetBitAtPosition(ref data, 1, true);
                    BitOperations.SetBitAtPosition(ref data, 3, true);
                    break;

                case eDataType.DWORD_NEGATIVE:
                    BitOperations.SetBitAtPosition(ref data, 0, true);
                    BitOperations.SetBitAtPosition(ref data, 1, true);
                    BitOperations.SetBitAtPosition(ref data, 3, true);
                    break;

                case eDataType.E_DT_BCD4:
                    BitOperations.SetBitAtPosition(ref data, 0, true);
                    break;

                case eDataType.SHORT:
                    BitOperations.SetBitAtPosition(ref data, 0, true);
                    BitOperations.SetBitAtPosition(ref data, 3, true);
                    break;

                // Bits 0, 2 and 3 set and bit 1 clear give 13, the exact nibble that Read and
                // Write treat as the float layout.
                case eDataType.E_DT_FLOAT32:
                    BitOperations.SetBitAtPosition(ref data, 0, true);
                    BitOperations.SetBitAtPosition(ref data, 1, false);
                    BitOperations.SetBitAtPosition(ref data, 2, true);
                    BitOperations.SetBitAtPosition(ref data, 3, true);
                    break;
            }
            this.actionDataRange1Struct.DataType = data;
        }

        /// <summary>
        /// Copies the stored graph type 1-4 into the model enum. Any other byte leaves the model's
        /// GraphType unchanged.
        /// </summary>
        private void GetGraphType(ref BarChartCDC barChartCDC)
        {
            switch(this.actionDataRange1Struct.GraphType)
            {
                case GRAPH_TYPE_HORIZONTAL_BAR_DS:
                    barChartCDC.GraphType = eGraphType.E_HORIZONTAL_BAR;
                    break;
                case GRAPH_TYPE_VERTICAL_BAR_DS:
                    barChartCDC.GraphType = eGraphType.E_VERTICAL_BAR;
                    break;
                case GRAPH_TYPE_HORIZONTAL_PEAK_DS:
                    barChartCDC.GraphType = eGraphType.E_HORIZONTAL_PEAK;
                    break;
                case GRAPH_TYPE_VERTICAL_PEAK_DS:
                    barChartCDC.GraphType = eGraphType.E_VERTICAL_PEAK;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Inverse of GetGraphType. An enum value outside the four keeps the stored GraphType,
        /// which may come from an earlier Read.
        /// </summary>
        private void SetGraphType(BarChartCDC barChartCDC)
        {
            switch(barChartCDC.GraphType)
            {
                case eGraphType.E_HORIZONTAL_BAR:
                    this.actionDataRange1Struct.GraphType = GRAPH_TYPE_HORIZONTAL_BAR_DS;
                    break;
                case eGraphType.E_VERTICAL_BAR:
                    this.actionDataRange1Struct.GraphType = GRAPH_TYPE_VERTICAL_BAR_DS;
                    break;
                case eGraphType.E_HORIZONTAL_PEAK:
                    this.actionDataRange1Struct.GraphType = GRAPH_TYPE_HORIZONTAL_PEAK_DS;
                    break;
                case eGraphType.E_VERTICAL_PEAK:
                    this.actionDataRange1Struct.GraphType = GRAPH_TYPE_VERTICAL_PEAK_DS;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This method gets all data from Component and stores in CDC format
        /// </summary>
        /// <param name="screenCountManager">Screen count manager</param>
        /// <returns>IComponent</returns>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            // Rebuilds an editor component from the records. Each call increments the shared
            // BarChartCounter and uses the new value as EntityId, so two calls on the same object
            // give two different ids.
            this.ScreenCountManager = screenCountManager;

            // The pre-increment means the first chart numbered by a counter starting at zero gets
            // id 1.
            int objectID = ++screenCountManager.BarChartCounter;
            this.EntityId = objectID;

            //create the new component object
            PartObjectComponent cmp = new PartObjectComponent(this.EntityId, "BARCHART");
            // cdc and barChartCDC refer to the same partDataCDC object. The as-cast gives null if
            // that object is not a BarChartCDC, and the member accesses below would then throw.
            PartDataCDC cdc = cmp.partDataCDC;
            BarChartCDC barChartCDC = cmp.partDataCDC as BarChartCDC;
            // The backup runs before the base GetData, so the part library's current devices go
            // into KeepDeviceData while the records still hold them.
            this.GetBackupDeviceDataForPartLibrary(cdc);
            this.GetData(ref cdc);

            cmp.partDataCDC.PartName = this.m_sPartsName;
            cmp.partDataCDC.Comment = this.m_sComment;

            // CurrentMode 1 means ON_LINE; any other stored value, not only 0, gives OFF_LINE.
            barChartCDC.CurrentMode = this.headerRangeStruct.CurrentMode == 1 ? eCurrentMode.ON_LINE : eCurrentMode.OFF_LINE;

            // This provisional 20 by 20 box is replaced at the end of the method by the points
            // GetFlangeData writes into the model.
            cmp.StartPoint = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            cmp.EndPoint = new Point(this.m_ptLeftTop.X + 20, this.m_ptLeftTop.Y + 20);

            // LayerFlg 1 is the front layer; every other value is the back layer.
            cmp.LayerOrder = this.actionDataRange1Struct.LayerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;

            // ReverseAxis 1 checks the reverse-axis box; every other value leaves it unchecked.
            barChartCDC.IsReverseAxis = this.actionDataRange1Struct.ReverseAxis == 1 ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED;

            // Graph type and data type are copied before the flag, data-over, scale and label
            // helpers run, because those helpers branch on barChartCDC.GraphType and
            // barChartCDC.DataType.
            this.GetGraphType(ref barChartCDC);
            this.GetDataType(barChartCDC);

            //GetParametersTab
            barChartCDC.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.actionDataRange1Struct.PlateColor);
            // GetDataTypeFlag fills the main limits and GetMaxMinRptBlink the data-over settings.
            // Both convert values by the model DataType set just above.
            this.GetDataTypeFlag(ref barChartCDC);
            this.GetMaxMinRptBlink(ref barChartCDC);
            // 65535 is passed as the second argument here; SetData uses 0 in the opposite
            // direction.
            barChartCDC.DisplaySecurity = Helper.GetSecurityGroup(this.actionDataRange1Struct.passwordDisplay, 65535);

            // eReport was set just above by GetMaxMinRptBlink from bit 3; the report device is
            // converted only when that option is on.
            if(barChartCDC.commonDataOverStruct.eReport == eCheckState.E_CHECKED)
            {
                barChartCDC.commonDataOverStruct.ReportDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.reportDeviceStruct, "WORD_RW");
            }

            // Copied as stored; SetData writes 0 here for a chart that is not ON_LINE.
            barChartCDC.SpaceBetweenBars = this.actionDataRange2Struct.SpaceBetweenBars;

            // GetFlangeData also sets ptStart and ptEnd on the model and may switch ImageType to
            // no image.
            this.GetFlangeData(cmp);

            // One BARGRAPHDATA per stored bar, in list order, added to BarGraphDataList on the new
            // component.
            for(int index = 0; index < this.actionDataRange1Struct.GraphNo; index++)
            {
                BARGRAPHDATA barGraphData = new BARGRAPHDATA();
                barGraphData.NormalFgColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.lstGraphData2Struct[index].NormalFgColor);
                barGraphData.NormalBgColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.lstGraphData2Struct[index].NormalBgColor);
                barGraphData.DataOverFgColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.lstGraphData2Struct[index].DataOverFgColor);
                barGraphData.DataOverBgColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.lstGraphData2Struct[index].DataOverBgColor);
                // The model keeps one pattern per bar, so only NormalPattern is read here.
                barGraphData.EPattern = this.GetPatternType(this.lstGraphData2Struct[index].NormalPattern); //Normal Pattern and Data Over Pattern are same                
                // Reference devices are converted with the WORD_R_RW kind, the same string used
                // for the limit devices; the report device above uses WORD_RW.
                barGraphData.ReferenceDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.lstReferenceDevice[index], "WORD_R_RW");
                barChartCDC.BarGraphDataList.Add(barGraphData);
            }

            // Scale and label data go to the X or Y axis page according to the graph type set
            // earlier.
            this.GetScaleData(cmp);

            this.GetLabelData(cmp);

            // Trigger data is copied last among the model settings.
            this.objTriggerConditionManagerSO.GetInputTriggerData(barChartCDC.TriggerConditionCDC);

            // ptStart and ptEnd come from GetFlangeData: the left-top point and the flange width
            // and height.
            cmp.StartPoint = new Point(barChartCDC.ptStart.X, barChartCDC.ptStart.Y);
            cmp.EndPoint = new Point(barChartCDC.ptEnd.X, barChartCDC.ptEnd.Y);
            return cmp;
        }

        /// <summary>
        /// Registers every device the chart reads or writes. The length passed for each device is 1
        /// when the data-type nibble is 1, 2 or 3 (BCD4, INTEGER or UNSIGNED_SHORT in GetDataType)
        /// and 2 for any other nibble, for example 13 for float.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            // Same 0x0f mask as GetDataType, so the upper bits do not affect the length.
            int dataType = 0;
            dataType = this.actionDataRange1Struct.DataType & 0x0f;
            uint length = (uint)((dataType == GRAPH_TYPE_HORIZONTAL_BAR_DS || dataType == GRAPH_TYPE_VERTICAL_BAR_DS || dataType == GRAPH_TYPE_HORIZONTAL_PEAK_DS) ? 1 : 2);

            // One reference device per bar, read with the data length.
            for(int index = 0; index < this.actionDataRange1Struct.GraphNo; index++)
            {
                this.AddDeviceToReadTable(this.lstReferenceDevice[index], readTableSO, true, length);
            }

            // The report device goes into the read table with length 1 and flag false, and into
            // the write table with the data length.
            this.AddDeviceToReadTable(this.reportDeviceStruct, readTableSO, false, 1);
            this.AddDeviceToWriteTable(this.reportDeviceStruct, readTableSO, length);

            // Data-over devices are added only when bit 2 makes them device-backed, and then each
            // only when its own enable bit is set: bit 0 for the minimum, bit 1 for the maximum.
            if(BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 2))
            {
                if(BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 0))
                {
                    this.AddDeviceToReadTable(this.actionDataRange1Struct.MinUnion.MinDeviceInfo, readTableSO, true, length);
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 1))
                {
                    this.AddDeviceToReadTable(this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo, readTableSO, true, length);
                }
            }

            // Main limit devices are added according to their DataTypeFlag bits, independently of
            // the data-over settings.
            bool isMinDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 0);
            bool isMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 1);
            bool isOriginDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 2);

            if(isMinDevice)
            {
                this.AddDeviceToReadTable(this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo, readTableSO, true, length);
            }

            if(isMaxDevice)
            {
                this.AddDeviceToReadTable(this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo, readTableSO, true, length);
            }

            if(isOriginDevice)
            {
                this.AddDeviceToReadTable(this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo, readTableSO, true, length);
            }
            // Trigger devices are registered after the chart's own devices.
            this.objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }
        #endregion

        #region Set Data
    /// <summary>
    /// Fills every record from the model in the order later steps need: counts and types, then
    /// flange, then bars, then the pointers that depend on name, comment, layer counts and GraphNo,
    /// then scale and label. Each call increments the shared BarGraphSerialNo for PartNo. The part
    /// library restore runs last, so the devices it restores replace those set here.
    /// </summary>
    public override void SetData(IComponent component)
        {
            //////CHANGE THE COMPONENT TO BARCHARTCOMPONENT
            BarChartCDC barChartCDC = (((component as PartObjectComponent).partDataCDC) as BarChartCDC);
            PartDataCDC cdc = (component as PartObjectComponent).partDataCDC;
            // The base fields are filled before the chart's own records.
            this.SetData(ref cdc);
            this.m_sPartsName = barChartCDC.PartName;
            // textLen and its padding follow the same rule as GetSize, so HeaderSize agrees with
            // the header section GetSize counts.
            int textLen = Helper.GetByteCount(this.m_sPartsName);
            int sizeOfTextNameDummy = 3 - ((textLen + Marshal.SizeOf(this.headerRangeStruct.Dummy) + this.headerRangeStruct.ArrDummy.Count()) % 4);

            this.m_sComment = barChartCDC.Comment;
            // HeaderSize counts four single bytes, two four-byte values, the name, its padding,
            // one byte and the four-aligned comment. A 4-byte name gets 3 - (8 % 4) = 3 padding
            // bytes, giving 4 + 8 + 4 + 3 + 1 = 20 plus the comment's aligned length.
            this.headerRangeStruct.HeaderSize = (byte)(((sizeof(byte) * 4) + (sizeof(int) * 2) + textLen + sizeOfTextNameDummy + 1 + Helper.Get4nAlignedTextLength(this.m_sComment))); // to include dummies no padding is required in string value.
            // PartID is fixed at 14, replacing the 51 from the HEADERRANGE_STRUCT constructor.
            // SetPartsLinkData uses the same value, 0x0E, for the second link entry.
            this.headerRangeStruct.PartID = 14;
            // Every SetData call increments the shared serial number, so calling it twice on one
            // object gives two different part numbers.
            this.headerRangeStruct.PartNo = (short)++this.ScreenCountManager.BarGraphSerialNo;
            this.headerRangeStruct.CurrentMode = barChartCDC.CurrentMode == eCurrentMode.ON_LINE ? (short)1 : (short)0;
            // GraphNo comes from the model's bar list count, cast to a byte. The bar loop below,
            // both pointer sums and GetSize all depend on it.
            this.actionDataRange1Struct.GraphNo = (byte)barChartCDC.BarGraphDataList.Count;

            // The limit setters below branch on the model's DataType, not on the byte SetDataType
            // stores. Write, however, decides the slot layouts from that stored byte.
            this.SetGraphType(barChartCDC);
            this.SetDataType(barChartCDC);
            this.SetDataTypeFlag(barChartCDC);
            // Only a filled image stores the plate color from the model; every other image type
            // stores the fixed byte 248.
            if(barChartCDC.ImageType == eImageType.FILLED_IMAGE)
            {
                this.actionDataRange1Struct.PlateColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.PlateColor);
            }
            else
            {
                // A fixed byte, stored for every image type other than FILLED_IMAGE.
                this.actionDataRange1Struct.PlateColor = 248;
            }

            // Stored as 1 or 0, which GetData reads back as checked and front only for 1.
            this.actionDataRange1Struct.ReverseAxis = barChartCDC.IsReverseAxis == eCheckState.E_CHECKED ? (byte)1 : (byte)0;
            this.actionDataRange1Struct.LayerFlg = component.LayerOrder == LayerOrderFrontBack.FRONT_LAYER ? (byte)1 : (byte)0;
            // Min, max and origin values go to index 0 of their slots only. Index 1 keeps whatever
            // it held, and Write still emits both elements.
            this.SetMinimum(barChartCDC);
            this.SetMaximum(barChartCDC);
            this.SetOrigin(barChartCDC);
            this.SetSetMaxMinRptBlink(barChartCDC);
            // The reverse of GetData's call, with 0 as the second argument.
            this.actionDataRange1Struct.PasswordDisplay = (ushort)Helper.GetSecurityGroup(barChartCDC.DisplaySecurity, 0);
            // The report device is resolved even when the report option is off, because Write
            // always emits it.
            SerializationManager.Default.GetDeviceInfo(barChartCDC.commonDataOverStruct.ReportDevice, ref this.reportDeviceStruct);

            // A chart that is not ON_LINE stores zero spacing whatever the model holds.
            if(barChartCDC.CurrentMode == eCurrentMode.ON_LINE)
            {
                this.actionDataRange2Struct.SpaceBetweenBars = barChartCDC.SpaceBetweenBars;
            }
            else
            {
                this.actionDataRange2Struct.SpaceBetweenBars = 0;
            }

            // SETTING FLANGE VALUES 
            this.SetFlangeData(component);

            // Start and end points go through GetConvertedCoordinates and are stored back on cdc,
            // the same object as barChartCDC, so the rectangle query below sees the converted
            // points.
            Point point = new Point();
            point.X = barChartCDC.ptStart.X;
            point.Y = barChartCDC.ptStart.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref point);
            cdc.ptStart = new Point(point.X, point.Y);

            point.X = barChartCDC.ptEnd.X;
            point.Y = barChartCDC.ptEnd.Y;
            SerializationManager.Default.GetConvertedCoordinates(ref point);
            cdc.ptEnd = new Point(point.X, point.Y);

            //Making border around flange
            Rectangle boundingRect = new Rectangle();
            // The action box rectangle computed from the model becomes the stored graph bounding
            // box, each edge cast to short.
            RepresentationManager.Default.OnGetActBoxRect(barChartCDC, barChartCDC, ref boundingRect);
            this.actionDataRange1Struct.GraphPointX1 = (short)boundingRect.Left;
            this.actionDataRange1Struct.GraphPointY1 = (short)boundingRect.Top;
            this.actionDataRange1Struct.GraphPointX2 = (short)boundingRect.Right;
            this.actionDataRange1Struct.GraphPointY2 = (short)boundingRect.Bottom;

            // SETTING GRAPH INFORMATION            
            this.lstGraphData1Struct = new List<GRAPHDATA1_STRUCT>();
            // The per-bar lists are rebuilt from the model rather than updated, so bars removed in
            // the model disappear here too.
            this.lstReferenceDevice = new List<WindLDR.Globals.DEVICE_STRUCT>();
            this.lstGraphData2Struct = new List<GRAPHDATA2_STRUCT>();

            // StructureSize is fixed at 32, the same per-bar width GetSize and
            // CalculateAdvancedDataPointer use.
            for(int index = 0; index < this.actionDataRange1Struct.GraphNo; index++)
            {
                GRAPHDATA1_STRUCT graphData1Structure = new GRAPHDATA1_STRUCT(true);
                graphData1Structure.StructureSize = 32;
                this.lstGraphData1Struct.Add(graphData1Structure);

                GRAPHDATA2_STRUCT graphData2Structure = new GRAPHDATA2_STRUCT(true);

                graphData2Structure.NormalFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.BarGraphDataList[index].NormalFgColor);
                graphData2Structure.NormalBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.BarGraphDataList[index].NormalBgColor);
                graphData2Structure.DataOverFgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.BarGraphDataList[index].DataOverFgColor);
                graphData2Structure.DataOverBgColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.BarGraphDataList[index].DataOverBgColor);
                // The model's single pattern is stored twice, as the normal and the data-over
                // pattern.
                graphData2Structure.NormalPattern = this.GetPatternType(barChartCDC.BarGraphDataList[index].EPattern); //Normal Pattern and Data Over Pattern are same                
                graphData2Structure.DataOverPattern = this.GetPatternType(barChartCDC.BarGraphDataList[index].EPattern); //Normal Pattern and Data Over Pattern are same                

                this.lstGraphData2Struct.Add(graphData2Structure);
                // Each reference device starts from a default DEVICE_STRUCT and is filled by
                // GetDeviceInfo from the model's address.
                WindLDR.Globals.DEVICE_STRUCT deviceInfo = new WindLDR.Globals.DEVICE_STRUCT();
                SerializationManager.Default.GetDeviceInfo(barChartCDC.BarGraphDataList[index].ReferenceDevice, ref deviceInfo);
                this.lstReferenceDevice.Add(deviceInfo);
            }

            // Both pointers use the flange layer counts and the action record size, and the
            // advanced one also uses GraphNo, so they are computed after SetFlangeData and the bar
            // loop.
            this.actionDataRange1Struct.AdvanceDataPtr = this.CalculateAdvancedDataPointer();
            this.actionDataRange1Struct.FlangeDataPtr = this.CalculateFlangeDataPointer();

            // SETTING SCALE AND LABEL VALUES
            this.SetScaleData(component);
            // SetLabelData also sets enc and labelText, which Write and GetSize use afterwards.
            this.SetLabelData(component);
            // Trigger input data goes into the trigger manager, which Write emits right after the
            // base part.
            this.objTriggerConditionManagerSO.SetInputTriggerData(barChartCDC.TriggerConditionCDC);
            // Restore runs last. For a part library that is not on its first save it overwrites
            // the limit, data-over and reference devices set above with the kept ones.
            this.SetBackupDeviceDataForPartLibrary(cdc);
        }

        /// <summary>
        /// Stores the model's minimum in the main minimum slot: a direct value into index 0 of the
        /// float or uint array, chosen by the model's DataType, or a device resolved by
        /// GetDeviceInfo. Modes other than DIRECT_SET and DEVICE_SET leave the slot untouched.
        /// Which form Write emits depends on DataTypeFlag bit 0 from SetDataTypeFlag.
        /// </summary>
        private void SetMinimum(BarChartCDC barChartCDC)
        {
            eMinMaxMode minMaxMode = barChartCDC.MinMaxMode_Minimum;

            switch(minMaxMode)
            {
                case eMinMaxMode.DIRECT_SET:
                    if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                    {
                        this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[0] = (float)barChartCDC.Min;
                    }
                    else
                    {
                        this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0] = (uint)barChartCDC.Min;
                    }
                    break;
                case eMinMaxMode.DEVICE_SET:
                    WindLDR.Globals.DEVICE_STRUCT deviceInfo = new WindLDR.Globals.DEVICE_STRUCT();
                    SerializationManager.Default.GetDeviceInfo(barChartCDC.MinDevice, ref deviceInfo);
                    this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo = deviceInfo;
                    break;
            }
        }

        /// <summary>
        /// Same as SetMinimum for the maximum slot, whose device bit is DataTypeFlag bit 1.
        /// </summary>
        private void SetMaximum(BarChartCDC barChartCDC)
        {
            eMinMaxMode minMaxMode = barChartCDC.MinMaxMode_Maximum;

            switch(minMaxMode)
            {
                case eMinMaxMode.DIRECT_SET:
                    if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                    {
                        this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[0] = (float)barChartCDC.Max;
                    }
                    else
                    {
                        this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0] = (uint)barChartCDC.Max;
                    }
                    break;
                case eMinMaxMode.DEVICE_SET:
                    WindLDR.Globals.DEVICE_STRUCT deviceInfo = new WindLDR.Globals.DEVICE_STRUCT();
                    SerializationManager.Default.GetDeviceInfo(barChartCDC.MaxDevice, ref deviceInfo);
                    this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo = deviceInfo;
                    break;
            }
        }

        /// <summary>
        /// Same as SetMinimum for the origin slot, switched by DataTypeFlag bit 2.
        /// </summary>
        private void SetOrigin(BarChartCDC barChartCDC)
        {
            eMinMaxMode minMaxMode = barChartCDC.MinMaxMode_Origin;

            switch(minMaxMode)
            {
                case eMinMaxMode.DIRECT_SET:
                    if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                    {
                        this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[0] = (float)barChartCDC.Origin;
                    }
                    else
                    {
                        this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0] = (uint)barChartCDC.Origin;
                    }
                    break;
                case eMinMaxMode.DEVICE_SET:
                    WindLDR.Globals.DEVICE_STRUCT deviceInfo = new WindLDR.Globals.DEVICE_STRUCT();
                    SerializationManager.Default.GetDeviceInfo(barChartCDC.OriginDevice, ref deviceInfo);
                    this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo = deviceInfo;
                    break;
            }
        }

        /// <summary>
        /// Fills the model's min, max and origin modes and their values or devices. Each is
        /// DEVICE_SET when its DataTypeFlag bit is set; otherwise it is DIRECT_SET with the index 0
        /// value converted by the model DataType, so GetDataType must run first.
        /// </summary>
        private void GetDataTypeFlag(ref BarChartCDC barChartCDC)
        {
            bool isMinDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 0);
            bool isMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 1);
            bool isOriginDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.DataTypeFlag), 2);


            if(isMaxDevice)
            {
                barChartCDC.MinMaxMode_Maximum = eMinMaxMode.DEVICE_SET;
                barChartCDC.MaxDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo, "WORD_R_RW");
            }
            else
            {
                barChartCDC.MinMaxMode_Maximum = eMinMaxMode.DIRECT_SET;
                if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                {
                    // The float goes through invariant-culture formatting and parsing, so the
                    // model gets the float's short decimal form. For example 0.1f becomes 0.1, not
                    // the 0.100000001490116 a direct widening would give.
                    barChartCDC.Max = Convert.ToDouble(this.actionDataRange1Struct.MaxStruct.MaxData.FloatMaxVal[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                }
                else if(eDataType.UNSIGNED_INTEGER == barChartCDC.DataType)
                {
                    // UNSIGNED_INTEGER keeps the full unsigned range. Other types reinterpret the
                    // bits as int, so a stored 0xFFFFFFFF becomes -1.
                    barChartCDC.Max = this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0];
                }
                else
                {
                    barChartCDC.Max = (int)this.actionDataRange1Struct.MaxStruct.MaxData.NonFloatMaxVal[0];
                }
            }

            // The minimum follows the same device, float, unsigned or signed choice as the
            // maximum.
            if(isMinDevice)
            {
                barChartCDC.MinMaxMode_Minimum = eMinMaxMode.DEVICE_SET;
                barChartCDC.MinDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo, "WORD_R_RW");
            }
            else
            {
                barChartCDC.MinMaxMode_Minimum = eMinMaxMode.DIRECT_SET;
                if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                {
                    barChartCDC.Min = Convert.ToDouble(this.actionDataRange1Struct.MinStruct.MinData.FloatMinVal[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                }
                else if(eDataType.UNSIGNED_INTEGER == barChartCDC.DataType)
                {
                    barChartCDC.Min = this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0];
                }
                else
                {
                    barChartCDC.Min = (int)this.actionDataRange1Struct.MinStruct.MinData.NonFloatMinVal[0];
                }
            }

            if(isOriginDevice)
            {
                barChartCDC.MinMaxMode_Origin = eMinMaxMode.DEVICE_SET;
                barChartCDC.OriginDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo, "WORD_R_RW");
            }
            else
            {
                barChartCDC.MinMaxMode_Origin = eMinMaxMode.DIRECT_SET;
                if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                {
                    barChartCDC.Origin = Convert.ToDouble(this.actionDataRange1Struct.OriginStruct.OriginData.FloatOriginVal[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                }
                else if(eDataType.UNSIGNED_INTEGER == barChartCDC.DataType)
                {
                    barChartCDC.Origin = this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0];
                }
                else
                {
                    barChartCDC.Origin = (int)this.actionDataRange1Struct.OriginStruct.OriginData.NonFloatOriginVal[0];
                }
            }
        }

        /// <summary>
        /// Builds DataTypeFlag from zero: bit 0 minimum, bit 1 maximum, bit 2 origin, each set only
        /// for DEVICE_SET. A device maximum with direct minimum and origin gives 2, and bits 3-7
        /// stay clear.
        /// </summary>
        private void SetDataTypeFlag(BarChartCDC barChartCDC)
        {
            byte dataTypeFlag = 0;

            if(barChartCDC.MinMaxMode_Minimum == eMinMaxMode.DIRECT_SET)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 0, false);
            }
            else if(eMinMaxMode.DEVICE_SET == barChartCDC.MinMaxMode_Minimum)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 0, true);
            }

            if(barChartCDC.MinMaxMode_Maximum == eMinMaxMode.DIRECT_SET)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 1, false);
            }
            else if(eMinMaxMode.DEVICE_SET == barChartCDC.MinMaxMode_Maximum)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 1, true);
            }

            if(barChartCDC.MinMaxMode_Origin == eMinMaxMode.DIRECT_SET)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 2, false);
            }
            else if(eMinMaxMode.DEVICE_SET == barChartCDC.MinMaxMode_Origin)
            {
                BitOperations.SetBitAtPosition(ref dataTypeFlag, 2, true);
            }

            this.actionDataRange1Struct.DataTypeFlag = dataTypeFlag;
        }

        /// <summary>
        /// Unpacks SetMaxMinRptBlink into the data-over settings: bit 0 minimum on, bit 1 maximum
        /// on, bit 2 device mode, bit 3 report, bit 4 blink, bit 6 display zero while the trigger
        /// condition is not met. Bits 5 and 7 are not read.
        /// </summary>
        private void GetMaxMinRptBlink(ref BarChartCDC barChartCDC)
        {
            bool eMin = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 0);
            if(eMin)
            {
                barChartCDC.commonDataOverStruct.eMin = eCheckState.E_CHECKED;
            }
            else
            {
                barChartCDC.commonDataOverStruct.eMin = eCheckState.E_UNCHECKED;
            }

            bool eMax = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 1);
            if(eMax)
            {
                barChartCDC.commonDataOverStruct.eMax = eCheckState.E_CHECKED;
            }
            else
            {
                barChartCDC.commonDataOverStruct.eMax = eCheckState.E_UNCHECKED;
            }

            bool eReport = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 3);
            if(eReport)
            {
                barChartCDC.commonDataOverStruct.eReport = eCheckState.E_CHECKED;
            }
            else
            {
                barChartCDC.commonDataOverStruct.eReport = eCheckState.E_UNCHECKED;
            }

            bool eBlink = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 4);
            if(eBlink)
            {
                barChartCDC.commonDataOverStruct.eBlink = eCheckState.E_CHECKED;
            }
            else
            {
                barChartCDC.commonDataOverStruct.eBlink = eCheckState.E_UNCHECKED;
            }

            bool eMinMax = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 2);
            if(eMinMax)
            {
                barChartCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.DEVICE_SET;
            }
            else
            {
                barChartCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.DIRECT_SET;
            }

            // Bit 6 chooses between showing zero and keeping the previous data while the condition
            // is not satisfied.
            bool eDisplayBehaviour = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 6);
            if(eDisplayBehaviour)
            {
                barChartCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.DISPLAY_ZERO;
            }
            else
            {
                barChartCDC.TriggerConditionCDC.WhileNotSatisfyingCondition = eWhileNotSatisfyingCondition.DISPLAY_PREVIOUS_DATA;
            }

            // Bit 2 is tested again to fill the devices or values. A device is converted only when
            // its enable bit is also set, while direct values are copied for both sides regardless
            // of bits 0 and 1.
            bool isMinMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 2);
            if(isMinMaxDevice)
            {
                barChartCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.DEVICE_SET;
                bool bMinDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 0);
                if(bMinDevice)
                {
                    barChartCDC.commonDataOverStruct.MinDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.actionDataRange1Struct.MinUnion.MinDeviceInfo, "WORD_R_RW");
                }

                bool bMaxDevice = BitOperations.GetBitAtPosition(checked((ushort)this.actionDataRange1Struct.SetMaxMinRptBlink), 1);
                if(bMaxDevice)
                {
                    barChartCDC.commonDataOverStruct.MaxDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo, "WORD_R_RW");
                }
            }
            else
            {
                barChartCDC.commonDataOverStruct.eMinMaxMode = eMinMaxMode.DIRECT_SET;

                // Index 0 of each union holds the value, converted the same way as the main limits
                // in GetDataTypeFlag.
                if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                {
                    barChartCDC.commonDataOverStruct.dMin = Convert.ToDouble(this.actionDataRange1Struct.MinUnion.FloatMinVal[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                    barChartCDC.commonDataOverStruct.dMax = Convert.ToDouble(this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0].ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                }
                else if(barChartCDC.DataType == eDataType.UNSIGNED_INTEGER)
                {
                    barChartCDC.commonDataOverStruct.dMin = this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0];
                    barChartCDC.commonDataOverStruct.dMax = this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0];
                }
                else
                {
                    barChartCDC.commonDataOverStruct.dMin = (int)this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0];
                    barChartCDC.commonDataOverStruct.dMax = (int)this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0];
                }
            }
        }

        /// <summary>
        /// Packs the data-over settings into a byte built from zero, the inverse of
        /// GetMaxMinRptBlink, and fills MaxUnion and MinUnion. Report and blink on, direct mode,
        /// maximum on, minimum off and previous-data display give bits 3, 4 and 1: 8 + 16 + 2 = 26.
        /// </summary>
        private void SetSetMaxMinRptBlink(BarChartCDC barChartCDC)
        {
            byte setMaxMinRptBlink = 0;

            switch(barChartCDC.commonDataOverStruct.eReport)
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 3, false);
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 3, true);
                    break;
            }

            switch(barChartCDC.commonDataOverStruct.eBlink)
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 4, false);
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 4, true);
                    break;
            }

            switch(barChartCDC.commonDataOverStruct.eMinMaxMode)
            {
                case eMinMaxMode.DIRECT_SET:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 2, false);
                    break;
                case eMinMaxMode.DEVICE_SET:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 2, true);
                    break;
            }

            // An unchecked maximum zeroes the value array that matches the model's data type and
            // resets the device record, so the disabled side writes zeros or a fresh device.
            switch(barChartCDC.commonDataOverStruct.eMax)
            {
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 1, false);
                    if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                    {
                        this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0] = 0;
                        this.actionDataRange1Struct.MaxUnion.FloatMaxVal[1] = 0;
                    }
                    else
                    {
                        this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0] = 0;
                        this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1] = 0;
                    }
                    this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(true);
                    break;
                // A checked maximum stores index 0 from dMax and zeroes index 1 in direct mode, or
                // resolves MaxDevice in device mode.
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 1, true);
                    switch(barChartCDC.commonDataOverStruct.eMinMaxMode)
                    {
                        case eMinMaxMode.DIRECT_SET:
                            if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                            {
                                this.actionDataRange1Struct.MaxUnion.FloatMaxVal[0] = (float)barChartCDC.commonDataOverStruct.dMax;
                                this.actionDataRange1Struct.MaxUnion.FloatMaxVal[1] = 0;
                            }
                            else
                            {
                                this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[0] = (uint)barChartCDC.commonDataOverStruct.dMax;
                                this.actionDataRange1Struct.MaxUnion.NonFloatMaxVal[1] = 0;
                            }
                            break;
                        case eMinMaxMode.DEVICE_SET:
                            WindLDR.Globals.DEVICE_STRUCT deviceInfo = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(barChartCDC.commonDataOverStruct.MaxDevice, ref deviceInfo);
                            this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo = deviceInfo;
                            break;
                    }
                    break;
            }

            switch(barChartCDC.commonDataOverStruct.eMin)
            {
                // An unchecked minimum clears both the float and uint arrays and resets the
                // device, whatever the data type.
                case eCheckState.E_UNCHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 0, false);
                    this.actionDataRange1Struct.MinUnion.FloatMinVal[0] = 0;
                    this.actionDataRange1Struct.MinUnion.FloatMinVal[1] = 0;
                    this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0] = 0;
                    this.actionDataRange1Struct.MinUnion.NonFloatMinVal[1] = 0;
                    this.actionDataRange1Struct.MinUnion.MinDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(true);
                    break;
                case eCheckState.E_CHECKED:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 0, true);
                    switch(barChartCDC.commonDataOverStruct.eMinMaxMode)
                    {
                        case eMinMaxMode.DIRECT_SET:
                            if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                            {
                                this.actionDataRange1Struct.MinUnion.FloatMinVal[0] = (float)barChartCDC.commonDataOverStruct.dMin;
                                this.actionDataRange1Struct.MinUnion.FloatMinVal[1] = 0;
                            }
                            else
                            {
                                this.actionDataRange1Struct.MinUnion.NonFloatMinVal[0] = (uint)barChartCDC.commonDataOverStruct.dMin;
                                this.actionDataRange1Struct.MinUnion.NonFloatMinVal[1] = 0;
                            }
                            break;
                        case eMinMaxMode.DEVICE_SET:
                            WindLDR.Globals.DEVICE_STRUCT deviceInfo = new WindLDR.Globals.DEVICE_STRUCT();
                            SerializationManager.Default.GetDeviceInfo(barChartCDC.commonDataOverStruct.MinDevice, ref deviceInfo);
                            this.actionDataRange1Struct.MinUnion.MinDeviceInfo = deviceInfo;
                            break;
                    }
                    break;
            }

            // Bit 6 is the only display-behaviour bit; it matches the 0 and 1 values of
            // SetBehaviourDisplay.
            switch(barChartCDC.TriggerConditionCDC.WhileNotSatisfyingCondition)
            {
                case eWhileNotSatisfyingCondition.DISPLAY_PREVIOUS_DATA:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 6, false);
                    break;
                case eWhileNotSatisfyingCondition.DISPLAY_ZERO:
                    BitOperations.SetBitAtPosition(ref setMaxMinRptBlink, 6, true);
                    break;
            }

            // The whole byte is replaced, so no bit from an earlier Read survives.
            this.actionDataRange1Struct.SetMaxMinRptBlink = setMaxMinRptBlink;
        }

        /// <summary>
        /// Maps the not-satisfying behaviour to 0 for previous data and 1 for zero, the same
        /// meaning as bit 6 of SetMaxMinRptBlink. Any other value gives 0.
        /// </summary>
        private byte SetBehaviourDisplay(eWhileNotSatisfyingCondition eWhileNotSatisfyingCondition)
        {
            byte b_ChartCDC_Value = 0;
            switch(eWhileNotSatisfyingCondition)
            {
                case eWhileNotSatisfyingCondition.DISPLAY_PREVIOUS_DATA:
                    b_ChartCDC_Value = 0;
                    break;
                case eWhileNotSatisfyingCondition.DISPLAY_ZERO:
                    b_ChartCDC_Value = 1;
                    break;
            }
            return b_ChartCDC_Value;
        }

        /// <summary>
        /// Inverse mapping: 1 gives DISPLAY_ZERO, while 0 and every other byte give
        /// DISPLAY_PREVIOUS_DATA.
        /// </summary>
        private eWhileNotSatisfyingCondition GetBehaviourDisplay(byte value)
        {
            eWhileNotSatisfyingCondition wNSC = eWhileNotSatisfyingCondition.DISPLAY_PREVIOUS_DATA;
            switch(value)
            {
                case 0:
                    wNSC = eWhileNotSatisfyingCondition.DISPLAY_PREVIOUS_DATA;
                    break;
                case 1:
                    wNSC = eWhileNotSatisfyingCondition.DISPLAY_ZERO;
                    break;
            }
            return wNSC;

        }

        /// <summary>
        /// Rebuilds the model's frame from the stored flange block. KindOFFLibrary 0 means no
        /// image.
        /// </summary>
        private void GetFlangeData(IComponent component)
        {
            // component must carry a BarChartCDC. The PartLabelCDC variable is replaced by the
            // same object before the color call.
            BarChartCDC barChartCDC = (((component as PartObjectComponent).partDataCDC) as BarChartCDC);
            PartLabelCDC cdc = (((component as PartObjectComponent).partDataCDC) as PartLabelCDC);
            // layerData comes from RepresentationManager for this model; the counts, ID and layer
            // lists written into it here feed the color call at the end.
            LayerDataCDC layerData = RepresentationManager.Default.OnGetLayerdata(barChartCDC);

            // Only a zero KindOFFLibrary changes ImageType; any other value keeps the model's
            // current ImageType.
            if(this.flangeDataStruct.KindOFFLibrary == 0)
            {
                barChartCDC.ImageType = eImageType.E_NO_IMAGE;
            }

            // Counts and library ID are copied as stored, so the loops below read that many
            // inherited entries.
            layerData.m_byOffLibraryNo = this.flangeDataStruct.OffLibraryNo;
            layerData.m_byOnLibraryNo = this.flangeDataStruct.OnLibraryNo;
            layerData.m_nPartLibraryID = this.flangeDataStruct.PartsLibraryID;

            barChartCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            // The end point is inclusive: a flange 100 wide starting at X 10 ends at X 109. This
            // undoes the +1 that SetFlangeData adds to the converted width.
            barChartCDC.ptEnd = new Point(barChartCDC.ptStart.X + this.flangeDataStruct.Width - 1, barChartCDC.ptStart.Y + this.flangeDataStruct.Height - 1);

            // New lists replace any earlier layer lists in layerData, and each entry copies all
            // four bytes of the stored OFF or ON record. The inherited lists must hold at least
            // the counted entries.
            layerData.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for(int i = 0; i < this.flangeDataStruct.OffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStructure = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStructure.m_byBgColor = this.m_arrOffLayerData[i].m_byBgColor;
                layerDataStructure.m_byFgColor = this.m_arrOffLayerData[i].m_byFgColor;
                layerDataStructure.m_byDummy = this.m_arrOffLayerData[i].m_byDummy;
                layerDataStructure.m_byPattern = this.m_arrOffLayerData[i].m_byPattern;
                layerData.m_OffLayerDataArray.Add(layerDataStructure);
            }

            layerData.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
            for(int i = 0; i < this.flangeDataStruct.OnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT layerDataStructure = new LayerDataCDC.LAYERDATA_STRUCT();
                layerDataStructure.m_byBgColor = this.m_arrOnLayerData[i].m_byBgColor;
                layerDataStructure.m_byFgColor = this.m_arrOnLayerData[i].m_byFgColor;
                layerDataStructure.m_byDummy = this.m_arrOnLayerData[i].m_byDummy;
                layerDataStructure.m_byPattern = this.m_arrOnLayerData[i].m_byPattern;
                layerData.m_OnLayerDataArray.Add(layerDataStructure);
            }

            // The chart model is passed by ref as a PartLabelCDC so RepresentationManager can set
            // its colors from the layer data.
            cdc = barChartCDC;
            RepresentationManager.Default.OnSetColorsFromLayerdata(layerData, ref cdc);
        }

        /// <summary>
        /// Fills the flange record from the model's image type and layer data, adds the layer
        /// records to the inherited lists, and computes width and height in the converted
        /// coordinate space.
        /// </summary>
        private void SetFlangeData(IComponent component)
        {
            BarChartCDC barChartCDC = (((component as PartObjectComponent).partDataCDC) as BarChartCDC);
            LayerDataCDC layerData = RepresentationManager.Default.OnGetLayerdata(barChartCDC);

            // No image has no layer records, so both counts and the library ID are cleared.
            if(barChartCDC.ImageType == eImageType.E_NO_IMAGE)
            {
                this.flangeDataStruct.OffLibraryNo = 0;
                this.flangeDataStruct.OnLibraryNo = 0;
                layerData.m_byOffLibraryNo = this.flangeDataStruct.OffLibraryNo;
                layerData.m_byOnLibraryNo = this.flangeDataStruct.OnLibraryNo;
                this.flangeDataStruct.KindOFFLibrary = 0;
                this.flangeDataStruct.KindONLibrary = 0;
                this.flangeDataStruct.PartsLibraryID = 0;
            }
            else if(barChartCDC.ImageType == eImageType.E_STANDARD_IMAGE)
            {
                // A standard image stores kind 1 for both layers and takes its counts and library
                // ID from layerData. Other image types, such as a filled image, keep the kinds,
                // counts and library ID that were already stored.
                this.flangeDataStruct.KindOFFLibrary = 1;
                this.flangeDataStruct.KindONLibrary = 1;
                this.flangeDataStruct.OffLibraryNo = layerData.m_byOffLibraryNo;
                this.flangeDataStruct.OnLibraryNo = layerData.m_byOnLibraryNo;
                this.flangeDataStruct.PartsLibraryID = layerData.m_nPartLibraryID;
            }

            // StructureSize adds the marshaled widths of the fixed flange fields and one layer
            // record width per OFF and ON layer, using the counts just set.
            this.flangeDataStruct.StructureSize = (byte)(this.flangeDataStruct.ArrDummy.Count() +
                                                          Marshal.SizeOf(this.flangeDataStruct.Width) +
                                                          Marshal.SizeOf(this.flangeDataStruct.StructureSize) +
                                                          Marshal.SizeOf(this.flangeDataStruct.Height) +
                                                          Marshal.SizeOf(this.flangeDataStruct.PartsLibraryID) +
                                                          Marshal.SizeOf(this.flangeDataStruct.Dummy2) +
                                                          Marshal.SizeOf(this.flangeDataStruct.KindOFFLibrary) +
                                                          Marshal.SizeOf(this.flangeDataStruct.KindONLibrary) +
                                                          Marshal.SizeOf(this.flangeDataStruct.OffLibraryNo) +
                                                          Marshal.SizeOf(this.flangeDataStruct.OnLibraryNo) +
                                                          (Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT)) * (int)this.flangeDataStruct.OffLibraryNo) +
                                                          (Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT)) * (int)this.flangeDataStruct.OnLibraryNo));

            // Layer records are copied from layerData onto the end of the inherited lists, with
            // the filler byte left at its default. The loop bounds come from layerData, which
            // equal the flange counts in the no-image and standard-image cases.
            for(int i = 0; i < layerData.m_byOffLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT flang = new LayerDataCDC.LAYERDATA_STRUCT();
                flang.m_byBgColor = layerData.m_OffLayerDataArray[i].m_byBgColor;
                flang.m_byFgColor = layerData.m_OffLayerDataArray[i].m_byFgColor;
                flang.m_byPattern = layerData.m_OffLayerDataArray[i].m_byPattern;
                this.m_arrOffLayerData.Add(flang);
            }

            for(int i = 0; i < layerData.m_byOnLibraryNo; i++)
            {
                LayerDataCDC.LAYERDATA_STRUCT flang = new LayerDataCDC.LAYERDATA_STRUCT();
                flang.m_byBgColor = layerData.m_OnLayerDataArray[i].m_byBgColor;
                flang.m_byFgColor = layerData.m_OnLayerDataArray[i].m_byFgColor;
                flang.m_byPattern = layerData.m_OnLayerDataArray[i].m_byPattern;
                this.m_arrOnLayerData.Add(flang);
            }

            // Width and height start as raw model differences, go through the same coordinate
            // conversion as the points, and are increased by 1. If the conversion leaves values
            // unchanged, start X 10 and end X 109 give 99, stored as 100.
            this.flangeDataStruct.Width = (short)(barChartCDC.ptEnd.X - barChartCDC.ptStart.X);
            this.flangeDataStruct.Height = (short)(barChartCDC.ptEnd.Y - barChartCDC.ptStart.Y);
            Point convertedWHPoint = new Point();
            convertedWHPoint.X = this.flangeDataStruct.Width;
            convertedWHPoint.Y = this.flangeDataStruct.Height;
            // The conversion works on the width and height as if they were a point, through a ref
            // parameter.
            SerializationManager.Default.GetConvertedCoordinates(ref convertedWHPoint);

            this.flangeDataStruct.Width = (short)(convertedWHPoint.X + 1);
            this.flangeDataStruct.Height = (short)(convertedWHPoint.Y + 1);
        }

        /// <summary>
        /// Copies the scale and tick-number settings into the X scale page for horizontal bar or
        /// peak charts, or into the Y page for vertical ones. Any other graph type fills neither
        /// page. DisplayScale bits 0-4 become ticks, tick numbers, grid, dotted grid and label.
        /// </summary>
        private void GetScaleData(IComponent component)
        {
            BarChartCDC barChartCDC = (((component as PartObjectComponent).partDataCDC) as BarChartCDC);

            // The graph type was set on the model by GetGraphType before this call.
            if(barChartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || eGraphType.E_HORIZONTAL_PEAK == barChartCDC.GraphType)
            {
                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 0))
                {
                    barChartCDC.AxisData.XScalePageStr.ShowTicksCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.XScalePageStr.ShowTicksCheck = eCheckState.E_UNCHECKED;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 1))
                {
                    barChartCDC.AxisData.XScalePageStr.ShowTickNumberCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.XScalePageStr.ShowTickNumberCheck = eCheckState.E_UNCHECKED;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 2))
                {
                    barChartCDC.AxisData.XScalePageStr.ShowGridCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.XScalePageStr.ShowGridCheck = eCheckState.E_UNCHECKED;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 3))
                {
                    barChartCDC.AxisData.XScalePageStr.GridType = eGridStyle.DOTTED;
                }
                else
                {
                    barChartCDC.AxisData.XScalePageStr.GridType = eGridStyle.STRAIGHT_LINE;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 4))
                {
                    barChartCDC.AxisData.XScalePageStr.ShowLableCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.XScalePageStr.ShowLableCheck = eCheckState.E_UNCHECKED;
                }

                // Division counts and color bytes go across unchanged, the colors converted to
                // RGB.
                barChartCDC.AxisData.XScalePageStr.MajorDivisions = this.scaleDataStruct.NoOfMajorDivision;
                barChartCDC.AxisData.XScalePageStr.MinorDivisions = this.scaleDataStruct.NoOfSubDivision;
                barChartCDC.AxisData.XScalePageStr.TickColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleDataStruct.ScaleColor);
                barChartCDC.AxisData.XScalePageStr.LineType = this.GetLineStyle(this.scaleDataStruct.GridType);
                barChartCDC.AxisData.XScalePageStr.GridColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleDataStruct.GridColor);
                barChartCDC.AxisData.XScalePageStr.TickNumberColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleData2Struct.ColorId);

                // FloatingDigits 0 means no floating point, and the model then gets the default of
                // 3 digits. Any other value checks the option and keeps the stored count.
                if(0 == this.scaleData2Struct.FloatingDigits)
                {
                    barChartCDC.AxisData.XScalePageStr.EDisplayFloatingPoint = eCheckState.E_UNCHECKED;
                    barChartCDC.AxisData.XScalePageStr.FloatingDigit = 3;
                }
                else
                {
                    barChartCDC.AxisData.XScalePageStr.EDisplayFloatingPoint = eCheckState.E_CHECKED;                    
                    barChartCDC.AxisData.XScalePageStr.FloatingDigit = this.scaleData2Struct.FloatingDigits;
                }

                barChartCDC.AxisData.XScalePageStr.Digits = this.scaleData2Struct.Digits;
                // FontType on the model is shared by both axes. An outline font carries its size
                // in m_byOTFontSize instead of the magnification bytes.
                barChartCDC.AxisData.XScalePageStr.Tick_byFontType = this.GetStandartStrokeOr7SegmentFontIndex(this.scaleData2Struct.fontType);
                barChartCDC.FontType = this.scaleData2Struct.fontType;
                if(Helper.IsOutLineFont(barChartCDC.FontType))
                {
                   barChartCDC.OutlineFontSize = this.m_byOTFontSize;
                }
                else
                {
                    // Font type 1 maps both magnification bytes through GetMagnification, 34 and
                    // 66 carry only a width byte, and other non-outline types set neither.
                    if(this.scaleData2Struct.fontType == 1)
                    {
                        barChartCDC.AxisData.XScalePageStr.TickHeightMagnification = this.GetMagnification(this.scaleData2Struct.HightMagnify);
                        barChartCDC.AxisData.XScalePageStr.TickWidthMagnification = this.GetMagnification(this.scaleData2Struct.WidthMagnify);
                    }
                    else if(this.scaleData2Struct.fontType == 34 || this.scaleData2Struct.fontType == 66)
                    {
                        barChartCDC.AxisData.XScalePageStr.Tick_byFontWidth = this.scaleData2Struct.WidthMagnify;
                    }

                    // Style 0 is read as bold and any other value as italic.
                    barChartCDC.AxisData.XScalePageStr.TickTextStyle = this.scaleData2Struct.Style == 0 ? eTextStyle.E_TS_BOLD : eTextStyle.E_TS_ITALIC;
            }
            }
            else if(eGraphType.E_VERTICAL_BAR == barChartCDC.GraphType || eGraphType.E_VERTICAL_PEAK == barChartCDC.GraphType)
            {
                // The vertical branch mirrors the horizontal one on the Y scale page.
                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 0))
                {
                    barChartCDC.AxisData.YScalePageStr.ShowTicksCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.YScalePageStr.ShowTicksCheck = eCheckState.E_UNCHECKED;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 1))
                {
                    barChartCDC.AxisData.YScalePageStr.ShowTickNumberCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.YScalePageStr.ShowTickNumberCheck = eCheckState.E_UNCHECKED;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 2))
                {
                    barChartCDC.AxisData.YScalePageStr.ShowGridCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.YScalePageStr.ShowGridCheck = eCheckState.E_UNCHECKED;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 3))
                {
                    barChartCDC.AxisData.YScalePageStr.GridType = eGridStyle.DOTTED;
                }
                else
                {
                    barChartCDC.AxisData.YScalePageStr.GridType = eGridStyle.STRAIGHT_LINE;
                }

                if(BitOperations.GetBitAtPosition(checked((ushort)this.scaleDataStruct.DisplayScale), 4))
                {
                    barChartCDC.AxisData.YScalePageStr.ShowLableCheck = eCheckState.E_CHECKED;
                }
                else
                {
                    barChartCDC.AxisData.YScalePageStr.ShowLableCheck = eCheckState.E_UNCHECKED;
                }

                barChartCDC.AxisData.YScalePageStr.MajorDivisions = this.scaleDataStruct.NoOfMajorDivision;
                barChartCDC.AxisData.YScalePageStr.MinorDivisions = this.scaleDataStruct.NoOfSubDivision;
                barChartCDC.AxisData.YScalePageStr.TickColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleDataStruct.ScaleColor);
                barChartCDC.AxisData.YScalePageStr.LineType = this.GetLineStyle(this.scaleDataStruct.GridType);
                barChartCDC.AxisData.YScalePageStr.GridColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleDataStruct.GridColor);
                barChartCDC.AxisData.YScalePageStr.TickNumberColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.scaleData2Struct.ColorId);

                if(0 == this.scaleData2Struct.FloatingDigits)
                {
                    barChartCDC.AxisData.YScalePageStr.EDisplayFloatingPoint = eCheckState.E_UNCHECKED;
                    barChartCDC.AxisData.YScalePageStr.FloatingDigit = 3;
                }
                else
                {
                    barChartCDC.AxisData.YScalePageStr.EDisplayFloatingPoint = eCheckState.E_CHECKED;
                    barChartCDC.AxisData.YScalePageStr.FloatingDigit = this.scaleData2Struct.FloatingDigits;
                }
                barChartCDC.AxisData.YScalePageStr.Tick_byFontType = this.GetStandartStrokeOr7SegmentFontIndex(this.scaleData2Struct.fontType);
                barChartCDC.FontType = this.scaleData2Struct.fontType;
                if(Helper.IsOutLineFont(barChartCDC.FontType))
                {
                    barChartCDC.OutlineFontSize = this.m_byOTFontSize;
                }
                else
                {
                    if(this.scaleData2Struct.fontType == 1)
                    {
                        barChartCDC.AxisData.YScalePageStr.TickHeightMagnification = this.GetMagnification(this.scaleData2Struct.HightMagnify);
                        barChartCDC.AxisData.YScalePageStr.TickWidthMagnification = this.GetMagnification(this.scaleData2Struct.WidthMagnify);
                    }
                    else if(this.scaleData2Struct.fontType == 34 || this.scaleData2Struct.fontType == 66)
                    {
                        barChartCDC.AxisData.YScalePageStr.Tick_byFontWidth = this.scaleData2Struct.WidthMagnify;
                    }

                    barChartCDC.AxisData.YScalePageStr.TickTextStyle = this.scaleData2Struct.Style == 0 ? eTextStyle.E_TS_BOLD : eTextStyle.E_TS_ITALIC;
                }

                // Digits is set here after the font block, the same value the horizontal branch
                // sets before it.
                barChartCDC.AxisData.YScalePageStr.Digits = this.scaleData2Struct.Digits;
            }
        }

        /// <summary>
        /// Fills the scale records from the model and computes TotalByte. A direct limit goes to
        /// index 0 of its scale slot, while device mode replaces the slot with a zeroed union.
        /// </summary>
        private void SetScaleData(IComponent component)
        {
            BarChartCDC barChartCDC = (((component as PartObjectComponent).partDataCDC) as BarChartCDC);
            // textLen stays 0 unless the matching axis shows a label typed inline. It feeds
            // TotalByte as 0x38 + textLen + padding + 1 + 24, with padding 3 - (textLen % 4). So 5
            // label bytes give 2 padding bytes and 56 + 5 + 2 + 1 + 24 = 88; no label gives 56 + 0
            // + 3 + 1 + 24 = 84.
            int textLen = 0;
            // The direct check uses the main maximum's mode; the data-over settings do not affect
            // the scale limits.
            if(barChartCDC.MinMaxMode_Maximum == eMinMaxMode.DIRECT_SET)
            {
                if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                {
                    this.scaleDataStruct.MaxStruct.MaxData.FloatMaxVal[0] = (float)barChartCDC.Max;
                }
                else
                {
                    this.scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = (uint)barChartCDC.Max;
                }
            }
            else
            {
                this.scaleDataStruct.MaxStruct.MaxData = new MAX_UNION_DATA(true);
            }

            if(barChartCDC.MinMaxMode_Minimum == eMinMaxMode.DIRECT_SET)
            {
                if(eDataType.E_DT_FLOAT32 == barChartCDC.DataType)
                {
                    this.scaleDataStruct.MinStruct.MinData.FloatMinVal[0] = (float)barChartCDC.Min;
                }
                else
                {
                    this.scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = (uint)barChartCDC.Min;
                }
            }
            else
            {
                this.scaleDataStruct.MinStruct.MinData = new MIN_UNION_DATA(true);
            }

            // Only the axis page that matches the graph type is used. textLen measures the inline
            // label text when the label is shown and the text browser is off.
            if(barChartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || eGraphType.E_HORIZONTAL_PEAK == barChartCDC.GraphType)
            {
                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowLableCheck)
                {
                    // Measured in the axis font index's encoding, the same way SetLabelData
                    // measures it.
                    textLen = barChartCDC.UseTextBrowser == eCheckState.E_UNCHECKED ? Helper.ConvertStringToByteArray(barChartCDC.AxisData.XScalePageStr.Text, barChartCDC.AxisData.XScalePageStr.FontIndex).Length : 0;
                }

                // These bits are only ever set, never cleared, so a bit already present in
                // DisplayScale from Read or an earlier SetData stays on. Bit 3 is the only one
                // written both ways.
                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowTicksCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 0, true);
                }

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowTickNumberCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 1, true);
                }

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowGridCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 2, true);
                }

                // A straight-line grid clears bit 3 and any other style sets it, matching
                // GetScaleData's dotted-or-straight reading.
                if(eGridStyle.STRAIGHT_LINE == barChartCDC.AxisData.XScalePageStr.GridType)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 3, false);
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 3, true);
                }

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowLableCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 4, true);
                }

                // Division counts are cast to bytes.
                this.scaleDataStruct.NoOfMajorDivision = (byte)barChartCDC.AxisData.XScalePageStr.MajorDivisions;
                this.scaleDataStruct.NoOfSubDivision = (byte)barChartCDC.AxisData.XScalePageStr.MinorDivisions;
                this.scaleDataStruct.ScaleColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.XScalePageStr.TickColor);
                this.scaleDataStruct.GridType = this.SetLineStyle(barChartCDC.AxisData.XScalePageStr.LineType);
                this.scaleDataStruct.GridColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.XScalePageStr.GridColor);
                this.scaleData2Struct.ColorId = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.XScalePageStr.TickNumberColor);

                // An unchecked floating-point option stores 0, which GetScaleData reads back as
                // unchecked with 3 digits.
                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.EDisplayFloatingPoint)
                {
                    this.scaleData2Struct.FloatingDigits = barChartCDC.AxisData.XScalePageStr.FloatingDigit;
                }
                else
                {
                    this.scaleData2Struct.FloatingDigits = 0;
                }

                this.scaleData2Struct.Digits = barChartCDC.AxisData.XScalePageStr.Digits;
                // The stored font type is derived by Helper from the tick font index and the model
                // FontType.
                this.scaleData2Struct.fontType = Helper.GetChartObjectScaleFontType(barChartCDC.AxisData.XScalePageStr.Tick_byFontType, barChartCDC.FontType);
                // The outline test uses the model's FontType, while the magnification branches
                // test the stored fontType.
                if(Helper.IsOutLineFont(barChartCDC.FontType))
                {
                    this.m_byOTFontSize = (short)barChartCDC.OutlineFontSize;
                }
                else
                {
                    if(this.scaleData2Struct.fontType == 1)
                    {
                        this.scaleData2Struct.HightMagnify = this.GetMagnification(barChartCDC.AxisData.XScalePageStr.TickHeightMagnification);
                        this.scaleData2Struct.WidthMagnify = this.GetMagnification(barChartCDC.AxisData.XScalePageStr.TickWidthMagnification);
                    }
                    else if(this.scaleData2Struct.fontType == 34 || this.scaleData2Struct.fontType == 66)
                    {
                        // Types 34 and 66 store a zero height byte and the width value.
                        this.scaleData2Struct.HightMagnify = 0;
                        this.scaleData2Struct.WidthMagnify = barChartCDC.AxisData.XScalePageStr.Tick_byFontWidth;
                    }
                
                    this.scaleData2Struct.Style = this.GetFontStyle(barChartCDC.AxisData.XScalePageStr.TickTextStyle);
            }
            }
            else if(eGraphType.E_VERTICAL_BAR == barChartCDC.GraphType || eGraphType.E_VERTICAL_PEAK == barChartCDC.GraphType)
            {
                // The vertical branch mirrors the horizontal one, using YUseTextBrowser and the Y
                // page.
                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowLableCheck)
                {
                    textLen = barChartCDC.YUseTextBrowser == eCheckState.E_UNCHECKED ? Helper.ConvertStringToByteArray(barChartCDC.AxisData.YScalePageStr.Text, barChartCDC.AxisData.YScalePageStr.FontIndex).Length : 0;
                }

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowTicksCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 0, true);
                }

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowTickNumberCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 1, true);
                }

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowGridCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 2, true);
                }

                if(eGridStyle.STRAIGHT_LINE == barChartCDC.AxisData.YScalePageStr.GridType)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 3, false);
                }
                else
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 3, true);
                }

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowLableCheck)
                {
                    BitOperations.SetBitAtPosition(ref this.scaleDataStruct.DisplayScale, 4, true);
                }

                this.scaleDataStruct.NoOfMajorDivision = (byte)barChartCDC.AxisData.YScalePageStr.MajorDivisions;
                this.scaleDataStruct.NoOfSubDivision = (byte)barChartCDC.AxisData.YScalePageStr.MinorDivisions;
                this.scaleDataStruct.ScaleColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.YScalePageStr.TickColor);
                this.scaleDataStruct.GridType = this.SetLineStyle(barChartCDC.AxisData.YScalePageStr.LineType);
                this.scaleDataStruct.GridColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.YScalePageStr.GridColor);
                this.scaleData2Struct.ColorId = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.YScalePageStr.TickNumberColor);

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.EDisplayFloatingPoint)
                {
                    this.scaleData2Struct.FloatingDigits = barChartCDC.AxisData.YScalePageStr.FloatingDigit;
                }
                else
                {
                    this.scaleData2Struct.FloatingDigits = 0;
                }

                this.scaleData2Struct.Digits = barChartCDC.AxisData.YScalePageStr.Digits;
                this.scaleData2Struct.fontType = Helper.GetChartObjectScaleFontType(barChartCDC.AxisData.YScalePageStr.Tick_byFontType, barChartCDC.FontType);
                if(Helper.IsOutLineFont(barChartCDC.FontType))
                {
                    this.m_byOTFontSize = (short)barChartCDC.OutlineFontSize;
                }
                else
                {
                    if(this.scaleData2Struct.fontType == 1)
                    {
                        this.scaleData2Struct.HightMagnify = this.GetMagnification(barChartCDC.AxisData.YScalePageStr.TickHeightMagnification);
                        this.scaleData2Struct.WidthMagnify = this.GetMagnification(barChartCDC.AxisData.YScalePageStr.TickWidthMagnification);
                    }
                    else if(this.scaleData2Struct.fontType == 34 || this.scaleData2Struct.fontType == 66)
                    {
                        this.scaleData2Struct.HightMagnify = 0;
                        this.scaleData2Struct.WidthMagnify = barChartCDC.AxisData.YScalePageStr.Tick_byFontWidth;
                    }

                    this.scaleData2Struct.Style = this.GetFontStyle(barChartCDC.AxisData.YScalePageStr.TickTextStyle);
                }
            }

            ////Calculating the padding
            int sizeOfScaleTextDummy = 3 - (textLen % 4);

            //Add one byte more for separator in the calculation of the total bytes for scale
            this.scaleDataStruct.TotalByte = (short)(0x38 + textLen + sizeOfScaleTextDummy + 0x1 + 24);
        }

        /// <summary>
        /// Copies label color, text browser switch, font index, text ID and text into the X or Y
        /// scale page by graph type. Charts of neither orientation get no label data.
        /// </summary>
        private void GetLabelData(IComponent component)
        {
            BarChartCDC barChartCDC = (((component as PartObjectComponent).partDataCDC) as BarChartCDC);

            if(barChartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || eGraphType.E_HORIZONTAL_PEAK == barChartCDC.GraphType)
            {
                barChartCDC.AxisData.XScalePageStr.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.labelDataStruct.LabelColor);
                // SwitchLanguage 1 checks the text browser; any other value leaves it unchecked.
                barChartCDC.UseTextBrowser = ((this.labelDataStruct.SwitchLanguage == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                barChartCDC.AxisData.XScalePageStr.FontIndex = Helper.GetFontIndexByFontType(this.labelDataStruct.FontType);
                barChartCDC.AxisData.XScalePageStr.TextID = this.labelDataStruct.TextID;
                barChartCDC.AxisData.XScalePageStr.Text = this.labelText;
            }
            else if(eGraphType.E_VERTICAL_BAR == barChartCDC.GraphType || eGraphType.E_VERTICAL_PEAK == barChartCDC.GraphType)
            {
                barChartCDC.AxisData.YScalePageStr.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal(this.labelDataStruct.LabelColor);
                barChartCDC.YUseTextBrowser = ((this.labelDataStruct.SwitchLanguage == 1) ? eCheckState.E_CHECKED : eCheckState.E_UNCHECKED);
                barChartCDC.AxisData.YScalePageStr.FontIndex = Helper.GetFontIndexByFontType(this.labelDataStruct.FontType);
                barChartCDC.AxisData.YScalePageStr.TextID = this.labelDataStruct.TextID;
                barChartCDC.AxisData.YScalePageStr.Text = this.labelText;
            }
        }

        /// <summary>
        /// Fills the label record from the model's active axis, sets labelText and enc, and then
        /// computes TotalByte.
        /// </summary>
        private void SetLabelData(IComponent component)
        {
            BarChartCDC barChartCDC = (((component as PartObjectComponent).partDataCDC) as BarChartCDC);

            // LABELDATA_STRUCT is a class, so temp is the same object as labelDataStruct and
            // setting SwitchLanguage through it changes the stored record. The FontType choice
            // below reads that value; either axis with the text browser checked gives 1.
            LABELDATA_STRUCT temp = this.labelDataStruct;
            temp.SwitchLanguage = (byte)((barChartCDC.UseTextBrowser == eCheckState.E_CHECKED || barChartCDC.YUseTextBrowser == eCheckState.E_CHECKED) ? 1 : 0);
            // textLen is 0 when the label is hidden or comes from the text browser, giving 3
            // padding bytes and TotalByte 28 + 0 + 3 + 1 = 32. A 6-byte inline label gives 1
            // padding byte and 36.
            int textLen = 0;
            int spaceFillerDummyByte = 0;

            if(barChartCDC.GraphType == eGraphType.E_HORIZONTAL_BAR || eGraphType.E_HORIZONTAL_PEAK == barChartCDC.GraphType)
            {
                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowLableCheck)
                {
                    if(barChartCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        textLen = Helper.ConvertStringToByteArray(barChartCDC.AxisData.XScalePageStr.Text, barChartCDC.AxisData.XScalePageStr.FontIndex).Length;
                        // enc changes only here, for inline text; otherwise the encoding from the
                        // last Read or earlier call stays.
                        this.enc = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(barChartCDC.AxisData.XScalePageStr.FontIndex));
                    }
                    else
                    {
                        textLen = 0; //As no text to show
                    }
                }

                spaceFillerDummyByte = 3 - (textLen % 4);

                // Horizontal charts clear DisplayPosition bit 0 and use rotation 0; vertical
                // charts set bit 0 and use rotation 1.
                BitOperations.SetBitAtPosition(ref this.labelDataStruct.DisplayPosition, 0, false);
                this.labelDataStruct.Rotation = 0;

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.XScalePageStr.ShowLableCheck)
                {
                    this.labelDataStruct.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.XScalePageStr.LabelColor);

                    // Without the text browser, the font type follows the axis font index and the
                    // model FontType.
                    if(1 != this.labelDataStruct.SwitchLanguage)
                    {
                        this.labelDataStruct.FontType = Helper.GetChartTypeByFontIndex(barChartCDC.AxisData.XScalePageStr.FontIndex, barChartCDC.FontType);
                    }
                    else
                    {
                        
                        // With the text browser, the font type depends only on the outline test
                        // and the project country: 50 or 49 for outline fonts, 2 or 1 otherwise,
                        // the first of each pair when the country is US.
                        this.labelDataStruct.FontType = Helper.IsOutLineFont(barChartCDC.FontType)
                            ? ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.US ? (byte)50 : (byte)49
                            : (byte)(ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.US ? 2 : 1);
                    }

                    // Text from the text browser is not stored inline, so labelText is emptied and
                    // GetSize counts no label bytes for it.
                    if(barChartCDC.UseTextBrowser == eCheckState.E_CHECKED)
                    {
                        this.labelText = string.Empty;
                    }
                    else
                    {
                        this.labelText = barChartCDC.AxisData.XScalePageStr.Text;
                    }

                    this.labelDataStruct.TextID = (short)barChartCDC.AxisData.XScalePageStr.TextID;
                }
                else
                {
                    // A hidden label still gets a font type from the font index, but keeps its
                    // previous color, text and text ID.
                    this.labelDataStruct.FontType = Helper.GetChartTypeByFontIndex(barChartCDC.AxisData.XScalePageStr.FontIndex, barChartCDC.FontType);
                }
            }
            else if(eGraphType.E_VERTICAL_BAR == barChartCDC.GraphType || eGraphType.E_VERTICAL_PEAK == barChartCDC.GraphType)
            {
                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowLableCheck)
                {
                    if(barChartCDC.YUseTextBrowser == eCheckState.E_UNCHECKED)
                    {
                        textLen = Helper.ConvertStringToByteArray(barChartCDC.AxisData.YScalePageStr.Text, barChartCDC.AxisData.YScalePageStr.FontIndex).Length;
                        this.enc = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(barChartCDC.AxisData.YScalePageStr.FontIndex));
                    }
                    else
                    {
                        textLen = 0; //As no text to show
                    }
                }

                spaceFillerDummyByte = 3 - (textLen % 4);

                // Vertical labels set DisplayPosition bit 0 and rotation 1.
                BitOperations.SetBitAtPosition(ref this.labelDataStruct.DisplayPosition, 0, true);
                this.labelDataStruct.Rotation = 1;

                if(eCheckState.E_CHECKED == barChartCDC.AxisData.YScalePageStr.ShowLableCheck)
                {
                    this.labelDataStruct.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(barChartCDC.AxisData.YScalePageStr.LabelColor);

                    if(1 != this.labelDataStruct.SwitchLanguage)
                    {
                        this.labelDataStruct.FontType = Helper.GetChartTypeByFontIndex(barChartCDC.AxisData.YScalePageStr.FontIndex, barChartCDC.FontType);
                    }
                    else
                    {
                        this.labelDataStruct.FontType = Helper.IsOutLineFont(barChartCDC.FontType)
                            ? ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.US ? (byte)50 : (byte)49
                            : (byte)(ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.US ? 2 : 1);
                    }

                    if(barChartCDC.YUseTextBrowser == eCheckState.E_CHECKED)
                    {
                        this.labelText = string.Empty;
                    }
                    else
                    {
                        this.labelText = barChartCDC.AxisData.YScalePageStr.Text;
                    }
                    this.labelDataStruct.TextID = (short)barChartCDC.AxisData.YScalePageStr.TextID;
                }
                else
                {
                    this.labelDataStruct.FontType = Helper.GetChartTypeByFontIndex(barChartCDC.AxisData.YScalePageStr.FontIndex, barChartCDC.FontType);
                }
            }

            // 0x1c is 28, the sum GetSizeOfLabelDataStruct returns. Adding the text, its padding
            // and one byte always gives a multiple of four.
            this.labelDataStruct.TotalByte = (short)(0x1c + textLen + spaceFillerDummyByte + 0x1);
        }

        /// <summary>
        /// Sums byte widths from the part name onward: the name, its padding and one byte, the
        /// aligned comment, fixed amounts around the action record, the layer records and 32 bytes
        /// per bar. A 2-byte name gets 3 - ((2 + 4) % 4) = 1 padding byte, so the name part is 2 +
        /// 1 + 1 = 4.
        /// </summary>
        private int CalculateAdvancedDataPointer()
        {
            int offset = 0;            
            // The name is measured with GetByteCount, the same measure GetSize and SetData use.
            int versionInfoLen = Helper.GetByteCount(this.m_sPartsName);
            int versionSpaceFillerDummyByte = 3 - ((versionInfoLen + Marshal.SizeOf(this.headerRangeStruct.Dummy) + this.headerRangeStruct.ArrDummy.Count()) % 4);

            LayerDataCDC.LAYERDATA_STRUCT layerDataStructure = new LayerDataCDC.LAYERDATA_STRUCT();
            offset += versionInfoLen + versionSpaceFillerDummyByte + 0x01 + Helper.Get4nAlignedTextLength(this.m_sComment);

            // The action record is counted by GetActionDataRange1StructSize, so every limit slot
            // adds a device-record width here too.
            offset += 0x0C +
                      this.GetActionDataRange1StructSize() +
                      0x08 +
                      0x04 +
                      0x10 +
                      (Marshal.SizeOf(layerDataStructure) * (int)this.flangeDataStruct.OffLibraryNo) +
                      (Marshal.SizeOf(layerDataStructure) * (int)this.flangeDataStruct.OnLibraryNo) +
                      (0x20 * (int)this.actionDataRange1Struct.GraphNo);

            return offset;
        }

        /// <summary>
        /// Four 4-byte ints, eight single bytes, device-record widths for maximum, minimum and
        /// origin, four shorts, two bytes, the 2-byte PasswordDisplay, the Dummy7 and ArrDummy
        /// lengths, and two more device widths for the data-over unions. Value slots are counted at
        /// device width whether or not they hold a device.
        /// </summary>
        private int GetActionDataRange1StructSize()
        {
            return Marshal.SizeOf(this.actionDataRange1Struct.FlangeDataPtr) +
                   Marshal.SizeOf(this.actionDataRange1Struct.Dummy2) +
                   Marshal.SizeOf(this.actionDataRange1Struct.AdvanceDataPtr) +
                   Marshal.SizeOf(this.actionDataRange1Struct.Dummy3) +
                   Marshal.SizeOf(this.actionDataRange1Struct.Dummy4) +
                   Marshal.SizeOf(this.actionDataRange1Struct.ReverseAxis) +
                   Marshal.SizeOf(this.actionDataRange1Struct.LayerFlg) +
                   Marshal.SizeOf(this.actionDataRange1Struct.DataTypeFlag) +
                   Marshal.SizeOf(this.actionDataRange1Struct.GraphNo) +
                   Marshal.SizeOf(this.actionDataRange1Struct.GraphType) +
                   Marshal.SizeOf(this.actionDataRange1Struct.DataType) +
                   Marshal.SizeOf(this.actionDataRange1Struct.PlateColor) +
                   Marshal.SizeOf(this.actionDataRange1Struct.MaxStruct.MaxData.MaxDeviceInfo) +
                   Marshal.SizeOf(this.actionDataRange1Struct.MinStruct.MinData.MinDeviceInfo) +
                   Marshal.SizeOf(this.actionDataRange1Struct.OriginStruct.OriginData.OriginDeviceInfo) +
                   Marshal.SizeOf(this.actionDataRange1Struct.GraphPointX1) +
                   Marshal.SizeOf(this.actionDataRange1Struct.GraphPointY1) +
                   Marshal.SizeOf(this.actionDataRange1Struct.GraphPointX2) +
                   Marshal.SizeOf(this.actionDataRange1Struct.GraphPointY2) +
                   Marshal.SizeOf(this.actionDataRange1Struct.SetMaxMinRptBlink) +
                   Marshal.SizeOf(this.actionDataRange1Struct.Dummy6) +
                   Marshal.SizeOf(this.actionDataRange1Struct.PasswordDisplay) + this.actionDataRange1Struct.Dummy7.Length +
                   this.actionDataRange1Struct.ArrDummy.Length +
                   Marshal.SizeOf(this.actionDataRange1Struct.MaxUnion.MaxDeviceInfo) +
                   Marshal.SizeOf(this.actionDataRange1Struct.MinUnion.MinDeviceInfo);
        }
        /// <summary>
        /// Same sum as CalculateAdvancedDataPointer, without the per-bar rows.
        /// </summary>
        private int CalculateFlangeDataPointer()
        {
            int offset = 0;              
            int versionInfoLen = Helper.GetByteCount(this.m_sPartsName);
            // Padding here is 4 - r with no separate byte, and 4 - r always equals (3 - r) + 1, so
            // the name part matches the other pointer: a 2-byte name gives 2 + 2 = 4 in both.
            int versionSpaceFillerDummyByte = 4 - ((versionInfoLen + Marshal.SizeOf(this.headerRangeStruct.Dummy) + this.headerRangeStruct.ArrDummy.Count()) % 4);

            LayerDataCDC.LAYERDATA_STRUCT layerDataStructure = new LayerDataCDC.LAYERDATA_STRUCT();

            // The aligned comment is added the same way as in CalculateAdvancedDataPointer.
            offset += versionInfoLen + versionSpaceFillerDummyByte + Helper.Get4nAlignedTextLength(this.m_sComment);

            offset += 0x0C +
                      this.GetActionDataRange1StructSize() +
                      0x08 +
                      0x04 +
                      0x10 +
                      (Marshal.SizeOf(layerDataStructure) * (int)this.flangeDataStruct.OffLibraryNo) +
                      (Marshal.SizeOf(layerDataStructure) * (int)this.flangeDataStruct.OnLibraryNo);

            return offset;
        }

        /// <summary>
        /// Fills two link entries for this part. The first uses the inherited header part number
        /// and the pointer as given. The second uses this chart's PartNo and a pointer advanced
        /// past the base part and the trigger data, the two blocks Write emits before the chart
        /// header.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // Link type, part ID and display point of the first entry are fixed values or the
            // left-top point.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 0x10;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 2;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // a_uiPartsDataPtr is passed by value, so only this method's copy advances; the
            // caller's pointer is unchanged.
            a_uiPartsDataPtr += base.GetSize() + (uint)this.objTriggerConditionManagerSO.GetTriggerObjectSize();

            // The second entry uses part ID 0x0E, the same value SetData stores in
            // headerRangeStruct.PartID.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 0x30;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 0x0E;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = this.headerRangeStruct.PartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. headerRangeStruct is copied as a value but shares
        /// its ArrDummy array, and the lists and class-typed records such as actionDataRange1Struct
        /// and labelDataStruct are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion


        #region Device Backup For Part Library

        /// <summary>
        /// Restores devices kept in cdc.KeepDeviceData into the records, but only for a part
        /// library that is not on its first save. SetData calls it last, so restored devices
        /// replace those just set from the model.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            // On the first save of a part library nothing is restored, and the devices set from
            // the model stay.
            if (this.IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                this.objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                this.objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);
                this.SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
                this.SetKeepDeviceForPartLibrary(ref this.actionDataRange1Struct.MaxStruct.maxData, cdc.KeepDeviceData);
                this.SetKeepDeviceForPartLibrary(ref this.actionDataRange1Struct.MinStruct.minData, cdc.KeepDeviceData);
                this.SetKeepDeviceForPartLibrary(ref this.actionDataRange1Struct.OriginStruct.originData, cdc.KeepDeviceData);
                this.SetKeepDeviceForPartLibrary(ref this.actionDataRange1Struct.maxUnion, cdc.KeepDeviceData, "_maxUnion");
                this.SetKeepDeviceForPartLibrary(ref this.actionDataRange1Struct.minUnion, cdc.KeepDeviceData, "_minUnion");
                // Reference devices are looked up by their index as a string ("0", "1" and so on),
                // the same keys GetBackupDeviceDataForPartLibrary adds.
                for (int i = 0; i < this.lstReferenceDevice.Count(); i++)
                {
                    WindLDR.Globals.DEVICE_STRUCT deviceInfo = new WindLDR.Globals.DEVICE_STRUCT();
                    // The lookup result is stored in the list whether or not the key was found.
                    cdc.KeepDeviceData.TryGetValue(i.ToString(), out deviceInfo);
                    this.lstReferenceDevice[i] = deviceInfo;
                }
            }
        }
        /// <summary>
        /// For a part library, stores the current devices into cdc.KeepDeviceData: the limit slots,
        /// the data-over unions under the suffixes _maxUnion and _minUnion, and each reference
        /// device under its index string. The trigger condition data is stored as well. GetData
        /// calls this before building the model.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (this.IsPartLibrary)
            {
                this.GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);
                this.GetKeepDeviceForPartLibrary(this.actionDataRange1Struct.MaxStruct.maxData, ref cdc.KeepDeviceData);
                this.GetKeepDeviceForPartLibrary(this.actionDataRange1Struct.MinStruct.minData, ref cdc.KeepDeviceData);
                this.GetKeepDeviceForPartLibrary(this.actionDataRange1Struct.OriginStruct.originData, ref cdc.KeepDeviceData);
                // The suffixes keep the two union entries apart from the main limit entries;
                // SetBackupDeviceDataForPartLibrary passes the same suffixes.
                this.GetKeepDeviceForPartLibrary(this.actionDataRange1Struct.maxUnion, ref cdc.KeepDeviceData, "_maxUnion");
                this.GetKeepDeviceForPartLibrary(this.actionDataRange1Struct.minUnion, ref cdc.KeepDeviceData, "_minUnion");

                // Keys are the bar indexes as strings, so the restore matches devices by position
                // in lstReferenceDevice.
                for (int i = 0; i < this.lstReferenceDevice.Count(); i++)
                {
                    cdc.KeepDeviceData.Add(i.ToString(), this.lstReferenceDevice[i]);
                }
                // Trigger condition backups are taken from the trigger manager and stored on cdc.
                cdc.InputConditionData = (WindLDR.Globals.ITriggerData)this.objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (WindLDR.Globals.ITriggerData)this.objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
        #endregion

        #region Data Structures

        /// <summary>
        /// Value type, so assignments copy it, but its ArrDummy array is shared between copies.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            private byte headerSize;
            private byte partID;
            private short partNo;
            private short currentMode;
            private short revisionNo;
            private byte dummy;
            private byte[] arrDummy;

            /// <summary>
            /// The bool parameter only selects this constructor. It starts PartID at 51, which
            /// SetData replaces with 14, and RevisionNo at MAX_ROWS.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.headerSize = 0;
                this.partID = 51;
                this.partNo = 0;
                this.currentMode = 0;
                this.revisionNo = MAX_ROWS;
                this.dummy = 0;
                this.arrDummy = new byte[3];
                // HeaderSize starts as the marshaled size of the struct itself. SetData overwrites
                // it with the computed header size, and Read with the stored one.
                this.headerSize = (byte)Marshal.SizeOf(this);
            }

            /// <summary>
            /// Assigns the whole value, so ArrDummy refers to the same array as the source.
            /// </summary>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = a_HeaderRangeStruct;
            }

            public byte HeaderSize { get { return this.headerSize; } set { this.headerSize = value; } }

            public byte PartID { get { return this.partID; } set { this.partID = value; } }

            public short PartNo { get { return this.partNo; } set { this.partNo = value; } }

            public short CurrentMode { get { return this.currentMode; } set { this.currentMode = value; } }

            public short RevisionNo { get { return this.revisionNo; } set { this.revisionNo = value; } }

            public byte Dummy { get { return this.dummy; } set { this.dummy = value; } }

            public byte[] ArrDummy { get { return this.arrDummy; } set { this.arrDummy = value; } }
        }

        /// <summary>
        /// Keeps all three forms of a limit side by side: two floats, two unsigned integers and a
        /// device record. Only one form is written to the stream, as the flags choose; the others
        /// stay in memory.
        /// </summary>
        public class MAX_UNION_DATA
        {
            private float[] floatMaxVal;
            private uint[] nonFloatMaxVal;
            private WindLDR.Globals.DEVICE_STRUCT maxDeviceInfo;

            /// <summary>
            /// Allocates both two-element arrays and a fresh device record, which Read and the
            /// setters index into directly.
            /// </summary>
            public MAX_UNION_DATA(bool dummy)
            {
                this.floatMaxVal = new float[2];
                this.nonFloatMaxVal = new uint[2];
                this.maxDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(true);
            }

            /// <summary>
            /// Copy with new arrays holding both elements and a device record built by
            /// DEVICE_STRUCT's own constructor.
            /// </summary>
            public MAX_UNION_DATA(MAX_UNION_DATA maxUnionData)
            {
                this.floatMaxVal = new float[] { maxUnionData.floatMaxVal[0], maxUnionData.floatMaxVal[1] };
                this.nonFloatMaxVal = new uint[] { maxUnionData.nonFloatMaxVal[0], maxUnionData.nonFloatMaxVal[1] };
                this.maxDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(maxUnionData.maxDeviceInfo);
            }

            public float[] FloatMaxVal { get { return this.floatMaxVal; } set { this.floatMaxVal = value; } }

            public uint[] NonFloatMaxVal { get { return this.nonFloatMaxVal; } set { this.nonFloatMaxVal = value; } }

            public WindLDR.Globals.DEVICE_STRUCT MaxDeviceInfo { get { return this.maxDeviceInfo; } set { this.maxDeviceInfo = value; } }
        }

        /// <summary>
        /// Wrapper around one MAX_UNION_DATA.
        /// </summary>
        public class MAX_STRUCT
        {
            /// <summary>
            /// A public field so the part library backup code can take it by ref.
            /// </summary>
            public MAX_UNION_DATA maxData;

            public MAX_STRUCT(bool dummy)
            {
                this.maxData = new MAX_UNION_DATA(true);
            }

            public MAX_STRUCT(MAX_STRUCT maxStruct)
            {
                this.maxData = new MAX_UNION_DATA(maxStruct.maxData);
            }

            public MAX_UNION_DATA MaxData { get { return this.maxData; } set { this.maxData = value; } }
        }

        /// <summary>
        /// Minimum counterpart of MAX_UNION_DATA, with the same three forms and copy rules.
        /// </summary>
        public class MIN_UNION_DATA
        {
            private float[] floatMinVal;
            private uint[] nonFloatMinVal;
            private WindLDR.Globals.DEVICE_STRUCT minDeviceInfo;

            public MIN_UNION_DATA(bool dummy)
            {
                this.floatMinVal = new float[2];
                this.nonFloatMinVal = new uint[2];
                this.minDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(true);
            }

            public MIN_UNION_DATA(MIN_UNION_DATA minUnionData)
            {
                this.floatMinVal = new float[] { minUnionData.floatMinVal[0], minUnionData.floatMinVal[1] };
                this.nonFloatMinVal = new uint[] { minUnionData.nonFloatMinVal[0], minUnionData.nonFloatMinVal[1] };
                this.minDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(minUnionData.minDeviceInfo);
            }

            public float[] FloatMinVal { get { return this.floatMinVal; } set { this.floatMinVal = value; } }

            public uint[] NonFloatMinVal { get { return this.nonFloatMinVal; } set { this.nonFloatMinVal = value; } }

            public WindLDR.Globals.DEVICE_STRUCT MinDeviceInfo { get { return this.minDeviceInfo; } set { this.minDeviceInfo = value; } }
        }

        /// <summary>
        /// Wrapper around one MIN_UNION_DATA; minData is public so it can be passed by ref.
        /// </summary>
        public class MIN_STRUCT
        {
            public MIN_UNION_DATA minData;

            public MIN_STRUCT(bool dummy)
            {
                this.minData = new MIN_UNION_DATA(true);
            }

            public MIN_STRUCT(MIN_STRUCT minStruct)
            {
                this.minData = new MIN_UNION_DATA(minStruct.minData);
            }

            public MIN_UNION_DATA MinData { get { return this.minData; } set { this.minData = value; } }
        }

        /// <summary>
        /// Origin counterpart of MAX_UNION_DATA.
        /// </summary>
        public class ORIGIN_UNION_DATA
        {
            private float[] floatOriginVal;
            private uint[] nonFloatOriginVal;
            /// <summary>
            /// Unlike the matching fields of the maximum and minimum, this device field is public.
            /// </summary>
            public WindLDR.Globals.DEVICE_STRUCT originDeviceInfo;

            public ORIGIN_UNION_DATA(bool dummy)
            {
                this.floatOriginVal = new float[2];
                this.nonFloatOriginVal = new uint[2];
                this.originDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(true);
            }

            public ORIGIN_UNION_DATA(ORIGIN_UNION_DATA originUnionData)
            {
                this.floatOriginVal = new float[] { originUnionData.floatOriginVal[0], originUnionData.floatOriginVal[1] };
                this.nonFloatOriginVal = new uint[] { originUnionData.nonFloatOriginVal[0], originUnionData.nonFloatOriginVal[1] };
                this.originDeviceInfo = new WindLDR.Globals.DEVICE_STRUCT(originUnionData.originDeviceInfo);
            }

            public float[] FloatOriginVal { get { return this.floatOriginVal; } set { this.floatOriginVal = value; } }

            public uint[] NonFloatOriginVal { get { return this.nonFloatOriginVal; } set { this.nonFloatOriginVal = value; } }

            public WindLDR.Globals.DEVICE_STRUCT OriginDeviceInfo { get { return this.originDeviceInfo; } set { this.originDeviceInfo = value; } }
        }

        /// <summary>
        /// Wrapper around one ORIGIN_UNION_DATA; originData is public so it can be passed by ref.
        /// </summary>
        public class ORIGIN_STRUCT
        {
            public ORIGIN_UNION_DATA originData;

            public ORIGIN_STRUCT(bool dummy)
            {
                this.originData = new ORIGIN_UNION_DATA(true);
            }

            public ORIGIN_STRUCT(ORIGIN_STRUCT originStruct)
            {
                this.originData = new ORIGIN_UNION_DATA(originStruct.originData);
            }

            public ORIGIN_UNION_DATA OriginData { get { return this.originData; } set { this.originData = value; } }
        }

        /// <summary>
        /// A class, so every holder of a reference shares one record; SetLabelData depends on that
        /// when it writes through temp.
        /// </summary>
        public class LABELDATA_STRUCT
        {
            private short totalByte;
            /// <summary>
            /// A public field rather than a property so BitOperations.SetBitAtPosition can take it
            /// by ref, which a property cannot provide.
            /// </summary>
            public byte DisplayPosition;
            private byte justification;
            private byte[] arrDummy;
            private short dummy1;
            private short dummy2;
            private byte labelColor;
            private byte dummy3;
            private byte dummy4;
            private byte size;
            private byte fontType;
            private byte dummy5;
            private byte dummy6;
            private byte dummy7;
            private byte dummy8;
            private byte dummy9;
            private byte rotation;
            private byte dummy10;
            private byte switchLanguage;
            private byte dummy11;
            private short textID;
            private string labelString;

            /// <summary>
            /// Starting values for a fresh label record. ArrDummy gets four bytes, which Read and
            /// GetSizeOfLabelDataStruct rely on.
            /// </summary>
            public LABELDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0;
                this.DisplayPosition = 0;
                this.justification = 1;
                this.arrDummy = new byte[4];
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.labelColor = 0;
                this.dummy3 = 248;
                this.dummy4 = 0;
                this.size = 1;
                this.fontType = 1;
                this.dummy5 = 0;
                this.dummy6 = 1;
                this.dummy7 = 1;
                this.dummy8 = 0;
                this.dummy9 = 1;
                this.rotation = 0;
                this.dummy10 = 0;
                this.switchLanguage = 0;
                this.dummy11 = 0;
                this.textID = 1;
                this.labelString = string.Empty;
            }

            /// <summary>
            /// Copies only the four ArrDummy bytes into a new array; every other field keeps its
            /// type default, for example TextID 0 and a null label string.
            /// </summary>
            public LABELDATA_STRUCT(LABELDATA_STRUCT labelDataStruct)
            {
                this.arrDummy = new byte[] { labelDataStruct.arrDummy[0], labelDataStruct.arrDummy[1], labelDataStruct.arrDummy[2], labelDataStruct.arrDummy[3] };
            }

            public short TotalByte { get { return this.totalByte; } set { this.totalByte = value; } }

            public byte Justification { get { return this.justification; } set { this.justification = value; } }

            public byte[] ArrDummy { get { return this.arrDummy; } set { this.arrDummy = value; } }

            public short Dummy1 { get { return this.dummy1; } set { this.dummy1 = value; } }

            public short Dummy2 { get { return this.dummy2; } set { this.dummy2 = value; } }

            public byte LabelColor { get { return this.labelColor; } set { this.labelColor = value; } }

            public byte Dummy3 { get { return this.dummy3; } set { this.dummy3 = value; } }

            public byte Dummy4 { get { return this.dummy4; } set { this.dummy4 = value; } }

            public byte Size { get { return this.size; } set { this.size = value; } }

            public byte FontType { get { return this.fontType; } set { this.fontType = value; } }

            public byte Dummy5 { get { return this.dummy5; } set { this.dummy5 = value; } }

            public byte Dummy6 { get { return this.dummy6; } set { this.dummy6 = value; } }

            public byte Dummy7 { get { return this.dummy7; } set { this.dummy7 = value; } }

            public byte Dummy8 { get { return this.dummy8; } set { this.dummy8 = value; } }

            public byte Dummy9 { get { return this.dummy9; } set { this.dummy9 = value; } }

            public byte Rotation { get { return this.rotation; } set { this.rotation = value; } }

            public byte Dummy10 { get { return this.dummy10; } set { this.dummy10 = value; } }

            public byte SwitchLanguage { get { return this.switchLanguage; } set { this.switchLanguage = value; } }

            public byte Dummy11 { get { return this.dummy11; } set { this.dummy11 = value; } }

            public short TextID { get { return this.textID; } set { this.textID = value; } }

            public string LabelString { get { return this.labelString; } set { this.labelString = value; } }
        }

        /// <summary>
        /// A class holding the scale settings and its own max and min objects.
        /// </summary>
        public class SCALEDATA_STRUCT
        {
            private short totalByte;
            /// <summary>
            /// Public field so SetScaleData can set its bits by ref.
            /// </summary>
            public byte DisplayScale;
            private byte noOfMajorDivision;
            private byte noOfSubDivision;
            private byte scaleColor;
            private byte textSize;
            private byte revisionNo;
            private MAX_STRUCT maxStruct;
            private MIN_STRUCT minStruct;
            private byte gridType;
            private byte gridColor;
            private byte noOfLabel;
            private byte dummy2;

            /// <summary>
            /// Starting values for a fresh scale record, with new max and min objects.
            /// </summary>
            public SCALEDATA_STRUCT(bool dummy)
            {
                this.totalByte = 0;
                this.DisplayScale = 0;
                this.noOfMajorDivision = 1;
                this.noOfSubDivision = 1;
                this.scaleColor = 0;
                this.textSize = 3;
                this.revisionNo = 1;
                this.maxStruct = new MAX_STRUCT(true);
                this.minStruct = new MIN_STRUCT(true);
                this.gridType = 0;
                this.gridColor = 0;
                this.noOfLabel = 1;
                this.dummy2 = 0;
            }

            /// <summary>
            /// Field-by-field copy with new max and min objects built by their copy constructors,
            /// so the copy does not share limit arrays.
            /// </summary>
            public SCALEDATA_STRUCT(SCALEDATA_STRUCT scaleStruct)
            {
                this.totalByte = scaleStruct.totalByte;
                this.DisplayScale = scaleStruct.DisplayScale;
                this.noOfMajorDivision = scaleStruct.noOfMajorDivision;
                this.noOfSubDivision = scaleStruct.noOfSubDivision;
                this.scaleColor = scaleStruct.scaleColor;
                this.textSize = scaleStruct.textSize;
                this.revisionNo = scaleStruct.revisionNo;
                this.maxStruct = new MAX_STRUCT(scaleStruct.MaxStruct);
                this.minStruct = new MIN_STRUCT(scaleStruct.MinStruct);
                this.gridType = scaleStruct.gridType;
                this.gridColor = scaleStruct.gridColor;
                this.noOfLabel = scaleStruct.noOfLabel;
                this.dummy2 = scaleStruct.dummy2;
            }

            public short TotalByte { get { return this.totalByte; } set { this.totalByte = value; } }

            public byte NoOfMajorDivision { get { return this.noOfMajorDivision; } set { this.noOfMajorDivision = value; } }

            public byte NoOfSubDivision { get { return this.noOfSubDivision; } set { this.noOfSubDivision = value; } }

            public byte ScaleColor { get { return this.scaleColor; } set { this.scaleColor = value; } }

            public byte TextSize { get { return this.textSize; } set { this.textSize = value; } }

            public byte RevisionNo { get { return this.revisionNo; } set { this.revisionNo = value; } }

            public MAX_STRUCT MaxStruct { get { return this.maxStruct; } set { this.maxStruct = value; } }

            public MIN_STRUCT MinStruct { get { return this.minStruct; } set { this.minStruct = value; } }

            public byte GridType { get { return this.gridType; } set { this.gridType = value; } }

            public byte GridColor { get { return this.gridColor; } set { this.gridColor = value; } }

            public byte NoOfLabel { get { return this.noOfLabel; } set { this.noOfLabel = value; } }

            public byte Dummy2 { get { return this.dummy2; } set { this.dummy2 = value; } }
        }

        /// <summary>
        /// A class holding the action record. Its fields follow the stream order that Read and
        /// Write use.
        /// </summary>
        public class ACTIONDATARANGE1_STRUCT
        {
            private int flangeDataPtr;
            private int dummy2;
            private int advanceDataPtr;
            private int dummy3;
            private byte dummy4;
            private byte reverseAxis;
            private byte layerFlg;
            private byte dataTypeFlag;
            private byte graphNo;
            private byte graphType;
            private byte dataType;
            private byte plateColor;
            private MAX_STRUCT maxStruct;
            private MIN_STRUCT minStruct;
            private ORIGIN_STRUCT originStruct;
            private short graphPointX1;
            private short graphPointY1;
            private short graphPointX2;
            private short graphPointY2;
            private byte setMaxMinRptBlink;
            public byte dummy6;
            /// <summary>
            /// Public as well as behind PasswordDisplay; GetData reads this field directly.
            /// </summary>
            public ushort passwordDisplay;
            public byte[] dummy7;
            private byte[] arrDummy;
            /// <summary>
            /// Public fields so the part library backup code can pass the data-over unions by ref
            /// under the _maxUnion and _minUnion keys.
            /// </summary>
            public MAX_UNION_DATA maxUnion;
            public MIN_UNION_DATA minUnion;

            /// <summary>
            /// Fresh record: zero pointers, counts and flags, new limit objects, two-byte Dummy7
            /// and ArrDummy arrays, and PasswordDisplay 65535.
            /// </summary>
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                this.flangeDataPtr = 0;
                this.dummy2 = 0;
                this.advanceDataPtr = 0;
                this.dummy3 = 0;
                this.dummy4 = 0;
                this.reverseAxis = 0;
                this.layerFlg = 0;
                this.dataTypeFlag = 0;
                this.graphNo = 0;
                this.graphType = 0;
                this.dataType = 0;
                this.plateColor = 0;
                this.maxStruct = new MAX_STRUCT(true);
                this.minStruct = new MIN_STRUCT(true);
                this.originStruct = new ORIGIN_STRUCT(true);
                this.graphPointX1 = 0;
                this.graphPointY1 = 0;
                this.graphPointX2 = 0;
                this.graphPointY2 = 0;
                this.setMaxMinRptBlink = 0;
                this.dummy6 = 0;
                // 65535 is the value GetData passes to GetSecurityGroup when no stored value
                // replaces it.
                this.passwordDisplay = 65535;
                this.dummy7 = new byte[2];
                this.arrDummy = new byte[2];
                this.maxUnion = new MAX_UNION_DATA(true);
                this.minUnion = new MIN_UNION_DATA(true);
            }

            public int FlangeDataPtr { get { return this.flangeDataPtr; } set { this.flangeDataPtr = value; } }

            public int Dummy2 { get { return this.dummy2; } set { this.dummy2 = value; } }

            public int AdvanceDataPtr { get { return this.advanceDataPtr; } set { this.advanceDataPtr = value; } }

            public int Dummy3 { get { return this.dummy3; } set { this.dummy3 = value; } }

            public byte Dummy4 { get { return this.dummy4; } set { this.dummy4 = value; } }

            public byte ReverseAxis { get { return this.reverseAxis; } set { this.reverseAxis = value; } }

            public byte LayerFlg { get { return this.layerFlg; } set { this.layerFlg = value; } }

            public byte DataTypeFlag { get { return this.dataTypeFlag; } set { this.dataTypeFlag = value; } }

            public byte GraphNo { get { return this.graphNo; } set { this.graphNo = value; } }

            public byte GraphType { get { return this.graphType; } set { this.graphType = value; } }

            public byte DataType { get { return this.dataType; } set { this.dataType = value; } }

            public byte PlateColor { get { return this.plateColor; } set { this.plateColor = value; } }

            public MAX_STRUCT MaxStruct { get { return this.maxStruct; } set { this.maxStruct = value; } }

            public MIN_STRUCT MinStruct { get { return this.minStruct; } set { this.minStruct = value; } }

            public ORIGIN_STRUCT OriginStruct { get { return this.originStruct; } set { this.originStruct = value; } }

            public short GraphPointX1 { get { return this.graphPointX1; } set { this.graphPointX1 = value; } }

            public short GraphPointY1 { get { return this.graphPointY1; } set { this.graphPointY1 = value; } }

            public short GraphPointX2 { get { return this.graphPointX2; } set { this.graphPointX2 = value; } }

            public short GraphPointY2 { get { return this.graphPointY2; } set { this.graphPointY2 = value; } }

            public byte SetMaxMinRptBlink { get { return this.setMaxMinRptBlink; } set { this.setMaxMinRptBlink = value; } }

            public byte Dummy6 { get { return this.dummy6; } set { this.dummy6 = value; } }

            public ushort PasswordDisplay { get { return this.passwordDisplay; } set { this.passwordDisplay = value; } }

            public byte[] Dummy7 { get { return this.dummy7; } set { this.dummy7 = value; } }

            public byte[] ArrDummy { get { return this.arrDummy; } set { this.arrDummy = value; } }

            public MAX_UNION_DATA MaxUnion { get { return this.maxUnion; } set { this.maxUnion = value; } }

            public MIN_UNION_DATA MinUnion { get { return this.minUnion; } set { this.minUnion = value; } }
        }

        /// <summary>
        /// Two shorts written after the report device.
        /// </summary>
        private struct ACTIONDATARANGE2_STRUCT
        {
            private short spaceBetweenBars;
            private short graphHeight;

            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                this.spaceBetweenBars = 0;
                this.graphHeight = 0;
            }

            public ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT a_ActionDataRange2)
            {
                this.spaceBetweenBars = a_ActionDataRange2.spaceBetweenBars;
                this.graphHeight = a_ActionDataRange2.graphHeight;
            }

            public short SpaceBetweenBars { get { return this.spaceBetweenBars; } set { this.spaceBetweenBars = value; } }

            public short GraphHeight { get { return this.graphHeight; } set { this.graphHeight = value; } }
        }

        /// <summary>
        /// Four-byte head of each bar row. A default instance has a null ArrDummy, so rows are
        /// created with the (true) constructor.
        /// </summary>
        private struct GRAPHDATA1_STRUCT
        {
            private byte structureSize;
            private byte[] arrDummy;

            public GRAPHDATA1_STRUCT(bool dummy)
            {
                this.structureSize = 0;
                this.arrDummy = new byte[3];
            }

            public byte StructureSize { get { return this.structureSize; } set { this.structureSize = value; } }

            public byte[] ArrDummy { get { return this.arrDummy; } set { this.arrDummy = value; } }
        }

        /// <summary>
        /// Twenty-byte tail of each bar row: display point, normal colors and pattern, a four-byte
        /// filler, data-over colors and pattern, and another four-byte filler, in stream order. As
        /// a struct, an element read from the list is a copy.
        /// </summary>
        private struct GRAPHDATA2_STRUCT
        {
            private short displayPointX;
            private short displayPointY;
            private byte normalFgColor;
            private byte normalBgColor;
            private byte dummy1;
            private byte normalPattern;
            private uint dummy1Struct;
            private byte dataOverFgColor;
            private byte dataOverBgColor;
            private byte dummy2;
            private byte dataOverPattern;
            private uint dummy2Struct;

            public GRAPHDATA2_STRUCT(bool dummy)
            {
                this.displayPointX = 0;
                this.displayPointY = 0;
                this.normalFgColor = 0;
                this.normalBgColor = 0;
                this.dummy1 = 0;
                this.normalPattern = 0;
                this.dummy1Struct = 0;
                this.dataOverFgColor = 0;
                this.dataOverBgColor = 0;
                this.dummy2 = 0;
                this.dataOverPattern = 0;
                this.dummy2Struct = 0;
            }

            public short DisplayPointX { get { return this.displayPointX; } set { this.displayPointX = value; } }

            public short DisplayPointY { get { return this.displayPointY; } set { this.displayPointY = value; } }

            public byte NormalFgColor { get { return this.normalFgColor; } set { this.normalFgColor = value; } }

            public byte NormalBgColor { get { return this.normalBgColor; } set { this.normalBgColor = value; } }

            public byte Dummy1 { get { return this.dummy1; } set { this.dummy1 = value; } }

            public byte NormalPattern { get { return this.normalPattern; } set { this.normalPattern = value; } }

            public uint Dummy1Struct { get { return this.dummy1Struct; } set { this.dummy1Struct = value; } }

            public byte DataOverFgColor { get { return this.dataOverFgColor; } set { this.dataOverFgColor = value; } }

            public byte DataOverBgColor { get { return this.dataOverBgColor; } set { this.dataOverBgColor = value; } }

            public byte Dummy2 { get { return this.dummy2; } set { this.dummy2 = value; } }

            public byte DataOverPattern { get { return this.dataOverPattern; } set { this.dataOverPattern = value; } }

            public uint Dummy2Struct { get { return this.dummy2Struct; } set { this.dummy2Struct = value; } }
        }

        #endregion
    }
}
