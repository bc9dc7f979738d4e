/*
 * Holds a table of FTP file transfer settings and reports which FTP server numbers those settings
 * use. A new instance gets sixteen default settings numbered 1 to 16. Clone goes through the copy
 * constructor, which clones each setting, so the copy and its source share no entries.
 */
using GartaVan.NV4Device;
using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    [Serializable]
    public class FTPFileTransferCDC : BaseCDC, ICloneable
    {
        /// <summary>
        /// Starts as an empty list; the parameterless constructor then replaces it with the sixteen
        /// default entries.
        /// </summary>
        private List<FTPFileTransferSettingCDC> lstFtpFileFileTransferSettingCDC = new List<FTPFileTransferSettingCDC>();

        [WNVDeviceAttribute("List Struct", "ALL")]
        public List<FTPFileTransferSettingCDC> FtpFileTransferSettingCDCList
        {
            get { return lstFtpFileFileTransferSettingCDC; }
            set { lstFtpFileFileTransferSettingCDC = value; }
        }

        public FTPFileTransferCDC()
        {
            InitialEmptyDataList(ref lstFtpFileFileTransferSettingCDC);
        }

        public FTPFileTransferCDC(FTPFileTransferCDC ftpFileTransferCDC)
        {
            // The field initializer has already made a fresh empty list, so the cloned entries
            // become its only content.
            lstFtpFileFileTransferSettingCDC.Clear();
            if (ftpFileTransferCDC.lstFtpFileFileTransferSettingCDC != null)
            {
                foreach (FTPFileTransferSettingCDC ftp in ftpFileTransferCDC.lstFtpFileFileTransferSettingCDC)
                {
                    lstFtpFileFileTransferSettingCDC.Add((FTPFileTransferSettingCDC)ftp.Clone());
                }
            }
        }

        private void InitialEmptyDataList(ref List<FTPFileTransferSettingCDC> data)
        {
            data = new List<FTPFileTransferSettingCDC>();
            for (int i = 0; i < 16; i++)
            {
                data.Add(new FTPFileTransferSettingCDC { NumberID = i + 1 });
            }
        }

        public List<int> GetUsedFTPServerNumberList()
        {
            // Duplicates are kept: two settings that both use server 3 give [3, 3], and an empty
            // result means no side of any setting is an FTP server.
            List<int> FTPServerNoList = new List<int>();
            foreach (FTPFileTransferSettingCDC item in FtpFileTransferSettingCDCList)
            {
                if (item.SourceExternalMemoryType == FTPExternalMemoryType.FTPServer)
                {
                    FTPServerNoList.Add(item.SourceFTPID);
                }

                if (item.DestinationExternalMemoryType == FTPExternalMemoryType.FTPServer)
                {
                    FTPServerNoList.Add(item.DestinationFTPID);
                }
            }

            return FTPServerNoList;
        }

        public override object Clone()
        {
            return new FTPFileTransferCDC(this);
        }
    }
}
