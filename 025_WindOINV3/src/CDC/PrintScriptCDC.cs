/*
 * Holds one script row as an integer id plus strings for name, data type, data and error, with
 * Display twins for the data and the error. The class keeps no link between a value and its twin,
 * and every string starts as string.Empty.
 */
namespace WindOINV3.CDC
{
    public class PrintScriptCDC
    {
        private int scriptId;
        private string scriptName;
        /// <summary>
        /// Kept as free text rather than an enum, so any string is accepted as a data type.
        /// </summary>
        private string scriptDataType;
        private string scriptData;
        private string scriptDataDisplay;
        /// <summary>
        /// An empty error string is the constructor default, so a row whose error is never set
        /// reads as having no error.
        /// </summary>
        private string error;
        private string errorDisplay;

        /// <summary>
        /// スクリプトのＩＤ
        /// </summary>
        public int ScriptId
        {
            get { return scriptId; }
            set { scriptId = value; }
        }

        /// <summary>
        /// スクリプト名
        /// </summary>
        public string ScriptName
        {
            get { return scriptName; }
            set { scriptName = value; }
        }

        /// <summary>
        /// スクリプトのデータタイプ
        /// </summary>
        public string ScriptDataType
        {
            get { return scriptDataType; }
            set { scriptDataType = value; }
        }

        /// <summary>
        /// スクリプトのデータ
        /// </summary>
        public string ScriptData
        {
            get { return scriptData; }
            set { scriptData = value; }
        }

        /// <summary>
        /// スクリプトのデータ
        /// </summary>
        public string ScriptDataDisplay
        {
            get { return scriptDataDisplay; }
            set { scriptDataDisplay = value; }
        }

        /// <summary>
        /// エラー
        /// </summary>
        public string Error
        {
            get { return error; }
            set { error = value; }
        }

        /// <summary>
        /// エラー
        /// </summary>
        public string ErrorDisplay 
        {
            get { return errorDisplay; }
            set { errorDisplay = value; }
        }

        /// <summary>
        /// PrintScriptCDCコンストラクタ
        /// </summary>
        public PrintScriptCDC()
        {
            // The id starts at 0, so a row that is never numbered reads as id 0.
            scriptId = 0;
            scriptName = string.Empty;
            scriptDataType = string.Empty;
            scriptData = string.Empty;
            scriptDataDisplay = string.Empty;
            error = string.Empty;
            errorDisplay = string.Empty;
        }
    }
}
