using System.Collections.Generic;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// TagNameList is null in a default instance and must be created before use.
    /// </summary>
    public struct NativeTagScope
    {
        /// <summary>
        /// The name of the scope.
        /// </summary>
        public string ScopeName;

        /// <summary>
        /// The list of tags with the same scope.
        /// </summary>
        public List<NativeTagName> TagNameList;
    }
}
