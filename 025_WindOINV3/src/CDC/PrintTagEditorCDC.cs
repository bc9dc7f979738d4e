/*
 * Top of a three-level structure for a tag editor section. This class holds captions and a list of
 * PrintTagEditorTargetCDC; each target holds a list of PrintTagEditorAddressGroupCDC, and each
 * group holds PrintTagEditorAddressInfoCDC rows. Every list level starts null, so a reader walking
 * from target to group to row must check each one. The captions split into plain ones (target,
 * data type, scope) and Detail-prefixed ones, four of which name the four fields of an address
 * row.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintTagEditorCDC
    {
        private string titleLabel;// タグエディタ
        private string targetLabel; // 対象
        private string dataTypeLabel;    // データ型
        private string scopeLabel;   // スコープ
        private string detailDeviceAddressLabel; // デバイスアドレス
        private string detailTagNameLabel;   // タグ名
        private string detailCommentLabel;   // コメント
        private string detailAddressLabel;   // アドレス
        private string detailDataTypeLabel;  // データ型
        /// <summary>
        /// Only the first level of the structure; groups and rows are reached through each target's
        /// own list.
        /// </summary>
        private List<PrintTagEditorTargetCDC> printTagEditorTargetList; // タグエディタ印刷リスト
        /// <summary>
        /// Stored apart from printTagEditorTargetList and never recomputed, so a caller that
        /// replaces the list must set this again to match.
        /// </summary>
        private int printTagEditorTargetCount;   // タグエディタ印刷のカウント
        private string noDataMsg;    // 対象データなし
        
        /// <summary>
        /// タイトル
        /// </summary>
        public string TitleLabel
        {
            get { return titleLabel; }
            set { titleLabel = value; }
        }

        /// <summary>
        /// 対象
        /// </summary>
        public string TargetLabel
        {
            get { return targetLabel; }
            set { targetLabel = value; }
        }

        /// <summary>
        /// データ型
        /// </summary>
        public string DataTypeLabel
        {
            get { return dataTypeLabel; }
            set { dataTypeLabel = value; }
        }

        /// <summary>
        /// スコープ
        /// </summary>
        public string ScopeLabel
        {
            get { return scopeLabel; }
            set { scopeLabel = value; }
        }

        /// <summary>
        /// デバイスアドレス
        /// </summary>
        public string DetailDeviceAddressLabel
        {
            get { return detailDeviceAddressLabel; }
            set { detailDeviceAddressLabel = value; }
        }

        /// <summary>
        /// タグ名
        /// </summary>
        public string DetailTagNameLabel
        {
            get { return detailTagNameLabel; }
            set { detailTagNameLabel = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string DetailCommentLabel
        {
            get { return detailCommentLabel; }
            set { detailCommentLabel = value; }
        }

        /// <summary>
        /// アドレス
        /// </summary>
        public string DetailAddressLabel
        {
            get { return detailAddressLabel; }
            set { detailAddressLabel = value; }
        }

        /// <summary>
        /// データ型
        /// </summary>
        public string DetailDataTypeLabel
        {
            get { return detailDataTypeLabel; }
            set { detailDataTypeLabel = value; }
        }

        /// <summary>
        /// タグエディタ印刷リスト
        /// </summary>
        public List<PrintTagEditorTargetCDC> PrintTagEditorTargetList
        {
            // Returns the stored reference itself, so changes a reader makes to the list reach
            // this object.
            get { return printTagEditorTargetList; }
            set { printTagEditorTargetList = value; }
        }

        /// <summary>
        /// タグエディタ印刷リストのカウント
        /// </summary>
        public int PrintTagEditorTargetCount
        {
            get { return printTagEditorTargetCount; }
            set { printTagEditorTargetCount = value; }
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
        /// PrintTagEditorCDCコンストラクタ
        /// </summary>
        public PrintTagEditorCDC()
        {
            titleLabel = string.Empty;
            targetLabel = string.Empty;
            dataTypeLabel = string.Empty;
            scopeLabel = string.Empty;
            detailDeviceAddressLabel = string.Empty;
            detailTagNameLabel = string.Empty;
            detailCommentLabel = string.Empty;
            detailAddressLabel = string.Empty;
            detailDataTypeLabel = string.Empty;
            // Null rather than empty, so an unfilled section has no targets to iterate and a
            // reader must test for null first.
            printTagEditorTargetList = null;
            printTagEditorTargetCount = 0;
            noDataMsg = string.Empty;
        }
    }
}
