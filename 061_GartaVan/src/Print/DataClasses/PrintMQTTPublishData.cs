/*
 * Holds one MQTT publish entry for printing: count label, topic, operation mode, control, status,
 * QoS and retain, all as strings, plus a list of PrintMQTTPayloadData. The constructor empties
 * every string and leaves the list empty, so a new instance starts without nulls. No value is
 * parsed or checked, so Qos and Retain keep whatever text the caller stores.
 */
using System.Collections.Generic;

namespace GartaVan.Print.DataClasses
{
    public class PrintMQTTPublishData
    {
        private string publishCountLabel;
        private string topic;
        private string operationMode;
        private string publishControl;
        private string publishStatus;
        private string qos;
        private string retain;
        public string PublishCountLabel
        {
            get { return publishCountLabel; }
            set { publishCountLabel = value; }
        }
        public string Topic
        {
            get { return topic; }
            set { topic = value; }
        }
        public string OperationMode
        {
            get { return operationMode; }
            set { operationMode = value; }
        }
        public string PublishControl
        {
            get { return publishControl; }
            set { publishControl = value; }
        }
        public string PublishStatus
        {
            get { return publishStatus; }
            set { publishStatus = value; }
        }
        public string Qos
        {
            get { return qos; }
            set { qos = value; }
        }
        public string Retain
        {
            get { return retain; }
            set { retain = value; }
        }

        /// <summary>
        /// Because the element type is the base PrintMQTTPayloadData, this list can also hold
        /// subclass objects such as PrintMQTTMetricItem.
        /// </summary>
        private List<PrintMQTTPayloadData> lstPrintMQTTPayloadData = new List<PrintMQTTPayloadData>();

        /// <summary>
        /// Payloadデータのリスト
        /// </summary>
        public List<PrintMQTTPayloadData> LstPrintMQTTPayloadData
        {
            // The setter stores the caller's list by reference, and assigning null is allowed,
            // after which reads return null.
            get { return lstPrintMQTTPayloadData; }
            set { lstPrintMQTTPayloadData = value; }
        }

        /// <summary>
        /// 各配列の初期化
        /// </summary>
        public PrintMQTTPublishData()
        {
            publishCountLabel = string.Empty;
            topic = string.Empty;
            operationMode = string.Empty;
            publishControl = string.Empty;
            publishStatus = string.Empty;
            qos = string.Empty;
            retain = string.Empty;

            lstPrintMQTTPayloadData = new List<PrintMQTTPayloadData>();
        }
    }
}
