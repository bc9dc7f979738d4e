using System;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Product version of the NV4 editor that saved the project, one byte a part, stored in the
    /// order prototype, bug fix, minor, major.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct VERSION_FOR_NV4
    {
        public byte Prototype;
        public byte Bugfix;
        public byte Minor;
        public byte Major;
    }
}
