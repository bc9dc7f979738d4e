namespace WindOINV3.CDC
{
    /// <summary>
    /// 프로젝트 글로벌 스크립트 정보 인쇄에 필요한 정보
    /// </summary>
    public class PrintProjectScriptCDC
    {
        #region Member
        /// <summary>
        /// 글로벌 스크립트 번호
        /// </summary>
        private int globalScriptNumber;

        /// <summary>
        /// 스크립트 ID
        /// </summary>
        private ulong scriptID;

        /// <summary>
        /// 글로벌 스크립트 이름
        /// </summary>
        private string scriptName;

        /// <summary>
        /// 글로벌 스크립트 : 프로젝트 기능 사용 여부
        /// </summary>
        private eCheckState checkUseProjectScript;

        /// <summary>
        /// 글로벌 스크립트 : 트리거 타입
        /// </summary>
        private eTriggerType triggerType;

        /// <summary>
        /// 글로벌 스크립트 : 트리거 타입 Display 스트링
        /// </summary>
        private string triggerTypeDisplay;

        /// <summary>
        /// 글로벌 스크립트 : 트리거 조건 ID
        /// </summary>
        private ulong triggerConditionID;

        /// <summary>
        /// 글로벌 스크립트 : 트리거 조건
        /// </summary>
        private string triggerCondition;
        #endregion

        #region Property
        /// <summary>
        /// 글로벌 스크립트 번호
        /// </summary>
        public int GlobalScriptNumber
        {
            // Defaults to 0, which this class keeps as its unset number; callers assign the real
            // number for each printed row.
            get { return globalScriptNumber; }
            set { globalScriptNumber = value; }
        }

        /// <summary>
        /// 스크립트 ID
        /// </summary>
        public ulong ScriptID
        {
            // Defaults to 0, which this class keeps as its unset ID.
            get { return scriptID; }
            set { scriptID = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 이름
        /// </summary>
        public string ScriptName
        {
            get { return scriptName; }
            set { scriptName = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 : 프로젝트 기능 사용 여부
        /// </summary>
        public eCheckState CheckUseProjectScript
        {
            // Starts as E_INVALID_CHECK so an entry whose use flag was never read can be told
            // apart from one that was turned off.
            get { return checkUseProjectScript; }
            set { checkUseProjectScript = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 : 트리거 타입
        /// </summary>
        public eTriggerType TriggerType
        {
            // Defaults to E_INVALID_TRIGGER_TYPE; TriggerTypeDisplay holds the printed text and is
            // not derived from this value, so both must be set together.
            get { return triggerType; }
            set { triggerType = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 : 트리거 타입 Display 스트링
        /// </summary>
        public string TriggerTypeDisplay
        {
            // Printed in the trigger-type column; empty by default, so an unset entry prints a
            // blank cell.
            get { return triggerTypeDisplay; }
            set { triggerTypeDisplay = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 : 트리거 조건 ID
        /// </summary>
        public ulong TriggerConditionID
        {
            // Defaults to 0; TriggerCondition carries the printed text and is not derived from
            // this ID here, so a caller must fill both.
            get { return triggerConditionID; }
            set { triggerConditionID = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 : 트리거 조건
        /// </summary>
        public string TriggerCondition
        {
            get { return triggerCondition; }
            set { triggerCondition = value; }
        }
        #endregion

        #region Method
        /// <summary>
        /// 생성자
        /// </summary>
        public PrintProjectScriptCDC()
        {
            // 글로벌 스크립트 번호
            globalScriptNumber = 0;

            // 스크립트 ID
            scriptID = 0;

            // 글로벌 스크립트 이름
            scriptName = string.Empty;

            // 글로벌 스크립트 : 프로젝트 기능 사용 여부
            checkUseProjectScript = eCheckState.E_INVALID_CHECK;

            // 글로벌 스크립트 : 트리거 타입
            triggerType = eTriggerType.E_INVALID_TRIGGER_TYPE;

            // 글로벌 스크립트 : 트리거 타입 Display 스트링
            triggerTypeDisplay = string.Empty;

            // 글로벌 스크립트 : 트리거 조건 ID
            triggerConditionID = 0;

            // 글로벌 스크립트 : 트리거 조건
            triggerCondition = string.Empty;
        }
        #endregion
    }
}
