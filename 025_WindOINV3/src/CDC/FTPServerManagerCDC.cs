using System;
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// The FTP servers of a project, numbered from 1; a new project holds SERVER_COUNT unset
    /// entries, one for each entry of the file's server table.
    /// </summary>
    [Serializable]
    public class FTPServerManagerCDC : BaseCDC
    {
        public const int SERVER_COUNT = 16;
        public const int DEFAULT_PORT_NUMBER = 21;
        public const int DEFAULT_TIMEOUT = 60;

        private List<FTPServerInfoCDC> ftpServerList;

        public List<FTPServerInfoCDC> FTPServerList { get { return ftpServerList; } set { ftpServerList = value; } }

        public FTPServerManagerCDC()
        {
            ftpServerList = new List<FTPServerInfoCDC>();
            for (int i = 0; i < SERVER_COUNT; i++)
            {
                FTPServerInfoCDC server = new FTPServerInfoCDC();
                server.Number = i + 1;
                ftpServerList.Add(server);
            }
        }

        public FTPServerManagerCDC(FTPServerManagerCDC a_FTPServerManagerCDC)
            : base(a_FTPServerManagerCDC)
        {
            ftpServerList = a_FTPServerManagerCDC.ftpServerList.ConvertAll(server => new FTPServerInfoCDC(server));
        }

        public override object Clone()
        {
            return new FTPServerManagerCDC(this);
        }

        /// <summary>
        /// A server read from a project saved before the transfer timeout existed has 0 there; it
        /// gets the default.
        /// </summary>
        public void SetDefaultValueForTransferTimeout(List<FTPServerInfoCDC> serverList)
        {
            foreach (FTPServerInfoCDC server in serverList)
            {
                if (server.TransferTimeout == 0)
                {
                    server.TransferTimeout = DEFAULT_TIMEOUT;
                }
            }
        }

        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            foreach (FTPServerInfoCDC server in ftpServerList)
            {
                server.ValidateDeviceAddress(validateInfo);
            }
        }
    }
}
