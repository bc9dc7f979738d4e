using System.Collections;
using System.Collections.Generic;
using WindLDR.Globals.Enums;

namespace WindLDR.CommonInterfaces
{
    #region public enum fileType
    /// <summary>
    /// The data that GetFileData loads for a downloader (.zld) file.
    /// </summary>
    public enum fileType
    {
        COMMENT,
        TAGNAME,
        GLOBALTAG
    }
    #endregion

    #region public enum ZLDFileTypeID
    /// <summary>
    /// Section type of an entry in a .zld file. OpenDownloaderFile takes 16 as program code and 17
    /// as comment data.
    /// </summary>
    public enum ZLDFileTypeID : uint
    {
        CODE = 16,
        COMMENT = 17,
        JUMP_TO_TAG = 18,
        FC6A_JUMP_TO_TAG = 19,
        FC6A_T_JUMP_TO_TAG = 20,
        FC6A_GLOBAL_TAG = 21,
        FC6A_T_GLOBAL_TAG = 22
    }
    #endregion

    #region public struct ZLDFileInfo
    /// <summary>
    /// One section of a .zld file. A value type: the caller fills one instance, adds it to the
    /// list, then changes it for the next section.
    /// </summary>
    public struct ZLDFileInfo
    {
        public ZLDFileTypeID FiletypeID;

        public string FileVersion;

        public byte[] FileBinaryData;
    }
    #endregion

    #region public interface IZld
    /// <summary>
    /// Writes and checks downloader (.zld) files for one PLC type.
    /// </summary>
    public interface IZld
    {
        IZld GetInterface(EnumPLCTypes plcType);

        IZld GetInterface(string fileName);

        ushort GetPlcType(EnumPLCTypes plcType);

        EnumPLCTypes GetPlcTypeFromZLD(ushort plcType);

        bool GetFileData(ref byte[] fileData, fileType type, string filePath, string systemVersion, ref string fileVersion);

        void makeZldFileData(List<ZLDFileInfo> zldFileInfos, ushort version, ref ArrayList sector0);

        ushort CalculateCRCccitt(byte[] byteArray);
    }
    #endregion
}
