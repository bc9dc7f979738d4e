using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.CommInterfaceData;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.Core
{
    /// <summary>
    /// This class handles the serialization/deserialization of the P2F file in the Wind-O machine.
    /// </summary>
    public class CommInterfaceDataFileSO180 : CommInterfaceDataFileSOBaseV180
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CommInterfaceDataFileSO180"/> class.
        /// </summary>
        /// <param name="projectName">Project name.</param>
        public CommInterfaceDataFileSO180(string projectName)
            : base(projectName)
        {
        }
    }
}
