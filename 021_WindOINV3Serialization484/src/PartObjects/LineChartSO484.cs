using System;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.PartObjects
{
    //Convert from LineChartSO to NV3 LineChartSO 
    public class LineChartSO484 : LineChartSOBase
    {
        public LineChartSO484() : base() { }


        /// <summary>
        /// Read from the binary file
        /// </summary>
        /// <param name="rw">Binary reader</param>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            // The old file has no zero-suppression setting, so both the value font and the X-axis
            // font are set to 8.
            this.fontInfoStruct.SuppressZeros = 8;
            this.fontInfoXAxisStruct.SuppressZeros = 8;
        }
    }
}
