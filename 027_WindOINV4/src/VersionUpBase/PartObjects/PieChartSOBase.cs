/*
 * Saves and loads a pie chart part as a fixed sequence of binary sections after the base class
 * data: a header range, the parts name and comment strings, an action data range, a flange block
 * with its layer data, and then one device record plus one chart-data record per data entry. The
 * dataNo byte in the action range sets how many device/chart pairs are written and read. ReadData
 * grows the two pair arrays before the read loop indexes them. GetSize adds up the same sections
 * to predict the byte count, and the remaining overrides take the part's boundary from the flange
 * width/height and its layer order from the layerFlg byte.
 */
using System;
using WindOINV3.RepManager.RepresentationClasses;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class PieChartSOBase : PDContact1SOBase
    {
        #region CONSTRUCTOR

        public PieChartSOBase()
            : base()
        {
            InitObjects();
        }

        /// <summary>
        /// Gives each struct its defaults and preallocates ten chart-data and ten device entries,
        /// so indices 0 to 9 can be used before any read. Larger counts rely on
        /// EnsureChartDataCapacity during ReadData.
        /// </summary>
        private void InitObjects()
        {
            m_sComment = string.Empty;
            m_sPartsName = string.Empty;
            // The bool arguments carry no meaning; the parameterised constructors are used because
            // a default struct would leave array members such as FLANGEDATA_STRUCT.arrDummy and
            // CHARTDATA_STRUCT.arrDummy null, and the write and read methods index those arrays
            // directly.
            this.headerRangeStructure = new HEADERRANGE_STRUCT(true);
            this.actionDataRangeStructure = new ACTIONDATARANGE_STRUCT(true);
            this.l = new FLANGEDATA_STRUCT(true);

            arrChartDataStruct = new CHARTDATA_STRUCT[10];
            this.arrReferenceDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT[10];

            for (int i = 0; i < 10; i++)
            {
                this.arrChartDataStruct[i] = new CHARTDATA_STRUCT(true);
                this.arrReferenceDeviceStruct[i] = new WindLDR.Globals.DEVICE_STRUCT(true);
            }
            this.libScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
        }
        #endregion CONSTRUCTOR
        #region DATA STRUCTURE

        protected HEADERRANGE_STRUCT headerRangeStructure;
        protected ACTIONDATARANGE_STRUCT actionDataRangeStructure;
        protected FLANGEDATA_STRUCT l;
        protected CHARTDATA_STRUCT[] arrChartDataStruct;
        protected WindLDR.Globals.DEVICE_STRUCT[] arrReferenceDeviceStruct;
        protected LIBSCREENGROUPDATA_STRUCT libScreenGroupDataStruct;
        #endregion DATA STRUCTURE
        #region METHODS


        /// <summary>
        /// The write order here must match ReadData step for step (base, header, name, comment,
        /// action range, flange with layers, pairs). Reordering or dropping a step shifts every
        /// later field on read.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            WriteHeaderRangeStruct(ref bw);

            bw.WriteString(m_sPartsName);

            bw.WriteString(m_sComment);

            WriteActionDataRangeStruct(ref bw);

            WriteFlangeDataStruct(ref bw);

            WriteReferenceDeviceAndChartData(ref bw);
        }
        #region " WRITE STRUCT RELATED "

        /// <summary>
        /// to have better performance, we pass BinaryWriter, be aware that the life time of the binary
        /// writer should be controlled outside the method, PLEASE REMEMBER TO CLOSE AND FLUSH
        /// </summary>
        /// <param name="bw">the BinaryWriter, life time should be controlled outside this method</param>
        protected virtual void WriteReferenceDeviceAndChartData(ref BinaryWriterEx bw)
        {
            // The loop count is dataNo, a byte, so it ranges from 0 to 255 and 0 writes nothing.
            // Each pass writes the device record and then 8 chart bytes: four fields and four
            // reserved bytes.
            for (int i = 0; i < actionDataRangeStructure.dataNo; i++)
            {
                WriteDeviceData(ref bw, this.arrReferenceDeviceStruct[i]);

                bw.WriteByte(this.arrChartDataStruct[i].fgColor);
                bw.WriteByte(this.arrChartDataStruct[i].bgColor);
                bw.WriteByte(this.arrChartDataStruct[i].Dummy1);
                bw.WriteByte(this.arrChartDataStruct[i].pattern);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[0]);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[1]);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[2]);
                bw.WriteByte(this.arrChartDataStruct[i].arrDummy[3]);

            }
        }

        /// <summary>
        /// to have better performance, we pass BinaryWriter, be aware that the life time of the binary
        /// writer should be controlled outside the method, PLEASE REMEMBER TO CLOSE AND FLUSH
        /// </summary>
        /// <param name="bw">the BinaryWriter, life time should be controlled outside this method</param>
        protected virtual void WriteFlangeDataStruct(ref BinaryWriterEx bw)
        {
            // Field order is the size byte, 3 reserved bytes, width, height, library ID, 2
            // reserved shorts, and the two library counts. GetFlangeDataStructSize counts this as
            // 16 bytes.
            bw.WriteByte(this.l.structureSize);
            bw.WriteByte(this.l.arrDummy[0]);
            bw.WriteByte(this.l.arrDummy[1]);
            bw.WriteByte(this.l.arrDummy[2]);

            bw.WriteShort(this.l.width);
            bw.WriteShort(this.l.height);
            bw.WriteShort(this.l.partsLibraryID);

            bw.WriteShort(this.l.arrDummy1[0]);
            bw.WriteShort(this.l.arrDummy1[1]);

            bw.WriteByte(this.l.offLibraryNo);
            bw.WriteByte(this.l.onLibraryNo);

            // The two counts just written are passed on so the layer block matches them.
            // ReadFlangeDataStruct reads the counts first and hands them to ReadLayerData in the
            // same order.
            WriteLayerData(ref bw, this.l.offLibraryNo, this.l.onLibraryNo);
        }

        protected virtual void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            // dataNo comes first and is the value that later drives the pair loops and array
            // growth. Eight single bytes are followed by the two chart corner points as shorts.
            bw.WriteByte(this.actionDataRangeStructure.dataNo);
            bw.WriteByte(this.actionDataRangeStructure.chartType);
            bw.WriteByte(this.actionDataRangeStructure.dataType);
            bw.WriteByte(this.actionDataRangeStructure.passwordGroup);
            bw.WriteByte(this.actionDataRangeStructure.layerFlg);
            bw.WriteByte(this.actionDataRangeStructure.dummy1);
            bw.WriteByte(this.actionDataRangeStructure.dummy2);
            bw.WriteByte(this.actionDataRangeStructure.dummy3);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint1X);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint1Y);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint2X);
            bw.WriteShort(this.actionDataRangeStructure.chartPoint2Y);
        }



        /// <summary>
        /// to have better performance, we pass BinaryWriter, be aware that the life time of the binary
        /// writer should be controlled outside the method, PLEASE REMEMBER TO CLOSE AND FLUSH
        /// </summary>
        /// <param name="bw">the BinaryWriter, life time should be controlled outside this method</param>
        private void WriteHeaderRangeStruct(ref BinaryWriterEx bw)
        {
            // currentMode is written as a full int even though SetCurrentMode accepts only a
            // short.
            bw.WriteByte(this.headerRangeStructure.headerSize);
            bw.WriteByte(this.headerRangeStructure.partID);
            bw.WriteShort(headerRangeStructure.partNo);
            bw.WriteInt(this.headerRangeStructure.currentMode);
        }

        #endregion " WRITE STRUCT RELATED "



        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);

            ReadHeaderRangeStruct(ref br);

            m_sPartsName = br.ReadString();

            m_sComment = br.ReadString();

            ReadActionDataRangeStruct(ref br);

            ReadFlangeDataStruct(ref br);

            // A stored count can exceed the ten preallocated entries. For example, with dataNo 12
            // both arrays grow to 12 and slots 10 and 11 get freshly initialised structs before
            // the loop reaches them.
            EnsureChartDataCapacity(this.actionDataRangeStructure.dataNo);

            ReadReferenceDeviceAndChartData(ref br);
        }
        #region " READ STRUCT RELATED "

        /// <summary>
        /// Only grows the arrays, never shrinks them, and existing entries are kept. New slots are
        /// filled explicitly because Array.Resize leaves default structs whose arrDummy is null,
        /// and the chart read loop writes into arrDummy[0..3].
        /// </summary>
        private void EnsureChartDataCapacity(int count)
        {
            int chartCount = this.arrChartDataStruct.Length;
            if (chartCount < count)
            {
                Array.Resize(ref this.arrChartDataStruct, count);
                for (int i = chartCount; i < count; i++)
                    this.arrChartDataStruct[i] = new CHARTDATA_STRUCT(true);
            }

            int deviceCount = this.arrReferenceDeviceStruct.Length;
            if (deviceCount < count)
            {
                Array.Resize(ref this.arrReferenceDeviceStruct, count);
                for (int i = deviceCount; i < count; i++)
                    this.arrReferenceDeviceStruct[i] = new WindLDR.Globals.DEVICE_STRUCT(true);
            }
        }

        protected virtual void ReadReferenceDeviceAndChartData(ref BinaryReaderEx br)
        {
            for (int i = 0; i < actionDataRangeStructure.dataNo; i++)
            {
                // The device entry is replaced as a whole value, while the chart entry is filled
                // field by field in place through the array element. That in-place fill relies on
                // the entry's arrDummy already being allocated.
                this.arrReferenceDeviceStruct[i] = ReadDeviceData(br);

                this.arrChartDataStruct[i].fgColor = br.ReadByte();
                this.arrChartDataStruct[i].bgColor = br.ReadByte();
                this.arrChartDataStruct[i].Dummy1 = br.ReadByte();
                this.arrChartDataStruct[i].pattern = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[0] = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[1] = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[2] = br.ReadByte();
                this.arrChartDataStruct[i].arrDummy[3] = br.ReadByte();
            }
        }

        protected virtual void ReadFlangeDataStruct(ref BinaryReaderEx br)
        {
            // Mirrors WriteFlangeDataStruct field for field, so the layer counts are known before
            // ReadLayerData consumes the layer block.
            this.l.structureSize = br.ReadByte();
            this.l.arrDummy[0] = br.ReadByte();
            this.l.arrDummy[1] = br.ReadByte();
            this.l.arrDummy[2] = br.ReadByte();

            this.l.width = br.ReadShort();
            this.l.height = br.ReadShort();
            this.l.partsLibraryID = br.ReadShort();

            this.l.arrDummy1[0] = br.ReadShort();
            this.l.arrDummy1[1] = br.ReadShort();

            this.l.offLibraryNo = br.ReadByte();
            this.l.onLibraryNo = br.ReadByte();

            ReadLayerData(ref br, this.l.offLibraryNo, this.l.onLibraryNo);
        }

        protected virtual void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            // The dataNo read here is reused by EnsureChartDataCapacity and the pair read loop, so
            // this method must run before both.
            this.actionDataRangeStructure.dataNo = br.ReadByte();
            this.actionDataRangeStructure.chartType = br.ReadByte();
            this.actionDataRangeStructure.dataType = br.ReadByte();
            this.actionDataRangeStructure.passwordGroup = br.ReadByte();
            this.actionDataRangeStructure.layerFlg = br.ReadByte();
            this.actionDataRangeStructure.dummy1 = br.ReadByte();
            this.actionDataRangeStructure.dummy2 = br.ReadByte();
            this.actionDataRangeStructure.dummy3 = br.ReadByte();
            this.actionDataRangeStructure.chartPoint1X = br.ReadShort();
            this.actionDataRangeStructure.chartPoint1Y = br.ReadShort();
            this.actionDataRangeStructure.chartPoint2X = br.ReadShort();
            this.actionDataRangeStructure.chartPoint2Y = br.ReadShort();
        }



        /// <summary>
        /// read the header range with format HEADERRANGE_STRUCT
        /// </summary>
        private void ReadHeaderRangeStruct(ref BinaryReaderEx br)
        {

            // Reads 8 bytes in the same order WriteHeaderRangeStruct writes them, with ReadInt32
            // matching WriteInt for currentMode.
            this.headerRangeStructure.headerSize = br.ReadByte();
            this.headerRangeStructure.partID = br.ReadByte();
            this.headerRangeStructure.partNo = br.ReadShort();
            this.headerRangeStructure.currentMode = br.ReadInt32();
        }
        #endregion " READ STRUCT RELATED "


        #region data structs relevant

        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;

            /// <summary>
            /// DEFAULT 20
            /// </summary>
            public byte partID;

            /// <summary>
            /// DEFAULT 0
            /// </summary>
            public short partNo;

            /// <summary>
            /// DEFAULT 0
            /// </summary>
            public int currentMode;

            /// <summary>
            /// CONSTRUCTOR
            /// </summary>
            /// <param name="dummy"></param>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                this.headerSize = 0;
                // partID defaults to 20, the same part ID that SetPartsLinkData passes to the base
                // class.
                partID = 20;
                partNo = 0;
                currentMode = 0;
            }
        }


        public struct ACTIONDATARANGE_STRUCT
        {
            public byte dataNo;
            public byte chartType;
            public byte dataType;
            public byte passwordGroup;
            public byte layerFlg;
            public byte dummy1;
            public byte dummy2;
            public byte dummy3;
            public short chartPoint1X;
            public short chartPoint1Y;
            public short chartPoint2X;
            public short chartPoint2Y;

            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                this.dataNo = 0;
                this.chartType = 0;
                this.dataType = 0;
                this.passwordGroup = 0;
                this.layerFlg = 0;
                this.dummy1 = 0;
                this.dummy2 = 0;
                this.dummy3 = 0;
                this.chartPoint1X = 0;
                this.chartPoint1Y = 0;
                this.chartPoint2X = 0;
                this.chartPoint2Y = 0;
            }
        }

        /// <summary>
        /// Holds the same 16 bytes as ACTIONDATARANGE_STRUCT under default sequential layout. Here
        /// the password group is a 16-bit value at offsets 4 to 5, so the layer flag moves to
        /// offset 6 ahead of one reserved byte.
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT_NEW
        {
            public byte DataNo;
            public byte ChartType;
            public byte DataType;
            public byte Dummy1;
            public UInt16 PasswordGroupDisplay;
            public byte LayerFlg;
            public byte Dummy2;
            public short ChartPoint1X;
            public short ChartPoint1Y;
            public short ChartPoint2X;
            public short ChartPoint2Y;

            public ACTIONDATARANGE_STRUCT_NEW(bool dummy)
            {
                this.DataNo = 0;
                this.ChartType = 0;
                this.DataType = 0;
                this.Dummy1 = 0;
                this.PasswordGroupDisplay = 0;
                this.LayerFlg = 0;
                this.Dummy2 = 0;
                this.ChartPoint1X = 0;
                this.ChartPoint1Y = 0;
                this.ChartPoint2X = 0;
                this.ChartPoint2Y = 0;
            }
        }

        /// <summary>
        /// ID 20
        /// </summary>
        public struct FLANGEDATA_STRUCT
        {
            public byte structureSize;
            public byte[] arrDummy;
            public short width;
            public short height;
            public short partsLibraryID;
            public short[] arrDummy1;
            public byte offLibraryNo;
            public byte onLibraryNo;

            public FLANGEDATA_STRUCT(bool dummy)
            {
                structureSize = 0;
                width = 0;
                height = 0;
                partsLibraryID = 0;
                offLibraryNo = 0;
                onLibraryNo = 0;

                // These allocations are why callers use this constructor: the write/read methods
                // index arrDummy[0..2] and arrDummy1[0..1].
                arrDummy = new byte[3];
                arrDummy1 = new short[2];
            }
        }

        /// <summary>
        /// "ACTCHARTDATA_STRUCT" CDC structure
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct CHARTDATA_STRUCT
        {
            public byte fgColor;
            public byte bgColor;
            public byte Dummy1;
            public byte pattern;
            /// <summary>
            /// SizeConst = 4 makes Marshal.SizeOf count the array inline as 4 bytes, so with Pack =
            /// 1 the struct measures 8 bytes in GetSize, matching the 8 bytes written per entry.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] arrDummy;

            public CHARTDATA_STRUCT(bool dummy)
            {
                this.fgColor = 0;
                this.bgColor = 0;
                this.Dummy1 = 0;
                this.pattern = 0;
                this.arrDummy = new byte[4];
            }
        }

        /// <summary>
        /// ACTLIBSCREENGROUP_STRUCT - other parts
        /// </summary>
        public struct LIBSCREENGROUPDATA_STRUCT
        {

            public int displayGroup;
            public int inputGroup;

            public LIBSCREENGROUPDATA_STRUCT(bool dummy)
            {
                this.displayGroup = 0;
                this.inputGroup = 0;
            }


        }
        #endregion data structs relevant
        #region " Utility Methods "

        /// <summary>
        /// Sums the same sections WriteData emits. The layer and refDev instances exist only to be
        /// measured. For example, with dataNo 3, offLibraryNo 1 and onLibraryNo 2, this adds 3
        /// layer records, 3 device records and 3 × 8 chart bytes to the fixed parts.
        /// </summary>
        public override uint GetSize()
        {
            LayerDataCDC.LAYERDATA_STRUCT layer;
            layer = new LayerDataCDC.LAYERDATA_STRUCT();
            WindLDR.Globals.DEVICE_STRUCT refDev;
            refDev = new WindLDR.Globals.DEVICE_STRUCT();

            // The header struct marshals to 8 bytes (1 + 1 + 2 + 4) and the action range to 16
            // bytes. Strings are counted through Helper.Get4nAlignedTextLength, and the byte
            // counts are promoted to uint before multiplying.
            uint totalSize =
                    // Parent Size
                    base.GetSize() +

                    // Size of components without strings
                    ((uint)Marshal.SizeOf(headerRangeStructure))
                    + (uint)Helper.Get4nAlignedTextLength(m_sPartsName)
                    + (uint)Helper.Get4nAlignedTextLength(m_sComment)
                    + ((uint)Marshal.SizeOf(actionDataRangeStructure))
                    + (uint)(GetFlangeDataStructSize())

                    // Size of components with strings
                    + l.offLibraryNo * ((uint)Marshal.SizeOf(layer))
                    + l.onLibraryNo * ((uint)Marshal.SizeOf(layer))
                    + this.actionDataRangeStructure.dataNo * ((uint)Marshal.SizeOf(refDev))
                    + this.actionDataRangeStructure.dataNo * ((uint)Marshal.SizeOf(arrChartDataStruct[0]));

            return totalSize;
        }

        protected int GetFlangeDataStructSize()
        {
            // The literals 3 and 4 stand in for arrDummy (3 bytes) and arrDummy1 (two shorts),
            // because the unannotated arrays cannot be measured by Marshal.SizeOf on the struct.
            // The total is 1 + 3 + 2 + 2 + 2 + 4 + 1 + 1 = 16 bytes.
            return Marshal.SizeOf(l.structureSize) + 3 + Marshal.SizeOf(l.width) +
                   Marshal.SizeOf(l.height) + Marshal.SizeOf(l.partsLibraryID) + 4 + Marshal.SizeOf(l.offLibraryNo) +
                   Marshal.SizeOf(l.onLibraryNo);
        }

        public override string GetEntityType()
        {
            return "PIECHART";
        }


        public override void UpdateComponentBoundary()
        {
            // The end point is inclusive, hence the -1. For example, a left-top X of 10 with width
            // 100 gives an end X of 109.
            componentBoundary.StartPoint =
                new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            componentBoundary.EndPoint =
                new Point(this.m_ptLeftTop.X + this.l.width - 1, this.m_ptLeftTop.Y + this.l.height - 1);
        }


        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The layer order enum is stored as a byte in layerFlg, so it is saved and loaded with
            // the action data range.
            this.actionDataRangeStructure.layerFlg = (byte)layer;
        }

        public override WindOINV4.VersionUpBase.Enums.LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)this.actionDataRangeStructure.layerFlg;
        }

        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            // Passes the fixed part ID 20 along with the part number from the header range.
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 20, this.headerRangeStructure.partNo);
        }

        public override void SetCurrentMode(short currentMode)
        {
            // The short value is widened to fill the int field that WriteHeaderRangeStruct writes.
            this.headerRangeStructure.currentMode = currentMode;
        }

        #endregion " Utility Methods "
        #endregion METHODS

    }
}
