/*
 * Overrides how the alarm log display reads its third primary data range, filling the struct field
 * by field from the binary reader and then setting a fixed item order. The order and width of each
 * read (short, byte, 64-bit) decide which bytes land in which field. Reordering a read or changing
 * its width shifts every later field and every range read afterwards.
 */
using System;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.PartObjects;


namespace WindOINV3.Serialization484.PartObjects
{
    //Convert from AlarmLogDisplaySO to NV3 AlarmLogDisplaySO 
    public class AlarmLogDisplaySO484 : AlarmLogDisplaySOBase
    {
        #region Constructor
        public AlarmLogDisplaySO484() : base() { }
        #endregion


        #region Methods
        //Read primaryDataRange3StructBase
        protected override void ReadPrimaryDataRange3Struct(ref BinaryReaderEx br)
        {
            this.primaryDataRange3Struct.dummy12 = br.ReadShort();
            this.primaryDataRange3Struct.startLineNo = br.ReadShort();
            this.primaryDataRange3Struct.indentation = br.ReadShort();
            this.primaryDataRange3Struct.lineSpacing = br.ReadShort();
            this.primaryDataRange3Struct.sortType = br.ReadByte();
            this.primaryDataRange3Struct.showItems = br.ReadByte();
            this.primaryDataRange3Struct.switchLanguage = br.ReadByte();
            this.primaryDataRange3Struct.passwordGroup = br.ReadByte();
            this.primaryDataRange3Struct.coordinateX = br.ReadShort();
            this.primaryDataRange3Struct.coordinateY = br.ReadShort();
            this.primaryDataRange3Struct.blockRangeFlag = br.ReadByte();
            this.primaryDataRange3Struct.dummy13 = br.ReadByte();
            this.primaryDataRange3Struct.showLine = br.ReadByte();
            this.primaryDataRange3Struct.selectLineOption = br.ReadByte();
            this.primaryDataRange3Struct.block64Settings = br.ReadInt64();

            //Set default value for item order
            this.primaryDataRange3Struct.itemOrder = 0x4321;
        }
        #endregion
    }
}
