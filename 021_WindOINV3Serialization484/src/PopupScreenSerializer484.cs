/*
 * Recalculates popup screen data, then converts the layer function of all vector and parts
 * entities. Finally it caps the popup's stored width and height at the "Popup Screen" size of the
 * current configuration.
 */
using System.Collections.Generic;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Shapes;
using WindLDR.Globals.Enums;

namespace WindOINV3.Serialization484
{
    public class PopupScreenSerializer484 : PopupScreenSerializerBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PopupScreenSerializer484(string filePath)
            : base(filePath)
        {
        }

        protected override void ReCalculateDataPoints()
        {
            base.ReCalculateDataPoints();
            List<IScreenEntitySerializerBase> entityList = new List<IScreenEntitySerializerBase>();
            entityList.AddRange(vectorDataSOList);
            entityList.AddRange(partsDataSOList);
            ScreenHelper.ConvertLayerFunction(entityList);
            //Limit the popup screen size to the popup screen size of the current configuration
            var screenSize = ProjectDB.ConfigurationDataBase.Default.ScreeenData.QueryScreenWidthAndHeight("Popup Screen");
            // Each dimension is capped separately and only when larger. Example: a stored 800×300
            // against a configured 640×480 becomes 640×300.
            if (popupRangeStruct.ScreenWidth> screenSize.Width)
            {
                popupRangeStruct.ScreenWidth = (short)screenSize.Width;
            }
            if (popupRangeStruct.ScreenHeight> screenSize.Height)
            {
                popupRangeStruct.ScreenHeight = (short)screenSize.Height;
            }
        }



    }
}
