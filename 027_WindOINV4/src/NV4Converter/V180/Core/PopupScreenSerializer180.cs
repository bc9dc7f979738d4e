using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.V180.Core
{
    /// <summary>
    /// This class handles the serialization/deserialization of the Popup Screen Data.
    /// </summary>
    public class PopupScreenSerializer180 : PopupScreenSerializerBaseV180
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PopupScreenSerializer180"/> class.
        /// </summary>
        /// <param name="filePath">The file path of screen file to be created.</param>
        public PopupScreenSerializer180(string filePath)
            : base(filePath)
        { }
    }
}
