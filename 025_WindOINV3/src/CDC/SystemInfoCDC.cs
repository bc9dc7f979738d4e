using System;
using System.Xml.Serialization;

namespace WindOINV3.CDC
{
    /// <summary>
    /// Stored as XML under short element names. The XmlElement strings are the file format:
    /// changing one leaves that value at its default when existing files are read, while renaming a
    /// property is harmless. Yes/no values are kept as int, and UseWifi as a string. The ft1 to ft7
    /// values are runtime status text; per their comments the simulator fills them with fixed
    /// values or the PC clock.
    /// </summary>
    [System.Serializable]
    public class SystemInfoCDC
    {
        /// <summary>
        /// 프로그램 작성 일자
        /// </summary>
        [XmlElement("date")]
        public string ProjectDate { get; set; }

        /// <summary>
        /// 프로젝트 버전
        /// </summary>
        [XmlElement("proj_ver")]
        public string ProjectVersion { get; set; }

        /// <summary>
        /// 프로젝트 이름
        /// </summary>
        [XmlElement("proj_nam")]
        public string ProjectName { get; set; }

        /// <summary>
        /// 외부 함수파일 경로
        /// </summary>
        [XmlElement("proj_exm")]
        public string ExternalFolderPath { get; set; }

        /// <summary>
        /// 비밀번호 입력 다이얼로그 보여줄지 여부
        /// </summary>
        [XmlElement("open_Sec_Diag")]
        public int IsOpenPasswordDialog { get; set; }

        /// <summary>
        /// 프로젝트 파일의 해시값
        /// </summary>
        [XmlElement("hash")]
        public string L2fHash { get; set; }

        /// <summary>
        /// 논리 라벨의 용량
        /// </summary>
        [XmlElement("LK_cap")]
        public short LKCapacity { get; set; }

        /// <summary>
        /// 로컬 라벨의 용량
        /// </summary>
        [XmlElement("LKR_cap")]
        public short LKRCapacity { get; set; }

        /// <summary>
        /// ZNV 버전
        /// </summary>
        [XmlElement("znv_ver")]
        public string ZNVVersion { get; set; }

        /// <summary>
        /// OS 버전
        /// </summary>
        [XmlElement("os_ver")]
        public string OSVersion { get; set; }

        /// <summary>
        /// 시스템 소프웨어 버전
        /// </summary>
        [XmlElement("syssoft_ver")]
        public string SystemSoftVersion { get; set; }

        /// <summary>
        /// OS가 존재하는지 여부
        /// </summary>
        [XmlElement("os_a_exsit")]
        public int IsOSExist { get; set; }

        /// <summary>
        /// Wifi IP Address
        /// </summary>
        [XmlElement("wlan_ip")]
        public string WifiIP { get; set; }

        /// <summary>
        /// Wifi 사용 여부
        /// </summary>
        [XmlElement("is_wlan")]
        public string UseWifi { get; set; }

        /// <summary>
        /// 실행되고 있는 OS의 구분
        /// 실행되고 있는 OS가 무엇인지 확인하는데 사용
        /// 1 : V1   ,   2 : V2
        /// </summary>
        [XmlElement("current_os")]
        public int CurrentOS { get; set; }

        /// <summary>
        /// Reset 버튼을 눌렀는지 여부
        /// </summary>
        [XmlElement("reset_btn")]
        public int ResetClick { get; set; }


        /// <summary>
        /// Run / Stop 상태를 나타냄
        /// 시뮬레이터는 "1" 을 반환
        /// </summary>
        [XmlElement("ft1")]
        public string RunStopStatus { get; set; }

        /// <summary>
        /// CPU 1 scan time 값
        /// 시뮬레이터는 "0" 을 반환
        /// </summary>
        [XmlElement("ft2")]
        public string CurrentScanTime { get; set; }

        /// <summary>
        /// Maximum CPU 1 scan time 값
        /// 시뮬레이터는 "0" 을 반환
        /// </summary>
        [XmlElement("ft3")]
        public string MaxScanTime { get; set; }

        /// <summary>
        /// TIM cnt 비교값 상태(1  2일 동안인지)
        /// 시뮬레이터는 "0" 을 반환
        /// </summary>
        [XmlElement("ft4")]
        public string TimCntChangeStatus { get; set; }

        /// <summary>
        /// CPU Calendar
        /// 시뮬레이터는 "PC에서 현재 시간을 불러와서 날짜와 시간"을 반환
        /// </summary>
        [XmlElement("ft5")]
        public string Calendar { get; set; }

        /// <summary>
        /// General Error Code
        /// 시뮬레이터는 "0" 을 반환
        /// </summary>
        [XmlElement("ft6")]
        public string GeneralErrorCode { get; set; }

        /// <summary>
        /// User program execution Error Code
        /// 시뮬레이터는 "0" 을 반환
        /// </summary>
        [XmlElement("ft7")]
        public string UserProgramExecutionError { get; set; }

        /// <summary>
        /// Every string starts empty instead of null. XmlSerializer then writes an element for each
        /// one rather than omitting it, and readers of a fresh object never see null.
        /// </summary>
        public SystemInfoCDC()
        {
            ProjectDate = string.Empty;
            ProjectVersion = string.Empty;
            ProjectName = string.Empty;
            ExternalFolderPath = string.Empty;
            IsOpenPasswordDialog = 0;
            L2fHash = string.Empty;
            LKCapacity = 0;
            LKRCapacity = 0;
            ZNVVersion = string.Empty;
            OSVersion = string.Empty;
            SystemSoftVersion = string.Empty;
            IsOSExist = 0;
            // 0 matches neither value listed for CurrentOS (1 or 2), so a fresh object names no
            // OS.
            CurrentOS = 0;
            ResetClick = 0;
            WifiIP = string.Empty;
            UseWifi = string.Empty;
            RunStopStatus = string.Empty;
            CurrentScanTime = string.Empty;
            MaxScanTime = string.Empty;
            TimCntChangeStatus = string.Empty;
            Calendar = string.Empty;
            GeneralErrorCode = string.Empty;
            UserProgramExecutionError = string.Empty;
        }
    }
}
