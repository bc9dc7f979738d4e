using System;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.Shapes;


namespace WindOINV3.Serialization484.Shapes
{
    //Convert from DrawLineSO to NV3 DrawLineSO 
    public class DrawLineSerializer484 : DrawLineSerializerBase
    {
        #region For reading NV2 data format
        /// <summary>
        /// The old format stores no layer data here, so nothing is read and the stream position is
        /// left unchanged.
        /// </summary>
        protected override void ReadLayerData(BinaryReaderEx br)
        {
            //Do Nothing because the NV2 don't have that information.
        }
        #endregion
    }
}
