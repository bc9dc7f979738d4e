using System;
using System.Runtime.InteropServices;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Four version bytes of the multimedia setting file, written after its data size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct MULTIMEDIA_VERSION
    {
        public byte ver1;
        public byte ver2;
        public byte ver3;
        public byte ver4;

        #region Constructor

        public MULTIMEDIA_VERSION(bool dummy)
            : this()
        {
            this.ver1 = 0;
            this.ver2 = 0;
            this.ver3 = 0;
            this.ver4 = 0;
        }

        #endregion
    }
}
