using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Structures;
using WindOINV4.VersionUpBase.Core;




namespace WindOINV4.NV4Converter.V180.Core
{
    /// <summary>
    /// This class handles the serialization/deserialization of the Base Screen Data.
    /// </summary>
    public class BaseScreenSerializer180 : BaseScreenSerializerBaseV180
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseScreenSerializer180"/> class.
        /// </summary>
        /// <param name="filePath">The file path of screen file to be created.</param>
        public BaseScreenSerializer180(string filePath)
            : base(filePath)
        {
        }       
    }
}
