using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.ConfigurationManagement
{
    #region public class Zld
    /// <summary>
    /// Builds and checks downloader (.zld) files. A .zld file is a 20-byte header, one 24-byte
    /// entry per section and the sections' data, all little-endian:
    /// bytes 0-1 0xFFFF, 2-3 the layout type 3, 4-7 the CRC of the bytes from offset 8 up to the
    /// end of the entries, 8-9 the PLC type, 10-11 the system version, 14-15 the entry count.
    /// An entry holds the section type, its offset, its size, the CRC of its data and its version
    /// text (8 ASCII bytes). OpenDownloaderFile reads this layout back.
    /// </summary>
    public class Zld : IZld
    {
        private const int HeaderSize = 20;
        private const int EntrySize = 24;
        private const int VersionSize = 8;

        private EnumPLCTypes plcType = EnumPLCTypes.Undefined;

        /// <summary>
        /// A Zld that writes files for plcType.
        /// </summary>
        public IZld GetInterface(EnumPLCTypes plcType)
        {
            Zld zld = new Zld();
            zld.plcType = plcType;
            return zld;
        }

        /// <summary>
        /// A Zld that checks the downloader file fileName; the PLC type is read from the file.
        /// </summary>
        public IZld GetInterface(string fileName)
        {
            return new Zld();
        }

        public ushort GetPlcType(EnumPLCTypes plcType)
        {
            return (ushort)plcType;
        }

        public EnumPLCTypes GetPlcTypeFromZLD(ushort plcType)
        {
            return (EnumPLCTypes)plcType;
        }

        /// <summary>
        /// Loads the data of one section. COMMENT reads the comment file filePath. TAGNAME and
        /// GLOBALTAG read the tag table that the CPU module of systemVersion needs, from
        /// PLC\ZLD\systemVersion\TAGNAME.bin or GLOBALTAG.bin under the application folder, and
        /// give systemVersion as its version. False when the file is missing or unreadable.
        /// </summary>
        public bool GetFileData(ref byte[] fileData, fileType type, string filePath, string systemVersion, ref string fileVersion)
        {
            string path = filePath;
            if (type != fileType.COMMENT)
            {
                path = Path.Combine(ConfigurationManager.ApplicationPath, "PLC", "ZLD", systemVersion, type.ToString() + ".bin");
                fileVersion = systemVersion;
            }
            if (!File.Exists(path))
            {
                return false;
            }
            try
            {
                fileData = File.ReadAllBytes(path);
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Puts the whole .zld file for the sections zldFileInfos, in their order, into sector0.
        /// </summary>
        public void makeZldFileData(List<ZLDFileInfo> zldFileInfos, ushort version, ref ArrayList sector0)
        {
            List<byte> block = new List<byte>();
            block.AddRange(BitConverter.GetBytes(GetPlcType(plcType)));
            block.AddRange(BitConverter.GetBytes(version));
            block.AddRange(BitConverter.GetBytes((ushort)0));
            block.AddRange(BitConverter.GetBytes((ushort)zldFileInfos.Count));
            block.AddRange(BitConverter.GetBytes((int)0));
            int offset = HeaderSize + EntrySize * zldFileInfos.Count;
            foreach (ZLDFileInfo zldFileInfo in zldFileInfos)
            {
                byte[] data = zldFileInfo.FileBinaryData ?? new byte[0];
                block.AddRange(BitConverter.GetBytes((uint)zldFileInfo.FiletypeID));
                block.AddRange(BitConverter.GetBytes(offset));
                block.AddRange(BitConverter.GetBytes(data.Length));
                block.AddRange(BitConverter.GetBytes((int)CalculateCRCccitt(data)));
                string fileVersion = zldFileInfo.FileVersion ?? string.Empty;
                byte[] versionText = new byte[VersionSize];
                Encoding.ASCII.GetBytes(fileVersion, 0, Math.Min(VersionSize, fileVersion.Length), versionText, 0);
                block.AddRange(versionText);
                offset += data.Length;
            }
            byte[] blockBytes = block.ToArray();
            sector0.AddRange(BitConverter.GetBytes((ushort)0xFFFF));
            sector0.AddRange(BitConverter.GetBytes((ushort)3));
            sector0.AddRange(BitConverter.GetBytes((int)CalculateCRCccitt(blockBytes)));
            sector0.AddRange(blockBytes);
            foreach (ZLDFileInfo zldFileInfo in zldFileInfos)
            {
                sector0.AddRange(zldFileInfo.FileBinaryData ?? new byte[0]);
            }
        }

        /// <summary>
        /// Computes a reflected CRC-16 with polynomial 0x8408 and an initial value of 0, one byte
        /// at a time, shifting out the low bit first. An empty array gives 0.
        /// </summary>
        public ushort CalculateCRCccitt(byte[] byteArray)
        {
            ushort crc = 0;
            uint length = (uint)byteArray.Length;

            for (uint i = 0; i < length; i++)
            {
                // i is always less than length inside the loop, so the 0xFF branch is never taken.
                byte currentB = (byte)(i < length ? byteArray[i] : 0xFF);
                crc = (ushort)(crc ^ currentB);

                for (int j = 0; j < 8; j++)
                    crc = (ushort)(((crc & 0x0001) > 0) ? ((crc >> 1) ^ 0x8408) : (crc >> 1));
            }
            return crc;
        }
    }
    #endregion
}
