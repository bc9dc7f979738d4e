using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 3.03 and later.
    /// </summary>
	public class SerializationManagerBaseV0303 : SerializationManagerBaseV0302
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV0303()
        {
            // Makes the 3.03 instance the shared Default; base constructors set it first and this
            // one runs last.
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #endregion

        #region [Override Method]
        /// <summary>
        /// Create new object with the same type
        /// </summary>
        /// <param name="type">Designate the object type (serialization from Project, Comm. Interface...)</param>
        /// <param name="projectName">Project file path</param>
        /// <returns>A new object for serializing</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            // Only the project file (T2F) gets a 3.03 reader; other types use older readers.
            FileSerializationObjectBase retObj = null;

            switch (type)
            {
                case SOType.T2F:
                    retObj = new ProjectSOBaseV0303();
                    break;
                default:
                    retObj = base.GetSingleSO(type, projectName);
                    break;
            }

            return retObj;
        }

        #endregion

        /// <summary>
        /// Static initializer that creates the single instance and, through its constructor,
        /// publishes it as Default.
        /// </summary>
        static SerializationManagerBaseV0303 serializationManagerDefault = new SerializationManagerBaseV0303();
    }
}
