using System.Collections.Generic;
using WindOINV3.Global;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Outgoing mail server settings. ValidateDeviceAddress checks TopDeviceAddress as a word read
    /// or read-write address and CopyAsTheDefaultValue as a bit one. It passes the fields by ref so
    /// the helper can rewrite or clear them, and it checks both whatever the check-box states.
    /// </summary>
    [System.Serializable]
    public class EmailServerFunctionCDC : BaseCDC
    {
        /// <summary>
        /// SMTP 서버의 호스트명으로 설정 여부
        /// </summary>
        private eCheckState isHostNameChecked;

        /// <summary>
        /// 보안 연결을 사용할지 여부
        /// </summary>
        private eCheckState isUseSecureConnection;

        /// <summary>
        /// SMTP 서버의 호스트명
        /// </summary>
        private string hostName;

        /// <summary>
        /// SMTP 서버의 IP 주소
        /// </summary>
        private string smtpServerAddress;

        /// <summary>
        /// SMTP 서버에 대한 TCP 포트 번호
        /// </summary>
        private int smtpServerPort;

        /// <summary>
        /// 송신자 이메일 주소
        /// </summary>
        private string senderEmailAddress;

        /// <summary>
        /// 송신자 이름
        /// </summary>
        private string senderName;

        /// <summary>
        /// SMTP 서버를 이용할 때 송신자 인증이 필요한지 여부
        /// </summary>
        private eCheckState isAuthenticated;

        /// <summary>
        /// 계정명
        /// </summary>
        private string accountName;

        /// <summary>
        /// 비밀번호
        /// </summary>
        private string password;

        /// <summary>
        /// 디바이스 제어 사용 여부
        /// </summary>
        private eCheckState isSettingByValueOfDeviceAddress;

        /// <summary>
        /// 디바이스 주소
        /// </summary>
        private string topDeviceAddress;

        /// <summary>
        /// 기본값으로 지정된 값으로 복사 사용 여부
        /// </summary>
        private eCheckState isCopyAsTheDefaultValue;

        /// <summary>
        /// 기본값으로 지정된 값으로 복사
        /// </summary>
        private string copyAsTheDefaultValue;

        /// <summary>
        /// SMTP 서버의 호스트명으로 설정 여부
        /// </summary>
        public eCheckState IsHostNameChecked { get => isHostNameChecked; set => isHostNameChecked = value; }

        /// <summary>
        /// 보안 연결을 사용할지 여부
        /// </summary>
        public eCheckState IsUseSecureConnection { get => isUseSecureConnection; set => isUseSecureConnection = value; }

        /// <summary>
        /// SMTP 서버의 호스트명
        /// </summary>
        public string HostName { get => hostName; set => hostName = value; }

        /// <summary>
        /// SMTP 서버의 IP 주소
        /// </summary>
        public string SMTPServerAddress { get => smtpServerAddress; set => smtpServerAddress = value; }

        /// <summary>
        /// SMTP 서버에 대한 TCP 포트 번호
        /// </summary>
        public int SMTPServerPort { get => smtpServerPort; set => smtpServerPort = value; }

        /// <summary>
        /// 송신자 이메일 주소
        /// </summary>
        public string SenderEmailAddress { get => senderEmailAddress; set => senderEmailAddress = value; }

        /// <summary>
        /// 송신자 이름
        /// </summary>
        public string SenderName { get => senderName; set => senderName = value; }

        /// <summary>
        /// SMTP 서버를 이용할 때 송신자 인증이 필요한지 여부
        /// </summary>
        public eCheckState IsAuthenticated { get => isAuthenticated; set => isAuthenticated = value; }

        /// <summary>
        /// 계정명
        /// </summary>
        public string AccountName { get => accountName; set => accountName = value; }

        /// <summary>
        /// 비밀번호
        /// </summary>
        public string Password { get => password; set => password = value; }

        /// <summary>
        /// 디바이스 제어 사용 여부
        /// </summary>
        public eCheckState IsSettingByValueOfDeviceAddress { get => isSettingByValueOfDeviceAddress; set => isSettingByValueOfDeviceAddress = value; }

        /// <summary>
        /// 디바이스 주소
        /// </summary>
        [GartaVan.NV4Device.WNVDevice("Support Device")]
        public string TopDeviceAddress { get => topDeviceAddress; set => topDeviceAddress = value; }

        /// <summary>
        /// 기본값으로 지정된 값으로 복사 사용 여부
        /// </summary>
        public eCheckState IsCopyAsTheDefaultValue { get => isCopyAsTheDefaultValue; set => isCopyAsTheDefaultValue = value; }


        /// <summary>
        /// 기본값으로 지정된 값으로 복사
        /// </summary>
        [GartaVan.NV4Device.WNVDevice("Support Device")]
        public string CopyAsTheDefaultValue { get => copyAsTheDefaultValue; set => copyAsTheDefaultValue = value; }

        public EmailServerFunctionCDC()
        {
            // Host name mode is on by default. Secure connection, sender authentication, device
            // control and copy-as-default all start off.
            isHostNameChecked = eCheckState.E_CHECKED;
            hostName = string.Empty;
            smtpServerAddress = "0.0.0.0";
            // 25 is the standard SMTP port.
            smtpServerPort = 25;
            senderEmailAddress = string.Empty;
            senderName = string.Empty;
            isAuthenticated = eCheckState.E_UNCHECKED;
            accountName = string.Empty;
            password = string.Empty;
            isSettingByValueOfDeviceAddress = eCheckState.E_UNCHECKED;
            isUseSecureConnection = eCheckState.E_UNCHECKED;
            topDeviceAddress = string.Empty;
            isCopyAsTheDefaultValue = eCheckState.E_UNCHECKED;
            copyAsTheDefaultValue = string.Empty;
        }

        /// <summary>
        /// Passes the source to the BaseCDC copy constructor too, then copies every field as-is,
        /// including the password. A null source throws.
        /// </summary>
        public EmailServerFunctionCDC(EmailServerFunctionCDC emailServerFunctionCDC)
            : base(emailServerFunctionCDC)
        {
            isHostNameChecked = emailServerFunctionCDC.IsHostNameChecked;
            hostName = emailServerFunctionCDC.HostName;
            smtpServerAddress = emailServerFunctionCDC.SMTPServerAddress;
            smtpServerPort = emailServerFunctionCDC.SMTPServerPort;
            senderEmailAddress = emailServerFunctionCDC.SenderEmailAddress;
            senderName = emailServerFunctionCDC.SenderName;
            isAuthenticated = emailServerFunctionCDC.IsAuthenticated;
            accountName = emailServerFunctionCDC.AccountName;
            password = emailServerFunctionCDC.Password;
            isUseSecureConnection = emailServerFunctionCDC.IsUseSecureConnection;
            isSettingByValueOfDeviceAddress = emailServerFunctionCDC.IsSettingByValueOfDeviceAddress;
            topDeviceAddress = emailServerFunctionCDC.TopDeviceAddress;
            isCopyAsTheDefaultValue = emailServerFunctionCDC.IsCopyAsTheDefaultValue;
            copyAsTheDefaultValue = emailServerFunctionCDC.CopyAsTheDefaultValue;
        }

        /// <summary>
        /// Gives an independent copy, since every field is a string, int or enum value.
        /// </summary>
        public override object Clone()
        {
            return new EmailServerFunctionCDC(this);
        }

        /// <summary>
        /// SMTP 서버 교차 참조 정보 반환
        /// </summary>
        /// <returns>교차 참조 필요 정보 반환</returns>
        public List<string> GetCrossReferenceInformationForEmailServer()
        {
            // Always returns exactly two entries in this order: the top device address, then the
            // copy-as-default address. Both are added even when empty or when their check boxes
            // are off, so each entry can be read by position.
            List<string> retVal = new List<string>();

            retVal.Add(TopDeviceAddress);
            retVal.Add(CopyAsTheDefaultValue);
            return retVal;
        }

        /// <summary>
        /// 디바이스 유효성 검사
        /// </summary>
        /// <param name="validateInfo">검증을 수행하기 위한 정보</param>
        public override void ValidateDeviceAddress(ValidateDeviceInformation validateInfo)
        {
            // Word  R / RW
            Helper.CheckAndRemoveDeviceAddress(ref topDeviceAddress, "WORD_R_RW", validateInfo, true);

            // Bit  R / RW
            Helper.CheckAndRemoveDeviceAddress(ref copyAsTheDefaultValue, "BIT_R_RW", validateInfo, true);
        }
    }
}
