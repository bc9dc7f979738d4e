using WindLDR.Globals.Functions;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 3.02 and later.
    /// </summary>
	public class SerializationManagerBaseV0302 : SerializationManagerBaseV0301
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV0302()
        {
            // Sets Default to this 3.02 instance after the base constructors have set theirs.
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #endregion

        #region [Override Method]

        /// <summary>
        /// To read Project Information from .T2F file
        /// </summary>
        /// <param name="projectName">Project name</param>
        public override void ReadProjectOITypeFromT2F(string projectName)
        {
            // Base reads the panel type first; the code-page flag is then read from the same
            // project file.
            base.ReadProjectOITypeFromT2F(projectName);

            // Stores a process-wide flag, so it affects text decoding for everything converted
            // after this call.
            GlobalFunctions.IsUseWindows1258InsteadOfVietnameseUTF8 = GetWindows1258(projectName);
        }

        /// <summary>
        /// Get "Convert VietNam UTF-8 to Windows1258" from T2F
        /// </summary>
        /// <param name="projectName">Project file path</param>
        /// <returns>The value for Convert VietNam UTF-8 to Windows1258</returns>
        public virtual bool GetWindows1258(string projectName)
        {
            // The cast holds only while GetSingleSO(T2F) returns a ProjectSOBaseV0302 or a
            // subclass of it; a newer T2F override that returns some other type would throw
            // InvalidCastException here.
            return ((ProjectSOBaseV0302)GetSingleSO(SOType.T2F, projectName)).GetWindows1258(projectName);
        }

        /// <summary>
        /// Create new object with the same type
        /// </summary>
        /// <param name="type">Designate the object type (serialization from Project, Comm. Interface...)</param>
        /// <param name="projectName">Project file path</param>
        /// <returns>A new object for serializing</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            // T2F is replaced at 3.02 so GetWindows1258 can read the extra project setting.
            FileSerializationObjectBase retObj = null;

            switch (type)
            {
                case SOType.T2F:
                    retObj = new ProjectSOBaseV0302();
                    break;
                default:
                    retObj = base.GetSingleSO(type, projectName);
                    break;
            }

            return retObj;
        }

        #endregion

        static SerializationManagerBaseV0302 serializationManagerDefault = new SerializationManagerBaseV0302();
    }
}
