/*
 * Holds a text manager section for output: a title and a number caption, the text group names as a
 * plain string list, and the message rows as PrintTextMessageInfoCDC. Both lists start null and
 * the row count is a separate int, so whoever fills the object sets the list and the count
 * together.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintTextManagerCDC
    {
        private string titleLabel;   // テキスト管理者
        private string numberLabel;  // No
        /// <summary>
        /// Plain strings, unlike the PrintTextGroupCDC objects defined alongside; nothing here
        /// links a group name to the entries in a message's TextMessageGroup.
        /// </summary>
        private List<string> textGroupInfo;          // テキストグループ
        private List<PrintTextMessageInfoCDC> textMessageInfo;    // メッセージリスト
        /// <summary>
        /// Not derived from TextMessageInfo.Count, so it stays 0 after a list is assigned unless it
        /// is set as well.
        /// </summary>
        private int textMessageInfoCount;    // メッセージリストカウント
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
        /// 番号
        /// </summary>
        public string NumberLabel
        {
            get { return numberLabel; }
            set { numberLabel = value; }
        }

        /// <summary>
        /// テキストグループのリスト
        /// </summary>
        public List<string> TextGroupInfo
        {
            get { return textGroupInfo; }
            set { textGroupInfo = value; }
        }

        /// <summary>
        /// テキストメッセージのリスト
        /// </summary>
        public List<PrintTextMessageInfoCDC> TextMessageInfo
        {
            get { return textMessageInfo; }
            set { textMessageInfo = value; }
        }

        /// <summary>
        /// テキストメッセージのリストのカウント
        /// </summary>
        public int TextMessageInfoCount
        {
            get { return textMessageInfoCount; }
            set { textMessageInfoCount = value; }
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
        /// PrintTextManagerCDCコンストラクタ
        /// </summary>
        public PrintTextManagerCDC()
        {
            titleLabel = string.Empty;
            numberLabel = string.Empty;
            textGroupInfo = null;
            textMessageInfo = null;
            textMessageInfoCount = 0;
            noDataMsg = string.Empty;
        }
    }
}
