/*
 * Names a group of tag editor address rows and holds them as a list of
 * PrintTagEditorAddressInfoCDC. The name starts empty and the list starts null, so callers must
 * supply a list before iterating.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintTagEditorAddressGroupCDC
    {
        /// <summary>
        /// Free text; nothing here requires it to be unique across groups.
        /// </summary>
        private string groupName;
        private List<PrintTagEditorAddressInfoCDC> printTagEditorAddressList;

        /// <summary>
        /// グループ名
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        /// <summary>
        /// タグエディタアドレス情報のリスト
        /// </summary>
        public List<PrintTagEditorAddressInfoCDC> PrintTagEditorAddressList
        {
            get { return printTagEditorAddressList; }
            set { printTagEditorAddressList = value; }
        }

        /// <summary>
        /// PrintTagEditorAddressGroupCDCコンストラクタ
        /// </summary>
        public PrintTagEditorAddressGroupCDC()
        {
            groupName = string.Empty;
            printTagEditorAddressList = null;
        }
    }
}
