namespace WindOINV3.CDC
{
    /// <summary>
    /// 인쇄에 필요한 정보(조작 기록 설정 하위)
    /// </summary>
    public class PrintOperationLogDataCDC : PrintCommonLogCDC
    {
        #region Member
        /// <summary>
        /// 전원 ON
        /// </summary>
        private eCheckState powerOn;

        /// <summary>
        /// 기본 화면 표시 변화
        /// </summary>
        private eCheckState switchBaseScreens;

        /// <summary>
        /// 로그인 사용자 변화
        /// </summary>
        private eCheckState changeUsers;

        /// <summary>
        /// 운전 모드 변화
        /// </summary>
        private eCheckState changeOperatingMode;

        /// <summary>
        /// 버튼 동작
        /// </summary>
        private eCheckState pressButtons;

        /// <summary>
        /// 디바이스 쓰기
        /// </summary>
        private eCheckState writeToAnyDevice;
        #endregion

        #region Label
        /// <summary>
        /// 제목
        /// </summary>
        private string titleLabel;

        /// <summary>
        /// Target Events
        /// </summary>
        private string targetEventsLabel;

        /// <summary>
        /// 전원 ON
        /// </summary>
        private string powerOnLabel;

        /// <summary>
        /// 기본 화면 표시 변화
        /// </summary>
        private string switchBaseScreensLabel;

        /// <summary>
        /// 로그인 사용자 변화
        /// </summary>
        private string changeUsersLabel;

        /// <summary>
        /// 운전 모드 변화
        /// </summary>
        private string changeOperatingModeLabel;

        /// <summary>
        /// 버튼 동작
        /// </summary>
        private string pressButtonsLabel;

        /// <summary>
        /// 디바이스 쓰기
        /// </summary>
        private string writeToAnyDeviceLabel;
        #endregion

        #region Property
        /// <summary>
        /// 전원 ON
        /// </summary>
        public eCheckState PowerOn
        {
            // Every event flag starts as E_INVALID_CHECK rather than checked or unchecked, so a
            // flag the caller never fills can be told apart from one that was deliberately
            // cleared.
            get { return powerOn; }
            set { powerOn = value; }
        }

        /// <summary>
        /// 기본 화면 표시 변화
        /// </summary>
        public eCheckState SwitchBaseScreens
        {
            // Records whether switching the base screen is a logged event; printed next to
            // SwitchBaseScreensLabel.
            get { return switchBaseScreens; }
            set { switchBaseScreens = value; }
        }

        /// <summary>
        /// 로그인 사용자 변화
        /// </summary>
        public eCheckState ChangeUsers
        {
            // Records whether a change of logged-in user is a logged event; printed next to
            // ChangeUsersLabel.
            get { return changeUsers; }
            set { changeUsers = value; }
        }

        /// <summary>
        /// 운전 모드 변화
        /// </summary>
        public eCheckState ChangeOperatingMode
        {
            // Records whether a change of operating mode is a logged event; printed next to
            // ChangeOperatingModeLabel.
            get { return changeOperatingMode; }
            set { changeOperatingMode = value; }
        }

        /// <summary>
        /// 버튼 동작
        /// </summary>
        public eCheckState PressButtons
        {
            // Records whether button presses are logged; printed next to PressButtonsLabel.
            get { return pressButtons; }
            set { pressButtons = value; }
        }

        /// <summary>
        /// 디바이스 쓰기
        /// </summary>
        public eCheckState WriteToAnyDevice
        {
            // Records whether writes to any device are logged; printed next to
            // WriteToAnyDeviceLabel.
            get { return writeToAnyDevice; }
            set { writeToAnyDevice = value; }
        }

        /// <summary>
        /// 제목
        /// </summary>
        public string TitleLabel
        {
            // Title and heading captions belong to this class; other log settings shared by the
            // report come from PrintCommonLogCDC, whose constructor runs before this one.
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// Target Events
        /// </summary>
        public string TargetEventsLabel
        {
            // Heading printed above the six event rows.
            get { return targetEventsLabel; }
            set { targetEventsLabel = value; }
        }

        /// <summary>
        /// 전원 ON
        /// </summary>
        public string PowerOnLabel
        {
            // Each event label is filled separately from its eCheckState value; the printed row
            // uses this caption, then the matching flag from the property above.
            get { return powerOnLabel; }
            set { powerOnLabel = value; }
        }

        /// <summary>
        /// 기본 화면 표시 변화
        /// </summary>
        public string SwitchBaseScreensLabel
        {
            get { return switchBaseScreensLabel; }
            set { switchBaseScreensLabel = value; }
        }

        /// <summary>
        /// 로그인 사용자 변화
        /// </summary>
        public string ChangeUsersLabel
        {
            get { return changeUsersLabel; }
            set { changeUsersLabel = value; }
        }

        /// <summary>
        /// 운전 모드 변화
        /// </summary>
        public string ChangeOperatingModeLabel
        {
            get { return changeOperatingModeLabel; }
            set { changeOperatingModeLabel = value; }
        }

        /// <summary>
        /// 버튼 동작
        /// </summary>
        public string PressButtonsLabel
        {
            get { return pressButtonsLabel; }
            set { pressButtonsLabel = value; }
        }

        /// <summary>
        /// 디바이스 쓰기
        /// </summary>
        public string WriteToAnyDeviceLabel
        {
            get { return writeToAnyDeviceLabel; }
            set { writeToAnyDeviceLabel = value; }
        }
        #endregion

        #region Method
        /// <summary>
        /// 생성자
        /// </summary>
        public PrintOperationLogDataCDC()
        {
            // 전원 ON
            powerOn = eCheckState.E_INVALID_CHECK;

            // 기본 화면 표시 변화
            switchBaseScreens = eCheckState.E_INVALID_CHECK;

            // 로그인 사용자 변화
            changeUsers = eCheckState.E_INVALID_CHECK;

            // 운전 모드 변화
            changeOperatingMode = eCheckState.E_INVALID_CHECK;

            // 버튼 동작
            pressButtons = eCheckState.E_INVALID_CHECK;

            // 디바이스 쓰기
            writeToAnyDevice = eCheckState.E_INVALID_CHECK;

            #region Label
            // 제목
            titleLabel = string.Empty;

            // Target Events
            targetEventsLabel = string.Empty;

            // 전원 ON
            powerOnLabel = string.Empty;

            // 기본 화면 표시 변화
            switchBaseScreensLabel = string.Empty;

            // 로그인 사용자 변화
            changeUsersLabel = string.Empty;

            // 운전 모드 변화
            changeOperatingModeLabel = string.Empty;

            // 버튼 동작
            pressButtonsLabel = string.Empty;

            // 디바이스 쓰기
            writeToAnyDeviceLabel = string.Empty;
            #endregion
        }
        #endregion
    }
}
