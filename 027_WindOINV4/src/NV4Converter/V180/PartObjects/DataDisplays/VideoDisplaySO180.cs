using WindOINV3.Common;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// Video display serialization object.
    /// </summary>
    public class VideoDisplaySO180 : VideoDisplaySOBaseV180
    {
        /// <summary>
        /// Instantiates new object for <see cref="VideoDisplaySO180"/>.
        /// </summary>
        public VideoDisplaySO180()
            : base()
        {
        }
    }
}
