/*
 * Supplies virtual version-up and query hooks that report success or return empty defaults, so a
 * derived file handler overrides only what its format needs.
 */
using System.Collections.Generic;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Base class to versionUp any file.
    /// </summary>
    public class FileSerializationObjectBase
    {
       public virtual bool VersionUp()
        {
            return true;
        }

        /// <summary>
        /// These overloads return true without doing anything, so calling one that a subclass does
        /// not override reports success while changing no file.
        /// </summary>
        public virtual bool VersionUp(string projectName)
        {
            return true;
        }
        public virtual bool VersionUp(string projectName,uint userDataSize)
        {
            return true;
        }

        public virtual List<PROTOCOL_DATA_STRUCT_HOST> GetMapOfExternalDeviceNameAndProtocolP2F()
        {
            return new List<PROTOCOL_DATA_STRUCT_HOST>();
        }

        public virtual void ReadProjectSOToSetOIType(string projectName)
        {
        }

        public virtual bool GetWindows1252(string projectName)
        {
            return false;
        }
    }
}
