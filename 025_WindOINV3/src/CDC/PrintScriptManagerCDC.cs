/*
 * Gathers a script manager section for output: a mode, label strings for the Id, error and script
 * name columns, Detail-prefixed label strings for a per-script block, and the scripts themselves
 * as PrintScriptCDC rows. Labels hold only caption text; the data lives in the rows. The row list
 * starts null and its count is an independent int, so whoever fills the object sets both, and
 * whoever reads it must allow for a null list.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintScriptManagerCDC
    {
        /// <summary>
        /// Starts at E_MODE_NOT_SET and changes only when a caller sets it.
        /// </summary>
        private eCurrentMode scriptManagerMode; 
        private string titleLabel;   // スクリプトマネージャ
        /// <summary>
        /// IdLabel and DetailIdLabel are separate fields, so the two captions can differ even
        /// though their trailing comments match; the same holds for scriptNameLabel and
        /// detailNameLabel.
        /// </summary>
        private string idLabel;  // Id
        private string errorLabel;   // エラー
        private string scriptNameLabel;  // スクリプト名
        private string detailIdLabel;    // Id
        private string detailNameLabel;  // スクリプト名
        private string detailDataTypeLabel;  // スクリプトのデータタイプ
        private string detailContentLabel;   // スクリプトのコンテント
        private List<PrintScriptCDC> scriptList; // スクリプトリスト
        /// <summary>
        /// Not derived from scriptList; for example, a list of 5 scripts with this left at 0 still
        /// reports 0.
        /// </summary>
        private int scriptListCount; // スクリプトリストカウント
        private string noDataMsg;    // 対象データなし

        /// <summary>
        /// スクリプトマネージャのモード
        /// </summary>
        public eCurrentMode ScriptManagerMode
        {
            get { return scriptManagerMode; }
            set { scriptManagerMode = value; }
        }

        /// <summary>
        /// タイトル
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// ＩＤのラベル
        /// </summary>
        public string IdLabel
        {
            get { return idLabel; }
            set { idLabel = value; }
        }

        /// <summary>
        /// エラー
        /// </summary>
        public string ErrorLabel
        {
            get { return errorLabel; }
            set { errorLabel = value; }
        }

        /// <summary>
        /// スクリプト名
        /// </summary>
        public string ScriptNameLabel
        {
            get { return scriptNameLabel; }
            set { scriptNameLabel = value; }
        }

        /// <summary>
        /// スクリプトのＩＤ
        /// </summary>
        public string DetailIdLabel
        {
            get { return detailIdLabel; }
            set { detailIdLabel = value; }
        }

        /// <summary>
        /// スクリプトの名前
        /// </summary>
        public string DetailNameLabel
        {
            get { return detailNameLabel; }
            set { detailNameLabel = value; }
        }

        /// <summary>
        /// スクリプトのデータタイプ
        /// </summary>
        public string DetailDataTypeLabel
        {
            get { return detailDataTypeLabel; }
            set { detailDataTypeLabel = value; }
        }

        /// <summary>
        /// スクリプトのコンテント
        /// </summary>
        public string DetailContentLabel
        {
            get { return detailContentLabel; }
            set { detailContentLabel = value; }
        }

        /// <summary>
        /// スクリプトのリスト
        /// </summary>
        public List<PrintScriptCDC> ScriptList
        {
            // Returns the stored reference, so a caller that adds to the returned list changes
            // this object's list directly.
            get { return scriptList; }
            set { scriptList = value; }
        }

        /// <summary>
        /// スクリプトのリストのカウント
        /// </summary>
        public int ScriptListCount
        {
            get { return scriptListCount; }
            set { scriptListCount = value; }
        }

        /// <summary>
        /// 対象データなし
        /// </summary>
        public string NoDataMsg
        {
            get { return noDataMsg; }
            set { noDataMsg = value; }
        }

        /// <summary>
        /// PrintScriptManagerCDCコンストラクタ
        /// </summary>
        public PrintScriptManagerCDC()
        {
            scriptManagerMode = eCurrentMode.E_MODE_NOT_SET;
            titleLabel = string.Empty;
            idLabel = string.Empty;
            errorLabel = string.Empty;
            scriptNameLabel = string.Empty;
            detailIdLabel = string.Empty;
            detailNameLabel = string.Empty;
            detailDataTypeLabel = string.Empty;
            detailContentLabel = string.Empty;
            // Null rather than empty, so a reader must test for null before looping over the
            // scripts.
            scriptList = null;
            scriptListCount = 0;
            noDataMsg = string.Empty;
        }
    }
}
