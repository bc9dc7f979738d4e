/*
 * Describes one metric entry. It inherits the six payload strings from PrintMQTTPayloadData and
 * adds label and value strings for name, format, data type, send/receive, transient and metric
 * value. The base constructor runs first and empties the payload fields, then this constructor
 * empties the name, format, data-type, send/receive, transient and metric-value fields. Every
 * value, including the ones that read like flags, is kept as text.
 */
namespace GartaVan.Print.DataClasses
{
    /// <summary>
    /// Metrics項目
    /// </summary>
    public class PrintMQTTMetricItem : PrintMQTTPayloadData
    {
        private string nameLabel;
        private string formatLabel;
        private string dataTypeLabel;
        private string dataLabel;
        private string sendReceiveLabel;
        /// <summary>
        /// sendReceive and isTransient are plain strings, so any text a caller stores is kept as
        /// is, and no bool conversion happens here.
        /// </summary>
        private string sendReceive;
        private string isTransientLabel;
        private string isTransient;
        private string metricValueLable;
        private string metricValue;

        /// <summary>
        /// Nameラベル
        /// </summary>
        public string NameLabel
        {
            get { return nameLabel; }
            set { nameLabel = value; }
        }

        /// <summary>
        /// Formatラベル
        /// </summary>
        public string FormatLabel
        {
            get { return formatLabel; }
            set { formatLabel = value; }
        }

        /// <summary>
        /// DataTypeラベル
        /// </summary>
        public string DataTypeLabel
        {
            get { return dataTypeLabel; }
            set { dataTypeLabel = value; }
        }

        /// <summary>
        /// Dataラベル
        /// </summary>
        public string DataLabel
        {
            get { return dataLabel; }
            set { dataLabel = value; }
        }

        /// <summary>
        /// SendReceiveラベル
        /// </summary>
        public string SendReceiveLabel
        {
            get { return sendReceiveLabel; }
            set { sendReceiveLabel = value; }
        }

        /// <summary>
        /// SendReceive
        /// </summary>
        public string SendReceive
        {
            get { return sendReceive; }
            set { sendReceive = value; }
        }

        /// <summary>
        /// IsTransientラベル
        /// </summary>
        public string IsTransientLabel
        {
            get { return isTransientLabel; }
            set { isTransientLabel = value; }
        }

        /// <summary>
        /// IsTransient
        /// </summary>
        public string IsTransient
        {
            get { return isTransient; }
            set { isTransient = value; }
        }

        /// <summary>
        /// Metric Valueラベル
        /// </summary>
        public string MetricValueLable
        {
            get { return metricValueLable; }
            set { metricValueLable = value; }
        }

        /// <summary>
        /// Metric Value
        /// </summary>
        public string MetricValue
        {
            get { return metricValue; }
            set { metricValue = value; }
        }

        /// <summary>
        /// 各配列の初期化
        /// </summary>
        public PrintMQTTMetricItem()
        {
            // The base PrintMQTTPayloadData constructor has already run by this point, so the
            // inherited payload fields are already empty strings.
            nameLabel = string.Empty;
            formatLabel = string.Empty;
            dataTypeLabel = string.Empty;
            sendReceiveLabel = string.Empty;
            sendReceive = string.Empty;
            isTransientLabel = string.Empty;
            isTransient = string.Empty;
            metricValueLable = string.Empty;
            metricValue = string.Empty;
        }
    }
}
