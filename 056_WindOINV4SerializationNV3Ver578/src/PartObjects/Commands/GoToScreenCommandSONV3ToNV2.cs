using WindOINV3.Common.HelperClasses;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Commands
{
    /// <summary>
    /// Serializer for a go-to-screen command that remaps screen number 8000 to 1.
    /// </summary>
    public class GoToScreenCommandSONV3ToNV2 : VersionUpBase.PartObjects.GoToScreenCommandSOBase
    {
        public GoToScreenCommandSONV3ToNV2() : base()
        {
           

        }

        //Added here to adjust the screen pointer value that is 8000 in NV3, to available NV2 pointer to avoid crash in NV2 and NV2G
        public override void ReadData(BinaryReaderEx br)
        {
            base.ReadData(br); //call the base to do the standard job per the base class and adjust the data for Pointers
            
            // The remap is applied to both the open and close screen numbers, and only after the
            // base read has filled them.
            if (this.m_OpenScreenActionDataRangeStruct.m_unScreenNo == 8000)
                this.m_OpenScreenActionDataRangeStruct.m_unScreenNo = 1;

            if (this.m_CloseScreenActionDataRangeStruct.m_unScreenNo == 8000)
                this.m_CloseScreenActionDataRangeStruct.m_unScreenNo = 1;
        }
    }
}
