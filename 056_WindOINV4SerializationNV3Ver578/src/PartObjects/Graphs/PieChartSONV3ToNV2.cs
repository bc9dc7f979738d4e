/*
 * Reads and writes the pie chart action data range as four bytes followed by four shorts, in the
 * same order both ways, and reports a size reduced by the fields this layout leaves out.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV4.NV4Converter;
using WindOINV4.VersionUpBase.PartObjects;
using System.Runtime.Versioning;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;


namespace WindOINV4.SerializationNV3Ver578.PartObjects.Graphs
{
    public class PieChartSONV3ToNV2: PieChartSOBase
    {
        public PieChartSONV3ToNV2()
        {            
        }
        /// <summary>
        /// Overrides the base read; the layer flag and the three dummy fields are not part of this
        /// layout, so they are neither read nor written here.
        /// </summary>
        protected override void ReadActionDataRangeStruct(ref BinaryReaderEx br)
        {

                actionDataRangeStructure.dataNo = br.ReadByte();
                actionDataRangeStructure.chartType = br.ReadByte();
                actionDataRangeStructure.dataType = br.ReadByte();
                actionDataRangeStructure.passwordGroup = br.ReadByte();
            actionDataRangeStructure.chartPoint1X = br.ReadShort();
            actionDataRangeStructure.chartPoint1Y = br.ReadShort();
            actionDataRangeStructure.chartPoint2X = br.ReadShort();
            actionDataRangeStructure.chartPoint2Y = br.ReadShort();
        }
        protected override void WriteActionDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRangeStructure.dataNo);
            bw.WriteByte(actionDataRangeStructure.chartType);
            bw.WriteByte(actionDataRangeStructure.dataType);
            bw.WriteByte(actionDataRangeStructure.passwordGroup);
            bw.WriteShort(actionDataRangeStructure.chartPoint1X);
            bw.WriteShort(actionDataRangeStructure.chartPoint1Y);
            bw.WriteShort(actionDataRangeStructure.chartPoint2X);
            bw.WriteShort(actionDataRangeStructure.chartPoint2Y);
        }
        /// <summary>
        /// The base size is reduced by the marshaled sizes of the four fields that the read and
        /// write methods skip. The result is unsigned, so a base size smaller than that sum would
        /// wrap around.
        /// </summary>
        public override uint GetSize()
        {
            return base.GetSize() - Convert.ToUInt32(Marshal.SizeOf(actionDataRangeStructure.layerFlg) +
                                                    Marshal.SizeOf(actionDataRangeStructure.dummy1) +
                                                    Marshal.SizeOf(actionDataRangeStructure.dummy2) +
                                                    Marshal.SizeOf(actionDataRangeStructure.dummy3));
        }
    }
}
