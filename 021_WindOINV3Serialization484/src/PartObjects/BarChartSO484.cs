using System;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.PartObjects
{
    //Convert from BarChartSO484 to NV3 BarChartSO484 
    public class BarChartSO484 : BarChartSOBase
    {
        public BarChartSO484() : base() { }

        /// <summary>
        /// Read from the binary file
        /// </summary>
        /// <param name="rw">Binary reader</param>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            // The old file has no zero-suppression setting, so it is forced to 8 after the base
            // read.
            scaleData2Struct.SuppressZeros = 8;
        }
    }
}
