using System;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.Shapes;


namespace WindOINV3.Serialization484.Shapes
{
    //Convert from DrawRectangleSO to NV3 DrawRectangleSO 
    public class DrawRectangleSerializer484 : DrawRectangleSerializerBase
    {
        #region For reading NV2 data format
        /// <summary>
        /// Read the layer data from the binary file
        /// </summary>
        /// <param name="br">Binary reader</param>
        protected override void ReadLayerData(BinaryReaderEx br)
        {
            //Do Nothing because the NV2 don't have that information.
        }
        #endregion
    }
}
