using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// FTP Copy 설정 리스트 인쇄에 필요한 정보
    /// </summary>
    public class PrintFTPServerManagerCDC
    {
        /// <summary>
        /// Defaults to false in the constructor, so a report leaves the connect-timeout column out
        /// unless a caller sets this before printing.
        /// </summary>
        private bool isShowConnTimeout;

        #region Label
        /// <summary>
        /// Caption fields for the report; the constructor sets each to an empty string, so an unset
        /// caption prints blank rather than throwing on null.
        /// </summary>
        private string titleLabel;
        private string numberLabel;
        private string serverNameLabel;
        private string hostIpLabel;
        private string userNameLabel;
        private string passwordLabel;
        private string portNumberLabel;
        private string transferModeLabel;
        private string connectTimeoutLabel;
        private string transferTimeoutLabel;
        /// <summary>
        /// Top and copy-to device address captions pair with the source and destination addresses
        /// of an FTP copy entry.
        /// </summary>
        private string topDeviceAddressLabel;
        private string copyToDeviceAddressLabel;
        #endregion

        /// <summary>
        /// FTP Server List
        /// </summary>
        private List<FTPServerInfoCDC> ftpServerList;

        /// <summary>
        /// FTP Server List Count
        /// </summary>
        private int ftpServerListCount;

        /// <summary>
        /// 출력할 데이터가 없을 경우 출력 메시지
        /// </summary>
        private string noDataMsg;

        #region Property

        /// <summary>
        /// Controls whether the connect timeout is shown; nothing in this class ties it to
        /// ConnectTimeoutLabel, so the label keeps its text either way.
        /// </summary>
        public bool IsShowConnTimeout
        {
            get { return isShowConnTimeout; }
            set { isShowConnTimeout = value; }
        }

        /// <summary>
        /// 제목
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// 번호
        /// </summary>
        public string NumberLabel
        {
            get { return numberLabel; }
            set { numberLabel = value; }
        }

        /// <summary>
        /// 서버 이름
        /// </summary>
        public string ServerNameLabel
        {
            get { return serverNameLabel; }
            set { serverNameLabel = value; }
        }

        /// <summary>
        /// Host IP
        /// </summary>
        public string HostIpLabel
        {
            get { return hostIpLabel; }
            set { hostIpLabel = value; }
        }

        /// <summary>
        /// 유저 이름
        /// </summary>
        public string UserNameLabel
        {
            get { return userNameLabel; }
            set { userNameLabel = value; }
        }

        /// <summary>
        /// 비밀번호
        /// </summary>
        public string PasswordLabel
        {
            // Only the caption for the password column lives here; any password values come from
            // the FTPServerInfoCDC entries in FtpServerList.
            get { return passwordLabel; }
            set { passwordLabel = value; }
        }

        /// <summary>
        /// 포트 번호
        /// </summary>
        public string PortNumberLabel
        {
            get { return portNumberLabel; }
            set { portNumberLabel = value; }
        }

        /// <summary>
        /// 전송 모드
        /// </summary>
        public string TransferModeLabel
        {
            get { return transferModeLabel; }
            set { transferModeLabel = value; }
        }

        /// <summary>
        /// 연결 타임아웃
        /// </summary>
        public string ConnectTimeoutLabel
        {
            get { return connectTimeoutLabel; }
            set { connectTimeoutLabel = value; }
        }

        /// <summary>
        /// 전송 타임아웃
        /// </summary>
        public string TransferTimeoutLabel
        {
            get { return transferTimeoutLabel; }
            set { transferTimeoutLabel = value; }
        }

        /// <summary>
        /// 상위 디바이스 주소
        /// </summary>
        public string TopDeviceAddressLabel
        {
            get { return topDeviceAddressLabel; }
            set { topDeviceAddressLabel = value; }
        }

        /// <summary>
        /// 대상 디바이스 주소
        /// </summary>
        public string CopyToDeviceAddressLabel
        {
            get { return copyToDeviceAddressLabel; }
            set { copyToDeviceAddressLabel = value; }
        }

        /// <summary>
        /// FTP Server List
        /// </summary>
        public List<FTPServerInfoCDC> FtpServerList
        {
            // Starts as null, not an empty list, so readers must check for null before
            // enumerating, and may get either null or an empty list when there is nothing to
            // print.
            get { return ftpServerList; }
            set { ftpServerList = value; }
        }

        /// <summary>
        /// FTP Server List Count
        /// </summary>
        public int FtpServerListCount
        {
            // Stored separately from FtpServerList and never derived from it; whoever fills the
            // list must set this too, or a list of 3 servers still reports a count of 0.
            get { return ftpServerListCount; }
            set { ftpServerListCount = value; }
        }

        /// <summary>
        /// 출력한 Data가 없을 경우 안내 문구
        /// </summary>
        public string NoDataMsg
        {
            // Text printed in place of the table when there are no servers; empty by default, so
            // an unset message prints nothing.
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }
        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public PrintFTPServerManagerCDC()
        {
            // 제목
            titleLabel = string.Empty;

            // 번호
            numberLabel = string.Empty;

            // 서버 이름
            serverNameLabel = string.Empty;

            // HOST IP
            hostIpLabel = string.Empty;

            // 유저 이름
            userNameLabel = string.Empty;

            // 비밀번호
            passwordLabel = string.Empty;

            // 포트 번호
            portNumberLabel = string.Empty;

            // 전송 모드
            transferModeLabel = string.Empty;

            // 연결 타임아웃
            connectTimeoutLabel = string.Empty;

            // 전송 타임아웃
            transferTimeoutLabel = string.Empty;

            // 상위 디바이스 주소
            topDeviceAddressLabel = string.Empty;

            // 대상 디바이스 주소
            copyToDeviceAddressLabel = string.Empty;

            // FTP Server List
            ftpServerList = null;

            // FTP Server List Count
            ftpServerListCount = 0;

            // 출력한 Data가 없을 경우 안내 문구
            noDataMsg = string.Empty;

            IsShowConnTimeout = false; 
        }
    }
}
