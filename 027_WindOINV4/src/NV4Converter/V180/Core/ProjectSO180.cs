using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.NV4Converter.V180.Core
{
    /// <summary>
    /// This class handles the serialization/deserialization of the T2F file in the Wind-O.
    /// </summary>
    public class ProjectSO180 : ProjectSOBaseV180
    {
        #region Methods

        /// <summary>
        /// After the base read, bits 4 and 5 of the old-version-compatible field are always set,
        /// whatever the file held. No other bits are changed.
        /// </summary>
        protected override void ReadExtendedRange(BinaryReaderEx binaryReader)
        {
            base.ReadExtendedRange(binaryReader);
            BitOperations.SetBitAtPosition(ref extendedRangeStruct1.OldVersionCompatible, 4, true);
            BitOperations.SetBitAtPosition(ref extendedRangeStruct1.OldVersionCompatible, 5, true);
        }


        #endregion
    }
}
