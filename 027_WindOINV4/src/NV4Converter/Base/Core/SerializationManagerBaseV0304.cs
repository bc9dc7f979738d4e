using WindOINV4.VersionUpBase.Core;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 3.04 and later.
    /// </summary>
	public class SerializationManagerBaseV0304 : SerializationManagerBaseV0303
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV0304()
        {
            // Reassigns the shared Default to the 3.04 instance; this class adds no reader
            // overrides, so all lookups resolve through 3.03 and below.
            SerializationManagerBase.Default = serializationManagerDefault;
        }

        /// <summary>
        /// Creating this instance also runs every base constructor, each setting Default in turn;
        /// this constructor runs last, so its value stays.
        /// </summary>
        static SerializationManagerBaseV0304 serializationManagerDefault = new SerializationManagerBaseV0304();

        #endregion
    }
}
