using System;
using System.Collections.Generic;
using System.IO;

namespace GartaVan.EIP.Interface
{
    /// <summary>
    /// The settings are held in two binary blocks: one for the program and one for the comments
    /// that restore the settings.
    /// </summary>
    public interface IEtherNetIPDataTable
    {
        /// <summary>
        /// Binary block to control the Ladder EIP Program.
        /// </summary>
        List<Byte> EtherNetIPDataTableBinaryData
        {
            get;
        }

        /// <summary>
        /// Binary block to restore the settings.
        /// </summary>
        List<Byte> EtherNetIPDataTableCommentBinaryData
        {
            get;
        }

        /// <summary>
        /// Number of byte used for EDS files.
        /// </summary>
        int EDSFilesSize
        {
            get;
        }
        #region Generate Binary Code

        void GenerateBinaryCodes();

        /// <summary>
        /// A false value is passed through to the implementation, which decides whether comment
        /// data is stored.
        /// </summary>
        void GenerateCommentBinaryCodes(bool CoomentFileStore);
        #endregion Generate Binary Code

        #region Read From Binary Code

        void ReadFromBinaryCodes(byte[] codes);

        /// <summary>
        /// The return value is an int, and callers must check it. CommentVer selects the layout
        /// used to read the comment block.
        /// </summary>
        int ReadCommentFromBinaryCodes(byte[] codes, int CommentVer);

        void ReadFromBinaryCodes(System.IO.BinaryReader reader);

        /// <summary>
        /// Works like the byte-array overload, but reads from a stream that is already open.
        /// </summary>
        int ReadCommentFromBinaryCodes(System.IO.BinaryReader reader, int CommentVer);

        #endregion Read From Binary Code

        /// <summary>
        /// Clear all EtherNet/IP data.
        /// </summary>
        void ClearAllEtherNetIPDataTable();

        IEtherNetIPDataTable Clone();

        object GetUsedDeviceAddress();
    }
}
