using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.SerializationNV3Ver578.Core
{
    /// <summary>
    /// Base screen serializer that zeroes the backlight colour after the base header read.
    /// </summary>
    public class BaseScreenSerializerNV3ToNV2 : BaseScreenSerializerBase
    {
        public BaseScreenSerializerNV3ToNV2(string filePath)
            : base(filePath)
        {
            
        }

        protected override void ReadHeaderRange(BinaryReaderEx br)
        {
            base.ReadHeaderRange(br);
            //dummy data to be added here since in NV2 side BaseScreeen has some additional data members for extra ce model features
            this.headerRangeStruct.BackLightColor = 0;
        }
    }
}
