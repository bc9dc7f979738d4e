/*
 * Screen recalculation adds one step after the base class's own: the layer function of every
 * vector entity and every parts entity is converted in a single ScreenHelper call.
 */
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Shapes;

namespace WindOINV3.Serialization484
{
    public class BaseScreenSerializer484 : BaseScreenSerializerBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public BaseScreenSerializer484(string filePath)
            : base(filePath)
        {
        }

        protected override void ReCalculateDataPoints()
        {
            base.ReCalculateDataPoints();
            // Vector entities go into the combined list first, then parts entities.
            List<IScreenEntitySerializerBase> entityList = new List<IScreenEntitySerializerBase>();
            entityList.AddRange(vectorDataSOList);
            entityList.AddRange(partsDataSOList);
            ScreenHelper.ConvertLayerFunction(entityList);
        }
    }
}
