/*
 * Reads a pie chart part's action data range for version 484 as four single bytes (data number,
 * chart type, data type, password group) followed by two corner points as shorts; this field order
 * must match the stream layout.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class PieChartSO484 : PieChartSOBase
    {
        public PieChartSO484()
        {
        }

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
    }
}
