/*
 * Reads the popup header through the base class and then sets the popup's back light colour to 0,
 * whatever value was read.
 */
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.SerializationNV3Ver578.Core
{
    public class PopupScreenSerializerNV3ToNV2 : VersionUpBase.Core.PopupScreenSerializerBase
    {
        public PopupScreenSerializerNV3ToNV2(string filePath ) : base ( filePath )
        {
        }

        protected override void ReadHeaderRange(BinaryReaderEx br)
        {
            base.ReadHeaderRange(br);

            popupRangeStruct.BackLightColor = 0;
        }
    }
}
