/*
 * Builds a cross-reference entry by copying the screen type, screen number, part name and device
 * address strings into the inherited CrossReferenceData properties.
 */
using TCE.ICore.Data;

namespace WindOINV3.Common.CrossReference
{
    public class WNVCrossReference : CrossReferenceData
    {
        public WNVCrossReference(string screenType, string screenNumber, string partName, string deviceAddr)
        {
            ScreenType = screenType;
            ScreenNumber = screenNumber;
            PartName = partName;
            DeviceAddress = deviceAddr;
        }

    }
}
