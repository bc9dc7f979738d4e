using WindOINV3.Common;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.NV4Converter.V180.PartObjects.DataDisplays
{
    /// <summary>
    /// This class stores the bitmap specific properties.
    /// </summary>
    public class PictureDisplaySO180 : PictureDisplaySOBaseV180
    {      
        /// <summary>
        /// Instantiates a new object of <see cref="PictureDisplaySO180"/> class.
        /// </summary>
        public PictureDisplaySO180()
            : base()
        {
        }
    }
}
