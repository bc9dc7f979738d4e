/*
 * Reads, writes and sizes a pie-chart part in two layouts, chosen by a version number captured
 * when the object is built. Versions below 1.8.0 defer to the base class and its old action
 * struct, and later ones use the new action struct kept here. The flange block's two library
 * counts decide how many layer records follow it. The action block's DataNo decides how many
 * device-and-chart records follow, so the action block must be read before those records. Writing
 * mirrors reading field for field, and GetSize adds up the same pieces, so all three must change
 * together when a layout changes.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Shapes;
using static WindOINV3.Common.Enums.WNVManagerConstants;

namespace WindOINV4.VersionUpBase.PartObjects
{
    //円グラフ
    public class PieChartSOBaseV180 : PieChartSOBase
    {
        /// <summary>
        /// Flange block, used by the read and write paths for every version.
        /// </summary>
        protected FLANGEDATA_STRUCT flangeDataStruct;
        /// <summary>
        /// Action block in the 1.8.0 layout. For older versions its DataNo and display password
        /// group are filled from the base struct, so GetSize and the write path can still use them.
        /// </summary>
        protected ACTIONDATARANGE_STRUCT_NEW actionDataRangeStructureNew;
        /// <summary>
        /// The version string is read once from the serialization manager's default instance at
        /// construction. Every version branch below tests it, so an object keeps the layout it was
        /// built with even if that setting changes later.
        /// </summary>
        protected string oldVersionNo;
        public PieChartSOBaseV180() : base()
        {
            // The flag constructor allocates ArrDummy, which ReadFlangeDataStruct and
            // WriteFlangeDataStruct index directly. A default struct would hold a null array
            // there.
            flangeDataStruct = new FLANGEDATA_STRUCT(true);
            actionDataRangeStructureNew = new ACTIONDATARANGE_STRUCT_NEW(true);
            oldVersionNo = WindOINV4.VersionUpBase.Core.SerializationManagerBase.Default.VersionNo;
        }

        // Read flanger data
        protected override void ReadFlangeDataStruct(ref BinaryReaderEx br)
        {
            // The fixed part is 16 bytes: a size byte, three padding bytes, four shorts and four
            // library bytes, in the same order WriteFlangeDataStruct writes them.
            flangeDataStruct.StructureSize = br.ReadByte();

            flangeDataStruct.ArrDummy[0] = br.ReadByte();
            flangeDataStruct.ArrDummy[1] = br.ReadByte();
            flangeDataStruct.ArrDummy[2] = br.ReadByte();

            flangeDataStruct.Width = br.ReadShort();
            flangeDataStruct.Height = br.ReadShort();
            flangeDataStruct.PartsLibraryID = br.ReadShort();
            flangeDataStruct.ArrDummy1 = br.ReadShort();

            flangeDataStruct.KindOFFLibrary = br.ReadByte();
            flangeDataStruct.KindONLibrary = br.ReadByte();
            flangeDataStruct.OffLibraryNo = br.ReadByte();
            flangeDataStruct.OnLibraryNo = br.ReadByte();

            // Read offline/online layer data
            ReadLayerData(ref br, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        }

        // Read action data range data
        protected override void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {
            // Only an IsLess result selects the base layout, so a version equal to 1.8.0 takes the
            // new branch.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadActionDataRangeStruct(ref br);
                // Copies the count so the device loop, GetSize and the write path all read one
                // field. The old password group is converted through the helper into the display
                // group.
                actionDataRangeStructureNew.DataNo = actionDataRangeStructure.dataNo;
                GetDisplayOrInputPasswordGroupID(actionDataRangeStructure.passwordGroup, ref actionDataRangeStructureNew.PasswordGroupDisplay);
            }
            else
            {
                // The new layout is four bytes, an unsigned short password group, two bytes and
                // four chart-point shorts: 16 bytes in all.
                actionDataRangeStructureNew.DataNo = br.ReadByte();
                actionDataRangeStructureNew.ChartType = br.ReadByte();
                actionDataRangeStructureNew.DataType = br.ReadByte();
                actionDataRangeStructureNew.Dummy1 = br.ReadByte();

                actionDataRangeStructureNew.PasswordGroupDisplay = br.ReadUShort();

                actionDataRangeStructureNew.LayerFlg = br.ReadByte();
                actionDataRangeStructureNew.Dummy2 = br.ReadByte();

                actionDataRangeStructureNew.ChartPoint1X = br.ReadShort();
                actionDataRangeStructureNew.ChartPoint1Y = br.ReadShort();
                actionDataRangeStructureNew.ChartPoint2X = br.ReadShort();
                actionDataRangeStructureNew.ChartPoint2Y = br.ReadShort();
            }
        }

        // Read reference device and chart data
        protected override void ReadReferenceDeviceAndChartData(ref BinaryReaderEx br)
        {
            // Uses the same version test as the action block, so the device records follow the
            // layout of the action block just read.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.ReadReferenceDeviceAndChartData(ref br);
            }
            else
            {
                // The loop count is the DataNo set in ReadActionDataRangeStruct, so that method
                // must run first. The base arrays need at least DataNo slots, up to 255, or
                // indexing throws. Each entry is a device record followed by 8 chart bytes.
                for (int i = 0; i < actionDataRangeStructureNew.DataNo; i++)
                {
                    arrReferenceDeviceStruct[i] = ReadDeviceData(br);

                    arrChartDataStruct[i].fgColor = br.ReadByte();
                    arrChartDataStruct[i].bgColor = br.ReadByte();
                    arrChartDataStruct[i].Dummy1 = br.ReadByte();    // dummy
                    arrChartDataStruct[i].pattern = br.ReadByte();
                    arrChartDataStruct[i].arrDummy[0] = br.ReadByte();
                    arrChartDataStruct[i].arrDummy[1] = br.ReadByte();
                    arrChartDataStruct[i].arrDummy[2] = br.ReadByte();
                    arrChartDataStruct[i].arrDummy[3] = br.ReadByte();
                }
            }
        }

        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            // The layer flag lives in the base struct for versions below 1.8.0 and in the new
            // struct otherwise, so this setter and GetLayerOrder must branch the same way.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.UpdateLayerOrder(layer);
            }
            else
            {
                // The enum is narrowed to a byte here, and GetLayerOrder casts it back.
                actionDataRangeStructureNew.LayerFlg = (byte)layer;
            }
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                return base.GetLayerOrder();
            }
            else
            {
                return (LayerOrderFrontBackBase)actionDataRangeStructureNew.LayerFlg;
            }
        }

        // Write Flanger Data
        protected override void WriteFlangeDataStruct(ref BinaryWriterEx bw)
        {
            // Must mirror ReadFlangeDataStruct field for field; the 16 fixed bytes come before the
            // layer records.
            bw.WriteByte(flangeDataStruct.StructureSize);

            bw.WriteByte(flangeDataStruct.ArrDummy[0]);
            bw.WriteByte(flangeDataStruct.ArrDummy[1]);
            bw.WriteByte(flangeDataStruct.ArrDummy[2]);

            bw.WriteShort(flangeDataStruct.Width);
            bw.WriteShort(flangeDataStruct.Height);
            bw.WriteShort(flangeDataStruct.PartsLibraryID);
            bw.WriteShort(flangeDataStruct.ArrDummy1);

            bw.WriteByte(flangeDataStruct.KindOFFLibrary);
            bw.WriteByte(flangeDataStruct.KindONLibrary);
            bw.WriteByte(flangeDataStruct.OffLibraryNo);
            bw.WriteByte(flangeDataStruct.OnLibraryNo);

            // Write offline/online layer data
            WriteLayerData(ref bw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        }

        // Write action data range
        protected override void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            // Older versions still get the new 16-byte action layout. The count, chart type, data
            // type, layer flag and chart points come from the base struct. The padding bytes and
            // the converted display password group come from the new struct.
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                bw.WriteByte(actionDataRangeStructure.dataNo);
                bw.WriteByte(actionDataRangeStructure.chartType);
                bw.WriteByte(actionDataRangeStructure.dataType);
                bw.WriteByte(actionDataRangeStructureNew.Dummy1);

                bw.WriteUShort(actionDataRangeStructureNew.PasswordGroupDisplay);

                bw.WriteByte(actionDataRangeStructure.layerFlg);
                bw.WriteByte(actionDataRangeStructureNew.Dummy2);

                bw.WriteShort(actionDataRangeStructure.chartPoint1X);
                bw.WriteShort(actionDataRangeStructure.chartPoint1Y);
                bw.WriteShort(actionDataRangeStructure.chartPoint2X);
                bw.WriteShort(actionDataRangeStructure.chartPoint2Y);
            }
            else
            {
                bw.WriteByte(actionDataRangeStructureNew.DataNo);
                bw.WriteByte(actionDataRangeStructureNew.ChartType);
                bw.WriteByte(actionDataRangeStructureNew.DataType);
                bw.WriteByte(actionDataRangeStructureNew.Dummy1);

                bw.WriteUShort(actionDataRangeStructureNew.PasswordGroupDisplay);

                bw.WriteByte(actionDataRangeStructureNew.LayerFlg);
                bw.WriteByte(actionDataRangeStructureNew.Dummy2);

                bw.WriteShort(actionDataRangeStructureNew.ChartPoint1X);
                bw.WriteShort(actionDataRangeStructureNew.ChartPoint1Y);
                bw.WriteShort(actionDataRangeStructureNew.ChartPoint2X);
                bw.WriteShort(actionDataRangeStructureNew.ChartPoint2Y);
            }
        }

        // Write reference device and chart data
        protected override void WriteReferenceDeviceAndChartData(ref BinaryWriterEx bw)
        {
            if (Helper.CompareVersion(oldVersionNo, "1.8.0") == VersionCompareResult.IsLess)
            {
                base.WriteReferenceDeviceAndChartData(ref bw);
            }
            else
            {
                // Writes DataNo entries in the same shape the read loop expects, so this count
                // must equal the DataNo written in the action block.
                for (int i = 0; i < actionDataRangeStructureNew.DataNo; i++)
                {
                    WriteDeviceData(ref bw, arrReferenceDeviceStruct[i]);

                    bw.WriteByte(arrChartDataStruct[i].fgColor);
                    bw.WriteByte(arrChartDataStruct[i].bgColor);
                    bw.WriteByte(arrChartDataStruct[i].Dummy1);    // dummy
                    bw.WriteByte(arrChartDataStruct[i].pattern);
                    bw.WriteByte(arrChartDataStruct[i].arrDummy[0]);
                    bw.WriteByte(arrChartDataStruct[i].arrDummy[1]);
                    bw.WriteByte(arrChartDataStruct[i].arrDummy[2]);
                    bw.WriteByte(arrChartDataStruct[i].arrDummy[3]);
                }
            }
        }

        // Retrieve data size
        public override uint GetSize()
        {
            uint retValue = 0;

            // Sums every block in write order: base size, header, the two aligned strings, the new
            // action struct, the fixed flange part from GetFlangeDataStructSize, then the variable
            // records. The new struct and its DataNo serve every version, because the old branch
            // copies DataNo into it. For example, with OffLibraryNo 2, OnLibraryNo 1 and DataNo 3,
            // it adds three layer structs and three device-plus-chart pairs.
            retValue = (uint)GetBaseSize()
                + (uint)Marshal.SizeOf(headerRangeStructure)
                + (uint)Helper.Get4nAlignedTextLength(m_sPartsName)
                + (uint)Helper.Get4nAlignedTextLength(m_sComment)
                + (uint)Marshal.SizeOf(actionDataRangeStructureNew)
                + (uint)GetFlangeDataStructSize()
                + (uint)(flangeDataStruct.OffLibraryNo * Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT)))
                + (uint)(flangeDataStruct.OnLibraryNo * Marshal.SizeOf(typeof(LayerDataCDC.LAYERDATA_STRUCT)))
                + (uint)(actionDataRangeStructureNew.DataNo * Marshal.SizeOf(typeof(DEVICE_STRUCT)))
                + (uint)(actionDataRangeStructureNew.DataNo * Marshal.SizeOf(typeof(CHARTDATA_STRUCT)))
                ;

            return retValue;
        }


        // Flanger structure
        public struct FLANGEDATA_STRUCT
        {
            public byte StructureSize;    // construction size
            /// <summary>
            /// The array is a reference, so a copy of this struct shares the same three bytes.
            /// </summary>
            public byte[] ArrDummy;       // Dummy[3]
            public short Width;           // Width
            public short Height;          // Height
            public short PartsLibraryID;  // library No for Parts ID
            public short ArrDummy1;
            public byte KindOFFLibrary;   // Kind of No.Off library
            public byte KindONLibrary;    // Kind of No.On library
            /// <summary>
            /// GetSize multiplies OffLibraryNo and OnLibraryNo by the layer record size, and both
            /// are passed to ReadLayerData and WriteLayerData.
            /// </summary>
            public byte OffLibraryNo;     // library No of Off
            public byte OnLibraryNo;      // library No of On

            /// <summary>
            /// 初期化
            /// </summary>
            public FLANGEDATA_STRUCT(bool dummy)
            {
                // The bool is ignored. Besides allocating the three padding bytes, this sets both
                // library kinds to 1 and every size and count to 0.
                StructureSize = 0;
                Width = 0;
                Height = 0;
                PartsLibraryID = 0;
                OffLibraryNo = 0;
                OnLibraryNo = 0;
                ArrDummy = new byte[3];
                ArrDummy1 = 0;
                KindOFFLibrary = 1;
                KindONLibrary = 1;
            }
        }
    }
}
