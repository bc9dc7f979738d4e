/*
 * Holds one text message by id together with a list of strings under TextMessageGroup. The id
 * starts at 0 and the list at null, so each message needs a list assigned before its strings are
 * read.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintTextMessageInfoCDC
    {
        private int messageId;
        private List<string> textMessageGroup;

        /// <summary>
        /// テキストメッセージのＩＤ
        /// </summary>
        public int MessageId
        {
            get { return messageId; }
            set { messageId = value; }
        }

        /// <summary>
        /// テキストグループのリスト
        /// </summary>
        public List<string> TextMessageGroup
        {
            get { return textMessageGroup; }
            set { textMessageGroup = value; }
        }

        /// <summary>
        /// PrintTextMessageInfoCDCコンストラクタ
        /// </summary>
        public PrintTextMessageInfoCDC()
        {
            messageId = 0;
            textMessageGroup = null;
        }
    }
}
