using System.Collections.Generic;

namespace WindOINV3.CDC
{
    /// <summary>
    /// 글로벌 스크립트 정보 출력에 필요한 데이터
    /// </summary>
    public class PrintGlobalScriptSettingCDC
    {
        #region Label
        /// <summary>
        /// 글로벌 스크립트 정보
        /// </summary>
        private string titleLabel;
        /// <summary>
        /// Column captions for the global script table; all start as empty strings.
        /// </summary>
        private string globalScriptNumberLabel;
        private string scriptIDLabel;
        private string scriptNameLabel;
        private string triggerTypeLabel;
        /// <summary>
        /// Caption for the column filled from PrintProjectScriptCDC.TriggerCondition, the readable
        /// condition text rather than its numeric ID.
        /// </summary>
        private string triggerConditionLabel;
        #endregion

        /// <summary>
        /// 글로벌 Script List에 대한 CDC
        /// </summary>
        private List<PrintProjectScriptCDC> lstProjectScriptCDC;

        /// <summary>
        /// 글로벌 Script List Count
        /// </summary>
        private int lstProjectScriptCDCCount;

        /// <summary>
        /// 출력한 Data가 없을 경우 안내 문구
        /// </summary>
        private string noDataMsg;

        #region Property
        /// <summary>
        /// 글로벌 스크립트 정보
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 정보
        /// </summary>
        public string GlobalScriptNumberLabel
        {
            get { return globalScriptNumberLabel; }
            set { globalScriptNumberLabel = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 정보
        /// </summary>
        public string ScriptIDLabel
        {
            get { return scriptIDLabel; }
            set { scriptIDLabel = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 정보
        /// </summary>
        public string ScriptNameLabel
        {
            get { return scriptNameLabel; }
            set { scriptNameLabel = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 정보
        /// </summary>
        public string TriggerTypeLabel
        {
            get { return triggerTypeLabel; }
            set { triggerTypeLabel = value; }
        }

        /// <summary>
        /// 글로벌 스크립트 정보
        /// </summary>
        public string TriggerConditionLabel
        {
            get { return triggerConditionLabel; }
            set { triggerConditionLabel = value; }
        }

        /// <summary>
        /// 글로벌 Script List에 대한 CDC
        /// </summary>
        public List<PrintProjectScriptCDC> ProjectScriptCDCList
        {
            // Each entry is one printed row; the list starts as null, so callers must test for
            // null as well as for zero entries before printing rows.
            get { return lstProjectScriptCDC; }
            set { lstProjectScriptCDC = value; }
        }

        /// <summary>
        /// 글로벌 Script List Count
        /// </summary>
        public int LstProjectScriptCDCCount
        {
            // Kept apart from ProjectScriptCDCList and never updated when the list changes;
            // callers set both together, so a mismatch prints the wrong count.
            get { return lstProjectScriptCDCCount; }
            set { lstProjectScriptCDCCount = value; }
        }

        /// <summary>
        /// 출력한 Data가 없을 경우 안내 문구
        /// </summary>
        public string NoDataMsg
        {
            // Shown when there are no scripts to print; empty by default.
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }
        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public PrintGlobalScriptSettingCDC()
        {
            // 글로벌 스크립트 정보
            titleLabel = string.Empty;

            // 글로벌 스크립트 정보
            globalScriptNumberLabel = string.Empty;

            // 글로벌 스크립트 정보
            scriptIDLabel = string.Empty;

            // 글로벌 스크립트 정보
            scriptNameLabel = string.Empty;

            // 글로벌 스크립트 정보
            triggerTypeLabel = string.Empty;

            // 글로벌 스크립트 정보
            triggerConditionLabel = string.Empty;

            // 글로벌 Script List에 대한 CDC
            lstProjectScriptCDC = null;

            // 글로벌 Script List Count
            lstProjectScriptCDCCount = 0;

            // 출력한 Data가 없을 경우 안내 문구
            noDataMsg = string.Empty;
        }
    }
}
