/*
 * Base record for an MQTT payload entry: six strings with get/set properties, all set to empty by
 * the constructor. The fields are protected, so derived classes such as PrintMQTTMetricItem can
 * read and write them directly without going through the properties.
 */
namespace GartaVan.Print.DataClasses
{
    public class PrintMQTTPayloadData
    {
        /// <summary>
        /// A subclass that writes these protected fields skips the property setter, which has the
        /// same effect here because each setter only stores the value.
        /// </summary>
        protected string payloadIDLabel;
        protected string payloadID;
        protected string payloadName;
        protected string payloadFormat;
        protected string payloadDataType;
        protected string payloadData;

        public string PayloadIDLabel
        {
            get { return payloadIDLabel; }
            set { payloadIDLabel = value; }
        }
        public string PayloadID
        {
            get { return payloadID; }
            set { payloadID = value; }
        }
        public string PayloadName
        {
            get { return payloadName; }
            set { payloadName = value; }
        }
        public string PayloadFormat
        {
            get { return payloadFormat; }
            set { payloadFormat = value; }
        }
        public string PayloadDataType
        {
            get { return payloadDataType; }
            set { payloadDataType = value; }
        }
        public string PayloadData
        {
            get { return payloadData; }
            set { payloadData = value; }
        }

        public PrintMQTTPayloadData()
        {
            payloadIDLabel = string.Empty;
            payloadID = string.Empty;
            payloadName = string.Empty;
            payloadFormat = string.Empty;
            payloadDataType = string.Empty;
            payloadData = string.Empty;
        }
    }
}
