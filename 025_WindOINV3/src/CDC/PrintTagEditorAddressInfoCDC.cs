/*
 * Describes one tag editor entry with four strings: device address, tag name, comment and data
 * type. All four start as string.Empty, and the setters store whatever text they are given.
 */
namespace WindOINV3.CDC
{
    public class PrintTagEditorAddressInfoCDC
    {
        private string deviceAddress;
        private string tagName;
        private string comment;
        /// <summary>
        /// The data type is kept as text, unlike the eDataType fields in PrintIndividualPMSCDC, so
        /// no set of allowed values applies.
        /// </summary>
        private string dataType;

        /// <summary>
        /// デバイスアドレス
        /// </summary>
        public string DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        /// <summary>
        /// タグ名
        /// </summary>
        public string TagName
        {
            get { return tagName; }
            set { tagName = value; }
        }

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// データタイプ
        /// </summary>
        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// PrintTagEditorAddressInfoCDCコンストラクタ
        /// </summary>
        public PrintTagEditorAddressInfoCDC()
        {
            deviceAddress = string.Empty;
            tagName = string.Empty;
            comment = string.Empty;
            dataType = string.Empty;
        }   
    }
}
