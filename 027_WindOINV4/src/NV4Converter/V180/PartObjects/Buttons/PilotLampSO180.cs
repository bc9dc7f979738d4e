using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.PartObjects.Buttons
{
    /// <summary>
    /// Serialization object file for LampButtonObject
    /// </summary>
    public class PilotLampSO180: PilotLampSOBaseV180
    {
        /// <summary>
        /// Instantiates the Lamp class
        /// </summary>
        public PilotLampSO180()
            : base()
        {
        }
    }
}
