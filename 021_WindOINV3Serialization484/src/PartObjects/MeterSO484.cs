/*
 * Reads a meter part through the base reader, then forces SuppressZeros to 8 whatever value the
 * stream held.
 */
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class MeterSO484 : MeterSOBase
    {
        public MeterSO484()
        {
        }

        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            scaleData2Struct.SuppressZeros = (byte)8;//固定表示不显示前导零
        }
    }
}
