using System;

namespace WindOINV4.VersionUpBase.Structures
{
    /// <summary>
    /// Index Table Text Range.
    /// </summary>
    public struct IndexTableTextRange
    {
        /// <summary>
        /// Text index entry pointing to its message data.
        /// </summary>
        public Int16 MessageNo;
        public byte TextColor;
        public byte Attribute;
        public uint MessageDataPointer;
    }
}
