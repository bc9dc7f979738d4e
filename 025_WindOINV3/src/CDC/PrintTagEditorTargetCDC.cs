/*
 * Middle level of the tag editor output: one named target with a TargetTypeForPrint kind and its
 * list of address groups. The type starts at Normal, the name empty and the group list null, so a
 * target with no groups must still be given a list or be checked for null.
 */
using System.Collections.Generic;

namespace WindOINV3.CDC
{
    public class PrintTagEditorTargetCDC
    {
        private string targetName;
        /// <summary>
        /// Defaults to Normal, so a target whose type is never set looks the same as one set to
        /// Normal.
        /// </summary>
        private TargetTypeForPrint targetType;
        private List<PrintTagEditorAddressGroupCDC> printTagEditorAddressGroupList;

        /// <summary>
        ///  ターゲット名
        /// </summary>
        public string TargetName
        {
            get { return targetName; }
            set { targetName = value; }
        }

        /// <summary>
        ///  ターゲットタイプ
        /// </summary>
        public TargetTypeForPrint TargetType
        {
            get { return targetType; }
            set { targetType = value; }
        }

        /// <summary>
        /// タグエディタアドレスグループのリスト
        /// </summary>
        public List<PrintTagEditorAddressGroupCDC> PrintTagEditorAddressGroupList
        {
            get { return printTagEditorAddressGroupList; }
            set { printTagEditorAddressGroupList = value; }
        }

        /// <summary>
        /// PrintTagEditorTargetCDCコンストラクタ
        /// </summary>
        public PrintTagEditorTargetCDC()
        {
            targetName = string.Empty;
            targetType = TargetTypeForPrint.Normal;
            printTagEditorAddressGroupList = null;
        }
    }
}
