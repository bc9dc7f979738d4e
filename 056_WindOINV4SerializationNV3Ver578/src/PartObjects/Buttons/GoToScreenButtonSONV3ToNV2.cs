/*
 * Reads a go-to-screen button with the base reader, then turns a screen number of 8000 into 1 in
 * both the open-screen and the close-screen action data; every other number is kept.
 */
using WindOINV4.NV4Converter;
using WindOINV3.Common;
using WindOINV4.VersionUpBase.PartObjects;
using System.Runtime.Versioning;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Buttons
{
    public class GoToScreenButtonSONV3ToNV2:GoToScreenButtonSOBase
    {
        public GoToScreenButtonSONV3ToNV2()
        {
        }
        #region PublicMethods
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br);
            // The base read must run first, because it fills both ScreenNo fields that these
            // checks inspect.
            if (this.m_OpenScreenActionDataRangeStruct.ScreenNo == 8000)
            {
                this.m_OpenScreenActionDataRangeStruct.ScreenNo = 1;
            }
            if (this.m_CloseScreenActionDataRangeStruct.ScreenNo == 8000)
            {
                this.m_CloseScreenActionDataRangeStruct.ScreenNo = 1;
            }
        }
        #endregion
    }
}
